using System;

namespace com.draravan.jopt.config.types
{
	using com.google.common.@base;
	using com.fasterxml.jackson.annotation;
	using com.fasterxml.jackson.databind.annotation;
	using java.time;
	using java.util;
	using javax.annotation;

	/// <summary>
	/// Immutable implementation of <seealso cref="AbstractOptimizationConfig.AbstractStayOutCycleDefinition"/>.
	/// <para>
	/// Use the builder to create immutable instances:
	/// {@code StayOutCycleDefinition.builder()}.
	/// </para>
	/// </summary>
	[ParametersAreNonnullByDefault]
	[CheckReturnValue]
	public sealed class StayOutCycleDefinition : AbstractOptimizationConfig.AbstractStayOutCycleDefinition
	{
	  /// <summary>
	  /// Both fields are set once in a constructor and never reassigned. Note that the public
	  /// accessor name is spelled cycleLenght.
	  /// </summary>
	  private readonly Duration cycleLengthValue;
	  private readonly LocalDate cycleStartValue;

	  /// <summary>
	  /// Copy constructor for the with-methods and build(): it skips the null checks because
	  /// callers have already validated both values. The original argument is not read.
	  /// </summary>
	  private StayOutCycleDefinition(StayOutCycleDefinition original, Duration cycleLenght, LocalDate cycleStart)
	  {
		this.cycleLengthValue = cycleLenght;
		this.cycleStartValue = cycleStart;
	  }

	  /// <summary>
	  /// Entry point for of(): both values are checked here because no builder has validated them.
	  /// </summary>
	  private StayOutCycleDefinition(Duration cycleLenght, LocalDate cycleStart)
	  {
		this.cycleLengthValue = (Duration) Objects.requireNonNull(cycleLenght, "cycleLenght");
		this.cycleStartValue = (LocalDate) Objects.requireNonNull(cycleStart, "cycleStart");
	  }

	  /// <summary>
	  /// Creates a builder for <seealso cref="StayOutCycleDefinition StayOutCycleDefinition"/>.
	  /// <para>
	  /// {@code
	  /// StayOutCycleDefinition.builder()
	  ///    .cycleLenght(java.time.Duration) // required CycleLenght
	  ///    .cycleStart(java.time.LocalDate) // required CycleStart
	  ///    .build();
	  /// }
	  /// </para> </summary>
	  /// <returns> A new StayOutCycleDefinition builder </returns>
	  public static StayOutCycleDefinition.Builder builder()
	  {
		return new StayOutCycleDefinition.Builder();
	  }

	  /// <summary>
	  /// The int argument is ignored; equality uses the value equals of both the Duration and the
	  /// LocalDate.
	  /// </summary>
	  private bool equalTo(int synthetic, StayOutCycleDefinition another)
	  {
		return cycleLengthValue.equals(another.cycleLengthValue) && cycleStartValue.equals(another.cycleStartValue);
	  }

	  /// <returns> The value of the {@code cycleLenght} attribute </returns>
	  [JsonProperty("cycleLenght"), JsonFormat(shape = JsonFormat.Shape.STRING)]
	  public override Duration cycleLenght()
	  {
		return cycleLengthValue;
	  }

	  /// <returns> The value of the {@code cycleStart} attribute </returns>
	  [JsonProperty("cycleStart")]
	  public override LocalDate cycleStart()
	  {
		return cycleStartValue;
	  }

	  /// <summary>
	  /// Copy the current immutable object by setting a value for the <seealso cref="AbstractOptimizationConfig.AbstractStayOutCycleDefinition#cycleLenght() cycleLenght"/> attribute.
	  /// A reference equality check is used to prevent copying of the same value by returning {@code this}. </summary>
	  /// <param name="value"> A new value for cycleLenght </param>
	  /// <returns> A modified copy of the {@code this} object </returns>
	  public StayOutCycleDefinition withCycleLenght(Duration value)
	  {
		// This is a reference check only, so an equal but distinct Duration still produces a new
		// instance. Null falls through and is rejected below.
		if (this.cycleLengthValue == value)
		{
			return this;
		}
		Duration newValue = (Duration) Objects.requireNonNull(value, "cycleLenght");
		return new StayOutCycleDefinition(this, newValue, this.cycleStartValue);
	  }

	  /// <summary>
	  /// Copy the current immutable object by setting a value for the <seealso cref="AbstractOptimizationConfig.AbstractStayOutCycleDefinition#cycleStart() cycleStart"/> attribute.
	  /// A reference equality check is used to prevent copying of the same value by returning {@code this}. </summary>
	  /// <param name="value"> A new value for cycleStart </param>
	  /// <returns> A modified copy of the {@code this} object </returns>
	  public StayOutCycleDefinition withCycleStart(LocalDate value)
	  {
		// The same applies to LocalDate: an equal but separately created date is copied, not
		// short-circuited.
		if (this.cycleStartValue == value)
		{
			return this;
		}
		LocalDate newValue = (LocalDate) Objects.requireNonNull(value, "cycleStart");
		return new StayOutCycleDefinition(this, this.cycleLengthValue, newValue);
	  }

