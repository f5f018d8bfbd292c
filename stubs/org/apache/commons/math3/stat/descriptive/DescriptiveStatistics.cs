// Stand-in for org.apache.commons.math3.stat.descriptive.DescriptiveStatistics (Apache Commons Math 3).
using MathNet.Numerics.Statistics;

namespace org.apache.commons.math3.stat.descriptive
{
    // Holds the values it was made with; each statistic is NaN when there are none.
    public class DescriptiveStatistics : java.lang.Object
    {
        private readonly System.Collections.Generic.List<double> values = new();

        public DescriptiveStatistics(double[] initialDoubleArray) { if (initialDoubleArray != null) values.AddRange(initialDoubleArray); }

        public virtual double getMean() => values.Mean();
        public virtual double getGeometricMean() => values.GeometricMean();
        // The bias-corrected (n - 1) standard deviation; 0 for a single value.
        public virtual double getStandardDeviation() => values.Count == 1 ? 0.0 : values.StandardDeviation();
        public virtual double getMin() => Extreme(-1);
        public virtual double getMax() => Extreme(1);

        // As math3's Min/Max: NaN values are passed over unless all are NaN.
        private double Extreme(int sign)
        {
            double r = double.NaN;
            foreach (double d in values)
                if (double.IsNaN(r) || (sign < 0 ? d < r : d > r)) r = d;
            return r;
        }
    }
}
