/*
 * Describes an entity as an index-addressable list of ILogicEntityRoute plus the controllers that
 * hold its cost, violation, relationship, operator, working-hour and joined-detail data. Routes
 * are read by index, iterator, resource or element id, added or removed by index or reference, and
 * exchanged with clones or with other routes. copy and the partialCopy methods each return an
 * IEntity. Lookups that may find nothing return java.util.Optional.
 */
using System;
using com.draravan.jopt.framework.firstentitycreation;
using com.draravan.jopt.member.bucket.entity.controller.costandviolation;
using com.draravan.jopt.member.bucket.entity.controller.detail;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.member.unit.violation;
using IKVM.Attributes;

namespace com.draravan.jopt.member.bucket.entity
{
	/// <summary>
	/// Being Serializable and Cloneable lets an entity be written with Java serialization and
	/// cloned.
	/// </summary>
	[Implements(new string[]{"java.io.Serializable", "java.lang.Cloneable"})]
	public interface IEntity : java.io.Serializable.__Interface, java.lang.Cloneable.__Interface
	{
		
		IEntity copy();
		
		// i is a position in the route list that getRoutes returns.
		com.draravan.jopt.member.bucket.route.ILogicEntityRoute getRoute(int i);
		
		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		java.util.List getRoutes();
		
		// Takes two routes and returns a new IEntity, unlike
		// exchangeExistingRouteWithExistingRoute, which returns a bool.
		IEntity partialCopyExchangeExistingRoute(com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler1, 
		                                         com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler2);
		
		// The setter for the flag that isUnassessed reads back.
		void  setIsUnassessed(bool b);
		
		// Appends to the route list; the overload taking an int inserts at that index.
		void  addRoute(com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler);
		
		int getRouteCount();
		
