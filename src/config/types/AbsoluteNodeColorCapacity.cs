/*
 * Holds an immutable node color together with minimum and maximum usage counts. Instances come
 * from of, from the Builder, or from JSON. The Builder records which of its three required
 * attributes are still unset in a bit mask and refuses to build until all are set. JSON input is
 * first collected into a Json holder, and fromJson replays only the fields that arrived into a
 * Builder. Each withX method returns this when the value is unchanged and a new instance
 * otherwise, so no instance is ever mutated. equals, hashCode and toString all cover the same
 * three fields.
 */
using System.Runtime.CompilerServices;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using IKVM.Attributes;
using java.lang;
using java.util;
using com.google.common.@base;
using javax.annotation;

namespace com.draravan.jopt.config.types
{
	[SourceFile("AbsoluteNodeColorCapacity.java"), ParametersAreNonnullByDefault, CheckReturnValue]
	public sealed class AbsoluteNodeColorCapacity : AbstractOptimizationConfig.AbstractAbsoluteNodeColorCapacity
	{
		/// <summary>
		/// Extra parameter type that lets the internal constructor below have a signature distinct
		/// from the private one; callers pass null.
		/// </summary>
		internal class ConstructorMarker
		{
			internal ConstructorMarker()
			{
			}
		}

		/// <summary>
		/// Stores the values without a null check; callers must pass a non-null color, as build,
		/// withNodeColor and the other with methods do.
		/// </summary>
		[LineNumberTable(28)]
		private AbsoluteNodeColorCapacity(AbsoluteNodeColorCapacity original, NodeColor nodeColor, int minUsage, int maxUsage)
		{
			this.nodeColorValue = nodeColor;
			this.minUsageValue = minUsage;
			this.maxUsageValue = maxUsage;
		}

		[Modifiers(Modifiers.Synthetic), MethodImpl(MethodImplOptions.NoInlining)]
		internal AbsoluteNodeColorCapacity(AbsoluteNodeColorCapacity original, NodeColor nodeColor, int minUsage, int maxUsage, ConstructorMarker marker)
			: this(original, nodeColor, minUsage, maxUsage) { }

		[LineNumberTable(new byte[]
		{
			62, 104, 107, 105, 106, 107, 106
		}), MethodImpl(MethodImplOptions.NoInlining)]
		private AbsoluteNodeColorCapacity(NodeColor nodeColor, int minUsage, int maxUsage)
		{
			// A null color fails here with NullPointerException, so of(null, ...) never yields an
			// instance.
			this.nodeColorValue = (NodeColor)Objects.requireNonNull(nodeColor, "nodeColor");
			this.minUsageValue = minUsage;
			this.maxUsageValue = maxUsage;
		}

		[LineNumberTable(226), MethodImpl(MethodImplOptions.NoInlining)]
		public static AbsoluteNodeColorCapacity.Builder builder()
		{
			// Each call returns a fresh Builder with all three required bits still set.
			return new AbsoluteNodeColorCapacity.Builder(null);
		}

		[LineNumberTable(new byte[]
		{
			104, 107, 98, 103, 144
		}), MethodImpl(MethodImplOptions.NoInlining)]
		private bool equalTo(int synthetic, AbsoluteNodeColorCapacity another)
		{
			// The color is compared by value through equals, while both usage counts must match
			// exactly.
			return this.nodeColorValue.equals(another.nodeColorValue) && this.minUsageValue == another.minUsageValue && this.maxUsageValue == another.maxUsageValue;
		}

		[JsonProperty("nodeColor"), LineNumberTable(87), MethodImpl(MethodImplOptions.NoInlining)]
		public override NodeColor nodeColor()
		{
			return this.nodeColorValue;
		}

		[JsonProperty("minUsage"), LineNumberTable(112), MethodImpl(MethodImplOptions.NoInlining)]
		public override int minUsage()
		{
			return this.minUsageValue;
		}

		[JsonProperty("maxUsage"), LineNumberTable(137), MethodImpl(MethodImplOptions.NoInlining)]
		public override int maxUsage()
		{
			return this.maxUsageValue;
		}

