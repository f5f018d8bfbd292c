/*
 * Builds a first solution with a clustered, round-based savings heuristic. prepareRun clusters the
 * single source entity and creates a fresh entity with one empty route per resource working hours.
 * It gives each cluster a sorted savings list and a one-element route for each of its elements,
 * held in the cluster's node-to-route map. Each performSingleStep lets every cluster fill the
 * route for its deputy resource's current working hours: it seeds the route from a saving, then
 * grows it at either end with further savings that the route filter accepts. A round ends when
 * every cluster reports it has nothing left; the rounds widen preferred-day duty hours, up to
 * maxRounds rounds. settleRun hands nodes still in the maps, plus the elements clustering left
 * out, to reassignment wrapped in 2-opt passes, and then arranges conditions.
 */
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.analyze.clustering.cluster;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.codedefinition;
using com.draravan.jopt.framework.firstentitycreation;
using com.draravan.jopt.framework.firstentitycreation.reassign;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.condition;
using com.draravan.jopt.member.unit.condition.workinghour;
using com.draravan.jopt.member.unit.condition.workinghour.multiconstraint;
using com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.relation.node2node;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.member.unit.unassign;
using com.draravan.jopt.revision.algorithm.greedy.Savings.Helpers;
using com.draravan.jopt.revision.algorithm.greedy.RouteFilters;
using com.draravan.jopt.revision.algorithm.greedy.CandidateFactories;
using com.draravan.jopt.revision.algorithm.greedy.util;
using com.draravan.jopt.revision.algorithm.heuristic.helper.operatorselection;
using com.draravan.jopt.revision.@operator.a;
using ikvm.@internal;
using org.apache.logging.log4j;

namespace com.draravan.jopt.revision.algorithm.greedy.Savings
{
	public partial class MultiAttemptSavingsAlgorithm : AbstractOptimizationAlgorithm
	{
		/// <summary>
		/// Same text that getTitle returns.
		/// </summary>
		public const string Title = "MultiAttemptParallelMultiDimensionalHybridSavingsAlgo";

		/// <summary>
		/// The single source entity passed to prepareRun; getDistinctEntityWorkingList falls back
		/// to it while no working entity exists.
		/// </summary>
		private IEntity initialEntity;

		/// <summary>
		/// Working entity built in prepareRun with one route per resource working hours; every seed
		/// and merge is copied into one of its routes, and settleRun finishes on it.
		/// </summary>
		private IEntity currentBestEntity;

		/// <summary>
		/// Segment length cap handed to SegmentReversal, both in ProcessClusterStep and when
		/// CountImprovedRoutes tries each route.
		/// </summary>
		private const int MaxSegmentLength = 30;

		/// <summary>
		/// Resources from the clusterer, filtered to IResource. Their order fixes the route layout:
		/// prepareRun derives both the route offsets and the route creation from this list, so both
		/// passes must walk it in the same order.
		/// </summary>
		private List collectedResources;

		/// <summary>
		/// Nodes of the source entity's arranger; only read in prepareRun to set
		/// hasNode2NodeRelations and prioritizeJointVisits.
		/// </summary>
		private List collectedNodes;

		/// <summary>
		/// Clusters from ResourceClusterer; each has its own nodes, resources, deputy resource,
		/// savings list and node-to-route map, and each is stepped independently.
		/// </summary>
		private List clusters;

		/// <summary>
		/// Pillars of the source entity, dropped into the working entity in prepareRun.
		/// </summary>
		private List pillars;

		/// <summary>
		/// Creates the scored candidates (savings) between two cluster nodes; JointVisitSavings
		/// unless another factory is passed to the constructor.
		/// </summary>
		private ICandidateFactory candidateFactory;

		/// <summary>
		/// Runs last in settleRun, on the finished entity.
		/// </summary>
		private IEntityConditionArranger conditionArranger;

		/// <summary>
		/// Decides whether an assessed merged route is kept; created in prepareRun as a
		/// RouteViolationFilter, so it is null before that call.
		/// </summary>
		private IRouteFilter routeFilter;

		/// <summary>
		/// Iteration count reported to the framework: 0 until prepareRun sets it.
		/// </summary>
		private int numTotalIterations;

		/// <summary>
		/// Maps each collected resource to the index of its first route in the working entity;
		/// adding a working hours index gives the route for those working hours.
		/// </summary>
		private Map routeIndexOffsetByResource;

		/// <summary>
		/// Elements the cluster planner left outside all clusters; joined with the unplaced cluster
		/// nodes in settleRun for reassignment.
		/// </summary>
		private List clusterLeftovers;

		/// <summary>
		/// Pillars that could not be dropped in prepareRun; unassigned at the end of
		/// ReassignLeftovers.
		/// </summary>
		private List pillarsToUnassign;

		/// <summary>
		/// Passed to GreedySearchHelpers.ReassignNodes when leftovers are placed.
		/// </summary>
		private ReassignPointFinder reassignPointFinder;

		/// <summary>
		/// Round counter starting at 0; it sets how wide the preferred-day duty hours window is and
		/// stops stepping once it reaches maxRounds.
		/// </summary>
		private int currentRound;

		/// <summary>
		/// Number of rounds, 10 by default; in the last round (maxRounds - 1) and after, the
		/// preferred-day restriction is lifted.
		/// </summary>
		internal int maxRounds;

		/// <summary>
		/// True when any collected node uses joint visit duration. While set, savings get a
		/// joint-visit group bonus and ProcessClusterStep only extends routes with pairs of
		/// joint-visit nodes; performSingleStep clears it when the first round ends.
		/// </summary>
		private bool prioritizeJointVisits;

		/// <summary>
		/// True when any collected node has node-to-node relations; makes CalculateClusterSavings
		/// add the relation group bonus.
		/// </summary>
		private bool hasNode2NodeRelations;

		private static Logger logger;

		/// <summary>
		/// Upper bound on a candidate's GetValue() for two joint-visit nodes to join the same bonus
		/// group; read once from the property provider.
		/// </summary>
		private readonly double jointVisitMaxRadiusMeter;

		/// <summary>
		/// Orders nodes by descending importance; see CompareImportance.
		/// </summary>
		internal static Comparator importanceComparator;

		public static void InitializeStatics5()
		{
		}

		/// <summary>
		/// Uses a JointVisitSavings factory built from the assessor and its node connector.
		/// </summary>
		public MultiAttemptSavingsAlgorithm(IEntityCostAssessor ieca, IOptimization io)
			: this(ieca, io, new JointVisitSavings(ieca, ieca.getNodeConnector()))
		{
		}

		public MultiAttemptSavingsAlgorithm(IEntityCostAssessor ieca, IOptimization io, ICandidateFactory x)
			: base(ieca, io)
		{
			this.collectedResources = new ArrayList();
			this.collectedNodes = new ArrayList();
			this.clusters = new ArrayList();
			this.pillars = new ArrayList();
			this.conditionArranger = new EntityConditionArranger();
			this.numTotalIterations = 0;
			this.clusterLeftovers = new ArrayList();
			this.pillarsToUnassign = new ArrayList();
			this.reassignPointFinder = new ReassignPointFinder();
			this.currentRound = 0;
			// Ten rounds: rounds 0 to 8 admit duty hours with a delta preferred index up to the
			// round number, round 9 admits all of them.
			this.maxRounds = 10;
			this.prioritizeJointVisits = false;
			this.hasNode2NodeRelations = false;
			this.candidateFactory = x;
			// Read once here into a readonly field, so the joint-visit grouping uses the value
			// present at construction.
			this.jointVisitMaxRadiusMeter = (double)ieca.getPropertyProvider().getPropertyProviderHelper().getJointVisitDurationMaxRadiusMeter();
		}

		static MultiAttemptSavingsAlgorithm()
		{
			// Base class statics are set up before this class's own.
			AbstractOptimizationAlgorithm.InitializeStatics();
			logger = LogManager.getLogger(ClassLiteral<MultiAttemptSavingsAlgorithm>.Value);
			importanceComparator = new ImportanceComparerImpl();
		}

		public static Comparator ImportanceComparator
		{
			get
			{
				return importanceComparator;
			}
		}

		private IEntity GetInitialEntity()
		{
			return this.initialEntity;
		}

		private void SetInitialEntity(IEntity entity)
		{
			this.initialEntity = entity;
		}

		private IEntity GetBestEntity()
		{
			return this.currentBestEntity;
		}

		private void SetBestEntity(IEntity entity)
		{
			this.currentBestEntity = entity;
		}

		private List GetCollectedResources()
		{
			return this.collectedResources;
		}

		private List GetPillars()
		{
			return this.pillars;
		}

		private void SetPillars(List list)
		{
			this.pillars = list;
		}

		private List GetClusters()
		{
			return this.clusters;
		}

		private void SetClusters(List list)
		{
			this.clusters = list;
		}

		private ICandidateFactory GetCandidateFactory()
		{
			return this.candidateFactory;
		}

		/// <summary>
		/// Adds factor × bonus to the score; e.g. factor 3 and bonus 1000 raise a score of 250 to
		/// 3250.
		/// </summary>
		private static void AddScoreBonus(int factor, int bonus, ICandidate candidate)
		{
			candidate.SetScore(candidate.GetScore() + factor * bonus);
		}

		/// <summary>
		/// Each candidate in the group gains group size × bonus, so larger groups climb further
		/// once the savings are sorted; 4 candidates with bonus 1000 gain 4000 each.
		/// </summary>
		private static void ApplyGroupBonus(int bonus, List group)
		{
			int size = group.size();
			group.forEach(new SavingsAccumulator(size, bonus));
		}

		/// <summary>
		/// Adds factor × (bonus + minutes), where minutes sums both nodes' base visit durations,
		/// each truncated to whole minutes before the sum.
		/// </summary>
		private static void AddWeightedDurationBonus(int factor, int bonus, ICandidate candidate)
		{
			double score = (double)candidate.GetScore();
			long firstMillis = ((INode)candidate.GetElement()).getBaseVisitDurationMillis();
			long secondMillis = ((INode)candidate.ToElement()).getBaseVisitDurationMillis();
			// Example: 150 000 ms and 90 000 ms give 2 + 1 = 3 minutes; with factor 2 and bonus
			// 1000 the score rises by 2 × 1003 = 2006.
			long minutes = firstMillis / 1000L / 60L + secondMillis / 1000L / 60L;
			candidate.SetScore(score + factor * (bonus + minutes));
		}

