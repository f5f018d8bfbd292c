/*
 * Holds an immutable set of six tuning values for operator probabilities: a minimum and maximum
 * probability, a cost weightage, a weightage for the previous probability, and two flags. These
 * values are exposed through the RunSummary accessors. Instances come from the direct factory Of,
 * from the staged builder returned by CreateBuilder, or from CopyOf, which reuses an existing
 * instance or rebuilds one from any RunSummary. The With* methods never change the receiver. They
 * return the same object when the value is unchanged and a fresh copy otherwise. Equality and
 * hashing compare the exact bit pattern of each double.
 */
using System.ComponentModel;
using java.lang;
using java.util;
using javax.annotation;

namespace com.draravan.jopt.revision.algorithm.poststepmanagment.OperatorScoring
{
	/// <summary>
	/// These JSR-305 markers treat parameters as non-null unless marked Nullable and ask callers to
	/// use return values. This matters for the With* methods, because a discarded result loses the
	/// change.
	/// </summary>
	[ParametersAreNonnullByDefault(new object[]
	{
		(byte)64,
		"Ljavax/annotation/ParametersAreNonnullByDefault;"
	})]
	[CheckReturnValue(new object[]
	{
		(byte)64,
		"Ljavax/annotation/CheckReturnValue;"
	})]
	public sealed class OperatorProbabilityTunerPropertyItem : RunSummary
	{
		// Set only in the constructor. Together with the other readonly fields, this is what keeps
		// instances immutable and shareable.
		private readonly double minProbabilityValue;

		private readonly double maxProbabilityValue;

		// Exposed through WorstCase, not through an accessor with a matching name.
		private readonly double tuningWeightageForCost;

		// Exposed through WeightedPerformance.
		private readonly double probabilityWeightageForPrevious;

		// Exposed through IsKilled, and the inDebug field below is exposed through IsFinished.
		// Keep this mapping in mind when reading values back from a RunSummary.
		private readonly bool canDeactivateOperators;

		private readonly bool inDebug;

		// Returns the builder typed as its first stage, so chained calls must go in the order min,
		// max, cost weightage, previous weightage, deactivate flag, debug flag, then Build.
		public static IMinProbabilityValueStep CreateBuilder()
		{
			return new Builder2();
		}

		// Private, so every instance passes through Of, the builder, or a With* method. The values
		// are stored as given, with no range or min-versus-max check.
		private OperatorProbabilityTunerPropertyItem(double minProbabilityValue, double maxProbabilityValue, double tuningWeightageForCost, double probabilityWeightageForPrevious, bool canDeactivateOperators, bool inDebug)
		{
			this.minProbabilityValue = minProbabilityValue;
			this.maxProbabilityValue = maxProbabilityValue;
			this.tuningWeightageForCost = tuningWeightageForCost;
			this.probabilityWeightageForPrevious = probabilityWeightageForPrevious;
			this.canDeactivateOperators = canDeactivateOperators;
			this.inDebug = inDebug;
		}

		// Compares the doubles through doubleToLongBits rather than ==, so two NaNs count as equal
		// while 0.0 and -0.0 do not. This matches hashCode, which hashes the same bit patterns.
		private bool EqualTo(int synthetic, OperatorProbabilityTunerPropertyItem another)
		{
			return Double.doubleToLongBits(minProbabilityValue) == Double.doubleToLongBits(another.minProbabilityValue) && Double.doubleToLongBits(maxProbabilityValue) == Double.doubleToLongBits(another.maxProbabilityValue) && Double.doubleToLongBits(tuningWeightageForCost) == Double.doubleToLongBits(another.tuningWeightageForCost) && Double.doubleToLongBits(probabilityWeightageForPrevious) == Double.doubleToLongBits(another.probabilityWeightageForPrevious) && canDeactivateOperators == another.canDeactivateOperators && inDebug == another.inDebug;
		}

		// Each RunSummary override returns one stored field unchanged, with nothing computed.
		public override double MinValue()
		{
			return minProbabilityValue;
		}

		public override double MaxValue()
		{
			return maxProbabilityValue;
		}

		public override double WorstCase()
		{
			return tuningWeightageForCost;
		}

		public override double WeightedPerformance()
		{
			return probabilityWeightageForPrevious;
		}

		public override bool IsKilled()
		{
			return canDeactivateOperators;
		}

		public override bool IsFinished()
		{
			return inDebug;
		}

		public OperatorProbabilityTunerPropertyItem WithMinProbabilityValue(double value)
		{
			// The bit-pattern test makes setting the same value, NaN included, return this without
			// allocating. Setting -0.0 over 0.0 still creates a copy.
			if (Double.doubleToLongBits(minProbabilityValue) == Double.doubleToLongBits(value))
			{
				return this;
			}
			return new OperatorProbabilityTunerPropertyItem(value, maxProbabilityValue, tuningWeightageForCost, probabilityWeightageForPrevious, canDeactivateOperators, inDebug);
		}

