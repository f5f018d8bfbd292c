/*
 * Shared base for savings candidate generators. It holds the edge connector and cost assessor,
 * both required at construction, and turns an element pair served by a resource into three
 * connection lookups. Those lookups go to the subclass's CreateConnectorCandidate. Subclasses call
 * SetCandidate to remember the latest result, and CreateEmptyCandidate returns that result
 * unchanged.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.revision.algorithm.greedy.CandidateGeneration
{
    public abstract class SavingsCalculatorBase : global::java.lang.Object, ICandidateGenerator
    {
        private readonly com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector nodeEdgeConnector;
        private readonly com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor;
        /// <summary>
        /// Holds the latest candidate stored through SetCandidate and stays null until one is set.
        /// </summary>
        private ISavingsEntry candidate;

        public abstract ISavingsEntry CreateConnectorCandidate(com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem inci1, com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem inci2, com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem inci3);

        public virtual com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector GetEdgeConnector()
        {
            return nodeEdgeConnector;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SavingsCalculatorBase(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector inec)
        {
            // The connector is checked first, so when both arguments are null the exception names
            // the connector.
            if (inec == null)
            {
                string s = "NodeConnector can not be null!";
                throw new global::java.lang.IllegalArgumentException(s);
            }
            if (ieca == null)
            {
                string s1 = "EntityCostAssessor can not be null!";
                throw new global::java.lang.IllegalArgumentException(s1);
            }
            this.nodeEdgeConnector = inec;
            this.costAssessor = ieca;
        }

        public virtual com.draravan.jopt.assessment.costassessor.IEntityCostAssessor GetCostAssessor()
        {
            return costAssessor;
        }

        /// <summary>
        /// Returns the same assessor field as GetCostAssessor.
        /// </summary>
        public virtual com.draravan.jopt.assessment.costassessor.IEntityCostAssessor GetAssessor()
        {
            return costAssessor;
        }

        /// <summary>
        /// Builds the connections resource to ioe2, resource to ioe1 and ioe1 to ioe2, and hands
        /// them to CreateConnectorCandidate in that order. The resource itself, cast to
        /// IOptimizationElement, is passed as the starting element.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ISavingsEntry CreateCandidate(com.draravan.jopt.member.unit.IOptimizationElement ioe1, com.draravan.jopt.member.unit.IOptimizationElement ioe2, com.draravan.jopt.member.unit.resource.IResource ir)
        {
            com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem nodeConnection = this.GetEdgeConnector().getNodeConnection((com.draravan.jopt.member.unit.IOptimizationElement)ir, ioe2, ir);
            com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem nodeConnection1 = null;

            // This is a reference comparison. When both arguments are the same object, the first
            // lookup is reused, so both resource legs are the same item and no second lookup runs.
            if ((object)ioe1 != (object)ioe2)
            {
                nodeConnection1 = this.GetEdgeConnector().getNodeConnection((com.draravan.jopt.member.unit.IOptimizationElement)ir, ioe1, ir);
            }
            else
            {
                nodeConnection1 = nodeConnection;
            }
            // The direct link runs from ioe1 to ioe2 and is always passed as the third argument.
            com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem nodeConnection2 = this.GetEdgeConnector().getNodeConnection(ioe1, ioe2, ir);

            return this.CreateConnectorCandidate(nodeConnection, nodeConnection1, nodeConnection2);
        }

        public virtual void SetCandidate(ISavingsEntry _savingsResult)
        {
            candidate = _savingsResult;
        }

        /// <summary>
        /// Returns the stored latest candidate rather than a new object, and null before any call
        /// to SetCandidate.
        /// </summary>
        public virtual ISavingsEntry CreateEmptyCandidate()
        {
            return candidate;
        }
    }
}
