/*
 * Maps a date definition or a date-time to a position in an ordered list of date-definition
 * buckets. Both lookups scan from the front and return the first match, so bucket order decides
 * the result. For example, with buckets [AnyDef.of(x), EveryDayDef], a date-time that x does not
 * match gets index 1. The list is kept and returned by reference, not copied.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.time;
using java.util;

namespace com.draravan.jopt.member.unit.nodeedge.time
{
	public sealed class TimeIndexer : Object
	{

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/time/DateDef;>;")]
		private List buckets;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/time/DateDef;>;)V")]
		public TimeIndexer(List timeBuckets)
		{
			// Rejects null and empty lists, so every indexer has at least one bucket.
			if (timeBuckets == null || timeBuckets.isEmpty())
			{
				var message = "timeBuckets in TimeIndexer cannot be empty";
				throw new IllegalArgumentException(message);
			}

			this.buckets = timeBuckets;
		}

		/// <summary>
		/// Matches by equals, so an equal but different instance is found. For example, any
		/// EveryDayDef finds the EveryDayDef bucket.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public OptionalInt getIndex(DateDef dd)
		{
			var num = 0;

			while (true)
			{
				if (num >= buckets.size())
				{
					break;
				}

				if (((DateDef)buckets.get(num)).equals(dd))
				{
					return OptionalInt.of(num);
				}

				num++;
			}

			return OptionalInt.empty();
		}


		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/time/DateDef;>;")]
		public List timeBuckets()
		{
			return buckets;
		}

		/// <summary>
		/// Returns the first bucket whose isOn accepts the date-time; buckets after an earlier
		/// match are never consulted.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public OptionalInt getIndex(LocalDateTime ldt)
		{
			var num = 0;

			while (true)
			{
				if (num >= buckets.size())
				{
					break;
				}

				if (((DateDef)buckets.get(num)).isOn(ldt))
				{
					return OptionalInt.of(num);
				}

				num++;
			}

			return OptionalInt.empty();
		}
	}
}
