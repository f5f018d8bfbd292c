/*
 * Holds an immutable relation between one master node id and a list of related node ids, together
 * with a relation type and a relation mode, and provides the ways to create, copy, compare and
 * read it from JSON. Instances come from the static of factories, from copyOf, or from the nested
 * Builder, whose build hands itself to a private constructor. Each with method returns this when
 * nothing changes and otherwise a new instance that shares the unchanged fields. Jackson reads
 * JSON into the nested Json holder first; fromJson then copies its non-null fields into a Builder,
 * so the Builder's required-field checks also apply to parsed JSON.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using com.draravan.jopt.member.unit.relation.node2node;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.@base;
using com.google.common.collect;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.util;
using javax.annotation;

namespace com.draravan.jopt.config.types
{
    [JsonIgnoreProperties(ignoreUnknown = true)]
    [ParametersAreNonnullByDefault]
    [CheckReturnValue]
    public sealed partial class NodeRelation : AbstractOptimizationConfig.AbstractNodeRelation
    {
        /// <summary>
        /// Required and never null once built: the Builder demands it, and the of constructor and
        /// withMasterNodeId reject null.
        /// </summary>
        private readonly string masterNodeId_Renamed;
        /// <summary>
        /// Guava immutable list, so no with method or caller can change it after construction; it
        /// may be empty.
        /// </summary>
        private readonly ImmutableList relatedNodeIds_Renamed;
        private readonly NodeRelationType type_Renamed;
        /// <summary>
        /// When a Builder never sets it, the constructor fills it from the base type's
        /// relationMode(), so it is never null after construction.
        /// </summary>
        private readonly AbstracNode2NodeRelation.RelationMode mode;

        [JsonProperty("masterNodeId")]
        public override string masterNodeId()
        {
            return masterNodeId_Renamed;
        }

        /// <summary>
        /// Through the alias and ACCEPT_SINGLE_VALUE_AS_ARRAY, JSON may use "relatedNodeId" or
        /// "relatedNodeIds" and give one string instead of an array; a single "a" is read as ["a"].
        /// </summary>
        [Signature("()Lcom/google/common/collect/ImmutableList<Ljava/lang/String;>;")]
        [JsonProperty("relatedNodeIds")]
        [JsonAlias(new string[] { "relatedNodeId" })]
        [JsonFormat(with = new JsonFormat.Feature[] { JsonFormat.Feature.ACCEPT_SINGLE_VALUE_AS_ARRAY })]
        public override ImmutableList relatedNodeIds()
        {
            return relatedNodeIds_Renamed;
        }

        [JsonProperty("type")]
        public override NodeRelationType type()
        {
            return type_Renamed;
        }

        [JsonProperty("relationMode")]
        public override AbstracNode2NodeRelation.RelationMode relationMode()
        {
            return mode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NodeRelation withMasterNodeId(string masterNodeId)
        {
            // The null check comes before the equality test, so null is rejected even though
            // equals could handle it.
            string newValue = (string)Objects.requireNonNull((object)masterNodeId, "masterNodeId");
            if (String.instancehelper_equals(masterNodeId_Renamed, (object)newValue))
            {
                return this;
            }

            // The list, type and mode are passed by reference; the list needs no copy because it
            // is immutable.
            return new NodeRelation(this, newValue, relatedNodeIds_Renamed, type_Renamed, mode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NodeRelation withRelatedNodeIds(params string[] elements)
        {
            // Always builds a new instance, even when the elements match the current list; copyOf
            // takes a snapshot, so later changes to the array do not reach this object.
            ImmutableList newValue = ImmutableList.copyOf((object[])elements);
            return new NodeRelation(this, masterNodeId_Renamed, newValue, type_Renamed, mode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/lang/Iterable<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/NodeRelation;")]
        public NodeRelation withRelatedNodeIds(Iterable elements)
        {
            // This is a reference test only: it returns this just when the caller passes back the
            // very list instance held here, and any other iterable, even one with equal contents,
            // gives a new instance.
            if ((object)relatedNodeIds_Renamed == (object)elements)
            {
                return this;
            }

            ImmutableList newValue = ImmutableList.copyOf(elements);
            return new NodeRelation(this, masterNodeId_Renamed, newValue, type_Renamed, mode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NodeRelation withType(NodeRelationType type)
        {
            // The equality test runs before the null check, so a null type is stopped by
            // requireNonNull on the next step.
            if (type_Renamed == type)
            {
                return this;
            }

            NodeRelationType newValue = (NodeRelationType)Objects.requireNonNull((object)type, "type");
            return new NodeRelation(this, masterNodeId_Renamed, relatedNodeIds_Renamed, newValue, mode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NodeRelation withRelationMode(AbstracNode2NodeRelation.RelationMode relationMode)
        {
            // Unlike withType, this validates first and then compares, so a null mode is always
            // rejected.
            AbstracNode2NodeRelation.RelationMode newValue = (AbstracNode2NodeRelation.RelationMode)Objects.requireNonNull((object)relationMode, "relationMode");
            if (mode == newValue)
            {
                return this;
            }

            return new NodeRelation(this, masterNodeId_Renamed, relatedNodeIds_Renamed, type_Renamed, newValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override bool equals([javax.annotation.Nullable]object obj)
        {
            if (this == obj)
            {
                return true;
            }

            // A cheap reference check first, then a field-by-field comparison through equalTo;
            // objects of any other class, including other implementations of the base type, are
            // never equal to this.
            return obj is NodeRelation && equalTo(0, (NodeRelation)obj);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool equalTo(int synthetic, NodeRelation another)
        {
            // All four fields take part; the list comparison is ordered and element-wise, so
            // ["a","b"] and ["b","a"] differ.
            return String.instancehelper_equals(masterNodeId_Renamed, (object)another.masterNodeId_Renamed)
                && relatedNodeIds_Renamed.equals((object)another.relatedNodeIds_Renamed)
                && Object.instancehelper_equals((object)type_Renamed, (object)another.type_Renamed)
                && mode.equals((object)another.mode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override int hashCode()
        {
            // Each field folds in as num = num * 33 + fieldHash, since num + (num << 5) equals 33
            // * num. With the start value 5381, the first step gives 177573 + hash(masterNodeId).
            // Overflow wraps in the default unchecked context.
            int num = 5381;
            num += (num << 5) + String.instancehelper_hashCode(masterNodeId_Renamed);
            num += (num << 5) + relatedNodeIds_Renamed.hashCode();
            num += (num << 5) + Object.instancehelper_hashCode((object)type_Renamed);
            // Uses the same four fields as equalTo, so equal instances always have equal hash
            // codes.
            return num + ((num << 5) + mode.hashCode());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override string toString()
        {
            // Produces text such as NodeRelation{masterNodeId=m, relatedNodeIds=[a, b], type=...,
            // relationMode=...}; omitNullValues drops any field that is null.
            return com.google.common.@base.MoreObjects.toStringHelper("NodeRelation").omitNullValues().@add("masterNodeId", (object)masterNodeId_Renamed).@add("relatedNodeIds", (object)relatedNodeIds_Renamed).@add("type", (object)type_Renamed).@add("relationMode", (object)mode).toString();
        }

        /// <summary>
        /// Jackson's entry point: it first fills a Json holder from the input and then passes it
        /// here. Only non-null values are copied into a Builder, so a missing masterNodeId or type
        /// makes build throw IllegalStateException, and a missing relationMode leads to the
        /// fallback in the Builder-based constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Obsolete]
        [Deprecated]
        [JsonCreator(mode = JsonCreator.Mode.DELEGATING)]
        internal static NodeRelation fromJson(Json json)
        {
            Builder builder = NodeRelation.builder();
            if (json.masterNodeId_Renamed != null)
            {
                builder.masterNodeId(json.masterNodeId_Renamed);
            }

            // The Json holder starts with an empty list, so this branch is skipped only when the
            // input sets the list to null explicitly, and the result then has no related ids.
            if ((object)json.relatedNodeIds_Renamed != null)
            {
                builder.addAllRelatedNodeIds(json.relatedNodeIds_Renamed);
            }

            if (json.type_Renamed != null)
            {
                builder.type(json.type_Renamed);
            }

            if ((object)json.mode != null)
            {
                builder.relationMode(json.mode);
            }

            return builder.build();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/lang/String;Ljava/lang/Iterable<Ljava/lang/String;>;Lcom/draravan/jopt/config/types/NodeRelationType;Lcom/draravan/jopt/member/unit/relation/node2node/AbstracNode2NodeRelation$RelationMode;)Lcom/draravan/jopt/config/types/NodeRelation;")]
        public static NodeRelation of(string masterNodeId, Iterable relatedNodeIds, NodeRelationType type, AbstracNode2NodeRelation.RelationMode relationMode)
        {
            // Every argument is checked here, and ImmutableList.copyOf rejects a null iterable or
            // any null element, so bad input fails right away with NullPointerException rather
            // than producing a partial object.
            return new NodeRelation(masterNodeId, relatedNodeIds, type, relationMode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/lang/String;Ljava/util/List<Ljava/lang/String;>;Lcom/draravan/jopt/config/types/NodeRelationType;Lcom/draravan/jopt/member/unit/relation/node2node/AbstracNode2NodeRelation$RelationMode;)Lcom/draravan/jopt/config/types/NodeRelation;")]
        public static NodeRelation of(string masterNodeId, List relatedNodeIds, NodeRelationType type, AbstracNode2NodeRelation.RelationMode relationMode)
        {
            // Casting to Iterable picks the other overload, so both factories share one validation
            // path.
            return of(masterNodeId, (Iterable)relatedNodeIds, type, relationMode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static NodeRelation copyOf(AbstractOptimizationConfig.AbstractNodeRelation instance)
        {
            // An instance that is already a NodeRelation is immutable and is returned as it is;
            // any other implementation is copied field by field through Builder.from, which checks
            // that each required value is present.
            if (instance is NodeRelation)
            {
                return (NodeRelation)(object)instance;
            }

            return builder().@from(instance).build();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static NodeRelation.Builder builder()
        {
            // The null token only chooses the Builder constructor that takes a token, which
            // forwards to the private no-argument constructor.
            return new NodeRelation.Builder((NodeRelation.ConstructionToken)null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private NodeRelation(NodeRelation.Builder builder)
        {
            masterNodeId_Renamed = Builder.ReadMasterNodeId((NodeRelation.Builder)builder);
            // build() on the accumulated list builder makes the final immutable list, so a later
            // add to the same Builder cannot change this object.
            relatedNodeIds_Renamed = Builder.ReadRelatedNodeIdsBuilder((NodeRelation.Builder)builder).build();
            type_Renamed = Builder.ReadRelationType((NodeRelation.Builder)builder);
            // When the Builder left the mode unset, the value returned by the base type's
            // relationMode() is used and must not be null; otherwise the Builder's mode is used.
            // ReadRelationMode is called twice, once to test and once to read.
            mode = (object)Builder.ReadRelationMode((NodeRelation.Builder)builder) == null ? (AbstracNode2NodeRelation.RelationMode)(object)Objects.requireNonNull((object)base.relationMode(), "relationMode") : Builder.ReadRelationMode((NodeRelation.Builder)builder);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/lang/String;Ljava/lang/Iterable<Ljava/lang/String;>;Lcom/draravan/jopt/config/types/NodeRelationType;Lcom/draravan/jopt/member/unit/relation/node2node/AbstracNode2NodeRelation$RelationMode;)V")]
        private NodeRelation(string masterNodeId, Iterable relatedNodeIds, NodeRelationType type, AbstracNode2NodeRelation.RelationMode relationMode)
        {
            masterNodeId_Renamed = (string)(object)Objects.requireNonNull((object)masterNodeId, "masterNodeId");
            // The related list is copied here, but unlike the other fields it is not passed
            // through requireNonNull; copyOf still throws on a null iterable or null elements.
            relatedNodeIds_Renamed = ImmutableList.copyOf(relatedNodeIds);
            type_Renamed = (NodeRelationType)(object)Objects.requireNonNull((object)type, "type");
            mode = (AbstracNode2NodeRelation.RelationMode)(object)Objects.requireNonNull((object)relationMode, "relationMode");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/config/types/NodeRelation;Ljava/lang/String;Lcom/google/common/collect/ImmutableList<Ljava/lang/String;>;Lcom/draravan/jopt/config/types/NodeRelationType;Lcom/draravan/jopt/member/unit/relation/node2node/AbstracNode2NodeRelation$RelationMode;)V")]
        private NodeRelation(NodeRelation original, string masterNodeId, ImmutableList relatedNodeIds, NodeRelationType type, AbstracNode2NodeRelation.RelationMode relationMode)
        {
            // Assigns without any checks; callers here are the with methods, which have already
            // validated or reused the values.
            masterNodeId_Renamed = masterNodeId;
            relatedNodeIds_Renamed = relatedNodeIds;
            type_Renamed = type;
            mode = relationMode;
        }

        /// <summary>
        /// Reached only from Builder.build, after build has confirmed that both required fields are
        /// set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Synthetic)]
        internal NodeRelation(NodeRelation.Builder builder, NodeRelation.ConstructionToken token)
            : this(builder)
        {
        }

        /// <summary>
        /// Returns the same list as relatedNodeIds() with the return type List and carries the same
        /// JSON annotations; the cast holds because a Guava ImmutableList is a java.util.List.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonProperty("relatedNodeIds")]
        [JsonAlias(new string[] { "relatedNodeId" })]
        [JsonFormat(with = new JsonFormat.Feature[] { JsonFormat.Feature.ACCEPT_SINGLE_VALUE_AS_ARRAY })]
        public List __nd3b9ccf4f3ddefde7cf6479f()
        {
            return (List)relatedNodeIds();
        }

        /// <summary>
        /// Passes straight through to the base type's static of with these three arguments and
        /// returns its result.
        /// </summary>
        [HideFromJava]
        public static NodeRelation of(string masterNodeId, List relatedNodeIds, NodeRelationType type)
        {
            return AbstractOptimizationConfig.AbstractNodeRelation.of(masterNodeId, relatedNodeIds, type);
        }

        /// <summary>
        /// Same delegation as the list overload above, but for a single related id.
        /// </summary>
        [HideFromJava]
        public static NodeRelation of(string masterNodeId, string relatedNodeId, NodeRelationType type)
        {
            return AbstractOptimizationConfig.AbstractNodeRelation.of(masterNodeId, relatedNodeId, type);
        }

        [System.Obsolete]
        [Deprecated]
        [JsonDeserialize]
        [JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.NONE)]
        internal sealed partial class Json : AbstractOptimizationConfig.AbstractNodeRelation
        {
            /// <summary>
            /// Plain mutable fields that Jackson fills through the setters below; each stays null
            /// until its property appears, and fromJson treats null as not given.
            /// </summary>
            internal string masterNodeId_Renamed;
            internal List relatedNodeIds_Renamed;
            internal NodeRelationType type_Renamed;
            internal AbstracNode2NodeRelation.RelationMode mode;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Json()
            {
                // Defaults to an empty list, so a JSON document without any related ids still
                // gives a non-null list to fromJson.
                relatedNodeIds_Renamed = ImmutableList.of();
            }

            [JsonProperty("masterNodeId")]
            public void setMasterNodeId(string masterNodeId)
            {
                masterNodeId_Renamed = masterNodeId;
            }

            [JsonProperty("relatedNodeIds")]
            [JsonAlias(new string[] { "relatedNodeId" })]
            [JsonFormat(with = new JsonFormat.Feature[] { JsonFormat.Feature.ACCEPT_SINGLE_VALUE_AS_ARRAY })]
            [Signature("(Ljava/util/List<Ljava/lang/String;>;)V")]
            public void setRelatedNodeIds(List relatedNodeIds)
            {
                relatedNodeIds_Renamed = relatedNodeIds;
            }

            [JsonProperty("type")]
            public void setType(NodeRelationType type)
            {
                type_Renamed = type;
            }

            [JsonProperty("relationMode")]
            public void setRelationMode(AbstracNode2NodeRelation.RelationMode relationMode)
            {
                mode = relationMode;
            }

            /// <summary>
            /// The holder only collects parsed values. Its accessors, here and below, always throw,
            /// and fromJson reads the fields directly instead.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override string masterNodeId()
            {
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Signature("()Ljava/util/List<Ljava/lang/String;>;")]
            public sealed override List relatedNodeIds()
            {
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override NodeRelationType type()
            {
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override AbstracNode2NodeRelation.RelationMode relationMode()
            {
                throw new UnsupportedOperationException();
            }
        }

        [SpecialName]
        [Modifiers(Modifiers.Super | Modifiers.Synthetic)]
        [InnerClass(null, Modifiers.Static | Modifiers.Synthetic)]
        [EnclosingMethod(null, null, null)]
        internal class ConstructionToken : Object
        {
            internal ConstructionToken()
            {
                throw null;
            }
        }

        public sealed partial class Builder : Object
        {
            /// <summary>
            /// One bit for each required attribute: bit 1 stands for masterNodeId and bit 2 for
            /// type. The value starts at 3 and must be 0 before build succeeds.
            /// </summary>
            private long initBits;
            private string masterNodeId_Renamed;
            /// <summary>
            /// Collects related ids across calls: relatedNodeIds(Iterable) replaces this builder,
            /// and the add methods append to it.
            /// </summary>
            private ImmutableList.Builder relatedNodeIds_Renamed;
            private NodeRelationType type_Renamed;
            private AbstracNode2NodeRelation.RelationMode mode;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public NodeRelation build()
            {
                // For example, if only masterNodeId was set, initBits is 3 & -2 = 2, and build
                // throws with a message naming "type".
                if (initBits != 0L)
                {
                    string text = formatRequiredAttributesMessage();
                    throw new java.lang.IllegalStateException(text);
                }

                return new NodeRelation(this, (ConstructionToken)null);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty("masterNodeId")]
            public Builder masterNodeId(string masterNodeId)
            {
                masterNodeId_Renamed = (string)(object)Objects.requireNonNull((object)masterNodeId, "masterNodeId");
                // -2 is ~1, so this clears bit 1 and leaves the type bit as it was; setting the
                // value again clears nothing new.
                initBits &= -2L;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty("relatedNodeIds")]
            [JsonAlias(new string[] { "relatedNodeId" })]
            [JsonFormat(with = new JsonFormat.Feature[] { JsonFormat.Feature.ACCEPT_SINGLE_VALUE_AS_ARRAY })]
            [Signature("(Ljava/lang/Iterable<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/NodeRelation$Builder;")]
            public Builder relatedNodeIds(Iterable elements)
            {
                // Starts a fresh list, so earlier additions are discarded and the ids end up
                // exactly equal to elements.
                relatedNodeIds_Renamed = ImmutableList.builder();
                return addAllRelatedNodeIds(elements);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty("type")]
            public Builder type(NodeRelationType nrt)
            {
                type_Renamed = (NodeRelationType)(object)Objects.requireNonNull((object)nrt, "type");
                // -3 is ~2, so this clears only the type bit.
                initBits &= -3L;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private Builder()
            {
                // Both required bits are set, and the related-id list starts empty, which makes it
                // optional.
                initBits = 3L;
                relatedNodeIds_Renamed = ImmutableList.builder();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Signature("(Ljava/lang/Iterable<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/NodeRelation$Builder;")]
            public Builder addAllRelatedNodeIds(Iterable elements)
            {
                // Guava's builder rejects null elements, so a null id fails here rather than in
                // build.
                relatedNodeIds_Renamed.addAll(elements);
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Builder from(AbstractOptimizationConfig.AbstractNodeRelation instance)
            {
                Objects.requireNonNull((object)instance, "instance");
                // The setters are used instead of writing the fields directly, so the required
                // bits are cleared and nulls are rejected. The related ids are appended, not
                // replaced, so calling from twice on one Builder gives duplicate ids.
                masterNodeId((string)(object)instance.masterNodeId());
                addAllRelatedNodeIds((Iterable)(object)instance.relatedNodeIds());
                type((NodeRelationType)(object)instance.type());
                // This requires the source to report a non-null mode, even though build would
                // accept an unset one and use the fallback.
                relationMode((AbstracNode2NodeRelation.RelationMode)(object)instance.relationMode());
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty("relationMode")]
            public Builder relationMode(AbstracNode2NodeRelation.RelationMode annrrm)
            {
                // The mode is not tracked in initBits, so leaving it unset never stops build; the
                // constructor then uses the fallback.
                mode = (AbstracNode2NodeRelation.RelationMode)(object)Objects.requireNonNull((object)annrrm, "relationMode");
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private string formatRequiredAttributesMessage()
            {
                ArrayList arrayList = new ArrayList();
                // The bits are tested in the same order as the fields are declared, so the message
                // lists masterNodeId before type, for example [masterNodeId, type] when neither is
                // set.
                if ((initBits & 1) != 0L)
                {
                    ((List)arrayList).add((object)"masterNodeId");
                }

                if ((initBits & 2) != 0L)
                {
                    ((List)arrayList).add((object)"type");
                }

                return new StringBuilder().append("Cannot build NodeRelation, some of required attributes are not set ").append((object)arrayList).toString();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder from(NodeRelation instance)
            {
                // The cast sends the call to the general overload, so a NodeRelation is copied the
                // same way as any other implementation.
                return @from((AbstractOptimizationConfig.AbstractNodeRelation)(object)instance);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder addRelatedNodeIds(string element)
            {
                // Appends one id; duplicates are kept, since the list is not a set.
                relatedNodeIds_Renamed.add((object)element);
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder addRelatedNodeIds(params string[] elements)
            {
                // Appends every array element in order; an empty array changes nothing.
                relatedNodeIds_Renamed.add((object[])elements);
                return this;
            }

            /// <summary>
            /// Gives the enclosing class's private constructor read access to the Builder's state;
            /// the three readers below do the same for the other fields.
            /// </summary>
            [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
            internal static string ReadMasterNodeId(Builder builder)
            {
                return builder.masterNodeId_Renamed;
            }

            [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
            internal static ImmutableList.Builder ReadRelatedNodeIdsBuilder(Builder builder)
            {
                return builder.relatedNodeIds_Renamed;
            }

            [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
            internal static NodeRelationType ReadRelationType(Builder builder)
            {
                return builder.type_Renamed;
            }

            [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
            internal static AbstracNode2NodeRelation.RelationMode ReadRelationMode(Builder builder)
            {
                return builder.mode;
            }

            /// <summary>
            /// Paired with the builder() factory, which passes a null token; the token only tells
            /// this constructor apart from the private one.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Synthetic)]
            internal Builder(ConstructionToken token)
                : this()
            {
            }
        }
    }
}
