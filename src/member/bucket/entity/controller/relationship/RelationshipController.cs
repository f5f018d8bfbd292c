/*
 * Collects relation costs for an entity: a map from each node-to-node relation to its
 * RelationCost, a running total, and per-element detail items held in a working map and a
 * persistent map. Details are written to both maps together and looked up in the working map
 * first, with a fallback to the persistent one. The working-map accessors and the detail add and
 * lookup methods lock on the instance, and partialCopy takes the same lock while it snapshots the
 * working map. Both copy methods give the new controller its own maps holding the same entries.
 */
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.relation.node2node;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Threading;


namespace com.draravan.jopt.member.bucket.entity.controller.relationship
{
	[Serializable]
	public class RelationshipController : java.lang.Object, IRelationshipController, java.io.Serializable.__Interface, IDeserializationCallback
	{
		private const long serialVersionUID = 6916271604652223849L;

		private java.util.Map relation2CostMap;

		/// <summary>
		/// Grows only through addRelationShipCost or is replaced by setRelationShipCost; it is not
		/// derived from relation2CostMap.
		/// </summary>
		private double relationShipCost;

		/// <summary>
		/// Both detail maps are not serialized and are recreated empty after deserialization.
		/// </summary>
		[NonSerialized]
        private java.util.Map node2DetailsMap;

        /// <summary>
        /// Second detail store, written alongside the working map; lookups reach it only when the
        /// working map has no entry for the element.
        /// </summary>
        [NonSerialized]
		private java.util.Map node2DetailsPersistendMap;

        [MethodImpl(MethodImplOptions.NoInlining)]
		public RelationshipController() : base()
		{
			relation2CostMap = new java.util.concurrent.ConcurrentHashMap(16, 0.9f, 1);
			relationShipCost = 0f;
			setRelationShipDetailMap(new java.util.concurrent.ConcurrentHashMap(16, 0.9f, 1));
			setPersistentRelationShipDetailMap(new java.util.concurrent.ConcurrentHashMap(16, 0.9f, 1));
		}

		public virtual void OnDeserialization(object sender)
		{
			setRelationShipDetailMap(new java.util.concurrent.ConcurrentHashMap(16, 0.9f, 1));
			setPersistentRelationShipDetailMap(new java.util.concurrent.ConcurrentHashMap(16, 0.9f, 1));
		}

		public virtual java.util.Map getPersistendRelationShipDetailMap()
		{
			return node2DetailsPersistendMap;
		}

		public virtual java.util.Map getRelation2CostItemMap()
		{
			return relation2CostMap;
		}

		public virtual double getRelationShipCost()
		{
			return relationShipCost;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual java.util.Map getRelationShipDetailMap()
		{
			return node2DetailsMap;
		}

		public virtual void setPersistentRelationShipDetailMap(java.util.Map m)
		{
			node2DetailsPersistendMap = m;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setRelationShipDetailMap(java.util.Map m)
		{
			node2DetailsMap = m;
		}

		/// <summary>
		/// A later put for the same relation replaces the earlier cost.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void putRelation2CostItem(INode2NodeRelation innr, RelationCost cost)
		{
			relation2CostMap.put(innr, cost);
		}

		public virtual void setRelation2CostItemMap(java.util.Map m)
		{
			relation2CostMap = m;
		}

		public virtual void setRelationShipCost(double d)
		{
			relationShipCost = (double)d;
		}

		public virtual void addRelationShipCost(double d)
		{
			relationShipCost = (double)(relationShipCost + d);
		}

		/// <summary>
		/// Both maps receive the same item under the element it reports; with the default
		/// concurrent maps, a null element throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public virtual void addRelationShipDetails(ILogicRouteElementDetailItem ilredi)
		{
			node2DetailsMap.put(ilredi.getElement(), ilredi);
			node2DetailsPersistendMap.put(ilredi.getElement(), ilredi);
		}

		/// <summary>
		/// Returns an empty Optional when neither map holds the element.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public virtual java.util.Optional getRelationShipDetails(IOptimizationElement ioe)
		{
			ILogicRouteElementDetailItem iLogicRouteElementDetailItem = (ILogicRouteElementDetailItem)node2DetailsMap.get(ioe);
			if (iLogicRouteElementDetailItem == null)
			{
				iLogicRouteElementDetailItem = (ILogicRouteElementDetailItem)node2DetailsPersistendMap.get(ioe);
			}
			return java.util.Optional.ofNullable(iLogicRouteElementDetailItem);
		}

		/// <summary>
		/// Copying the working map inside Monitor.Enter(this) uses the same lock as the
		/// synchronized methods, so an addRelationShipDetails call can't run while the snapshot is
		/// taken.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IRelationshipController partialCopy()
		{
			java.util.concurrent.ConcurrentHashMap relationShipDetailMap = new java.util.concurrent.ConcurrentHashMap(16, 0.9f, 1);
			Monitor.Enter(this);
			try
			{
				relationShipDetailMap.putAll(getRelationShipDetailMap());
			}
			finally
			{
				Monitor.Exit(this);
			}
			RelationshipController relationshipController = new RelationshipController();
			relationshipController.setRelationShipDetailMap(relationShipDetailMap);
			// The persistent map is null only if a caller set it so; the copy then seeds its
			// persistent map from the working map, so fallback lookups still find those items.
			if (getPersistendRelationShipDetailMap() == null)
			{
				relationshipController.setPersistentRelationShipDetailMap(new java.util.concurrent.ConcurrentHashMap(getRelationShipDetailMap()));
			}
			else
			{
				relationshipController.setPersistentRelationShipDetailMap(new java.util.concurrent.ConcurrentHashMap(getPersistendRelationShipDetailMap()));
			}
			relationshipController.setRelation2CostItemMap(new java.util.concurrent.ConcurrentHashMap(getRelation2CostItemMap()));
			relationshipController.setRelationShipCost(getRelationShipCost());
			return relationshipController;
		}

		/// <summary>
		/// Gives the same result as partialCopy, except the working map is read through the
		/// synchronized getter but copied outside the instance lock.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IRelationshipController copy()
		{
            var currContrl = this;
			RelationshipController relationshipController = new RelationshipController();
			relationshipController.setRelationShipDetailMap(new java.util.concurrent.ConcurrentHashMap(currContrl.getRelationShipDetailMap()));
			if (currContrl.getPersistendRelationShipDetailMap() == null)
			{
				relationshipController.setPersistentRelationShipDetailMap(new java.util.concurrent.ConcurrentHashMap(currContrl.getRelationShipDetailMap()));
            }
			else
			{
				relationshipController.setPersistentRelationShipDetailMap(new java.util.concurrent.ConcurrentHashMap(currContrl.getPersistendRelationShipDetailMap()));
            }
			relationshipController.setRelation2CostItemMap(new java.util.concurrent.ConcurrentHashMap(currContrl.getRelation2CostItemMap()));
			relationshipController.setRelationShipCost(currContrl.getRelationShipCost());
			return relationshipController;
		}
	}
}
