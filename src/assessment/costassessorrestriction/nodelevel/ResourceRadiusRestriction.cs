/*
 * Checks a route's first or last node against the visiting resource's driving distance and driving
 * time limits for that position. The entry point uses the position flags and geolocation to decide
 * which limits apply and which two elements bound the leg. It converts the limits to metres and
 * milliseconds and passes everything to ResourceLocationConstraint.assessMaxRadius, together with
 * the cost adjuster, cost assessor and property provider. It returns null whenever no check
 * applies.
 */
using System.Runtime.CompilerServices;
using java.time;
using java.util;
using javax.measure;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.condition.resource;
using com.draravan.jopt.member.unit.node;
using tec.units.ri.unit;
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using IKVM.Attributes;

namespace com.draravan.jopt.assessment.costassessorrestriction.nodelevel
{
    [SourceFile(null)]
    [Implements(new string[] { "com.draravan.jopt.assessment.costassessorrestriction.nodelevel.IEntityCostAssesorNodeRestriction" })]
    public class ResourceRadiusRestriction : java.lang.Object, IEntityCostAssesorNodeRestriction, IEntityCostAssessorRestriction
    {
        internal CostAdjuster costAdjuster;
        private IPropertyProvider propertyProvider;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResourceRadiusRestriction(IPropertyProvider ipp)
        {
            this.costAdjuster = new EntityCostAdjuster();
            this.SetPropertyProvider(ipp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetPropertyProvider(IPropertyProvider ipp)
        {
            if (ipp == null)
                this.propertyProvider = new DefaultPropertyProvider();
            else
                this.propertyProvider = ipp;
        }

        public virtual IPropertyProvider GetPropertyProvider() => this.propertyProvider;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IEntityRestrictionResult invokeRestriction(
            IEntity ie,
            ILogicEntityRoute iler,
            INode @in,
            global::com.draravan.jopt.member.unit.IOptimizationElement ioe1,
            global::com.draravan.jopt.member.unit.IOptimizationElement ioe2,
            EvaluatedNodeDataHolder endh,
            IEntityCostAssessor ieca,
            bool b)
        {
            bool isFirstNode = endh.isFirstNode();
            bool isLastNode = endh.isLastNode();
            bool lastNodeWithoutLocation = false;
            // A first node without a real geolocation is not checked at all.
            if (isFirstNode && !((IOptimizationElement) @in).hasRealGeoLocation())
                return null;
            // A node with a real location that is neither first nor last is treated as first when
            // ioe1 is the route start and ioe2 has no real location.
            if (!isFirstNode && !isLastNode && ((IOptimizationElement) @in).hasRealGeoLocation() && ioe1 == iler.getRouteStart() && !ioe2.hasRealGeoLocation())
                isFirstNode = true;
            // A last node without a real location is still checked, but the leg is then measured
            // from ioe1 instead of from the node.
            if (isLastNode && !((IOptimizationElement) @in).hasRealGeoLocation())
                lastNodeWithoutLocation = true;
            Optional maxDistance = Optional.empty();
            Optional maxTime = Optional.empty();
            bool checkFirstNode = false;
            // The last node reads the last-node limits from the resource. The first-node
            // branch below runs only when neither limit is present.
            if (isLastNode)
            {
                maxDistance = iler.getCurrentVisitingResource().getMaxDrivingDistanceLastNode();
                maxTime = iler.getCurrentVisitingResource().getMaxDrivingTimeLastNode();
            }
            if (isFirstNode && !maxDistance.isPresent() && !maxTime.isPresent())
            {
                maxDistance = iler.getCurrentVisitingResource().getMaxDrivingDistanceFirstNode();
                maxTime = iler.getCurrentVisitingResource().getMaxDrivingTimeFirstNode();
                checkFirstNode = true;
            }
            // Returns null, not an empty result, when the chosen position has no limit, and also
            // for middle nodes that were not promoted to first.
            if (!maxDistance.isPresent() && !maxTime.isPresent())
                return null;
            // -1 marks an absent limit, so assessMaxRadius may receive one or both limits. For
            // example, only a 30-minute time limit gives distance -1 and time 1800000.
            double assigningDistance = -1.0;
            long assigningTime = -1L;
            if (maxDistance.isPresent())
                assigningDistance = ((Quantity) maxDistance.get()).to(Units.METRE).getValue().doubleValue();
            if (maxTime.isPresent())
                assigningTime = ((Duration) maxTime.get()).toMillis();
            string distanceMessage;
            string timeMessage;
            IOptimizationElement origin;
            IOptimizationElement destination;
            // The first-node check measures from the route start to the node; the last-node check
            // measures from the node, or from ioe1, to the route termination. checkFirstNode stays
            // false when last-node limits applied, even if the node is also first.
            if (checkFirstNode)
            {
                distanceMessage = " Resource Distance Radius (First Node) exceeded [km]: ";
                timeMessage = " Resource Driving Time Radius (First Node) exceeded [min]: ";
                origin = (IOptimizationElement) iler.getRouteStart();
                destination = (IOptimizationElement) @in;
            }
            else
            {
                distanceMessage = " Resource Distance Radius (Last Node) exceeded [km]: ";
                timeMessage = " Resource Driving Time Radius (Last Node) exceeded [min]: ";
                origin = lastNodeWithoutLocation ? ioe1 : (IOptimizationElement) @in;
                destination = (IOptimizationElement) iler.getRouteTermination();
            }
            // Destination is passed before origin in this call.
            return ResourceLocationConstraint.assessMaxRadius(iler, destination, origin, assigningDistance, distanceMessage, assigningTime, timeMessage, this.costAdjuster, ieca, this.propertyProvider, b);
        }
    }
}
