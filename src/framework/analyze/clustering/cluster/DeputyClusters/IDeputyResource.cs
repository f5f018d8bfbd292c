#pragma warning disable 109, 1591

namespace com.draravan.jopt.framework.analyze.clustering.cluster.DeputyClusters
{
	/// <summary>
	/// A resource standing in for a cluster, with limits on members and cost.
	/// </summary>
	public interface IDeputyResource
	{
		global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster GetCluster();
		
		global::com.draravan.jopt.member.unit.resource.IResource GetResource();
		
		/// <summary>
		/// AddMember and RemoveMember are marked obsolete; TryAddMember is the remaining way to add
		/// a member.
		/// </summary>
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		void AddMember(global::com.draravan.jopt.framework.analyze.clustering.cluster.ClusterMember member);
		
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		void RemoveMember(global::com.draravan.jopt.framework.analyze.clustering.cluster.ClusterMember member);
		
		/// <summary>
		/// Reports whether the deputy can take no more members.
		/// </summary>
		bool IsFull();
		
		global::com.draravan.jopt.member.unit.resource.IResource GetDeputy();
		
		global::System.Int32 GetNodeCount();
		
		global::System.Int32 GetResourceCount();
		
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		global::System.Double GetLegacyCost();
		
		/// <summary>
		/// Cost that this deputy charges for a single member.
		/// </summary>
		global::System.Double GetMemberCost(global::com.draravan.jopt.framework.analyze.clustering.cluster.ClusterMember member);
		
		bool ContainsMember(global::com.draravan.jopt.framework.analyze.clustering.cluster.ClusterMember member);
		
		void Reset();
		
		global::System.String GetLabel();
		
		void Normalize();
		
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/member/unit/resource/IResource;>;")]
		global::java.util.List GetResources();
		
		/// <summary>
		/// Returns false when the member is not added; limit, threshold, strict and tolerance
		/// control that decision.
		/// </summary>
		bool TryAddMember(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::com.draravan.jopt.framework.analyze.clustering.cluster.ClusterMember member, global::System.Double limit, global::System.Double threshold, bool strict, global::System.Double tolerance);
		
		/// <summary>
		/// Takes the same inputs as TryAddMember but returns the candidate assignments as a list.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/framework/analyze/clustering/cluster/a;DDZD)Ljava/util/List<Lcom/draravan/jopt/framework/analyze/clustering/cluster/a/d;>;")]
		global::java.util.List PlanAssignments(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::com.draravan.jopt.framework.analyze.clustering.cluster.ClusterMember member, global::System.Double limit, global::System.Double threshold, bool strict, global::System.Double tolerance);

		// The planners and savings algorithms reach the deputy through these short names; each
		// stands for one of the members above.
		
		/// <summary>
		/// TryAddMember.
		/// </summary>
		bool a(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::com.draravan.jopt.framework.analyze.clustering.cluster.ClusterMember member, double limit, double threshold, bool strict, double tolerance);
		
		/// <summary>
		/// PlanAssignments.
		/// </summary>
		global::java.util.List b(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::com.draravan.jopt.framework.analyze.clustering.cluster.ClusterMember member, double limit, double threshold, bool strict, double tolerance);
		
		/// <summary>
		/// GetResource: the placeholder resource that stands for the whole cluster.
		/// </summary>
		global::com.draravan.jopt.member.unit.resource.IResource b();
		
		/// <summary>
		/// GetMemberCost.
		/// </summary>
		double c(global::com.draravan.jopt.framework.analyze.clustering.cluster.ClusterMember member);
		
		/// <summary>
		/// IsFull: moves to the next resource and duty period, false once all are used.
		/// </summary>
		bool c();
		
		/// <summary>
		/// ContainsMember: releases the member and reports whether it was assigned.
		/// </summary>
		bool d(global::com.draravan.jopt.framework.analyze.clustering.cluster.ClusterMember member);
		
		/// <summary>
		/// GetDeputy: the resource the last c() moved to.
		/// </summary>
		global::com.draravan.jopt.member.unit.resource.IResource d();
		
		/// <summary>
		/// GetNodeCount: the duty-period index of that resource.
		/// </summary>
		int e();
		
		/// <summary>
		/// GetResourceCount.
		/// </summary>
		int f();
		
		/// <summary>
		/// Reset.
		/// </summary>
		void h();
		
		/// <summary>
		/// GetResources.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/member/unit/resource/IResource;>;")]
		global::java.util.List k();
		
		// The parallel savings algorithm uses these names for c(), d(), e() and f().
		
		bool MoveNext();
		
		global::com.draravan.jopt.member.unit.resource.IResource GetVisitingResource();
		
		int GetWorkingHoursIndex();
		
		int GetIterationCount();
	}
}
