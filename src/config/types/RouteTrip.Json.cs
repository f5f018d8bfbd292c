/*
 * Gives Jackson a mutable target for the deprecated delegating JSON creator. The "trips" property
 * is written into tripsValue through setTrips, and RouteTrip.fromJson then copies it into a real
 * RouteTrip. Field auto-detection is turned off, so only the annotated setter binds data. The
 * object is only a temporary holder and refuses to act as a route itself.
 */
using System;
using System.Runtime.CompilerServices;
using com.fasterxml.jackson.annotation;
using com.google.common.collect;
using IKVM.Attributes;
using java.lang;

namespace com.draravan.jopt.config.types
{
	public sealed partial class RouteTrip
	{
		[Obsolete]
		[Deprecated(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		[com.fasterxml.jackson.databind.annotation.JsonDeserialize(new object[] { (byte)64, "Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;" })]
		[JsonAutoDetect(new object[]
		{
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonAutoDetect;",
			"fieldVisibility",
			new object[]
			{
				(byte)101,
				"Lcom/fasterxml/jackson/annotation/JsonAutoDetect$Visibility;",
				"NONE"
			}
		})]
		internal sealed partial class Json : AbstractOptimizationConfig.AbstractRouteTrip
		{
			// Starts as an empty immutable list, so a JSON object without "trips" still produces
			// an empty route.
			internal java.util.List tripsValue;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Json()
			{
				this.tripsValue = ImmutableList.of();
			}

			[Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/ResourceTrip;>;)V")]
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
			public void setTrips(java.util.List a)
			{
				// Stored as given; a JSON null makes tripsValue null, which fromJson treats as empty.
				this.tripsValue = a;
			}

			[Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/ResourceTrip;>;")]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override java.util.List trips()
			{
				// Reading through trips() is refused; fromJson reads tripsValue directly instead.
				throw new UnsupportedOperationException();
			}
		}
	}
}
