/*
 * Base for setup classes that hold the collaborators an optimization runs with: a property
 * provider, an entity arranger, four streamers, the optimization itself and an uncaught exception
 * handler. Subclasses fill these in from create. The base rejects null for some setters, and on
 * every streamer read it binds the streamer to the current optimization, so a read needs both the
 * streamer and the optimization to be set. Each instance starts with its own
 * JOptUncaughtExceptionHandler, which can be replaced later.
 */
using System;

using global::com.draravan.jopt.framework.exception.uncaught;
using global::com.draravan.jopt.framework.firstentitycreation;
using global::com.draravan.jopt.framework.inputplausibility.properties;
using global::com.draravan.jopt.framework.stream.info;
using global::com.draravan.jopt.framework.stream.info.autofilter;

namespace com.draravan.jopt.framework.body.setup
{
	[global::IKVM.Attributes.SourceFile(null)]
	public abstract class OptimizationSetupBase : global::java.lang.Object, IOptimizationSetup
    {
        private IPropertyProvider propertyProvider;

        private IEntityArranger arranger;

        private IErrorStreamer errorStreamer;

        private IWarningStreamer warningStreamer;

        private IStatusStreamer statusStreamer;

        private IAutoFilterStreamer autoFilterStreamer;

        private IOptimization optimization;

        private IJOptUncaughtExceptionHandler exch;

        /// <summary>
        /// Subclasses assign the collaborators here. An implementation that reads streamers or the
        /// optimization needs the optimization to be set first.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava(global::IKVM.Attributes.HideFromJavaFlags.Reflection | global::IKVM.Attributes.HideFromJavaFlags.StackWalk | global::IKVM.Attributes.HideFromJavaFlags.StackTrace)]
		public abstract void create();

		/// <summary>
		/// Throws IllegalStateException instead of returning null, so every caller, including each
		/// streamer getter, fails fast while no optimization is set.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual IOptimization getOptimization()
		{
            if (optimization == null)
            {
                var msg = "Optimization can not be null.";
				throw new global::java.lang.IllegalStateException(msg);
            }
			return optimization;
		}

		/// <summary>
		/// Accepts null. The no-argument constructor uses this to leave the optimization unset
		/// until a later call.
		/// </summary>
		public virtual void setOptimization(IOptimization io)
		{
			optimization = io;
		}

        /// <summary>
        /// The handler is created before the optimization is stored, so a fresh instance already
        /// has a handler before create runs.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public OptimizationSetupBase()
            : base()
        {
            exch = new JOptUncaughtExceptionHandler();
            setOptimization(null);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public OptimizationSetupBase(IOptimization io)
            : base()
        {
            exch = new JOptUncaughtExceptionHandler();
            setOptimization(io);
        }

        /// <summary>
        /// Unlike the streamer setters, this setter and setEntityArranger reject null with
        /// IllegalStateException, so the stored provider and arranger are never null once set.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void setPropertyProvider(IPropertyProvider ipp)
        {
            if (ipp == null)
            {
                var msg = "PropertyProvider can not be null.";
				throw new global::java.lang.IllegalStateException(msg);
            }
            propertyProvider = ipp;
        }

        /// <summary>
        /// Returns null until setPropertyProvider has been called.
        /// </summary>
        public virtual IPropertyProvider getPropertyProvider()
        {
            return propertyProvider;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void setEntityArranger(IEntityArranger iea)
        {
            if (iea == null)
            {
                var msg = "EntityArranger can not be null.";
				throw new global::java.lang.IllegalStateException(msg);
            }
            arranger = iea;
        }

        public virtual IEntityArranger getEntityArranger()
        {
            return arranger;
        }

        /// <summary>
        /// The streamer setters store any value, null included, and do not bind the optimization.
        /// Binding happens in the getters.
        /// </summary>
        public virtual void setErrorStreamer(IErrorStreamer ies)
        {
            errorStreamer = ies;
        }

        public virtual void setWarningStreamer(IWarningStreamer iws)
        {
            warningStreamer = iws;
        }

        public virtual void setStatusStreamer(IStatusStreamer iss)
        {
            statusStreamer = iss;
        }

        public virtual void setAutoFilterStreamer(IAutoFilterStreamer iafs)
        {
            autoFilterStreamer = iafs;
        }

        /// <summary>
        /// Each read rebinds the streamer to the current optimization. After setOptimization with a
        /// different instance, the next read points the streamer at the new one. The optimization
        /// check runs before the streamer is returned.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual IErrorStreamer getErrorStreamer()
        {
            errorStreamer.setOptimization(getOptimization());
            return errorStreamer;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual IWarningStreamer getWarningStreamer()
        {
            warningStreamer.setOptimization(getOptimization());
            return warningStreamer;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual IStatusStreamer getStatusStreamer()
        {
            statusStreamer.setOptimization(getOptimization());
            return statusStreamer;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual IAutoFilterStreamer getAutoFilterStreamer()
        {
            autoFilterStreamer.setOptimization(getOptimization());
            return autoFilterStreamer;
        }

		/// <summary>
		/// Returns whichever handler the constructor or the most recent set call stored.
		/// </summary>
		public virtual IJOptUncaughtExceptionHandler getUncaughtExceptionHandler() 
        {
			return exch;
		}

        /// <summary>
        /// Replaces the current handler with a new JOptUncaughtExceptionHandler built around the
        /// given one, and the previous instance is no longer referenced here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void setSlaveUncaughtExceptionHandler(IJOptUncaughtExceptionHandler ijoueh)
		{
			exch = new JOptUncaughtExceptionHandler(ijoueh);
		}

        /// <summary>
        /// Stores the given handler as is, without wrapping. DefaultOptimizationSetup then gives it
        /// the error streamer only if it has none.
        /// </summary>
        [global::System.ObsoleteAttribute]
        [global::java.lang.DeprecatedAttribute]
        public virtual void setUncaughtExceptionHandler(IJOptUncaughtExceptionHandler ijoueh)
		{
			exch = ijoueh;
		}
    }
}
