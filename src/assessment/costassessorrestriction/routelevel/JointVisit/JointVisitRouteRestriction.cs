/*
 * Adds a route-cluster score for joint visits to a route's cost. invokeRestriction asks the
 * route's cluster controller for a score under this instance's property provider. It adds the
 * score to both the route's total cost and its miscellaneous cost. The returned result has no
 * violations added, so this restriction only shifts cost.
 */
using System;
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.route;
using IKVM.Attributes;
using java.lang;
using java.util;

namespace com.draravan.jopt.assessment.costassessorrestriction.routelevel.JointVisit
{
	public class JointVisitRouteRestriction : java.lang.Object, IEntityCostAssessorRouteRestriction, IEntityCostAssessorRestriction
	{
		private IPropertyProvider propertyProvider;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public JointVisitRouteRestriction(IPropertyProvider ipp)
		{
			this.SetPropertyProvider(ipp);
		}

		public virtual IPropertyProvider GetPropertyProvider()
		{
			return propertyProvider;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SetPropertyProvider(IPropertyProvider ipp)
		{
			// A null provider is replaced by a DefaultPropertyProvider, so Score always receives a
			// provider.
			if (ipp == null)
			{
				propertyProvider = new DefaultPropertyProvider();
			}
			else
			{
				propertyProvider = ipp;
			}
		}

		[Signature("(Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;Lcom/draravan/jopt/" +
		           "member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/assessment/costassessor/IEn" +
		           "tityCostAssessor;Z)Lcom/draravan/jopt/assessment/costassessorrestriction/restricti" +
		           "onresult/IEntityRestrictionResult;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IEntityRestrictionResult invokeRestriction(Optional o, ILogicEntityRoute iler, IEntityCostAssessor ieca, bool b)
		{
			// No scheduled check is made here, so the score is applied to every route passed in.
			double num = (double) iler.getRouteClusterController().Score(this.GetPropertyProvider());
			iler.getRouteCostAndViolationController().addCost(num);
			// The misc cost is read and increased rather than set, so repeated calls accumulate.
			iler.getRouteCostAndViolationController().setCostMisc(iler.getRouteCostAndViolationController().getCostMisc() + num);
			return new EntityRestrictionResult();
		}

		public virtual void updateRoute(ILogicEntityRoute iler)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static double ComputeJointVisitBonus(int num, IPropertyProvider ipp)
		{
			double num2 = (double) (num * 10.0 * ipp.getPropertyProviderHelper().getJointVisitDurationRouteTimeBonusFactor());
			return -num2;
		}
	}
}
