/*
 * Holds one greedy candidate: a primary and a second IOptimizationElement, a score, a weight, an
 * index, and locked and valid flags. The type is Comparable, and it declares CopyFrom, Clone,
 * Reset and Invalidate. ICandidateFactory returns this type from each of its Create methods.
 */
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.revision.algorithm.greedy.CandidateFactories
{
	[global::IKVM.Attributes.SignatureAttribute("Ljava/lang/Object;Ljava/lang/Comparable<Lcom/draravan/jopt/revision/algorithm/greedy/a/" +
		"c/c;>;")]
	[global::IKVM.Attributes.ImplementsAttribute(new string[]{"java.lang.Comparable"})]
	[global::IKVM.Attributes.SourceFileAttribute((string)null)]
	public interface ICandidate : global::java.lang.Comparable
	{
		new void SetScore(double d);

		new void SetElement(global::com.draravan.jopt.member.unit.IOptimizationElement ioe);

		// SetWeight has no matching getter in this interface, and GetValue is a double separate
		// from GetScore.
		new void SetWeight(double d);

		new void SetSecondElement(global::com.draravan.jopt.member.unit.IOptimizationElement ioe);

		new double GetScore();

		new global::com.draravan.jopt.member.unit.IOptimizationElement GetElement();

		new global::com.draravan.jopt.member.unit.IOptimizationElement GetSecondElement();

		// Callers also name the second element ToElement, GetToElement and c.
		global::com.draravan.jopt.member.unit.IOptimizationElement ToElement() => GetSecondElement();

		// These default bodies mean an implementation needs only GetSecondElement. Overriding one
		// alias leaves the other two still calling GetSecondElement.
		global::com.draravan.jopt.member.unit.IOptimizationElement GetToElement() => GetSecondElement();

		global::com.draravan.jopt.member.unit.IOptimizationElement c() => GetSecondElement();

		new void Reset();

		new int GetIndex();

		new void Invalidate();

		new void CopyFrom(global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate other);

		new global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate Clone();

		new bool IsLocked();

		new void SetLocked(bool b);

		new bool IsValid();

		new void SetValid(bool b);

		new double GetValue();

		new void SetIndex(int i);
	}
}
