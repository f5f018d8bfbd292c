/*
 * Static helpers for a greedy routing search that change an entity's routes in place.
 * RunTwoOptImprovement repeats CountImprovedRoutes until no route index gets a true answer from a
 * SegmentReversal validator, or until the step limit is reached. SelectBestEntityCopy runs ten
 * reassignment rounds on the entity itself, keeps an assessed copy before the first round and
 * after each one, and returns the copy that sorts first by cost. In each round, RouteMetrics
 * scores the routes, the tail nodes of the costliest routes are stripped, and those nodes are
 * reinserted lowest implausible score first, each one placed by the ReassignPointFinder. The
 * private static methods are the bodies of the small nested Predicate, Function, Consumer and
 * Comparator classes that feed these streams.
 */
using System;

namespace com.draravan.jopt.revision.algorithm.greedy.util
{
	public partial class GreedySearchHelpers : java.lang.Object
	{
		/// <summary>
		/// Log4j logger for this class. The static constructor sets it, and it is passed with every
		/// status message that RunTwoOptImprovement streams.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static global::org.apache.logging.log4j.Logger logger;

		/// <summary>
		/// Orders RouteMetrics by average cost per element, cheapest first. It is set once in the
		/// static constructor and exposed through AscendingCostOrder.
		/// </summary>
		[global::IKVM.Attributes.Signature("Ljava/util/Comparator<Lcom/draravan/jopt/revision/algorithm/greedy/util/b;>;")]
		internal static global::java.util.Comparator ascendingCostOrder;

		/// <summary>
		/// Orders RouteMetrics by average cost, costliest first. RunReassignmentRound uses it to
		/// rank which routes lose their tails.
		/// </summary>
		[global::IKVM.Attributes.Signature("Ljava/util/Comparator<Lcom/draravan/jopt/revision/algorithm/greedy/util/b;>;")]
		internal static global::java.util.Comparator descendingCostOrder;

		/// <summary>
		/// Orders nodes by temporary implausible score, lowest first. Both reinsertion paths sort
		/// with it, so it decides the order in which the finder receives nodes.
		/// </summary>
		[global::IKVM.Attributes.Signature("Ljava/util/Comparator<Lcom/draravan/jopt/member/unit/node/INode;>;")]
		internal static global::java.util.Comparator implausibilityOrder;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void DoNothing()
		{
		}

		/// <summary>
		/// Calls CountImprovedRoutes at most maxSteps times, using one SegmentReversal built on the
		/// cost assessor, and stops early when a step gets no true answer. This method only counts
		/// and logs; any change to the entity comes from the validator. With maxSteps 0 or less,
		/// only the opening status message is streamed. Example: maxSteps 5 with counts 3, 1, 0
		/// ends after the third step.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void RunTwoOptImprovement(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::com.draravan.jopt.member.bucket.entity.IEntity entity, int operatorParameter, int maxSteps)
		{
			com.draravan.jopt.revision.@operator.a.SegmentReversal reversal;
			reversal = new com.draravan.jopt.revision.@operator.a.SegmentReversal(costAssessor);
			AbstractOptimizationAlgorithm.streamDebugStatus(costAssessor.getPropertyProvider(), java.util.Optional.of(logger), com.draravan.jopt.framework.codedefinition.StatusCode.AlgoPreparingCode, "Performing 2Opt to improve constructed routes (Post fast injection).");
			int step = 0;
			while (true)
			{
				if (step >= maxSteps)
				{
					break;
				}
				// Each step streams its number before the work and its count after it, both
				// through the assessor's property provider with AlgoPreparingCode.
				AbstractOptimizationAlgorithm.streamDebugStatus(costAssessor.getPropertyProvider(), java.util.Optional.of(logger), com.draravan.jopt.framework.codedefinition.StatusCode.AlgoPreparingCode, new java.lang.StringBuilder().append("Improving routes: Step ").append(step).append(" from maximal ").append(maxSteps).toString());
				// The cast hands the SegmentReversal over as the validator, and operatorParameter
				// reaches every IsAllowed call unchanged.
				int improvedRoutes = CountImprovedRoutes(entity, (com.draravan.jopt.revision.@operator.a.IOperatorValidator)reversal, operatorParameter);
				AbstractOptimizationAlgorithm.streamDebugStatus(costAssessor.getPropertyProvider(), java.util.Optional.of(logger), com.draravan.jopt.framework.codedefinition.StatusCode.AlgoPreparingCode, new java.lang.StringBuilder().append("Improved routes ").append(improvedRoutes).toString());
				// A step with zero true answers ends the loop before step is increased, so a run
				// can stop well short of maxSteps.
				if (improvedRoutes == 0)
				{
					break;
				}
				step++;
			}
		}

