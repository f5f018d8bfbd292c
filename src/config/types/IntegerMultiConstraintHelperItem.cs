/*
 * Holds an immutable list of StringIntegerPair values, exposed to JSON as "pairs", with equality,
 * hashing and text output based only on that list. Instances come from the static of factories,
 * copyOf, the withPairs methods or the nested Builder, which gathers pairs in a Guava
 * ImmutableList builder until build creates the item. Jackson reading goes through the nested Json
 * holder: its setter stores the "pairs" list, and fromJson passes that list to a Builder. The list
 * is never reassigned after construction, so each withPairs call returns a new instance.
 */
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.@base;
using com.google.common.collect;

using IKVM.Attributes;

using java.lang;
using java.util;

using javax.annotation;

using System;
using System.ComponentModel;

namespace com.draravan.jopt.config.types
{
    [SourceFileAttribute(null)]
    [ParametersAreNonnullByDefaultAttribute]
    [CheckReturnValueAttribute]
    public sealed class IntegerMultiConstraintHelperItem : AbstractOptimizationConfig.AbstractIntegerMultiConstraintHelperItem
    {
        /// <summary>
        /// The only state of an item; equals, hashCode and toString all derive from it.
        /// </summary>
        private readonly ImmutableList pairList;

        public override bool equals([Nullable] object another)
        {
            if (this == another)
                return true;
            // Any other type, including null or another subclass of the same abstract base,
            // compares unequal even with the same pairs.
            return another is IntegerMultiConstraintHelperItem && this.equalTo(0, (IntegerMultiConstraintHelperItem) another);
        }

        public override int hashCode()
        {
            // Starting from 5381, h becomes 5381 + 172192 + the list hash, so an empty list (hash
            // 1) gives 177574.
            int h = 5381;
            h += (h << 5) + this.pairList.hashCode();
            return h;
        }

        /// <summary>
        /// The first argument is ignored; only the given list is stored, without copying.
        /// </summary>
        [Signature("(Lcom/draravan/jopt/config/types/IntegerMultiConstraintHelperItem;Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/StringIntegerPair;>;)V")]
        private IntegerMultiConstraintHelperItem(IntegerMultiConstraintHelperItem imchi, ImmutableList immutableList)
        {
            this.pairList = immutableList;
        }

        [Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/StringIntegerPair;>;)V")]
        private IntegerMultiConstraintHelperItem(Iterable iterable)
        {
            // Guava's copyOf throws on null elements, so an item never holds a null pair.
            this.pairList = ImmutableList.copyOf(iterable);
        }

        public static Builder builder()
        {
            return new Builder((IntegerMultiConstraintHelperItem.ConstructorAccessMarker) null);
        }

        private bool equalTo(int num, IntegerMultiConstraintHelperItem imchi)
        {
            // List equality compares pairs element by element and in order, so the same pairs in
            // another order are unequal.
            return this.pairList.equals((object) imchi.pairList);
        }

        [Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/StringIntegerPair;>;)Lcom/draravan/jopt/config/types/IntegerMultiConstraintHelperItem;")]
        public static IntegerMultiConstraintHelperItem of(Iterable iterable)
        {
            return new IntegerMultiConstraintHelperItem(iterable);
        }

        [Signature("()Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/StringIntegerPair;>;")]
        [JsonProperty(value = "pairs")]
        public override ImmutableList pairs()
        {
            return this.pairList;
        }

        public IntegerMultiConstraintHelperItem withPairs(params StringIntegerPair[] sipArr)
        {
            // Unlike the Iterable overload, this always builds a new instance, even for identical
            // contents.
            ImmutableList immutableList = ImmutableList.copyOf((object[]) sipArr);
            return new IntegerMultiConstraintHelperItem(this, immutableList);
        }

        [Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/StringIntegerPair;>;)Lcom/draravan/jopt/config/types/IntegerMultiConstraintHelperItem;")]
        public IntegerMultiConstraintHelperItem withPairs(Iterable iterable)
        {
            // A reference check only: passing this item's own list returns the same instance and
            // skips the copy.
            if (this.pairList == iterable)
                return this;
            ImmutableList immutableList = ImmutableList.copyOf(iterable);
            return new IntegerMultiConstraintHelperItem(this, immutableList);
        }

        public override string toString()
        {
            // Produces text such as IntegerMultiConstraintHelperItem{pairs=[...]}; the list is
            // never null, so the omit-null setting does not drop it.
            return MoreObjects.toStringHelper("IntegerMultiConstraintHelperItem").omitNullValues().add("pairs", (object)this.pairList).toString();
        }

        [JsonCreator(mode = JsonCreator.Mode.DELEGATING), Obsolete, Deprecated]
        internal static IntegerMultiConstraintHelperItem fromJson(IntegerMultiConstraintHelperItem.Json json)
        {
            Builder itemBuilder = builder();
            // pairsValue starts as an empty list, so this check only matters when the setter was
            // given null, which then yields an empty item.
            if (json.pairsValue != null)
                itemBuilder.addAllPairs(json.pairsValue);
            return itemBuilder.build();
        }

