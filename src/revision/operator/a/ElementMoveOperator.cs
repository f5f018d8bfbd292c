/*
 * Maps each entity in a list through MoveLateElement, which picks one route and one optimizable
 * element with nextInt and has the assessor check whether that element is LateInstance. If it is,
 * MoveElementToFront builds a one-route partial copy with the element moved to the front. It
 * returns that copy only if the element is no longer late and the route has fewer late time-window
 * violations. The original entity is assessed in place first, so its assessment state changes even
 * when it comes back unchanged.
 */
using System;
using IKVM.Runtime;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;

namespace com.draravan.jopt.revision.@operator.a
{
	public class ElementMoveOperator : OperatorBase
	{
		/// <summary>
		/// Returned by getMaxAssignableProbabilityScore; starts at 10000 and can be changed through
		/// the setter.
		/// </summary>
		private int maxAssignableProbabilityScore;

		public ElementMoveOperator(IEntityCostAssessor ieca) : base(ieca)
		{
			this.maxAssignableProbabilityScore = 10000;
		}

		/// <summary>
		/// The entity comes back untouched when it has no routes, the picked route is finalized or
		/// has no optimizable elements, or the picked element is not LateInstance.
		/// </summary>
		private IEntity MoveLateElement(IEntity ie)
		{
			int routeCount = ie.getRouteCount();
			if (routeCount == 0)
			{
				return ie;
			}
			int routeIndex = this.nextInt(routeCount).intValue();
			ILogicEntityRoute route = ie.getRoute(routeIndex);
			if (route.isFinalized())
			{
				return ie;
			}
			int routeOptimizableElementCount = route.getRouteOptimizableElementCount();
			if (routeOptimizableElementCount == 0)
			{
				return ie;
			}
			int elementIndex = this.nextInt(routeOptimizableElementCount).intValue();
			IOptimizationElement optimizationElement = (IOptimizationElement)route.getRouteOptimizableElements().get(elementIndex);
			// Marking route and entity unassessed and requesting element details makes assess
			// recompute them, so the schedule status read below matches the current order.
			route.setIsUnassessed(true);
			route.setRequestElementDetails(true);
			ie.setIsUnassessed(true);
			base.getAssessor().assess(ie, false);
			ILogicRouteElementDetailItem elementDetails = route.getRouteElementsDetailController().getElementDetails(optimizationElement);
			ILogicRouteElementDetailItem.ScheduleStatus scheduleStatus = elementDetails.getScheduleStatus();
			if (scheduleStatus.Equals((object)ILogicRouteElementDetailItem.ScheduleStatus.LateInstance))
			{
				return this.MoveElementToFront(ie, route, routeIndex, optimizationElement, elementIndex, elementDetails);
			}
			return ie;
		}

		private IEntity MoveElementToFront(IEntity orgEntity, ILogicEntityRoute orgRoute, int routeIndex, IOptimizationElement selectedElement, int elementIndex, ILogicRouteElementDetailItem elementDetails)
		{
			IEntity result = orgEntity;
			long lateDeviation = elementDetails.getLateDeviation();
			// Max working hours in milliseconds, e.g. 8 hours gives 28,800,000; the move is tried
			// only when the late deviation is at least that large.
			long maxWorkingMillis = ByteCodeHelper.d2l(orgRoute.getMaxWorkingHours() * 60d * 60d * 1000d);
			if (maxWorkingMillis <= lateDeviation)
			{
				ArrayList routes = new ArrayList(1);
				routes.add(orgRoute);
				// The move is made on a partial copy holding this route, so a rejected move leaves
				// the original element order in place.
				IEntity entity = orgEntity.partialCopy(routes);
				ILogicEntityRoute route = entity.getRoute(routeIndex);
				route.getRouteOptimizableElements().remove(selectedElement);
				route.getRouteOptimizableElements().add(0, selectedElement);
				route.setIsUnassessed(true);
				route.setRequestElementDetails(true);
				entity.setIsUnassessed(true);
				base.getAssessor().assess(entity, false);
				ILogicRouteElementDetailItem elementDetails2 = route.getRouteElementsDetailController().getElementDetails(selectedElement);
				// The copy wins only if the element is now on time and the late violation count
				// falls, e.g. 3 in the original versus 2 in the copy; otherwise the original
				// entity is returned.
				if (elementDetails2.getLateDeviation() <= 0L)
				{
					int orgRouteLateViolationsCount = orgRoute.getRouteCostAndViolationController().getNumViolationsNodeTimewindowLate();
					int cloneRouteLateViolationsCount = route.getRouteCostAndViolationController().getNumViolationsNodeTimewindowLate();
					Console.Out.WriteLine("orgRouteLateViolationsCount: " + orgRouteLateViolationsCount);
					Console.Out.WriteLine("cloneRouteLateViolationsCount: " + cloneRouteLateViolationsCount);
					if (orgRouteLateViolationsCount > cloneRouteLateViolationsCount)
					{
						result = entity;
					}
				}
			}
			return result;
		}

		public override List invoke(List ial)
		{
			if (ial == null || ial.isEmpty())
			{
				throw new IllegalArgumentException("Entities can't be empty or null!");
			}
			// Each entity is mapped on its own, so the result keeps the input's size and order.
			return (List)ial.stream().map(new ElementMoveMapper(this)).collect(Collectors.toList());
		}

		public override int getMaxAssignableProbabilityScore()
		{
			return this.maxAssignableProbabilityScore;
		}

		public override void setMaxAssignableProbabilityScore(int i)
		{
			this.maxAssignableProbabilityScore = i;
		}

		public override int getNumRequiredEntites()
		{
			return 1;
		}

		/// <summary>
		/// Lets the Java stream call MoveLateElement; compose and andThen defer to the interface's
		/// default methods.
		/// </summary>
		private sealed class ElementMoveMapper : Function
		{
			private readonly ElementMoveOperator owner;

			internal ElementMoveMapper(ElementMoveOperator owner)
			{
				this.owner = owner;
			}

			public object apply(object f)
			{
				return this.owner.MoveLateElement((IEntity)f);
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
	}
}