		public OperatorProbabilityTunerPropertyItem WithMaxProbabilityValue(double value)
		{
			if (Double.doubleToLongBits(maxProbabilityValue) == Double.doubleToLongBits(value))
			{
				return this;
			}
			return new OperatorProbabilityTunerPropertyItem(minProbabilityValue, value, tuningWeightageForCost, probabilityWeightageForPrevious, canDeactivateOperators, inDebug);
		}

		public OperatorProbabilityTunerPropertyItem WithTuningWeightageForCost(double value)
		{
			if (Double.doubleToLongBits(tuningWeightageForCost) == Double.doubleToLongBits(value))
			{
				return this;
			}
			return new OperatorProbabilityTunerPropertyItem(minProbabilityValue, maxProbabilityValue, value, probabilityWeightageForPrevious, canDeactivateOperators, inDebug);
		}

		public OperatorProbabilityTunerPropertyItem WithProbabilityWeightageForPrevious(double value)
		{
			if (Double.doubleToLongBits(probabilityWeightageForPrevious) == Double.doubleToLongBits(value))
			{
				return this;
			}
			return new OperatorProbabilityTunerPropertyItem(minProbabilityValue, maxProbabilityValue, tuningWeightageForCost, value, canDeactivateOperators, inDebug);
		}

		public OperatorProbabilityTunerPropertyItem WithCanDeactivateOperators(bool value)
		{
			// The flag is compared as an int. If the value already matches, the current instance
			// is returned.
			int flag = value ? 1 : 0;
			if ((canDeactivateOperators ? 1 : 0) == flag)
			{
				return this;
			}
			return new OperatorProbabilityTunerPropertyItem(minProbabilityValue, maxProbabilityValue, tuningWeightageForCost, probabilityWeightageForPrevious, flag != 0, inDebug);
		}

		public OperatorProbabilityTunerPropertyItem WithInDebug(bool value)
		{
			int flag = value ? 1 : 0;
			if ((inDebug ? 1 : 0) == flag)
			{
				return this;
			}
			return new OperatorProbabilityTunerPropertyItem(minProbabilityValue, maxProbabilityValue, tuningWeightageForCost, probabilityWeightageForPrevious, canDeactivateOperators, flag != 0);
		}

		// The reference check short-circuits self-comparison. A null or foreign type fails the
		// type test and yields false.
		public override bool equals([Nullable(new object[]
		{
			(byte)64,
			"Ljavax/annotation/Nullable;"
		})] object obj)
		{
			if (this == obj)
			{
				return true;
			}
			return obj is OperatorProbabilityTunerPropertyItem && EqualTo(0, (OperatorProbabilityTunerPropertyItem) obj);
		}

		// Each step computes i = 33*i + h, starting from 5381. For example, the first step gives
		// 5381*33 + h = 177573 + h. Later steps wrap silently on int overflow under the default
		// unchecked arithmetic.
		public override int hashCode()
		{
			int i = 5381;
			i += (i << 5) + com.google.common.primitives.Doubles.hashCode(minProbabilityValue);
			i += (i << 5) + com.google.common.primitives.Doubles.hashCode(maxProbabilityValue);
			i += (i << 5) + com.google.common.primitives.Doubles.hashCode(tuningWeightageForCost);
			i += (i << 5) + com.google.common.primitives.Doubles.hashCode(probabilityWeightageForPrevious);
			i += (i << 5) + com.google.common.primitives.Booleans.hashCode(canDeactivateOperators);
			i += (i << 5) + com.google.common.primitives.Booleans.hashCode(inDebug);
			return i;
		}

		// Builds directly, skipping the builder's set-once and all-required checks, so every one
		// of the six values must be supplied positionally.
		public static OperatorProbabilityTunerPropertyItem Of(double minProbabilityValue, double maxProbabilityValue, double tuningWeightageForCost, double probabilityWeightageForPrevious, bool canDeactivateOperators, bool inDebug)
		{
			int canDeactivate = canDeactivateOperators ? 1 : 0;
			int debug = inDebug ? 1 : 0;
			return new OperatorProbabilityTunerPropertyItem(minProbabilityValue, maxProbabilityValue, tuningWeightageForCost, probabilityWeightageForPrevious, canDeactivate != 0, debug != 0);
		}

