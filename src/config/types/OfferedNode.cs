/*
 * Models an immutable offered node that holds one double, the individual multiplier. New values
 * come from a strict `Builder`, from JSON through the nested `Json` holder and `fromJson`, or from
 * `withIndividualMultiplier`. Each path that builds a new node goes through `validate`. When a
 * node equals the shared default `INSTANCE`, `validate` returns that instance, so all
 * default-valued nodes share one object. Equality and hashing compare the multiplier by its bit
 * pattern.
 */
using com.draravan.jopt.config.types;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.@base;
using com.google.common.primitives;
using io.swagger.v3.oas.annotations.media;
using java.lang;
using java.util;
using javax.annotation;
using System;
using System.Runtime.CompilerServices;

#pragma warning disable CS1717, CS0109, CS0219, CS1720, CS0169

namespace com.draravan.jopt.config.types
{
	[ParametersAreNonnullByDefault]
	[CheckReturnValue]
	public sealed class OfferedNode : global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractOfferedNode
	{
		/// <summary>
		/// This is the only state, and the constructors set it once.
		/// </summary>
		private double individualMultiplierValue;

		/// <summary>
		/// The static constructor sets this to the node built with the base class's default
		/// multiplier. `validate` compares every new node against it.
		/// </summary>
		private static global::com.draravan.jopt.config.types.OfferedNode INSTANCE;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InitStatics()
		{
		}

