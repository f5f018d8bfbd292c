/*
 * Holds an immutable summary of one optimization solution: route counts, an element count,
 * unassigned element ids, a cost, five durations, two lengths and a list of violations. Instances
 * are made through the static of factories, which null-check and copy their inputs, through the
 * nested Builder, which tracks eleven required scalar attributes in a bit mask and refuses to
 * build until all are set, or through the with methods, which copy every field but one into a new
 * instance. JSON input is bound to the nested Json holder first, and fromJson replays what it
 * recorded onto a Builder. Equality, hashing and toString cover the same thirteen fields in the
 * same order.
 */
namespace com.draravan.jopt.config.types
{
    [global::IKVM.Attributes.SourceFile(null)]
    [global::javax.annotation.CheckReturnValue(new object[] {
        (byte)64, "Ljavax/annotation/CheckReturnValue;"})]
    [global::com.fasterxml.jackson.annotation.JsonIgnoreProperties(new object[] {
        (byte)64,
        "Lcom/fasterxml/jackson/annotation/JsonIgnoreProperties;",
        "ignoreUnknown",
        true})]
    [global::javax.annotation.ParametersAreNonnullByDefault(new object[] {
        (byte)64, "Ljavax/annotation/ParametersAreNonnullByDefault;"})]
    public sealed partial class SolutionHeader : global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractSolutionHeader
    {
        // The three counts are plain ints with no range check anywhere in this type, so zero or
        // negative values are stored and compared as given.
        private readonly int routeCount;
        private readonly int scheduledRouteCount;
        private readonly int elementCount;
        // Immutable list of element ids; every construction path fills it from
        // ImmutableList.copyOf or an ImmutableList builder, so it is never a live view of a
        // caller's collection.
        private readonly global::com.google.common.collect.ImmutableList unassignedIds;
        // Compared in equalTo and the with path by its IEEE bit pattern rather than by ==, so NaN
        // matches NaN while 0.0 and -0.0 count as different costs.
        private readonly double cost;
        // The five durations are required and non-null on every construction path shown: of checks
        // them in its constructor, the Builder checks them in its setters, and each with method
        // checks its replacement value.
        private readonly global::java.time.Duration totalTime;
        private readonly global::java.time.Duration idleTime;
        private readonly global::java.time.Duration productionTime;
        private readonly global::java.time.Duration transportTime;
        private readonly global::java.time.Duration terminationTime;
        // Both quantities carry Length as their type argument in the attribute signatures; they
        // are compared with equals and hashed with hashCode, so any unit handling depends on the
        // Quantity implementation.
        private readonly global::javax.measure.Quantity distance;
        private readonly global::javax.measure.Quantity terminationDistance;
        // Immutable list of Violation objects, filled the same way as unassignedIds and exposed
        // under the JSON name jobViolations.
        private readonly global::com.google.common.collect.ImmutableList violations;

        // Entry point used by Builder.build: the AccessMarker parameter only gives this overload a
        // signature distinct from the private one it forwards to, and callers pass null for it.
        // All values arrive already checked by the Builder.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers.Synthetic))]
        internal SolutionHeader(global::com.draravan.jopt.config.types.SolutionHeader original, int numRoutes, int numScheduledRoutes, int totElements, global::com.google.common.collect.ImmutableList unassignedElementIds, double totCost, global::java.time.Duration totTime, global::java.time.Duration totIdleTime, global::java.time.Duration totProdTime, global::java.time.Duration totTranTime, global::java.time.Duration totTermiTime, global::javax.measure.Quantity totDistance, global::javax.measure.Quantity totTermiDistance, global::com.google.common.collect.ImmutableList jobViolations, global::com.draravan.jopt.config.types.SolutionHeader.AccessMarker marker) : this(original, numRoutes, numScheduledRoutes, totElements, unassignedElementIds, totCost, totTime, totIdleTime, totProdTime, totTranTime, totTermiTime, totDistance, totTermiDistance, jobViolations)
        {
        }

