/*
 * Holds one immutable set of settings for an event pillar node and converts it to and from JSON. A
 * mutable Builder collects values, and its build() passes itself to the private constructor, which
 * fills each unset flag and the type name from the base-class getters. The with-methods copy an
 * instance into a fresh builder through from(), change one flag and build again, so an instance is
 * never changed after it is made. For Jackson, a Json holder feeds each property into its own
 * builder, and the delegating creator fromJson builds the node from that holder; the annotated
 * getters write the same property names back out.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.draravan.jopt.config.types
{
	using Arrays = global::java.util.Arrays;
	using Duration = global::java.time.Duration;
	using ImmutableList = global::com.google.common.collect.ImmutableList;
	using Instant = global::java.time.Instant;
	using Iterable = global::java.lang.Iterable;
	using List = global::java.util.List;
	using MoreObjects = global::com.google.common.@base.MoreObjects;
	using Objects = global::java.util.Objects;
	using Optional = global::java.util.Optional;
	using Quantity = global::javax.measure.Quantity;
	using ZoneId = global::java.time.ZoneId;

	/// <summary>
	/// Immutable implementation of <seealso cref="AbstractOptimizationConfig.AbstractEventPillarNode"/>: makes an event node
	/// a pillar whose opening hours are never violated. Use <c>EventPillarNode.of(attachedResourceId)</c> and the
	/// with-methods.
	/// </summary>
	[global::javax.annotation.ParametersAreNonnullByDefault(new object[] { (byte)64, "Ljavax/annotation/ParametersAreNonnullByDefault;" })]
	[global::javax.annotation.CheckReturnValue(new object[] { (byte)64, "Ljavax/annotation/CheckReturnValue;" })]
	[global::com.fasterxml.jackson.annotation.JsonTypeName(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeName;", "value", "EventPillarNode" })]
	[global::com.fasterxml.jackson.annotation.JsonIgnoreProperties(ignoreUnknown = true)]
	public sealed class EventPillarNode : AbstractOptimizationConfig.AbstractEventPillarNode
	{
		// Null here means no attached resource; after construction typeNameValue is never null,
		// because the constructor either takes a builder value that was null-checked or checks the
		// base default.
		private readonly string attachedResourceIdValue;
		private readonly bool isExtendableEndValue;
		private readonly bool onlyScheduledInCompanyValue;
		private readonly bool isSchedulableBeforeWorkingHoursValue;
		private readonly bool isSchedulableAfterWorkingHoursValue;
		private readonly bool isOverwritingRouteTerminationValue;
		private readonly bool isTimeAdjustableAnchorValue;
		private readonly string typeNameValue;

		// Values the builder did not get are taken from the base-class defaults.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private EventPillarNode(Builder builder)
		{
			attachedResourceIdValue = builder.attachedResourceIdValue;
			// The IsSet flag, not the value, decides the source, so a builder explicitly set to
			// false keeps false even if the base default is true.
			isExtendableEndValue = builder.isExtendableEndIsSet ? builder.isExtendableEndValue : base.isExtendableEnd();
			onlyScheduledInCompanyValue = builder.onlyScheduledInCompanyIsSet ? builder.onlyScheduledInCompanyValue : base.onlyScheduledInCompany();
			isSchedulableBeforeWorkingHoursValue = builder.isSchedulableBeforeWorkingHoursIsSet ? builder.isSchedulableBeforeWorkingHoursValue : base.isSchedulableBeforeWorkingHours();
			isSchedulableAfterWorkingHoursValue = builder.isSchedulableAfterWorkingHoursIsSet ? builder.isSchedulableAfterWorkingHoursValue : base.isSchedulableAfterWorkingHours();
			isOverwritingRouteTerminationValue = builder.isOverwritingRouteTerminationIsSet ? builder.isOverwritingRouteTerminationValue : base.isOverwritingRouteTermination();
			isTimeAdjustableAnchorValue = builder.isTimeAdjustableAnchorIsSet ? builder.isTimeAdjustableAnchorValue : base.isTimeAdjustableAnchor();
			// A null base default for the type name throws a NullPointerException with the message
			// "typeName" here, at construction, rather than later on serialization.
			typeNameValue = builder.typeNameIsSet ? builder.typeNameValue : (string)Objects.requireNonNull(base.typeName(), "typeName");
		}

		// Each getter's property name matches a setter in the Json holder, so a serialized node
		// reads back through fromJson under the same names.
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "attachedResourceId" })]
		public override Optional attachedResourceId() { return Optional.ofNullable(attachedResourceIdValue); }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isExtendableEnd" })]
		public override bool isExtendableEnd() { return isExtendableEndValue; }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "onlyScheduledInCompany" })]
		public override bool onlyScheduledInCompany() { return onlyScheduledInCompanyValue; }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isSchedulableBeforeWorkingHours" })]
		public override bool isSchedulableBeforeWorkingHours() { return isSchedulableBeforeWorkingHoursValue; }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isSchedulableAfterWorkingHours" })]
		public override bool isSchedulableAfterWorkingHours() { return isSchedulableAfterWorkingHoursValue; }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isOverwritingRouteTermination" })]
		public override bool isOverwritingRouteTermination() { return isOverwritingRouteTerminationValue; }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isTimeAdjustableAnchor" })]
		public override bool isTimeAdjustableAnchor() { return isTimeAdjustableAnchorValue; }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "typeName" })]
		public override string typeName() { return typeNameValue; }

		// An empty Optional leaves the id null; every flag and the type name then come from the
		// base-class defaults.
		public static EventPillarNode of(Optional attachedResourceId)
		{
			return builder().attachedResourceId(attachedResourceId).build();
		}

		// Each with-method returns this instance when the value is unchanged.
		public EventPillarNode withIsExtendableEnd(bool value)
		{
			// Example: on a node whose isExtendableEnd is false, withIsExtendableEnd(false)
			// returns the same reference, while withIsExtendableEnd(true) builds a new node with
			// every other attribute copied through from().
			return isExtendableEndValue == value ? this : builder().from(this).isExtendableEnd(value).build();
		}

		public EventPillarNode withOnlyScheduledInCompany(bool value)
		{
			return onlyScheduledInCompanyValue == value ? this : builder().from(this).onlyScheduledInCompany(value).build();
		}

		public EventPillarNode withIsSchedulableBeforeWorkingHours(bool value)
		{
			return isSchedulableBeforeWorkingHoursValue == value ? this : builder().from(this).isSchedulableBeforeWorkingHours(value).build();
		}

		public EventPillarNode withIsSchedulableAfterWorkingHours(bool value)
		{
			return isSchedulableAfterWorkingHoursValue == value ? this : builder().from(this).isSchedulableAfterWorkingHours(value).build();
		}

		public EventPillarNode withIsOverwritingRouteTermination(bool value)
		{
			return isOverwritingRouteTerminationValue == value ? this : builder().from(this).isOverwritingRouteTermination(value).build();
		}

		public EventPillarNode withIsTimeAdjustableAnchor(bool value)
		{
			return isTimeAdjustableAnchorValue == value ? this : builder().from(this).isTimeAdjustableAnchor(value).build();
		}

		// Each call returns a new, empty builder; the builder's constructor is internal, so this
		// is how code outside the assembly gets one.
		public static Builder builder()
		{
			return new Builder();
		}

		private static EventPillarNode validate(EventPillarNode instance)
		{
			return instance;
		}

		// A null argument fails the type test and gives false. The type name is compared too, so
		// two nodes with equal flags but different type names are not equal.
		public override bool equals([global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] object another)
		{
			if (this == another)
			{
				return true;
			}
			if (!(another is EventPillarNode))
			{
				return false;
			}
			EventPillarNode other = (EventPillarNode)another;
			return Objects.equals(attachedResourceIdValue, other.attachedResourceIdValue)
				&& isExtendableEndValue == other.isExtendableEndValue
				&& onlyScheduledInCompanyValue == other.onlyScheduledInCompanyValue
				&& isSchedulableBeforeWorkingHoursValue == other.isSchedulableBeforeWorkingHoursValue
				&& isSchedulableAfterWorkingHoursValue == other.isSchedulableAfterWorkingHoursValue
				&& isOverwritingRouteTerminationValue == other.isOverwritingRouteTerminationValue
				&& isTimeAdjustableAnchorValue == other.isTimeAdjustableAnchorValue
				&& Objects.equals(typeNameValue, other.typeNameValue);
		}

		// h = h * 33 + attribute hash over all attributes, starting at 5381.
		public override int hashCode()
		{
			int h = 5381;
			// Worked start: with no attached id, Objects.hashCode(null) is 0, so h becomes 5381 *
			// 33 + 0 = 177573; the next step adds Boolean.hashCode, 1231 for true or 1237 for
			// false. Overflow wraps silently in int arithmetic, which keeps the result
			// deterministic.
			h += (h << 5) + Objects.hashCode(attachedResourceIdValue);
			h += (h << 5) + java.lang.Boolean.hashCode(isExtendableEndValue);
			h += (h << 5) + java.lang.Boolean.hashCode(onlyScheduledInCompanyValue);
			h += (h << 5) + java.lang.Boolean.hashCode(isSchedulableBeforeWorkingHoursValue);
			h += (h << 5) + java.lang.Boolean.hashCode(isSchedulableAfterWorkingHoursValue);
			h += (h << 5) + java.lang.Boolean.hashCode(isOverwritingRouteTerminationValue);
			h += (h << 5) + java.lang.Boolean.hashCode(isTimeAdjustableAnchorValue);
			h += (h << 5) + Objects.hashCode(typeNameValue);
			return h;
		}

		public override string toString()
		{
			// omitNullValues drops an absent attachedResourceId entirely instead of printing null;
			// the boolean flags and the non-null type name are always shown.
			return MoreObjects.toStringHelper("EventPillarNode").omitNullValues().add("attachedResourceId", (object)attachedResourceIdValue).add("isExtendableEnd", isExtendableEndValue).add("onlyScheduledInCompany", onlyScheduledInCompanyValue).add("isSchedulableBeforeWorkingHours", isSchedulableBeforeWorkingHoursValue).add("isSchedulableAfterWorkingHours", isSchedulableAfterWorkingHoursValue).add("isOverwritingRouteTermination", isOverwritingRouteTerminationValue).add("isTimeAdjustableAnchor", isTimeAdjustableAnchorValue).add("typeName", (object)typeNameValue).toString();
		}

		// With DELEGATING mode, Jackson first binds the whole JSON object to the Json holder and
		// then hands that holder to this method.
		[global::com.fasterxml.jackson.annotation.JsonCreator(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonCreator;", "mode", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonCreator+Mode, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "DELEGATING" } })]
		internal static EventPillarNode fromJson(Json json)
		{
			// Only the properties present in the JSON reached the builder, so missing required ones fail
			// in build() and missing optional ones keep their defaults.
			return json.builder.build();
		}

		// A builder is mutable and is not tied to one result: each build() makes a new node from
		// the builder's current state, so later setter calls do not affect nodes already built.
		public sealed class Builder : java.lang.Object
		{
			// One bit per required attribute still missing.
			private long initBits = 0x0L;
			/// <summary>
			/// The attached id has no IsSet flag: null means absent, and the constructor copies it
			/// as is with no base default.
			/// </summary>
			internal string attachedResourceIdValue;
			/// <summary>
			/// Each attribute has a Value and IsSet pair, so the constructor can tell a flag
			/// explicitly set to false from one never set.
			/// </summary>
			internal bool isExtendableEndValue;
			internal bool isExtendableEndIsSet;
			internal bool onlyScheduledInCompanyValue;
			internal bool onlyScheduledInCompanyIsSet;
			internal bool isSchedulableBeforeWorkingHoursValue;
			internal bool isSchedulableBeforeWorkingHoursIsSet;
			internal bool isSchedulableAfterWorkingHoursValue;
			internal bool isSchedulableAfterWorkingHoursIsSet;
			internal bool isOverwritingRouteTerminationValue;
			internal bool isOverwritingRouteTerminationIsSet;
			internal bool isTimeAdjustableAnchorValue;
			internal bool isTimeAdjustableAnchorIsSet;
			internal string typeNameValue;
			internal bool typeNameIsSet;

			internal Builder()
			{
			}

			/// <summary>
			/// This overload rejects null with a NullPointerException; the Optional overload below
			/// is the way to clear the id.
			/// </summary>
			public Builder attachedResourceId(string attachedResourceId) { attachedResourceIdValue = (string)Objects.requireNonNull(attachedResourceId, "attachedResourceId"); return this; }
			/// <summary>
			/// An empty Optional stores null, which also clears any id set earlier on this builder.
			/// </summary>
			[Signature("(Ljava/util/Optional<+Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/EventPillarNode$Builder;")] public Builder attachedResourceId(Optional attachedResourceId) { attachedResourceIdValue = (string)attachedResourceId.orElse(null); return this; }
			public Builder isExtendableEnd(bool isExtendableEnd) { isExtendableEndValue = isExtendableEnd; isExtendableEndIsSet = true; return this; }
			public Builder onlyScheduledInCompany(bool onlyScheduledInCompany) { onlyScheduledInCompanyValue = onlyScheduledInCompany; onlyScheduledInCompanyIsSet = true; return this; }
			public Builder isSchedulableBeforeWorkingHours(bool isSchedulableBeforeWorkingHours) { isSchedulableBeforeWorkingHoursValue = isSchedulableBeforeWorkingHours; isSchedulableBeforeWorkingHoursIsSet = true; return this; }
			public Builder isSchedulableAfterWorkingHours(bool isSchedulableAfterWorkingHours) { isSchedulableAfterWorkingHoursValue = isSchedulableAfterWorkingHours; isSchedulableAfterWorkingHoursIsSet = true; return this; }
			public Builder isOverwritingRouteTermination(bool isOverwritingRouteTermination) { isOverwritingRouteTerminationValue = isOverwritingRouteTermination; isOverwritingRouteTerminationIsSet = true; return this; }
			public Builder isTimeAdjustableAnchor(bool isTimeAdjustableAnchor) { isTimeAdjustableAnchorValue = isTimeAdjustableAnchor; isTimeAdjustableAnchorIsSet = true; return this; }
			/// <summary>
			/// Null is rejected here, which keeps typeNameValue non-null on every built node.
			/// </summary>
			public Builder typeName(string typeName) { typeNameValue = (string)Objects.requireNonNull(typeName, "typeName"); typeNameIsSet = true; return this; }

			// Copies every attribute of an instance, for the with-methods.
			internal Builder from(EventPillarNode instance)
			{
				// The field is assigned directly because the string setter would reject the null
				// that stands for an absent id.
				attachedResourceIdValue = instance.attachedResourceIdValue;
				// Going through the setters marks every IsSet flag true, so a copied node keeps
				// its own values instead of falling back to base defaults.
				isExtendableEnd(instance.isExtendableEndValue);
				onlyScheduledInCompany(instance.onlyScheduledInCompanyValue);
				isSchedulableBeforeWorkingHours(instance.isSchedulableBeforeWorkingHoursValue);
				isSchedulableAfterWorkingHours(instance.isSchedulableAfterWorkingHoursValue);
				isOverwritingRouteTermination(instance.isOverwritingRouteTerminationValue);
				isTimeAdjustableAnchor(instance.isTimeAdjustableAnchorValue);
				// instance.typeNameValue is non-null by the constructor's rule, so this null check
				// always passes.
				typeName(instance.typeNameValue);
				return this;
			}

			public EventPillarNode build()
			{
				if (initBits != 0L)
				{
					java.util.ArrayList missing = new java.util.ArrayList();
					throw new java.lang.IllegalStateException("Cannot build EventPillarNode, some of required attributes are not set " + missing);
				}
				// The constructor resolves the defaults, and validate returns the instance
				// unchanged.
				return validate(new EventPillarNode(this));
			}
		}

		/// <summary>
		/// Holder that Jackson fills through the setters; each value goes straight into a builder.
		/// </summary>
		internal sealed class Json : java.lang.Object
		{
			/// <summary>
			/// Each holder owns one builder. Setters run in the order the JSON properties appear,
			/// and a property given twice ends with its last value, since each setter overwrites.
			/// </summary>
			internal readonly Builder builder = new Builder();

			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "attachedResourceId" })]
			[Signature("(Ljava/util/Optional<Ljava/lang/String;>;)V")]
			public void setAttachedResourceId(Optional value) { builder.attachedResourceId(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isExtendableEnd" })]
			public void setIsExtendableEnd(bool value) { builder.isExtendableEnd(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "onlyScheduledInCompany" })]
			public void setOnlyScheduledInCompany(bool value) { builder.onlyScheduledInCompany(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isSchedulableBeforeWorkingHours" })]
			public void setIsSchedulableBeforeWorkingHours(bool value) { builder.isSchedulableBeforeWorkingHours(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isSchedulableAfterWorkingHours" })]
			public void setIsSchedulableAfterWorkingHours(bool value) { builder.isSchedulableAfterWorkingHours(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isOverwritingRouteTermination" })]
			public void setIsOverwritingRouteTermination(bool value) { builder.isOverwritingRouteTermination(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isTimeAdjustableAnchor" })]
			public void setIsTimeAdjustableAnchor(bool value) { builder.isTimeAdjustableAnchor(value); }
			/// <summary>
			/// A JSON null for typeName reaches builder.typeName and throws a NullPointerException
			/// during deserialization.
			/// </summary>
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "typeName" })]
			public void setTypeName(string value) { builder.typeName(value); }
		}
	}
}
