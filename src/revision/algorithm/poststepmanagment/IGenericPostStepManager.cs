/*
 * Adds a typed Perform to IPostStepManager. Its first argument has type parameter T, which is
 * object here, so C# callers get no compile-time check that the argument matches T. Perform and
 * the inherited lowercase perform are distinct methods.
 */
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.revision.algorithm.poststepmanagment
{
	[global::IKVM.Attributes.SignatureAttribute("<T:Ljava/lang/Object;>Ljava/lang/Object;Lcom/draravan/jopt/revision/algorithm/postste" +
		"pmanagment/IPostStepManager;")]
	[global::IKVM.Attributes.ImplementsAttribute(new string[]{"com.draravan.jopt.revision.algorithm.poststepmanagment.IPostStepManager"})]
	[global::IKVM.Attributes.SourceFileAttribute((string)null)]
	public interface IGenericPostStepManager : global::com.draravan.jopt.revision.algorithm.poststepmanagment.IPostStepManager
	{
		[global::IKVM.Attributes.SignatureAttribute("(TT;Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;)\u0056")]
		new void Perform(object obj, global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm ioa);
	}
}
