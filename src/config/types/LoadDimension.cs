using System;
using System.Runtime.CompilerServices;
using com.google.common.@base;
using com.google.common.primitives;
using java.lang;
using java.util;
using javax.annotation;

namespace com.draravan.jopt.config.types
{
    /// <summary>
    /// Immutable implementation of {@link AbstractLoadDimension}.
    /// <p>
    /// Use the builder to create immutable instances:
    /// {@code LoadDimension.builder()}.
    /// </summary>
    [ParametersAreNonnullByDefault]
    [CheckReturnValue]
    public sealed class LoadDimension : AbstractOptimizationConfig.AbstractLoadDimension
    {
        /// <summary>
        /// Final after construction, so an instance can be shared and its hash never changes.
        /// </summary>
        private readonly int unloadAllDimensionValue;
        private readonly int totalLoadDimensionValue;
        private readonly bool unloadAllValue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private LoadDimension(int unloadAllDimension, int totalLoadDimension, bool unloadAll)
        {
            this.unloadAllDimensionValue = unloadAllDimension;
            this.totalLoadDimensionValue = totalLoadDimension;
            this.unloadAllValue = unloadAll;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private LoadDimension(LoadDimension.Builder builder)
        {
            this.unloadAllDimensionValue = LoadDimension.Builder.ReadUnloadAllDimension(builder);
            this.totalLoadDimensionValue = LoadDimension.Builder.ReadTotalLoadDimension(builder);
            // An unset unloadAll falls back to the default from the base accessor rather than the
            // builder's false, so a builder that never calls unloadAll(bool) can still give true.
            // Reading the set flag first is what tells "left unset" apart from "set to false".
            this.unloadAllValue = LoadDimension.Builder.ReadUnloadAllIsSet(builder)
                ? LoadDimension.Builder.ReadUnloadAll(builder)
                : base.unloadAll();
        }

        /// <summary>
        /// Lets Builder.build() construct through the builder-reading constructor while that one
        /// stays private.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal LoadDimension(LoadDimension.Builder builder, LoadDimension.ConstructionToken token) : this(builder)
        {
        }

        /// <summary>
        /// Creates a builder for {@link LoadDimension LoadDimension}.
        /// <pre>
        /// LoadDimension.builder()
        ///    .unloadAllDimension(int) // required {@link AbstractLoadDimension#unloadAllDimension() unloadAllDimension}
        ///    .totalLoadDimension(int) // required {@link AbstractLoadDimension#totalLoadDimension() totalLoadDimension}
        ///    .unloadAll(boolean) // optional {@link AbstractLoadDimension#unloadAll() unloadAll}
        ///    .build();
        /// </pre>
        /// </summary>
        /// <returns> A new LoadDimension builder</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static LoadDimension.Builder builder()
        {
            // The null token is only a marker that picks the internal constructor. Its value is
            // never read.
            return new LoadDimension.Builder((LoadDimension.ConstructionToken)null);
        }

        private bool EqualTo(
            int unused,
            LoadDimension another)
        {
            // Compares all three attributes and nothing else. This must stay in step with
            // hashCode() so equal instances hash alike.
            return this.unloadAllDimensionValue == another.unloadAllDimensionValue && this.
                totalLoadDimensionValue == another.totalLoadDimensionValue && this.unloadAllValue == another
                .unloadAllValue;
        }

        /// <summary>
        /// dimension of total unload cost. for example: number of segments of memory capacity in storage 2 (total segments - storage 1 segments)
        /// </summary>
        /// <returns> The value of the {@code unloadAllDimension} attribute</returns>
        [com.fasterxml.jackson.annotation.JsonProperty("unloadAllDimension")]
        public override int unloadAllDimension()
        {
            return this.unloadAllDimensionValue;
        }

        /// <summary>
        /// dimension of total load plus unload cost, for example: number of segments of all memory capacity in system
        /// </summary>
        /// <returns> The value of the {@code totalLoadDimension} attribute</returns>
        [com.fasterxml.jackson.annotation.JsonProperty("totalLoadDimension")]
        public override int totalLoadDimension()
        {
            return this.totalLoadDimensionValue;
        }

        /// <summary>
        /// whether unload operation is treated as a dimension. for example:<br>
        /// unloadAll=true : cost with load and unload operation in switch scheduling solving<br>
        /// unloadAll=false : cost with load operation only
        /// </summary>
        /// <returns> The value of the {@code unloadAll} attribute</returns>
        [com.fasterxml.jackson.annotation.JsonProperty("unloadAll")]
        public override bool unloadAll()
        {
            return this.unloadAllValue;
        }

        /// <summary>
        /// Copy the current immutable object by setting a value for the {@link AbstractOptimizationConfig.AbstractLoadDimension#unloadAllDimension() unloadAllDimension} attribute.
        /// A value equality check is used to prevent copying of the same value by returning {@code this}.
        /// </summary>
        /// <param name="value"> A new value for unloadAllDimension</param>
        /// <returns> A modified copy of the {@code this} object</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LoadDimension withUnloadAllDimension(int value)
        {
            // Returns the same instance when nothing changes, so callers may get back the receiver
            // rather than a new object.
            if (this.unloadAllDimensionValue == value)
            {
                return this;
            }

            // Copies go through the direct constructor, so the builder's required checks and the
            // default for unloadAll are not involved.
            return new LoadDimension(value, this.totalLoadDimensionValue, this.unloadAllValue);
        }

        /// <summary>
        /// Copy the current immutable object by setting a value for the {@link AbstractOptimizationConfig.AbstractLoadDimension#totalLoadDimension() totalLoadDimension} attribute.
        /// A value equality check is used to prevent copying of the same value by returning {@code this}.
        /// </summary>
        /// <param name="value"> A new value for totalLoadDimension</param>
        /// <returns> A modified copy of the {@code this} object</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LoadDimension withTotalLoadDimension(int value)
        {
            // Same value returns the same instance. Otherwise only totalLoadDimension differs in
            // the copy.
            if (this.totalLoadDimensionValue == value)
            {
                return this;
            }

            return new LoadDimension(this.unloadAllDimensionValue, value, this.unloadAllValue);
        }

        /// <summary>
        /// Copy the current immutable object by setting a value for the {@link AbstractOptimizationConfig.AbstractLoadDimension#unloadAll() unloadAll} attribute.
        /// A value equality check is used to prevent copying of the same value by returning {@code this}.
        /// </summary>
        /// <param name="value"> A new value for unloadAll</param>
        /// <returns> A modified copy of the {@code this} object</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LoadDimension withUnloadAll(bool value)
        {
            {
                int flag = value ? 1 : 0;
                // Compares the flags as 0/1 ints. Equal flags return this unchanged.
                if ((this.unloadAllValue ? 1 : 0) == flag)
                {
                    return this;
                }

                return new LoadDimension(this.unloadAllDimensionValue, this.totalLoadDimensionValue, flag
                     != 0);
            }
        }

        /// <summary>
        /// This instance is equal to all instances of {@code LoadDimension} that have equal attribute values.
        /// </summary>
        /// <returns> {@code true} if {@code this} is equal to {@code another} instance</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool equals([javax.annotation.Nullable]
            object obj)
        {
            if ((object)this == obj)
            {
                return true;
            }

