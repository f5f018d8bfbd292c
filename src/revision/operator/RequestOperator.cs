using System.Runtime.CompilerServices;

namespace com.draravan.jopt.revision.@operator
{
	/// <summary>
	/// An operator called through request, which records the joined cost before invoke and marks
	/// the operator on the result entities (OperatorBase); RepeatedOperator wraps one.
	/// </summary>
	[global::IKVM.Attributes.SourceFileAttribute((string)null)]
	public interface RequestOperator : global::com.draravan.jopt.revision.@operator.IOperator
	{
	}
}