		private static void ApplyWeightedDurationBonus(int bonus, List group)
		{
			// Each member gains group size × (bonus + the visit minutes of its own two nodes).
			int size = group.size();
			group.forEach(new WeightedSavingsAccumulator(size, bonus));
		}

		/// <summary>
		/// Gives each cluster element its own one-element route, starting and ending at the deputy
		/// resource's b() value, and records it in the node-to-route map. An element stays in that
		/// map until a merge copies it into an entity route, so the map's keys at the end are the
		/// cluster's unplaced elements.
		/// </summary>
		private void CreateSingleNodeRoutes(IElementsCluster cluster)
		{
			Iterator iterator = cluster.getNodes().iterator();
			while (iterator.hasNext())
			{
				IOptimizationElement element = (IOptimizationElement)iterator.next();
				LogicEntityRoute route = new LogicEntityRoute();
				route.setRouteStart(cluster.getDeputyResource().b());
				route.setRouteTermination(cluster.getDeputyResource().b());
				route.addOptimizableElement(element);
				cluster.getNode2route().put(element, route);
			}
		}

		/// <summary>
		/// Applies the current round's preferred-day window to every element of the cluster;
		/// ApplyPreferredDutyHours ignores non-nodes.
		/// </summary>
		private void ApplyRoundDutyHours(IElementsCluster cluster, int round, int rounds)
		{
			Iterator iterator = cluster.getNodes().iterator();
			while (iterator.hasNext())
			{
				IOptimizationElement element = (IOptimizationElement)iterator.next();
				ApplyPreferredDutyHours(element, round, rounds);
			}
		}

		/// <summary>
		/// Binds a cluster to its own resources: each node gets a ZoneNumberQualification for zone
		/// zoneIndex, and every duty hours of every cluster resource gets a ZoneNumberConstraint
		/// for the same zone, hard or soft as requested.
		/// </summary>
		private static void AssignZoneConstraint(IElementsCluster cluster, int zoneIndex, bool isHard)
		{
			ZoneNumber zoneNumber = new ZoneNumber(zoneIndex);
			ZoneNumberQualification qualification = new ZoneNumberQualification(zoneNumber);
			List nodes = (List)cluster.getNodes().stream().filter(new NodeTypeFilter()).map(new NodeMapper()).collect(Collectors.toList());
			nodes.stream().forEach(new QualificationAssigner(qualification));
			ZoneNumberConstraint constraint = new ZoneNumberConstraint();
			constraint.addZoneCode(zoneNumber);
			constraint.setIsHard(isHard);
			List resources = (List)cluster.getResources().stream().collect(Collectors.toList());
			resources.stream().forEach(new ZoneConstraintAssigner(constraint));
		}

		/// <summary>
		/// Returns the entity route for this resource's working hours. A route that already holds
		/// any element or pillar is returned unchanged. An empty route is seeded from the first
		/// saving, in sorted order, whose two-route merge passes the route filter, or from one node
		/// visiting longer than six hours whose own route passes. The route can stay empty, in
		/// which case ProcessClusterStep does not grow it.
		/// </summary>
		private ILogicEntityRoute FindOrSeedRoute(IElementsCluster cluster, IResource resource, int workingHoursIndex, int routeIndex)
		{
			bool merged = false;
			// An IndexOutOfBoundsException raised from here is caught in ProcessClusterStep.
			ILogicEntityRoute targetRoute = this.GetBestEntity().getRoute(routeIndex);
			if (!targetRoute.getRouteOptimizableElements().isEmpty() || !targetRoute.getRouteNoneOptimizableElements().isEmpty() || !targetRoute.getRoutePillars().isEmpty())
			{
				return targetRoute;
			}
			// Holds the saving that produced the seed when the loop breaks; it is removed from the
			// savings only in that case.
			ICandidate usedSaving = null;
			Iterator iterator = cluster.getSavings().iterator();
			while (iterator.hasNext())
			{
				ICandidate saving = (ICandidate)iterator.next();
				usedSaving = saving;
				IOptimizationElement first = saving.GetElement();
				IOptimizationElement second = saving.ToElement();
				// CalculateClusterSavings also pairs each node with itself, so self pairs may be
				// in the list.
				if (first == second)
				{
					continue;
				}
				ILogicEntityRoute firstRoute = (ILogicEntityRoute)cluster.getNode2route().get(first);
				ILogicEntityRoute secondRoute = (ILogicEntityRoute)cluster.getNode2route().get(second);
				// Both nodes are still unplaced: both routes are first moved onto this resource
				// and working hours, so the merged route is assessed for them.
				if (firstRoute != null && secondRoute != null)
				{
					firstRoute.setCurrentVisitingResource(resource, workingHoursIndex);
					firstRoute.setRouteStart(resource);
					firstRoute.setRouteTermination(resource);
					secondRoute.setCurrentVisitingResource(resource, workingHoursIndex);
					secondRoute.setRouteStart(resource);
					secondRoute.setRouteTermination(resource);
					if (firstRoute != secondRoute)
					{
						bool firstIsLast = firstRoute.isLastOptimizableElementInRoute(first);
						bool secondIsFirst = secondRoute.isFirstOptimizableElementInRoute(second);
						// The merge order follows the saving: first's route, then second's.
						if (firstIsLast && secondIsFirst)
						{
							ILogicEntityRoute mergedRoute = this.MergeRoutes(firstRoute, secondRoute, true);
							this.getAssessor().assessRouteIgnoreEntity(mergedRoute);
							bool accepted = this.routeFilter.Accepts(mergedRoute);
							// The merged route is marked unassessed after the filter has read its
							// assessment, whether it passed or not.
							mergedRoute.setIsUnassessed(true);
							if (accepted)
							{
								cluster.getNode2route().remove(first);
								cluster.getNode2route().remove(second);
								// Only the elements are copied; the target keeps its own resource,
								// working hours index, start and termination.
								this.CopyRouteInto(mergedRoute, targetRoute, true);
								merged = true;
								break;
							}
							// 21 600 000 ms is six hours: when the pair merge is rejected, a first
							// node visiting longer than that may seed the route on its own.
							long longVisitMillis = 21600000L;
							if (((INode)first).getBaseVisitDurationMillis() > longVisitMillis)
							{
								this.getAssessor().assessRouteIgnoreEntity(firstRoute);
								bool singleAccepted = this.routeFilter.Accepts(firstRoute);
								firstRoute.setIsUnassessed(true);
								if (singleAccepted)
								{
									cluster.getNode2route().remove(first);
									this.CopyRouteInto(firstRoute, targetRoute, true);
									merged = true;
									break;
								}
							}
						}
					}
				}
				// Single-node fallback for savings where only one side is still in the map; it too
				// needs a visit longer than six hours.
				bool useSingle = false;
				INode singleNode = null;
				ILogicEntityRoute singleRoute = null;
				// Only first is unplaced; second has already left the map.
				if (firstRoute != null && secondRoute == null)
				{
					firstRoute.setCurrentVisitingResource(resource, workingHoursIndex);
					firstRoute.setRouteStart(resource);
					firstRoute.setRouteTermination(resource);
					long longVisitMillis = 21600000L;
					if (((INode)first).getBaseVisitDurationMillis() > longVisitMillis)
					{
						useSingle = true;
						singleNode = (INode)first;
						singleRoute = firstRoute;
					}
				}
				if (firstRoute == null && secondRoute != null)
				{
					secondRoute.setCurrentVisitingResource(resource, workingHoursIndex);
					secondRoute.setRouteStart(resource);
					secondRoute.setRouteTermination(resource);
					long longVisitMillis = 21600000L;
					if (((INode)second).getBaseVisitDurationMillis() > longVisitMillis)
					{
						useSingle = true;
						singleNode = (INode)second;
						singleRoute = secondRoute;
					}
				}
				if (useSingle)
				{
					this.getAssessor().assessRouteIgnoreEntity(singleRoute);
					bool accepted = this.routeFilter.Accepts(singleRoute);
					singleRoute.setIsUnassessed(true);
					if (accepted)
					{
						// The seeded node leaves the map, which marks it as placed.
						cluster.getNode2route().remove(singleNode);
						this.CopyRouteInto(singleRoute, targetRoute, true);
						merged = true;
						break;
					}
				}
			}
			if (merged)
			{
				// Only this saving is removed; the saving for the opposite direction stays in the
				// list.
				cluster.getSavings().remove(usedSaving);
			}
			return targetRoute;
		}

		/// <summary>
		/// Removes an applied saving and then the object its Clone() returns; List.remove matches
		/// by equals, so this drops an entry equal to that clone.
		/// </summary>
		private static void RemoveSavingWithCounterpart(IElementsCluster cluster, ICandidate saving)
		{
			cluster.getSavings().remove(saving);
			ICandidate counterpart = saving.Clone();
			if (counterpart != null)
			{
				cluster.getSavings().remove(counterpart);
			}
		}

		private static void ApplyMultiConstraintToEntity(IEntity entity, IWorkingHoursMultiConstraint constraint)
		{
			constraint.GetValueFor(entity);
		}

		/// <summary>
		/// Evaluates every multi-constraint of the working hours for the entity through
		/// ApplyMultiConstraintToEntity.
		/// </summary>
		private static void ApplyWorkingHoursToEntity(IEntity entity, IWorkingHours workingHours)
		{
			workingHours.getMultiConstraints().forEach(new ConstraintEntityAssigner(entity));
		}

		private static void ApplyWorkingHoursListToEntity(IEntity entity, List workingHours)
		{
			workingHours.stream().forEach(new WorkingHoursEntityAssigner(entity));
		}

