/*
 * Scores how far the related node's time lies from the master node's time against an allowed
 * window of minimalDeviationSeconds to maximalDeviationSeconds. checkRelation takes the first
 * related route item and the master item, optionally shifts each back to its start through the
 * base-class flags, and converts the millisecond difference to seconds. A difference outside the
 * window by more than 2 seconds adds a cost that grows with the overshoot, updates the entity's
 * violation counters and auto-filter statistics and, when asked, returns a violation; otherwise a
 * zero cost is recorded. toString and its nested function only format node ids.
 */
using System;
namespace com.draravan.jopt.member.unit.relation.node2node.tempus
{
	[global::System.Serializable]
	[global::IKVM.Attributes.SourceFile(null)]
	public class RelativeTimeWindow2RelatedNodeRelation : com.draravan.jopt.member.unit.relation.node2node.tempus.AbstractNode2NodeTempusRelation
	{
		private const long serialVersionUID = -3629160074887712161L;
		/// <summary>
		/// Lower bound, in seconds, for the related time minus the master time; a negative value
		/// lets the related node come before the master.
		/// </summary>
		private long minimalDeviationSeconds;
		private long maximalDeviationSeconds;
		protected internal const int FIXED_PENALTY_MULTIPILCATOR = 10;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public RelativeTimeWindow2RelatedNodeRelation(long minDeviationSeconds, long maxDeviationSeconds)
			: base()
		{
			this.minimalDeviationSeconds = -9223372036854775807L;
			this.maximalDeviationSeconds = long.MaxValue;
			// The arguments replace the defaults without a check; if min exceeds max every
			// difference falls into one of the two violation branches, e.g. min 10 and max 0
			// reject both 5 and 20.
			this.minimalDeviationSeconds = minDeviationSeconds;
			this.maximalDeviationSeconds = maxDeviationSeconds;
		}
		
