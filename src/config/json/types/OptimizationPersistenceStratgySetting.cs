/*
 * Holds two boolean persistence flags as an immutable value that is built through a strict
 * Builder, or built from JSON by binding a Json holder and passing it to fromJson. The builder
 * constructor creates an InitShim first. It pushes in only the values the builder marked as set,
 * then reads both attributes through the shim. Any attribute left unset is resolved once from the
 * base class's default, so a default that reads the other accessor sees the shim's value. The
 * results are copied into fields and the shim is cleared, after which the accessors read only
 * those fields. The with-methods, equals, hashCode and toString use only the two fields.
 */
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.@base;
using com.google.common.primitives;
using IKVM.Attributes;
using java.lang;
using java.util;
using javax.annotation;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.config.json.types
{

    /// <summary>
    /// Unknown JSON properties are skipped instead of failing deserialization.
    /// </summary>
    [NonNestedInnerClass("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
    [ParametersAreNonnullByDefault]
    [CheckReturnValue]
    [JsonIgnoreProperties(ignoreUnknown = true)]
    public sealed class OptimizationPersistenceStratgySetting : com.draravan.jopt.config.json.types.AbstractJSONConfig.AbstractOptimizationPersistenceStratgySetting
    {
        /// <summary>
        /// Final value of saveOnlyResult, valid only once initShim has been cleared; before that
        /// the accessor answers from the shim.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private bool saveOnlyResultValue;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private bool saveConnectionsValue;
        /// <summary>
        /// Stage markers matching the byte literals InitShim compares: 0 means not yet resolved,
        /// 0xFF means resolution in progress, and 1 means resolved.
        /// </summary>
        private const byte STAGE_INITIALIZING = (byte) 0xFF;
        private const byte STAGE_UNINITIALIZED = (byte) 0;
        private const byte STAGE_INITIALIZED = (byte) 1;
        /// <summary>
        /// Non-null only while a constructor runs; volatile, so an accessor call made through
        /// base-class defaults during construction sees the shim, and later calls fall through to
        /// the fields.
        /// </summary>
        [System.NonSerialized]
        private volatile OptimizationPersistenceStratgySetting.InitShim initShim;

        /// <summary>
        /// Entry point used by Builder.build; the marker argument is always passed as null and only
        /// picks this overload.
        /// </summary>
        [Modifiers(Modifiers.Synthetic), MethodImpl(MethodImplOptions.NoInlining)]
        internal OptimizationPersistenceStratgySetting(OptimizationPersistenceStratgySetting.Builder builder, OptimizationPersistenceStratgySetting.ConstructorMarker marker)
            : this(builder)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private OptimizationPersistenceStratgySetting(OptimizationPersistenceStratgySetting.Builder builder)
        {
            // The shim must exist before any value is read, because the base-class defaults may
            // call this instance's overridden accessors, which route to the shim while it is
            // non-null.
            this.initShim = new OptimizationPersistenceStratgySetting.InitShim(this, (OptimizationPersistenceStratgySetting.ConstructorMarker) null);
            System.Threading.Thread.MemoryBarrier();
            // Only builder values flagged as set are pushed, which marks their stage resolved;
            // unset attributes stay at stage 0 until the reads below.
            if (OptimizationPersistenceStratgySetting.Builder.ReadSaveOnlyResultIsSet(builder))
                this.initShim.saveOnlyResult(OptimizationPersistenceStratgySetting.Builder.ReadSaveOnlyResult(builder));
            if (OptimizationPersistenceStratgySetting.Builder.ReadSaveConnectionsIsSet(builder))
                this.initShim.saveConnections(OptimizationPersistenceStratgySetting.Builder.ReadSaveConnections(builder));
            // Reading through the shim resolves each attribute once; for example, if only
            // saveConnections was set, saveOnlyResult comes from the base default here, and that
            // default may safely call saveConnections().
            this.saveOnlyResultValue = this.initShim.saveOnlyResult();
            this.saveConnectionsValue = this.initShim.saveConnections();
            // From here on both accessors return the stored fields.
            this.initShim = (OptimizationPersistenceStratgySetting.InitShim) null;
            System.Threading.Thread.MemoryBarrier();
        }

        /// <summary>
        /// Used by the with-methods, where both values are already known, so no base default is
        /// consulted; the shim is created and dropped only to keep the same publication sequence.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private OptimizationPersistenceStratgySetting(bool saveOnlyResult, bool saveConnections)
        {
            int num1 = saveOnlyResult ? 1 : 0;
            int num2 = saveConnections ? 1 : 0;
            this.initShim = new OptimizationPersistenceStratgySetting.InitShim(this, (OptimizationPersistenceStratgySetting.ConstructorMarker) null);
            this.saveOnlyResultValue = num1 != 0;
            this.saveConnectionsValue = num2 != 0;
            this.initShim = (OptimizationPersistenceStratgySetting.InitShim) null;
            System.Threading.Thread.MemoryBarrier();
        }

        /// <summary>
        /// Each call gives an empty builder with neither bit set in optBits.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static OptimizationPersistenceStratgySetting.Builder builder()
        {
            return new OptimizationPersistenceStratgySetting.Builder((OptimizationPersistenceStratgySetting.ConstructorMarker) null);
        }

        /// <summary>
        /// Compares only the two stored flags; callers have already checked that other is this
        /// type.
        /// </summary>
        private bool equalTo(int unused1, OptimizationPersistenceStratgySetting other)
        {
            return this.saveOnlyResultValue == other.saveOnlyResultValue && this.saveConnectionsValue == other.saveConnectionsValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [JsonProperty("saveOnlyResult")]
        [DynamicAnnotation(new object[] { (byte) 64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The saveOnlyResult", "name", "saveOnlyResult", "requiredMode", new object[] { (byte) 101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "example", "false" })]
        public override bool saveOnlyResult()
        {
            // The field is read once into a local so that the null check and the call use the same
            // reference even if the constructor clears the shim in between.
            OptimizationPersistenceStratgySetting.InitShim initShim = this.initShim;
            return initShim != null ? initShim.saveOnlyResult() : this.saveOnlyResultValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [JsonProperty("saveConnections")]
        [DynamicAnnotation(new object[] { (byte) 64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The saveConnections. Only takes action if saveOnlyResult is false.", "name", "saveConnections", "requiredMode", new object[] { (byte) 101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "example", "false" })]
        public override bool saveConnections()
        {
            // Same shim-or-field selection as saveOnlyResult.
            OptimizationPersistenceStratgySetting.InitShim initShim = this.initShim;
            return initShim != null ? initShim.saveConnections() : this.saveConnectionsValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public OptimizationPersistenceStratgySetting withSaveOnlyResult(bool value)
        {
            // Returns this unchanged when the value already matches, so no allocation happens;
            // otherwise it builds a copy with saveConnections carried over.
            int num = value ? 1 : 0;
            if ((this.saveOnlyResultValue ? 1 : 0) == num)
                return this;
            return new OptimizationPersistenceStratgySetting(num != 0, this.saveConnectionsValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public OptimizationPersistenceStratgySetting withSaveConnections(bool value)
        {
            // Mirror of withSaveOnlyResult, carrying saveOnlyResultValue over unchanged.
            int num = value ? 1 : 0;
            if ((this.saveConnectionsValue ? 1 : 0) == num)
                return this;
            return new OptimizationPersistenceStratgySetting(this.saveOnlyResultValue, num != 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool equals([Nullable] object o)
        {
            // Reference equality short-circuits; the type test also rejects null.
            if ((object) this == o)
                return true;
            return o is OptimizationPersistenceStratgySetting && this.equalTo(0, (OptimizationPersistenceStratgySetting) o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            // Hash that starts at 5381, where each step computes num*33 plus the flag's hash
            // (Booleans.hashCode gives 1231 for true and 1237 for false). With both flags false:
            // 5381*33+1237 = 178810, then 178810*33+1237 = 5901967. Larger values wrap silently in
            // int arithmetic.
            int num = 5381;
            num += (num << 5) + Booleans.hashCode(this.saveOnlyResultValue);
            num += (num << 5) + Booleans.hashCode(this.saveConnectionsValue);
            return num;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string toString()
        {
            // Both values are primitives, so omitNullValues drops nothing; output looks like
            // OptimizationPersistenceStratgySetting{saveOnlyResult=false, saveConnections=false}.
            return MoreObjects.toStringHelper("OptimizationPersistenceStratgySetting").omitNullValues().add("saveOnlyResult", this.saveOnlyResultValue).add("saveConnections", this.saveConnectionsValue).toString();
        }

        /// <summary>
        /// Delegating creator: Jackson first binds the JSON object into a Json holder through its
        /// annotated setters, then this copies over only the properties that were present, so
        /// absent ones resolve to the base defaults during build.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Obsolete]
        [Deprecated]
        [JsonCreator(new object[] { (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonCreator;", "mode", new object[] { (byte) 101, "Lcom/fasterxml/jackson/annotation/JsonCreator$Mode;", "DELEGATING" } })]
        internal static OptimizationPersistenceStratgySetting fromJson(
          OptimizationPersistenceStratgySetting.Json json)
        {
            OptimizationPersistenceStratgySetting.Builder builder = OptimizationPersistenceStratgySetting.builder();
            if (json.saveOnlyResultIsSet)
                builder.saveOnlyResult(json.saveOnlyResultValue);
            if (json.saveConnectionsIsSet)
                builder.saveConnections(json.saveConnectionsValue);
            return builder.build();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static OptimizationPersistenceStratgySetting copyOf(
          AbstractJSONConfig.AbstractOptimizationPersistenceStratgySetting instance)
        {
            // An instance already of this type is returned as is; any other implementation has
            // both accessors read once into a new builder.
            return instance is OptimizationPersistenceStratgySetting ? (OptimizationPersistenceStratgySetting) instance : OptimizationPersistenceStratgySetting.builder().saveOnlyResult(instance.saveOnlyResult()).saveConnections(instance.saveConnections()).build();
        }

        /// <summary>
        /// Static bridges let InitShim call the base-class implementations; calling the public
        /// accessors instead would route back into the shim.
        /// </summary>
        [Modifiers(Modifiers.Synthetic | Modifiers.Static), MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReadSaveOnlyResultViaBase(OptimizationPersistenceStratgySetting instance)
        {
            return instance.BaseSaveOnlyResult();
        }

        [Modifiers(Modifiers.Synthetic | Modifiers.Static), MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReadSaveConnectionsViaBase(OptimizationPersistenceStratgySetting instance)
        {
            return instance.BaseSaveConnections();
        }

        /// <summary>
        /// Calls the parent's implementation directly, skipping this class's override.
        /// </summary>
        internal bool BaseSaveOnlyResult()
        {
            return base.saveOnlyResult();
        }

        internal bool BaseSaveConnections()
        {
            return base.saveConnections();
        }

        /// <summary>
        /// Mutable, strict builder: each attribute may be set at most once, and optBits records
        /// which attributes have been set.
        /// </summary>
        public sealed class Builder : Object
        {
            /// <summary>
            /// Bit masks for optBits; the IsSet helpers below test the same values as the literals
            /// 1L and 2L.
            /// </summary>
            private const long OPT_BIT_SAVE_ONLY_RESULT = 1;
            private const long OPT_BIT_SAVE_CONNECTIONS = 2;
            private long optBits;
            private bool saveOnlyResultValue;
            private bool saveConnectionsValue;

            [Modifiers(Modifiers.Synthetic), MethodImpl(MethodImplOptions.NoInlining)]
            internal Builder(OptimizationPersistenceStratgySetting.ConstructorMarker marker)
                : this()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private Builder()
            {
            }

            /// <summary>
            /// For example, builder().saveOnlyResult(true).saveOnlyResult(false) throws
            /// IllegalStateException naming saveOnlyResult on the second call.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private static void checkNotIsSet(bool isSet, string str)
            {
                if (!isSet)
                    return;
                throw new IllegalStateException("Builder of OptimizationPersistenceStratgySetting is strict, attribute is already set: " + str);
            }

            private bool saveConnectionsIsSet()
            {
                return (this.optBits & 2L) != 0L;
            }

            private bool saveOnlyResultIsSet()
            {
                return (this.optBits & 1L) != 0L;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty("saveOnlyResult")]
            public OptimizationPersistenceStratgySetting.Builder saveOnlyResult(bool saveOnlyResult)
            {
                // The set check runs before any state changes, so a rejected call leaves the
                // builder as it was.
                int num = saveOnlyResult ? 1 : 0;
                OptimizationPersistenceStratgySetting.Builder.checkNotIsSet(this.saveOnlyResultIsSet(), "saveOnlyResult");
                this.saveOnlyResultValue = num != 0;
                this.optBits |= 1L;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty("saveConnections")]
            public OptimizationPersistenceStratgySetting.Builder saveConnections(bool saveConnections)
            {
                int num = saveConnections ? 1 : 0;
                OptimizationPersistenceStratgySetting.Builder.checkNotIsSet(this.saveConnectionsIsSet(), "saveConnections");
                this.saveConnectionsValue = num != 0;
                this.optBits |= 2L;
                return this;
            }

            /// <summary>
            /// The builder is not reset, so repeated calls each produce a new instance from the
            /// same current state.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public OptimizationPersistenceStratgySetting build()
            {
                return new OptimizationPersistenceStratgySetting(this, (OptimizationPersistenceStratgySetting.ConstructorMarker) null);
            }

            /// <summary>
            /// Static readers the outer constructor uses to see which values were set and what they
            /// are.
            /// </summary>
            [Modifiers(Modifiers.Synthetic | Modifiers.Static), MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool ReadSaveOnlyResultIsSet(OptimizationPersistenceStratgySetting.Builder instance)
            {
                return instance.saveOnlyResultIsSet();
            }

            [Modifiers(Modifiers.Synthetic | Modifiers.Static)]
            internal static bool ReadSaveOnlyResult(OptimizationPersistenceStratgySetting.Builder instance)
            {
                return instance.saveOnlyResultValue;
            }

            [Modifiers(Modifiers.Synthetic | Modifiers.Static), MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool ReadSaveConnectionsIsSet(OptimizationPersistenceStratgySetting.Builder instance)
            {
                return instance.saveConnectionsIsSet();
            }

            [Modifiers(Modifiers.Synthetic | Modifiers.Static)]
            internal static bool ReadSaveConnections(OptimizationPersistenceStratgySetting.Builder instance)
            {
                return instance.saveConnectionsValue;
            }
        }

        /// <summary>
        /// Serves only as a parameter type that selects constructor overloads; every shown call
        /// passes null.
        /// </summary>
        [SpecialName]
        internal class ConstructorMarker : Object
        {
            internal ConstructorMarker()
            {
                throw null;
            }
        }

        /// <summary>
        /// Construction-time helper that resolves each attribute through a three-state stage byte
        /// and records which attribute is mid-resolution.
        /// </summary>
        internal sealed class InitShim : Object
        {
            private byte saveOnlyResultBuildStage;
            private bool saveOnlyResultValue;
            private byte saveConnectionsBuildStage;
            private bool saveConnectionsValue;
            [Modifiers(Modifiers.Synthetic | Modifiers.Final)]
            internal OptimizationPersistenceStratgySetting owner;

            [Modifiers(Modifiers.Synthetic), MethodImpl(MethodImplOptions.NoInlining)]
            internal InitShim(OptimizationPersistenceStratgySetting owner, OptimizationPersistenceStratgySetting.ConstructorMarker marker)
                : this(owner)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool saveConnections()
            {
                // Stage 0 is marked 0xFF, the base default is computed, then the stage is set to
                // 1. Stage 0xFF means this getter was re-entered during its own resolution, which
                // is a cycle. Stage 1 just returns the cached value.
                switch (this.saveConnectionsBuildStage)
                {
                    case (byte) 0:
                        this.saveConnectionsBuildStage = byte.MaxValue;
                        this.saveConnectionsValue = OptimizationPersistenceStratgySetting.ReadSaveConnectionsViaBase(this.owner);
                        this.saveConnectionsBuildStage = (byte) 1;
                        break;
                    case byte.MaxValue:
                        throw new java.lang.IllegalStateException(formatInitCycleMessage());
                }
                return this.saveConnectionsValue;
            }

            /// <summary>
            /// An explicit value jumps straight to stage 1, so the base default is never consulted
            /// for this attribute.
            /// </summary>
            internal void saveConnections(bool value)
            {
                int num = value ? 1 : 0;
                this.saveConnectionsValue = num != 0;
                this.saveConnectionsBuildStage = (byte) 1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool saveOnlyResult()
            {
                // Same three-state resolution as saveConnections, using the saveOnlyResult stage.
                switch (this.saveOnlyResultBuildStage)
                {
                    case (byte) 0:
                        this.saveOnlyResultBuildStage = byte.MaxValue;
                        this.saveOnlyResultValue = OptimizationPersistenceStratgySetting.ReadSaveOnlyResultViaBase(this.owner);
                        this.saveOnlyResultBuildStage = (byte) 1;
                        break;
                    case byte.MaxValue:
                        throw new java.lang.IllegalStateException(formatInitCycleMessage());
                }
                return this.saveOnlyResultValue;
            }

            internal void saveOnlyResult(bool value)
            {
                int num = value ? 1 : 0;
                this.saveOnlyResultValue = num != 0;
                this.saveOnlyResultBuildStage = (byte) 1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private InitShim(OptimizationPersistenceStratgySetting owner)
            {
                this.owner = owner;
                // Both attributes start unresolved.
                this.saveOnlyResultBuildStage = (byte) 0;
                this.saveConnectionsBuildStage = (byte) 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private string formatInitCycleMessage()
            {
                // Lists every attribute that is currently mid-resolution; if the saveOnlyResult
                // default reads saveConnections, whose default reads saveOnlyResult, the message
                // ends with [saveOnlyResult, saveConnections].
                ArrayList arrayList = new ArrayList();
                if (this.saveOnlyResultBuildStage == (byte) 255)
                    arrayList.add((object) "saveOnlyResult");
                if (this.saveConnectionsBuildStage == byte.MaxValue)
                    arrayList.add((object) "saveConnections");
                return "Cannot build OptimizationPersistenceStratgySetting, attribute initializers form cycle " + (object) arrayList;
            }
        }

        /// <summary>
        /// Mutable holder that Jackson fills only through the annotated setters, since field
        /// visibility is NONE; it is consumed by fromJson.
        /// </summary>
        [NonNestedInnerClass("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
        [System.Obsolete]
        [Deprecated]
        [JsonDeserialize]
        [JsonAutoDetect(new object[] { (byte) 64, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect;", "fieldVisibility", new object[] { (byte) 101, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect$Visibility;", "NONE" } })]
        internal sealed class Json : AbstractJSONConfig.AbstractOptimizationPersistenceStratgySetting
        {
            // Each value is paired with an IsSet flag so that an absent property can be told apart
            // from an explicit false.
            internal bool saveOnlyResultValue;
            internal bool saveOnlyResultIsSet;
            internal bool saveConnectionsValue;
            internal bool saveConnectionsIsSet;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Json()
            {
            }

            [JsonProperty("saveOnlyResult")]
            [DynamicAnnotation(new object[] { (byte) 64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The saveOnlyResult", "name", "saveOnlyResult", "requiredMode", new object[] { (byte) 101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "example", "false" })]
            public void setSaveOnlyResult(bool value)
            {
                int num = value ? 1 : 0;
                this.saveOnlyResultValue = num != 0;
                // Marks the property present so that fromJson passes it to the builder.
                this.saveOnlyResultIsSet = true;
            }

            [JsonProperty("saveConnections")]
            [DynamicAnnotation(new object[] { (byte) 64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The saveConnections. Only takes action if saveOnlyResult is false.", "name", "saveConnections", "requiredMode", new object[] { (byte) 101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "example", "false" })]
            public void setSaveConnections(bool value)
            {
                int num = value ? 1 : 0;
                this.saveConnectionsValue = num != 0;
                // Marks the property present so that fromJson passes it to the builder.
                this.saveConnectionsIsSet = true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override bool saveOnlyResult()
            {
                // The holder only carries values into fromJson, so reading it as a setting throws.
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override bool saveConnections()
            {
                throw new UnsupportedOperationException();
            }
        }
    }
}
