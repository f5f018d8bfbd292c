/*
 * Holds an immutable connection made of a source element id, a target element id and a connection
 * type, and binds it to JSON through Jackson. Instances come from of(), which null-checks each
 * argument, or from Builder.build(), which first checks a bit mask that records which of the three
 * attributes have been set. Deserialization goes through the nested Json holder: Jackson fills its
 * setters, then fromJson copies the non-null values into a Builder and builds it, so missing
 * values surface as the builder's IllegalStateException. Equality, hashing and the text form all
 * use exactly the three attributes.
 */
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.@base;
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;
using java.lang;
using javax.annotation;
using String = java.lang.String;
using Object = java.lang.Object;
using Objects = java.util.Objects;

namespace com.draravan.jopt.config.types {
    /// <summary>
    /// The three fields are assigned once in a constructor and never reassigned; every change
    /// produces a new instance, and the with methods return the same instance when nothing changes.
    /// </summary>
    [SourceFile(null)]
    [ParametersAreNonnullByDefaultAttribute]
    [CheckReturnValueAttribute]
    public sealed class ElementConnection : AbstractOptimizationConfig.AbstractElementConnection
    {
        /// <summary>
        /// Never null in a built instance, because of() checks each argument and the other
        /// constructor only receives values that a builder setter or a with method has already
        /// checked.
        /// </summary>
        [Modifiers(Modifiers.Final | Modifiers.Private)]
        private string fromElementIdValue;

        [Modifiers(Modifiers.Final | Modifiers.Private)]
        private string toElementIdValue;

        [Modifiers(Modifiers.Final | Modifiers.Private)]
        private ElementConnectionType typeValue;

        /// <summary>
        /// Jackson serializes through these three accessors under the names fromElementId,
        /// toElementId and type, the same names the Json holder's setters read back.
        /// </summary>
        [JsonProperty("fromElementId")]
        public override string fromElementId()
        {
            return this.fromElementIdValue;
        }

        [JsonProperty("toElementId")]
        public override string toElementId()
        {
            return this.toElementIdValue;
        }

        /// <summary>
        /// Assigns without null checks; every caller passes values that were checked earlier by a
        /// builder setter, a with method, or an existing instance's fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ElementConnection(
          ElementConnection original,
          string fromId,
          string toId,
          ElementConnectionType connectionType)
        {
            this.fromElementIdValue = fromId;
            this.toElementIdValue = toId;
            this.typeValue = connectionType;
        }

