/*
 * Two immutable value types for the calibration step are defined here, each with its own builder.
 * CurrentCostContribution holds a cost bucket plus four doubles and exposes them through the
 * EntityMetrics accessors. WeightItem pairs a name with a getter Function and a setter BiConsumer
 * and exposes them through CostModifier. Both types change only by returning new instances from
 * their With methods, compare and hash every field, and offer a From method that reuses an
 * instance of the same type or copies any other implementation through a builder. Each builder
 * tracks unset attributes in a bit mask and refuses to build while any bit remains; the WeightItem
 * builder also rejects a second assignment and, through its step interfaces, fixes the order name,
 * getter, setter.
 */
using java.util;
using java.util.function;
using javax.annotation;


#pragma warning disable 109


namespace com.draravan.jopt
{
    namespace revision
    {
        namespace algorithm
        {
            namespace poststepmanagment
            {
                namespace Calibration {
                    /// <summary>
                    /// Every parameter is treated as non-null unless marked Nullable, and callers
                    /// are expected to use return values. This matters because the With methods
                    /// leave this instance untouched and return the changed copy.
                    /// </summary>
                    [ParametersAreNonnullByDefault]
                    [CheckReturnValue]
                    public sealed class CurrentCostContribution : EntityMetrics
                    {
                        /// <summary>
                        /// Each EntityMetrics accessor returns one stored field: Items gives the
                        /// bucket, Cost the desired contribution, Limit the absolute desired
                        /// contribution, Fraction the current joined cost and Error the current
                        /// contribution. The builder's Merge reads them back in the same pairing,
                        /// so a copy made through From keeps every value in its place.
                        /// </summary>
                        public override CostBucket Items()
                        {
                            return costBucket;
                        }
                        public override double Cost()
                        {
                            return desiredContribution;
                        }
                        public override double Limit()
                        {
                            return absoluteDesiredContribution;
                        }
                        public override double Fraction()
                        {
                            return currentJoinedCost;
                        }
                        public override double Error()
                        {
                            return currentContribution;
                        }
                        /// <summary>
                        /// Passes the four doubles straight through in constructor order, so d1
                        /// becomes the value Cost returns and d4 the value Error returns. A null
                        /// bucket throws NullPointerException with the message "costBucket".
                        /// </summary>
                        public static CurrentCostContribution Create(CostBucket y, double d1, double d2, double d3, double d4)
                        {
                            return
                                new CurrentCostContribution(y, (double) d1, (double) d2
                                      , (double) d3, (double) d4);
                        }

                        /// <summary>
                        /// Validating constructor behind Create. Only the bucket is checked; any
                        /// double, including NaN or an infinity, is stored as is.
                        /// </summary>
                        private CurrentCostContribution(CostBucket y, double z, double ab, double ac, double ad)
                            : base()
                        {
                            costBucket = (CostBucket) java.util.Objects.requireNonNull(y, "costBucket");
                            desiredContribution = z;
                            absoluteDesiredContribution = ab;
                            currentJoinedCost = ac;
                            currentContribution = ad;
                        }

                        /// <summary>
                        /// Copying constructor used by the With methods and by Build. It performs
                        /// no null check, so each caller must pass a bucket that was already
                        /// checked, as WithCostBucket does with requireNonNull and Build does
                        /// through its init-bit test.
                        /// </summary>
                        private CurrentCostContribution(CurrentCostContribution y, CostBucket z, double ab, double ac, double ad, double af)
                            : base()
                        {
                            costBucket = z;
                            desiredContribution = ab;
                            absoluteDesiredContribution = ac;
                            currentJoinedCost = ad;
                            currentContribution = af;
                        }

                        /// <summary>
                        /// Compares the doubles by their bit patterns rather than with ==, so two
                        /// NaN values count as equal while 0.0 and -0.0 do not. This keeps equals
                        /// consistent with hashCode, which hashes the same bits through
                        /// Doubles.hashCode.
                        /// </summary>
                        private bool EqualTo(int y, CurrentCostContribution z)
                        {
                            return
                                !((CostBucket) costBucket).equals(z.costBucket)
                                || java.lang.Double.doubleToLongBits(desiredContribution) != java.lang.Double.doubleToLongBits(z.desiredContribution)
                                || java.lang.Double.doubleToLongBits(absoluteDesiredContribution) != java.lang.Double.doubleToLongBits(z.absoluteDesiredContribution)
                                || java.lang.Double.doubleToLongBits(currentJoinedCost) != java.lang.Double.doubleToLongBits(z.currentJoinedCost)
                                || java.lang.Double.doubleToLongBits(currentContribution) != java.lang.Double.doubleToLongBits(z.currentContribution)
                                   ? false
                                   : true;
                        }