		/// <summary>
		/// Inclusive test used as the costly-route filter: a route whose average exactly equals the
		/// threshold still qualifies.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static bool IsCostAtLeast(double threshold, global::com.draravan.jopt.revision.algorithm.greedy.util.RouteMetrics metrics)
		{
			return metrics.GetAverageCost() >= threshold;
		}

		/// <summary>
		/// Body of ReassignNodeConsumer. The finder takes entity and node first, which differs from
		/// this method's own parameter order.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static void ReassignNode(global::com.draravan.jopt.framework.firstentitycreation.reassign.ReassignPointFinder finder, global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::com.draravan.jopt.member.unit.unassign.INodeUnassigner unassigner, bool firstFlag, bool secondFlag, global::com.draravan.jopt.member.unit.node.INode node)
		{
			finder.ReassignNode(entity, node, costAssessor, unassigner, firstFlag, secondFlag);
		}

		/// <summary>
		/// Calls validator.IsAllowed once for each route index from 0 to routeCount minus 1 and
		/// returns how many calls answered true. With a route count of 0 or less, no call is made
		/// and 0 is returned. Example: four routes answering true, false, true, true give 3.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int CountImprovedRoutes(com.draravan.jopt.member.bucket.entity.IEntity entity, com.draravan.jopt.revision.@operator.a.IOperatorValidator validator, int operatorParameter)
		{
			int routeCount;
			routeCount = entity.getRouteCount();
			if (routeCount > 0)
			{
				java.util.List improvedRoutes;
				// RouteEvaluationFunction boxes each answer and BooleanTruePredicate keeps the
				// true ones; the list is built only to be counted. The stream is sequential, so
				// the routes are asked one by one in index order, each against the entity as
				// earlier calls left it.
				improvedRoutes = (java.util.List)java.util.stream.IntStream.range(0, routeCount).mapToObj(new RouteEvaluationFunction(validator, entity, operatorParameter)).filter(new BooleanTruePredicate()).collect(java.util.stream.Collectors.toList());
				return improvedRoutes.size();
			}
			return 0;
		}

		/// <summary>
		/// Body of RouteToMetricsFunction. RouteMetrics computes the route's average in its
		/// constructor, so the value is fixed at this moment.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::com.draravan.jopt.revision.algorithm.greedy.util.RouteMetrics CreateMetrics(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			return new RouteMetrics(route);
		}

		/// <summary>
		/// Body of IsNodePredicate. It lets only INode elements of a tail go on to removal and
		/// reinsertion.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static bool IsNode(com.draravan.jopt.member.unit.IOptimizationElement element)
		{
			return element is global::com.draravan.jopt.member.unit.node.INode;
		}

		/// <summary>
		/// Body of ImplausibilityComparator. Double.compare puts lower scores first, ranks NaN
		/// above every number and -0.0 below 0.0, so the ordering stays consistent for any score.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static int CompareImplausibility(global::com.draravan.jopt.member.unit.node.INode left, global::com.draravan.jopt.member.unit.node.INode right)
		{
			double leftScore;
			leftScore = left.getTempImplausibleScore();
			double rightScore;
			rightScore = right.getTempImplausibleScore();
			return java.lang.Double.compare(leftScore, rightScore);
		}

		/// <summary>
		/// Body of MetricCostMapper, which supplies the values averaged into the costly-route
		/// threshold.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static double GetMetricCost(com.draravan.jopt.revision.algorithm.greedy.util.RouteMetrics metrics)
		{
			return metrics.GetAverageCost();
		}

