using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.@base;
using io.swagger.v3.oas.annotations.media;
using java.util;
using javax.annotation;

namespace com.draravan.jopt.config.json.types
{
    /**
     * The text solution
     * TextSolution
     */
    [ParametersAreNonnullByDefault]
    [CheckReturnValue]
    [com.fasterxml.jackson.annotation.JsonIgnoreProperties(ignoreUnknown = true)]
    public sealed class TextSolution : AbstractJSONConfig.AbstractTextSolution
    {
        private readonly string textSolutionValue;

        private TextSolution(
                TextSolution original,
                string textSolution)
        {
            this.textSolutionValue = textSolution;
        }

        /// <summary>
        /// Used by of(): rejects null text, unlike the two-argument constructor, which relies on
        /// the builder's own check.
        /// </summary>
        private TextSolution(string textSolution)
        {
            // Null is rejected here; an empty string is accepted.
            this.textSolutionValue = (string) Objects.requireNonNull(textSolution, "textSolution");
        }

        /**
         * Creates a builder for {@link TextSolution TextSolution}.
         * <pre>
         * TextSolution.builder()
         *    .textSolution()
         *    .build();
         * </pre>
         * @return A TextSolution builder
         */
        public static TextSolution.TextSolutionBuildStage builder()
        {
            return new TextSolution.Builder();
        }

        private bool equalTo(int _, TextSolution another)
        {
            // A plain string equals is safe because every constructor path guarantees a non-null
            // value.
            return this.textSolutionValue.Equals(another.textSolutionValue);
        }

        /**
         * Returns the value of the {@code textSolution} attribute.
         * @return the textSolution
         */
        [com.fasterxml.jackson.annotation.JsonProperty(value = "textSolution")]

        [Schema(description = "The textSolution", name = "textSolution", requiredMode = Schema.RequiredMode.REQUIRED)]
        public override string textSolution()
        {
            return this.textSolutionValue;
        }

        /**
         * Copy the current immutable object by setting a value for the {@link AbstractJSONConfig.AbstractTextSolution#textSolution() textSolution} attribute.
         * An equals check used to prevent copying of the same value by returning {@code this}.
         * @param str A new value for textSolution
         * @return A modified copy of the {@code this} object
         */
        public TextSolution withTextSolution(string str)
        {
            string newValue = (string) Objects.requireNonNull(str, "textSolution");
            // Value equality, not identity: an equal string returns this even when it is a
            // different instance.
            if (this.textSolutionValue.Equals(newValue))
            {
                return this;
            }
            return new TextSolution(this, newValue);
        }

        /**
         * This instance is equal to all instances of {@code TextSolution} that have equal attribute values.
         * @return {@code true} if {@code this} is equal to {@code another} instance
         */
        public override bool equals([Nullable] object obj)
        {
            if ((object) this == obj) return true;
            return obj is TextSolution
                && equalTo(0, (TextSolution) obj);
        }

        /**
         * Computes a hash code from attributes: {@code textSolution}.
         * @return hashCode value
         */
        public override int hashCode()
        {
            int h = 5381;
            // Hash uses the Java string hash so results match across the Java-style equals and
            // hashCode contract.
            h += (h << 5) + java.lang.String.instancehelper_hashCode(this.textSolutionValue);
            return h;
        }

        /**
         * Prints the immutable value {@code TextSolution} with attribute values.
         * @return A string representation of the value
         */
        public override string toString()
        {
            return MoreObjects.toStringHelper("TextSolution")
                .omitNullValues()
                .add("textSolution", this.textSolutionValue)
                .toString();
        }

        /**
         * Construct a new immutable {@code TextSolution} instance.
         * @param json The JSON-bindable data structure
         * @return An immutable instance of TextSolution
         * @deprecated Do not use this method directly, it exists only for the <em>Jackson</em>-binding infrastructure
         */

        [System.Obsolete]
        [com.fasterxml.jackson.annotation.JsonCreator(mode = JsonCreator.Mode.DELEGATING)]
        internal static TextSolution fromJson(TextSolution.Json json)
        {
            TextSolution.Builder builder = (TextSolution.Builder) TextSolution.builder();
            // A missing or null textSolution skips the setter, so build() below throws naming the
            // missing attribute.
            if (json.textSolutionValue != null)
            {
                builder.textSolution(json.textSolutionValue);
            }
            return builder.build();
        }

        /**
         * Creates an immutable instance of {@link TextSolution TextSolution} with attributes that can be set.
         * @param str
         * @return An immutable instance of TextSolution
         */
        public static TextSolution of(string str)
        {
            return new TextSolution(str);
        }

        /**
         * Creates an immutable copy of a {@link AbstractJSONConfig.AbstractTextSolution TextSolution} value.
         * Uses accessors to get values to initialize the new immutable instance.
         * If an instance is already immutable, it is returned as is.
         * @param instance The instance to copy
         * @return A copied immutable TextSolution instance
         */
        internal static TextSolution copyOf(AbstractJSONConfig.AbstractTextSolution instance)
        {
            if (instance is TextSolution)
            {
                return (TextSolution) instance;
            }
            // The cast is needed because builder() exposes only the staged interface, which offers
            // no build() until text is set.
            return ((TextSolution.Builder) TextSolution.builder())
                .textSolution(instance.textSolution())
                .build();
        }

