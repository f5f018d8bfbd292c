/*
 * Declares the contract for one route in the optimization model: ordered lists of optimizable,
 * non-optimizable and optional elements, pillar nodes, a start and a termination element, the
 * visiting resource with its working-hours index, and controller objects for cost and violations,
 * element details, joined totals, load and joint visits. LogicEntityRoute implements it. There the
 * resource and index must be set before any getter that derives values from working hours is used,
 * and most of those getters prefer a value from the current working hours over the resource's own
 * value.
 */
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.assessment.costassessorrestriction.routelevel;
using com.draravan.jopt.member.bucket.route.controller.JointVisit;
using com.draravan.jopt.member.bucket.route.controller.costandviolation;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.bucket.route.controller.loadcontroller;
using com.draravan.jopt.member.bucket.shared;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.pnd.depot.resource;
using com.draravan.jopt.member.unit.resource;
using ikvm.@internal;
using java.io;
using java.lang;
using java.util;
using org.apache.logging.log4j;
namespace com.draravan.jopt.member.bucket.route
{
	/// <summary>
	/// Implementations can be cloned and serialized; LogicEntityRoute.copy starts from clone() and
	/// then replaces the mutable lists and maps.
	/// </summary>
	public interface ILogicEntityRoute : Cloneable.__Interface, ISerializable
	{
		/// <summary>
		/// In LogicEntityRoute this Optional is either empty or holds a positive millisecond value,
		/// because the setter ignores empty and non-positive input.
		/// </summary>
		Optional getAdditionalRouteStartOffset();

		IResource getCurrentVisitingResource();

		/// <summary>
		/// LogicEntityRoute returns -1 until a resource is assigned, and its setter rejects
		/// negative indexes.
		/// </summary>
		int getCurrentVisitingResourceWorkingHoursIndex();

		Map getEffectivePillarLatestArrivalMap();

		Map getEffectivePillarLatestArrivalOffsetMap();

		long getEffectiveRouteStartTime();

		long getEffectiveRouteStopTime();

		/// <summary>
		/// When includeSubsequentNodes is true, the subsequent nodes are searched as well.
		/// </summary>
		Optional getElement(string id, bool includeSubsequentNodes);

		IOptimizationElement getFirstGeoElementWithinRoute();

		List getFlags();

		Optional getFlexTimeMillis();

		IJoinedRouteDetailController getJoinedDetailController();

		IOptimizationElement getLastGeoElementWithinRoute();

		Optional getLastLockdownStopTime();

		ILoadController getLoadController();

		Optional getMaxFreePostWorkDrivingTerminationTimeMillis();

		Optional getMaxRouteStartReductionTimeMillis();

		Optional getMaxRouteStartReductionTimeMillisPillar();

		double getMaxWorkingHours();

		/// <summary>
		/// Keyed by the pillar's id. In LogicEntityRoute a missing or zero entry is computed from
		/// the pillar's first duty-hours window and then cached.
		/// </summary>
		long getPillarLatestEffectiveArrival(IPillarNode pn);

		/// <summary>
		/// In LogicEntityRoute an unknown pillar id gets an offset of 0, and that 0 is stored as a
		/// side effect of the lookup.
		/// </summary>
		long getPillarLatestEffectiveOffsetArrival(IPillarNode pn);

		IRouteNodeEvaluator getRouteClusterController();

		ILogicRouteCostAndViolationController getRouteCostAndViolationController();

		IDutyHours getRouteDutyHours();

		ILogicRouteElementDetailController getRouteElementsDetailController();

		int getRouteId();

		List getRouteNoneOptimizableElements();

		int getRouteOptimizableElementCount();

		List getRouteOptimizableElements();

		List getRouteOptionalOptimizableElements();

		List getRoutePillars();

		IOptimizationElement getRouteStart();

		Optional getRouteStartShiftMillisHook();

		long getRouteStartTime();

		IOptimizationElement getRouteTermination();

		long getRouteTimeMillis();

		/// <summary>
		/// In LogicEntityRoute, start and termination are compared by reference and the element
		/// lists by List.equals. Pillar lists are compared only when withPillars is false.
		/// </summary>
		bool hasSameElementsStructureIgnorePillars(ILogicEntityRoute iler, bool withPillars);

		void initRouteWorkingHours();

		bool isClosedRoute();

