/*
 * Serves as the abstract base for capacity resources: it holds a resource's working limits, costs,
 * speed, destination and qualifications. It converts between typed Duration and Quantity values
 * and plain doubles kept in hours, kilometres, metres per second, seconds and metres. Every
 * field-setting constructor first runs the parameterless constructor for defaults, then calls
 * setId, setPosition, the limit setters and a duty-hours setter. Working hours given as arrays
 * pass through setResourceDutyHours, which rejects any entry that is not IWorkingHours.
 * Qualifications live in a map keyed by runtime class, and type and expertise qualifications are
 * merged through small consumer classes. Equality, ordering and the hash code rest on the id.
 */
namespace com.draravan.jopt.member.unit.resource
{
    using global::System;
    using global::System.ComponentModel;
    using global::System.Reflection;
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.Serialization;
    using global::com.draravan.jopt.config.types;
    using global::com.draravan.jopt.member.unit.condition;
    using global::com.draravan.jopt.member.unit.condition.type;
    using global::com.draravan.jopt.member.unit.condition.typewithexpertise;
    using global::com.draravan.jopt.member.unit.hours;
    using global::IKVM.Attributes;
    using global::IKVM.Runtime;
    using global::ikvm.@internal;
    using global::ikvm.runtime;
    using global::java.io;
    using global::java.lang;
    using global::java.time;
    using global::java.util;
    using global::java.util.function;
    using global::javax.measure;
    using global::org.apache.logging.log4j;
    using global::tec.units.ri.quantity;
    using global::tec.units.ri.unit;
    using TypeQualification = global::com.draravan.jopt.member.unit.condition.type.TypeQualification;
    using TypeWithExpertise = global::com.draravan.jopt.member.unit.condition.typewithexpertise.TypeWithExpertise;
    using TypeWithExpertiseQualification = global::com.draravan.jopt.member.unit.condition.typewithexpertise.TypeWithExpertiseQualification;
    using WorkingHours = global::com.draravan.jopt.member.unit.hours.WorkingHours;

    /// <summary>
    /// Abstract implementation of IBasicResource
    /// </summary>

    [Implements(new string[]{"com.draravan.jopt.member.unit.resource.IBasicResource"})]
    [Serializable]
    public abstract class AbstractBasicCapacityResource : global::com.draravan.jopt.member.unit.AbstractOptimizationElement, global::com.draravan.jopt.member.unit.resource.IBasicResource, Comparable, Serializable.__Interface
    {

        //  Variablen

        private const long serialVersionUID = 8426361329137554566L;

        // One logger shared by all instances; it reports setter inputs that fall outside the
        // accepted ranges.
        private static Logger logger;

        // Global working-time limit in hours, so 9000 seconds are stored as 2.5; getMaxWorkingTime
        // turns it back into a Duration.
        private double maxGlobalHours;
        // Global distance limit in kilometres, as set by setMaxWorkingDistance or, without
        // conversion, by setMaxDistance.
        private double maxGlobalDistanceKilometer;
        // Average speed in metres per second, as getAverageSpeed reports it; the setters replace
        // values of zero or below with 22.
        private double avgSpeed;
        private double fixCost;
        private double perHourCost;
        private double perHourProductionCost;
        private double perKilometerCost;
        private bool emptyAtEndOfRoute;
        private double skillEfficiencyFactor;
        // Map from the runtime class of a qualification to the one instance held for that class,
        // filled by addQualification and handed out directly by getQualifications.
        [Signature("Ljava/util/Map<Ljava/lang/Class<+Lcom/draravan/jopt/member/unit/condition/IQualificati" +
            "on;>;Lcom/draravan/jopt/member/unit/condition/IQualification;>;")]
        private Map qualifications;
        // Starts at latitude 0, longitude 0; the destination latitude and longitude setters
        // replace it with an adjusted copy.
        private Position destinationPosition;
        private bool alternateDestination;
        // Starts at -1 and is only read and written through the deprecated accessors below.
        private int destDistMatrixId;
        internal bool hasPotentialOutFirstWorkingHours;
        internal bool hasPotentialOutAtLastWorkingHours;
        // Overtime limits are held in seconds and overdistance limits in metres; all four start at
        // -1, which the Duration and Quantity setters below never store.
        private double maxAcceptableOvertimeSeconds;
        private double maxStrictOvertimeLimitSeconds;
        private double maxAcceptableOverdistanceMeter;
        private double maxStrictOverdistanceLimitMeter;
        // Stays null until setFlexTime accepts a value, and getFlexTimeMillis returns an empty
        // Optional while it is null.
        private Duration idleTimeReductionTime;


