using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using java.lang;
using javax.annotation;
using static java.util.Objects;

namespace com.draravan.jopt.config.types
{
    /// <summary>
    /// Immutable value binding a visit to a prioritised list of resources, tagged with a type name.
    /// Every construction path ends in validate, so check() runs on each new instance, including
    /// copies made by the with-methods.
    /// </summary>
    [ParametersAreNonnullByDefault]
    [CheckReturnValue]
    [JsonTypeName("BindingResource")]
    public sealed class BindingResourceConstraint : AbstractOptimizationConfig.AbstractBindingResourceConstraint
    {
        private readonly com.google.common.collect.ImmutableList resourcesValue;

        private readonly string typeNameValue;

        private BindingResourceConstraint(BindingResourceConstraint.Builder builder)
        {
            // Guava's ImmutableList.Builder rejects null elements when they are added, so a null
            // resource fails at addResources rather than here.
            resourcesValue = Builder.GetResourcesBuilder(builder).build();
            // When the builder never set typeName, the default from the base accessor is used. If
            // that default is null, requireNonNull throws instead of building a value with a null
            // name.
            typeNameValue = Builder.HasTypeName(builder) ? Builder.GetTypeName(builder) : (string)requireNonNull(base.typeName(), "typeName");
        }

        private BindingResourceConstraint(
            com.google.common.collect.ImmutableList resources,
            string typeName)
        {
            this.resourcesValue = resources;
            this.typeNameValue = typeName;
        }

        private BindingResourceConstraint(java.lang.Iterable resources)
        {
            this.resourcesValue = com.google.common.collect.ImmutableList.copyOf(resources);
            // The of() factories never take a type name, so they always use the base default,
            // under the same non-null rule as the builder.
            typeNameValue = (string)requireNonNull(base.typeName(), "typeName");
        }

        public static BindingResourceConstraint.Builder builder()
        {
            return new BindingResourceConstraint.Builder();
        }

        /// <summary>
        /// The resources that can be choosen to visit a certain node.
        /// </summary>
        /// <return> The value of the {@code resources} attribute </return>
        [JsonProperty("resources")]
        public override java.util.List resources()
        {
            return resourcesValue;
        }

        private bool equalTo(
            int __pg__generatedWitness,
            BindingResourceConstraint another)
        {
            return resourcesValue.equals(another.resourcesValue)
                   && string.Equals(typeNameValue, another.typeNameValue);
        }

        /// <summary>
        /// Construct a new immutable {@code BindingResourceConstraint} instance.
        /// </summary>
        /// <param name="elements"> The elements for the {@code resources} attribute </param>
        /// <return> An immutable BindingResourceConstraint instance </return>
        /// @throws java.lang.NullPointerException if any element is null
        public static BindingResourceConstraint of(
            java.lang.Iterable elements)
        {
            return validate(new BindingResourceConstraint(elements));
        }

        private static BindingResourceConstraint validate(BindingResourceConstraint instance)
        {
            instance.check();
            return instance;
        }

        /// <summary>
        /// The typeName of the object
        /// </summary>
        /// <returns> The value of the {@code typeName} attribute </returns>
        [JsonProperty("typeName")]
        public override string typeName()
        {
            return typeNameValue;
        }

        /// <summary>
        /// Copy the current immutable object with elements that replace the content of
        /// <seealso cref="BindingResourceConstraint.resources() resources"/>.
        /// </summary>
        /// <param name="elements"> The elements for the {@code resources} attribute </param>
        /// <return> A copied immutable BindingResourceConstraint instance </return>
        public BindingResourceConstraint withResources(params ResourceWithPriority[] elements)
        {
            // copyOf takes a snapshot, so later changes to the array do not affect the new
            // instance. A null element throws.
            var newValue = com.google.common.collect.ImmutableList.copyOf(elements);
            return validate(new BindingResourceConstraint(newValue, typeNameValue));
        }

        /// <summary>
        /// Copy the current immutable object with elements that replace the content of
        /// <seealso cref="BindingResourceConstraint.resources() resources"/>.
        /// <para>A reference check is used to prevent copying of the same value by
        /// returning {@code this}.</para>
        /// </summary>
        /// <param name="elements"> The non-null elements replacement for the {@code resources} attribute </param>
        /// <return> A copied immutable BindingResourceConstraint instance </return>
        public BindingResourceConstraint withResources(
            java.lang.Iterable elements)
        {
            // This is only a reference check. A different list with equal content still produces a
            // new copy, and the copy passes through validate again.
            if (resourcesValue == elements)
                return this;
            var newValue = com.google.common.collect.ImmutableList.copyOf(elements);
            return validate(new BindingResourceConstraint(newValue, typeNameValue));
        }

