// Stand-in for java.util.function.IntPredicate (Java class library).
namespace java.util.function
{
	public interface IntPredicate
	{
		bool test(int value);
		IntPredicate @and(IntPredicate other) => __DefaultMethods.and(this, other);
		IntPredicate @or(IntPredicate other) => __DefaultMethods.or(this, other);
		IntPredicate negate() => __DefaultMethods.negate(this);

		public static class __DefaultMethods
		{
			public static IntPredicate @and(IntPredicate self, IntPredicate other)
			{
				java.util.Objects.requireNonNull(other);
				return new Fn(v => self.test(v) && other.test(v));
			}

			public static IntPredicate @or(IntPredicate self, IntPredicate other)
			{
				java.util.Objects.requireNonNull(other);
				return new Fn(v => self.test(v) || other.test(v));
			}

			public static IntPredicate negate(IntPredicate self) => new Fn(v => !self.test(v));
		}

		private sealed class Fn : IntPredicate
		{
			private readonly System.Func<int, bool> f;
			internal Fn(System.Func<int, bool> f) { this.f = f; }
			public bool test(int value) => f(value);
		}
	}
}
