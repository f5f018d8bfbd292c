namespace com.draravan.jopt.config.types
{
    [global::javax.annotation.ParametersAreNonnullByDefault]
    [global::javax.annotation.CheckReturnValue]
    [global::com.fasterxml.jackson.annotation.JsonTypeName(@"UKPostCodeConstraint")]
    public sealed partial class UKPostCodeConstraint : AbstractOptimizationConfig.AbstractUKPostCodeConstraint
    {
        private readonly com.google.common.collect.ImmutableList zoneCodeList;
        private readonly string typeNameValue;

        private UKPostCodeConstraint(UKPostCodeConstraint.Builder builder)
        {
            this.zoneCodeList = UKPostCodeConstraint.Builder.GetZoneCodesBuilder(builder).build();
            // When the builder never set typeName, the default comes from the base class's
            // typeName(); if that returns null, construction fails with a null-pointer error named
            // "typeName".
            this.typeNameValue = !UKPostCodeConstraint.Builder.IsTypeNameSet(builder) ? (string)java.util.Objects.requireNonNull(base.typeName(), @"typeName") : UKPostCodeConstraint.Builder.GetTypeName(builder);
        }

        /// <summary>
        /// The caller must pass a list that is already immutable and a name that is not null; this
        /// constructor copies and checks nothing.
        /// </summary>
        private UKPostCodeConstraint(com.google.common.collect.ImmutableList zoneCodes, string typeName)
        {
            this.zoneCodeList = zoneCodes;
            this.typeNameValue = typeName;
        }

        private UKPostCodeConstraint(java.lang.Iterable zoneCodes)
        {
            // The elements are copied, so later changes to the caller's iterable do not reach this
            // value, and null elements are rejected.
            this.zoneCodeList = com.google.common.collect.ImmutableList.copyOf(zoneCodes);
            this.typeNameValue = (string)java.util.Objects.requireNonNull(base.typeName(), @"typeName");
        }

        /// <summary>
        /// Creates a builder for {@link UKPostCodeConstraint UKPostCodeConstraint}.
        /// </summary>
        public static UKPostCodeConstraint.Builder builder()
        {
            return new UKPostCodeConstraint.Builder();
        }

        private bool equalTo(int synthetic, UKPostCodeConstraint another)
        {
            // Zone order matters, because list equality compares element by element in order.
            return zoneCodeList.equals((object)another.zoneCodeList) && java.lang.String.instancehelper_equals(typeNameValue, (object)another.typeNameValue);
        }

        /// <returns>
        /// An immutable copy of {@code UKPostCodeConstraint} instance
        /// </returns>
        public static UKPostCodeConstraint of(java.lang.Iterable zoneCodes)
        {
            return new UKPostCodeConstraint(zoneCodes);
        }

        [global::com.fasterxml.jackson.annotation.JsonProperty(@"zoneCodes")]
        [global::io.swagger.v3.oas.annotations.media.Schema(name = @"zoneCodes", description = @"The zoneCodes", requiredMode = (global::io.swagger.v3.oas.annotations.media.Schema.RequiredMode.REQUIRED))]
        public override com.google.common.collect.ImmutableList zoneCodes()
        {
            return zoneCodeList;
        }

        /// <summary>
        /// The typeName of the object
        /// </summary>
        [global::com.fasterxml.jackson.annotation.JsonProperty(@"typeName")]
        [global::io.swagger.v3.oas.annotations.media.Schema(name = @"typeName", description = @"The typeName of the object", requiredMode = (global::io.swagger.v3.oas.annotations.media.Schema.RequiredMode.REQUIRED), defaultValue = @"UKPostCodeConstraint", example = @"UKPostCodeConstraint")]
        public override string typeName()
        {
            return typeNameValue;
        }

        /// <summary>
        /// Copy the current immutable object with elements that replace the content of {@link AbstractOptimizationConfig.AbstractUKPostCodeConstraint#zoneCodes() zoneCodes}.
        /// </summary>
        /// <param name="elements"> The elements to set</param>
        /// <returns>
        /// A modified copy of {@code this} object
        /// </returns>
        public UKPostCodeConstraint withZoneCodes(params ZoneCodeType[] elements)
        {
            // Every element is copied into a new list, including the case of an empty array, which
            // gives an empty zone list.
            com.google.common.collect.ImmutableList newValue = com.google.common.collect.ImmutableList.copyOf((object[])elements);
            return new UKPostCodeConstraint(newValue, this.typeNameValue);
        }

        /// <summary>
        /// Copy the current immutable object with elements that replace the content of {@link AbstractOptimizationConfig.AbstractUKPostCodeConstraint#zoneCodes() zoneCodes}.
        /// A shallow reference equality check is used to prevent copying of the same value by returning {@code this}.
        /// </summary>
        /// <param name="elements"> An iterable of zoneCodes elements to set</param>
        /// <returns>
        /// A modified copy of {@code this} object
        /// </returns>
        public UKPostCodeConstraint withZoneCodes(java.lang.Iterable elements)
        {
            // The shortcut applies only when the very same list object is passed back; an equal
            // but different list is still copied into a new instance.
            if ((object)this.zoneCodeList == (object)elements)
                return this;
            // copyOf rejects null elements, so a null zone code fails here and no half-built copy
            // is made.
            com.google.common.collect.ImmutableList newValue = com.google.common.collect.ImmutableList.copyOf(elements);
            return new UKPostCodeConstraint(newValue, this.typeNameValue);
        }

        /// <summary>
        /// Copy the current immutable object by setting a value for the {@link AbstractOptimizationConfig.AbstractUKPostCodeConstraint#typeName() typeName} attribute.
        /// A shallow reference equality check is used to prevent copying of the same value by returning {@code this}.
        /// </summary>
        /// <param name="value"> A new value for typeName</param>
        /// <returns> A modified copy of the {@code this} object</returns>
        public UKPostCodeConstraint withTypeName(string value)
        {
            string newValue = (string)java.util.Objects.requireNonNull(value, @"typeName");
            // An equal name returns this unchanged, so repeated calls with the same value allocate
            // nothing.
            if (java.lang.String.instancehelper_equals(this.typeNameValue, (object)newValue))
                return this;
            return new UKPostCodeConstraint(this.zoneCodeList, newValue);
        }

        /// <summary>
        /// This instance is equal to all instances of {@code UKPostCodeConstraint} that have equal attribute values.
        /// </summary>
        /// <returns>
        /// {@code true} if {@code this} is equal to {@code another} instance
        /// </returns>
        public override bool equals([global::javax.annotation.Nullable] object o)
        {
            if ((object)this == o)
                return true;
            // Only this exact class can be equal, so another subclass of the abstract type with
            // the same values compares unequal.
            return o is UKPostCodeConstraint && equalTo(0, (UKPostCodeConstraint)o);
        }

        /// <summary>
        /// Computes a hash code from attributes: {@code zoneCodes}, {@code typeName}.
        /// </summary>
        /// <returns> hashCode value</returns>
        public override int hashCode()
        {
            // A djb2-style mix: each step is h * 33 + field hash, with int overflow wrapping. For
            // example, with an empty zone list (hash 1), after the first step h is 5381 * 33 + 1 =
            // 177574.
            int h = 5381;
            h += (h << 5) + zoneCodeList.hashCode();
            h += (h << 5) + java.lang.String.instancehelper_hashCode(typeNameValue);
            return h;
        }

        /// <summary>
        /// Prints the immutable value {@code UKPostCodeConstraint} with attribute values.
        /// </summary>
        /// <returns> A string representation of the value</returns>
        public override string toString()
        {
            // Both fields are always set after construction, so omitNullValues only guards output;
            // zoneCodes always prints before typeName.
            return com.google.common.@base.MoreObjects.toStringHelper(TYPE_NAME).omitNullValues().add(@"zoneCodes", (object)zoneCodeList).add(@"typeName", (object)typeNameValue).toString();
        }

        /// <summary>
        /// Construct a new immutable {@code UKPostCodeConstraint} instance.
        /// </summary>
        /// <param name="json"> JSON-bindable data structure</param>
        [global::System.Obsolete]
        [global::java.lang.Deprecated]
        [global::com.fasterxml.jackson.annotation.JsonCreator(mode = (global::com.fasterxml.jackson.annotation.JsonCreator.Mode.DELEGATING))]
        internal static UKPostCodeConstraint fromJson(UKPostCodeConstraint.Json json)
        {
            UKPostCodeConstraint.Builder builder = UKPostCodeConstraint.builder();
            // The zone list starts empty in Json, so it is null here only when the JSON holds an
            // explicit null for zoneCodes; either way no zones are added and the result has an
            // empty list.
            if (json.zoneCodeList != null)
            {
                builder.addAllZoneCodes(json.zoneCodeList);
            }
            if (json.typeNameIsSet)
            {
                builder.typeName(json.typeNameValue);
            }
            return builder.build();
        }

        /// <returns>
        /// An immutable copy of {@code UKPostCodeConstraint} instance
        /// </returns>
        public static UKPostCodeConstraint of(java.util.List zoneCodes)
        {
            return of((java.lang.Iterable)zoneCodes);
        }

        /// <summary>
        /// Creates an immutable copy of a {@link AbstractOptimizationConfig.AbstractUKPostCodeConstraint} value.
        /// Uses accessors to get values to initialize the new immutable instance.
        /// If an instance is already immutable, it is returned as is.
        /// </summary>
        /// <param name="instance"> The instance to copy</param>
        /// <returns> A copied immutable UKPostCodeConstraint instance</returns>
        internal static UKPostCodeConstraint copyOf(AbstractOptimizationConfig.AbstractUKPostCodeConstraint instance)
        {
            // Instances of this class are already immutable, so they are returned as is; any other
            // implementation is rebuilt through its accessors.
            if (instance is UKPostCodeConstraint)
                return (UKPostCodeConstraint)instance;
            return UKPostCodeConstraint.builder().addAllZoneCodes(instance.zoneCodes()).typeName(instance.typeName()).build();
        }

        /// <summary>
        /// This is hidden from editors and exposes the same list through the java.util.List type,
        /// with the same JSON and schema names as zoneCodes().
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [global::com.fasterxml.jackson.annotation.JsonProperty(@"zoneCodes")]
        [global::io.swagger.v3.oas.annotations.media.Schema(name = @"zoneCodes", description = @"The zoneCodes", requiredMode = (global::io.swagger.v3.oas.annotations.media.Schema.RequiredMode.REQUIRED))]
        public java.util.List ZoneCodesAsList()
        {
            return zoneCodes();
        }

        /// <summary>
        /// Builds instances of type {@link UKPostCodeConstraint UKPostCodeConstraint}.
        /// Initialize attributes and then invoke the {@link #build()} method to create an
        /// immutable instance.
        /// </summary>
        public sealed partial class Builder : java.lang.Object
        {
            private long optBits;
            private com.google.common.collect.ImmutableList.Builder zoneCodes;
            private string typeNameValue;

            internal Builder()
            {
                // Each builder starts with its own empty list builder, so elements added to one
                // builder never appear in another.
                this.zoneCodes = com.google.common.collect.ImmutableList.builder();
            }

            internal static com.google.common.collect.ImmutableList.Builder GetZoneCodesBuilder(UKPostCodeConstraint.Builder builder)
            {
                return builder.zoneCodes;
            }

            internal static bool IsTypeNameSet(UKPostCodeConstraint.Builder builder)
            {
                return builder.typeNameIsSet();
            }

            internal static string GetTypeName(UKPostCodeConstraint.Builder builder)
            {
                return builder.typeNameValue;
            }

            private static void checkNotIsSet(bool isSet, string name)
            {
                if (isSet) throw new java.lang.IllegalStateException(@"Builder of UKPostCodeConstraint is strict, attribute is already set: " + name);
            }

            private bool typeNameIsSet()
            {
                // Bit 0 of optBits records that typeName was given, so an explicit value can be
                // told apart from an unset one without relying on a null check.
                return (this.optBits & 1L) != 0;
            }

            /// <summary>
            /// Adds one element to {@link AbstractOptimizationConfig.AbstractUKPostCodeConstraint#zoneCodes() zoneCodes} list.
            /// </summary>
            /// <param name="element"> A zoneCodes element</param>
            /// <returns> {@code this} builder for use in a chained invocation</returns>
            public Builder addZoneCodes(ZoneCodeType element)
            {
                this.zoneCodes.add((object)element);
                return this;
            }

            /// <summary>
            /// Adds elements to {@link AbstractOptimizationConfig.AbstractUKPostCodeConstraint#zoneCodes() zoneCodes} list.
            /// </summary>
            /// <param name="elements"> An array of zoneCodes elements</param>
            /// <returns> {@code this} builder for use in a chained invocation</returns>
            public Builder addZoneCodes(params ZoneCodeType[] elements)
            {
                // The whole array is appended in order; duplicates are kept, because the list is
                // not a set.
                this.zoneCodes.add((object[])elements);
                return this;
            }

            /// <summary>
            /// Adds elements to {@link AbstractOptimizationConfig.AbstractUKPostCodeConstraint#zoneCodes() zoneCodes} list.
            /// </summary>
            /// <param name="elements"> An iterable of zoneCodes elements</param>
            /// <returns> {@code this} builder for use in a chained invocation</returns>
            public Builder addAllZoneCodes(java.lang.Iterable elements)
            {
                // Null elements are rejected by the list builder, either here or when the list is
                // built, depending on the Guava version in use.
                this.zoneCodes.addAll(elements);
                return this;
            }
            
            /// <summary>
            /// Initializes the value for the {@link AbstractOptimizationConfig.AbstractUKPostCodeConstraint#typeName() typeName} attribute.
            /// </summary>
            /// <param name="typeName"> The value for typeName </param>
            /// <returns> {@code this} builder for use in a chained invocation</returns>
            [global::com.fasterxml.jackson.annotation.JsonProperty(@"typeName")]
            public Builder typeName(string typeName)
            {
                // The builder is strict, so a second call to typeName throws IllegalStateException
                // instead of quietly replacing the first value.
                checkNotIsSet(typeNameIsSet(), @"typeName");
                this.typeNameValue = (string)java.util.Objects.requireNonNull(typeName, @"typeName");
                this.optBits |= 0x1L;
                return this;
            }

            /// <summary>
            /// Builds a new {@link UKPostCodeConstraint UKPostCodeConstraint}.
            /// </summary>
            /// <returns> An immutable instance of UKPostCodeConstraint</returns>
            public UKPostCodeConstraint build()
            {
                // A builder can be built more than once; each build copies the elements added so
                // far into a new immutable list.
                return new UKPostCodeConstraint(this);
            }
        }

        /// <summary>
        /// JSON representation class.
        /// For Jackson JSON binding: Visibility is NONE; typeInfo is NONE</summary>
        [System.Obsolete]
        [global::java.lang.Deprecated]
        [global::com.fasterxml.jackson.databind.annotation.JsonDeserialize]
        [global::com.fasterxml.jackson.annotation.JsonAutoDetect(fieldVisibility = (global::com.fasterxml.jackson.annotation.JsonAutoDetect.Visibility.NONE))]
        [global::com.fasterxml.jackson.annotation.JsonTypeInfo(use = (global::com.fasterxml.jackson.annotation.JsonTypeInfo.Id.NONE))]
        internal sealed partial class Json : AbstractOptimizationConfig.AbstractUKPostCodeConstraint
        {
            internal java.util.List zoneCodeList;
            internal string typeNameValue;
            internal bool typeNameIsSet;

            internal Json()
            {
                // Starting from an empty list means JSON without zoneCodes gives a constraint with
                // no zones, not a failure.
                this.zoneCodeList = com.google.common.collect.ImmutableList.of();
            }

            [global::com.fasterxml.jackson.annotation.JsonProperty(@"zoneCodes")]
            [global::io.swagger.v3.oas.annotations.media.Schema(name = @"zoneCodes", description = @"The zoneCodes", requiredMode = (global::io.swagger.v3.oas.annotations.media.Schema.RequiredMode.REQUIRED))]
            public void setZoneCodes(java.util.List zoneCodes)
            {
                this.zoneCodeList = zoneCodes;
            }

            [global::com.fasterxml.jackson.annotation.JsonProperty(@"typeName")]
            [global::io.swagger.v3.oas.annotations.media.Schema(name = @"typeName", description = @"The typeName of the object", requiredMode = (global::io.swagger.v3.oas.annotations.media.Schema.RequiredMode.REQUIRED), defaultValue = @"UKPostCodeConstraint", example = @"UKPostCodeConstraint")]
            public void setTypeName(string typeName)
            {
                this.typeNameValue = typeName;
                // A JSON null or a missing typeName leaves the flag false, so fromJson falls back
                // to the default instead of passing null to the builder, which would throw.
                this.typeNameIsSet = typeName != null;
            }

            public override java.util.List zoneCodes()
            {
                // Json only carries bound values for fromJson, which reads its fields directly;
                // the inherited accessors are never meant to be called on it.
                throw new java.lang.UnsupportedOperationException();
            }

            public override string typeName()
            {
                throw new java.lang.UnsupportedOperationException();
            }
        }
    }
}
