/*
 * Finds where a node can be inserted into an entity's routes, and which routes are worth trying,
 * by comparing the node's duty hours with each route's duty hours. FindCandidates runs each route
 * index through FindCandidate, drops routes whose overtime exceeds MaxOvertimeSeconds or whose
 * duty hours overlap none of the node's, and turns each remaining route into a DutyHourCandidate.
 * FindReassignPoints tries every position in one route on a partial entity, assesses it with the
 * cost assessor, and returns IReassignPoint records sorted by joined cost. InsertAtReassignPoint
 * applies a chosen point to the real entity and reassesses it. All overlap checks share one
 * correlator whose input is overwritten on each check, so checks on one finder must run one after
 * another.
 */
namespace com.draravan.jopt.framework.firstentitycreation.reassign {
public partial class ReassignPointFinder : java.lang.Object {
/// <summary>
/// Returns the one correlator created in the constructor; Overlaps and the indexed search in
/// FindDutyHourCandidate both load their input into it before reading the overlap.
/// </summary>
private com.draravan.jopt.member.unit.hours.IDutyHourCorrelator GetDutyHourCorrelator()
{
 return dutyHourCorrelator;
}
/// <summary>
/// Adds the offset to the boxed value and boxes the sum, e.g. offset 2 and value 5 give 7. A null
/// value throws when it is unboxed.
/// </summary>
private static java.lang.Integer AddOffset(int i, java.lang.Integer j)
{
 return java.lang.Integer.valueOf(j.intValue() + i);
}
/// <summary>
/// Puts the node into the real entity's route named by the point's route index, then marks that
/// route and the entity unassessed and has the assessor recompute the entity, so costs match the
/// new route.
/// </summary>
private static void InsertAtReassignPoint(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ica, com.draravan.jopt.member.bucket.entity.IEntity ie, com.draravan.jopt.member.unit.node.INode inode, IReassignPoint ireassignpoint)
{
 // The route comes from the live entity ie, not from the partial entity used while searching, so
 // this call changes ie itself.
 com.draravan.jopt.member.bucket.route.ILogicEntityRoute lentityroute = 
((com.draravan.jopt.member.bucket.entity.IEntity)ie).getRoute(((IReassignPoint)ireassignpoint).getRouteIndex());
// If the route already holds the node, nothing happens: no second insertion, no unassessed flag
// and no reassessment.
if (!((java.util.List)((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)lentityroute).getRouteOptimizableElements()).contains((object)(com.draravan.jopt.member.unit.node.INode)inode))
{
// Inserts at the stored index when it lies within the route, including one past the last element;
// otherwise the node goes to position 0.
if (((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)lentityroute).getRouteOptimizableElementCount() >= ((IReassignPoint)ireassignpoint).getElemetInterRouteIndex())
{
((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)lentityroute).addOptimizableElement((com.draravan.jopt.member.unit.IOptimizationElement)inode, ((IReassignPoint)ireassignpoint).getElemetInterRouteIndex());
((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)lentityroute).setIsUnassessed(true);
}
else
{
((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)lentityroute).addOptimizableElement((com.draravan.jopt.member.unit.IOptimizationElement)inode, 0);
((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)lentityroute).setIsUnassessed(true);
}
((com.draravan.jopt.member.bucket.entity.IEntity)ie).setIsUnassessed(true);
((com.draravan.jopt.assessment.costassessor.IEntityCostAssessor)ica).assess((com.draravan.jopt.member.bucket.entity.IEntity)ie, false);
}
}
/// <summary>
/// Passes 0 as the lockdown time, so the check at the end of each trial only disqualifies points
/// whose arrival time is below -1000.
/// </summary>
private java.util.List FindReassignPoints(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ica, com.draravan.jopt.member.unit.node.INode inode, com.draravan.jopt.member.bucket.entity.IEntity ie, int i)
{
return 
this.FindReassignPoints(ica, inode, ie, i, (long)0);
}
/// <summary>
/// Builds one reassign point for every position from the element count down to 0, so a route of n
/// elements gives n + 1 points, e.g. 3 elements give positions 3, 2, 1, 0. Each trial inserts the
/// node into route i of a partial entity built from ie and assesses that entity. The original
/// joined cost and route are read from ie. Any point whose injected arrival time plus 1000 is below
/// l is disqualified.
/// </summary>
private java.util.List FindReassignPoints(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ica, com.draravan.jopt.member.unit.node.INode inode, com.draravan.jopt.member.bucket.entity.IEntity ie, int i, long l)
{
 com.draravan.jopt.member.bucket.route.ILogicEntityRoute lentityroute = 
((com.draravan.jopt.member.bucket.entity.IEntity)ie).getRoute(i);
 // Collects one point per trial; it is not used on the early returns, which hand back their own
 // new empty lists.
 java.util.List points = (java.util.ArrayList)new java.util.ArrayList();
// A finalized route takes no insertions, so no positions are tried.
if (((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)lentityroute).isFinalized())
{
return (java.util.ArrayList)new java.util.ArrayList();
}
 // The watchdog checks the node against the whole route before any position is tried; a non-null
 // constraint rejects every position at once.
 com.draravan.jopt.member.unit.condition.IConstraint iconstraint = 
ConditionWatchdog.auditNode2Route(ica, (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)lentityroute, (com.draravan.jopt.member.unit.node.INode)inode, true);
if (!object.ReferenceEquals(iconstraint, null))
{
return (java.util.ArrayList)new java.util.ArrayList();
}
 // Element count of the original route; the loop starts here so the first trial appends the node
 // after the last element.
 int j = ((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)lentityroute).getRouteOptimizableElementCount();
 // Gathers position + 1 for every trial whose following element is an offered node. The list lives
 // across all trials, so it grows as the loop goes on.
 java.util.List list = (java.util.ArrayList)new java.util.ArrayList();
// Runs from the end position down to 0, so points are added in descending position before the
// sort.
for (int k = j; k >= 0; k += -1)
{
 // Kept as 0 or 1 and turned into booleans when the point is created.
 int wouldBeFirst = 0;
 int wouldBeLast = 0;
 int position = k;
// Route i is read from ie again on every trial and handed to partialCopy as a one-element list.
com.draravan.jopt.member.bucket.route.ILogicEntityRoute lentityroute2 = 
((com.draravan.jopt.member.bucket.entity.IEntity)ie).getRoute(i);
 // The insertion and assessment below act on route i of this partial entity, ientity, while ie is
 // still used for the original joined cost.
 com.draravan.jopt.member.bucket.entity.IEntity ientity = 
((com.draravan.jopt.member.bucket.entity.IEntity)ie).partialCopy(new java.util.ArrayList((java.util.Collection)java.util.Collections.singletonList((object)lentityroute2)));
 com.draravan.jopt.member.bucket.route.ILogicEntityRoute lentityroute3 = 
((com.draravan.jopt.member.bucket.entity.IEntity)ientity).getRoute(i);
// Position 0 puts the node before every existing element.
if (position == 0)
{
wouldBeFirst = 1;
}
// Compared with the count of the original route, e.g. 3 elements make position 3 the last slot.
if (position == ((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)lentityroute).getRouteOptimizableElementCount())
{
wouldBeLast = 1;
}
((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)lentityroute3).addOptimizableElement((com.draravan.jopt.member.unit.IOptimizationElement)inode, position);
((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)lentityroute3).setIsUnassessed(true);
 // The element that would follow the inserted node; it stays null when the node is last, and
 // CreateReassignPoint then records no subsequent-node details.
 com.draravan.jopt.member.unit.IOptimizationElement iopti = 
null;
// Only when an element follows the node is there one to look up.
if (wouldBeLast == 0)
{
// After insertion the node sits at position, so the old element at position moves to position + 1:
// route A, B, C with position 1 becomes A, N, B, C, and index 2 gives B.
iopti = ((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)lentityroute3).getRouteOptimizableElement(position + 1);
// The follower counts only if it is a node and marked as offered; other element kinds are skipped.
if (!object.ReferenceEquals((com.draravan.jopt.member.unit.IOptimizationElement)iopti, null) && (com.draravan.jopt.member.unit.IOptimizationElement)iopti is com.draravan.jopt.member.unit.node.INode && ((com.draravan.jopt.member.unit.node.INode)iopti).isOfferedNode())
{
((java.util.List)list).add((object)java.lang.Integer.valueOf(position + 1));
}
}
((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)lentityroute3).setRequestElementDetails(true);
((com.draravan.jopt.member.bucket.entity.IEntity)ientity).setIsUnassessed(true);
((com.draravan.jopt.assessment.costassessor.IEntityCostAssessor)ica).assess((com.draravan.jopt.member.bucket.entity.IEntity)ientity, false);
 // k equals position here and is stored as the point's index inside the route, which
 // InsertAtReassignPoint later uses.
 IReassignPoint ireassignpoint = 
CreateReassignPoint((com.draravan.jopt.member.unit.node.INode)inode, (com.draravan.jopt.member.bucket.entity.IEntity)ie, (com.draravan.jopt.member.bucket.entity.IEntity)ientity, (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)lentityroute3, (com.draravan.jopt.member.unit.IOptimizationElement)iopti, (java.util.List)list, i, k, wouldBeFirst != 0, wouldBeLast != 0);
((java.util.List)points).add((object)ireassignpoint);
// Lockdown check: with l = 5000, an arrival of 3500 gives 4500 < 5000 and is disqualified, while
// 4000 gives 5000 and is kept. A disqualified point gets the largest double as joined cost, so it
// sorts after every normal point.
if (((IReassignPoint)ireassignpoint).getInjectedNodeDetailItem().getArrivalTime() + (long)1000 < l)
{
((IReassignPoint)ireassignpoint).setIsValid(false);
((IReassignPoint)ireassignpoint).setDisqualifier(IReassignPoint.Disqualifier.LockdownValue);
((IReassignPoint)ireassignpoint).setJoinedCost(double.MaxValue);
}
}
// Sorts ascending by joined cost. Collections.sort is stable, so points with equal cost keep their
// descending-position order.
java.util.Collections.sort((java.util.List)points, JoinedCostOrder);
return points;
}
/// <summary>
/// Read by ValidPointPredicate; points disqualified by the lockdown check fail it.
/// </summary>
private static bool IsValidPoint(IReassignPoint ireassignpoint)
{
 return ireassignpoint.isValid();
}
/// <summary>
/// Read by RouteIndexSelector to turn a candidate into the index of its route.
/// </summary>
private static int SelectRouteIndex(DutyHourCandidate candidate)
{
 return candidate.RouteIndex;
}
/// <summary>
/// Reads route i from the routes list and passes it with its index to the overtime check, which
/// runs before any duty-hour matching.
/// </summary>
private java.util.Optional FindCandidate(com.draravan.jopt.member.bucket.entity.IEntity ie, com.draravan.jopt.member.unit.node.INode inode, int i)
{
 com.draravan.jopt.member.bucket.route.ILogicEntityRoute lentityroute = 
(com.draravan.jopt.member.bucket.route.ILogicEntityRoute)((java.util.List)((com.draravan.jopt.member.bucket.entity.IEntity)ie).getRoutes()).get(i);
return 
this.FindCandidateWithinOvertime(lentityroute, i, inode);
}
/// <summary>
/// Turns the route time from milliseconds into hours, subtracts the route's maximum working hours
/// and turns the excess into seconds. For example, 10 hours against a maximum of 8 gives 7200 s,
/// which is not above the default 7200 and passes; 10.5 hours gives 9000 s and is rejected. A route
/// under its maximum gives a negative value and always passes.
/// </summary>
private java.util.Optional FindCandidateWithinOvertime(com.draravan.jopt.member.bucket.route.ILogicEntityRoute lentityroute, int i, com.draravan.jopt.member.unit.node.INode inode)
{
 double routeHours = (double)(((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)lentityroute).getRouteTimeMillis() / 1000.0 / 3600.0);
 double overtimeSeconds = (double)((routeHours - ((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)lentityroute).getMaxWorkingHours()) * 3600.0);
if (overtimeSeconds > MaxOvertimeSeconds)
{
return java.util.Optional.empty();
}
return 
this.FindDutyHourCandidate(lentityroute, i, inode);
}
/// <summary>
/// Loads the shared correlator with the node's duty hours first and the route's second, and treats
/// only an overlap above 0 as a match; an overlap of exactly 0 counts as none.
/// </summary>
private bool Overlaps(com.draravan.jopt.member.unit.hours.IDutyHours idutyhours, com.draravan.jopt.member.unit.hours.IDutyHours idutyhours2)
{
((com.draravan.jopt.member.unit.hours.IDutyHourCorrelator)this.GetDutyHourCorrelator()).setCorrelationInput((com.draravan.jopt.member.unit.hours.IDutyHours)idutyhours2, (com.draravan.jopt.member.unit.hours.IDutyHours)idutyhours);
return ((com.draravan.jopt.member.unit.hours.IDutyHourCorrelator)this.GetDutyHourCorrelator()).getOverlap() > 0;
}
/// <summary>
/// The new joined cost comes from the assessed partial entity and the original cost from ie. The
/// route before injection is route i of ie. The point is then given its first and last flags, route
/// index i and position j, and starts out valid.
/// </summary>
private static IReassignPoint CreateReassignPoint(com.draravan.jopt.member.unit.node.INode inode, com.draravan.jopt.member.bucket.entity.IEntity ie, com.draravan.jopt.member.bucket.entity.IEntity ientity, com.draravan.jopt.member.bucket.route.ILogicEntityRoute lentityroute, com.draravan.jopt.member.unit.IOptimizationElement ioptielem, java.util.List list, int i, int j, bool wouldBeFirst, bool wouldBeLast)
{
 IReassignPoint ireassignpoint = 
CreateReassignPoint((com.draravan.jopt.member.unit.node.INode)inode, (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)lentityroute, (double)((com.draravan.jopt.member.bucket.entity.IEntity)ientity).getJoinedCost(), (double)((com.draravan.jopt.member.bucket.entity.IEntity)ie).getJoinedCost(), (com.draravan.jopt.member.unit.IOptimizationElement)ioptielem, (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)((com.draravan.jopt.member.bucket.entity.IEntity)ie).getRoute(i));
((IReassignPoint)ireassignpoint).setWouldBeFirstItem(wouldBeFirst);
((IReassignPoint)ireassignpoint).setWouldBeLastItem(wouldBeLast);
((IReassignPoint)ireassignpoint).setRouteIndex(i);
((IReassignPoint)ireassignpoint).setElemetInterRouteIndex(j);
((IReassignPoint)ireassignpoint).setIsValid(true);
return (com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint)ireassignpoint;
}
/// <summary>
/// d is the joined cost after injection and d2 the cost before; lentityroute is the route holding
/// the node and lentityroute2 the route without it. Violation summaries and details of the
/// following element are copied from both routes so callers can compare before and after.
/// </summary>
private static IReassignPoint CreateReassignPoint(com.draravan.jopt.member.unit.node.INode inode, com.draravan.jopt.member.bucket.route.ILogicEntityRoute lentityroute, double d, double d2, com.draravan.jopt.member.unit.IOptimizationElement ioptielem, com.draravan.jopt.member.bucket.route.ILogicEntityRoute lentityroute2)
{
 ReassignPoint reassignpoint = new ReassignPoint();
 com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem injectedDetails = 
((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)lentityroute).getRouteElementsDetailController().getElementDetails((com.draravan.jopt.member.unit.node.INode)inode);
((IReassignPoint)reassignpoint).setCurrentVisitingResource((com.draravan.jopt.member.unit.resource.IResource)((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)lentityroute).getCurrentVisitingResource());
((IReassignPoint)reassignpoint).setCurrentVisitingResourceWorkingHourIndex(((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)lentityroute).getCurrentVisitingResourceWorkingHoursIndex());
((IReassignPoint)reassignpoint).setJoinedCost((double)d);
((IReassignPoint)reassignpoint).setOriginalJoinedCost((double)d2);
((IReassignPoint)reassignpoint).setViolationSummaryAfterInjection(((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)lentityroute).getRouteCostAndViolationController().getViolationSummary());
// The before-injection summary is recorded only when a route without the node is given.
if (!object.ReferenceEquals(lentityroute2, null))
{
((IReassignPoint)reassignpoint).setViolationSummaryBeforeInjection(((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)lentityroute2).getRouteCostAndViolationController().getViolationSummary());
}
// Details of the following element are kept only when there is one and the old route is known,
// since each route needs its own lookup of the same element.
if (!object.ReferenceEquals(ioptielem, null) && !object.ReferenceEquals(lentityroute2, null))
{
 com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem subsequentDetailsNew = 
((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)lentityroute).getRouteElementsDetailController().getElementDetails((com.draravan.jopt.member.unit.IOptimizationElement)ioptielem);
 com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem subsequentDetailsOld = 
((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)lentityroute2).getRouteElementsDetailController().getElementDetails((com.draravan.jopt.member.unit.IOptimizationElement)ioptielem);
((IReassignPoint)reassignpoint).invokeSubseqeuntNodeDetailsOld(subsequentDetailsOld);
((IReassignPoint)reassignpoint).invokeSubsequentNodeDetailsNew(subsequentDetailsNew);
}
((IReassignPoint)reassignpoint).invokeInjectedNodeDetails(injectedDetails);
 // Looks up the violations recorded for the injected element by its id in the route that contains
 // it.
 java.util.List conviolatio = 
((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)lentityroute).getRouteCostAndViolationController().getNodeViolations(injectedDetails.getElement().getId());
// A null or empty result is stored as a new empty list, so the point never holds null violations.
if (object.ReferenceEquals(conviolatio, null) || conviolatio.isEmpty())
{
((IReassignPoint)reassignpoint).setInjectedNodeViolations((java.util.ArrayList)new java.util.ArrayList());
}
else
{
((IReassignPoint)reassignpoint).setInjectedNodeViolations(conviolatio);
}
return (IReassignPoint)reassignpoint;
}
/// <summary>
/// The duty-hour index is the first position of idutyhours in the node's list, found with indexOf,
/// which gives -1 when it is absent. i becomes the resource working-hour index and j the route
/// index. When the node has a preferred day, the preferred index is the delta the controller
/// computes from that index; otherwise it equals the duty-hour index.
/// </summary>
private DutyHourCandidate CreateCandidate(java.util.List list, com.draravan.jopt.member.unit.node.INode inode, com.draravan.jopt.member.unit.resource.IResource iresource, int i, int j, bool isRouteEmpty, com.draravan.jopt.member.unit.hours.IDutyHours idutyhours)
{
 int dutyHourIndex = (((java.util.List)list).indexOf((object)idutyhours));
 bool hasPreferredDay = 
((com.draravan.jopt.member.unit.IOptimizationElement)inode).getPreferredHoursInteractionController().hasPreferredDay();
 int preferredIndex = (dutyHourIndex);
if (hasPreferredDay)
{
preferredIndex = ((com.draravan.jopt.member.unit.IOptimizationElement)inode).getPreferredHoursInteractionController().getDeltaPreferreIndex(dutyHourIndex);
}
return new DutyHourCandidate(this, (com.draravan.jopt.member.unit.resource.IResource)iresource, i, dutyHourIndex, j, isRouteEmpty, hasPreferredDay, preferredIndex);
}
/// <summary>
/// Optional.get throws on an empty Optional, so this is only reached after PresentOptionalPredicate
/// has kept present values.
/// </summary>
private static DutyHourCandidate UnwrapCandidate(java.util.Optional optional)
{
return (DutyHourCandidate)((java.util.Optional)optional).get();
}
/// <summary>
/// Read by CandidateIndexSelector; like SelectRouteIndex it returns the candidate's route index.
/// </summary>
private static int SelectCandidateIndex(DutyHourCandidate candidate)
{
return (int)candidate.RouteIndex;
}
/// <summary>
/// Tries every route index from 0 to getRouteCount - 1 in order, so the list holds at most one
/// candidate per route and keeps route order. Routes that yield an empty Optional are dropped
/// before unwrapping.
/// </summary>
private java.util.List FindCandidates(com.draravan.jopt.member.bucket.entity.IEntity ie, com.draravan.jopt.member.unit.node.INode inode)
{
 java.util.List candidates = (java.util.List)java.util.stream.IntStream.range(0, ie.getRouteCount()).mapToObj((java.util.function.IntFunction)new RouteCandidateFunction(this, (com.draravan.jopt.member.bucket.entity.IEntity)ie, (com.draravan.jopt.member.unit.node.INode)inode)).filter((java.util.function.Predicate)new PresentOptionalPredicate()).map((java.util.function.Function)new UnwrapCandidateFunction()).collect(java.util.stream.Collectors.toList());
return candidates;
}
/// <summary>
/// Returns at most one duty-hour match for the route. It gives empty for a finalized route, a node
/// without duty hours, or node hours that fall entirely outside the route's window. Lists of fewer
/// than 10 entries are scanned in order; longer ones are searched outward from an estimated index.
/// </summary>
private java.util.Optional FindDutyHourCandidate(com.draravan.jopt.member.bucket.route.ILogicEntityRoute lentityroute, int i, com.draravan.jopt.member.unit.node.INode inode)
{
if (((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)lentityroute).isFinalized())
{
return java.util.Optional.empty();
}
 com.draravan.jopt.member.unit.hours.IDutyHours idutyhours = 
((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)lentityroute).getRouteDutyHours();
 java.util.List list = 
((com.draravan.jopt.member.unit.IOptimizationElement)inode).getDutyHours();
 // Zero duty hours would leave no first or last entry to read below, so that case returns first.
 int j = ((java.util.List)list).size();
if (j == 0)
{
return java.util.Optional.empty();
}
 // The first entry's begin and the last entry's end, in whole seconds, are taken as the span of
 // all node duty hours, which relies on the list being in time order.
 long firstBegin = 
((com.draravan.jopt.member.unit.hours.IDutyHours)((java.util.List)list).get(0)).getTimeWindow().getHoursBeginInMillis() / 1000;
 long lastEnd = 
((com.draravan.jopt.member.unit.hours.IDutyHours)((java.util.List)list).get(j - 1)).getTimeWindow().getHoursEndInMillis() / 1000;
 long routeBegin = 
((com.draravan.jopt.member.unit.hours.IDutyHours)idutyhours).getTimeWindow().getHoursBeginInMillis() / 1000;
 long routeEnd = 
((com.draravan.jopt.member.unit.hours.IDutyHours)idutyhours).getTimeWindow().getHoursEndInMillis() / 1000;
// If the node's hours start after the route ends, or end before it starts, no entry can overlap,
// so the search is skipped.
if (firstBegin > routeEnd)
{
return java.util.Optional.empty();
}
if (lastEnd < routeBegin)
{
return java.util.Optional.empty();
}
 // Empty means no optimizable elements and no pillars; a route holding only pillars is not empty.
 bool isRouteEmpty = 
((java.util.List)((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)lentityroute).getRouteOptimizableElements()).isEmpty() && ((java.util.List)((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)lentityroute).getRoutePillars()).isEmpty();
 int workingHoursIndex = 
((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)lentityroute).getCurrentVisitingResourceWorkingHoursIndex();
 com.draravan.jopt.member.unit.resource.IResource iresource = 
((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)lentityroute).getCurrentVisitingResource();
// Short lists are checked one by one; findFirst returns the earliest overlapping entry in list
// order, or empty when none overlaps.
if (((java.util.List)list).size() < 10)
{
return ((java.util.Collection)list).stream().filter((java.util.function.Predicate)new DutyHourOverlapPredicate(this, (com.draravan.jopt.member.unit.hours.IDutyHours)idutyhours)).map((java.util.function.Function)new CandidateCreationFunction(this, (java.util.List)list, (com.draravan.jopt.member.unit.node.INode)inode, (com.draravan.jopt.member.unit.resource.IResource)iresource, workingHoursIndex, i, isRouteEmpty)).findFirst();
}
// Estimates where the route falls by assuming equal-length entries. Example: 30 entries spanning
// 2,592,000 s give 86,400 s each, and a route starting 475,200 s after the first begin gives index
// 5 after integer division.
long averageSpan = (lastEnd - firstBegin) / j;
int estimatedIndex = (int)((routeBegin - firstBegin) / averageSpan);
// A route that begins before the first entry gives a negative estimate, which is clamped to 0.
if (estimatedIndex < 0)
{
estimatedIndex = 0;
}
// A route that begins past the last entry's expected slot is clamped to the last index.
if (estimatedIndex >= j)
{
estimatedIndex = j - 1;
}
((com.draravan.jopt.member.unit.hours.IDutyHourCorrelator)this.GetDutyHourCorrelator()).setCorrelationInput((com.draravan.jopt.member.unit.hours.IDutyHours)((java.util.List)list).get(estimatedIndex), (com.draravan.jopt.member.unit.hours.IDutyHours)idutyhours);
if (((com.draravan.jopt.member.unit.hours.IDutyHourCorrelator)this.GetDutyHourCorrelator()).getOverlap() > 0)
{
 bool hasPreferredDay = 
((com.draravan.jopt.member.unit.IOptimizationElement)inode).getPreferredHoursInteractionController().hasPreferredDay();
 int preferredIndex = (estimatedIndex);
if (hasPreferredDay)
{
preferredIndex = ((com.draravan.jopt.member.unit.IOptimizationElement)inode).getPreferredHoursInteractionController().getDeltaPreferreIndex(estimatedIndex);
}
 DutyHourCandidate candidate = 
new DutyHourCandidate(this, (com.draravan.jopt.member.unit.resource.IResource)iresource, workingHoursIndex, estimatedIndex, i, isRouteEmpty, hasPreferredDay, preferredIndex);
return java.util.Optional.of((object)candidate);
}
// Searches outward from the estimate at growing distance k, checking the lower neighbour before
// the upper one, e.g. from 5 it tries 4, 6, 3, 7 and so on. It stops at the first overlap, so the
// lower side wins when both sides match at the same distance. Sides that fall outside the list are
// skipped until k reaches j.
int matchIndex = -1;
for (int k = 1; k < j; k += 1)
{
if (estimatedIndex - k >= 0)
{
 com.draravan.jopt.member.unit.hours.IDutyHours idutyhours2 = 
(com.draravan.jopt.member.unit.hours.IDutyHours)((java.util.List)list).get(estimatedIndex - k);
((com.draravan.jopt.member.unit.hours.IDutyHourCorrelator)this.GetDutyHourCorrelator()).setCorrelationInput((com.draravan.jopt.member.unit.hours.IDutyHours)idutyhours2, (com.draravan.jopt.member.unit.hours.IDutyHours)idutyhours);
if (((com.draravan.jopt.member.unit.hours.IDutyHourCorrelator)this.GetDutyHourCorrelator()).getOverlap() > 0)
{
matchIndex = estimatedIndex - k;
break;
}
}
if (estimatedIndex + k < j)
{
 com.draravan.jopt.member.unit.hours.IDutyHours idutyhours2 = 
(com.draravan.jopt.member.unit.hours.IDutyHours)((java.util.List)list).get(estimatedIndex + k);
((com.draravan.jopt.member.unit.hours.IDutyHourCorrelator)this.GetDutyHourCorrelator()).setCorrelationInput((com.draravan.jopt.member.unit.hours.IDutyHours)idutyhours2, (com.draravan.jopt.member.unit.hours.IDutyHours)idutyhours);
if (((com.draravan.jopt.member.unit.hours.IDutyHourCorrelator)this.GetDutyHourCorrelator()).getOverlap() > 0)
{
matchIndex = estimatedIndex + k;
break;
}
}
}
// Builds the candidate from the matched index the same way as the direct hit, with preferred index
// equal to it unless the node has a preferred day.
if (matchIndex >= 0)
{
 bool hasPreferredDay = 
((com.draravan.jopt.member.unit.IOptimizationElement)inode).getPreferredHoursInteractionController().hasPreferredDay();
 int preferredIndex = (matchIndex);
if (hasPreferredDay)
{
preferredIndex = ((com.draravan.jopt.member.unit.IOptimizationElement)inode).getPreferredHoursInteractionController().getDeltaPreferreIndex(matchIndex);
}
 DutyHourCandidate candidate = 
new DutyHourCandidate(this, (com.draravan.jopt.member.unit.resource.IResource)iresource, workingHoursIndex, matchIndex, i, isRouteEmpty, hasPreferredDay, preferredIndex);
return java.util.Optional.of((object)candidate);
}
// No entry in the list overlaps the route window.
return java.util.Optional.empty();
}
/// <summary>
/// Read by PresentOptionalPredicate to keep present results in FindCandidates.
/// </summary>
private static bool IsPresent(java.util.Optional optional)
{
return ((java.util.Optional)optional).isPresent();
}
/// <summary>
/// Read by RouteNotEmptyPredicate to drop candidates on routes with no elements and no pillars.
/// </summary>
private static bool IsRouteNotEmpty(DutyHourCandidate candidate)
{
return !candidate.IsRouteEmpty;
}
/// <summary>
/// Sets the Enabled flag, which the constructor leaves false.
/// </summary>
public virtual void SetEnabled(bool flag)
{
Enabled = flag;
}
/// <summary>
/// Sets the overtime limit checked in FindCandidateWithinOvertime; with 0, any route over its
/// maximum working hours yields no candidate.
/// </summary>
public virtual void SetMaxOvertimeSeconds(double maxOvertimeSeconds)
{
MaxOvertimeSeconds = maxOvertimeSeconds;
}
/// <summary>
/// Each finder builds its own watchdog, pillar dropper and correlator, so instances share no
/// correlator state. The overtime limit starts at 7200 seconds.
/// </summary>
public ReassignPointFinder()
{
ConditionWatchdog = new com.draravan.jopt.revision.@operator.helper.condition.ConditionWatchdog();
PillarDropper = new PillarDroper();
dutyHourCorrelator = new com.draravan.jopt.member.unit.hours.DutyHoursCorrelator();
Enabled = false;
MaxOvertimeSeconds = 7200.0;
}

/// <summary>
/// Exposes the shared ascending joined-cost comparator, hidden from Java callers by the attribute.
/// </summary>
public static java.util.Comparator JoinedCostComparator
{
[IKVM.Attributes.HideFromJava]
 get
{
return JoinedCostOrder;
}
}
/// <summary>
/// Audits a node against a route before FindReassignPoints tries any position.
/// </summary>
internal com.draravan.jopt.revision.@operator.helper.condition.ConditionWatchdog ConditionWatchdog;
internal IPillarDropper PillarDropper;
private static org.apache.logging.log4j.Logger Log;
/// <summary>
/// Holds the single correlator whose input is overwritten on every overlap check.
/// </summary>
private com.draravan.jopt.member.unit.hours.IDutyHourCorrelator dutyHourCorrelator;
/// <summary>
/// Orders reassign points by joined cost from lowest to highest; built once in the static
/// constructor.
/// </summary>
internal static java.util.Comparator JoinedCostOrder;
internal bool Enabled;
/// <summary>
/// Upper bound in seconds for how far a route may exceed its maximum working hours and still be
/// tried.
/// </summary>
internal double MaxOvertimeSeconds;
/// <summary>
/// Runs once per type, so every finder shares the same comparator instance.
/// </summary>
static ReassignPointFinder()
{
Log = org.apache.logging.log4j.LogManager.getLogger(ikvm.@internal.ClassLiteral<ReassignPointFinder>.Value);
JoinedCostOrder = java.util.Comparator.comparingDouble((java.util.function.ToDoubleFunction)new JoinedCostSelector());
}
/// <summary>
/// Describes one route that can take the node: the route's resource and working-hour index, the
/// matched index in the node's duty-hour list, the route index, whether the route is empty, and the
/// preferred index, which equals the duty-hour index when the node has no preferred day.
/// </summary>
internal class DutyHourCandidate : java.lang.Object {
internal ReassignPointFinder Outer;
public com.draravan.jopt.member.unit.resource.IResource Resource;
public int ResourceWorkingHourIndex;
public int DutyHourListIndex;
public int RouteIndex;
public bool IsRouteEmpty;
public bool HasPreferredDay;
public int PreferredIndex;
/// <summary>
/// i is the working-hour index, j the duty-hour list index, k the route index and l the preferred
/// index, so callers must pass them in that order.
/// </summary>
public DutyHourCandidate(ReassignPointFinder s, com.draravan.jopt.member.unit.resource.IResource iresource, int i, int j, int k, bool isRouteEmpty, bool hasPreferredDay, int l)
{
this.Outer = s;
this.Resource = (com.draravan.jopt.member.unit.resource.IResource)iresource;
this.ResourceWorkingHourIndex = i;
this.DutyHourListIndex = j;
this.RouteIndex = k;
this.IsRouteEmpty = isRouteEmpty;
this.HasPreferredDay = hasPreferredDay;
this.PreferredIndex = l;
}
}
/// <summary>
/// Maps a route index to that route's sorted point list through the overload that uses 0 as
/// lockdown time.
/// </summary>
private sealed class ReassignPointListFactory : java.util.function.IntFunction {
private readonly ReassignPointFinder finder;
private readonly com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor;
private readonly com.draravan.jopt.member.unit.node.INode node;
private readonly com.draravan.jopt.member.bucket.entity.IEntity entity;
internal ReassignPointListFactory(ReassignPointFinder finder, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor, com.draravan.jopt.member.unit.node.INode node, com.draravan.jopt.member.bucket.entity.IEntity entity)
{
this.finder = finder;
this.assessor = assessor;
this.node = node;
this.entity = entity;
}
public object apply(int routeIndex)
{
return finder.FindReassignPoints(assessor, node, entity, routeIndex);
}
}
/// <summary>
/// Keeps only non-null lists.
/// </summary>
private sealed class NonNullListPredicate : java.util.function.Predicate {
internal NonNullListPredicate()
{
}
public bool test(object value)
{
return java.util.Objects.nonNull((object)(java.util.List)value);
}
public java.util.function.Predicate and(java.util.function.Predicate other)
{
return java.util.function.Predicate.__DefaultMethods.and(this, other);
}
public java.util.function.Predicate negate()
{
return java.util.function.Predicate.__DefaultMethods.negate(this);
}
public java.util.function.Predicate or(java.util.function.Predicate other)
{
return java.util.function.Predicate.__DefaultMethods.or(this, other);
}
}
/// <summary>
/// Turns a list into its stream so several point lists can be flattened into one.
/// </summary>
private sealed class ListToStreamFunction : java.util.function.Function {
internal ListToStreamFunction()
{
}
public object apply(object value)
{
return ((java.util.Collection)(java.util.List)value).stream();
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
/// Casts both arguments to IReassignPoint before delegating, so a value of another type throws a
/// cast exception instead of being compared.
/// </summary>
private sealed class ReassignPointComparerAdapter : java.util.Comparator {
private readonly java.util.Comparator comparator;
internal ReassignPointComparerAdapter(java.util.Comparator comparator)
{
this.comparator = comparator;
}
public int compare(object first, object second)
{
return comparator.compare((object)(IReassignPoint)first, (object)(IReassignPoint)second);
}
/// <summary>
/// Uses the default object equality, which compares references.
/// </summary>
public bool equals(object other)
{
return java.lang.Object.instancehelper_equals((object)this, other);
}
public java.util.Comparator reversed()
{
return java.util.Comparator.__DefaultMethods.reversed(this);
}
public java.util.Comparator thenComparing(java.util.Comparator other)
{
return java.util.Comparator.__DefaultMethods.thenComparing(this, other);
}
public java.util.Comparator thenComparing(java.util.function.Function keyExtractor, java.util.Comparator keyComparator)
{
return java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
}
public java.util.Comparator thenComparing(java.util.function.Function keyExtractor)
{
return java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor);
}
public java.util.Comparator thenComparingInt(java.util.function.ToIntFunction keyExtractor)
{
return java.util.Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);
}
public java.util.Comparator thenComparingLong(java.util.function.ToLongFunction keyExtractor)
{
return java.util.Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);
}
public java.util.Comparator thenComparingDouble(java.util.function.ToDoubleFunction keyExtractor)
{
return java.util.Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
}
}
/// <summary>
/// Keeps only points still marked valid, dropping those disqualified by the lockdown check.
/// </summary>
private sealed class ValidPointPredicate : java.util.function.Predicate {
internal ValidPointPredicate()
{
}
public bool test(object value)
{
return IsValidPoint((IReassignPoint)value);
}
public java.util.function.Predicate and(java.util.function.Predicate other)
{
return java.util.function.Predicate.__DefaultMethods.and(this, other);
}
public java.util.function.Predicate negate()
{
return java.util.function.Predicate.__DefaultMethods.negate(this);
}
public java.util.function.Predicate or(java.util.function.Predicate other)
{
return java.util.function.Predicate.__DefaultMethods.or(this, other);
}
}
/// <summary>
/// Keeps only candidates whose route holds at least one element or pillar.
/// </summary>
private sealed class RouteNotEmptyPredicate : java.util.function.Predicate {
internal RouteNotEmptyPredicate()
{
}
public bool test(object value)
{
return IsRouteNotEmpty((DutyHourCandidate)value);
}
public java.util.function.Predicate and(java.util.function.Predicate other)
{
return java.util.function.Predicate.__DefaultMethods.and(this, other);
}
public java.util.function.Predicate negate()
{
return java.util.function.Predicate.__DefaultMethods.negate(this);
}
public java.util.function.Predicate or(java.util.function.Predicate other)
{
return java.util.function.Predicate.__DefaultMethods.or(this, other);
}
}
/// <summary>
/// Adds a fixed offset to each boxed index through AddOffset.
/// </summary>
private sealed class AddOffsetOperator : java.util.function.UnaryOperator {
private readonly int offset;
internal AddOffsetOperator(int offset)
{
this.offset = offset;
}
public object apply(object value)
{
return AddOffset(offset, (java.lang.Integer)value);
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
/// Maps a boxed index to the candidate at that position; an index outside the list throws.
/// </summary>
private sealed class CandidateLookupFunction : java.util.function.Function {
private readonly java.util.List candidates;
internal CandidateLookupFunction(java.util.List candidates)
{
this.candidates = candidates;
}
public object apply(object value)
{
return (DutyHourCandidate)candidates.get(((java.lang.Integer)value).intValue());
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
/// Returns the candidate's route index through SelectCandidateIndex.
/// </summary>
private sealed class CandidateIndexSelector : java.util.function.ToIntFunction {
internal CandidateIndexSelector()
{
}
public int applyAsInt(object value)
{
return SelectCandidateIndex((DutyHourCandidate)value);
}
}
/// <summary>
/// Returns the candidate's route index through SelectRouteIndex.
/// </summary>
private sealed class RouteIndexSelector : java.util.function.ToIntFunction {
internal RouteIndexSelector()
{
}
public int applyAsInt(object value)
{
return SelectRouteIndex((DutyHourCandidate)value);
}
}
/// <summary>
/// Carries the entity and node so each route index maps to FindCandidate's Optional for that route.
/// </summary>
private sealed class RouteCandidateFunction : java.util.function.IntFunction {
private readonly ReassignPointFinder finder;
private readonly com.draravan.jopt.member.bucket.entity.IEntity entity;
private readonly com.draravan.jopt.member.unit.node.INode node;
internal RouteCandidateFunction(ReassignPointFinder finder, com.draravan.jopt.member.bucket.entity.IEntity entity, com.draravan.jopt.member.unit.node.INode node)
{
this.finder = finder;
this.entity = entity;
this.node = node;
}
public object apply(int routeIndex)
{
return finder.FindCandidate(entity, node, routeIndex);
}
}
/// <summary>
/// Keeps only present Optionals so UnwrapCandidateFunction can call get.
/// </summary>
private sealed class PresentOptionalPredicate : java.util.function.Predicate {
internal PresentOptionalPredicate()
{
}
public bool test(object value)
{
return IsPresent((java.util.Optional)value);
}
public java.util.function.Predicate and(java.util.function.Predicate other)
{
return java.util.function.Predicate.__DefaultMethods.and(this, other);
}
public java.util.function.Predicate negate()
{
return java.util.function.Predicate.__DefaultMethods.negate(this);
}
public java.util.function.Predicate or(java.util.function.Predicate other)
{
return java.util.function.Predicate.__DefaultMethods.or(this, other);
}
}
/// <summary>
/// Unwraps a present Optional into its DutyHourCandidate.
/// </summary>
private sealed class UnwrapCandidateFunction : java.util.function.Function {
internal UnwrapCandidateFunction()
{
}
public object apply(object value)
{
return UnwrapCandidate((java.util.Optional)value);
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
/// Tests each node duty-hour entry against the route duty hours it was built with, using the shared
/// correlator.
/// </summary>
private sealed class DutyHourOverlapPredicate : java.util.function.Predicate {
private readonly ReassignPointFinder finder;
private readonly com.draravan.jopt.member.unit.hours.IDutyHours routeDutyHours;
internal DutyHourOverlapPredicate(ReassignPointFinder finder, com.draravan.jopt.member.unit.hours.IDutyHours routeDutyHours)
{
this.finder = finder;
this.routeDutyHours = routeDutyHours;
}
public bool test(object value)
{
return finder.Overlaps(routeDutyHours, (com.draravan.jopt.member.unit.hours.IDutyHours)value);
}
public java.util.function.Predicate and(java.util.function.Predicate other)
{
return java.util.function.Predicate.__DefaultMethods.and(this, other);
}
public java.util.function.Predicate negate()
{
return java.util.function.Predicate.__DefaultMethods.negate(this);
}
public java.util.function.Predicate or(java.util.function.Predicate other)
{
return java.util.function.Predicate.__DefaultMethods.or(this, other);
}
}
/// <summary>
/// Carries everything CreateCandidate needs except the duty-hour entry, which arrives as the stream
/// value.
/// </summary>
private sealed class CandidateCreationFunction : java.util.function.Function {
private readonly ReassignPointFinder finder;
private readonly java.util.List dutyHours;
private readonly com.draravan.jopt.member.unit.node.INode node;
private readonly com.draravan.jopt.member.unit.resource.IResource resource;
private readonly int workingHoursIndex;
private readonly int routeIndex;
private readonly bool isRouteEmpty;
internal CandidateCreationFunction(ReassignPointFinder finder, java.util.List dutyHours, com.draravan.jopt.member.unit.node.INode node, com.draravan.jopt.member.unit.resource.IResource resource, int workingHoursIndex, int routeIndex, bool isRouteEmpty)
{
this.finder = finder;
this.dutyHours = dutyHours;
this.node = node;
this.resource = resource;
this.workingHoursIndex = workingHoursIndex;
this.routeIndex = routeIndex;
this.isRouteEmpty = isRouteEmpty;
}
public object apply(object value)
{
return finder.CreateCandidate(dutyHours, node, resource, workingHoursIndex, routeIndex, isRouteEmpty, (com.draravan.jopt.member.unit.hours.IDutyHours)value);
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
/// Supplies the joined cost used as the sort key for JoinedCostOrder.
/// </summary>
private sealed class JoinedCostSelector : java.util.function.ToDoubleFunction {
internal JoinedCostSelector()
{
}
public double applyAsDouble(object value)
{
return ((IReassignPoint)value).getJoinedCost();
}
}
}
}
