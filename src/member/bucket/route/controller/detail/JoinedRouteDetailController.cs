/*
 * Tracks productive time for a joined route, both as one running total and split per node colour
 * code with a visit count per colour. addCurProductiveTime is the single path that feeds these
 * figures: it adds every amount to the total and, for nodes whose colour differs from the default
 * colour, also to two colour-keyed maps whose non-emptiness then signals that colour coding is in
 * use. reset clears the maps and the inherited current-time and distance counters, and copy clones
 * the object while giving the copy its own maps, so later additions to one do not show up in the
 * other. An optional end-anchor departure is stored as millis, with zero meaning not set.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;

namespace com.draravan.jopt.member.bucket.route.controller.detail
{
    [Serializable]
    [Implements(new string[] { "com.draravan.jopt.member.bucket.route.controller.detail.IJoinedRouteDetailController" })]
    public class JoinedRouteDetailController : com.draravan.jopt.member.bucket.shared.AbstractJoinedDetailController, com.draravan.jopt.member.bucket.route.controller.detail.IJoinedRouteDetailController, com.draravan.jopt.member.bucket.shared.IJoinedDetailController, java.io.Serializable.__Interface, java.lang.Cloneable.__Interface
    {
        // Sum of every amount passed to addCurProductiveTime since construction or the last reset,
        // coloured or not; this is what getCurProductiveTime returns.
        private long totalProductiveTime;
        private const long serialVersionUID = -4868059147017316915L;
        // Productive time per colour code; only non-default colours are ever keyed here, so an
        // empty map means no coloured node has been recorded.
        [Signature("Ljava/util/Map<Ljava/lang/Integer;Ljava/lang/Long;>;")]
        private java.util.Map productiveColorMap;
        // Number of addCurProductiveTime calls per colour code, kept key for key with
        // productiveColorMap.
        [Signature("Ljava/util/Map<Ljava/lang/Integer;Ljava/lang/Integer;>;")]
        private java.util.Map productiveColorCountMap;
        // Zero means no departure set; getEndAnchorDepature turns only values above zero into a
        // present Optional.
        private long endAnchorDepatureMillis;
        // Pre-sized for 40 entries and handed out by getProductiveTimes; no method in this class
        // adds to it.
        [Signature("Ljava/util/List<Ljava/lang/Long;>;")]
        private java.util.List productiveTimes;

        // Remapping step for computeIfPresent: the colour key is ignored and the amount is added
        // to the stored total, e.g. a stored 600 plus an amount of 120 gives 720.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static global::java.lang.Long addProductiveTime(long amount, global::java.lang.Integer colorCode, global::java.lang.Long current)
        {
            return global::java.lang.Long.valueOf(current.longValue() + amount);
        }

        // Remapping step that ignores the key and returns the stored count plus one.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static global::java.lang.Integer incrementCount(global::java.lang.Integer colorCode, global::java.lang.Integer count)
        {
            return global::java.lang.Integer.valueOf(count.intValue() + 1);
        }

        [Signature("(Ljava/util/Map<Ljava/lang/Integer;Ljava/lang/Integer;>;)V")]
        public virtual void setProductiveTimeColorCountMap(global::java.util.Map m)
        {
            productiveColorCountMap = m;
        }

        [Signature("(Ljava/util/Map<Ljava/lang/Integer;Ljava/lang/Long;>;)V")]
        public virtual void setProductiveTimeColorMap(global::java.util.Map m)
        {
            productiveColorMap = m;
        }

        // Starts with a zero total, no end-anchor departure and fresh empty colour maps set
        // through the same setters that copy uses.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JoinedRouteDetailController()
            : base()
        {
            totalProductiveTime = 0L;
            endAnchorDepatureMillis = 0L;
            productiveTimes = new java.util.ArrayList(40);
            setProductiveTimeColorMap(new java.util.HashMap());
            setProductiveTimeColorCountMap(new java.util.HashMap());
        }

        // Clears both colour maps and zeroes the inherited current counters (clock, the three idle
        // kinds, distance, transit, termination transit, both flex usages) plus the total, so the
        // controller can be reused for a new pass.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void reset()
        {
            productiveColorMap.clear();
            productiveColorCountMap.clear();
            setCurAbsoluteClockTime(0L);
            setCurIdleTime(0L);
            setCurWhiteSpaceIdleTime(0L);
            setCurInducedIdleTime(0L);
            setCurDistance(0.0f);
            setCurTransitTime(0L);
            setTerminationTransitDistance(0.0f);
            setTerminationTransitTime(0L);
            setCurFlexTimeUsage(0L);
            setCurPostFlexTimeUsage(0L);
            totalProductiveTime = 0L;
        }

        // For a coloured node the steps run in order: computeIfPresent updates an existing entry,
        // then putIfAbsent creates a missing one with the amount and a count of one, so each call
        // changes each entry once. Example: two calls for colour 3 with 100 and 50 give time 150
        // and count 2, while the total grows by 150 whatever the colour.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void addCurProductiveTime(com.draravan.jopt.member.unit.node.INode @in, long l)
        {
            object nodeColorCode;
            // Default-coloured nodes only count toward the total, so they never appear among the
            // present colour codes.
            if (@in.getNodeColor().getNodeColorCode() != com.draravan.jopt.member.unit.color.NodeColors.DefaultInstance.getNodeColorCode())
            {
                productiveColorMap.computeIfPresent(global::java.lang.Integer.valueOf(@in.getNodeColor().getNodeColorCode()), new ProductiveTimeAccumulator(l));
                productiveColorCountMap.computeIfPresent(global::java.lang.Integer.valueOf(@in.getNodeColor().getNodeColorCode()), new CountIncrementer());
                global::java.util.Map map = productiveColorMap;
                int nodeColorCode2 = @in.getNodeColor().getNodeColorCode();
                nodeColorCode = global::java.lang.Integer.valueOf(nodeColorCode2);
                object obj = global::java.lang.Long.valueOf(l);
                map.putIfAbsent(nodeColorCode, obj);
                global::java.util.Map map2 = productiveColorCountMap;
                int nodeColorCode3 = @in.getNodeColor().getNodeColorCode();
                nodeColorCode = global::java.lang.Integer.valueOf(nodeColorCode3);
                object obj2 = global::java.lang.Integer.valueOf(1);
                map2.putIfAbsent(nodeColorCode, obj2);
            }
            // Added for every node, default colour included.
            totalProductiveTime += l;
        }

        [Signature("()Ljava/util/List<Ljava/lang/Long;>;")]
        public virtual global::java.util.List getProductiveTimes()
        {
            return productiveTimes;
        }

        // True once at least one non-default-coloured node has added productive time since
        // construction or the last reset.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isNodeColorCodingInUse()
        {
            return !productiveColorMap.isEmpty();
        }

        [Signature("()Ljava/util/Set<Ljava/lang/Integer;>;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual global::java.util.Set getPresentColorCodes()
        {
            // Returns the map's live key view, so it reflects later additions and is emptied by
            // reset.
            return productiveColorMap.keySet();
        }

        // Colour codes never recorded yield 0 instead of failing.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual long getProductiveTimeByColorCode(int i)
        {
            return ((global::java.lang.Long)productiveColorMap.getOrDefault(global::java.lang.Integer.valueOf(i), global::java.lang.Long.valueOf(0L))).longValue();
        }

        // Unrecorded colour codes yield a count of 0.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int getCountByColorCode(int i)
        {
            return ((global::java.lang.Integer)productiveColorCountMap.getOrDefault(global::java.lang.Integer.valueOf(i), global::java.lang.Integer.valueOf(0))).intValue();
        }

        public override long getCurProductiveTime()
        {
            return totalProductiveTime;
        }

        // After the base clone, both colour maps are replaced by new HashMaps with the same
        // entries so that updates to the copy do not reach the original. If cloning throws
        // CloneNotSupportedException, the cause is logged and null is returned.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override com.draravan.jopt.member.bucket.shared.IJoinedDetailController copy()
        {
            JoinedRouteDetailController newObject = null;
            try
            {
                newObject = (JoinedRouteDetailController)base.clone();
                newObject.setProductiveTimeColorMap(new java.util.HashMap(productiveColorMap));
                newObject.setProductiveTimeColorCountMap(new java.util.HashMap(productiveColorCountMap));
            }
            catch (global::java.lang.CloneNotSupportedException ex)
            {
                global::org.apache.logging.log4j.LogManager.getLogger(global::ikvm.@internal.ClassLiteral<JoinedRouteDetailController>.Value).error("JoinedDetailController was not copied succesfully!", global::java.lang.Throwable.instancehelper_getCause(ex));
            }
            return newObject;
        }

        public virtual void setEndAnchorDeparture(long l)
        {
            endAnchorDepatureMillis = l;
        }

        // Empty when the stored value is zero or negative, as after construction; otherwise holds
        // the stored millis.
        [Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual global::java.util.Optional getEndAnchorDepature()
        {
            if (endAnchorDepatureMillis > 0L)
            {
                return global::java.util.Optional.of(global::java.lang.Long.valueOf(endAnchorDepatureMillis));
            }
            return global::java.util.Optional.empty();
        }

        [HideFromJava]
        protected JoinedRouteDetailController(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        // Function object handed to computeIfPresent; carries the amount to add for one call.
        [SpecialName]
        private sealed class ProductiveTimeAccumulator : global::java.util.function.BiFunction
        {
            private readonly long amount;

            internal ProductiveTimeAccumulator(long productiveTime)
            {
                amount = productiveTime;
            }

            public object apply(object key, object value)
            {
                return JoinedRouteDetailController.addProductiveTime(amount, (global::java.lang.Integer)key, (global::java.lang.Long)value);
            }

            [SpecialName]
            public global::java.util.function.BiFunction andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.BiFunction.__DefaultMethods.andThen(this, after);
            }
        }

        // Function object handed to computeIfPresent to raise a colour's visit count by one.
        [SpecialName]
        private sealed class CountIncrementer : global::java.util.function.BiFunction
        {
            internal CountIncrementer()
            {
            }

            public object apply(object key, object value)
            {
                return JoinedRouteDetailController.incrementCount((global::java.lang.Integer)key, (global::java.lang.Integer)value);
            }

            [SpecialName]
            public global::java.util.function.BiFunction andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.BiFunction.__DefaultMethods.andThen(this, after);
            }
        }
    }
}
