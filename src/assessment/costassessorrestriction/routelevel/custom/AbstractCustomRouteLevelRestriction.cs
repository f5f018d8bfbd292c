/*
 * Base class for custom route-level restrictions. It creates a cost adjuster, stores a property
 * provider (null is replaced by DefaultPropertyProvider) and supplies a do-nothing updateRoute.
 * Subclasses such as OddNodeCountRestriction must implement invokeRestriction. They reach the
 * shared state through getPropertyProvider and getCostAdjuster. The provider can only be set
 * through the constructor.
 */
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.assessment.costassessorrestriction.routelevel;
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
    [ImplementsAttribute(new string[] {
		"com.draravan.jopt.assessment.costassessorrestriction.routelevel.custom.ICustomRouteLevelRestriction"
	})]
	[SourceFileAttribute(null)]
	public abstract class AbstractCustomRouteLevelRestriction : java.lang.Object, ICustomRouteLevelRestriction
	{
		// Never assigned here; subclasses decide whether to store their result in it.
		internal IEntityRestrictionResult restrictionResult;

		internal CostAdjuster costAdjuster;

		private IPropertyProvider propertyProvider;

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void invokeProperties(IPropertyProvider b)
		{
			if (b == null)
			{
				this.propertyProvider = (IPropertyProvider)new DefaultPropertyProvider();
				return;
			}
			this.propertyProvider = b;
		}

		// Subclasses compute their charge, book it on the route's cost controller and return the
		// result.
		public abstract IEntityRestrictionResult invokeRestriction(Optional p0, ILogicEntityRoute p1, IEntityCostAssessor p2, bool p3);

		// Does nothing by default, so subclasses override it only when they must react to a route
		// change.
		public virtual void updateRoute(ILogicEntityRoute iler)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AbstractCustomRouteLevelRestriction(IPropertyProvider ipp)
		{
			this.costAdjuster = new EntityCostAdjuster();
			this.invokeProperties(ipp);
		}

		public virtual IPropertyProvider getPropertyProvider()
		{
			return this.propertyProvider;
		}

		public virtual CostAdjuster getCostAdjuster()
		{
			return this.costAdjuster;
		}
	}
}
