/*
 * Collects ResourceTrip values into an ImmutableList.Builder, one at a time, as an array or from
 * any Iterable, and build then hands the list to RouteTrip's marker-taking constructor. Each add
 * method returns the same builder so calls can be chained.
 */
using System;
using System.Runtime.CompilerServices;
using com.google.common.collect;
using IKVM.Attributes;
using java.lang;

namespace com.draravan.jopt.config.types
{
	public sealed partial class RouteTrip
	{
		public sealed partial class Builder : java.lang.Object
		{
			/// <summary>
			/// Keeps trips in the order they were added, with duplicates kept.
			/// </summary>
			private ImmutableList.Builder trips;

			[Modifiers(Modifiers.Synthetic)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Builder(RouteTrip.PrivateConstructorMarker marker)
				: this()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private Builder()
			{
				this.trips = ImmutableList.builder();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public RouteTrip.Builder addTrips(ResourceTrip rt)
			{
				this.trips.add((object)rt);
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public RouteTrip.Builder addTrips(params ResourceTrip[] rtarr)
			{
				this.trips.add((object[])rtarr);
				return this;
			}

			[Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/ResourceTrip;>;)Lcom/draravan/jopt/config/types/RouteTrip$Builder;")]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public RouteTrip.Builder addAllTrips(Iterable i)
			{
				this.trips.addAll(i);
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public RouteTrip build()
			{
				// The built list goes straight into RouteTrip without another copy, and null is
				// passed for original, which that constructor does not read.
				return new RouteTrip((RouteTrip)null, this.trips.build(), (RouteTrip.PrivateConstructorMarker)null);
			}
		}
	}
}
