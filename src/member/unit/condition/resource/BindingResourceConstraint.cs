/*
 * Rewards route visits made by resources listed in the map. The route's current visiting resource
 * is looked up by its constraint alias id, or by its id when no alias is present. An unlisted
 * resource is a mismatch: a flat weighted cost is added and violation counters rise. A listed
 * resource adds a smaller cost that grows with the distance between its priority and the map's
 * maximum priority. An empty map imposes nothing in either isSatisfied or assessConstraint.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.condition;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.member.unit.violation;
using java.io;
using java.lang;

namespace com.draravan.jopt.member.unit.condition.resource
{
	[Serializable]
	[Implements(new string[] { "com.draravan.jopt.member.unit.condition.resource.IConstraintResource" })]
	[SourceFile(null)]
	public class BindingResourceConstraint : AbstractResourceConstraint, IConstraintResource, IConstraint, Serializable.__Interface
	{
		private const long serialVersionUID = -8136177117478952753L;

		public const string MY_TITLE = "BINDING RESOURCE";

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isSatisfied(IEntityCostAssessor ieca, INode @in, ILogicEntityRoute iler)
		{
			// An empty map places no restriction, so any resource satisfies it.
			if (getResPriorityMap().isEmpty())
			{
				return true;
			}
			global::com.draravan.jopt.member.unit.resource.IResource currentVisitingResource = iler.getCurrentVisitingResource();
			// Uses the alias id when present, else the plain id; an absent key yields -1, and any
			// stored value of 0 or more counts as satisfied.
			int num = (((Integer)getResPriorityMap().getOrDefault((object)((IOptimizationElement)currentVisitingResource).getConstraintAliasId().orElse((object)((IOptimizationElement)currentVisitingResource).getId()), (object)Integer.valueOf(-1)))).intValue();
			return num >= 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private double getNodeTypeMatchCost(IPropertyProvider P_0, double P_1)
		{
			// Cost is 100 × priority gap × preferable-resource weight, truncated to an integer by
			// d2i. With weight 1, maxPriority 5 and priority 3, the gap is 2 and the cost is 200;
			// the top-priority resource costs 0.
			return ByteCodeHelper.d2i(100.0 * P_1 * P_0.getPropertyProviderHelper().getjOptWeightPreferableResource());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private double getNodeTypeNoMatchCost(IPropertyProvider P_0)
		{
			// Flat mismatch cost of 2000 × preferable-resource weight, truncated to an integer,
			// whatever the priorities are.
			return ByteCodeHelper.d2i(2000.0 * P_0.getPropertyProviderHelper().getjOptWeightPreferableResource());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public BindingResourceConstraint()
			: base()
		{
		}

		public override string getTitle()
		{
			return "BINDING RESOURCE";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return java.lang.Object.instancehelper_toString((object)getResPriorityMap());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IEntityRestrictionResult assessConstraint(IEntity ie, ILogicEntityRoute iler, INode @in, CostAdjuster costAdjuster, IEntityCostAssessor ieca, IPropertyProvider ipp, bool b)
		{
			// The flag only decides whether a ConstraintNotSatisfied violation is attached to the
			// result; costs and counters are updated either way.
			int num = (b ? 1 : 0);
			EntityRestrictionResult entityRestrictionResult = new EntityRestrictionResult();
			if (getResPriorityMap().isEmpty())
			{
				return entityRestrictionResult;
			}
			global::com.draravan.jopt.member.unit.resource.IResource currentVisitingResource = iler.getCurrentVisitingResource();
			int num2 = (((Integer)getResPriorityMap().getOrDefault((object)((IOptimizationElement)currentVisitingResource).getConstraintAliasId().orElse((object)((IOptimizationElement)currentVisitingResource).getId()), (object)Integer.valueOf(-1)))).intValue();
			// Mismatch path: the adjusted flat cost goes into both the preferred-resource cost and
			// the route total, and the constraint-violation and node-type violation counters each
			// rise by one.
			if (num2 < 0)
			{
				double num3 = (double)costAdjuster.getAdjustedCost(iler, getNodeTypeNoMatchCost(ipp), 4);
				iler.getRouteCostAndViolationController().setCostPreferredResource(iler.getRouteCostAndViolationController().getCostPreferredResource() + num3);
				iler.getRouteCostAndViolationController().setNumConstraintViolations(iler.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
				iler.getRouteCostAndViolationController().setNumViolationsNodeType(iler.getRouteCostAndViolationController().getNumViolationsNodeType() + 1);
				iler.getRouteCostAndViolationController().addCost(num3);
				// The node's auto-filter collector is updated only when the global auto-filter
				// setting is on.
				if (ipp.getPropertyProviderHelper().isGlobalAutoFilterNecessary())
				{
					@in.getAutoFilterViolationCollector().increaseResourceMismatchViolation();
				}
				if (num != 0)
				{
					IViolation violation = ViolationFactory.ConstraintNotSatisfied.copy();
					((IEntityRestrictionResult)entityRestrictionResult).addViolation(violation);
				}
				return entityRestrictionResult;
			}
			// Match path: no violation is counted, and only the priority-gap cost is added to the
			// preferred-resource cost and the route total.
			double num4 = (double)costAdjuster.getAdjustedCost(iler, getNodeTypeMatchCost(ipp, (double)getMaxPriority() - (double)num2), 4);
			iler.getRouteCostAndViolationController().setCostPreferredResource(iler.getRouteCostAndViolationController().getCostPreferredResource() + num4);
			iler.getRouteCostAndViolationController().addCost(num4);
			if (ipp.getPropertyProviderHelper().isGlobalAutoFilterNecessary())
			{
				@in.getAutoFilterViolationCollector().increaseResourceMismatchNoViolation();
			}
			return entityRestrictionResult;
		}

		[HideFromJava]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected BindingResourceConstraint(SerializationInfo P_0, StreamingContext P_1)
			: base(P_0, P_1)
		{
		}
	}
}
