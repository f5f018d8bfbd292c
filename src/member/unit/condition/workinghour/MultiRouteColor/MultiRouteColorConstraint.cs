/*
 * Scores how much of several routes' combined working time goes to productive work of registered
 * node colors, and turns any overuse into costs and optional violations. An instance keeps a map
 * from color code to color limit, which AddRouteColor fills. AssessRestrictionWithRoutes resolves
 * those limits and measures productive milliseconds per color on each route. It sums them per
 * color across all routes and compares each color's hours, and the joint hours when more than one
 * color occurs, with the routes' summed maximum working hours. Each overuse is priced by
 * validateResult and calculatePenaltyCost, and the resulting pairs go to
 * WorkingHourCostConstraint.AssessRouteCosts.
 */
using System;
using System.Runtime.CompilerServices;

using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.color;
using com.draravan.jopt.member.unit.condition.workinghour.multiconstraint;
using com.draravan.jopt.member.unit.violation;

using IKVM.Attributes;

#pragma warning disable 1591

namespace com.draravan.jopt.member.unit.condition.workinghour.MultiRouteColor
{
	
	[SourceFile(null)]
	public class MultiRouteColorConstraint : WorkingHourCostConstraint
	{
		/// <summary>
		/// Reads the color capacity usage cost from a route's cost and violation controller. It is
		/// assigned in the static constructor and handed to the base constructor together with
		/// capacitySetter.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		[SignatureAttribute("Ljava/util/function/ToDoubleFunction<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		private static java.util.function.ToDoubleFunction capacityGetter;
		
		/// <summary>
		/// Writes the color capacity usage cost into a route's cost and violation controller. It is
		/// the counterpart of capacityGetter and is passed to the base constructor with it.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		[SignatureAttribute("Ljava/util/function/ObjDoubleConsumer<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		private static java.util.function.ObjDoubleConsumer capacitySetter;
		
		/// <summary>
		/// Has the same text that GetName returns.
		/// </summary>
		public const string ConstraintName = "NodeColorMultiRouteConstraint";
		
		/// <summary>
		/// Maps a color code to its limit. It is keyed by the code that AddRouteColor reads from
		/// the limit, so each code holds at most one limit.
		/// </summary>
		[SignatureAttribute("Ljava/util/Map<Ljava/lang/Integer;Lcom/draravan/jopt/member/unit/color/b;>;")]
		private java.util.Map routeColors;
		
		/// <summary>
		/// Calling this empty method is enough to run the static constructor, because C# runs an
		/// explicit static constructor before the first access to any static member. NoInlining
		/// keeps the call from being removed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureInitialized()
		{
		}
		
		/// <summary>
		/// Scales x linearly, truncates the result to a long, shifts it into the upper 32 bits and
		/// reinterprets those bits as a double. The lower 32 bits are always zero.
		/// </summary>
		private static double areaFactor(double x)
		{
			return BitConverter.Int64BitsToDouble((long) (1.512775E6 * x + 1.072632447E9) << 32);
		}
		
		/// <summary>
		/// Gives an empty Optional when no limit is registered under code i.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SignatureAttribute("(I)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/color/b;>;")]
		public virtual java.util.Optional GetRouteColor(int i)
		{
			return java.util.Optional.ofNullable(routeColors.get(java.lang.Integer.valueOf(i)));
		}
		