                        public static CurrentCostContributionBuilder NewBuilder()
                        {
                            return new CurrentCostContributionBuilder();
                        }

                        /// <summary>
                        /// The identity test runs before the null check. Since the stored bucket is
                        /// never null, passing null never takes the shortcut and requireNonNull
                        /// throws. An equal but distinct bucket still produces a new instance.
                        /// </summary>
                        public CurrentCostContribution WithCostBucket(CostBucket y)
                        {
                            if ((object) costBucket == (object) y) return this;
                            CostBucket aa =
                                (CostBucket)
                                (java.util.Objects.requireNonNull(y, "costBucket"));
                            return new CurrentCostContribution(this, (CostBucket) aa, desiredContribution, absoluteDesiredContribution, currentJoinedCost, currentContribution);
                        }

                        /// <summary>
                        /// Returns this when the new value has the same bits as the stored one, so
                        /// no copy is allocated for an unchanged value. Replacing 0.0 with -0.0
                        /// does create a new instance, while replacing NaN with NaN does not.
                        /// </summary>
                        public CurrentCostContribution WithDesiredContribution(double d)
                        {
                            if (java.lang.Double.doubleToLongBits(desiredContribution) == java.lang.Double.doubleToLongBits(d))
                            {
                                return this;
                            }
                            return new CurrentCostContribution(this, (CostBucket) costBucket, d, absoluteDesiredContribution, currentJoinedCost, currentContribution);
                        }

                        /// <summary>
                        /// Same bit-pattern shortcut as WithDesiredContribution; otherwise only the
                        /// absolute desired contribution differs in the copy.
                        /// </summary>
                        public CurrentCostContribution WithAbsoluteDesiredContribution(double d)
                        {
                            if (java.lang.Double.doubleToLongBits(absoluteDesiredContribution) == java.lang.Double.doubleToLongBits(d))
                            {
                                return this;
                            }
                            return new CurrentCostContribution(this, (CostBucket) costBucket, desiredContribution, d, currentJoinedCost, currentContribution);
                        }

                        /// <summary>
                        /// Same bit-pattern shortcut; otherwise only the current joined cost
                        /// differs in the copy.
                        /// </summary>
                        public CurrentCostContribution WithCurrentJoinedCost(double d)
                        {
                            if (java.lang.Double.doubleToLongBits(currentJoinedCost) == java.lang.Double.doubleToLongBits(d))
                            {
                                return this;
                            }
                            return new CurrentCostContribution(this, (CostBucket) costBucket, desiredContribution, absoluteDesiredContribution, d, currentContribution);
                        }

                        /// <summary>
                        /// Same bit-pattern shortcut; otherwise only the current contribution
                        /// differs in the copy.
                        /// </summary>
                        public CurrentCostContribution WithCurrentContribution(double d)
                        {
                            if (java.lang.Double.doubleToLongBits(currentContribution) == java.lang.Double.doubleToLongBits(d))
                            {
                                return this;
                            }
                            return new CurrentCostContribution(this, (CostBucket) costBucket, desiredContribution, absoluteDesiredContribution, currentJoinedCost, d);
                        }

