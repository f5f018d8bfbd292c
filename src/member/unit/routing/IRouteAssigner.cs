/*
 * Declares route assignment over lists of IEntity members and an ILogicEntityRoute. It covers
 * redistributing a route, redistributing optimization elements with pillar-node neighbors, a bool
 * check over members named HasNoAssessableEntities, and reassigning route elements for one member
 * within its bucket. Three of the four methods take an IEntityCostAssessor. Every method takes one
 * or two Optional of Long values, and each of these may be empty.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.node;
using System.Collections.Generic;
using IKVM.Attributes;

namespace com.draravan.jopt.member.unit.routing
{
    public interface IRouteAssigner
    {
        /// <summary>
        /// Per the signature, outerBucket is a List of IEntity and both Optionals wrap Long.
        /// </summary>
        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/Optional<Ljava/lang/Long;>;Ljava/util/Optional<Ljava/lang/Long;>;Z)V")]
        void RedistributeRoute(java.util.List outerBucket, ILogicEntityRoute iler, IEntityCostAssessor ieca, java.util.Optional opt1, java.util.Optional opt2, bool b);

        /// <summary>
        /// usageList holds IOptimizationElement items and neighbors holds IPillarNode items. This
        /// is the only method here that takes no cost assessor.
        /// </summary>
        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;Ljava/util/List<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;Ljava/util/Optional<Ljava/lang/Long;>;Ljava/util/Optional<Ljava/lang/Long;>;)V")]
        void RedistributeElements(java.util.List members, ILogicEntityRoute iler, java.util.List usageList, java.util.List neighbors, java.util.Optional opt1, java.util.Optional opt2);

        /// <summary>
        /// The check takes an int along with the members list and a single Optional of Long.
        /// </summary>
        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;ILcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/Optional<Ljava/lang/Long;>;)Z")]
        bool HasNoAssessableEntities(java.util.List members, int i, IEntityCostAssessor ieca, java.util.Optional opt);

        /// <summary>
        /// thisMember is passed separately from thisBucket, which is a List of IEntity per the
        /// signature.
        /// </summary>
        [Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/Optional<Ljava/lang/Long;>;Ljava/util/Optional<Ljava/lang/Long;>;Z)V")]
        void ReassignRouteElements(IEntity thisMember, java.util.List thisBucket, ILogicEntityRoute iler, IEntityCostAssessor ieca, java.util.Optional opt1, java.util.Optional opt2, bool b);
    }


}
