/*
 * Generic contract: writes an E to an output stream and returns a bool.
 */
using IKVM.Attributes;

namespace com.draravan.jopt.io.exporting
{
	[Signature("<E:Ljava/lang/Object;>Ljava/lang/Object;")]
	public interface IExporter
	{
		/// <summary>
		/// obj is the erased E.
		/// </summary>
		[Signature("(TE;Ljava/io/OutputStream;)Z")]
		bool export(object obj, java.io.OutputStream os);
	}
}