		/// <summary>
		/// Replaces the target's non-optimizable, optimizable and optional element lists with the
		/// source's non-optimizable and optimizable elements; the shown code neither clears nor
		/// copies pillars or the source's optional elements. With keepTargetSettings false, the
		/// source's resource, working hours index, start and termination are copied as well.
		/// </summary>
		private void CopyRouteInto(ILogicEntityRoute source, ILogicEntityRoute target, bool keepTargetSettings)
		{
			// Clearing first matters because the source is usually a merge that already contains
			// the target's elements; adding without clearing would list them twice.
			target.clearNoneOptimizableElements();
			target.clearOptimizableElements();
			target.clearOptionalOptimizableElements();
			if (!keepTargetSettings)
			{
				target.setCurrentVisitingResource(source.getCurrentVisitingResource(), source.getCurrentVisitingResourceWorkingHoursIndex());
				target.setRouteStart(source.getRouteStart());
				target.setRouteTermination(source.getRouteTermination());
			}
			target.addAllToNoneOptimizableElements(source.getRouteNoneOptimizableElements());
			target.addAllToOptimizableElements(source.getRouteOptimizableElements());
		}

		private void CollectNode(IOptimizationElement element)
		{
			if (element is INode)
			{
				this.collectedNodes.add((INode)element);
			}
		}

		private void CollectResource(IOptimizationElement element)
		{
			if (element is IResource)
			{
				this.collectedResources.add((IResource)element);
			}
		}

		/// <summary>
		/// Limits a preferred-day node to the duty hours whose delta preferred index is at most the
		/// round: round 0 keeps only delta 0, round 2 keeps deltas 0 to 2. From round rounds - 1
		/// on, the temporary activation is reset so all duty hours count again. Nodes without a
		/// preferred day are left untouched.
		/// </summary>
		private static void ApplyPreferredDutyHours(IOptimizationElement element, int round, int rounds)
		{
			if (element is INode)
			{
				INode node = (INode)element;
				if (node.getPreferredHoursInteractionController().hasPreferredDay() && round < rounds - 1)
				{
					node.resetDutyHoursTempActivation();
					List originalDutyHours = node.getOriginalDutyHours();
					// With the condition above true, this returns the round itself.
					int limit = GetPreferredIndexLimit(node, round, rounds);
					// Indices are positions 0 to size - 1 in the original duty hours list; the
					// resulting set becomes the node's temporary active duty hours.
					List activeIndices = (List)IntStream.range(0, originalDutyHours.size()).boxed().filter(new DeltaPreferenceFilter(node, limit)).collect(Collectors.toList());
					node.tempSetActiveDutyHours(new HashSet(activeIndices));
				}
				else if (node.getPreferredHoursInteractionController().hasPreferredDay())
				{
					// Last round or later: only the reset, no new restriction.
					node.resetDutyHoursTempActivation();
				}
			}
		}

		/// <summary>
		/// Scores a pair in both directions through the candidate factory; a direction is kept only
		/// if SavingsHelper.mxe allows it and its score is above zero. When both directions are
		/// kept they are tied together with CopyFrom, forward taking from backward first, then
		/// backward from forward.
		/// </summary>
		private void CalculatePairSavings(IOptimizationElement first, IElementsCluster cluster, IOptimizationElement second)
		{
			bool forwardAdded = false;
			bool backwardAdded = false;
			ICandidate forward = null;
			ICandidate backward = null;
			if (SavingsHelper.mxe(first, second, cluster))
			{
				// Candidates are created relative to the deputy resource's b() value.
				forward = this.GetCandidateFactory().CreateCandidate(first, second, cluster.getDeputyResource().b());
				if (forward.GetScore() > 0f)
				{
					cluster.addSavings(forward);
					forwardAdded = true;
				}
			}
			if (SavingsHelper.mxe(second, first, cluster))
			{
				backward = this.GetCandidateFactory().CreateCandidate(second, first, cluster.getDeputyResource().b());
				if (backward.GetScore() > 0f)
				{
					backwardAdded = true;
					cluster.addSavings(backward);
				}
			}
			if (forwardAdded && backwardAdded)
			{
				forward.CopyFrom(backward);
				backward.CopyFrom(forward);
			}
		}

		private static void AddQualification(IQualification qualification, INode node)
		{
			node.addQualification(qualification);
		}

		private static void AddZoneConstraint(ZoneNumberConstraint constraint, IDutyHours dutyHours)
		{
			((IWorkingHours)dutyHours).addConstraint((IWorkingHoursLevelConstraint)constraint);
		}

		private static void AddZoneConstraintToResource(ZoneNumberConstraint constraint, IResource resource)
		{
			resource.getDutyHours().stream().forEach(new DutyHoursConstraintAssigner(constraint));
		}

		private static void ResetDutyHours(INode node)
		{
			node.resetDutyHoursTempActivation();
		}

		/// <summary>
		/// Same condition as in ApplyPreferredDutyHours: while rounds remain, the round is the
		/// widest allowed delta; otherwise the limit is the number of duty hours.
		/// </summary>
		private static int GetPreferredIndexLimit(INode node, int round, int rounds)
		{
			if (node.getPreferredHoursInteractionController().hasPreferredDay() && round < rounds - 1)
			{
				return round;
			}
			return node.getDutyHours().size();
		}

		/// <summary>
		/// True when getDeltaPreferreIndex for that duty hours index is at most limit.
		/// </summary>
		private static bool IsWithinDeltaPreference(INode node, int limit, Integer index)
		{
			return node.getPreferredHoursInteractionController().getDeltaPreferreIndex(index.intValue()) <= limit;
		}

		/// <summary>
		/// Looks only at first's relations: true if one of them has second as master node or among
		/// its related nodes.
		/// </summary>
		private static bool HasRelationBetween(INode first, INode second)
		{
			return first.getNode2NodeRelations().stream().anyMatch(new RelatedNodeRelationFilter(second));
		}

		private static bool RelationInvolves(INode node, INode2NodeRelation relation)
		{
			// Reference comparisons, not equals.
			return (object)relation.getMasterNode() == (object)node || relation.getRelatedNodes().contains(node);
		}

		private static bool CandidateUsesNode(INode node, ICandidate candidate)
		{
			// True if the node is either end of the candidate, compared by reference.
			return (object)candidate.GetElement() == (object)node || (object)candidate.ToElement() == (object)node;
		}

		private static bool CandidateContainsNode(INode node, ICandidate candidate)
		{
			return (object)candidate.GetElement() == (object)node || (object)candidate.ToElement() == (object)node;
		}

		/// <summary>
		/// Grows l1 into the group of savings linked to the node through node-to-node relations. A
		/// saving joins when it is not yet in l1, its GetValue() is below 100.0, it touches the
		/// node, both ends are nodes and the first end's relations involve the second; each joined
		/// saving then recurses on both of its nodes. l1 is changed and returned, l2 is only read.
		/// Example: with related pairs A–B and B–C, starting from A takes A–B, then B–C through B.
		/// </summary>
		public virtual List CollectMergeablePairs(INode @in, List l1, List l2)
		{
			// Excluding savings already in l1 ends the recursion: a collected saving is never
			// matched again.
			List matches = (List)l2.stream().filter(new PairRelatedToListFilter(l1)).filter(new ShortDistancePairFilter()).filter(new PairContainsNodeFilter(@in)).filter(new MixedPairFilter()).filter(new NodeConnectedPairFilter()).collect(Collectors.toList());
			if (matches.isEmpty())
			{
				return l1;
			}
			l1.addAll(matches);
			matches.stream().forEach(new NeighborSavingsCollector(this, l1, l2));
			return l1;
		}

		/// <summary>
		/// True when no resource ids are recorded as attached and removed for the pillar.
		/// </summary>
		private static bool IsUnremovedPillar(IPillarNode pillar)
		{
			return pillar.getLastKnownAttachedAndRemovedResIds().isEmpty();
		}

		private static IOptimizationElement AsElement(IResource resource)
		{
			return resource;
		}

		private static bool BothUseJointVisitDuration(ICandidate candidate)
		{
			return ((INode)candidate.GetElement()).isUseJointVisitDuration() && ((INode)candidate.ToElement()).isUseJointVisitDuration();
		}

		/// <summary>
		/// Boxes the result so it can pass through the stream in CountImprovedRoutes; segments are
		/// capped at MaxSegmentLength.
		/// </summary>
		private static Boolean TryImproveRoute(SegmentReversal reversal, IEntity entity, int routeIndex)
		{
			return Boolean.valueOf(reversal.TryImproveCopiedRoute(entity, routeIndex, MaxSegmentLength));
		}

		private static bool IsTrue(Boolean value)
		{
			return value.booleanValue();
		}

		private static bool IsFalse(Boolean value)
		{
			return !value.booleanValue();
		}

		/// <summary>
		/// Zones are assigned only for two or more clusters; cluster i gets zone number i, and its
		/// resources are then passed to addMissingRestrictions.
		/// </summary>
		private static void AssignClusterZones(List clusterList, IEntityCostAssessor assessor, bool isHard)
		{
			if (clusterList.isEmpty() || clusterList.size() == 1)
			{
				return;
			}
			for (int index = 0; index < clusterList.size(); index++)
			{
				AssignZoneConstraint((IElementsCluster)clusterList.get(index), index, isHard);
				assessor.addMissingRestrictions((List)((IElementsCluster)clusterList.get(index)).getResources().stream().map(new ResourceElementMapper()).collect(Collectors.toList()));
			}
		}

		/// <summary>
		/// For every working hours of every resource, evaluates each multi-constraint for the
		/// entity.
		/// </summary>
		public static void AssignResourcesToEntity(List l, IEntity ie)
		{
			l.stream().map(new ResourceCaster()).forEach(new EntityResourceAssigner(ie));
		}

		private static bool IsNotCollected(List collected, ICandidate candidate)
		{
			return !collected.contains(candidate);
		}

		private static bool IsNotListed(List collected, ICandidate candidate)
		{
			return !collected.contains(candidate);
		}

		/// <summary>
		/// Extends the joint-visit group from both nodes of a newly joined saving.
		/// </summary>
		private void CollectNeighborSavingsForPair(List collected, List pool, ICandidate candidate)
		{
			this.CollectNeighborSavings((INode)candidate.GetElement(), collected, pool);
			this.CollectNeighborSavings((INode)candidate.ToElement(), collected, pool);
		}

		/// <summary>
		/// Extends the relation group from both nodes of a newly joined saving.
		/// </summary>
		private void CollectMergeablePairsForPair(List collected, List pool, ICandidate candidate)
		{
			this.CollectMergeablePairs((INode)candidate.GetElement(), collected, pool);
			this.CollectMergeablePairs((INode)candidate.ToElement(), collected, pool);
		}

