/*
 * Stores one immutable record of six values: a name, a base and a compare KPI value, a base and a
 * compare cost, and a unit ident. The overrides of the abstract base's accessors return these
 * values. Instances come from four places: of, copyOf, the strict Builder, and the with* methods.
 * Each with* method returns this when the value is unchanged and otherwise returns a new instance.
 * Builder records which attributes are still missing in a bitmask, rejects a second call for the
 * same attribute, and refuses to build until all six are set. Its stage interfaces force the order
 * name, baseKpiValue, compareKpiValue, baseCost, compareCost, unitIdent, then build.
 */
namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes {
    /// <summary>
    /// No shown method writes a field after construction. To get a changed value, call a with*
    /// method or build a new object, never alter an existing one.
    /// </summary>
    [global::IKVM.Attributes.SourceFileAttribute(null)]
    [global::javax.annotation.ParametersAreNonnullByDefaultAttribute]
    [global::javax.annotation.CheckReturnValueAttribute]
    public sealed class RoutesSingleAdvantageResult : com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.AbstractRoutesSingleAdvantageResult {
        /// <summary>
        /// Never null in instances made by of, withName or Builder.build, because each of those
        /// paths passes the value through requireNonNull or checks that the name bit was cleared.
        /// equals and hashCode call String methods on this field without a null check.
        /// </summary>
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private string resultName;
        /// <summary>
        /// Compared by bit pattern in equalTo and withBaseKpiValue. NaN therefore matches NaN,
        /// while 0.0 and -0.0 count as different values.
        /// </summary>
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private double baseKpi;
        /// <summary>
        /// Uses the same bit-pattern comparison rule as baseKpi, and so do both cost fields below.
        /// </summary>
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private double compareKpi;
        /// <summary>
        /// Exposed through baseCost(); the builder setter and copyOf use that same attribute name.
        /// </summary>
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private double baseCostValue;
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private double compareCostValue;
        /// <summary>
        /// Compared with plain == and hashed as its raw int value. Any int is accepted, including
        /// zero and negatives.
        /// </summary>
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private int unitId;
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void EnsureInitialized2() {
        }
        
        /// <summary>
        /// These accessors return the stored fields directly. copyOf reads a foreign implementation
        /// of the base through these same six methods.
        /// </summary>
        public override string name() {
            return resultName;
        }
        
        public override double baseCost() {
            return baseCostValue;
        }
        
        public override double baseKpiValue() {
            return baseKpi;
        }
        
        /// <summary>
        /// Returns a new Builder typed as NameBuildStage, so a chain started here must call name
        /// first and then each stage in turn until BuildFinal exposes build. The Builder starts
        /// with all six attribute bits marked as missing.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.NameBuildStage builder() {
            // The null token only selects the Builder constructor overload, which chains to the
            // private one that initialises the bitmask.
            return new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.Builder(
            (global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.BuilderToken)null);
        }
        
        public override double compareCost() {
            return compareCostValue;
        }
        
        public override double compareKpiValue() {
            return compareKpi;
        }
        
        public override int unitIdent() {
            return unitId;
        }
        
        /// <summary>
        /// Stores the arguments as given, with no null check on name. The with* methods call it
        /// with a name already known to be non-null. Builder.build reaches it through the token
        /// overload only after confirming that name was set.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private RoutesSingleAdvantageResult(
            com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult original,
            string name,
            double baseKpiValue,
            double compareKpiValue,
            double baseCost,
            double compareCost,
            int unitIdent) {
            this.resultName = (string)name;
            this.baseKpi = (double)(double)baseKpiValue;
            this.compareKpi = (double)(double)compareKpiValue;
            this.baseCostValue = (double)(double)baseCost;
            this.compareCostValue = (double)(double)compareCost;
            this.unitId = (int)unitIdent;
        }
        
        /// <summary>
        /// of is the only caller shown. Unlike the other constructor, this one null-checks name
        /// itself and throws with the message "name" when it is null.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private RoutesSingleAdvantageResult(
            string name,
            double baseKpiValue,
            double compareKpiValue,
            double baseCost,
            double compareCost,
            int unitIdent) {
            this.resultName = (string)(object)global::java.util.Objects.requireNonNull((object)name, "name");
            this.baseKpi = (double)(double)baseKpiValue;
            this.compareKpi = (double)(double)compareKpiValue;
            this.baseCostValue = (double)(double)baseCost;
            this.compareCostValue = (double)(double)compareCost;
            this.unitId = (int)unitIdent;
        }
        
        /// <summary>
        /// Field-by-field comparison that equals uses after its type check. It is true only when
        /// all six fields match: names by String equality, doubles via doubleToLongBits, ints with
        /// ==. Example: NaN in baseKpi on both sides gives identical bits, so it counts as a match.
        /// By contrast, 0.0 against -0.0 differs in the sign bit and makes the objects unequal.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool equalTo(
            int unused,
            global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult other)
          {
            // The negated comparisons short-circuit on the first mismatch. The ternary maps any
            // mismatch to 0 and a full match to 1, and != 0 turns that back into a bool.
            return (!(bool)global::java.lang.String.instancehelper_equals((string)this.resultName, (object)other.resultName) || !(bool)(global::java.lang.Double.doubleToLongBits(this.baseKpi) ==
            global::java.lang.Double.doubleToLongBits(other.baseKpi)) || !(bool)(global::java.lang.Double.doubleToLongBits(this.compareKpi) ==
            global::java.lang.Double.doubleToLongBits(other.compareKpi)) || !(bool)(global::java.lang.Double.doubleToLongBits(this.baseCostValue) ==
            global::java.lang.Double.doubleToLongBits(other.baseCostValue)) || !(bool)(global::java.lang.Double.doubleToLongBits(this.compareCostValue) ==
            global::java.lang.Double.doubleToLongBits(other.compareCostValue)) || this.unitId != other.unitId ? 0 : 1) != 0;
        }
        
        /// <summary>
        /// Returns this when the new name is equal as a string. Callers may therefore get back the
        /// same reference, so reference identity does not signal whether anything changed.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult
          withName(string str) {
            // The null check runs before the equality test, so withName(null) throws instead of
            // returning this.
            string newName = (string)(object)global::java.util.Objects.requireNonNull((object)str, "name");
            if ((bool)global::java.lang.String.instancehelper_equals((string)this.resultName, (object)newName)) {
                return this;
            }
              // Copies the other five fields unchanged into the new instance.
              return new com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult(this,
              newName, this.baseKpi, this.compareKpi, this.baseCostValue, this.compareCostValue, this.unitId);
        }
        
        /// <summary>
        /// The unchanged check uses bit patterns. withBaseKpiValue(double.NaN) on an instance
        /// already holding NaN returns this. withBaseKpiValue(-0.0) on an instance holding 0.0
        /// builds a new instance, because the bits differ.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult
          withBaseKpiValue(double d) {
            if ((bool)(global::java.lang.Double.doubleToLongBits(this.baseKpi) == global::java.lang.Double.doubleToLongBits(d))) {
                return this;
            }
                // Carries every other field over; only baseKpi takes the new value.
                return new com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult(this,
                this.resultName, d, this.compareKpi, this.baseCostValue, this.compareCostValue, this.unitId);
        }
        
        /// <summary>
        /// Uses the same bit-pattern shortcut as withBaseKpiValue, applied to compareKpi.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult
          withCompareKpiValue(double d) {
            if ((bool)(global::java.lang.Double.doubleToLongBits(this.compareKpi) == global::java.lang.Double.doubleToLongBits(d))) {
                return this;
            }
                return new com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult(this,
                this.resultName, this.baseKpi, d, this.baseCostValue, this.compareCostValue, this.unitId);
        }
        
        /// <summary>
        /// Uses the same bit-pattern shortcut, applied to baseCostValue, so NaN to NaN returns this
        /// and 0.0 to -0.0 copies.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult
          withBaseCost(double d) {
            if ((bool)(global::java.lang.Double.doubleToLongBits(this.baseCostValue) == global::java.lang.Double.doubleToLongBits(d))) {
                return this;
            }
                return new com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult(this,
                this.resultName, this.baseKpi, this.compareKpi, d, this.compareCostValue, this.unitId);
        }
        
        /// <summary>
        /// Uses the same bit-pattern shortcut, applied to compareCostValue.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult
          withCompareCost(double d) {
            if ((bool)(global::java.lang.Double.doubleToLongBits(this.compareCostValue) == global::java.lang.Double.doubleToLongBits(d))) {
                return this;
            }
                return new com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult(this,
                this.resultName, this.baseKpi, this.compareKpi, this.baseCostValue, d, this.unitId);
        }
        
        /// <summary>
        /// Ints need no bit-pattern handling, so plain equality decides whether this is returned.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult
          withUnitIdent(int i) {
            if (this.unitId == i) {
                return this;
            }
                return new com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult(this,
                this.resultName, this.baseKpi, this.compareKpi, this.baseCostValue, this.compareCostValue, i);
        }
        
        /// <summary>
        /// Returns false for null and for any object that is not a RoutesSingleAdvantageResult.
        /// Another implementation of the abstract base with identical values is therefore not equal
        /// to this one. Passing it through copyOf first gives an instance that can be compared.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool equals(
            [global::javax.annotation.NullableAttribute]
            object obj) {
            // The identity shortcut skips the field walk when an instance is compared with itself.
            if ((object)this == obj) {
                return true;
            }
            // The is test must come before the cast, so a foreign object never reaches equalTo.
            return (!(obj is global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult) ||
            !(bool)this.equalTo(0,
            (global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult)obj) ? 0 : 1) != 0;
        }
        
        /// <summary>
        /// Each step computes h = h * 33 + fieldHash, where h &lt;&lt; 5 is h * 32 and adding h
        /// gives the extra one. It starts at 5381 and folds in the six fields in a fixed order.
        /// Example: for a name whose hash is 97, the first step gives 5381 * 33 + 97 = 177670.
        /// Reordering these steps changes every hash value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int hashCode() {
            int h = 5381;
            h += (h << 5) + global::java.lang.String.instancehelper_hashCode((string)this.resultName);
            // Guava's Doubles.hashCode derives from the double's bits, which matches the
            // doubleToLongBits test in equalTo. Equal objects therefore hash equally, NaN fields
            // included.
            h += (h << 5) + global::com.google.common.primitives.Doubles.hashCode(this.baseKpi);
            h += (h << 5) + global::com.google.common.primitives.Doubles.hashCode(this.compareKpi);
            h += (h << 5) + global::com.google.common.primitives.Doubles.hashCode(this.baseCostValue);
            h += (h << 5) + global::com.google.common.primitives.Doubles.hashCode(this.compareCostValue);
            h += (h << 5) + this.unitId;
            return h;
        }
        
        /// <summary>
        /// Direct factory that takes the six values in field order: name, base KPI, compare KPI,
        /// base cost, compare cost, unit ident. The four doubles are positional, so swapping two of
        /// them compiles silently; the builder's named stages avoid that. It skips the set-once
        /// checks but still rejects a null name.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult
          of(string str, double d1, double d2, double d3, double d4, int i) {
            return new com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult(str,
            d1, d2, d3, d4, i);
        }
        
        /// <summary>
        /// Returns the argument itself when it already is a RoutesSingleAdvantageResult. Otherwise
        /// it builds an instance with equal values from the six accessor results.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult
          copyOf(
            global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.AbstractRoutesSingleAdvantageResult arsar) {
            // No copy is needed here because no shown method alters an instance after
            // construction.
            if ((object)arsar is RoutesSingleAdvantageResult) {
                return (global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult)arsar;
            }
            // Casting builder() to Builder exposes its public setters, which return Builder and so
            // ignore the stage order. build still requires all six values, and name throws if the
            // source's name() returns null. A null argument fails at the first accessor call.
            return ((global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.Builder)global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.builder()).name(arsar.name()).baseKpiValue(
            arsar.baseKpiValue()).compareKpiValue(arsar.compareKpiValue()).baseCost(arsar.baseCost()).compareCost(arsar.compareCost()).unitIdent(
            arsar.unitIdent()).build();
        }
        
        /// <summary>
        /// Builder.build reaches the private constructor through this overload. The token exists
        /// only to tell this signature apart from the others.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic)]
        internal RoutesSingleAdvantageResult(
            com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult original,
            string name,
            double baseKpiValue,
            double compareKpiValue,
            double baseCost,
            double compareCost,
            int unitIdent,
            com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.BuilderToken token)
          : this(
          original,
          name,
          (double)baseKpiValue,
          (double)compareKpiValue,
          (double)baseCost,
          (double)compareCost,
          unitIdent) {
        }
        
        /// <summary>
        /// Runs the base class's EnsureInitialized before this type is first used.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava]
        static RoutesSingleAdvantageResult() { com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.AbstractRoutesSingleAdvantageResult.EnsureInitialized(); }
        
        /// <summary>
        /// A mutable builder that implements all seven stage interfaces itself, so each staged step
        /// returns this same object cast to the next stage. Each setter may be called only once per
        /// Builder. build may be called again after success, and each call returns a new, equal
        /// instance.
        /// </summary>
        [global::IKVM.Attributes.SourceFileAttribute(null)]
        [global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult$BaseCostBuildStage", "com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult$BaseKpiValueBuildStage", "com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult$BuildFinal", "com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult$CompareCostBuildStage", "com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult$CompareKpiValueBuildStage", "com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult$NameBuildStage", "com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult$UnitIdentBuildStage" })]
        public sealed class Builder : global::java.lang.Object, global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.BaseCostBuildStage, global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.BaseKpiValueBuildStage, global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.BuildFinal, global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.CompareCostBuildStage, global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.CompareKpiValueBuildStage, global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.NameBuildStage, global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.UnitIdentBuildStage {
            // One bit per required attribute. The setters and IsSet helpers repeat these literal
            // values inline, so both places must stay in step if a bit changes.
            private const long INIT_BIT_NAME = 1L;
            private const long INIT_BIT_BASE_KPI_VALUE = 2L;
            private const long INIT_BIT_COMPARE_KPI_VALUE = 4L;
            private const long INIT_BIT_BASE_COST = 8L;
            private const long INIT_BIT_COMPARE_COST = 16L;
            private const long INIT_BIT_UNIT_IDENT = 32L;
            // A set bit means that attribute is still missing. The value starts at 63, each setter
            // clears its own bit, and build proceeds only at 0. Example: after name and unitIdent,
            // 63 & ~1 & ~32 = 30, leaving bits 2, 4, 8 and 16 outstanding.
            private long initBits;
            // Null until name succeeds. build never reads it as null, because the name bit is
            // cleared only after requireNonNull has accepted the value.
            [global::javax.annotation.NullableAttribute]
            private string resultName;
            // The numeric fields hold their defaults until their setters run. Those defaults never
            // reach a built object, because build demands that every bit is cleared.
            private double baseKpi;
            private double compareKpi;
            private double baseCostValue;
            private double compareCostValue;
            private int unitId;
            
            // Entry point from builder(). It chains to the private constructor that marks all six
            // attributes as missing.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic)]
            internal Builder(
              com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.BuilderToken token) : this() {
            }
            
            // Works in a fixed order: reject a second call, store the value, then clear bit 8. It
            // returns Builder rather than a stage interface, so code holding a Builder directly
            // may call setters in any order.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.Builder
              baseCost(double d) {
                // Throws IllegalStateException naming baseCost if this builder already has it.
                checkNotIsSet(this.baseCostIsSet(), "baseCost");
                this.baseCostValue = (double)(double)d;
                // ~8L keeps every bit except the base-cost bit.
                this.initBits &= ~8L;
                return this;
            }
            
            // Follows the same set-once pattern as baseCost, clearing bit 2 for the base KPI.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.Builder
              baseKpiValue(double d) {
                checkNotIsSet(this.baseKpiValueIsSet(), "baseKpiValue");
                this.baseKpi = (double)(double)d;
                this.initBits &= ~2L;
                return this;
            }
            
            // Throws IllegalStateException listing every missing attribute. Otherwise it creates a
            // new instance from the current values. Nothing is reset afterwards, so a later build
            // yields another distinct but equal object.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult
              build() {
                // Must run before construction, because the constructor reached here does not
                // null-check name.
                this.checkRequiredAttributes();
                RoutesSingleAdvantageResult.EnsureInitialized2();
                // The null original and token arguments only pick the eight-argument constructor
                // overload.
                return new RoutesSingleAdvantageResult(
                  (com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult)null,
                  this.resultName,
                  this.baseKpi,
                  this.compareKpi,
                  this.baseCostValue,
                  this.compareCostValue,
                  this.unitId,
                  (com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.BuilderToken)null);
            }
            
            // Follows the same set-once pattern, clearing bit 16 for the compare cost.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.Builder
              compareCost(double d) {
                checkNotIsSet(this.compareCostIsSet(), "compareCost");
                this.compareCostValue = (double)(double)d;
                this.initBits &= ~16L;
                return this;
            }
            
            // Follows the same set-once pattern, clearing bit 4 for the compare KPI.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.Builder
              compareKpiValue(double d) {
                checkNotIsSet(this.compareKpiValueIsSet(), "compareKpiValue");
                this.compareKpi = (double)(double)d;
                this.initBits &= ~4L;
                return this;
            }
            
            // The set-once check runs before the null check. A null passed to an already-named
            // builder therefore reports "already set" rather than a null error.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.Builder
              name(string str) {
                checkNotIsSet(this.nameIsSet(), "name");
                // If requireNonNull throws, bit 1 stays set, so the builder can still accept a
                // valid name afterwards.
                this.resultName = (string)(object)global::java.util.Objects.requireNonNull((object)str, "name");
                this.initBits &= ~1L;
                return this;
            }
            
            // Accepts any int, including zero and negatives, and clears bit 32.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.Builder
              unitIdent(int i) {
                checkNotIsSet(this.unitIdentIsSet(), "unitIdent");
                this.unitId = i;
                this.initBits &= ~32L;
                return this;
            }

            // 63 is 1+2+4+8+16+32, the six INIT_BIT values combined, so every attribute starts out
            // as missing.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private Builder() {
                this.initBits = 63L;
            }
            
            // "Set" means the attribute's bit has been cleared. Each IsSet helper uses this same
            // test with its own bit.
            private bool baseCostIsSet() {
                return (bool)((this.initBits & 8L) == 0L);
            }
            
            private bool baseKpiValueIsSet() {
                return (bool)((this.initBits & 2L) == 0L);
            }
            
            // Enforces set-once. The message is the fixed prefix followed by the attribute name,
            // for example "...attribute is already set: baseCost".
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static void checkNotIsSet(bool isSet, string attribute) {
                int flag = (bool)isSet ? 1 : 0;
                if (flag != 0) {
                    string message = global::java.lang.String.instancehelper_concat("Builder of RoutesSingleAdvantageResult is strict, attribute is already set: ",
                    attribute);
                    throw new global::java.lang.IllegalStateException(message);
                }
            }
            
            // Any remaining bit fails the build. The message is built only on this failure path.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void checkRequiredAttributes() {
                if (this.initBits != 0L) {
                    string message = this.formatRequiredAttributesMessage();
                    throw new global::java.lang.IllegalStateException(message);
                }
            }
            
            private bool compareCostIsSet() {
                return (bool)((this.initBits & 16L) == 0L);
            }
            
            private bool compareKpiValueIsSet() {
                return (bool)((this.initBits & 4L) == 0L);
            }
            
            // Lists missing attributes in a fixed order, whatever order the setters were called
            // in. ArrayList's toString renders them as bracketed, comma-separated names. Example:
            // with only name and unitIdent set, the message ends with [baseKpiValue,
            // compareKpiValue, baseCost, compareCost].
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private string formatRequiredAttributesMessage() {
                global::java.util.ArrayList missing = new global::java.util.ArrayList();
                if (!(bool)this.nameIsSet()) {
                    ((global::java.util.List)missing).add(
                      (object)"name");
                }
                if (!(bool)this.baseKpiValueIsSet()) {
                    ((global::java.util.List)missing).add(
                      (object)"baseKpiValue");
                }
                if (!(bool)this.compareKpiValueIsSet()) {
                    ((global::java.util.List)missing).add(
                      (object)"compareKpiValue");
                }
                if (!(bool)this.baseCostIsSet()) {
                    ((global::java.util.List)missing).add(
                      (object)"baseCost");
                }
                if (!(bool)this.compareCostIsSet()) {
                    ((global::java.util.List)missing).add(
                      (object)"compareCost");
                }
                if (!(bool)this.unitIdentIsSet()) {
                    ((global::java.util.List)missing).add(
                      (object)"unitIdent");
                }
                // The list is appended after the fixed sentence, separated by the trailing space
                // in the literal.
                return new global::java.lang.StringBuilder().append("Cannot build RoutesSingleAdvantageResult, some of required attributes are not set ").append(
                  (object)missing).toString();
            }
            
            private bool nameIsSet() {
                return (bool)((this.initBits & 1L) == 0L);
            }
            
            private bool unitIdentIsSet() {
                return (bool)((this.initBits & 32L) == 0L);
            }
            
            // Each Chain helper calls the public setter, so the set-once and bit rules still
            // apply. It then casts the returned Builder to the next stage interface. The cast
            // succeeds because Builder implements every stage.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
            [global::System.ComponentModel.EditorBrowsableAttribute(
               global::System.ComponentModel.EditorBrowsableState.Never)]
            public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.BaseKpiValueBuildStage
              ChainName(string str) {
                return (global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.BaseKpiValueBuildStage)this.name(
                    str);
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
            [global::System.ComponentModel.EditorBrowsableAttribute(
               global::System.ComponentModel.EditorBrowsableState.Never)]
            public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.CompareKpiValueBuildStage
              ChainBaseKpi(double d) {
                // After the base KPI, the chain moves on to the compare KPI stage.
                return (global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.CompareKpiValueBuildStage)this.baseKpiValue(
                    d);
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
            [global::System.ComponentModel.EditorBrowsableAttribute(
               global::System.ComponentModel.EditorBrowsableState.Never)]
            public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.BaseCostBuildStage
              ChainCompareKpi(double d) {
                return (global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.BaseCostBuildStage)this.compareKpiValue(
                    d);
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
            [global::System.ComponentModel.EditorBrowsableAttribute(
               global::System.ComponentModel.EditorBrowsableState.Never)]
            public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.CompareCostBuildStage
              ChainBaseCost(double d) {
                // After the base cost, the chain moves on to the compare cost stage.
                return (global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.CompareCostBuildStage)this.baseCost(
                    d);
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
            [global::System.ComponentModel.EditorBrowsableAttribute(
               global::System.ComponentModel.EditorBrowsableState.Never)]
            public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.UnitIdentBuildStage
              ChainCompareCost(double d) {
                return (global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.UnitIdentBuildStage)this.compareCost(
                    d);
            }
            
            // The last staged step: it returns BuildFinal, the only stage interface that exposes
            // build.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
            [global::System.ComponentModel.EditorBrowsableAttribute(
               global::System.ComponentModel.EditorBrowsableState.Never)]
            public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.BuildFinal
              ChainUnitIdent(int i) {
                return (global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.BuildFinal)this.unitIdent(
                    i);
            }
            // These are explicit interface implementations. Calls made through a stage-typed
            // reference arrive here and forward to the matching Chain helper, so staged calls and
            // direct Builder calls share the same validation.
            global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.CompareCostBuildStage global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.BaseCostBuildStage.baseCost(double a) {
                return this.ChainBaseCost(a);
            }
            global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.CompareKpiValueBuildStage global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.BaseKpiValueBuildStage.baseKpiValue(double a) {
                return this.ChainBaseKpi(a);
            }
            global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.UnitIdentBuildStage global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.CompareCostBuildStage.compareCost(double a) {
                return this.ChainCompareCost(a);
            }
            global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.BaseCostBuildStage global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.CompareKpiValueBuildStage.compareKpiValue(double a) {
                return this.ChainCompareKpi(a);
            }
            // name is the first stage, reached from the NameBuildStage that builder() returns.
            global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.BaseKpiValueBuildStage global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.NameBuildStage.name(string a) {
                return this.ChainName(a);
            }
            global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.BuildFinal global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.UnitIdentBuildStage.unitIdent(int a) {
                return this.ChainUnitIdent(a);
            }
        }

        /// <summary>
        /// In the shown code a BuilderToken is only ever passed as null. Its type serves to choose
        /// a constructor overload and carries no data.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialNameAttribute]
        [global::IKVM.Attributes.InnerClassAttribute(null, global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        [global::IKVM.Attributes.EnclosingMethodAttribute(null, null, null)]
        [global::IKVM.Attributes.SourceFileAttribute(null)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Synthetic)]
        internal class BuilderToken : global::java.lang.Object {
            internal BuilderToken() { throw null; }
        }
        
        /// <summary>
        /// The fourth stage; after baseCost the caller must supply compareCost.
        /// </summary>
        [global::IKVM.Attributes.SourceFileAttribute(null)]
        public interface BaseCostBuildStage {
            
            global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.CompareCostBuildStage baseCost(
              
              double d);
        }
        
        /// <summary>
        /// The second stage, reached after name; baseKpiValue leads to the compare KPI stage.
        /// </summary>
        [global::IKVM.Attributes.SourceFileAttribute(null)]
        public interface BaseKpiValueBuildStage {
            
            global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.CompareKpiValueBuildStage baseKpiValue(
              
              double d);
        }
        
        /// <summary>
        /// Reached in the staged chain only after unitIdent. build still rechecks all six bits,
        /// which matters for callers that cast to Builder, as copyOf does.
        /// </summary>
        [global::IKVM.Attributes.SourceFileAttribute(null)]
        public interface BuildFinal {
            
            global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult build();
        }
        
        /// <summary>
        /// The fifth stage; compareCost leads to the final attribute, unitIdent.
        /// </summary>
        [global::IKVM.Attributes.SourceFileAttribute(null)]
        public interface CompareCostBuildStage {
            
            global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.UnitIdentBuildStage compareCost(
              
              double d);
        }
        
        /// <summary>
        /// The third stage; compareKpiValue leads to the base cost stage.
        /// </summary>
        [global::IKVM.Attributes.SourceFileAttribute(null)]
        public interface CompareKpiValueBuildStage {
            
            global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.BaseCostBuildStage compareKpiValue(
              
              double d);
        }
        
        /// <summary>
        /// The first stage and the static type that builder() returns, so name must come first.
        /// </summary>
        [global::IKVM.Attributes.SourceFileAttribute(null)]
        public interface NameBuildStage {
            
            global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.BaseKpiValueBuildStage name(
              
              string str);
        }
        
        /// <summary>
        /// The sixth stage; supplying unitIdent unlocks BuildFinal.
        /// </summary>
        [global::IKVM.Attributes.SourceFileAttribute(null)]
        public interface UnitIdentBuildStage {
            
            global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.BuildFinal unitIdent(
              
              int i);
        }
    }
}
