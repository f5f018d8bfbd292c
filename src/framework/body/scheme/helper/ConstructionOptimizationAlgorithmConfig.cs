using System;
using System.Runtime.CompilerServices;
using com.google.common.@base;
using java.lang;
using java.util;
using javax.annotation;

namespace com.draravan.jopt.framework.body.scheme.helper
{
	/// <summary>
	/// Immutable implementation of <seealso cref="ConstructionOptimizationAlgorithmConfig"/>.
	/// <para>
	/// Use the builder to create immutable instances:
	/// {@code ConstructionOptimizationAlgorithmConfig.builder()}.
	/// </para>
	/// </summary>
	[CheckReturnValue]
	[ParametersAreNonnullByDefault]
	public sealed class ConstructionOptimizationAlgorithmConfig : AbstractConstructionOptimizationAlgorithmConfig
	{
		private readonly AbstractConstructionOptimizationAlgorithmConfig.ConstructionOptimizationAlgorithm algorithmValue;

		/// <summary>
		/// Builds instances of type <seealso cref="ConstructionOptimizationAlgorithmConfig ConstructionOptimizationAlgorithmConfig"/>.
		/// Initialize attributes and then invoke the <seealso cref="#build()"/> method to create an
		/// immutable instance.
		/// <para><em>{@code Builder} is not thread-safe</em> and generally should not be stored in a field or collection,
		/// but instead used immediately to create instances.</para>
		/// </summary>
		public sealed class Builder : ConstructionOptimizationAlgorithmConfig.AlgorithmBuildStage, ConstructionOptimizationAlgorithmConfig.BuildFinal
		{
			private const long INIT_BIT_ALGORITHM = 0x1L;
			/// <summary>
			/// Each required attribute has one bit that starts as 1 and is cleared when it is set.
			/// build is allowed only when every bit is 0. With a single attribute, initBits goes
			/// from 1 to 0.
			/// </summary>
			private long initBits = 0x1L;

			[Nullable]
			private AbstractConstructionOptimizationAlgorithmConfig.ConstructionOptimizationAlgorithm algorithmValue;

			internal Builder()
			{
			}

			/// <summary>
			/// Initializes the value for the <seealso cref="AbstractConstructionOptimizationAlgorithmConfig#algorithm() algorithm"/> attribute.
			/// <para><em>Required</em> <seealso cref="AbstractConstructionOptimizationAlgorithmConfig#algorithm() algorithm"/>.</para>
			/// </summary>
			/// <param name="algorithm"> The value for algorithm </param>
			/// <returns> {@code this} builder for chained invocation </returns>
			public ConstructionOptimizationAlgorithmConfig.Builder algorithm(AbstractConstructionOptimizationAlgorithmConfig.ConstructionOptimizationAlgorithm algorithm)
			{
				// The builder is strict, so this check comes before the assignment. A second call
				// throws IllegalStateException and leaves the first value in place, because
				// nothing is overwritten and the bit is not touched.
				checkNotIsSet(algorithmIsSet(), "algorithm");
				this.algorithmValue = (AbstractConstructionOptimizationAlgorithmConfig.ConstructionOptimizationAlgorithm) java.util.Objects.requireNonNull(algorithm, "algorithm");
				// Clearing the bit marks the algorithm as set. The value must be non-null by this
				// point: requireNonNull throws before the bit changes, so a null argument leaves
				// the builder still missing the attribute.
				initBits &= ~INIT_BIT_ALGORITHM;
				return this;
			}

			/// <summary>
			/// Builds a new <seealso cref="ConstructionOptimizationAlgorithmConfig ConstructionOptimizationAlgorithmConfig"/>.
			/// </summary>
			/// <returns> An immutable instance of ConstructionOptimizationAlgorithmConfig </returns>
			/// <exception cref="java.lang.IllegalStateException"> if any required attributes are missing </exception>
			public ConstructionOptimizationAlgorithmConfig build()
			{
				checkRequiredAttributes();
				// The copy constructor does not check for null. This is correct only because
				// checkRequiredAttributes has already made sure algorithmValue was set through the
				// non-null path.
				return new ConstructionOptimizationAlgorithmConfig(null, algorithmValue);
			}

			private bool algorithmIsSet()
			{
				return (initBits & INIT_BIT_ALGORITHM) == 0;
			}