		/// <summary>
		/// Prices one usage figure against a limit. Here d is used hours, d2 is available hours, d3
		/// is the allowed share and obj is the label. Example: 6 h used of 8 h with a limit of 0.5
		/// gives a ratio of 0.75 and an excess of 0.25, and the message shows 25 % and 0.25·8·60 =
		/// 120 min. It returns a (cost, optional violation) pair only when the adjusted cost is
		/// positive.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SignatureAttribute("(Lcom/draravan/jopt/assessment/costadjustment/a;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;DDDLjava/lang/String;Ljava/lang/String;Z)Ljava/util/Optional<Lorg/apache/commons/lang3/tuple/Pair<Ljava/lang/Double;Ljava/util/Optional<Lcom/draravan/jopt/member/unit/violation/IViolation;>;>;>;")]
		private static java.util.Optional validateResult(CostAdjuster iCostAdjustment, IPropertyProvider iPropertyProvider, ILogicEntityRoute iLogicEntityRoute, double d, double d2, double d3, string obj, string obj2, bool z)
		{
			int violationFlag = z ? 1 : 0;
			double d6 = 1.0;
			// With zero or negative available hours the ratio stays at 1.0, so there is no
			// division by zero.
			if (d2 > 0.0)
			{
				d6 = d / d2;
			}
			
			// The excess share can be negative when usage is below the limit. calculatePenaltyCost
			// then returns 0.
			double d7 = d6 - d3;
			double d8 = calculatePenaltyCost(iPropertyProvider, d7, d2);
			
			double d9 = iCostAdjustment.getAdjustedCost(iLogicEntityRoute, d8, 1);
			IViolation iViolation = null;
			// Drops the fractional part, so an adjusted cost below 1.0 becomes 0 and produces
			// neither a result nor a violation.
			d9 = (double) (long) d9;
			// A violation is built only when the caller asks for one and the cost survives
			// truncation. Copying the factory template gives each call its own violation whose
			// value can be set.
			if (violationFlag != 0 && d9 > 0.0)
			{
				iViolation = ViolationFactory.ColorCapacityExceeded.copy();
				iViolation.setValue(new java.lang.StringBuilder().append(obj2).append(obj).append(" : ").append(d7 * 100.0).append(" [%], ").append(d7 * d2 * 60.0).append(" [min] ,  Limit:  ").append(d3 * 100.0).append(" [%] ").append(d3 * d2 * 60.0).append(" [min] ").toString(), java.lang.String.valueOf(d7 * d2 * 60.0));
			}
			
			// A zero cost yields an empty Optional, which callers treat as "no overuse".
			if (d9 > 0.0)
			{
				return java.util.Optional.of(org.apache.commons.lang3.tuple.Pair.of(java.lang.Double.valueOf(d9), java.util.Optional.ofNullable(iViolation)));
			}
			else
			{
				return java.util.Optional.empty();
			}
		}
		
		/// <summary>
		/// Handles one merged map entry: the key is a color limit and the value is its productive
		/// time in milliseconds summed over all routes. It returns null instead of an empty
		/// Optional, and NonNullPairFilter removes those nulls from the stream.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static org.apache.commons.lang3.tuple.Pair assessColorOverusage(CostAdjuster iCostAdjustment, IPropertyProvider iPropertyProvider, ILogicEntityRoute iLogicEntityRoute, double d, bool z, java.util.Map.Entry entry)
		{
			int violationFlag = z ? 1 : 0;
			NodeColorLimit color = (NodeColorLimit) entry.getKey();
			long usedMillis = ((java.lang.Long) entry.getValue()).longValue();
			// Converts milliseconds to hours, so 5,400,000 ms becomes 1.5 h. This matches the unit
			// of the available hours d.
			double d3 = usedMillis / 1000.0 / 3600.0;
			double d4 = (double) color.GetMaxUsage();
			java.util.Optional result = validateResult(iCostAdjustment, iPropertyProvider, iLogicEntityRoute, d3, d, d4, color.toString(), " (Multi Route) Overusage of ", violationFlag != 0);
			if (result.isPresent())
			{
				return (org.apache.commons.lang3.tuple.Pair) result.get();
			}
			else
			{
				return null;
			}
		}
		