        /// <summary>
        /// Copy the current immutable object by setting a value for the
        /// <seealso cref="BindingResourceConstraint.typeName() typeName"/> attribute.
        /// An equals check used to prevent copying of the same value by
        /// returning {@code this}.
        /// </summary>
        /// <param name="newValue"> The new value for the {@code typeName} attribute </param>
        /// <return> A modified copy of the {@code this} object </return>
        public BindingResourceConstraint withTypeName(string newValue)
        {
            string newValue2 = (string)requireNonNull(newValue, "typeName");
            // The null check comes first, so a null name throws even when the current name would
            // make this call a no-op. An equal string returns this and skips validation.
            if (string.Equals(typeNameValue, newValue2))
                return this;
            return validate(new BindingResourceConstraint(resourcesValue, newValue2));
        }

        /// <summary>
        /// This instance is equal to all instances of {@code BindingResourceConstraint} that have
        /// equal attribute values.
        /// @return {@code true} if {@code this} is equal to {@code another} instance
        /// </summary>
        public override bool equals([Nullable] object another)
        {
            if (this == another)
                return true;
            // The type test guards the cast. Subclasses cannot exist because the class is sealed,
            // so equality is exact-type and symmetric.
            return another is BindingResourceConstraint
                   && equalTo(0, (BindingResourceConstraint)another);
        }

        /// <summary>
        /// Computes a hash code from attributes: {@code resources}, {@code typeName}.
        /// @return hashCode value
        /// </summary>
        public override int hashCode()
        {
            int hashCode = 5381;
            // Each step computes h = 33 * h + x in int arithmetic, starting from 5381. For
            // example, with a resources hash of 0, the value after this line is 5381 * 33 =
            // 177573. Large hashes wrap around, and the order of the attributes changes the
            // result.
            hashCode += (hashCode << 5) + resourcesValue.hashCode();
            hashCode += (hashCode << 5) + java.lang.String.instancehelper_hashCode(typeNameValue);
            return hashCode;
        }

        /// <summary>
        /// Prints the immutable value {@code BindingResourceConstraint} with attribute values.
        /// @return A string representation of the value
        /// </summary>
        public override string toString()
        {
            // omitNullValues has no effect on normal instances, because neither field can be null
            // after construction.
            return com.google.common.@base.MoreObjects.toStringHelper("BindingResourceConstraint")
                   .omitNullValues()
                   .add("resources", resourcesValue)
                   .add("typeName", typeNameValue)
                   .toString();
        }

        /**
         * Construct an immutable instance of {@code BindingResourceConstraint} from JSON deserialized version.
         * @return An immutable instance of BindingResourceConstraint
         */
        [System.Obsolete]
        [JsonCreator(mode = JsonCreator.Mode.DELEGATING)]
        internal static BindingResourceConstraint fromJson(Json json)
        {
            var builder = BindingResourceConstraint.builder();
            // The JSON setter stores whatever it is given, so an explicit "resources": null
            // arrives here as null. That case is skipped, and the result is an empty list, the
            // same as when the property is absent.
            if (json.resourcesValue != null) {
                builder.addAllResources(json.resourcesValue);
            }
            // Only a non-null name counts as set. An absent or null "typeName" falls through to
            // the base default in the constructor.
            if (json.typeNameIsSet) {
                builder.typeName(json.typeNameValue);
            }
            return builder.build();
        }

        /// <summary>
        /// Construct an immutable instance of <seealso cref="BindingResourceConstraint"/> from a <seealso cref="java.util.List list"/>
        /// as a {@code resources}.
        /// </summary>
        /// <param name="list"> elements for the {@code resources} attribute </param>
        /// <return> An immutable BindingResourceConstraint instance </return>
        /// @throws java.lang.NullPointerException if any element is null
        public static BindingResourceConstraint of(java.util.List list)
        {
            // The cast selects the Iterable overload. Without it, this call would resolve back to
            // this same method and recurse.
            return of((java.lang.Iterable)list);
        }

        /// Creates a immutable copy of a <seealso cref="AbstractOptimizationConfig.AbstractBindingResourceConstraint"/> value.
        /// Uses accessors to get values to initialize the new immutable instance.
        /// If an instance is already immutable, it is returned as is.
        /// @param instance The instance to copy
        /// @return A copied immutable BindingResourceConstraint instance
        internal static BindingResourceConstraint copyOf(AbstractOptimizationConfig.AbstractBindingResourceConstraint instance)
        {
            // An instance that is already this immutable type is returned as is, with no copy and
            // no re-validation.
            if (instance is BindingResourceConstraint) {
                return (BindingResourceConstraint)instance;
            }
            return builder()
                .addAllResources(instance.resources())
                .typeName(instance.typeName())
                .build();
        }

        /// <summary>
        /// This is a mutable holder filled by Jackson setters and read only through its fields by
        /// fromJson. Its accessors are never meant to be called.
        /// </summary>
        [System.Obsolete]
        [JsonDeserialize]
        [JsonTypeInfo(use = JsonTypeInfo.Id.NONE)]
        [JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.NONE)]
        internal sealed class Json : AbstractOptimizationConfig.AbstractBindingResourceConstraint
        {
            internal java.util.List resourcesValue;

