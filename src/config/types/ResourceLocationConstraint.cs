/*
 * Holds an immutable pair of optional limits, a maximum length and a maximum duration, plus a
 * required type name. It offers three ways to make one: a strict builder, the static of factory,
 * and Jackson deserialization through a mutable Json holder that is replayed into the builder.
 * Every path that makes a new instance ends in validate, which runs the inherited check() before
 * the object is handed out. The with methods copy the object with one field changed and return the
 * same instance when nothing would change. Absent limits are stored as null fields and exposed
 * again as Optional values, and the type name falls back to the base class's typeName() when no
 * value was given.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.fasterxml.jackson.annotation;
namespace com.draravan.jopt.config.types
{
    /// <summary>
    /// Immutable value type. The three fields are assigned only in constructors and never
    /// reassigned, so the with methods and the builder are the only ways to get a variant.
    /// Equality, hashing and the string form all use the same three fields.
    /// </summary>
    [NonNestedInnerClass("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
    [javax.annotation.ParametersAreNonnullByDefault]
    [javax.annotation.CheckReturnValue]
    [JsonTypeName("ResourceLocationConstraint")]
    public sealed class ResourceLocationConstraint : com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractResourceLocationConstraint
    {
        /// <summary>
        /// Length limit, or null when absent. maxRadiusDistance() wraps it back into an Optional,
        /// so null here and an empty Optional outside mean the same thing.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [javax.annotation.Nullable]
        [Signature("Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
        private global::javax.measure.Quantity maxRadiusDistanceValue;
        
        /// <summary>
        /// Duration limit, or null when absent; handled the same way as the length limit.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [javax.annotation.Nullable]
        private global::java.time.Duration maxRadiusTimeValue;
        
        /// <summary>
        /// Non-null on every construction path here, because each path either rejects null with
        /// requireNonNull or copies a value that was already checked.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string typeNameValue;
        
        /// <summary>
        /// Constructor that Builder.build() calls. The sentinel argument only gives it a signature
        /// distinct from the private builder constructor; its value is never read.
        /// </summary>
        [Modifiers(Modifiers.Synthetic)]
        internal ResourceLocationConstraint(ResourceLocationConstraint.Builder builder, ConstructorSentinel dummy) : this(builder)
        {
        }
        
        /// <summary>
        /// Static bridge that lets the builder run validation. It returns the same instance it
        /// receives, and any exception from check() propagates to the caller.
        /// </summary>
        [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
        internal static ResourceLocationConstraint Validated(ResourceLocationConstraint this0)
        {
            return validate(this0);
        }
        
        /// <summary>
        /// Reads the builder's state through its static accessors. An unset length or duration
        /// simply arrives as null. The type name needs the set bit, because an unset name must fall
        /// back to the inherited default rather than become null.
        /// </summary>
        private ResourceLocationConstraint(ResourceLocationConstraint.Builder builder)
        {
            maxRadiusDistanceValue = ResourceLocationConstraint.Builder.GetMaxRadiusDistance(builder);
            maxRadiusTimeValue = ResourceLocationConstraint.Builder.GetMaxRadiusTime(builder);
            // If the inherited typeName() returns null here, requireNonNull throws
            // NullPointerException with the message typeName, so no instance is made without a
            // name.
            typeNameValue = (ResourceLocationConstraint.Builder.HasTypeName(builder)) ? ResourceLocationConstraint.Builder.GetTypeName(builder) : ((string)java.util.Objects.requireNonNull((object)base.typeName(), "typeName"));
        }
        
        /// <summary>
        /// Used only by of. Each Optional is unwrapped to its value or null, and the name always
        /// comes from the inherited default, since of takes no name.
        /// </summary>
        [Signature("(Ljava/util/Optional<+Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;Ljava/util/Optional<+Ljava/time/Duration;>;)V")]
        private ResourceLocationConstraint(global::java.util.Optional maxRadiusDistance, global::java.util.Optional maxRadiusTime)
        {
            maxRadiusDistanceValue = (global::javax.measure.Quantity)maxRadiusDistance.orElse((object)null);
            maxRadiusTimeValue = (global::java.time.Duration)maxRadiusTime.orElse((object)null);
            typeNameValue = (string)java.util.Objects.requireNonNull((object)base.typeName(), "typeName");
        }
        
        /// <summary>
        /// Plain field copy used by the with methods. It does no null checks, so each caller either
        /// checks the new value or passes along values that were already checked.
        /// </summary>
        [Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljava/time/Duration;Ljava/lang/String;)V")]
        private ResourceLocationConstraint([javax.annotation.Nullable] global::javax.measure.Quantity maxRadiusDistance, [javax.annotation.Nullable] global::java.time.Duration maxRadiusTime, string typeName)
        {
            maxRadiusDistanceValue = maxRadiusDistance;
            maxRadiusTimeValue = maxRadiusTime;
            typeNameValue = typeName;
        }
        /// <summary>Creates a builder for ResourceLocationConstraint.</summary>
        public static ResourceLocationConstraint.Builder builder()
        {
            // Each call returns a fresh, empty builder. The null sentinel only selects the
            // internal constructor.
            return new Builder((ConstructorSentinel)null);
        }
        
        /// <summary>
        /// Field-by-field comparison. Both limits go through Objects.equals, so two absent limits
        /// count as equal, and the name uses string equality.
        /// </summary>
        private bool equalTo(int thisHashCode, ResourceLocationConstraint another)
        {
            return (!java.util.Objects.equals((object)maxRadiusDistanceValue, (object)another.maxRadiusDistanceValue) || !java.util.Objects.equals((object)maxRadiusTimeValue, (object)another.maxRadiusTimeValue) || !java.lang.String.instancehelper_equals(typeNameValue, (object)another.typeNameValue)) ? false : true;
        }
        
        /// <summary>
        /// Common last step for every construction path. It runs the inherited check() on the new
        /// instance and returns it, so if the check throws, the object never reaches the caller.
        /// </summary>
        private static ResourceLocationConstraint validate(ResourceLocationConstraint instance)
        {
            instance.check();
            return instance;
        }
        /// <summary>All distances from the center of this resource to the point in question must not exceed this distance.</summary>
        /// <returns>an optional value for the {@link com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractResourceLocationConstraint#maxRadiusDistance() maxRadiusDistance} attribute</returns>
        [Signature("()Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;")]
        [JsonProperty("maxRadiusDistance")]
        [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The maxRadiusDistance", "name", "maxRadiusDistance", "implementation", new object[] { (byte)99, "Ljava/lang/String;" }, "example", "100.0 km", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
        public override global::java.util.Optional maxRadiusDistance()
        {

            // Rewraps the stored field, and null becomes Optional.empty(), so this accessor never
            // returns null.
            return global::java.util.Optional.ofNullable((object)this.maxRadiusDistanceValue);
        }
        /// <summary>All durations from the center of this resource to the point in question must not exceed this duration.</summary>
        /// <returns>an optional value for the {@link com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractResourceLocationConstraint#maxRadiusTime() maxRadiusTime} attribute</returns>
        [Signature("()Ljava/util/Optional<Ljava/time/Duration;>;")]
        [JsonProperty("maxRadiusTime")]
        [JsonFormat(shape = global::com.fasterxml.jackson.annotation.JsonFormat.Shape.__Enum.STRING)]
        [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The maxRadiusTime", "name", "maxRadiusTime", "implementation", new object[] { (byte)99, "Ljava/lang/String;" }, "example", "PT2H", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
        public override global::java.util.Optional maxRadiusTime()
        {

            // Same rewrapping as maxRadiusDistance(); an absent duration comes back as
            // Optional.empty().
            return global::java.util.Optional.ofNullable((object)this.maxRadiusTimeValue);
        }
        /// <summary>
        /// The typeName of the object
        /// 
        /// <p>
        /// ResourceLocationConstraint
        /// </p>
        /// </summary>
        /// <returns>the value of the <code>typeName</code> attribute</returns>
        [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The typeName of the object", "name", "typeName", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "defaultValue", "ResourceLocationConstraint", "example", "ResourceLocationConstraint" })]
        [JsonProperty("typeName")]
        public override string typeName()
        {

            return this.typeNameValue;
        }
        /// <summary>
        /// Copy the current immutable object by setting a value for the <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractResourceLocationConstraint#maxRadiusDistance() maxRadiusDistance" /> attribute.
        /// 
        /// @param value A new value for maxRadiusDistance
        /// @return A modified copy of the {@code this} object
        /// </summary>
        [Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)Lcom/draravan/jopt/config/types/ResourceLocationConstraint;")]
        public ResourceLocationConstraint withMaxRadiusDistance(global::javax.measure.Quantity q)
        {

            // Null is rejected with NullPointerException naming the attribute. To clear the limit,
            // call the Optional overload with an empty Optional.
            global::javax.measure.Quantity quantity = (global::javax.measure.Quantity)java.util.Objects.requireNonNull((object)q, "maxRadiusDistance");
            // This compares references, not values. Passing an equal but distinct Quantity still
            // builds and validates a new copy; only the very same object returns this.
            if ((object)this.maxRadiusDistanceValue == (object)quantity)
            {
                return this;
            }
            return validate(new ResourceLocationConstraint(quantity, this.maxRadiusTimeValue, this.typeNameValue));
        }
        /// <summary>Copy the current immutable object by setting an optional value for the <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractResourceLocationConstraint#maxRadiusDistance() maxRadiusDistance" /> attribute.
        /// An equality check is used on inner value to prevent copying of the same value by returning {@code this}.
        /// 
        /// @param value The value for maxRadiusDistance
        /// @return A modified copy of {@code this} object</summary>
        [Signature("(Ljava/util/Optional<+Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;)Lcom/draravan/jopt/config/types/ResourceLocationConstraint;")]
        public ResourceLocationConstraint withMaxRadiusDistance(global::java.util.Optional o)
        {

            // An empty Optional unwraps to null, which clears the limit in the copy. If the limit
            // is already absent, null == null and this is returned unchanged.
            global::javax.measure.Quantity quantity = (global::javax.measure.Quantity)o.orElse((object)null);
            if ((object)this.maxRadiusDistanceValue == (object)quantity)
            {
                return this;
            }
            return validate(new ResourceLocationConstraint(quantity, this.maxRadiusTimeValue, this.typeNameValue));
        }
        /// <summary>
        /// Copy the current immutable object by setting a value for the <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractResourceLocationConstraint#maxRadiusTime() maxRadiusTime" /> attribute.
        /// Use this method only when passing non-null value is safe, preferrably it is known to be non-null at compile time.
        /// This method doesn't allow to unset the value.
        /// 
        /// @param value A new value for maxRadiusTime
        /// @return A modified copy of the {@code this} object
        /// </summary>
        public ResourceLocationConstraint withMaxRadiusTime(java.time.Duration d)
        {

            // Same contract as the non-Optional withMaxRadiusDistance: null is rejected, and only
            // the identical Duration object short-circuits to this.
            global::java.time.Duration value = (global::java.time.Duration)java.util.Objects.requireNonNull((object)d, "maxRadiusTime");
            if ((object)this.maxRadiusTimeValue == (object)value)
            {
                return this;
            }
            return validate(new ResourceLocationConstraint(this.maxRadiusDistanceValue, value, this.typeNameValue));
        }
        /// <summary>Copy the current immutable object by setting an optional value for the <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractResourceLocationConstraint#maxRadiusTime() maxRadiusTime" /> attribute.
        /// An equality check is used on inner value to prevent copying of the same value by returning {@code this}.
        /// 
        /// @param value The value for maxRadiusTime
        /// @return A modified copy of {@code this} object</summary>
        [Signature("(Ljava/util/Optional<+Ljava/time/Duration;>;)Lcom/draravan/jopt/config/types/ResourceLocationConstraint;")]
        public ResourceLocationConstraint withMaxRadiusTime(global::java.util.Optional o)
        {

            // An empty Optional clears the duration, while the length limit and the name carry
            // over unchanged.
            global::java.time.Duration value = (global::java.time.Duration)o.orElse((object)null);
            if ((object)this.maxRadiusTimeValue == (object)value)
            {
                return this;
            }
            return validate(new ResourceLocationConstraint(this.maxRadiusDistanceValue, value, this.typeNameValue));
        }
        /// <summary>
        /// Copy the current immutable object by setting a value for the <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractResourceLocationConstraint#typeName() typeName" /> attribute.
        /// A value strict equality check is used to prevent copying of the same value by returning {@code this}.
        /// 
        /// @param value A new value for typeName
        /// @return A modified copy of the {@code this} object
        /// </summary>
        public ResourceLocationConstraint withTypeName(string str)
        {

            // Unlike the limits, the name is compared by string value. For example, with the name
            // "A", passing a separately built string "A" still returns this.
            string text = (string)java.util.Objects.requireNonNull((object)str, "typeName");
            if (java.lang.String.instancehelper_equals(typeNameValue, (object)text))
            {
                return this;
            }
            return validate(new ResourceLocationConstraint(maxRadiusDistanceValue, maxRadiusTimeValue, text));
        }
        
        /// <summary>
        /// Checks identity first, then type. Any object that is not exactly this sealed type,
        /// including the Json holder, is unequal even if its values match.
        /// </summary>
        public override bool equals([javax.annotation.Nullable] object obj)
        {
            if ((object)this == obj)
            {
                return true;
            }

            return obj is ResourceLocationConstraint && this.equalTo(0, (ResourceLocationConstraint)obj);
        }
        
        /// <summary>
        /// Each step computes num = num * 33 + fieldHash, because (num &lt;&lt; 5) + num equals 33
        /// * num. With both limits absent, Objects.hashCode gives 0 for each, so the value goes
        /// 5381 * 33 = 177573, then 177573 * 33 = 5859909, then 5859909 * 33 plus the name's hash.
        /// In the default unchecked context an overflowing sum wraps around instead of throwing.
        /// </summary>
        public override int hashCode()
        {

            int num = 5381;
            num += (num << 5) + java.util.Objects.hashCode((object)maxRadiusDistanceValue);
            num += (num << 5) + java.util.Objects.hashCode((object)maxRadiusTimeValue);
            num += (num << 5) + java.lang.String.instancehelper_hashCode(typeNameValue);
            return num;
        }
        
        public override string toString()
        {

            // omitNullValues drops absent limits from the text, so an instance with only a name
            // prints as ResourceLocationConstraint{typeName=…} with its name filled in.
            return com.google.common.@base.MoreObjects.toStringHelper("ResourceLocationConstraint").omitNullValues().@add("maxRadiusDistance", (object)maxRadiusDistanceValue).@add("maxRadiusTime", (object)maxRadiusTimeValue).@add("typeName", (object)typeNameValue).toString();
        }
        /// <summary>
        /// Jackson entry point. With the DELEGATING creator, Jackson first fills a Json holder
        /// through its setters, then this method copies into a fresh builder only the fields marked
        /// as set.
        /// </summary>
        [Obsolete]
        [java.lang.Deprecated]
        [JsonCreator(mode = global::com.fasterxml.jackson.annotation.JsonCreator.Mode.__Enum.DELEGATING)]
        internal static ResourceLocationConstraint fromJson(ResourceLocationConstraint.Json json)
        {
            ResourceLocationConstraint.Builder jsonBuilder = builder();
            // Checking the flags keeps unset properties out of the builder, so its fallbacks
            // apply: an absent typeName takes the inherited default. A limit sent as an empty
            // Optional ends up null, the same as an absent one.
            if (json.maxRadiusDistanceIsSet)
            {
                jsonBuilder.maxRadiusDistance(json.maxRadiusDistanceOption);
            }
            if (json.maxRadiusTimeIsSet)
            {
                jsonBuilder.maxRadiusTime(json.maxRadiusTimeOption);
            }
            if (json.typeNameIsSet)
            {
                jsonBuilder.typeName(json.typeNameText);
            }
            // build() runs the same validation as every other construction path, so a failing
            // check surfaces during deserialization.
            return jsonBuilder.build();
        }
        /// <summary>Construct a new immutable ResourceLocationConstraint instance.</summary>
        /// <param name="o1">The value for the maxRadiusDistance attribute</param>
        /// <param name="o2">The value for the maxRadiusTime attribute</param>
        /// <returns>An immutable ResourceLocationConstraint instance</returns>
        [Signature("(Ljava/util/Optional<+Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;Ljava/util/Optional<+Ljava/time/Duration;>;)Lcom/draravan/jopt/config/types/ResourceLocationConstraint;")]
        public static ResourceLocationConstraint of(global::java.util.Optional o1, global::java.util.Optional o2)
        {
            // Example: of(Optional.empty(), Optional.of(d)) yields no length limit, duration d and
            // the inherited default name.
            return validate(new ResourceLocationConstraint(o1, o2));
        }
        /// <summary>
        /// Creates an immutable copy of a <seealso cref="com.draravan.jopt.config.types.ResourceLocationConstraint" /> value, using the accessors of the instance.
        /// If {@code instance} is already an instance of {@code ResourceLocationConstraint}, it is returned unchanged.
        /// Same as {@code builder().from(instance).build()}.
        /// </summary>
        /// <param name="instance">The instance to copy</param>
        /// <returns>A copied immutable ResourceLocationConstraint instance</returns>
        /// <exception>java.lang.NullPointerException if {@code instance} is null</exception>
        internal static ResourceLocationConstraint copyOf(AbstractOptimizationConfig.AbstractResourceLocationConstraint instance)
        {
            // Shortcut: an existing instance of this type is returned as is, since it is already
            // immutable and went through validate when it was made.
            if (instance is ResourceLocationConstraint)
            {
                return (ResourceLocationConstraint)instance;
            }
            // Both limits use the Optional overloads, so absent values copy across as absent.
            // typeName uses the strict setter, so a null name from the source throws
            // NullPointerException. A Json holder passed here throws UnsupportedOperationException
            // from its accessors.
            return builder().maxRadiusDistance(instance.maxRadiusDistance()).maxRadiusTime(instance.maxRadiusTime()).typeName(instance.typeName()).build();
        }
        
        /// <summary>
        /// Strict builder: each attribute may be set at most once, tracked in optBits, and a second
        /// call throws IllegalStateException. Unset limits become null in the instance, and an
        /// unset name falls back to the inherited default.
        /// </summary>
        public sealed class Builder : java.lang.Object
        {
            
            /// <summary>
            /// Bit flags for optBits, one per attribute. The setters and the IsSet checks use the
            /// same masks, 1, 2 and 4.
            /// </summary>
            private const long OPT_BIT_MAX_RADIUS_DISTANCE = 1L;
            
            private const long OPT_BIT_MAX_RADIUS_TIME = 2L;
            
            private const long OPT_BIT_TYPE_NAME = 4L;
            
            /// <summary>
            /// Records which setters have run, separately from the values. Setting a limit through
            /// an empty Optional stores null but still sets the bit, so a later call for the same
            /// attribute still fails.
            /// </summary>
            private long optBits;
            
            [javax.annotation.Nullable]
            [Signature("Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
            private global::javax.measure.Quantity maxRadiusDistanceValue;
            
            [javax.annotation.Nullable]
            private global::java.time.Duration maxRadiusTimeValue;
            
            [javax.annotation.Nullable]
            private string typeNameValue;
            
            private Builder()
            {
            }
            
            /// <summary>
            /// These static accessors let the enclosing class's constructor read the builder's
            /// private fields and its typeName flag.
            /// </summary>
            [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
            internal static javax.measure.Quantity GetMaxRadiusDistance(Builder this0)
            {
                return this0.maxRadiusDistanceValue;
            }
            
            [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
            internal static global::java.time.Duration GetMaxRadiusTime(Builder this0)
            {
                return this0.maxRadiusTimeValue;
            }
            
            [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
            internal static bool HasTypeName(Builder this0)
            {
                return this0.typeNameIsSet();
            }
            
            [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
            internal static string GetTypeName(Builder this0)
            {
                return this0.typeNameValue;
            }
            
            /// <summary>
            /// Used by builder(); the sentinel argument is ignored.
            /// </summary>
            [Modifiers(Modifiers.Synthetic)]
            internal Builder(ConstructorSentinel dummy) : this()
            {
            }
            
            /// <summary>
            /// Enforces the strict rule. It throws IllegalStateException naming the attribute when
            /// its bit is already set, before any field is touched, so a rejected call leaves the
            /// builder unchanged.
            /// </summary>
            private static void checkNotIsSet(bool isSet, string name)
            {
                if (isSet)
                {
                    string message = java.lang.String.instancehelper_concat("Builder of ResourceLocationConstraint is strict, attribute is already set: ", name);
                    throw new global::java.lang.IllegalStateException(message);
                }
            }
            
            /// <summary>
            /// Each of these tests one bit. For example, optBits 5 (binary 101) means the length
            /// and the name are set but the duration is not.
            /// </summary>
            private bool maxRadiusDistanceIsSet()
            {
                return ((optBits & 1L) == 0L) ? false : true;
            }
            
            private bool maxRadiusTimeIsSet()
            {
                return ((optBits & 2L) == 0L) ? false : true;
            }
            
            private bool typeNameIsSet()
            {
                return ((optBits & 4L) == 0L) ? false : true;
            }
            /// <summary>
            /// The duplicate check runs first, then requireNonNull. A null argument throws
            /// NullPointerException before the bit is set, so a retry with a real value still
            /// works.
            /// </summary>
            [Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)Lcom/draravan/jopt/config/types/ResourceLocationConstraint$Builder;")]
            public ResourceLocationConstraint.Builder maxRadiusDistance(global::javax.measure.Quantity q)
            {
                checkNotIsSet(maxRadiusDistanceIsSet(), "maxRadiusDistance");
                maxRadiusDistanceValue = (global::javax.measure.Quantity)java.util.Objects.requireNonNull((object)q, "maxRadiusDistance");
                optBits |= 1L;
                return this;
            }
            /// <summary>
            /// Optional overload: an empty Optional stores null yet still marks the attribute as
            /// set.
            /// </summary>
            [Signature("(Ljava/util/Optional<+Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;)Lcom/draravan/jopt/config/types/ResourceLocationConstraint$Builder;")]
            [JsonProperty("maxRadiusDistance")]
            public ResourceLocationConstraint.Builder maxRadiusDistance(global::java.util.Optional o)
            {
                checkNotIsSet(maxRadiusDistanceIsSet(), "maxRadiusDistance");
                maxRadiusDistanceValue = (global::javax.measure.Quantity)o.orElse((object)null);
                optBits |= 1L;
                return this;
            }
            /// <summary>
            /// Same pattern as maxRadiusDistance: duplicate check, null check, then bit 2.
            /// </summary>
            public ResourceLocationConstraint.Builder maxRadiusTime(global::java.time.Duration d)
            {
                checkNotIsSet(maxRadiusTimeIsSet(), "maxRadiusTime");
                maxRadiusTimeValue = (global::java.time.Duration)java.util.Objects.requireNonNull((object)d, "maxRadiusTime");
                optBits |= 2L;
                return this;
            }
            [Signature("(Ljava/util/Optional<+Ljava/time/Duration;>;)Lcom/draravan/jopt/config/types/ResourceLocationConstraint$Builder;")]
            [JsonProperty("maxRadiusTime")]
            [JsonFormat(shape = global::com.fasterxml.jackson.annotation.JsonFormat.Shape.__Enum.STRING)]
            public ResourceLocationConstraint.Builder maxRadiusTime(global::java.util.Optional o)
            {
                checkNotIsSet(maxRadiusTimeIsSet(), "maxRadiusTime");
                maxRadiusTimeValue = (global::java.time.Duration)o.orElse((object)null);
                optBits |= 2L;
                return this;
            }
            /// <summary>
            /// Bit 4, set here, is what the instance constructor reads to choose between this value
            /// and the inherited default.
            /// </summary>
            [JsonProperty("typeName")]
            public ResourceLocationConstraint.Builder typeName(string str)
            {
                checkNotIsSet(typeNameIsSet(), "typeName");
                typeNameValue = (string)java.util.Objects.requireNonNull((object)str, "typeName");
                optBits |= 4L;
                return this;
            }
            /// <summary>
            /// Does not reset the builder. Each call builds and validates a new instance from the
            /// current fields.
            /// </summary>
            public ResourceLocationConstraint build()
            {
                return ResourceLocationConstraint.Validated(new ResourceLocationConstraint(this, (ConstructorSentinel)null));
            }
        }
        
        /// <summary>
        /// Mutable holder that Jackson fills through setters. It extends the same base as the value
        /// type, but its accessors throw UnsupportedOperationException, so its data is read
        /// directly from its fields, as fromJson does.
        /// </summary>
        [NonNestedInnerClass("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
        [Obsolete]
        [java.lang.Deprecated]
        [global::com.fasterxml.jackson.databind.annotation.JsonDeserialize]
        [JsonTypeInfo(use = global::com.fasterxml.jackson.annotation.JsonTypeInfo.Id.__Enum.NONE)]
        [JsonAutoDetect(fieldVisibility = global::com.fasterxml.jackson.annotation.JsonAutoDetect.Visibility.__Enum.NONE)]
        internal sealed class Json : AbstractOptimizationConfig.AbstractResourceLocationConstraint
        {
            /// <summary>
            /// Each value has a companion IsSet flag, because an empty Optional here may mean
            /// either that the property never arrived or that it arrived empty.
            /// </summary>
            [javax.annotation.Nullable]
            [Signature("Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;")]
            internal global::java.util.Optional maxRadiusDistanceOption;
            
            internal bool maxRadiusDistanceIsSet;
            
            [javax.annotation.Nullable]
            [Signature("Ljava/util/Optional<Ljava/time/Duration;>;")]
            internal global::java.util.Optional maxRadiusTimeOption;
            
            internal bool maxRadiusTimeIsSet;
            
            [javax.annotation.Nullable]
            internal string typeNameText;
            
            internal bool typeNameIsSet;
            
            /// <summary>
            /// The Optional fields start empty, not null, while their flags start false; the name
            /// starts null.
            /// </summary>
            internal Json()
            {
                maxRadiusDistanceOption = java.util.Optional.empty();
                maxRadiusTimeOption = java.util.Optional.empty();
            }
            /// <summary>All distances from the center of this resource to the point in question must not exceed this distance.</summary>
            [Signature("(Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;)V")]
            [JsonProperty("maxRadiusDistance")]
            [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The maxRadiusDistance", "name", "maxRadiusDistance", "implementation", new object[] { (byte)99, "Ljava/lang/String;" }, "example", "100.0 km", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
            public void setMaxRadiusDistance(global::java.util.Optional o)
            {
                // A null argument stores null and leaves the flag false, so fromJson treats the
                // property as if it never appeared.
                maxRadiusDistanceOption = o;
                maxRadiusDistanceIsSet = (null != o);
            }
            /// <summary>All durations from the center of this resource to the point in question must not exceed this duration.</summary>
            [Signature("(Ljava/util/Optional<Ljava/time/Duration;>;)V")]
            [JsonProperty("maxRadiusTime")]
            [JsonFormat(shape = global::com.fasterxml.jackson.annotation.JsonFormat.Shape.__Enum.STRING)]
            [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The maxRadiusTime", "name", "maxRadiusTime", "implementation", new object[] { (byte)99, "Ljava/lang/String;" }, "example", "PT2H", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
            public void setMaxRadiusTime(global::java.util.Optional o)
            {
                maxRadiusTimeOption = o;
                maxRadiusTimeIsSet = (null != o);
            }
            /// <summary>
            /// The typeName of the object
            /// 
            /// <p>
            /// ResourceLocationConstraint
            /// </p>
            /// </summary>
            [JsonProperty("typeName")]
            [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The typeName of the object", "name", "typeName", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "defaultValue", "ResourceLocationConstraint", "example", "ResourceLocationConstraint" })]
            public void setTypeName(string str)
            {
                // A null name counts as unset, so fromJson leaves the builder's fallback to the
                // inherited default in effect.
                typeNameText = str;
                typeNameIsSet = (null != str);
            }
            /// <summary>
            /// The accessors are unusable on the holder, so anything that reads it through the base
            /// type, such as copyOf, throws here.
            /// </summary>
            [Signature("()Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;")]
            public override global::java.util.Optional maxRadiusDistance()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }
            [Signature("()Ljava/util/Optional<Ljava/time/Duration;>;")]
            public override global::java.util.Optional maxRadiusTime()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }
            public override string typeName()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }
        }
        
        /// <summary>
        /// Empty marker type with no state, used only as a parameter type on the internal
        /// constructors; every call here passes null for it.
        /// </summary>
        [SpecialName]
        [InnerClass((string)null, Modifiers.Synthetic | Modifiers.Static)]
        [EnclosingMethod(null, null, (string)null)]
        [Modifiers(Modifiers.Synthetic | Modifiers.Super)]
        internal class ConstructorSentinel : global::java.lang.Object
        {
        }
    }
}
