/*
 * Holds one configuration record for a cost-comparison advantage: a name, a cost getter function,
 * three extractor functions whose results are Optional values, a value extraction mode, an integer
 * unit identifier, and a flag for whether a zero KPI value forces zero cost. Instances come from
 * three places. The of factory null-checks every reference and takes the flag default from the
 * base class. The strict staged Builder makes callers supply the fields in a fixed order before
 * build. The with methods copy every field into a new instance with one field changed. The Builder
 * tracks missing required fields as bits in initBits and the optional flag in optBits, and build
 * refuses to run while any required bit remains. equals, hashCode and toString all cover the same
 * eight fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using com.google.common.@base;
using com.google.common.primitives;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.util;
using java.util.function;
using javax.annotation;
using Attribute = System.Attribute;
using Boolean = System.Boolean;
using Double = System.Double;
using Enum = System.Enum;
using Exception = System.Exception;
using Object = java.lang.Object;
using String = java.lang.String;

namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.item
{
	/// <summary>
	/// Sealed implementation of the abstract item. Its accessor overrides return the stored fields
	/// directly, and nothing here calls the stored functions, so how they behave is decided by
	/// whatever code reads them through the accessors.
	/// </summary>
	[CheckReturnValue]
	[ParametersAreNonnullByDefault]
	[SourceFile("JOPT v#.#\\Imp\\src\\main\\java\\com\\draravan\\jopt\\util\\optimizationresultanalyzer\\advantages\\item\\CostComparisonAdvantageItem.java")]
	public sealed class CostComparisonAdvantageItem : AbstractCostComparisonAdvantageItem
	{
		/// <summary>
		/// Returned by name() and compared by string value in equalTo. Null is rejected on every
		/// path through of, the Builder and withName.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string itemName;

		/// <summary>
		/// Function that yields a Double, according to its Signature; it is only stored, returned
		/// and compared here, never invoked.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/function/Function<Lcom/draravan/jopt/member/unit/violation/a;Ljava/lang/Double;>;")]
		private Function costGetter;

		/// <summary>
		/// Whether a zero KPI value forces zero cost. When no value is given, it takes whatever the
		/// base class's own zeroKPIValueTriggerZeroCost returns.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool zeroKpiTriggersZeroCost;

		/// <summary>
		/// Takes a route cost-and-violation controller and a list of route element detail items,
		/// and returns an Optional list of route element violation containers, according to its
		/// Signature.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/function/BiFunction<Lcom/draravan/jopt/member/bucket/route/controller/costandviolation/ILogicRouteCostAndViolationController;Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/violationextraction/RouteElementViolationsContainer;>;>;>;")]
		private BiFunction routeElementsViolationExtractor;

		/// <summary>
		/// Maps a route cost-and-violation controller to an Optional route violations container.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/controller/costandviolation/ILogicRouteCostAndViolationController;Ljava/util/Optional<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/violationextraction/RouteViolationsContainer;>;>;")]
		private Function routeViolationExtractor;

		/// <summary>
		/// Maps a route to an Optional Double.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/Optional<Ljava/lang/Double;>;>;")]
		private Function directRouteValueExtractor;

		/// <summary>
		/// Compared with equals in equalTo, but by reference in withValueExtractionMode.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private ValueExtractionMode extractionMode;

		/// <summary>
		/// Plain integer identifier with no range check anywhere, so zero and negative values are
		/// accepted as given.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int valueUnit;

		/// <summary>
		/// Copies every field from a Builder that has already passed checkRequiredAttributes, so
		/// the reference fields need no second null check here. The zero-KPI flag is the one field
		/// that may be unset. If the builder's optBits bit is clear, the value comes from
		/// base.zeroKPIValueTriggerZeroCost(), which calls the base implementation directly.
		/// Calling this class's override at this point would only return the field's still-default
		/// false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private CostComparisonAdvantageItem(Builder source)
		{
			itemName = Builder.ReadName(source);
			costGetter = Builder.ReadCostGetter(source);
			routeElementsViolationExtractor = Builder.ReadRouteElementsViolationExtractor(source);
			routeViolationExtractor = Builder.ReadRouteViolationExtractor(source);
			directRouteValueExtractor = Builder.ReadDirectRouteValueExtractor(source);
			extractionMode = Builder.ReadExtractionMode(source);
			valueUnit = Builder.ReadValueUnit(source);
			zeroKpiTriggersZeroCost = (!Builder.IsZeroKpiFlagSet(source) ? base.zeroKPIValueTriggerZeroCost() : Builder.ReadZeroKpiFlag(source));
		}

		/// <summary>
		/// Used by of. Each reference argument is passed through requireNonNull, so a null throws
		/// NullPointerException with the accessor name as its message; for example, a null mode
		/// fails with "valueExtractionMode". The flag is not a parameter here, so it always takes
		/// the base class default.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/String;Ljava/util/function/Function<Lcom/draravan/jopt/member/unit/violation/a;Ljava/lang/Double;>;Ljava/util/function/BiFunction<Lcom/draravan/jopt/member/bucket/route/controller/costandviolation/ILogicRouteCostAndViolationController;Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/violationextraction/RouteElementViolationsContainer;>;>;>;Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/controller/costandviolation/ILogicRouteCostAndViolationController;Ljava/util/Optional<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/violationextraction/RouteViolationsContainer;>;>;Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/Optional<Ljava/lang/Double;>;>;Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/item/ValueExtractionMode;I)V")]
		private CostComparisonAdvantageItem(string name, Function costGetterFunction, BiFunction routeElementsViolationFunction, Function routeViolationFunction, Function directRouteValueFunction, ValueExtractionMode mode, int unitIdent)
		{
			itemName = (string)Objects.requireNonNull((object)name, "name");
			costGetter = (Function)Objects.requireNonNull((object)costGetterFunction, "costGetterFunction");
			routeElementsViolationExtractor = (BiFunction)Objects.requireNonNull((object)routeElementsViolationFunction, "optionalRouteElementsViolationExtractorFunction");
			routeViolationExtractor = (Function)Objects.requireNonNull((object)routeViolationFunction, "optionalRouteViolationExtractorFunction");
			directRouteValueExtractor = (Function)Objects.requireNonNull((object)directRouteValueFunction, "optionalDirectRouteValueExtractorFunction");
			extractionMode = (ValueExtractionMode)Objects.requireNonNull((object)mode, "valueExtractionMode");
			valueUnit = unitIdent;
			zeroKpiTriggersZeroCost = base.zeroKPIValueTriggerZeroCost();
		}

		/// <summary>
		/// Stores every argument as given, with no null checks. Its callers are the with methods,
		/// which pass along fields already held by a valid instance and check any new reference
		/// value before the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/String;Ljava/util/function/Function<Lcom/draravan/jopt/member/unit/violation/a;Ljava/lang/Double;>;ZLjava/util/function/BiFunction<Lcom/draravan/jopt/member/bucket/route/controller/costandviolation/ILogicRouteCostAndViolationController;Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/violationextraction/RouteElementViolationsContainer;>;>;>;Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/controller/costandviolation/ILogicRouteCostAndViolationController;Ljava/util/Optional<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/violationextraction/RouteViolationsContainer;>;>;Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/Optional<Ljava/lang/Double;>;>;Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/item/ValueExtractionMode;I)V")]
		private CostComparisonAdvantageItem(string name, Function costGetterFunction, bool zeroKpiFlag, BiFunction routeElementsViolationFunction, Function routeViolationFunction, Function directRouteValueFunction, ValueExtractionMode mode, int unitIdent)
		{
			itemName = name;
			costGetter = costGetterFunction;
			zeroKpiTriggersZeroCost = zeroKpiFlag;
			routeElementsViolationExtractor = routeElementsViolationFunction;
			routeViolationExtractor = routeViolationFunction;
			directRouteValueExtractor = directRouteValueFunction;
			extractionMode = mode;
			valueUnit = unitIdent;
		}

		/// <summary>
		/// Starts a staged build. The declared return type is the first stage, so a caller working
		/// through the stage interfaces must give name, cost getter, the three extractors, mode and
		/// unit in that order before build can be called. The zero-KPI flag may optionally be set
		/// on the final stage. The null argument only picks the marker-taking Builder constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static NameBuildStage builder()
		{
			return new Builder((BuilderMarker)null);
		}

		/// <summary>
		/// Returns false at the first field that differs, checked in declaration order, and true
		/// only when all eight match. The name uses string equality, the functions and mode use
		/// their own equals, and the flag and unit use ==. The caller must pass a non-null other
		/// instance, which equals guarantees through its type test.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool equalTo(int synthetic, CostComparisonAdvantageItem another)
		{
			return (!String.instancehelper_equals(itemName, (object)another.itemName) || !Object.instancehelper_equals((object)costGetter, another.costGetter) || zeroKpiTriggersZeroCost != another.zeroKpiTriggersZeroCost || !Object.instancehelper_equals((object)routeElementsViolationExtractor, another.routeElementsViolationExtractor) || !Object.instancehelper_equals((object)routeViolationExtractor, another.routeViolationExtractor) || !Object.instancehelper_equals((object)directRouteValueExtractor, another.directRouteValueExtractor) || !extractionMode.equals((object)another.extractionMode) || valueUnit != another.valueUnit) ? false : true;
		}

		/// <summary>
		/// These accessor overrides, through valueUnitIdent, return the stored references directly,
		/// so callers receive the same function objects that were supplied at construction.
		/// </summary>
		public override string name()
		{
			return itemName;
		}

		[Signature("()Ljava/util/function/Function<Lcom/draravan/jopt/member/unit/violation/a;Ljava/lang/Double;>;")]
		public override Function costGetterFunction()
		{
			return costGetter;
		}

		/// <summary>
		/// Returns the stored flag. The constructors reach the base default only through base.,
		/// never through this override.
		/// </summary>
		public override bool zeroKPIValueTriggerZeroCost()
		{
			return zeroKpiTriggersZeroCost;
		}

		[Signature("()Ljava/util/function/BiFunction<Lcom/draravan/jopt/member/bucket/route/controller/costandviolation/ILogicRouteCostAndViolationController;Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/violationextraction/RouteElementViolationsContainer;>;>;>;")]
		public override BiFunction optionalRouteElementsViolationExtractorFunction()
		{
			return routeElementsViolationExtractor;
		}

		[Signature("()Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/controller/costandviolation/ILogicRouteCostAndViolationController;Ljava/util/Optional<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/violationextraction/RouteViolationsContainer;>;>;")]
		public override Function optionalRouteViolationExtractorFunction()
		{
			return routeViolationExtractor;
		}

		[Signature("()Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/Optional<Ljava/lang/Double;>;>;")]
		public override Function optionalDirectRouteValueExtractorFunction()
		{
			return directRouteValueExtractor;
		}

		public override ValueExtractionMode valueExtractionMode()
		{
			return extractionMode;
		}

		public override int valueUnitIdent()
		{
			return valueUnit;
		}

		/// <summary>
		/// Copy-on-change. The new name is null-checked first and then compared by string value, so
		/// an equal name returns this unchanged; a different name produces a new instance with the
		/// other seven fields copied.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CostComparisonAdvantageItem withName(string value)
		{
			string newName = (string)Objects.requireNonNull((object)value, "name");
			if (String.instancehelper_equals(itemName, (object)newName))
			{
				return this;
			}
			return new CostComparisonAdvantageItem(newName, costGetter, zeroKpiTriggersZeroCost, routeElementsViolationExtractor, routeViolationExtractor, directRouteValueExtractor, extractionMode, valueUnit);
		}

		/// <summary>
		/// The comparison here is by reference and happens before the null check. Passing the
		/// current function returns this. Any other reference, including null, goes on to
		/// requireNonNull, which throws for null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/function/Function<Lcom/draravan/jopt/member/unit/violation/a;Ljava/lang/Double;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/item/CostComparisonAdvantageItem;")]
		public CostComparisonAdvantageItem withCostGetterFunction(Function value)
		{
			if (costGetter == value)
			{
				return this;
			}
			Function newValue = (Function)Objects.requireNonNull((object)value, "costGetterFunction");
			return new CostComparisonAdvantageItem(itemName, newValue, zeroKpiTriggersZeroCost, routeElementsViolationExtractor, routeViolationExtractor, directRouteValueExtractor, extractionMode, valueUnit);
		}

		/// <summary>
		/// Both flags are mapped to 0 or 1 and compared, which amounts to plain bool equality. For
		/// example, true on an item already true returns this, while false on that item builds a
		/// copy with the flag cleared.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CostComparisonAdvantageItem withZeroKPIValueTriggerZeroCost(bool value)
		{
			int flag = (value ? 1 : 0);
			if (((zeroKpiTriggersZeroCost) ? 1 : 0) == flag)
			{
				return this;
			}
			return new CostComparisonAdvantageItem(itemName, costGetter, flag != 0, routeElementsViolationExtractor, routeViolationExtractor, directRouteValueExtractor, extractionMode, valueUnit);
		}

		/// <summary>
		/// Same reference-then-null-check order as withCostGetterFunction; only the route-elements
		/// extractor changes in the copy.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/function/BiFunction<Lcom/draravan/jopt/member/bucket/route/controller/costandviolation/ILogicRouteCostAndViolationController;Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/violationextraction/RouteElementViolationsContainer;>;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/item/CostComparisonAdvantageItem;")]
		public CostComparisonAdvantageItem withOptionalRouteElementsViolationExtractorFunction(BiFunction value)
		{
			if (routeElementsViolationExtractor == value)
			{
				return this;
			}
			BiFunction newValue = (BiFunction)Objects.requireNonNull((object)value, "optionalRouteElementsViolationExtractorFunction");
			return new CostComparisonAdvantageItem(itemName, costGetter, zeroKpiTriggersZeroCost, newValue, routeViolationExtractor, directRouteValueExtractor, extractionMode, valueUnit);
		}

		/// <summary>
		/// Same pattern; only the route violation extractor changes in the copy.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/controller/costandviolation/ILogicRouteCostAndViolationController;Ljava/util/Optional<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/violationextraction/RouteViolationsContainer;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/item/CostComparisonAdvantageItem;")]
		public CostComparisonAdvantageItem withOptionalRouteViolationExtractorFunction(Function value)
		{
			if (routeViolationExtractor == value)
			{
				return this;
			}
			Function newValue = (Function)Objects.requireNonNull((object)value, "optionalRouteViolationExtractorFunction");
			return new CostComparisonAdvantageItem(itemName, costGetter, zeroKpiTriggersZeroCost, routeElementsViolationExtractor, newValue, directRouteValueExtractor, extractionMode, valueUnit);
		}

		/// <summary>
		/// Same pattern; only the direct route value extractor changes in the copy.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/Optional<Ljava/lang/Double;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/item/CostComparisonAdvantageItem;")]
		public CostComparisonAdvantageItem withOptionalDirectRouteValueExtractorFunction(Function value)
		{
			if (directRouteValueExtractor == value)
			{
				return this;
			}
			Function newValue = (Function)Objects.requireNonNull((object)value, "optionalDirectRouteValueExtractorFunction");
			return new CostComparisonAdvantageItem(itemName, costGetter, zeroKpiTriggersZeroCost, routeElementsViolationExtractor, routeViolationExtractor, newValue, extractionMode, valueUnit);
		}

		/// <summary>
		/// Here the null check runs first and the comparison is by reference, so passing the same
		/// mode object returns this.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CostComparisonAdvantageItem withValueExtractionMode(ValueExtractionMode value)
		{
			ValueExtractionMode newValue = (ValueExtractionMode)Objects.requireNonNull((object)value, "valueExtractionMode");
			if (extractionMode == newValue)
			{
				return this;
			}
			return new CostComparisonAdvantageItem(itemName, costGetter, zeroKpiTriggersZeroCost, routeElementsViolationExtractor, routeViolationExtractor, directRouteValueExtractor, newValue, valueUnit);
		}

		/// <summary>
		/// Compares ints by value. Any int is accepted, and an equal value returns this.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CostComparisonAdvantageItem withValueUnitIdent(int value)
		{
			if (valueUnit == value)
			{
				return this;
			}
			return new CostComparisonAdvantageItem(itemName, costGetter, zeroKpiTriggersZeroCost, routeElementsViolationExtractor, routeViolationExtractor, directRouteValueExtractor, extractionMode, value);
		}

		/// <summary>
		/// The identity check short-circuits first. Otherwise obj must be a
		/// CostComparisonAdvantageItem, which also makes null return false. An instance of any
		/// other subclass of the abstract type never equals this one, even when every accessor
		/// matches.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals([Nullable] object obj)
		{
			if (this == obj)
			{
				return true;
			}
			return (!(obj is CostComparisonAdvantageItem) || !equalTo(0, (CostComparisonAdvantageItem)obj)) ? false : true;
		}

		/// <summary>
		/// Folds the eight field hashes, in equalTo's order, using hash += (hash &lt;&lt; 5) + h,
		/// which is hash * 33 + h with int overflow wrapping silently. Worked step: from 5381, a
		/// field hash of 7 gives 5381 + 172192 + 7 = 177580. Booleans.hashCode yields 1231 for true
		/// and 1237 for false. Every field equalTo compares is folded in, so equal instances hash
		/// equally as long as the stored functions keep equals and hashCode consistent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			int hash = 5381;
			hash += (hash << 5) + String.instancehelper_hashCode(itemName);
			hash += (hash << 5) + Object.instancehelper_hashCode(costGetter);
			hash += (hash << 5) + Booleans.hashCode(zeroKpiTriggersZeroCost);
			hash += (hash << 5) + Object.instancehelper_hashCode(routeElementsViolationExtractor);
			hash += (hash << 5) + Object.instancehelper_hashCode(routeViolationExtractor);
			hash += (hash << 5) + Object.instancehelper_hashCode(directRouteValueExtractor);
			hash += (hash << 5) + extractionMode.hashCode();
			return hash + (hash << 5) + valueUnit;
		}

		/// <summary>
		/// Lists all eight fields under their accessor names, with the functions printed through
		/// their own toString.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return MoreObjects.toStringHelper("CostComparisonAdvantageItem").omitNullValues().add("name", (object)itemName)
				.add("costGetterFunction", costGetter)
				.add("zeroKPIValueTriggerZeroCost", zeroKpiTriggersZeroCost)
				.add("optionalRouteElementsViolationExtractorFunction", routeElementsViolationExtractor)
				.add("optionalRouteViolationExtractorFunction", routeViolationExtractor)
				.add("optionalDirectRouteValueExtractorFunction", directRouteValueExtractor)
				.add("valueExtractionMode", extractionMode)
				.add("valueUnitIdent", valueUnit)
				.toString();
		}

		/// <summary>
		/// Factory that bypasses the Builder's ordering and once-only checks but still rejects null
		/// references. The zero-KPI flag cannot be passed here; it takes the base default, and
		/// withZeroKPIValueTriggerZeroCost can change it afterwards.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/String;Ljava/util/function/Function<Lcom/draravan/jopt/member/unit/violation/a;Ljava/lang/Double;>;Ljava/util/function/BiFunction<Lcom/draravan/jopt/member/bucket/route/controller/costandviolation/ILogicRouteCostAndViolationController;Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/violationextraction/RouteElementViolationsContainer;>;>;>;Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/controller/costandviolation/ILogicRouteCostAndViolationController;Ljava/util/Optional<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/violationextraction/RouteViolationsContainer;>;>;Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/Optional<Ljava/lang/Double;>;>;Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/item/ValueExtractionMode;I)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/item/CostComparisonAdvantageItem;")]
		public static CostComparisonAdvantageItem of(string name, Function costGetterFunction, BiFunction routeElementsViolationFunction, Function routeViolationFunction, Function directRouteValueFunction, ValueExtractionMode mode, int unitIdent)
		{
			return new CostComparisonAdvantageItem(name, costGetterFunction, routeElementsViolationFunction, routeViolationFunction, directRouteValueFunction, mode, unitIdent);
		}

		/// <summary>
		/// An instance that is already this class is returned as is; its fields are assigned only
		/// in constructors. Any other implementation is copied through the Builder, cast from the
		/// stage interface to the concrete type so the setters can be called in any order. The flag
		/// is copied explicitly, so the copy keeps the source's flag rather than the base default.
		/// A null component from the source makes a setter throw, and build demands all seven
		/// required values.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static CostComparisonAdvantageItem copyOf(AbstractCostComparisonAdvantageItem instance)
		{
			if (instance is CostComparisonAdvantageItem)
			{
				return (CostComparisonAdvantageItem)instance;
			}
			return ((Builder)builder()).name(instance.name()).costGetterFunction(instance.costGetterFunction()).zeroKPIValueTriggerZeroCost(instance.zeroKPIValueTriggerZeroCost())
				.optionalRouteElementsViolationExtractorFunction(instance.optionalRouteElementsViolationExtractorFunction())
				.optionalRouteViolationExtractorFunction(instance.optionalRouteViolationExtractorFunction())
				.optionalDirectRouteValueExtractorFunction(instance.optionalDirectRouteValueExtractorFunction())
				.valueExtractionMode(instance.valueExtractionMode())
				.valueUnitIdent(instance.valueUnitIdent())
				.build();
		}

		/// <summary>
		/// Called only from Builder.build, after checkRequiredAttributes. The marker parameter
		/// gives it a signature distinct from the private Builder-taking constructor, which it
		/// forwards to.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Synthetic)]
		internal CostComparisonAdvantageItem(Builder source, BuilderMarker marker)
			: this(source)
		{
		}

		/// <summary>
		/// Strict setter object. Each attribute may be set once, a second set throws
		/// IllegalStateException, and build requires all seven required attributes. It implements
		/// every stage interface, so the same Builder serves as each stage in turn. Nothing resets
		/// initBits, so a second call to build returns another instance with the same values.
		/// </summary>
		[CheckReturnValue]
		[ParametersAreNonnullByDefault]
		[SourceFile("JOPT v#.#\\Imp\\src\\main\\java\\com\\draravan\\jopt\\util\\optimizationresultanalyzer\\advantages\\item\\CostComparisonAdvantageItem.java")]
		[Implements(new string[] { "com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem$BuildFinal", "com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem$CostGetterFunctionBuildStage", "com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem$NameBuildStage", "com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem$OptionalDirectRouteValueExtractorFunctionBuildStage", "com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem$OptionalRouteElementsViolationExtractorFunctionBuildStage", "com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem$OptionalRouteViolationExtractorFunctionBuildStage", "com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem$ValueExtractionModeBuildStage", "com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem$ValueUnitIdentBuildStage" })]
		public sealed class Builder : Object, BuildFinal, CostGetterFunctionBuildStage, NameBuildStage, OptionalDirectRouteValueExtractorFunctionBuildStage, OptionalRouteElementsViolationExtractorFunctionBuildStage, OptionalRouteViolationExtractorFunctionBuildStage, ValueExtractionModeBuildStage, ValueUnitIdentBuildStage
		{
			// One bit per required attribute, powers of two from 1 to 64. Their sum, 127, is the
			// starting value of initBits. The setters and IsSet tests use the same values as
			// literals.
			private const long INIT_BIT_NAME = 1L;

			private const long INIT_BIT_COST_GETTER_FUNCTION = 2L;

			private const long INIT_BIT_OPTIONAL_ROUTE_ELEMENTS_VIOLATION_EXTRACTOR_FUNCTION = 4L;

			private const long INIT_BIT_OPTIONAL_ROUTE_VIOLATION_EXTRACTOR_FUNCTION = 8L;

			private const long INIT_BIT_OPTIONAL_DIRECT_ROUTE_VALUE_EXTRACTOR_FUNCTION = 16L;

			private const long INIT_BIT_VALUE_EXTRACTION_MODE = 32L;

			private const long INIT_BIT_VALUE_UNIT_IDENT = 64L;

			// The single optional attribute is tracked in its own word, optBits, so it never
			// blocks build.
			private const long OPT_BIT_ZERO_K_P_I_VALUE_TRIGGER_ZERO_COST = 1L;

			// A set bit means the attribute is still missing. Each setter clears its bit by ANDing
			// with the complement: name uses -2L (~1L), cost getter -3L (~2L), and so on up to
			// unit with -65L (~64L). Example: after name and cost getter, 127 becomes 124, and
			// build would still report five missing attributes.
			private long initBits;

			// Works the opposite way to initBits: bit 1 becomes set once the zero-KPI flag has
			// been given.
			private long optBits;

			// Held until build. Each field is null or zero until its setter runs, hence Nullable
			// here while the outer class's fields carry no such mark.
			[Nullable]
			private string itemName;

			[Signature("Ljava/util/function/Function<Lcom/draravan/jopt/member/unit/violation/a;Ljava/lang/Double;>;")]
			[Nullable]
			private Function costGetter;

			// Meaningful only when bit 1 of optBits is set. Otherwise its false default is ignored
			// and the outer constructor uses the base default.
			private bool zeroKpiFlag;

			[Signature("Ljava/util/function/BiFunction<Lcom/draravan/jopt/member/bucket/route/controller/costandviolation/ILogicRouteCostAndViolationController;Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/violationextraction/RouteElementViolationsContainer;>;>;>;")]
			[Nullable]
			private BiFunction routeElementsViolationExtractor;

			[Signature("Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/controller/costandviolation/ILogicRouteCostAndViolationController;Ljava/util/Optional<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/violationextraction/RouteViolationsContainer;>;>;")]
			[Nullable]
			private Function routeViolationExtractor;

			[Signature("Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/Optional<Ljava/lang/Double;>;>;")]
			[Nullable]
			private Function directRouteValueExtractor;

			[Nullable]
			private ValueExtractionMode extractionMode;

			// Zero until set, but zero is also a legal unit, so whether it was set is read from
			// bit 64 of initBits, not from this field.
			private int valueUnit;

			// Chains to the private constructor so that initBits starts at 127.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Synthetic)]
			internal Builder(BuilderMarker marker)
				: this()
			{
			}

			// These static readers, through ReadZeroKpiFlag, return raw field values for the outer
			// constructor with no checks. They rely on build having already run
			// checkRequiredAttributes.
			[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			internal static string ReadName(Builder source)
			{
				return source.itemName;
			}

			[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			internal static Function ReadCostGetter(Builder source)
			{
				return source.costGetter;
			}

			[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			internal static BiFunction ReadRouteElementsViolationExtractor(Builder source)
			{
				return source.routeElementsViolationExtractor;
			}

			[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			internal static Function ReadRouteViolationExtractor(Builder source)
			{
				return source.routeViolationExtractor;
			}

			[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			internal static Function ReadDirectRouteValueExtractor(Builder source)
			{
				return source.directRouteValueExtractor;
			}

			[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			internal static ValueExtractionMode ReadExtractionMode(Builder source)
			{
				return source.extractionMode;
			}

			[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			internal static int ReadValueUnit(Builder source)
			{
				return source.valueUnit;
			}

			// Lets the outer constructor tell an explicit false from an unset flag, which the flag
			// field alone cannot do.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			internal static bool IsZeroKpiFlagSet(Builder source)
			{
				return source.zeroKPIValueTriggerZeroCostIsSet();
			}

			[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			internal static bool ReadZeroKpiFlag(Builder source)
			{
				return source.zeroKpiFlag;
			}

			// Validates first, so an incomplete builder throws IllegalStateException listing what
			// is missing, and no instance is created.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public CostComparisonAdvantageItem build()
			{
				checkRequiredAttributes();
				return new CostComparisonAdvantageItem(this, (BuilderMarker)null);
			}

			// Order matters here. The duplicate check runs before the null check, so a second call
			// throws IllegalStateException even with null. A null first call throws
			// NullPointerException before the bit is cleared, leaving the attribute still settable
			// and still missing.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(Ljava/util/function/Function<Lcom/draravan/jopt/member/unit/violation/a;Ljava/lang/Double;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/item/CostComparisonAdvantageItem$Builder;")]
			public Builder costGetterFunction(Function function)
			{
				checkNotIsSet(costGetterFunctionIsSet(), "costGetterFunction");
				costGetter = (Function)Objects.requireNonNull((object)function, "costGetterFunction");
				initBits &= -3L;
				return this;
			}

			// Same once-only, non-null rule as the cost getter; clears bit 1.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder name(string value)
			{
				checkNotIsSet(nameIsSet(), "name");
				itemName = (string)Objects.requireNonNull((object)value, "name");
				initBits &= -2L;
				return this;
			}

			// Same rule; clears bit 16 with -17L, which is ~16L.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/Optional<Ljava/lang/Double;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/item/CostComparisonAdvantageItem$Builder;")]
			public Builder optionalDirectRouteValueExtractorFunction(Function function)
			{
				checkNotIsSet(optionalDirectRouteValueExtractorFunctionIsSet(), "optionalDirectRouteValueExtractorFunction");
				directRouteValueExtractor = (Function)Objects.requireNonNull((object)function, "optionalDirectRouteValueExtractorFunction");
				initBits &= -17L;
				return this;
			}

			// Same rule; clears bit 4 with -5L, which is ~4L.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(Ljava/util/function/BiFunction<Lcom/draravan/jopt/member/bucket/route/controller/costandviolation/ILogicRouteCostAndViolationController;Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/violationextraction/RouteElementViolationsContainer;>;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/item/CostComparisonAdvantageItem$Builder;")]
			public Builder optionalRouteElementsViolationExtractorFunction(BiFunction function)
			{
				checkNotIsSet(optionalRouteElementsViolationExtractorFunctionIsSet(), "optionalRouteElementsViolationExtractorFunction");
				routeElementsViolationExtractor = (BiFunction)Objects.requireNonNull((object)function, "optionalRouteElementsViolationExtractorFunction");
				initBits &= -5L;
				return this;
			}

			// Same rule; clears bit 8 with -9L, which is ~8L.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/controller/costandviolation/ILogicRouteCostAndViolationController;Ljava/util/Optional<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/violationextraction/RouteViolationsContainer;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/item/CostComparisonAdvantageItem$Builder;")]
			public Builder optionalRouteViolationExtractorFunction(Function function)
			{
				checkNotIsSet(optionalRouteViolationExtractorFunctionIsSet(), "optionalRouteViolationExtractorFunction");
				routeViolationExtractor = (Function)Objects.requireNonNull((object)function, "optionalRouteViolationExtractorFunction");
				initBits &= -9L;
				return this;
			}

			// Same rule; clears bit 32 with -33L, which is ~32L.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder valueExtractionMode(ValueExtractionMode mode)
			{
				checkNotIsSet(valueExtractionModeIsSet(), "valueExtractionMode");
				extractionMode = (ValueExtractionMode)Objects.requireNonNull((object)mode, "valueExtractionMode");
				initBits &= -33L;
				return this;
			}

			// Once-only but with no null or range check, since the value is an int; clears bit 64
			// with -65L.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder valueUnitIdent(int unitIdent)
			{
				checkNotIsSet(valueUnitIdentIsSet(), "valueUnitIdent");
				valueUnit = unitIdent;
				initBits &= -65L;
				return this;
			}

			// Optional attribute: it stores the flag and sets bit 1 in optBits instead of clearing
			// a required bit. build therefore works whether or not this is called, but calling it
			// twice still throws.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder zeroKPIValueTriggerZeroCost(bool value)
			{
				int flag = (value ? 1 : 0);
				checkNotIsSet(zeroKPIValueTriggerZeroCostIsSet(), "zeroKPIValueTriggerZeroCost");
				zeroKpiFlag = (flag != 0);
				optBits |= 1L;
				return this;
			}

			// 127 marks all seven required attributes as missing.
			[MethodImpl(MethodImplOptions.NoInlining)]
			private Builder()
			{
				initBits = 127L;
			}

			// Shared once-only guard for every setter. The exception message ends with the
			// attribute name, for example "...attribute is already set: name".
			[MethodImpl(MethodImplOptions.NoInlining)]
			private static void checkNotIsSet(bool isSet, string attributeName)
			{
				int alreadySet = (isSet ? 1 : 0);
				if (alreadySet != 0)
				{
					string text = String.instancehelper_concat("Builder of CostComparisonAdvantageItem is strict, attribute is already set: ", attributeName);
					throw new IllegalStateException(text);
				}
			}

			// Any bit still set in initBits means a required attribute was never supplied.
			[MethodImpl(MethodImplOptions.NoInlining)]
			private void checkRequiredAttributes()
			{
				if (initBits != 0L)
				{
					string text = formatRequiredAttributesMessage();
					throw new IllegalStateException(text);
				}
			}

			// Each required IsSet test reads its own bit, where a cleared bit means set. Example:
			// initBits 124 has bits 1 and 2 clear, so name and cost getter count as set and the
			// rest do not.
			private bool costGetterFunctionIsSet()
			{
				return (initBits & 2L) == 0L;
			}

			// Collects missing attribute names in declaration order and appends the list's string
			// form. Example: with everything but the unit set, the message ends with
			// "[valueUnitIdent]".
			[MethodImpl(MethodImplOptions.NoInlining)]
			private string formatRequiredAttributesMessage()
			{
				ArrayList attributes = new ArrayList();
				if (!nameIsSet())
				{
					((List)attributes).add((object)"name");
				}
				if (!costGetterFunctionIsSet())
				{
					((List)attributes).add((object)"costGetterFunction");
				}
				if (!optionalRouteElementsViolationExtractorFunctionIsSet())
				{
					((List)attributes).add((object)"optionalRouteElementsViolationExtractorFunction");
				}
				if (!optionalRouteViolationExtractorFunctionIsSet())
				{
					((List)attributes).add((object)"optionalRouteViolationExtractorFunction");
				}
				if (!optionalDirectRouteValueExtractorFunctionIsSet())
				{
					((List)attributes).add((object)"optionalDirectRouteValueExtractorFunction");
				}
				if (!valueExtractionModeIsSet())
				{
					((List)attributes).add((object)"valueExtractionMode");
				}
				if (!valueUnitIdentIsSet())
				{
					((List)attributes).add((object)"valueUnitIdent");
				}
				return new StringBuilder().append("Cannot build CostComparisonAdvantageItem, some of required attributes are not set ").append((object)attributes).toString();
			}

			private bool nameIsSet()
			{
				return (initBits & 1L) == 0L;
			}

			private bool optionalDirectRouteValueExtractorFunctionIsSet()
			{
				return (initBits & 0x10) == 0;
			}

			private bool optionalRouteElementsViolationExtractorFunctionIsSet()
			{
				return (initBits & 4L) == 0L;
			}

			private bool optionalRouteViolationExtractorFunctionIsSet()
			{
				return (initBits & 8) == 0;
			}

			private bool valueExtractionModeIsSet()
			{
				return (initBits & 0x20) == 0;
			}

			private bool valueUnitIdentIsSet()
			{
				return (initBits & 0x40) == 0;
			}

			// Opposite sense from the required tests: the flag counts as set when its bit is
			// present in optBits.
			private bool zeroKPIValueTriggerZeroCostIsSet()
			{
				return ((optBits & 1) != 0) ? true : false;
			}

			// These forwarding methods, through AsBuildFinalFromZeroKpi, call the concrete setters
			// and return the same Builder typed as the next stage. Stage calls and direct Builder
			// calls therefore go through the same once-only and null checks.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public CostGetterFunctionBuildStage AsCostGetterStage(string value)
			{
				return name(value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public OptionalRouteElementsViolationExtractorFunctionBuildStage AsRouteElementsViolationStage(Function function)
			{
				return costGetterFunction(function);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public OptionalRouteViolationExtractorFunctionBuildStage AsRouteViolationStage(BiFunction function)
			{
				return optionalRouteElementsViolationExtractorFunction(function);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public OptionalDirectRouteValueExtractorFunctionBuildStage AsDirectRouteValueStage(Function function)
			{
				return optionalRouteViolationExtractorFunction(function);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public ValueExtractionModeBuildStage AsExtractionModeStage(Function function)
			{
				return optionalDirectRouteValueExtractorFunction(function);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public ValueUnitIdentBuildStage AsValueUnitStage(ValueExtractionMode mode)
			{
				return valueExtractionMode(mode);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public BuildFinal AsBuildFinalFromValueUnit(int unitIdent)
			{
				return valueUnitIdent(unitIdent);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public BuildFinal AsBuildFinalFromZeroKpi(bool value)
			{
				int flag = (value ? 1 : 0);
				return zeroKPIValueTriggerZeroCost(flag != 0);
			}

			// Explicit interface implementations. Each stage method returns the next stage's type,
			// which is what fixes the call order at compile time for callers starting from
			// builder().
			BuildFinal BuildFinal.zeroKPIValueTriggerZeroCost(bool value)
			{
				return AsBuildFinalFromZeroKpi(value);
			}

			OptionalRouteElementsViolationExtractorFunctionBuildStage CostGetterFunctionBuildStage.costGetterFunction(Function function)
			{
				return AsRouteElementsViolationStage(function);
			}

			CostGetterFunctionBuildStage NameBuildStage.name(string value)
			{
				return AsCostGetterStage(value);
			}

			ValueExtractionModeBuildStage OptionalDirectRouteValueExtractorFunctionBuildStage.optionalDirectRouteValueExtractorFunction(Function function)
			{
				return AsExtractionModeStage(function);
			}

			OptionalRouteViolationExtractorFunctionBuildStage OptionalRouteElementsViolationExtractorFunctionBuildStage.optionalRouteElementsViolationExtractorFunction(BiFunction function)
			{
				return AsRouteViolationStage(function);
			}

			OptionalDirectRouteValueExtractorFunctionBuildStage OptionalRouteViolationExtractorFunctionBuildStage.optionalRouteViolationExtractorFunction(Function function)
			{
				return AsDirectRouteValueStage(function);
			}

			ValueUnitIdentBuildStage ValueExtractionModeBuildStage.valueExtractionMode(ValueExtractionMode mode)
			{
				return AsValueUnitStage(mode);
			}

			BuildFinal ValueUnitIdentBuildStage.valueUnitIdent(int unitIdent)
			{
				return AsBuildFinalFromValueUnit(unitIdent);
			}
		}

		/// <summary>
		/// Empty type used only as a parameter type, always passed as null, so that builder() and
		/// build reach constructors distinct from the private ones.
		/// </summary>
		[SpecialName]
		[InnerClass(null, Modifiers.Static | Modifiers.Synthetic)]
		[EnclosingMethod(null, null, null)]
		[SourceFile("JOPT v#.#\\Imp\\src\\main\\java\\com\\draravan\\jopt\\util\\optimizationresultanalyzer\\advantages\\item\\CostComparisonAdvantageItem.java")]
		[Modifiers(Modifiers.Super | Modifiers.Synthetic)]
		internal class BuilderMarker : Object
		{
			internal BuilderMarker()
			{
			}
		}

		/// <summary>
		/// Final stage. The flag may be set here, and that call returns BuildFinal again so build
		/// stays reachable.
		/// </summary>
		[SourceFile("JOPT v#.#\\Imp\\src\\main\\java\\com\\draravan\\jopt\\util\\optimizationresultanalyzer\\advantages\\item\\CostComparisonAdvantageItem.java")]
		public interface BuildFinal
		{
			BuildFinal zeroKPIValueTriggerZeroCost(bool value);

			CostComparisonAdvantageItem build();
		}

		/// <summary>
		/// Second stage, reached after name.
		/// </summary>
		[SourceFile("JOPT v#.#\\Imp\\src\\main\\java\\com\\draravan\\jopt\\util\\optimizationresultanalyzer\\advantages\\item\\CostComparisonAdvantageItem.java")]
		public interface CostGetterFunctionBuildStage
		{
			[Signature("(Ljava/util/function/Function<Lcom/draravan/jopt/member/unit/violation/a;Ljava/lang/Double;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/item/CostComparisonAdvantageItem$OptionalRouteElementsViolationExtractorFunctionBuildStage;")]
			OptionalRouteElementsViolationExtractorFunctionBuildStage costGetterFunction(Function function);
		}

		/// <summary>
		/// First stage, returned by builder().
		/// </summary>
		[SourceFile("JOPT v#.#\\Imp\\src\\main\\java\\com\\draravan\\jopt\\util\\optimizationresultanalyzer\\advantages\\item\\CostComparisonAdvantageItem.java")]
		public interface NameBuildStage
		{
			CostGetterFunctionBuildStage name(string value);
		}

		/// <summary>
		/// Fifth stage, reached after the route violation extractor.
		/// </summary>
		[SourceFile("JOPT v#.#\\Imp\\src\\main\\java\\com\\draravan\\jopt\\util\\optimizationresultanalyzer\\advantages\\item\\CostComparisonAdvantageItem.java")]
		public interface OptionalDirectRouteValueExtractorFunctionBuildStage
		{
			[Signature("(Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/Optional<Ljava/lang/Double;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/item/CostComparisonAdvantageItem$ValueExtractionModeBuildStage;")]
			ValueExtractionModeBuildStage optionalDirectRouteValueExtractorFunction(Function function);
		}

		/// <summary>
		/// Third stage, reached after the cost getter.
		/// </summary>
		[SourceFile("JOPT v#.#\\Imp\\src\\main\\java\\com\\draravan\\jopt\\util\\optimizationresultanalyzer\\advantages\\item\\CostComparisonAdvantageItem.java")]
		public interface OptionalRouteElementsViolationExtractorFunctionBuildStage
		{
			[Signature("(Ljava/util/function/BiFunction<Lcom/draravan/jopt/member/bucket/route/controller/costandviolation/ILogicRouteCostAndViolationController;Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/violationextraction/RouteElementViolationsContainer;>;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/item/CostComparisonAdvantageItem$OptionalRouteViolationExtractorFunctionBuildStage;")]
			OptionalRouteViolationExtractorFunctionBuildStage optionalRouteElementsViolationExtractorFunction(BiFunction function);
		}

		/// <summary>
		/// Fourth stage, reached after the route-elements extractor.
		/// </summary>
		[SourceFile("JOPT v#.#\\Imp\\src\\main\\java\\com\\draravan\\jopt\\util\\optimizationresultanalyzer\\advantages\\item\\CostComparisonAdvantageItem.java")]
		public interface OptionalRouteViolationExtractorFunctionBuildStage
		{
			[Signature("(Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/controller/costandviolation/ILogicRouteCostAndViolationController;Ljava/util/Optional<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/violationextraction/RouteViolationsContainer;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/item/CostComparisonAdvantageItem$OptionalDirectRouteValueExtractorFunctionBuildStage;")]
			OptionalDirectRouteValueExtractorFunctionBuildStage optionalRouteViolationExtractorFunction(Function function);
		}

		/// <summary>
		/// Sixth stage, reached after the direct route value extractor.
		/// </summary>
		[SourceFile("JOPT v#.#\\Imp\\src\\main\\java\\com\\draravan\\jopt\\util\\optimizationresultanalyzer\\advantages\\item\\CostComparisonAdvantageItem.java")]
		public interface ValueExtractionModeBuildStage
		{
			ValueUnitIdentBuildStage valueExtractionMode(ValueExtractionMode mode);
		}

		/// <summary>
		/// Seventh stage; supplying the unit reaches BuildFinal.
		/// </summary>
		[SourceFile("JOPT v#.#\\Imp\\src\\main\\java\\com\\draravan\\jopt\\util\\optimizationresultanalyzer\\advantages\\item\\CostComparisonAdvantageItem.java")]
		public interface ValueUnitIdentBuildStage
		{
			BuildFinal valueUnitIdent(int unitIdent);
		}
	}
}
