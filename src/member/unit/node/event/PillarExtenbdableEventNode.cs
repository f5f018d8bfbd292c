/*
 * A pillar event node whose first duty-hours window can be moved in place, keeping the visit
 * duration tied to it. shiftStartMillis moves the window begin later by a relative amount and
 * shortens the duration by the same amount. extendEndMillis sets the window end to an absolute
 * millisecond value and makes the duration run from the begin to that end. An implicit conversion
 * wraps the node as a java.io.Serializable.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using com.draravan.jopt.member.unit.hours;

namespace com.draravan.jopt.member.unit.node.@event
{
	[Serializable]
	[SourceFile("PillarExtenbdableEventNode.java")]
	[Implements(new string[] { "com.draravan.jopt.member.unit.node.event.IPillarExtendableNode" })]
	public class PillarExtenbdableEventNode : PillarEventNode, IPillarExtendableNode, IPillarNode, INode, IOptimizationElement, java.io.Serializable.__Interface
	{
		private const long serialVersionUID = -4500346258855327941L;

		[HideFromJava]
		public static implicit operator java.io.Serializable(PillarExtenbdableEventNode node)
		{
			// Wraps this node's reference in the Serializable value so it can be passed where that
			// type is expected.
			java.io.Serializable result = default(java.io.Serializable);
			result.__ref = node;
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		[LineNumberTable(new byte[] { 159, 91, 107 })]
		public static void RunStaticInit()
		{
		}

		[HideFromJava]
		static PillarExtenbdableEventNode()
		{
			PillarEventNode.InitializeStatics2();
		}

		[LineNumberTable(new byte[] { 161, 95, 107, 195 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PillarExtenbdableEventNode(string str, IOpeningHours ioh)
			: base(str, ioh)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 165, 104, 109, 172, 103 })]
		public virtual void shiftStartMillis(long l)
		{
			IDutyHours obj = (IDutyHours)base.getDutyHours().get(0);
			obj.getTimeWindow().setHoursBeginInMillis(obj.getTimeWindow().getHoursBeginInMillis() + l);
			// For example, begin 1000 and duration 5000 shifted by 200 become begin 1200 and
			// duration 4800. A negative l moves the begin earlier and lengthens the duration.
			setVisitDurationMillis(getBaseVisitDurationMillis() - l);
		}

		[LineNumberTable(new byte[] { 168, 112, 201 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void extendEndMillis(long l)
		{
			IDutyHours obj = (IDutyHours)base.getDutyHours().get(0);
			// Here l is an absolute end time, not an offset. For example, begin 1200 and l = 9000
			// give a duration of 7800 and an end of 9000.
			setVisitDurationMillis(l - obj.getTimeWindow().getHoursBeginInMillis());
			obj.getTimeWindow().setHoursEndInMillis(l);
		}

		[LineNumberTable(new byte[] { 176, 103, 169 })]
		public override bool hasRouteDependentVisitDuration()
		{
			// Returns false, so the visit duration is the one set through these methods, not one
			// that depends on the route.
			return false;
		}

		[HideFromJava]
		protected PillarExtenbdableEventNode(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
