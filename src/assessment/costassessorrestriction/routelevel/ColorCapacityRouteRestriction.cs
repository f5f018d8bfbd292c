/*
 * Scores a route against per-color working-time limits. For each color code in the route's duty
 * hours that has a limit item and positive productive time, it compares that color's share of the
 * route's maximum working hours with the color's maximum usage. When two or more colors are used,
 * it also checks their summed time against the highest of their limits. Any excess becomes a cost
 * in ComputeCapacityCost: a weighted linear term multiplied by an exponential-like factor. The
 * cost goes through the CostAdjuster and is added to the route's cost controller.
 * invokeRestriction drives this with Java stream pipelines built from the nested adapter classes
 * and gathers the violations into an EntityRestrictionResult.
 */
namespace com.draravan.jopt.assessment.costassessorrestriction.routelevel
{
	using System;
	using EntityRestrictionResult = com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.EntityRestrictionResult;
	using IEntityRestrictionResult = com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult;
	using CostAdjuster = com.draravan.jopt.assessment.costadjustment.CostAdjuster;
	using EntityCostAdjuster = com.draravan.jopt.assessment.costadjustment.EntityCostAdjuster;
	using IEntityCostAssessor = com.draravan.jopt.assessment.costassessor.IEntityCostAssessor;
	using IPropertyProvider = com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider;
	using DefaultPropertyProvider = com.draravan.jopt.framework.inputplausibility.properties.DefaultPropertyProvider;
	using ILogicEntityRoute = com.draravan.jopt.member.bucket.route.ILogicEntityRoute;
	using NodeColorLimit = com.draravan.jopt.member.unit.color.NodeColorLimit;
	using IWorkingHours = com.draravan.jopt.member.unit.hours.IWorkingHours;
	using ViolationFactory = com.draravan.jopt.member.unit.violation.ViolationFactory;
	using IViolation = com.draravan.jopt.member.unit.violation.IViolation;
	using Pair = org.apache.commons.math3.util.Pair;
	using Optional = java.util.Optional;
	using Collectors = java.util.stream.Collectors;


	/// <summary>
	/// This is the costassessorrestriction with color restriction. 
	/// </summary>
	public class ColorCapacityRouteRestriction : IEntityCostAssessorRouteRestriction
	{

		/// <summary>
		/// Applied to every raw capacity cost before it is compared with zero and charged to the
		/// route; the constructor sets an EntityCostAdjuster.
		/// </summary>
		internal CostAdjuster CostAdjuster;

		/// <summary>
		/// Supplies the color-capacity and working-time weights, which are read again on each cost
		/// computation; SetPropertyProvider keeps it non-null.
		/// </summary>
		private IPropertyProvider propertyProvider;

		/// <summary>
		/// Upper bound, in hours, on the excess time that ComputeCapacityCost will price; the
		/// constructor sets it to 1000.
		/// </summary>
		private double maxCostRelevantHours;

		/// <summary>
		/// Result of the most recent invokeRestriction call that ran to the end; the early returns
		/// build a new empty result and leave this field unchanged.
		/// </summary>
		internal IEntityRestrictionResult LastResult;

		/// <param name="ipp"> </param>
		public ColorCapacityRouteRestriction(IPropertyProvider ipp)
		{
			maxCostRelevantHours = 1000d;
			CostAdjuster = new EntityCostAdjuster();
			// Goes through the setter so that a null provider is replaced by a
			// DefaultPropertyProvider.
			SetPropertyProvider(ipp);
		}


		public virtual IPropertyProvider GetPropertyProvider()
		{
			return propertyProvider;
		}


		/// <summary>
		/// Produces an exponential-like value without Math.Exp. A linear function of the exponent
		/// is truncated to a long, shifted into the upper 32 bits and reinterpreted as an IEEE
		/// double, so each rise of 2^20 in that linear value doubles the result. The lower 32 bits
		/// are always zero, which keeps precision coarse.
		/// </summary>
		private static double ApproximateExp(double exponent)
		{
			long bits = (long) (1.512775E+06 * exponent + 1.072632447E+09);
			return BitConverter.Int64BitsToDouble(bits << 32);
		}