			private static void checkNotIsSet(bool isSet, string name)
			{
				if (isSet)
				{
					throw new IllegalStateException("Builder of ConstructionOptimizationAlgorithmConfig is strict, attribute is already set: " + name);
				}
			}

			private void checkRequiredAttributes()
			{
				if (initBits != 0)
				{
					// The message lists the names of every attribute that is still missing, for
					// example "[algorithm]".
					throw new IllegalStateException(formatRequiredAttributesMessage());
				}
			}

			private string formatRequiredAttributesMessage()
			{
				List attributes = new java.util.ArrayList();
				if (!algorithmIsSet())
				{
					attributes.add("algorithm");
				}
				return "Cannot build ConstructionOptimizationAlgorithmConfig, some of required attributes are not set " + attributes;
			}

            /// <summary>
            /// This explicit interface method lets builder() return the AlgorithmBuildStage view,
            /// where build cannot be reached until algorithm has been called once. It forwards to
            /// the public method, so the strict once-only check still applies.
            /// </summary>
            ConstructionOptimizationAlgorithmConfig.BuildFinal ConstructionOptimizationAlgorithmConfig.AlgorithmBuildStage.algorithm(AbstractConstructionOptimizationAlgorithmConfig.ConstructionOptimizationAlgorithm a) => this.algorithm(a);
        }

		/// <summary>
		/// Initialization stage.
		/// </summary>
		public interface AlgorithmBuildStage
		{
			/// <summary>
			/// Initializes the value for the <seealso cref="AbstractConstructionOptimizationAlgorithmConfig#algorithm() algorithm"/> attribute.
			/// <para><em>Required</em> <seealso cref="AbstractConstructionOptimizationAlgorithmConfig#algorithm() algorithm"/>.</para>
			/// </summary>
			/// <param name="algorithm"> The value for algorithm </param>
			/// <returns> Construction stage for {@code ConstructionOptimizationAlgorithmConfig} </returns>
			BuildFinal algorithm(AbstractConstructionOptimizationAlgorithmConfig.ConstructionOptimizationAlgorithm algorithm);
		}

		/// <summary>
		/// Construction stage.
		/// </summary>
		public interface BuildFinal
		{
			/// <summary>
			/// Builds a new <seealso cref="ConstructionOptimizationAlgorithmConfig ConstructionOptimizationAlgorithmConfig"/>.
			/// </summary>
			/// <returns> An immutable instance of ConstructionOptimizationAlgorithmConfig </returns>
			/// <exception cref="java.lang.IllegalStateException"> if any required attributes are missing </exception>
			ConstructionOptimizationAlgorithmConfig build();
		}

		/// <summary>
		/// Constructor for the generated implementation, which initializes attributes and
		/// performs validations.
		/// </summary>
		/// <param name="algorithm"> initialized attribute value </param>
		/// <exception cref="java.lang.NullPointerException"> if any required attribute value is {@code null} </exception>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ConstructionOptimizationAlgorithmConfig(AbstractConstructionOptimizationAlgorithmConfig.ConstructionOptimizationAlgorithm algorithm)
		{
			// Values passed to of are checked here and throw NullPointerException named
			// "algorithm" when null, so no instance ever holds a null algorithm.
			this.algorithmValue = (AbstractConstructionOptimizationAlgorithmConfig.ConstructionOptimizationAlgorithm) java.util.Objects.requireNonNull(algorithm, "algorithm");
		}

