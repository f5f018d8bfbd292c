namespace com.draravan.jopt.member.unit.relation.node2nodes
{
	/// <summary>
	/// A relation from one master node to several related nodes, judged over the whole job.
	/// </summary>
	[IKVM.Attributes.Implements(new string[] { "com.draravan.jopt.member.unit.relation.node2node.INodeRelation" })]
	public interface INode2MultiNodesRelation : com.draravan.jopt.member.unit.relation.node2node.INodeRelation, java.io.Serializable.__Interface
	{
	}
}
