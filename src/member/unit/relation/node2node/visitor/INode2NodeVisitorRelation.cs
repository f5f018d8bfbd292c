/*
 * Adds setters that place visitor and route constraints on a node-to-node relation. They cover a
 * forced same or different visitor, a forced same or different route, and a combined mode of same
 * visitor with different route.
 */
using System;
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.config.types;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.relation.node2node;
using java.io;
using java.time;
using java.util;

namespace com.draravan.jopt.member.unit.relation.node2node.visitor
{
	public interface INode2NodeVisitorRelation : INode2NodeRelation, INodeRelation, java.io.Serializable.__Interface
	{
		void setIsForcedDifferentVisitor();

		void setIsForcedSameVisitor();

		void setIsForcedSameRoute();

		/// <summary>
		/// Only this setter takes a boolean; the other four take no arguments.
		/// </summary>
		void setIsForcedDifferentRoute(System.Boolean b);

		void setIsForcedSameVisitorForcedDifferentRoute();
	}
}
