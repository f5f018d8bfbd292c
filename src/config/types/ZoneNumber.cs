/*
 * Holds a zone number and a type name as an immutable value: the number is required, and when no
 * name is given it comes from the base class's typeName. The Builder is staged, since builder()
 * exposes only zoneNumber, which returns a stage offering typeName and build, and it refuses to
 * set either attribute twice. JSON input lands in the Json holder with a set flag per field, and
 * fromJson replays only the set fields into a Builder, so a missing zoneNumber fails at build. The
 * with-methods copy the value with one attribute changed.
 */
namespace com.draravan.jopt.config.types
{
	using global::com.fasterxml.jackson.annotation;
	using global::com.fasterxml.jackson.databind.annotation;
	using global::com.google.common.@base;
	using global::io.swagger.v3.oas.annotations.media;
	using global::java.lang;
	using global::java.util;
	using global::javax.annotation;

	[type: JsonTypeName(value: "ZoneNumber")]
	[type: CheckReturnValue]
	[type: ParametersAreNonnullByDefault]
	public sealed class ZoneNumber : AbstractOptimizationConfig.AbstractZoneNumber
	{
		private readonly int zoneNumberValue;

		/// <summary>
		/// base.typeName() calls the inherited implementation non-virtually, because the override
		/// here would return the field still being assigned. A null from it throws.
		/// </summary>
		private ZoneNumber(int zoneNumber)
		{
			this.zoneNumberValue = zoneNumber;
			this.typeNameValue = (string)Objects.requireNonNull((object)base.typeName(), "typeName");
		}

		private ZoneNumber(int zoneNumber, string typeName)
		{
			this.zoneNumberValue = zoneNumber;
			this.typeNameValue = typeName;
		}

		/// <summary>
		/// Reads the builder through its internal static accessors. An unset type name falls back
		/// to the inherited default, as in the one-argument constructor.
		/// </summary>
		private ZoneNumber(ZoneNumber.Builder builder)
		{
			this.zoneNumberValue = ZoneNumber.Builder.GetZoneNumberValue(builder);
			this.typeNameValue = !ZoneNumber.Builder.HasTypeNameSet(builder) ? (string)Objects.requireNonNull((object)base.typeName(), "typeName") : ZoneNumber.Builder.GetTypeNameValue(builder);
		}

		public static ZoneNumber.ZoneNumberBuildStage builder()
		{
			return new ZoneNumber.Builder();
		}

		private bool equalTo(int synthetic, ZoneNumber another)
		{
			return zoneNumberValue == another.zoneNumberValue && String.instancehelper_equals(typeNameValue, (object)another.typeNameValue);
		}

		[JsonProperty(value: "zoneNumber")]
		[Schema(description = "The zoneNumber", name = "zoneNumber", requiredMode = global::io.swagger.v3.oas.annotations.media.Schema.RequiredMode.REQUIRED)]
		public override int zoneNumber()
		{
			return zoneNumberValue;
		}

		private readonly string typeNameValue;

		[Schema(description = "The typeName of the object", name = "typeName", example = "ZoneNumber", defaultValue = "ZoneNumber", requiredMode = global::io.swagger.v3.oas.annotations.media.Schema.RequiredMode.REQUIRED)]
		[JsonProperty(value: "typeName")]
		public override string typeName()
		{
			return typeNameValue;
		}

		public ZoneNumber withZoneNumber(int zoneNumber)
		{
			// Keeps the current type name, including one set explicitly, when only the number
			// changes.
			if (this.zoneNumberValue == zoneNumber)
				return this;
			return new ZoneNumber(zoneNumber, this.typeNameValue);
		}

		public ZoneNumber withTypeName(string typeName)
		{
			string typeName2 = (string)Objects.requireNonNull((object)typeName, "typeName");
			if (String.instancehelper_equals(this.typeNameValue, (object)typeName2))
				return this;
			return new ZoneNumber(zoneNumberValue, typeName2);
		}

