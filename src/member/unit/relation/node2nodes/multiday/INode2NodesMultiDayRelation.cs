/*
 * Declares a multi-day relation that is both a node-to-many-nodes relation and a node-to-node
 * relation. It adds switches for a forced same visitor, allowed overlap and filtering for
 * working-hours gaps. Anchor details are held as raw java.util.List values.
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
using com.draravan.jopt.member.unit.relation.node2nodes;
using IList = System.Collections.IList;
using System.Collections;
using java.io;

namespace com.draravan.jopt.member.unit.relation.node2nodes.multiday
{
	public interface INode2NodesMultiDayRelation : INode2MultiNodesRelation, com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation, com.draravan.jopt.member.unit.relation.node2node.INodeRelation, java.io.Serializable.__Interface
	{
		void setIsForcedSameVisitor(System.Boolean b);

		void setIsOverlapAllowed(System.Boolean b);

		void setAnchorDetails(java.util.List l);

		java.util.List getAnchorDetails();

		void filterForWorkingHoursGap(System.Boolean b);

		/// <summary>
		/// Minimal anchor details have a setter but no getter in this interface, unlike the
		/// setAnchorDetails and getAnchorDetails pair.
		/// </summary>
		void setMinimalAnchorDetails(java.util.List l);
	}
}