		public virtual void SetPropertyProvider(IPropertyProvider ipp)
		{
			// A null argument falls back to DefaultPropertyProvider, so later weight lookups
			// always have a provider to call.
			if (ipp == null)
			{
				propertyProvider = new DefaultPropertyProvider();
			}
			else
			{
				propertyProvider = ipp;
			}
		}



		/// <returns> getAdjustedCost </returns>
		private double ComputeCapacityCost(ILogicEntityRoute route, double usedTimeInHoundredPercent, double maxEntityWorkingTimeInHours)
		{
			// The argument is the excess utilization as a fraction; a negative fraction means the
			// limit was not reached and costs nothing.
			if (usedTimeInHoundredPercent < 0)
			{
				return 0;
			}
			// Converts the fraction back to hours. For example, 0.25 of an 8-hour maximum gives 2
			// hours, and anything above maxCostRelevantHours is cut to that bound.
			double entityWorkingTimeInHours = maxEntityWorkingTimeInHours * usedTimeInHoundredPercent;
			if (entityWorkingTimeInHours > maxCostRelevantHours)
			{
				entityWorkingTimeInHours = maxCostRelevantHours;
			}
			// Linear part: hours × 500 × both weights, clamped to int.MaxValue and truncated to a
			// whole number. With 2 hours and both weights at 1, this is 1000.
			double shiftlength = ((double) ((int) Math.Min(entityWorkingTimeInHours * 500 * GetPropertyProvider().getPropertyProviderHelper().getjOptWeightColorCapacity() * GetPropertyProvider().getPropertyProviderHelper().getjOptWeightWorkingTime(), int.MaxValue)));

			double factor = 0;
			// Zero hours leave the factor at 0, so hitting the threshold exactly costs nothing.
			// Otherwise the factor is ApproximateExp of the hours in seconds times 0.00009; for
			// example, 2 hours gives ApproximateExp(0.648).
			if (entityWorkingTimeInHours > 0)
			{
				factor = ApproximateExp(0.00009 * entityWorkingTimeInHours * 3600);
			}

			shiftlength = shiftlength * factor;


			return shiftlength;
		}



		/// <summary>
		/// Measures a time against a threshold fraction of the maximum working hours and charges
		/// any positive adjusted cost to the route. It returns a violation only when
		/// createViolation is set. An empty Optional therefore means either that nothing was
		/// charged or that no violation was requested.
		/// </summary>
		private Optional ComputeViolation(ILogicEntityRoute route, double productiveTimeInHours, double maxEntityWorkingTimeInHours, double threshold, string name, string textBefore, bool createViolation)
		{
			// If the maximum is zero or negative, utilization is taken as 100 percent, which also
			// avoids dividing by zero.
			double utilizationInHundretPercentAsFloat = 1;
			if (maxEntityWorkingTimeInHours > 0)
			{
				utilizationInHundretPercentAsFloat = (double) (productiveTimeInHours / maxEntityWorkingTimeInHours);
			}

			// Example: 6 productive hours of an 8-hour maximum give 0.75; against a 0.5 threshold
			// the excess is 0.25, which is 2 hours.
			double diffInPercent = (double) (utilizationInHundretPercentAsFloat - threshold);

			double diffCost = (double) ComputeCapacityCost(route, diffInPercent, maxEntityWorkingTimeInHours);
			double effectiveCost = (double) CostAdjuster.getAdjustedCost(route, diffCost, 1);
			// Only the adjusted cost decides whether anything is charged or reported.
			if (effectiveCost > 0)
			{
				// Both the route total and its color-capacity share grow, so the per-color checks
				// and the joint check add up on the same route in one call.
				route.getRouteCostAndViolationController().addCost(effectiveCost);
				route.getRouteCostAndViolationController().setCostColorCapacityUsage(route.getRouteCostAndViolationController().getCostColorCapacityUsage() + effectiveCost);

				IViolation violation = null;

				if (createViolation)
				{
					violation = ViolationFactory.ColorCapacityExceeded.copy();
					// The message gives used and allowed time as percent and minutes. The second
					// value is the excess in minutes; for example, 0.25 of 8 hours gives 120.
					violation.setValue(textBefore + name + " :  Used: " + java.lang.String.valueOf(utilizationInHundretPercentAsFloat * 100) + " [%], " + java.lang.String.valueOf((diffInPercent + threshold) * maxEntityWorkingTimeInHours * 60) + " [min] ,  Limit:  " + java.lang.String.valueOf(threshold * 100) + " [%], " + java.lang.String.valueOf(threshold * maxEntityWorkingTimeInHours * 60) + " [min] ", java.lang.String.valueOf(diffInPercent * maxEntityWorkingTimeInHours * 60));
				}

				return Optional.ofNullable(violation);
			}


			return Optional.empty();

		}

