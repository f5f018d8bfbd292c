/*
 * Reads and writes one adjustable value through a pair of functions that subclasses supply:
 * GetValueFunction reads it from a PropertyProviderHelper and GetAccumulator receives the new
 * value. ApplyFunction composes the two, so f(current) becomes the new value; a doubling function,
 * for example, turns 1.5 into 3.0.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.framework.inputplausibility.properties;
using IKVM.Attributes;
using java.lang;
using java.util.function;

namespace com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration
{


	[SourceFile(null)]
	public abstract class CostModifier : Object
	{
		public abstract string Name();

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void ApplyValue(PropertyProviderHelper pph, double d)
		{
			GetAccumulator().accept(pph, Double.valueOf(d));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/framework/inputplausibility/properties/PropertyProviderHelper;Ljava/util/function/Function<Ljava/lang/Double;Ljava/lang/Double;>;)V")]
		public virtual void ApplyFunction(PropertyProviderHelper pph, Function f)
		{
			// The current value is read before the write, so f sees the value from before this
			// call.
			ApplyValue(pph, ((Double)f.apply(Double.valueOf(EvaluateValue(pph)))).doubleValue());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual WeightAssignment CreateResult(PropertyProviderHelper pph)
		{
			// The cast requires any subclass that calls this to also be a WeightItem, or the call
			// fails with a cast exception.
			return WeightAssignment.Create((WeightItem)this, EvaluateValue(pph));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual double EvaluateValue(PropertyProviderHelper pph)
		{
			return ((Double)GetValueFunction().apply(pph)).doubleValue();
		}

		[Modifiers(Modifiers.Abstract)]
		[Signature("()Ljava/util/function/Function<Lcom/draravan/jopt/framework/inputplausibility/properties/PropertyProviderHelper;Ljava/lang/Double;>;")]
		internal virtual Function GetValueFunction()
		{
			// Subclasses must override both function getters; these bodies only throw
			// AbstractMethodError.
			throw new AbstractMethodError("com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.CostModifier.GetValueFunction()Ljava.util.function.Function;");
		}

		[Modifiers(Modifiers.Abstract)]
		[Signature("()Ljava/util/function/BiConsumer<Lcom/draravan/jopt/framework/inputplausibility/properties/PropertyProviderHelper;Ljava/lang/Double;>;")]
		internal virtual BiConsumer GetAccumulator()
		{
			throw new AbstractMethodError("com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.CostModifier.GetAccumulator()Ljava.util.function.BiConsumer;");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CostModifier()
		{
		}
	}
}
