/*
 * Manages unassigned optimization elements. unassignNodes takes a list of IEntity and a list of
 * IOptimizationElement and returns a list of INodeFilterReason. The other methods add to, look up,
 * remove from, count and clear a collection of unassigned elements. The type is Serializable, and
 * copy returns an INodeUnassigner.
 */
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.member.unit.unassign
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[]{"java.io.Serializable"})]
	[global::IKVM.Attributes.SourceFileAttribute((string)null)]
	public interface INodeUnassigner : global::java.io.Serializable.__Interface
	{
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;Ljava/util/List<Lcom/draravan/jopt/me" +
			"mber/unit/IOptimizationElement;>;)Ljava/util/List<Lcom/draravan/jopt/member/unit/filter" +
			"/auto/reason/INodeFilterReason;>;")]
		new global::java.util.List unassignNodes(global::java.util.List l1, global::java.util.List l2);

		// The wildcard element type lets a list of any IOptimizationElement subtype be passed
		// without conversion. removeUnassignedNodes accepts the same kind of list and returns a
		// bool.
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<+Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)\u0056")]
		new void addUnassignedNodes(global::java.util.List l);

		new global::com.draravan.jopt.member.unit.unassign.INodeUnassigner copy();

		// Returns at most one match, wrapped in an Optional, whereas getUnassignedNodesById
		// returns a List for the same id string.
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/IOptimizationElem" +
			"ent;>;")]
		new global::java.util.Optional getUnassignedFirstNodeById(string str);

		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		new global::java.util.List getUnassignedNodes();

		new void cleanUnassignedNodeList();

		new bool removeUnassignedNode(global::com.draravan.jopt.member.unit.IOptimizationElement ioe);

		new bool hasUnassignedNodes();

		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<+Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Z")]
		new bool removeUnassignedNodes(global::java.util.List l);

		[global::IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;)Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElem" +
			"ent;>;")]
		new global::java.util.List getUnassignedNodesById(string str);

		new int getUnassignedNodesCount();
	}
}
