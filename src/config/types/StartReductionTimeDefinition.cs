using System;

namespace com.draravan.jopt.config.types
{
	using com.google.common.@base;
	using com.google.common.primitives;
	using com.fasterxml.jackson.annotation;
	using com.fasterxml.jackson.databind.annotation;
	using java.time;
	using java.util;
	using javax.annotation;

	/// <summary>
	/// Immutable implementation of <seealso cref="AbstractOptimizationConfig.AbstractStartReductionTimeDefinition"/>.
	/// <para>
	/// Use the builder to create immutable instances:
	/// {@code StartReductionTimeDefinition.builder()}.
	/// </para>
	/// </summary>
	[ParametersAreNonnullByDefault]
	[CheckReturnValue]
	[JsonIgnoreProperties(ignoreUnknown = true)]
	public sealed class StartReductionTimeDefinition : AbstractOptimizationConfig.AbstractStartReductionTimeDefinition
	{
	  /// <summary>
	  /// Both fields are set once in a constructor and never reassigned, so an instance can be
	  /// shared freely once built.
	  /// </summary>
	  private readonly Duration maxRouteStartReductionTimeValue;
	  private readonly bool reductionTimeOnlyUsedForDriving;

	  /// <summary>
	  /// Copy constructor for the with-methods and build(): it skips the null check because every
	  /// caller has already validated the values. The original argument is not read.
	  /// </summary>
	  private StartReductionTimeDefinition(StartReductionTimeDefinition original, Duration maxRouteStartReductionTime, bool isReductionTimeOnlyUsedForDriving)
	  {
		this.maxRouteStartReductionTimeValue = maxRouteStartReductionTime;
		this.reductionTimeOnlyUsedForDriving = isReductionTimeOnlyUsedForDriving;
	  }

	  /// <summary>
	  /// Entry point for of(): this path must reject a null duration itself, since no builder has
	  /// checked it.
	  /// </summary>
	  private StartReductionTimeDefinition(Duration maxRouteStartReductionTime, bool isReductionTimeOnlyUsedForDriving)
	  {
		this.maxRouteStartReductionTimeValue = (Duration) Objects.requireNonNull(maxRouteStartReductionTime, "maxRouteStartReductionTime");
		this.reductionTimeOnlyUsedForDriving = isReductionTimeOnlyUsedForDriving;
	  }

	  /// <summary>
	  /// Creates a builder for <seealso cref="StartReductionTimeDefinition StartReductionTimeDefinition"/>.
	  /// <para>
	  /// {@code
	  /// StartReductionTimeDefinition.builder()
	  ///    .maxRouteStartReductionTime(java.time.Duration) // required MaxRouteStartReductionTime
	  ///    .isReductionTimeOnlyUsedForDriving(boolean) // required IsReductionTimeOnlyUsedForDriving
	  ///    .build();
	  /// }
	  /// </para> </summary>
	  /// <returns> A new StartReductionTimeDefinition builder </returns>
	  public static StartReductionTimeDefinition.Builder builder()
	  {
		return new StartReductionTimeDefinition.Builder();
	  }

	  /// <summary>
	  /// The int argument is ignored; equality depends only on the duration's value equality and
	  /// the exact flag.
	  /// </summary>
	  private bool equalTo(int synthetic, StartReductionTimeDefinition another)
	  {
		return maxRouteStartReductionTimeValue.equals(another.maxRouteStartReductionTimeValue) && reductionTimeOnlyUsedForDriving == another.reductionTimeOnlyUsedForDriving;
	  }

	  /// <returns> The value of the {@code maxRouteStartReductionTime} attribute </returns>
	  [JsonProperty("maxRouteStartReductionTime"), JsonFormat(shape = JsonFormat.Shape.STRING)]
	  public override Duration maxRouteStartReductionTime()
	  {
		return maxRouteStartReductionTimeValue;
	  }

	  /// <returns> The value of the {@code isReductionTimeOnlyUsedForDriving} attribute </returns>
	  [JsonProperty("isReductionTimeOnlyUsedForDriving")]
	  public override bool isReductionTimeOnlyUsedForDriving()
	  {
		return reductionTimeOnlyUsedForDriving;
	  }

