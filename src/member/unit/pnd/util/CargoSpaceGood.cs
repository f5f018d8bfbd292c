/*
 * Works out how many copies of a boxed good, given by length, width and optional height, fit into
 * a cargo space. isLengthOriented checks whether the good's longer side already runs along the
 * space's longer side. calculateMaxIndividualLoading uses that check to turn the good when needed,
 * counts one floor layer, and multiplies by the number of layers when stacking applies.
 * setMaxStack caps that layer count. All sizes are compared in millimetres.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.util;
using javax.measure;
using tec.units.ri.unit;

namespace com.draravan.jopt.member.unit.pnd.util;

[SourceFile(null)]
[Implements(new string[] { "com.draravan.jopt.member.unit.pnd.util.ICargoSpaceGood" })]
public class CargoSpaceGood : BoxDimensions, ICargoSpaceGood, IDimensional
{
	// Set once in a constructor; heights enter the calculation only when this is true.
	[Modifiers(Modifiers.Final)]
	internal bool isStackable;

	// Empty means no cap on layers; it is filled only through setMaxStack.
	[Signature("Ljava/util/Optional<Ljava/lang/Integer;>;")]
	private Optional maxStack;

	// Returns false only when the two boxes point their longer sides different ways, e.g. space
	// 1200x800 with good 400x600; a square footprint on either box keeps it true.
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual bool isLengthOriented(ICargoSpace ics)
	{
		double value = (double)ics.getLength().to(MetricPrefix.MILLI(Units.METRE)).getValue()
			.doubleValue();
		double value2 = (double)ics.getWidth().to(MetricPrefix.MILLI(Units.METRE)).getValue().doubleValue();
		double value3 = (double)getLength().to(MetricPrefix.MILLI(Units.METRE)).getValue().doubleValue();
		double value4 = (double)getWidth().to(MetricPrefix.MILLI(Units.METRE)).getValue().doubleValue();
		bool result = true;
		if (value < value2 && value3 > value4)
		{
			result = false;
		}
		if (value > value2 && value3 < value4)
		{
			result = false;
		}
		return result;
	}

	// Two-size form: not stackable and without a height, so it always yields a single layer.
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
	public CargoSpaceGood(Quantity q1, Quantity q2)
		: base(q1, q2)
	{
		maxStack = Optional.empty();
		isStackable = false;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Z)V")]
	public CargoSpaceGood(Quantity q1, Quantity q2, Quantity q3, bool stackable)
		: base(q1, q2, q3)
	{
		maxStack = Optional.empty();
		isStackable = stackable;
	}

	// Zero or negative counts throw IllegalStateException and leave any earlier cap unchanged.
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual void setMaxStack(int stack)
	{
		if ((double)stack <= 0.0)
		{
			string detailMessage = "MaxStack need to bigger than zero.";
			throw new IllegalStateException(detailMessage);
		}
		Integer value = Integer.valueOf(stack);
		maxStack = Optional.of((object)value);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual int calculateMaxIndividualLoading(ICargoSpace ics)
	{
		double value = (double)ics.getLength().to(MetricPrefix.MILLI(Units.METRE)).getValue()
			.doubleValue();
		double value2 = (double)ics.getWidth().to(MetricPrefix.MILLI(Units.METRE)).getValue().doubleValue();
		double value3 = (double)getLength().to(MetricPrefix.MILLI(Units.METRE)).getValue().doubleValue();
		double value4 = (double)getWidth().to(MetricPrefix.MILLI(Units.METRE)).getValue().doubleValue();
		int num = (isLengthOriented(ics) ? 1 : 0);
		// When the orientations differ, swap the good's length and width so each space side is
		// divided by the matching good side.
		if (num == 0)
		{
			value3 = (double)getWidth().to(MetricPrefix.MILLI(Units.METRE)).getValue().doubleValue();
			value4 = (double)getLength().to(MetricPrefix.MILLI(Units.METRE)).getValue().doubleValue();
		}
		// d2i truncates, so only whole goods count; e.g. 1200/600=2 and 800/400=2 give 4 per
		// layer.
		int num2 = ByteCodeHelper.d2i(value / value3);
		int num3 = ByteCodeHelper.d2i(value2 / value4);
		int num4 = num2 * num3;
		int num5 = 1;
		// Layers stay at 1 unless the good is stackable and the space has a height; the good's own
		// height must then be present.
		if (isStackable && ics.getHeight().isPresent())
		{
			double value5 = (double)((Quantity)ics.getHeight().get()).to(MetricPrefix.MILLI(Units.METRE)).getValue()
				.doubleValue();
			double value6 = (double)((Quantity)getHeight().get()).to(MetricPrefix.MILLI(Units.METRE)).getValue().doubleValue();
			num5 = ByteCodeHelper.d2i(value5 / value6);
			// A set cap can only lower the layer count, e.g. room for 5 layers with a cap of 3
			// gives 3.
			if (maxStack.isPresent() && ((Integer)maxStack.get()).intValue() < num5)
			{
				num5 = ((Integer)maxStack.get()).intValue();
			}
		}
		return num4 * num5;
	}
}
