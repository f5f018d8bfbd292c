/*
 * Resource holds one visitor's configuration as a value object whose fields are fixed once it is
 * built. Callers, and Jackson through the nested Json holder, put values into a mutable Builder.
 * build() refuses to go on while any of the five required values is unset. The private constructor
 * then copies every value, turns each list builder into an immutable list and resolves the one
 * defaulted flag, and validate() runs the base-class check(). Getters return the lists as stored
 * and wrap each nullable optional field in an Optional. equals, hashCode and toString each walk
 * all 33 attributes in the same order.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.draravan.jopt.config.types
{
	using Arrays = global::java.util.Arrays;
	using Duration = global::java.time.Duration;
	using IResourceDepot = global::com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot;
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
	/// Immutable implementation of <seealso cref="AbstractOptimizationConfig.AbstractResource"/>: a visitor with its start
	/// position, limits and working hours. Use <c>Resource.builder()</c>; id, type, position, maxTime and maxDistance are
	/// required.
	/// </summary>
	[global::javax.annotation.ParametersAreNonnullByDefault(new object[] { (byte)64, "Ljavax/annotation/ParametersAreNonnullByDefault;" })]
	[global::javax.annotation.CheckReturnValue(new object[] { (byte)64, "Ljavax/annotation/CheckReturnValue;" })]
	[global::com.fasterxml.jackson.annotation.JsonIgnoreProperties(ignoreUnknown = true)]
	public sealed class Resource : AbstractOptimizationConfig.AbstractResource
	{
		// The five required values are never null once built: build() only goes on after each of
		// their setters has run, and each of those setters rejects null through requireNonNull.
		private readonly string idValue;
		private readonly ResourceType typeValue;
		private readonly Position positionValue;
		private readonly Duration maxTimeValue;
		private readonly Quantity maxDistanceValue;
		// The seven list attributes are Guava ImmutableLists built from the builder's list
		// builders. They are empty, never null, when nothing was added, and they can't hold null
		// elements because Guava's builder rejects them.
		private readonly ImmutableList workingHoursValue;
		private readonly ImmutableList qualificationsValue;
		private readonly ImmutableList capacityValue;
		private readonly ImmutableList initialLoadValue;
		private readonly ImmutableList minimalDegratedCapacityValue;
		private readonly ImmutableList capacityDegradationPerStopValue;
		private readonly ImmutableList constraintsValue;
		// The optional attributes from here on are stored as plain nullable references, with null
		// meaning "not given". Their getters wrap them with Optional.ofNullable, while equals,
		// hashCode and toString read the raw fields.
		private readonly Duration flexTimeValue;
		private readonly Duration postFlexTimeValue;
		// This is the only attribute whose default comes from the base class instead of being left
		// absent. See the IsSet test in the constructor.
		private readonly bool postFlexTimeOnlyOnOvertimeValue;
		private readonly Duration maxPillarAfterHoursTimeValue;
		private readonly StayOutDefinition stayOutDefinitionValue;
		private readonly Duration stayOutReturnTimeValue;
		private readonly Quantity stayOutReturnDistanceValue;
		private readonly StayOutCycleDefinition stayOutCycleDefinitionValue;
		private readonly Position alternateDestinationValue;
		private readonly StartReductionTimeDefinition startReductionTimeDefinitionValue;
		private readonly StartReductionTimePillarDefinition startReductionTimePillarDefinitionValue;
		private readonly StartReductionTimeIncludeDefinition startReductionTimeIncludeDefinitionValue;
		private readonly Quantity maxDrivingDistanceFirstNodeValue;
		private readonly Quantity maxDrivingDistanceLastNodeValue;
		private readonly Duration maxDrivingTimeFirstNodeValue;
		private readonly Duration maxDrivingTimeLastNodeValue;
		private readonly IResourceDepot resourceDepotValue;
		// The boxed java.lang.Double, rather than a primitive double, lets null stand for "no
		// emission factor given".
		private readonly java.lang.Double averageCO2EmissionFactorValue;
		private readonly string locationIdValue;
		private readonly string constraintAliasIdValue;
		private readonly string extraInfoValue;

		// Values the builder did not get are taken from the base-class defaults.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Resource(Builder builder)
		{
			// Required values are copied as they stand. The builder has already checked them for
			// null, and build() has already checked that all five were supplied before this
			// constructor runs.
			idValue = builder.idValue;
			typeValue = builder.typeValue;
			positionValue = builder.positionValue;
			maxTimeValue = builder.maxTimeValue;
			maxDistanceValue = builder.maxDistanceValue;
			// Each list builder is turned into its own ImmutableList here. Adding more elements to
			// the same Builder afterwards changes only later builds, not this instance.
			workingHoursValue = builder.workingHoursValue.build();
			qualificationsValue = builder.qualificationsValue.build();
			capacityValue = builder.capacityValue.build();
			initialLoadValue = builder.initialLoadValue.build();
			minimalDegratedCapacityValue = builder.minimalDegratedCapacityValue.build();
			capacityDegradationPerStopValue = builder.capacityDegradationPerStopValue.build();
			constraintsValue = builder.constraintsValue.build();
			flexTimeValue = builder.flexTimeValue;
			postFlexTimeValue = builder.postFlexTimeValue;
			// A plain bool can't tell "set to false" from "never set", so the builder keeps a
			// separate IsSet flag. When the flag is clear, the value comes from
			// base.postFlexTimeOnlyOnOvertime(). The base. call is non-virtual, so it runs the
			// base implementation and not this class's override, which would read the field that
			// is not yet assigned.
			postFlexTimeOnlyOnOvertimeValue = builder.postFlexTimeOnlyOnOvertimeIsSet ? builder.postFlexTimeOnlyOnOvertimeValue : base.postFlexTimeOnlyOnOvertime();
			maxPillarAfterHoursTimeValue = builder.maxPillarAfterHoursTimeValue;
			stayOutDefinitionValue = builder.stayOutDefinitionValue;
			stayOutReturnTimeValue = builder.stayOutReturnTimeValue;
			stayOutReturnDistanceValue = builder.stayOutReturnDistanceValue;
			stayOutCycleDefinitionValue = builder.stayOutCycleDefinitionValue;
			alternateDestinationValue = builder.alternateDestinationValue;
			startReductionTimeDefinitionValue = builder.startReductionTimeDefinitionValue;
			startReductionTimePillarDefinitionValue = builder.startReductionTimePillarDefinitionValue;
			startReductionTimeIncludeDefinitionValue = builder.startReductionTimeIncludeDefinitionValue;
			maxDrivingDistanceFirstNodeValue = builder.maxDrivingDistanceFirstNodeValue;
			maxDrivingDistanceLastNodeValue = builder.maxDrivingDistanceLastNodeValue;
			maxDrivingTimeFirstNodeValue = builder.maxDrivingTimeFirstNodeValue;
			maxDrivingTimeLastNodeValue = builder.maxDrivingTimeLastNodeValue;
			resourceDepotValue = builder.resourceDepotValue;
			averageCO2EmissionFactorValue = builder.averageCO2EmissionFactorValue;
			locationIdValue = builder.locationIdValue;
			constraintAliasIdValue = builder.constraintAliasIdValue;
			extraInfoValue = builder.extraInfoValue;
		}

		// The JsonProperty names on the getters set the keys Jackson writes when it serializes.
		// They match the names on the Json holder's setters, so a round trip maps each key back to
		// the same attribute.
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "id" })]
		public override string id() { return idValue; }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "type" })]
		public override ResourceType type() { return typeValue; }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "position" })]
		public override Position position() { return positionValue; }

		// Shape STRING asks Jackson to write this Duration as a string rather than as a number.
		// The matching setter on the Json holder carries the same format, so reading the value
		// back is consistent.
		[global::com.fasterxml.jackson.annotation.JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "maxTime" })]
		public override Duration maxTime() { return maxTimeValue; }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "maxDistance" })]
		public override Quantity maxDistance() { return maxDistanceValue; }

		// The stored ImmutableList is returned directly. Callers can't add to it or change it, and
		// every call returns the same list object.
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "workingHours" })]
		public override List workingHours() { return workingHoursValue; }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "qualifications" })]
		public override List qualifications() { return qualificationsValue; }
		// The Signature attribute records the Java generic form, a List of Double, which the plain
		// List return type would otherwise lose. The same holds for the other list getters marked
		// this way.
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "capacity" })]
		[Signature("()Ljava/util/List<Ljava/lang/Double;>;")]
		public override List capacity() { return capacityValue; }
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "initialLoad" })]
		[Signature("()Ljava/util/List<Ljava/lang/Double;>;")]
		public override List initialLoad() { return initialLoadValue; }
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "minimalDegratedCapacity" })]
		[Signature("()Ljava/util/List<Ljava/lang/Double;>;")]
		public override List minimalDegratedCapacity() { return minimalDegratedCapacityValue; }
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "capacityDegradationPerStop" })]
		[Signature("()Ljava/util/List<Ljava/lang/Double;>;")]
		public override List capacityDegradationPerStop() { return capacityDegradationPerStopValue; }

		// Constraints come back in the order they were added to the builder, because ImmutableList
		// keeps insertion order.
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "constraints" })]
		public override List constraints() { return constraintsValue; }

		[global::com.fasterxml.jackson.annotation.JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "flexTime" })]
		public override Optional flexTime() { return Optional.ofNullable(flexTimeValue); }

		[global::com.fasterxml.jackson.annotation.JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "postFlexTime" })]
		public override Optional postFlexTime() { return Optional.ofNullable(postFlexTimeValue); }

		// Returned as a primitive because the constructor always resolved it, either from the
		// builder or from the base-class default.
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "postFlexTimeOnlyOnOvertime" })]
		public override bool postFlexTimeOnlyOnOvertime() { return postFlexTimeOnlyOnOvertimeValue; }

		[global::com.fasterxml.jackson.annotation.JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "maxPillarAfterHoursTime" })]
		public override Optional maxPillarAfterHoursTime() { return Optional.ofNullable(maxPillarAfterHoursTimeValue); }

		// Empty when the builder never received a StayOutDefinition or received an empty Optional
		// for it.
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "stayOutDefinition" })]
		public override Optional stayOutDefinition() { return Optional.ofNullable(stayOutDefinitionValue); }

		[global::com.fasterxml.jackson.annotation.JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "stayOutReturnTime" })]
		public override Optional stayOutReturnTime() { return Optional.ofNullable(stayOutReturnTimeValue); }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "stayOutReturnDistance" })]
		public override Optional stayOutReturnDistance() { return Optional.ofNullable(stayOutReturnDistanceValue); }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "stayOutCycleDefinition" })]
		public override Optional stayOutCycleDefinition() { return Optional.ofNullable(stayOutCycleDefinitionValue); }

		// The alternate destination uses the same Position type as the required start position,
		// but unlike that one it may be absent.
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "alternateDestination" })]
		public override Optional alternateDestination() { return Optional.ofNullable(alternateDestinationValue); }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "startReductionTimeDefinition" })]
		public override Optional startReductionTimeDefinition() { return Optional.ofNullable(startReductionTimeDefinitionValue); }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "startReductionTimePillarDefinition" })]
		public override Optional startReductionTimePillarDefinition() { return Optional.ofNullable(startReductionTimePillarDefinitionValue); }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "startReductionTimeIncludeDefinition" })]
		public override Optional startReductionTimeIncludeDefinition() { return Optional.ofNullable(startReductionTimeIncludeDefinitionValue); }

		// The distance limits for the first and last node are stored as Quantity, like
		// maxDistance. The time limits that follow are Durations written as strings.
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "maxDrivingDistanceFirstNode" })]
		public override Optional maxDrivingDistanceFirstNode() { return Optional.ofNullable(maxDrivingDistanceFirstNodeValue); }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "maxDrivingDistanceLastNode" })]
		public override Optional maxDrivingDistanceLastNode() { return Optional.ofNullable(maxDrivingDistanceLastNodeValue); }

		[global::com.fasterxml.jackson.annotation.JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "maxDrivingTimeFirstNode" })]
		public override Optional maxDrivingTimeFirstNode() { return Optional.ofNullable(maxDrivingTimeFirstNodeValue); }

		[global::com.fasterxml.jackson.annotation.JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "maxDrivingTimeLastNode" })]
		public override Optional maxDrivingTimeLastNode() { return Optional.ofNullable(maxDrivingTimeLastNodeValue); }

		// The depot is exposed through the IResourceDepot interface type as given to the builder.
		// Equality and hashing delegate to that object's own equals and hashCode.
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "resourceDepot" })]
		public override Optional resourceDepot() { return Optional.ofNullable(resourceDepotValue); }

		// Gives an empty Optional when no factor was set, and otherwise the boxed Double that was
		// passed in.
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "averageCO2EmissionFactor" })]
		public override Optional averageCO2EmissionFactor() { return Optional.ofNullable(averageCO2EmissionFactorValue); }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "locationId" })]
		public override Optional locationId() { return Optional.ofNullable(locationIdValue); }

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "constraintAliasId" })]
		public override Optional constraintAliasId() { return Optional.ofNullable(constraintAliasIdValue); }

		// locationId, constraintAliasId and extraInfo are free strings. No format is checked here,
		// so an empty string is stored like any other.
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "extraInfo" })]
		public override Optional extraInfo() { return Optional.ofNullable(extraInfoValue); }


		// Each call returns a fresh builder with all five required bits still set and every list
		// empty. Nothing is shared between builders.
		public static Builder builder()
		{
			return new Builder();
		}

		// Runs the base-class check() on a fully built instance and returns that same instance.
		// Anything check() throws passes out of build(), so the caller gets no instance at all.
		private static Resource validate(Resource instance)
		{
			instance.check();
			return instance;
		}

		// Reference equality is a shortcut. Because the class is sealed, the type test accepts
		// only other Resource instances, and then every attribute is compared.
		public override bool equals([global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] object another)
		{
			if (this == another)
			{
				return true;
			}
			if (!(another is Resource))
			{
				return false;
			}
			Resource other = (Resource)another;
			// Objects.equals is null-safe, so two instances that both lack an optional attribute
			// compare equal on it. Lists compare element by element in order. Any attribute added
			// to the class must also be added here and in hashCode, or equal objects could hash
			// differently.
			return Objects.equals(idValue, other.idValue)
				&& Objects.equals(typeValue, other.typeValue)
				&& Objects.equals(positionValue, other.positionValue)
				&& Objects.equals(maxTimeValue, other.maxTimeValue)
				&& Objects.equals(maxDistanceValue, other.maxDistanceValue)
				&& Objects.equals(workingHoursValue, other.workingHoursValue)
				&& Objects.equals(qualificationsValue, other.qualificationsValue)
				&& Objects.equals(capacityValue, other.capacityValue)
				&& Objects.equals(initialLoadValue, other.initialLoadValue)
				&& Objects.equals(minimalDegratedCapacityValue, other.minimalDegratedCapacityValue)
				&& Objects.equals(capacityDegradationPerStopValue, other.capacityDegradationPerStopValue)
				&& Objects.equals(constraintsValue, other.constraintsValue)
				&& Objects.equals(flexTimeValue, other.flexTimeValue)
				&& Objects.equals(postFlexTimeValue, other.postFlexTimeValue)
				&& postFlexTimeOnlyOnOvertimeValue == other.postFlexTimeOnlyOnOvertimeValue
				&& Objects.equals(maxPillarAfterHoursTimeValue, other.maxPillarAfterHoursTimeValue)
				&& Objects.equals(stayOutDefinitionValue, other.stayOutDefinitionValue)
				&& Objects.equals(stayOutReturnTimeValue, other.stayOutReturnTimeValue)
				&& Objects.equals(stayOutReturnDistanceValue, other.stayOutReturnDistanceValue)
				&& Objects.equals(stayOutCycleDefinitionValue, other.stayOutCycleDefinitionValue)
				&& Objects.equals(alternateDestinationValue, other.alternateDestinationValue)
				&& Objects.equals(startReductionTimeDefinitionValue, other.startReductionTimeDefinitionValue)
				&& Objects.equals(startReductionTimePillarDefinitionValue, other.startReductionTimePillarDefinitionValue)
				&& Objects.equals(startReductionTimeIncludeDefinitionValue, other.startReductionTimeIncludeDefinitionValue)
				&& Objects.equals(maxDrivingDistanceFirstNodeValue, other.maxDrivingDistanceFirstNodeValue)
				&& Objects.equals(maxDrivingDistanceLastNodeValue, other.maxDrivingDistanceLastNodeValue)
				&& Objects.equals(maxDrivingTimeFirstNodeValue, other.maxDrivingTimeFirstNodeValue)
				&& Objects.equals(maxDrivingTimeLastNodeValue, other.maxDrivingTimeLastNodeValue)
				&& Objects.equals(resourceDepotValue, other.resourceDepotValue)
				&& Objects.equals(averageCO2EmissionFactorValue, other.averageCO2EmissionFactorValue)
				&& Objects.equals(locationIdValue, other.locationIdValue)
				&& Objects.equals(constraintAliasIdValue, other.constraintAliasIdValue)
				&& Objects.equals(extraInfoValue, other.extraInfoValue);
		}

		// h = h * 33 + attribute hash over all attributes, starting at 5381.
		public override int hashCode()
		{
			// Each step computes h + h*32 + x, which is h*33 + x. For the first attribute this
			// gives 5381*33 + hash(id) = 177573 + hash(id). A null attribute adds 0, because
			// Objects.hashCode(null) is 0.
			int h = 5381;
			h += (h << 5) + Objects.hashCode(idValue);
			h += (h << 5) + Objects.hashCode(typeValue);
			h += (h << 5) + Objects.hashCode(positionValue);
			h += (h << 5) + Objects.hashCode(maxTimeValue);
			h += (h << 5) + Objects.hashCode(maxDistanceValue);
			h += (h << 5) + Objects.hashCode(workingHoursValue);
			h += (h << 5) + Objects.hashCode(qualificationsValue);
			h += (h << 5) + Objects.hashCode(capacityValue);
			h += (h << 5) + Objects.hashCode(initialLoadValue);
			h += (h << 5) + Objects.hashCode(minimalDegratedCapacityValue);
			h += (h << 5) + Objects.hashCode(capacityDegradationPerStopValue);
			h += (h << 5) + Objects.hashCode(constraintsValue);
			h += (h << 5) + Objects.hashCode(flexTimeValue);
			h += (h << 5) + Objects.hashCode(postFlexTimeValue);
			// The flag is a primitive, so it is hashed with Boolean.hashCode, which is 1231 for
			// true and 1237 for false. That keeps the two values apart in the sum.
			h += (h << 5) + java.lang.Boolean.hashCode(postFlexTimeOnlyOnOvertimeValue);
			h += (h << 5) + Objects.hashCode(maxPillarAfterHoursTimeValue);
			h += (h << 5) + Objects.hashCode(stayOutDefinitionValue);
			h += (h << 5) + Objects.hashCode(stayOutReturnTimeValue);
			h += (h << 5) + Objects.hashCode(stayOutReturnDistanceValue);
			h += (h << 5) + Objects.hashCode(stayOutCycleDefinitionValue);
			h += (h << 5) + Objects.hashCode(alternateDestinationValue);
			h += (h << 5) + Objects.hashCode(startReductionTimeDefinitionValue);
			h += (h << 5) + Objects.hashCode(startReductionTimePillarDefinitionValue);
			h += (h << 5) + Objects.hashCode(startReductionTimeIncludeDefinitionValue);
			h += (h << 5) + Objects.hashCode(maxDrivingDistanceFirstNodeValue);
			h += (h << 5) + Objects.hashCode(maxDrivingDistanceLastNodeValue);
			h += (h << 5) + Objects.hashCode(maxDrivingTimeFirstNodeValue);
			h += (h << 5) + Objects.hashCode(maxDrivingTimeLastNodeValue);
			h += (h << 5) + Objects.hashCode(resourceDepotValue);
			h += (h << 5) + Objects.hashCode(averageCO2EmissionFactorValue);
			h += (h << 5) + Objects.hashCode(locationIdValue);
			h += (h << 5) + Objects.hashCode(constraintAliasIdValue);
			h += (h << 5) + Objects.hashCode(extraInfoValue);
			// Equal instances always give equal results, because this method and equals read the
			// same 33 fields in the same order.
			return h;
		}

		public override string toString()
		{
			// omitNullValues drops every optional attribute that is null. Lists are never null, so
			// they always appear, empty ones as []. The boolean flag is boxed and always appears.
			// The output has the form Resource{id=..., type=..., ...}.
			return MoreObjects.toStringHelper("Resource").omitNullValues().add("id", (object)idValue).add("type", (object)typeValue).add("position", (object)positionValue).add("maxTime", (object)maxTimeValue).add("maxDistance", (object)maxDistanceValue).add("workingHours", (object)workingHoursValue).add("qualifications", (object)qualificationsValue).add("capacity", (object)capacityValue).add("initialLoad", (object)initialLoadValue).add("minimalDegratedCapacity", (object)minimalDegratedCapacityValue).add("capacityDegradationPerStop", (object)capacityDegradationPerStopValue).add("constraints", (object)constraintsValue).add("flexTime", (object)flexTimeValue).add("postFlexTime", (object)postFlexTimeValue).add("postFlexTimeOnlyOnOvertime", postFlexTimeOnlyOnOvertimeValue).add("maxPillarAfterHoursTime", (object)maxPillarAfterHoursTimeValue).add("stayOutDefinition", (object)stayOutDefinitionValue).add("stayOutReturnTime", (object)stayOutReturnTimeValue).add("stayOutReturnDistance", (object)stayOutReturnDistanceValue).add("stayOutCycleDefinition", (object)stayOutCycleDefinitionValue).add("alternateDestination", (object)alternateDestinationValue).add("startReductionTimeDefinition", (object)startReductionTimeDefinitionValue).add("startReductionTimePillarDefinition", (object)startReductionTimePillarDefinitionValue).add("startReductionTimeIncludeDefinition", (object)startReductionTimeIncludeDefinitionValue).add("maxDrivingDistanceFirstNode", (object)maxDrivingDistanceFirstNodeValue).add("maxDrivingDistanceLastNode", (object)maxDrivingDistanceLastNodeValue).add("maxDrivingTimeFirstNode", (object)maxDrivingTimeFirstNodeValue).add("maxDrivingTimeLastNode", (object)maxDrivingTimeLastNodeValue).add("resourceDepot", (object)resourceDepotValue).add("averageCO2EmissionFactor", (object)averageCO2EmissionFactorValue).add("locationId", (object)locationIdValue).add("constraintAliasId", (object)constraintAliasIdValue).add("extraInfo", (object)extraInfoValue).toString();
		}

		// DELEGATING mode makes Jackson first bind the whole JSON object to a Json holder and then
		// pass that holder to this method. The method turns the holder into a Resource.
		[global::com.fasterxml.jackson.annotation.JsonCreator(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonCreator;", "mode", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonCreator+Mode, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "DELEGATING" } })]
		internal static Resource fromJson(Json json)
		{
			// Only the properties present in the JSON reached the builder, so missing required ones fail
			// in build() and missing optional ones keep their defaults.
			return json.builder.build();
		}

		// The Builder is mutable and collects values in any order. Only build() checks for
		// completeness, so setters can be called repeatedly, and the last value wins.
		public sealed class Builder : java.lang.Object
		{
			// One bit per required attribute still missing.
			private long initBits = 0x1fL;
			/// <summary>
			/// The five required attributes map to bits of initBits: id is 0x1, type 0x2, position
			/// 0x4, maxTime 0x8 and maxDistance 0x10. Together they make the starting value 0x1f.
			/// </summary>
			internal string idValue;
			internal ResourceType typeValue;
			internal Position positionValue;
			internal Duration maxTimeValue;
			internal Quantity maxDistanceValue;
			/// <summary>
			/// The list builders start empty. Every addAll call appends to them and never replaces
			/// what is there, so adding the same collection twice doubles its elements.
			/// </summary>
			internal ImmutableList.Builder workingHoursValue = ImmutableList.builder();
			internal ImmutableList.Builder qualificationsValue = ImmutableList.builder();
			internal ImmutableList.Builder capacityValue = ImmutableList.builder();
			internal ImmutableList.Builder initialLoadValue = ImmutableList.builder();
			internal ImmutableList.Builder minimalDegratedCapacityValue = ImmutableList.builder();
			internal ImmutableList.Builder capacityDegradationPerStopValue = ImmutableList.builder();
			internal ImmutableList.Builder constraintsValue = ImmutableList.builder();
			internal Duration flexTimeValue;
			internal Duration postFlexTimeValue;
			/// <summary>
			/// The value and its IsSet flag are written together by the setter. The constructor
			/// reads the flag to decide between this value and the base default.
			/// </summary>
			internal bool postFlexTimeOnlyOnOvertimeValue;
			internal bool postFlexTimeOnlyOnOvertimeIsSet;
			/// <summary>
			/// The remaining optional values start as null, meaning absent. Each one has two
			/// setters: a direct one that rejects null and an Optional one that can clear the
			/// value.
			/// </summary>
			internal Duration maxPillarAfterHoursTimeValue;
			internal StayOutDefinition stayOutDefinitionValue;
			internal Duration stayOutReturnTimeValue;
			internal Quantity stayOutReturnDistanceValue;
			internal StayOutCycleDefinition stayOutCycleDefinitionValue;
			internal Position alternateDestinationValue;
			internal StartReductionTimeDefinition startReductionTimeDefinitionValue;
			internal StartReductionTimePillarDefinition startReductionTimePillarDefinitionValue;
			internal StartReductionTimeIncludeDefinition startReductionTimeIncludeDefinitionValue;
			internal Quantity maxDrivingDistanceFirstNodeValue;
			internal Quantity maxDrivingDistanceLastNodeValue;
			internal Duration maxDrivingTimeFirstNodeValue;
			internal Duration maxDrivingTimeLastNodeValue;
			internal IResourceDepot resourceDepotValue;
			internal java.lang.Double averageCO2EmissionFactorValue;
			internal string locationIdValue;
			internal string constraintAliasIdValue;
			internal string extraInfoValue;

			internal Builder()
			{
			}

			/// <summary>
			/// Each required setter throws, naming the attribute, when passed null, and clears its
			/// own bit. For example, after id and type are set, initBits is 0x1f &amp; ~0x1 &amp;
			/// ~0x2 = 0x1c. Setting id again overwrites the value and leaves the bit cleared.
			/// </summary>
			public Builder id(string id) { idValue = (string)Objects.requireNonNull(id, "id"); initBits &= ~0x1L; return this; }
			public Builder type(ResourceType type) { typeValue = (ResourceType)Objects.requireNonNull(type, "type"); initBits &= ~0x2L; return this; }
			public Builder position(Position position) { positionValue = (Position)Objects.requireNonNull(position, "position"); initBits &= ~0x4L; return this; }
			public Builder maxTime(Duration maxTime) { maxTimeValue = (Duration)Objects.requireNonNull(maxTime, "maxTime"); initBits &= ~0x8L; return this; }
			public Builder maxDistance(Quantity maxDistance) { maxDistanceValue = (Quantity)Objects.requireNonNull(maxDistance, "maxDistance"); initBits &= ~0x10L; return this; }
			/// <summary>
			/// A null element in the iterable makes Guava's builder throw. Elements added before
			/// the failing one may already be in the list builder.
			/// </summary>
			[Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/WorkingHours;>;)Lcom/draravan/jopt/config/types/Resource$Builder;")] public Builder addAllWorkingHours(Iterable elements) { workingHoursValue.addAll(elements); return this; }
			[Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/Qualification;>;)Lcom/draravan/jopt/config/types/Resource$Builder;")] public Builder addAllQualifications(Iterable elements) { qualificationsValue.addAll(elements); return this; }
			[Signature("(Ljava/lang/Iterable<+Ljava/lang/Double;>;)Lcom/draravan/jopt/config/types/Resource$Builder;")] public Builder addAllCapacity(Iterable elements) { capacityValue.addAll(elements); return this; }
			[Signature("(Ljava/lang/Iterable<+Ljava/lang/Double;>;)Lcom/draravan/jopt/config/types/Resource$Builder;")] public Builder addAllInitialLoad(Iterable elements) { initialLoadValue.addAll(elements); return this; }
			[Signature("(Ljava/lang/Iterable<+Ljava/lang/Double;>;)Lcom/draravan/jopt/config/types/Resource$Builder;")] public Builder addAllMinimalDegratedCapacity(Iterable elements) { minimalDegratedCapacityValue.addAll(elements); return this; }
			[Signature("(Ljava/lang/Iterable<+Ljava/lang/Double;>;)Lcom/draravan/jopt/config/types/Resource$Builder;")] public Builder addAllCapacityDegradationPerStop(Iterable elements) { capacityDegradationPerStopValue.addAll(elements); return this; }
			[Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/Constraint;>;)Lcom/draravan/jopt/config/types/Resource$Builder;")] public Builder addAllConstraints(Iterable elements) { constraintsValue.addAll(elements); return this; }
			/// <summary>
			/// The direct setter can only give a value. To remove a value already set, use the
			/// Optional overload with an empty Optional.
			/// </summary>
			public Builder flexTime(Duration flexTime) { flexTimeValue = (Duration)Objects.requireNonNull(flexTime, "flexTime"); return this; }
			/// <summary>
			/// orElse(null) stores null for an empty Optional and so clears any earlier value. The
			/// Optional argument itself must not be null, because orElse is called on it. All the
			/// Optional overloads below work the same way.
			/// </summary>
			[Signature("(Ljava/util/Optional<+Ljava/time/Duration;>;)Lcom/draravan/jopt/config/types/Resource$Builder;")] public Builder flexTime(Optional flexTime) { flexTimeValue = (Duration)flexTime.orElse(null); return this; }
			public Builder postFlexTime(Duration postFlexTime) { postFlexTimeValue = (Duration)Objects.requireNonNull(postFlexTime, "postFlexTime"); return this; }
			[Signature("(Ljava/util/Optional<+Ljava/time/Duration;>;)Lcom/draravan/jopt/config/types/Resource$Builder;")] public Builder postFlexTime(Optional postFlexTime) { postFlexTimeValue = (Duration)postFlexTime.orElse(null); return this; }
			/// <summary>
			/// Records that the flag was given explicitly, so that false passed here is kept
			/// instead of being replaced by the base-class default.
			/// </summary>
			public Builder postFlexTimeOnlyOnOvertime(bool postFlexTimeOnlyOnOvertime) { postFlexTimeOnlyOnOvertimeValue = postFlexTimeOnlyOnOvertime; postFlexTimeOnlyOnOvertimeIsSet = true; return this; }
			public Builder maxPillarAfterHoursTime(Duration maxPillarAfterHoursTime) { maxPillarAfterHoursTimeValue = (Duration)Objects.requireNonNull(maxPillarAfterHoursTime, "maxPillarAfterHoursTime"); return this; }
			[Signature("(Ljava/util/Optional<+Ljava/time/Duration;>;)Lcom/draravan/jopt/config/types/Resource$Builder;")] public Builder maxPillarAfterHoursTime(Optional maxPillarAfterHoursTime) { maxPillarAfterHoursTimeValue = (Duration)maxPillarAfterHoursTime.orElse(null); return this; }
			public Builder stayOutDefinition(StayOutDefinition stayOutDefinition) { stayOutDefinitionValue = (StayOutDefinition)Objects.requireNonNull(stayOutDefinition, "stayOutDefinition"); return this; }
			[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/StayOutDefinition;>;)Lcom/draravan/jopt/config/types/Resource$Builder;")] public Builder stayOutDefinition(Optional stayOutDefinition) { stayOutDefinitionValue = (StayOutDefinition)stayOutDefinition.orElse(null); return this; }
			public Builder stayOutReturnTime(Duration stayOutReturnTime) { stayOutReturnTimeValue = (Duration)Objects.requireNonNull(stayOutReturnTime, "stayOutReturnTime"); return this; }
			[Signature("(Ljava/util/Optional<+Ljava/time/Duration;>;)Lcom/draravan/jopt/config/types/Resource$Builder;")] public Builder stayOutReturnTime(Optional stayOutReturnTime) { stayOutReturnTimeValue = (Duration)stayOutReturnTime.orElse(null); return this; }
			public Builder stayOutReturnDistance(Quantity stayOutReturnDistance) { stayOutReturnDistanceValue = (Quantity)Objects.requireNonNull(stayOutReturnDistance, "stayOutReturnDistance"); return this; }
			[Signature("(Ljava/util/Optional<+Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;)Lcom/draravan/jopt/config/types/Resource$Builder;")] public Builder stayOutReturnDistance(Optional stayOutReturnDistance) { stayOutReturnDistanceValue = (Quantity)stayOutReturnDistance.orElse(null); return this; }
			public Builder stayOutCycleDefinition(StayOutCycleDefinition stayOutCycleDefinition) { stayOutCycleDefinitionValue = (StayOutCycleDefinition)Objects.requireNonNull(stayOutCycleDefinition, "stayOutCycleDefinition"); return this; }
			[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/StayOutCycleDefinition;>;)Lcom/draravan/jopt/config/types/Resource$Builder;")] public Builder stayOutCycleDefinition(Optional stayOutCycleDefinition) { stayOutCycleDefinitionValue = (StayOutCycleDefinition)stayOutCycleDefinition.orElse(null); return this; }
			public Builder alternateDestination(Position alternateDestination) { alternateDestinationValue = (Position)Objects.requireNonNull(alternateDestination, "alternateDestination"); return this; }
			[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/Position;>;)Lcom/draravan/jopt/config/types/Resource$Builder;")] public Builder alternateDestination(Optional alternateDestination) { alternateDestinationValue = (Position)alternateDestination.orElse(null); return this; }
			public Builder startReductionTimeDefinition(StartReductionTimeDefinition startReductionTimeDefinition) { startReductionTimeDefinitionValue = (StartReductionTimeDefinition)Objects.requireNonNull(startReductionTimeDefinition, "startReductionTimeDefinition"); return this; }
			[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/StartReductionTimeDefinition;>;)Lcom/draravan/jopt/config/types/Resource$Builder;")] public Builder startReductionTimeDefinition(Optional startReductionTimeDefinition) { startReductionTimeDefinitionValue = (StartReductionTimeDefinition)startReductionTimeDefinition.orElse(null); return this; }
			public Builder startReductionTimePillarDefinition(StartReductionTimePillarDefinition startReductionTimePillarDefinition) { startReductionTimePillarDefinitionValue = (StartReductionTimePillarDefinition)Objects.requireNonNull(startReductionTimePillarDefinition, "startReductionTimePillarDefinition"); return this; }
			[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/StartReductionTimePillarDefinition;>;)Lcom/draravan/jopt/config/types/Resource$Builder;")] public Builder startReductionTimePillarDefinition(Optional startReductionTimePillarDefinition) { startReductionTimePillarDefinitionValue = (StartReductionTimePillarDefinition)startReductionTimePillarDefinition.orElse(null); return this; }
			public Builder startReductionTimeIncludeDefinition(StartReductionTimeIncludeDefinition startReductionTimeIncludeDefinition) { startReductionTimeIncludeDefinitionValue = (StartReductionTimeIncludeDefinition)Objects.requireNonNull(startReductionTimeIncludeDefinition, "startReductionTimeIncludeDefinition"); return this; }
			[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/StartReductionTimeIncludeDefinition;>;)Lcom/draravan/jopt/config/types/Resource$Builder;")] public Builder startReductionTimeIncludeDefinition(Optional startReductionTimeIncludeDefinition) { startReductionTimeIncludeDefinitionValue = (StartReductionTimeIncludeDefinition)startReductionTimeIncludeDefinition.orElse(null); return this; }
			public Builder maxDrivingDistanceFirstNode(Quantity maxDrivingDistanceFirstNode) { maxDrivingDistanceFirstNodeValue = (Quantity)Objects.requireNonNull(maxDrivingDistanceFirstNode, "maxDrivingDistanceFirstNode"); return this; }
			[Signature("(Ljava/util/Optional<+Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;)Lcom/draravan/jopt/config/types/Resource$Builder;")] public Builder maxDrivingDistanceFirstNode(Optional maxDrivingDistanceFirstNode) { maxDrivingDistanceFirstNodeValue = (Quantity)maxDrivingDistanceFirstNode.orElse(null); return this; }
			public Builder maxDrivingDistanceLastNode(Quantity maxDrivingDistanceLastNode) { maxDrivingDistanceLastNodeValue = (Quantity)Objects.requireNonNull(maxDrivingDistanceLastNode, "maxDrivingDistanceLastNode"); return this; }
			[Signature("(Ljava/util/Optional<+Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;)Lcom/draravan/jopt/config/types/Resource$Builder;")] public Builder maxDrivingDistanceLastNode(Optional maxDrivingDistanceLastNode) { maxDrivingDistanceLastNodeValue = (Quantity)maxDrivingDistanceLastNode.orElse(null); return this; }
			public Builder maxDrivingTimeFirstNode(Duration maxDrivingTimeFirstNode) { maxDrivingTimeFirstNodeValue = (Duration)Objects.requireNonNull(maxDrivingTimeFirstNode, "maxDrivingTimeFirstNode"); return this; }
			[Signature("(Ljava/util/Optional<+Ljava/time/Duration;>;)Lcom/draravan/jopt/config/types/Resource$Builder;")] public Builder maxDrivingTimeFirstNode(Optional maxDrivingTimeFirstNode) { maxDrivingTimeFirstNodeValue = (Duration)maxDrivingTimeFirstNode.orElse(null); return this; }
			public Builder maxDrivingTimeLastNode(Duration maxDrivingTimeLastNode) { maxDrivingTimeLastNodeValue = (Duration)Objects.requireNonNull(maxDrivingTimeLastNode, "maxDrivingTimeLastNode"); return this; }
			[Signature("(Ljava/util/Optional<+Ljava/time/Duration;>;)Lcom/draravan/jopt/config/types/Resource$Builder;")] public Builder maxDrivingTimeLastNode(Optional maxDrivingTimeLastNode) { maxDrivingTimeLastNodeValue = (Duration)maxDrivingTimeLastNode.orElse(null); return this; }
			public Builder resourceDepot(IResourceDepot resourceDepot) { resourceDepotValue = (IResourceDepot)Objects.requireNonNull(resourceDepot, "resourceDepot"); return this; }
			[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/member/unit/pnd/depot/resource/IResourceDepot;>;)Lcom/draravan/jopt/config/types/Resource$Builder;")] public Builder resourceDepot(Optional resourceDepot) { resourceDepotValue = (IResourceDepot)resourceDepot.orElse(null); return this; }
			/// <summary>
			/// Takes the boxed Double, so a primitive argument is boxed. A null reference is
			/// rejected the same way as for the other direct setters.
			/// </summary>
			public Builder averageCO2EmissionFactor(java.lang.Double averageCO2EmissionFactor) { averageCO2EmissionFactorValue = (java.lang.Double)Objects.requireNonNull(averageCO2EmissionFactor, "averageCO2EmissionFactor"); return this; }
			[Signature("(Ljava/util/Optional<+Ljava/lang/Double;>;)Lcom/draravan/jopt/config/types/Resource$Builder;")] public Builder averageCO2EmissionFactor(Optional averageCO2EmissionFactor) { averageCO2EmissionFactorValue = (java.lang.Double)averageCO2EmissionFactor.orElse(null); return this; }
			public Builder locationId(string locationId) { locationIdValue = (string)Objects.requireNonNull(locationId, "locationId"); return this; }
			[Signature("(Ljava/util/Optional<+Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/Resource$Builder;")] public Builder locationId(Optional locationId) { locationIdValue = (string)locationId.orElse(null); return this; }
			public Builder constraintAliasId(string constraintAliasId) { constraintAliasIdValue = (string)Objects.requireNonNull(constraintAliasId, "constraintAliasId"); return this; }
			[Signature("(Ljava/util/Optional<+Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/Resource$Builder;")] public Builder constraintAliasId(Optional constraintAliasId) { constraintAliasIdValue = (string)constraintAliasId.orElse(null); return this; }
			public Builder extraInfo(string extraInfo) { extraInfoValue = (string)Objects.requireNonNull(extraInfo, "extraInfo"); return this; }
			[Signature("(Ljava/util/Optional<+Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/Resource$Builder;")] public Builder extraInfo(Optional extraInfo) { extraInfoValue = (string)extraInfo.orElse(null); return this; }

			/// <summary>
			/// initBits reaches 0 only after all five required setters have run at least once. The
			/// optional attributes and the lists don't take part in this test.
			/// </summary>
			public Resource build()
			{
				if (initBits != 0L)
				{
					// The missing names are collected in bit order. For example, with only id and
					// position set, initBits is 0x1a, and the message ends with [type, maxTime,
					// maxDistance].
					java.util.ArrayList missing = new java.util.ArrayList();
					if ((initBits & 0x1L) != 0L) missing.add("id");
					if ((initBits & 0x2L) != 0L) missing.add("type");
					if ((initBits & 0x4L) != 0L) missing.add("position");
					if ((initBits & 0x8L) != 0L) missing.add("maxTime");
					if ((initBits & 0x10L) != 0L) missing.add("maxDistance");
					// The exception is thrown before any Resource exists, so a failed build leaves
					// no partial object, and the builder keeps its values for another try.
					throw new java.lang.IllegalStateException("Cannot build Resource, some of required attributes are not set " + missing);
				}
				// Construction comes before validation, so check() sees the resolved defaults and
				// the immutable lists. The builder is not reset, so calling build() again makes
				// another equal but separate instance.
				return validate(new Resource(this));
			}
		}

		/// <summary>
		/// Holder that Jackson fills through the setters; each value goes straight into a builder.
		/// </summary>
		internal sealed class Json : java.lang.Object
		{
			/// <summary>
			/// Each Json holder owns a single builder. Every setter forwards straight to it, and
			/// fromJson finishes the builder, so the holder itself never stores values.
			/// </summary>
			internal readonly Builder builder = new Builder();

			/// <summary>
			/// If Jackson hands null to one of the required setters, requireNonNull in the builder
			/// throws, and deserialization fails at that property.
			/// </summary>
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "id" })]
			public void setId(string value) { builder.id(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "type" })]
			public void setType(ResourceType value) { builder.type(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "position" })]
			public void setPosition(Position value) { builder.position(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "maxTime" })]
			[global::com.fasterxml.jackson.annotation.JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
			public void setMaxTime(Duration value) { builder.maxTime(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "maxDistance" })]
			public void setMaxDistance(Quantity value) { builder.maxDistance(value); }
			/// <summary>
			/// JSON lists reach the builder through addAll. A null list or a null element inside it
			/// therefore fails in Guava's builder.
			/// </summary>
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "workingHours" })]
			[Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/WorkingHours;>;)V")]
			public void setWorkingHours(List value) { builder.addAllWorkingHours(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "qualifications" })]
			[Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/Qualification;>;)V")]
			public void setQualifications(List value) { builder.addAllQualifications(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "capacity" })]
			[Signature("(Ljava/util/List<Ljava/lang/Double;>;)V")]
			public void setCapacity(List value) { builder.addAllCapacity(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "initialLoad" })]
			[Signature("(Ljava/util/List<Ljava/lang/Double;>;)V")]
			public void setInitialLoad(List value) { builder.addAllInitialLoad(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "minimalDegratedCapacity" })]
			[Signature("(Ljava/util/List<Ljava/lang/Double;>;)V")]
			public void setMinimalDegratedCapacity(List value) { builder.addAllMinimalDegratedCapacity(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "capacityDegradationPerStop" })]
			[Signature("(Ljava/util/List<Ljava/lang/Double;>;)V")]
			public void setCapacityDegradationPerStop(List value) { builder.addAllCapacityDegradationPerStop(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "constraints" })]
			[Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/Constraint;>;)V")]
			public void setConstraints(List value) { builder.addAllConstraints(value); }
			/// <summary>
			/// Optional-typed setters forward to the builder's Optional overloads, so an empty
			/// Optional leaves the attribute null, and fromJson then produces an empty value.
			/// </summary>
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "flexTime" })]
			[Signature("(Ljava/util/Optional<Ljava/time/Duration;>;)V")]
			public void setFlexTime(Optional value) { builder.flexTime(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "postFlexTime" })]
			[Signature("(Ljava/util/Optional<Ljava/time/Duration;>;)V")]
			public void setPostFlexTime(Optional value) { builder.postFlexTime(value); }
			/// <summary>
			/// Going through the builder's setter marks the flag as set, so an explicit false in
			/// the JSON is kept. An absent key leaves the base default in place.
			/// </summary>
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "postFlexTimeOnlyOnOvertime" })]
			public void setPostFlexTimeOnlyOnOvertime(bool value) { builder.postFlexTimeOnlyOnOvertime(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "maxPillarAfterHoursTime" })]
			[Signature("(Ljava/util/Optional<Ljava/time/Duration;>;)V")]
			public void setMaxPillarAfterHoursTime(Optional value) { builder.maxPillarAfterHoursTime(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "stayOutDefinition" })]
			[Signature("(Ljava/util/Optional<Lcom/draravan/jopt/config/types/StayOutDefinition;>;)V")]
			public void setStayOutDefinition(Optional value) { builder.stayOutDefinition(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "stayOutReturnTime" })]
			[Signature("(Ljava/util/Optional<Ljava/time/Duration;>;)V")]
			public void setStayOutReturnTime(Optional value) { builder.stayOutReturnTime(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "stayOutReturnDistance" })]
			[Signature("(Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;)V")]
			public void setStayOutReturnDistance(Optional value) { builder.stayOutReturnDistance(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "stayOutCycleDefinition" })]
			[Signature("(Ljava/util/Optional<Lcom/draravan/jopt/config/types/StayOutCycleDefinition;>;)V")]
			public void setStayOutCycleDefinition(Optional value) { builder.stayOutCycleDefinition(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "alternateDestination" })]
			[Signature("(Ljava/util/Optional<Lcom/draravan/jopt/config/types/Position;>;)V")]
			public void setAlternateDestination(Optional value) { builder.alternateDestination(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "startReductionTimeDefinition" })]
			[Signature("(Ljava/util/Optional<Lcom/draravan/jopt/config/types/StartReductionTimeDefinition;>;)V")]
			public void setStartReductionTimeDefinition(Optional value) { builder.startReductionTimeDefinition(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "startReductionTimePillarDefinition" })]
			[Signature("(Ljava/util/Optional<Lcom/draravan/jopt/config/types/StartReductionTimePillarDefinition;>;)V")]
			public void setStartReductionTimePillarDefinition(Optional value) { builder.startReductionTimePillarDefinition(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "startReductionTimeIncludeDefinition" })]
			[Signature("(Ljava/util/Optional<Lcom/draravan/jopt/config/types/StartReductionTimeIncludeDefinition;>;)V")]
			public void setStartReductionTimeIncludeDefinition(Optional value) { builder.startReductionTimeIncludeDefinition(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "maxDrivingDistanceFirstNode" })]
			[Signature("(Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;)V")]
			public void setMaxDrivingDistanceFirstNode(Optional value) { builder.maxDrivingDistanceFirstNode(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "maxDrivingDistanceLastNode" })]
			[Signature("(Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;)V")]
			public void setMaxDrivingDistanceLastNode(Optional value) { builder.maxDrivingDistanceLastNode(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "maxDrivingTimeFirstNode" })]
			[Signature("(Ljava/util/Optional<Ljava/time/Duration;>;)V")]
			public void setMaxDrivingTimeFirstNode(Optional value) { builder.maxDrivingTimeFirstNode(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "maxDrivingTimeLastNode" })]
			[Signature("(Ljava/util/Optional<Ljava/time/Duration;>;)V")]
			public void setMaxDrivingTimeLastNode(Optional value) { builder.maxDrivingTimeLastNode(value); }
			/// <summary>
			/// The depot arrives already deserialized into an IResourceDepot, so how its JSON is
			/// read is decided by that type, not here.
			/// </summary>
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "resourceDepot" })]
			[Signature("(Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/depot/resource/IResourceDepot;>;)V")]
			public void setResourceDepot(Optional value) { builder.resourceDepot(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "averageCO2EmissionFactor" })]
			[Signature("(Ljava/util/Optional<Ljava/lang/Double;>;)V")]
			public void setAverageCO2EmissionFactor(Optional value) { builder.averageCO2EmissionFactor(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "locationId" })]
			[Signature("(Ljava/util/Optional<Ljava/lang/String;>;)V")]
			public void setLocationId(Optional value) { builder.locationId(value); }
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "constraintAliasId" })]
			[Signature("(Ljava/util/Optional<Ljava/lang/String;>;)V")]
			public void setConstraintAliasId(Optional value) { builder.constraintAliasId(value); }
			/// <summary>
			/// extraInfo is the last attribute the holder forwards. Any attribute added to Resource
			/// needs a matching setter here, or JSON input can't set it.
			/// </summary>
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "extraInfo" })]
			[Signature("(Ljava/util/Optional<Ljava/lang/String;>;)V")]
			public void setExtraInfo(Optional value) { builder.extraInfo(value); }
		}
	}
}
