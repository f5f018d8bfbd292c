/*
 * An immutable set of string-to-string optimization properties, held as an ImmutableMap and
 * exposed through properties(). Instances come from of(), withProperties(), copyOf(), the Builder,
 * or Jackson via fromJson(), which reads a Json holder and feeds it to a Builder. Every newly
 * built instance passes through validate(), which runs check() before the object is handed out.
 * Equality and hashing depend only on the map, so two instances with equal maps are
 * interchangeable.
 */
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.@base;
using com.google.common.collect;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.util;
using javax.annotation;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.config.types
{
  [SourceFile(null)]
  [ParametersAreNonnullByDefault(new object[] {(byte) 64, "Ljavax/annotation/ParametersAreNonnullByDefault;"})]
  [CheckReturnValue(new object[] {(byte) 64, "Ljavax/annotation/CheckReturnValue;"})]
  public sealed partial class OptimizationOptions : AbstractOptimizationConfig.AbstractOptimizationOptions
  {
    // Never null. Guava's ImmutableMap rejects null keys and values, so neither can appear here.
    private readonly ImmutableMap frozenProperties;

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Signature("(Ljava/util/Map<Ljava/lang/String;+Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/OptimizationOptions;")]
    public static OptimizationOptions of(Map m)
    {
      // Copies the caller's map first, so later changes to that map do not affect this instance.
      return OptimizationOptions.validate(new OptimizationOptions(m));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Signature("(Lcom/draravan/jopt/config/types/OptimizationOptions;Lcom/google/common/collect/ImmutableMap<Ljava/lang/String;Ljava/lang/String;>;)V")]
    private OptimizationOptions(OptimizationOptions a, ImmutableMap b)
    {
      // The first argument is not read. The already-immutable map is stored without a second copy.
      this.frozenProperties = b;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Signature("(Ljava/util/Map<Ljava/lang/String;+Ljava/lang/String;>;)V")]
    private OptimizationOptions(Map a)
    {
      this.frozenProperties = ImmutableMap.copyOf(a);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static OptimizationOptions.Builder builder()
    {
      return new OptimizationOptions.Builder((OptimizationOptions.ConstructorTag) null);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool equalTo(int a, OptimizationOptions b)
    {
      // Only the property maps are compared. The int argument plays no part in the result.
      return this.frozenProperties.equals((object) b.frozenProperties);
    }

    [JsonProperty(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "properties"})]
    [Signature("()Lcom/google/common/collect/ImmutableMap<Ljava/lang/String;Ljava/lang/String;>;")]
    public override ImmutableMap properties()
    {
      return this.frozenProperties;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static OptimizationOptions validate(OptimizationOptions a)
    {
      // Runs check() and returns the same instance, so a failing check stops construction before
      // anyone sees the object.
      a.check();
      return a;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Signature("(Ljava/util/Map<Ljava/lang/String;+Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/OptimizationOptions;")]
    public OptimizationOptions withProperties(Map m)
    {
      // The reference check lets a caller pass back the map from properties() and get the same
      // instance, with no copy and no re-validation.
      if ((object) this.frozenProperties == (object) m)
        return this;
      // A real change produces a new validated instance, and this one stays untouched.
      return OptimizationOptions.validate(new OptimizationOptions(this, ImmutableMap.copyOf(m)));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool equals([NullableAttribute(new object[] {(byte) 64, "Ljavax/annotation/Nullable;"})] object obj)
    {
      if ((object) this == obj)
        return true;
      return obj is OptimizationOptions && this.equalTo(0, (OptimizationOptions) obj);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override int hashCode()
    {
      int num = 5381;
      // Mixes a fixed seed with the map's hash: 5381 + (5381 << 5) = 5381 + 172192 = 177573, so
      // the result is 177573 + the map hash. Overflow wraps as normal int arithmetic.
      return num + (num << 5) + this.frozenProperties.hashCode();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override string toString()
    {
      return MoreObjects.toStringHelper("OptimizationOptions").omitNullValues().add("properties", (object) this.frozenProperties).toString();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [JsonCreator(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonCreator;", "mode", new object[] {(byte) 101, "Lcom/fasterxml/jackson/annotation/JsonCreator+Mode, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "DELEGATING"}})]
    [Obsolete]
    [Deprecated(new object[] {(byte) 64, "Ljava/lang/Deprecated;"})]
    internal static OptimizationOptions fromJson(OptimizationOptions.Json a)
    {
      // Jackson fills a Json holder first. Rebuilding through the Builder makes JSON input go
      // through the same validation as code-built instances.
      OptimizationOptions.Builder builder = OptimizationOptions.builder();
      // A "properties": null in the input leaves propertyMap null, so the putAll is skipped and
      // the result has no properties.
      if (a.propertyMap != null)
        builder.putAllProperties((Map) a.propertyMap);
      return builder.build();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static OptimizationOptions copyOf(
      AbstractOptimizationConfig.AbstractOptimizationOptions a)
    {
      // An existing OptimizationOptions is returned as is, without copying or re-checking. Any
      // other implementation is copied into a new validated instance.
      if (a is OptimizationOptions)
        return (OptimizationOptions) a;
      return OptimizationOptions.builder().from(a).build();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [JsonProperty(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "properties"})]
    public Map __n31edee7f71e376a5a83ee4ca()
    {
      // Returns the same map as properties(), typed as a plain Map and published under the same
      // JSON name.
      return (Map) this.properties();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Modifiers(Modifiers.Synthetic)]
    internal OptimizationOptions(OptimizationOptions a, ImmutableMap b, OptimizationOptions.ConstructorTag c)
      : this(a, b)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Modifiers(Modifiers.Synthetic | Modifiers.Static)]
    internal static OptimizationOptions EnsureValid(OptimizationOptions a)
    {
      // Gives the Builder access to the private validate() step.
      return OptimizationOptions.validate(a);
    }

    [SourceFile(null)]
    [Obsolete]
    [JsonDeserialize(new object[] {(byte) 64, "Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;"})]
    [JsonAutoDetect(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect;", "fieldVisibility", new object[] {(byte) 101, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect+Visibility, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "NONE"}})]
    [Deprecated(new object[] {(byte) 64, "Ljava/lang/Deprecated;"})]
    internal sealed partial class Json : AbstractOptimizationConfig.AbstractOptimizationOptions
    {
      // Starts as an empty map, so a JSON object with no "properties" key yields empty options.
      internal Map propertyMap;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal Json()
      {
        this.propertyMap = ImmutableMap.of();
      }

      [JsonProperty(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "properties"})]
      [Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;)V")]
      public void setProperties(Map a)
      {
        this.propertyMap = a;
      }

      [Signature("()Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;")]
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override Map properties()
      {
        // This holder is never read through properties(). fromJson() reads propertyMap directly.
        throw (Throwable) new UnsupportedOperationException();
      }
    }

    [SourceFile(null)]
    public sealed partial class Builder : java.lang.Object
    {
      /// <summary>
      /// Holds entries until build(). Guava's builder throws on null keys or values as they are
      /// added.
      /// </summary>
      private ImmutableMap.Builder propertiesBuilder;

      [MethodImpl(MethodImplOptions.NoInlining)]
      [Modifiers(Modifiers.Synthetic)]
      internal Builder(OptimizationOptions.ConstructorTag a)
        : this()
      {
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public OptimizationOptions build()
      {
        // Guava's build() throws IllegalArgumentException if the same key was added twice, for
        // example putProperties("a","1") followed by putProperties("a","2"). A Builder can be
        // built more than once, and each result reflects all entries added so far.
        return OptimizationOptions.EnsureValid(new OptimizationOptions((OptimizationOptions) null, this.propertiesBuilder.build(), (OptimizationOptions.ConstructorTag) null));
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal OptimizationOptions.Builder from(
        AbstractOptimizationConfig.AbstractOptimizationOptions a)
      {
        // A null source fails here, with the message "instance", before any entries are added.
        Objects.requireNonNull((object) a, "instance");
        // Entries are added to any already present rather than replacing them, so a key present
        // both in the source and in the builder makes build() fail.
        this.putAllProperties(a.properties());
        return this;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [Signature("(Ljava/util/Map<Ljava/lang/String;+Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/OptimizationOptions$Builder;")]
      public OptimizationOptions.Builder putAllProperties(Map m)
      {
        this.propertiesBuilder.putAll(m);
        return this;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      private Builder()
      {
        this.propertiesBuilder = ImmutableMap.builder();
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public OptimizationOptions.Builder from(OptimizationOptions oo)
      {
        return this.from((AbstractOptimizationConfig.AbstractOptimizationOptions) oo);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public OptimizationOptions.Builder putProperties(string str1, string str2)
      {
        // Appends one pair. Adding a key that is already present is only detected when build()
        // runs.
        this.propertiesBuilder.put((object) str1, (object) str2);
        return this;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [Signature("(Ljava/util/Map$Entry<Ljava/lang/String;+Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/OptimizationOptions$Builder;")]
      public OptimizationOptions.Builder putProperties(Map.Entry me)
      {
        // Uses the entry's key and value exactly as putProperties(key, value) would.
        this.propertiesBuilder.put(me);
        return this;
      }

      [Signature("(Ljava/util/Map<Ljava/lang/String;+Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/OptimizationOptions$Builder;")]
      [JsonProperty(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "properties"})]
      [MethodImpl(MethodImplOptions.NoInlining)]
      public OptimizationOptions.Builder properties(Map m)
      {
        // Unlike putAllProperties, this discards every entry added earlier, so the given map
        // becomes the whole property set.
        this.propertiesBuilder = ImmutableMap.builder();
        return this.putAllProperties(m);
      }
    }

    [Modifiers(Modifiers.Super | Modifiers.Synthetic)]
    [InnerClass(null, Modifiers.Static | Modifiers.Synthetic)]
    [EnclosingMethod(null, null, null)]
    [SourceFile(null)]
    [SpecialName]
    internal class ConstructorTag : java.lang.Object
    {
      internal ConstructorTag()
      {
        throw null;
      }
    }
  }
}
