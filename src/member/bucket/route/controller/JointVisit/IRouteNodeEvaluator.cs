/*
 * Declares the node evaluator that a route holds as its cluster controller. Forward() and
 * Backward() return the same interface, so calls can chain. Evaluate takes the route, a node, a
 * data holder and properties, while Score needs only properties.
 */
namespace com.draravan.jopt.member.bucket.route.controller.JointVisit
{
	public interface IRouteNodeEvaluator
	{
		com.draravan.jopt.member.bucket.route.controller.JointVisit.IRouteNodeEvaluator Forward();
		com.draravan.jopt.member.bucket.route.controller.JointVisit.IRouteNodeEvaluator Backward();
		void Evaluate(com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, com.draravan.jopt.member.unit.node.INode @in, com.draravan.jopt.assessment.costassessor.EvaluatedNodeDataHolder endh, com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp);
		double Score(com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp);
		int GetFirstIndex();
		int GetLastIndex();
	}
}
