/*
 * Describes one route as the optimizer sees it: its ordered optimizable, optional and
 * non-optimizable element lists, its pillar nodes, its start and termination elements, its time
 * bounds, its status flags, and the controllers that hold its cost, violation, detail, load and
 * cluster state. Those controllers are typed by other interfaces in this document. The route is
 * the point callers go through to reach each of them. It extends the Serializable and Cloneable
 * marker interfaces and declares copy() returning its own type. Lists, maps and Optionals are
 * untyped java.util types, so callers cast each element they read.
 */
using System;
using System.Collections.Generic;

namespace com.draravan.jopt.member.bucket.route
{
	public interface ILogicEntityRoute : java.io.Serializable.__Interface, java.lang.Cloneable.__Interface
	{
		/// <summary>
		/// This overload takes an extra int beside the pillar, while the one-argument
		/// addRoutePillar adds only the node; addRoutePillars and setRoutePillars handle whole
		/// lists.
		/// </summary>
		void addRoutePillar(com.draravan.jopt.member.unit.node.IPillarNode ipn, int @i);
		void clearOptimizableElements();
		com.draravan.jopt.member.bucket.route.ILogicEntityRoute copy();
		com.draravan.jopt.member.unit.resource.IResource getCurrentVisitingResource();
		com.draravan.jopt.member.bucket.route.controller.detail.IJoinedRouteDetailController getJoinedDetailController();
		double getMaxDistanceKilometer();
		/// <summary>
		/// Each of these three getters returns a java.util.Optional, so callers test isPresent()
		/// before get(), which throws on an empty Optional.
		/// </summary>
		java.util.Optional getMaxPillarAfterHoursTime();
		java.util.Optional getMaxRouteStartReductionTimeMillis();
		java.util.Optional getMaxRouteStartReductionTimeMillisPillar();
		double getMaxWorkingHours();
		com.draravan.jopt.member.bucket.route.controller.costandviolation.ILogicRouteCostAndViolationController getRouteCostAndViolationController();
		com.draravan.jopt.member.unit.hours.IDutyHours getRouteDutyHours();
		com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailController getRouteElementsDetailController();

		/// <summary>
		/// This is one of three element lists the route exposes, beside the optimizable and
		/// optional optimizable lists; getAllElements returns a separate single list.
		/// </summary>
		java.util.List getRouteNoneOptimizableElements();

		int getRouteOptimizableElementCount();

		java.util.List getRoutePillars();

		com.draravan.jopt.member.unit.IOptimizationElement getRouteTermination();
		long getRouteTimeMillis();
		bool hasRoutePillars();
		bool isInactive();
		bool isLockedDown();
		bool isUnassessed();

		void setEffectivePillarLatestArrivalMap(java.util.Map @m);

		void setIsInactive(bool b);
		void setIsUnassessed(bool b);
		void setLastLockdownStopTime(java.util.Optional @o);
		void setRequestElementDetails(bool b);
		void setRouteStart(com.draravan.jopt.member.unit.IOptimizationElement ioe);
		void setRouteTermination(com.draravan.jopt.member.unit.IOptimizationElement ioe);

		bool addAllToOptimizableElements(java.util.List @l);

		bool addAllToOptionalOptimizableElements(java.util.List @l);

		/// <summary>
		/// Takes the resource together with an int; a separate working-hours index getter and
		/// setter exist, so that index can also be changed without touching the resource.
		/// </summary>
		void setCurrentVisitingResource(com.draravan.jopt.member.unit.resource.IResource ir, int @i);
		void setRouteId(int @i);
		void addOptimizableElement(com.draravan.jopt.member.unit.IOptimizationElement ioe);

		java.util.List getRouteOptimizableElements();

		bool isFinalized();

		bool removeAllFromOptimizableElements(java.util.List @l);