		/// <summary>
		/// Checks one color's entry of the usage map and returns null when no violation results, so
		/// that the caller can filter it out.
		/// </summary>
		private IViolation CreateEntryViolation(ILogicEntityRoute route, double maxWorkingHours, bool createViolation, java.util.Map.Entry entry)
		{
			NodeColorLimit colorCode = (NodeColorLimit) entry.getKey();
			long productiveTime = ((java.lang.Long) entry.getValue()).longValue();
			// The entry value is divided by 1000 and then 3600, so 7,200,000 becomes 2 hours.
			double productiveTimeInHours = (double) (productiveTime / 1000.0 / 3600.0);

			// Each color's own maximum usage is the threshold fraction for its single-color check.
			double threshold = (double) colorCode.GetMaxUsage();
			Optional violation_ = ComputeViolation(route, productiveTimeInHours, maxWorkingHours, threshold, colorCode.ToString(), " Exceeded threshold for ", createViolation);

			if (violation_.isPresent())
			{
				return (IViolation) violation_.get();
			}


			return null;
		}


		/// <param name="route"> </param>
		/// <param name="colorCode">
		/// @return </param>
		private static Optional GetProductiveTimePair(ILogicEntityRoute route, NodeColorLimit colorCode)
		{
			// Colors with zero or negative productive time are dropped here, so they get no
			// per-color check and no share in the joint sum.
			long productiveTime = route.getJoinedDetailController().getProductiveTimeByColorCode(colorCode.GetColorCode());
			if (productiveTime > 0)
			{
				Pair pair = Pair.create(colorCode, java.lang.Long.valueOf(productiveTime));
				return Optional.of(pair);
			}

			return Optional.empty();
		}


		/// <param name="route"> </param>
		/// <param name="colorCode">
		/// @return </param>
		private static Optional GetColorCapacityItem(ILogicEntityRoute route, java.lang.Integer colorCode)
		{
			// Returns the duty hours' Optional lookup unchanged; invokeRestriction keeps only
			// present results.
			return ((IWorkingHours) route.getRouteDutyHours()).getColorCapacityItemByColorCode(colorCode.intValue());
		}


		private static Pair AsPair(object key)
		{
			return (Pair) key;
		}


		/// <summary>
		/// Converts a usage-map entry's value to hours the same way CreateEntryViolation does; used
		/// to sum the joint usage.
		/// </summary>
		private static double GetEntryHours(java.util.Map.Entry entry)
		{
			return ((java.lang.Long) entry.getValue()).longValue() / 1000.0 / 3600.0;
		}

