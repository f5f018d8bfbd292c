/*
 * Builds numeric functions for post-step weighting. Each method takes a PropertyProviderHelper,
 * the IOptimizationAlgorithm, a WeightItem and a list, and returns a java.util.function.Function
 * from Double to Double. CreateWeightFunction and CreateScaleFunction default to each other, while
 * CreateBoundedFunction has no default.
 */
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.revision.algorithm.poststepmanagment.Weighting
{
	[global::IKVM.Attributes.SourceFileAttribute((string)null)]
	public interface IPropertyFunctionFactory
	{
		/// <summary>
		/// Passes all four arguments unchanged to CreateScaleFunction, so on a factory that
		/// overrides only CreateScaleFunction this call returns exactly what that override returns.
		/// The Function is raw on the C# side: apply takes and returns object, and values travel as
		/// boxed java.lang.Double.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/framework/inputplausibility/properties/PropertyProviderHelper;Lcom" +
			"/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;Lcom/draravan/jopt/revision/algori" +
			"thm/poststepmanagment/d/w;Ljava/util/List<Lcom/draravan/jopt/revision/algorithm/po" +
			"ststepmanagment/d/j;>;)Ljava/util/function/Function<Ljava/lang/Double;Ljava/lang" +
			"/Double;>;")]
		new global::java.util.function.Function CreateWeightFunction(global::com.draravan.jopt.framework.inputplausibility.properties.PropertyProviderHelper pph, global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm ioa, global::com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.WeightItem weightItem, global::java.util.List l) => CreateScaleFunction(pph, ioa, weightItem, l);

		// The same function under its other name; each factory implements one of the two.
		global::java.util.function.Function CreateScaleFunction(global::com.draravan.jopt.framework.inputplausibility.properties.PropertyProviderHelper pph, global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm ioa, global::com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.WeightItem weightItem, global::java.util.List l) => CreateWeightFunction(pph, ioa, weightItem, l);

		/// <summary>
		/// Has no default body, so every implementation must provide it.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/framework/inputplausibility/properties/PropertyProviderHelper;Lcom" +
			"/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;Lcom/draravan/jopt/revision/algori" +
			"thm/poststepmanagment/d/w;Ljava/util/List<Lcom/draravan/jopt/revision/algorithm/po" +
			"ststepmanagment/d/j;>;)Ljava/util/function/Function<Ljava/lang/Double;Ljava/lang" +
			"/Double;>;")]
		new global::java.util.function.Function CreateBoundedFunction(global::com.draravan.jopt.framework.inputplausibility.properties.PropertyProviderHelper pph, global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm ioa, global::com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.WeightItem weightItem, global::java.util.List l);
	}
}
