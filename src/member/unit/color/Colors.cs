/*
 * Models node colors as a code, an id and a count value, with four shared colors (codes 0 to 3), a
 * per-color usage limit and a per-color counter. NodeColors creates its four NodeColor instances
 * once, in its static constructor, and exposes them through read-only properties. NodeColorLimit
 * and NodeColorCounter each wrap an INodeColor and forward their color code and text to it.
 * NodeColor can be serialized through the Java-style serialization bridge.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using Serialization = System.Runtime.Serialization;


#pragma warning disable 108, 1591

namespace com.draravan.jopt.member.unit.color
{
	[SourceFile(null)]
	public class NodeColors : java.lang.Object
	{
		internal static INodeColor DefaultInstance;

		internal static INodeColor ContractorInstance;

		internal static INodeColor PreventiveInstance;

		internal static INodeColor BreakfixInstance;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeStatics()
		{
		}

		/// <summary>
		/// The private constructor means the class serves only through its static instances.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private NodeColors()
		{
		}

		/// <summary>
		/// Each shared color is created with a count value of 1.
		/// </summary>
		static NodeColors()
		{
			DefaultInstance = new NodeColor(0, "DEFAULT", 1);
			ContractorInstance = new NodeColor(1, "CONTRACTOR", 1);
			PreventiveInstance = new NodeColor(2, "PREVENTIVE", 1);
			BreakfixInstance = new NodeColor(3, "BREAKFIX", 1);
		}

		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static)]
		public static INodeColor Default { [HideFromJava] get { return DefaultInstance; } }

		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static)]
		public static INodeColor Contractor { [HideFromJava] get { return ContractorInstance; } }

		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static)]
		public static INodeColor Preventive { [HideFromJava] get { return PreventiveInstance; } }

		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static)]
		public static INodeColor Breakfix { [HideFromJava] get { return BreakfixInstance; } }
	}

	[SourceFile(null)]
	public class NodeColorLimit : java.lang.Object
	{
		private INodeColor nodeColor;
		/// <summary>
		/// Held as a fraction; the constructor scales larger inputs down into this form.
		/// </summary>
		private double maxUsage;
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static org.apache.logging.log4j.Logger logger;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeStatics()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int GetColorCode() => nodeColor.getNodeColorCode();

		[MethodImpl(MethodImplOptions.NoInlining)]
		public NodeColorLimit(INodeColor inc, double d)
		{
			nodeColor = inc;
			// Values above 1.0 are treated as percentages, divided by 100 and logged as a warning,
			// so 80 becomes 0.8. Exactly 1.0 and anything smaller, including negatives, are kept
			// as given.
			if((double)d>1.0)
			{
				logger.warn(new java.lang.StringBuilder().append("Defined max usage value [").append((double)d).append("] of [").append(inc.getNodeColorId()).append("] is bigger than 1.0. It is assumed that value was given % therfore original value is dived by 100.0. New value: ").append((double)d / 100.0).toString());
				maxUsage=(double)(d/100.0);
			}
			else {
				maxUsage = (double)(double)d;
			}
		}

		public virtual INodeColor GetNodeColor() => nodeColor;

		public virtual double GetMaxUsage() => maxUsage;

		/// <summary>
		/// Stores the value as given, without the percentage conversion that the constructor
		/// applies.
		/// </summary>
		public virtual void SetMaxUsage(double d)
		{
			maxUsage = (double)(double)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString() => nodeColor.getNodeColorId();

		static NodeColorLimit() => logger = org.apache.logging.log4j.LogManager.getLogger(ikvm.@internal.ClassLiteral<NodeColorLimit>.Value);
	}

	[Serializable]
	[SourceFile(null)]
	[Implements(new string[] { "com.draravan.jopt.member.unit.color.INodeColor" })]
	public class NodeColor : java.lang.Object, INodeColor, java.io.Serializable.__Interface, Serialization.ISerializable
	{
		private const long serialVersionUID = -2789631080887764320L;
		private int colorCode;
		private string colorId;
		private int countValue;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public NodeColor(int i1, string str, int i2)
		{
			// The two-argument constructor passes 1 as the count value.
			countValue = 1;
			colorCode = i1;
			colorId = str;
			countValue = i2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public NodeColor(int i, string str) : this(i, str, 1)
		{
		}

		public virtual int getNodeColorCode() => colorCode;

		public virtual string getNodeColorId() => colorId;

		public virtual int getCountValue() => countValue;

		// Wraps this object in the bridge's Serializable value type so it can be passed where a
		// Java Serializable is expected.
		[HideFromJava]
		public static implicit operator java.io.Serializable(NodeColor a)
		{
			java.io.Serializable a_ = default(java.io.Serializable);
			a_.__ref = (NodeColor)a;
			return a_;
		}

		[HideFromJava]
		[System.Security.SecurityCritical]
		protected virtual void GetObjectData(Serialization.SerializationInfo a, Serialization.StreamingContext b)
		{
			// Both serialization directions hand off to the bridge: writeObject fills the
			// SerializationInfo and the protected constructor reads it back through readObject.
			ikvm.@internal.Serialization.writeObject(this, a);
		}

		void Serialization.ISerializable.GetObjectData(Serialization.SerializationInfo p0, Serialization.StreamingContext p1)
		{
			this.GetObjectData(p0, p1);
		}

		[HideFromJava]
		protected NodeColor(Serialization.SerializationInfo a, Serialization.StreamingContext b)
		{
			ikvm.@internal.Serialization.readObject(this, a);
		}
	}

	[SourceFile(null)]
	public class NodeColorCounter : java.lang.Object
	{
		private INodeColor nodeColor;
		private int count;
		private int rank;

		/// <summary>
		/// The first int is the rank and the second is the count, the reverse of the field order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public NodeColorCounter(INodeColor inc, int i1, int i2)
		{
			nodeColor = inc;
			count = i2;
			rank = i1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int GetColorCode() => nodeColor.getNodeColorCode();

		public virtual INodeColor GetNodeColor() => nodeColor;

		public virtual int GetCount() => count;

		public virtual int GetRank() => rank;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString() => nodeColor.getNodeColorId();
	}
}