	  /// <summary>
	  /// Copy the current immutable object by setting a value for the <seealso cref="AbstractOptimizationConfig.AbstractStartReductionTimeDefinition#maxRouteStartReductionTime() maxRouteStartReductionTime"/> attribute.
	  /// A reference equality check is used to prevent copying of the same value by returning {@code this}. </summary>
	  /// <param name="value"> A new value for maxRouteStartReductionTime </param>
	  /// <returns> A modified copy of the {@code this} object </returns>
	  public StartReductionTimeDefinition withMaxRouteStartReductionTime(Duration value)
	  {
		// This is a reference comparison, so an equal but distinct Duration still produces a new
		// copy. A null argument never matches the non-null field and fails in the next line.
		if (this.maxRouteStartReductionTimeValue == value)
		{
			return this;
		}
		Duration newValue = (Duration) Objects.requireNonNull(value, "maxRouteStartReductionTime");
		return new StartReductionTimeDefinition(this, newValue, this.reductionTimeOnlyUsedForDriving);
	  }

	  /// <summary>
	  /// Copy the current immutable object by setting a value for the <seealso cref="AbstractOptimizationConfig.AbstractStartReductionTimeDefinition#isReductionTimeOnlyUsedForDriving() isReductionTimeOnlyUsedForDriving"/> attribute.
	  /// A value equality check is used to prevent copying of the same value by returning {@code this}. </summary>
	  /// <param name="value"> A new value for isReductionTimeOnlyUsedForDriving </param>
	  /// <returns> A modified copy of the {@code this} object </returns>
	  public StartReductionTimeDefinition withIsReductionTimeOnlyUsedForDriving(bool value)
	  {
		// For a bool, value equality and identity are the same thing, so an unchanged flag returns
		// this without allocating.
		bool newValue = value;
		if (this.reductionTimeOnlyUsedForDriving == newValue)
		{
			return this;
		}
		return new StartReductionTimeDefinition(this, this.maxRouteStartReductionTimeValue, newValue);
	  }

	  /// <summary>
	  /// This instance is equal to all instances of {@code StartReductionTimeDefinition} that have equal attribute values.
	  /// 
	  /// </summary>
	  /// <returns> {@code true} if {@code this} is equal to {@code another} instance </returns>
	  public override bool equals([javax.annotation.Nullable] object obj)
	  {
		// Shortcut for the same reference. Null and other types fail the type test below and
		// return false.
		if (this == obj)
		{
			return true;
		}
		return obj is StartReductionTimeDefinition && equalTo(0, (StartReductionTimeDefinition) obj);
	  }

	  /// <summary>
	  /// Computes a hash code from attributes: {@code maxRouteStartReductionTime}, {@code isReductionTimeOnlyUsedForDriving}.
	  /// </summary>
	  /// <returns> hashCode value </returns>
	  public override int hashCode()
	  {
		// The hash starts at 5381, and each step computes h = h * 33 + fieldHash, because h + (h
		// << 5) equals 33h. Overflow wraps silently, which is fine for a hash. This must stay
		// consistent with equalTo, which uses the same two fields.
		int h = 5381;
		h += (h << 5) + maxRouteStartReductionTimeValue.hashCode();
		h += (h << 5) + Booleans.hashCode(reductionTimeOnlyUsedForDriving);
		return h;
	  }

	  /// <summary>
	  /// Prints the immutable value {@code StartReductionTimeDefinition} with attribute values.
	  /// </summary>
	  /// <returns> A string representation of the value </returns>
	  public override string toString()
	  {
		// omitNullValues never drops anything here, because both values are non-null in a built
		// instance.
		return MoreObjects.toStringHelper("StartReductionTimeDefinition").omitNullValues().add("maxRouteStartReductionTime", maxRouteStartReductionTimeValue).add("isReductionTimeOnlyUsedForDriving", reductionTimeOnlyUsedForDriving).toString();
	  }

	  /// <summary>
	  /// Construct a new immutable {@code StartReductionTimeDefinition} instance. </summary>
	  /// <param name="maxRouteStartReductionTime"> The value for the {@code maxRouteStartReductionTime} attribute </param>
	  /// <param name="isReductionTimeOnlyUsedForDriving"> The value for the {@code isReductionTimeOnlyUsedForDriving} attribute </param>
	  /// <returns> An immutable StartReductionTimeDefinition instance </returns>
	  public static StartReductionTimeDefinition of(Duration maxRouteStartReductionTime, bool isReductionTimeOnlyUsedForDriving)
	  {
		return new StartReductionTimeDefinition(maxRouteStartReductionTime, isReductionTimeOnlyUsedForDriving);
	  }

	  /// <summary>
	  /// Creates an immutable copy of a <seealso cref="AbstractOptimizationConfig.AbstractStartReductionTimeDefinition"/> value.
	  /// Uses accessors to get values to initialize the new immutable instance.
	  /// If an instance is already immutable, it is returned as is.
	  /// </summary>
	  /// <param name="instance"> The instance to copy </param>
	  /// <returns> A copied immutable StartReductionTimeDefinition instance </returns>
	  internal static StartReductionTimeDefinition copyOf(AbstractOptimizationConfig.AbstractStartReductionTimeDefinition instance)
	  {
		// An instance of this class can be returned as it is because it is already immutable. Any
		// other implementation is read through its accessors, so it must return a non-null
		// duration.
		if (instance is StartReductionTimeDefinition)
		{
			return (StartReductionTimeDefinition) instance;
		}
		return StartReductionTimeDefinition.builder().from(instance).build();
	  }