		/// <summary>
		/// Elements still in the node-to-route map never left their one-element routes, so they are
		/// the cluster's unplaced elements.
		/// </summary>
		private void CollectLeftovers(Set leftovers, IElementsCluster cluster)
		{
			AbstractOptimizationAlgorithm.streamDebugStatus(this.Assessor.getPropertyProvider(), Optional.of(logger), StatusCode.AlgoPreparingCode, new StringBuilder().append("Initial number of nodes in cluster: ").append(cluster.getNodes().size()).append("\nNumber of left nodes in cluster: ").append(cluster.getNode2route().keySet().size()).toString());
			leftovers.addAll(cluster.getNode2route().keySet());
		}

		/// <summary>
		/// Places the leftovers in s into the best entity between two batches of three 2-opt
		/// passes, then unassigns the pillars in l. The last argument to ReassignNodes is the
		/// negation of the cluster-reassign-orphaned property.
		/// </summary>
		public virtual void ReassignLeftovers(Set s, List l)
		{
			GreedySearchHelpers.RunTwoOptImprovement(this.getAssessor(), this.getCurrentBestEntity(), 100, 100);
			GreedySearchHelpers.RunTwoOptImprovement(this.getAssessor(), this.getCurrentBestEntity(), 100, 100);
			GreedySearchHelpers.RunTwoOptImprovement(this.getAssessor(), this.getCurrentBestEntity(), 100, 100);
			// isLargeLeftover is true from 200 leftovers up: 199 gives false, 200 gives true.
			bool isLargeLeftover = true;
			if (s.size() < 200)
			{
				isLargeLeftover = false;
			}
			GreedySearchHelpers.ReassignNodes(this.getCurrentBestEntity(), this.getAssessor(), this.getOptimization().getUnassignNodeManager(), this.reassignPointFinder, s, isLargeLeftover, !this.Assessor.getPropertyProvider().getPropertyProviderHelper().isClusterReassignOrphaned());
			GreedySearchHelpers.RunTwoOptImprovement(this.getAssessor(), this.getCurrentBestEntity(), 100, 100);
			GreedySearchHelpers.RunTwoOptImprovement(this.getAssessor(), this.getCurrentBestEntity(), 100, 100);
			GreedySearchHelpers.RunTwoOptImprovement(this.getAssessor(), this.getCurrentBestEntity(), 100, 100);
			// Skipped without an optimization, without an unassign manager, or when no pillars are
			// waiting.
			if (this.getOptimization() != null && this.getOptimization().getUnassignNodeManager() != null && !l.isEmpty())
			{
				logger.debug("Unassining pillars");
				INodeUnassigner unassigner = this.getOptimization().getUnassignNodeManager();
				// The entity and the pillars are passed as fresh ArrayList copies.
				unassigner.unassignNodes(new ArrayList(Collections.singletonList(this.getCurrentBestEntity())), new ArrayList(l));
			}
		}

		/// <summary>
		/// Builds one cluster's savings list: every pair of its nodes, each node with itself
		/// included, is scored in both directions, the relation and joint-visit bonuses are added,
		/// and the list is sorted by SavingsEdge.SavingsOrder. FindOrSeedRoute and
		/// ProcessClusterStep walk the list in that order.
		/// </summary>
		private void CalculateClusterSavings(IElementsCluster cluster)
		{
			int index = 0;
			List nodes = (List)cluster.getNodes().stream().filter(new NodeOnlyFilter()).map(new ElementToNodeMapper()).collect(Collectors.toList());
			int size = nodes.size();
			AbstractOptimizationAlgorithm.streamDebugStatus(this.Assessor.getPropertyProvider(), Optional.of(logger), StatusCode.AlgoPreparingCode, new StringBuilder().append("Calculate individual cluster savings. Cluster size: ").append(size).toString());
			Iterator iterator = nodes.iterator();
			while (iterator.hasNext())
			{
				IOptimizationElement element = (IOptimizationElement)iterator.next();
				// subList(index, size) pairs the element with itself and with each later node, so
				// each unordered pair is visited once; 3 nodes make 6 calls: (0,0), (0,1), (0,2),
				// (1,1), (1,2), (2,2).
				nodes.subList(index, size).forEach(new PairSavingsCalculator(this, element, cluster));
				index++;
			}
			if (this.hasNode2NodeRelations)
			{
				AbstractOptimizationAlgorithm.streamDebugStatus(this.Assessor.getPropertyProvider(), Optional.of(logger), StatusCode.AlgoPreparingCode, "Found nodes2Nodes relations...assigning first...");
				this.ApplyRelationSavings(cluster.getSavings());
			}
			if (this.prioritizeJointVisits)
			{
				this.ApplyJointVisitBonus(cluster.getSavings());
			}
			// Sorting comes last so that the bonuses added above take part in the order.
			Collections.sort(cluster.getSavings(), SavingsEdge.SavingsOrder);
			AbstractOptimizationAlgorithm.streamDebugStatus(this.Assessor.getPropertyProvider(), Optional.of(logger), StatusCode.AlgoPreparingCode, "Done calculate individual cluster savings...");
		}

		/// <summary>
		/// Elements of route1 are added before those of route2, so the merged order is route1 then
		/// route2; callers choose which route's resource settings the result keeps.
		/// </summary>
		private ILogicEntityRoute MergeRoutes(ILogicEntityRoute route1, ILogicEntityRoute route2, bool useSecondRouteSettings)
		{
			// A new route is built, so neither input route is changed.
			LogicEntityRoute newRoute = new LogicEntityRoute();
			if (useSecondRouteSettings)
			{
				newRoute.setCurrentVisitingResource(route2.getCurrentVisitingResource(), route2.getCurrentVisitingResourceWorkingHoursIndex());
				newRoute.setRouteStart(route2.getRouteStart());
				newRoute.setRouteTermination(route2.getRouteTermination());
			}
			else
			{
				newRoute.setCurrentVisitingResource(route1.getCurrentVisitingResource(), route1.getCurrentVisitingResourceWorkingHoursIndex());
				newRoute.setRouteStart(route1.getRouteStart());
				newRoute.setRouteTermination(route1.getRouteTermination());
			}
			newRoute.addAllToNoneOptimizableElements(route1.getRouteNoneOptimizableElements());
			newRoute.addAllToNoneOptimizableElements(route2.getRouteNoneOptimizableElements());
			newRoute.addAllToOptimizableElements(route1.getRouteOptimizableElements());
			newRoute.addAllToOptimizableElements(route2.getRouteOptimizableElements());
			return newRoute;
		}

		/// <summary>
		/// Descending importance: the arguments are swapped in Double.compare, so a node of
		/// importance 5 sorts before one of 2, as compare(2, 5) is negative.
		/// </summary>
		private static int CompareImportance(INode first, INode second)
		{
			double firstImportance = first.getImportance();
			double secondImportance = second.getImportance();
			return Double.compare(secondImportance, firstImportance);
		}

		/// <summary>
		/// Grows l1 into a joint-visit group around the node: savings not yet in l1, with
		/// GetValue() below jointVisitMaxRadiusMeter, touching the node and joining two nodes that
		/// both use joint visit duration. Each new match recurses on both its nodes, so the group
		/// becomes everything reachable through such savings. l1 is changed and returned, l2 is
		/// only read.
		/// </summary>
		public virtual List CollectNeighborSavings(INode @in, List l1, List l2)
		{
			List matches = (List)l2.stream().filter(new PairNotInListFilter(l1)).filter(new ShortPairFilter(this)).filter(new PairUsesNodeFilter(@in)).filter(new NonNodePairRejector()).filter(new JointDurationPairFilter()).collect(Collectors.toList());
			if (matches.isEmpty())
			{
				return l1;
			}
			l1.addAll(matches);
			matches.stream().forEach(new NeighborPairCollector(this, l1, l2));
			return l1;
		}

		private static bool BothAreNodes(ICandidate candidate)
		{
			return candidate.GetElement() is INode && candidate.ToElement() is INode;
		}

		private static bool AreBothNodes(ICandidate candidate)
		{
			return candidate.GetElement() is INode && candidate.ToElement() is INode;
		}

