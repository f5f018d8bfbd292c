/*
 * Holds the outcome of an operator tuning setup as an immutable SetupReport: a run count, first
 * and last cost evaluation points, an iteration count, a tuning flag, tuner properties and two
 * DescriptiveStatistics summaries. Instances come from Create, from CopyOf, or from the nested
 * builder, whose step interfaces make callers supply all eight attributes in a fixed order before
 * Build. Each With method returns either the same instance, when the value is unchanged, or a new
 * instance that differs in that one field. Equality and hashing cover all eight fields.
 */
using com.google.common.primitives;
using org.apache.commons.math3.stat.descriptive;

namespace com.draravan.jopt.revision.algorithm.poststepmanagment.OperatorScoring
{
	[javax.annotation.ParametersAreNonnullByDefault]
	[javax.annotation.CheckReturnValue]
	public sealed class OperatorTuningResult : SetupReport
	{
		/// <summary>
		/// All fields are readonly and assigned only in the two constructors, so an instance never
		/// changes after construction. The three object fields are non-null whenever the instance
		/// came from Create, the builder or a With method.
		/// </summary>
		private readonly int numRuns;
		private readonly double firstCostEvaluationPoint;
		private readonly double lastCostEvaluationPoint;
		private readonly int iterationCount;
		private readonly bool doOperatorTuning;
		private readonly OperatorProbabilityTunerPropertyItem tuningProps;
		private readonly DescriptiveStatistics statsFirstCost;
		private readonly DescriptiveStatistics statsLastCost;

		/// <summary>
		/// Calls SetupReport.Initialize once per application domain, before the first access to any
		/// static member or the first instance of this class.
		/// </summary>
		static OperatorTuningResult()
		{
			SetupReport.Initialize();
		}

		/// <summary>
		/// The body is empty on purpose. Calling any static member forces the static constructor to
		/// run first, so Build calls this to make sure SetupReport.Initialize has run.
		/// </summary>
		public static void EnsureInitialized()
		{
		}

		/// <summary>
		/// Used only by Create. It checks each of the three object arguments for null and throws
		/// NullPointerException naming the first one that is missing.
		/// </summary>
		private OperatorTuningResult(int numRuns, double firstCostEvaluationPoint, double lastCostEvaluationPoint, int iterationCount, bool doOperatorTuning, OperatorProbabilityTunerPropertyItem tuningProps, DescriptiveStatistics statsFirstCost, DescriptiveStatistics statsLastCost)
		{
			this.numRuns = numRuns;
			this.firstCostEvaluationPoint = firstCostEvaluationPoint;
			this.lastCostEvaluationPoint = lastCostEvaluationPoint;
			this.iterationCount = iterationCount;
			this.doOperatorTuning = doOperatorTuning;
			this.tuningProps = (OperatorProbabilityTunerPropertyItem)java.util.Objects.requireNonNull(tuningProps, "tunigProps");
			this.statsFirstCost = (DescriptiveStatistics)java.util.Objects.requireNonNull(statsFirstCost, "statsFirstCost");
			this.statsLastCost = (DescriptiveStatistics)java.util.Objects.requireNonNull(statsLastCost, "statsLastCost");
		}

		/// <summary>
		/// Used by the With methods and by Build, which have already checked their values, so it
		/// does no null checks of its own. The original argument is not read; Build passes null for
		/// it.
		/// </summary>
		private OperatorTuningResult(OperatorTuningResult original, int numRuns, double firstCostEvaluationPoint, double lastCostEvaluationPoint, int iterationCount, bool doOperatorTuning, OperatorProbabilityTunerPropertyItem tuningProps, DescriptiveStatistics statsFirstCost, DescriptiveStatistics statsLastCost)
		{
			this.numRuns = numRuns;
			this.firstCostEvaluationPoint = firstCostEvaluationPoint;
			this.lastCostEvaluationPoint = lastCostEvaluationPoint;
			this.iterationCount = iterationCount;
			this.doOperatorTuning = doOperatorTuning;
			this.tuningProps = tuningProps;
			this.statsFirstCost = statsFirstCost;
			this.statsLastCost = statsLastCost;
		}

