using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.unit.node;
using ikvm.@internal;
using IKVM.Attributes;
using java.util;
using java.util.stream;

namespace com.draravan.jopt.framework.inputplausibility
{
	public partial class InputPlausibilityValidator
	{
		/// <summary>
		/// The node-to-node relations of the entity's nodes whose master or any related node is not
		/// in the entity; each relation is listed once.
		/// </summary>
		[Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;)Ljava/util/List<Lcom/draravan/jopt/member/unit/relation/node2node/INode2NodeRelation;>;")]
		private static List FindBrokenRelations(IEntity ie)
		{
			java.lang.Class nodeClass = ClassLiteral<INode>.Value;
			return (List)((Collection)ie.getAllEntityElements()).stream().filter(new InstanceOfPredicate(nodeClass)).map(new CastToNodeFunction(nodeClass)).map(new NodeRelationsSelector()).flatMap(new ListToStreamFunction()).distinct().filter(new BrokenRelationPredicate(ie)).collect(Collectors.toList());
		}
	}
}
