/*
 * Pairs an entity with its warning events by handing the entity to a function supplied at
 * construction. The constructor passes the cost assessor and the optional optimization to the base
 * manager and stores that function. PairWithWarnings then applies the function and returns its
 * result as a Pair. No adjustment work happens here, and the static initializer prepares the base
 * class when this type is first used.
 */
#pragma warning disable 1591

namespace com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepOptimization
{
	[global::IKVM.Attributes.SourceFileAttribute(null)]
	[global::IKVM.Attributes.Implements(new string[] { "com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepOptimization.IEntityWarningPairer" })]
	public sealed class EntityWarningAlgorithm : global::com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepManagerBase2, global::com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepOptimization.IEntityWarningPairer
	{
		// Maps an entity to a Pair of an entity and its list of warning events; assigned in the
		// constructor and read by PairWithWarnings.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.Signature("Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/entity/IEntity;Lorg/apache/commons/la" +
			"ng3/tuple/Pair<Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<Lcom" +
			"/draravan/jopt/framework/codedefinition/IWarningEvent;>;>;>;")]
		private global::java.util.function.Function pairingFunction;



		// The body is empty, so calling this changes nothing in this class.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void ResetStatics()
		{
		}



		// An empty Optional reaches the base as a null optimization through orElse(null). The base
		// also receives a null duration.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/Optional<Lcom/draravan/jopt" +
			"/framework/body/IOptimization;>;Ljava/util/function/Function<Lcom/draravan/jopt/mem" +
			"ber/bucket/entity/IEntity;Lorg/apache/commons/lang3/tuple/Pair<Lcom/draravan/jopt/memb" +
			"er/bucket/entity/IEntity;Ljava/util/List<Lcom/draravan/jopt/framework/codedefinitio" +
			"n/IWarningEvent;>;>;>;)V")]
		public EntityWarningAlgorithm(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::java.util.Optional o, global::java.util.function.Function f)
			: base(ieca, (global::com.draravan.jopt.framework.body.IOptimization)o.orElse(null), (global::java.time.Duration)null)
		{
			pairingFunction = f;
		}



		// Leaves the given algorithm unchanged.
		protected internal override void ApplyAdjustments(global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm ioa)
		{
		}



		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;)Lorg/apache/commons/lang3/tuple/Pair<Lcom" +
			"/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<Lcom/draravan/jopt/framework/cod" +
			"edefinition/IWarningEvent;>;>;")]
		public global::org.apache.commons.lang3.tuple.Pair PairWithWarnings(global::com.draravan.jopt.member.bucket.entity.IEntity ie)
		{
			// A null result from the function is returned as null. A non-Pair result fails the
			// cast with an InvalidCastException.
			return (global::org.apache.commons.lang3.tuple.Pair)(object)pairingFunction.apply((object)ie);
		}



		// Runs the base class's InitializeBase once, before this type is first used.
		[global::IKVM.Attributes.HideFromJavaAttribute]
		static EntityWarningAlgorithm()
		{
			global::com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepManagerBase2.InitializeBase();
		}
	}
}

#pragma warning restore 1591
