/*
 * Describes a box by length, width and an optional height: the three-length constructor sets a
 * height, the two-length one leaves it out, and getHeight reports its absence as an empty
 * Optional. Both constructors throw IllegalStateException for any dimension that is zero or
 * negative once converted.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

#pragma warning disable 1591

namespace com.draravan.jopt.member.unit.pnd.util
{
	/// <summary>
	/// Stores dimensions as doubles in milli-prefixed Units.METRE. Getters rebuild quantities in that
	/// same unit.
	/// </summary>
	[SourceFile(null)]
	public class BoxDimensions : global::java.lang.Object, global::com.draravan.jopt.member.unit.pnd.util.IDimensional
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
		public BoxDimensions(global::javax.measure.Quantity q1, global::javax.measure.Quantity q2, global::javax.measure.Quantity q3)
		{
			// Converting first means the check below sees millimetre values; e.g. 0.5 m is stored
			// as 500.
			this.length = (double)q1.to(tec.units.ri.unit.MetricPrefix.MILLI(tec.units.ri.unit.Units.METRE)).getValue().doubleValue();
			this.width = (double)q2.to(tec.units.ri.unit.MetricPrefix.MILLI(tec.units.ri.unit.Units.METRE)).getValue().doubleValue();
			this.height = (double)q3.to(tec.units.ri.unit.MetricPrefix.MILLI(tec.units.ri.unit.Units.METRE)).getValue().doubleValue();
			// A single non-positive dimension is enough to throw.
			if (this.length <= 0.0 || this.width <= 0.0 || this.height <= 0.0)
			{
				string message = "All Dimenesion must be greater than zero.";
				throw new global::java.lang.IllegalStateException(message);
			}
			this.hasHeight = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
		public BoxDimensions(global::javax.measure.Quantity q1, global::javax.measure.Quantity q2)
		{
			this.length = (double)q1.to(tec.units.ri.unit.MetricPrefix.MILLI(tec.units.ri.unit.Units.METRE)).getValue().doubleValue();
			this.width = (double)q2.to(tec.units.ri.unit.MetricPrefix.MILLI(tec.units.ri.unit.Units.METRE)).getValue().doubleValue();
			if (this.length <= 0.0 || this.width <= 0.0)
			{
				string message = "All Dimenesion must be greater than zero.";
				throw new global::java.lang.IllegalStateException(message);
			}
			// Height keeps its default of 0.0, so getHeight relies on this flag rather than on the
			// stored value.
			this.hasHeight = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
		public virtual global::javax.measure.Quantity getLength()
		{
			// The stored value is in millimetres, so a caller wanting metres converts the
			// quantity; 500 mm read with to(Units.METRE) gives 0.5.
			return tec.units.ri.quantity.Quantities.getQuantity(global::java.lang.Double.valueOf(this.length), tec.units.ri.unit.MetricPrefix.MILLI(tec.units.ri.unit.Units.METRE));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
		public virtual global::javax.measure.Quantity getWidth()
		{
			return tec.units.ri.quantity.Quantities.getQuantity(global::java.lang.Double.valueOf(this.width), tec.units.ri.unit.MetricPrefix.MILLI(tec.units.ri.unit.Units.METRE));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;")]
		public virtual global::java.util.Optional getHeight()
		{
			if (this.hasHeight)
			{
				return global::java.util.Optional.of(tec.units.ri.quantity.Quantities.getQuantity(global::java.lang.Double.valueOf(this.height), tec.units.ri.unit.MetricPrefix.MILLI(tec.units.ri.unit.Units.METRE)));
			}
			return global::java.util.Optional.empty();
		}

		/// <summary>
		/// True only for boxes built with three lengths.
		/// </summary>
		[Modifiers(Modifiers.Final)]
		internal bool hasHeight;

		/// <summary>
		/// Above zero in millimetres once construction succeeds, like width.
		/// </summary>
		private double length;

		/// <summary>
		/// 0.0 when hasHeight is false; otherwise above zero in millimetres.
		/// </summary>
		private double height;

		private double width;
	}
}
