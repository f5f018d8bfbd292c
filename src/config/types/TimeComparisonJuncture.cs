/*
 * Holds an immutable pair of flags, one for the master node and one for the related node, used as
 * a time-comparison setting. Instances come from of, from the with-methods, from the nested
 * Builder, or from JSON. For JSON, the deserializer fills a Json holder and passes it to fromJson,
 * which feeds any properties that were present into a Builder. Builder.build refuses to create an
 * instance until both flags have been set. Equality and the hash both cover the two flags and
 * nothing else.
 */
using System;
using System.Runtime.CompilerServices;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.@base;
using com.google.common.primitives;
using java.lang;
using javax.annotation;

namespace com.draravan.jopt.config.types
{
	[ParametersAreNonnullByDefault]
	[CheckReturnValue]
	public sealed partial class TimeComparisonJuncture : global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractTimeComparisonJuncture
	{
		/// <summary>
		/// Set once in the constructor and returned by isMasterNodeWorkingStart; never changed
		/// afterwards.
		/// </summary>
		private readonly bool masterNodeWorkingStart;

		private readonly bool relatedNodeWorkingStart;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static TimeComparisonJuncture of(bool isMasterNodeWorkingStart, bool isRelatedNodeWorkingStart)
		{
			// Both values are supplied here, so no Builder or required-attribute check is
			// involved.
			int num = isMasterNodeWorkingStart ? 1 : 0;
			int num2 = isRelatedNodeWorkingStart ? 1 : 0;
			return new TimeComparisonJuncture(num != 0, num2 != 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override bool equals([javax.annotation.Nullable] object obj)
		{
			// The same reference returns true at once; otherwise obj must be this exact type and
			// match on both flags.
			return ((object)this == obj) ? true : ((obj is TimeComparisonJuncture && this.equalTo(0, (TimeComparisonJuncture)obj)) ? true : false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override int hashCode()
		{
			// Each step computes h*33 + flagHash, where Guava's Booleans.hashCode gives 1231 for
			// true and 1237 for false. With both flags false: 5381*33+1237 = 178810, then
			// 178810*33+1237 = 5901967.
			int num = 5381;
			num += (num << 5) + Booleans.hashCode(this.masterNodeWorkingStart);
			num += (num << 5) + Booleans.hashCode(this.relatedNodeWorkingStart);
			return num;
		}

		/// <summary>
		/// Only Builder.build calls this constructor; the tag argument is ignored and only
		/// separates it from the private overload.
		/// </summary>
		internal TimeComparisonJuncture(bool isMasterNodeWorkingStart, bool isRelatedNodeWorkingStart, TimeComparisonJuncture.BuilderConstructorTag tag)
			: this(isMasterNodeWorkingStart, isRelatedNodeWorkingStart)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private TimeComparisonJuncture(bool isMasterNodeWorkingStart, bool isRelatedNodeWorkingStart)
		{
			int num = isMasterNodeWorkingStart ? 1 : 0;
			int num2 = isRelatedNodeWorkingStart ? 1 : 0;
			this.masterNodeWorkingStart = (num != 0);
			this.relatedNodeWorkingStart = (num2 != 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static TimeComparisonJuncture.Builder builder()
		{
			// The tag-taking Builder constructor chains to the private one, which marks both
			// attributes as unset.
			return new TimeComparisonJuncture.Builder((BuilderConstructorTag)null);
		}

		/// <summary>
		/// The int parameter is unused; only the two flags decide equality.
		/// </summary>
		private bool equalTo(int _, TimeComparisonJuncture another)
		{
			return this.masterNodeWorkingStart == another.masterNodeWorkingStart && this.relatedNodeWorkingStart == another.relatedNodeWorkingStart;
		}

		[JsonProperty("isMasterNodeWorkingStart")]
		public sealed override bool isMasterNodeWorkingStart()
		{
			return this.masterNodeWorkingStart;
		}

		[JsonProperty("isRelatedNodeWorkingStart")]
		public sealed override bool isRelatedNodeWorkingStart()
		{
			return this.relatedNodeWorkingStart;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TimeComparisonJuncture withIsMasterNodeWorkingStart(bool value)
		{
			int num = value ? 1 : 0;
			// Returns this when the flag already matches, so no new object is allocated; otherwise
			// it builds a copy that keeps the related flag.
			return (((this.masterNodeWorkingStart ? 1 : 0) == num) ? this : ((num == 0) ? new TimeComparisonJuncture(false, this.relatedNodeWorkingStart) : new TimeComparisonJuncture(true, this.relatedNodeWorkingStart)));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TimeComparisonJuncture withIsRelatedNodeWorkingStart(bool value)
		{
			int num = value ? 1 : 0;
			// Mirror of withIsMasterNodeWorkingStart; the master flag is kept.
			return (((this.relatedNodeWorkingStart ? 1 : 0) == num) ? this : ((num == 0) ? new TimeComparisonJuncture(this.masterNodeWorkingStart, false) : new TimeComparisonJuncture(this.masterNodeWorkingStart, true)));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override string toString()
		{
			// Produces Guava's form, e.g. TimeComparisonJuncture{isMasterNodeWorkingStart=true,
			// isRelatedNodeWorkingStart=false}.
			return MoreObjects.toStringHelper("TimeComparisonJuncture").omitNullValues().add("isMasterNodeWorkingStart", this.masterNodeWorkingStart)
				.add("isRelatedNodeWorkingStart", this.relatedNodeWorkingStart)
				.toString();
		}

		[Obsolete]
		[Deprecated]
		[JsonCreator(mode = JsonCreator.Mode.DELEGATING)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static TimeComparisonJuncture fromJson(TimeComparisonJuncture.Json json)
		{
			// Copies only the properties that appeared in the JSON. A missing property leaves its
			// init bit set, so build throws IllegalStateException naming it.
			TimeComparisonJuncture.Builder builder = TimeComparisonJuncture.builder();
			if (json.isMasterNodeWorkingStartIsSet)
			{
				builder.isMasterNodeWorkingStart(json.masterNodeWorkingStartValue);
			}
			if (json.isRelatedNodeWorkingStartIsSet)
			{
				builder.isRelatedNodeWorkingStart(json.relatedNodeWorkingStartValue);
			}
			return builder.build();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static TimeComparisonJuncture copyOf(AbstractOptimizationConfig.AbstractTimeComparisonJuncture instance)
		{
			// An instance of this class is already immutable, so it is returned as is; any other
			// implementation is read through its two accessors.
			if (instance is TimeComparisonJuncture)
			{
				return (TimeComparisonJuncture)(object)instance;
			}
			return TimeComparisonJuncture.builder().from(instance).build();
		}

		[JsonDeserialize]
		[JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.NONE)]
		[Obsolete]
		[Deprecated]
		internal sealed class Json : AbstractOptimizationConfig.AbstractTimeComparisonJuncture
		{
			/// <summary>
			/// Each value field is paired with an IsSet flag, so an absent property can be told
			/// apart from an explicit false.
			/// </summary>
			internal bool masterNodeWorkingStartValue;

			internal bool isMasterNodeWorkingStartIsSet;

			internal bool relatedNodeWorkingStartValue;

			internal bool isRelatedNodeWorkingStartIsSet;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Json()
			{
			}

			/// <summary>
			/// Called by Jackson for the matching JSON key; it records both the value and the fact
			/// that the key was present.
			/// </summary>
			[JsonProperty(value = "isMasterNodeWorkingStart")]
			public void setIsMasterNodeWorkingStart(bool isMasterNodeWorkingStart)
			{
				int isMasterNodeWorkingStart2 = isMasterNodeWorkingStart ? 1 : 0;
				this.masterNodeWorkingStartValue = (isMasterNodeWorkingStart2 != 0);
				this.isMasterNodeWorkingStartIsSet = true;
			}

			[JsonProperty(value = "isRelatedNodeWorkingStart")]
			public void setIsRelatedNodeWorkingStart(bool isRelatedNodeWorkingStart)
			{
				int isRelatedNodeWorkingStart2 = isRelatedNodeWorkingStart ? 1 : 0;
				this.relatedNodeWorkingStartValue = (isRelatedNodeWorkingStart2 != 0);
				this.isRelatedNodeWorkingStartIsSet = true;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool isMasterNodeWorkingStart()
			{
				// The holder exists only to collect properties for fromJson, so its accessors are
				// not meant to be read.
				throw new UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool isRelatedNodeWorkingStart()
			{
				throw new UnsupportedOperationException();
			}
		}

		internal class BuilderConstructorTag : global::java.lang.Object
		{
			internal BuilderConstructorTag()
			{
				throw null;
			}
		}

		public sealed class Builder : global::java.lang.Object
		{
			/// <summary>
			/// Bit masks into initBits, one per required attribute.
			/// </summary>
			private const long INIT_BIT_IS_MASTER_NODE_WORKING_START = 1L;

			private const long INIT_BIT_IS_RELATED_NODE_WORKING_START = 2L;

			/// <summary>
			/// Starts at 3 with both bits set. Each setter clears its own bit, and build requires
			/// the value to be 0.
			/// </summary>
			private long initBits;

			private bool masterNodeWorkingStart;

			private bool relatedNodeWorkingStart;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Builder(BuilderConstructorTag _)
				: this()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public TimeComparisonJuncture build()
			{
				// A nonzero value means at least one setter was never called.
				if (this.initBits != 0)
				{
					string msg = this.formatRequiredAttributesMessage();
					throw new IllegalStateException(msg);
				}
				return new TimeComparisonJuncture(this.masterNodeWorkingStart, this.relatedNodeWorkingStart, (BuilderConstructorTag)null);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Builder from(AbstractOptimizationConfig.AbstractTimeComparisonJuncture instance)
			{
				// A null instance raises NullPointerException with the message "instance".
				global::java.util.Objects.requireNonNull(instance, "instance");
				this.isMasterNodeWorkingStart(instance.isMasterNodeWorkingStart());
				this.isRelatedNodeWorkingStart(instance.isRelatedNodeWorkingStart());
				return this;
			}

			[JsonProperty("isMasterNodeWorkingStart")]
			public Builder isMasterNodeWorkingStart(bool isMasterNodeWorkingStart)
			{
				int num = isMasterNodeWorkingStart ? 1 : 0;
				this.masterNodeWorkingStart = (num != 0);
				// -2 is ~1, so this clears only the master bit: 3 & -2 = 2.
				this.initBits &= -2L;
				return this;
			}

			[JsonProperty("isRelatedNodeWorkingStart")]
			public Builder isRelatedNodeWorkingStart(bool isRelatedNodeWorkingStart)
			{
				int num = isRelatedNodeWorkingStart ? 1 : 0;
				this.relatedNodeWorkingStart = (num != 0);
				// -3 is ~2, so this clears only the related bit: 2 & -3 = 0, which lets build
				// proceed.
				this.initBits &= -3L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private Builder()
			{
				this.initBits = 3L;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private string formatRequiredAttributesMessage()
			{
				global::java.util.ArrayList list = new global::java.util.ArrayList();
				// For example, if only the master setter was skipped, initBits is 1 and the
				// message ends with [isMasterNodeWorkingStart].
				if ((this.initBits & INIT_BIT_IS_MASTER_NODE_WORKING_START) != 0)
				{
					list.add("isMasterNodeWorkingStart");
				}
				if ((this.initBits & INIT_BIT_IS_RELATED_NODE_WORKING_START) != 0)
				{
					list.add("isRelatedNodeWorkingStart");
				}
				return new global::java.lang.StringBuilder().append("Cannot build TimeComparisonJuncture, some of required attributes are not set ").append(list)
					.toString();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder from(TimeComparisonJuncture instance)
			{
				// Public overload for the concrete type; it casts up and reuses the internal from,
				// which copies through the accessors.
				return this.from((AbstractOptimizationConfig.AbstractTimeComparisonJuncture)instance);
			}
		}
	}
}
