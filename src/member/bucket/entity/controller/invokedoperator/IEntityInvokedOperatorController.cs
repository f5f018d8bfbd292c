/*
 * Tracks operator invocations on an entity. It keeps the last invoked operator, the last
 * beneficial one with its cost advantage, a benefit counter and double cost values.
 */
using java.util;
using com.draravan.jopt.revision.@operator;
using IKVM.Attributes;

namespace com.draravan.jopt.member.bucket.entity.controller.invokedoperator
{
	[Implements(new string[]{"java.io.Serializable"})]
	public interface IEntityInvokedOperatorController : java.io.Serializable.__Interface
	{
		
		// Returns the same interface type.
		IEntityInvokedOperatorController copy();
		
		// Both operator getters return java.util.Optional of IOperator, so absence shows as an
		// empty Optional.
		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/revision/operator/IOperator;>;")]
		Optional getLastInvokedOperator();
		
		void  setLastInvokedOperator(com.draravan.jopt.revision.@operator.IOperator io);
		
		void  setLastJoinedCost(double d);
		
		void  setCostAfterInvocation(double d);
		
		double getCostAdvantage();
		
		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/revision/operator/IOperator;>;")]
		Optional getLastBeneficialInvokedOperator();
		
		double getLastBeneficialCostAdvantage();
		
		int getBenefitCounter();
	}
}
