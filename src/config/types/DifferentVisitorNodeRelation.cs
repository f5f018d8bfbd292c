namespace com.draravan.jopt.config.types
{
	using System;
	using CheckReturnValue = javax.annotation.CheckReturnValue;
	using Nullable = javax.annotation.Nullable;
	using ParametersAreNonnullByDefault = javax.annotation.ParametersAreNonnullByDefault;
	using MoreObjects = com.google.common.@base.MoreObjects;
	using JsonCreator = com.fasterxml.jackson.annotation.JsonCreator;
	using JsonTypeInfo = com.fasterxml.jackson.annotation.JsonTypeInfo;
	using JsonAutoDetect = com.fasterxml.jackson.annotation.JsonAutoDetect;
	using Schema = global::io.swagger.v3.oas.annotations.media.Schema;
	using DeprecatedAttribute = java.@lang.DeprecatedAttribute;
	using global::com.fasterxml.jackson.annotation;
	using global::com.fasterxml.jackson.databind.annotation;
	using global::io.swagger.v3.oas.annotations.media;
	using global::javax.annotation;
	using Deprecated = java.@lang.Deprecated;
	using IllegalStateException = java.@lang.IllegalStateException;
	using UnsupportedOperationException = java.@lang.UnsupportedOperationException;
	using Objects = java.util.Objects;

	/// <summary>
	/// Immutable implementation of <seealso cref="AbstractOptimizationConfig.AbstractDifferentVisitorNodeRelation"/>.
	/// <para>
	/// Use the builder to create immutable instances:
	/// {@code DifferentVisitorNodeRelation.builder()}.
	/// </para>
	/// </summary>
	[ParametersAreNonnullByDefault]
	[CheckReturnValue, JsonTypeName("DifferentVisitor")]
	public sealed class DifferentVisitorNodeRelation : AbstractOptimizationConfig.AbstractDifferentVisitorNodeRelation
	{
		/// <summary>
		/// Only state held by an instance, so equality, hashing and printing all depend on this one
		/// value.
		/// </summary>
		private readonly string typeNameValue;

		internal DifferentVisitorNodeRelation(DifferentVisitorNodeRelation.Builder builder, PrivateConstructorTag unused) : this(builder)
		{
		}

		public static DifferentVisitorNodeRelation.Builder builder()
		{
			return new DifferentVisitorNodeRelation.Builder(null);
		}

		private DifferentVisitorNodeRelation(Builder builder) : base()
		{
			// A builder value wins; otherwise the base class default is used, and a null default
			// fails here with "typeName" rather than later in equals or hashCode.
			this.typeNameValue = Builder.HasTypeName(builder) ? Builder.GetTypeName(builder) : Objects.requireNonNull(base.typeName(), "typeName");
		}

		/// <summary>
		/// Used only by withTypeName, which has already rejected null, so the builder path is
		/// skipped.
		/// </summary>
		private DifferentVisitorNodeRelation(string typeName) : base()
		{
			this.typeNameValue = typeName;
		}

		/// <summary>
		/// The unused int parameter keeps this overload apart from any other equalTo signature;
		/// equality compares only the type name.
		/// </summary>
		private bool equalTo(int synthetic, DifferentVisitorNodeRelation another)
		{
			return typeNameValue.Equals(another.typeNameValue);
		}

		[Schema(description = "The typeName of the object", name = "typeName", requiredMode = global::io.swagger.v3.oas.annotations.media.Schema.RequiredMode.REQUIRED, defaultValue = "DifferentVisitor", example = "DifferentVisitor"), JsonProperty("typeName")]
		public override string typeName()
		{
			return typeNameValue;
		}

		/// <summary>
		/// Returns the same instance when the value is unchanged, so callers must not rely on
		/// getting a new object.
		/// </summary>
		public DifferentVisitorNodeRelation withTypeName(string value)
		{
			string newValue = Objects.requireNonNull(value, "typeName");
			if (this.typeNameValue.Equals(newValue))
			{
				return this;
			}
			return new DifferentVisitorNodeRelation(newValue);
		}

		public override bool equals([Nullable] object another)
		{
			if (this == another)
			{
				return true;
			}
			return another is DifferentVisitorNodeRelation && equalTo(0, (DifferentVisitorNodeRelation)another);
		}

		public override int hashCode()
		{
			// Starts from 5381 and adds h shifted by 5, so h becomes 5381 + 172192 + the string
			// hash, which is 177573 plus the string hash, with int wraparound on overflow.
			int h = 5381;
			h += (h << 5) + java.@lang.String.instancehelper_hashCode(typeNameValue);
			return h;
		}

		/// <summary>
		/// Prints the immutable value {@code DifferentVisitorNodeRelation} with attribute values.
		/// </summary>
		/// <returns> A string representation of this value </returns>
		public override string toString()
		{
			// omitNullValues has no effect in practice, since typeNameValue is never null after
			// construction.
			return MoreObjects.toStringHelper("DifferentVisitorNodeRelation").omitNullValues().add("typeName", typeNameValue).ToString();
		}

		/// <summary>
		/// Jackson binds JSON into the Json holder first and this method converts it, so a missing
		/// or null typeName falls back to the default instead of failing.
		/// </summary>
		[Obsolete, Deprecated, JsonCreator(mode = JsonCreator.Mode.DELEGATING)]
		internal static DifferentVisitorNodeRelation fromJson(Json json)
		{
			DifferentVisitorNodeRelation.Builder builder = DifferentVisitorNodeRelation.builder();
			if (json.typeNameIsSet)
			{
				builder.typeName(json.typeNameValue);
			}
			return builder.build();
		}

		/// <summary>
		/// Copy current instance
		/// </summary>
		internal static DifferentVisitorNodeRelation copyOf(AbstractOptimizationConfig.AbstractDifferentVisitorNodeRelation instance)
		{
			// An existing instance is returned as is because it is immutable; any other subtype is
			// rebuilt from its typeName.
			if (instance is DifferentVisitorNodeRelation)
			{
				return (DifferentVisitorNodeRelation)instance;
			}
			return DifferentVisitorNodeRelation.builder().typeName(instance.typeName()).build();
		}

		/// <summary>
		/// Creates an immutable instance of <seealso cref="AbstractOptimizationConfig.AbstractDifferentVisitorNodeRelation"/> with default values.
		/// </summary>
		public static DifferentVisitorNodeRelation of()
		{
			// Delegates to the base class factory, so the default value comes from there rather
			// than from this builder.
			return AbstractOptimizationConfig.AbstractDifferentVisitorNodeRelation.of();
		}

		/// <summary>
		/// Builds instances of type <seealso cref="DifferentVisitorNodeRelation DifferentVisitorNodeRelation"/>.
		/// Builder is not thread-safe and generally should not be stored in a field or collection,
		/// but used immediately to create instance.
		/// </summary>
		public sealed class Builder
		{
			/// <summary>
			/// One bit per attribute records whether it was set, since the value field alone cannot
			/// tell "unset" from a set value.
			/// </summary>
			private const long OPT_BIT_TYPE_NAME = 0x1L;
			private long optBits;
			[Nullable] private string typeNameValue;

			private Builder()
			{
			}

			internal Builder(PrivateConstructorTag unused) : this()
			{
			}

			private static void checkNotIsSet(bool isSet, string name)
			{
				if (isSet)
				{
					throw new IllegalStateException("Builder of DifferentVisitorNodeRelation is strict, attribute is already set: " + name);
				}
			}

			private bool typeNameIsSet()
			{
				return (optBits & OPT_BIT_TYPE_NAME) != 0;
			}

			/// <summary>
			/// Initializes the value for the <seealso cref="AbstractOptimizationConfig.AbstractDifferentVisitorNodeRelation.typeName() typeName"/> attribute.
			/// <para><em>If not set, this attribute will have a default value as returned by the initializer of {@link AbstractOptimizationConfig.AbstractDifferentVisitorNodeRelation#typeName() typeName}. </em></para>
			/// </summary>
			/// <param name="typeName"> The value for typeName </param>
			/// <returns> {@code this} builder for chained invocation </returns>
			[JsonProperty("typeName")]
			public DifferentVisitorNodeRelation.Builder typeName(string typeName)
			{
				// The builder is strict: setting typeName twice throws IllegalStateException
				// rather than overwriting.
				checkNotIsSet(typeNameIsSet(), "typeName");
				this.typeNameValue = Objects.requireNonNull(typeName, "typeName");
				optBits |= OPT_BIT_TYPE_NAME;
				return this;
			}

			/// <summary>
			/// Builds a new <seealso cref="DifferentVisitorNodeRelation DifferentVisitorNodeRelation"/>.
			/// </summary>
			/// <returns> An immutable instance of DifferentVisitorNodeRelation </returns>
			public DifferentVisitorNodeRelation build()
			{
				// Passing null as the tag is allowed because the tag is used only to pick the
				// constructor overload.
				return new DifferentVisitorNodeRelation(this, null);
			}

			internal static bool HasTypeName(DifferentVisitorNodeRelation.Builder builder)
			{
				return builder.typeNameIsSet();
			}

			internal static string GetTypeName(DifferentVisitorNodeRelation.Builder builder)
			{
				return builder.typeNameValue;
			}
		}

		[Obsolete]
		[Deprecated, JsonDeserialize, JsonTypeInfo(use = JsonTypeInfo.Id.NONE), JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.NONE)]
		internal sealed class Json : AbstractOptimizationConfig.AbstractDifferentVisitorNodeRelation
		{
			/// <summary>
			/// Mutable holder used only during deserialization; it is never returned to callers.
			/// </summary>
			[Nullable] internal string typeNameValue;
			internal bool typeNameIsSet;

			internal Json()
			{
			}
			[Schema(description = "The typeName of the object", name = "typeName", requiredMode = global::io.swagger.v3.oas.annotations.media.Schema.RequiredMode.REQUIRED, defaultValue = "DifferentVisitor", example = "DifferentVisitor"), JsonProperty("typeName")]
			public void setTypeName(string typeName)
			{
				this.typeNameValue = typeName;
				// An explicit JSON null counts as unset, so the default type name applies.
				this.typeNameIsSet = !(null == typeName);
			}
			public override string typeName()
			{
				// This holder carries raw JSON values only and never answers as a configuration
				// value.
				throw new UnsupportedOperationException();
			}
		}

		/// <summary>
		/// Tag type that keeps the builder-based constructor separate from the other private ones.
		/// </summary>
		internal class PrivateConstructorTag
		{
			internal PrivateConstructorTag()
			{
			}
		}
	}

}
