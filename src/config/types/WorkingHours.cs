/*
 * Holds one immutable set of working hours for the optimization config and offers two ways to
 * create it. Code calls builder(), whose staged interfaces require begin, end and zoneId before
 * any optional setter. JSON input goes through the nested Json holder, whose setters feed the same
 * Builder before fromJson calls build(). The Builder tracks the three required values in a bit
 * mask and the three booleans with IsSet flags, and build() rejects missing required values before
 * the private constructor copies everything into readonly fields. Each new instance then passes
 * through validate, and equals, hashCode and toString cover all 21 stored values.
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
	using ReducedNodeEdgeConnectorItem = global::com.draravan.jopt.member.unit.nodeedge.reduced.ReducedNodeEdgeConnectorItem;
	using ZoneId = global::java.time.ZoneId;

	/// <summary>
	/// Immutable implementation of <seealso cref="AbstractOptimizationConfig.AbstractWorkingHours"/>: one shift of a
	/// resource with its local limits. The staged builder takes begin, end and zoneId first:
	/// <c>WorkingHours.builder().begin(b).end(e).zoneId(z)...build()</c>.
	/// </summary>
	[global::javax.annotation.ParametersAreNonnullByDefault(new object[] { (byte)64, "Ljavax/annotation/ParametersAreNonnullByDefault;" })]
	[global::javax.annotation.CheckReturnValue(new object[] { (byte)64, "Ljavax/annotation/CheckReturnValue;" })]
	[global::com.fasterxml.jackson.annotation.JsonIgnoreProperties(ignoreUnknown = true)]
	public sealed class WorkingHours : AbstractOptimizationConfig.AbstractWorkingHours
	{
		// These required values are set only through Builder setters that reject null, and build()
		// will not run until all three are set. A built instance therefore holds non-null values
		// here.
		private readonly Instant beginValue;
		private readonly Instant endValue;
		private readonly ZoneId zoneIdValue;
		// Optional single values are stored as plain nullable references, with null meaning unset.
		// Each accessor turns null into Optional.empty() through Optional.ofNullable.
		private readonly Duration maxTimeValue;
		private readonly Quantity maxDistanceValue;
		private readonly StayOutCycleDefinition stayOutCycleDefinitionValue;
		private readonly StartReductionTimeDefinition startReductionTimeDefinitionValue;
		private readonly StartReductionTimePillarDefinition startReductionTimePillarDefinitionValue;
		private readonly StartReductionTimeIncludeDefinition startReductionTimeIncludeDefinitionValue;
		private readonly Duration localFlexTimeValue;
		private readonly Duration localPostFlexTimeValue;
		// A primitive bool cannot express unset, so the constructor resolves it either to the
		// builder's value or to the base-class default. The other two bool fields are handled the
		// same way.
		private readonly bool localPostFlexTimeOnlyOnOvertimeValue;
		private readonly Duration maxLocalPillarAfterHoursTimeValue;
		private readonly bool isAvailableForStayValue;
		private readonly Duration routeStartTimeHookValue;
		private readonly bool isClosedRouteValue;
		// List values are ImmutableLists copied by the builder, or null when they were never given
		// or were given as an empty Optional. An explicitly empty list stays distinct from null,
		// so it compares unequal to an unset one.
		private readonly ImmutableList nodeColorCapacitiesValue;
		private readonly ImmutableList workingHoursConstraintsValue;
		private readonly ImmutableList multiWorkingHoursConstraintsValue;
		private readonly ImmutableList qualificationsValue;
		// Unlike the other lists, this one is built from an ImmutableList.Builder in the
		// constructor. It is never null and is empty when no elements were added.
		private readonly ImmutableList hookElementConnectionsValue;

		// Values the builder did not get are taken from the base-class defaults.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private WorkingHours(Builder builder)
		{
			// The builder's fields are read directly. Its list fields are replaced rather than
			// mutated by later setter calls, so setting more values and calling build() again
			// yields a separate instance.
			beginValue = builder.beginValue;
			endValue = builder.endValue;
			zoneIdValue = builder.zoneIdValue;
			maxTimeValue = builder.maxTimeValue;
			maxDistanceValue = builder.maxDistanceValue;
			stayOutCycleDefinitionValue = builder.stayOutCycleDefinitionValue;
			startReductionTimeDefinitionValue = builder.startReductionTimeDefinitionValue;
			startReductionTimePillarDefinitionValue = builder.startReductionTimePillarDefinitionValue;
			startReductionTimeIncludeDefinitionValue = builder.startReductionTimeIncludeDefinitionValue;
			localFlexTimeValue = builder.localFlexTimeValue;
			localPostFlexTimeValue = builder.localPostFlexTimeValue;
			// If localPostFlexTimeOnlyOnOvertime(false) was called, the IsSet flag is true and
			// false is stored even when the base default is true. If it was never called, the
			// base-class method supplies the value. The base call is non-virtual, so it reaches
			// the base implementation and not this class's override, which would read this same
			// field while it is still being assigned.
			localPostFlexTimeOnlyOnOvertimeValue = builder.localPostFlexTimeOnlyOnOvertimeIsSet ? builder.localPostFlexTimeOnlyOnOvertimeValue : base.localPostFlexTimeOnlyOnOvertime();
			maxLocalPillarAfterHoursTimeValue = builder.maxLocalPillarAfterHoursTimeValue;
			isAvailableForStayValue = builder.isAvailableForStayIsSet ? builder.isAvailableForStayValue : base.isAvailableForStay();
			routeStartTimeHookValue = builder.routeStartTimeHookValue;
			isClosedRouteValue = builder.isClosedRouteIsSet ? builder.isClosedRouteValue : base.isClosedRoute();
			nodeColorCapacitiesValue = builder.nodeColorCapacitiesValue;
			workingHoursConstraintsValue = builder.workingHoursConstraintsValue;
			multiWorkingHoursConstraintsValue = builder.multiWorkingHoursConstraintsValue;
			qualificationsValue = builder.qualificationsValue;
			// Turns the accumulated elements into an immutable list at construction time, keeping
			// the order in which they were added.
			hookElementConnectionsValue = builder.hookElementConnectionsValue.build();
		}

		// The JSON property names on these accessors match the names on the Json holder's setters.
		// An instance written by Jackson can therefore be read back through fromJson under the
		// same keys.
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "begin" })]
		public override Instant begin() { return beginValue; }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "end" })]
		public override Instant end() { return endValue; }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "zoneId" })]
		public override ZoneId zoneId() { return zoneIdValue; }

		// Asks Jackson for string shape when writing this Duration. All five Duration accessors
		// carry the same format annotation.
		[global::com.fasterxml.jackson.annotation.JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "maxTime" })]
		public override Optional maxTime() { return Optional.ofNullable(maxTimeValue); }

		// Returns Optional.empty() when no distance limit was set. Otherwise it returns the
		// Quantity reference the builder stored.
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "maxDistance" })]
		public override Optional maxDistance() { return Optional.ofNullable(maxDistanceValue); }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "stayOutCycleDefinition" })]
		public override Optional stayOutCycleDefinition() { return Optional.ofNullable(stayOutCycleDefinitionValue); }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "startReductionTimeDefinition" })]
		public override Optional startReductionTimeDefinition() { return Optional.ofNullable(startReductionTimeDefinitionValue); }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "startReductionTimePillarDefinition" })]
		public override Optional startReductionTimePillarDefinition() { return Optional.ofNullable(startReductionTimePillarDefinitionValue); }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "startReductionTimeIncludeDefinition" })]
		public override Optional startReductionTimeIncludeDefinition() { return Optional.ofNullable(startReductionTimeIncludeDefinitionValue); }

		[global::com.fasterxml.jackson.annotation.JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "localFlexTime" })]
		public override Optional localFlexTime() { return Optional.ofNullable(localFlexTimeValue); }

		[global::com.fasterxml.jackson.annotation.JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "localPostFlexTime" })]
		public override Optional localPostFlexTime() { return Optional.ofNullable(localPostFlexTimeValue); }

		// Returns the value resolved in the constructor, so callers never see an unset state for
		// this flag.
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "localPostFlexTimeOnlyOnOvertime" })]
		public override bool localPostFlexTimeOnlyOnOvertime() { return localPostFlexTimeOnlyOnOvertimeValue; }

		[global::com.fasterxml.jackson.annotation.JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "maxLocalPillarAfterHoursTime" })]
		public override Optional maxLocalPillarAfterHoursTime() { return Optional.ofNullable(maxLocalPillarAfterHoursTimeValue); }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isAvailableForStay" })]
		public override bool isAvailableForStay() { return isAvailableForStayValue; }

		[global::com.fasterxml.jackson.annotation.JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "routeStartTimeHook" })]
		public override Optional routeStartTimeHook() { return Optional.ofNullable(routeStartTimeHookValue); }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isClosedRoute" })]
		public override bool isClosedRoute() { return isClosedRouteValue; }

		// Returns Optional.empty() when the list was never set, but an Optional holding an empty
		// list when an empty list was given. Callers that care only about elements must handle
		// both cases.
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "nodeColorCapacities" })]
		public override Optional nodeColorCapacities() { return Optional.ofNullable(nodeColorCapacitiesValue); }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "workingHoursConstraints" })]
		public override Optional workingHoursConstraints() { return Optional.ofNullable(workingHoursConstraintsValue); }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "multiWorkingHoursConstraints" })]
		public override Optional multiWorkingHoursConstraints() { return Optional.ofNullable(multiWorkingHoursConstraintsValue); }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "qualifications" })]
		public override Optional qualifications() { return Optional.ofNullable(qualificationsValue); }

		// Returns the list itself rather than an Optional because the constructor always builds
		// it. The list is empty when no connections were added.
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "hookElementConnections" })]
		public override List hookElementConnections() { return hookElementConnectionsValue; }


		// Each call starts a fresh Builder with all required bits set. The return type exposes
		// only begin(), so a typed chain must go through begin, end and zoneId before the optional
		// setters and build() are reachable.
		public static BeginBuildStage builder()
		{
			return new Builder();
		}

		// Runs the inherited check() on the fully built object and returns the same instance, so
		// build() hands out only instances that passed it. Any exception from check() propagates
		// out of build().
		private static WorkingHours validate(WorkingHours instance)
		{
			instance.check();
			return instance;
		}

		// Value equality over all 21 stored fields. The class is sealed, so an is-check suffices
		// and no subclass can add state that would break symmetry.
		public override bool equals([global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] object another)
		{
			// The identity shortcut skips comparing every field when both references point to the
			// same object.
			if (this == another)
			{
				return true;
			}
			// This test also rejects null, since a null reference is never a WorkingHours.
			if (!(another is WorkingHours))
			{
				return false;
			}
			WorkingHours other = (WorkingHours)another;
			// Objects.equals treats two nulls as equal, so two instances that both left an
			// optional value unset compare equal. The bool fields are compared after resolution,
			// so an explicit value that equals the base default matches an unset one.
			return Objects.equals(beginValue, other.beginValue)
				&& Objects.equals(endValue, other.endValue)
				&& Objects.equals(zoneIdValue, other.zoneIdValue)
				&& Objects.equals(maxTimeValue, other.maxTimeValue)
				&& Objects.equals(maxDistanceValue, other.maxDistanceValue)
				&& Objects.equals(stayOutCycleDefinitionValue, other.stayOutCycleDefinitionValue)
				&& Objects.equals(startReductionTimeDefinitionValue, other.startReductionTimeDefinitionValue)
				&& Objects.equals(startReductionTimePillarDefinitionValue, other.startReductionTimePillarDefinitionValue)
				&& Objects.equals(startReductionTimeIncludeDefinitionValue, other.startReductionTimeIncludeDefinitionValue)
				&& Objects.equals(localFlexTimeValue, other.localFlexTimeValue)
				&& Objects.equals(localPostFlexTimeValue, other.localPostFlexTimeValue)
				&& localPostFlexTimeOnlyOnOvertimeValue == other.localPostFlexTimeOnlyOnOvertimeValue
				&& Objects.equals(maxLocalPillarAfterHoursTimeValue, other.maxLocalPillarAfterHoursTimeValue)
				&& isAvailableForStayValue == other.isAvailableForStayValue
				&& Objects.equals(routeStartTimeHookValue, other.routeStartTimeHookValue)
				&& isClosedRouteValue == other.isClosedRouteValue
				&& Objects.equals(nodeColorCapacitiesValue, other.nodeColorCapacitiesValue)
				&& Objects.equals(workingHoursConstraintsValue, other.workingHoursConstraintsValue)
				&& Objects.equals(multiWorkingHoursConstraintsValue, other.multiWorkingHoursConstraintsValue)
				&& Objects.equals(qualificationsValue, other.qualificationsValue)
				&& Objects.equals(hookElementConnectionsValue, other.hookElementConnectionsValue);
		}

		// h = h * 33 + attribute hash over all attributes, starting at 5381.
		public override int hashCode()
		{
			// With a zero hash for beginValue, the first step gives 5381 + 5381*32 + 0 = 177573,
			// which is 5381*33. Later steps keep multiplying and wrap around in int arithmetic
			// unless the code runs in a checked context.
			int h = 5381;
			// Objects.hashCode gives 0 for null, so an unset value adds nothing itself but still
			// shifts the running total through the multiply.
			h += (h << 5) + Objects.hashCode(beginValue);
			h += (h << 5) + Objects.hashCode(endValue);
			h += (h << 5) + Objects.hashCode(zoneIdValue);
			h += (h << 5) + Objects.hashCode(maxTimeValue);
			h += (h << 5) + Objects.hashCode(maxDistanceValue);
			h += (h << 5) + Objects.hashCode(stayOutCycleDefinitionValue);
			h += (h << 5) + Objects.hashCode(startReductionTimeDefinitionValue);
			h += (h << 5) + Objects.hashCode(startReductionTimePillarDefinitionValue);
			h += (h << 5) + Objects.hashCode(startReductionTimeIncludeDefinitionValue);
			h += (h << 5) + Objects.hashCode(localFlexTimeValue);
			h += (h << 5) + Objects.hashCode(localPostFlexTimeValue);
			// Boolean.hashCode maps true to 1231 and false to 1237, so each flag affects the hash
			// in both states.
			h += (h << 5) + java.lang.Boolean.hashCode(localPostFlexTimeOnlyOnOvertimeValue);
			h += (h << 5) + Objects.hashCode(maxLocalPillarAfterHoursTimeValue);
			h += (h << 5) + java.lang.Boolean.hashCode(isAvailableForStayValue);
			h += (h << 5) + Objects.hashCode(routeStartTimeHookValue);
			h += (h << 5) + java.lang.Boolean.hashCode(isClosedRouteValue);
			h += (h << 5) + Objects.hashCode(nodeColorCapacitiesValue);
			h += (h << 5) + Objects.hashCode(workingHoursConstraintsValue);
			h += (h << 5) + Objects.hashCode(multiWorkingHoursConstraintsValue);
			h += (h << 5) + Objects.hashCode(qualificationsValue);
			h += (h << 5) + Objects.hashCode(hookElementConnectionsValue);
			// Uses the same 21 fields as equals, so equal instances give equal hashes. A field
			// added to one of these methods must also be added to the other.
			return h;
		}

		public override string toString()
		{
			// omitNullValues drops unset optional values from the text. The three bool flags and
			// hookElementConnections are never null, so they always appear, with the list shown as
			// [] when empty.
			return MoreObjects.toStringHelper("WorkingHours").omitNullValues().add("begin", (object)beginValue).add("end", (object)endValue).add("zoneId", (object)zoneIdValue).add("maxTime", (object)maxTimeValue).add("maxDistance", (object)maxDistanceValue).add("stayOutCycleDefinition", (object)stayOutCycleDefinitionValue).add("startReductionTimeDefinition", (object)startReductionTimeDefinitionValue).add("startReductionTimePillarDefinition", (object)startReductionTimePillarDefinitionValue).add("startReductionTimeIncludeDefinition", (object)startReductionTimeIncludeDefinitionValue).add("localFlexTime", (object)localFlexTimeValue).add("localPostFlexTime", (object)localPostFlexTimeValue).add("localPostFlexTimeOnlyOnOvertime", localPostFlexTimeOnlyOnOvertimeValue).add("maxLocalPillarAfterHoursTime", (object)maxLocalPillarAfterHoursTimeValue).add("isAvailableForStay", isAvailableForStayValue).add("routeStartTimeHook", (object)routeStartTimeHookValue).add("isClosedRoute", isClosedRouteValue).add("nodeColorCapacities", (object)nodeColorCapacitiesValue).add("workingHoursConstraints", (object)workingHoursConstraintsValue).add("multiWorkingHoursConstraints", (object)multiWorkingHoursConstraintsValue).add("qualifications", (object)qualificationsValue).add("hookElementConnections", (object)hookElementConnectionsValue).toString();
		}

		// DELEGATING mode makes Jackson bind the whole JSON object into the Json holder first and
		// then pass the holder here. JSON input therefore goes through the same required-attribute
		// check and check() call as code that uses the builder.
		[global::com.fasterxml.jackson.annotation.JsonCreator(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonCreator;", "mode", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonCreator+Mode, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "DELEGATING" } })]
		internal static WorkingHours fromJson(Json json)
		{
			// Only the properties present in the JSON reached the builder, so missing required ones fail
			// in build() and missing optional ones keep their defaults.
			return json.builder.build();
		}

		// A mutable collector behind all four stage interfaces; each setter returns this, typed as
		// the next stage. build() leaves the collected state in place, so calling it twice yields
		// two equal instances.
		public sealed class Builder : java.lang.Object, BeginBuildStage, EndBuildStage, ZoneIdBuildStage, BuildFinal
		{
			// One bit per required attribute still missing.
			private long initBits = 0x7L;
			internal Instant beginValue;
			internal Instant endValue;
			internal ZoneId zoneIdValue;
			internal Duration maxTimeValue;
			internal Quantity maxDistanceValue;
			internal StayOutCycleDefinition stayOutCycleDefinitionValue;
			internal StartReductionTimeDefinition startReductionTimeDefinitionValue;
			internal StartReductionTimePillarDefinition startReductionTimePillarDefinitionValue;
			internal StartReductionTimeIncludeDefinition startReductionTimeIncludeDefinitionValue;
			internal Duration localFlexTimeValue;
			internal Duration localPostFlexTimeValue;
			/// <summary>
			/// The value and its IsSet flag are kept apart because false is both the bool default
			/// and a legal explicit choice. Only the flag tells the constructor whether to fall
			/// back to the base default.
			/// </summary>
			internal bool localPostFlexTimeOnlyOnOvertimeValue;
			internal bool localPostFlexTimeOnlyOnOvertimeIsSet;
			internal Duration maxLocalPillarAfterHoursTimeValue;
			internal bool isAvailableForStayValue;
			internal bool isAvailableForStayIsSet;
			internal Duration routeStartTimeHookValue;
			internal bool isClosedRouteValue;
			internal bool isClosedRouteIsSet;
			internal ImmutableList nodeColorCapacitiesValue;
			internal ImmutableList workingHoursConstraintsValue;
			internal ImmutableList multiWorkingHoursConstraintsValue;
			internal ImmutableList qualificationsValue;
			/// <summary>
			/// Created together with the builder, so hookElementConnections needs no unset state.
			/// Elements from every addAll call accumulate here.
			/// </summary>
			internal ImmutableList.Builder hookElementConnectionsValue = ImmutableList.builder();

			internal Builder()
			{
			}

			/// <summary>
			/// Each required setter clears its own bit: begin clears 0x1, end clears 0x2 and zoneId
			/// clears 0x4. Calling only begin and zoneId leaves 0x7 &amp; ~0x1 &amp; ~0x4 = 0x2,
			/// which build() reports as missing end. A null argument throws from requireNonNull
			/// before the bit is cleared, so that attribute still counts as missing.
			/// </summary>
			public EndBuildStage begin(Instant begin) { beginValue = (Instant)Objects.requireNonNull(begin, "begin"); initBits &= ~0x1L; return this; }
			/// <summary>
			/// Calling a required setter again overwrites the value, and clearing a bit that is
			/// already clear changes nothing.
			/// </summary>
			public ZoneIdBuildStage end(Instant end) { endValue = (Instant)Objects.requireNonNull(end, "end"); initBits &= ~0x2L; return this; }
			public BuildFinal zoneId(ZoneId zoneId) { zoneIdValue = (ZoneId)Objects.requireNonNull(zoneId, "zoneId"); initBits &= ~0x4L; return this; }
			/// <summary>
			/// The plain overloads reject null with a NullPointerException that names the
			/// attribute. To leave a value unset, skip the call or use the Optional overload.
			/// </summary>
			public BuildFinal maxTime(Duration maxTime) { maxTimeValue = (Duration)Objects.requireNonNull(maxTime, "maxTime"); return this; }
			/// <summary>
			/// An empty Optional stores null, which also erases any value set earlier, so the last
			/// call wins. The Signature attribute records the Java generic parameter type that the
			/// raw Optional in this C# signature does not carry.
			/// </summary>
			[Signature("(Ljava/util/Optional<+Ljava/time/Duration;>;)Lcom/draravan/jopt/config/types/WorkingHours$BuildFinal;")] public BuildFinal maxTime(Optional maxTime) { maxTimeValue = (Duration)maxTime.orElse(null); return this; }
			public BuildFinal maxDistance(Quantity maxDistance) { maxDistanceValue = (Quantity)Objects.requireNonNull(maxDistance, "maxDistance"); return this; }
			[Signature("(Ljava/util/Optional<+Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;)Lcom/draravan/jopt/config/types/WorkingHours$BuildFinal;")] public BuildFinal maxDistance(Optional maxDistance) { maxDistanceValue = (Quantity)maxDistance.orElse(null); return this; }
			public BuildFinal stayOutCycleDefinition(StayOutCycleDefinition stayOutCycleDefinition) { stayOutCycleDefinitionValue = (StayOutCycleDefinition)Objects.requireNonNull(stayOutCycleDefinition, "stayOutCycleDefinition"); return this; }
			[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/StayOutCycleDefinition;>;)Lcom/draravan/jopt/config/types/WorkingHours$BuildFinal;")] public BuildFinal stayOutCycleDefinition(Optional stayOutCycleDefinition) { stayOutCycleDefinitionValue = (StayOutCycleDefinition)stayOutCycleDefinition.orElse(null); return this; }
			public BuildFinal startReductionTimeDefinition(StartReductionTimeDefinition startReductionTimeDefinition) { startReductionTimeDefinitionValue = (StartReductionTimeDefinition)Objects.requireNonNull(startReductionTimeDefinition, "startReductionTimeDefinition"); return this; }
			[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/StartReductionTimeDefinition;>;)Lcom/draravan/jopt/config/types/WorkingHours$BuildFinal;")] public BuildFinal startReductionTimeDefinition(Optional startReductionTimeDefinition) { startReductionTimeDefinitionValue = (StartReductionTimeDefinition)startReductionTimeDefinition.orElse(null); return this; }
			public BuildFinal startReductionTimePillarDefinition(StartReductionTimePillarDefinition startReductionTimePillarDefinition) { startReductionTimePillarDefinitionValue = (StartReductionTimePillarDefinition)Objects.requireNonNull(startReductionTimePillarDefinition, "startReductionTimePillarDefinition"); return this; }
			[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/StartReductionTimePillarDefinition;>;)Lcom/draravan/jopt/config/types/WorkingHours$BuildFinal;")] public BuildFinal startReductionTimePillarDefinition(Optional startReductionTimePillarDefinition) { startReductionTimePillarDefinitionValue = (StartReductionTimePillarDefinition)startReductionTimePillarDefinition.orElse(null); return this; }
			public BuildFinal startReductionTimeIncludeDefinition(StartReductionTimeIncludeDefinition startReductionTimeIncludeDefinition) { startReductionTimeIncludeDefinitionValue = (StartReductionTimeIncludeDefinition)Objects.requireNonNull(startReductionTimeIncludeDefinition, "startReductionTimeIncludeDefinition"); return this; }
			[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/StartReductionTimeIncludeDefinition;>;)Lcom/draravan/jopt/config/types/WorkingHours$BuildFinal;")] public BuildFinal startReductionTimeIncludeDefinition(Optional startReductionTimeIncludeDefinition) { startReductionTimeIncludeDefinitionValue = (StartReductionTimeIncludeDefinition)startReductionTimeIncludeDefinition.orElse(null); return this; }
			public BuildFinal localFlexTime(Duration localFlexTime) { localFlexTimeValue = (Duration)Objects.requireNonNull(localFlexTime, "localFlexTime"); return this; }
			[Signature("(Ljava/util/Optional<+Ljava/time/Duration;>;)Lcom/draravan/jopt/config/types/WorkingHours$BuildFinal;")] public BuildFinal localFlexTime(Optional localFlexTime) { localFlexTimeValue = (Duration)localFlexTime.orElse(null); return this; }
			public BuildFinal localPostFlexTime(Duration localPostFlexTime) { localPostFlexTimeValue = (Duration)Objects.requireNonNull(localPostFlexTime, "localPostFlexTime"); return this; }
			[Signature("(Ljava/util/Optional<+Ljava/time/Duration;>;)Lcom/draravan/jopt/config/types/WorkingHours$BuildFinal;")] public BuildFinal localPostFlexTime(Optional localPostFlexTime) { localPostFlexTimeValue = (Duration)localPostFlexTime.orElse(null); return this; }
			/// <summary>
			/// Sets both the value and its flag, so even passing false overrides the base-class
			/// default.
			/// </summary>
			public BuildFinal localPostFlexTimeOnlyOnOvertime(bool localPostFlexTimeOnlyOnOvertime) { localPostFlexTimeOnlyOnOvertimeValue = localPostFlexTimeOnlyOnOvertime; localPostFlexTimeOnlyOnOvertimeIsSet = true; return this; }
			public BuildFinal maxLocalPillarAfterHoursTime(Duration maxLocalPillarAfterHoursTime) { maxLocalPillarAfterHoursTimeValue = (Duration)Objects.requireNonNull(maxLocalPillarAfterHoursTime, "maxLocalPillarAfterHoursTime"); return this; }
			[Signature("(Ljava/util/Optional<+Ljava/time/Duration;>;)Lcom/draravan/jopt/config/types/WorkingHours$BuildFinal;")] public BuildFinal maxLocalPillarAfterHoursTime(Optional maxLocalPillarAfterHoursTime) { maxLocalPillarAfterHoursTimeValue = (Duration)maxLocalPillarAfterHoursTime.orElse(null); return this; }
			public BuildFinal isAvailableForStay(bool isAvailableForStay) { isAvailableForStayValue = isAvailableForStay; isAvailableForStayIsSet = true; return this; }
			public BuildFinal routeStartTimeHook(Duration routeStartTimeHook) { routeStartTimeHookValue = (Duration)Objects.requireNonNull(routeStartTimeHook, "routeStartTimeHook"); return this; }
			[Signature("(Ljava/util/Optional<+Ljava/time/Duration;>;)Lcom/draravan/jopt/config/types/WorkingHours$BuildFinal;")] public BuildFinal routeStartTimeHook(Optional routeStartTimeHook) { routeStartTimeHookValue = (Duration)routeStartTimeHook.orElse(null); return this; }
			public BuildFinal isClosedRoute(bool isClosedRoute) { isClosedRouteValue = isClosedRoute; isClosedRouteIsSet = true; return this; }
			/// <summary>
			/// ImmutableList.copyOf takes a snapshot, so later changes to the caller's list do not
			/// reach the built instance. Guava rejects a null list or null elements with a
			/// NullPointerException.
			/// </summary>
			public BuildFinal nodeColorCapacities(List nodeColorCapacities) { nodeColorCapacitiesValue = ImmutableList.copyOf(nodeColorCapacities); return this; }
			/// <summary>
			/// A present Optional is copied like the plain overload. An empty one resets the field
			/// to null, which the accessor then reports as Optional.empty() and not as an empty
			/// list.
			/// </summary>
			[Signature("(Ljava/util/Optional<+Ljava/util/List<Lcom/draravan/jopt/config/types/NodeColorCapacity;>;>;)Lcom/draravan/jopt/config/types/WorkingHours$BuildFinal;")] public BuildFinal nodeColorCapacities(Optional nodeColorCapacities) { nodeColorCapacitiesValue = nodeColorCapacities.isPresent() ? ImmutableList.copyOf((List)nodeColorCapacities.get()) : null; return this; }
			public BuildFinal workingHoursConstraints(List workingHoursConstraints) { workingHoursConstraintsValue = ImmutableList.copyOf(workingHoursConstraints); return this; }
			[Signature("(Ljava/util/Optional<+Ljava/util/List<Lcom/draravan/jopt/config/types/Constraint;>;>;)Lcom/draravan/jopt/config/types/WorkingHours$BuildFinal;")] public BuildFinal workingHoursConstraints(Optional workingHoursConstraints) { workingHoursConstraintsValue = workingHoursConstraints.isPresent() ? ImmutableList.copyOf((List)workingHoursConstraints.get()) : null; return this; }
			public BuildFinal multiWorkingHoursConstraints(List multiWorkingHoursConstraints) { multiWorkingHoursConstraintsValue = ImmutableList.copyOf(multiWorkingHoursConstraints); return this; }
			[Signature("(Ljava/util/Optional<+Ljava/util/List<Lcom/draravan/jopt/config/types/Constraint;>;>;)Lcom/draravan/jopt/config/types/WorkingHours$BuildFinal;")] public BuildFinal multiWorkingHoursConstraints(Optional multiWorkingHoursConstraints) { multiWorkingHoursConstraintsValue = multiWorkingHoursConstraints.isPresent() ? ImmutableList.copyOf((List)multiWorkingHoursConstraints.get()) : null; return this; }
			public BuildFinal qualifications(List qualifications) { qualificationsValue = ImmutableList.copyOf(qualifications); return this; }
			[Signature("(Ljava/util/Optional<+Ljava/util/List<Lcom/draravan/jopt/config/types/Qualification;>;>;)Lcom/draravan/jopt/config/types/WorkingHours$BuildFinal;")] public BuildFinal qualifications(Optional qualifications) { qualificationsValue = qualifications.isPresent() ? ImmutableList.copyOf((List)qualifications.get()) : null; return this; }
			/// <summary>
			/// Appends rather than replaces: calls with [a] and then [b] give [a, b]. Duplicates
			/// are kept, and Guava's builder rejects null elements.
			/// </summary>
			[Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/member/unit/nodeedge/reduced/ReducedNodeEdgeConnectorItem;>;)Lcom/draravan/jopt/config/types/WorkingHours$BuildFinal;")] public BuildFinal addAllHookElementConnections(Iterable elements) { hookElementConnectionsValue.addAll(elements); return this; }

			/// <summary>
			/// Fails with IllegalStateException before any instance exists if a required attribute
			/// is missing; otherwise it constructs and validates the instance.
			/// </summary>
			public WorkingHours build()
			{
				// Zero means all three required bits were cleared. Any remaining bit names an
				// attribute that was never set successfully.
				if (initBits != 0L)
				{
					java.util.ArrayList missing = new java.util.ArrayList();
					// Bits are checked in declaration order, so with all three missing the message
					// ends with [begin, end, zoneId].
					if ((initBits & 0x1L) != 0L) missing.add("begin");
					if ((initBits & 0x2L) != 0L) missing.add("end");
					if ((initBits & 0x4L) != 0L) missing.add("zoneId");
					throw new java.lang.IllegalStateException("Cannot build WorkingHours, some of required attributes are not set " + missing);
				}
				// If check() throws, the instance never reaches the caller and the builder keeps
				// its values, so the caller can adjust them and call build() again.
				return validate(new WorkingHours(this));
			}
		}

		// In this first stage the only way forward is begin(), which returns the next stage. The
		// type system thus enforces begin, end, zoneId in that order for callers that start from
		// builder().
		public interface BeginBuildStage
		{
			EndBuildStage begin(Instant begin);
		}

		// Reached only after begin, this stage exposes end alone.
		public interface EndBuildStage
		{
			ZoneIdBuildStage end(Instant end);
		}

		// Reached after end; zoneId returns BuildFinal, where all optional setters and build()
		// become available.
		public interface ZoneIdBuildStage
		{
			BuildFinal zoneId(ZoneId zoneId);
		}

		// In the final stage every optional setter returns BuildFinal again, so optional values
		// can be set in any order and repeated. The last call wins for single values and plain
		// list setters, while addAllHookElementConnections accumulates.
		public interface BuildFinal
		{
			BuildFinal maxTime(Duration maxTime);
			BuildFinal maxTime(Optional maxTime);
			BuildFinal maxDistance(Quantity maxDistance);
			BuildFinal maxDistance(Optional maxDistance);
			BuildFinal stayOutCycleDefinition(StayOutCycleDefinition stayOutCycleDefinition);
			BuildFinal stayOutCycleDefinition(Optional stayOutCycleDefinition);
			BuildFinal startReductionTimeDefinition(StartReductionTimeDefinition startReductionTimeDefinition);
			BuildFinal startReductionTimeDefinition(Optional startReductionTimeDefinition);
			BuildFinal startReductionTimePillarDefinition(StartReductionTimePillarDefinition startReductionTimePillarDefinition);
			BuildFinal startReductionTimePillarDefinition(Optional startReductionTimePillarDefinition);
			BuildFinal startReductionTimeIncludeDefinition(StartReductionTimeIncludeDefinition startReductionTimeIncludeDefinition);
			BuildFinal startReductionTimeIncludeDefinition(Optional startReductionTimeIncludeDefinition);
			BuildFinal localFlexTime(Duration localFlexTime);
			BuildFinal localFlexTime(Optional localFlexTime);
			BuildFinal localPostFlexTime(Duration localPostFlexTime);
			BuildFinal localPostFlexTime(Optional localPostFlexTime);
			BuildFinal localPostFlexTimeOnlyOnOvertime(bool localPostFlexTimeOnlyOnOvertime);
			BuildFinal maxLocalPillarAfterHoursTime(Duration maxLocalPillarAfterHoursTime);
			BuildFinal maxLocalPillarAfterHoursTime(Optional maxLocalPillarAfterHoursTime);
			BuildFinal isAvailableForStay(bool isAvailableForStay);
			BuildFinal routeStartTimeHook(Duration routeStartTimeHook);
			BuildFinal routeStartTimeHook(Optional routeStartTimeHook);
			BuildFinal isClosedRoute(bool isClosedRoute);
			BuildFinal nodeColorCapacities(List nodeColorCapacities);
			BuildFinal nodeColorCapacities(Optional nodeColorCapacities);
			BuildFinal workingHoursConstraints(List workingHoursConstraints);
			BuildFinal workingHoursConstraints(Optional workingHoursConstraints);
			BuildFinal multiWorkingHoursConstraints(List multiWorkingHoursConstraints);
			BuildFinal multiWorkingHoursConstraints(Optional multiWorkingHoursConstraints);
			BuildFinal qualifications(List qualifications);
			BuildFinal qualifications(Optional qualifications);
			BuildFinal addAllHookElementConnections(Iterable elements);
			/// <summary>
			/// In the typed chain build() is reachable only from this stage. It still checks
			/// initBits because the Json holder, and any code holding the Builder directly, can
			/// call it without going through the stages.
			/// </summary>
			WorkingHours build();
		}

		/// <summary>
		/// Holder that Jackson fills through the setters; each value goes straight into a builder.
		/// </summary>
		internal sealed class Json : java.lang.Object
		{
			/// <summary>
			/// Each holder has its own builder, and setter calls write straight into it. A repeated
			/// setter call keeps the last value, except for hookElementConnections, which appends.
			/// </summary>
			internal readonly Builder builder = new Builder();

			/// <summary>
			/// If Jackson passes null here, builder.begin throws from its null check, so a required
			/// attribute cannot be supplied as null. The same holds for end and zoneId.
			/// </summary>
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "begin" })]
			public void setBegin(Instant value) { builder.begin(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "end" })]
			public void setEnd(Instant value) { builder.end(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "zoneId" })]
			public void setZoneId(ZoneId value) { builder.zoneId(value); }
			/// <summary>
			/// Passing an Optional routes the value to the builder's Optional overload. There an
			/// empty value means unset, rather than failing the plain overload's null check.
			/// </summary>
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "maxTime" })]
			[Signature("(Ljava/util/Optional<Ljava/time/Duration;>;)V")]
			public void setMaxTime(Optional value) { builder.maxTime(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "maxDistance" })]
			[Signature("(Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;)V")]
			public void setMaxDistance(Optional value) { builder.maxDistance(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "stayOutCycleDefinition" })]
			[Signature("(Ljava/util/Optional<Lcom/draravan/jopt/config/types/StayOutCycleDefinition;>;)V")]
			public void setStayOutCycleDefinition(Optional value) { builder.stayOutCycleDefinition(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "startReductionTimeDefinition" })]
			[Signature("(Ljava/util/Optional<Lcom/draravan/jopt/config/types/StartReductionTimeDefinition;>;)V")]
			public void setStartReductionTimeDefinition(Optional value) { builder.startReductionTimeDefinition(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "startReductionTimePillarDefinition" })]
			[Signature("(Ljava/util/Optional<Lcom/draravan/jopt/config/types/StartReductionTimePillarDefinition;>;)V")]
			public void setStartReductionTimePillarDefinition(Optional value) { builder.startReductionTimePillarDefinition(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "startReductionTimeIncludeDefinition" })]
			[Signature("(Ljava/util/Optional<Lcom/draravan/jopt/config/types/StartReductionTimeIncludeDefinition;>;)V")]
			public void setStartReductionTimeIncludeDefinition(Optional value) { builder.startReductionTimeIncludeDefinition(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "localFlexTime" })]
			[Signature("(Ljava/util/Optional<Ljava/time/Duration;>;)V")]
			public void setLocalFlexTime(Optional value) { builder.localFlexTime(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "localPostFlexTime" })]
			[Signature("(Ljava/util/Optional<Ljava/time/Duration;>;)V")]
			public void setLocalPostFlexTime(Optional value) { builder.localPostFlexTime(value); }
			/// <summary>
			/// Bool setters go through the flag-setting builder method, so a JSON value equal to
			/// the base default is still recorded as explicitly set.
			/// </summary>
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "localPostFlexTimeOnlyOnOvertime" })]
			public void setLocalPostFlexTimeOnlyOnOvertime(bool value) { builder.localPostFlexTimeOnlyOnOvertime(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "maxLocalPillarAfterHoursTime" })]
			[Signature("(Ljava/util/Optional<Ljava/time/Duration;>;)V")]
			public void setMaxLocalPillarAfterHoursTime(Optional value) { builder.maxLocalPillarAfterHoursTime(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isAvailableForStay" })]
			public void setIsAvailableForStay(bool value) { builder.isAvailableForStay(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "routeStartTimeHook" })]
			[Signature("(Ljava/util/Optional<Ljava/time/Duration;>;)V")]
			public void setRouteStartTimeHook(Optional value) { builder.routeStartTimeHook(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isClosedRoute" })]
			public void setIsClosedRoute(bool value) { builder.isClosedRoute(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "nodeColorCapacities" })]
			[Signature("(Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/config/types/NodeColorCapacity;>;>;)V")]
			public void setNodeColorCapacities(Optional value) { builder.nodeColorCapacities(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "workingHoursConstraints" })]
			[Signature("(Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/config/types/Constraint;>;>;)V")]
			public void setWorkingHoursConstraints(Optional value) { builder.workingHoursConstraints(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "multiWorkingHoursConstraints" })]
			[Signature("(Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/config/types/Constraint;>;>;)V")]
			public void setMultiWorkingHoursConstraints(Optional value) { builder.multiWorkingHoursConstraints(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "qualifications" })]
			[Signature("(Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/config/types/Qualification;>;>;)V")]
			public void setQualifications(Optional value) { builder.qualifications(value); }
			/// <summary>
			/// Uses addAll, so the JSON list is appended to whatever the builder already holds.
			/// With a fresh holder that is the empty starting list.
			/// </summary>
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "hookElementConnections" })]
			[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/reduced/ReducedNodeEdgeConnectorItem;>;)V")]
			public void setHookElementConnections(List value) { builder.addAllHookElementConnections(value); }
		}
	}
}
