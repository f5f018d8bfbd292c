/*
 * Scores how a group of route elements, spread over several days, fits together as one relation.
 * checkRelation merges the items under review with anchor items built from fixed route details,
 * sorts them by arrival time and rates each adjacent pair. getCostSortedItems sends a pair to
 * sameVisitorCost or differentVisitorCost, which fill a RelationCostResult with hard or soft cost
 * and violation flags. The pair results are summed into a RelationCost stored on the entity's
 * relationship controller, and violations are attached with the pair's nodes as actors. Three
 * instance flags, set before checking, decide which outcomes become hard cost.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.config.types;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.entity.controller.relationship;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.relation.node2node;
using com.draravan.jopt.member.unit.violation;
using IKVM.Attributes;
using java.lang;
using java.time;
using java.util;
using java.util.function;
using java.util.stream;
using javax.measure;
using tec.units.ri.quantity;
using tec.units.ri.unit;

namespace com.draravan.jopt.member.unit.relation.node2nodes.multiday
{
	[Implements(new string[]
	{
		"com.draravan.jopt.member.unit.relation.node2nodes.multiday.INode2NodesMultiDayRelation"
	})]
	[System.Serializable]
	[SourceFile(null)]
	public class Node2NodesMultiDayRelation : AbstracNode2NodeRelation, INode2NodesMultiDayRelation, INode2MultiNodesRelation, INode2NodeRelation, com.draravan.jopt.member.unit.relation.node2node.INodeRelation, java.io.Serializable.__Interface
	{
		// When true, adjacent items with different visitors always get a fixed hard penalty of
		// five days in differentVisitorCost, and a day violation is flagged.
		private bool needsSameVisitor;

		// When false, adjacent items of different visitors whose times overlap (negative gap) have
		// their cost tripled and counted as hard cost.
		private bool overlapAllowed;

		// When true, a same-visitor pair whose working-hours indexes differ by more than one is
		// charged as hard cost; otherwise that cost stays soft.
		private bool filterForGap;

		// Anchor details converted to detail items. This is the list that checkRelation merges
		// into every check; it is rebuilt together with anchorDetails in setAnchorDetails.
		[Signature("Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
		private List mappedAnchorDetails;

		// Raw anchor details as handed to setAnchorDetails. hasValidRelatedItem reads this list,
		// not the mapped one.
		[System.NonSerialized]
		[Signature("Ljava/util/List<Lcom/draravan/jopt/config/types/RouteElementDetail;>;")]
		private List anchorDetails;

		// Fixed duty-hour index, -1, given to every detail item built from an anchor detail.
		private static int dutyHourIndexOfElement;

		// The static fields from here on hold fixed values (zero durations, zero distance, empty
		// capacity, in-time status) that toRouteElementDetail uses for the fields a minimal detail
		// does not carry.
		private static double[] dummyCapacity;

		private static long dummyTransitionTimeMillis;

		private static long dummyIdleTimeMillis;

		private static bool dummyIsUnlocatedIdleTime;

		private static Duration dummyLateDeviationMillis;

		private static Duration dummyEarlyDeviationMillis;

		private static long dummyWhitespaceIdleTimeMillis;

		[Signature("Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
		private static Quantity dummyTransitionDistance;

		private static ILogicRouteElementDetailItem.ScheduleStatus dummyScheduleStatus;

		private const long serialVersionUID = -2810339769038055663L;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Node2NodesMultiDayRelation()
		{
			// Both constructors set the same starting flags: same visitor required, no overlap
			// allowed, gap filtering on.
			needsSameVisitor = true;
			overlapAllowed = false;
			filterForGap = true;
			mappedAnchorDetails = new ArrayList();
			anchorDetails = new ArrayList();
		}

		// Rates a pair whose visitor ids differ. A forced same visitor turns the pair into a hard
		// day violation worth 5 days (432,000,000 ms); otherwise the cost grows with the gap.
		// Example: a 30-hour gap (108,000,000 ms) gives index 2, so 1,080,000 + 172,800,000 =
		// 173,880,000 ms, about 2,898 minutes before weighting, booked as soft cost.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static RelationCostResult differentVisitorCost(CostAdjuster costAdjuster, IPropertyProvider propertyProvider, bool forcedSameVisitor, bool isOverlapAllowed, ILogicRouteElementDetailItem firstItem, ILogicRouteElementDetailItem secondItem, RelationCostResult result)
		{
			bool isHardCost = false;
			// Items are sorted by arrival, so a negative gap means the second item arrives before
			// the first one departs.
			long gapMillis = secondItem.getArrivalTime() - firstItem.getDepartureTime();
			bool dayViolation = false;
			bool overlapViolation = false;
			long dayMillis = 86400000L;
			long costMillis = 0L;
			int visitorPenaltyDays = 5;
			int overlapFactor = 3;
			if (forcedSameVisitor)
			{
				dayViolation = true;
				costMillis = dayMillis * visitorPenaltyDays;
				isHardCost = true;
			}
			else
			{
				// The absolute value is used, so an overlap is also charged by its size. Example:
				// a 2-hour overlap gives index 1 and 72,000 + 86,400,000 = 86,472,000 ms, tripled
				// below to 259,416,000 ms as hard cost.
				int gapCostIndex = extractGapCostIndex(Math.abs(gapMillis));
				costMillis = costMillis + Math.abs(gapMillis) / 100 + dayMillis * gapCostIndex;
			}
			// The overlap check runs after either branch, so a forced-visitor penalty is tripled
			// too when the items overlap.
			if (gapMillis < 0 && !isOverlapAllowed)
			{
				overlapViolation = true;
				costMillis *= overlapFactor;
				isHardCost = true;
			}
			result.HasOverlapViolation = overlapViolation;
			result.HasDayViolation = dayViolation;
			// Milliseconds are turned into minutes, scaled by the relationship weight and passed
			// through the cost adjuster before being booked.
			double cost = costAdjuster.getAdjustedCost((double)costMillis / 1000.0 / 60.0 * propertyProvider.getPropertyProviderHelper().getjOptWeightRelationships(), 1);
			if (isHardCost)
			{
				result.HardCost += cost;
			}
			else
			{
				result.SoftCost += cost;
			}
			return result;
		}

		// Returns the number of whole days in the gap plus one, so a gap under 24 hours gives 1
		// and a gap of 24 to 48 hours gives 2. Callers pass a non-negative gap.
		private static int extractGapCostIndex(long gapMillis)
		{
			long dayMillis = 86400000L;
			return (int)(gapMillis / dayMillis) + 1;
		}

		[Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/RouteElementDetail;>;")]
		public virtual List getAnchorDetails()
		{
			return anchorDetails;
		}

		// Picks the cost rule by comparing visitor ids with Equals; a new result is created per
		// pair, so flags never leak between pairs.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static RelationCostResult getCostSortedItems(CostAdjuster costAdjuster, IPropertyProvider propertyProvider, bool forcedSameVisitor, bool isOverlapAllowed, bool isFilterForGap, ILogicRouteElementDetailItem firstItem, ILogicRouteElementDetailItem secondItem)
		{
			RelationCostResult result = new RelationCostResult();
			if (firstItem.getVisitorId().Equals(secondItem.getVisitorId()))
			{
				sameVisitorCost(costAdjuster, propertyProvider, isFilterForGap, firstItem, secondItem, result);
			}
			else
			{
				differentVisitorCost(costAdjuster, propertyProvider, forcedSameVisitor, isOverlapAllowed, firstItem, secondItem, result);
			}
			return result;
		}

		// Counts one job-constraint violation and one relationship violation on the entity. When
		// global auto filtering is on, it also marks a relation mismatch on the first node, and on
		// the second node only if related nodes are filtered. Null nodes are skipped.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void invokeAutoFilterViolation(IEntity entity, INode firstNode, INode secondNode, IPropertyProvider propertyProvider, double cost)
		{
			entity.getEntityCostAndViolationController().setNumJobConstraintViolations(entity.getEntityCostAndViolationController().getNumJobConstraintViolations() + 1);
			entity.getEntityCostAndViolationController().setNumViolationsRelationships(entity.getEntityCostAndViolationController().getNumViolationsRelationships() + 1);
			if (propertyProvider.getPropertyProviderHelper().isGlobalAutoFilterNecessary())
			{
				if (firstNode != null)
				{
					firstNode.getAutoFilterViolationCollector().increaseRelationMismatchViolation();
				}
				if (isFilterRelatedNodes() && secondNode != null)
				{
					secondNode.getAutoFilterViolationCollector().increaseRelationMismatchViolation();
				}
			}
		}

		// Builds a list of up to two actors, leaving out null nodes, sets it on the violation and
		// adds the violation to the result.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void addViolationWithActors(INode firstNode, INode secondNode, IEntityRestrictionResult restrictionResult, IViolation violation)
		{
			ArrayList actors = new ArrayList(2);
			if (firstNode != null)
			{
				actors.add(firstNode);
			}
			if (secondNode != null)
			{
				actors.add(secondNode);
			}
			violation.setViolationActors(actors);
			restrictionResult.addViolation(violation);
		}

		// Does the same as addViolationWithActors; checkRelationOld reaches it through
		// ViolationActorPairAdder.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void addViolationWithActorPair(INode firstNode, INode secondNode, IEntityRestrictionResult restrictionResult, IViolation violation)
		{
			ArrayList actors = new ArrayList(2);
			if (firstNode != null)
			{
				actors.add(firstNode);
			}
			if (secondNode != null)
			{
				actors.add(secondNode);
			}
			violation.setViolationActors(actors);
			restrictionResult.addViolation(violation);
		}

		// Converts instants to epoch milliseconds, durations to milliseconds and the transition
		// distance to metres, and sets the duty-hour index to -1.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static LogicRouteElementDetailItem toLogicRouteElementDetailItem(RouteElementDetail detail)
		{
			return new LogicRouteElementDetailItem(detail.zoneId(), detail.arrivalTime().toEpochMilli(), detail.departureTime().toEpochMilli(), detail.transitionTime().toMillis(), detail.idleTime().toMillis(), detail.isUnlocatedIdleTime(), detail.whiteSpaceIdleTime().toMillis(), detail.durationTime().toMillis(), detail.transitionDistance().to(Units.METRE).getValue().doubleValue(), detail.earlyDeviation().toMillis(), detail.lateDeviation().toMillis(), dutyHourIndexOfElement, detail.choosenWorkingHoursIndex(), detail.visitorId(), detail.scheduleStatus(), detail.curCapacity());
		}

		// Start time is taken from the arrival time. Transition time, idle time, distance,
		// deviations, status, capacity, unlocated flag and whitespace idle time come from the
		// fixed static values.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static RouteElementDetail toRouteElementDetail(MinimalRouteElementDetail detail)
		{
			return RouteElementDetail.builder().elementId(detail.elementId()).startTime(detail.arrivalTime())
				.arrivalTime(detail.arrivalTime())
				.departureTime(detail.departureTime())
				.transitionTime(Duration.ofMillis(dummyTransitionTimeMillis))
				.idleTime(Duration.ofMillis(dummyIdleTimeMillis))
				.durationTime(detail.durationTime())
				.transitionDistance(dummyTransitionDistance)
				.zoneId(detail.zoneId())
				.earlyDeviation(dummyEarlyDeviationMillis)
				.lateDeviation(dummyLateDeviationMillis)
				.visitorId(detail.visitorId())
				.scheduleStatus(dummyScheduleStatus)
				.curCapacity(dummyCapacity)
				.choosenWorkingHoursIndex(detail.choosenWorkingHoursIndex())
				.isUnlocatedIdleTime(dummyIsUnlocatedIdleTime)
				.whiteSpaceIdleTime(Duration.ofMillis(dummyWhitespaceIdleTimeMillis))
				.build();
		}

		// Rates a pair served by the same visitor. Within the same working-hours block the cost is
		// just the gap in milliseconds. Across blocks the cost is a hundredth of the gap plus an
		// 8-hour working day and the whole hours the two durations fall short of 7 hours, times
		// the day index.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static RelationCostResult sameVisitorCost(CostAdjuster costAdjuster, IPropertyProvider propertyProvider, bool isFilterForGap, ILogicRouteElementDetailItem firstItem, ILogicRouteElementDetailItem secondItem, RelationCostResult result)
		{
			long costMillis = 0L;
			bool gapViolation = false;
			// A value of 0 means both items use the same working-hours block; 1 means neighbouring
			// blocks.
			int hoursIndexDiff = Math.abs(firstItem.getChosenWorkingHoursIndex() - secondItem.getChosenWorkingHoursIndex());
			if (hoursIndexDiff == 0)
			{
				long gapMillis = Math.abs(secondItem.getArrivalTime() - firstItem.getDepartureTime());
				costMillis = gapMillis;
			}
			if (hoursIndexDiff > 0)
			{
				long combinedDuration = firstItem.getDurationTime() + secondItem.getDurationTime();
				// 25,200,000 ms is 7 hours; pairs whose combined duration reaches this add no
				// missing hours.
				long minimumDuration = 25200000L;
				long gapMillis = Math.abs(secondItem.getArrivalTime() - firstItem.getDepartureTime());
				int gapCostIndex = extractGapCostIndex(gapMillis);
				long missingHours = 0L;
				if (combinedDuration < minimumDuration)
				{
					long missingDuration = minimumDuration - combinedDuration;
					// Integer division keeps only whole missing hours. They are converted back to
					// milliseconds before being added to the cost.
					missingHours = missingDuration / 1000 / 60 / 60;
				}
				long workingDayMillis = 28800000L;
				// Example: a gap of 16 hours (57,600,000 ms) with 5 missing hours gives 576,000
				// plus (28,800,000 + 18,000,000) * 1, so 47,376,000 ms.
				costMillis = gapMillis / 100 + (workingDayMillis + missingHours * 3600000L) * gapCostIndex;
			}
			// Only a difference of two or more blocks is a gap violation; a difference of one is
			// charged but not flagged.
			if (hoursIndexDiff > 1)
			{
				gapViolation = true;
			}
			double cost = costAdjuster.getAdjustedCost((double)costMillis / 1000.0 / 60.0 * propertyProvider.getPropertyProviderHelper().getjOptWeightRelationships(), 1);
			// HoursIndexDiff is set only on this path; pairs of different visitors keep -1.
			result.IsSameVisitor = true;
			result.HasGapViolation = gapViolation;
			result.HoursIndexDiff = hoursIndexDiff;
			// Without gap filtering, even a flagged gap is booked as soft cost.
			if (isFilterForGap && gapViolation)
			{
				result.HardCost += cost;
			}
			else
			{
				result.SoftCost += cost;
			}
			return result;
		}

		// A null or empty list is ignored and the earlier anchors stay. Otherwise both lists are
		// replaced at once, so they stay in step.
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/RouteElementDetail;>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setAnchorDetails(List details)
		{
			if (details != null && !details.isEmpty())
			{
				anchorDetails = details;
				mappedAnchorDetails = (List)((Collection)details).stream().map(new DetailToItemMapper()).collect(Collectors.toList());
			}
		}

		[Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/RouteElementDetail;>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Node2NodesMultiDayRelation(List details)
		{
			needsSameVisitor = true;
			overlapAllowed = false;
			filterForGap = true;
			mappedAnchorDetails = new ArrayList();
			anchorDetails = new ArrayList();
			setAnchorDetails(details);
		}

		[Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/MinimalRouteElementDetail;>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setMinimalAnchorDetails(List details)
		{
			if (details != null && !details.isEmpty())
			{
				List mappedDetails = (List)((Collection)details).stream().map(new MinimalToDetailMapper()).collect(Collectors.toList());
				setAnchorDetails(mappedDetails);
			}
		}

		// Valid as long as there is at least one related node or one anchor detail.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool hasValidRelatedItem()
		{
			return (!(getRelatedNodes().isEmpty() && getAnchorDetails().isEmpty())) ? true : false;
		}

		public virtual void setIsForcedSameVisitor(bool isForced)
		{
			needsSameVisitor = isForced;
		}

		public virtual bool isForcedSameVisitor()
		{
			return needsSameVisitor;
		}

		public virtual void setIsOverlapAllowed(bool isAllowed)
		{
			overlapAllowed = isAllowed;
		}

		public virtual bool isOverlapAllowed()
		{
			return overlapAllowed;
		}

		public virtual void filterForWorkingHoursGap(bool isFilter)
		{
			filterForGap = isFilter;
		}

		// Rates all adjacent pairs of the merged, arrival-sorted items and stores the summed hard
		// and soft costs as this relation's cost on the entity. Pairs with a hard cost trigger the
		// auto-filter counters; pairs without a violation count a no-violation mismatch instead
		// when global auto filtering is on.
		[Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/assessment/costadjustment/CostAdjuster;Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;Z)Lcom/draravan/jopt/assessment/costassessorrestriction/restrictionresult/IEntityRestrictionResult;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IEntityRestrictionResult checkRelation(IEntity entity, IPropertyProvider propertyProvider, CostAdjuster costAdjuster, ILogicRouteElementDetailItem item, List items, bool collectViolations)
		{
			double hardCost = 0.0;
			double softCost = 0.0;
			EntityRestrictionResult entityRestrictionResult = new EntityRestrictionResult();
			// The list always contains item, so it holds at least one element; with only one there
			// is no pair to rate, and a zero cost is stored.
			ArrayList sortedItems = new ArrayList(items);
			sortedItems.addAll(mappedAnchorDetails);
			sortedItems.add(item);
			if (sortedItems.isEmpty() || sortedItems.size() == 1)
			{
				entity.getRelationshipController().putRelation2CostItem(this, RelationCost.Zero());
				return entityRestrictionResult;
			}
			// Sorting by arrival time is what makes each pair's gap meaningful; anchor items are
			// mixed in with the rest.
			Collections.sort(sortedItems, RouteElementComparers.ArrivalTimeOrder);
			for (int i = 0; i < sortedItems.size() - 1; i++)
			{
				ILogicRouteElementDetailItem firstItem = (ILogicRouteElementDetailItem)sortedItems.get(i);
				ILogicRouteElementDetailItem secondItem = (ILogicRouteElementDetailItem)sortedItems.get(i + 1);
				INode firstNode = (INode)(object)firstItem.getElement();
				INode secondNode = (INode)(object)secondItem.getElement();
				RelationCostResult costSortedItems = getCostSortedItems(costAdjuster, propertyProvider, needsSameVisitor, overlapAllowed, filterForGap, firstItem, secondItem);
				// A flagged pair with only soft cost, such as a gap violation while gap filtering
				// is off, still reports violations but does not trigger the auto-filter counters.
				if (costSortedItems.HasAnyViolation())
				{
					if (collectViolations)
					{
						List list = costSortedItems.CollectViolations();
						list.forEach(new ViolationActorAdder(firstNode, secondNode, entityRestrictionResult));
					}
					if (costSortedItems.HardCost > 0.0)
					{
						invokeAutoFilterViolation(entity, firstNode, secondNode, propertyProvider, costSortedItems.HardCost);
					}
				}
				else if (propertyProvider.getPropertyProviderHelper().isGlobalAutoFilterNecessary())
				{
					if (firstNode != null)
					{
						firstNode.getAutoFilterViolationCollector().increaseRelationMismatchNoViolation();
					}
					if (secondNode != null && isFilterRelatedNodes())
					{
						secondNode.getAutoFilterViolationCollector().increaseRelationMismatchNoViolation();
					}
				}
				hardCost += costSortedItems.HardCost;
				softCost += costSortedItems.SoftCost;
			}
			RelationCost relationCost = new RelationCost(hardCost, softCost);
			entity.getRelationshipController().putRelation2CostItem(this, relationCost);
			// The total of hard and soft cost is also added to the entity's running relationship
			// cost.
			entity.getRelationshipController().addRelationShipCost(relationCost.GetTotalCost());
			return entityRestrictionResult;
		}

		[Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/assessment/costadjustment/CostAdjuster;Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;Z)Lcom/draravan/jopt/assessment/costassessorrestriction/restrictionresult/IEntityRestrictionResult;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IEntityRestrictionResult checkRelationOld(IEntity entity, IPropertyProvider propertyProvider, CostAdjuster costAdjuster, ILogicRouteElementDetailItem item, List items, bool collectViolations)
		{
			EntityRestrictionResult entityRestrictionResult = new EntityRestrictionResult();
			double totalCost = 0.0;
			ArrayList violations = new ArrayList();
			ArrayList sortedItems = new ArrayList(items);
			sortedItems.addAll(mappedAnchorDetails);
			sortedItems.add(item);
			if (sortedItems.isEmpty() || sortedItems.size() == 1)
			{
				entity.getRelationshipController().putRelation2CostItem(this, RelationCost.Zero());
				return entityRestrictionResult;
			}
			// Groups the items by visitor id through VisitorIdSelector.
			_ = (Map)((Collection)sortedItems).stream().collect(Collectors.groupingBy(new VisitorIdSelector()));
			Collections.sort(sortedItems, RouteElementComparers.ArrivalTimeOrder);
			for (int i = 0; i < sortedItems.size() - 1; i++)
			{
				ILogicRouteElementDetailItem firstItem = (ILogicRouteElementDetailItem)sortedItems.get(i);
				ILogicRouteElementDetailItem secondItem = (ILogicRouteElementDetailItem)sortedItems.get(i + 1);
				INode firstNode = (INode)(object)firstItem.getElement();
				INode secondNode = (INode)(object)secondItem.getElement();
				RelationCostResult costSortedItems = getCostSortedItems(costAdjuster, propertyProvider, needsSameVisitor, overlapAllowed, filterForGap, firstItem, secondItem);
				if (costSortedItems.HasAnyViolation())
				{
					if (collectViolations)
					{
						List list = costSortedItems.CollectViolations();
						list.forEach(new ViolationActorPairAdder(firstNode, secondNode, entityRestrictionResult));
					}
					// This reduces to filterForGap or not HasGapViolationOnly. With gap filtering
					// off, a pair flagged only for a gap skips the auto-filter counters, while day
					// or overlap violations still trigger them.
					bool invokeFilter = !(!filterForGap && (filterForGap || costSortedItems.HasGapViolationOnly()));
					if (invokeFilter)
					{
						invokeAutoFilterViolation(entity, firstNode, secondNode, propertyProvider, costSortedItems.HardCost);
					}
				}
				else if (propertyProvider.getPropertyProviderHelper().isGlobalAutoFilterNecessary())
				{
					if (firstNode != null)
					{
						firstNode.getAutoFilterViolationCollector().increaseRelationMismatchNoViolation();
					}
					if (secondNode != null && isFilterRelatedNodes())
					{
						secondNode.getAutoFilterViolationCollector().increaseRelationMismatchNoViolation();
					}
				}
				// Soft cost is not summed in this method.
				totalCost += costSortedItems.HardCost;
			}
			if (totalCost > 0.0)
			{
				entity.getRelationshipController().putRelation2CostItem(this, RelationCost.FromCost(totalCost));
				entity.getRelationshipController().addRelationShipCost(totalCost);
			}
			else
			{
				entity.getRelationshipController().putRelation2CostItem(this, RelationCost.Zero());
			}
			if (collectViolations)
			{
				((IEntityRestrictionResult)entityRestrictionResult).addViolations(violations);
			}
			return entityRestrictionResult;
		}

		// Always true, so this relation asks for evaluation at full job level.
		public override bool needsFullJobLevelEvaluation()
		{
			return true;
		}

		// Fills the fixed values used by the two converters. The distance is a zero quantity in
		// kilometres.
		static Node2NodesMultiDayRelation()
		{
			dutyHourIndexOfElement = -1;
			dummyCapacity = new double[0];
			dummyTransitionTimeMillis = 0L;
			dummyIdleTimeMillis = 0L;
			dummyIsUnlocatedIdleTime = false;
			dummyLateDeviationMillis = Duration.ZERO;
			dummyEarlyDeviationMillis = Duration.ZERO;
			dummyWhitespaceIdleTimeMillis = 0L;
			dummyTransitionDistance = Quantities.getQuantity(Double.valueOf(0.0), MetricPrefix.KILO(Units.METRE));
			dummyScheduleStatus = ILogicRouteElementDetailItem.ScheduleStatus.InTimeInstance;
		}

		// Holds the outcome of rating one adjacent pair: violation flags, the working-hours index
		// difference and the hard and soft cost.
		[InnerClass(null, Modifiers.Private | Modifiers.Static)]
		[SourceFile(null)]
		internal class RelationCostResult : java.lang.Object
		{
			internal bool IsSameVisitor;

			internal int HoursIndexDiff;

			internal bool HasGapViolation;

			internal bool HasDayViolation;

			internal bool HasOverlapViolation;

			internal double HardCost;

			internal double SoftCost;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public RelationCostResult()
			{
				IsSameVisitor = false;
				// -1 marks that no working-hours comparison was made, which is the case for pairs
				// of different visitors.
				HoursIndexDiff = -1;
				HasGapViolation = false;
				HasDayViolation = false;
				HasOverlapViolation = false;
				HardCost = 0.0;
				SoftCost = 0.0;
			}

			/// <summary>
			/// True if any of the gap, day or overlap flags is set.
			/// </summary>
			public virtual bool HasAnyViolation()
			{
				return (!(!HasGapViolation && !HasDayViolation && !HasOverlapViolation)) ? true : false;
			}

			/// <summary>
			/// True only if the gap flag is set and neither the day nor the overlap flag is.
			/// </summary>
			public virtual bool HasGapViolationOnly()
			{
				return (!HasGapViolation || HasDayViolation || HasOverlapViolation) ? false : true;
			}

			[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual List CollectViolations()
			{
				ArrayList violations = new ArrayList();
				if (!HasAnyViolation())
				{
					return violations;
				}
				if (HasGapViolation)
				{
					violations.add(ViolationFactory.MultiDayGapExceeded.copy());
				}
				if (HasDayViolation)
				{
					violations.add(ViolationFactory.RouteDifferentButSameRequired.copy());
				}
				if (HasOverlapViolation)
				{
					violations.add(ViolationFactory.MultiDayOverlap.copy());
				}
				return violations;
			}
		}

		// Function adapter that lets a stream map minimal details to full route details in
		// setMinimalAnchorDetails.
		private sealed class MinimalToDetailMapper : Function
		{
			internal MinimalToDetailMapper()
			{
			}

			public object apply(object detail)
			{
				return Node2NodesMultiDayRelation.toRouteElementDetail((MinimalRouteElementDetail)detail);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		// Function adapter that lets a stream map route details to detail items in
		// setAnchorDetails.
		private sealed class DetailToItemMapper : Function
		{
			internal DetailToItemMapper()
			{
			}

			public object apply(object detail)
			{
				return Node2NodesMultiDayRelation.toLogicRouteElementDetailItem((RouteElementDetail)detail);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		// Consumer that keeps the pair's two nodes and the target result, so each violation from
		// CollectViolations is added with those nodes as actors.
		private sealed class ViolationActorAdder : Consumer
		{
			private readonly INode firstNode;

			private readonly INode secondNode;

			private readonly IEntityRestrictionResult restrictionResult;

			internal ViolationActorAdder(INode firstNode, INode secondNode, IEntityRestrictionResult restrictionResult)
			{
				this.firstNode = firstNode;
				this.secondNode = secondNode;
				this.restrictionResult = restrictionResult;
			}

			public void accept(object violation)
			{
				Node2NodesMultiDayRelation.addViolationWithActors(firstNode, secondNode, restrictionResult, (IViolation)violation);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		// Function that returns an item's visitor id, used as the grouping key in
		// checkRelationOld.
		private sealed class VisitorIdSelector : Function
		{
			internal VisitorIdSelector()
			{
			}

			public object apply(object item)
			{
				return ((ILogicRouteElementDetailItem)item).getVisitorId();
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		// Consumer used by checkRelationOld; it works like ViolationActorAdder but goes through
		// addViolationWithActorPair.
		private sealed class ViolationActorPairAdder : Consumer
		{
			private readonly INode firstNode;

			private readonly INode secondNode;

			private readonly IEntityRestrictionResult restrictionResult;

			internal ViolationActorPairAdder(INode firstNode, INode secondNode, IEntityRestrictionResult restrictionResult)
			{
				this.firstNode = firstNode;
				this.secondNode = secondNode;
				this.restrictionResult = restrictionResult;
			}

			public void accept(object violation)
			{
				Node2NodesMultiDayRelation.addViolationWithActorPair(firstNode, secondNode, restrictionResult, (IViolation)violation);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}
	}
}