		// The ListIterator element type is ILogicEntityRoute.
		[Signature("()Ljava/util/ListIterator<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		java.util.ListIterator getRouteIterator();
		
		// Paired with getEntityArranger.
		void  setEntityArranger(com.draravan.jopt.framework.firstentitycreation.IEntityArranger iea);
		
		bool hasResource(System.String str);
		
		// Paired with setJoinedCost.
		double getJoinedCost();
		
		bool hasNode(System.String str);
		
		// The argument is a list of ILogicEntityRoute; the result is an IEntity.
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;)Lcom/draravan/jopt/member/bucket/entity/IEntity;")]
		IEntity partialCopy(java.util.List l);
		
		void  setIsRequestAllRoutesElementDetails(bool b);
		
		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		java.util.List getAllEntityElements();
		
		com.draravan.jopt.framework.firstentitycreation.IEntityArranger getEntityArranger();
		
		// Returns a route for the one given.
		com.draravan.jopt.member.bucket.route.ILogicEntityRoute exchangeExistingRouteWithClone(com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler);
		
		// The exchange reports its outcome as a bool.
		bool exchangeExistingRouteWithExistingRoute(com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler1, 
		                                            com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler2);
		
		// One of five controller getters on this interface; each has a matching setter further
		// down. The relationship setter is spelled setRelationShipController.
		com.draravan.jopt.member.bucket.entity.controller.detail.IJoinedEntityDetailController getJoinedDetailController();
		
		// Counts optimizable elements across routes; getTotalRoutesDistinctElementsCount gives the
		// distinct-element count.
		int getTotalRoutesOptimizableElementsCount();
		
		// Works over the entity's own routes; updateJointEntityBaseValueWithRoute takes a single
		// route.
		void  updateJointEntityBaseValueWithOwnRoutes();

		// Redeclared so that toString is callable through IEntity in C#; toString(bool) is the
		// flagged variant.
		System.String toString();

		// Takes a String and returns a list of IOptimizationElement.
		[Signature("(Ljava/lang/String;)Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
        java.util.List getAllRoutesElements(System.String str);
		
		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		java.util.List getAnchoredRoutes();
		
		// Optional of IOptimizationElement, so a missing id gives an empty Optional rather than
		// null.
		[Signature("(Ljava/lang/String;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		java.util.Optional getElement(System.String str);
		
		// Both getFirstMatchingRoute overloads return an Optional of a single route, one keyed by
		// INode and one by a String.
		[Signature("(Lcom/draravan/jopt/member/unit/node/INode;)Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		java.util.Optional getFirstMatchingRoute(com.draravan.jopt.member.unit.node.INode @in);
		
		[Signature("(Ljava/lang/String;)Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		java.util.Optional getFirstMatchingRoute(System.String str);
		
		// Two lists of IOptimizationElement, one for none-optimizable elements and one for
		// optimizable ones.
		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		java.util.List getNoneOptimizableElements();
		
		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		java.util.List getOptimizableElements();
		
		com.draravan.jopt.member.bucket.entity.controller.costandviolation.IEntityCostAndViolationController getEntityCostAndViolationController();
		
		com.draravan.jopt.member.bucket.entity.controller.relationship.IRelationshipController getRelationshipController();
		
		int getTotalRoutesDistinctElementsCount();
		
		System.String toOverviewResult();
		
		void  addRoute(int i, com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler);

		// The overload of removeRoute by reference; removeRoute(int) removes by index.
		void  removeRoute(ILogicEntityRoute iler);
		
		com.draravan.jopt.member.bucket.entity.controller.multiroute.IMultiWorkingHoursConstraintController getMultiWorkingHoursConstraintController();
		
		// Replaces the route list with a list of ILogicEntityRoute.
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;)V")]
		void  setRoutes(java.util.List l);
		
		void  removeRoute(int i);

		void  setJoinedDetailController(IJoinedEntityDetailController ijedc);
		
		// Elements are IViolationMetrics.
		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolationMetrics;>;")]
		java.util.List getRouteViolationSummaries();
		
		void  setEntityCostAndViolationController(com.draravan.jopt.member.bucket.entity.controller.costandviolation.IEntityCostAndViolationController iecavc);
		
		void  setJoinedCost(double d);
		
		// Takes and returns lists of ILogicEntityRoute.
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		java.util.List exchangeExistingRoutesWithClones(java.util.List l);
		
		void  setRelationShipController(com.draravan.jopt.member.bucket.entity.controller.relationship.IRelationshipController irc);
		
		com.draravan.jopt.member.bucket.entity.controller.invokedoperator.IEntityInvokedOperatorController getEntityInvokedOperatorController();
		
		void  setEntityInvokedOperatorController(com.draravan.jopt.member.bucket.entity.controller.invokedoperator.IEntityInvokedOperatorController ieioc);
		
		void  updateJointEntityBaseValueWithRoute(com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler);
		
		void  setMultiWorkingHoursConstraintController(com.draravan.jopt.member.bucket.entity.controller.multiroute.IMultiWorkingHoursConstraintController imwhcc);
		
		bool isUnassessed();

		System.String toString(bool b);
		
		// Maps each IResource to a boxed Integer.
		[Signature("()Ljava/util/Map<Lcom/draravan/jopt/member/unit/resource/IResource;Ljava/lang/Integer;>;")]
		java.util.Map getResourceFirstOccurenceAbsoluteIndexMap();
		
		[Signature("(Lcom/draravan/jopt/member/unit/resource/IResource;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		java.util.List getRoutesByResource(com.draravan.jopt.member.unit.resource.IResource ir);
		
		[Signature("(Ljava/lang/String;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		java.util.List getRoutesContainingElementId(System.String str);
		
		// A long value.
		long getBuildTimeStamp();

		// getElement(String) with an extra flag; it still returns an Optional.
		[Signature("(Ljava/lang/String;Z)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
        java.util.Optional getElement(System.String str, bool b);

		// getRoutesContainingElementId(String) with an extra flag; it returns a List.
		[Signature("(Ljava/lang/String;Z)Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
        java.util.List getRoutesContainingElementId(System.String str, bool b);

		// Takes two strings and a flag and returns an Optional of one route, not a List like the
		// other overloads of the same name.
		[Signature("(Ljava/lang/String;Ljava/lang/String;Z)Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
        java.util.Optional getRoutesContainingElementId(System.String str1, System.String str2, bool b);
	}
}