		public override int GetNumRuns()
		{
			return numRuns;
		}

		public override double GetFirstCostEvaluationPoint()
		{
			return firstCostEvaluationPoint;
		}

		/// <summary>
		/// Returns the last cost evaluation point under this interface name.
		/// </summary>
		public override double LastPercent()
		{
			return lastCostEvaluationPoint;
		}

		/// <summary>
		/// Returns the stored iteration count under this interface name.
		/// </summary>
		public override int SubAlgorithmCount()
		{
			return iterationCount;
		}

		public override bool IsTuned()
		{
			return doOperatorTuning;
		}

		public override OperatorProbabilityTunerPropertyItem TuneProperties()
		{
			return tuningProps;
		}

		public override DescriptiveStatistics FirstCostStatistics()
		{
			return statsFirstCost;
		}

		public override DescriptiveStatistics LastCostStatistics()
		{
			return statsLastCost;
		}

		/// <summary>
		/// Returns the builder typed as its first step, so a chained call must start with NumRuns.
		/// </summary>
		public static INumRunsStep CreateBuilder()
		{
			return new Builder2();
		}

		/// <summary>
		/// Returns this when the value is equal and saves an allocation. Otherwise it copies every
		/// other field into a new instance.
		/// </summary>
		public OperatorTuningResult WithNumRuns(int value)
		{
			if (numRuns == value)
			{
				return this;
			}
			return new OperatorTuningResult(this, value, firstCostEvaluationPoint, lastCostEvaluationPoint, iterationCount, doOperatorTuning, tuningProps, statsFirstCost, statsLastCost);
		}

		public OperatorTuningResult WithFirstCostEvaluationPoint(double value)
		{
			// Compares raw bit patterns, not values with ==, so NaN matches NaN and 0.0 differs
			// from -0.0. This matches EqualTo and hashCode: a With call that changes only the sign
			// of zero yields a new, unequal instance.
			if (java.lang.Double.doubleToLongBits(firstCostEvaluationPoint) == java.lang.Double.doubleToLongBits(value))
			{
				return this;
			}
			return new OperatorTuningResult(this, numRuns, value, lastCostEvaluationPoint, iterationCount, doOperatorTuning, tuningProps, statsFirstCost, statsLastCost);
		}

		public OperatorTuningResult WithLastCostEvaluationPoint(double value)
		{
			if (java.lang.Double.doubleToLongBits(lastCostEvaluationPoint) == java.lang.Double.doubleToLongBits(value))
			{
				return this;
			}
			return new OperatorTuningResult(this, numRuns, firstCostEvaluationPoint, value, iterationCount, doOperatorTuning, tuningProps, statsFirstCost, statsLastCost);
		}

		public OperatorTuningResult WithIterationCount(int value)
		{
			if (iterationCount == value)
			{
				return this;
			}
			return new OperatorTuningResult(this, numRuns, firstCostEvaluationPoint, lastCostEvaluationPoint, value, doOperatorTuning, tuningProps, statsFirstCost, statsLastCost);
		}

		public OperatorTuningResult WithDoOperatorTuning(bool value)
		{
			if (doOperatorTuning == value)
			{
				return this;
			}
			return new OperatorTuningResult(this, numRuns, firstCostEvaluationPoint, lastCostEvaluationPoint, iterationCount, value, tuningProps, statsFirstCost, statsLastCost);
		}

		public OperatorTuningResult WithTuningProps(OperatorProbabilityTunerPropertyItem value)
		{
			// Object fields use reference identity for the shortcut, so an equal but distinct
			// object still produces a new instance.
			if ((object)tuningProps == (object)value)
			{
				return this;
			}
			// The null check runs only after the identity test, so passing null when the field is
			// already set throws here.
			OperatorProbabilityTunerPropertyItem newValue = (OperatorProbabilityTunerPropertyItem)java.util.Objects.requireNonNull(value, "tunigProps");
			return new OperatorTuningResult(this, numRuns, firstCostEvaluationPoint, lastCostEvaluationPoint, iterationCount, doOperatorTuning, newValue, statsFirstCost, statsLastCost);
		}

