/*
 * Describes a tuning setup through abstract accessors for run count, first and last evaluation
 * percentages, sub-algorithm count, tuning flag, tuning properties and Apache Commons Math
 * statistics of first and last costs. toString lays these out as three headed text sections. Two
 * shared comparators, built once in the static constructor, rank OperatorTuningResult elements by
 * the mean of their last-cost statistics, one highest first and one lowest first.
 */
using System.Runtime.CompilerServices;
using java.util;
using java.util.function;
using java.lang;

namespace com.draravan.jopt.revision.algorithm.poststepmanagment.OperatorScoring
{
	
	public abstract partial class SetupReport : java.lang.Object
	{
		
		/// <summary>
		/// Shared comparator assigned in the static constructor; it puts the highest last-cost mean
		/// first.
		/// </summary>
		internal static Comparator DescendingMean;
		
		/// <summary>
		/// Shared comparator assigned in the static constructor; it puts the lowest last-cost mean
		/// first.
		/// </summary>
		internal static Comparator AscendingMean;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void Initialize()
		{
		}
		
		public abstract int GetNumRuns();

		/// <summary>
		/// Printed with a trailing percent sign, so it is shown as a percentage.
		/// </summary>
		public abstract double GetFirstCostEvaluationPoint();

		/// <summary>
		/// Also printed with a trailing percent sign.
		/// </summary>
		public abstract double LastPercent();
		
		public abstract int SubAlgorithmCount();
		
		public abstract bool IsTuned();
		
		public abstract OperatorProbabilityTunerPropertyItem TuneProperties();
		
		public abstract org.apache.commons.math3.stat.descriptive.DescriptiveStatistics FirstCostStatistics();
		
