/*
 * Keeps a cost for each multi-route working-hours constraint in a concurrent map, plus a
 * separately accumulated total. The two are updated independently, and nothing here sums the map
 * into the total.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.member.bucket.entity.controller.multiroute
{
	[Serializable]
	public class MultiWorkingHoursConstraintController : java.lang.Object, IMultiWorkingHoursConstraintController, java.io.Serializable.__Interface
	{
		private const long serialVersionUID = -9012419392994408764L;

		private java.util.Map constraint2CostMap;

		private double workingHourConstraintCost;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MultiWorkingHoursConstraintController() : base()
		{
			// Initial capacity 16, load factor 0.9 and concurrency level 1; as a ConcurrentHashMap
			// it rejects null constraints and null costs.
			constraint2CostMap = new java.util.concurrent.ConcurrentHashMap(16, 0.9f, 1);
			workingHourConstraintCost = 0f;
		}

		public virtual java.util.Map getConstraint2CostItemMap()
		{
			return constraint2CostMap;
		}

		public virtual double getWorkingHourConstraintCost()
		{
			return workingHourConstraintCost;
		}

		public virtual void setConstraint2CostItemMap(java.util.Map m)
		{
			constraint2CostMap = m;
		}

		public virtual void setWorkingHourConstraintCost(double d)
		{
			workingHourConstraintCost = (double)d;
		}

		/// <summary>
		/// Storing a second cost for the same constraint replaces the first instead of adding to
		/// it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void putConstraint2CostItem(com.draravan.jopt.member.unit.condition.workinghour.multiconstraint.IWorkingHoursMultiConstraint constraint, double d)
		{
			constraint2CostMap.put(constraint, java.lang.Double.valueOf(d));
		}

		public virtual void addWorkingHourConstraintCost(double d)
		{
			workingHourConstraintCost = (double)(workingHourConstraintCost + d);
		}

		/// <summary>
		/// The copy gets a new map holding the same constraint and cost entries, so later puts on
		/// either side don't reach the other, while the constraint objects themselves are shared.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IMultiWorkingHoursConstraintController copy()
		{
			MultiWorkingHoursConstraintController multiWorkingHoursConstraintController = new MultiWorkingHoursConstraintController();
			multiWorkingHoursConstraintController.setConstraint2CostItemMap(new java.util.concurrent.ConcurrentHashMap(getConstraint2CostItemMap()));
			multiWorkingHoursConstraintController.setWorkingHourConstraintCost(getWorkingHourConstraintCost());
			return multiWorkingHoursConstraintController;
		}
	}
}
