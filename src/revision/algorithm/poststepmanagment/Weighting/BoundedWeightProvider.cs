/*
 * Builds functions that transform weights: each function multiplies an incoming weight by a factor
 * and clamps the product into a band. The band runs from a shared minimum up to a cap chosen by
 * algorithm type. For the scale function, the factor is the geometric mean of the balance items'
 * ratios raised to the configured strength, computed once. For the bounded function, the factor is
 * the first item's ratio, read on each call. Simulated annealing gets the SA cap and every other
 * algorithm gets the GE cap. All four limits are fixed and validated at construction, so the
 * nested functions only read them.
 */
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.revision.algorithm.heuristic.Annealing;
using com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration;

namespace com.draravan.jopt.revision.algorithm.poststepmanagment.Weighting
{

    public class BoundedWeightProvider : java.lang.Object, IPropertyFunctionFactory
    {
        /// <summary>
        /// Upper clamp for any algorithm that is not a SimulatedAnnealingAlgorithm; the list
        /// constructors set it to 1500.
        /// </summary>
        private readonly double maxGeWeight;

        /// <summary>
        /// Upper clamp for SimulatedAnnealingAlgorithm instances; the list constructors set it to
        /// 150.
        /// </summary>
        private readonly double maxSaWeight;

        /// <summary>
        /// Lower clamp shared by both functions and both algorithm kinds; it is validated to lie
        /// strictly below both caps.
        /// </summary>
        private readonly double minWeight;

        /// <summary>
        /// Exponent applied to the geometric mean; small values pull the factor toward 1, e.g. a
        /// mean of 4 with strength 0.001 gives about 1.0014.
        /// </summary>
        private readonly double strength;

        /// <summary>
        /// Takes strength, GE cap, SA cap and minimum in that order; any non-positive value, or a
        /// minimum not strictly below both caps, raises IllegalStateException.
        /// </summary>
        public BoundedWeightProvider(double d1, double d2, double d3, double d4)
        {
            this.maxGeWeight = d2;
            this.maxSaWeight = d3;
            this.minWeight = d4;
            this.strength = d1;
            if (d1 <= 0d)
            {
                throw new java.lang.IllegalStateException("Strength needs to be positive and greater zero.");
            }
            if (d2 <= 0d)
            {
                throw new java.lang.IllegalStateException("Max GE Weigth needs to be positive and greater zero.");
            }
            if (d3 <= 0d)
            {
                throw new java.lang.IllegalStateException("Max SA Weigth needs to be positive and greater zero.");
            }
            if (d4 <= 0d)
            {
                throw new java.lang.IllegalStateException("Min Weight needs to be positive and greater zero.");
            }
            // Guarantees minWeight is below both caps, so the two-step clamp never meets
            // conflicting bounds.
            if (d4 >= d3 || d4 >= d2)
            {
                throw new java.lang.IllegalStateException("Min Weight needs to be smaller than GE and SA Weight.");
            }
        }

        /// <summary>
        /// The list argument is not read; only the strength d is taken, with caps 1500 (GE) and 150
        /// (SA) and minimum 0.001.
        /// </summary>
        public BoundedWeightProvider(java.util.List l, double d)
            : this(d, 1500d, 150d, 0.001)
        {
        }

        private static double Multiply(double f, double g)
        {
            return f * g;
        }

        /// <summary>
        /// Multiplies weight h by factor f and clamps the result to [minWeight, g]. Example with f
        /// = 2 and g = 150: h = 800 gives 1600, capped to 150; h = 0.0001 gives 0.0002, raised to
        /// 0.001 under the default minimum.
        /// </summary>
        private java.lang.Double ScaleAndClamp(double f, double g, java.lang.Double h)
        {
            double num = h.doubleValue() * f;
            if (num < this.minWeight)
            {
                num = this.minWeight;
            }
            if (num > g)
            {
                num = g;
            }
            return java.lang.Double.valueOf(num);
        }

        private static double ToDouble(java.lang.Double f)
        {
            return f.doubleValue();
        }

        /// <summary>
        /// Same clamp as ScaleAndClamp, but the factor is the ratio of the first list element, so
        /// the list must be non-empty and start with a BalanceItem; later items are ignored.
        /// </summary>
        private java.lang.Double ScaleByFirstRatio(java.util.List f, double g, java.lang.Double h)
        {
            double num = h.doubleValue() * ((BalanceItem)f.get(0)).Ratio();
            if (num < this.minWeight)
            {
                num = this.minWeight;
            }
            if (num > g)
            {
                num = g;
            }
            return java.lang.Double.valueOf(num);
        }