        /// <summary>
        /// Checking constructor used by of(): the arguments are checked in the order from, to,
        /// type, so the first null one raises NullPointerException with that attribute name as its
        /// message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ElementConnection(
          string fromId,
          string toId,
          ElementConnectionType connectionType)
        {
            this.fromElementIdValue = (string)Objects.requireNonNull((object)fromId, "fromElementId");
            this.toElementIdValue = (string)Objects.requireNonNull((object)toId, "toElementId");
            this.typeValue = (ElementConnectionType)Objects.requireNonNull((object)connectionType, "type");
        }

        /// <summary>
        /// Each call returns a fresh builder with all three attributes unset; the null tag only
        /// selects the forwarding constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ElementConnection.Builder builder()
        {
            return new ElementConnection.Builder((ElementConnection.ConstructorTag) null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool equalTo(int marker, ElementConnection ec)
        {
            // Compares the ids by string equality and the type by its equals method; the fields on
            // this side are never null, so the calls cannot start from null.
            return (String.instancehelper_equals(this.fromElementIdValue, (object)ec.fromElementIdValue) && String.instancehelper_equals(this.toElementIdValue, (object)ec.toElementIdValue) && Object.instancehelper_equals((object)this.typeValue, (object)ec.typeValue) ? 1 : 0) != 0;
        }

        [JsonProperty("type")]
        public override ElementConnectionType type()
        {
            return this.typeValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ElementConnection withFromElementId(string str)
        {
            // A null argument throws before the comparison. An equal id returns this, so repeated
            // calls with the same value allocate nothing; otherwise the other two attributes are
            // copied into a new instance.
            string id = (string)Objects.requireNonNull((object)str, "fromElementId");
            return String.instancehelper_equals(this.fromElementIdValue, (object)id) ? this : 
                new ElementConnection(this, id, this.toElementIdValue, this.typeValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ElementConnection withToElementId(string str)
        {
            // Same pattern as withFromElementId, applied to the target id.
            string id = (string)Objects.requireNonNull((object)str, "toElementId");
            return String.instancehelper_equals(this.toElementIdValue, (object)id) ? this : 
                new ElementConnection(this, this.fromElementIdValue, id, this.typeValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ElementConnection withType(ElementConnectionType ect)
        {
            // The reference comparison comes before the null check. A null argument never matches
            // the non-null current type, so it still reaches requireNonNull and throws.
            if (this.typeValue == ect)
                return this;
            ElementConnectionType elementConnectionType = (ElementConnectionType)Objects.requireNonNull((object)ect, "type");
            return new ElementConnection(this, this.fromElementIdValue, this.toElementIdValue, elementConnectionType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool equals([Nullable] object obj)
        {
            // Identity shortcut first, then a type test, so a Json holder or any other
            // implementation of the abstract type is never equal, even with the same values.
            return (object)this == obj || obj is ElementConnection ec && this.equalTo(0, ec);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            // Each step computes h * 33 + part, because h + (h << 5) equals 33h, starting from
            // 5381. For example, the first step gives 5381 * 33 = 177573 plus the source id's
            // hash. The int arithmetic wraps on overflow in the default unchecked context. Equal
            // instances have equal attributes and therefore equal hashes.
            int num = 5381;
            int hashCode1 = num + (num << 5) + String.instancehelper_hashCode(this.fromElementIdValue);
            int hashCode2 = hashCode1 + (hashCode1 << 5) + String.instancehelper_hashCode(this.toElementIdValue);
            return hashCode2 + (hashCode2 << 5) + Object.instancehelper_hashCode((object)this.typeValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string toString()
        {
            // Produces text of the form ElementConnection{fromElementId=a, toElementId=b,
            // type=...}. omitNullValues drops nothing here, because the fields are never null.
            return MoreObjects.toStringHelper("ElementConnection").omitNullValues().add("fromElementId", (object)this.fromElementIdValue).add("toElementId", (object)this.toElementIdValue).add("type", (object)this.typeValue).toString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete]
        [Deprecated]
        [JsonCreator(mode = JsonCreator.Mode.__Enum.DELEGATING)]
        internal static ElementConnection fromJson(ElementConnection.Json json)
        {
           // Jackson first binds the JSON object into a Json holder, then calls this method with
           // it. Properties that are absent or explicitly null leave holder fields null and are
           // skipped, so build() reports them as missing. For example, JSON with only
           // fromElementId fails, naming toElementId and type.
           ElementConnection.Builder builder = ElementConnection.builder();

            if (json.FromElementIdValue != null)
                builder.fromElementId(json.FromElementIdValue);
            if (json.ToElementIdValue != null)
                builder.toElementId(json.ToElementIdValue);
            if (json.ConnectionType != null)
                builder.type(json.ConnectionType);
            return builder.build();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ElementConnection of(
          string str1,
          string str2,
          ElementConnectionType ect)
        {
            // Bypasses the builder, so a null argument raises NullPointerException from the
            // checking constructor rather than the builder's IllegalStateException.
            return new ElementConnection(str1, str2, ect);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ElementConnection copyOf(
          AbstractOptimizationConfig.AbstractElementConnection abstractElementConnection)
        {
            // An existing ElementConnection is returned as is, without copying. Any other
            // implementation is read through its three accessors into a builder, so passing a Json
            // holder throws UnsupportedOperationException from its accessors.
            return abstractElementConnection is ElementConnection ? (ElementConnection)abstractElementConnection : ElementConnection.builder().from(abstractElementConnection).build();
        }

        /// <summary>
        /// The signature is reachable only with a ConstructorTag argument, which is always null. It
        /// forwards to the unchecked constructor; build() calls it with a null original and a null
        /// tag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Synthetic)]
        internal ElementConnection(
          ElementConnection original,
          string fromId,
          string toId,
          ElementConnectionType connectionType,
          ElementConnection.ConstructorTag tag)
            : this(original, fromId, toId, connectionType)
        {
        }

        /// <summary>
        /// A mutable holder used during deserialization. Field auto-detection is off, so Jackson
        /// fills it only through the annotated setters. Although it extends the abstract connection
        /// type, its accessors throw, so it cannot be read as a connection by copyOf or
        /// Builder.from.
        /// </summary>
        [Obsolete]
        [SourceFile(null)]
        [Deprecated]
        [JsonDeserialize]
        [JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.__Enum.NONE)]
        internal sealed class Json : AbstractOptimizationConfig.AbstractElementConnection
        {
            [Nullable]
            internal string FromElementIdValue;

            [Nullable]
            internal string ToElementIdValue;

            [Nullable]
            internal ElementConnectionType ConnectionType;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Json()

            {
            }

            [JsonProperty("fromElementId")]
            public void setFromElementId(string str)
            {
                // Plain assignment that accepts null; validation happens later, in the builder
                // that fromJson feeds.
                this.FromElementIdValue = str;
            }

            [JsonProperty("toElementId")]
            public void setToElementId(string str)
            {
                this.ToElementIdValue = str;
            }

            [JsonProperty("type")]
            public void setType(ElementConnectionType ect)
            {
                this.ConnectionType = ect;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string fromElementId()
            {
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string toElementId()
            {
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override ElementConnectionType type()
            {
                throw new UnsupportedOperationException();
            }
        }

        /// <summary>
        /// Setters may be called repeatedly and the last value wins. build() does not reset
        /// anything, so it can be called again and produces a new instance from the current values
        /// each time.
        /// </summary>
        [SourceFile(null)]
        public sealed class Builder : Object
        {
            /// <summary>
            /// Each constant is one bit of initBits, meaning that attribute is still unset. They
            /// match the literal masks used in the setters and in formatRequiredAttributesMessage.
            /// </summary>
            private const long INIT_BIT_FROM_ELEMENT_ID = 1;
            private const long INIT_BIT_TO_ELEMENT_ID = 2;
            private const long INIT_BIT_TYPE = 4;
            /// <summary>
            /// Starts at 7 (all three bits) and only ever loses bits; zero means every attribute
            /// has been set at least once.
            /// </summary>
            private long initBits;
            
            [Nullable]
            private string fromElementIdValue;
            
            [Nullable]
            private string toElementIdValue;
            
            [Nullable]
            private ElementConnectionType typeValue;

            /// <summary>
            /// Forwarding constructor used by ElementConnection.builder(); the tag is always null.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Synthetic)]
            internal Builder(ElementConnection.ConstructorTag tag)
                : this()
            {
            }

            /// <summary>
            /// <para>Builds a new {@link ElementConnection ElementConnection}.</para>
            /// </summary>
            /// <returns>
            /// <para>An immutable instance of ElementConnection</para>
            /// <para>@throws java.lang.IllegalStateException if any required attributes are missing</para>
            /// </returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ElementConnection build()
            {
                // A nonzero value means at least one setter was never successfully called, so
                // build() fails and the message names each missing attribute.
                if (this.initBits != 0L)
                {
                    string str = this.formatRequiredAttributesMessage();
                    throw new IllegalStateException(str);
                }
                else
                    return new ElementConnection((ElementConnection)null, this.fromElementIdValue, this.toElementIdValue, this.typeValue, (ElementConnection.ConstructorTag)null);
            }

            /// <summary>Fill a builder with attribute values from the provided <see cref="T:com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractElementConnection" /> instance. Regular attribute values will be replaced with those from the given instance.</summary>
            /// <param name="instance">The instance from which to copy values</param>
            /// <returns>A reference to this Builder</returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ElementConnection.Builder from(
              AbstractOptimizationConfig.AbstractElementConnection instance)
            {
                // from() copies through the three setters, so each value is null-checked and its
                // bit cleared, and build() then succeeds.
                Objects.requireNonNull((object)instance, "instance");
                this.fromElementId(instance.fromElementId());
                this.toElementId(instance.toElementId());
                this.type(instance.type());
                return this;
            }

            /// <summary>
            /// <para>Initializes the value for the {@link #fromElementId() fromElementId} attribute.</para>
            /// </summary>
            /// <param name="str">The value for fromElementId</param>
            /// <returns>
            /// <para>{@code this} builder for use in a chained invocation</para>
            /// </returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty("fromElementId")]
            public ElementConnection.Builder fromElementId(string str)
            {
                // The null check runs before the bit is cleared, so a failed call leaves the
                // attribute marked as unset.
                this.fromElementIdValue = (string)Objects.requireNonNull((object)str, "fromElementId");
                // -2 is all ones except bit 1, so the AND clears only the fromElementId bit: 7 &
                // -2 = 6.
                this.initBits &= -2L;
                return this;
            }

            /// <summary>
            /// <para>Initializes the value for the {@link #toElementId() toElementId} attribute.</para>
            /// </summary>
            /// <param name="str">The value for toElementId</param>
            /// <returns>
            /// <para>{@code this} builder for use in a chained invocation</para>
            /// </returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty("toElementId")]
            public ElementConnection.Builder toElementId(string str)
            {
                this.toElementIdValue = (string)Objects.requireNonNull((object)str, "toElementId");
                // -3 clears only bit 2: 6 & -3 = 4.
                this.initBits &= -3L;
                return this;
            }

            /// <summary>
            /// <para>Initializes the value for the {@link #type() type} attribute.</para>
            /// </summary>
            /// <param name="ect">The value for type</param>
            /// <returns>
            /// <para>{@code this} builder for use in a chained invocation</para>
            /// </returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty("type")]
            public ElementConnection.Builder type(ElementConnectionType ect)
            {
                this.typeValue = (ElementConnectionType)Objects.requireNonNull((object)ect, "type");
                // -5 clears only bit 4: 4 & -5 = 0, so after all three setters build() is allowed.
                this.initBits &= -5L;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private Builder()
            {
                this.initBits = 7L;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private string formatRequiredAttributesMessage()
            {
                // Names are added in the fixed order from, to, type. For example, initBits 6, with
                // only fromElementId set, lists toElementId and then type.
                java.util.ArrayList arrayList = new java.util.ArrayList();
                if ((this.initBits & 1L) != 0L)
                    ((java.util.List)arrayList).add((object)"fromElementId");
                if ((this.initBits & 2L) != 0L)
                    ((java.util.List)arrayList).add((object)"toElementId");
                if ((this.initBits & 4L) != 0L)
                    ((java.util.List)arrayList).add((object)"type");
                // The list's own string form is appended after the fixed text.
                return string.Concat(new string[2]
                {
                    "Cannot build ElementConnection, some of required attributes are not set ",
                    ((object)arrayList).ToString()
                });
            }

            /// <summary>
            /// <para>Fill a builder with attribute values from the provided <see cref="T:com.draravan.jopt.config.types.ElementConnection" />. Regular attribute values will be replaced with those from the given instance.</para>
            /// </summary>
            /// <param name="ec">An instance of ElementConnection</param>
            /// <returns>
            /// <para>{@code this} builder for use in a chained invocation</para>
            /// </returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ElementConnection.Builder from(ElementConnection ec)
            {
                // An overload for the concrete type that delegates to the general version, which
                // reads through the accessors.
                return this.from((AbstractOptimizationConfig.AbstractElementConnection)ec);
            }
        }

        [SpecialName]
        [InnerClass((string)null, Modifiers.Synthetic | Modifiers.Static)]
        [EnclosingMethod(null, null, null)]
        [SourceFile(null)]
        [Modifiers(Modifiers.Synthetic | Modifiers.Super)]
        internal class ConstructorTag : Object
        {
            /// <summary>
            /// Always throws, so no instance can exist and every argument of this type is null; it
            /// only makes constructor signatures distinct.
            /// </summary>
            internal ConstructorTag() => throw new InvalidOperationException();
        }
    }
}
