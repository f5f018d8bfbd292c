/*
 * Collects the input elements of an optimization, namely nodes, pillar nodes and resources, and
 * builds an IEntity from them. Elements arrive one at a time through the overloaded
 * addOptimizationElement, or as whole sets through the setters. The three getters return those
 * sets, and reset is declared alongside. createEntity combines the collected elements with a
 * property provider, a cost assessor, a node unassigner and the owning IOptimization. The
 * interface extends java.io.Serializable, so implementing classes are Serializable.
 */
using System;
namespace com.draravan.jopt.framework.firstentitycreation
{
	[global::IKVM.Attributes.SourceFile(null)]
	[global::IKVM.Attributes.Implements(new string[] { "java.io.Serializable" })]
	public interface IEntityArranger : global::java.io.Serializable.__Interface
	{
		// The overload is chosen by the argument's static type at compile time, so how a variable
		// is declared decides which of the three overloads handles it.
		void addOptimizationElement(global::com.draravan.jopt.member.unit.node.INode @in);
		
		void addOptimizationElement(global::com.draravan.jopt.member.unit.resource.IResource ir);
		
		void addOptimizationElement(global::com.draravan.jopt.member.unit.node.IPillarNode ipn);
		
		[global::IKVM.Attributes.Signature("()Ljava/util/Set<Lcom/draravan/jopt/member/unit/resource/IResource;>;")]
		global::java.util.Set getResourcesSet();
		
		// The Signature attribute types this set by IOptimizationElement rather than INode, and
		// setNodes takes the same type.
		[global::IKVM.Attributes.Signature("()Ljava/util/Set<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		global::java.util.Set getNodesSet();
		
		[global::IKVM.Attributes.Signature("()Ljava/util/Set<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;")]
		global::java.util.Set getPillars();
		
		// The two Optionals carry, in this order, a comparator for optimization elements and one
		// for resources; an empty Optional supplies no comparator. The shorter overload below
		// takes neither.
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/unit/unassign/INodeUnassigner;Ljava/util/Optional<Ljava/util/Comparator<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;>;Ljava/util/Optional<Ljava/util/Comparator<Lcom/draravan/jopt/member/unit/resource/IResource;>;>;Lcom/draravan/jopt/framework/body/IOptimization;)Lcom/draravan/jopt/member/bucket/entity/IEntity;")]
		global::com.draravan.jopt.member.bucket.entity.IEntity createEntity(global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.member.unit.unassign.INodeUnassigner inu, global::java.util.Optional o1, global::java.util.Optional o2, global::com.draravan.jopt.framework.body.IOptimization io);
		
		global::com.draravan.jopt.member.bucket.entity.IEntity createEntity(global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.member.unit.unassign.INodeUnassigner inu, global::com.draravan.jopt.framework.body.IOptimization io);
		
		[global::IKVM.Attributes.Signature("(Ljava/util/Set<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)V")]
		void setNodes(global::java.util.Set s);
		
		[global::IKVM.Attributes.Signature("(Ljava/util/Set<Lcom/draravan/jopt/member/unit/resource/IResource;>;)V")]
		void setResources(global::java.util.Set s);
		
		[global::IKVM.Attributes.Signature("(Ljava/util/Set<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;)V")]
		void setPillars(global::java.util.Set s);
		
		void reset();
	}
}
