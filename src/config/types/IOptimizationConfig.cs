/*
 * A generic config with type parameter EXT, whose one member returns its nodes as a java.util.List
 * of Node.
 */
#pragma warning disable 109, 1591

namespace com.draravan.jopt.config.types
{
	[global::IKVM.Attributes.SignatureAttribute("<EXT:Ljava/lang/Object;>Ljava/lang/Object;")]
	public interface IOptimizationConfig
	{
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/config/types/Node;>;")]
		global::java.util.List nodes();
	}
}
