/*
 * Models an optimization node for an event that has no real geographic location and is never a
 * pillar. Every public constructor sets the id, puts the given duty or opening hours into a fresh
 * ArrayList, converts the visit duration to milliseconds and sets the importance, all through
 * inherited setters. Because the hours are copied, later changes to the caller's list do not reach
 * the node. The deprecated constructors take the visit duration in whole seconds, and the others
 * take a Duration. Each public constructor also sets partialExchangeIdleForDrivingTime to true,
 * and its setter can change it later.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.draravan.jopt.member.unit.hours;
using IKVM.Attributes;
using java.lang;
using java.time;

namespace com.draravan.jopt.member.unit.node.@event
{
    [Serializable]
    [global::IKVM.Attributes.SourceFile(null)]
    public class EventNode : AbstractNode
    {
        private const long serialVersionUID = 5782848369268789444L;
        /// <summary>
        /// Set to true by each public constructor. Only setIsPartialExchangeIdleForDrivingTime
        /// changes it afterwards.
        /// </summary>
        private bool partialExchangeIdleForDrivingTime;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void InitializeStatics()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete]
        [Signature("(Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/member/unit/hours/IDutyHours;>;II)V")]
        [global::java.lang.Deprecated(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
        public EventNode(string str, java.util.List l, int i1, int i2)
        {
            this.partialExchangeIdleForDrivingTime = true;
            setId(str);
            // The ArrayList copy constructor takes a shallow copy of the list, so the node owns
            // its list while sharing the hour objects with the caller. A null list makes this
            // constructor throw NullPointerException.
            setDutyHours(new java.util.ArrayList(l));
            // Casting 1000 to long makes the multiplication run in long, so large second counts do
            // not overflow int. For example, 90 seconds becomes 90,000 ms.
            setVisitDurationMillis(i1 * (long)1000);
            setImportance(i2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete]
        [global::java.lang.Deprecated(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
        public EventNode(string str, IDutyHours idh, int i1, int i2)
        {
            this.partialExchangeIdleForDrivingTime = true;
            setId(str);
            java.util.ArrayList hours = new java.util.ArrayList();
            ((java.util.List)hours).add(idh);
            setDutyHours(hours);
            setVisitDurationMillis(i1 * (long)1000);
            setImportance(i2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EventNode(string str, IOpeningHours ioh, Duration d, int i)
        {
            this.partialExchangeIdleForDrivingTime = true;
            setId(str);
            // singletonList wraps the single opening-hours entry, and copying it into an ArrayList
            // gives the node a list it can modify.
            setDutyHours(new java.util.ArrayList(java.util.Collections.singletonList(ioh)));
            setVisitDurationMillis(d.toMillis());
            setImportance(i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/member/unit/hours/IOpeningHours;>;Ljava/time/Duration;I)V")]
        public EventNode(string str, java.util.List l, Duration d, int i)
        {
            this.partialExchangeIdleForDrivingTime = true;
            setId(str);
            setDutyHours(new java.util.ArrayList(l));
            setVisitDurationMillis(d.toMillis());
            setImportance(i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete]
        [global::java.lang.Deprecated(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
        public EventNode(string str, IDutyHours[] idharr, int i1, int i2)
        {
            this.partialExchangeIdleForDrivingTime = true;
            setId(str);
            java.util.ArrayList hours = new java.util.ArrayList();
            // Copies the array elements into a new list in their original order. A null array
            // throws on Length, and an empty array gives an empty duty-hours list.
            IDutyHours[] source = idharr;
            int length = source.Length;
            int index = 0;
            while (true)
            {
                if (index >= length)
                {
                    break;
                }
                IDutyHours dutyHours = source[index];
                ((java.util.List)hours).add(dutyHours);
                index++;
            }
            setDutyHours(hours);
            setVisitDurationMillis(i1 * (long)1000);
            setImportance(i2);
        }

        /// <summary>
        /// Reports the event-node flavour. PillarEventNode overrides this to report its own
        /// flavour.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IOptimizationElement.OptimizationElementFlavour getFlavour()
        {
            return IOptimizationElement.OptimizationElementFlavour.EventNodeFlavourValue;
        }

        public override bool hasRealGeoLocation()
        {
            return false;
        }

        public override bool isPillarNode()
        {
            return false;
        }

        public virtual void setIsPartialExchangeIdleForDrivingTime(bool b)
        {
            int value = b ? 1 : 0;
            this.partialExchangeIdleForDrivingTime = (value != 0);
        }

        public virtual bool isPartialExchangeIdleForDrivingTime()
        {
            return this.partialExchangeIdleForDrivingTime;
        }

        /// <summary>
        /// Runs AbstractNode.ReservedHook when the runtime first initializes this type.
        /// </summary>
        [HideFromJava]
        static EventNode()
        {
            AbstractNode.ReservedHook();
        }

        /// <summary>
        /// Deserialization constructor. It passes the SerializationInfo straight to the base
        /// constructor and sets no field itself.
        /// </summary>
        [HideFromJava]
        protected EventNode(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
