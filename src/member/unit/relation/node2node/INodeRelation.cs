/*
 * Declares the serializable base of node relations. It holds a master node and a relation mode of
 * the nested type AbstracNode2NodeRelation.RelationMode. checkRelation evaluates an entity and
 * returns an IEntityRestrictionResult. needsFullJobLevelEvaluation and isFilterRelatedNodes report
 * flags about how the relation is evaluated.
 */
using System;
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.config.types;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.relation.node2nodes;
using javax.measure;
using javax.measure.quantity;
using java.io;
using java.util;

namespace com.draravan.jopt.member.unit.relation.node2node
{
	public interface INodeRelation : java.io.Serializable.__Interface
	{
		com.draravan.jopt.member.unit.node.INode getMasterNode();

		com.draravan.jopt.member.unit.relation.node2node.AbstracNode2NodeRelation.RelationMode getRelationMode();

		System.Boolean needsFullJobLevelEvaluation();

		void setMasterNode(com.draravan.jopt.member.unit.node.INode @in);

		/// <summary>
		/// The argument order is entity, CostAdjuster, IPropertyProvider, then a flag. The longer
		/// overload in INode2NodeRelation swaps the middle two.
		/// </summary>
		com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult checkRelation(com.draravan.jopt.member.bucket.entity.IEntity ie, com.draravan.jopt.assessment.costadjustment.CostAdjuster ca, com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, System.Boolean b);

		System.Boolean isFilterRelatedNodes();

		void setRelationMode(com.draravan.jopt.member.unit.relation.node2node.AbstracNode2NodeRelation.RelationMode annrrm);
	}
}
