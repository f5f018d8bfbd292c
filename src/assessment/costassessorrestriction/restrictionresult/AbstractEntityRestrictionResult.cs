/*
 * Collects the result of checking restrictions on an entity in two lists: one of violations and
 * one of nodes found invalid. The constructor creates both lists empty, and the code only ever
 * appends to them. Callers fill the lists through the add methods and read them back through the
 * getters. The getters return the lists themselves, so any change made through a returned list
 * shows up in this result. The class is abstract and supports both Java-style and .NET
 * serialization, and the .NET path goes through the Serialization helper in both directions.
 */
using System;
using System.Runtime.CompilerServices;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.violation;
using ikvm.@internal;
using IKVM.Attributes;
using java.io;
using java.lang;
using java.util;
namespace com.draravan.jopt.assessment.costassessorrestriction.restrictionresult
{
	[Implements(new string[]
{
	"com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult"
})]
	[System.Serializable]
	public abstract class AbstractEntityRestrictionResult : java.lang.Object, IEntityRestrictionResult, java.io.Serializable.__Interface, System.Runtime.Serialization.ISerializable
	{
		private const long serialVersionUID = 5188876044218876562L;

		// Holds violations in the order they were added, and duplicates are kept.
		[Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
		private java.util.List violations;

		[Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/node/INode;>;")]
		private java.util.List invalidNodes;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;)V")]
		public virtual void addViolations(java.util.List violations)
		{
			// A null list is ignored. A non-null list is appended whole, including any null
			// entries it contains.
			if (violations != null)
			{
				// The this qualifier is required because the parameter shadows the field.
				this.violations.addAll((java.util.Collection)violations);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void addViolation(IViolation violation)
		{
			// A null violation is dropped here, whereas addInvalidNode stores whatever it is
			// given, null included.
			if (violation != null)
			{
				violations.add(violation);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AbstractEntityRestrictionResult()
		{
			violations = new java.util.ArrayList(10);
			invalidNodes = new java.util.ArrayList();
		}

		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/node/INode;>;")]
		public virtual java.util.List getInvalidNodes()
		{
			return invalidNodes;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addInvalidNode(INode invalidNode)
		{
			invalidNodes.add(invalidNode);
		}

		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
		public virtual java.util.List getViolations()
		{
			return violations;
		}

		[System.Security.SecurityCritical]
		[HideFromJava]
		protected virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo se1, System.Runtime.Serialization.StreamingContext se2)
		{
			Serialization.writeObject(this, se1);
		}

		// This explicit interface method forwards to the protected virtual GetObjectData, so
		// subclasses can override serialization by overriding that method.
		void System.Runtime.Serialization.ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo se1, System.Runtime.Serialization.StreamingContext se2)
		{
			this.GetObjectData(se1, se2);
		}

		[HideFromJava]
		protected AbstractEntityRestrictionResult(System.Runtime.Serialization.SerializationInfo se1, System.Runtime.Serialization.StreamingContext se2)
		{
			Serialization.readObject(this, se1);
		}
	}
}