		public OperatorTuningResult WithFirstCostStatistics(DescriptiveStatistics value)
		{
			if ((object)statsFirstCost == (object)value)
			{
				return this;
			}
			DescriptiveStatistics newValue = (DescriptiveStatistics)java.util.Objects.requireNonNull(value, "statsFirstCost");
			return new OperatorTuningResult(this, numRuns, firstCostEvaluationPoint, lastCostEvaluationPoint, iterationCount, doOperatorTuning, tuningProps, newValue, statsLastCost);
		}

		public OperatorTuningResult WithLastCostStatistics(DescriptiveStatistics value)
		{
			if ((object)statsLastCost == (object)value)
			{
				return this;
			}
			DescriptiveStatistics newValue = (DescriptiveStatistics)java.util.Objects.requireNonNull(value, "statsLastCost");
			return new OperatorTuningResult(this, numRuns, firstCostEvaluationPoint, lastCostEvaluationPoint, iterationCount, doOperatorTuning, tuningProps, statsFirstCost, newValue);
		}

		/// <summary>
		/// Accepts null, which returns false through the is test. A subclass instance cannot appear
		/// because the class is sealed.
		/// </summary>
		public override bool equals([javax.annotation.Nullable] object obj)
		{
			if ((object)this == obj)
			{
				return true;
			}
			return obj is OperatorTuningResult && EqualTo((OperatorTuningResult)obj);
		}

		/// <summary>
		/// Numbers are compared the same way as in the With methods: doubles by bit pattern, ints
		/// and bool by value. Object fields are delegated to their own equality methods.
		/// </summary>
		private bool EqualTo(OperatorTuningResult another)
		{
			return numRuns == another.numRuns
				&& java.lang.Double.doubleToLongBits(firstCostEvaluationPoint) == java.lang.Double.doubleToLongBits(another.firstCostEvaluationPoint)
				&& java.lang.Double.doubleToLongBits(lastCostEvaluationPoint) == java.lang.Double.doubleToLongBits(another.lastCostEvaluationPoint)
				&& iterationCount == another.iterationCount
				&& doOperatorTuning == another.doOperatorTuning
				&& tuningProps.equals(another.tuningProps)
				&& statsFirstCost.Equals(another.statsFirstCost)
				&& statsLastCost.Equals(another.statsLastCost);
		}

		public override int hashCode()
		{
			// Starts at 5381 and, for each field, sets h to h*33 plus that field's hash, because h
			// + (h << 5) equals 33*h. Example: with numRuns = 1, the first step gives 5381*33 + 1
			// = 177574. Field order matters, so a reordered sequence of values gives a different
			// hash.
			int h = 5381;
			h += (h << 5) + numRuns;
			h += (h << 5) + Doubles.hashCode(firstCostEvaluationPoint);
			h += (h << 5) + Doubles.hashCode(lastCostEvaluationPoint);
			h += (h << 5) + iterationCount;
			h += (h << 5) + Booleans.hashCode(doOperatorTuning);
			h += (h << 5) + tuningProps.hashCode();
			h += (h << 5) + statsFirstCost.GetHashCode();
			h += (h << 5) + statsLastCost.GetHashCode();
			return h;
		}

		/// <summary>
		/// Public factory that goes through the null-checking constructor.
		/// </summary>
		public static OperatorTuningResult Create(int numRuns, double firstCostEvaluationPoint, double lastCostEvaluationPoint, int iterationCount, bool doOperatorTuning, OperatorProbabilityTunerPropertyItem tuningProps, DescriptiveStatistics statsFirstCost, DescriptiveStatistics statsLastCost)
		{
			return new OperatorTuningResult(numRuns, firstCostEvaluationPoint, lastCostEvaluationPoint, iterationCount, doOperatorTuning, tuningProps, statsFirstCost, statsLastCost);
		}

