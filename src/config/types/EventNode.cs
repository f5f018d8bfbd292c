/*
 * Defines an immutable event-node value for the optimization configuration. It carries an optional
 * pillar type, a partial-exchange-idle flag and a type name, and comes with a strict builder, a
 * JSON input holder and a construction-time helper. Every newly built instance passes through
 * validate, which swaps any instance equal to the shared default INSTANCE for that singleton.
 * Attributes the caller does not supply fall back to the base class's own accessor
 * implementations; InitShim computes these during construction and reports initializers that
 * depend on each other in a loop. JSON input lands in Json setters and reaches EventNode through
 * fromJson, which copies only the fields that arrived into a Builder.
 */
namespace com.draravan.jopt.config.types {

    /// <summary>
    /// Equality covers all three fields, and nodes equal to the default are shared through
    /// INSTANCE. Once a constructor returns, accessors read readonly fields only.
    /// </summary>
    [IKVM.Attributes.NonNestedInnerClassAttribute("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
    [IKVM.Attributes.SourceFileAttribute((string)null)]
    [javax.annotation.ParametersAreNonnullByDefaultAttribute(new object[] { (byte)64, "Ljavax/annotation/ParametersAreNonnullByDefault;" })]
    [javax.annotation.CheckReturnValueAttribute(new object[] { (byte)64, "Ljavax/annotation/CheckReturnValue;" })]
    [com.fasterxml.jackson.annotation.JsonTypeNameAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeName;", "value", "Event" })]
    public sealed class EventNode : com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractEventNode {
        // Stage codes matching InitShim's per-attribute states: 0 means not yet computed, 255
        // (read as -1 through an sbyte cast) means computing, and 1 means done.
        private const byte STAGE_INITIALIZING = 255;
        private const byte STAGE_UNINITIALIZED = 0;
        private const byte STAGE_INITIALIZED = 1;
        // Non-null only while a constructor runs. Accessors called in that window, including
        // base-class defaults that read other attributes, are answered by the shim. Every
        // constructor sets it back to null before returning.
        [System.NonSerialized]
        private volatile com.draravan.jopt.config.types.EventNode.InitShim initShim;
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        [javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
        private readonly com.draravan.jopt.config.types.PillarType pillarNodeValue;
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private readonly bool isPartialExchangeIdleForDrivingTimeValue;
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private readonly string typeNameValue;
        // Shared default node with no pillar, built by the static constructor from base-class
        // defaults. of() returns it, and validate substitutes it for any equal instance.
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        private static EventNode INSTANCE;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void TriggerStaticInit() {
        }
        // Wraps the stored value on each call, so a node without a pillar returns an empty
        // Optional. The pillar is not routed through InitShim because it has no base default.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/PillarType;>;")]
        [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "pillarNode" })]
        [IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The optional EventPillarNode. If an event-node has the event-pillarNode attribute attached, it becomes a event-pillar node itself. A pillar nodes openingHour cannot be violated. If a violation cannot be avoided, the pillar will be unassigned instead of being violated.", "name", "pillarNode", "requiredMode", (object)new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
        public sealed override java.util.Optional pillarNode() {
            return java.util.Optional.ofNullable((object)pillarNodeValue);
        }

        // Builds the default node. The pillar is null, and the other two attributes come from a
        // shim that has nothing seeded, so both are computed from the base-class implementations.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private EventNode() {
            // The shim must be installed before any attribute is read. Otherwise base-class
            // defaults that call back into this object's accessors would see fields that are not
            // yet assigned instead of shim-managed values.
            initShim = new EventNode.InitShim(this, (EventNode.ConstructionToken)null);
            System.Threading.Thread.MemoryBarrier();
            pillarNodeValue = null;
            isPartialExchangeIdleForDrivingTimeValue = initShim.isPartialExchangeIdleForDrivingTime();
            typeNameValue = initShim.typeName();
            // Clearing the shim switches the accessors over to the readonly fields; the shim's
            // cached values are not consulted again.
            initShim = null;
            System.Threading.Thread.MemoryBarrier();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private EventNode(EventNode.Builder builder) {
            initShim = new EventNode.InitShim(this, (EventNode.ConstructionToken)null);
            System.Threading.Thread.MemoryBarrier();
            pillarNodeValue = com.draravan.jopt.config.types.EventNode.Builder.GetPillarNodeValue(builder);
            if (com.draravan.jopt.config.types.EventNode.Builder.IsPartialExchangeIdleSet(builder)) {
                initShim.isPartialExchangeIdleForDrivingTime(com.draravan.jopt.config.types.EventNode.Builder.GetIsPartialExchangeIdleValue(builder));
            }
            if (com.draravan.jopt.config.types.EventNode.Builder.IsTypeNameSet(builder)) {
                initShim.typeName(com.draravan.jopt.config.types.EventNode.Builder.GetTypeNameValue(builder));
            }
            // Reading back through the shim after seeding means explicit values win. Unset values
            // are computed in whatever order the accessors call each other, and a cycle surfaces
            // as IllegalStateException.
            isPartialExchangeIdleForDrivingTimeValue = initShim.isPartialExchangeIdleForDrivingTime();
            typeNameValue = initShim.typeName();
            initShim = null;
            System.Threading.Thread.MemoryBarrier();
        }

        // Used by the with* methods. All three values are taken as given, with no defaulting, so
        // the shim created here is never queried.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private EventNode([javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] com.draravan.jopt.config.types.PillarType pillarNode, bool isPartialExchangeIdle, string typeName) {
            int idleFlag = isPartialExchangeIdle ? 1 : 0;
            initShim = new EventNode.InitShim(this, (EventNode.ConstructionToken)null);
            pillarNodeValue = pillarNode;
            isPartialExchangeIdleForDrivingTimeValue = idleFlag != 0;
            typeNameValue = typeName;
            initShim = null;
            System.Threading.Thread.MemoryBarrier();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/PillarType;>;)V")]
        private EventNode(java.util.Optional pillarNode) {
            initShim = new EventNode.InitShim(this, (EventNode.ConstructionToken)null);
            System.Threading.Thread.MemoryBarrier();
            pillarNodeValue = (com.draravan.jopt.config.types.PillarType)(object)pillarNode.orElse((java.lang.Object)null);
            isPartialExchangeIdleForDrivingTimeValue = initShim.isPartialExchangeIdleForDrivingTime();
            typeNameValue = initShim.typeName();
            initShim = null;
            System.Threading.Thread.MemoryBarrier();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static EventNode.Builder builder() {
            return new EventNode.Builder((EventNode.ConstructionToken)null);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool equalTo(int unused, EventNode other) {
            return (!java.util.Objects.equals((object)pillarNodeValue, (object)other.pillarNodeValue) || isPartialExchangeIdleForDrivingTimeValue != other.isPartialExchangeIdleForDrivingTimeValue || !java.lang.String.instancehelper_equals(typeNameValue, (object)other.typeNameValue) ? 0 : 1) != 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static EventNode validate(EventNode instance) {
            return (object)INSTANCE == null || !INSTANCE.equalTo(0, instance) ? instance : INSTANCE;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isPartialExchangeIdleForDrivingTime" })]
        [IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "An EventNode is allowed to be visited BEWTWEEN two Nodes and does not need to be positioned at a node.", "name", "isPartialExchangeIdleForDrivingTime", "nullable", (object)true, "defaultValue", "true", "requiredMode", (object)new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
        [com.fasterxml.jackson.annotation.JsonIncludeAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonInclude;", "value", (object)new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonInclude+Include, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "CUSTOM" }, "valueFilter", (object)new object[] { (byte)99, "Lcom/draravan/jopt/config/types/InlcusionFilter+DefaultBooleanTrueFilter, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" } })]
        public sealed override bool isPartialExchangeIdleForDrivingTime() {
            // Reads the volatile shim once into a local, so the null check and the call use the
            // same reference.
            InitShim shim = initShim;
            return (object)shim == null ? isPartialExchangeIdleForDrivingTimeValue : shim.isPartialExchangeIdleForDrivingTime();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The typeName of the object", "name", "typeName", "requiredMode", (object)new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "defaultValue", "Event", "example", "Event" })]
        [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "typeName" })]
        public sealed override string typeName() {
            // During construction this forwards to the shim, which may compute the base default on
            // first use; afterwards it returns the stored field.
            EventNode.InitShim shim = initShim;
            return (object)shim == null ? typeNameValue : shim.typeName();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EventNode withPillarNode(com.draravan.jopt.config.types.PillarType pt) {
            com.draravan.jopt.config.types.PillarType newValue = (com.draravan.jopt.config.types.PillarType)(object)java.util.Objects.requireNonNull((object)pt, "pillarNode");
            if ((object)pillarNodeValue == (object)newValue) {
                return this;
            }
            return validate(new EventNode(newValue, isPartialExchangeIdleForDrivingTimeValue, typeNameValue));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/PillarType;>;)Lcom/draravan/jopt/config/types/EventNode;")]
        public EventNode withPillarNode(java.util.Optional optional) {
            PillarType newValue = (PillarType)(object)optional.orElse((java.lang.Object)null);
            if ((object)pillarNodeValue == (object)newValue) {
                return this;
            }
            return validate(new EventNode(newValue, isPartialExchangeIdleForDrivingTimeValue, typeNameValue));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EventNode withIsPartialExchangeIdleForDrivingTime(bool value) {
            int flag = value ? 1 : 0;
            if (((isPartialExchangeIdleForDrivingTimeValue ? 1 : 0) == flag)) {
                return this;
            }
            return validate(new EventNode(pillarNodeValue, flag != 0, typeNameValue));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EventNode withTypeName(string str) {
            string newValue = (string)(object)java.util.Objects.requireNonNull((object)str, "typeName");
            if (java.lang.String.instancehelper_equals(typeNameValue, (object)newValue)) {
                return this;
            }
            return validate(new EventNode(pillarNodeValue, isPartialExchangeIdleForDrivingTimeValue, newValue));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public sealed override bool equals([javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] object obj) {
            if ((object)this == obj) {
                return true;
            }
            return (!(obj is EventNode) || !equalTo(0, (EventNode)obj) ? 0 : 1) != 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public sealed override int hashCode() {
            int h = 5381;
            h += (h << 5) + java.util.Objects.hashCode((object)pillarNodeValue);
            h += (h << 5) + com.google.common.primitives.Booleans.hashCode(isPartialExchangeIdleForDrivingTimeValue);
            h += (h << 5) + java.lang.String.instancehelper_hashCode(typeNameValue);
            return h;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public sealed override string toString() {
            return com.google.common.@base.MoreObjects.toStringHelper("EventNode").omitNullValues().@add("pillarNode", (object)pillarNodeValue).@add("isPartialExchangeIdleForDrivingTime", isPartialExchangeIdleForDrivingTimeValue).@add("typeName", (object)typeNameValue).toString();
        }

        // Jackson's delegating creator. JSON is bound to a Json holder first, and only fields
        // whose IsSet flag is true are passed to a fresh builder, so absent fields take base-class
        // defaults. A null given to setPillarNode or setTypeName leaves its flag false and is
        // treated as absent. The result goes through build, so input matching the default can come
        // back as INSTANCE.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
        [com.fasterxml.jackson.annotation.JsonCreatorAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonCreator;", "mode", (object)new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonCreator+Mode, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "DELEGATING" } })]
        [System.Obsolete]
        internal static EventNode fromJson(EventNode.Json json) {
            EventNode.Builder jsonBuilder = builder();
            if (json.pillarNodeIsSet) {
                jsonBuilder.pillarNode(json.pillarNodeOptional);
            }
            if (json.isPartialExchangeIdleForDrivingTimeIsSet) {
                jsonBuilder.isPartialExchangeIdleForDrivingTime(json.isPartialExchangeIdleValue);
            }
            if (json.typeNameIsSet) {
                jsonBuilder.typeName(json.typeNameValue);
            }
            return jsonBuilder.build();
        }

        // Returns the shared default node; no new object is created.
        public static EventNode of() {
            return INSTANCE;
        }

        // Builds a node with only the pillar given and the rest defaulted. With an empty Optional
        // the result may equal the default, in which case validate returns INSTANCE.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/PillarType;>;)Lcom/draravan/jopt/config/types/EventNode;")]
        public static EventNode of(java.util.Optional optional) {
            return validate(new EventNode(optional));
        }

        // An EventNode is returned as is, since its fields are readonly. Any other implementation
        // is read through its three accessors into a builder; because every attribute is set
        // explicitly, no base defaults are computed there. A null typeName from that source throws
        // NullPointerException. A Json holder cannot be copied, because its accessors throw
        // UnsupportedOperationException.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static EventNode copyOf(AbstractOptimizationConfig.AbstractEventNode instance) {
            if ((object)instance is EventNode) {
                return (EventNode)(object)instance;
            }
            return builder().pillarNode(instance.pillarNode()).isPartialExchangeIdleForDrivingTime(instance.isPartialExchangeIdleForDrivingTime()).typeName(instance.typeName()).build();
        }

        // Calls the base class's implementation, bypassing this class's override; InitShim uses it
        // to compute the default for a flag the caller did not supply.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
        internal static bool GetIsPartialExchangeIdle(EventNode node) {
            return node.IsPartialExchangeIdleBase();
        }

        // Same as GetIsPartialExchangeIdle, but for the type name default; InitShim rejects a null
        // result.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
        internal static string GetTypeName(EventNode node) {
            return node.TypeNameBase();
        }

        // Entry point for Builder.build. The token is passed as null and only selects this
        // overload.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Synthetic)]
        internal EventNode(EventNode.Builder builder, EventNode.ConstructionToken token) : this(builder) {
        }

        // Exposes validate to Builder, so that build can return the shared default when the built
        // node equals it.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
        internal static EventNode Canonicalize(EventNode node) {
            return validate(node);
        }

        // Runs validate while INSTANCE is still null, so the freshly built default is kept and
        // stored.
        static EventNode() {
            INSTANCE = validate(new EventNode());
        }

        // Calls the base class's accessor directly; the static Get* helpers go through these
        // wrappers to reach the defaults.
        internal bool IsPartialExchangeIdleBase() {
            return base.isPartialExchangeIdleForDrivingTime();
        }

        internal string TypeNameBase() {
            return base.typeName();
        }

        // Mutable target for Jackson with field auto-detection turned off, so only the annotated
        // setters are bound. Each setter records whether a value arrived. The accessors inherited
        // from the base type all throw UnsupportedOperationException, so the holder only carries
        // input for fromJson.
        [IKVM.Attributes.NonNestedInnerClassAttribute("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
        [java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
        [IKVM.Attributes.SourceFileAttribute((string)null)]
        [com.fasterxml.jackson.databind.annotation.JsonDeserializeAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;" })]
        [com.fasterxml.jackson.annotation.JsonTypeInfoAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeInfo;", "use", (object)new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonTypeInfo+Id, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "NONE" } })]
        [System.Obsolete]
        [com.fasterxml.jackson.annotation.JsonAutoDetectAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect;", "fieldVisibility", (object)new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect+Visibility, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "NONE" } })]
        internal sealed class Json : com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractEventNode {

            [IKVM.Attributes.SignatureAttribute("Ljava/util/Optional<Lcom/draravan/jopt/config/types/PillarType;>;")]
            [javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
            internal java.util.Optional pillarNodeOptional;
            
            // The IsSet flags tell fromJson which values were present; for pillarNode and
            // typeName, assigning null counts as not set.
            internal bool pillarNodeIsSet;
            internal bool isPartialExchangeIdleValue;
            internal bool isPartialExchangeIdleForDrivingTimeIsSet;
            [javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
            internal string typeNameValue;
            internal bool typeNameIsSet;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal Json() {
                // Starts as an empty Optional rather than null; fromJson reads it only when
                // pillarNodeIsSet is true.
                pillarNodeOptional = java.util.Optional.empty();
            }

            [IKVM.Attributes.SignatureAttribute("(Ljava/util/Optional<Lcom/draravan/jopt/config/types/PillarType;>;)V")]
            [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "pillarNode" })]
            [IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The optional EventPillarNode. If an event-node has the event-pillarNode attribute attached, it becomes a event-pillar node itself. A pillar nodes openingHour cannot be violated. If a violation cannot be avoided, the pillar will be unassigned instead of being violated.", "name", "pillarNode", "requiredMode", (object)new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
            public void setPillarNode(java.util.Optional value) {
                // A null Optional stores null and clears the set flag, so fromJson ignores it. An
                // empty Optional counts as set and yields a node with no pillar.
                pillarNodeOptional = value;
                pillarNodeIsSet = !(null == (object)value);
            }

            [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isPartialExchangeIdleForDrivingTime" })]
            [IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "An EventNode is allowed to be visited BEWTWEEN two Nodes and does not need to be positioned at a node.", "name", "isPartialExchangeIdleForDrivingTime", "nullable", (object)true, "defaultValue", "true", "requiredMode", (object)new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
            [com.fasterxml.jackson.annotation.JsonIncludeAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonInclude;", "value", (object)new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonInclude+Include, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "CUSTOM" }, "valueFilter", (object)new object[] { (byte)99, "Lcom/draravan/jopt/config/types/InlcusionFilter+DefaultBooleanTrueFilter, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" } })]
            public void setIsPartialExchangeIdleForDrivingTime(bool value) {
                // Unlike the other two setters, this one always marks its value as set, since a
                // bool cannot be null.
                int flag = value ? 1 : 0;
                isPartialExchangeIdleValue = flag != 0;
                isPartialExchangeIdleForDrivingTimeIsSet = true;
            }

            [IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The typeName of the object", "name", "typeName", "requiredMode", (object)new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "defaultValue", "Event", "example", "Event" })]
            [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "typeName" })]
            public void setTypeName(string value) {
                // A null name stores null and clears the flag, so the base default is used
                // instead.
                typeNameValue = value;
                typeNameIsSet = !(null == value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/PillarType;>;")]
            public sealed override java.util.Optional pillarNode() {
                throw new java.lang.UnsupportedOperationException();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public sealed override bool isPartialExchangeIdleForDrivingTime() {
                throw new java.lang.UnsupportedOperationException();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public sealed override string typeName() {
                throw new java.lang.UnsupportedOperationException();
            }
        }

        // Per-attribute lazy initializer used only while an EventNode constructor runs. Each
        // attribute has a build stage: 0 means not computed, -1 (stored as byte 255) means
        // computation in progress, and 1 means ready, either seeded by a setter or computed from
        // the base class.
        [IKVM.Attributes.InnerClassAttribute((string)null, IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        [IKVM.Attributes.SourceFileAttribute((string)null)]
        internal sealed class InitShim : java.lang.Object {
            private byte isPartialExchangeIdleForDrivingTimeBuildStage;
            private bool isPartialExchangeIdleForDrivingTimeValue;
            private byte typeNameBuildStage;
            private string typeNameValue;
            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
            internal EventNode owner;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Synthetic)]
            internal InitShim(EventNode ownerNode, EventNode.ConstructionToken token) : this(ownerNode) {
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool isPartialExchangeIdleForDrivingTime() {
                // A stage of -1 on entry means this getter was reached again while its own default
                // was still being computed, so the base defaults call each other in a loop.
                if ((sbyte)isPartialExchangeIdleForDrivingTimeBuildStage == -1) {
                    string message = formatInitCycleMessage();
                    throw new java.lang.IllegalStateException(message);
                }
                if ((sbyte)isPartialExchangeIdleForDrivingTimeBuildStage == 0) {
                    // Marking the attribute in progress before the base call lets a re-entrant
                    // call hit the -1 check above instead of recursing without end.
                    isPartialExchangeIdleForDrivingTimeBuildStage = unchecked((byte)-1);
                    isPartialExchangeIdleForDrivingTimeValue = EventNode.GetIsPartialExchangeIdle(owner);
                    isPartialExchangeIdleForDrivingTimeBuildStage = 1;
                }
                return isPartialExchangeIdleForDrivingTimeValue;
            }

            /// <summary>
            /// Seeds an explicit value and marks it ready, so the getter never consults the base
            /// default for it.
            /// </summary>
            internal void isPartialExchangeIdleForDrivingTime(bool value) {
                int flag = value ? 1 : 0;
                isPartialExchangeIdleForDrivingTimeValue = flag != 0;
                isPartialExchangeIdleForDrivingTimeBuildStage = 1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal string typeName() {
                if ((sbyte)typeNameBuildStage == -1) {
                    string message = formatInitCycleMessage();
                    throw new java.lang.IllegalStateException(message);
                }
                if ((sbyte)typeNameBuildStage == 0) {
                    typeNameBuildStage = unchecked((byte)-1);
                    // The computed default must be non-null; a null base type name throws
                    // NullPointerException with message typeName.
                    typeNameValue = (string)(object)java.util.Objects.requireNonNull((object)EventNode.GetTypeName(owner), "typeName");
                    typeNameBuildStage = 1;
                }
                return typeNameValue;
            }

            /// <summary>
            /// No null check is needed here: Builder.typeName rejects null before its bit is set,
            /// and the builder constructor seeds this value only when that bit is set.
            /// </summary>
            internal void typeName(string value) {
                typeNameValue = value;
                typeNameBuildStage = 1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private InitShim(EventNode ownerNode) {
                owner = ownerNode;
                isPartialExchangeIdleForDrivingTimeBuildStage = 0;
                typeNameBuildStage = 0;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private string formatInitCycleMessage() {
                // Lists every attribute currently at stage -1, in declaration order. Example: if
                // the base typeName default reads isPartialExchangeIdleForDrivingTime, and that
                // default reads typeName, both are in progress. The message then ends with
                // [isPartialExchangeIdleForDrivingTime, typeName].
                java.util.ArrayList attributes = new java.util.ArrayList();
                if ((sbyte)isPartialExchangeIdleForDrivingTimeBuildStage == -1) {
                    ((java.util.List)attributes).@add((object)"isPartialExchangeIdleForDrivingTime");
                }
                if ((sbyte)typeNameBuildStage == -1) {
                    ((java.util.List)attributes).@add((object)"typeName");
                }
                return new java.lang.StringBuilder().append("Cannot build EventNode, attribute initializers form cycle ").append((object)attributes).toString();
            }
        }

        // Strict builder: each attribute may be set at most once, tracked by one bit in optBits,
        // and a second set throws IllegalStateException. Unset attributes are left for the
        // EventNode constructor to default. build does not reset the builder and may be called
        // again.
        [IKVM.Attributes.SourceFileAttribute((string)null)]
        public sealed class Builder : java.lang.Object {
            /// <summary>
            /// Bit masks into optBits: 1 for the pillar, 2 for the flag, 4 for the type name.
            /// Example: after typeName and pillarNode calls, optBits is 5.
            /// </summary>
            private const long OPT_BIT_PILLAR_NODE = 1L;
            private const long OPT_BIT_IS_PARTIAL_EXCHANGE_IDLE_FOR_DRIVING_TIME = 2L;
            private const long OPT_BIT_TYPE_NAME = 4L;
            private long optBits;
            /// <summary>
            /// These values matter only when the matching bit is set. pillarNodeValue stays null
            /// both when unset and when set from an empty Optional.
            /// </summary>
            [javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
            private PillarType pillarNodeValue;
            private bool isPartialExchangeIdleForDrivingTimeValue;
            [javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
            private string typeNameValue;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Synthetic)]
            internal Builder(EventNode.ConstructionToken token) : this() {
            }

            /// <summary>
            /// Static accessors through which EventNode's builder constructor reads this builder's
            /// private state.
            /// </summary>
            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
            internal static PillarType GetPillarNodeValue(EventNode.Builder builder) {
                return builder.pillarNodeValue;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
            internal static bool IsPartialExchangeIdleSet(EventNode.Builder builder) {
                return builder.isPartialExchangeIdleForDrivingTimeIsSet();
            }

            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
            internal static bool GetIsPartialExchangeIdleValue(EventNode.Builder builder) {
                return builder.isPartialExchangeIdleForDrivingTimeValue;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
            internal static bool IsTypeNameSet(EventNode.Builder builder) {
                return builder.typeNameIsSet();
            }

            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
            internal static string GetTypeNameValue(EventNode.Builder builder) {
                return builder.typeNameValue;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public EventNode build() {
                return EventNode.Canonicalize(new EventNode(this, (EventNode.ConstructionToken)null));
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isPartialExchangeIdleForDrivingTime" })]
            [com.fasterxml.jackson.annotation.JsonIncludeAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonInclude;", "value", (object)new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonInclude+Include, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "CUSTOM" }, "valueFilter", (object)new object[] { (byte)99, "Lcom/draravan/jopt/config/types/InlcusionFilter+DefaultBooleanTrueFilter, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;" } })]
            public EventNode.Builder isPartialExchangeIdleForDrivingTime(bool value) {
                int flag = value ? 1 : 0;
                // The duplicate check runs before anything is stored, so a rejected call leaves
                // the earlier value in place.
                checkNotIsSet(isPartialExchangeIdleForDrivingTimeIsSet(), "isPartialExchangeIdleForDrivingTime");
                isPartialExchangeIdleForDrivingTimeValue = flag != 0;
                optBits |= 2L;
                return this;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.SignatureAttribute("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/PillarType;>;)Lcom/draravan/jopt/config/types/EventNode$Builder;")]
            [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "pillarNode" })]
            public EventNode.Builder pillarNode(java.util.Optional optional) {
                checkNotIsSet(pillarNodeIsSet(), "pillarNode");
                pillarNodeValue = (PillarType)(object)optional.orElse((java.lang.Object)null);
                optBits |= 1L;
                return this;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "typeName" })]
            public EventNode.Builder typeName(string str) {
                // If str is null, the duplicate check passes but requireNonNull throws before the
                // bit is set, so the attribute can still be set afterwards.
                checkNotIsSet(typeNameIsSet(), "typeName");
                typeNameValue = (string)(object)java.util.Objects.requireNonNull((object)str, "typeName");
                optBits |= 4L;
                return this;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private Builder() {
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static void checkNotIsSet(bool isSet, string name) {
                int flag = isSet ? 1 : 0;
                if (flag != 0) {
                    string message = java.lang.String.instancehelper_concat("Builder of EventNode is strict, attribute is already set: ", name);
                    throw new java.lang.IllegalStateException(message);
                }
            }

            /// <summary>
            /// Each helper tests one bit of optBits; checkNotIsSet and the static Is*Set accessors
            /// rely on them.
            /// </summary>
            private bool isPartialExchangeIdleForDrivingTimeIsSet() {
                return !((optBits & 2L) == 0L);
            }

            private bool pillarNodeIsSet() {
                return !((optBits & 1L) == 0L);
            }

            private bool typeNameIsSet() {
                return !((optBits & 4L) == 0L);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public EventNode.Builder pillarNode(com.draravan.jopt.config.types.PillarType pt) {
                checkNotIsSet(pillarNodeIsSet(), "pillarNode");
                pillarNodeValue = (com.draravan.jopt.config.types.PillarType)(object)java.util.Objects.requireNonNull((object)pt, "pillarNode");
                optBits |= 1L;
                return this;
            }
        }

        // Marker type passed only as null to select the internal constructor overloads of
        // EventNode, InitShim and Builder.
        [System.Runtime.CompilerServices.SpecialName]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Super | IKVM.Attributes.Modifiers.Synthetic)]
        [IKVM.Attributes.InnerClassAttribute((string)null, IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
        [IKVM.Attributes.SourceFileAttribute((string)null)]
        [IKVM.Attributes.EnclosingMethodAttribute((string)null, (string)null, (string)null)]
        internal class ConstructionToken : java.lang.Object {
            internal ConstructionToken()
            {
                throw null;
            }
        }
    }
}
