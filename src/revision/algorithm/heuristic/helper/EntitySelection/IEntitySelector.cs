/*
 * Picks one IEntity from a list of IEntity. The second, int argument is handed to the
 * implementation, which decides how to use it.
 */
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.revision.algorithm.heuristic.helper.EntitySelection
{
	[global::IKVM.Attributes.SourceFileAttribute((string)null)]
	public interface IEntitySelector
	{
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;I)Lcom/draravan/jopt/member/b" +
			"ucket/entity/IEntity;")]
		new global::com.draravan.jopt.member.bucket.entity.IEntity Select(global::java.util.List l, int i);
	}
}