        //  Konstruktoren

        [MethodImpl(MethodImplOptions.NoInlining)]
        static AbstractBasicCapacityResource()
        {
            // Runs once per type, before any instance exists, so every setter can log through this
            // field.
            logger = LogManager.getLogger(ClassLiteral<AbstractBasicCapacityResource>.Value);
        }

        // Sets the defaults that every other constructor relies on because they chain to this one:
        // speed 22, per-hour and per-kilometre cost 1, fixed and production cost 0, a skill factor
        // of 1, an empty qualification map, and -1 for the distance-matrix id and the four
        // over-limit fields.
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal AbstractBasicCapacityResource()
        {
            this.avgSpeed = 22.0;
            this.fixCost = 0.0;
            this.perHourCost = 1.0;
            this.perHourProductionCost = 0.0;
            this.perKilometerCost = 1.0;
            this.skillEfficiencyFactor = 1.0;
            this.qualifications = new HashMap();
            this.destinationPosition = Position.builder().latitude(0.0).longitude(0.0).build();
            this.alternateDestination = false;
            this.destDistMatrixId = -1;
            this.hasPotentialOutFirstWorkingHours = false;
            this.hasPotentialOutAtLastWorkingHours = false;
            this.maxAcceptableOvertimeSeconds = -1.0;
            this.maxStrictOvertimeLimitSeconds = -1.0;
            this.maxAcceptableOverdistanceMeter = -1.0;
            this.maxStrictOverdistanceLimitMeter = -1.0;
            this.idleTimeReductionTime = null;
        }

