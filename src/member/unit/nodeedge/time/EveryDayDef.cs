/*
 * A stateless date definition that matches every date-time. All instances compare equal to each
 * other and share one hash code, so any instance can stand for the others in lookups such as
 * TimeIndexer.getIndex(DateDef).
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.time;
using java.util;

namespace com.draravan.jopt.member.unit.nodeedge.time
{
	public class EveryDayDef : Object, DateDef
	{

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static EveryDayDef Create()
		{
			return new EveryDayDef();
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		private EveryDayDef()
		{
		}

		public virtual bool isOn(LocalDateTime ldt)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			bool result;

			if ((object)this == obj)
			{
				result = true;
			}
			else
			{
				bool flag;

				if (obj != null)
				{
					flag = (GetType() == obj.GetType());
				}
				else
				{
					flag = false;
				}

				result = flag;
			}

			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// The hash of an empty array is always 1, which keeps the hash code consistent with
			// equals treating all instances as equal.
			return Objects.hash(new object[0]);
		}
	}
}