		/// <summary>
		/// toString queries each statistics object five times, so each accessor should keep
		/// returning the same populated statistics.
		/// </summary>
		public abstract org.apache.commons.math3.stat.descriptive.DescriptiveStatistics LastCostStatistics();
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static int CompareLastCostMeanDescending(OperatorTuningResult first, OperatorTuningResult second)
		{
			// Arguments are swapped to sort highest first: means 10.0 for first and 4.0 for second
			// make Double.compare(4.0, 10.0) negative, so first stays ahead. Statistics with no
			// values have a NaN mean, and Double.compare ranks NaN highest, so such results come
			// first here.
			return java.lang.Double.compare(second.LastCostStatistics().getMean(), first.LastCostStatistics().getMean());
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static int CompareLastCostMeanAscending(OperatorTuningResult first, OperatorTuningResult second)
		{
			// Natural argument order sorts lowest mean first; a NaN mean from empty statistics
			// ranks highest and so lands last.
			return java.lang.Double.compare(first.LastCostStatistics().getMean(), second.LastCostStatistics().getMean());
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SetupReport()
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			// Each statistic is read on demand, and statistics holding no values yield NaN for
			// mean, min and max, which appear as NaN in the text.
			return new StringBuilder()
				.append("\nBASIC SETUP: \n=================\n#Opt:  ").append(this.GetNumRuns())
				.append("\nFirst: ").append(this.GetFirstCostEvaluationPoint())
				.append(" %\nLast:  ").append(this.LastPercent())
				.append(" %\n#sa:   ").append(this.SubAlgorithmCount())
				.append("\ntune:  ").append(this.IsTuned())
				.append("\n\nTUNE PROPS: \n=================").append((object)this.TuneProperties())
				.append("\n\nSTATISTIC\n=================\nFirst Cost - mean: ").append(this.FirstCostStatistics().getMean())
				.append("\nFirst Cost - geo : ").append(this.FirstCostStatistics().getGeometricMean())
				.append("\nmin: ").append(this.FirstCostStatistics().getMin())
				.append(" max: ").append(this.FirstCostStatistics().getMax())
				.append("\nFirst Cost - sdev: ").append(this.FirstCostStatistics().getStandardDeviation())
				.append("\nLast Cost - mean:  ").append(this.LastCostStatistics().getMean())
				.append("\nLast Cost - geo : ").append(this.LastCostStatistics().getGeometricMean())
				.append("\nmin: ").append(this.LastCostStatistics().getMin())
				.append(" max: ").append(this.LastCostStatistics().getMax())
				.append("\nLast Cost - sdev:  ").append(this.LastCostStatistics().getStandardDeviation())
				.toString();
		}
		
		static SetupReport()
		{
			// Runs once before the class is first used, so both comparator properties return
			// non-null instances.
			SetupReport.DescendingMean = new DescendingMeanComparer();
			SetupReport.AscendingMean = new AscendingMeanComparer();
		}
		
		public static Comparator DescendingMeanComparator
		{
			get
			{
				return SetupReport.DescendingMean;
			}
		}
		
		public static Comparator AscendingMeanComparator
		{
			get
			{
				return SetupReport.AscendingMean;
			}
		}
		
		/// <summary>
		/// Raw Comparator that casts both arguments to OperatorTuningResult before comparing
		/// last-cost means; the other members forward to the interface's default methods.
		/// </summary>
		[SpecialName]
		private sealed class DescendingMeanComparer : Comparator
		{
			
			internal DescendingMeanComparer()
			{
			}
			
			public int compare(object first, object second)
			{
				// Casting fails for any element that is not an OperatorTuningResult.
				return SetupReport.CompareLastCostMeanDescending((OperatorTuningResult)first, (OperatorTuningResult)second);
			}
			
			[SpecialName]
			public Comparator thenComparing(Comparator other)
			{
				return Comparator.__DefaultMethods.thenComparing(this, other);
			}
			
			[SpecialName]
			public bool equals(object other)
			{
				return java.lang.Object.instancehelper_equals(this, other);
			}
			
			[SpecialName]
			public Comparator reversed()
			{
				return Comparator.__DefaultMethods.reversed(this);
			}
			
			[SpecialName]
			public Comparator thenComparing(Function keyExtractor, Comparator keyComparator)
			{
				return Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
			}
			
			[SpecialName]
			public Comparator thenComparing(Function keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparing(this, keyExtractor);
			}
			
			[SpecialName]
			public Comparator thenComparingInt(ToIntFunction keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);
			}
			
			[SpecialName]
			public Comparator thenComparingLong(ToLongFunction keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);
			}
			
			[SpecialName]
			public Comparator thenComparingDouble(ToDoubleFunction keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
			}
		}
		
		/// <summary>
		/// Raw Comparator that casts both arguments to OperatorTuningResult before comparing
		/// last-cost means in ascending order; the other members forward to the interface's default
		/// methods.
		/// </summary>
		[SpecialName]
		private sealed class AscendingMeanComparer : Comparator
		{
			
			internal AscendingMeanComparer()
			{
			}
			
			public int compare(object first, object second)
			{
				// Casting fails for any element that is not an OperatorTuningResult.
				return SetupReport.CompareLastCostMeanAscending((OperatorTuningResult)first, (OperatorTuningResult)second);
			}
			
			[SpecialName]
			public Comparator thenComparing(Comparator other)
			{
				return Comparator.__DefaultMethods.thenComparing(this, other);
			}
			
			[SpecialName]
			public bool equals(object other)
			{
				return java.lang.Object.instancehelper_equals(this, other);
			}
			
			[SpecialName]
			public Comparator reversed()
			{
				return Comparator.__DefaultMethods.reversed(this);
			}
			
			[SpecialName]
			public Comparator thenComparing(Function keyExtractor, Comparator keyComparator)
			{
				return Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
			}
			
			[SpecialName]
			public Comparator thenComparing(Function keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparing(this, keyExtractor);
			}
			
			[SpecialName]
			public Comparator thenComparingInt(ToIntFunction keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);
			}
			
			[SpecialName]
			public Comparator thenComparingLong(ToLongFunction keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);
			}
			
			[SpecialName]
			public Comparator thenComparingDouble(ToDoubleFunction keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
			}
		}
	}
}
