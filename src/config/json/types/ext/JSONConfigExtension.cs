/*
 * Plugs the JSON configuration format into the config-extension contract. In one direction, it
 * takes the JSONConfig carried in an OptimizationConfig and converts it into an optimization setup
 * with a shared SetupCache. In the other direction, it converts an export target back into a
 * JSONConfig wrapped in an Optional. It also supplies a fresh JSONOptimization. Two small Function
 * classes adapt the conversion steps to the Result combinators.
 */
using com.draravan.jopt.config.convert;
using com.draravan.jopt.config.json.convert;
using com.draravan.jopt.config.json.framework;
using com.draravan.jopt.config.json.types;
using com.draravan.jopt.config.types.ext;
using com.draravan.jopt.config.types;
using IKVM.Attributes;
using java.util.function;
using java.util;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.config.json.types.ext
{
    [Signature("Ljava/lang/Object;Lcom/draravan/jopt/config/types/ext/IConfigExtensionManifest<Lcom/draravan/jopt/config" +
               "/json/framework/IJSONOptimization;Lcom/draravan/jopt/config/json/types/JSONConfig;>;")]
    public class JSONConfigExtension : java.lang.Object, IConfigExtensionManifest
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JSONConfigExtension()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Result ConvertConfig(SetupCache setupCache, JSONConfig config)
        {
            // Static target of ToOptimizationFunction; all the conversion work is delegated to
            // ConvertJSONConfig.
            return ConvertJSONConfig.toOptimization(config, setupCache);
        }

        [Signature("(Lcom/draravan/jopt/config/types/OptimizationConfig<Lcom/draravan/jopt/config/json/types/JSONConfi" +
                   "g;>;Lcom/draravan/jopt/config/convert/SetupCache;)Lcom/draravan/jopt/config/convert/Result" +
                   "<Ljava/util/function/Consumer<Lcom/draravan/jopt/config/json/framework/IJSONOptimization" +
                   ";>;>;"), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Result convertToOptimization(
          OptimizationConfig oc,
          SetupCache sc)
        {
            // The extension from oc becomes a Result whose failure case carries the given message,
            // and flatMap then runs the conversion with sc. A failure from either step is returned
            // as the Result.
            return Result.fromOption(oc.extension(), "Missing TourOptimizer Extension in config, is empty.").flatMap((java.util.function.Function) new ToOptimizationFunction(sc));
        }

        [Signature("(Lcom/draravan/jopt/config/convert/ExportTarget<Lcom/draravan/jopt/config/json/framework/IJSONOpt" +
                   "imization;>;)Lcom/draravan/jopt/config/convert/Result<Ljava/util/Optional<Lcom/draravan/j" +
                   "opt/config/json/types/JSONConfig;>;>;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Result convertToConfig(ExportTarget et)
        {
            // map wraps each successful JSONConfig in Optional.of; the result of toConfig
            // otherwise passes through unchanged.
            return ConvertJSONOptimization.toConfig(et).map((java.util.function.Function) new WrapOptionalFunction());
        }

        [Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/json/framework/IJSONOptimization;>;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Optional newOptimization()
        {
            // Each call returns a new, present JSONOptimization.
            return Optional.of((object) new JSONOptimization());
        }

        [SpecialName]
        private sealed class ToOptimizationFunction : java.util.function.Function
        {
            private readonly SetupCache setupCache;

            internal ToOptimizationFunction(SetupCache setupCache)
            {
                this.setupCache = setupCache;
            }

            public object apply(object obj)
            {
                return (object) JSONConfigExtension.ConvertConfig(this.setupCache, (JSONConfig) obj);
            }

            [SpecialName]
            public java.util.function.Function compose(
              java.util.function.Function before)
            {
                // Delegates to the interface's default composition.
                return java.util.function.Function.__DefaultMethods.compose((java.util.function.Function) this, before);
            }

            [SpecialName]
            public java.util.function.Function andThen(
              java.util.function.Function after)
            {
                return java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function) this, after);
            }
        }

        [SpecialName]
        private sealed class WrapOptionalFunction : java.util.function.Function
        {
            internal WrapOptionalFunction()
            {
            }

            public object apply(object obj)
            {
                // The cast throws if the mapped value is not a JSONConfig; Optional.of also throws
                // on null.
                return (object) Optional.of((object) (JSONConfig) obj);
            }

            [SpecialName]
            public java.util.function.Function compose(
              java.util.function.Function before)
            {
                return java.util.function.Function.__DefaultMethods.compose((java.util.function.Function) this, before);
            }

            [SpecialName]
            public java.util.function.Function andThen(
              java.util.function.Function after)
            {
                return java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function) this, after);
            }
        }
    }
}
