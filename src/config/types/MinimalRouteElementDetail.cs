/*
 * Holds one immutable record of how a visitor serves a node element: the element and visitor ids,
 * the arrival and departure instants, the service duration, a time zone and an optional index into
 * the visitor's working hours. Instances arise in three ways. The staged Builder's interfaces
 * force the six required values in a fixed order before build. The static of factory null-checks
 * those six values and takes the inherited default index. Jackson fills a mutable Json holder
 * through its setters and passes it to fromJson, which replays whatever is present into a Builder.
 * The with methods return changed copies, and equals and hashCode both cover all seven values.
 */
namespace com.draravan.jopt.config.types {
	
	
	/// <summary>
	/// Sealed value type whose seven fields are each assigned once, in a constructor; every change
	/// goes through a with method that returns a new instance. The Jackson annotations on the
	/// accessors below fix the JSON property names for writing, and the class-level
	/// JsonIgnoreProperties setting makes reading skip unknown JSON properties instead of failing
	/// on them.
	/// </summary>
	[global::IKVM.Attributes.NonNestedInnerClassAttribute("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
	[global::IKVM.Attributes.SourceFileAttribute(null)]
	[global::javax.annotation.ParametersAreNonnullByDefaultAttribute(new object[] {
			((byte)(64)), 
			"Ljavax/annotation/ParametersAreNonnullByDefault;"})]
	[global::javax.annotation.CheckReturnValueAttribute(new object[] {
			((byte)(64)), 
			"Ljavax/annotation/CheckReturnValue;"})]
	[global::com.fasterxml.jackson.annotation.JsonIgnorePropertiesAttribute(new object[] {
			((byte)(64)), 
			"Lcom/fasterxml/jackson/annotation/JsonIgnoreProperties;", 
			"ignoreUnknown", 
			true})]
	[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] {
			((byte)(64)), 
			"Lio/swagger/v3/oas/annotations/media/Schema;", 
			"description", 
			"The MinimalRouteElementDetail describes the solution for a certain node element."})]
	public sealed class MinimalRouteElementDetail : global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractMinimalRouteElementDetail {
		
		// Element id; the builder and of paths reject null here, and equals and with compare it by
		// string value rather than by reference.
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private string elementIdValue;
		
		// Arrival instant; never null on the builder and of paths, and compared with
		// Instant.equals in equalTo.
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::java.time.Instant arrivalTimeValue;
		
		// Service duration; unlike the instants, it is written to JSON in string shape, as the
		// annotations on its accessor require.
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::java.time.Duration durationTimeValue;
		
		// Departure instant; no ordering against arrivalTimeValue or durationTimeValue is checked
		// anywhere in this type, so any pair of instants is accepted.
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::java.time.Instant departureTimeValue;
		
		// Time zone of the record; compared with ZoneId.equals, so two zones count as equal only
		// when ZoneId.equals says so, not merely when they cover the same offset.
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::java.time.ZoneId zoneIdValue;
		
		// Visitor id; handled like elementIdValue, with a null check on entry and comparison by
		// string value.
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private string visitorIdValue;
		
		// Index into the visitor's working hours. Because it is a plain int with no null state,
		// the constructors store what the base class's choosenWorkingHoursIndex returns whenever
		// no index was supplied, instead of leaving 0.
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::System.Int32 choosenWorkingHoursIndexValue;
		