	  /// <summary>
	  /// This instance is equal to all instances of {@code StayOutCycleDefinition} that have equal attribute values.
	  /// 
	  /// </summary>
	  /// <returns> {@code true} if {@code this} is equal to {@code another} instance </returns>
	  public override bool equals([javax.annotation.Nullable] object obj)
	  {
		if (this == obj)
		{
			return true;
		}
		return obj is StayOutCycleDefinition && equalTo(0, (StayOutCycleDefinition) obj);
	  }

	  /// <summary>
	  /// Computes a hash code from attributes: {@code cycleLenght}, {@code cycleStart}.
	  /// </summary>
	  /// <returns> hashCode value </returns>
	  public override int hashCode()
	  {
		// This uses the same h * 33 + fieldHash scheme as the other definition, wrapping on
		// overflow, and it covers exactly the fields compared in equalTo.
		int h = 5381;
		h += (h << 5) + cycleLengthValue.hashCode();
		h += (h << 5) + cycleStartValue.hashCode();
		return h;
	  }

	  /// <summary>
	  /// Prints the immutable value {@code StayOutCycleDefinition} with attribute values.
	  /// </summary>
	  /// <returns> A string representation of the value </returns>
	  public override string toString()
	  {
		return MoreObjects.toStringHelper("StayOutCycleDefinition").omitNullValues().add("cycleLenght", cycleLengthValue).add("cycleStart", cycleStartValue).toString();
	  }

	  /// <summary>
	  /// Construct a new immutable {@code StayOutCycleDefinition} instance. </summary>
	  /// <param name="cycleLenght"> The value for the {@code cycleLenght} attribute </param>
	  /// <param name="cycleStart"> The value for the {@code cycleStart} attribute </param>
	  /// <returns> An immutable StayOutCycleDefinition instance </returns>
	  public static StayOutCycleDefinition of(Duration cycleLenght, LocalDate cycleStart)
	  {
		return new StayOutCycleDefinition(cycleLenght, cycleStart);
	  }

	  /// <summary>
	  /// Creates an immutable copy of a <seealso cref="AbstractOptimizationConfig.AbstractStayOutCycleDefinition"/> value.
	  /// Uses accessors to get values to initialize the new immutable instance.
	  /// If an instance is already immutable, it is returned as is.
	  /// </summary>
	  /// <param name="instance"> The instance to copy </param>
	  /// <returns> A copied immutable StayOutCycleDefinition instance </returns>
	  internal static StayOutCycleDefinition copyOf(AbstractOptimizationConfig.AbstractStayOutCycleDefinition instance)
	  {
		// Other implementations are copied through their accessors, so both accessors must return
		// non-null values or the builder throws.
		if (instance is StayOutCycleDefinition)
		{
			return (StayOutCycleDefinition) instance;
		}
		return StayOutCycleDefinition.builder().from(instance).build();
	  }

	  /// <summary>
	  /// JSON representation for <seealso cref="AbstractOptimizationConfig.AbstractStayOutCycleDefinition AbstractOptimizationConfig.AbstractStayOutCycleDefinition"/>
	  /// </summary>
	  [Obsolete, JsonDeserialize, java.lang.Deprecated, JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.NONE)]
	  internal sealed class Json : AbstractOptimizationConfig.AbstractStayOutCycleDefinition
	  {
		/// <summary>
		/// Both inputs are nullable, so a missing JSON property stays null and can be told apart
		/// from a present one.
		/// </summary>
		[javax.annotation.Nullable]
		internal Duration cycleDurationInput;
		[javax.annotation.Nullable]
		internal LocalDate cycleStartInput;
		internal Json()
		{
		}
		/// <param name="value"> The attribute value </param>
		[JsonProperty("cycleLenght"), JsonFormat(shape = JsonFormat.Shape.STRING)]
		public void setCycleLenght(Duration value)
		{
		  this.cycleDurationInput = value;
		}
		/// <param name="value"> The attribute value </param>
		[JsonProperty("cycleStart")]
		public void setCycleStart(LocalDate value)
		{
		  this.cycleStartInput = value;
		}
		/// <summary>
		/// This type is a holder for Jackson only. Its accessors throw, and fromJson reads the
		/// fields directly.
		/// </summary>
		public override Duration cycleLenght()
		{
		  throw new java.lang.UnsupportedOperationException();
		}
		public override LocalDate cycleStart()
		{
		  throw new java.lang.UnsupportedOperationException();
		}
	  }

	  /// <summary>
	  /// @deprecated Do not use this constructor, it exists for JSON deserialization only. </summary>
	  [Obsolete, java.lang.Deprecated, JsonCreator(mode = JsonCreator.Mode.DELEGATING)]
	  internal static StayOutCycleDefinition fromJson(Json json)
	  {
		StayOutCycleDefinition.Builder builder = StayOutCycleDefinition.builder();
		// Null or absent inputs leave their builder bits set, so build() below lists every missing
		// property.
		if (json.cycleDurationInput != null)
		{
		  builder.cycleLenght(json.cycleDurationInput);
		}
		if (json.cycleStartInput != null)
		{
		  builder.cycleStart(json.cycleStartInput);
		}
		// This throws IllegalStateException when either property is absent or null in the JSON.
		return builder.build();
	  }

