/*
 * Holds six boolean persistence flags, which never change after construction: save progress, cycle
 * progress, save status, cycle status, save warning and save error. Instances come from a strict
 * Builder, from copies made by the with* methods, from copyOf over any implementation of the
 * abstract base, and from Jackson through the nested Json holder. When the Builder builds, a
 * temporary InitShim does the work: builder values go into the shim first, and any attribute left
 * unset is asked of the base class's own implementation, with loops between such initializers
 * detected. While the shim is attached the public getters read through it. Once all six values are
 * resolved they are copied into fields and the shim is dropped. Equality, hashing and the string
 * form use only those six fields.
 */
namespace com.draravan.jopt.config.json.types
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.Serialization;
    using global::com.fasterxml.jackson.annotation;
    using global::com.fasterxml.jackson.databind.annotation;
    using global::IKVM.Attributes;
    using global::IKVM.Runtime;
    using global::io.swagger.v3.oas.annotations.media;
    using global::javax.annotation;

    /// <summary>
    /// Jackson ignores unknown JSON properties for this type, so extra keys in an input object do
    /// not fail deserialization. The Swagger schema metadata on the getters below describes the
    /// JSON shape.
    /// </summary>
    [NonNestedInnerClass("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
    [SourceFile(null)]
    [ParametersAreNonnullByDefault(new object[] { (byte)64, "Ljavax/annotation/ParametersAreNonnullByDefault;" })]
    [CheckReturnValue(new object[] { (byte)64, "Ljavax/annotation/CheckReturnValue;" })]
    [JsonIgnoreProperties(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonIgnoreProperties;", "ignoreUnknown", true })]
    public sealed class StreamPersistenceStratgySetting : com.draravan.jopt.config.json.types.AbstractJSONConfig.AbstractStreamPersistenceStratgySetting
    {
        // Resolved value of saveProgress, written once by a constructor. With the five fields
        // below it makes up the whole value state that equals, hashCode and toString use.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private bool saveProgressValue;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private bool cycleProgressValue;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private bool saveStatusValue;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private bool cycleStatusValue;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private bool saveWarningValue;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private bool saveErrorValue;
        // Stage markers for InitShim's per-attribute progress. 255 is the unsigned byte form of -1
        // (initializer running), 0 means not yet resolved and 1 means resolved. The shim compares
        // against these values after casting the stored byte to sbyte.
        private const byte STAGE_INITIALIZING = (byte)255;
        private const byte STAGE_UNINITIALIZED = (byte)0;
        private const byte STAGE_INITIALIZED = (byte)1;
        // Non-null only while a constructor runs, and getters check it to choose between the shim
        // and the fields. It is volatile and excluded from serialization. Both constructors set it
        // back to null as their last assignment, so an instance that has finished construction
        // reads its fields.
        [NonSerialized]
        private volatile com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.InitShim? initShim;

        // Returns a new Builder with nothing set. The null argument only selects the marker-typed
        // constructor overload; ConstructorMarker cannot be instantiated, so null is the only
        // value it can take.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static global::com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.Builder builder()
        {
            return new com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.Builder(null);
        }

        // Two objects are equal when the other is this exact type and all six flags match
        // pairwise. Another implementation of the abstract base, including a Json holder, compares
        // unequal even if its getters would return the same values.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool equals([global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] object? obj)
        {
            // Identity shortcut: the same reference is equal without comparing fields.
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // The type test is false for null, so a null argument returns false before equalTo is
            // reached. That also guarantees equalTo never receives null.
            return (obj is com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting && this.equalTo(0, (com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting)obj) ? (byte)1 : (byte)0) != 0;
        }

        // djb2-style hash. Start at 5381 and, for each flag in declaration order, add 32 times the
        // running value plus Guava's Booleans.hashCode, which is 1231 for true and 1237 for false.
        // With saveProgress true, the first step gives 5381 + 172192 + 1231 = 178804. Later steps
        // leave int range and wrap under unchecked arithmetic. The order of the six steps is part
        // of the result, so reordering them changes every hash. Equal instances share all six
        // fields and therefore the hash.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            int a = 5381;
            a += (a << 5) + global::com.google.common.primitives.Booleans.hashCode(this.saveProgressValue);
            a += (a << 5) + global::com.google.common.primitives.Booleans.hashCode(this.cycleProgressValue);
            a += (a << 5) + global::com.google.common.primitives.Booleans.hashCode(this.saveStatusValue);
            a += (a << 5) + global::com.google.common.primitives.Booleans.hashCode(this.cycleStatusValue);
            a += (a << 5) + global::com.google.common.primitives.Booleans.hashCode(this.saveWarningValue);
            return a + (a << 5) + global::com.google.common.primitives.Booleans.hashCode(this.saveErrorValue);
        }

        // Builder-based construction, where the order of steps matters. The shim is attached
        // before any value is read. Values the builder explicitly holds are pushed into the shim
        // first, so they win over defaults. Then each attribute is read through the shim, which
        // returns the pushed value or asks the base implementation for one. Only after all six are
        // resolved are they stored in fields and the shim detached.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private StreamPersistenceStratgySetting(com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.Builder a)
        {
            this.initShim = new global::com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.InitShim(this, null);
            // Thread.MemoryBarrier is a full fence, so the write of the shim reference is ordered
            // before the attribute reads and writes that follow.
            global::System.Threading.Thread.MemoryBarrier();
            // Only attributes whose bit is set in the builder's optBits are pushed into the shim.
            // An unset attribute keeps stage 0 and is computed on its first read below.
            if (global::com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.Builder.HasSaveProgressSet(a))
            {
                this.initShim!.saveProgress(global::com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.Builder.SaveProgressValueOf(a));
            }
            if (global::com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.Builder.HasCycleProgressSet(a))
            {
                this.initShim!.cycleProgress(global::com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.Builder.CycleProgressValueOf(a));
            }
            if (global::com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.Builder.HasSaveStatusSet(a))
            {
                this.initShim!.saveStatus(global::com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.Builder.SaveStatusValueOf(a));
            }
            if (global::com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.Builder.HasCycleStatusSet(a))
            {
                this.initShim!.cycleStatus(global::com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.Builder.CycleStatusValueOf(a));
            }
            if (global::com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.Builder.HasSaveWarningSet(a))
            {
                this.initShim!.saveWarning(global::com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.Builder.SaveWarningValueOf(a));
            }
            if (global::com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.Builder.HasSaveErrorSet(a))
            {
                this.initShim!.saveError(global::com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.Builder.SaveErrorValueOf(a));
            }
            // Reading each attribute through the shim resolves it. A builder value is returned as
            // stored. An unset one calls the base implementation, which may call getters on this
            // object and so route back into the shim. A loop among such defaults raises
            // IllegalStateException here, and the constructor fails with no usable instance.
            this.saveProgressValue = this.initShim.saveProgress();
            this.cycleProgressValue = this.initShim.cycleProgress();
            this.saveStatusValue = this.initShim.saveStatus();
            this.cycleStatusValue = this.initShim.cycleStatus();
            this.saveWarningValue = this.initShim.saveWarning();
            this.saveErrorValue = this.initShim.saveError();
            // Clearing the shim switches all six getters over to the plain fields. The fence that
            // follows orders the field writes and this null before later memory operations.
            this.initShim = null;
            global::System.Threading.Thread.MemoryBarrier();
        }

        // Builds an instance directly from six known values, in the field order saveProgress,
        // cycleProgress, saveStatus, cycleStatus, saveWarning, saveError. The with* methods use
        // it. No base defaults are consulted.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private StreamPersistenceStratgySetting(bool a, bool b, bool c, bool d, bool e, bool f)
        {
            // Each argument passes through a 0/1 integer and back to bool, which leaves the value
            // unchanged.
            int g = a ? (byte)1 : (byte)0;
            int h = b ? (byte)1 : (byte)0;
            int i = c ? (byte)1 : (byte)0;
            int j = d ? (byte)1 : (byte)0;
            int k = e ? (byte)1 : (byte)0;
            int l = f ? (byte)1 : (byte)0;
            // Nothing is pushed into or read from this shim. It is cleared again once the six
            // fields hold the given values.
            this.initShim = new global::com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.InitShim(this, null);
            this.saveProgressValue = g != 0;
            this.cycleProgressValue = h != 0;
            this.saveStatusValue = i != 0;
            this.cycleStatusValue = j != 0;
            this.saveWarningValue = k != 0;
            this.saveErrorValue = l != 0;
            this.initShim = null;
            global::System.Threading.Thread.MemoryBarrier();
        }

        // Field-by-field comparison behind equals. It returns true only when none of the six pairs
        // differ.
        private bool equalTo(int a, com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting b)
        {
            return (this.saveProgressValue != b.saveProgressValue || this.cycleProgressValue != b.cycleProgressValue || this.saveStatusValue != b.saveStatusValue || this.cycleStatusValue != b.cycleStatusValue || this.saveWarningValue != b.saveWarningValue || this.saveErrorValue != b.saveErrorValue ? (byte)0 : (byte)1) != 0;
        }

        // JSON property saveProgress, marked required in the Swagger schema. Returns the shim's
        // value while a Builder constructor is resolving attributes, otherwise the stored field.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "saveProgress" })]
        [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The saveProgress", "name", "saveProgress", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
        public override bool saveProgress()
        {
            // The volatile field is read once into a local, so the null test and the call below
            // use the same reference even if the constructor clears the field in between.
            com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.InitShim a = this.initShim;
            return a == null ? this.saveProgressValue : a.saveProgress();
        }

        // JSON property cycleProgress, optional in the schema, whose description ties it to
        // saveProgress. Here the two flags are stored, compared and copied independently. Lookup
        // follows the same shim-or-field rule as saveProgress.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "cycleProgress" })]
        [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "Cycle progress. Only takes action if saveProgress is true.", "name", "cycleProgress", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "example", "true" })]
        public override bool cycleProgress()
        {
            com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.InitShim a = this.initShim;
            return a == null ? this.cycleProgressValue : a.cycleProgress();
        }

        // JSON property saveStatus, marked required in the schema. Reads through the shim during
        // Builder construction and from the field afterwards.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "saveStatus" })]
        [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The saveStatus", "name", "saveStatus", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
        public override bool saveStatus()
        {
            com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.InitShim a = this.initShim;
            return a == null ? this.saveStatusValue : a.saveStatus();
        }

        // JSON property cycleStatus, optional in the schema and described as depending on
        // saveStatus. This class stores the two values separately and never reads one to decide
        // the other.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "cycleStatus" })]
        [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "Cycle status. Only takes action if saveStatus is true.", "name", "cycleStatus", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "example", "true" })]
        public override bool cycleStatus()
        {
            com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.InitShim a = this.initShim;
            return a == null ? this.cycleStatusValue : a.cycleStatus();
        }

        // JSON property saveWarning, marked required in the schema with example true. Uses the
        // same shim-or-field lookup as the other getters.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "saveWarning" })]
        [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The saveWarning", "name", "saveWarning", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "example", "true" })]
        public override bool saveWarning()
        {
            com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.InitShim a = this.initShim;
            return a == null ? this.saveWarningValue : a.saveWarning();
        }

        // JSON property saveError, marked required in the schema with example true. Returns the
        // shim's value while construction is in progress, otherwise the field.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "saveError" })]
        [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The saveError", "name", "saveError", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "example", "true" })]
        public override bool saveError()
        {
            com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.InitShim a = this.initShim;
            return a == null ? this.saveErrorValue : a.saveError();
        }

        // Copy-on-write setter. When saveProgress already has the requested value, the receiver
        // itself is returned. Otherwise a new instance is made with only saveProgress replaced. On
        // an instance with saveProgress false, withSaveProgress(false) returns the same reference,
        // while withSaveProgress(true) returns a new object that is not equal to the receiver.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting withSaveProgress(bool b)
        {
            int a = b ? (byte)1 : (byte)0;
            // Compares the current flag with the argument as 0/1 integers; a match means no copy
            // is needed.
            if ((this.saveProgressValue ? (byte)1 : (byte)0) == a)
            {
                return this;
            }
            // The positional six-value constructor takes the new value first because saveProgress
            // is the first field. Swapping argument positions would silently move values between
            // flags.
            return new com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting(a != 0, this.cycleProgressValue, this.saveStatusValue, this.cycleStatusValue, this.saveWarningValue, this.saveErrorValue);
        }

        // Returns a copy with cycleProgress replaced, or the receiver when the value is unchanged.
        // saveProgress is left as it is, whatever the new value.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting withCycleProgress(bool b)
        {
            int a = b ? (byte)1 : (byte)0;
            if ((this.cycleProgressValue ? (byte)1 : (byte)0) == a)
            {
                return this;
            }
            // The new value goes in the second position, matching the cycleProgress field.
            return new com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting(this.saveProgressValue, a != 0, this.saveStatusValue, this.cycleStatusValue, this.saveWarningValue, this.saveErrorValue);
        }

        // Returns a copy with saveStatus replaced, or the receiver when the value is unchanged.
        // The new value is passed third, matching the field order.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting withSaveStatus(bool b)
        {
            int a = b ? (byte)1 : (byte)0;
            if ((this.saveStatusValue ? (byte)1 : (byte)0) == a)
            {
                return this;
            }
            return new com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting(this.saveProgressValue, this.cycleProgressValue, a != 0, this.cycleStatusValue, this.saveWarningValue, this.saveErrorValue);
        }

        // Same copy-on-write pattern for cycleStatus, passed in the fourth position. Returns the
        // receiver when the flag already matches.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting withCycleStatus(bool b)
        {
            int a = b ? (byte)1 : (byte)0;
            if ((this.cycleStatusValue ? (byte)1 : (byte)0) == a)
            {
                return this;
            }
            return new com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting(this.saveProgressValue, this.cycleProgressValue, this.saveStatusValue, a != 0, this.saveWarningValue, this.saveErrorValue);
        }

        // Same copy-on-write pattern for saveWarning, passed in the fifth position.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting withSaveWarning(bool b)
        {
            int a = b ? (byte)1 : (byte)0;
            if ((this.saveWarningValue ? (byte)1 : (byte)0) == a)
            {
                return this;
            }
            return new com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting(this.saveProgressValue, this.cycleProgressValue, this.saveStatusValue, this.cycleStatusValue, a != 0, this.saveErrorValue);
        }

        // Same copy-on-write pattern for saveError, passed last. A new instance appears only when
        // the value actually changes.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting withSaveError(bool b)
        {
            int a = b ? (byte)1 : (byte)0;
            if ((this.saveErrorValue ? (byte)1 : (byte)0) == a)
            {
                return this;
            }
            return new com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting(this.saveProgressValue, this.cycleProgressValue, this.saveStatusValue, this.cycleStatusValue, this.saveWarningValue, a != 0);
        }

        // Builds a Guava toStringHelper string such as
        // "StreamPersistenceStratgySetting{saveProgress=true, cycleProgress=false, ...}", reading
        // the fields directly. The flags are boxed booleans and never null, so omitNullValues
        // drops nothing.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string toString()
        {
            return global::com.google.common.@base.MoreObjects.toStringHelper("StreamPersistenceStratgySetting").omitNullValues().@add("saveProgress", this.saveProgressValue).@add("cycleProgress", this.cycleProgressValue).@add("saveStatus", this.saveStatusValue).@add("cycleStatus", this.cycleStatusValue).@add("saveWarning", this.saveWarningValue).@add("saveError", this.saveErrorValue).toString();
        }

        // Jackson's delegating creator. JSON is first bound into a Json holder through its
        // annotated setters, then passed here. Only properties present in the input are forwarded
        // to the builder. Absent ones stay unset and take their values from the base
        // implementation during build.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete]
        [java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
        [JsonCreator(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonCreator;", "mode", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonCreator+Mode, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "DELEGATING" } })]
        internal static com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting fromJson(com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.Json a)
        {
            // A fresh builder for each JSON object. Each presence flag is checked exactly once
            // below, so the strict builder never sees an attribute twice from this method.
            com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.Builder b = global::com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.builder();
            if (a.saveProgressIsSet)
            {
                b.saveProgress(a.SaveProgressValue);
            }
            if (a.cycleProgressIsSet)
            {
                b.cycleProgress(a.CycleProgressValue);
            }
            if (a.saveStatusIsSet)
            {
                b.saveStatus(a.SaveStatusValue);
            }
            if (a.cycleStatusIsSet)
            {
                b.cycleStatus(a.CycleStatusValue);
            }
            if (a.saveWarningIsSet)
            {
                b.saveWarning(a.SaveWarningValue);
            }
            if (a.saveErrorIsSet)
            {
                b.saveError(a.SaveErrorValue);
            }
            // build runs the shim-based constructor, which fills every property absent from the
            // JSON from the base defaults.
            return b.build();
        }

        // Returns the argument itself when it is already this type, so no copy is made. Any other
        // implementation is copied by reading all six of its getters and setting every builder
        // attribute, so no base default is consulted. A Json holder passed here throws
        // UnsupportedOperationException from its first getter. A null argument fails on the first
        // getter call.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting copyOf(com.draravan.jopt.config.json.types.AbstractJSONConfig.AbstractStreamPersistenceStratgySetting a)
        {
            if (a is com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting)
            {
                return (com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting)a;
            }
            return global::com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.builder().saveProgress(a.saveProgress()).cycleProgress(a.cycleProgress()).saveStatus(a.saveStatus()).cycleStatus(a.cycleStatus()).saveWarning(a.saveWarning()).saveError(a.saveError()).build();
        }

        // Static bridge that lets InitShim reach the base-class implementation of saveProgress on
        // the owner. Calling the owner's public getter instead would route straight back into the
        // shim.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
        internal static bool readSaveProgress(com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting a)
        {
            return a.saveProgressFromBase();
        }

        // Base-class lookup for cycleProgress, used by InitShim when the builder left that
        // attribute unset.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
        internal static bool readCycleProgress(com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting a)
        {
            return a.cycleProgressFromBase();
        }

        // Base-class lookup for saveStatus, used by InitShim for an unset attribute.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
        internal static bool readSaveStatus(com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting a)
        {
            return a.saveStatusFromBase();
        }

        // Base-class lookup for cycleStatus, used by InitShim for an unset attribute.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
        internal static bool readCycleStatus(com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting a)
        {
            return a.cycleStatusFromBase();
        }

        // Base-class lookup for saveWarning, used by InitShim for an unset attribute.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
        internal static bool readSaveWarning(com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting a)
        {
            return a.saveWarningFromBase();
        }

        // Base-class lookup for saveError, used by InitShim for an unset attribute.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
        internal static bool readSaveError(com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting a)
        {
            return a.saveErrorFromBase();
        }

        // Constructor overload reached from Builder.build. The marker parameter can only be null
        // and just distinguishes this signature before delegating to the private Builder
        // constructor.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Synthetic)]
        internal StreamPersistenceStratgySetting(com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.Builder a, com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.ConstructorMarker? b)
            : this(a)
        {
        }

        // Calls the abstract base's own saveProgress, bypassing this class's override, which would
        // consult the shim or the field. Whatever the base returns becomes the value for an unset
        // attribute.
        internal bool saveProgressFromBase()
        {
            return base.saveProgress();
        }

        // Base implementation of cycleProgress, bypassing the override.
        internal bool cycleProgressFromBase()
        {
            return base.cycleProgress();
        }

        // Base implementation of saveStatus, bypassing the override.
        internal bool saveStatusFromBase()
        {
            return base.saveStatus();
        }

        // Base implementation of cycleStatus, bypassing the override.
        internal bool cycleStatusFromBase()
        {
            return base.cycleStatus();
        }

        // Base implementation of saveWarning, bypassing the override.
        internal bool saveWarningFromBase()
        {
            return base.saveWarning();
        }

        // Base implementation of saveError, bypassing the override.
        internal bool saveErrorFromBase()
        {
            return base.saveError();
        }

        // Type used only to give constructors distinct signatures.
        [SpecialName]
        [InnerClass(null, Modifiers.Static | Modifiers.Synthetic)]
        [EnclosingMethod(null, null, null)]
        [SourceFile(null)]
        [Modifiers(Modifiers.Super | Modifiers.Synthetic)]
        internal class ConstructorMarker : global::java.lang.Object
        {
            internal ConstructorMarker()
            {
                // In C#, throw null raises NullReferenceException. No instance of this type can be
                // created, so every parameter of this type holds null.
                throw null;
            }
        }

        // Mutable, strict builder: each attribute may be set at most once, and one bit per
        // attribute in optBits records which were set. build can be called repeatedly. Each call
        // reads the current state into a new instance without resetting the builder.
        [SourceFile(null)]
        public sealed class Builder : global::java.lang.Object
        {
            /// <summary>
            /// Bit masks for optBits, one per attribute. After saveProgress(true) and
            /// saveStatus(false), optBits is 1 | 4 = 5, and both attributes count as set whether
            /// their stored value is true or false.
            /// </summary>
            private const long OPT_BIT_SAVE_PROGRESS = 1L;
            private const long OPT_BIT_CYCLE_PROGRESS = 2L;
            private const long OPT_BIT_SAVE_STATUS = 4L;
            private const long OPT_BIT_CYCLE_STATUS = 8L;
            private const long OPT_BIT_SAVE_WARNING = 16L;
            private const long OPT_BIT_SAVE_ERROR = 32L;
            /// <summary>
            /// Records which attributes were explicitly set. A value field alone cannot tell an
            /// explicit false apart from an attribute never set.
            /// </summary>
            private long optBits;
            private bool saveProgressValue;
            private bool cycleProgressValue;
            private bool saveStatusValue;
            private bool cycleStatusValue;
            private bool saveWarningValue;
            private bool saveErrorValue;

            /// <summary>
            /// Creates a new instance from this builder's current state through the marker
            /// overload. Unset attributes are filled from base defaults by that constructor.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting build()
            {
                return new com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting(this, null);
            }

            /// <summary>
            /// Marker overload reached from builder(). It delegates to the private constructor,
            /// which leaves optBits at 0, so nothing starts out set.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Synthetic)]
            internal Builder(com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.ConstructorMarker? a)
                : this()
            {
            }

            /// <summary>
            /// Static accessor that lets the outer constructor test the saveProgress bit. The value
            /// from SaveProgressValueOf only means something when this returns true.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
            internal static bool HasSaveProgressSet(com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.Builder a)
            {
                return a.saveProgressIsSet();
            }

            /// <summary>
            /// Raw stored value, false when never set. The outer constructor reads it only after
            /// HasSaveProgressSet.
            /// </summary>
            [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
            internal static bool SaveProgressValueOf(com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.Builder a)
            {
                return a.saveProgressValue;
            }

            /// <summary>
            /// Static test of the saveError bit for the outer constructor.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
            internal static bool HasSaveErrorSet(com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.Builder a)
            {
                return a.saveErrorIsSet();
            }

            /// <summary>
            /// Raw saveError value; only read when its bit is set.
            /// </summary>
            [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
            internal static bool SaveErrorValueOf(com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.Builder a)
            {
                return a.saveErrorValue;
            }

            /// <summary>
            /// Static test of the cycleProgress bit for the outer constructor.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
            internal static bool HasCycleProgressSet(com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.Builder a)
            {
                return a.cycleProgressIsSet();
            }

            /// <summary>
            /// Raw cycleProgress value; only read when its bit is set.
            /// </summary>
            [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
            internal static bool CycleProgressValueOf(com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.Builder a)
            {
                return a.cycleProgressValue;
            }

            /// <summary>
            /// Static test of the saveStatus bit for the outer constructor.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
            internal static bool HasSaveStatusSet(com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.Builder a)
            {
                return a.saveStatusIsSet();
            }

            /// <summary>
            /// Raw saveStatus value; only read when its bit is set.
            /// </summary>
            [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
            internal static bool SaveStatusValueOf(com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.Builder a)
            {
                return a.saveStatusValue;
            }

            /// <summary>
            /// Static test of the cycleStatus bit for the outer constructor.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
            internal static bool HasCycleStatusSet(com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.Builder a)
            {
                return a.cycleStatusIsSet();
            }

            /// <summary>
            /// Raw cycleStatus value; only read when its bit is set.
            /// </summary>
            [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
            internal static bool CycleStatusValueOf(com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.Builder a)
            {
                return a.cycleStatusValue;
            }

            /// <summary>
            /// Static test of the saveWarning bit for the outer constructor.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
            internal static bool HasSaveWarningSet(com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.Builder a)
            {
                return a.saveWarningIsSet();
            }

            /// <summary>
            /// Raw saveWarning value; only read when its bit is set.
            /// </summary>
            [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
            internal static bool SaveWarningValueOf(com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.Builder a)
            {
                return a.saveWarningValue;
            }

            /// <summary>
            /// Strict setter bound to the JSON key cycleProgress. It throws IllegalStateException
            /// if the attribute was already set, even to the same value. Otherwise it stores the
            /// value, sets bit 2 and returns this for chaining.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "cycleProgress" })]
            public com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.Builder cycleProgress(bool b)
            {
                int a = b ? (byte)1 : (byte)0;
                // The check runs before the write, so a rejected second call leaves the first
                // value and the bits untouched.
                checkNotIsSet(this.cycleProgressIsSet(), "cycleProgress");
                this.cycleProgressValue = a != 0;
                this.optBits |= 2L;
                return this;
            }

            /// <summary>
            /// Strict setter for cycleStatus: rejects a second call, otherwise stores the value and
            /// sets bit 8.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "cycleStatus" })]
            public com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.Builder cycleStatus(bool b)
            {
                int a = b ? (byte)1 : (byte)0;
                checkNotIsSet(this.cycleStatusIsSet(), "cycleStatus");
                this.cycleStatusValue = a != 0;
                this.optBits |= 8L;
                return this;
            }

            /// <summary>
            /// Strict setter for saveError: rejects a second call, otherwise stores the value and
            /// sets bit 32.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "saveError" })]
            public com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.Builder saveError(bool b)
            {
                int a = b ? (byte)1 : (byte)0;
                checkNotIsSet(this.saveErrorIsSet(), "saveError");
                this.saveErrorValue = a != 0;
                this.optBits |= OPT_BIT_SAVE_ERROR;
                return this;
            }

            /// <summary>
            /// Strict setter for saveProgress: rejects a second call, otherwise stores the value
            /// and sets bit 1.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "saveProgress" })]
            public com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.Builder saveProgress(bool b)
            {
                int a = b ? (byte)1 : (byte)0;
                checkNotIsSet(this.saveProgressIsSet(), "saveProgress");
                this.saveProgressValue = a != 0;
                this.optBits |= 1L;
                return this;
            }

            /// <summary>
            /// Strict setter for saveStatus: rejects a second call, otherwise stores the value and
            /// sets bit 4.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "saveStatus" })]
            public com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.Builder saveStatus(bool b)
            {
                int a = b ? (byte)1 : (byte)0;
                checkNotIsSet(this.saveStatusIsSet(), "saveStatus");
                this.saveStatusValue = a != 0;
                this.optBits |= 4L;
                return this;
            }

            /// <summary>
            /// Strict setter for saveWarning: rejects a second call, otherwise stores the value and
            /// sets bit 16.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "saveWarning" })]
            public com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.Builder saveWarning(bool b)
            {
                int a = b ? (byte)1 : (byte)0;
                checkNotIsSet(this.saveWarningIsSet(), "saveWarning");
                this.saveWarningValue = a != 0;
                this.optBits |= OPT_BIT_SAVE_WARNING;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private Builder()
            {
            }

            /// <summary>
            /// Throws when the set flag is true. The message ends with the attribute name, for
            /// example "Builder of StreamPersistenceStratgySetting is strict, attribute is already
            /// set: saveStatus".
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private static void checkNotIsSet(bool a, string b)
            {
                int c = a ? (byte)1 : (byte)0;
                if (c != 0)
                {
                    string d = global::java.lang.String.instancehelper_concat("Builder of StreamPersistenceStratgySetting is strict, attribute is already set: ", b);
                    throw new global::java.lang.IllegalStateException(d);
                }
            }

            /// <summary>
            /// True when bit 2 is set. With optBits 5, 5 &amp; 2 is 0, so cycleProgress counts as
            /// unset.
            /// </summary>
            private bool cycleProgressIsSet()
            {
                return !((this.optBits & 2L) == 0);
            }

            /// <summary>
            /// True when bit 8 is set. With optBits 5, 5 &amp; 8 is 0, so cycleStatus counts as
            /// unset.
            /// </summary>
            private bool cycleStatusIsSet()
            {
                return !((this.optBits & 8L) == 0);
            }

            /// <summary>
            /// True when bit 32 is set in optBits.
            /// </summary>
            private bool saveErrorIsSet()
            {
                return !((this.optBits & OPT_BIT_SAVE_ERROR) == 0);
            }

            /// <summary>
            /// True when bit 1 is set. With optBits 5, 5 &amp; 1 is 1, so saveProgress counts as
            /// set.
            /// </summary>
            private bool saveProgressIsSet()
            {
                return !((this.optBits & 1L) == 0);
            }

            /// <summary>
            /// True when bit 4 is set. With optBits 5, 5 &amp; 4 is 4, so saveStatus counts as set.
            /// </summary>
            private bool saveStatusIsSet()
            {
                return !((this.optBits & 4L) == 0);
            }

            /// <summary>
            /// True when bit 16 is set in optBits.
            /// </summary>
            private bool saveWarningIsSet()
            {
                return !((this.optBits & OPT_BIT_SAVE_WARNING) == 0);
            }
        }

        // Binding target for Jackson. Field auto-detection is off, so only the annotated setters
        // below receive JSON values. Each setter records the value and a presence flag, so
        // fromJson can tell an absent property from one present with false. The class extends the
        // abstract base, but its getters throw, so an instance serves only as a carrier read by
        // fromJson.
        [NonNestedInnerClass("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
        [Obsolete]
        [SourceFile(null)]
        [java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
        [JsonDeserialize(new object[] { (byte)64, "Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;" })]
        [JsonAutoDetect(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect;", "fieldVisibility", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect+Visibility, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "NONE" } })]
        internal sealed class Json : com.draravan.jopt.config.json.types.AbstractJSONConfig.AbstractStreamPersistenceStratgySetting
        {
            // A value and presence flag per property. Both stay false until the matching setter
            // runs.
            internal bool SaveProgressValue;
            internal bool saveProgressIsSet;
            internal bool CycleProgressValue;
            internal bool cycleProgressIsSet;
            internal bool SaveStatusValue;
            internal bool saveStatusIsSet;
            internal bool CycleStatusValue;
            internal bool cycleStatusIsSet;
            internal bool SaveWarningValue;
            internal bool saveWarningIsSet;
            internal bool SaveErrorValue;
            internal bool saveErrorIsSet;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Json()
            {
            }

            // Stores saveProgress and marks it present. A second call overwrites the value without
            // error, unlike the strict Builder.
            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "saveProgress" })]
            [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The saveProgress", "name", "saveProgress", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
            public void setSaveProgress(bool a)
            {
                int b = a ? (byte)1 : (byte)0;
                this.SaveProgressValue = b != 0;
                this.saveProgressIsSet = true;
            }

            // Stores cycleProgress and marks it present; a later call overwrites.
            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "cycleProgress" })]
            [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "Cycle progress. Only takes action if saveProgress is true.", "name", "cycleProgress", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "example", "true" })]
            public void setCycleProgress(bool a)
            {
                int b = a ? (byte)1 : (byte)0;
                this.CycleProgressValue = b != 0;
                this.cycleProgressIsSet = true;
            }

            // Stores saveStatus and marks it present; a later call overwrites.
            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "saveStatus" })]
            [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The saveStatus", "name", "saveStatus", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
            public void setSaveStatus(bool a)
            {
                int b = a ? (byte)1 : (byte)0;
                this.SaveStatusValue = b != 0;
                this.saveStatusIsSet = true;
            }

            // Stores cycleStatus and marks it present; a later call overwrites.
            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "cycleStatus" })]
            [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "Cycle status. Only takes action if saveStatus is true.", "name", "cycleStatus", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "example", "true" })]
            public void setCycleStatus(bool a)
            {
                int b = a ? (byte)1 : (byte)0;
                this.CycleStatusValue = b != 0;
                this.cycleStatusIsSet = true;
            }

            // Stores saveWarning and marks it present; a later call overwrites.
            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "saveWarning" })]
            [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The saveWarning", "name", "saveWarning", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "example", "true" })]
            public void setSaveWarning(bool a)
            {
                int b = a ? (byte)1 : (byte)0;
                this.SaveWarningValue = b != 0;
                this.saveWarningIsSet = true;
            }

            // Stores saveError and marks it present; a later call overwrites.
            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "saveError" })]
            [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The saveError", "name", "saveError", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "example", "true" })]
            public void setSaveError(bool a)
            {
                int b = a ? (byte)1 : (byte)0;
                this.SaveErrorValue = b != 0;
                this.saveErrorIsSet = true;
            }

            // fromJson reads Json through its fields only. Every getter throws
            // UnsupportedOperationException, so code that calls the base type's getters on a Json
            // instance, such as copyOf, fails.
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override bool saveProgress()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }

            // Throws UnsupportedOperationException; the value is in CycleProgressValue.
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override bool cycleProgress()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }

            // Throws UnsupportedOperationException; the value is in SaveStatusValue.
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override bool saveStatus()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }

            // Throws UnsupportedOperationException; the value is in CycleStatusValue.
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override bool cycleStatus()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }

            // Throws UnsupportedOperationException; the value is in SaveWarningValue.
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override bool saveWarning()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }

            // Throws UnsupportedOperationException; the value is in SaveErrorValue.
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override bool saveError()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }
        }

        // Per-construction helper that resolves each attribute at most once and detects
        // initializer loops. Each attribute has a stage byte: 0 unresolved, -1 (stored as 255)
        // being computed, 1 resolved. A set call marks the attribute resolved directly. A get on
        // stage 0 marks it -1, asks the owner's base implementation, then marks it 1.
        [InnerClass(null, Modifiers.Private | Modifiers.Final)]
        [SourceFile(null)]
        internal sealed class InitShim : global::java.lang.Object
        {
            /// <summary>
            /// Stage and value for saveProgress. The stage is compared as a signed byte, so the
            /// stored 255 reads as -1.
            /// </summary>
            private byte saveProgressBuildStage;
            private bool saveProgressValue;
            private byte cycleProgressBuildStage;
            private bool cycleProgressValue;
            private byte saveStatusBuildStage;
            private bool saveStatusValue;
            private byte cycleStatusBuildStage;
            private bool cycleStatusValue;
            private byte saveWarningBuildStage;
            private bool saveWarningValue;
            private byte saveErrorBuildStage;
            private bool saveErrorValue;
            /// <summary>
            /// The instance under construction. Its base-class getters, reached through the static
            /// read helpers, supply defaults.
            /// </summary>
            [Modifiers(Modifiers.Final | Modifiers.Synthetic)]
            internal com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting Owner;

            /// <summary>
            /// Overload used by both outer constructors. The null marker only selects it, and it
            /// delegates to the private constructor that resets all stages.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Synthetic)]
            internal InitShim(com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting a, com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.ConstructorMarker? b)
                : this(a)
            {
            }

            /// <summary>
            /// Returns cycleProgress, computing it on first use. Stage -1 on entry means the base
            /// default for cycleProgress is still running and has asked for it again, so an
            /// IllegalStateException is thrown instead of recursing without end. If the base
            /// default of cycleProgress read saveProgress and that default read cycleProgress, both
            /// stages would be -1 and the message would end with [saveProgress, cycleProgress].
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool cycleProgress()
            {
                if ((sbyte)this.cycleProgressBuildStage == -1)
                {
                    string a = this.formatInitCycleMessage();
                    throw new global::java.lang.IllegalStateException(a);
                }
                if ((sbyte)this.cycleProgressBuildStage == 0)
                {
                    // Marking -1 before the call is what makes re-entry detectable. If the base
                    // call throws, the stage stays -1, and the failing constructor leaves no
                    // instance that uses this shim.
                    this.cycleProgressBuildStage = unchecked((byte)(-1));
                    this.cycleProgressValue = global::com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.readCycleProgress(this.Owner);
                    this.cycleProgressBuildStage = 1;
                }
                return this.cycleProgressValue;
            }

            /// <summary>
            /// Records a value supplied by the builder and marks it resolved, so the getter never
            /// consults the base for it.
            /// </summary>
            internal void cycleProgress(bool a)
            {
                int b = a ? (byte)1 : (byte)0;
                this.cycleProgressValue = b != 0;
                this.cycleProgressBuildStage = 1;
            }

            /// <summary>
            /// Returns cycleStatus using the same stage rules: throw on -1, compute from the base
            /// on 0, return the stored value on 1.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool cycleStatus()
            {
                if ((sbyte)this.cycleStatusBuildStage == -1)
                {
                    string a = this.formatInitCycleMessage();
                    throw new global::java.lang.IllegalStateException(a);
                }
                if ((sbyte)this.cycleStatusBuildStage == 0)
                {
                    this.cycleStatusBuildStage = unchecked((byte)(-1));
                    this.cycleStatusValue = global::com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.readCycleStatus(this.Owner);
                    this.cycleStatusBuildStage = 1;
                }
                return this.cycleStatusValue;
            }

            /// <summary>
            /// Records the builder's cycleStatus and marks it resolved.
            /// </summary>
            internal void cycleStatus(bool a)
            {
                int b = a ? (byte)1 : (byte)0;
                this.cycleStatusValue = b != 0;
                this.cycleStatusBuildStage = 1;
            }

            /// <summary>
            /// Returns saveError using the same stage rules: throw on -1, compute from the base on
            /// 0, return the stored value on 1.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool saveError()
            {
                if ((sbyte)this.saveErrorBuildStage == -1)
                {
                    string a = this.formatInitCycleMessage();
                    throw new global::java.lang.IllegalStateException(a);
                }
                if ((sbyte)this.saveErrorBuildStage == 0)
                {
                    this.saveErrorBuildStage = unchecked((byte)(-1));
                    this.saveErrorValue = global::com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.readSaveError(this.Owner);
                    this.saveErrorBuildStage = 1;
                }
                return this.saveErrorValue;
            }

            /// <summary>
            /// Records the builder's saveError and marks it resolved.
            /// </summary>
            internal void saveError(bool a)
            {
                int b = a ? (byte)1 : (byte)0;
                this.saveErrorValue = b != 0;
                this.saveErrorBuildStage = 1;
            }

            /// <summary>
            /// Returns saveProgress using the same stage rules. The outer constructor calls it
            /// first among the reads, so any cycle through saveProgress surfaces there.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool saveProgress()
            {
                if ((sbyte)this.saveProgressBuildStage == -1)
                {
                    string a = this.formatInitCycleMessage();
                    throw new global::java.lang.IllegalStateException(a);
                }
                if ((sbyte)this.saveProgressBuildStage == 0)
                {
                    this.saveProgressBuildStage = unchecked((byte)(-1));
                    this.saveProgressValue = global::com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.readSaveProgress(this.Owner);
                    this.saveProgressBuildStage = 1;
                }
                return this.saveProgressValue;
            }

            /// <summary>
            /// Records the builder's saveProgress and marks it resolved.
            /// </summary>
            internal void saveProgress(bool a)
            {
                int b = a ? (byte)1 : (byte)0;
                this.saveProgressValue = b != 0;
                this.saveProgressBuildStage = 1;
            }

            /// <summary>
            /// Returns saveStatus using the same stage rules: throw on -1, compute from the base on
            /// 0, return the stored value on 1.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool saveStatus()
            {
                if ((sbyte)this.saveStatusBuildStage == -1)
                {
                    string a = this.formatInitCycleMessage();
                    throw new global::java.lang.IllegalStateException(a);
                }
                if ((sbyte)this.saveStatusBuildStage == 0)
                {
                    this.saveStatusBuildStage = unchecked((byte)(-1));
                    this.saveStatusValue = global::com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.readSaveStatus(this.Owner);
                    this.saveStatusBuildStage = 1;
                }
                return this.saveStatusValue;
            }

            /// <summary>
            /// Records the builder's saveStatus and marks it resolved.
            /// </summary>
            internal void saveStatus(bool a)
            {
                int b = a ? (byte)1 : (byte)0;
                this.saveStatusValue = b != 0;
                this.saveStatusBuildStage = 1;
            }

            /// <summary>
            /// Returns saveWarning using the same stage rules: throw on -1, compute from the base
            /// on 0, return the stored value on 1.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool saveWarning()
            {
                if ((sbyte)this.saveWarningBuildStage == -1)
                {
                    string a = this.formatInitCycleMessage();
                    throw new global::java.lang.IllegalStateException(a);
                }
                if ((sbyte)this.saveWarningBuildStage == 0)
                {
                    this.saveWarningBuildStage = unchecked((byte)(-1));
                    this.saveWarningValue = global::com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting.readSaveWarning(this.Owner);
                    this.saveWarningBuildStage = 1;
                }
                return this.saveWarningValue;
            }

            /// <summary>
            /// Records the builder's saveWarning and marks it resolved.
            /// </summary>
            internal void saveWarning(bool a)
            {
                int b = a ? (byte)1 : (byte)0;
                this.saveWarningValue = b != 0;
                this.saveWarningBuildStage = 1;
            }

            /// <summary>
            /// Sets every stage to 0, so each attribute stays unresolved until it is set or first
            /// read.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private InitShim(com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting a)
            {
                this.Owner = a;
                this.saveProgressBuildStage = 0;
                this.cycleProgressBuildStage = 0;
                this.saveStatusBuildStage = 0;
                this.cycleStatusBuildStage = 0;
                this.saveWarningBuildStage = 0;
                this.saveErrorBuildStage = 0;
            }

            /// <summary>
            /// Lists every attribute whose stage is -1, in declaration order rather than the order
            /// they were entered. The list is appended in java.util.List form, for example "...
            /// form cycle [saveStatus, cycleStatus]".
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private string formatInitCycleMessage()
            {
                global::java.util.ArrayList a = new global::java.util.ArrayList();
                if ((sbyte)this.saveProgressBuildStage == -1)
                {
                    ((global::java.util.List)a).add("saveProgress");
                }
                if ((sbyte)this.cycleProgressBuildStage == -1)
                {
                    ((global::java.util.List)a).add("cycleProgress");
                }
                if ((sbyte)this.saveStatusBuildStage == -1)
                {
                    ((global::java.util.List)a).add("saveStatus");
                }
                if ((sbyte)this.cycleStatusBuildStage == -1)
                {
                    ((global::java.util.List)a).add("cycleStatus");
                }
                if ((sbyte)this.saveWarningBuildStage == -1)
                {
                    ((global::java.util.List)a).add("saveWarning");
                }
                if ((sbyte)this.saveErrorBuildStage == -1)
                {
                    ((global::java.util.List)a).add("saveError");
                }
                return new global::java.lang.StringBuilder().append("Cannot build StreamPersistenceStratgySetting, attribute initializers form cycle ").append(a).toString();
            }
        }
    }
}