        // Typed constructor: the Duration is stored as hours and the length Quantity as kilometres
        // through the setters. The list goes straight to setDutyHours, so it is not checked for
        // non-working-hours entries.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/lang/String;Lcom/draravan/jopt/config/types/Position;Ljava/time/Duration;Ljavax/measure/Quant" +
            "ity<Ljavax/measure/quantity/Length;>;Ljava/util/List<Lcom/draravan/jopt/member/u" +
            "nit/hours/IWorkingHours;>;)V")]
        protected internal AbstractBasicCapacityResource(string str, Position p, Duration d, Quantity q, List l)
            : this()
        {
            // The setters run after the defaults from this() have been applied, so they overwrite
            // them rather than the reverse.
            setId(str);
            setPosition(p);
            setMaxWorkingTime(d);
            setMaxWorkingDistance(q);
            setDutyHours(l);
        }

        // Deprecated numeric form, where d1 and d2 are the latitude and longitude. d3 is stored
        // unchanged as hours and d4 unchanged as kilometres, with no unit conversion and no zero
        // warning.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete]
        [Signature("(Ljava/lang/String;DDDDLjava/util/List<Lcom/draravan/jopt/member/unit/hours/IDutyHours;>;)V")]
        [global::java.lang.Deprecated]
        protected internal AbstractBasicCapacityResource(string str, double d1, double d2, double d3, double d4, List l)
            : this()
        {
            setId(str);
            setPosition(Position.builder().latitude(d1).longitude(d2).build());
            setMaxHours(d3);
            setMaxDistance(d4);
            setDutyHours(l);
        }

        // Like the typed constructor but builds the Position from separate latitude and longitude
        // values.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/lang/String;DDLjava/time/Duration;Ljavax/measure/Quantity<Ljavax/measure/qua" +
            "ntity/Length;>;Ljava/util/List<Lcom/draravan/jopt/member/unit/hours/IWorkingHours;>" +
            ";)V")]
        protected internal AbstractBasicCapacityResource(string str, double latitude, double longitude, Duration d, Quantity q, List l)
            : this()
        {
            setId(str);
            setPosition(Position.builder().latitude(latitude).longitude(longitude).build());
            setMaxWorkingTime(d);
            setMaxWorkingDistance(q);
            setDutyHours(l);
        }

        // Deprecated array form. The hours and distance go in as raw numbers, and the working
        // hours are copied into a new list and validated by setResourceDutyHours. A null array
        // fails when its Length is read.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete]
        [global::java.lang.Deprecated]
        public AbstractBasicCapacityResource(
          string id,
          double latitude,
          double longitude,
          double dailyMaxHours,
          double dailyMaxDistance,
          WorkingHours[] wharr)
          : this()
        {
            this.setId(id);
            this.setPosition(Position.builder().latitude(latitude).longitude(longitude).build());
            this.setMaxHours(dailyMaxHours);
            this.setMaxDistance(dailyMaxDistance);
            ArrayList arrayList = new ArrayList();
            WorkingHours[] workingHoursArray = wharr;
            int length = workingHoursArray.Length;
            for (int index = 0; index < length; ++index)
            {
                WorkingHours workingHours = workingHoursArray[index];
                ((List)arrayList).add((object)workingHours);
            }
            // Throws IllegalStateException when an array element is not IWorkingHours; the array's
            // element type alone does not rule that out, since it may hold subclasses.
            this.setResourceDutyHours((List)arrayList);
        }

        // Used when the object is deserialized; it hands everything to the base constructor and
        // adds no handling of its own.
        [HideFromJava]
        protected AbstractBasicCapacityResource(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        //  Methode

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IResource copyWithNewId(IResource ir, string str)
        {
            // The copy must carry a different id, because equals and hashCode rest on the id and
            // two equal ids would make the copy equal to its source.
            if (global::java.lang.String.instancehelper_equals(str, (object)((IOptimizationElement)ir).getId()))
                throw new IllegalStateException("Source and target id needs to be different.");
            // Only the id, position, working-time limit, distance limit and duty hours are carried
            // over; costs, speed, destination, over-limit settings and qualifications are not
            // copied here.
            CapacityResource copy = new CapacityResource();
            copy.setId(str);
            copy.setPosition(Position.builder().latitude(((IOptimizationElement)ir).getLatitude()).longitude(((IOptimizationElement)ir).getLongitude()).build());
            // Hours are turned into whole seconds with truncation, for example 8.25 h gives 29700
            // s, and setMaxWorkingTime then divides back to 8.25.
            copy.setMaxWorkingTime(Duration.ofSeconds(ByteCodeHelper.d2l(((IBasicResource)ir).getMaxHours() * 3600.0)));
            copy.setMaxDistance(((IBasicResource)ir).getMaxDistance());
            // The duty-hours value from the source is passed as returned by getDutyHours, not
            // copied element by element here.
            copy.setDutyHours(((IOptimizationElement)ir).getDutyHours());
            return copy;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int compareTo(IBasicResource ibr)
        {
            // Orders resources by id with Java string comparison, which compares UTF-16 code
            // units, so "R10" sorts before "R2".
            return global::java.lang.String.instancehelper_compareTo(getId(), ((IOptimizationElement)ibr).getId());
        }

        public virtual double getAvgSpeed()
        {
            return this.avgSpeed;
        }

        public virtual Position getDestinationPosition()
        {
            return this.destinationPosition;
        }

        public virtual double getMaxDistance()
        {
            return this.maxGlobalDistanceKilometer;
        }

        public virtual double getMaxHours()
        {
            return this.maxGlobalHours;
        }

        // Routes the .NET IComparable call into compareTo(object), which casts the argument to
        // IBasicResource, so any other kind of object makes the cast fail.
        int global::System.IComparable.CompareTo(object obj)
        {
            return this.compareTo(obj);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
        public virtual int compareTo(object obj)
        {
            return this.compareTo((IBasicResource)obj);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void addType(TypeQualification typeQualification, string str)
        {
            // Skips a type already listed, so merging the same type twice leaves one entry.
            if (typeQualification.getTypes().contains((object)str))
            {
                return;
            }
            typeQualification.addType(str);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void addType(
          TypeWithExpertiseQualification typeWithExpertiseQualification,
          TypeWithExpertise typeWithExpertise)
        {
            // Whether an entry counts as already present is decided by contains on the existing
            // list, so it depends on how TypeWithExpertise defines equality.
            if (typeWithExpertiseQualification.getTypes().contains((object)typeWithExpertise))
                return;
            // Re-adds the entry from its type, level and min flag, so the qualification stores its
            // own entry and does not keep the caller's object.
            typeWithExpertiseQualification.addType(typeWithExpertise.getType(), typeWithExpertise.getLevel(), typeWithExpertise.isMin());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Synthetic)]
        private static void addExpertise(
          TypeWithExpertiseQualification typeWithExpertiseQualification,
          TypeWithExpertise twe)
        {
            // Adds without a presence check; it is only used to fill a freshly created
            // qualification.
            typeWithExpertiseQualification.addType(twe.getType(), twe.getLevel(), twe.isMin());
        }

        private static bool isNotWorkingHours(IDutyHours iDutyHours)
        {
            // True for any duty hours that are not working hours; it is the test used by
            // NonWorkingHoursPredicate.
            return !(iDutyHours is IWorkingHours);
        }

        public virtual void setDestinationPosition(Position position)
        {
            this.destinationPosition = position;
        }

        [Obsolete]
        [global::java.lang.Deprecated]
        public virtual void setMaxDistance(double maxDistance)
        {
            // Deprecated raw setter: the value is stored as kilometres, with no unit and no range
            // check.
            this.maxGlobalDistanceKilometer = (double)maxDistance;
        }

        [Obsolete]
        [global::java.lang.Deprecated]
        public virtual void setMaxHours(double maxHours)
        {
            // Deprecated raw setter: the value is stored as hours, with no range check and no
            // warning.
            this.maxGlobalHours = (double)maxHours;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
        public virtual void setMaxWorkingDistance(Quantity q)
        {
            // The distance is kept as a plain double in kilo-multiples of Units.METRE.
            // getMaxWorkingDistance rebuilds a Quantity in the same unit.
            this.maxGlobalDistanceKilometer = (double)((Quantity)q.to(MetricPrefix.KILO(Units.METRE))).getValue().doubleValue();
        }

        // Only the whole seconds of the Duration are used, so 90.7 s gives 90/3600 = 0.025 h.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setMaxWorkingTime(Duration d)
        {
            // A zero or negative duration only logs a warning; it is still stored on the next
            // line.
            if (d.getSeconds() <= 0L)
                logger.warn("Warning: Global maximum working time of a resource shouldn't be initialized with zero.");
            this.maxGlobalHours = (double)(d.getSeconds() / 3600.0);
        }

        // Accepts the list only if no element is non-working hours. An empty list passes, because
        // anyMatch on an empty stream is false.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/hours/IDutyHours;>;)V")]
        private void setResourceDutyHours(List l)
        {
            // The check walks the whole list before setDutyHours runs, so a rejected list leaves
            // the earlier duty hours in place.
            if (l.stream().anyMatch(new AbstractBasicCapacityResource.NonWorkingHoursPredicate()))
                throw new IllegalStateException("Resource only accepts working hours");
            this.setDutyHours(l);
        }

        [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal static void RunStaticInitHook()
        {
        }

        // With an id, the hash is the id's hash. Without one, it hashes the text of latitude plus
        // longitude: lat 1.5 and lon 2.0 give "3.5". Different positions with the same sum share a
        // hash.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            if (this.getId() != null)
                return global::java.lang.String.instancehelper_hashCode(getId());
            return global::java.lang.String.instancehelper_hashCode(global::java.lang.Double.toString(this.getLatitude() + this.getLongitude()));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool equals(object obj)
        {
            // Equality needs the same runtime class and a non-null id on the other object that
            // matches this id. A resource without an id is therefore equal to nothing, not even
            // itself.
            if (obj == null)
                return false;
            if (this.GetType() != obj.GetType())
                return false;
            if (((IBasicResource)obj).getId() == null)
                return false;
            return global::java.lang.String.instancehelper_equals(((IBasicResource)obj).getId(), (object)this.getId());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setDestinationLatitude(double d)
        {
            // Writes back the position returned by withLatitude, so the destination longitude set
            // earlier is kept.
            this.setDestinationPosition(this.getDestinationPosition().withLatitude(d));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual double getDestinationLatitude()
        {
            return this.getDestinationPosition().latitude();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setDestinationLongitude(double d)
        {
            // Writes back the position returned by withLongitude, so the destination latitude set
            // earlier is kept.
            this.setDestinationPosition(this.getDestinationPosition().withLongitude(d));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual double getDestinationLongitude()
        {
            return this.getDestinationPosition().longitude();
        }

        public virtual void setAlternateDestination(bool flag)
        {
            int num = flag ? 1 : 0;
            this.alternateDestination = num != 0;
        }

        public virtual bool hasAlternateDestination()
        {
            return this.alternateDestination;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Duration getMaxWorkingTime()
        {
            // Rebuilds a Duration from the stored hours, truncated to whole seconds: 2.5 h gives
            // 9000 s.
            return Duration.ofSeconds(ByteCodeHelper.d2l(3600.0 * this.getMaxHours()));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
        public virtual Quantity getMaxWorkingDistance()
        {
            // Returns a new Quantity in kilometres on each call, built from the stored double.
            return Quantities.getQuantity((Number)global::java.lang.Double.valueOf(this.getMaxDistance()), (Unit)MetricPrefix.KILO(Units.METRE));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Speed;>;)V")]
        public virtual void setAvgSpeed(Quantity q)
        {
            // The speed is converted to Units.METRE_PER_SECOND before the check, so a zero or negative value in
            // any unit falls back to the default.
            double num = (double)((Quantity)q.to(Units.METRE_PER_SECOND)).getValue().doubleValue();
            // The check happens after conversion: 72 km/h becomes 20 m/s and is kept, while -5
            // km/h falls back to 22.
            if (num <= 0.0)
            {
                logger.warn("Warning: Avg. Speed needs to bigger than zero. Using default value of 22 m/s.");
                this.avgSpeed = 22.0;
            }
            else
                this.avgSpeed = (double)num;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Speed;>;")]
        public virtual Quantity getAverageSpeed()
        {
            // Wraps the stored value in metres per second, the unit setAvgSpeed(Quantity) converts
            // to.
            return Quantities.getQuantity((Number)global::java.lang.Double.valueOf(this.getAvgSpeed()), (Unit)Units.METRE_PER_SECOND);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete]
        [global::java.lang.Deprecated]
        public virtual void setAvgSpeed(double d)
        {
            // Deprecated numeric form: a positive value goes into the same field that
            // getAverageSpeed reports as metres per second, with no conversion.
            if (d <= 0.0)
            {
                logger.warn("Warning: Avg. Speed needs to bigger than zero. Using default value of 22 m/s.");
                this.avgSpeed = 22.0;
            }
            else
                this.avgSpeed = (double)d;
        }

        // Sets three cost rates in one call and leaves perHourProductionCost unchanged.
        public virtual void setCost(double fixCost, double perHourCost, double perKilometerCost)
        {
            this.fixCost = (double)fixCost;
            this.perHourCost = (double)perHourCost;
            this.perKilometerCost = (double)perKilometerCost;
        }

        public virtual void setFixCost(double fixCost)
        {
            this.fixCost = (double)fixCost;
        }

        public virtual double getFixCost()
        {
            return this.fixCost;
        }

        public virtual void setPerHourCost(double perHourCost)
        {
            this.perHourCost = (double)perHourCost;
        }

        public virtual double getPerHourCost()
        {
            return this.perHourCost;
        }

        public virtual void setPerHourProductionCost(double perHourProductionCost)
        {
            this.perHourProductionCost = (double)perHourProductionCost;
        }

        public virtual double getPerHourProductionCost()
        {
            return this.perHourProductionCost;
        }

        public virtual void setPerKilometerCost(double perKilometerCost)
        {
            this.perKilometerCost = (double)perKilometerCost;
        }

        public virtual double getPerKilometerCost()
        {
            return this.perKilometerCost;
        }

        // Always reports a real geographic location for this kind of element.
        public override bool hasRealGeoLocation()
        {
            return true;
        }

        public virtual bool isEmptyAtEndOfRoute()
        {
            return this.emptyAtEndOfRoute;
        }

        [Signature("()Ljava/util/Map<Ljava/lang/Class<+Lcom/draravan/jopt/member/unit/condition/IQualificati" +
            "on;>;Lcom/draravan/jopt/member/unit/condition/IQualification;>;")]
        public virtual Map getQualifications()
        {
            // Returns the live map, so changes made by a caller affect this resource's
            // qualifications directly.
            return this.qualifications;
        }

        // Qualifications are keyed by class. A type or expertise qualification is merged into the
        // one already held (types not yet listed are added); the first one of its class is taken
        // over as an own copy, so later changes to the argument do not reach this resource.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void addQualification(IQualification iq)
        {
            // A null qualification is ignored rather than stored.
            if (iq == null)
                return;
            // The key is the argument's runtime class, so two subclasses of the same qualification
            // type end up under separate keys.
            Class key = global::java.lang.Object.instancehelper_getClass(iq);
            object existing = this.qualifications.get((object)key);
            if (iq is TypeQualification typeQualification)
            {
                if (existing == null)
                {
                    TypeQualification own = new TypeQualification();
                    ((Iterable)typeQualification.getTypes()).forEach(new AbstractBasicCapacityResource.AddTypeConsumer(own));
                    this.qualifications.put((object)key, (object)own);
                }
                else
                    ((Iterable)typeQualification.getTypes()).forEach(new AbstractBasicCapacityResource.AddTypeIfAbsentConsumer((TypeQualification)existing));
                return;
            }
            if (iq is TypeWithExpertiseQualification expertiseQualification)
            {
                if (existing == null)
                {
                    TypeWithExpertiseQualification own = new TypeWithExpertiseQualification();
                    ((Iterable)expertiseQualification.getTypes()).forEach(new AbstractBasicCapacityResource.AddExpertiseConsumer(own));
                    this.qualifications.put((object)key, (object)own);
                }
                else
                    ((Iterable)expertiseQualification.getTypes()).forEach(new AbstractBasicCapacityResource.AddExpertiseIfAbsentConsumer((TypeWithExpertiseQualification)existing));
                return;
            }
            // Any other qualification kind is stored as the given instance, not a copy, and
            // replaces an earlier one of the same class.
            this.qualifications.put((object)key, (object)iq);
        }

        [Obsolete]
        [global::java.lang.Deprecated]
        public virtual double getSkillEfficiencyFactor()
        {
            return this.skillEfficiencyFactor;
        }

        [Obsolete]
        [global::java.lang.Deprecated]
        public virtual void setSkillEfficiencyFactor(double d)
        {
            this.skillEfficiencyFactor = (double)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string toString()
        {
            // Returns the id itself, which is null while no id has been set.
            return this.getId();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IOptimizationElement.OptimizationElementFlavour getFlavour()
        {
            return IOptimizationElement.OptimizationElementFlavour.GeoResourceFlavourValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete]
        [global::java.lang.Deprecated]
        public virtual void setAcceptableOvertimeSeconds(double d)
        {
            // Logs a warning on each call and then stores the value as given, with no range check,
            // unlike the Duration setter.
            logger.warn("Warning: Deprecated method setAcceptableOvertimeSeconds().");
            this.maxAcceptableOvertimeSeconds = (double)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setAcceptableOvertime(Duration d)
        {
            // Durations below -1 s are logged and ignored, keeping the previous limit. Durations
            // from -1 s up to just under zero (getSeconds floors, so -0.5 s reports -1) store 0,
            // and all others store their whole seconds.
            if (d.getSeconds() < -1L)
            {
                logger.warn("Warning: Acceptable overtime needs to be bigger or equal to zero.");
            }
            else {
                if (d.getSeconds() < 0L)
                {
                    this.maxAcceptableOvertimeSeconds = 0.0;
                    return;
                }
                this.maxAcceptableOvertimeSeconds = (double)d.getSeconds();
            }
          }

        public virtual void resetAcceptableOvertime()
        {
            // Sets the limit back to -1, the constructor value, which setAcceptableOvertime itself
            // never stores.
            this.maxAcceptableOvertimeSeconds = -1.0;
        }

        public virtual double getAcceptableOvertimeSeconds()
        {
            return this.maxAcceptableOvertimeSeconds;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setStrictOvertimeLimit(Duration d)
        {
            // Uses the same ranges as setAcceptableOvertime: below -1 s is ignored, from -1 s to
            // just under 0 gives 0, and otherwise the whole seconds are stored.
            if (d.getSeconds() < -1L)
            {
                logger.warn("Warning: Acceptable overtime needs to be bigger or equal to zero.");
            }
            else {
                if (d.getSeconds() < 0L)
                {
                    this.maxStrictOvertimeLimitSeconds = 0.0;
                    return;
                }
                this.maxStrictOvertimeLimitSeconds = (double)d.getSeconds();
            }
        }

        public virtual double getStrictOvertimeLimitSeconds()
        {
            return this.maxStrictOvertimeLimitSeconds;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
        public virtual void setAcceptableOverdistance(Quantity q)
        {
            double num = (double)((Quantity)q.to(Units.METRE)).getValue().doubleValue();
            // Values below -1 in the units of Units.METRE are logged and ignored, keeping the
            // previous limit. Values from -1 up to just under 0 become 0, and all others are
            // stored as given.
            if (num < -1.0)
            {
                logger.warn("Warning: Acceptable overdistance needs to be bigger or equal to zero.");
            }
            else {
                if (num < 0.0)
                {
                    this.maxAcceptableOverdistanceMeter = 0.0;
                    return;
                }
                this.maxAcceptableOverdistanceMeter = (double)num;
            }
        }

        public virtual double getAcceptableOverdistanceMeter()
        {
            return this.maxAcceptableOverdistanceMeter;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
        public virtual void setStrictOverdistanceLimit(Quantity q)
        {
            // Converted to metres before checking, so 2 km is stored as 2000 and -0.5 m is stored
            // as 0.
            double num = (double)((Quantity)q.to(Units.METRE)).getValue().doubleValue();
            if (num < -1.0)
            {
                logger.warn("Warning: Acceptable overdistance needs to be bigger or equal to zero.");
            }
            else {
                if (num < 0.0)
                {
                    this.maxStrictOverdistanceLimitMeter = 0.0;
                    return;
                }
                this.maxStrictOverdistanceLimitMeter = (double)num;
            }
        }

        public virtual double getStrictOverdistanceLimitMeter()
        {
            return this.maxStrictOverdistanceLimitMeter;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool setFlexTime(Duration d)
        {
            // Null or negative durations are refused with false and leave any earlier value in
            // place; zero is accepted.
            if (d == null || d.isNegative())
                return false;
            this.idleTimeReductionTime = d;
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
        public virtual Optional getFlexTimeMillis()
        {
            if (this.idleTimeReductionTime == null)
                return Optional.empty();
            // Reports the stored duration in milliseconds, for example 15 minutes as 900000.
            return Optional.of((object)Long.valueOf(this.idleTimeReductionTime.toMillis()));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete]
        [global::java.lang.Deprecated]
        public virtual string getResourceId()
        {
            return this.getId();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete]
        [global::java.lang.Deprecated]
        public virtual void setResourceId(string id)
        {
            this.setId(id);
        }

        [Obsolete]
        [global::java.lang.Deprecated]
        public virtual void setDestinationDistMatrixId(int dmid)
        {
            // Deprecated: stores the id as given, overwriting the -1 set by the constructor.
            this.destDistMatrixId = dmid;
        }

        [Obsolete]
        [global::java.lang.Deprecated]
        public virtual int getDestinationDistMatrixId()
        {
            return this.destDistMatrixId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete]
        [global::java.lang.Deprecated]
        public virtual void setWorkingHours(WorkingHours[] wharr)
        {
            // The array is copied into a new list so that setResourceDutyHours can check it; a
            // null array fails when its Length is read.
            ArrayList arrayList = new java.util.ArrayList();
            WorkingHours[] workingHoursArray = wharr;
            int length = workingHoursArray.Length;
            for (int index = 0; index < length; ++index)
            {
                WorkingHours workingHours = workingHoursArray[index];
                ((List)arrayList).add((object)workingHours);
            }
            // An array with any non-working-hours element throws IllegalStateException, and the
            // earlier duty hours stay.
            this.setResourceDutyHours((List)arrayList);
        }

        // The predicate handed to anyMatch in setResourceDutyHours; each element is cast to
        // IDutyHours before the test.
        private sealed class NonWorkingHoursPredicate : Predicate
        {
            internal NonWorkingHoursPredicate()
            {
            }

            public bool test(object obj)
            {
                return AbstractBasicCapacityResource.isNotWorkingHours((IDutyHours)obj);
            }

            /// <summary>
            /// and, negate and or simply pass on to the Predicate default methods.
            /// </summary>
            public Predicate @and(Predicate other)
            {
                return Predicate.__DefaultMethods.and(this, other);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            public Predicate @or(Predicate other)
            {
                return Predicate.__DefaultMethods.or(this, other);
            }
        }

        // Passed to forEach when a type qualification is merged into the existing one; it casts
        // each element to a string and adds it only if it is not yet listed.
        private sealed class AddTypeIfAbsentConsumer : Consumer
        {
            private readonly TypeQualification typeQualification;

            internal AddTypeIfAbsentConsumer(TypeQualification typeQualification)
            {
                this.typeQualification = typeQualification;
            }

            public void accept(object obj)
            {
                AbstractBasicCapacityResource.addType(this.typeQualification, (string)obj);
            }

            public Consumer andThen(Consumer after)
            {
                return Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        // Passed to forEach when copying into a new type qualification; it adds each string with
        // no presence check.
        private sealed class AddTypeConsumer : Consumer
        {
            private readonly TypeQualification typeQualification2;

            internal AddTypeConsumer(TypeQualification typeQualification)
            {
                this.typeQualification2 = typeQualification;
            }

            public void accept(object obj)
            {
                this.typeQualification2.addType((string)obj);
            }

            public Consumer andThen(Consumer after)
            {
                return Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        // Passed to forEach when an expertise qualification is merged into the existing one;
        // entries that contains already finds are skipped.
        private sealed class AddExpertiseIfAbsentConsumer : Consumer
        {
            private readonly TypeWithExpertiseQualification expertiseQualification;

            internal AddExpertiseIfAbsentConsumer(TypeWithExpertiseQualification expertiseQualification)
            {
                this.expertiseQualification = expertiseQualification;
            }

            public void accept(object obj)
            {
                AbstractBasicCapacityResource.addType(this.expertiseQualification, (TypeWithExpertise)obj);
            }

            public Consumer andThen(Consumer after)
            {
                return Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        // Passed to forEach when copying into a new expertise qualification; each entry is added
        // from its type, level and min flag.
        private sealed class AddExpertiseConsumer : Consumer
        {
            private readonly TypeWithExpertiseQualification expertiseQualification2;

            internal AddExpertiseConsumer(TypeWithExpertiseQualification expertiseQualification)
            {
                this.expertiseQualification2 = expertiseQualification;
            }

            public void accept(object obj)
            {
                AbstractBasicCapacityResource.addExpertise(this.expertiseQualification2, (TypeWithExpertise)obj);
            }

            /// <summary>
            /// Chaining passes on to the Consumer default method.
            /// </summary>
            public Consumer andThen(Consumer after)
            {
                return Consumer.__DefaultMethods.andThen(this, after);
            }
        }
    }
}
