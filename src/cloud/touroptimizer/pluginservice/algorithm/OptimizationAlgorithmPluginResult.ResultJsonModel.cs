/*
 * Holds the two nested helpers used to create OptimizationAlgorithmPluginResult values: a JSON
 * holder that Jackson fills through its setters, and a strict builder. The builder tracks the one
 * required attribute, status, in a bit mask, so building without a status, or setting it twice,
 * throws IllegalStateException. Entities collect in an ImmutableList builder in the order they are
 * added.
 */
using com.draravan.jopt.member.bucket.entity;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.collect;
using java.lang;
using java.util;

namespace com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm
{
    public sealed partial class OptimizationAlgorithmPluginResult
    {
        [System.Obsolete]
        [Deprecated]
        [JsonDeserialize]
        [JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.__Enum.NONE)]
        internal sealed class ResultJsonModel : AbstractOptimizationAlgorithmPluginResult
        {
            internal List ens;
            internal AlgorithmPluginResultStatus statusValue;

            internal ResultJsonModel()
            {
                // If "ens" is absent from the JSON, fromJson sees an empty list. If "ens" is an
                // explicit null, the setter stores null and fromJson skips it.
                ens = ImmutableList.of();
            }

            [JsonProperty("ens")]
            public void SetEntityList(List entities)
            {
                ens = entities;
            }

            [JsonProperty("status")]
            public void SetStatus(AlgorithmPluginResultStatus resultStatus)
            {
                statusValue = resultStatus;
            }

            public override List GetEntities()
            {
                throw new UnsupportedOperationException();
            }

            public override AlgorithmPluginResultStatus status()
            {
                throw new UnsupportedOperationException();
            }
        }

        /// <summary>
        /// builder() returns this typed as StatusBuildStage, whose status returns BuildFinal, so
        /// staged callers must set the status before they can add entities or build.
        /// </summary>
        public sealed class Builder : java.lang.Object, OptimizationAlgorithmPluginResult.BuildFinal, OptimizationAlgorithmPluginResult.StatusBuildStage
        {
            /// <summary>
            /// Bit 0 set means status is still missing, and build requires the whole mask to be
            /// zero.
            /// </summary>
            private long initBits;
            private AlgorithmPluginResultStatus statusValue;
            private ImmutableList.Builder ens;

            public OptimizationAlgorithmPluginResult.Builder addAllEns(Iterable entities)
            {
                ens.addAll(entities);
                return this;
            }

            public OptimizationAlgorithmPluginResult build()
            {
                checkRequiredAttributes();
                // The null passes as the unused original and selects the private constructor that
                // stores the already built list and the checked status without copying them.
                return new OptimizationAlgorithmPluginResult((OptimizationAlgorithmPluginResult)null, ens.build(), statusValue);
            }

            [JsonProperty("status")]
            public OptimizationAlgorithmPluginResult.Builder status(AlgorithmPluginResultStatus resultStatus)
            {
                // Setting status twice throws even if the value is the same, and a null argument
                // throws from requireNonNull.
                checkNotIsSet(statusIsSet(), "status");
                statusValue = (AlgorithmPluginResultStatus)Objects.requireNonNull((object)resultStatus, "status");
                // Clears bit 0 (-2L is all ones except bit 0), which marks status as set, so
                // initBits goes from 1 to 0.
                initBits &= -2L;
                return this;
            }

            internal Builder()
            {
                initBits = 1L;
                ens = ImmutableList.builder();
            }

            public OptimizationAlgorithmPluginResult.Builder addEns(IEntity entity)
            {
                ens.add((object)entity);
                return this;
            }

            public OptimizationAlgorithmPluginResult.Builder addEns(params IEntity[] entities)
            {
                // Adds each array element in order. Guava's builder rejects null elements.
                ens.add((object[])entities);
                return this;
            }

            private static void checkNotIsSet(bool isSet, string name)
            {
                if (isSet)
                {
                    throw new IllegalStateException("Builder of OptimizationAlgorithmPluginResult is strict, attribute is already set: " + name);
                }
            }

            private void checkRequiredAttributes()
            {
                if (initBits != 0L)
                {
                    throw new IllegalStateException(formatRequiredAttributesMessage());
                }
            }

            /// <summary>
            /// Because status is the only tracked attribute, the list can only ever contain
            /// "status", giving a message ending in "[status]".
            /// </summary>
            private string formatRequiredAttributesMessage()
            {
                ArrayList arrayList = new ArrayList();
                if (!statusIsSet())
                {
                    ((List)arrayList).add((object)"status");
                }

                java.lang.StringBuilder stringBuilder = new java.lang.StringBuilder("Cannot build OptimizationAlgorithmPluginResult, some of required attributes are not set ");
                return stringBuilder.append((object)arrayList).toString();
            }

            private bool statusIsSet()
            {
                return (initBits & 1L) == 0L;
            }

            /// <summary>
            /// The explicit interface implementations delegate to the public methods, so staged
            /// callers keep working on this same builder instance.
            /// </summary>
            OptimizationAlgorithmPluginResult.BuildFinal OptimizationAlgorithmPluginResult.BuildFinal.addEns(IEntity entity)
            {
                return addEns(entity);
            }

            OptimizationAlgorithmPluginResult.BuildFinal OptimizationAlgorithmPluginResult.BuildFinal.addEns(IEntity[] entities)
            {
                return addEns(entities);
            }

            OptimizationAlgorithmPluginResult.BuildFinal OptimizationAlgorithmPluginResult.BuildFinal.addAllEns(Iterable entities)
            {
                return addAllEns(entities);
            }

            OptimizationAlgorithmPluginResult.BuildFinal OptimizationAlgorithmPluginResult.StatusBuildStage.status(AlgorithmPluginResultStatus resultStatus)
            {
                return status(resultStatus);
            }
        }
    }
}
