/*
 * Holds an immutable pair of minimum and maximum time deviations plus a time comparison juncture
 * and a type name, and provides every way to create one. Instances come from a staged Builder, the
 * two-argument and three-argument of factories, copyOf, the with-methods that copy with one value
 * changed, or Jackson, which fills the mutable Json holder and hands it to fromJson. While a
 * constructor runs, an InitShim fills in any juncture or type name left unset by calling the base
 * class's default accessors, and it reports a cycle if those defaults call back into it. Once
 * construction finishes the shim is dropped, so the accessors read the final fields. Each factory
 * path except copyOf's shortcut for an instance that is already this type ends in validate, which
 * runs check() before the object is returned.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections.Concurrent;
using java.util;
using java.util.concurrent;
using java.util.concurrent.atomic;
using java.util.function;
using java.util.stream;
using com.draravan.jopt.config;

namespace com.draravan.jopt.config.types{
  /// <summary>
  /// Jackson uses the type name "TimeWindow" to identify this subtype when it resolves a
  /// polymorphic AbstractTimeWindowNodeRelation.
  /// </summary>
  [global::javax.annotation.ParametersAreNonnullByDefaultAttribute]
  [global::javax.annotation.CheckReturnValueAttribute]
  [global::com.fasterxml.jackson.annotation.JsonTypeNameAttribute("TimeWindow")]
  public sealed class TimeWindowNodeRelation : AbstractOptimizationConfig.AbstractTimeWindowNodeRelation{
    
    /// <summary>
    /// Required value, never null after construction: the builder, of and the with-methods each
    /// reject null before it is stored.
    /// </summary>
    private readonly global::java.time.Duration minTimeDeviationValue;
    
    private readonly global::java.time.Duration maxTimeDeviationValue;
    
    /// <summary>
    /// Either taken from the builder or with-method, or filled in from the base class default
    /// through the InitShim; it is non-null whenever it comes from the builder or a factory.
    /// </summary>
    private readonly global::com.draravan.jopt.config.types.TimeComparisonJuncture timeComparisonJunctureValue;
    
    /// <summary>
    /// Same sourcing as the juncture: an explicit value, or otherwise the base class's typeName()
    /// default, which is checked for null.
    /// </summary>
    private readonly string typeNameValue;

    /// <summary>
    /// Returns the builder typed as its first stage, so a caller must supply minTimeDeviation, then
    /// maxTimeDeviation, before build becomes reachable. The null argument selects the Builder
    /// constructor that takes a ConstructorMarker.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static global::com.draravan.jopt.config.types.TimeWindowNodeRelation.MinTimeDeviationBuildStage builder(){
      
      return new global::com.draravan.jopt.config.types.TimeWindowNodeRelation.Builder(null);
    }
    
    /// <summary>
    /// Constructor used by Builder.build once it has confirmed that both required deviations are
    /// set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private TimeWindowNodeRelation(global::com.draravan.jopt.config.types.TimeWindowNodeRelation.Builder builder){
    // The shim must exist before anything below reads the juncture or type name, because those
    // accessors delegate to it while it is non-null.
    this.initShim = new InitShim(this, null);
    global::System.Threading.Thread.MemoryBarrier();
      // The deviations are assigned before any defaults are resolved, so a base class default that
      // reads them sees the built values and not null.
      this.minTimeDeviationValue = Builder.ReadMinDeviation(builder);
      this.maxTimeDeviationValue = Builder.ReadMaxDeviation(builder);
      // An explicit builder value is written into the shim and marked initialized, so the base
      // default is never consulted for that attribute.
      if(Builder.HasJuncture(builder)){
        this.initShim.timeComparisonJuncture(Builder.ReadJuncture(builder));
      }
      if(Builder.HasTypeName(builder)){
        this.initShim.typeName(Builder.ReadTypeName(builder));
      }
      // Reading through the shim either returns the explicit value or runs the base default once;
      // a default that re-enters its own accessor makes the shim throw IllegalStateException
      // instead of recursing.
      this.timeComparisonJunctureValue = this.initShim.timeComparisonJuncture();
      this.typeNameValue = this.initShim.typeName();
      // Clearing the shim switches timeComparisonJuncture() and typeName() over to the final
      // fields for the rest of the object's life.
      initShim = null;
    global::System.Threading.Thread.MemoryBarrier();
    }
    
    /// <summary>
    /// Constructor behind of(d1, d2): takes only the required deviations and always falls back to
    /// the base defaults for the juncture and type name.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private TimeWindowNodeRelation(global::java.time.Duration minTimeDeviation, global::java.time.Duration maxTimeDeviation){
    this.initShim = new InitShim(this, null);
    global::System.Threading.Thread.MemoryBarrier();
      // A null argument raises NullPointerException whose message is the attribute name.
      this.minTimeDeviationValue = (global::java.time.Duration)global::java.util.Objects.requireNonNull(minTimeDeviation, "minTimeDeviation");
      this.maxTimeDeviationValue = (global::java.time.Duration)global::java.util.Objects.requireNonNull(maxTimeDeviation, "maxTimeDeviation");
      // No explicit values were given, so both reads run the base defaults through the shim;
      // requireNonNull inside the shim rejects a default that returns null.
      this.timeComparisonJunctureValue = this.initShim.timeComparisonJuncture();
      this.typeNameValue = this.initShim.typeName();
      initShim = null;
    global::System.Threading.Thread.MemoryBarrier();
    }
    
    /// <summary>
    /// Constructor behind the with-methods: all four values come from an existing instance or an
    /// already null-checked argument, so nothing is defaulted or rechecked here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private TimeWindowNodeRelation(global::java.time.Duration minTimeDeviation, global::java.time.Duration maxTimeDeviation, global::com.draravan.jopt.config.types.TimeComparisonJuncture timeComparisonJuncture, string typeName){
    this.initShim = new InitShim(this, null);
    
      this.minTimeDeviationValue = minTimeDeviation;
      this.maxTimeDeviationValue = maxTimeDeviation;
      this.timeComparisonJunctureValue = timeComparisonJuncture;
      this.typeNameValue = typeName;
      // The shim is created and dropped again without being read, which leaves the accessors
      // reading the fields just assigned.
      initShim = null;
    global::System.Threading.Thread.MemoryBarrier();
    }
    
    /// <summary>
    /// Field-by-field comparison used by equals; the int argument is ignored. Durations and the
    /// juncture use their equals methods and the type name uses Java string equality.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool equalTo(int _, global::com.draravan.jopt.config.types.TimeWindowNodeRelation another){
      return this.minTimeDeviationValue.equals(another.minTimeDeviationValue) && this.maxTimeDeviationValue.equals(another.maxTimeDeviationValue) && this.timeComparisonJunctureValue.equals(another.timeComparisonJunctureValue) && global::java.lang.String.instancehelper_equals(this.typeNameValue, another.typeNameValue);
    }
    
    /// <summary>
    /// Every public creation path passes through here, so an instance that fails check() surfaces
    /// as that method's exception and is never returned.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static global::com.draravan.jopt.config.types.TimeWindowNodeRelation validate(global::com.draravan.jopt.config.types.TimeWindowNodeRelation instance){
      instance.check();
      return instance;
    }
    
    /// <summary>
    /// Jackson writes the duration as text under "minTimeDeviation"; the getter only returns the
    /// stored field.
    /// </summary>
    [global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("minTimeDeviation")]
    [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(shape = global::com.fasterxml.jackson.annotation.JsonFormat.Shape.__Enum.STRING)]
    [global::IKVM.Attributes.DynamicAnnotationAttribute(new object[]{ (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The minTimeDeviation defines the minimal time of the relation.", "name", "minTimeDeviation", "implementation", new object[]{ (byte)99, "Ljava/lang/String, IKVM/OpenJDK/Core, Version=8/1/5717/0, Culture=neutral, PublicKeyToken=13235d27fcbfff58;" }, "example", "PT10M", "requiredMode", new object[]{ (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
    public override global::java.time.Duration minTimeDeviation(){
      return minTimeDeviationValue;
    }
    
    [global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("maxTimeDeviation")]
    [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(shape = global::com.fasterxml.jackson.annotation.JsonFormat.Shape.__Enum.STRING)]
    [global::IKVM.Attributes.DynamicAnnotationAttribute(new object[]{ (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The maxTimeDeviation defines the minimal time of the relation.", "name", "maxTimeDeviation", "implementation", new object[]{ (byte)99, "Ljava/lang/String, IKVM/OpenJDK/Core, Version=8/1/5717/0, Culture=neutral, PublicKeyToken=13235d27fcbfff58;" }, "example", "PT1H", "requiredMode", new object[]{ (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
    public override global::java.time.Duration maxTimeDeviation(){
      return maxTimeDeviationValue;
    }
    
    /// <summary>
    /// While a constructor is still running this delegates to the shim, which may resolve the
    /// default; after construction it returns the stored field.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("timeComparisonJuncture")]
    [global::IKVM.Attributes.DynamicAnnotationAttribute(new object[]{ (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The timeComparisonJuncture of the relation.", "name", "timeComparisonJuncture", "requiredMode", new object[]{ (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
    public override global::com.draravan.jopt.config.types.TimeComparisonJuncture timeComparisonJuncture(){
      // The volatile field is read once into a local so the null test and the call use the same
      // shim even if construction clears it in between.
      var shim = this.initShim;
      return shim != null ? shim.timeComparisonJuncture() : this.timeComparisonJunctureValue;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("typeName")]
    [global::IKVM.Attributes.DynamicAnnotationAttribute(new object[]{ (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The typeName of the object", "name", "typeName", "requiredMode", new object[]{ (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "defaultValue", "TimeWindow", "example", "TimeWindow" })]
    public override string typeName(){
      // Same single read of the volatile shim as for the juncture.
      var shim = this.initShim;
      return shim != null ? shim.typeName() : this.typeNameValue;
    }
    
    /// <summary>
    /// Returns a copy with a new minimum deviation; the maximum, juncture and type name are carried
    /// over unchanged and the copy is validated.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public global::com.draravan.jopt.config.types.TimeWindowNodeRelation withMinTimeDeviation(global::java.time.Duration d){
      // This is a reference comparison, so only the very same Duration object short-circuits; an
      // equal but distinct Duration still produces a new, validated instance.
      if(this.minTimeDeviationValue == d)
        return this;
      // Reached with null only when the current value is not null, so passing null raises
      // NullPointerException here.
      var newValue = (global::java.time.Duration)global::java.util.Objects.requireNonNull(d, "minTimeDeviation");
      return validate(new TimeWindowNodeRelation(newValue, this.maxTimeDeviationValue, this.timeComparisonJunctureValue, this.typeNameValue));
      
    }
    
    /// <summary>
    /// Mirror of withMinTimeDeviation for the maximum, with the same reference-only shortcut.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public global::com.draravan.jopt.config.types.TimeWindowNodeRelation withMaxTimeDeviation(global::java.time.Duration d){
      if(this.maxTimeDeviationValue == d)
        return this;
      var newValue = (global::java.time.Duration)global::java.util.Objects.requireNonNull(d, "maxTimeDeviation");
      return validate(new TimeWindowNodeRelation(this.minTimeDeviationValue, newValue, this.timeComparisonJunctureValue, this.typeNameValue));
      
    }
    
    /// <summary>
    /// Mirror of withMinTimeDeviation for the juncture; the shortcut compares references, so the
    /// same juncture instance returns this.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public global::com.draravan.jopt.config.types.TimeWindowNodeRelation withTimeComparisonJuncture(global::com.draravan.jopt.config.types.TimeComparisonJuncture tcj){
      if(this.timeComparisonJunctureValue == tcj)
        return this;
      var newValue = (global::com.draravan.jopt.config.types.TimeComparisonJuncture)global::java.util.Objects.requireNonNull(tcj, "timeComparisonJuncture");
      return validate(new TimeWindowNodeRelation(this.minTimeDeviationValue, this.maxTimeDeviationValue, newValue, this.typeNameValue));
      
    }
    
    /// <summary>
    /// Unlike the other with-methods, the null check runs first and the shortcut uses string
    /// equality, so an equal but distinct string also returns this.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public global::com.draravan.jopt.config.types.TimeWindowNodeRelation withTypeName(string str){
      var newValue = (string)global::java.util.Objects.requireNonNull(str, "typeName");
      if(global::java.lang.String.instancehelper_equals(this.typeNameValue, newValue))
        return this;
      return validate(new TimeWindowNodeRelation(this.minTimeDeviationValue, this.maxTimeDeviationValue, this.timeComparisonJunctureValue, newValue));
      
    }
    
    /// <summary>
    /// Identity gives true at once; otherwise only another TimeWindowNodeRelation with equal fields
    /// is equal, so a different subtype of the base class never is.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool equals([global::javax.annotation.NullableAttribute]object another){
      if((object)this == another)
        return true;
      return another is global::com.draravan.jopt.config.types.TimeWindowNodeRelation && equalTo(0, (global::com.draravan.jopt.config.types.TimeWindowNodeRelation)another);
    }
    
    /// <summary>
    /// Folds the four fields in a fixed order with h = h + ((h &lt;&lt; 5) ^ fieldHash), starting
    /// at 5381. For example, if the first field hashed to 0, h would become 5381 + (172192 ^ 0) =
    /// 177573. Overflow wraps silently, and the order must match the fields compared in equalTo for
    /// equal objects to hash alike.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override int hashCode(){
      var h = 5381;
      h += h << 5 ^ this.minTimeDeviationValue.hashCode();
      h += h << 5 ^ this.maxTimeDeviationValue.hashCode();
      h += h << 5 ^ this.timeComparisonJunctureValue.hashCode();
      h += h << 5 ^ global::java.lang.String.instancehelper_hashCode(this.typeNameValue);
      return h;
    }
    
    /// <summary>
    /// Produces text such as TimeWindowNodeRelation{minTimeDeviation=PT10M, maxTimeDeviation=PT1H,
    /// ...}, with null fields left out by omitNullValues.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override string toString(){
      return global::com.google.common.@base.MoreObjects.toStringHelper("TimeWindowNodeRelation").omitNullValues().@add("minTimeDeviation", (object)minTimeDeviationValue).@add("maxTimeDeviation", (object)maxTimeDeviationValue).@add("timeComparisonJuncture", (object)timeComparisonJunctureValue).@add("typeName", (object)typeNameValue).toString();
    }

    /// <summary>
    /// Jackson's delegating creator: Jackson first binds the JSON into a Json holder, and this
    /// method replays the values it received into a fresh strict builder.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [global::java.lang.Deprecated][global::System.Obsolete]
    [global::com.fasterxml.jackson.annotation.JsonCreatorAttribute(mode = global::com.fasterxml.jackson.annotation.JsonCreator.Mode.__Enum.DELEGATING)]
    internal static global::com.draravan.jopt.config.types.TimeWindowNodeRelation fromJson(global::com.draravan.jopt.config.types.TimeWindowNodeRelation.Json json){
      var jsonBuilder = (global::com.draravan.jopt.config.types.TimeWindowNodeRelation.Builder)builder();
      // A missing or null deviation is simply not passed on, so build will throw
      // IllegalStateException naming it as a required attribute not set.
      if(json.pendingMinDeviation != null)
      {
        jsonBuilder.minTimeDeviation(json.pendingMinDeviation);
      }
      if(json.pendingMaxDeviation != null)
      {
        jsonBuilder.maxTimeDeviation(json.pendingMaxDeviation);
      }
      // The set flags are true only for a non-null value, so an absent or explicit null juncture
      // or type name falls back to the base default during construction.
      if(json.timeComparisonJunctureIsSet)
      {
        jsonBuilder.timeComparisonJuncture(json.pendingJuncture);
      }
      if(json.typeNameIsSet)
      {
        jsonBuilder.typeName(json.pendingTypeName);
      }
      // build also runs validate, so JSON input goes through the same check() as every other
      // creation path.
      return jsonBuilder.build();
    }

    /// <summary>
    /// Builds directly from two deviations; both must be non-null, and the juncture and type name
    /// always come from the base defaults.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static global::com.draravan.jopt.config.types.TimeWindowNodeRelation of(global::java.time.Duration d1, global::java.time.Duration d2){
      return validate(new TimeWindowNodeRelation(d1, d2));
    }

    /// <summary>
    /// Converts any implementation of the base type into this immutable form.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static global::com.draravan.jopt.config.types.TimeWindowNodeRelation copyOf(global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractTimeWindowNodeRelation instance){
      // An instance that is already this type is returned as is, without copying or running
      // check() again.
      if(instance is global::com.draravan.jopt.config.types.TimeWindowNodeRelation)
      {
        return (global::com.draravan.jopt.config.types.TimeWindowNodeRelation)instance;
      }
      // Other implementations are copied through the builder, so a null from any of their four
      // accessors raises NullPointerException, and the result is validated.
      return ((global::com.draravan.jopt.config.types.TimeWindowNodeRelation.Builder)builder()).minTimeDeviation(instance.minTimeDeviation()).maxTimeDeviation(instance.maxTimeDeviation()).timeComparisonJuncture(instance.timeComparisonJuncture()).typeName(instance.typeName()).build();
    }

    /// <summary>
    /// Static access to the base class default for the juncture, for the InitShim, which holds the
    /// owner instance and needs the base behaviour rather than this class's override.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static global::com.draravan.jopt.config.types.TimeComparisonJuncture ReadBaseJuncture(global::com.draravan.jopt.config.types.TimeWindowNodeRelation instance){
      
      return instance.BaseTimeComparisonJuncture();
    }

    /// <summary>
    /// Static access to the base class default for the type name, used by the InitShim in the same
    /// way.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string ReadBaseTypeName(global::com.draravan.jopt.config.types.TimeWindowNodeRelation instance){
      
      return instance.BaseTypeName();
    }

    /// <summary>
    /// Entry point for Builder.build; the marker only sets this overload apart and is ignored.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal TimeWindowNodeRelation(global::com.draravan.jopt.config.types.TimeWindowNodeRelation.Builder builder, global::com.draravan.jopt.config.types.TimeWindowNodeRelation.ConstructorMarker _)
      : this(builder){
      
      
    }

    /// <summary>
    /// Exposes the private validate step so that Builder.build can validate what it creates.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static global::com.draravan.jopt.config.types.TimeWindowNodeRelation Revalidate(global::com.draravan.jopt.config.types.TimeWindowNodeRelation instance){
      
      return validate(instance);
    }

    /// <summary>
    /// Calls the base implementation directly; calling the override here would route back into the
    /// shim and trip its cycle check.
    /// </summary>
    internal global::com.draravan.jopt.config.types.TimeComparisonJuncture BaseTimeComparisonJuncture(){
      
      return base.timeComparisonJuncture();
    }

    internal string BaseTypeName(){
      
      return base.typeName();
    }
      
/// <summary>
/// Hides the base class's three-argument factory and forwards to it unchanged, so the result and
/// its validation are decided there.
/// </summary>
public static new global::com.draravan.jopt.config.types.TimeWindowNodeRelation of(global::java.time.Duration minTimeDeviation, global::java.time.Duration maxTimeDeviation, global::com.draravan.jopt.config.types.TimeComparisonJuncture timeComparisonJuncture){
  return AbstractOptimizationConfig.AbstractTimeWindowNodeRelation.of(minTimeDeviation, maxTimeDeviation, timeComparisonJuncture);
}
    
    /// <summary>
    /// Build stage values for InitShim: 0 is also the default byte value, 255 marks a default
    /// currently being computed, and 1 marks a value that is ready.
    /// </summary>
    private const byte STAGE_INITIALIZING = 255;
    
    private const byte STAGE_UNINITIALIZED = 0;
    
    private const byte STAGE_INITIALIZED = 1;
    
    /// <summary>
    /// Non-null only while a constructor runs; volatile, and excluded from serialization, because
    /// it is construction-time state only.
    /// </summary>
    [NonSerialized]
    private volatile InitShim initShim;
    
    /// <summary>
    /// Empty type used purely as an extra parameter to choose between constructor overloads;
    /// callers pass null.
    /// </summary>
    internal class ConstructorMarker : global::java.lang.Object{
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal ConstructorMarker(){
      }
    }
    
    /// <summary>
    /// Mutable holder that Jackson fills through its setters; it is never handed out as a real
    /// value, which is why its accessors throw.
    /// </summary>
    [global::java.lang.Deprecated][global::System.Obsolete]
    [global::com.fasterxml.jackson.databind.annotation.JsonDeserializeAttribute]
    [global::com.fasterxml.jackson.annotation.JsonTypeInfoAttribute(use = global::com.fasterxml.jackson.annotation.JsonTypeInfo.Id.__Enum.NONE)]
    [global::com.fasterxml.jackson.annotation.JsonAutoDetectAttribute(fieldVisibility = global::com.fasterxml.jackson.annotation.JsonAutoDetect.Visibility.__Enum.NONE)]
    internal sealed class Json : global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractTimeWindowNodeRelation{
    
      [global::javax.annotation.NullableAttribute]
      internal global::java.time.Duration pendingMinDeviation;
      
      [global::javax.annotation.NullableAttribute]
      internal global::java.time.Duration pendingMaxDeviation;
      
      [global::javax.annotation.NullableAttribute]
      internal global::com.draravan.jopt.config.types.TimeComparisonJuncture pendingJuncture;
      
      /// <summary>
      /// True only while the last value given to setTimeComparisonJuncture is non-null.
      /// </summary>
      internal bool timeComparisonJunctureIsSet;
      
      [global::javax.annotation.NullableAttribute]
      internal string pendingTypeName;
      
      internal bool typeNameIsSet;
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal Json(){
      }
          
      [global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("minTimeDeviation")]
      [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(shape = global::com.fasterxml.jackson.annotation.JsonFormat.Shape.__Enum.STRING)]
      [global::IKVM.Attributes.DynamicAnnotationAttribute(new object[]{ (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The minTimeDeviation defines the minimal time of the relation.", "name", "minTimeDeviation", "implementation", new object[]{ (byte)99, "Ljava/lang/String, IKVM/OpenJDK/Core, Version=8/1/5717/0, Culture=neutral, PublicKeyToken=13235d27fcbfff58;" }, "example", "PT10M", "requiredMode", new object[]{ (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
      public void setMinTimeDeviation(global::java.time.Duration minTimeDeviation){
        this.pendingMinDeviation = minTimeDeviation;
      }
      
      [global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("maxTimeDeviation")]
      [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(shape = global::com.fasterxml.jackson.annotation.JsonFormat.Shape.__Enum.STRING)]
      [global::IKVM.Attributes.DynamicAnnotationAttribute(new object[]{ (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The maxTimeDeviation defines the minimal time of the relation.", "name", "maxTimeDeviation", "implementation", new object[]{ (byte)99, "Ljava/lang/String, IKVM/OpenJDK/Core, Version=8/1/5717/0, Culture=neutral, PublicKeyToken=13235d27fcbfff58;" }, "example", "PT1H", "requiredMode", new object[]{ (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
      public void setMaxTimeDeviation(global::java.time.Duration maxTimeDeviation){
        this.pendingMaxDeviation = maxTimeDeviation;
      }
      
      [global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("timeComparisonJuncture")]
      [global::IKVM.Attributes.DynamicAnnotationAttribute(new object[]{ (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The timeComparisonJuncture of the relation.", "name", "timeComparisonJuncture", "requiredMode", new object[]{ (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
      public void setTimeComparisonJuncture(global::com.draravan.jopt.config.types.TimeComparisonJuncture timeComparisonJuncture){
        this.pendingJuncture = timeComparisonJuncture;
        // Calling the setter again with null resets the flag, so the later null wins over an
        // earlier value.
        timeComparisonJunctureIsSet = !(null == timeComparisonJuncture);
      }
      
      [global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("typeName")]
      [global::IKVM.Attributes.DynamicAnnotationAttribute(new object[]{ (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The typeName of the object", "name", "typeName", "requiredMode", new object[]{ (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "defaultValue", "TimeWindow", "example", "TimeWindow" })]
      public void setTypeName(string typeName){
        this.pendingTypeName = typeName;
        // Same rule as for the juncture: only a non-null type name counts as set.
        typeNameIsSet = !(null == typeName);
      }
      
      /// <summary>
      /// This holder's accessors are not meant to be read, so each throws
      /// UnsupportedOperationException.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override global::java.time.Duration minTimeDeviation(){
        throw new global::java.lang.UnsupportedOperationException();
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override global::java.time.Duration maxTimeDeviation(){
        throw new global::java.lang.UnsupportedOperationException();
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override global::com.draravan.jopt.config.types.TimeComparisonJuncture timeComparisonJuncture(){
        throw new global::java.lang.UnsupportedOperationException();
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override string typeName(){
        throw new global::java.lang.UnsupportedOperationException();
      }
    }
    
    
    /// <summary>
    /// Per-construction helper that resolves the juncture and type name lazily and at most once,
    /// tracking a stage per attribute so that a default which depends on itself is reported rather
    /// than recursing.
    /// </summary>
    internal sealed class InitShim : global::java.lang.Object{
      
      private byte timeComparisonJunctureBuildStage;
      
      private global::com.draravan.jopt.config.types.TimeComparisonJuncture timeComparisonJunctureValue;
      
      private byte typeNameBuildStage;
      
      private string typeNameValue;
      
      internal global::com.draravan.jopt.config.types.TimeWindowNodeRelation owner;
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal InitShim(global::com.draravan.jopt.config.types.TimeWindowNodeRelation _this, global::com.draravan.jopt.config.types.TimeWindowNodeRelation.ConstructorMarker i1)
        : this(_this){
      }

      /// <summary>
      /// Returns the juncture, computing it from the base default on first use.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal global::com.draravan.jopt.config.types.TimeComparisonJuncture timeComparisonJuncture(){
        // Seeing INITIALIZING here means the base default re-entered this accessor while being
        // computed, which would otherwise recurse without end.
        if(timeComparisonJunctureBuildStage == STAGE_INITIALIZING)
          throw new global::java.lang.IllegalStateException(this.formatInitCycleMessage());
        if(timeComparisonJunctureBuildStage == STAGE_UNINITIALIZED){
          this.timeComparisonJunctureBuildStage = STAGE_INITIALIZING;
          // The stage stays INITIALIZING if the default throws or returns null, which makes
          // requireNonNull raise NullPointerException; a later read would then report a cycle.
          this.timeComparisonJunctureValue = (global::com.draravan.jopt.config.types.TimeComparisonJuncture)global::java.util.Objects.requireNonNull(global::com.draravan.jopt.config.types.TimeWindowNodeRelation.ReadBaseJuncture(this.owner), "timeComparisonJuncture");
          this.timeComparisonJunctureBuildStage = STAGE_INITIALIZED;
        }
        return this.timeComparisonJunctureValue;
      }

      /// <summary>
      /// Stores an explicit builder value and marks it ready, so the lazy getter will never call
      /// the default.
      /// </summary>
      internal void timeComparisonJuncture(global::com.draravan.jopt.config.types.TimeComparisonJuncture timeComparisonJuncture){
        this.timeComparisonJunctureValue = timeComparisonJuncture;
        this.timeComparisonJunctureBuildStage = STAGE_INITIALIZED;
      }

      /// <summary>
      /// Same lazy, cycle-checked resolution as the juncture, for the type name.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal string typeName(){
        if(typeNameBuildStage == STAGE_INITIALIZING)
          throw new global::java.lang.IllegalStateException(this.formatInitCycleMessage());
        if(typeNameBuildStage == STAGE_UNINITIALIZED){
          this.typeNameBuildStage = STAGE_INITIALIZING;
          this.typeNameValue = (string)global::java.util.Objects.requireNonNull(global::com.draravan.jopt.config.types.TimeWindowNodeRelation.ReadBaseTypeName(this.owner), "typeName");
          this.typeNameBuildStage = STAGE_INITIALIZED;
        }
        return this.typeNameValue;
      }

      internal void typeName(string typeName){
        this.typeNameValue = typeName;
        this.typeNameBuildStage = STAGE_INITIALIZED;
      }

      /// <summary>
      /// Both attributes start uninitialized, so a read before any explicit set triggers the base
      /// default.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private InitShim(global::com.draravan.jopt.config.types.TimeWindowNodeRelation _this){
        this.owner = _this;
        this.timeComparisonJunctureBuildStage = STAGE_UNINITIALIZED;
        this.typeNameBuildStage = STAGE_UNINITIALIZED;
      }
      
      /// <summary>
      /// Names every attribute currently mid-computation, for example [typeName] when only the type
      /// name default has re-entered itself.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private string formatInitCycleMessage(){
        var attributes = new global::java.util.ArrayList();
        if(this.timeComparisonJunctureBuildStage == STAGE_INITIALIZING)
          attributes.@add("timeComparisonJuncture");
        if(this.typeNameBuildStage == STAGE_INITIALIZING)
          attributes.@add("typeName");
        return new global::java.lang.StringBuilder().append("Cannot build TimeWindowNodeRelation, attribute initializers form cycle ").append((object)attributes).toString();
      }
    }
    
    /// <summary>
    /// Strict builder: each attribute may be set once, the two deviations are required, and the
    /// stage interfaces fix the order min, then max, then optional values in any order.
    /// </summary>
    public sealed class Builder : global::java.lang.Object, MinTimeDeviationBuildStage, MaxTimeDeviationBuildStage, BuildFinal{
    private const long INIT_BIT_MIN_TIME_DEVIATION = 0x1;
    
    private const long INIT_BIT_MAX_TIME_DEVIATION = 0x2;
    
    private const long OPT_BIT_TIME_COMPARISON_JUNCTURE = 0x1;
    
    private const long OPT_BIT_TYPE_NAME = 0x2;
    
    /// <summary>
    /// One bit per required attribute that is still missing; setting an attribute clears its bit,
    /// and build demands 0. For example, after only minTimeDeviation the value is 0x2.
    /// </summary>
    private long initBits = 0x3;
    
    /// <summary>
    /// One bit per optional attribute that has been set; unlike initBits, bits are set rather than
    /// cleared.
    /// </summary>
    private long optBits;
    
    [global::javax.annotation.NullableAttribute]
    private global::java.time.Duration minTimeDeviationValue;
    
    [global::javax.annotation.NullableAttribute]
    private global::java.time.Duration maxTimeDeviationValue;
    
    [global::javax.annotation.NullableAttribute]
    private global::com.draravan.jopt.config.types.TimeComparisonJuncture timeComparisonJunctureValue;
    
    [global::javax.annotation.NullableAttribute]
    private string typeNameValue;
    
    /// <summary>
    /// Reached from TimeWindowNodeRelation.builder(); the marker is ignored.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal Builder(global::com.draravan.jopt.config.types.TimeWindowNodeRelation.ConstructorMarker _)
      : this(){
      

    }

    /// <summary>
    /// These static readers give the enclosing class's constructor the builder's private values and
    /// set flags.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static global::java.time.Duration ReadMinDeviation(global::com.draravan.jopt.config.types.TimeWindowNodeRelation.Builder builder){
      
      return builder.minTimeDeviationValue;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static global::java.time.Duration ReadMaxDeviation(global::com.draravan.jopt.config.types.TimeWindowNodeRelation.Builder builder){
      
      return builder.maxTimeDeviationValue;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool HasJuncture(global::com.draravan.jopt.config.types.TimeWindowNodeRelation.Builder builder){
      
      return builder.timeComparisonJunctureIsSet();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static global::com.draravan.jopt.config.types.TimeComparisonJuncture ReadJuncture(global::com.draravan.jopt.config.types.TimeWindowNodeRelation.Builder builder){
      
      return builder.timeComparisonJunctureValue;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool HasTypeName(global::com.draravan.jopt.config.types.TimeWindowNodeRelation.Builder builder){
      
      return builder.typeNameIsSet();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string ReadTypeName(global::com.draravan.jopt.config.types.TimeWindowNodeRelation.Builder builder){
      
      return builder.typeNameValue;
    }
      
    /// <summary>
    /// Checks that both deviations were set, constructs through the builder constructor and then
    /// validates.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public global::com.draravan.jopt.config.types.TimeWindowNodeRelation build(){
      // With a required attribute missing, this throws IllegalStateException listing the missing
      // names before any instance is created.
      this.checkRequiredAttributes();
      return global::com.draravan.jopt.config.types.TimeWindowNodeRelation.Revalidate(new global::com.draravan.jopt.config.types.TimeWindowNodeRelation(this, null));
    }
    
    [global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("maxTimeDeviation")]
    [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(shape = global::com.fasterxml.jackson.annotation.JsonFormat.Shape.__Enum.STRING)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public global::com.draravan.jopt.config.types.TimeWindowNodeRelation.Builder maxTimeDeviation(global::java.time.Duration d){
      // A second call throws IllegalStateException even with the same value; null raises
      // NullPointerException and leaves the attribute unset.
      checkNotIsSet(maxTimeDeviationIsSet(), "maxTimeDeviation");
      this.maxTimeDeviationValue = (global::java.time.Duration)global::java.util.Objects.requireNonNull(d, "maxTimeDeviation");
      initBits &= ~INIT_BIT_MAX_TIME_DEVIATION;
      return this;
    }
    
    [global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("minTimeDeviation")]
    [global::com.fasterxml.jackson.annotation.JsonFormatAttribute(shape = global::com.fasterxml.jackson.annotation.JsonFormat.Shape.__Enum.STRING)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public global::com.draravan.jopt.config.types.TimeWindowNodeRelation.Builder minTimeDeviation(global::java.time.Duration d){
      // Same once-only and non-null rules as maxTimeDeviation, clearing the minimum's required
      // bit.
      checkNotIsSet(minTimeDeviationIsSet(), "minTimeDeviation");
      this.minTimeDeviationValue = (global::java.time.Duration)global::java.util.Objects.requireNonNull(d, "minTimeDeviation");
      initBits &= ~INIT_BIT_MIN_TIME_DEVIATION;
      return this;
    }
    
    [global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("timeComparisonJuncture")]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public global::com.draravan.jopt.config.types.TimeWindowNodeRelation.Builder timeComparisonJuncture(global::com.draravan.jopt.config.types.TimeComparisonJuncture tcj){
      // Optional attributes follow the same once-only and non-null rules, but record themselves in
      // optBits.
      checkNotIsSet(timeComparisonJunctureIsSet(), "timeComparisonJuncture");
      this.timeComparisonJunctureValue = (global::com.draravan.jopt.config.types.TimeComparisonJuncture)global::java.util.Objects.requireNonNull(tcj, "timeComparisonJuncture");
      optBits |= OPT_BIT_TIME_COMPARISON_JUNCTURE;
      return this;
    }
    
    [global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("typeName")]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public global::com.draravan.jopt.config.types.TimeWindowNodeRelation.Builder typeName(string str){
      checkNotIsSet(typeNameIsSet(), "typeName");
      this.typeNameValue = (string)global::java.util.Objects.requireNonNull(str, "typeName");
      optBits |= OPT_BIT_TYPE_NAME;
      return this;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private Builder(){
    this.initBits = 3L;
    }

    /// <summary>
    /// Shared guard behind the strict once-only rule for all four setters.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void checkNotIsSet(bool isSet, string name){
      if(isSet)
      {
        throw new global::java.lang.IllegalStateException(global::java.lang.String.instancehelper_concat("Builder of TimeWindowNodeRelation is strict, attribute is already set: ", name));
      }
    }

    /// <summary>
    /// Any remaining required bit blocks the build.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void checkRequiredAttributes(){
      if(initBits != 0L)
      {
        throw new global::java.lang.IllegalStateException(this.formatRequiredAttributesMessage());
      }
    }

    /// <summary>
    /// Lists only the required deviations still unset, for example [minTimeDeviation,
    /// maxTimeDeviation] when neither was given.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private string formatRequiredAttributesMessage(){
      var attributes = new global::java.util.ArrayList();
      if(!minTimeDeviationIsSet())
      {
        attributes.@add("minTimeDeviation");
      }
      if(!maxTimeDeviationIsSet())
      {
        attributes.@add("maxTimeDeviation");
      }
      return new global::java.lang.StringBuilder().append("Cannot build TimeWindowNodeRelation, some of required attributes are not set ").append((object)attributes).toString();
    }

    /// <summary>
    /// The literals 0x2 and 0x1 equal INIT_BIT_MAX_TIME_DEVIATION and INIT_BIT_MIN_TIME_DEVIATION;
    /// a cleared bit means the value was set.
    /// </summary>
    private bool maxTimeDeviationIsSet(){
      return ((initBits & 0x2L) == 0L);
    }

    private bool minTimeDeviationIsSet(){
      return ((initBits & 0x1L) == 0L);
    }

    private bool timeComparisonJunctureIsSet(){
      return ((optBits & OPT_BIT_TIME_COMPARISON_JUNCTURE) != 0L);
    }

    private bool typeNameIsSet(){
      return ((optBits & OPT_BIT_TYPE_NAME) != 0L);
    }
      
/// <summary>
/// Hidden bridge methods that narrow each fluent setter's return type to the next stage interface;
/// they add no behaviour of their own.
/// </summary>
[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("minTimeDeviation")]
[global::com.fasterxml.jackson.annotation.JsonFormatAttribute(shape = global::com.fasterxml.jackson.annotation.JsonFormat.Shape.__Enum.STRING)]
[MethodImpl(MethodImplOptions.NoInlining)]
public global::com.draravan.jopt.config.types.TimeWindowNodeRelation.MaxTimeDeviationBuildStage StageMinTimeDeviation(global::java.time.Duration d){
  return this.minTimeDeviation(d);
}

[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("maxTimeDeviation")]
[global::com.fasterxml.jackson.annotation.JsonFormatAttribute(shape = global::com.fasterxml.jackson.annotation.JsonFormat.Shape.__Enum.STRING)]
[MethodImpl(MethodImplOptions.NoInlining)]
public global::com.draravan.jopt.config.types.TimeWindowNodeRelation.BuildFinal StageMaxTimeDeviation(global::java.time.Duration d){
  return this.maxTimeDeviation(d);
}

[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("typeName")]
[MethodImpl(MethodImplOptions.NoInlining)]
public global::com.draravan.jopt.config.types.TimeWindowNodeRelation.BuildFinal StageTypeName(string str){
  return this.typeName(str);
}

[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("timeComparisonJuncture")]
[MethodImpl(MethodImplOptions.NoInlining)]
public global::com.draravan.jopt.config.types.TimeWindowNodeRelation.BuildFinal StageJuncture(global::com.draravan.jopt.config.types.TimeComparisonJuncture tcj){
  return this.timeComparisonJuncture(tcj);
}

  /// <summary>
  /// Explicit interface implementations that route the staged calls to the bridges above, so a
  /// caller holding a stage type can only reach the next allowed step.
  /// </summary>
  global::com.draravan.jopt.config.types.TimeWindowNodeRelation.MaxTimeDeviationBuildStage global::com.draravan.jopt.config.types.TimeWindowNodeRelation.MinTimeDeviationBuildStage.minTimeDeviation(global::java.time.Duration d){
    return this.StageMinTimeDeviation(d);
  }

  global::com.draravan.jopt.config.types.TimeWindowNodeRelation.BuildFinal global::com.draravan.jopt.config.types.TimeWindowNodeRelation.MaxTimeDeviationBuildStage.maxTimeDeviation(global::java.time.Duration d){
    return this.StageMaxTimeDeviation(d);
  }

  global::com.draravan.jopt.config.types.TimeWindowNodeRelation.BuildFinal global::com.draravan.jopt.config.types.TimeWindowNodeRelation.BuildFinal.typeName(string str){
    return this.StageTypeName(str);
  }

  global::com.draravan.jopt.config.types.TimeWindowNodeRelation.BuildFinal global::com.draravan.jopt.config.types.TimeWindowNodeRelation.BuildFinal.timeComparisonJuncture(global::com.draravan.jopt.config.types.TimeComparisonJuncture tcj){
    return this.StageJuncture(tcj);
  }
}

    /// <summary>
    /// Final stage: the optional attributes may be given in either order, each at most once because
    /// of the strict checks, before build.
    /// </summary>
    public interface BuildFinal{
      global::com.draravan.jopt.config.types.TimeWindowNodeRelation build();
      global::com.draravan.jopt.config.types.TimeWindowNodeRelation.BuildFinal typeName(string str);
    
      global::com.draravan.jopt.config.types.TimeWindowNodeRelation.BuildFinal timeComparisonJuncture(global::com.draravan.jopt.config.types.TimeComparisonJuncture tcj);
    }
    
    /// <summary>
    /// Second stage, which only accepts the maximum deviation.
    /// </summary>
    public interface MaxTimeDeviationBuildStage{
      global::com.draravan.jopt.config.types.TimeWindowNodeRelation.BuildFinal maxTimeDeviation(global::java.time.Duration d);
    }
    
    /// <summary>
    /// First stage, returned by builder(), which only accepts the minimum deviation.
    /// </summary>
    public interface MinTimeDeviationBuildStage{
      global::com.draravan.jopt.config.types.TimeWindowNodeRelation.MaxTimeDeviationBuildStage minTimeDeviation(global::java.time.Duration d);
    }
  }
}
