/*
 * An immutable trip record holding an encoded polyline, the ids of the elements where it starts
 * and ends, and an optional raw JSON node. Instances come from four places: the staged Builder
 * (line, then fromElementId, then toElementId, then an optional rawJson, then build), of(),
 * copyOf(), or Jackson. For Jackson, the Json holder first collects the setter values, and
 * fromJson then feeds them through the Builder, so deserialized values pass the same checks. The
 * with* methods return a copy with one field changed, or this when nothing changes. equals,
 * hashCode and toString cover all four fields.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind;
using com.fasterxml.jackson.databind.annotation;

using com.google.common.@base;

using io.swagger.v3.oas.annotations.media;

using java.lang;
using java.util;

using javax.annotation;

#pragma warning disable CS0109

namespace com.draravan.jopt.config.types
{
	[NonNestedInnerClass("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
	[ParametersAreNonnullByDefault]
	[CheckReturnValue]
	[SourceFile("ResourceTrip.java")]
	public sealed class ResourceTrip : AbstractOptimizationConfig.AbstractResourceTrip
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private EncodedPolyline lineValue;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string fromElementIdValue;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string toElementIdValue;
		/// <summary>
		/// Null when no raw JSON was given. rawJson() turns null into an empty Optional, and equals
		/// and hashCode treat it through the null-tolerant Objects helpers.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Nullable]
		private JsonNode rawJsonValue;
		/// <summary>
		/// Lets the nested Builder reach the private copy constructor. build passes null for both
		/// source and marker, and the marker type only picks this overload.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Synthetic)]
		internal ResourceTrip(ResourceTrip source, EncodedPolyline ep, string str, string str2, JsonNode jn, ConstructorMarker marker)
			: this(source, ep, str, str2, jn)
		{
		}

		/// <summary>
		/// Used by of(). Each required argument is null-checked and throws NullPointerException
		/// naming the attribute, and an empty Optional becomes a null rawJsonValue.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/config/types/EncodedPolyline;Ljava/lang/String;Ljava/lang/String;Ljava/util/Optional<+Lcom/fasterxml/jackson/databind/JsonNode;>;)V")]
		private ResourceTrip(EncodedPolyline ep, string str, string str2, Optional o)
		{
			lineValue = (EncodedPolyline)java.util.Objects.requireNonNull(ep, "line");
			fromElementIdValue = (string)java.util.Objects.requireNonNull(str, "fromElementId");
			toElementIdValue = (string)java.util.Objects.requireNonNull(str2, "toElementId");
			rawJsonValue = (JsonNode)o.orElse(null);
		}

		/// <summary>
		/// Does no null checks and never reads source. Callers pass values already checked: with*
		/// by their own requireNonNull calls, and build through the Builder setters and
		/// checkRequiredAttributes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ResourceTrip(ResourceTrip source, EncodedPolyline ep, string str, string str2, [Nullable] JsonNode jn)
		{
			lineValue = ep;
			fromElementIdValue = str;
			toElementIdValue = str2;
			rawJsonValue = jn;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ResourceTrip.LineBuildStage builder()
		{
			return new Builder(null);
		}

		/// <summary>
		/// The int argument is not read. lineValue can be dereferenced directly because every
		/// creation path rejects a null line.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool equalTo(int unused, ResourceTrip other)
		{
			return (lineValue.equals(other.lineValue) && java.lang.String.instancehelper_equals(fromElementIdValue, other.fromElementIdValue) && java.lang.String.instancehelper_equals(toElementIdValue, other.toElementIdValue) && java.util.Objects.equals(rawJsonValue, other.rawJsonValue));
		}

		[JsonProperty("line")]
		[DynamicAnnotation(new object[] { "@io.swagger.v3.oas.annotations.media.Schema(description=\"The encoded polyline describing a connection.\", name=\"line\", requiredMode=io.swagger.v3.oas.annotations.media.Schema.RequiredMode.REQUIRED)" })]
		public override EncodedPolyline line()
		{
			return lineValue;
		}

		[JsonProperty("fromElementId")]
		[DynamicAnnotation(new object[] { "@io.swagger.v3.oas.annotations.media.Schema(description=\"The position the polyline starts.\", name=\"fromElementId\", requiredMode=io.swagger.v3.oas.annotations.media.Schema.RequiredMode.REQUIRED)" })]
		public override string fromElementId()
		{
			return fromElementIdValue;
		}

		[JsonProperty("toElementId")]
		[DynamicAnnotation(new object[] { "@io.swagger.v3.oas.annotations.media.Schema(description=\"The position the polyline ends.\", name=\"toElementId\", requiredMode=io.swagger.v3.oas.annotations.media.Schema.RequiredMode.REQUIRED)" })]
		public override string toElementId()
		{
			return toElementIdValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[JsonProperty("rawJson")]
		[Signature("()Ljava/util/Optional<Lcom/fasterxml/jackson/databind/JsonNode;>;")]
		[DynamicAnnotation(new object[] { "@io.swagger.v3.oas.annotations.media.Schema(description=\"The raw json descirbing the trip.\", name=\"rawJson\", requiredMode=io.swagger.v3.oas.annotations.media.Schema.RequiredMode.NOT_REQUIRED)" })]
		public override Optional rawJson()
		{
			return Optional.ofNullable(rawJsonValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ResourceTrip withLine(EncodedPolyline ep)
		{
			// This is a reference check that runs before the null check. A distinct but equal
			// polyline still produces a new copy, and null never matches because lineValue is
			// non-null, so null reaches requireNonNull and throws.
			if (lineValue == ep)
			{
				return this;
			}
			EncodedPolyline value = (EncodedPolyline)java.util.Objects.requireNonNull(ep, "line");
			return new ResourceTrip(this, value, fromElementIdValue, toElementIdValue, rawJsonValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ResourceTrip withFromElementId(string str)
		{
			string value = (string)java.util.Objects.requireNonNull(str, "fromElementId");
			// Strings compare by value here, so passing the same text in a new string object
			// returns this.
			if (java.lang.String.instancehelper_equals(fromElementIdValue, value))
			{
				return this;
			}
			return new ResourceTrip(this, lineValue, value, toElementIdValue, rawJsonValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ResourceTrip withToElementId(string str)
		{
			string value = (string)java.util.Objects.requireNonNull(str, "toElementId");
			if (java.lang.String.instancehelper_equals(toElementIdValue, value))
			{
				return this;
			}
			return new ResourceTrip(this, lineValue, fromElementIdValue, value, rawJsonValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ResourceTrip withRawJson(JsonNode jn)
		{
			// This overload rejects null. To clear rawJson, call the Optional overload with an
			// empty Optional.
			JsonNode value = (JsonNode)java.util.Objects.requireNonNull(jn, "rawJson");
			if (rawJsonValue == value)
			{
				return this;
			}
			return new ResourceTrip(this, lineValue, fromElementIdValue, toElementIdValue, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Optional<+Lcom/fasterxml/jackson/databind/JsonNode;>;)Lcom/draravan/jopt/config/types/ResourceTrip;")]
		public ResourceTrip withRawJson(Optional o)
		{
			// An empty Optional clears the field. The comparison is by reference, so an equal but
			// distinct node still produces a copy.
			JsonNode value = (JsonNode)o.orElse(null);
			if (rawJsonValue == value)
			{
				return this;
			}
			return new ResourceTrip(this, lineValue, fromElementIdValue, toElementIdValue, value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals([Nullable] object obj)
		{
			if (this == obj)
			{
				return true;
			}
			// Only another ResourceTrip can be equal. The Json holder, though it shares the base
			// type, always compares unequal.
			return (obj is ResourceTrip && equalTo(0, (ResourceTrip)obj));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// Each step computes num = num * 33 + fieldHash, since num + (num << 5) is 33 * num.
			// For example, after the first field num is 5381 * 33 + lineHash = 177573 + lineHash.
			// A missing rawJson contributes 0 through Objects.hashCode.
			int num = 5381;
			num += (num << 5) + lineValue.hashCode();
			num += (num << 5) + java.lang.String.instancehelper_hashCode(fromElementIdValue);
			num += (num << 5) + java.lang.String.instancehelper_hashCode(toElementIdValue);
			return num + ((num << 5) + java.util.Objects.hashCode(rawJsonValue));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			// omitNullValues drops rawJson from the text when it is absent. The three required
			// fields are never null, so they always appear.
			return MoreObjects.toStringHelper("ResourceTrip").omitNullValues().add("line", lineValue)
				.add("fromElementId", fromElementIdValue)
				.add("toElementId", toElementIdValue)
				.add("rawJson", rawJsonValue)
				.toString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete]
		[Deprecated]
		[JsonCreator(mode = JsonCreator.Mode.DELEGATING)]
		internal static ResourceTrip fromJson(Json json)
		{
			// Only non-null values reach the builder. A required field missing from the JSON
			// leaves its init bit set, so build throws IllegalStateException naming it.
			Builder builder = (Builder)ResourceTrip.builder();
			if (json.LineValue != null)
			{
				builder.line(json.LineValue);
			}
			if (json.FromElementIdValue != null)
			{
				builder.fromElementId(json.FromElementIdValue);
			}
			if (json.ToElementIdValue != null)
			{
				builder.toElementId(json.ToElementIdValue);
			}
			// Uses the set flag, not a null test. An explicit rawJson is forwarded even when its
			// Optional is empty, and an absent one leaves the builder's optional bit clear.
			if (json.rawJsonIsSet)
			{
				builder.rawJson((Optional)json.RawJsonValue);
			}
			return builder.build();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/config/types/EncodedPolyline;Ljava/lang/String;Ljava/lang/String;Ljava/util/Optional<+Lcom/fasterxml/jackson/databind/JsonNode;>;)Lcom/draravan/jopt/config/types/ResourceTrip;")]
		public static ResourceTrip of(EncodedPolyline ep, string str1, string str2, Optional o)
		{
			// Null checks happen in the validating constructor.
			return new ResourceTrip(ep, str1, str2, o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static ResourceTrip copyOf(AbstractOptimizationConfig.AbstractResourceTrip instance)
		{
			// A ResourceTrip is returned as is, since it is immutable. Any other implementation is
			// read through its accessors and rebuilt, so its values get the builder's checks.
			if (instance is ResourceTrip)
			{
				return (ResourceTrip)instance;
			}
			return ((Builder)builder()).line(instance.line())
				.fromElementId(instance.fromElementId())
				.toElementId(instance.toElementId())
				.rawJson(instance.rawJson())
				.build();
		}

		/// <summary>
		/// A strict builder: every attribute may be set at most once, and a second call throws
		/// IllegalStateException. The stage interfaces fix the order for callers, but this class
		/// also accepts the setters in any order through its public methods.
		/// </summary>
		[SourceFile("ResourceTrip.java")]
		[Implements(new string[]{"com.draravan.jopt.config.types.ResourceTrip$BuildFinal", "com.draravan.jopt.config.types.ResourceTrip$FromElementIdBuildStage", "com.draravan.jopt.config.types.ResourceTrip$LineBuildStage", "com.draravan.jopt.config.types.ResourceTrip$ToElementIdBuildStage"})]
		public sealed class Builder : java.lang.Object, BuildFinal, FromElementIdBuildStage, LineBuildStage, ToElementIdBuildStage
		{
			private const long INIT_BIT_LINE = 1L;
			private const long INIT_BIT_FROM_ELEMENT_ID = 2L;
			private const long INIT_BIT_TO_ELEMENT_ID = 4L;
			private const long OPT_BIT_RAW_JSON = 1L;
			// One bit per unset required attribute: 1 for line, 2 for fromElementId, 4 for
			// toElementId. A setter clears its bit and build requires 0. For example, after line
			// and toElementId, 7 & ~1 & ~4 leaves 2, so only fromElementId is reported missing.
			private long initBits;
			// Bit 1 is set once rawJson has been given, even if the value given was empty.
			private long optBits;
			[Nullable]
			private EncodedPolyline lineValue;
			[Nullable]
			private string fromElementIdValue;
			[Nullable]
			private string toElementIdValue;
			[Nullable]
			private JsonNode rawJsonValue;

			[MethodImpl(MethodImplOptions.NoInlining)]
			private Builder()
			{
				// 7 is 1 | 2 | 4, meaning all three required attributes start unset.
				initBits = 7L;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private static void checkNotIsSet(bool check, string attributeName)
			{
				if (check)
				{
					string msg = java.lang.String.instancehelper_concat("Builder of ResourceTrip is strict, attribute is already set: ", attributeName);
					throw new IllegalStateException(msg);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void checkRequiredAttributes()
			{
				if (initBits != 0)
				{
					string msg = formatRequiredAttributesMessage();
					throw new IllegalStateException(msg);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private string formatRequiredAttributesMessage()
			{
				// Names are listed in the fixed order line, fromElementId, toElementId. The list
				// prints in brackets, for example [line, toElementId].
				java.util.ArrayList list = new java.util.ArrayList();
				if (!lineIsSet())
				{
					list.add("line");
				}
				if (!fromElementIdIsSet())
				{
					list.add("fromElementId");
				}
				if (!toElementIdIsSet())
				{
					list.add("toElementId");
				}
				return new java.lang.StringBuilder().append("Cannot build ResourceTrip, some of required attributes are not set ").append((object)list).toString();
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty("fromElementId")]
			public ResourceTrip.Builder fromElementId(string str)
			{
				checkNotIsSet(fromElementIdIsSet(), "fromElementId");
				fromElementIdValue = (string)java.util.Objects.requireNonNull(str, "fromElementId");
				// -3 is ~2, which clears only the fromElementId bit. This runs after the null
				// check, so a rejected null leaves the attribute unset.
				initBits &= -3L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private bool fromElementIdIsSet()
			{
				return ((initBits & 2L) == 0);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty("line")]
			public ResourceTrip.Builder line(EncodedPolyline ep)
			{
				checkNotIsSet(lineIsSet(), "line");
				lineValue = (EncodedPolyline)java.util.Objects.requireNonNull(ep, "line");
				// -2 is ~1, which clears the line bit.
				initBits &= -2L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private bool lineIsSet()
			{
				return ((initBits & 1L) == 0);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ResourceTrip.Builder rawJson(JsonNode jn)
			{
				// Although rawJson is optional, it is still set-once.
				checkNotIsSet(rawJsonIsSet(), "rawJson");
				rawJsonValue = (JsonNode)java.util.Objects.requireNonNull(jn, "rawJson");
				optBits |= 1L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(Ljava/util/Optional<+Lcom/fasterxml/jackson/databind/JsonNode;>;)Lcom/draravan/jopt/config/types/ResourceTrip$Builder;")]
			[JsonProperty("rawJson")]
			public ResourceTrip.Builder rawJson(Optional o)
			{
				checkNotIsSet(rawJsonIsSet(), "rawJson");
				// An empty Optional stores null but still marks rawJson as set, so a later rawJson
				// call throws.
				rawJsonValue = (JsonNode)o.orElse(null);
				optBits |= 1L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private bool rawJsonIsSet()
			{
				return ((optBits & 1L) != 0);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty("toElementId")]
			public ResourceTrip.Builder toElementId(string str)
			{
				checkNotIsSet(toElementIdIsSet(), "toElementId");
				toElementIdValue = (string)java.util.Objects.requireNonNull(str, "toElementId");
				// -5 is ~4, which clears the toElementId bit.
				initBits &= -5L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private bool toElementIdIsSet()
			{
				return ((initBits & 4L) == 0);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ResourceTrip build()
			{
				// Throws before construction if any required bit remains. The unchecked
				// constructor depends on this check to keep null out of the required fields.
				checkRequiredAttributes();
				return new ResourceTrip(null, lineValue, fromElementIdValue, toElementIdValue, rawJsonValue, null);
			}

			// These Apply methods narrow the return type to the next stage interface. The explicit
			// interface implementations below route through them, so staged calls reach the same
			// setters and checks.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[JsonProperty("line")]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public FromElementIdBuildStage ApplyLine(EncodedPolyline ep)
			{
				return line(ep);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JsonProperty("fromElementId")]
			public ToElementIdBuildStage ApplyFromElementId(string str)
			{
				return fromElementId(str);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JsonProperty("toElementId")]
			public BuildFinal ApplyToElementId(string str)
			{
				return toElementId(str);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JsonProperty("rawJson")]
			public BuildFinal ApplyRawJson(Optional o)
			{
				return rawJson(o);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public BuildFinal ApplyRawJson(JsonNode jn)
			{
				return rawJson(jn);
			}

			// builder() passes null here, so no marker object is needed.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Synthetic)]
			internal Builder(ConstructorMarker marker)
				: this()
			{
			}

			BuildFinal BuildFinal.rawJson(JsonNode jn)
			{
				return ApplyRawJson(jn);
			}

			BuildFinal BuildFinal.rawJson(Optional o)
			{
				return ApplyRawJson(o);
			}

			ToElementIdBuildStage FromElementIdBuildStage.fromElementId(string str)
			{
				return ApplyFromElementId(str);
			}

			FromElementIdBuildStage LineBuildStage.line(EncodedPolyline ep)
			{
				return ApplyLine(ep);
			}

			BuildFinal ToElementIdBuildStage.toElementId(string str)
			{
				return ApplyToElementId(str);
			}
		}
		
		/// <summary>
		/// A mutable holder that Jackson fills through the annotated setters. Field auto-detection
		/// is off, so only those setters bind. fromJson reads the fields directly, and that is why
		/// the accessors below throw.
		/// </summary>
		[IKVM.Attributes.SourceFile("ResourceTrip.java")]
		[IKVM.Attributes.NonNestedInnerClass("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
		[Deprecated]
		[Obsolete]
		[JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.NONE)]
		[JsonDeserialize]
		internal sealed class Json : AbstractOptimizationConfig.AbstractResourceTrip
		{
			[Nullable]
			internal EncodedPolyline LineValue;
			[Nullable]
			internal string FromElementIdValue;
			[Nullable]
			internal string ToElementIdValue;
			[Signature("Ljava/util/Optional<Lcom/fasterxml/jackson/databind/JsonNode;>;")]
			[Nullable]
			internal Optional RawJsonValue;
			/// <summary>
			/// Separates an explicit rawJson from the default empty Optional set in the
			/// constructor.
			/// </summary>
			internal bool rawJsonIsSet;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Json()
			{
				// Default for an absent rawJson. It leaves rawJsonIsSet false, so fromJson does
				// not forward it.
				RawJsonValue = Optional.empty();
			}

			[JsonProperty("line")]
			[DynamicAnnotation(new object[] { "@io.swagger.v3.oas.annotations.media.Schema(description=\"The encoded polyline describing a connection.\", name=\"line\", requiredMode=io.swagger.v3.oas.annotations.media.Schema.RequiredMode.REQUIRED)" })]
			public void setLine(EncodedPolyline value)
			{
				LineValue = value;
			}

			[JsonProperty("fromElementId")]
			[DynamicAnnotation(new object[] { "@io.swagger.v3.oas.annotations.media.Schema(description=\"The position the polyline starts.\", name=\"fromElementId\", requiredMode=io.swagger.v3.oas.annotations.media.Schema.RequiredMode.REQUIRED)" })]
			public void setFromElementId(string value)
			{
				FromElementIdValue = value;
			}

			[JsonProperty("toElementId")]
			[DynamicAnnotation(new object[] { "@io.swagger.v3.oas.annotations.media.Schema(description=\"The position the polyline ends.\", name=\"toElementId\", requiredMode=io.swagger.v3.oas.annotations.media.Schema.RequiredMode.REQUIRED)" })]
			public void setToElementId(string value)
			{
				ToElementIdValue = value;
			}

			[JsonProperty("rawJson")]
			[DynamicAnnotation(new object[] { "@io.swagger.v3.oas.annotations.media.Schema(description=\"The raw json descirbing the trip.\", name=\"rawJson\", requiredMode=io.swagger.v3.oas.annotations.media.Schema.RequiredMode.NOT_REQUIRED)" })]
			[Signature("(Ljava/util/Optional<Lcom/fasterxml/jackson/databind/JsonNode;>;)V")]
			public void setRawJson(Optional value)
			{
				RawJsonValue = value;
				// A null Optional stores null and leaves the flag false, so fromJson treats it the
				// same as an absent rawJson.
				rawJsonIsSet = value != null;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override EncodedPolyline line()
			{
				// Calling any of these accessors throws UnsupportedOperationException. fromJson
				// reads the fields directly instead.
				throw new UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string fromElementId()
			{
				throw new UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string toElementId()
			{
				throw new UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("()Ljava/util/Optional<Lcom/fasterxml/jackson/databind/JsonNode;>;")]
			public override Optional rawJson()
			{
				throw new UnsupportedOperationException();
			}
		}
		
		[SourceFile("ResourceTrip.java")]
		[SpecialName]
		[Modifiers(Modifiers.Super | Modifiers.Synthetic)]
		[InnerClass(null, Modifiers.Static | Modifiers.Synthetic)]
		[EnclosingMethod(null, null, null)]
		internal class ConstructorMarker : java.lang.Object
		{
			/// <summary>
			/// Constructing this type throws. Every shown call site passes null, so the type serves
			/// only to select the marker overloads.
			/// </summary>
			internal ConstructorMarker()
			{
				throw null;
			}
		}
		
		/// <summary>
		/// The last stage of the staged builder, reached after toElementId. rawJson returns the
		/// same stage, but a second call still throws at run time because the builder is strict.
		/// </summary>
		[SourceFile("ResourceTrip.java")]
		public interface BuildFinal
		{
			BuildFinal rawJson(JsonNode jn);

			[Signature("(Ljava/util/Optional<+Lcom/fasterxml/jackson/databind/JsonNode;>;)Lcom/draravan/jopt/config/types/ResourceTrip$BuildFinal;")]
			BuildFinal rawJson(Optional o);

			ResourceTrip build();
		}
		[SourceFile("ResourceTrip.java")]
		public interface FromElementIdBuildStage
		{
			ToElementIdBuildStage fromElementId(string str);
		}
		/// <summary>
		/// builder() returns this stage, so callers must give line first. The chain then continues
		/// with fromElementId and then toElementId before build becomes available.
		/// </summary>
		[SourceFile("ResourceTrip.java")]
		public interface LineBuildStage
		{
			FromElementIdBuildStage line(EncodedPolyline ep);
		}
		[SourceFile("ResourceTrip.java")]
		public interface ToElementIdBuildStage
		{
			BuildFinal toElementId(string str);
		}
	}
}