		[LineNumberTable(167), MethodImpl(MethodImplOptions.NoInlining)]
		public AbsoluteNodeColorCapacity withNodeColor(NodeColor nc)
		{
			// Uses reference identity, so a distinct but equal NodeColor still produces a new
			// instance; passing null throws, because the stored color is never null.
			return ReferenceEquals(this.nodeColorValue, nc)
				? this
				: new AbsoluteNodeColorCapacity(this, (NodeColor)Objects.requireNonNull(nc, "nodeColor"), this.minUsageValue, this.maxUsageValue, null);
		}

		[LineNumberTable(180), MethodImpl(MethodImplOptions.NoInlining)]
		public AbsoluteNodeColorCapacity withMinUsage(int i)
		{
			// Same-value calls return this, so for example withMinUsage(3) on an instance whose
			// minUsage is already 3 allocates nothing.
			return this.minUsageValue == i ? this : new AbsoluteNodeColorCapacity(this, this.nodeColorValue, i, this.maxUsageValue, null);
		}

		[LineNumberTable(193), MethodImpl(MethodImplOptions.NoInlining)]
		public AbsoluteNodeColorCapacity withMaxUsage(int i)
		{
			return this.maxUsageValue == i ? this : new AbsoluteNodeColorCapacity(this, this.nodeColorValue, this.minUsageValue, i, null);
		}

