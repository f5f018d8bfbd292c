/*
 * Keeps per-element schedule details for one route in a map keyed by optimization element, with
 * one item per element. invokeNodeDataHolder turns an EvaluatedNodeDataHolder into a schedule
 * status and optional depots, then calls the long setDetails overload. That overload builds a
 * LogicRouteElementDetailItem and stores it through the single-item setDetails. Readers fetch one
 * item by element, take the live map, or get a new list with nulls removed and sorted by a
 * comparator; getAsSortedListByArrival supplies RouteElementComparers.ArrivalTimeOrder.
 */
using System;
using System.Runtime;
using System.Runtime.Serialization;

namespace com.draravan.jopt.member.bucket.route.controller.detail
{
	/// <summary>
	/// Serializable through both Java-style and .NET serialization; the detail map is its only
	/// instance state.
	/// </summary>
	[global::System.Serializable]
	[global::IKVM.Attributes.SourceFileAttribute(null)]
	[global::IKVM.Attributes.ImplementsAttribute(new string[] {
		"com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailController"})]
	public class LogicRouteElementDetailController : global::java.lang.Object, global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailController, global::java.io.Serializable.__Interface, global::System.Runtime.Serialization.ISerializable
	{
		private const long serialVersionUID = 5920409782883106158L;
		
