/*
 * Models opening hours as an access time window plus zero or more service periods inside it,
 * stored as millisecond offsets from the window's edges. Service windows pass through
 * TimeWindow.validateOverlapAndSort, then ServiceOffsetMapper hands each to ToServiceHoursOffset,
 * which checks containment and zone and returns a (begin offset, end offset) pair. A solo access
 * hour instead stores a single (0, 0) pair and sets the flag. Copy rebuilds the window and then
 * moves the offsets and the flag across with takeOverProperties, so the copy shares the source's
 * list object.
 */
#pragma warning disable CS0626 // 'native' methods disable compiler optimization and may behave differently

using com.draravan.jopt.framework.exception.caught;
using com.google.common.collect;
using IKVM.Attributes;
using java.lang;
using java.time;
using java.util;
using java.util.function;
using java.util.stream;
using org.apache.commons.lang3.tuple;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Array = java.lang.reflect.Array;
using Serializable = java.io.Serializable;
namespace com.draravan.jopt.member.unit.hours
{
    [Implements(new string[] {
        "com.draravan.jopt.member.unit.hours.IOpeningHours"
    })]
    [SourceFile(@"jopt-core/src/main/java/com/draravan/jopt/member/unit/hours/OpeningHours.java")]
    [System.Serializable]
    public partial class OpeningHours : AbstractDutyHours, IOpeningHours, IDutyHours, Serializable.__Interface, Comparable
    {
        // Whether the whole window is one access hour with no separate service hours.
        private bool soloAccessHour;

        // Each pair holds the milliseconds from the access window's begin to a service period's
        // begin, then from that period's end to the access window's end; the list is empty when no
        // service hours were given.
        [Signature("Ljava/util/List<Lorg/apache/commons/lang3/tuple/Pair<Ljava/lang/Long;Ljava/lang/Long;>;>;")]
        private List serviceHoursOffsets;

        [SpecialName]
        private sealed partial class ServiceOffsetMapper : Function
        {
            /// <summary>
            /// The access window that each mapped service window is checked and measured against.
            /// </summary>
            private readonly TimeWindow accessWindow;