		/// <summary>
		/// The arguments are swapped into Double.compare so a larger average sorts first. Example:
		/// left 3 and right 7 give a positive result, which puts 7 ahead.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static int CompareCostDescending(com.draravan.jopt.revision.algorithm.greedy.util.RouteMetrics left, com.draravan.jopt.revision.algorithm.greedy.util.RouteMetrics right)
		{
			return java.lang.Double.compare(right.GetAverageCost(), left.GetAverageCost());
		}

		/// <summary>
		/// Body of RouteEvaluationFunction. It boxes IsAllowed's answer for one route index so the
		/// index stream can carry it as an object.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static java.lang.Boolean EvaluateRoute(com.draravan.jopt.revision.@operator.a.IOperatorValidator validator, com.draravan.jopt.member.bucket.entity.IEntity entity, int operatorParameter, int routeIndex)
		{
			return java.lang.Boolean.valueOf(validator.IsAllowed(entity, routeIndex, operatorParameter));
		}

		/// <summary>
		/// Body of BooleanTruePredicate. Unboxing needs a non-null Boolean, which EvaluateRoute
		/// always supplies through Boolean.valueOf.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static bool IsTrue(global::java.lang.Boolean value)
		{
			return value.booleanValue();
		}

		/// <summary>
		/// Body of MetricBoxingFunction. It boxes a route's average cost as a java.lang.Double.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static java.lang.Double BoxMetricCost(com.draravan.jopt.revision.algorithm.greedy.util.RouteMetrics metrics)
		{
			return java.lang.Double.valueOf(metrics.GetAverageCost());
		}

		/// <summary>
		/// Body of AscendingRouteCostComparator: the smaller average sorts first, and equal
		/// averages compare as 0.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static int CompareCostAscending(com.draravan.jopt.revision.algorithm.greedy.util.RouteMetrics left, com.draravan.jopt.revision.algorithm.greedy.util.RouteMetrics right)
		{
			return java.lang.Double.compare(left.GetAverageCost(), right.GetAverageCost());
		}

		/// <summary>
		/// Every member of the class is static; the private constructor keeps callers from creating
		/// instances.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private GreedySearchHelpers()
		{
		}

		/// <summary>
		/// Runs ten reassignment rounds directly on the given entity and keeps eleven assessed
		/// copies: one from before the first round and one after each round. It returns the copy
		/// that sorts first under EntityComparators.CostComparator. The passed entity is left in
		/// its state after the last round, not the returned one. reassignParameter caps how many
		/// costly routes each round strips. Collections.sort is stable, so an earlier snapshot wins
		/// a tie against a later one.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static com.draravan.jopt.member.bucket.entity.IEntity SelectBestEntityCopy(global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::com.draravan.jopt.member.unit.unassign.INodeUnassigner unassigner, global::com.draravan.jopt.framework.firstentitycreation.reassign.ReassignPointFinder finder, bool firstFlag, bool secondFlag, int reassignParameter)
		{
			// Fixed round count; the candidate list always ends up with rounds plus one entries.
			int rounds = 10;
			global::java.util.ArrayList candidates;
			candidates = new java.util.ArrayList();
			global::com.draravan.jopt.member.bucket.entity.IEntity initialCopy;
			// The starting state is copied and assessed before any change, so it is always among
			// the candidates.
			initialCopy = entity.copy();
			costAssessor.assess(initialCopy, true);
			candidates.add(initialCopy);
			com.draravan.jopt.member.bucket.entity.IEntity current;
			// current is the caller's entity, not a copy, so each round builds on the changes made
			// by the previous one.
			current = entity;
			int round = 0;
			while (true)
			{
				if (round >= rounds)
				{
					break;
				}
				RunReassignmentRound(current, costAssessor, unassigner, finder, firstFlag, secondFlag, reassignParameter);
				com.draravan.jopt.member.bucket.entity.IEntity roundCopy;
				// The snapshot is taken right after its round, then added and assessed with the
				// same flag as the initial copy.
				roundCopy = current.copy();
				candidates.add(roundCopy);
				costAssessor.assess(roundCopy, true);
				round++;
			}
			// Index 0 is the candidate the comparator ranks first. The list is never empty,
			// because the initial copy is always added.
			java.util.Collections.sort(candidates, global::com.draravan.jopt.member.bucket.entity.EntityComparators.CostComparator);
			return (com.draravan.jopt.member.bucket.entity.IEntity)candidates.get(0);
		}

