using System;
using System.Runtime.CompilerServices;

using Base = com.google.common.@base;
using Collect = com.google.common.collect;
using Primitives = com.google.common.primitives;
using Annotation = com.fasterxml.jackson.annotation;
using Databind = com.fasterxml.jackson.databind.annotation;

using com.google.common.collect;
namespace com.draravan.jopt.config.types
{
	using IKVM.Attributes;
	using java.lang;
	using com.fasterxml.jackson.annotation;
	using com.fasterxml.jackson.databind.annotation;

	using Duration = java.time.Duration;
	using ParametersAreNonnullByDefaultAttribute = javax.annotation.ParametersAreNonnullByDefaultAttribute;
	using CheckReturnValueAttribute = javax.annotation.CheckReturnValueAttribute;
	using JsonAutoDetect = com.fasterxml.jackson.annotation.JsonAutoDetect;
	using JsonCreator = com.fasterxml.jackson.annotation.JsonCreator;
	using JsonFormat = com.fasterxml.jackson.annotation.JsonFormat;

	/// <summary>
	/// Immutable implementation of <seealso cref="AbstractOptimizationConfig.AbstractRouteHeader"/>.
	/// <para>
	/// Use the builder to create immutable instances: {@code
	/// RouteHeader.builder()}.
	/// </para>
	/// </summary>
	[SourceFile("")]
	[ParametersAreNonnullByDefault]
	[CheckReturnValue]
	[JsonIgnoreProperties(ignoreUnknown = true)]
	public sealed partial class RouteHeader : AbstractOptimizationConfig.AbstractRouteHeader
	{
		private readonly double costValue;
		private readonly global::java.time.Duration timeValue;
		private readonly global::java.time.Duration idleTimeValue;
		private readonly global::java.time.Duration prodTimeValue;
		private readonly global::java.time.Duration tranTimeValue;
		private readonly global::java.time.Duration termiTimeValue;
		private readonly global::javax.measure.Quantity distanceValue;
		private readonly global::javax.measure.Quantity termiDistanceValue;
		private readonly bool isAlternateDestinationValue;
		private readonly bool isClosedValue;
		private readonly global::com.google.common.collect.ImmutableList routeViolationsValue;

		/// <summary>
		/// This is the checked path used by of(). Every duration and quantity must be non-null or
		/// NullPointerException names the attribute. The violations are copied into an immutable
		/// list, so later changes to the caller's Iterable do not show through.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("(DLjava/time/Duration;Ljava/time/Duration;Ljava/time/Duration;Ljava/time/Duration;Ljava/time/Duration;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;ZZLjava/lang/Iterable<+Lcom/draravan/jopt/config/types/Violation;>;)V")]
		private RouteHeader(double cost, Duration time, Duration idleTime, Duration prodTime, Duration tranTime, Duration termiTime, javax.measure.Quantity distance, javax.measure.Quantity termiDistance, bool isAlternateDestination, bool isClosed, Iterable routeViolations) : base()
		{
			int isAlternateDestination_value = isAlternateDestination ? 1 : 0;
			int isClosed_value = isClosed ? 1 : 0;
			this.costValue = cost;
			this.timeValue = (Duration)java.util.Objects.requireNonNull(time, "time");
			this.idleTimeValue = (Duration)java.util.Objects.requireNonNull(idleTime, "idleTime");
			this.prodTimeValue = (Duration)java.util.Objects.requireNonNull(prodTime, "prodTime");
			this.tranTimeValue = (Duration)java.util.Objects.requireNonNull(tranTime, "tranTime");
			this.termiTimeValue = (Duration)java.util.Objects.requireNonNull(termiTime, "termiTime");
			this.distanceValue = (javax.measure.Quantity)java.util.Objects.requireNonNull(distance, "distance");
			this.termiDistanceValue = (javax.measure.Quantity)java.util.Objects.requireNonNull(termiDistance, "termiDistance");
			this.isAlternateDestinationValue = isAlternateDestination_value != 0;
			this.isClosedValue = isClosed_value != 0;
			// ImmutableList.copyOf rejects null elements, so one null violation makes construction
			// fail.
			this.routeViolationsValue = com.google.common.collect.ImmutableList.copyOf(routeViolations);
		}

		/// <summary>
		/// The copy path does no null checks. Callers must pass values that are already validated:
		/// the with methods check the new value, and every other value comes from an existing
		/// instance.
		/// </summary>
		// Lets Builder.build reach the private constructor; the token is always null.
		[Modifiers(Modifiers.Synthetic)]
		internal RouteHeader(RouteHeader original, double cost, Duration time, Duration idleTime, Duration prodTime, Duration tranTime, Duration termiTime, javax.measure.Quantity distance, javax.measure.Quantity termiDistance, bool isAlternateDestination, bool isClosed, com.google.common.collect.ImmutableList routeViolations, RouteHeader.ConstructorToken token)
			: this(original, cost, time, idleTime, prodTime, tranTime, termiTime, distance, termiDistance, isAlternateDestination, isClosed, routeViolations)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("(Lcom/draravan/jopt/config/types/RouteHeader;DLjava/time/Duration;Ljava/time/Duration;Ljava/time/Duration;Ljava/time/Duration;Ljava/time/Duration;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;ZZLcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/Violation;>;)V")]
		private RouteHeader(RouteHeader original, double cost, Duration time, Duration idleTime, Duration prodTime, Duration tranTime, Duration termiTime, javax.measure.Quantity distance, javax.measure.Quantity termiDistance, bool isAlternateDestination, bool isClosed, com.google.common.collect.ImmutableList routeViolations) : base()
		{
			int isAlternateDestination_value = isAlternateDestination ? 1 : 0;
			int isClosed_value = isClosed ? 1 : 0;
			this.costValue = cost;
			this.timeValue = time;
			this.idleTimeValue = idleTime;
			this.prodTimeValue = prodTime;
			this.tranTimeValue = tranTime;
			this.termiTimeValue = termiTime;
			this.distanceValue = distance;
			this.termiDistanceValue = termiDistance;
			this.isAlternateDestinationValue = isAlternateDestination_value != 0;
			this.isClosedValue = isClosed_value != 0;
			// The list is stored without copying, which relies on it already being immutable.
			this.routeViolationsValue = routeViolations;
		}

