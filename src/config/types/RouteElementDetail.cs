/*
 * Holds how one element is visited within a route as an immutable value, created only through
 * Builder. Thirteen attributes are required and tracked as bits in Builder.initBits; build()
 * throws with the names of any still unset, and the private constructor then copies the builder's
 * fields, taking base-class defaults for the flag-tracked attributes left unset. JSON input goes
 * through the Json holder: Jackson calls its setters, each forwarding into one Builder, and
 * fromJson finishes with build(). The two double arrays are cloned on every read, and equals,
 * hashCode and toString treat them by content.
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
	using ScheduleStatus = global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus;
	using ZoneId = global::java.time.ZoneId;

	/// <summary>
	/// Immutable implementation of <seealso cref="AbstractOptimizationConfig.AbstractRouteElementDetail"/>: how an element
	/// is visited in a route (times, distances, deviations and load). <c>startTime</c> is the begin of the element's
	/// duty hours the visit falls into.
	/// </summary>
	[global::javax.annotation.ParametersAreNonnullByDefault(new object[] { (byte)64, "Ljavax/annotation/ParametersAreNonnullByDefault;" })]
	[global::javax.annotation.CheckReturnValue(new object[] { (byte)64, "Ljavax/annotation/CheckReturnValue;" })]
	[global::com.fasterxml.jackson.annotation.JsonIgnoreProperties(ignoreUnknown = true)]
	public sealed class RouteElementDetail : AbstractOptimizationConfig.AbstractRouteElementDetail
	{
		// The thirteen fields from here through scheduleStatusValue are required in the builder,
		// so a built instance never holds null in them.
		private readonly string elementIdValue;
		private readonly Instant startTimeValue;
		private readonly Instant arrivalTimeValue;
		private readonly Instant departureTimeValue;
		private readonly Duration transitionTimeValue;
		private readonly Duration idleTimeValue;
		private readonly Duration durationTimeValue;
		private readonly Quantity transitionDistanceValue;
		private readonly ZoneId zoneIdValue;
		private readonly Duration earlyDeviationValue;
		private readonly Duration lateDeviationValue;
		private readonly string visitorIdValue;
		private readonly ScheduleStatus scheduleStatusValue;
		// This field and isUnlocatedIdleTimeValue are primitives; when the builder left them unset
		// they hold the base-class default, not 0 or false.
		private readonly int choosenWorkingHoursIndexValue;
		private readonly bool isUnlocatedIdleTimeValue;
		private readonly Duration whiteSpaceIdleTimeValue;
		// The two arrays are only handed out as clones, so writing into a returned array never
		// changes this instance.
		private readonly double[] loadChangeValue;
		private readonly double[] curCapacityValue;
		// These last four may stay null; their accessors wrap them in Optional.
		private readonly INodeDepot beforeVisitNodeDepotValue;
		private readonly INodeDepot afterVisitNodeDepotValue;
		private readonly ImmutableList nodeViolationsValue;
		private readonly Position effectivePositionValue;

		// Values the builder did not get are taken from the base-class defaults.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private RouteElementDetail(Builder builder)
		{
			// Required attributes are copied without further checks, because build() reaches this
			// constructor only after every required bit is cleared.
			elementIdValue = builder.elementIdValue;
			startTimeValue = builder.startTimeValue;
			arrivalTimeValue = builder.arrivalTimeValue;
			departureTimeValue = builder.departureTimeValue;
			transitionTimeValue = builder.transitionTimeValue;
			idleTimeValue = builder.idleTimeValue;
			durationTimeValue = builder.durationTimeValue;
			transitionDistanceValue = builder.transitionDistanceValue;
			zoneIdValue = builder.zoneIdValue;
			earlyDeviationValue = builder.earlyDeviationValue;
			lateDeviationValue = builder.lateDeviationValue;
			visitorIdValue = builder.visitorIdValue;
			scheduleStatusValue = builder.scheduleStatusValue;
			// The base defaults are read on the instance under construction, while every field
			// assigned after this point is still null or zero.
			choosenWorkingHoursIndexValue = builder.choosenWorkingHoursIndexIsSet ? builder.choosenWorkingHoursIndexValue : base.choosenWorkingHoursIndex();
			isUnlocatedIdleTimeValue = builder.isUnlocatedIdleTimeIsSet ? builder.isUnlocatedIdleTimeValue : base.isUnlocatedIdleTime();
			// A base default of null is rejected with the attribute name as message, so
			// construction fails instead of storing null.
			whiteSpaceIdleTimeValue = builder.whiteSpaceIdleTimeIsSet ? builder.whiteSpaceIdleTimeValue : (Duration)Objects.requireNonNull(base.whiteSpaceIdleTime(), "whiteSpaceIdleTime");
			loadChangeValue = builder.loadChangeIsSet ? builder.loadChangeValue : (double[])Objects.requireNonNull(base.loadChange(), "loadChange");
			curCapacityValue = builder.curCapacityIsSet ? builder.curCapacityValue : (double[])Objects.requireNonNull(base.curCapacity(), "curCapacity");
			// No default applies to the last four attributes: whatever the builder did not receive
			// stays null.
			beforeVisitNodeDepotValue = builder.beforeVisitNodeDepotValue;
			afterVisitNodeDepotValue = builder.afterVisitNodeDepotValue;
			nodeViolationsValue = builder.nodeViolationsValue;
			effectivePositionValue = builder.effectivePositionValue;
		}

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "elementId" })]
		public override string elementId() { return elementIdValue; }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "startTime" })]
		public override Instant startTime() { return startTimeValue; }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "arrivalTime" })]
		public override Instant arrivalTime() { return arrivalTimeValue; }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "departureTime" })]
		public override Instant departureTime() { return departureTimeValue; }

		// Duration attributes with this STRING shape are written as text rather than as a number.
		[global::com.fasterxml.jackson.annotation.JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "transitionTime" })]
		public override Duration transitionTime() { return transitionTimeValue; }

		[global::com.fasterxml.jackson.annotation.JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "idleTime" })]
		public override Duration idleTime() { return idleTimeValue; }

		[global::com.fasterxml.jackson.annotation.JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "durationTime" })]
		public override Duration durationTime() { return durationTimeValue; }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "transitionDistance" })]
		public override Quantity transitionDistance() { return transitionDistanceValue; }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "zoneId" })]
		public override ZoneId zoneId() { return zoneIdValue; }

		[global::com.fasterxml.jackson.annotation.JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "earlyDeviation" })]
		public override Duration earlyDeviation() { return earlyDeviationValue; }

		[global::com.fasterxml.jackson.annotation.JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "lateDeviation" })]
		public override Duration lateDeviation() { return lateDeviationValue; }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "visitorId" })]
		public override string visitorId() { return visitorIdValue; }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "scheduleStatus" })]
		public override ScheduleStatus scheduleStatus() { return scheduleStatusValue; }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "choosenWorkingHoursIndex" })]
		public override int choosenWorkingHoursIndex() { return choosenWorkingHoursIndexValue; }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isUnlocatedIdleTime" })]
		public override bool isUnlocatedIdleTime() { return isUnlocatedIdleTimeValue; }

		[global::com.fasterxml.jackson.annotation.JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "whiteSpaceIdleTime" })]
		public override Duration whiteSpaceIdleTime() { return whiteSpaceIdleTimeValue; }

		// Clone returns a new array on each call, so a caller writing into it changes only its own
		// copy.
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "loadChange" })]
		public override double[] loadChange() { return (double[])loadChangeValue.Clone(); }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "curCapacity" })]
		public override double[] curCapacity() { return (double[])curCapacityValue.Clone(); }

		// A null field becomes Optional.empty() here.
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "beforeVisitNodeDepot" })]
		public override Optional beforeVisitNodeDepot() { return Optional.ofNullable(beforeVisitNodeDepotValue); }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "afterVisitNodeDepot" })]
		public override Optional afterVisitNodeDepot() { return Optional.ofNullable(afterVisitNodeDepotValue); }

		// When present, the Optional holds the immutable list built by the builder, possibly
		// empty.
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "nodeViolations" })]
		public override Optional nodeViolations() { return Optional.ofNullable(nodeViolationsValue); }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "effectivePosition" })]
		public override Optional effectivePosition() { return Optional.ofNullable(effectivePositionValue); }


		// Returns a fresh Builder with all thirteen required bits still set; together with the
		// Json holder it is the way to obtain a Builder from outside.
		public static Builder builder()
		{
			return new Builder();
		}

		// Returns the instance unchanged; build() passes every new instance through it.
		private static RouteElementDetail validate(RouteElementDetail instance)
		{
			return instance;
		}

		// Only another RouteElementDetail can be equal, so null and other types give false. Arrays
		// are compared by content with Arrays.equals, which compares doubles by bit pattern: NaN
		// equals NaN, but 0.0 and -0.0 differ.
		public override bool equals([global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] object another)
		{
			if (this == another)
			{
				return true;
			}
			if (!(another is RouteElementDetail))
			{
				return false;
			}
			RouteElementDetail other = (RouteElementDetail)another;
			// Nullable attributes use Objects.equals, so two instances whose depots are both
			// absent still match.
			return Objects.equals(elementIdValue, other.elementIdValue)
				&& Objects.equals(startTimeValue, other.startTimeValue)
				&& Objects.equals(arrivalTimeValue, other.arrivalTimeValue)
				&& Objects.equals(departureTimeValue, other.departureTimeValue)
				&& Objects.equals(transitionTimeValue, other.transitionTimeValue)
				&& Objects.equals(idleTimeValue, other.idleTimeValue)
				&& Objects.equals(durationTimeValue, other.durationTimeValue)
				&& Objects.equals(transitionDistanceValue, other.transitionDistanceValue)
				&& Objects.equals(zoneIdValue, other.zoneIdValue)
				&& Objects.equals(earlyDeviationValue, other.earlyDeviationValue)
				&& Objects.equals(lateDeviationValue, other.lateDeviationValue)
				&& Objects.equals(visitorIdValue, other.visitorIdValue)
				&& Objects.equals(scheduleStatusValue, other.scheduleStatusValue)
				&& choosenWorkingHoursIndexValue == other.choosenWorkingHoursIndexValue
				&& isUnlocatedIdleTimeValue == other.isUnlocatedIdleTimeValue
				&& Objects.equals(whiteSpaceIdleTimeValue, other.whiteSpaceIdleTimeValue)
				&& Arrays.equals(loadChangeValue, other.loadChangeValue)
				&& Arrays.equals(curCapacityValue, other.curCapacityValue)
				&& Objects.equals(beforeVisitNodeDepotValue, other.beforeVisitNodeDepotValue)
				&& Objects.equals(afterVisitNodeDepotValue, other.afterVisitNodeDepotValue)
				&& Objects.equals(nodeViolationsValue, other.nodeViolationsValue)
				&& Objects.equals(effectivePositionValue, other.effectivePositionValue);
		}

		// h = h * 33 + attribute hash over all attributes, starting at 5381.
		public override int hashCode()
		{
			// Starting at 5381, the first step gives 177573 plus the elementId hash.
			int h = 5381;
			h += (h << 5) + Objects.hashCode(elementIdValue);
			h += (h << 5) + Objects.hashCode(startTimeValue);
			h += (h << 5) + Objects.hashCode(arrivalTimeValue);
			h += (h << 5) + Objects.hashCode(departureTimeValue);
			h += (h << 5) + Objects.hashCode(transitionTimeValue);
			h += (h << 5) + Objects.hashCode(idleTimeValue);
			h += (h << 5) + Objects.hashCode(durationTimeValue);
			h += (h << 5) + Objects.hashCode(transitionDistanceValue);
			h += (h << 5) + Objects.hashCode(zoneIdValue);
			h += (h << 5) + Objects.hashCode(earlyDeviationValue);
			h += (h << 5) + Objects.hashCode(lateDeviationValue);
			h += (h << 5) + Objects.hashCode(visitorIdValue);
			h += (h << 5) + Objects.hashCode(scheduleStatusValue);
			// The int index is added as its own value; for index 2 this step is h = h * 33 + 2.
			h += (h << 5) + choosenWorkingHoursIndexValue;
			// Boolean.hashCode gives 1231 for true and 1237 for false.
			h += (h << 5) + java.lang.Boolean.hashCode(isUnlocatedIdleTimeValue);
			h += (h << 5) + Objects.hashCode(whiteSpaceIdleTimeValue);
			// Arrays.hashCode hashes by content, matching Arrays.equals in equals, so equal arrays
			// held by different objects hash the same.
			h += (h << 5) + Arrays.hashCode(loadChangeValue);
			h += (h << 5) + Arrays.hashCode(curCapacityValue);
			h += (h << 5) + Objects.hashCode(beforeVisitNodeDepotValue);
			h += (h << 5) + Objects.hashCode(afterVisitNodeDepotValue);
			h += (h << 5) + Objects.hashCode(nodeViolationsValue);
			h += (h << 5) + Objects.hashCode(effectivePositionValue);
			return h;
		}

		public override string toString()
		{
			// Arrays are printed by content, for example [1.0, -2.0], not as object references.
			// omitNullValues leaves out unset optional attributes, while the int and bool
			// attributes are always printed.
			return MoreObjects.toStringHelper("RouteElementDetail").omitNullValues().add("elementId", (object)elementIdValue).add("startTime", (object)startTimeValue).add("arrivalTime", (object)arrivalTimeValue).add("departureTime", (object)departureTimeValue).add("transitionTime", (object)transitionTimeValue).add("idleTime", (object)idleTimeValue).add("durationTime", (object)durationTimeValue).add("transitionDistance", (object)transitionDistanceValue).add("zoneId", (object)zoneIdValue).add("earlyDeviation", (object)earlyDeviationValue).add("lateDeviation", (object)lateDeviationValue).add("visitorId", (object)visitorIdValue).add("scheduleStatus", (object)scheduleStatusValue).add("choosenWorkingHoursIndex", choosenWorkingHoursIndexValue).add("isUnlocatedIdleTime", isUnlocatedIdleTimeValue).add("whiteSpaceIdleTime", (object)whiteSpaceIdleTimeValue).add("loadChange", Arrays.toString(loadChangeValue)).add("curCapacity", Arrays.toString(curCapacityValue)).add("beforeVisitNodeDepot", (object)beforeVisitNodeDepotValue).add("afterVisitNodeDepot", (object)afterVisitNodeDepotValue).add("nodeViolations", (object)nodeViolationsValue).add("effectivePosition", (object)effectivePositionValue).toString();
		}

		// DELEGATING mode makes Jackson read the whole JSON object into a Json holder first and
		// then pass that holder to this method.
		[global::com.fasterxml.jackson.annotation.JsonCreator(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonCreator;", "mode", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonCreator+Mode, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "DELEGATING" } })]
		internal static RouteElementDetail fromJson(Json json)
		{
			// Only the properties present in the JSON reached the builder, so missing required ones fail
			// in build() and missing optional ones keep their defaults.
			return json.builder.build();
		}

		// Collects attributes for one instance; each setter returns this so calls chain, and
		// setting an attribute again overwrites the earlier value.
		public sealed class Builder : java.lang.Object
		{
			// One bit per required attribute still missing.
			private long initBits = 0x1fffL;
			/// <summary>
			/// Fields are internal so the RouteElementDetail constructor reads them directly; each
			/// stays null or zero until its setter runs.
			/// </summary>
			internal string elementIdValue;
			internal Instant startTimeValue;
			internal Instant arrivalTimeValue;
			internal Instant departureTimeValue;
			internal Duration transitionTimeValue;
			internal Duration idleTimeValue;
			internal Duration durationTimeValue;
			internal Quantity transitionDistanceValue;
			internal ZoneId zoneIdValue;
			internal Duration earlyDeviationValue;
			internal Duration lateDeviationValue;
			internal string visitorIdValue;
			internal ScheduleStatus scheduleStatusValue;
			internal int choosenWorkingHoursIndexValue;
			/// <summary>
			/// The IsSet flags mark the five defaulted attributes. They take the place of initBits
			/// because these attributes are optional, and the primitives need them because 0 or
			/// false cannot signal that nothing was set.
			/// </summary>
			internal bool choosenWorkingHoursIndexIsSet;
			internal bool isUnlocatedIdleTimeValue;
			internal bool isUnlocatedIdleTimeIsSet;
			internal Duration whiteSpaceIdleTimeValue;
			internal bool whiteSpaceIdleTimeIsSet;
			internal double[] loadChangeValue;
			internal bool loadChangeIsSet;
			internal double[] curCapacityValue;
			internal bool curCapacityIsSet;
			internal INodeDepot beforeVisitNodeDepotValue;
			internal INodeDepot afterVisitNodeDepotValue;
			internal ImmutableList nodeViolationsValue;
			internal Position effectivePositionValue;

			internal Builder()
			{
			}

			/// <summary>
			/// Each required setter checks for null first and only then clears its bit, so a
			/// rejected null leaves the attribute counted as missing. The bits run from 0x1 for
			/// elementId to 0x1000 for scheduleStatus, the thirteen bits of the starting 0x1fff;
			/// after elementId and startTime are set, initBits is 0x1ffc.
			/// </summary>
			public Builder elementId(string elementId) { elementIdValue = (string)Objects.requireNonNull(elementId, "elementId"); initBits &= ~0x1L; return this; }
			public Builder startTime(Instant startTime) { startTimeValue = (Instant)Objects.requireNonNull(startTime, "startTime"); initBits &= ~0x2L; return this; }
			public Builder arrivalTime(Instant arrivalTime) { arrivalTimeValue = (Instant)Objects.requireNonNull(arrivalTime, "arrivalTime"); initBits &= ~0x4L; return this; }
			public Builder departureTime(Instant departureTime) { departureTimeValue = (Instant)Objects.requireNonNull(departureTime, "departureTime"); initBits &= ~0x8L; return this; }
			public Builder transitionTime(Duration transitionTime) { transitionTimeValue = (Duration)Objects.requireNonNull(transitionTime, "transitionTime"); initBits &= ~0x10L; return this; }
			public Builder idleTime(Duration idleTime) { idleTimeValue = (Duration)Objects.requireNonNull(idleTime, "idleTime"); initBits &= ~0x20L; return this; }
			public Builder durationTime(Duration durationTime) { durationTimeValue = (Duration)Objects.requireNonNull(durationTime, "durationTime"); initBits &= ~0x40L; return this; }
			public Builder transitionDistance(Quantity transitionDistance) { transitionDistanceValue = (Quantity)Objects.requireNonNull(transitionDistance, "transitionDistance"); initBits &= ~0x80L; return this; }
			public Builder zoneId(ZoneId zoneId) { zoneIdValue = (ZoneId)Objects.requireNonNull(zoneId, "zoneId"); initBits &= ~0x100L; return this; }
			public Builder earlyDeviation(Duration earlyDeviation) { earlyDeviationValue = (Duration)Objects.requireNonNull(earlyDeviation, "earlyDeviation"); initBits &= ~0x200L; return this; }
			public Builder lateDeviation(Duration lateDeviation) { lateDeviationValue = (Duration)Objects.requireNonNull(lateDeviation, "lateDeviation"); initBits &= ~0x400L; return this; }
			public Builder visitorId(string visitorId) { visitorIdValue = (string)Objects.requireNonNull(visitorId, "visitorId"); initBits &= ~0x800L; return this; }
			public Builder scheduleStatus(ScheduleStatus scheduleStatus) { scheduleStatusValue = (ScheduleStatus)Objects.requireNonNull(scheduleStatus, "scheduleStatus"); initBits &= ~0x1000L; return this; }
			/// <summary>
			/// Any int is accepted, negative ones included; no range is checked here.
			/// </summary>
			public Builder choosenWorkingHoursIndex(int choosenWorkingHoursIndex) { choosenWorkingHoursIndexValue = choosenWorkingHoursIndex; choosenWorkingHoursIndexIsSet = true; return this; }
			public Builder isUnlocatedIdleTime(bool isUnlocatedIdleTime) { isUnlocatedIdleTimeValue = isUnlocatedIdleTime; isUnlocatedIdleTimeIsSet = true; return this; }
			/// <summary>
			/// Setting a defaulted attribute sets its IsSet flag, so the base default is skipped
			/// even when the value given equals it.
			/// </summary>
			public Builder whiteSpaceIdleTime(Duration whiteSpaceIdleTime) { whiteSpaceIdleTimeValue = (Duration)Objects.requireNonNull(whiteSpaceIdleTime, "whiteSpaceIdleTime"); whiteSpaceIdleTimeIsSet = true; return this; }
			/// <summary>
			/// The null check rejects only a missing array; an empty array is accepted and stored
			/// as given.
			/// </summary>
			public Builder loadChange(double[] loadChange) { loadChangeValue = (double[])Objects.requireNonNull(loadChange, "loadChange"); loadChangeIsSet = true; return this; }
			public Builder curCapacity(double[] curCapacity) { curCapacityValue = (double[])Objects.requireNonNull(curCapacity, "curCapacity"); curCapacityIsSet = true; return this; }
			/// <summary>
			/// The plain overload rejects null, while the Optional overload next to it maps empty
			/// to null, which is how a value set earlier is cleared.
			/// </summary>
			public Builder beforeVisitNodeDepot(INodeDepot beforeVisitNodeDepot) { beforeVisitNodeDepotValue = (INodeDepot)Objects.requireNonNull(beforeVisitNodeDepot, "beforeVisitNodeDepot"); return this; }
			[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/member/unit/pnd/depot/node/INodeDepot;>;)Lcom/draravan/jopt/config/types/RouteElementDetail$Builder;")] public Builder beforeVisitNodeDepot(Optional beforeVisitNodeDepot) { beforeVisitNodeDepotValue = (INodeDepot)beforeVisitNodeDepot.orElse(null); return this; }
			public Builder afterVisitNodeDepot(INodeDepot afterVisitNodeDepot) { afterVisitNodeDepotValue = (INodeDepot)Objects.requireNonNull(afterVisitNodeDepot, "afterVisitNodeDepot"); return this; }
			[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/member/unit/pnd/depot/node/INodeDepot;>;)Lcom/draravan/jopt/config/types/RouteElementDetail$Builder;")] public Builder afterVisitNodeDepot(Optional afterVisitNodeDepot) { afterVisitNodeDepotValue = (INodeDepot)afterVisitNodeDepot.orElse(null); return this; }
			/// <summary>
			/// copyOf fails on a null list or a null element; an empty list is kept, so
			/// nodeViolations() then returns a present Optional of an empty list.
			/// </summary>
			public Builder nodeViolations(List nodeViolations) { nodeViolationsValue = ImmutableList.copyOf(nodeViolations); return this; }
			/// <summary>
			/// Empty leaves the field null and nodeViolations() absent; a present Optional must
			/// hold a List, or the cast fails.
			/// </summary>
			[Signature("(Ljava/util/Optional<+Ljava/util/List<Lcom/draravan/jopt/config/types/Violation;>;>;)Lcom/draravan/jopt/config/types/RouteElementDetail$Builder;")] public Builder nodeViolations(Optional nodeViolations) { nodeViolationsValue = nodeViolations.isPresent() ? ImmutableList.copyOf((List)nodeViolations.get()) : null; return this; }
			public Builder effectivePosition(Position effectivePosition) { effectivePositionValue = (Position)Objects.requireNonNull(effectivePosition, "effectivePosition"); return this; }
			[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/Position;>;)Lcom/draravan/jopt/config/types/RouteElementDetail$Builder;")] public Builder effectivePosition(Optional effectivePosition) { effectivePositionValue = (Position)effectivePosition.orElse(null); return this; }

			/// <summary>
			/// Each call builds a new instance from the current values, so one builder can produce
			/// several instances.
			/// </summary>
			public RouteElementDetail build()
			{
				// initBits is 0 only once all thirteen required setters have each run at least
				// once.
				if (initBits != 0L)
				{
					// Missing names are collected in bit order; with only zoneId and visitorId
					// unset the message ends with [zoneId, visitorId].
					java.util.ArrayList missing = new java.util.ArrayList();
					if ((initBits & 0x1L) != 0L) missing.add("elementId");
					if ((initBits & 0x2L) != 0L) missing.add("startTime");
					if ((initBits & 0x4L) != 0L) missing.add("arrivalTime");
					if ((initBits & 0x8L) != 0L) missing.add("departureTime");
					if ((initBits & 0x10L) != 0L) missing.add("transitionTime");
					if ((initBits & 0x20L) != 0L) missing.add("idleTime");
					if ((initBits & 0x40L) != 0L) missing.add("durationTime");
					if ((initBits & 0x80L) != 0L) missing.add("transitionDistance");
					if ((initBits & 0x100L) != 0L) missing.add("zoneId");
					if ((initBits & 0x200L) != 0L) missing.add("earlyDeviation");
					if ((initBits & 0x400L) != 0L) missing.add("lateDeviation");
					if ((initBits & 0x800L) != 0L) missing.add("visitorId");
					if ((initBits & 0x1000L) != 0L) missing.add("scheduleStatus");
					// The exception names every missing attribute at once rather than stopping at
					// the first.
					throw new java.lang.IllegalStateException("Cannot build RouteElementDetail, some of required attributes are not set " + missing);
				}
				// All required bits are clear here, so every required field is non-null when the
				// constructor copies them.
				return validate(new RouteElementDetail(this));
			}
		}

		/// <summary>
		/// Holder that Jackson fills through the setters; each value goes straight into a builder.
		/// </summary>
		internal sealed class Json : java.lang.Object
		{
			/// <summary>
			/// Each holder gets its own Builder, so every JSON object is built independently.
			/// </summary>
			internal readonly Builder builder = new Builder();

			/// <summary>
			/// Jackson calls a setter only for properties present in the input; an explicit JSON
			/// null for a required attribute reaches the builder and fails its null check.
			/// </summary>
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "elementId" })]
			public void setElementId(string value) { builder.elementId(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "startTime" })]
			public void setStartTime(Instant value) { builder.startTime(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "arrivalTime" })]
			public void setArrivalTime(Instant value) { builder.arrivalTime(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "departureTime" })]
			public void setDepartureTime(Instant value) { builder.departureTime(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "transitionTime" })]
			[global::com.fasterxml.jackson.annotation.JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
			public void setTransitionTime(Duration value) { builder.transitionTime(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "idleTime" })]
			[global::com.fasterxml.jackson.annotation.JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
			public void setIdleTime(Duration value) { builder.idleTime(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "durationTime" })]
			[global::com.fasterxml.jackson.annotation.JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
			public void setDurationTime(Duration value) { builder.durationTime(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "transitionDistance" })]
			public void setTransitionDistance(Quantity value) { builder.transitionDistance(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "zoneId" })]
			public void setZoneId(ZoneId value) { builder.zoneId(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "earlyDeviation" })]
			[global::com.fasterxml.jackson.annotation.JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
			public void setEarlyDeviation(Duration value) { builder.earlyDeviation(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "lateDeviation" })]
			[global::com.fasterxml.jackson.annotation.JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
			public void setLateDeviation(Duration value) { builder.lateDeviation(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "visitorId" })]
			public void setVisitorId(string value) { builder.visitorId(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "scheduleStatus" })]
			public void setScheduleStatus(ScheduleStatus value) { builder.scheduleStatus(value); }
			/// <summary>
			/// A missing index keeps the base-class default rather than 0, because the builder's
			/// IsSet flag then stays false.
			/// </summary>
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "choosenWorkingHoursIndex" })]
			public void setChoosenWorkingHoursIndex(int value) { builder.choosenWorkingHoursIndex(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isUnlocatedIdleTime" })]
			public void setIsUnlocatedIdleTime(bool value) { builder.isUnlocatedIdleTime(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "whiteSpaceIdleTime" })]
			[global::com.fasterxml.jackson.annotation.JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
			public void setWhiteSpaceIdleTime(Duration value) { builder.whiteSpaceIdleTime(value); }
			/// <summary>
			/// The deserialized array goes to the builder without a copy; later reads clone it.
			/// </summary>
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "loadChange" })]
			public void setLoadChange(double[] value) { builder.loadChange(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "curCapacity" })]
			public void setCurCapacity(double[] value) { builder.curCapacity(value); }
			/// <summary>
			/// The Optional setters delegate to the builder's Optional overloads, so an empty value
			/// leaves the attribute null instead of failing.
			/// </summary>
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "beforeVisitNodeDepot" })]
			[Signature("(Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/depot/node/INodeDepot;>;)V")]
			public void setBeforeVisitNodeDepot(Optional value) { builder.beforeVisitNodeDepot(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "afterVisitNodeDepot" })]
			[Signature("(Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/depot/node/INodeDepot;>;)V")]
			public void setAfterVisitNodeDepot(Optional value) { builder.afterVisitNodeDepot(value); }
			/// <summary>
			/// A present list is copied by the builder into an immutable list; an empty Optional
			/// leaves nodeViolations() absent.
			/// </summary>
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "nodeViolations" })]
			[Signature("(Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/config/types/Violation;>;>;)V")]
			public void setNodeViolations(Optional value) { builder.nodeViolations(value); }
			/// <summary>
			/// An empty Optional leaves the position null, so effectivePosition() reads back as
			/// empty.
			/// </summary>
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "effectivePosition" })]
			[Signature("(Ljava/util/Optional<Lcom/draravan/jopt/config/types/Position;>;)V")]
			public void setEffectivePosition(Optional value) { builder.effectivePosition(value); }
		}
	}
}
