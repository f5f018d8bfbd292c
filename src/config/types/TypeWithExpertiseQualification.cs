using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.@base;
using com.google.common.collect;
using IKVM.Attributes;
using java.lang;
using java.util;
using javax.annotation;

namespace com.draravan.jopt.config.types
{
    /// <summary>
    /// Immutable implementation of <seealso cref="TypeWithExpertiseQualification"/>.
    /// <para>
    /// Use the builder to create immutable instances:
    /// {@code TypeWithExpertiseQualification.builder()}.
    /// </para>
    /// </summary>
    [JsonTypeName("TypeWithExpertise")]
    [ParametersAreNonnullByDefault]
    [CheckReturnValue]
    public sealed class TypeWithExpertiseQualification : AbstractOptimizationConfig.AbstractTypeWithExpertiseQualification
    {
        private readonly ImmutableList typesWithExpertiseList;
        private readonly string typeNameValue;

        private TypeWithExpertiseQualification(TypeWithExpertiseQualification.Builder builder)
        {
            this.typesWithExpertiseList = TypeWithExpertiseQualification.Builder.GetTypesWithExpertiseBuilder(builder).build();
            // When the builder never set typeName, the default comes from the base class accessor;
            // requireNonNull makes a null default fail construction with "typeName" as the
            // message.
            this.typeNameValue = !TypeWithExpertiseQualification.Builder.IsTypeNameSet(builder) ? (string)Objects.requireNonNull(base.typeName(), "typeName") : TypeWithExpertiseQualification.Builder.GetTypeNameValue(builder);
        }

        [Signature("(Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/TypeWithExpertise;>;Ljava/lang/String;)V")]
        private TypeWithExpertiseQualification(ImmutableList typesWithExpertise, string typeName)
        {
            this.typesWithExpertiseList = typesWithExpertise;
            this.typeNameValue = typeName;
        }

        [Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/TypeWithExpertise;>;)V")]
        private TypeWithExpertiseQualification(Iterable i)
        {
            this.typesWithExpertiseList = ImmutableList.copyOf(i);
            this.typeNameValue = (string)Objects.requireNonNull(base.typeName(), "typeName");
        }

        /// <summary>
        /// Creates a builder for <seealso cref="TypeWithExpertiseQualification TypeWithExpertiseQualification"/>.
        /// all attributes are initialized to empty values.
        /// </summary>
        /// <returns> A new TypeWithExpertiseQualification builder </returns>
        public static TypeWithExpertiseQualification.Builder builder()
        {
            // The marker argument is only a tag that selects the internal constructor; passing
            // null is enough because its value is never read.
            return new TypeWithExpertiseQualification.Builder((TypeWithExpertiseQualification.ConstructorMarker)null);
        }

        private bool equalTo(int _, TypeWithExpertiseQualification other)
        {
            // Equality covers exactly the two fields, so two instances with the same entries in
            // the same order and the same type name are equal, whatever builder or factory made
            // them.
            return this.typesWithExpertiseList.equals((object)other.typesWithExpertiseList) && java.lang.String.instancehelper_equals(this.typeNameValue, (object)other.typeNameValue);
        }

        [Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/TypeWithExpertise;>;)Lcom/draravan/jopt/config/types/TypeWithExpertiseQualification;")]
        public static TypeWithExpertiseQualification of(Iterable i)
        {
            return TypeWithExpertiseQualification.validate(new TypeWithExpertiseQualification(i));
        }

