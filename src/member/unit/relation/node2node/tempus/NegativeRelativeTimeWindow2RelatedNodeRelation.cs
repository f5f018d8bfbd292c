/*
 * Scores a relation between a master route item and the first of its related items by the signed
 * time gap between them, measured from departure or, when flagged, working start. A gap inside the
 * configured min/max window counts as a violation, because this is the negative variant of the
 * relative window. The penalty grows with the larger distance to either window bound. The entity's
 * cost and violation counters, its relation cost map and the nodes' auto-filter collectors are
 * updated, and violations are returned only when requested.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.entity.controller.relationship;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.violation;
using IKVM.Attributes;
using java.time;
using java.util;

namespace com.draravan.jopt.member.unit.relation.node2node.tempus
{
	[Serializable]
	[SourceFile(null)]
	public class NegativeRelativeTimeWindow2RelatedNodeRelation : RelativeTimeWindow2RelatedNodeRelation
	{
		private const long serialVersionUID = 4411288605737791802L;

		/// <summary>
		/// Set to false by the public constructor; when true, each in-window case is printed to
		/// standard output.
		/// </summary>
		private bool isDebug;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public NegativeRelativeTimeWindow2RelatedNodeRelation(Duration d1, Duration d2)
			: base(d1, d2)
		{
			this.isDebug = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/assessment/costadjustment/a;Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;Z)Lcom/draravan/jopt/assessment/costassessorrestriction/restrictionresult/IEntityRestrictionResult;")]
		public override IEntityRestrictionResult checkRelation(IEntity ie, IPropertyProvider ipp, CostAdjuster a, ILogicRouteElementDetailItem ilredi, List l, bool b)
		{
			// The flag decides whether violation objects are built and added to the returned
			// result.
			int num = (b ? 1 : 0);
			ArrayList arrayList = new ArrayList();
			int num2 = 0;
			// Only the first related item is compared, so the list must not be empty.
			ILogicRouteElementDetailItem logicRouteElementDetailItem = (ILogicRouteElementDetailItem)l.get(0);
			long num3 = logicRouteElementDetailItem.getDepartureTime();
			long num4 = ilredi.getDepartureTime();
			// With the working-start flags set, the duration time is subtracted from the departure
			// time before comparing.
			if (isRelatedNodeWorkingStart())
			{
				num3 -= logicRouteElementDetailItem.getDurationTime();
			}
			if (isMasterNodeWorkingStart())
			{
				num4 -= ilredi.getDurationTime();
			}
			long num5 = num3 - num4;
			// Milliseconds to whole seconds, truncating toward zero, so -1500 ms becomes -1.
			long num6 = num5 / 1000;
			// Bounds are inclusive. With min -600, max 600 and the related item 300 s before the
			// master, num6 = -300 falls inside.
			if (num6 >= getMinTimeDeviationSeconds() && num6 <= getMaxTimeDeviationSeconds())
			{
				if (isDebug)
				{
					java.lang.System.@out.println(new java.lang.StringBuilder().append("Vio, deltatime: ").append(num6).append("\n   MASTER: ")
						.append((object)ilredi)
						.append("\n   RELATED: ")
						.append((object)logicRouteElementDetailItem)
						.toString());
				}
				num2 = 1;
				long num7 = num6 - (long)getMinTimeDeviationSeconds();
				long num8 = (long)getMaxTimeDeviationSeconds() - num6;
				// Takes the larger of the distances to the two bounds. In the example, num7 = 300
				// and num8 = 900, so num9 = 900.
				long num9 = ((num7 < num8) ? num8 : num7);
				// A distance of two seconds or less costs nothing and returns at once, skipping
				// the violation and auto-filter counters.
				if (num9 <= 2)
				{
					RelationCost item = RelationCost.Zero();
					ie.getRelationshipController().putRelation2CostItem(this, item);
					return new EntityRestrictionResult();
				}
				// Minutes times 10 times the relationship weight, passed through the adjuster: 900
				// s gives 150 × weight.
				double num10 = (double)a.getAdjustedCost((double)num9 / 60.0 * 10.0 * (double)ipp.getPropertyProviderHelper().getjOptWeightRelationships(), 1);
				ie.getEntityCostAndViolationController().setNumJobConstraintViolations(ie.getEntityCostAndViolationController().getNumJobConstraintViolations() + 1);
				ie.getEntityCostAndViolationController().setNumViolationsRelationships(ie.getEntityCostAndViolationController().getNumViolationsRelationships() + 1);
				RelationCost item2 = RelationCost.FromCost(num10);
				ie.getRelationshipController().putRelation2CostItem(this, item2);
				ie.getRelationshipController().addRelationShipCost(num10);
				// The mismatch counters are raised only for event or geo node flavours, whose
				// elements are cast to INode.
				if ((object)ilredi.getElement().getFlavour() == (object)IOptimizationElement.OptimizationElementFlavour.EventNodeFlavourValue || (object)ilredi.getElement().getFlavour() == (object)IOptimizationElement.OptimizationElementFlavour.GeoNodeFlavourValue)
				{
					if (ipp.getPropertyProviderHelper().isGlobalAutoFilterNecessary())
					{
						((INode)ilredi.getElement()).getAutoFilterViolationCollector().increaseRelationMismatchViolation();
						if (isFilterRelatedNodes())
						{
							((INode)logicRouteElementDetailItem.getElement()).getAutoFilterViolationCollector().increaseRelationMismatchViolation();
						}
					}
				}
				if (num != 0)
				{
					IViolation violation = ViolationFactory.RelativeTimeWindowRelationViolation.copy();
					// Two is only an initial capacity. The master comes first, followed by all
					// related nodes.
					ArrayList arrayList2 = new ArrayList(2);
					((List)arrayList2).add((object)getMasterNode());
					((List)arrayList2).addAll((Collection)getRelatedNodes());
					violation.setViolationActors(arrayList2);
					// Stores the penalty in minutes (15.0 in the example) as a labelled text and
					// as a plain value.
					violation.setValue(new java.lang.StringBuilder().append("Penalty Time deviation [min]: ").append((double)num9 / 60.0).toString(), java.lang.String.valueOf((double)num9 / 60.0));
					((List)arrayList).add((object)violation);
				}
			}
			else
			{
				// Outside the window the relation is recorded with zero cost.
				RelationCost item3 = RelationCost.Zero();
				ie.getRelationshipController().putRelation2CostItem(this, item3);
			}
			// num2 is still 0 only on the outside-window path. Here the element is cast to INode
			// without the flavour check.
			if (num2 == 0 && ipp.getPropertyProviderHelper().isGlobalAutoFilterNecessary())
			{
				((INode)ilredi.getElement()).getAutoFilterViolationCollector().increaseRelationMismatchNoViolation();
				if (isFilterRelatedNodes())
				{
					((INode)logicRouteElementDetailItem.getElement()).getAutoFilterViolationCollector().increaseRelationMismatchNoViolation();
				}
			}
			EntityRestrictionResult entityRestrictionResult = new EntityRestrictionResult();
			if (num != 0)
			{
				((IEntityRestrictionResult)entityRestrictionResult).addViolations(arrayList);
			}
			return entityRestrictionResult;
		}

		/// <summary>
		/// Deserialization constructor; all state is restored by the base class.
		/// </summary>
		[HideFromJava]
		protected NegativeRelativeTimeWindow2RelatedNodeRelation(SerializationInfo A_1, StreamingContext A_2)
			: base(A_1, A_2)
		{
		}
	}
}
