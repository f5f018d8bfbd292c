using System.Runtime.CompilerServices;

namespace com.draravan.jopt.revision.@operator
{
	/// <summary>
	/// An operator with the same request bookkeeping, built on AlternateOperatorBase; RepeatedMoveOperator
	/// wraps one.
	/// </summary>
	[global::IKVM.Attributes.SourceFileAttribute((string)null)]
	public interface MoveOperator : global::com.draravan.jopt.revision.@operator.IOperator
	{
	}
}