		/// <summary>
		/// One step for one cluster: take the deputy resource's current resource and working hours
		/// index, seed that route if it is empty, then walk the sorted savings once, prepending or
		/// appending unplaced nodes whose merged route passes the filter. Several savings can apply
		/// in one walk, and a later saving may use an end created by an earlier one. Returns false
		/// only when the deputy's c() gives false; performSingleStep ends a round on that.
		/// </summary>
		private bool ProcessClusterStep(IElementsCluster cluster)
		{
			bool hasNext = cluster.getDeputyResource().c();
			if (!hasNext)
			{
				return false;
			}
			SegmentReversal reversal = new SegmentReversal(this.getAssessor());
			ArrayList acceptedSavings = new ArrayList();
			IResource resource = cluster.getDeputyResource().d();
			int workingHoursIndex = cluster.getDeputyResource().e();
			// Example: resources A with 3 working hours and B with 2 have offsets 0 and 3, so B's
			// working hours index 1 maps to route 4.
			int offset = ((Integer)this.routeIndexOffsetByResource.get(resource)).intValue();
			int routeIndex = offset + workingHoursIndex;
			ILogicEntityRoute targetRoute = null;
			try
			{
				// If this throws IndexOutOfBoundsException, targetRoute stays null; the step then
				// applies no savings and still returns true.
				targetRoute = this.FindOrSeedRoute(cluster, resource, workingHoursIndex, routeIndex);
			}
			catch (IndexOutOfBoundsException)
			{
				logger.warn("TODO FIX ME");
			}
			// Growing needs an end node, so a target left empty by FindOrSeedRoute is not
			// extended.
			if (targetRoute != null && targetRoute.getRouteOptimizableElementCount() > 0)
			{
				Iterator iterator = cluster.getSavings().iterator();
				while (iterator.hasNext())
				{
					ICandidate saving = (ICandidate)iterator.next();
					IOptimizationElement first = saving.GetElement();
					IOptimizationElement second = saving.ToElement();
					bool considered = true;
					// While joint visits are prioritized, only savings between two joint-visit
					// nodes may extend the route.
					if (this.prioritizeJointVisits)
					{
						considered = false;
						if (first is INode && second is INode && ((INode)first).isUseJointVisitDuration() && ((INode)second).isUseJointVisitDuration())
						{
							considered = true;
						}
					}
					if (!considered)
					{
						continue;
					}
					if (first != second)
					{
						ILogicEntityRoute firstRoute = (ILogicEntityRoute)cluster.getNode2route().get(first);
						ILogicEntityRoute secondRoute = (ILogicEntityRoute)cluster.getNode2route().get(second);
						// Prepend: first is unplaced and second currently opens the route, so
						// first's route goes in front; the merge keeps firstRoute's settings,
						// which were just set to this resource and working hours.
						if (firstRoute != null && targetRoute.isFirstOptimizableElementInRoute(second))
						{
							firstRoute.setCurrentVisitingResource(resource, workingHoursIndex);
							firstRoute.setRouteTermination(resource);
							firstRoute.setRouteStart(resource);
							ILogicEntityRoute mergedRoute = this.MergeRoutes(firstRoute, targetRoute, false);
							this.getAssessor().assessRouteIgnoreEntity(mergedRoute);
							bool accepted = this.routeFilter.Accepts(mergedRoute);
							if (accepted)
							{
								// Recorded here and removed after the walk.
								acceptedSavings.add(saving);
								this.CopyRouteInto(mergedRoute, targetRoute, true);
								cluster.getNode2route().remove(first);
							}
						}
						else if (secondRoute != null && targetRoute.isLastOptimizableElementInRoute(first))
						{
							// Append: second is unplaced and first currently closes the route; the
							// merge keeps secondRoute's settings, just set to this resource and
							// working hours.
							secondRoute.setCurrentVisitingResource(resource, workingHoursIndex);
							secondRoute.setRouteTermination(resource);
							secondRoute.setRouteStart(resource);
							ILogicEntityRoute mergedRoute = this.MergeRoutes(targetRoute, secondRoute, true);
							this.getAssessor().assessRouteIgnoreEntity(mergedRoute);
							bool accepted = this.routeFilter.Accepts(mergedRoute);
							mergedRoute.setIsUnassessed(true);
							if (accepted)
							{
								acceptedSavings.add(saving);
								this.CopyRouteInto(mergedRoute, targetRoute, true);
								cluster.getNode2route().remove(second);
								reversal.IsAllowed(this.GetBestEntity(), routeIndex, MaxSegmentLength);
							}
						}
					}
				}
			}
			// Accepted savings are removed only after the walk, because removing them inside it
			// would change the list its iterator is walking; each goes with its clone.
			acceptedSavings.forEach(new PairSavingsApplier(cluster));
			return true;
		}

		private static INode AsNode(IOptimizationElement element)
		{
			return (INode)element;
		}

		private bool IsWithinJointRadius(ICandidate candidate)
		{
			return candidate.GetValue() < this.jointVisitMaxRadiusMeter;
		}

		/// <summary>
		/// Splits the savings into joint-visit groups: each saving not yet grouped whose first node
		/// uses joint visit duration starts a group through CollectNeighborSavings, and grouped
		/// savings leave the pool. Each group's members then gain group size × 1000, so a group of
		/// 3 adds 3000 to each.
		/// </summary>
		private void ApplyJointVisitBonus(List savings)
		{
			// The copy serves as the pool, so groups can shrink it while the original list is
			// iterated.
			ArrayList remaining = new ArrayList(savings);
			ArrayList groups = new ArrayList();
			Iterator iterator = savings.iterator();
			while (iterator.hasNext())
			{
				ICandidate saving = (ICandidate)iterator.next();
				// A saving already taken into an earlier group does not start another.
				if (!remaining.contains(saving))
				{
					continue;
				}
				ArrayList group = new ArrayList();
				INode firstNode = (INode)saving.GetElement();
				if (!firstNode.isUseJointVisitDuration())
				{
					continue;
				}
				List collected = this.CollectNeighborSavings(firstNode, group, remaining);
				remaining.removeAll(collected);
				if (!collected.isEmpty())
				{
					groups.add(collected);
				}
			}
			// Fixed bonus per group member; multiplied by the group size in ApplyGroupBonus.
			int bonus = 1000;
			groups.forEach(new SavingsWeightApplier(bonus));
		}

		private void ApplyDutyHoursForRound(IElementsCluster cluster)
		{
			this.ApplyRoundDutyHours(cluster, this.currentRound, this.maxRounds);
		}

		private static bool IsNode(IOptimizationElement element)
		{
			return element is INode;
		}

		private static bool AreRelated(ICandidate candidate)
		{
			return HasRelationBetween((INode)candidate.GetElement(), (INode)candidate.ToElement());
		}

		private void CollectResources(List elements)
		{
			elements.forEach(new ResourceCollector(this));
		}

		private static void ResetDeputyResource(IElementsCluster cluster)
		{
			cluster.getDeputyResource().h();
		}

		private static INode CastToNode(IOptimizationElement element)
		{
			return (INode)element;
		}

		private void CollectNodes(List elements)
		{
			elements.forEach(new NodeCollector(this));
		}

		private void ApplyDutyHoursForCluster(IElementsCluster cluster)
		{
			this.ApplyRoundDutyHours(cluster, this.currentRound, this.maxRounds);
		}

		private static bool IsNodeElement(IOptimizationElement element)
		{
			return element is INode;
		}

		private static bool IsShortPair(ICandidate candidate)
		{
			return candidate.GetValue() < 100.0;
		}

		private void LogClusterCount(IElementsCluster cluster)
		{
			AbstractOptimizationAlgorithm.streamDebugStatus(this.Assessor.getPropertyProvider(), Optional.of(logger), StatusCode.AlgoPreparingCode, new StringBuilder().append("Current Cluster count: ").append(cluster.getNodes().size()).toString());
		}

		private static INode ToNode(IOptimizationElement element)
		{
			return (INode)element;
		}

		public override IEntity getCurrentBestEntity()
		{
			return this.GetBestEntity();
		}

		/// <summary>
		/// Returns the working entity, or the source entity while prepareRun has not built one.
		/// </summary>
		public override List getDistinctEntityWorkingList()
		{
			ArrayList arrayList = new ArrayList();
			if (this.GetBestEntity() != null)
			{
				arrayList.add(this.GetBestEntity());
			}
			else
			{
				arrayList.add(this.GetInitialEntity());
			}
			return arrayList;
		}

		private static bool IsNodeType(IOptimizationElement element)
		{
			return element is INode;
		}

		/// <summary>
		/// One empty route per duty hours of the resource, each bound to that resource and duty
		/// hours index and starting and ending at the resource.
		/// </summary>
		private static List CreateDutyHourRoutes(IOptimizationElement element)
		{
			ArrayList routes = new ArrayList();
			for (int index = 0; index < element.getDutyHours().size(); index++)
			{
				LogicEntityRoute logicEntityRoute = new LogicEntityRoute();
				logicEntityRoute.setCurrentVisitingResource((IResource)element, index);
				logicEntityRoute.setRouteStart(element);
				logicEntityRoute.setRouteTermination(element);
				routes.add(logicEntityRoute);
			}
			return routes;
		}

		private static IResource ToResource(IOptimizationElement element)
		{
			return (IResource)element;
		}

		public override string getTitle()
		{
			return "MultiAttemptParallelMultiDimensionalHybridSavingsAlgo";
		}

		/// <summary>
		/// Clusters the single source entity (its arranger must be set) and builds the working
		/// entity: one empty route per resource working hours, resource by resource, with the
		/// working hours' multi-constraints set up for it. Pillars are dropped first; those that do
		/// not fit are unassigned in settleRun, as are the elements the clustering left out. Each
		/// cluster then gets its savings, one single-node route per node and the duty hours of round
		/// 0.
		/// </summary>
		[IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)V")]
		public override void prepareRun(List l)
		{
			// Created before anything else, as seeding and merging in the steps depend on it.
			this.routeFilter = new RouteViolationFilter(this.getAssessor());
			if (l == null || l.isEmpty())
			{
				throw new IllegalArgumentException("Entities can not be empty or null.");
			}
			if (l.size() > 1)
			{
				throw new IllegalArgumentException("Only one entity can be used as soure at a time.");
			}
			IEntity source = (IEntity)l.get(0);
			if (source.getEntityArranger() == null)
			{
				throw new IllegalArgumentException("Underlying EntityArranger can not be null.");
			}
			this.SetInitialEntity(source);
			// Without an optimization, a DefaultPropertyProvider drives clustering and the zone
			// settings.
			com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider propertyProvider = this.getOptimization() != null ? this.getOptimization().getPropertyProvider() : new com.draravan.jopt.framework.inputplausibility.properties.DefaultPropertyProvider();
			com.draravan.jopt.framework.analyze.clustering.Entities.ResourceClusterer clusterer = new com.draravan.jopt.framework.analyze.clustering.Entities.ResourceClusterer(propertyProvider);
			AbstractOptimizationAlgorithm.streamDebugStatus(this.getAssessor().getPropertyProvider(), Optional.of(logger), StatusCode.AlgoPreparingCode, "Analyizing problem set...");
			this.SetClusters(clusterer.BuildClusters(this.getAssessor(), source));
			this.GetClusters().forEach(new ClusterCountLogger(this));
			// Elements the planner did not put in clusters, kept for settleRun.
			this.clusterLeftovers = new ArrayList((Collection)clusterer.GetClusterPlanner().GetElements());
			this.CollectNodes(new ArrayList((Collection)source.getEntityArranger().getNodesSet()));
			this.CollectResources(new ArrayList((Collection)clusterer.GetResources()));
			this.SetPillars(new ArrayList((Collection)source.getEntityArranger().getPillars()));
			// Both flags must be set before the savings are built below, as
			// CalculateClusterSavings reads them.
			this.hasNode2NodeRelations = this.collectedNodes.stream().anyMatch(new NodeFilter());
			this.prioritizeJointVisits = this.collectedNodes.stream().anyMatch(new JointVisitFilter());
			// Zone codes bind each cluster's nodes to that cluster's resources, as a hard or soft
			// constraint depending on the property.
			if (propertyProvider.getPropertyProviderHelper().isClusterAutoZoneCode())
			{
				AssignClusterZones(this.GetClusters(), this.getAssessor(), propertyProvider.getPropertyProviderHelper().isClusterAutoZoneCodeIsHard());
			}
			// Each resource's routes start where the previous resource's working hours end.
			IEntity entity = new Entity();
			this.routeIndexOffsetByResource = new HashMap();
			int offset = 0;
			Iterator resources = this.collectedResources.iterator();
			while (resources.hasNext())
			{
				IResource resource = (IResource)resources.next();
				this.routeIndexOffsetByResource.put(resource, Integer.valueOf(offset));
				offset += ((IOptimizationElement)resource).getDutyHours().size();
			}
			// Routes are added in the same resource order as the offsets above, which keeps offset
			// plus working hours index pointing at the right route.
			this.collectedResources.stream().map(new DutyHourRouteFactory()).flatMap(new ListStreamer()).forEach(new RouteAdder(entity));
			AssignResourcesToEntity(this.collectedResources, entity);
			this.SetBestEntity(entity);
			if (!this.GetPillars().isEmpty())
			{
				com.draravan.jopt.framework.firstentitycreation.PillarDroper dropper = new com.draravan.jopt.framework.firstentitycreation.PillarDroper();
				// When dropping fails, the pillars left out are kept for unassignment.
				if (!((com.draravan.jopt.framework.firstentitycreation.IPillarDropper)dropper).dropPillars(entity, this.GetPillars(), this.getAssessor(), com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting.builder().build()))
				{
					this.pillarsToUnassign = com.draravan.jopt.framework.firstentitycreation.PillarDroper.getNonDroppedPillars(entity, this.GetPillars());
				}
			}
			this.GetClusters().forEach(new IndividualSavingsCalculator(this));
			this.GetClusters().forEach(new RouteCreator(this));
			this.GetClusters().forEach(new ClusterRoundApplier(this));
			// One step merges at most one saving per cluster, so the cap is generous; the rounds
			// end the run earlier.
			this.numTotalIterations = 100000;
		}