                        /// <summary>
                        /// A null argument fails the type test and gives false. Because the class
                        /// is sealed, only another CurrentCostContribution can be equal, so a
                        /// different EntityMetrics implementation with identical values never is,
                        /// even though From would turn it into an equal copy.
                        /// </summary>
                        public override bool equals([Nullable] object obj)
                        {
                            if ((object) this == obj) return true;
                            return obj is CurrentCostContribution && EqualTo(0, (CurrentCostContribution) obj);
                        }

                        
                        /// <summary>
                        /// Each step computes result = result * 33 + fieldHash, because adding
                        /// result &lt;&lt; 5 to result multiplies it by 33. The first step gives
                        /// 5381 * 33 = 177573 plus the bucket hash, and the four double hashes
                        /// follow in field order. Large values overflow int and wrap in C#'s
                        /// default unchecked context. Every field compared in EqualTo feeds in
                        /// here, so equal objects hash equally.
                        /// </summary>
                        public override int hashCode()
                        {
                            var result = 5381;
                            result += (result << 5) + ((CostBucket) costBucket).hashCode();
                            result += (result << 5) + com.google.common.primitives.Doubles.hashCode(desiredContribution);
                            result += (result << 5) + com.google.common.primitives.Doubles.hashCode(absoluteDesiredContribution);
                            result += (result << 5) + com.google.common.primitives.Doubles.hashCode(currentJoinedCost);
                            result += (result << 5) + com.google.common.primitives.Doubles.hashCode(currentContribution);

                            return result;
                        }

                        
                        /// <summary>
                        /// Produces text of the form CurrentCostContribution{costBucket=...,
                        /// desiredContribution=..., ...} with Guava's MoreObjects helper.
                        /// omitNullValues would drop null entries, but the bucket is non-null and
                        /// the doubles are boxed, so all five fields appear.
                        /// </summary>
                        public override string toString()
                        {
                            return
                                ((com.google.common.@base.MoreObjects.ToStringHelper) com.google.common.@base.MoreObjects
                                 .toStringHelper(
                                     "CurrentCostContribution")
                                 .omitNullValues()).@add("costBucket", (object) costBucket)
                                .@add("desiredContribution", desiredContribution).@add("absoluteDesiredContribution", absoluteDesiredContribution)
                                .@add("currentJoinedCost", currentJoinedCost).@add("currentContribution", currentContribution).toString();
                        }

                        /// <summary>
                        /// Returns the argument itself when it already has this type, skipping a
                        /// copy. Any other EntityMetrics is copied through a fresh builder whose
                        /// Merge sets all five attributes, so Build cannot fail on missing ones. A
                        /// null argument throws with the message "instance", and a null Items
                        /// result throws with the message "costBucket".
                        /// </summary>
                        public static CurrentCostContribution From(EntityMetrics y)
                        {
                            if (y is CurrentCostContribution) return (CurrentCostContribution) y;
                            return (CurrentCostContribution) NewBuilder().Merge(y).Build();
                        }

                        /// <summary>
                        /// Non-null in every instance built by the constructors, With methods and
                        /// builder in this class; the doubles carry no range restriction.
                        /// </summary>
                        private readonly CostBucket costBucket;
                        private readonly double desiredContribution;
                        private readonly double absoluteDesiredContribution;
                        private readonly double currentJoinedCost;
                        private readonly double currentContribution;

                        /// <summary>
                        /// Accepts the five attributes in any order and any number of times, with
                        /// later calls overwriting earlier ones; unlike the WeightItem builder it
                        /// is not strict. Build does not reset anything, so calling it again
                        /// returns another instance with the current values.
                        /// </summary>
                        public sealed class CurrentCostContributionBuilder : java.lang.Object
                        {
                            private const long InitBitCostBucket = 1L;

                            private const long InitBitDesiredContribution = 2L;

                            private const long InitBitAbsoluteDesiredContribution = 4L;

                            private const long InitBitCurrentJoinedCost = 8L;

                            private const long InitBitCurrentContribution = 16L;

                            /// <summary>
                            /// One bit per required attribute, matching the InitBit constants: 1
                            /// for the bucket, 2 desired, 4 absolute desired, 8 joined cost, 16
                            /// current contribution. A set bit means the attribute has not been
                            /// supplied yet.
                            /// </summary>
                            private long initBits;

                            /// <summary>
                            /// Stays null until WithCostBucket succeeds. Build never passes it on
                            /// while it is null, because bit 1 would still be set.
                            /// </summary>
                            [Nullable]
                            private CostBucket costBucket;

                            private double desiredContribution;

                            private double absoluteDesiredContribution;

                            private double currentJoinedCost;

                            private double currentContribution;

