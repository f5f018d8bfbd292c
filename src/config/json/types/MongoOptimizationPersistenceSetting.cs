/*
 * Holds an immutable set of five settings (a persistence flag, a secret string, an expiry Duration
 * and two strategy objects) that is read from and written to JSON through Jackson annotations.
 * Callers fill a strict Builder in which each attribute can be set at most once, and build()
 * passes that builder to the private constructor. The constructor routes every value through a
 * temporary InitShim: values set on the builder go in as ready, and any that were left unset are
 * derived on demand from the base class's own accessor, with a stage marker that catches
 * derivations depending on each other in a loop. While the shim exists the public accessors read
 * through it, and once the constructor drops it they read the final fields. JSON input lands in
 * the Json carrier through setters, fromJson copies only the present values into a Builder, and
 * the with* methods and copyOf make new instances or return the existing one when nothing would
 * change.
 */
namespace com.draravan.jopt.config.json.types
{
    using System;

    /// <summary>
    /// The annotations stack onto the one subclass of the shared abstract base; ignoreUnknown =
    /// true lets Jackson skip JSON keys that match none of the five properties instead of failing
    /// the whole read.
    /// </summary>
    [global::javax.annotation.ParametersAreNonnullByDefault]
    [global::javax.annotation.CheckReturnValue]
    [global::com.fasterxml.jackson.annotation.JsonIgnoreProperties(ignoreUnknown = true)]
    public sealed class MongoOptimizationPersistenceSetting : global::com.draravan.jopt.config.json.types.AbstractJSONConfig.AbstractMongoOptimizationPersistenceSetting
    {
        /// <summary>
        /// Final attribute values, each written exactly once by one of the two constructors and
        /// never changed afterwards; the public accessors return them once construction has
        /// finished.
        /// </summary>
        private readonly bool enablePersistenceValue;
        private readonly string secretValue;
        /// <summary>
        /// Along every shown construction path the builder, the shim and the with* methods reject
        /// null for expiry and both strategies, and equals and hashCode call methods on them
        /// directly on that basis.
        /// </summary>
        private readonly global::java.time.Duration expiryValue;
        private readonly OptimizationPersistenceStratgySetting optimizationStrategyValue;
        private readonly StreamPersistenceStratgySetting streamStrategyValue;

        /// <summary>
        /// Non-null only while the builder-based constructor runs, and null for the rest of the
        /// instance's life; volatile so each accessor reads the latest write. NonSerialized because
        /// it carries construction-time state only.
        /// </summary>
        [global::System.NonSerialized]
        private volatile InitShim initShim;

        /// <summary>
        /// Fills every field from the builder by way of the shim, so attributes the builder never
        /// received can still be derived, and a derivation that needs another attribute can get it,
        /// in whatever order the base-class defaults ask for them.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private MongoOptimizationPersistenceSetting(Builder builder)
        {
            // The shim is installed first so that any accessor called during a default's
            // derivation goes through it, instead of returning a field that has not been assigned
            // yet.
            this.initShim = new InitShim(this, (AccessMarker) null);
            // Full fence so the shim reference is in place before any value is pushed or derived.
            global::System.Threading.Thread.MemoryBarrier();
            // Each attribute that the builder's bit mask reports as set is pushed into the shim as
            // ready, so the later read returns that value without consulting the base-class
            // default.
            if (Builder.GetEnablePersistenceIsSet(builder))
            {
                this.initShim.enablePersistence(Builder.GetEnablePersistenceValue(builder));
            }

            if (Builder.GetSecretIsSet(builder))
            {
                this.initShim.secret(Builder.GetSecretValue(builder));
            }

            if (Builder.GetExpiryIsSet(builder))
            {
                this.initShim.expiry(Builder.GetExpiryValue(builder));
            }

            if (Builder.GetOptimizationStrategyIsSet(builder))
            {
                this.initShim.optimizationPersistenceStratgySetting(Builder.GetOptimizationStrategyValue(builder));
            }

            if (Builder.GetStreamStrategyIsSet(builder))
            {
                this.initShim.streamPersistenceStratgySetting(Builder.GetStreamStrategyValue(builder));
            }

            // Reading in this fixed order triggers derivation for any attribute left unset. A
            // default that asks for another attribute resolves that one first through the shim,
            // and a loop between defaults raises IllegalStateException that names each attribute
            // still in progress.
            this.enablePersistenceValue = this.initShim.enablePersistence();
            this.secretValue = this.initShim.secret();
            this.expiryValue = this.initShim.expiry();
            this.optimizationStrategyValue = this.initShim.optimizationPersistenceStratgySetting();
            this.streamStrategyValue = this.initShim.streamPersistenceStratgySetting();
            // Clearing the shim switches the public accessors over to the fields just written; the
            // fence after it makes that switch visible before the new instance is returned to
            // build().
            this.initShim = null;
            global::System.Threading.Thread.MemoryBarrier();
        }

        /// <summary>
        /// Used only by the with* methods, which pass all five values already checked. It stores
        /// them directly and performs no derivation and no null check of its own.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private MongoOptimizationPersistenceSetting(
            bool enablePersistence,
            string secret,
            global::java.time.Duration expiry,
            global::com.draravan.jopt.config.json.types.OptimizationPersistenceStratgySetting optimizationPersistenceStratgySetting,
            global::com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting streamPersistenceStratgySetting)
        {
            // The shim is set and cleared here without any value passing through it, because every
            // field is assigned directly from the arguments.
            this.initShim = new InitShim(this, (AccessMarker) null);
            this.enablePersistenceValue = enablePersistence;
            this.secretValue = secret;
            this.expiryValue = expiry;
            this.optimizationStrategyValue = optimizationPersistenceStratgySetting;
            this.streamStrategyValue = streamPersistenceStratgySetting;
            this.initShim = null;
            global::System.Threading.Thread.MemoryBarrier();
        }

