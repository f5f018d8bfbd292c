/*
 * Sends error events to an optimization's error subject. A code and an exception are wrapped in an
 * ErrorEvent and passed to the inherited stream(obj). That method calls back into the object
 * overload here, which casts the event to IErrorEvent and emits it.
 */
using System;

namespace com.draravan.jopt.framework.stream.info
{
	using IErrorEvent = com.draravan.jopt.framework.codedefinition.IErrorEvent;
	using IOptimization = com.draravan.jopt.framework.body.IOptimization;
	using ErrorCode = com.draravan.jopt.framework.codedefinition.ErrorCode;
	using ErrorEvent = com.draravan.jopt.framework.codedefinition.ErrorEvent;
	using RuntimeException = java.lang.RuntimeException;

	public class ErrorStreamer : CanStreamToOptimization, IErrorStreamer
	{
		public ErrorStreamer()
		{
		}

		protected internal virtual void stream(IOptimization io, IErrorEvent iee)
		{
			io.getOptimizationEvents().errorSubject().onNext(iee);
		}

		public virtual void stream(ErrorCode ec, Exception t)
		{
			this.stream(new ErrorEvent(ec,t));
		}

		[Obsolete]
		public virtual void stream(int i, string str)
		{
			// The message becomes a RuntimeException and the integer argument is not used. Every
			// call through this overload is reported as UncaughtExceptionCode.
			RuntimeException a = new RuntimeException(str);
			this.stream(new ErrorEvent(ErrorCode.UncaughtExceptionCode,a));
		}

		protected internal override void stream(IOptimization io, object obj)
		{
			// Any object passed to the base stream(obj) must be an IErrorEvent, or this cast
			// throws.
			this.stream(io, (IErrorEvent)obj);
		}
	}
}
