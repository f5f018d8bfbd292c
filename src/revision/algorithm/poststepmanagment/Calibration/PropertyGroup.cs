/*
 * Treats a named list of WeightItem members as one unit. Each bulk operation walks Members and
 * edits each member through CostModifier.ApplyFunction, so every member's value is read,
 * transformed and written back on its own. ScaleMembers multiplies, ApplyConstant overwrites and
 * ApplyFunction applies a caller-supplied function. MapToValues reports each member's current
 * value as a WeightAssignment, while Evaluate scores the group against an optimization algorithm
 * through the subclass's evaluator. The nested classes only carry arguments into the private
 * static helpers.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.revision.algorithm;
using IKVM.Attributes;
using java.lang;
using java.util.function;
using java.util.stream;

namespace com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration
{


	[SourceFile(null)]
	public abstract class PropertyGroup : Object
	{
		public abstract string Name();

		[Signature("()Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/revision/algorithm/poststepmanagment/Calibration/WeightItem;>;")]
		public abstract com.google.common.collect.ImmutableList Members();

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/framework/inputplausibility/properties/PropertyProviderHelper;)Ljava/util/stream/Stream<Lcom/draravan/jopt/revision/algorithm/poststepmanagment/Calibration/WeightAssignment;>;")]
		public virtual Stream MapToValues(PropertyProviderHelper pph)
		{
			// The stream is lazy, so members are evaluated only when it is consumed, against the
			// helper's state at that time.
			return Members().stream().map(new PropertyGroup.MemberEvaluator(pph));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void ApplyConstant(PropertyProviderHelper pph, double d)
		{
			// Every member ends up at d regardless of its current value; with no members nothing
			// happens.
			Members().forEach(new PropertyGroup.ConstantApplier(pph, d));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static Double Multiply(double factor, Double value)
		{
			// Unboxes, multiplies and reboxes: a value of 2.0 with factor 0.5 gives 1.0.
			return Double.valueOf(value.doubleValue() * factor);
		}

		/// <summary>
		/// Members are cast to CostModifier, so each WeightItem in Members must also be a
		/// CostModifier.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static void ScaleMember(PropertyProviderHelper helper, double factor, WeightItem item)
		{
			((CostModifier)item).ApplyFunction(helper, new PropertyGroup.Multiplier(factor));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static WeightAssignment EvaluateMember(PropertyProviderHelper helper, WeightItem item)
		{
			return item.CreateResult(helper);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static void ApplyFunctionToMember(PropertyProviderHelper helper, Function function, WeightItem item)
		{
			((CostModifier)item).ApplyFunction(helper, function);
		}

		/// <summary>
		/// The current value is ignored; only the captured constant is returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static Double Constant(double value, Double ignored)
		{
			return Double.valueOf(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static void SetMember(PropertyProviderHelper helper, double value, WeightItem item)
		{
			((CostModifier)item).ApplyFunction(helper, new PropertyGroup.ConstantProvider(value));
		}

		/// <summary>
		/// Subclasses must override this; the body only throws AbstractMethodError.
		/// </summary>
		[Modifiers(Modifiers.Abstract)]
		[Signature("()Ljava/util/function/Function<Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;Ljava/lang/Double;>;")]
		internal virtual Function GetEvaluator()
		{
			throw new AbstractMethodError("com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.PropertyGroup.GetEvaluator()Ljava.util.function.Function;");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PropertyGroup()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual double Evaluate(IOptimizationAlgorithm ioa)
		{
			// The evaluator's boxed Double is unboxed here, so a null result fails at this call.
			return ((Double)GetEvaluator().apply(ioa)).doubleValue();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/framework/inputplausibility/properties/PropertyProviderHelper;Ljava/util/function/Function<Ljava/lang/Double;Ljava/lang/Double;>;)V")]
		public virtual void ApplyFunction(PropertyProviderHelper pph, Function f)
		{
			// Each member is transformed separately, so f receives one member's value at a time,
			// not a group total.
			Members().forEach(new PropertyGroup.FunctionApplier(pph, f));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void ScaleMembers(PropertyProviderHelper pph, double d)
		{
			// With d = 2 every member's value doubles; with d = 0 they are all zeroed.
			Members().forEach(new PropertyGroup.ScaleApplier(pph, d));
		}

		/// <summary>
		/// Maps a WeightItem to its current WeightAssignment through CreateResult.
		/// </summary>
		private sealed class MemberEvaluator : global::java.util.function.Function
		{
			private readonly PropertyProviderHelper helper;

			internal MemberEvaluator(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public object apply(object item)
			{
				return PropertyGroup.EvaluateMember(helper, (WeightItem)item);
			}
		}

		private sealed class FunctionApplier : global::java.util.function.Consumer
		{
			private readonly PropertyProviderHelper helper;

			private readonly global::java.util.function.Function function;

			internal FunctionApplier(PropertyProviderHelper helper, global::java.util.function.Function function)
			{
				this.helper = helper;
				this.function = function;
			}

			public void accept(object item)
			{
				PropertyGroup.ApplyFunctionToMember(helper, function, (WeightItem)item);
			}
		}

		/// <summary>
		/// Carries the constant into SetMember for each member.
		/// </summary>
		private sealed class ConstantApplier : global::java.util.function.Consumer
		{
			private readonly PropertyProviderHelper helper;

			private readonly double value;

			internal ConstantApplier(PropertyProviderHelper helper, double value)
			{
				this.helper = helper;
				this.value = value;
			}

			public void accept(object item)
			{
				PropertyGroup.SetMember(helper, value, (WeightItem)item);
			}
		}

		/// <summary>
		/// Captures the factor for ScaleMember, which wraps it in a Multiplier.
		/// </summary>
		private sealed class ScaleApplier : global::java.util.function.Consumer
		{
			private readonly PropertyProviderHelper helper;

			private readonly double factor;

			internal ScaleApplier(PropertyProviderHelper helper, double factor)
			{
				this.helper = helper;
				this.factor = factor;
			}

			public void accept(object item)
			{
				PropertyGroup.ScaleMember(helper, factor, (WeightItem)item);
			}
		}

		/// <summary>
		/// Function of a member's old value that returns it multiplied by the captured factor.
		/// </summary>
		private sealed class Multiplier : global::java.util.function.Function
		{
			private readonly double factor;

			internal Multiplier(double factor)
			{
				this.factor = factor;
			}

			public object apply(object value)
			{
				return PropertyGroup.Multiply(factor, (Double)value);
			}
		}

		/// <summary>
		/// Function that discards its input and returns the captured value, used to set members
		/// outright.
		/// </summary>
		private sealed class ConstantProvider : global::java.util.function.Function
		{
			private readonly double value;

			internal ConstantProvider(double value)
			{
				this.value = value;
			}

			public object apply(object input)
			{
				return PropertyGroup.Constant(value, (Double)input);
			}
		}
	}
}
