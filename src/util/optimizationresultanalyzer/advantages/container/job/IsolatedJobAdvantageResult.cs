/*
 * Holds an immutable result for one job: a required base cost and unit identifier, a list of
 * invoked restriction ids, and four optional parts (a base identifier, a joined routes summary, a
 * list of per-routes results, and a map from restriction id to per-route results). Instances come
 * from the staged Builder, from the of factories that unwrap Optionals, or from copyOf. The staged
 * Builder forces baseCost, then unitIdent, before the optional setters and build become reachable.
 * The with methods return a new instance that differs in one attribute, or the same instance when
 * nothing would change. Optional parts are kept as nullable fields and handed out wrapped in
 * Optional, and equality and hashing cover all seven attributes.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using com.draravan.jopt.member.unit.violation;
using com.google.common.collect;
using com.google.common.primitives;
using IKVM.Attributes;
using java.lang;
using java.util;
using javax.annotation;

namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job
{
	[SourceFile(null)]
	[ParametersAreNonnullByDefault]
	[CheckReturnValue]
	public sealed partial class IsolatedJobAdvantageResult : AbstractIsolatedJobAdvantageResult
	{
		/// <summary>
		/// Compared in equalTo and withBaseCost by raw bit pattern rather than by ==, so NaN
		/// matches NaN while 0.0 and -0.0 count as different.
		/// </summary>
		private readonly double baseCostValue;

		private readonly int unitIdentValue;

		/// <summary>
		/// Every construction path in this class supplies an ImmutableList here, so equalTo and
		/// hashCode call its methods without a null check.
		/// </summary>
		private readonly ImmutableList invokedRestrictionIdsValue;

		/// <summary>
		/// Nullable: null stands for an absent base identifier, which baseIdent() reports as an
		/// empty Optional.
		/// </summary>
		private readonly string baseIdentValue;

		/// <summary>
		/// Nullable like baseIdentValue; the with methods compare it by reference, not by equals.
		/// </summary>
		private readonly IViolationMetrics joinedBaseRoutesSummaryValue;

		/// <summary>
		/// Nullable list of per-routes results. It is stored as given, so later changes to the
		/// caller's list show through this object.
		/// </summary>
		private readonly List routesSingleAdvantagesResultsValue;

		/// <summary>
		/// Nullable map from restriction id to per-route results, also held by reference as given.
		/// </summary>
		private readonly Map restrictionIdSingleAdvantagesMapValue;

		/// <summary>
		/// Serves only as a parameter type that sets apart the overloads taking it; every shown
		/// caller passes null for it.
		/// </summary>
		[SourceFile(null)]
		internal class ConstructionMarker : Object
		{
			internal ConstructionMarker()
			{
				throw null;
			}
		}

		/// <summary>
		/// Mutable builder where each attribute may be set only once; a second call throws
		/// IllegalStateException, while restriction ids keep accumulating. Two bit masks record
		/// which attributes have been set, and build checks only the required mask.
		/// </summary>
		[SourceFile(null)]
		[Implements(new string[] { "com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.IsolatedJobAdvantageResult$BaseCostBuildStage", "com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.IsolatedJobAdvantageResult$BuildFinal", "com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.IsolatedJobAdvantageResult$UnitIdentBuildStage" })]
		public sealed class Builder : Object, BaseCostBuildStage, BuildFinal, UnitIdentBuildStage
		{
			// Bits of required attributes still missing: 1 for baseCost, 2 for unitIdent. Build
			// succeeds only when this reaches zero.
			private long initBits;

			// Bits of optional attributes already set: 1 baseIdent, 2 joinedBaseRoutesSummary, 4
			// routesSingleAdvantagesResults, 8 restrictionIdSingleAdvantagesMap. It only guards
			// against setting twice; build never checks it.
			private long optBits;

			// Collects ids across any number of add calls; it becomes an ImmutableList only inside
			// build.
			private ImmutableList.Builder invokedRestrictionIds;

			private double baseCostValue;

			private int unitIdentValue;

			private string baseIdentValue;

			private IViolationMetrics joinedBaseRoutesSummaryValue;

			private List routesSingleAdvantagesResultsValue;

			private Map restrictionIdSingleAdvantagesMapValue;

			// Reached from builder(); the marker is ignored and the private constructor sets up
			// the initial state.
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Builder(ConstructionMarker marker)
				: this()
			{
			}

			// Each stage interface method forwards to the matching Step method, which forwards to
			// the public setter. Both the staged path and direct calls therefore share the same
			// set-once and null checks.
			UnitIdentBuildStage BaseCostBuildStage.baseCost(double value)
			{
				return BaseCostStep(value);
			}

			BuildFinal UnitIdentBuildStage.unitIdent(int value)
			{
				return UnitIdentStep(value);
			}

			BuildFinal BuildFinal.addInvokedRestrictionIds(string value)
			{
				return AddInvokedRestrictionIdsStep(value);
			}

			BuildFinal BuildFinal.addInvokedRestrictionIds(string[] strarr)
			{
				return AddInvokedRestrictionIdsStep(strarr);
			}

			BuildFinal BuildFinal.addAllInvokedRestrictionIds(Iterable ids)
			{
				return AddAllInvokedRestrictionIdsStep(ids);
			}

			BuildFinal BuildFinal.baseIdent(string str)
			{
				return BaseIdentStep(str);
			}

			BuildFinal BuildFinal.baseIdent(Optional optional)
			{
				return BaseIdentStep(optional);
			}

			BuildFinal BuildFinal.joinedBaseRoutesSummary(IViolationMetrics summary)
			{
				return JoinedBaseRoutesSummaryStep(summary);
			}

			BuildFinal BuildFinal.joinedBaseRoutesSummary(Optional optional)
			{
				return JoinedBaseRoutesSummaryStep(optional);
			}

			BuildFinal BuildFinal.routesSingleAdvantagesResults(List list)
			{
				return RoutesSingleAdvantagesResultsStep(list);
			}

			BuildFinal BuildFinal.routesSingleAdvantagesResults(Optional optional)
			{
				return RoutesSingleAdvantagesResultsStep(optional);
			}

			BuildFinal BuildFinal.restrictionIdSingleAdvantagesMap(Map map)
			{
				return RestrictionIdSingleAdvantagesMapStep(map);
			}

			BuildFinal BuildFinal.restrictionIdSingleAdvantagesMap(Optional optional)
			{
				return RestrictionIdSingleAdvantagesMapStep(optional);
			}

			// Public forwarding hooks: each calls the public setter of the same attribute and
			// returns the builder typed as the next stage. The baseCost hook returns the unitIdent
			// stage, and all the rest return the final stage.
			[EditorBrowsable(EditorBrowsableState.Never)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public UnitIdentBuildStage BaseCostStep(double value)
			{
				return baseCost(value);
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public BuildFinal UnitIdentStep(int value)
			{
				return unitIdent(value);
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public BuildFinal RestrictionIdSingleAdvantagesMapStep(Optional optional)
			{
				return restrictionIdSingleAdvantagesMap(optional);
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public BuildFinal RestrictionIdSingleAdvantagesMapStep(Map map)
			{
				return restrictionIdSingleAdvantagesMap(map);
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public BuildFinal RoutesSingleAdvantagesResultsStep(Optional optional)
			{
				return routesSingleAdvantagesResults(optional);
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public BuildFinal RoutesSingleAdvantagesResultsStep(List list)
			{
				return routesSingleAdvantagesResults(list);
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public BuildFinal JoinedBaseRoutesSummaryStep(Optional optional)
			{
				return joinedBaseRoutesSummary(optional);
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public BuildFinal JoinedBaseRoutesSummaryStep(IViolationMetrics summary)
			{
				return joinedBaseRoutesSummary(summary);
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public BuildFinal BaseIdentStep(Optional optional)
			{
				return baseIdent(optional);
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public BuildFinal BaseIdentStep(string str)
			{
				return baseIdent(str);
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public BuildFinal AddAllInvokedRestrictionIdsStep(Iterable ids)
			{
				return addAllInvokedRestrictionIds(ids);
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public BuildFinal AddInvokedRestrictionIdsStep(string[] strarr)
			{
				return addInvokedRestrictionIds(strarr);
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public BuildFinal AddInvokedRestrictionIdsStep(string str)
			{
				return addInvokedRestrictionIds(str);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private Builder()
			{
				// 3 marks both required attributes as missing; optBits starts at zero, so no
				// optional attribute counts as set.
				initBits = 3L;
				invokedRestrictionIds = ImmutableList.builder();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(Ljava/lang/Iterable<Ljava/lang/String;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/IsolatedJobAdvantageResult$Builder;")]
			public Builder addAllInvokedRestrictionIds(Iterable ids)
			{
				// Appends every id from the Iterable in order. There is no set-once check, so
				// repeated calls keep appending and duplicates are kept.
				invokedRestrictionIds.addAll(ids);
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder addInvokedRestrictionIds(string str)
			{
				invokedRestrictionIds.add(str);
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder addInvokedRestrictionIds(params string[] strarr)
			{
				// Appends each array element in order, just like repeated single adds.
				invokedRestrictionIds.add(strarr);
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder baseCost(double d)
			{
				// The check runs before the write, so a second call throws without overwriting the
				// first value.
				checkNotIsSet(baseCostIsSet(), "baseCost");
				baseCostValue = d;
				// -2 has every bit but the lowest set, so this clears only the baseCost bit; e.g.
				// 3 becomes 2, leaving just unitIdent missing.
				initBits &= -2;
				return this;
			}

			// For required attributes a cleared bit means set, the opposite sense from the
			// optional bits in optBits.
			private bool baseCostIsSet()
			{
				long num = initBits;
				return (num & 1L) == 0;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder baseIdent(string str)
			{
				checkNotIsSet(baseIdentIsSet(), "baseIdent");
				// Null is rejected with a NullPointerException naming baseIdent; the Optional
				// overload is the way to leave it absent.
				baseIdentValue = (string)Objects.requireNonNull(str, "baseIdent");
				optBits |= 1L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/IsolatedJobAdvantageResult$Builder;")]
			public Builder baseIdent(Optional optional)
			{
				checkNotIsSet(baseIdentIsSet(), "baseIdent");
				// An empty Optional stores null but still marks the attribute as set, so a later
				// call to either baseIdent overload throws.
				baseIdentValue = (string)optional.orElse(null);
				optBits |= 1L;
				return this;
			}

			private bool baseIdentIsSet()
			{
				long num = optBits;
				return (num & 1L) != 0;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private static void checkNotIsSet(bool flag, string str)
			{
				if (flag)
				{
					// Thrown by every set-once setter; the message ends with the attribute's name.
					throw new IllegalStateException(String.instancehelper_concat("Builder of IsolatedJobAdvantageResult is strict, attribute is already set: ", str));
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void checkRequiredAttributes()
			{
				long num = initBits;
				// Any nonzero bit means at least one of baseCost or unitIdent was never given.
				if (num != 0L)
				{
					string message = formatRequiredAttributesMessage();
					throw new IllegalStateException(message);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private string formatRequiredAttributesMessage()
			{
				// Collects the names of the required attributes still missing. E.g. with only
				// baseCost set, initBits is 2 and the message ends with [unitIdent], as printed by
				// the ArrayList's string form.
				ArrayList arrayList = new ArrayList();
				if (!baseCostIsSet())
				{
					arrayList.add("baseCost");
				}
				if (!unitIdentIsSet())
				{
					arrayList.add("unitIdent");
				}
				return new StringBuilder().append("Cannot build IsolatedJobAdvantageResult, some of required attributes are not set ").append(arrayList).toString();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder joinedBaseRoutesSummary(IViolationMetrics summary)
			{
				checkNotIsSet(joinedBaseRoutesSummaryIsSet(), "joinedBaseRoutesSummary");
				// A null summary throws NullPointerException; the Optional overload is used to
				// leave it absent.
				joinedBaseRoutesSummaryValue = (IViolationMetrics)Objects.requireNonNull(summary, "joinedBaseRoutesSummary");
				optBits |= 2L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/member/unit/violation/a;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/IsolatedJobAdvantageResult$Builder;")]
			public Builder joinedBaseRoutesSummary(Optional optional)
			{
				checkNotIsSet(joinedBaseRoutesSummaryIsSet(), "joinedBaseRoutesSummary");
				// As with baseIdent, an empty Optional stores null and still marks the attribute
				// set.
				joinedBaseRoutesSummaryValue = (IViolationMetrics)optional.orElse(null);
				optBits |= 2L;
				return this;
			}

			private bool joinedBaseRoutesSummaryIsSet()
			{
				long num = optBits;
				return (num & 2L) != 0;
			}

			[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/isolatedroute/IsolatedRouteSingleAdvantageResult;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/IsolatedJobAdvantageResult$Builder;")]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder restrictionIdSingleAdvantagesMap(Map map)
			{
				checkNotIsSet(restrictionIdSingleAdvantagesMapIsSet(), "restrictionIdSingleAdvantagesMap");
				restrictionIdSingleAdvantagesMapValue = (Map)Objects.requireNonNull(map, "restrictionIdSingleAdvantagesMap");
				// The map uses bit 8 while the routes list uses 4; the bit values follow no order
				// in which setters must be called.
				optBits |= 8L;
				return this;
			}

			[Signature("(Ljava/util/Optional<+Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/isolatedroute/IsolatedRouteSingleAdvantageResult;>;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/IsolatedJobAdvantageResult$Builder;")]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder restrictionIdSingleAdvantagesMap(Optional optional)
			{
				checkNotIsSet(restrictionIdSingleAdvantagesMapIsSet(), "restrictionIdSingleAdvantagesMap");
				// An empty Optional leaves the map null but blocks any later call that sets it.
				restrictionIdSingleAdvantagesMapValue = (Map)optional.orElse(null);
				optBits |= 8L;
				return this;
			}

			private bool restrictionIdSingleAdvantagesMapIsSet()
			{
				long num = optBits;
				return (num & 8L) != 0;
			}

			[Signature("(Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/allroutes/IsolatedRoutesSingleAdvantageResult;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/IsolatedJobAdvantageResult$Builder;")]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder routesSingleAdvantagesResults(List list)
			{
				checkNotIsSet(routesSingleAdvantagesResultsIsSet(), "routesSingleAdvantagesResults");
				// A null list throws NullPointerException; the list itself is stored, not a copy.
				routesSingleAdvantagesResultsValue = (List)Objects.requireNonNull(list, "routesSingleAdvantagesResults");
				optBits |= 4L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(Ljava/util/Optional<+Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/allroutes/IsolatedRoutesSingleAdvantageResult;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/IsolatedJobAdvantageResult$Builder;")]
			public Builder routesSingleAdvantagesResults(Optional optional)
			{
				checkNotIsSet(routesSingleAdvantagesResultsIsSet(), "routesSingleAdvantagesResults");
				// An empty Optional stores null and marks bit 4 as set.
				routesSingleAdvantagesResultsValue = (List)optional.orElse(null);
				optBits |= 4L;
				return this;
			}

			private bool routesSingleAdvantagesResultsIsSet()
			{
				long num = optBits;
				return (num & 4L) != 0;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder unitIdent(int i)
			{
				checkNotIsSet(unitIdentIsSet(), "unitIdent");
				unitIdentValue = i;
				// -3 clears bit 2; e.g. initBits 2 after baseCost becomes 0, which lets build
				// succeed.
				initBits &= -3;
				return this;
			}

			private bool unitIdentIsSet()
			{
				long num = initBits;
				return (num & 2L) == 0;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public IsolatedJobAdvantageResult build()
			{
				// Throws before creating anything if baseCost or unitIdent is missing; optional
				// attributes never set stay null.
				checkRequiredAttributes();
				// invokedRestrictionIds.build() makes the list from the ids added so far. The
				// other values go in as they are, with null for the unused original and marker.
				return new IsolatedJobAdvantageResult(null, baseCostValue, unitIdentValue, invokedRestrictionIds.build(), baseIdentValue, joinedBaseRoutesSummaryValue, routesSingleAdvantagesResultsValue, restrictionIdSingleAdvantagesMapValue, null);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static BaseCostBuildStage builder()
		{
			// Returns the builder typed as its first stage. Callers must therefore give baseCost,
			// then unitIdent, before the optional setters or build become reachable.
			return new Builder(null);
		}

		/// <summary>
		/// Drops the marker and hands every other argument to the private assigning constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal IsolatedJobAdvantageResult(IsolatedJobAdvantageResult original, double d, int i, ImmutableList ids, string str, IViolationMetrics summary, List routes, Map map, ConstructionMarker marker)
			: this(original, d, i, ids, str, summary, routes, map)
		{
		}

		/// <summary>
		/// Used by the of factories: it copies ids into an ImmutableList and unwraps each Optional,
		/// turning an empty one into null. No set-once or required checks apply on this path.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(DILjava/lang/Iterable<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<+Lcom/draravan/jopt/member/unit/violation/a;>;Ljava/util/Optional<+Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/allroutes/IsolatedRoutesSingleAdvantageResult;>;>;Ljava/util/Optional<+Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/isolatedroute/IsolatedRouteSingleAdvantageResult;>;>;>;)V")]
		private IsolatedJobAdvantageResult(double d, int i, Iterable ids, Optional baseIdentOption, Optional summaryOption, Optional routesOption, Optional mapOption)
		{
			baseCostValue = d;
			unitIdentValue = i;
			invokedRestrictionIdsValue = ImmutableList.copyOf(ids);
			baseIdentValue = (string)baseIdentOption.orElse(null);
			joinedBaseRoutesSummaryValue = (IViolationMetrics)summaryOption.orElse(null);
			routesSingleAdvantagesResultsValue = (List)routesOption.orElse(null);
			restrictionIdSingleAdvantagesMapValue = (Map)mapOption.orElse(null);
		}

		/// <summary>
		/// Assigns every argument as given, and original is not read. Build and all with methods
		/// use it, passing values they have already checked or unwrapped.
		/// </summary>
		[Signature("(Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/IsolatedJobAdvantageResult;DILcom/google/common/collect/ImmutableList<Ljava/lang/String;>;Ljava/lang/String;Lcom/draravan/jopt/member/unit/violation/a;Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/allroutes/IsolatedRoutesSingleAdvantageResult;>;Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/isolatedroute/IsolatedRouteSingleAdvantageResult;>;>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private IsolatedJobAdvantageResult(IsolatedJobAdvantageResult original, double d, int i, ImmutableList ids, [Nullable] string str, [Nullable] IViolationMetrics summary, [Nullable] List routes, [Nullable] Map map)
		{
			baseCostValue = d;
			unitIdentValue = i;
			invokedRestrictionIdsValue = ids;
			baseIdentValue = str;
			joinedBaseRoutesSummaryValue = summary;
			routesSingleAdvantagesResultsValue = routes;
			restrictionIdSingleAdvantagesMapValue = map;
		}

		[Signature("(DILjava/lang/Iterable<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<+Lcom/draravan/jopt/member/unit/violation/a;>;Ljava/util/Optional<+Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/allroutes/IsolatedRoutesSingleAdvantageResult;>;>;Ljava/util/Optional<+Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/isolatedroute/IsolatedRouteSingleAdvantageResult;>;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/IsolatedJobAdvantageResult;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IsolatedJobAdvantageResult of(double d, int i1, Iterable i2, Optional o1, Optional o2, Optional o3, Optional o4)
		{
			return new IsolatedJobAdvantageResult(d, i1, i2, o1, o2, o3, o4);
		}

		/// <summary>
		/// Compares all seven attributes in order and stops at the first difference. The base cost
		/// is compared by bit pattern, and the ids by list equality. Objects.equals on the nullable
		/// parts makes two nulls equal.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool equalTo(int marker, IsolatedJobAdvantageResult other)
		{
			return Double.doubleToLongBits(baseCostValue) == Double.doubleToLongBits(other.baseCostValue) && unitIdentValue == other.unitIdentValue && invokedRestrictionIdsValue.equals(other.invokedRestrictionIdsValue) && Objects.equals(baseIdentValue, other.baseIdentValue) && Objects.equals(joinedBaseRoutesSummaryValue, other.joinedBaseRoutesSummaryValue) && Objects.equals(routesSingleAdvantagesResultsValue, other.routesSingleAdvantagesResultsValue) && Objects.equals(restrictionIdSingleAdvantagesMapValue, other.restrictionIdSingleAdvantagesMapValue);
		}

		public override double baseCost()
		{
			return baseCostValue;
		}

		[Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Optional baseIdent()
		{
			return Optional.ofNullable(baseIdentValue);
		}

		[Signature("()Lcom/google/common/collect/ImmutableList<Ljava/lang/String;>;")]
		public override ImmutableList invokedRestrictionIds()
		{
			return invokedRestrictionIdsValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/violation/a;>;")]
		public override Optional joinedBaseRoutesSummary()
		{
			return Optional.ofNullable(joinedBaseRoutesSummaryValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/isolatedroute/IsolatedRouteSingleAdvantageResult;>;>;>;")]
		public override Optional restrictionIdSingleAdvantagesMap()
		{
			return Optional.ofNullable(restrictionIdSingleAdvantagesMapValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/allroutes/IsolatedRoutesSingleAdvantageResult;>;>;")]
		public override Optional routesSingleAdvantagesResults()
		{
			return Optional.ofNullable(routesSingleAdvantagesResultsValue);
		}

		public override int unitIdent()
		{
			return unitIdentValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IsolatedJobAdvantageResult withBaseCost(double d)
		{
			if (Double.doubleToLongBits(baseCostValue) != Double.doubleToLongBits(d))
			{
				return new IsolatedJobAdvantageResult(this, d, unitIdentValue, invokedRestrictionIdsValue, baseIdentValue, joinedBaseRoutesSummaryValue, routesSingleAdvantagesResultsValue, restrictionIdSingleAdvantagesMapValue);
			}
			return this;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IsolatedJobAdvantageResult withUnitIdent(int i)
		{
			// Equal ints return this unchanged; otherwise all other fields carry over into a new
			// instance.
			if (unitIdentValue == i)
			{
				return this;
			}
			return new IsolatedJobAdvantageResult(this, baseCostValue, i, invokedRestrictionIdsValue, baseIdentValue, joinedBaseRoutesSummaryValue, routesSingleAdvantagesResultsValue, restrictionIdSingleAdvantagesMapValue);
		}

		/// <summary>
		/// Always builds a new instance, even when the array holds the same ids already stored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IsolatedJobAdvantageResult withInvokedRestrictionIds(params string[] strarr)
		{
			ImmutableList immutableList = ImmutableList.copyOf(strarr);
			return new IsolatedJobAdvantageResult(this, baseCostValue, unitIdentValue, immutableList, baseIdentValue, joinedBaseRoutesSummaryValue, routesSingleAdvantagesResultsValue, restrictionIdSingleAdvantagesMapValue);
		}

		[Signature("(Ljava/lang/Iterable<Ljava/lang/String;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/IsolatedJobAdvantageResult;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IsolatedJobAdvantageResult withInvokedRestrictionIds(Iterable ids)
		{
			// The shortcut is reference identity only. An equal but distinct Iterable still yields
			// a new instance holding a fresh copy.
			if ((object)invokedRestrictionIdsValue == ids)
			{
				return this;
			}
			ImmutableList immutableList = ImmutableList.copyOf(ids);
			return new IsolatedJobAdvantageResult(this, baseCostValue, unitIdentValue, immutableList, baseIdentValue, joinedBaseRoutesSummaryValue, routesSingleAdvantagesResultsValue, restrictionIdSingleAdvantagesMapValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IsolatedJobAdvantageResult withBaseIdent(string str)
		{
			// Null throws first; then the ids are compared by value with Objects.equals, unlike
			// the reference tests used by the summary, routes and map setters.
			string value = (string)Objects.requireNonNull(str, "baseIdent");
			if (Objects.equals(baseIdentValue, value))
			{
				return this;
			}
			IsolatedJobAdvantageResult isolatedJobAdvantageResult = new IsolatedJobAdvantageResult(this, baseCostValue, unitIdentValue, invokedRestrictionIdsValue, value, joinedBaseRoutesSummaryValue, routesSingleAdvantagesResultsValue, restrictionIdSingleAdvantagesMapValue);
			return isolatedJobAdvantageResult;
		}

		[Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/IsolatedJobAdvantageResult;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IsolatedJobAdvantageResult withBaseIdent(Optional optional)
		{
			// An empty Optional clears the identifier to null; if it is already absent, this is
			// returned.
			string text = (string)optional.orElse(null);
			if (!Objects.equals(baseIdentValue, text))
			{
				return new IsolatedJobAdvantageResult(this, baseCostValue, unitIdentValue, invokedRestrictionIdsValue, text, joinedBaseRoutesSummaryValue, routesSingleAdvantagesResultsValue, restrictionIdSingleAdvantagesMapValue);
			}
			return this;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IsolatedJobAdvantageResult withJoinedBaseRoutesSummary(IViolationMetrics summary)
		{
			// The null check comes first. The following != test compares references, so an equal
			// but distinct summary still produces a new instance.
			IViolationMetrics value = (IViolationMetrics)Objects.requireNonNull(summary, "joinedBaseRoutesSummary");
			if (joinedBaseRoutesSummaryValue != value)
			{
				return new IsolatedJobAdvantageResult(this, baseCostValue, unitIdentValue, invokedRestrictionIdsValue, baseIdentValue, value, routesSingleAdvantagesResultsValue, restrictionIdSingleAdvantagesMapValue);
			}
			return this;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/member/unit/violation/a;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/IsolatedJobAdvantageResult;")]
		public IsolatedJobAdvantageResult withJoinedBaseRoutesSummary(Optional optional)
		{
			// An empty Optional clears the summary; nothing changes when both sides are null.
			IViolationMetrics value = (IViolationMetrics)optional.orElse(null);
			if (joinedBaseRoutesSummaryValue != value)
			{
				return new IsolatedJobAdvantageResult(this, baseCostValue, unitIdentValue, invokedRestrictionIdsValue, baseIdentValue, value, routesSingleAdvantagesResultsValue, restrictionIdSingleAdvantagesMapValue);
			}
			return this;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/allroutes/IsolatedRoutesSingleAdvantageResult;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/IsolatedJobAdvantageResult;")]
		public IsolatedJobAdvantageResult withRoutesSingleAdvantagesResults(List routes)
		{
			// The list is compared by reference, so passing a fresh list with equal contents still
			// makes a new instance.
			List list = (List)Objects.requireNonNull(routes, "routesSingleAdvantagesResults");
			if (routesSingleAdvantagesResultsValue != list)
			{
				return new IsolatedJobAdvantageResult(this, baseCostValue, unitIdentValue, invokedRestrictionIdsValue, baseIdentValue, joinedBaseRoutesSummaryValue, list, restrictionIdSingleAdvantagesMapValue);
			}
			return this;
		}

		[Signature("(Ljava/util/Optional<+Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/allroutes/IsolatedRoutesSingleAdvantageResult;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/IsolatedJobAdvantageResult;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IsolatedJobAdvantageResult withRoutesSingleAdvantagesResults(Optional optional)
		{
			// An empty Optional clears the routes list.
			List list = (List)optional.orElse(null);
			if (routesSingleAdvantagesResultsValue != list)
			{
				return new IsolatedJobAdvantageResult(this, baseCostValue, unitIdentValue, invokedRestrictionIdsValue, baseIdentValue, joinedBaseRoutesSummaryValue, list, restrictionIdSingleAdvantagesMapValue);
			}
			return this;
		}

		[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/isolatedroute/IsolatedRouteSingleAdvantageResult;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/IsolatedJobAdvantageResult;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IsolatedJobAdvantageResult withRestrictionIdSingleAdvantagesMap(Map restrictionMap)
		{
			// The null check comes first, then a reference comparison as with the routes list.
			Map map = (Map)Objects.requireNonNull(restrictionMap, "restrictionIdSingleAdvantagesMap");
			if (restrictionIdSingleAdvantagesMapValue != map)
			{
				return new IsolatedJobAdvantageResult(this, baseCostValue, unitIdentValue, invokedRestrictionIdsValue, baseIdentValue, joinedBaseRoutesSummaryValue, routesSingleAdvantagesResultsValue, map);
			}
			return this;
		}

		[Signature("(Ljava/util/Optional<+Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/isolatedroute/IsolatedRouteSingleAdvantageResult;>;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/IsolatedJobAdvantageResult;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IsolatedJobAdvantageResult withRestrictionIdSingleAdvantagesMap(Optional optional)
		{
			// An empty Optional clears the map, and the reference test decides whether a new
			// instance is needed.
			Map map = (Map)optional.orElse(null);
			if (restrictionIdSingleAdvantagesMapValue != map)
			{
				return new IsolatedJobAdvantageResult(this, baseCostValue, unitIdentValue, invokedRestrictionIdsValue, baseIdentValue, joinedBaseRoutesSummaryValue, routesSingleAdvantagesResultsValue, map);
			}
			return this;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals([Nullable] object o)
		{
			// The identity shortcut skips the field-by-field comparison.
			if (this == o)
			{
				return true;
			}
			// The type test is false for null, so equals(null) returns false.
			if (o is IsolatedJobAdvantageResult)
			{
				if (equalTo(0, (IsolatedJobAdvantageResult)o))
				{
					return true;
				}
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// Each step computes i * 33 plus the next field's hash, since i + (i << 5) equals 33i,
			// and int overflow simply wraps. E.g. a base cost of 0.0 hashes to 0, so after the
			// first step i is 5381 * 33 = 177573.
			int i = 5381;
			i += (i << 5) + Doubles.hashCode(baseCostValue);
			i += (i << 5) + unitIdentValue;
			i += (i << 5) + invokedRestrictionIdsValue.hashCode();
			// Objects.hashCode gives 0 for null, so absent optional parts still add a defined
			// value.
			i += (i << 5) + Objects.hashCode(baseIdentValue);
			i += (i << 5) + Objects.hashCode(joinedBaseRoutesSummaryValue);
			i += (i << 5) + Objects.hashCode(routesSingleAdvantagesResultsValue);
			// The last step is folded into the return. It uses the same fields as equalTo, so
			// equal instances get equal hashes.
			return i + ((i << 5) + Objects.hashCode(restrictionIdSingleAdvantagesMapValue));
		}

		[Signature("(DILjava/util/List<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Lcom/draravan/jopt/member/unit/violation/a;>;Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/allroutes/IsolatedRoutesSingleAdvantageResult;>;>;Ljava/util/Optional<Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/isolatedroute/IsolatedRouteSingleAdvantageResult;>;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/IsolatedJobAdvantageResult;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IsolatedJobAdvantageResult of(double d, int i, List ids, Optional o1, Optional o2, Optional o3, Optional o4)
		{
			// The cast selects the Iterable overload; without it, List is the closer match, and
			// this method would call itself.
			return of(d, i, (Iterable)ids, o1, o2, o3, o4);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IsolatedJobAdvantageResult copyOf(AbstractIsolatedJobAdvantageResult aijar)
		{
			// An instance of this class is returned as is, with no copy.
			if (aijar is IsolatedJobAdvantageResult)
			{
				return (IsolatedJobAdvantageResult)aijar;
			}
			// The cast to Builder exposes the plain setters, so the whole chain returns one type.
			// The source's Optional accessors feed the Optional setter overloads, so its absent
			// parts stay null.
			return ((Builder)builder()).baseCost(aijar.baseCost()).unitIdent(aijar.unitIdent()).addAllInvokedRestrictionIds(aijar.invokedRestrictionIds()).baseIdent(aijar.baseIdent()).joinedBaseRoutesSummary(aijar.joinedBaseRoutesSummary()).routesSingleAdvantagesResults(aijar.routesSingleAdvantagesResults()).restrictionIdSingleAdvantagesMap(aijar.restrictionIdSingleAdvantagesMap())
				.build();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public List InvokedRestrictionIdsList()
		{
			// Returns the stored ImmutableList typed as a plain List.
			return invokedRestrictionIds();
		}
	}
}
