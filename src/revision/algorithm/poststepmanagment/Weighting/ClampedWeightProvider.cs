/*
 * Builds weight-transforming functions from fixed constants rather than configured limits. Each
 * function multiplies an incoming weight by a factor, raises results below 0.1 to 0.1 and caps
 * results above 1500. For the scale function, the factor is the geometric mean of the balance
 * items' ratios raised to the fixed strength 0.01, computed once when the function is created. The
 * bounded function instead multiplies by the first item's ratio on every call. The algorithm
 * passed in affects neither function, so every algorithm shares the same band.
 */
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration;

namespace com.draravan.jopt.revision.algorithm.poststepmanagment.Weighting
{

    public class ClampedWeightProvider : java.lang.Object, IPropertyFunctionFactory
    {
        /// <summary>
        /// Cap applied to a scaled weight that exceeds it.
        /// </summary>
        private const double MaxWeight = 1500d;

        private const double MinWeight = 0.1;

        /// <summary>
        /// Checked together with MaxWeight; because it is lower, any value above MaxWeight also
        /// passes this test, so the cap takes effect only above 1500.
        /// </summary>
        private const double UpperCheckWeight = 100d;

        /// <summary>
        /// Exponent on the geometric mean; ratios 2 and 8 give a mean of 4 and a factor of 4^0.01,
        /// about 1.014.
        /// </summary>
        private const double Strength = 0.01;

        private java.util.List weightAssignments;

        public ClampedWeightProvider(java.util.List l)
        {
            this.weightAssignments = l;
        }

        private static double Multiply(double f, double g)
        {
            return f * g;
        }

        /// <summary>
        /// Example with factor 1.014: weight 1000 gives 1014 and is kept; 0.05 gives about 0.0507
        /// and is raised to 0.1; 2000 gives 2028 and is capped to 1500.
        /// </summary>
        private static java.lang.Double ScaleAndClamp(double f, java.lang.Double g)
        {
            double num = g.doubleValue() * f;
            if (num < MinWeight)
            {
                num = MinWeight;
            }
            if (num > UpperCheckWeight && num > MaxWeight)
            {
                num = MaxWeight;
            }
            return java.lang.Double.valueOf(num);
        }

        private static double ToDouble(java.lang.Double f)
        {
            return f.doubleValue();
        }

        /// <summary>
        /// The factor is the first list element's ratio, so the list must be non-empty and start
        /// with a BalanceItem; the clamp is the same as in ScaleAndClamp.
        /// </summary>
        private static java.lang.Double ScaleByFirstRatio(java.util.List f, java.lang.Double g)
        {
            double num = g.doubleValue() * ((BalanceItem)f.get(0)).Ratio();
            if (num < MinWeight)
            {
                num = MinWeight;
            }
            if (num > UpperCheckWeight && num > MaxWeight)
            {
                num = MaxWeight;
            }
            return java.lang.Double.valueOf(num);
        }

        public virtual java.util.function.Function CreateScaleFunction(PropertyProviderHelper pph, IOptimizationAlgorithm ioa, WeightItem f, java.util.List l)
        {
            // Geometric mean of all item ratios, taken as the product of the ratios to the power
            // 1/size, e.g. 2 and 8 give 16^(1/2) = 4.
            double num = org.apache.commons.math3.util.FastMath.pow(((java.util.Collection)l).stream().map(new ItemWeightExtractor()).mapToDouble(new WeightValueExtractor()).reduce(new WeightProductOperator()).orElse(1d), 1d / l.size());
            double num2 = org.apache.commons.math3.util.FastMath.pow(num, Strength);
            // The factor is captured in the returned function, so later changes to the list do not
            // alter it; the helper, algorithm and weight item are not used.
            return new ScaledWeightFunction(num2);
        }

        /// <summary>
        /// Reads the list's first ratio on each apply rather than once, and ignores the algorithm,
        /// weight item and helper.
        /// </summary>
        public virtual java.util.function.Function CreateBoundedFunction(PropertyProviderHelper pph, IOptimizationAlgorithm ioa, WeightItem f, java.util.List l)
        {
            return new ListWeightFunction(l);
        }

        /// <summary>
        /// Maps each BalanceItem to its boxed ratio for the product stream.
        /// </summary>
        private sealed class ItemWeightExtractor : java.util.function.Function
        {
            internal ItemWeightExtractor()
            {
            }

            public object apply(object f)
            {
                return java.lang.Double.valueOf(((BalanceItem)f).Ratio());
            }

            public java.util.function.Function compose(java.util.function.Function function)
            {
                return java.util.function.Function.__DefaultMethods.compose(this, function);
            }

            public java.util.function.Function andThen(java.util.function.Function function)
            {
                return java.util.function.Function.__DefaultMethods.andThen(this, function);
            }
        }

        /// <summary>
        /// Unboxes the Double for the primitive reduction.
        /// </summary>
        private sealed class WeightValueExtractor : java.util.function.ToDoubleFunction
        {
            internal WeightValueExtractor()
            {
            }

            public double applyAsDouble(object f)
            {
                return ClampedWeightProvider.ToDouble((java.lang.Double)f);
            }
        }

        /// <summary>
        /// Multiplies ratios pairwise to form the product under the geometric mean.
        /// </summary>
        private sealed class WeightProductOperator : java.util.function.DoubleBinaryOperator
        {
            internal WeightProductOperator()
            {
            }

            public double applyAsDouble(double f, double g)
            {
                return ClampedWeightProvider.Multiply(f, g);
            }
        }

        /// <summary>
        /// Wraps the precomputed factor; each apply casts its argument to Double and runs
        /// ScaleAndClamp.
        /// </summary>
        private sealed class ScaledWeightFunction : java.util.function.Function
        {
            private readonly double scale;

            internal ScaledWeightFunction(double scale)
            {
                this.scale = scale;
            }

            public object apply(object f)
            {
                return ClampedWeightProvider.ScaleAndClamp(this.scale, (java.lang.Double)f);
            }

            public java.util.function.Function compose(java.util.function.Function function)
            {
                return java.util.function.Function.__DefaultMethods.compose(this, function);
            }

            public java.util.function.Function andThen(java.util.function.Function function)
            {
                return java.util.function.Function.__DefaultMethods.andThen(this, function);
            }
        }

        /// <summary>
        /// Keeps the list reference and scales each incoming Double by its first item's ratio
        /// through ScaleByFirstRatio.
        /// </summary>
        private sealed class ListWeightFunction : java.util.function.Function
        {
            private readonly java.util.List items;

            internal ListWeightFunction(java.util.List items)
            {
                this.items = items;
            }

            public object apply(object f)
            {
                return ClampedWeightProvider.ScaleByFirstRatio(this.items, (java.lang.Double)f);
            }

            public java.util.function.Function compose(java.util.function.Function function)
            {
                return java.util.function.Function.__DefaultMethods.compose(this, function);
            }

            public java.util.function.Function andThen(java.util.function.Function function)
            {
                return java.util.function.Function.__DefaultMethods.andThen(this, function);
            }
        }
    }

}
