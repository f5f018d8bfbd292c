/*
 * Holds a UK postcode, possibly partial, as an area string plus an optional numeric district, an
 * optional numeric sector and an optional unit string, and renders these parts back into postcode
 * text. The constructor stores the parts and then asks isValid, throwing IllegalStateException if
 * it returns false.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode
{
	[global::IKVM.Attributes.SourceFileAttribute("UKPostCode.java")]
	public class UKPostCode : global::java.lang.Object, IZoneCode
	{
		private string areaIdent;

		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/Optional<Ljava/lang/Integer;>;")]
		private global::java.util.Optional districtIdentOpt;

		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/Optional<Ljava/lang/Integer;>;")]
		private global::java.util.Optional sectorIdentOpt;

		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/Optional<Ljava/lang/String;>;")]
		private global::java.util.Optional unitIdentOpt;

		/// <summary>
		/// This always returns true, so the constructor's check can only fail through an override
		/// of this virtual method.
		/// </summary>
		public virtual bool isValid()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;Ljava/util/Optional<Ljava/lang/Integer;>;Ljava/util/Optional<Ljava/lang/Integer;>;Ljava/util/Optional<Ljava/lang/String;>;)V")]
		public UKPostCode(string str, global::java.util.Optional o1, global::java.util.Optional o2, global::java.util.Optional o3)
		{
			this.areaIdent = str;
			this.districtIdentOpt = o1;
			this.sectorIdentOpt = o2;
			this.unitIdentOpt = o3;
			bool flag = this.isValid() == false;
			if (flag)
			{
				string s = "Post code (or partial code) is not valid.";
				throw new global::java.lang.IllegalStateException(s);
			}
		}

		/// <summary>
		/// Joins the area, the district, a space plus the sector, then the unit, with absent parts
		/// adding nothing. Example: area "SW", district 1, sector 1 and unit "AA" give "SW1 1AA";
		/// area and district alone give "SW1".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			object obj;
			if (this.districtIdentOpt.isPresent())
			{
				obj = this.districtIdentOpt.get();
			}
			else
			{
				obj = "";
			}
			object obj2;
			if (this.sectorIdentOpt.isPresent())
			{
				obj2 = new global::java.lang.StringBuilder().append(" ").append(this.sectorIdentOpt.get()).toString();
			}
			else
			{
				obj2 = "";
			}
			object obj3;
			if (this.unitIdentOpt.isPresent())
			{
				obj3 = this.unitIdentOpt.get();
			}
			else
			{
				obj3 = "";
			}
			return new global::java.lang.StringBuilder().append(this.areaIdent).append(obj).append(obj2).append(obj3)
				.toString();
		}

		public virtual string getAreadIdent()
		{
			return this.areaIdent;
		}

		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/lang/Integer;>;")]
		public virtual global::java.util.Optional getDistrictIdent()
		{
			return this.districtIdentOpt;
		}

		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/lang/Integer;>;")]
		public virtual global::java.util.Optional getSectorIdent()
		{
			return this.sectorIdentOpt;
		}

		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/lang/String;>;")]
		public virtual global::java.util.Optional getUnitIdent()
		{
			return this.unitIdentOpt;
		}
	}
}