		/// <summary>
		/// Groups the savings between nodes in a node-to-node relation (CollectMergeablePairs) and
		/// raises each saving of a group by group size × (1000 + both visit minutes), so related
		/// visits are merged first.
		/// </summary>
		private void ApplyRelationSavings(List savings)
		{
			// The copy serves as the pool, so groups can shrink it while the original list is
			// iterated.
			ArrayList remaining = new ArrayList(savings);
			ArrayList groups = new ArrayList();
			Iterator iterator = savings.iterator();
			while (iterator.hasNext())
			{
				ICandidate saving = (ICandidate)iterator.next();
				// Only savings not yet grouped whose first element is a node with relations start
				// a group.
				if (!remaining.contains(saving) || !(saving.GetElement() is INode) || !((INode)saving.GetElement()).hasRelations())
				{
					continue;
				}
				List collected = this.CollectMergeablePairs((INode)saving.GetElement(), new ArrayList(), remaining);
				remaining.removeAll(collected);
				if (!collected.isEmpty())
				{
					groups.add(collected);
				}
			}
			// Example: a saving in a group of 2 whose nodes visit 30 and 45 minutes gains 2 ×
			// (1000 + 75) = 2150.
			groups.forEach(new PillarSavingsWeighter(1000));
		}

		// A node takes part in node-to-node relations.
		private static bool IsRelatedNode(INode node)
		{
			return node.hasRelations();
		}

		// The resource's duty hours, which for a resource are its working hours.
		[IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/unit/resource/IResource;)Ljava/util/List<Lcom/draravan/jopt/member/unit/hours/IWorkingHours;>;")]
		private static List ToWorkingHoursList(IResource resource)
		{
			return ((IOptimizationElement)resource).getDutyHours();
		}

		/// <summary>
		/// Runs one step for every cluster while rounds remain. When every cluster reports false,
		/// the round is over: the counter advances, each deputy's h() is called, every node gets
		/// the next round's duty hours window and the joint-visit restriction ends. Calls after the
		/// last round do nothing.
		/// </summary>
		public override void performSingleStep()
		{
			if (this.currentRound < this.maxRounds)
			{
				// Collecting first makes every cluster take its step; allMatch alone could stop
				// before reaching all clusters.
				List results = (List)this.GetClusters().stream().map(new ClusterSavingsFunction(this)).collect(Collectors.toList());
				// TrueFilter passes false results, so this holds when every cluster returned
				// false; with no clusters it holds at once and each step closes a round.
				if (results.stream().allMatch(new TrueFilter()))
				{
					this.currentRound++;
					AbstractOptimizationAlgorithm.streamDebugStatus(this.Assessor.getPropertyProvider(), Optional.of(logger), StatusCode.AlgoPreparingCode, new StringBuilder().append("Done with current round: ").append(this.currentRound).append(" of ").append(this.maxRounds).toString());
					this.GetClusters().stream().forEach(new DeputyResourceReset());
					this.GetClusters().forEach(new ClusterRoundWorker(this));
					// From the second round on, any saving may extend routes.
					this.prioritizeJointVisits = false;
				}
			}
		}

		public override int getNumTotalIterations()
		{
			return this.numTotalIterations;
		}

		public override List getEntityWorkingList()
		{
			return this.getDistinctEntityWorkingList();
		}

		public override int getNumRepetions()
		{
			return 1;
		}

		public override string getDebugData()
		{
			return "";
		}

		public override IOptimizationAlgorithm.OptimizationAlgorithmFlavour getAlgorithmFlavour()
		{
			return IOptimizationAlgorithm.OptimizationAlgorithmFlavour.constructionInstance;
		}

		public override void reset()
		{
		}

		/// <summary>
		/// Clears the round windows on the entity's nodes, gathers the unplaced nodes of all
		/// clusters plus the clustering's leftovers into one set, reassigns them and unassigns the
		/// undropped pillars, then arranges conditions, passing nulls when there is no
		/// optimization.
		/// </summary>
		public override void settleRun()
		{
			// Clears the temporary duty hours activation that the rounds set, on every node in the
			// entity.
			this.getCurrentBestEntity().getAllEntityElements().stream().filter(new IsNodeFilter()).map(new ElementToNodeCast2()).forEach(new DutyHourActivationReset());
			HashSet hashSet = new HashSet();
			this.GetClusters().forEach(new LeftoverNodeCollector(this, hashSet));
			AbstractOptimizationAlgorithm.streamDebugStatus(this.Assessor.getPropertyProvider(), Optional.of(logger), StatusCode.AlgoPreparingCode, new StringBuilder().append("Total number of left over nodes by SavingsAlgo: ").append(hashSet.size()).toString());
			AbstractOptimizationAlgorithm.streamDebugStatus(this.Assessor.getPropertyProvider(), Optional.of(logger), StatusCode.AlgoPreparingCode, new StringBuilder().append("Total number of left over nodes by ClusteAlgo: ").append(this.clusterLeftovers.size()).toString());
			AbstractOptimizationAlgorithm.streamDebugStatus(this.Assessor.getPropertyProvider(), Optional.of(logger), StatusCode.AlgoPreparingCode, "Joining unscheduable nodes lists");
			// The set drops duplicates between the two sources.
			hashSet.addAll(this.clusterLeftovers);
			this.ReassignLeftovers(hashSet, this.pillarsToUnassign);
			if (this.getOptimization() != null)
			{
				this.conditionArranger.arrangeConditions(this.getCurrentBestEntity(), this.getAssessor(), this.getOptimization().getUnassignNodeManager(), this.getOptimization().getPropertyProvider());
			}
			else
			{
				this.conditionArranger.arrangeConditions(this.getCurrentBestEntity(), this.getAssessor(), null, null);
			}
		}

		/// <summary>
		/// Counts the routes for which TryImproveCopiedRoute returns true; an entity without routes
		/// gives 0.
		/// </summary>
		protected internal virtual int CountImprovedRoutes(IEntity ie, SegmentReversal reversal)
		{
			int routeCount = ie.getRouteCount();
			if (routeCount > 0)
			{
				List improved = (List)IntStream.range(0, routeCount).mapToObj(new RouteFeasibilityMapper(reversal, ie)).filter(new FeasibleRouteFilter()).collect(Collectors.toList());
				return improved.size();
			}
			return 0;
		}

		public override void forceResortEntityWorkingList()
		{
		}

		public override IOperatorSelector getOperatorSelector()
		{
			return null;
		}

		/// <summary>
		/// Logs each cluster's node count in prepareRun.
		/// </summary>
		private sealed class ClusterCountLogger : Consumer
		{
			private readonly MultiAttemptSavingsAlgorithm algorithm;

			internal ClusterCountLogger(MultiAttemptSavingsAlgorithm algorithm)
			{
				this.algorithm = algorithm;
			}

			public void accept(object obj)
			{
				this.algorithm.LogClusterCount((IElementsCluster)obj);
			}

			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Predicate true for objects that are instances of the given class; its and, negate and or
		/// delegate to the Predicate default methods, as in the other predicate classes here.
		/// </summary>
		private sealed class ElementTypeFilter : Predicate
		{
			private readonly Class type;

			internal ElementTypeFilter(Class type)
			{
				this.type = type;
			}

