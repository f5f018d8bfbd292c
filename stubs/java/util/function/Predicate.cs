// Stand-in for java.util.function.Predicate (Java class library).
namespace java.util.function
{
	/// <summary>
	/// Lacks Java's static isEqual and not.
	/// </summary>
	public interface Predicate
	{
		bool test(object t);
		Predicate @and(Predicate other) => __DefaultMethods.and(this, other);
		Predicate @or(Predicate other) => __DefaultMethods.or(this, other);
		Predicate negate() => __DefaultMethods.negate(this);

		public static class __DefaultMethods
		{
			public static Predicate @and(Predicate self, Predicate other)
			{
				java.util.Objects.requireNonNull(other);
				return new Fn(t => self.test(t) && other.test(t));
			}

			public static Predicate @or(Predicate self, Predicate other)
			{
				java.util.Objects.requireNonNull(other);
				return new Fn(t => self.test(t) || other.test(t));
			}

			public static Predicate negate(Predicate self) => new Fn(t => !self.test(t));
		}

		public static class __Helper
		{
			public static Predicate @and(Predicate self, Predicate other) => __DefaultMethods.and(self, other);
			public static Predicate @or(Predicate self, Predicate other) => __DefaultMethods.or(self, other);
			public static Predicate negate(Predicate self) => __DefaultMethods.negate(self);
		}

		private sealed class Fn : Predicate
		{
			private readonly System.Func<object, bool> f;
			internal Fn(System.Func<object, bool> f) { this.f = f; }
			public bool test(object t) => f(t);
		}
	}
}