		public static global::com.draravan.jopt.config.types.OfferedNode of()
		{
			return global::com.draravan.jopt.config.types.OfferedNode.INSTANCE;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.OfferedNode withIndividualMultiplier(double value)
		{
			// Equality uses `doubleToLongBits`, so NaN matches NaN while 0.0 and -0.0 count as
			// different. An unchanged value returns this same object.
			if (java.lang.Double.doubleToLongBits(this.individualMultiplierValue) == java.lang.Double.doubleToLongBits(value))
			{
				return this;
			}
			return validate(new global::com.draravan.jopt.config.types.OfferedNode(value));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private OfferedNode()
		{
			// Takes the default from the base class's `individualMultiplier`. The static
			// constructor uses this to create `INSTANCE`.
			this.individualMultiplierValue = base.individualMultiplier();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private OfferedNode(double value)
		{
			this.individualMultiplierValue = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private OfferedNode(global::com.draravan.jopt.config.types.OfferedNode.Builder builder)
		{
			// If the builder never set the multiplier, the base class default applies. Otherwise
			// the builder's value is used.
			this.individualMultiplierValue = !global::com.draravan.jopt.config.types.OfferedNode.Builder.IsIndividualMultiplierSet(builder)
				? base.individualMultiplier()
				: global::com.draravan.jopt.config.types.OfferedNode.Builder.GetIndividualMultiplier(builder);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static global::com.draravan.jopt.config.types.OfferedNode.Builder builder()
		{
			// Passing null goes through the marker constructor, which simply chains to the private
			// no-argument constructor.
			return new global::com.draravan.jopt.config.types.OfferedNode.Builder(null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool equalTo(int synthetic, global::com.draravan.jopt.config.types.OfferedNode other)
		{
			// The unused int parameter has no effect. The comparison is bitwise, matching
			// `withIndividualMultiplier` and `hashCode`.
			return java.lang.Double.doubleToLongBits(this.individualMultiplierValue) == java.lang.Double.doubleToLongBits(other.individualMultiplierValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static global::com.draravan.jopt.config.types.OfferedNode validate(global::com.draravan.jopt.config.types.OfferedNode offeredNode)
		{
			// Interns the default value. While the static constructor runs, `INSTANCE` is still
			// null, so the first node is returned as is and then becomes `INSTANCE`. After that,
			// any node whose multiplier bits equal the default's is replaced by `INSTANCE`.
			return INSTANCE == null || !INSTANCE.equalTo(0, offeredNode) ? offeredNode : INSTANCE;
		}

		[Schema(name = "individualMultiplier", description = "The cost multiplier for an offered node. If the multiplier is bigger than 1.0 the chances that the node shows violations is getting less.", requiredMode = Schema.RequiredMode.__Enum.NOT_REQUIRED)]
		[JsonProperty("individualMultiplier")]
		public override double individualMultiplier()
		{
			return this.individualMultiplierValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals([Nullable] object obj)
		{
			if ((object)this == obj)
			{
				return true;
			}
			// A reference match returns true first. Any other object must be an `OfferedNode` with
			// identical multiplier bits.
			return obj is global::com.draravan.jopt.config.types.OfferedNode other && equalTo(0, other);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			int h = 5381;
			// This is a djb2-style step. Starting from 5381, h becomes 5381 + 5381·32 + hash =
			// 177573 + `Doubles.hashCode(value)`.
			h += (h << 5) + Doubles.hashCode(this.individualMultiplierValue);
			return h;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			// Renders in the form "OfferedNode{individualMultiplier=…}".
			return MoreObjects.toStringHelper("OfferedNode")
				.omitNullValues()
				.add("individualMultiplier", this.individualMultiplierValue)
				.toString();
		}

		[Obsolete]
		[JsonCreator(mode = JsonCreator.Mode.__Enum.DELEGATING)]
		[Deprecated]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::com.draravan.jopt.config.types.OfferedNode fromJson(global::com.draravan.jopt.config.types.OfferedNode.Json json)
		{
			// Jackson first fills a `Json` holder through its setter, then calls this method. The
			// builder receives a value only if the property appeared in the JSON, so an absent
			// property falls back to the base default.
			global::com.draravan.jopt.config.types.OfferedNode.Builder builder = global::com.draravan.jopt.config.types.OfferedNode.builder();
			if (json.individualMultiplierIsSet)
			{
				builder.individualMultiplier(json.individualMultiplierValue);
			}
			return builder.build();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::com.draravan.jopt.config.types.OfferedNode copyOf(global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractOfferedNode instance)
		{
			// An existing `OfferedNode` is returned without copying. Any other
			// `AbstractOfferedNode` is rebuilt from the value its `individualMultiplier()`
			// reports.
			if (instance is global::com.draravan.jopt.config.types.OfferedNode offeredNode)
			{
				return offeredNode;
			}
			return global::com.draravan.jopt.config.types.OfferedNode.builder().individualMultiplier(instance.individualMultiplier()).build();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal OfferedNode(global::com.draravan.jopt.config.types.OfferedNode.Builder builder, global::com.draravan.jopt.config.types.OfferedNode.AccessMarker marker)
		  : this(builder)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::com.draravan.jopt.config.types.OfferedNode InternInstance(global::com.draravan.jopt.config.types.OfferedNode offeredNode)
		{
			return validate(offeredNode);
		}

		static OfferedNode()
		{
			// Runs `validate` while `INSTANCE` is still null, so the new default node is stored as
			// is.
			INSTANCE = validate(new global::com.draravan.jopt.config.types.OfferedNode());
		}

		public static global::com.draravan.jopt.config.types.OfferedNode of(double d)
		{
			return global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractOfferedNode.of(d);
		}

		[Obsolete]
		[JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.__Enum.NONE)]
		[JsonDeserialize]
		[java.lang.Deprecated]
		internal sealed class Json : global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractOfferedNode
		{
			/// <summary>
			/// Holds the value from the setter until `fromJson` reads it.
			/// </summary>
			internal double individualMultiplierValue;

			/// <summary>
			/// Separates "absent from the JSON" from "present with a value", which a plain double
			/// cannot express.
			/// </summary>
			internal bool individualMultiplierIsSet;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Json()
			{
			}

			[Schema(name = "individualMultiplier", description = "The cost multiplier for an offered node. If the multiplier is bigger than 1.0 the chances that the node shows violations is getting less.", requiredMode = Schema.RequiredMode.__Enum.NOT_REQUIRED)]
			[JsonProperty("individualMultiplier")]
			public void setIndividualMultiplier(double individualMultiplier)
			{
				this.individualMultiplierValue = individualMultiplier;
				this.individualMultiplierIsSet = true;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override double individualMultiplier()
			{
				// The holder only carries values into `fromJson`, so reading through the abstract
				// accessor throws.
				throw new java.lang.UnsupportedOperationException();
			}
		}

		internal class AccessMarker : java.lang.Object
		{
		}

		public sealed class Builder : java.lang.Object
		{
			/// <summary>
			/// Bit flag in `optBits` that records whether the multiplier has been set.
			/// </summary>
			private const long OPT_BIT_INDIVIDUAL_MULTIPLIER = 0x1L;

			private long optBits;

			private double individualMultiplierValue;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Builder(global::com.draravan.jopt.config.types.OfferedNode.AccessMarker marker)
			  : this()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool IsIndividualMultiplierSet(global::com.draravan.jopt.config.types.OfferedNode.Builder builder)
			{
				return builder.isIndividualMultiplierIsSet();
			}

			internal static double GetIndividualMultiplier(global::com.draravan.jopt.config.types.OfferedNode.Builder builder)
			{
				return builder.individualMultiplierValue;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.OfferedNode build()
			{
				// Builds the node, then interns it, so a builder that ends on the default value
				// returns the shared `INSTANCE`.
				return global::com.draravan.jopt.config.types.OfferedNode.InternInstance(new global::com.draravan.jopt.config.types.OfferedNode(this, null));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty("individualMultiplier")]
			public global::com.draravan.jopt.config.types.OfferedNode.Builder individualMultiplier(double individualMultiplier)
			{
				// The builder is strict: a second call for the same attribute throws instead of
				// overwriting the value.
				checkNotIsSet(this.isIndividualMultiplierIsSet(), "individualMultiplier");
				this.individualMultiplierValue = individualMultiplier;
				this.optBits |= OPT_BIT_INDIVIDUAL_MULTIPLIER;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private Builder()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private static void checkNotIsSet(bool isSet, string path)
			{
				if (isSet)
				{
					// The message names the attribute given as `path`.
					throw new java.lang.IllegalStateException("Builder of OfferedNode is strict, attribute is already set: " + path);
				}
			}

			private bool isIndividualMultiplierIsSet()
			{
				// Tests only the multiplier's flag bit.
				return (this.optBits & OPT_BIT_INDIVIDUAL_MULTIPLIER) != 0L;
			}
		}
	}
}
