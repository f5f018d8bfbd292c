/*
 * Declares operations that put pillar nodes into an entity's routes. getMatchingRoutes returns the
 * ILogicEntityRoute list tied to one pillar. dropPillars handles a list of pillars and returns a
 * bool, while dropSinglePillarInRoutes handles one pillar and returns a list of ErrorCode.
 * dropPillarsWithCodes returns codes grouped in a map keyed by INode. Every drop method takes a
 * cost assessor and an ErrorCodeValidationSetting, and some also take long values next to the
 * pillars. The interface extends java.io.Serializable.
 */
using System;
namespace com.draravan.jopt.framework.firstentitycreation
{
	[global::IKVM.Attributes.SourceFile(null)]
	[global::IKVM.Attributes.Implements(new string[] { "java.io.Serializable" })]
	public interface IPillarDropper : global::java.io.Serializable.__Interface
	{
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/unit/node/IPillarNode;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		global::java.util.List getMatchingRoutes(global::com.draravan.jopt.member.bucket.entity.IEntity ie, global::com.draravan.jopt.member.unit.node.IPillarNode ipn);
		
		// As the Signature attribute records, l1 holds IPillarNode items and l2 holds boxed
		// java.lang.Long values, so entries of l2 can be null. The overload below takes no Long
		// list.
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;Ljava/util/List<Ljava/lang/Long;>;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/framework/codedefinition/ErrorCodeValidationSetting;)Z")]
		bool dropPillars(global::com.draravan.jopt.member.bucket.entity.IEntity ie, global::java.util.List l1, global::java.util.List l2, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting ecvs);
		
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/framework/codedefinition/ErrorCodeValidationSetting;)Z")]
		bool dropPillars(global::com.draravan.jopt.member.bucket.entity.IEntity ie, global::java.util.List l, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting ecvs);
		
		// Handles a single pillar. The long here is primitive, so no null can be passed, and the
		// result is an ErrorCode list rather than a bool.
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/unit/node/IPillarNode;JLcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/framework/codedefinition/ErrorCodeValidationSetting;)Ljava/util/List<Lcom/draravan/jopt/framework/codedefinition/ErrorCode;>;")]
		global::java.util.List dropSinglePillarInRoutes(global::com.draravan.jopt.member.bucket.entity.IEntity ie, global::com.draravan.jopt.member.unit.node.IPillarNode ipn, long l, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting ecvs);
		
		// Same as the previous overload plus an explicit list of ILogicEntityRoute, the type
		// getMatchingRoutes returns. Here the long becomes l1 and the route list is l2.
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/unit/node/IPillarNode;JLcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;Lcom/draravan/jopt/framework/codedefinition/ErrorCodeValidationSetting;)Ljava/util/List<Lcom/draravan/jopt/framework/codedefinition/ErrorCode;>;")]
		global::java.util.List dropSinglePillarInRoutes(global::com.draravan.jopt.member.bucket.entity.IEntity ie, global::com.draravan.jopt.member.unit.node.IPillarNode ipn, long l1, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::java.util.List l2, global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting ecvs);
		
		// Returns a Map from INode to a List of ErrorCode, so codes are reported per node instead
		// of as one bool for the whole call as in dropPillars.
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;Ljava/util/List<Ljava/lang/Long;>;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/framework/codedefinition/ErrorCodeValidationSetting;)Ljava/util/Map<Lcom/draravan/jopt/member/unit/node/INode;Ljava/util/List<Lcom/draravan/jopt/framework/codedefinition/ErrorCode;>;>;")]
		global::java.util.Map dropPillarsWithCodes(global::com.draravan.jopt.member.bucket.entity.IEntity ie, global::java.util.List l1, global::java.util.List l2, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting ecvs);
	}
}
