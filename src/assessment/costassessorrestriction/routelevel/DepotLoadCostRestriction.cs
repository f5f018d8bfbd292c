/*
 * Charges a route for the load still held in its current depot resource. Each load capacity of the
 * depot adds its current load times the depot's per-load factor. The sum goes through the cost
 * adjuster and is added to both the route's total cost and its capacity cost. invokeRestriction
 * drives the work: getCostCapacity streams the depot items through DepotLoadMapper and
 * DoubleUnboxer. Nothing is added to the returned result.
 */
using IKVM.Attributes;
using IKVM.Runtime;

using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.shared;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.pnd.capacity;
using com.draravan.jopt.member.unit.pnd.depot.resource;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.member.unit.violation;

using java.lang;
using java.time;
using java.util;

namespace com.draravan.jopt.assessment.costassessorrestriction.routelevel
{
    public class DepotLoadCostRestriction
        : Object, IEntityCostAssessorRouteRestriction
    {
        internal IEntityRestrictionResult LastResult;
        internal CostAdjuster CostAdjuster;
        private IPropertyProvider propertyProvider;

        public DepotLoadCostRestriction(
            com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp)
        {
            CostAdjuster = new EntityCostAdjuster();
            SetPropertyProvider(ipp);
        }

        /// <summary>
        /// A null provider is replaced by a DefaultPropertyProvider, so later property lookups
        /// always have an object to call.
        /// </summary>
        public virtual void SetPropertyProvider(com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp)
        {
            if (ipp == null) { propertyProvider = new DefaultPropertyProvider(); } else { propertyProvider = ipp; }
        }

        /// <summary>
        /// Sums over every item of the depot. For example, loads 10 and 4 with factors 0.5 and 2
        /// give 5 + 8 = 13, and a depot with no items yields 0.
        /// </summary>
        private double getCostCapacity(IResourceDepot resourceDepot)
        {
            return ((Collection)resourceDepot.getItems()).stream()
                .map(new DepotLoadMapper(this, resourceDepot))
                .mapToDouble(new DoubleUnboxer())
                .sum();
        }

        private double getCapacityCost(IResourceDepot resourceDepot, ILoadCapacity currentLoadDepot)
        {
            return currentLoadDepot.getCurrentLoad() * resourceDepot.getEmtpyAtEndOfRouteFactor(currentLoadDepot.getId());
        }

        private Double getCapacityCostBoxed(IResourceDepot resourceDepot, ILoadCapacity currentLoadDepot)
        {
            return Double.valueOf(getCapacityCost(resourceDepot, currentLoadDepot));
        }

        public virtual IEntityRestrictionResult invokeRestriction(
            Optional currentlyBuiltRouteOptionalIJavaObject,
            ILogicEntityRoute entityToInsert,
            IEntityCostAssessor entityCostAssessor,
            bool overrideProvider
            )
        {
            Optional optDepot = entityToInsert.getJoinedDetailController().getCurResourceDepot();
            // A route without a current depot is left untouched: no cost is added, LastResult is
            // not changed, and a fresh empty result comes back.
            if (!optDepot.isPresent())
            {
                return new EntityRestrictionResult();
            }

            IResourceDepot resourceDepot = (IResourceDepot)optDepot.get();

            double cost = getCostCapacity(resourceDepot);
            // The adjuster is called with the argument 3, and the adjusted value, not the raw sum,
            // is what gets booked below.
            cost = CostAdjuster.getAdjustedCost(entityToInsert, cost, 3);
            IEntityRestrictionResult entityRestrictionResult = new EntityRestrictionResult();
            // The same amount goes into the route's overall cost and is accumulated into its
            // capacity cost, so both totals move together.
            entityToInsert.getRouteCostAndViolationController().addCost(cost);
            entityToInsert.getRouteCostAndViolationController()
                .setCostCapacity(
                    entityToInsert.getRouteCostAndViolationController().getCostCapacity() + cost);

            LastResult = entityRestrictionResult;
            return LastResult;
        }

        public virtual void updateRoute(ILogicEntityRoute currentRoute) { }

        private IPropertyProvider getProvider()
        {
            return this.propertyProvider;
        }

        /// <summary>
        /// Adapts getCapacityCostBoxed to a Java Function so the stream can map each item. It keeps
        /// the depot, so every item is priced with that depot's factors.
        /// </summary>
        private sealed class DepotLoadMapper : java.util.function.Function
        {
            private readonly DepotLoadCostRestriction restriction;
            private readonly IResourceDepot resourceDepot;

            internal DepotLoadMapper(DepotLoadCostRestriction restriction, IResourceDepot resourceDepot)
            {
                this.restriction = restriction;
                this.resourceDepot = resourceDepot;
            }

            public object apply(object loadCapacity)
            {
                return restriction.getCapacityCostBoxed(resourceDepot, (ILoadCapacity)loadCapacity);
            }

            /// <summary>
            /// compose and andThen only forward to the interface's default implementations.
            /// </summary>
            public java.util.function.Function compose(java.util.function.Function before)
            {
                return java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            public java.util.function.Function andThen(java.util.function.Function after)
            {
                return java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Turns the boxed Double from DepotLoadMapper back into a primitive so the stream can sum
        /// it.
        /// </summary>
        private sealed class DoubleUnboxer : java.util.function.ToDoubleFunction
        {
            internal DoubleUnboxer()
            {
            }

            public double applyAsDouble(object value)
            {
                return ((Double)value).doubleValue();
            }
        }
    }
}