		[global::IKVM.Attributes.HideFromJava]
		protected RelativeTimeWindow2RelatedNodeRelation(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
		
		private static double exp(double x)
		{
			// Builds a double by writing a linear function of x into the upper 32 bits of its IEEE
			// 754 pattern and leaving the lower 32 bits zero, so the result moves in coarse steps;
			// for x = 0 the upper word 1072632447 gives about 0.97.
			long bits = (long) (1.512775E+06 * x + 1072632447.0) << 32;
			return BitConverter.Int64BitsToDouble(bits);
		}
		
		/// <summary>
		/// Only Duration.getSeconds is kept, so fractional seconds are dropped, e.g. 90.9 s becomes
		/// 90, and a negative fraction rounds toward negative infinity as java.time defines it.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public RelativeTimeWindow2RelatedNodeRelation(global::java.time.Duration d1, global::java.time.Duration d2)
			: this(d1.getSeconds(), d2.getSeconds())
		{
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::java.time.Duration getMinTimeDeviation()
		{
			// Rebuilt from the stored whole seconds, so a fraction passed to the Duration
			// constructor is not returned.
			return global::java.time.Duration.ofSeconds(minimalDeviationSeconds);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::java.time.Duration getMaxTimeDeviation()
		{
			return global::java.time.Duration.ofSeconds(maximalDeviationSeconds);
		}
		
		public virtual long getMinTimeDeviationSeconds()
		{
			return minimalDeviationSeconds;
		}
		
		public virtual long getMaxTimeDeviationSeconds()
		{
			return maximalDeviationSeconds;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/assessment/costadjustment/CostAdjuster;Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;Z)Lcom/draravan/jopt/assessment/costassessorrestriction/restrictionresult/IEntityRestrictionResult;")]
		public override com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult checkRelation(com.draravan.jopt.member.bucket.entity.IEntity ie, com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, com.draravan.jopt.assessment.costadjustment.CostAdjuster a, com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem ilredi, java.util.List l, bool b)
		{
			// b asks for violation objects to be built; cost and counters are updated whatever its
			// value.
			int num = b ? 1 : 0;
			java.util.ArrayList arrayList = new java.util.ArrayList();
			// num2 becomes 1 once either bound is broken and gates the no-violation statistics and
			// the zero cost at the end.
			int num2 = 0;
			// Only the first element of l is read, taken as the related node's route item while
			// ilredi is the master's; l must hold at least one item.
			com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem logicRouteElementDetailItem = (com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem) ((java.util.List) l).get(0);
			long departureTime = logicRouteElementDetailItem.getDepartureTime();
			long departureTime2 = ilredi.getDepartureTime();
			// Departure times are in milliseconds; subtracting the duration moves a side from its
			// departure back to the start of its work when its flag asks for the start.
			if (isRelatedNodeWorkingStart())
			{
				departureTime -= logicRouteElementDetailItem.getDurationTime();
			}
			if (isMasterNodeWorkingStart())
			{
				departureTime2 -= ilredi.getDurationTime();
			}
			// Positive when the related time is later than the master time; the division truncates
			// toward zero, e.g. -1999 ms becomes -1 s.
			long num3 = departureTime - departureTime2;
			long num4 = num3 / (long) 1000;
			// Example with window -600 to 600: a related start 900 s before the master gives num4
			// = -900, so this branch runs with num6 = 300.
			if (num4 < minimalDeviationSeconds)
			{
				num2 = 1;
				int num5 = (java.lang.String.instancehelper_equals(logicRouteElementDetailItem.getVisitorId(), ilredi.getVisitorId()) && logicRouteElementDetailItem.getChosenWorkingHoursIndex() == ilredi.getChosenWorkingHoursIndex()) ? 1 : 0;
				long num6 = global::java.lang.Math.abs(minimalDeviationSeconds - num4);
				// Overshoots of up to 2 seconds count as met: a zero cost is stored and an empty
				// result returned at once, skipping the counters, the no-violation statistics and
				// any violation object even when b is set.
				if (num6 <= (long) 2)
				{
					ie.getRelationshipController().putRelation2CostItem(this, com.draravan.jopt.member.bucket.entity.controller.relationship.RelationCost.Zero());
					return new com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.EntityRestrictionResult();
				}
				long num7 = (long) 0;
				// Idle time of both items, in seconds, is added to the overshoot only when both
				// lie on the same visitor and working-hours index and both flags are equal, both
				// true here or both false in the next check.
				if (isRelatedNodeWorkingStart() && isMasterNodeWorkingStart() && num5 != 0)
				{
					num7 = ilredi.getIdleTime() / (long) 1000 + logicRouteElementDetailItem.getIdleTime() / (long) 1000;
				}
				if (!isRelatedNodeWorkingStart() && !isMasterNodeWorkingStart() && num5 != 0)
				{
					num7 = ilredi.getIdleTime() / (long) 1000 + logicRouteElementDetailItem.getIdleTime() / (long) 1000;
				}
				double num8 = (double) ((double) num6 + (double) num7);
				// The base cost is num8 in minutes times 10 times the relationship weight, passed
				// through the cost adjuster; e.g. num8 = 600 s and weight 1 give 100 before
				// adjustment.
				double num9 = (double) a.getAdjustedCost(num8 / (double) 60 * (double) 10 * (double) ipp.getPropertyProviderHelper().getjOptWeightRelationships(), 1);
				// The factor grows with num8 but is held at no less than 0.5; for num8 = 600 the
				// helper gives about 1.02, so 0.02 is raised to 0.5, and the floor holds until
				// num8 reaches roughly 4300 s.
				double num10 = (double) (exp(9E-05 * num8) - 1);
				if (num10 < 0.5)
				{
					num10 = 0.5;
				}
				num9 *= num10;
				// The entity's job constraint and relationship violation counters each rise by one
				// per broken bound, and the cost is both stored for this relation and added to the
				// entity's relationship total.
				ie.getEntityCostAndViolationController().setNumJobConstraintViolations(ie.getEntityCostAndViolationController().getNumJobConstraintViolations() + 1);
				ie.getEntityCostAndViolationController().setNumViolationsRelationships(ie.getEntityCostAndViolationController().getNumViolationsRelationships() + 1);
				ie.getRelationshipController().putRelation2CostItem(this, com.draravan.jopt.member.bucket.entity.controller.relationship.RelationCost.FromCost(num9));
				ie.getRelationshipController().addRelationShipCost(num9);
				IOptimizationElement.OptimizationElementFlavour flavour = ((com.draravan.jopt.member.unit.node.INode)((com.draravan.jopt.member.unit.node.INode) ilredi.getElement())).getFlavour();
				// Auto-filter statistics are touched only for event or geo master nodes and only
				// when the property helper reports a global auto filter; the related node is
				// counted too when this relation filters related nodes.
				if (flavour == IOptimizationElement.OptimizationElementFlavour.EventNodeFlavourValue || ((com.draravan.jopt.member.unit.node.INode)((com.draravan.jopt.member.unit.node.INode) ilredi.getElement())).getFlavour() == IOptimizationElement.OptimizationElementFlavour.GeoNodeFlavourValue)
				{
					com.draravan.jopt.member.unit.node.INode iNode = (com.draravan.jopt.member.unit.node.INode) ilredi.getElement();
					if (ipp.getPropertyProviderHelper().isGlobalAutoFilterNecessary())
					{
						((com.draravan.jopt.member.unit.node.INode)((com.draravan.jopt.member.unit.node.INode) iNode)).getAutoFilterViolationCollector().increaseRelationMismatchViolation();
						if (isFilterRelatedNodes())
						{
							((com.draravan.jopt.member.unit.node.INode)((com.draravan.jopt.member.unit.node.INode)((com.draravan.jopt.member.unit.node.INode) logicRouteElementDetailItem.getElement()))).getAutoFilterViolationCollector().increaseRelationMismatchViolation();
						}
					}
				}
				if (num != 0)
				{
					// The violation lists the master node followed by all related nodes and
					// reports the overshoot num6 in minutes, without the idle time added to the
					// cost, e.g. 300 s shows as 5.0.
					com.draravan.jopt.member.unit.violation.IViolation iViolation = com.draravan.jopt.member.unit.violation.ViolationFactory.RelativeTimeWindowDeviation.copy();
					java.util.ArrayList arrayList2 = new java.util.ArrayList(2);
					((java.util.List) arrayList2).add(getMasterNode());
					((java.util.List) arrayList2).addAll((java.util.Collection) getRelatedNodes());
					iViolation.setViolationActors((java.util.List) arrayList2);
					iViolation.setValue("Penalty Time deviation [min]: " + java.lang.String.valueOf(num6 / (double) 60), java.lang.String.valueOf(num6 / (double) 60));
					((java.util.List) arrayList).add(iViolation);
				}
			}
			else if (num4 > maximalDeviationSeconds)
			{
				num2 = 1;
				// Mirrors the lower-bound branch for a related time later than allowed; e.g.
				// window -600 to 600 and num4 = 750 give num6 = 150.
				long num6 = global::java.lang.Math.abs(num4 - maximalDeviationSeconds);
				if (num6 <= (long) 2)
				{
					ie.getRelationshipController().putRelation2CostItem(this, com.draravan.jopt.member.bucket.entity.controller.relationship.RelationCost.Zero());
					return new com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.EntityRestrictionResult();
				}
				long num7 = (long) 0;
				int num5 = (java.lang.String.instancehelper_equals(logicRouteElementDetailItem.getVisitorId(), ilredi.getVisitorId()) && logicRouteElementDetailItem.getChosenWorkingHoursIndex() == ilredi.getChosenWorkingHoursIndex()) ? 1 : 0;
				// Unlike the lower-bound branch, idle time is added here only when both flags are
				// true.
				if (isRelatedNodeWorkingStart() && isMasterNodeWorkingStart() && num5 != 0)
				{
					num7 = ilredi.getIdleTime() / (long) 1000 + logicRouteElementDetailItem.getIdleTime() / (long) 1000;
				}
				double num8 = (double) ((double) num6 + (double) num7);
				double num9 = (double) a.getAdjustedCost(num8 / (double) 60 * (double) 10 * (double) ipp.getPropertyProviderHelper().getjOptWeightRelationships(), 1);
				double num10 = (double) (exp(9E-05 * num8) - 1);
				if (num10 < 0.5)
				{
					num10 = 0.5;
				}
				num9 *= num10;
				ie.getEntityCostAndViolationController().setNumJobConstraintViolations(ie.getEntityCostAndViolationController().getNumJobConstraintViolations() + 1);
				ie.getEntityCostAndViolationController().setNumViolationsRelationships(ie.getEntityCostAndViolationController().getNumViolationsRelationships() + 1);
				ie.getRelationshipController().putRelation2CostItem(this, com.draravan.jopt.member.bucket.entity.controller.relationship.RelationCost.FromCost(num9));
				ie.getRelationshipController().addRelationShipCost(num9);
				IOptimizationElement.OptimizationElementFlavour flavour = ((com.draravan.jopt.member.unit.node.INode)((com.draravan.jopt.member.unit.node.INode) ilredi.getElement())).getFlavour();
				if (flavour == IOptimizationElement.OptimizationElementFlavour.EventNodeFlavourValue || ((com.draravan.jopt.member.unit.node.INode)((com.draravan.jopt.member.unit.node.INode) ilredi.getElement())).getFlavour() == IOptimizationElement.OptimizationElementFlavour.GeoNodeFlavourValue)
				{
					com.draravan.jopt.member.unit.node.INode iNode = (com.draravan.jopt.member.unit.node.INode) ilredi.getElement();
					if (ipp.getPropertyProviderHelper().isGlobalAutoFilterNecessary())
					{
						((com.draravan.jopt.member.unit.node.INode)((com.draravan.jopt.member.unit.node.INode) iNode)).getAutoFilterViolationCollector().increaseRelationMismatchViolation();
						if (isFilterRelatedNodes())
						{
							((com.draravan.jopt.member.unit.node.INode)((com.draravan.jopt.member.unit.node.INode)((com.draravan.jopt.member.unit.node.INode) logicRouteElementDetailItem.getElement()))).getAutoFilterViolationCollector().increaseRelationMismatchViolation();
						}
					}
				}
				if (num != 0)
				{
					com.draravan.jopt.member.unit.violation.IViolation iViolation = com.draravan.jopt.member.unit.violation.ViolationFactory.RelativeTimeWindowDeviation.copy();
					java.util.ArrayList arrayList2 = new java.util.ArrayList(2);
					((java.util.List) arrayList2).add(getMasterNode());
					((java.util.List) arrayList2).addAll((java.util.Collection) getRelatedNodes());
					iViolation.setViolationActors((java.util.List) arrayList2);
					iViolation.setValue("Penalty Time deviation [min]: " + java.lang.String.valueOf(num6 / (double) 60), java.lang.String.valueOf(num6 / (double) 60));
					((java.util.List) arrayList).add(iViolation);
				}
			}
			// With no bound broken the nodes' auto-filter statistics record a match instead of a
			// mismatch, here without the event or geo flavour check used for mismatches.
			if (num2 == 0 && ipp.getPropertyProviderHelper().isGlobalAutoFilterNecessary())
			{
				((com.draravan.jopt.member.unit.node.INode)((com.draravan.jopt.member.unit.node.INode)((com.draravan.jopt.member.unit.node.INode) ilredi.getElement()))).getAutoFilterViolationCollector().increaseRelationMismatchNoViolation();
				if (isFilterRelatedNodes())
				{
					((com.draravan.jopt.member.unit.node.INode)((com.draravan.jopt.member.unit.node.INode)((com.draravan.jopt.member.unit.node.INode) logicRouteElementDetailItem.getElement()))).getAutoFilterViolationCollector().increaseRelationMismatchNoViolation();
				}
			}
			if (num2 == 0)
			{
				ie.getRelationshipController().putRelation2CostItem(this, com.draravan.jopt.member.bucket.entity.controller.relationship.RelationCost.Zero());
			}
			// The result is always new; violations are attached only when b is set, so with b
			// false it carries none.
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
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string toString()
		{
			// Formats as the class's simple name, " :: ", the master id, " -> " and the list of
			// related ids, with "null" standing in for a missing master or list.
			com.draravan.jopt.member.unit.node.INode masterNode = getMasterNode();
			java.util.List relatedNodes = getRelatedNodes();
			string value = "null";
			string value2 = "null";
			if (masterNode != null)
			{
				value = ((com.draravan.jopt.member.unit.node.INode) masterNode).getId();
			}
			if (relatedNodes != null)
			{
				value2 = java.lang.Object.instancehelper_toString(((java.util.Collection) relatedNodes).stream().map((java.util.function.Function) new NodeIdFunction()).collect(global::java.util.stream.Collectors.toList()));
			}
			return java.lang.Object.instancehelper_getClass(this).getSimpleName() + " :: " + value + " -> " + value2;
		}
		
		/// <summary>
		/// Maps each node to its id for the stream in toString; compose and andThen forward to the
		/// default implementations of java.util.function.Function.
		/// </summary>
		private sealed class NodeIdFunction : java.util.function.Function
		{
			internal NodeIdFunction()
			{
			}
			
			public object apply(object iNode)
			{
				return ((com.draravan.jopt.member.unit.node.INode) ((com.draravan.jopt.member.unit.node.INode) iNode)).getId();
			}
			
			public global::java.util.function.Function compose(global::java.util.function.Function _1)
			{
				return java.util.function.Function.__DefaultMethods.compose((java.util.function.Function) this, _1);
			}
			
			public global::java.util.function.Function andThen(global::java.util.function.Function _1)
			{
				return java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function) this, _1);
			}
		}
	}
}
