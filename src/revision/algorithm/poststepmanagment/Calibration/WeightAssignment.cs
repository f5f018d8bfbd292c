/*
 * Holds one weight item together with its desired contribution; value equality and hashing cover
 * both fields.
 */
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration
{
    /// <summary>
    /// Immutable WeightedContribution: a weight item and the share it should take, as
    /// CostModifier.CreateResult reads it off the properties. Equality compares the item and the
    /// share's bits.
    /// </summary>
    public sealed class WeightAssignment : WeightedContribution
    {
        private readonly WeightItem weightItem;
        private readonly double desiredContribution;

        private WeightAssignment(WeightItem y, double d)
        {
            // A null item throws a NullPointerException with the message "weightItem"; the
            // contribution is not checked and may be any double, including NaN.
            weightItem = (WeightItem)java.util.Objects.requireNonNull(y, "weightItem");
            desiredContribution = d;
        }

        public static WeightAssignment Create(WeightItem y, double d)
        {
            return new WeightAssignment(y, d);
        }

        public override WeightItem WeightItem()
        {
            return weightItem;
        }

        public override double DesiredContribution()
        {
            return desiredContribution;
        }

        public override bool equals(object obj)
        {
            if ((object)this == obj) return true;
            // Comparing bit patterns makes NaN equal to NaN but 0.0 unequal to -0.0, which agrees
            // with Doubles.hashCode.
            return obj is WeightAssignment other && weightItem.equals(other.weightItem)
                && java.lang.Double.doubleToLongBits(desiredContribution) == java.lang.Double.doubleToLongBits(other.desiredContribution);
        }

        public override int hashCode()
        {
            // Each step computes result * 33 + hash, since result plus result shifted by 5 is 33 *
            // result. The seed becomes 5381 * 33 = 177573 plus the item hash.
            var result = 5381;
            result += (result << 5) + weightItem.hashCode();
            result += (result << 5) + com.google.common.primitives.Doubles.hashCode(desiredContribution);
            return result;
        }

        public override string toString()
        {
            return com.google.common.@base.MoreObjects.toStringHelper("WeightAssignment").omitNullValues().@add("weightItem", (object)weightItem).@add("desiredContribution", desiredContribution).toString();
        }
    }
}
