/*
 * Extends the node relation contract with a set of related nodes, held as a raw java.util.List. It
 * also adds a second checkRelation overload that takes a route element detail item, a list and a
 * flag as well. The single-node getter is marked obsolete, while both setRelatedNode and
 * setRelatedNodes remain.
 */
using System;
using System.Collections.Generic;
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.config.types;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.pnd.load;
using com.draravan.jopt.member.unit.pnd.load.flexload;
using com.draravan.jopt.member.unit.pnd.load.simple;
using com.draravan.jopt.member.unit.pnd.load.timed;
using com.draravan.jopt.member.unit.pnd.load.unload;
using java.io;
using java.time;
using java.util;

namespace com.draravan.jopt.member.unit.relation.node2node
{
	public interface INode2NodeRelation : INodeRelation, java.io.Serializable.__Interface
	{
		java.util.List getRelatedNodes();

		void setRelatedNode(com.draravan.jopt.member.unit.node.INode @in);

		/// <summary>
		/// Marked obsolete. getRelatedNodes returns the whole list.
		/// </summary>
		[System.Obsolete]
		com.draravan.jopt.member.unit.node.INode getRelatedNode();

		void setRelatedNodes(java.util.List l);

		/// <summary>
		/// This overload passes IPropertyProvider before CostAdjuster, the reverse of the
		/// four-argument overload in INodeRelation, so take care with positional arguments.
		/// </summary>
		com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult checkRelation(com.draravan.jopt.member.bucket.entity.IEntity ie, com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, com.draravan.jopt.assessment.costadjustment.CostAdjuster ca, com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem ilredi, java.util.List l, System.Boolean b);

		System.Boolean hasValidRelatedItem();
	}
}
