/*
 * Mutable bean that the probing code fills through setters and the invoke methods and that callers
 * read back once filled. Every time, duration, idle and distance getter reads through
 * injectedNodeDetails, so invokeInjectedNodeDetails must run before any of them, or they fail on a
 * null reference. Details of the following node are kept as a before and after pair, so a caller
 * can compare how the insertion shifts that node. Any detail item that was never set stays null.
 */
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.member.unit.violation;
using IKVM.Attributes;

namespace com.draravan.jopt.framework.firstentitycreation.reassign
{
	/// <summary>
	/// One probed insertion of a node into a route: where it goes, what the entity costs with and
	/// without it, and the schedule details of the injected node and of the node that follows it.
	/// The times come from the injected node's details.
	/// </summary>
	[System.Serializable]
	public class ReassignPoint : java.lang.Object, IReassignPoint
	{
		/// <summary>
		/// Set only through setJoinedCost; nothing in this class links it to originalJoinedCost, so
		/// a caller that wants their difference computes it itself.
		/// </summary>
		private double joinedCost;

		private double originalJoinedCost;

		private IResource currentVisitingResource;

		/// <summary>
		/// An int with no sentinel, so a point whose index was never set reads as 0, the same as a
		/// real first duty period.
		/// </summary>
		private int currentVisitingResourceWorkingHourIndex;

		private IViolationMetrics violationSummaryAfterInjection;

		private IViolationMetrics violationSummaryBeforeInjection;

		private bool wouldBeFirstItem;

		private bool wouldBeLastItem;

		private ILogicRouteElementDetailItem injectedNodeDetails;

		private ILogicRouteElementDetailItem subsequentNodeDetailsOld;

		private ILogicRouteElementDetailItem subsequentNodeDetailsNew;

		/// <summary>
		/// Starts false, so a point counts as valid only after setIsValid(true) has been called.
		/// </summary>
		private bool valid;

		/// <summary>
		/// Starts as NotDisqualifiedValue, so a point that was never disqualified reports that
		/// value instead of null.
		/// </summary>
		private IReassignPoint.Disqualifier disqualifier = IReassignPoint.Disqualifier.NotDisqualifiedValue;

		private int routeIndex;

		private int elementInterRouteIndex;

		/// <summary>
		/// Starts as an empty list, so the getter returns no null until the setter replaces it. The
		/// setter keeps the list it is given, and the getter hands out that same list, so a
		/// caller's later changes show up here.
		/// </summary>
		[Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
		private java.util.List injectedNodeViolations = new java.util.ArrayList();

		/// <summary>
		/// The detail item holds epoch milliseconds; ofEpochMilli(1000) gives one second after the
		/// epoch.
		/// </summary>
		public virtual java.time.Instant getArrivalTime() => java.time.Instant.ofEpochMilli(injectedNodeDetails.getArrivalTime());

		public virtual long getArrivalTimeMillis() => injectedNodeDetails.getArrivalTime();

		public virtual java.time.Instant getDepartureTime() => java.time.Instant.ofEpochMilli(injectedNodeDetails.getDepartureTime());

		public virtual long getDepatureTimeMillis() => injectedNodeDetails.getDepartureTime();

		/// <summary>
		/// Range.closed includes both ends, and Guava throws IllegalArgumentException if departure
		/// comes before arrival. For example, arrival 1000 ms and departure 4000 ms give [1000,
		/// 4000].
		/// </summary>
		[Signature("()Lcom/google/common/collect/Range<Ljava/time/Instant;>;")]
		public virtual com.google.common.collect.Range getTimeRange() => com.google.common.collect.Range.closed(getArrivalTime(), getDepartureTime());

		/// <summary>
		/// With arrival 1000 and departure 4000 this returns 3000. Nothing clamps the result, so a
		/// departure before arrival yields a negative duration.
		/// </summary>
		public virtual long getDurationTimeMillis() => injectedNodeDetails.getDepartureTime() - injectedNodeDetails.getArrivalTime();

		/// <summary>
		/// The cast fails if the injected detail item's element is not an INode.
		/// </summary>
		public virtual INode getInjectedNode() => (INode)injectedNodeDetails.getElement();

		public virtual long getIdleTimeMillis() => injectedNodeDetails.getIdleTime();

		public virtual double getTransitionDistanceMeter() => injectedNodeDetails.getTransitionDistance();

		public virtual long getTransitionTimeMillis() => injectedNodeDetails.getTransitionTime();

		public virtual double getJoinedCost() => joinedCost;

		public virtual void setJoinedCost(double d) => joinedCost = d;

		public virtual double getOriginalJoinedCost() => originalJoinedCost;

		public virtual void setOriginalJoinedCost(double d) => originalJoinedCost = d;

		public virtual IResource getCurrentVisitingResource() => currentVisitingResource;

		public virtual void setCurrentVisitingResource(IResource ir) => currentVisitingResource = ir;

		public virtual int getCurrentVisitingResourceWorkingHourIndex() => currentVisitingResourceWorkingHourIndex;

		public virtual void setCurrentVisitingResourceWorkingHourIndex(int i) => currentVisitingResourceWorkingHourIndex = i;

		public virtual IViolationMetrics getViolationSummaryAfterInjection() => violationSummaryAfterInjection;

		public virtual void setViolationSummaryAfterInjection(IViolationMetrics ivm) => violationSummaryAfterInjection = ivm;

		public virtual IViolationMetrics getViolationSummaryBeforeInjection() => violationSummaryBeforeInjection;

		public virtual void setViolationSummaryBeforeInjection(IViolationMetrics ivm) => violationSummaryBeforeInjection = ivm;

		public virtual bool getWouldBeFirstItem() => wouldBeFirstItem;

		public virtual void setWouldBeFirstItem(bool b) => wouldBeFirstItem = b;

		public virtual bool getWouldBeLastItem() => wouldBeLastItem;

		public virtual void setWouldBeLastItem(bool b) => wouldBeLastItem = b;

		public virtual void invokeInjectedNodeDetails(ILogicRouteElementDetailItem ilredi) => injectedNodeDetails = ilredi;

		public virtual void invokeSubseqeuntNodeDetailsOld(ILogicRouteElementDetailItem ilredi) => subsequentNodeDetailsOld = ilredi;

		public virtual void invokeSubsequentNodeDetailsNew(ILogicRouteElementDetailItem ilredi) => subsequentNodeDetailsNew = ilredi;

		public virtual ILogicRouteElementDetailItem getInjectedNodeDetailItem() => injectedNodeDetails;

		public virtual ILogicRouteElementDetailItem getSubsequentNodeDetailItemBeforeInjection() => subsequentNodeDetailsOld;

		public virtual ILogicRouteElementDetailItem getSubsequentNodeDetailItemAfterInjection() => subsequentNodeDetailsNew;

		public virtual bool isValid() => valid;

		public virtual void setIsValid(bool b) => valid = b;

		public virtual IReassignPoint.Disqualifier getDisqualifier() => disqualifier;

		public virtual void setDisqualifier(IReassignPoint.Disqualifier irpd) => disqualifier = irpd;

		public virtual int getRouteIndex() => routeIndex;

		public virtual void setRouteIndex(int i) => routeIndex = i;

		public virtual int getElemetInterRouteIndex() => elementInterRouteIndex;

		public virtual void setElemetInterRouteIndex(int i) => elementInterRouteIndex = i;

		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
		public virtual java.util.List getInjectedNodeViolations() => injectedNodeViolations;

		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;)V")]
		public virtual void setInjectedNodeViolations(java.util.List l) => injectedNodeViolations = l;
	}
}