		public override bool equals([Nullable] object obj)
		{
			return object.ReferenceEquals(this, obj) || obj is ZoneNumber && this.equalTo(0, (ZoneNumber)obj);
		}

		public override int hashCode()
		{
			// With zoneNumber 3: 5381 * 33 + 3 = 177576, and that is then multiplied by 33 before
			// the type name's hash is added. Each shift-and-add is a multiply by 33.
			int num = 5381;
			num += (num << 5) + zoneNumberValue;
			num += (num << 5) + String.instancehelper_hashCode(this.typeNameValue);
			return num;
		}

		public override string toString()
		{
			return MoreObjects.toStringHelper(TYPE_NAME).omitNullValues().add("zoneNumber", zoneNumberValue).add("typeName", (object)this.typeNameValue).toString();
		}

		[global::System.Obsolete]
		[JsonCreator(mode = JsonCreator.Mode.DELEGATING)]
		internal static ZoneNumber fromJson(ZoneNumber.Json json)
		{
			// The cast reaches the Builder's public setters, which bypasses the staged order. An
			// absent or null typeName is not replayed, so the default name applies.
			ZoneNumber.Builder builder = (ZoneNumber.Builder)ZoneNumber.builder();
			if (json.zoneNumberIsSet)
				builder.zoneNumber(json.zoneNumberInput);
			if (json.typeNameIsSet)
				builder.typeName(json.typeNameInput);
			return builder.build();
		}

		public static ZoneNumber of(int zoneNumber)
		{
			return new ZoneNumber(zoneNumber);
		}

		internal static ZoneNumber copyOf(AbstractOptimizationConfig.AbstractZoneNumber instance)
		{
			if (instance is ZoneNumber)
				return (ZoneNumber)instance;
			// Copies both attributes, so a null typeName from the source throws in the setter.
			return ((ZoneNumber.Builder)builder()).zoneNumber(instance.zoneNumber()).typeName(instance.typeName()).build();
		}

		[global::System.Obsolete]
		[JsonDeserialize]
		[JsonTypeInfo(use = JsonTypeInfo.Id.NONE)]
		[JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.NONE)]
		internal sealed class Json : AbstractOptimizationConfig.AbstractZoneNumber
		{
			internal int zoneNumberInput;

			/// <summary>
			/// The int field cannot tell an absent zoneNumber from 0, so this flag records whether
			/// the setter ran.
			/// </summary>
			internal bool zoneNumberIsSet;

			internal Json()
			{
			}

			[JsonProperty(value: "zoneNumber")]
			[Schema(description = "The zoneNumber", name = "zoneNumber", requiredMode = global::io.swagger.v3.oas.annotations.media.Schema.RequiredMode.REQUIRED)]
			public void setZoneNumber(int zoneNumber)
			{
				this.zoneNumberInput = zoneNumber;
				zoneNumberIsSet = true;
			}

			[Nullable]
			internal string typeNameInput;

			internal bool typeNameIsSet;

			[JsonProperty(value: "typeName")]
			[Schema(description = "The typeName of the object", name = "typeName", example = "ZoneNumber", defaultValue = "ZoneNumber", requiredMode = global::io.swagger.v3.oas.annotations.media.Schema.RequiredMode.REQUIRED)]
			public void setTypeName(string typeName)
			{
				this.typeNameInput = typeName;
				// An explicit null counts as not set, so fromJson falls back to the default name
				// instead of failing in the builder's null check.
				typeNameIsSet = typeName != null;
			}

			/// <summary>
			/// The holder only carries input, and reading it through these getters throws.
			/// </summary>
			public override int zoneNumber()
			{
				throw new UnsupportedOperationException();
			}

			public override string typeName()
			{
				throw new UnsupportedOperationException();
			}
		}

		public sealed class Builder : Object, ZoneNumber.ZoneNumberBuildStage, ZoneNumber.BuildFinal
		{
			/// <summary>
			/// Both constants are bit 1 of their own mask. initBits tracks required attributes
			/// still missing, and optBits tracks optional ones already given.
			/// </summary>
			private const long INIT_BIT_ZONE_NUMBER = 1L;

