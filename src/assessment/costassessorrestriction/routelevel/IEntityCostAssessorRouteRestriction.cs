/*
 * Route-level restriction contract. invokeRestriction takes a route, an optional second route, the
 * calling IEntityCostAssessor and a flag, and returns an IEntityRestrictionResult; updateRoute
 * takes a route and returns nothing.
 */
namespace com.draravan.jopt.assessment.costassessorrestriction.routelevel
{
	[IKVM.Attributes.SourceFile(null)]
	[IKVM.Attributes.Implements(new string[]{ "com.draravan.jopt.assessment.costassessorrestriction.IEntityCostAssessorRestriction"})]
	public interface IEntityCostAssessorRouteRestriction : global::com.draravan.jopt.assessment.costassessorrestriction.IEntityCostAssessorRestriction
	{
		// According to the Signature attribute, the first argument is an Optional of
		// ILogicEntityRoute, so it may be empty and must be checked before calling get.
		[IKVM.Attributes.Signature("(Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Z)Lcom/draravan/jopt/assessment/costassessorrestriction/restrictionresult/IEntityRestrictionResult;")]
		global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult invokeRestriction(java.util.Optional o, com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, bool b);
		
		void updateRoute(com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler);
	}
}
