/*
 * Holds a route's cost and violation figures. There is an overall cost with addCost and setCost,
 * many named cost parts and violation counters that each have a getter and setter, lists of
 * constraint and route violations, and a map of node violations keyed by string. The contract
 * keeps the total and the parts as separate values; whether the total tracks their sum is left to
 * the implementation. resetCosts and resetViolationCounter are split, so costs and counts can be
 * cleared on their own. copy() returns the same interface, and the route exposes it through
 * getRouteCostAndViolationController.
 */
using System;
using System.Collections.Generic;

namespace com.draravan.jopt.member.bucket.route.controller.costandviolation
{
	public interface ILogicRouteCostAndViolationController : java.io.Serializable.__Interface, java.lang.Cloneable.__Interface
	{
		double getCost();
		/// <summary>
		/// Reads the violations for one string key; getNodeViolationMap exposes the whole map,
		/// setNodeViolationMap replaces it, and putNodeViolations writes one list under a key.
		/// </summary>
		java.util.List getNodeViolations(string @str);
		com.draravan.jopt.member.unit.violation.IViolationMetrics getViolationSummary();

		java.util.Map getNodeViolationMap();

		java.util.List getRouteViolations();
		void addCost(double d);
		double getCostNodeType();
		int getNumConstraintViolations();
		int getNumViolationsNodeType();
		void setCostNodeType(double d);
		void setNumConstraintViolations(int @i);
		void setNumViolationsNodeType(int @i);
		double getCostColorCapacityUsage();
		void setCostColorCapacityUsage(double d);
		double getCostUnPreferredResource();
		/// <summary>
		/// The preferred-resource setter pairs with getCostPreferredResource; the unpreferred pair
		/// is setCostUnPreferredResource and getCostUnPreferredResource further down.
		/// </summary>
		void setCostPreferredResource(double d);
		double getCostPreferredResource();
		double getCostMaxRouteDistance();
		double getCostMaxRouteTime();
		int getNumViolationsRouteDistance();
		int getNumViolationsRouteTime();
		void setCostMaxRouteDistance(double d);
		void setCostMaxRouteTime(double d);
		void setNumViolationsRouteDistance(int @i);
		void setNumViolationsRouteTime(int @i);
		double getCostAfterEndAnchor();
		double getCostCapacityOverload();
		double getCostEarly();
		double getCostLate();
		void setCost(double d);
		/// <summary>
		/// The time-window deviation total is a double, while the late and early time totals take
		/// int, so those sums must stay within int range.
		/// </summary>
		void setTotalTimeWindowDeviation(double d);
		double getTotalTimeWindowDeviation();
		void addConstraintViolation(string @str);

		void setConstraintViolations(java.util.List @l);

		java.util.List getConstraintViolations();

		void setNumViolationsNodeTimewindow(int @i);
		int getNumViolationsNodeTimewindow();
		void setNumViolationsRouteCapacity(int @i);
		int getNumViolationsRouteCapacity();
		void setNumViolationsUselessUnloadAll(int @i);
		int getNumViolationsUselessUnloadAll();
		void setNumViolationsNodeTimewindowEarly(int @i);
		int getNumViolationsNodeTimewindowEarly();
		void setNumViolationsNodeTimewindowLate(int @i);
		int getNumViolationsNodeTimewindowLate();
		void setNumViolationsMissedServiceHours(int @i);
		int getNumViolationsMissedServiceHours();
		void setNumViolationsDailyBreak(int @i);
		int getNumViolationsDailyBreak();
		void setTotalLateTime(int @i);
		int getTotalLateTime();
		void setTotalEarlyTime(int @i);
		int getTotalEarlyTime();
		void setTotalLoadViolationAmount(double d);
		double getTotalLoadViolationAmount();
		void setCostEarly(double d);
		void setCostLate(double d);
		double getCostMissedServiceHour();
		void setCostMissedServiceHour(double d);
		double getCostCapacity();
		void setCostCapacity(double d);
		double getCostDistance();
		void setCostDistance(double d);
		double getCostRouteTime();
		void setCostRouteTime(double d);
		double getResourceFixCost();
		void setResourceFixCost(double d);
		void setCostUnPreferredResource(double d);
		void setCostBannedResource(double d);
		void setCostMandatoryResource(double d);
		double getCostBannedResource();
		double getCostMandatoryResource();
		double getCostTimeCompactness();
		void setCostTimeCompactness(double d);
		double getCostGeoUnclustered();
		void setCostGeoUnclustered(double d);
		double getStayOutFixCost();
		void setStayOutFixCost(double d);
		void setNodeFixCost(double d);
		double getCostMisc();
		void setCostMisc(double d);
		double getCostResourceOutOfWork();
		void setCostResourceOutOfWork(double d);
		double getCostStayOvertime();
		void setCostStayOvertime(double d);
		double getCostInjectedRestriction();
		void setCostInjectedRestriction(double d);
		void setCostAfterEndAnchor(double d);
		void resetViolationCounter();
		void resetCosts();


		/// <summary>
		/// Marked obsolete, so every call gives a compiler warning; putNodeViolations takes the
		/// same list and key arguments.
		/// </summary>
		[System.Obsolete]
		void setNodeViolations(java.util.List @l, string @str);

		void putNodeViolations(java.util.List @l, string @str);
		void setRouteViolations(java.util.List @l);
		com.draravan.jopt.member.bucket.route.controller.costandviolation.ILogicRouteCostAndViolationController copy();

		void setNodeViolationMap(java.util.Map @m);

		int getNumViolationsColorNodeCapacity();
		void setNumViolationsColorNodeCapacity(int @i);
		void setNumViolationsAterEndAnchor(int @i);
		int getNumViolationsAfterEndAnchor();
		void addRouteViolation(com.draravan.jopt.member.unit.violation.IViolation iv);
		double getCostRouteDistancePattern();
		void setCostRouteDistancePattern(double d);
		void setCostCapacityOverload(double d);
		double getNodeFixCost();
	}
}
