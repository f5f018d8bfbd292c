namespace com.draravan.jopt.config.types
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.ComponentModel;
	using global::System.Runtime;
	using global::System.Runtime.CompilerServices;
	using global::com.fasterxml.jackson.annotation;
	using global::com.fasterxml.jackson.databind.annotation;
	using global::com.google.common.@base;
	using global::io.swagger.v3.oas.annotations.media;
	using global::java.io;
	using global::java.lang;
	using global::java.util;
	using global::javax.annotation;

	/// <summary>
	/// Immutable implementation of <seealso cref="AbstractOptimizationConfig.AbstractGeoNode"/>.
	/// <para>
	/// Use the builder to create immutable instances:
	/// {@code GeoNode.builder()}.
	/// Use the static factory method to create immutable instances:
	/// {@code GeoNode.of(position, pillarNode)}.
	/// </para>
	/// </summary>
	[global::javax.annotation.ParametersAreNonnullByDefault]
	[global::javax.annotation.CheckReturnValue]
	[global::com.fasterxml.jackson.annotation.JsonTypeName("Geo")]
	[global::com.fasterxml.jackson.annotation.JsonIgnoreProperties(ignoreUnknown=true)]
	public sealed class GeoNode : AbstractOptimizationConfig.AbstractGeoNode
	{
		private readonly global::com.draravan.jopt.config.types.Position positionValue;
		private readonly global::com.draravan.jopt.config.types.PillarType pillarType;
		private readonly string typeNameValue;

		/// <summary>
		/// Optional attribute <em>pillarNode</em>.
		/// </summary>
		/// <returns>value of <em>pillarNode</em> if set, otherwise none
		/// </returns>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::com.fasterxml.jackson.annotation.JsonProperty("pillarNode")]
		[global::io.swagger.v3.oas.annotations.media.Schema(description="The optional pillarNode. If a node has the pillarNode attribute attached, " + "it becomes a pillar node itself. A pillar nodes openingHour cannot be violated. " + "If a violation cannot be avoided, the pillar will be unassigned instead of being violated.", name="pillarNode", requiredMode=Schema.RequiredMode.NOT_REQUIRED)]
		public override global::java.util.Optional pillarNode()
		{
			return global::java.util.Optional.ofNullable(pillarType);
		}

		/// <summary>
		/// Creates an immutable copy of a <seealso cref="AbstractOptimizationConfig.AbstractGeoNode"/> value.
		/// </summary>
		/// <param name="aocagn"> The instance to copy </param>
		/// <returns> A copied immutable GeoNode instance </returns>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static GeoNode copyOf(AbstractOptimizationConfig.AbstractGeoNode aocagn)
		{
			// An existing GeoNode is immutable, so it is returned as is instead of being copied.
			if (aocagn is GeoNode)
			{
				return (GeoNode) aocagn;
			}

			// Other implementations are copied through the strict builder, so a null position or
			// typeName from the source throws instead of producing an invalid node.
			return ((GeoNode.Builder) builder()).position(aocagn.position()).pillarNode(aocagn.pillarNode()).typeName(aocagn.typeName()).build();
		}

		/// <summary>
		/// An alternative to creating builder
		/// This method could be used to construct instances with fewer steps.
		/// </summary>
		/// <param name="p"> The value for position </param>
		/// <param name="o"> The optional value for pillarNode </param>
		/// <returns> immutable instance of GeoNode </returns>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static GeoNode of(Position p, java.util.Optional o)
		{
			// Unlike the builder, this path has no typeName argument and always takes the default
			// from the base class.
			return new GeoNode(p, o);
		}

		/// <summary>
		/// Creates a builder for GeoNode.
		/// </summary>
		/// <returns> A new GeoNode builder </returns>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static PositionBuildStage builder()
		{
			// The builder is returned as its first stage, so callers have to supply position
			// before they can reach build().
			return new Builder(null);
		}

		/// <summary>
		/// Builds instances of type <seealso cref="GeoNode"/>.
		/// Use {@code GeoNode.builder()} to create a builder.
		/// Builder is not thread-safe and generally should not be stored in a field or collection,
		/// but instead used immediately to create instances.
		/// </summary>
		public sealed class Builder : BuildFinal, PositionBuildStage
		{
			/// <summary>
			/// Required and optional attributes are tracked in separate bit sets, so the same value
			/// 0x1 can mean position in initBits and pillarNode in optBits without a clash.
			/// </summary>
			private const long INIT_BIT_POSITION = 0x1L;
			private const long OPT_BIT_PILLAR_NODE = 0x1L;
			private const long OPT_BIT_TYPE_NAME = 0x2L;
			/// <summary>
			/// initBits starts with every required bit set and each required setter clears its own
			/// bit; build() succeeds only when the set reaches zero.
			/// </summary>
			private long initBits = INIT_BIT_POSITION;
			/// <summary>
			/// optBits starts at zero and each optional setter sets its bit, so a second call to
			/// the same setter can be detected and rejected.
			/// </summary>
			private long optBits;

			private global::com.draravan.jopt.config.types.Position positionValue;
			private global::com.draravan.jopt.config.types.PillarType pillarNodeValue;
			private string typeNameValue;

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private Builder() {}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::com.fasterxml.jackson.annotation.JsonProperty("position")]
			[global::System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
			public BuildFinal PositionFinal(Position p)
			{
				return position(p);
			}

			/// <summary>
			/// Initializes the pillarNode to the value.
			/// </summary>
			/// <param name="pt"> the pillarNode node </param>
			/// <returns> {@code this} builder for chained invocation </returns>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Builder pillarNode(PillarType pt)
			{
				// The builder is strict: setting the same attribute twice throws
				// IllegalStateException instead of overwriting.
				checkNotIsSet(pillarNodeIsSet(), "pillarNode");
				// Unlike the Optional overload, this one rejects null outright, so a missing
				// pillar has to be expressed as an empty Optional.
				this.pillarNodeValue = (PillarType) Objects.requireNonNull(pt, "pillarNode");
				optBits |= OPT_BIT_PILLAR_NODE;
				return this;
			}

			/// <summary>
			/// Initializes the optional value pillarNode to pillarNode.
			/// </summary>
			/// <param name="o"> the optional value to set </param>
			/// <returns> {@code this} builder for use in a chained invocation </returns>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::com.fasterxml.jackson.annotation.JsonProperty("pillarNode")]
			public Builder pillarNode(java.util.Optional o)
			{
				checkNotIsSet(pillarNodeIsSet(), "pillarNode");
				// An empty Optional stores null but still marks pillarNode as set, so a later
				// pillarNode call throws even though no pillar was supplied.
				this.pillarNodeValue = (PillarType) o.orElse(null);
				this.optBits |= OPT_BIT_PILLAR_NODE;
				return this;
			}

			/// <summary>
			/// Initializes the value for the <seealso cref="GeoNode.position()"/> attribute.
			/// <p><strong>Note:</strong> this attribute is required, meaning that it must be set with this method before calling <seealso cref="build()"/>.</p>
			/// </summary>
			/// <param name="p"> The value for position </param>
			/// <returns> {@code this} builder for chained invocation </returns>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::com.fasterxml.jackson.annotation.JsonProperty("position")]
			public Builder position(Position p)
			{
				checkNotIsSet(positionIsSet(), "position");
				this.positionValue = (Position) Objects.requireNonNull(p, "position");
				// Clearing the bit is what build() checks; position is the only required
				// attribute, so clearing it alone brings initBits to zero.
				initBits &= ~INIT_BIT_POSITION;
				return this;
			}

			/// <summary>
			/// Initializes the value for the <seealso cref="GeoNode.typeName()"/> attribute.
			/// <para><em>If not set, this attribute will have a default value as returned by the initializer of <seealso cref="GeoNode.typeName()"/>.</em></para>
			/// </summary>
			/// <param name="str"> The value for typeName </param>
			/// <returns> {@code this} builder for chained invocation </returns>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::com.fasterxml.jackson.annotation.JsonProperty("typeName")]
			public Builder typeName(string str)
			{
				checkNotIsSet(typeNameIsSet(), "typeName");
				this.typeNameValue = (string)Objects.requireNonNull(str, "typeName");
				this.optBits |= OPT_BIT_TYPE_NAME;
				return this;
			}

			/// <summary>
			/// Builds a new <seealso cref="GeoNode"/>.
			/// </summary>
			/// <returns> An immutable instance of GeoNode </returns>
			/// <exception cref="IllegalStateException"> if any required attributes are missing </exception>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public GeoNode build()
			{
				// The required check runs before construction, so the constructor can assume
				// position is non-null.
				checkRequiredAttributes();
				return new GeoNode(this, null);
			}

			private bool pillarNodeIsSet()
			{
				return (optBits & OPT_BIT_PILLAR_NODE) != 0;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
			public BuildFinal PillarNodeFinal(PillarType pt)
			{
				return pillarNode(pt);
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::com.fasterxml.jackson.annotation.JsonProperty("pillarNode")]
			[global::System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
			public BuildFinal PillarNodeFinal(java.util.Optional o)
			{
				return pillarNode(o);
			}

			private bool positionIsSet()
			{
				return (initBits & INIT_BIT_POSITION) == 0;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::com.fasterxml.jackson.annotation.JsonProperty("typeName")]
			[global::System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
			public BuildFinal TypeNameFinal(string str)
			{
				return typeName(str);
			}

			/// <summary>
			/// The stage interfaces are implemented explicitly and routed through the *Final
			/// methods, so a chain that starts at PositionBuildStage keeps returning BuildFinal and
			/// the Builder type stays hidden.
			/// </summary>
			BuildFinal BuildFinal.pillarNode(PillarType pt)
			{
				return PillarNodeFinal(pt);
			}

			BuildFinal BuildFinal.pillarNode(java.util.Optional o)
			{
				return PillarNodeFinal(o);
			}

			BuildFinal BuildFinal.typeName(string str)
			{
				return TypeNameFinal(str);
			}

			BuildFinal PositionBuildStage.position(Position p)
			{
				return PositionFinal(p);
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal Builder(ConstructionToken token) : this()
			{
			}

			internal static global::com.draravan.jopt.config.types.Position GetPosition(Builder b)
			{
				return b.positionValue;
			}

			internal static global::com.draravan.jopt.config.types.PillarType GetPillarNode(Builder b)
			{
				return b.pillarNodeValue;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static bool IsTypeNameSet(Builder b)
			{
				return b.typeNameIsSet();
			}

			internal static string GetTypeName(Builder b)
			{
				return b.typeNameValue;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private static void checkNotIsSet(bool b, string str)
			{
				if (b)
				{
					throw new IllegalStateException("Builder of GeoNode is strict, attribute is already set: " + str);
				}
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private void checkRequiredAttributes()
			{
				if (initBits != 0L)
				{
					throw new IllegalStateException(formatRequiredAttributesMessage());
				}
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private string formatRequiredAttributesMessage()
			{
				// Position is the only required attribute, so this list holds either "position" or
				// nothing; build() only gets here when it is missing.
				java.util.ArrayList attributes = new java.util.ArrayList();
				if (!positionIsSet())
				{
					attributes.add("position");
				}

				return "Cannot build GeoNode, some of required attributes are not set " + attributes;
			}

			private bool typeNameIsSet()
			{
				return (optBits & OPT_BIT_TYPE_NAME) != 0;
			}
		}

		internal class ConstructionToken
		{
		}

		public interface BuildFinal
		{
			BuildFinal pillarNode(PillarType pt);

			BuildFinal pillarNode(java.util.Optional o);

			BuildFinal typeName(string str);

			GeoNode build();
		}

		public interface PositionBuildStage
		{
			BuildFinal position(Position p);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private GeoNode(GeoNode.Builder builder)
		{
			positionValue = Builder.GetPosition(builder);
			pillarType = Builder.GetPillarNode(builder);
			// When typeName was never set, the default comes from the base class's typeName(),
			// which the schema gives as "Geo"; a null default fails here rather than producing a
			// node without a type name.
			this.typeNameValue = Builder.IsTypeNameSet(builder) ? Builder.GetTypeName(builder) : (string) Objects.requireNonNull(base.typeName(), "typeName");
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private GeoNode(global::com.draravan.jopt.config.types.Position position, global::com.draravan.jopt.config.types.PillarType pillarNode, string typeName)
		{
			// This constructor copies its arguments with no checks; the with* methods validate
			// their new value before calling it, and every other value comes from an instance that
			// is already valid.
			positionValue = position;
			this.pillarType = pillarNode;
			this.typeNameValue = typeName;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private GeoNode(global::com.draravan.jopt.config.types.Position position, java.util.Optional o)
		{
			// This constructor backs of(), so it validates position here, and an empty Optional
			// leaves pillarType null.
			this.positionValue = (Position) Objects.requireNonNull(position, "position");
			this.pillarType = (PillarType) o.orElse(null);
			this.typeNameValue = (string) Objects.requireNonNull(base.typeName(), "typeName");
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal GeoNode(GeoNode.Builder builder, ConstructionToken token) : this(builder)
		{
		}

		/// <summary>
		/// Required attribute <em>position</em>.
		/// </summary>
		/// <returns>value of <em>position</em></returns>
		[global::com.fasterxml.jackson.annotation.JsonProperty("position")]
		[global::io.swagger.v3.oas.annotations.media.Schema(description="The position of the node", name="position", requiredMode=Schema.RequiredMode.REQUIRED)]
		public override global::com.draravan.jopt.config.types.Position position()
		{
			return positionValue;
		}

		/// <summary>
		/// Attribute <em>typeName</em>.
		/// </summary>
		/// <returns>value of <em>typeName</em></returns>
		[global::io.swagger.v3.oas.annotations.media.Schema(description="The typeName of the object", name="typeName", requiredMode=Schema.RequiredMode.REQUIRED, defaultValue="Geo", example="Geo")]
		[global::com.fasterxml.jackson.annotation.JsonProperty("typeName")]
		public override string typeName()
		{
			return typeNameValue;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool equalTo(int unused, GeoNode other)
		{
			// position and typeName are never null in a built instance, so they are compared
			// directly; pillarType may be null and goes through Objects.equals.
			return positionValue.equals(other.positionValue) && Objects.equals(pillarType, other.pillarType) && java.lang.String.instancehelper_equals(typeNameValue, other.typeNameValue);
		}

		/// <summary>
		/// Copy the current immutable object with a new value for the attribute position.
		/// Returns this instance if it is the same value. </summary>
		/// <param name="p"> The new value for {@code position} </param>
		/// <returns> A new immutable value </returns>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public GeoNode withPosition(Position p)
		{
			// Same-value shortcut by reference only: an equal but distinct Position still produces
			// a new instance.
			if ((object) this.positionValue == (object) p)
			{
				return this;
			}

			Position newValue = (Position) Objects.requireNonNull(p, "position");
			return new GeoNode(newValue, this.pillarType, this.typeNameValue);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public GeoNode withPillarNode(PillarType pt)
		{
			// Null is rejected before the identity check, so withPillarNode(null) throws even when
			// the current pillar is absent; pass an empty Optional to clear it.
			PillarType newValue = (PillarType) Objects.requireNonNull(pt, "pillarNode");
			if ((object) this.pillarType == (object) newValue)
			{
				return this;
			}

			return new GeoNode(this.positionValue, newValue, this.typeNameValue);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public GeoNode withPillarNode(java.util.Optional o)
		{
			PillarType newValue = (PillarType) o.orElse(null);
			// An empty Optional on a node without a pillar gives null == null and returns this
			// unchanged.
			if ((object) this.pillarType == (object) newValue)
			{
				return this;
			}

			return new GeoNode(this.positionValue, newValue, this.typeNameValue);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public GeoNode withTypeName(string str)
		{
			string newValue = (string) Objects.requireNonNull(str, "typeName");
			// typeName is compared by value, so an equal string returns the same instance.
			if (java.lang.String.instancehelper_equals(this.typeNameValue, newValue))
			{
				return this;
			}

			return new GeoNode(this.positionValue, this.pillarType, newValue);
		}

		/// <summary>
		/// This instance is equal to all instances of {@code GeoNode} that have equal attribute values.
		/// </summary>
		/// <returns> {@code true} if {@code this} is equal to {@code another} instance </returns>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			if (ReferenceEquals(this, obj))
			{
				return true;
			}

			return (obj is GeoNode) && equalTo(0, (GeoNode) obj);
		}

		/// <summary>
		/// Computes a hash code from attributes: {@code position}, {@code pillarNode}, {@code typeName}.
		/// </summary>
		/// <returns> hashCode value </returns>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// The hash follows the h*33 + x pattern: h += (h << 5) + x gives h + 32h + x. For
			// example, with a position hash of 7, the first step gives 5381*33 + 7 = 177580.
			int h = 5381;
			h += (h << 5) + positionValue.hashCode();
			// Objects.hashCode yields 0 for a missing pillar, so a node with no pillar still
			// hashes.
			h += (h << 5) + Objects.hashCode(pillarType);
			h += (h << 5) + java.lang.String.instancehelper_hashCode(typeNameValue);
			return h;
		}

		/// <summary>
		/// Prints the immutable value {@code GeoNode} with attribute values.
		/// </summary>
		/// <returns> A string representation of the value </returns>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string toString()
		{
			// omitNullValues drops pillarNode from the text when no pillar is set.
			return MoreObjects.toStringHelper("GeoNode").omitNullValues().add("position", positionValue).add("pillarNode", pillarType).add("typeName", typeNameValue).toString();
		}

		/// <summary>
		/// Creates an immutable GeoNode instance from its JSON representation.
		/// </summary>
		/// <param name="json"> The values read from JSON </param>
		/// <returns> An immutable GeoNode instance </returns>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Obsolete, global::java.lang.Deprecated, global::com.fasterxml.jackson.annotation.JsonCreator(mode=JsonCreator.Mode.DELEGATING)]
		internal static GeoNode fromJson(Json json)
		{
			GeoNode.Builder builder = (GeoNode.Builder) GeoNode.builder();
			// A missing position is not set here, so build() then reports it through
			// checkRequiredAttributes.
			if ((object) json.positionValue != null)
			{
				builder.position(json.positionValue);
			}

			// The IsSet flags separate an absent JSON property from one that is present, so the
			// builder default for typeName is used only when the property is missing.
			if (json.pillarNodeIsSet)
			{
				builder.pillarNode(json.pillarNodeValue);
			}

			if (json.typeNameIsSet)
			{
				builder.typeName(json.typeNameValue);
			}

			return builder.build();
		}

		/// <summary>
		/// Utility type used to correctly read immutable object from JSON representation.
		/// @deprecated Do not use this type directly, it exists only for the <em>Jackson</em>-binding infrastructure
		/// </summary>
		[Obsolete, global::java.lang.Deprecated, JsonDeserialize, JsonTypeInfo(use=JsonTypeInfo.Id.NONE), JsonAutoDetect(fieldVisibility=JsonAutoDetect.Visibility.NONE)]
		internal sealed class Json : AbstractOptimizationConfig.AbstractGeoNode
		{
			internal global::com.draravan.jopt.config.types.Position positionValue;
			internal java.util.Optional pillarNodeValue = java.util.Optional.empty();
			internal bool pillarNodeIsSet;
			internal string typeNameValue;
			internal bool typeNameIsSet;

			/// <summary>
			/// (position) </summary>
			[global::com.fasterxml.jackson.annotation.JsonProperty("position")]
			[global::io.swagger.v3.oas.annotations.media.Schema(description="The position of the node", name="position", requiredMode=Schema.RequiredMode.REQUIRED)]
			public void setPosition(Position p)
			{
				this.positionValue = p;
			}

			/// <summary>
			/// (pillarNode) </summary>
			[global::com.fasterxml.jackson.annotation.JsonProperty("pillarNode")]
			[global::io.swagger.v3.oas.annotations.media.Schema(description="The optional pillarNode. If a node has the pillarNode attribute attached, " + "it becomes a pillar node itself. A pillar nodes openingHour cannot be violated. " + "If a violation cannot be avoided, the pillar will be unassigned instead of being violated.", name="pillarNode", requiredMode=Schema.RequiredMode.NOT_REQUIRED)]
			public void setPillarNode(java.util.Optional o)
			{
				this.pillarNodeValue = o;
				// A JSON null leaves the flag false, so the builder call is skipped and pillarNode
				// stays unset instead of failing.
				this.pillarNodeIsSet = !ReferenceEquals(o, null);
			}

			/// <summary>
			/// (typeName) </summary>
			[global::com.fasterxml.jackson.annotation.JsonProperty("typeName")]
			[global::io.swagger.v3.oas.annotations.media.Schema(description="The typeName of the object", name="typeName", requiredMode=Schema.RequiredMode.REQUIRED, defaultValue="Geo", example="Geo")]
			public void setTypeName(string str)
			{
				this.typeNameValue = str;
				// A null typeName is treated as absent, so the builder falls back to the default
				// instead of failing on requireNonNull.
				this.typeNameIsSet = !ReferenceEquals(str, null);
			}

			/// <summary>
			/// Json only collects values during deserialization; its getters are never meant to be
			/// read, so they throw.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override Position position()
			{
				throw new UnsupportedOperationException();
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override java.util.Optional pillarNode()
			{
				throw new UnsupportedOperationException();
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override string typeName()
			{
				throw new UnsupportedOperationException();
			}
		}
	}
}
