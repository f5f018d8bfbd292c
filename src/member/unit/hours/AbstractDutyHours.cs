/*
 * Holds one time window and a preferred flag as the shared base for duty hours. Each constructor
 * turns its begin and end into a TimeWindow and hands it to the single-window constructor, so the
 * window's own checks apply to every path. Copies, ordering, equality and hashing all go through
 * that window. .NET serialization passes the object state through the IKVM Serialization helper in
 * both directions.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using ikvm.@internal;
using java.lang;
using java.time;
using java.util;

namespace com.draravan.jopt.member.unit.hours
{
	/// <summary>
	/// Base of working hours and opening hours: one time window and the preferred flag. Hours are
	/// ordered by begin, then by end. Constructors without a zone use the system default zone.
	/// </summary>
	[System.Serializable]
	[Implements(new string[] { "com.draravan.jopt.member.unit.hours.IDutyHours" })]
	public abstract class AbstractDutyHours : Object, IDutyHours, java.io.Serializable.__Interface, Comparable, ISerializable
	{
		private const long serialVersionUID = 1L;

		private TimeWindow timeWindow;

		private bool prefferedHour;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureInitialized()
		{
		}

		// All other constructors end here, so every new instance starts as not preferred.
		protected internal AbstractDutyHours(TimeWindow tw)
		{
			timeWindow = tw;
			prefferedHour = false;
		}

		protected internal AbstractDutyHours(ZonedDateTime begin, ZonedDateTime end) : this(new TimeWindow(begin, end))
		{
		}

		protected internal AbstractDutyHours(Instant begin, Instant end, ZoneId zoneId) : this(new TimeWindow(begin, end, zoneId))
		{
		}

		protected internal AbstractDutyHours(long beginMillis, long endMillis, ZoneId zoneId) : this(new TimeWindow(beginMillis, endMillis, zoneId))
		{
		}

		[System.Obsolete]
		protected internal AbstractDutyHours(long beginMillis, long endMillis) : this(beginMillis, endMillis, ZoneId.systemDefault())
		{
		}

		[System.Obsolete]
		protected internal AbstractDutyHours(Instant begin, Instant end) : this(begin, end, ZoneId.systemDefault())
		{
		}

		[System.Obsolete]
		protected internal AbstractDutyHours(GregorianCalendar begin, GregorianCalendar end) : this(begin.getTimeInMillis(), end.getTimeInMillis(), ZoneId.systemDefault())
		{
		}

		// With a null preferred offset, ZonedDateTime.ofLocal takes the earlier offset for a local
		// time that occurs twice at a clock change, and moves a local time that falls in a gap
		// forward by the gap's length.
		[System.Obsolete]
		protected internal AbstractDutyHours(LocalDateTime begin, LocalDateTime end) : this(ZonedDateTime.ofLocal(begin, ZoneId.systemDefault(), null), ZonedDateTime.ofLocal(end, ZoneId.systemDefault(), null))
		{
		}

		public abstract IDutyHours.DutyHoursFlavour getFlavour();

		public virtual TimeWindow getTimeWindow() => timeWindow;

		public virtual void setIsPrefferedHour(bool b)
		{
			prefferedHour = b;
		}

		public virtual bool isPrefferedHour() => prefferedHour;

		// Subclasses return their own kind of copy; this one keeps the runtime type and gives the
		// copy its own time window.
		IDutyHours IDutyHours.Copy()
		{
			AbstractDutyHours copy = (AbstractDutyHours)MemberwiseClone();
			copy.timeWindow = timeWindow.copy();
			return copy;
		}

		// Only the windows are compared, so two hours that differ only in the preferred flag
		// compare as 0. The argument must be an IDutyHours, or the cast throws.
		public virtual int compareTo(object obj) => timeWindow.compareTo(((IDutyHours)obj).getTimeWindow());

		public override bool equals(object obj)
		{
			// The runtime types must match, so two subclasses with the same window and flag are
			// never equal.
			return obj is AbstractDutyHours other && GetType() == other.GetType() && timeWindow.equals(other.timeWindow) && prefferedHour == other.prefferedHour;
		}

		// The flag is left out, which still gives equal objects equal hashes because equal objects
		// have equal windows.
		public override int hashCode() => timeWindow.hashCode();

		public override string toString()
		{
			return getFlavour().name() + " " + timeWindow + (prefferedHour ? " (preferred)" : "");
		}

		[System.Security.SecurityCritical]
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			Serialization.writeObject(this, info);
		}

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			GetObjectData(info, context);
		}

		[HideFromJava]
		protected AbstractDutyHours(SerializationInfo info, StreamingContext context)
		{
			// Reads the state back that GetObjectData wrote through the same helper.
			Serialization.readObject(this, info);
		}
	}
}