        [Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/StringIntegerPair;>;)Lcom/draravan/jopt/config/types/IntegerMultiConstraintHelperItem;")]
        public static IntegerMultiConstraintHelperItem of(List list)
        {
            // The cast selects the Iterable overload so this call does not resolve back to itself.
            return of((Iterable) list);
        }

        internal static IntegerMultiConstraintHelperItem copyOf(AbstractOptimizationConfig.AbstractIntegerMultiConstraintHelperItem aimchi)
        {
            // Any other implementation of the abstract base is rebuilt from its pairs; an item of
            // this class is returned as is.
            if (!(aimchi is IntegerMultiConstraintHelperItem))
                return builder().from(aimchi).build();
            return (IntegerMultiConstraintHelperItem) aimchi;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/StringIntegerPair;>;")]
        [JsonProperty(value = "pairs")]
        public List PairsAsJavaList()
        {
            // Returns the same list object as pairs(), typed as a java.util.List and tagged with
            // the same JSON name.
            return this.pairs();
        }

        /// <summary>
        /// The marker argument is not used; this overload only forwards to the private constructor,
        /// letting Builder.build create items.
        /// </summary>
        internal IntegerMultiConstraintHelperItem(IntegerMultiConstraintHelperItem source, ImmutableList immutableList, IntegerMultiConstraintHelperItem.ConstructorAccessMarker marker) : this(source, immutableList)
        {
        }

        [SourceFileAttribute(null)]
        internal class ConstructorAccessMarker : java.lang.Object
        {
            internal ConstructorAccessMarker()
            {
                throw null;
            }
        }

        [SourceFileAttribute(null)]
        public sealed class Builder : java.lang.Object
        {
            /// <summary>
            /// Collects pairs in insertion order; duplicates are kept.
            /// </summary>
            private ImmutableList.Builder pairsBuilder;

            internal Builder(IntegerMultiConstraintHelperItem.ConstructorAccessMarker marker) : this()
            {
            }

            [Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/StringIntegerPair;>;)Lcom/draravan/jopt/config/types/IntegerMultiConstraintHelperItem$Builder;")]
            public Builder addAllPairs(Iterable iterable)
            {
                this.pairsBuilder.addAll(iterable);
                return this;
            }

            public IntegerMultiConstraintHelperItem build()
            {
                // The source argument is null because the constructor ignores it.
                return new IntegerMultiConstraintHelperItem((IntegerMultiConstraintHelperItem) null, this.pairsBuilder.build(), (IntegerMultiConstraintHelperItem.ConstructorAccessMarker) null);
            }

            internal Builder from(AbstractOptimizationConfig.AbstractIntegerMultiConstraintHelperItem aimchi)
            {
                // Throws on a null source, with "instance" as the message; the source's pairs are
                // appended after any pairs already added.
                Objects.requireNonNull((object) aimchi, "instance");
                this.addAllPairs(aimchi.pairs());
                return this;
            }

            private Builder()
            {
                this.pairsBuilder = ImmutableList.builder();
            }

            public Builder from(IntegerMultiConstraintHelperItem imchi)
            {
                return this.from((AbstractOptimizationConfig.AbstractIntegerMultiConstraintHelperItem) imchi);
            }

            public Builder addPairs(StringIntegerPair sip)
            {
                this.pairsBuilder.add((object) sip);
                return this;
            }

            public Builder addPairs(params StringIntegerPair[] sipArr)
            {
                // Adds the elements in array order; as with the single-pair overload, a null pair
                // throws.
                this.pairsBuilder.add((object[]) sipArr);
                return this;
            }

            [Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/StringIntegerPair;>;)Lcom/draravan/jopt/config/types/IntegerMultiConstraintHelperItem$Builder;")]
            [JsonProperty(value = "pairs")]
            public Builder pairs(Iterable iterable)
            {
                // Swapping in a fresh builder discards all pairs added so far, so this call
                // replaces contents while addPairs and addAllPairs append.
                this.pairsBuilder = ImmutableList.builder();
                return this.addAllPairs(iterable);
            }
        }

        [JsonDeserialize, JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.NONE), Obsolete, Deprecated, SourceFileAttribute(null)]
        internal sealed class Json : AbstractOptimizationConfig.AbstractIntegerMultiConstraintHelperItem
        {
            /// <summary>
            /// Jackson field detection is turned off on this class, so this field is filled only
            /// through setPairs.
            /// </summary>
            internal List pairsValue;

            internal Json()
            {
                this.pairsValue = ImmutableList.of();
            }

            [JsonProperty(value = "pairs")]
            [Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/StringIntegerPair;>;)V")]
            public void setPairs(List list)
            {
                // The list is stored without copying or null checks; fromJson copies it into a
                // Builder afterwards.
                this.pairsValue = list;
            }

            [Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/StringIntegerPair;>;")]
            public override List pairs()
            {
                // This holder only carries parsed data to fromJson and cannot serve the abstract
                // pairs accessor.
                throw new UnsupportedOperationException();
            }
        }
    }
}