		/// <summary>
		/// Reinserts the nodes among the given elements, least implausible first, each where the
		/// finder places it on the entity; the two flags go to the finder unchanged. The entity is
		/// changed in place.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/unit/unassign/INodeUnassigner;Lcom/draravan/jopt/framework/firstentitycreation/reassign/ReassignPointFinder;Ljava/util/Set<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;ZZ)V")]
		public static void ReassignNodes(global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::com.draravan.jopt.member.unit.unassign.INodeUnassigner unassigner, global::com.draravan.jopt.framework.firstentitycreation.reassign.ReassignPointFinder finder, global::java.util.Set elements, bool firstFlag, bool secondFlag)
		{
			// The same class literal drives both the instance test and the cast, so elements of
			// other kinds are dropped silently. sorted reads every score before forEach begins, so
			// scores changed by earlier reinsertions do not reorder later ones. The finder is
			// called once per node, each time on the entity as the earlier calls left it.
			global::java.lang.Class nodeType = global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.node.INode>.Value;
			((global::java.util.Collection)elements).stream().filter(new IsInstancePredicate(nodeType)).map(new CastToNodeFunction(nodeType)).sorted(implausibilityOrder).forEach(new ReassignNodeConsumer(finder, entity, costAssessor, unassigner, firstFlag, secondFlag));
		}

		// The same reassignment under the names other callers use.
		public static void ReassignElements(global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::com.draravan.jopt.member.unit.unassign.INodeUnassigner unassigner, global::com.draravan.jopt.framework.firstentitycreation.reassign.ReassignPointFinder finder, global::java.util.Set elements, bool firstFlag, bool secondFlag) => ReassignNodes(entity, costAssessor, unassigner, finder, elements, firstFlag, secondFlag);

		/// <summary>
		/// Checks nothing about assignment itself. The whole set goes to ReassignNodes, which keeps
		/// only the INode members.
		/// </summary>
		public static void ReassignUnassignedNodes(global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::com.draravan.jopt.member.unit.unassign.INodeUnassigner unassigner, global::com.draravan.jopt.framework.firstentitycreation.reassign.ReassignPointFinder finder, global::java.util.Set elements, bool firstFlag, bool secondFlag) => ReassignNodes(entity, costAssessor, unassigner, finder, elements, firstFlag, secondFlag);

		/// <summary>
		/// This overload shares the round-based method's name but takes an element set, only runs
		/// ReassignNodes on it, and returns nothing.
		/// </summary>
		public static void SelectBestEntityCopy(global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::com.draravan.jopt.member.unit.unassign.INodeUnassigner unassigner, global::com.draravan.jopt.framework.firstentitycreation.reassign.ReassignPointFinder finder, global::java.util.Set elements, bool firstFlag, bool secondFlag) => ReassignNodes(entity, costAssessor, unassigner, finder, elements, firstFlag, secondFlag);

