/*
 * Builds greedy candidates for a resource and a pair of elements by looking up node connections
 * and handing them to a subclass. The constructor requires a non-null cost assessor and a non-null
 * connector. Every lookup in CreateCandidate goes through GetEdgeConnector, so an override of that
 * getter changes which connections are used. A separate candidate slot is filled by SetCandidate
 * and read back by CreateEmptyCandidate; CreateCandidate itself never writes to that slot.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.resource;

namespace com.draravan.jopt.revision.algorithm.greedy.CandidateFactories
{
    public abstract class EdgeCostEvaluatorBase : global::System.Object, ICandidateFactory
    {
        private readonly global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector edgeConnector;
        private readonly global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor;
        private global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate candidate;
        
        /// <summary>
        /// Receives the three connections found by CreateCandidate, in this order: resource to the
        /// second element, resource to the first element, and first element to the second element.
        /// </summary>
        public abstract com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate CreateConnectorCandidate(com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem forCorrespondingMember, com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem correspondingItemEdgeTwoStepsLater, com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem correspondingItemToEdgeTwoStepsLater);
        
        public virtual global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector GetEdgeConnector()
        {
            return this.edgeConnector;
        }
        
        /// <summary>
        /// The connector is checked before the assessor, so when both are null the message names
        /// the connector.
        /// </summary>
        public EdgeCostEvaluatorBase(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor forEntityCostAssessor, com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector forNodeConnections)
        {
            if (forNodeConnections == null)
            {
                throw new global::java.lang.IllegalArgumentException((global::System.String)"NodeConnector can not be null!");
            }
            if (forEntityCostAssessor == null)
            {
                throw new global::java.lang.IllegalArgumentException((global::System.String)"EntityCostAssessor can not be null!");
            }
            this.edgeConnector = forNodeConnections;
            this.costAssessor = forEntityCostAssessor;
        }
        
        /// <summary>
        /// Returns the same assessor as GetCostAssessor; the two getters differ only by name.
        /// </summary>
        public virtual global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor GetAssessor()
        {
            return this.costAssessor;
        }

        public virtual global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor GetCostAssessor()
        {
            return this.costAssessor;
        }

        public virtual com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate CreateCandidate(global::com.draravan.jopt.member.unit.IOptimizationElement eleSettlerAtTop, global::com.draravan.jopt.member.unit.IOptimizationElement eleSettler2StepsLater, global::com.draravan.jopt.member.unit.resource.IResource liableResource)
        {
            // The resource is passed both as the starting element and as the resource of the
            // lookup, which gives the edge from the resource itself to the second element.
            com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem connCorresponding = this.GetEdgeConnector().getNodeConnection((com.draravan.jopt.member.unit.IOptimizationElement)liableResource, eleSettler2StepsLater, liableResource);
            com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem conFirstEle;
            // When both arguments are the same object, the resource-to-element edge is reused
            // instead of looked up again. For example, CreateCandidate(a, a, r) makes two lookups,
            // r to a and a to a, while CreateCandidate(a, b, r) makes three.
            if ((object)eleSettlerAtTop != (object)eleSettler2StepsLater)
            {
                conFirstEle = this.GetEdgeConnector().getNodeConnection((com.draravan.jopt.member.unit.IOptimizationElement)liableResource, eleSettlerAtTop, liableResource);
            }
            else
            {
                conFirstEle = connCorresponding;
            }
            // This lookup runs even when the two elements are the same object, so a self pair asks
            // the connector for an element-to-itself edge.
            com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem betwCorresponding = this.GetEdgeConnector().getNodeConnection(eleSettlerAtTop, eleSettler2StepsLater, liableResource);
            return this.CreateConnectorCandidate(connCorresponding, conFirstEle, betwCorresponding);
        }
        
        /// <summary>
        /// Stores a candidate that later CreateEmptyCandidate calls return until it is replaced.
        /// </summary>
        public virtual void SetCandidate(com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate result)
        {
            this.candidate = result;
        }

        /// <summary>
        /// Returns null until SetCandidate has been called.
        /// </summary>
        public virtual com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate CreateEmptyCandidate()
        {
            return this.candidate;
        }
    }
}
