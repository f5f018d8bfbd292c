using com.draravan.jopt.framework.exception.caught;
using IKVM.Attributes;
using java.lang;
using java.time;
using java.util;
using Range = com.google.common.collect.Range;

namespace com.draravan.jopt.member.unit.hours
{
	/// <summary>
	/// A time span with a zone: begin and end are kept as epoch millis, the zone is used to show
	/// them as local times. The begin and end can be moved, for example when a pillar is extended.
	/// </summary>
	[System.Serializable]
	[Implements(new string[] { "java.io.Serializable", "java.lang.Comparable" })]
	public class TimeWindow : Object, java.io.Serializable.__Interface, Comparable
	{
		private const long serialVersionUID = 1L;

		private long beginMillis;

		private long endMillis;

		private ZoneId zoneId;

		// The end may not lie before the begin; a window of zero length is allowed.
		public TimeWindow(long beginMillis, long endMillis, ZoneId zoneId)
		{
			if (zoneId == null)
			{
				throw new InvalidElementCreationException("TimeWindow needs a zone id.");
			}
			if (endMillis < beginMillis)
			{
				throw new InvalidElementCreationException("TimeWindow begin cannot be after its end.");
			}
			this.beginMillis = beginMillis;
			this.endMillis = endMillis;
			this.zoneId = zoneId;
		}

		public TimeWindow(Instant begin, Instant end, ZoneId zoneId) : this(begin.toEpochMilli(), end.toEpochMilli(), zoneId)
		{
		}

		// The zone of the begin is taken for the whole window.
		public TimeWindow(ZonedDateTime begin, ZonedDateTime end) : this(begin.toInstant(), end.toInstant(), begin.getZone())
		{
		}

		public virtual Instant getBegin() => Instant.ofEpochMilli(beginMillis);

		public virtual Instant getEnd() => Instant.ofEpochMilli(endMillis);

		public virtual ZonedDateTime getBeginZoned() => getBegin().atZone(zoneId);

		public virtual ZonedDateTime getEndZoned() => getEnd().atZone(zoneId);

		public virtual ZoneId getZoneId() => zoneId;

		public virtual long getHoursBeginInMillis() => beginMillis;

		public virtual long getHoursEndInMillis() => endMillis;

		public virtual void setHoursBeginInMillis(long l)
		{
			beginMillis = l;
		}

		public virtual void setHoursEndInMillis(long l)
		{
			endMillis = l;
		}

		public virtual long getStart2EndDurationMillis() => endMillis - beginMillis;

		public virtual Duration getDuration() => Duration.ofMillis(getStart2EndDurationMillis());

		[Signature("()Lcom/google/common/collect/Range<Ljava/time/Instant;>;")]
		public virtual Range getRange() => Range.closed(getBegin(), getEnd());

		public virtual bool hasSameStartAndEnd(TimeWindow other)
		{
			return other != null && beginMillis == other.beginMillis && endMillis == other.endMillis;
		}

		public virtual bool contains(long millis) => millis >= beginMillis && millis <= endMillis;

		public virtual TimeWindow copy() => new TimeWindow(beginMillis, endMillis, zoneId);

		// Windows that only touch (one ends when the other begins) do not overlap.
		public static bool hasOverlap(TimeWindow tw1, TimeWindow tw2)
		{
			return tw1.beginMillis < tw2.endMillis && tw2.beginMillis < tw1.endMillis;
		}

		// Returns a new list sorted by begin; throws if two of the windows overlap.
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/hours/TimeWindow;>;)Ljava/util/List<Lcom/draravan/jopt/member/unit/hours/TimeWindow;>;")]
		public static List validateOverlapAndSort(List l)
		{
			ArrayList sorted = new ArrayList(l);
			Collections.sort(sorted);
			for (int i = 1; i < sorted.size(); i++)
			{
				if (hasOverlap((TimeWindow)sorted.get(i - 1), (TimeWindow)sorted.get(i)))
				{
					throw new InvalidElementCreationException("TimeWindows must not overlap: " + sorted.get(i - 1) + " and " + sorted.get(i));
				}
			}
			return sorted;
		}

		// Orders by begin, then by end.
		public virtual int compareTo(object obj)
		{
			TimeWindow other = (TimeWindow)obj;
			int c = Long.compare(beginMillis, other.beginMillis);
			return c != 0 ? c : Long.compare(endMillis, other.endMillis);
		}

		public override bool equals(object obj)
		{
			return obj is TimeWindow other && beginMillis == other.beginMillis && endMillis == other.endMillis && zoneId.equals(other.zoneId);
		}

		public override int hashCode()
		{
			return (31 * Long.hashCode(beginMillis) + Long.hashCode(endMillis)) * 31 + zoneId.hashCode();
		}

		public override string toString()
		{
			return "TimeWindow [" + getBeginZoned() + " - " + getEndZoned() + "]";
		}
	}
}
