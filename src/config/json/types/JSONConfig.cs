/*
 * Holds an immutable optimization configuration of five optional settings plus a required timeout,
 * and moves it to and from JSON with Jackson. Construction goes through the strict Builder, the
 * Optional-taking factory, or the private field constructor that every wither calls, so each path
 * produces a new instance rather than changing one. On input, Jackson fills a mutable Json holder
 * that records which properties appeared, and fromJson passes only those to a Builder. When no
 * timeout is given, the value comes from AbstractJSONConfig's default, so every built instance
 * holds a non-null timeout.
 */
using System;
using System.Runtime.CompilerServices;
using com.draravan.jopt.config.json.types;
using com.draravan.jopt.config.types;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using IKVM.Attributes;
using java.io;
using java.lang;
using java.time;
using java.util;
using java.util.function;
using javax.annotation;

namespace com.draravan.jopt.config.json.types {
    [SourceFile(null)]
    [NonNestedInnerClass("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
    [JsonIgnoreProperties(
        new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonIgnoreProperties;", "ignoreUnknown", 
        true})]
    [ParametersAreNonnullByDefault(new object[]{(byte)64, "Ljavax/annotation/ParametersAreNonnullByDefault;"})]
    [CheckReturnValue(new object[]{(byte)64, "Ljavax/annotation/CheckReturnValue;"})]
    public sealed partial class JSONConfig : AbstractJSONConfig {
        // Null means the setting is absent; the getter wraps it with Optional.ofNullable, so
        // callers never see the null itself.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Nullable(new object[]{
            (byte)64, 
            "Ljavax/annotation/Nullable;"})]
        private CreatorSetting creatorSettingValue;

        // Null when absent; textSolution() turns this into an empty Optional.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Nullable(new object[]{
            (byte)64, 
            "Ljavax/annotation/Nullable;"})]
        private TextSolution textSolutionValue;

        // Null when absent; keySetting() exposes it as an Optional and the withers replace it by
        // building a new instance.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Nullable(new object[]{
            (byte)64, 
            "Ljavax/annotation/Nullable;"})]
        private OptimizationKeySetting keySettingValue;

        // Null when absent; equals, hashCode and toString accept the null through Objects helpers
        // and omitNullValues.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Nullable(new object[]{
            (byte)64, 
            "Ljavax/annotation/Nullable;"})]
        private OptimizationPersistenceSetting persistenceSettingValue;

        // Null when absent, like the other four settings; only timeOutValue is required.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Nullable(new object[]{
            (byte)64, 
            "Ljavax/annotation/Nullable;"})]
        private PluginSettings pluginSettingsValue;

        // Never null after construction: the wither and builder paths call requireNonNull, the
        // defaulting constructors check base.timeOut(), and every other constructor call passes an
        // existing instance's value. equals and hashCode call it directly for this reason.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private Duration timeOutValue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/json/types/OptimizationKeySetting;>;")]
        [JsonProperty(
            new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", 
            "keySetting"})]
        [DynamicAnnotation(
            new object[]{(byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", 
            "The keySetting", "name", "keySetting", "requiredMode", new object[]{
            (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED"}})]
        public override Optional keySetting() {
            // An empty Optional here means the key setting was never given or was cleared with an
            // empty Optional.
            return Optional.ofNullable(this.keySettingValue);
        }

        [JsonProperty(
            new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", 
            "timeOut"})]
        [JsonFormat(
            new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", 
            new object[]{(byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", 
            "STRING"}})]
        [DynamicAnnotation(
            new object[]{(byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", 
            "The timeout for the optimization run.", "name", "timeOut", "implementation", new object[]{
            (byte)99, "Ljava/lang/String, IKVM/OpenJDK/Core, Version=8/1/5717/0, Culture=neutral, PublicKeyToken=13235d27fcbfff58;"}, 
            "example", "PT2H", "requiredMode", new object[]{
            (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED"}})]
        public override Duration timeOut() {
            // Returned as is, with no Optional, because the constructors guarantee a value;
            // Jackson writes it in string form, as in the schema example PT2H.
            return this.timeOutValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JSONConfig withTimeOut(Duration d) {
            // A reference check, not equals: passing the same Duration object returns this, while
            // an equal but distinct Duration still builds a new instance.
            if (this.timeOutValue == d) 
                return this;
            
            // The null check comes after the identity test, so with a non-null current value a
            // null argument fails here with an exception that names timeOut.
            Duration value = (Duration)(object)Objects.requireNonNull((object)d, "timeOut");
            // Copies the five other fields by reference into the new instance; the current object
            // stays unchanged.
            return new JSONConfig(this.creatorSettingValue, this.textSolutionValue, this.keySettingValue, this.persistenceSettingValue, this.pluginSettingsValue, value);
        }

        // Stores each argument as given with no checks; callers must supply a non-null timeout,
        // which the withers do by passing a checked value or this.timeOutValue.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private JSONConfig([Nullable(new object[]{
            (byte)64, 
            "Ljavax/annotation/Nullable;"})] CreatorSetting creatorSetting, [Nullable(new object[]{
            (byte)64, 
            "Ljavax/annotation/Nullable;"})] TextSolution textSolution, [Nullable(new object[]{
            (byte)64, 
            "Ljavax/annotation/Nullable;"})] OptimizationKeySetting keySetting, [Nullable(new object[]{
            (byte)64, 
            "Ljavax/annotation/Nullable;"})] OptimizationPersistenceSetting persistenceSetting, [Nullable(new object[]{
            (byte)64, 
            "Ljavax/annotation/Nullable;"})] PluginSettings pluginSettings, Duration timeOut) {
            this.creatorSettingValue = creatorSetting;
            this.textSolutionValue = textSolution;
            this.keySettingValue = keySetting;
            this.persistenceSettingValue = persistenceSetting;
            this.pluginSettingsValue = pluginSettings;
            this.timeOutValue = timeOut;
        }

        // Reads the Builder's private fields through its static Read accessors, since the
        // builder's state is not otherwise visible here.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private JSONConfig(JSONConfig.Builder builder) {
            this.creatorSettingValue = JSONConfig.Builder.ReadCreatorSetting(builder);
            this.textSolutionValue = JSONConfig.Builder.ReadTextSolution(builder);
            this.keySettingValue = JSONConfig.Builder.ReadKeySetting(builder);
            this.persistenceSettingValue = JSONConfig.Builder.ReadPersistenceSetting(builder);
            this.pluginSettingsValue = JSONConfig.Builder.ReadPluginSettings(builder);
            // If the builder never set timeOut, the default from AbstractJSONConfig is used and
            // must be non-null, otherwise requireNonNull throws with the message timeOut; a value
            // set on the builder was already checked when stored.
            this.timeOutValue = (!JSONConfig.Builder.ReadTimeOutIsSet(builder) ? (Duration)(object)Objects.requireNonNull((object)base.timeOut(), "timeOut") : JSONConfig.Builder.ReadTimeOut(builder));
        }

        // Used by of(): each Optional is unwrapped to its value or null, and the timeout always
        // comes from the base class default, since this path has no timeout parameter.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/json/types/CreatorSetting;>;Ljava/util/Optional<+Lcom/draravan/jopt/config/json/types/TextSolution;>;Ljava/util/Optional<+Lcom/draravan/jopt/config/json/types/OptimizationKeySetting;>;Ljava/util/Optional<+Lcom/draravan/jopt/config/json/types/OptimizationPersistenceSetting;>;Ljava/util/Optional<+Lcom/draravan/jopt/config/json/types/PluginSettings;>;)V")]
        private JSONConfig(Optional o1, Optional o2, Optional o3, Optional o4, Optional o5) {
            this.creatorSettingValue = (CreatorSetting)(object)o1.orElse((object)null);
            this.textSolutionValue = (TextSolution)(object)o2.orElse((object)null);
            this.keySettingValue = (OptimizationKeySetting)(object)o3.orElse((object)null);
            this.persistenceSettingValue = (OptimizationPersistenceSetting)(object)o4.orElse((object)null);
            this.pluginSettingsValue = (PluginSettings)(object)o5.orElse((object)null);
            // base.timeOut() calls AbstractJSONConfig's implementation rather than this class's
            // override, which would return the still-unassigned field.
            this.timeOutValue = (Duration)(object)Objects.requireNonNull((object)base.timeOut(), "timeOut");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static JSONConfig.Builder builder() {
            // The null token only selects the constructor overload; a fresh Builder starts with
            // optBits at zero, so nothing is set.
            return new JSONConfig.Builder((JSONConfig.ConstructionToken)null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool equalTo(int index, JSONConfig other) {
            // Compares the five nullable settings with Objects.equals, so two nulls count as
            // equal; the timeout is compared directly because it is never null. The && chain stops
            // at the first field that differs.
            return (Objects.equals((object)this.creatorSettingValue, (object)other.creatorSettingValue) && Objects.equals((object)this.textSolutionValue, (object)other.textSolutionValue) && Objects.equals((object)this.keySettingValue, (object)other.keySettingValue) && Objects.equals((object)this.persistenceSettingValue, (object)other.persistenceSettingValue) && Objects.equals((object)this.pluginSettingsValue, (object)other.pluginSettingsValue) && this.timeOutValue.equals((object)other.timeOutValue));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/json/types/CreatorSetting;>;")]
        [JsonProperty(
            new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", 
            "creatorSetting"})]
        [DynamicAnnotation(
            new object[]{(byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", 
            "The creatorSetting", "name", "creatorSetting", "requiredMode", new object[]{
            (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED"}})]
        public override Optional creatorSetting() {
            // Wraps the stored value; a null field yields Optional.empty().
            return Optional.ofNullable(this.creatorSettingValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/json/types/TextSolution;>;")]
        [JsonProperty(
            new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", 
            "textSolution"})]
        [DynamicAnnotation(
            new object[]{(byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", 
            "The textSolution", "name", "textSolution", "requiredMode", new object[]{
            (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED"}})]
        public override Optional textSolution() {
            // Wraps the stored value; a null field yields Optional.empty().
            return Optional.ofNullable(this.textSolutionValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/json/types/OptimizationPersistenceSetting;>;")]
        [JsonProperty(
            new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", 
            "persistenceSetting"})]
        [DynamicAnnotation(
            new object[]{(byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", 
            "The persistenceSetting", "name", "persistenceSetting", "requiredMode", new object[]{
            (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED"}})]
        public override Optional persistenceSetting() {
            // Wraps the stored value; a null field yields Optional.empty().
            return Optional.ofNullable(this.persistenceSettingValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/json/types/PluginSettings;>;")]
        [JsonProperty(
            new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", 
            "pluginSettings"})]
        [DynamicAnnotation(
            new object[]{(byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", 
            "The PluginSettings", "name", "pluginSettings", "requiredMode", new object[]{
            (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED"}})]
        public override Optional pluginSettings() {
            // Wraps the stored value; a null field yields Optional.empty().
            return Optional.ofNullable(this.pluginSettingsValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JSONConfig withCreatorSetting(CreatorSetting cs) {
            // This overload rejects null; to clear the setting, use the Optional overload with an
            // empty Optional.
            CreatorSetting value = (CreatorSetting)(object)Objects.requireNonNull((object)cs, "creatorSetting");
            // Returns this when the same reference is already stored, so repeated calls with one
            // object allocate nothing; otherwise all other fields carry over to a new instance.
            return (this.creatorSettingValue != value) ? new JSONConfig(value, this.textSolutionValue, this.keySettingValue, this.persistenceSettingValue, this.pluginSettingsValue, this.timeOutValue) : this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/json/types/CreatorSetting;>;)Lcom/draravan/jopt/config/json/types/JSONConfig;")]
        public JSONConfig withCreatorSetting(Optional o) {
            // An empty Optional becomes null, which clears the setting; the Optional reference
            // itself is dereferenced, so passing null instead of an Optional fails at orElse.
            CreatorSetting value = (CreatorSetting)(object)o.orElse((object)null);
            // If the field is already null and the Optional is empty, the references match and
            // this is returned unchanged.
            return (this.creatorSettingValue != value) ? new JSONConfig(value, this.textSolutionValue, this.keySettingValue, this.persistenceSettingValue, this.pluginSettingsValue, this.timeOutValue) : this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JSONConfig withTextSolution(TextSolution ts) {
            // Same pattern as withCreatorSetting: reject null, then copy only when the reference
            // changes.
            TextSolution value = (TextSolution)(object)Objects.requireNonNull((object)ts, "textSolution");
            return (this.textSolutionValue != value) ? new JSONConfig(this.creatorSettingValue, value, this.keySettingValue, this.persistenceSettingValue, this.pluginSettingsValue, this.timeOutValue) : this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/json/types/TextSolution;>;)Lcom/draravan/jopt/config/json/types/JSONConfig;")]
        public JSONConfig withTextSolution(Optional o) {
            // Empty clears the text solution by storing null in the new instance.
            TextSolution value = (TextSolution)(object)o.orElse((object)null);
            return (this.textSolutionValue != value) ? new JSONConfig(this.creatorSettingValue, value, this.keySettingValue, this.persistenceSettingValue, this.pluginSettingsValue, this.timeOutValue) : this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JSONConfig withKeySetting(OptimizationKeySetting oks) {
            // Rejects null with a message naming keySetting before the reference comparison.
            OptimizationKeySetting value = (OptimizationKeySetting)(object)Objects.requireNonNull((object)oks, "keySetting");
            return (this.keySettingValue != value) ? new JSONConfig(this.creatorSettingValue, this.textSolutionValue, value, this.persistenceSettingValue, this.pluginSettingsValue, this.timeOutValue) : this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/json/types/OptimizationKeySetting;>;)Lcom/draravan/jopt/config/json/types/JSONConfig;")]
        public JSONConfig withKeySetting(Optional o) {
            // Empty clears the key setting; a present value replaces it only if it is a different
            // reference.
            OptimizationKeySetting value = (OptimizationKeySetting)(object)o.orElse((object)null);
            return (this.keySettingValue != value) ? new JSONConfig(this.creatorSettingValue, this.textSolutionValue, value, this.persistenceSettingValue, this.pluginSettingsValue, this.timeOutValue) : this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JSONConfig withPersistenceSetting(OptimizationPersistenceSetting ops) {
            // Rejects null with a message naming persistenceSetting.
            OptimizationPersistenceSetting value = (OptimizationPersistenceSetting)(object)Objects.requireNonNull((object)ops, "persistenceSetting");
            return (this.persistenceSettingValue != value) ? new JSONConfig(this.creatorSettingValue, this.textSolutionValue, this.keySettingValue, value, this.pluginSettingsValue, this.timeOutValue) : this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/json/types/OptimizationPersistenceSetting;>;)Lcom/draravan/jopt/config/json/types/JSONConfig;")]
        public JSONConfig withPersistenceSetting(Optional o) {
            // Empty clears the persistence setting; an unchanged reference returns this.
            OptimizationPersistenceSetting value = (OptimizationPersistenceSetting)(object)o.orElse((object)null);
            return (this.persistenceSettingValue != value) ? new JSONConfig(this.creatorSettingValue, this.textSolutionValue, this.keySettingValue, value, this.pluginSettingsValue, this.timeOutValue) : this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JSONConfig withPluginSettings(PluginSettings ps) {
            // Rejects null with a message naming pluginSettings.
            PluginSettings value = (PluginSettings)(object)Objects.requireNonNull((object)ps, "pluginSettings");
            return (this.pluginSettingsValue != value) ? new JSONConfig(this.creatorSettingValue, this.textSolutionValue, this.keySettingValue, this.persistenceSettingValue, value, this.timeOutValue) : this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/json/types/PluginSettings;>;)Lcom/draravan/jopt/config/json/types/JSONConfig;")]
        public JSONConfig withPluginSettings(Optional o) {
            // Empty clears the plugin settings; an unchanged reference returns this.
            PluginSettings value = (PluginSettings)(object)o.orElse((object)null);
            return (this.pluginSettingsValue != value) ? new JSONConfig(this.creatorSettingValue, this.textSolutionValue, this.keySettingValue, this.persistenceSettingValue, value, this.timeOutValue) : this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool equals([Nullable(new object[]{
            (byte)64, 
            "Ljavax/annotation/Nullable;"})] object obj) {
            // A same-reference shortcut, then a type test so that null or other AbstractJSONConfig
            // subclasses, including Json, are never equal to this.
            return (this == obj || (obj is JSONConfig && this.equalTo(0, (JSONConfig)obj)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int hashCode() {
            // A multiply-by-33 hash: each step adds hash shifted left by five bits plus hash, so
            // hash becomes hash * 33 plus the field's hash. With a null creator setting,
            // Objects.hashCode gives 0, so 5381 becomes 177573; a null text solution next gives
            // 5859909. Later steps overflow and wrap in int arithmetic, which is fine for hashing.
            int hash = 5381;
            hash += (hash << 5) + Objects.hashCode((object)this.creatorSettingValue);
            hash += (hash << 5) + Objects.hashCode((object)this.textSolutionValue);
            hash += (hash << 5) + Objects.hashCode((object)this.keySettingValue);
            hash += (hash << 5) + Objects.hashCode((object)this.persistenceSettingValue);
            hash += (hash << 5) + Objects.hashCode((object)this.pluginSettingsValue);
            // Field order here must match the order in equalTo only in coverage, not sequence;
            // every field used in equality is included, so equal instances get equal hashes.
            hash += (hash << 5) + this.timeOutValue.hashCode();
            return hash;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string toString() {
            // omitNullValues drops absent settings from the text, so a config with only a timeout
            // prints just the timeOut entry.
            return com.google.common.@base.MoreObjects.toStringHelper("JSONConfig").omitNullValues().add("creatorSetting", (object)this.creatorSettingValue).add("textSolution", (object)this.textSolutionValue).add("keySetting", (object)this.keySettingValue).add("persistenceSetting", (object)this.persistenceSettingValue).add("pluginSettings", (object)this.pluginSettingsValue).add("timeOut", (object)this.timeOutValue)
                .toString();
        }

        // Jackson's delegating creator: it first binds the whole JSON object into a Json holder,
        // then hands that holder to this method to build the immutable result.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [JsonCreator(
            new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonCreator;", "mode", 
            new object[]{(byte)101, "Lcom/fasterxml/jackson/annotation/JsonCreator+Mode, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", 
            "DELEGATING"}})]
        [Obsolete]
        [Deprecated(
            new object[]{(byte)64, 
            "Ljava/lang/Deprecated;"})]
        internal static JSONConfig fromJson(JSONConfig.Json json) {
            // Only properties marked as set are copied, so a missing timeOut leaves the builder to
            // fall back on the base class default in build().
            JSONConfig.Builder builder = JSONConfig.builder();
            if (json.creatorSettingIsSet) 
                builder.creatorSetting(json.creatorSettingOptional);
            
            if (json.textSolutionIsSet) 
                builder.textSolution(json.textSolutionOptional);
            
            if (json.keySettingIsSet) 
                builder.keySetting(json.keySettingOptional);
            
            if (json.persistenceSettingIsSet) 
                builder.persistenceSetting(json.persistenceSettingOptional);
            
            if (json.pluginSettingsIsSet) 
                builder.pluginSettings(json.pluginSettingsOptional);
            
            if (json.timeOutIsSet) 
                builder.timeOut(json.timeOutValue);
            
            // Each builder setter runs at most once here, one per flag, so the builder's strict
            // once-only check cannot trip on this path.
            return builder.build();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/json/types/CreatorSetting;>;Ljava/util/Optional<+Lcom/draravan/jopt/config/json/types/TextSolution;>;Ljava/util/Optional<+Lcom/draravan/jopt/config/json/types/OptimizationKeySetting;>;Ljava/util/Optional<+Lcom/draravan/jopt/config/json/types/OptimizationPersistenceSetting;>;Ljava/util/Optional<+Lcom/draravan/jopt/config/json/types/PluginSettings;>;)Lcom/draravan/jopt/config/json/types/JSONConfig;")]
        public static JSONConfig of(Optional o1, Optional o2, Optional o3, Optional o4, Optional o5) {
            // Unlike the Builder, this path has no timeout argument; the instance always gets the
            // base class default timeout.
            return new JSONConfig(o1, o2, o3, o4, o5);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static JSONConfig copyOf(AbstractJSONConfig instance) {
            // An instance that is already a JSONConfig is returned as is, which is valid because
            // it is immutable. Any other subclass is copied field by field; its timeOut() result
            // is passed explicitly, so a null there throws in the builder instead of falling back
            // to the default.
            return (instance is JSONConfig) ? ((JSONConfig)(object)instance) : JSONConfig.builder().creatorSetting(instance.creatorSetting()).textSolution(instance.textSolution()).keySetting(instance.keySetting()).persistenceSetting(instance.persistenceSetting()).pluginSettings(instance.pluginSettings())
                .timeOut(instance.timeOut())
                .build();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        public override void checkConfig(IOptimizationConfig ioc) {
            // Delegates to AbstractJSONConfig's check with no added logic.
            base.checkConfig(ioc);
        }

        // build() reaches the Builder constructor through this overload; the token argument is
        // always null and only tells the overloads apart.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Synthetic)]
        internal JSONConfig(JSONConfig.Builder builder, JSONConfig.ConstructionToken token) : this(builder) {
        }

        // Used only as a type in constructor signatures; every call shown passes null, and no
        // instance is ever created.
        [SpecialName]
        [InnerClass(null, Modifiers.Static | Modifiers.Synthetic)]
        [SourceFile(null)]
        [EnclosingMethod(null, null, null)]
        [Modifiers(Modifiers.Super | Modifiers.Synthetic)]
        internal class ConstructionToken : java.lang.Object {
            internal ConstructionToken()
            :
            base() {
                throw null;
            }
        }

        // A mutable holder that Jackson fills from JSON before fromJson turns it into a
        // JSONConfig. Field visibility is turned off for auto-detection, so only the annotated
        // setters bind properties; the getters are not meant to be called.
        [JsonDeserialize(new object[]{(byte)64, "Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;"})]
        [JsonAutoDetect(
            new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect;", "fieldVisibility", 
            new object[]{(byte)101, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect+Visibility, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", 
            "NONE"}})]
        [Deprecated(
            new object[]{(byte)64, 
            "Ljava/lang/Deprecated;"})]
        [Obsolete]
        [NonNestedInnerClass("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
        [SourceFile(null)]
        internal sealed class Json : AbstractJSONConfig {
            // Starts as Optional.empty() and is replaced when Jackson calls setCreatorSetting.
            [Signature("Ljava/util/Optional<Lcom/draravan/jopt/config/json/types/CreatorSetting;>;")]
            [Nullable(new object[]{
                (byte)64, 
                "Ljavax/annotation/Nullable;"})]
            internal Optional creatorSettingOptional;
            // True only after setCreatorSetting received a non-null Optional; fromJson skips the
            // property otherwise.
            internal bool creatorSettingIsSet;
            // Starts empty and is replaced by setTextSolution.
            [Signature("Ljava/util/Optional<Lcom/draravan/jopt/config/json/types/TextSolution;>;")]
            [Nullable(new object[]{
                (byte)64, 
                "Ljavax/annotation/Nullable;"})]
            internal Optional textSolutionOptional;
            // Set from a non-null argument in setTextSolution.
            internal bool textSolutionIsSet;
            // Starts empty and is replaced by setKeySetting.
            [Signature("Ljava/util/Optional<Lcom/draravan/jopt/config/json/types/OptimizationKeySetting;>;")]
            [Nullable(new object[]{
                (byte)64, 
                "Ljavax/annotation/Nullable;"})]
            internal Optional keySettingOptional;
            // Set from a non-null argument in setKeySetting.
            internal bool keySettingIsSet;
            // Starts empty and is replaced by setPersistenceSetting.
            [Signature("Ljava/util/Optional<Lcom/draravan/jopt/config/json/types/OptimizationPersistenceSetting;>;")]
            [Nullable(new object[]{
                (byte)64, 
                "Ljavax/annotation/Nullable;"})]
            internal Optional persistenceSettingOptional;
            // Set from a non-null argument in setPersistenceSetting.
            internal bool persistenceSettingIsSet;
            // Starts empty and is replaced by setPluginSettings.
            [Signature("Ljava/util/Optional<Lcom/draravan/jopt/config/json/types/PluginSettings;>;")]
            [Nullable(new object[]{
                (byte)64, 
                "Ljavax/annotation/Nullable;"})]
            internal Optional pluginSettingsOptional;
            // Set from a non-null argument in setPluginSettings.
            internal bool pluginSettingsIsSet;
            // A plain Duration rather than an Optional, because the timeout is required on
            // JSONConfig; it stays null until setTimeOut is called.
            [Nullable(new object[]{
                (byte)64, 
                "Ljavax/annotation/Nullable;"})]
            internal Duration timeOutValue;
            // False when the JSON has no timeOut or a null one, which makes fromJson use the
            // default.
            internal bool timeOutIsSet;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Json() {
                // The Optionals start empty rather than null, though fromJson reads them only when
                // the matching IsSet flag is true.
                this.creatorSettingOptional = Optional.empty();
                this.textSolutionOptional = Optional.empty();
                this.keySettingOptional = Optional.empty();
                this.persistenceSettingOptional = Optional.empty();
                this.pluginSettingsOptional = Optional.empty();
            }

            [JsonProperty(
                new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", 
                "creatorSetting"})]
            [Signature("(Ljava/util/Optional<Lcom/draravan/jopt/config/json/types/CreatorSetting;>;)V")]
            [DynamicAnnotation(
                new object[]{(byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", 
                "The creatorSetting", "name", "creatorSetting", "requiredMode", new object[]{
                (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED"}})]
            public void setCreatorSetting(Optional creatorSetting) {
                // Stores the argument even when it is null; the flag below records whether it
                // counts as set.
                this.creatorSettingOptional = creatorSetting;
                // A null argument leaves the flag false, so fromJson treats it like a missing
                // property.
                this.creatorSettingIsSet = creatorSetting != null;
            }

            [JsonProperty(
                new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", 
                "textSolution"})]
            [Signature("(Ljava/util/Optional<Lcom/draravan/jopt/config/json/types/TextSolution;>;)V")]
            [DynamicAnnotation(
                new object[]{(byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", 
                "The textSolution", "name", "textSolution", "requiredMode", new object[]{
                (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED"}})]
            public void setTextSolution(Optional textSolution) {
                this.textSolutionOptional = textSolution;
                // A null argument is treated as not present.
                this.textSolutionIsSet = textSolution != null;
            }

            [JsonProperty(
                new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", 
                "keySetting"})]
            [Signature("(Ljava/util/Optional<Lcom/draravan/jopt/config/json/types/OptimizationKeySetting;>;)V")]
            [DynamicAnnotation(
                new object[]{(byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", 
                "The keySetting", "name", "keySetting", "requiredMode", new object[]{
                (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED"}})]
            public void setKeySetting(Optional keySetting) {
                this.keySettingOptional = keySetting;
                // A null argument is treated as not present.
                this.keySettingIsSet = keySetting != null;
            }

            [JsonProperty(
                new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", 
                "persistenceSetting"})]
            [Signature("(Ljava/util/Optional<Lcom/draravan/jopt/config/json/types/OptimizationPersistenceSetting;>;)V")]
            [DynamicAnnotation(
                new object[]{(byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", 
                "The persistenceSetting", "name", "persistenceSetting", "requiredMode", new object[]{
                (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED"}})]
            public void setPersistenceSetting(Optional persistenceSetting) {
                this.persistenceSettingOptional = persistenceSetting;
                // A null argument is treated as not present.
                this.persistenceSettingIsSet = persistenceSetting != null;
            }

            [JsonProperty(
                new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", 
                "pluginSettings"})]
            [Signature("(Ljava/util/Optional<Lcom/draravan/jopt/config/json/types/PluginSettings;>;)V")]
            [DynamicAnnotation(
                new object[]{(byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", 
                "The PluginSettings", "name", "pluginSettings", "requiredMode", new object[]{
                (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED"}})]
            public void setPluginSettings(Optional pluginSettings) {
                this.pluginSettingsOptional = pluginSettings;
                // A null argument is treated as not present.
                this.pluginSettingsIsSet = pluginSettings != null;
            }

            [JsonProperty(
                new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", 
                "timeOut"})]
            [JsonFormat(
                new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", 
                new object[]{(byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", 
                "STRING"}})]
            [DynamicAnnotation(
                new object[]{(byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", 
                "The timeout for the optimization run.", "name", "timeOut", "implementation", new object[]{
                (byte)99, "Ljava/lang/String, IKVM/OpenJDK/Core, Version=8/1/5717/0, Culture=neutral, PublicKeyToken=13235d27fcbfff58;"}, 
                "example", "PT2H", "requiredMode", new object[]{
                (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED"}})]
            public void setTimeOut(Duration timeOut) {
                // Jackson reads the value in string form, per the JsonFormat shape, before calling
                // this.
                this.timeOutValue = timeOut;
                // A null timeout is treated as not present, so the builder uses the default
                // instead of failing its null check.
                this.timeOutIsSet = timeOut != null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/json/types/CreatorSetting;>;")]
            public override Optional creatorSetting() {
                // Json only carries parsed input; code should read the fields and flags, as
                // fromJson does, not these accessors.
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/json/types/TextSolution;>;")]
            public override Optional textSolution() {
                // Not readable through the accessor; fromJson reads textSolutionOptional directly.
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/json/types/OptimizationKeySetting;>;")]
            public override Optional keySetting() {
                // Not readable through the accessor; fromJson reads keySettingOptional directly.
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/json/types/OptimizationPersistenceSetting;>;")]
            public override Optional persistenceSetting() {
                // Not readable through the accessor; fromJson reads persistenceSettingOptional
                // directly.
                throw new UnsupportedOperationException();
            }

            [Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/json/types/PluginSettings;>;")]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Optional pluginSettings() {
                // Not readable through the accessor; fromJson reads pluginSettingsOptional
                // directly.
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Duration timeOut() {
                // Not readable through the accessor; fromJson reads timeOutValue directly.
                throw new UnsupportedOperationException();
            }
        }

        [SourceFile(null)]
        public sealed partial class Builder : java.lang.Object {
            /// <summary>
            /// One bit per attribute in optBits. The setters and IsSet checks use the same numeric
            /// literals, 1, 2, 4, 8, 16 and 32, so any change to a bit must be made there too.
            /// </summary>
            private const long OPT_BIT_CREATOR_SETTING = 1L;
            private const long OPT_BIT_TEXT_SOLUTION = 2L;
            private const long OPT_BIT_KEY_SETTING = 4L;
            private const long OPT_BIT_PERSISTENCE_SETTING = 8L;
            private const long OPT_BIT_PLUGIN_SETTINGS = 16L;
            private const long OPT_BIT_TIME_OUT = 32L;
            /// <summary>
            /// Records which attributes have been set. For example, after creatorSetting and
            /// timeOut it holds 1 | 32 = 33; a bit is set even when an empty Optional stored null.
            /// </summary>
            private long optBits;
            [Nullable(new object[]{(byte)64, "Ljavax/annotation/Nullable;"})]
            private CreatorSetting creatorSettingValue;
            [Nullable(new object[]{(byte)64, "Ljavax/annotation/Nullable;"})]
            private TextSolution textSolutionValue;
            [Nullable(new object[]{(byte)64, "Ljavax/annotation/Nullable;"})]
            private OptimizationKeySetting keySettingValue;
            [Nullable(new object[]{(byte)64, "Ljavax/annotation/Nullable;"})]
            private OptimizationPersistenceSetting persistenceSettingValue;
            [Nullable(new object[]{(byte)64, "Ljavax/annotation/Nullable;"})]
            private PluginSettings pluginSettingsValue;
            /// <summary>
            /// Only meaningful when bit 32 is set; otherwise the JSONConfig constructor ignores it
            /// and uses the base default.
            /// </summary>
            [Nullable(new object[]{(byte)64, "Ljavax/annotation/Nullable;"})]
            private Duration timeOutValue;

            /// <summary>
            /// The only non-private route to a Builder; JSONConfig.builder() calls it with a null
            /// token.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Synthetic)]
            internal Builder(JSONConfig.ConstructionToken token) : this() {
            }

            [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
            internal static CreatorSetting ReadCreatorSetting(JSONConfig.Builder builder) {
                return builder.creatorSettingValue;
            }

            [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
            internal static TextSolution ReadTextSolution(JSONConfig.Builder builder) {
                return builder.textSolutionValue;
            }

            [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
            internal static OptimizationKeySetting ReadKeySetting(JSONConfig.Builder builder) {
                return builder.keySettingValue;
            }

            [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
            internal static OptimizationPersistenceSetting ReadPersistenceSetting(JSONConfig.Builder builder) {
                return builder.persistenceSettingValue;
            }

            [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
            internal static PluginSettings ReadPluginSettings(JSONConfig.Builder builder) {
                return builder.pluginSettingsValue;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
            internal static bool ReadTimeOutIsSet(JSONConfig.Builder builder) {
                // Exposes the timeOut bit so the outer constructor can choose between the
                // builder's value and the base default.
                return builder.timeOutIsSet();
            }

            [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
            internal static Duration ReadTimeOut(JSONConfig.Builder builder) {
                return builder.timeOutValue;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public JSONConfig build() {
                // Each call creates a new instance from the current builder state, and the builder
                // stays usable; a later setter call can still throw because the flags persist.
                return new JSONConfig(this, (JSONConfig.ConstructionToken)null);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/json/types/CreatorSetting;>;)Lcom/draravan/jopt/config/json/types/JSONConfig$Builder;")]
            [JsonProperty(
                new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", 
                "creatorSetting"})]
            public JSONConfig.Builder creatorSetting(Optional o) {
                // Throws IllegalStateException if creatorSetting was already set by either
                // overload, since both share bit 1.
                JSONConfig.Builder.checkNotIsSet(this.creatorSettingIsSet(), "creatorSetting");
                // An empty Optional stores null but still marks the attribute as set, so it cannot
                // be supplied again afterwards.
                this.creatorSettingValue = (CreatorSetting)(object)o.orElse((object)null);
                this.optBits |= 1L;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/json/types/OptimizationKeySetting;>;)Lcom/draravan/jopt/config/json/types/JSONConfig$Builder;")]
            [JsonProperty(
                new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", 
                "keySetting"})]
            public JSONConfig.Builder keySetting(Optional o) {
                // Both keySetting overloads share bit 4, so mixing them still counts as a second
                // set.
                JSONConfig.Builder.checkNotIsSet(this.keySettingIsSet(), "keySetting");
                // Empty stores null, leaving the key setting absent in the built config.
                this.keySettingValue = (OptimizationKeySetting)(object)o.orElse((object)null);
                this.optBits |= 4L;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/json/types/OptimizationPersistenceSetting;>;)Lcom/draravan/jopt/config/json/types/JSONConfig$Builder;")]
            [JsonProperty(
                new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", 
                "persistenceSetting"})]
            public JSONConfig.Builder persistenceSetting(Optional o) {
                // Both persistenceSetting overloads share bit 8.
                JSONConfig.Builder.checkNotIsSet(this.persistenceSettingIsSet(), "persistenceSetting");
                this.persistenceSettingValue = (OptimizationPersistenceSetting)(object)o.orElse((object)null);
                this.optBits |= 8L;
                return this;
            }

            [Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/json/types/PluginSettings;>;)Lcom/draravan/jopt/config/json/types/JSONConfig$Builder;")]
            [JsonProperty(
                new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", 
                "pluginSettings"})]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public JSONConfig.Builder pluginSettings(Optional o) {
                // Both pluginSettings overloads share bit 16.
                JSONConfig.Builder.checkNotIsSet(this.pluginSettingsIsSet(), "pluginSettings");
                this.pluginSettingsValue = (PluginSettings)(object)o.orElse((object)null);
                this.optBits |= 16L;
                return this;
            }

            [JsonProperty(
                new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", 
                "textSolution"})]
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/json/types/TextSolution;>;)Lcom/draravan/jopt/config/json/types/JSONConfig$Builder;")]
            public JSONConfig.Builder textSolution(Optional o) {
                // Both textSolution overloads share bit 2.
                JSONConfig.Builder.checkNotIsSet(this.textSolutionIsSet(), "textSolution");
                this.textSolutionValue = (TextSolution)(object)o.orElse((object)null);
                this.optBits |= 2L;
                return this;
            }

            [JsonProperty(
                new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", 
                "timeOut"})]
            [JsonFormat(
                new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", 
                new object[]{(byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", 
                "STRING"}})]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public JSONConfig.Builder timeOut(Duration d) {
                // Strict once-only check first, so a second call throws before the null check
                // runs.
                JSONConfig.Builder.checkNotIsSet(this.timeOutIsSet(), "timeOut");
                // Unlike the Optional setters, a null timeout is rejected here; to get the
                // default, leave the timeout unset.
                this.timeOutValue = (Duration)(object)Objects.requireNonNull((object)d, "timeOut");
                this.optBits |= 32L;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private Builder() {
            }

            /// <summary>
            /// Central guard for the once-only rule; the message names the attribute that was set
            /// twice.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private static void checkNotIsSet(bool test, string attribute) {
                if (test) {
                    string message = "Builder of JSONConfig is strict, attribute is already set: " + attribute;
                    throw new IllegalStateException(message);
                }
            }

            /// <summary>
            /// Tests bit 1; the other IsSet helpers below do the same for their own bits.
            /// </summary>
            private bool creatorSettingIsSet() {
                return (this.optBits & 1L) != 0L;
            }

            private bool keySettingIsSet() {
                return (this.optBits & 4L) != 0L;
            }

            private bool persistenceSettingIsSet() {
                return (this.optBits & 8L) != 0L;
            }

            private bool pluginSettingsIsSet() {
                return (this.optBits & 16L) != 0L;
            }

            private bool textSolutionIsSet() {
                return (this.optBits & 2L) != 0L;
            }

            private bool timeOutIsSet() {
                return (this.optBits & 32L) != 0L;
            }

            /// <summary>
            /// Non-Optional overload: the value is required non-null, and the attribute still
            /// counts as set once.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public JSONConfig.Builder creatorSetting(CreatorSetting cs) {
                JSONConfig.Builder.checkNotIsSet(this.creatorSettingIsSet(), "creatorSetting");
                this.creatorSettingValue = (CreatorSetting)(object)Objects.requireNonNull((object)cs, "creatorSetting");
                this.optBits |= 1L;
                return this;
            }

            /// <summary>
            /// Rejects null; shares the once-only bit with the Optional overload.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public JSONConfig.Builder textSolution(TextSolution ts) {
                JSONConfig.Builder.checkNotIsSet(this.textSolutionIsSet(), "textSolution");
                this.textSolutionValue = (TextSolution)(object)Objects.requireNonNull((object)ts, "textSolution");
                this.optBits |= 2L;
                return this;
            }

            /// <summary>
            /// Rejects null; shares the once-only bit with the Optional overload.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public JSONConfig.Builder keySetting(OptimizationKeySetting oks) {
                JSONConfig.Builder.checkNotIsSet(this.keySettingIsSet(), "keySetting");
                this.keySettingValue = (OptimizationKeySetting)(object)Objects.requireNonNull((object)oks, "keySetting");
                this.optBits |= 4L;
                return this;
            }

            /// <summary>
            /// Rejects null; shares the once-only bit with the Optional overload.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public JSONConfig.Builder persistenceSetting(OptimizationPersistenceSetting ops) {
                JSONConfig.Builder.checkNotIsSet(this.persistenceSettingIsSet(), "persistenceSetting");
                this.persistenceSettingValue = (OptimizationPersistenceSetting)(object)Objects.requireNonNull((object)ops, "persistenceSetting");
                this.optBits |= 8L;
                return this;
            }

            /// <summary>
            /// Rejects null; shares the once-only bit with the Optional overload.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public JSONConfig.Builder pluginSettings(PluginSettings ps) {
                JSONConfig.Builder.checkNotIsSet(this.pluginSettingsIsSet(), "pluginSettings");
                this.pluginSettingsValue = (PluginSettings)(object)Objects.requireNonNull((object)ps, "pluginSettings");
                this.optBits |= 16L;
                return this;
            }
        }
    }
}
