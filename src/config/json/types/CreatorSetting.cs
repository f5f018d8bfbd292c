/*
 * Holds one creator string in an immutable value, with a staged builder, an `of` factory, a
 * `copyOf` converter and a mutable `Json` holder for JSON input. Jackson fills `Json` through
 * `setCreator`, and `fromJson` copies its `CreatorInput` into a `Builder` and builds the value.
 * The builder gives `creator(...)` first and `build()` second, and `build` throws if the creator
 * was never set. `withCreator` returns a new instance, or the same one when the text is unchanged.
 * Equality, hashing and `toString` all depend only on the creator text.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.@base;
using io.swagger.v3.oas.annotations.media;
using IKVM.Attributes;
using java.lang;
using java.lang.annotation;
using java.util;
using javax.annotation;
using Object = java.lang.Object;
using String = java.lang.String;

namespace com.draravan.jopt.config.json.types
{
    [NonNestedInnerClass("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
    [ParametersAreNonnullByDefault(new object[]
    {
        (byte) 64, "Ljavax/annotation/ParametersAreNonnullByDefault;"
    })]
    [CheckReturnValue(new object[]
    {
        (byte) 64, "Ljavax/annotation/CheckReturnValue;"
    })]
    [JsonIgnoreProperties(new object[]
    {
        (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonIgnoreProperties;", "ignoreUnknown",
        true
    })]
    [SourceFile(null)]
    public sealed class CreatorSetting : AbstractJSONConfig.AbstractCreatorSetting
    {
        // Assigned once in a constructor and never changed. Every shown path that reaches a
        // constructor has already rejected null, so later code reads it without a null check.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string creatorValue;

        // Stores the value as given and does not read `original`. Callers must null-check
        // `creator` first, as `withCreator` and `Builder.build` do.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private CreatorSetting(CreatorSetting original, string creator)
        {
            this.creatorValue = creator;
        }

        // Used by `of`. A null argument throws a NullPointerException whose message is "creator".
        [MethodImpl(MethodImplOptions.NoInlining)]
        private CreatorSetting(string creator)
        {
            this.creatorValue = (string) Objects.requireNonNull(creator, "creator");
        }

        // Returns the first build stage, which offers only `creator(...)`, so a typed caller
        // cannot reach `build()` without setting the creator. `fromJson` and `copyOf` cast the
        // result back to `Builder`, which holds because a `Builder` is always what is returned.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CreatorBuildStage builder()
        {
            return new Builder(null);
        }

        // Compares only the creator text, and the int argument is not read. `creatorValue` is
        // non-null on both sides, so calling the instance equals on it cannot fail.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool equalTo(int ignored, CreatorSetting other)
        {
            return String.instancehelper_equals(this.creatorValue, other.creatorValue);
        }

        [JsonProperty(new object[]
            {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "creator"})]
        [DynamicAnnotation(new object[]
        {
            (byte) 64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The creator",
            "name", "creator", "requiredMode",
            new object[]
            {
                (byte) 101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;",
                "NOT_REQUIRED"
            }
        })]
        public override string creator()
        {
            return this.creatorValue;
        }

        // Null is rejected before the comparison. If the text is equal, for example
        // `withCreator("a")` on an instance holding "a", the same instance comes back. Otherwise a
        // new one is made and the receiver is left unchanged.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CreatorSetting withCreator(string creator)
        {
            string newValue = (string) Objects.requireNonNull(creator, "creator");
            if (String.instancehelper_equals(this.creatorValue, newValue))
            {
                return this;
            }

            return new CreatorSetting(this, newValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool equals([Nullable(new object[]
        {
            (byte) 64, "Ljavax/annotation/Nullable;"
        })] object obj)
        {
            // Identity shortcut that skips the string comparison.
            if (this == obj)
            {
                return true;
            }

            // The pattern test is false for null and for any other type, including `Json`, even
            // though it shares the same abstract base.
            return obj is CreatorSetting other && this.equalTo(0, other);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            // Seeds with 5381 and adds `(num << 5)`: 5381 + 172192 + h gives 177573 + h, where h
            // is the string hash. Overflow wraps, and equal creators give equal hashes, matching
            // `equals`.
            int num = 5381;
            num += (num << 5) + String.instancehelper_hashCode(this.creatorValue);
            return num;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string toString()
        {
            // Produces text such as `CreatorSetting{creator=abc}`. `omitNullValues` would drop a
            // null field from the output.
            return MoreObjects.toStringHelper("CreatorSetting")
                .omitNullValues()
                .add("creator", this.creatorValue)
                .toString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
    [Obsolete]
    [Deprecated(new object[]
    {
        (byte) 64, "Ljava/lang/Deprecated;"
    })]
    [JsonCreator(new object[]
    {
        (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonCreator;", "mode",
        new object[]
        {
            (byte) 101, "Lcom/fasterxml/jackson/annotation/JsonCreator+Mode, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;",
            "DELEGATING"
        }
    })]
    internal static CreatorSetting fromJson(Json json)
        {
            // When `CreatorInput` is null, because the property was absent or null, `creator` is
            // not called, and `build()` throws an IllegalStateException naming "creator".
            Builder creatorBuilder = (Builder) builder();
            if (json.CreatorInput != null)
            {
                creatorBuilder.creator(json.CreatorInput);
            }

            return creatorBuilder.build();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CreatorSetting of(string creator)
        {
            return new CreatorSetting(creator);
        }

        // An existing `CreatorSetting` is returned as is, since it cannot change. Any other
        // implementation is read through `creator()`. Passing a `Json` therefore throws
        // UnsupportedOperationException, because its `creator()` does.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static CreatorSetting copyOf(AbstractJSONConfig.AbstractCreatorSetting instance)
        {
            if (instance is CreatorSetting setting)
            {
                return setting;
            }

            return ((Builder) builder())
                .creator(instance.creator())
                .build();
        }

        // Forwards to the private two-argument constructor. The marker only gives this overload a
        // distinct signature, and `build` passes null for it.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Synthetic)]
        internal CreatorSetting(CreatorSetting original, string creator, ConstructorMarker marker)
            : this(original, creator)
        {
        }

        // A mutable input carrier for Jackson. Field detection is switched off, so the "creator"
        // property reaches `CreatorInput` only through `setCreator`.
        [NonNestedInnerClass("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
        [JsonDeserialize(new object[]
        {
            (byte) 64, "Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;"
        })]
        [JsonAutoDetect(new object[]
        {
            (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect;", "fieldVisibility",
            new object[]
            {
                (byte) 101, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect+Visibility, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;",
                "NONE"
            }
        })]
        [Obsolete]
        [Deprecated(new object[]
        {
            (byte) 64, "Ljava/lang/Deprecated;"
        })]
        [SourceFile(null)]
        internal sealed class Json : AbstractJSONConfig.AbstractCreatorSetting
        {
            // Stays null when the JSON has no creator; `fromJson` checks it for null before using
            // it.
            [Nullable(new object[]
            {
                (byte) 64, "Ljavax/annotation/Nullable;"
            })]
            internal string CreatorInput;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Json()
            {
            }

            [JsonProperty(new object[]
                {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "creator"})]
            [DynamicAnnotation(new object[]
            {
                (byte) 64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description",
                "The creator", "name", "creator", "requiredMode",
                new object[]
                {
                    (byte) 101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;",
                    "NOT_REQUIRED"
                }
            })]
            public void setCreator(string creator)
            {
                // Accepts null with no check. Rejecting null is left to `fromJson`, through the
                // builder.
                this.CreatorInput = creator;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string creator()
            {
                // This holder is never read through the accessor. `fromJson` reads `CreatorInput`
                // directly.
                throw new UnsupportedOperationException();
            }
        }

        [SpecialName]
        [EnclosingMethod(null, null, null)]
        [SourceFile(null)]
        [InnerClass(null, Modifiers.Static | Modifiers.Synthetic)]
        [Modifiers(Modifiers.Super | Modifiers.Synthetic)]
        internal class ConstructorMarker : Object
        {
        }

        [SourceFile(null)]
        [Implements(new[]
        {
            "com.draravan.jopt.config.json.types.CreatorSetting$BuildFinal",
            "com.draravan.jopt.config.json.types.CreatorSetting$CreatorBuildStage"
        })]
        public sealed class Builder : Object, BuildFinal, CreatorBuildStage
        {
            // The bit in `initBits` that stands for the creator attribute. While the bit is set,
            // the creator is still pending.
            private const long INIT_BIT_CREATOR = 1L;

            // Starts at 1, meaning creator is unset, and reaches 0 once creator is assigned.
            private long initBits;

            [Nullable(new object[]
            {
                (byte) 64, "Ljavax/annotation/Nullable;"
            })]
            private string creatorValue;

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Synthetic)]
            internal Builder(ConstructorMarker marker)
                : this()
            {
            }

            // The required check runs before construction, so an incomplete builder never produces
            // an instance. Calling `build` again gives a new, equal instance, because the builder
            // is not reset.
            [MethodImpl(MethodImplOptions.NoInlining)]
            public CreatorSetting build()
            {
                this.checkRequiredAttributes();
                return new CreatorSetting(null, this.creatorValue, null);
            }

            [JsonProperty(new object[]
                {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "creator"})]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder creator(string creator)
            {
                // A second call throws IllegalStateException, since the builder is strict. The
                // duplicate check comes before the null check, and a null argument throws
                // NullPointerException while leaving the bit set.
                checkNotIsSet(this.creatorIsSet(), "creator");
                this.creatorValue = (string) Objects.requireNonNull(creator, "creator");
                // Clears bit 0: 1 & -2 = 0, which marks creator as set.
                this.initBits &= -2L;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private Builder()
            {
                this.initBits = 1L;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static void checkNotIsSet(bool isSet, string attributeName)
            {
                if (isSet)
                {
                    throw new IllegalStateException(String.instancehelper_concat(
                        "Builder of CreatorSetting is strict, attribute is already set: ",
                        attributeName));
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void checkRequiredAttributes()
            {
                // Any remaining bit means a required attribute is missing. Here that can only be
                // the creator.
                if (this.initBits != 0L)
                {
                    throw new IllegalStateException(this.formatRequiredAttributesMessage());
                }
            }

            private bool creatorIsSet()
            {
                // A cleared bit means the attribute has been assigned.
                return (this.initBits & 1L) == 0L;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private string formatRequiredAttributesMessage()
            {
                // Gathers the names of missing attributes, giving a message ending in `[creator]`,
                // the list's own text form.
                ArrayList arrayList = new ArrayList();
                if (!this.creatorIsSet())
                {
                    arrayList.add("creator");
                }

                return new StringBuilder().append("Cannot build CreatorSetting, some of required attributes are not set ")
                    .append(arrayList).toString();
            }

            // Returns this same builder typed as the final stage. The explicit interface method
            // below routes `CreatorBuildStage.creator` through here, so staged and direct calls
            // share one path.
            [JsonProperty(new object[]
                {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "creator"})]
            [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
            [MethodImpl(MethodImplOptions.NoInlining)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public BuildFinal CreatorBuildFinal(string creator)
            {
                return this.creator(creator);
            }

            // The first-stage entry point that `builder()` callers see. It hands the same builder
            // back as `BuildFinal`.
            BuildFinal CreatorBuildStage.creator(string creator)
            {
                return this.CreatorBuildFinal(creator);
            }
        }

        // The second stage: only `build()` is offered, once the creator has been given.
        [SourceFile(null)]
        public interface BuildFinal
        {
            CreatorSetting build();
        }

        // The first stage: only `creator(...)` is offered, so the order of calls is enforced at
        // compile time.
        [SourceFile(null)]
        public interface CreatorBuildStage
        {
            BuildFinal creator(string creator);
        }
    }
}