        /// <summary>
        /// Each call returns a fresh, empty Builder with no bits set; the null marker argument only
        /// selects the internal constructor overload.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Builder builder()
        {
            return new Builder((AccessMarker) null);
        }
        /// <summary>
        /// Compares all five attributes by value: the flag with ==, the secret by string equality
        /// and the other three through their own equals. The int argument is ignored, and another
        /// must be non-null, which equals ensures before calling this.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool equalTo(
            int _unused,
            MongoOptimizationPersistenceSetting another)
        {
            return this.enablePersistenceValue == another.enablePersistenceValue &&
                global::java.lang.String.instancehelper_equals(this.secretValue, another.secretValue) &&
                this.expiryValue.equals(another.expiryValue) &&
                this.optimizationStrategyValue.equals(another.optimizationStrategyValue) &&
                this.streamStrategyValue.equals(another.streamStrategyValue);
        }
        /// <summary>Returns the value of the <code>enablePersistence</code> attribute</summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::com.fasterxml.jackson.annotation.JsonProperty("enablePersistence")]
        [global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The enablePersistence", "name", "enablePersistence", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
        public override bool enablePersistence()
        {
            // While the builder-based constructor is still running the shim is present and
            // supplies the value, deriving it if needed; once construction ends the shim is null
            // and the stored field is returned.
            var shim = this.initShim;
            return (object)shim != null
                ? shim.enablePersistence()
                : this.enablePersistenceValue;
        }
        /// <summary>Returns the value of the <code>secret</code> attribute</summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::com.fasterxml.jackson.annotation.JsonProperty("secret")]
        [global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The secret that encrypts the result. If empty, no encryption is assigned. Important: Metadata and stream information like progress is always saved as decrypted clear text. Attention: The secret is not saved by DRARAVAN evolutions. If you loose the secret, the file CAN NOT be restored.", "name", "secret", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
        public override string secret()
        {
            // Same routing as enablePersistence; on the shim path a derived secret is checked for
            // null before it is cached.
            var shim = this.initShim;
            return (object)shim != null
                ? shim.secret()
                : this.secretValue;
        }
        /// <summary>Returns the value of the <code>expiry</code> attribute</summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::com.fasterxml.jackson.annotation.JsonProperty("expiry")]
        [global::com.fasterxml.jackson.annotation.JsonFormat(shape = global::com.fasterxml.jackson.annotation.JsonFormat.Shape.STRING)]
        [global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The document will be automatically deleted after this duration. The default value is 48 hours.", "name", "expiry", "implementation", new object[] { (byte)99, "Ljava/lang/String, IKVM/OpenJDK/Core, Version=8/1/5717/0, Culture=neutral, PublicKeyToken=13235d27fcbfff58;" }, "example", "PT48H", "required", false })]
        public override global::java.time.Duration expiry()
        {
            // JsonFormat with shape STRING makes Jackson write the Duration as a string; the value
            // comes from the shim or the field in the same way as the other accessors.
            var shim = this.initShim;
            return (object)shim != null
                ? shim.expiry()
                : this.expiryValue;
        }
        /// <summary>Returns the value of the <code>optimizationPersistenceStratgySetting</code> attribute</summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::com.fasterxml.jackson.annotation.JsonProperty("optimizationPersistenceStratgySetting")]
        [global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The optimizationPersistenceStratgySetting", "name", "optimizationPersistenceStratgySetting", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
        public override OptimizationPersistenceStratgySetting optimizationPersistenceStratgySetting()
        {
            // Same shim-or-field routing; a derived strategy value is null-checked inside the
            // shim.
            var shim = this.initShim;
            return (object)shim != null
                ? shim.optimizationPersistenceStratgySetting()
                : this.optimizationStrategyValue;
        }
        /// <summary>Returns the value of the <code>streamPersistenceStratgySetting</code> attribute</summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::com.fasterxml.jackson.annotation.JsonProperty("streamPersistenceStratgySetting")]
        [global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The streamPersistenceStratgySetting", "name", "streamPersistenceStratgySetting", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
        public override StreamPersistenceStratgySetting streamPersistenceStratgySetting()
        {
            // Same shim-or-field routing as the other four accessors.
            var shim = this.initShim;
            return (object)shim != null
                ? shim.streamPersistenceStratgySetting()
                : this.streamStrategyValue;
        }
        /// 
        /// <returns>A modified copy of the <code>this</code> object</returns>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MongoOptimizationPersistenceSetting withEnablePersistence(bool value)
        {
            // Returns this when the flag already matches, so repeating the same value allocates
            // nothing; otherwise the other four fields are copied unchanged into a new instance.
            if (this.enablePersistenceValue == value) return this;
            return new global::com.draravan.jopt.config.json.types.MongoOptimizationPersistenceSetting(
                value,
                this.secretValue,
                this.expiryValue,
                this.optimizationStrategyValue,
                this.streamStrategyValue);
        }
        /// 
        /// <returns>A modified copy of the <code>this</code> object</returns>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MongoOptimizationPersistenceSetting withSecret(string value)
        {
            // Null is refused with NullPointerException before the comparison; a string equal to
            // the current one, even a distinct object, returns this.
            string newValue = (string)global::java.util.Objects.requireNonNull(value, "secret");
            if (global::java.lang.String.instancehelper_equals(this.secretValue, newValue)) return this;
            return new global::com.draravan.jopt.config.json.types.MongoOptimizationPersistenceSetting(
                this.enablePersistenceValue,
                newValue,
                this.expiryValue,
                this.optimizationStrategyValue,
                this.streamStrategyValue);
        }
        /// 
        /// <returns>A modified copy of the <code>this</code> object</returns>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MongoOptimizationPersistenceSetting withExpiry(global::java.time.Duration value)
        {
            // Compares by reference only, so an equal Duration held in a different object still
            // produces a new instance. A null argument fails this check and is then refused by
            // requireNonNull.
            if (object.ReferenceEquals(this.expiryValue, value)) return this;
            global::java.time.Duration newValue = (global::java.time.Duration)global::java.util.Objects.requireNonNull(value, "expiry");
            return new global::com.draravan.jopt.config.json.types.MongoOptimizationPersistenceSetting(
                this.enablePersistenceValue,
                this.secretValue,
                newValue,
                this.optimizationStrategyValue,
                this.streamStrategyValue);
        }
        /// 
        /// <returns>A modified copy of the <code>this</code> object</returns>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MongoOptimizationPersistenceSetting withOptimizationPersistenceStratgySetting(OptimizationPersistenceStratgySetting value)
        {
            // Reference comparison as in withExpiry: only the very same strategy object returns
            // this, and null is refused with NullPointerException.
            if (object.ReferenceEquals(this.optimizationStrategyValue, value)) return this;
            global::com.draravan.jopt.config.json.types.OptimizationPersistenceStratgySetting newValue = (global::com.draravan.jopt.config.json.types.OptimizationPersistenceStratgySetting)global::java.util.Objects.requireNonNull(value, "optimizationPersistenceStratgySetting");
            return new global::com.draravan.jopt.config.json.types.MongoOptimizationPersistenceSetting(
                this.enablePersistenceValue,
                this.secretValue,
                this.expiryValue,
                newValue,
                this.streamStrategyValue);
        }
        /// 
        /// <returns>A modified copy of the <code>this</code> object</returns>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MongoOptimizationPersistenceSetting withStreamPersistenceStratgySetting(StreamPersistenceStratgySetting value)
        {
            // Reference comparison as in withExpiry; any distinct non-null object yields a copy
            // with only the stream strategy replaced.
            if (object.ReferenceEquals(this.streamStrategyValue, value)) return this;
            global::com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting newValue = (global::com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting)global::java.util.Objects.requireNonNull(value, "streamPersistenceStratgySetting");
            return new global::com.draravan.jopt.config.json.types.MongoOptimizationPersistenceSetting(
                this.enablePersistenceValue,
                this.secretValue,
                this.expiryValue,
                this.optimizationStrategyValue,
                newValue);
        }
        /// 
        /// <returns><code>true</code> if {@code this} is equal to {@code another} instance</returns>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool equals([javax.annotation.NullableAttribute] object another)
        {
            // An identity check comes first. Otherwise only an instance of this exact sealed type
            // can be equal, so a Json carrier or another implementation of the shared base never
            // equals this one, even with the same values.
            if ((object)this == another) return true;
            return another is MongoOptimizationPersistenceSetting && this.equalTo(
                0,
                (MongoOptimizationPersistenceSetting)another);
        }
        /// 
        /// <returns>A computed hashcode value</returns>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            // Each step computes h = 33*h + attributeHash, because h + (h << 5) is 33*h; overflow
            // wraps in C#'s default unchecked context. With enablePersistence true,
            // Booleans.hashCode gives 1231, so the first step yields 5381*33 + 1231 = 178804, and
            // that becomes the base for the secret's step.
            int h = 5381;
            h += (h << 5) + global::com.google.common.primitives.Booleans.hashCode(this.enablePersistenceValue);
            h += (h << 5) + global::java.lang.String.instancehelper_hashCode(this.secretValue);
            h += (h << 5) + this.expiryValue.hashCode();
            h += (h << 5) + this.optimizationStrategyValue.hashCode();
            h += (h << 5) + this.streamStrategyValue.hashCode();
            return h;
        }
        /// 
        /// <returns>A string representation of the instance for debugging purposes.</returns>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string toString()
        {
            // Produces text of the form MongoOptimizationPersistenceSetting{enablePersistence=...,
            // secret=..., ...}; omitNullValues leaves out any attribute whose value is null.
            return global::com.google.common.@base.MoreObjects.toStringHelper("MongoOptimizationPersistenceSetting").omitNullValues().@add("enablePersistence", this.enablePersistenceValue).@add("secret", (object)this.secretValue).@add("expiry", (object)this.expiryValue).@add("optimizationPersistenceStratgySetting", (object)this.optimizationStrategyValue).@add("streamPersistenceStratgySetting", (object)this.streamStrategyValue).toString();
        }

        /// <summary>
        /// With Jackson's DELEGATING creator mode, the JSON object is first bound to a Json carrier
        /// through its annotated setters, and that carrier is then passed here to produce the real
        /// instance.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Obsolete]
        [global::com.fasterxml.jackson.annotation.JsonCreator(mode = global::com.fasterxml.jackson.annotation.JsonCreator.Mode.DELEGATING)]
        internal static MongoOptimizationPersistenceSetting fromJson(Json json)
        {
            // Only attributes that the carrier flagged as present are forwarded, so keys that are
            // absent or null leave the builder unset, and the constructor falls back to the
            // base-class default for them.
            MongoOptimizationPersistenceSetting.Builder builder = MongoOptimizationPersistenceSetting.builder();
            if (json.enablePersistenceIsSet)
            {
                builder.enablePersistence(json.enablePersistenceValue);
            }

            if (json.secretIsSet)
            {
                builder.secret(json.secretValue);
            }

            if (json.expiryIsSet)
            {
                builder.expiry(json.expiryValue);
            }

            if (json.optimizationPersistenceStratgySettingIsSet)
            {
                builder.optimizationPersistenceStratgySetting(json.optimizationStrategyValue);
            }

            if (json.streamPersistenceStratgySettingIsSet)
            {
                builder.streamPersistenceStratgySetting(json.streamStrategyValue);
            }

            // Building can throw IllegalStateException when the derivations of missing attributes
            // form a cycle, and NullPointerException when a derived default is null.
            return builder.build();
        }
        /// <summary>
        /// Создает и возвращает новый объект конфигурации MongoOptimizationPersistenceSetting
        /// на основе предоставленных данных. Если выделенные значения уже принадлежат
        /// типу MongoOptimizationPersistenceSetting, возвращается исходный объект. В противном
        /// случае создается новый объект с установленными значениями.
        /// </summary>
        /// <param name="_param">абстрактный объект, используемый для создания MongoOptimizationPersistenceSetting.</param>
        /// <returns>Объект MongoOptimizationPersistenceSetting, созданный или скопированный из вход.</returns>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static MongoOptimizationPersistenceSetting copyOf(AbstractJSONConfig.AbstractMongoOptimizationPersistenceSetting _param)
        {
            // An instance of this type is already immutable, so it is returned as it is without
            // copying.
            if (_param is MongoOptimizationPersistenceSetting)
            {
                return (MongoOptimizationPersistenceSetting)_param;
            }
            // Any other implementation is read through its five accessors and rebuilt with the
            // strict builder; a null from any accessor makes the matching builder setter throw
            // NullPointerException.
            return MongoOptimizationPersistenceSetting.builder().enablePersistence(_param.enablePersistence()).secret(_param.secret()).expiry(_param.expiry()).optimizationPersistenceStratgySetting(_param.optimizationPersistenceStratgySetting()).streamPersistenceStratgySetting(_param.streamPersistenceStratgySetting()).build();
        }

        /// <summary>
        /// Static bridge that lets InitShim reach the base-class default for enablePersistence on
        /// its owner; the four Read* methods below do the same for their own attributes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ReadPersistenceEnabled(MongoOptimizationPersistenceSetting _this)
        {
            return _this.BaseEnablePersistence();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ReadSecret(MongoOptimizationPersistenceSetting _this)
        {
            return _this.BaseSecret();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::java.time.Duration ReadExpiry(MongoOptimizationPersistenceSetting _this)
        {
            return _this.BaseExpiry();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static OptimizationPersistenceStratgySetting ReadOptimizationStrategy(MongoOptimizationPersistenceSetting _this)
        {
            return _this.BaseOptimizationStrategy();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static StreamPersistenceStratgySetting ReadStreamStrategy(MongoOptimizationPersistenceSetting _this)
        {
            return _this.BaseStreamStrategy();
        }

        /// <summary>
        /// Constructor reached from Builder.build(). The marker argument is always passed as null
        /// and only tells this overload apart from the private one.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal MongoOptimizationPersistenceSetting(Builder builder, AccessMarker _unused)
            : this(builder)
        {

        }

        /// <summary>
        /// These call the base class's own implementation rather than this class's overrides.
        /// Calling an override here would go back into the shim, find the attribute still in
        /// progress and raise a cycle error instead of computing a default.
        /// </summary>
        internal bool BaseEnablePersistence()
        {
            return base.enablePersistence();
        }

        internal string BaseSecret()
        {
            return base.secret();
        }

        internal global::java.time.Duration BaseExpiry()
        {
            return base.expiry();
        }

        internal OptimizationPersistenceStratgySetting BaseOptimizationStrategy()
        {
            return base.optimizationPersistenceStratgySetting();
        }

        internal StreamPersistenceStratgySetting BaseStreamStrategy()
        {
            return base.streamPersistenceStratgySetting();
        }

        /// <summary>Builds instances of type <see cref="MongoOptimizationPersistenceSetting"/> initialized with attribute values.
        /// </summary>
        public sealed class Builder : java.lang.Object
        {
            /// <summary>
            /// Reached only through builder(); the null marker selects this overload over the
            /// private parameterless constructor.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal Builder(MongoOptimizationPersistenceSetting.AccessMarker _unused)
                : this()
            {

            }
            /// <summary>
            /// One bit per attribute in optBits records which setters have run. For example, after
            /// secret and expiry optBits is 2 | 4 = 6, so expiryIsSet sees 6 &amp; 4 = 4 and
            /// reports true, while enablePersistenceIsSet sees 6 &amp; 1 = 0 and reports false.
            /// </summary>
            private const long OPT_BIT_ENABLE_PERSISTENCE = 1L;
            private const long OPT_BIT_SECRET = 2L;
            private const long OPT_BIT_EXPIRY = 4L;
            private const long OPT_BIT_OPTIMIZATION_PERSISTENCE_STRATGY_SETTING = 8L;
            private const long OPT_BIT_STREAM_PERSISTENCE_STRATGY_SETTING = 16L;
            /// <summary>
            /// Starts at zero, meaning no attribute is set; bits are only ever added, never
            /// cleared, so a builder cannot be reset for reuse.
            /// </summary>
            private long optBits;
            
            /// <summary>
            /// Stays false until enablePersistence is called; the outer constructor reads it only
            /// when the matching bit is present, so the default false is never mistaken for a
            /// chosen value.
            /// </summary>
            private bool enablePersistenceValue;

            /// <summary>
            /// Marked nullable because it stays null until secret() is called; the setter itself
            /// refuses null, so once the bit is set the value is non-null.
            /// </summary>
            [javax.annotation.Nullable]
            private string secretValue;

            [javax.annotation.Nullable]
            private global::java.time.Duration expiryValue;

            [javax.annotation.Nullable]
            private OptimizationPersistenceStratgySetting optimizationStrategyValue;

            [javax.annotation.Nullable]
            private StreamPersistenceStratgySetting streamStrategyValue;

            /// <summary>
            /// These static accessors give the outer constructor read access to the builder's
            /// private state. Each IsSet method tests the matching bit, and each Get*Value returns
            /// the raw field, which holds false or null unless it has been set.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool GetEnablePersistenceIsSet(MongoOptimizationPersistenceSetting.Builder _this)
            {
                return _this.enablePersistenceIsSet();
            }
            
            internal static bool GetEnablePersistenceValue(Builder _this)
            {
                return _this.enablePersistenceValue;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool GetSecretIsSet(MongoOptimizationPersistenceSetting.Builder _this)
            {
                return _this.secretIsSet();
            }
            
            internal static string GetSecretValue(Builder _this)
            {
                return _this.secretValue;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool GetExpiryIsSet(MongoOptimizationPersistenceSetting.Builder _this)
            {
                return _this.expiryIsSet();
            }
            
            internal static global::java.time.Duration GetExpiryValue(Builder _this)
            {
                return _this.expiryValue;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool GetOptimizationStrategyIsSet(MongoOptimizationPersistenceSetting.Builder _this)
            {
                return _this.optimizationPersistenceStratgySettingIsSet();
            }
            
            internal static OptimizationPersistenceStratgySetting GetOptimizationStrategyValue(Builder _this)
            {
                return _this.optimizationStrategyValue;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool GetStreamStrategyIsSet(MongoOptimizationPersistenceSetting.Builder _this)
            {
                return _this.streamPersistenceStratgySettingIsSet();
            }
            
            internal static StreamPersistenceStratgySetting GetStreamStrategyValue(Builder _this)
            {
                return _this.streamStrategyValue;
            }
            
            /// 
            /// <returns>An immutable instance of MongoOptimizationPersistenceSetting</returns>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public MongoOptimizationPersistenceSetting build()
            {
                // Each call creates a new instance from the builder's current values and leaves
                // the builder unchanged, so build can be called again on the same values.
                return new MongoOptimizationPersistenceSetting(this, (AccessMarker) null);
            }
            /// Initializes the value for the {@link MongoOptimizationPersistenceSetting#enablePersistence() enablePersistence} attribute.
            /// @param enablePersistence The value for enablePersistence
            /// @return {@code this} builder for use in a chained invocation
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::com.fasterxml.jackson.annotation.JsonProperty("enablePersistence")]
            public Builder enablePersistence(bool value)
            {
                // Strict: a second call for the same attribute throws IllegalStateException before
                // the stored value can be overwritten.
                checkNotIsSet(enablePersistenceIsSet(), "enablePersistence");
                this.enablePersistenceValue = value;
                optBits |= OPT_BIT_ENABLE_PERSISTENCE;
                return this;
            }
            
            /// Initializes the value for the {@link MongoOptimizationPersistenceSetting#secret() secret} attribute.
            /// <p>Attention: The secret is not saved. If you loose the secret, the file CAN NOT be restored.
            /// @param secret The value for secret
            /// @return {@code this} builder for use in a chained invocation
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::com.fasterxml.jackson.annotation.JsonProperty("secret")]
            public Builder secret(string value)
            {
                checkNotIsSet(secretIsSet(), "secret");
                // Null is refused with NullPointerException naming the attribute, and the bit is
                // set only after the value has passed that check.
                secretValue = (string)global::java.util.Objects.requireNonNull(value, "secret");
                optBits |= OPT_BIT_SECRET;
                return this;
            }
            
            /// Initializes the value for the {@link MongoOptimizationPersistenceSetting#expiry() expiry} attribute.
            /// <p>The document will be automatically deleted after this duration. The default value is 48 hours.
            /// @param expiry The value for expiry
            /// @return {@code this} builder for use in a chained invocation
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::com.fasterxml.jackson.annotation.JsonProperty("expiry")]
            [global::com.fasterxml.jackson.annotation.JsonFormat(shape = global::com.fasterxml.jackson.annotation.JsonFormat.Shape.STRING)]
            public Builder expiry(global::java.time.Duration value)
            {
                checkNotIsSet(expiryIsSet(), "expiry");
                // Same order as secret: a repeated call or a null value throws before either the
                // field or the bit changes.
                expiryValue = (global::java.time.Duration)global::java.util.Objects.requireNonNull(value, "expiry");
                optBits |= OPT_BIT_EXPIRY;
                return this;
            }
            
            /// Initializes the value for the {@link MongoOptimizationPersistenceSetting#optimizationPersistenceStratgySetting() optimizationPersistenceStratgySetting} attribute.
            /// @param optimizationPersistenceStratgySetting The value for optimizationPersistenceStratgySetting
            /// @return {@code this} builder for use in a chained invocation
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::com.fasterxml.jackson.annotation.JsonProperty("optimizationPersistenceStratgySetting")]
            public Builder optimizationPersistenceStratgySetting(global::com.draravan.jopt.config.json.types.OptimizationPersistenceStratgySetting value)
            {
                checkNotIsSet(optimizationPersistenceStratgySettingIsSet(), "optimizationPersistenceStratgySetting");
                // Repeat and null checks as for the other object-valued attributes, then bit 8 is
                // set.
                optimizationStrategyValue = (global::com.draravan.jopt.config.json.types.OptimizationPersistenceStratgySetting)global::java.util.Objects.requireNonNull(value, "optimizationPersistenceStratgySetting");
                optBits |= OPT_BIT_OPTIMIZATION_PERSISTENCE_STRATGY_SETTING;
                return this;
            }
            
            /// Initializes the value for the {@link MongoOptimizationPersistenceSetting#streamPersistenceStratgySetting() streamPersistenceStratgySetting} attribute.
            /// @param streamPersistenceStratgySetting The value for streamPersistenceStratgySetting
            /// @return {@code this} builder for use in a chained invocation
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::com.fasterxml.jackson.annotation.JsonProperty("streamPersistenceStratgySetting")]
            public Builder streamPersistenceStratgySetting(global::com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting value)
            {
                checkNotIsSet(streamPersistenceStratgySettingIsSet(), "streamPersistenceStratgySetting");
                // Repeat and null checks as for the other object-valued attributes, then bit 16 is
                // set.
                streamStrategyValue = (global::com.draravan.jopt.config.json.types.StreamPersistenceStratgySetting)global::java.util.Objects.requireNonNull(value, "streamPersistenceStratgySetting");
                optBits |= OPT_BIT_STREAM_PERSISTENCE_STRATGY_SETTING;
                return this;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private Builder()
            {
            }
            /// <summary>
            /// Throws when p is true, with the attribute name appended to a fixed message; for a
            /// second secret call the message ends in "attribute is already set: secret".
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static void checkNotIsSet(
                bool p,
                string name)
            {
                if (p)
                {
                    string text = java.lang.String.instancehelper_concat("Builder of MongoOptimizationPersistenceSetting is strict, attribute is already set: ", (string)name);
                    throw new global::java.lang.IllegalStateException(text);
                }
            }
            
            /// <summary>
            /// Each *IsSet helper masks optBits with its own bit, and a non-zero result means that
            /// setter has already run.
            /// </summary>
            private bool enablePersistenceIsSet()
            {
                return (this.optBits & OPT_BIT_ENABLE_PERSISTENCE) != 0;
            }
            
            private bool expiryIsSet()
            {
                return (this.optBits & OPT_BIT_EXPIRY) != 0;
            }
            
            private bool optimizationPersistenceStratgySettingIsSet()
            {
                return (this.optBits & OPT_BIT_OPTIMIZATION_PERSISTENCE_STRATGY_SETTING) != 0;
            }
            
            private bool secretIsSet()
            {
                return (this.optBits & OPT_BIT_SECRET) != 0;
            }
            
            private bool streamPersistenceStratgySettingIsSet()
            {
                return (this.optBits & OPT_BIT_STREAM_PERSISTENCE_STRATGY_SETTING) != 0;
            }
        }

        /// <summary>
        /// Its constructor throws, and the shown code only ever passes null of this type, so it
        /// serves purely to pick the internal constructor overloads.
        /// </summary>
        internal class AccessMarker : java.lang.Object
        {
            internal AccessMarker() { throw null; }
        }

        /// <summary>
        /// Mutable carrier that Jackson fills through the annotated setters; field auto-detection
        /// is turned off so only those setters bind. It never acts as a setting itself, and its
        /// accessor overrides throw UnsupportedOperationException.
        /// </summary>
        [global::com.fasterxml.jackson.annotation.JsonAutoDetect(fieldVisibility = global::com.fasterxml.jackson.annotation.JsonAutoDetect.Visibility.NONE)]
        [global::com.fasterxml.jackson.databind.annotation.JsonDeserialize]
        [global::System.Obsolete]
        internal sealed class Json : global::com.draravan.jopt.config.json.types.AbstractJSONConfig.AbstractMongoOptimizationPersistenceSetting
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal Json()
            {
            }

            /// <summary>
            /// Each value sits beside an IsSet flag so that fromJson can tell a key that was
            /// present from one that was absent.
            /// </summary>
            internal bool enablePersistenceValue;

            internal bool enablePersistenceIsSet;

            [javax.annotation.Nullable]
            internal string secretValue;

            internal bool secretIsSet;

            [javax.annotation.Nullable]
            internal global::java.time.Duration expiryValue;

            internal bool expiryIsSet;

            [javax.annotation.Nullable]
            internal global::com.draravan.jopt.config.json.types.OptimizationPersistenceStratgySetting optimizationStrategyValue;

            internal bool optimizationPersistenceStratgySettingIsSet;

            [javax.annotation.Nullable]
            internal StreamPersistenceStratgySetting streamStrategyValue;

            internal bool streamPersistenceStratgySettingIsSet;

            [com.fasterxml.jackson.annotation.JsonProperty("enablePersistence")]
            [IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The enablePersistence", "name", "enablePersistence", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
            public void setEnablePersistence(bool val)
            {
                // A bool cannot be null, so any call marks the attribute present, including an
                // explicit false.
                this.enablePersistenceValue = val;
                this.enablePersistenceIsSet = true;
            }

            [com.fasterxml.jackson.annotation.JsonProperty("secret")]
            [IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The secret that encrypts the result. If empty, no encryption is assigned. Important: Metadata and stream information like progress is always saved as decrypted clear text. Attention: The secret is not saved by DRARAVAN evolutions. If you loose the secret, the file CAN NOT be restored.", "name", "secret", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
            public void setSecret(string val)
            {
                // A JSON null stores null but leaves secretIsSet false, so fromJson treats it like
                // a missing key and the constructor derives the secret instead.
                this.secretValue = val;
                this.secretIsSet = null != val;
            }

            [com.fasterxml.jackson.annotation.JsonProperty("expiry")]
            [com.fasterxml.jackson.annotation.JsonFormat(shape = global::com.fasterxml.jackson.annotation.JsonFormat.Shape.STRING)]
            [IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The document will be automatically deleted after this duration. The default value is 48 hours.", "name", "expiry", "implementation", new object[] { (byte)99, "Ljava/lang/String, IKVM/OpenJDK/Core, Version=8/1/5717/0, Culture=neutral, PublicKeyToken=13235d27fcbfff58;" }, "example", "PT48H", "required", false })]
            public void setExpiry(global::java.time.Duration val)
            {
                // As with secret, a null expiry counts as absent, which leads to the derived
                // default being used.
                this.expiryValue = val;
                this.expiryIsSet = null != val;
            }

            [com.fasterxml.jackson.annotation.JsonProperty("optimizationPersistenceStratgySetting")]
            [IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The optimizationPersistenceStratgySetting", "name", "optimizationPersistenceStratgySetting", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
            public void setOptimizationPersistenceStratgySetting(OptimizationPersistenceStratgySetting val)
            {
                // A null strategy counts as absent, and the constructor then derives it and
                // requires the result to be non-null.
                this.optimizationStrategyValue = val;
                this.optimizationPersistenceStratgySettingIsSet = null != val;
            }

            [com.fasterxml.jackson.annotation.JsonProperty("streamPersistenceStratgySetting")]
            [IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The streamPersistenceStratgySetting", "name", "streamPersistenceStratgySetting", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
            public void setStreamPersistenceStratgySetting(StreamPersistenceStratgySetting val)
            {
                // Same null-means-absent rule as the other object-valued setters.
                this.streamStrategyValue = val;
                this.streamPersistenceStratgySettingIsSet = null != val;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override bool enablePersistence()
            {
                // The carrier only moves values into fromJson, so reading it as a setting is
                // refused here and in the four overrides below.
                throw new global::java.lang.UnsupportedOperationException();
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string secret()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override global::java.time.Duration expiry()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override OptimizationPersistenceStratgySetting optimizationPersistenceStratgySetting()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override StreamPersistenceStratgySetting streamPersistenceStratgySetting()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }
        }

        // 
        //      * Shim is used to delay initialization and resolve init cycles when possible
        //      
        internal sealed class InitShim : global::java.lang.Object
        {
            /// <summary>
            /// Stage marker kept for each attribute: 0 means not yet computed, 255 means
            /// computation in progress and 1 means the value is ready. Finding 255 on entry means
            /// the attribute's own derivation asked for it again, either directly or through
            /// another attribute.
            /// </summary>
            private const byte STAGE_INITIALIZING = 255;
            private const byte STAGE_UNINITIALIZED = 0;
            private const byte STAGE_INITIALIZED = 1;

            /// <summary>
            /// Each attribute keeps its stage byte next to its cached value, so each one is tracked
            /// on its own.
            /// </summary>
            private byte enablePersistenceBuildStage;

            private bool enablePersistenceValue;
            private byte secretBuildStage;

            private string secretValue;
            private byte expiryBuildStage;

            private global::java.time.Duration expiryValue;
            private byte optimizationPersistenceStratgySettingBuildStage;

            private OptimizationPersistenceStratgySetting optimizationStrategyValue;
            private byte streamPersistenceStratgySettingBuildStage;

            private StreamPersistenceStratgySetting streamStrategyValue;

            /// <summary>
            /// Constructor used by the outer constructors; the marker argument is ignored.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal InitShim(
                MongoOptimizationPersistenceSetting _this,
                MongoOptimizationPersistenceSetting.AccessMarker _unused)
                : this(_this)
            {

            }

            /// <summary>
            /// The instance under construction, whose base-class defaults are reached through the
            /// static Read* bridges.
            /// </summary>
            internal readonly MongoOptimizationPersistenceSetting owner;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool enablePersistence()
            {
                // Re-entry while this attribute is still being derived is a cycle, and the error
                // lists every attribute currently in progress.
                if (this.enablePersistenceBuildStage == STAGE_INITIALIZING)
                {
                    var p0 = this.formatInitCycleMessage();
                    throw new java.lang.IllegalStateException(p0);
                }

                // First request for an attribute the builder did not set: mark it in progress, ask
                // the owner's base-class default, then mark it ready so later calls return the
                // cached value.
                if (this.enablePersistenceBuildStage == STAGE_UNINITIALIZED)
                {
                    this.enablePersistenceBuildStage = STAGE_INITIALIZING;
                    // No null check is needed because the value is a bool; the other getters wrap
                    // their derived value in requireNonNull.
                    this.enablePersistenceValue = MongoOptimizationPersistenceSetting.ReadPersistenceEnabled(this.owner);
                    this.enablePersistenceBuildStage = STAGE_INITIALIZED;
                }
                return this.enablePersistenceValue;
            }

            /// <summary>
            /// Called by the outer constructor for attributes the builder set; marking them ready
            /// means the base default is never consulted for them.
            /// </summary>
            internal void enablePersistence(bool val)
            {
                this.enablePersistenceValue = val;
                this.enablePersistenceBuildStage = STAGE_INITIALIZED;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::java.time.Duration expiry()
            {
                // Same three-stage check as enablePersistence, applied to expiry.
                if (this.expiryBuildStage == STAGE_INITIALIZING)
                {
                    var p0 = this.formatInitCycleMessage();
                    throw new java.lang.IllegalStateException(p0);
                }

                if (this.expiryBuildStage == STAGE_UNINITIALIZED)
                {
                    this.expiryBuildStage = STAGE_INITIALIZING;
                    // A null default for expiry throws NullPointerException naming the attribute,
                    // and the stage is not advanced to ready.
                    this.expiryValue = (global::java.time.Duration)global::java.util.Objects.requireNonNull(MongoOptimizationPersistenceSetting.ReadExpiry(this.owner), "expiry");
                    this.expiryBuildStage = STAGE_INITIALIZED;
                }
                return this.expiryValue;
            }

            /// <summary>
            /// Stores the builder's expiry and marks it ready, so the getter returns it directly.
            /// </summary>
            internal void expiry(global::java.time.Duration val)
            {
                this.expiryValue = val;
                this.expiryBuildStage = STAGE_INITIALIZED;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal OptimizationPersistenceStratgySetting optimizationPersistenceStratgySetting()
            {
                if (this.optimizationPersistenceStratgySettingBuildStage == STAGE_INITIALIZING)
                {
                    var p0 = this.formatInitCycleMessage();
                    throw new java.lang.IllegalStateException(p0);
                }

                if (this.optimizationPersistenceStratgySettingBuildStage == STAGE_UNINITIALIZED)
                {
                    this.optimizationPersistenceStratgySettingBuildStage = STAGE_INITIALIZING;
                    // A derived optimization strategy must be non-null, or NullPointerException
                    // names the attribute.
                    this.optimizationStrategyValue = (OptimizationPersistenceStratgySetting)global::java.util.Objects.requireNonNull(MongoOptimizationPersistenceSetting.ReadOptimizationStrategy(this.owner), "optimizationPersistenceStratgySetting");
                    this.optimizationPersistenceStratgySettingBuildStage = STAGE_INITIALIZED;
                }
                return this.optimizationStrategyValue;
            }

            internal void optimizationPersistenceStratgySetting(OptimizationPersistenceStratgySetting val)
            {
                this.optimizationStrategyValue = val;
                this.optimizationPersistenceStratgySettingBuildStage = STAGE_INITIALIZED;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal string secret()
            {
                if (this.secretBuildStage == STAGE_INITIALIZING)
                {
                    var p0 = this.formatInitCycleMessage();
                    throw new java.lang.IllegalStateException(p0);
                }

                if (this.secretBuildStage == STAGE_UNINITIALIZED)
                {
                    this.secretBuildStage = STAGE_INITIALIZING;
                    // A derived secret must be non-null, so a base default that returns null makes
                    // construction fail here.
                    this.secretValue = (string)global::java.util.Objects.requireNonNull(MongoOptimizationPersistenceSetting.ReadSecret(this.owner), "secret");
                    this.secretBuildStage = STAGE_INITIALIZED;
                }
                return this.secretValue;
            }

            internal void secret(string val)
            {
                this.secretValue = val;
                this.secretBuildStage = STAGE_INITIALIZED;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StreamPersistenceStratgySetting streamPersistenceStratgySetting()
            {
                if (this.streamPersistenceStratgySettingBuildStage == STAGE_INITIALIZING)
                {
                    var p0 = this.formatInitCycleMessage();
                    throw new java.lang.IllegalStateException(p0);
                }

                if (this.streamPersistenceStratgySettingBuildStage == STAGE_UNINITIALIZED)
                {
                    this.streamPersistenceStratgySettingBuildStage = STAGE_INITIALIZING;
                    // A derived stream strategy must be non-null, or NullPointerException names
                    // the attribute.
                    this.streamStrategyValue = (StreamPersistenceStratgySetting)global::java.util.Objects.requireNonNull(MongoOptimizationPersistenceSetting.ReadStreamStrategy(this.owner), "streamPersistenceStratgySetting");
                    this.streamPersistenceStratgySettingBuildStage = STAGE_INITIALIZED;
                }
                return this.streamStrategyValue;
            }

            internal void streamPersistenceStratgySetting(StreamPersistenceStratgySetting val)
            {
                this.streamStrategyValue = val;
                this.streamPersistenceStratgySettingBuildStage = STAGE_INITIALIZED;
            }


            /// <summary>
            /// All stages start at 0, not yet computed; the explicit assignments match the byte
            /// default.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private InitShim(MongoOptimizationPersistenceSetting _this)
            {
                this.owner = _this;
                this.enablePersistenceBuildStage = STAGE_UNINITIALIZED;
                this.secretBuildStage = STAGE_UNINITIALIZED;
                this.expiryBuildStage = STAGE_UNINITIALIZED;
                this.optimizationPersistenceStratgySettingBuildStage = STAGE_UNINITIALIZED;
                this.streamPersistenceStratgySettingBuildStage = STAGE_UNINITIALIZED;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private string formatInitCycleMessage()
            {
                // Collects every attribute currently at stage 255, in the fixed order
                // enablePersistence, secret, expiry, then the two strategies. For example, if the
                // secret default reads expiry and the expiry default reads secret, both are in
                // progress when secret is entered again, and the message ends in cycle [secret,
                // expiry].
                java.util.ArrayList attributesInCycle = new java.util.ArrayList();
                if (this.enablePersistenceBuildStage == STAGE_INITIALIZING)
                {
                    ((global::java.util.List)attributesInCycle).@add((object)"enablePersistence");
                }

                if (this.secretBuildStage == STAGE_INITIALIZING)
                {
                    ((global::java.util.List)attributesInCycle).@add((object)"secret");
                }

                if (this.expiryBuildStage == STAGE_INITIALIZING)
                {
                    ((global::java.util.List)attributesInCycle).@add((object)"expiry");
                }

                if (this.optimizationPersistenceStratgySettingBuildStage == STAGE_INITIALIZING)
                {
                    ((global::java.util.List)attributesInCycle).@add((object)"optimizationPersistenceStratgySetting");
                }

                if (this.streamPersistenceStratgySettingBuildStage == STAGE_INITIALIZING)
                {
                    ((global::java.util.List)attributesInCycle).@add((object)"streamPersistenceStratgySetting");
                }

                // ArrayList's string form lists the names in square brackets separated by a comma
                // and a space.
                return new java.lang.StringBuilder().append("Cannot build MongoOptimizationPersistenceSetting, attribute initializers form cycle "
                                                           ).append((object)attributesInCycle).toString();
            }
        }
    }
}
