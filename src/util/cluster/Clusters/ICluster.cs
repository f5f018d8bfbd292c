/*
 * Pairs an element of type E with a result of type R. Both type parameters are object here, so
 * callers cast what GetElement and GetResult return.
 */
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.util.cluster.Clusters
{
	[global::IKVM.Attributes.SignatureAttribute("<E:Ljava/lang/Object;R:Ljava/lang/Object;>Ljava/lang/Object;")]
	[global::IKVM.Attributes.SourceFileAttribute((string)null)]
	public interface ICluster
	{
		[global::IKVM.Attributes.SignatureAttribute("()TE;")]
		new object GetElement();

		[global::IKVM.Attributes.SignatureAttribute("(TR;)V")]
		new void SetResult(object obj);

		[global::IKVM.Attributes.SignatureAttribute("()TR;")]
		new object GetResult();
	}
}
