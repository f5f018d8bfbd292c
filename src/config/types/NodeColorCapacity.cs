/*
 * Pairs a non-null NodeColor with a double maximum usage in an immutable value that can be built
 * directly through of, through the nested Builder, or from JSON. Jackson writes into the nested
 * Json holder, and fromJson moves the fields that were actually seen into a Builder, whose two-bit
 * mask makes build fail when either attribute was never supplied. The with methods give a new
 * instance only when a field truly changes. The double takes part in equality and hashing by its
 * bit pattern.
 */
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using javax.annotation;

#pragma warning disable 1591

namespace com.draravan.jopt.config.types
{

	[CheckReturnValue]
	[ParametersAreNonnullByDefault]
	public sealed class NodeColorCapacity : global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractNodeColorCapacity
	{
		private NodeColor nodeColorValue;

		private double maxUsageValue;

		/// <summary>
		/// Reached only from of; a null colour is rejected at once, while any double, NaN included,
		/// is accepted.
		/// </summary>
		private NodeColorCapacity(NodeColor nc, double d)
		{
			nodeColorValue = (NodeColor)global::java.util.Objects.requireNonNull(nc, "nodeColor");
			maxUsageValue = d;
		}

		private NodeColorCapacity(global::com.draravan.jopt.config.types.NodeColorCapacity original, NodeColor newNodeColor, double newMaxUsage)
		{
			nodeColorValue = newNodeColor;
			maxUsageValue = newMaxUsage;
		}

		public static global::com.draravan.jopt.config.types.NodeColorCapacity.Builder builder()
		{
			return new global::com.draravan.jopt.config.types.NodeColorCapacity.Builder();
		}

		private bool equalTo(int unused, global::com.draravan.jopt.config.types.NodeColorCapacity other)
		{
			// Comparing bit patterns makes NaN equal to NaN but 0.0 unequal to -0.0, which keeps
			// equals in line with Doubles.hashCode.
			return nodeColorValue.equals(other.nodeColorValue) && global::java.lang.Double.doubleToLongBits(maxUsageValue) == global::java.lang.Double.doubleToLongBits(other.maxUsageValue);
		}

		[JsonProperty("nodeColor")]
		public override NodeColor nodeColor()
		{
			return nodeColorValue;
		}

		[JsonProperty("maxUsage")]
		public override double maxUsage()
		{
			return maxUsageValue;
		}

		public global::com.draravan.jopt.config.types.NodeColorCapacity withNodeColor(NodeColor nc)
		{
			// The colour is compared by reference, and the null check runs only when the
			// references differ, so passing the current colour returns this and passing null
			// throws.
			return (object)nodeColorValue != (object)nc
				? new global::com.draravan.jopt.config.types.NodeColorCapacity(this, (NodeColor)global::java.util.Objects.requireNonNull(nc, "nodeColor"), maxUsageValue)
				: this;
		}

		public global::com.draravan.jopt.config.types.NodeColorCapacity withMaxUsage(double d)
		{
			// Bit-pattern comparison means switching 0.0 to -0.0 produces a new instance, while
			// passing an identical NaN returns this.
			return global::java.lang.Double.doubleToLongBits(maxUsageValue) != global::java.lang.Double.doubleToLongBits(d)
				? new global::com.draravan.jopt.config.types.NodeColorCapacity(this, nodeColorValue, d)
				: this;
		}

		public override bool equals([Nullable] object obj)
		{
			return (object)this == obj || (obj is global::com.draravan.jopt.config.types.NodeColorCapacity && equalTo(0, (global::com.draravan.jopt.config.types.NodeColorCapacity)obj));
		}

		public override int hashCode()
		{
			// Same multiply-by-33 mixing as the other value types: num becomes 5381*33 plus the
			// colour hash, then that total times 33 plus the usage hash.
			int num = 5381;
			num += (num << 5) + nodeColorValue.hashCode();
			num += (num << 5) + global::com.google.common.primitives.Doubles.hashCode(maxUsageValue);
			return num;
		}

		public override string toString()
		{
			// The usage is a primitive and never null, so omitNullValues can never drop it.
			return global::com.google.common.@base.MoreObjects.toStringHelper("NodeColorCapacity").omitNullValues().@add("nodeColor", (object)nodeColorValue)
				.@add("maxUsage", maxUsageValue)
				.toString();
		}

		[global::java.lang.Deprecated]
		[JsonCreator(mode = JsonCreator.Mode.DELEGATING)]
		[global::System.Obsolete]
		internal static global::com.draravan.jopt.config.types.NodeColorCapacity fromJson(global::com.draravan.jopt.config.types.NodeColorCapacity.Json json)
		{
			global::com.draravan.jopt.config.types.NodeColorCapacity.Builder builder = global::com.draravan.jopt.config.types.NodeColorCapacity.builder();
			// The colour is a reference and can be tested for null directly.
			if ((object)json.NodeColorValue != null)
			{
				builder.nodeColor(json.NodeColorValue);
			}
			// A double cannot be null, so the flag set by setMaxUsage tells an explicit 0.0 apart
			// from a missing field, which would otherwise build silently as 0.0.
			if (json.maxUsageIsSet)
			{
				builder.maxUsage(json.MaxUsageValue);
			}
			return builder.build();
		}

