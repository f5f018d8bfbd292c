/*
 * Holds an immutable pair of non-null boxed longs, created directly through of, through the nested
 * Builder, or from JSON. Jackson fills the nested Json holder through its setters, and fromJson
 * passes whatever arrived to a Builder, whose build rejects any side that never came. The with
 * methods return a new pair only when the value really changes, so callers must keep the returned
 * instance. Equality, hashing and toString depend on the two values alone.
 */
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using javax.annotation;

#pragma warning disable 1591

namespace com.draravan.jopt.config.types
{

	/// <summary>
	/// Both fields are assigned once in a private constructor and never changed afterwards, so a
	/// shared instance cannot be altered by any holder.
	/// </summary>
	[CheckReturnValue]
	[ParametersAreNonnullByDefault]
	public sealed class LongLongPair : global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLongLongPair
	{
		private global::java.lang.Long leftValue;

		private global::java.lang.Long rightValue;

		/// <summary>
		/// Used by the with methods and by build, whose callers have already null-checked both
		/// values, so this constructor stores them as given.
		/// </summary>
		private LongLongPair(global::com.draravan.jopt.config.types.LongLongPair original, global::java.lang.Long newLeft, global::java.lang.Long newRight)
		{
			leftValue = newLeft;
			rightValue = newRight;
		}

		/// <summary>
		/// Reached only from of, and rejects a null side with a NullPointerException that names
		/// that side.
		/// </summary>
		private LongLongPair(global::java.lang.Long l, global::java.lang.Long r)
		{
			leftValue = (global::java.lang.Long)global::java.util.Objects.requireNonNull(l, "left");
			rightValue = (global::java.lang.Long)global::java.util.Objects.requireNonNull(r, "right");
		}

		public static global::com.draravan.jopt.config.types.LongLongPair.Builder builder()
		{
			return new global::com.draravan.jopt.config.types.LongLongPair.Builder();
		}

		/// <summary>
		/// Long.equals compares the boxed numbers rather than references, so two separately boxed
		/// 5L values still count as equal.
		/// </summary>
		private bool equalTo(int unused, global::com.draravan.jopt.config.types.LongLongPair other)
		{
			return leftValue.equals(other.leftValue) && rightValue.equals(other.rightValue);
		}

		[JsonProperty("left")]
		public override global::java.lang.Long left()
		{
			return leftValue;
		}

		[JsonProperty("right")]
		public override global::java.lang.Long right()
		{
			return rightValue;
		}

		public global::com.draravan.jopt.config.types.LongLongPair withLeft(global::java.lang.Long l)
		{
			// The null check runs before the comparison, so withLeft(null) throws instead of
			// comparing.
			global::java.lang.Long l2 = (global::java.lang.Long)global::java.util.Objects.requireNonNull(l, "left");
			// Returning this for an equal value avoids an allocation; either way the receiver is
			// left untouched.
			return !leftValue.equals(l2) ? new global::com.draravan.jopt.config.types.LongLongPair(this, l2, rightValue) : this;
		}

		public global::com.draravan.jopt.config.types.LongLongPair withRight(global::java.lang.Long l)
		{
			global::java.lang.Long l2 = (global::java.lang.Long)global::java.util.Objects.requireNonNull(l, "right");
			return !rightValue.equals(l2) ? new global::com.draravan.jopt.config.types.LongLongPair(this, leftValue, l2) : this;
		}

		public override bool equals([Nullable] object obj)
		{
			return (object)this == obj || (obj is global::com.draravan.jopt.config.types.LongLongPair && equalTo(0, (global::com.draravan.jopt.config.types.LongLongPair)obj));
		}

		public override int hashCode()
		{
			// Each step computes num * 33 + hash; with left 1 and right 2, whose Long hashes are 1
			// and 2, this gives 5381*33+1 = 177574, then 177574*33+2 = 5859944.
			int num = 5381;
			num += (num << 5) + leftValue.hashCode();
			num += (num << 5) + rightValue.hashCode();
			return num;
		}

		public override string toString()
		{
			// Yields text such as LongLongPair{left=1, right=2}.
			return global::com.google.common.@base.MoreObjects.toStringHelper("LongLongPair").omitNullValues().@add("left", (object)leftValue)
				.@add("right", (object)rightValue)
				.toString();
		}

		[global::java.lang.Deprecated]
		[JsonCreator(mode = JsonCreator.Mode.DELEGATING)]
		[global::System.Obsolete]
		internal static global::com.draravan.jopt.config.types.LongLongPair fromJson(global::com.draravan.jopt.config.types.LongLongPair.Json json)
		{
			// Only sides present in the JSON reach the builder, so input missing right leaves its
			// bit set and build throws an IllegalStateException listing right.
			global::com.draravan.jopt.config.types.LongLongPair.Builder builder = global::com.draravan.jopt.config.types.LongLongPair.builder();
			if ((object)json.LeftValue != null)
			{
				builder.left(json.LeftValue);
			}
			if ((object)json.RightValue != null)
			{
				builder.right(json.RightValue);
			}
			return builder.build();
		}

