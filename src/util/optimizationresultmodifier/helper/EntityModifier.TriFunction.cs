/*
 * Declares a three-argument function over plain objects that can be chained with a one-argument
 * java.util.function Function. A chain runs the three-argument function once and feeds its result
 * through each follow-up in turn.
 */
using java.util.function;

namespace com.draravan.jopt.util.optimizationresultmodifier.helper;

public partial class EntityModifier
{
	internal partial interface ITriFunction
	{
		object apply(object p0, object p1, object p2);

		ITriFunction AndThen(Function p0);

		/// <summary>
		/// Applies the function, then hands its result to nextFunction.
		/// </summary>
		internal static object ApplyComposed(ITriFunction function, Function nextFunction, object first, object second, object third)
		{
			return nextFunction.apply(function.apply(first, second, third));
		}

		/// <summary>
		/// Backs AndThen: a null follow-up function is rejected at once, as in java.util.function.
		/// </summary>
		internal static ITriFunction Compose(ITriFunction function, Function after)
		{
			java.util.Objects.requireNonNull(after);
			return new ComposedTriFunction(function, after);
		}

		/// <summary>
		/// Both references are readonly and set only in the constructor, so one composed instance
		/// can be reused. AndThen returns a new wrapper around it rather than changing it.
		/// </summary>
		internal sealed class ComposedTriFunction : ITriFunction
		{
			private readonly ITriFunction function;

			private readonly Function nextFunction;

			internal ComposedTriFunction(ITriFunction function, Function nextFunction)
			{
				this.function = function;
				this.nextFunction = nextFunction;
			}

			public object apply(object first, object second, object third)
			{
				return ITriFunction.ApplyComposed(function, nextFunction, first, second, third);
			}

			public ITriFunction AndThen(Function after)
			{
				return ITriFunction.Compose(this, after);
			}
		}
	}
}
