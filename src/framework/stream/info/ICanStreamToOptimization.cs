/*
 * A generic event sink whose type parameter T the Signature attribute records; stream therefore
 * takes a plain object here. addPrintStream accepts PrintStreams, getPrintStreamer returns a list
 * of them, and the sink can be tied to an IOptimization.
 */
using System;
namespace com.draravan.jopt.framework.stream.info
{
	[global::IKVM.Attributes.Signature("<T:Ljava/lang/Object;>Ljava/lang/Object;")]
	[global::IKVM.Attributes.SourceFile(null)]
	public interface ICanStreamToOptimization
	{
		[global::IKVM.Attributes.Signature("(TT;)V")]
		void stream(object obj);
		
		void addPrintStream(global::java.io.PrintStream ps);
		
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Ljava/io/PrintStream;>;")]
		global::java.util.List getPrintStreamer();
		
		void setOptimization(global::com.draravan.jopt.framework.body.IOptimization io);
		
		global::com.draravan.jopt.framework.body.IOptimization getOptimization();
	}
}