			private const long OPT_BIT_TYPE_NAME = 1L;

			private long initBits;

			private long optBits;

			private int zoneNumberValue;

			[Nullable]
			private string typeNameValue;

			/// <summary>
			/// These explicit interface members forward to the public setters, so each stage
			/// interface gets this same builder back, typed as the next stage.
			/// </summary>
			ZoneNumber.BuildFinal ZoneNumber.ZoneNumberBuildStage.zoneNumber(int zoneNumber)
			{
				return this.zoneNumber(zoneNumber);
			}

			ZoneNumber.BuildFinal ZoneNumber.BuildFinal.typeName(string typeName)
			{
				return this.typeName(typeName);
			}

			internal Builder()
			{
				// Starts with the zoneNumber bit set, which means it is required and still
				// missing.
				initBits = 1L;
			}

			/// <summary>
			/// Makes the builder strict: setting the same attribute a second time throws
			/// IllegalStateException naming it.
			/// </summary>
			private static void checkNotIsSet(bool isSet, string name)
			{
				if (isSet)
					throw new IllegalStateException(String.instancehelper_concat("Builder of ZoneNumber is strict, attribute is already set: ", name));
			}

			public ZoneNumber build()
			{
				checkRequiredAttributes();
				return new ZoneNumber(this);
			}

			[JsonProperty(value: "typeName")]
			public ZoneNumber.Builder typeName(string typeName)
			{
				ZoneNumber.Builder.checkNotIsSet(typeNameIsSet(), "typeName");
				this.typeNameValue = (string)Objects.requireNonNull((object)typeName, "typeName");
				optBits |= 1L;
				return this;
			}

			[JsonProperty(value: "zoneNumber")]
			public ZoneNumber.Builder zoneNumber(int zoneNumber)
			{
				ZoneNumber.Builder.checkNotIsSet(zoneNumberIsSet(), "zoneNumber");
				this.zoneNumberValue = zoneNumber;
				// Clears the lowest bit, which marks zoneNumber as given.
				initBits &= -2L;
				return this;
			}

			/// <summary>
			/// The outer class cannot read a nested class's private fields, so these accessors pass
			/// them to the ZoneNumber constructor.
			/// </summary>
			internal static int GetZoneNumberValue(ZoneNumber.Builder builder)
			{
				return builder.zoneNumberValue;
			}

			internal static bool HasTypeNameSet(ZoneNumber.Builder builder)
			{
				return builder.typeNameIsSet();
			}

			internal static string GetTypeNameValue(ZoneNumber.Builder builder)
			{
				return builder.typeNameValue;
			}

			private void checkRequiredAttributes()
			{
				if (initBits != 0L)
					throw new IllegalStateException((string)formatRequiredAttributesMessage());
			}

			/// <summary>
			/// Names each missing required attribute, so the message ends in "[zoneNumber]".
			/// </summary>
			private string formatRequiredAttributesMessage()
			{
				List builder = (List)new ArrayList();
				if (!zoneNumberIsSet())
					builder.add((object)"zoneNumber");
				return String.instancehelper_concat("Cannot build ZoneNumber, some of required attributes are not set ", String.valueOf((object)builder));
			}

			private bool typeNameIsSet()
			{
				return (optBits & 1L) != 0L;
			}

			private bool zoneNumberIsSet()
			{
				return (initBits & 1L) == 0L;
			}
		}

		/// <summary>
		/// Through these two interfaces a caller must supply zoneNumber before build becomes
		/// reachable.
		/// </summary>
		public interface ZoneNumberBuildStage
		{
			ZoneNumber.BuildFinal zoneNumber(int zoneNumber);
		}

		public interface BuildFinal
		{
			ZoneNumber.BuildFinal typeName(string typeName);

			ZoneNumber build();
		}
	}
}
