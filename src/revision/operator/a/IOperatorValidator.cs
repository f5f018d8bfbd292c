using System.Runtime.CompilerServices;

namespace com.draravan.jopt.revision.@operator.a
{
	/// <summary>
	/// Checks whether an operator may run on an entity between two int positions.
	/// </summary>
	[global::IKVM.Attributes.SourceFileAttribute((string)null)]
	public interface IOperatorValidator
	{
		new bool IsAllowed(global::com.draravan.jopt.member.bucket.entity.IEntity ie, int i1, int i2);

		// The same check under its other name; the implementations provide IsAllowed.
		new bool CanApply(global::com.draravan.jopt.member.bucket.entity.IEntity ie, int i1, int i2) => IsAllowed(ie, i1, i2);
	}
}
