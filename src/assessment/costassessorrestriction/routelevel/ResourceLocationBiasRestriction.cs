/*
 * Charges a route for the travel gap between the previous route's last geo element and this
 * route's first one, but only when both routes hold the very same resource object. The distance
 * comes from the cost assessor's node connector. It is scaled by a fixed 0.1 and three weights
 * from the property provider, passed through the cost adjuster, and added to the route's total and
 * distance costs. Several conditions each return an empty result with no cost: no previous route,
 * a non-positive bias weight, a different resource, a missing element, matching positions, or no
 * connection.
 */
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.config.types;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.nodeedge;
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using java.util;

namespace com.draravan.jopt.assessment.costassessorrestriction.routelevel
{
	[ImplementsAttribute(new string[] {
		"com.draravan.jopt.assessment.costassessorrestriction.routelevel.IEntityCostAssessorRouteRestriction"
	})]
	[SourceFileAttribute(null)]
	public class ResourceLocationBiasRestriction : java.lang.Object, IEntityCostAssessorRouteRestriction
	{
		internal IEntityRestrictionResult RestrictionResult;

		internal CostAdjuster CostAdjuster;

		private IPropertyProvider propertyProvider;

		private readonly double metersPerKilometer;

		// Private, so the provider can only be changed through SetPropertyProvider.
		private IPropertyProvider GetPropertyProvider()
		{
			return this.propertyProvider;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private double CalculateBiasCost(double l)
		{
			return l * 0.1 *
                   (double)this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightResourceLocationBias() *
                   (double)this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightTotalDistance() *
                   (double)this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightRouteDistance();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SetPropertyProvider(IPropertyProvider ipp)
		{
			// A null argument becomes DefaultPropertyProvider, so every weight lookup has a
			// provider.
			if (ipp == null)
			{
				this.propertyProvider = (IPropertyProvider)new DefaultPropertyProvider();
				return;
			}
			this.propertyProvider = ipp;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ResourceLocationBiasRestriction(IPropertyProvider ipp)
		{
			metersPerKilometer = 1000.0;
			CostAdjuster = new EntityCostAdjuster();
			this.SetPropertyProvider(ipp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SignatureAttribute("(Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Z)Lcom/draravan/jopt/assessment/costassessorrestriction/restrictionresult/IEntityRestrictionResult;")]
		public virtual IEntityRestrictionResult invokeRestriction(Optional o, ILogicEntityRoute iler, IEntityCostAssessor ieca, bool b)
		{
			// With nothing in the optional there is no earlier element to measure from.
			if (!o.isPresent())
			{
				return (IEntityRestrictionResult)new EntityRestrictionResult();
			}
			// A bias weight of zero or below turns the charge off before any route data is read.
			if ((double)this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightResourceLocationBias() <= 0.0)
			{
				return (IEntityRestrictionResult)new EntityRestrictionResult();
			}
			ILogicEntityRoute previousRoute = (ILogicEntityRoute)o.@get();
			// Resources are compared by reference, not with equals, so only the same resource
			// instance counts as a continuation.
			if (!object.ReferenceEquals(previousRoute.getCurrentVisitingResource(), iler.getCurrentVisitingResource()))
			{
				return (IEntityRestrictionResult)new EntityRestrictionResult();
			}
			IOptimizationElement lastGeoElementWithinRoute = previousRoute.getLastGeoElementWithinRoute();
			IOptimizationElement firstGeoElementWithinRoute = iler.getFirstGeoElementWithinRoute();
			// Either route may have no geo element, for example when it is empty of located
			// elements; then there is no gap to price.
			if (lastGeoElementWithinRoute == null || firstGeoElementWithinRoute == null)
			{
				return (IEntityRestrictionResult)new EntityRestrictionResult();
			}
			Position position = lastGeoElementWithinRoute.getPosition();
			Position position2 = firstGeoElementWithinRoute.getPosition();
			// When both positions exist and match exactly, the gap is zero and the connector is
			// not queried. If either position is null, the lookup still runs.
			if (position != null && position2 != null &&
                position.exactMatchesOtherPosition(position2))
			{
				return (IEntityRestrictionResult)new EntityRestrictionResult();
			}
			// The connector is asked with this route as context; a null connection means no known
			// distance, so nothing is charged.
			INodeConnectorItem nodeConnection = ieca.getNodeConnector().getNodeConnection(lastGeoElementWithinRoute, firstGeoElementWithinRoute, iler);
			if (nodeConnection == null)
			{
				return (IEntityRestrictionResult)new EntityRestrictionResult();
			}
			double distanceMeter = nodeConnection.getDistanceMeter();
			double num = 0.0;
			num += this.CalculateBiasCost(distanceMeter);
			// Category code 2 is also the code RouteDistanceRestriction passes. The adjusted value
			// is what gets booked.
			num = this.CostAdjuster.getAdjustedCost(iler, num, 2);
			EntityRestrictionResult entityRestrictionResult =
				new EntityRestrictionResult();

			iler.getRouteCostAndViolationController().addCost(num);
			iler.getRouteCostAndViolationController()
                .setCostDistance(iler.getRouteCostAndViolationController()
                                     .getCostDistance() +
                                 num);
            
            // Set only on the charging path; the early returns leave the previous value.
            this.RestrictionResult = entityRestrictionResult;
            return this.RestrictionResult;
		}

		public virtual void updateRoute(
          ILogicEntityRoute iler)
		{
		}
	}
}
