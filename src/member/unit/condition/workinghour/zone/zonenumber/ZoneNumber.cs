/*
 * A zone code holding one integer, set at construction and never changed. isValid accepts every
 * value, and toString prints zone 7 as "ZoneNumber: 7".
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;


namespace com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber
{
	[SourceFile(null)]
	public class ZoneNumber : Object, IZoneCode
	{
		private int zoneNumber;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ZoneNumber(int i)
		{
			this.zoneNumber = i;
		}

		public virtual bool isValid()
		{
			return true;
		}

		public virtual int getZoneNumber()
		{
			return zoneNumber;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return new StringBuilder().append("ZoneNumber: ").append(zoneNumber).toString();
		}
	}
}
