/*
 * Holds an immutable pairing of a CostBucket with a desired contribution, which NamedWeight
 * exposes through Target and Weight. Instances come from Of, from CopyOf, from the With methods
 * that return a changed copy, or from Builder2. Builder2 tracks which of the two required values
 * have been set and refuses to build until both are. Equality and hashing compare the bucket with
 * equals and the double by its raw bits, so the With methods return the same instance when nothing
 * would change.
 */
using System;
using System.Runtime.CompilerServices;
using com.google.common.primitives;

namespace com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration
{
    [global::javax.annotation.ParametersAreNonnullByDefault]
    [global::javax.annotation.CheckReturnValue]
    public sealed class BucketWithDesiredContribution : NamedWeight
    {
        /// <summary>
        /// Not null for instances made by Of, the With methods or Builder2, because each of those
        /// paths either checks it with requireNonNull or reuses an already checked value.
        /// </summary>
        private CostBucket costBucket;
        private double desiredContribution;

        public override CostBucket Target()
        {
            return this.costBucket;
        }

        public override double Weight()
        {
            return this.desiredContribution;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal BucketWithDesiredContribution(BucketWithDesiredContribution original, CostBucket costBucket, double desiredContribution, BucketConstructorMarker marker)
          : this(original, costBucket, desiredContribution)
        {
        }

        /// <summary>
        /// Copying constructor behind the With methods and Builder2. It does no null check, so
        /// callers must pass a bucket already known to be non-null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private BucketWithDesiredContribution(BucketWithDesiredContribution original, CostBucket costBucket, double desiredContribution)
        {
            this.costBucket = costBucket;
            this.desiredContribution = desiredContribution;
        }

        /// <summary>
        /// Used by Of. A null bucket throws NullPointerException with the message costBucket.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private BucketWithDesiredContribution(CostBucket costBucket, double desiredContribution)
        {
            this.costBucket = (CostBucket)java.util.Objects.requireNonNull(costBucket, "costBucket");
            this.desiredContribution = desiredContribution;
        }

        /// <summary>
        /// Comparing through doubleToLongBits makes two NaN values equal and keeps 0.0 and -0.0
        /// apart, the same test that WithDesiredContribution uses.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool EqualTo(int synthetic, BucketWithDesiredContribution another)
        {
            return this.costBucket.equals(another.costBucket)
                && java.lang.Double.doubleToLongBits(this.desiredContribution) == java.lang.Double.doubleToLongBits(another.desiredContribution);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Builder2 CreateBuilder()
        {
            return new Builder2((BucketConstructorMarker)null);
        }

        /// <summary>
        /// A bucket that compares == to the current one returns this without allocating. A null
        /// argument fails requireNonNull and throws NullPointerException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BucketWithDesiredContribution WithCostBucket(CostBucket costBucket)
        {
            if (this.costBucket == costBucket)
                return this;
            CostBucket newValue = (CostBucket)java.util.Objects.requireNonNull(costBucket, "costBucket");
            return new BucketWithDesiredContribution(this, newValue, this.desiredContribution);
        }

        /// <summary>
        /// The bit test decides whether anything changes: the same NaN returns this, while
        /// replacing 0.0 with -0.0 yields a new instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BucketWithDesiredContribution WithDesiredContribution(double desiredContribution)
        {
            if (java.lang.Double.doubleToLongBits(this.desiredContribution) == java.lang.Double.doubleToLongBits(desiredContribution))
                return this;
            return new BucketWithDesiredContribution(this, this.costBucket, desiredContribution);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool equals([global::javax.annotation.Nullable] object obj)
        {
            if (this == obj)
                return true;
            return obj is BucketWithDesiredContribution && this.EqualTo(0, (BucketWithDesiredContribution)obj);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            // Each step is h = h * 33 + field hash, since h + (h << 5) equals 33h. Starting from
            // 5381, the first step gives 177573 plus the bucket hash, and the next multiplies that
            // by 33 and adds the double's hash.
            int h = 5381;
            h += (h << 5) + this.costBucket.hashCode();
            h += (h << 5) + Doubles.hashCode(this.desiredContribution);
            return h;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static BucketWithDesiredContribution Of(CostBucket costBucket, double desiredContribution)
        {
            return new BucketWithDesiredContribution(costBucket, desiredContribution);
        }

        /// <summary>
        /// An argument that already is this type is returned as is. Otherwise Target and Weight are
        /// copied through Builder2, so a null instance or a null Target throws
        /// NullPointerException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static BucketWithDesiredContribution CopyOf(NamedWeight instance)
        {
            if (instance is BucketWithDesiredContribution)
                return (BucketWithDesiredContribution)instance;
            return CreateBuilder().CopyFrom(instance).Build();
        }

        /// <summary>
        /// initBits starts with bit 1 (costBucket) and bit 2 (desiredContribution) set. Each setter
        /// clears its own bit, and Build succeeds only once initBits is 0.
        /// </summary>
        public sealed class Builder2 : global::java.lang.Object
        {
            private const long InitBitCostBucket = 1L;
            private const long InitBitDesiredContribution = 2L;
            private long initBits;
            [global::javax.annotation.Nullable]
            private CostBucket costBucket;
            private double desiredContribution;

            [MethodImpl(MethodImplOptions.NoInlining)]
            private Builder2()
            {
                this.initBits = 3L;
            }

            public Builder2 SetDesiredContribution(double desiredContribution)
            {
                this.desiredContribution = desiredContribution;
                // -3L is ~2L, so only the desiredContribution bit is cleared. Calling the setter
                // again just overwrites the value.
                this.initBits &= -3L;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder2 SetCostBucket(CostBucket costBucket)
            {
                this.costBucket = (CostBucket)java.util.Objects.requireNonNull(costBucket, "costBucket");
                // -2L is ~1L, and it is applied only after the null check passes, so a rejected
                // null leaves the bit set.
                this.initBits &= -2L;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private string FormatRequiredAttributesMessage()
            {
                // Lists the names whose bits are still set. For example, after only SetCostBucket
                // initBits is 2, and the message ends with [desiredContribution].
                java.util.ArrayList attributes = new java.util.ArrayList();
                if ((this.initBits & 1L) != 0L)
                    attributes.add("costBucket");
                if ((this.initBits & 2L) != 0L)
                    attributes.add("desiredContribution");
                return "Cannot build BucketWithDesiredContribution, some of required attributes are not set " + attributes;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder2 CopyFrom(NamedWeight instance)
            {
                java.util.Objects.requireNonNull(instance, "instance");
                this.SetCostBucket(instance.Target());
                this.SetDesiredContribution(instance.Weight());
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public BucketWithDesiredContribution Build()
            {
                if (this.initBits != 0L)
                    throw new java.lang.IllegalStateException(this.FormatRequiredAttributesMessage());
                return new BucketWithDesiredContribution(null, this.costBucket, this.desiredContribution, null);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Builder2(BucketConstructorMarker marker)
              : this()
            {
            }
        }

        /// <summary>
        /// Gives the internal constructors a signature of their own; the shown callers pass null
        /// for it.
        /// </summary>
        internal class BucketConstructorMarker : global::java.lang.Object
        {
        }
    }
}
