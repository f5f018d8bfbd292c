/*
 * Wraps a warning code and text in a WarningEvent and passes it to the base stream(obj). The base
 * calls the object overload here, which casts it to IWarningEvent and pushes it onto the
 * optimization's warning subject. The base then prints a newline to each print stream.
 */
namespace com.draravan.jopt.framework.stream.info
{
	using IWarningEvent = com.draravan.jopt.framework.codedefinition.IWarningEvent;
	using IOptimization = com.draravan.jopt.framework.body.IOptimization;
	using WarningCode = com.draravan.jopt.framework.codedefinition.WarningCode;
	using WarningEvent = com.draravan.jopt.framework.codedefinition.WarningEvent;

	public class WarningStreamer : CanStreamToOptimization, IWarningStreamer
	{
		public WarningStreamer()
		{
		}

		protected internal virtual void stream(IOptimization io, IWarningEvent iwe)
		{
			io.getOptimizationEvents().warningSubject().onNext(iwe);
		}

		public virtual void stream(WarningCode wc, string str)
		{
			this.stream(new WarningEvent(wc,str));
		}

		protected internal override void stream(IOptimization io, object obj)
		{
			// Objects reaching here through the base stream(obj) must implement IWarningEvent, or
			// the cast throws.
			this.stream(io, (IWarningEvent)obj);
		}
	}
}