		/// <summary>
		/// Turns an excess share d over d2 available hours into a cost. Negative excess costs
		/// nothing. The excess in hours is capped at 1000, multiplied by 50 and by the two weight
		/// properties, truncated to an int, and then scaled by areaFactor of an argument that
		/// depends only on d2. Example: d2 = 8 and d = 0.25 give 2 excess hours, and with both
		/// weights at 1 the base is 100. The factor is then computed from 9e-5·1·3600 = 0.324.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static double calculatePenaltyCost(IPropertyProvider iPropertyProvider, double d, double d2)
		{
			if (d < 0.0)
			{
				return 0.0;
			}
			
			double d4 = d2 * d;
			double d5 = d2 / 8.0;
			// The cap bounds the base cost no matter how far usage overshoots.
			if (d4 > 1000.0)
			{
				d4 = 1000.0;
			}
			
			double cost = (double) (int) (d4 * 50.0 * iPropertyProvider.getPropertyProviderHelper().getjOptWeightColorCapacity() * iPropertyProvider.getPropertyProviderHelper().getjOptWeightWorkingTime());
			double factor = 0.0;
			// When the excess in hours is zero, for example because d2 is 0, the factor stays at 0
			// and the returned cost is 0.
			if (d4 > 0.0)
			{
				factor = areaFactor(9.0E-5 * d5 * 3600.0);
			}
			
			cost = cost * factor;
			return cost;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static void setCostColorCapacityUsage(ILogicEntityRoute iLogicEntityRoute, double d)
		{
			iLogicEntityRoute.getRouteCostAndViolationController().setCostColorCapacityUsage(d);
		}
		
		/// <summary>
		/// Reads the productive time in milliseconds for this limit's color code on one route. Only
		/// positive times give a (limit, time) pair, so colors that are not used on the route are
		/// left out of its map.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static java.util.Optional validation(ILogicEntityRoute iLogicEntityRoute, NodeColorLimit gvVar)
		{
			long j = iLogicEntityRoute.getJoinedDetailController().getProductiveTimeByColorCode(gvVar.GetColorCode());
			if (j > 0)
			{
				org.apache.commons.lang3.tuple.Pair result = org.apache.commons.lang3.tuple.Pair.of(gvVar, java.lang.Long.valueOf(j));
				return java.util.Optional.of(result);
			}
			else
			{
				return java.util.Optional.empty();
			}
		}
		
		/// <summary>
		/// Builds one route's map from color limit to productive milliseconds, keeping only colors
		/// with positive time. Collectors.toMap is used without a merge function, so it throws if
		/// two entries map to the same key.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SignatureAttribute("(Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/List<Lcom/draravan/jopt/member/unit/color/b;>;)Ljava/util/Map<Lcom/draravan/jopt/member/unit/color/b;Ljava/lang/Long;>;")]
		private static java.util.Map collectColorCapacitiesOfProductiveProcesses(ILogicEntityRoute iLogicEntityRoute, java.util.List list)
		{
			return (java.util.Map) list.stream().map(new ColorUsageMapper(iLogicEntityRoute)).filter(new PresentOptionalFilter()).map(new OptionalValueUnwrap()).map(new PairCaster()).collect(java.util.stream.Collectors.toMap(new PairLeftSelector(), new PairRightSelector()));
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static java.lang.Long combineWorkingTimes(java.lang.Long first, java.lang.Long second)
		{
			return java.lang.Long.valueOf(first.longValue() + second.longValue());
		}
		
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static org.apache.commons.lang3.tuple.Pair parseToPair(object obj)
		{
			return (org.apache.commons.lang3.tuple.Pair) obj;
		}
		
		/// <summary>
		/// Flattens the per-route maps and adds up the milliseconds of equal keys with
		/// LongSumOperator. Example: color A with 2 h on one route and 1 h on another becomes 3 h.
		/// An empty list gives an empty map.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SignatureAttribute("(Ljava/util/List<Ljava/util/Map<Lcom/draravan/jopt/member/unit/color/b;Ljava/lang/Long;>;>;)Ljava/util/Map<Lcom/draravan/jopt/member/unit/color/b;Ljava/lang/Long;>;")]
		private static java.util.Map mergeColorMaps(java.util.List list)
		{
			return (java.util.Map) list.stream().flatMap(new UsageMapStreamer()).collect(java.util.stream.Collectors.toMap(new EntryKeySelector(), new EntryValueSelector(), new LongSumOperator()));
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static java.util.Map collectColorMultiRoute(java.util.List list, ILogicEntityRoute iLogicEntityRoute)
		{
			return collectColorCapacitiesOfProductiveProcesses(iLogicEntityRoute, list);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static double convertToHours(java.util.Map.Entry obj)
		{
			return ((java.lang.Long) obj.getValue()).longValue() / 1000.0 / 3600.0;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static java.util.stream.Stream reducePairToStreamOfPairs(java.util.Map map)
		{
			return map.entrySet().stream();
		}

		/// <summary>
		/// Prices the combined use of every color in the map as one figure, but only when more than
		/// one color is present. The allowed share is the largest limit among those colors, and the
		/// used hours are the sum over all colors. Example: A (limit 0.3, 2 h) and B (limit 0.4,
		/// 1.5 h) on 8 h give 3.5/8 = 0.4375 against 0.4.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SignatureAttribute("(Ljava/util/Map<Lcom/draravan/jopt/member/unit/color/b;Ljava/lang/Long;>;Lcom/draravan/jopt/assessment/costadjustment/a;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;DZ)Ljava/util/Optional<Lorg/apache/commons/lang3/tuple/Pair<Ljava/lang/Double;Ljava/util/Optional<Lcom/draravan/jopt/member/unit/violation/IViolation;>;>;>;")]
		private static java.util.Optional assessJointOverusage(java.util.Map map, CostAdjuster iCostAdjustment, IPropertyProvider iPropertyProvider, ILogicEntityRoute iLogicEntityRoute, double d, bool z)
		{
			int violationFlag = z ? 1 : 0;
			java.util.Set set = map.keySet();
			java.util.Optional empty = java.util.Optional.empty();
			if (set.size() > 1)
			{
				// The guard covers an empty max. Since the set holds at least two keys here, max
				// has values to compare.
				java.util.OptionalDouble maxUsage = set.stream().mapToDouble(new ColorCapacityGetter()).max();
				if (!maxUsage.isPresent())
				{
					return empty;
				}
				double d2 = ((double) maxUsage.getAsDouble());
				double d3 = ((double) map.entrySet().stream().mapToDouble(new EntryHoursGetter()).sum());
				// The label is the key set's string form, so the message lists every color
				// involved.
				empty = validateResult(iCostAdjustment, iPropertyProvider, iLogicEntityRoute, d3, d, d2, java.lang.Object.instancehelper_toString(set), " (Multi Route) Joint Overusage of ", violationFlag != 0);
			}
			
			return empty;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static double getCostColorCapacityUsage(ILogicEntityRoute iLogicEntityRoute)
		{
			return iLogicEntityRoute.getRouteCostAndViolationController().getCostColorCapacityUsage();
		}

		/// <summary>
		/// Gives one (cost, optional violation) pair for each color whose own usage exceeds its
		/// limit. Colors within their limits drop out through the null filter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SignatureAttribute("(Ljava/util/Map<Lcom/draravan/jopt/member/unit/color/b;Ljava/lang/Long;>;Lcom/draravan/jopt/assessment/costadjustment/a;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;DZ)Ljava/util/List<Lorg/apache/commons/lang3/tuple/Pair<Ljava/lang/Double;Ljava/util/Optional<Lcom/draravan/jopt/member/unit/violation/IViolation;>;>;>;")]
		private static java.util.List createOutputListFromMap(java.util.Map map, CostAdjuster iCostAdjustment, IPropertyProvider iPropertyProvider, ILogicEntityRoute iLogicEntityRoute, double d, bool z)
		{
			int violationFlag = z ? 1 : 0;
			return (java.util.List) map.entrySet().stream().map(new EntryOverusageMapper(iCostAdjustment, iPropertyProvider, iLogicEntityRoute, d, violationFlag != 0)).filter(new NonNullPairFilter()).collect(java.util.stream.Collectors.toList());
		}

		/// <summary>
		/// Returns the key set view of the map, so it follows later additions.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SignatureAttribute("()Ljava/util/Set<Ljava/lang/Integer;>;")]
		public virtual java.util.Set GetRouteColorCodes()
		{
			return routeColors.keySet();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MultiRouteColorConstraint()
			: base(capacityGetter, capacitySetter)
		{
			routeColors = new java.util.HashMap();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SignatureAttribute("(Ljava/util/List<Lorg/apache/commons/lang3/tuple/Pair<Ljava/lang/String;Ljava/lang/Integer;>;>;)V")]
		public MultiRouteColorConstraint(java.util.List list)
			: base(list, capacityGetter, capacitySetter)
		{
			routeColors = new java.util.HashMap();
		}
		
		/// <summary>
		/// Registering a second limit with the same color code replaces the first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void AddRouteColor(NodeColorLimit gvVar)
		{
			routeColors.put(java.lang.Integer.valueOf(gvVar.GetColorCode()), gvVar);
		}
		
		/// <summary>
		/// Returns the live map, so changes made by callers affect later assessments.
		/// </summary>
		[SignatureAttribute("()Ljava/util/Map<Ljava/lang/Integer;Lcom/draravan/jopt/member/unit/color/b;>;")]
		public virtual java.util.Map GetRouteColors()
		{
			return routeColors;
		}
		
		/// <summary>
		/// Assesses every route in the list together against the registered color limits. The steps
		/// are: resolve the limits, measure per-route color time, merge it per color, sum the
		/// routes' maximum working hours into d, price each color, then add the joint result if
		/// there is one. Cost, violations and the routes go to AssessRouteCosts, which receives the
		/// original list rather than the copy.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SignatureAttribute("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;Lcom/draravan/jopt/assessment/costadjustment/a;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Z)Lcom/draravan/jopt/assessment/costassessorrestriction/restrictionresult/IEntityRestrictionResult;")]
		public override IEntityRestrictionResult AssessRestrictionWithRoutes(IEntity iEntity, ILogicEntityRoute iLogicEntityRoute, java.util.List list, CostAdjuster iCostAdjustment, IPropertyProvider iPropertyProvider, bool z)
		{
			int violationFlag = z ? 1 : 0;
			// The streams below run over this copy, not over the list passed in.
			java.util.List arrayList = new java.util.ArrayList(list.size());
			arrayList.addAll((java.util.Collection) list);
			java.util.Set set = GetRouteColorCodes();
			// Turns the registered codes into their limits and skips any code whose lookup is
			// empty.
			java.util.List list2 = (java.util.List) set.stream().map(new RouteColorLookup(this)).filter(new PresentOptionalFilter()).map(new OptionalColorUnwrap()).collect(java.util.stream.Collectors.toList());
			// Produces one usage map per route, in the order of the routes.
			java.util.List list3 = (java.util.List) arrayList.stream().map(new RouteUsageMapper(list2)).collect(java.util.stream.Collectors.toList());
			java.util.Map map = mergeColorMaps(list3);
			// This total is the available time that each usage ratio is measured against. When it
			// is 0, validateResult falls back to a ratio of 1.0 and calculatePenaltyCost yields 0.
			double d = (double) arrayList.stream().map(new MaxWorkingHoursMapper()).mapToDouble(new DoubleValueGetter()).sum();
			java.util.List list4 = createOutputListFromMap(map, iCostAdjustment, iPropertyProvider, iLogicEntityRoute, d, violationFlag != 0);
			// The joint result is appended after the per-color results, so it is always the last
			// element when present.
			java.util.Optional optional = assessJointOverusage(map, iCostAdjustment, iPropertyProvider, iLogicEntityRoute, d, violationFlag != 0);
			if (optional.isPresent())
			{
				list4.add(optional.get());
			}
			
			return WorkingHourCostConstraint.AssessRouteCosts((IWorkingHoursMultiConstraint) this, iEntity, iLogicEntityRoute, list, list4, violationFlag != 0);
		}
		
		public override bool IsEnabled()
		{
			return false;
		}
		
		public override string GetName()
		{
			return "NodeColorMultiRouteConstraint";
		}
		
		/// <summary>
		/// Runs before any instance constructor, so both constructors hand non-null capacity
		/// delegates to the base class. ClearStaticHooks is called before these fields are
		/// assigned.
		/// </summary>
		static MultiRouteColorConstraint()
		{
			WorkingHourCostConstraint.ClearStaticHooks();
			capacityGetter = new RouteCapacityGetter();
			capacitySetter = new RouteCapacitySetter();
		}
		
		/// <summary>
		/// Stream adapter that maps a color code to the Optional returned by GetRouteColor on the
		/// owning instance.
		/// </summary>
		private sealed class RouteColorLookup : java.util.function.Function
		{
			private readonly MultiRouteColorConstraint owner;
			
			internal RouteColorLookup(MultiRouteColorConstraint owner)
			{
				this.owner = owner;
			}
			
			public object apply(object h)
			{
				return owner.GetRouteColor(((java.lang.Integer) h).intValue());
			}
			
			public java.util.function.Function compose(java.util.function.Function h)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, h);
			}
			
			public java.util.function.Function andThen(java.util.function.Function h)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, h);
			}
		}
		
		/// <summary>
		/// Keeps only Optionals that hold a value. It is used both for color lookups and for
		/// per-route usage pairs.
		/// </summary>
		private sealed class PresentOptionalFilter : java.util.function.Predicate
		{
			internal PresentOptionalFilter()
			{
			}
			
			public bool test(object h)
			{
				return ((java.util.Optional) h).isPresent();
			}
			
			public java.util.function.Predicate @and(java.util.function.Predicate h)
			{
				return java.util.function.Predicate.__DefaultMethods.@and(this, h);
			}
			
			public java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate(this);
			}
			
			public java.util.function.Predicate @or(java.util.function.Predicate h)
			{
				return java.util.function.Predicate.__DefaultMethods.@or(this, h);
			}
		}
		
		private sealed class OptionalColorUnwrap : java.util.function.Function
		{
			internal OptionalColorUnwrap()
			{
			}
			
			public object apply(object h)
			{
				return (NodeColorLimit) ((java.util.Optional) h).get();
			}
			
			public java.util.function.Function compose(java.util.function.Function h)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, h);
			}
			
			public java.util.function.Function andThen(java.util.function.Function h)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, h);
			}
		}
		
		private sealed class RouteUsageMapper : java.util.function.Function
		{
			private readonly java.util.List colors;
			
			internal RouteUsageMapper(java.util.List colors)
			{
				this.colors = colors;
			}
			
			public object apply(object h)
			{
				return collectColorMultiRoute(colors, (ILogicEntityRoute) h);
			}
			
			public java.util.function.Function compose(java.util.function.Function h)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, h);
			}
			
			public java.util.function.Function andThen(java.util.function.Function h)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, h);
			}
		}
		
		private sealed class MaxWorkingHoursMapper : java.util.function.Function
		{
			internal MaxWorkingHoursMapper()
			{
			}
			
			public object apply(object h)
			{
				return java.lang.Double.valueOf(((ILogicEntityRoute) h).getMaxWorkingHours());
			}
			
			public java.util.function.Function compose(java.util.function.Function h)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, h);
			}
			
			public java.util.function.Function andThen(java.util.function.Function h)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, h);
			}
		}
		
		private sealed class DoubleValueGetter : java.util.function.ToDoubleFunction
		{
			internal DoubleValueGetter()
			{
			}
			
			public double applyAsDouble(object h)
			{
				return ((java.lang.Double) h).doubleValue();
			}
		}
		
		private sealed class ColorCapacityGetter : java.util.function.ToDoubleFunction
		{
			internal ColorCapacityGetter()
			{
			}
			
			public double applyAsDouble(object h)
			{
				return ((NodeColorLimit) h).GetMaxUsage();
			}
		}
		
		private sealed class EntryHoursGetter : java.util.function.ToDoubleFunction
		{
			internal EntryHoursGetter()
			{
			}
			
			public double applyAsDouble(object h)
			{
				return convertToHours((java.util.Map.Entry) h);
			}
		}
		
		/// <summary>
		/// Carries the assessment context into the per-color stream, so each map entry is priced
		/// with the same route, available hours and violation flag.
		/// </summary>
		private sealed class EntryOverusageMapper : java.util.function.Function
		{
			private readonly CostAdjuster costAdjuster;
			private readonly IPropertyProvider propertyProvider;
			private readonly ILogicEntityRoute route;
			private readonly double workingHours;
			private readonly bool withViolation;
			
			internal EntryOverusageMapper(CostAdjuster costAdjuster, IPropertyProvider propertyProvider, ILogicEntityRoute route, double workingHours, bool withViolation)
			{
				this.costAdjuster = costAdjuster;
				this.propertyProvider = propertyProvider;
				this.route = route;
				this.workingHours = workingHours;
				this.withViolation = withViolation;
			}
			
			public object apply(object h)
			{
				return assessColorOverusage(costAdjuster, propertyProvider, route, workingHours, withViolation, (java.util.Map.Entry) h);
			}
			
			public java.util.function.Function compose(java.util.function.Function h)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, h);
			}
			
			public java.util.function.Function andThen(java.util.function.Function h)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, h);
			}
		}
		
		/// <summary>
		/// Drops the null that assessColorOverusage returns for colors without cost.
		/// </summary>
		private sealed class NonNullPairFilter : java.util.function.Predicate
		{
			internal NonNullPairFilter()
			{
			}
			
			public bool test(object h)
			{
				return java.util.Objects.nonNull((org.apache.commons.lang3.tuple.Pair) h);
			}
			
			public java.util.function.Predicate @and(java.util.function.Predicate h)
			{
				return java.util.function.Predicate.__DefaultMethods.@and(this, h);
			}
			
			public java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate(this);
			}
			
			public java.util.function.Predicate @or(java.util.function.Predicate h)
			{
				return java.util.function.Predicate.__DefaultMethods.@or(this, h);
			}
		}
		
		private sealed class UsageMapStreamer : java.util.function.Function
		{
			internal UsageMapStreamer()
			{
			}
			
			public object apply(object h)
			{
				return reducePairToStreamOfPairs((java.util.Map) h);
			}
			
			public java.util.function.Function compose(java.util.function.Function h)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, h);
			}
			
			public java.util.function.Function andThen(java.util.function.Function h)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, h);
			}
		}
		
		private sealed class EntryKeySelector : java.util.function.Function
		{
			internal EntryKeySelector()
			{
			}
			
			public object apply(object h)
			{
				return (NodeColorLimit) ((java.util.Map.Entry) h).getKey();
			}
			
			public java.util.function.Function compose(java.util.function.Function h)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, h);
			}
			
			public java.util.function.Function andThen(java.util.function.Function h)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, h);
			}
		}
		
		private sealed class EntryValueSelector : java.util.function.Function
		{
			internal EntryValueSelector()
			{
			}
			
			public object apply(object h)
			{
				return (java.lang.Long) ((java.util.Map.Entry) h).getValue();
			}
			
			public java.util.function.Function compose(java.util.function.Function h)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, h);
			}
			
			public java.util.function.Function andThen(java.util.function.Function h)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, h);
			}
		}
		
		/// <summary>
		/// Merge function for mergeColorMaps. It adds two millisecond totals for the same color.
		/// The sum is a plain long addition with no overflow check.
		/// </summary>
		private sealed class LongSumOperator : java.util.function.BinaryOperator
		{
			internal LongSumOperator()
			{
			}
			
			public object apply(object h, object i)
			{
				return combineWorkingTimes((java.lang.Long) h, (java.lang.Long) i);
			}
			
			public java.util.function.BiFunction andThen(java.util.function.Function h)
			{
				return java.util.function.BiFunction.__DefaultMethods.andThen(this, h);
			}
		}
		
		private sealed class ColorUsageMapper : java.util.function.Function
		{
			private readonly ILogicEntityRoute route;
			
			internal ColorUsageMapper(ILogicEntityRoute route)
			{
				this.route = route;
			}
			
			public object apply(object h)
			{
				return validation(route, (NodeColorLimit) h);
			}
			
			public java.util.function.Function compose(java.util.function.Function h)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, h);
			}
			
			public java.util.function.Function andThen(java.util.function.Function h)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, h);
			}
		}
		
		private sealed class OptionalValueUnwrap : java.util.function.Function
		{
			internal OptionalValueUnwrap()
			{
			}
			
			public object apply(object h)
			{
				return ((java.util.Optional) h).get();
			}
			
			public java.util.function.Function compose(java.util.function.Function h)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, h);
			}
			
			public java.util.function.Function andThen(java.util.function.Function h)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, h);
			}
		}
		
		private sealed class PairCaster : java.util.function.Function
		{
			internal PairCaster()
			{
			}
			
			public object apply(object h)
			{
				return parseToPair(h);
			}
			
			public java.util.function.Function compose(java.util.function.Function h)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, h);
			}
			
			public java.util.function.Function andThen(java.util.function.Function h)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, h);
			}
		}
		
		private sealed class PairLeftSelector : java.util.function.Function
		{
			internal PairLeftSelector()
			{
			}
			
			public object apply(object h)
			{
				return (NodeColorLimit) ((org.apache.commons.lang3.tuple.Pair) h).getLeft();
			}
			
			public java.util.function.Function compose(java.util.function.Function h)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, h);
			}
			
			public java.util.function.Function andThen(java.util.function.Function h)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, h);
			}
		}
		
		private sealed class PairRightSelector : java.util.function.Function
		{
			internal PairRightSelector()
			{
			}
			
			public object apply(object h)
			{
				return (java.lang.Long) ((org.apache.commons.lang3.tuple.Pair) h).getRight();
			}
			
			public java.util.function.Function compose(java.util.function.Function h)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, h);
			}
			
			public java.util.function.Function andThen(java.util.function.Function h)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, h);
			}
		}
		
		/// <summary>
		/// Adapts getCostColorCapacityUsage to the getter shape that the base constructor expects.
		/// </summary>
		private sealed class RouteCapacityGetter : java.util.function.ToDoubleFunction
		{
			internal RouteCapacityGetter()
			{
			}
			
			public double applyAsDouble(object h)
			{
				return getCostColorCapacityUsage((ILogicEntityRoute) h);
			}
		}
		
		/// <summary>
		/// Adapts setCostColorCapacityUsage to the setter shape that the base constructor expects.
		/// </summary>
		private sealed class RouteCapacitySetter : java.util.function.ObjDoubleConsumer
		{
			internal RouteCapacitySetter()
			{
			}
			
			public void accept(object h, double i)
			{
				setCostColorCapacityUsage((ILogicEntityRoute) h, i);
			}
		}
	}
}
