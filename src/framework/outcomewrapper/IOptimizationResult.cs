/*
 * Extends IOptimizationOutcome with the IEntityContainer, ordered detail items per route, and a
 * text overview from toOverviewResult.
 */
using System;
namespace com.draravan.jopt.framework.outcomewrapper
{
	[global::IKVM.Attributes.SourceFile(null)]
	[global::IKVM.Attributes.Implements(new string[] { "com.draravan.jopt.framework.outcomewrapper.IOptimizationOutcome" })]
	public interface IOptimizationResult : IOptimizationOutcome, global::java.io.Serializable.__Interface
	{
		global::com.draravan.jopt.io.shared.IEntityContainer getContainer();
		
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
		global::java.util.List getOrderedRouteItems(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler);
		
		string toOverviewResult();
		
		// Both string lookups return an Optional, holding one detail item here or a list of detail
		// items for a member node below. Callers must handle the empty case.
		[global::IKVM.Attributes.Signature("(Ljava/lang/String;)Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
		global::java.util.Optional getRouteDetail(string str);
		
		[global::IKVM.Attributes.Signature("(Ljava/lang/String;)Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;>;")]
		global::java.util.Optional getRouteDetailsByMemberNode(string str);
	}
}
