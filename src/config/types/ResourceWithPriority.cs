/*
 * Holds an immutable pair of a resource id and an int priority, readable through the inherited
 * accessors and serialized to JSON as "resourceId" and "priority". New values come from of(), from
 * a Builder that refuses to build until both fields were set, or from the with-methods, which copy
 * on change. Reading JSON goes through the nested Json holder: Jackson fills its setters, then
 * fromJson replays only the fields that were present into a Builder, so build() rejects input that
 * lacks a field. Equality and hashing use both fields.
 */
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.@base;
using IKVM.Attributes;
using java.lang;
using java.util;
using javax.annotation;

namespace com.draravan.jopt.config.types
{
	[ParametersAreNonnullByDefault]
	[CheckReturnValue]
	public sealed class ResourceWithPriority : AbstractOptimizationConfig.AbstractResourceWithPriority
	{
		[Modifiers(Modifiers.Synthetic)]
		internal ResourceWithPriority(ResourceWithPriority other, string resourceId, int priority, AccessMarker marker)
			: this(other, resourceId, priority)
		{
		}

		/// <summary>
		/// No null check here: callers pass a resourceId that already went through requireNonNull,
		/// either in withResourceId or in the Builder's resourceId setter that build() requires.
		/// </summary>
		private ResourceWithPriority(ResourceWithPriority other, string resourceId, int priority)
		{
			resourceIdValue = resourceId;
			priorityValue = priority;
		}

		private ResourceWithPriority(string resourceId, int priority)
		{
			resourceIdValue = (string)Objects.requireNonNull(resourceId, "resourceId");
			priorityValue = priority;
		}

		[JsonProperty("resourceId")]
		public override string resourceId()
		{
			return resourceIdValue;
		}

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private readonly string resourceIdValue;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private readonly int priorityValue;

		public static Builder builder()
		{
			return new Builder((AccessMarker)null);
		}

		/// <summary>
		/// Compares the id by string value and the priority numerically, so two separately built
		/// instances with the same pair are equal.
		/// </summary>
		private bool equalTo(int synthetic, ResourceWithPriority other)
		{
			return java.lang.String.instancehelper_equals(resourceIdValue, other.resourceIdValue) && priorityValue == other.priorityValue;
		}

		[JsonProperty("priority")]
		public override int priority()
		{
			return priorityValue;
		}

		/// <summary>
		/// Returns the same instance when the id is unchanged, so callers must not rely on getting
		/// a new object back.
		/// </summary>
		public ResourceWithPriority withResourceId(string resourceId)
		{
			var resourceId2 = (string)Objects.requireNonNull(resourceId, "resourceId");
			return java.lang.String.instancehelper_equals(resourceIdValue, resourceId2) ? this : new ResourceWithPriority(this, resourceId2, priorityValue);
		}

		public ResourceWithPriority withPriority(int priority)
		{
			var result = priorityValue == priority ? this : new ResourceWithPriority(this, resourceIdValue, priority);
			return result;
		}

		public override bool equals([Nullable] object obj)
		{
			var other = obj;
			if ((object)this == other)
			{
				return true;
			}
			return other is ResourceWithPriority && equalTo(0, (ResourceWithPriority)other);
		}

		public override int hashCode()
		{
			// Seeds with 5381 and folds each field in as h*33 + field. For example, an id whose
			// hash is 0 and priority 1 gives 5381*33 = 177573, then 177573*33 + 1 = 5859910.
			var h = 5381;
			h += (h << 5) + java.lang.String.instancehelper_hashCode(resourceIdValue);
			h += (h << 5) + priorityValue;
			return h;
		}

		public override string toString()
		{
			return MoreObjects.toStringHelper("ResourceWithPriority").omitNullValues().add("resourceId", resourceIdValue).add("priority", priorityValue).toString();
		}

		[System.Obsolete]
		[Deprecated]
		[JsonCreator(mode = JsonCreator.Mode.__Enum.DELEGATING)]
		internal static ResourceWithPriority fromJson(Json json)
		{
			// A field missing from the JSON stays unset in the builder, so build() throws
			// IllegalStateException naming it rather than defaulting it.
			var builder = ResourceWithPriority.builder();
			if (json.ResourceIdValue != null)
			{
				builder.resourceId(json.ResourceIdValue);
			}
			// The flag separates an absent priority from an explicit 0, which PriorityValue alone
			// cannot show.
			if (json.priorityIsSet)
			{
				builder.priority(json.PriorityValue);
			}
			return builder.build();
		}

