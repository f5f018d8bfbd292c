namespace com.draravan.jopt.config.types
{
    using System.Runtime.CompilerServices;
    using System.Threading;
    using CheckReturnValue = javax.annotation.CheckReturnValueAttribute;
    using DynamicAnnotation = IKVM.Attributes.DynamicAnnotationAttribute;
    using Instant = java.time.Instant;
    using JsonCreator = com.fasterxml.jackson.annotation.JsonCreatorAttribute;
    using JsonDeserialize = com.fasterxml.jackson.databind.annotation.JsonDeserializeAttribute;
    using JsonProperty = com.fasterxml.jackson.annotation.JsonPropertyAttribute;
    using List = java.util.List;
    using NullableAttribute = javax.annotation.NullableAttribute;
    using Objects = java.util.Objects;
    using ParametersAreNonnullByDefault = javax.annotation.ParametersAreNonnullByDefaultAttribute;
    using ZoneId = java.time.ZoneId;

    /// <summary>
    /// Implementation of the {@link AbstractOptimizationConfig.AbstractOpeningHours} interface.
    /// <para>
    /// Use the builder to create immutable instances:
    /// {@code OpeningHours.builder()}.
    /// Use the static factory method to create immutable instances:
    /// {@code <seealso cref="OpeningHours.of(Instant, Instant, ZoneId)"/>}.
    /// </para>
    /// </summary>
    [ParametersAreNonnullByDefault(new object[] { (byte)64, "Ljavax/annotation/ParametersAreNonnullByDefault;" })]
    [CheckReturnValue(new object[] { (byte)64, "Ljavax/annotation/CheckReturnValue;" })]
    public sealed class OpeningHours : AbstractOptimizationConfig.AbstractOpeningHours
    {
        // Every field is assigned exactly once, in a constructor, and never changes afterwards.
        // The begin, end and zone fields are never null, because every path into the constructors
        // either checks them for null or takes them from a builder that refused null.
        private readonly Instant beginValue;
        private readonly Instant endValue;
        private readonly ZoneId zoneValue;
        private readonly bool prefferedValue;
        private readonly List serviceOffsetsValue;
        private readonly bool soloAccessValue;
        // These are the three states of each optional attribute inside InitShim. The initializing
        // state (-1) marks an attribute whose default is being computed right now, so reading that
        // attribute again during the computation counts as a cycle.
        private const sbyte STAGE_INITIALIZING = -1;
        private const sbyte STAGE_UNINITIALIZED = 0;
        private const sbyte STAGE_INITIALIZED = 1;
        // The shim is non-null only while a constructor is running. The accessors test it so that
        // a base-class default which reads another attribute during construction gets the shim's
        // value, not a field that is still unassigned. Volatile, together with the memory
        // barriers, makes a later null read reliably mean construction has finished.
        [System.NonSerialized] private volatile InitShim initShim;

        /// <summary>
        /// Creates immutable instances of <seealso cref="OpeningHours"/>. Builder is not thread-safe.
        /// </summary>
        /// <returns> A new OpeningHours builder </returns>
        [MethodImpl(MethodImplOptions.NoInlining)] public static BeginBuildStage builder()
        {
            return new Builder();
        }

        // This constructor is used by Builder.build. Optional attributes that were set on the
        // builder are pushed into the shim first, and only the unset ones fall back to the
        // base-class defaults. The required attributes are copied without null checks, because
        // build has already confirmed they were all set and each setter refused null.
        [MethodImpl(MethodImplOptions.NoInlining)] private OpeningHours(Builder b)
        {
            this.initShim = new InitShim(this);
            Thread.MemoryBarrier();
            this.beginValue = Builder.GetBeginValue(b);
            this.endValue = Builder.GetEndValue(b);
            this.zoneValue = Builder.GetZoneValue(b);
            // Seeding the shim before any default is read ensures that a default depending on
            // another optional attribute sees the caller's explicit value, not that attribute's
            // own default.
            if (Builder.HasPrefferedSet(b))
            {
                initShim.isPreffered(Builder.GetPrefferedValue(b));
            }
            if (Builder.HasServiceOffsetsSet(b))
            {
                initShim.serviceHoursOffsets(Builder.GetServiceOffsetsValue(b));
            }
            if (Builder.HasSoloAccessSet(b))
            {
                initShim.isSoloAccessHours(Builder.GetSoloAccessValue(b));
            }
            // Reading through the shim either returns a seeded value or computes the default once.
            // If one default reaches back into itself, the shim throws IllegalStateException
            // naming the attributes in the cycle.
            this.prefferedValue = initShim.isPreffered();
            this.serviceOffsetsValue = initShim.serviceHoursOffsets();
            this.soloAccessValue = initShim.isSoloAccessHours();
            // Clearing the shim switches every accessor over to the final fields. It must stay
            // after all three fields are assigned; otherwise an accessor could return an unset
            // field (false or null).
            this.initShim = null;
            Thread.MemoryBarrier();
        }

        // This constructor backs of(begin, end, zoneId). All three optional attributes come from
        // the base-class defaults through the shim, and a null serviceHoursOffsets default is
        // rejected inside the shim.
        [MethodImpl(MethodImplOptions.NoInlining)] private OpeningHours(Instant begin, Instant end, ZoneId zoneId)
        {
            this.initShim = new InitShim(this);
            Thread.MemoryBarrier();
            this.beginValue = (Instant) Objects.requireNonNull(begin, "begin");
            this.endValue = (Instant) Objects.requireNonNull(end, "end");
            this.zoneValue = (ZoneId) Objects.requireNonNull(zoneId, "zoneId");
            this.prefferedValue = initShim.isPreffered();
            this.serviceOffsetsValue = initShim.serviceHoursOffsets();
            this.soloAccessValue = initShim.isSoloAccessHours();
            this.initShim = null;
            Thread.MemoryBarrier();
        }

        // This constructor backs the with* copy methods. Every value is already final, so no
        // default is computed here, and the shim is only created and cleared. Each caller does its
        // own null check on the one changed value before calling in.
        [MethodImpl(MethodImplOptions.NoInlining)] private OpeningHours(Instant begin, Instant end, ZoneId zoneId, bool isPreffered, List serviceHoursOffsets, bool isSoloAccessHours)
        {
            this.initShim = new InitShim(this);
            this.beginValue = begin;
            this.endValue = end;
            this.zoneValue = zoneId;
            this.prefferedValue = isPreffered;
            this.serviceOffsetsValue = serviceHoursOffsets;
            this.soloAccessValue = isSoloAccessHours;
            this.initShim = null;
            Thread.MemoryBarrier();
        }

        // The int parameter carries no data and is never read. The serviceHoursOffsets lists are
        // compared with List.equals, so two lists with equal elements in the same order count as
        // equal, even if they are different objects.
        [MethodImpl(MethodImplOptions.NoInlining)] private bool equalTo(int synthetic, OpeningHours another)
        {
            return beginValue.equals(another.beginValue) && endValue.equals(another.endValue) && zoneValue.equals(another.zoneValue) && prefferedValue == another.prefferedValue && serviceOffsetsValue.equals(another.serviceOffsetsValue) && soloAccessValue == another.soloAccessValue;
        }

        // check() is inherited, so whatever it enforces applies to of, build and every with* copy.
        // Values passed through copyOf unchanged, when the input is already an OpeningHours, are
        // not validated again.
        [MethodImpl(MethodImplOptions.NoInlining)] private static OpeningHours validate(OpeningHours instance)
        {
            instance.check();
            return instance;
        }

        /// <returns> The value of the {@code begin} attribute </returns>
        [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "begin" })]
        [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The begin of the Opening Hour", "name", "begin", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "example", "2020-03-06T06:00:00Z" })]
        public override Instant begin()
        {
            return beginValue;
        }

        /// <returns> The value of the {@code end} attribute </returns>
        [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "end" })]
        [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The end of the Opening Hour", "name", "end", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "example", "2020-03-06T19:00:00Z" })]
        public override Instant end()
        {
            return endValue;
        }

        /// <returns> The value of the {@code zoneId} attribute </returns>
        [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "zoneId" })]
        [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The zoneId of the Opening Hour", "name", "zoneId", "implementation", new object[] { (byte)99, "Ljava/lang/String, IKVM/OpenJDK/Core, Version=8/1/5717/0, Culture=neutral, PublicKeyToken=13235d27fcbfff58;" }, "example", "UTC", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
        public override ZoneId zoneId()
        {
            return zoneValue;
        }

        /// <summary>
        /// The isPreffered boolean. If an Opening Hour is preffered the Optimizer will try to visit the node inside this Opening Hour. By default, the first Openinghour of a node is the preffered opening hour.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isPreffered" })]
        [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The isPreffered boolean. If an Opening Hour is preffered the Optimizer will try to visit the node inside this Opening Hour. By default, the first Openinghour of a node is the preffered opening hour.", "name", "isPreffered", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "nullable", true, "defaultValue", "false", "example", "false" })]
        public override bool isPreffered()
        {
            // The shim is copied to a local first, so the null test and the read use the same
            // reference even if a constructor clears the field in between.
            InitShim shim = this.initShim;
            return shim != null ? shim.isPreffered() : this.prefferedValue;
        }

        /// <summary>
        /// The serviceHoursOffsets
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "serviceHoursOffsets" })]
        [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The serviceHoursOffsets", "name", "serviceHoursOffsets", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
        public override List serviceHoursOffsets()
        {
            // During construction this may trigger the base default and throw if the default is
            // null. After construction it returns the stored list itself, not a copy.
            InitShim shim = this.initShim;
            return shim != null ? shim.serviceHoursOffsets() : this.serviceOffsetsValue;
        }

        /// <summary>
        /// The isSoloAccessHours
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isSoloAccessHours" })]
        [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The isSoloAccessHours", "name", "isSoloAccessHours", "nullable", true, "defaultValue", "false", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
        public override bool isSoloAccessHours()
        {
            InitShim shim = this.initShim;
            return shim != null ? shim.isSoloAccessHours() : this.soloAccessValue;
        }

        /// <summary>
        /// Copy the current immutable object by setting a value for the <seealso cref="AbstractOptimizationConfig.AbstractOpeningHours.begin()"/> attribute.
        /// A reference equality check is used to prevent copying of the same value by returning {@code this}.
        /// </summary>
        /// <param name="value"> A new value for begin </param>
        /// <returns> A modified copy of the {@code this} object </returns>
        [MethodImpl(MethodImplOptions.NoInlining)] public OpeningHours withBegin(Instant value)
        {
            // This compares references, not Instant.equals. An equal but distinct Instant still
            // produces a new, validated copy.
            if (this.beginValue == value)
            {
                return this;
            }
            // The null check runs after the identity check. When the current value is also null
            // the identity check would return this first, but that cannot happen, because every
            // construction path keeps begin non-null.
            Instant newValue = (Instant) Objects.requireNonNull(value, "begin");
            return validate(new OpeningHours(newValue, this.endValue, this.zoneValue, this.prefferedValue, this.serviceOffsetsValue, this.soloAccessValue));
        }

        /// <summary>
        /// Copy the current immutable object by setting a value for the <seealso cref="AbstractOptimizationConfig.AbstractOpeningHours.end()"/> attribute.
        /// A reference equality check is used to prevent copying of the same value by returning {@code this}.
        /// </summary>
        /// <param name="value"> A new value for end </param>
        /// <returns> A modified copy of the {@code this} object </returns>
        [MethodImpl(MethodImplOptions.NoInlining)] public OpeningHours withEnd(Instant value)
        {
            if (this.endValue == value)
            {
                return this;
            }
            Instant newValue = (Instant) Objects.requireNonNull(value, "end");
            return validate(new OpeningHours(this.beginValue, newValue, this.zoneValue, this.prefferedValue, this.serviceOffsetsValue, this.soloAccessValue));
        }

        /// <summary>
        /// Copy the current immutable object by setting a value for the <seealso cref="AbstractOptimizationConfig.AbstractOpeningHours.zoneId()"/> attribute.
        /// A reference equality check is used to prevent copying of the same value by returning {@code this}.
        /// </summary>
        /// <param name="value"> A new value for zoneId </param>
        /// <returns> A modified copy of the {@code this} object </returns>
        [MethodImpl(MethodImplOptions.NoInlining)] public OpeningHours withZoneId(ZoneId value)
        {
            if (this.zoneValue == value)
            {
                return this;
            }
            ZoneId newValue = (ZoneId) Objects.requireNonNull(value, "zoneId");
            return validate(new OpeningHours(this.beginValue, this.endValue, newValue, this.prefferedValue, this.serviceOffsetsValue, this.soloAccessValue));
        }

        /// <summary>
        /// Copy the current immutable object by setting a value for the <seealso cref="AbstractOptimizationConfig.AbstractOpeningHours.isPreffered()"/> attribute.
        /// A value equality check is used to prevent copying of the same value by returning {@code this}.
        /// </summary>
        /// <param name="value"> A new value for isPreffered </param>
        /// <returns> A modified copy of the {@code this} object </returns>
        [MethodImpl(MethodImplOptions.NoInlining)] public OpeningHours withIsPreffered(bool value)
        {
            if (this.prefferedValue == value)
            {
                return this;
            }
            // No null check is needed for a bool. The copy shares the same serviceHoursOffsets
            // list instance with this object.
            return validate(new OpeningHours(this.beginValue, this.endValue, this.zoneValue, value, this.serviceOffsetsValue, this.soloAccessValue));
        }

        /// <summary>
        /// Copy the current immutable object by setting a value for the <seealso cref="AbstractOptimizationConfig.AbstractOpeningHours.serviceHoursOffsets()"/> attribute.
        /// A reference equality check is used to prevent copying of the same value by returning {@code this}.
        /// </summary>
        /// <param name="value"> A new value for serviceHoursOffsets </param>
        /// <returns> A modified copy of the {@code this} object </returns>
        [MethodImpl(MethodImplOptions.NoInlining)] public OpeningHours withServiceHoursOffsets(List value)
        {
            // This is a reference comparison. An equal but different list instance still produces
            // a copy, and a null argument reaches requireNonNull and throws NullPointerException.
            if (this.serviceOffsetsValue == value)
            {
                return this;
            }
            List newValue = (List) Objects.requireNonNull(value, "serviceHoursOffsets");
            return validate(new OpeningHours(this.beginValue, this.endValue, this.zoneValue, this.prefferedValue, newValue, this.soloAccessValue));
        }

        /// <summary>
        /// Copy the current immutable object by setting a value for the <seealso cref="AbstractOptimizationConfig.AbstractOpeningHours.isSoloAccessHours()"/> attribute.
        /// A value equality check is used to prevent copying of the same value by returning {@code this}.
        /// </summary>
        /// <param name="value"> A new value for isSoloAccessHours </param>
        /// <returns> A modified copy of the {@code this} object </returns>
        [MethodImpl(MethodImplOptions.NoInlining)] public OpeningHours withIsSoloAccessHours(bool value)
        {
            if (this.soloAccessValue == value)
            {
                return this;
            }
            return validate(new OpeningHours(this.beginValue, this.endValue, this.zoneValue, this.prefferedValue, this.serviceOffsetsValue, value));
        }

        /// <summary>
        /// This instance is equal to all instances of {@code OpeningHours} that have equal attribute values.
        /// </summary>
        /// <returns> {@code true} if {@code this} is equal to {@code another} instance </returns>
        [MethodImpl(MethodImplOptions.NoInlining)] public override bool equals([Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] object another)
        {
            if ((object) this == another)
            {
                return true;
            }
            return another is OpeningHours && equalTo(0, (OpeningHours) another);
        }

        /// <returns> A computed hash code from attributes: {@code begin}, {@code end}, {@code zoneId}, {@code isPreffered}, {@code serviceHoursOffsets}, {@code isSoloAccessHours}. </returns>
        [MethodImpl(MethodImplOptions.NoInlining)] public override int hashCode()
        {
            // This is a djb2-style hash seeded with 5381. Each step computes h = h*33 + fieldHash
            // in wrapping int arithmetic, so overflow is expected. For example, 5381 becomes
            // 5381*33 + x = 177573 + x before any further steps. Field order matters, so it must
            // match equalTo.
            int h = 5381;
            h += (h << 5) + beginValue.hashCode();
            h += (h << 5) + endValue.hashCode();
            h += (h << 5) + zoneValue.hashCode();
            h += (h << 5) + com.google.common.primitives.Booleans.hashCode(prefferedValue);
            h += (h << 5) + serviceOffsetsValue.hashCode();
            h += (h << 5) + com.google.common.primitives.Booleans.hashCode(soloAccessValue);
            return h;
        }

        /// <summary>
        /// Prints the immutable value {@code OpeningHours} with attribute values.
        /// </summary>
        /// <returns> A string representation of the value </returns>
        [MethodImpl(MethodImplOptions.NoInlining)] public override string toString()
        {
            // omitNullValues has no visible effect here, because no field can be null once
            // construction has finished.
            return com.google.common.@base.MoreObjects.toStringHelper("OpeningHours").omitNullValues().add("begin", (object) beginValue).add("end", (object) endValue).add("zoneId", (object) zoneValue).add("isPreffered", prefferedValue).add("serviceHoursOffsets", (object) serviceOffsetsValue).add("isSoloAccessHours", soloAccessValue).toString();
        }

        /// <summary>
        /// Construct a new immutable {@code OpeningHours} instance from its JSON form.
        /// </summary>
        /// <param name="json"> The deserialized JSON values </param>
        /// <returns> An immutable OpeningHours instance </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Obsolete]
        [java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
        [JsonCreator(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonCreator;", "mode", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonCreator+Mode, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "DELEGATING" } })]
        internal static OpeningHours fromJson(Json json)
        {
            // The cast works because builder() always returns a Builder instance. It lets fromJson
            // call the unrestricted setters in any order instead of going through the staged
            // interfaces.
            Builder builder = (Builder) OpeningHours.builder();
            // A missing begin, end or zoneId is simply not set here, so build throws
            // IllegalStateException listing every missing required name, rather than a
            // NullPointerException.
            if (json.beginValue != null)
            {
                builder.begin(json.beginValue);
            }
            if (json.endValue != null)
            {
                builder.end(json.endValue);
            }
            if (json.zoneValue != null)
            {
                builder.zoneId(json.zoneValue);
            }
            // Booleans are passed on only when the JSON explicitly set them. An omitted flag
            // therefore keeps the base-class default, not the false held in the Json field.
            if (json.isPrefferedIsSet)
            {
                builder.isPreffered(json.prefferedValue);
            }
            // A null serviceHoursOffsets in JSON leaves the IsSet flag false, so it is treated as
            // absent and falls back to the default.
            if (json.serviceHoursOffsetsIsSet)
            {
                builder.serviceHoursOffsets(json.serviceOffsetsValue);
            }
            if (json.isSoloAccessHoursIsSet)
            {
                builder.isSoloAccessHours(json.soloAccessValue);
            }
            return builder.build();
        }

        /// <summary>
        /// Construct a new immutable {@code OpeningHours} instance.
        /// </summary>
        /// <param name="begin"> The value for the {@code begin} attribute </param>
        /// <param name="end"> The value for the {@code end} attribute </param>
        /// <param name="zoneId"> The value for the {@code zoneId} attribute </param>
        /// <returns> An immutable OpeningHours instance </returns>
        [MethodImpl(MethodImplOptions.NoInlining)] public static OpeningHours of(Instant begin, Instant end, ZoneId zoneId)
        {
            // Null arguments throw NullPointerException with the parameter name. The optional
            // attributes take the base-class defaults.
            return validate(new OpeningHours(begin, end, zoneId));
        }

        /// <summary>
        /// Creates an immutable copy of a <seealso cref="AbstractOptimizationConfig.AbstractOpeningHours"/> value.
        /// Uses accessors to get values to initialize the new immutable instance.
        /// If an instance is already immutable, it is returned as is. </summary>
        /// <param name="instance"> The instance to copy </param>
        /// <returns> A copied immutable OpeningHours instance </returns>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static OpeningHours copyOf(AbstractOptimizationConfig.AbstractOpeningHours instance)
        {
            // The input is returned without being copied or validated again, because an instance
            // of this class is already immutable.
            if (instance is OpeningHours)
            {
                return (OpeningHours) instance;
            }
            // Every accessor value is passed explicitly. The copy therefore never uses defaults,
            // and a null serviceHoursOffsets from the source throws.
            return OpeningHours.builder().begin(instance.begin()).end(instance.end()).zoneId(instance.zoneId()).isPreffered(instance.isPreffered()).serviceHoursOffsets(instance.serviceHoursOffsets()).isSoloAccessHours(instance.isSoloAccessHours()).build();
        }

        [MethodImpl(MethodImplOptions.NoInlining)] internal static bool GetBasePreffered(OpeningHours instance)
        {
            return instance.BaseIsPreffered();
        }

        [MethodImpl(MethodImplOptions.NoInlining)] internal static List GetBaseServiceHoursOffsets(OpeningHours instance)
        {
            return instance.BaseServiceHoursOffsets();
        }

        [MethodImpl(MethodImplOptions.NoInlining)] internal static bool GetBaseSoloAccessHours(OpeningHours instance)
        {
            return instance.BaseIsSoloAccessHours();
        }

        [MethodImpl(MethodImplOptions.NoInlining)] internal static OpeningHours ValidateBuilt(OpeningHours instance)
        {
            return validate(instance);
        }

        // These wrappers let the shim call the base-class default implementations. A plain call to
        // isPreffered() would dispatch to the override here and send the shim back to itself.
        internal bool BaseIsPreffered()
        {
            return base.isPreffered();
        }

        internal List BaseServiceHoursOffsets()
        {
            return base.serviceHoursOffsets();
        }

        internal bool BaseIsSoloAccessHours()
        {
            return base.isSoloAccessHours();
        }

        /// <summary>
        /// Holds the JSON values used to create <seealso cref="OpeningHours"/> instances.
        /// </summary>
        [System.Obsolete]
        [java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
        [JsonDeserialize(new object[] { (byte)64, "Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;" })]
        [com.fasterxml.jackson.annotation.JsonAutoDetectAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect;", "fieldVisibility", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect+Visibility, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "NONE" } })]
        internal sealed class Json : AbstractOptimizationConfig.AbstractOpeningHours
        {
            [Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] internal Instant beginValue;
            [Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] internal Instant endValue;
            [Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] internal ZoneId zoneValue;
            // Each IsSet flag separates "explicitly false" from "absent", because a bool field
            // cannot hold null.
            internal bool prefferedValue;
            internal bool isPrefferedIsSet;
            [Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] internal List serviceOffsetsValue;
            internal bool serviceHoursOffsetsIsSet;
            internal bool soloAccessValue;
            internal bool isSoloAccessHoursIsSet;
            [MethodImpl(MethodImplOptions.NoInlining)] internal Json()
            {
            }

            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "begin" })]
            [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The begin of the Opening Hour", "name", "begin", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "example", "2020-03-06T06:00:00Z" })]
            public void setBegin(Instant begin)
            {
                this.beginValue = begin;
            }

            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "end" })]
            [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The end of the Opening Hour", "name", "end", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "example", "2020-03-06T19:00:00Z" })]
            public void setEnd(Instant end)
            {
                this.endValue = end;
            }

            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "zoneId" })]
            [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The zoneId of the Opening Hour", "name", "zoneId", "implementation", new object[] { (byte)99, "Ljava/lang/String, IKVM/OpenJDK/Core, Version=8/1/5717/0, Culture=neutral, PublicKeyToken=13235d27fcbfff58;" }, "example", "UTC", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
            public void setZoneId(ZoneId zoneId)
            {
                this.zoneValue = zoneId;
            }

            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isPreffered" })]
            [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The isPreffered boolean. If an Opening Hour is preffered the Optimizer will try to visit the node inside this Opening Hour. By default, the first Openinghour of a node is the preffered opening hour.", "name", "isPreffered", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "nullable", true, "defaultValue", "false", "example", "false" })]
            public void setIsPreffered(bool isPreffered)
            {
                this.prefferedValue = isPreffered;
                this.isPrefferedIsSet = true;
            }

            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "serviceHoursOffsets" })]
            [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The serviceHoursOffsets", "name", "serviceHoursOffsets", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
            public void setServiceHoursOffsets(List serviceHoursOffsets)
            {
                this.serviceOffsetsValue = serviceHoursOffsets;
                // The flag tracks non-null, not whether the property was present. An explicit JSON
                // null therefore counts as unset.
                this.serviceHoursOffsetsIsSet = null != serviceHoursOffsets;
            }

            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isSoloAccessHours" })]
            [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The isSoloAccessHours", "name", "isSoloAccessHours", "nullable", true, "defaultValue", "false", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
            public void setIsSoloAccessHours(bool isSoloAccessHours)
            {
                this.soloAccessValue = isSoloAccessHours;
                this.isSoloAccessHoursIsSet = true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)] public override Instant begin()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)] public override Instant end()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)] public override ZoneId zoneId()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)] public override bool isPreffered()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)] public override List serviceHoursOffsets()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)] public override bool isSoloAccessHours()
            {
                throw new java.lang.UnsupportedOperationException();
            }
        }

        /// <summary>
        /// Builds instances of type <seealso cref="OpeningHours OpeningHours"/>. Initialize attributes and then invoke the <seealso cref="build()"/> method to create an
        /// immutable instance.
        /// <para>{@code Builder} is not thread-safe and generally should not be stored in a field or collection,
        /// but instead used immediately to create instances.</para>
        /// </summary>
        public sealed class Builder : BeginBuildStage, BuildFinal, EndBuildStage, ZoneIdBuildStage
        {
            /// <summary>
            /// The INIT and OPT masks reuse the same bit values, but they live in separate words:
            /// initBits for required attributes and optBits for optional ones.
            /// </summary>
            private const long INIT_BIT_BEGIN = 0x1L;
            private const long INIT_BIT_END = 0x2L;
            private const long INIT_BIT_ZONE_ID = 0x4L;
            private const long OPT_BIT_IS_PREFFERED = 0x1L;
            private const long OPT_BIT_SERVICE_HOURS_OFFSETS = 0x2L;
            private const long OPT_BIT_IS_SOLO_ACCESS_HOURS = 0x4L;
            /// <summary>
            /// initBits starts at 0x7, meaning all three required attributes are still missing.
            /// Setting one clears its bit, so 0 means build may proceed. For example, after begin
            /// and zoneId only, initBits is 0x2, and only end is reported as missing.
            /// </summary>
            private long initBits;
            private long optBits;
            [Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] private Instant beginValue;
            [Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] private Instant endValue;
            [Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] private ZoneId zoneValue;
            private bool prefferedValue;
            [Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] private List serviceOffsetsValue;
            private bool soloAccessValue;

            internal static Instant GetBeginValue(Builder builder)
            {
                return builder.beginValue;
            }

            internal static Instant GetEndValue(Builder builder)
            {
                return builder.endValue;
            }

            internal static ZoneId GetZoneValue(Builder builder)
            {
                return builder.zoneValue;
            }

            [MethodImpl(MethodImplOptions.NoInlining)] internal static bool HasPrefferedSet(Builder builder)
            {
                return builder.isPrefferedIsSet();
            }

            internal static bool GetPrefferedValue(Builder builder)
            {
                return builder.prefferedValue;
            }

            [MethodImpl(MethodImplOptions.NoInlining)] internal static bool HasServiceOffsetsSet(Builder builder)
            {
                return builder.serviceHoursOffsetsIsSet();
            }

            internal static List GetServiceOffsetsValue(Builder builder)
            {
                return builder.serviceOffsetsValue;
            }

            [MethodImpl(MethodImplOptions.NoInlining)] internal static bool HasSoloAccessSet(Builder builder)
            {
                return builder.isSoloAccessHoursIsSet();
            }

            internal static bool GetSoloAccessValue(Builder builder)
            {
                return builder.soloAccessValue;
            }

            /// <param name="begin"> The value for {@link AbstractOptimizationConfig.AbstractOpeningHours#begin() begin} attribute </param>
            /// <returns> {@code this} builder for use in a chained invocation </returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "begin" })]
            public Builder begin(Instant begin)
            {
                // A second call to any setter throws IllegalStateException naming the attribute,
                // even when the value is the same.
                checkNotIsSet(beginIsSet(), "begin");
                // A null value throws NullPointerException before any bit changes, so the builder
                // remains usable for a retry.
                this.beginValue = (Instant) Objects.requireNonNull(begin, "begin");
                initBits &= ~INIT_BIT_BEGIN;
                return this;
            }

            /// <returns> An immutable instance of OpeningHours </returns>
            /// <exception cref="java.lang.IllegalStateException"> if any required attributes are missing </exception>
            [MethodImpl(MethodImplOptions.NoInlining)] public OpeningHours build()
            {
                // Required attributes are checked before the instance is constructed. This is what
                // allows the constructor to read the builder's fields without null checks.
                checkRequiredAttributes();
                return OpeningHours.ValidateBuilt(new OpeningHours(this));
            }

            /// <param name="end"> The value for {@link AbstractOptimizationConfig.AbstractOpeningHours#end() end} attribute </param>
            /// <returns> {@code this} builder for use in a chained invocation </returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "end" })]
            public Builder end(Instant end)
            {
                checkNotIsSet(endIsSet(), "end");
                this.endValue = (Instant) Objects.requireNonNull(end, "end");
                initBits &= ~INIT_BIT_END;
                return this;
            }

            /// <param name="isPreffered"> The value for {@link AbstractOptimizationConfig.AbstractOpeningHours#isPreffered() isPreffered} attribute </param>
            /// <returns> {@code this} builder for use in a chained invocation </returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isPreffered" })]
            public Builder isPreffered(bool isPreffered)
            {
                checkNotIsSet(isPrefferedIsSet(), "isPreffered");
                this.prefferedValue = isPreffered;
                optBits |= OPT_BIT_IS_PREFFERED;
                return this;
            }

            /// <param name="isSoloAccessHours"> The value for {@link AbstractOptimizationConfig.AbstractOpeningHours#isSoloAccessHours() isSoloAccessHours} attribute </param>
            /// <returns> {@code this} builder for use in a chained invocation </returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isSoloAccessHours" })]
            public Builder isSoloAccessHours(bool isSoloAccessHours)
            {
                checkNotIsSet(isSoloAccessHoursIsSet(), "isSoloAccessHours");
                this.soloAccessValue = isSoloAccessHours;
                optBits |= OPT_BIT_IS_SOLO_ACCESS_HOURS;
                return this;
            }

            /// <param name="serviceHoursOffsets"> The value for {@link AbstractOptimizationConfig.AbstractOpeningHours#serviceHoursOffsets() serviceHoursOffsets} attribute </param>
            /// <returns> {@code this} builder for use in a chained invocation </returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "serviceHoursOffsets" })]
            public Builder serviceHoursOffsets(List serviceHoursOffsets)
            {
                checkNotIsSet(serviceHoursOffsetsIsSet(), "serviceHoursOffsets");
                this.serviceOffsetsValue = (List) Objects.requireNonNull(serviceHoursOffsets, "serviceHoursOffsets");
                optBits |= OPT_BIT_SERVICE_HOURS_OFFSETS;
                return this;
            }

            /// <param name="zoneId"> The value for {@link AbstractOptimizationConfig.AbstractOpeningHours#zoneId() zoneId} attribute </param>
            /// <returns> {@code this} builder for use in a chained invocation </returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "zoneId" })]
            public Builder zoneId(ZoneId zoneId)
            {
                checkNotIsSet(zoneIdIsSet(), "zoneId");
                this.zoneValue = (ZoneId) Objects.requireNonNull(zoneId, "zoneId");
                initBits &= ~INIT_BIT_ZONE_ID;
                return this;
            }

            /// <summary>
            /// Creates a builder for <seealso cref="OpeningHours OpeningHours"/>.
            /// <pre>
            /// OpeningHours.builder()
            ///    .begin(java.time.Instant) // required <seealso cref="AbstractOptimizationConfig.AbstractOpeningHours.begin() begin"/>
            ///    .end(java.time.Instant) // required <seealso cref="AbstractOptimizationConfig.AbstractOpeningHours.end() end"/>
            ///    .zoneId(java.time.ZoneId) // required <seealso cref="AbstractOptimizationConfig.AbstractOpeningHours.zoneId() zoneId"/>
            ///    .isPreffered(boolean) // optional <seealso cref="AbstractOptimizationConfig.AbstractOpeningHours.isPreffered() isPreffered"/>
            ///    .serviceHoursOffsets(List&lt;com.draravan.jopt.config.types.LongLongPair&gt;) // optional <seealso cref="AbstractOptimizationConfig.AbstractOpeningHours.serviceHoursOffsets() serviceHoursOffsets"/>
            ///    .isSoloAccessHours(boolean) // optional <seealso cref="AbstractOptimizationConfig.AbstractOpeningHours.isSoloAccessHours() isSoloAccessHours"/>
            ///    .build();
            /// </pre>
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)] internal Builder()
            {
                // This sets one bit for each of begin, end and zoneId.
                initBits = 0x7L;
            }

            /// Returns a value indicating whether the begin attribute has been set.
            private bool beginIsSet()
            {
                return (initBits & INIT_BIT_BEGIN) == 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)] private static void checkNotIsSet(bool isSet, string name)
            {
                if (isSet)
                {
                    throw new java.lang.IllegalStateException("Builder of OpeningHours is strict, attribute is already set: " + name);
                }
            }

            /// <summary>
            /// Validates that the immutable can be built.
            /// Does not check for or warn about undefined non-required attributes. </summary>
            /// <exception cref="java.lang.IllegalStateException"> if any required attributes are missing </exception>
            [MethodImpl(MethodImplOptions.NoInlining)] private void checkRequiredAttributes()
            {
                if (initBits != 0)
                {
                    throw new java.lang.IllegalStateException(formatRequiredAttributesMessage());
                }
            }

            /// Returns a value indicating whether the end attribute has been set.
            private bool endIsSet()
            {
                return (initBits & INIT_BIT_END) == 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)] private string formatRequiredAttributesMessage()
            {
                // Missing names are always listed in the fixed order begin, end, zoneId, so the
                // message does not depend on the order the setters were called in.
                java.util.ArrayList attributes = new java.util.ArrayList();
                if (!beginIsSet())
                {
                    attributes.add("begin");
                }
                if (!endIsSet())
                {
                    attributes.add("end");
                }
                if (!zoneIdIsSet())
                {
                    attributes.add("zoneId");
                }
                return new java.lang.StringBuilder().append("Cannot build OpeningHours, some of required attributes are not set ").append((object) attributes).toString();
            }

            /// Returns a value indicating whether the isPreffered attribute has been set.
            private bool isPrefferedIsSet()
            {
                return (optBits & OPT_BIT_IS_PREFFERED) != 0;
            }

            /// Returns a value indicating whether the isSoloAccessHours attribute has been set.
            private bool isSoloAccessHoursIsSet()
            {
                return (optBits & OPT_BIT_IS_SOLO_ACCESS_HOURS) != 0;
            }

            /// Returns a value indicating whether the serviceHoursOffsets attribute has been set.
            private bool serviceHoursOffsetsIsSet()
            {
                return (optBits & OPT_BIT_SERVICE_HOURS_OFFSETS) != 0;
            }

            /// Returns a value indicating whether the zoneId attribute has been set.
            private bool zoneIdIsSet()
            {
                return (initBits & INIT_BIT_ZONE_ID) == 0;
            }

            /// <summary>
            /// These Chain methods return the narrower stage interfaces, which forces the order
            /// begin, end, zoneId, and only then the optional values or build. They all delegate to
            /// the plain setters, so the strictness and null rules still apply.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "begin" })]
            public EndBuildStage ChainBegin(Instant begin)
            {
                return this.begin(begin);
            }

            [MethodImpl(MethodImplOptions.NoInlining), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "end" })]
            public ZoneIdBuildStage ChainEnd(Instant end)
            {
                return this.end(end);
            }

            [MethodImpl(MethodImplOptions.NoInlining), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "zoneId" })]
            public BuildFinal ChainZoneId(ZoneId zoneId)
            {
                return this.zoneId(zoneId);
            }

            [MethodImpl(MethodImplOptions.NoInlining), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isSoloAccessHours" })]
            public BuildFinal ChainSoloAccessHours(bool isSoloAccessHours)
            {
                return this.isSoloAccessHours(isSoloAccessHours);
            }

            [MethodImpl(MethodImplOptions.NoInlining), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "serviceHoursOffsets" })]
            public BuildFinal ChainServiceHoursOffsets(List serviceHoursOffsets)
            {
                return this.serviceHoursOffsets(serviceHoursOffsets);
            }

            [MethodImpl(MethodImplOptions.NoInlining), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isPreffered" })]
            public BuildFinal ChainPreffered(bool isPreffered)
            {
                return this.isPreffered(isPreffered);
            }

            /// <summary>
            /// These explicit interface implementations map each stage call onto the Chain methods.
            /// As a result, a caller holding only a stage type can reach only the next step.
            /// </summary>
            EndBuildStage BeginBuildStage.begin(Instant begin)
            {
                return ChainBegin(begin);
            }

            BuildFinal BuildFinal.isPreffered(bool isPreffered)
            {
                return ChainPreffered(isPreffered);
            }

            BuildFinal BuildFinal.serviceHoursOffsets(List serviceHoursOffsets)
            {
                return ChainServiceHoursOffsets(serviceHoursOffsets);
            }

            BuildFinal BuildFinal.isSoloAccessHours(bool isSoloAccessHours)
            {
                return ChainSoloAccessHours(isSoloAccessHours);
            }

            ZoneIdBuildStage EndBuildStage.end(Instant end)
            {
                return ChainEnd(end);
            }

            BuildFinal ZoneIdBuildStage.zoneId(ZoneId zoneId)
            {
                return ChainZoneId(zoneId);
            }
        }

        /// <summary>
        /// Lazily initialized computed state.
        /// </summary>
        internal sealed class InitShim
        {
            private sbyte isPrefferedBuildStage;
            private bool prefferedValue;
            private sbyte serviceHoursOffsetsBuildStage;
            private List serviceOffsetsValue;
            private sbyte isSoloAccessHoursBuildStage;
            private bool soloAccessValue;
            private readonly OpeningHours owner;

            [MethodImpl(MethodImplOptions.NoInlining)] internal bool isPreffered()
            {
                // Meeting the initializing state means the default for this attribute has,
                // directly or indirectly, asked for itself again.
                if (isPrefferedBuildStage == STAGE_INITIALIZING)
                {
                    throw new java.lang.IllegalStateException(formatInitCycleMessage());
                }
                if (isPrefferedBuildStage == STAGE_UNINITIALIZED)
                {
                    // The state is marked initializing before the base default is called, so that
                    // re-entry can be detected. If the default throws, the state stays
                    // initializing; the exception then leaves the constructor and the instance is
                    // abandoned.
                    isPrefferedBuildStage = STAGE_INITIALIZING;
                    prefferedValue = OpeningHours.GetBasePreffered(owner);
                    isPrefferedBuildStage = STAGE_INITIALIZED;
                }
                return prefferedValue;
            }

            /// <summary>
            /// This stores a value explicitly set on the builder and marks it initialized, so the
            /// base default is never consulted for it.
            /// </summary>
            internal void isPreffered(bool isPreffered)
            {
                prefferedValue = isPreffered;
                isPrefferedBuildStage = STAGE_INITIALIZED;
            }

            [MethodImpl(MethodImplOptions.NoInlining)] internal bool isSoloAccessHours()
            {
                if (isSoloAccessHoursBuildStage == STAGE_INITIALIZING)
                {
                    throw new java.lang.IllegalStateException(formatInitCycleMessage());
                }
                if (isSoloAccessHoursBuildStage == STAGE_UNINITIALIZED)
                {
                    isSoloAccessHoursBuildStage = STAGE_INITIALIZING;
                    soloAccessValue = OpeningHours.GetBaseSoloAccessHours(owner);
                    isSoloAccessHoursBuildStage = STAGE_INITIALIZED;
                }
                return soloAccessValue;
            }

            internal void isSoloAccessHours(bool isSoloAccessHours)
            {
                soloAccessValue = isSoloAccessHours;
                isSoloAccessHoursBuildStage = STAGE_INITIALIZED;
            }

            [MethodImpl(MethodImplOptions.NoInlining)] internal List serviceHoursOffsets()
            {
                if (serviceHoursOffsetsBuildStage == STAGE_INITIALIZING)
                {
                    throw new java.lang.IllegalStateException(formatInitCycleMessage());
                }
                if (serviceHoursOffsetsBuildStage == STAGE_UNINITIALIZED)
                {
                    serviceHoursOffsetsBuildStage = STAGE_INITIALIZING;
                    // A null default is rejected here with NullPointerException. This keeps
                    // serviceOffsetsValue non-null, which equalTo and hashCode rely on.
                    serviceOffsetsValue = (List) Objects.requireNonNull(OpeningHours.GetBaseServiceHoursOffsets(owner), "serviceHoursOffsets");
                    serviceHoursOffsetsBuildStage = STAGE_INITIALIZED;
                }
                return serviceOffsetsValue;
            }

            internal void serviceHoursOffsets(List serviceHoursOffsets)
            {
                serviceOffsetsValue = serviceHoursOffsets;
                serviceHoursOffsetsBuildStage = STAGE_INITIALIZED;
            }

            [MethodImpl(MethodImplOptions.NoInlining)] internal InitShim(OpeningHours owner)
            {
                this.owner = owner;
                isPrefferedBuildStage = STAGE_UNINITIALIZED;
                serviceHoursOffsetsBuildStage = STAGE_UNINITIALIZED;
                isSoloAccessHoursBuildStage = STAGE_UNINITIALIZED;
            }

            /// <summary>
            /// This lists only the attributes that are currently in the initializing state, meaning
            /// those involved in the cycle.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)] private string formatInitCycleMessage()
            {
                java.util.ArrayList attributes = new java.util.ArrayList();
                if (isPrefferedBuildStage == STAGE_INITIALIZING)
                {
                    attributes.add("isPreffered");
                }
                if (serviceHoursOffsetsBuildStage == STAGE_INITIALIZING)
                {
                    attributes.add("serviceHoursOffsets");
                }
                if (isSoloAccessHoursBuildStage == STAGE_INITIALIZING)
                {
                    attributes.add("isSoloAccessHours");
                }
                return new java.lang.StringBuilder().append("Cannot build OpeningHours, attribute initializers form cycle ").append((object) attributes).toString();
            }
        }

        // These stage interfaces are the only view builder() exposes: begin, then end, then
        // zoneId. Only after that are the optional setters and build available.
        public interface BeginBuildStage
        {
            EndBuildStage begin(Instant begin);
        }

        public interface BuildFinal
        {
            OpeningHours build();
            BuildFinal isPreffered(bool isPreffered);
            BuildFinal serviceHoursOffsets(List serviceHoursOffsets);
            BuildFinal isSoloAccessHours(bool isSoloAccessHours);
        }

        public interface EndBuildStage
        {
            ZoneIdBuildStage end(Instant end);
        }

        public interface ZoneIdBuildStage
        {
            BuildFinal zoneId(ZoneId zoneId);
        }
    }
}
