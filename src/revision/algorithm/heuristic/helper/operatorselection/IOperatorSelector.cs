/*
 * Chooses operators. Initialize receives a List of IOperator, select returns one IOperator, update
 * takes no arguments, and getCopiedOperatorList returns a List of IOperator.
 */
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.revision.algorithm.heuristic.helper.operatorselection
{
	[global::IKVM.Attributes.SourceFileAttribute((string)null)]
	public interface IOperatorSelector
	{
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/revision/operator/IOperator;>;")]
		new global::java.util.List getCopiedOperatorList();

		new void update();

		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/draravan/jopt/revision/operator/IOperator;>;)\u0056")]
		new void Initialize(global::java.util.List l);

		new global::com.draravan.jopt.revision.@operator.IOperator select();
	}
}
