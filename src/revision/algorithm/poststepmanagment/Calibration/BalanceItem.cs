/*
 * Holds three contribution values as an immutable RatioMetric, together with a ratio that is
 * worked out once at construction and then served by the Ratio override. Instances come from four
 * routes: Create calls the constructor directly; the staged builder asks for the values in a fixed
 * order; From copies another RatioMetric's Value, Numerator and Denominator; and the With methods
 * derive a changed copy. A With method returns this when the new value has the same bits and
 * otherwise builds a fresh item, so the cached ratio is recomputed for every change. Equality,
 * hashing and toString cover all four values, and the doubles are compared by their bit patterns.
 */
namespace com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using com.google.common.@base;
    using com.google.common.primitives;
    using java.lang;
    using java.util;
    using javax.annotation;
    using CheckReturnValueAttribute = javax.annotation.CheckReturnValueAttribute;
    using ParametersAreNonnullByDefaultAttribute = javax.annotation.ParametersAreNonnullByDefaultAttribute;
    
    /// <summary>
    /// The class is sealed and every field is assigned only in the constructor, so a value never
    /// changes after creation, and every derived copy goes through that same constructor.
    /// </summary>
    [SourceFile(null)]
    [ParametersAreNonnullByDefault]
    [CheckReturnValue]
    public sealed class BalanceItem : RatioMetric
    {
        /// <summary>
        /// Returned by Value; it is also the first value the staged builder asks for.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private readonly double absoluteDesiredBucketContribution;
        
        /// <summary>
        /// Returned by Numerator.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private readonly double desiredBucketContribution;
        
        /// <summary>
        /// Returned by Denominator.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private readonly double currentBucketContribution;
        
        /// <summary>
        /// Holds the result of the base class's Ratio, taken in the constructor. The transient and
        /// NonSerialized markers leave it out of serialization, yet it still takes part in equals,
        /// hashCode and toString.
        /// </summary>
        [global::System.NonSerialized]
        [Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Transient)]
        private double deficiteFactor;

        /// <summary>
        /// Starts the staged builder. The return type exposes only the first step, so a caller must
        /// give the absolute desired value, then the desired value, then the current value before
        /// Build becomes reachable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IAbsoluteDesiredStep NewBuilder()
        {
            return new BalanceItemBuilder((BalanceItemAccess)null);
        }

        /// <summary>
        /// Every instance passes through here, whether it comes from Create, the builder, From or a
        /// With method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private BalanceItem(double absoluteDesired, double desired, double current)
        {
            this.absoluteDesiredBucketContribution = absoluteDesired;
            this.desiredBucketContribution = desired;
            this.currentBucketContribution = current;
            // The three contributions are assigned first, so any accessor override reached from
            // the base Ratio already returns this instance's values. The base. prefix calls the
            // base implementation directly; the override below would only return this still-unset
            // field, which is 0.0 at this point.
            this.deficiteFactor = base.Ratio();
        }

        /// <summary>
        /// Compares each double through doubleToLongBits, so two NaN values count as equal while
        /// 0.0 and -0.0 count as different. This matches hashCode, which Doubles.hashCode derives
        /// from the same bits.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ValuesEqual(int synthetic, BalanceItem other)
        {
            return java.lang.Double.doubleToLongBits(this.absoluteDesiredBucketContribution) == java.lang.Double.doubleToLongBits(other.absoluteDesiredBucketContribution)
                && java.lang.Double.doubleToLongBits(this.desiredBucketContribution) == java.lang.Double.doubleToLongBits(other.desiredBucketContribution)
                && java.lang.Double.doubleToLongBits(this.currentBucketContribution) == java.lang.Double.doubleToLongBits(other.currentBucketContribution)
                && java.lang.Double.doubleToLongBits(this.deficiteFactor) == java.lang.Double.doubleToLongBits(other.deficiteFactor);
        }
        
        /// <summary>
        /// Value, Numerator and Denominator map one to one onto the three stored contributions, and
        /// From reads them back in the same pairing when it copies another metric.
        /// </summary>
        public override double Value()
        {
            return this.absoluteDesiredBucketContribution;
        }
        
        public override double Numerator()
        {
            return this.desiredBucketContribution;
        }
        
        public override double Denominator()
        {
            return this.currentBucketContribution;
        }
        
        /// <summary>
        /// Returns the value cached at construction instead of recomputing it on each call.
        /// </summary>
        public override double Ratio()
        {
            return this.deficiteFactor;
        }

        /// <summary>
        /// Returns this instance when d has the same bit pattern as the stored value. Passing -0.0
        /// while 0.0 is stored still yields a new item, because their bits differ. A new item
        /// recomputes the cached ratio through the constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BalanceItem WithAbsoluteDesiredContribution(double d)
        {
            if (java.lang.Double.doubleToLongBits(this.absoluteDesiredBucketContribution) == java.lang.Double.doubleToLongBits(d))
            {
                return this;
            }
            return new BalanceItem(d, this.desiredBucketContribution, this.currentBucketContribution);
        }

        /// <summary>
        /// Applies the same bit-pattern shortcut as WithAbsoluteDesiredContribution but replaces
        /// only the desired contribution, keeping the other two.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BalanceItem WithDesiredContribution(double d)
        {
            if (java.lang.Double.doubleToLongBits(this.desiredBucketContribution) == java.lang.Double.doubleToLongBits(d))
            {
                return this;
            }
            return new BalanceItem(this.absoluteDesiredBucketContribution, d, this.currentBucketContribution);
        }

        /// <summary>
        /// Applies the same bit-pattern shortcut but replaces only the current contribution; the
        /// new item's ratio is recomputed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BalanceItem WithCurrentContribution(double d)
        {
            if (java.lang.Double.doubleToLongBits(this.currentBucketContribution) == java.lang.Double.doubleToLongBits(d))
            {
                return this;
            }
            return new BalanceItem(this.absoluteDesiredBucketContribution, this.desiredBucketContribution, d);
        }

        /// <summary>
        /// The reference check short-circuits the common case. Otherwise only another BalanceItem
        /// can be equal, so a different RatioMetric holding identical numbers is never equal to
        /// this one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool equals([javax.annotation.Nullable] object obj)
        {
            if ((object)this == obj)
            {
                return true;
            }
            return obj is BalanceItem && this.ValuesEqual(0, (BalanceItem)obj);
        }

        /// <summary>
        /// Folds the four field hashes as y = y * 33 + h, written as y += (y &lt;&lt; 5) + h and
        /// starting from 5381; int arithmetic wraps on overflow. When the first hash is 0, as
        /// Doubles.hashCode gives for 0.0, the first step yields 5381 * 33 = 177573.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            int y = 5381;
            y += (y << 5) + com.google.common.primitives.Doubles.hashCode(this.absoluteDesiredBucketContribution);
            y += (y << 5) + com.google.common.primitives.Doubles.hashCode(this.desiredBucketContribution);
            y += (y << 5) + com.google.common.primitives.Doubles.hashCode(this.currentBucketContribution);
            y += (y << 5) + com.google.common.primitives.Doubles.hashCode(this.deficiteFactor);
            return y;
        }

        /// <summary>
        /// All four values are primitive doubles, so omitNullValues never drops a field and every
        /// one appears in the output.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string toString()
        {
            return com.google.common.@base.MoreObjects.toStringHelper("BalanceItem").omitNullValues().add("absoluteDesiredBucketContribution", this.absoluteDesiredBucketContribution).add("desiredBucketContribution", this.desiredBucketContribution).add("currentBucketContribution", this.currentBucketContribution).add("deficiteFactor", this.deficiteFactor).toString();
        }

        /// <summary>
        /// Calls the constructor directly, so unlike Build there is no check that all three values
        /// were supplied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static BalanceItem Create(double d1, double d2, double d3)
        {
            return new BalanceItem(d1, d2, d3);
        }

        /// <summary>
        /// An existing BalanceItem is returned as is. Any other metric is copied through the
        /// builder's Set methods, which accept values in any order. The source's own Ratio is not
        /// read, so the copy's ratio comes from the constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static BalanceItem From(RatioMetric metric)
        {
            if (metric is BalanceItem)
            {
                return (BalanceItem)metric;
            }
            return ((BalanceItemBuilder)NewBuilder()).SetAbsoluteDesiredContribution(metric.Value()).SetDesiredContribution(metric.Numerator()).SetCurrentContribution(metric.Denominator()).Build();
        }

        /// <summary>
        /// Lets the nested builder reach the private constructor. The access argument is passed as
        /// null and serves only to give this overload a distinct signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Synthetic)]
        internal BalanceItem(double absoluteDesired, double desired, double current, BalanceItemAccess access)
            : this(absoluteDesired, desired, current)
        {
        }
        
        /// <summary>
        /// A mutable builder in which initBits keeps one bit for each required value still missing.
        /// Each setter clears its bit and refuses a second call, and Build succeeds only when no
        /// bits remain. The builder also implements the step interfaces, whose With methods forward
        /// to the Set methods.
        /// </summary>
        [SourceFile(null)]
        [Implements(new string[] { "com.draravan.jopt.revision.algorithm.poststepmanagment.d.j$a", "com.draravan.jopt.revision.algorithm.poststepmanagment.d.j$b", "com.draravan.jopt.revision.algorithm.poststepmanagment.d.j$d", "com.draravan.jopt.revision.algorithm.poststepmanagment.d.j$e" })]
        public sealed class BalanceItemBuilder : Object, IAbsoluteDesiredStep, IBuildStep, ICurrentStep, IDesiredStep
        {
            // The three masks are 1, 2 and 4. The constructor starts initBits at 7, their sum, and
            // the setters clear them with the complements -2, -3 and -5 respectively.
            private const long InitBitAbsoluteDesiredBucketContribution = 1L;
            
            private const long InitBitDesiredBucketContribution = 2L;
            
            private const long InitBitCurrentBucketContribution = 4L;
            
            private long initBits;
            
            private double absoluteDesiredBucketContribution;
            
            private double desiredBucketContribution;
            
            private double currentBucketContribution;

            // Entry point used by NewBuilder; the null argument only selects this overload.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Synthetic)]
            internal BalanceItemBuilder(BalanceItemAccess access)
                : this()
            {
            }

            // If any setter was skipped, throws IllegalStateException naming the missing
            // attributes. Otherwise passes the three values to the internal constructor; the
            // builder keeps its state, so calling Build again yields an equal item.
            [MethodImpl(MethodImplOptions.NoInlining)]
            public BalanceItem Build()
            {
                this.CheckRequiredAttributes();
                return new BalanceItem(this.absoluteDesiredBucketContribution, this.desiredBucketContribution, this.currentBucketContribution, (BalanceItemAccess)null);
            }

            // A second call throws IllegalStateException instead of overwriting the value. ANDing
            // with -2, which has every bit set except the lowest, clears bit 1 and marks the value
            // as present. Returns the builder so calls can chain.
            [MethodImpl(MethodImplOptions.NoInlining)]
            public BalanceItemBuilder SetAbsoluteDesiredContribution(double d)
            {
                CheckNotIsSet(this.IsAbsoluteDesiredSet(), "absoluteDesiredBucketContribution");
                this.absoluteDesiredBucketContribution = d;
                this.initBits &= -2L;
                return this;
            }

            // Strict like the other setters; ANDing with -3 clears bit 2.
            [MethodImpl(MethodImplOptions.NoInlining)]
            public BalanceItemBuilder SetDesiredContribution(double d)
            {
                CheckNotIsSet(this.IsDesiredSet(), "desiredBucketContribution");
                this.desiredBucketContribution = d;
                this.initBits &= -3L;
                return this;
            }

            // Strict like the other setters; ANDing with -5 clears bit 4, and when the other two
            // are already set initBits reaches 0 and Build can succeed.
            [MethodImpl(MethodImplOptions.NoInlining)]
            public BalanceItemBuilder SetCurrentContribution(double d)
            {
                CheckNotIsSet(this.IsCurrentSet(), "currentBucketContribution");
                this.currentBucketContribution = d;
                this.initBits &= -5L;
                return this;
            }

            // Setting initBits to 7 marks all three attributes as missing.
            [MethodImpl(MethodImplOptions.NoInlining)]
            private BalanceItemBuilder()
            {
                this.initBits = 7L;
            }

            // Shared by the three setters to enforce that each attribute is set at most once.
            [MethodImpl(MethodImplOptions.NoInlining)]
            private static void CheckNotIsSet(bool isSet, string attribute)
            {
                if (isSet)
                {
                    string message = String.instancehelper_concat("Builder of BalanceItem is strict, attribute is already set: ", attribute);
                    throw new java.lang.IllegalStateException(message);
                }
            }

            // A cleared bit means the attribute was set. With the initial 7, all three Is...Set
            // checks return false.
            private bool IsAbsoluteDesiredSet()
            {
                return (this.initBits & 1L) == 0L;
            }

            private bool IsDesiredSet()
            {
                return (this.initBits & 2L) == 0L;
            }

            private bool IsCurrentSet()
            {
                return (this.initBits & 4L) == 0L;
            }

            // A nonzero initBits means at least one required value is missing.
            [MethodImpl(MethodImplOptions.NoInlining)]
            private void CheckRequiredAttributes()
            {
                if (this.initBits != 0L)
                {
                    string message = this.FormatRequiredAttributesMessage();
                    throw new java.lang.IllegalStateException(message);
                }
            }

            // Lists the missing names in declaration order. After only
            // SetAbsoluteDesiredContribution, initBits is 6 and the message ends with
            // [desiredBucketContribution, currentBucketContribution], which is the list's own
            // string form.
            [MethodImpl(MethodImplOptions.NoInlining)]
            private string FormatRequiredAttributesMessage()
            {
                ArrayList attributes = new ArrayList();
                if (!this.IsAbsoluteDesiredSet())
                {
                    ((List)attributes).add((object)"absoluteDesiredBucketContribution");
                }
                if (!this.IsDesiredSet())
                {
                    ((List)attributes).add((object)"desiredBucketContribution");
                }
                if (!this.IsCurrentSet())
                {
                    ((List)attributes).add((object)"currentBucketContribution");
                }
                return new StringBuilder().append("Cannot build BalanceItem, some of required attributes are not set ").append((object)attributes).toString();
            }

            // Interface form of SetAbsoluteDesiredContribution. It returns the next step type so
            // the compile-time chain continues, and it is hidden from editors because callers
            // reach it through the interface.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Public | Modifiers.Synthetic)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public IDesiredStep WithAbsoluteDesiredContribution(double d)
            {
                return this.SetAbsoluteDesiredContribution(d);
            }

            // Forwards to SetDesiredContribution and returns the current-value step.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Public | Modifiers.Synthetic)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public ICurrentStep WithDesiredContribution(double d)
            {
                return this.SetDesiredContribution(d);
            }

            // Forwards to SetCurrentContribution and returns the step that exposes Build.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Public | Modifiers.Synthetic)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public IBuildStep WithCurrentContribution(double d)
            {
                return this.SetCurrentContribution(d);
            }
        }
        
        /// <summary>
        /// Its constructor throws, so no instance is ever created. A null reference of this type
        /// only selects the internal constructors of BalanceItem and its builder.
        /// </summary>
        [SpecialName]
        [InnerClass(null, Modifiers.Static | Modifiers.Synthetic)]
        [EnclosingMethod(null, null, null)]
        [SourceFile(null)]
        [Modifiers(Modifiers.Super | Modifiers.Synthetic)]
        internal class BalanceItemAccess : Object
        {
            internal BalanceItemAccess()
            {
                throw null;
            }
        }

        /// <summary>
        /// First step interface. Each step exposes only the next setter, so a chain from NewBuilder
        /// must give the absolute desired, desired and current values in that order.
        /// </summary>
        [SourceFile(null)]
        public interface IAbsoluteDesiredStep
        {
            IDesiredStep WithAbsoluteDesiredContribution(double d);
        }

        /// <summary>
        /// Final step: once all three values have been given, only Build remains.
        /// </summary>
        [SourceFile(null)]
        public interface IBuildStep
        {
            BalanceItem Build();
        }

        /// <summary>
        /// Third step: only the current contribution can be given here.
        /// </summary>
        [SourceFile(null)]
        public interface ICurrentStep
        {
            IBuildStep WithCurrentContribution(double d);
        }

        /// <summary>
        /// Second step: only the desired contribution can be given here.
        /// </summary>
        [SourceFile(null)]
        public interface IDesiredStep
        {
            ICurrentStep WithDesiredContribution(double d);
        }
    }
}
