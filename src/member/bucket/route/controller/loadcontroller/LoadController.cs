using IKVM.Attributes;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.pnd.depot.node;
using java.util;

namespace com.draravan.jopt.member.bucket.route.controller.loadcontroller
{
	/// <summary>
	/// Keeps the state of flexible-load node depots while a route is walked: a depot visited once
	/// is stored under its depot id, so a later visit of the same depot starts from that state.
	/// </summary>
	[System.Serializable]
	[Implements(new string[] { "com.draravan.jopt.member.bucket.route.controller.loadcontroller.ILoadController" })]
	public class LoadController : java.lang.Object, ILoadController
	{
		private const long serialVersionUID = 1L;

		[Signature("Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/member/unit/pnd/depot/node/INodeDepot;>;")]
		private Map nodeDepotMap;

		public LoadController()
		{
			nodeDepotMap = new HashMap();
		}

		public virtual Optional getFlexLoadNodeDepot(string str)
		{
			return Optional.ofNullable(nodeDepotMap.get(str));
		}

		// A later depot with the same id replaces the earlier one. Null is not stored.
		public virtual bool putFlexLoadNodeDepot(INodeDepot ind)
		{
			if (ind == null)
			{
				return false;
			}
			nodeDepotMap.put(ind.getDepotId(), ind);
			return true;
		}

		public virtual Map getNodeDepotMap() => nodeDepotMap;

		public virtual void setNodeDepotMap(Map m)
		{
			nodeDepotMap = m == null ? new HashMap() : m;
		}

		// A new map with the same depot objects.
		public virtual ILoadController partialCopy()
		{
			LoadController copy = new LoadController();
			copy.nodeDepotMap.putAll(nodeDepotMap);
			return copy;
		}

		// A new map with copies of the depots; the loads inside them are still shared.
		public virtual ILoadController copy()
		{
			LoadController copy = new LoadController();
			for (Iterator it = nodeDepotMap.values().iterator(); it.hasNext();)
			{
				copy.putFlexLoadNodeDepot(((INodeDepot)it.next()).partialCopy());
			}
			return copy;
		}

		// Drops the depots of nodes no longer in the route. Returns true when one was dropped.
		public virtual bool cleanByRoute(ILogicEntityRoute iler)
		{
			if (nodeDepotMap.isEmpty())
			{
				return false;
			}
			HashSet depotIds = new HashSet();
			CollectDepotIds(iler.getRouteOptimizableElements(), depotIds);
			CollectDepotIds(iler.getRouteNoneOptimizableElements(), depotIds);
			CollectDepotIds(iler.getRoutePillars(), depotIds);
			return nodeDepotMap.keySet().retainAll(depotIds);
		}

		private static void CollectDepotIds(List elements, Set depotIds)
		{
			for (Iterator it = elements.iterator(); it.hasNext();)
			{
				if (it.next() is INode node && node.getNodeDepot().isPresent())
				{
					depotIds.add(((INodeDepot)node.getNodeDepot().get()).getDepotId());
				}
			}
		}

		public override string toString() => "LoadController " + nodeDepotMap;
	}
}