		public static global::com.draravan.jopt.config.types.NodeColorCapacity of(NodeColor nc, double d)
		{
			return new global::com.draravan.jopt.config.types.NodeColorCapacity(nc, d);
		}

		/// <summary>
		/// Already-concrete instances are reused; any other implementation is copied through the
		/// builder and checked there.
		/// </summary>
		internal static global::com.draravan.jopt.config.types.NodeColorCapacity copyOf(global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractNodeColorCapacity instance)
		{
			return instance is global::com.draravan.jopt.config.types.NodeColorCapacity
				? (global::com.draravan.jopt.config.types.NodeColorCapacity)instance
				: builder().from(instance).build();
		}

		public sealed class Builder
		{
			private const long INIT_BIT_NODE_COLOR = 1L;

			private const long INIT_BIT_MAX_USAGE = 2L;

			/// <summary>
			/// Bit 0 marks nodeColor and bit 1 marks maxUsage as not yet supplied; all supply paths
			/// clear their bit, including from.
			/// </summary>
			private long initBits;

			[Nullable]
			private NodeColor nodeColorValue;

			private double maxUsageValue;

			internal Builder()
			{
				// Value 3 sets both bits, so a fresh builder lacks both attributes.
				initBits = 3L;
			}

			private string formatRequiredAttributesMessage()
			{
				global::java.util.ArrayList arrayList = new global::java.util.ArrayList();
				if ((initBits & 1L) != 0L)
				{
					arrayList.@add("nodeColor");
				}
				if ((initBits & 2L) != 0L)
				{
					arrayList.@add("maxUsage");
				}
				return new global::java.lang.StringBuilder().append("Cannot build NodeColorCapacity, some of required attributes are not set ").append((object)arrayList).toString();
			}

			internal global::com.draravan.jopt.config.types.NodeColorCapacity.Builder from(
				global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractNodeColorCapacity instance)
			{
				global::java.util.Objects.requireNonNull(instance, "instance");
				nodeColor(instance.nodeColor());
				maxUsage(instance.maxUsage());
				return this;
			}

			[JsonProperty("maxUsage")]
			public global::com.draravan.jopt.config.types.NodeColorCapacity.Builder maxUsage(double d)
			{
				maxUsageValue = d;
				// -3 is all ones except bit 1, so only the maxUsage bit is cleared; a second call
				// simply overwrites the value.
				initBits &= -3L;
				return this;
			}

			[JsonProperty("nodeColor")]
			public global::com.draravan.jopt.config.types.NodeColorCapacity.Builder nodeColor(NodeColor nc)
			{
				nodeColorValue = (NodeColor)global::java.util.Objects.requireNonNull(nc, "nodeColor");
				initBits &= -2L;
				return this;
			}

			public global::com.draravan.jopt.config.types.NodeColorCapacity.Builder from(
				global::com.draravan.jopt.config.types.NodeColorCapacity ncc)
			{
				return from((global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractNodeColorCapacity)ncc);
			}

			public global::com.draravan.jopt.config.types.NodeColorCapacity build()
			{
				// For example, a builder given only nodeColor still holds 2, so build throws with
				// a message listing maxUsage.
				if (initBits != 0L)
				{
					string message = formatRequiredAttributesMessage();
					throw new global::java.lang.IllegalStateException(message);
				}
				return new global::com.draravan.jopt.config.types.NodeColorCapacity(
					null,
					nodeColorValue,
					maxUsageValue);
			}
		}

		[global::System.Obsolete]
		[global::java.lang.Deprecated]
		[JsonDeserialize]
		[JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.NONE)]
		internal sealed class Json : global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractNodeColorCapacity
		{
			[Nullable]
			internal NodeColor NodeColorValue;

			internal double MaxUsageValue;

			/// <summary>
			/// Set only by setMaxUsage, and read by fromJson in place of a null test on the usage.
			/// </summary>
			internal bool maxUsageIsSet;

			internal Json()
			{
			}

			[JsonProperty("nodeColor")]
			public void setNodeColor(NodeColor nc)
			{
				NodeColorValue = nc;
			}

			[JsonProperty("maxUsage")]
			public void setMaxUsage(double d)
			{
				MaxUsageValue = d;
				maxUsageIsSet = true;
			}

			public override NodeColor nodeColor()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			/// <summary>
			/// Both accessors throw, so this holder must never reach copyOf or Builder.from, which
			/// call them to read values.
			/// </summary>
			public override double maxUsage()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}
		}
	}
}
