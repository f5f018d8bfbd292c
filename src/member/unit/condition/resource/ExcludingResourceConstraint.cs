/*
 * Penalises route visits made by resources listed in the map, using the same alias-or-id lookup as
 * the binding constraint. An unlisted resource adds no cost and only records a no-violation
 * mismatch in the node's auto-filter collector when that feature is on. A listed resource adds a
 * cost proportional to its own priority and counts as a constraint violation. isSatisfied reports
 * true for an empty map, for unlisted resources and for entries whose priority is 0.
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
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.member.unit.violation;
using java.io;
using java.lang;

namespace com.draravan.jopt.member.unit.condition.resource
{
	[SourceFile(null)]
	[Implements(new string[] { "com.draravan.jopt.member.unit.condition.resource.IConstraintResource" })]
	[Serializable]
	public class ExcludingResourceConstraint : AbstractResourceConstraint, IConstraintResource, IConstraint, Serializable.__Interface
	{
		private const long serialVersionUID = -8136177117478952753L;

		private const string MY_TITLE = "EXCLUDING RESOURCE";

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isSatisfied(IEntityCostAssessor ieca, INode @in, ILogicEntityRoute iler)
		{
			if (getResPriorityMap().isEmpty())
			{
				return true;
			}
			global::com.draravan.jopt.member.unit.resource.IResource currentVisitingResource = iler.getCurrentVisitingResource();
			int num = (((Integer)getResPriorityMap().getOrDefault((object)((IOptimizationElement)currentVisitingResource).getConstraintAliasId().orElse((object)((IOptimizationElement)currentVisitingResource).getId()), (object)Integer.valueOf(-1)))).intValue();
			// Unlisted resources read as -1 and pass; entries added through addResource are at
			// least 1 and fail, while a 0 can only come from setResPriorityMap.
			return num <= 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private double getNodeTypeMatchCost(IPropertyProvider P_0, double P_1)
		{
			// Cost is 2000 × priority × unpreferable-resource weight, truncated to an integer. A
			// priority of 2 with weight 1 gives 4000, so a higher priority means a larger penalty,
			// the reverse of the binding gap cost.
			return ByteCodeHelper.d2i(2000.0 * P_1 * P_0.getPropertyProviderHelper().getjOptWeightUnPreferableResource());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ExcludingResourceConstraint()
			: base()
		{
		}

		public override string getTitle()
		{
			return "EXCLUDING RESOURCE";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return java.lang.Object.instancehelper_toString((object)getResPriorityMap());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IEntityRestrictionResult assessConstraint(IEntity ie, ILogicEntityRoute iler, INode @in, CostAdjuster costAdjuster, IEntityCostAssessor ieca, IPropertyProvider ipp, bool b)
		{
			int num = (b ? 1 : 0);
			EntityRestrictionResult entityRestrictionResult = new EntityRestrictionResult();
			if (getResPriorityMap().isEmpty())
			{
				return entityRestrictionResult;
			}
			global::com.draravan.jopt.member.unit.resource.IResource currentVisitingResource = iler.getCurrentVisitingResource();
			int num2 = (((Integer)getResPriorityMap().getOrDefault((object)((IOptimizationElement)currentVisitingResource).getConstraintAliasId().orElse((object)((IOptimizationElement)currentVisitingResource).getId()), (object)Integer.valueOf(-1)))).intValue();
			// An unlisted resource leaves the route's costs and counters untouched and returns an
			// empty result.
			if (num2 < 0)
			{
				if (ipp.getPropertyProviderHelper().isGlobalAutoFilterNecessary())
				{
					@in.getAutoFilterViolationCollector().increaseResourceMismatchNoViolation();
				}
				return entityRestrictionResult;
			}
			// The stored priority itself, not its gap to maxPriority, scales the penalty before
			// the cost adjuster is applied.
			double num3 = (double)costAdjuster.getAdjustedCost(iler, getNodeTypeMatchCost(ipp, (double)num2), 4);
			// This adds the cost to the unpreferred-resource cost slot.
			iler.getRouteCostAndViolationController().setCostUnPreferredResource(iler.getRouteCostAndViolationController().getCostUnPreferredResource() + num3);
			// Every listed visit counts as one constraint violation and one node-type violation.
			iler.getRouteCostAndViolationController().setNumConstraintViolations(iler.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
			iler.getRouteCostAndViolationController().setNumViolationsNodeType(iler.getRouteCostAndViolationController().getNumViolationsNodeType() + 1);
			iler.getRouteCostAndViolationController().addCost(num3);
			if (ipp.getPropertyProviderHelper().isGlobalAutoFilterNecessary())
			{
				@in.getAutoFilterViolationCollector().increaseResourceMismatchViolation();
			}
			// The flag only decides whether the ConstraintNotSatisfied violation is attached;
			// costs and counters are already applied.
			if (num != 0)
			{
				IViolation violation = ViolationFactory.ConstraintNotSatisfied.copy();
				((IEntityRestrictionResult)entityRestrictionResult).addViolation(violation);
			}
			return entityRestrictionResult;
		}

		[HideFromJava]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected ExcludingResourceConstraint(SerializationInfo P_0, StreamingContext P_1)
			: base(P_0, P_1)
		{
		}
	}
}
