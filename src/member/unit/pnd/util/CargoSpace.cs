/*
 * Adds floor-area calculations to the box dimensions. The total loading capacity is length times
 * width in a chosen unit, with height ignored, and the loading capacity factor divides that area
 * by the figure the good computes for this space. The overloads without a unit use Units.METRE.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

#pragma warning disable 1591

namespace com.draravan.jopt.member.unit.pnd.util
{
	[SourceFile(null)]
	[Implements(new string[]
	{
		"com.draravan.jopt.member.unit.pnd.util.ICargoSpace"
	})]
	public class CargoSpace : global::com.draravan.jopt.member.unit.pnd.util.BoxDimensions, global::com.draravan.jopt.member.unit.pnd.util.ICargoSpace, global::com.draravan.jopt.member.unit.pnd.util.IDimensional
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/unit/pnd/util/ICargoSpaceGood;Ljavax/measure/Unit<Ljavax/measure/quantity/Length;>;)Ljava/util/Optional<Ljava/lang/Double;>;")]
		public virtual global::java.util.Optional calculateLoadingCapacityFactor(global::com.draravan.jopt.member.unit.pnd.util.ICargoSpaceGood icsg, global::javax.measure.Unit u)
		{
			// The good computes its figure from this space; exactly 0.0 gives an empty Optional
			// rather than a division by zero.
			double individualLoading = icsg.calculateMaxIndividualLoading(this);
			if (individualLoading == 0.0)
			{
				return global::java.util.Optional.empty();
			}
			double totalCapacity = (double)this.calculateMaxTotalLoadingCapacity(u);
			// For example, a 4 m by 2.5 m space in METRE has an area of 10.0, and a good figure of
			// 4.0 gives 2.5, with no rounding.
			double factor = (double)(totalCapacity / individualLoading);
			return global::java.util.Optional.of(global::java.lang.Double.valueOf(factor));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljavax/measure/Unit<Ljavax/measure/quantity/Length;>;)D")]
		public virtual double calculateMaxTotalLoadingCapacity(global::javax.measure.Unit u)
		{
			// The stored millimetres are converted to u first, so the same 4000 mm by 2500 mm
			// space gives 10.0 in METRE and 10,000,000 in milli METRE.
			double length = (double)this.getLength().to(u).getValue().doubleValue();
			double width = (double)this.getWidth().to(u).getValue().doubleValue();
			return length * width;
		}

		// Validation and unit conversion happen in BoxDimensions; the height stored here is not
		// used by this class's calculations.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
		public CargoSpace(global::javax.measure.Quantity q1, global::javax.measure.Quantity q2, global::javax.measure.Quantity q3) : base(q1, q2, q3)
		{
		}

		// No height is needed, since only length and width enter the calculations.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
		public CargoSpace(global::javax.measure.Quantity q1, global::javax.measure.Quantity q2) : base(q1, q2)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/unit/pnd/util/ICargoSpaceGood;)Ljava/util/Optional<Ljava/lang/Double;>;")]
		public virtual global::java.util.Optional calculateLoadingCapacityFactor(global::com.draravan.jopt.member.unit.pnd.util.ICargoSpaceGood icsg)
		{
			// Without a unit argument, Units.METRE is used, not the milli unit the dimensions are
			// stored in.
			return this.calculateLoadingCapacityFactor(icsg, tec.units.ri.unit.Units.METRE);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual double calculateMaxTotalLoadingCapacity()
		{
			return this.calculateMaxTotalLoadingCapacity(tec.units.ri.unit.Units.METRE);
		}
	}
}
