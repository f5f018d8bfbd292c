/*
 * Declares a five-argument function over plain objects that can be followed by a one-argument
 * java.util.function Function. AndThen on the composed form goes through Compose, so each call
 * adds one wrapper; for f.AndThen(g).AndThen(h), apply computes h(g(f(a, b, c, d, e))).
 */
using java.util.function;

namespace com.draravan.jopt.util.optimizationresultmodifier.helper;

public partial class EntityModifier
{
	internal partial interface IPentaFunction
	{
		object apply(object p0, object p1, object p2, object p3, object p4);

		IPentaFunction AndThen(Function p0);

		/// <summary>
		/// Applies the function, then hands its result to nextFunction.
		/// </summary>
		internal static object ApplyComposed(IPentaFunction function, Function nextFunction, object first, object second, object third, object fourth, object fifth)
		{
			return nextFunction.apply(function.apply(first, second, third, fourth, fifth));
		}

		/// <summary>
		/// Backs AndThen: a null follow-up function is rejected at once, as in java.util.function.
		/// </summary>
		internal static IPentaFunction Compose(IPentaFunction function, Function after)
		{
			java.util.Objects.requireNonNull(after);
			return new ComposedPentaFunction(function, after);
		}

		/// <summary>
		/// Keeps the first function and the follow-up as given. Only the follow-up is null-checked,
		/// in Compose, so a null first function shows up only when apply runs.
		/// </summary>
		internal sealed class ComposedPentaFunction : IPentaFunction
		{
			private readonly IPentaFunction function;

			private readonly Function nextFunction;

			internal ComposedPentaFunction(IPentaFunction function, Function nextFunction)
			{
				this.function = function;
				this.nextFunction = nextFunction;
			}

			public object apply(object first, object second, object third, object fourth, object fifth)
			{
				return IPentaFunction.ApplyComposed(function, nextFunction, first, second, third, fourth, fifth);
			}

			public IPentaFunction AndThen(Function after)
			{
				return IPentaFunction.Compose(this, after);
			}
		}
	}
}