                            /// <summary>
                            /// Throws IllegalStateException naming every missing attribute while
                            /// any bit is still set. For example, after only WithCostBucket and
                            /// WithDesiredContribution, initBits is 31 &amp; ~1 &amp; ~2 = 28, so
                            /// the message lists absoluteDesiredContribution, currentJoinedCost and
                            /// currentContribution.
                            /// </summary>
                            public CurrentCostContribution Build()
                            {
                                if (initBits != 0L)
                                {
                                    string text = FormatRequiredAttributesMessage();
                                    throw new java.lang.IllegalStateException(
                                        text);
                                }
                                return
                                    new CurrentCostContribution(null, costBucket, desiredContribution, absoluteDesiredContribution, currentJoinedCost
                                           , currentContribution);
                            }

                            /// <summary>
                            /// Copies all five values from any EntityMetrics through its accessors,
                            /// overwriting anything set earlier and clearing every init bit. A null
                            /// Items result throws before the remaining accessors are read, leaving
                            /// the builder partly updated.
                            /// </summary>
                            public CurrentCostContributionBuilder Merge(EntityMetrics y)
                            {
                                Objects.requireNonNull(y, "instance");
                                WithCostBucket(y.Items());
                                WithDesiredContribution(y.Cost());
                                WithAbsoluteDesiredContribution(y.Limit());
                                WithCurrentJoinedCost(y.Fraction());
                                WithCurrentContribution(y.Error());
                                return this;
                            }

                            internal CurrentCostContributionBuilder()
                            {
                                // 31 is binary 11111, one bit for each of the five attributes, so
                                // a fresh builder reports all of them as missing.
                                initBits = 31L;
                            }

                            public CurrentCostContributionBuilder WithDesiredContribution(double d)
                            {
                                desiredContribution = d;
                                // -3L is the complement of 2, so this clears only the
                                // desired-contribution bit and leaves the others untouched.
                                // Clearing an already cleared bit changes nothing, so repeated
                                // calls are harmless.
                                initBits &= -3L;
                                return this;
                            }

                            public CurrentCostContributionBuilder WithCostBucket(CostBucket y)
                            {
                                // The null check comes before the bit is cleared, so a failed call
                                // leaves the bucket still marked as missing.
                                costBucket = (CostBucket) Objects.requireNonNull(y, "costBucket");
                                initBits &= -2L;
                                return this;
                            }

                            /// <summary>
                            /// Tests the bits in a fixed order, so missing names appear in
                            /// declaration order regardless of the order the setters were called.
                            /// The list is appended through ArrayList's toString, giving text such
                            /// as [currentJoinedCost, currentContribution].
                            /// </summary>
                            private string FormatRequiredAttributesMessage()
                            {
                                ArrayList arrayList = new ArrayList();
                                if ((initBits & 1L) != 0L)
                                {
                                    arrayList.add("costBucket");
                                }
                                if ((initBits & 2L) != 0L)
                                {
                                    arrayList.add("desiredContribution");
                                }
                                if ((initBits & 4L) != 0L)
                                {
                                    arrayList.add("absoluteDesiredContribution");
                                }
                                if ((initBits & 8L) != 0L)
                                {
                                    arrayList.add("currentJoinedCost");
                                }
                                if ((initBits & 16L) != 0L)
                                {
                                    arrayList.add("currentContribution");
                                }
                                return "Cannot build CurrentCostContribution, some of required attributes are not set " + arrayList;
                            }

                            public CurrentCostContributionBuilder WithAbsoluteDesiredContribution(double d)
                            {
                                absoluteDesiredContribution = d;
                                // -5L is the complement of 4, clearing only the
                                // absolute-desired-contribution bit.
                                initBits &= -5L;
                                return this;
                            }

                            public CurrentCostContributionBuilder WithCurrentJoinedCost(double d)
                            {
                                currentJoinedCost = d;
                                // -9L is the complement of 8, clearing only the
                                // current-joined-cost bit.
                                initBits &= -9L;
                                return this;
                            }

                            public CurrentCostContributionBuilder WithCurrentContribution(double d)
                            {
                                currentContribution = d;
                                // -17L is the complement of 16, clearing only the
                                // current-contribution bit. After all five setters have run,
                                // initBits reaches 0 and Build succeeds.
                                initBits &= -17L;
                                return this;
                            }
                        }
                    }


