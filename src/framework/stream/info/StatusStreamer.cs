/*
 * Wraps a status code and text in a StatusEvent and passes it to the base stream(obj). The base
 * calls the object overload here, which casts it to IStatusEvent and pushes it onto the
 * optimization's status subject. The base then prints a newline to each print stream.
 */
namespace com.draravan.jopt.framework.stream.info
{
	using IStatusEvent = com.draravan.jopt.framework.codedefinition.IStatusEvent;
	using IOptimization = com.draravan.jopt.framework.body.IOptimization;
	using StatusCode = com.draravan.jopt.framework.codedefinition.StatusCode;
	using StatusEvent = com.draravan.jopt.framework.codedefinition.StatusEvent;

	public class StatusStreamer : CanStreamToOptimization, IStatusStreamer
	{
		public StatusStreamer()
		{
		}

		protected internal virtual void stream(IOptimization io, IStatusEvent ise)
		{
			io.getOptimizationEvents().statusSubject().onNext(ise);
		}

		public virtual void stream(StatusCode sc, string str)
		{
			this.stream(new StatusEvent(sc,str));
		}

		protected internal override void stream(IOptimization io, object obj)
		{
			// Objects reaching here through the base stream(obj) must implement IStatusEvent, or
			// the cast throws.
			this.stream(io, (IStatusEvent)obj);
		}
	}
}
