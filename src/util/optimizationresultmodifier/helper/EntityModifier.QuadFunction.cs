/*
 * Declares a four-argument function over plain objects that can be chained to a one-argument
 * java.util.function Function. Compose wraps the function and its follow-up in
 * ComposedQuadFunction, whose apply runs the four-argument function and passes its single result
 * on.
 */
using java.util.function;

namespace com.draravan.jopt.util.optimizationresultmodifier.helper;

public partial class EntityModifier
{
	internal partial interface IQuadFunction
	{
		object apply(object p0, object p1, object p2, object p3);

		IQuadFunction AndThen(Function p0);

		/// <summary>
		/// Applies the function, then hands its result to nextFunction.
		/// </summary>
		internal static object ApplyComposed(IQuadFunction function, Function nextFunction, object first, object second, object third, object fourth)
		{
			return nextFunction.apply(function.apply(first, second, third, fourth));
		}

		/// <summary>
		/// Backs AndThen: a null follow-up function is rejected at once, as in java.util.function.
		/// </summary>
		internal static IQuadFunction Compose(IQuadFunction function, Function after)
		{
			java.util.Objects.requireNonNull(after);
			return new ComposedQuadFunction(function, after);
		}

		/// <summary>
		/// AndThen on an instance wraps it once more, so follow-ups run in the order they were
		/// added: with g and then h, apply gives h(g(f(a, b, c, d))).
		/// </summary>
		internal sealed class ComposedQuadFunction : IQuadFunction
		{
			private readonly IQuadFunction function;

			private readonly Function nextFunction;

			internal ComposedQuadFunction(IQuadFunction function, Function nextFunction)
			{
				this.function = function;
				this.nextFunction = nextFunction;
			}

			public object apply(object first, object second, object third, object fourth)
			{
				return IQuadFunction.ApplyComposed(function, nextFunction, first, second, third, fourth);
			}

			public IQuadFunction AndThen(Function after)
			{
				return IQuadFunction.Compose(this, after);
			}
		}
	}
}