                    /// <summary>
                    /// Immutable named pair of a value getter and an accumulating setter;
                    /// GetValueFunction and GetAccumulator hand these objects to CostModifier code
                    /// unchanged. All three fields are non-null in instances built by Of, the With
                    /// methods and the builder.
                    /// </summary>
                    [ParametersAreNonnullByDefault]
                    [CheckReturnValue]
                    public sealed class WeightItem : CostModifier
                    {
                        /// <summary>
                        /// Only another WeightItem can be equal. The name is compared by string
                        /// content and the two functions by their own equals, which means reference
                        /// identity for objects that do not override it.
                        /// </summary>
                        public override bool equals([Nullable] object obj)
                        {
                            if ((object) this == obj)
                            {
                                return true;
                            }
                            return obj is WeightItem && EqualTo(0, (WeightItem) obj);
                        }

                        
                        /// <summary>
                        /// Uses the same multiply-by-33 scheme as CurrentCostContribution over
                        /// name, getter and setter in that order. The function hashes come from
                        /// their own hashCode, so equal items hash equally as long as those
                        /// functions keep equals and hashCode consistent.
                        /// </summary>
                        public override int hashCode()
                        {
                            var result = 5381;
                            result += (result << 5) + java.lang.String.instancehelper_hashCode(name);
                            result += (result << 5) + java.lang.Object.instancehelper_hashCode((object) getterFunction);
                            result += (result << 5) + java.lang.Object.instancehelper_hashCode((object) setterFunction);
                            return result;
                        }

                        
                        public override string Name()
                        {
                            return name;
                        }

                        /// <summary>
                        /// Unchecked constructor used by the With methods and the builder. Callers
                        /// have already applied requireNonNull to any value that changes.
                        /// </summary>
                        private WeightItem(WeightItem y, string z, Function ab, BiConsumer ac)
                            : base()
                        {
                            name = z;
                            getterFunction = ab;
                            setterFunction = ac;
                        }

                        /// <summary>
                        /// Validating constructor behind Of. The arguments are checked in the order
                        /// name, getter, setter, so when several are null the exception names the
                        /// first.
                        /// </summary>
                        private WeightItem(string y, Function z, BiConsumer ab)
                            : base()
                        {
                            name = (string) Objects.requireNonNull(y, "name");
                            getterFunction =
                                (Function)
                                 Objects.requireNonNull(z, "getterFunction");
                            setterFunction =
                                (BiConsumer)
                                 Objects.requireNonNull(ab, "setterFunction");
                        }
                        private bool EqualTo(int y, WeightItem z)
                        {
                            return
                                   !java.lang.String.instancehelper_equals(name, (object) z.name)
                                || !java.lang.Object.instancehelper_equals(
                                    (object) getterFunction, (object) z.getterFunction)
                                || !java.lang.Object.instancehelper_equals(
                                    (object) setterFunction, (object) z.setterFunction)
                                   ? false
                                   : true;
                        }

                        
                        /// <summary>
                        /// Returns the builder typed as its first step. Code that keeps to the
                        /// interfaces must call Name, then GetterFunction, then SetterFunction
                        /// before Build becomes available.
                        /// </summary>
                        public static IWeightItemNameStep NewBuilder()
                        {
                            return new WeightItemBuilder();
                        }

                        /// <summary>
                        /// Hands the stored getter to CostModifier code without wrapping, returning
                        /// the same object on every call.
                        /// </summary>
                        internal override Function GetValueFunction()
                        {
                            return getterFunction;
                        }

                        /// <summary>
                        /// Hands out the stored setter in the same way, so consumers accumulate
                        /// through the exact BiConsumer given at construction.
                        /// </summary>
                        internal override BiConsumer GetAccumulator()
                        {
                            return setterFunction;
                        }

                        /// <summary>
                        /// Unlike the function setters, this method runs the null check first. Its
                        /// shortcut uses content equality, so an equal but distinct string returns
                        /// this.
                        /// </summary>
                        public WeightItem WithName(string str)
                        {
                            var str2 = (string) Objects.requireNonNull(str, "name");
                            if (java.lang.String.instancehelper_equals(name, (object) str2))
                            {
                                return this;
                            }
                            return new WeightItem(this, str2, getterFunction, setterFunction);
                        }