	  /// <summary>
	  /// Builds instances of type <seealso cref="StartReductionTimeDefinition StartReductionTimeDefinition"/>.
	  /// Initialize attributes and then invoke the <seealso cref="#build()"/> method to create an
	  /// immutable instance.
	  /// <para><em>{@code Builder} is not thread-safe and generally should not be stored in a field or collection,
	  /// but instead used immediately to create instances.</em>
	  /// </para>
	  /// </summary>
	  public sealed class Builder
	  {
		/// <summary>
		/// One bit per required attribute. A set bit means that attribute has not been supplied
		/// yet.
		/// </summary>
		private const long INIT_BIT_MAX_ROUTE_START_REDUCTION_TIME = 0x1L;
		private const long INIT_BIT_IS_REDUCTION_TIME_ONLY_USED_FOR_DRIVING = 0x2L;
		private long initBits;
		[javax.annotation.Nullable]
		private Duration maxRouteStartReductionTimeValue;
		private bool reductionTimeOnlyUsedForDriving;

		internal Builder()
		{
		  // Both bits start set (0x1 | 0x2), so build() fails until both setters have run at least
		  // once.
		  initBits = 0x3L;
		}

		private string formatRequiredAttributesMessage()
		{
		  List attributes = new ArrayList();
		  // The literals here must stay in step with the INIT_BIT constants. For example, initBits
		  // of 0x2 lists only isReductionTimeOnlyUsedForDriving as missing.
		  if ((initBits & 0x1L) != 0)
		  {
			  attributes.add("maxRouteStartReductionTime");
		  }
		  if ((initBits & 0x2L) != 0)
		  {
			  attributes.add("isReductionTimeOnlyUsedForDriving");
		  }
		  return (new java.lang.StringBuilder()).append("Cannot build StartReductionTimeDefinition, some of required attributes are not set ").append(attributes).toString();
		}

		/// <summary>
		/// Fill a builder with attribute values from the provided {@code StartReductionTimeDefinition} instance.
		/// Regular attribute values will be replaced with those from the given instance.
		/// Absent optional values will not replace present values. </summary>
		/// <param name="instance"> The instance from which to copy values </param>
		/// <returns> {@code this} builder for use in a chained invocation </returns>
		internal Builder from(AbstractOptimizationConfig.AbstractStartReductionTimeDefinition instance)
		{
		  // The null check runs before either accessor is called, so a null instance fails with a
		  // named message instead of a bare dereference.
		  Objects.requireNonNull(instance, "instance");
		  maxRouteStartReductionTime(instance.maxRouteStartReductionTime());
		  isReductionTimeOnlyUsedForDriving(instance.isReductionTimeOnlyUsedForDriving());
		  return this;
		}

		/// <summary>
		/// Initializes the value for the <seealso cref="AbstractOptimizationConfig.AbstractStartReductionTimeDefinition#isReductionTimeOnlyUsedForDriving() isReductionTimeOnlyUsedForDriving"/> attribute.
		/// @return {@code this} builder for use in a chained invocation. </summary>
		[JsonProperty("isReductionTimeOnlyUsedForDriving")]
		public StartReductionTimeDefinition.Builder isReductionTimeOnlyUsedForDriving(bool value)
		{
		  // Any call counts as set, including false, so an explicit false is different from
		  // leaving the flag out.
		  this.reductionTimeOnlyUsedForDriving = value;
		  initBits &= ~INIT_BIT_IS_REDUCTION_TIME_ONLY_USED_FOR_DRIVING;
		  return this;
		}

		/// <summary>
		/// Initializes the value for the <seealso cref="AbstractOptimizationConfig.AbstractStartReductionTimeDefinition#maxRouteStartReductionTime() maxRouteStartReductionTime"/> attribute.
		/// @return {@code this} builder for use in a chained invocation. </summary>
		[JsonProperty("maxRouteStartReductionTime"), JsonFormat(shape = JsonFormat.Shape.STRING)]
		public StartReductionTimeDefinition.Builder maxRouteStartReductionTime(Duration maxRouteStartReductionTime)
		{
		  // A null duration is rejected here and leaves its init bit set. The builder can be
		  // reused after that exception.
		  this.maxRouteStartReductionTimeValue = (Duration) Objects.requireNonNull(maxRouteStartReductionTime, "maxRouteStartReductionTime");
		  initBits &= ~INIT_BIT_MAX_ROUTE_START_REDUCTION_TIME;
		  return this;
		}

