// Stand-in for java.util.stream.StreamSupport (Java class library).
using System.Collections.Generic;
using System.Linq;
using java.util.function;

namespace java.util.stream
{
	public static class StreamSupport
	{
		// Elements are drawn from the spliterator only when a terminal operation runs, as in Java.
		public static Stream stream(Spliterator spliterator, bool parallel) => Flag(new Stream(null, Drain(spliterator)), parallel);

		// For the stand-ins: a stream over any .NET sequence, read lazily.
		public static Stream stream(System.Collections.IEnumerable source, bool parallel) => Flag(new Stream(null, source.Cast<object>()), parallel);

		private static Stream Flag(Stream s, bool parallel)
		{
			if (parallel) s.parallel();
			return s;
		}

		private static IEnumerable<object> Drain(Spliterator sp)
		{
			var box = new Box();
			while (sp.tryAdvance(box)) yield return box.value;
		}

		private sealed class Box : java.lang.Object, Consumer
		{
			internal object value;
			public void accept(object t) => value = t;
		}
	}
}