                        /// <summary>
                        /// The identity shortcut runs before the null check, so only the same
                        /// Function object avoids a copy; an equal but distinct one still produces
                        /// a new WeightItem.
                        /// </summary>
                        public WeightItem WithGetterFunction(Function function)
                        {
                            if ((object) getterFunction == (object) function)
                            {
                                return this;
                            }
                            Function y =
                                (Function)
                                 Objects.requireNonNull(function, "getterFunction");
                            return new WeightItem(this, name, y, setterFunction);
                        }

                        /// <summary>
                        /// Same order as WithGetterFunction: the identity shortcut first, then the
                        /// null check, then a copy with only the setter replaced.
                        /// </summary>
                        public WeightItem WithSetterFunction(BiConsumer biConsumer)
                        {
                            if ((object) setterFunction == (object) biConsumer)
                            {
                                return this;
                            }
                            BiConsumer y =
                                (BiConsumer)
                                 Objects.requireNonNull(
                                     biConsumer, "setterFunction");
                            return new WeightItem(this, name, getterFunction, y);
                        }

                        
                        /// <summary>
                        /// Output has the form WeightItem{name=..., getterFunction=...,
                        /// setterFunction=...}, with each function rendered by its own toString.
                        /// </summary>
                        public override string toString()
                        {
                            return
                                ((com.google.common.@base.MoreObjects.ToStringHelper)
                                 com.google.common.@base.MoreObjects
                                 .toStringHelper("WeightItem")
                                 .omitNullValues()).@add("name", (object) name).@add("getterFunction", (object) getterFunction)
                                .@add("setterFunction", (object) setterFunction).toString();
                        }

                        
                        /// <summary>
                        /// Public shortcut around the validating constructor; all three arguments
                        /// must be non-null.
                        /// </summary>
                        public static WeightItem Of(string str, Function f, BiConsumer bc)
                        {
                            return new WeightItem(str, f, bc);
                        }

                        
                        /// <summary>
                        /// Returns the argument unchanged when it is already a WeightItem.
                        /// Otherwise it casts the step-typed builder back to WeightItemBuilder so
                        /// it can call the With methods directly. A null from any CostModifier
                        /// accessor throws NullPointerException naming that attribute.
                        /// </summary>
                        public static WeightItem From(CostModifier y)
                        {
                            if (y is WeightItem) return (WeightItem) y;
                            return
                                ((WeightItemBuilder)(object) NewBuilder()).WithName((string) y.Name())
                                .WithGetterFunction((Function) y.GetValueFunction())
                                .WithSetterFunction((BiConsumer) y.GetAccumulator()).Build();
                        }

                        private readonly string name;
                        private readonly Function getterFunction;
                        private readonly BiConsumer setterFunction;

                        /// <summary>
                        /// Strict builder: each attribute may be set exactly once, through either
                        /// its With method or its step-interface alias. A second attempt throws
                        /// IllegalStateException before the new argument is even checked for null.
                        /// </summary>
                        public sealed class WeightItemBuilder : java.lang.Object, IWeightItemBuildStep, IWeightItemGetterStep, IWeightItemSetterStep, IWeightItemNameStep
                        {
                            private const long InitBitName = 1L;

                            private const long InitBitGetterFunction = 2L;

                            private const long InitBitSetterFunction = 4L;

                            /// <summary>
                            /// Bit 1 stands for the name, 2 for the getter and 4 for the setter. A
                            /// set bit means the attribute has not been supplied yet, and the IsSet
                            /// helpers test for a cleared bit.
                            /// </summary>
                            private long initBits;

                            [Nullable]
                            private string name;

                            [Nullable]
                            private Function getterFunction;

                            [Nullable]
                            private BiConsumer setterFunction;

                            /// <summary>
                            /// CheckRequiredAttributes must run first, because the constructor
                            /// below does no null checks and each field stays null until its setter
                            /// succeeds.
                            /// </summary>
                            public WeightItem Build()
                            {
                                CheckRequiredAttributes();
                                return new WeightItem(null, name, getterFunction, setterFunction);
                            }

                            public WeightItemBuilder WithName(string str)
                            {
                                // The strictness check comes before the null check. If
                                // requireNonNull throws, the bit stays set and the name can still
                                // be supplied later.
                                CheckNotIsSet(NameIsSet(), "name");
                                name =
                                    (string) Objects.requireNonNull(str, "name");
                                initBits &= -2L;
                                return this;
                            }

