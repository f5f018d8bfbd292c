using System;
using IKVM.Attributes;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.revision.algorithm;

namespace com.draravan.jopt.framework.stream.progress
{
	/// <summary>
	/// Carries progress output of a running optimization, both to the owning optimization and to
	/// any added print streams.
	/// </summary>
	public interface IProgressStreamer
	{
		/// <summary> setDebugData.
		/// sets a debug string to show nearly internal data
		/// </summary>
		void  setDebugData(System.String str);
		
		/// <summary> getDebugData.
		/// gets debug data
		/// </summary>
		/// <returns> String with debug data
		/// </returns>
		System.String getDebugData();
		
		/// <summary> stream2Optimization.
		/// Streams process monitor output to optimization using the streamer.
		/// </summary>
		void  stream2Optimization(com.draravan.jopt.member.bucket.entity.IEntity ie);
		
		/// <summary> stream.
		/// Streams process monitor output to the streamer.
		/// </summary>
		void  stream(com.draravan.jopt.member.bucket.entity.IEntity ie);
		
		/// <summary> setOptimization.
		/// Sets optimization which owns this streamer.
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
		
		
		/// <summary>
		/// Formats the progress of the given entity as a string.
		/// </summary>
		System.String getAsProgressString(com.draravan.jopt.member.bucket.entity.IEntity ie);
		
		/// <summary>
		/// Algorithm whose progress is being reported.
		/// </summary>
		IOptimizationAlgorithm getOptimizationAlgorithm();
		/// <summary>
		/// Progress value reported for the current repetition.
		/// </summary>
		void  setCurrentProgress(double d);
		void  setCurrentRepetion(int i);
		
		/// <summary>
		/// Returns the last value passed to setCurrentProgress.
		/// </summary>
		double getCurrentProgress();
		
		int getCurrentRepetion();
	}
}