		// An existing instance is returned as is, which is sound because it is immutable. Any
		// other RunSummary is rebuilt field by field.
		public static OperatorProbabilityTunerPropertyItem CopyOf(RunSummary instance)
		{
			if (instance is OperatorProbabilityTunerPropertyItem)
			{
				return (OperatorProbabilityTunerPropertyItem) instance;
			}
			// The cast to Builder2 gives access to the Set* methods, which accept any order. The
			// chain maps WorstCase back to the cost weightage, WeightedPerformance to the previous
			// weightage, IsKilled to the deactivate flag and IsFinished to the debug flag.
			return ((Builder2) CreateBuilder()).SetMinProbabilityValue(instance.MinValue()).SetMaxProbabilityValue(instance.MaxValue()).SetTuningWeightageForCost(instance.WorstCase()).SetProbabilityWeightageForPrevious(instance.WeightedPerformance()).SetCanDeactivateOperators(instance.IsKilled()).SetInDebug(instance.IsFinished()).Build();
		}

		// Mutable builder. Each attribute may be set exactly once, and Build succeeds only after
		// all six are set. After any setter has run, calling it again throws.
		public sealed class Builder2 : Object, IBuildStep, ICanDeactivateOperatorsStep, IInDebugStep, IMaxProbabilityValueStep, IMinProbabilityValueStep, IProbabilityWeightageForPreviousStep, ITuningWeightageForCostStep
		{
			private const long INIT_BIT_MIN_PROBABILITY_VALUE = 1L; // 0x1

			private const long INIT_BIT_MAX_PROBABILITY_VALUE = 2L; // 0x2

			private const long INIT_BIT_TUNING_WEIGHTAGE_FOR_COST = 4L; // 0x4

			private const long INIT_BIT_PROBABILITY_WEIGHTAGE_FOR_PREVIOUS = 8L; // 0x8

			private const long INIT_BIT_CAN_DEACTIVATE_OPERATORS = 16L; // 0x10

			private const long INIT_BIT_IN_DEBUG = 32L; // 0x20

			/// <summary>
			/// One bit per pending attribute, from 1 (min) up to 32 (debug). A set bit means the
			/// attribute is still missing, and 0 means all six are present.
			/// </summary>
			private long initBits;

			private double minProbabilityValue;

			private double maxProbabilityValue;

			private double tuningWeightageForCost;

			private double probabilityWeightageForPrevious;

			private bool canDeactivateOperators;

			private bool inDebug;

			internal Builder2()
			{
				// 63 is the six low bits, 1+2+4+8+16+32, so every attribute starts out as missing.
				initBits = 63L;
			}

			/// <summary>
			/// Build can be called more than once and returns a new instance each time. Any setter
			/// call after Build throws, because its bit is already cleared.
			/// </summary>
			public OperatorProbabilityTunerPropertyItem Build()
			{
				CheckRequiredAttributes();
				return new OperatorProbabilityTunerPropertyItem(minProbabilityValue, maxProbabilityValue, tuningWeightageForCost, probabilityWeightageForPrevious, canDeactivateOperators, inDebug);
			}

			public Builder2 SetMinProbabilityValue(double value)
			{
				CheckNotSet(IsMinProbabilityValueSet(), "minProbabilityValue");
				minProbabilityValue = value;
				// -2 is ~1, so this clears only the min bit. The other setters use -3, -5, -9, -17
				// and -33 to clear 2, 4, 8, 16 and 32.
				initBits &= -2L;
				return this;
			}

			public Builder2 SetCanDeactivateOperators(bool value)
			{
				int flag = value ? 1 : 0;
				CheckNotSet(IsCanDeactivateOperatorsSet(), "canDeactivateOperators");
				canDeactivateOperators = flag != 0;
				initBits &= -17L;
				return this;
			}

			public Builder2 SetMaxProbabilityValue(double value)
			{
				CheckNotSet(IsMaxProbabilityValueSet(), "maxProbabilityValue");
				maxProbabilityValue = value;
				initBits &= -3L;
				return this;
			}

			public Builder2 SetInDebug(bool value)
			{
				int flag = value ? 1 : 0;
				CheckNotSet(IsInDebugSet(), "inDebug");
				inDebug = flag != 0;
				initBits &= -33L;
				return this;
			}

			public Builder2 SetTuningWeightageForCost(double value)
			{
				CheckNotSet(IsTuningWeightageForCostSet(), "tuningWeightageForCost");
				tuningWeightageForCost = value;
				initBits &= -5L;
				return this;
			}

			public Builder2 SetProbabilityWeightageForPrevious(double value)
			{
				CheckNotSet(IsProbabilityWeightageForPreviousSet(), "probabilityWeightageForPrevoius");
				probabilityWeightageForPrevious = value;
				initBits &= -9L;
				return this;
			}

			/// <summary>
			/// Enforces the set-once rule by throwing IllegalStateException naming the attribute.
			/// The field is assigned only after this check passes.
			/// </summary>
			private static void CheckNotSet(bool alreadySet, string name)
			{
				int flag = alreadySet ? 1 : 0;
				if (flag != 0)
				{
					string message = "Builder of OperatorProbabilityTunerPropertyItem is strict, attribute is already set: " + name;
					throw new IllegalStateException(message);
				}
			}