		// Keyed by the element itself, so lookups use whatever equality and hash code the element
		// type defines. Storing a second item for an equal element replaces the first.
		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/bucket/rou" +
			"te/controller/detail/ILogicRouteElementDetailItem;>;")]
		private global::java.util.Map detailMap;
		
		// Builds a new list from the map's values, drops nulls, and sorts it with the given
		// comparator, leaving the map untouched; an empty map yields an empty list. setDetails
		// never stores null, so the filter only matters for nulls put in through the map from
		// getRouteDetailMap. Collections.sort is stable, but items the comparator treats as equal
		// keep the HashMap's iteration order, which is unspecified.
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/Comparator<Lcom/draravan/jopt/member/bucket/route/controller/detail/IL" +
			"ogicRouteElementDetailItem;>;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/rout" +
			"e/controller/detail/ILogicRouteElementDetailItem;>;")]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::java.util.List getAsSortedList(global::java.util.Comparator c)
		{
			global::java.util.List sortedList = (global::java.util.List)this.detailMap.values().stream().filter(new global::com.draravan.jopt.member.bucket.route.controller.detail.LogicRouteElementDetailController.NonNullItemPredicate()).collect(global::java.util.stream.Collectors.toList());
			global::java.util.Collections.sort(sortedList, c);
			return sortedList;
		}
		
		// The element is the eleventh parameter here but goes first to the item constructor; the
		// other values keep their order. The item is returned even when its element is null, in
		// which case setDetails does not store it.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem setDetails(long arrivalTime, long departureTime, long transitionTime, long idleTime, bool isDelocatedIdleTime, long whiteSpaceIdleTime, long productiveVisitDuration, double transitionDistance, long earlyDeviation, long lateDeviation, global::com.draravan.jopt.member.unit.IOptimizationElement element, int choosenOpeningHoursIndex, int choosenWorkingHoursIndex, string visitorId, global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus scheduleStatus, double[] curVisitorLoadChange, double[] curVisitorCapacity, global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot depotBeforeVisit, global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot visitDepotExchangeHelper, global::com.draravan.jopt.config.types.Position effectivePosition)
		{
			global::com.draravan.jopt.member.bucket.route.controller.detail.LogicRouteElementDetailItem elementDetailItem = new global::com.draravan.jopt.member.bucket.route.controller.detail.LogicRouteElementDetailItem(element, arrivalTime, departureTime, transitionTime, idleTime, isDelocatedIdleTime, whiteSpaceIdleTime, productiveVisitDuration, transitionDistance, earlyDeviation, lateDeviation, choosenOpeningHoursIndex, choosenWorkingHoursIndex, visitorId, scheduleStatus, curVisitorLoadChange, curVisitorCapacity, depotBeforeVisit, visitDepotExchangeHelper, effectivePosition);
			this.setDetails(elementDetailItem);
			return elementDetailItem;
		}
		
		// Ignores a null item or one without an element; otherwise stores it under its element,
		// replacing any earlier item for that element.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setDetails(global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem value)
		{
			if (value != null && value.getElement() != null)
			{
				this.detailMap.put(value.getElement(), value);
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public LogicRouteElementDetailController() : base()
		{
			this.detailMap = new global::java.util.HashMap();
		}
		
		// Returns null when no item is stored for the element.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem getElementDetails(global::com.draravan.jopt.member.unit.IOptimizationElement value)
		{
			return (global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)this.detailMap.get(value);
		}
		
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::java.util.List getAsSortedListByArrival()
		{
			return this.getAsSortedList(global::com.draravan.jopt.member.bucket.route.controller.detail.RouteElementComparers.ArrivalTimeOrder);
		}
		
		// Returns the live map, so changes made through it, null values included, affect later
		// lookups and sorted lists.
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/bucket/rou" +
			"te/controller/detail/ILogicRouteElementDetailItem;>;")]
		public virtual global::java.util.Map getRouteDetailMap()
		{
			return this.detailMap;
		}
		
		// Checks the holder's flags in a fixed order (in-time, idling, early, late) and takes the
		// first that is true. For example, a holder that is both idling and early gets Idle; with
		// no flag set, the status stays Unknown.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem invokeNodeDataHolder(global::com.draravan.jopt.assessment.costassessor.EvaluatedNodeDataHolder nodeHolder)
		{
			global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus scheduleStatus = global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus.UnknownInstance;
			if (nodeHolder.isInTime())
			{
				scheduleStatus = global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus.InTimeInstance;
			}
			else if (nodeHolder.isIdling())
			{
				scheduleStatus = global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus.IdleInstance;
			}
			else if (nodeHolder.isEarly())
			{
				scheduleStatus = global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus.EarlyInstance;
			}
			else if (nodeHolder.isLate())
			{
				scheduleStatus = global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus.LateInstance;
			}
			// Absent optionals become null depots. The exchange helper supplies its depot through
			// ExchangeDepots.NodeDepot, while the before-visit value is used directly.
			global::java.util.Optional obj = nodeHolder.getVisitDepotExchangeHelper();
			global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot iNodeDepot = null;
			if (obj.isPresent())
			{
				iNodeDepot = ((global::com.draravan.jopt.member.unit.pnd.loadexchange.ExchangeDepots)obj.get()).NodeDepot();
			}
			global::java.util.Optional obj2 = nodeHolder.getNodeDepotBeforeVisit();
			global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot iNodeDepot2 = null;
			if (obj2.isPresent())
			{
				iNodeDepot2 = (global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot)obj2.get();
			}
			// The holder is marked invoked before its values are copied into the new item and
			// stored.
			nodeHolder.setWasInvoked(true);
			// The before-visit depot is passed ahead of the exchange-helper depot, matching the
			// depotBeforeVisit and visitDepotExchangeHelper parameters. The node is cast to
			// IOptimizationElement so it can serve as the map key.
			return this.setDetails(nodeHolder.getArrivalTime(), nodeHolder.getDepartureTime(), nodeHolder.getTransitionTime(), nodeHolder.getIdleTime(), nodeHolder.isDelocatedIdleTime(), nodeHolder.getWhiteSpaceIdleTime(), nodeHolder.getProductiveVisitDuration(), nodeHolder.getTransitionDistance(), nodeHolder.getEarlyDeviation(), nodeHolder.getLateDeviation(), (global::com.draravan.jopt.member.unit.IOptimizationElement)nodeHolder.getNode(), nodeHolder.getChoosenOpeningHoursIndex(), nodeHolder.getChoosenWorkingHoursIndex(), nodeHolder.getVisitorId(), scheduleStatus, nodeHolder.getCurVisitorLoadChange(), nodeHolder.getCurVisitorCapacity(), iNodeDepot2, iNodeDepot, nodeHolder.getEffectivePosition());
		}
		
		[global::IKVM.Attributes.HideFromJava]
		public static implicit operator global::java.io.Serializable(global::com.draravan.jopt.member.bucket.route.controller.detail.LogicRouteElementDetailController controller)
		{
			return global::java.io.Serializable.Cast(controller);
		}
		
		[global::System.Security.SecurityCritical]
		[global::IKVM.Attributes.HideFromJava]
		virtual protected void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			// Passes .NET serialization to the ikvm.internal.Serialization writer; the method is
			// virtual so subclasses can extend what is written.
			global::ikvm.@internal.Serialization.writeObject(this, info);
		}

		// Explicit interface implementation that forwards to the protected virtual method, so a
		// subclass override is the one used.
		void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo p0, global::System.Runtime.Serialization.StreamingContext p1)
		{
			this.GetObjectData(p0, p1);
		}

		// Restores state through readObject instead of the default constructor, which is the only
		// place the empty map is created.
		[global::IKVM.Attributes.HideFromJava]
		protected LogicRouteElementDetailController(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			global::ikvm.@internal.Serialization.readObject(this, info);
		}
		
		// Predicate used by getAsSortedList to keep only non-null values; its combinators delegate
		// to the Predicate interface defaults.
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class NonNullItemPredicate : object, global::java.util.function.Predicate
		{
			internal NonNullItemPredicate() : base()
			{
			}

			/// <summary>
			/// Casts to the item interface before the null check; a null passes the cast and yields
			/// false.
			/// </summary>
			public bool test(object item)
			{
				global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem logicRouteElementDetailItem = (global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)item;
				return global::java.util.Objects.nonNull(logicRouteElementDetailItem);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}
	}
}
