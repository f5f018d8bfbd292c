/*
 * Represents an algorithm plugin's result as an immutable value made of an entity list and a
 * required status. It can be created through the staged builder, the of factories, copyOf, or
 * Jackson via fromJson, which routes JSON through the ResultJsonModel holder and the builder.
 * withEns and withStatus return new instances, or the same one when the argument is the identical
 * reference. equals, hashCode and toString all use both fields.
 */
using com.draravan.jopt.member.bucket.entity;
using com.fasterxml.jackson.annotation;
using com.google.common.@base;
using com.google.common.collect;
using java.lang;
using java.util;

namespace com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm
{
    [JsonIgnoreProperties(ignoreUnknown = true)]
    [javax.annotation.CheckReturnValue]
    [javax.annotation.ParametersAreNonnullByDefault]
    public sealed partial class OptimizationAlgorithmPluginResult : AbstractOptimizationAlgorithmPluginResult
    {
        private readonly ImmutableList ens;
        private readonly AlgorithmPluginResultStatus statusValue;

        /// <summary>
        /// Does no copying or null check, so callers must pass an immutable list and a status that
        /// has already been checked.
        /// </summary>
        private OptimizationAlgorithmPluginResult(OptimizationAlgorithmPluginResult original, ImmutableList entities, AlgorithmPluginResultStatus resultStatus)
        {
            ens = entities;
            statusValue = resultStatus;
        }

        private OptimizationAlgorithmPluginResult(Iterable entities, AlgorithmPluginResultStatus resultStatus)
        {
            ens = ImmutableList.copyOf(entities);
            statusValue = (AlgorithmPluginResultStatus)Objects.requireNonNull((object)resultStatus, "status");
        }

        public static OptimizationAlgorithmPluginResult.StatusBuildStage builder()
        {
            return new OptimizationAlgorithmPluginResult.Builder();
        }

        [JsonProperty("ens")]
        public override List GetEntities()
        {
            return ens;
        }

        /// <summary>
        /// The int parameter is ignored. Both fields are compared by value through equals.
        /// </summary>
        private bool equalTo(int synthetic, OptimizationAlgorithmPluginResult another)
        {
            return ens.equals((object)another.ens) && statusValue.equals((object)another.statusValue);
        }

        public static OptimizationAlgorithmPluginResult of(Iterable entities, AlgorithmPluginResultStatus resultStatus)
        {
            return new OptimizationAlgorithmPluginResult(entities, resultStatus);
        }

        [JsonProperty("status")]
        public override AlgorithmPluginResultStatus status()
        {
            return statusValue;
        }

        /// <summary>
        /// Always allocates a new instance, even when the elements match the current ones.
        /// </summary>
        public OptimizationAlgorithmPluginResult withEns(params IEntity[] entities)
        {
            ImmutableList newEntities = ImmutableList.copyOf((object[])entities);
            return new OptimizationAlgorithmPluginResult(this, newEntities, statusValue);
        }

        public OptimizationAlgorithmPluginResult withEns(Iterable entities)
        {
            // Reference comparison only, so an equal but distinct list still produces a new
            // instance.
            if ((object)ens == (object)entities)
            {
                return this;
            }

            ImmutableList newEntities = ImmutableList.copyOf(entities);
            return new OptimizationAlgorithmPluginResult(this, newEntities, statusValue);
        }

        public OptimizationAlgorithmPluginResult withStatus(AlgorithmPluginResultStatus resultStatus)
        {
            if ((object)statusValue == (object)resultStatus)
            {
                return this;
            }

            AlgorithmPluginResultStatus newStatus = (AlgorithmPluginResultStatus)Objects.requireNonNull((object)resultStatus, "status");
            return new OptimizationAlgorithmPluginResult(this, ens, newStatus);
        }

        public override bool equals([javax.annotation.Nullable] object another)
        {
            if ((object)this == another)
            {
                return true;
            }

            return another is OptimizationAlgorithmPluginResult && equalTo(0, (OptimizationAlgorithmPluginResult)another);
        }

        public override int hashCode()
        {
            // Each step computes h = h*33 + field hash. With both hashes 0: 5381*33 = 177573, then
            // 177573*33 = 5859909.
            int h = 5381;
            h += (h << 5) + ens.hashCode();
            h += (h << 5) + statusValue.hashCode();
            return h;
        }

        public override string toString()
        {
            return MoreObjects.toStringHelper("OptimizationAlgorithmPluginResult").omitNullValues().add("ens", (object)ens).add("status", (object)statusValue).toString();
        }

        [System.Obsolete]
        [Deprecated]
        [JsonCreator(mode = JsonCreator.Mode.__Enum.DELEGATING)]
        internal static OptimizationAlgorithmPluginResult fromJson(OptimizationAlgorithmPluginResult.ResultJsonModel json)
        {
            // The cast to Builder bypasses the staged interfaces, so the fields can be applied
            // conditionally. A missing status makes build throw IllegalStateException.
            OptimizationAlgorithmPluginResult.Builder resultBuilder = (OptimizationAlgorithmPluginResult.Builder)builder();
            if (json.ens != null)
            {
                resultBuilder.addAllEns(json.ens);
            }

            if (json.statusValue != null)
            {
                resultBuilder.status(json.statusValue);
            }

            return resultBuilder.build();
        }

        public static OptimizationAlgorithmPluginResult of(List list, AlgorithmPluginResultStatus resultStatus)
        {
            // The cast selects the Iterable overload, which avoids recursing into this method.
            return of((Iterable)list, resultStatus);
        }

        public static OptimizationAlgorithmPluginResult copyOf(AbstractOptimizationAlgorithmPluginResult instance)
        {
            // Instances of this class are returned as they are. Other subclasses are rebuilt
            // through their getters, so a null status throws.
            if (instance is OptimizationAlgorithmPluginResult)
            {
                return (OptimizationAlgorithmPluginResult)instance;
            }

            return ((OptimizationAlgorithmPluginResult.Builder)builder()).addAllEns(instance.GetEntities()).status(instance.status()).build();
        }
    }
}
