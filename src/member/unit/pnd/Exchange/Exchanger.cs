/*
 * Runs the load exchange when a route's current resource visits a node. It takes the node's depot,
 * or the flexible-load copy of that depot the load controller holds under the same id. It pairs
 * that depot with the resource's current depot, or with a placeholder when there is none, and lets
 * the resource depot's visit build an ExchangeDepots result. The result is written to the data
 * holder, to the route's current resource depot and to the controller's flex depot store. Later
 * visits on the same route then start from the updated depots. An empty Optional is returned only
 * when the node has no depot.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.route.controller.loadcontroller;
using com.draravan.jopt.member.bucket.shared;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.pnd.depot.node;
using com.draravan.jopt.member.unit.pnd.depot.resource;
using com.draravan.jopt.member.unit.pnd.depot.resource.simple;
using com.draravan.jopt.member.unit.pnd.loadexchange;
using com.draravan.jopt.member.unit.resource;

namespace com.draravan.jopt.member.unit.pnd.Exchange
{
    public class Exchanger : java.lang.Object
    {
        /// <summary>
        /// Only the static method is used, so no instances are made.
        /// </summary>
        private Exchanger()
        {
        }

        public static java.util.Optional ExchangeAtNode(ILogicEntityRoute route, INode node, EvaluatedNodeDataHolder dataHolder, bool keepDepotBeforeVisit)
        {
            ILoadController loadController = route.getLoadController();
            java.util.Optional nodeDepotOpt = node.getNodeDepot();
            if (!nodeDepotOpt.isPresent())
            {
                return java.util.Optional.empty();
            }
            INodeDepot nodeDepot = (INodeDepot)nodeDepotOpt.get();
            // A flex depot stored by an earlier visit replaces the node's own depot, so flexible
            // load values carry over from visit to visit.
            java.util.Optional flexDepotOpt = loadController.getFlexLoadNodeDepot(nodeDepot.getDepotId());
            if (flexDepotOpt.isPresent())
            {
                nodeDepot = (INodeDepot)flexDepotOpt.get();
            }

            IResource resource = route.getCurrentVisitingResource();
            java.util.Optional resourceDepotOpt = ((IJoinedDetailController)route.getJoinedDetailController()).getCurResourceDepot();
            bool isDummyDepot = false;
            IResourceDepot resourceDepot;
            if (!resourceDepotOpt.isPresent())
            {
                // With no current resource depot, visit still needs a depot to work on. A
                // placeholder is built here, named from the resource id with a value of 0d, and
                // flagged so its result is never stored on the route.
                resourceDepot = new SimpleResourceDepot("DummyResourceDepot::" + ((IOptimizationElement)resource).getId(), 0d);
                isDummyDepot = true;
            }
            else
            {
                resourceDepot = (IResourceDepot)resourceDepotOpt.get();
            }

            // Only depots with timed loads need the real arrival time; every other depot is
            // visited with time 0.
            long arrivalTime = 0L;
            if (nodeDepot.hasTimedLoad())
            {
                arrivalTime = dataHolder.getArrivalTime();
            }
            ExchangeDepots exchange = resourceDepot.visit(nodeDepot, route, arrivalTime);

            dataHolder.setVisitDepotExchangeHelper(exchange);
            if (keepDepotBeforeVisit)
            {
                dataHolder.setNodeDepotBeforeVisit(nodeDepot);
            }
            // Skipping the placeholder leaves the route with no resource depot, so each later
            // visit builds a fresh placeholder.
            if (!isDummyDepot)
            {
                ((IJoinedDetailController)route.getJoinedDetailController()).setCurResourceDepot(exchange.ResourceDepot());
            }
            // Storing the exchanged node depot is what the flex lookup above reads on the next
            // visit to a depot with the same id.
            if (nodeDepot.hasFlexLoad())
            {
                loadController.putFlexLoadNodeDepot(exchange.NodeDepot());
            }
            return java.util.Optional.of(exchange);
        }
    }
}