        /// <summary>
        /// Delegates to the list constructor with strength 0.001, which keeps the scale factor very
        /// close to 1.
        /// </summary>
        public BoundedWeightProvider(java.util.List l)
            : this(l, 0.001)
        {
        }

        public virtual java.util.function.Function CreateScaleFunction(PropertyProviderHelper pph, IOptimizationAlgorithm ioa, WeightItem f, java.util.List l)
        {
            // Geometric mean of the item ratios, for example 2 and 8 give (2*8)^(1/2) = 4. With an
            // empty list the divisor is taken as 1, so the mean is pow(1, 1) = 1.
            double num = org.apache.commons.math3.util.FastMath.pow(((java.util.Collection)l).stream().map(new ItemWeightReader()).mapToDouble(new WeightValueReader()).reduce(new WeightProductReducer()).orElse(1d), 1d / System.Math.Max(1, l.size()));
            // Dampens the mean by the strength exponent, e.g. a mean of 4 with strength 0.5 gives
            // a factor of 2.
            double num2 = org.apache.commons.math3.util.FastMath.pow(num, this.strength);
            // The cap is chosen once here by algorithm type and stored in the returned function;
            // the helper and weight item are not used.
            return new BoundedScaleFunction(this, num2, !(ioa is SimulatedAnnealingAlgorithm) ? this.maxGeWeight : this.maxSaWeight);
        }

        /// <summary>
        /// Keeps a reference to the list and reads its first item on every apply call, so a later
        /// change to that item's ratio affects later results.
        /// </summary>
        public virtual java.util.function.Function CreateBoundedFunction(PropertyProviderHelper pph, IOptimizationAlgorithm ioa, WeightItem f, java.util.List l)
        {
            return new BoundedListFunction(this, l, !(ioa is SimulatedAnnealingAlgorithm) ? this.maxGeWeight : this.maxSaWeight);
        }

        /// <summary>
        /// Maps a BalanceItem to its ratio boxed as a Double, the first stage of the product
        /// stream.
        /// </summary>
        private sealed class ItemWeightReader : java.util.function.Function
        {
            internal ItemWeightReader()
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
        /// Unboxes the Double so the stream can be reduced as primitives.
        /// </summary>
        private sealed class WeightValueReader : java.util.function.ToDoubleFunction
        {
            internal WeightValueReader()
            {
            }

            public double applyAsDouble(object f)
            {
                return BoundedWeightProvider.ToDouble((java.lang.Double)f);
            }
        }

        /// <summary>
        /// Multiplies ratios pairwise to form the product under the geometric mean.
        /// </summary>
        private sealed class WeightProductReducer : java.util.function.DoubleBinaryOperator
        {
            internal WeightProductReducer()
            {
            }

            public double applyAsDouble(double f, double g)
            {
                return BoundedWeightProvider.Multiply(f, g);
            }
        }

        /// <summary>
        /// Holds the precomputed factor and cap; each apply casts its argument to Double and passes
        /// it through ScaleAndClamp.
        /// </summary>
        private sealed class BoundedScaleFunction : java.util.function.Function
        {
            private readonly BoundedWeightProvider owner;

            private readonly double scale;

            private readonly double maxWeight;

            internal BoundedScaleFunction(BoundedWeightProvider owner, double scale, double maxWeight)
            {
                this.owner = owner;
                this.scale = scale;
                this.maxWeight = maxWeight;
            }

            public object apply(object f)
            {
                return this.owner.ScaleAndClamp(this.scale, this.maxWeight, (java.lang.Double)f);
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
        /// Each apply passes the stored list, the cap and the incoming Double weight to
        /// ScaleByFirstRatio.
        /// </summary>
        private sealed class BoundedListFunction : java.util.function.Function
        {
            private readonly BoundedWeightProvider owner;

            private readonly java.util.List items;

            private readonly double maxWeight;

            internal BoundedListFunction(BoundedWeightProvider owner, java.util.List items, double maxWeight)
            {
                this.owner = owner;
                this.items = items;
                this.maxWeight = maxWeight;
            }

            public object apply(object f)
            {
                return this.owner.ScaleByFirstRatio(this.items, this.maxWeight, (java.lang.Double)f);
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
