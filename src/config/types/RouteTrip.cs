/*
 * Holds an ordered, immutable list of ResourceTrip values and offers three ways to create one: the
 * Builder, the static of factories that copy an Iterable or List, and withTrips, which returns a
 * new instance rather than changing this one. Equality, hashing and toString all derive from the
 * list alone. JSON input arrives through the nested Json holder and fromJson. copyOf turns any
 * AbstractRouteTrip into a RouteTrip and returns the argument unchanged when it already is one.
 */
using System;
using System.Runtime.CompilerServices;
using com.fasterxml.jackson.annotation;
using com.google.common.@base;
using com.google.common.collect;
using IKVM.Attributes;
using java.lang;
using java.util;

namespace com.draravan.jopt.config.types
{
	[javax.annotation.ParametersAreNonnullByDefault(new object[] { (byte)64, "Ljavax/annotation/ParametersAreNonnullByDefault;" })]
	[javax.annotation.CheckReturnValue(new object[] { (byte)64, "Ljavax/annotation/CheckReturnValue;" })]
	public sealed partial class RouteTrip : AbstractOptimizationConfig.AbstractRouteTrip
	{
		// Set once in a constructor; every read, comparison and hash goes through this list.
		private readonly ImmutableList tripsValue;

		[Modifiers(Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal RouteTrip(RouteTrip original, ImmutableList tripsList, RouteTrip.PrivateConstructorMarker marker)
			: this(original, tripsList)
		{
		}

		[Signature("(Lcom/draravan/jopt/config/types/RouteTrip;Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/ResourceTrip;>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private RouteTrip(RouteTrip original, ImmutableList tripsList)
		{
			this.tripsValue = tripsList;
		}

		[Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/ResourceTrip;>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private RouteTrip(Iterable tripsIterable)
		{
			// ImmutableList.copyOf takes a snapshot of the elements and throws
			// NullPointerException on a null element.
			this.tripsValue = ImmutableList.copyOf(tripsIterable);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static RouteTrip.Builder builder()
		{
			return new RouteTrip.Builder((RouteTrip.PrivateConstructorMarker)null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool equalTo(int synthetic, RouteTrip another)
		{
			// List equality compares element by element in order, so the same trips in a different
			// order are unequal.
			return this.tripsValue.equals(another.tripsValue) ? true : false;
		}

		[Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/ResourceTrip;>;)Lcom/draravan/jopt/config/types/RouteTrip;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static RouteTrip of(Iterable i)
		{
			return new RouteTrip(i);
		}

		[Signature("()Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/ResourceTrip;>;")]
		[DynamicAnnotation(new object[]
		{
			(byte)64,
			"Lio/swagger/v3/oas/annotations/media/Schema;",
			"description",
			"Trips representing the route.",
			"name",
			"trips",
			"requiredMode",
			new object[]
			{
				(byte)101,
				"Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;",
				"REQUIRED"
			}
		})]
		[JsonProperty(new object[]
		{
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonProperty;",
			"value",
			"trips"
		})]
		public override ImmutableList trips()
		{
			return this.tripsValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RouteTrip withTrips(params ResourceTrip[] rtarr)
		{
			ImmutableList a = ImmutableList.copyOf((object[])rtarr);
			return new RouteTrip(this, a);
		}

		[Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/ResourceTrip;>;)Lcom/draravan/jopt/config/types/RouteTrip;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RouteTrip withTrips(Iterable i)
		{
			// This is a reference check only: passing the very list this instance holds returns
			// this, while an equal but distinct list still builds a new RouteTrip.
			if ((object)this.tripsValue == (object)i)
			{
				return this;
			}
			ImmutableList a = ImmutableList.copyOf(i);
			return new RouteTrip(this, a);
		}

		[Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/ResourceTrip;>;)Lcom/draravan/jopt/config/types/RouteTrip;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static RouteTrip of(List l)
		{
			return RouteTrip.of((Iterable)l);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals([javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] object obj)
		{
			if ((object)this == obj)
			{
				return true;
			}
			// Anything that is not a RouteTrip, including null, is unequal.
			return !(obj is RouteTrip) || !this.equalTo(0, (RouteTrip)obj) ? false : true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// Uses a djb2-style step: 5381 + (5381 << 5) + listHash, which is 5381 * 33 + listHash
			// = 177573 + listHash, with int overflow wrapping.
			int num = 5381;
			num += (num << 5) + this.tripsValue.hashCode();
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			// Produces text of the form RouteTrip{trips=[...]}, using the list's own string form.
			return MoreObjects.toStringHelper("RouteTrip").omitNullValues()
				.add("trips", (object)this.tripsValue).toString();
		}

		[Obsolete]
		[Deprecated(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		[JsonCreator(new object[]
		{
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonCreator;",
			"mode",
			new object[]
			{
				(byte)101,
				"Lcom/fasterxml/jackson/annotation/JsonCreator$Mode;",
				"DELEGATING"
			}
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RouteTrip fromJson(RouteTrip.Json a)
		{
			RouteTrip.Builder builder = RouteTrip.builder();
			// A JSON null for "trips" leaves tripsValue null; it then yields an empty route instead of a
			// failure.
			if (a.tripsValue != null)
			{
				builder.addAllTrips(a.tripsValue);
			}
			// addAllTrips copies the elements into the builder, so later changes to the holder's
			// list do not reach the built route.
			return builder.build();
		}

		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[DynamicAnnotation(new object[]
		{
			(byte)64,
			"Lio/swagger/v3/oas/annotations/media/Schema;",
			"description",
			"Trips representing the route.",
			"name",
			"trips",
			"requiredMode",
			new object[]
			{
				(byte)101,
				"Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;",
				"REQUIRED"
			}
		})]
		[JsonProperty(new object[]
		{
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonProperty;",
			"value",
			"trips"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List TripsAsList()
		{
			// ImmutableList implements java.util.List, so this cast holds for any stored list.
			return (List)this.trips();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RouteTrip copyOf(AbstractOptimizationConfig.AbstractRouteTrip a)
		{
			if ((object)a is RouteTrip)
			{
				// An existing RouteTrip is returned as is, with no copy.
				return (RouteTrip)(object)a;
			}
			// Other implementations are copied element by element through the builder, so the
			// result no longer follows later changes to a.trips().
			return RouteTrip.builder().addAllTrips(a.trips()).build();
		}

		internal class PrivateConstructorMarker : java.lang.Object
		{
			private PrivateConstructorMarker()
			{
			}
		}
	}
}