		/// <summary>
		/// Returns the argument itself when it is already this type, so no copy is made. Any other
		/// SetupReport is read through its interface getters and rebuilt.
		/// </summary>
		public static OperatorTuningResult CopyOf(SetupReport instance)
		{
			if (instance is OperatorTuningResult)
			{
				return (OperatorTuningResult)instance;
			}
			// Casts to the concrete builder to use its Set methods, which can be called in any
			// order, and skips the staged interfaces. Build still throws if any getter returned
			// null.
			return ((Builder2)CreateBuilder())
				.SetNumRuns(instance.GetNumRuns())
				.SetFirstCostEvaluationPoint(instance.GetFirstCostEvaluationPoint())
				.SetLastCostEvaluationPoint(instance.LastPercent())
				.SetIterationCount(instance.SubAlgorithmCount())
				.SetDoOperatorTuning(instance.IsTuned())
				.SetTuningProps(instance.TuneProperties())
				.SetFirstCostStats(instance.FirstCostStatistics())
				.SetLastCostStats(instance.LastCostStatistics())
				.Build();
		}

		/// <summary>
		/// A strict builder: each attribute may be set once, and Build fails unless all eight were
		/// set. The step interfaces implemented here expose the same setters in the fixed order.
		/// </summary>
		public sealed class Builder2 : java.lang.Object, IBuildStep, IDoOperatorTuningStep, IFirstCostEvaluationPointStep, ILastCostEvaluationPointStep, INumRunsStep, IIterationCountStep, IFirstCostStatsStep, ILastCostStatsStep, ITuningPropsStep
		{
			/// <summary>
			/// Each attribute owns one bit, and the eight bits together sum to 255.
			/// </summary>
			private const long InitBitNumRuns = 1L;
			private const long InitBitFirstCostEvaluationPoint = 2L;
			private const long InitBitLastCostEvaluationPoint = 4L;
			private const long InitBitIterationCount = 8L;
			private const long InitBitDoOperatorTuning = 16L;
			private const long InitBitTuningProps = 32L;
			private const long InitBitStatsFirstCost = 64L;
			private const long InitBitStatsLastCost = 128L;

			/// <summary>
			/// A set bit means the attribute is still unset. Example: after SetNumRuns and
			/// SetTuningProps, initBits is 255 - 1 - 32 = 222.
			/// </summary>
			private long initBits;
			private int numRuns;
			private double firstCostEvaluationPoint;
			private double lastCostEvaluationPoint;
			private int iterationCount;
			private bool doOperatorTuning;
			[javax.annotation.Nullable]
			private OperatorProbabilityTunerPropertyItem tuningProps;
			[javax.annotation.Nullable]
			private DescriptiveStatistics statsFirstCost;
			[javax.annotation.Nullable]
			private DescriptiveStatistics statsLastCost;

			internal Builder2()
			{
				// Starts with all eight bits set, meaning nothing has been supplied yet.
				initBits = 255L;
			}

			/// <summary>
			/// Must be called only after all eight attributes are set. Otherwise it throws
			/// IllegalStateException listing the missing ones.
			/// </summary>
			public OperatorTuningResult Build()
			{
				CheckRequiredAttributes();
				OperatorTuningResult.EnsureInitialized();
				// Uses the non-checking constructor, because each object setter has already
				// rejected null.
				return new OperatorTuningResult(null, numRuns, firstCostEvaluationPoint, lastCostEvaluationPoint, iterationCount, doOperatorTuning, tuningProps, statsFirstCost, statsLastCost);
			}

			public Builder2 SetFirstCostEvaluationPoint(double value)
			{
				// Throws when this attribute was set before. The field is assigned only after the
				// check passes, so a rejected call leaves the builder unchanged.
				CheckNotIsSet(FirstCostEvaluationPointIsSet(), "firstCostEvaluationPoint");
				firstCostEvaluationPoint = value;
				initBits &= ~InitBitFirstCostEvaluationPoint;
				return this;
			}

			public Builder2 SetNumRuns(int value)
			{
				CheckNotIsSet(NumRunsIsSet(), "numRuns");
				numRuns = value;
				initBits &= ~InitBitNumRuns;
				return this;
			}