		/// <summary>
		/// Index-taking overload of addOptimizableElement; the one-argument form does not say where
		/// the element goes.
		/// </summary>
		void addOptimizableElement(com.draravan.jopt.member.unit.IOptimizationElement ioe, int @i);
		int getCurrentVisitingResourceWorkingHoursIndex();
		com.draravan.jopt.member.unit.IOptimizationElement getRouteOptimizableElement(int @i);
		int getRouteId();
		com.draravan.jopt.member.unit.IOptimizationElement getRouteStart();
		bool hasOverriddenRouteStart();
		bool hasOverriddenRouteTermination();
		void initRouteWorkingHours();

		void removeRoutePillars(java.util.List @l);

		void setRouteStartTime(long @l);

		void setRouteStopTime(long @l);

		void setCurrentVisitingResourceWorkingHoursIndex(int @i);

		bool addAllToOptimizableElements(int @i, java.util.List @l);

		java.util.Optional getAdditionalRouteStartOffset();
		/// <summary>
		/// Receives the offset as a boxed java.lang.Long but returns a primitive long, so the
		/// result can never be null.
		/// </summary>
		long putEffectivePillarLatestArrivalOffset(com.draravan.jopt.member.unit.node.IPillarNode ipn, java.lang.Long @l);
		com.draravan.jopt.member.unit.IOptimizationElement removeOptimizableElement(com.draravan.jopt.member.unit.IOptimizationElement ioe);
		void setAdditionalRouteStartOffset(java.util.Optional @o);

		java.util.List getRouteOptionalOptimizableElements();

		java.util.List getAllElements();
		double getTotalRouteDistanceMeter();

		bool addAllToNoneOptimizableElements(java.util.List @l);

		void addFlag(LogicEntityRouteFlag lerf);
		void addRoutePillar(com.draravan.jopt.member.unit.node.IPillarNode ipn);

		java.util.List getFlags();

		bool hasSameElementsStructure(com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler);
		void setIsLockedDown(bool b);

		java.util.Map getQualifications();

		java.util.Set getAllNodes();

		java.util.List getRouteOptimizableElementsIncludingSubsequentNodes();

		/// <summary>
		/// Works with the list that getRouteOptimizableElementsIncludingSubsequentNodes returns, as
		/// removeAllFromOptimizableElements does with the plain optimizable list.
		/// </summary>
		bool removeAllFromOptimizableElementsInlcudingSubsequentNodes(java.util.List @l);

		java.util.Optional getConnectionHook(string @str);
		long getRouteStartTime();
		com.draravan.jopt.member.bucket.route.controller.loadcontroller.ILoadController getLoadController();
		long getEffectiveRouteStartTime();
		/// <summary>
		/// Lookups by string key; the bool adds a flag that changes the search, and getElement
		/// wraps the result in an Optional while hasNode answers yes or no.
		/// </summary>
		java.util.Optional getElement(string @str, bool b);
		bool hasNode(string @str, bool b);
		bool isScheduled();
		string toString();
		/// <summary>
		/// A java.util.ListIterator allows removal, replacement and insertion during a walk, which
		/// index access through getRouteOptimizableElement cannot do safely mid-traversal.
		/// </summary>
		java.util.ListIterator getOptimizableElementIterator();

		java.util.ListIterator getNoneOptimizableElementIterator();

		void setRouteOptimizableElements(java.util.List @l);

		com.draravan.jopt.member.unit.IOptimizationElement removeOptimizableElement(int @i);

		java.util.List getOptimizableElementsSubList(int @i1, int @i2);

		void clearNoneOptimizableElements();
		bool isLastOptimizableElementInRoute(com.draravan.jopt.member.unit.IOptimizationElement ioe);
		bool isFirstOptimizableElementInRoute(com.draravan.jopt.member.unit.IOptimizationElement ioe);

		void setRoutePillars(java.util.List @l);

		bool isRequestElementDetails();

		void setRouteNoneOptimizableElements(java.util.List @l);

		void addRoutePillars(java.util.List @l);

