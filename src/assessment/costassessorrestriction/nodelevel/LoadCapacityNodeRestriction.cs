/*
 * Charges load-capacity costs for one node visit and, when a full report is requested, turns them
 * into violation records. invokeRestriction reads the optional depot-exchange data from the
 * evaluated node. It runs each exchange helper through ExchangeConsumer into EvaluateExchange and
 * CreateViolations, then prices the depot's items by distance in EvaluateDepotCost. Every cost
 * found is written directly into the route's cost and violation controller, whether or not
 * violations are reported, so evaluating the same visit twice counts it twice. The property
 * provider supplies the weights and the auto-filter switch, and the EntityCostAdjuster scales the
 * node-level and depot costs.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.pnd.capacity;
using com.draravan.jopt.member.unit.pnd.depot.resource;
using com.draravan.jopt.member.unit.pnd.loadexchange;
using com.draravan.jopt.member.unit.violation;
using com.draravan.jopt.@framework.inputplausibility.properties;
using IKVM.Attributes;
using java.lang;
using java.util;
using java.util.function;
namespace com.draravan.jopt.assessment.costassessorrestriction.nodelevel
{
	[Implements(new string[] { "com.draravan.jopt.assessment.costassessorrestriction.nodelevel.IEntityCostAssesorNodeRestriction" })]
	public class LoadCapacityNodeRestriction : Object, IEntityCostAssesorNodeRestriction, IEntityCostAssessorRestriction
	{
		// Shared by EvaluateCost, EvaluateUnderloadCost and EvaluateDepotCost; each passes it the
		// route and the argument 3.
		internal CostAdjuster Adjuster;

		// Never null after construction, because SetPropertyProvider replaces a null argument with
		// DefaultPropertyProvider.
		private IPropertyProvider propertyProvider;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public LoadCapacityNodeRestriction(IPropertyProvider ipp)
		{
			this.Adjuster = new EntityCostAdjuster();
			this.SetPropertyProvider(ipp);
		}

		private IPropertyProvider GetPropertyProvider()
		{
			return this.propertyProvider;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private double DepotItemCost(EvaluatedNodeDataHolder end, IResourceDepot i, ILoadCapacity ilc)
		{
			// Transition distance is divided by 1000 and then by 10 before the item's
			// per-kilometer factor is applied; for example, a distance of 25000 with factor 4
			// gives 25000 / 1000 / 10 * 4 = 10.
			double num = (double)end.getTransitionDistance();
			return num / 1000.0 / 10.0 * i.getPerKilometerCostFactor(ilc.getId());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetPropertyProvider(IPropertyProvider ipp)
		{
			if (ipp == null)
			{
				this.propertyProvider = new DefaultPropertyProvider();
			}
			else
			{
				this.propertyProvider = ipp;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private List CreateViolations(ILogicEntityRoute iler, INode innode, VisitLoadCapacityExchangeHelper vlceh, bool flag)
		{
			int num = flag ? 1 : 0;
			ArrayList arrayList = new ArrayList();
			double num2 = this.EvaluateCost(innode, iler, vlceh.CapacityDelta());
			double num3 = this.EvaluateCost(innode, iler, vlceh.TimeDelta());
			double num4 = this.EvaluateUnderloadCost(innode, iler, vlceh.LoadDelta());
			double num5 = this.EvaluateCost(innode, iler, vlceh.MaxTime());
			// A capacity overload adds one constraint violation and one route-capacity violation,
			// and its cost goes to CostCapacity and the route total.
			if (num2 > 0.0)
			{
				iler.getRouteCostAndViolationController().setNumConstraintViolations(iler.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
				iler.getRouteCostAndViolationController().setNumViolationsRouteCapacity(iler.getRouteCostAndViolationController().getNumViolationsRouteCapacity() + 1);
				iler.getRouteCostAndViolationController().setCostCapacity(iler.getRouteCostAndViolationController().getCostCapacity() + num2);
				iler.getRouteCostAndViolationController().addCost(num2);
				if (num != 0)
				{
					// The factory value is copied before setValue, so each report carries its own
					// message.
					IViolation violation = ViolationFactory.CapacityOverload.copy();
					violation.setValue(" Overload of id \"" + vlceh.Load().getId() + "\" with reason: " + VisitLoadCapacityExchangeHelper.ExchangeCode.overloadCode + "  overload value: " + String.valueOf(vlceh.CapacityDelta()), String.valueOf(vlceh.CapacityDelta()));
					arrayList.add(violation);
				}
			}
			// The total-overload cost goes to CostCapacityOverload instead of CostCapacity, and it
			// alone drives this node's auto-filter counters.
			if (num3 > 0.0)
			{
				iler.getRouteCostAndViolationController().setNumConstraintViolations(iler.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
				iler.getRouteCostAndViolationController().setNumViolationsRouteCapacity(iler.getRouteCostAndViolationController().getNumViolationsRouteCapacity() + 1);
				iler.getRouteCostAndViolationController().setCostCapacityOverload(iler.getRouteCostAndViolationController().getCostCapacityOverload() + num3);
				iler.getRouteCostAndViolationController().addCost(num3);
				if (num != 0)
				{
					IViolation violation2 = ViolationFactory.CapacityOverload.copy();
					violation2.setValue(" Total Overload of id \"" + vlceh.Load().getId() + "\" with reason: " + VisitLoadCapacityExchangeHelper.ExchangeCode.totalOverloadCode + "  overload value: " + String.valueOf(vlceh.TimeDelta()), String.valueOf(vlceh.TimeDelta()));
					arrayList.add(violation2);
				}
				if (this.GetPropertyProvider().getPropertyProviderHelper().isGlobalAutoFilterNecessary())
				{
					innode.getAutoFilterViolationCollector().increaseCapacityOverloadViolation();
				}
			}
			else if (this.GetPropertyProvider().getPropertyProviderHelper().isGlobalAutoFilterNecessary())
			{
				innode.getAutoFilterViolationCollector().increaseCapacityOverloadNoViolation();
			}
			// The underload message carries all exchange codes of the helper, not a single fixed
			// code.
			if (num4 > 0.0)
			{
				iler.getRouteCostAndViolationController().setNumConstraintViolations(iler.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
				iler.getRouteCostAndViolationController().setNumViolationsRouteCapacity(iler.getRouteCostAndViolationController().getNumViolationsRouteCapacity() + 1);
				iler.getRouteCostAndViolationController().setCostCapacity(iler.getRouteCostAndViolationController().getCostCapacity() + num4);
				iler.getRouteCostAndViolationController().addCost(num4);
				if (num != 0)
				{
					IViolation violation3 = ViolationFactory.CapacityUnderload.copy();
					violation3.setValue(" Underload of id \"" + vlceh.Load().getId() + "\" with reason: " + vlceh.ExchangeCodes() + "  underload value: " + String.valueOf(vlceh.LoadDelta()), String.valueOf(vlceh.LoadDelta()));
					arrayList.add(violation3);
				}
			}
			if (num5 > 0.0)
			{
				iler.getRouteCostAndViolationController().setNumConstraintViolations(iler.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
				iler.getRouteCostAndViolationController().setNumViolationsRouteCapacity(iler.getRouteCostAndViolationController().getNumViolationsRouteCapacity() + 1);
				iler.getRouteCostAndViolationController().setCostCapacity(iler.getRouteCostAndViolationController().getCostCapacity() + num5);
				iler.getRouteCostAndViolationController().addCost(num5);
				if (num != 0)
				{
					IViolation violation4 = ViolationFactory.CapacityMaxTransportTimeExceeded.copy();
					// Converts MaxTime to minutes with two decimals for the message only; for
					// example, 150000 gives 2.5, times 100 rounded is 250, back to 2.5. The raw
					// value is kept as the second setValue argument.
					double num6 = Math.round(vlceh.MaxTime() / 1000.0 / 60.0 * 100.0) / 100.0;
					violation4.setValue(" Overtime of maxTransport time of id \"" + vlceh.Load().getId() + "\" with reason: " + VisitLoadCapacityExchangeHelper.ExchangeCode.maxTimeCode + "  overtime: " + String.valueOf(num6) + " [min]", String.valueOf(vlceh.MaxTime()));
					arrayList.add(violation4);
				}
			}
			return arrayList;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void EvaluateExchange(ILogicEntityRoute currentroute, INode concretnode, bool iscompleterestrictionrepportneeded, List violationlist, VisitLoadCapacityExchangeHelper vlceh)
		{
			int num = iscompleterestrictionrepportneeded ? 1 : 0;
			// When no report is needed, CreateViolations builds no violations, so the returned
			// list is empty and is dropped.
			List list = this.CreateViolations(currentroute, concretnode, vlceh, num != 0);
			if (num != 0)
			{
				violationlist.addAll(list);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private double EvaluateCost(INode innode, ILogicEntityRoute iler, double d)
		{
			// The absolute value is used, so a negative delta costs as much as a positive one; for
			// example, d = -2 with capacity weight 10, importance 3 and importance weight 1 gives
			// 60 before adjustment.
			double num = Math.abs(d) * this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightCapacity();
			num = num * innode.getImportance() * this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightNodeImportance();
			num = this.GetAdjuster().getAdjustedCost(iler, num, 3);
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private double EvaluateCost(INode innode, ILogicEntityRoute iler, long t)
		{
			// Non-positive values cost nothing. Otherwise t is integer-divided by 1000, dropping
			// any remainder, then weighted and divided by 3600; t = 7200999 with weight 5 gives
			// 7200 * 5 / 3600 = 10. Node importance and the adjuster are not applied here.
			if (t <= 0L)
			{
				return 0.0;
			}
			double num = t / 1000L * this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightCapacity();
			return num / 60.0 / 60.0;
		}

		private CostAdjuster GetAdjuster()
		{
			return this.Adjuster;
		}

		// Boxes the item cost so DepotCostFunction can return it as an object from the Java
		// stream.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Double DepotItemCostValue(EvaluatedNodeDataHolder end, IResourceDepot i, ILoadCapacity ilc)
		{
			return Double.valueOf(this.DepotItemCost(end, i, ilc));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private double EvaluateUnderloadCost(INode innode, ILogicEntityRoute iler, double d)
		{
			// Uses the same formula as the double overload of EvaluateCost, applied to the load
			// delta.
			double num = Math.abs(d) * this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightCapacity();
			num = num * innode.getImportance() * this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightNodeImportance();
			num = this.GetAdjuster().getAdjustedCost(iler, num, 3);
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IEntityRestrictionResult invokeRestriction(IEntity ie, ILogicEntityRoute iler, INode @in, IOptimizationElement ioe1, IOptimizationElement ioe2, EvaluatedNodeDataHolder endh, IEntityCostAssessor ieca, bool b)
		{
			int num = b ? 1 : 0;
			Optional visitDepotExchangeHelper = endh.getVisitDepotExchangeHelper();
			// Without depot exchange data an empty result is returned, and neither costs nor
			// auto-filter counters are touched.
			if (!visitDepotExchangeHelper.isPresent())
			{
				return new EntityRestrictionResult();
			}
			ExchangeDepots vde = (ExchangeDepots)visitDepotExchangeHelper.get();
			List list = vde.ExchangeHelpers();
			ArrayList violationList = new ArrayList(20);
			((Collection)list).stream().forEach(new LoadCapacityNodeRestriction.ExchangeConsumer(this, iler, @in, num != 0, violationList));
			// Depot item costs are charged even when the helper list is empty.
			this.EvaluateDepotCost(endh, iler, vde);
			// With no helpers CreateViolations never ran, so the no-violation auto-filter count is
			// recorded here instead.
			if (list.isEmpty() && this.GetPropertyProvider().getPropertyProviderHelper().isGlobalAutoFilterNecessary())
			{
				@in.getAutoFilterViolationCollector().increaseCapacityOverloadNoViolation();
			}
			EntityRestrictionResult entityRestrictionResult = new EntityRestrictionResult();
			entityRestrictionResult.addViolations(violationList);
			return entityRestrictionResult;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void EvaluateDepotCost(EvaluatedNodeDataHolder endh, ILogicEntityRoute iler, ExchangeDepots vde)
		{
			IResourceDepot item = vde.ResourceDepot();
			// Maps every depot item to its distance cost, unboxes the values and sums them. A
			// depot without items sums to 0, which still passes through the adjuster and is added.
			double num = ((Collection)item.getItems()).stream().map(new LoadCapacityNodeRestriction.DepotCostFunction(this, endh, item)).mapToDouble(new LoadCapacityNodeRestriction.CostToDoubleFunction()).sum();
			double num2 = this.GetAdjuster().getAdjustedCost(iler, num, 3);
			iler.getRouteCostAndViolationController().setCostCapacity(iler.getRouteCostAndViolationController().getCostCapacity() + num2);
			iler.getRouteCostAndViolationController().addCost(num2);
		}

		// Adapts EvaluateExchange to a Java Consumer, carrying the route, node, report flag and
		// shared violation list to every element of the helper stream. Each element must be a
		// VisitLoadCapacityExchangeHelper, or the cast in accept fails.
		private sealed class ExchangeConsumer : Consumer
		{
			private readonly LoadCapacityNodeRestriction restriction;

			private readonly ILogicEntityRoute route;

			private readonly INode node;

			private readonly bool completeReport;

			private readonly List violationList;

			internal ExchangeConsumer(LoadCapacityNodeRestriction restriction, ILogicEntityRoute route, INode node, bool completeReport, List violationList)
			{
				this.restriction = restriction;
				this.route = route;
				this.node = node;
				this.completeReport = completeReport;
				this.violationList = violationList;
			}

			public void accept(object obj)
			{
				this.restriction.EvaluateExchange(this.route, this.node, this.completeReport, this.violationList, (VisitLoadCapacityExchangeHelper)obj);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		// Stream mapper from a depot item, cast to ILoadCapacity, to its boxed distance cost for
		// one node and depot.
		private sealed class DepotCostFunction : Function
		{
			private readonly LoadCapacityNodeRestriction restriction;

			private readonly EvaluatedNodeDataHolder nodeData;

			private readonly IResourceDepot depot;

			internal DepotCostFunction(LoadCapacityNodeRestriction restriction, EvaluatedNodeDataHolder nodeData, IResourceDepot depot)
			{
				this.restriction = restriction;
				this.nodeData = nodeData;
				this.depot = depot;
			}

			public object apply(object obj)
			{
				return this.restriction.DepotItemCostValue(this.nodeData, this.depot, (ILoadCapacity)obj);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		// Unboxes the Double from DepotCostFunction so the stream can be summed.
		private sealed class CostToDoubleFunction : ToDoubleFunction
		{
			internal CostToDoubleFunction()
			{
			}

			public double applyAsDouble(object obj)
			{
				return ((Double)obj).doubleValue();
			}
		}
	}
}
