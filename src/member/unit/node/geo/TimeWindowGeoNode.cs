/*
 * Represents a geo-located node that can only be visited inside opening-hours time windows. Every
 * value-taking constructor ends in the Position-and-list constructor, which stores id, position,
 * duty hours, visit duration and importance through setters inherited from AbstractNode. The
 * overrides mark the node as having the geo flavour and a real location, and as not being a pillar
 * node.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.draravan.jopt.config;
using com.draravan.jopt.config.types;
using com.draravan.jopt.member.unit.hours;
using IKVM.Attributes;
using IKVM.Runtime;
using global::java.lang;
using global::java.time;
using global::java.util;

namespace com.draravan.jopt.member.unit.node.geo
{
	/// <remarks>
	/// The point wrapper
	/// </remarks>
	[Serializable]
	[SourceFile(null)]
	public class TimeWindowGeoNode : AbstractNode
	{
		private const long serialVersionUID = 8704727756548011760L;

		/// <summary>
		/// Deserialization constructor that leaves all state restoration to the base class.
		/// </summary>
		[HideFromJava]
		protected TimeWindowGeoNode(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// Builds a Position from latitude and longitude with the builder, then delegates.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/String;DDLjava/util/List<Lcom/draravan/jopt/member/unit/hours/IOpeningHours;>;Ljava/time/Duration;I)V")]
		public TimeWindowGeoNode(string id, double lat, double lon, List dutyHoursList, Duration visitDuration, int importance)
			: this(id, Position.builder().latitude(lat).longitude(lon).build(), dutyHoursList, visitDuration, importance)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/String;Lcom/draravan/jopt/config/types/Position;Ljava/util/List<Lcom/draravan/jopt/member/unit/hours/IOpeningHours;>;Ljava/time/Duration;I)V")]
		public TimeWindowGeoNode(string id, Position position, List dutyHoursList, Duration visitDuration, int importance)
		{
			this.setId(id);
			this.setPosition(position);
			this.setDutyHours(dutyHoursList);
			// The duration is stored as milliseconds, so a 30-minute visit becomes 1,800,000.
			this.setVisitDurationMillis(visitDuration.toMillis());
			this.setImportance(importance);
		}

		/// <summary>
		/// Forms for a single opening hours, which becomes the only entry of the duty hours.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TimeWindowGeoNode(string id, double lat, double lon, IOpeningHours openingHours, Duration visitDuration, int importance)
			: this(id, Position.builder().latitude(lat).longitude(lon).build(), openingHours, visitDuration, importance)
		{
		}

		/// <summary>
		/// Collections.singletonList is immutable, so it is copied into a new ArrayList to give the
		/// node a modifiable duty-hours list with the single entry.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TimeWindowGeoNode(string id, Position position, IOpeningHours openingHours, Duration visitDuration, int importance)
			: this(id, position, new ArrayList(Collections.singletonList(openingHours)), visitDuration, importance)
		{
		}

		/// <summary>
		/// Leaves id, position, duty hours, duration and importance unset until setters are called.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TimeWindowGeoNode()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IOptimizationElement.OptimizationElementFlavour getFlavour()
		{
			return IOptimizationElement.OptimizationElementFlavour.GeoNodeFlavourValue;
		}

		public override bool hasRealGeoLocation()
		{
			// This holds for every instance, because the node always carries a Position.
			return true;
		}

		public override bool isPillarNode()
		{
			return false;
		}

		[HideFromJava]
		static TimeWindowGeoNode()
		{
			AbstractNode.ReservedHook();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void Initialize()
		{
		}
	}
}
