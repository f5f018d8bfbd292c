/*
 * Holds an immutable value made of three parts: a required mirror item, an ordered immutable list
 * of AbsoluteNodeColorCapacity entries, and a type name that falls back to the base class default.
 * It can be created three ways: through the static of factories, through a strict staged Builder,
 * or through Jackson, which fills the mutable Json holder that fromJson then replays through the
 * Builder. builder() returns the Builder typed as MirrorItemBuildStage, so callers must supply
 * mirrorItem before they can reach BuildFinal and build. The with methods return a copy that
 * differs in one field, or the same instance when nothing changes. equals, hashCode and toString
 * all cover the three fields.
 */
namespace com.draravan.jopt.config.types {
    [IKVM.Attributes.NonNestedInnerClassAttribute("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
    [IKVM.Attributes.SourceFileAttribute(null)]
    [javax.annotation.ParametersAreNonnullByDefaultAttribute(new object[] { (byte)64, "Ljavax/annotation/ParametersAreNonnullByDefault;" })]
    [javax.annotation.CheckReturnValueAttribute(new object[] { (byte)64, "Ljavax/annotation/CheckReturnValue;" })]
    [com.fasterxml.jackson.annotation.JsonTypeNameAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeName;", "value", "AbsoluteNodeColorMultiRouteConstraint" })]
    public sealed partial class AbsoluteNodeColorMultiRouteConstraint : com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractAbsoluteNodeColorMultiRouteConstraint {
        // Non-null in every instance the shown paths create: the builder path requires it through
        // initBits, of and withMirrorItem null-check it, and the other with methods copy it from
        // an existing instance.
        private readonly com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem mirrorItemValue;
        // A Guava ImmutableList, so its contents cannot change after construction, and Guava
        // rejects null elements when the list is built or copied.
        private readonly global::com.google.common.collect.ImmutableList capacityList;
        // Either a type name given explicitly through the Builder or withTypeName, or the default
        // that base.typeName() returns.
        private readonly string typeNameValue;

        // Constructor used by Builder.build, reached through the ConstructorTag overload. It runs
        // only after checkRequiredAttributes has passed, so the builder's mirror item is already
        // set and non-null.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private AbsoluteNodeColorMultiRouteConstraint(com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint.Builder builder) {
            {
                this.mirrorItemValue = com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint.Builder.GetMirrorItem(builder);
                // Turns the builder's accumulated ImmutableList.Builder into the final list, in
                // the order the add calls were made; no elements gives an empty list.
                this.capacityList = ((com.google.common.collect.ImmutableList)(object)com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint.Builder.GetCapacityBuilder(builder).build());
                // If the builder never received typeName, the default comes from base.typeName()
                // and a null default throws NullPointerException with message "typeName".
                // Otherwise the builder's value is used, which Builder.typeName has already
                // null-checked.
                this.typeNameValue = (!com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint.Builder.IsTypeNameSet(builder) ? (string)(object)java.util.Objects.requireNonNull((object)base.typeName(), "typeName") : com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint.Builder.GetTypeName(builder));
            }
        }

        // Assigns all three fields without any checks. Only the with methods call it, and each
        // passes values that were already validated, copied from this instance, or freshly built
        // as an ImmutableList.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Signature("(Lcom/draravan/jopt/config/types/IntegerMultiConstraintHelperItem;Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/AbsoluteNodeColorCapacity;>;Ljava/lang/String;)V")]
        private AbsoluteNodeColorMultiRouteConstraint(com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem mirrorItem, com.google.common.collect.ImmutableList absoluteNodeColorCapacities, string typeName) {
            {
                this.mirrorItemValue = mirrorItem;
                // The argument is stored as-is; callers pass an ImmutableList they own, so no
                // defensive copy is made here.
                this.capacityList = ((com.google.common.collect.ImmutableList)(object)absoluteNodeColorCapacities);
                this.typeNameValue = typeName;
            }
        }

        // Constructor behind the of factories. It checks mirrorItem, copies the capacities, and
        // always uses the base class default for the type name.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Signature("(Lcom/draravan/jopt/config/types/IntegerMultiConstraintHelperItem;Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/AbsoluteNodeColorCapacity;>;)V")]
        private AbsoluteNodeColorMultiRouteConstraint(com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem mirrorItem, java.lang.Iterable absoluteNodeColorCapacities) {
            {
                // A null mirrorItem fails here with NullPointerException carrying the message
                // "mirrorItem", before any other field is set.
                this.mirrorItemValue = ((com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem)(object)java.util.Objects.requireNonNull((object)mirrorItem, "mirrorItem"));
                // Copies the iterable into an ImmutableList, so later changes to the caller's
                // collection do not reach this instance. A null element makes Guava throw
                // NullPointerException.
                this.capacityList = com.google.common.collect.ImmutableList.copyOf(absoluteNodeColorCapacities);
                // The of path has no type name argument, so the value always comes from the base
                // default and must be non-null.
                this.typeNameValue = ((string)(object)java.util.Objects.requireNonNull((object)base.typeName(), "typeName"));
            }
        }

        // Returns the stored immutable list itself; no copy is needed because nobody can change
        // it.
        [IKVM.Attributes.Signature("()Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/AbsoluteNodeColorCapacity;>;")]
        [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "absoluteNodeColorCapacities" })]
        [IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The absoluteNodeColorCapacities", "name", "absoluteNodeColorCapacities", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
        public override com.google.common.collect.ImmutableList absoluteNodeColorCapacities() {
            return this.capacityList;
        }

        // Entry point of the staged builder. The return type exposes only the mirrorItem step, so
        // a chain cannot reach build until mirrorItem has been supplied.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint.MirrorItemBuildStage builder() {
            // The ConstructorTag argument is always null; it only selects the internal constructor
            // that the outer class is allowed to call.
            return new com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint.Builder((com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint.ConstructorTag)null);
        }

        // Field-by-field comparison used by equals after the type check. The mirror item and the
        // list are compared with their equals methods, and the type name with string equality, so
        // two lists holding equal elements in the same order count as equal.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool equalTo(int _default, com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint another) {
            return (!this.mirrorItemValue.equals((object)another.mirrorItemValue) || !this.capacityList.equals((object)another.capacityList) || !java.lang.String.instancehelper_equals(this.typeNameValue, (object)another.typeNameValue) ? 0 : 1) != 0;
        }