		/// <summary>
		/// One reassignment round on the entity itself: the routes whose average cost per element is
		/// at least the mean over all routes, costliest first and at most reassignParameter of them,
		/// give up the nodes of their tail (RouteMetrics.GetTailElements). After a fresh assessment
		/// those nodes are reinserted where the finder places them.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void RunReassignmentRound(global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::com.draravan.jopt.member.unit.unassign.INodeUnassigner unassigner, global::com.draravan.jopt.framework.firstentitycreation.reassign.ReassignPointFinder finder, bool firstFlag, bool secondFlag, int reassignParameter)
		{
			// Metrics are built once per route before anything is removed. So the averages, the
			// threshold and the ranking all describe the routes as they stood at the start of the
			// round.
			global::java.util.List metrics = (global::java.util.List)((global::java.util.Collection)entity.getRoutes()).stream().map(new RouteToMetricsFunction()).collect(global::java.util.stream.Collectors.toList());
			// The threshold is the plain mean of the per-route averages; with no routes, orElse
			// gives 0 and nothing is stripped. Example: averages 2, 4 and 9 give a mean of 5, so
			// only the route at 9 qualifies.
			double threshold = ((global::java.util.Collection)metrics).stream().mapToDouble(new MetricCostMapper()).average().orElse(0d);
			// limit applies after sorting, so it keeps the costliest qualifying routes. A
			// reassignParameter of 0 keeps none and leaves the round doing nothing; a negative
			// value makes limit throw IllegalArgumentException. Example: averages 6, 8 and 9 give
			// a mean of about 7.67, so 9 and 8 qualify, and reassignParameter 1 keeps only 9.
			global::java.util.List costly = (global::java.util.List)((global::java.util.Collection)metrics).stream().filter(new CostAtLeastPredicate(threshold)).sorted(descendingCostOrder).limit((long)reassignParameter).collect(global::java.util.stream.Collectors.toList());
			// Gathers the stripped nodes of all chosen routes before any of them is reinserted.
			global::java.util.ArrayList nodes = new global::java.util.ArrayList();
			// Routes are visited costliest first, so their nodes enter the list in that order.
			// That order lasts only until the implausibility sort.
			global::java.util.Iterator iterator = costly.iterator();
			while (iterator.hasNext())
			{
				global::com.draravan.jopt.revision.algorithm.greedy.util.RouteMetrics routeMetrics = (global::com.draravan.jopt.revision.algorithm.greedy.util.RouteMetrics)iterator.next();
				// The tail is a view of the route's list, so it is copied before the route changes.
				global::java.util.List tail = (global::java.util.List)((global::java.util.Collection)routeMetrics.GetTailElements()).stream().filter(new IsNodePredicate()).collect(global::java.util.stream.Collectors.toList());
				// Removes the copied tail nodes from the route's optimizable elements, which is
				// the list the tail was taken from.
				routeMetrics.GetRoute().removeAllFromOptimizableElements(tail);
				// Nodes from different routes are pooled, so a node may be reinserted into any
				// route the finder picks, not just its old one.
				nodes.addAll(tail);
			}
			// No node was removed, either because no route was chosen or because every chosen tail
			// was shorter than two elements or held no nodes. The entity is then left untouched
			// and is not reassessed.
			if (nodes.isEmpty())
			{
				return;
			}
			// The entity is flagged unassessed and assessed again after all removals and before
			// the first reinsertion, so reinsertion starts from an assessment of the shortened
			// routes.
			entity.setIsUnassessed(true);
			costAssessor.assess(entity, false);
			((global::java.util.Collection)nodes).stream().map(new CastToNodeFunction(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.node.INode>.Value)).sorted(implausibilityOrder).forEach(new ReassignNodeConsumer(finder, entity, costAssessor, unassigner, firstFlag, secondFlag));
		}

		/// <summary>
		/// Runs once before the class is first used. The three comparators have no fields and are
		/// shared by all callers.
		/// </summary>
		static GreedySearchHelpers()
		{
			logger = global::org.apache.logging.log4j.LogManager.getLogger(global::ikvm.@internal.ClassLiteral<GreedySearchHelpers>.Value);
			ascendingCostOrder = new AscendingRouteCostComparator();
			descendingCostOrder = new DescendingRouteCostComparator();
			implausibilityOrder = new ImplausibilityComparator();
		}