		long getRouteStopTime();
		com.draravan.jopt.member.unit.node.IPillarNode removeRoutePillar(com.draravan.jopt.member.unit.node.IPillarNode ipn);
		long getEffectiveRouteStopTime();
		long getPillarLatestEffectiveArrival(com.draravan.jopt.member.unit.node.IPillarNode ipn);
		void setIsScheduled(bool b);
		void clearRoutePillars();
		void setRouteCostAndViolationController(com.draravan.jopt.member.bucket.route.controller.costandviolation.ILogicRouteCostAndViolationController ilrcavc);
		void addOptionalOptimizableElement(com.draravan.jopt.member.unit.IOptimizationElement ioe);

		void setRouteOptionalOptimizableElements(java.util.List @l);

		/// <summary>
		/// Compared with hasSameElementsStructure, this variant takes an extra bool and, by its
		/// signature, compares another route of the same interface.
		/// </summary>
		bool hasSameElementsStructureIgnorePillars(com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, bool b);
		com.draravan.jopt.member.unit.node.IPillarNode removeRoutePillar(int @i);
		bool isClosedRoute();
		void markAsToBeRemoved();
		bool isMarkedToBeRemoved();
		java.util.Optional isReductionTimeIncludedInWorkingTime();
		java.util.Optional isReductionTimeOnlyUsedForDriving();
		java.util.Optional isReductionTimeOnlyUsedForDrivingPillar();
		java.util.Optional getFlexTimeMillis();
		java.util.Optional getMaxFreePostWorkDrivingTerminationTimeMillis();
		/// <summary>
		/// Overload that takes an IDutyHours, while the no-argument initRouteWorkingHours takes
		/// none; getRouteDutyHours returns the same type.
		/// </summary>
		void initRouteWorkingHours(com.draravan.jopt.member.unit.hours.IDutyHours idh);
		/// <summary>
		/// Like getPillarLatestEffectiveArrival, these getters each take a pillar and return a
		/// primitive long, so none of them can report an unknown pillar with null.
		/// </summary>
		long getPillarLatestEffectiveOffsetArrival(com.draravan.jopt.member.unit.node.IPillarNode ipn);
		long getPillarEffectiveLatestArrivalMinusStartMillis(com.draravan.jopt.member.unit.node.IPillarNode ipn);
		long getPillarLatestEffectiveArrivalOffsetCorrected(com.draravan.jopt.member.unit.node.IPillarNode ipn);

		void setEffectivePillarLatestArrivalOffsetMap(java.util.Map @m);

		java.util.Map getEffectivePillarLatestArrivalOffsetMap();

		void clearOptionalOptimizableElements();
		void setFirstGeoElementWithinRoute(com.draravan.jopt.member.unit.IOptimizationElement ioe);
		void setLastGeoElementWithinRoute(com.draravan.jopt.member.unit.IOptimizationElement ioe);
		com.draravan.jopt.member.unit.IOptimizationElement getFirstGeoElementWithinRoute();
		com.draravan.jopt.member.unit.IOptimizationElement getLastGeoElementWithinRoute();
		void setLoadController(com.draravan.jopt.member.bucket.route.controller.loadcontroller.ILoadController ilc);
		java.util.Optional getResourceDepot();

		java.util.Map getEffectivePillarLatestArrivalMap();

		/// <summary>
		/// The cluster controller is typed as IRouteNodeEvaluator, the evaluator interface declared
		/// below.
		/// </summary>
		com.draravan.jopt.member.bucket.route.controller.JointVisit.IRouteNodeEvaluator getRouteClusterController();
		void setRouteClusterController(com.draravan.jopt.member.bucket.route.controller.JointVisit.IRouteNodeEvaluator controller);
		java.util.Optional getRouteStartShiftMillisHook();
		java.util.Optional isOnlyApplyFreePostWorkDrivingOnOvertime();
		java.util.Optional getLastLockdownStopTime();
	}
}