            // The type check also covers null, so null and other AbstractLoadDimension
            // implementations, including Json, are never equal to this.
            return obj is LoadDimension && this.EqualTo(0, (LoadDimension)obj
                );
        }

        /// <summary>
        /// Computes a hash code from attributes: {@code unloadAllDimension}, {@code totalLoadDimension}, {@code unloadAll}.
        /// </summary>
        /// <returns> hashCode value</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            // Each step multiplies by 33 and adds one attribute. For unloadAllDimension 3, the
            // first step gives 5381 * 33 + 3 = 177576. Overflow wraps silently, which is fine for
            // a hash. Equal instances give equal hashes because the same three fields decide
            // equals().
            int h = 5381;
            h += (h << 5) + this.unloadAllDimensionValue;
            h += (h << 5) + this.totalLoadDimensionValue;
            // Guava maps true to 1231 and false to 1237, so the flag changes the hash even when
            // both ints match.
            h += (h << 5) + Booleans.hashCode(this.unloadAllValue);
            return h;
        }

        /// <summary>
        /// Prints the immutable value {@code LoadDimension} with attribute values.
        /// </summary>
        /// <returns> A string representation of the value</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string toString()
        {
            // Every attribute is a primitive, so omitNullValues never drops one and all three are
            // always printed.
            return MoreObjects.toStringHelper("LoadDimension").omitNullValues().add("unloadAllDimension"
                , this.unloadAllDimensionValue).add("totalLoadDimension", this.totalLoadDimensionValue)
                .add("unloadAll", this.unloadAllValue).toString();
        }

