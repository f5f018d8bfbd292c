/*
 * Scores one route's working time against its resource's maximum working hours and turns the gaps
 * into costs. invokeRestriction reads productive time, total route time and the maximum hours from
 * the route. It combines a length cost padded to the maximum, a balance cost for idle or nearly
 * full days, an unproductiveness penalty and a blocking penalty for empty routes. Above one second
 * of overtime it adds a max-time cost and can build a violation. Each part passes through the
 * CostAdjuster before being added to the route's cost and violation controller, with weights taken
 * from the property provider.
 */
using System;

namespace com.draravan.jopt.assessment.costassessorrestriction.routelevel
{
	using IViolation = com.draravan.jopt.member.unit.violation.IViolation;
	using ViolationFactory = com.draravan.jopt.member.unit.violation.ViolationFactory;
	using IPropertyProvider = com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider;
	using DefaultPropertyProvider = com.draravan.jopt.framework.inputplausibility.properties.DefaultPropertyProvider;
	using IEntityCostAssessor = com.draravan.jopt.assessment.costassessor.IEntityCostAssessor;
	using CostAdjuster = com.draravan.jopt.assessment.costadjustment.CostAdjuster;
	using EntityCostAdjuster = com.draravan.jopt.assessment.costadjustment.EntityCostAdjuster;
	using IEntityRestrictionResult = com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult;
	using EntityRestrictionResult = com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.EntityRestrictionResult;
	using ILogicRouteElementDetailItem = com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem;
	using ILogicEntityRoute = com.draravan.jopt.member.bucket.route.ILogicEntityRoute;
	using IJoinedDetailController = com.draravan.jopt.member.bucket.shared.IJoinedDetailController;
	using IOptimizationElement = com.draravan.jopt.member.unit.IOptimizationElement;
	using IDutyHours = com.draravan.jopt.member.unit.hours.IDutyHours;
    using IBasicResource = com.draravan.jopt.member.unit.resource.IBasicResource;
	using IResource = com.draravan.jopt.member.unit.resource.IResource;
	using IPillarNode = com.draravan.jopt.member.unit.node.IPillarNode;

	public class RouteRestrictionAssessor : java.lang.Object, IEntityCostAssessorRouteRestriction
	{
		/// <summary>
		/// A null provider becomes a DefaultPropertyProvider in SetPropertyProvider, so the weight
		/// getters used by the cost methods always have a provider to call.
		/// </summary>
		public RouteRestrictionAssessor(IPropertyProvider ipp)
		{
			this.CostAdjuster = new EntityCostAdjuster();
			this.SetPropertyProvider(ipp);
		}

		// property provider
		private IPropertyProvider propertyProvider;

		public const double DefaultWeight = 1.0;

		internal CostAdjuster CostAdjuster;

		/// <summary>
		/// Caps both the raw and the margin-reduced overtime hours in getRouteMaxLengthCost, so
		/// cost stops growing past 1000 hours of overrun.
		/// </summary>
		private double maxExcessHours = 1000;

		/// <summary>
		/// Serves two roles: the minimum daily productive factor before the unproductiveness
		/// penalty applies, and the idle-share limit below which getOvertimeCost treats a day as
		/// nearly full.
		/// </summary>
		private const double ProductivityThreshold = 0.3;


		/// <summary>
		/// Serves as the productive-share limit for the extra short-route penalty and as the 0.5
		/// factor on the idle share in getOvertimeCost.
		/// </summary>
		private const double ShortRouteThreshold = 0.5;

		private const double MinimumRouteHours = 1.0;

		public virtual IPropertyProvider GetPropertyProvider()
		{
			return this.propertyProvider;
		}

