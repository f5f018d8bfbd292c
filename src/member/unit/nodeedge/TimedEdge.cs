/*
 * Holds one edge's start time, distance and duration, and rejects a negative distance or duration
 * when it is built.
 */
using System;

namespace com.draravan.jopt.member.unit.nodeedge
{
	public class TimedEdge : java.lang.Object, IDistanceAndDuration
	{
		private global::java.time.LocalDateTime startTime;

		private global::javax.measure.Quantity distance;

		private global::java.time.Duration duration;

		/// <summary>
		/// Checks run before any field is set, so a rejected edge is never built; the distance is
		/// tested through its long value and the duration in whole milliseconds, and zero passes
		/// both.
		/// </summary>
		public TimedEdge(global::java.time.LocalDateTime ldt, global::javax.measure.Quantity q, global::java.time.Duration d)
		{
			if (q.getValue().longValue() < (long)0)
			{
				string message = "distance cannot be negative";
				throw new global::java.lang.IllegalArgumentException(message);
			}
			if (d.toMillis() < (long)0)
			{
				string message2 = "duration cannot be negative";
				throw new global::java.lang.IllegalArgumentException(message2);
			}
			// The three values are stored as given and are never changed by this class, so the
			// getters return these same references.
			this.startTime = ldt;
			this.distance = q;
			this.duration = d;
		}

		public virtual global::java.time.LocalDateTime StartTime()
		{
			return this.startTime;
		}

		public virtual global::javax.measure.Quantity GetDistance()
		{
			return this.distance;
		}

		public virtual global::java.time.Duration GetDuration()
		{
			return this.duration;
		}
	}
}