		/// <summary>
		/// Returns the shared ascending comparator set in the static constructor; there is no
		/// setter.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::java.util.Comparator AscendingCostOrder
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return ascendingCostOrder;
			}
		}

		/// <summary>
		/// Returns the shared costliest-first comparator used for route ranking.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::java.util.Comparator DescendingCostOrder
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return descendingCostOrder;
			}
		}

		/// <summary>
		/// Returns the shared lowest-score-first node comparator used by both reinsertion paths.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::java.util.Comparator ImplausibilityOrder
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return implausibilityOrder;
			}
		}

		/// <summary>
		/// Keeps elements that are INode. The cast to IOptimizationElement throws for any other
		/// kind of object, so the stream must hold optimization elements.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class IsNodePredicate : java.util.function.Predicate
		{
			internal IsNodePredicate()
			{
			}

			public bool test(object element)
			{
				return GreedySearchHelpers.IsNode((com.draravan.jopt.member.unit.IOptimizationElement)element);
			}

			/// <summary>
			/// This and the next two members pass through to the standard Predicate default
			/// methods, so composing this predicate behaves as usual.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate and(java.util.function.Predicate e)
			{
				return java.util.function.Predicate.__DefaultMethods.and((java.util.function.Predicate)this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate or(java.util.function.Predicate e)
			{
				return java.util.function.Predicate.__DefaultMethods.or((java.util.function.Predicate)this, e);
			}
		}

		/// <summary>
		/// Maps each route from getRoutes to a new RouteMetrics; the cast requires every route to
		/// be an ILogicEntityRoute.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class RouteToMetricsFunction : java.util.function.Function
		{
			internal RouteToMetricsFunction()
			{
			}

			public object apply(object route)
			{
				return GreedySearchHelpers.CreateMetrics((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Function compose(java.util.function.Function e)
			{
				return java.util.function.Function.__DefaultMethods.compose((java.util.function.Function)this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Function andThen(java.util.function.Function e)
			{
				return java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function)this, e);
			}
		}

		/// <summary>
		/// Maps a RouteMetrics to its average cost, boxed as an object.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class MetricBoxingFunction : java.util.function.Function
		{
			internal MetricBoxingFunction()
			{
			}

			public object apply(object e)
			{
				return GreedySearchHelpers.BoxMetricCost((com.draravan.jopt.revision.algorithm.greedy.util.RouteMetrics)e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Function compose(java.util.function.Function e)
			{
				return java.util.function.Function.__DefaultMethods.compose((java.util.function.Function)this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Function andThen(java.util.function.Function e)
			{
				return java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function)this, e);
			}
		}

		/// <summary>
		/// Unboxed variant for mapToDouble, whose average becomes the round's threshold.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class MetricCostMapper : java.util.function.ToDoubleFunction
		{
			internal MetricCostMapper()
			{
			}

			public double applyAsDouble(object metrics)
			{
				return GreedySearchHelpers.GetMetricCost((com.draravan.jopt.revision.algorithm.greedy.util.RouteMetrics)metrics);
			}
		}

		/// <summary>
		/// Holds one round's threshold so that every route is compared against the same mean.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class CostAtLeastPredicate : java.util.function.Predicate
		{
			private readonly double threshold;

			internal CostAtLeastPredicate(double threshold)
			{
				this.threshold = threshold;
			}

			public bool test(object metrics)
			{
				return GreedySearchHelpers.IsCostAtLeast(threshold, (com.draravan.jopt.revision.algorithm.greedy.util.RouteMetrics)metrics);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate and(java.util.function.Predicate e)
			{
				return java.util.function.Predicate.__DefaultMethods.and((java.util.function.Predicate)this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate or(java.util.function.Predicate e)
			{
				return java.util.function.Predicate.__DefaultMethods.or((java.util.function.Predicate)this, e);
			}
		}

		/// <summary>
		/// Instance test on a stored Class. With the INode literal it matches the same elements as
		/// IsNodePredicate, through Class.isInstance.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class IsInstancePredicate : java.util.function.Predicate
		{
			private readonly global::java.lang.Class targetType;

			internal IsInstancePredicate(global::java.lang.Class targetType)
			{
				this.targetType = targetType;
			}

			public bool test(object element)
			{
				return targetType.isInstance((com.draravan.jopt.member.unit.IOptimizationElement)element);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate and(java.util.function.Predicate e)
			{
				return java.util.function.Predicate.__DefaultMethods.and((java.util.function.Predicate)this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate or(java.util.function.Predicate e)
			{
				return java.util.function.Predicate.__DefaultMethods.or((java.util.function.Predicate)this, e);
			}
		}

		/// <summary>
		/// Class.cast throws ClassCastException for a non-null element of another type, so it must
		/// follow an instance filter. RunReassignmentRound skips that filter because its list
		/// already holds only nodes.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class CastToNodeFunction : java.util.function.Function
		{
			private readonly global::java.lang.Class targetType;

			internal CastToNodeFunction(global::java.lang.Class targetType)
			{
				this.targetType = targetType;
			}

			public object apply(object element)
			{
				return (com.draravan.jopt.member.unit.node.INode)targetType.cast((com.draravan.jopt.member.unit.IOptimizationElement)element);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Function compose(java.util.function.Function e)
			{
				return java.util.function.Function.__DefaultMethods.compose((java.util.function.Function)this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Function andThen(java.util.function.Function e)
			{
				return java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function)this, e);
			}
		}

		/// <summary>
		/// Captures once everything the finder needs, so forEach can call it with just the node.
		/// The same entity object receives every reinsertion.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ReassignNodeConsumer : java.util.function.Consumer
		{
			private readonly com.draravan.jopt.framework.firstentitycreation.reassign.ReassignPointFinder finder;

			private readonly com.draravan.jopt.member.bucket.entity.IEntity entity;

			private readonly com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor;

			private readonly com.draravan.jopt.member.unit.unassign.INodeUnassigner unassigner;

			private readonly bool firstFlag;

			private readonly bool secondFlag;

			internal ReassignNodeConsumer(com.draravan.jopt.framework.firstentitycreation.reassign.ReassignPointFinder finder, com.draravan.jopt.member.bucket.entity.IEntity entity, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, com.draravan.jopt.member.unit.unassign.INodeUnassigner unassigner, bool firstFlag, bool secondFlag)
			{
				this.finder = finder;
				this.entity = entity;
				this.costAssessor = costAssessor;
				this.unassigner = unassigner;
				this.firstFlag = firstFlag;
				this.secondFlag = secondFlag;
			}

			public void accept(object node)
			{
				GreedySearchHelpers.ReassignNode(finder, entity, costAssessor, unassigner, firstFlag, secondFlag, (com.draravan.jopt.member.unit.node.INode)node);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Consumer andThen(java.util.function.Consumer e)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen((java.util.function.Consumer)this, e);
			}
		}

		/// <summary>
		/// Turns a route index into IsAllowed's boxed answer for that route on the captured entity.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class RouteEvaluationFunction : java.util.function.IntFunction
		{
			private readonly com.draravan.jopt.revision.@operator.a.IOperatorValidator validator;

			private readonly com.draravan.jopt.member.bucket.entity.IEntity entity;

			private readonly int operatorParameter;

			internal RouteEvaluationFunction(com.draravan.jopt.revision.@operator.a.IOperatorValidator validator, com.draravan.jopt.member.bucket.entity.IEntity entity, int operatorParameter)
			{
				this.validator = validator;
				this.entity = entity;
				this.operatorParameter = operatorParameter;
			}

			public object apply(int routeIndex)
			{
				return GreedySearchHelpers.EvaluateRoute(validator, entity, operatorParameter, routeIndex);
			}
		}

		/// <summary>
		/// Keeps only the true answers, so the number of survivors is the number of routes the
		/// validator accepted.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class BooleanTruePredicate : java.util.function.Predicate
		{
			internal BooleanTruePredicate()
			{
			}

			public bool test(object value)
			{
				return GreedySearchHelpers.IsTrue((global::java.lang.Boolean)value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate and(java.util.function.Predicate e)
			{
				return java.util.function.Predicate.__DefaultMethods.and((java.util.function.Predicate)this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate)this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate or(java.util.function.Predicate e)
			{
				return java.util.function.Predicate.__DefaultMethods.or((java.util.function.Predicate)this, e);
			}
		}

		/// <summary>
		/// Backs ascendingCostOrder. The other members pass through to the Comparator default
		/// methods, and equals is plain object identity.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class AscendingRouteCostComparator : java.util.Comparator
		{
			internal AscendingRouteCostComparator()
			{
			}

			public int compare(object e, object f)
			{
				return GreedySearchHelpers.CompareCostAscending((com.draravan.jopt.revision.algorithm.greedy.util.RouteMetrics)e, (com.draravan.jopt.revision.algorithm.greedy.util.RouteMetrics)f);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.Comparator thenComparing(java.util.Comparator e)
			{
				return java.util.Comparator.__DefaultMethods.thenComparing((java.util.Comparator)this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public bool equals(object e)
			{
				return java.lang.Object.instancehelper_equals((object)this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.Comparator reversed()
			{
				return java.util.Comparator.__DefaultMethods.reversed((java.util.Comparator)this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.Comparator thenComparing(java.util.function.Function e, java.util.Comparator f)
			{
				return java.util.Comparator.__DefaultMethods.thenComparing((java.util.Comparator)this, e, f);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.Comparator thenComparing(java.util.function.Function e)
			{
				return java.util.Comparator.__DefaultMethods.thenComparing((java.util.Comparator)this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.Comparator thenComparingInt(java.util.function.ToIntFunction e)
			{
				return java.util.Comparator.__DefaultMethods.thenComparingInt((java.util.Comparator)this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.Comparator thenComparingLong(java.util.function.ToLongFunction e)
			{
				return java.util.Comparator.__DefaultMethods.thenComparingLong((java.util.Comparator)this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.Comparator thenComparingDouble(java.util.function.ToDoubleFunction e)
			{
				return java.util.Comparator.__DefaultMethods.thenComparingDouble((java.util.Comparator)this, e);
			}
		}

		/// <summary>
		/// Backs descendingCostOrder; its other members pass through to the defaults in the same
		/// way.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class DescendingRouteCostComparator : java.util.Comparator
		{
			internal DescendingRouteCostComparator()
			{
			}

			public int compare(object left, object right)
			{
				return GreedySearchHelpers.CompareCostDescending((com.draravan.jopt.revision.algorithm.greedy.util.RouteMetrics)left, (com.draravan.jopt.revision.algorithm.greedy.util.RouteMetrics)right);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.Comparator thenComparing(java.util.Comparator e)
			{
				return java.util.Comparator.__DefaultMethods.thenComparing((java.util.Comparator)this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public bool equals(object e)
			{
				return java.lang.Object.instancehelper_equals((object)this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.Comparator reversed()
			{
				return java.util.Comparator.__DefaultMethods.reversed((java.util.Comparator)this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.Comparator thenComparing(java.util.function.Function e, java.util.Comparator f)
			{
				return java.util.Comparator.__DefaultMethods.thenComparing((java.util.Comparator)this, e, f);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.Comparator thenComparing(java.util.function.Function e)
			{
				return java.util.Comparator.__DefaultMethods.thenComparing((java.util.Comparator)this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.Comparator thenComparingInt(java.util.function.ToIntFunction e)
			{
				return java.util.Comparator.__DefaultMethods.thenComparingInt((java.util.Comparator)this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.Comparator thenComparingLong(java.util.function.ToLongFunction e)
			{
				return java.util.Comparator.__DefaultMethods.thenComparingLong((java.util.Comparator)this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.Comparator thenComparingDouble(java.util.function.ToDoubleFunction e)
			{
				return java.util.Comparator.__DefaultMethods.thenComparingDouble((java.util.Comparator)this, e);
			}
		}

		/// <summary>
		/// Backs implausibilityOrder; its compare casts both arguments to INode, so it only sorts
		/// nodes.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ImplausibilityComparator : java.util.Comparator
		{
			internal ImplausibilityComparator()
			{
			}

			public int compare(object left, object right)
			{
				return GreedySearchHelpers.CompareImplausibility((com.draravan.jopt.member.unit.node.INode)left, (com.draravan.jopt.member.unit.node.INode)right);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.Comparator thenComparing(java.util.Comparator e)
			{
				return java.util.Comparator.__DefaultMethods.thenComparing((java.util.Comparator)this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public bool equals(object e)
			{
				return java.lang.Object.instancehelper_equals((object)this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.Comparator reversed()
			{
				return java.util.Comparator.__DefaultMethods.reversed((java.util.Comparator)this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.Comparator thenComparing(java.util.function.Function e, java.util.Comparator f)
			{
				return java.util.Comparator.__DefaultMethods.thenComparing((java.util.Comparator)this, e, f);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.Comparator thenComparing(java.util.function.Function e)
			{
				return java.util.Comparator.__DefaultMethods.thenComparing((java.util.Comparator)this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.Comparator thenComparingInt(java.util.function.ToIntFunction e)
			{
				return java.util.Comparator.__DefaultMethods.thenComparingInt((java.util.Comparator)this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.Comparator thenComparingLong(java.util.function.ToLongFunction e)
			{
				return java.util.Comparator.__DefaultMethods.thenComparingLong((java.util.Comparator)this, e);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.Comparator thenComparingDouble(java.util.function.ToDoubleFunction e)
			{
				return java.util.Comparator.__DefaultMethods.thenComparingDouble((java.util.Comparator)this, e);
			}
		}
	}
}
