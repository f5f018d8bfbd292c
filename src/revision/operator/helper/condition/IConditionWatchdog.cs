/*
 * Audits constraints. auditNode2Route relates an INode to an ILogicEntityRoute, auditRoute2Route
 * relates two routes through one element or a list of elements, and filterHardNode takes one route
 * and a list of elements and returns a list. Every method takes an IEntityCostAssessor first. The
 * type is Serializable.
 */
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.revision.@operator.helper.condition
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[]{"java.io.Serializable"})]
	[global::IKVM.Attributes.SourceFileAttribute((string)null)]
	public interface IConditionWatchdog : global::java.io.Serializable.__Interface
	{
		// Returns one IConstraint, whereas the five-argument overload at the end returns a List of
		// IConstraint for the same assessor, route and node.
		new global::com.draravan.jopt.member.unit.condition.IConstraint auditNode2Route(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, global::com.draravan.jopt.member.unit.node.INode @in, bool b);

		// The two bool-returning auditRoute2Route overloads differ only in the trailing bool, so
		// overload resolution picks by argument count. Five arguments select this overload, and
		// four arguments ending in one IOptimizationElement select the one below.
		new bool auditRoute2Route(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler1, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler2, global::com.draravan.jopt.member.unit.IOptimizationElement ioe, bool b);

		// Takes and returns a List of IOptimizationElement. Passing a single element in the fourth
		// position selects a bool-returning overload instead.
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/bucke" +
			"t/route/ILogicEntityRoute;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljav" +
			"a/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Ljava/util/List<Lcom" +
			"/draravan/jopt/member/unit/IOptimizationElement;>;")]
		new global::java.util.List auditRoute2Route(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler1, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler2, global::java.util.List l);

		new bool auditRoute2Route(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler1, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler2, global::com.draravan.jopt.member.unit.IOptimizationElement ioe);

		// Takes one route, a list of elements and two bools, and returns a List of
		// IOptimizationElement.
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/bucke" +
			"t/route/ILogicEntityRoute;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimiza" +
			"tionElement;>;ZZ)Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		new global::java.util.List filterHardNode(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, global::java.util.List l, bool b1, bool b2);

		[global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/bucke" +
			"t/route/ILogicEntityRoute;" +
			"Lcom/draravan/jopt/member/unit/node/INode;ZZ)Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/IConstraint;>;")]
		new global::java.util.List auditNode2Route(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, global::com.draravan.jopt.member.unit.node.INode @in, bool b1, bool b2);
	}
}
