/*
 * Immutable value holding a mirror item of type IntegerMultiConstraintHelperItem, a list of
 * NodeColorCapacity entries and a type name, with Jackson and Swagger annotations for JSON binding
 * and schema output. Instances come from three routes: the static of factories, the staged Builder
 * reached through builder(), and fromJson, which Jackson calls with a filled Json holder and which
 * replays the values that are present into a Builder. The Builder tracks the required mirror item
 * and the optional type name in bit masks, and it refuses to build until the mirror item is set.
 * An unset type name falls back to the base class's typeName(). The with methods return copies
 * that differ in one field, or the same instance when nothing changes, and equals, hashCode and
 * toString all cover the same three fields.
 */
using System;
using IKVM.Attributes;


#pragma warning disable CS0109
namespace com.draravan.jopt.config.types
{
    [javax.annotation.ParametersAreNonnullByDefaultAttribute(new object[] { (byte)64, "Ljavax/annotation/ParametersAreNonnullByDefault;" })]
    [javax.annotation.CheckReturnValueAttribute(new object[] { (byte)64, "Ljavax/annotation/CheckReturnValue;" })]
    [com.fasterxml.jackson.annotation.JsonTypeNameAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeName;", "value", "NodeColorMultiRouteConstraint" })]
    public sealed partial class NodeColorMultiRouteConstraint : com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractNodeColorMultiRouteConstraint
    {
        // Never null once built: the of factories, withMirrorItem and the Builder all null-check
        // it, and build() refuses to run until it is set.
        private readonly com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem mirrorItemValue;
        // Held as a Guava ImmutableList. The Iterable constructor and both withNodeColorCapacities
        // overloads build it with ImmutableList.copyOf, and the Builder path builds it from its
        // ImmutableList.Builder.
        private readonly global::com.google.common.collect.ImmutableList nodeColorCapacitiesValue;
        // Takes the base class's typeName() when no name is supplied through the Builder, and
        // always takes it on the of route.
        private readonly string typeNameValue;

        // Stores the three values as given, with no checks, so callers must pass values that are
        // already validated. The with methods use it to carry over the untouched fields from this
        // instance.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/config/types/IntegerMultiConstraintHelperItem;Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/NodeColorCapacity;>;Ljava/lang/String;)V")]
        private NodeColorMultiRouteConstraint(com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem mirrorItem, global::com.google.common.collect.ImmutableList nodeColorCapacities, string typeName) : base()
        {
            this.mirrorItemValue = mirrorItem;
            this.nodeColorCapacitiesValue = nodeColorCapacities;
            this.typeNameValue = typeName;
        }

        // Backs both of factories. The mirror item must be non-null, the capacities become an
        // ImmutableList, and the type name always comes from the base class.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/config/types/IntegerMultiConstraintHelperItem;Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/NodeColorCapacity;>;)V")]
        private NodeColorMultiRouteConstraint(com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem mirrorItem, java.lang.Iterable nodeColorCapacities) : base()
        {
            this.mirrorItemValue = (com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem)java.util.Objects.requireNonNull(mirrorItem, "mirrorItem");
            this.nodeColorCapacitiesValue = global::com.google.common.collect.ImmutableList.copyOf(nodeColorCapacities);
            // Calling base.typeName() rather than this.typeName() matters here, because the
            // override below would return typeNameValue, which is still unassigned at this point.
            this.typeNameValue = (string)java.util.Objects.requireNonNull(base.typeName(), "typeName");
        }

        // Reached only through the tagged internal constructor that Builder.build() calls, after
        // checkRequiredAttributes has confirmed that the mirror item was set.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private NodeColorMultiRouteConstraint(com.draravan.jopt.config.types.NodeColorMultiRouteConstraint.Builder builder) : base()
        {
            this.mirrorItemValue = com.draravan.jopt.config.types.NodeColorMultiRouteConstraint.Builder.ReadMirrorItem(builder);
            // Building the Builder's ImmutableList.Builder yields the capacities in the order they
            // were added. A builder that never received any capacities gives an empty list.
            this.nodeColorCapacitiesValue = com.draravan.jopt.config.types.NodeColorMultiRouteConstraint.Builder.ReadNodeColorCapacitiesBuilder(builder).build();
            // Example: on a Builder where only mirrorItem was called, optBits is 0, so
            // ReadTypeNameIsSet returns false and the base class's typeName() is used. After
            // typeName("X") the bit is 1 and "X" is kept.
            this.typeNameValue = com.draravan.jopt.config.types.NodeColorMultiRouteConstraint.Builder.ReadTypeNameIsSet(builder)
                ? com.draravan.jopt.config.types.NodeColorMultiRouteConstraint.Builder.ReadTypeName(builder)
                : (string)java.util.Objects.requireNonNull(base.typeName(), "typeName");
        }

        // Starts the staged build. The returned stage is implemented here only through mirrorItem,
        // which returns the BuildFinal stage that carries the other setters. The null tag only
        // selects the internal Builder constructor.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static global::com.draravan.jopt.config.types.NodeColorMultiRouteConstraint.MirrorItemBuildStage builder()
        {
            return new com.draravan.jopt.config.types.NodeColorMultiRouteConstraint.Builder((com.draravan.jopt.config.types.NodeColorMultiRouteConstraint.ConstructorTag)null);
        }

        // Field-by-field comparison used by equals after the type check. The mirror item and the
        // list use their own equals, and the type name is compared by string value, so two
        // separately built instances with equal contents are equal.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool equalTo(int synthetic, NodeColorMultiRouteConstraint another)
        {
            return this.mirrorItemValue.equals(another.mirrorItemValue) && this.nodeColorCapacitiesValue.equals(another.nodeColorCapacitiesValue) && java.lang.String.instancehelper_equals(this.typeNameValue, another.typeNameValue);
        }

        // Returns the stored list object itself, so every caller shares one list that cannot be
        // modified through this reference.
        [Signature("()Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/NodeColorCapacity;>;")]
        [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "nodeColorCapacities" })]
        [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The nodeColorCapacities", "name", "nodeColorCapacities", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
        public override global::com.google.common.collect.ImmutableList nodeColorCapacities()
        {
            return this.nodeColorCapacitiesValue;
        }

        // Factory for any Iterable of capacities. The null check on the mirror item and the list
        // copy happen in the constructor it calls, and the type name comes from the base class.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/config/types/IntegerMultiConstraintHelperItem;Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/NodeColorCapacity;>;)Lcom/draravan/jopt/config/types/NodeColorMultiRouteConstraint;")]
        public static com.draravan.jopt.config.types.NodeColorMultiRouteConstraint of(com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem imchi, java.lang.Iterable i)
        {
            return new com.draravan.jopt.config.types.NodeColorMultiRouteConstraint(imchi, i);
        }

        [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "mirrorItem" })]
        [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The mirrorItem", "name", "mirrorItem", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
        public override com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem mirrorItem()
        {
            return this.mirrorItemValue;
        }

        // The Schema annotation advertises the class name as a default, but this returns whatever
        // value the building route stored.
        [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The typeName of the object", "name", "typeName", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "defaultValue", "NodeColorMultiRouteConstraint", "example", "NodeColorMultiRouteConstraint" })]
        [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "typeName" })]
        public override string typeName()
        {
            return this.typeNameValue;
        }

        // Returns this when the argument is the very same reference. Otherwise the argument is
        // null-checked, and a new instance shares the current list and type name.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public com.draravan.jopt.config.types.NodeColorMultiRouteConstraint withMirrorItem(com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem imchi)
        {
            // The identity check runs before the null check. Because the stored item is never
            // null, a null argument always fails the identity check and then throws
            // NullPointerException from requireNonNull.
            if ((object)this.mirrorItemValue == (object)imchi)
            {
                return this;
            }
            com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem newValue = (com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem)java.util.Objects.requireNonNull(imchi, "mirrorItem");
            return new com.draravan.jopt.config.types.NodeColorMultiRouteConstraint(newValue, this.nodeColorCapacitiesValue, this.typeNameValue);
        }

        // Unlike the Iterable overload, this one has no identity shortcut, so it always returns a
        // new instance, even when the contents are identical.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public com.draravan.jopt.config.types.NodeColorMultiRouteConstraint withNodeColorCapacities(params com.draravan.jopt.config.types.NodeColorCapacity[] nccarr)
        {
            global::com.google.common.collect.ImmutableList newValue = global::com.google.common.collect.ImmutableList.copyOf((object[])nccarr);
            return new com.draravan.jopt.config.types.NodeColorMultiRouteConstraint(this.mirrorItemValue, newValue, this.typeNameValue);
        }

        // Returns this only when it receives the very list object already stored, such as the
        // result of nodeColorCapacities(). Any other Iterable, even one with equal contents, is
        // copied into a new instance.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/NodeColorCapacity;>;)Lcom/draravan/jopt/config/types/NodeColorMultiRouteConstraint;")]
        public com.draravan.jopt.config.types.NodeColorMultiRouteConstraint withNodeColorCapacities(java.lang.Iterable i)
        {
            if ((object)this.nodeColorCapacitiesValue == (object)i)
            {
                return this;
            }
            global::com.google.common.collect.ImmutableList newValue = global::com.google.common.collect.ImmutableList.copyOf(i);
            return new com.draravan.jopt.config.types.NodeColorMultiRouteConstraint(this.mirrorItemValue, newValue, this.typeNameValue);
        }

        // Null is rejected before the comparison. The comparison is by string value, so an equal
        // but distinct string returns this unchanged.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public com.draravan.jopt.config.types.NodeColorMultiRouteConstraint withTypeName(string str)
        {
            string newValue = (string)java.util.Objects.requireNonNull(str, "typeName");
            if (java.lang.String.instancehelper_equals(this.typeNameValue, newValue))
            {
                return this;
            }
            return new com.draravan.jopt.config.types.NodeColorMultiRouteConstraint(this.mirrorItemValue, this.nodeColorCapacitiesValue, newValue);
        }

        // A reference match returns true at once. Otherwise null, other types and other
        // implementations of the abstract base are all unequal.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool equals([javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] object obj)
        {
            if ((object)this == obj)
            {
                return true;
            }
            return obj is NodeColorMultiRouteConstraint && equalTo(0, (NodeColorMultiRouteConstraint)obj);
        }

        // Combines the three field hashes in the order equalTo compares them, so equal instances
        // get equal hashes.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            int h = 5381;
            // Each step computes h times 33 plus the field hash, since h + (h << 5) equals 33h.
            // The int arithmetic wraps on overflow in the default unchecked context. Example: if
            // the mirror item's hash were 1, h becomes 5381 + 172192 + 1 = 177574.
            h += (h << 5) + this.mirrorItemValue.hashCode();
            h += (h << 5) + this.nodeColorCapacitiesValue.hashCode();
            h += (h << 5) + java.lang.String.instancehelper_hashCode(this.typeNameValue);
            return h;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string toString()
        {
            // Labels the text with the TYPE_NAME constant and lists the three fields by name.
            // omitNullValues drops any field that is null from the output.
            return global::com.google.common.@base.MoreObjects.toStringHelper(TYPE_NAME).omitNullValues().@add("mirrorItem", (object)this.mirrorItemValue).@add("nodeColorCapacities", (object)this.nodeColorCapacitiesValue).@add("typeName", (object)this.typeNameValue).toString();
        }

        // Jackson's delegating creator: Jackson first binds the JSON object into a Json holder
        // through its setters, then passes that holder here. Only the values that are present are
        // replayed into a Builder. A missing mirrorItem makes build() throw IllegalStateException
        // naming mirrorItem, and a missing or null typeName leaves the base default in place.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ObsoleteAttribute]
        [java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
        [com.fasterxml.jackson.annotation.JsonCreatorAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonCreator;", "mode", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonCreator+Mode, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "DELEGATING" } })]
        internal static com.draravan.jopt.config.types.NodeColorMultiRouteConstraint fromJson(com.draravan.jopt.config.types.NodeColorMultiRouteConstraint.Json json)
        {
            // The cast gives access to the full Builder type, because builder() returns only the
            // first stage type while the optional setters below are called conditionally.
            com.draravan.jopt.config.types.NodeColorMultiRouteConstraint.Builder builder = (com.draravan.jopt.config.types.NodeColorMultiRouteConstraint.Builder)NodeColorMultiRouteConstraint.builder();
            if (json.mirrorItemValue != null)
            {
                // mirrorItem is a strict setter, so this is its one permitted call on this fresh
                // Builder.
                builder.mirrorItem(json.mirrorItemValue);
            }
            // The Json holder starts with an empty list, so this is null only when the JSON gave
            // an explicit null. In that case no capacities are added and the result has an empty
            // list.
            if (json.nodeColorCapacitiesValue != null)
            {
                builder.addAllNodeColorCapacities(json.nodeColorCapacitiesValue);
            }
            // typeNameIsSet is true only when the setter received a non-null string, so a JSON
            // null typeName behaves like an absent one.
            if (json.typeNameIsSet)
            {
                builder.typeName(json.typeNameValue);
            }
            return builder.build();
        }

        // The cast to Iterable selects the other of overload. Without it, this call would resolve
        // to itself and recurse without end.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/config/types/IntegerMultiConstraintHelperItem;Ljava/util/List<Lcom/draravan/jopt/config/types/NodeColorCapacity;>;)Lcom/draravan/jopt/config/types/NodeColorMultiRouteConstraint;")]
        public static com.draravan.jopt.config.types.NodeColorMultiRouteConstraint of(com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem imchi, java.util.List l)
        {
            return of(imchi, (java.lang.Iterable)l);
        }

        // Instances of this class are returned as they are, since their fields are readonly and
        // their list is immutable. Any other implementation is rebuilt through the Builder, which
        // null-checks mirrorItem and typeName, so an implementation that returns null for either
        // throws NullPointerException.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static NodeColorMultiRouteConstraint copyOf(com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractNodeColorMultiRouteConstraint instance)
        {
            if (instance is NodeColorMultiRouteConstraint)
            {
                return (NodeColorMultiRouteConstraint)instance;
            }
            return ((com.draravan.jopt.config.types.NodeColorMultiRouteConstraint.Builder)builder()).mirrorItem(instance.mirrorItem()).addAllNodeColorCapacities(instance.nodeColorCapacities()).typeName(instance.typeName()).build();
        }

        // Returns the same object as nodeColorCapacities(), typed as java.util.List for callers
        // bound to that signature. It is hidden from editor browsing.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "nodeColorCapacities" })]
        [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The nodeColorCapacities", "name", "nodeColorCapacities", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
        public java.util.List NodeColorCapacitiesList() => nodeColorCapacities();

        // Entry point for Builder.build(). The ConstructorTag parameter only makes this signature
        // distinct and is passed as null, and the real work is done by the private Builder
        // constructor.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [ModifiersAttribute(Modifiers.Synthetic)]
        internal NodeColorMultiRouteConstraint(com.draravan.jopt.config.types.NodeColorMultiRouteConstraint.Builder builder, com.draravan.jopt.config.types.NodeColorMultiRouteConstraint.ConstructorTag tag) : this(builder)
        {
        }

        // Empty marker type with no instances created here. Its only role is to distinguish the
        // tag-taking constructors of this class and of Builder from the private ones.
        [System.Runtime.CompilerServices.SpecialName]
        [InnerClass(null, Modifiers.Static | Modifiers.Synthetic)]
        [EnclosingMethod(null, null, null)]
        [SourceFile(null)]
        [ModifiersAttribute(Modifiers.Super | Modifiers.Synthetic)]
        internal sealed class ConstructorTag : java.lang.Object
        {
        }

        [global::System.ObsoleteAttribute]
        [java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
        [com.fasterxml.jackson.databind.annotation.JsonDeserializeAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;" })]
        [com.fasterxml.jackson.annotation.JsonTypeInfoAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeInfo;", "use", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonTypeInfo+Id, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "NONE" } })]
        [com.fasterxml.jackson.annotation.JsonAutoDetectAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect;", "fieldVisibility", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect+Visibility, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "NONE" } })]
        internal sealed partial class Json : com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractNodeColorMultiRouteConstraint
        {
            // Mutable holder that Jackson fills through the annotated setters below. Field
            // auto-detection is off, so the fields are reached only through those setters, and
            // they keep the raw JSON values, nulls included, until fromJson reads them.
            internal com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem mirrorItemValue;
            internal java.util.List nodeColorCapacitiesValue;
            internal string typeNameValue;
            // Records whether a non-null typeName arrived, so fromJson can tell a real value apart
            // from an absent or null one.
            internal bool typeNameIsSet;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal Json() : base()
            {
                // Defaults to an empty list, so a JSON object with no nodeColorCapacities key
                // still yields an empty list rather than null.
                this.nodeColorCapacitiesValue = global::com.google.common.collect.ImmutableList.of();
            }

            [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "mirrorItem" })]
            [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The mirrorItem", "name", "mirrorItem", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
            public void setMirrorItem(com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem mirrorItem)
            {
                this.mirrorItemValue = mirrorItem;
            }

            [Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/NodeColorCapacity;>;)V")]
            [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "nodeColorCapacities" })]
            [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The nodeColorCapacities", "name", "nodeColorCapacities", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
            public void setNodeColorCapacities(java.util.List nodeColorCapacities)
            {
                this.nodeColorCapacitiesValue = nodeColorCapacities;
            }

            [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The typeName of the object", "name", "typeName", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "defaultValue", "NodeColorMultiRouteConstraint", "example", "NodeColorMultiRouteConstraint" })]
            [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "typeName" })]
            public void setTypeName(string typeName)
            {
                this.typeNameValue = typeName;
                // A null argument clears the flag, so a null arriving after a string overrides it,
                // and fromJson then ignores typeNameValue.
                typeNameIsSet = !(null == typeName);
            }

            // The holder only carries data into fromJson. Its accessors throw
            // UnsupportedOperationException, so it must not be handed to code that reads it as a
            // constraint, such as copyOf.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem mirrorItem()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/NodeColorCapacity;>;")]
            public override java.util.List nodeColorCapacities()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string typeName()
            {
                throw new java.lang.UnsupportedOperationException();
            }
        }

        /// <summary>
        /// Builds instances of type <see cref="NodeColorMultiRouteConstraint"/>.
        /// Initialize attributes and then invoke the <see cref="build()"/> method to create an
        /// immutable instance.
        /// </summary>
        [SourceFile(null)]
        public sealed partial class Builder : java.lang.Object, com.draravan.jopt.config.types.NodeColorMultiRouteConstraint.BuildFinal, com.draravan.jopt.config.types.NodeColorMultiRouteConstraint.MirrorItemBuildStage
        {
            /// <summary>
            /// Bit 0 set means the required mirrorItem is still missing. The constructor sets the
            /// bit, mirrorItem() clears it, and build() refuses while any bit remains. Example: a
            /// new Builder has initBits 1, and after mirrorItem(x) it is 1 &amp; ~1 = 0.
            /// </summary>
            private long initBits;
            /// <summary>
            /// Bit 0 set means typeName has been supplied. The mask starts at 0 and is only ever
            /// set, so once typeName is set it cannot be set again.
            /// </summary>
            private long optBits;
            private com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem mirrorItemValue;
            /// <summary>
            /// Accumulates capacities from every add call in call order. The outer constructor
            /// builds it into the final list.
            /// </summary>
            private global::com.google.common.collect.ImmutableList.Builder nodeColorCapacities;
            private string typeNameValue;

            /// <summary>
            /// Lets builder() in the outer class create a Builder through the private parameterless
            /// constructor. The tag is ignored.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [ModifiersAttribute(Modifiers.Synthetic)]
            internal Builder(com.draravan.jopt.config.types.NodeColorMultiRouteConstraint.ConstructorTag tag) : this()
            {
            }

            /// <summary>
            /// These static readers let the outer constructor pull the Builder's private state. In
            /// the code shown, they are called only from that constructor, after build() has
            /// validated the required bits.
            /// </summary>
            [ModifiersAttribute(Modifiers.Synthetic | Modifiers.Static)]
            internal static com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem ReadMirrorItem(com.draravan.jopt.config.types.NodeColorMultiRouteConstraint.Builder value)
            {
                return value.mirrorItemValue;
            }

            [ModifiersAttribute(Modifiers.Synthetic | Modifiers.Static)]
            internal static com.google.common.collect.ImmutableList.Builder ReadNodeColorCapacitiesBuilder(com.draravan.jopt.config.types.NodeColorMultiRouteConstraint.Builder value)
            {
                return value.nodeColorCapacities;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [ModifiersAttribute(Modifiers.Synthetic | Modifiers.Static)]
            internal static bool ReadTypeNameIsSet(com.draravan.jopt.config.types.NodeColorMultiRouteConstraint.Builder value) => value.typeNameIsSet();

            [ModifiersAttribute(Modifiers.Synthetic | Modifiers.Static)]
            internal static string ReadTypeName(com.draravan.jopt.config.types.NodeColorMultiRouteConstraint.Builder value)
            {
                return value.typeNameValue;
            }

            /// <summary>
            /// Appends every element to the accumulated list. It may be called any number of times,
            /// because unlike mirrorItem and typeName it has no once-only check.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/NodeColorCapacity;>;)Lcom/draravan/jopt/config/types/NodeColorMultiRouteConstraint$Builder;")]
            public com.draravan.jopt.config.types.NodeColorMultiRouteConstraint.Builder addAllNodeColorCapacities(global::java.lang.Iterable i)
            {
                this.nodeColorCapacities.addAll(i);
                return this;
            }

            /// <summary>
            /// Each call validates the current state and creates a new instance from it. The
            /// Builder stays usable afterwards, but its strict setters still reject a second
            /// mirrorItem or typeName.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public NodeColorMultiRouteConstraint build()
            {
                checkRequiredAttributes();
                return new com.draravan.jopt.config.types.NodeColorMultiRouteConstraint(this, (com.draravan.jopt.config.types.NodeColorMultiRouteConstraint.ConstructorTag)null);
            }

            /// <summary>Sets the value for the <see cref="NodeColorMultiRouteConstraint.mirrorItem()"/> attribute.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "mirrorItem" })]
            public com.draravan.jopt.config.types.NodeColorMultiRouteConstraint.Builder mirrorItem(com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem imchi)
            {
                // The strict check runs before the null check, so a second call fails with
                // IllegalStateException even when its argument is null.
                checkNotIsSet(mirrorItemIsSet(), "mirrorItem");
                mirrorItemValue = (com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem)java.util.Objects.requireNonNull(imchi, "mirrorItem");
                // Clearing bit 0 records that the one required attribute is now present.
                initBits &= ~0x0000000000000001L;
                return this;
            }

            /// <summary>Sets the value for the <see cref="AbstractOptimizationConfig.AbstractNodeColorMultiRouteConstraint.typeName()"/> attribute.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "typeName" })]
            public com.draravan.jopt.config.types.NodeColorMultiRouteConstraint.Builder typeName(string str)
            {
                checkNotIsSet(typeNameIsSet(), "typeName");
                typeNameValue = (string)java.util.Objects.requireNonNull(str, "typeName");
                // Setting bit 0 both tells the outer constructor to use this value and makes the
                // strict check reject a second call.
                optBits |= 1L;
                return this;
            }

            /// <summary>
            /// Every Builder starts with the mirrorItem bit set and an empty list builder, so
            /// build() fails until mirrorItem is called.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private Builder() : base()
            {
                initBits = 0x0000000000000001L;
                nodeColorCapacities = global::com.google.common.collect.ImmutableList.builder();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Builder addNodeColorCapacities(NodeColorCapacity ncc)
            {
                nodeColorCapacities.@add((object)ncc);
                return this;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Builder addNodeColorCapacities(params NodeColorCapacity[] nccarr)
            {
                nodeColorCapacities.@add((object[])nccarr);
                return this;
            }

            /// <summary>
            /// Throws IllegalStateException naming the attribute when it was already set, which
            /// limits each single-valued setter to one use per Builder.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static void checkNotIsSet(bool isSet, string name)
            {
                if (isSet)
                {
                    string str = "Builder of NodeColorMultiRouteConstraint is strict, attribute is already set: " + name;
                    throw new java.lang.IllegalStateException(str);
                }
            }

            /// <summary>
            /// Any bit left in initBits means a required attribute is unset. The error message is
            /// formatted only when the check fails.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void checkRequiredAttributes()
            {
                if (initBits != 0L)
                {
                    string str = formatRequiredAttributesMessage();
                    throw new java.lang.IllegalStateException(str);
                }
            }

            /// <summary>
            /// Collects the names of the missing attributes. With mirrorItem as the only required
            /// one, the message ends in [mirrorItem], using ArrayList's bracketed text form.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private string formatRequiredAttributesMessage()
            {
                java.util.List attributes = new java.util.ArrayList();
                if (!mirrorItemIsSet())
                {
                    attributes.@add((object)"mirrorItem");
                }
                return "Cannot build NodeColorMultiRouteConstraint, some of required attributes are not set " + attributes;
            }

            /// <summary>
            /// True once mirrorItem() has cleared bit 0 of initBits.
            /// </summary>
            private bool mirrorItemIsSet()
            {
                return ((initBits & 0x0000000000000001L) == 0) ? true : false;
            }

            /// <summary>
            /// True once typeName() has set bit 0 of optBits.
            /// </summary>
            private bool typeNameIsSet()
            {
                return (((optBits & 0x0000000000000001L) != 0)) ? true : false;
            }

            /// <summary>
            /// These Final methods give the staged interfaces their BuildFinal return types. Each
            /// forwards to the public setter and returns the same Builder, and all are hidden from
            /// editor browsing.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "mirrorItem" })]
            public BuildFinal MirrorItemFinal(com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem imchi)
            {
                return mirrorItem(imchi);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "typeName" })]
            public BuildFinal TypeNameFinal(string str)
            {
                return typeName(str);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public BuildFinal AddAllNodeColorCapacitiesFinal(java.lang.Iterable i)
            {
                return addAllNodeColorCapacities(i);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public BuildFinal AddNodeColorCapacitiesFinal(NodeColorCapacity[] nccarr)
            {
                return addNodeColorCapacities(nccarr);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public BuildFinal AddNodeColorCapacitiesFinal(NodeColorCapacity ncc)
            {
                return addNodeColorCapacities(ncc);
            }

            /// <summary>
            /// These explicit interface implementations route the BuildFinal stage's setters to the
            /// Final forwarders, so the staged and the concrete API share one set of checks.
            /// </summary>
            BuildFinal com.draravan.jopt.config.types.NodeColorMultiRouteConstraint.BuildFinal.addNodeColorCapacities(NodeColorCapacity nodeColorCapacities)
            {
                return this.AddNodeColorCapacitiesFinal(nodeColorCapacities);
            }

            BuildFinal com.draravan.jopt.config.types.NodeColorMultiRouteConstraint.BuildFinal.addNodeColorCapacities(NodeColorCapacity[] nodeColorCapacities)
            {
                return this.AddNodeColorCapacitiesFinal(nodeColorCapacities);
            }

            BuildFinal com.draravan.jopt.config.types.NodeColorMultiRouteConstraint.BuildFinal.addAllNodeColorCapacities(global::java.lang.Iterable nodeColorCapacities)
            {
                return this.AddAllNodeColorCapacitiesFinal(nodeColorCapacities);
            }

            BuildFinal com.draravan.jopt.config.types.NodeColorMultiRouteConstraint.BuildFinal.typeName(string typeName)
            {
                return this.TypeNameFinal(typeName);
            }

            /// <summary>
            /// The only implementation of the first stage shown here: setting mirrorItem moves the
            /// caller onto the BuildFinal stage.
            /// </summary>
            BuildFinal com.draravan.jopt.config.types.NodeColorMultiRouteConstraint.MirrorItemBuildStage.mirrorItem(com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem imchi)
            {
                return this.MirrorItemFinal(imchi);
            }
        }
    }
}
#pragma warning restore CS0109
