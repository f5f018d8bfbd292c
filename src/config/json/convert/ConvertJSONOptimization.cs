/*
 * Exports an optimization as a JSONConfig whose text solution describes the latest result.
 * toConfig passes the shared function to the ExportTarget's matchOptimization and stores what
 * comes back in the built config. The function casts the optimization to IJSONOptimization and
 * reads latest(). A present result becomes its toString text, and an empty one becomes the
 * placeholder text.
 */
using com.draravan.jopt.config.convert;
using com.draravan.jopt.config.json.framework;
using com.draravan.jopt.config.json.types;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.outcomewrapper;
using java.lang;
using java.util;
using java.util.function;

namespace com.draravan.jopt.config.json.convert
{
	public class ConvertJSONOptimization : Object
	{
		/// <summary>
		/// Built once in the static constructor and reused by every toConfig call, since it holds
		/// no state of its own.
		/// </summary>
		private static readonly Function JSON_LATEST_RESULT_TEXT_SOLUTION_FUNC;

		static ConvertJSONOptimization()
		{
			ConvertJSONOptimization.JSON_LATEST_RESULT_TEXT_SOLUTION_FUNC = new ConvertJSONOptimization.LatestTextSolutionFunction();
		}

		public static Result toConfig(ExportTarget et)
		{
			return Result.success(JSONConfig.builder().textSolution(et.matchOptimization(ConvertJSONOptimization.JSON_LATEST_RESULT_TEXT_SOLUTION_FUNC)).build());
		}

		private static TextSolution latestTextSolution(IOptimization io)
		{
			return ConvertJSONOptimization.toTextSolution((IJSONOptimization)io);
		}

		private static TextSolution toTextSolution(IJSONOptimization ijo)
		{
			Optional optional = ijo.latest();
			string value;
			if (optional.isPresent())
			{
				value = Object.instancehelper_toString((IOptimizationResult)optional.get());
			}
			else
			{
				// Placeholder for an optimization that has no result yet, so exporting it still
				// yields text instead of failing on an empty Optional.
				value = "NOT AVAILABLE";
			}
			return TextSolution.builder().textSolution(value).build();
		}

		private ConvertJSONOptimization()
		{
		}

		private sealed class LatestTextSolutionFunction : Object, Function
		{
			internal LatestTextSolutionFunction()
			{
			}

			public object apply(object io)
			{
				return ConvertJSONOptimization.latestTextSolution((IOptimization)io);
			}

			public Function compose(Function P_0)
			{
				return Function.__DefaultMethods.compose(this, P_0);
			}

			public Function andThen(Function P_0)
			{
				return Function.__DefaultMethods.andThen(this, P_0);
			}
		}
	}
}
