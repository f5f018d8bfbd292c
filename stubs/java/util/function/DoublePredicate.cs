// Stand-in for java.util.function.DoublePredicate (Java class library).
namespace java.util.function
{
	public interface DoublePredicate
	{
		bool test(double value);
		DoublePredicate @and(DoublePredicate other) => __DefaultMethods.and(this, other);
		DoublePredicate @or(DoublePredicate other) => __DefaultMethods.or(this, other);
		DoublePredicate negate() => __DefaultMethods.negate(this);

		public static class __DefaultMethods
		{
			public static DoublePredicate @and(DoublePredicate self, DoublePredicate other)
			{
				java.util.Objects.requireNonNull(other);
				return new Fn(v => self.test(v) && other.test(v));
			}

			public static DoublePredicate @or(DoublePredicate self, DoublePredicate other)
			{
				java.util.Objects.requireNonNull(other);
				return new Fn(v => self.test(v) || other.test(v));
			}

			public static DoublePredicate negate(DoublePredicate self) => new Fn(v => !self.test(v));
		}

		private sealed class Fn : DoublePredicate
		{
			private readonly System.Func<double, bool> f;
			internal Fn(System.Func<double, bool> f) { this.f = f; }
			public bool test(double value) => f(value);
		}
	}
}