        /// <summary>
        /// Construct a new immutable {@code LoadDimension} instance from the values read from JSON.
        /// </summary>
        /// <param name="json"> The values read from JSON</param>
        /// <returns> An immutable LoadDimension instance</returns>
        [Obsolete]
        [Deprecated]
        [com.fasterxml.jackson.annotation.JsonCreator(mode = com.fasterxml.jackson.annotation.JsonCreator.Mode
            .__Enum.DELEGATING)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static LoadDimension fromJson(LoadDimension.Json json)
        {
            LoadDimension.Builder jsonBuilder = builder();
            // Only fields present in the JSON reach the builder. A missing required field
            // therefore leaves its bit set, and build() throws IllegalStateException naming it. A
            // missing unloadAll gets the base default instead of false.
            if (json.unloadAllDimensionIsSet)
            {
                jsonBuilder.unloadAllDimension(json.UnloadAllDimensionValue);
            }

            if (json.totalLoadDimensionIsSet)
            {
                jsonBuilder.totalLoadDimension(json.TotalLoadDimensionValue);
            }

            // Forwarding unloadAll only when it is present keeps the "unset" state, so the default
            // still applies for JSON that leaves the field out.
            if (json.unloadAllIsSet)
            {
                jsonBuilder.unloadAll(json.UnloadAllValue);
            }

            return jsonBuilder.build();
        }

        /// <summary>
        /// Construct a new immutable {@code LoadDimension} instance.
        /// </summary>
        /// <param name="unloadAllDimension"> The value for the {@code unloadAllDimension} attribute</param>
        /// <param name="totalLoadDimension"> The value for the {@code totalLoadDimension} attribute</param>
        /// <param name="unloadAll"> The value for the {@code unloadAll} attribute</param>
        /// <returns> An immutable LoadDimension instance</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static LoadDimension of(int unloadAllDimension, int totalLoadDimension, bool unloadAll)
        {
            // Takes all three values directly, so no base default applies and nothing is checked
            // for being set.
            return new LoadDimension(unloadAllDimension, totalLoadDimension, unloadAll);
        }

        /// <summary>
        /// Creates an immutable copy of a {@link AbstractLoadDimension} value.
        /// Uses accessors to get values to initialize the new immutable LoadDimension instance.
        /// If an instance is already immutable, it is returned as is.
        /// </summary>
        /// <param name="instance"> The instance to copy</param>
        /// <returns> A copied immutable LoadDimension instance</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static LoadDimension copyOf(AbstractOptimizationConfig.AbstractLoadDimension instance
            )
        {
            // An instance that is already a LoadDimension is returned as is, since it can't
            // change. Any other implementation is read through its accessors.
            if (instance is LoadDimension)
            {
                return (LoadDimension)instance;
            }

            // from() calls all three setters, so both required bits are cleared and build() can't
            // fail here. It also sets unloadAll explicitly, so the base default is not used.
            return builder().from(instance).build();
        }

        /// <summary>
        /// The private constructor means no instance can exist, so only null is ever passed. The
        /// type just keeps these constructors from colliding with others.
        /// </summary>
        internal sealed class ConstructionToken
        {
            private ConstructionToken()
            {
            }
        }

        /// <summary>
        /// Builds instances of type {@link LoadDimension LoadDimension}.
        /// Initialize attributes and then invoke the {@link #build()} method to create an
        /// immutable instance.
        /// <p><em>{@code Builder} is not thread-safe and generally should not be stored in a field or collection,
        /// </em> but instead used immediately to create instances.</p>
        /// </summary>
        public sealed class Builder
        {
            private const long INIT_BIT_UNLOAD_ALL_DIMENSION = 1L;
            private const long INIT_BIT_TOTAL_LOAD_DIMENSION = 2L;
            private const long OPT_BIT_UNLOAD_ALL = 1L;
            /// <summary>
            /// Both required bits start set (1 | 2 = 3), and each setter clears its own. Setting a
            /// value twice clears the same bit again and is harmless.
            /// </summary>
            private long initBits = 3L;
            /// <summary>
            /// Tracks the optional unloadAll separately from the required bits, so build() never
            /// fails for it. It is only used to choose between the builder value and the base
            /// default.
            /// </summary>
            private long optBits;
            private int unloadAllDimensionValue;
            private int totalLoadDimensionValue;
            private bool unloadAllValue;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Builder(LoadDimension.ConstructionToken token) : this()
            {
            }