        /**
         * A builder for creating {@link TextSolution TextSolution} instances.
         */
        public interface TextSolutionBuildStage
        {
            /**
             * Initializes the value for the {@link AbstractJSONConfig.AbstractTextSolution#textSolution() textSolution} attribute.
             * @param str The value for textSolution
             * @return All remaining builder stages, allowing setting of attributes directly on the builder
             */
            TextSolution.BuildFinal textSolution(string str);
        }

        /**
         * A final builder for creating {@link TextSolution TextSolution} instances.
         */
        public interface BuildFinal
        {
            /**
             * Builds a new {@link TextSolution TextSolution}.
             * @return An immutable instance of TextSolution
             * @throws java.lang.IllegalStateException if any required attributes are missing
             */
            TextSolution build();
        }

        /**
         * Builds instances of type {@link TextSolution TextSolution}.
         * Initialize attributes and then invoke the {@link #build()} method to create an
         * immutable instance.
         * Use {@link TextSolution#builder() the constructor function} to create a new Builder.
         * <p><em>{@code Builder} is not thread-safe and generally should not be stored in a field or collection,
         * but instead used immediately to create instances.</em>
         */
        public sealed class Builder : TextSolutionBuildStage, BuildFinal
        {
            private const long INIT_BIT_TEXT_SOLUTION = 0x1L;
            /// <summary>
            /// Starts with the required bit set; clearing it marks textSolution as given, and
            /// build() needs all bits cleared.
            /// </summary>
            private long initBits = 0x1L;


            [Nullable] private string textSolutionValue;

            internal Builder() {}

            /**
             * Builds a new {@link TextSolution TextSolution}.
             * @return An immutable instance of TextSolution
             * @throws java.lang.IllegalStateException if any required attributes are missing
             */
            public TextSolution build()
            {
                // Throws IllegalStateException when textSolution was never set, instead of
                // building with a null value.
                checkRequiredAttributes();
                return new TextSolution(null, textSolutionValue);
            }

            /**
             * Initializes the value for the {@link AbstractJSONConfig.AbstractTextSolution#textSolution() textSolution} attribute.
             * @param str The value for textSolution
             * @return {@code this} builder for use in a chained invocation
             */
            [com.fasterxml.jackson.annotation.JsonProperty(value = "textSolution")]

            public TextSolution.Builder textSolution(string str)
            {
                // A second assignment throws even if the value is the same.
                checkNotIsSet(textSolutionIsSet(), "textSolution");
                // Null is rejected before the bit is cleared, so a failed call leaves the builder
                // still missing the attribute.
                this.textSolutionValue = (string) Objects.requireNonNull(str, "textSolution");
                initBits &= ~INIT_BIT_TEXT_SOLUTION;
                return this;
            }

            private static void checkNotIsSet(bool isset, string name)
            {
                if (isset)
                    throw new java.lang.IllegalStateException("Builder of TextSolution is strict, attribute is already set: " + name);
            }

            private void checkRequiredAttributes()
            {
                // Any remaining bit means a required attribute is missing.
                if (initBits != 0)
                {
                    throw new java.lang.IllegalStateException(formatRequiredAttributesMessage());
                }
            }
            
            private string formatRequiredAttributesMessage()
            {
                var attributes = new java.util.ArrayList();
                // Lists only the unset attributes, for example "[textSolution]", in the failure
                // message.
                if (!textSolutionIsSet()) ((java.util.List) attributes).add("textSolution");
                return "Cannot build TextSolution, some of required attributes are not set " + attributes;
            }

            private bool textSolutionIsSet()
            {
                // Inverted sense from the optional builder: here a cleared bit means the value is
                // set.
                return (initBits & INIT_BIT_TEXT_SOLUTION) == 0;
            }

            /// <summary>
            /// Hidden helper that lets the explicit staged-interface implementation return the
            /// narrower BuildFinal type.
            /// </summary>
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.fasterxml.jackson.annotation.JsonProperty(value = "textSolution")]
            public BuildFinal textSolutionFinal(string str)
            {
                return textSolution(str);
            }

            /// <summary>
            /// Explicit implementation so callers of the staged interface reach build() only after
            /// setting the text.
            /// </summary>
            BuildFinal TextSolutionBuildStage.textSolution(string str)
            {
                return textSolutionFinal(str);
            }
        }

        /**
         * JSON representation for {@link TextSolution} abstract value object.
         * @deprecated Do not use this class directly, it is exposed only for the <em>Jackson</em>-binding infrastructure
         */
        [System.Obsolete]
        [com.fasterxml.jackson.annotation.JsonAutoDetect(
                fieldVisibility = JsonAutoDetect.Visibility.NONE)]
        [com.fasterxml.jackson.databind.annotation.JsonDeserialize]
        internal sealed class Json: AbstractJSONConfig.AbstractTextSolution
        {
            /// <summary>
            /// Stays null when the JSON lacks the key; fromJson treats that as missing.
            /// </summary>
            [Nullable] internal string textSolutionValue;

            /**
             * @param str
             */
            [com.fasterxml.jackson.annotation.JsonProperty(value = "textSolution")]

            [Schema(description = "The textSolution", name = "textSolution", requiredMode = Schema.RequiredMode.REQUIRED)]
            public void setTextSolution(string str)
            {
                this.textSolutionValue = str;
            }

            /**
             * @return textSolution
             */
            public override string textSolution()
            {
                // This class only carries parsed fields into fromJson; it is never used as a real
                // value.
                throw new java.lang.UnsupportedOperationException();
            }
        }
    }
}
