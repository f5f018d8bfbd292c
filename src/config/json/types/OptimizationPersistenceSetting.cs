using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.@base;
using io.swagger.v3.oas.annotations.media;
using java.util;
using javax.annotation;

namespace com.draravan.jopt.config.json.types
{
    /**
     * The OptimizationPersistenceSetting object
     */
    [ParametersAreNonnullByDefault]
    [CheckReturnValue]
    [com.fasterxml.jackson.annotation.JsonIgnoreProperties(ignoreUnknown = true)]
    public sealed class OptimizationPersistenceSetting : AbstractJSONConfig.AbstractOptimizationPersistenceSetting
    {
        /// <summary>
        /// Holds null when no mongo settings are present; the accessor wraps it back into an
        /// Optional, so null never leaks to callers.
        /// </summary>
        [Nullable] private readonly MongoOptimizationPersistenceSetting mongoSettingsValue;

        /// <summary>
        /// The original parameter is never read; it only separates this constructor from the
        /// Optional one used by of().
        /// </summary>
        private OptimizationPersistenceSetting(
                OptimizationPersistenceSetting original,
                [Nullable] MongoOptimizationPersistenceSetting mongoSettings)
        {
            this.mongoSettingsValue = mongoSettings;
        }

        private OptimizationPersistenceSetting(Optional mongoSettings)
        {
            // An empty Optional becomes null here, so of(Optional.empty()) and a builder with
            // nothing set give equal instances.
            this.mongoSettingsValue = (MongoOptimizationPersistenceSetting) mongoSettings.orElse(null);
        }

        /**
         * Creates a builder for {@link OptimizationPersistenceSetting OptimizationPersistenceSetting}.
         * <pre>
         * OptimizationPersistenceSetting.builder()
         *    .mongoSettings(com.draravan.jopt.config.json.types.MongoOptimizationPersistenceSetting) // optional {@link AbstractJSONConfig.AbstractOptimizationPersistenceSetting#mongoSettings() mongoSettings}
         *    .build();
         * </pre>
         *
         * @return A new OptimizationPersistenceSetting builder
         */
        public static OptimizationPersistenceSetting.Builder builder()
        {
            return new OptimizationPersistenceSetting.Builder();
        }

        /// <summary>
        /// The unused int parameter only gives this helper a distinct signature; equality depends
        /// solely on the mongo settings.
        /// </summary>
        private bool equalTo(int _, OptimizationPersistenceSetting another)
        {
            // Null-safe comparison: two instances with absent settings are equal, and one absent
            // and one present are not.
            return Objects.equals(this.mongoSettingsValue, another.mongoSettingsValue);
        }

        /**
         * @return The value of the {@code mongoSettings} attribute
         */
        [com.fasterxml.jackson.annotation.JsonProperty(value = "mongoSettings")]

        [Schema(description = "The mongoSettings", name = "mongoSettings", requiredMode = Schema.RequiredMode.NOT_REQUIRED)]
        public override Optional mongoSettings()
        {
            return Optional.ofNullable(mongoSettingsValue);
        }

        /**
         * Copy the current immutable object by setting a present value for the optional {@link AbstractJSONConfig.AbstractOptimizationPersistenceSetting#mongoSettings() mongoSettings} attribute.
         *
         * @param mops The value for mongoSettings
         * @return A modified copy of {@code this} object
         */
        public OptimizationPersistenceSetting withMongoSettings(MongoOptimizationPersistenceSetting mops)
        {
            // Passing null throws with the message "mongoSettings"; use the Optional overload to
            // clear the value.
            MongoOptimizationPersistenceSetting newValue = (MongoOptimizationPersistenceSetting) Objects.requireNonNull(mops, "mongoSettings");
            // Identity comparison, not equals: an equal but distinct settings object still
            // produces a new copy.
            return (object) this.mongoSettingsValue == (object) newValue ? this : new OptimizationPersistenceSetting(this, newValue);
        }

        /**
         * Copy the current immutable object by setting an optional value for the {@link AbstractJSONConfig.AbstractOptimizationPersistenceSetting#mongoSettings() mongoSettings} attribute.
         * A shallow reference equality check is used on unboxed value of {@code mongoSettings} to prevent copying of unchanged values.
         * @param o Optional of type MongoOptimizationPersistenceSetting for mongoSettings
         * @return A modified copy of {@code this} object
         */
        public OptimizationPersistenceSetting withMongoSettings(Optional o)
        {
            MongoOptimizationPersistenceSetting value = (MongoOptimizationPersistenceSetting) o.orElse(null);
            // An empty Optional clears the value, and returns this only when the current value is
            // already null.
            return (object) this.mongoSettingsValue == (object) value ? this : new OptimizationPersistenceSetting(this, value);
        }