		/// <summary>
		/// Each invokeRestriction call replaces this, so it holds only the latest result.
		/// </summary>
		internal IEntityRestrictionResult RestrictionResult;
		public virtual IEntityRestrictionResult invokeRestriction(java.util.Optional optional, ILogicEntityRoute iler, IEntityCostAssessor ieca, bool b)
		{
			IViolation iv = null; //max time violation
			double db = iler.getMaxWorkingHours();
			long l = ((IJoinedDetailController) iler.getJoinedDetailController()).getCurProductiveTime();
			// Productive milliseconds to hours, e.g. 7,200,000 ms gives 2.0.
			double db2 = ((double) l) / 1000d / 3600d;

			IResource ir = iler.getCurrentVisitingResource();
			// i is 1 when the route terminates somewhere other than the current resource, which
			// makes getRouteLengthCost pad the route to the maximum hours.
			int i = !ReferenceEquals(iler.getRouteTermination(), ir) ? 1 : 0;
			double routeLengthCost = getRouteLengthCost(iler, i != 0, db);
			double updateValue = 0.0;

			long routeTimeMillis = iler.getRouteTimeMillis();
			double totalResourceTime = ((double) routeTimeMillis) / 1000d / 3600d;

		   // add daily violation
		   double dailyOvertimeDiff = (totalResourceTime - db) * 3600d;

		   double actualResourceProductivehours = 0;
		   double dailyWeightedProductiveFactor = 0;
			if (routeTimeMillis > 0)
			{
				// Share of route time that is productive; it stays 0 for an empty route so nothing
				// divides by zero.
				actualResourceProductivehours = ((double) l) / ((double) routeTimeMillis);
		   }
		   if (db > 0)
			{
				// Productive hours relative to the maximum, e.g. 2 h of an 8 h day gives 0.25.
				dailyWeightedProductiveFactor = (((double) l) / 1000d / 3600d) / db;
		   }
		   double f = getOvertimeCost(db2, totalResourceTime, db);

		   routeLengthCost += f;
		   bool flag;
		   // maximum route time violation
		   if (dailyOvertimeDiff > 1)
			{
				// Each call that exceeds the maximum adds one to the overall count and one to the
				// route-time count.
				iler.getRouteCostAndViolationController().setNumConstraintViolations(iler.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
				iler.getRouteCostAndViolationController().setNumViolationsRouteTime(iler.getRouteCostAndViolationController().getNumViolationsRouteTime() + 1);
				// Example: 10 h route, 8 h maximum, 3600 s margin gives 2 h overtime and a cost
				// that is then scaled by 60.
				updateValue = getRouteMaxLengthCost(iler, totalResourceTime, db) * 60d;
				updateValue = CostAdjuster.getAdjustedCost(iler, updateValue, 1);

				if (b)
				{
					IOptimizationElement ioe = iler.getLastGeoElementWithinRoute();
					// With an overridden termination, the last element by arrival is used instead
					// when the last geo element is not that termination.
					if (iler.hasOverriddenRouteTermination() && !ReferenceEquals(iler.getRouteTermination(), ioe))
					{
						java.util.List lired = iler.getRouteElementsDetailController().getAsSortedListByArrival();
						ioe = ((ILogicRouteElementDetailItem) lired.get(lired.size() - 1)).getElement();
					}
				  // A pillar node that overwrites the route termination gets the after-end-anchor
				  // variant of the overtime violation.
				  if (ioe is IPillarNode && ((IPillarNode) ioe).isOverwritingRouteTermination())
					{
						iv = ViolationFactory.RouteOvertimeAfterEndAnchor.copy();
					}
					else
					{
						iv = ViolationFactory.RouteOvertime.copy();
					}

					double xdd = totalResourceTime - db;
					// The value is the overtime in hours, as text and as a bare number.
					iv.setValue(" Overtime [h]: " + java.lang.String.valueOf(xdd), java.lang.String.valueOf(xdd));
				}
				flag = false;
			}
			else
			{
				flag = true;
			}

		   // The daily factor is tested against 0.3 and the route's productive share against 0.5,
		   // e.g. 0.25 daily gives (0.3 - 0.25) * 100 = 5 times the weights.
		   double unproductiveCost = getUnproductiveTimePenalty(dailyWeightedProductiveFactor, actualResourceProductivehours, db);
			unproductiveCost = CostAdjuster.getAdjustedCost(iler, unproductiveCost, 1);

			double vehicleBlockingCost = 0.0;
			// With zero route time the penalty is the full maximum times 10, e.g. 8 h gives 80
			// times the weights.
			if (routeTimeMillis == 0)
			{
				vehicleBlockingCost = getVehicleBlockingTimePenalty(totalResourceTime, db);
				vehicleBlockingCost = CostAdjuster.getAdjustedCost(iler, vehicleBlockingCost, 1);
		   }

		   // The length cost, which already includes the balance cost from getOvertimeCost, is
		   // adjusted once here.
		   double f2 = CostAdjuster.getAdjustedCost(iler, routeLengthCost, 1);

			routeLengthCost = f2;

		   EntityRestrictionResult eir = new EntityRestrictionResult();
		   eir.addViolation(iv);
		   // Length, unproductive and blocking costs go into both the total and the route-time
		   // bucket.
		   iler.getRouteCostAndViolationController().addCost(routeLengthCost + unproductiveCost + vehicleBlockingCost);
			iler.getRouteCostAndViolationController().setCostRouteTime(iler.getRouteCostAndViolationController().getCostRouteTime() + routeLengthCost + unproductiveCost + vehicleBlockingCost);
			// The overtime cost goes into the total and the max-route-time bucket only when the
			// maximum was exceeded.
			if (!flag)
			{
				iler.getRouteCostAndViolationController().addCost(updateValue);
				iler.getRouteCostAndViolationController().setCostMaxRouteTime(iler.getRouteCostAndViolationController().getCostMaxRouteTime() + updateValue);
			}
		   this.RestrictionResult = eir;
			return RestrictionResult;
		}

		/// <summary>
		/// Without the modifier the cost is the route minutes times two weights. With it, the route
		/// is padded up to the maximum hours and multiplied by the whole days until the next duty
		/// period ends. Example: 5 h route, 8 h maximum, next duty ending 3 days later gives 24 h,
		/// i.e. 1440 minutes.
		/// </summary>
		private double getRouteLengthCost(ILogicEntityRoute ler, bool routeModifier, double maximumWorkingHours)
		{
			long routeTime = ler.getRouteTimeMillis();
			if (routeModifier)
			{
				int dutyHoursCount = ((IOptimizationElement) ler.getCurrentVisitingResource()).getDutyHours().size();
				int multiplier = 1;
				if (dutyHoursCount > 1 && ler.getCurrentVisitingResourceWorkingHoursIndex() < dutyHoursCount - 1)
				{
					IDutyHours nextDutyHours = (IDutyHours) ((IOptimizationElement) ler.getCurrentVisitingResource()).getDutyHours().get(ler.getCurrentVisitingResourceWorkingHoursIndex() + 1);
					// Integer division truncates, so 2.5 days counts as 2; a value of 1 or less
					// keeps the multiplier at 1.
					int daysUntilNextDuty = (int) (java.time.Duration.between((java.time.temporal.Temporal) ler.getRouteDutyHours().getTimeWindow().getEnd(), (java.time.temporal.Temporal) nextDutyHours.getTimeWindow().getEnd()).getSeconds() / 3600L / 24L);
					if (daysUntilNextDuty > 1)
					{
						multiplier = daysUntilNextDuty;
					}
				}
				long maximumWorkingMillis = (long) (maximumWorkingHours * 3600d * 1000d);
				if (maximumWorkingMillis > routeTime)
				{
					routeTime = maximumWorkingMillis;
				}
				routeTime *= multiplier;
			}

		   return routeTime / 1000d / 60d * this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightTotalTime() * this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightWorkingTime();
		}

		/// <summary>
		/// Builds a double whose upper 32 bits are a linear function of the input; callers scale
		/// the input by 9.0E-05 * hours * 3600 and use the result as a multiplier on a base cost.
		/// </summary>
		private double subRouteLengthCost(double actualOvertimeMinutes)
		{
			long bits = (long) (1512775d * actualOvertimeMinutes + 1072632447d);
			return BitConverter.Int64BitsToDouble(bits << 32);
		}

		public virtual void SetPropertyProvider(IPropertyProvider ipp)
		{
			if (ipp == null)
			{
				this.propertyProvider = new DefaultPropertyProvider();
			}
			else
			{
				this.propertyProvider = ipp;
			}
		}


		// penalty for unproductiveness
		private double getUnproductiveTimePenalty(double actualProductivity, double plannedDailyProductiveTime, double maximumDailyProductiveTime)
		{
			// Days at or above the 0.3 factor get no penalty at all, including the short-route
			// part.
			if (actualProductivity>=ProductivityThreshold)
			{
				return 0.0;
			}

			double penality = (ProductivityThreshold - actualProductivity)*100*this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightRouteTime()*this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightWorkingTime()*this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightResourceActive();

			double additionalPenaltyIfTooShortRoutes = 0.0;
			// Stacks a second penalty with the same weights when the productive share of route
			// time is under 0.5.
			if (plannedDailyProductiveTime < ShortRouteThreshold)
			{
				additionalPenaltyIfTooShortRoutes = (ShortRouteThreshold - plannedDailyProductiveTime) * 100 * this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightRouteTime() * this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightWorkingTime() * this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightResourceActive();
			}

			return penality + additionalPenaltyIfTooShortRoutes;
		}

		// penalize underutilization of vehicle regardless of actual routelength and productivity     
		private double getVehicleBlockingTimePenalty(double totalRouteTime, double maximumDailyProductiveTime)
		{
			return (maximumDailyProductiveTime - totalRouteTime) * 10 * this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightRouteTime() * this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightWorkingTime() * this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightResourceActive();
		}


		private double getRouteMaxLengthCost(ILogicEntityRoute ler, double actualroutelength, double maxroutelength)
		{
			// The resource's own acceptable overtime replaces the configured margin whenever it is
			// zero or more.
			double maxRouteTimeExceededMargin = this.GetPropertyProvider().getPropertyProviderHelper().getJoptAutoFilterWorkingHoursExceedMargin();
			if (((IBasicResource) ler.getCurrentVisitingResource()).getAcceptableOvertimeSeconds() >= 0d)
			{
				maxRouteTimeExceededMargin = ((IBasicResource) ler.getCurrentVisitingResource()).getAcceptableOvertimeSeconds();
			}

		   // maximum route time violation
		   double actualOvertime = actualroutelength - maxroutelength;
			double ext = maxRouteTimeExceededMargin / 3600d;
			double reducedActualOvertime = actualOvertime - ext;
			// No overtime means no cost, even though the margin was already subtracted above.
			if (actualOvertime <= 0d)
			{
				return 0.0;
			} else
			{
				if (actualOvertime > this.maxExcessHours)
				{
					actualOvertime = this.maxExcessHours;
				}
				if (reducedActualOvertime > this.maxExcessHours)
				{
					reducedActualOvertime = this.maxExcessHours;
				}
				double dailyOvertimeCost = actualOvertime * this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightMaxTimeExceeded() * this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightRouteTime() * this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightWorkingTime();
				double jOptIdvAcceptableMaxTimeExceeded = 0.0;
				// The tolerated part of the overtime is capped at the margin and divided by 10,
				// e.g. 2 h over with a 1 h margin gives 0.1.
				if (ext > 0d && actualOvertime <= ext)
				{
					jOptIdvAcceptableMaxTimeExceeded = actualOvertime / 10d;
				}
				if (ext > 0d && actualOvertime > ext)
				{
					jOptIdvAcceptableMaxTimeExceeded = ext / 10d;
				}
				double additionalPenaltyForLongExcessTime = 0.0;
				if (reducedActualOvertime > 0d)
				{
					additionalPenaltyForLongExcessTime = subRouteLengthCost(9.0E-05d * reducedActualOvertime * 3600d);
				}
				// Example: 2 h over, 1 h margin gives the base cost times 0.1, plus the base cost
				// times the multiplier for 0.324.
				return dailyOvertimeCost * jOptIdvAcceptableMaxTimeExceeded + dailyOvertimeCost * additionalPenaltyForLongExcessTime;
			}
		}

		private double getOvertimeCost(double daily, double actual, double max)
		{
			// Returns nothing when the balance weight is off, there is no productive time, or the
			// maximum is under one hour.
			if (this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightResourceWorkingTimeBalance() == 0d || daily == 0d || max < 1d)
			{
				return 0.0;
			}

			double remainingTime = max - actual;
			double remainingProductiveTime = max - daily;
			bool lowIdleShare = false;
			double idleRatio = remainingProductiveTime / max;
			// An idle ratio under 0.3 means more than 70 percent of the maximum is productive.
			if (idleRatio < ProductivityThreshold)
			{
				lowIdleShare = true;
			}
			// A full or overfull day with enough idle share costs nothing here.
			if (remainingTime <= 0d && !lowIdleShare)
			{
				return 0.0;
			}

			double weightedTime = remainingTime;
			if (lowIdleShare)
			{
				if (remainingTime < 0d)
				{
					remainingTime = 0d;
				}
				// Example: 8 h maximum, 6 h productive, 7 h total gives idle ratio 0.25 and
				// weighted time 1 + 8 * 0.25 * 0.5 = 2.
				double idleShare = max * idleRatio * ShortRouteThreshold;
				weightedTime = remainingTime + idleShare;
			}

			// The base cost uses the unweighted remaining time, clamped to zero for a nearly full
			// day, while the multiplier below uses the weighted time.
			double cost = remainingTime * this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightRouteTime() * this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightWorkingTime() * this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightResourceWorkingTimeBalance();
			double additionalFactor = 0.0;
			if (weightedTime > 0d)
			{
				additionalFactor = subRouteLengthCost(9.0E-05d * weightedTime * 3600d);
			}
			cost = cost + cost * additionalFactor;
			return cost;
		}

		public virtual void updateRoute(ILogicEntityRoute iler)
		{
		}
	}

}
