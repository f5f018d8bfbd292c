/*
 * Holds an entity's violation and cost figures. These are job violations with a summary, int
 * counters for relationship violations, job-constraint violations and unassigned nodes, and double
 * costs for relationships and multi-route restrictions. Counters and costs have separate reset
 * methods.
 */
using System;
using IKVM.Attributes;
using com.draravan.jopt.member.unit.violation;

namespace com.draravan.jopt.member.bucket.entity.controller.costandviolation
{
	[Implements(new string[]{"java.io.Serializable", "java.lang.Cloneable"})]
	public interface IEntityCostAndViolationController : java.io.Serializable.__Interface, java.lang.Cloneable.__Interface
	{
		
		// A list of IViolation; setJobViolations takes the same element type.
		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
		java.util.List getJobViolations();
		
		// An IViolationMetrics summary.
		com.draravan.jopt.member.unit.violation.IViolationMetrics getViolationSummary();
		
		int getNumViolationsRelationships();
		
		int getNumJobConstraintViolations();
		
		void  setNumJobConstraintViolations(int i);
		
		void  setNumViolationsRelationships(int i);
		
		void  resetViolationCounter();
		
		void  resetCosts();
		
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;)V")]
		void  setJobViolations(java.util.List l);

		// Returns the same interface type.
		IEntityCostAndViolationController copy();
		
		double getCostRelationship();
		
		void  setCostRelationship(double d);
		
		double getCostMultiRouteRestriction();
		
		void  setCostMultiRouteRestriction(double d);
		
		void  setNumUnassignedNodes(int i);
		
		int getNumUnassignedNodes();
	}
}