		// Each accessor returns its stored field unchanged. The JsonProperty annotation sets the
		// key used when this object is written, and the schema annotation feeds the API
		// description with the property's required mode and an example value.
		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
				((byte)(64)), 
				"Lcom/fasterxml/jackson/annotation/JsonProperty;", 
				"value", 
				"arrivalTime"})]
		[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] {
				((byte)(64)), 
				"Lio/swagger/v3/oas/annotations/media/Schema;", 
				"description", 
				"The arrivalTime defines the time when a vistior (Resource) arrives at a node. It is possible that a Visitior needs to idle at the node until a node opens.", 
				"name", 
				"arrivalTime", 
				"requiredMode", 
				new object[] {
						((byte)(101)), 
						"Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", 
						"REQUIRED"}, 
				"example", 
				"2020-03-06T07:00:00Z"})]
		public override global::java.time.Instant arrivalTime() {
			return this.arrivalTimeValue;
		}
		
		// Always present in written JSON, even if never set explicitly; in that case it holds the
		// inherited default. The schema marks only this property as not required, which matches
		// the Builder treating it as optional.
		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
				((byte)(64)), 
				"Lcom/fasterxml/jackson/annotation/JsonProperty;", 
				"value", 
				"choosenWorkingHoursIndex"})]
		[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] {
				((byte)(64)), 
				"Lio/swagger/v3/oas/annotations/media/Schema;", 
				"description", 
				"Each visitor can have a list of workingHours. The choosenWorkingHoursIndex is the index of the Visitors workingHour in which the element is visited.", 
				"name", 
				"choosenWorkingHoursIndex", 
				"requiredMode", 
				new object[] {
						((byte)(101)), 
						"Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", 
						"NOT_REQUIRED"}, 
				"example", 
				"1"})]
		public override int choosenWorkingHoursIndex() {
			return this.choosenWorkingHoursIndexValue;
		}
		
		// Returns the departure instant exactly as the builder, of, or withDepartureTime stored
		// it; no ordering against the arrival instant is applied.
		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
				((byte)(64)), 
				"Lcom/fasterxml/jackson/annotation/JsonProperty;", 
				"value", 
				"departureTime"})]
		[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] {
				((byte)(64)), 
				"Lio/swagger/v3/oas/annotations/media/Schema;", 
				"description", 
				"The departureTime defines the time a resource is leaving a node.", 
				"name", 
				"departureTime", 
				"requiredMode", 
				new object[] {
						((byte)(101)), 
						"Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", 
						"REQUIRED"}, 
				"example", 
				"2020-03-06T10:00:00Z"})]
		public override global::java.time.Instant departureTime() {
			return this.departureTimeValue;
		}
		
		// The JsonFormat shape STRING makes Jackson write the Duration as text rather than as a
		// number, and the schema's implementation entry documents the property as a string to
		// match.
		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
				((byte)(64)), 
				"Lcom/fasterxml/jackson/annotation/JsonProperty;", 
				"value", 
				"durationTime"})]
		[global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] {
				((byte)(64)), 
				"Lcom/fasterxml/jackson/annotation/JsonFormat;", 
				"shape", 
				new object[] {
						((byte)(101)), 
						"Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", 
						"STRING"}})]
		[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] {
				((byte)(64)), 
				"Lio/swagger/v3/oas/annotations/media/Schema;", 
				"description", 
				"The durationTime defines how long a node is serverd by a Visitor.", 
				"name", 
				"durationTime", 
				"implementation", 
				new object[] {
						((byte)(99)), 
						"Ljava/lang/String, IKVM/OpenJDK/Core, Version=8/1/5717/0, Culture=neutral, P" +
						"ublicKeyToken=13235d27fcbfff58;"}, 
				"example", 
				"PT120M", 
				"requiredMode", 
				new object[] {
						((byte)(101)), 
						"Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", 
						"REQUIRED"}})]
		public override global::java.time.Duration durationTime() {
			return this.durationTimeValue;
		}
		
		// Returns the element id; the value is never null for instances created through the
		// builder, of or the with methods.
		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
				((byte)(64)), 
				"Lcom/fasterxml/jackson/annotation/JsonProperty;", 
				"value", 
				"elementId"})]
		[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] {
				((byte)(64)), 
				"Lio/swagger/v3/oas/annotations/media/Schema;", 
				"description", 
				"The elementId that the detail item belongs to.", 
				"name", 
				"elementId", 
				"requiredMode", 
				new object[] {
						((byte)(101)), 
						"Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", 
						"REQUIRED"}, 
				"example", 
				"Customer-A"})]
		public override string elementId() {
			return this.elementIdValue;
		}
		
		// Returns the visitor id, which takes part in equals, hashCode and toString like every
		// other field.
		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
				((byte)(64)), 
				"Lcom/fasterxml/jackson/annotation/JsonProperty;", 
				"value", 
				"visitorId"})]
		[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] {
				((byte)(64)), 
				"Lio/swagger/v3/oas/annotations/media/Schema;", 
				"description", 
				"The visitorId. The id of the Visitor serving the element.", 
				"name", 
				"visitorId", 
				"requiredMode", 
				new object[] {
						((byte)(101)), 
						"Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", 
						"REQUIRED"}, 
				"example", 
				"Mira"})]
		public override string visitorId() {
			return this.visitorIdValue;
		}
		
		// The schema documents the zone as a string, with a zone name as its example, although the
		// Java type is ZoneId.
		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
				((byte)(64)), 
				"Lcom/fasterxml/jackson/annotation/JsonProperty;", 
				"value", 
				"zoneId"})]
		[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] {
				((byte)(64)), 
				"Lio/swagger/v3/oas/annotations/media/Schema;", 
				"description", 
				"The zoneId of detail", 
				"name", 
				"zoneId", 
				"implementation", 
				new object[] {
						((byte)(99)), 
						"Ljava/lang/String, IKVM/OpenJDK/Core, Version=8/1/5717/0, Culture=neutral, P" +
						"ublicKeyToken=13235d27fcbfff58;"}, 
				"example", 
				"UTC", 
				"requiredMode", 
				new object[] {
						((byte)(101)), 
						"Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", 
						"REQUIRED"}})]
		public override global::java.time.ZoneId zoneId() {
			return this.zoneIdValue;
		}
		
		// Builder-based constructor, reached only from Builder.build through the marker overload.
		// It reads the values through the Builder's static accessors because those fields are
		// private to the nested type and the outer type cannot reach them directly. No null checks
		// are needed here: build first requires every required bit to be cleared, and each setter
		// rejected null before clearing its bit.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private MinimalRouteElementDetail(global::com.draravan.jopt.config.types.MinimalRouteElementDetail.Builder builder) {
			this.elementIdValue = global::com.draravan.jopt.config.types.MinimalRouteElementDetail.Builder.GetElementIdValue(builder);
			this.arrivalTimeValue = global::com.draravan.jopt.config.types.MinimalRouteElementDetail.Builder.GetArrivalTimeValue(builder);
			this.durationTimeValue = global::com.draravan.jopt.config.types.MinimalRouteElementDetail.Builder.GetDurationTimeValue(builder);
			this.departureTimeValue = global::com.draravan.jopt.config.types.MinimalRouteElementDetail.Builder.GetDepartureTimeValue(builder);
			this.zoneIdValue = global::com.draravan.jopt.config.types.MinimalRouteElementDetail.Builder.GetZoneIdValue(builder);
			this.visitorIdValue = global::com.draravan.jopt.config.types.MinimalRouteElementDetail.Builder.GetVisitorIdValue(builder);
			// Calling base.choosenWorkingHoursIndex picks the inherited default non-virtually.
			// Calling this type's own override here would only return the field, which is still 0
			// during construction. For example, a builder with no index stored (optBits 0) gets
			// the base value, while one given 2 keeps 2.
			this.choosenWorkingHoursIndexValue = !global::com.draravan.jopt.config.types.MinimalRouteElementDetail.Builder.IsChoosenWorkingHoursIndexSet(builder) ? base.choosenWorkingHoursIndex() : global::com.draravan.jopt.config.types.MinimalRouteElementDetail.Builder.GetChoosenWorkingHoursIndexValue(builder);
		}
		
		// Constructor behind of(). Each of the six references goes through Objects.requireNonNull
		// with its property name, in parameter order, so the first null argument throws
		// NullPointerException naming that property and the later arguments are never checked. The
		// index always takes the inherited default.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private MinimalRouteElementDetail(string elementId, global::java.time.Instant arrivalTime, global::java.time.Duration durationTime, global::java.time.Instant departureTime, global::java.time.ZoneId zoneId, string visitorId) {
			this.elementIdValue = (string)(object)global::java.util.Objects.requireNonNull((object)elementId, "elementId");
			this.arrivalTimeValue = (global::java.time.Instant)(object)global::java.util.Objects.requireNonNull((object)arrivalTime, "arrivalTime");
			this.durationTimeValue = (global::java.time.Duration)(object)global::java.util.Objects.requireNonNull((object)durationTime, "durationTime");
			this.departureTimeValue = (global::java.time.Instant)(object)global::java.util.Objects.requireNonNull((object)departureTime, "departureTime");
			this.zoneIdValue = (global::java.time.ZoneId)(object)global::java.util.Objects.requireNonNull((object)zoneId, "zoneId");
			this.visitorIdValue = (string)(object)global::java.util.Objects.requireNonNull((object)visitorId, "visitorId");
			this.choosenWorkingHoursIndexValue = base.choosenWorkingHoursIndex();
		}
		
		// Copy constructor used only by the with methods. It performs no checks and relies on each
		// caller having validated the one value it changes, with the other six taken from an
		// existing instance.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private MinimalRouteElementDetail(string elementId, global::java.time.Instant arrivalTime, global::java.time.Duration durationTime, global::java.time.Instant departureTime, global::java.time.ZoneId zoneId, string visitorId, global::System.Int32 choosenWorkingHoursIndex) {
			this.elementIdValue = elementId;
			this.arrivalTimeValue = arrivalTime;
			this.durationTimeValue = durationTime;
			this.departureTimeValue = departureTime;
			this.zoneIdValue = zoneId;
			this.visitorIdValue = visitorId;
			this.choosenWorkingHoursIndexValue = choosenWorkingHoursIndex;
		}
		
		// Returns a new Builder typed as its first stage. Chained calls therefore must run
		// elementId, arrivalTime, durationTime, departureTime, zoneId and visitorId in that order,
		// then the optional choosenWorkingHoursIndex, then build. The null marker only selects the
		// internal Builder constructor.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::com.draravan.jopt.config.types.MinimalRouteElementDetail.ElementIdBuildStage builder() {
			return new global::com.draravan.jopt.config.types.MinimalRouteElementDetail.Builder((global::com.draravan.jopt.config.types.MinimalRouteElementDetail.ConstructorMarker) null);
		}
		
		// Compares the strings by value, the java.time fields with their own equals, and the index
		// with ==. The || chain stops at the first mismatch, so later fields are not compared once
		// one differs.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool equalTo(int marker, global::com.draravan.jopt.config.types.MinimalRouteElementDetail other) {
			return (!global::java.lang.String.instancehelper_equals(this.elementIdValue, (object)other.elementIdValue) || !this.arrivalTimeValue.equals(other.arrivalTimeValue) || !this.durationTimeValue.equals(other.durationTimeValue) || !this.departureTimeValue.equals(other.departureTimeValue) || !this.zoneIdValue.equals(other.zoneIdValue) || !global::java.lang.String.instancehelper_equals(this.visitorIdValue, (object)other.visitorIdValue) || this.choosenWorkingHoursIndexValue != other.choosenWorkingHoursIndexValue ? 0 : 1) != 0;
		}
		
		// The argument is null-checked before the comparison. A value with the same text returns
		// this instance even when it is a different string object; any other value produces a new
		// instance carrying the other six fields unchanged.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.MinimalRouteElementDetail withElementId(string value) {
			string newValue = (string)(object)global::java.util.Objects.requireNonNull((object)value, "elementId");
			if (global::java.lang.String.instancehelper_equals(this.elementIdValue, (object)newValue)) {
				return this;
			}
			return new global::com.draravan.jopt.config.types.MinimalRouteElementDetail(newValue, this.arrivalTimeValue, this.durationTimeValue, this.departureTimeValue, this.zoneIdValue, this.visitorIdValue, this.choosenWorkingHoursIndexValue);
		}
		
		// The comparison is by reference and comes before the null check. Passing the very Instant
		// already stored returns this; an equal but distinct Instant still builds a new instance
		// that equals this one. A null argument reaches requireNonNull and throws
		// NullPointerException named arrivalTime.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.MinimalRouteElementDetail withArrivalTime(global::java.time.Instant value) {
			if ((object)this.arrivalTimeValue == (object)value) {
				return this;
			}
			global::java.time.Instant newValue = (global::java.time.Instant)(object)global::java.util.Objects.requireNonNull((object)value, "arrivalTime");
			return new global::com.draravan.jopt.config.types.MinimalRouteElementDetail(this.elementIdValue, newValue, this.durationTimeValue, this.departureTimeValue, this.zoneIdValue, this.visitorIdValue, this.choosenWorkingHoursIndexValue);
		}
		
		// Same pattern as withArrivalTime: a reference-identical Duration returns this, while a
		// null argument throws NullPointerException named durationTime.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.MinimalRouteElementDetail withDurationTime(global::java.time.Duration value) {
			if ((object)this.durationTimeValue == (object)value) {
				return this;
			}
			global::java.time.Duration newValue = (global::java.time.Duration)(object)global::java.util.Objects.requireNonNull((object)value, "durationTime");
			return new global::com.draravan.jopt.config.types.MinimalRouteElementDetail(this.elementIdValue, this.arrivalTimeValue, newValue, this.departureTimeValue, this.zoneIdValue, this.visitorIdValue, this.choosenWorkingHoursIndexValue);
		}
		
		// Same pattern as withArrivalTime, applied to the departure instant, with a null argument
		// failing with the name departureTime.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.MinimalRouteElementDetail withDepartureTime(global::java.time.Instant value) {
			if ((object)this.departureTimeValue == (object)value) {
				return this;
			}
			global::java.time.Instant newValue = (global::java.time.Instant)(object)global::java.util.Objects.requireNonNull((object)value, "departureTime");
			return new global::com.draravan.jopt.config.types.MinimalRouteElementDetail(this.elementIdValue, this.arrivalTimeValue, this.durationTimeValue, newValue, this.zoneIdValue, this.visitorIdValue, this.choosenWorkingHoursIndexValue);
		}
		
		// Same pattern as withArrivalTime: the shortcut applies only to the identical ZoneId
		// object, not to an equal zone.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.MinimalRouteElementDetail withZoneId(global::java.time.ZoneId value) {
			if ((object)this.zoneIdValue == (object)value) {
				return this;
			}
			global::java.time.ZoneId newValue = (global::java.time.ZoneId)(object)global::java.util.Objects.requireNonNull((object)value, "zoneId");
			return new global::com.draravan.jopt.config.types.MinimalRouteElementDetail(this.elementIdValue, this.arrivalTimeValue, this.durationTimeValue, this.departureTimeValue, newValue, this.visitorIdValue, this.choosenWorkingHoursIndexValue);
		}
		
		// Mirrors withElementId: null check first, then comparison by string value, so equal text
		// keeps this instance.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.MinimalRouteElementDetail withVisitorId(string value) {
			string newValue = (string)(object)global::java.util.Objects.requireNonNull((object)value, "visitorId");
			if (global::java.lang.String.instancehelper_equals(this.visitorIdValue, (object)newValue)) {
				return this;
			}
			return new global::com.draravan.jopt.config.types.MinimalRouteElementDetail(this.elementIdValue, this.arrivalTimeValue, this.durationTimeValue, this.departureTimeValue, this.zoneIdValue, newValue, this.choosenWorkingHoursIndexValue);
		}
		
		// The int is compared by value and not range-checked, so a negative or out-of-range index
		// is stored as given; only a different value creates a new instance.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.MinimalRouteElementDetail withChoosenWorkingHoursIndex(int value) {
			if (this.choosenWorkingHoursIndexValue == value) {
				return this;
			}
			return new global::com.draravan.jopt.config.types.MinimalRouteElementDetail(this.elementIdValue, this.arrivalTimeValue, this.durationTimeValue, this.departureTimeValue, this.zoneIdValue, this.visitorIdValue, value);
		}
		
		// Identity short-circuits to true. Otherwise the argument must be an instance of this
		// sealed type, so a Json holder or any other subclass of the abstract base never compares
		// equal, even when it carries the same values. A null argument fails the type test and
		// yields false.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool equals([global::javax.annotation.NullableAttribute(new object[] {
				((byte)(64)), 
				"Ljavax/annotation/Nullable;"})] global::System.Object obj) {
			if ((object)this == obj) {
				return true;
			}
			return (!(obj is global::com.draravan.jopt.config.types.MinimalRouteElementDetail) || !this.equalTo(0, (global::com.draravan.jopt.config.types.MinimalRouteElementDetail) obj) ? 0 : 1) != 0;
		}
		
		// Uses the multiply-by-33 string-hash scheme: hash += (hash << 5) + x is the same as hash
		// = hash * 33 + x, starting from 5381. The first step gives 177573 plus the element id's
		// hash. Int overflow wraps in C#'s default unchecked context. The method uses exactly the
		// seven fields that equalTo compares, which keeps hashCode consistent with equals.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int hashCode() {
			int hash = 5381;
			hash += (hash << 5) + global::java.lang.String.instancehelper_hashCode(this.elementIdValue);
			hash += (hash << 5) + this.arrivalTimeValue.hashCode();
			hash += (hash << 5) + this.durationTimeValue.hashCode();
			hash += (hash << 5) + this.departureTimeValue.hashCode();
			hash += (hash << 5) + this.zoneIdValue.hashCode();
			hash += (hash << 5) + global::java.lang.String.instancehelper_hashCode(this.visitorIdValue);
			// The index is added as its raw int value, so records that differ only by index get
			// hashes that differ by exactly that amount.
			hash += (hash << 5) + this.choosenWorkingHoursIndexValue;
			return hash;
		}
		
		// Guava's toStringHelper produces text in the form MinimalRouteElementDetail{elementId=…,
		// arrivalTime=…, …}. omitNullValues drops null references, but the int index is always
		// printed.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string toString() {
			return global::com.google.common.@base.MoreObjects.toStringHelper("MinimalRouteElementDetail").omitNullValues().@add("elementId", (object)this.elementIdValue).@add("arrivalTime", (object)this.arrivalTimeValue).@add("durationTime", (object)this.durationTimeValue).@add("departureTime", (object)this.departureTimeValue).@add("zoneId", (object)this.zoneIdValue).@add("visitorId", (object)this.visitorIdValue).@add("choosenWorkingHoursIndex", this.choosenWorkingHoursIndexValue).toString();
		}
		
		// Jackson's delegating creator. Jackson first binds the whole JSON object into a Json
		// holder through that holder's setters, then calls this method to build the immutable
		// instance. Because the method is marked obsolete and deprecated, direct calls from C#
		// code draw a compiler warning.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.ObsoleteAttribute()]
		[global::java.lang.DeprecatedAttribute(new object[] {
				((byte)(64)), 
				"Ljava/lang/Deprecated;"})]
		[global::com.fasterxml.jackson.annotation.JsonCreatorAttribute(new object[] {
				((byte)(64)), 
				"Lcom/fasterxml/jackson/annotation/JsonCreator;", 
				"mode", 
				new object[] {
						((byte)(101)), 
						"Lcom/fasterxml/jackson/annotation/JsonCreator+Mode, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", 
						"DELEGATING"}})]
		internal static com.draravan.jopt.config.types.MinimalRouteElementDetail fromJson(global::com.draravan.jopt.config.types.MinimalRouteElementDetail.Json json) {
			// The cast from the first-stage interface to the concrete Builder allows values to be
			// set in any order and to be skipped; the stage interfaces alone would require a fixed
			// sequence with every step present.
			global::com.draravan.jopt.config.types.MinimalRouteElementDetail.Builder stagedBuilder = (global::com.draravan.jopt.config.types.MinimalRouteElementDetail.Builder) builder();
			// Only present values are passed on. An absent required property leaves its bit set,
			// so build throws a single IllegalStateException that lists every missing name. For
			// example, JSON lacking zoneId and visitorId produces a message ending in [zoneId,
			// visitorId].
			if (json.elementIdValue != null) {
				stagedBuilder.elementId(json.elementIdValue);
			}
			if ((object)json.arrivalTimeValue != null) {
				stagedBuilder.arrivalTime(json.arrivalTimeValue);
			}
			if ((object)json.durationTimeValue != null) {
				stagedBuilder.durationTime(json.durationTimeValue);
			}
			if ((object)json.departureTimeValue != null) {
				stagedBuilder.departureTime(json.departureTimeValue);
			}
			if ((object)json.zoneIdValue != null) {
				stagedBuilder.zoneId(json.zoneIdValue);
			}
			if (json.visitorIdValue != null) {
				stagedBuilder.visitorId(json.visitorIdValue);
			}
			// Checks the IsSet flag rather than the value, so an explicit 0 in the JSON is kept as
			// 0, while an absent index falls back to the inherited default in the builder
			// constructor.
			if (json.choosenWorkingHoursIndexIsSet) {
				stagedBuilder.choosenWorkingHoursIndex(json.choosenWorkingHoursIndexValue);
			}
			return stagedBuilder.build();
		}
		
		// Direct factory that bypasses the Builder, with the same null rules. It offers no way to
		// pass the index, which therefore takes the default; withChoosenWorkingHoursIndex can
		// change it afterwards.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::com.draravan.jopt.config.types.MinimalRouteElementDetail of(string elementId, global::java.time.Instant arrivalTime, global::java.time.Duration durationTime, global::java.time.Instant departureTime, global::java.time.ZoneId zoneId, string visitorId) {
			return new global::com.draravan.jopt.config.types.MinimalRouteElementDetail(elementId, arrivalTime, durationTime, departureTime, zoneId, visitorId);
		}
		
		// Returns the argument itself, not a copy, when it is already this type; since instances
		// are immutable, sharing it changes nothing. Any other subclass is read through all seven
		// accessors into a builder. The index is always stored, so the copy keeps what the source
		// returned rather than the default. Passing a Json holder fails, because its accessors
		// throw UnsupportedOperationException.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static global::com.draravan.jopt.config.types.MinimalRouteElementDetail copyOf(global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractMinimalRouteElementDetail instance) {
			if ((object)instance is global::com.draravan.jopt.config.types.MinimalRouteElementDetail) {
				return (global::com.draravan.jopt.config.types.MinimalRouteElementDetail) (object)instance;
			}
			return ((global::com.draravan.jopt.config.types.MinimalRouteElementDetail.Builder) builder()).elementId(instance.elementId()).arrivalTime(instance.arrivalTime()).durationTime(instance.durationTime()).departureTime(instance.departureTime()).zoneId(instance.zoneId()).visitorId(instance.visitorId()).choosenWorkingHoursIndex(instance.choosenWorkingHoursIndex()).build();
		}
		
		// Internal constructor used by Builder.build. The marker is always passed as null and
		// serves only to give this signature a different parameter list from the private one it
		// delegates to.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic)]
		internal MinimalRouteElementDetail(global::com.draravan.jopt.config.types.MinimalRouteElementDetail.Builder builder, global::com.draravan.jopt.config.types.MinimalRouteElementDetail.ConstructorMarker marker) : 
				this(builder) {
		}
		
		// Mutable holder that Jackson fills while reading JSON. Field visibility NONE means
		// Jackson does not bind these fields directly, only through the annotated setters. Its
		// annotations repeat the outer type's property names and formats, so JSON keys read here
		// match the keys the outer accessors write.
		[global::IKVM.Attributes.NonNestedInnerClassAttribute("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
		[global::System.ObsoleteAttribute()]
		[global::IKVM.Attributes.SourceFileAttribute(null)]
		[global::java.lang.DeprecatedAttribute(new object[] {
				((byte)(64)), 
				"Ljava/lang/Deprecated;"})]
		[global::com.fasterxml.jackson.databind.annotation.JsonDeserializeAttribute(new object[] {
				((byte)(64)), 
				"Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;"})]
		[global::com.fasterxml.jackson.annotation.JsonAutoDetectAttribute(new object[] {
				((byte)(64)), 
				"Lcom/fasterxml/jackson/annotation/JsonAutoDetect;", 
				"fieldVisibility", 
				new object[] {
						((byte)(101)), 
						"Lcom/fasterxml/jackson/annotation/JsonAutoDetect+Visibility, jopt/core-7/5/" +
						"2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKey" +
						"Token=null;", 
						"NONE"}})]
		internal sealed class Json : global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractMinimalRouteElementDetail {
			
			// Each reference field stays null until its setter runs, and fromJson treats null as
			// absent.
			[global::javax.annotation.NullableAttribute(new object[] {
					((byte)(64)), 
					"Ljavax/annotation/Nullable;"})]
			internal string elementIdValue;
			
			[global::javax.annotation.NullableAttribute(new object[] {
					((byte)(64)), 
					"Ljavax/annotation/Nullable;"})]
			internal global::java.time.Instant arrivalTimeValue;
			
			[global::javax.annotation.NullableAttribute(new object[] {
					((byte)(64)), 
					"Ljavax/annotation/Nullable;"})]
			internal global::java.time.Duration durationTimeValue;
			
			[global::javax.annotation.NullableAttribute(new object[] {
					((byte)(64)), 
					"Ljavax/annotation/Nullable;"})]
			internal global::java.time.Instant departureTimeValue;
			
			[global::javax.annotation.NullableAttribute(new object[] {
					((byte)(64)), 
					"Ljavax/annotation/Nullable;"})]
			internal global::java.time.ZoneId zoneIdValue;
			
			[global::javax.annotation.NullableAttribute(new object[] {
					((byte)(64)), 
					"Ljavax/annotation/Nullable;"})]
			internal string visitorIdValue;
			
			// The index has no null state, so a separate flag records whether the setter ever ran.
			internal int choosenWorkingHoursIndexValue;
			
			internal bool choosenWorkingHoursIndexIsSet;
			
			// Leaves every field at its default: null references, index 0, flag false.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal Json() {
			}
			
			// The setters store raw values without null checks; all validation is deferred to
			// fromJson and the Builder. Calling a setter again simply overwrites the value, unlike
			// the strict Builder.
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
					((byte)(64)), 
					"Lcom/fasterxml/jackson/annotation/JsonProperty;", 
					"value", 
					"elementId"})]
			[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] {
					((byte)(64)), 
					"Lio/swagger/v3/oas/annotations/media/Schema;", 
					"description", 
					"The elementId that the detail item belongs to.", 
					"name", 
					"elementId", 
					"requiredMode", 
					new object[] {
							((byte)(101)), 
							"Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", 
							"REQUIRED"}, 
					"example", 
					"Customer-A"})]
			public void setElementId(string value) {
				this.elementIdValue = value;
			}
			
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
					((byte)(64)), 
					"Lcom/fasterxml/jackson/annotation/JsonProperty;", 
					"value", 
					"arrivalTime"})]
			[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] {
					((byte)(64)), 
					"Lio/swagger/v3/oas/annotations/media/Schema;", 
					"description", 
					"The arrivalTime defines the time when a vistior (Resource) arrives at a node. It is possible that a Visitior needs to idle at the node until a node opens.", 
					"name", 
					"arrivalTime", 
					"requiredMode", 
					new object[] {
							((byte)(101)), 
							"Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", 
							"REQUIRED"}, 
					"example", 
					"2020-03-06T07:00:00Z"})]
			public void setArrivalTime(global::java.time.Instant value) {
				this.arrivalTimeValue = value;
			}
			
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
					((byte)(64)), 
					"Lcom/fasterxml/jackson/annotation/JsonProperty;", 
					"value", 
					"durationTime"})]
			[global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] {
					((byte)(64)), 
					"Lcom/fasterxml/jackson/annotation/JsonFormat;", 
					"shape", 
					new object[] {
							((byte)(101)), 
							"Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAP" +
							"SHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=n" +
							"ull;", 
							"STRING"}})]
			[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] {
					((byte)(64)), 
					"Lio/swagger/v3/oas/annotations/media/Schema;", 
					"description", 
					"The durationTime defines how long a node is serverd by a Visitor.", 
					"name", 
					"durationTime", 
					"implementation", 
					new object[] {
							((byte)(99)), 
							"Ljava/lang/String, IKVM/OpenJDK/Core, Version=8/1/5717/0, Culture=neutral, " +
							"PublicKeyToken=13235d27fcbfff58;"}, 
					"example", 
					"PT120M", 
					"requiredMode", 
					new object[] {
							((byte)(101)), 
							"Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", 
							"REQUIRED"}})]
			public void setDurationTime(global::java.time.Duration value) {
				this.durationTimeValue = value;
			}
			
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
					((byte)(64)), 
					"Lcom/fasterxml/jackson/annotation/JsonProperty;", 
					"value", 
					"departureTime"})]
			[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] {
					((byte)(64)), 
					"Lio/swagger/v3/oas/annotations/media/Schema;", 
					"description", 
					"The departureTime defines the time a resource is leaving a node.", 
					"name", 
					"departureTime", 
					"requiredMode", 
					new object[] {
							((byte)(101)), 
							"Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", 
							"REQUIRED"}, 
					"example", 
					"2020-03-06T10:00:00Z"})]
			public void setDepartureTime(global::java.time.Instant value) {
				this.departureTimeValue = value;
			}
			
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
					((byte)(64)), 
					"Lcom/fasterxml/jackson/annotation/JsonProperty;", 
					"value", 
					"zoneId"})]
			[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] {
					((byte)(64)), 
					"Lio/swagger/v3/oas/annotations/media/Schema;", 
					"description", 
					"The zoneId of detail", 
					"name", 
					"zoneId", 
					"implementation", 
					new object[] {
							((byte)(99)), 
							"Ljava/lang/String, IKVM/OpenJDK/Core, Version=8/1/5717/0, Culture=neutral, " +
							"PublicKeyToken=13235d27fcbfff58;"}, 
					"example", 
					"UTC", 
					"requiredMode", 
					new object[] {
							((byte)(101)), 
							"Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", 
							"REQUIRED"}})]
			public void setZoneId(global::java.time.ZoneId value) {
				this.zoneIdValue = value;
			}
			
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
					((byte)(64)), 
					"Lcom/fasterxml/jackson/annotation/JsonProperty;", 
					"value", 
					"visitorId"})]
			[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] {
					((byte)(64)), 
					"Lio/swagger/v3/oas/annotations/media/Schema;", 
					"description", 
					"The visitorId. The id of the Visitor serving the element.", 
					"name", 
					"visitorId", 
					"requiredMode", 
					new object[] {
							((byte)(101)), 
							"Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", 
							"REQUIRED"}, 
					"example", 
					"Mira"})]
			public void setVisitorId(string value) {
				this.visitorIdValue = value;
			}
			
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
					((byte)(64)), 
					"Lcom/fasterxml/jackson/annotation/JsonProperty;", 
					"value", 
					"choosenWorkingHoursIndex"})]
			[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] {
					((byte)(64)), 
					"Lio/swagger/v3/oas/annotations/media/Schema;", 
					"description", 
					"Each visitor can have a list of workingHours. The choosenWorkingHoursIndex is" +
					" the index of the Visitors workingHour in which the element is visited.", 
					"name", 
					"choosenWorkingHoursIndex", 
					"requiredMode", 
					new object[] {
							((byte)(101)), 
							"Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", 
							"NOT_REQUIRED"}, 
					"example", 
					"1"})]
			public void setChoosenWorkingHoursIndex(int value) {
				// Setting the flag together with the value lets fromJson tell an explicit 0 apart
				// from a missing property.
				this.choosenWorkingHoursIndexValue = value;
				this.choosenWorkingHoursIndexIsSet = true;
			}
			
			// Every accessor on the holder throws UnsupportedOperationException. The holder only
			// carries data into fromJson, which reads the fields directly, so any code that treats
			// it as the abstract base, such as copyOf, fails here.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override string elementId() {
				throw new global::java.lang.UnsupportedOperationException();
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override global::java.time.Instant arrivalTime() {
				throw new global::java.lang.UnsupportedOperationException();
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override global::java.time.Duration durationTime() {
				throw new global::java.lang.UnsupportedOperationException();
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override global::java.time.Instant departureTime() {
				throw new global::java.lang.UnsupportedOperationException();
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override global::java.time.ZoneId zoneId() {
				throw new global::java.lang.UnsupportedOperationException();
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override string visitorId() {
				throw new global::java.lang.UnsupportedOperationException();
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override int choosenWorkingHoursIndex() {
				throw new global::java.lang.UnsupportedOperationException();
			}
		}
		
		// A marker type that is never instantiated (its constructor throws). It appears only as a
		// null argument that gives the internal constructors of Builder and of the outer type a
		// signature distinct from their private ones.
		[global::System.Runtime.CompilerServices.SpecialName()]
		[global::IKVM.Attributes.InnerClassAttribute(null, global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.EnclosingMethodAttribute(null, null, null)]
		[global::IKVM.Attributes.SourceFileAttribute(null)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal class ConstructorMarker : global::java.lang.Object {
			
			internal ConstructorMarker() {
				throw null;
			}
		}
		
		// One mutable Builder object implements all seven stage interfaces; each stage method
		// returns this same object typed as the next stage. Required values are tracked in
		// initBits, where a set bit means the value is still missing. The single optional value
		// uses optBits with the opposite polarity, where a set bit means it was given. Every
		// setter is strict: a second call for the same property throws.
		[global::IKVM.Attributes.SourceFileAttribute(null)]
		[global::IKVM.Attributes.ImplementsAttribute(new string[] {
				"com.draravan.jopt.config.types.MinimalRouteElementDetail$ArrivalTimeBuildStage", 
				"com.draravan.jopt.config.types.MinimalRouteElementDetail$BuildFinal", 
				"com.draravan.jopt.config.types.MinimalRouteElementDetail$DepartureTimeBuildStage", 
				"com.draravan.jopt.config.types.MinimalRouteElementDetail$DurationTimeBuildStage", 
				"com.draravan.jopt.config.types.MinimalRouteElementDetail$ElementIdBuildStage", 
				"com.draravan.jopt.config.types.MinimalRouteElementDetail$VisitorIdBuildStage", 
				"com.draravan.jopt.config.types.MinimalRouteElementDetail$ZoneIdBuildStage"})]
		public sealed class Builder : global::java.lang.Object, global::com.draravan.jopt.config.types.MinimalRouteElementDetail.ArrivalTimeBuildStage, global::com.draravan.jopt.config.types.MinimalRouteElementDetail.BuildFinal, global::com.draravan.jopt.config.types.MinimalRouteElementDetail.DepartureTimeBuildStage, global::com.draravan.jopt.config.types.MinimalRouteElementDetail.DurationTimeBuildStage, global::com.draravan.jopt.config.types.MinimalRouteElementDetail.ElementIdBuildStage, global::com.draravan.jopt.config.types.MinimalRouteElementDetail.VisitorIdBuildStage, global::com.draravan.jopt.config.types.MinimalRouteElementDetail.ZoneIdBuildStage {
			
			// Masks for the required properties: elementId 1, arrivalTime 2, durationTime 4,
			// departureTime 8, zoneId 16, visitorId 32, totalling 63. The setters clear their bit
			// with literal complements: -2 is ~1, -3 is ~2, -5 is ~4, -9 is ~8, -17 is ~16 and -33
			// is ~32.
			private const long INIT_BIT_ELEMENT_ID = 1L;
			
			private const long INIT_BIT_ARRIVAL_TIME = 2L;
			
			private const long INIT_BIT_DURATION_TIME = 4L;
			
			private const long INIT_BIT_DEPARTURE_TIME = 8L;
			
			private const long INIT_BIT_ZONE_ID = 16L;
			
			private const long INIT_BIT_VISITOR_ID = 32L;
			
			// Shares the value 1 with the element-id mask but lives in the separate optBits word,
			// so the two never collide.
			private const long OPT_BIT_CHOOSEN_WORKING_HOURS_INDEX = 1L;
			
			// Starts at 63, and zero means all six required values are present. For example, after
			// elementId and zoneId are set the word is 63 & ~1 & ~16 = 46.
			private long initBits;
			
			// Bit 1 is set once an index has been given; while the word is 0, the outer
			// constructor uses the inherited default.
			private long optBits;
			
			[global::javax.annotation.NullableAttribute(new object[] {
					((byte)(64)), 
					"Ljavax/annotation/Nullable;"})]
			private string elementIdValue;
			
			[global::javax.annotation.NullableAttribute(new object[] {
					((byte)(64)), 
					"Ljavax/annotation/Nullable;"})]
			private global::java.time.Instant arrivalTimeValue;
			
			[global::javax.annotation.NullableAttribute(new object[] {
					((byte)(64)), 
					"Ljavax/annotation/Nullable;"})]
			private global::java.time.Duration durationTimeValue;
			
			[global::javax.annotation.NullableAttribute(new object[] {
					((byte)(64)), 
					"Ljavax/annotation/Nullable;"})]
			private global::java.time.Instant departureTimeValue;
			
			[global::javax.annotation.NullableAttribute(new object[] {
					((byte)(64)), 
					"Ljavax/annotation/Nullable;"})]
			private global::java.time.ZoneId zoneIdValue;
			
			[global::javax.annotation.NullableAttribute(new object[] {
					((byte)(64)), 
					"Ljavax/annotation/Nullable;"})]
			private string visitorIdValue;
			
			// Meaningful only once optBits has bit 1 set; until then it remains 0 and is ignored.
			private int choosenWorkingHoursIndexValue;
			
			// Entry point for the outer type's builder(). The null marker reaches this overload,
			// which chains to the private parameterless constructor that initialises initBits.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic)]
			internal Builder(global::com.draravan.jopt.config.types.MinimalRouteElementDetail.ConstructorMarker marker) : 
					this() {
			}
			
			// These static accessors let the outer type's constructor read the private fields.
			// Each returns the raw field without any check; build has already verified
			// completeness before they are called.
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
			internal static string GetElementIdValue(global::com.draravan.jopt.config.types.MinimalRouteElementDetail.Builder builder) {
				return builder.elementIdValue;
			}
			
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
			internal static global::java.time.Instant GetArrivalTimeValue(global::com.draravan.jopt.config.types.MinimalRouteElementDetail.Builder builder) {
				return builder.arrivalTimeValue;
			}
			
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
			internal static global::java.time.Duration GetDurationTimeValue(global::com.draravan.jopt.config.types.MinimalRouteElementDetail.Builder builder) {
				return builder.durationTimeValue;
			}
			
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
			internal static global::java.time.Instant GetDepartureTimeValue(global::com.draravan.jopt.config.types.MinimalRouteElementDetail.Builder builder) {
				return builder.departureTimeValue;
			}
			
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
			internal static global::java.time.ZoneId GetZoneIdValue(global::com.draravan.jopt.config.types.MinimalRouteElementDetail.Builder builder) {
				return builder.zoneIdValue;
			}
			
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
			internal static string GetVisitorIdValue(global::com.draravan.jopt.config.types.MinimalRouteElementDetail.Builder builder) {
				return builder.visitorIdValue;
			}
			
			// Reports whether an index was stored, by reading bit 1 of optBits rather than looking
			// at the value.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
			internal static bool IsChoosenWorkingHoursIndexSet(global::com.draravan.jopt.config.types.MinimalRouteElementDetail.Builder builder) {
				return builder.choosenWorkingHoursIndexIsSet();
			}
			
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
			internal static int GetChoosenWorkingHoursIndexValue(global::com.draravan.jopt.config.types.MinimalRouteElementDetail.Builder builder) {
				return builder.choosenWorkingHoursIndexValue;
			}
			
			// The strictness check runs first, so a second call throws IllegalStateException
			// before the stored value changes. The null check follows, and if it throws, bit 2
			// stays set and build will still report arrivalTime as missing. Only after both checks
			// does &= -3 clear bit 2.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
					((byte)(64)), 
					"Lcom/fasterxml/jackson/annotation/JsonProperty;", 
					"value", 
					"arrivalTime"})]
			public global::com.draravan.jopt.config.types.MinimalRouteElementDetail.Builder arrivalTime(global::java.time.Instant value) {
				checkNotIsSet(this.arrivalTimeIsSet(), "arrivalTime");
				this.arrivalTimeValue = (global::java.time.Instant)(object)global::java.util.Objects.requireNonNull((object)value, "arrivalTime");
				this.initBits &= -3L;
				return this;
			}
			
			// Verifies that all six required values are present, then hands this builder to the
			// outer constructor. The builder is not reset, so a second build returns another equal
			// instance, and setters keep throwing because their bits stay cleared.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.MinimalRouteElementDetail build() {
				this.checkRequiredAttributes();
				return new global::com.draravan.jopt.config.types.MinimalRouteElementDetail(this, (global::com.draravan.jopt.config.types.MinimalRouteElementDetail.ConstructorMarker) null);
			}
			
			// Optional setter with the same strictness, tracked through optBits. There is no null
			// check, since the value is an int, and no range check.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
					((byte)(64)), 
					"Lcom/fasterxml/jackson/annotation/JsonProperty;", 
					"value", 
					"choosenWorkingHoursIndex"})]
			public global::com.draravan.jopt.config.types.MinimalRouteElementDetail.Builder choosenWorkingHoursIndex(int value) {
				checkNotIsSet(this.choosenWorkingHoursIndexIsSet(), "choosenWorkingHoursIndex");
				this.choosenWorkingHoursIndexValue = value;
				this.optBits |= 1L;
				return this;
			}
			
			// Same order of checks as arrivalTime; clears bit 8 (&= -9) only after the value
			// passes the null check.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
					((byte)(64)), 
					"Lcom/fasterxml/jackson/annotation/JsonProperty;", 
					"value", 
					"departureTime"})]
			public global::com.draravan.jopt.config.types.MinimalRouteElementDetail.Builder departureTime(global::java.time.Instant value) {
				checkNotIsSet(this.departureTimeIsSet(), "departureTime");
				this.departureTimeValue = (global::java.time.Instant)(object)global::java.util.Objects.requireNonNull((object)value, "departureTime");
				this.initBits &= -9L;
				return this;
			}
			
			// Same pattern; clears bit 4 (&= -5). The format annotation matches the outer accessor
			// so the string shape applies here as well.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
					((byte)(64)), 
					"Lcom/fasterxml/jackson/annotation/JsonProperty;", 
					"value", 
					"durationTime"})]
			[global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] {
					((byte)(64)), 
					"Lcom/fasterxml/jackson/annotation/JsonFormat;", 
					"shape", 
					new object[] {
							((byte)(101)), 
							"Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAP" +
							"SHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=n" +
							"ull;", 
							"STRING"}})]
			public global::com.draravan.jopt.config.types.MinimalRouteElementDetail.Builder durationTime(global::java.time.Duration value) {
				checkNotIsSet(this.durationTimeIsSet(), "durationTime");
				this.durationTimeValue = (global::java.time.Duration)(object)global::java.util.Objects.requireNonNull((object)value, "durationTime");
				this.initBits &= -5L;
				return this;
			}
			
			// Same pattern; clears bit 1 (&= -2).
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
					((byte)(64)), 
					"Lcom/fasterxml/jackson/annotation/JsonProperty;", 
					"value", 
					"elementId"})]
			public global::com.draravan.jopt.config.types.MinimalRouteElementDetail.Builder elementId(string value) {
				checkNotIsSet(this.elementIdIsSet(), "elementId");
				this.elementIdValue = (string)(object)global::java.util.Objects.requireNonNull((object)value, "elementId");
				this.initBits &= -2L;
				return this;
			}
			
			// Same pattern; clears bit 32 (&= -33).
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
					((byte)(64)), 
					"Lcom/fasterxml/jackson/annotation/JsonProperty;", 
					"value", 
					"visitorId"})]
			public global::com.draravan.jopt.config.types.MinimalRouteElementDetail.Builder visitorId(string value) {
				checkNotIsSet(this.visitorIdIsSet(), "visitorId");
				this.visitorIdValue = (string)(object)global::java.util.Objects.requireNonNull((object)value, "visitorId");
				this.initBits &= -33L;
				return this;
			}
			
			// Same pattern; clears bit 16 (&= -17).
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
					((byte)(64)), 
					"Lcom/fasterxml/jackson/annotation/JsonProperty;", 
					"value", 
					"zoneId"})]
			public global::com.draravan.jopt.config.types.MinimalRouteElementDetail.Builder zoneId(global::java.time.ZoneId value) {
				checkNotIsSet(this.zoneIdIsSet(), "zoneId");
				this.zoneIdValue = (global::java.time.ZoneId)(object)global::java.util.Objects.requireNonNull((object)value, "zoneId");
				this.initBits &= -17L;
				return this;
			}
			
			// 63 = 1+2+4+8+16+32 marks all six required values as missing; optBits stays 0,
			// meaning no index yet.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private Builder() {
				this.initBits = 63L;
			}
			
			// A required property counts as set once its bit has been cleared, which is the
			// inverse of the optional check.
			private bool arrivalTimeIsSet() {
				return (this.initBits & 2L) == 0L;
			}
			
			// Throws IllegalStateException with a message ending in the property name whenever
			// isSet is true, so the builder never overwrites a value it already holds.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private static void checkNotIsSet(bool isSet, string name) {
				int set = isSet ? 1 : 0;
				if (set != 0) {
					string message = global::java.lang.String.instancehelper_concat("Builder of MinimalRouteElementDetail is strict, attribute is already set: ", name);
					throw new global::java.lang.IllegalStateException(message);
				}
			}
			
			// Any nonzero initBits fails; the message is only assembled on this failure path.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private void checkRequiredAttributes() {
				if (this.initBits != 0L) {
					string message = this.formatRequiredAttributesMessage();
					throw new global::java.lang.IllegalStateException(message);
				}
			}
			
			// Opposite polarity to the required checks: here a set bit means the value was given.
			private bool choosenWorkingHoursIndexIsSet() {
				return !((this.optBits & 1L) == 0L);
			}
			
			private bool departureTimeIsSet() {
				return (this.initBits & 8L) == 0L;
			}
			
			private bool durationTimeIsSet() {
				return (this.initBits & 4L) == 0L;
			}
			
			private bool elementIdIsSet() {
				return (this.initBits & 1L) == 0L;
			}
			
			// Walks the required properties in declaration order, collecting those whose bit is
			// still set; ArrayList's toString supplies the brackets. For example, with initBits 46
			// the message ends in [arrivalTime, durationTime, departureTime, visitorId].
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private string formatRequiredAttributesMessage() {
				global::java.util.ArrayList attributes = new global::java.util.ArrayList();
				if (!this.elementIdIsSet()) {
					((global::java.util.List) attributes).@add((object)"elementId");
				}
				if (!this.arrivalTimeIsSet()) {
					((global::java.util.List) attributes).@add((object)"arrivalTime");
				}
				if (!this.durationTimeIsSet()) {
					((global::java.util.List) attributes).@add((object)"durationTime");
				}
				if (!this.departureTimeIsSet()) {
					((global::java.util.List) attributes).@add((object)"departureTime");
				}
				if (!this.zoneIdIsSet()) {
					((global::java.util.List) attributes).@add((object)"zoneId");
				}
				if (!this.visitorIdIsSet()) {
					((global::java.util.List) attributes).@add((object)"visitorId");
				}
				return new global::java.lang.StringBuilder().append("Cannot build MinimalRouteElementDetail, some of required attributes are not set ").append((object)attributes).toString();
			}
			
			// Uses the named mask constants; the other checks use the same values as literals.
			private bool visitorIdIsSet() {
				return (this.initBits & INIT_BIT_VISITOR_ID) == 0L;
			}
			
			private bool zoneIdIsSet() {
				return (this.initBits & INIT_BIT_ZONE_ID) == 0L;
			}
			
			// Each Step method forwards to its public setter and returns the same Builder,
			// narrowed to the next stage interface. EditorBrowsable Never hides these methods from
			// editor completion, so callers working through the stages see only the interface
			// methods.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
					((byte)(64)), 
					"Lcom/fasterxml/jackson/annotation/JsonProperty;", 
					"value", 
					"elementId"})]
			public global::com.draravan.jopt.config.types.MinimalRouteElementDetail.ArrivalTimeBuildStage SetElementIdStep(string value) {
				return this.elementId(value);
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
					((byte)(64)), 
					"Lcom/fasterxml/jackson/annotation/JsonProperty;", 
					"value", 
					"arrivalTime"})]
			public global::com.draravan.jopt.config.types.MinimalRouteElementDetail.DurationTimeBuildStage SetArrivalTimeStep(global::java.time.Instant value) {
				return this.arrivalTime(value);
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
					((byte)(64)), 
					"Lcom/fasterxml/jackson/annotation/JsonProperty;", 
					"value", 
					"durationTime"})]
			[global::com.fasterxml.jackson.annotation.JsonFormatAttribute(new object[] {
					((byte)(64)), 
					"Lcom/fasterxml/jackson/annotation/JsonFormat;", 
					"shape", 
					new object[] {
							((byte)(101)), 
							"Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAP" +
							"SHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=n" +
							"ull;", 
							"STRING"}})]
			public global::com.draravan.jopt.config.types.MinimalRouteElementDetail.DepartureTimeBuildStage SetDurationTimeStep(global::java.time.Duration value) {
				return this.durationTime(value);
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
					((byte)(64)), 
					"Lcom/fasterxml/jackson/annotation/JsonProperty;", 
					"value", 
					"departureTime"})]
			public global::com.draravan.jopt.config.types.MinimalRouteElementDetail.ZoneIdBuildStage SetDepartureTimeStep(global::java.time.Instant value) {
				return this.departureTime(value);
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
					((byte)(64)), 
					"Lcom/fasterxml/jackson/annotation/JsonProperty;", 
					"value", 
					"zoneId"})]
			public global::com.draravan.jopt.config.types.MinimalRouteElementDetail.VisitorIdBuildStage SetZoneIdStep(global::java.time.ZoneId value) {
				return this.zoneId(value);
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
					((byte)(64)), 
					"Lcom/fasterxml/jackson/annotation/JsonProperty;", 
					"value", 
					"visitorId"})]
			public global::com.draravan.jopt.config.types.MinimalRouteElementDetail.BuildFinal SetVisitorIdStep(string value) {
				return this.visitorId(value);
			}
			
			// Returns BuildFinal, so the index may be supplied before build, but only once,
			// because the setter is strict.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
					((byte)(64)), 
					"Lcom/fasterxml/jackson/annotation/JsonProperty;", 
					"value", 
					"choosenWorkingHoursIndex"})]
			public global::com.draravan.jopt.config.types.MinimalRouteElementDetail.BuildFinal SetChoosenWorkingHoursIndexStep(int value) {
				return this.choosenWorkingHoursIndex(value);
			}
			
			// The stage methods share their names with the public setters but differ in return
			// type, so they are implemented explicitly. The chain runs from the interface method
			// to its Step method to the public setter, for example ElementIdBuildStage.elementId
			// to SetElementIdStep to elementId.
			global::com.draravan.jopt.config.types.MinimalRouteElementDetail.DurationTimeBuildStage MinimalRouteElementDetail.ArrivalTimeBuildStage.arrivalTime(global::java.time.Instant value) {
				return this.SetArrivalTimeStep(value);
			}
			
			global::com.draravan.jopt.config.types.MinimalRouteElementDetail.BuildFinal MinimalRouteElementDetail.BuildFinal.choosenWorkingHoursIndex(int value) {
				return this.SetChoosenWorkingHoursIndexStep(value);
			}
			
			global::com.draravan.jopt.config.types.MinimalRouteElementDetail.ZoneIdBuildStage MinimalRouteElementDetail.DepartureTimeBuildStage.departureTime(global::java.time.Instant value) {
				return this.SetDepartureTimeStep(value);
			}
			
			global::com.draravan.jopt.config.types.MinimalRouteElementDetail.DepartureTimeBuildStage MinimalRouteElementDetail.DurationTimeBuildStage.durationTime(global::java.time.Duration value) {
				return this.SetDurationTimeStep(value);
			}
			
			global::com.draravan.jopt.config.types.MinimalRouteElementDetail.ArrivalTimeBuildStage MinimalRouteElementDetail.ElementIdBuildStage.elementId(string value) {
				return this.SetElementIdStep(value);
			}
			
			global::com.draravan.jopt.config.types.MinimalRouteElementDetail.BuildFinal MinimalRouteElementDetail.VisitorIdBuildStage.visitorId(string value) {
				return this.SetVisitorIdStep(value);
			}
			
			global::com.draravan.jopt.config.types.MinimalRouteElementDetail.VisitorIdBuildStage MinimalRouteElementDetail.ZoneIdBuildStage.zoneId(global::java.time.ZoneId value) {
				return this.SetZoneIdStep(value);
			}
		}
		
		// Second stage, reached after elementId; arrivalTime leads on to the duration stage.
		[global::IKVM.Attributes.SourceFileAttribute(null)]
		public interface ArrivalTimeBuildStage {
			
			global::com.draravan.jopt.config.types.MinimalRouteElementDetail.DurationTimeBuildStage arrivalTime(global::java.time.Instant value);
		}
		
		// Final stage, reached after visitorId. The index is optional and may be given at most
		// once. Through this typed chain, build's required check always passes; only code that
		// casts to Builder can reach build with values missing.
		[global::IKVM.Attributes.SourceFileAttribute(null)]
		public interface BuildFinal {
			
			global::com.draravan.jopt.config.types.MinimalRouteElementDetail.BuildFinal choosenWorkingHoursIndex(int value);
			
			global::com.draravan.jopt.config.types.MinimalRouteElementDetail build();
		}
		
		// Fourth stage; departureTime leads on to the zone stage.
		[global::IKVM.Attributes.SourceFileAttribute(null)]
		public interface DepartureTimeBuildStage {
			
			global::com.draravan.jopt.config.types.MinimalRouteElementDetail.ZoneIdBuildStage departureTime(global::java.time.Instant value);
		}
		
		// Third stage; durationTime leads on to the departure stage.
		[global::IKVM.Attributes.SourceFileAttribute(null)]
		public interface DurationTimeBuildStage {
			
			global::com.draravan.jopt.config.types.MinimalRouteElementDetail.DepartureTimeBuildStage durationTime(global::java.time.Duration value);
		}
		
		// First stage, returned by builder(); elementId leads on to the arrival stage.
		[global::IKVM.Attributes.SourceFileAttribute(null)]
		public interface ElementIdBuildStage {
			
			global::com.draravan.jopt.config.types.MinimalRouteElementDetail.ArrivalTimeBuildStage elementId(string value);
		}
		
		// Sixth stage; visitorId completes the required values and leads to BuildFinal.
		[global::IKVM.Attributes.SourceFileAttribute(null)]
		public interface VisitorIdBuildStage {
			
			global::com.draravan.jopt.config.types.MinimalRouteElementDetail.BuildFinal visitorId(string value);
		}
		
		// Fifth stage; zoneId leads on to the visitor stage.
		[global::IKVM.Attributes.SourceFileAttribute(null)]
		public interface ZoneIdBuildStage {
			
			global::com.draravan.jopt.config.types.MinimalRouteElementDetail.VisitorIdBuildStage zoneId(global::java.time.ZoneId value);
		}
	}
}