            internal ServiceOffsetMapper(TimeWindow timeWindow)
            {
                this.accessWindow = timeWindow;
            }
            public object apply(object obj)
            {
                // Called once per sorted service window during applyServiceHours.
                return OpeningHours.ToServiceHoursOffset(accessWindow, (TimeWindow) obj);
            }
            [SpecialName]
            public Function compose(Function function)
            {
                // compose and andThen only forward to the Function interface's default behaviour.
                return Function.__Helper.compose(this, function);
            }
            [SpecialName]
            public Function andThen(Function function)
            {
                return Function.__Helper.andThen(this, function);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void EnsureInitialized()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public OpeningHours(ZonedDateTime zonedDateTime1, ZonedDateTime zonedDateTime2) : base(zonedDateTime1, zonedDateTime2)
        {
            // Every constructor starts with no offsets and the flag cleared; only the constructors
            // taking service windows and the boolean constructor fill them in.
            this.soloAccessHour = false;
            serviceHoursOffsets = new ArrayList();
        }

        [Signature("(Lcom/draravan/jopt/member/unit/hours/TimeWindow;Ljava/util/List<Lcom/draravan/jopt/member/unit/hours/TimeWindow;>;)V")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OpeningHours(TimeWindow entireWindow, List serviceHours) : base(entireWindow)
        {
            this.soloAccessHour = false;
            serviceHoursOffsets = new ArrayList();
            // Runs after the base constructor has stored the window; an invalid service window
            // throws here, so no instance is created.
            applyServiceHours(entireWindow, serviceHours);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public OpeningHours(Instant instant1, Instant instant2, ZoneId zoneId) : base(instant1, instant2, zoneId)
        {
            this.soloAccessHour = false;
            serviceHoursOffsets = new ArrayList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void applyAsSoloAccessHours(ZonedDateTime zonedDateTime1, ZonedDateTime zonedDateTime2)
        {
            var duration = (zonedDateTime2.toInstant().toEpochMilli() - zonedDateTime1.toInstant().toEpochMilli());
            // A solo access hour is stored as one pair with a zero begin offset and a zero end
            // offset, so service covers the whole window.
            setServiceHoursOffsets(Collections.singletonList(
                Pair.of(
                    Long.valueOf(0L),
                    Long.valueOf(0L))
            ));
            // The flag lets readers tell this (0, 0) pair apart from a service period that exactly
            // covers the window, which also yields (0, 0).
            setIsSoloAccessHour(true);
        }

        [Signature("(Lcom/draravan/jopt/member/unit/hours/TimeWindow;Ljava/util/List<Lcom/draravan/jopt/member/unit/hours/TimeWindow;>;)V")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void applyServiceHours(TimeWindow entireWindow, List serviceHours)
        {
            // Sorting first makes the offset pairs follow the service windows in time order;
            // overlap handling is done inside TimeWindow.
            var validatedTimeWindows = TimeWindow.validateOverlapAndSort(serviceHours);
            var validatedOffsets = (List) ((Stream) validatedTimeWindows.stream()
                .map(new ServiceOffsetMapper(entireWindow)))
                .collect(Collectors.toList());
            // Replaces the default empty list with a new list holding one pair per service window.
            setServiceHoursOffsets(validatedOffsets);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IOpeningHours Copy()
        {
            // Builds the copy from this window's begin, end and zone, then transfers the service
            // data separately.
            OpeningHours openingHours = new OpeningHours(((IDutyHours) this).getTimeWindow()
                .getBegin(), ((IDutyHours) this).getTimeWindow()
                .getEnd(), ((IDutyHours) this).getTimeWindow()
                .getZoneId());
            // The copy receives the same offsets list reference, so a change made to that list
            // through one instance is visible through the other.
            takeOverProperties(this, openingHours);
            return openingHours;
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Pair ToServiceHoursOffset(TimeWindow timeWindow, TimeWindow timeWindow2)
        {
            // Equal begins pass because isAfter is strict, giving a begin offset of 0.
            if ((timeWindow
                .getBegin()).isAfter(timeWindow2
                .getBegin()))
            {
                var message = "AccessHours begin cannot be after serviceHours begin";
                throw new com.draravan.jopt.framework.exception.caught.InvalidElementCreationException(message);
            }

            // Equal ends pass for the same reason, giving an end offset of 0.
            if ((timeWindow
                .getEnd()).isBefore(timeWindow2
                .getEnd()))
            {
                var message = "AccessHours end cannot be before serviceHours end";
                throw new com.draravan.jopt.framework.exception.caught.InvalidElementCreationException(message);
            }

            // Zones must match even though the offsets themselves are computed from epoch
            // milliseconds.
            if (!timeWindow
                .getZoneId()
                .equals(timeWindow2
                    .getZoneId()))
            {
                var message = "AccessHours and ServiceHours need to share a time zone.";
                throw new com.draravan.jopt.framework.exception.caught.InvalidElementCreationException(message);
            }

            // Example: access 08:00–18:00 and service 09:00–17:30 in one zone give a begin offset
            // of 3,600,000 ms and an end offset of 1,800,000 ms; the checks above keep both values
            // zero or positive.
            var offsetBegin =
                (timeWindow2
                    .getBegin()
                    .toEpochMilli() - timeWindow
                    .getBegin()
                    .toEpochMilli());
            var offsetEnd = (timeWindow
                                 .getEnd()
                                 .toEpochMilli() - timeWindow2
                                 .getEnd()
                                 .toEpochMilli());
            return Pair.of(
                Long.valueOf(offsetBegin),
                Long.valueOf(offsetEnd));
        }

        public virtual void setIsSoloAccessHour(bool isSoloAccessHour)
        {
            // Stores the flag as given and leaves the offsets list untouched.
            var c = isSoloAccessHour ? 1 : 0;
            this.soloAccessHour = c != 0;
        }

        [Signature("(Ljava/util/List<Lorg/apache/commons/lang3/tuple/Pair<Ljava/lang/Long;Ljava/lang/Long;>;>;)V")]
        public virtual void setServiceHoursOffsets(List serviceHoursOffsets)
        {
            // Stores the list reference without copying, so the caller's list becomes this
            // instance's state.
            this.serviceHoursOffsets = serviceHoursOffsets;
        }

        // Copies the offsets and the solo flag from one instance to another and returns the
        // target; the target must be an OpeningHours, or the cast throws ClassCastException.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IOpeningHours takeOverProperties(IOpeningHours from, IOpeningHours into)
        {
            ((OpeningHours) into).setServiceHoursOffsets(((IOpeningHours) from).getServiceHoursOffsets());
            ((OpeningHours) into).setIsSoloAccessHour(((IOpeningHours) from).isSoloAccessHour());
            return into;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Deprecated]
        [System.Obsolete]
        public OpeningHours(GregorianCalendar gregorianCalendar1, GregorianCalendar gregorianCalendar2) : base(gregorianCalendar1, gregorianCalendar2)
        {
            // Deprecated constructors such as this one only forward their arguments to
            // AbstractDutyHours and start with no service data.
            this.soloAccessHour = false;
            serviceHoursOffsets = new ArrayList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Deprecated]
        [System.Obsolete]
        public OpeningHours(LocalDateTime localDateTime1, LocalDateTime localDateTime2) : base(localDateTime1, localDateTime2)
        {
            this.soloAccessHour = false;
            serviceHoursOffsets = new ArrayList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public OpeningHours(TimeWindow timeWindow) : base(timeWindow.getBegin(), timeWindow.getEnd(), timeWindow.getZoneId())
        {
            this.soloAccessHour = false;
            serviceHoursOffsets = new ArrayList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public OpeningHours(TimeWindow timeWindow, TimeWindow serviceHours) : this(timeWindow, Collections.singletonList(serviceHours))
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public OpeningHours(ZonedDateTime zonedDateTime1, ZonedDateTime zonedDateTime2, bool isSoloAccessHour) : base(zonedDateTime1, zonedDateTime2)
        {
            int c = isSoloAccessHour ? 1 : 0;
            // The flag is cleared first and is set only by applyAsSoloAccessHours when the
            // argument is true; false leaves the empty offsets in place.
            this.soloAccessHour = false;
            serviceHoursOffsets = new ArrayList();
            if (c != 0)
                applyAsSoloAccessHours(zonedDateTime1, zonedDateTime2);
        }

        [Signature("()Ljava/util/List<Lorg/apache/commons/lang3/tuple/Pair<Ljava/lang/Long;Ljava/lang/Long;>;>;")]
        public virtual List getServiceHoursOffsets()
        {
            // Returns the stored list itself, not a copy.
            return serviceHoursOffsets;
        }

        public virtual bool isSoloAccessHour()
        {
            return soloAccessHour;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Deprecated]
        [System.Obsolete]
        public OpeningHours(Instant instant1, Instant instant2) : base(instant1, instant2)
        {
            this.soloAccessHour = false;
            serviceHoursOffsets = new ArrayList();
        }

        [Signature("(Lcom/google/common/collect/Range<Ljava/time/Instant;>;)V")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Deprecated]
        [System.Obsolete]
        public OpeningHours(Range range) : base((Instant) (object) range.lowerEndpoint(), (Instant) (object) range.upperEndpoint())
        {
            this.soloAccessHour = false;
            serviceHoursOffsets = new ArrayList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Deprecated]
        [System.Obsolete]
        public OpeningHours(long l1, long l2) : base(l1, l2)
        {
            this.soloAccessHour = false;
            serviceHoursOffsets = new ArrayList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IDutyHours.DutyHoursFlavour getFlavour()
        {
            // Identifies these hours as the opening-hours flavour to code that branches on
            // IDutyHours.DutyHoursFlavour.
            return IDutyHours.DutyHoursFlavour.OphFlavourInstance;
        }

        [ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IDutyHours CopyAsDutyHours()
        {
            // Bridge that returns the same copy typed as IDutyHours.
            return Copy();
        }

        [HideFromJava]
        static OpeningHours()
        {
            // Initializes the base class before this type's static state is used.
            AbstractDutyHours.EnsureInitialized();
        }

        IDutyHours IDutyHours.Copy() {
      		// Callers going through IDutyHours reach Copy via this bridge and get an OpeningHours
      		// back.
      		return CopyAsDutyHours();
      	}

        int System.IComparable.CompareTo(object obj) {
      		// Routes .NET comparisons to the Java-style compareTo this class gets from its base.
      		return compareTo(obj);
      	}

        [HideFromJava]
        protected OpeningHours(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
