/*
 * Counts auto-filter outcomes on route nodes for two checks, working hours exceeded and route
 * distance exceeded. invokeRestriction calls createEntityRestrictionResult, which runs BasicWork
 * and stores a new EntityRestrictionResult in RestrictionResult; the node counters are the real
 * outcome. BasicWork runs only when the property provider asks for global auto filtering and at
 * least one selective filter. It then measures the leg from the node to the route termination and
 * passes it to both checks. Each check adds violation or no-violation counts to the node and
 * spreads them, through the Consumer adapters, over the route elements before it.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction;
using com.draravan.jopt.assessment.costassessorrestriction.nodelevel;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.nodeedge;
using java.lang;
using java.time;
using java.util.function;
namespace com.draravan.jopt.assessment.costassessorrestriction.a
{
	[Implements(new string[]
	{
		"com.draravan.jopt.assessment.costassessorrestriction.nodelevel.IEntityCostAssesorNodeRestriction"
	})]
	public class NodeRestrictionEvaluator : java.lang.Object, IEntityCostAssesorNodeRestriction, IEntityCostAssessorRestriction
	{
		// Holds the owner because setWHEViolation reads the importance threshold from the owner's
		// property provider.
		private sealed class WheViolationConsumer : Consumer
		{
			private readonly NodeRestrictionEvaluator owner;

			internal WheViolationConsumer(NodeRestrictionEvaluator owner)
			{
				this.owner = owner;
			}

			public void accept(object element)
			{
				owner.setWHEViolation((IOptimizationElement)element);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		private sealed class WheNoViolationConsumer : Consumer
		{
			internal WheNoViolationConsumer()
			{
			}

			public void accept(object element)
			{
				NodeRestrictionEvaluator.setWHENoViolation((IOptimizationElement)element);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		private sealed class RouteDistanceViolationConsumer : Consumer
		{
			private readonly NodeRestrictionEvaluator owner;

			internal RouteDistanceViolationConsumer(NodeRestrictionEvaluator owner)
			{
				this.owner = owner;
			}

			public void accept(object element)
			{
				owner.setMaxDistViolation((IOptimizationElement)element);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		private sealed class RouteDistanceNoViolationConsumer : Consumer
		{
			internal RouteDistanceNoViolationConsumer()
			{
			}

			public void accept(object element)
			{
				NodeRestrictionEvaluator.setMaxDistanceNoViolation((IOptimizationElement)element);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		// Replaced on each invokeRestriction call, so it holds only the latest result.
		internal IEntityRestrictionResult RestrictionResult;

		private IPropertyProvider propertyProvider;

		private INodeEdgeConnector nodeEdgeProvider;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public NodeRestrictionEvaluator(IPropertyProvider ipp, INodeEdgeConnector inec)
		{
			this.nodeEdgeProvider = inec;
			SetPropertyProvider(ipp);
		}

		public virtual IPropertyProvider GetPropertyProvider()
		{
			return this.propertyProvider;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SetPropertyProvider(IPropertyProvider ipp)
		{
			// A null provider becomes a DefaultPropertyProvider, so GetPropertyProvider never
			// returns null.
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
		private void BasicWork(ILogicEntityRoute sl2, INode inList1, EvaluatedNodeDataHolder enodh)
		{
			if (!GetPropertyProvider().getPropertyProviderHelper().isGlobalAutoFilterNecessary())
			{
				return;
			}
			if (!GetPropertyProvider().getPropertyProviderHelper().isUseSelectiveAutoFilterWHE() && !GetPropertyProvider().getPropertyProviderHelper().isUseSelectiveAutoFilterRD())
			{
				return;
			}
			// Both checks use this leg, from the node to the route termination, for the time and
			// distance still to come.
			INodeConnectorItem nodeConnection = getNodeConnectionProvider().getNodeConnection(inList1, sl2.getRouteTermination(), sl2);
			// indexOf gives -1 when the node is not an optimizable element of the route; both
			// checks then skip the spread to earlier elements, whose guard needs an index above 0.
			int num = sl2.getRouteOptimizableElements().indexOf(inList1);
			int num2 = 0;
			// Routes with more than 10 optimizable elements and the avoid-splitting option weigh
			// the node's own violation by half the size plus one: 15 elements give 15 / 2 = 7, so
			// its counter rises by 8, otherwise by 1.
			if (sl2.getRouteOptimizableElements().size() > 10 && GetPropertyProvider().getPropertyProviderHelper().isAutoFilterTryAvoidSplittingJoinedClusters())
			{
				num2 = sl2.getRouteOptimizableElements().size() / 2;
			}
			if (GetPropertyProvider().getPropertyProviderHelper().isUseSelectiveAutoFilterWHE())
			{
				BasicWHEWork(sl2, inList1, enodh, nodeConnection, num, num2);
			}
			if (GetPropertyProvider().getPropertyProviderHelper().isUseSelectiveAutoFilterRD())
			{
				BasicMaxDistanceWork(sl2, inList1, enodh, nodeConnection, num, num2);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BasicWHEWork(ILogicEntityRoute sl2, INode inList1, EvaluatedNodeDataHolder enodh, INodeConnectorItem connection, int optElementIdxInRoute, int relativeUnmarkedCoreStackMemberIdx)
		{
			// Total time in seconds is the route time so far, plus the node's visit duration, plus
			// the travel time to the termination queried at the Instant built from that
			// millisecond sum.
			long num = sl2.getRouteTimeMillis();
			num += inList1.getVisitDurationMillis(sl2);
			double num2 = num / 1000d;
			double num3 = connection.getTimeMillis(sl2.getCurrentVisitingResource(), Instant.ofEpochMilli(num)) / 1000d;
			num2 = (double)(num2 + num3);
			double num4 = GetPropertyProvider().getPropertyProviderHelper().getJoptAutoFilterWorkingHoursExceedMargin();
			// The resource's acceptable overtime replaces the property margin only when above -1.
			if (sl2.getCurrentVisitingResource().getAcceptableOvertimeSeconds() > -1.0)
			{
				num4 = (double)sl2.getCurrentVisitingResource().getAcceptableOvertimeSeconds();
			}
			// Example: a 25200 s route, 1800 s visit and 3600 s back give 30600 s; less a 600 s
			// margin that is 30000 s, above 8 h = 28800 s, so it is a violation.
			if (num2 - num4 > sl2.getMaxWorkingHours() * 3600.0)
			{
				inList1.getAutoFilterViolationCollector().increaseWHEViolation(relativeUnmarkedCoreStackMemberIdx + 1);
				if (optElementIdxInRoute > 0)
				{
					// Each element in the sublist from 0 to the node's index goes through
					// setWHEViolation, which charges only those at or below the importance
					// threshold.
					sl2.getOptimizableElementsSubList(0, optElementIdxInRoute).forEach(new WheViolationConsumer(this));
				}
			}
			else if (!enodh.isLate())
			{
				// Reached only when the limit holds and the node is not late; a late node within
				// the limit changes no counter.
				inList1.getAutoFilterViolationCollector().increaseWHENoViolation();
				if (optElementIdxInRoute > 0)
				{
					sl2.getOptimizableElementsSubList(0, optElementIdxInRoute).forEach(new WheNoViolationConsumer());
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private IEntityRestrictionResult createEntityRestrictionResult(ILogicEntityRoute sl2, INode inList1, EvaluatedNodeDataHolder enodh, bool isLast)
		{
			// The result is created before BasicWork and returned untouched by it; BasicWork acts
			// only through node counters.
			EntityRestrictionResult entityRestrictionResult = new EntityRestrictionResult();
			BasicWork(sl2, inList1, enodh);
			RestrictionResult = entityRestrictionResult;
			return RestrictionResult;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void setMaxDistanceNoViolation(IOptimizationElement i)
		{
			try
			{
				((INode)i).getAutoFilterViolationCollector().increaseMaxRouteDistanceExceededNoViolation();
			}
			catch (System.Exception x)
			{
				// A non-INode element makes the cast throw ClassCastException, which is swallowed
				// so the element is skipped; any other exception is rethrown.
				if (ByteCodeHelper.MapException<ClassCastException>(x, ByteCodeHelper.MapFlags.Unused) == null)
				{
					throw;
				}
			}
		}

		private INodeEdgeConnector getNodeConnectionProvider()
		{
			return this.nodeEdgeProvider;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BasicMaxDistanceWork(ILogicEntityRoute sl2, INode inList1, EvaluatedNodeDataHolder enodh, INodeConnectorItem connection, int optElementIdxInRoute, int relativeUnmarkedCoreStackMemberIdx)
		{
			Instant of = Instant.ofEpochMilli(sl2.getJoinedDetailController().getCurAbsoluteClockTime());
			// Distance in meters is the route's current distance plus the leg to the termination,
			// read at the current absolute clock time.
			double num = (double)sl2.getJoinedDetailController().getCurDistance();
			double num2 = (double)connection.getDistanceMeter(of);
			num = (double)(num + num2);
			double num3 = GetPropertyProvider().getPropertyProviderHelper().getJoptAutoFilterRouteDistanceExceedMargin();
			// As with overtime, the resource's acceptable overdistance overrides the property
			// margin only when above -1.
			if (sl2.getCurrentVisitingResource().getAcceptableOverdistanceMeter() > -1.0)
			{
				num3 = (double)sl2.getCurrentVisitingResource().getAcceptableOverdistanceMeter();
			}
			// Example: 180000 m so far plus 25000 m back is 205000 m; less a 1000 m margin that is
			// 204000 m, above a 200 km limit of 200000 m, so the node is charged.
			if (num - num3 > sl2.getMaxDistanceKilometer() * 1000.0)
			{
				inList1.getAutoFilterViolationCollector().increaseMaxRouteDistanceExceededViolation(relativeUnmarkedCoreStackMemberIdx + 1);
				if (optElementIdxInRoute > 0)
				{
					sl2.getOptimizableElementsSubList(0, optElementIdxInRoute).forEach(new RouteDistanceViolationConsumer(this));
				}
			}
			else if (!enodh.isLate())
			{
				// Same rule as the working-hours check: a late node within the distance limit gets
				// no count.
				inList1.getAutoFilterViolationCollector().increaseMaxRouteDistanceExceededNoViolation();
				if (optElementIdxInRoute > 0)
				{
					sl2.getOptimizableElementsSubList(0, optElementIdxInRoute).forEach(new RouteDistanceNoViolationConsumer());
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void setMaxDistViolation(IOptimizationElement i)
		{
			try
			{
				INode val = (INode)i;
				// Earlier nodes above the collective-penalization importance threshold are not
				// charged for a violation found at a later node.
				if (val.getImportance() <= GetPropertyProvider().getPropertyProviderHelper().getAutoFilterImportanceThresholdForCollectivePenalization())
				{
					val.getAutoFilterViolationCollector().increaseMaxRouteDistanceExceededViolation();
				}
			}
			catch (System.Exception x)
			{
				if (ByteCodeHelper.MapException<ClassCastException>(x, ByteCodeHelper.MapFlags.Unused) == null)
				{
					throw;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void setWHENoViolation(IOptimizationElement i)
		{
			try
			{
				((INode)i).getAutoFilterViolationCollector().increaseWHENoViolation();
			}
			catch (System.Exception x)
			{
				// Same ClassCastException handling as above: non-INode elements are skipped.
				if (ByteCodeHelper.MapException<ClassCastException>(x, ByteCodeHelper.MapFlags.Unused) == null)
				{
					throw;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void setWHEViolation(IOptimizationElement i)
		{
			try
			{
				INode val = (INode)i;
				if (val.getImportance() <= GetPropertyProvider().getPropertyProviderHelper().getAutoFilterImportanceThresholdForCollectivePenalization())
				{
					val.getAutoFilterViolationCollector().increaseWHEViolation();
				}
			}
			catch (System.Exception x)
			{
				if (ByteCodeHelper.MapException<ClassCastException>(x, ByteCodeHelper.MapFlags.Unused) == null)
				{
					throw;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IEntityRestrictionResult invokeRestriction(IEntity ie, ILogicEntityRoute sl2, INode inList1, IOptimizationElement ioe1, IOptimizationElement ioe2, EvaluatedNodeDataHolder enodh, IEntityCostAssessor icostaass, bool isLast)
		{
			int num = isLast ? 1 : 0;
			// The same result object is stored in RestrictionResult both inside
			// createEntityRestrictionResult and here.
			RestrictionResult = createEntityRestrictionResult(sl2, inList1, enodh, num != 0);
			return RestrictionResult;
		}
	}
}
