/*
 * Binds a UKPostCode to the zone-code qualification base by handing it to setCode at construction,
 * so the base class holds the code. The second constructor lets deserialization rebuild the base
 * state.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode
{
	[global::IKVM.Attributes.SignatureAttribute("Lcom/draravan/jopt/member/unit/condition/workinghour/zone/AbstractZoneCodeQualification<Lcom/draravan/jopt/member/unit/condition/workinghour/zone/ukpostcode/UKPostCode;>;")]
	[global::IKVM.Attributes.SourceFileAttribute("UKPostCodeQualification.java")]
	[Serializable]
	public class UKPostCodeQualification : AbstractZoneCodeQualification
	{
		private const long serialVersionUID = 1804331910878264216L;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UKPostCodeQualification(UKPostCode ukpc)
		{
			base.setCode((UKPostCode)ukpc);
		}

		[global::IKVM.Attributes.HideFromJava]
		protected UKPostCodeQualification(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