		bool isFinalized();

		bool isInactive();

		Optional isReductionTimeIncludedInWorkingTime();

		void markAsToBeRemoved();

		void setCurrentVisitingResourceWorkingHoursIndex(int index);

		void setFirstGeoElementWithinRoute(IOptimizationElement ioe);

		void setIsUnassessed(bool b);

		void setLastGeoElementWithinRoute(IOptimizationElement ioe);

		void setRouteStartTime(long l);

		void setRouteStopTime(long l);

		void setEffectivePillarLatestArrivalMap(Map m);

		void setEffectivePillarLatestArrivalOffsetMap(Map m);

		/// <summary>
		/// Returns the offset previously stored for the pillar's id, or 0 when there was none.
		/// </summary>
		long putEffectivePillarLatestArrivalOffset(IPillarNode pn, Long l);

		long getPillarEffectiveLatestArrivalMinusStartMillis(IPillarNode pn);

		long getPillarLatestEffectiveArrivalOffsetCorrected(IPillarNode ipn);

		/// <summary>
		/// In LogicEntityRoute this also sets the route's start and stop times from the chosen duty
		/// hours. A null resource or a negative index throws.
		/// </summary>
		void setCurrentVisitingResource(IResource resource, int workingHoursIndex);

		void setRouteCostAndViolationController(ILogicRouteCostAndViolationController logicRouteCostAndViolationController);

		void setRouteId(int i);

		IOptimizationElement getRouteOptimizableElement(int index);

		List getRouteOptimizableElementsIncludingSubsequentNodes();

		void addOptimizableElement(IOptimizationElement ioe, int index);

		void addOptimizableElement(IOptimizationElement ioe);

		IOptimizationElement removeOptimizableElement(IOptimizationElement toRemove);

		IOptimizationElement removeOptimizableElement(int index);

		void setRequestElementDetails(bool b);

		bool isRequestElementDetails();

		void setLastLockdownStopTime(Optional lastLockdownExecution);

		void setAdditionalRouteStartOffset(Optional o);

		bool isUnassessed();

		/// <summary>
		/// In LogicEntityRoute the copy gets its own lists and maps but shares the element objects.
		/// It returns null if cloning fails.
		/// </summary>
		ILogicEntityRoute copy();

		void setRouteOptimizableElements(List optimizableRouteElements);

		void setRouteNoneOptimizableElements(List noneOptimizableRouteElements);

		void setRouteOptionalOptimizableElements(List optionalOptimizableRouteElements);

		bool isLastOptimizableElementInRoute(IOptimizationElement ioe);

		bool isFirstOptimizableElementInRoute(IOptimizationElement ioe);

		void addRoutePillar(IPillarNode pillarNode);

		void addRoutePillar(IPillarNode pillarNode, int index);

		IPillarNode removeRoutePillar(int index);

		void addRoutePillars(List pillarNodes);

		void setRoutePillars(List pillarNodes);

		bool hasRoutePillars();

		double getTotalRouteDistanceMeter();

		void setLoadController(ILoadController ilc);

		void setRouteClusterController(IRouteNodeEvaluator routeClusterController);

		string ToString();

		void setIsInactive(bool b);

		void setIsLockedDown(bool b);

		bool isLockedDown();

		double getMaxDistanceKilometer();

		Optional isReductionTimeOnlyUsedForDriving();

		Optional isReductionTimeOnlyUsedForDrivingPillar();

		Map getQualifications();

		Optional isOnlyApplyFreePostWorkDrivingOnOvertime();

		Optional getMaxPillarAfterHoursTime();

		/// <summary>
		/// Same check as hasSameElementsStructureIgnorePillars with withPillars false, so pillars
		/// are compared as well.
		/// </summary>
		bool hasSameElementsStructure(ILogicEntityRoute ilr);

		void setIsScheduled(bool b);

		bool isScheduled();

		/// <summary>
		/// LogicEntityRoute adds a flag only when no stored flag has the same name().
		/// </summary>
		void addFlag(LogicEntityRouteFlag flag);

		List getAllElements();

		Set getAllNodes();

		/// <summary>
		/// True only when getElement finds the id and the found element is an INode.
		/// </summary>
		bool hasNode(string ioeId, bool includeSubsequentNodes);

		Optional getResourceDepot();
	}
}
