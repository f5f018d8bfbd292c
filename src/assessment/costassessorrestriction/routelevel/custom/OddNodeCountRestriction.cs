/*
 * Charges a flat 1000 when a route holds an even number of optimizable elements, zero included.
 * The charge goes into the route's injected-restriction cost and its total. When the boolean
 * argument is true, the result also holds a copy of the static violation template that records the
 * element count. It uses neither the cost adjuster nor the property provider it inherits.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.violation;
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using java.util;

namespace com.draravan.jopt.assessment.costassessorrestriction.routelevel.custom
{
    [SourceFileAttribute(null)]
	public class OddNodeCountRestriction : AbstractCustomRouteLevelRestriction
	{
		/// <summary>
		/// Shared template: invokeRestriction copies it before setting a value, so route data is
		/// never written into this static instance.
		/// </summary>
		internal static IViolation NotOddNumberViolation = (IViolation)new Violation("CONSTRAINTVIOLATION", "ROUTE SIZE", "NOT ODD NUMBER OF ELEMENTS", 999);

        static OddNodeCountRestriction()
        {
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public OddNodeCountRestriction(IPropertyProvider ipp)
			: base(ipp)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SignatureAttribute("(Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Z)Lcom/draravan/jopt/assessment/costassessorrestriction/restrictionresult/IEntityRestrictionResult;")]
		public override IEntityRestrictionResult invokeRestriction(Optional o, ILogicEntityRoute iler, IEntityCostAssessor ieca, bool b)
		{
			// b only controls whether a violation is built, not the cost.
			int num = b ? 1 : 0;
			EntityRestrictionResult entityRestrictionResult =
				new EntityRestrictionResult();
			
			int num2 = iler.getRouteOptimizableElements().size();
			double num3 = 0.0;
			IViolation violation = (IViolation)null;
			int num4 = num2;
			int num5 = 2;
			
			// Example: 4 elements give remainder 0 and a cost of 1000, while 5 give remainder 1
			// and no cost. An empty route counts as even.
			int num6 = num4 % num5;

			if (num6 == 0)
			{
				// The fixed amount is booked without passing through the cost adjuster.
				num3 = 1000.0;
				iler.getRouteCostAndViolationController().setCostInjectedRestriction(iler.getRouteCostAndViolationController().getCostInjectedRestriction() + num3);
			}
			
			// num3 is positive only in the even case, so a violation appears exactly when a cost
			// was charged and b is true.
			if (num != 0 && num3 > 0.0)
			{
				violation = NotOddNumberViolation.copy();
				violation.setValue(new StringBuilder().append(" Not odd number of nodes restriction. Count: ").append(num2).toString(), java.lang.String.valueOf(num2));
			}

			entityRestrictionResult.addViolation(violation);
			// Called on both paths; adds 0 for an odd count.
			iler.getRouteCostAndViolationController().addCost(num3);
			return (IEntityRestrictionResult)entityRestrictionResult;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
        public static void InitializeViolation() { }

		/// <summary>
		/// Returns the shared instance itself, not a copy, so changes made through it carry into
		/// later copies.
		/// </summary>
		public static IViolation ViolationTemplate
		{
			[HideFromJava]
			get
			{
				return NotOddNumberViolation;
			}
		}
	}
}