		[LineNumberTable(201), MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals([Nullable] object obj)
		{
			// The type test also rejects null, so equals(null) is false.
			return this == obj || obj is AbsoluteNodeColorCapacity && this.equalTo(0, (AbsoluteNodeColorCapacity)obj);
		}

		[LineNumberTable(new byte[]
		{
			104, 109, 109, 109, 109, 109, 133
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// Each step computes h * 33 + field starting from 5381; with a color hash of 0,
			// minUsage 1 and maxUsage 2 this gives 177573, then 5859910, then 193377032.
			int num = 5381;
			int num2 = num;
			int seed = num + (num2 << 5) + this.nodeColorValue.hashCode();
			int num3 = seed;
			seed = seed + (num3 << 5) + this.minUsageValue;
			int seed2 = seed;
			seed = seed2 + (seed2 << 5) + this.maxUsageValue;
			return seed;
		}

		[LineNumberTable(217), MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			// Produces text such as AbsoluteNodeColorCapacity{nodeColor=..., minUsage=1,
			// maxUsage=2}.
			MoreObjects.ToStringHelper toStringHelper = MoreObjects.toStringHelper("AbsoluteNodeColorCapacity").omitNullValues();
			NodeColor nc = this.nodeColorValue;
			MoreObjects.ToStringHelper toStringHelper2 = toStringHelper.@add("nodeColor", nc);
			int num = this.minUsageValue;
			MoreObjects.ToStringHelper toStringHelper3 = toStringHelper2.@add("minUsage", num);
			num = this.maxUsageValue;
			return toStringHelper3.@add("maxUsage", num).toString();
		}

		[Deprecated, JsonCreator(JsonCreator.Mode.DELEGATING), LineNumberTable(new byte[]
		{
			104, 120, 127
		}), MethodImpl(MethodImplOptions.NoInlining)]
		internal static AbsoluteNodeColorCapacity fromJson(AbsoluteNodeColorCapacity.Json json)
		{
			// Unsent fields leave their Builder bits set, so a JSON object lacking any of the
			// three properties makes build throw IllegalStateException.
			AbsoluteNodeColorCapacity.Builder builder = AbsoluteNodeColorCapacity.builder();
			// A JSON null color is treated the same as an absent one.
			bool flag = json.nodeColorInput != null;
			if (flag)
			{
				builder.nodeColor(json.nodeColorInput);
			}
			flag = json.minUsageIsSet;
			if (flag)
			{
				builder.minUsage(json.minUsageInput);
			}
			flag = json.maxUsageIsSet;
			if (flag)
			{
				builder.maxUsage(json.maxUsageInput);
			}
			return builder.build();
		}

		[LineNumberTable(265), MethodImpl(MethodImplOptions.NoInlining)]
		public static AbsoluteNodeColorCapacity of(NodeColor nc, int i1, int i2)
		{
			return new AbsoluteNodeColorCapacity(nc, i1, i2);
		}

		[LineNumberTable(279), MethodImpl(MethodImplOptions.NoInlining)]
		internal static AbsoluteNodeColorCapacity copyOf(AbstractOptimizationConfig.AbstractAbsoluteNodeColorCapacity ancc)
		{
			// Another implementation is copied through its getters, so passing a Json holder
			// fails, because those getters throw.
			return ancc is AbsoluteNodeColorCapacity absoluteNodeColorCapacity
				? absoluteNodeColorCapacity
				: AbsoluteNodeColorCapacity.builder().from(ancc).build();
		}

		
		private readonly NodeColor nodeColorValue;
		
		private readonly int minUsageValue;
		
		private readonly int maxUsageValue;

		/// <summary>
		/// Write-only holder that collects deserialized properties; the IsSet flags tell fromJson
		/// which integers actually arrived, since an int cannot record absence.
		/// </summary>
		[Deprecated, SourceFile("AbsoluteNodeColorCapacity.java"), JsonAutoDetect(FieldVisibility = JsonAutoDetect.Visibility.NONE)]
		[JsonDeserialize]
		internal sealed class Json : AbstractOptimizationConfig.AbstractAbsoluteNodeColorCapacity
		{
			[JsonProperty("nodeColor")]
			public void setNodeColor(NodeColor value)
			{
				this.nodeColorInput = value;
			}

			[JsonProperty("minUsage")]
			public void setMinUsage(int value)
			{
				this.minUsageInput = value;
				this.minUsageIsSet = true;
			}

			[JsonProperty("maxUsage")]
			public void setMaxUsage(int value)
			{
				this.maxUsageInput = value;
				this.maxUsageIsSet = true;
			}

			[LineNumberTable(76), MethodImpl(MethodImplOptions.NoInlining)]
			public override NodeColor nodeColor()
			{
				// Values are read only through the input fields, never through these getters.
				throw new UnsupportedOperationException();
			}

			[LineNumberTable(97), MethodImpl(MethodImplOptions.NoInlining)]
			public override int minUsage()
			{
				throw new UnsupportedOperationException();
			}

			[LineNumberTable(122), MethodImpl(MethodImplOptions.NoInlining)]
			public override int maxUsage()
			{
				throw new UnsupportedOperationException();
			}

			[LineNumberTable(59), MethodImpl(MethodImplOptions.NoInlining)]
			internal Json()
			{
			}



			/// <summary>
			/// Stays null when the property is missing; fromJson checks this.
			/// </summary>
			[Nullable]
			internal NodeColor nodeColorInput;

			internal int minUsageInput;

			internal bool minUsageIsSet;

			internal int maxUsageInput;

			internal bool maxUsageIsSet;
		}

		/// <summary>
		/// Mutable, single-use assembler; setters may be called in any order and repeated, with the
		/// last value winning.
		/// </summary>
		[SourceFile("AbsoluteNodeColorCapacity.java")]
		public sealed class Builder
		{
			[Modifiers(Modifiers.Synthetic), LineNumberTable(289), MethodImpl(MethodImplOptions.NoInlining)]
			internal Builder(ConstructorMarker marker)
				: this() { }

			[LineNumberTable(new byte[]
			{
				162, 109, 104, 99, 103, 234, 69, 234, 57, 105,
				107, 107, 65
			}), MethodImpl(MethodImplOptions.NoInlining)]
			public AbsoluteNodeColorCapacity build()
			{
				// Any remaining bit means a required attribute was never set; if only nodeColor
				// was set, initBits is 7 & -2 = 6, and the message lists minUsage and maxUsage.
				bool flag = this.initBits != 0L;
				if (flag)
				{
					string text = this.formatRequiredAttributesMessage();
					throw new IllegalStateException(text);
				}
				return new AbsoluteNodeColorCapacity(null, this.nodeColorValue, this.minUsageValue, this.maxUsageValue, null);
			}

			[LineNumberTable(new byte[]
			{
				162, 123, 104, 111, 108, 111, 104, 108, 104
			}), MethodImpl(MethodImplOptions.NoInlining)]
			internal AbsoluteNodeColorCapacity.Builder from(AbstractOptimizationConfig.AbstractAbsoluteNodeColorCapacity ancc)
			{
				// Reads all three getters, so the source must support them.
				Objects.requireNonNull(ancc, "instance");
				this.nodeColor(ancc.nodeColor());
				this.minUsage(ancc.minUsage());
				this.maxUsage(ancc.maxUsage());
				return this;
			}

			[JsonProperty("maxUsage"), LineNumberTable(208), MethodImpl(MethodImplOptions.NoInlining)]
			public AbsoluteNodeColorCapacity.Builder maxUsage(int i)
			{
				this.maxUsageValue = i;
				// -5 is ~4 and clears only the maxUsage bit.
				this.initBits &= -5L;
				return this;
			}

			[JsonProperty("minUsage"), LineNumberTable(185), MethodImpl(MethodImplOptions.NoInlining)]
			public AbsoluteNodeColorCapacity.Builder minUsage(int i)
			{
				this.minUsageValue = i;
				// -3 is ~2 and clears only the minUsage bit.
				this.initBits &= -3L;
				return this;
			}

			[JsonProperty("nodeColor"), LineNumberTable(165), MethodImpl(MethodImplOptions.NoInlining)]
			public AbsoluteNodeColorCapacity.Builder nodeColor(NodeColor nc)
			{
				this.nodeColorValue = (NodeColor)Objects.requireNonNull(nc, "nodeColor");
				// -2 is ~1 and clears only the nodeColor bit; the null check runs first, so a null
				// color leaves the bit set.
				this.initBits &= -2L;
				return this;
			}

			[LineNumberTable(new byte[]
			{
				159, 103, 108, 103, 108, 103, 108
			}), MethodImpl(MethodImplOptions.NoInlining)]
			private Builder()
			{
				// 7 sets bits 1, 2 and 4, one per required attribute.
				this.initBits = 7L;
			}

			[LineNumberTable(new byte[]
			{
				162, 155, 103, 103, 103, 103, 171, 111
			}), MethodImpl(MethodImplOptions.NoInlining)]
			private string formatRequiredAttributesMessage()
			{
				ArrayList list = new ArrayList();
				// Attributes are listed in the order nodeColor, minUsage, maxUsage.
				bool flag = (this.initBits & 1L) != 0L;
				if (flag)
				{
					list.add("nodeColor");
				}
				flag = (this.initBits & 2L) != 0L;
				if (flag)
				{
					list.add("minUsage");
				}
				flag = (this.initBits & 4L) != 0L;
				if (flag)
				{
					list.add("maxUsage");
				}
				// The list prints in bracketed form, for example [minUsage, maxUsage].
				return new StringBuilder().append("Cannot build AbsoluteNodeColorCapacity, some of required attributes are not set ").append((object)list)
				                          .toString();
			}

			[LineNumberTable(461), MethodImpl(MethodImplOptions.NoInlining)]
			public AbsoluteNodeColorCapacity.Builder from(AbsoluteNodeColorCapacity ancc)
			{
				// The cast chooses the general overload and does not recurse into this method.
				return this.from((AbstractOptimizationConfig.AbstractAbsoluteNodeColorCapacity)ancc);
			}



			/// <summary>
			/// These values match the literals masked in the setters and in
			/// formatRequiredAttributesMessage.
			/// </summary>
			private const long INIT_BIT_NODE_COLOR = 1L;

			private const long INIT_BIT_MIN_USAGE = 2L;

			private const long INIT_BIT_MAX_USAGE = 4L;

			/// <summary>
			/// A set bit means the matching attribute has not yet been supplied; 0 means ready to
			/// build.
			/// </summary>
			private long initBits;

			[Nullable]
			private NodeColor nodeColorValue;

			private int minUsageValue;

			private int maxUsageValue;
		}
	}
}
