/*
 * Collects the constraints attached to the node, to the route's current visiting resource and to
 * the route's duty hours, and lets each one assess the visit. Their violations are merged into one
 * result. Each constraint receives the EntityCostAdjuster, the cost assessor, the property
 * provider and the report flag, so any cost booking happens inside the constraints themselves.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using java.util;
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.condition;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.framework.inputplausibility.properties;
namespace com.draravan.jopt.assessment.costassessorrestriction.nodelevel.a
{
	[Implements(new string[] { "com.draravan.jopt.assessment.costassessorrestriction.nodelevel.IEntityCostAssesorNodeRestriction" })]
	public class ConstraintNodeRestriction : Object, IEntityCostAssesorNodeRestriction, IEntityCostAssessorRestriction
	{
		internal IEntityRestrictionResult RestrictionResult;

		internal CostAdjuster Adjuster;

		// Never null after construction, because setPropertyProvider replaces a null argument with
		// DefaultPropertyProvider.
		private IPropertyProvider ipp;

		private IPropertyProvider getPropertyProvider()
		{
			return this.ipp;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void setPropertyProvider(IPropertyProvider ipp)
		{
			if (ipp == null)
			{
				this.ipp = new DefaultPropertyProvider();
			}
			else
			{
				this.ipp = ipp;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ConstraintNodeRestriction(IPropertyProvider ipp)
		{
			this.Adjuster = new EntityCostAdjuster();
			this.setPropertyProvider(ipp);
		}

		private CostAdjuster getEntityCostAdjuster()
		{
			return this.Adjuster;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IEntityRestrictionResult invokeRestriction(IEntity ie, ILogicEntityRoute iler, INode @in, IOptimizationElement ioe1, IOptimizationElement ioe2, EvaluatedNodeDataHolder endh, IEntityCostAssessor ieca, bool b)
		{
			int num = b ? 1 : 0;
			// Returns null, not an empty result, when none of the three sources has constraints.
			// With no route only the node's list is checked, so a node without constraints on a
			// null route also yields null.
			if (@in.getConstraints().isEmpty())
			{
				if (iler == null || iler.getCurrentVisitingResource().getConstraints().isEmpty())
				{
					if (iler == null || ((IWorkingHours)iler.getRouteDutyHours()).getConstraints().isEmpty())
					{
						return null;
					}
				}
			}
			EntityRestrictionResult entityRestrictionResult = new EntityRestrictionResult();
			Iterator iterator = @in.getConstraints().iterator();
			while (iterator.hasNext())
			{
				IConstraint constraint = (IConstraint)iterator.next();
				// Only the violations of each constraint's result are carried into the merged
				// result.
				IEntityRestrictionResult result = constraint.assessConstraint(ie, iler, @in, this.getEntityCostAdjuster(), ieca, this.getPropertyProvider(), num != 0);
				entityRestrictionResult.addViolations(result.getViolations());
			}
			// Resource and duty-hour constraints are reached through the route, so they are
			// skipped when no route is given. Otherwise node constraints are assessed first, then
			// resource, then duty hours.
			if (iler != null)
			{
				iterator = iler.getCurrentVisitingResource().getConstraints().iterator();
				while (iterator.hasNext())
				{
					IConstraint constraint = (IConstraint)iterator.next();
					IEntityRestrictionResult result = constraint.assessConstraint(ie, iler, @in, this.getEntityCostAdjuster(), ieca, this.getPropertyProvider(), num != 0);
					entityRestrictionResult.addViolations(result.getViolations());
				}
				iterator = ((IWorkingHours)iler.getRouteDutyHours()).getConstraints().iterator();
				while (iterator.hasNext())
				{
					IConstraint constraint = (IConstraint)iterator.next();
					IEntityRestrictionResult result = constraint.assessConstraint(ie, iler, @in, this.getEntityCostAdjuster(), ieca, this.getPropertyProvider(), num != 0);
					entityRestrictionResult.addViolations(result.getViolations());
				}
			}
			return entityRestrictionResult;
		}
	}
}
