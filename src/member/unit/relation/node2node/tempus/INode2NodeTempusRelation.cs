/*
 * Adds one setter, setTimeComparisonJuncture, to node-to-node relations. It takes two booleans,
 * and how each is read is left to the implementing class. INodeRelation is listed again even
 * though INode2NodeRelation already extends it; C# allows this.
 */
using System;
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.config.types;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.relation.node2node;
using java.io;
using java.util;

namespace com.draravan.jopt.member.unit.relation.node2node.tempus
{
	public interface INode2NodeTempusRelation : INode2NodeRelation, INodeRelation, java.io.Serializable.__Interface
	{
		void setTimeComparisonJuncture(System.Boolean b1, System.Boolean b2);
	}
}
