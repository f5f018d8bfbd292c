/*
 * Logs an uncaught thread exception, optionally streams it as an error code, then forwards it to
 * an inner handler, which may forward it again. Before each hand-off the handler copies its own
 * error streamer and attached optimization onto the inner handler, so the next handler works with
 * the same context. The streamer and the optimization are both optional and are set through
 * setters, in any order, before an exception arrives.
 */
using System;
using IKVM.Attributes;
using IKVM.Runtime;
using org.apache.logging.log4j;
using com.draravan.jopt.framework.stream.info;
namespace com.draravan.jopt.framework.exception.uncaught {
    [SourceFile(null)]
    [Implements(new string[] {
            "com.draravan.jopt.framework.exception.uncaught.IJOptUncaughtExceptionHandler"})]
    public class JOptUncaughtExceptionHandler : java.lang.Object, global::com.draravan.jopt.framework.exception.uncaught.IJOptUncaughtExceptionHandler, java.lang.Thread.UncaughtExceptionHandler {
        
        // Next handler in the chain; null ends the chain. It is fixed at construction.
        [Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private global::com.draravan.jopt.framework.exception.uncaught.IJOptUncaughtExceptionHandler innerHandler;
        
        // Optional sink for the error; while it is null the exception is only logged and
        // forwarded.
        private global::com.draravan.jopt.framework.stream.info.IErrorStreamer errorStreamer;
        
        // Holds the optimization to pass on. It is empty until setAttachedOptimization is called
        // and is never null itself.
        [Signature("Ljava/util/Optional<Lcom/draravan/jopt/framework/body/IOptimization;>;")]
        private java.util.Optional optionalOpti;
        
        [Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        private static global::org.apache.logging.log4j.Logger errorlogger;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName()]
        public static void EnsureLoaded() {
        }
        
        // Starts with no streamer and an empty optimization, so a fresh handler only logs and
        // forwards.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public JOptUncaughtExceptionHandler(global::com.draravan.jopt.framework.exception.uncaught.IJOptUncaughtExceptionHandler ijoueh) {
            this.errorStreamer = null;
            this.optionalOpti = java.util.Optional.empty();
            this.innerHandler = ijoueh;
        }
        
        // Wraps the argument with Optional.of, so a null optimization throws NullPointerException
        // here rather than later.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void setAttachedOptimization(global::com.draravan.jopt.framework.body.IOptimization io) {
            this.optionalOpti = java.util.Optional.of((object)io);
        }
        
        // Builds a handler that ends the chain.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public JOptUncaughtExceptionHandler() : 
                this((global::com.draravan.jopt.framework.exception.uncaught.IJOptUncaughtExceptionHandler)null) {
        }
        
        // Delegates to setAttachedOptimization, so a subclass that overrides the setter also
        // changes this path.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void attachOptimization(global::com.draravan.jopt.framework.body.IOptimization io) {
            this.setAttachedOptimization(io);
        }
        
        public virtual global::com.draravan.jopt.framework.exception.uncaught.IJOptUncaughtExceptionHandler getInnerHandler() {
            return this.innerHandler;
        }
        
        [Signature("()Ljava/util/Optional<Lcom/draravan/jopt/framework/body/IOptimization;>;")]
        public virtual java.util.Optional getAttachedOptimization() {
            return this.optionalOpti;
        }
        
        public virtual void setErrorStreamer(global::com.draravan.jopt.framework.stream.info.IErrorStreamer ies) {
            this.errorStreamer = ies;
        }
        
        public virtual global::com.draravan.jopt.framework.stream.info.IErrorStreamer getErrorStreamer() {
            return this.errorStreamer;
        }
        
        // Handles one exception under this instance's monitor, so failures arriving from several
        // threads are logged and forwarded one at a time. In a chain, each handler's lock is taken
        // in turn, outermost first.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void uncaughtException(java.lang.Thread t1, global::System.Exception t2) {
            global::com.draravan.jopt.framework.exception.uncaught.JOptUncaughtExceptionHandler @this = this;
            System.Object a = @this;
            global::System.Threading.Monitor.Enter((object)a);
            try {
                // String.format renders a null exception message as the text null; the full
                // exception is still passed to the logger.
                string format = java.lang.String.format("Uncaught exception in (%s): %s.", new object[] {t1.getName(), java.lang.Throwable.instancehelper_getMessage(t2)});
                JOptUncaughtExceptionHandler.errorlogger.error(format, t2);
                // Streaming happens before forwarding, so the error code reaches the sink even if
                // the inner handler throws.
                if ((object)this.errorStreamer != null) {
                    global::com.draravan.jopt.framework.codedefinition.ErrorCode instance = global::com.draravan.jopt.framework.codedefinition.ErrorCode.UncaughtExceptionCode;
                    this.errorStreamer.stream(instance, t2);
                }
                if ((object)this.innerHandler != null) {
                    JOptUncaughtExceptionHandler.errorlogger.debug("Sending error to slave uncaught exception handler.");
                    if ((object)this.errorStreamer != null) {
                        JOptUncaughtExceptionHandler.errorlogger.debug("Attaching errorstreamer to slave uncaught exception handler.");
                        // Only overwrites the inner handler's streamer when this handler has one;
                        // otherwise the inner handler keeps whatever it was given.
                        this.innerHandler.setErrorStreamer(this.errorStreamer);
                    }
                    if (this.optionalOpti.isPresent()) {
                        JOptUncaughtExceptionHandler.errorlogger.debug("Attaching optimization object to slave uncaught exception handler.");
                        global::com.draravan.jopt.framework.body.IOptimization iOptimization = (global::com.draravan.jopt.framework.body.IOptimization)this.optionalOpti.@get();
                        this.innerHandler.attachOptimization(iOptimization);
                    }
                    // Forwarded last, after the context copy, so the inner handler streams to the
                    // same sink and sees the same optimization.
                    this.innerHandler.uncaughtException(t1, t2);
                }
            } finally {
                // Released in finally, so a throwing logger, streamer or inner handler cannot
                // leave the monitor held.
                global::System.Threading.Monitor.Exit((object)a);
            }
        }
        
        // The logger is shared by all instances and is created once, when the class initialises.
        static JOptUncaughtExceptionHandler() {
            JOptUncaughtExceptionHandler.errorlogger = org.apache.logging.log4j.LogManager.getLogger(ikvm.@internal.ClassLiteral<JOptUncaughtExceptionHandler>.Value);
        }
    }
}