        /// <summary>
        ///A list of user-provided type-names and expertise levels. A Contraint type-name with its required expertise must be fulfill by the type-with-expertise Qualification
        /// to result in a violation free solution.
        /// </summary>
        [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "A list of user-provided type-names and expertise levels. A Contraint type-name with its required expertise must be fulfill by the type-with-expertise Qualification to result in a violation free solution.", "name", "typesWithExpertise", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
        [JsonProperty("typesWithExpertise")]
        [Signature("()Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/TypeWithExpertise;>;")]
        public override ImmutableList typesWithExpertise()
        {
            return this.typesWithExpertiseList;
        }

        private static TypeWithExpertiseQualification validate(TypeWithExpertiseQualification instance)
        {
            instance.check();
            return instance;
        }

        /// <returns> A modified copy of the {@code this} object </returns>
        public TypeWithExpertiseQualification withTypesWithExpertise(params TypeWithExpertise[] twearr)
        {
            ImmutableList immutableList = ImmutableList.copyOf((object[])twearr);
            return TypeWithExpertiseQualification.validate(new TypeWithExpertiseQualification(immutableList, this.typeNameValue));
        }

        /// <summary>
        /// Copy the current immutable object by setting a value for the <seealso cref="AbstractOptimizationConfig.AbstractTypeWithExpertiseQualification.typesWithExpertise() typesWithExpertise"/> attribute.
        /// A shallow reference equality check is used to prevent copying of the same value by returning <c>this</c>.
        /// </summary>
        /// <param name="i">
        /// A new value for typesWithExpertise
        /// </param>
        /// <returns>
        /// A modified copy of the {@code this} object
        /// </returns>
        [Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/TypeWithExpertise;>;)Lcom/draravan/jopt/config/types/TypeWithExpertiseQualification;")]
        public TypeWithExpertiseQualification withTypesWithExpertise(Iterable i)
        {
            // The shortcut compares references only: passing the same list object returns this,
            // while an equal but distinct list is still copied and revalidated.
            if ((object)this.typesWithExpertiseList == (object)i)
                return this;
            // copyOf takes a snapshot, so later changes to the caller's iterable do not reach this
            // instance; Guava's ImmutableList rejects null elements here.
            ImmutableList immutableList = ImmutableList.copyOf(i);
            return TypeWithExpertiseQualification.validate(new TypeWithExpertiseQualification(immutableList, this.typeNameValue));
        }

        /// <summary>
        ///The typeName of the object
        /// </summary>
        [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The typeName of the object", "name", "typeName", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "defaultValue", "TypeWithExpertise", "example", "TypeWithExpertise" })]
        [JsonProperty("typeName")]
        public override string typeName()
        {
            return this.typeNameValue;
        }

        /// <summary>
        /// Copy the current immutable object by setting a value for the <seealso cref="AbstractOptimizationConfig.AbstractTypeWithExpertiseQualification.typeName() typeName"/> attribute.
        /// An equals check used to prevent copying of the same value by returning <c>this</c>.
        /// </summary>
        /// <param name="str">
        /// A new value for typeName
        /// </param>
        /// <returns>
        /// A modified copy of the {@code this} object
        /// </returns>
        public TypeWithExpertiseQualification withTypeName(string str)
        {
            string value = (string)Objects.requireNonNull(str, "typeName");
            // With an equal name the existing instance is returned and no new validation runs, so
            // callers may receive the very object they called on.
            if (java.lang.String.instancehelper_equals(this.typeNameValue, (object)value))
                return this;
            // The list is passed through without copying because it is already immutable and owned
            // by this instance.
            return TypeWithExpertiseQualification.validate(new TypeWithExpertiseQualification(this.typesWithExpertiseList, value));
        }

        /// <summary>
        /// This instance is equal to all instances of {@code TypeWithExpertiseQualification} that have equal attribute values.
        /// </summary>
        /// <returns>
        /// {@code true} if {@code this} is equal to {@code another} instance
        /// </returns>
        public override bool equals(
        [Nullable]
    object obj)
        {
            if ((object)this == obj)
                return true;
            return obj is TypeWithExpertiseQualification && this.equalTo(0, (TypeWithExpertiseQualification)obj);
        }

        /// <summary>
        /// Computes a hash code from attributes: {@code typesWithExpertise}, {@code typeName}.
        /// </summary>
        /// <returns>
        /// hashCode value
        /// </returns>
        public override int hashCode()
        {
            // The hash seeds with 5381 and mixes each field as h + (h << 5) + fieldHash, that is h
            // * 33 + fieldHash; overflow wraps silently. For example, with a list hash of 1 the
            // first step gives 5381 * 33 + 1 = 177574.
            int num = 5381;
            // Changing the field order or the seed changes every hash value, yet it stays
            // consistent with equals because equals compares the same two fields.
            int hash = num + (num << 5) + this.typesWithExpertiseList.hashCode();
            return hash + (hash << 5) + java.lang.String.instancehelper_hashCode(this.typeNameValue);
        }

        /// <summary>
        /// Prints the immutable value {@code TypeWithExpertiseQualification} with attribute values.
        /// </summary>
        /// <returns>
        /// A string representation
        /// </returns>
        public override string toString()
        {
            // omitNullValues leaves out a null field; both fields are normally non-null once
            // construction succeeds.
            return MoreObjects.toStringHelper("TypeWithExpertiseQualification").omitNullValues().add("typesWithExpertise", (object)this.typesWithExpertiseList).add("typeName", (object)this.typeNameValue).toString();
        }

        /// <summary>
        /// Creates an immutable instance from its JSON representation.
        /// Do not use this method directly, it exists only for the <em>Jackson</em>-binding infrastructure.
        /// </summary>
        [System.Obsolete]
        [Deprecated]
        [JsonCreator(mode = JsonCreator.Mode.__Enum.DELEGATING)]
        internal static TypeWithExpertiseQualification fromJson(TypeWithExpertiseQualification.Json json)
        {
            TypeWithExpertiseQualification.Builder builder = TypeWithExpertiseQualification.builder();
            // A missing list keeps the empty list the Json constructor assigns; only an explicit
            // JSON null gives null here, and that case is skipped, so the builder keeps its own
            // empty list.
            if (json.typesWithExpertiseList != null)
                builder.addAllTypesWithExpertise((Iterable)json.typesWithExpertiseList);
            // typeNameIsSet is false both when the property is absent and when it is JSON null, so
            // in both cases the base class default for typeName applies.
            if (json.typeNameIsSet)
                builder.typeName(json.typeNameValue);
            // build runs the same validation as the public factories, so invalid JSON input fails
            // here instead of producing an instance.
            return builder.build();
        }

        /// <summary>
        /// Construct a new immutable {@code TypeWithExpertiseQualification} instance.
        /// </summary>
        /// <param name="l">
        /// The value for the typesWithExpertise attribute
        /// </param>
        /// <returns>
        /// An immutable TypeWithExpertiseQualification instance
        /// </returns>
        [Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/TypeWithExpertise;>;)Lcom/draravan/jopt/config/types/TypeWithExpertiseQualification;")]
        public static TypeWithExpertiseQualification of(List l)
        {
            return TypeWithExpertiseQualification.of((Iterable)l);
        }

        /// <summary>
        /// Creates an immutable copy of a <seealso cref="AbstractOptimizationConfig.AbstractTypeWithExpertiseQualification TypeWithExpertiseQualification"/> value.
        /// Uses accessors to get values to initialize the new immutable instance.
        /// If an instance is already immutable, it is returned as is.
        /// </summary>
        /// <param name="instance">
        /// The instance to copy
        /// </param>
        /// <returns>
        /// A copied immutable TypeWithExpertiseQualification instance
        /// </returns>
        internal static TypeWithExpertiseQualification copyOf(
    AbstractOptimizationConfig.AbstractTypeWithExpertiseQualification instance)
        {
            // An instance of this class is already immutable, so it is returned as it is and no
            // validation is repeated.
            if (instance is TypeWithExpertiseQualification)
                return (TypeWithExpertiseQualification)instance;
            // Every other implementation is rebuilt through the strict builder, so its accessor
            // values are copied and validated.
            return TypeWithExpertiseQualification.builder().addAllTypesWithExpertise(instance.typesWithExpertise()).typeName(instance.typeName()).build();
        }

        [JsonProperty("typesWithExpertise")]
        [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "A list of user-provided type-names and expertise levels. A Contraint type-name with its required expertise must be fulfill by the type-with-expertise Qualification to result in a violation free solution.", "name", "typesWithExpertise", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
        public List TypesWithExpertiseAsList()
        {
            // This second accessor exposes the same list under the same JSON property name, typed
            // as java.util.List.
            return this.typesWithExpertise();
        }

        internal TypeWithExpertiseQualification(TypeWithExpertiseQualification.Builder builder, TypeWithExpertiseQualification.ConstructorMarker marker)
          : this(builder)
        {
        }

        internal static TypeWithExpertiseQualification RevalidateQualification(TypeWithExpertiseQualification value)
        {
            return TypeWithExpertiseQualification.validate(value);
        }

        /// <summary>
        /// The private constructor means no instance can be created outside this class, so code
        /// outside cannot pass anything other than null where a marker is expected.
        /// </summary>
        internal sealed class ConstructorMarker : Object
        {
            private ConstructorMarker()
            {
            }
        }

        /// <summary>
        /// Json is only a mutable holder for Jackson to fill; its accessors throw, so it must not
        /// be used as a real qualification value.
        /// </summary>
        [System.Obsolete]
        [Deprecated]
        [JsonDeserialize]
        [JsonTypeInfo(use = JsonTypeInfo.Id.__Enum.NONE)]
        [JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.__Enum.NONE)]
        internal sealed class Json : AbstractOptimizationConfig.AbstractTypeWithExpertiseQualification
        {
            internal List typesWithExpertiseList;
            internal string typeNameValue;
            internal bool typeNameIsSet;

            internal Json()
            {
                // Starting from an empty list means an absent typesWithExpertise property gives an
                // empty list rather than null.
                this.typesWithExpertiseList = ImmutableList.of();
            }

            [Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/TypeWithExpertise;>;)V")]
            [JsonProperty("typesWithExpertise")]
            [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "A list of user-provided type-names and expertise levels. A Contraint type-name with its required expertise must be fulfill by the type-with-expertise Qualification to result in a violation free solution.", "name", "typesWithExpertise", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
            public void setTypesWithExpertise(List list)
            {
                this.typesWithExpertiseList = list;
            }

            [JsonProperty("typeName")]
            [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The typeName of the object", "name", "typeName", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "defaultValue", "TypeWithExpertise", "example", "TypeWithExpertise" })]
            public void setTypeName(string str)
            {
                this.typeNameValue = str;
                // Setting a null name counts as unset, so the default name is used instead of null
                // reaching the builder, which would reject it.
                this.typeNameIsSet = str != null;
            }

            [Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/TypeWithExpertise;>;")]
            public override List typesWithExpertise()
            {
                // Jackson reads and writes this holder only through its fields and setters;
                // calling this accessor is an error.
                throw new UnsupportedOperationException();
            }

            public override string typeName()
            {
                throw new UnsupportedOperationException();
            }
        }

        public sealed class Builder : Object
        {
            /// <summary>
            /// Bit 0 records whether typeName has been set; the strict builder uses it to refuse a
            /// second assignment.
            /// </summary>
            private long optBits;
            private string typeNameValue;
            private ImmutableList.Builder typesWithExpertise;

            internal Builder(TypeWithExpertiseQualification.ConstructorMarker marker)
              : this()
            {
            }

            internal static ImmutableList.Builder GetTypesWithExpertiseBuilder(TypeWithExpertiseQualification.Builder builder)
            {
                return builder.typesWithExpertise;
            }

            internal static bool IsTypeNameSet(TypeWithExpertiseQualification.Builder builder)
            {
                return builder.typeNameIsSet();
            }

            internal static string GetTypeNameValue(TypeWithExpertiseQualification.Builder builder)
            {
                return builder.typeNameValue;
            }

            [Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/TypeWithExpertise;>;)Lcom/draravan/jopt/config/types/TypeWithExpertiseQualification$Builder;")]
            public TypeWithExpertiseQualification.Builder addAllTypesWithExpertise(Iterable i)
            {
                // Adding items accumulates: repeated calls append and never replace, and duplicate
                // entries are kept in order.
                this.typesWithExpertise.addAll(i);
                return this;
            }

            public TypeWithExpertiseQualification build()
            {
                // Each call builds and validates a new instance from the builder's current state;
                // the builder itself stays unchanged.
                return TypeWithExpertiseQualification.RevalidateQualification(new TypeWithExpertiseQualification(this, null));
            }

            [JsonProperty("typeName")]
            public TypeWithExpertiseQualification.Builder typeName(
      string str)
            {
                // The check runs before the null check, so a second call fails with
                // IllegalStateException even when the new value is null.
                checkNotIsSet(this.typeNameIsSet(), "typeName");
                // A null name throws here before bit 0 is set, so a failed call leaves the name
                // still unset.
                this.typeNameValue = (string)Objects.requireNonNull(str, "typeName");
                this.optBits |= 1L;
                return this;
            }

            private Builder()
            {
                this.typesWithExpertise = ImmutableList.builder();
            }

            private static void checkNotIsSet(bool b, string str)
            {
                if (b)
                    throw new IllegalStateException(java.lang.String.instancehelper_concat("Builder of TypeWithExpertiseQualification is strict, attribute is already set: ", str));
            }

            private bool typeNameIsSet()
            {
                return (this.optBits & 1L) != 0L;
            }

            public TypeWithExpertiseQualification.Builder addTypesWithExpertise(TypeWithExpertise twe)
            {
                this.typesWithExpertise.add((object)twe);
                return this;
            }

            public TypeWithExpertiseQualification.Builder addTypesWithExpertise(params TypeWithExpertise[] twearr)
            {
                // Elements are appended in array order; a null element is rejected by the Guava
                // builder.
                this.typesWithExpertise.add((object[])twearr);
                return this;
            }
        }
    }
}
