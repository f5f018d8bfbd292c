// Stand-in for java.util.stream.IntStream (Java class library).
using System.Collections.Generic;
using System.Linq;
using java.util.function;

namespace java.util.stream
{
	public class IntStream : BaseStream.Stage<int>, BaseStream
	{
		internal IntStream(BaseStream.Pipeline pl, IEnumerable<int> seq) : base(pl, seq) { }

		public static IntStream range(int startInclusive, int endExclusive) => new IntStream(null, Range(startInclusive, (long)endExclusive - 1));
		public static IntStream rangeClosed(int startInclusive, int endInclusive) => new IntStream(null, Range(startInclusive, endInclusive));

		private static IEnumerable<int> Range(int from, long to)
		{
			for (long i = from; i <= to; i++) yield return (int)i;
		}

		BaseStream BaseStream.parallel() => parallel();
		public IntStream parallel() { Flag(true); return this; }

		/// <summary>
		/// Unlike Java, only mapToObj and forEach use the parallel flag; filter and the terminal
		/// reductions run on the calling thread.
		/// </summary>
		public IntStream filter(IntPredicate p) => new IntStream(pl, Use().Where(p.test));
		public Stream mapToObj(IntFunction f) => new Stream(pl, Map(Use(), f.apply));
		public Stream boxed() => new Stream(pl, Use().Select(i => (object)java.lang.Integer.valueOf(i)));
		public void forEach(IntConsumer action) => Each(action.accept);
		public bool anyMatch(IntPredicate p) => Use().Any(p.test);
		public int sum() => Use().Aggregate(0, (a, b) => unchecked(a + b));

		public OptionalInt max() => Pick(System.Math.Max);
		public OptionalInt min() => Pick(System.Math.Min);

		public OptionalInt findFirst()
		{
			foreach (var i in Use()) return OptionalInt.of(i);
			return OptionalInt.empty();
		}

		private OptionalInt Pick(System.Func<int, int, int> f) => Fold(f, out var r) ? OptionalInt.of(r) : OptionalInt.empty();
	}
}
