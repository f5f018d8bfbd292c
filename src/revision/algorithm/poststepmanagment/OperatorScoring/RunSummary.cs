/*
 * Describes one run's outcome through abstract accessors for minimum, maximum, worst-case and
 * weighted-performance values plus killed and finished flags. toString prints a labelled line for
 * each except the finished flag.
 */
using System.Runtime.CompilerServices;
using java.lang;

namespace com.draravan.jopt.revision.algorithm.poststepmanagment.OperatorScoring
{
	
	public abstract class RunSummary : java.lang.Object
	{
		
		public abstract double MinValue();
		
		public abstract double MaxValue();
		
		public abstract double WorstCase();
		
		public abstract double WeightedPerformance();
		
		public abstract bool IsKilled();
		
		public abstract bool IsFinished();
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RunSummary()
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return new StringBuilder().append("\nMin:   ").append(this.MinValue()).append("\nMax:   ").append(this.MaxValue()).append("\nWC:    ").append(this.WorstCase()).append("\nWP:    ").append(this.WeightedPerformance()).append("\nKill : ").append(this.IsKilled()).toString();
		}
	}
}
