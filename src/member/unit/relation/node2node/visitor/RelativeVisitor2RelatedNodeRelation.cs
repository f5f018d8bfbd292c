/*
 * Checks whether the master node's route item and the first related route item satisfy a visitor
 * or route rule, where a route means one visitor together with one chosen working-hours index. The
 * setters switch between fixed combinations of four flags, and checkRelation tests up to four
 * rules in order, stopping at the first broken one. A broken rule adds a fixed weighted cost
 * through invokeViolatingCasesForVisitors, which also updates the entity's counters and
 * auto-filter statistics, and optionally yields one violation. With no rule broken a zero cost and
 * no-violation statistics are recorded.
 */
using System;
namespace com.draravan.jopt.member.unit.relation.node2node.visitor
{
	[global::System.Serializable]
	[global::IKVM.Attributes.Implements(new string[]{"com.draravan.jopt.member.unit.relation.node2node.visitor.INode2NodeVisitorRelation"})]
	[global::IKVM.Attributes.SourceFile(null)]
	public class RelativeVisitor2RelatedNodeRelation : com.draravan.jopt.member.unit.relation.node2node.AbstracNode2NodeRelation, com.draravan.jopt.member.unit.relation.node2node.visitor.INode2NodeVisitorRelation, INode2NodeRelation, INodeRelation, java.io.Serializable.__Interface
	{
		private const long serialVersionUID = -8610377595405494131L;
		// The four flags are combined by the setters below; checkRelation reads all four, so each
		// flag that is set takes effect through its own rule.
		private bool needsForcedSameVisitor;
		private bool needsForcedSameRoute;
		private bool needsForcedDifferentVisitor;
		private bool needsForcedDifferentRoute;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private double getCostCaseDifferentVisitorButSameRequired(com.draravan.jopt.assessment.costadjustment.CostAdjuster a, com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider b)
		{
			// Fixed cost of 6666.666666666667 times the relationship weight, passed through the
			// cost adjuster with 1; it does not depend on the nodes, and the opposite-case method
			// below computes the same value.
			return a.getAdjustedCost(6666.666666666667 * (double)b.getPropertyProviderHelper().getjOptWeightRelationships(), 1);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private double getCostCaseSameVisitorButDifferentRequired(com.draravan.jopt.assessment.costadjustment.CostAdjuster a, com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider b)
		{
			return a.getAdjustedCost(6666.666666666667 * (double)b.getPropertyProviderHelper().getjOptWeightRelationships(), 1);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void invokeViolatingCasesForVisitors(com.draravan.jopt.member.bucket.entity.IEntity a, com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem b, com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem c, com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider d, double e)
		{
			// Counts one job constraint violation and one relationship violation, stores e as this
			// relation's cost and adds e to the entity's relationship total; checkRelation calls
			// it at most once per check because later rules require num2 to be 0.
			a.getEntityCostAndViolationController().setNumJobConstraintViolations(a.getEntityCostAndViolationController().getNumJobConstraintViolations() + 1);
			a.getEntityCostAndViolationController().setNumViolationsRelationships(a.getEntityCostAndViolationController().getNumViolationsRelationships() + 1);
			a.getRelationshipController().putRelation2CostItem(this, com.draravan.jopt.member.bucket.entity.controller.relationship.RelationCost.FromCost(e));
			a.getRelationshipController().addRelationShipCost(e);
			IOptimizationElement.OptimizationElementFlavour flavour = ((com.draravan.jopt.member.unit.node.INode)((com.draravan.jopt.member.unit.node.INode) b.getElement())).getFlavour();
			// b is the master item and c the related item; mismatch statistics are raised only for
			// event or geo master nodes under a global auto filter, and for c only when related
			// nodes are filtered and c is not null.
			if (flavour == IOptimizationElement.OptimizationElementFlavour.EventNodeFlavourValue || ((com.draravan.jopt.member.unit.node.INode)((com.draravan.jopt.member.unit.node.INode) b.getElement())).getFlavour() == IOptimizationElement.OptimizationElementFlavour.GeoNodeFlavourValue)
			{
				if (d.getPropertyProviderHelper().isGlobalAutoFilterNecessary())
				{
					((com.draravan.jopt.member.unit.node.INode)((com.draravan.jopt.member.unit.node.INode)((com.draravan.jopt.member.unit.node.INode) b.getElement()))).getAutoFilterViolationCollector().increaseRelationMismatchViolation();
					if (this.isFilterRelatedNodes() && c != null)
					{
						((com.draravan.jopt.member.unit.node.INode)((com.draravan.jopt.member.unit.node.INode)((com.draravan.jopt.member.unit.node.INode) c.getElement()))).getAutoFilterViolationCollector().increaseRelationMismatchViolation();
					}
				}
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public RelativeVisitor2RelatedNodeRelation() : base()
		{
			// A new relation requires different visitors until a setter changes the rule.
			this.needsForcedSameVisitor = false;
			this.needsForcedSameRoute = false;
			this.needsForcedDifferentVisitor = true;
			this.needsForcedDifferentRoute = false;
		}
		
		// Each setter overwrites all four flags, so calling one drops whatever an earlier setter
		// chose.
		public virtual void setIsForcedDifferentVisitor()
		{
			this.needsForcedDifferentVisitor = true;
			this.needsForcedDifferentRoute = false;
			this.needsForcedSameVisitor = false;
			this.needsForcedSameRoute = false;
		}
		
		// Rule 1 then rejects a different visitor and rule 4 rejects the same visitor on the same
		// working-hours index, leaving the same visitor on another index as the only passing case.
		public virtual void setIsForcedSameVisitorForcedDifferentRoute()
		{
			this.needsForcedDifferentVisitor = false;
			this.needsForcedDifferentRoute = true;
			this.needsForcedSameVisitor = true;
			this.needsForcedSameRoute = false;
		}
		
		// Passing true forbids the same visitor with the same working-hours index, so the same
		// visitor on another working-hours index and two different visitors satisfy it. Passing
		// false switches the rule off.
		public virtual void setIsForcedDifferentRoute(bool forcedDifferentRoute)
		{
			int num = forcedDifferentRoute ? 1 : 0;
			this.needsForcedDifferentVisitor = false;
			this.needsForcedDifferentRoute = num != 0;
			this.needsForcedSameVisitor = false;
			this.needsForcedSameRoute = false;
		}
		
		public virtual void setIsForcedSameVisitor()
		{
			this.needsForcedDifferentVisitor = false;
			this.needsForcedDifferentRoute = false;
			this.needsForcedSameVisitor = true;
			this.needsForcedSameRoute = false;
		}
		
		// Sets the same-visitor flag as well, so a different visitor is caught by the same-visitor
		// rule and only a same-visitor, different-index pair reaches the same-route rule.
		public virtual void setIsForcedSameRoute()
		{
			this.needsForcedDifferentVisitor = false;
			this.needsForcedDifferentRoute = false;
			this.needsForcedSameVisitor = true;
			this.needsForcedSameRoute = true;
		}
		
		public virtual bool isForcedSameVisitor()
		{
			return needsForcedSameVisitor;
		}
		
		public virtual bool isForcedDifferentVisitor()
		{
			return needsForcedDifferentVisitor;
		}
		
		public virtual bool isForcedSameRoute()
		{
			return needsForcedSameRoute;
		}
		
		public virtual bool isForcedDifferentRoute()
		{
			return needsForcedDifferentRoute;
		}

		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/assessment/costadjustment/CostAdjuster;Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;Z)Lcom/draravan/jopt/assessment/costassessorrestriction/restrictionresult/IEntityRestrictionResult;")]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult checkRelation(com.draravan.jopt.member.bucket.entity.IEntity ie, com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, com.draravan.jopt.assessment.costadjustment.CostAdjuster a, com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem ilredi, java.util.List l, bool b)
		{
			int num = b ? 1 : 0;
			int num2 = 0;
			java.util.ArrayList arrayList = new java.util.ArrayList();
			// Only the first element of l is compared against ilredi, the master's item; l must
			// not be empty.
			com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem logicRouteElementDetailItem = (com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem) ((java.util.List) l).get(0);
			string visitorId = logicRouteElementDetailItem.getVisitorId();
			string visitorId2 = ilredi.getVisitorId();
			// num3 marks different visitor ids and num4 different working-hours indexes; e.g.
			// visitor A on index 0 and visitor A on index 1 give num3 = 0 and num4 = 1.
			int num3 = (!java.lang.String.instancehelper_equals(visitorId2, visitorId)) ? 1 : 0;
			int num4 = (logicRouteElementDetailItem.getChosenWorkingHoursIndex() != ilredi.getChosenWorkingHoursIndex()) ? 1 : 0;
			// Rule 1: a different visitor breaks a required same visitor; num2 then blocks every
			// later rule, so a pair is charged once.
			if (num3 != 0 && needsForcedSameVisitor)
			{
				num2 = 1;
				double cost = getCostCaseDifferentVisitorButSameRequired(a, ipp);
				invokeViolatingCasesForVisitors(ie, ilredi, logicRouteElementDetailItem, ipp, cost);
				if (num != 0)
				{
					// The violation names the master node first and then all related nodes; each
					// later rule builds its own the same way from a different ViolationFactory
					// template.
					com.draravan.jopt.member.unit.violation.IViolation iViolation = com.draravan.jopt.member.unit.violation.ViolationFactory.VisitorDifferentButSameRequired.copy();
					java.util.ArrayList arrayList2 = new java.util.ArrayList(2);
					((java.util.List) arrayList2).add(getMasterNode());
					((java.util.List) arrayList2).addAll((java.util.Collection) getRelatedNodes());
					iViolation.setViolationActors((java.util.List) arrayList2);
					((java.util.List) arrayList).add(iViolation);
				}
			}
			// Rule 2: the same visitor on another working-hours index breaks a required same
			// route; it uses the different-visitor cost, which equals the other cost.
			if (num2 == 0 && num3 == 0 && needsForcedSameRoute && num4 != 0)
			{
				num2 = 1;
				double cost = getCostCaseDifferentVisitorButSameRequired(a, ipp);
				invokeViolatingCasesForVisitors(ie, ilredi, logicRouteElementDetailItem, ipp, cost);
				if (num != 0)
				{
					com.draravan.jopt.member.unit.violation.IViolation iViolation = com.draravan.jopt.member.unit.violation.ViolationFactory.RouteDifferentButSameRequired.copy();
					java.util.ArrayList arrayList2 = new java.util.ArrayList(2);
					((java.util.List) arrayList2).add(getMasterNode());
					((java.util.List) arrayList2).addAll((java.util.Collection) getRelatedNodes());
					iViolation.setViolationActors((java.util.List) arrayList2);
					((java.util.List) arrayList).add(iViolation);
				}
			}
			// Rule 3: the same visitor breaks a required different visitor, whatever the
			// working-hours indexes.
			if (num2 == 0 && num3 == 0 && needsForcedDifferentVisitor)
			{
				num2 = 1;
				double cost = getCostCaseSameVisitorButDifferentRequired(a, ipp);
				invokeViolatingCasesForVisitors(ie, ilredi, logicRouteElementDetailItem, ipp, cost);
				if (num != 0)
				{
					com.draravan.jopt.member.unit.violation.IViolation iViolation = com.draravan.jopt.member.unit.violation.ViolationFactory.VisitorSameButDifferentRequired.copy();
					java.util.ArrayList arrayList2 = new java.util.ArrayList(2);
					((java.util.List) arrayList2).add(getMasterNode());
					((java.util.List) arrayList2).addAll((java.util.Collection) getRelatedNodes());
					iViolation.setViolationActors((java.util.List) arrayList2);
					((java.util.List) arrayList).add(iViolation);
				}
			}
			// Rule 4: the same visitor on the same working-hours index breaks a required different
			// route, e.g. A on index 0 against A on index 0.
			if (num2 == 0 && needsForcedDifferentRoute && num4 == 0 && num3 == 0)
			{
				num2 = 1;
				double cost = getCostCaseSameVisitorButDifferentRequired(a, ipp);
				invokeViolatingCasesForVisitors(ie, ilredi, logicRouteElementDetailItem, ipp, cost);
				if (num != 0)
				{
					com.draravan.jopt.member.unit.violation.IViolation iViolation = com.draravan.jopt.member.unit.violation.ViolationFactory.RouteSameButDifferentRequired.copy();
					java.util.ArrayList arrayList2 = new java.util.ArrayList(2);
					((java.util.List) arrayList2).add(getMasterNode());
					((java.util.List) arrayList2).addAll((java.util.Collection) getRelatedNodes());
					iViolation.setViolationActors((java.util.List) arrayList2);
					((java.util.List) arrayList).add(iViolation);
				}
			}
			// With no rule broken the auto-filter statistics record a match, without the event or
			// geo flavour check that invokeViolatingCasesForVisitors applies to mismatches.
			if (num2 == 0 && ipp.getPropertyProviderHelper().isGlobalAutoFilterNecessary())
			{
				((com.draravan.jopt.member.unit.node.INode)((com.draravan.jopt.member.unit.node.INode)((com.draravan.jopt.member.unit.node.INode) ilredi.getElement()))).getAutoFilterViolationCollector().increaseRelationMismatchNoViolation();
				if (isFilterRelatedNodes() && logicRouteElementDetailItem != null)
				{
					((com.draravan.jopt.member.unit.node.INode)((com.draravan.jopt.member.unit.node.INode)((com.draravan.jopt.member.unit.node.INode) logicRouteElementDetailItem.getElement()))).getAutoFilterViolationCollector().increaseRelationMismatchNoViolation();
				}
			}
			if (num2 == 0)
			{
				ie.getRelationshipController().putRelation2CostItem(this, com.draravan.jopt.member.bucket.entity.controller.relationship.RelationCost.Zero());
			}
			// Violations gathered above are attached only when b is set; cost and counters were
			// updated either way.
			com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.EntityRestrictionResult entityRestrictionResult = new com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.EntityRestrictionResult();
			if (num != 0)
			{
				((com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult) entityRestrictionResult).addViolations((java.util.List) arrayList);
			}
			return (com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult) entityRestrictionResult;
		}
		
		public override bool needsFullJobLevelEvaluation()
		{
			return true;
		}
	}
}