		/// <summary>
		/// Runs the per-color and joint checks for one route, charging costs to the route as a side
		/// effect. When createViolation is false, costs are still charged but the result holds no
		/// violations.
		/// </summary>
		public virtual IEntityRestrictionResult invokeRestriction(Optional routeOptional, ILogicEntityRoute route, IEntityCostAssessor visitor, bool createViolation)
		{
			// Both the route's detail controller and its duty hours must report color coding in
			// use; otherwise an empty result is returned and no cost is charged.
			if (route.getJoinedDetailController().isNodeColorCodingInUse() == false)
			{
				return new EntityRestrictionResult();
			}
			else
			{
				if (((IWorkingHours) route.getRouteDutyHours()).isNodeColorCodingInUse() == false)
				{
					return new EntityRestrictionResult();
				}
			}

			double maxWorkingHours = route.getMaxWorkingHours();




			java.util.Set codes = ((IWorkingHours) route.getRouteDutyHours()).getPresentColorCodes();

			// Turns each present color code into its NodeColorLimit and keeps only codes whose
			// lookup returned one.
			java.util.List itemsOpts = (java.util.List) codes.stream().map(new ColorCapacityItemFunction(route)).filter(new IsPresentPredicate()).map(new OptionalValueFunction()).collect(Collectors.toList());



			// Builds a map from NodeColorLimit to positive productive time. Collectors.toMap
			// throws IllegalStateException if two pairs share a key.
			java.util.Map actualColorUsageMap = (java.util.Map) itemsOpts.stream().map(new ProductiveTimeFunction(route)).filter(new IsPresentPredicate()).map(new OptionalGetFunction()).map(new PairCastFunction()).collect(Collectors.toMap(new ColorCodeKeyFunction(), new DurationValueFunction()));



			// One check per used color; the null results, which mean no violation, are removed.
			java.util.List violations = (java.util.List) actualColorUsageMap.entrySet().stream().map(new RestrictionEntryFunction(this, route, maxWorkingHours, createViolation)).filter(new NonNullViolationPredicate()).collect(Collectors.toList());

			java.util.Set aColorCodes = actualColorUsageMap.keySet();
			Optional jointThresholdViolationOptional = Optional.empty();
			// The joint check needs at least two used colors. Example with an 8-hour maximum: 3
			// hours at limit 0.3 and 2 hours at limit 0.5 sum to 5/8 = 0.625. Against the larger
			// limit 0.5 that is an excess of 1 hour.
			if (aColorCodes.size() > 1)
			{
				java.util.OptionalDouble maxThreshold = aColorCodes.stream().mapToDouble(new ColorCapacityDoubleFunction()).max();
				// With two or more keys the maximum is always present; if the guard ever fires, it
				// returns an empty result without updating LastResult.
				if (maxThreshold.isPresent() == false)
				{
					return new EntityRestrictionResult();
				}
				double cThreshold = (double) maxThreshold.getAsDouble();
				double cUsage = (double) actualColorUsageMap.entrySet().stream().mapToDouble(new EntryHoursFunction()).sum();



				jointThresholdViolationOptional = ComputeViolation(route, cUsage, maxWorkingHours, cThreshold, aColorCodes.ToString(), " (Joint) Exceeded threshold for ", createViolation);
			}


			// Per-color violations come first, followed by the joint violation if one was
			// produced.
			EntityRestrictionResult mResult = new EntityRestrictionResult();
			mResult.addViolations(violations);
			if (jointThresholdViolationOptional.isPresent())
			{
				mResult.addViolation((IViolation) jointThresholdViolationOptional.get());
			}

			LastResult = mResult;
			return LastResult;
		}


		public virtual void updateRoute(ILogicEntityRoute route)
		{

		}


		/// <summary>
		/// Stream adapter that maps an Integer color code to the Optional limit item for the
		/// captured route.
		/// </summary>
		private sealed class ColorCapacityItemFunction : java.util.function.Function
		{
			private readonly ILogicEntityRoute route;

			internal ColorCapacityItemFunction(ILogicEntityRoute route)
			{
				this.route = route;
			}

			public object apply(object value)
			{
				return GetColorCapacityItem(route, (java.lang.Integer) value);
			}

			/// <summary>
			/// compose and andThen delegate to the interface's shared default helpers, as they do
			/// in every Function and Predicate adapter below.
			/// </summary>
			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}


		/// <summary>
		/// Keeps only present Optionals; used in both the limit-lookup and the productive-time
		/// pipelines.
		/// </summary>
		private sealed class IsPresentPredicate : java.util.function.Predicate
		{
			internal IsPresentPredicate()
			{
			}

			public bool test(object value)
			{
				return ((Optional) value).isPresent();
			}