			/// <summary>
			/// A cleared bit means the value has been supplied. For example, after only
			/// SetMinProbabilityValue, initBits is 62 and this returns true.
			/// </summary>
			private bool IsMinProbabilityValueSet()
			{
				return (initBits & 1L) == 0L;
			}

			private bool IsMaxProbabilityValueSet()
			{
				return (initBits & 2L) == 0L;
			}

			private bool IsTuningWeightageForCostSet()
			{
				return (initBits & 4L) == 0L;
			}

			private bool IsProbabilityWeightageForPreviousSet()
			{
				return (initBits & 8L) == 0L;
			}

			private bool IsCanDeactivateOperatorsSet()
			{
				return (initBits & 16L) == 0L;
			}

			private bool IsInDebugSet()
			{
				return (initBits & 32L) == 0L;
			}

			/// <summary>
			/// Any remaining bit blocks construction, so a partially filled builder can never
			/// produce an instance.
			/// </summary>
			private void CheckRequiredAttributes()
			{
				if (initBits != 0L)
				{
					string message = FormatRequiredAttributesMessage();
					throw new IllegalStateException(message);
				}
			}

			/// <summary>
			/// Collects only the attributes whose bits are still set, in declaration order. For
			/// example, with initBits 48, the list holds just the two flag names.
			/// </summary>
			private string FormatRequiredAttributesMessage()
			{
				ArrayList attributes = new ArrayList();
				if (!IsMinProbabilityValueSet())
				{
					attributes.@add((object) "minProbabilityValue");
				}
				if (!IsMaxProbabilityValueSet())
				{
					attributes.@add((object) "maxProbabilityValue");
				}
				if (!IsTuningWeightageForCostSet())
				{
					attributes.@add((object) "tuningWeightageForCost");
				}
				if (!IsProbabilityWeightageForPreviousSet())
				{
					attributes.@add((object) "probabilityWeightageForPrevoius");
				}
				if (!IsCanDeactivateOperatorsSet())
				{
					attributes.@add((object) "canDeactivateOperators");
				}
				if (!IsInDebugSet())
				{
					attributes.@add((object) "inDebug");
				}
				// The list is appended through its own toString, giving the bracketed,
				// comma-separated form of a Java collection.
				return new StringBuilder().append("Cannot build OperatorProbabilityTunerPropertyItem, some of required attributes are not set ").append((object) attributes).toString();
			}

			/// <summary>
			/// The staged-interface methods are hidden from editor completion and delegate to the
			/// Set* methods, so they follow the same set-once rule. Each returns this typed as the
			/// next stage.
			/// </summary>
			[EditorBrowsable(EditorBrowsableState.Never)]
			public IMaxProbabilityValueStep MinProbabilityValue(double value)
			{
				return SetMinProbabilityValue(value);
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			public ITuningWeightageForCostStep MaxProbabilityValue(double value)
			{
				return SetMaxProbabilityValue(value);
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			public IProbabilityWeightageForPreviousStep TuningWeightageForCost(double value)
			{
				return SetTuningWeightageForCost(value);
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			public ICanDeactivateOperatorsStep ProbabilityWeightageForPrevious(double value)
			{
				return SetProbabilityWeightageForPrevious(value);
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			public IInDebugStep CanDeactivateOperators(bool value)
			{
				int flag = value ? 1 : 0;
				return SetCanDeactivateOperators(flag != 0);
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			public IBuildStep InDebug(bool value)
			{
				int flag = value ? 1 : 0;
				return SetInDebug(flag != 0);
			}
		}

		// Each step interface exposes a single method returning the next stage, so code holding
		// only these types cannot skip or repeat an attribute.
		public interface IBuildStep
		{
			OperatorProbabilityTunerPropertyItem Build();
		}

		public interface ICanDeactivateOperatorsStep
		{
			IInDebugStep CanDeactivateOperators(bool value);
		}

		public interface IInDebugStep
		{
			IBuildStep InDebug(bool value);
		}

		public interface IMaxProbabilityValueStep
		{
			ITuningWeightageForCostStep MaxProbabilityValue(double value);
		}

		// This is the entry stage, the type returned by CreateBuilder.
		public interface IMinProbabilityValueStep
		{
			IMaxProbabilityValueStep MinProbabilityValue(double value);
		}

		public interface IProbabilityWeightageForPreviousStep
		{
			ICanDeactivateOperatorsStep ProbabilityWeightageForPrevious(double value);
		}

		public interface ITuningWeightageForCostStep
		{
			IProbabilityWeightageForPreviousStep TuningWeightageForCost(double value);
		}
	}
}