        // Backs the public of factories. Each Duration and Quantity must be non-null, otherwise
        // Objects.requireNonNull throws NullPointerException carrying the parameter name, and both
        // Iterables are turned into immutable lists. Counts and cost are taken unchanged, so
        // of(-1, ...) stores a route count of -1.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(IIILjava/lang/Iterable<Ljava/lang/String;>;DLjava/time/Duration;Ljava/time/Du" +
            "ration;Ljava/time/Duration;Ljava/time/Duration;Ljava/time/Duration;Ljavax/meas" +
            "ure/Quantity<Ljavax/measure/quantity/Length;>;Ljavax/measure/Quantity<Ljavax/me" +
            "asure/quantity/Length;>;Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/Violat" +
            "ion;>;)V")]
        private SolutionHeader(int numRoutes, int numScheduledRoutes, int totElements, global::java.lang.Iterable unassignedElementIds, double totCost, global::java.time.Duration totTime, global::java.time.Duration totIdleTime, global::java.time.Duration totProdTime, global::java.time.Duration totTranTime, global::java.time.Duration totTermiTime, global::javax.measure.Quantity totDistance, global::javax.measure.Quantity totTermiDistance, global::java.lang.Iterable jobViolations)
        {
            // The int fields are assigned first; they cannot fail, so any exception from this
            // constructor comes from the list copies or the null checks below.
            this.routeCount = numRoutes;
            this.scheduledRouteCount = numScheduledRoutes;
            this.elementCount = totElements;
            // ImmutableList.copyOf throws NullPointerException for a null Iterable or any null
            // element, and because it builds an immutable list, later changes to the caller's
            // collection do not show through this instance.
            this.unassignedIds = global::com.google.common.collect.ImmutableList.copyOf(unassignedElementIds);
            this.cost = totCost;
            // Each reference-typed value goes through requireNonNull before assignment; the cast
            // back to Duration is needed because requireNonNull is typed on object here.
            this.totalTime = (global::java.time.Duration)(object)global::java.util.Objects.requireNonNull((object)totTime, "totTime");
            this.idleTime = (global::java.time.Duration)(object)global::java.util.Objects.requireNonNull((object)totIdleTime, "totIdleTime");
            this.productionTime = (global::java.time.Duration)(object)global::java.util.Objects.requireNonNull((object)totProdTime, "totProdTime");
            this.transportTime = (global::java.time.Duration)(object)global::java.util.Objects.requireNonNull((object)totTranTime, "totTranTime");
            this.terminationTime = (global::java.time.Duration)(object)global::java.util.Objects.requireNonNull((object)totTermiTime, "totTermiTime");
            this.distance = (global::javax.measure.Quantity)(object)global::java.util.Objects.requireNonNull((object)totDistance, "totDistance");
            this.terminationDistance = (global::javax.measure.Quantity)(object)global::java.util.Objects.requireNonNull((object)totTermiDistance, "totTermiDistance");
            // Copied last, so a null violation list or a null element in it surfaces only after
            // all the durations and lengths passed their checks.
            this.violations = global::com.google.common.collect.ImmutableList.copyOf(jobViolations);
        }

        // Stores its arguments with no checks and no copying. Its callers hand it values that
        // already passed checks: the with methods reuse this instance's fields plus one checked or
        // copied new value, and Builder.build supplies lists from its ImmutableList builders and
        // durations and lengths its setters null-checked.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/config/types/SolutionHeader;IIILcom/google/common/collect/Immutabl" +
            "eList<Ljava/lang/String;>;DLjava/time/Duration;Ljava/time/Duration;Ljava/time/D" +
            "uration;Ljava/time/Duration;Ljava/time/Duration;Ljavax/measure/Quantity<Ljavax" +
            "/measure/quantity/Length;>;Ljavax/measure/Quantity<Ljavax/measure/quantity/Leng" +
            "th;>;Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/Viola" +
            "tion;>;)V")]
        private SolutionHeader(global::com.draravan.jopt.config.types.SolutionHeader original, int numRoutes, int numScheduledRoutes, int totElements, global::com.google.common.collect.ImmutableList unassignedElementIds, double totCost, global::java.time.Duration totTime, global::java.time.Duration totIdleTime, global::java.time.Duration totProdTime, global::java.time.Duration totTranTime, global::java.time.Duration totTermiTime, global::javax.measure.Quantity totDistance, global::javax.measure.Quantity totTermiDistance, global::com.google.common.collect.ImmutableList jobViolations)
        {
            this.routeCount = numRoutes;
            this.scheduledRouteCount = numScheduledRoutes;
            this.elementCount = totElements;
            // The list is stored as passed; that is sound because every caller supplies an
            // ImmutableList, either an existing field or a fresh copy.
            this.unassignedIds = unassignedElementIds;
            this.cost = totCost;
            this.totalTime = totTime;
            this.idleTime = totIdleTime;
            this.productionTime = totProdTime;
            this.transportTime = totTranTime;
            this.terminationTime = totTermiTime;
            this.distance = totDistance;
            this.terminationDistance = totTermiDistance;
            this.violations = jobViolations;
        }

        // Returns an empty Builder with all eleven required bits set and two empty list builders;
        // the null argument is the AccessMarker placeholder that selects the Builder's internal
        // constructor.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static global::com.draravan.jopt.config.types.SolutionHeader.Builder builder()
        {
            return new global::com.draravan.jopt.config.types.SolutionHeader.Builder((global::com.draravan.jopt.config.types.SolutionHeader.AccessMarker)null);
        }

        // Compares field by field in declaration order, short-circuiting on the first mismatch.
        // Lists compare by element order and equality, so ids [a, b] and [b, a] make two headers
        // unequal. Durations and quantities use their own equals.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool equalTo(int marker, global::com.draravan.jopt.config.types.SolutionHeader another)
        {
            // Cost uses doubleToLongBits so that equality agrees with Doubles.hashCode in
            // hashCode: two headers with NaN cost are equal, while cost 0.0 against -0.0 gives
            // false because the bit patterns differ.
            return (this.routeCount != another.routeCount || this.scheduledRouteCount != another.scheduledRouteCount || this.elementCount != another.elementCount || !this.unassignedIds.equals((object)another.unassignedIds) || global::java.lang.Double.doubleToLongBits(this.cost) != global::java.lang.Double.doubleToLongBits(another.cost) || !this.totalTime.equals((object)another.totalTime) || !this.idleTime.equals((object)another.idleTime) || !this.productionTime.equals((object)another.productionTime) || !this.transportTime.equals((object)another.transportTime) || !this.terminationTime.equals((object)another.terminationTime) || !global::java.lang.Object.instancehelper_equals((object)this.distance, (object)another.distance) || !global::java.lang.Object.instancehelper_equals((object)this.terminationDistance, (object)another.terminationDistance) || !this.violations.equals((object)another.violations)) ? false : true;
        }

        // Serialized under the name jobViolations; returns the stored immutable list itself, so
        // callers cannot alter this instance through it.
        [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
            (byte)64,
            "Lcom/fasterxml/jackson/annotation/JsonProperty;",
            "value",
            "jobViolations"})]
        [global::IKVM.Attributes.Signature("()Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/Violation;>;" +
            "")]
        public override global::com.google.common.collect.ImmutableList jobViolations()
        {
            return this.violations;
        }

        // Public factory that checks and copies every argument through the private checking
        // constructor. Unlike the Builder it has no notion of a missing attribute: every value
        // must be passed, and the durations and lengths must be non-null.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(IIILjava/lang/Iterable<Ljava/lang/String;>;DLjava/time/Duration;Ljava/time/Du" +
            "ration;Ljava/time/Duration;Ljava/time/Duration;Ljava/time/Duration;Ljavax/meas" +
            "ure/Quantity<Ljavax/measure/quantity/Length;>;Ljavax/measure/Quantity<Ljavax/me" +
            "asure/quantity/Length;>;Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/Violat" +
            "ion;>;)Lcom/draravan/jopt/config/types/SolutionHeader;")]
        public static global::com.draravan.jopt.config.types.SolutionHeader of(int numRoutes, int numScheduledRoutes, int totElements, global::java.lang.Iterable unassignedElementIds, double totCost, global::java.time.Duration totTime, global::java.time.Duration totIdleTime, global::java.time.Duration totProdTime, global::java.time.Duration totTranTime, global::java.time.Duration totTermiTime, global::javax.measure.Quantity totDistance, global::javax.measure.Quantity totTermiDistance, global::java.lang.Iterable jobViolations)
        {
            return new global::com.draravan.jopt.config.types.SolutionHeader(numRoutes, numScheduledRoutes, totElements, unassignedElementIds, totCost, totTime, totIdleTime, totProdTime, totTranTime, totTermiTime, totDistance, totTermiDistance, jobViolations);
        }

        // Serialized under unassignedElementIds; returns the stored immutable list, which is empty
        // rather than null when no ids were given.
        [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
            (byte)64,
            "Lcom/fasterxml/jackson/annotation/JsonProperty;",
            "value",
            "unassignedElementIds"})]
        [global::IKVM.Attributes.Signature("()Lcom/google/common/collect/ImmutableList<Ljava/lang/String;>;")]
        public override global::com.google.common.collect.ImmutableList unassignedElementIds()
        {
            return this.unassignedIds;
        }

        // Serialized under numRoutes, the same name the Builder and the Json holder use, so a
        // written header can be read back property for property.
        [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
            (byte)64,
            "Lcom/fasterxml/jackson/annotation/JsonProperty;",
            "value",
            "numRoutes"})]
        public override int numRoutes()
        {
            return this.routeCount;
        }

        [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
            (byte)64,
            "Lcom/fasterxml/jackson/annotation/JsonProperty;",
            "value",
            "numScheduledRoutes"})]
        public override int numScheduledRoutes()
        {
            return this.scheduledRouteCount;
        }

        [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
            (byte)64,
            "Lcom/fasterxml/jackson/annotation/JsonProperty;",
            "value",
            "totElements"})]
        public override int totElements()
        {
            return this.elementCount;
        }

        // Returns the raw double, including NaN or a negative value if one was stored, since no
        // path validates the cost's range.
        [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
            (byte)64,
            "Lcom/fasterxml/jackson/annotation/JsonProperty;",
            "value",
            "totCost"})]
        public override double totCost()
        {
            return this.cost;
        }

        // The JsonFormat shape STRING asks Jackson to write this Duration as text instead of a
        // number; the Json holder's setter carries the same shape so reading matches writing.
        [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
            (byte)64,
            "Lcom/fasterxml/jackson/annotation/JsonProperty;",
            "value",
            "totTime"})]
        [global::com.fasterxml.jackson.annotation.JsonFormat(new object[] {
            (byte)64,
            "Lcom/fasterxml/jackson/annotation/JsonFormat;",
            "shape",
            new object[] {
                (byte)101,
                "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-d" +
                    "ep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;",
                "STRING"}})]
        public override global::java.time.Duration totTime()
        {
            return this.totalTime;
        }

        // Same string-shaped serialization as totTime, under the name totIdleTime.
        [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
            (byte)64,
            "Lcom/fasterxml/jackson/annotation/JsonProperty;",
            "value",
            "totIdleTime"})]
        [global::com.fasterxml.jackson.annotation.JsonFormat(new object[] {
            (byte)64,
            "Lcom/fasterxml/jackson/annotation/JsonFormat;",
            "shape",
            new object[] {
                (byte)101,
                "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-d" +
                    "ep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;",
                "STRING"}})]
        public override global::java.time.Duration totIdleTime()
        {
            return this.idleTime;
        }

        // Same string-shaped serialization as totTime, under the name totProdTime.
        [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
            (byte)64,
            "Lcom/fasterxml/jackson/annotation/JsonProperty;",
            "value",
            "totProdTime"})]
        [global::com.fasterxml.jackson.annotation.JsonFormat(new object[] {
            (byte)64,
            "Lcom/fasterxml/jackson/annotation/JsonFormat;",
            "shape",
            new object[] {
                (byte)101,
                "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-d" +
                    "ep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;",
                "STRING"}})]
        public override global::java.time.Duration totProdTime()
        {
            return this.productionTime;
        }

        // Same string-shaped serialization as totTime, under the name totTranTime.
        [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
            (byte)64,
            "Lcom/fasterxml/jackson/annotation/JsonProperty;",
            "value",
            "totTranTime"})]
        [global::com.fasterxml.jackson.annotation.JsonFormat(new object[] {
            (byte)64,
            "Lcom/fasterxml/jackson/annotation/JsonFormat;",
            "shape",
            new object[] {
                (byte)101,
                "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-d" +
                    "ep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;",
                "STRING"}})]
        public override global::java.time.Duration totTranTime()
        {
            return this.transportTime;
        }

        // Same string-shaped serialization as totTime, under the name totTermiTime.
        [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
            (byte)64,
            "Lcom/fasterxml/jackson/annotation/JsonProperty;",
            "value",
            "totTermiTime"})]
        [global::com.fasterxml.jackson.annotation.JsonFormat(new object[] {
            (byte)64,
            "Lcom/fasterxml/jackson/annotation/JsonFormat;",
            "shape",
            new object[] {
                (byte)101,
                "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-d" +
                    "ep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;",
                "STRING"}})]
        public override global::java.time.Duration totTermiTime()
        {
            return this.terminationTime;
        }

        // Returns the stored length, never null on the paths shown; how it is written depends on
        // the Quantity serializer Jackson has available.
        [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
            (byte)64,
            "Lcom/fasterxml/jackson/annotation/JsonProperty;",
            "value",
            "totDistance"})]
        [global::IKVM.Attributes.Signature("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
        public override global::javax.measure.Quantity totDistance()
        {
            return this.distance;
        }

        // Counterpart of totDistance for the termination distance, serialized as totTermiDistance.
        [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
            (byte)64,
            "Lcom/fasterxml/jackson/annotation/JsonProperty;",
            "value",
            "totTermiDistance"})]
        [global::IKVM.Attributes.Signature("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
        public override global::javax.measure.Quantity totTermiDistance()
        {
            return this.terminationDistance;
        }

        // Copy-on-write setter: yields a header that differs from this one only in the route
        // count.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::com.draravan.jopt.config.types.SolutionHeader withNumRoutes(int value)
        {
            // An unchanged value returns this instance instead of allocating, so callers must not
            // expect a distinct object back.
            if (this.routeCount == value)
            {
                return this;
            }

            // Passes this as original together with every other field unchanged; the private
            // constructor stores them without rechecking because they were checked when this
            // instance was built.
            return new global::com.draravan.jopt.config.types.SolutionHeader(this, value, this.scheduledRouteCount, this.elementCount, this.unassignedIds, this.cost, this.totalTime, this.idleTime, this.productionTime, this.transportTime, this.terminationTime, this.distance, this.terminationDistance, this.violations);
        }

        // Same pattern as withNumRoutes for the scheduled route count: identical value returns
        // this, otherwise a new header with only that field replaced.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::com.draravan.jopt.config.types.SolutionHeader withNumScheduledRoutes(int value)
        {
            if (this.scheduledRouteCount == value)
            {
                return this;
            }

            return new global::com.draravan.jopt.config.types.SolutionHeader(this, this.routeCount, value, this.elementCount, this.unassignedIds, this.cost, this.totalTime, this.idleTime, this.productionTime, this.transportTime, this.terminationTime, this.distance, this.terminationDistance, this.violations);
        }

        // Same pattern as withNumRoutes for the element count.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::com.draravan.jopt.config.types.SolutionHeader withTotElements(int value)
        {
            if (this.elementCount == value)
            {
                return this;
            }

            return new global::com.draravan.jopt.config.types.SolutionHeader(this, this.routeCount, this.scheduledRouteCount, value, this.unassignedIds, this.cost, this.totalTime, this.idleTime, this.productionTime, this.transportTime, this.terminationTime, this.distance, this.terminationDistance, this.violations);
        }

        // The varargs form has no early return: it always copies the array into a new immutable
        // list and builds a new header, even when the ids match the current ones. A null element
        // makes copyOf throw.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::com.draravan.jopt.config.types.SolutionHeader withUnassignedElementIds(params string[] elements)
        {
            global::com.google.common.collect.ImmutableList newValue = global::com.google.common.collect.ImmutableList.copyOf(elements);
            return new global::com.draravan.jopt.config.types.SolutionHeader(this, this.routeCount, this.scheduledRouteCount, this.elementCount, newValue, this.cost, this.totalTime, this.idleTime, this.productionTime, this.transportTime, this.terminationTime, this.distance, this.terminationDistance, this.violations);
        }

        // Iterable form of withUnassignedElementIds, replacing the whole list rather than
        // appending to it.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/lang/Iterable<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/SolutionHea" +
            "der;")]
        public global::com.draravan.jopt.config.types.SolutionHeader withUnassignedElementIds(global::java.lang.Iterable elements)
        {
            // Short-circuits only when the very same list object is passed back, for example the
            // result of unassignedElementIds(); an equal but distinct list still produces a new
            // header.
            if ((object)this.unassignedIds == (object)elements)
            {
                return this;
            }

            // Copies before construction so the new header never shares a mutable collection with
            // the caller; a null Iterable or null element throws here.
            global::com.google.common.collect.ImmutableList newValue = global::com.google.common.collect.ImmutableList.copyOf(elements);
            return new global::com.draravan.jopt.config.types.SolutionHeader(this, this.routeCount, this.scheduledRouteCount, this.elementCount, newValue, this.cost, this.totalTime, this.idleTime, this.productionTime, this.transportTime, this.terminationTime, this.distance, this.terminationDistance, this.violations);
        }

        // Copy-on-write setter for the cost.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::com.draravan.jopt.config.types.SolutionHeader withTotCost(double value)
        {
            // Uses the same bit comparison as equalTo, so passing NaN when the cost is already NaN
            // returns this, while switching between 0.0 and -0.0 yields a new header.
            if (global::java.lang.Double.doubleToLongBits(this.cost) == global::java.lang.Double.doubleToLongBits(value))
            {
                return this;
            }

            return new global::com.draravan.jopt.config.types.SolutionHeader(this, this.routeCount, this.scheduledRouteCount, this.elementCount, this.unassignedIds, value, this.totalTime, this.idleTime, this.productionTime, this.transportTime, this.terminationTime, this.distance, this.terminationDistance, this.violations);
        }

        // Copy-on-write setter for totTime; the replacement must be non-null.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::com.draravan.jopt.config.types.SolutionHeader withTotTime(global::java.time.Duration value)
        {
            // The same-value check runs before the null check, so a null argument never matches a
            // stored non-null Duration and reaches requireNonNull, which throws
            // NullPointerException naming totTime.
            if (this.totalTime == value)
            {
                return this;
            }

            // The check keeps the invariant that totalTime is never null, which equals and
            // hashCode rely on when they call methods on it.
            global::java.time.Duration newValue = (global::java.time.Duration)(object)global::java.util.Objects.requireNonNull((object)value, "totTime");
            return new global::com.draravan.jopt.config.types.SolutionHeader(this, this.routeCount, this.scheduledRouteCount, this.elementCount, this.unassignedIds, this.cost, newValue, this.idleTime, this.productionTime, this.transportTime, this.terminationTime, this.distance, this.terminationDistance, this.violations);
        }

        // Same pattern as withTotTime for the idle duration, named totIdleTime in the exception
        // message.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::com.draravan.jopt.config.types.SolutionHeader withTotIdleTime(global::java.time.Duration value)
        {
            if (this.idleTime == value)
            {
                return this;
            }

            global::java.time.Duration newValue = (global::java.time.Duration)(object)global::java.util.Objects.requireNonNull((object)value, "totIdleTime");
            return new global::com.draravan.jopt.config.types.SolutionHeader(this, this.routeCount, this.scheduledRouteCount, this.elementCount, this.unassignedIds, this.cost, this.totalTime, newValue, this.productionTime, this.transportTime, this.terminationTime, this.distance, this.terminationDistance, this.violations);
        }

        // Same pattern as withTotTime for the production duration, named totProdTime in the
        // exception message.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::com.draravan.jopt.config.types.SolutionHeader withTotProdTime(global::java.time.Duration value)
        {
            if (this.productionTime == value)
            {
                return this;
            }

            global::java.time.Duration newValue = (global::java.time.Duration)(object)global::java.util.Objects.requireNonNull((object)value, "totProdTime");
            return new global::com.draravan.jopt.config.types.SolutionHeader(this, this.routeCount, this.scheduledRouteCount, this.elementCount, this.unassignedIds, this.cost, this.totalTime, this.idleTime, newValue, this.transportTime, this.terminationTime, this.distance, this.terminationDistance, this.violations);
        }

        // Same pattern as withTotTime for the transport duration, named totTranTime in the
        // exception message.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::com.draravan.jopt.config.types.SolutionHeader withTotTranTime(global::java.time.Duration value)
        {
            if (this.transportTime == value)
            {
                return this;
            }

            global::java.time.Duration newValue = (global::java.time.Duration)(object)global::java.util.Objects.requireNonNull((object)value, "totTranTime");
            return new global::com.draravan.jopt.config.types.SolutionHeader(this, this.routeCount, this.scheduledRouteCount, this.elementCount, this.unassignedIds, this.cost, this.totalTime, this.idleTime, this.productionTime, newValue, this.terminationTime, this.distance, this.terminationDistance, this.violations);
        }

        // Same pattern as withTotTime for the termination duration, named totTermiTime in the
        // exception message.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::com.draravan.jopt.config.types.SolutionHeader withTotTermiTime(global::java.time.Duration value)
        {
            if (this.terminationTime == value)
            {
                return this;
            }

            global::java.time.Duration newValue = (global::java.time.Duration)(object)global::java.util.Objects.requireNonNull((object)value, "totTermiTime");
            return new global::com.draravan.jopt.config.types.SolutionHeader(this, this.routeCount, this.scheduledRouteCount, this.elementCount, this.unassignedIds, this.cost, this.totalTime, this.idleTime, this.productionTime, this.transportTime, newValue, this.distance, this.terminationDistance, this.violations);
        }

        // Copy-on-write setter for the total distance.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)Lcom/draravan/jopt/config/typ" +
            "es/SolutionHeader;")]
        public global::com.draravan.jopt.config.types.SolutionHeader withTotDistance(global::javax.measure.Quantity value)
        {
            // Reference comparison only: an equal but separate Quantity instance still produces a
            // new header; only the stored object itself returns this.
            if ((object)this.distance == (object)value)
            {
                return this;
            }

            // Rejects null so hashCode and equalTo can call methods on distance without a null
            // guard.
            global::javax.measure.Quantity newValue = (global::javax.measure.Quantity)(object)global::java.util.Objects.requireNonNull((object)value, "totDistance");
            return new global::com.draravan.jopt.config.types.SolutionHeader(this, this.routeCount, this.scheduledRouteCount, this.elementCount, this.unassignedIds, this.cost, this.totalTime, this.idleTime, this.productionTime, this.transportTime, this.terminationTime, newValue, this.terminationDistance, this.violations);
        }

        // Same pattern as withTotDistance for the termination distance, named totTermiDistance in
        // the exception message.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)Lcom/draravan/jopt/config/typ" +
            "es/SolutionHeader;")]
        public global::com.draravan.jopt.config.types.SolutionHeader withTotTermiDistance(global::javax.measure.Quantity value)
        {
            if ((object)this.terminationDistance == (object)value)
            {
                return this;
            }

            global::javax.measure.Quantity newValue = (global::javax.measure.Quantity)(object)global::java.util.Objects.requireNonNull((object)value, "totTermiDistance");
            return new global::com.draravan.jopt.config.types.SolutionHeader(this, this.routeCount, this.scheduledRouteCount, this.elementCount, this.unassignedIds, this.cost, this.totalTime, this.idleTime, this.productionTime, this.transportTime, this.terminationTime, this.distance, newValue, this.violations);
        }

        // Varargs form for violations; like its unassigned-id counterpart it always builds a new
        // header and replaces, not extends, the list.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::com.draravan.jopt.config.types.SolutionHeader withJobViolations(params global::com.draravan.jopt.config.types.Violation[] elements)
        {
            // copyOf of the array throws NullPointerException if the array or any Violation in it
            // is null.
            global::com.google.common.collect.ImmutableList newValue = global::com.google.common.collect.ImmutableList.copyOf(elements);
            return new global::com.draravan.jopt.config.types.SolutionHeader(this, this.routeCount, this.scheduledRouteCount, this.elementCount, this.unassignedIds, this.cost, this.totalTime, this.idleTime, this.productionTime, this.transportTime, this.terminationTime, this.distance, this.terminationDistance, newValue);
        }

        // Iterable form replacing the whole violation list; use the Builder's addJobViolations to
        // accumulate instead.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/Violation;>;)Lcom/draravan/jopt/config" +
            "/types/SolutionHeader;")]
        public global::com.draravan.jopt.config.types.SolutionHeader withJobViolations(global::java.lang.Iterable elements)
        {
            // Early return only for the identical list object, not for an equal one.
            if ((object)this.violations == (object)elements)
            {
                return this;
            }

            global::com.google.common.collect.ImmutableList newValue = global::com.google.common.collect.ImmutableList.copyOf(elements);
            return new global::com.draravan.jopt.config.types.SolutionHeader(this, this.routeCount, this.scheduledRouteCount, this.elementCount, this.unassignedIds, this.cost, this.totalTime, this.idleTime, this.productionTime, this.transportTime, this.terminationTime, this.distance, this.terminationDistance, newValue);
        }

        // Standard equals contract: same reference is true at once, then any other SolutionHeader
        // is compared field by field; null or any other type, including the Json holder, gives
        // false.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool equals([global::javax.annotation.Nullable(new object[] {
            (byte)64, "Ljavax/annotation/Nullable;"})] object other)
        {
            if ((object)this == other)
                return true;
            // The leading 0 fills equalTo's first parameter, which plays no part in the comparison
            // below.
            return ((other is global::com.draravan.jopt.config.types.SolutionHeader) && this.equalTo(0, (global::com.draravan.jopt.config.types.SolutionHeader)other)) ? true : false;
        }

        // Hash that agrees with equals: every field equalTo compares is folded in, in the same
        // order.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            // Starts at 5381 and folds each field as hash = 33 * hash + fieldHash, since hash +
            // (hash << 5) equals 33 * hash. With routeCount 2 the first step gives 5381 + 172192 +
            // 2 = 177575. Later steps exceed the int range; in the default unchecked context they
            // wrap, which still yields a deterministic value.
            int hash = 5381;
            hash += (hash << 5) + this.routeCount;
            hash += (hash << 5) + this.scheduledRouteCount;
            hash += (hash << 5) + this.elementCount;
            hash += (hash << 5) + this.unassignedIds.hashCode();
            // Doubles.hashCode hashes the double's bit pattern, matching the doubleToLongBits
            // comparison in equalTo, so two NaN costs hash alike.
            hash += (hash << 5) + global::com.google.common.primitives.Doubles.hashCode(this.cost);
            hash += (hash << 5) + this.totalTime.hashCode();
            hash += (hash << 5) + this.idleTime.hashCode();
            hash += (hash << 5) + this.productionTime.hashCode();
            hash += (hash << 5) + this.transportTime.hashCode();
            hash += (hash << 5) + this.terminationTime.hashCode();
            hash += (hash << 5) + global::java.lang.Object.instancehelper_hashCode((object)this.distance);
            hash += (hash << 5) + global::java.lang.Object.instancehelper_hashCode((object)this.terminationDistance);
            hash += (hash << 5) + this.violations.hashCode();
            // The result depends on list order, so headers whose id lists differ only in order
            // usually hash differently, consistent with their being unequal.
            return hash;
        }

        // Builds a readable dump of all thirteen fields; omitNullValues has nothing to drop on the
        // paths shown, because every reference field is non-null there.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string toString()
        {
            // Field labels use the external property names such as totTime and jobViolations, not
            // the private field names, so the text lines up with the JSON form.
            return global::com.google.common.@base.MoreObjects.toStringHelper("SolutionHeader").omitNullValues().add("numRoutes", this.routeCount).add("numScheduledRoutes", this.scheduledRouteCount).add("totElements", this.elementCount).add("unassignedElementIds", (object)this.unassignedIds).add("totCost", this.cost).add("totTime", (object)this.totalTime).add("totIdleTime", (object)this.idleTime).add("totProdTime", (object)this.productionTime).add("totTranTime", (object)this.transportTime).add("totTermiTime", (object)this.terminationTime).add("totDistance", (object)this.distance).add("totTermiDistance", (object)this.terminationDistance).add("jobViolations", (object)this.violations).toString();
        }

        // Delegating JSON creator: Jackson first binds the whole JSON object into a Json holder,
        // then calls this to turn it into a header. Every value goes through the Builder, so a
        // JSON object missing any required scalar, duration or distance makes build throw
        // IllegalStateException that lists the missing names.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Obsolete]
        [global::java.lang.Deprecated(new object[] {
            (byte)64, "Ljava/lang/Deprecated;"})]
        [global::com.fasterxml.jackson.annotation.JsonCreator(new object[] {
            (byte)64,
            "Lcom/fasterxml/jackson/annotation/JsonCreator;",
            "mode",
            new object[] {
                (byte)101,
                "Lcom/fasterxml/jackson/annotation/JsonCreator+Mode, jopt/core-7/5/2-j8-SNAPSHOT-with-de" +
                    "p-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;",
                "DELEGATING"}})]
        internal static global::com.draravan.jopt.config.types.SolutionHeader fromJson(global::com.draravan.jopt.config.types.SolutionHeader.Json json)
        {
            // A fresh Builder starts with all eleven required bits set; each branch below clears
            // one bit only when the JSON supplied that property.
            global::com.draravan.jopt.config.types.SolutionHeader.Builder headerBuilder = global::com.draravan.jopt.config.types.SolutionHeader.builder();
            // Ints and the double need the IsSet flags because the holder's default of 0 cannot
            // tell a missing numRoutes from an explicit 0.
            if (json.numRoutesIsSet)
            {
                headerBuilder.numRoutes(json.numRoutesValue);
            }

            if (json.numScheduledRoutesIsSet)
            {
                headerBuilder.numScheduledRoutes(json.numScheduledRoutesValue);
            }

            if (json.totElementsIsSet)
            {
                headerBuilder.totElements(json.totElementsValue);
            }

            // The list is appended to the Builder's empty id list; it is skipped only if the JSON
            // set the property to null, in which case the header gets an empty list rather than an
            // error.
            if (json.unassignedIds != null)
            {
                headerBuilder.addAllUnassignedElementIds(json.unassignedIds);
            }

            if (json.totCostIsSet)
            {
                headerBuilder.totCost(json.costValue);
            }

            // Reference-typed properties use null as their absent marker; a null here leaves the
            // totTime bit set so build reports it as missing.
            if (json.timeValue != null)
            {
                headerBuilder.totTime(json.timeValue);
            }

            if (json.idleTimeValue != null)
            {
                headerBuilder.totIdleTime(json.idleTimeValue);
            }

            if (json.productionTimeValue != null)
            {
                headerBuilder.totProdTime(json.productionTimeValue);
            }

            if (json.transportTimeValue != null)
            {
                headerBuilder.totTranTime(json.transportTimeValue);
            }

            if (json.terminationTimeValue != null)
            {
                headerBuilder.totTermiTime(json.terminationTimeValue);
            }

            if (json.distanceValue != null)
            {
                headerBuilder.totDistance(json.distanceValue);
            }

            if (json.terminationDistanceValue != null)
            {
                headerBuilder.totTermiDistance(json.terminationDistanceValue);
            }

            // Same treatment as unassigned ids: an absent property keeps the holder's empty
            // default, and a null one is skipped, so the header ends up with an empty violation
            // list either way.
            if (json.violations != null)
            {
                headerBuilder.addAllJobViolations(json.violations);
            }

            // build checks the mask and throws before constructing anything if any required
            // property was absent.
            return headerBuilder.build();
        }

        // Overload for callers holding java.util.List; it only widens both lists to Iterable and
        // delegates, so the checks and copying are the same.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(IIILjava/util/List<Ljava/lang/String;>;DLjava/time/Duration;Ljava/time/Durat" +
            "ion;Ljava/time/Duration;Ljava/time/Duration;Ljava/time/Duration;Ljavax/measure" +
            "/Quantity<Ljavax/measure/quantity/Length;>;Ljavax/measure/Quantity<Ljavax/measu" +
            "re/quantity/Length;>;Ljava/util/List<Lcom/draravan/jopt/config/types/Violatio" +
            "n;>;)Lcom/draravan/jopt/config/types/SolutionHeader;")]
        public static global::com.draravan.jopt.config.types.SolutionHeader of(int numRoutes, int numScheduledRoutes, int totElements, global::java.util.List unassignedElementIds, double totCost, global::java.time.Duration totTime, global::java.time.Duration totIdleTime, global::java.time.Duration totProdTime, global::java.time.Duration totTranTime, global::java.time.Duration totTermiTime, global::javax.measure.Quantity totDistance, global::javax.measure.Quantity totTermiDistance, global::java.util.List jobViolations)
        {
            return global::com.draravan.jopt.config.types.SolutionHeader.of(numRoutes, numScheduledRoutes, totElements, (global::java.lang.Iterable)unassignedElementIds, totCost, totTime, totIdleTime, totProdTime, totTranTime, totTermiTime, totDistance, totTermiDistance, (global::java.lang.Iterable)jobViolations);
        }

        // Normalizes any AbstractSolutionHeader into this type. An existing SolutionHeader is
        // returned as is, since it is already immutable; any other implementation is read through
        // its accessors into a new header.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::com.draravan.jopt.config.types.SolutionHeader copyOf(global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractSolutionHeader instance)
        {
            if (instance is global::com.draravan.jopt.config.types.SolutionHeader)
            {
                return (global::com.draravan.jopt.config.types.SolutionHeader)instance;
            }

            // Builder.from calls every accessor, so a Json holder, whose accessors all throw
            // UnsupportedOperationException, cannot be passed here, and an implementation
            // returning a null duration or distance fails with NullPointerException.
            return global::com.draravan.jopt.config.types.SolutionHeader.builder().from(instance).build();
        }

        // Returns the same list as jobViolations, typed as java.util.List to match the base type's
        // declaration; it is hidden from editor browsing and carries the same JSON name.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge |
            global::IKVM.Attributes.Modifiers.Synthetic))]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
            (byte)64,
            "Lcom/fasterxml/jackson/annotation/JsonProperty;",
            "value",
            "jobViolations"})]
        public global::java.util.List JobViolationsAsList()
        {
            return this.jobViolations();
        }

        // Counterpart of JobViolationsAsList for the unassigned id list, typed as java.util.List.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge |
            global::IKVM.Attributes.Modifiers.Synthetic))]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
            (byte)64,
            "Lcom/fasterxml/jackson/annotation/JsonProperty;",
            "value",
            "unassignedElementIds"})]
        public global::java.util.List UnassignedElementIdsAsList()
        {
            return this.unassignedElementIds();
        }

        [global::IKVM.Attributes.SourceFile(null)]
        public sealed partial class Builder : global::java.lang.Object
        {
            /// <summary>
            /// Bit mask of required attributes still missing, one bit each: numRoutes 1,
            /// numScheduledRoutes 2, totElements 4, totCost 8, totTime 16, totIdleTime 32,
            /// totProdTime 64, totTranTime 128, totTermiTime 256, totDistance 512, totTermiDistance
            /// 1024. The two lists have no bit because they may stay empty.
            /// </summary>
            private long initBits;
            /// <summary>
            /// Staging values for the scalars; they mean nothing until the matching bit in initBits
            /// is cleared, since zero is also a legal value.
            /// </summary>
            private int numRoutesValue;
            private int numScheduledRoutesValue;
            private int totElementsValue;
            private double costValue;
            /// <summary>
            /// Staging values for the durations and lengths; each setter null-checks before
            /// storing, so once a bit is cleared its value is non-null.
            /// </summary>
            private global::java.time.Duration timeValue;
            private global::java.time.Duration idleTimeValue;
            private global::java.time.Duration productionTimeValue;
            private global::java.time.Duration transportTimeValue;
            private global::java.time.Duration terminationTimeValue;
            private global::javax.measure.Quantity distanceValue;
            private global::javax.measure.Quantity terminationDistanceValue;
            /// <summary>
            /// Accumulators for the two lists; the add methods append, while unassignedElementIds
            /// and jobViolations replace the accumulator with a new one.
            /// </summary>
            private global::com.google.common.collect.ImmutableList.Builder unassignedIdsBuilder;
            private global::com.google.common.collect.ImmutableList.Builder violationsBuilder;

            /// <summary>
            /// Reachable only through the marker constructor below, which builder() calls.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private Builder()
            {
                // 2047 is the sum of all eleven bit values from 1 to 1024, so every required
                // attribute starts out missing.
                this.initBits = 2047L;
                // Both list builders start empty, which is why a header built without any ids or
                // violations gets empty lists rather than nulls.
                this.unassignedIdsBuilder = global::com.google.common.collect.ImmutableList.builder();
                this.violationsBuilder = global::com.google.common.collect.ImmutableList.builder();
            }

            /// <summary>
            /// Appends every element of the Iterable to the violations already collected; a null
            /// Iterable or null element makes the Guava builder throw.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/Violation;>;)Lcom/draravan/jopt/config" +
                "/types/SolutionHeader$Builder;")]
            public global::com.draravan.jopt.config.types.SolutionHeader.Builder addAllJobViolations(global::java.lang.Iterable elements)
            {
                this.violationsBuilder.addAll(elements);
                return this;
            }

            /// <summary>
            /// Appends rather than replaces: after addUnassignedElementIds("a") and then
            /// addAllUnassignedElementIds of [b, c], the built list is [a, b, c].
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Signature("(Ljava/lang/Iterable<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/SolutionHe" +
                "ader$Builder;")]
            public global::com.draravan.jopt.config.types.SolutionHeader.Builder addAllUnassignedElementIds(global::java.lang.Iterable elements)
            {
                this.unassignedIdsBuilder.addAll(elements);
                return this;
            }

            /// <summary>
            /// Builds the text of the IllegalStateException thrown by build, naming each required
            /// attribute whose bit is still set.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private string formatRequiredAttributesMessage()
            {
                global::java.util.ArrayList attributes = new global::java.util.ArrayList();
                // Bits are tested from lowest to highest, so names appear in that order; with
                // initBits 9, that is bits 1 and 8, the list is numRoutes then totCost.
                if ((this.initBits & 1L) != 0L)
                {
                    ((global::java.util.List)attributes).add((object)"numRoutes");
                }

                if ((this.initBits & 2L) != 0L)
                {
                    ((global::java.util.List)attributes).add((object)"numScheduledRoutes");
                }

                if ((this.initBits & 4L) != 0L)
                {
                    ((global::java.util.List)attributes).add((object)"totElements");
                }

                if ((this.initBits & 8L) != 0L)
                {
                    ((global::java.util.List)attributes).add((object)"totCost");
                }

                if ((this.initBits & 16L) != 0L)
                {
                    ((global::java.util.List)attributes).add((object)"totTime");
                }

                if ((this.initBits & 32L) != 0L)
                {
                    ((global::java.util.List)attributes).add((object)"totIdleTime");
                }

                if ((this.initBits & 64L) != 0L)
                {
                    ((global::java.util.List)attributes).add((object)"totProdTime");
                }

                if ((this.initBits & 128L) != 0L)
                {
                    ((global::java.util.List)attributes).add((object)"totTranTime");
                }

                if ((this.initBits & 256L) != 0L)
                {
                    ((global::java.util.List)attributes).add((object)"totTermiTime");
                }

                if ((this.initBits & 512L) != 0L)
                {
                    ((global::java.util.List)attributes).add((object)"totDistance");
                }

                if ((this.initBits & 1024L) != 0L)
                {
                    ((global::java.util.List)attributes).add((object)"totTermiDistance");
                }

                // The list object is appended to the fixed prefix, so the message names the
                // missing attributes in the order gathered above.
                return "Cannot build SolutionHeader, some of required attributes are not set " + ((object)attributes);
            }

            /// <summary>
            /// Loads every attribute from an existing header. Scalars, durations and lengths
            /// overwrite what the builder held and clear their bits; the two lists are appended to
            /// any elements already added, not replaced.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::com.draravan.jopt.config.types.SolutionHeader.Builder from(global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractSolutionHeader instance)
            {
                // Fails fast with a NullPointerException naming instance before any accessor is
                // called.
                global::java.util.Objects.requireNonNull((object)instance, "instance");
                this.numRoutes(instance.numRoutes());
                this.numScheduledRoutes(instance.numScheduledRoutes());
                this.totElements(instance.totElements());
                // Because this appends, calling from twice with the same instance duplicates every
                // id and violation in the result.
                this.addAllUnassignedElementIds(instance.unassignedElementIds());
                this.totCost(instance.totCost());
                this.totTime(instance.totTime());
                this.totIdleTime(instance.totIdleTime());
                this.totProdTime(instance.totProdTime());
                this.totTranTime(instance.totTranTime());
                this.totTermiTime(instance.totTermiTime());
                this.totDistance(instance.totDistance());
                this.totTermiDistance(instance.totTermiDistance());
                // All eleven required setters have run by this point, so unless an accessor threw,
                // initBits is 0 and build can succeed at once.
                this.addAllJobViolations(instance.jobViolations());
                return this;
            }

            /// <summary>
            /// Records the route count and marks it supplied; calling it again simply overwrites
            /// the value.
            /// </summary>
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
                (byte)64,
                "Lcom/fasterxml/jackson/annotation/JsonProperty;",
                "value",
                "numRoutes"})]
            public global::com.draravan.jopt.config.types.SolutionHeader.Builder numRoutes(int value)
            {
                this.numRoutesValue = value;
                // -2L is the complement of 1, so the AND clears only the numRoutes bit: 2047
                // becomes 2046 and leaves the other ten bits as they were.
                this.initBits &= -2L;
                return this;
            }

            /// <summary>
            /// Same as numRoutes for the scheduled count; -3L is the complement of 2 and clears
            /// only that bit.
            /// </summary>
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
                (byte)64,
                "Lcom/fasterxml/jackson/annotation/JsonProperty;",
                "value",
                "numScheduledRoutes"})]
            public global::com.draravan.jopt.config.types.SolutionHeader.Builder numScheduledRoutes(int value)
            {
                this.numScheduledRoutesValue = value;
                this.initBits &= -3L;
                return this;
            }

            /// <summary>
            /// Same as numRoutes for the element count; -5L is the complement of 4.
            /// </summary>
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
                (byte)64,
                "Lcom/fasterxml/jackson/annotation/JsonProperty;",
                "value",
                "totElements"})]
            public global::com.draravan.jopt.config.types.SolutionHeader.Builder totElements(int value)
            {
                this.totElementsValue = value;
                this.initBits &= -5L;
                return this;
            }

            /// <summary>
            /// Replacing setter: discards ids added earlier by starting a new accumulator, then
            /// appends the given elements.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
                (byte)64,
                "Lcom/fasterxml/jackson/annotation/JsonProperty;",
                "value",
                "unassignedElementIds"})]
            [global::IKVM.Attributes.Signature("(Ljava/lang/Iterable<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/SolutionHe" +
                "ader$Builder;")]
            public global::com.draravan.jopt.config.types.SolutionHeader.Builder unassignedElementIds(global::java.lang.Iterable elements)
            {
                // Assigning a new builder rather than clearing the old one is how prior ids are
                // dropped; the old accumulator is not used again by this Builder.
                this.unassignedIdsBuilder = global::com.google.common.collect.ImmutableList.builder();
                return this.addAllUnassignedElementIds(elements);
            }

            /// <summary>
            /// Records the cost as given; NaN, infinities and negatives all pass.
            /// </summary>
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
                (byte)64,
                "Lcom/fasterxml/jackson/annotation/JsonProperty;",
                "value",
                "totCost"})]
            public global::com.draravan.jopt.config.types.SolutionHeader.Builder totCost(double value)
            {
                this.costValue = value;
                // -9L is the complement of 8, clearing only the totCost bit.
                this.initBits &= -9L;
                return this;
            }

            /// <summary>
            /// Null-checks before storing, so a null distance throws NullPointerException and
            /// leaves the totDistance bit set.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)Lcom/draravan/jopt/config/" +
                "types/SolutionHeader$Builder;")]
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
                (byte)64,
                "Lcom/fasterxml/jackson/annotation/JsonProperty;",
                "value",
                "totDistance"})]
            public global::com.draravan.jopt.config.types.SolutionHeader.Builder totDistance(global::javax.measure.Quantity value)
            {
                this.distanceValue = (global::javax.measure.Quantity)(object)global::java.util.Objects.requireNonNull((object)value, "totDistance");
                // -513L is the complement of 512, clearing only the totDistance bit.
                this.initBits &= -513L;
                return this;
            }

            /// <summary>
            /// Same null check then clear as totDistance; -33L clears the totIdleTime bit of 32.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
                (byte)64,
                "Lcom/fasterxml/jackson/annotation/JsonProperty;",
                "value",
                "totIdleTime"})]
            [global::com.fasterxml.jackson.annotation.JsonFormat(new object[] {
                (byte)64,
                "Lcom/fasterxml/jackson/annotation/JsonFormat;",
                "shape",
                new object[] {
                    (byte)101,
                    "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with" +
                        "-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;",
                    "STRING"}})]
            public global::com.draravan.jopt.config.types.SolutionHeader.Builder totIdleTime(global::java.time.Duration value)
            {
                this.idleTimeValue = (global::java.time.Duration)(object)global::java.util.Objects.requireNonNull((object)value, "totIdleTime");
                this.initBits &= -33L;
                return this;
            }

            /// <summary>
            /// Same pattern; -65L clears the totProdTime bit of 64.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
                (byte)64,
                "Lcom/fasterxml/jackson/annotation/JsonProperty;",
                "value",
                "totProdTime"})]
            [global::com.fasterxml.jackson.annotation.JsonFormat(new object[] {
                (byte)64,
                "Lcom/fasterxml/jackson/annotation/JsonFormat;",
                "shape",
                new object[] {
                    (byte)101,
                    "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with" +
                        "-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;",
                    "STRING"}})]
            public global::com.draravan.jopt.config.types.SolutionHeader.Builder totProdTime(global::java.time.Duration value)
            {
                this.productionTimeValue = (global::java.time.Duration)(object)global::java.util.Objects.requireNonNull((object)value, "totProdTime");
                this.initBits &= -65L;
                return this;
            }

            /// <summary>
            /// Same pattern; -1025L clears the totTermiDistance bit of 1024.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)Lcom/draravan/jopt/config/" +
                "types/SolutionHeader$Builder;")]
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
                (byte)64,
                "Lcom/fasterxml/jackson/annotation/JsonProperty;",
                "value",
                "totTermiDistance"})]
            public global::com.draravan.jopt.config.types.SolutionHeader.Builder totTermiDistance(global::javax.measure.Quantity value)
            {
                this.terminationDistanceValue = (global::javax.measure.Quantity)(object)global::java.util.Objects.requireNonNull((object)value, "totTermiDistance");
                this.initBits &= -1025L;
                return this;
            }

            /// <summary>
            /// Same pattern; -257L clears the totTermiTime bit of 256.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
                (byte)64,
                "Lcom/fasterxml/jackson/annotation/JsonProperty;",
                "value",
                "totTermiTime"})]
            [global::com.fasterxml.jackson.annotation.JsonFormat(new object[] {
                (byte)64,
                "Lcom/fasterxml/jackson/annotation/JsonFormat;",
                "shape",
                new object[] {
                    (byte)101,
                    "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with" +
                        "-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;",
                    "STRING"}})]
            public global::com.draravan.jopt.config.types.SolutionHeader.Builder totTermiTime(global::java.time.Duration value)
            {
                this.terminationTimeValue = (global::java.time.Duration)(object)global::java.util.Objects.requireNonNull((object)value, "totTermiTime");
                this.initBits &= -257L;
                return this;
            }

            /// <summary>
            /// Same pattern; -17L clears the totTime bit of 16.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
                (byte)64,
                "Lcom/fasterxml/jackson/annotation/JsonProperty;",
                "value",
                "totTime"})]
            [global::com.fasterxml.jackson.annotation.JsonFormat(new object[] {
                (byte)64,
                "Lcom/fasterxml/jackson/annotation/JsonFormat;",
                "shape",
                new object[] {
                    (byte)101,
                    "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with" +
                        "-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;",
                    "STRING"}})]
            public global::com.draravan.jopt.config.types.SolutionHeader.Builder totTime(global::java.time.Duration value)
            {
                this.timeValue = (global::java.time.Duration)(object)global::java.util.Objects.requireNonNull((object)value, "totTime");
                this.initBits &= -17L;
                return this;
            }

            /// <summary>
            /// Same pattern; -129L clears the totTranTime bit of 128.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
                (byte)64,
                "Lcom/fasterxml/jackson/annotation/JsonProperty;",
                "value",
                "totTranTime"})]
            [global::com.fasterxml.jackson.annotation.JsonFormat(new object[] {
                (byte)64,
                "Lcom/fasterxml/jackson/annotation/JsonFormat;",
                "shape",
                new object[] {
                    (byte)101,
                    "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with" +
                        "-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;",
                    "STRING"}})]
            public global::com.draravan.jopt.config.types.SolutionHeader.Builder totTranTime(global::java.time.Duration value)
            {
                this.transportTimeValue = (global::java.time.Duration)(object)global::java.util.Objects.requireNonNull((object)value, "totTranTime");
                this.initBits &= -129L;
                return this;
            }

            /// <summary>
            /// Public overload for SolutionHeader that casts up and runs the same copy as the
            /// internal from, including its append-not-replace treatment of the lists.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public global::com.draravan.jopt.config.types.SolutionHeader.Builder from(global::com.draravan.jopt.config.types.SolutionHeader instance)
            {
                return this.from((global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractSolutionHeader)instance);
            }

            /// <summary>
            /// Appends one id; a null id is rejected by the Guava builder with
            /// NullPointerException.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public global::com.draravan.jopt.config.types.SolutionHeader.Builder addUnassignedElementIds(string element)
            {
                this.unassignedIdsBuilder.add((object)element);
                return this;
            }

            /// <summary>
            /// Varargs append; each element is added in array order, and a null array or element
            /// throws.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public global::com.draravan.jopt.config.types.SolutionHeader.Builder addUnassignedElementIds(params string[] elements)
            {
                this.unassignedIdsBuilder.add((object[])elements);
                return this;
            }

            /// <summary>
            /// Replacing setter for violations, mirroring unassignedElementIds: previously added
            /// violations are discarded.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/Violation;>;)Lcom/draravan/jopt/config" +
                "/types/SolutionHeader$Builder;")]
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
                (byte)64,
                "Lcom/fasterxml/jackson/annotation/JsonProperty;",
                "value",
                "jobViolations"})]
            public global::com.draravan.jopt.config.types.SolutionHeader.Builder jobViolations(global::java.lang.Iterable elements)
            {
                // A new accumulator drops earlier violations before the given ones are appended.
                this.violationsBuilder = global::com.google.common.collect.ImmutableList.builder();
                return this.addAllJobViolations(elements);
            }

            /// <summary>
            /// Appends a single violation; null is rejected by the Guava builder.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public global::com.draravan.jopt.config.types.SolutionHeader.Builder addJobViolations(global::com.draravan.jopt.config.types.Violation element)
            {
                this.violationsBuilder.add((object)element);
                return this;
            }

            /// <summary>
            /// Varargs append of violations in array order.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public global::com.draravan.jopt.config.types.SolutionHeader.Builder addJobViolations(params global::com.draravan.jopt.config.types.Violation[] elements)
            {
                this.violationsBuilder.add((object[])elements);
                return this;
            }

            /// <summary>
            /// Produces the header once every required attribute is set. The Builder is not reset
            /// afterwards, so further setter calls and another build give a second, independent
            /// header.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public global::com.draravan.jopt.config.types.SolutionHeader build()
            {
                // Any set bit means at least one required attribute never got a value; failing
                // here keeps default zeros and nulls out of a finished header.
                if (this.initBits != 0L)
                {
                    string message = this.formatRequiredAttributesMessage();
                    throw new global::java.lang.IllegalStateException(message);
                }

                // The list builders are turned into immutable lists here, and the null original
                // and marker route through the internal constructor to the unchecked private one,
                // because every value was checked by the setters.
                return new global::com.draravan.jopt.config.types.SolutionHeader((global::com.draravan.jopt.config.types.SolutionHeader)null, this.numRoutesValue, this.numScheduledRoutesValue, this.totElementsValue, this.unassignedIdsBuilder.build(), this.costValue, this.timeValue, this.idleTimeValue, this.productionTimeValue, this.transportTimeValue, this.terminationTimeValue, this.distanceValue, this.terminationDistanceValue, this.violationsBuilder.build(), (global::com.draravan.jopt.config.types.SolutionHeader.AccessMarker)null);
            }

            /// <summary>
            /// Exists so code outside Builder, namely builder(), can reach the private constructor;
            /// the marker argument is always null.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers.Synthetic))]
            internal Builder(global::com.draravan.jopt.config.types.SolutionHeader.AccessMarker marker) : this()
            {
            }
        }

        // Empty type used only as a parameter type to give the two internal constructors distinct
        // signatures; no instance of it is created in this file.
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::IKVM.Attributes.InnerClass(null, (global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic))]
        [global::IKVM.Attributes.EnclosingMethod(null, null, null)]
        [global::IKVM.Attributes.SourceFile(null)]
        [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Synthetic))]
        internal class AccessMarker : global::java.lang.Object
        {
        }

        [global::System.Obsolete]
        [global::IKVM.Attributes.SourceFile(null)]
        [global::java.lang.Deprecated(new object[] {
            (byte)64, "Ljava/lang/Deprecated;"})]
        [global::com.fasterxml.jackson.databind.annotation.JsonDeserialize(new object[] {
            (byte)64,
            "Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;"})]
        [global::com.fasterxml.jackson.annotation.JsonAutoDetect(new object[] {
            (byte)64,
            "Lcom/fasterxml/jackson/annotation/JsonAutoDetect;",
            "fieldVisibility",
            new object[] {
                (byte)101,
                "Lcom/fasterxml/jackson/annotation/JsonAutoDetect+Visibility, jopt/core-7/5/2-j8-SNAPS" +
                    "HOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;",
                "NONE"}})]
        internal sealed partial class Json : global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractSolutionHeader
        {
            // Mutable holder Jackson fills during deserialization, read field by field by
            // fromJson. Each int and double pairs with an IsSet flag, because the zero default
            // cannot tell an absent property from an explicit 0.
            internal int numRoutesValue;
            internal bool numRoutesIsSet;
            internal int numScheduledRoutesValue;
            internal bool numScheduledRoutesIsSet;
            internal int totElementsValue;
            internal bool totElementsIsSet;
            internal double costValue;
            internal bool totCostIsSet;
            // Reference-typed properties need no flag: they stay null until Jackson calls their
            // setter, and fromJson treats null as absent.
            internal global::java.time.Duration timeValue;
            internal global::java.time.Duration idleTimeValue;
            internal global::java.time.Duration productionTimeValue;
            internal global::java.time.Duration transportTimeValue;
            internal global::java.time.Duration terminationTimeValue;
            internal global::javax.measure.Quantity distanceValue;
            internal global::javax.measure.Quantity terminationDistanceValue;
            // Declared as java.util.List so Jackson can store whatever list it produces; fromJson
            // copies it into the Builder, so the holder's list never ends up inside a header.
            internal global::java.util.List unassignedIds;
            internal global::java.util.List violations;

            // JsonAutoDetect with field visibility NONE keeps Jackson from writing these fields
            // directly, so values arrive only through the annotated setters and the IsSet flags
            // stay accurate.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal Json()
            {
                // Lists start as empty immutable lists, so a JSON object without
                // unassignedElementIds or jobViolations still yields empty lists; a null passed to
                // the setter replaces the default and is then skipped by fromJson.
                this.unassignedIds = global::com.google.common.collect.ImmutableList.of();
                this.violations = global::com.google.common.collect.ImmutableList.of();
            }

            // Called by Jackson for the numRoutes property; it records the value and that it was
            // present.
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
                (byte)64,
                "Lcom/fasterxml/jackson/annotation/JsonProperty;",
                "value",
                "numRoutes"})]
            public void setNumRoutes(int value)
            {
                this.numRoutesValue = value;
                // Setting the flag together with the value is what lets fromJson clear the Builder
                // bit even when the JSON value is 0.
                this.numRoutesIsSet = true;
            }

            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
                (byte)64,
                "Lcom/fasterxml/jackson/annotation/JsonProperty;",
                "value",
                "numScheduledRoutes"})]
            public void setNumScheduledRoutes(int value)
            {
                this.numScheduledRoutesValue = value;
                this.numScheduledRoutesIsSet = true;
            }

            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
                (byte)64,
                "Lcom/fasterxml/jackson/annotation/JsonProperty;",
                "value",
                "totElements"})]
            public void setTotElements(int value)
            {
                this.totElementsValue = value;
                this.totElementsIsSet = true;
            }

            // Stores Jackson's list as is, including null if the JSON value is null; validation of
            // the elements waits until fromJson passes them to the Builder.
            [global::IKVM.Attributes.Signature("(Ljava/util/List<Ljava/lang/String;>;)V")]
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
                (byte)64,
                "Lcom/fasterxml/jackson/annotation/JsonProperty;",
                "value",
                "unassignedElementIds"})]
            public void setUnassignedElementIds(global::java.util.List value)
            {
                // No flag is kept for lists, because absence is already covered by the empty
                // default from the constructor.
                this.unassignedIds = value;
            }

            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
                (byte)64,
                "Lcom/fasterxml/jackson/annotation/JsonProperty;",
                "value",
                "totCost"})]
            public void setTotCost(double value)
            {
                this.costValue = value;
                this.totCostIsSet = true;
            }

            // Reads totTime in the same string shape the header's getter writes, so a round trip
            // matches.
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
                (byte)64,
                "Lcom/fasterxml/jackson/annotation/JsonProperty;",
                "value",
                "totTime"})]
            [global::com.fasterxml.jackson.annotation.JsonFormat(new object[] {
                (byte)64,
                "Lcom/fasterxml/jackson/annotation/JsonFormat;",
                "shape",
                new object[] {
                    (byte)101,
                    "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with" +
                        "-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;",
                    "STRING"}})]
            public void setTotTime(global::java.time.Duration value)
            {
                // Left null when the property is absent; fromJson then skips it and build reports
                // totTime as missing.
                this.timeValue = value;
            }

            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
                (byte)64,
                "Lcom/fasterxml/jackson/annotation/JsonProperty;",
                "value",
                "totIdleTime"})]
            [global::com.fasterxml.jackson.annotation.JsonFormat(new object[] {
                (byte)64,
                "Lcom/fasterxml/jackson/annotation/JsonFormat;",
                "shape",
                new object[] {
                    (byte)101,
                    "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with" +
                        "-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;",
                    "STRING"}})]
            public void setTotIdleTime(global::java.time.Duration value)
            {
                this.idleTimeValue = value;
            }

            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
                (byte)64,
                "Lcom/fasterxml/jackson/annotation/JsonProperty;",
                "value",
                "totProdTime"})]
            [global::com.fasterxml.jackson.annotation.JsonFormat(new object[] {
                (byte)64,
                "Lcom/fasterxml/jackson/annotation/JsonFormat;",
                "shape",
                new object[] {
                    (byte)101,
                    "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with" +
                        "-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;",
                    "STRING"}})]
            public void setTotProdTime(global::java.time.Duration value)
            {
                this.productionTimeValue = value;
            }

            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
                (byte)64,
                "Lcom/fasterxml/jackson/annotation/JsonProperty;",
                "value",
                "totTranTime"})]
            [global::com.fasterxml.jackson.annotation.JsonFormat(new object[] {
                (byte)64,
                "Lcom/fasterxml/jackson/annotation/JsonFormat;",
                "shape",
                new object[] {
                    (byte)101,
                    "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with" +
                        "-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;",
                    "STRING"}})]
            public void setTotTranTime(global::java.time.Duration value)
            {
                this.transportTimeValue = value;
            }

            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
                (byte)64,
                "Lcom/fasterxml/jackson/annotation/JsonProperty;",
                "value",
                "totTermiTime"})]
            [global::com.fasterxml.jackson.annotation.JsonFormat(new object[] {
                (byte)64,
                "Lcom/fasterxml/jackson/annotation/JsonFormat;",
                "shape",
                new object[] {
                    (byte)101,
                    "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with" +
                        "-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;",
                    "STRING"}})]
            public void setTotTermiTime(global::java.time.Duration value)
            {
                this.terminationTimeValue = value;
            }

            // Accepts the distance without a null check; a JSON null behaves as if the property
            // were absent.
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
                (byte)64,
                "Lcom/fasterxml/jackson/annotation/JsonProperty;",
                "value",
                "totDistance"})]
            [global::IKVM.Attributes.Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
            public void setTotDistance(global::javax.measure.Quantity value)
            {
                this.distanceValue = value;
            }

            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
                (byte)64,
                "Lcom/fasterxml/jackson/annotation/JsonProperty;",
                "value",
                "totTermiDistance"})]
            [global::IKVM.Attributes.Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
            public void setTotTermiDistance(global::javax.measure.Quantity value)
            {
                this.terminationDistanceValue = value;
            }

            // Stores Jackson's violation list; null elements are only caught later when the
            // Builder copies them.
            [global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
                (byte)64,
                "Lcom/fasterxml/jackson/annotation/JsonProperty;",
                "value",
                "jobViolations"})]
            [global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/Violation;>;)V")]
            public void setJobViolations(global::java.util.List value)
            {
                this.violations = value;
            }

            // The holder implements the base type only so it can serve as the delegating creator's
            // input; its accessors are not meant to be read, and each throws
            // UnsupportedOperationException.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override int numRoutes()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override int numScheduledRoutes()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override int totElements()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }

            // Throws like every other accessor here; fromJson avoids these accessors and reads the
            // fields directly.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Signature("()Ljava/util/List<Ljava/lang/String;>;")]
            public override global::java.util.List unassignedElementIds()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override double totCost()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override global::java.time.Duration totTime()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override global::java.time.Duration totIdleTime()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override global::java.time.Duration totProdTime()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override global::java.time.Duration totTranTime()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override global::java.time.Duration totTermiTime()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Signature("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
            public override global::javax.measure.Quantity totDistance()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Signature("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
            public override global::javax.measure.Quantity totTermiDistance()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/Violation;>;")]
            public override global::java.util.List jobViolations()
            {
                // Because all of these accessors throw, a Json holder passed to copyOf or
                // Builder.from fails on its first accessor call, numRoutes.
                throw new global::java.lang.UnsupportedOperationException();
            }
        }
    }
}