	  /// <summary>
	  /// Builds instances of type <seealso cref="StayOutCycleDefinition StayOutCycleDefinition"/>.
	  /// Initialize attributes and then invoke the <seealso cref="#build()"/> method to create an
	  /// immutable instance.
	  /// <para><em>{@code Builder} is not thread-safe and generally should not be stored in a field or collection,
	  /// but instead used immediately to create instances.</em>
	  /// </para>
	  /// </summary>
	  public sealed class Builder
	  {
		/// <summary>
		/// A set bit marks a required attribute that has not been supplied.
		/// </summary>
		private const long INIT_BIT_CYCLE_LENGHT = 0x1L;
		private const long INIT_BIT_CYCLE_START = 0x2L;
		private long initBits;
		[javax.annotation.Nullable]
		private Duration cycleLengthValue;
		[javax.annotation.Nullable]
		private LocalDate cycleStartValue;

		internal Builder()
		{
		  // Both bits start set, so build() refuses until cycleLenght and cycleStart have each
		  // been set.
		  initBits = 0x3L;
		}

		private string formatRequiredAttributesMessage()
		{
		  List attributes = new ArrayList();
		  // These literals must match the INIT_BIT constants above.
		  if ((initBits & 0x1L) != 0)
		  {
			  attributes.add("cycleLenght");
		  }
		  if ((initBits & 0x2L) != 0)
		  {
			  attributes.add("cycleStart");
		  }
		  return (new java.lang.StringBuilder()).append("Cannot build StayOutCycleDefinition, some of required attributes are not set ").append(attributes).toString();
		}

		/// <summary>
		/// Initializes the value for the <seealso cref="AbstractOptimizationConfig.AbstractStayOutCycleDefinition#cycleLenght() cycleLenght"/> attribute.
		/// @return {@code this} builder for use in a chained invocation. </summary>
		[JsonProperty("cycleLenght"), JsonFormat(shape = JsonFormat.Shape.STRING)]
		public StayOutCycleDefinition.Builder cycleLenght(Duration cycleLenght)
		{
		  // A null value is rejected before the bit is cleared, so a failed call leaves the
		  // attribute still counted as missing.
		  this.cycleLengthValue = (Duration) Objects.requireNonNull(cycleLenght, "cycleLenght");
		  initBits &= ~INIT_BIT_CYCLE_LENGHT;
		  return this;
		}

		/// <summary>
		/// Initializes the value for the <seealso cref="AbstractOptimizationConfig.AbstractStayOutCycleDefinition#cycleStart() cycleStart"/> attribute.
		/// @return {@code this} builder for use in a chained invocation. </summary>
		[JsonProperty("cycleStart")]
		public StayOutCycleDefinition.Builder cycleStart(LocalDate cycleStart)
		{
		  this.cycleStartValue = (LocalDate) Objects.requireNonNull(cycleStart, "cycleStart");
		  initBits &= ~INIT_BIT_CYCLE_START;
		  return this;
		}

		/// <summary>
		/// Fill a builder with attribute values from the provided {@code StayOutCycleDefinition} instance.
		/// Regular attribute values will be replaced with those from the given instance.
		/// Absent optional values will not replace present values. </summary>
		/// <param name="instance"> The instance from which to copy values </param>
		/// <returns> {@code this} builder for use in a chained invocation </returns>
		internal Builder from(AbstractOptimizationConfig.AbstractStayOutCycleDefinition instance)
		{
		  // The null check runs before the accessors are called, so a null instance fails with a
		  // named message.
		  Objects.requireNonNull(instance, "instance");
		  cycleLenght(instance.cycleLenght());
		  cycleStart(instance.cycleStart());
		  return this;
		}

		/// <summary>
		/// Fill a builder with attribute values from the provided {@code StayOutCycleDefinition} instance.
		/// Regular attribute values will be replaced with those from the given instance.
		/// Absent optional values will not replace present values. </summary>
		/// <param name="instance"> The instance from which to copy values </param>
		/// <returns> {@code this} builder for use in a chained invocation </returns>
		public StayOutCycleDefinition.Builder from(StayOutCycleDefinition instance)
		{
		  // The cast selects the internal overload and prevents this method from calling itself.
		  return from((AbstractOptimizationConfig.AbstractStayOutCycleDefinition) instance);
		}

		/// <summary>
		/// Builds a new <seealso cref="StayOutCycleDefinition StayOutCycleDefinition"/>.
		/// </summary>
		/// <returns> An immutable instance of StayOutCycleDefinition </returns>
		/// <exception cref="java.lang.IllegalStateException"> if any required attributes are missing </exception>
		public StayOutCycleDefinition build()
		{
		  // If either bit is still set, a required attribute is missing.
		  if (initBits != 0)
		  {
			  throw new java.lang.IllegalStateException(formatRequiredAttributesMessage());
		  }
		  return new StayOutCycleDefinition(null, cycleLengthValue, cycleStartValue);
		}
	  }
	}
}
