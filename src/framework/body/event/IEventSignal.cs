/*
 * One parameterless Signal method that returns no value.
 */
#pragma warning disable 109, 1591

namespace com.draravan.jopt.framework.body.@event
{
	public interface IEventSignal
	{
		void Signal();
	}
}
