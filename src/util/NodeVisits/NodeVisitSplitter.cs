/*
 * Turns one node's long visit into several shorter node copies and links those copies back
 * together. SplitNodeVisits reads the node's base visit duration and cuts it into millisecond
 * pieces with the recursive SplitDuration. For each piece it makes a copy through
 * EntityRouteHelper.CopyNode, giving the copy a fresh id from an id formatter and the piece as its
 * visit duration. CreateMultiDayRelation then ties a list of such copies into one
 * Node2NodesMultiDayRelation and registers it on every node in the list. The id-keyed resource
 * maps from ResourceMapFromOptimization or ResourceMapFromList are what CopyNode receives.
 */
#pragma warning disable 109
namespace com.draravan.jopt.util.NodeVisits
{
    [global::IKVM.Attributes.SourceFile(null)]
    public sealed partial class NodeVisitSplitter : global::java.lang.Object
    {
        /// <summary>
        /// Matches the 0.5 literal that the four-argument SplitNodeVisits passes, but that overload
        /// does not read this constant, so changing it alone changes no split.
        /// </summary>
        public const double DefaultRatio = 0.5;

        /// <summary>
        /// Set to sixty minutes in the static constructor. SplitNodeVisitsByDuration passes it as
        /// the minimum chunk size, so there the recursion stops once the halved chunk falls under
        /// one hour.
        /// </summary>
        internal static readonly global::java.time.Duration DefaultVisitDuration;

        /// <summary>
        /// Default id formatter, a NodeIdBiFunction that gives ids of the form node id, hyphen,
        /// piece index. It is exposed as NodeIdFormatter and used by the four-argument
        /// SplitNodeVisits.
        /// </summary>
        [global::IKVM.Attributes.Signature("Ljava/util/function/BiFunction<Lcom/draravan/jopt/member/unit/node/INode;Ljava/lang/Integer;Ljava/lang/String;>;")]
        internal static readonly global::java.util.function.BiFunction NodeIdFormat;

        /// <summary>
        /// The body is empty; a call only makes the runtime run the static constructor first, which
        /// fills DefaultVisitDuration and NodeIdFormat.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void EnsureLoaded()
        {
        }

        /// <summary>
        /// Backs NodeIdBiFunction: it joins the node's id, a hyphen and the index, so node id A
        /// with index 2 gives A-2. A null index appends the text null, as StringBuilder.append does
        /// for a null object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static string FormatNodeId(global::com.draravan.jopt.member.unit.node.INode d, global::java.lang.Integer e)
        {
            return new global::java.lang.StringBuilder().append((object)((global::com.draravan.jopt.member.unit.IOptimizationElement)d).getId()).append((object)"-").append((object)e).toString();
        }

        /// <summary>
        /// Copies the node with the given resource map, then overwrites the copy's id with f and
        /// its visit duration with g, in milliseconds. An empty Optional from CopyNode passes
        /// straight through, so the caller simply skips that piece.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/unit/node/INode;Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/member/unit/resource/IResource;>;Ljava/lang/String;Ljava/lang/Long;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/node/INode;>;")]
        private static global::java.util.Optional CopyNodeWithVisitDuration(global::com.draravan.jopt.member.unit.node.INode d, global::java.util.Map e, string f, global::java.lang.Long g)
        {
            var h = global::com.draravan.jopt.util.EntityRouting2.EntityRouteHelper.CopyNode(d, e);
            if (h.isPresent())
            {
                var i = (global::com.draravan.jopt.member.unit.node.INode)(object)h.get();
                ((global::com.draravan.jopt.member.unit.IOptimizationElement)i).forceSetId(f);
                i.setVisitDurationMillis(g.longValue());
                return global::java.util.Optional.of((object)i);
            }

            return global::java.util.Optional.empty();
        }

        /// <summary>
        /// Uses the default id formatter and a ratio of 0.5, with d1 as the starting chunk size and
        /// d2 as the minimum chunk size.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/unit/node/INode;Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/member/unit/resource/IResource;>;Ljava/time/Duration;Ljava/time/Duration;)Ljava/util/List<Lcom/draravan/jopt/member/unit/node/INode;>;")]
        public static global::java.util.List SplitNodeVisits(global::com.draravan.jopt.member.unit.node.INode @in, global::java.util.Map m, global::java.time.Duration d1, global::java.time.Duration d2)
        {
            return SplitNodeVisits(@in, m, global::com.draravan.jopt.util.NodeVisits.NodeVisitSplitter.NodeIdFormat, d1, d2, 0.5);
        }

