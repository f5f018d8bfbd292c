/*
 * Subclass of the optimization algorithm base that gives every abstract member a fixed or empty
 * result. It reports the title "MY_CUSTOM_TITLE", 10000 total iterations, one repetition and the
 * construction flavour. Prepare, step, settle, reset and resort do nothing. The working-list,
 * best-entity and operator-selector getters return null.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.revision.algorithm.heuristic.helper.operatorselection;
using System.Runtime.CompilerServices;
using global::IKVM.Attributes;

namespace com.draravan.jopt.revision.algorithm
{
	[SourceFile("")]
	public class CustomTitleAlgorithm : AbstractOptimizationAlgorithm
	{
		/// <summary>
		/// Runs the base class's static setup before this type is first used.
		/// </summary>
		[HideFromJava]
		static CustomTitleAlgorithm()
		{
			AbstractOptimizationAlgorithm.InitializeStatics();
		}

		/// <summary>
		/// getTitle returns its own literal rather than this constant, so changing one leaves the
		/// other as it was.
		/// </summary>
		public const string TitleText = "MY_CUSTOM_TITLE";

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Initialize()
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CustomTitleAlgorithm(IEntityCostAssessor ieca, IOptimization io)
            : base(ieca, io)
        {
        }

		public override string getTitle()
		{
			return "MY_CUSTOM_TITLE";
		}

        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)V")]
        public override void prepareRun(java.util.List l)
        {
        }

        public override void settleRun()
        {
        }

        public override void performSingleStep()
        {
        }

        public override int getNumTotalIterations()
        {
            // A fixed count, whatever entities were passed to prepareRun.
            return 10000;
        }

        public override void reset()
        {
        }

        [Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        public override java.util.List getDistinctEntityWorkingList()
        {
            // Returns null rather than an empty list, so callers that iterate the result must
            // check for null first.
            return null;
        }

        [Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        public override java.util.List getEntityWorkingList()
        {
            return null;
        }

        public override IEntity getCurrentBestEntity()
        {
            return null;
        }

        public override int getNumRepetions()
        {
            return 1;
        }

        public override string getDebugData()
        {
            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IOptimizationAlgorithm.OptimizationAlgorithmFlavour getAlgorithmFlavour()
        {
            return IOptimizationAlgorithm.OptimizationAlgorithmFlavour.constructionInstance;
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
