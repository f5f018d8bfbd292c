using System;
using IKVM.Attributes;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.revision.algorithm;

namespace com.draravan.jopt.framework.stream.result
{
	/// <summary>
	/// Carries result output of an optimization run to the owning optimization, to print streams
	/// and to object output streams.
	/// </summary>
	public interface IResultStreamer
	{
		/// <summary> addDebugData.
		/// Adds a debug string to show nearly internal data
		/// </summary>
		void  addDebugData(System.String str);
		
		/// <summary> stream2Optimization.
		/// Streams process monitor output to optimization using the streamer.
		/// </summary>
		void  stream2Optimization(com.draravan.jopt.member.bucket.entity.IEntity ie);
		
		/// <summary> stream.
		/// Streams process monitor output to the streamer.
		/// </summary>
		void  stream(com.draravan.jopt.member.bucket.entity.IEntity ie);
		
		/// <summary> setOptimization.
		/// Sets the optimization which owns this steamer.
		/// </summary>
		void  setOptimization(com.draravan.jopt.framework.body.IOptimization io);
		
		/// <summary> getOptimization.
		/// Returns optimization which owns this streamer.
		/// </summary>
		com.draravan.jopt.framework.body.IOptimization getOptimization();
		
		/// <summary> addPrintStream.
		/// An additional print stream.
		/// </summary>
		void  addPrintStream(java.io.PrintStream ps);
		
		/// <summary> getPrintStreamer.
		/// Gets a list of print streams
		/// </summary>
		/// <returns>List
		/// </returns>
		[Signature("()Ljava/util/List<Ljava/io/PrintStream;>;")]
		java.util.List getPrintStreamer();
		
		
		/// <summary> getAsResultString.
		/// Returns detailed process result as string.
		/// </summary>
		/// <returns> the detailed process in an string representation
		/// </returns>
		System.String getAsResultString(com.draravan.jopt.member.bucket.entity.IEntity ie);
		
		/// <summary>
		/// Algorithm that produced the results being streamed.
		/// </summary>
		IOptimizationAlgorithm getOptimizationAlgorithm();
		
		/// <summary>
		/// Adds a stream that receives results as serialized Java objects, besides the plain text
		/// print streams.
		/// </summary>
		void  addObjectOutputStream(java.io.ObjectOutputStream oos);
		
		/// <summary>
		/// Returns the added object output streams. The signature types the list as
		/// ObjectOutputStream elements.
		/// </summary>
		[Signature("()Ljava/util/List<Ljava/io/ObjectOutputStream;>;")]
		java.util.List getObjectOutputStreams();
	}
}
