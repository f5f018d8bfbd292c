/*
 * Generic contract: reads an E from an input stream, wrapped in java.util.Optional.
 */
using IKVM.Attributes;
using java.util;

namespace com.draravan.jopt.io.importing
{
	[Signature("<E:Ljava/lang/Object;>Ljava/lang/Object;")]
	public interface IImporter
	{
		[Signature("(Ljava/io/InputStream;)Ljava/util/Optional<TE;>;")]
		Optional read(java.io.InputStream @is);
	}
}
