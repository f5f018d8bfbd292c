/*
 * Result contract that collects violations and invalid nodes and returns them as lists. It extends
 * java.io.Serializable, so results can be serialized.
 */
namespace com.draravan.jopt.assessment.costassessorrestriction.restrictionresult
{
	[IKVM.Attributes.SourceFile(null)]
	[IKVM.Attributes.Implements(new string[]{ "java.io.Serializable"})]
	public interface IEntityRestrictionResult : global::java.io.Serializable.__Interface
	{
		void addViolation(com.draravan.jopt.member.unit.violation.IViolation iv);
		
		void addInvalidNode(com.draravan.jopt.member.unit.node.INode @in);
		
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/node/INode;>;")]
		global::java.util.List getInvalidNodes();
		
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
		global::java.util.List getViolations();
		
		// Bulk form of addViolation; the Signature attribute types the raw List as IViolation
		// elements.
		[IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;)V")]
		void addViolations(java.util.List l);
	}
}
