/*
 * Bundles one entity with its surroundings: optimization properties, title, node connector, node
 * unassigner and a map of details for non-optimizable nodes. invokeOptimization takes an
 * optimization to act with, and validate reports a bool. The whole container is Java-serializable.
 */
using System;
using IKVM.Attributes;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.unit.condition.workinghour;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.unassign;

namespace com.draravan.jopt.io.shared
{
	[Implements(new string[]{"java.io.Serializable"})]
	public interface IEntityContainer : java.io.Serializable.__Interface
	{
		// Takes the optimization as an argument rather than storing it through a setter.
		void  invokeOptimization(com.draravan.jopt.framework.body.IOptimization io);
		
		void  setEntity(com.draravan.jopt.member.bucket.entity.IEntity ie);
		
		com.draravan.jopt.member.bucket.entity.IEntity getEntity();
		
		java.util.Properties getOptimizationProperties();
		
		void  setOptimizationProperties(java.util.Properties p);
		
		System.String getTitle();
		
		void  setTitle(System.String str);
		
		bool validate();
		
		com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector getNodeConnector();
		
		void  setNodeConnector(com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector inec);
		
		com.draravan.jopt.member.unit.unassign.INodeUnassigner getUnassignNodeManager();
		
		void  setUnassignNodeManager(com.draravan.jopt.member.unit.unassign.INodeUnassigner inu);
		
		// The map has String keys and ILogicRouteElementDetailItem values; the getter below
		// returns the same shape.
		[Signature("(Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;)V")]
		void  setNoneOptimizableNodDetails(java.util.Map m);
		
		[Signature("()Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
		java.util.Map getNoneOptimizableNodDetails();
	}
}