		/// <summary>
		/// Creates a builder for <seealso cref="RouteHeader RouteHeader"/>.
		/// <pre>
		/// RouteHeader.builder()
		///    .cost(double) // required <seealso cref="AbstractOptimizationConfig.AbstractRouteHeader#cost() cost"/>
		///    .time(Duration) // required <seealso cref="AbstractOptimizationConfig.AbstractRouteHeader#time() time"/>
		///    .idleTime(Duration) // required <seealso cref="AbstractOptimizationConfig.AbstractRouteHeader#idleTime() idleTime"/>
		///    .prodTime(Duration) // required <seealso cref="AbstractOptimizationConfig.AbstractRouteHeader#prodTime() prodTime"/>
		///    .tranTime(Duration) // required <seealso cref="AbstractOptimizationConfig.AbstractRouteHeader#tranTime() tranTime"/>
		///    .termiTime(Duration) // required <seealso cref="AbstractOptimizationConfig.AbstractRouteHeader#termiTime() termiTime"/>
		///    .distance(javax.measure.Quantity&lt;javax.measure.quantity.Length&gt;) // required <seealso cref="AbstractOptimizationConfig.AbstractRouteHeader#distance() distance"/>
		///    .termiDistance(javax.measure.Quantity&lt;javax.measure.quantity.Length&gt;) // required <seealso cref="AbstractOptimizationConfig.AbstractRouteHeader#termiDistance() termiDistance"/>
		///    .isAlternateDestination(boolean) // required <seealso cref="AbstractOptimizationConfig.AbstractRouteHeader#isAlternateDestination() isAlternateDestination"/>
		///    .isClosed(boolean) // required <seealso cref="AbstractOptimizationConfig.AbstractRouteHeader#isClosed() isClosed"/>
		///    .addRouteViolations|addAllRouteViolations(com.draravan.jopt.config.types.Violation) // <seealso cref="AbstractOptimizationConfig.AbstractRouteHeader#routeViolations() routeViolations"/> elements
		///    .build();
		/// </pre>
		/// </summary>
		/// <returns> A new RouteHeader builder </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static RouteHeader.Builder builder()
		{
			// The public entry point for the builder. Every instance from it starts with all
			// required bits set and an empty violation list.
			return new RouteHeader.Builder((RouteHeader.ConstructorToken)null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool equalTo(int synthetic, RouteHeader another)
		{
			// cost is compared through doubleToLongBits, not ==, so that NaN equals NaN and 0.0
			// differs from -0.0. This keeps equals reflexive and consistent with Doubles.hashCode.
			// The Duration, Quantity and list fields use equals, so values count, not references.
			return (java.lang.Double.doubleToLongBits(costValue) == java.lang.Double.doubleToLongBits(another.costValue) && timeValue.equals(another.timeValue) && idleTimeValue.equals(another.idleTimeValue) && prodTimeValue.equals(another.prodTimeValue) && tranTimeValue.equals(another.tranTimeValue) && termiTimeValue.equals(another.termiTimeValue) && java.lang.Object.instancehelper_equals(distanceValue, another.distanceValue) && java.lang.Object.instancehelper_equals(termiDistanceValue, another.termiDistanceValue) && isAlternateDestinationValue == another.isAlternateDestinationValue && isClosedValue == another.isClosedValue && routeViolationsValue.equals(another.routeViolationsValue) ? 1 : 0) != 0;
		}

		/// <summary>
		/// Construct a new immutable <code>RouteHeader</code> instance.
		/// <para>Use a builder: <seealso cref="RouteHeader#builder()"/>
		/// </para>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("(DLjava/time/Duration;Ljava/time/Duration;Ljava/time/Duration;Ljava/time/Duration;Ljava/time/Duration;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;ZZLjava/lang/Iterable<+Lcom/draravan/jopt/config/types/Violation;>;)Lcom/draravan/jopt/config/types/RouteHeader;")]
		public static RouteHeader of(double d1, Duration d2, Duration d3, Duration d4, Duration d5, Duration d6, javax.measure.Quantity q1, javax.measure.Quantity q2, bool b1, bool b2, Iterable i)
		{
			// Both of overloads only forward their arguments. The order is cost, five durations
			// (time, idle, prod, tran, termi), distance, termiDistance, isAlternateDestination,
			// isClosed, violations.
			int a = b1 ? 1 : 0;
			int b = b2 ? 1 : 0;
			return new RouteHeader(d1, d2, d3, d4, d5, d6, q1, q2, a != 0, b != 0, i);
		}

		/// <summary>
		/// Violations identified on the route calculated. </summary>
		/// <returns> An immutable list of violations </returns>
		[IKVM.Attributes.Signature("()Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/Violation;>;")]
		[JsonProperty("routeViolations")]
		public override com.google.common.collect.ImmutableList routeViolations()
		{
			// The returned list is immutable, so callers cannot change the violations of a built
			// header.
			return routeViolationsValue;
		}

		/// <returns> The value of the {@code cost} attribute </returns>
		[JsonProperty("cost")]
		public override double cost()
		{
			return costValue;
		}

		/// <returns> The value of the {@code time} attribute </returns>
		[JsonProperty("time")]
		[JsonFormat(shape = JsonFormat.Shape.STRING)]
		public override Duration time()
		{
			return timeValue;
		}

		/// <returns> The value of the {@code idleTime} attribute </returns>
		[JsonProperty("idleTime")]
		[JsonFormat(shape = JsonFormat.Shape.STRING)]
		public override Duration idleTime()
		{
			return idleTimeValue;
		}

		/// <returns> The value of the {@code prodTime} attribute </returns>
		[JsonProperty("prodTime")]
		[JsonFormat(shape = JsonFormat.Shape.STRING)]
		public override Duration prodTime()
		{
			return prodTimeValue;
		}

		/// <returns> The value of the {@code tranTime} attribute </returns>
		[JsonProperty("tranTime")]
		[JsonFormat(shape = JsonFormat.Shape.STRING)]
		public override Duration tranTime()
		{
			return tranTimeValue;
		}

		/// <returns> The value of the {@code termiTime} attribute </returns>
		[JsonProperty("termiTime")]
		[JsonFormat(shape = JsonFormat.Shape.STRING)]
		public override Duration termiTime()
		{
			return termiTimeValue;
		}

		/// <returns> The value of the {@code distance} attribute </returns>
		[IKVM.Attributes.Signature("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
		[JsonProperty("distance")]
		public override javax.measure.Quantity distance()
		{
			return distanceValue;
		}

		/// <returns> The value of the {@code termiDistance} attribute </returns>
		[IKVM.Attributes.Signature("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
		[JsonProperty("termiDistance")]
		public override javax.measure.Quantity termiDistance()
		{
			return termiDistanceValue;
		}

		/// <returns> The value of the {@code isAlternateDestination} attribute </returns>
		[JsonProperty("isAlternateDestination")]
		public override bool isAlternateDestination()
		{
			return isAlternateDestinationValue;
		}

		/// <returns> The value of the {@code isClosed} attribute </returns>
		[JsonProperty("isClosed")]
		public override bool isClosed()
		{
			return isClosedValue;
		}

		/// <summary>
		/// Copy the current immutable object by setting a value for the <seealso cref="AbstractOptimizationConfig.AbstractRouteHeader#cost() cost"/> attribute.
		/// A value equality check is used to prevent copying of the same value by returning {@code this}.
		/// </summary>
		/// <param name="value"> A new value for cost </param>
		/// <returns> A modified copy of the {@code this} object </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RouteHeader withCost(double value)
		{
			// Same bitwise comparison as in equals. withCost(NaN) on a NaN cost returns this,
			// while withCost(-0.0) on a 0.0 cost makes a new copy.
			if (java.lang.Double.doubleToLongBits(costValue) == java.lang.Double.doubleToLongBits(value))
			{
				return this;
			}
			return new RouteHeader(this, value, timeValue, idleTimeValue, prodTimeValue, tranTimeValue, termiTimeValue, distanceValue, termiDistanceValue, isAlternateDestinationValue, isClosedValue, routeViolationsValue);
		}

		/// <summary>
		/// Copy the current immutable object by setting a value for the <seealso cref="AbstractOptimizationConfig.AbstractRouteHeader#time() time"/> attribute.
		/// A shallow reference equality check is used to prevent copying of the same value by returning {@code this}.
		/// </summary>
		/// <param name="value"> A new value for time </param>
		/// <returns> A modified copy of the {@code this} object </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RouteHeader withTime(Duration value)
		{
			// This is a reference check only, so an equal but distinct Duration still produces a
			// new instance. A null argument never matches the non-null field, so it reaches
			// requireNonNull and throws NullPointerException naming "time".
			if (timeValue == value)
			{
				return this;
			}
			Duration newValue = (Duration)java.util.Objects.requireNonNull(value, "time");
			return new RouteHeader(this, costValue, newValue, idleTimeValue, prodTimeValue, tranTimeValue, termiTimeValue, distanceValue, termiDistanceValue, isAlternateDestinationValue, isClosedValue, routeViolationsValue);
		}

		/// <summary>
		/// Copy the current immutable object by setting a value for the <seealso cref="AbstractOptimizationConfig.AbstractRouteHeader#idleTime() idleTime"/> attribute.
		/// A shallow reference equality check is used to prevent copying of the same value by returning {@code this}.
		/// </summary>
		/// <param name="value"> A new value for idleTime </param>
		/// <returns> A modified copy of the {@code this} object </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RouteHeader withIdleTime(Duration value)
		{
			if (idleTimeValue == value)
			{
				return this;
			}
			Duration newValue = (Duration)java.util.Objects.requireNonNull(value, "idleTime");
			return new RouteHeader(this, costValue, timeValue, newValue, prodTimeValue, tranTimeValue, termiTimeValue, distanceValue, termiDistanceValue, isAlternateDestinationValue, isClosedValue, routeViolationsValue);
		}

		/// <summary>
		/// Copy the current immutable object by setting a value for the <seealso cref="AbstractOptimizationConfig.AbstractRouteHeader#prodTime() prodTime"/> attribute.
		/// A shallow reference equality check is used to prevent copying of the same value by returning {@code this}.
		/// </summary>
		/// <param name="value"> A new value for prodTime </param>
		/// <returns> A modified copy of the {@code this} object </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RouteHeader withProdTime(Duration value)
		{
			if (prodTimeValue == value)
			{
				return this;
			}
			Duration newValue = (Duration)java.util.Objects.requireNonNull(value, "prodTime");
			return new RouteHeader(this, costValue, timeValue, idleTimeValue, newValue, tranTimeValue, termiTimeValue, distanceValue, termiDistanceValue, isAlternateDestinationValue, isClosedValue, routeViolationsValue);
		}

		/// <summary>
		/// Copy the current immutable object by setting a value for the <seealso cref="AbstractOptimizationConfig.AbstractRouteHeader#tranTime() tranTime"/> attribute.
		/// A shallow reference equality check is used to prevent copying of the same value by returning {@code this}.
		/// </summary>
		/// <param name="value"> A new value for tranTime </param>
		/// <returns> A modified copy of the {@code this} object </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RouteHeader withTranTime(Duration value)
		{
			if (tranTimeValue == value)
			{
				return this;
			}
			Duration newValue = (Duration)java.util.Objects.requireNonNull(value, "tranTime");
			return new RouteHeader(this, costValue, timeValue, idleTimeValue, prodTimeValue, newValue, termiTimeValue, distanceValue, termiDistanceValue, isAlternateDestinationValue, isClosedValue, routeViolationsValue);
		}

		/// <summary>
		/// Copy the current immutable object by setting a value for the <seealso cref="AbstractOptimizationConfig.AbstractRouteHeader#termiTime() termiTime"/> attribute.
		/// A shallow reference equality check is used to prevent copying of the same value by returning {@code this}.
		/// </summary>
		/// <param name="value"> A new value for termiTime </param>
		/// <returns> A modified copy of the {@code this} object </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RouteHeader withTermiTime(Duration value)
		{
			if (termiTimeValue == value)
			{
				return this;
			}
			Duration newValue = (Duration)java.util.Objects.requireNonNull(value, "termiTime");
			return new RouteHeader(this, costValue, timeValue, idleTimeValue, prodTimeValue, tranTimeValue, newValue, distanceValue, termiDistanceValue, isAlternateDestinationValue, isClosedValue, routeViolationsValue);
		}

		/// <summary>
		/// Copy the current immutable object by setting a value for the <seealso cref="AbstractOptimizationConfig.AbstractRouteHeader#distance() distance"/> attribute.
		/// A shallow reference equality check is used to prevent copying of the same value by returning {@code this}.
		/// </summary>
		/// <param name="value"> A new value for distance </param>
		/// <returns> A modified copy of the {@code this} object </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)Lcom/draravan/jopt/config/types/RouteHeader;")]
		public RouteHeader withDistance(javax.measure.Quantity value)
		{
			// This is a reference check, like withTime. An equal Quantity held in another object
			// still gives a copy, and null throws through requireNonNull.
			if (distanceValue == value)
			{
				return this;
			}
			javax.measure.Quantity newValue = (javax.measure.Quantity)java.util.Objects.requireNonNull(value, "distance");
			return new RouteHeader(this, costValue, timeValue, idleTimeValue, prodTimeValue, tranTimeValue, termiTimeValue, newValue, termiDistanceValue, isAlternateDestinationValue, isClosedValue, routeViolationsValue);
		}

		/// <summary>
		/// Copy the current immutable object by setting a value for the <seealso cref="AbstractOptimizationConfig.AbstractRouteHeader#termiDistance() termiDistance"/> attribute.
		/// A shallow reference equality check is used to prevent copying of the same value by returning {@code this}.
		/// </summary>
		/// <param name="value"> A new value for termiDistance </param>
		/// <returns> A modified copy of the {@code this} object </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)Lcom/draravan/jopt/config/types/RouteHeader;")]
		public RouteHeader withTermiDistance(javax.measure.Quantity value)
		{
			if (termiDistanceValue == value)
			{
				return this;
			}
			javax.measure.Quantity newValue = (javax.measure.Quantity)java.util.Objects.requireNonNull(value, "termiDistance");
			return new RouteHeader(this, costValue, timeValue, idleTimeValue, prodTimeValue, tranTimeValue, termiTimeValue, distanceValue, newValue, isAlternateDestinationValue, isClosedValue, routeViolationsValue);
		}

		/// <summary>
		/// Copy the current immutable object by setting a value for the <seealso cref="AbstractOptimizationConfig.AbstractRouteHeader#isAlternateDestination() isAlternateDestination"/> attribute.
		/// A value equality check is used to prevent copying of the same value by returning {@code this}.
		/// </summary>
		/// <param name="value"> A new value for isAlternateDestination </param>
		/// <returns> A modified copy of the {@code this} object </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RouteHeader withIsAlternateDestination(bool value)
		{
			// Only an actual change of the flag makes a new instance. Setting the current value
			// returns this.
			int newValue = value ? 1 : 0;
			if ((isAlternateDestinationValue ? 1 : 0) == newValue)
			{
				return this;
			}
			return new RouteHeader(this, costValue, timeValue, idleTimeValue, prodTimeValue, tranTimeValue, termiTimeValue, distanceValue, termiDistanceValue, newValue != 0, isClosedValue, routeViolationsValue);
		}

		/// <summary>
		/// Copy the current immutable object by setting a value for the <seealso cref="AbstractOptimizationConfig.AbstractRouteHeader#isClosed() isClosed"/> attribute.
		/// A value equality check is used to prevent copying of the same value by returning {@code this}.
		/// </summary>
		/// <param name="value"> A new value for isClosed </param>
		/// <returns> A modified copy of the {@code this} object </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RouteHeader withIsClosed(bool value)
		{
			int newValue = value ? 1 : 0;
			if ((isClosedValue ? 1 : 0) == newValue)
			{
				return this;
			}
			return new RouteHeader(this, costValue, timeValue, idleTimeValue, prodTimeValue, tranTimeValue, termiTimeValue, distanceValue, termiDistanceValue, isAlternateDestinationValue, newValue != 0, routeViolationsValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RouteHeader withRouteViolations(params Violation[] varr)
		{
			// The array is always copied, with no equality shortcut, so each call returns a new
			// instance even when the elements are unchanged.
			com.google.common.collect.ImmutableList newValue = com.google.common.collect.ImmutableList.copyOf(varr);
			return new RouteHeader(this, costValue, timeValue, idleTimeValue, prodTimeValue, tranTimeValue, termiTimeValue, distanceValue, termiDistanceValue, isAlternateDestinationValue, isClosedValue, newValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/Violation;>;)Lcom/draravan/jopt/config/types/RouteHeader;")]
		public RouteHeader withRouteViolations(Iterable i)
		{
			// The same list reference returns this. Any other Iterable, even one with equal
			// contents, is copied into a new immutable list.
			if (routeViolationsValue == i)
			{
				return this;
			}
			com.google.common.collect.ImmutableList newValue = com.google.common.collect.ImmutableList.copyOf(i);
			return new RouteHeader(this, costValue, timeValue, idleTimeValue, prodTimeValue, tranTimeValue, termiTimeValue, distanceValue, termiDistanceValue, isAlternateDestinationValue, isClosedValue, newValue);
		}

		/// <summary>
		/// This instance is equal to all instances of {@code RouteHeader} that have equal attribute values.
		/// </summary>
		/// <returns> {@code true} if {@code this} is equal to {@code another} instance </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals([javax.annotation.Nullable] object obj)
		{
    // The reference check is a shortcut. Otherwise only another RouteHeader with equal attributes
    // compares equal, and null or other types give false.
    if (this == obj)
    {
        return true;
    }
    // Implementations of AbstractRouteHeader other than RouteHeader are never equal to this, even
    // with the same values.
    return (!(obj is RouteHeader) || !equalTo(0, (RouteHeader)obj) ? 0 : 1) != 0;
		}

		/// <summary>
		/// Computes a hash code from attributes: {@code cost}, {@code time}, {@code idleTime}, {@code prodTime}, {@code tranTime}, {@code termiTime}, {@code distance}, {@code termiDistance}, {@code isAlternateDestination}, {@code isClosed}, {@code routeViolations}.
		/// </summary>
		/// <returns> hashCode value </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// This is a multiply-by-33 hash: h += (h << 5) + x is h = h * 33 + x. The first step
			// gives 5381 * 33 + hash(cost) = 177573 + hash(cost). The int arithmetic wraps on
			// overflow, which is harmless for a hash. The field order here need not match equals,
			// but each field that equals compares must be included.
			int h = 5381;
			h += (h << 5) + com.google.common.primitives.Doubles.hashCode(costValue);
			h += (h << 5) + timeValue.hashCode();
			h += (h << 5) + idleTimeValue.hashCode();
			h += (h << 5) + prodTimeValue.hashCode();
			h += (h << 5) + tranTimeValue.hashCode();
			h += (h << 5) + termiTimeValue.hashCode();
			h += (h << 5) + java.lang.Object.instancehelper_hashCode(distanceValue);
			h += (h << 5) + java.lang.Object.instancehelper_hashCode(termiDistanceValue);
			// Booleans.hashCode gives fixed values for true and false, so the two flags add a
			// stable term.
			h += (h << 5) + com.google.common.primitives.Booleans.hashCode(isAlternateDestinationValue);
			h += (h << 5) + com.google.common.primitives.Booleans.hashCode(isClosedValue);
			// The list hash depends on element order, as list equality does, so the same
			// violations in another order give a different hash.
			h += (h << 5) + routeViolationsValue.hashCode();
			return h;
		}

		/// <summary>
		/// Prints the immutable value <code>RouteHeader</code> with attribute values.
		/// @return A string representation of the value
		/// </summary>
		/// <returns> A string representation of the value </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			// omitNullValues does not change the output for built instances, because every field
			// is checked as non-null on the way in. The output lists the attributes in declaration
			// order.
			return com.google.common.@base.MoreObjects.toStringHelper("RouteHeader").omitNullValues().@add("cost", costValue).@add("time", timeValue).@add("idleTime", idleTimeValue).@add("prodTime", prodTimeValue).@add("tranTime", tranTimeValue).@add("termiTime", termiTimeValue).@add("distance", distanceValue).@add("termiDistance", termiDistanceValue).@add("isAlternateDestination", isAlternateDestinationValue).@add("isClosed", isClosedValue).@add("routeViolations", routeViolationsValue).toString();
		}

		/// <summary>
		/// Construct a new immutable {@code RouteHeader} instance from its JSON representation.
		/// @param json The values read from JSON
		/// @return An immutable RouteHeader instance </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete, JsonCreator(mode = com.fasterxml.jackson.annotation.JsonCreator.Mode.DELEGATING)]
		internal static RouteHeader fromJson(Json json)
		{
			RouteHeader.Builder builder = RouteHeader.builder();
			// cost and the two flags are primitives, so a missing JSON field cannot show up as
			// null. The Json holder records a separate IsSet flag, and only explicitly set values
			// reach the builder. A missing one leaves its init bit set, and build throws.
			if (json.@costIsSet)
			{
				builder.cost(json.costValue);
			}
			// A missing or null duration in JSON is skipped here. Its required bit then stays set,
			// and build reports it instead of throwing NullPointerException from the builder
			// setter.
			if (json.timeValue != null)
			{
				builder.time(json.timeValue);
			}
			if (json.idleTimeValue != null)
			{
				builder.idleTime(json.idleTimeValue);
			}
			if (json.prodTimeValue != null)
			{
				builder.prodTime(json.prodTimeValue);
			}
			if (json.tranTimeValue != null)
			{
				builder.tranTime(json.tranTimeValue);
			}
			if (json.termiTimeValue != null)
			{
				builder.termiTime(json.termiTimeValue);
			}
			if (json.distanceValue != null)
			{
				builder.distance(json.distanceValue);
			}
			if (json.termiDistanceValue != null)
			{
				builder.termiDistance(json.termiDistanceValue);
			}
			if (json.@isAlternateDestinationIsSet)
			{
				builder.isAlternateDestination(json.isAlternateDestinationValue);
			}
			if (json.@isClosedIsSet)
			{
				builder.isClosed(json.isClosedValue);
			}
			// The Json constructor starts this list as empty, so an absent field adds nothing. It
			// only becomes null when the JSON holds an explicit null, and then no violations are
			// added.
			if (json.routeViolationsValue != null)
			{
				builder.addAllRouteViolations(json.routeViolationsValue);
			}
			// All required checks happen in build, so JSON input missing any required attribute
			// fails with IllegalStateException listing the names.
			return builder.build();
		}

		/// <summary>
		/// Construct a new immutable {@code RouteHeader} instance.
		/// @param cost The value for the {@code cost} attribute
		/// @param time The value for the {@code time} attribute
		/// @param idleTime The value for the {@code idleTime} attribute
		/// @param prodTime The value for the {@code prodTime} attribute
		/// @param tranTime The value for the {@code tranTime} attribute
		/// @param termiTime The value for the {@code termiTime} attribute
		/// @param distance The value for the {@code distance} attribute
		/// @param termiDistance The value for the {@code termiDistance} attribute
		/// @param isAlternateDestination The value for the {@code isAlternateDestination} attribute
		/// @param isClosed The value for the {@code isClosed} attribute
		/// @param routeViolations The value for the {@code routeViolations} attribute
		/// @return An immutable RouteHeader instance </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("(DLjava/time/Duration;Ljava/time/Duration;Ljava/time/Duration;Ljava/time/Duration;Ljava/time/Duration;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;ZZLjava/util/List<Lcom/draravan/jopt/config/types/Violation;>;)Lcom/draravan/jopt/config/types/RouteHeader;")]
		public static RouteHeader of(double d1, Duration d2, Duration d3, Duration d4, Duration d5, Duration d6, javax.measure.Quantity q1, javax.measure.Quantity q2, bool b1, bool b2, java.util.List l)
		{
			int a = b1 ? 1 : 0;
			int b = b2 ? 1 : 0;
			// A List is an Iterable, so this overload goes through the checked constructor and
			// copies the list.
			return RouteHeader.of(d1, d2, d3, d4, d5, d6, q1, q2, a != 0, b != 0, (Iterable)l);
		}

		/// <summary>
		/// Creates an immutable copy of a <seealso cref="AbstractOptimizationConfig.AbstractRouteHeader"/> value.
		/// Uses accessors to get values to initialize the new immutable instance.
		/// If an instance is already immutable, it is returned as is.
		/// @param instance The instance to copy </summary>
		/// <returns> A copied immutable RouteHeader instance </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RouteHeader copyOf(AbstractOptimizationConfig.AbstractRouteHeader instance)
		{
			// An existing RouteHeader is immutable already, so it is returned as is with no copy.
			// Any other implementation is read through its accessors and checked by build.
			if (instance as RouteHeader != null)
			{
				return (RouteHeader)instance;
			}
			// from sets all ten required attributes, so build only fails here if an accessor
			// returns null, which throws in the setter.
			return RouteHeader.builder().@from(instance).build();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[JsonProperty("routeViolations")]
		public java.util.List routeViolationsAsList()
		{
			// Returns the same immutable list as routeViolations, typed as java.util.List.
			return routeViolations();
		}

		/// <summary>
		/// Utility type used to correctly read immutable object from JSON representation.
		/// @deprecated Do not use this type directly, it exists only for the <em>Jackson</em> </summary>
		[Obsolete, JsonAutoDetect(fieldVisibility = com.fasterxml.jackson.annotation.JsonAutoDetect.Visibility.NONE), JsonDeserialize]
		[SourceFile("")]
		internal sealed partial class Json : AbstractOptimizationConfig.AbstractRouteHeader
		{
			internal double costValue;
			internal bool costIsSet;
			internal global::java.time.Duration timeValue;
			internal global::java.time.Duration idleTimeValue;
			internal global::java.time.Duration prodTimeValue;
			internal global::java.time.Duration tranTimeValue;
			internal global::java.time.Duration termiTimeValue;
			internal global::javax.measure.Quantity distanceValue;
			internal global::javax.measure.Quantity termiDistanceValue;
			internal bool isAlternateDestinationValue;
			internal bool isAlternateDestinationIsSet;
			internal bool isClosedValue;
			internal bool isClosedIsSet;
			internal global::java.util.List routeViolationsValue;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Json() : base()
			{
				// The empty default means fromJson does not need the field to be present to build
				// a header with no violations.
				this.routeViolationsValue = com.google.common.collect.ImmutableList.of();
			}

			/// <summary>
			/// Setting cost also marks it as set, so an explicit 0.0 in JSON is told apart from a
			/// missing field.
			/// </summary>
			[JsonProperty("cost")]
			public void setCost(double cost)
			{
				this.costValue = cost;
				this.@costIsSet = true;
			}

			[JsonProperty("time")]
			[JsonFormat(shape = JsonFormat.Shape.STRING)]
			public void setTime(Duration time)
			{
				this.timeValue = time;
			}

			[JsonProperty("idleTime")]
			[JsonFormat(shape = JsonFormat.Shape.STRING)]
			public void setIdleTime(Duration idleTime)
			{
				this.idleTimeValue = idleTime;
			}

			[JsonProperty("prodTime")]
			[JsonFormat(shape = JsonFormat.Shape.STRING)]
			public void setProdTime(Duration prodTime)
			{
				this.prodTimeValue = prodTime;
			}

			[JsonProperty("tranTime")]
			[JsonFormat(shape = JsonFormat.Shape.STRING)]
			public void setTranTime(Duration tranTime)
			{
				this.tranTimeValue = tranTime;
			}

			[JsonProperty("termiTime")]
			[JsonFormat(shape = JsonFormat.Shape.STRING)]
			public void setTermiTime(Duration termiTime)
			{
				this.termiTimeValue = termiTime;
			}

			[JsonProperty("distance")]
			[IKVM.Attributes.Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
			public void setDistance(javax.measure.Quantity distance)
			{
				this.distanceValue = distance;
			}

			[JsonProperty("termiDistance")]
			[IKVM.Attributes.Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
			public void setTermiDistance(javax.measure.Quantity termiDistance)
			{
				this.termiDistanceValue = termiDistance;
			}

			/// <summary>
			/// Records that the flag was present, so an explicit false is not mistaken for an
			/// absent value.
			/// </summary>
			[JsonProperty("isAlternateDestination")]
			public void setIsAlternateDestination(bool isAlternateDestination)
			{
				int isAlternateDestination_value = isAlternateDestination ? 1 : 0;
				this.isAlternateDestinationValue = isAlternateDestination_value != 0;
				this.isAlternateDestinationIsSet = true;
			}

			[JsonProperty("isClosed")]
			public void setIsClosed(bool isClosed)
			{
				int isClosed_value = isClosed ? 1 : 0;
				this.isClosedValue = isClosed_value != 0;
				this.isClosedIsSet = true;
			}

			[JsonProperty("routeViolations")]
			[IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/Violation;>;)V")]
			public void setRouteViolations(java.util.List routeViolations)
			{
				this.routeViolationsValue = routeViolations;
			}

			/// <summary>
			/// The holder only gathers raw values through its setters. Its accessors throw because
			/// only fromJson reads the fields, and it reads them directly.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override double cost()
			{
				throw new java.lang.UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Duration time()
			{
				throw new java.lang.UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Duration idleTime()
			{
				throw new java.lang.UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Duration prodTime()
			{
				throw new java.lang.UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Duration tranTime()
			{
				throw new java.lang.UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Duration termiTime()
			{
				throw new java.lang.UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[IKVM.Attributes.Signature("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
			public override javax.measure.Quantity distance()
			{
				throw new java.lang.UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[IKVM.Attributes.Signature("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
			public override javax.measure.Quantity termiDistance()
			{
				throw new java.lang.UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool isAlternateDestination()
			{
				throw new java.lang.UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool isClosed()
			{
				throw new java.lang.UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/Violation;>;")]
			public override java.util.List routeViolations()
			{
				throw new java.lang.UnsupportedOperationException();
			}
		}

		/// <summary>
		/// Builds instances of type {@link RouteHeader RouteHeader}.
		/// Initialize attributes and then invoke the {@link #build()} method to create an
		/// immutable instance.
		/// <para><em>{@code Builder} is not thread-safe and generally should not be stored in a field or collection,
		/// but instead used immediately to create instances.</em>
		/// </para>
		/// </summary>
		[SourceFile("")]
		public sealed partial class Builder
		{
			private const long INIT_BIT_TRAN_TIME = 0x10L;
			private const long INIT_BIT_TERMI_TIME = 0x20L;
			private const long INIT_BIT_DISTANCE = 0x40L;
			private const long INIT_BIT_TERMI_DISTANCE = 0x80L;
			private const long INIT_BIT_IS_ALTERNATE_DESTINATION = 0x100L;
			private const long INIT_BIT_IS_CLOSED = 0x200L;
			private long initBits;
			private double costValue;
			private global::java.time.Duration timeValue;
			private global::java.time.Duration idleTimeValue;
			private global::java.time.Duration prodTimeValue;
			private global::java.time.Duration tranTimeValue;
			private global::java.time.Duration termiTimeValue;
			private global::javax.measure.Quantity distanceValue;
			private global::javax.measure.Quantity termiDistanceValue;
			private bool isAlternateDestinationValue;
			private bool isClosedValue;
			private global::com.google.common.collect.ImmutableList.Builder routeViolationsBuilder;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Synthetic)]
			internal Builder(ConstructorToken token) : this()
			{
			}

			/// <summary>
			/// Adds elements to {@link AbstractOptimizationConfig.AbstractRouteHeader#routeViolations() routeViolations} list.
			/// @param elements An iterable of routeViolations elements
			/// @return {@code this} builder for use in a chained invocation </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[IKVM.Attributes.Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/Violation;>;)Lcom/draravan/jopt/config/types/RouteHeader$Builder;")]
			public RouteHeader.Builder addAllRouteViolations(Iterable i)
			{
				// This appends in iteration order. The immutable list builder rejects null
				// elements when the element is added or when build runs.
				this.routeViolationsBuilder.addAll(i);
				return this;
			}

			/// <summary>
			/// Builds a new <seealso cref="RouteHeader RouteHeader"/>.
			/// </summary>
			/// <returns> An immutable instance of RouteHeader </returns>
			/// <exception cref="java.lang.IllegalStateException"> if any required attributes are missing </exception>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public RouteHeader build()
			{
				// Any bit still set means a required attribute was never given, so build throws
				// IllegalStateException instead of making a partial instance. routeViolations has
				// no bit because an empty list is a valid value.
				if (this.initBits != 0)
				{
					string message = this.formatRequiredAttributesMessage();
					throw new java.lang.IllegalStateException(message);
				}
				// The list builder is frozen here, so the instance never shares a mutable
				// collection with the builder. Later add calls on this builder do not affect
				// instances already built.
				return new RouteHeader((RouteHeader)null, costValue, timeValue, idleTimeValue, prodTimeValue, tranTimeValue, termiTimeValue, distanceValue, termiDistanceValue, isAlternateDestinationValue, isClosedValue, routeViolationsBuilder.build(), (RouteHeader.ConstructorToken)null);
			}

			/// <summary>
			/// Initializes the value for the <seealso cref="AbstractOptimizationConfig.AbstractRouteHeader#cost() cost"/> attribute.
			/// <para><em>Required</em> <seealso cref="AbstractOptimizationConfig.AbstractRouteHeader#cost() cost"/> attribute.
			/// </para> </summary>
			/// <param name="cost"> The value for cost </param>
			/// <returns> {@code this} builder for chained invocation </returns>
			[JsonProperty("cost")]
			public RouteHeader.Builder cost(double cost)
			{
				this.costValue = cost;
				// Bit order is cost 0x1, time 0x2, idleTime 0x4, prodTime 0x8, tranTime 0x10,
				// termiTime 0x20, distance 0x40, termiDistance 0x80, isAlternateDestination 0x100,
				// isClosed 0x200. formatRequiredAttributesMessage reads the same mapping, so both
				// places have to change together.
				this.initBits &= ~0x1;
				return this;
			}

			/// <summary>
			/// Initializes the value for the <seealso cref="AbstractOptimizationConfig.AbstractRouteHeader#distance() distance"/> attribute.
			/// <para><em>Required</em> <seealso cref="AbstractOptimizationConfig.AbstractRouteHeader#distance() distance"/> attribute.
			/// </para> </summary>
			/// <param name="distance"> The value for distance </param>
			/// <returns> {@code this} builder for chained invocation </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty("distance"), IKVM.Attributes.Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)Lcom/draravan/jopt/config/types/RouteHeader$Builder;")]
			public RouteHeader.Builder distance(javax.measure.Quantity distance)
			{
				// Unlike the with methods, the builder setters always overwrite and clear the bit,
				// even when the value is unchanged. Null throws before the bit is cleared, so the
				// attribute stays reported as missing.
				this.distanceValue = (javax.measure.Quantity)java.util.Objects.requireNonNull(distance, "distance");
				this.initBits &= ~0x40;
				return this;
			}

			/// <summary>
			/// Fill a builder with attribute values from the provided <code>AbstractOptimizationConfig.AbstractRouteHeader</code> instance.
			/// Regular attribute values will be replaced with those from the given instance.
			/// Absent optional values will not replace present values.
			/// Collection elements from the given instance will be added to the corresponding
			/// collections in this builder
			/// </summary>
			/// <param name="instance"> The instance from which to copy values </param>
			/// <returns> {@code this} builder for use in a chained invocation </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal RouteHeader.Builder @from(AbstractOptimizationConfig.AbstractRouteHeader instance)
			{
				// from sets every attribute again. Scalar values are replaced, but violations are
				// appended, so calling from twice on one builder duplicates the violations.
				java.util.Objects.requireNonNull(instance, "instance");
				cost(instance.cost());
				time(instance.time());
				idleTime(instance.idleTime());
				prodTime(instance.prodTime());
				tranTime(instance.tranTime());
				termiTime(instance.termiTime());
				distance(instance.distance());
				termiDistance(instance.termiDistance());
				isAlternateDestination(instance.isAlternateDestination());
				isClosed(instance.isClosed());
				// This appends to any violations already added to the builder and does not replace
				// them.
				addAllRouteViolations(instance.routeViolations());
				return this;
			}

			/// <summary>
			/// Initializes the value for the <seealso cref="AbstractOptimizationConfig.AbstractRouteHeader#idleTime() idleTime"/> attribute.
			/// <para><em>Required</em> <seealso cref="AbstractOptimizationConfig.AbstractRouteHeader#idleTime() idleTime"/> attribute.
			/// </para> </summary>
			/// <param name="idleTime"> The value for idleTime </param>
			/// <returns> {@code this} builder for chained invocation </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty("idleTime"), JsonFormat(shape = JsonFormat.Shape.STRING)]
			public RouteHeader.Builder idleTime(Duration idleTime)
			{
				this.idleTimeValue = (Duration)java.util.Objects.requireNonNull(idleTime, "idleTime");
				this.initBits &= ~0x4;
				return this;
			}

			/// <summary>
			/// Initializes the value for the <seealso cref="AbstractOptimizationConfig.AbstractRouteHeader#isAlternateDestination() isAlternateDestination"/> attribute.
			/// <para><em>Required</em> <seealso cref="AbstractOptimizationConfig.AbstractRouteHeader#isAlternateDestination() isAlternateDestination"/> attribute.
			/// </para> </summary>
			/// <param name="isAlternateDestination"> The value for isAlternateDestination </param>
			/// <returns> {@code this} builder for chained invocation </returns>
			[JsonProperty("isAlternateDestination")]
			public RouteHeader.Builder isAlternateDestination(bool isAlternateDestination)
			{
				// A boolean cannot be null, so setting false counts as providing the attribute and
				// clears bit 0x100.
				int isAlternateDestination_value = isAlternateDestination ? 1 : 0;
				this.isAlternateDestinationValue = isAlternateDestination_value != 0;
				this.initBits &= ~0x100;
				return this;
			}

			/// <summary>
			/// Initializes the value for the <seealso cref="AbstractOptimizationConfig.AbstractRouteHeader#isClosed() isClosed"/> attribute.
			/// <para><em>Required</em> <seealso cref="AbstractOptimizationConfig.AbstractRouteHeader#isClosed() isClosed"/> attribute.
			/// </para> </summary>
			/// <param name="isClosed"> The value for isClosed </param>
			/// <returns> {@code this} builder for chained invocation </returns>
			[JsonProperty("isClosed")]
			public RouteHeader.Builder isClosed(bool isClosed)
			{
				int isClosed_value = isClosed ? 1 : 0;
				this.isClosedValue = isClosed_value != 0;
				this.initBits &= ~0x200;
				return this;
			}

			/// <summary>
			/// Initializes the value for the <seealso cref="AbstractOptimizationConfig.AbstractRouteHeader#prodTime() prodTime"/> attribute.
			/// <para><em>Required</em> <seealso cref="AbstractOptimizationConfig.AbstractRouteHeader#prodTime() prodTime"/> attribute.
			/// </para> </summary>
			/// <param name="prodTime"> The value for prodTime </param>
			/// <returns> {@code this} builder for chained invocation </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty("prodTime"), JsonFormat(shape = JsonFormat.Shape.STRING)]
			public RouteHeader.Builder prodTime(Duration prodTime)
			{
				this.prodTimeValue = (Duration)java.util.Objects.requireNonNull(prodTime, "prodTime");
				this.initBits &= ~0x8;
				return this;
			}

			/// <summary>
			/// Initializes the value for the <seealso cref="AbstractOptimizationConfig.AbstractRouteHeader#termiDistance() termiDistance"/> attribute.
			/// <para><em>Required</em> <seealso cref="AbstractOptimizationConfig.AbstractRouteHeader#termiDistance() termiDistance"/> attribute.
			/// </para> </summary>
			/// <param name="termiDistance"> The value for termiDistance </param>
			/// <returns> {@code this} builder for chained invocation </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty("termiDistance"), IKVM.Attributes.Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)Lcom/draravan/jopt/config/types/RouteHeader$Builder;")]
			public RouteHeader.Builder termiDistance(javax.measure.Quantity termiDistance)
			{
				this.termiDistanceValue = (javax.measure.Quantity)java.util.Objects.requireNonNull(termiDistance, "termiDistance");
				this.initBits &= ~0x80;
				return this;
			}

			/// <summary>
			/// Initializes the value for the <seealso cref="AbstractOptimizationConfig.AbstractRouteHeader#termiTime() termiTime"/> attribute.
			/// <para><em>Required</em> <seealso cref="AbstractOptimizationConfig.AbstractRouteHeader#termiTime() termiTime"/> attribute.
			/// </para> </summary>
			/// <param name="termiTime"> The value for termiTime </param>
			/// <returns> {@code this} builder for chained invocation </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty("termiTime"), JsonFormat(shape = JsonFormat.Shape.STRING)]
			public RouteHeader.Builder termiTime(Duration termiTime)
			{
				this.termiTimeValue = (Duration)java.util.Objects.requireNonNull(termiTime, "termiTime");
				this.initBits &= ~0x20;
				return this;
			}

			/// <summary>
			/// Initializes the value for the <seealso cref="AbstractOptimizationConfig.AbstractRouteHeader#time() time"/> attribute.
			/// <para><em>Required</em> <seealso cref="AbstractOptimizationConfig.AbstractRouteHeader#time() time"/> attribute.
			/// </para> </summary>
			/// <param name="time"> The value for time </param>
			/// <returns> {@code this} builder for chained invocation </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty("time"), JsonFormat(shape = JsonFormat.Shape.STRING)]
			public RouteHeader.Builder time(Duration time)
			{
				this.timeValue = (Duration)java.util.Objects.requireNonNull(time, "time");
				this.initBits &= ~0x2;
				return this;
			}

			/// <summary>
			/// Initializes the value for the <seealso cref="AbstractOptimizationConfig.AbstractRouteHeader#tranTime() tranTime"/> attribute.
			/// <para><em>Required</em> <seealso cref="AbstractOptimizationConfig.AbstractRouteHeader#tranTime() tranTime"/> attribute.
			/// </para> </summary>
			/// <param name="tranTime"> The value for tranTime </param>
			/// <returns> {@code this} builder for chained invocation </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty("tranTime"), JsonFormat(shape = JsonFormat.Shape.STRING)]
			public RouteHeader.Builder tranTime(Duration tranTime)
			{
				this.tranTimeValue = (Duration)java.util.Objects.requireNonNull(tranTime, "tranTime");
				this.initBits &= ~0x10;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private Builder() : base()
			{
				// Every one of the ten required attributes starts unset: 0x3ff has bits 0x1
				// through 0x200 set, one bit for each attribute. Each setter clears its own bit.
				// For example, after cost (0x1) and time (0x2) have been set, initBits is 0x3fc,
				// and build still lists the eight attributes that are missing.
				this.initBits = 0x3ff;
				this.routeViolationsBuilder = com.google.common.collect.ImmutableList.builder();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private string formatRequiredAttributesMessage()
			{
				java.util.ArrayList attributes = new java.util.ArrayList();
				if ((this.initBits & 0x1) != 0)
				{
					((java.util.List)attributes).add("cost");
				}
				if ((this.initBits & 0x2) != 0)
				{
					((java.util.List)attributes).add("time");
				}
				if ((this.initBits & 0x4) != 0)
				{
					((java.util.List)attributes).add("idleTime");
				}
				if ((this.initBits & 0x8) != 0)
				{
					((java.util.List)attributes).add("prodTime");
				}
				if ((this.initBits & RouteHeader.Builder.INIT_BIT_TRAN_TIME) != 0)
				{
					((java.util.List)attributes).add("tranTime");
				}
				if ((this.initBits & RouteHeader.Builder.INIT_BIT_TERMI_TIME) != 0)
				{
					((java.util.List)attributes).add("termiTime");
				}
				if ((this.initBits & RouteHeader.Builder.INIT_BIT_DISTANCE) != 0)
				{
					((java.util.List)attributes).add("distance");
				}
				if ((this.initBits & RouteHeader.Builder.INIT_BIT_TERMI_DISTANCE) != 0)
				{
					((java.util.List)attributes).add("termiDistance");
				}
				if ((this.initBits & RouteHeader.Builder.INIT_BIT_IS_ALTERNATE_DESTINATION) != 0)
				{
					((java.util.List)attributes).add("isAlternateDestination");
				}
				if ((this.initBits & RouteHeader.Builder.INIT_BIT_IS_CLOSED) != 0)
				{
					((java.util.List)attributes).add("isClosed");
				}
				// The message ends with the names of the missing attributes in bit order, for
				// example "... are not set [termiDistance, isClosed]". It never lists
				// routeViolations.
				return "Cannot build RouteHeader, some of required attributes are not set " + ((object)attributes);
			}

			/// <summary>
			/// Fill a builder with attribute values from the provided <code>RouteHeader</code> instance.
			/// Regular attribute values will be replaced with those from the given instance.
			/// Absent optional values will not replace present values.
			/// Collection elements from the given instance will be added to the corresponding
			/// collections in this builder
			/// </summary>
			/// <param name="instance"> The instance from which to copy values </param>
			/// <returns> {@code this} builder for use in a chained invocation </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public RouteHeader.Builder @from(RouteHeader instance)
			{
				// This only widens the type so one implementation serves both overloads. It
				// behaves the same, including appending violations.
				return this.@from((AbstractOptimizationConfig.AbstractRouteHeader)instance);
			}

			/// <summary>
			/// Adds one element to {@link AbstractOptimizationConfig.AbstractRouteHeader#routeViolations() routeViolations} list.
			/// @param element A routeViolations element
			/// @return {@code this} builder for use in a chained invocation </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public RouteHeader.Builder addRouteViolations(Violation element)
			{
				// Duplicates are kept. The list does not remove repeated violations.
				this.routeViolationsBuilder.add(element);
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public RouteHeader.Builder addRouteViolations(params Violation[] varr)
			{
				// Each array element is appended in order, and an empty array adds nothing.
				this.routeViolationsBuilder.add(varr);
				return this;
			}

			/// <summary>
			/// Sets or replaces all elements for <seealso cref="AbstractOptimizationConfig.AbstractRouteHeader#routeViolations() routeViolations"/> list.
			/// @param elements An iterable of routeViolations elements
			/// @return {@code this} builder for use in a chained invocation </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty("routeViolations"), IKVM.Attributes.Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/Violation;>;)Lcom/draravan/jopt/config/types/RouteHeader$Builder;")]
			public RouteHeader.Builder routeViolations(Iterable i)
			{
				// Starting a fresh list builder is what makes this a replace, unlike
				// addAllRouteViolations, which appends.
				this.routeViolationsBuilder = com.google.common.collect.ImmutableList.builder();
				return this.addAllRouteViolations(i);
			}
		}

		internal sealed class ConstructorToken : Object
		{
			internal ConstructorToken() : base()
			{
				throw null;
			}
		}
	}
}