			public bool test(object obj)
			{
				return this.type.isInstance((IOptimizationElement)obj);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Casts an element to INode through the given Class.
		/// </summary>
		private sealed class NodeCaster : Function
		{
			private readonly Class type;

			internal NodeCaster(Class type)
			{
				this.type = type;
			}

			public object apply(object obj)
			{
				return (INode)this.type.cast((IOptimizationElement)obj);
			}

			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose(this, other);
			}

			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// True for nodes that use joint visit duration; decides prioritizeJointVisits in
		/// prepareRun.
		/// </summary>
		private sealed class JointVisitFilter : Predicate
		{
			internal JointVisitFilter()
			{
			}

			public bool test(object obj)
			{
				return ((INode)obj).isUseJointVisitDuration();
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// True for nodes with relations; decides hasNode2NodeRelations in prepareRun.
		/// </summary>
		private sealed class NodeFilter : Predicate
		{
			internal NodeFilter()
			{
			}

			public bool test(object obj)
			{
				return IsRelatedNode((INode)obj);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Casts an element to IResource.
		/// </summary>
		private sealed class ElementToResource : Function
		{
			internal ElementToResource()
			{
			}

			public object apply(object obj)
			{
				return ToResource((IOptimizationElement)obj);
			}

			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose(this, other);
			}

			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Predicate form of IsUnremovedPillar.
		/// </summary>
		private sealed class UnremovedPillarFilter : Predicate
		{
			internal UnremovedPillarFilter()
			{
			}

			public bool test(object obj)
			{
				return IsUnremovedPillar((IPillarNode)obj);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Builds one cluster's savings in prepareRun.
		/// </summary>
		private sealed class IndividualSavingsCalculator : Consumer
		{
			private readonly MultiAttemptSavingsAlgorithm algorithm;

			internal IndividualSavingsCalculator(MultiAttemptSavingsAlgorithm algorithm)
			{
				this.algorithm = algorithm;
			}

			public void accept(object obj)
			{
				this.algorithm.CalculateClusterSavings((IElementsCluster)obj);
			}

			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Creates one cluster's one-element routes in prepareRun.
		/// </summary>
		private sealed class RouteCreator : Consumer
		{
			private readonly MultiAttemptSavingsAlgorithm algorithm;

			internal RouteCreator(MultiAttemptSavingsAlgorithm algorithm)
			{
				this.algorithm = algorithm;
			}

			public void accept(object obj)
			{
				this.algorithm.CreateSingleNodeRoutes((IElementsCluster)obj);
			}

			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Applies the round-0 duty hours window to a cluster in prepareRun.
		/// </summary>
		private sealed class ClusterRoundApplier : Consumer
		{
			private readonly MultiAttemptSavingsAlgorithm algorithm;

			internal ClusterRoundApplier(MultiAttemptSavingsAlgorithm algorithm)
			{
				this.algorithm = algorithm;
			}

			public void accept(object obj)
			{
				this.algorithm.ApplyDutyHoursForCluster((IElementsCluster)obj);
			}

			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Maps a resource to its working hours list for AssignResourcesToEntity.
		/// </summary>
		private sealed class ResourceCaster : Function
		{
			internal ResourceCaster()
			{
			}

			public object apply(object obj)
			{
				return ToWorkingHoursList((IResource)obj);
			}

			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose(this, other);
			}

			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Evaluates the multi-constraints of one resource's working hours list for the entity.
		/// </summary>
		private sealed class EntityResourceAssigner : Consumer
		{
			private readonly IEntity entity;

			internal EntityResourceAssigner(IEntity entity)
			{
				this.entity = entity;
			}

			public void accept(object obj)
			{
				ApplyWorkingHoursListToEntity(this.entity, (List)obj);
			}

			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Maps a resource to its list of empty routes; ListStreamer then flattens the lists into
		/// one stream.
		/// </summary>
		private sealed class DutyHourRouteFactory : Function
		{
			internal DutyHourRouteFactory()
			{
			}

			public object apply(object obj)
			{
				return CreateDutyHourRoutes((IOptimizationElement)obj);
			}

			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose(this, other);
			}

			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen(this, other);
			}
		}

		private sealed class ListStreamer : Function
		{
			internal ListStreamer()
			{
			}

			public object apply(object obj)
			{
				return ((List)obj).stream();
			}

			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose(this, other);
			}

			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Adds each route to the entity in stream order, which is the resource order the offsets
		/// use.
		/// </summary>
		private sealed class RouteAdder : Consumer
		{
			private readonly IEntity entity;

			internal RouteAdder(IEntity entity)
			{
				this.entity = entity;
			}

			public void accept(object obj)
			{
				this.entity.addRoute((ILogicEntityRoute)obj);
			}

			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		private sealed class ResourceElementMapper : Function
		{
			internal ResourceElementMapper()
			{
			}

			public object apply(object obj)
			{
				return AsElement((IResource)obj);
			}

			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose(this, other);
			}

			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen(this, other);
			}
		}

		private sealed class NodeTypeFilter : Predicate
		{
			internal NodeTypeFilter()
			{
			}

			public bool test(object obj)
			{
				return IsNodeType((IOptimizationElement)obj);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		private sealed class NodeMapper : Function
		{
			internal NodeMapper()
			{
			}

			public object apply(object obj)
			{
				return ToNode((IOptimizationElement)obj);
			}

			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose(this, other);
			}

			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Gives a node the cluster's zone qualification.
		/// </summary>
		private sealed class QualificationAssigner : Consumer
		{
			private readonly IQualification qualification;

			internal QualificationAssigner(IQualification qualification)
			{
				this.qualification = qualification;
			}

			public void accept(object obj)
			{
				AddQualification(this.qualification, (INode)obj);
			}

			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Adds the cluster's zone constraint to every duty hours of a resource.
		/// </summary>
		private sealed class ZoneConstraintAssigner : Consumer
		{
			private readonly ZoneNumberConstraint constraint;

			internal ZoneConstraintAssigner(ZoneNumberConstraint constraint)
			{
				this.constraint = constraint;
			}

			public void accept(object obj)
			{
				AddZoneConstraintToResource(this.constraint, (IResource)obj);
			}

			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		private sealed class NodeOnlyFilter : Predicate
		{
			internal NodeOnlyFilter()
			{
			}

			public bool test(object obj)
			{
				return IsNodeElement((IOptimizationElement)obj);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		private sealed class ElementToNodeMapper : Function
		{
			internal ElementToNodeMapper()
			{
			}

			public object apply(object obj)
			{
				return CastToNode((IOptimizationElement)obj);
			}

			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose(this, other);
			}

			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Scores the fixed element against one partner in both directions.
		/// </summary>
		private sealed class PairSavingsCalculator : Consumer
		{
			private readonly MultiAttemptSavingsAlgorithm algorithm;

			private readonly IOptimizationElement element;

			private readonly IElementsCluster cluster;

			internal PairSavingsCalculator(MultiAttemptSavingsAlgorithm algorithm, IOptimizationElement element, IElementsCluster cluster)
			{
				this.algorithm = algorithm;
				this.element = element;
				this.cluster = cluster;
			}

			public void accept(object obj)
			{
				this.algorithm.CalculatePairSavings(this.element, this.cluster, (IOptimizationElement)obj);
			}

			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Predicate true for relations that are instances of the given class.
		/// </summary>
		private sealed class Node2NodeRelationFilter : Predicate
		{
			private readonly Class type;

			internal Node2NodeRelationFilter(Class type)
			{
				this.type = type;
			}

			public bool test(object obj)
			{
				return this.type.isInstance((INode2NodeRelation)obj);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Applies ApplyWeightedDurationBonus to one relation group.
		/// </summary>
		private sealed class PillarSavingsWeighter : Consumer
		{
			private readonly int bonus;

			internal PillarSavingsWeighter(int bonus)
			{
				this.bonus = bonus;
			}

			public void accept(object obj)
			{
				ApplyWeightedDurationBonus(this.bonus, (List)obj);
			}

			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// True while the saving is not yet in the group being collected.
		/// </summary>
		private sealed class PairRelatedToListFilter : Predicate
		{
			private readonly List collected;

			internal PairRelatedToListFilter(List collected)
			{
				this.collected = collected;
			}

			public bool test(object obj)
			{
				return IsNotListed(this.collected, (ICandidate)obj);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Fixed limit of 100.0 on GetValue() for relation groups.
		/// </summary>
		private sealed class ShortDistancePairFilter : Predicate
		{
			internal ShortDistancePairFilter()
			{
			}

			public bool test(object obj)
			{
				return IsShortPair((ICandidate)obj);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// True when the saving has the given node at either end.
		/// </summary>
		private sealed class PairContainsNodeFilter : Predicate
		{
			private readonly INode node;

			internal PairContainsNodeFilter(INode node)
			{
				this.node = node;
			}

			public bool test(object obj)
			{
				return CandidateContainsNode(this.node, (ICandidate)obj);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// True only when both ends of the saving are nodes.
		/// </summary>
		private sealed class MixedPairFilter : Predicate
		{
			internal MixedPairFilter()
			{
			}

			public bool test(object obj)
			{
				return AreBothNodes((ICandidate)obj);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// True when the first node's relations involve the second.
		/// </summary>
		private sealed class NodeConnectedPairFilter : Predicate
		{
			internal NodeConnectedPairFilter()
			{
			}

			public bool test(object obj)
			{
				return AreRelated((ICandidate)obj);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Recurses the relation grouping from both nodes of a joined saving.
		/// </summary>
		private sealed class NeighborSavingsCollector : Consumer
		{
			private readonly MultiAttemptSavingsAlgorithm algorithm;

			private readonly List collected;

			private readonly List pool;

			internal NeighborSavingsCollector(MultiAttemptSavingsAlgorithm algorithm, List collected, List pool)
			{
				this.algorithm = algorithm;
				this.collected = collected;
				this.pool = pool;
			}

			public void accept(object obj)
			{
				this.algorithm.CollectMergeablePairsForPair(this.collected, this.pool, (ICandidate)obj);
			}

			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// True for relations that have the node as master or as a related node.
		/// </summary>
		private sealed class RelatedNodeRelationFilter : Predicate
		{
			private readonly INode node;

			internal RelatedNodeRelationFilter(INode node)
			{
				this.node = node;
			}

			public bool test(object obj)
			{
				return RelationInvolves(this.node, (INode2NodeRelation)obj);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Adds group size × bonus to each saving of one joint-visit group.
		/// </summary>
		private sealed class SavingsWeightApplier : Consumer
		{
			private readonly int bonus;

			internal SavingsWeightApplier(int bonus)
			{
				this.bonus = bonus;
			}

			public void accept(object obj)
			{
				ApplyGroupBonus(this.bonus, (List)obj);
			}

			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		private sealed class PairNotInListFilter : Predicate
		{
			private readonly List collected;

			internal PairNotInListFilter(List collected)
			{
				this.collected = collected;
			}

			public bool test(object obj)
			{
				return IsNotCollected(this.collected, (ICandidate)obj);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// The limit for joint-visit groups is jointVisitMaxRadiusMeter, unlike the fixed 100.0
		/// used for relation groups.
		/// </summary>
		private sealed class ShortPairFilter : Predicate
		{
			private readonly MultiAttemptSavingsAlgorithm algorithm;

			internal ShortPairFilter(MultiAttemptSavingsAlgorithm algorithm)
			{
				this.algorithm = algorithm;
			}

			public bool test(object obj)
			{
				return this.algorithm.IsWithinJointRadius((ICandidate)obj);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		private sealed class PairUsesNodeFilter : Predicate
		{
			private readonly INode node;

			internal PairUsesNodeFilter(INode node)
			{
				this.node = node;
			}

			public bool test(object obj)
			{
				return CandidateUsesNode(this.node, (ICandidate)obj);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		private sealed class NonNodePairRejector : Predicate
		{
			internal NonNodePairRejector()
			{
			}

			public bool test(object obj)
			{
				return BothAreNodes((ICandidate)obj);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		private sealed class JointDurationPairFilter : Predicate
		{
			internal JointDurationPairFilter()
			{
			}

			public bool test(object obj)
			{
				return BothUseJointVisitDuration((ICandidate)obj);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Recurses the joint-visit grouping from both nodes of a joined saving.
		/// </summary>
		private sealed class NeighborPairCollector : Consumer
		{
			private readonly MultiAttemptSavingsAlgorithm algorithm;

			private readonly List collected;

			private readonly List pool;

			internal NeighborPairCollector(MultiAttemptSavingsAlgorithm algorithm, List collected, List pool)
			{
				this.algorithm = algorithm;
				this.collected = collected;
				this.pool = pool;
			}

			public void accept(object obj)
			{
				this.algorithm.CollectNeighborSavingsForPair(this.collected, this.pool, (ICandidate)obj);
			}

			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Keeps the duty hours indices within the round's delta limit.
		/// </summary>
		private sealed class DeltaPreferenceFilter : Predicate
		{
			private readonly INode node;

			private readonly int limit;

			internal DeltaPreferenceFilter(INode node, int limit)
			{
				this.node = node;
				this.limit = limit;
			}

			public bool test(object obj)
			{
				return IsWithinDeltaPreference(this.node, this.limit, (Integer)obj);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Removes each applied saving and its clone from the cluster after the walk.
		/// </summary>
		private sealed class PairSavingsApplier : Consumer
		{
			private readonly IElementsCluster cluster;

			internal PairSavingsApplier(IElementsCluster cluster)
			{
				this.cluster = cluster;
			}

			public void accept(object obj)
			{
				RemoveSavingWithCounterpart(this.cluster, (ICandidate)obj);
			}

			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Maps a cluster to the boxed result of its ProcessClusterStep.
		/// </summary>
		private sealed class ClusterSavingsFunction : Function
		{
			private readonly MultiAttemptSavingsAlgorithm algorithm;

			internal ClusterSavingsFunction(MultiAttemptSavingsAlgorithm algorithm)
			{
				this.algorithm = algorithm;
			}

			public object apply(object obj)
			{
				return Boolean.valueOf(this.algorithm.ProcessClusterStep((IElementsCluster)obj));
			}

			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose(this, other);
			}

			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Passes false results; performSingleStep uses it to test that every cluster returned
		/// false.
		/// </summary>
		private sealed class TrueFilter : Predicate
		{
			internal TrueFilter()
			{
			}

			public bool test(object obj)
			{
				return IsFalse((Boolean)obj);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Calls the deputy resource's h() when a round changes.
		/// </summary>
		private sealed class DeputyResourceReset : Consumer
		{
			internal DeputyResourceReset()
			{
			}

			public void accept(object obj)
			{
				ResetDeputyResource((IElementsCluster)obj);
			}

			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Applies the new round's duty hours window to a cluster.
		/// </summary>
		private sealed class ClusterRoundWorker : Consumer
		{
			private readonly MultiAttemptSavingsAlgorithm algorithm;

			internal ClusterRoundWorker(MultiAttemptSavingsAlgorithm algorithm)
			{
				this.algorithm = algorithm;
			}

			public void accept(object obj)
			{
				this.algorithm.ApplyDutyHoursForRound((IElementsCluster)obj);
			}

			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		private sealed class IsNodeFilter : Predicate
		{
			internal IsNodeFilter()
			{
			}

			public bool test(object obj)
			{
				return IsNode((IOptimizationElement)obj);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		private sealed class ElementToNodeCast2 : Function
		{
			internal ElementToNodeCast2()
			{
			}

			public object apply(object obj)
			{
				return AsNode((IOptimizationElement)obj);
			}

			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose(this, other);
			}

			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Clears a node's temporary duty hours activation in settleRun.
		/// </summary>
		private sealed class DutyHourActivationReset : Consumer
		{
			internal DutyHourActivationReset()
			{
			}

			public void accept(object obj)
			{
				ResetDutyHours((INode)obj);
			}

			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Adds one cluster's unplaced elements to the shared leftover set.
		/// </summary>
		private sealed class LeftoverNodeCollector : Consumer
		{
			private readonly MultiAttemptSavingsAlgorithm algorithm;

			private readonly Set leftovers;

			internal LeftoverNodeCollector(MultiAttemptSavingsAlgorithm algorithm, Set leftovers)
			{
				this.algorithm = algorithm;
				this.leftovers = leftovers;
			}

			public void accept(object obj)
			{
				this.algorithm.CollectLeftovers(this.leftovers, (IElementsCluster)obj);
			}

			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Maps a route index to whether TryImproveCopiedRoute returned true for it.
		/// </summary>
		private sealed class RouteFeasibilityMapper : IntFunction
		{
			private readonly SegmentReversal reversal;

			private readonly IEntity entity;

			internal RouteFeasibilityMapper(SegmentReversal reversal, IEntity entity)
			{
				this.reversal = reversal;
				this.entity = entity;
			}

			public object apply(int routeIndex)
			{
				return TryImproveRoute(this.reversal, this.entity, routeIndex);
			}
		}

		/// <summary>
		/// Passes true results, so CountImprovedRoutes counts only those routes.
		/// </summary>
		private sealed class FeasibleRouteFilter : Predicate
		{
			internal FeasibleRouteFilter()
			{
			}

			public bool test(object obj)
			{
				return IsTrue((Boolean)obj);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		private sealed class ResourceCollector : Consumer
		{
			private readonly MultiAttemptSavingsAlgorithm algorithm;

			internal ResourceCollector(MultiAttemptSavingsAlgorithm algorithm)
			{
				this.algorithm = algorithm;
			}

			public void accept(object obj)
			{
				this.algorithm.CollectResource((IOptimizationElement)obj);
			}

			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		private sealed class NodeCollector : Consumer
		{
			private readonly MultiAttemptSavingsAlgorithm algorithm;

			internal NodeCollector(MultiAttemptSavingsAlgorithm algorithm)
			{
				this.algorithm = algorithm;
			}

			public void accept(object obj)
			{
				this.algorithm.CollectNode((IOptimizationElement)obj);
			}

			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Adds factor × bonus to a candidate; the factor is the group size.
		/// </summary>
		private sealed class SavingsAccumulator : Consumer
		{
			private readonly int factor;

			private readonly int bonus;

			internal SavingsAccumulator(int factor, int bonus)
			{
				this.factor = factor;
				this.bonus = bonus;
			}

			public void accept(object obj)
			{
				AddScoreBonus(this.factor, this.bonus, (ICandidate)obj);
			}

			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Adds factor × (bonus + visit minutes) to a candidate; the factor is the group size.
		/// </summary>
		private sealed class WeightedSavingsAccumulator : Consumer
		{
			private readonly int factor;

			private readonly int bonus;

			internal WeightedSavingsAccumulator(int factor, int bonus)
			{
				this.factor = factor;
				this.bonus = bonus;
			}

			public void accept(object obj)
			{
				AddWeightedDurationBonus(this.factor, this.bonus, (ICandidate)obj);
			}

			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Adds the zone constraint to a duty hours, used as working hours with a
		/// working-hours-level constraint.
		/// </summary>
		private sealed class DutyHoursConstraintAssigner : Consumer
		{
			private readonly ZoneNumberConstraint constraint;

			internal DutyHoursConstraintAssigner(ZoneNumberConstraint constraint)
			{
				this.constraint = constraint;
			}

			public void accept(object obj)
			{
				AddZoneConstraint(this.constraint, (IDutyHours)obj);
			}

			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		private sealed class WorkingHoursEntityAssigner : Consumer
		{
			private readonly IEntity entity;

			internal WorkingHoursEntityAssigner(IEntity entity)
			{
				this.entity = entity;
			}

			public void accept(object obj)
			{
				ApplyWorkingHoursToEntity(this.entity, (IWorkingHours)obj);
			}

			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		private sealed class ConstraintEntityAssigner : Consumer
		{
			private readonly IEntity entity;

			internal ConstraintEntityAssigner(IEntity entity)
			{
				this.entity = entity;
			}

			public void accept(object obj)
			{
				ApplyMultiConstraintToEntity(this.entity, (IWorkingHoursMultiConstraint)obj);
			}

			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Casts duty hours to IWorkingHours through the given Class.
		/// </summary>
		private sealed class WorkingHoursCaster : Function
		{
			private readonly Class type;

			internal WorkingHoursCaster(Class type)
			{
				this.type = type;
			}

			public object apply(object obj)
			{
				return (IWorkingHours)this.type.cast((IDutyHours)obj);
			}

			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose(this, other);
			}

			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Compares nodes by descending importance; the other members delegate to the Comparator
		/// default methods or to Object equality.
		/// </summary>
		private sealed class ImportanceComparerImpl : Comparator
		{
			internal ImportanceComparerImpl()
			{
			}

			public int compare(object first, object second)
			{
				return CompareImportance((INode)first, (INode)second);
			}

			public Comparator thenComparing(Comparator other)
			{
				return Comparator.__DefaultMethods.thenComparing(this, other);
			}

			public bool equals(object other)
			{
				return java.lang.Object.instancehelper_equals(this, other);
			}

			public Comparator reversed()
			{
				return Comparator.__DefaultMethods.reversed(this);
			}

			public Comparator thenComparing(Function keyExtractor, Comparator keyComparator)
			{
				return Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
			}

			public Comparator thenComparing(Function keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparing(this, keyExtractor);
			}

			public Comparator thenComparingInt(ToIntFunction keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);
			}

			public Comparator thenComparingLong(ToLongFunction keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);
			}

			public Comparator thenComparingDouble(ToDoubleFunction keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
			}
		}
	}
}
