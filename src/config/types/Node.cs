/*
 * Holds one node of an optimization configuration as an immutable value, created either in code
 * through Node.builder() or from JSON. For JSON, the annotated setters on the Json holder forward
 * each property into a Builder, and the delegating creator fromJson then calls build(). build()
 * refuses to go on until id, type and visitDuration have been given. It then copies every builder
 * field into a new Node, falls back to base-class defaults for unset priorities, flags and color,
 * and runs the base check() before returning. Accessors expose nullable fields as Optional, and
 * equals, hashCode and toString cover all twenty-one attributes.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.draravan.jopt.config.types
{
	using Arrays = global::java.util.Arrays;
	using Duration = global::java.time.Duration;
	using INodeDepot = global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot;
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
	/// Immutable implementation of <seealso cref="AbstractOptimizationConfig.AbstractNode"/>: an element to visit, with its
	/// kind (Geo, Event, IdleEvent), opening hours and visit duration. Use <c>Node.builder()</c>; id, type and
	/// visitDuration are required.
	/// </summary>
	[global::javax.annotation.ParametersAreNonnullByDefault(new object[] { (byte)64, "Ljavax/annotation/ParametersAreNonnullByDefault;" })]
	[global::javax.annotation.CheckReturnValue(new object[] { (byte)64, "Ljavax/annotation/CheckReturnValue;" })]
	[global::com.fasterxml.jackson.annotation.JsonIgnoreProperties(ignoreUnknown = true)]
	public sealed class Node : AbstractOptimizationConfig.AbstractNode
	{
		// Required; set only through Builder.id, which rejects null, so a built node never holds
		// null here.
		private readonly string idValue;
		// Required like idValue and likewise non-null after build.
		private readonly NodeType typeValue;
		// Third required attribute; Builder.visitDuration rejects null, so it is non-null after
		// build.
		private readonly Duration visitDurationValue;
		// Immutable snapshot of the builder's accumulated opening hours; empty when none were
		// added, never null.
		private readonly ImmutableList openingHoursValue;
		// Optional attribute stored as a nullable reference; minVisitDuration() wraps it with
		// Optional.ofNullable on each call.
		private readonly Duration minVisitDurationValue;
		// A primitive cannot signal absence, so the builder's priorityIsSet flag decides whether
		// this holds the given value or base.priority().
		private readonly int priorityValue;
		// Same set-or-default rule as priorityValue, against base.priorityFirst() and, for the
		// next field, base.priorityLast().
		private readonly int priorityFirstValue;
		private readonly int priorityLastValue;
		// Taken from the builder when explicitly set, otherwise from the base-class method of the
		// same name; the same holds for the next flag.
		private readonly bool isOpeningHoursIncludesDurationValue;
		private readonly bool isWaitOnEarlyArrivalFirstNodeValue;
		// Never null: the builder rejects a null color, and the fallback from base.nodeColor() is
		// checked with requireNonNull.
		private readonly NodeColor nodeColorValue;
		// Constraints, qualifications and load are immutable lists built from the builder's
		// accumulated elements, empty when nothing was added.
		private readonly ImmutableList constraintsValue;
		private readonly ImmutableList qualificationsValue;
		private readonly ImmutableList loadValue;
		// This field and the rest down to extraInfoValue are optional and may be null; each
		// accessor returns Optional.empty() in that case.
		private readonly OfferedNode offeredNodeValue;
		private readonly LoadDimension loadDimensionValue;
		// Boxed Long, so absence is stored as null rather than as a sentinel number.
		private readonly java.lang.Long lockdownTimeValue;
		private readonly INodeDepot nodeDepotValue;
		private readonly string locationIdValue;
		private readonly string constraintAliasIdValue;
		private readonly string extraInfoValue;

		// Values the builder did not get are taken from the base-class defaults.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Node(Builder builder)
		{
			idValue = builder.idValue;
			typeValue = builder.typeValue;
			visitDurationValue = builder.visitDurationValue;
			// Guava's list builder refuses null elements when they are added, so by this point the
			// list holds only non-null entries.
			openingHoursValue = builder.openingHoursValue.build();
			minVisitDurationValue = builder.minVisitDurationValue;
			// The IsSet flag decides, not the value: an explicit priority(0) is kept even if the
			// base default differs, while an untouched builder gets base.priority().
			priorityValue = builder.priorityIsSet ? builder.priorityValue : base.priority();
			priorityFirstValue = builder.priorityFirstIsSet ? builder.priorityFirstValue : base.priorityFirst();
			priorityLastValue = builder.priorityLastIsSet ? builder.priorityLastValue : base.priorityLast();
			isOpeningHoursIncludesDurationValue = builder.isOpeningHoursIncludesDurationIsSet ? builder.isOpeningHoursIncludesDurationValue : base.isOpeningHoursIncludesDuration();
			isWaitOnEarlyArrivalFirstNodeValue = builder.isWaitOnEarlyArrivalFirstNodeIsSet ? builder.isWaitOnEarlyArrivalFirstNodeValue : base.isWaitOnEarlyArrivalFirstNode();
			// A null base-class default would throw NullPointerException with message "nodeColor"
			// here, so construction fails instead of storing a null color.
			nodeColorValue = builder.nodeColorIsSet ? builder.nodeColorValue : (NodeColor)Objects.requireNonNull(base.nodeColor(), "nodeColor");
			constraintsValue = builder.constraintsValue.build();
			qualificationsValue = builder.qualificationsValue.build();
			loadValue = builder.loadValue.build();
			// Optional values are copied as they are, null included; the accessors wrap them
			// later.
			offeredNodeValue = builder.offeredNodeValue;
			loadDimensionValue = builder.loadDimensionValue;
			lockdownTimeValue = builder.lockdownTimeValue;
			nodeDepotValue = builder.nodeDepotValue;
			locationIdValue = builder.locationIdValue;
			constraintAliasIdValue = builder.constraintAliasIdValue;
			extraInfoValue = builder.extraInfoValue;
		}

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "id" })]
		public override string id() { return idValue; }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "type" })]
		public override NodeType type() { return typeValue; }

		// Shape STRING asks Jackson to write the duration as a text value rather than a number;
		// the Json setter for visitDuration carries the same format for reading.
		[global::com.fasterxml.jackson.annotation.JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "visitDuration" })]
		public override Duration visitDuration() { return visitDurationValue; }

		// Returns the Guava immutable list itself, so callers cannot change the node through it;
		// mutating calls throw UnsupportedOperationException.
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "openingHours" })]
		public override List openingHours() { return openingHoursValue; }

		// Wrapped in a new Optional on each call; an unset value reads as Optional.empty().
		[global::com.fasterxml.jackson.annotation.JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "minVisitDuration" })]
		public override Optional minVisitDuration() { return Optional.ofNullable(minVisitDurationValue); }

		// Returns the value fixed at construction, either explicit or the base default; the base
		// method is not consulted again.
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "priority" })]
		public override int priority() { return priorityValue; }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "priorityFirst" })]
		public override int priorityFirst() { return priorityFirstValue; }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "priorityLast" })]
		public override int priorityLast() { return priorityLastValue; }

		// Reports the flag stored at construction: the builder's explicit value if it was set,
		// otherwise the base default.
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isOpeningHoursIncludesDuration" })]
		public override bool isOpeningHoursIncludesDuration() { return isOpeningHoursIncludesDurationValue; }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isWaitOnEarlyArrivalFirstNode" })]
		public override bool isWaitOnEarlyArrivalFirstNode() { return isWaitOnEarlyArrivalFirstNodeValue; }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "nodeColor" })]
		public override NodeColor nodeColor() { return nodeColorValue; }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "constraints" })]
		public override List constraints() { return constraintsValue; }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "qualifications" })]
		public override List qualifications() { return qualificationsValue; }
		// Load entries are Doubles, as the Signature attribute records; the list is immutable and
		// empty when none were given.
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "load" })]
		[Signature("()Ljava/util/List<Ljava/lang/Double;>;")]
		public override List load() { return loadValue; }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "offeredNode" })]
		public override Optional offeredNode() { return Optional.ofNullable(offeredNodeValue); }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "loadDimension" })]
		public override Optional loadDimension() { return Optional.ofNullable(loadDimensionValue); }

		// Boxes the stored Long into an Optional; a null field becomes Optional.empty().
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "lockdownTime" })]
		public override Optional lockdownTime() { return Optional.ofNullable(lockdownTimeValue); }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "nodeDepot" })]
		public override Optional nodeDepot() { return Optional.ofNullable(nodeDepotValue); }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "locationId" })]
		public override Optional locationId() { return Optional.ofNullable(locationIdValue); }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "constraintAliasId" })]
		public override Optional constraintAliasId() { return Optional.ofNullable(constraintAliasIdValue); }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "extraInfo" })]
		public override Optional extraInfo() { return Optional.ofNullable(extraInfoValue); }


		// Each call returns a fresh builder with all three required attributes pending and every
		// list empty.
		public static Builder builder()
		{
			return new Builder();
		}

		// Runs the base class's check() on the complete instance; anything it throws propagates
		// out of build(), so an instance that fails the check is never returned.
		private static Node validate(Node instance)
		{
			instance.check();
			return instance;
		}

		public override bool equals([global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] object another)
		{
			// Identity short-circuit skips comparing twenty-one fields when both references are
			// the same object.
			if (this == another)
			{
				return true;
			}
			// The type test also rejects null, so equals(null) returns false.
			if (!(another is Node))
			{
				return false;
			}
			Node other = (Node)another;
			// Objects.equals treats two nulls as equal, so nodes that both lack an optional value
			// still match; primitives compare with == and lists compare element by element in
			// order.
			return Objects.equals(idValue, other.idValue)
				&& Objects.equals(typeValue, other.typeValue)
				&& Objects.equals(visitDurationValue, other.visitDurationValue)
				&& Objects.equals(openingHoursValue, other.openingHoursValue)
				&& Objects.equals(minVisitDurationValue, other.minVisitDurationValue)
				&& priorityValue == other.priorityValue
				&& priorityFirstValue == other.priorityFirstValue
				&& priorityLastValue == other.priorityLastValue
				&& isOpeningHoursIncludesDurationValue == other.isOpeningHoursIncludesDurationValue
				&& isWaitOnEarlyArrivalFirstNodeValue == other.isWaitOnEarlyArrivalFirstNodeValue
				&& Objects.equals(nodeColorValue, other.nodeColorValue)
				&& Objects.equals(constraintsValue, other.constraintsValue)
				&& Objects.equals(qualificationsValue, other.qualificationsValue)
				&& Objects.equals(loadValue, other.loadValue)
				&& Objects.equals(offeredNodeValue, other.offeredNodeValue)
				&& Objects.equals(loadDimensionValue, other.loadDimensionValue)
				&& Objects.equals(lockdownTimeValue, other.lockdownTimeValue)
				&& Objects.equals(nodeDepotValue, other.nodeDepotValue)
				&& Objects.equals(locationIdValue, other.locationIdValue)
				&& Objects.equals(constraintAliasIdValue, other.constraintAliasIdValue)
				&& Objects.equals(extraInfoValue, other.extraInfoValue);
		}

		// h = h * 33 + attribute hash over all attributes, starting at 5381.
		public override int hashCode()
		{
			// Worked start: 5381 << 5 is 172192, so after the first step h is 177573 plus the id
			// hash, exactly 177573 if that hash were 0; later steps can overflow and wrap because
			// C# int arithmetic is unchecked by default.
			int h = 5381;
			h += (h << 5) + Objects.hashCode(idValue);
			h += (h << 5) + Objects.hashCode(typeValue);
			h += (h << 5) + Objects.hashCode(visitDurationValue);
			h += (h << 5) + Objects.hashCode(openingHoursValue);
			h += (h << 5) + Objects.hashCode(minVisitDurationValue);
			// Primitive ints enter the sum directly, so a negative priority lowers h but the
			// result stays well defined.
			h += (h << 5) + priorityValue;
			h += (h << 5) + priorityFirstValue;
			h += (h << 5) + priorityLastValue;
			// java.lang.Boolean.hashCode yields 1231 for true and 1237 for false, so each flag
			// always adds a nonzero term.
			h += (h << 5) + java.lang.Boolean.hashCode(isOpeningHoursIncludesDurationValue);
			h += (h << 5) + java.lang.Boolean.hashCode(isWaitOnEarlyArrivalFirstNodeValue);
			// Objects.hashCode gives 0 for null, so an absent optional value still contributes a
			// fixed term and equal nodes hash equally.
			h += (h << 5) + Objects.hashCode(nodeColorValue);
			h += (h << 5) + Objects.hashCode(constraintsValue);
			h += (h << 5) + Objects.hashCode(qualificationsValue);
			h += (h << 5) + Objects.hashCode(loadValue);
			h += (h << 5) + Objects.hashCode(offeredNodeValue);
			h += (h << 5) + Objects.hashCode(loadDimensionValue);
			h += (h << 5) + Objects.hashCode(lockdownTimeValue);
			h += (h << 5) + Objects.hashCode(nodeDepotValue);
			h += (h << 5) + Objects.hashCode(locationIdValue);
			h += (h << 5) + Objects.hashCode(constraintAliasIdValue);
			h += (h << 5) + Objects.hashCode(extraInfoValue);
			return h;
		}

		public override string toString()
		{
			// omitNullValues drops unset optional fields from the text, while ints and booleans
			// always appear because they are passed as non-null values.
			return MoreObjects.toStringHelper("Node").omitNullValues().add("id", (object)idValue).add("type", (object)typeValue).add("visitDuration", (object)visitDurationValue).add("openingHours", (object)openingHoursValue).add("minVisitDuration", (object)minVisitDurationValue).add("priority", priorityValue).add("priorityFirst", priorityFirstValue).add("priorityLast", priorityLastValue).add("isOpeningHoursIncludesDuration", isOpeningHoursIncludesDurationValue).add("isWaitOnEarlyArrivalFirstNode", isWaitOnEarlyArrivalFirstNodeValue).add("nodeColor", (object)nodeColorValue).add("constraints", (object)constraintsValue).add("qualifications", (object)qualificationsValue).add("load", (object)loadValue).add("offeredNode", (object)offeredNodeValue).add("loadDimension", (object)loadDimensionValue).add("lockdownTime", (object)lockdownTimeValue).add("nodeDepot", (object)nodeDepotValue).add("locationId", (object)locationIdValue).add("constraintAliasId", (object)constraintAliasIdValue).add("extraInfo", (object)extraInfoValue).toString();
		}

		// DELEGATING mode makes Jackson first bind the whole JSON object to a Json holder and then
		// pass that holder here as the single argument.
		[global::com.fasterxml.jackson.annotation.JsonCreator(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonCreator;", "mode", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonCreator+Mode, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "DELEGATING" } })]
		internal static Node fromJson(Json json)
		{
			// Only the properties present in the JSON reached the builder, so missing required ones fail
			// in build() and missing optional ones keep their defaults.
			return json.builder.build();
		}

		// Mutable collector of attribute values with no synchronization; setters return this so
		// calls chain, and completeness is checked only in build().
		public sealed class Builder : java.lang.Object
		{
			// One bit per required attribute still missing.
			private long initBits = 0x7L;
			/// <summary>
			/// Internal so that the private Node constructor can read each value directly.
			/// </summary>
			internal string idValue;
			internal NodeType typeValue;
			internal Duration visitDurationValue;
			/// <summary>
			/// List attributes start as empty Guava builders, so a node built without them gets
			/// empty lists, not null.
			/// </summary>
			internal ImmutableList.Builder openingHoursValue = ImmutableList.builder();
			internal Duration minVisitDurationValue;
			internal int priorityValue;
			/// <summary>
			/// Each IsSet flag records whether its paired value was given, because 0 or false
			/// cannot signal absence in a primitive.
			/// </summary>
			internal bool priorityIsSet;
			internal int priorityFirstValue;
			internal bool priorityFirstIsSet;
			internal int priorityLastValue;
			internal bool priorityLastIsSet;
			internal bool isOpeningHoursIncludesDurationValue;
			internal bool isOpeningHoursIncludesDurationIsSet;
			internal bool isWaitOnEarlyArrivalFirstNodeValue;
			internal bool isWaitOnEarlyArrivalFirstNodeIsSet;
			internal NodeColor nodeColorValue;
			/// <summary>
			/// A reference type, yet still tracked by a flag, so the base default is used only when
			/// the setter was never called.
			/// </summary>
			internal bool nodeColorIsSet;
			internal ImmutableList.Builder constraintsValue = ImmutableList.builder();
			internal ImmutableList.Builder qualificationsValue = ImmutableList.builder();
			internal ImmutableList.Builder loadValue = ImmutableList.builder();
			internal OfferedNode offeredNodeValue;
			internal LoadDimension loadDimensionValue;
			/// <summary>
			/// Null until a lockdownTime setter stores a value; the Optional overload can reset it
			/// to null.
			/// </summary>
			internal java.lang.Long lockdownTimeValue;
			internal INodeDepot nodeDepotValue;
			internal string locationIdValue;
			internal string constraintAliasIdValue;
			internal string extraInfoValue;

			internal Builder()
			{
			}

			/// <summary>
			/// Each required setter rejects null and clears its own bit: initBits goes from 0x7 to
			/// 0x6 here. Calling it again overwrites the value and leaves the bit cleared.
			/// </summary>
			public Builder id(string id) { idValue = (string)Objects.requireNonNull(id, "id"); initBits &= ~0x1L; return this; }
			/// <summary>
			/// Clears bit 0x2; a null type throws before the bit changes.
			/// </summary>
			public Builder type(NodeType type) { typeValue = (NodeType)Objects.requireNonNull(type, "type"); initBits &= ~0x2L; return this; }
			/// <summary>
			/// Clears bit 0x4; once all three setters have run, initBits is 0 and build() can
			/// proceed.
			/// </summary>
			public Builder visitDuration(Duration visitDuration) { visitDurationValue = (Duration)Objects.requireNonNull(visitDuration, "visitDuration"); initBits &= ~0x4L; return this; }
			/// <summary>
			/// Appends rather than replaces: two calls with two entries each yield four opening
			/// hours. A null iterable or a null element throws.
			/// </summary>
			[Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/OpeningHours;>;)Lcom/draravan/jopt/config/types/Node$Builder;")] public Builder addAllOpeningHours(Iterable elements) { openingHoursValue.addAll(elements); return this; }
			/// <summary>
			/// This overload rejects null, while the Optional overload below stores null for an
			/// empty Optional, which is the way to clear the value.
			/// </summary>
			public Builder minVisitDuration(Duration minVisitDuration) { minVisitDurationValue = (Duration)Objects.requireNonNull(minVisitDuration, "minVisitDuration"); return this; }
			/// <summary>
			/// orElse is called on the argument, so the Optional itself must not be null.
			/// </summary>
			[Signature("(Ljava/util/Optional<+Ljava/time/Duration;>;)Lcom/draravan/jopt/config/types/Node$Builder;")] public Builder minVisitDuration(Optional minVisitDuration) { minVisitDurationValue = (Duration)minVisitDuration.orElse(null); return this; }
			/// <summary>
			/// Sets the flag as well, so any int, including 0 or a negative number, overrides the
			/// base default.
			/// </summary>
			public Builder priority(int priority) { priorityValue = priority; priorityIsSet = true; return this; }
			public Builder priorityFirst(int priorityFirst) { priorityFirstValue = priorityFirst; priorityFirstIsSet = true; return this; }
			public Builder priorityLast(int priorityLast) { priorityLastValue = priorityLast; priorityLastIsSet = true; return this; }
			/// <summary>
			/// Passing false still counts as set and overrides the base default.
			/// </summary>
			public Builder isOpeningHoursIncludesDuration(bool isOpeningHoursIncludesDuration) { isOpeningHoursIncludesDurationValue = isOpeningHoursIncludesDuration; isOpeningHoursIncludesDurationIsSet = true; return this; }
			public Builder isWaitOnEarlyArrivalFirstNode(bool isWaitOnEarlyArrivalFirstNode) { isWaitOnEarlyArrivalFirstNodeValue = isWaitOnEarlyArrivalFirstNode; isWaitOnEarlyArrivalFirstNodeIsSet = true; return this; }
			/// <summary>
			/// Rejects null and marks the color as set; once called, the builder cannot return to
			/// the base default.
			/// </summary>
			public Builder nodeColor(NodeColor nodeColor) { nodeColorValue = (NodeColor)Objects.requireNonNull(nodeColor, "nodeColor"); nodeColorIsSet = true; return this; }
			/// <summary>
			/// Same append behavior as addAllOpeningHours; constraints, qualifications and load
			/// each accumulate across calls.
			/// </summary>
			[Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/Constraint;>;)Lcom/draravan/jopt/config/types/Node$Builder;")] public Builder addAllConstraints(Iterable elements) { constraintsValue.addAll(elements); return this; }
			[Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/Qualification;>;)Lcom/draravan/jopt/config/types/Node$Builder;")] public Builder addAllQualifications(Iterable elements) { qualificationsValue.addAll(elements); return this; }
			/// <summary>
			/// Elements are Doubles; a null element throws when it is added.
			/// </summary>
			[Signature("(Ljava/lang/Iterable<+Ljava/lang/Double;>;)Lcom/draravan/jopt/config/types/Node$Builder;")] public Builder addAllLoad(Iterable elements) { loadValue.addAll(elements); return this; }
			/// <summary>
			/// The plain overloads for optional attributes rule out null; the Optional overloads
			/// are the way to clear a value.
			/// </summary>
			public Builder offeredNode(OfferedNode offeredNode) { offeredNodeValue = (OfferedNode)Objects.requireNonNull(offeredNode, "offeredNode"); return this; }
			[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/OfferedNode;>;)Lcom/draravan/jopt/config/types/Node$Builder;")] public Builder offeredNode(Optional offeredNode) { offeredNodeValue = (OfferedNode)offeredNode.orElse(null); return this; }
			public Builder loadDimension(LoadDimension loadDimension) { loadDimensionValue = (LoadDimension)Objects.requireNonNull(loadDimension, "loadDimension"); return this; }
			[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/LoadDimension;>;)Lcom/draravan/jopt/config/types/Node$Builder;")] public Builder loadDimension(Optional loadDimension) { loadDimensionValue = (LoadDimension)loadDimension.orElse(null); return this; }
			/// <summary>
			/// Takes a boxed Long, so a null argument fails in requireNonNull rather than being
			/// stored as absent.
			/// </summary>
			public Builder lockdownTime(java.lang.Long lockdownTime) { lockdownTimeValue = (java.lang.Long)Objects.requireNonNull(lockdownTime, "lockdownTime"); return this; }
			[Signature("(Ljava/util/Optional<+Ljava/lang/Long;>;)Lcom/draravan/jopt/config/types/Node$Builder;")] public Builder lockdownTime(Optional lockdownTime) { lockdownTimeValue = (java.lang.Long)lockdownTime.orElse(null); return this; }
			public Builder nodeDepot(INodeDepot nodeDepot) { nodeDepotValue = (INodeDepot)Objects.requireNonNull(nodeDepot, "nodeDepot"); return this; }
			[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/member/unit/pnd/depot/node/INodeDepot;>;)Lcom/draravan/jopt/config/types/Node$Builder;")] public Builder nodeDepot(Optional nodeDepot) { nodeDepotValue = (INodeDepot)nodeDepot.orElse(null); return this; }
			/// <summary>
			/// The string attributes follow the same pair: a direct setter that rejects null and an
			/// Optional setter that can clear the value.
			/// </summary>
			public Builder locationId(string locationId) { locationIdValue = (string)Objects.requireNonNull(locationId, "locationId"); return this; }
			[Signature("(Ljava/util/Optional<+Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/Node$Builder;")] public Builder locationId(Optional locationId) { locationIdValue = (string)locationId.orElse(null); return this; }
			public Builder constraintAliasId(string constraintAliasId) { constraintAliasIdValue = (string)Objects.requireNonNull(constraintAliasId, "constraintAliasId"); return this; }
			[Signature("(Ljava/util/Optional<+Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/Node$Builder;")] public Builder constraintAliasId(Optional constraintAliasId) { constraintAliasIdValue = (string)constraintAliasId.orElse(null); return this; }
			public Builder extraInfo(string extraInfo) { extraInfoValue = (string)Objects.requireNonNull(extraInfo, "extraInfo"); return this; }
			[Signature("(Ljava/util/Optional<+Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/Node$Builder;")] public Builder extraInfo(Optional extraInfo) { extraInfoValue = (string)extraInfo.orElse(null); return this; }

			public Node build()
			{
				// Nonzero initBits means at least one required setter was never called.
				if (initBits != 0L)
				{
					// Names are collected in bit order: initBits 0x5, with id and visitDuration
					// missing, gives "[id, visitDuration]" in the message.
					java.util.ArrayList missing = new java.util.ArrayList();
					if ((initBits & 0x1L) != 0L) missing.add("id");
					if ((initBits & 0x2L) != 0L) missing.add("type");
					if ((initBits & 0x4L) != 0L) missing.add("visitDuration");
					// Thrown before any Node is constructed, so the base defaults and check() are
					// never reached.
					throw new java.lang.IllegalStateException("Cannot build Node, some of required attributes are not set " + missing);
				}
				// Constructs and then validates. The builder stays usable afterward, and its list
				// builders keep their elements for any later build.
				return validate(new Node(this));
			}
		}

		/// <summary>
		/// Holder that Jackson fills through the setters; each value goes straight into a builder.
		/// </summary>
		internal sealed class Json : java.lang.Object
		{
			/// <summary>
			/// Each holder owns its own builder; the setters below only forward values into it.
			/// </summary>
			internal readonly Builder builder = new Builder();

			/// <summary>
			/// A JSON null passed here reaches builder.id and fails requireNonNull, so a required
			/// field cannot be nulled from JSON.
			/// </summary>
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "id" })]
			public void setId(string value) { builder.id(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "type" })]
			public void setType(NodeType value) { builder.type(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "visitDuration" })]
			[global::com.fasterxml.jackson.annotation.JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
			public void setVisitDuration(Duration value) { builder.visitDuration(value); }
			/// <summary>
			/// Forwards to addAll, so the list is appended to the builder's current contents; a
			/// null list fails there.
			/// </summary>
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "openingHours" })]
			[Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/OpeningHours;>;)V")]
			public void setOpeningHours(List value) { builder.addAllOpeningHours(value); }
			/// <summary>
			/// Routed to the Optional overload, so an empty Optional leaves minVisitDuration null
			/// instead of throwing.
			/// </summary>
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "minVisitDuration" })]
			[Signature("(Ljava/util/Optional<Ljava/time/Duration;>;)V")]
			public void setMinVisitDuration(Optional value) { builder.minVisitDuration(value); }
			/// <summary>
			/// Primitive setters mark the attribute as set even for 0 or false, so a JSON priority
			/// of 0 overrides the base default while a missing key keeps it.
			/// </summary>
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "priority" })]
			public void setPriority(int value) { builder.priority(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "priorityFirst" })]
			public void setPriorityFirst(int value) { builder.priorityFirst(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "priorityLast" })]
			public void setPriorityLast(int value) { builder.priorityLast(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isOpeningHoursIncludesDuration" })]
			public void setIsOpeningHoursIncludesDuration(bool value) { builder.isOpeningHoursIncludesDuration(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isWaitOnEarlyArrivalFirstNode" })]
			public void setIsWaitOnEarlyArrivalFirstNode(bool value) { builder.isWaitOnEarlyArrivalFirstNode(value); }
			/// <summary>
			/// A null color fails in requireNonNull; an absent key leaves the base default in
			/// place.
			/// </summary>
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "nodeColor" })]
			public void setNodeColor(NodeColor value) { builder.nodeColor(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "constraints" })]
			[Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/Constraint;>;)V")]
			public void setConstraints(List value) { builder.addAllConstraints(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "qualifications" })]
			[Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/Qualification;>;)V")]
			public void setQualifications(List value) { builder.addAllQualifications(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "load" })]
			[Signature("(Ljava/util/List<Ljava/lang/Double;>;)V")]
			public void setLoad(List value) { builder.addAllLoad(value); }
			/// <summary>
			/// The remaining optional setters all use the Optional overloads, so an empty Optional
			/// clears the attribute instead of throwing.
			/// </summary>
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "offeredNode" })]
			[Signature("(Ljava/util/Optional<Lcom/draravan/jopt/config/types/OfferedNode;>;)V")]
			public void setOfferedNode(Optional value) { builder.offeredNode(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "loadDimension" })]
			[Signature("(Ljava/util/Optional<Lcom/draravan/jopt/config/types/LoadDimension;>;)V")]
			public void setLoadDimension(Optional value) { builder.loadDimension(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "lockdownTime" })]
			[Signature("(Ljava/util/Optional<Ljava/lang/Long;>;)V")]
			public void setLockdownTime(Optional value) { builder.lockdownTime(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "nodeDepot" })]
			[Signature("(Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/depot/node/INodeDepot;>;)V")]
			public void setNodeDepot(Optional value) { builder.nodeDepot(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "locationId" })]
			[Signature("(Ljava/util/Optional<Ljava/lang/String;>;)V")]
			public void setLocationId(Optional value) { builder.locationId(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "constraintAliasId" })]
			[Signature("(Ljava/util/Optional<Ljava/lang/String;>;)V")]
			public void setConstraintAliasId(Optional value) { builder.constraintAliasId(value); }
			/// <summary>
			/// Last forwarded property; once Jackson has called the setters, fromJson calls build()
			/// on this holder's builder.
			/// </summary>
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "extraInfo" })]
			[Signature("(Ljava/util/Optional<Ljava/lang/String;>;)V")]
			public void setExtraInfo(Optional value) { builder.extraInfo(value); }
		}
	}
}