        /// <summary>
        /// Cuts the node's base visit duration into pieces with SplitDuration (chunks of d1 that
        /// halve each round until they fall below d2, each round using up the given ratio of what
        /// is left) and returns one copy of the node per piece: the piece is its visit duration and
        /// the formatter gives its id from the node and the piece index. Copies that fail are left
        /// out.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/unit/node/INode;Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/member/unit/resource/IResource;>;Ljava/util/function/BiFunction<Lcom/draravan/jopt/member/unit/node/INode;Ljava/lang/Integer;Ljava/lang/String;>;Ljava/time/Duration;Ljava/time/Duration;D)Ljava/util/List<Lcom/draravan/jopt/member/unit/node/INode;>;")]
        public static global::java.util.List SplitNodeVisits(global::com.draravan.jopt.member.unit.node.INode @in, global::java.util.Map m, global::java.util.function.BiFunction bf, global::java.time.Duration d1, global::java.time.Duration d2, double d)
        {
            // d1 and d2 become whole milliseconds, the same unit as the base visit duration.
            // SplitDuration fills the fresh list in order, pieces of the first round first. For
            // example, ratio 0.5, base 1000, d1 300 and d2 100 give the pieces 300, 200, 150, 100,
            // 250.
            var durations = SplitDuration(new global::java.util.ArrayList(), d, global::java.lang.Long.valueOf(@in.getBaseVisitDurationMillis()), d1.toMillis(), d2.toMillis());
            var nodes = new global::java.util.ArrayList();
            for (int i = 0; i < durations.size(); i++)
            {
                // The id uses the piece index i even when an earlier copy failed, so the ids of
                // the returned nodes can skip numbers. With the default formatter, node A and i =
                // 0 give A-0.
                string id = (string)bf.apply(@in, global::java.lang.Integer.valueOf(i));
                // Only a present copy reaches NodeCollector, so the result can be shorter than the
                // duration list, and it is empty if every copy fails.
                CopyNodeWithVisitDuration(@in, m, id, (global::java.lang.Long)durations.get(i)).ifPresent(new global::com.draravan.jopt.util.NodeVisits.NodeVisitSplitter.NodeCollector(nodes));
            }

            return nodes;
        }

        /// <summary>
        /// Backs NodeRelationAdder: registers the relation on one node.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static void AddRelationToNode(global::com.draravan.jopt.member.unit.relation.node2nodes.multiday.Node2NodesMultiDayRelation d, global::com.draravan.jopt.member.unit.node.INode e)
        {
            e.addNode2NodeRelation(d);
        }

        /// <summary>
        /// Backs NonPositiveFilter; zero and negative pieces match, and SplitDuration removes them.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static bool IsNonPositive(global::java.lang.Long d)
        {
            return d.longValue() <= 0L;
        }

