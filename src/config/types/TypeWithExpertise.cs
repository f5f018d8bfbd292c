using System;
using java.lang;
using java.lang.annotation;
using java.util;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace com.draravan.jopt.config.types
{
    using com.fasterxml.jackson.annotation;
    using com.fasterxml.jackson.databind.annotation;
    using com.google.common.@base;
    using com.google.common.primitives;
    using global::io.swagger.v3.oas.annotations.media;
    using javax.annotation;

    [ParametersAreNonnullByDefault]
    [CheckReturnValue]
    public sealed partial class TypeWithExpertise : AbstractOptimizationConfig.AbstractTypeWithExpertise
    {
      private readonly string typeValue;
      private readonly double levelValue;
      private readonly bool isMinValue;

      internal TypeWithExpertise(TypeWithExpertise original, string type, double level, bool isMin, TypeWithExpertise.AccessMarker marker)
        : this(original, type, level, isMin)
      {
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      private TypeWithExpertise(TypeWithExpertise original, string type, double level, bool isMin)
      {
        this.typeValue = type;
        this.levelValue = level;
        this.isMinValue = isMin;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      private TypeWithExpertise(string type, double level, bool isMin)
      {
        // Public construction through of() rejects a null type here, so typeValue is never null
        // after construction and equalTo and hashCode can dereference it.
        this.typeValue = (string) java.util.Objects.requireNonNull((object) type, "type");
        this.levelValue = level;
        this.isMinValue = isMin;
      }

      /// <summary>Creates a new builder for <see cref="T:com.draravan.jopt.config.types.TypeWithExpertise" />. During the build phase, all attributes should be initialized.</summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static TypeWithExpertise.TypeBuildStage builder()
      {
        return new TypeWithExpertise.Builder((TypeWithExpertise.AccessMarker) null);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool equalTo(int unused, TypeWithExpertise another)
      {
        // Doubles are compared by bit pattern, so NaN equals NaN while 0.0 and -0.0 are different;
        // this matches the bit-based Doubles.hashCode, which keeps equals and hashCode consistent.
        return this.typeValue.Equals(another.typeValue)
          && java.lang.Double.doubleToLongBits(this.levelValue) == java.lang.Double.doubleToLongBits(another.levelValue)
          && this.isMinValue == another.isMinValue;
      }

      [Schema(description = "The type name that in addition requires a certain expertise level.", name = "type", requiredMode = Schema.RequiredMode.REQUIRED)]
      [JsonProperty("type")]
      public override string type()
      {
        return this.typeValue;
      }

      [Schema(description = "The expertise level", name = "level", requiredMode = Schema.RequiredMode.REQUIRED)]
      [JsonProperty("level")]
      public override double level()
      {
        return this.levelValue;
      }

      [Schema(description = "The boolean isMin. If isMin==true, the level is a minimal level that needs to be fulfilled.", name = "isMin", requiredMode = Schema.RequiredMode.REQUIRED)]
      [JsonProperty("isMin")]
      public override bool isMin()
      {
        return this.isMinValue;
      }

      /// <summary>Copy the current immutable object by setting a value for the <see cref="T:com.draravan.jopt.config.AbstractOptimizationConfig.AbstractTypeWithExpertise.type()" /> attribute.
      /// A value equality check is used to prevent copying of the same value by returning <c>this</c>.</summary>
      /// <param name="value">A new value for type</param>
      /// <returns>A modified copy of the <c>this</c> object</returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public TypeWithExpertise withType(string value)
      {
        // The null check runs before the equality test, so null is rejected even though it could
        // never equal the current value.
        string newValue = (string) java.util.Objects.requireNonNull((object) value, "type");
        // An unchanged value returns this instead of allocating a new object, so callers may
        // receive the same reference back.
        if (this.typeValue.Equals(newValue))
          return this;
        return new TypeWithExpertise(this, newValue, this.levelValue, this.isMinValue);
      }

      /// <summary>Copy the current immutable object by setting a value for the <see cref="T:com.draravan.jopt.config.AbstractOptimizationConfig.AbstractTypeWithExpertise.level()" /> attribute.
      /// A value equality check is used to prevent copying of the same value by returning <c>this</c>.</summary>
      /// <param name="value">A new value for level</param>
      /// <returns>A modified copy of the <c>this</c> object</returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public TypeWithExpertise withLevel(double value)
      {
        // Bit-level comparison means that passing NaN to an instance already holding NaN returns
        // this, while switching between 0.0 and -0.0 produces a copy.
        if (java.lang.Double.doubleToLongBits(this.levelValue) == java.lang.Double.doubleToLongBits(value))
          return this;
        return new TypeWithExpertise(this, this.typeValue, value, this.isMinValue);
      }

      /// <summary>Copy the current immutable object by setting a value for the <see cref="T:com.draravan.jopt.config.AbstractOptimizationConfig.AbstractTypeWithExpertise.isMin()" /> attribute.
      /// A value equality check is used to prevent copying of the same value by returning <c>this</c>.</summary>
      /// <param name="value">A new value for isMin</param>
      /// <returns>A modified copy of the <c>this</c> object</returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public TypeWithExpertise withIsMin(bool value)
      {
        if (this.isMinValue == value)
          return this;
        return new TypeWithExpertise(this, this.typeValue, this.levelValue, value);
      }

      /// <summary>This instance is equal to all instances of <c>TypeWithExpertise</c> that have equal attribute values.</summary>
      /// <returns><c>true</c> if <c>this</c> is equal to <c>another</c> instance</returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override bool equals([javax.annotation.Nullable] object obj)
      {
        // The reference check is a fast path; the is-test that follows also returns false for
        // null.
        if ((object) this == obj)
          return true;
        return obj is TypeWithExpertise && this.equalTo(0, (TypeWithExpertise) obj);
      }

      /// <summary>Computes a hash code from attributes: <c>type</c>, <c>level</c>, <c>isMin</c>.</summary>
      /// <returns>hashCode value</returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override int hashCode()
      {
        // The hash is h = h * 33 + attributeHash, applied to type, then level, then isMin,
        // starting from 5381. Overflow wraps silently, and the attribute order changes the result.
        int h = 5381;
        // h << 5 plus h is h * 33; for example 5381 becomes 177573 before the type hash is added.
        h += (h << 5) + java.lang.String.instancehelper_hashCode(this.typeValue);
        h += (h << 5) + Doubles.hashCode(this.levelValue);
        h += (h << 5) + Booleans.hashCode(this.isMinValue);
        return h;
      }

      /// <summary>Prints the immutable value <c>TypeWithExpertise</c> with attribute values.</summary>
      /// <returns>A string representation of the value</returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override string toString()
      {
        // omitNullValues has no effect on these fields, because type is never null and level and
        // isMin are primitive values.
        return MoreObjects.toStringHelper("TypeWithExpertise").omitNullValues().add("type", (object) this.typeValue).add("level", this.levelValue).add("isMin", this.isMinValue).toString();
      }

      /// <summary>
      /// Used by Jackson library.
      /// </summary>
      /// <param name="json">A JSON-bindable data structure</param>
      /// <returns>An immutable value type</returns>
      [Obsolete]
      [Deprecated]
      [JsonCreator(mode = JsonCreator.Mode.DELEGATING)]
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static TypeWithExpertise fromJson(TypeWithExpertise.Json json)
      {
        // Absent JSON fields are simply not passed to the builder. Their bits stay set, so build()
        // throws and names each missing field instead of silently using a 0.0 or false default.
        TypeWithExpertise.Builder builder = (TypeWithExpertise.Builder) TypeWithExpertise.builder();
        // A JSON null for type is handled like a missing type and is reported as not set.
        if (json.typeName != null)
          builder.type(json.typeName);
        if (json.levelIsSet)
          builder.level(json.expertiseLevel);
        if (json.isMinIsSet)
          builder.isMin(json.minimum);
        return builder.build();
      }

      /// <summary>Constructs a new immutable TypeWithExpertise instance from the given attribute values.</summary>
      /// <param name="type">The value for type</param>
      /// <param name="level">The value for level</param>
      /// <param name="isMin">The value for isMin</param>
      /// <returns>An immutable TypeWithExpertise instance</returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static TypeWithExpertise of(string type, double level, bool isMin)
      {
        // The int round-trip leaves the flag unchanged; true stays true and false stays false.
        int num = isMin ? 1 : 0;
        return new TypeWithExpertise(type, level, num != 0);
      }

      /// <summary>Creates an immutable copy of a AbstractOptimizationConfig.AbstractTypeWithExpertise instance.
      /// Shallow instance equality is used to avoid copying of the same instance over again.</summary>
      /// <param name="instance">The instance to copy</param>
      /// <returns>A copied immutable TypeWithExpertise instance</returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static TypeWithExpertise copyOf(AbstractOptimizationConfig.AbstractTypeWithExpertise instance)
      {
        // An instance that is already a TypeWithExpertise is immutable, so it is returned as is
        // rather than copied.
        if (instance is TypeWithExpertise)
          return (TypeWithExpertise) instance;
        // Any other implementation is rebuilt through the builder, so a null type() from it
        // throws.
        return ((TypeWithExpertise.Builder) TypeWithExpertise.builder()).type(instance.type()).level(instance.level()).isMin(instance.isMin()).build();
      }

      [Obsolete]
      [Deprecated]
      [JsonDeserialize]
      [JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.NONE)]
      internal sealed class Json : AbstractOptimizationConfig.AbstractTypeWithExpertise
      {
        /// <summary>
        /// This holds the raw JSON values only. Its accessors throw, and fromJson converts it into
        /// the immutable type.
        /// </summary>
        [javax.annotation.Nullable]
        internal string typeName;
        internal double expertiseLevel;
        /// <summary>
        /// A double or bool field cannot tell "absent" from 0.0 or false, so these flags record
        /// whether the setter actually ran.
        /// </summary>
        internal bool levelIsSet;
        internal bool minimum;
        internal bool isMinIsSet;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Json()
        {
        }

        [Schema(description = "The type name that in addition requires a certain expertise level.", name = "type", requiredMode = Schema.RequiredMode.REQUIRED)]
        [JsonProperty("type")]
        public void setType(string val)
        {
          this.typeName = val;
        }

        [Schema(description = "The expertise level", name = "level", requiredMode = Schema.RequiredMode.REQUIRED)]
        [JsonProperty("level")]
        public void setLevel(double val)
        {
          this.expertiseLevel = val;
          this.levelIsSet = true;
        }

        [Schema(description = "The boolean isMin. If isMin==true, the level is a minimal level that needs to be fulfilled.", name = "isMin", requiredMode = Schema.RequiredMode.REQUIRED)]
        [JsonProperty("isMin")]
        public void setIsMin(bool val)
        {
          int num = val ? 1 : 0;
          this.minimum = num != 0;
          this.isMinIsSet = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string type()
        {
          // This holder is used only as a deserialization target and is never read through the
          // abstract accessors.
          throw new UnsupportedOperationException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double level()
        {
          throw new UnsupportedOperationException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool isMin()
        {
          throw new UnsupportedOperationException();
        }
      }

      /// <summary>Builds instances of type <see cref="T:com.draravan.jopt.config.types.TypeWithExpertise" />. Initialize attributes and then invoke the <see cref="M:com.draravan.jopt.config.types.TypeWithExpertise.build" /> method to create an
      /// immutable instance.</summary>
      /// <remarks><c>Builder</c> is a strict builder, not allowing to set any attribute more than once.</remarks>
      public sealed class Builder : java.lang.Object, IsMinBuildStage, BuildFinal, TypeBuildStage, LevelBuildStage
      {
        /// <summary>
        /// Each required attribute owns one bit of initBits. A set bit means the attribute has not
        /// been given yet, so 7 means nothing is set and 0 means the builder is ready to build.
        /// </summary>
        private const long INIT_BIT_TYPE = 1;
        private const long INIT_BIT_LEVEL = 2;
        private const long INIT_BIT_IS_MIN = 4;
        private long initBits;
        [javax.annotation.Nullable]
        private string typeValue;
        private double levelValue;
        private bool isMinValue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Builder(TypeWithExpertise.AccessMarker marker)
          : this()
        {
        }

        /// <summary>Builds a new <see cref="T:com.draravan.jopt.config.types.TypeWithExpertise" />. During the build phase, all attributes should be initialized.</summary>
        /// <returns>An immutable instance of TypeWithExpertise</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TypeWithExpertise build()
        {
          this.checkRequiredAttributes();
          return new TypeWithExpertise((TypeWithExpertise) null, this.typeValue, this.levelValue, this.isMinValue, (TypeWithExpertise.AccessMarker) null);
        }

        /// <summary>Initializes the value for the <see cref="T:com.draravan.jopt.config.AbstractOptimizationConfig.AbstractTypeWithExpertise.isMin()" /> attribute.</summary>
        /// <param name="isMin">The value for isMin 
        /// @return <c>this</c> builder for use in a chained invocation</param>
        [JsonProperty("isMin")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TypeWithExpertise.Builder isMin(bool isMin)
        {
          checkNotIsSet(this.isMinIsSet(), "isMin");
          this.isMinValue = isMin;
          // -5 is ~4: this clears only the isMin bit, leaving the other pending bits untouched.
          this.initBits &= -5L;
          return this;
        }

        /// <summary>Initializes the value for the <see cref="T:com.draravan.jopt.config.AbstractOptimizationConfig.AbstractTypeWithExpertise.level()" /> attribute.</summary>
        /// <param name="level">The value for level 
        /// @return <c>this</c> builder for use in a chained invocation</param>
        [JsonProperty("level")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TypeWithExpertise.Builder level(double level)
        {
          checkNotIsSet(this.levelIsSet(), "level");
          this.levelValue = level;
          // -3 is ~2: this clears only the level bit.
          this.initBits &= -3L;
          return this;
        }

        /// <summary>Initializes the value for the <see cref="T:com.draravan.jopt.config.AbstractOptimizationConfig.AbstractTypeWithExpertise.type()" /> attribute.
        /// <para><strong>Attribute is required.</strong></para></summary>
        /// <param name="type">The value for type 
        /// @return <c>this</c> builder for use in a chained invocation</param>
        [JsonProperty("type")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TypeWithExpertise.Builder type(string type)
        {
          // The builder is strict: a second call for any attribute throws IllegalStateException
          // rather than overwriting the earlier value.
          checkNotIsSet(this.typeIsSet(), "type");
          this.typeValue = (string) java.util.Objects.requireNonNull((object) type, "type");
          // -2 is ~1: this clears only the type bit. It runs after requireNonNull, so a null type
          // throws and the bit stays pending.
          this.initBits &= -2L;
          return this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Builder()
        {
          // All three bits start set, so build() fails until type, level and isMin have each been
          // given exactly once.
          this.initBits = 7L;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void checkNotIsSet(bool set, string name)
        {
          // This throws even when the repeated value is identical to the one already set.
          if (set)
            throw new IllegalStateException("Builder of TypeWithExpertise is strict, attribute is already set: " + name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void checkRequiredAttributes()
        {
          // build() refuses to create an instance while any bit remains set, and the message lists
          // every missing attribute, not only the first.
          if (this.initBits != 0L)
            throw new IllegalStateException(this.formatRequiredAttributesMessage());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string formatRequiredAttributesMessage()
        {
          ArrayList arrayList = new ArrayList();
          if (!this.typeIsSet())
            arrayList.add((object) "type");
          if (!this.levelIsSet())
            arrayList.add((object) "level");
          if (!this.isMinIsSet())
            arrayList.add((object) "isMin");
          // For example, if only type was set, initBits is 6 and the message lists [level, isMin].
          return "Cannot build TypeWithExpertise, some of required attributes are not set " + arrayList;
        }

        private bool isMinIsSet()
        {
          return (this.initBits & 4L) == 0L;
        }

        private bool levelIsSet()
        {
          return (this.initBits & 2L) == 0L;
        }

        private bool typeIsSet()
        {
          return (this.initBits & 1L) == 0L;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonProperty("type")]
        public TypeWithExpertise.LevelBuildStage stageType(string type)
        {
          return this.type(type);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonProperty("level")]
        public TypeWithExpertise.IsMinBuildStage stageLevel(double level)
        {
          return this.level(level);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonProperty("isMin")]
        public TypeWithExpertise.BuildFinal stageIsMin(bool flag)
        {
          int num = flag ? 1 : 0;
          return this.isMin(num != 0);
        }

        /// <summary>
        /// These explicit implementations forward to the stage methods, which call the strict
        /// setters and then narrow the return type to the next stage.
        /// </summary>
        TypeWithExpertise.BuildFinal TypeWithExpertise.IsMinBuildStage.isMin(bool isMin)
        {
          return this.stageIsMin(isMin);
        }

        TypeWithExpertise.IsMinBuildStage TypeWithExpertise.LevelBuildStage.level(double level)
        {
          return this.stageLevel(level);
        }

        TypeWithExpertise.LevelBuildStage TypeWithExpertise.TypeBuildStage.type(string type)
        {
          return this.stageType(type);
        }
      }

      /// <summary>
      /// This marker only selects the internal constructor overloads; a null marker is passed
      /// wherever it is used.
      /// </summary>
      internal class AccessMarker : java.lang.Object
      {
      }

      /// <summary>
      /// The stage interfaces force calls in the order type, then level, then isMin, then build, so
      /// a caller using builder() can only reach build() after all three are set.
      /// </summary>
      public interface TypeBuildStage
      {
        TypeWithExpertise.LevelBuildStage type(string type);
      }

      public interface LevelBuildStage
      {
        TypeWithExpertise.IsMinBuildStage level(double level);
      }

      public interface IsMinBuildStage
      {
        TypeWithExpertise.BuildFinal isMin(bool isMin);
      }

      public interface BuildFinal
      {
        TypeWithExpertise build();
      }
    }
}
