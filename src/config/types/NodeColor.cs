/*
 * Defines an immutable value of an integer colour code, a required colour id string and a count
 * value, with an inner Builder as the main way to create it. The Builder tracks which required
 * attributes have been given in a bit mask, and build() refuses to construct until both colour
 * code and colour id are set. JSON input is read into the mutable Json holder first, and fromJson
 * replays only the fields it actually received into a Builder. The withX methods return this when
 * the value is unchanged and otherwise a new copy, so instances are never modified after
 * construction.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using javax.annotation;

namespace com.draravan.jopt.config.types {
    /// <summary>
    /// Equality and hashing cover all three fields, so two instances with the same code, id and
    /// count are interchangeable.
    /// </summary>
    [CheckReturnValue][ParametersAreNonnullByDefault]    public sealed class NodeColor : AbstractOptimizationConfig.AbstractNodeColor {
        private readonly int colorCodeNumber;
        private readonly string colorIdText;
        private readonly int countValueNumber;
        /// <summary>
        /// Mutable holder filled by the JSON setters; the IsSet flags tell fromJson which ints were
        /// present, because an absent int still reads as 0.
        /// </summary>
        [Obsolete]
        [java.lang.DeprecatedAttribute]
        [com.fasterxml.jackson.databind.annotation.JsonDeserializeAttribute]
        [com.fasterxml.jackson.annotation.JsonAutoDetectAttribute(fieldVisibility = com.fasterxml.jackson.annotation.JsonAutoDetect.Visibility.__Enum.NONE)]
        internal sealed class Json : AbstractOptimizationConfig.AbstractNodeColor {
            internal int ColorCodeValue;
            internal bool colorCodeIsSet;
            /// <summary>
            /// Stays null when the JSON had no colorId, which fromJson uses to skip it.
            /// </summary>
            [NullableAttribute]            internal string ColorIdText;
            internal int CountValueAmount;
            internal bool countValueIsSet;
            [MethodImpl(MethodImplOptions.NoInlining)]            internal Json() {
            }

            /// <summary>
            /// Records the flag as well as the value, so an explicit 0 in the input still counts as
            /// set.
            /// </summary>
            [com.fasterxml.jackson.annotation.JsonPropertyAttribute("value", "colorCode")]
            public void setColorCode(int value) {
                ColorCodeValue = value;
                colorCodeIsSet = true;
            }

            [com.fasterxml.jackson.annotation.JsonPropertyAttribute("value", "colorId")]
            public void setColorId(string value) {
                ColorIdText = value;
            }

            [com.fasterxml.jackson.annotation.JsonPropertyAttribute("value", "countValue")]
            public void setCountValue(int value) {
                CountValueAmount = value;
                countValueIsSet = true;
            }

            /// <summary>
            /// The holder only carries input; its accessors throw UnsupportedOperationException and
            /// must not be used to read values.
            /// </summary>
            public override int colorCode() {
                throw global::ikvm.runtime.Util.mapException(new global::java.lang.UnsupportedOperationException());
            }

            public override string colorId() {
                throw global::ikvm.runtime.Util.mapException(new global::java.lang.UnsupportedOperationException());
            }

            public override int countValue() {
                throw global::ikvm.runtime.Util.mapException(new global::java.lang.UnsupportedOperationException());
            }

        }
        /// <summary>
        /// Passed as null by builder(); only code that can name this type can reach the
        /// token-taking constructors.
        /// </summary>
        internal class AccessToken : java.lang.Object {
            internal AccessToken() {
            }

        }
        public sealed class Builder : java.lang.Object {
            /// <summary>
            /// Initially both required bits are set (0x3); colorCode clears 0x1 and colorId clears
            /// 0x2, so initBits reaches 0 only when both are given, in any order.
            /// </summary>
            private const long INIT_BIT_COLOR_CODE = unchecked((long)0x1L);
            private const long INIT_BIT_COLOR_ID = unchecked((long)0x2L);
            /// <summary>
            /// Shares the value 0x1 with the colour code bit but lives in the separate optBits
            /// mask, so they do not collide.
            /// </summary>
            private const long OPT_BIT_COUNT_VALUE = unchecked((long)0x1L);
            private long initBits = unchecked((long)0x3L);
            private long optBits;
            private int colorCodeNumber;
            [NullableAttribute]            private string colorIdText;
            private int countValueNumber;
            [MethodImpl(MethodImplOptions.NoInlining)]            internal Builder(NodeColor.AccessToken token) : this() {
            }

            /// <summary>
            /// Static readers let the NodeColor constructor pull the builder's private state.
            /// </summary>
            internal static int ReadColorCode(NodeColor.Builder builder) {
                return builder.colorCodeNumber;
            }

            internal static string ReadColorId(NodeColor.Builder builder) {
                return builder.colorIdText;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]            internal static bool IsCountValueSet(NodeColor.Builder builder) {
                return builder.countValueIsSet();
            }

            internal static int ReadCountValue(NodeColor.Builder builder) {
                return builder.countValueNumber;
            }

            /// <summary>
            /// Fails fast while any required bit is still set; a builder can be built several times
            /// and later setters override earlier ones.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]            public NodeColor build() {
                if (initBits != 0L)
                     {
                    // For example, after only colorCode(5), initBits is 0x2 and the message ends
                    // with [colorId].
                    throw global::ikvm.runtime.Util.mapException(new global::java.lang.IllegalStateException(formatRequiredAttributesMessage()));
                }
                return new NodeColor(this, null);
            }

            [com.fasterxml.jackson.annotation.JsonPropertyAttribute("value", "colorCode")]
            public NodeColor.Builder colorCode(int i) {
                colorCodeNumber = i;
                initBits &= unchecked((long)~0x1L);
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]            [com.fasterxml.jackson.annotation.JsonPropertyAttribute("value", "colorId")]
            public NodeColor.Builder colorId(string str) {
                // A null id throws at once here rather than at build time.
                colorIdText = (string)java.util.Objects.requireNonNull(str, "colorId");
                initBits &= unchecked((long)~0x2L);
                return this;
            }

            [com.fasterxml.jackson.annotation.JsonPropertyAttribute("value", "countValue")]
            public NodeColor.Builder countValue(int i) {
                countValueNumber = i;
                // Marks the count as explicitly given, so the constructor uses it instead of the
                // base default.
                optBits |= unchecked((long)0x1L);
                return this;
            }

            /// <summary>
            /// Copies all three values, so afterwards both required bits are cleared and the count
            /// is marked as set, even if the source only held a default.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]            internal NodeColor.Builder @from(AbstractOptimizationConfig.AbstractNodeColor instance) {
                java.util.Objects.requireNonNull(instance, "instance");
                this.colorCode(instance.colorCode());
                this.colorId(instance.colorId());
                this.countValue(instance.countValue());
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]            public NodeColor.Builder @from(NodeColor nc) {
                return @from((AbstractOptimizationConfig.AbstractNodeColor)nc);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]            private Builder() {
            }

            /// <summary>
            /// Tested by the constructor to choose between the supplied count and the base class's
            /// countValue().
            /// </summary>
            private bool countValueIsSet() {
                return (optBits & unchecked((long)0x1L)) != 0;
            }

            /// <summary>
            /// Lists only the required attributes whose bits are still set, in the order colorCode,
            /// colorId.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]            private string formatRequiredAttributesMessage() {
                java.util.ArrayList attributes = new java.util.ArrayList();
                if ((initBits & unchecked((long)0x1L)) != 0)
                    attributes.add("colorCode");
                if ((initBits & unchecked((long)0x2L)) != 0)
                    attributes.add("colorId");
                return new java.lang.StringBuilder().append("Cannot build NodeColor, some of required attributes are not set ").append((object)attributes).toString();
            }

        }
        /// <summary>
        /// Builds directly without a Builder; colorId must be non-null or the constructor throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]        public static NodeColor of(int i1, string str, int i2) {
            return new NodeColor(i1, str, i2);
        }

        /// <summary>
        /// Any object that is not a NodeColor, including null, compares unequal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]        public override bool equals([NullableAttribute]object obj) {
            if (object.ReferenceEquals(this, obj)) {
                return true;
            }
            return obj is NodeColor && equalTo(0, (NodeColor)obj);
        }

        /// <summary>
        /// Each step multiplies by 33 and adds a field; for colorCode 2 the first step gives 5381 +
        /// 172192 + 2 = 177575, then colorId's hash and the count are folded in the same way, with
        /// int overflow wrapping.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]        public override int hashCode() {
            int h = 5381;
            h += (h << 5) + this.colorCodeNumber;
            h += (h << 5) + java.lang.String.instancehelper_hashCode(this.colorIdText);
            h += (h << 5) + this.countValueNumber;
            return h;
        }

        /// <summary>Use the builder to create immutable instances:
        ///  <code>
        ///  NodeColor.builder()
        ///     .colorCode(int) // required
        ///     .colorId(String) // required
        ///     .countValue(int) // optional
        ///     .build();
        ///  </code></summary>
        [MethodImpl(MethodImplOptions.NoInlining)]        private NodeColor(int colorCode, string colorId, int countValue) {
                    // Used by of(); only colorId is checked for null since the ints cannot be.
                    this.colorCodeNumber = colorCode;
                    this.colorIdText = (string)java.util.Objects.requireNonNull(colorId, "colorId");
                    this.countValueNumber = countValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]        private NodeColor(NodeColor.Builder builder) {
                    this.colorCodeNumber = global::com.draravan.jopt.config.types.NodeColor.Builder.ReadColorCode(builder);
                    this.colorIdText = global::com.draravan.jopt.config.types.NodeColor.Builder.ReadColorId(builder);
                    // When countValue was never called on the builder, the count comes from the
                    // base class's countValue() instead of the builder's zero.
                    this.countValueNumber = !global::com.draravan.jopt.config.types.NodeColor.Builder.IsCountValueSet(builder) ? base.countValue() : global::com.draravan.jopt.config.types.NodeColor.Builder.ReadCountValue(builder);
        }

        /// <summary>
        /// Copy path for the withX methods; callers supply values that are already checked, and the
        /// original is not read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]        private NodeColor(NodeColor original, int colorCode, string colorId, int countValue) {
                    this.colorCodeNumber = colorCode;
                    this.colorIdText = colorId;
                    this.countValueNumber = countValue;
        }

        /// <summary>
        /// The only constructor the Builder can reach, which is why build() passes a null token.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]        internal NodeColor(NodeColor.Builder builder, NodeColor.AccessToken token) : this(builder) {
        }

        /// <summary>
        /// Starts with both required bits set, so build() fails until colorCode and colorId are
        /// both supplied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]        public static NodeColor.Builder builder() {
            return new NodeColor.Builder(null);
        }

        /// <summary>
        /// Compares the ints directly and the ids with string equality, matching the fields hashed
        /// by hashCode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]        private bool equalTo(int synthetic, NodeColor another) {
            return this.colorCodeNumber == another.colorCodeNumber && java.lang.String.instancehelper_equals(this.colorIdText, another.colorIdText) && this.countValueNumber == another.countValueNumber;
        }

        /// <summary>Construct instance from JSON-compatible representation (safety measure).
        /// As this object has abstract value class type, direct deserialization is not possible.</summary>
        [com.fasterxml.jackson.annotation.JsonCreatorAttribute(mode = com.fasterxml.jackson.annotation.JsonCreator.Mode.__Enum.DELEGATING)]        [Obsolete]
        [java.lang.DeprecatedAttribute]

        [MethodImpl(MethodImplOptions.NoInlining)]        internal static NodeColor fromJson(NodeColor.Json json) {
            // Only fields present in the input are replayed, so missing required ones make build()
            // throw, and a missing count falls back to the base default.
            NodeColor.Builder instanceBuilder = builder();
            if (json.colorCodeIsSet)
 {
                instanceBuilder.colorCode(json.ColorCodeValue);
            }
            // A null id is skipped instead of passed on, which avoids the null check in colorId
            // and reports it as missing instead.
            if (json.ColorIdText != null)
 {
                instanceBuilder.colorId(json.ColorIdText);
            }
            if (json.countValueIsSet)
 {
                instanceBuilder.countValue(json.CountValueAmount);
            }
            return instanceBuilder.build();
        }

        /// <summary>
        /// Same JSON names as the Json setters, so written output reads back through fromJson.
        /// </summary>
        [com.fasterxml.jackson.annotation.JsonPropertyAttribute("value", "colorCode")]
        public override int colorCode() {
            return this.colorCodeNumber;
        }

        [com.fasterxml.jackson.annotation.JsonPropertyAttribute("value", "colorId")]
        public override string colorId() {
            return this.colorIdText;
        }

        [com.fasterxml.jackson.annotation.JsonPropertyAttribute("value", "countValue")]
        public override int countValue() {
            return this.countValueNumber;
        }

        /// <summary>
        /// Returns the same instance when the code is unchanged, so callers can compare references
        /// to detect a change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]        public NodeColor withColorCode(int i) {
            if (this.colorCodeNumber == i) {
                return this;
            }
            return new NodeColor(this, i, this.colorIdText, this.countValueNumber);
        }

        /// <summary>
        /// The null check runs before the equality test, so a null id throws even when nothing else
        /// would change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]        public NodeColor withColorId(string str) {
            string newValue = (string)java.util.Objects.requireNonNull(str, "colorId");
            if (java.lang.String.instancehelper_equals(this.colorIdText, newValue)) {
                return this;
            }
            return new NodeColor(this, this.colorCodeNumber, newValue, this.countValueNumber);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]        public NodeColor withCountValue(int i) {
            if (this.countValueNumber == i) {
                return this;
            }
            return new NodeColor(this, this.colorCodeNumber, this.colorIdText, i);
        }

        /// <summary>
        /// Produces NodeColor{colorCode=…, colorId=…, countValue=…}; the id is always set in built
        /// instances, so null omission has no effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]        public override string toString() {
            return com.google.common.@base.MoreObjects.toStringHelper("NodeColor").omitNullValues().@add("colorCode", this.colorCodeNumber).@add("colorId", (object)this.colorIdText).@add("countValue", this.countValueNumber).toString();
        }

        /// <summary>
        /// Returns an existing NodeColor unchanged; any other implementation is copied through a
        /// Builder, reading all three of its accessors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]        internal static NodeColor copyOf(AbstractOptimizationConfig.AbstractNodeColor instance) {
            if (instance is NodeColor) {
                return (NodeColor)instance;
            }
            return builder().@from(instance).build();
        }

    }
}
