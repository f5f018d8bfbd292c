/*
 * Holds an immutable distance and duration tied to a TimeDef, which gives the time at which the
 * pair applies. The LocalTime constructor wraps the time in TimeDef.of and delegates to the main
 * constructor. The main constructor rejects a negative distance or duration before any field is
 * set.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.member.unit.nodeedge.time;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.time;
using javax.measure;

namespace com.draravan.jopt.member.unit.nodeedge
{
	public class TimedDistance : Object, IDistanceAndDuration
	{

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private TimeDef timeDef;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
		private Quantity distance;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private Duration duration;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/time/LocalTime;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljava/time/Duration;)V")]
		public TimedDistance(LocalTime lt, Quantity q, Duration d) : this(com.draravan.jopt.member.unit.nodeedge.time.TimeDef.of(lt), q, d)
		{
		}

		public virtual TimeDef GetTimeDef()
		{
			return timeDef;
		}

		[Signature("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
		public virtual Quantity GetDistance()
		{
			return distance;
		}

		public virtual Duration GetDuration()
		{
			return duration;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/unit/nodeedge/time/TimeDef;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljava/time/Duration;)V")]
		public TimedDistance(TimeDef td, Quantity q, Duration d)
		{
			// Checks the numeric value in whatever unit q carries, with no conversion, after
			// truncating it to a long.
			if (q.getValue().longValue() < 0L)
			{
				var message = "distance cannot be negative";
				throw new IllegalArgumentException(message);
			}

			if (d.toMillis() < 0L)
			{
				var message2 = "duration cannot be negative";
				throw new IllegalArgumentException(message2);
			}

			timeDef = td;
			distance = q;
			duration = d;
		}
	}
}
