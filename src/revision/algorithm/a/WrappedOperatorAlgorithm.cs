/*
 * Runs one operator as an optimization algorithm over exactly one entity. prepareRun stores that
 * entity. Each performSingleStep hands the current entity to the operator, assesses the first
 * returned entity and makes it current. Every working-list and best-entity query returns that
 * current entity, and the iteration and repetition counts are fixed at 1.
 */
using System;
using System.Collections.Generic;

using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.revision.@operator;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.revision.algorithm.heuristic.helper.operatorselection;

namespace com.draravan.jopt.revision.algorithm.a
{
	public class WrappedOperatorAlgorithm : AbstractOptimizationAlgorithm
	{
		public const string TitlePrefix = "WrappedOperatorAlgo";

		private IOperator wrappedOperator;
		private IEntity currentEntity;

		static WrappedOperatorAlgorithm()
		{
			AbstractOptimizationAlgorithm.InitializeStatics();
		}

		public static void InitializeStatics3()
		{
		}

		public WrappedOperatorAlgorithm(IEntityCostAssessor assessor, IOptimization optimization, IOperator operatorToWrap) : base(assessor, optimization)
		{
			wrappedOperator = operatorToWrap;
		}

		public override string getTitle()
		{
			if (wrappedOperator == null)
			{
				return "WrappedOperatorAlgo";
			}

			// Builds a title such as WrappedOperatorAlgo::X, where X is the simple class name of
			// the wrapped operator's runtime type.
			return "WrappedOperatorAlgo::" + java.lang.Object.instancehelper_getClass(wrappedOperator).getSimpleName();
		}

		public override void prepareRun(java.util.List entities)
		{
			// Any count other than one is rejected, an empty list included, so currentEntity only
			// ever comes from a single-entity list.
			if (entities.size() != 1)
			{
				string message = "WrappedOperatorAlgoAlgo cannot be exectuted with more than one solution.";
				throw new java.lang.IllegalStateException(message);
			}
			currentEntity = (IEntity)entities.get(0);
		}

		public override void settleRun()
		{
		}

		public override void performSingleStep()
		{
			// The operator sees only the current entity. An empty result leaves currentEntity
			// unchanged; otherwise only the first returned entity is kept, flagged unassessed and
			// passed to the assessor before it replaces the current one.
			var results = wrappedOperator.request(java.util.Collections.singletonList(currentEntity));
			if (!results.isEmpty())
			{
				var next = (IEntity)results.get(0);
				next.setIsUnassessed(true);
				getAssessor().assess(next, false);
				currentEntity = next;
			}
		}

		public override int getNumTotalIterations()
		{
			return 1;
		}

		public override java.util.List getDistinctEntityWorkingList()
		{
			return java.util.Collections.singletonList(currentEntity);
		}

		public override java.util.List getEntityWorkingList()
		{
			return java.util.Collections.singletonList(currentEntity);
		}

		public override IEntity getCurrentBestEntity()
		{
			return currentEntity;
		}

		public override int getNumRepetions()
		{
			return 1;
		}

		public override String getDebugData()
		{
			return "";
		}

		public override IOptimizationAlgorithm.OptimizationAlgorithmFlavour getAlgorithmFlavour()
		{
			return IOptimizationAlgorithm.OptimizationAlgorithmFlavour.heuristicInstance;
		}

		public override void reset()
		{
		}

		public override void forceResortEntityWorkingList()
		{
		}

		public override IOperatorSelector getOperatorSelector()
		{
			return null;
		}
	}
}