		public static ResourceWithPriority of(string resourceId, int priority)
		{
			return new ResourceWithPriority(resourceId, priority);
		}

		internal static ResourceWithPriority copyOf(AbstractOptimizationConfig.AbstractResourceWithPriority instance)
		{
			// An existing ResourceWithPriority is returned as is; any other implementation is
			// copied field by field, and a null id from it fails in the Builder.
			return instance is ResourceWithPriority ? (ResourceWithPriority)instance : ResourceWithPriority.builder().from(instance).build();
		}

		[Modifiers(Modifiers.Synthetic | Modifiers.Static)]
		internal class AccessMarker : java.lang.Object
		{
			internal AccessMarker()
			{
			}
		}

		/// <summary>
		/// Only collects parsed values for fromJson; its accessors throw, so it must not be used as
		/// a real value.
		/// </summary>
		[System.Obsolete]
		[Deprecated]
		[JsonDeserialize]
		[JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.__Enum.NONE)]
		internal sealed class Json : AbstractOptimizationConfig.AbstractResourceWithPriority
		{
			[Nullable]
			internal string ResourceIdValue;
			internal int PriorityValue;
			internal bool priorityIsSet;

			internal Json()
			{
			}

			[JsonProperty("resourceId")]
			public void setResourceId(string resourceId)
			{
				ResourceIdValue = resourceId;
			}

			[JsonProperty("priority")]
			public void setPriority(int priority)
			{
				PriorityValue = priority;
				priorityIsSet = true;
			}

			public override string resourceId()
			{
				throw new UnsupportedOperationException();
			}

			public override int priority()
			{
				throw new UnsupportedOperationException();
			}
		}

		public sealed class Builder : java.lang.Object
		{
			/// <summary>
			/// Each required field owns one bit; the constructor sets both, each setter clears its
			/// own, and build() needs initBits to reach zero.
			/// </summary>
			private const long INIT_BIT_RESOURCE_ID = 1L;
			private const long INIT_BIT_PRIORITY = 2L;
			private long initBits;
			[Nullable]
			private string resourceIdValue;
			private int priorityValue;

			[Modifiers(Modifiers.Synthetic)]
			internal Builder(AccessMarker marker) : this()
			{
			}

			private Builder()
			{
				initBits = INIT_BIT_RESOURCE_ID | INIT_BIT_PRIORITY;
			}

			public ResourceWithPriority build()
			{
				if (initBits != 0L)
				{
					throw new IllegalStateException(formatRequiredAttributesMessage());
				}
				return new ResourceWithPriority((ResourceWithPriority)null, resourceIdValue, priorityValue, (AccessMarker)null);
			}

			internal Builder from(AbstractOptimizationConfig.AbstractResourceWithPriority instance)
			{
				Objects.requireNonNull(instance, "instance");
				// Both setters clear their bits, so a builder filled by from() can be built at
				// once.
				resourceId(instance.resourceId());
				priority(instance.priority());
				return this;
			}

			public Builder from(ResourceWithPriority instance)
			{
				return from((AbstractOptimizationConfig.AbstractResourceWithPriority)instance);
			}

			[JsonProperty("priority")]
			public Builder priority(int priority)
			{
				priorityValue = priority;
				initBits &= ~INIT_BIT_PRIORITY;
				return this;
			}

			[JsonProperty("resourceId")]
			public Builder resourceId(string resourceId)
			{
				resourceIdValue = (string)Objects.requireNonNull(resourceId, "resourceId");
				initBits &= ~INIT_BIT_RESOURCE_ID;
				return this;
			}

			/// <summary>
			/// Lists the fields whose bits are still set. With only priority given, initBits is 1
			/// and the message ends with [resourceId].
			/// </summary>
			private string formatRequiredAttributesMessage()
			{
				List attributes = new ArrayList();
				if ((initBits & INIT_BIT_RESOURCE_ID) != 0L)
				{
					attributes.add("resourceId");
				}
				if ((initBits & INIT_BIT_PRIORITY) != 0L)
				{
					attributes.add("priority");
				}
				return new java.lang.StringBuilder().append("Cannot build ResourceWithPriority, some of required attributes are not set ").append(attributes).toString();
			}
		}
	}
}