        /// <summary>
        /// Recursive splitter. d collects the pieces, e is the ratio, f is the duration still to
        /// split, g is the current chunk size and h is the minimum chunk size, all in milliseconds.
        /// Each round takes the share f / (long)(1 / e), cuts it into full g-sized chunks plus a
        /// remainder, and passes f / (long)(1 / (1 - e)) on with half the chunk size. Both shares
        /// truncate: with 0.5 each is f / 2, while 0.3 gives f / 3 now and f / 1 carried on.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/util/List<Ljava/lang/Long;>;DLjava/lang/Long;JJ)Ljava/util/List<Ljava/lang/Long;>;")]
        private static global::java.util.List SplitDuration(global::java.util.List d, double e, global::java.lang.Long f, long g, long h)
        {
            // Base case: once the chunk size is below the minimum, the whole remaining duration
            // becomes the last piece, however large it is. The recursion ends only here, which
            // needs h above zero, since g keeps halving toward zero.
            if (g < h)
            {
                d.add((object)f);
                return d;
            }

            long n = f.longValue();
            // The cast truncates toward zero: ratio 0.5 gives 2, 0.4 gives 2 and 0.3 gives 3. This
            // divisor sets the share that is cut up in this round.
            long o = global::IKVM.Runtime.ByteCodeHelper.d2l((double)1.0F / (double)e);
            long p;
            // A divisor of -1 takes the negation path, which gives the same quotient without
            // dividing.
            if (o == -1L)
            {
                p = -n;
            }
            else
            {
                p = n / o;
            }

            long i = p;
            long q = i;
            long r = g;
            long s;
            // Same guard for a chunk size of -1; an ordinary positive g never takes this branch.
            if (g == -1L)
            {
                s = -q;
            }
            else
            {
                s = q / r;
            }

            // j is the number of full g-sized chunks in the share p, cut to int. With p = 500 and
            // g = 300, j = 1.
            int j = (int)s;
            // k is what is left of the share after the full chunks: 500 - 300 * 1 = 200. For
            // positive values it lies between 0 and g - 1.
            long k = i - g * j;
            int l = 0;
            // Adds j pieces of size g and then one piece of size k, j + 1 pieces in all; with j =
            // 1 that is 300, then 200.
            while (true)
            {
                if (!(l < j + 1))
                {
                    break;
                }

                long m;
                if (l < j)
                {
                    m = g;
                }
                else
                {
                    m = k;
                }

                // A zero remainder is still added here. The removeIf after the loop drops it, and
                // that removeIf scans the whole list d, including pieces from earlier rounds.
                d.add((object)global::java.lang.Long.valueOf(m));
                l++;
            }

            ((global::java.util.Collection)d).removeIf((global::java.util.function.Predicate)(object)new global::com.draravan.jopt.util.NodeVisits.NodeVisitSplitter.NonPositiveFilter());
            var t = d;
            double u = (double)e;
            long v = f.longValue();
            // The carried share divides by (long)(1 / (1 - e)): ratio 0.5 gives 2, so a total of
            // 1000 carries 500 into the next round.
            long w = global::IKVM.Runtime.ByteCodeHelper.d2l((double)1.0F / ((double)1.0F - (double)e));
            long x;
            if (w == -1L)
            {
                x = -v;
            }
            else
            {
                x = v / w;
            }

            // The recursion halves the chunk size (300 becomes 150, then 75) and keeps the same
            // list, so later rounds append after earlier ones. Its return value is not needed
            // because d is filled in place.
            SplitDuration(t, u, global::java.lang.Long.valueOf(x), g / 2L, h);
            return d;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private NodeVisitSplitter()
        {
        }

        /// <summary>
        /// Splits with d as the starting chunk size and the 60-minute default as the minimum, so
        /// the chunk size halves until it drops below one hour.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/unit/node/INode;Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/member/unit/resource/IResource;>;Ljava/time/Duration;)Ljava/util/List<Lcom/draravan/jopt/member/unit/node/INode;>;")]
        public static global::java.util.List SplitNodeVisitsByDuration(global::com.draravan.jopt.member.unit.node.INode @in, global::java.util.Map m, global::java.time.Duration d)
        {
            return SplitNodeVisits(@in, m, d, global::com.draravan.jopt.util.NodeVisits.NodeVisitSplitter.DefaultVisitDuration);
        }

        /// <summary>
        /// Indexes the optimization's resources by id, in the form CopyNode receives.
        /// Collectors.toMap throws IllegalStateException if two resources share an id.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/framework/body/IOptimization;)Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/member/unit/resource/IResource;>;")]
        public static global::java.util.Map ResourceMapFromOptimization(global::com.draravan.jopt.framework.body.IOptimization io)
        {
            return new global::com.draravan.jopt.config.convert.CheckedMap((global::java.util.Map)(object)((global::java.util.Collection)io.getOptimizationSetup().getEntityArranger().getResourcesSet()).stream().collect((global::java.util.stream.Collector)(object)global::java.util.stream.Collectors.toMap((global::java.util.function.Function)(object)new global::com.draravan.jopt.util.NodeVisits.NodeVisitSplitter.ResourceIdMapper(), global::java.util.function.Function.identity())));
        }

        /// <summary>
        /// Builds the same id-keyed map from a given list; duplicate ids make Collectors.toMap
        /// throw IllegalStateException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/resource/IResource;>;)Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/member/unit/resource/IResource;>;")]
        public static global::java.util.Map ResourceMapFromList(global::java.util.List l)
        {
            return new global::com.draravan.jopt.config.convert.CheckedMap((global::java.util.Map)(object)((global::java.util.Collection)l).stream().collect((global::java.util.stream.Collector)(object)global::java.util.stream.Collectors.toMap((global::java.util.function.Function)(object)new global::com.draravan.jopt.util.NodeVisits.NodeVisitSplitter.ResourceIdMapper(), global::java.util.function.Function.identity())));
        }

        /// <summary>
        /// Links split copies: the first entry becomes the master node and the rest become the
        /// related nodes. Every node, the master included, gets the relation added, and
        /// RouteElementMerger relies on that to find the pieces. A one-element list yields an empty
        /// related list.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/node/INode;>;)Lcom/draravan/jopt/member/unit/relation/node2nodes/multiday/Node2NodesMultiDayRelation;")]
        public static global::com.draravan.jopt.member.unit.relation.node2nodes.multiday.Node2NodesMultiDayRelation CreateMultiDayRelation(global::java.util.List l)
        {
            if (l == null || l.isEmpty())
            {
                string e = "nodes can not be null or empty";
                throw new global::java.lang.IllegalStateException(e);
            }

            var d = new global::com.draravan.jopt.member.unit.relation.node2nodes.multiday.Node2NodesMultiDayRelation();
            d.setMasterNode((global::com.draravan.jopt.member.unit.node.INode)(object)l.get(0));
            // subList is a view backed by l, not a copy.
            d.setRelatedNodes(l.subList(1, l.size()));
            ((global::java.lang.Iterable)l).forEach((global::java.util.function.Consumer)(object)new global::com.draravan.jopt.util.NodeVisits.NodeVisitSplitter.NodeRelationAdder(d));
            return d;
        }

        /// <summary>
        /// Runs before any static member is used, setting the 60-minute default and the default id
        /// formatter.
        /// </summary>
        static NodeVisitSplitter()
        {
            DefaultVisitDuration = global::java.time.Duration.ofMinutes(60L);
            NodeIdFormat = (global::java.util.function.BiFunction)(object)new global::com.draravan.jopt.util.NodeVisits.NodeVisitSplitter.NodeIdBiFunction();
        }

        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        public static global::java.time.Duration DefaultDuration
        {
            [global::IKVM.Attributes.HideFromJava]
            get
            {
                return DefaultVisitDuration;
            }

        }

        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        public static global::java.util.function.BiFunction NodeIdFormatter
        {
            [global::IKVM.Attributes.HideFromJava]
            get
            {
                return NodeIdFormat;
            }

        }

        /// <summary>
        /// Adds each present copy to the list from SplitNodeVisits. That list is held by reference,
        /// so the caller sees the additions.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class NodeCollector : global::java.util.function.Consumer
        {
            private readonly global::java.util.List nodes;

            internal NodeCollector(global::java.util.List d)
            {
                this.nodes = d;
            }

            public void accept(object d)
            {
                this.nodes.add((object)(global::com.draravan.jopt.member.unit.node.INode)d);
            }

            /// <summary>
            /// The andThen, compose, and, negate and or members of these nested classes only
            /// forward to the interface's default implementation.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer d)
            {
                return global::java.util.function.Consumer.__DefaultMethods.andThen((global::java.util.function.Consumer)this, d);
            }

        }

        /// <summary>
        /// Key function for the resource maps: the resource's id.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ResourceIdMapper : global::java.util.function.Function
        {
            internal ResourceIdMapper()
            {
            }

            public object apply(object d)
            {
                return ((global::com.draravan.jopt.member.unit.IOptimizationElement)(global::com.draravan.jopt.member.unit.resource.IResource)d).getId();
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function d)
            {
                return global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function)this, d);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function d)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function)this, d);
            }

        }

        /// <summary>
        /// Predicate that removeIf uses in SplitDuration to drop non-positive pieces.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class NonPositiveFilter : global::java.util.function.Predicate
        {
            internal NonPositiveFilter()
            {
            }

            public bool test(object d)
            {
                return global::com.draravan.jopt.util.NodeVisits.NodeVisitSplitter.IsNonPositive((global::java.lang.Long)d);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate d)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and((global::java.util.function.Predicate)this, d);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate((global::java.util.function.Predicate)this);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate d)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or((global::java.util.function.Predicate)this, d);
            }

        }

        /// <summary>
        /// Registers the relation captured at construction on each node that CreateMultiDayRelation
        /// iterates.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class NodeRelationAdder : global::java.util.function.Consumer
        {
            private readonly global::com.draravan.jopt.member.unit.relation.node2nodes.multiday.Node2NodesMultiDayRelation relation;

            internal NodeRelationAdder(global::com.draravan.jopt.member.unit.relation.node2nodes.multiday.Node2NodesMultiDayRelation d)
            {
                this.relation = d;
            }

            public void accept(object d)
            {
                global::com.draravan.jopt.util.NodeVisits.NodeVisitSplitter.AddRelationToNode(this.relation, (global::com.draravan.jopt.member.unit.node.INode)d);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer d)
            {
                return global::java.util.function.Consumer.__DefaultMethods.andThen((global::java.util.function.Consumer)this, d);
            }

        }

        /// <summary>
        /// Function object behind NodeIdFormat. It forwards to FormatNodeId, so a first argument
        /// that is not an INode or a second that is not an Integer throws InvalidCastException.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class NodeIdBiFunction : global::java.util.function.BiFunction
        {
            internal NodeIdBiFunction()
            {
            }

            public object apply(object d, object e)
            {
                return global::com.draravan.jopt.util.NodeVisits.NodeVisitSplitter.FormatNodeId((global::com.draravan.jopt.member.unit.node.INode)d, (global::java.lang.Integer)e);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.BiFunction andThen(global::java.util.function.Function d)
            {
                return global::java.util.function.BiFunction.__DefaultMethods.andThen((global::java.util.function.BiFunction)this, d);
            }

        }

    }

}
