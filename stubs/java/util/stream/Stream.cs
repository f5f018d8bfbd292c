// Stand-in for java.util.stream.Stream (Java class library).
using System.Collections.Generic;
using System.Linq;
using java.util.function;

namespace java.util.stream
{
	public class Stream : BaseStream.Stage<object>, BaseStream
	{
		internal Stream(BaseStream.Pipeline pl, IEnumerable<object> seq) : base(pl, seq) { }

		private Stream Next(IEnumerable<object> seq) => new Stream(pl, seq);

		public static Stream of(params object[] values) => new Stream(null, values);
		public static Stream empty() => new Stream(null, Enumerable.Empty<object>());
		public static Stream generate(Supplier s) => new Stream(null, Generate(s));

		private static IEnumerable<object> Generate(Supplier s)
		{
			while (true) yield return s.get();
		}

		public static Stream concat(Stream a, Stream b)
		{
			var r = new Stream(null, a.Use().Concat(b.Use()));
			r.pl.parallel = a.pl.parallel || b.pl.parallel;
			r.OnClose(new Closer(a, b));
			return r;
		}

		private sealed class Closer : java.lang.Object, java.lang.Runnable
		{
			private readonly Stream a, b;
			internal Closer(Stream a, Stream b) { this.a = a; this.b = b; }
			public void run()
			{
				try { a.close(); } finally { b.close(); }
			}
		}

		/// <summary>
		/// Java returns Stream here; this gives BaseStream.
		/// </summary>
		public BaseStream parallel() { Flag(true); return this; }

		/// <summary>
		/// Filter, distinct, sorted and all matching operations run on the calling thread even when
		/// parallel, unlike Java.
		/// </summary>
		public Stream filter(Predicate p) => Next(Use().Where(p.test));
		public Stream map(Function f) => Next(Map(Use(), f.apply));
		public IntStream mapToInt(ToIntFunction f) => new IntStream(pl, Map(Use(), f.applyAsInt));
		public LongStream mapToLong(ToLongFunction f) => new LongStream(pl, Map(Use(), f.applyAsLong));
		public DoubleStream mapToDouble(ToDoubleFunction f) => new DoubleStream(pl, Map(Use(), f.applyAsDouble));
		public Stream flatMap(Function f) => Next(Map(Use(), f.apply).SelectMany(Flatten<object>));

		// Yields the elements of a mapped stream (null stands for an empty one) and closes it after.
		internal static IEnumerable<R> Flatten<R>(object mapped)
		{
			if (mapped == null) yield break;
			var s = (BaseStream.Stage<R>)mapped;
			try
			{
				foreach (var x in s.Use()) yield return x;
			}
			finally { s.close(); }
		}

		public Stream distinct() => Next(Use().Distinct(Eq.Instance));
		public Stream sorted() => sorted(Comparator.naturalOrder());
		public Stream sorted(Comparator c) => Next(Use().OrderBy(x => x, Comparer<object>.Create(c.compare)));
		/// <summary>
		/// Counts above int.MaxValue are cut to int.MaxValue for limit and skip, unlike Java, which
		/// honours any long.
		/// </summary>
		public Stream limit(long n) => Next(n >= 0 ? Use().Take(n > int.MaxValue ? int.MaxValue : (int)n) : throw new java.lang.IllegalArgumentException(n.ToString()));
		public Stream skip(long n) => Next(n >= 0 ? Use().Skip(n > int.MaxValue ? int.MaxValue : (int)n) : throw new java.lang.IllegalArgumentException(n.ToString()));

		public void forEach(Consumer action) => Each(action.accept);

		public object[] toArray(IntFunction generator)
		{
			var a = Use().ToArray();
			var r = (object[])generator.apply(a.Length);
			if (r.Length < a.Length) throw new java.lang.IllegalStateException("Begin size " + a.Length + " is not equal to fixed size " + r.Length);
			System.Array.Copy(a, r, a.Length);
			return r;
		}

		public Optional reduce(BinaryOperator op) => Fold(op.apply, out var r) ? Optional.of(r) : Optional.empty();

		/// <summary>
		/// Folds on the calling thread even when parallel, with no combiner; Java may split the
		/// work and merge containers.
		/// </summary>
		public object collect(Collector c)
		{
			var container = c.supplier().get();
			var acc = c.accumulator();
			foreach (var x in Use()) acc.accept(container, x);
			return c.finisher().apply(container);
		}

		public Optional min(Comparator c) => reduce(BinaryOperator.minBy(c));
		public Optional max(Comparator c) => reduce(BinaryOperator.maxBy(c));
		public long count() => Use().LongCount();
		public bool anyMatch(Predicate p) => Use().Any(p.test);
		public bool allMatch(Predicate p) => Use().All(p.test);
		public bool noneMatch(Predicate p) => !Use().Any(p.test);
		public Optional findFirst() => First(Use());
		public Optional findAny() => First(Use());

		private static Optional First(IEnumerable<object> s)
		{
			foreach (var x in s) return Optional.of(x);
			return Optional.empty();
		}

		// Java's equals/hashCode as a .NET equality comparer (distinct, ConcurrentHashMap).
		internal sealed class Eq : IEqualityComparer<object>
		{
			internal static readonly Eq Instance = new();
			public new bool Equals(object a, object b) => a == null ? b == null : java.lang.Object.instancehelper_equals(a, b);
			public int GetHashCode(object o) => o == null ? 0 : java.lang.Object.instancehelper_hashCode(o);
		}
	}
}
