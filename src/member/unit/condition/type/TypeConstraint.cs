/*
 * Requires a route to carry every type name listed in this constraint; the route's types come from
 * the TypeQualification entry in its qualification map. isSatisfied answers yes or no.
 * assessConstraint books a node-type cost for each missing type on the route's cost and violation
 * controller and counts one violation per call. When the global auto-filter is needed, it also
 * feeds the node's auto-filter counters, and it can attach a ConstraintNotSatisfied violation. An
 * empty type list passes both checks.
 */
using System;

using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.violation;
using java.util;

namespace com.draravan.jopt.member.unit.condition.type
{
	[Serializable]
	public class TypeConstraint : java.lang.Object, IConstraint, global::java.io.Serializable.__Interface, global::System.Runtime.Serialization.ISerializable
	{
		private const long serialVersionUID = -8136177117478952753L;

		/// <summary>
		/// Required type names; duplicates are kept, and each entry is checked and charged
		/// separately.
		/// </summary>
		[global::IKVM.Attributes.Signature("Ljava/util/List<Ljava/lang/String;>;")]
		private List types;

		/// <summary>
		/// Only stored and reported; neither check reads it.
		/// </summary>
		private bool hard;

		public const string MY_TITLE = "TYPE";

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool isSatisfied(IEntityCostAssessor ieca, com.draravan.jopt.member.unit.node.INode @in, com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler)
		{
			// The qualification is looked up by its class, so each route has at most one
			// TypeQualification to consider.
			Map m = iler.getQualifications();
			IQualification iq = (IQualification)m.get(global::ikvm.@internal.ClassLiteral<TypeQualification>.Value);
			if (iq == null && !getTypes().isEmpty())
			{
				return false;
			}
			// Every required type must appear, and the route may offer extra ones: required [A, B]
			// against a route offering [A, C] fails on B.
			for (global::java.util.Iterator i = types.iterator(); i.hasNext(); )
			{
				string s = (string)i.next();
				if (iq != null && !((TypeQualification)iq).getTypes().contains(s))
				{
					return false;
				}
			}
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private double getNodeTypeNoMatchCost(IPropertyProvider ipp)
		{
			// Base cost is 2000 times the node-type weight, cut toward zero to a whole number: a
			// weight of 1.25 gives 2500, and 0.3333 gives 666.
			return (double)global::IKVM.Runtime.ByteCodeHelper.d2i(2000d * ipp.getPropertyProviderHelper().getjOptWeightNodeType());
		}

		[global::IKVM.Attributes.Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		public virtual List getTypes()
		{
			return types;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TypeConstraint()
		{
			types = new java.util.ArrayList();
			hard = false;
		}

		public virtual string getTitle()
		{
			return "TYPE";
		}

		public virtual bool isHard()
		{
			return hard;
		}

		public virtual void setIsHard(bool isHardConstraint)
		{
			hard = isHardConstraint;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual IEntityRestrictionResult assessConstraint(IEntity ie, com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, com.draravan.jopt.member.unit.node.INode @in, CostAdjuster ca, IEntityCostAssessor ieca, IPropertyProvider ipp, bool withViolations)
		{
			EntityRestrictionResult err = new EntityRestrictionResult();
			Map m = iler.getQualifications();
			IQualification iq;
			// An empty map skips the lookup; iq is null in that case as well as when no
			// TypeQualification is present.
			if (m.isEmpty())
			{
				iq = null;
			}
			else
			{
				iq = (IQualification)m.get(global::ikvm.@internal.ClassLiteral<TypeQualification>.Value);
			}
			if (iq == null && !getTypes().isEmpty())
			{
				// A route with no type qualification pays for every required type at once: with an
				// adjusted base of 2000 and three types, 6000 is booked, yet each counter rises by
				// only one.
				double missingCost = (double)ca.getAdjustedCost(iler, getNodeTypeNoMatchCost(ipp), 4);
				missingCost = missingCost * getTypes().size();
				iler.getRouteCostAndViolationController().setCostNodeType(iler.getRouteCostAndViolationController().getCostNodeType() + missingCost);
				iler.getRouteCostAndViolationController().setNumConstraintViolations(iler.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
				iler.getRouteCostAndViolationController().setNumViolationsNodeType(iler.getRouteCostAndViolationController().getNumViolationsNodeType() + 1);
				iler.getRouteCostAndViolationController().addCost(missingCost);
				// On this path the auto-filter hears only of the violation; its no-violation
				// counter is never touched here.
				if (ipp.getPropertyProviderHelper().isGlobalAutoFilterNecessary())
				{
					@in.getAutoFilterViolationCollector().increaseConditionViolation();
				}
				if (withViolations)
				{
					IViolation i2 = ViolationFactory.ConstraintNotSatisfied.copy();
					err.addViolation(i2);
				}
				return err;
			}
			bool violated = false;
			for (global::java.util.Iterator j = types.iterator(); j.hasNext(); )
			{
				string s = (string)j.next();
				// Each missing type adds its own adjusted cost, but the counters below rise once
				// per call however many types are missing.
				if (iq != null && !((TypeQualification)iq).getTypes().contains(s))
				{
					double typeCost = (double)ca.getAdjustedCost(iler, getNodeTypeNoMatchCost(ipp), 4);
					iler.getRouteCostAndViolationController().setCostNodeType(iler.getRouteCostAndViolationController().getCostNodeType() + typeCost);
					iler.getRouteCostAndViolationController().addCost(typeCost);
					violated = true;
				}
			}
			if (violated)
			{
				iler.getRouteCostAndViolationController().setNumConstraintViolations(iler.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
				iler.getRouteCostAndViolationController().setNumViolationsNodeType(iler.getRouteCostAndViolationController().getNumViolationsNodeType() + 1);
			}
			if (violated && ipp.getPropertyProviderHelper().isGlobalAutoFilterNecessary())
			{
				@in.getAutoFilterViolationCollector().increaseConditionViolation();
			}
			if (withViolations && violated)
			{
				IViolation i3 = ViolationFactory.ConstraintNotSatisfied.copy();
				err.addViolation(i3);
			}
			// Passing checks are also reported to the auto-filter, so it sees both outcomes.
			if (!violated && ipp.getPropertyProviderHelper().isGlobalAutoFilterNecessary())
			{
				@in.getAutoFilterViolationCollector().increaseConditionNoViolation();
			}
			return err;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return types.ToString();
		}

		/// <summary>
		/// Null names are ignored.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void addType(string str)
		{
			if (str == null)
			{
				return;
			}
			types.add(str);
		}

		/// <summary>
		/// Stores the caller's list itself, so later changes to that list show up in this
		/// constraint.
		/// </summary>
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Ljava/lang/String;>;)V")]
		public virtual void setTypes(List l)
		{
			types = l;
		}

		/// <summary>
		/// True only while at least one type is required.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool hasMembers()
		{
			return (getTypes().isEmpty() ? 0 : 1) != 0;
		}

		public static implicit operator global::java.io.Serializable(TypeConstraint a)
		{
			global::java.io.Serializable serializable;
			serializable.__ref = a;
			return serializable;
		}

		[System.Security.SecurityCritical]
		protected virtual void GetObjectData(global::System.Runtime.Serialization.SerializationInfo a, global::System.Runtime.Serialization.StreamingContext b)
		{
			global::ikvm.@internal.Serialization.writeObject(this, a);
		}

		void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo p0, global::System.Runtime.Serialization.StreamingContext p1)
		{
			this.GetObjectData(p0, p1);
		}

		protected TypeConstraint(global::System.Runtime.Serialization.SerializationInfo a, global::System.Runtime.Serialization.StreamingContext b)
		{
			global::ikvm.@internal.Serialization.readObject(this, a);
		}
	}
}
