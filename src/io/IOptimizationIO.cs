/*
 * Reads and writes optimizations over Java byte streams, generic in an optimization type O. Each
 * method declares ConvertException, SerializationException and IOException through Throws, so Java
 * callers must handle them.
 */
using com.draravan.jopt.config.convert;
using com.draravan.jopt.config.serialize;
using com.draravan.jopt.framework.body;
using IKVM.Attributes;

namespace com.draravan.jopt.io
{
	/// <summary>
	/// O is bounded by IOptimization, but C# erases it, so read returns plain IOptimization and
	/// callers cast to their own type.
	/// </summary>
	[Signature("<O::Lcom/draravan/jopt/framework/body/IOptimization;>Ljava/lang/Object;")]
	public interface IOptimizationIO
	{
		/// <summary>
		/// The ExportTarget is typed to the same O that is being written.
		/// </summary>
		[Throws(new string[]
		{
			"com.draravan.jopt.config.convert.ConvertException", 
			"com.draravan.jopt.config.serialize.SerializationException", "java.io.IOException"
		})]
		[Signature("(Ljava/io/OutputStream;Lcom/draravan/jopt/config/convert/ExportTarget<TO;>;)V")]
		void  write(java.io.OutputStream os, com.draravan.jopt.config.convert.ExportTarget et);
		
		/// <summary>
		/// Returns an O built from the stream, while the overload below takes an existing
		/// optimization and returns nothing.
		/// </summary>
		[Throws(new string[]
		{
			"com.draravan.jopt.config.convert.ConvertException", 
			"com.draravan.jopt.config.serialize.SerializationException", "java.io.IOException"
		})]
		[Signature("(Ljava/io/InputStream;)TO;")]
		com.draravan.jopt.framework.body.IOptimization read(java.io.InputStream @is);
		
		[Throws(new string[]
		{
			"com.draravan.jopt.config.convert.ConvertException", 
			"com.draravan.jopt.config.serialize.SerializationException", "java.io.IOException"
		})]
		[Signature("(Ljava/io/InputStream;TO;)V")]
		void  read(java.io.InputStream @is, com.draravan.jopt.framework.body.IOptimization io);
		
		/// <summary>
		/// Same as the first write plus a flag whose meaning rests with the implementation.
		/// </summary>
		[Throws(new string[]
		{
			"com.draravan.jopt.config.convert.ConvertException", 
			"com.draravan.jopt.config.serialize.SerializationException", "java.io.IOException"
		})]
		[Signature("(Ljava/io/OutputStream;Lcom/draravan/jopt/config/convert/ExportTarget<TO;>;Z)V")]
		void  write(java.io.OutputStream os, com.draravan.jopt.config.convert.ExportTarget et, bool b);
	}
}
