/*
 * Holds one geographic address as an immutable value: sixteen optional text attributes, an
 * optional numeric confidence, and a street value that is not supplied by callers but derived once
 * at construction from the base class's street() and then cached. Instances come from the strict
 * Builder, from of(...), from copyOf, from Jackson through the Json holder and fromJson, or from
 * the with* methods, which copy every field into a new instance except the one being replaced.
 * Accessors return each stored nullable field wrapped in an Optional. equals, hashCode and
 * toString all walk the same field list, with the cached street included. The Builder records in a
 * bit mask which attributes were set, so each can be set only once before build().
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
namespace com.draravan.jopt.config.types
{
	/// <summary>
	/// Sealed, with only readonly fields holding strings, Doubles and an Optional, so an instance
	/// never changes after its constructor returns and every change yields a different object. The
	/// nullness defaults treat parameters as non-null unless marked Nullable. CheckReturnValue lets
	/// tools flag a caller that drops a result, which matters here because a with* call returns the
	/// changed copy and leaves the receiver untouched.
	/// </summary>
	[global::IKVM.Attributes.NonNestedInnerClassAttribute("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
	[global::IKVM.Attributes.SourceFileAttribute((string)null)]
	[global::javax.annotation.ParametersAreNonnullByDefaultAttribute(new object[] { (byte)64, "Ljavax/annotation/ParametersAreNonnullByDefault;" })]
	[global::javax.annotation.CheckReturnValueAttribute(new object[] { (byte)64, "Ljavax/annotation/CheckReturnValue;" })]
	public sealed class GeoAddress : global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractGeoAddress
	{
		// Stored unwrapped, where null means absent, and rewrapped by locationId() when read.
		// Every other text field below, and confidenceValue, follows the same null-for-absent
		// rule, which is why the constructors store their arguments without null checks.
		[Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
		private readonly global::System.String locationIdValue;

		// Kept as a string, so it is stored, compared and hashed exactly as supplied; no method in
		// this class parses it or checks it as a number.
		[Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
		private readonly global::System.String housenumberValue;

		// Set directly by callers, unlike streetValue, which is computed. The two are stored,
		// compared and hashed separately, so they may hold different text, and changing this one
		// through withStreetname also recomputes the derived street in the new instance.
		[Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
		private readonly global::System.String streetnameValue;

		// The one field no caller passes in: both constructors fill it last from the base class's
		// street(), and never with null. NonSerialized and transient keep it out of serialized
		// object state, and the JsonIgnore on street() keeps it out of JSON, yet it still takes
		// part in equals, hashCode and toString.
		[NonSerialized]
		[Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Transient)]
		[global::IKVM.Attributes.Signature("Ljava/util/Optional<Ljava/lang/String;>;")]
		private readonly global::java.util.Optional streetValue;

		// Compared with Objects.equals in equalTo and in both withCity overloads, so two nulls
		// count as equal and a null field never throws there.
		[Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
		private readonly global::System.String cityValue;

		// Null when the county is unknown; the county() accessor turns that into an empty
		// Optional.
		[Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
		private readonly global::System.String countyValue;

		// The countycode() accessor's schema entry is hidden, so this attribute is left out of the
		// generated API documentation. It is still bound, stored, compared and printed like every
		// other attribute.
		[Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
		private readonly global::System.String countycodeValue;

		// Stored independently of statecodeValue; nothing in this class checks that the two agree.
		[Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
		private readonly global::System.String stateValue;

		// Separate from stateValue, so a copy made by withState keeps the old state code unless
		// withStatecode is also called.
		[Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
		private readonly global::System.String statecodeValue;

		// Independent of countrycodeValue; both are plain text and neither is derived from the
		// other.
		[Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
		private readonly global::System.String countryValue;

		// Free text with no lookup or validation in this class.
		[Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
		private readonly global::System.String macrocountryValue;

		// Kept as text with no format or length check. The with* and Builder string overloads only
		// reject null.
		[Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
		private readonly global::System.String countrycodeValue;

		// Text rather than a number, so a leading zero, as in "01234", survives storage,
		// comparison and printing.
		[Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
		private readonly global::System.String postalcodeValue;

		// Plain text carried through every copy; this class gives it no meaning of its own.
		[Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
		private readonly global::System.String layerValue;

		// Text naming where the data came from, carried unchanged through copies, JSON binding and
		// the Builder.
		[Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
		private readonly global::System.String sourceValue;

		// Text, unlike confidence, so no numeric range or parsing applies to it anywhere in this
		// class.
		[Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
		private readonly global::System.String accuracyValue;

		// A boxed Double so that null can mean no confidence. The schema text describes a 0.0 to
		// 1.0 score, but no method here checks that range, so withConfidence(1.5) stores 1.5. The
		// Optional-based constructor always leaves this null.
		[Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
		private readonly global::java.lang.Double confidenceValue;

		// Nullable like the other text fields; as the last field it takes the last slot in the
		// canonical constructor's argument list.
		[Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
		private readonly global::System.String labelValue;

		// Canonical constructor in which every with* method and the marker constructor, and so
		// Builder.build(), end. It stores each argument as given, nulls included, since null means
		// absent. The only non-null rule it enforces is on the derived street.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private GeoAddress([global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] global::System.String locationId, [global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] global::System.String housenumber, [global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] global::System.String streetname, [global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] global::System.String city, [global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] global::System.String county, [global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] global::System.String countycode, [global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] global::System.String state, [global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] global::System.String statecode, [global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] global::System.String country, [global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] global::System.String macrocountry, [global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] global::System.String countrycode, [global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] global::System.String postalcode, [global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] global::System.String layer, [global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] global::System.String source, [global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] global::System.String accuracy, [global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] global::java.lang.Double confidence, [global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] global::System.String label)
		{
			// No null checks on the arguments: the with* string overloads and Builder setters
			// check before calling, and the Optional paths deliberately pass null to clear an
			// attribute.
			this.locationIdValue = locationId;
			this.housenumberValue = housenumber;
			this.streetnameValue = streetname;
			this.cityValue = city;
			this.countyValue = county;
			this.countycodeValue = countycode;
			this.stateValue = state;
			this.statecodeValue = statecode;
			this.countryValue = country;
			this.macrocountryValue = macrocountry;
			this.countrycodeValue = countrycode;
			this.postalcodeValue = postalcode;
			this.layerValue = layer;
			this.sourceValue = source;
			this.accuracyValue = accuracy;
			this.confidenceValue = confidence;
			this.labelValue = label;
			// Runs after every other field is assigned, so if the base street() reads this
			// object's accessors, they already return the stored values. A null result throws
			// NullPointerException with the message "street", so no instance is ever left with a
			// null street.
			this.streetValue = (global::java.util.Optional)global::java.util.Objects.requireNonNull((object)base.street(), "street");
		}

		// Used only by of(...). It takes each attribute as an Optional and has no confidence
		// parameter. An empty Optional becomes a null field, while a null Optional reference fails
		// at orElse before the instance is complete.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;)V")]
		private GeoAddress(global::java.util.Optional locationId, global::java.util.Optional housenumber, global::java.util.Optional streetname, global::java.util.Optional city, global::java.util.Optional county, global::java.util.Optional countycode, global::java.util.Optional state, global::java.util.Optional statecode, global::java.util.Optional country, global::java.util.Optional macrocountry, global::java.util.Optional countrycode, global::java.util.Optional postalcode, global::java.util.Optional layer, global::java.util.Optional source, global::java.util.Optional accuracy, global::java.util.Optional label)
		{
			// orElse(null) unwraps the value: Optional.of("A1") stores "A1", and Optional.empty()
			// stores null. The fifteen lines below do the same for their own attributes.
			this.locationIdValue = ((global::System.String)locationId.orElse((global::System.Object)null));
			this.housenumberValue = ((global::System.String)housenumber.orElse((global::System.Object)null));
			this.streetnameValue = ((global::System.String)streetname.orElse((global::System.Object)null));
			this.cityValue = ((global::System.String)city.orElse((global::System.Object)null));
			this.countyValue = ((global::System.String)county.orElse((global::System.Object)null));
			this.countycodeValue = ((global::System.String)countycode.orElse((global::System.Object)null));
			this.stateValue = ((global::System.String)state.orElse((global::System.Object)null));
			this.statecodeValue = ((global::System.String)statecode.orElse((global::System.Object)null));
			this.countryValue = ((global::System.String)country.orElse((global::System.Object)null));
			this.macrocountryValue = ((global::System.String)macrocountry.orElse((global::System.Object)null));
			this.countrycodeValue = ((global::System.String)countrycode.orElse((global::System.Object)null));
			this.postalcodeValue = ((global::System.String)postalcode.orElse((global::System.Object)null));
			this.layerValue = ((global::System.String)layer.orElse((global::System.Object)null));
			this.sourceValue = ((global::System.String)source.orElse((global::System.Object)null));
			this.accuracyValue = ((global::System.String)accuracy.orElse((global::System.Object)null));
			this.labelValue = ((global::System.String)label.orElse((global::System.Object)null));
			// No confidence argument exists in this overload, so objects made through of(...)
			// start without one until withConfidence supplies it.
			this.confidenceValue = null;
			// Same derived-street step as the canonical constructor, likewise placed after every
			// stored field, confidence included, has been set.
			this.streetValue = (global::java.util.Optional)global::java.util.Objects.requireNonNull((object)base.street(), "street");
		}

		// Each call returns a fresh, empty Builder with no bits set. The null marker only selects
		// the constructor overload that this outer class can reach.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static global::com.draravan.jopt.config.types.GeoAddress.Builder builder()
		{
			return new global::com.draravan.jopt.config.types.GeoAddress.Builder((global::com.draravan.jopt.config.types.GeoAddress.ConstructorMarker)null);
		}

		// Field-by-field comparison behind equals, in the same field order that hashCode folds.
		// Objects.equals treats two nulls as equal and never throws. streetValue is compared
		// through its own equals because both constructors guarantee it is non-null. The && chain
		// stops at the first field that differs.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool equalTo(int _, global::com.draravan.jopt.config.types.GeoAddress another)
		{
			return ((((((((((((((((((global::java.util.Objects.equals((object)this.locationIdValue, (object)another.locationIdValue) && global::java.util.Objects.equals((object)this.housenumberValue, (object)another.housenumberValue)) && global::java.util.Objects.equals((object)this.streetnameValue, (object)another.streetnameValue)) && this.streetValue.equals((object)another.streetValue)) && global::java.util.Objects.equals((object)this.cityValue, (object)another.cityValue)) && global::java.util.Objects.equals((object)this.countyValue, (object)another.countyValue)) && global::java.util.Objects.equals((object)this.countycodeValue, (object)another.countycodeValue)) && global::java.util.Objects.equals((object)this.stateValue, (object)another.stateValue)) && global::java.util.Objects.equals((object)this.statecodeValue, (object)another.statecodeValue)) && global::java.util.Objects.equals((object)this.countryValue, (object)another.countryValue)) && global::java.util.Objects.equals((object)this.macrocountryValue, (object)another.macrocountryValue)) && global::java.util.Objects.equals((object)this.countrycodeValue, (object)another.countrycodeValue)) && global::java.util.Objects.equals((object)this.postalcodeValue, (object)another.postalcodeValue)) && global::java.util.Objects.equals((object)this.layerValue, (object)another.layerValue)) && global::java.util.Objects.equals((object)this.sourceValue, (object)another.sourceValue)) && global::java.util.Objects.equals((object)this.accuracyValue, (object)another.accuracyValue)) && global::java.util.Objects.equals((object)this.confidenceValue, (object)another.confidenceValue)) && global::java.util.Objects.equals((object)this.labelValue, (object)another.labelValue)));
		}

		// Wraps the stored value with ofNullable, so a null field reads back as an empty Optional
		// and callers never receive null. JsonProperty fixes the JSON name as locationId, and the
		// Schema entry marks the attribute not required and gives an example for the generated
		// documentation.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "locationId" })]
		[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The locationId", "name", "locationId", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "example", "MyLocationId" })]
		public override global::java.util.Optional locationId()
		{
			return global::java.util.Optional.ofNullable((global::System.Object)this.locationIdValue);
		}

		// Same ofNullable wrapping as locationId(). Optional itself is immutable, so nothing a
		// caller does with the result can alter this instance.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "housenumber" })]
		[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The housenumber", "name", "housenumber", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "example", "1" })]
		public override global::java.util.Optional housenumber()
		{
			return global::java.util.Optional.ofNullable((global::System.Object)this.housenumberValue);
		}

		// Returns the caller-supplied street name only. The derived street is read separately
		// through street().
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "streetname" })]
		[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The streetname", "name", "streetname", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "example", "Sample-Street" })]
		public override global::java.util.Optional streetname()
		{
			return global::java.util.Optional.ofNullable((global::System.Object)this.streetnameValue);
		}

		// Returns the Optional cached at construction rather than calling the base implementation
		// again, so repeated calls give the same object. JsonIgnore keeps it out of JSON output,
		// so after a JSON round trip street is derived again by the constructor rather than read
		// back.
		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "street" })]
		[global::com.fasterxml.jackson.annotation.JsonIgnoreAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonIgnore;" })]
		public override global::java.util.Optional street()
		{
			return this.streetValue;
		}

		// Empty when no city was set. The Schema entry gives an example value used only in the
		// generated documentation.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "city" })]
		[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The city", "name", "city", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "example", "Exampletown" })]
		public override global::java.util.Optional city()
		{
			return global::java.util.Optional.ofNullable((global::System.Object)this.cityValue);
		}

		// Empty when no county was set. Its Schema entry is explicitly not hidden, unlike
		// countycode's.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "county" })]
		[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The county", "name", "county", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "hidden", false })]
		public override global::java.util.Optional county()
		{
			return global::java.util.Optional.ofNullable((global::System.Object)this.countyValue);
		}

		// Still serialized under the name countycode, but the Schema's hidden flag leaves it out
		// of the generated API description.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "countycode" })]
		[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The county code", "name", "countycode", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "hidden", true, "example", "WO" })]
		public override global::java.util.Optional countycode()
		{
			return global::java.util.Optional.ofNullable((global::System.Object)this.countycodeValue);
		}

		// Wraps stateValue. A state set through withState does not change statecode, which is read
		// separately.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "state" })]
		[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The state", "name", "state", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "hidden", false })]
		public override global::java.util.Optional state()
		{
			return global::java.util.Optional.ofNullable((global::System.Object)this.stateValue);
		}

		// Wraps statecodeValue with ofNullable. It has no link to state().
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "statecode" })]
		[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The statecode", "name", "statecode", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "hidden", false })]
		public override global::java.util.Optional statecode()
		{
			return global::java.util.Optional.ofNullable((global::System.Object)this.statecodeValue);
		}

		// Empty when no country was set. The Schema example is documentation only and is never
		// used as a default.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "country" })]
		[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The country", "name", "country", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "hidden", false, "example", "Germany" })]
		public override global::java.util.Optional country()
		{
			return global::java.util.Optional.ofNullable((global::System.Object)this.countryValue);
		}

		// Wraps macrocountryValue. No default is filled in when it is absent.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "macrocountry" })]
		[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The macrocountry", "name", "macrocountry", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "hidden", false, "example", "Berlin" })]
		public override global::java.util.Optional macrocountry()
		{
			return global::java.util.Optional.ofNullable((global::System.Object)this.macrocountryValue);
		}

		// The Schema text describes an ISO code, but the stored string is returned as given and
		// its format is never checked.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "countrycode" })]
		[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The country code (ISO CODE)", "name", "countrycode", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "hidden", false, "example", "DE" })]
		public override global::java.util.Optional countrycode()
		{
			return global::java.util.Optional.ofNullable((global::System.Object)this.countrycodeValue);
		}

		// Returns the postal code text unchanged, leading zeros included.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "postalcode" })]
		[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The postalcode", "name", "postalcode", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "example", "12345" })]
		public override global::java.util.Optional postalcode()
		{
			return global::java.util.Optional.ofNullable((global::System.Object)this.postalcodeValue);
		}

		// Wraps layerValue, which the JSON binding and the Builder fill under the name layer.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "layer" })]
		[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The layer", "name", "layer", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "hidden", false })]
		public override global::java.util.Optional layer()
		{
			return global::java.util.Optional.ofNullable((global::System.Object)this.layerValue);
		}

		// Wraps sourceValue, which describes where the address data came from.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "source" })]
		[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The source the data was extracted from", "name", "source", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "hidden", false })]
		public override global::java.util.Optional source()
		{
			return global::java.util.Optional.ofNullable((global::System.Object)this.sourceValue);
		}

		// A text value, so callers get Optional<String>, not a number.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "accuracy" })]
		[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The accuracy", "name", "accuracy", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "hidden", false })]
		public override global::java.util.Optional accuracy()
		{
			return global::java.util.Optional.ofNullable((global::System.Object)this.accuracyValue);
		}

		// Returns Optional of Double. It wraps whatever was stored, so a value outside the
		// documented 0.0 to 1.0 range, or NaN, is returned as is.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/Double;>;")]
		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "confidence" })]
		[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "This is a general score computed to calculate how likely result is what was asked for. It's meant to be a combination of all the information available to Pelias. It's not super sophisticated, and results may not be sorted in confidence-score order. In that case results returned first should be trusted more. Confidence scores are floating point numbers ranging from '0.0' to '1.0'.", "name", "confidence", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "example", "1.0" })]
		public override global::java.util.Optional confidence()
		{
			return global::java.util.Optional.ofNullable((global::System.Object)this.confidenceValue);
		}

		// Wraps labelValue, the last attribute in every field list of this class.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "label" })]
		[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The label", "name", "label", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "hidden", false })]
		public override global::java.util.Optional label()
		{
			return global::java.util.Optional.ofNullable((global::System.Object)this.labelValue);
		}

		// Rejects null with NullPointerException naming locationId, because clearing goes through
		// the Optional overload instead. If the value equals the current one, the same instance is
		// returned. Otherwise every other field is copied into a new instance whose street is
		// derived again.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.GeoAddress withLocationId(string str)
		{
			// The null check comes before the comparison, so withLocationId(null) throws even when
			// locationIdValue is already null.
			string text = (string)global::java.util.Objects.requireNonNull((global::System.Object)str, "locationId");
			// Objects.equals compares string contents: on an instance already holding "A1",
			// withLocationId("A1") is caught here and no copy is made.
			if (global::java.util.Objects.equals((object)this.locationIdValue, (object)text))
			{
				// Returning this is only possible because instances never change. It also skips
				// deriving street again.
				return this;
			}
			// Arguments follow the canonical constructor's order: the new value in slot one, every
			// other field passed through from this instance.
			return new global::com.draravan.jopt.config.types.GeoAddress(text, this.housenumberValue, this.streetnameValue, this.cityValue, this.countyValue, this.countycodeValue, this.stateValue, this.statecodeValue, this.countryValue, this.macrocountryValue, this.countrycodeValue, this.postalcodeValue, this.layerValue, this.sourceValue, this.accuracyValue, this.confidenceValue, this.labelValue);
		}

		// Optional overload: Optional.of("A1") sets the value and Optional.empty() clears it to
		// null. Clearing an already-null locationId returns this. A null Optional reference throws
		// at orElse.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress;")]
		public global::com.draravan.jopt.config.types.GeoAddress withLocationId(global::java.util.Optional o)
		{
			// An empty Optional yields null here, which is how an attribute is removed from a
			// copy.
			string text = (string)((global::System.String)o.orElse((global::System.Object)null));
			// With text null and locationIdValue null, Objects.equals returns true, so clearing
			// twice allocates nothing.
			if (global::java.util.Objects.equals((object)this.locationIdValue, (object)text))
			{
				return this;
			}
			return new global::com.draravan.jopt.config.types.GeoAddress(text, this.housenumberValue, this.streetnameValue, this.cityValue, this.countyValue, this.countycodeValue, this.stateValue, this.statecodeValue, this.countryValue, this.macrocountryValue, this.countrycodeValue, this.postalcodeValue, this.layerValue, this.sourceValue, this.accuracyValue, this.confidenceValue, this.labelValue);
		}

		// Same pattern for housenumber. On an instance holding "1", withHousenumber("1") returns
		// that instance, and withHousenumber("2") returns a copy differing in housenumber and in
		// whatever street the constructor derives.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.GeoAddress withHousenumber(string str)
		{
			// Throws NullPointerException with message housenumber before any comparison or copy.
			string text = (string)global::java.util.Objects.requireNonNull((global::System.Object)str, "housenumber");
			if (global::java.util.Objects.equals((object)this.housenumberValue, (object)text))
			{
				return this;
			}
			// The new value takes slot two. All sixteen other fields, confidence included, are
			// passed through unchanged.
			return new global::com.draravan.jopt.config.types.GeoAddress(this.locationIdValue, text, this.streetnameValue, this.cityValue, this.countyValue, this.countycodeValue, this.stateValue, this.statecodeValue, this.countryValue, this.macrocountryValue, this.countrycodeValue, this.postalcodeValue, this.layerValue, this.sourceValue, this.accuracyValue, this.confidenceValue, this.labelValue);
		}

		// Optional overload for housenumber. An empty Optional clears the attribute, and a present
		// value replaces it.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress;")]
		public global::com.draravan.jopt.config.types.GeoAddress withHousenumber(global::java.util.Optional o)
		{
			// Null here for an empty Optional. A present Optional gives its string.
			string text = (string)((global::System.String)o.orElse((global::System.Object)null));
			if (global::java.util.Objects.equals((object)this.housenumberValue, (object)text))
			{
				return this;
			}
			return new global::com.draravan.jopt.config.types.GeoAddress(this.locationIdValue, text, this.streetnameValue, this.cityValue, this.countyValue, this.countycodeValue, this.stateValue, this.statecodeValue, this.countryValue, this.macrocountryValue, this.countrycodeValue, this.postalcodeValue, this.layerValue, this.sourceValue, this.accuracyValue, this.confidenceValue, this.labelValue);
		}

		// Replacing streetname builds a new instance, so the constructor derives street again for
		// it. The old instance keeps its own cached street.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.GeoAddress withStreetname(string str)
		{
			// Throws NullPointerException with message streetname.
			string text = (string)global::java.util.Objects.requireNonNull((global::System.Object)str, "streetname");
			if (global::java.util.Objects.equals((object)this.streetnameValue, (object)text))
			{
				return this;
			}
			// Slot three carries the new street name. Slot four onward starts with city, because
			// street is never a constructor argument.
			return new global::com.draravan.jopt.config.types.GeoAddress(this.locationIdValue, this.housenumberValue, text, this.cityValue, this.countyValue, this.countycodeValue, this.stateValue, this.statecodeValue, this.countryValue, this.macrocountryValue, this.countrycodeValue, this.postalcodeValue, this.layerValue, this.sourceValue, this.accuracyValue, this.confidenceValue, this.labelValue);
		}

		// Optional form of withStreetname. Optional.empty() clears the street name to null, and
		// the derived street of the copy may change with it.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress;")]
		public global::com.draravan.jopt.config.types.GeoAddress withStreetname(global::java.util.Optional o)
		{
			// Unwraps the Optional, or null when it is empty.
			string text = (string)((global::System.String)o.orElse((global::System.Object)null));
			if (global::java.util.Objects.equals((object)this.streetnameValue, (object)text))
			{
				return this;
			}
			return new global::com.draravan.jopt.config.types.GeoAddress(this.locationIdValue, this.housenumberValue, text, this.cityValue, this.countyValue, this.countycodeValue, this.stateValue, this.statecodeValue, this.countryValue, this.macrocountryValue, this.countrycodeValue, this.postalcodeValue, this.layerValue, this.sourceValue, this.accuracyValue, this.confidenceValue, this.labelValue);
		}

		// Comparison is exact and case-sensitive, so on an instance holding "Exampletown",
		// withCity("exampletown") returns a new copy rather than this.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.GeoAddress withCity(string str)
		{
			// Throws NullPointerException with message city.
			string text = (string)global::java.util.Objects.requireNonNull((global::System.Object)str, "city");
			if (global::java.util.Objects.equals((object)this.cityValue, (object)text))
			{
				return this;
			}
			// city sits in slot four of the canonical constructor.
			return new global::com.draravan.jopt.config.types.GeoAddress(this.locationIdValue, this.housenumberValue, this.streetnameValue, text, this.countyValue, this.countycodeValue, this.stateValue, this.statecodeValue, this.countryValue, this.macrocountryValue, this.countrycodeValue, this.postalcodeValue, this.layerValue, this.sourceValue, this.accuracyValue, this.confidenceValue, this.labelValue);
		}

		// Optional form of withCity. Optional.of("Exampletown") on an instance already holding
		// "Exampletown" returns this.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress;")]
		public global::com.draravan.jopt.config.types.GeoAddress withCity(global::java.util.Optional o)
		{
			// Null for an empty Optional, so the copy has no city.
			string text = (string)((global::System.String)o.orElse((global::System.Object)null));
			if (global::java.util.Objects.equals((object)this.cityValue, (object)text))
			{
				return this;
			}
			return new global::com.draravan.jopt.config.types.GeoAddress(this.locationIdValue, this.housenumberValue, this.streetnameValue, text, this.countyValue, this.countycodeValue, this.stateValue, this.statecodeValue, this.countryValue, this.macrocountryValue, this.countrycodeValue, this.postalcodeValue, this.layerValue, this.sourceValue, this.accuracyValue, this.confidenceValue, this.labelValue);
		}

		// Replaces county only. countycode is copied unchanged, so the two can drift apart.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.GeoAddress withCounty(string str)
		{
			// Throws NullPointerException with message county.
			string text = (string)global::java.util.Objects.requireNonNull((global::System.Object)str, "county");
			if (global::java.util.Objects.equals((object)this.countyValue, (object)text))
			{
				return this;
			}
			// county is slot five.
			return new global::com.draravan.jopt.config.types.GeoAddress(this.locationIdValue, this.housenumberValue, this.streetnameValue, this.cityValue, text, this.countycodeValue, this.stateValue, this.statecodeValue, this.countryValue, this.macrocountryValue, this.countrycodeValue, this.postalcodeValue, this.layerValue, this.sourceValue, this.accuracyValue, this.confidenceValue, this.labelValue);
		}

		// Optional form of withCounty. Empty clears it, and present replaces it.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress;")]
		public global::com.draravan.jopt.config.types.GeoAddress withCounty(global::java.util.Optional o)
		{
			// Unwraps the Optional, giving null when it is empty.
			string text = (string)((global::System.String)o.orElse((global::System.Object)null));
			if (global::java.util.Objects.equals((object)this.countyValue, (object)text))
			{
				return this;
			}
			return new global::com.draravan.jopt.config.types.GeoAddress(this.locationIdValue, this.housenumberValue, this.streetnameValue, this.cityValue, text, this.countycodeValue, this.stateValue, this.statecodeValue, this.countryValue, this.macrocountryValue, this.countrycodeValue, this.postalcodeValue, this.layerValue, this.sourceValue, this.accuracyValue, this.confidenceValue, this.labelValue);
		}

		// Updates the hidden countycode attribute; being hidden in the documentation does not
		// change how it is copied.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.GeoAddress withCountycode(string str)
		{
			// Throws NullPointerException with message countycode.
			string text = (string)global::java.util.Objects.requireNonNull((global::System.Object)str, "countycode");
			if (global::java.util.Objects.equals((object)this.countycodeValue, (object)text))
			{
				return this;
			}
			// countycode is slot six.
			return new global::com.draravan.jopt.config.types.GeoAddress(this.locationIdValue, this.housenumberValue, this.streetnameValue, this.cityValue, this.countyValue, text, this.stateValue, this.statecodeValue, this.countryValue, this.macrocountryValue, this.countrycodeValue, this.postalcodeValue, this.layerValue, this.sourceValue, this.accuracyValue, this.confidenceValue, this.labelValue);
		}

		// Optional form of withCountycode. An empty Optional on an instance with no countycode
		// returns this.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress;")]
		public global::com.draravan.jopt.config.types.GeoAddress withCountycode(global::java.util.Optional o)
		{
			// Unwraps the Optional, giving null when it is empty.
			string text = (string)((global::System.String)o.orElse((global::System.Object)null));
			if (global::java.util.Objects.equals((object)this.countycodeValue, (object)text))
			{
				return this;
			}
			return new global::com.draravan.jopt.config.types.GeoAddress(this.locationIdValue, this.housenumberValue, this.streetnameValue, this.cityValue, this.countyValue, text, this.stateValue, this.statecodeValue, this.countryValue, this.macrocountryValue, this.countrycodeValue, this.postalcodeValue, this.layerValue, this.sourceValue, this.accuracyValue, this.confidenceValue, this.labelValue);
		}

		// Replaces state only. statecode is carried over as is.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.GeoAddress withState(string str)
		{
			// Throws NullPointerException with message state.
			string text = (string)global::java.util.Objects.requireNonNull((global::System.Object)str, "state");
			if (global::java.util.Objects.equals((object)this.stateValue, (object)text))
			{
				return this;
			}
			// state is slot seven.
			return new global::com.draravan.jopt.config.types.GeoAddress(this.locationIdValue, this.housenumberValue, this.streetnameValue, this.cityValue, this.countyValue, this.countycodeValue, text, this.statecodeValue, this.countryValue, this.macrocountryValue, this.countrycodeValue, this.postalcodeValue, this.layerValue, this.sourceValue, this.accuracyValue, this.confidenceValue, this.labelValue);
		}

		// Optional form of withState. Empty clears the state to null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress;")]
		public global::com.draravan.jopt.config.types.GeoAddress withState(global::java.util.Optional o)
		{
			// Unwraps the Optional, giving null when it is empty.
			string text = (string)((global::System.String)o.orElse((global::System.Object)null));
			if (global::java.util.Objects.equals((object)this.stateValue, (object)text))
			{
				return this;
			}
			return new global::com.draravan.jopt.config.types.GeoAddress(this.locationIdValue, this.housenumberValue, this.streetnameValue, this.cityValue, this.countyValue, this.countycodeValue, text, this.statecodeValue, this.countryValue, this.macrocountryValue, this.countrycodeValue, this.postalcodeValue, this.layerValue, this.sourceValue, this.accuracyValue, this.confidenceValue, this.labelValue);
		}

		// Replaces statecode without touching state.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.GeoAddress withStatecode(string str)
		{
			// Throws NullPointerException with message statecode.
			string text = (string)global::java.util.Objects.requireNonNull((global::System.Object)str, "statecode");
			if (global::java.util.Objects.equals((object)this.statecodeValue, (object)text))
			{
				return this;
			}
			// statecode is slot eight.
			return new global::com.draravan.jopt.config.types.GeoAddress(this.locationIdValue, this.housenumberValue, this.streetnameValue, this.cityValue, this.countyValue, this.countycodeValue, this.stateValue, text, this.countryValue, this.macrocountryValue, this.countrycodeValue, this.postalcodeValue, this.layerValue, this.sourceValue, this.accuracyValue, this.confidenceValue, this.labelValue);
		}

		// Optional form of withStatecode.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress;")]
		public global::com.draravan.jopt.config.types.GeoAddress withStatecode(global::java.util.Optional o)
		{
			// Unwraps the Optional, giving null when it is empty.
			string text = (string)((global::System.String)o.orElse((global::System.Object)null));
			if (global::java.util.Objects.equals((object)this.statecodeValue, (object)text))
			{
				return this;
			}
			return new global::com.draravan.jopt.config.types.GeoAddress(this.locationIdValue, this.housenumberValue, this.streetnameValue, this.cityValue, this.countyValue, this.countycodeValue, this.stateValue, text, this.countryValue, this.macrocountryValue, this.countrycodeValue, this.postalcodeValue, this.layerValue, this.sourceValue, this.accuracyValue, this.confidenceValue, this.labelValue);
		}

		// Replaces country only. countrycode and macrocountry are copied unchanged.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.GeoAddress withCountry(string str)
		{
			// Throws NullPointerException with message country.
			string text = (string)global::java.util.Objects.requireNonNull((global::System.Object)str, "country");
			if (global::java.util.Objects.equals((object)this.countryValue, (object)text))
			{
				return this;
			}
			// country is slot nine.
			return new global::com.draravan.jopt.config.types.GeoAddress(this.locationIdValue, this.housenumberValue, this.streetnameValue, this.cityValue, this.countyValue, this.countycodeValue, this.stateValue, this.statecodeValue, text, this.macrocountryValue, this.countrycodeValue, this.postalcodeValue, this.layerValue, this.sourceValue, this.accuracyValue, this.confidenceValue, this.labelValue);
		}

		// Optional form of withCountry. Optional.empty() on an instance with no country returns
		// this.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress;")]
		public global::com.draravan.jopt.config.types.GeoAddress withCountry(global::java.util.Optional o)
		{
			// Unwraps the Optional, giving null when it is empty.
			string text = (string)((global::System.String)o.orElse((global::System.Object)null));
			if (global::java.util.Objects.equals((object)this.countryValue, (object)text))
			{
				return this;
			}
			return new global::com.draravan.jopt.config.types.GeoAddress(this.locationIdValue, this.housenumberValue, this.streetnameValue, this.cityValue, this.countyValue, this.countycodeValue, this.stateValue, this.statecodeValue, text, this.macrocountryValue, this.countrycodeValue, this.postalcodeValue, this.layerValue, this.sourceValue, this.accuracyValue, this.confidenceValue, this.labelValue);
		}

		// Replaces macrocountry in a copy, or returns this if the text is equal.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.GeoAddress withMacrocountry(string str)
		{
			// Throws NullPointerException with message macrocountry.
			string text = (string)global::java.util.Objects.requireNonNull((global::System.Object)str, "macrocountry");
			if (global::java.util.Objects.equals((object)this.macrocountryValue, (object)text))
			{
				return this;
			}
			// macrocountry is slot ten.
			return new global::com.draravan.jopt.config.types.GeoAddress(this.locationIdValue, this.housenumberValue, this.streetnameValue, this.cityValue, this.countyValue, this.countycodeValue, this.stateValue, this.statecodeValue, this.countryValue, text, this.countrycodeValue, this.postalcodeValue, this.layerValue, this.sourceValue, this.accuracyValue, this.confidenceValue, this.labelValue);
		}

		// Optional form of withMacrocountry.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress;")]
		public global::com.draravan.jopt.config.types.GeoAddress withMacrocountry(global::java.util.Optional o)
		{
			// Unwraps the Optional, giving null when it is empty.
			string text = (string)((global::System.String)o.orElse((global::System.Object)null));
			if (global::java.util.Objects.equals((object)this.macrocountryValue, (object)text))
			{
				return this;
			}
			return new global::com.draravan.jopt.config.types.GeoAddress(this.locationIdValue, this.housenumberValue, this.streetnameValue, this.cityValue, this.countyValue, this.countycodeValue, this.stateValue, this.statecodeValue, this.countryValue, text, this.countrycodeValue, this.postalcodeValue, this.layerValue, this.sourceValue, this.accuracyValue, this.confidenceValue, this.labelValue);
		}

		// No format or length check is made. Any non-null string is accepted as the country code.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.GeoAddress withCountrycode(string str)
		{
			// Throws NullPointerException with message countrycode.
			string text = (string)global::java.util.Objects.requireNonNull((global::System.Object)str, "countrycode");
			if (global::java.util.Objects.equals((object)this.countrycodeValue, (object)text))
			{
				return this;
			}
			// countrycode is slot eleven.
			return new global::com.draravan.jopt.config.types.GeoAddress(this.locationIdValue, this.housenumberValue, this.streetnameValue, this.cityValue, this.countyValue, this.countycodeValue, this.stateValue, this.statecodeValue, this.countryValue, this.macrocountryValue, text, this.postalcodeValue, this.layerValue, this.sourceValue, this.accuracyValue, this.confidenceValue, this.labelValue);
		}

		// Optional form of withCountrycode. Empty clears it.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress;")]
		public global::com.draravan.jopt.config.types.GeoAddress withCountrycode(global::java.util.Optional o)
		{
			// Unwraps the Optional, giving null when it is empty.
			string text = (string)((global::System.String)o.orElse((global::System.Object)null));
			if (global::java.util.Objects.equals((object)this.countrycodeValue, (object)text))
			{
				return this;
			}
			return new global::com.draravan.jopt.config.types.GeoAddress(this.locationIdValue, this.housenumberValue, this.streetnameValue, this.cityValue, this.countyValue, this.countycodeValue, this.stateValue, this.statecodeValue, this.countryValue, this.macrocountryValue, text, this.postalcodeValue, this.layerValue, this.sourceValue, this.accuracyValue, this.confidenceValue, this.labelValue);
		}

		// Compared as text, so on an instance holding "01234", withPostalcode("1234") produces a
		// copy, since the strings differ.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.GeoAddress withPostalcode(string str)
		{
			// Throws NullPointerException with message postalcode.
			string text = (string)global::java.util.Objects.requireNonNull((global::System.Object)str, "postalcode");
			if (global::java.util.Objects.equals((object)this.postalcodeValue, (object)text))
			{
				return this;
			}
			// postalcode is slot twelve.
			return new global::com.draravan.jopt.config.types.GeoAddress(this.locationIdValue, this.housenumberValue, this.streetnameValue, this.cityValue, this.countyValue, this.countycodeValue, this.stateValue, this.statecodeValue, this.countryValue, this.macrocountryValue, this.countrycodeValue, text, this.layerValue, this.sourceValue, this.accuracyValue, this.confidenceValue, this.labelValue);
		}

		// Optional form of withPostalcode.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress;")]
		public global::com.draravan.jopt.config.types.GeoAddress withPostalcode(global::java.util.Optional o)
		{
			// Unwraps the Optional, giving null when it is empty.
			string text = (string)((global::System.String)o.orElse((global::System.Object)null));
			if (global::java.util.Objects.equals((object)this.postalcodeValue, (object)text))
			{
				return this;
			}
			return new global::com.draravan.jopt.config.types.GeoAddress(this.locationIdValue, this.housenumberValue, this.streetnameValue, this.cityValue, this.countyValue, this.countycodeValue, this.stateValue, this.statecodeValue, this.countryValue, this.macrocountryValue, this.countrycodeValue, text, this.layerValue, this.sourceValue, this.accuracyValue, this.confidenceValue, this.labelValue);
		}

		// Replaces layer in a copy, or returns this when the text is equal.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.GeoAddress withLayer(string str)
		{
			// Throws NullPointerException with message layer.
			string text = (string)global::java.util.Objects.requireNonNull((global::System.Object)str, "layer");
			if (global::java.util.Objects.equals((object)this.layerValue, (object)text))
			{
				return this;
			}
			// layer is slot thirteen.
			return new global::com.draravan.jopt.config.types.GeoAddress(this.locationIdValue, this.housenumberValue, this.streetnameValue, this.cityValue, this.countyValue, this.countycodeValue, this.stateValue, this.statecodeValue, this.countryValue, this.macrocountryValue, this.countrycodeValue, this.postalcodeValue, text, this.sourceValue, this.accuracyValue, this.confidenceValue, this.labelValue);
		}

		// Optional form of withLayer.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress;")]
		public global::com.draravan.jopt.config.types.GeoAddress withLayer(global::java.util.Optional o)
		{
			// Unwraps the Optional, giving null when it is empty.
			string text = (string)((global::System.String)o.orElse((global::System.Object)null));
			if (global::java.util.Objects.equals((object)this.layerValue, (object)text))
			{
				return this;
			}
			return new global::com.draravan.jopt.config.types.GeoAddress(this.locationIdValue, this.housenumberValue, this.streetnameValue, this.cityValue, this.countyValue, this.countycodeValue, this.stateValue, this.statecodeValue, this.countryValue, this.macrocountryValue, this.countrycodeValue, this.postalcodeValue, text, this.sourceValue, this.accuracyValue, this.confidenceValue, this.labelValue);
		}

		// Replaces source in a copy, or returns this when the text is equal.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.GeoAddress withSource(string str)
		{
			// Throws NullPointerException with message source.
			string text = (string)global::java.util.Objects.requireNonNull((global::System.Object)str, "source");
			if (global::java.util.Objects.equals((object)this.sourceValue, (object)text))
			{
				return this;
			}
			// source is slot fourteen.
			return new global::com.draravan.jopt.config.types.GeoAddress(this.locationIdValue, this.housenumberValue, this.streetnameValue, this.cityValue, this.countyValue, this.countycodeValue, this.stateValue, this.statecodeValue, this.countryValue, this.macrocountryValue, this.countrycodeValue, this.postalcodeValue, this.layerValue, text, this.accuracyValue, this.confidenceValue, this.labelValue);
		}

		// Optional form of withSource.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress;")]
		public global::com.draravan.jopt.config.types.GeoAddress withSource(global::java.util.Optional o)
		{
			// Unwraps the Optional, giving null when it is empty.
			string text = (string)((global::System.String)o.orElse((global::System.Object)null));
			if (global::java.util.Objects.equals((object)this.sourceValue, (object)text))
			{
				return this;
			}
			return new global::com.draravan.jopt.config.types.GeoAddress(this.locationIdValue, this.housenumberValue, this.streetnameValue, this.cityValue, this.countyValue, this.countycodeValue, this.stateValue, this.statecodeValue, this.countryValue, this.macrocountryValue, this.countrycodeValue, this.postalcodeValue, this.layerValue, text, this.accuracyValue, this.confidenceValue, this.labelValue);
		}

		// Replaces accuracy, a text attribute, so no numeric comparison is involved.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.GeoAddress withAccuracy(string str)
		{
			// Throws NullPointerException with message accuracy.
			string text = (string)global::java.util.Objects.requireNonNull((global::System.Object)str, "accuracy");
			if (global::java.util.Objects.equals((object)this.accuracyValue, (object)text))
			{
				return this;
			}
			// accuracy is slot fifteen, just before confidence.
			return new global::com.draravan.jopt.config.types.GeoAddress(this.locationIdValue, this.housenumberValue, this.streetnameValue, this.cityValue, this.countyValue, this.countycodeValue, this.stateValue, this.statecodeValue, this.countryValue, this.macrocountryValue, this.countrycodeValue, this.postalcodeValue, this.layerValue, this.sourceValue, text, this.confidenceValue, this.labelValue);
		}

		// Optional form of withAccuracy.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress;")]
		public global::com.draravan.jopt.config.types.GeoAddress withAccuracy(global::java.util.Optional o)
		{
			// Unwraps the Optional, giving null when it is empty.
			string text = (string)((global::System.String)o.orElse((global::System.Object)null));
			if (global::java.util.Objects.equals((object)this.accuracyValue, (object)text))
			{
				return this;
			}
			return new global::com.draravan.jopt.config.types.GeoAddress(this.locationIdValue, this.housenumberValue, this.streetnameValue, this.cityValue, this.countyValue, this.countycodeValue, this.stateValue, this.statecodeValue, this.countryValue, this.macrocountryValue, this.countrycodeValue, this.postalcodeValue, this.layerValue, this.sourceValue, text, this.confidenceValue, this.labelValue);
		}

		// Takes a primitive double, so null cannot be passed and there is no null check. No range
		// check is made either, so 1.5 or NaN is stored as given.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.GeoAddress withConfidence(double value)
		{
			// Boxing lets Objects.equals compare through Double.equals, which matches on bit
			// patterns: NaN equals NaN, so setting NaN twice returns this, while 0.0 and -0.0
			// differ and produce a copy.
			global::java.lang.Double value2 = global::java.lang.Double.valueOf(value);
			// When confidenceValue is null, the boxed value never matches, so a first confidence
			// always yields a new instance.
			if (global::java.util.Objects.equals((object)this.confidenceValue, (object)value2))
			{
				return this;
			}
			// The boxed value goes in slot sixteen. label stays last.
			return new global::com.draravan.jopt.config.types.GeoAddress(this.locationIdValue, this.housenumberValue, this.streetnameValue, this.cityValue, this.countyValue, this.countycodeValue, this.stateValue, this.statecodeValue, this.countryValue, this.macrocountryValue, this.countrycodeValue, this.postalcodeValue, this.layerValue, this.sourceValue, this.accuracyValue, value2, this.labelValue);
		}

		// Optional form of withConfidence, typed as Optional of Double. Optional.empty() clears
		// confidence to null, which is the only way to remove it from an instance.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/Double;>;)Lcom/draravan/jopt/config/types/GeoAddress;")]
		public global::com.draravan.jopt.config.types.GeoAddress withConfidence(global::java.util.Optional o)
		{
			// An empty Optional yields null. Otherwise the Double inside is used as is.
			global::java.lang.Double value = (global::java.lang.Double)((global::java.lang.Double)o.orElse((global::System.Object)null));
			if (global::java.util.Objects.equals((object)this.confidenceValue, (object)value))
			{
				return this;
			}
			return new global::com.draravan.jopt.config.types.GeoAddress(this.locationIdValue, this.housenumberValue, this.streetnameValue, this.cityValue, this.countyValue, this.countycodeValue, this.stateValue, this.statecodeValue, this.countryValue, this.macrocountryValue, this.countrycodeValue, this.postalcodeValue, this.layerValue, this.sourceValue, this.accuracyValue, value, this.labelValue);
		}

		// Replaces label, the last attribute.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.GeoAddress withLabel(string str)
		{
			// Throws NullPointerException with message label.
			string text = (string)global::java.util.Objects.requireNonNull((global::System.Object)str, "label");
			if (global::java.util.Objects.equals((object)this.labelValue, (object)text))
			{
				return this;
			}
			// label is slot seventeen, the final canonical argument.
			return new global::com.draravan.jopt.config.types.GeoAddress(this.locationIdValue, this.housenumberValue, this.streetnameValue, this.cityValue, this.countyValue, this.countycodeValue, this.stateValue, this.statecodeValue, this.countryValue, this.macrocountryValue, this.countrycodeValue, this.postalcodeValue, this.layerValue, this.sourceValue, this.accuracyValue, this.confidenceValue, text);
		}

		// Optional form of withLabel. Empty clears the label.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress;")]
		public global::com.draravan.jopt.config.types.GeoAddress withLabel(global::java.util.Optional o)
		{
			// Unwraps the Optional, giving null when it is empty.
			string text = (string)((global::System.String)o.orElse((global::System.Object)null));
			if (global::java.util.Objects.equals((object)this.labelValue, (object)text))
			{
				return this;
			}
			return new global::com.draravan.jopt.config.types.GeoAddress(this.locationIdValue, this.housenumberValue, this.streetnameValue, this.cityValue, this.countyValue, this.countycodeValue, this.stateValue, this.statecodeValue, this.countryValue, this.macrocountryValue, this.countrycodeValue, this.postalcodeValue, this.layerValue, this.sourceValue, this.accuracyValue, this.confidenceValue, text);
		}

		// The reference check is a shortcut. After it, only another GeoAddress can be equal: the
		// Json holder or any other subtype of the base class never equals a GeoAddress, even with
		// the same values. null fails the type test and gives false.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals([global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] global::System.Object another)
		{
			if ((object)this == another)
			{
				return true;
			}
			// The cast cannot fail because the type test runs first on the left of the &&.
			return ((another is global::com.draravan.jopt.config.types.GeoAddress) && this.equalTo(0, (global::com.draravan.jopt.config.types.GeoAddress)another));
		}

		// Folds every field, in equalTo's order, with h = h * 33 + fieldHash, since h + (h << 5)
		// is h + 32h. The fold starts from 5381 and wraps silently on int overflow.
		// Objects.hashCode gives 0 for null, so a null locationId turns 5381 into 5381 + 172192 +
		// 0 = 177573, and a null housenumber after it gives 177573 * 33 = 5859909.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// Fixed seed. Because the same fields feed equals and this hash, equal instances
			// always produce equal hashes.
			int h = 5381;
			h += (h << 5) + global::java.util.Objects.hashCode((global::System.Object)this.locationIdValue);
			h += (h << 5) + global::java.util.Objects.hashCode((global::System.Object)this.housenumberValue);
			h += (h << 5) + global::java.util.Objects.hashCode((global::System.Object)this.streetnameValue);
			// streetValue is never null, so its own hashCode is called directly. An empty Optional
			// hashes to 0, like a null field.
			h += (h << 5) + this.streetValue.hashCode();
			h += (h << 5) + global::java.util.Objects.hashCode((global::System.Object)this.cityValue);
			h += (h << 5) + global::java.util.Objects.hashCode((global::System.Object)this.countyValue);
			h += (h << 5) + global::java.util.Objects.hashCode((global::System.Object)this.countycodeValue);
			h += (h << 5) + global::java.util.Objects.hashCode((global::System.Object)this.stateValue);
			h += (h << 5) + global::java.util.Objects.hashCode((global::System.Object)this.statecodeValue);
			h += (h << 5) + global::java.util.Objects.hashCode((global::System.Object)this.countryValue);
			h += (h << 5) + global::java.util.Objects.hashCode((global::System.Object)this.macrocountryValue);
			h += (h << 5) + global::java.util.Objects.hashCode((global::System.Object)this.countrycodeValue);
			h += (h << 5) + global::java.util.Objects.hashCode((global::System.Object)this.postalcodeValue);
			h += (h << 5) + global::java.util.Objects.hashCode((global::System.Object)this.layerValue);
			h += (h << 5) + global::java.util.Objects.hashCode((global::System.Object)this.sourceValue);
			h += (h << 5) + global::java.util.Objects.hashCode((global::System.Object)this.accuracyValue);
			// Double's hash mixes the value's bits, so 0.0 and -0.0 hash differently, matching
			// equals, which treats them as different.
			h += (h << 5) + global::java.util.Objects.hashCode((global::System.Object)this.confidenceValue);
			h += (h << 5) + global::java.util.Objects.hashCode((global::System.Object)this.labelValue);
			return h;
		}

		// Uses Guava's MoreObjects.toStringHelper with omitNullValues, so fields holding null are
		// left out. The rest appear in the order they are added, which matches equalTo. Since
		// streetValue is never null, it is never dropped as a null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override global::System.String toString()
		{
			return ((((((((((((((((((global::com.google.common.@base.MoreObjects.toStringHelper("GeoAddress").omitNullValues().@add("locationId", (global::System.Object)this.locationIdValue)).@add("housenumber", (global::System.Object)this.housenumberValue)).@add("streetname", (global::System.Object)this.streetnameValue)).@add("street", (global::System.Object)this.streetValue)).@add("city", (global::System.Object)this.cityValue)).@add("county", (global::System.Object)this.countyValue)).@add("countycode", (global::System.Object)this.countycodeValue)).@add("state", (global::System.Object)this.stateValue)).@add("statecode", (global::System.Object)this.statecodeValue)).@add("country", (global::System.Object)this.countryValue)).@add("macrocountry", (global::System.Object)this.macrocountryValue)).@add("countrycode", (global::System.Object)this.countrycodeValue)).@add("postalcode", (global::System.Object)this.postalcodeValue)).@add("layer", (global::System.Object)this.layerValue)).@add("source", (global::System.Object)this.sourceValue)).@add("accuracy", (global::System.Object)this.accuracyValue)).@add("confidence", (global::System.Object)this.confidenceValue)).@add("label", (global::System.Object)this.labelValue)).toString();
		}

		// Forwards straight to the private canonical constructor. The marker argument is ignored,
		// and Builder.build() passes null for it. It only gives this overload a distinct signature
		// that the nested Builder calls.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(global::IKVM.Attributes.Modifiers.Synthetic)]
		internal GeoAddress(global::System.String _0, global::System.String _1, global::System.String _2, global::System.String _3, global::System.String _4, global::System.String _5, global::System.String _6, global::System.String _7, global::System.String _8, global::System.String _9, global::System.String _10, global::System.String _11, global::System.String _12, global::System.String _13, global::System.String _14, global::java.lang.Double _15, global::System.String _16, global::com.draravan.jopt.config.types.GeoAddress.ConstructorMarker _17)
			: this(_0, _1, _2, _3, _4, _5, _6, _7, _8, _9, _10, _11, _12, _13, _14, _15, _16)
		{
		}

		// Jackson's delegating creator: Jackson first fills a Json holder through its setters,
		// then this method copies into a fresh Builder only the attributes whose IsSet flag is
		// true. Properties missing from the input are never passed on and stay null. Each
		// attribute is set at most once here, so the strict Builder cannot throw.
		[global::java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		[Obsolete]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::com.fasterxml.jackson.annotation.JsonCreatorAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonCreator;", "mode", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonCreator$Mode;", "DELEGATING" } })]
		internal static global::com.draravan.jopt.config.types.GeoAddress fromJson(global::com.draravan.jopt.config.types.GeoAddress.Json json)
		{
			// A new builder per call, so no values carry over between deserialized objects.
			global::com.draravan.jopt.config.types.GeoAddress.Builder builder = global::com.draravan.jopt.config.types.GeoAddress.builder();
			// A flag is true only after its setter received a non-null Optional, so
			// LocationIdValue is non-null here and the Optional builder overload can unwrap it
			// safely. The checks below follow the same rule.
			if (json.locationIdIsSet)
			{
				builder.locationId(json.LocationIdValue);
			}
			if (json.housenumberIsSet)
			{
				builder.housenumber(json.HousenumberValue);
			}
			if (json.streetnameIsSet)
			{
				builder.streetname(json.StreetnameValue);
			}
			if (json.cityIsSet)
			{
				builder.city(json.CityValue);
			}
			if (json.countyIsSet)
			{
				builder.county(json.CountyValue);
			}
			if (json.countycodeIsSet)
			{
				builder.countycode(json.CountycodeValue);
			}
			if (json.stateIsSet)
			{
				builder.state(json.StateValue);
			}
			if (json.statecodeIsSet)
			{
				builder.statecode(json.StatecodeValue);
			}
			if (json.countryIsSet)
			{
				builder.country(json.CountryValue);
			}
			if (json.macrocountryIsSet)
			{
				builder.macrocountry(json.MacrocountryValue);
			}
			if (json.countrycodeIsSet)
			{
				builder.countrycode(json.CountrycodeValue);
			}
			if (json.postalcodeIsSet)
			{
				builder.postalcode(json.PostalcodeValue);
			}
			if (json.layerIsSet)
			{
				builder.layer(json.LayerValue);
			}
			if (json.sourceIsSet)
			{
				builder.source(json.SourceValue);
			}
			if (json.accuracyIsSet)
			{
				builder.accuracy(json.AccuracyValue);
			}
			// Goes through the Optional confidence overload. An empty Optional still sets the
			// confidence bit but leaves the value null.
			if (json.confidenceIsSet)
			{
				builder.confidence(json.ConfidenceValue);
			}
			if (json.labelIsSet)
			{
				builder.label(json.LabelValue);
			}
			// build() checks no bits, so input with no recognised properties still yields an
			// instance with every attribute null and only street derived.
			return builder.build();
		}

		// Factory taking sixteen Optionals in field order, with no confidence. It delegates to the
		// Optional constructor, so the result never has a confidence. Every argument must be a
		// non-null Optional.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress;")]
		public static global::com.draravan.jopt.config.types.GeoAddress of(global::java.util.Optional locationId, global::java.util.Optional housenumber, global::java.util.Optional streetname, global::java.util.Optional city, global::java.util.Optional county, global::java.util.Optional countycode, global::java.util.Optional state, global::java.util.Optional statecode, global::java.util.Optional country, global::java.util.Optional macrocountry, global::java.util.Optional countrycode, global::java.util.Optional postalcode, global::java.util.Optional layer, global::java.util.Optional source, global::java.util.Optional accuracy, global::java.util.Optional label)
		{
			return new global::com.draravan.jopt.config.types.GeoAddress(locationId, housenumber, streetname, city, county, countycode, state, statecode, country, macrocountry, countrycode, postalcode, layer, source, accuracy, label);
		}

		// Returns the argument itself when it is already a GeoAddress, since such instances cannot
		// change. Any other implementation has every accessor read into a fresh Builder. A null
		// Optional from any accessor fails at orElse, and passing a Json holder throws
		// UnsupportedOperationException because all its accessors throw.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::com.draravan.jopt.config.types.GeoAddress copyOf(global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractGeoAddress instance)
		{
			// For a GeoAddress, copyOf(x) is x itself, with no allocation and no recomputation of
			// street.
			if ((instance is global::com.draravan.jopt.config.types.GeoAddress))
			{
				return (global::com.draravan.jopt.config.types.GeoAddress)instance;
			}
			// Uses the Optional builder overloads, so an empty source attribute still sets its bit
			// with a null value, which is harmless on a fresh builder. street is not copied; the
			// constructor derives it again.
			return global::com.draravan.jopt.config.types.GeoAddress.builder().locationId(instance.locationId()).housenumber(instance.housenumber()).streetname(instance.streetname()).city(instance.city()).county(instance.county()).countycode(instance.countycode()).state(instance.state()).statecode(instance.statecode()).country(instance.country()).macrocountry(instance.macrocountry()).countrycode(instance.countrycode())
				.postalcode(instance.postalcode())
				.layer(instance.layer())
				.source(instance.source())
				.accuracy(instance.accuracy())
				.confidence(instance.confidence())
				.label(instance.label())
				.build();
		}

		// Mutable holder that Jackson fills before fromJson converts it. Field auto-detection is
		// switched off, so only the annotated setters bind JSON properties. Each value field is
		// paired with an IsSet flag that tells a property never seen apart from one that was seen.
		[global::IKVM.Attributes.NonNestedInnerClassAttribute("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
		[Obsolete]
		[global::IKVM.Attributes.SourceFileAttribute((string)null)]
		[global::java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		[global::com.fasterxml.jackson.databind.annotation.JsonDeserializeAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;" })]
		[global::com.fasterxml.jackson.annotation.JsonAutoDetectAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect;", "fieldVisibility", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect$Visibility;", "NONE" } })]
		internal sealed class Json : global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractGeoAddress
		{
			// Starts as Optional.empty() from the constructor and is replaced only by
			// setLocationId.
			[global::IKVM.Attributes.Signature("Ljava/util/Optional<Ljava/lang/String;>;")]
			[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal global::java.util.Optional LocationIdValue;

			// Stays false until setLocationId gets a non-null Optional. fromJson reads this flag,
			// not the value, to decide whether locationId is passed on.
			internal bool locationIdIsSet;

			[global::IKVM.Attributes.Signature("Ljava/util/Optional<Ljava/lang/String;>;")]
			[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal global::java.util.Optional HousenumberValue;

			// Set by setHousenumber. False means housenumber never appeared in the input.
			internal bool housenumberIsSet;

			[global::IKVM.Attributes.Signature("Ljava/util/Optional<Ljava/lang/String;>;")]
			[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal global::java.util.Optional StreetnameValue;

			// Set by setStreetname under the same non-null rule.
			internal bool streetnameIsSet;

			[global::IKVM.Attributes.Signature("Ljava/util/Optional<Ljava/lang/String;>;")]
			[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal global::java.util.Optional CityValue;

			// Set by setCity under the same non-null rule.
			internal bool cityIsSet;

			[global::IKVM.Attributes.Signature("Ljava/util/Optional<Ljava/lang/String;>;")]
			[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal global::java.util.Optional CountyValue;

			// Set by setCounty under the same non-null rule.
			internal bool countyIsSet;

			[global::IKVM.Attributes.Signature("Ljava/util/Optional<Ljava/lang/String;>;")]
			[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal global::java.util.Optional CountycodeValue;

			// Set by setCountycode. The hidden schema flag does not affect binding.
			internal bool countycodeIsSet;

			[global::IKVM.Attributes.Signature("Ljava/util/Optional<Ljava/lang/String;>;")]
			[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal global::java.util.Optional StateValue;

			// Set by setState under the same non-null rule.
			internal bool stateIsSet;

			[global::IKVM.Attributes.Signature("Ljava/util/Optional<Ljava/lang/String;>;")]
			[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal global::java.util.Optional StatecodeValue;

			// Set by setStatecode under the same non-null rule.
			internal bool statecodeIsSet;

			[global::IKVM.Attributes.Signature("Ljava/util/Optional<Ljava/lang/String;>;")]
			[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal global::java.util.Optional CountryValue;

			// Set by setCountry under the same non-null rule.
			internal bool countryIsSet;

			[global::IKVM.Attributes.Signature("Ljava/util/Optional<Ljava/lang/String;>;")]
			[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal global::java.util.Optional MacrocountryValue;

			// Set by setMacrocountry under the same non-null rule.
			internal bool macrocountryIsSet;

			[global::IKVM.Attributes.Signature("Ljava/util/Optional<Ljava/lang/String;>;")]
			[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal global::java.util.Optional CountrycodeValue;

			// Set by setCountrycode under the same non-null rule.
			internal bool countrycodeIsSet;

			[global::IKVM.Attributes.Signature("Ljava/util/Optional<Ljava/lang/String;>;")]
			[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal global::java.util.Optional PostalcodeValue;

			// Set by setPostalcode under the same non-null rule.
			internal bool postalcodeIsSet;

			[global::IKVM.Attributes.Signature("Ljava/util/Optional<Ljava/lang/String;>;")]
			[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal global::java.util.Optional LayerValue;

			// Set by setLayer under the same non-null rule.
			internal bool layerIsSet;

			[global::IKVM.Attributes.Signature("Ljava/util/Optional<Ljava/lang/String;>;")]
			[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal global::java.util.Optional SourceValue;

			// Set by setSource under the same non-null rule.
			internal bool sourceIsSet;

			[global::IKVM.Attributes.Signature("Ljava/util/Optional<Ljava/lang/String;>;")]
			[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal global::java.util.Optional AccuracyValue;

			// Set by setAccuracy under the same non-null rule.
			internal bool accuracyIsSet;

			// The only Optional here that holds a Double. fromJson passes it to the Builder's
			// Optional confidence overload.
			[global::IKVM.Attributes.Signature("Ljava/util/Optional<Ljava/lang/Double;>;")]
			[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal global::java.util.Optional ConfidenceValue;

			// Set by setConfidence under the same non-null rule.
			internal bool confidenceIsSet;

			[global::IKVM.Attributes.Signature("Ljava/util/Optional<Ljava/lang/String;>;")]
			[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal global::java.util.Optional LabelValue;

			// Set by setLabel, the last of the flags.
			internal bool labelIsSet;

			// Starts every value as Optional.empty() and leaves every flag false, so a property
			// absent from the input leaves both untouched.
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Json()
			{
				this.LocationIdValue = global::java.util.Optional.empty();
				this.HousenumberValue = global::java.util.Optional.empty();
				this.StreetnameValue = global::java.util.Optional.empty();
				this.CityValue = global::java.util.Optional.empty();
				this.CountyValue = global::java.util.Optional.empty();
				this.CountycodeValue = global::java.util.Optional.empty();
				this.StateValue = global::java.util.Optional.empty();
				this.StatecodeValue = global::java.util.Optional.empty();
				this.CountryValue = global::java.util.Optional.empty();
				this.MacrocountryValue = global::java.util.Optional.empty();
				this.CountrycodeValue = global::java.util.Optional.empty();
				this.PostalcodeValue = global::java.util.Optional.empty();
				this.LayerValue = global::java.util.Optional.empty();
				this.SourceValue = global::java.util.Optional.empty();
				this.AccuracyValue = global::java.util.Optional.empty();
				this.ConfidenceValue = global::java.util.Optional.empty();
				this.LabelValue = global::java.util.Optional.empty();
			}

			// Bound to the JSON property locationId. A null argument stores null and sets the flag
			// to false, so fromJson then skips the attribute as if it were missing. A second call
			// overwrites the first, so the last value wins, unlike the strict Builder.
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)V")]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "locationId" })]
			[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The locationId", "name", "locationId", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "example", "MyLocationId" })]
			public void setLocationId(global::java.util.Optional locationId)
			{
				this.LocationIdValue = locationId;
				this.locationIdIsSet = locationId != null;
			}

			// Bound to housenumber. The last call wins, and null makes fromJson skip it.
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)V")]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "housenumber" })]
			[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The housenumber", "name", "housenumber", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "example", "1" })]
			public void setHousenumber(global::java.util.Optional housenumber)
			{
				this.HousenumberValue = housenumber;
				this.housenumberIsSet = housenumber != null;
			}

			// Bound to streetname with the same last-call-wins rule.
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)V")]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "streetname" })]
			[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The streetname", "name", "streetname", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "example", "Sample-Street" })]
			public void setStreetname(global::java.util.Optional streetname)
			{
				this.StreetnameValue = streetname;
				this.streetnameIsSet = streetname != null;
			}

			// Bound to city. A null argument resets cityIsSet to false even after an earlier
			// non-null call.
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)V")]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "city" })]
			[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The city", "name", "city", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "example", "Exampletown" })]
			public void setCity(global::java.util.Optional city)
			{
				this.CityValue = city;
				this.cityIsSet = city != null;
			}

			// Bound to county.
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)V")]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "county" })]
			[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The county", "name", "county", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "hidden", false })]
			public void setCounty(global::java.util.Optional county)
			{
				this.CountyValue = county;
				this.countyIsSet = county != null;
			}

			// Bound to countycode. It is still read from JSON even though it is hidden from the
			// schema.
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)V")]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "countycode" })]
			[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The county code", "name", "countycode", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "hidden", true, "example", "WO" })]
			public void setCountycode(global::java.util.Optional countycode)
			{
				this.CountycodeValue = countycode;
				this.countycodeIsSet = countycode != null;
			}

			// Bound to state.
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)V")]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "state" })]
			[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The state", "name", "state", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "hidden", false })]
			public void setState(global::java.util.Optional state)
			{
				this.StateValue = state;
				this.stateIsSet = state != null;
			}

			// Bound to statecode.
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)V")]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "statecode" })]
			[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The statecode", "name", "statecode", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "hidden", false })]
			public void setStatecode(global::java.util.Optional statecode)
			{
				this.StatecodeValue = statecode;
				this.statecodeIsSet = statecode != null;
			}

			// Bound to country.
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)V")]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "country" })]
			[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The country", "name", "country", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "hidden", false, "example", "Germany" })]
			public void setCountry(global::java.util.Optional country)
			{
				this.CountryValue = country;
				this.countryIsSet = country != null;
			}

			// Bound to macrocountry.
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)V")]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "macrocountry" })]
			[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The macrocountry", "name", "macrocountry", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "hidden", false, "example", "Berlin" })]
			public void setMacrocountry(global::java.util.Optional macrocountry)
			{
				this.MacrocountryValue = macrocountry;
				this.macrocountryIsSet = macrocountry != null;
			}

			// Bound to countrycode.
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)V")]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "countrycode" })]
			[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The country code (ISO CODE)", "name", "countrycode", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "hidden", false, "example", "DE" })]
			public void setCountrycode(global::java.util.Optional countrycode)
			{
				this.CountrycodeValue = countrycode;
				this.countrycodeIsSet = countrycode != null;
			}

			// Bound to postalcode.
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)V")]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "postalcode" })]
			[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The postalcode", "name", "postalcode", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "example", "12345" })]
			public void setPostalcode(global::java.util.Optional postalcode)
			{
				this.PostalcodeValue = postalcode;
				this.postalcodeIsSet = postalcode != null;
			}

			// Bound to layer.
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)V")]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "layer" })]
			[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The layer", "name", "layer", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "hidden", false })]
			public void setLayer(global::java.util.Optional layer)
			{
				this.LayerValue = layer;
				this.layerIsSet = layer != null;
			}

			// Bound to source.
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)V")]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "source" })]
			[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The source the data was extracted from", "name", "source", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "hidden", false })]
			public void setSource(global::java.util.Optional source)
			{
				this.SourceValue = source;
				this.sourceIsSet = source != null;
			}

			// Bound to accuracy.
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)V")]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "accuracy" })]
			[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The accuracy", "name", "accuracy", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "hidden", false })]
			public void setAccuracy(global::java.util.Optional accuracy)
			{
				this.AccuracyValue = accuracy;
				this.accuracyIsSet = accuracy != null;
			}

			// Bound to confidence. The value lands in ConfidenceValue, which fromJson hands to the
			// Builder's Optional confidence overload.
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)V")]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "confidence" })]
			[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "This is a general score computed to calculate how likely result is what was asked for. It's meant to be a combination of all the information available to Pelias. It's not super sophisticated, and results may not be sorted in confidence-score order. In that case results returned first should be trusted more. Confidence scores are floating point numbers ranging from '0.0' to '1.0'.", "name", "confidence", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "example", "1.0" })]
			public void setConfidence(global::java.util.Optional confidence)
			{
				this.ConfidenceValue = confidence;
				this.confidenceIsSet = confidence != null;
			}

			// Bound to label.
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)V")]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "label" })]
			[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The label", "name", "label", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "hidden", false })]
			public void setLabel(global::java.util.Optional label)
			{
				this.LabelValue = label;
				this.labelIsSet = label != null;
			}

			// Reading values back from the holder is not supported: this accessor and every other
			// one below throws UnsupportedOperationException, so the holder can only be filled by
			// its setters and passed to fromJson.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
			public override global::java.util.Optional locationId()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			// Throws UnsupportedOperationException, like every holder accessor.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
			public override global::java.util.Optional housenumber()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			// Throws UnsupportedOperationException, like every holder accessor.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
			public override global::java.util.Optional streetname()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			// JsonIgnore keeps Jackson from treating street as a property of the holder, so JSON
			// input never sets it.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
			[global::com.fasterxml.jackson.annotation.JsonIgnoreAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonIgnore;" })]
			public override global::java.util.Optional street()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			// Throws UnsupportedOperationException, like every holder accessor.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
			public override global::java.util.Optional city()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			// Throws UnsupportedOperationException, like every holder accessor.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
			public override global::java.util.Optional county()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			// Throws UnsupportedOperationException, like every holder accessor.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
			public override global::java.util.Optional countycode()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			// Throws UnsupportedOperationException, like every holder accessor.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
			public override global::java.util.Optional state()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			// Throws UnsupportedOperationException, like every holder accessor.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
			public override global::java.util.Optional statecode()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			// Throws UnsupportedOperationException, like every holder accessor.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
			public override global::java.util.Optional country()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			// Throws UnsupportedOperationException, like every holder accessor.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
			public override global::java.util.Optional macrocountry()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			// Throws UnsupportedOperationException, like every holder accessor.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
			public override global::java.util.Optional countrycode()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			// Throws UnsupportedOperationException, like every holder accessor.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
			public override global::java.util.Optional postalcode()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			// Throws UnsupportedOperationException, like every holder accessor.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
			public override global::java.util.Optional layer()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			// Throws UnsupportedOperationException, like every holder accessor.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
			public override global::java.util.Optional source()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			// Throws UnsupportedOperationException, like every holder accessor.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
			public override global::java.util.Optional accuracy()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			// Throws UnsupportedOperationException, like every holder accessor.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/Double;>;")]
			public override global::java.util.Optional confidence()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			// Throws UnsupportedOperationException; it is the last of the holder's accessors.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
			public override global::java.util.Optional label()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}
		}

		// Strict builder: each attribute may be set once, and a second setter call for it throws
		// IllegalStateException, even if the first call set an empty Optional. build() checks no
		// bits, so any subset of attributes, including none, is accepted and unset ones stay null.
		// Values are kept after build(), so calling build() twice gives two equal instances.
		[global::IKVM.Attributes.SourceFileAttribute((string)null)]
		public sealed class Builder : global::java.lang.Object
		{
			/// <summary>
			/// One bit per attribute, as powers of two from 1 (bit 0) up to 65536 (bit 16), so all
			/// seventeen flags fit in optBits without overlap. The setters use the same literal
			/// values.
			/// </summary>
			private const long OPT_BIT_LOCATION_ID = 1L;

			private const long OPT_BIT_HOUSENUMBER = 2L;

			private const long OPT_BIT_STREETNAME = 4L;

			/// <summary>
			/// City is bit 3, so 8. Both city overloads share it, so using one blocks the other.
			/// </summary>
			private const long OPT_BIT_CITY = 8L;

			private const long OPT_BIT_COUNTY = 16L;

			private const long OPT_BIT_COUNTYCODE = 32L;

			private const long OPT_BIT_STATE = 64L;

			private const long OPT_BIT_STATECODE = 128L;

			private const long OPT_BIT_COUNTRY = 256L;

			private const long OPT_BIT_MACROCOUNTRY = 512L;

			private const long OPT_BIT_COUNTRYCODE = 1024L;

			private const long OPT_BIT_POSTALCODE = 2048L;

			private const long OPT_BIT_LAYER = 4096L;

			private const long OPT_BIT_SOURCE = 8192L;

			private const long OPT_BIT_ACCURACY = 16384L;

			/// <summary>
			/// Confidence is bit 15, 32768. The double and Optional confidence setters share it.
			/// </summary>
			private const long OPT_BIT_CONFIDENCE = 32768L;

			/// <summary>
			/// Label is the highest bit in use, 1 &lt;&lt; 16.
			/// </summary>
			private const long OPT_BIT_LABEL = 65536L;

			/// <summary>
			/// Records which attributes were set, not whether their value is null. For example,
			/// city then country gives 8 | 256 = 264, and cityIsSet() tests 264 &amp; 8 = 8, which
			/// is non-zero.
			/// </summary>
			private long optBits;

			/// <summary>
			/// Null both when unset and when set to an empty Optional. Only optBits tells those
			/// cases apart, and build() passes null through either way.
			/// </summary>
			[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private global::System.String locationIdValue;

			[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private global::System.String housenumberValue;

			[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private global::System.String streetnameValue;

			[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private global::System.String cityValue;

			[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private global::System.String countyValue;

			[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private global::System.String countycodeValue;

			[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private global::System.String stateValue;

			[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private global::System.String statecodeValue;

			[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private global::System.String countryValue;

			[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private global::System.String macrocountryValue;

			[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private global::System.String countrycodeValue;

			[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private global::System.String postalcodeValue;

			[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private global::System.String layerValue;

			[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private global::System.String sourceValue;

			[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private global::System.String accuracyValue;

			/// <summary>
			/// Boxed so that null can mean no confidence. confidence(double) always stores a
			/// non-null value.
			/// </summary>
			[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private global::java.lang.Double confidenceValue;

			[global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private global::System.String labelValue;

			/// <summary>
			/// Lets the outer builder() reach the private no-argument constructor. The marker is
			/// ignored.
			/// </summary>
			[Modifiers(global::IKVM.Attributes.Modifiers.Synthetic)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Builder(global::com.draravan.jopt.config.types.GeoAddress.ConstructorMarker _0)
				: this()
			{
			}

			/// <summary>
			/// Checks the bit before touching any state, so a rejected second call leaves the
			/// builder as it was. An empty Optional stores null but still sets bit 16384, so a
			/// later accuracy("x") on the same builder throws.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress$Builder;")]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "accuracy" })]
			public global::com.draravan.jopt.config.types.GeoAddress.Builder accuracy(global::java.util.Optional accuracy)
			{
				checkNotIsSet(this.accuracyIsSet(), "accuracy");
				this.accuracyValue = ((global::System.String)accuracy.orElse((global::System.Object)null));
				this.optBits |= 16384L;
				return this;
			}

			/// <summary>
			/// Passes the current values to the marker constructor, which forwards to the canonical
			/// one that also derives street. Nothing is reset afterwards, so the builder keeps
			/// producing equal instances, and none of its attributes can be changed from then on.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.GeoAddress build()
			{
				return new global::com.draravan.jopt.config.types.GeoAddress(this.locationIdValue, this.housenumberValue, this.streetnameValue, this.cityValue, this.countyValue, this.countycodeValue, this.stateValue, this.statecodeValue, this.countryValue, this.macrocountryValue, this.countrycodeValue, this.postalcodeValue, this.layerValue, this.sourceValue, this.accuracyValue, this.confidenceValue, this.labelValue, null);
			}

			/// <summary>
			/// For example, city(Optional.of("Exampletown")) followed by city(Optional.empty())
			/// throws, with a message ending in "already set: city".
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress$Builder;")]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "city" })]
			public global::com.draravan.jopt.config.types.GeoAddress.Builder city(global::java.util.Optional city)
			{
				checkNotIsSet(this.cityIsSet(), "city");
				this.cityValue = ((global::System.String)city.orElse((global::System.Object)null));
				this.optBits |= 8L;
				return this;
			}

			/// <summary>
			/// An empty Optional leaves confidence null yet sets bit 32768, so confidence(0.5)
			/// afterwards throws.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/Double;>;)Lcom/draravan/jopt/config/types/GeoAddress$Builder;")]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "confidence" })]
			public global::com.draravan.jopt.config.types.GeoAddress.Builder confidence(global::java.util.Optional confidence)
			{
				checkNotIsSet(this.confidenceIsSet(), "confidence");
				this.confidenceValue = (global::java.lang.Double)((global::java.lang.Double)confidence.orElse((global::System.Object)null));
				this.optBits |= 32768L;
				return this;
			}

			/// <summary>
			/// A present value is stored and an empty one gives null. Either way the country bit is
			/// set.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress$Builder;")]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "country" })]
			public global::com.draravan.jopt.config.types.GeoAddress.Builder country(global::java.util.Optional country)
			{
				checkNotIsSet(this.countryIsSet(), "country");
				this.countryValue = ((global::System.String)country.orElse((global::System.Object)null));
				this.optBits |= 256L;
				return this;
			}

			/// <summary>
			/// Same one-shot rule for countrycode, bit 1024.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress$Builder;")]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "countrycode" })]
			public global::com.draravan.jopt.config.types.GeoAddress.Builder countrycode(global::java.util.Optional countrycode)
			{
				checkNotIsSet(this.countrycodeIsSet(), "countrycode");
				this.countrycodeValue = ((global::System.String)countrycode.orElse((global::System.Object)null));
				this.optBits |= 1024L;
				return this;
			}

			/// <summary>
			/// Same one-shot rule for county, bit 16.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress$Builder;")]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "county" })]
			public global::com.draravan.jopt.config.types.GeoAddress.Builder county(global::java.util.Optional county)
			{
				checkNotIsSet(this.countyIsSet(), "county");
				this.countyValue = ((global::System.String)county.orElse((global::System.Object)null));
				this.optBits |= 16L;
				return this;
			}

			/// <summary>
			/// Same one-shot rule for countycode, bit 32.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress$Builder;")]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "countycode" })]
			public global::com.draravan.jopt.config.types.GeoAddress.Builder countycode(global::java.util.Optional countycode)
			{
				checkNotIsSet(this.countycodeIsSet(), "countycode");
				this.countycodeValue = ((global::System.String)countycode.orElse((global::System.Object)null));
				this.optBits |= 32L;
				return this;
			}

			/// <summary>
			/// Same one-shot rule for housenumber, bit 2.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress$Builder;")]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "housenumber" })]
			public global::com.draravan.jopt.config.types.GeoAddress.Builder housenumber(global::java.util.Optional housenumber)
			{
				checkNotIsSet(this.housenumberIsSet(), "housenumber");
				this.housenumberValue = ((global::System.String)housenumber.orElse((global::System.Object)null));
				this.optBits |= 2L;
				return this;
			}

			/// <summary>
			/// Same one-shot rule for label, bit 65536.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress$Builder;")]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "label" })]
			public global::com.draravan.jopt.config.types.GeoAddress.Builder label(global::java.util.Optional label)
			{
				checkNotIsSet(this.labelIsSet(), "label");
				this.labelValue = ((global::System.String)label.orElse((global::System.Object)null));
				this.optBits |= 65536L;
				return this;
			}

			/// <summary>
			/// Same one-shot rule for layer, bit 4096.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress$Builder;")]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "layer" })]
			public global::com.draravan.jopt.config.types.GeoAddress.Builder layer(global::java.util.Optional layer)
			{
				checkNotIsSet(this.layerIsSet(), "layer");
				this.layerValue = ((global::System.String)layer.orElse((global::System.Object)null));
				this.optBits |= 4096L;
				return this;
			}

			/// <summary>
			/// Same one-shot rule for locationId, bit 1. copyOf and fromJson use this Optional
			/// overload.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress$Builder;")]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "locationId" })]
			public global::com.draravan.jopt.config.types.GeoAddress.Builder locationId(global::java.util.Optional locationId)
			{
				checkNotIsSet(this.locationIdIsSet(), "locationId");
				this.locationIdValue = ((global::System.String)locationId.orElse((global::System.Object)null));
				this.optBits |= 1L;
				return this;
			}

			/// <summary>
			/// Same one-shot rule for macrocountry, bit 512.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress$Builder;")]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "macrocountry" })]
			public global::com.draravan.jopt.config.types.GeoAddress.Builder macrocountry(global::java.util.Optional macrocountry)
			{
				checkNotIsSet(this.macrocountryIsSet(), "macrocountry");
				this.macrocountryValue = ((global::System.String)macrocountry.orElse((global::System.Object)null));
				this.optBits |= 512L;
				return this;
			}

			/// <summary>
			/// Same one-shot rule for postalcode, bit 2048.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress$Builder;")]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "postalcode" })]
			public global::com.draravan.jopt.config.types.GeoAddress.Builder postalcode(global::java.util.Optional postalcode)
			{
				checkNotIsSet(this.postalcodeIsSet(), "postalcode");
				this.postalcodeValue = ((global::System.String)postalcode.orElse((global::System.Object)null));
				this.optBits |= 2048L;
				return this;
			}

			/// <summary>
			/// Same one-shot rule for source, bit 8192.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress$Builder;")]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "source" })]
			public global::com.draravan.jopt.config.types.GeoAddress.Builder source(global::java.util.Optional source)
			{
				checkNotIsSet(this.sourceIsSet(), "source");
				this.sourceValue = ((global::System.String)source.orElse((global::System.Object)null));
				this.optBits |= 8192L;
				return this;
			}

			/// <summary>
			/// Same one-shot rule for state, bit 64.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress$Builder;")]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "state" })]
			public global::com.draravan.jopt.config.types.GeoAddress.Builder state(global::java.util.Optional state)
			{
				checkNotIsSet(this.stateIsSet(), "state");
				this.stateValue = ((global::System.String)state.orElse((global::System.Object)null));
				this.optBits |= 64L;
				return this;
			}

			/// <summary>
			/// Same one-shot rule for statecode, bit 128.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress$Builder;")]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "statecode" })]
			public global::com.draravan.jopt.config.types.GeoAddress.Builder statecode(global::java.util.Optional statecode)
			{
				checkNotIsSet(this.statecodeIsSet(), "statecode");
				this.statecodeValue = ((global::System.String)statecode.orElse((global::System.Object)null));
				this.optBits |= 128L;
				return this;
			}

			/// <summary>
			/// Same one-shot rule for streetname, bit 4.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoAddress$Builder;")]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "streetname" })]
			public global::com.draravan.jopt.config.types.GeoAddress.Builder streetname(global::java.util.Optional streetname)
			{
				checkNotIsSet(this.streetnameIsSet(), "streetname");
				this.streetnameValue = ((global::System.String)streetname.orElse((global::System.Object)null));
				this.optBits |= 4L;
				return this;
			}

			/// <summary>
			/// Leaves optBits at 0 and every value null, the empty starting state.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private Builder()
			{
			}

			/// <summary>
			/// Tests bit 16384 of optBits. Each IsSet helper below does the same with its own bit.
			/// </summary>
			private bool accuracyIsSet()
			{
				return (this.optBits & 16384L) != 0L;
			}

			/// <summary>
			/// Shared guard that every setter calls first, so a setter that throws here has changed
			/// nothing.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private static void checkNotIsSet(bool isSet, string name)
			{
				if (isSet)
				{
					// The message ends with the attribute name, for example "Builder of GeoAddress
					// is strict, attribute is already set: city".
					global::System.String text = global::java.lang.String.instancehelper_concat("Builder of GeoAddress is strict, attribute is already set: ", name);
					throw new global::java.lang.IllegalStateException(text);
				}
			}

			/// <summary>
			/// True once either city overload has run, even with an empty Optional.
			/// </summary>
			private bool cityIsSet()
			{
				return (this.optBits & 8L) != 0L;
			}

			/// <summary>
			/// True after confidence(double) or confidence(Optional), whichever came first.
			/// </summary>
			private bool confidenceIsSet()
			{
				return (this.optBits & 32768L) != 0L;
			}

			/// <summary>
			/// Tests 256.
			/// </summary>
			private bool countryIsSet()
			{
				return (this.optBits & 256L) != 0L;
			}

			/// <summary>
			/// Tests 1024.
			/// </summary>
			private bool countrycodeIsSet()
			{
				return (this.optBits & 1024L) != 0L;
			}

			/// <summary>
			/// Tests 16.
			/// </summary>
			private bool countyIsSet()
			{
				return (this.optBits & 16L) != 0L;
			}

			/// <summary>
			/// Tests 32.
			/// </summary>
			private bool countycodeIsSet()
			{
				return (this.optBits & 32L) != 0L;
			}

			/// <summary>
			/// Tests 2.
			/// </summary>
			private bool housenumberIsSet()
			{
				return (this.optBits & 2L) != 0L;
			}

			/// <summary>
			/// Tests 65536.
			/// </summary>
			private bool labelIsSet()
			{
				return (this.optBits & 65536L) != 0L;
			}

			/// <summary>
			/// Tests 4096.
			/// </summary>
			private bool layerIsSet()
			{
				return (this.optBits & 4096L) != 0L;
			}

			/// <summary>
			/// Tests 1. For example, optBits of 3 (locationId and housenumber set) gives 3 &amp; 1
			/// = 1, which is true.
			/// </summary>
			private bool locationIdIsSet()
			{
				return (this.optBits & 1L) != 0L;
			}

			/// <summary>
			/// Tests 512.
			/// </summary>
			private bool macrocountryIsSet()
			{
				return (this.optBits & 512L) != 0L;
			}

			/// <summary>
			/// Tests 2048.
			/// </summary>
			private bool postalcodeIsSet()
			{
				return (this.optBits & 2048L) != 0L;
			}

			/// <summary>
			/// Tests 8192.
			/// </summary>
			private bool sourceIsSet()
			{
				return (this.optBits & 8192L) != 0L;
			}

			/// <summary>
			/// Tests 64.
			/// </summary>
			private bool stateIsSet()
			{
				return (this.optBits & 64L) != 0L;
			}

			/// <summary>
			/// Tests 128.
			/// </summary>
			private bool statecodeIsSet()
			{
				return (this.optBits & 128L) != 0L;
			}

			/// <summary>
			/// Tests 4.
			/// </summary>
			private bool streetnameIsSet()
			{
				return (this.optBits & 4L) != 0L;
			}

			/// <summary>
			/// String overload. The bit check runs first, so a second call throws
			/// IllegalStateException even when passed null. On a first call, null throws
			/// NullPointerException before the field or bit is written, so the attribute can still
			/// be set afterwards.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.GeoAddress.Builder locationId(string str)
			{
				checkNotIsSet(this.locationIdIsSet(), "locationId");
				this.locationIdValue = (string)global::java.util.Objects.requireNonNull((object)str, "locationId");
				this.optBits |= 1L;
				return this;
			}

			/// <summary>
			/// Same order for housenumber: the once-only check first, then the null check, then the
			/// value and bit 2.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.GeoAddress.Builder housenumber(string str)
			{
				checkNotIsSet(this.housenumberIsSet(), "housenumber");
				this.housenumberValue = (string)global::java.util.Objects.requireNonNull((object)str, "housenumber");
				this.optBits |= 2L;
				return this;
			}

			/// <summary>
			/// Requires a non-null street name. On success it sets bit 4.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.GeoAddress.Builder streetname(string str)
			{
				checkNotIsSet(this.streetnameIsSet(), "streetname");
				this.streetnameValue = (string)global::java.util.Objects.requireNonNull((object)str, "streetname");
				this.optBits |= 4L;
				return this;
			}

			/// <summary>
			/// Requires a non-null city. On success it sets bit 8.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.GeoAddress.Builder city(string str)
			{
				checkNotIsSet(this.cityIsSet(), "city");
				this.cityValue = (string)global::java.util.Objects.requireNonNull((object)str, "city");
				this.optBits |= 8L;
				return this;
			}

			/// <summary>
			/// Requires a non-null county. On success it sets bit 16.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.GeoAddress.Builder county(string str)
			{
				checkNotIsSet(this.countyIsSet(), "county");
				this.countyValue = (string)global::java.util.Objects.requireNonNull((object)str, "county");
				this.optBits |= 16L;
				return this;
			}

			/// <summary>
			/// Requires a non-null countycode. On success it sets bit 32.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.GeoAddress.Builder countycode(string str)
			{
				checkNotIsSet(this.countycodeIsSet(), "countycode");
				this.countycodeValue = (string)global::java.util.Objects.requireNonNull((object)str, "countycode");
				this.optBits |= 32L;
				return this;
			}

			/// <summary>
			/// Requires a non-null state. On success it sets bit 64.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.GeoAddress.Builder state(string str)
			{
				checkNotIsSet(this.stateIsSet(), "state");
				this.stateValue = (string)global::java.util.Objects.requireNonNull((object)str, "state");
				this.optBits |= 64L;
				return this;
			}

			/// <summary>
			/// Requires a non-null statecode. On success it sets bit 128.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.GeoAddress.Builder statecode(string str)
			{
				checkNotIsSet(this.statecodeIsSet(), "statecode");
				this.statecodeValue = (string)global::java.util.Objects.requireNonNull((object)str, "statecode");
				this.optBits |= 128L;
				return this;
			}

			/// <summary>
			/// Requires a non-null country. On success it sets bit 256.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.GeoAddress.Builder country(string str)
			{
				checkNotIsSet(this.countryIsSet(), "country");
				this.countryValue = (string)global::java.util.Objects.requireNonNull((object)str, "country");
				this.optBits |= 256L;
				return this;
			}

			/// <summary>
			/// Requires a non-null macrocountry. On success it sets bit 512.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.GeoAddress.Builder macrocountry(string str)
			{
				checkNotIsSet(this.macrocountryIsSet(), "macrocountry");
				this.macrocountryValue = (string)global::java.util.Objects.requireNonNull((object)str, "macrocountry");
				this.optBits |= 512L;
				return this;
			}

			/// <summary>
			/// Requires a non-null countrycode. On success it sets bit 1024.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.GeoAddress.Builder countrycode(string str)
			{
				checkNotIsSet(this.countrycodeIsSet(), "countrycode");
				this.countrycodeValue = (string)global::java.util.Objects.requireNonNull((object)str, "countrycode");
				this.optBits |= 1024L;
				return this;
			}

			/// <summary>
			/// Requires a non-null postal code. On success it sets bit 2048.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.GeoAddress.Builder postalcode(string str)
			{
				checkNotIsSet(this.postalcodeIsSet(), "postalcode");
				this.postalcodeValue = (string)global::java.util.Objects.requireNonNull((object)str, "postalcode");
				this.optBits |= 2048L;
				return this;
			}

			/// <summary>
			/// Requires a non-null layer. On success it sets bit 4096.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.GeoAddress.Builder layer(string str)
			{
				checkNotIsSet(this.layerIsSet(), "layer");
				this.layerValue = (string)global::java.util.Objects.requireNonNull((object)str, "layer");
				this.optBits |= 4096L;
				return this;
			}

			/// <summary>
			/// Requires a non-null source. On success it sets bit 8192.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.GeoAddress.Builder source(string str)
			{
				checkNotIsSet(this.sourceIsSet(), "source");
				this.sourceValue = (string)global::java.util.Objects.requireNonNull((object)str, "source");
				this.optBits |= 8192L;
				return this;
			}

			/// <summary>
			/// Requires a non-null accuracy. On success it sets bit 16384.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.GeoAddress.Builder accuracy(string str)
			{
				checkNotIsSet(this.accuracyIsSet(), "accuracy");
				this.accuracyValue = (string)global::java.util.Objects.requireNonNull((object)str, "accuracy");
				this.optBits |= 16384L;
				return this;
			}

			/// <summary>
			/// Takes a primitive double, so no null check is needed. It boxes with Double.valueOf
			/// and checks no range, so NaN or 2.0 is accepted.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.GeoAddress.Builder confidence(double d)
			{
				checkNotIsSet(this.confidenceIsSet(), "confidence");
				this.confidenceValue = global::java.lang.Double.valueOf(d);
				this.optBits |= 32768L;
				return this;
			}

			/// <summary>
			/// Requires a non-null label. On success it sets bit 65536, the last one.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.GeoAddress.Builder label(string str)
			{
				checkNotIsSet(this.labelIsSet(), "label");
				this.labelValue = (string)global::java.util.Objects.requireNonNull((object)str, "label");
				this.optBits |= 65536L;
				return this;
			}
		}

		// Every use in this class passes null for it. It exists only as a parameter type that
		// gives the Builder-facing constructors distinct signatures.
		[global::IKVM.Attributes.SourceFileAttribute((string)null)]
		[Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Super)]
		internal class ConstructorMarker : global::java.lang.Object
		{
			internal ConstructorMarker()
			{
			}
		}
	}
}
