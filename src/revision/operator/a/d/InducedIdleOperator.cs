/*
 * A mutation operator that takes each entity passed to invoke and makes one random change to one
 * of its routes. The change either inserts an induced idle event before a node, replaces an idle
 * event with a copy from getShrinkedCopy, or removes an idle event. EvaluateIdleInduction builds
 * the idle events. It measures the gap between the master node and the first related node of a
 * relative time-window relation. When that gap falls outside the relation's allowed range, it
 * sizes an event from the excess, bounded by the minimum and maximum interval. Changed routes are
 * edited on entity.partialCopy and flagged unassessed; any case that does not apply returns the
 * input entity as is.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Runtime.Versioning;

namespace com.draravan.jopt.revision.@operator.a.d
{
    /// <summary>
    /// Needs one entity per mutation (getNumRequiredEntites). Its state is the two interval bounds
    /// in milliseconds and the probability score.
    /// </summary>
    public class InducedIdleOperator : global::com.draravan.jopt.revision.@operator.OperatorBase
    {
        /// <summary>
        /// Returned by getMaxAssignableProbabilityScore. The constructor sets it to 1, and the
        /// setter can replace it.
        /// </summary>
        private int maxScore;
        /// <summary>
        /// Upper bound in milliseconds for the length of an induced idle event.
        /// EvaluateIdleInduction caps any larger excess deviation at this value.
        /// </summary>
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private long maxIntervalMillis;
        /// <summary>
        /// Lower bound in milliseconds. If the capped excess deviation is below it, no idle event
        /// is built.
        /// </summary>
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private long minIntervalMillis;
        private const long serialVersionUID = 0L;
        private const long serialVersionUID2 = 0L;

        /// <summary>
        /// Uses a maximum idle interval of 10 hours and a minimum of 1 minute.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public InducedIdleOperator(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca)
            : this(ieca, global::java.time.Duration.ofHours((long)10L), global::java.time.Duration.ofMinutes((long)1L))
        {
        }

        /// <summary>
        /// Note the argument order: the maximum interval comes before the minimum. Both durations
        /// are converted once with Duration.toMillis, so every later comparison is plain long
        /// arithmetic in milliseconds.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public InducedIdleOperator(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::java.time.Duration maxInterval, global::java.time.Duration minInterval)
            : base(ieca)
        {
            this.maxScore = 1;
            this.maxIntervalMillis = maxInterval.toMillis();
            this.minIntervalMillis = minInterval.toMillis();
        }

        /// <summary>
        /// Applies one randomly chosen move to one randomly drawn route. It returns either a
        /// changed partial copy or the very same entity instance it received.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private global::com.draravan.jopt.member.bucket.entity.IEntity duplicateOneInduceIdleNode(global::com.draravan.jopt.member.bucket.entity.IEntity entity)
        {
            // An entity without routes has nothing to mutate, so it is returned untouched. This
            // also means nextInt(num) is never called with zero.
            int num = entity.getRouteCount();
            if (num == 0)
            {
                return entity;
            }
            // Draws the move: 0 inserts a new idle event, 1 replaces an idle event with a shrunk
            // copy, and 2 removes one. Any other value leaves the entity unchanged. The route
            // index for the chosen move is a separate draw from nextInt(num).
            int num2 = this.nextInt((int)3).intValue();
            if (num2 == 0)
            {
                return this.tryDuplicateAnInducedIdleNode(entity, this.nextInt(num).intValue());
            }
            if (num2 == 1)
            {
                return this.tryShrinkTimeWindowOfInducedIdleNode(entity, this.nextInt(num));
            }
            if (num2 != 2)
            {
                return entity;
            }
            return this.tryRemoveAnInducedIdleNode(entity, this.nextInt(num));
        }

        /// <summary>
        /// Picks a random element of the route. If it is a node with relations, it tries to place
        /// an idle event at that element's position, based on one of the node's relative
        /// time-window relations.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private global::com.draravan.jopt.member.bucket.entity.IEntity tryDuplicateAnInducedIdleNode(global::com.draravan.jopt.member.bucket.entity.IEntity entity, int routeIndex)
        {
            global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route = entity.getRoute(routeIndex);
            // This operator never alters a finalized route. The shrink and remove moves make the
            // same check.
            if (route.isFinalized())
            {
                return entity;
            }
            int routeOptimizableElementCount = route.getRouteOptimizableElementCount();
            // Guards the random element draw below against an empty route.
            if (routeOptimizableElementCount == 0)
            {
                return entity;
            }
            // This index is used both to read the element and, later, as the insertion position in
            // the copied route.
            int routeOptimizableElementIndex = this.nextInt(routeOptimizableElementCount).intValue();
            global::com.draravan.jopt.member.unit.IOptimizationElement routeOptimizableElement = route.getRouteOptimizableElement(routeOptimizableElementIndex);
            // Only a node with relations can supply a relative time-window relation. Every other
            // kind of element falls through to returning the entity.
            if (routeOptimizableElement is global::com.draravan.jopt.member.unit.node.INode && ((global::com.draravan.jopt.member.unit.node.INode)routeOptimizableElement).hasRelations())
            {
                global::com.draravan.jopt.member.unit.node.INode node = (global::com.draravan.jopt.member.unit.node.INode)routeOptimizableElement;
                // Filters the node's relations down to RelativeTimeWindow2RelatedNodeRelation
                // instances and casts them. The list then holds only relations that
                // EvaluateIdleInduction accepts.
                global::java.util.List compatibleRelationship = (global::java.util.List)((global::java.util.Collection)node.getNode2NodeRelations()).stream().filter((global::java.util.function.Predicate)(new TimeWindowTypeFilter())).map((global::java.util.function.Function)(new CastTimeWindowMapper())).collect(global::java.util.stream.Collectors.toList());
                if (!compatibleRelationship.isEmpty())
                {
                    int nextInt = (int)0;
                    // With a single candidate the index stays 0 and no random number is drawn.
                    if (compatibleRelationship.size() > (int)1)
                    {
                        nextInt = this.nextInt(compatibleRelationship.size()).intValue();
                    }
                    global::com.draravan.jopt.member.unit.relation.node2node.tempus.RelativeTimeWindow2RelatedNodeRelation relationship = (global::com.draravan.jopt.member.unit.relation.node2node.tempus.RelativeTimeWindow2RelatedNodeRelation)compatibleRelationship.get(nextInt);
                    // The node passed in decides which side of the relation can receive the event.
                    // It must be the related node when the gap is at or below the allowed minimum,
                    // and the master node when the gap is above it.
                    MoveResult retValue3 = EvaluateIdleInduction(entity, relationship, minIntervalMillis, maxIntervalMillis, node, route);
                    // When Applied is false, the route is not copied and the input entity is
                    // returned at the end.
                    if (retValue3.Applied)
                    {
                        global::com.draravan.jopt.member.unit.node.@event.InducedIdleEventNode duplicatedNode = retValue3.InducedEvent;
                        global::java.util.ArrayList routeToClone = new global::java.util.ArrayList((int)1);
                        ((global::java.util.List)routeToClone).add((object)route);
                        // The idle event is added to the route fetched from the partial copy with
                        // the same routeIndex. The route of the entity passed in is not modified
                        // by these calls. Both the copy and its route are then flagged unassessed.
                        global::com.draravan.jopt.member.bucket.entity.IEntity partiallyClonedEntity = entity.partialCopy(routeToClone);
                        global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute routeToUpdate = partiallyClonedEntity.getRoute(routeIndex);
                        // Inserts at the index the node was drawn from. The shrink move later
                        // looks for an idle event at the index one before a related node.
                        routeToUpdate.addOptimizableElement((global::com.draravan.jopt.member.unit.IOptimizationElement)duplicatedNode, routeOptimizableElementIndex);
                        partiallyClonedEntity.setIsUnassessed(true);
                        routeToUpdate.setIsUnassessed(true);
                        return partiallyClonedEntity;
                    }
                }
            }
            return entity;
        }

        /// <summary>
        /// Compares the gap between the first related node's time and the master node's time with
        /// the relation's allowed deviation. When the gap is outside that range by at least
        /// min_interval, it builds an idle event on the side matching the given node. Applied is
        /// true only when an event was built. DeviationMillis, once computed, is the gap minus the
        /// allowed minimum. The shrink move reads it even when nothing was built.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static MoveResult EvaluateIdleInduction(global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::com.draravan.jopt.member.unit.relation.node2node.tempus.RelativeTimeWindow2RelatedNodeRelation relationship, long min_interval, long max_interval, global::com.draravan.jopt.member.unit.node.INode node, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
        {
            // Without a master node or a first related node there is nothing to measure. The
            // default result has Applied false and DeviationMillis 0.
            if (relationship.getMasterNode() == null || (object)relationship.getRelatedNodes().get((int)0) == null)
            {
                return new MoveResult();
            }
            global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem relatedNodeLogicRouteElementDetailItem = (global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)null;
            // Schedule details for both nodes are first looked up through the entity's
            // relationship controller.
            global::java.util.Optional masterNodeDetailsSearch = entity.getRelationshipController().getRelationShipDetails((global::com.draravan.jopt.member.unit.IOptimizationElement)relationship.getMasterNode());
            global::java.util.Optional relatedNodeDetailsSearch = entity.getRelationshipController().getRelationShipDetails((global::com.draravan.jopt.member.unit.IOptimizationElement)relationship.getRelatedNodes().get((int)0));
            global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem masterNodeLogicRouteElementDetailItem;
            // Missing master details end the evaluation at once. A missing related node instead
            // gets a second lookup across the whole entity below.
            if (masterNodeDetailsSearch.isPresent())
            {
                masterNodeLogicRouteElementDetailItem = (global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)masterNodeDetailsSearch.get();
            }
            else
            {
                return new MoveResult();
            }
            if (relatedNodeDetailsSearch.isPresent())
            {
                relatedNodeLogicRouteElementDetailItem = (global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)relatedNodeDetailsSearch.get();
            }
            if (!relatedNodeDetailsSearch.isPresent())
            {
                // Fallback search for the related node's details via
                // AbstracNode2NodeRelation.getDetailsOfElement. If this also finds nothing, no
                // result can be built.
                global::java.util.Optional relatedNodeDetailsSearchInWholeEntity = global::com.draravan.jopt.member.unit.relation.node2node.AbstracNode2NodeRelation.getDetailsOfElement(entity, (global::com.draravan.jopt.member.unit.IOptimizationElement)relationship.getRelatedNodes().get((int)0));
                if (relatedNodeDetailsSearchInWholeEntity.isPresent())
                {
                    relatedNodeLogicRouteElementDetailItem = (global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)relatedNodeDetailsSearchInWholeEntity.get();
                }
                else
                {
                    return new MoveResult();
                }
            }
            if (relatedNodeLogicRouteElementDetailItem == null || masterNodeLogicRouteElementDetailItem == null)
            {
                return new MoveResult();
            }
            // True only when both detail items have the same visitor id and the same chosen
            // working-hours index.
            bool sameResource = !global::java.lang.String.instancehelper_equals(relatedNodeLogicRouteElementDetailItem.getVisitorId(), (object)masterNodeLogicRouteElementDetailItem.getVisitorId()) || relatedNodeLogicRouteElementDetailItem.getChosenWorkingHoursIndex() != masterNodeLogicRouteElementDetailItem.getChosenWorkingHoursIndex() ? false : true;
            // Times are epoch milliseconds, taken from each node's departure. When the relation
            // says a side counts from its working start, that node's duration is subtracted to get
            // the start time instead.
            long relativeNodeTime = relatedNodeLogicRouteElementDetailItem.getDepartureTime();
            long mainNodeTime = masterNodeLogicRouteElementDetailItem.getDepartureTime();
            if (relationship.isRelatedNodeWorkingStart())
            {
                relativeNodeTime = relativeNodeTime - relatedNodeLogicRouteElementDetailItem.getDurationTime();
            }
            if (relationship.isMasterNodeWorkingStart())
            {
                mainNodeTime = mainNodeTime - masterNodeLogicRouteElementDetailItem.getDurationTime();
            }
            // Positive when the related node's reference time lies after the master's. The allowed
            // deviation bounds come in seconds and are multiplied by 1000 in every comparison
            // below.
            long timeDeviation = relativeNodeTime - mainNodeTime;
            long allowedMinTimeDeviationSeconds = relationship.getMinTimeDeviation().getSeconds();
            long allowedMaxTimeDeviationSeconds = relationship.getMaxTimeDeviation().getSeconds();
            MoveResult placementInfo = new MoveResult();
            // Example: a gap of 300000 ms with an allowed minimum of 600 s gives -300000. A
            // positive value means the gap is larger than the minimum.
            placementInfo.DeviationMillis = timeDeviation - allowedMinTimeDeviationSeconds * 1000L;
            // On the same resource, with both sides measured the same way, a gap above the minimum
            // is accepted without an idle event. "The same way" means both from working start, or
            // both from departure. The two checks differ only in the working-start flags.
            if (sameResource && relationship.isRelatedNodeWorkingStart() && relationship.isMasterNodeWorkingStart() && placementInfo.DeviationMillis > (long)0)
            {
                return placementInfo;
            }
            if (sameResource && !relationship.isRelatedNodeWorkingStart() && !relationship.isMasterNodeWorkingStart() && placementInfo.DeviationMillis > (long)0)
            {
                return placementInfo;
            }
            // A gap inside the allowed range needs no idle event, but DeviationMillis is still
            // returned.
            if (timeDeviation >= allowedMinTimeDeviationSeconds * 1000L && timeDeviation <= allowedMaxTimeDeviationSeconds * 1000L)
            {
                return placementInfo;
            }
            long excessDeviation;
            // The gap is outside the range here, so both branches give a positive excess. It is
            // either the shortfall below the minimum or the overshoot above the maximum.
            if (timeDeviation < allowedMinTimeDeviationSeconds * 1000L)
            {
                excessDeviation = allowedMinTimeDeviationSeconds * 1000L - timeDeviation;
            }
            else
            {
                excessDeviation = timeDeviation - allowedMaxTimeDeviationSeconds * 1000L;
            }
            // Stays true when DeviationMillis is not positive, meaning the gap does not exceed the
            // minimum. In that case only the related node can receive the event; otherwise only
            // the master node can.
            bool shiftRelatedNode = true;
            if (placementInfo.DeviationMillis > (long)0)
            {
                shiftRelatedNode = false;
            }
            // The event length is the excess capped at max_interval. With the default bounds, an
            // excess of 54000000 ms (15 hours) is cut to 36000000 ms. An excess of 30000 ms is
            // below the 60000 ms minimum and yields no event.
            long timeDeviationToEdge = global::java.lang.Math.abs((long)excessDeviation);
            if (timeDeviationToEdge > max_interval)
            {
                timeDeviationToEdge = max_interval;
            }
            // After the cap the upper test always holds, so this condition comes down to the
            // capped excess reaching min_interval.
            if (timeDeviationToEdge <= max_interval && timeDeviationToEdge >= min_interval)
            {
                // The event window's time zone comes from the duty hours of the route's current
                // visiting resource, at the route's current working-hours index.
                global::java.time.ZoneId zi = ((global::com.draravan.jopt.member.unit.hours.IDutyHours)((global::com.draravan.jopt.member.unit.IOptimizationElement)route.getCurrentVisitingResource()).getDutyHours().get(route.getCurrentVisitingResourceWorkingHoursIndex())).getTimeWindow().getZoneId();
                // On the same resource, a related node placed before the master gets no idle event
                // while the allowed maximum is positive.
                if (sameResource && timeDeviation < (long)0 && allowedMaxTimeDeviationSeconds > (long)0)
                {
                    return placementInfo;
                }
                // Related-node side, matched by reference identity. The window starts at the
                // related node's departure minus its duration minus its transition time, and ends
                // timeDeviationToEdge later. Example: departure 10000000, duration 1000000,
                // transition 200000 and edge 300000 give a window from 8800000 to 9100000 ms.
                if (excessDeviation > (long)0 && (object)relationship.getRelatedNodes().get((int)0) == (object)node && shiftRelatedNode)
                {
                    long transition = relatedNodeLogicRouteElementDetailItem.getTransitionTime();
                    global::java.time.Instant start = global::java.time.Instant.ofEpochMilli(relatedNodeLogicRouteElementDetailItem.getDepartureTime() - relatedNodeLogicRouteElementDetailItem.getDurationTime() - transition);
                    global::java.time.Instant end = global::java.time.Instant.ofEpochMilli(relatedNodeLogicRouteElementDetailItem.getDepartureTime() - relatedNodeLogicRouteElementDetailItem.getDurationTime() + timeDeviationToEdge - transition);
                    // Padding is zero, so the opening hours span exactly from start to end.
                    long paddingSeconds = (long)0;
                    global::com.draravan.jopt.member.unit.hours.OpeningHours.EnsureInitialized();
                    global::com.draravan.jopt.member.unit.hours.OpeningHours node2nodeopeningHour = new global::com.draravan.jopt.member.unit.hours.OpeningHours(start.minusSeconds(paddingSeconds), end.plusSeconds(paddingSeconds), zi);
                    // The event duration equals the window length, which is timeDeviationToEdge
                    // milliseconds. Adding zero milliseconds leaves it as is.
                    global::java.time.Duration minDurationToNodeAlone = global::java.time.Duration.between((global::java.time.temporal.Temporal)start, (global::java.time.temporal.Temporal)end);
                    global::com.draravan.jopt.member.unit.node.@event.InducedIdleEventNode.RunStaticInit();
                    global::com.draravan.jopt.member.unit.node.@event.InducedIdleEventNode idle = new global::com.draravan.jopt.member.unit.node.@event.InducedIdleEventNode((global::com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation)relationship, (global::com.draravan.jopt.member.unit.hours.IOpeningHours)node2nodeopeningHour, minDurationToNodeAlone.plusMillis((long)0L));
                    // Ties the event to the route's current visiting resource by adding that
                    // resource's id to a mandatory resource constraint.
                    global::com.draravan.jopt.member.unit.condition.resource.MandatoryResourceConstraint cnst = new global::com.draravan.jopt.member.unit.condition.resource.MandatoryResourceConstraint();
                    ((global::com.draravan.jopt.member.unit.condition.resource.IConstraintResource)cnst).addResource(((global::com.draravan.jopt.member.unit.IOptimizationElement)route.getCurrentVisitingResource()).getId(), 10);
                    idle.addConstraint((global::com.draravan.jopt.member.unit.condition.IPlanningCondition)cnst);
                    placementInfo.InducedEvent = idle;
                    placementInfo.Applied = true;
                    return placementInfo;
                }
                // Master-node side, used when the gap is above the allowed minimum. The window is
                // built the same way, from the master node's departure, duration and transition
                // time.
                if (excessDeviation > (long)0 && (object)relationship.getMasterNode() == (object)node && !shiftRelatedNode)
                {
                    long transition = masterNodeLogicRouteElementDetailItem.getTransitionTime();
                    global::java.time.Instant start = global::java.time.Instant.ofEpochMilli(masterNodeLogicRouteElementDetailItem.getDepartureTime() - masterNodeLogicRouteElementDetailItem.getDurationTime() - transition);
                    global::java.time.Instant end = global::java.time.Instant.ofEpochMilli(masterNodeLogicRouteElementDetailItem.getDepartureTime() - masterNodeLogicRouteElementDetailItem.getDurationTime() + timeDeviationToEdge - transition);
                    long paddingSeconds = (long)0;
                    global::com.draravan.jopt.member.unit.hours.OpeningHours.EnsureInitialized();
                    global::com.draravan.jopt.member.unit.hours.OpeningHours node2nodeopeningHour = new global::com.draravan.jopt.member.unit.hours.OpeningHours(start.minusSeconds(paddingSeconds), end.plusSeconds(paddingSeconds), zi);
                    global::java.time.Duration minDurationToNodeAlone = global::java.time.Duration.between((global::java.time.temporal.Temporal)start, (global::java.time.temporal.Temporal)end);
                    global::com.draravan.jopt.member.unit.node.@event.InducedIdleEventNode.RunStaticInit();
                    global::com.draravan.jopt.member.unit.node.@event.InducedIdleEventNode idle = new global::com.draravan.jopt.member.unit.node.@event.InducedIdleEventNode((global::com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation)relationship, (global::com.draravan.jopt.member.unit.hours.IOpeningHours)node2nodeopeningHour, minDurationToNodeAlone.plusMillis((long)0L));
                    global::com.draravan.jopt.member.unit.condition.resource.MandatoryResourceConstraint cnst = new global::com.draravan.jopt.member.unit.condition.resource.MandatoryResourceConstraint();
                    ((global::com.draravan.jopt.member.unit.condition.resource.IConstraintResource)cnst).addResource(((global::com.draravan.jopt.member.unit.IOptimizationElement)route.getCurrentVisitingResource()).getId(), 10);
                    idle.addConstraint((global::com.draravan.jopt.member.unit.condition.IPlanningCondition)cnst);
                    placementInfo.InducedEvent = idle;
                    placementInfo.Applied = true;
                    return placementInfo;
                }
            }
            // Reached when the node matches neither side, or the capped excess is below
            // min_interval. Applied stays false.
            return placementInfo;
        }

        /// <summary>
        /// Draws one random element of the route. Only if that element is an induced idle event
        /// does it return a partial copy with the element removed; any other draw returns the
        /// entity unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private global::com.draravan.jopt.member.bucket.entity.IEntity tryRemoveAnInducedIdleNode(global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::java.lang.Integer routeIndex)
        {
            global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route = entity.getRoute(routeIndex.intValue());
            if (route.isFinalized())
            {
                return entity;
            }
            int routeOptimizableElementCount = route.getRouteOptimizableElementCount();
            if (routeOptimizableElementCount == 0)
            {
                return entity;
            }
            int routeOptimizableElementIndex = this.nextInt(routeOptimizableElementCount).intValue();
            global::com.draravan.jopt.member.unit.IOptimizationElement routeOptimizableElement = route.getRouteOptimizableElement(routeOptimizableElementIndex);
            // Only induced idle events may be removed. Plain nodes and other elements are never
            // taken out by this operator.
            if (routeOptimizableElement is global::com.draravan.jopt.member.unit.node.@event.InducedIdleEventNode)
            {
                global::java.util.ArrayList routeToClone = new global::java.util.ArrayList((int)1);
                ((global::java.util.List)routeToClone).add((object)route);
                global::com.draravan.jopt.member.bucket.entity.IEntity partiallyClonedEntity = entity.partialCopy(routeToClone);
                global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute routeToUpdate = partiallyClonedEntity.getRoute(routeIndex.intValue());
                // The index drawn from the original route is reused on the copy's route, which is
                // fetched by the same routeIndex.
                routeToUpdate.removeOptimizableElement(routeOptimizableElementIndex);
                routeToUpdate.setIsUnassessed(true);
                return partiallyClonedEntity;
            }
            return entity;
        }

        /// <summary>
        /// Cast used by CastTimeWindowMapper in the duplicate move. It only runs on relations that
        /// already passed the matching type test.
        /// </summary>
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.member.unit.relation.node2node.tempus.RelativeTimeWindow2RelatedNodeRelation asTimeWindowRelationForDuplicate(global::com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation r)
        {
            return (global::com.draravan.jopt.member.unit.relation.node2node.tempus.RelativeTimeWindow2RelatedNodeRelation)r;
        }

        /// <summary>
        /// Draws a random element that has an induced idle event directly before it. If the
        /// element's relation still shows a gap above the allowed minimum for the same master and
        /// related node ids, it swaps that idle event for the copy returned by getShrinkedCopy.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private global::com.draravan.jopt.member.bucket.entity.IEntity tryShrinkTimeWindowOfInducedIdleNode(global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::java.lang.Integer routeIndex)
        {
            global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route = entity.getRoute(routeIndex.intValue());
            if (route.isFinalized())
            {
                return entity;
            }
            int routeOptimizableElementCount = route.getRouteOptimizableElementCount();
            if (routeOptimizableElementCount == 0)
            {
                return entity;
            }
            int routeOptimizableElementIndex = this.nextInt(routeOptimizableElementCount).intValue();
            // Index 0 has no predecessor that could hold an idle event. It is rejected before the
            // lookup at index minus one.
            if (routeOptimizableElementIndex == 0)
            {
                return entity;
            }
            global::com.draravan.jopt.member.unit.IOptimizationElement routeOptimizableElement = route.getRouteOptimizableElement(routeOptimizableElementIndex);
            global::java.util.Optional idleOptNode = global::java.util.Optional.empty();
            // Always true at this point, because of the check above.
            if (routeOptimizableElementIndex > (int)0)
            {
                global::com.draravan.jopt.member.unit.IOptimizationElement routeOptimizableElementPrevious = route.getRouteOptimizableElement(routeOptimizableElementIndex - (int)1);
                if (routeOptimizableElementPrevious is global::com.draravan.jopt.member.unit.node.@event.InducedIdleEventNode)
                {
                    idleOptNode = global::java.util.Optional.of((object)(global::com.draravan.jopt.member.unit.node.@event.InducedIdleEventNode)routeOptimizableElementPrevious);
                }
            }
            // With no idle event right before the drawn element, there is nothing to shrink.
            if (!idleOptNode.isPresent())
            {
                return entity;
            }
            global::com.draravan.jopt.member.unit.node.@event.InducedIdleEventNode idle = (global::com.draravan.jopt.member.unit.node.@event.InducedIdleEventNode)idleOptNode.get();
            // The element after the idle event must be a node with relations, so the current gap
            // can be measured.
            if (routeOptimizableElement is global::com.draravan.jopt.member.unit.node.INode && ((global::com.draravan.jopt.member.unit.node.INode)routeOptimizableElement).hasRelations())
            {
                global::com.draravan.jopt.member.unit.node.INode node = (global::com.draravan.jopt.member.unit.node.INode)routeOptimizableElement;
                global::java.util.List compatibleRelationship = (global::java.util.List)((global::java.util.Collection)node.getNode2NodeRelations()).stream().filter((global::java.util.function.Predicate)(new IsTimeWindowFilter())).map((global::java.util.function.Function)(new ToTimeWindowMapper())).collect(global::java.util.stream.Collectors.toList());
                if (!compatibleRelationship.isEmpty())
                {
                    int nextInt = (int)0;
                    if (compatibleRelationship.size() > (int)1)
                    {
                        nextInt = this.nextInt(compatibleRelationship.size()).intValue();
                    }
                    global::com.draravan.jopt.member.unit.relation.node2node.tempus.RelativeTimeWindow2RelatedNodeRelation relationship = (global::com.draravan.jopt.member.unit.relation.node2node.tempus.RelativeTimeWindow2RelatedNodeRelation)compatibleRelationship.get(nextInt);
                    // Only DeviationMillis is used here; Applied and any event built are ignored.
                    // Exits taken before the deviation is computed leave it at 0, which blocks the
                    // shrink.
                    MoveResult retValue3 = EvaluateIdleInduction(entity, relationship, minIntervalMillis, maxIntervalMillis, node, route);
                    global::com.draravan.jopt.member.unit.node.@event.InducedIdleEventNode toReplace = (global::com.draravan.jopt.member.unit.node.@event.InducedIdleEventNode)null;
                    global::java.util.Optional masterNodeId = idle.getMasterNodeId();
                    global::java.util.Optional relatedNodeId = idle.getRelatedNodeId();
                    // The idle event must belong to the same pair. Its master and related node ids
                    // must both be present and equal the relation's master id and first related
                    // node id.
                    if (retValue3.DeviationMillis > (long)0 && masterNodeId.isPresent() && relatedNodeId.isPresent() && global::java.lang.String.instancehelper_equals(((global::com.draravan.jopt.member.unit.IOptimizationElement)relationship.getMasterNode()).getId(), masterNodeId.get()) && global::java.lang.String.instancehelper_equals(((global::com.draravan.jopt.member.unit.IOptimizationElement)(global::com.draravan.jopt.member.unit.node.INode)relationship.getRelatedNodes().get((int)0)).getId(), relatedNodeId.get()))
                    {
                        // The shrink amount is the gap above the allowed minimum. For example, a
                        // 900000 ms gap with a 600 s minimum passes 300000.
                        toReplace = global::com.draravan.jopt.member.unit.node.@event.InducedIdleEventNode.getShrinkedCopy(idle, retValue3.DeviationMillis, (long)0);
                    }
                    if (toReplace != null)
                    {
                        global::java.util.ArrayList routeToClone = new global::java.util.ArrayList((int)1);
                        ((global::java.util.List)routeToClone).add((object)route);
                        global::com.draravan.jopt.member.bucket.entity.IEntity partiallyClonedEntity = entity.partialCopy(routeToClone);
                        global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute routeToUpdate = partiallyClonedEntity.getRoute(routeIndex.intValue());
                        // Removes and then inserts at the same index, so the replacement takes the
                        // idle event's old position in the copied route.
                        routeToUpdate.removeOptimizableElement(routeOptimizableElementIndex - (int)1);
                        routeToUpdate.addOptimizableElement((global::com.draravan.jopt.member.unit.IOptimizationElement)toReplace, routeOptimizableElementIndex - (int)1);
                        routeToUpdate.setIsUnassessed(true);
                        return partiallyClonedEntity;
                    }
                }
            }
            return entity;
        }

        /// <summary>
        /// Type test used by TimeWindowTypeFilter in the duplicate move.
        /// </summary>
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static bool isTimeWindowRelationForDuplicate(global::com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation r)
        {
            return r is global::com.draravan.jopt.member.unit.relation.node2node.tempus.RelativeTimeWindow2RelatedNodeRelation;
        }

        /// <summary>
        /// Cast used by AsTimeWindowMapper in InduceIdleForNode.
        /// </summary>
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.member.unit.relation.node2node.tempus.RelativeTimeWindow2RelatedNodeRelation asTimeWindowRelationForInduce(global::com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation r)
        {
            return (global::com.draravan.jopt.member.unit.relation.node2node.tempus.RelativeTimeWindow2RelatedNodeRelation)r;
        }

        /// <summary>
        /// Type test used by HasTimeWindowFilter in InduceIdleForNode.
        /// </summary>
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static bool isTimeWindowRelationForInduce(global::com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation r)
        {
            return r is global::com.draravan.jopt.member.unit.relation.node2node.tempus.RelativeTimeWindow2RelatedNodeRelation;
        }

        /// <summary>
        /// Cast used by ToTimeWindowMapper in the shrink move.
        /// </summary>
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.member.unit.relation.node2node.tempus.RelativeTimeWindow2RelatedNodeRelation asTimeWindowRelationForShrink(global::com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation r)
        {
            return (global::com.draravan.jopt.member.unit.relation.node2node.tempus.RelativeTimeWindow2RelatedNodeRelation)r;
        }

        /// <summary>
        /// Type test used by IsTimeWindowFilter in the shrink move.
        /// </summary>
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static bool isTimeWindowRelationForShrink(global::com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation r)
        {
            return r is global::com.draravan.jopt.member.unit.relation.node2node.tempus.RelativeTimeWindow2RelatedNodeRelation;
        }

        /// <summary>
        /// Static entry point for outside callers. It evaluates one randomly chosen relative
        /// time-window relation of the node and, if an event is built, inserts it straight into the
        /// given route. No partial copy is made, and both entity and route are flagged unassessed.
        /// Returns the inserted event, or empty.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/member/unit/node/INode;JJ)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/node/event/InducedIdleEventNode;>;")]
        public static global::java.util.Optional InduceIdleForNode(global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, global::com.draravan.jopt.member.unit.node.INode node, long MIN_INTERVAL_MS, long MAX_INTERVAL_MS)
        {
            if (!node.hasRelations())
            {
                return global::java.util.Optional.empty();
            }
            global::java.util.List compatibleRelationship = (global::java.util.List)((global::java.util.Collection)node.getNode2NodeRelations()).stream().filter((global::java.util.function.Predicate)(new HasTimeWindowFilter())).map((global::java.util.function.Function)(new AsTimeWindowMapper())).collect(global::java.util.stream.Collectors.toList());
            // Nodes without relations, or without any relative time-window relation, yield empty
            // before anything is evaluated.
            if (compatibleRelationship.isEmpty())
            {
                return global::java.util.Optional.empty();
            }
            int nextInt = (int)0;
            if (compatibleRelationship.size() > (int)1)
            {
                // Uses ThreadLocalRandom rather than the operator's nextInt, because this method
                // is static and has no operator instance.
                nextInt = global::java.util.concurrent.ThreadLocalRandom.current().nextInt(compatibleRelationship.size());
            }
            global::com.draravan.jopt.member.unit.relation.node2node.tempus.RelativeTimeWindow2RelatedNodeRelation relationship = (global::com.draravan.jopt.member.unit.relation.node2node.tempus.RelativeTimeWindow2RelatedNodeRelation)compatibleRelationship.get(nextInt);
            MoveResult retValue3 = EvaluateIdleInduction(entity, relationship, MIN_INTERVAL_MS, MAX_INTERVAL_MS, node, route);
            if (retValue3.Applied)
            {
                global::com.draravan.jopt.member.unit.node.@event.InducedIdleEventNode idle = retValue3.InducedEvent;
                // The event is inserted at the node's current index, found with indexOf. If the
                // node is not in this route, nothing is inserted and the built event is dropped.
                int idx = route.getRouteOptimizableElements().indexOf((object)node);
                if (idx < 0)
                {
                    return global::java.util.Optional.empty();
                }
                route.addOptimizableElement((global::com.draravan.jopt.member.unit.IOptimizationElement)idle, idx);
                entity.setIsUnassessed(true);
                route.setIsUnassessed(true);
                return global::java.util.Optional.of((object)idle);
            }
            return global::java.util.Optional.empty();
        }

        /// <summary>
        /// Maps every entity through duplicateOneInduceIdleNode in order, so the output has exactly
        /// one entry per input. Entities that were not changed appear as the same instances.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        public override global::java.util.List invoke(global::java.util.List entities)
        {
            // A null or empty list is rejected with IllegalArgumentException before any mutation.
            if (entities == null || entities.isEmpty())
            {
                string msg = "Entities can't be empty or null!";
                throw new global::java.lang.IllegalArgumentException(msg);
            }
            return (global::java.util.List)((global::java.util.Collection)entities).stream().map((global::java.util.function.Function)(new EntityMutator(this))).collect(global::java.util.stream.Collectors.toList());
        }

        public override int getMaxAssignableProbabilityScore()
        {
            return this.maxScore;
        }

        public override void setMaxAssignableProbabilityScore(int maxScore)
        {
            this.maxScore = maxScore;
        }

        /// <summary>
        /// Each move works on a single entity.
        /// </summary>
        public override int getNumRequiredEntites()
        {
            return (int)1;
        }

        /// <summary>
        /// Same as EvaluateIdleInduction, with the MoveResult returned typed as object.
        /// </summary>
        [global::IKVM.Attributes.HideFromJavaAttribute]
        public static object EvaluateIdleInductionBoxed(global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::com.draravan.jopt.member.unit.relation.node2node.tempus.RelativeTimeWindow2RelatedNodeRelation relationship, long param_0, long param_1, global::com.draravan.jopt.member.unit.node.INode param_2, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute param_3)
        {
            return EvaluateIdleInduction(entity, relationship, param_0, param_1, param_2, param_3);
        }

        /// <summary>
        /// Result of EvaluateIdleInduction. Applied and InducedEvent are set together when an idle
        /// event was built. DeviationMillis is the gap minus the allowed minimum, in milliseconds,
        /// or 0 on exits taken before it is computed.
        /// </summary>
        public class MoveResult : global::java.lang.Object
        {
            public bool Applied;
            public long DeviationMillis;
            /// <summary>
            /// Null unless Applied is true. Both readers in this class check Applied first.
            /// </summary>
            internal global::com.draravan.jopt.member.unit.node.@event.InducedIdleEventNode InducedEvent;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public MoveResult()
            {
                this.Applied = false;
                this.DeviationMillis = 0L;
            }
        }

        /// <summary>
        /// Stream predicate for the duplicate move: accepts only
        /// RelativeTimeWindow2RelatedNodeRelation instances.
        /// </summary>
        private sealed class TimeWindowTypeFilter : global::java.util.function.Predicate
        {
            internal TimeWindowTypeFilter()
            {
            }

            public bool test(object arg)
            {
                return isTimeWindowRelationForDuplicate((global::com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation)arg);
            }

            /// <summary>
            /// The composition methods delegate to the default implementations of
            /// java.util.function.Predicate.
            /// </summary>
            public global::java.util.function.Predicate and(global::java.util.function.Predicate p0)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, p0);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate or(global::java.util.function.Predicate p0)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, p0);
            }
        }

        /// <summary>
        /// Stream mapper for the duplicate move: casts each relation that passed
        /// TimeWindowTypeFilter.
        /// </summary>
        private sealed class CastTimeWindowMapper : global::java.util.function.Function
        {
            internal CastTimeWindowMapper()
            {
            }

            public object apply(object arg)
            {
                return asTimeWindowRelationForDuplicate((global::com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation)arg);
            }

            /// <summary>
            /// The composition methods delegate to the default implementations of
            /// java.util.function.Function.
            /// </summary>
            public global::java.util.function.Function compose(global::java.util.function.Function p0)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, p0);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function p0)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, p0);
            }
        }

        /// <summary>
        /// Stream predicate for the shrink move, with the same type test as the other two filters.
        /// </summary>
        private sealed class IsTimeWindowFilter : global::java.util.function.Predicate
        {
            internal IsTimeWindowFilter()
            {
            }

            public bool test(object arg)
            {
                return isTimeWindowRelationForShrink((global::com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation)arg);
            }

            public global::java.util.function.Predicate and(global::java.util.function.Predicate p0)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, p0);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate or(global::java.util.function.Predicate p0)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, p0);
            }
        }

        /// <summary>
        /// Stream mapper for the shrink move: casts each relation that passed IsTimeWindowFilter.
        /// </summary>
        private sealed class ToTimeWindowMapper : global::java.util.function.Function
        {
            internal ToTimeWindowMapper()
            {
            }

            public object apply(object arg)
            {
                return asTimeWindowRelationForShrink((global::com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation)arg);
            }

            public global::java.util.function.Function compose(global::java.util.function.Function p0)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, p0);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function p0)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, p0);
            }
        }

        /// <summary>
        /// Stream predicate for InduceIdleForNode, with the same type test as the other filters.
        /// </summary>
        private sealed class HasTimeWindowFilter : global::java.util.function.Predicate
        {
            internal HasTimeWindowFilter()
            {
            }

            public bool test(object arg)
            {
                return isTimeWindowRelationForInduce((global::com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation)arg);
            }

            public global::java.util.function.Predicate and(global::java.util.function.Predicate p0)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, p0);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate or(global::java.util.function.Predicate p0)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, p0);
            }
        }

        /// <summary>
        /// Stream mapper for InduceIdleForNode: casts each relation that passed
        /// HasTimeWindowFilter.
        /// </summary>
        private sealed class AsTimeWindowMapper : global::java.util.function.Function
        {
            internal AsTimeWindowMapper()
            {
            }

            public object apply(object arg)
            {
                return asTimeWindowRelationForInduce((global::com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation)arg);
            }

            public global::java.util.function.Function compose(global::java.util.function.Function p0)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, p0);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function p0)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, p0);
            }
        }

        /// <summary>
        /// Binds the operator instance so invoke can run the private duplicateOneInduceIdleNode on
        /// each entity of the stream.
        /// </summary>
        private sealed class EntityMutator : global::java.util.function.Function
        {
            private readonly InducedIdleOperator owner;

            internal EntityMutator(InducedIdleOperator owner)
            {
                this.owner = owner;
            }

            public object apply(object arg)
            {
                return this.owner.duplicateOneInduceIdleNode((global::com.draravan.jopt.member.bucket.entity.IEntity)arg);
            }

            public global::java.util.function.Function compose(global::java.util.function.Function p0)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, p0);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function p0)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, p0);
            }
        }
    }
}
