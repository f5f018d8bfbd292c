/*
 * Collects invalid nodes: addInvalidNodes accepts any java.util.Collection of INode, so both sets
 * and lists fit.
 */
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.member.unit.unassign
{
	[global::IKVM.Attributes.SourceFileAttribute((string)null)]
	public interface IUnassignCollector
	{
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/Collection<Lcom/draravan/jopt/member/unit/node/INode;>;)\u0056")]
		new void addInvalidNodes(global::java.util.Collection nodes);
	}
}
