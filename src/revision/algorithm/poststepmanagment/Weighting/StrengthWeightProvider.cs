/*
 * Builds per-item weight functions that scale an incoming value, keep it between a floor and a
 * cap, and then hold it at or below a limit taken from the matching weight assignment.
 * CreateWeightFunction scales by the geometric mean of the balance items' Ratio() raised to the
 * strength. CreateBoundedFunction scales by the first balance item's Ratio(). Both pick the cap by
 * whether the algorithm is a SimulatedAnnealingAlgorithm. The returned functions keep references
 * to this provider and to the balance-item list and look up the limit on every call, so later
 * changes to either list show up in their results.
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
	public class StrengthWeightProvider : Object, IPropertyFunctionFactory
	{
		/// <summary>
		/// Cap for any algorithm that is not a SimulatedAnnealingAlgorithm; defaults to 1500.
		/// </summary>
		private double maxGeWeight;

		/// <summary>
		/// Cap for SimulatedAnnealingAlgorithm; defaults to 150.
		/// </summary>
		private double maxSaWeight;

		/// <summary>
		/// Floor applied before the cap and the limit; the constructor requires it to be below both
		/// caps.
		/// </summary>
		private double minWeight;

		/// <summary>
		/// Exponent applied to the geometric mean; for a positive mean, smaller values keep the
		/// scale closer to 1.
		/// </summary>
		private double strength;

		/// <summary>
		/// Assignments searched by item name for the upper limit; the caller's list is stored as
		/// given.
		/// </summary>
		private List weightAssignments;

		/// <summary>
		/// Uses the default strength of 0.01.
		/// </summary>
		public StrengthWeightProvider(List weightAssignments)
			: this(weightAssignments, 0.01)
		{
		}

		/// <summary>
		/// Uses the default bounds: GE cap 1500, SA cap 150 and floor 0.001.
		/// </summary>
		public StrengthWeightProvider(List weightAssignments, double strength)
			: this(weightAssignments, strength, 1500.0, 150.0, 0.001)
		{
		}

		/// <summary>
		/// Checks run in order and throw IllegalStateException on the first failure. The strength,
		/// both caps and the floor must each exceed zero, and the floor must be strictly below both
		/// caps, so a floor of 150 with an SA cap of 150 is rejected.
		/// </summary>
		public StrengthWeightProvider(List weightAssignments, double strength, double maxGeWeight, double maxSaWeight, double minWeight)
		{
			// Set before validation and replaced by the caller's list once every check passes.
			this.weightAssignments = (List)new ArrayList();
			if (strength <= 0.0)
			{
				string message = "Strength needs to be positive and greater zero.";
				throw new IllegalStateException(message);
			}
			if (maxGeWeight <= 0.0)
			{
				string message = "Max GE Weigth needs to be positive and greater zero.";
				throw new IllegalStateException(message);
			}
			if (maxSaWeight <= 0.0)
			{
				string message = "Max SA Weigth needs to be positive and greater zero.";
				throw new IllegalStateException(message);
			}
			if (minWeight <= 0.0)
			{
				string message = "Min Weight needs to be positive and greater zero.";
				throw new IllegalStateException(message);
			}
			if (minWeight >= maxSaWeight || minWeight >= maxGeWeight)
			{
				string message = "Min Weight needs to be smaller than GE and SA Weight.";
				throw new IllegalStateException(message);
			}
			this.weightAssignments = weightAssignments;
			this.maxGeWeight = maxGeWeight;
			this.maxSaWeight = maxSaWeight;
			this.minWeight = minWeight;
			this.strength = strength;
		}

		private static double Multiply(double left, double right)
		{
			return left * right;
		}

		/// <summary>
		/// Take scale 1.014, SA cap 150 and a limit of 60: a value of 200 becomes 202.8, is capped
		/// to 150 and is then replaced by 60. The limit check comes last, so a limit below the
		/// floor is returned unchanged.
		/// </summary>
		private Double ClampWithLimit(double scale, double maxWeight, WeightItem weightItem, List balanceItems, Double value)
		{
			double weight = value.doubleValue() * scale;
			if (weight < this.minWeight)
			{
				weight = this.minWeight;
			}
			if (weight > maxWeight)
			{
				weight = maxWeight;
			}
			// Looked up on every call, so the result follows the current assignments and the
			// current first balance item.
			Optional limit = this.FindWeightLimit(weightItem, balanceItems);
			if (limit.isPresent())
			{
				Double limitValue = (Double)limit.get();
				if (weight > limitValue.doubleValue())
				{
					return limitValue;
				}
			}
			return Double.valueOf(weight);
		}

		private static bool MatchesName(WeightItem weightItem, WeightAssignment assignment)
		{
			// Exact, case-sensitive string equality of the two item names.
			return String.instancehelper_equals(assignment.WeightItem().Name(), weightItem.Name());
		}

		/// <summary>
		/// Uses the first assignment whose item name matches. With a desired contribution of 0.2
		/// and a first-balance-item Numerator of 3, the limit is 0.2 × 3 × 100 = 60. The result is
		/// empty when there are no assignments or none matches; a match with an empty balance list
		/// makes get(0) throw.
		/// </summary>
		private Optional FindWeightLimit(WeightItem weightItem, List balanceItems)
		{
			if (!this.weightAssignments.isEmpty())
			{
				Optional match = ((Collection)this.weightAssignments).stream().filter((Predicate)new KeyMatchFilter(weightItem)).findFirst();
				if (match.isPresent())
				{
					WeightAssignment assignment = (WeightAssignment)match.get();
					double desiredContribution = assignment.DesiredContribution();
					return Optional.of((object)Double.valueOf(desiredContribution * ((BalanceItem)balanceItems.get(0)).Numerator() * 100.0));
				}
			}
			return Optional.empty();
		}

		private static double Unbox(Double value)
		{
			return value.doubleValue();
		}

		/// <summary>
		/// Same floor, cap and limit sequence as ClampWithLimit, but the factor is the first
		/// balance item's Ratio(), read on each call, so balanceItems must not be empty.
		/// </summary>
		private Double ClampByRatioWithLimit(List balanceItems, double maxWeight, WeightItem weightItem, Double value)
		{
			double weight = value.doubleValue() * ((BalanceItem)balanceItems.get(0)).Ratio();
			if (weight < this.minWeight)
			{
				weight = this.minWeight;
			}
			if (weight > maxWeight)
			{
				weight = maxWeight;
			}
			Optional limit = this.FindWeightLimit(weightItem, balanceItems);
			if (limit.isPresent())
			{
				Double limitValue = (Double)limit.get();
				if (weight > limitValue.doubleValue())
				{
					return limitValue;
				}
			}
			return Double.valueOf(weight);
		}

		/// <summary>
		/// Ratios 2 and 8 give product 16, geometric mean 16^(1/2) = 4 and, at strength 0.01, scale
		/// 4^0.01 ≈ 1.014. The scale is fixed here when the function is created, while the limit is
		/// looked up on each call.
		/// </summary>
		public virtual Function CreateWeightFunction(PropertyProviderHelper propertyHelper, IOptimizationAlgorithm algorithm, WeightItem weightItem, List balanceItems)
		{
			double geometricMean = FastMath.pow(((Collection)balanceItems).stream().map((Function)new ItemCostExtractor()).mapToDouble((ToDoubleFunction)new UnboxCostMapper()).reduce((DoubleBinaryOperator)new ProductReducer()).orElse(1.0), 1.0 / (double)balanceItems.size());
			double scale = FastMath.pow(geometricMean, this.strength);
			double maxWeight;
			// Simulated annealing gets the lower cap and every other algorithm the higher one.
			if (algorithm is SimulatedAnnealingAlgorithm)
			{
				maxWeight = this.maxSaWeight;
			}
			else
			{
				maxWeight = this.maxGeWeight;
			}
			return (Function)new ClampingFunction(this, scale, maxWeight, weightItem, balanceItems);
		}

		/// <summary>
		/// Computes no factor here; the returned function reads the first balance item's ratio each
		/// time it is applied.
		/// </summary>
		public virtual Function CreateBoundedFunction(PropertyProviderHelper propertyHelper, IOptimizationAlgorithm algorithm, WeightItem weightItem, List balanceItems)
		{
			double maxWeight;
			if (algorithm is SimulatedAnnealingAlgorithm)
			{
				maxWeight = this.maxSaWeight;
			}
			else
			{
				maxWeight = this.maxGeWeight;
			}
			return (Function)new ListClampingFunction(this, balanceItems, maxWeight, weightItem);
		}

		/// <summary>
		/// Keeps assignments whose item name equals the captured item's name; the boolean
		/// combinators delegate to Predicate.__DefaultMethods.
		/// </summary>
		private sealed class KeyMatchFilter : Predicate
		{
			private readonly WeightItem weightItem;

			internal KeyMatchFilter(WeightItem weightItem)
			{
				this.weightItem = weightItem;
			}

			public bool test(object item)
			{
				return StrengthWeightProvider.MatchesName(weightItem, (WeightAssignment)item);
			}

			Predicate Predicate.and(Predicate other)
			{
				return Predicate.__DefaultMethods.and((Predicate)this, other);
			}

			Predicate Predicate.negate()
			{
				return Predicate.__DefaultMethods.negate((Predicate)this);
			}

			Predicate Predicate.or(Predicate other)
			{
				return Predicate.__DefaultMethods.or((Predicate)this, other);
			}
		}

		/// <summary>
		/// Maps a balance item to its boxed Ratio() for the geometric-mean product.
		/// </summary>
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
				return StrengthWeightProvider.Unbox((Double)value);
			}
		}

		/// <summary>
		/// Multiplies ratios pairwise; with no items the reduce is empty and orElse supplies 1.0.
		/// </summary>
		private sealed class ProductReducer : DoubleBinaryOperator
		{
			internal ProductReducer()
			{
			}

			public double applyAsDouble(double left, double right)
			{
				return StrengthWeightProvider.Multiply(left, right);
			}
		}

		/// <summary>
		/// The function handed to callers; each apply unboxes the value and delegates to
		/// ClampWithLimit with the scale, cap, item and list captured at creation.
		/// </summary>
		private sealed class ClampingFunction : Function
		{
			private readonly StrengthWeightProvider provider;

			private readonly double scale;

			private readonly double maxWeight;

			private readonly WeightItem weightItem;

			private readonly List balanceItems;

			internal ClampingFunction(StrengthWeightProvider provider, double scale, double maxWeight, WeightItem weightItem, List balanceItems)
			{
				this.provider = provider;
				this.scale = scale;
				this.maxWeight = maxWeight;
				this.weightItem = weightItem;
				this.balanceItems = balanceItems;
			}

			public object apply(object value)
			{
				return provider.ClampWithLimit(scale, maxWeight, weightItem, balanceItems, (Double)value);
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
		/// Counterpart for CreateBoundedFunction, delegating each value to ClampByRatioWithLimit.
		/// </summary>
		private sealed class ListClampingFunction : Function
		{
			private readonly StrengthWeightProvider provider;

			private readonly List balanceItems;

			private readonly double maxWeight;

			private readonly WeightItem weightItem;

			internal ListClampingFunction(StrengthWeightProvider provider, List balanceItems, double maxWeight, WeightItem weightItem)
			{
				this.provider = provider;
				this.balanceItems = balanceItems;
				this.maxWeight = maxWeight;
				this.weightItem = weightItem;
			}

			public object apply(object value)
			{
				return provider.ClampByRatioWithLimit(balanceItems, maxWeight, weightItem, (Double)value);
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
