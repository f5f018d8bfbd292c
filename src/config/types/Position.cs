/*
 * Holds an immutable geographic point: a required latitude and longitude plus an optional location
 * id, geo address and location parameters, exposed as Java Optionals. Position.Builder collects
 * values, tracks the two required coordinates with a bit mask, and its build method is the only
 * shown path to a new instance that checks for them. The withX methods return either the same
 * instance or a fresh copy that differs in one field, so callers must use the returned value. For
 * JSON input, Jackson fills a Position.Json holder, then fromJson copies whatever was set into a
 * Builder. equals, hashCode and toString all cover the same five fields.
 */
using System;

namespace com.draravan.jopt.config.types
{
	/// <summary>
	/// Immutable point whose fields are set only by its constructors; all changes produce new
	/// instances, so a Position can be shared without copying.
	/// </summary>
	[javax.annotation.CheckReturnValue(new object[] { (byte)64, "Ljavax/annotation/CheckReturnValue;" })]
	[javax.annotation.ParametersAreNonnullByDefault(new object[] { (byte)64, "Ljavax/annotation/ParametersAreNonnullByDefault;" })]
	[global::IKVM.Attributes.SourceFile(null)]
	public sealed class Position : global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractPosition
	{
		// Stored as given, with no range check on the value.
		[global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers)18)]
		private double latitudeValue;

		// Stored as given, with no range check on the value.
		[global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers)18)]
		private double longitudeValue;

		// Null means absent; locationId() wraps it with Optional.ofNullable, so callers see
		// Optional.empty() instead of null.
		[javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
		[global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers)18)]
		private string locationIdValue;

		// Null means absent; geoAddress() turns null into Optional.empty().
		[javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
		[global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers)18)]
		private global::com.draravan.jopt.config.types.GeoAddress geoAddressValue;

		// Null means absent; locationParameters() turns null into Optional.empty().
		[javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
		[global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers)18)]
		private global::com.draravan.jopt.config.types.LocationParameters locationParametersValue;

		[com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "latitude" })]
		public override double latitude()
		{
			return latitudeValue;
		}

		[com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "longitude" })]
		public override double longitude()
		{
			return longitudeValue;
		}

		[IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "locationId" })]
		public override global::java.util.Optional locationId()
		{
			// Converts the nullable field to an Optional, so the null stored for an absent id is
			// never handed out directly.
			return global::java.util.Optional.ofNullable((object)locationIdValue);
		}

		// Returns a copy with the given id. A null argument throws NullPointerException with
		// message "locationId"; to clear the id, use the Optional overload with an empty Optional.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.Position withLocationId(string str)
		{
			string string1 = (string)(object)global::java.util.Objects.requireNonNull((object)str, "locationId");
			// Objects.equals compares by value, so an equal string, even a distinct object,
			// returns this and no copy is made.
			if (global::java.util.Objects.equals((object)locationIdValue, (object)string1))
			{
				return this;
			}
			return new global::com.draravan.jopt.config.types.Position(this, latitudeValue, longitudeValue, string1, geoAddressValue, locationParametersValue);
		}

		// Entry point for building; the returned Builder starts with both required coordinates
		// unset.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::com.draravan.jopt.config.types.Position.Builder builder()
		{
			return new global::com.draravan.jopt.config.types.Position.Builder((global::com.draravan.jopt.config.types.Position.ConstructorAccessTag)null);
		}

		// Returns a copy with a new latitude, or this when the value is bitwise identical.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.Position withLatitude(double d)
		{
			// Compares raw bits rather than using ==, so NaN matches NaN and returns this, while
			// 0.0 and -0.0 differ and produce a new instance.
			if (global::java.lang.Double.doubleToLongBits((double)latitudeValue) == global::java.lang.Double.doubleToLongBits((double)d))
			{
				return this;
			}
			return new global::com.draravan.jopt.config.types.Position(this, (double)d, (double)longitudeValue, locationIdValue, geoAddressValue, locationParametersValue);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.Position withLongitude(double d)
		{
			// Same bitwise test as withLatitude: NaN against NaN is a match, and -0.0 against 0.0
			// is a change.
			if (global::java.lang.Double.doubleToLongBits((double)longitudeValue) == global::java.lang.Double.doubleToLongBits((double)d))
			{
				return this;
			}
			return new global::com.draravan.jopt.config.types.Position(this, (double)latitudeValue, (double)d, locationIdValue, geoAddressValue, locationParametersValue);
		}

		// Value equality over all five fields; a null or non-Position argument yields false.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool equals([javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] object obj)
		{
			// Reference shortcut that skips the field-by-field comparison for the same object.
			if (this == obj)
			{
				return true;
			}
			return ((!(obj is global::com.draravan.jopt.config.types.Position) || !equalTo(0, (global::com.draravan.jopt.config.types.Position)obj)) ? 0 : 1) != 0;
		}

		// Hash over the same five fields equalTo compares, so equal positions hash equally.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// Each step computes num = num * 33 + fieldHash, because num + (num << 5) is 33 times
			// num. Example: latitude 0.0 hashes to 0, so 5381 becomes 177573; a longitude of 0.0
			// then gives 5859909. Null fields add 0, and later steps wrap on int overflow in an
			// unchecked context.
			int num = 5381;
			num += (num << 5) + global::com.google.common.primitives.Doubles.hashCode((double)latitudeValue);
			num += (num << 5) + global::com.google.common.primitives.Doubles.hashCode((double)longitudeValue);
			num += (num << 5) + global::java.util.Objects.hashCode((object)locationIdValue);
			num += (num << 5) + global::java.util.Objects.hashCode((object)geoAddressValue);
			num = num + (num << 5) + global::java.util.Objects.hashCode((object)locationParametersValue);
			return num;
		}

		// Used by of(): unwraps each Optional with orElse(null), so empty becomes a null field.
		// The Optionals themselves must not be null, because orElse is called on each.
		[IKVM.Attributes.Signature("(DDLjava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<+Lcom/draravan/jopt/config/types/GeoAddress;>;Ljava/util/Optional<+Lcom/draravan/jopt/config/types/LocationParameters;>;)V")]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private Position(double latitude, double longitude, global::java.util.Optional locationId, global::java.util.Optional geoAddress, global::java.util.Optional locationParameters)
		{
			latitudeValue = latitude;
			longitudeValue = longitude;
			locationIdValue = (string)(object)locationId.orElse((object)null);
			geoAddressValue = (global::com.draravan.jopt.config.types.GeoAddress)(object)geoAddress.orElse((object)null);
			locationParametersValue = (global::com.draravan.jopt.config.types.LocationParameters)(object)locationParameters.orElse((object)null);
		}

		// Stores the values exactly as passed; null in the three nullable fields means absent.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private Position(global::com.draravan.jopt.config.types.Position position, double latitude, double longitude, [javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] string locationId, [javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] global::com.draravan.jopt.config.types.GeoAddress geoAddress, [javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] global::com.draravan.jopt.config.types.LocationParameters locationParameters)
		{
			latitudeValue = latitude;
			longitudeValue = longitude;
			locationIdValue = locationId;
			geoAddressValue = geoAddress;
			locationParametersValue = locationParameters;
		}

		// Same bitwise double comparison as the withX methods, so two NaN latitudes count as equal
		// and 0.0 does not equal -0.0. The other three fields are compared with null-aware
		// Objects.equals.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool equalTo(int n, global::com.draravan.jopt.config.types.Position position)
		{
			return ((global::java.lang.Double.doubleToLongBits((double)latitudeValue) != global::java.lang.Double.doubleToLongBits((double)position.latitudeValue) || global::java.lang.Double.doubleToLongBits((double)longitudeValue) != global::java.lang.Double.doubleToLongBits((double)position.longitudeValue) || !global::java.util.Objects.equals((object)locationIdValue, (object)position.locationIdValue) || !global::java.util.Objects.equals((object)geoAddressValue, (object)position.geoAddressValue) || !global::java.util.Objects.equals((object)locationParametersValue, (object)position.locationParametersValue)) ? 0 : 1) != 0;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "geoAddress" })]
		[IKVM.Attributes.Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/GeoAddress;>;")]
		public override global::java.util.Optional geoAddress()
		{
			// An absent address comes back as Optional.empty(), never null.
			return global::java.util.Optional.ofNullable((object)geoAddressValue);
		}

		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/LocationParameters;>;")]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "locationParameters" })]
		public override global::java.util.Optional locationParameters()
		{
			// An absent value comes back as Optional.empty(), never null.
			return global::java.util.Optional.ofNullable((object)locationParametersValue);
		}

		// Accepts an Optional: an empty Optional clears the id. A present value equal to the
		// current id returns this.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/Position;")]
		public global::com.draravan.jopt.config.types.Position withLocationId(global::java.util.Optional optional)
		{
			string string1 = (string)(object)optional.orElse((object)null);
			if (global::java.util.Objects.equals((object)locationIdValue, (object)string1))
			{
				return this;
			}
			return new global::com.draravan.jopt.config.types.Position(this, (double)latitudeValue, (double)longitudeValue, string1, geoAddressValue, locationParametersValue);
		}

		// Returns a copy with the given address. Null throws NullPointerException with message
		// "geoAddress"; the Optional overload clears it.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.Position withGeoAddress(global::com.draravan.jopt.config.types.GeoAddress geoAddress)
		{
			global::com.draravan.jopt.config.types.GeoAddress geoAddress1 = (global::com.draravan.jopt.config.types.GeoAddress)(object)global::java.util.Objects.requireNonNull((object)geoAddress, "geoAddress");
			// Uses reference identity, not equals, so an equal but distinct address still yields a
			// new instance.
			if (geoAddressValue == geoAddress1)
			{
				return this;
			}
			return new global::com.draravan.jopt.config.types.Position(this, (double)latitudeValue, (double)longitudeValue, locationIdValue, geoAddress1, locationParametersValue);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/GeoAddress;>;)Lcom/draravan/jopt/config/types/Position;")]
		public global::com.draravan.jopt.config.types.Position withGeoAddress(global::java.util.Optional optional)
		{
			// An empty Optional clears the address.
			global::com.draravan.jopt.config.types.GeoAddress geoAddress = (global::com.draravan.jopt.config.types.GeoAddress)(object)optional.orElse((object)null);
			// Identity check: this is returned only when it is the same object, or when both the
			// current and the new value are null.
			if (geoAddressValue == geoAddress)
			{
				return this;
			}
			return new global::com.draravan.jopt.config.types.Position(this, (double)latitudeValue, (double)longitudeValue, locationIdValue, geoAddress, locationParametersValue);
		}

		// Returns a copy with the given parameters. Null throws NullPointerException with message
		// "locationParameters".
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.Position withLocationParameters(global::com.draravan.jopt.config.types.LocationParameters locationParameters)
		{
			global::com.draravan.jopt.config.types.LocationParameters locationParameters1 = (global::com.draravan.jopt.config.types.LocationParameters)(object)global::java.util.Objects.requireNonNull((object)locationParameters, "locationParameters");
			// Reference identity again: an equal but separate object produces a copy.
			if (locationParametersValue == locationParameters1)
			{
				return this;
			}
			return new global::com.draravan.jopt.config.types.Position(this, (double)latitudeValue, (double)longitudeValue, locationIdValue, geoAddressValue, locationParameters1);
		}

		[global::IKVM.Attributes.Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/LocationParameters;>;)Lcom/draravan/jopt/config/types/Position;")]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.Position withLocationParameters(global::java.util.Optional optional)
		{
			// An empty Optional clears the parameters. The identity check below returns this when
			// the field is already null.
			global::com.draravan.jopt.config.types.LocationParameters locationParameters = (global::com.draravan.jopt.config.types.LocationParameters)(object)optional.orElse((object)null);
			if (locationParametersValue == locationParameters)
			{
				return this;
			}
			return new global::com.draravan.jopt.config.types.Position(this, (double)latitudeValue, (double)longitudeValue, locationIdValue, geoAddressValue, locationParameters);
		}

		// Builds a string of the form Position{latitude=1.0, longitude=2.0}. omitNullValues leaves
		// out absent optional fields, while the two doubles are always printed.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return global::com.google.common.@base.MoreObjects.toStringHelper("Position").omitNullValues().@add("latitude", (double)latitudeValue)
				.@add("longitude", (double)longitudeValue)
				.@add("locationId", (object)locationIdValue)
				.@add("geoAddress", (object)geoAddressValue)
				.@add("locationParameters", (object)locationParametersValue)
				.toString();
		}

		// Jackson's delegating creator: the input is first read into a Json holder, then copied
		// here. A missing latitude or longitude makes build throw IllegalStateException naming the
		// missing attributes.
		[global::java.lang.Deprecated(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		[com.fasterxml.jackson.annotation.JsonCreator(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonCreator;", "mode", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonCreator+Mode, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "DELEGATING" } })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Obsolete]
		internal static global::com.draravan.jopt.config.types.Position fromJson(global::com.draravan.jopt.config.types.Position.Json json)
		{
			global::com.draravan.jopt.config.types.Position.Builder builder = global::com.draravan.jopt.config.types.Position.builder();
			// The IsSet flags tell a coordinate that is absent apart from one given as 0.0, which
			// a plain double field can't do.
			if (json.latitudeIsSet)
			{
				builder.latitude((double)json.latitudeValue);
			}
			if (json.longitudeIsSet)
			{
				builder.longitude((double)json.longitudeValue);
			}
			// The holder's Optional fields start empty but can be set to null through their
			// setters, so null is skipped. A present Optional goes to the Optional overload of the
			// Builder, and an empty one sets null.
			if (json.locationIdValue != null)
			{
				builder.locationId(json.locationIdValue);
			}
			if (json.geoAddressValue != null)
			{
				builder.geoAddress(json.geoAddressValue);
			}
			if (json.locationParametersValue != null)
			{
				builder.locationParameters(json.locationParametersValue);
			}
			// Only here do the required-field checks run, so an invalid JSON input fails at this
			// point, not in the setters.
			return builder.build();
		}

		// Builds directly without the Builder's checks; the three Optionals must be non-null.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("(DDLjava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<+Lcom/draravan/jopt/config/types/GeoAddress;>;Ljava/util/Optional<+Lcom/draravan/jopt/config/types/LocationParameters;>;)Lcom/draravan/jopt/config/types/Position;")]
		public static global::com.draravan.jopt.config.types.Position of(double latitude, double longitude, global::java.util.Optional locationId, global::java.util.Optional geoAddress, global::java.util.Optional locationParameters)
		{
			return new global::com.draravan.jopt.config.types.Position((double)latitude, (double)longitude, locationId, geoAddress, locationParameters);
		}

		// Avoids copying when the argument is already an immutable Position. Any other
		// implementation is read through its accessors into a new Builder.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static global::com.draravan.jopt.config.types.Position copyOf(global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractPosition instance)
		{
			if (instance is global::com.draravan.jopt.config.types.Position position)
			{
				return position;
			}
			// from reads latitude(), longitude() and the Optional accessors, so this works only
			// for implementations whose accessors return values.
			return global::com.draravan.jopt.config.types.Position.builder().@from(instance).build();
		}

		// Forwards to the base implementation. The attributes keep this computed value out of JSON
		// and out of Spring Data persistence.
		[global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers)4161)]
		[global::com.fasterxml.jackson.annotation.JsonIgnore(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonIgnore;" })]
		[global::IKVM.Attributes.DynamicAnnotation(new object[] { (byte)64, "Lorg/springframework/data/annotation/Transient;" })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string toOpenLocationCode(int codeLength)
		{
			return base.toOpenLocationCode(codeLength);
		}

		[global::IKVM.Attributes.DynamicAnnotation(new object[] { (byte)64, "Lorg/springframework/data/annotation/Transient;" })]
		[com.fasterxml.jackson.annotation.JsonIgnore(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonIgnore;" })]
		[global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers)4161)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string toOpenLocationCode()
		{
			return base.toOpenLocationCode();
		}

		// Delegates to the base comparison; like the other computed members, it is marked to be
		// ignored by JSON and persistence mapping.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::com.fasterxml.jackson.annotation.JsonIgnore(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonIgnore;" })]
		[global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers)4161)]
		[global::IKVM.Attributes.DynamicAnnotation(new object[] { (byte)64, "Lorg/springframework/data/annotation/Transient;" })]
		public override bool exactMatchesOtherPosition(global::com.draravan.jopt.config.types.Position otherPosition)
		{
			return base.exactMatchesOtherPosition(otherPosition);
		}

		// Delegates to the base implementation, whose result type is Position.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.DynamicAnnotation(new object[] { (byte)64, "Lorg/springframework/data/annotation/Transient;" })]
		[global::com.fasterxml.jackson.annotation.JsonIgnore(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonIgnore;" })]
		[global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers)4161)]
		public override global::com.draravan.jopt.config.types.Position plus(double latitude, double longitude)
		{
			return base.plus((double)latitude, (double)longitude);
		}

		// Lets Builder.build reach the private copying constructor. build passes null for both the
		// source position and the tag.
		[global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers)4096)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal Position(global::com.draravan.jopt.config.types.Position position, double latitude, double longitude, string locationId, global::com.draravan.jopt.config.types.GeoAddress geoAddress, global::com.draravan.jopt.config.types.LocationParameters locationParameters, global::com.draravan.jopt.config.types.Position.ConstructorAccessTag tag)
			: this(position, (double)latitude, (double)longitude, locationId, geoAddress, locationParameters)
		{
		}

		// Static entry that forwards to AbstractPosition.of(latitude, longitude) and returns its
		// result.
		[IKVM.Attributes.NameSig("<accessstub>0|of", "(DD)Lcom.draravan.jopt.config.types.Position;")]
		[global::IKVM.Attributes.HideFromJava((global::IKVM.Attributes.HideFromJavaFlags)14)]
		public static new global::com.draravan.jopt.config.types.Position of(double latitude, double longitude)
		{
			return global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractPosition.of((double)latitude, (double)longitude);
		}

		// Static form that forwards to AbstractPosition.toOpenLocationCode for the given position.
		[global::IKVM.Attributes.NameSig("<accessstub>1|toOpenLocationCode", "(Lcom.draravan.jopt.config.types.Position;)Ljava.lang.String;")]
		[global::IKVM.Attributes.HideFromJava((global::IKVM.Attributes.HideFromJavaFlags)14)]
		public static new string toOpenLocationCode(global::com.draravan.jopt.config.types.Position position)
		{
			return global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractPosition.toOpenLocationCode(position);
		}

		// Static form with an explicit code length, forwarded unchanged to AbstractPosition.
		[IKVM.Attributes.NameSig("<accessstub>2|toOpenLocationCode", "(Lcom.draravan.jopt.config.types.Position;I)Ljava.lang.String;")]
		[global::IKVM.Attributes.HideFromJava((global::IKVM.Attributes.HideFromJavaFlags)14)]
		public static new string toOpenLocationCode(global::com.draravan.jopt.config.types.Position position, int codeLength)
		{
			return global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractPosition.toOpenLocationCode(position, codeLength);
		}

		// Marker type whose only role is to select the internal constructors of Position and
		// Builder; call sites pass null instead of an instance.
		[global::IKVM.Attributes.SourceFile(null)]
		[global::IKVM.Attributes.EnclosingMethod(null, null, null)]
		[global::IKVM.Attributes.InnerClass(null, (global::IKVM.Attributes.Modifiers)4104)]
		[global::System.Runtime.CompilerServices.SpecialName]
		[global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers)4128)]
		internal class ConstructorAccessTag : global::java.lang.Object
		{
			internal ConstructorAccessTag()
			{
				throw null;
			}
		}

		// Mutable holder that Jackson fills through the @JsonProperty setters. fromJson reads its
		// fields directly, because its accessors all throw UnsupportedOperationException.
		[global::com.fasterxml.jackson.databind.annotation.JsonDeserialize(new object[] { (byte)64, "Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;" })]
		[global::IKVM.Attributes.SourceFile(null)]
		[global::java.lang.Deprecated(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		[global::com.fasterxml.jackson.annotation.JsonAutoDetect(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect;", "fieldVisibility", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect+Visibility, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "NONE" } })]
		[global::System.Obsolete]
		internal sealed class Json : global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractPosition
		{
			// Meaningful only when latitudeIsSet is true; otherwise it keeps the default 0.0.
			internal double latitudeValue;

			// Set only by setLatitude, so it records whether the JSON carried a latitude.
			internal bool latitudeIsSet;

			internal double longitudeValue;

			internal bool longitudeIsSet;

			// Starts as Optional.empty(), but setLocationId can replace it with any value,
			// including null, which fromJson checks for.
			[javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			[IKVM.Attributes.Signature("Ljava/util/Optional<Ljava/lang/String;>;")]
			internal global::java.util.Optional locationIdValue;

			[javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			[IKVM.Attributes.Signature("Ljava/util/Optional<Lcom/draravan/jopt/config/types/GeoAddress;>;")]
			internal global::java.util.Optional geoAddressValue;

			[javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			[IKVM.Attributes.Signature("Ljava/util/Optional<Lcom/draravan/jopt/config/types/LocationParameters;>;")]
			internal global::java.util.Optional locationParametersValue;

			// Starts the three optional fields empty, so JSON that omits them reaches fromJson as
			// absent values rather than null.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal Json()
			{
				locationIdValue = global::java.util.Optional.empty();
				geoAddressValue = global::java.util.Optional.empty();
				locationParametersValue = global::java.util.Optional.empty();
			}

			[com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "latitude" })]
			public void setLatitude(double latitude)
			{
				latitudeValue = latitude;
				// Marks the coordinate as supplied, including an explicit 0.0, which fromJson then
				// copies into the Builder.
				latitudeIsSet = true;
			}

			[com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "longitude" })]
			public void setLongitude(double longitude)
			{
				longitudeValue = longitude;
				// Marks the longitude as supplied, so fromJson forwards it and build does not
				// report it as missing.
				longitudeIsSet = true;
			}

			// Stores the Optional as given, without unwrapping; fromJson does the unwrapping.
			[com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "locationId" })]
			[IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)V")]
			public void setLocationId(global::java.util.Optional locationId)
			{
				locationIdValue = locationId;
			}

			[IKVM.Attributes.Signature("(Ljava/util/Optional<Lcom/draravan/jopt/config/types/GeoAddress;>;)V")]
			[com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "geoAddress" })]
			public void setGeoAddress(global::java.util.Optional geoAddress)
			{
				geoAddressValue = geoAddress;
			}

			[IKVM.Attributes.Signature("(Ljava/util/Optional<Lcom/draravan/jopt/config/types/LocationParameters;>;)V")]
			[com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "locationParameters" })]
			public void setLocationParameters(global::java.util.Optional locationParameters)
			{
				locationParametersValue = locationParameters;
			}

			// The holder serves only as input to fromJson, so each accessor throws
			// UnsupportedOperationException instead of returning a value.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override double latitude()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override double longitude()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			[IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override global::java.util.Optional locationId()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			[IKVM.Attributes.Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/GeoAddress;>;")]
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override global::java.util.Optional geoAddress()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[IKVM.Attributes.Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/LocationParameters;>;")]
			public override global::java.util.Optional locationParameters()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}
		}

		// Mutable, single-use collector. Set values in any order, then call build, which fails
		// while either required coordinate is unset.
		[global::IKVM.Attributes.SourceFile(null)]
		public sealed class Builder : global::java.lang.Object
		{
			/// <summary>
			/// Bit cleared by latitude(); build needs it and INIT_BIT_LONGITUDE both cleared.
			/// </summary>
			private const long INIT_BIT_LATITUDE = 1L;

			private const long INIT_BIT_LONGITUDE = 2L;

			/// <summary>
			/// Bit mask of required attributes still missing: it starts at 3 (both bits set), and
			/// build succeeds only at 0.
			/// </summary>
			private long initBits;

			private double latitudeValue;

			private double longitudeValue;

			[javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private string locationIdValue;

			[javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private global::com.draravan.jopt.config.types.GeoAddress geoAddressValue;

			[javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private global::com.draravan.jopt.config.types.LocationParameters locationParametersValue;

			/// <summary>
			/// Throws IllegalStateException when a coordinate is missing. Optional fields may stay
			/// null. Calling it again creates another independent Position from the same values.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.Position build()
			{
				// Any remaining bit means a required coordinate was never set. For example, only
				// latitude set leaves initBits at 2, and the message ends with [longitude].
				if (initBits != 0L)
				{
					string string1 = formatRequiredAttributesMessage();
					throw new global::java.lang.IllegalStateException(string1);
				}
				// Passes the stored values straight through, so null optional fields become absent
				// values in the new Position.
				return new global::com.draravan.jopt.config.types.Position((global::com.draravan.jopt.config.types.Position)null, (double)latitudeValue, (double)longitudeValue, locationIdValue, geoAddressValue, locationParametersValue, (global::com.draravan.jopt.config.types.Position.ConstructorAccessTag)null);
			}

			[com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "latitude" })]
			public global::com.draravan.jopt.config.types.Position.Builder latitude(double latitude)
			{
				latitudeValue = latitude;
				// Clears bit 1 (the mask -2 has every bit set except the lowest), marking latitude
				// as supplied. Setting it again only overwrites the value.
				initBits &= -2L;
				return this;
			}

			[com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "longitude" })]
			public global::com.draravan.jopt.config.types.Position.Builder longitude(double longitude)
			{
				longitudeValue = longitude;
				// Clears bit 2 (the mask -3 has every bit set except the second) without touching
				// the latitude bit.
				initBits &= -3L;
				return this;
			}

			/// <summary>
			/// Reached only from Position.builder(), which passes a null tag; it runs the private
			/// constructor that sets both required bits.
			/// </summary>
			[global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers)4096)]
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal Builder(global::com.draravan.jopt.config.types.Position.ConstructorAccessTag tag)
				: this()
			{
			}

			/// <summary>
			/// Copies every value from another implementation into this builder.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal global::com.draravan.jopt.config.types.Position.Builder @from(global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractPosition instance)
			{
				// Throws NullPointerException with message "instance" before anything is changed.
				global::java.util.Objects.requireNonNull((object)instance, "instance");
				// Both coordinates are always copied, which clears both required bits.
				latitude(instance.latitude());
				longitude(instance.longitude());
				// Optional fields are copied only when present. An absent value in the source
				// leaves whatever this builder already held, so from does not clear earlier
				// settings.
				global::java.util.Optional locationIdOptional = instance.locationId();
				if (locationIdOptional.isPresent())
				{
					locationId(locationIdOptional);
				}
				global::java.util.Optional geoAddressOptional = instance.geoAddress();
				if (geoAddressOptional.isPresent())
				{
					geoAddress(geoAddressOptional);
				}
				global::java.util.Optional locationParametersOptional = instance.locationParameters();
				if (locationParametersOptional.isPresent())
				{
					locationParameters(locationParametersOptional);
				}
				return this;
			}

			/// <summary>
			/// Optional overload: an empty Optional resets the field to null. The Optional itself
			/// must not be null.
			/// </summary>
			[IKVM.Attributes.Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/GeoAddress;>;)Lcom/draravan/jopt/config/types/Position$Builder;")]
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "geoAddress" })]
			public global::com.draravan.jopt.config.types.Position.Builder geoAddress(global::java.util.Optional geoAddress)
			{
				// Unwraps with orElse(null), so present means set and empty means cleared.
				geoAddressValue = (global::com.draravan.jopt.config.types.GeoAddress)geoAddress.orElse((object)null);
				return this;
			}

			/// <summary>
			/// An empty Optional clears a previously set id; the non-Optional overload below
			/// rejects null instead.
			/// </summary>
			[IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/Position$Builder;")]
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "locationId" })]
			public global::com.draravan.jopt.config.types.Position.Builder locationId(global::java.util.Optional locationId)
			{
				// orElse(null) turns an empty Optional into the null that marks the id as absent.
				locationIdValue = (string)locationId.orElse((object)null);
				return this;
			}

			/// <summary>
			/// An empty Optional resets the parameters to null, leaving the required bits
			/// untouched.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "locationParameters" })]
			[IKVM.Attributes.Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/LocationParameters;>;)Lcom/draravan/jopt/config/types/Position$Builder;")]
			public global::com.draravan.jopt.config.types.Position.Builder locationParameters(global::java.util.Optional locationParameters)
			{
				// Present means set, empty means cleared; the required-attribute mask is not
				// involved.
				locationParametersValue = (global::com.draravan.jopt.config.types.LocationParameters)locationParameters.orElse((object)null);
				return this;
			}

			/// <summary>
			/// Starts with both required bits set; the optional fields start null.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private Builder()
			{
				initBits = 3L;
			}

			/// <summary>
			/// Lists the required attributes whose bits are still set in initBits, in the order
			/// latitude then longitude.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private string formatRequiredAttributesMessage()
			{
				global::java.util.ArrayList arrayList = new global::java.util.ArrayList();
				// Bit 1 still set means latitude() was never called.
				if ((initBits & 1L) != 0L)
				{
					((global::java.util.List)arrayList).@add((object)"latitude");
				}
				if ((initBits & 2L) != 0L)
				{
					((global::java.util.List)arrayList).@add((object)"longitude");
				}
				// ArrayList's string form adds the brackets, for example "... are not set
				// [latitude, longitude]" when neither coordinate was set.
				return new global::java.lang.StringBuilder().append((object)"Cannot build Position, some of required attributes are not set ").append((object)arrayList)
					.toString();
			}

			/// <summary>
			/// Typed overload that forwards to the general copy, with the same rule that absent
			/// optional values leave the builder's values in place.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.Position.Builder @from(global::com.draravan.jopt.config.types.Position instance)
			{
				return @from((global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractPosition)instance);
			}

			/// <summary>
			/// Rejects null with NullPointerException ("locationId"); use the Optional overload
			/// with an empty Optional to clear.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.Position.Builder locationId(string locationId)
			{
				locationIdValue = (string)global::java.util.Objects.requireNonNull((object)locationId, "locationId");
				return this;
			}

			/// <summary>
			/// Rejects null with NullPointerException ("geoAddress"); a later call replaces the
			/// earlier value.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.Position.Builder geoAddress(global::com.draravan.jopt.config.types.GeoAddress geoAddress)
			{
				geoAddressValue = (global::com.draravan.jopt.config.types.GeoAddress)global::java.util.Objects.requireNonNull((object)geoAddress, "geoAddress");
				return this;
			}

			/// <summary>
			/// Rejects null with NullPointerException ("locationParameters"); to clear the field,
			/// pass an empty Optional to the other overload.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.Position.Builder locationParameters(global::com.draravan.jopt.config.types.LocationParameters locationParameters)
			{
				locationParametersValue = (global::com.draravan.jopt.config.types.LocationParameters)global::java.util.Objects.requireNonNull((object)locationParameters, "locationParameters");
				return this;
			}
		}
	}
}
