/*
 * Represents a named, immutable group of WeightItem entries together with a Function from
 * IOptimizationAlgorithm to Double, exposed to other code through the PropertyGroup members Name,
 * Members and GetEvaluator. Instances are made in three ways: Create null-checks and copies its
 * inputs; a staged builder requires a name and a function and accepts any number of weight items;
 * and From copies another PropertyGroup. The With methods return this when nothing changes, and
 * otherwise build a new bucket through a constructor that stores its arguments as given, so each
 * method checks its own new value first. Equality and hashing cover the name, the ordered item
 * list and the function.
 */
namespace com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using com.google.common.collect;
    using java.lang;
    using java.util;
    using java.util.function;
    using javax.annotation;
    using CheckReturnValueAttribute = javax.annotation.CheckReturnValueAttribute;
    using ParametersAreNonnullByDefaultAttribute = javax.annotation.ParametersAreNonnullByDefaultAttribute;
    
    [SourceFile(null)]
    [ParametersAreNonnullByDefault]
    [CheckReturnValue]
    public sealed partial class CostBucket : PropertyGroup
    {
        /// <summary>
        /// Never null: every construction path rejects a null name before it reaches this field.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private readonly string name;
        
        /// <summary>
        /// Stored as a Guava ImmutableList, so Members can hand it out without a defensive copy.
        /// Element order is kept, and it matters for equals and hashCode.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Signature("Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/revision/algorith"
            + "m/poststepmanagment/d/w;>;")]
        private readonly ImmutableList weightItems;
        
        /// <summary>
        /// The function handed out by GetEvaluator. It is never null, for the same reason as the
        /// name.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Signature("Ljava/util/function/Function<Lcom/draravan/jopt/revision/algorithm/IOptimizat"
            + "ionAlgorithm;Ljava/lang/Double;>;")]
        private readonly Function joinedCostFunction;

        public override string Name()
        {
            return this.name;
        }
        
        /// <summary>
        /// Returns the stored list itself; because the list is immutable, callers cannot change the
        /// bucket through it.
        /// </summary>
        [Signature("()Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/revision/algorithm/pos"
            + "tstepmanagment/d/w;>;")]
        public override ImmutableList Members()
        {
            return this.weightItems;
        }

        /// <summary>
        /// Stores the three values without any check. Its callers are the With methods and the
        /// builder, each of which has already null-checked or copied the new value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/revision/algorithm/poststepmanagment/d/l;Ljava/lang/String;Lc"
            + "om/google/common/collect/ImmutableList<Lcom/draravan/jopt/revision/algorithm/post"
            + "stepmanagment/d/w;>;Ljava/util/function/Function<Lcom/draravan/jopt/revision/algori"
            + "thm/IOptimizationAlgorithm;Ljava/lang/Double;>;)V")]
        private CostBucket(CostBucket original, string name, ImmutableList weightItems, Function joinedCostFunction)
        {
            this.name = name;
            this.weightItems = weightItems;
            this.joinedCostFunction = joinedCostFunction;
        }

        /// <summary>
        /// Used by Create. Rejects a null name or function with a NullPointerException that names
        /// the field. It copies the items into an ImmutableList, which also throws on a null
        /// element, so later changes to the caller's collection do not reach the bucket.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/lang/String;Ljava/lang/Iterable<+Lcom/draravan/jopt/revision/algorithm/postst"
            + "epmanagment/d/w;>;Ljava/util/function/Function<Lcom/draravan/jopt/revision/algorit"
            + "hm/IOptimizationAlgorithm;Ljava/lang/Double;>;)V")]
        private CostBucket(string name, Iterable weightItems, Function joinedCostFunction)
        {
            this.name = (string)Objects.requireNonNull((object)name, "name");
            this.weightItems = com.google.common.collect.ImmutableList.copyOf(weightItems);
            this.joinedCostFunction = (Function)Objects.requireNonNull((object)joinedCostFunction, "joinedCostFunction");
        }

        /// <summary>
        /// The name is compared by content and the list element by element in order. The function
        /// is compared with its own equals, so two buckets match only if their functions do.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ValuesEqual(int synthetic, CostBucket other)
        {
            return String.instancehelper_equals(this.name, (object)other.name)
                && this.weightItems.equals((object)other.weightItems)
                && Object.instancehelper_equals((object)this.joinedCostFunction, (object)other.joinedCostFunction);
        }

        /// <summary>
        /// Validating factory; unlike the builder, it takes all the items as one Iterable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/lang/String;Ljava/lang/Iterable<+Lcom/draravan/jopt/revision/algorithm/postst"
            + "epmanagment/d/w;>;Ljava/util/function/Function<Lcom/draravan/jopt/revision/algorit"
            + "hm/IOptimizationAlgorithm;Ljava/lang/Double;>;)Lcom/draravan/jopt/revision/algorith"
            + "m/poststepmanagment/d/l;")]
        public static CostBucket Create(string str, Iterable i, Function f)
        {
            return new CostBucket(str, i, f);
        }

        /// <summary>
        /// Starts the staged builder at the name step. The name and then the function must follow
        /// before items can be added or Build called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static INameStep NewBuilder()
        {
            return new CostBucketBuilder((CostBucketAccess)null);
        }

        /// <summary>
        /// The PropertyGroup accessor for the joined cost function; From reads it when copying
        /// another group.
        /// </summary>
        [Signature("()Ljava/util/function/Function<Lcom/draravan/jopt/revision/algorithm/IOptimizat"
            + "ionAlgorithm;Ljava/lang/Double;>;")]
        internal override Function GetEvaluator()
        {
            return this.joinedCostFunction;
        }

        /// <summary>
        /// The null check runs before the comparison, so passing null always throws. A name equal
        /// by content returns this instance unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CostBucket WithName(string str)
        {
            string newName = (string)Objects.requireNonNull((object)str, "name");
            if (String.instancehelper_equals(this.name, (object)newName))
            {
                return this;
            }
            return new CostBucket(this, newName, this.weightItems, this.joinedCostFunction);
        }

        /// <summary>
        /// Always builds a new bucket, even when the array holds the current items. copyOf takes a
        /// copy, so later writes to the array do not affect the bucket, and a null element throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CostBucket WithWeightItems(params WeightItem[] arr)
        {
            ImmutableList items = com.google.common.collect.ImmutableList.copyOf((object[])arr);
            return new CostBucket(this, this.name, items, this.joinedCostFunction);
        }

        /// <summary>
        /// Returns this only when i is the very list object already held, as when a caller passes
        /// back Members(). An equal but distinct collection still produces a new bucket.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/revision/algorithm/poststepmanagment/d"
            + "/w;>;)Lcom/draravan/jopt/revision/algorithm/poststepmanagment/d/l;")]
        public CostBucket WithWeightItems(Iterable i)
        {
            if ((object)this.weightItems == (object)i)
            {
                return this;
            }
            ImmutableList items = com.google.common.collect.ImmutableList.copyOf(i);
            return new CostBucket(this, this.name, items, this.joinedCostFunction);
        }

        /// <summary>
        /// The identity check runs before the null check. Since the stored function is never null,
        /// a null argument always reaches requireNonNull and throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/function/Function<Lcom/draravan/jopt/revision/algorithm/IOptimiza"
            + "tionAlgorithm;Ljava/lang/Double;>;)Lcom/draravan/jopt/revision/algorithm/poststepm"
            + "anagment/d/l;")]
        public CostBucket WithJoinedCostFunction(Function f)
        {
            if ((object)this.joinedCostFunction == (object)f)
            {
                return this;
            }
            Function function = (Function)Objects.requireNonNull((object)f, "joinedCostFunction");
            return new CostBucket(this, this.name, this.weightItems, function);
        }

        /// <summary>
        /// The reference check short-circuits; otherwise only another CostBucket can be equal,
        /// however its values compare to those of another PropertyGroup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool equals([javax.annotation.Nullable] object obj)
        {
            if ((object)this == obj)
            {
                return true;
            }
            return obj is CostBucket && this.ValuesEqual(0, (CostBucket)obj);
        }

        /// <summary>
        /// Uses the same fold as BalanceItem's hash: y += (y &lt;&lt; 5) + h is y * 33 + h,
        /// starting at 5381 and wrapping on int overflow. The list hash depends on item order,
        /// which agrees with equals.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            int y = 5381;
            y += (y << 5) + String.instancehelper_hashCode(this.name);
            y += (y << 5) + this.weightItems.hashCode();
            y += (y << 5) + Object.instancehelper_hashCode((object)this.joinedCostFunction);
            return y;
        }

        /// <summary>
        /// All three fields are non-null, so omitNullValues never drops one of them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string toString()
        {
            return com.google.common.@base.MoreObjects.toStringHelper("CostBucket").omitNullValues().add("name", (object)this.name).add("weightItems", (object)this.weightItems).add("joinedCostFunction", (object)this.joinedCostFunction).toString();
        }

        /// <summary>
        /// The cast to Iterable selects the other Create overload, so this method does not call
        /// itself recursively; the validation and copy happen there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/lang/String;Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/"
            + "revision/algorithm/poststepmanagment/d/w;>;Ljava/util/function/Function<Lcom"
            + "/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;Ljava/lang/Double;>;)Lc"
            + "om/draravan/jopt/revision/algorithm/poststepmanagment/d/l;")]
        public static CostBucket Create(string str, ImmutableList il, Function f)
        {
            return CostBucket.Create(str, (Iterable)il, f);
        }

        /// <summary>
        /// A CostBucket is returned unchanged. Any other group is rebuilt from its Name, Members
        /// and GetEvaluator through the builder. A null name or evaluator from that group throws
        /// NullPointerException in the setters, and a null member throws when the items are added.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CostBucket From(PropertyGroup group)
        {
            if (group is CostBucket)
            {
                return (CostBucket)group;
            }
            return ((CostBucketBuilder)CostBucket.NewBuilder()).SetName(group.Name()).AddWeightItems2((Iterable)group.Members()).SetJoinedCostFunction(group.GetEvaluator()).Build();
        }

        /// <summary>
        /// Gives the builder access to the non-validating constructor. The access argument is
        /// always null and only distinguishes this signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Synthetic)]
        [Signature("(Lcom/draravan/jopt/revision/algorithm/poststepmanagment/d/l;Ljava/lang/String;Lc"
            + "om/google/common/collect/ImmutableList<Lcom/draravan/jopt/revision/algorithm/post"
            + "stepmanagment/d/w;>;Ljava/util/function/Function<Lcom/draravan/jopt/revision/algori"
            + "thm/IOptimizationAlgorithm;Ljava/lang/Double;>;Lcom/draravan/jopt/revision/algorithm"
            + "/poststepmanagment/d/l$a;)V")]
        internal CostBucket(CostBucket original, string name, ImmutableList weightItems, Function joinedCostFunction, CostBucketAccess access) : this(original, name, weightItems, joinedCostFunction)
        {
        }

        [SourceFile(null)]
        [Implements(new string[] { "com.draravan.jopt.revision.algorithm.poststepmanagment.d.l$a", "com.draravan.jopt.revision.algorithm.poststepmanagment.d.l$c", "com.draravan.jopt.revision.algorithm.poststepmanagment.d.l$d" })]
        public sealed partial class CostBucketBuilder : Object, IWeightItemsStep, IJoinedCostFunctionStep, INameStep
        {
            // Only the name (bit 1) and the joined cost function (bit 2) are tracked in initBits.
            // Weight items have no bit because any number of them, including none, is accepted.
            // SetName and SetJoinedCostFunction may each run once, and the Add methods any number
            // of times, appending in call order.
            private const long InitBitName = 1L;
            
            private const long InitBitJoinedCostFunction = 2L;
            
            private long initBits;

            // Collects the weight items in the order added; Build freezes them.
            private ImmutableList.Builder weightItems;
            
            // Null until SetName runs; the initBits check in Build ensures it has been set before
            // it is read.
            [javax.annotation.Nullable]
            private string name;
            
            // Null until SetJoinedCostFunction runs; Build reads it only after the initBits check
            // passes.
            [Signature("Ljava/util/function/Function<Lcom/draravan/jopt/revision/algorithm/IOptimizat"
                + "ionAlgorithm;Ljava/lang/Double;>;")]
            [javax.annotation.Nullable]
            private Function joinedCostFunction;

            // Entry point used by NewBuilder; the null argument only selects this overload.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Synthetic)]
            internal CostBucketBuilder(CostBucketAccess access) : this()
            {
            }

            // After the required-attribute check, build() copies the items gathered so far into an
            // ImmutableList, and the non-validating constructor is used because the setters have
            // already null-checked the name and the function. With no Add calls, the bucket gets
            // an empty list.
            [MethodImpl(MethodImplOptions.NoInlining)]
            public CostBucket Build()
            {
                this.CheckRequiredAttributes();
                return new CostBucket((CostBucket)null, this.name, this.weightItems.build(), this.joinedCostFunction, (CostBucketAccess)null);
            }

            // A second call throws IllegalStateException, and a null argument throws
            // NullPointerException. ANDing with -2 clears bit 1 and marks the name as present.
            [MethodImpl(MethodImplOptions.NoInlining)]
            public CostBucketBuilder SetName(string str)
            {
                CheckNotIsSet(this.IsNameSet(), "name");
                this.name = (string)Objects.requireNonNull((object)str, "name");
                this.initBits &= -2L;
                return this;
            }

            // Strict like SetName; ANDing with -3 clears bit 2, after which both required bits may
            // be clear and Build can succeed.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Signature("(Ljava/util/function/Function<Lcom/draravan/jopt/revision/algorithm/IOptimi"
                + "zationAlgorithm;Ljava/lang/Double;>;)Lcom/draravan/jopt/revision/algorithm/"
                + "poststepmanagment/d/l$b;")]
            public CostBucketBuilder SetJoinedCostFunction(Function f)
            {
                CheckNotIsSet(this.IsJoinedCostFunctionSet(), "joinedCostFunction");
                this.joinedCostFunction = (Function)Objects.requireNonNull((object)f, "joinedCostFunction");
                this.initBits &= -3L;
                return this;
            }

            // Appends every item of i after those already added. Unlike the setters, it can be
            // called repeatedly. Guava's list builder rejects a null element with
            // NullPointerException.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/revision/algorithm/poststepmana"
                + "gment/d/w;>;)Lcom/draravan/jopt/revision/algorithm/poststepmanagment/d/l$b;")]
            public CostBucketBuilder AddWeightItems2(Iterable i)
            {
                this.weightItems.addAll(i);
                return this;
            }

            // Setting initBits to 3 marks both the name (1) and the function (2) as missing, and
            // the item collector starts empty.
            [MethodImpl(MethodImplOptions.NoInlining)]
            private CostBucketBuilder()
            {
                this.initBits = 3L;
                this.weightItems = (ImmutableList.Builder)com.google.common.collect.ImmutableList.builder();
            }

            // Shared by the two setters to enforce that each required attribute is set at most
            // once.
            [MethodImpl(MethodImplOptions.NoInlining)]
            private static void CheckNotIsSet(bool isSet, string attribute)
            {
                if (isSet)
                {
                    string message = String.instancehelper_concat("Builder of CostBucket is strict, attribute is already set: ", attribute);
                    throw new java.lang.IllegalStateException(message);
                }
            }

            // A cleared bit 1 means SetName has already run.
            private bool IsNameSet()
            {
                return (this.initBits & 1L) == 0L;
            }

            // Appends one item to the end of the list being collected.
            [MethodImpl(MethodImplOptions.NoInlining)]
            public CostBucketBuilder AddWeightItem2(WeightItem item)
            {
                this.weightItems.add((object)item);
                return this;
            }

            // Appends the array's items in array order after any already added.
            [MethodImpl(MethodImplOptions.NoInlining)]
            public CostBucketBuilder AddWeightItems2(params WeightItem[] arr)
            {
                this.weightItems.add((object[])arr);
                return this;
            }

            private bool IsJoinedCostFunctionSet()
            {
                return (this.initBits & 2L) == 0L;
            }

            // A nonzero initBits means the name, the function, or both are still missing.
            [MethodImpl(MethodImplOptions.NoInlining)]
            private void CheckRequiredAttributes()
            {
                if (this.initBits != 0L)
                {
                    string message = this.FormatRequiredAttributesMessage();
                    throw new java.lang.IllegalStateException(message);
                }
            }

            // Lists the missing names in declaration order. After only SetName, initBits is 2 and
            // the message ends with [joinedCostFunction].
            [MethodImpl(MethodImplOptions.NoInlining)]
            private string FormatRequiredAttributesMessage()
            {
                ArrayList attributes = new ArrayList();
                if (!this.IsNameSet())
                {
                    ((List)attributes).add((object)"name");
                }
                if (!this.IsJoinedCostFunctionSet())
                {
                    ((List)attributes).add((object)"joinedCostFunction");
                }
                return new StringBuilder().append("Cannot build CostBucket, some of required attributes are not set ").append((object)attributes).toString();
            }

            // Interface form of SetName. It returns the next step so the compile-time order of
            // name, function, then items is kept.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Public | Modifiers.Synthetic)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public IJoinedCostFunctionStep WithName(string str)
            {
                return this.SetName(str);
            }

            // Forwards to SetJoinedCostFunction and returns the item step, where adding and Build
            // become available.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Public | Modifiers.Synthetic)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Signature("(Ljava/util/function/Function<Lcom/draravan/jopt/revision/algorithm/IOptimi"
                + "zationAlgorithm;Ljava/lang/Double;>;)Lcom/draravan/jopt/revision/algorithm/"
                + "poststepmanagment/d/l$a;")]
            public IWeightItemsStep WithJoinedCostFunction(Function f)
            {
                return this.SetJoinedCostFunction(f);
            }

            // Returns the same item step, so adding items can continue in a chain.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Public | Modifiers.Synthetic)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/revision/algorithm/poststepmana"
                + "gment/d/w;>;)Lcom/draravan/jopt/revision/algorithm/poststepmanagment/d/l$a;")]
            public IWeightItemsStep AddWeightItems(Iterable i)
            {
                return this.AddWeightItems2(i);
            }

            // Forwards the array to the builder's own array overload.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Public | Modifiers.Synthetic)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public IWeightItemsStep AddWeightItems(params WeightItem[] arr)
            {
                return this.AddWeightItems2(arr);
            }

            // Forwards a single item; the chain stays on the item step.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Public | Modifiers.Synthetic)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public IWeightItemsStep AddWeightItem(WeightItem item)
            {
                return this.AddWeightItem2(item);
            }
        }
        
        /// <summary>
        /// Its constructor throws, so no instance is ever created. A null reference of this type
        /// only selects the internal constructors of CostBucket and its builder.
        /// </summary>
        [SpecialName]
        [InnerClass(null, Modifiers.Static | Modifiers.Synthetic)]
        [EnclosingMethod(null, null, null)]
        [SourceFile(null)]
        [Modifiers(Modifiers.Super | Modifiers.Synthetic)]
        internal class CostBucketAccess : Object
        {
            internal CostBucketAccess()
            {
                throw null;
            }
        }

        /// <summary>
        /// Last step: items may be added repeatedly, each call returning this same step, and Build
        /// is available at any point, with zero items allowed.
        /// </summary>
        [SourceFile(null)]
        public interface IWeightItemsStep
        {
            IWeightItemsStep AddWeightItem(WeightItem item);

            IWeightItemsStep AddWeightItems(params WeightItem[] arr);

            [Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/revision/algorithm/poststepmanagment/d"
                + "/w;>;)Lcom/draravan/jopt/revision/algorithm/poststepmanagment/d/l$a;")]
            IWeightItemsStep AddWeightItems(Iterable i);

            CostBucket Build();
        }

        /// <summary>
        /// Second step: only the joined cost function can be given here.
        /// </summary>
        [SourceFile(null)]
        public interface IJoinedCostFunctionStep
        {
            [Signature("(Ljava/util/function/Function<Lcom/draravan/jopt/revision/algorithm/IOptimiz"
                + "ationAlgorithm;Ljava/lang/Double;>;)Lcom/draravan/jopt/revision/algorithm/pos"
                + "tstepmanagment/d/l$a;")]
            IWeightItemsStep WithJoinedCostFunction(Function f);
        }

        /// <summary>
        /// First step, returned by NewBuilder: only the name can be given.
        /// </summary>
        [SourceFile(null)]
        public interface INameStep
        {
            IJoinedCostFunctionStep WithName(string str);
        }
    }
}
