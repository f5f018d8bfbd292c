/*
 * Holds the environment an optimization is set up in: the entity arranger for input elements, the
 * property provider, the error, warning, status and auto-filter streamers, and uncaught-exception
 * handlers. Most of these come as getter and setter pairs. setOptimization and getOptimization tie
 * the setup to the IOptimization it serves, and create is declared alongside.
 */
using System;
namespace com.draravan.jopt.framework.body.setup
{
	[global::IKVM.Attributes.SourceFile(null)]
	public interface IOptimizationSetup
	{
		global::com.draravan.jopt.framework.firstentitycreation.IEntityArranger getEntityArranger();
		
		global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider getPropertyProvider();
		
		void create();
		
		void setPropertyProvider(global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp);
		
		global::com.draravan.jopt.framework.body.IOptimization getOptimization();
		
		void setEntityArranger(global::com.draravan.jopt.framework.firstentitycreation.IEntityArranger iea);
		
		void setErrorStreamer(global::com.draravan.jopt.framework.stream.info.IErrorStreamer ies);
		
		void setWarningStreamer(global::com.draravan.jopt.framework.stream.info.IWarningStreamer iws);
		
		void setStatusStreamer(global::com.draravan.jopt.framework.stream.info.IStatusStreamer iss);
		
		global::com.draravan.jopt.framework.stream.info.IErrorStreamer getErrorStreamer();
		
		global::com.draravan.jopt.framework.stream.info.IWarningStreamer getWarningStreamer();
		
		global::com.draravan.jopt.framework.stream.info.IStatusStreamer getStatusStreamer();
		
		global::com.draravan.jopt.framework.exception.uncaught.IJOptUncaughtExceptionHandler getUncaughtExceptionHandler();
		
		/// <summary>
		/// Marked obsolete through both System.Obsolete and the Java Deprecated attribute, so
		/// compilers warn at each call.
		/// </summary>
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		void setUncaughtExceptionHandler(global::com.draravan.jopt.framework.exception.uncaught.IJOptUncaughtExceptionHandler ijoueh);
		
		void setOptimization(global::com.draravan.jopt.framework.body.IOptimization io);
		
		global::com.draravan.jopt.framework.stream.info.autofilter.IAutoFilterStreamer getAutoFilterStreamer();
		
		void setAutoFilterStreamer(global::com.draravan.jopt.framework.stream.info.autofilter.IAutoFilterStreamer iafs);
		
		/// <summary>
		/// Takes the same handler type as the obsolete setter. getUncaughtExceptionHandler is the
		/// only handler getter this interface declares.
		/// </summary>
		void setSlaveUncaughtExceptionHandler(global::com.draravan.jopt.framework.exception.uncaught.IJOptUncaughtExceptionHandler ijoueh);
	}
}
