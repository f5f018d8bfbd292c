/*
 * Holds one entity's violation counts, relationship cost, multi-route restriction cost and a list
 * of job violations, all set from outside through plain setters. getViolationSummary packs four of
 * these values into a new ViolationMetrics object, and toString prints that object, so neither of
 * them shows the multi-route cost or the violation list. copy relies on the inherited clone, so
 * the class must stay Cloneable for it to return a non-null result.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.member.bucket.entity.controller.costandviolation
{
    [Serializable]
    public class EntityCostAndViolationController : java.lang.Object, IEntityCostAndViolationController, java.io.Serializable.__Interface, java.lang.Cloneable.__Interface
    {
        private const long serialVersionUID = -3709343711826717385L;

        /// <summary>
        /// Relationship cost; getViolationSummary reports it as the release cost.
        /// </summary>
        private double costRelationship;

        private int numConstraintViolations;

        private int numViolationsRelationships;

        private int numUnassignedNodes;

        private double costMultiRouteRestriction;

        /// <summary>
        /// Starts as an empty list with room for ten entries; setJobViolations replaces the
        /// reference rather than copying the list's contents.
        /// </summary>
        private java.util.List jobViolations;
        /// <summary>
        /// Counts and costs not assigned here start at zero by field default, so a new instance
        /// reports no violations and no cost.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EntityCostAndViolationController() : base()
        {
            numViolationsRelationships = 0;
            numUnassignedNodes = 0;
            jobViolations = new java.util.ArrayList(10);
        }

        public virtual double getCostRelationship()
        {
            return costRelationship;
        }

        public virtual int getNumJobConstraintViolations()
        {
            return numConstraintViolations;
        }

        public virtual int getNumUnassignedNodes()
        {
            return numUnassignedNodes;
        }

        public virtual int getNumViolationsRelationships()
        {
            return numViolationsRelationships;
        }

        /// <summary>
        /// Builds a new metrics object on each call from the current primitive values, so later
        /// setter calls don't change a summary already returned; for example, 3 constraint
        /// violations, 1 relationship violation, cost 12.5 and 2 unassigned nodes give a summary
        /// with exactly those four values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual com.draravan.jopt.member.unit.violation.IViolationMetrics getViolationSummary()
        {
            com.draravan.jopt.member.unit.violation.ViolationMetrics violationMetrics = new com.draravan.jopt.member.unit.violation.ViolationMetrics();
            violationMetrics.SetNumViolations(getNumJobConstraintViolations());
            violationMetrics.SetReleaseViolations(getNumViolationsRelationships());
            violationMetrics.SetCostRelease(getCostRelationship());
            violationMetrics.SetUnassignedCount(getNumUnassignedNodes());
            return violationMetrics;
        }

        public virtual void setNumJobConstraintViolations(int i)
        {
            numConstraintViolations = i;
        }

        public virtual void setNumViolationsRelationships(int i)
        {
            numViolationsRelationships = i;
        }

        public virtual void setNumUnassignedNodes(int i)
        {
            numUnassignedNodes = i;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string toString()
        {
            return java.lang.Object.instancehelper_toString(getViolationSummary());
        }

        public virtual void setCostRelationship(double d)
        {
            costRelationship = (double)d;
        }

        public virtual double getCostMultiRouteRestriction()
        {
            return costMultiRouteRestriction;
        }

        public virtual void setCostMultiRouteRestriction(double d)
        {
            costMultiRouteRestriction = (double)d;
        }

        public virtual void resetViolationCounter()
        {
        }

        public virtual void resetCosts()
        {
        }

        public virtual void setJobViolations(java.util.List l)
        {
            jobViolations = l;
        }

        public virtual java.util.List getJobViolations()
        {
            return jobViolations;
        }

        /// <summary>
        /// Object.clone copies fields one by one, so the copy gets its own counters and costs but
        /// refers to the same jobViolations list as the original. If cloning fails, the error is
        /// logged with the exception's cause and null is returned, so callers must expect null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IEntityCostAndViolationController copy()
        {
            EntityCostAndViolationController entityCostAndViolationController;
            try
            {
                entityCostAndViolationController = ((EntityCostAndViolationController)this.clone());
            }
            catch (java.lang.CloneNotSupportedException cloneNotSupportedException)
            {
                org.apache.logging.log4j.LogManager.getLogger(ikvm.@internal.ClassLiteral<EntityCostAndViolationController>.Value).error("CostViolationController was not copied succesfully!", java.lang.Throwable.instancehelper_getCause(cloneNotSupportedException));
                entityCostAndViolationController = null;
            }
            return entityCostAndViolationController;
        }
    }
}
