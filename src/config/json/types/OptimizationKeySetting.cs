/*
 * Holds one immutable, required string setting read from JSON configuration and exposed through
 * the abstract base's jsonLicense accessor. Instances come from of, from a staged Builder, from
 * copyOf, or from Jackson. Jackson fills the mutable nested Json holder and hands it to fromJson,
 * which goes through the Builder. The Builder records in initBits whether the value was supplied,
 * rejects a second assignment, and refuses to build until the value is present. withJsonLicense
 * derives a changed copy, while equals, hashCode and toString compare, hash and print by that
 * single string.
 */
namespace com.draravan.jopt.config.json.types
{
    /// <summary>
    /// Jackson creates this type through the DELEGATING creator fromJson and skips unknown JSON
    /// properties. The nullness annotations make parameters non-null by default and ask callers to
    /// use return values.
    /// </summary>
    [global::IKVM.Attributes.NonNestedInnerClassAttribute("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
    [global::IKVM.Attributes.SourceFileAttribute(null)]
    [global::javax.annotation.ParametersAreNonnullByDefaultAttribute(new object[] {
        (byte)64, "Ljavax/annotation/ParametersAreNonnullByDefault;"
    }
    )]
    [global::javax.annotation.CheckReturnValueAttribute(new object[] {
        (byte)64, "Ljavax/annotation/CheckReturnValue;"
    }
    )]
    [global::com.fasterxml.jackson.annotation.JsonIgnorePropertiesAttribute(new object[] {
        (byte)64, "Lcom/fasterxml/jackson/annotation/JsonIgnoreProperties;", 
        "ignoreUnknown", true
    }
    )]
    public sealed class OptimizationKeySetting : global::com.draravan.jopt.config.json.types.AbstractJSONConfig.AbstractOptimizationKeySetting
    {
        // Set once in a constructor and never changed afterwards. Every creation path shown first
        // runs the value through Objects.requireNonNull, either directly or via the Builder.
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Private)]
        private readonly string jsonLicenseValue;
        // Serialized under the JSON name jsonLicense and listed in the Swagger schema as not
        // required, although building an instance still demands a value.
        [global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
            (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", 
            "value", "jsonLicense"
        }
        )]
        [global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] {
            (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", 
            "description", "The jsonLicense", 
            "name", "jsonLicense", 
            "requiredMode", new object[] {
                (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", 
                "NOT_REQUIRED"
            }
        }
        )]
        public override string jsonLicense()
        {
            return this.jsonLicenseValue;
        }
        // Stores the value without a null check, because both callers, build and withJsonLicense,
        // have already rejected null.
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private OptimizationKeySetting(global::com.draravan.jopt.config.json.types.OptimizationKeySetting original, string jsonLicense)
        {
            this.jsonLicenseValue = jsonLicense;
        }
        // Used by of. A null argument throws NullPointerException with the message "jsonLicense".
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private OptimizationKeySetting(string jsonLicense)
        {
            this.jsonLicenseValue = (string)(object)global::java.util.Objects.requireNonNull((object)jsonLicense, "jsonLicense");
        }
        // The return type exposes only the jsonLicense step, so a caller must supply the value
        // before build becomes reachable. The token argument only selects the Builder constructor
        // and is passed as null.
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static global::com.draravan.jopt.config.json.types.OptimizationKeySetting.JsonLicenseBuildStage builder()
        {
            return new global::com.draravan.jopt.config.json.types.OptimizationKeySetting.Builder((global::com.draravan.jopt.config.json.types.OptimizationKeySetting.BuilderAccessToken)null);
        }
        // Compares the two stored strings by content. The other instance must be non-null, which
        // equals guarantees through its type check.
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool equalTo(int unused, global::com.draravan.jopt.config.json.types.OptimizationKeySetting another)
        {
            return global::java.lang.String.instancehelper_equals(this.jsonLicenseValue, (object)another.jsonLicenseValue);
        }
        // Rejects null with NullPointerException before comparing, so a null never reaches the
        // copy.
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::com.draravan.jopt.config.json.types.OptimizationKeySetting withJsonLicense(string str)
        {
            string newValue = (string)(object)global::java.util.Objects.requireNonNull((object)str, "jsonLicense");
            // Returns this same instance when the text is already equal. For example,
            // withJsonLicense("a") on an instance holding "a" yields that instance and allocates
            // nothing.
            if (global::java.lang.String.instancehelper_equals(this.jsonLicenseValue, (object)newValue))
            {
                return this;
            }

            // Creates a new instance holding the new text and leaves the current one unchanged.
            global::com.draravan.jopt.config.json.types.OptimizationKeySetting copy = new com.draravan.jopt.config.json.types.OptimizationKeySetting(this, newValue);
            return copy;
        }
        // Two objects are equal exactly when the other one is also this sealed type and holds an
        // equal string. Null, or any other type including the nested Json, gives false.
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool equals([global::javax.annotation.NullableAttribute(new object[] {(byte)64, "Ljavax/annotation/Nullable;"})] object obj)
        {
            if ((object)this == obj)
            {
                return true;
            }

            return obj is com.draravan.jopt.config.json.types.OptimizationKeySetting && this.equalTo(0, (com.draravan.jopt.config.json.types.OptimizationKeySetting)obj);
        }
        // Consistent with equals because it depends only on the same string.
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            // Starts from 5381 and adds 32 times that plus the string's hash. For "a", whose Java
            // hash is 97, the result is 5381 + 172192 + 97 = 177670.
            int h = 5381;
            h += (h << 5) + global::java.lang.String.instancehelper_hashCode(this.jsonLicenseValue);
            return h;
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string toString()
        {
            // Guava's helper renders OptimizationKeySetting{jsonLicense=...}, with the stored text
            // in place of the dots.
            return global::com.google.common.@base.MoreObjects.toStringHelper("OptimizationKeySetting").omitNullValues().@add("jsonLicense", (object)this.jsonLicenseValue).toString();
        }
        // Entry point for Jackson: in DELEGATING mode the whole JSON value is first bound to Json
        // and then converted here. It is marked obsolete and deprecated, so any code that
        // references it gets a warning.
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Obsolete]
        [global::java.lang.DeprecatedAttribute(new object[] {(byte)64, "Ljava/lang/Deprecated;"})]
        [global::com.fasterxml.jackson.annotation.JsonCreatorAttribute(new object[] {
            (byte)64, "Lcom/fasterxml/jackson/annotation/JsonCreator;", 
            "mode", new object[] {
                (byte)101, "Lcom/fasterxml/jackson/annotation/JsonCreator+Mode, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", 
                "DELEGATING"
            }
        }
        )]
        internal static com.draravan.jopt.config.json.types.OptimizationKeySetting fromJson(global::com.draravan.jopt.config.json.types.OptimizationKeySetting.Json json)
        {
            global::com.draravan.jopt.config.json.types.OptimizationKeySetting.Builder builder = (global::com.draravan.jopt.config.json.types.OptimizationKeySetting.Builder)(object)com.draravan.jopt.config.json.types.OptimizationKeySetting.builder();
            // When the JSON has no jsonLicense property, licenseText stays null and the setter is
            // skipped. The build call below then throws IllegalStateException naming jsonLicense
            // instead of producing an instance.
            if (((object)json.licenseText) != null)
            {
                builder.jsonLicense(json.licenseText);
            }

            return builder.build();
        }
        // Shortest creation path. It skips the Builder but applies the same null rejection through
        // the private constructor.
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static com.draravan.jopt.config.json.types.OptimizationKeySetting of(string str)
        {
            global::com.draravan.jopt.config.json.types.OptimizationKeySetting result = new com.draravan.jopt.config.json.types.OptimizationKeySetting(str);
            return result;
        }
        // Returns the argument itself when it is already this type, so no copy is made of an
        // immutable value.
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static com.draravan.jopt.config.json.types.OptimizationKeySetting copyOf(global::com.draravan.jopt.config.json.types.AbstractJSONConfig.AbstractOptimizationKeySetting instance)
        {
            if (instance is com.draravan.jopt.config.json.types.OptimizationKeySetting)
            {
                return (com.draravan.jopt.config.json.types.OptimizationKeySetting)instance;
            }

            // For any other subtype, the value is read through jsonLicense() and passed to the
            // Builder, which throws NullPointerException if it is null.
            global::com.draravan.jopt.config.json.types.OptimizationKeySetting.Builder builder = (global::com.draravan.jopt.config.json.types.OptimizationKeySetting.Builder)(object)com.draravan.jopt.config.json.types.OptimizationKeySetting.builder();
            builder.jsonLicense(instance.jsonLicense());
            return builder.build();
        }
        // Reached from Builder.build. The extra token parameter gives it a signature distinct from
        // the private constructor it forwards to, and build passes null for both the original and
        // the token.
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic)]
        internal OptimizationKeySetting(global::com.draravan.jopt.config.json.types.OptimizationKeySetting original, string jsonLicense, global::com.draravan.jopt.config.json.types.OptimizationKeySetting.BuilderAccessToken token)
            : this(original, jsonLicense)
        {
        }
        // Mutable holder that Jackson fills during deserialization. Field auto-detection is set to
        // NONE, so only the annotated setter binds input. It extends the same abstract base as the
        // outer type.
        [IKVM.Attributes.NonNestedInnerClassAttribute("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
        [global::System.Obsolete]
        [global::IKVM.Attributes.SourceFileAttribute(null)]
        [global::java.lang.DeprecatedAttribute(new object[] {
            (byte)64, "Ljava/lang/Deprecated;"
        }
        )]
        [global::com.fasterxml.jackson.databind.annotation.JsonDeserializeAttribute(new object[] {
            (byte)64, "Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;"
        }
        )]
        [global::com.fasterxml.jackson.annotation.JsonAutoDetectAttribute(new object[] {
            (byte)64, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect;", 
            "fieldVisibility", new object[] {
                (byte)101, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect+Visibility, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", 
                "NONE"
            }
        }
        )]
        internal sealed class Json : global::com.draravan.jopt.config.json.types.AbstractJSONConfig.AbstractOptimizationKeySetting
        {
            // Stays null until the setter runs. fromJson reads it directly.
            [global::javax.annotation.NullableAttribute(new object[] {
                (byte)64, "Ljavax/annotation/Nullable;"
            }
            )]
            internal string licenseText;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal Json()
            {
            }

            // Jackson calls this for the JSON property jsonLicense. It stores whatever it
            // receives, including null, and leaves validation to the Builder.
            [global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
                (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", 
                "value", "jsonLicense"
            }
            )]
            [global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] {
                (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", 
                "description", "The jsonLicense", 
                "name", "jsonLicense", 
                "requiredMode", new object[] {
                    (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", 
                    "NOT_REQUIRED"
                }
            }
            )]
            public void setJsonLicense(string value)
            {
                this.licenseText = value;
            }

            // The holder cannot answer the accessor and throws UnsupportedOperationException.
            // fromJson reads licenseText instead.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string jsonLicense()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }
        }
        // Has no members and appears only as a parameter type in the constructors shown, where
        // each call site passes null.
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::IKVM.Attributes.InnerClassAttribute(null, global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        [global::IKVM.Attributes.EnclosingMethodAttribute(null, null, null)]
        [global::IKVM.Attributes.SourceFileAttribute(null)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Synthetic)]
        internal class BuilderAccessToken : global::java.lang.Object
        {
            internal BuilderAccessToken()
            {
            }
        }
        // Strict builder: the value may be set only once, and build checks that it was set. It
        // implements both stage interfaces, so builder() can return it as the first stage and the
        // setter can return it as the final stage.
        [global::IKVM.Attributes.SourceFileAttribute(null)]
        [global::IKVM.Attributes.ImplementsAttribute(new string[] {
            "com.draravan.jopt.config.json.types.OptimizationKeySetting$BuildFinal", 
            "com.draravan.jopt.config.json.types.OptimizationKeySetting$JsonLicenseBuildStage"
        }
        )]
        public sealed class Builder : global::java.lang.Object, global::com.draravan.jopt.config.json.types.OptimizationKeySetting.BuildFinal, global::com.draravan.jopt.config.json.types.OptimizationKeySetting.JsonLicenseBuildStage
        {
            private const long INIT_BIT_JSON_LICENSE = 1L;
            // A set bit means the attribute is still missing. The constructor sets it to 1 and the
            // setter clears it, so 0 means the builder is ready.
            private long initBits;
            // Stays null until the setter runs. build passes it on only after
            // checkRequiredAttributes confirms it was set.
            [global::javax.annotation.NullableAttribute(new object[] {
                (byte)64, "Ljavax/annotation/Nullable;"
            }
            )]
            private string jsonLicenseValue;
            // Used by builder(). It only delegates to the private constructor, which initializes
            // initBits.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic)]
            internal Builder(global::com.draravan.jopt.config.json.types.OptimizationKeySetting.BuilderAccessToken token)
                : this()
            {
            }

            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public global::com.draravan.jopt.config.json.types.OptimizationKeySetting build()
            {
                // Runs before construction, so a builder that never received a value fails with
                // IllegalStateException instead of creating an instance holding null.
                this.checkRequiredAttributes();
                return new com.draravan.jopt.config.json.types.OptimizationKeySetting((com.draravan.jopt.config.json.types.OptimizationKeySetting)null, this.jsonLicenseValue, (com.draravan.jopt.config.json.types.OptimizationKeySetting.BuilderAccessToken)null);
            }

            // A second call throws IllegalStateException even with a valid string. A null throws
            // NullPointerException without marking the attribute as set, because the bit is
            // cleared only afterwards.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
                (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", 
                "value", "jsonLicense"
            }
            )]
            public global::com.draravan.jopt.config.json.types.OptimizationKeySetting.Builder jsonLicense(string str)
            {
                com.draravan.jopt.config.json.types.OptimizationKeySetting.Builder.checkNotIsSet(this.jsonLicenseIsSet(), "jsonLicense");
                this.jsonLicenseValue = (string)(object)global::java.util.Objects.requireNonNull((object)str, "jsonLicense");
                // Clears bit 0, so initBits goes from 1 to 0. After that, jsonLicenseIsSet reports
                // true and build passes its check.
                this.initBits &= unchecked((long)(~1L));
                return this;
            }

            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private Builder()
            {
                // Starts with the jsonLicense bit set, recording that the required value is still
                // missing.
                this.initBits = 1L;
            }

            // Throws IllegalStateException, with the attribute name appended to the message, when
            // the flag says the attribute is already set.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static void checkNotIsSet(bool isSet, string str)
            {
                if (isSet)
                {
                    string str2 = global::java.lang.String.instancehelper_concat("Builder of OptimizationKeySetting is strict, attribute is already set: ", str);
                    throw new global::java.lang.IllegalStateException(str2);
                }
            }

            // Any nonzero initBits means at least one required attribute is missing.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void checkRequiredAttributes()
            {
                if (this.initBits != 0L)
                {
                    string msg = this.formatRequiredAttributesMessage();
                    throw new global::java.lang.IllegalStateException(msg);
                }
            }

            // Collects the names of missing attributes into a list and appends the list's string
            // form. The message ends in "[jsonLicense]" when the value was never set.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private string formatRequiredAttributesMessage()
            {
                global::java.util.ArrayList attributeNames = new global::java.util.ArrayList();
                if (!this.jsonLicenseIsSet())
                {
                    ((java.util.List)attributeNames).@add((object)"jsonLicense");
                }

                string message = new global::java.lang.StringBuilder().append("Cannot build OptimizationKeySetting, some of required attributes are not set ").append((object)attributeNames).toString();
                return message;
            }

            private bool jsonLicenseIsSet()
            {
                // Returns true once the setter has cleared bit 0. With the initial value 1 the
                // mask yields 1, so the method returns false.
                return (this.initBits & 1L) == 0L;
            }

            // Bridges the stage interface's return type to the concrete setter and is hidden from
            // editor member listings.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
                (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", 
                "value", "jsonLicense"
            }
            )]
            public global::com.draravan.jopt.config.json.types.OptimizationKeySetting.BuildFinal jsonLicenseStage(string str)
            {
                return this.jsonLicense(str);
            }

            // Explicit implementation of the first-stage method, reached when a caller holds the
            // JsonLicenseBuildStage returned by builder(). It routes through jsonLicenseStage to
            // the same strict setter.
            global::com.draravan.jopt.config.json.types.OptimizationKeySetting.BuildFinal OptimizationKeySetting.JsonLicenseBuildStage.jsonLicense(string str)
            {
                return this.jsonLicenseStage(str);
            }
        }
        // Final stage, which offers only build. Through the interfaces, the only chain the types
        // allow is builder().jsonLicense(x).build().
        [global::IKVM.Attributes.SourceFileAttribute(null)]
        public interface BuildFinal
        {
            com.draravan.jopt.config.json.types.OptimizationKeySetting build();
        }
        // First stage, returned by builder(). Its single method yields BuildFinal, so build cannot
        // be called before the value is given.
        [global::IKVM.Attributes.SourceFileAttribute(null)]
        public interface JsonLicenseBuildStage
        {
            com.draravan.jopt.config.json.types.OptimizationKeySetting.BuildFinal jsonLicense(string str);
        }
    }
}
