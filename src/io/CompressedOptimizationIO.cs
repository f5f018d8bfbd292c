using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.BZip2;
using IKVM.Attributes;
using java.io;
using com.draravan.jopt.config.convert;
using com.draravan.jopt.framework.body;

namespace com.draravan.jopt.io
{
	/// <summary>
	/// Wraps another optimization IO: what it writes is BZip2-compressed on the way out, and what
	/// it reads is decompressed on the way in. The caller's streams are never closed here.
	/// </summary>
	[Signature("<O::Lcom/draravan/jopt/framework/body/IOptimization;>Ljava/lang/Object;Lcom/draravan/jopt/io/IOptimizationIO<TO;>;")]
	public class CompressedOptimizationIO : java.lang.Object, IOptimizationIO
	{
		private readonly IOptimizationIO wrapped;

		public CompressedOptimizationIO(IOptimizationIO ioio)
		{
			wrapped = ioio;
		}

		public virtual void write(OutputStream os, ExportTarget et)
		{
			Compressed(os, zipped => wrapped.write(zipped, et));
		}

		public virtual void write(OutputStream os, ExportTarget et, bool b)
		{
			Compressed(os, zipped => wrapped.write(zipped, et, b));
		}

		public virtual IOptimization read(InputStream @is)
		{
			IOptimization io = null;
			Decompressed(@is, unzipped => io = wrapped.read(unzipped));
			return io;
		}

		public virtual void read(InputStream @is, IOptimization io)
		{
			Decompressed(@is, unzipped => wrapped.read(unzipped, io));
		}

		// The BZip2 stream is finished when disposed, which writes its end marker to os.
		private static void Compressed(OutputStream os, System.Action<OutputStream> writer)
		{
			using (BZip2OutputStream zip = new BZip2OutputStream(os.asNetStream()) { IsStreamOwner = false })
			{
				writer(new OutputStream.NetOutputStream(zip));
			}
			os.flush();
		}

		// Data that is not valid or complete BZip2 fails as an IOException, as a Java decompressor reports it.
		private static void Decompressed(InputStream @is, System.Action<InputStream> reader)
		{
			try
			{
				using (BZip2InputStream unzip = new BZip2InputStream(@is.asNetStream()) { IsStreamOwner = false })
				{
					reader(new InputStream.NetInputStream(unzip));
				}
			}
			catch (System.Exception e) when (e is SharpZipBaseException || e is System.IO.IOException)
			{
				throw new IOException("Cannot decompress BZip2 data: " + e.Message, e);
			}
		}
	}
}