		/// <summary>
		/// Constructor for copy builder.
		/// </summary>
		/// <param name="instance"> The instance being copied </param>
		/// <param name="algorithm"> initialized attribute value </param>
		private ConstructionOptimizationAlgorithmConfig(ConstructionOptimizationAlgorithmConfig instance, AbstractConstructionOptimizationAlgorithmConfig.ConstructionOptimizationAlgorithm algorithm)
		{
			// There is no null check here. Every caller either passes a value that was already
			// checked by requireNonNull or one that passed the builder's required-attribute check.
			// The instance argument is not read.
			this.algorithmValue = algorithm;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ConstructionOptimizationAlgorithmConfig.AlgorithmBuildStage builder()
        {
            // Each call returns a fresh builder. Builders are not thread-safe and are meant to be
            // used right away.
            return new ConstructionOptimizationAlgorithmConfig.Builder();
        }

		/// <returns> The value of the {@code algorithm} attribute </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override AbstractConstructionOptimizationAlgorithmConfig.ConstructionOptimizationAlgorithm algorithm()
		{
			return algorithmValue;
		}

		/// <summary>
		/// Copy the current immutable object by setting a value for the <seealso cref="AbstractConstructionOptimizationAlgorithmConfig#algorithm() algorithm"/> attribute.
		/// An equals check used to prevent copying of the same value by returning {@code this}.
		/// </summary>
		/// <param name="value"> A new value for algorithm </param>
		/// <returns> A modified copy of the {@code this} object </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConstructionOptimizationAlgorithmConfig withAlgorithm(AbstractConstructionOptimizationAlgorithmConfig.ConstructionOptimizationAlgorithm value)
		{
			AbstractConstructionOptimizationAlgorithmConfig.ConstructionOptimizationAlgorithm newValue = (AbstractConstructionOptimizationAlgorithmConfig.ConstructionOptimizationAlgorithm) java.util.Objects.requireNonNull(value, "algorithm");
			// The comparison uses reference identity. If the new value is the same object, this
			// instance is returned with no allocation. Values that are equal but distinct still
			// produce a new copy.
			if (algorithmValue == newValue)
			{
				return this;
			}
			return new ConstructionOptimizationAlgorithmConfig(this, newValue);
		}

		/// <summary>
		/// This instance is equal to all instances of {@code ConstructionOptimizationAlgorithmConfig} that have equal attribute values.
		/// </summary>
		/// <returns> {@code true} if {@code this} is equal to {@code another} instance </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Equals([Nullable] object another)
		{
			if (this == another)
			{
				return true;
			}
			// The identity check returns early for the same reference. The type test rejects null
			// and every other type, including other implementations of the abstract config.
			return another is ConstructionOptimizationAlgorithmConfig && equalTo(0, (ConstructionOptimizationAlgorithmConfig) another);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool equalTo(int unused, ConstructionOptimizationAlgorithmConfig another)
		{
			// algorithmValue is never null on any construction path, so calling Equals on it
			// cannot throw.
			return algorithmValue.Equals(another.algorithmValue);
		}

		/// <summary>
		/// Computes a hash code from attributes: {@code algorithm}.
		/// </summary>
		/// <returns> hashCode value </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetHashCode()
		{
			int h = 5381;
			// Worked example: h starts at 5381 and becomes 5381 + (5381 << 5) +
			// algorithmValue.hashCode(), which is 5381 + 172192 + that hash code, so 177573 plus
			// the algorithm's own hash. With one attribute, the result depends only on that hash.
			h += (h << 5) + algorithmValue.hashCode();
			return h;
		}

		/// <summary>
		/// Prints the immutable value {@code ConstructionOptimizationAlgorithmConfig} with attribute values.
		/// </summary>
		/// <returns> A string representation of the value </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
		{
			// omitNullValues has no effect in practice, because the algorithm field is never null.
			return MoreObjects.toStringHelper("ConstructionOptimizationAlgorithmConfig").omitNullValues().add("algorithm", algorithmValue).ToString();
		}

		/// <summary>
		/// Construct a new immutable {@code ConstructionOptimizationAlgorithmConfig} instance. </summary>
		/// <param name="algorithm"> The value for the {@code algorithm} attribute </param>
		/// <returns> An immutable ConstructionOptimizationAlgorithmConfig instance </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ConstructionOptimizationAlgorithmConfig of(AbstractConstructionOptimizationAlgorithmConfig.ConstructionOptimizationAlgorithm algorithm)
		{
			return new ConstructionOptimizationAlgorithmConfig(algorithm);
		}

		/// <summary>
		/// Creates an immutable copy of a {@link AbstractConstructionOptimizationAlgorithmConfig} value.
		/// Uses accessors to get values to initialize the new immutable instance.
		/// If an instance is already immutable, it is returned as is.
		/// </summary>
		/// <param name="instance"> The instance to copy </param>
		/// <returns> A copied immutable ConstructionOptimizationAlgorithmConfig instance </returns>
		public static ConstructionOptimizationAlgorithmConfig copyOf(AbstractConstructionOptimizationAlgorithmConfig instance)
		{
			// An instance that is already this immutable type is returned as is, with no copy. Any
			// other implementation is rebuilt through the strict builder, so a null algorithm from
			// its accessor throws.
			if (instance is ConstructionOptimizationAlgorithmConfig)
			{
				return (ConstructionOptimizationAlgorithmConfig) instance;
			}
			return builder().algorithm(instance.algorithm()).build();
		}
	}

}
