/*
 * Stores a time value and a distance value for one connection, with one slot per hour of day
 * inside each time bucket that the TimeIndexer defines, and looks them up for a given date-time.
 * Both arrays are laid out bucket by bucket, so a value sits at bucketIndex * 24 + hour, and a
 * lookup returns an empty optional when the indexer finds no bucket.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.draravan.jopt.member.unit.nodeedge
{
	public class TimeIndexedNodeEdge : global::java.lang.Object, IConnectionTimeStore
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private global::com.draravan.jopt.member.unit.nodeedge.time.TimeIndexer timeIndexer;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private long[] timeValues;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private double[] distanceValues;

		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TimeIndexedNodeEdge(global::com.draravan.jopt.member.unit.nodeedge.time.TimeIndexer ti, long[] larr, double[] darr)
		{
			// Both arrays must have the same length and exactly 24 slots per bucket; with 3
			// buckets each array needs 72 entries, or IllegalArgumentException is thrown.
			if (larr.Length != darr.Length)
			{
				string s = "timeArray and distanceArray need to be of equal size";
				throw new global::java.lang.IllegalArgumentException(s);
			}
			if (larr.Length != ti.timeBuckets().size() * 24)
			{
				string s2 = "timeArray and distanceArray need have 24 slots per bucket";
				throw new global::java.lang.IllegalArgumentException(s2);
			}
			timeIndexer = ti;
			// The arrays are stored as given, not copied, and the getters return them, so changes
			// made through those references alter later lookups.
			timeValues = larr;
			distanceValues = darr;
		}

		public virtual global::com.draravan.jopt.member.unit.nodeedge.time.TimeIndexer GetTimeIndexer()
		{
			return timeIndexer;
		}

		public virtual long[] GetTimeValues()
		{
			return timeValues;
		}

		public virtual double[] GetDistanceValues()
		{
			return distanceValues;
		}

		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::java.util.OptionalDouble GetDistanceMeterAt(global::java.time.LocalDateTime ldt)
		{
			global::java.util.OptionalInt j = timeIndexer.getIndex(ldt);
			if (j.isPresent())
			{
				// Example: bucket index 1 at 14:30 gives slot 1 * 24 + 14 = 38; minutes and
				// seconds play no part in the slot.
				return global::java.util.OptionalDouble.of(distanceValues[j.getAsInt() * 24 + ldt.getHour()]);
			}
			return global::java.util.OptionalDouble.empty();
		}

		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::java.util.OptionalLong GetTimeMillisAt(global::java.time.LocalDateTime ldt)
		{
			global::java.util.OptionalInt j = timeIndexer.getIndex(ldt);
			if (j.isPresent())
			{
				return global::java.util.OptionalLong.of(timeValues[j.getAsInt() * 24 + ldt.getHour()]);
			}
			return global::java.util.OptionalLong.empty();
		}
	}
}
