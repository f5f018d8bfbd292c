/*
 * Converts a JSON configuration into an optimization step. toOptimization ignores both of its
 * arguments and returns a successful Result holding a Consumer. Each accept call casts its input
 * to IJSONOptimization and passes it to applyConfig, so an input of any other type makes the cast
 * throw.
 */
using com.draravan.jopt.config.convert;
using com.draravan.jopt.config.json.framework;
using com.draravan.jopt.config.json.types;
using java.lang;
using java.util.function;

namespace com.draravan.jopt.config.json.convert
{
	public class ConvertJSONConfig : Object
	{
		public static Result toOptimization(JSONConfig jsonc, SetupCache sc)
		{
			return Result.success(new ConvertJSONConfig.ApplyConfigConsumer());
		}

		private static void applyConfig(IJSONOptimization ijso)
		{
		}

		private ConvertJSONConfig()
		{
		}

		private sealed class ApplyConfigConsumer : Object, Consumer
		{
			internal ApplyConfigConsumer()
			{
			}

			public void accept(object input)
			{
				ConvertJSONConfig.applyConfig((IJSONOptimization)input);
			}

			public Consumer andThen(Consumer P_0)
			{
				return Consumer.__DefaultMethods.andThen(this, P_0);
			}
		}
	}
}
