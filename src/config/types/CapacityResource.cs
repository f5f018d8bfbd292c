namespace com.draravan.jopt.config.types
{

	/// <summary>
	/// Immutable implementation of <seealso cref="AbstractOptimizationConfig.AbstractCapacityResource"/>.
	/// <p>
	/// Use the builder to create immutable instances:
	/// {@code CapacityResource.builder()}.
	/// </summary>
	[javax.annotation.ParametersAreNonnullByDefault(new object[] { (byte)64, "Ljavax/annotation/ParametersAreNonnullByDefault;" }), javax.annotation.CheckReturnValue(new object[] { (byte)64, "Ljavax/annotation/CheckReturnValue;" }), com.fasterxml.jackson.annotation.JsonTypeName(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeName;", "value", "Capacity" })]
	public sealed class CapacityResource : AbstractOptimizationConfig.AbstractCapacityResource
	{
		private readonly string typeNameValue;

		/// <summary>
		/// Creates a builder for <seealso cref="CapacityResource CapacityResource"/>. </summary>
		/// <returns> A new CapacityResource builder </returns>
		public static Builder builder()
		{
			return new Builder((ConstructorMarker) null);
		}

		private CapacityResource(Builder builder)
		{
			// When the builder never received a typeName, the value falls back to the base class
			// default, which must not be null; an explicitly set value is taken as is because the
			// builder already rejected null.
			this.typeNameValue = !Builder.HasTypeNameSet(builder) ? (string)java.util.Objects.requireNonNull(base.typeName(), "typeName") : Builder.ReadTypeName(builder);
		}
		// Used only by withTypeName, which has already checked the value for null.
		private CapacityResource(string typeName)
		{
			this.typeNameValue = typeName;
		}

		private bool equalTo(int synthetic, CapacityResource another)
		{
			return java.lang.String.instancehelper_equals(this.typeNameValue, another.typeNameValue);
		}

		[IKVM.Attributes.DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The typeName of the object", "name", "typeName", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "defaultValue", "Capacity", "example", "Capacity" }), com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "typeName" })]
		public override string typeName()
		{
			return typeNameValue;
		}

		/// <summary>
		/// Copy the current immutable object by setting a value for the <seealso cref="AbstractOptimizationConfig.AbstractCapacityResource.typeName()"/> attribute.
		/// An equals check used to prevent copying of the same value by returning {@code this}. </summary>
		/// <param name="str"> A new value for typeName </param>
		/// <returns> A modified copy of the {@code this} object </returns>
		public CapacityResource withTypeName(string str)
		{
			string newValue = (string)java.util.Objects.requireNonNull(str, "typeName");
			// Returning this when the value is unchanged avoids an allocation; callers must not
			// rely on getting a distinct instance.
			if (java.lang.String.instancehelper_equals(this.typeNameValue, newValue))
			{
				return this;
			}
			return new CapacityResource(newValue);
		}

		public override bool equals([javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] object obj)
		{
			if (object.ReferenceEquals(this, obj))
			{
				return true;
			}
			// Only the exact sealed type compares equal; other implementations of the abstract
			// type never do, even with the same typeName.
			return obj is CapacityResource && equalTo(0, (CapacityResource) obj);
		}

		public override int hashCode()
		{
			int h = 5381;
			// Hash seeded with 5381 and mixed as h*33 + hash(typeName), so equal type names always
			// give equal hashes, matching equals.
			h += (h << 5) + java.lang.String.instancehelper_hashCode(this.typeNameValue);
			return h;
		}

		/// <summary>
		/// Prints the immutable value {@code CapacityResource{typeName=Capacity}}.
		/// Omits null value attributes.
		/// </summary>
		/// <returns> A string representation of the value </returns>
		public override string toString()
		{
			// typeName is never null after construction, so omitNullValues never drops it here.
			return com.google.common.@base.MoreObjects.toStringHelper("CapacityResource").omitNullValues().add("typeName", (object)this.typeNameValue).toString();
		}

		/// <summary>
		/// Construct a new immutable {@code CapacityResource} instance. </summary>
		/// <returns> An immutable CapacityResource instance </returns>
		public static CapacityResource of()
		{
			// Delegates to the abstract type's factory, so the default value is decided there.
			return AbstractOptimizationConfig.AbstractCapacityResource.of();
		}

		[System.Obsolete, java.lang.Deprecated(new object[] { (byte)64, "Ljava/lang/Deprecated;" }), com.fasterxml.jackson.annotation.JsonCreator(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonCreator;", "mode", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonCreator$Mode;", "DELEGATING" } })]
		internal static CapacityResource fromJson(Json json)
		{
			Builder builder = CapacityResource.builder();
			// Only a non-null typeName from JSON reaches the builder, so a missing or null
			// property yields the default type name.
			if (json.typeNameIsSet)
			{
				builder.typeName(json.pendingTypeName);
			}
			return builder.build();
		}

		/// <summary>
		/// Creates an immutable copy of a <seealso cref="AbstractOptimizationConfig.AbstractCapacityResource"/> value.
		/// Uses accessors to get values to initialize the new immutable instance.
		/// If an instance is already immutable, it is returned as is.
		/// </summary>
		/// <param name="instance"> The instance to copy </param>
		/// <returns> A copied immutable CapacityResource instance </returns>
		internal static CapacityResource copyOf(AbstractOptimizationConfig.AbstractCapacityResource instance)
		{
			// An instance that is already this immutable type is returned unchanged, since it
			// cannot be modified.
			if (instance is CapacityResource)
			{
				return (CapacityResource)instance;
			}
			// Any other implementation is rebuilt from its accessor; a null typeName here throws,
			// because the builder rejects null.
			return CapacityResource.builder().typeName(instance.typeName()).build();
		}

		internal CapacityResource(Builder builder, ConstructorMarker __unused)
			: this(builder)
		{
		}

		// The private constructor means only a null marker can be passed; the marker just selects
		// the internal constructor overloads.
		internal class ConstructorMarker : java.lang.Object
		{
			private ConstructorMarker()
			{
			}
		}

		/// <summary>
		/// Utility type used to correctly read immutable object from JSON representation.
		/// @deprecated Do not use - for Jackson binding only
		/// </summary>
		[System.Obsolete, java.lang.Deprecated(new object[] { (byte)64, "Ljava/lang/Deprecated;" }), com.fasterxml.jackson.databind.annotation.JsonDeserialize(new object[] { (byte)64, "Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;" }), com.fasterxml.jackson.annotation.JsonTypeInfo(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeInfo;", "use", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonTypeInfo$Id;", "NONE" } }), com.fasterxml.jackson.annotation.JsonAutoDetect(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect;", "fieldVisibility", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect$Visibility;", "NONE" } })]
		internal sealed class Json : AbstractOptimizationConfig.AbstractCapacityResource
		{
			[javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			internal string pendingTypeName;
			internal bool typeNameIsSet;

			internal Json()
			{
			}

			[IKVM.Attributes.DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The typeName of the object", "name", "typeName", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "defaultValue", "Capacity", "example", "Capacity" }), com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "typeName" })]
			public void setTypeName(string value)
			{
				this.pendingTypeName = value;
				// A null value counts as absent, so fromJson leaves the builder unset and the
				// instance falls back to the default type name instead of failing on null.
				this.typeNameIsSet = !(null == value);
			}

			public override string typeName()
			{
				// This holder only collects JSON properties and is never a real value; reading it
				// directly is unsupported.
				throw new java.lang.UnsupportedOperationException();
			}
		}

		/// <summary>
		/// Builds instances of type <seealso cref="CapacityResource CapacityResource"/>.
		/// Initialize attributes and then invoke the <seealso cref="#build()"/> method to create an
		/// immutable instance.
		/// <p><em>{@code Builder} is not thread-safe and generally should not be stored in a field or collection,
		/// but instead used immediately to create instances.</em>
		/// </summary>
		public sealed class Builder : java.lang.Object
		{
			private const long OPT_BIT_TYPE_NAME = 1L;
			private long optBits;
			[javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			private string typeNameValue;

			/// <summary>
			/// Builds a new <seealso cref="CapacityResource CapacityResource"/>.
			/// @return An immutable instance of CapacityResource </summary>
			public CapacityResource build()
			{
				return new CapacityResource(this, (ConstructorMarker) null);
			}

			internal Builder(ConstructorMarker __unused)
				: this()
			{
			}

			internal static bool HasTypeNameSet(Builder builder)
			{
				return builder.typeNameIsSet();
			}

			internal static string ReadTypeName(Builder builder)
			{
				return builder.typeNameValue;
			}

			/// <summary>
			/// Initializes the value for the <seealso cref="AbstractOptimizationConfig.AbstractCapacityResource.typeName() typeName"/> optional attribute.
			/// </summary>
			/// <returns> {@code this} builder for use in a chained invocation </returns>
			[com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "typeName" })]
			public Builder typeName(string str)
			{
				// The builder is strict: each attribute may be set once, so a second call throws
				// IllegalStateException even with the same value.
				checkNotIsSet(typeNameIsSet(), "typeName");
				this.typeNameValue = (string)java.util.Objects.requireNonNull(str, "typeName");
				// Setting this bit is what makes the strict check reject a second call; the value
				// and the bit must be set together or build would ignore the value.
				this.optBits |= 1L;
				return this;
			}

			private Builder()
			{
			}

			private static void checkNotIsSet(bool b, string str)
			{
				bool condition = b;
				if (condition)
				{
					string message = "Builder of CapacityResource is strict, attribute is already set: " + str;
					throw new java.lang.IllegalStateException(message);
				}
			}

			private bool typeNameIsSet()
			{
				// Bit 1 stands for typeName; optBits only tracks which optional attributes were
				// set.
				return !((this.optBits & 1L) == 0L);
			}
		}
	}

}
