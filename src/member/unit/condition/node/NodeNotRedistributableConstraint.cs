/*
 * Holds a constraint titled "NODE_NOT_REDISTRIBUTABLE" that is fixed as hard and always reports
 * having members. Both of its assessment entry points throw IllegalStateException whatever
 * arguments they get, so the constraint can only be carried and identified, never evaluated
 * through these methods. Serialization goes through the IKVM runtime helpers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.node;
using java.io;
using java.lang;

namespace com.draravan.jopt.member.unit.condition.node
{
	[Implements(new string[] { "com.draravan.jopt.member.unit.condition.IConstraint" })]
	[Serializable]
	[SourceFile(null)]
	public class NodeNotRedistributableConstraint : java.lang.Object, IConstraint, Serializable.__Interface, ISerializable
	{
		// Version tag for Java-style serialization; serialized instances written with a different
		// value will not read back.
		private const long serialVersionUID = 5610555407480075286L;

		public const string MY_TITLE = "NODE_NOT_REDISTRIBUTABLE";

		[MethodImpl(MethodImplOptions.NoInlining)]
		public NodeNotRedistributableConstraint()
			: base()
		{
		}

		// Every call throws, so any evaluation loop that reaches this object through the
		// IConstraint interface fails at this point.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IEntityRestrictionResult assessConstraint(IEntity ie, ILogicEntityRoute iler, INode @in, CostAdjuster costAdjuster, IEntityCostAssessor ieca, IPropertyProvider ipp, bool b)
		{
			IllegalStateException ex = new IllegalStateException("This constraint can not be assessed directly.");
			throw ex;
		}

		// Passing false throws and passing true changes nothing, because isHard is hard-wired to
		// return true and no field is stored.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setIsHard(bool b)
		{
			int num = (b ? 1 : 0);
			if (num == 0)
			{
				IllegalStateException ex = new IllegalStateException("This constraint needs to be hard.");
				throw ex;
			}
		}

		public virtual bool isHard()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isSatisfied(IEntityCostAssessor ieca, INode @in, ILogicEntityRoute iler)
		{
			IllegalStateException ex = new IllegalStateException("This constraint can not be assessed directly.");
			throw ex;
		}

		public virtual string getTitle()
		{
			return "NODE_NOT_REDISTRIBUTABLE";
		}

		// Returns true with no check, unlike the resource constraints, which answer from their
		// priority map.
		public virtual bool hasMembers()
		{
			return true;
		}

		[HideFromJava]
		[SecurityCritical]
		protected virtual void GetObjectData(SerializationInfo P_0, StreamingContext P_1)
		{
			global::ikvm.@internal.Serialization.writeObject((object)this, P_0);
		}

		// The explicit interface implementation forwards to the protected virtual overload, so a
		// subclass override of GetObjectData is the one that runs.
		[HideFromJava]
		[MethodImpl(MethodImplOptions.NoInlining)]
		void ISerializable.GetObjectData(SerializationInfo P_0, StreamingContext P_1)
		{
			GetObjectData(P_0, P_1);
		}

		// Deserialization constructor: the IKVM helper fills the fields from the
		// SerializationInfo, and no constructor logic runs.
		[HideFromJava]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected NodeNotRedistributableConstraint(SerializationInfo P_0, StreamingContext P_1)
			: base()
		{
			global::ikvm.@internal.Serialization.readObject((object)this, P_0);
		}
	}
}
