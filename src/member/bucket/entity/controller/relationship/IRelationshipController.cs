/*
 * Tracks relationship cost and details for an entity. It holds a double total that can be set or
 * added to, and a map from INode2NodeRelation to RelationshipCostItem. It also holds two maps from
 * IOptimizationElement to ILogicRouteElementDetailItem, one of them named persistent. copy and
 * partialCopy both return IRelationshipController.
 */
using System;
using IKVM.Attributes;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.relation.node2node;

namespace com.draravan.jopt.member.bucket.entity.controller.relationship
{
	[Implements(new string[]{"java.io.Serializable"})]
	public interface IRelationshipController : java.io.Serializable.__Interface
	{
		
		double getRelationShipCost();
		
		// Keys are INode2NodeRelation and values are RelationshipCostItem.
		[Signature("()Ljava/util/Map<Lcom/draravan/jopt/member/unit/relation/node2node/INode2NodeRelation;Lcom/draravan/jopt/member/bucket/entity/controller/relationship/RelationshipCostItem;>;")]
		java.util.Map getRelation2CostItemMap();

		// Adds a single detail item; getRelationShipDetails looks one up by IOptimizationElement.
		void  addRelationShipDetails(ILogicRouteElementDetailItem ilredi);

		// Optional of ILogicRouteElementDetailItem, so a missing element gives an empty Optional.
		[Signature("(Lcom/draravan/jopt/member/unit/IOptimizationElement;)Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
        java.util.Optional getRelationShipDetails(com.draravan.jopt.member.unit.IOptimizationElement ioe);
		
		void  addRelationShipCost(double d);
		
		// Takes a RelationCost value for the given INode2NodeRelation.
		void  putRelation2CostItem(com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation innr, RelationCost rc);
		com.draravan.jopt.member.bucket.entity.controller.relationship.IRelationshipController copy();
		// Returns the same interface type as copy.
		com.draravan.jopt.member.bucket.entity.controller.relationship.IRelationshipController partialCopy();
		
		// The setter for the persistent map; its getter is getPersistendRelationShipDetailMap,
		// spelled as written.
		[Signature("(Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;)V")]
		void  setPersistentRelationShipDetailMap(java.util.Map m);
		
		// Takes the same map shape that getRelation2CostItemMap returns.
		[Signature("(Ljava/util/Map<Lcom/draravan/jopt/member/unit/relation/node2node/INode2NodeRelation;Lcom/draravan/jopt/member/bucket/entity/controller/relationship/RelationshipCostItem;>;)V")]
		void  setRelation2CostItemMap(java.util.Map m);
		
		void  setRelationShipCost(double d);
		
		// Both detail maps share key and value types but are set through separate setters.
		[Signature("()Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
		java.util.Map getRelationShipDetailMap();
		
		[Signature("(Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;)V")]
		void  setRelationShipDetailMap(java.util.Map m);
		
		[Signature("()Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
		java.util.Map getPersistendRelationShipDetailMap();
	}
}