        /**
         * This instance is equal to all instances of {@code OptimizationPersistenceSetting} that have equal attribute values.
         * @return {@code true} if {@code this} is equal to {@code another} instance
         */
        public override bool equals([Nullable] object obj)
        {
            // Fast path for identity; the instanceof check below also makes a null argument return
            // false.
            if ((object) this == obj) return true;
            return obj is OptimizationPersistenceSetting
                && equalTo(0, (OptimizationPersistenceSetting) obj);
        }

        /**
         * Computes a hash code from attributes: {@code mongoSettings}.
         * @return hashCode value
         */
        public override int hashCode()
        {
            // Hash seed 5381 with h*33 mixing; with absent settings hashCode(null) is 0, so the
            // result is 5381 + 5381*32 = 177573.
            int h = 5381;
            h += (h << 5) + Objects.hashCode(mongoSettingsValue);
            return h;
        }

        /**
         * Prints the immutable value {@code OptimizationPersistenceSetting} with attribute values.
         * @return A string representation of the value
         */
        public override string toString()
        {
            // omitNullValues drops the mongoSettings entry when absent, printing just
            // "OptimizationPersistenceSetting{}".
            return MoreObjects.toStringHelper("OptimizationPersistenceSetting")
                .omitNullValues()
                .add("mongoSettings", mongoSettingsValue)
                .toString();
        }

        /**
         * Construct a new immutable {@code OptimizationPersistenceSetting} instance.
         * @param json The JSON-bindable data structure
         * @return An immutable instance of OptimizationPersistenceSetting
         * @deprecated Do not use this method directly, it exists only for the <em>Jackson</em>-binding infrastructure
         */

        [System.Obsolete]
        [com.fasterxml.jackson.annotation.JsonCreator(mode = JsonCreator.Mode.DELEGATING)]
        internal static OptimizationPersistenceSetting fromJson(OptimizationPersistenceSetting.Json json)
        {
            OptimizationPersistenceSetting.Builder builder = OptimizationPersistenceSetting.builder();
            // The builder is fed only when the key appeared in JSON, so a missing key and an
            // explicit empty value both end absent.
            if (json.mongoSettingsIsSet) builder.mongoSettings(json.mongoSettingsOption);
            return builder.build();
        }

        /**
         * Creates an immutable instance of {@link OptimizationPersistenceSetting OptimizationPersistenceSetting} with attributes that can be set.
         * @param o optional of MongoOptimizationPersistenceSetting
         * @return An immutable instance of OptimizationPersistenceSetting
         */
        public static OptimizationPersistenceSetting of(Optional o)
        {
            return new OptimizationPersistenceSetting(o);
        }

        /**
         * Creates an immutable copy of a {@link AbstractJSONConfig.AbstractOptimizationPersistenceSetting AbstractOptimizationPersistenceSetting} value.
         * Uses accessors to get values to initialize the new immutable instance.
         * If an instance is already immutable, it is returned as is.
         * @param instance The instance to copy
         * @return A copied immutable OptimizationPersistenceSetting instance
         */
        internal static OptimizationPersistenceSetting copyOf(AbstractJSONConfig.AbstractOptimizationPersistenceSetting instance)
        {
            // Already-immutable instances are shared rather than copied, since they cannot change.
            if (instance is OptimizationPersistenceSetting)
            {
                return (OptimizationPersistenceSetting) instance;
            }
            return OptimizationPersistenceSetting.builder()
                .mongoSettings(instance.mongoSettings())
                .build();
        }

        /**
         * Builds instances of {@link OptimizationPersistenceSetting OptimizationPersistenceSetting}.
         * Initialize attributes and then invoke the {@link #build()} method to create an
         * immutable instance.
         * Use {@link OptimizationPersistenceSetting#builder() the constructor function} to create a new Builder.
         * <p><em>{@code Builder} is not thread-safe and generally should not be stored in a field or collection,
         * but instead used immediately to create instances.</em>
         */
        public sealed class Builder
        {
            /// <summary>
            /// Bit set once mongoSettings has been given in either form, so the strict builder can
            /// reject a second assignment.
            /// </summary>
            private const long OPT_BIT_MONGO_SETTINGS = 0x01L;
            private long optBits;

