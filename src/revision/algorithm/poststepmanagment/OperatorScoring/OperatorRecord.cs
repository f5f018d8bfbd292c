/*
 * Keeps one operator's running tallies, a count of beneficial invokes and a summed performance,
 * and offers two shared comparators that rank records from highest to lowest, by total or by
 * average. Nothing here increments the tallies; callers write them through the setters, and
 * AveragePerformance derives its value from whatever was last set. Reset zeroes both tallies but
 * keeps the operator. The static constructor builds each comparator once, and the two properties
 * hand out those same instances.
 */
using System.Runtime.CompilerServices;
using java.util;
using java.util.function;
using java.lang;
using com.draravan.jopt.revision.@operator;

namespace com.draravan.jopt.revision.algorithm.poststepmanagment.OperatorScoring
{
	
	public class OperatorRecord : java.lang.Object
	{
		
		/// <summary>
		/// Shared comparator assigned in the static constructor; it orders records by total
		/// performance, largest first.
		/// </summary>
		internal static Comparator TotalPerformanceOrder;
		
		/// <summary>
		/// Shared comparator assigned in the static constructor; it orders records by average
		/// performance, largest first.
		/// </summary>
		internal static Comparator AveragePerformanceOrder;
		
		/// <summary>
		/// Divisor for AveragePerformance; when it is zero or negative the average is reported as
		/// 0.
		/// </summary>
		private int beneficialInvokes;
		
		private double totalPerformance;
		
		private IOperator trackedOperator;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void Initialize()
		{
		}
		
		/// <summary>
		/// Both tallies start at zero, so a new record averages 0 until its setters are called.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public OperatorRecord(IOperator op) : base()
		{
			this.beneficialInvokes = 0;
			this.totalPerformance = 0f;
			this.trackedOperator = op;
		}
		
		public virtual IOperator Operator()
		{
			return this.trackedOperator;
		}
		
		public virtual void SetTotalPerformance(double performance)
		{
			this.totalPerformance = (double)performance;
		}
		
		public virtual void SetBeneficialInvokes(int invokes)
		{
			this.beneficialInvokes = invokes;
		}
		
		public virtual void SetOperator(IOperator op)
		{
			this.trackedOperator = op;
		}
		
		public virtual int GetBeneficialInvokes()
		{
			return this.beneficialInvokes;
		}
		
		public virtual double GetTotalPerformance()
		{
			return (double)this.totalPerformance;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual double AveragePerformance()
		{
			// Zero is the result for any record without a positive invoke count, so the division
			// below can never divide by zero.
			double average = 0f;
			int invokes = this.GetBeneficialInvokes();
			double total = this.GetTotalPerformance();
			if(invokes > 0)
			{
					// Example: a total of 12.0 over 4 invokes gives an average of 3.0.
					average = (double)total / ((double)invokes);
			}
			
			return (double)average;
		}
		
		/// <summary>
		/// The tracked operator is left in place so the same record can be reused for a new scoring
		/// period.
		/// </summary>
		public virtual void Reset()
		{
			this.beneficialInvokes = 0;
			this.totalPerformance = 0f;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static int CompareAveragePerformanceDescending(OperatorRecord first, OperatorRecord second)
		{
			// The arguments are swapped to sort highest first: with averages 2.0 for first and 5.0
			// for second, Double.compare(5.0, 2.0) is positive, so second comes first.
			// Double.compare treats NaN as larger than every other value, so a NaN average sorts
			// to the front.
			return java.lang.Double.compare(second.AveragePerformance(), first.AveragePerformance());
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static int CompareTotalPerformanceDescending(OperatorRecord first, OperatorRecord second)
		{
			// Same swapped order as the average comparison, applied to the raw total, so a record
			// with many small gains can outrank one with a higher average.
			return java.lang.Double.compare(second.GetTotalPerformance(), first.GetTotalPerformance());
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			// Reads the title from the tracked operator, so the operator must be set before this
			// is called.
			return new StringBuilder().append("Operator: ").append(this.trackedOperator.getTitle()).append(" , beneficial invokes: ").append(this.beneficialInvokes).append(" , totalPerformance: ").append(this.totalPerformance).toString();
		}
		
		static OperatorRecord()
		{
			// Runs once before the class is first used, so both properties return non-null
			// comparators.
			OperatorRecord.TotalPerformanceOrder = new TotalPerformanceComparer();
			OperatorRecord.AveragePerformanceOrder = new AveragePerformanceComparer();
		}
		
		public static Comparator TotalPerformanceComparator
		{
			get
			{
				return OperatorRecord.TotalPerformanceOrder;
			}
		}
		
		public static Comparator AveragePerformanceComparator
		{
			get
			{
				return OperatorRecord.AveragePerformanceOrder;
			}
		}
		
		/// <summary>
		/// Raw Comparator that casts both arguments to OperatorRecord before comparing totals; the
		/// remaining members forward to the interface's default methods with this comparator as the
		/// base.
		/// </summary>
		[SpecialName]
		private sealed class TotalPerformanceComparer : Comparator
		{
			
			internal TotalPerformanceComparer()
			{
			}
			
			public int compare(object first, object second)
			{
				// Casting fails for any element that is not an OperatorRecord.
				return OperatorRecord.CompareTotalPerformanceDescending((OperatorRecord)first, (OperatorRecord)second);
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
		/// Raw Comparator that casts both arguments to OperatorRecord before comparing averages;
		/// its other members forward to the interface's default methods.
		/// </summary>
		[SpecialName]
		private sealed class AveragePerformanceComparer : Comparator
		{
			
			internal AveragePerformanceComparer()
			{
			}
			
			public int compare(object first, object second)
			{
				// Casting fails for any element that is not an OperatorRecord.
				return OperatorRecord.CompareAveragePerformanceDescending((OperatorRecord)first, (OperatorRecord)second);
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
