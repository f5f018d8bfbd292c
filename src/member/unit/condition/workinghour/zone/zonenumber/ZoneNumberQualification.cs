/*
 * A qualification whose code is a single ZoneNumber, stored through setCode in the constructor,
 * plus a deserialization constructor that defers to the base class. toString adds a prefix to the
 * code's own text, so zone 7 prints as "ZoneNumber: ZoneNumber: 7".
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using java.lang;


namespace com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber
{
	[Serializable]
	[Signature("Lcom/draravan/jopt/member/unit/condition/workinghour/zone/AbstractZoneCodeQualification<Lcom/draravan/jopt/member/unit/condition/workinghour/zone/zonenumber/ZoneNumber;>;")]
	[SourceFile(null)]
	public class ZoneNumberQualification : AbstractZoneCodeQualification
	{
		private const long serialVersionUID = 2411721128457392406L;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ZoneNumberQualification(ZoneNumber zn)
		{
			setCode(zn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return new StringBuilder().append("ZoneNumber: ").append(getCode()).toString();
		}

		[HideFromJava]
		protected ZoneNumberQualification(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