			public Builder2 SetTuningProps(OperatorProbabilityTunerPropertyItem value)
			{
				CheckNotIsSet(TuningPropsIsSet(), "tunigProps");
				// Rejects null before clearing the bit, so a failed call still leaves the
				// attribute counted as unset.
				tuningProps = (OperatorProbabilityTunerPropertyItem)java.util.Objects.requireNonNull(value, "tunigProps");
				initBits &= ~InitBitTuningProps;
				return this;
			}

			public Builder2 SetFirstCostStats(DescriptiveStatistics value)
			{
				CheckNotIsSet(StatsFirstCostIsSet(), "statsFirstCost");
				statsFirstCost = (DescriptiveStatistics)java.util.Objects.requireNonNull(value, "statsFirstCost");
				initBits &= ~InitBitStatsFirstCost;
				return this;
			}

			public Builder2 SetDoOperatorTuning(bool value)
			{
				CheckNotIsSet(DoOperatorTuningIsSet(), "doOperatorTuning");
				doOperatorTuning = value;
				initBits &= ~InitBitDoOperatorTuning;
				return this;
			}

			public Builder2 SetLastCostEvaluationPoint(double value)
			{
				CheckNotIsSet(LastCostEvaluationPointIsSet(), "lastCostEvaluationPoint");
				lastCostEvaluationPoint = value;
				initBits &= ~InitBitLastCostEvaluationPoint;
				return this;
			}

			public Builder2 SetIterationCount(int value)
			{
				// The error name for this attribute is sanumIterations, the same name used in the
				// missing-attributes message.
				CheckNotIsSet(IterationCountIsSet(), "sanumIterations");
				iterationCount = value;
				initBits &= ~InitBitIterationCount;
				return this;
			}

			public Builder2 SetLastCostStats(DescriptiveStatistics value)
			{
				CheckNotIsSet(StatsLastCostIsSet(), "statsLastCost");
				statsLastCost = (DescriptiveStatistics)java.util.Objects.requireNonNull(value, "statsLastCost");
				initBits &= ~InitBitStatsLastCost;
				return this;
			}

			/// <summary>
			/// Enforces the rule that each attribute can be set at most once on a given builder.
			/// </summary>
			private static void CheckNotIsSet(bool isSet, string name)
			{
				if (isSet)
				{
					throw new java.lang.IllegalStateException("Builder of CycleOptiOperatorTuningResultItem is strict, attribute is already set: " + name);
				}
			}

			/// <summary>
			/// An attribute counts as set once its bit has been cleared.
			/// </summary>
			private bool NumRunsIsSet()
			{
				return (initBits & InitBitNumRuns) == 0L;
			}

			private bool FirstCostEvaluationPointIsSet()
			{
				return (initBits & InitBitFirstCostEvaluationPoint) == 0L;
			}

			private bool LastCostEvaluationPointIsSet()
			{
				return (initBits & InitBitLastCostEvaluationPoint) == 0L;
			}

			private bool IterationCountIsSet()
			{
				return (initBits & InitBitIterationCount) == 0L;
			}

			private bool DoOperatorTuningIsSet()
			{
				return (initBits & InitBitDoOperatorTuning) == 0L;
			}

			private bool TuningPropsIsSet()
			{
				return (initBits & InitBitTuningProps) == 0L;
			}

			private bool StatsFirstCostIsSet()
			{
				return (initBits & InitBitStatsFirstCost) == 0L;
			}

			private bool StatsLastCostIsSet()
			{
				return (initBits & InitBitStatsLastCost) == 0L;
			}

			/// <summary>
			/// Any remaining bit means at least one attribute was never supplied.
			/// </summary>
			private void CheckRequiredAttributes()
			{
				if (initBits != 0L)
				{
					throw new java.lang.IllegalStateException(FormatRequiredAttributesMessage());
				}
			}

