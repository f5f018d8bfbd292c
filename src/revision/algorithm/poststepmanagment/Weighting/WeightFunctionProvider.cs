/*
 * Builds per-item weight functions that multiply an incoming value by a factor and keep the result
 * between 0.001 and a cap. The cap is 150 for SimulatedAnnealingAlgorithm and 1500 for any other
 * algorithm. CreateWeightFunction fixes the factor at creation as the geometric mean of the
 * balance items' Ratio() raised to 0.01. CreateBoundedFunction instead reads the first balance
 * item's Ratio() on every call. Unlike StrengthWeightProvider, it applies no per-item limit, and
 * its strength and bounds are fixed.
 */
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.revision.algorithm;
using com.draravan.jopt.revision.algorithm.heuristic.Annealing;
using com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration;
using java.lang;
using java.util;
using java.util.function;
using org.apache.commons.math3.util;

namespace com.draravan.jopt.revision.algorithm.poststepmanagment.Weighting
{
	public class WeightFunctionProvider : Object, IPropertyFunctionFactory
	{
		private const double MaxGeWeight = 1500.0;

		private const double MaxSaWeight = 150.0;

		private const double MinWeight = 0.001;

		private List weightAssignments;

		public WeightFunctionProvider(List weightAssignments)
		{
			this.weightAssignments = weightAssignments;
		}

		private static double Multiply(double left, double right)
		{
			return left * right;
		}

		/// <summary>
		/// Applies the floor first, then the cap. With scale 1.014 and cap 150, a value of 200
		/// gives 202.8 and returns 150, and a value of 0 returns 0.001.
		/// </summary>
		private static Double Clamp(double scale, double maxWeight, Double value)
		{
			double weight = value.doubleValue() * scale;
			if (weight < 0.001)
			{
				weight = 0.001;
			}
			if (weight > maxWeight)
			{
				weight = maxWeight;
			}
			return Double.valueOf(weight);
		}

		private static double Unbox(Double value)
		{
			return value.doubleValue();
		}

		/// <summary>
		/// Reads the first balance item on each call, so an empty list makes get(0) throw; a value
		/// of 50 with ratio 2 gives 100.
		/// </summary>
		private static Double ClampByRatio(List balanceItems, double maxWeight, Double value)
		{
			double weight = value.doubleValue() * ((BalanceItem)balanceItems.get(0)).Ratio();
			if (weight < 0.001)
			{
				weight = 0.001;
			}
			if (weight > maxWeight)
			{
				weight = maxWeight;
			}
			return Double.valueOf(weight);
		}

		/// <summary>
		/// Ratios 2 and 8 give geometric mean 4 and scale 4^0.01 ≈ 1.014; an empty list reduces to
		/// the orElse value 1.0 before the root is taken.
		/// </summary>
		public virtual Function CreateWeightFunction(PropertyProviderHelper propertyHelper, IOptimizationAlgorithm algorithm, WeightItem weightItem, List balanceItems)
		{
			double geometricMean = FastMath.pow(((Collection)balanceItems).stream().map((Function)new ItemCostExtractor()).mapToDouble((ToDoubleFunction)new UnboxCostMapper()).reduce((DoubleBinaryOperator)new ProductReducer()).orElse(1.0), 1.0 / (double)balanceItems.size());
			double scale = FastMath.pow(geometricMean, 0.01);
			double maxWeight;
			// Lower cap for simulated annealing, higher cap for every other algorithm.
			if (algorithm is SimulatedAnnealingAlgorithm)
			{
				maxWeight = 150.0;
			}
			else
			{
				maxWeight = 1500.0;
			}
			return (Function)new ClampingFunction(scale, maxWeight);
		}

		/// <summary>
		/// Computes no factor here; the returned function reads the ratio itself when applied.
		/// </summary>
		public virtual Function CreateBoundedFunction(PropertyProviderHelper propertyHelper, IOptimizationAlgorithm algorithm, WeightItem weightItem, List balanceItems)
		{
			double maxWeight;
			if (algorithm is SimulatedAnnealingAlgorithm)
			{
				maxWeight = 150.0;
			}
			else
			{
				maxWeight = 1500.0;
			}
			return new ListClampingFunction(balanceItems, maxWeight);
		}

		private sealed class ItemCostExtractor : Function
		{
			internal ItemCostExtractor()
			{
			}

			public object apply(object item)
			{
				return Double.valueOf(((BalanceItem)item).Ratio());
			}

			Function Function.compose(Function other)
			{
				return Function.__DefaultMethods.compose((Function)this, other);
			}

			Function Function.andThen(Function other)
			{
				return Function.__DefaultMethods.andThen((Function)this, other);
			}
		}

		private sealed class UnboxCostMapper : ToDoubleFunction
		{
			internal UnboxCostMapper()
			{
			}

			public double applyAsDouble(object value)
			{
				return WeightFunctionProvider.Unbox((Double)value);
			}
		}

		/// <summary>
		/// Pairwise product of the ratios, used for the geometric mean.
		/// </summary>
		private sealed class ProductReducer : DoubleBinaryOperator
		{
			internal ProductReducer()
			{
			}

			public double applyAsDouble(double left, double right)
			{
				return WeightFunctionProvider.Multiply(left, right);
			}
		}

		/// <summary>
		/// Holds the scale and cap fixed at creation and applies Clamp to each boxed value.
		/// </summary>
		private sealed class ClampingFunction : Function
		{
			private readonly double scale;

			private readonly double maxWeight;

			internal ClampingFunction(double scale, double maxWeight)
			{
				this.scale = scale;
				this.maxWeight = maxWeight;
			}

			public object apply(object value)
			{
				return WeightFunctionProvider.Clamp(scale, maxWeight, (Double)value);
			}

			Function Function.compose(Function other)
			{
				return Function.__DefaultMethods.compose((Function)this, other);
			}

			Function Function.andThen(Function other)
			{
				return Function.__DefaultMethods.andThen((Function)this, other);
			}
		}

		/// <summary>
		/// Holds the balance-item list by reference, so a change to the ratio of its first item
		/// affects later results.
		/// </summary>
		private sealed class ListClampingFunction : Function
		{
			private readonly List balanceItems;

			private readonly double maxWeight;

			internal ListClampingFunction(List balanceItems, double maxWeight)
			{
				this.balanceItems = balanceItems;
				this.maxWeight = maxWeight;
			}

			public object apply(object value)
			{
				return WeightFunctionProvider.ClampByRatio(balanceItems, maxWeight, (Double)value);
			}

			Function Function.compose(Function other)
			{
				return Function.__DefaultMethods.compose((Function)this, other);
			}

			Function Function.andThen(Function other)
			{
				return Function.__DefaultMethods.andThen((Function)this, other);
			}
		}
	}
}