            [Nullable] private MongoOptimizationPersistenceSetting mongoSettingsValue;

            internal Builder() {}

            private static void checkNotIsSet(bool isset, string name)
            {
                if (isset)
                    throw new java.lang.IllegalStateException("Builder of OptimizationPersistenceSetting is strict, attribute is already set: " + name);
            }

            private bool mongoSettingsIsSet()
            {
                return (optBits & OPT_BIT_MONGO_SETTINGS) != 0;
            }

            /**
             * Initializes the value for the {@link AbstractJSONConfig.AbstractOptimizationPersistenceSetting#mongoSettings() mongoSettings} attribute.
             * @param mops The value for mongoSettings
             * @return {@code this} builder for use in a chained invocation
             */
            public OptimizationPersistenceSetting.Builder mongoSettings(MongoOptimizationPersistenceSetting mops)
            {
                // Strict builder: any second call to either mongoSettings overload throws
                // IllegalStateException.
                checkNotIsSet(mongoSettingsIsSet(), "mongoSettings");
                this.mongoSettingsValue = (MongoOptimizationPersistenceSetting) Objects.requireNonNull(mops, "mongoSettings");
                optBits |= OPT_BIT_MONGO_SETTINGS;
                return (OptimizationPersistenceSetting.Builder) this;
            }

            /**
             * Initializes the optional value {@link AbstractJSONConfig.AbstractOptimizationPersistenceSetting#mongoSettings() mongoSettings} to mongoSettings.
             * @param o The value for mongoSettings
             * @return {@code this} builder for use in a chained invocation
             */
            [com.fasterxml.jackson.annotation.JsonProperty(value = "mongoSettings")]

            public OptimizationPersistenceSetting.Builder mongoSettings(Optional o)
            {
                checkNotIsSet(mongoSettingsIsSet(), "mongoSettings");
                // The bit is still set for an empty Optional, so setting empty then present also
                // throws.
                this.mongoSettingsValue = (MongoOptimizationPersistenceSetting) o.orElse(null);
                optBits |= OPT_BIT_MONGO_SETTINGS;
                return (OptimizationPersistenceSetting.Builder) this;
            }

            /**
             * Builds a new {@link OptimizationPersistenceSetting OptimizationPersistenceSetting}.
             * @return An immutable instance of OptimizationPersistenceSetting
             */
            public OptimizationPersistenceSetting build()
            {
                // Nothing is required, so building from a fresh builder yields an instance with
                // absent settings.
                return new OptimizationPersistenceSetting(null, mongoSettingsValue);
            }
        }

        /**
         * JSON representation for {@link OptimizationPersistenceSetting} abstract value object.
         * @deprecated Do not use this class directly, it is exposed only for the <em>Jackson</em>-binding infrastructure
         */
        [System.Obsolete]
        [com.fasterxml.jackson.annotation.JsonAutoDetect(
                fieldVisibility = JsonAutoDetect.Visibility.NONE)]
        [com.fasterxml.jackson.databind.annotation.JsonDeserialize]
        internal sealed class Json : AbstractJSONConfig.AbstractOptimizationPersistenceSetting
        {
            /// <summary>
            /// Starts empty so an unset property reads as absent rather than null.
            /// </summary>
            [Nullable] internal Optional mongoSettingsOption = Optional.empty();

            internal bool mongoSettingsIsSet;

            /**
             * @param mongoSettings
             */
            [com.fasterxml.jackson.annotation.JsonProperty(value = "mongoSettings")]

            [Schema(description = "The mongoSettings", name = "mongoSettings", requiredMode = Schema.RequiredMode.NOT_REQUIRED)]
            public void setMongoSettings(Optional mongoSettings)
            {
                this.mongoSettingsOption = mongoSettings;
                // Jackson may pass null for an explicit JSON null; that is recorded as not set and
                // fromJson leaves the value absent.
                this.mongoSettingsIsSet = null != mongoSettings;
            }

            /**
             * @return mongoSettings
             */
            public override Optional mongoSettings()
            {
                // This class only carries parsed fields into fromJson; reading it as a value
                // object is not supported.
                throw new java.lang.UnsupportedOperationException();
            }
        }
    }
}