			public java.util.function.Predicate @and(java.util.function.Predicate other)
			{
				return java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			public java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public java.util.function.Predicate @or(java.util.function.Predicate other)
			{
				return java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}


		/// <summary>
		/// Unwraps a present Optional and casts its content to NodeColorLimit.
		/// </summary>
		private sealed class OptionalValueFunction : java.util.function.Function
		{
			internal OptionalValueFunction()
			{
			}

			public object apply(object value)
			{
				return (NodeColorLimit) ((Optional) value).get();
			}

			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}


		/// <summary>
		/// Maps a NodeColorLimit to an Optional pair of the limit and its productive time, empty
		/// when that time is not positive.
		/// </summary>
		private sealed class ProductiveTimeFunction : java.util.function.Function
		{
			private readonly ILogicEntityRoute route;

			internal ProductiveTimeFunction(ILogicEntityRoute route)
			{
				this.route = route;
			}

			public object apply(object value)
			{
				return GetProductiveTimePair(route, (NodeColorLimit) value);
			}

			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}


		/// <summary>
		/// Unwraps a present Optional; the preceding filter guarantees presence.
		/// </summary>
		private sealed class OptionalGetFunction : java.util.function.Function
		{
			internal OptionalGetFunction()
			{
			}

			public object apply(object value)
			{
				return ((Optional) value).get();
			}

			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}


		/// <summary>
		/// Casts the unwrapped object to Pair so the key and value functions can read it.
		/// </summary>
		private sealed class PairCastFunction : java.util.function.Function
		{
			internal PairCastFunction()
			{
			}

			public object apply(object value)
			{
				return AsPair(value);
			}

			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}


		/// <summary>
		/// Key function for toMap: the NodeColorLimit held first in the pair.
		/// </summary>
		private sealed class ColorCodeKeyFunction : java.util.function.Function
		{
			internal ColorCodeKeyFunction()
			{
			}

			public object apply(object value)
			{
				return (NodeColorLimit) ((Pair) value).getFirst();
			}

			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}


		/// <summary>
		/// Value function for toMap: the productive time held second in the pair.
		/// </summary>
		private sealed class DurationValueFunction : java.util.function.Function
		{
			internal DurationValueFunction()
			{
			}

			public object apply(object value)
			{
				return (java.lang.Long) ((Pair) value).getSecond();
			}

			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}


		/// <summary>
		/// Captures the restriction, route, maximum hours and violation flag so that each map entry
		/// can be passed to CreateEntryViolation.
		/// </summary>
		private sealed class RestrictionEntryFunction : java.util.function.Function
		{
			private readonly ColorCapacityRouteRestriction restriction;
			private readonly ILogicEntityRoute route;
			private readonly double maxWorkingHours;
			private readonly bool createViolation;

			internal RestrictionEntryFunction(ColorCapacityRouteRestriction restriction, ILogicEntityRoute route, double maxWorkingHours, bool createViolation)
			{
				this.restriction = restriction;
				this.route = route;
				this.maxWorkingHours = maxWorkingHours;
				this.createViolation = createViolation;
			}

			public object apply(object value)
			{
				return restriction.CreateEntryViolation(route, maxWorkingHours, createViolation, (java.util.Map.Entry) value);
			}

			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}


		/// <summary>
		/// Drops the null results that CreateEntryViolation returns when there is no violation.
		/// </summary>
		private sealed class NonNullViolationPredicate : java.util.function.Predicate
		{
			internal NonNullViolationPredicate()
			{
			}

			public bool test(object value)
			{
				return java.util.Objects.nonNull((IViolation) value);
			}

			public java.util.function.Predicate @and(java.util.function.Predicate other)
			{
				return java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			public java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public java.util.function.Predicate @or(java.util.function.Predicate other)
			{
				return java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}


		/// <summary>
		/// Reads each used color's maximum usage so the joint check can take the largest.
		/// </summary>
		private sealed class ColorCapacityDoubleFunction : java.util.function.ToDoubleFunction
		{
			internal ColorCapacityDoubleFunction()
			{
			}

			public double applyAsDouble(object value)
			{
				return ((NodeColorLimit) value).GetMaxUsage();
			}
		}


		/// <summary>
		/// Turns each usage entry into hours for the joint sum.
		/// </summary>
		private sealed class EntryHoursFunction : java.util.function.ToDoubleFunction
		{
			internal EntryHoursFunction()
			{
			}

			public double applyAsDouble(object value)
			{
				return GetEntryHours((java.util.Map.Entry) value);
			}
		}
	}

}
