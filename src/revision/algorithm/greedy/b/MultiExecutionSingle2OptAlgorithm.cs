/*
 * Runs a greedy route improvement on the first entity of the list passed to prepareRun, which must
 * be called before performSingleStep because it stores that entity and builds the three operator
 * validators. Each performSingleStep makes up to three passes through ImproveRoutes: segment
 * reversal, route exchange, then the segment reversal operator. A pass is skipped from the step
 * after one of its runs improves zero routes, which sets its done flag. These flags persist
 * between steps until reset clears them.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.revision.algorithm.greedy.b
{
	[global::IKVM.Attributes.SourceFile(null)]
	public class MultiExecutionSingle2OptAlgorithm : AbstractOptimizationAlgorithm
	{
		public const string AlgorithmTitle = "MultiExecutionSingle2OptAlgo";

		/// <summary>
		/// Call count passed to CountImprovedRoutes on every pass of either segment-reversal
		/// validator.
		/// </summary>
		private const int StandardOperatorCalls = 100;

		/// <summary>
		/// Larger call count used only for the route exchange pass.
		/// </summary>
		private const int ExchangeOperatorCalls = 500;

		/// <summary>
		/// The three validator fields stay null until prepareRun assigns them.
		/// </summary>
		private global::com.draravan.jopt.revision.@operator.a.IOperatorValidator segmentReversal;

		private global::com.draravan.jopt.revision.@operator.a.IOperatorValidator routeExchange;

		private global::com.draravan.jopt.revision.@operator.a.IOperatorValidator segmentReversalOperator;

		private bool segmentReversalDone;

		/// <summary>
		/// Also set by prepareRun when the diagnostic check rejects the entity, so the third pass
		/// never runs for that entity.
		/// </summary>
		private bool segmentReversalOperatorDone;

		private bool routeExchangeDone;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static global::org.apache.logging.log4j.Logger Log;

		[global::IKVM.Attributes.Signature("Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
		private global::java.util.List entities;

		/// <summary>
		/// Set by prepareRun to the list's first element and returned as-is by
		/// getCurrentBestEntity.
		/// </summary>
		private global::com.draravan.jopt.member.bucket.entity.IEntity currentEntity;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeStatics9()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MultiExecutionSingle2OptAlgorithm(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.framework.body.IOptimization io)
			: base(ieca, io)
		{
			this.segmentReversalDone = false;
			this.segmentReversalOperatorDone = false;
			// The route exchange starts as not done, so its branch in performSingleStep runs
			// until it improves zero routes.
			this.routeExchangeDone = false;
		}

		/// <summary>
		/// Logs the current step, delegates the counting to GreedySearchHelpers with the given call
		/// count, and returns that count. A zero result is the signal performSingleStep uses to
		/// mark a pass as done.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int ImproveRoutes(global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::com.draravan.jopt.revision.@operator.a.IOperatorValidator validator, int operatorCalls)
		{
			Log.debug(new global::java.lang.StringBuilder().append("Improving routes: Step ").append(this.getCurrentProcessStep()).append(" from ").append(this.getNumTotalIterations()).toString());
			int num = global::com.draravan.jopt.revision.algorithm.greedy.util.GreedySearchHelpers.CountImprovedRoutes(entity, validator, operatorCalls);
			Log.debug(new global::java.lang.StringBuilder().append("Improved routes ").append(num).append(" by ").append((object)global::java.lang.Object.instancehelper_getClass((object)validator)).toString());
			return num;
		}

		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
		public override global::java.util.List getDistinctEntityWorkingList()
		{
			return this.entities;
		}

		public override int getNumTotalIterations()
		{
			// Fixed total, which also appears as the "from" value in the ImproveRoutes debug
			// message.
			int num = 10000;
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void performSingleStep()
		{
			// Example: if the first step's segment reversal improves 3 routes, its flag stays
			// false. If the next step's improves 0, the flag turns true and later steps skip
			// straight to route exchange.
			if (!this.segmentReversalDone)
			{
				int num = this.ImproveRoutes(this.currentEntity, this.segmentReversal, StandardOperatorCalls);
				if (num == 0)
				{
					this.segmentReversalDone = true;
				}
			}
			if (!this.routeExchangeDone)
			{
				int num2 = this.ImproveRoutes(this.currentEntity, this.routeExchange, ExchangeOperatorCalls);
				if (num2 == 0)
				{
					this.routeExchangeDone = true;
				}
			}
			// Once all three flags are true, a step calls no operator at all.
			if (this.segmentReversalOperatorDone)
			{
				return;
			}
			int num3 = this.ImproveRoutes(this.currentEntity, this.segmentReversalOperator, StandardOperatorCalls);
			if (num3 != 0)
			{
				return;
			}
			this.segmentReversalOperatorDone = true;
		}

		public override string getTitle()
		{
			// Same text as AlgorithmTitle.
			string result = "MultiExecutionSingle2OptAlgo";
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)V")]
		public override void prepareRun(global::java.util.List l)
		{
			// Rejects null and empty lists before l.get(0) is reached.
			if (l == null || l.isEmpty())
			{
				string text = "Entities can not be empty or null.";
				throw new global::java.lang.IllegalArgumentException(text);
			}
			this.entities = l;
			// Only element 0 is worked on. The remaining entities are only kept in the list
			// returned by the working-list getters.
			this.currentEntity = (global::com.draravan.jopt.member.bucket.entity.IEntity)l.@get(0);
			// The check result is negated, so a false result marks the third pass as already done.
			this.segmentReversalOperatorDone = !global::com.draravan.jopt.framework.operators.OperatorDiagnostics.SegmentReversalCheck.test(this.currentEntity.getAllEntityElements(), this.getAssessor().getPropertyProvider());
			this.segmentReversal = new global::com.draravan.jopt.revision.@operator.a.SegmentReversal(this.getAssessor());
			this.segmentReversalOperator = new global::com.draravan.jopt.revision.@operator.a.c.SegmentReversalOperator(this.getAssessor());
			// Static initialization of RouteExchangeOperator2 is requested before its constructor
			// runs.
			global::com.draravan.jopt.revision.@operator.a.e.RouteExchangeOperator2.EnsureStaticInitialized();
			this.routeExchange = new global::com.draravan.jopt.revision.@operator.a.e.RouteExchangeOperator2(this.getAssessor());
		}

		public override void settleRun()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
		public override global::java.util.List getEntityWorkingList()
		{
			// Returns the same list reference as getDistinctEntityWorkingList, null before
			// prepareRun.
			return this.getDistinctEntityWorkingList();
		}

		public override global::com.draravan.jopt.member.bucket.entity.IEntity getCurrentBestEntity()
		{
			return this.currentEntity;
		}

		public override int getNumRepetions()
		{
			// A single repetition.
			int num = 1;
			return num;
		}

		public override global::System.String getDebugData()
		{
			string empty = global::System.String.Empty;
			return empty;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmFlavour getAlgorithmFlavour()
		{
			global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmFlavour result = global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmFlavour.heuristicInstance;
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void reset()
		{
			// This clears the two segment-reversal flags, routeExchangeDone and the step
			// counter.
			this.segmentReversalDone = false;
			this.routeExchangeDone = false;
			this.segmentReversalOperatorDone = false;
			this.setCurrentProcessStep(0);
		}

		public override void forceResortEntityWorkingList()
		{
		}

		public override global::com.draravan.jopt.revision.algorithm.heuristic.helper.operatorselection.IOperatorSelector getOperatorSelector()
		{
			// No selector is provided, so callers receive null.
			return null;
		}

		static MultiExecutionSingle2OptAlgorithm()
		{
			// The base class statics are initialized before this class's logger is created.
			AbstractOptimizationAlgorithm.InitializeStatics();
			MultiExecutionSingle2OptAlgorithm.Log = global::org.apache.logging.log4j.LogManager.getLogger(ikvm.@internal.ClassLiteral<global::com.draravan.jopt.revision.algorithm.greedy.b.MultiExecutionSingle2OptAlgorithm>.Value);
		}
	}
}