            /// <summary>
            /// These static readers let the enclosing class's constructor take the builder's
            /// private state without adding public getters.
            /// </summary>
            internal static int ReadUnloadAllDimension(LoadDimension.Builder
                builder)
            {
                return builder.unloadAllDimensionValue;
            }

            internal static int ReadTotalLoadDimension(LoadDimension.Builder
                builder)
            {
                return builder.totalLoadDimensionValue;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool ReadUnloadAllIsSet(LoadDimension.Builder
                builder)
            {
                return builder.unloadAllIsSet();
            }

            internal static bool ReadUnloadAll(LoadDimension.Builder
                builder)
            {
                return builder.unloadAllValue;
            }

            /// <summary>
            /// Builds a new {@link LoadDimension LoadDimension}.
            /// </summary>
            /// <returns> An immutable instance of LoadDimension</returns>
            /// <exception cref="IllegalStateException">
            /// if any required attributes are missing
            /// </exception>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public LoadDimension build()
            {
                // Any bit still set means a required value was never given. Zero is a valid value
                // for both ints, so the values themselves can't show whether they were set.
                if (this.initBits != 0L)
                {
                    string msg = this.formatRequiredAttributesMessage();
                    throw new IllegalStateException(msg);
                }

                return new LoadDimension(this, (LoadDimension.ConstructionToken)null);
            }

            /// <summary>
            /// Fill a builder with attribute values from the provided {@code AbstractLoadDimension} instance.
            /// </summary>
            /// <param name="instance"> The instance from which to copy values</param>
            /// <returns> {@code this} builder for use in a chained invocation</returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal LoadDimension.Builder from(AbstractOptimizationConfig.AbstractLoadDimension
                instance)
            {
                // Fails at once on null instead of on the first accessor call.
                Objects.requireNonNull(instance, "instance");
                this.unloadAllDimension(instance.unloadAllDimension());
                this.totalLoadDimension(instance.totalLoadDimension());
                // Sets the optional bit, so the copied unloadAll overrides the default even when
                // it equals false.
                this.unloadAll(instance.unloadAll());
                return this;
            }

            /// <summary>
            /// Initializes the value for the {@link AbstractOptimizationConfig.AbstractLoadDimension#totalLoadDimension() totalLoadDimension} attribute.
            /// </summary>
            /// <param name="totalLoadDimension">dimension of total load plus unload cost, for example: number of segments of all memory capacity in system</param>
            /// <returns> {@code this} builder for use in a chained invocation</returns>
            [com.fasterxml.jackson.annotation.JsonProperty("totalLoadDimension")]
            public LoadDimension.Builder totalLoadDimension(int totalLoadDimension)
            {
                this.totalLoadDimensionValue = totalLoadDimension;
                // -3L is every bit but 2, so this clears only the totalLoadDimension bit. From the
                // start value 3, this leaves 1 (3 & -3 = 1) until unloadAllDimension is also set.
                this.initBits &= -3L;
                return this;
            }

            /// <summary>
            /// Initializes the value for the {@link AbstractOptimizationConfig.AbstractLoadDimension#unloadAll() unloadAll} attribute.
            /// <p><em>If not set, this attribute will have a default value as returned by the initializer of {@link AbstractOptimizationConfig.AbstractLoadDimension#unloadAll() unloadAll}.</em></p>
            /// </summary>
            /// <param name="unloadAll">
            /// whether unload operation is treated as a dimension. for example:<br>
            /// unloadAll=true : cost with load and unload operation in switch scheduling solving<br>
            /// unloadAll=false : cost with load operation only
            /// </param>
            /// <returns> {@code this} builder for use in a chained invocation</returns>
            [com.fasterxml.jackson.annotation.JsonProperty("unloadAll")]
            public LoadDimension.Builder unloadAll(bool unloadAll)
            {
                int flag = unloadAll ? 1 : 0;
                // Round-trips through 0/1, so the stored flag equals the argument.
                this.unloadAllValue = flag != 0;
                this.optBits |= 1L;
                return this;
            }

