/*
 * Scores how far the per-colour node counts, summed over all routes of an entity, fall outside
 * each colour's window of rank as lower limit and count as upper limit, and turns each deviation
 * into a cost and, on request, a violation. Colours enter through AddColor into a map keyed by
 * colour code, and those with a positive rank are also kept as required.
 * AssessRestrictionWithRoutes counts coloured nodes on each route, merges the counts, adds
 * required colours seen on no route with a count of zero, sums the routes' maximum working hours
 * and passes each colour entry through AssessCountDeviation. The cost there grows with the surplus
 * or missing units and with those hours. The nested classes are small function objects that
 * connect the stream steps to the static helpers, and the static constructor builds the route cost
 * hooks that both constructors hand to the base class.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.color;
using com.draravan.jopt.member.unit.condition.workinghour.multiconstraint;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.violation;
using IKVM.Attributes;
using java.util;
using java.util.function;
using java.util.stream;
using org.apache.commons.lang3.tuple;

namespace com.draravan.jopt.member.unit.condition.workinghour.MultiRouteColor
{
	[SourceFile(null)]
	public partial class AbsoluteNodeColorMultiRouteConstraint2 : WorkingHourCostConstraint
	{
		/// <summary>
		/// Holds the same text that GetName returns.
		/// </summary>
		public const string ConstraintName = "AbsoluteNodeColorMultiRouteConstraint";

		/// <summary>
		/// Registered colours keyed by their colour code; filled only by AddColor, where a later
		/// colour with the same code replaces the earlier entry.
		/// </summary>
		[Signature("Ljava/util/Map<Ljava/lang/Integer;Lcom/draravan/jopt/member/unit/color/a;>;")]
		private Map colorsById;

		/// <summary>
		/// Colours whose rank is above zero, in the order added; these get a zero count when no
		/// route carries them, so their shortfall is still scored.
		/// </summary>
		[Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/color/a;>;")]
		private List requiredColors;

		/// <summary>
		/// Reads the colour capacity usage cost from a route's cost controller; built in the static
		/// constructor and passed to the base class by both constructors.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		[Signature("Ljava/util/function/ToDoubleFunction<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		private static ToDoubleFunction routeCostGetter;

		/// <summary>
		/// Writes the colour capacity usage cost back to a route's cost controller; set up
		/// alongside routeCostGetter.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		[Signature("Ljava/util/function/ObjDoubleConsumer<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		private static ObjDoubleConsumer routeCostSetter;

		/// <summary>
		/// Upper bound on quantity in ComputeWeightedCost, so the linear part of the cost stops
		/// growing beyond 1000.
		/// </summary>
		private const double MaxQuantity = 1000.0;

		/// <summary>
		/// Has no body; calling any static member runs the static constructor first if it has not
		/// yet run, so the route cost hooks exist after this call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void EnsureStaticInitialized()
		{
		}

		// Approximates e^x by writing the high word of an IEEE double.
		private static double FastExp(double exponent)
		{
			// Example: for exponent 0 the integer is 1072632447, which as the high word gives
			// about 0.97; the low 32 bits stay zero.
			long bits = (long)(1512775.0 * exponent + 1072632447.0);
			return java.lang.Double.longBitsToDouble(bits << 32);
		}

		/// <summary>
		/// Returns an empty Optional when no colour is registered under the code.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(I)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/color/a;>;")]
		public virtual Optional FindColorById(int i)
			=> Optional.ofNullable(colorsById.get(java.lang.Integer.valueOf(i)));

		/// <summary>
		/// Reads one merged count entry: the colour's rank is the lower limit, its count the upper
		/// limit and the entry value the count summed over routes. Returns null rather than an
		/// empty Optional so NonNullPairFilter can drop colours that produced no cost.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static Pair AssessColorEntry(
			CostAdjuster costAdjuster,
			IPropertyProvider propertyProvider,
			ILogicEntityRoute route,
			double maximumWorkingHours,
			bool createViolationDetails,
			Map.Entry entry)
		{
			NodeColorCounter color = (NodeColorCounter)entry.getKey();
			int usedCount = ((java.lang.Integer)entry.getValue()).intValue();
			int minimumCount = color.GetRank();
			int maximumCount = color.GetCount();

			Optional optional = AssessCountDeviation(costAdjuster, propertyProvider, route, usedCount, maximumWorkingHours, minimumCount, maximumCount,
				color.toString(),
				" (Multi Route) Overusage of ",
				createViolationDetails);

			if (!optional.isPresent())
			{
				return null;
			}
			return (Pair)optional.get();
		}

		/// <summary>
		/// Turns an actual count and its [min, max] window into an adjusted cost paired with an
		/// optional violation. Example: min 2, max 5, actual 7 gives 2 surplus units; actual 1
		/// gives 1 missing unit; actual 3 gives 0 units. The result is empty when the truncated
		/// adjusted cost is not above zero.
		/// </summary>
		[Signature("(Lcom/draravan/jopt/assessment/costadjustment/a;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;IDIILjava/lang/String;Ljava/lang/String;Z)Ljava/util/Optional<Lorg/apache/commons/lang3/tuple/Pair<Ljava/lang/Double;Ljava/util/Optional<Lcom/draravan/jopt/member/unit/violation/IViolation;>;>;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Optional AssessCountDeviation(
			CostAdjuster cof,
			IPropertyProvider ipp,
			ILogicEntityRoute ler,
			int initialProvisionColorNodeCount,
			double handlingCapacityUtilization,
			int minimumColorNodeCount,
			int maximumColorNodeCount,
			string colorIdentifier,
			string violationMessagePrefix,
			bool createViolationDetails)
		{
			double missingUnits = 0.0;
			// Surplus above the maximum is checked before shortfall below the minimum; a count
			// inside the window leaves zero units.
			if (initialProvisionColorNodeCount > maximumColorNodeCount)
			{
				missingUnits = (double)(initialProvisionColorNodeCount - maximumColorNodeCount);
			} else if (initialProvisionColorNodeCount < minimumColorNodeCount)
			{
				missingUnits = (double)(minimumColorNodeCount - initialProvisionColorNodeCount);
			}

			double weightedCost = ComputeWeightedCost(ipp, missingUnits, handlingCapacityUtilization);
			// The weighted cost goes through the cost adjuster for this route with 1 as the third
			// argument.
			double num = cof.getAdjustedCost(ler,
				weightedCost, 1);
			IViolation v = null;
			// Truncates toward zero, so an adjusted cost below 1 becomes 0 and yields neither a
			// result nor a violation.
			num = (long)num;
			if (createViolationDetails && num > 0.0)
			{
				// Starts from ViolationFactory.ColorCapacityExceeded via copy() and sets the
				// message plus the units as value; for min 2, max 5, actual 7 the message ends
				// with "2.0 [#],  Limit [min, max, actual]:  [2, 5, 7]".
				v = ViolationFactory.ColorCapacityExceeded.copy();
				v.setValue(violationMessagePrefix + colorIdentifier + " : " 
				           + java.lang.String.valueOf(missingUnits) + " [#],  Limit [min, max, actual]:  [" + minimumColorNodeCount 
				           + ", " + maximumColorNodeCount 
				           + ", " + initialProvisionColorNodeCount 
				           + "]", java.lang.String.valueOf(missingUnits));
			}
			if (num > 0.0)
			{
				// The violation Optional is empty when details were not requested.
				return Optional.of(Pair.of(java.lang.Double.valueOf(num), Optional.ofNullable(v)));
			}
			return Optional.empty();
		}

		/// <summary>
		/// Cost grows linearly with quantity, the capped product of hours and units, and
		/// exponentially with hours. Example with both property weights 1: hours 16 and 2 units
		/// give quantity 32, base (int)(32 * 50) = 1600, working hours 2, factor FastExp(0.648)
		/// about 1.9, so a cost of about 3000.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static double ComputeWeightedCost(
			IPropertyProvider propertyProvider,
			double missingUnits,
			double handlingCapacityUtilization)
		{
			// Negative units cost nothing.
			if (missingUnits < 0.0)
			{
				return 0.0;
			}
			double quantity = handlingCapacityUtilization * missingUnits;
			// The hours divided by 8 feed only the exponential factor, not the quantity.
			double workingHours = handlingCapacityUtilization / 8.0;
			if (quantity > MaxQuantity)
			{
				quantity = MaxQuantity;
			}
			// The int cast drops the fraction before the factor is applied, so a base below 1
			// becomes 0.
			double baseCost = (int)(quantity * 50.0 * propertyProvider.getPropertyProviderHelper().getjOptWeightColorCapacity() * propertyProvider.getPropertyProviderHelper().getjOptWeightWorkingTime());
			// Zero quantity leaves the factor at 0, so zero units give a cost of 0 whatever the
			// hours.
			double factor = 0.0;
			if (quantity > 0.0)
			{
				factor = FastExp(9E-05 * workingHours * 3600.0);
			}
			baseCost *= factor;
			return baseCost;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static void SetRouteCost(ILogicEntityRoute route, double cost)
		{
			route.getRouteCostAndViolationController().setCostColorCapacityUsage(cost);
		}

		/// <summary>
		/// Maps each given colour that occurs on the route to its summed node count; colours
		/// matching no node are left out rather than stored as zero. Collectors.toMap without a
		/// merge function throws if the same colour occurs twice in the list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/List<Lcom/draravan/jopt/member/unit/color/a;>;)Ljava/util/Map<Lcom/draravan/jopt/member/unit/color/a;Ljava/lang/Integer;>;")]
		private static Map CountColorNodes(ILogicEntityRoute route, List colors)
		{
			Set allNodes = route.getAllNodes();
			return (Map)colors.stream()
				.map(new ColorNodeMatcher(allNodes))
				.filter(new PresentFilter())
				.map(new OptionalValueUnwrapper())
				.map(new PairCaster())
				.collect(Collectors.toMap(new PairLeftSelector(), new PairRightSelector()));
		}

		// The summed colour count of the nodes carrying the given colour, paired with the colour;
		// empty when no node carries it. Nodes without a colour are skipped.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static Optional CountNodesWithColor(Set nodes, NodeColorCounter color)
		{
			Function caster = new NodeCaster(ikvm.@internal.ClassLiteral<INode>.Value);
			Predicate colorFilter = new NodeColorMatchFilter(color);
			ToIntFunction countSelector = new NodeCountSelector();
			// found separates "no matching node" from "matching nodes whose counts sum to 0"; the
			// latter still yields a pair with 0.
			bool found = false;
			int count = 0;
			for (Iterator iterator = nodes.iterator(); iterator.hasNext();)
			{
				object element = iterator.next();
				// Non-node elements and uncoloured nodes are skipped here, so the cast and
				// MatchesColor below only see coloured nodes.
				if (!(element is INode) || ((INode)element).getNodeColor() == null)
				{
					continue;
				}
				INode node = (INode)caster.apply(element);
				if (colorFilter.test(node))
				{
					found = true;
					count += countSelector.applyAsInt(node);
				}
			}
			return found ? Optional.of(Pair.of(color, java.lang.Integer.valueOf(count))) : Optional.empty();
		}

		/// <summary>
		/// Matches on colour code only; two colour objects with equal codes match the same nodes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool MatchesColor(NodeColorCounter color, INode node)
		{
			return node.getNodeColor().getNodeColorCode() == color.GetColorCode();
		}

		/// <summary>
		/// A node contributes its colour count value, not 1, so one node can count for several
		/// units.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static int GetNodeColorCount(INode node)
		{
			return node.getNodeColor().getCountValue();
		}

		/// <summary>
		/// Merge step for counts of the same colour coming from several routes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static java.lang.Integer Sum(java.lang.Integer first, java.lang.Integer second)
		{
			return java.lang.Integer.valueOf(first.intValue() + second.intValue());
		}

		/// <summary>
		/// Only casts; the stream has already removed empty Optionals before this step.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static Pair ToPair(object value)
		{
			return (Pair)value;
		}

		/// <summary>
		/// Flattens each route's colour map and sums the values per colour. Example: route A with
		/// red 3 and blue 1 and route B with red 2 give red 5 and blue 1. An empty route list gives
		/// an empty map.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Ljava/util/Map<Lcom/draravan/jopt/member/unit/color/a;Ljava/lang/Integer;>;>;)Ljava/util/Map<Lcom/draravan/jopt/member/unit/color/a;Ljava/lang/Integer;>;")]
		private static Map MergeColorCounts(List countsPerRoute)
		{
			return (Map)countsPerRoute.stream()
				.flatMap(new MapEntryStreamer())
				.collect(Collectors.toMap(new EntryKeySelector(), new EntryValueSelector(), new IntegerSummer()));
		}

		/// <summary>
		/// Adapter with the argument order that RouteUsageMapper supplies.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static Map CountColorNodesOnRoute(List colors, ILogicEntityRoute route)
		{
			return CountColorNodes(route, colors);
		}

		/// <summary>
		/// Divides an entry's integer value by 1000 and then by 3600; 7,200,000 gives 2.0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static double EntryHours(Map.Entry entry)
		{
			return ((java.lang.Integer)entry.getValue()).intValue() / 1000.0 / 3600.0;
		}

		/// <summary>
		/// Used by flatMap to turn each per-route map into a stream of its entries.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static Stream StreamEntries(Map map)
			=> map.entrySet().stream();

		/// <summary>
		/// Stores a count of 0 so a required colour absent from every route is still assessed; with
		/// rank 3 that gives 3 missing units.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static void RegisterMissingColor(Map counts, NodeColorCounter color)
		{
			counts.put(color, java.lang.Integer.valueOf(0));
		}

		/// <summary>
		/// Backs routeCostGetter through RouteCostSelector.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static double GetRouteCost(ILogicEntityRoute route)
		{
			return route.getRouteCostAndViolationController().getCostColorCapacityUsage();
		}

		/// <summary>
		/// Assesses every colour entry with the same route, hours and detail flag, and keeps only
		/// entries that produced a cost; list order follows the map's entry order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Map<Lcom/draravan/jopt/member/unit/color/a;Ljava/lang/Integer;>;Lcom/draravan/jopt/assessment/costadjustment/a;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;DZ)Ljava/util/List<Lorg/apache/commons/lang3/tuple/Pair<Ljava/lang/Double;Ljava/util/Optional<Lcom/draravan/jopt/member/unit/violation/IViolation;>;>;>;")]
		private static List AssessAllColors(
			Map counts,
			CostAdjuster costAdjuster,
			IPropertyProvider propertyProvider,
			ILogicEntityRoute route,
			double maximumWorkingHours,
			bool createViolationDetails)
		{
			return (List)counts.entrySet().stream()
				.map(new OverusagePairMapper(costAdjuster, propertyProvider, route, maximumWorkingHours, createViolationDetails))
				.filter(new NonNullPairFilter())
				.collect(Collectors.toList());
		}

		/// <summary>
		/// True when the colour is not among the merged count keys; backs UnusedColorFilter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool IsMissing(Set presentColors, NodeColorCounter color)
		{
			return !presentColors.contains(color);
		}

		/// <summary>
		/// Returns the key view of colorsById, so it reflects later AddColor calls.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Set<Ljava/lang/Integer;>;")]
		public virtual Set GetColorIds()
			=> colorsById.keySet();

		/// <summary>
		/// Relies on the static constructor having set routeCostGetter and routeCostSetter before
		/// they are handed to the base.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AbsoluteNodeColorMultiRouteConstraint2()
			: base(routeCostGetter, routeCostSetter)
		{
			colorsById = new HashMap();
			requiredColors = new ArrayList();
		}

		/// <summary>
		/// Passes the list of string and integer pairs on to the base unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lorg/apache/commons/lang3/tuple/Pair<Ljava/lang/String;Ljava/lang/Integer;>;>;)V")]
		public AbsoluteNodeColorMultiRouteConstraint2(List l)
			: base(l, routeCostGetter, routeCostSetter)
		{
			colorsById = new HashMap();
			requiredColors = new ArrayList();
		}

		/// <summary>
		/// Every colour enters colorsById, but only one with rank above zero is also added to
		/// requiredColors; adding the same colour twice lists it twice there.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void AddColor(NodeColorCounter h)
		{
			colorsById.put(java.lang.Integer.valueOf(h.GetColorCode()), h);
			if (h.GetRank() > 0)
			{
				requiredColors.add(h);
			}
		}

		/// <summary>
		/// Returns the field itself, so entries put through it do not reach requiredColors.
		/// </summary>
		[Signature("()Ljava/util/Map<Ljava/lang/Integer;Lcom/draravan/jopt/member/unit/color/a;>;")]
		public virtual Map GetColorsById()
		{
			return colorsById;
		}

		/// <summary>
		/// Counts colours over every route in l but scores them with iler as the route handed to
		/// the cost adjuster; b requests violation details.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;Lcom/draravan/jopt/assessment/costadjustment/a;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Z)Lcom/draravan/jopt/assessment/costassessorrestriction/restrictionresult/IEntityRestrictionResult;")]
		public override IEntityRestrictionResult AssessRestrictionWithRoutes(
			IEntity ie, ILogicEntityRoute iler,
			List l,
			CostAdjuster cof,
			IPropertyProvider ipp,
			bool b)
		{
			// Copies l into a new list; the counting and the hour sum stream over this copy.
			ArrayList routeList = new ArrayList(l.size());
			routeList.addAll(l);
			Set existingColorIds = GetColorIds();

			// Resolves each registered code back to its colour object; the ids come from
			// colorsById itself.
			List consideredNodeColor = (List)existingColorIds.stream()
				.map(new ColorLookup(this))
				.filter(new PresentFilter())
				.map(new ColorUnwrapper())
				.collect(Collectors.toList());
			// One colour count map per route, in route order.
			List relevantProvidedNodesByColorPerRoute = (List)routeList.stream()
				.map(new RouteUsageMapper(consideredNodeColor))
				.collect(Collectors.toList());
			Map providedNodesPerColor = MergeColorCounts(relevantProvidedNodesByColorPerRoute);
			// Without required colours, colours seen on no route are simply absent from the
			// assessment.
			if (!requiredColors.isEmpty())
			{
				Set presentColors = providedNodesPerColor.keySet();
				// Collected into a list before any registration, since presentColors is a live key
				// view of the map that ColorRegistrar then writes to.
				List consideredColorsMissingInProvisionsSetForAllRoutes = (List)requiredColors.stream()
					.filter(new UnusedColorFilter(presentColors))
					.collect(Collectors.toList());
				if (!consideredColorsMissingInProvisionsSetForAllRoutes.isEmpty())
				{
					consideredColorsMissingInProvisionsSetForAllRoutes.forEach(new ColorRegistrar(providedNodesPerColor));
				}
			}
			// Sum of each route's maximum working hours; this total, not a per-route value, drives
			// every colour's cost. Example: routes with 8 and 10 give 18.
			double maximumWorkingHoursAllRoutes = routeList.stream()
				.map(new MaxHoursSelector())
				.mapToDouble(new DoubleUnboxer())
				.sum();
			List differencesForAllColors = AssessAllColors(providedNodesPerColor, cof, ipp, iler, maximumWorkingHoursAllRoutes, b);
			// AssessRouteCosts receives this constraint, the entity, iler, the original l and the
			// cost and violation pairs.
			return AssessRouteCosts(this, ie, iler, l, differencesForAllColors, b);
		}

		/// <summary>
		/// Scores all colours together against one window: the largest count as max and the largest
		/// rank as min, with the fixed count 10 as actual. Example: counts 4 and 6 with ranks 1 and
		/// 3 give window [3, 6] and 4 surplus units. With one colour or none the result is empty.
		/// </summary>
		[Signature("(Ljava/util/Map<Lcom/draravan/jopt/member/unit/color/a;Ljava/lang/Integer;>;Lcom/draravan/jopt/assessment/costadjustment/a;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;DZ)Ljava/util/Optional<Lorg/apache/commons/lang3/tuple/Pair<Ljava/lang/Double;Ljava/util/Optional<Lcom/draravan/jopt/member/unit/violation/IViolation;>;>;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Optional AssessJointUsage(
			Map counts,
			CostAdjuster costAdjuster,
			IPropertyProvider propertyProvider,
			ILogicEntityRoute route,
			double maximumRouteWorkingHoursAllRoutes,
			bool createViolationDetails)
		{
			Set colorSet = counts.keySet();
			Optional optional = Optional.empty();
			if (colorSet.size() > 1)
			{
				OptionalInt optionalInt = colorSet.stream().mapToInt(new ColorOrdinalSelector()).max();
				if (!optionalInt.isPresent())
				{
					return optional;
				}
				OptionalInt optionalInt2 = colorSet.stream().mapToInt(new ColorUsageSelector()).max();
				if (!optionalInt2.isPresent())
				{
					return optional;
				}
				int asInt = optionalInt.getAsInt();
				int asInt2 = optionalInt2.getAsInt();
				optional = AssessCountDeviation(costAdjuster, propertyProvider, route, 10, maximumRouteWorkingHoursAllRoutes, asInt2, asInt, colorSet.ToString(), " (Multi Route) Joint Overusage of ", createViolationDetails);
			}
			return optional;
		}

		/// <summary>
		/// Reports false whatever colours are registered.
		/// </summary>
		public override bool IsEnabled()
		{
			return false;
		}

		public override string GetName()
		{
			return "AbsoluteNodeColorMultiRouteConstraint";
		}

		/// <summary>
		/// ClearStaticHooks runs before the two hooks are created.
		/// </summary>
		static AbsoluteNodeColorMultiRouteConstraint2()
		{
			WorkingHourCostConstraint.ClearStaticHooks();
			routeCostGetter = new RouteCostSelector();
			routeCostSetter = new RouteCostSetter();
		}

		/// <summary>
		/// Maps a colour code through FindColorById of the owning instance, so lookups see its
		/// current map.
		/// </summary>
		private sealed class ColorLookup : Function
		{
			private readonly AbsoluteNodeColorMultiRouteConstraint2 owner;

			internal ColorLookup(AbsoluteNodeColorMultiRouteConstraint2 h)
			{
				this.owner = h;
			}

			public object apply(object h)
			{
				return this.owner.FindColorById(((java.lang.Integer)h).intValue());
			}

			/// <summary>
			/// Forwards to the interface's default composition; every nested function and predicate
			/// below forwards its default methods the same way.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			public Function compose(Function h)
			{
				return Function.__DefaultMethods.compose(this, h);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Function andThen(Function h)
			{
				return Function.__DefaultMethods.andThen(this, h);
			}
		}

		/// <summary>
		/// Keeps non-empty Optionals; used both after colour lookups and after per-colour node
		/// counts.
		/// </summary>
		private sealed class PresentFilter : Predicate
		{
			internal PresentFilter()
			{
			}

			public bool test(object h)
			{
				return ((Optional)h).isPresent();
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Predicate and(Predicate h)
			{
				return Predicate.__DefaultMethods.and(this, h);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Predicate or(Predicate h)
			{
				return Predicate.__DefaultMethods.or(this, h);
			}
		}

		/// <summary>
		/// Applied only after PresentFilter, so get() always finds a colour.
		/// </summary>
		private sealed class ColorUnwrapper : Function
		{
			internal ColorUnwrapper()
			{
			}

			public object apply(object h)
			{
				return (NodeColorCounter)((Optional)h).get();
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Function compose(Function h)
			{
				return Function.__DefaultMethods.compose(this, h);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Function andThen(Function h)
			{
				return Function.__DefaultMethods.andThen(this, h);
			}
		}

		/// <summary>
		/// Turns each route into its colour count map for the captured colour list.
		/// </summary>
		private sealed class RouteUsageMapper : Function
		{
			private readonly List colors;

			internal RouteUsageMapper(List h)
			{
				this.colors = h;
			}

			public object apply(object h)
			{
				return CountColorNodesOnRoute(this.colors, (ILogicEntityRoute)h);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Function compose(Function h)
			{
				return Function.__DefaultMethods.compose(this, h);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Function andThen(Function h)
			{
				return Function.__DefaultMethods.andThen(this, h);
			}
		}

		/// <summary>
		/// Keeps required colours that are not among the captured merged keys.
		/// </summary>
		private sealed class UnusedColorFilter : Predicate
		{
			private readonly Set presentColors;

			internal UnusedColorFilter(Set h)
			{
				this.presentColors = h;
			}

			public bool test(object h)
			{
				return IsMissing(this.presentColors, (NodeColorCounter)h);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Predicate and(Predicate h)
			{
				return Predicate.__DefaultMethods.and(this, h);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Predicate or(Predicate h)
			{
				return Predicate.__DefaultMethods.or(this, h);
			}
		}

		/// <summary>
		/// Writes a zero count for each missing colour into the captured merged map.
		/// </summary>
		private sealed class ColorRegistrar : Consumer
		{
			private readonly Map colorCounts;

			internal ColorRegistrar(Map h)
			{
				this.colorCounts = h;
			}

			public void accept(object h)
			{
				RegisterMissingColor(this.colorCounts, (NodeColorCounter)h);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Consumer andThen(Consumer h)
			{
				return Consumer.__DefaultMethods.andThen(this, h);
			}
		}

		/// <summary>
		/// Boxes each route's maximum working hours for DoubleUnboxer in the sum.
		/// </summary>
		private sealed class MaxHoursSelector : Function
		{
			internal MaxHoursSelector()
			{
			}

			public object apply(object h)
			{
				return java.lang.Double.valueOf(((ILogicEntityRoute)h).getMaxWorkingHours());
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Function compose(Function h)
			{
				return Function.__DefaultMethods.compose(this, h);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Function andThen(Function h)
			{
				return Function.__DefaultMethods.andThen(this, h);
			}
		}

		private sealed class DoubleUnboxer : ToDoubleFunction
		{
			internal DoubleUnboxer()
			{
			}

			public double applyAsDouble(object h)
			{
				return ((java.lang.Double)h).doubleValue();
			}
		}

		/// <summary>
		/// Yields GetCount, which AssessJointUsage uses as the upper limit.
		/// </summary>
		private sealed class ColorOrdinalSelector : ToIntFunction
		{
			internal ColorOrdinalSelector()
			{
			}

			public int applyAsInt(object h)
			{
				return ((NodeColorCounter)h).GetCount();
			}
		}

		/// <summary>
		/// Yields GetRank, which AssessJointUsage uses as the lower limit.
		/// </summary>
		private sealed class ColorUsageSelector : ToIntFunction
		{
			internal ColorUsageSelector()
			{
			}

			public int applyAsInt(object h)
			{
				return ((NodeColorCounter)h).GetRank();
			}
		}

		private sealed class EntryHoursSelector : ToDoubleFunction
		{
			internal EntryHoursSelector()
			{
			}

			public double applyAsDouble(object h)
			{
				return EntryHours((Map.Entry)h);
			}
		}

		/// <summary>
		/// Captures the shared assessment arguments so each map entry needs only itself; yields
		/// null for colours that produced no cost.
		/// </summary>
		private sealed class OverusagePairMapper : Function
		{
			private readonly CostAdjuster costAdjuster;
			private readonly IPropertyProvider propertyProvider;
			private readonly ILogicEntityRoute route;
			private readonly double maximumWorkingHours;
			private readonly bool createViolationDetails;

			internal OverusagePairMapper(CostAdjuster h, IPropertyProvider i, ILogicEntityRoute j, double k, bool l)
			{
				this.costAdjuster = h;
				this.propertyProvider = i;
				this.route = j;
				this.maximumWorkingHours = k;
				this.createViolationDetails = l;
			}

			public object apply(object h)
			{
				return AssessColorEntry(this.costAdjuster, this.propertyProvider, this.route, this.maximumWorkingHours, this.createViolationDetails, (Map.Entry)h);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Function compose(Function h)
			{
				return Function.__DefaultMethods.compose(this, h);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Function andThen(Function h)
			{
				return Function.__DefaultMethods.andThen(this, h);
			}
		}

		/// <summary>
		/// Drops the nulls OverusagePairMapper returns for colours without cost.
		/// </summary>
		private sealed class NonNullPairFilter : Predicate
		{
			internal NonNullPairFilter()
			{
			}

			public bool test(object h)
			{
				return Objects.nonNull((Pair)h);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Predicate and(Predicate h)
			{
				return Predicate.__DefaultMethods.and(this, h);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Predicate or(Predicate h)
			{
				return Predicate.__DefaultMethods.or(this, h);
			}
		}

		/// <summary>
		/// Feeds flatMap in MergeColorCounts with each per-route map's entries.
		/// </summary>
		private sealed class MapEntryStreamer : Function
		{
			internal MapEntryStreamer()
			{
			}

			public object apply(object h)
			{
				return StreamEntries((Map)h);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Function compose(Function h)
			{
				return Function.__DefaultMethods.compose(this, h);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Function andThen(Function h)
			{
				return Function.__DefaultMethods.andThen(this, h);
			}
		}

		/// <summary>
		/// Key of the merged map: the colour object of an entry.
		/// </summary>
		private sealed class EntryKeySelector : Function
		{
			internal EntryKeySelector()
			{
			}

			public object apply(object h)
			{
				return (NodeColorCounter)((Map.Entry)h).getKey();
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Function compose(Function h)
			{
				return Function.__DefaultMethods.compose(this, h);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Function andThen(Function h)
			{
				return Function.__DefaultMethods.andThen(this, h);
			}
		}

		/// <summary>
		/// Value of the merged map: the entry's count.
		/// </summary>
		private sealed class EntryValueSelector : Function
		{
			internal EntryValueSelector()
			{
			}

			public object apply(object h)
			{
				return (java.lang.Integer)((Map.Entry)h).getValue();
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Function compose(Function h)
			{
				return Function.__DefaultMethods.compose(this, h);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Function andThen(Function h)
			{
				return Function.__DefaultMethods.andThen(this, h);
			}
		}

		/// <summary>
		/// Merge function for toMap when two routes report the same colour.
		/// </summary>
		private sealed class IntegerSummer : BinaryOperator
		{
			internal IntegerSummer()
			{
			}

			public object apply(object h, object i)
			{
				return Sum((java.lang.Integer)h, (java.lang.Integer)i);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public BiFunction andThen(Function h)
			{
				return BiFunction.__DefaultMethods.andThen(this, h);
			}
		}

		/// <summary>
		/// Counts the nodes of one colour in the captured node set of a route.
		/// </summary>
		private sealed class ColorNodeMatcher : Function
		{
			private readonly Set nodes;

			internal ColorNodeMatcher(Set h)
			{
				this.nodes = h;
			}

			public object apply(object h)
			{
				return CountNodesWithColor(this.nodes, (NodeColorCounter)h);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Function compose(Function h)
			{
				return Function.__DefaultMethods.compose(this, h);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Function andThen(Function h)
			{
				return Function.__DefaultMethods.andThen(this, h);
			}
		}

		/// <summary>
		/// Applied only after PresentFilter, so get() always has a value.
		/// </summary>
		private sealed class OptionalValueUnwrapper : Function
		{
			internal OptionalValueUnwrapper()
			{
			}

			public object apply(object h)
			{
				return ((Optional)h).get();
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Function compose(Function h)
			{
				return Function.__DefaultMethods.compose(this, h);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Function andThen(Function h)
			{
				return Function.__DefaultMethods.andThen(this, h);
			}
		}

		private sealed class PairCaster : Function
		{
			internal PairCaster()
			{
			}

			public object apply(object h)
			{
				return ToPair(h);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Function compose(Function h)
			{
				return Function.__DefaultMethods.compose(this, h);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Function andThen(Function h)
			{
				return Function.__DefaultMethods.andThen(this, h);
			}
		}

		/// <summary>
		/// Colour side of the count pair, used as the map key.
		/// </summary>
		private sealed class PairLeftSelector : Function
		{
			internal PairLeftSelector()
			{
			}

			public object apply(object h)
			{
				return (NodeColorCounter)((Pair)h).getLeft();
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Function compose(Function h)
			{
				return Function.__DefaultMethods.compose(this, h);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Function andThen(Function h)
			{
				return Function.__DefaultMethods.andThen(this, h);
			}
		}

		/// <summary>
		/// Count side of the count pair, used as the map value.
		/// </summary>
		private sealed class PairRightSelector : Function
		{
			internal PairRightSelector()
			{
			}

			public object apply(object h)
			{
				return (java.lang.Integer)((Pair)h).getRight();
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Function compose(Function h)
			{
				return Function.__DefaultMethods.compose(this, h);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Function andThen(Function h)
			{
				return Function.__DefaultMethods.andThen(this, h);
			}
		}

		/// <summary>
		/// Casts first to IOptimizationElement, then through the captured INode class object;
		/// CountNodesWithColor has already checked the element is an INode.
		/// </summary>
		private sealed class NodeCaster : Function
		{
			private readonly java.lang.Class nodeType;

			internal NodeCaster(java.lang.Class h)
			{
				this.nodeType = h;
			}

			public object apply(object h)
			{
				return (INode)this.nodeType.cast((IOptimizationElement)h);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Function compose(Function h)
			{
				return Function.__DefaultMethods.compose(this, h);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Function andThen(Function h)
			{
				return Function.__DefaultMethods.andThen(this, h);
			}
		}

		/// <summary>
		/// Tests a node against the captured colour's code.
		/// </summary>
		private sealed class NodeColorMatchFilter : Predicate
		{
			private readonly NodeColorCounter color;

			internal NodeColorMatchFilter(NodeColorCounter h)
			{
				this.color = h;
			}

			public bool test(object h)
			{
				return MatchesColor(this.color, (INode)h);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Predicate and(Predicate h)
			{
				return Predicate.__DefaultMethods.and(this, h);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public Predicate or(Predicate h)
			{
				return Predicate.__DefaultMethods.or(this, h);
			}
		}

		/// <summary>
		/// Supplies each matching node's colour count value to the sum.
		/// </summary>
		private sealed class NodeCountSelector : ToIntFunction
		{
			internal NodeCountSelector()
			{
			}

			public int applyAsInt(object h)
			{
				return GetNodeColorCount((INode)h);
			}
		}

		/// <summary>
		/// Its instance becomes routeCostGetter.
		/// </summary>
		private sealed class RouteCostSelector : ToDoubleFunction
		{
			internal RouteCostSelector()
			{
			}

			public double applyAsDouble(object h)
			{
				return GetRouteCost((ILogicEntityRoute)h);
			}
		}

		/// <summary>
		/// Its instance becomes routeCostSetter.
		/// </summary>
		private sealed class RouteCostSetter : ObjDoubleConsumer
		{
			internal RouteCostSetter()
			{
			}

			public void accept(object h, double i)
			{
				SetRouteCost((ILogicEntityRoute)h, i);
			}
		}
	}
}
