// Stand-in for java.util.stream.Collector (Java class library).
using java.util.function;

namespace java.util.stream
{
	public interface Collector
	{
		Supplier supplier();
		BiConsumer accumulator();
		Function finisher();
	}
}
