/*
 * Holds one route of an optimization result as an immutable value, and provides the ways to
 * create, copy and compare it. A route can be made by a staged, strict Builder, by the of
 * factories, by copyOf, from JSON through the Json holder and fromJson, or from an existing route
 * by the with* methods, which return a changed copy. All of these end in a private constructor
 * followed by validate, except copyOf when it is handed a Route, which it returns as is. Five
 * attributes (isFinalized, isInactive, isLockedDown, the pillar offset map and flags) are either
 * supplied or taken from the base-class implementation, and allElementsIds always comes from the
 * base class. An InitShim resolves these during construction and detects initializer cycles; the
 * results are then cached in readonly fields and the shim is dropped, so later getters read plain
 * fields.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.collect;
using com.google.common.primitives;
using IKVM.Attributes;
using java.lang;
using java.time;
using java.util;

namespace com.draravan.jopt.config.types
{
	[NonNestedInnerClass("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
	[SourceFile(null)]
	[javax.annotation.ParametersAreNonnullByDefaultAttribute(new object[] { (byte)64, "Ljavax/annotation/ParametersAreNonnullByDefault;" })]
	[javax.annotation.CheckReturnValueAttribute(new object[] { (byte)64, "Ljavax/annotation/CheckReturnValue;" })]
	public sealed partial class Route : global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractRoute
	{
		// Returns the derived list of element ids. While a constructor is running, initShim is
		// non-null and the shim answers, computing the value at most once from the base-class
		// implementation. After construction the shim is null and the cached field is returned.
		// JsonIgnore keeps the value out of JSON, so a route read back from JSON gets it
		// recomputed by its own constructor rather than restored.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "allElementsIds" })]
		[JsonIgnoreAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonIgnore;" })]
		public override List allElementsIds()
		{
			// The field is read once into a local so that the null test and the call use the same
			// reference, even if the constructor clears the field in between.
			global::com.draravan.jopt.config.types.Route.InitShim initShim = this.initShim;
			return ((initShim != null) ? initShim.allElementsIds() : this.allElementIdsValue);
		}

		// A plain int read. id is required and has no absent state; the builder and the factories
		// accept any int, including 0 and negative values.
		[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "id" })]
		[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The id is an optimizer provided number identifiying a route.", "name", "id", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "example", "11" })]
		public override int id()
		{
			return this.idValue;
		}

		// Never null: each constructor either builds this list from a Guava list builder or copies
		// it with ImmutableList.copyOf, and the with* methods pass on existing lists or fresh
		// copies. Callers cannot modify the returned list.
		[Signature("()Lcom/google/common/collect/ImmutableList<Ljava/lang/String;>;")]
		[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "optionalOptimizableElementIds" })]
		[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The optionalOptimizableElementIds. The list of optional elements that are part of the route.", "name", "optionalOptimizableElementIds", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
		public override ImmutableList optionalOptimizableElementIds()
		{
			return this.optionalOptimizableElementIdsValue;
		}

		// Never null on a constructed route, because the builder setter, the of factories and
		// withResourceId all reject null with a NullPointerException that names resourceId.
		[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "resourceId" })]
		[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The resourceId of the Visitor owning this route.", "name", "resourceId", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "example", "Alex" })]
		public override string resourceId()
		{
			return this.resourceIdValue;
		}

		// Never null for the same reason as resourceId; the builder, the of factories and
		// withStartTime's copy path all run requireNonNull on it.
		[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "startTime" })]
		[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The startTime of the route. This is usually the start of the workingHours of the Resource. However, when using flextime/reduction-time the starttime can be different from the working hours start.", "name", "startTime", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "example", "2020-03-06T07:00:00Z" })]
		public override Instant startTime()
		{
			return this.startTimeValue;
		}

		// Builds a route from a builder that has already passed checkRequiredAttributes in build,
		// so the required values read here are present. Plain attributes are copied, and the five
		// list builders are frozen into ImmutableLists. Each optional derived attribute is handed
		// to the shim only if the builder marked it as set; anything not set is left for the shim
		// to compute from the base class. The shim values are then read back into readonly fields,
		// with allElementsIds last so that its base computation sees every other field already
		// assigned.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Route(Route.Builder builder)
		{
			// The shim must exist before any derived getter can be reached, because those getters
			// delegate to it for as long as it is non-null.
			this.initShim = new global::com.draravan.jopt.config.types.Route.InitShim(this, null);
			// A full fence, so that the shim assignment is not reordered with the field writes and
			// derived reads that follow.
			System.Threading.Thread.MemoryBarrier();
			this.headerValue = Route.Builder.HeaderOf(builder);
			this.idValue = Route.Builder.IdOf(builder);
			this.resourceIdValue = Route.Builder.ResourceIdOf(builder);
			this.routeTripValue = Route.Builder.RouteTripOf(builder);
			this.startTimeValue = Route.Builder.StartTimeOf(builder);
			this.startElementIdValue = Route.Builder.StartElementIdOf(builder);
			this.startPositionValue = Route.Builder.StartPositionOf(builder);
			this.endElementIdValue = Route.Builder.EndElementIdOf(builder);
			this.endPositionValue = Route.Builder.EndPositionOf(builder);
			// ImmutableList.Builder.build returns an immutable list of whatever the add calls
			// accumulated; a builder that was never added to yields an empty list, so these fields
			// are never null.
			this.optimizableElementIdsValue = Route.Builder.OptimizableBuilderOf(builder).build();
			this.nonOptimizableElementIdsValue = Route.Builder.NonOptimizableBuilderOf(builder).build();
			this.optionalOptimizableElementIdsValue = Route.Builder.OptionalOptimizableBuilderOf(builder).build();
			this.pillarElementIdsValue = Route.Builder.PillarBuilderOf(builder).build();
			this.elementDetailsValue = Route.Builder.ElementDetailsBuilderOf(builder).build();
			this.additionalRouteStartOffsetValue = Route.Builder.AdditionalOffsetOf(builder);
			// The set tests read optBits in the builder. For example, if only isInactive(true) was
			// called, bit 32 is set, so only isInactive is pushed. isFinalized and isLockedDown
			// stay at stage 0 and get their values from the base class when they are read below.
			if (Route.Builder.FinalizedSetOf(builder))
			{
				this.initShim.isFinalized(Route.Builder.FinalizedValueOf(builder));
			}
			if (Route.Builder.InactiveSetOf(builder))
			{
				this.initShim.isInactive(Route.Builder.InactiveValueOf(builder));
			}
			if (Route.Builder.LockedDownSetOf(builder))
			{
				this.initShim.isLockedDown(Route.Builder.LockedDownValueOf(builder));
			}
			if (Route.Builder.PillarOffsetMapSetOf(builder))
			{
				// The map reference is pushed as the builder holds it, without a copy; the builder
				// setter has already rejected null.
				this.initShim.pillarLatestEffectiveArrivalOffsetMap(Route.Builder.PillarOffsetMapOf(builder));
			}
			if (Route.Builder.FlagsSetOf(builder))
			{
				this.initShim.flags(Route.Builder.FlagsOf(builder));
			}
			// Each read through the shim either returns the value pushed above (stage 1) or runs
			// the base-class implementation once (stage 0, then 255, then 1). If a base
			// implementation reads another derived attribute, that call goes through the public
			// getter, lands in the shim again, and a read of an attribute that is still being
			// computed throws the cycle error.
			this.isFinalizedValue = this.initShim.isFinalized();
			this.isInactiveValue = this.initShim.isInactive();
			this.isLockedDownValue = this.initShim.isLockedDown();
			this.pillarOffsetMapValue = this.initShim.pillarLatestEffectiveArrivalOffsetMap();
			this.flagsValue = this.initShim.flags();
			// allElementsIds is resolved last and is never pushed from outside, so it always
			// reflects the base-class computation over the final state of the other fields.
			this.allElementIdsValue = this.initShim.allElementsIds();
			// Clearing the shim switches every derived getter to the cached fields for the rest of
			// the object's life; the shim and its reference back to this route are no longer
			// reachable from it.
			this.initShim = null;
			// Keeps the cached-field stores from being reordered after the store that clears
			// initShim.
			System.Threading.Thread.MemoryBarrier();
		}

		// Full-value constructor used by the with* methods to copy a route with one attribute
		// replaced. Arguments are stored as given, with no null checks and no list copying; each
		// with* method either passes the existing route's values or checks and copies the one
		// value it changes. All five optional derived attributes are always pushed into the shim,
		// so a copy keeps the source route's values instead of recomputing them, while
		// allElementsIds is still recomputed from the base class for the new set of fields.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/config/types/RouteHeader;ILjava/lang/String;Lcom/draravan/jopt/config/types/RouteTrip;Ljava/time/Instant;Ljava/lang/String;Lcom/draravan/jopt/config/types/Position;Ljava/lang/String;Lcom/draravan/jopt/config/types/Position;Lcom/google/common/collect/ImmutableList<Ljava/lang/String;>;Lcom/google/common/collect/ImmutableList<Ljava/lang/String;>;Lcom/google/common/collect/ImmutableList<Ljava/lang/String;>;Lcom/google/common/collect/ImmutableList<Ljava/lang/String;>;Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/RouteElementDetail;>;ZZZLjava/util/Map<Ljava/lang/String;Ljava/lang/Long;>;Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/LogicEntityRouteFlag;>;Ljava/lang/Long;)V")]
		private Route([javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] RouteHeader header, int id, string resourceId, [javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] RouteTrip routeTrip, Instant startTime, string startElementId, [javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] Position startPosition, string endElementId, [javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] Position endPosition, ImmutableList optimizableElementIds, ImmutableList nonOptimizableElementIds, ImmutableList optionalOptimizableElementIds, ImmutableList pillarElementIds, ImmutableList elementDetails, bool isFinalized, bool isInactive, bool isLockedDown, Map pillarLatestEffectiveArrivalOffsetMap, List flags, [javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] Long additionalRouteStartOffset)
		{
			// The three flags are carried as 0/1 ints and turned back into bools when pushed
			// below; the round trip leaves each value unchanged.
			int isFinalized2 = (isFinalized ? 1 : 0);
			int isInactive2 = (isInactive ? 1 : 0);
			int isLockedDown2 = (isLockedDown ? 1 : 0);
			this.initShim = new global::com.draravan.jopt.config.types.Route.InitShim(this, null);
			System.Threading.Thread.MemoryBarrier();
			this.headerValue = header;
			this.idValue = id;
			this.resourceIdValue = resourceId;
			this.routeTripValue = routeTrip;
			this.startTimeValue = startTime;
			this.startElementIdValue = startElementId;
			this.startPositionValue = startPosition;
			this.endElementIdValue = endElementId;
			this.endPositionValue = endPosition;
			this.optimizableElementIdsValue = optimizableElementIds;
			this.nonOptimizableElementIdsValue = nonOptimizableElementIds;
			this.optionalOptimizableElementIdsValue = optionalOptimizableElementIds;
			this.pillarElementIdsValue = pillarElementIds;
			this.elementDetailsValue = elementDetails;
			// Pushing sets each shim stage to 1, so none of these five attributes reaches the
			// base-class implementation during this constructor.
			this.initShim.isFinalized(isFinalized2 != 0);
			this.initShim.isInactive(isInactive2 != 0);
			this.initShim.isLockedDown(isLockedDown2 != 0);
			this.initShim.pillarLatestEffectiveArrivalOffsetMap(pillarLatestEffectiveArrivalOffsetMap);
			this.initShim.flags(flags);
			// Stored after the pushes and before any derived read, so a base computation of
			// allElementsIds below sees this value as well.
			this.additionalRouteStartOffsetValue = additionalRouteStartOffset;
			this.isFinalizedValue = this.initShim.isFinalized();
			this.isInactiveValue = this.initShim.isInactive();
			this.isLockedDownValue = this.initShim.isLockedDown();
			this.pillarOffsetMapValue = this.initShim.pillarLatestEffectiveArrivalOffsetMap();
			this.flagsValue = this.initShim.flags();
			// Recomputed for every copy. Changing the optimizable list through
			// withOptimizableElementIds, for example, gives the new route an allElementsIds
			// computed by the base class over the new fields, not the old route's list.
			this.allElementIdsValue = this.initShim.allElementsIds();
			this.initShim = null;
			System.Threading.Thread.MemoryBarrier();
		}

		// Constructor behind the of factories. Required references (resourceId, startTime,
		// startElementId, endElementId) pass through requireNonNull, so a null fails with a
		// NullPointerException that names the attribute. Optional arguments are unwrapped to null
		// when empty, and each Iterable is copied with ImmutableList.copyOf, which also rejects
		// null elements. Nothing is pushed into the shim, so isFinalized, isInactive,
		// isLockedDown, the offset map and flags all come from the base class.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/RouteHeader;>;ILjava/lang/String;Ljava/util/Optional<+Lcom/draravan/jopt/config/types/RouteTrip;>;Ljava/time/Instant;Ljava/lang/String;Ljava/util/Optional<+Lcom/draravan/jopt/config/types/Position;>;Ljava/lang/String;Ljava/util/Optional<+Lcom/draravan/jopt/config/types/Position;>;Ljava/lang/Iterable<Ljava/lang/String;>;Ljava/lang/Iterable<Ljava/lang/String;>;Ljava/lang/Iterable<Ljava/lang/String;>;Ljava/lang/Iterable<Ljava/lang/String;>;Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/RouteElementDetail;>;Ljava/util/Optional<Ljava/lang/Long;>;)V")]
		private Route(Optional header, int id, string resourceId, Optional routeTrip, Instant startTime, string startElementId, Optional startPosition, string endElementId, Optional endPosition, Iterable optimizableElementIds, Iterable nonOptimizableElementIds, Iterable optionalOptimizableElementIds, Iterable pillarElementIds, Iterable elementDetails, Optional additionalRouteStartOffset)
		{
			this.initShim = new global::com.draravan.jopt.config.types.Route.InitShim(this, null);
			System.Threading.Thread.MemoryBarrier();
			// An empty Optional becomes a null field; header() wraps it back into
			// Optional.ofNullable when read.
			this.headerValue = (RouteHeader)header.orElse(null);
			this.idValue = id;
			// The cast is only for the return type of requireNonNull; the value is the argument
			// itself.
			this.resourceIdValue = (string)Objects.requireNonNull(resourceId, "resourceId");
			this.routeTripValue = (RouteTrip)routeTrip.orElse(null);
			this.startTimeValue = (Instant)Objects.requireNonNull(startTime, "startTime");
			this.startElementIdValue = (string)Objects.requireNonNull(startElementId, "startElementId");
			this.startPositionValue = (Position)startPosition.orElse(null);
			this.endElementIdValue = (string)Objects.requireNonNull(endElementId, "endElementId");
			this.endPositionValue = (Position)endPosition.orElse(null);
			// copyOf takes a snapshot, so later changes to the caller's collection do not reach
			// the route.
			this.optimizableElementIdsValue = ImmutableList.copyOf(optimizableElementIds);
			this.nonOptimizableElementIdsValue = ImmutableList.copyOf(nonOptimizableElementIds);
			this.optionalOptimizableElementIdsValue = ImmutableList.copyOf(optionalOptimizableElementIds);
			this.pillarElementIdsValue = ImmutableList.copyOf(pillarElementIds);
			this.elementDetailsValue = ImmutableList.copyOf(elementDetails);
			// An empty Optional leaves the offset null, which additionalRouteStartOffset() reports
			// as Optional.empty().
			this.additionalRouteStartOffsetValue = (Long)additionalRouteStartOffset.orElse(null);
			// Every stage is still 0 here, so all six derived values are computed by the base
			// class, in the same order as in the other constructors.
			this.isFinalizedValue = this.initShim.isFinalized();
			this.isInactiveValue = this.initShim.isInactive();
			this.isLockedDownValue = this.initShim.isLockedDown();
			this.pillarOffsetMapValue = this.initShim.pillarLatestEffectiveArrivalOffsetMap();
			this.flagsValue = this.initShim.flags();
			this.allElementIdsValue = this.initShim.allElementsIds();
			this.initShim = null;
			System.Threading.Thread.MemoryBarrier();
		}

		// Entry point of the staged builder. The object returned is a full Builder, typed as
		// IdBuildStage. The explicit stage implementations chain id to ResourceIdBuildStage,
		// resourceId to StartTimeBuildStage, startTime to StartElementIdBuildStage, startElementId
		// to EndElementIdBuildStage and endElementId to BuildFinal, which carries the optional
		// setters and build. The same Builder instance is returned at every step.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static global::com.draravan.jopt.config.types.Route.IdBuildStage builder()
		{
			// A null token selects the internal Builder overload; the token carries no data.
			return new global::com.draravan.jopt.config.types.Route.Builder(null);
		}

		// Returns the immutable details list as stored; never null, and empty when no details were
		// given.
		[Signature("()Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/RouteElementDetail;>;")]
		[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "elementDetails" })]
		[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The elementDetails. The list of details describing the route schedule.", "name", "elementDetails", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
		public override ImmutableList elementDetails()
		{
			return this.elementDetailsValue;
		}

		// Field-by-field comparison used by equals. Nullable fields (header, routeTrip, both
		// positions, additionalRouteStartOffset) go through Objects.equals, so two absent values
		// match. Required strings use string equality, and lists and the map use their own equals,
		// which for lists is element by element and order-sensitive: ["a","b"] and ["b","a"] make
		// routes unequal. The cached derived values, including allElementsIds, are compared too.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool equalTo(int i, Route route2)
		{
			return (Objects.equals(this.headerValue, route2.headerValue) && this.idValue == route2.idValue && java.lang.String.instancehelper_equals(this.resourceIdValue, route2.resourceIdValue) && Objects.equals(this.routeTripValue, route2.routeTripValue) && this.startTimeValue.equals(route2.startTimeValue) && java.lang.String.instancehelper_equals(this.startElementIdValue, route2.startElementIdValue) && Objects.equals(this.startPositionValue, route2.startPositionValue) && java.lang.String.instancehelper_equals(this.endElementIdValue, route2.endElementIdValue) && Objects.equals(this.endPositionValue, route2.endPositionValue) && this.optimizableElementIdsValue.equals(route2.optimizableElementIdsValue) && this.nonOptimizableElementIdsValue.equals(route2.nonOptimizableElementIdsValue) && this.optionalOptimizableElementIdsValue.equals(route2.optionalOptimizableElementIdsValue) && this.pillarElementIdsValue.equals(route2.pillarElementIdsValue) && this.elementDetailsValue.equals(route2.elementDetailsValue) && this.isFinalizedValue == route2.isFinalizedValue && this.isInactiveValue == route2.isInactiveValue && this.isLockedDownValue == route2.isLockedDownValue && this.pillarOffsetMapValue.equals(route2.pillarOffsetMapValue) && this.flagsValue.equals(route2.flagsValue) && Objects.equals(this.additionalRouteStartOffsetValue, route2.additionalRouteStartOffsetValue)) && this.allElementIdsValue.equals(route2.allElementIdsValue);
		}

		// Returns the immutable list as stored; never null.
		[Signature("()Lcom/google/common/collect/ImmutableList<Ljava/lang/String;>;")]
		[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "nonOptimizableElementIds" })]
		[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The nonOptimizableElementIds. The list of non-optimizable elements that are part of the route.", "name", "nonOptimizableElementIds", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
		public override ImmutableList nonOptimizableElementIds()
		{
			return this.nonOptimizableElementIdsValue;
		}

		// Static factory that takes each list as an Iterable and each optional attribute as an
		// Optional. It builds through the checking constructor and then runs validate. Unlike the
		// builder, it cannot set the five derived attributes, which therefore always take their
		// base-class values.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/RouteHeader;>;ILjava/lang/String;Ljava/util/Optional<+Lcom/draravan/jopt/config/types/RouteTrip;>;Ljava/time/Instant;Ljava/lang/String;Ljava/util/Optional<+Lcom/draravan/jopt/config/types/Position;>;Ljava/lang/String;Ljava/util/Optional<+Lcom/draravan/jopt/config/types/Position;>;Ljava/lang/Iterable<Ljava/lang/String;>;Ljava/lang/Iterable<Ljava/lang/String;>;Ljava/lang/Iterable<Ljava/lang/String;>;Ljava/lang/Iterable<Ljava/lang/String;>;Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/RouteElementDetail;>;Ljava/util/Optional<Ljava/lang/Long;>;)Lcom/draravan/jopt/config/types/Route;")]
		public static global::com.draravan.jopt.config.types.Route of(Optional o1, int i1, string str1, Optional o2, Instant i2, string str2, Optional o3, string str3, Optional o4, Iterable i3, Iterable i4, Iterable i5, Iterable i6, Iterable i7, Optional o5)
		{
			// Construction and validation in one expression; an exception from either leaves no
			// route behind.
			return Route.validate(new Route(o1, i1, str1, o2, i2, str2, o3, str3, o4, i3, i4, i5, i6, i7, o5));
		}

		// Returns the immutable list as stored; never null.
		[Signature("()Lcom/google/common/collect/ImmutableList<Ljava/lang/String;>;")]
		[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "optimizableElementIds" })]
		[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The optimizableElementIds. The list of optimizable elements that are part of the route.", "name", "optimizableElementIds", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
		public override ImmutableList optimizableElementIds()
		{
			return this.optimizableElementIdsValue;
		}

		// Returns the immutable list as stored; never null.
		[Signature("()Lcom/google/common/collect/ImmutableList<Ljava/lang/String;>;")]
		[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "pillarElementIds" })]
		[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The pillarElementIds. The list of pillar elements that are part of the route.", "name", "pillarElementIds", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
		public override ImmutableList pillarElementIds()
		{
			return this.pillarElementIdsValue;
		}

		// Runs the base-class check on a fully built instance and returns that same object, so
		// each factory can wrap construction in a single expression. Any exception from check
		// propagates to the caller and the new route is dropped.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static global::com.draravan.jopt.config.types.Route validate(global::com.draravan.jopt.config.types.Route instance)
		{
			instance.check();
			return instance;
		}

		// Wraps the nullable field on every call, so an absent header comes back as
		// Optional.empty(), never as null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/RouteHeader;>;")]
		[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "header" })]
		[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The header of the solution per route is summarizing important data like number of elements in the route , total time needed for the route etc.", "name", "header", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
		public override Optional header()
		{
			return Optional.ofNullable(this.headerValue);
		}

		// Same wrapping as header(): the nullable routeTrip field becomes an Optional on each
		// call.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/RouteTrip;>;")]
		[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "routeTrip" })]
		[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "Additional data aobut the route trip. For example, the polylines for map reprsentation purposes.", "name", "routeTrip", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
		public override Optional routeTrip()
		{
			return Optional.ofNullable(this.routeTripValue);
		}

		// Never null: the builder, the factories and withStartElementId check it.
		[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "startElementId" })]
		[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The startElementId, is the element from where the route starts. By default, it is the Resource itself.", "name", "startElementId", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "example", "Alex" })]
		public override string startElementId()
		{
			return this.startElementIdValue;
		}

		// The nullable start position is wrapped on each call; absent means Optional.empty().
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/Position;>;")]
		[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "startPosition" })]
		[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The start position of the route.", "name", "startPosition", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
		public override Optional startPosition()
		{
			return Optional.ofNullable(this.startPositionValue);
		}

		// Never null: the builder, the factories and withEndElementId check it.
		[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "endElementId" })]
		[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The endElementId, is the element where the route stops. By default, it is the Resource itself.", "name", "endElementId", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "example", "Alex" })]
		public override string endElementId()
		{
			return this.endElementIdValue;
		}

		// The nullable end position is wrapped on each call; absent means Optional.empty().
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/Position;>;")]
		[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "endPosition" })]
		[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The end position of the route.", "name", "endPosition", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
		public override Optional endPosition()
		{
			return Optional.ofNullable(this.endPositionValue);
		}

		// Same shim-or-field pattern as allElementsIds: during construction the shim answers,
		// afterwards the cached bool is returned. The value is either the one given to the builder
		// or a with method, or the base-class default when none was given.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isFinalized" })]
		[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The isFinalized. Describes if a route was undergoing finalization.", "name", "isFinalized", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "example", "false" })]
		public override bool isFinalized()
		{
			// A single read of the field, so the test and the call see the same shim.
			global::com.draravan.jopt.config.types.Route.InitShim initShim = this.initShim;
			return ((initShim != null) ? initShim.isFinalized() : this.isFinalizedValue);
		}

		// Shim during construction, cached field afterwards; the value is the one given, or the
		// base-class default.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isInactive" })]
		[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The isInactive boolean describes if a route is deactivated.", "name", "isInactive", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "example", "false" })]
		public override bool isInactive()
		{
			global::com.draravan.jopt.config.types.Route.InitShim initShim = this.initShim;
			return ((initShim != null) ? initShim.isInactive() : this.isInactiveValue);
		}

		// Shim during construction, cached field afterwards; the value is the one given, or the
		// base-class default.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isLockedDown" })]
		[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The isLockedDown. Describes if a route was undergoing lockdown.", "name", "isLockedDown", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "example", "false" })]
		public override bool isLockedDown()
		{
			global::com.draravan.jopt.config.types.Route.InitShim initShim = this.initShim;
			return ((initShim != null) ? initShim.isLockedDown() : this.isLockedDownValue);
		}

		// Returns the map as resolved during construction. It is never null, because each path
		// that sets it checks for null and the shim checks a base-class result. It is not copied
		// into an immutable map, so it is the same object that was supplied or computed.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Map<Ljava/lang/String;Ljava/lang/Long;>;")]
		[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "pillarLatestEffectiveArrivalOffsetMap" })]
		[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The pillarLatestEffectiveArrivalOffsetMap. A map of additional time offsets for pillar elements. Each pillar has a latest possible arrival. As a route can consist of multiple pillars, the latest arrival at a certain pillar is also a function of  subsequent pillars. This latest arrival may shifted to a later time spot to allow shifitig a pillar around a normal node, even the normal node would fit before the pillar.", "name", "pillarLatestEffectiveArrivalOffsetMap", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
		public override Map pillarLatestEffectiveArrivalOffsetMap()
		{
			global::com.draravan.jopt.config.types.Route.InitShim initShim = this.initShim;
			return ((initShim != null) ? initShim.pillarLatestEffectiveArrivalOffsetMap() : this.pillarOffsetMapValue);
		}

		// Returns the flags list as resolved during construction; never null, and not copied, so
		// it is the same list object that was supplied or computed.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/LogicEntityRouteFlag;>;")]
		[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "flags" })]
		[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The flags. A list of flags indicating statii like which source finalized a route.", "name", "flags", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
		public override List flags()
		{
			global::com.draravan.jopt.config.types.Route.InitShim initShim = this.initShim;
			return ((initShim != null) ? initShim.flags() : this.flagsValue);
		}

		// The field is a boxed Long so that null can mean absent; that case is reported as
		// Optional.empty().
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
		[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "additionalRouteStartOffset" })]
		[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The additionalRouteStartOffset", "name", "additionalRouteStartOffset", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
		public override Optional additionalRouteStartOffset()
		{
			return Optional.ofNullable(this.additionalRouteStartOffsetValue);
		}

		// Copy-on-change setter. A null argument throws. If the new header is the same reference
		// as the current one, this route is returned; otherwise a full copy is built with only the
		// header replaced, and then validated. Because the test is reference identity, an equal
		// but distinct header object still produces a new route.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.Route withHeader(RouteHeader rh)
		{
			// This overload cannot clear the header; pass an empty Optional to the other overload
			// for that.
			RouteHeader routeHeader = (RouteHeader)Objects.requireNonNull(rh, "header");
			if (this.headerValue == routeHeader)
			{
				return this;
			}
			return Route.validate(new Route(routeHeader, this.idValue, this.resourceIdValue, this.routeTripValue, this.startTimeValue, this.startElementIdValue, this.startPositionValue, this.endElementIdValue, this.endPositionValue, this.optimizableElementIdsValue, this.nonOptimizableElementIdsValue, this.optionalOptimizableElementIdsValue, this.pillarElementIdsValue, this.elementDetailsValue, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue, this.additionalRouteStartOffsetValue));
		}

		// Optional variant: an empty Optional clears the header. On a route that already has no
		// header, empty maps to null, null == null holds, and the same route is returned.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/RouteHeader;>;)Lcom/draravan/jopt/config/types/Route;")]
		public global::com.draravan.jopt.config.types.Route withHeader(Optional o)
		{
			RouteHeader routeHeader = (RouteHeader)o.orElse(null);
			if (this.headerValue == routeHeader)
			{
				return this;
			}
			return Route.validate(new Route(routeHeader, this.idValue, this.resourceIdValue, this.routeTripValue, this.startTimeValue, this.startElementIdValue, this.startPositionValue, this.endElementIdValue, this.endPositionValue, this.optimizableElementIdsValue, this.nonOptimizableElementIdsValue, this.optionalOptimizableElementIdsValue, this.pillarElementIdsValue, this.elementDetailsValue, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue, this.additionalRouteStartOffsetValue));
		}

		// An int comparison, so withId(11) on a route whose id is 11 returns the same instance.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.Route withId(int i)
		{
			if (this.idValue == i)
			{
				return this;
			}
			return Route.validate(new Route(this.headerValue, i, this.resourceIdValue, this.routeTripValue, this.startTimeValue, this.startElementIdValue, this.startPositionValue, this.endElementIdValue, this.endPositionValue, this.optimizableElementIdsValue, this.nonOptimizableElementIdsValue, this.optionalOptimizableElementIdsValue, this.pillarElementIdsValue, this.elementDetailsValue, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue, this.additionalRouteStartOffsetValue));
		}

		// Uses string equality rather than identity, so an equal string returns this route even
		// when it is a different string object. Null throws first.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.Route withResourceId(string str)
		{
			string text = (string)Objects.requireNonNull(str, "resourceId");
			if (java.lang.String.instancehelper_equals(this.resourceIdValue, text))
			{
				return this;
			}
			return Route.validate(new Route(this.headerValue, this.idValue, text, this.routeTripValue, this.startTimeValue, this.startElementIdValue, this.startPositionValue, this.endElementIdValue, this.endPositionValue, this.optimizableElementIdsValue, this.nonOptimizableElementIdsValue, this.optionalOptimizableElementIdsValue, this.pillarElementIdsValue, this.elementDetailsValue, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue, this.additionalRouteStartOffsetValue));
		}

		// Rejects null; use the Optional overload to clear the trip. Any other object that is not
		// the current reference produces a new route.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.Route withRouteTrip(RouteTrip rt)
		{
			RouteTrip routeTrip = (RouteTrip)Objects.requireNonNull(rt, "routeTrip");
			if (this.routeTripValue == routeTrip)
			{
				return this;
			}
			return Route.validate(new Route(this.headerValue, this.idValue, this.resourceIdValue, routeTrip, this.startTimeValue, this.startElementIdValue, this.startPositionValue, this.endElementIdValue, this.endPositionValue, this.optimizableElementIdsValue, this.nonOptimizableElementIdsValue, this.optionalOptimizableElementIdsValue, this.pillarElementIdsValue, this.elementDetailsValue, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue, this.additionalRouteStartOffsetValue));
		}

		// An empty Optional clears the trip; the same reference, or empty on a route with no trip,
		// returns this route.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/RouteTrip;>;)Lcom/draravan/jopt/config/types/Route;")]
		public global::com.draravan.jopt.config.types.Route withRouteTrip(Optional o)
		{
			RouteTrip routeTrip = (RouteTrip)o.orElse(null);
			if (this.routeTripValue == routeTrip)
			{
				return this;
			}
			return Route.validate(new Route(this.headerValue, this.idValue, this.resourceIdValue, routeTrip, this.startTimeValue, this.startElementIdValue, this.startPositionValue, this.endElementIdValue, this.endPositionValue, this.optimizableElementIdsValue, this.nonOptimizableElementIdsValue, this.optionalOptimizableElementIdsValue, this.pillarElementIdsValue, this.elementDetailsValue, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue, this.additionalRouteStartOffsetValue));
		}

		// The identity test runs before the null check, and the check applies only on the path
		// that builds a copy. Two Instant objects for the same moment are different references, so
		// they lead to a new route that is equal to this one.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.Route withStartTime(Instant i)
		{
			if (this.startTimeValue == i)
			{
				return this;
			}
			Instant instant = (Instant)Objects.requireNonNull(i, "startTime");
			return Route.validate(new Route(this.headerValue, this.idValue, this.resourceIdValue, this.routeTripValue, instant, this.startElementIdValue, this.startPositionValue, this.endElementIdValue, this.endPositionValue, this.optimizableElementIdsValue, this.nonOptimizableElementIdsValue, this.optionalOptimizableElementIdsValue, this.pillarElementIdsValue, this.elementDetailsValue, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue, this.additionalRouteStartOffsetValue));
		}

		// String equality decides whether anything changed; null throws before the comparison.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.Route withStartElementId(string str)
		{
			string text = (string)Objects.requireNonNull(str, "startElementId");
			if (java.lang.String.instancehelper_equals(this.startElementIdValue, text))
			{
				return this;
			}
			return Route.validate(new Route(this.headerValue, this.idValue, this.resourceIdValue, this.routeTripValue, this.startTimeValue, text, this.startPositionValue, this.endElementIdValue, this.endPositionValue, this.optimizableElementIdsValue, this.nonOptimizableElementIdsValue, this.optionalOptimizableElementIdsValue, this.pillarElementIdsValue, this.elementDetailsValue, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue, this.additionalRouteStartOffsetValue));
		}

		// Rejects null; clearing the start position needs the Optional overload.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.Route withStartPosition(Position p)
		{
			Position position = (Position)Objects.requireNonNull(p, "startPosition");
			if (this.startPositionValue == position)
			{
				return this;
			}
			return Route.validate(new Route(this.headerValue, this.idValue, this.resourceIdValue, this.routeTripValue, this.startTimeValue, this.startElementIdValue, position, this.endElementIdValue, this.endPositionValue, this.optimizableElementIdsValue, this.nonOptimizableElementIdsValue, this.optionalOptimizableElementIdsValue, this.pillarElementIdsValue, this.elementDetailsValue, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue, this.additionalRouteStartOffsetValue));
		}

		// An empty Optional clears the start position; an unchanged reference returns this route.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/Position;>;)Lcom/draravan/jopt/config/types/Route;")]
		public global::com.draravan.jopt.config.types.Route withStartPosition(Optional o)
		{
			Position position = (Position)o.orElse(null);
			if (this.startPositionValue == position)
			{
				return this;
			}
			return Route.validate(new Route(this.headerValue, this.idValue, this.resourceIdValue, this.routeTripValue, this.startTimeValue, this.startElementIdValue, position, this.endElementIdValue, this.endPositionValue, this.optimizableElementIdsValue, this.nonOptimizableElementIdsValue, this.optionalOptimizableElementIdsValue, this.pillarElementIdsValue, this.elementDetailsValue, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue, this.additionalRouteStartOffsetValue));
		}

		// String equality decides whether anything changed; null throws before the comparison.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.Route withEndElementId(string str)
		{
			string text = (string)Objects.requireNonNull(str, "endElementId");
			if (java.lang.String.instancehelper_equals(this.endElementIdValue, text))
			{
				return this;
			}
			return Route.validate(new Route(this.headerValue, this.idValue, this.resourceIdValue, this.routeTripValue, this.startTimeValue, this.startElementIdValue, this.startPositionValue, text, this.endPositionValue, this.optimizableElementIdsValue, this.nonOptimizableElementIdsValue, this.optionalOptimizableElementIdsValue, this.pillarElementIdsValue, this.elementDetailsValue, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue, this.additionalRouteStartOffsetValue));
		}

		// Rejects null; clearing the end position needs the Optional overload.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.Route withEndPosition(Position p)
		{
			Position position = (Position)Objects.requireNonNull(p, "endPosition");
			if (this.endPositionValue == position)
			{
				return this;
			}
			return Route.validate(new Route(this.headerValue, this.idValue, this.resourceIdValue, this.routeTripValue, this.startTimeValue, this.startElementIdValue, this.startPositionValue, this.endElementIdValue, position, this.optimizableElementIdsValue, this.nonOptimizableElementIdsValue, this.optionalOptimizableElementIdsValue, this.pillarElementIdsValue, this.elementDetailsValue, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue, this.additionalRouteStartOffsetValue));
		}

		// An empty Optional clears the end position; an unchanged reference returns this route.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/Position;>;)Lcom/draravan/jopt/config/types/Route;")]
		public global::com.draravan.jopt.config.types.Route withEndPosition(Optional o)
		{
			Position position = (Position)o.orElse(null);
			if (this.endPositionValue == position)
			{
				return this;
			}
			return Route.validate(new Route(this.headerValue, this.idValue, this.resourceIdValue, this.routeTripValue, this.startTimeValue, this.startElementIdValue, this.startPositionValue, this.endElementIdValue, position, this.optimizableElementIdsValue, this.nonOptimizableElementIdsValue, this.optionalOptimizableElementIdsValue, this.pillarElementIdsValue, this.elementDetailsValue, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue, this.additionalRouteStartOffsetValue));
		}

		// The varargs form always copies the array into a new ImmutableList and always builds a
		// new route, with no unchanged check; a null element makes copyOf throw.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.Route withOptimizableElementIds(params string[] array)
		{
			ImmutableList immutableList = ImmutableList.copyOf((object[])array);
			return Route.validate(new Route(this.headerValue, this.idValue, this.resourceIdValue, this.routeTripValue, this.startTimeValue, this.startElementIdValue, this.startPositionValue, this.endElementIdValue, this.endPositionValue, immutableList, this.nonOptimizableElementIdsValue, this.optionalOptimizableElementIdsValue, this.pillarElementIdsValue, this.elementDetailsValue, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue, this.additionalRouteStartOffsetValue));
		}

		// Returns this only when the argument is the very list object the route holds, as when a
		// caller passes optimizableElementIds() back in. Any other iterable, even one with the
		// same contents, is copied and produces a new route, whose allElementsIds is recomputed.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/Iterable<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/Route;")]
		public global::com.draravan.jopt.config.types.Route withOptimizableElementIds(Iterable i)
		{
			if (this.optimizableElementIdsValue == i)
			{
				return this;
			}
			ImmutableList immutableList = ImmutableList.copyOf(i);
			return Route.validate(new Route(this.headerValue, this.idValue, this.resourceIdValue, this.routeTripValue, this.startTimeValue, this.startElementIdValue, this.startPositionValue, this.endElementIdValue, this.endPositionValue, immutableList, this.nonOptimizableElementIdsValue, this.optionalOptimizableElementIdsValue, this.pillarElementIdsValue, this.elementDetailsValue, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue, this.additionalRouteStartOffsetValue));
		}

		// Always copies the array and builds a new route; null elements are rejected by copyOf.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.Route withNonOptimizableElementIds(params string[] array)
		{
			ImmutableList immutableList = ImmutableList.copyOf((object[])array);
			return Route.validate(new Route(this.headerValue, this.idValue, this.resourceIdValue, this.routeTripValue, this.startTimeValue, this.startElementIdValue, this.startPositionValue, this.endElementIdValue, this.endPositionValue, this.optimizableElementIdsValue, immutableList, this.optionalOptimizableElementIdsValue, this.pillarElementIdsValue, this.elementDetailsValue, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue, this.additionalRouteStartOffsetValue));
		}

		// Identity shortcut for the held list; anything else is copied into a new ImmutableList.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/Iterable<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/Route;")]
		public global::com.draravan.jopt.config.types.Route withNonOptimizableElementIds(Iterable i)
		{
			if (this.nonOptimizableElementIdsValue == i)
			{
				return this;
			}
			ImmutableList immutableList = ImmutableList.copyOf(i);
			return Route.validate(new Route(this.headerValue, this.idValue, this.resourceIdValue, this.routeTripValue, this.startTimeValue, this.startElementIdValue, this.startPositionValue, this.endElementIdValue, this.endPositionValue, this.optimizableElementIdsValue, immutableList, this.optionalOptimizableElementIdsValue, this.pillarElementIdsValue, this.elementDetailsValue, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue, this.additionalRouteStartOffsetValue));
		}

		// Always copies the array and builds a new route; null elements are rejected by copyOf.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.Route withOptionalOptimizableElementIds(params string[] array)
		{
			ImmutableList immutableList = ImmutableList.copyOf((object[])array);
			return Route.validate(new Route(this.headerValue, this.idValue, this.resourceIdValue, this.routeTripValue, this.startTimeValue, this.startElementIdValue, this.startPositionValue, this.endElementIdValue, this.endPositionValue, this.optimizableElementIdsValue, this.nonOptimizableElementIdsValue, immutableList, this.pillarElementIdsValue, this.elementDetailsValue, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue, this.additionalRouteStartOffsetValue));
		}

		// Identity shortcut for the held list; anything else is copied into a new ImmutableList.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/Iterable<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/Route;")]
		public global::com.draravan.jopt.config.types.Route withOptionalOptimizableElementIds(Iterable i)
		{
			if (this.optionalOptimizableElementIdsValue == i)
			{
				return this;
			}
			ImmutableList immutableList = ImmutableList.copyOf(i);
			return Route.validate(new Route(this.headerValue, this.idValue, this.resourceIdValue, this.routeTripValue, this.startTimeValue, this.startElementIdValue, this.startPositionValue, this.endElementIdValue, this.endPositionValue, this.optimizableElementIdsValue, this.nonOptimizableElementIdsValue, immutableList, this.pillarElementIdsValue, this.elementDetailsValue, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue, this.additionalRouteStartOffsetValue));
		}

		// Always copies the array and builds a new route; null elements are rejected by copyOf.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.Route withPillarElementIds(params string[] array)
		{
			ImmutableList immutableList = ImmutableList.copyOf((object[])array);
			return Route.validate(new Route(this.headerValue, this.idValue, this.resourceIdValue, this.routeTripValue, this.startTimeValue, this.startElementIdValue, this.startPositionValue, this.endElementIdValue, this.endPositionValue, this.optimizableElementIdsValue, this.nonOptimizableElementIdsValue, this.optionalOptimizableElementIdsValue, immutableList, this.elementDetailsValue, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue, this.additionalRouteStartOffsetValue));
		}

		// Identity shortcut for the held list; anything else is copied into a new ImmutableList.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/Iterable<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/Route;")]
		public global::com.draravan.jopt.config.types.Route withPillarElementIds(Iterable i)
		{
			if (this.pillarElementIdsValue == i)
			{
				return this;
			}
			ImmutableList immutableList = ImmutableList.copyOf(i);
			return Route.validate(new Route(this.headerValue, this.idValue, this.resourceIdValue, this.routeTripValue, this.startTimeValue, this.startElementIdValue, this.startPositionValue, this.endElementIdValue, this.endPositionValue, this.optimizableElementIdsValue, this.nonOptimizableElementIdsValue, this.optionalOptimizableElementIdsValue, immutableList, this.elementDetailsValue, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue, this.additionalRouteStartOffsetValue));
		}

		// Always copies the array of details and builds a new route; null elements are rejected by
		// copyOf.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.Route withElementDetails(params RouteElementDetail[] array)
		{
			ImmutableList immutableList = ImmutableList.copyOf((object[])array);
			return Route.validate(new Route(this.headerValue, this.idValue, this.resourceIdValue, this.routeTripValue, this.startTimeValue, this.startElementIdValue, this.startPositionValue, this.endElementIdValue, this.endPositionValue, this.optimizableElementIdsValue, this.nonOptimizableElementIdsValue, this.optionalOptimizableElementIdsValue, this.pillarElementIdsValue, immutableList, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue, this.additionalRouteStartOffsetValue));
		}

		// Identity shortcut for the held details list; anything else is copied into a new
		// ImmutableList.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/RouteElementDetail;>;)Lcom/draravan/jopt/config/types/Route;")]
		public global::com.draravan.jopt.config.types.Route withElementDetails(Iterable i)
		{
			if (this.elementDetailsValue == i)
			{
				return this;
			}
			ImmutableList immutableList = ImmutableList.copyOf(i);
			return Route.validate(new Route(this.headerValue, this.idValue, this.resourceIdValue, this.routeTripValue, this.startTimeValue, this.startElementIdValue, this.startPositionValue, this.endElementIdValue, this.endPositionValue, this.optimizableElementIdsValue, this.nonOptimizableElementIdsValue, this.optionalOptimizableElementIdsValue, this.pillarElementIdsValue, immutableList, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue, this.additionalRouteStartOffsetValue));
		}

		// Compares against the cached bool. The new route receives the flag through the full-value
		// constructor, so its shim keeps the given value instead of asking the base class.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.Route withIsFinalized(bool flag)
		{
			int num = (flag ? 1 : 0);
			if ((this.isFinalizedValue ? 1 : 0) == num)
			{
				return this;
			}
			return Route.validate(new Route(this.headerValue, this.idValue, this.resourceIdValue, this.routeTripValue, this.startTimeValue, this.startElementIdValue, this.startPositionValue, this.endElementIdValue, this.endPositionValue, this.optimizableElementIdsValue, this.nonOptimizableElementIdsValue, this.optionalOptimizableElementIdsValue, this.pillarElementIdsValue, this.elementDetailsValue, num != 0, this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue, this.additionalRouteStartOffsetValue));
		}

		// Returns this when the flag is unchanged; otherwise the copy gets the given value pushed
		// into its shim.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.Route withIsInactive(bool flag)
		{
			int num = (flag ? 1 : 0);
			if ((this.isInactiveValue ? 1 : 0) == num)
			{
				return this;
			}
			return Route.validate(new Route(this.headerValue, this.idValue, this.resourceIdValue, this.routeTripValue, this.startTimeValue, this.startElementIdValue, this.startPositionValue, this.endElementIdValue, this.endPositionValue, this.optimizableElementIdsValue, this.nonOptimizableElementIdsValue, this.optionalOptimizableElementIdsValue, this.pillarElementIdsValue, this.elementDetailsValue, this.isFinalizedValue, num != 0, this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue, this.additionalRouteStartOffsetValue));
		}

		// Returns this when the flag is unchanged; otherwise the copy gets the given value pushed
		// into its shim.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.Route withIsLockedDown(bool flag)
		{
			int num = (flag ? 1 : 0);
			if ((this.isLockedDownValue ? 1 : 0) == num)
			{
				return this;
			}
			return Route.validate(new Route(this.headerValue, this.idValue, this.resourceIdValue, this.routeTripValue, this.startTimeValue, this.startElementIdValue, this.startPositionValue, this.endElementIdValue, this.endPositionValue, this.optimizableElementIdsValue, this.nonOptimizableElementIdsValue, this.optionalOptimizableElementIdsValue, this.pillarElementIdsValue, this.elementDetailsValue, this.isFinalizedValue, this.isInactiveValue, num != 0, this.pillarOffsetMapValue, this.flagsValue, this.additionalRouteStartOffsetValue));
		}

		// The identity test runs first; any other argument reaches requireNonNull, so a null fails
		// there. The map reference is stored in the copy without being copied.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Long;>;)Lcom/draravan/jopt/config/types/Route;")]
		public global::com.draravan.jopt.config.types.Route withPillarLatestEffectiveArrivalOffsetMap(Map m)
		{
			if (this.pillarOffsetMapValue == m)
			{
				return this;
			}
			Map map = (Map)Objects.requireNonNull(m, "pillarLatestEffectiveArrivalOffsetMap");
			return Route.validate(new Route(this.headerValue, this.idValue, this.resourceIdValue, this.routeTripValue, this.startTimeValue, this.startElementIdValue, this.startPositionValue, this.endElementIdValue, this.endPositionValue, this.optimizableElementIdsValue, this.nonOptimizableElementIdsValue, this.optionalOptimizableElementIdsValue, this.pillarElementIdsValue, this.elementDetailsValue, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, map, this.flagsValue, this.additionalRouteStartOffsetValue));
		}

		// Here the null check comes before the identity test. The list is stored as passed,
		// without a copy, and pushed into the new route's shim.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/LogicEntityRouteFlag;>;)Lcom/draravan/jopt/config/types/Route;")]
		public global::com.draravan.jopt.config.types.Route withFlags(List l)
		{
			List list = (List)Objects.requireNonNull(l, "flags");
			if (this.flagsValue == list)
			{
				return this;
			}
			return Route.validate(new Route(this.headerValue, this.idValue, this.resourceIdValue, this.routeTripValue, this.startTimeValue, this.startElementIdValue, this.startPositionValue, this.endElementIdValue, this.endPositionValue, this.optimizableElementIdsValue, this.nonOptimizableElementIdsValue, this.optionalOptimizableElementIdsValue, this.pillarElementIdsValue, this.elementDetailsValue, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, list, this.additionalRouteStartOffsetValue));
		}

		// Boxes the value and compares it with Objects.equals, so
		// withAdditionalRouteStartOffset(300) on a route that already holds 300 returns the same
		// instance, even if the two boxes are different objects.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.Route withAdditionalRouteStartOffset(long l)
		{
			Long @object = Long.valueOf(l);
			if (Objects.equals(this.additionalRouteStartOffsetValue, @object))
			{
				return this;
			}
			return Route.validate(new Route(this.headerValue, this.idValue, this.resourceIdValue, this.routeTripValue, this.startTimeValue, this.startElementIdValue, this.startPositionValue, this.endElementIdValue, this.endPositionValue, this.optimizableElementIdsValue, this.nonOptimizableElementIdsValue, this.optionalOptimizableElementIdsValue, this.pillarElementIdsValue, this.elementDetailsValue, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue, @object));
		}

		// An empty Optional clears the offset; Objects.equals treats null and null as equal, so
		// clearing an already absent offset returns this route.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Optional<Ljava/lang/Long;>;)Lcom/draravan/jopt/config/types/Route;")]
		public global::com.draravan.jopt.config.types.Route withAdditionalRouteStartOffset(Optional o)
		{
			Long @object = (Long)o.orElse(null);
			if (Objects.equals(this.additionalRouteStartOffsetValue, @object))
			{
				return this;
			}
			return Route.validate(new Route(this.headerValue, this.idValue, this.resourceIdValue, this.routeTripValue, this.startTimeValue, this.startElementIdValue, this.startPositionValue, this.endElementIdValue, this.endPositionValue, this.optimizableElementIdsValue, this.nonOptimizableElementIdsValue, this.optionalOptimizableElementIdsValue, this.pillarElementIdsValue, this.elementDetailsValue, this.isFinalizedValue, this.isInactiveValue, this.isLockedDownValue, this.pillarOffsetMapValue, this.flagsValue, @object));
		}

		// Identical references are equal without any field checks. Otherwise the argument must be
		// a Route, so null and Json holders fail the type test, and then every field is compared
		// by equalTo.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals([javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] object obj)
		{
			if (this != obj)
			{
				return obj is Route && this.equalTo(0, (Route)obj);
			}
			return true;
		}

		// Accumulates all fields in declaration order with h += (h << 5) + x, which is h * 33 + x,
		// starting from 5381. Example: an absent header contributes 0, so after the first step h =
		// 5381 * 33 = 177573; with id 11 the next step gives 177573 * 33 + 11 = 5859920. It covers
		// the same fields as equalTo, including allElementsIds, so equal routes get equal hashes.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// The int sum soon exceeds int range; in an unchecked context it wraps around instead
			// of throwing.
			int num = 5381;
			num += (num << 5) + Objects.hashCode(this.headerValue);
			num += (num << 5) + this.idValue;
			num += (num << 5) + java.lang.String.instancehelper_hashCode(this.resourceIdValue);
			num += (num << 5) + Objects.hashCode(this.routeTripValue);
			num += (num << 5) + this.startTimeValue.hashCode();
			num += (num << 5) + java.lang.String.instancehelper_hashCode(this.startElementIdValue);
			num += (num << 5) + Objects.hashCode(this.startPositionValue);
			num += (num << 5) + java.lang.String.instancehelper_hashCode(this.endElementIdValue);
			num += (num << 5) + Objects.hashCode(this.endPositionValue);
			num += (num << 5) + this.optimizableElementIdsValue.hashCode();
			num += (num << 5) + this.nonOptimizableElementIdsValue.hashCode();
			num += (num << 5) + this.optionalOptimizableElementIdsValue.hashCode();
			num += (num << 5) + this.pillarElementIdsValue.hashCode();
			num += (num << 5) + this.elementDetailsValue.hashCode();
			// Booleans.hashCode gives one fixed value for true and another for false, so each flag
			// adds one of two constants.
			num += (num << 5) + Booleans.hashCode(this.isFinalizedValue);
			num += (num << 5) + Booleans.hashCode(this.isInactiveValue);
			num += (num << 5) + Booleans.hashCode(this.isLockedDownValue);
			num += (num << 5) + this.pillarOffsetMapValue.hashCode();
			num += (num << 5) + this.flagsValue.hashCode();
			num += (num << 5) + Objects.hashCode(this.additionalRouteStartOffsetValue);
			num += (num << 5) + this.allElementIdsValue.hashCode();
			return num;
		}

		// Uses a Guava toStringHelper with omitNullValues, so an absent header, routeTrip, start
		// or end position, or additionalRouteStartOffset is left out of the text rather than
		// printed as null. Fields appear in declaration order, with allElementsIds last.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return com.google.common.@base.MoreObjects.toStringHelper("Route").omitNullValues().add("header", this.headerValue).add("id", this.idValue).add("resourceId", this.resourceIdValue).add("routeTrip", this.routeTripValue).add("startTime", this.startTimeValue).add("startElementId", this.startElementIdValue).add("startPosition", this.startPositionValue).add("endElementId", this.endElementIdValue).add("endPosition", this.endPositionValue).add("optimizableElementIds", this.optimizableElementIdsValue).add("nonOptimizableElementIds", this.nonOptimizableElementIdsValue).add("optionalOptimizableElementIds", this.optionalOptimizableElementIdsValue).add("pillarElementIds", this.pillarElementIdsValue).add("elementDetails", this.elementDetailsValue).add("isFinalized", this.isFinalizedValue).add("isInactive", this.isInactiveValue).add("isLockedDown", this.isLockedDownValue).add("pillarLatestEffectiveArrivalOffsetMap", this.pillarOffsetMapValue).add("flags", this.flagsValue).add("additionalRouteStartOffset", this.additionalRouteStartOffsetValue).add("allElementsIds", this.allElementIdsValue).toString();
		}

		// Delegating JSON creator. Jackson first fills a Json holder through its setters, then
		// this method replays those values into a strict builder. Optional and flag attributes are
		// copied only when their set flag is true, required strings and startTime only when
		// non-null, and id only when idIsSet. Missing required values make build throw an
		// IllegalStateException that names them; a list left null by a setter is skipped, so the
		// route gets an empty list.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete]
		[DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		[JsonCreatorAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonCreator;", "mode", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonCreator+Mode, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "DELEGATING" } })]
		internal static global::com.draravan.jopt.config.types.Route fromJson(global::com.draravan.jopt.config.types.Route.Json json)
		{
			// The cast gives access to every setter at once, so required and optional attributes
			// can be supplied in this fixed sequence without going through the stage interfaces.
			Route.Builder routeBuilder = (Route.Builder)Route.builder();
			if (json.headerIsSet)
			{
				// header(Optional) is chosen because the holder keeps an Optional. setHeader sets
				// the flag only for a non-null Optional, so a null value leaves the header unset.
				routeBuilder.header(json.headerValue);
			}
			if (json.idIsSet)
			{
				// idIsSet is needed because id is a primitive: without it, 0 from the JSON and a
				// missing id would look the same.
				routeBuilder.id(json.idValue);
			}
			// Required strings have no set flag; null means absent and ends in the
			// required-attribute error at build.
			if (json.resourceIdValue != null)
			{
				routeBuilder.resourceId(json.resourceIdValue);
			}
			if (json.routeTripIsSet)
			{
				routeBuilder.routeTrip(json.routeTripValue);
			}
			// Same rule as resourceId: a null startTime is treated as missing.
			if (json.startTimeValue != null)
			{
				routeBuilder.startTime(json.startTimeValue);
			}
			if (json.startElementIdValue != null)
			{
				routeBuilder.startElementId(json.startElementIdValue);
			}
			if (json.startPositionIsSet)
			{
				routeBuilder.startPosition(json.startPositionValue);
			}
			if (json.endElementIdValue != null)
			{
				routeBuilder.endElementId(json.endElementIdValue);
			}
			if (json.endPositionIsSet)
			{
				routeBuilder.endPosition(json.endPositionValue);
			}
			// The holder starts with empty lists, so an absent array adds nothing; only an
			// explicit null from a setter makes this test skip the list.
			if (json.optimizableElementIdsValue != null)
			{
				routeBuilder.addAllOptimizableElementIds(json.optimizableElementIdsValue);
			}
			if (json.nonOptimizableElementIdsValue != null)
			{
				routeBuilder.addAllNonOptimizableElementIds(json.nonOptimizableElementIdsValue);
			}
			if (json.optionalOptimizableElementIdsValue != null)
			{
				routeBuilder.addAllOptionalOptimizableElementIds(json.optionalOptimizableElementIdsValue);
			}
			if (json.pillarElementIdsValue != null)
			{
				routeBuilder.addAllPillarElementIds(json.pillarElementIdsValue);
			}
			if (json.elementDetailsValue != null)
			{
				routeBuilder.addAllElementDetails(json.elementDetailsValue);
			}
			// Without the flag, a false from the JSON and an absent field would look the same; the
			// flag lets only explicit values override the base-class default.
			if (json.isFinalizedIsSet)
			{
				routeBuilder.isFinalized(json.isFinalizedValue);
			}
			if (json.isInactiveIsSet)
			{
				routeBuilder.isInactive(json.isInactiveValue);
			}
			if (json.isLockedDownIsSet)
			{
				routeBuilder.isLockedDown(json.isLockedDownValue);
			}
			// The map is passed to a setter that rejects null, but the flag is true only for a
			// non-null map, so the check cannot fail here.
			if (json.pillarLatestEffectiveArrivalOffsetMapIsSet)
			{
				routeBuilder.pillarLatestEffectiveArrivalOffsetMap(json.pillarOffsetMapValue);
			}
			if (json.flagsIsSet)
			{
				routeBuilder.flags(json.flagsValue);
			}
			if (json.additionalRouteStartOffsetIsSet)
			{
				routeBuilder.additionalRouteStartOffset(json.additionalRouteStartOffsetValue);
			}
			// Runs the required-attribute check, constructs the route and validates it.
			return routeBuilder.build();
		}

		// List overload of the factory. Casting each list to Iterable routes the call to the
		// Iterable version, which copies the lists, instead of resolving back to this overload.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Optional<Lcom/draravan/jopt/config/types/RouteHeader;>;ILjava/lang/String;Ljava/util/Optional<Lcom/draravan/jopt/config/types/RouteTrip;>;Ljava/time/Instant;Ljava/lang/String;Ljava/util/Optional<Lcom/draravan/jopt/config/types/Position;>;Ljava/lang/String;Ljava/util/Optional<Lcom/draravan/jopt/config/types/Position;>;Ljava/util/List<Ljava/lang/String;>;Ljava/util/List<Ljava/lang/String;>;Ljava/util/List<Ljava/lang/String;>;Ljava/util/List<Ljava/lang/String;>;Ljava/util/List<Lcom/draravan/jopt/config/types/RouteElementDetail;>;Ljava/util/Optional<Ljava/lang/Long;>;)Lcom/draravan/jopt/config/types/Route;")]
		public static global::com.draravan.jopt.config.types.Route of(Optional o1, int i1, string str1, Optional o2, Instant i2, string str2, Optional o3, string str3, Optional o4, List l1, List l2, List l3, List l4, List l5, Optional o5)
		{
			return Route.of(o1, i1, str1, o2, i2, str2, o3, str3, o4, (Iterable)l1, (Iterable)l2, (Iterable)l3, (Iterable)l4, (Iterable)l5, o5);
		}

		// Returns the argument unchanged when it is already a Route. Any other AbstractRoute is
		// read through its accessors and rebuilt with a builder, so its three flags, offset map
		// and flags list are copied explicitly, while its allElementsIds is recomputed from the
		// base class. A Json holder cannot be copied, because its accessors throw
		// UnsupportedOperationException.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::com.draravan.jopt.config.types.Route copyOf(global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractRoute abstractRoute)
		{
			if (!(abstractRoute is Route))
			{
				// Each builder setter runs its own checks, so a null required value or a null
				// flags list or map from the source route throws here.
				return ((Route.Builder)Route.builder()).header(abstractRoute.header()).id(abstractRoute.id()).resourceId(abstractRoute.resourceId()).routeTrip(abstractRoute.routeTrip()).startTime(abstractRoute.startTime()).startElementId(abstractRoute.startElementId()).startPosition(abstractRoute.startPosition()).endElementId(abstractRoute.endElementId()).endPosition(abstractRoute.endPosition()).addAllOptimizableElementIds(abstractRoute.optimizableElementIds()).addAllNonOptimizableElementIds(abstractRoute.nonOptimizableElementIds()).addAllOptionalOptimizableElementIds(abstractRoute.optionalOptimizableElementIds()).addAllPillarElementIds(abstractRoute.pillarElementIds()).addAllElementDetails(abstractRoute.elementDetails()).isFinalized(abstractRoute.isFinalized()).isInactive(abstractRoute.isInactive()).isLockedDown(abstractRoute.isLockedDown()).pillarLatestEffectiveArrivalOffsetMap(abstractRoute.pillarLatestEffectiveArrivalOffsetMap()).flags(abstractRoute.flags()).additionalRouteStartOffset(abstractRoute.additionalRouteStartOffset()).build();
			}
			return (Route)abstractRoute;
		}

		// Returns the same ImmutableList, typed as java.util.List; no copy is made.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "elementDetails" })]
		[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The elementDetails. The list of details describing the route schedule.", "name", "elementDetails", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
		public List ElementDetailsRaw()
		{
			return this.elementDetails();
		}

		// Same list object as pillarElementIds(), typed as java.util.List.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "pillarElementIds" })]
		[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The pillarElementIds. The list of pillar elements that are part of the route.", "name", "pillarElementIds", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
		public List PillarElementIdsRaw()
		{
			return this.pillarElementIds();
		}

		// Same list object as optionalOptimizableElementIds(), typed as java.util.List.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "optionalOptimizableElementIds" })]
		[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The optionalOptimizableElementIds. The list of optional elements that are part of the route.", "name", "optionalOptimizableElementIds", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
		public List OptionalOptimizableElementIdsRaw()
		{
			return this.optionalOptimizableElementIds();
		}

		// Same list object as nonOptimizableElementIds(), typed as java.util.List.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "nonOptimizableElementIds" })]
		[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The nonOptimizableElementIds. The list of non-optimizable elements that are part of the route.", "name", "nonOptimizableElementIds", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
		public List NonOptimizableElementIdsRaw()
		{
			return this.nonOptimizableElementIds();
		}

		// Same list object as optimizableElementIds(), typed as java.util.List.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "optimizableElementIds" })]
		[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The optimizableElementIds. The list of optimizable elements that are part of the route.", "name", "optimizableElementIds", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
		public List OptimizableElementIdsRaw()
		{
			return this.optimizableElementIds();
		}

		// Static entry that lets InitShim reach the base-class default. It must go through
		// BaseIsFinalized rather than route.isFinalized(): the public override would delegate back
		// to the shim, find the stage at 255, and throw the cycle error.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ModifiersAttribute(Modifiers.Static | Modifiers.Synthetic)]
		internal static bool ReadBaseFinalized(global::com.draravan.jopt.config.types.Route route)
		{
			return route.BaseIsFinalized();
		}

		// Base-class default for isInactive, read without going through the override.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ModifiersAttribute(Modifiers.Static | Modifiers.Synthetic)]
		internal static bool ReadBaseInactive(global::com.draravan.jopt.config.types.Route route)
		{
			return route.BaseIsInactive();
		}

		// Base-class default for isLockedDown, read without going through the override.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ModifiersAttribute(Modifiers.Static | Modifiers.Synthetic)]
		internal static bool ReadBaseLockedDown(global::com.draravan.jopt.config.types.Route route)
		{
			return route.BaseIsLockedDown();
		}

		// Base-class default offset map; the shim rejects a null result.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ModifiersAttribute(Modifiers.Static | Modifiers.Synthetic)]
		internal static Map ReadBaseOffsetMap(global::com.draravan.jopt.config.types.Route route)
		{
			return route.BaseOffsetMap();
		}

		// Base-class default flags list; the shim rejects a null result.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ModifiersAttribute(Modifiers.Static | Modifiers.Synthetic)]
		internal static List ReadBaseFlags(global::com.draravan.jopt.config.types.Route route)
		{
			return route.BaseFlags();
		}

		// Base-class computation of allElementsIds, run once per constructor.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ModifiersAttribute(Modifiers.Static | Modifiers.Synthetic)]
		internal static List ReadBaseAllElementIds(global::com.draravan.jopt.config.types.Route route)
		{
			return route.BaseAllElementIds();
		}

		// Internal overload that lets Builder.build reach the private builder constructor; the
		// token is ignored and passed as null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ModifiersAttribute(Modifiers.Synthetic)]
		internal Route(global::com.draravan.jopt.config.types.Route.Builder builder, global::com.draravan.jopt.config.types.Route.ConstructorToken token) : this(builder)
		{
		}

		// Internal wrapper so that Builder.build can run the private validate.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ModifiersAttribute(Modifiers.Static | Modifiers.Synthetic)]
		internal static global::com.draravan.jopt.config.types.Route Validated(global::com.draravan.jopt.config.types.Route instance)
		{
			return Route.validate(instance);
		}

		// A non-virtual call to the base implementation through base., which skips the override in
		// this class and so never reaches the shim.
		internal bool BaseIsFinalized()
		{
			return base.isFinalized();
		}

		// Non-virtual call to the base isInactive, avoiding the override.
		internal bool BaseIsInactive()
		{
			return base.isInactive();
		}

		// Non-virtual call to the base isLockedDown, avoiding the override.
		internal bool BaseIsLockedDown()
		{
			return base.isLockedDown();
		}

		// Non-virtual call to the base offset map, avoiding the override.
		internal Map BaseOffsetMap()
		{
			return base.pillarLatestEffectiveArrivalOffsetMap();
		}

		// Non-virtual call to the base flags, avoiding the override.
		internal List BaseFlags()
		{
			return base.flags();
		}

		// Non-virtual call to the base allElementsIds, avoiding the override.
		internal List BaseAllElementIds()
		{
			return base.allElementsIds();
		}

		// Non-null only while a constructor runs; every derived getter tests it to choose between
		// the shim and the cached field.
		private global::com.draravan.jopt.config.types.Route.InitShim initShim;

		// Null when the route has no header; it is only ever exposed wrapped in an Optional.
		private readonly RouteHeader headerValue;

		private readonly int idValue;

		private readonly string resourceIdValue;

		// Null when absent; exposed through routeTrip() as an Optional.
		private readonly RouteTrip routeTripValue;

		private readonly Instant startTimeValue;

		private readonly string startElementIdValue;

		// Null when absent; exposed through startPosition() as an Optional.
		private readonly Position startPositionValue;

		private readonly string endElementIdValue;

		// Null when absent; exposed through endPosition() as an Optional.
		private readonly Position endPositionValue;

		// The five list fields hold ImmutableList snapshots and are never null.
		private readonly ImmutableList optimizableElementIdsValue;

		private readonly ImmutableList nonOptimizableElementIdsValue;

		private readonly ImmutableList optionalOptimizableElementIdsValue;

		private readonly ImmutableList pillarElementIdsValue;

		private readonly ImmutableList elementDetailsValue;

		// Cached results of the shim, written once at the end of construction and read by the
		// getters, equalTo, hashCode and toString.
		private readonly bool isFinalizedValue;

		private readonly bool isInactiveValue;

		private readonly bool isLockedDownValue;

		// Non-null after construction, because the builder,
		// withPillarLatestEffectiveArrivalOffsetMap and the shim's base read all check it.
		private readonly Map pillarOffsetMapValue;

		private readonly List flagsValue;

		// Boxed so that null can mean absent.
		private readonly Long additionalRouteStartOffsetValue;

		// The derived list, taken from the base class during construction and included in
		// equality, hashing and toString.
		private readonly List allElementIdsValue;

		// Mutable builder behind builder(), fromJson and copyOf. Required attributes are tracked
		// in initBits and optional ones in optBits, and list attributes accumulate in Guava list
		// builders across calls. It implements every stage interface itself, so each stage call
		// returns this same object. Single-valued attributes may be set once only; the list adders
		// can be called any number of times.
		[SourceFile(null)]
		[Implements(new string[] { "com.draravan.jopt.config.types.Route$BuildFinal", "com.draravan.jopt.config.types.Route$EndElementIdBuildStage", "com.draravan.jopt.config.types.Route$IdBuildStage", "com.draravan.jopt.config.types.Route$ResourceIdBuildStage", "com.draravan.jopt.config.types.Route$StartElementIdBuildStage", "com.draravan.jopt.config.types.Route$StartTimeBuildStage" })]
		public sealed class Builder : object, Route.BuildFinal, Route.EndElementIdBuildStage, Route.IdBuildStage, Route.ResourceIdBuildStage, Route.StartElementIdBuildStage, Route.StartTimeBuildStage
		{
			// Internal overload reached from Route.builder; the token is ignored and the private
			// constructor does the set-up.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[ModifiersAttribute(Modifiers.Synthetic)]
			internal Builder(global::com.draravan.jopt.config.types.Route.ConstructorToken token) : this()
			{
			}

			// The static readers below give the Route constructor the builder's private state.
			// They return raw values without checks, so the constructor depends on build having
			// run checkRequiredAttributes first.
			[ModifiersAttribute(Modifiers.Static | Modifiers.Synthetic)]
			internal static RouteHeader HeaderOf(global::com.draravan.jopt.config.types.Route.Builder builder)
			{
				return builder.headerValue;
			}

			[ModifiersAttribute(Modifiers.Static | Modifiers.Synthetic)]
			internal static int IdOf(global::com.draravan.jopt.config.types.Route.Builder builder)
			{
				return builder.idValue;
			}

			// Returns the live list builder, not a list; the Route constructor calls build on it.
			[ModifiersAttribute(Modifiers.Static | Modifiers.Synthetic)]
			internal static ImmutableList.Builder NonOptimizableBuilderOf(global::com.draravan.jopt.config.types.Route.Builder builder)
			{
				return builder.nonOptimizableElementIds;
			}

			[ModifiersAttribute(Modifiers.Static | Modifiers.Synthetic)]
			internal static ImmutableList.Builder OptionalOptimizableBuilderOf(global::com.draravan.jopt.config.types.Route.Builder builder)
			{
				return builder.optionalOptimizableElementIds;
			}

			[ModifiersAttribute(Modifiers.Static | Modifiers.Synthetic)]
			internal static ImmutableList.Builder PillarBuilderOf(global::com.draravan.jopt.config.types.Route.Builder builder)
			{
				return builder.pillarElementIds;
			}

			[ModifiersAttribute(Modifiers.Static | Modifiers.Synthetic)]
			internal static ImmutableList.Builder ElementDetailsBuilderOf(global::com.draravan.jopt.config.types.Route.Builder builder)
			{
				return builder.elementDetails;
			}

			// Null when the offset was never given, or when it was given as an empty Optional.
			[ModifiersAttribute(Modifiers.Static | Modifiers.Synthetic)]
			internal static Long AdditionalOffsetOf(global::com.draravan.jopt.config.types.Route.Builder builder)
			{
				return builder.additionalRouteStartOffsetValue;
			}

			// Reports whether isFinalized was given; when it was not, the Route constructor leaves
			// the value to the base-class default.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[ModifiersAttribute(Modifiers.Static | Modifiers.Synthetic)]
			internal static bool FinalizedSetOf(global::com.draravan.jopt.config.types.Route.Builder builder)
			{
				return builder.isFinalizedIsSet();
			}

			// Meaningful only when FinalizedSetOf is true; otherwise it is the bool default,
			// false, and is not used.
			[ModifiersAttribute(Modifiers.Static | Modifiers.Synthetic)]
			internal static bool FinalizedValueOf(global::com.draravan.jopt.config.types.Route.Builder builder)
			{
				return builder.isFinalizedValue;
			}

			// Reports whether isInactive was given, from bit 32 of optBits.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[ModifiersAttribute(Modifiers.Static | Modifiers.Synthetic)]
			internal static bool InactiveSetOf(global::com.draravan.jopt.config.types.Route.Builder builder)
			{
				return builder.isInactiveIsSet();
			}

			[ModifiersAttribute(Modifiers.Static | Modifiers.Synthetic)]
			internal static bool InactiveValueOf(global::com.draravan.jopt.config.types.Route.Builder builder)
			{
				return builder.isInactiveValue;
			}

			// Reports whether isLockedDown was given, from bit 64 of optBits.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[ModifiersAttribute(Modifiers.Static | Modifiers.Synthetic)]
			internal static bool LockedDownSetOf(global::com.draravan.jopt.config.types.Route.Builder builder)
			{
				return builder.isLockedDownIsSet();
			}

			[ModifiersAttribute(Modifiers.Static | Modifiers.Synthetic)]
			internal static string ResourceIdOf(global::com.draravan.jopt.config.types.Route.Builder builder)
			{
				return builder.resourceIdValue;
			}

			[ModifiersAttribute(Modifiers.Static | Modifiers.Synthetic)]
			internal static bool LockedDownValueOf(global::com.draravan.jopt.config.types.Route.Builder builder)
			{
				return builder.isLockedDownValue;
			}

			// Reports whether the offset map was given, from bit 128 of optBits.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[ModifiersAttribute(Modifiers.Static | Modifiers.Synthetic)]
			internal static bool PillarOffsetMapSetOf(global::com.draravan.jopt.config.types.Route.Builder builder)
			{
				return builder.pillarLatestEffectiveArrivalOffsetMapIsSet();
			}

			[ModifiersAttribute(Modifiers.Static | Modifiers.Synthetic)]
			internal static Map PillarOffsetMapOf(global::com.draravan.jopt.config.types.Route.Builder builder)
			{
				return builder.pillarOffsetMapValue;
			}

			// Reports whether flags were given, from bit 512 of optBits.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[ModifiersAttribute(Modifiers.Static | Modifiers.Synthetic)]
			internal static bool FlagsSetOf(global::com.draravan.jopt.config.types.Route.Builder builder)
			{
				return builder.flagsIsSet();
			}

			[ModifiersAttribute(Modifiers.Static | Modifiers.Synthetic)]
			internal static List FlagsOf(global::com.draravan.jopt.config.types.Route.Builder builder)
			{
				return builder.flagsValue;
			}

			[ModifiersAttribute(Modifiers.Static | Modifiers.Synthetic)]
			internal static RouteTrip RouteTripOf(global::com.draravan.jopt.config.types.Route.Builder builder)
			{
				return builder.routeTripValue;
			}

			[ModifiersAttribute(Modifiers.Static | Modifiers.Synthetic)]
			internal static Instant StartTimeOf(global::com.draravan.jopt.config.types.Route.Builder builder)
			{
				return builder.startTimeValue;
			}

			[ModifiersAttribute(Modifiers.Static | Modifiers.Synthetic)]
			internal static string StartElementIdOf(global::com.draravan.jopt.config.types.Route.Builder builder)
			{
				return builder.startElementIdValue;
			}

			[ModifiersAttribute(Modifiers.Static | Modifiers.Synthetic)]
			internal static Position StartPositionOf(global::com.draravan.jopt.config.types.Route.Builder builder)
			{
				return builder.startPositionValue;
			}

			[ModifiersAttribute(Modifiers.Static | Modifiers.Synthetic)]
			internal static string EndElementIdOf(global::com.draravan.jopt.config.types.Route.Builder builder)
			{
				return builder.endElementIdValue;
			}

			[ModifiersAttribute(Modifiers.Static | Modifiers.Synthetic)]
			internal static Position EndPositionOf(global::com.draravan.jopt.config.types.Route.Builder builder)
			{
				return builder.endPositionValue;
			}

			[ModifiersAttribute(Modifiers.Static | Modifiers.Synthetic)]
			internal static ImmutableList.Builder OptimizableBuilderOf(global::com.draravan.jopt.config.types.Route.Builder builder)
			{
				return builder.optimizableElementIds;
			}

			// Appends every element of the iterable in order. Repeated calls keep adding, and the
			// Guava builder rejects null elements with a NullPointerException.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/RouteElementDetail;>;)Lcom/draravan/jopt/config/types/Route$Builder;")]
			public global::com.draravan.jopt.config.types.Route.Builder addAllElementDetails(Iterable i)
			{
				this.elementDetails.addAll(i);
				return this;
			}

			// Appends all ids in order; repeated calls accumulate, and duplicates are kept.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(Ljava/lang/Iterable<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/Route$Builder;")]
			public global::com.draravan.jopt.config.types.Route.Builder addAllNonOptimizableElementIds(Iterable i)
			{
				this.nonOptimizableElementIds.addAll(i);
				return this;
			}

			// Appends all ids in order; repeated calls accumulate, and duplicates are kept.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(Ljava/lang/Iterable<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/Route$Builder;")]
			public global::com.draravan.jopt.config.types.Route.Builder addAllOptimizableElementIds(Iterable i)
			{
				this.optimizableElementIds.addAll(i);
				return this;
			}

			// Appends all ids in order; repeated calls accumulate, and duplicates are kept.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(Ljava/lang/Iterable<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/Route$Builder;")]
			public global::com.draravan.jopt.config.types.Route.Builder addAllOptionalOptimizableElementIds(Iterable i)
			{
				this.optionalOptimizableElementIds.addAll(i);
				return this;
			}

			// Appends all ids in order; repeated calls accumulate, and duplicates are kept.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(Ljava/lang/Iterable<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/Route$Builder;")]
			public global::com.draravan.jopt.config.types.Route.Builder addAllPillarElementIds(Iterable i)
			{
				this.pillarElementIds.addAll(i);
				return this;
			}

			// May be set once. An empty Optional stores null but still sets bit 256, so a later
			// call for this attribute throws even though the value is absent.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(Ljava/util/Optional<Ljava/lang/Long;>;)Lcom/draravan/jopt/config/types/Route$Builder;")]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "additionalRouteStartOffset" })]
			public global::com.draravan.jopt.config.types.Route.Builder additionalRouteStartOffset(Optional o)
			{
				checkNotIsSet(this.additionalRouteStartOffsetIsSet(), "additionalRouteStartOffset");
				this.additionalRouteStartOffsetValue = (Long)o.orElse(null);
				// Bit 256 of optBits marks additionalRouteStartOffset as given, whatever the
				// value.
				this.optBits |= 256L;
				return this;
			}

			// Fails with an IllegalStateException that lists the missing required attributes;
			// otherwise it constructs the route and runs validate. The builder is not reset, so a
			// second build creates another route from the same state.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.Route build()
			{
				this.checkRequiredAttributes();
				return Route.Validated(new Route(this, null));
			}

			// Required attribute: the method checks that it was not set before, rejects null, then
			// clears bit 16 of initBits. Example: a builder with every other required attribute
			// set has initBits 16; after this call it is 0 and build can proceed.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "endElementId" })]
			public global::com.draravan.jopt.config.types.Route.Builder endElementId(string str)
			{
				checkNotIsSet(this.endElementIdIsSet(), "endElementId");
				this.endElementIdValue = (string)Objects.requireNonNull(str, "endElementId");
				// -17 is ~16, so the AND clears only the endElementId bit.
				this.initBits &= -17L;
				return this;
			}

			// An empty Optional is accepted and stored as null, while bit 8 still marks the
			// attribute as set.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/Position;>;)Lcom/draravan/jopt/config/types/Route$Builder;")]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "endPosition" })]
			public global::com.draravan.jopt.config.types.Route.Builder endPosition(Optional o)
			{
				checkNotIsSet(this.endPositionIsSet(), "endPosition");
				this.endPositionValue = (Position)o.orElse(null);
				this.optBits |= 8L;
				return this;
			}

			// The non-null list is stored as given, without a copy. Bit 512 marks it as set, so
			// the Route constructor pushes it into the shim instead of using the base-class
			// default.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/LogicEntityRouteFlag;>;)Lcom/draravan/jopt/config/types/Route$Builder;")]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "flags" })]
			public global::com.draravan.jopt.config.types.Route.Builder flags(List l)
			{
				checkNotIsSet(this.flagsIsSet(), "flags");
				this.flagsValue = (List)Objects.requireNonNull(l, "flags");
				this.optBits |= 512L;
				return this;
			}

			// An empty Optional leaves the header null but still counts as set (bit 1), so the
			// header cannot be given again.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/RouteHeader;>;)Lcom/draravan/jopt/config/types/Route$Builder;")]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "header" })]
			public global::com.draravan.jopt.config.types.Route.Builder header(Optional o)
			{
				checkNotIsSet(this.headerIsSet(), "header");
				this.headerValue = (RouteHeader)o.orElse(null);
				this.optBits |= 1L;
				return this;
			}

			// Clears bit 1 of initBits: 31 & -2 = 30. Any int is accepted.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "id" })]
			public global::com.draravan.jopt.config.types.Route.Builder id(int i)
			{
				checkNotIsSet(this.idIsSet(), "id");
				this.idValue = i;
				this.initBits &= -2L;
				return this;
			}

			// Bit 16 of optBits records that the flag was given, so a false set here still
			// overrides the base-class default rather than counting as unset. This is a different
			// word from initBits, where 16 means endElementId.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isFinalized" })]
			public global::com.draravan.jopt.config.types.Route.Builder isFinalized(bool flag)
			{
				int num = (flag ? 1 : 0);
				checkNotIsSet(this.isFinalizedIsSet(), "isFinalized");
				this.isFinalizedValue = num != 0;
				this.optBits |= 16L;
				return this;
			}

			// Bit 32 of optBits marks isInactive as given, including an explicit false.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isInactive" })]
			public global::com.draravan.jopt.config.types.Route.Builder isInactive(bool flag)
			{
				int num = (flag ? 1 : 0);
				checkNotIsSet(this.isInactiveIsSet(), "isInactive");
				this.isInactiveValue = num != 0;
				this.optBits |= 32L;
				return this;
			}

			// Bit 64 of optBits marks isLockedDown as given, including an explicit false.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isLockedDown" })]
			public global::com.draravan.jopt.config.types.Route.Builder isLockedDown(bool flag)
			{
				int num = (flag ? 1 : 0);
				checkNotIsSet(this.isLockedDownIsSet(), "isLockedDown");
				this.isLockedDownValue = num != 0;
				this.optBits |= 64L;
				return this;
			}

			// Rejects null and stores the map without a copy; bit 128 makes the Route constructor
			// push it instead of using the base-class default.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Long;>;)Lcom/draravan/jopt/config/types/Route$Builder;")]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "pillarLatestEffectiveArrivalOffsetMap" })]
			public global::com.draravan.jopt.config.types.Route.Builder pillarLatestEffectiveArrivalOffsetMap(Map m)
			{
				checkNotIsSet(this.pillarLatestEffectiveArrivalOffsetMapIsSet(), "pillarLatestEffectiveArrivalOffsetMap");
				this.pillarOffsetMapValue = (Map)Objects.requireNonNull(m, "pillarLatestEffectiveArrivalOffsetMap");
				this.optBits |= 128L;
				return this;
			}

			// Clears bit 2 of initBits: 31 & -3 = 29.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "resourceId" })]
			public global::com.draravan.jopt.config.types.Route.Builder resourceId(string str)
			{
				checkNotIsSet(this.resourceIdIsSet(), "resourceId");
				this.resourceIdValue = (string)Objects.requireNonNull(str, "resourceId");
				this.initBits &= -3L;
				return this;
			}

			// An empty Optional stores null and still sets bit 2.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/RouteTrip;>;)Lcom/draravan/jopt/config/types/Route$Builder;")]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "routeTrip" })]
			public global::com.draravan.jopt.config.types.Route.Builder routeTrip(Optional o)
			{
				checkNotIsSet(this.routeTripIsSet(), "routeTrip");
				this.routeTripValue = (RouteTrip)o.orElse(null);
				this.optBits |= 2L;
				return this;
			}

			// Clears bit 8 of initBits with -9, which is ~8.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "startElementId" })]
			public global::com.draravan.jopt.config.types.Route.Builder startElementId(string str)
			{
				checkNotIsSet(this.startElementIdIsSet(), "startElementId");
				this.startElementIdValue = (string)Objects.requireNonNull(str, "startElementId");
				this.initBits &= -9L;
				return this;
			}

			// An empty Optional stores null and still sets bit 4.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/Position;>;)Lcom/draravan/jopt/config/types/Route$Builder;")]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "startPosition" })]
			public global::com.draravan.jopt.config.types.Route.Builder startPosition(Optional o)
			{
				checkNotIsSet(this.startPositionIsSet(), "startPosition");
				this.startPositionValue = (Position)o.orElse(null);
				this.optBits |= 4L;
				return this;
			}

			// Clears bit 4 of initBits with -5, which is ~4.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "startTime" })]
			public global::com.draravan.jopt.config.types.Route.Builder startTime(Instant i)
			{
				checkNotIsSet(this.startTimeIsSet(), "startTime");
				this.startTimeValue = (Instant)Objects.requireNonNull(i, "startTime");
				this.initBits &= -5L;
				return this;
			}

			// initBits starts at 31, one bit per required attribute: 1 id, 2 resourceId, 4
			// startTime, 8 startElementId, 16 endElementId. optBits starts at 0. The five list
			// builders are created here so that the add methods and the Route constructor never
			// meet a null builder.
			[MethodImpl(MethodImplOptions.NoInlining)]
			private Builder()
			{
				this.initBits = 31L;
				this.optimizableElementIds = ImmutableList.builder();
				this.nonOptimizableElementIds = ImmutableList.builder();
				this.optionalOptimizableElementIds = ImmutableList.builder();
				this.pillarElementIds = ImmutableList.builder();
				this.elementDetails = ImmutableList.builder();
			}

			// Appends one detail after any already added; the Guava builder rejects null.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.Route.Builder addElementDetails(RouteElementDetail red)
			{
				this.elementDetails.add(red);
				return this;
			}

			// Appends the array's details in array order; a null element is rejected.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.Route.Builder addElementDetails(params RouteElementDetail[] array)
			{
				this.elementDetails.add((object[])array);
				return this;
			}

			// Appends one id; duplicates are kept and null is rejected.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.Route.Builder addNonOptimizableElementIds(string str)
			{
				this.nonOptimizableElementIds.add(str);
				return this;
			}

			// Appends the ids in array order.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.Route.Builder addNonOptimizableElementIds(params string[] array)
			{
				this.nonOptimizableElementIds.add((object[])array);
				return this;
			}

			// Appends one id; duplicates are kept and null is rejected.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.Route.Builder addOptimizableElementIds(string str)
			{
				this.optimizableElementIds.add(str);
				return this;
			}

			// Appends the ids in array order.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.Route.Builder addOptimizableElementIds(params string[] array)
			{
				this.optimizableElementIds.add((object[])array);
				return this;
			}

			// Appends one id; duplicates are kept and null is rejected.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.Route.Builder addOptionalOptimizableElementIds(string str)
			{
				this.optionalOptimizableElementIds.add(str);
				return this;
			}

			// Appends the ids in array order.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.Route.Builder addOptionalOptimizableElementIds(params string[] array)
			{
				this.optionalOptimizableElementIds.add((object[])array);
				return this;
			}

			// Appends one id; duplicates are kept and null is rejected.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.Route.Builder addPillarElementIds(string str)
			{
				this.pillarElementIds.add(str);
				return this;
			}

			// Appends the ids in array order.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.Route.Builder addPillarElementIds(params string[] array)
			{
				this.pillarElementIds.add((object[])array);
				return this;
			}

			// Boxes the value with Long.valueOf; it shares bit 256 with the Optional overload, so
			// only one of the two may be called.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.Route.Builder additionalRouteStartOffset(long l)
			{
				checkNotIsSet(this.additionalRouteStartOffsetIsSet(), "additionalRouteStartOffset");
				this.additionalRouteStartOffsetValue = Long.valueOf(l);
				this.optBits |= 256L;
				return this;
			}

			private bool additionalRouteStartOffsetIsSet()
			{
				return (this.optBits & 256L) != 0L;
			}

			// Enforces the strict rule that a single-valued attribute is given once. The message
			// appends the attribute name, so calling id twice fails with the message ending in
			// "already set: id".
			[MethodImpl(MethodImplOptions.NoInlining)]
			private static void checkNotIsSet(bool isSet, string attributeName)
			{
				int num = (isSet ? 1 : 0);
				if (num != 0)
				{
					string str = java.lang.String.instancehelper_concat("Builder of Route is strict, attribute is already set: ", attributeName);
					throw new global::java.lang.IllegalStateException(str);
				}
			}

			// Any bit still set in initBits means a required attribute is missing; the exception
			// message names every one of them.
			[MethodImpl(MethodImplOptions.NoInlining)]
			private void checkRequiredAttributes()
			{
				if (this.initBits != 0L)
				{
					string str = this.formatRequiredAttributesMessage();
					throw new IllegalStateException(str);
				}
			}

			// A required attribute counts as set once its bit has been cleared, the reverse of
			// optBits, where a set bit means given.
			private bool endElementIdIsSet()
			{
				return (this.initBits & 16L) == 0L;
			}

			// Rejects null; to leave the end position absent, pass an empty Optional to the other
			// overload.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.Route.Builder endPosition(Position p)
			{
				checkNotIsSet(this.endPositionIsSet(), "endPosition");
				this.endPositionValue = (Position)Objects.requireNonNull(p, "endPosition");
				this.optBits |= 8L;
				return this;
			}

			private bool endPositionIsSet()
			{
				return (this.optBits & 8L) != 0L;
			}

			private bool flagsIsSet()
			{
				return (this.optBits & 512L) != 0L;
			}

			// Lists the missing required names in a fixed order. Example: if only id and startTime
			// were set (initBits 26), the message ends with [resourceId, startElementId,
			// endElementId].
			[MethodImpl(MethodImplOptions.NoInlining)]
			private string formatRequiredAttributesMessage()
			{
				ArrayList arrayList = new java.util.ArrayList();
				if (!this.idIsSet())
				{
					arrayList.add("id");
				}
				if (!this.resourceIdIsSet())
				{
					arrayList.add("resourceId");
				}
				if (!this.startTimeIsSet())
				{
					arrayList.add("startTime");
				}
				if (!this.startElementIdIsSet())
				{
					arrayList.add("startElementId");
				}
				if (!this.endElementIdIsSet())
				{
					arrayList.add("endElementId");
				}
				return new StringBuilder().append("Cannot build Route, some of required attributes are not set ").append(arrayList).toString();
			}

			// Rejects null; an absent header is expressed through the Optional overload.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.Route.Builder header(RouteHeader rh)
			{
				checkNotIsSet(this.headerIsSet(), "header");
				this.headerValue = (RouteHeader)Objects.requireNonNull(rh, "header");
				this.optBits |= 1L;
				return this;
			}

			// Optional attributes test their optBits bit directly: 1 header, 2 routeTrip, 4
			// startPosition, 8 endPosition, 16 isFinalized, 32 isInactive, 64 isLockedDown, 128
			// offset map, 256 additionalRouteStartOffset, 512 flags.
			private bool headerIsSet()
			{
				return (this.optBits & 1L) != 0L;
			}

			// Set when bit 1 of initBits has been cleared by id.
			private bool idIsSet()
			{
				return (this.initBits & 1L) == 0L;
			}

			private bool isFinalizedIsSet()
			{
				return (this.optBits & 16L) != 0L;
			}

			private bool isInactiveIsSet()
			{
				return (this.optBits & 32L) != 0L;
			}

			private bool isLockedDownIsSet()
			{
				return (this.optBits & 64L) != 0L;
			}

			private bool pillarLatestEffectiveArrivalOffsetMapIsSet()
			{
				return (this.optBits & 128L) != 0L;
			}

			private bool resourceIdIsSet()
			{
				return (this.initBits & 2L) == 0L;
			}

			// Rejects null; an absent trip is expressed through the Optional overload.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.Route.Builder routeTrip(RouteTrip rt)
			{
				checkNotIsSet(this.routeTripIsSet(), "routeTrip");
				this.routeTripValue = (RouteTrip)Objects.requireNonNull(rt, "routeTrip");
				this.optBits |= 2L;
				return this;
			}

			private bool routeTripIsSet()
			{
				return (this.optBits & 2L) != 0L;
			}

			private bool startElementIdIsSet()
			{
				return (this.initBits & 8L) == 0L;
			}

			// Rejects null; an absent start position is expressed through the Optional overload.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.Route.Builder startPosition(Position p)
			{
				checkNotIsSet(this.startPositionIsSet(), "startPosition");
				this.startPositionValue = (Position)Objects.requireNonNull(p, "startPosition");
				this.optBits |= 4L;
				return this;
			}

			private bool startPositionIsSet()
			{
				return (this.optBits & 4L) != 0L;
			}

			private bool startTimeIsSet()
			{
				return (this.initBits & 4L) == 0L;
			}

			// The Chain* methods return this builder typed as the next stage interface. Each
			// forwards to the concrete setter, so the once-only check and the null checks apply
			// exactly as in a direct call.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "id" })]
			public global::com.draravan.jopt.config.types.Route.ResourceIdBuildStage ChainId(int i)
			{
				return this.id(i);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "resourceId" })]
			public global::com.draravan.jopt.config.types.Route.StartTimeBuildStage ChainResourceId(string str)
			{
				return this.resourceId(str);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "startTime" })]
			public global::com.draravan.jopt.config.types.Route.StartElementIdBuildStage ChainStartTime(Instant i)
			{
				return this.startTime(i);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "startElementId" })]
			public global::com.draravan.jopt.config.types.Route.EndElementIdBuildStage ChainStartElementId(string str)
			{
				return this.startElementId(str);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "endElementId" })]
			public global::com.draravan.jopt.config.types.Route.BuildFinal ChainEndElementId(string str)
			{
				return this.endElementId(str);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "additionalRouteStartOffset" })]
			public global::com.draravan.jopt.config.types.Route.BuildFinal ChainAdditionalRouteStartOffset(Optional o)
			{
				return this.additionalRouteStartOffset(o);
			}

			// Forwards to the long overload, which boxes the value and sets bit 256.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public global::com.draravan.jopt.config.types.Route.BuildFinal ChainAdditionalRouteStartOffset(long l)
			{
				return this.additionalRouteStartOffset(l);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "flags" })]
			public global::com.draravan.jopt.config.types.Route.BuildFinal ChainFlags(List l)
			{
				return this.flags(l);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "pillarLatestEffectiveArrivalOffsetMap" })]
			public global::com.draravan.jopt.config.types.Route.BuildFinal ChainPillarOffsetMap(Map m)
			{
				return this.pillarLatestEffectiveArrivalOffsetMap(m);
			}

			// Forwards the flag unchanged; the int conversion is a round trip back to the same
			// bool.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isLockedDown" })]
			public global::com.draravan.jopt.config.types.Route.BuildFinal ChainIsLockedDown(bool b)
			{
				int num = (b ? 1 : 0);
				return this.isLockedDown(num != 0);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isInactive" })]
			public global::com.draravan.jopt.config.types.Route.BuildFinal ChainIsInactive(bool b)
			{
				int num = (b ? 1 : 0);
				return this.isInactive(num != 0);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isFinalized" })]
			public global::com.draravan.jopt.config.types.Route.BuildFinal ChainIsFinalized(bool b)
			{
				int num = (b ? 1 : 0);
				return this.isFinalized(num != 0);
			}

			// The list and element Chain* methods forward to the adders, which may be called
			// repeatedly, and return BuildFinal so further optional calls or build can follow.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public global::com.draravan.jopt.config.types.Route.BuildFinal ChainAllElementDetails(Iterable i)
			{
				return this.addAllElementDetails(i);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public global::com.draravan.jopt.config.types.Route.BuildFinal ChainElementDetails(RouteElementDetail[] array)
			{
				return this.addElementDetails(array);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public global::com.draravan.jopt.config.types.Route.BuildFinal ChainElementDetails(RouteElementDetail red)
			{
				return this.addElementDetails(red);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public global::com.draravan.jopt.config.types.Route.BuildFinal ChainAllPillarElementIds(Iterable i)
			{
				return this.addAllPillarElementIds(i);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public global::com.draravan.jopt.config.types.Route.BuildFinal ChainPillarElementIds(string[] array)
			{
				return this.addPillarElementIds(array);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public global::com.draravan.jopt.config.types.Route.BuildFinal ChainPillarElementIds(string str)
			{
				return this.addPillarElementIds(str);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public global::com.draravan.jopt.config.types.Route.BuildFinal ChainAllOptionalOptimizableElementIds(Iterable i)
			{
				return this.addAllOptionalOptimizableElementIds(i);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public global::com.draravan.jopt.config.types.Route.BuildFinal ChainOptionalOptimizableElementIds(string[] array)
			{
				return this.addOptionalOptimizableElementIds(array);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public global::com.draravan.jopt.config.types.Route.BuildFinal ChainOptionalOptimizableElementIds(string str)
			{
				return this.addOptionalOptimizableElementIds(str);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public global::com.draravan.jopt.config.types.Route.BuildFinal ChainAllNonOptimizableElementIds(Iterable i)
			{
				return this.addAllNonOptimizableElementIds(i);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public global::com.draravan.jopt.config.types.Route.BuildFinal ChainNonOptimizableElementIds(string[] array)
			{
				return this.addNonOptimizableElementIds(array);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public global::com.draravan.jopt.config.types.Route.BuildFinal ChainNonOptimizableElementIds(string str)
			{
				return this.addNonOptimizableElementIds(str);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public global::com.draravan.jopt.config.types.Route.BuildFinal ChainAllOptimizableElementIds(Iterable i)
			{
				return this.addAllOptimizableElementIds(i);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public global::com.draravan.jopt.config.types.Route.BuildFinal ChainOptimizableElementIds(string[] array)
			{
				return this.addOptimizableElementIds(array);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public global::com.draravan.jopt.config.types.Route.BuildFinal ChainOptimizableElementIds(string str)
			{
				return this.addOptimizableElementIds(str);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "endPosition" })]
			public global::com.draravan.jopt.config.types.Route.BuildFinal ChainEndPosition(Optional o)
			{
				return this.endPosition(o);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public global::com.draravan.jopt.config.types.Route.BuildFinal ChainEndPosition(Position p)
			{
				return this.endPosition(p);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "startPosition" })]
			public global::com.draravan.jopt.config.types.Route.BuildFinal ChainStartPosition(Optional o)
			{
				return this.startPosition(o);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public global::com.draravan.jopt.config.types.Route.BuildFinal ChainStartPosition(Position p)
			{
				return this.startPosition(p);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "routeTrip" })]
			public global::com.draravan.jopt.config.types.Route.BuildFinal ChainRouteTrip(Optional o)
			{
				return this.routeTrip(o);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public global::com.draravan.jopt.config.types.Route.BuildFinal ChainRouteTrip(RouteTrip rt)
			{
				return this.routeTrip(rt);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "header" })]
			public global::com.draravan.jopt.config.types.Route.BuildFinal ChainHeader(Optional o)
			{
				return this.header(o);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public global::com.draravan.jopt.config.types.Route.BuildFinal ChainHeader(RouteHeader rh)
			{
				return this.header(rh);
			}

			// The explicit BuildFinal implementations forward to the Chain* wrappers, so calls
			// made through the stage interfaces end in the same setters as direct calls on the
			// Builder.
			Route.BuildFinal Route.BuildFinal.header(RouteHeader a)
			{
				return ChainHeader(a);
			}

			Route.BuildFinal Route.BuildFinal.header(Optional a)
			{
				return ChainHeader(a);
			}

			Route.BuildFinal Route.BuildFinal.routeTrip(RouteTrip a)
			{
				return ChainRouteTrip(a);
			}

			Route.BuildFinal Route.BuildFinal.routeTrip(Optional a)
			{
				return ChainRouteTrip(a);
			}

			Route.BuildFinal Route.BuildFinal.startPosition(Position a)
			{
				return ChainStartPosition(a);
			}

			Route.BuildFinal Route.BuildFinal.startPosition(Optional a)
			{
				return ChainStartPosition(a);
			}

			Route.BuildFinal Route.BuildFinal.endPosition(Position a)
			{
				return ChainEndPosition(a);
			}

			Route.BuildFinal Route.BuildFinal.endPosition(Optional a)
			{
				return ChainEndPosition(a);
			}

			Route.BuildFinal Route.BuildFinal.addOptimizableElementIds(string a)
			{
				return ChainOptimizableElementIds(a);
			}

			Route.BuildFinal Route.BuildFinal.addOptimizableElementIds(string[] a)
			{
				return ChainOptimizableElementIds(a);
			}

			Route.BuildFinal Route.BuildFinal.addAllOptimizableElementIds(Iterable a)
			{
				return ChainAllOptimizableElementIds(a);
			}

			Route.BuildFinal Route.BuildFinal.addNonOptimizableElementIds(string a)
			{
				return ChainNonOptimizableElementIds(a);
			}

			Route.BuildFinal Route.BuildFinal.addNonOptimizableElementIds(string[] a)
			{
				return ChainNonOptimizableElementIds(a);
			}

			Route.BuildFinal Route.BuildFinal.addAllNonOptimizableElementIds(Iterable a)
			{
				return ChainAllNonOptimizableElementIds(a);
			}

			Route.BuildFinal Route.BuildFinal.addOptionalOptimizableElementIds(string a)
			{
				return ChainOptionalOptimizableElementIds(a);
			}

			Route.BuildFinal Route.BuildFinal.addOptionalOptimizableElementIds(string[] a)
			{
				return ChainOptionalOptimizableElementIds(a);
			}

			Route.BuildFinal Route.BuildFinal.addAllOptionalOptimizableElementIds(Iterable a)
			{
				return ChainAllOptionalOptimizableElementIds(a);
			}

			Route.BuildFinal Route.BuildFinal.addPillarElementIds(string a)
			{
				return ChainPillarElementIds(a);
			}

			Route.BuildFinal Route.BuildFinal.addPillarElementIds(string[] a)
			{
				return ChainPillarElementIds(a);
			}

			Route.BuildFinal Route.BuildFinal.addAllPillarElementIds(Iterable a)
			{
				return ChainAllPillarElementIds(a);
			}

			Route.BuildFinal Route.BuildFinal.addElementDetails(RouteElementDetail a)
			{
				return ChainElementDetails(a);
			}

			Route.BuildFinal Route.BuildFinal.addElementDetails(RouteElementDetail[] a)
			{
				return ChainElementDetails(a);
			}

			Route.BuildFinal Route.BuildFinal.addAllElementDetails(Iterable a)
			{
				return ChainAllElementDetails(a);
			}

			Route.BuildFinal Route.BuildFinal.isFinalized(bool a)
			{
				return ChainIsFinalized(a);
			}

			Route.BuildFinal Route.BuildFinal.isInactive(bool a)
			{
				return ChainIsInactive(a);
			}

			Route.BuildFinal Route.BuildFinal.isLockedDown(bool a)
			{
				return ChainIsLockedDown(a);
			}

			Route.BuildFinal Route.BuildFinal.pillarLatestEffectiveArrivalOffsetMap(Map a)
			{
				return ChainPillarOffsetMap(a);
			}

			Route.BuildFinal Route.BuildFinal.flags(List a)
			{
				return ChainFlags(a);
			}

			Route.BuildFinal Route.BuildFinal.additionalRouteStartOffset(long a)
			{
				return ChainAdditionalRouteStartOffset(a);
			}

			Route.BuildFinal Route.BuildFinal.additionalRouteStartOffset(Optional a)
			{
				return ChainAdditionalRouteStartOffset(a);
			}

			// The explicit stage implementations chain the required attributes in the order id,
			// resourceId, startTime, startElementId, endElementId; each returns this builder typed
			// as the next stage, and the last one returns it as BuildFinal.
			Route.BuildFinal Route.EndElementIdBuildStage.endElementId(string a)
			{
				return ChainEndElementId(a);
			}

			Route.ResourceIdBuildStage Route.IdBuildStage.id(int a)
			{
				return ChainId(a);
			}

			Route.StartTimeBuildStage Route.ResourceIdBuildStage.resourceId(string a)
			{
				return ChainResourceId(a);
			}

			Route.EndElementIdBuildStage Route.StartElementIdBuildStage.startElementId(string a)
			{
				return ChainStartElementId(a);
			}

			Route.StartElementIdBuildStage Route.StartTimeBuildStage.startTime(Instant a)
			{
				return ChainStartTime(a);
			}

			// Bits of required attributes not yet given; 0 means build may proceed.
			private long initBits;

			// Bits of optional attributes already given; never cleared once set.
			private long optBits;

			// Values held until build. Optional references may be null even when their bit is set,
			// if they were given as an empty Optional.
			private RouteHeader headerValue;

			private int idValue;

			private string resourceIdValue;

			private RouteTrip routeTripValue;

			private Instant startTimeValue;

			private string startElementIdValue;

			private Position startPositionValue;

			private string endElementIdValue;

			private Position endPositionValue;

			// The list builders live as long as the builder and keep every element added; build
			// reads them without clearing them.
			private ImmutableList.Builder optimizableElementIds;

			private ImmutableList.Builder nonOptimizableElementIds;

			private ImmutableList.Builder optionalOptimizableElementIds;

			private ImmutableList.Builder pillarElementIds;

			private ImmutableList.Builder elementDetails;

			private bool isFinalizedValue;

			private bool isInactiveValue;

			private bool isLockedDownValue;

			private Map pillarOffsetMapValue;

			private List flagsValue;

			private Long additionalRouteStartOffsetValue;
		}

		// Mutable holder that Jackson fills through the setters below, with field auto-detection
		// turned off. It extends AbstractRoute, but every accessor throws
		// UnsupportedOperationException, so its values are read only through its fields, by
		// fromJson.
		[NonNestedInnerClass("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
		[Obsolete]
		[SourceFile(null)]
		[DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		[JsonDeserializeAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;" })]
		[JsonAutoDetectAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect;", "fieldVisibility", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect+Visibility, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "NONE" } })]
		internal sealed class Json : global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractRoute
		{
			// Optional fields start empty and lists start as empty immutable lists, so a list
			// missing from the JSON is non-null and adds nothing when fromJson replays it.
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Json()
			{
				this.headerValue = Optional.empty();
				this.routeTripValue = Optional.empty();
				this.startPositionValue = Optional.empty();
				this.endPositionValue = Optional.empty();
				this.optimizableElementIdsValue = ImmutableList.of();
				this.nonOptimizableElementIdsValue = ImmutableList.of();
				this.optionalOptimizableElementIdsValue = ImmutableList.of();
				this.pillarElementIdsValue = ImmutableList.of();
				this.elementDetailsValue = ImmutableList.of();
				this.additionalRouteStartOffsetValue = Optional.empty();
			}

			// Sets the flag only for a non-null Optional; a null passed in clears both the value
			// and the flag.
			[Signature("(Ljava/util/Optional<Lcom/draravan/jopt/config/types/RouteHeader;>;)V")]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "header" })]
			[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The header of the solution per route is summarizing important data like number of elements in the route , total time needed for the route etc.", "name", "header", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
			public void setHeader(Optional a)
			{
				this.headerValue = a;
				this.headerIsSet = !(null == a);
			}

			// id is a primitive, so the flag is the only way to tell 0 from absent.
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "id" })]
			[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The id is an optimizer provided number identifiying a route.", "name", "id", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "example", "11" })]
			public void setId(int i)
			{
				this.idValue = i;
				this.idIsSet = true;
			}

			// No set flag; fromJson treats null as absent.
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "resourceId" })]
			[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The resourceId of the Visitor owning this route.", "name", "resourceId", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "example", "Alex" })]
			public void setResourceId(string a)
			{
				this.resourceIdValue = a;
			}

			[Signature("(Ljava/util/Optional<Lcom/draravan/jopt/config/types/RouteTrip;>;)V")]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "routeTrip" })]
			[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "Additional data aobut the route trip. For example, the polylines for map reprsentation purposes.", "name", "routeTrip", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
			public void setRouteTrip(Optional a)
			{
				// A null Optional clears the value and the flag; an empty Optional still counts as
				// set.
				this.routeTripValue = a;
				this.routeTripIsSet = !(null == a);
			}

			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "startTime" })]
			[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The startTime of the route. This is usually the start of the workingHours of the Resource. However, when using flextime/reduction-time the starttime can be different from the working hours start.", "name", "startTime", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "example", "2020-03-06T07:00:00Z" })]
			public void setStartTime(Instant a)
			{
				// No set flag; a null startTime is treated as missing by fromJson.
				this.startTimeValue = a;
			}

			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "startElementId" })]
			[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The startElementId, is the element from where the route starts. By default, it is the Resource itself.", "name", "startElementId", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "example", "Alex" })]
			public void setStartElementId(string a)
			{
				this.startElementIdValue = a;
			}

			[Signature("(Ljava/util/Optional<Lcom/draravan/jopt/config/types/Position;>;)V")]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "startPosition" })]
			[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The start position of the route.", "name", "startPosition", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
			public void setStartPosition(Optional a)
			{
				// A null Optional clears the value and the flag; an empty Optional still counts as
				// set.
				this.startPositionValue = a;
				this.startPositionIsSet = !(null == a);
			}

			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "endElementId" })]
			[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The endElementId, is the element where the route stops. By default, it is the Resource itself.", "name", "endElementId", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "example", "Alex" })]
			public void setEndElementId(string a)
			{
				this.endElementIdValue = a;
			}

			[Signature("(Ljava/util/Optional<Lcom/draravan/jopt/config/types/Position;>;)V")]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "endPosition" })]
			[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The end position of the route.", "name", "endPosition", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
			public void setEndPosition(Optional a)
			{
				// A null Optional clears the value and the flag; an empty Optional still counts as
				// set.
				this.endPositionValue = a;
				this.endPositionIsSet = !(null == a);
			}

			// Stores the list as given; a null replaces the empty default, and fromJson then skips
			// the list.
			[Signature("(Ljava/util/List<Ljava/lang/String;>;)V")]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "optimizableElementIds" })]
			[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The optimizableElementIds. The list of optimizable elements that are part of the route.", "name", "optimizableElementIds", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
			public void setOptimizableElementIds(List a)
			{
				this.optimizableElementIdsValue = a;
			}

			[Signature("(Ljava/util/List<Ljava/lang/String;>;)V")]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "nonOptimizableElementIds" })]
			[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The nonOptimizableElementIds. The list of non-optimizable elements that are part of the route.", "name", "nonOptimizableElementIds", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
			public void setNonOptimizableElementIds(List a)
			{
				this.nonOptimizableElementIdsValue = a;
			}

			[Signature("(Ljava/util/List<Ljava/lang/String;>;)V")]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "optionalOptimizableElementIds" })]
			[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The optionalOptimizableElementIds. The list of optional elements that are part of the route.", "name", "optionalOptimizableElementIds", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
			public void setOptionalOptimizableElementIds(List a)
			{
				this.optionalOptimizableElementIdsValue = a;
			}

			[Signature("(Ljava/util/List<Ljava/lang/String;>;)V")]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "pillarElementIds" })]
			[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The pillarElementIds. The list of pillar elements that are part of the route.", "name", "pillarElementIds", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
			public void setPillarElementIds(List a)
			{
				this.pillarElementIdsValue = a;
			}

			[Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/RouteElementDetail;>;)V")]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "elementDetails" })]
			[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The elementDetails. The list of details describing the route schedule.", "name", "elementDetails", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
			public void setElementDetails(List a)
			{
				this.elementDetailsValue = a;
			}

			// Stores the value and marks it as given, so fromJson forwards it even when it is
			// false.
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isFinalized" })]
			[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The isFinalized. Describes if a route was undergoing finalization.", "name", "isFinalized", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "example", "false" })]
			public void setIsFinalized(bool flag)
			{
				int num = (flag ? 1 : 0);
				this.isFinalizedValue = num != 0;
				this.isFinalizedIsSet = true;
			}

			// Stores the value and marks it as given, even for false.
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isInactive" })]
			[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The isInactive boolean describes if a route is deactivated.", "name", "isInactive", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "example", "false" })]
			public void setIsInactive(bool flag)
			{
				int num = (flag ? 1 : 0);
				this.isInactiveValue = num != 0;
				this.isInactiveIsSet = true;
			}

			// Stores the value and marks it as given, even for false.
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isLockedDown" })]
			[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The isLockedDown. Describes if a route was undergoing lockdown.", "name", "isLockedDown", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" }, "example", "false" })]
			public void setIsLockedDown(bool flag)
			{
				int num = (flag ? 1 : 0);
				this.isLockedDownValue = num != 0;
				this.isLockedDownIsSet = true;
			}

			[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Long;>;)V")]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "pillarLatestEffectiveArrivalOffsetMap" })]
			[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The pillarLatestEffectiveArrivalOffsetMap. A map of additional time offsets for pillar elements. Each pillar has a latest possible arrival. As a route can consist of multiple pillars, the latest arrival at a certain pillar is also a function of  subsequent pillars. This latest arrival may shifted to a later time spot to allow shifitig a pillar around a normal node, even the normal node would fit before the pillar.", "name", "pillarLatestEffectiveArrivalOffsetMap", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
			public void setPillarLatestEffectiveArrivalOffsetMap(Map a)
			{
				// The flag follows non-null, so fromJson never passes a null map to the builder.
				this.pillarOffsetMapValue = a;
				this.pillarLatestEffectiveArrivalOffsetMapIsSet = !(null == a);
			}

			[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/LogicEntityRouteFlag;>;)V")]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "flags" })]
			[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The flags. A list of flags indicating statii like which source finalized a route.", "name", "flags", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
			public void setFlags(List a)
			{
				// The flag follows non-null, so fromJson never passes a null list to the builder.
				this.flagsValue = a;
				this.flagsIsSet = !(null == a);
			}

			[Signature("(Ljava/util/Optional<Ljava/lang/Long;>;)V")]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "additionalRouteStartOffset" })]
			[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The additionalRouteStartOffset", "name", "additionalRouteStartOffset", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
			public void setAdditionalRouteStartOffset(Optional a)
			{
				// A null Optional clears the flag; an empty Optional counts as set and gives the
				// builder an absent offset.
				this.additionalRouteStartOffsetValue = a;
				this.additionalRouteStartOffsetIsSet = !(null == a);
			}

			// Every accessor of the holder throws. fromJson reads the fields directly, and passing
			// a Json to copyOf fails here at the first accessor.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/RouteHeader;>;")]
			public override Optional header()
			{
				throw new UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override int id()
			{
				throw new UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string resourceId()
			{
				throw new UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/RouteTrip;>;")]
			public override Optional routeTrip()
			{
				throw new UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Instant startTime()
			{
				throw new UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string startElementId()
			{
				throw new UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/Position;>;")]
			public override Optional startPosition()
			{
				throw new UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string endElementId()
			{
				throw new UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/Position;>;")]
			public override Optional endPosition()
			{
				throw new UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
			public override List optimizableElementIds()
			{
				throw new UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
			public override List nonOptimizableElementIds()
			{
				throw new UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
			public override List optionalOptimizableElementIds()
			{
				throw new UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
			public override List pillarElementIds()
			{
				throw new UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/RouteElementDetail;>;")]
			public override List elementDetails()
			{
				throw new UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool isFinalized()
			{
				throw new UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool isInactive()
			{
				throw new UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool isLockedDown()
			{
				throw new UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("()Ljava/util/Map<Ljava/lang/String;Ljava/lang/Long;>;")]
			public override Map pillarLatestEffectiveArrivalOffsetMap()
			{
				throw new UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/LogicEntityRouteFlag;>;")]
			public override List flags()
			{
				throw new UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
			public override Optional additionalRouteStartOffset()
			{
				throw new UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
			[JsonIgnoreAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonIgnore;" })]
			public override List allElementsIds()
			{
				throw new UnsupportedOperationException();
			}

			// Filled by the setters. Each optional attribute pairs with an IsSet flag, while
			// resourceId, startTime, startElementId, endElementId and the lists have none and use
			// null for absent.
			internal Optional headerValue;

			internal bool headerIsSet;

			internal int idValue;

			internal bool idIsSet;

			internal string resourceIdValue;

			internal Optional routeTripValue;

			internal bool routeTripIsSet;

			internal Instant startTimeValue;

			internal string startElementIdValue;

			internal Optional startPositionValue;

			internal bool startPositionIsSet;

			internal string endElementIdValue;

			internal Optional endPositionValue;

			internal bool endPositionIsSet;

			internal List optimizableElementIdsValue;

			internal List nonOptimizableElementIdsValue;

			internal List optionalOptimizableElementIdsValue;

			internal List pillarElementIdsValue;

			internal List elementDetailsValue;

			internal bool isFinalizedValue;

			internal bool isFinalizedIsSet;

			internal bool isInactiveValue;

			internal bool isInactiveIsSet;

			internal bool isLockedDownValue;

			internal bool isLockedDownIsSet;

			internal Map pillarOffsetMapValue;

			internal bool pillarLatestEffectiveArrivalOffsetMapIsSet;

			internal List flagsValue;

			internal bool flagsIsSet;

			internal Optional additionalRouteStartOffsetValue;

			internal bool additionalRouteStartOffsetIsSet;
		}

		// Marker type used only as an extra parameter that selects internal constructor overloads;
		// callers pass null.
		[SpecialName]
		[InnerClass(null, Modifiers.Static | Modifiers.Synthetic)]
		[EnclosingMethod(null, null, null)]
		[SourceFile(null)]
		[ModifiersAttribute(Modifiers.Super | Modifiers.Synthetic)]
		internal class ConstructorToken : object
		{
			internal ConstructorToken()
			{
				throw null;
			}
		}

		// Construction-time resolver for the six derived attributes. Each attribute has a stage
		// byte: 0 not yet resolved, 255 being resolved, 1 resolved. A getter at stage 0 sets 255,
		// calls the owner's base-class implementation, stores the result and sets 1; a setter
		// stores a given value and jumps straight to 1. Reaching a getter at 255 means a base
		// implementation has asked, directly or indirectly, for the value it is computing, so an
		// IllegalStateException is thrown instead of recursing.
		[InnerClass(null, Modifiers.Private | Modifiers.Final)]
		[SourceFile(null)]
		internal sealed class InitShim : object
		{
			/// <summary>
			/// Internal overload used by the Route constructors; the token is ignored.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[ModifiersAttribute(Modifiers.Synthetic)]
			internal InitShim(Route a1, Route.ConstructorToken token) : this(a1)
			{
			}

			/// <summary>
			/// requireNonNull turns a null from the base implementation into a NullPointerException
			/// that names allElementsIds.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
			internal List allElementsIds()
			{
				// Stage 255 here means this attribute is already being computed further up the
				// call stack.
				if (allElementsIdsBuildStage == 255)
				{
					string str = this.formatInitCycleMessage();
					throw new IllegalStateException(str);
				}
				if (allElementsIdsBuildStage == 0)
				{
					// Marked in progress before the call out, so a re-entrant read is detected.
					allElementsIdsBuildStage = byte.MaxValue;
					this.allElementIdsCache = (List)Objects.requireNonNull(Route.ReadBaseAllElementIds(this.ownerRoute), "allElementsIds");
					// If the base call throws, the stage stays at 255; the exception leaves the
					// constructor, so this shim is not used again.
					allElementsIdsBuildStage = 1;
				}
				return this.allElementIdsCache;
			}

			/// <summary>
			/// Same three-stage resolution as allElementsIds, with a null base result rejected.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/LogicEntityRouteFlag;>;")]
			internal List flags()
			{
				if (flagsBuildStage == 255)
				{
					string str = this.formatInitCycleMessage();
					throw new IllegalStateException(str);
				}
				if (flagsBuildStage == 0)
				{
					flagsBuildStage = byte.MaxValue;
					this.flagsCache = (List)Objects.requireNonNull(Route.ReadBaseFlags(this.ownerRoute), "flags");
					flagsBuildStage = 1;
				}
				return this.flagsCache;
			}

			/// <summary>
			/// Stores the given list without a null check and marks it resolved; the builder and
			/// withFlags have already rejected null.
			/// </summary>
			[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/LogicEntityRouteFlag;>;)V")]
			internal void flags(List a)
			{
				this.flagsCache = a;
				flagsBuildStage = 1;
			}

			/// <summary>
			/// The bool result needs no null check; otherwise the same three-stage resolution.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool isFinalized()
			{
				if (isFinalizedBuildStage == 255)
				{
					string str = this.formatInitCycleMessage();
					throw new IllegalStateException(str);
				}
				if (isFinalizedBuildStage == 0)
				{
					isFinalizedBuildStage = byte.MaxValue;
					this.isFinalizedCache = Route.ReadBaseFinalized(this.ownerRoute);
					isFinalizedBuildStage = 1;
				}
				return this.isFinalizedCache;
			}

			/// <summary>
			/// Marks isFinalized resolved with the given value, so the base-class default is never
			/// consulted.
			/// </summary>
			internal void isFinalized(bool a)
			{
				int num = (a ? 1 : 0);
				this.isFinalizedCache = (num != 0);
				isFinalizedBuildStage = 1;
			}

			/// <summary>
			/// Three-stage resolution of isInactive from the base class.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool isInactive()
			{
				if (isInactiveBuildStage == 255)
				{
					string str = this.formatInitCycleMessage();
					throw new IllegalStateException(str);
				}
				if (isInactiveBuildStage == 0)
				{
					isInactiveBuildStage = byte.MaxValue;
					this.isInactiveCache = Route.ReadBaseInactive(this.ownerRoute);
					isInactiveBuildStage = 1;
				}
				return this.isInactiveCache;
			}

			/// <summary>
			/// Marks isInactive resolved with the given value.
			/// </summary>
			internal void isInactive(bool a)
			{
				int num = (a ? 1 : 0);
				this.isInactiveCache = (num != 0);
				isInactiveBuildStage = 1;
			}

			/// <summary>
			/// Three-stage resolution of isLockedDown from the base class.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool isLockedDown()
			{
				if (isLockedDownBuildStage == 255)
				{
					string str = this.formatInitCycleMessage();
					throw new IllegalStateException(str);
				}
				if (isLockedDownBuildStage == 0)
				{
					isLockedDownBuildStage = byte.MaxValue;
					this.isLockedDownCache = Route.ReadBaseLockedDown(this.ownerRoute);
					isLockedDownBuildStage = 1;
				}
				return this.isLockedDownCache;
			}

			/// <summary>
			/// Marks isLockedDown resolved with the given value.
			/// </summary>
			internal void isLockedDown(bool a)
			{
				int num = (a ? 1 : 0);
				this.isLockedDownCache = (num != 0);
				isLockedDownBuildStage = 1;
			}

			/// <summary>
			/// Three-stage resolution of the offset map; a null base result throws with the
			/// attribute name.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("()Ljava/util/Map<Ljava/lang/String;Ljava/lang/Long;>;")]
			internal Map pillarLatestEffectiveArrivalOffsetMap()
			{
				if (pillarLatestEffectiveArrivalOffsetMapBuildStage == 255)
				{
					string str = this.formatInitCycleMessage();
					throw new IllegalStateException(str);
				}
				if (pillarLatestEffectiveArrivalOffsetMapBuildStage == 0)
				{
					pillarLatestEffectiveArrivalOffsetMapBuildStage = byte.MaxValue;
					this.pillarOffsetMapCache = (Map)Objects.requireNonNull(Route.ReadBaseOffsetMap(this.ownerRoute), "pillarLatestEffectiveArrivalOffsetMap");
					pillarLatestEffectiveArrivalOffsetMapBuildStage = 1;
				}
				return this.pillarOffsetMapCache;
			}

			/// <summary>
			/// Stores the given map without a null check and marks it resolved.
			/// </summary>
			[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Long;>;)V")]
			internal void pillarLatestEffectiveArrivalOffsetMap(Map a)
			{
				this.pillarOffsetMapCache = a;
				pillarLatestEffectiveArrivalOffsetMapBuildStage = 1;
			}

			/// <summary>
			/// Starts every attribute at stage 0, unresolved; the explicit zeroes match the field
			/// defaults.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private InitShim(Route a)
			{
				this.ownerRoute = a;
				isFinalizedBuildStage = 0;
				isInactiveBuildStage = 0;
				isLockedDownBuildStage = 0;
				pillarLatestEffectiveArrivalOffsetMapBuildStage = 0;
				flagsBuildStage = 0;
				allElementsIdsBuildStage = 0;
			}

			/// <summary>
			/// Lists every attribute that is currently at stage 255, not only the one re-entered,
			/// so the message shows the whole chain in progress. Example: if the base flags
			/// computation read isFinalized and the base isFinalized read flags, the message would
			/// end with [isFinalized, flags], in this fixed order.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private string formatInitCycleMessage()
			{
				ArrayList arrayList = new java.util.ArrayList();
				if (isFinalizedBuildStage == 255)
				{
					arrayList.add("isFinalized");
				}
				if (isInactiveBuildStage == 255)
				{
					arrayList.add("isInactive");
				}
				if (isLockedDownBuildStage == 255)
				{
					arrayList.add("isLockedDown");
				}
				if (pillarLatestEffectiveArrivalOffsetMapBuildStage == 255)
				{
					arrayList.add("pillarLatestEffectiveArrivalOffsetMap");
				}
				if (flagsBuildStage == 255)
				{
					arrayList.add("flags");
				}
				if (allElementsIdsBuildStage == 255)
				{
					arrayList.add("allElementsIds");
				}
				return new StringBuilder().append("Cannot build Route, attribute initializers form cycle ").append(arrayList).toString();
			}

			/// <summary>
			/// The route under construction; used only to call its base-class implementations.
			/// </summary>
			private readonly Route ownerRoute;

			/// <summary>
			/// Each stage byte pairs with the cache field after it: 0 unresolved, 255 in progress,
			/// 1 resolved.
			/// </summary>
			private byte isFinalizedBuildStage;

			private bool isFinalizedCache;

			private byte isInactiveBuildStage;

			private bool isInactiveCache;

			private byte isLockedDownBuildStage;

			private bool isLockedDownCache;

			private byte pillarLatestEffectiveArrivalOffsetMapBuildStage;

			private Map pillarOffsetMapCache;

			private byte flagsBuildStage;

			private List flagsCache;

			private byte allElementsIdsBuildStage;

			private List allElementIdsCache;
		}
	}
}
