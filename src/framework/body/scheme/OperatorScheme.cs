/*
 * Builds the same savings, simulated annealing and genetic evolution list as the other schemes,
 * but passes both heuristics explicit operator lists. When the constructor flag is true, one
 * probability adjuster built from the tuner properties is added to both heuristics. It goes ahead
 * of the auto filter and the shared node-unassign step. Each operator list comes from its own
 * builder call, so the two heuristics share no operator instances.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.unit.unassign;
using com.draravan.jopt.revision.algorithm;
using com.draravan.jopt.revision.algorithm.greedy.Savings;
using com.draravan.jopt.revision.algorithm.heuristic.Annealing;
using com.draravan.jopt.revision.algorithm.heuristic.Genetic;
using com.draravan.jopt.revision.algorithm.poststepmanagment.OperatorScoring;
using com.draravan.jopt.revision.@operator;
using com.draravan.jopt.revision.@operator.a;
using com.draravan.jopt.revision.@operator.a.c;
using com.draravan.jopt.revision.@operator.a.d;
using com.draravan.jopt.revision.@operator.a.f;
using com.draravan.jopt.revision.@operator.b;
using com.draravan.jopt.revision.@operator.c.a;
using com.draravan.jopt.revision.@operator.c.b;
using com.draravan.jopt.revision.@operator.d;
using com.google.common.collect;
using java.time;
using java.util;
using ikvm.@internal;

namespace com.draravan.jopt.framework.body.scheme
{
	public class OperatorScheme : OptimizationSchemeBase
	{
		/// <summary>
		/// Read only in create; when false the adjuster is still constructed but attached to
		/// neither heuristic.
		/// </summary>
		private bool adjustOperatorProbabilities;

		private OperatorProbabilityTunerPropertyItem tunerProperties;

		/// <summary>
		/// Returns 18 operators for annealing. Two dynamic hybrids are wrapped in repeated
		/// operators, with a count of 6 for load balancing and 3 for element swap, and only the
		/// wrappers go into the list; the segment-exchange hybrid goes in directly. Scores of 10 or
		/// 5 are set on eight entries, and the rest keep whatever score their class starts with.
		/// </summary>
		private ImmutableList BuildAnnealingOperators(IEntityCostAssessor h)
		{
			ElementRelocation elementRelocation = new ElementRelocation(h);
			elementRelocation.setProbabilityScore(10);
			RouteLoadBalanceOperator routeLoadBalanceOperator = new RouteLoadBalanceOperator(h);
			routeLoadBalanceOperator.setProbabilityScore(10);
			DynamicHybridOperator loadBalanceHybrid = new DynamicHybridOperator(h, ClassLiteral<RouteLoadBalanceOperator>.Value);
			RepeatedOperator repeatedLoadBalance = new RepeatedOperator(h, loadBalanceHybrid, 6);
			repeatedLoadBalance.setProbabilityScore(10);
			SegmentExchange segmentExchange = new SegmentExchange(h);
			segmentExchange.setProbabilityScore(10);
			DynamicHybridOperator segmentExchangeHybrid = new DynamicHybridOperator(h, ClassLiteral<SegmentExchange>.Value);
			segmentExchange.setProbabilityScore(10);
			SegmentReversal segmentReversal = new SegmentReversal(h);
			segmentReversal.setProbabilityScore(5);
			ElementSwap elementSwap = new ElementSwap(h);
			elementSwap.setProbabilityScore(5);
			DynamicHybridOperator elementSwapHybrid = new DynamicHybridOperator(h, ClassLiteral<ElementSwap>.Value);
			RepeatedOperator repeatedElementSwap = new RepeatedOperator(h, elementSwapHybrid, 3);
			repeatedElementSwap.setProbabilityScore(5);
			ElementMoveOperator elementMoveOperator = new ElementMoveOperator(h);
			elementMoveOperator.setProbabilityScore(10);
			// The first twelve entries are passed singly and the last six through the array, which
			// Guava's ImmutableList.of takes as trailing varargs.
			return ImmutableList.of(elementMoveOperator, elementSwap, repeatedElementSwap, elementRelocation, routeLoadBalanceOperator, new ClusterExchangeOperator(h), repeatedLoadBalance, segmentExchange, segmentExchangeHybrid, segmentReversal, new StayOutMutator(h), new RouteMutation(h), new IOperator[] { new ExchangeOperator(h), new RouteTransferOperator(h), new PillarRelocationOperator(h), new InducedIdleOperator(h), new SegmentReversalOperator(h), new RouteCrossover(h) });
		}

		/// <summary>
		/// Returns 19 operators for genetic evolution; unlike the annealing list, the load-balance
		/// and element-swap hybrids go in directly, and no entry in the list has a score set here.
		/// </summary>
		private ImmutableList BuildGeneticOperators(IEntityCostAssessor h)
		{
			DynamicHybridOperator loadBalanceHybrid = new DynamicHybridOperator(h, ClassLiteral<RouteLoadBalanceOperator>.Value);
			RepeatedOperator repeatedLoadBalance = new RepeatedOperator(h, loadBalanceHybrid, 3);
			repeatedLoadBalance.setProbabilityScore(10);
			DynamicHybridOperator elementSwapHybrid = new DynamicHybridOperator(h, ClassLiteral<ElementSwap>.Value);
			RepeatedOperator repeatedElementSwap = new RepeatedOperator(h, elementSwapHybrid, 2);
			repeatedElementSwap.setProbabilityScore(5);
			return ImmutableList.of(loadBalanceHybrid, elementSwapHybrid, new ElementSwap(h), new ElementRelocation(h), new ElementRelocateOperator(h), new ClusterExchangeOperator(h), new RouteLoadBalanceOperator(h), new SegmentExchange(h), new StayOutMutator(h), new RouteShuffle(h), new RouteTransferOperator(h), new ExchangeOperator(h), new IOperator[] { new SegmentReversal(h), new com.draravan.jopt.revision.@operator.c.b.RouteSwapOperator(h), new RouteMutation(h), new PillarRelocationOperator(h), new InducedIdleOperator(h), new SegmentReversalOperator(h), new RouteCrossover(h) });
		}

		public OperatorScheme(IOptimization io, bool adjustOperatorProbabilities, OperatorProbabilityTunerPropertyItem tunerProperties)
			: base(io)
		{
			this.adjustOperatorProbabilities = adjustOperatorProbabilities;
			this.tunerProperties = tunerProperties;
		}

		public override void create()
		{
			ArrayList arrayList = new ArrayList();
			NodeUnassignStep unassignedBucket = new NodeUnassignStep(this.getCostAssessor(), this.getOptimization());
			this.getOptimization().getPropertyProvider().setInvalidNodeBucket(unassignedBucket);
			SimultaneousSavingsAlgorithm.InitializeStatics7();
			SimultaneousSavingsAlgorithm savingsAlgorithm = new SimultaneousSavingsAlgorithm(this.getCostAssessor(), this.getOptimization());
			((IOptimizationAlgorithm)savingsAlgorithm).init();
			OperatorProbabilityAdjuster2.NoOperation();
			// Built once with a zero duration and the tuner properties; when adjustment is
			// enabled, this same instance is added to both heuristics.
			OperatorProbabilityAdjuster2 probabilityAdjuster = new OperatorProbabilityAdjuster2(this.getCostAssessor(), this.getOptimization(), Duration.ofMillis(0L), this.tunerProperties);
			SimulatedAnnealingAlgorithm.InitializeStatics11();
			SimulatedAnnealingAlgorithm annealingAlgorithm = new SimulatedAnnealingAlgorithm(this.getCostAssessor(), this.getOptimization(), Optional.of(this.BuildAnnealingOperators(this.getCostAssessor())));
			// Added before the auto filter and the unassign step, so it comes first among the
			// annealing post-step managers.
			if (this.adjustOperatorProbabilities)
			{
				((IOptimizationAlgorithm)annealingAlgorithm).addPostStepManager(probabilityAdjuster);
			}
			((IOptimizationAlgorithm)annealingAlgorithm).addPostStepManager(this.getAutoFilter());
			((IOptimizationAlgorithm)annealingAlgorithm).addPostStepManager(unassignedBucket);
			((IOptimizationAlgorithm)annealingAlgorithm).init();
			GeneticEvolutionAlgorithm.InitializeTypeData();

			// The operator list goes in the second optional; the first and third stay empty.
			GeneticEvolutionAlgorithm geneticAlgorithm = new GeneticEvolutionAlgorithm(this.getCostAssessor(), this.getOptimization(), Optional.empty(), Optional.of(this.BuildGeneticOperators(this.getCostAssessor())), Optional.empty());
			if (this.adjustOperatorProbabilities)
			{
				((IOptimizationAlgorithm)geneticAlgorithm).addPostStepManager(probabilityAdjuster);
			}
			((IOptimizationAlgorithm)geneticAlgorithm).addPostStepManager(this.getAutoFilter());
			((IOptimizationAlgorithm)geneticAlgorithm).addPostStepManager(unassignedBucket);
			((IOptimizationAlgorithm)geneticAlgorithm).init();
			// Run order is savings, annealing, then genetic evolution; postCreate follows once the
			// list is set.
			arrayList.add(savingsAlgorithm);
			arrayList.add(annealingAlgorithm);
			arrayList.add(geneticAlgorithm);
			this.setOptimizationAlgorithms(arrayList);
			this.postCreate();
		}
	}
}