            /// <summary>
            /// Initializes the value for the {@link AbstractOptimizationConfig.AbstractLoadDimension#unloadAllDimension() unloadAllDimension} attribute.
            /// </summary>
            /// <param name="unloadAllDimension">dimension of total unload cost. for example: number of segments of memory capacity in storage 2 (total segments - storage 1 segments)</param>
            /// <returns> {@code this} builder for use in a chained invocation</returns>
            [com.fasterxml.jackson.annotation.JsonProperty("unloadAllDimension")]
            public LoadDimension.Builder unloadAllDimension(int unloadAllDimension)
            {
                this.unloadAllDimensionValue = unloadAllDimension;
                // -2L is every bit but 1, so this clears only the unloadAllDimension bit. Setting
                // both required values, in either order, brings initBits to 0, which build()
                // checks for.
                this.initBits &= -2L;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private Builder()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private string formatRequiredAttributesMessage()
            {
                List attributes = new ArrayList();
                // The bit tests match the setters' masks (1 for unloadAllDimension, 2 for
                // totalLoadDimension), so the message names exactly the values still missing. With
                // neither set, both names are listed.
                if ((this.initBits & 1L) != 0L)
                {
                    attributes.add("unloadAllDimension");
                }

                if ((this.initBits & 2L) != 0L)
                {
                    attributes.add("totalLoadDimension");
                }

                return "Cannot build LoadDimension, some of required attributes are not set " +
                    attributes.ToString();
            }

            /// <summary>
            /// True only after unloadAll(bool) has run, whether it was set to true or false.
            /// </summary>
            private bool unloadAllIsSet()
            {
                return !((this.optBits & 1L) == 0L);
            }

            /// <summary>
            /// Fill a builder with attribute values from the provided {@code LoadDimension} instance.
            /// Regular attribute values will be replaced with those from the given instance.
            /// </summary>
            /// <param name="instance"> The instance from which to copy values</param>
            /// <returns> {@code this} builder for use in a chained invocation</returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public LoadDimension.Builder from(LoadDimension instance)
            {
                // Forwards to the general overload, so every attribute is replaced, including an
                // unloadAll that was set earlier.
                return this.from((AbstractOptimizationConfig.AbstractLoadDimension)instance);
            }
        }

        [Obsolete]
        [Deprecated]
        [com.fasterxml.jackson.databind.annotation.JsonDeserialize]
        [com.fasterxml.jackson.annotation.JsonAutoDetect(fieldVisibility = com.fasterxml.jackson.annotation.JsonAutoDetect.Visibility
            .__Enum.NONE)]
        internal sealed class Json : AbstractOptimizationConfig.AbstractLoadDimension
        {
            /// <summary>
            /// Each value has a matching IsSet flag, because an int or bool field alone cannot show
            /// whether the JSON held the property.
            /// </summary>
            internal int UnloadAllDimensionValue;
            internal bool unloadAllDimensionIsSet;
            internal int TotalLoadDimensionValue;
            internal bool totalLoadDimensionIsSet;
            internal bool UnloadAllValue;
            internal bool unloadAllIsSet;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Json()
            {
            }

            /// <summary>
            /// dimension of total unload cost. for example: number of segments of memory capacity in storage 2 (total segments - storage 1 segments)
            /// </summary>
            [com.fasterxml.jackson.annotation.JsonProperty("unloadAllDimension")]
            public void setUnloadAllDimension(int unloadAllDimension)
            {
                this.UnloadAllDimensionValue = unloadAllDimension;
                this.unloadAllDimensionIsSet = true;
            }

            /// <summary>
            /// dimension of total load plus unload cost, for example: number of segments of all memory capacity in system
            /// </summary>
            [com.fasterxml.jackson.annotation.JsonProperty("totalLoadDimension")]
            public void setTotalLoadDimension(int totalLoadDimension)
            {
                this.TotalLoadDimensionValue = totalLoadDimension;
                this.totalLoadDimensionIsSet = true;
            }

            /// <summary>
            /// whether unload operation is treated as a dimension. for example:<br>
            /// unloadAll=true : cost with load and unload operation in switch scheduling solving<br>
            /// unloadAll=false : cost with load operation only
            /// </summary>
            [com.fasterxml.jackson.annotation.JsonProperty("unloadAll")]
            public void setUnloadAll(bool unloadAll)
            {
                int flag = unloadAll ? 1 : 0;
                // Stores the argument unchanged and marks it present, even when it is false.
                this.UnloadAllValue = flag != 0;
                this.unloadAllIsSet = true;
            }

            /// <summary>
            /// This object only carries parsed values to fromJson, which reads the fields directly.
            /// The accessors throw so it can't be used as a real value by mistake.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override int unloadAllDimension()
            {
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override int totalLoadDimension()
            {
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override bool unloadAll()
            {
                throw new UnsupportedOperationException();
            }
        }
    }
}