		/// <summary>
		/// Fill a builder with attribute values from the provided {@code StartReductionTimeDefinition} instance.
		/// Regular attribute values will be replaced with those from the given instance.
		/// Absent optional values will not replace present values. </summary>
		/// <param name="instance"> The instance from which to copy values </param>
		/// <returns> {@code this} builder for use in a chained invocation </returns>
		public StartReductionTimeDefinition.Builder from(StartReductionTimeDefinition instance)
		{
		  // The cast picks the internal overload; without it, this call would recurse into itself.
		  return from((AbstractOptimizationConfig.AbstractStartReductionTimeDefinition) instance);
		}

		/// <summary>
		/// Builds a new <seealso cref="StartReductionTimeDefinition StartReductionTimeDefinition"/>.
		/// </summary>
		/// <returns> An immutable instance of StartReductionTimeDefinition </returns>
		/// <exception cref="java.lang.IllegalStateException"> if any required attributes are missing </exception>
		public StartReductionTimeDefinition build()
		{
		  // Any remaining bit means a required attribute was never given, and the message names
		  // each one that is missing.
		  if (initBits != 0)
		  {
			  throw new java.lang.IllegalStateException(formatRequiredAttributesMessage());
		  }
		  // The values were checked when they were set, so the unchecked constructor is used.
		  return new StartReductionTimeDefinition(null, maxRouteStartReductionTimeValue, reductionTimeOnlyUsedForDriving);
		}
	  }

	  /// <summary>
	  /// JSON representation for <seealso cref="AbstractOptimizationConfig.AbstractStartReductionTimeDefinition AbstractOptimizationConfig.AbstractStartReductionTimeDefinition"/>
	  /// </summary>
	  [Obsolete, JsonDeserialize, java.lang.Deprecated, JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.NONE)]
	  internal sealed class Json : AbstractOptimizationConfig.AbstractStartReductionTimeDefinition
	  {
		[javax.annotation.Nullable]
		internal Duration maxRouteInput;
		internal bool reductionTimeOnlyForDrivingInput;
		/// <summary>
		/// A primitive bool cannot record absence, so this flag tracks whether the JSON contained
		/// the property at all.
		/// </summary>
		internal bool isReductionTimeOnlyUsedForDrivingIsSet;
		internal Json()
		{
		}
		/// <param name="value"> The attribute value </param>
		[JsonProperty("maxRouteStartReductionTime"), JsonFormat(shape = JsonFormat.Shape.STRING)]
		public void setMaxRouteStartReductionTime(Duration value)
		{
		  // The value is left unchecked here; a null or missing property is caught later in
		  // fromJson through build().
		  this.maxRouteInput = value;
		}
		/// <param name="value"> The attribute value </param>
		[JsonProperty("isReductionTimeOnlyUsedForDriving")]
		public void setIsReductionTimeOnlyUsedForDriving(bool value)
		{
		  this.reductionTimeOnlyForDrivingInput = value;
		  this.isReductionTimeOnlyUsedForDrivingIsSet = true;
		}
		/// <summary>
		/// This object is only a holder for Jackson. Its accessors are never meant to be read, and
		/// fromJson reads the fields directly.
		/// </summary>
		public override Duration maxRouteStartReductionTime()
		{
		  throw new java.lang.UnsupportedOperationException();
		}
		public override bool isReductionTimeOnlyUsedForDriving()
		{
		  throw new java.lang.UnsupportedOperationException();
		}
	  }

	  /// <summary>
	  /// @deprecated Do not use this constructor, it exists for JSON deserialization only. </summary>
	  [Obsolete, java.lang.Deprecated, JsonCreator(mode = JsonCreator.Mode.DELEGATING)]
	  internal static StartReductionTimeDefinition fromJson(Json json)
	  {
		StartReductionTimeDefinition.Builder builder = StartReductionTimeDefinition.builder();
		// Absent properties are simply left unset in the builder, so build() reports every missing
		// required property at once instead of failing on the first.
		if (json.maxRouteInput != null)
		{
		  builder.maxRouteStartReductionTime(json.maxRouteInput);
		}
		if (json.isReductionTimeOnlyUsedForDrivingIsSet)
		{
		  builder.isReductionTimeOnlyUsedForDriving(json.reductionTimeOnlyForDrivingInput);
		}
		// This throws IllegalStateException when the JSON lacks either property. Unknown
		// properties are ignored because of the class-level attribute.
		return builder.build();
	  }
	}

}
