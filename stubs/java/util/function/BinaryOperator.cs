// Stand-in for java.util.function.BinaryOperator (Java class library).
namespace java.util.function
{
	public interface BinaryOperator : BiFunction
	{
		/// <summary>
		/// Java rejects a null comparator at once; here it fails only when applied.
		/// </summary>
		public static BinaryOperator minBy(java.util.Comparator comparator) => new By((a, b) => comparator.compare(a, b) <= 0 ? a : b);
		public static BinaryOperator maxBy(java.util.Comparator comparator) => new By((a, b) => comparator.compare(a, b) >= 0 ? a : b);

		private sealed class By : BinaryOperator
		{
			private readonly System.Func<object, object, object> f;
			internal By(System.Func<object, object, object> f) { this.f = f; }
			public object apply(object t, object u) => f(t, u);
		}
	}
}
