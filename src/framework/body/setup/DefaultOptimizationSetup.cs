/*
 * Wires the default collaborators of an optimization. It creates the entity arranger, the property
 * provider, and the error, status, warning and auto-filter streamers, and binds each streamer to
 * the optimization. It then hands all four streamers to the property provider and gives the
 * uncaught exception handler the error streamer when that handler has none. create requires an
 * optimization to be set, through the IOptimization constructor or setOptimization, before it is
 * called.
 */
using global::com.draravan.jopt.framework.firstentitycreation;
using global::com.draravan.jopt.framework.inputplausibility.properties;
using global::com.draravan.jopt.framework.stream.info;
using global::com.draravan.jopt.framework.stream.info.autofilter;
using global::java.lang;
using global::java.util;

namespace com.draravan.jopt.framework.body.setup
{
    [global::IKVM.Attributes.SourceFile(null)]
    public class DefaultOptimizationSetup : OptimizationSetupBase
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DefaultOptimizationSetup()
            : base()
        {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DefaultOptimizationSetup(IOptimization io)
            : base(io)
        {
        }

        /// <summary>
        /// If no optimization is set, the first getOptimization call, at the error streamer step,
        /// throws IllegalStateException. By then the arranger, the property provider and the error
        /// streamer are already stored.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void create()
        {
            setEntityArranger(new LinearEntityArranger(Optional.of(Integer.valueOf(200))));
            setPropertyProvider(new DefaultPropertyProvider());
            setErrorStreamer(new ErrorStreamer());
            getErrorStreamer().setOptimization(getOptimization());
            setStatusStreamer(new StatusStreamer());
            getStatusStreamer().setOptimization(getOptimization());
            setWarningStreamer(new WarningStreamer());
            getWarningStreamer().setOptimization(getOptimization());
            setAutoFilterStreamer(new AutoFilterStreamer());
            getAutoFilterStreamer().setOptimization(getOptimization());
            // The property provider receives the streamers through the getters, and each getter
            // rebinds its streamer to the current optimization first.
            getPropertyProvider().setErrorStreamer(getErrorStreamer());
            getPropertyProvider().setStatusStreamer(getStatusStreamer());
            getPropertyProvider().setWarningStreamer(getWarningStreamer());
            getPropertyProvider().setAutoFilterStreamer(getAutoFilterStreamer());

            // This check keeps a handler that already has an error streamer from being re-pointed
            // and attached to the optimization a second time.
            if (getUncaughtExceptionHandler().getErrorStreamer() == null)
            {
                getUncaughtExceptionHandler().setErrorStreamer(getErrorStreamer());
                getUncaughtExceptionHandler().attachOptimization(getOptimization());
            }
        }
    }
}