			/// <summary>
			/// Collects the names of the unset attributes in a fixed order, the same order the
			/// staged interfaces use.
			/// </summary>
			private string FormatRequiredAttributesMessage()
			{
				java.util.List attributes = new java.util.ArrayList();
				if (!NumRunsIsSet())
				{
					attributes.add("numRuns");
				}
				if (!FirstCostEvaluationPointIsSet())
				{
					attributes.add("firstCostEvaluationPoint");
				}
				if (!LastCostEvaluationPointIsSet())
				{
					attributes.add("lastCostEvaluationPoint");
				}
				if (!IterationCountIsSet())
				{
					attributes.add("sanumIterations");
				}
				if (!DoOperatorTuningIsSet())
				{
					attributes.add("doOperatorTuning");
				}
				if (!TuningPropsIsSet())
				{
					attributes.add("tunigProps");
				}
				if (!StatsFirstCostIsSet())
				{
					attributes.add("statsFirstCost");
				}
				if (!StatsLastCostIsSet())
				{
					attributes.add("statsLastCost");
				}
				// The list prints in bracket form. Example: if only statsLastCost is missing, the
				// message ends with [statsLastCost].
				return new java.lang.StringBuilder().append("Cannot build CycleOptiOperatorTuningResultItem, some of required attributes are not set ").append(attributes).toString();
			}

			/// <summary>
			/// Each staged method delegates to its Set method and returns the builder typed as the
			/// next step. The chain therefore runs NumRuns, FirstCostEvaluationPoint,
			/// LastCostEvaluationPoint, IterationCount, DoOperatorTuning, TuningProps,
			/// FirstCostStats, LastCostStats, and then Build.
			/// </summary>
			public IFirstCostEvaluationPointStep NumRuns(int value)
			{
				return SetNumRuns(value);
			}

			public ILastCostEvaluationPointStep FirstCostEvaluationPoint(double value)
			{
				return SetFirstCostEvaluationPoint(value);
			}

			public IIterationCountStep LastCostEvaluationPoint(double value)
			{
				return SetLastCostEvaluationPoint(value);
			}

			public IDoOperatorTuningStep IterationCount(int value)
			{
				return SetIterationCount(value);
			}

			public ITuningPropsStep DoOperatorTuning(bool value)
			{
				return SetDoOperatorTuning(value);
			}

			public IFirstCostStatsStep TuningProps(OperatorProbabilityTunerPropertyItem value)
			{
				return SetTuningProps(value);
			}

			public ILastCostStatsStep FirstCostStats(DescriptiveStatistics value)
			{
				return SetFirstCostStats(value);
			}

			/// <summary>
			/// The last step: only after this does the returned type offer Build.
			/// </summary>
			public IBuildStep LastCostStats(DescriptiveStatistics value)
			{
				return SetLastCostStats(value);
			}
		}

		/// <summary>
		/// Each step interface exposes exactly one method, and it returns the next step, so calls
		/// cannot be skipped or reordered.
		/// </summary>
		public interface IBuildStep
		{
			OperatorTuningResult Build();
		}

		public interface IDoOperatorTuningStep
		{
			ITuningPropsStep DoOperatorTuning(bool value);
		}

		public interface IFirstCostEvaluationPointStep
		{
			ILastCostEvaluationPointStep FirstCostEvaluationPoint(double value);
		}

		public interface ILastCostEvaluationPointStep
		{
			IIterationCountStep LastCostEvaluationPoint(double value);
		}

		/// <summary>
		/// The entry step, returned by CreateBuilder.
		/// </summary>
		public interface INumRunsStep
		{
			IFirstCostEvaluationPointStep NumRuns(int value);
		}

		public interface IIterationCountStep
		{
			IDoOperatorTuningStep IterationCount(int value);
		}

		public interface IFirstCostStatsStep
		{
			ILastCostStatsStep FirstCostStats(DescriptiveStatistics value);
		}

		public interface ILastCostStatsStep
		{
			IBuildStep LastCostStats(DescriptiveStatistics value);
		}

		/// <summary>
		/// Sits between DoOperatorTuning and FirstCostStats in the chain.
		/// </summary>
		public interface ITuningPropsStep
		{
			IFirstCostStatsStep TuningProps(OperatorProbabilityTunerPropertyItem value);
		}
	}
}
