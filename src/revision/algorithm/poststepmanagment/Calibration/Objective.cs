/*
 * Holds an immutable list of desired cost contributions as a CostObjective, together with a second
 * list that the base class's GetAllWeights supplies at construction. Instances come from CopyOf,
 * Of, From, the WithContributions copies or ObjectiveBuilder. Every path that creates a new
 * Objective passes through Validate, which runs the inherited ValidateCostBuckets check before the
 * instance is returned. Equality, hashing and toString all use both lists.
 */
using System;
using System.Runtime.CompilerServices;
using com.google.common.collect;
using com.google.common.@base;

namespace com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration
{
    [global::javax.annotation.ParametersAreNonnullByDefault]
    [global::javax.annotation.CheckReturnValue]
    public sealed class Objective : CostObjective
    {
        /// <summary>
        /// A Guava ImmutableList, so its contents cannot change after construction; GetCostBuckets
        /// hands out this same list.
        /// </summary>
        private com.google.common.collect.ImmutableList desiredCostContributions;
        [NonSerialized]
        private com.google.common.collect.ImmutableList allWeightItems;

        public override com.google.common.collect.ImmutableList GetCostBuckets()
        {
            return this.desiredCostContributions;
        }

        /// <summary>
        /// Both constructors assign desiredCostContributions before asking the base class for
        /// GetAllWeights. A null result throws NullPointerException naming allWeightItems.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Objective(Objective original, com.google.common.collect.ImmutableList desiredCostContributions)
        {
            this.desiredCostContributions = desiredCostContributions;
            this.allWeightItems = (com.google.common.collect.ImmutableList)java.util.Objects.requireNonNull(base.GetAllWeights(), "allWeightItems");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Objective(java.lang.Iterable desiredCostContributions)
        {
            // ImmutableList.copyOf throws NullPointerException if the iterable holds a null
            // element.
            this.desiredCostContributions = com.google.common.collect.ImmutableList.copyOf(desiredCostContributions);
            this.allWeightItems = (com.google.common.collect.ImmutableList)java.util.Objects.requireNonNull(base.GetAllWeights(), "allWeightItems");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool EqualTo(int synthetic, Objective another)
        {
            return this.desiredCostContributions.equals(another.desiredCostContributions)
                && this.allWeightItems.equals(another.allWeightItems);
        }

        /// <summary>
        /// Returns the instance it was given so that callers can validate and return in one
        /// expression; any failure comes from ValidateCostBuckets.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Objective Validate(Objective instance)
        {
            instance.ValidateCostBuckets();
            return instance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Objective CopyOf(java.lang.Iterable desiredCostContributions)
        {
            return Objective.Validate(new Objective(desiredCostContributions));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Objective.ObjectiveBuilder CreateBuilder()
        {
            return new Objective.ObjectiveBuilder((Objective.ObjectiveConstructorMarker)null);
        }

        internal override com.google.common.collect.ImmutableList GetAllWeights()
        {
            return this.allWeightItems;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Objective WithContributions(params BucketWithDesiredContribution[] elements)
        {
            // The array overload always builds and validates a new Objective, even when the
            // elements match the current list.
            com.google.common.collect.ImmutableList newValue = com.google.common.collect.ImmutableList.copyOf((object[])elements);
            return Objective.Validate(new Objective(this, newValue));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Objective WithContributions(java.lang.Iterable elements)
        {
            // Only the very same list reference returns this. An equal but distinct iterable still
            // produces a new, validated Objective.
            if (this.desiredCostContributions == elements)
                return this;
            com.google.common.collect.ImmutableList newValue = com.google.common.collect.ImmutableList.copyOf(elements);
            return Objective.Validate(new Objective(this, newValue));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool equals([global::javax.annotation.Nullable] object obj)
        {
            if (this == obj)
                return true;
            return obj is Objective && this.EqualTo(0, (Objective)obj);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            // Uses the same scheme as the bucket hash: 5381 * 33 plus the contributions hash, then
            // that result times 33 plus the weights hash.
            int h = 5381;
            h += (h << 5) + this.desiredCostContributions.hashCode();
            h += (h << 5) + this.allWeightItems.hashCode();
            return h;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string toString()
        {
            return MoreObjects.toStringHelper("Objective").omitNullValues().add("desiredCostContributions", this.desiredCostContributions).add("allWeightItems", this.allWeightItems).toString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Objective Of(com.google.common.collect.ImmutableList desiredCostContributions)
        {
            return Objective.CopyOf((java.lang.Iterable)desiredCostContributions);
        }

        /// <summary>
        /// An existing Objective is returned as is. Any other CostObjective has its buckets copied
        /// through the builder, which validates the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Objective From(CostObjective instance)
        {
            if (instance is Objective)
                return (Objective)instance;
            return Objective.CreateBuilder().AddAll(instance.GetCostBuckets()).Build();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Objective(Objective original, com.google.common.collect.ImmutableList desiredCostContributions, Objective.ObjectiveConstructorMarker marker)
          : this(original, desiredCostContributions)
        {
        }

        /// <summary>
        /// Entry point for ObjectiveBuilder.Build, so builder-made instances get the same
        /// validation as the static factories.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Objective Finish(Objective instance)
        {
            return Objective.Validate(instance);
        }

        /// <summary>
        /// Collects elements in insertion order in a Guava ImmutableList.Builder, which throws
        /// NullPointerException on null elements. Build snapshots the collected list and validates
        /// it.
        /// </summary>
        public sealed class ObjectiveBuilder : global::java.lang.Object
        {
            private com.google.common.collect.ImmutableList.Builder desiredCostContributions;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ObjectiveBuilder(Objective.ObjectiveConstructorMarker marker)
              : this()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Objective Build()
            {
                return Objective.Finish(new Objective((Objective)null, this.desiredCostContributions.build(), (Objective.ObjectiveConstructorMarker)null));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Objective.ObjectiveBuilder AddAll(java.lang.Iterable elements)
            {
                this.desiredCostContributions.addAll(elements);
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private ObjectiveBuilder()
            {
                this.desiredCostContributions = com.google.common.collect.ImmutableList.builder();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Objective.ObjectiveBuilder Add(BucketWithDesiredContribution element)
            {
                this.desiredCostContributions.add((object)element);
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Objective.ObjectiveBuilder Add(params BucketWithDesiredContribution[] elements)
            {
                this.desiredCostContributions.add((object[])elements);
                return this;
            }
        }

        /// <summary>
        /// Gives the internal Objective and builder constructors a signature of their own; the
        /// shown callers pass null for it.
        /// </summary>
        internal class ObjectiveConstructorMarker : global::java.lang.Object
        {
        }
    }
}