            internal string typeNameValue;

            internal bool typeNameIsSet;

            internal Json()
            {
                // Starting from an empty list means a document without "resources" yields an empty
                // list, not null.
                resourcesValue = com.google.common.collect.ImmutableList.of();
            }

            [JsonProperty("resources")]
            public void setResources(java.util.List resources)
            {
                this.resourcesValue = resources;
            }

            [JsonProperty("typeName")]
            public void setTypeName(string typeName)
            {
                this.typeNameValue = typeName;
                // A null typeName clears the set flag, so a later null overrides an earlier
                // non-null value in the same document.
                typeNameIsSet = !(null == typeName);
            }

            public override java.util.List resources()
            {
                // The holder is not a real value, so the abstract accessors deliberately refuse to
                // answer.
                throw new UnsupportedOperationException();
            }

            public override string typeName()
            {
                throw new UnsupportedOperationException();
            }
        }

        /// <summary>
        ///  Builds instances of type  BindingResourceConstraint.  
        ///  Initialize attributes and then invoke the <seealso cref="#build()"/> method to create an immutable instance.
        ///  <p><em>{@code Builder} is not thread-safe and generally should not be stored in a field or collection,
        ///  but instead used immediately to create instances.</em> </summary>
        public sealed class Builder : Object
        {
            private com.google.common.collect.ImmutableList.Builder resources;

            private string typeNameValue;

            /// <summary>
            /// Bit 0 (value 1) records whether typeName has been assigned. The resources list needs
            /// no flag, because it always accumulates.
            /// </summary>
            private long optBits;

            internal static com.google.common.collect.ImmutableList.Builder GetResourcesBuilder(Builder builder)
            {
                return builder.resources;
            }

            internal static bool HasTypeName(Builder builder)
            {
                return builder.typeNameIsSet();
            }

            internal static string GetTypeName(Builder builder)
            {
                return builder.typeNameValue;
            }

            internal Builder()
            {
                resources = com.google.common.collect.ImmutableList.builder();
            }

            /// <summary>
            /// The builder is strict: a second assignment of the same attribute is an error rather
            /// than an overwrite.
            /// </summary>
            private static void checkNotIsSet(bool isSet, string name)
            {
                if (isSet) {
                    throw new IllegalStateException("Builder of BindingResourceConstraint is strict, attribute is already set: " + name);
                }
            }

            private bool typeNameIsSet()
            {
                return (optBits & 1L) != 0L;
            }

            /// <summary>
            /// Adds elements to <seealso cref="BindingResourceConstraint.resources() resources"/> list.
            /// </summary>
            /// <param name="element"> A resource element </param>
            /// <return> {@code this} builder for use in a chained invocation </return>
            public Builder addResources(ResourceWithPriority element)
            {
                // Elements keep insertion order, and repeated calls append rather than replace.
                // Duplicates are kept.
                resources.add(element);
                return this;
            }

            /// <summary>
            /// Adds elements to <seealso cref="BindingResourceConstraint.resources() resources"/> list.
            /// </summary>
            /// <param name="elements"> An array of resources elements </param>
            /// <return> {@code this} builder for use in a chained invocation </return>
            public Builder addResources(params ResourceWithPriority[] elements)
            {
                // This overload adds the whole array in order. A null element is rejected by the
                // Guava builder.
                resources.add(elements);
                return this;
            }

            /// <summary>
            /// Adds elements to <seealso cref="BindingResourceConstraint.resources() resources"/> list.
            /// </summary>
            /// <param name="elements"> An iterable of resources elements </param>
            /// <return> {@code this} builder for use in a chained invocation </return>
            public Builder addAllResources(
                java.lang.Iterable elements)
            {
                resources.addAll(elements);
                return this;
            }

            /// <summary>
            /// Builds a new <seealso cref="BindingResourceConstraint BindingResourceConstraint"/>.
            /// @return An immutable instance of BindingResourceConstraint
            /// </summary>
            public BindingResourceConstraint build()
            {
                // Each build produces a new instance from the builder's current state. The builder
                // can keep collecting resources afterwards, but typeName cannot be set again.
                return validate(new BindingResourceConstraint(this));
            }

            /// <summary>
            /// Initializes the value for the <seealso cref="BindingResourceConstraint.typeName() typeName"/> attribute.
            /// </summary>
            /// <param name="typeName"> The value for typeName </param>
            /// <return> {@code this} builder for use in a chained invocation </return>
            [JsonProperty("typeName")]
            public Builder typeName(string typeName)
            {
                // The already-set check runs before the null check, so a second call fails as
                // "already set" even when its argument is null.
                checkNotIsSet(typeNameIsSet(), "typeName");
                this.typeNameValue = (string)requireNonNull(typeName, "typeName");
                // The flag is raised only after requireNonNull succeeds, so a rejected null leaves
                // typeName unset and a later valid call still succeeds.
                optBits |= 1L;
                return this;
            }
        }
    }
}
