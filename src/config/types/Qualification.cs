/*
 * Holds one required qualification type as an immutable value, created by of, by withType on an
 * existing value, or through the Builder, whose build fails until type has been given. JSON input
 * goes from Jackson into the Json holder, and fromJson copies any present type into a Builder and
 * builds, so a document without a type raises IllegalStateException naming it. Equality, hashing
 * and text form depend on the type alone.
 */
namespace com.draravan.jopt.config.types
{
	using global::com.fasterxml.jackson.annotation;
	using global::com.fasterxml.jackson.databind.annotation;
	using global::com.google.common.@base;
	using global::java.lang;
	using global::java.util;
	using global::javax.annotation;

	[type: CheckReturnValue]
	[type: ParametersAreNonnullByDefault]
	public sealed class Qualification : AbstractOptimizationConfig.AbstractQualification
	{
		private readonly QualificationType typeValue;

		/// <summary>
		/// Stores type without a null check and ignores the first argument; withType and
		/// Builder.build only pass values that have already gone through requireNonNull.
		/// </summary>
		private Qualification(Qualification qualification, QualificationType type)
		{
			this.typeValue = type;
		}

		private Qualification(QualificationType type)
		{
			this.typeValue = (QualificationType)Objects.requireNonNull((object)type, "type");
		}

		public static Qualification.Builder builder()
		{
			return new Qualification.Builder();
		}

		private bool equalTo(int synthetic, Qualification another)
		{
			return Object.instancehelper_equals((object)typeValue, (object)another.typeValue);
		}

		[JsonProperty(value: "type")]
		public override QualificationType type()
		{
			return typeValue;
		}

		/// <summary>
		/// Returns this when the very same reference is given, so no copy is made; otherwise it
		/// rejects null and creates a new value.
		/// </summary>
		public Qualification withType(QualificationType type)
		{
			if ((object)this.typeValue == (object)type)
				return this;
			object obj = Objects.requireNonNull((object)type, "type");
			return new Qualification(this, (QualificationType)obj);
		}

		public override bool equals([Nullable] object obj)
		{
			return object.ReferenceEquals(this, obj) || obj is Qualification && this.equalTo(0, (Qualification)obj);
		}

		public override int hashCode()
		{
			// The shift-and-add multiplies by 33: 5381 + 5381 * 32 = 177573, and the type's hash
			// is then added to that.
			int num = 5381;
			num += num << 5;
			num += Object.instancehelper_hashCode((object)this.typeValue);
			return num;
		}

		public override string toString()
		{
			return MoreObjects.toStringHelper("Qualification").omitNullValues().add("type", (object)this.typeValue).toString();
		}

		[global::System.Obsolete]
		[JsonCreator(mode = JsonCreator.Mode.DELEGATING)]
		internal static Qualification fromJson(Qualification.Json json)
		{
			// A missing type leaves the builder's required bit set, so build throws with "type" in
			// its message.
			Qualification.Builder builder = Qualification.builder();
			if (json.qualificationTypeInput != null)
				builder.type(json.qualificationTypeInput);
			return builder.build();
		}

		public static Qualification of(QualificationType type)
		{
			return new Qualification(type);
		}

		/// <summary>
		/// Values of this class come back unchanged; any other implementation is read through
		/// type(), which the Json holder answers with UnsupportedOperationException.
		/// </summary>
		internal static Qualification copyOf(AbstractOptimizationConfig.AbstractQualification instance)
		{
			if (instance is Qualification)
				return (Qualification)instance;
			return Qualification.builder().from((AbstractOptimizationConfig.AbstractQualification)instance).build();
		}

		[global::System.Obsolete]
		[JsonDeserialize]
		[JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.NONE)]
		internal sealed class Json : AbstractOptimizationConfig.AbstractQualification
		{
			[Nullable]
			internal QualificationType qualificationTypeInput;

			internal Json()
			{
			}

			[JsonProperty(value: "type")]
			public void setType(QualificationType type)
			{
				this.qualificationTypeInput = type;
			}

			/// <summary>
			/// The holder only carries deserialized input, and fromJson reads its field directly,
			/// so this getter just throws.
			/// </summary>
			public override QualificationType type()
			{
				throw new UnsupportedOperationException();
			}
		}

		public sealed class Builder : Object
		{
			private const long INIT_BIT_TYPE = 1L;

			/// <summary>
			/// Bit 1 stays set until type is given, and build requires the whole mask to be zero.
			/// </summary>
			private long initBits;

			[Nullable]
			private QualificationType typeValue;

			public Qualification build()
			{
				if (initBits != 0L)
					throw new IllegalStateException((string)formatRequiredAttributesMessage());
				return new Qualification((Qualification)null, typeValue);
			}

			internal Qualification.Builder from(AbstractOptimizationConfig.AbstractQualification instance)
			{
				Objects.requireNonNull((object)instance, "instance");
				type(instance.type());
				return this;
			}

			[JsonProperty(value: "type")]
			public Qualification.Builder type(QualificationType type)
			{
				this.typeValue = (QualificationType)Objects.requireNonNull((object)type, "type");
				// -2 has every bit set except the lowest, so this clears the type bit. Calling
				// type again simply replaces the value.
				initBits &= -2L;
				return this;
			}

			internal Builder()
			{
				initBits = 1L;
			}

			private string formatRequiredAttributesMessage()
			{
				List builder = (List)new ArrayList();
				// With type missing the message ends in "[type]".
				if ((initBits & 1L) != 0L)
					builder.add((object)"type");
				return String.instancehelper_concat("Cannot build Qualification, some of required attributes are not set ", String.valueOf((object)builder));
			}

			public Qualification.Builder from(Qualification instance)
			{
				return from((AbstractOptimizationConfig.AbstractQualification)instance);
			}
		}
	}
}