		public static global::com.draravan.jopt.config.types.LongLongPair of(global::java.lang.Long l1, global::java.lang.Long l2)
		{
			return new global::com.draravan.jopt.config.types.LongLongPair(l1, l2);
		}

		/// <summary>
		/// An instance that is already concrete is returned unchanged; any other implementation is
		/// copied through the builder, which null-checks both sides.
		/// </summary>
		internal static global::com.draravan.jopt.config.types.LongLongPair copyOf(global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLongLongPair instance)
		{
			return instance is global::com.draravan.jopt.config.types.LongLongPair
				? (global::com.draravan.jopt.config.types.LongLongPair)instance
				: builder().from(instance).build();
		}

		public sealed class Builder
		{
			/// <summary>
			/// Each required side owns one bit of initBits; a set bit means that side is still
			/// missing.
			/// </summary>
			private const long INIT_BIT_LEFT = 1L;

			private const long INIT_BIT_RIGHT = 2L;

			private long initBits;

			[Nullable]
			private global::java.lang.Long leftValue;

			[Nullable]
			private global::java.lang.Long rightValue;

			internal Builder()
			{
				// Value 3 sets both bits, so a fresh builder counts as having neither side.
				initBits = 3L;
			}

			private string formatRequiredAttributesMessage()
			{
				global::java.util.ArrayList arrayList = new global::java.util.ArrayList();
				// With initBits equal to 2 only right is listed, giving a message that ends in
				// [right].
				if ((initBits & 1L) != 0L)
				{
					arrayList.@add("left");
				}
				if ((initBits & 2L) != 0L)
				{
					arrayList.@add("right");
				}
				return new global::java.lang.StringBuilder().append("Cannot build LongLongPair, some of required attributes are not set ").append((object)arrayList).toString();
			}

			internal global::com.draravan.jopt.config.types.LongLongPair.Builder from(global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLongLongPair instance)
			{
				global::java.util.Objects.requireNonNull(instance, "instance");
				left(instance.left());
				right(instance.right());
				return this;
			}

			[JsonProperty("left")]
			public global::com.draravan.jopt.config.types.LongLongPair.Builder left(global::java.lang.Long l)
			{
				leftValue = (global::java.lang.Long)global::java.util.Objects.requireNonNull(l, "left");
				// -2 is all ones except bit 0, so this clears only the left bit; a second call
				// overwrites the value and leaves the bit cleared.
				initBits &= -2L;
				return this;
			}

			[JsonProperty("right")]
			public global::com.draravan.jopt.config.types.LongLongPair.Builder right(global::java.lang.Long l)
			{
				rightValue = (global::java.lang.Long)global::java.util.Objects.requireNonNull(l, "right");
				initBits &= -3L;
				return this;
			}

			public global::com.draravan.jopt.config.types.LongLongPair.Builder from(
				global::com.draravan.jopt.config.types.LongLongPair llp)
			{
				return from((global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLongLongPair)llp);
			}

			public global::com.draravan.jopt.config.types.LongLongPair build()
			{
				// Any bit still set means a side was never supplied, so building fails instead of
				// producing a pair with a null side.
				if (initBits != 0L)
				{
					string message = formatRequiredAttributesMessage();
					throw new global::java.lang.IllegalStateException(message);
				}
				return new global::com.draravan.jopt.config.types.LongLongPair(
					null,
					leftValue,
					rightValue);
			}
		}

		/// <summary>
		/// Its setters record whatever Jackson passes, null included; all validation waits until
		/// fromJson hands the values to the Builder.
		/// </summary>
		[global::System.Obsolete]
		[global::java.lang.Deprecated]
		[JsonDeserialize]
		[JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.NONE)]
		internal sealed class Json : global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLongLongPair
		{
			[Nullable]
			internal global::java.lang.Long LeftValue;

			[Nullable]
			internal global::java.lang.Long RightValue;

			internal Json()
			{
			}

			[JsonProperty("left")]
			public void setLeft(global::java.lang.Long l)
			{
				LeftValue = l;
			}

			[JsonProperty("right")]
			public void setRight(global::java.lang.Long r)
			{
				RightValue = r;
			}

			public override global::java.lang.Long left()
			{
				// Both accessors throw, so this holder must never be passed to copyOf or
				// Builder.from, since those read values through the accessors.
				throw new global::java.lang.UnsupportedOperationException();
			}

			public override global::java.lang.Long right()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}
		}
	}
}