        // Factory taking the two required parts; the type name always takes the base default.
        // Throws NullPointerException for a null mirrorItem or a null element.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Signature("(Lcom/draravan/jopt/config/types/IntegerMultiConstraintHelperItem;Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/AbsoluteNodeColorCapacity;>;)Lcom/draravan/jopt/config/types/AbsoluteNodeColorMultiRouteConstraint;")]
        public static com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint of(com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem mirrorItem, java.lang.Iterable absoluteNodeColorCapacities) {
            return new com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint(mirrorItem, absoluteNodeColorCapacities);
        }

        // Returns the mirror item given at construction; it is never null for instances made
        // through the shown paths.
        [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "mirrorItem" })]
        [IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The mirrorItem", "name", "mirrorItem", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
        public override com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem mirrorItem() {
            return this.mirrorItemValue;
        }

        // Returns the explicit type name, or the base default captured at construction when none
        // was given.
        [IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The typeName of the object", "name", "typeName", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "defaultValue", "AbsoluteNodeColorMultiRouteConstraint", "example", "AbsoluteNodeColorMultiRouteConstraint" })]
        [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "typeName" })]
        public override string typeName() {
            return this.typeNameValue;
        }

        // Returns a copy with a different mirror item, keeping the capacity list and type name
        // shared with this instance.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint withMirrorItem(com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem mirrorItem) {
            // The shortcut checks reference identity only: passing the same object returns this,
            // while an equal but distinct object still produces a new instance.
            if (((object)this.mirrorItemValue) == (object)mirrorItem) {
                return this;
            }
            // A null argument is checked only after the identity check, but the stored value is
            // never null, so null always reaches this line and throws NullPointerException.
            com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem newValue = (com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem)(object)java.util.Objects.requireNonNull((object)mirrorItem, "mirrorItem");
            return new com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint(newValue, this.capacityList, this.typeNameValue);
        }

        // Replaces the whole capacity list with the given elements. It always builds a new
        // instance, even when the elements match the current list.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint withAbsoluteNodeColorCapacities(params com.draravan.jopt.config.types.AbsoluteNodeColorCapacity[] elements) {
            // Copies the array, so changing the caller's array afterwards does not affect the
            // result; a null element throws NullPointerException.
            com.google.common.collect.ImmutableList newValue = com.google.common.collect.ImmutableList.copyOf((object[])elements);
            return new com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint(this.mirrorItemValue, newValue, this.typeNameValue);
        }

        // Iterable overload of the list replacement; for example, passing the list returned by
        // absoluteNodeColorCapacities() returns this unchanged.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/AbsoluteNodeColorCapacity;>;)Lcom/draravan/jopt/config/types/AbsoluteNodeColorMultiRouteConstraint;")]
        public com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint withAbsoluteNodeColorCapacities(java.lang.Iterable elements) {
            // Reference comparison only: any other iterable, even one with equal contents, falls
            // through to a copy and a new instance.
            if (((object)this.capacityList) == (object)elements) {
                return this;
            }
            // Copies the elements before storing them, so the new instance stays independent of
            // the caller's collection.
            com.google.common.collect.ImmutableList newValue = com.google.common.collect.ImmutableList.copyOf(elements);
            return new com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint(this.mirrorItemValue, newValue, this.typeNameValue);
        }

        // Returns a copy with the given type name. Unlike withMirrorItem, it compares by value, so
        // an equal string returns this.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint withTypeName(string typeName) {
            // The null check runs before the comparison, so null always throws
            // NullPointerException with message "typeName".
            string newValue = (string)(object)java.util.Objects.requireNonNull((object)typeName, "typeName");
            // Value equality: for example, calling withTypeName with a string equal to the current
            // name returns the same instance and allocates nothing.
            if (java.lang.String.instancehelper_equals(this.typeNameValue, (object)newValue)) {
                return this;
            }
            return new com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint(this.mirrorItemValue, this.capacityList, newValue);
        }

        // Equality is symmetric only among instances of this sealed class. A Json holder or any
        // other subclass of the shared base is never equal to an instance of this class.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool equals([javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] object another) {
            // Identity fast path that skips the three field comparisons when an instance is
            // compared with itself.
            if ((object)this == another) {
                return true;
            }
            // The type test also covers null, since a null argument is not an instance of the
            // class and yields false.
            return (another is com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint && equalTo(0, (com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint)another) ? 1 : 0) != 0;
        }

        // Combines the three field hashes in the same order as equalTo compares them, so equal
        // instances produce equal hashes.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int hashCode() {
            // Starting seed of the combination.
            int h = 5381;
            // h + (h << 5) equals 33 times h, so each step computes h = 33*h + fieldHash. With a
            // mirror item hash of 7, this step gives 5381 + 172192 + 7 = 177580.
            h += (h << 5) + this.mirrorItemValue.hashCode();
            // Mixes in the list hash, which depends on element order, so the same capacities in a
            // different order usually hash differently.
            h += (h << 5) + this.capacityList.hashCode();
            // The type name is never null here, so hashing it cannot throw.
            h += (h << 5) + java.lang.String.instancehelper_hashCode(this.typeNameValue);
            return h;
        }

        // Builds a text form labelled with TYPE_NAME that lists mirrorItem,
        // absoluteNodeColorCapacities and typeName in that order. The omitNullValues call does not
        // change the output for instances built through the shown paths, because none of the three
        // fields is null.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string toString() {
            return com.google.common.@base.MoreObjects.toStringHelper(TYPE_NAME).omitNullValues().@add("mirrorItem", (object)this.mirrorItemValue).@add("absoluteNodeColorCapacities", (object)this.capacityList).@add("typeName", (object)this.typeNameValue).toString();
        }

        // Jackson's delegating creator: Jackson first binds the incoming JSON into a Json holder,
        // then this method turns the holder into a real instance through the strict Builder, so
        // every builder check also applies to deserialized input.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Obsolete]
        [java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
        [com.fasterxml.jackson.annotation.JsonCreatorAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonCreator;", "mode", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonCreator+Mode, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "DELEGATING" } })]
        static internal com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint fromJson(com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint.Json json) {
            // The cast is safe because builder() always returns a Builder, even though its
            // declared type is the first stage interface.
            com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint.Builder builder = (com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint.Builder)com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint.builder();
            // A missing mirrorItem is not set here, so build below throws IllegalStateException
            // whose message lists the missing mirrorItem.
            if ((object)json.jsonMirrorItem != null) {
                builder.mirrorItem(json.jsonMirrorItem);
            }
            // The holder starts with an empty list, so an absent property adds nothing. A property
            // explicitly set to null leaves the field null and is skipped, which also yields an
            // empty list.
            if ((object)json.jsonCapacities != null) {
                builder.addAllAbsoluteNodeColorCapacities(json.jsonCapacities);
            }
            // Only a non-null typeName is passed on; otherwise build falls back to the base
            // default.
            if (json.typeNameIsSet) {
                builder.typeName(json.jsonTypeName);
            }
            // Runs the required-attribute check and creates the immutable instance.
            return builder.build();
        }

        // List overload of of that forwards to the Iterable version, so the list is copied and
        // checked in the same way.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Signature("(Lcom/draravan/jopt/config/types/IntegerMultiConstraintHelperItem;Ljava/util/List<Lcom/draravan/jopt/config/types/AbsoluteNodeColorCapacity;>;)Lcom/draravan/jopt/config/types/AbsoluteNodeColorMultiRouteConstraint;")]
        static public com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint of(com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem mirrorItem, java.util.List absoluteNodeColorCapacities) {
            return com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint.of(mirrorItem, (java.lang.Iterable)absoluteNodeColorCapacities);
        }

        // Converts any implementation of the shared base type into this immutable class.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static internal com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint copyOf(com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractAbsoluteNodeColorMultiRouteConstraint instance) {
            // Instances of this class are already immutable, so they are returned unchanged
            // instead of being rebuilt.
            if (instance is com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint) {
                return (com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint)instance;
            }
            // Otherwise the value is rebuilt through the Builder from the source's accessors. A
            // Json holder as the source fails on its first accessor with
            // UnsupportedOperationException, and a null mirror item or type name from the source
            // throws NullPointerException inside the builder.
            return ((com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint.Builder)com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint.builder()).mirrorItem(instance.mirrorItem()).addAllAbsoluteNodeColorCapacities(instance.absoluteNodeColorCapacities()).typeName(instance.typeName()).build();
        }

        // Returns the same stored list, typed as java.util.List to match the return type that the
        // base class declares; no copy is made.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "absoluteNodeColorCapacities" })]
        [IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The absoluteNodeColorCapacities", "name", "absoluteNodeColorCapacities", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
        public java.util.List GetAbsoluteNodeColorCapacitiesAsList() {
            return this.absoluteNodeColorCapacities();
        }

        // The only constructor Builder.build calls. The ConstructorTag parameter only
        // distinguishes this overload and is always passed as null. It forwards straight to the
        // private builder constructor.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Synthetic)]
        internal AbsoluteNodeColorMultiRouteConstraint(com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint.Builder builder, com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint.ConstructorTag __dummy) : this(builder) {
        }

        // An empty marker type whose only role is to select the tagged constructors. The shown
        // code only ever passes it as null.
        [System.Runtime.CompilerServices.SpecialName]
        [IKVM.Attributes.InnerClass(null, IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
        [IKVM.Attributes.EnclosingMethod(null, null, null)]
        [IKVM.Attributes.SourceFile(null)]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Super | IKVM.Attributes.Modifiers.Synthetic)]
        internal class ConstructorTag : java.lang.Object {

            internal ConstructorTag() {
            }
        }

        [IKVM.Attributes.NonNestedInnerClassAttribute("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
        [System.Obsolete]
        [IKVM.Attributes.SourceFileAttribute(null)]
        [java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
        [com.fasterxml.jackson.databind.annotation.JsonDeserializeAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;" })]
        [com.fasterxml.jackson.annotation.JsonTypeInfoAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeInfo;", "use", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonTypeInfo+Id, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "NONE" } })]
        [com.fasterxml.jackson.annotation.JsonAutoDetectAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect;", "fieldVisibility", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect+Visibility, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "NONE" } })]
        sealed internal partial class Json : com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractAbsoluteNodeColorMultiRouteConstraint {
            // Set by Jackson through setMirrorItem; it stays null when the JSON lacks the
            // property, and fromJson then leaves the builder without a mirror item.
            internal com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem jsonMirrorItem;
            // Holds the raw list Jackson bound, which fromJson copies into the builder; it can
            // become null if the JSON carries an explicit null.
            internal java.util.List jsonCapacities;
            // Holds the raw typeName from the JSON and is read by fromJson only when typeNameIsSet
            // is true.
            internal string jsonTypeName;
            // Records whether a non-null typeName arrived, so that a missing property and an
            // explicit null both lead to the base default.
            internal bool typeNameIsSet;


            // Mutable holder that Jackson creates and fills through the setters before fromJson
            // reads its fields.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal Json() {
                {
                    // Starts with an empty immutable list so that a JSON object without
                    // absoluteNodeColorCapacities still gives fromJson a non-null collection.
                    this.jsonCapacities = com.google.common.collect.ImmutableList.of();
                }
            }

            // Setter Jackson calls for the mirrorItem property; it stores the value without any
            // check, and validation happens later in the builder.
            [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "mirrorItem" })]
            [IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The mirrorItem", "name", "mirrorItem", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
            public void setMirrorItem(com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem mirrorItem) {
                this.jsonMirrorItem = mirrorItem;
            }

            // Setter Jackson calls for absoluteNodeColorCapacities. It replaces the default empty
            // list with whatever was bound, null included.
            [IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/AbsoluteNodeColorCapacity;>;)V")]
            [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "absoluteNodeColorCapacities" })]
            [IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The absoluteNodeColorCapacities", "name", "absoluteNodeColorCapacities", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
            public void setAbsoluteNodeColorCapacities(java.util.List absoluteNodeColorCapacities) {
                this.jsonCapacities = absoluteNodeColorCapacities;
            }

            // Setter Jackson calls for the typeName property. It also updates the flag that
            // fromJson checks.
            [IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The typeName of the object", "name", "typeName", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "defaultValue", "AbsoluteNodeColorMultiRouteConstraint", "example", "AbsoluteNodeColorMultiRouteConstraint" })]
            [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "typeName" })]
            public void setTypeName(string typeName) {
                this.jsonTypeName = typeName;
                // A later call with null clears the flag again, so the last value Jackson delivers
                // decides whether a type name is passed on.
                this.typeNameIsSet = null != typeName;
            }

            // The holder exists only to receive input, so it exposes no values through the base
            // accessors; the same holds for the next two overrides.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem mirrorItem() {
                // Reached, for example, when copyOf is given a Json holder.
                throw new java.lang.UnsupportedOperationException();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/AbsoluteNodeColorCapacity;>;")]
            public override java.util.List absoluteNodeColorCapacities() {
                throw new java.lang.UnsupportedOperationException();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string typeName() {
                throw new java.lang.UnsupportedOperationException();
            }
        }

        [IKVM.Attributes.SourceFileAttribute(null)]
        [IKVM.Attributes.ImplementsAttribute(new string[]{"com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint$BuildFinal","com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint$MirrorItemBuildStage"})]
        public sealed partial class Builder : java.lang.Object, com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint.BuildFinal, com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint.MirrorItemBuildStage {
            // Bit 1 is set while mirrorItem is still missing; it is cleared when mirrorItem is
            // set, and build requires every bit to be clear.
            private long initBits;
            // Bit 1 is set once typeName has been given; it is used both to reject a second
            // typeName and to tell the outer constructor whether to fall back to the default.
            private long optBits;
            // Holds the mirror item once set; before that it is null and initBits still has bit 1
            // set.
            private com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem mirrorItemValue;
            // Collects capacity entries across all add calls in order; unlike the other attributes
            // it can be extended any number of times.
            private global::com.google.common.collect.ImmutableList.Builder absoluteNodeColorCapacities;
            // Meaningful only when optBits bit 1 is set; otherwise it is null and ignored by the
            // outer constructor.
            private string typeNameValue;


            // Tagged constructor used by the outer builder() method. It delegates to the private
            // constructor that sets up the initial bits and an empty list builder.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Synthetic)]
            internal Builder(com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint.ConstructorTag __dummy) : this() {
            }

            // Gives the outer constructor read access to the builder's private mirror item; this
            // accessor and the next three serve only that constructor.
            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
            internal static com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem GetMirrorItem(com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint.Builder __this) {
                return __this.mirrorItemValue;
            }

            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
            internal static com.google.common.collect.ImmutableList.Builder GetCapacityBuilder(com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint.Builder __this) {
                return __this.absoluteNodeColorCapacities;
            }

            // Reports whether typeName was given, so the outer constructor can choose between the
            // explicit value and base.typeName().
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
            internal static bool IsTypeNameSet(com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint.Builder __this) {
                return __this.typeNameIsSet();
            }

            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
            internal static string GetTypeName(com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint.Builder __this) {
                return __this.typeNameValue;
            }

            // Appends every element in iteration order to what has already been collected. Guava's
            // builder throws NullPointerException on a null element, or when the iterable itself
            // is null.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/AbsoluteNodeColorCapacity;>;)Lcom/draravan/jopt/config/types/AbsoluteNodeColorMultiRouteConstraint$Builder;")]
            public com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint.Builder addAllAbsoluteNodeColorCapacities(java.lang.Iterable elements) {
                this.absoluteNodeColorCapacities.addAll(elements);
                return this;
            }

            // Validates that mirrorItem is present, then creates the immutable instance from the
            // current builder state.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint build() {
                // Must run before construction, because the outer constructor reads
                // mirrorItemValue without checking it.
                this.checkRequiredAttributes();
                return new com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint(this, (com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint.ConstructorTag)null);
            }

            // Sets the required mirror item. The builder is strict, so a second call throws
            // IllegalStateException even with the same value.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "mirrorItem" })]
            public com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint.Builder mirrorItem(com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem mirrorItem) {
                // The repeat check comes before the null check, so a second call fails with
                // IllegalStateException even when its argument is null.
                checkNotIsSet(this.mirrorItemIsSet(), "mirrorItem");
                this.mirrorItemValue = (com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem)(object)java.util.Objects.requireNonNull((object)mirrorItem, "mirrorItem");
                // Clearing bit 1 marks mirrorItem as present. For example, initBits goes from 1 to
                // 0, which lets checkRequiredAttributes pass.
                this.initBits &= ~1L;
                return this;
            }

            // Sets the optional type name once; a repeat call throws IllegalStateException, and
            // null throws NullPointerException.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "typeName" })]
            public com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint.Builder typeName(string typeName) {
                checkNotIsSet(this.typeNameIsSet(), "typeName");
                this.typeNameValue = (string)java.util.Objects.requireNonNull((object)typeName, "typeName");
                // Setting optBits bit 1 is what makes the outer constructor use this value instead
                // of base.typeName().
                this.optBits |= 1L;
                return this;
            }

            // Starts with the mirror item marked missing and an empty capacity list.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private Builder() {
                {
                    // The only bit in use is 1, for mirrorItem; it is the only required attribute.
                    this.initBits = 0x1L;
                    // The initial list builder gives an empty list if no elements are ever added.
                    this.absoluteNodeColorCapacities = com.google.common.collect.ImmutableList.builder();
                }
            }

            // Appends one element to the collected capacities; a null element throws
            // NullPointerException from Guava's builder.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint.Builder addAbsoluteNodeColorCapacities(com.draravan.jopt.config.types.AbsoluteNodeColorCapacity element) {
                this.absoluteNodeColorCapacities.add((object)element);
                return this;
            }

            // Appends all array elements in order; the params form also accepts an empty call that
            // adds nothing.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint.Builder addAbsoluteNodeColorCapacities(params com.draravan.jopt.config.types.AbsoluteNodeColorCapacity[] elements) {
                this.absoluteNodeColorCapacities.add((object[])elements);
                return this;
            }

            // Raises IllegalStateException naming the attribute when it has already been set,
            // which enforces the builder's strict single assignment.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static void checkNotIsSet(bool isSet, string name) {
                if (isSet) {
                    throw new java.lang.IllegalStateException("Builder of AbsoluteNodeColorMultiRouteConstraint is strict, attribute is already set: " + name);
                }
            }

            // Fails with a message that lists the missing required attributes whenever any
            // initBits bit is still set.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void checkRequiredAttributes() {
                if (this.initBits != 0) {
                    throw new java.lang.IllegalStateException(this.formatRequiredAttributesMessage());
                }
            }

            // Builds the error text from the missing attributes. With mirrorItem unset, it ends
            // with "some of required attributes are not set [mirrorItem]", using the list's own
            // bracketed text form.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private string formatRequiredAttributesMessage() {
                java.util.ArrayList attributes = new java.util.ArrayList();
                if (!this.mirrorItemIsSet()) {
                    attributes.add((object)"mirrorItem");
                }
                return "Cannot build AbsoluteNodeColorMultiRouteConstraint, some of required attributes are not set " + (object)attributes;
            }

            // A cleared bit means set: with initBits 1 this returns false, and after mirrorItem it
            // returns true.
            private bool mirrorItemIsSet() {
                return (this.initBits & 1L) == 0;
            }

            // Here a set bit means set, the opposite of mirrorItemIsSet, because optBits starts at
            // 0.
            private bool typeNameIsSet() {
                return (this.optBits & 1L) != 0;
            }

            // Forwards to mirrorItem and returns the same builder typed as BuildFinal, which is
            // how the staged interface moves a chain to its final stage.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "mirrorItem" })]
            public com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint.BuildFinal MirrorItemAsBuildFinal(com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem mirrorItem) {
                return this.mirrorItem(mirrorItem);
            }

            // Forwards to typeName and returns the builder typed as BuildFinal, so the chain can
            // continue in the final stage.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "typeName" })]
            public com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint.BuildFinal TypeNameAsBuildFinal(string typeName) {
                return this.typeName(typeName);
            }

            // BuildFinal-typed form of addAllAbsoluteNodeColorCapacities; it appends to the same
            // list builder.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint.BuildFinal AddAllCapacitiesAsBuildFinal(java.lang.Iterable elements) {
                return this.addAllAbsoluteNodeColorCapacities(elements);
            }

            // BuildFinal-typed form of the array add; it appends the elements in order.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint.BuildFinal AddCapacitiesAsBuildFinal(com.draravan.jopt.config.types.AbsoluteNodeColorCapacity[] elements) {
                return this.addAbsoluteNodeColorCapacities(elements);
            }

            // BuildFinal-typed form of the single-element add.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint.BuildFinal AddCapacityAsBuildFinal(com.draravan.jopt.config.types.AbsoluteNodeColorCapacity element) {
                return this.addAbsoluteNodeColorCapacities(element);
            }

            // These explicit interface members route calls made through a BuildFinal reference to
            // the public builder methods, so every stage method mutates this same builder.
            com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint.BuildFinal AbsoluteNodeColorMultiRouteConstraint.BuildFinal.addAbsoluteNodeColorCapacities(com.draravan.jopt.config.types.AbsoluteNodeColorCapacity element) {
                return this.AddCapacityAsBuildFinal(element);
            }

            com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint.BuildFinal AbsoluteNodeColorMultiRouteConstraint.BuildFinal.addAbsoluteNodeColorCapacities(com.draravan.jopt.config.types.AbsoluteNodeColorCapacity[] elements) {
                return this.AddCapacitiesAsBuildFinal(elements);
            }

            com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint.BuildFinal AbsoluteNodeColorMultiRouteConstraint.BuildFinal.addAllAbsoluteNodeColorCapacities(java.lang.Iterable elements) {
                return this.AddAllCapacitiesAsBuildFinal(elements);
            }

            com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint.BuildFinal AbsoluteNodeColorMultiRouteConstraint.BuildFinal.typeName(string typeName) {
                return this.TypeNameAsBuildFinal(typeName);
            }

            // Implements the single step of MirrorItemBuildStage: it sets the required mirror item
            // and returns the builder typed as BuildFinal, so build becomes reachable only after
            // this call.
            com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint.BuildFinal AbsoluteNodeColorMultiRouteConstraint.MirrorItemBuildStage.mirrorItem(com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem mirrorItem) {
                return this.MirrorItemAsBuildFinal(mirrorItem);
            }
        }
    }
}