                            public WeightItemBuilder WithSetterFunction(BiConsumer biConsumer)
                            {
                                CheckNotIsSet(SetterFunctionIsSet(), "setterFunction");
                                setterFunction =
                                    (BiConsumer)
                                     Objects.requireNonNull(
                                         biConsumer, "setterFunction");
                                initBits &= -5L;
                                return this;
                            }

                            public WeightItemBuilder WithGetterFunction(Function function)
                            {
                                CheckNotIsSet(GetterFunctionIsSet(), "getterFunction");
                                getterFunction =
                                    (Function)
                                     Objects.requireNonNull(
                                         function, "getterFunction");
                                initBits &= -3L;
                                return this;
                            }

                            internal WeightItemBuilder()
                            {
                                // 7 is binary 111, marking the name, getter and setter as missing.
                                initBits = 7L;
                            }

                            /// <summary>
                            /// Throws with the attribute name appended, for example "Builder of
                            /// WeightItem is strict, attribute is already set: name".
                            /// </summary>
                            private static void CheckNotIsSet(bool y, string z)
                            {
                                if (y)
                                {
                                    string ac = java.lang.String.instancehelper_concat(
                                        "Builder of WeightItem is strict, attribute is already set: ", z);
                                    throw new java.lang.IllegalStateException(ac);
                                }
                            }

                            private bool NameIsSet()
                            {
                                return (initBits & 1L) == 0L;
                            }

                            private bool GetterFunctionIsSet()
                            {
                                return (initBits & 2L) == 0L;
                            }

                            private bool SetterFunctionIsSet()
                            {
                                return (initBits & 4L) == 0L;
                            }

                            /// <summary>
                            /// Through the step interfaces every attribute is set before Build is
                            /// reachable. This check matters when the concrete builder is used
                            /// directly, as From does.
                            /// </summary>
                            private void CheckRequiredAttributes()
                            {
                                if (initBits != 0L)
                                {
                                    string text = FormatRequiredAttributesMessage();
                                    throw new java.lang.IllegalStateException(text);
                                }
                            }

                            /// <summary>
                            /// Lists missing names in the fixed order name, getterFunction,
                            /// setterFunction. With only the name set, the message ends with
                            /// [getterFunction, setterFunction].
                            /// </summary>
                            private string FormatRequiredAttributesMessage()
                            {
                                ArrayList arrayList = new ArrayList();
                                if (!NameIsSet())
                                {
                                    arrayList.add("name");
                                }
                                if (!GetterFunctionIsSet())
                                {
                                    arrayList.add("getterFunction");
                                }
                                if (!SetterFunctionIsSet())
                                {
                                    arrayList.add("setterFunction");
                                }
                                return
                                    "Cannot build WeightItem, some of required attributes are not set " + arrayList;
                            }

                            /// <summary>
                            /// Step-interface alias for WithName. Returning the same builder typed
                            /// as IWeightItemGetterStep narrows the next legal call to
                            /// GetterFunction.
                            /// </summary>
                            public IWeightItemGetterStep Name(string str)
                            {
                                return WithName(str);
                            }

                            /// <summary>
                            /// Alias for WithGetterFunction that narrows the next step to
                            /// SetterFunction.
                            /// </summary>
                            public IWeightItemSetterStep GetterFunction(Function function)
                            {
                                return WithGetterFunction(function);
                            }

                            /// <summary>
                            /// Alias for WithSetterFunction. After it, the chain exposes only
                            /// Build.
                            /// </summary>
                            public IWeightItemBuildStep SetterFunction(BiConsumer biConsumer)
                            {
                                return WithSetterFunction(biConsumer);
                            }
                        }

                        /// <summary>
                        /// Final step of the chain. Reached through SetterFunction, it finds all
                        /// three bits cleared, so CheckRequiredAttributes passes.
                        /// </summary>
                        public interface IWeightItemBuildStep
                        {
                            WeightItem Build();
                        }
                        
                        public interface IWeightItemGetterStep
                        {
                            IWeightItemSetterStep GetterFunction(Function function);
                        }

                        public interface IWeightItemNameStep
                        {
                            IWeightItemGetterStep Name(string str);
                        }

                        public interface IWeightItemSetterStep
                        {
                            IWeightItemBuildStep SetterFunction(BiConsumer biConsumer);
                        }
                    }
                }
            }
        }
    }
}
