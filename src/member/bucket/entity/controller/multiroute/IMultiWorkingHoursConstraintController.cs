/*
 * Keeps working-hour multi-constraint costs for an entity. It holds a double total that can be set
 * or added to, and a map from each IWorkingHoursMultiConstraint to its cost.
 */
using System;
using IKVM.Attributes;
using com.draravan.jopt.member.unit.condition.workinghour.multiconstraint;

namespace com.draravan.jopt.member.bucket.entity.controller.multiroute
{
	[Implements(new string[]{"java.io.Serializable"})]
	public interface IMultiWorkingHoursConstraintController : java.io.Serializable.__Interface
	{
		void  addWorkingHourConstraintCost(double d);
		
		// Map values are boxed java.lang.Double, while putConstraint2CostItem takes a primitive
		// double.
		[Signature("()Ljava/util/Map<Lcom/draravan/jopt/member/unit/condition/workinghour/multiconstraint/IWorkingHoursMultiConstraint;Ljava/lang/Double;>;")]
		java.util.Map getConstraint2CostItemMap();
		
		void  putConstraint2CostItem(com.draravan.jopt.member.unit.condition.workinghour.multiconstraint.IWorkingHoursMultiConstraint iwhmc, double d);
		
		// Returns the same interface type.
		com.draravan.jopt.member.bucket.entity.controller.multiroute.IMultiWorkingHoursConstraintController copy();
		
		// Takes the same map shape that the getter returns.
		[Signature("(Ljava/util/Map<Lcom/draravan/jopt/member/unit/condition/workinghour/multiconstraint/IWorkingHoursMultiConstraint;Ljava/lang/Double;>;)V")]
		void  setConstraint2CostItemMap(java.util.Map m);
		
		void  setWorkingHourConstraintCost(double d);
		
		double getWorkingHourConstraintCost();
	}
}
