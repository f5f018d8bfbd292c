/*
 * Holds a start and an end LocalTime for a time-of-day window, built through the two static of
 * factories and read back through the getters. Nothing here compares the two times or checks their
 * order.
 */
using com.fasterxml.jackson.annotation;
using System.Runtime.CompilerServices;

#pragma warning disable 109

namespace com.draravan.jopt.member.unit.nodeedge.time
{

    [global::IKVM.Attributes.SourceFile("TimeDef.java")]
    public class TimeDef : global::java.lang.Object
    {
        /// <summary>
        /// Serialized under startTime. The one-argument of sets it to the same value as endTime.
        /// </summary>
        [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers) (global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final))]
        [JsonProperty("startTime")]
        private global::java.time.LocalTime startTime;

        [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers) (global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final))]
        [JsonProperty("endTime")]
        private global::java.time.LocalTime endTime;

        public virtual global::java.time.LocalTime getEndTime()
        {
            return endTime;
        }

        public virtual global::java.time.LocalTime getStartTime()
        {
            return startTime;
        }

        /// <summary>
        /// Takes start then end and stores them as given. A null argument is stored as is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private TimeDef(global::java.time.LocalTime a, global::java.time.LocalTime b)
        {
            startTime = a;
            endTime = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TimeDef of(global::java.time.LocalTime lt1, global::java.time.LocalTime lt2)
        {
            return new TimeDef(lt1, lt2);
        }

        /// <summary>
        /// A single-instant window: start and end are the same LocalTime object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TimeDef of(global::java.time.LocalTime lt)
        {
            return new TimeDef(lt, lt);
        }
    }

}
