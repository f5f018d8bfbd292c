/*
 * Holds one required status value as an immutable result object, and Jackson annotations map it to
 * and from a JSON object whose "status" property carries that value. Instances come from of,
 * copyOf, withStatus or a staged builder. builder() hands out a StatusBuildStage, its status call
 * yields a BuildFinal, and only build produces the result, so the status is given exactly once
 * before building. Deserialization goes through fromJson, which reads a mutable StatusJsonInput
 * and replays its status into a builder. Equality, hashing and the string form depend on the
 * status alone, and two abstract bases declare the status accessor and point Jackson at their
 * concrete types.
 */
using System;
using System.Collections.Generic;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.@base;
using javax.annotation;

namespace com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm {
    /// <summary>
    /// Unknown JSON properties are ignored, so a payload with extra fields still deserializes as
    /// long as "status" is present.
    /// </summary>
    [JsonIgnoreProperties(ignoreUnknown: true)]
    [CheckReturnValue]
    [ParametersAreNonnullByDefault]
    public sealed class OptimizationAlgorithmPreparationPluginResult : AbstractOptimizationAlgorithmPreparationPluginResult {
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private readonly AlgorithmPluginResultStatus statusValue;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private OptimizationAlgorithmPreparationPluginResult(AlgorithmPluginResultStatus status) {
            this.statusValue = ((AlgorithmPluginResultStatus) java.util.Objects.requireNonNull((object) status, "status"));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private OptimizationAlgorithmPreparationPluginResult(OptimizationAlgorithmPreparationPluginResult original, AlgorithmPluginResultStatus status) {
            this.statusValue = status;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static OptimizationAlgorithmPreparationPluginResult.StatusBuildStage builder() {
            return (OptimizationAlgorithmPreparationPluginResult.StatusBuildStage) new OptimizationAlgorithmPreparationPluginResult.Builder((OptimizationAlgorithmPreparationPluginResult.AccessMarker) null);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool equalTo(int synthetic, OptimizationAlgorithmPreparationPluginResult another) {
            return this.statusValue.equals((object) another.statusValue);
        }

        [JsonProperty("status")]
        public override AlgorithmPluginResultStatus status() {
            return this.statusValue;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public OptimizationAlgorithmPreparationPluginResult withStatus(AlgorithmPluginResultStatus status) {
            if (object.ReferenceEquals((object) this.statusValue, (object) status))
                return this;
            AlgorithmPluginResultStatus newStatus = (AlgorithmPluginResultStatus) java.util.Objects.requireNonNull((object) status, "status");
            return new OptimizationAlgorithmPreparationPluginResult(this, newStatus);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool equals([javax.annotation.Nullable] object obj) {
            if (object.ReferenceEquals((object) this, obj))
                return true;
            return obj is OptimizationAlgorithmPreparationPluginResult && this.equalTo(0, (OptimizationAlgorithmPreparationPluginResult) obj) ? true : false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int hashCode() {
            // Example: if the status hashes to 7, h becomes 5381 + 172192 + 7 = 177580, that is 33
            // × 5381 plus the status hash.
            int h = 5381;
            h += (h << 5) + this.statusValue.hashCode();
            return h;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string toString() {
            // Produces text like OptimizationAlgorithmPreparationPluginResult{status=...}, with
            // the status's own toString inside.
            return MoreObjects.toStringHelper("OptimizationAlgorithmPreparationPluginResult").omitNullValues().add("status", (object) this.statusValue).toString();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [JsonCreator(Mode = JsonCreator.Mode.DELEGATING)]
        [Obsolete]
        internal static OptimizationAlgorithmPreparationPluginResult fromJson(OptimizationAlgorithmPreparationPluginResult.StatusJsonInput json) {
            // Cast back to the concrete Builder so the status can be set conditionally instead of
            // through the staged interfaces.
            OptimizationAlgorithmPreparationPluginResult.Builder resultBuilder = (OptimizationAlgorithmPreparationPluginResult.Builder) builder();
            if (json.requestedStatus != null)
                resultBuilder.status(json.requestedStatus);
            return resultBuilder.build();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static OptimizationAlgorithmPreparationPluginResult of(AlgorithmPluginResultStatus status) {
            return new OptimizationAlgorithmPreparationPluginResult(status);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static OptimizationAlgorithmPreparationPluginResult copyOf(AbstractOptimizationAlgorithmPreparationPluginResult instance) {
            // An existing concrete instance is returned as is, since its only field is readonly.
            if (instance is OptimizationAlgorithmPreparationPluginResult)
                return (OptimizationAlgorithmPreparationPluginResult) instance;
            // Other implementations go through the builder, so their status() must return
            // non-null; StatusJsonInput's status() throws UnsupportedOperationException here.
            return (OptimizationAlgorithmPreparationPluginResult) builder().status(instance.status()).build();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Synthetic)]
        internal OptimizationAlgorithmPreparationPluginResult(OptimizationAlgorithmPreparationPluginResult original, AlgorithmPluginResultStatus status, OptimizationAlgorithmPreparationPluginResult.AccessMarker marker)
          : this(original, status) {
        }

        [System.Runtime.CompilerServices.SpecialName]
        [IKVM.Attributes.EnclosingMethod(null, null, null)]
        [IKVM.Attributes.InnerClass(null, IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Super | IKVM.Attributes.Modifiers.Synthetic)]
        internal class AccessMarker : java.lang.Object {
            internal AccessMarker() {
            }
        }

        [JsonDeserialize]
        [System.Obsolete(null, false)]
        [JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.NONE)]
        internal sealed class StatusJsonInput : AbstractOptimizationAlgorithmPreparationPluginResult {
            [javax.annotation.Nullable]
            internal AlgorithmPluginResultStatus requestedStatus;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StatusJsonInput() {
            }

            [JsonProperty("status")]
            public void SetStatus(AlgorithmPluginResultStatus status) {
                this.requestedStatus = status;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override AlgorithmPluginResultStatus status() {
                // Present only to satisfy the abstract base; fromJson reads requestedStatus
                // directly instead.
                throw new java.lang.UnsupportedOperationException();
            }
        }

        [IKVM.Attributes.Implements(new string[] {
      "com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.OptimizationAlgorithmPreparationP"+
      "luginResult$BuildFinal",
      "com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.OptimizationAlgorithmPreparationP"+
      "luginResult$StatusBuildStage"})]
        public sealed class Builder : java.lang.Object, OptimizationAlgorithmPreparationPluginResult.BuildFinal, OptimizationAlgorithmPreparationPluginResult.StatusBuildStage {
            // Bit in initBits that stays set until a status has been given.
            private const long INIT_BIT_STATUS = 1;

            // Starts at 1, meaning the status is missing; build succeeds only once it reaches 0.
            private long initBits;
            [javax.annotation.Nullable]
            private AlgorithmPluginResultStatus statusValue;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Synthetic)]
            internal Builder(OptimizationAlgorithmPreparationPluginResult.AccessMarker marker) : this() {
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public OptimizationAlgorithmPreparationPluginResult build() {
                this.checkRequiredAttributes();
                // Each call makes a fresh instance from the current status, so build may be called
                // more than once.
                return new OptimizationAlgorithmPreparationPluginResult((OptimizationAlgorithmPreparationPluginResult) null, this.statusValue, (OptimizationAlgorithmPreparationPluginResult.AccessMarker) null);
            }

            /// <summary>
            /// Initializes the value for the <see cref="status()"/> attribute.
            ///             <paragraph>Accepts non-null value. This method has a special behavior: repeated calls to this method will
            ///             result to a {@code IllegalStateException} being thrown.</paragraph>
            ///             <paragraph>Returns {@code this} builder for use in a chained invocation</paragraph>
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [JsonProperty("status")]
            public OptimizationAlgorithmPreparationPluginResult.Builder status(AlgorithmPluginResultStatus status) {
                // Order matters here: a null status fails in requireNonNull below before the bit
                // is cleared, so the builder stays unset and can still accept a valid status.
                checkNotIsSet(this.statusIsSet(), "status");
                this.statusValue = ((AlgorithmPluginResultStatus) java.util.Objects.requireNonNull((object) status, "status"));
                // Both statusIsSet and checkRequiredAttributes read this bit; for example, 1 & ~1
                // gives 0, marking the status as set.
                this.initBits &= ~INIT_BIT_STATUS;
                return this;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private Builder() {
                this.initBits = 1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static void checkNotIsSet(bool isSet, string name) {
                if (isSet)
                    throw new java.lang.IllegalStateException((java.lang.String.instancehelper_concat("Builder of OptimizationAlgorithmPreparationPluginResult is strict, attribute is already set: ", name)));
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void checkRequiredAttributes() {
                // Any remaining bit means a required attribute is still missing.
                if (this.initBits != 0L)
                    throw new java.lang.IllegalStateException(this.formatRequiredAttributesMessage());
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private string formatRequiredAttributesMessage() {
                java.util.ArrayList arrayList = new java.util.ArrayList();
                if (!this.statusIsSet())
                    arrayList.add((object) "status");
                // With the status unset, the message ends with [status].
                return new java.lang.StringBuilder().append("Cannot build OptimizationAlgorithmPreparationPluginResult, some of required attributes are not set ").append((object) arrayList).toString();
            }

            private bool statusIsSet() {
                // A cleared bit means the status is set, which is the reverse of initBits'
                // starting value of 1.
                return (this.initBits & INIT_BIT_STATUS) == 0L;
            }

            OptimizationAlgorithmPreparationPluginResult.BuildFinal OptimizationAlgorithmPreparationPluginResult.StatusBuildStage.status(
              AlgorithmPluginResultStatus status)
            {
                // Returns the same builder typed as BuildFinal, which leaves build as the only
                // next step in the staged chain.
                return this.status(status);
            }
        }

        /// <summary>
        /// First stage returned by builder(); its only step is setting the status.
        /// </summary>
        public interface StatusBuildStage {
            OptimizationAlgorithmPreparationPluginResult.BuildFinal status(AlgorithmPluginResultStatus status);
        }

        public interface BuildFinal {
            OptimizationAlgorithmPreparationPluginResult build();
        }
    }

    [JsonIgnoreProperties(ignoreUnknown: true)]
    [JsonSerialize(As = typeof(OptimizationAlgorithmPreparationPluginResult))]
    [JsonDeserialize(As = typeof(OptimizationAlgorithmPreparationPluginResult))]
    public abstract class AbstractOptimizationAlgorithmPreparationPluginResult : java.lang.Object {
        public abstract AlgorithmPluginResultStatus status();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AbstractOptimizationAlgorithmPreparationPluginResult() {
        }
    }

    [JsonIgnoreProperties(ignoreUnknown: true)]
    [JsonSerialize(As = typeof(OptimizationAlgorithmPluginResult))]
    [JsonDeserialize(As = typeof(OptimizationAlgorithmPluginResult))]
    public abstract class AbstractOptimizationAlgorithmPluginResult : java.lang.Object {
        [IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        public abstract java.util.List GetEntities();

        public abstract AlgorithmPluginResultStatus status();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AbstractOptimizationAlgorithmPluginResult() {
        }
    }
}
