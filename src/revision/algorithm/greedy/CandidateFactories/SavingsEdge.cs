/*
 * Holds one scored connection between two optimization elements and supplies the orders used to
 * rank such candidates. A candidate carries its two ends, a score that drives every ordering, a
 * weight returned by GetValue, a counter index, lock and valid flags, and a linked candidate. The
 * natural order and SavingsComparator put higher scores first. ImplausibilityComparator and
 * AdjustedImplausibilityComparator put lower summed temporary implausible scores of the two ends
 * first and break ties by higher score. The three comparators are built once in the static
 * constructor and shared.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

using jlComparable = global::java.lang.Comparable;
using jlDouble = global::java.lang.Double;
using jlInteger = global::java.lang.Integer;
using jlObject = global::java.lang.Object;
using jlStringBuilder = global::java.lang.StringBuilder;
using jumComparator = global::java.util.Comparator;
using jufFunction = global::java.util.function.Function;
using jufToIntFunction = global::java.util.function.ToIntFunction;
using jufToLongFunction = global::java.util.function.ToLongFunction;
using jufToDoubleFunction = global::java.util.function.ToDoubleFunction;

namespace com.draravan.jopt.revision.algorithm.greedy.CandidateFactories
{
#pragma warning disable 648

	[Implements(new string[] {"com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate"})]
	public class SavingsEdge : jlObject, ICandidate, jlComparable
	{
		// First end of the candidate; the factories take it from the third connector's
		// from-element.
		private com.draravan.jopt.member.unit.IOptimizationElement element;

		private com.draravan.jopt.member.unit.IOptimizationElement secondElement;

		// Ranking key for every ordering in this class; a higher score sorts earlier.
		private double score;

		// Counter that GetIndex and Reset advance, SetIndex overwrites and Invalidate zeroes.
		private int index;

		// Written only by CopyFrom and read only by Clone; it stays null until CopyFrom is called.
		private ICandidate linkedCandidate;

		// The lock and valid flags are only stored and read here; nothing in this class consults
		// them.
		private bool locked = false;

		private bool valid = false;

		// Exposed through GetValue; the factories store the connecting distance here.
		private double weight;

		[Signature("Ljava/util/Comparator<Lcom/draravan/jopt/revision/algorithm/greedy/CandidateFactories/ICandidate;>;")]
		internal static jumComparator SavingsOrder;

		[Signature("Ljava/util/Comparator<Lcom/draravan/jopt/revision/algorithm/greedy/CandidateFactories/ICandidate;>;")]
		internal static jumComparator ImplausibilityOrder;

		[Signature("Ljava/util/Comparator<Lcom/draravan/jopt/revision/algorithm/greedy/CandidateFactories/ICandidate;>;")]
		internal static jumComparator AdjustedImplausibilityOrder;

		// Creates the three comparator instances once for the type; the static properties return
		// these same objects.
		static SavingsEdge()
		{
			SavingsOrder = new SavingsComparer();
			ImplausibilityOrder = new ImplausibilityComparer();
			AdjustedImplausibilityOrder = new AdjustedImplausibilityComparer();
		}
		// Routes .NET IComparable calls to compareTo, so sorting with .NET collections gives the
		// same higher-score-first order.
		int System.IComparable.CompareTo(object other) {return compareTo(other);}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeStatics()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SavingsEdge()
		{
			score = 0f;
			index = 0;
			locked = false;
			valid = false;
			weight = 0f;
		}

		public virtual double GetScore()
		{
			return score;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static int CompareByAdjustedImplausibility(ICandidate c, ICandidate c2)
		{
			int num = SavingsEdge.AdjustedImplausibility(c);
			int num_ = SavingsEdge.AdjustedImplausibility(c2);
			int num2=0;
			// Lower adjusted implausibility sorts first, e.g. 0 before 2.
			if (num != num_)
			{
				num2 = jlInteger.compare(num, num_);
			}
			else
			{
				// Ties fall back to score with the arguments swapped, so the higher score comes
				// first.
				num2 = jlDouble.compare(c2.GetScore(), c.GetScore());
			}
			return (int)num2;
		}

		public virtual com.draravan.jopt.member.unit.IOptimizationElement GetElement()
		{
			return element;
		}

		// Returns 1 when this score is lower and -1 when it is higher, so an ascending sort yields
		// descending scores. If either score is NaN, neither test holds and 0 is returned. The
		// comparators differ here: they use Double.compare, which treats NaN as the largest value.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int CompareSavingsTo(ICandidate c)
		{
			double num = this.GetScore();
			double num_ = c.GetScore();
			int num2=0;
			if (num < num_)
			{
				num2 = 1;
			}
			else
			{
				double num3 = this.GetScore();
				double num2_ = c.GetScore();
				if (num3 > num2_)
				{
					num2 = -1;
				}
				else
				{
					num2 = 0;
				}
			}
			return (int)num2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static int CompareByImplausibility(ICandidate c, ICandidate c2)
		{
			// Same shape as the adjusted comparison, but on the raw sum of both ends' temporary
			// implausible scores.
			int num = SavingsEdge.Implausibility(c);
			int num_ = SavingsEdge.Implausibility(c2);
			int num2=0;
			if (num != num_)
			{
				num2 = jlInteger.compare(num, num_);
			}
			else
			{
				num2 = jlDouble.compare(c2.GetScore(), c.GetScore());
			}
			return (int)num2;
		}

		// Returns the same element as GetSecondElement.
		public virtual com.draravan.jopt.member.unit.IOptimizationElement ToElement()
		{
			return secondElement;
		}

		public virtual com.draravan.jopt.member.unit.IOptimizationElement GetSecondElement()
		{
			return secondElement;
		}

		// Sums the two ends' temporary implausible scores, but a lone 1 against a 0 is dropped:
		// (1,0) and (0,1) give 0, (1,1) gives 2 and (2,0) gives 2. Returns 0 unless both ends are
		// nodes.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int AdjustedImplausibility(ICandidate c)
		{
			if (c.GetElement() is com.draravan.jopt.member.unit.node.INode && c.ToElement() is com.draravan.jopt.member.unit.node.INode)
			{
				int implausibleScore = ((com.draravan.jopt.member.unit.node.INode) c.GetElement()).getTempImplausibleScore();
				int tempImplausibleScore = ((com.draravan.jopt.member.unit.node.INode) c.ToElement()).getTempImplausibleScore();
				if (implausibleScore == 1 && tempImplausibleScore == 0)
				{
					implausibleScore = 0;
				}
				if (tempImplausibleScore == 1 && implausibleScore == 0)
				{
					tempImplausibleScore = 0;
				}
				return implausibleScore + tempImplausibleScore;
			}
			return 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static int CompareBySavings(ICandidate c, ICandidate c2)
		{
			// The arguments are swapped so higher scores come first; under Double.compare NaN
			// counts as largest and so sorts first here.
			return (int)jlDouble.compare(c2.GetScore(), c.GetScore());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int Implausibility(ICandidate c)
		{
			// Both ends must be nodes; otherwise the candidate counts as 0 and ranks with the most
			// plausible.
			if (c.GetElement() is com.draravan.jopt.member.unit.node.INode && c.ToElement() is com.draravan.jopt.member.unit.node.INode)
			{
				return ((com.draravan.jopt.member.unit.node.INode) c.GetElement()).getTempImplausibleScore() + ((com.draravan.jopt.member.unit.node.INode) c.ToElement()).getTempImplausibleScore();
			}
			return 0;
		}

		public virtual void SetElement(com.draravan.jopt.member.unit.IOptimizationElement ioe)
		{
			element = ioe;
		}

		public virtual void SetSecondElement(com.draravan.jopt.member.unit.IOptimizationElement ioe)
		{
			secondElement = ioe;
		}

		public virtual void SetScore(double d)
		{
			score = d;
		}

		public virtual void SetWeight(double d)
		{
			weight = d;
		}

		// Returns the weight, not the score.
		public virtual double GetValue()
		{
			return weight;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			// Formats as first id, arrow, second id and score; both elements must be set, since
			// getId is called on each.
			return (new jlStringBuilder()).append(this.GetElement().getId()).append(" => ").append(this.ToElement().getId()).append(" savings: ").append(this.GetScore()).toString();
		}

		// Advances the counter by one without returning it.
		public virtual void Reset()
		{
			index++;
		}

		public virtual void SetIndex(int i)
		{
			index = i;
		}

		// Post-increment: returns the current index and leaves it one higher, so two calls on a
		// fresh edge return 0 and then 1.
		public virtual int GetIndex()
		{
			SavingsEdge edge = this;
			int num = index;
			edge.index = num + 1;
			return num;
		}

		// Only zeroes the index; the valid flag is left unchanged.
		public virtual void Invalidate()
		{
			index = 0;
		}

		public virtual void CopyFrom(ICandidate c)
		{
			linkedCandidate = c;
		}

		// Returns the candidate stored by CopyFrom; no new object is created here.
		public virtual ICandidate Clone()
		{
			return linkedCandidate;
		}

		public virtual bool IsLocked()
		{
			return locked;
		}

		public virtual bool IsValid()
		{
			return valid;
		}

		public virtual void SetLocked(bool b)
		{
			int num = b ? 1 : 0;
			locked = num != 0;
		}

		public virtual void SetValid(bool b)
		{
			int num = b ? 1 : 0;
			valid = num != 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Synthetic)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public virtual int compareTo(object other)
		{

			// The cast throws if other is not an ICandidate.
			return this.CompareSavingsTo((ICandidate) other);

		}

		// The three properties return the shared instances built in the static constructor.
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static jumComparator SavingsComparator
		{
			[HideFromJava]
			get
			{
				return SavingsOrder;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static jumComparator ImplausibilityComparator
		{
			[HideFromJava]
			get
			{
				return ImplausibilityOrder;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static jumComparator AdjustedImplausibilityComparator
		{
			[HideFromJava]
			get
			{
				return AdjustedImplausibilityOrder;
			}
		}

		[SpecialName]
		private sealed class SavingsComparer : jumComparator
		{
			internal SavingsComparer()
			{
			}

			/// <summary>
			/// Casts both arguments to ICandidate and orders them by score, highest first.
			/// </summary>
			public int compare(object c, object c2)
			{
				return SavingsEdge.CompareBySavings((ICandidate) c, (ICandidate) c2);
			}

			/// <summary>
			/// Like the other composition methods, this delegates to the java.util.Comparator
			/// default implementation with this comparer as the first key.
			/// </summary>
			[SpecialName]
			public jumComparator thenComparing(jumComparator other)
			{
				return jumComparator.__DefaultMethods.thenComparing(this, other);
			}

			[SpecialName]
			public bool equals(object obj)
			{
				return jlObject.instancehelper_equals(this, obj);
			}

			[SpecialName]
			public jumComparator reversed()
			{
				return jumComparator.__DefaultMethods.reversed(this);
			}

			[SpecialName]
			public jumComparator thenComparing(jufFunction keyExtractor, jumComparator keyComparator)
			{
				return jumComparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
			}

			[SpecialName]
			public jumComparator thenComparing(jufFunction keyExtractor)
			{
				return jumComparator.__DefaultMethods.thenComparing(this, keyExtractor);
			}

			[SpecialName]
			public jumComparator thenComparingInt(jufToIntFunction keyExtractor)
			{
				return jumComparator.__DefaultMethods.thenComparingInt(this, keyExtractor);
			}

			[SpecialName]
			public jumComparator thenComparingLong(jufToLongFunction keyExtractor)
			{
				return jumComparator.__DefaultMethods.thenComparingLong(this, keyExtractor);
			}

			[SpecialName]
			public jumComparator thenComparingDouble(jufToDoubleFunction keyExtractor)
			{
				return jumComparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
			}
		}

		[SpecialName]
		private sealed class ImplausibilityComparer : jumComparator
		{
			internal ImplausibilityComparer()
			{
			}

			/// <summary>
			/// Orders by raw implausibility ascending, then by score descending.
			/// </summary>
			public int compare(object c, object c2)
			{
				return SavingsEdge.CompareByImplausibility((ICandidate) c, (ICandidate) c2);
			}

			[SpecialName]
			public jumComparator thenComparing(jumComparator other)
			{
				return jumComparator.__DefaultMethods.thenComparing(this, other);
			}

			[SpecialName]
			public bool equals(object obj)
			{
				return jlObject.instancehelper_equals(this, obj);
			}

			[SpecialName]
			public jumComparator reversed()
			{
				return jumComparator.__DefaultMethods.reversed(this);
			}

			[SpecialName]
			public jumComparator thenComparing(jufFunction keyExtractor, jumComparator keyComparator)
			{
				return jumComparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
			}

			[SpecialName]
			public jumComparator thenComparing(jufFunction keyExtractor)
			{
				return jumComparator.__DefaultMethods.thenComparing(this, keyExtractor);
			}

			[SpecialName]
			public jumComparator thenComparingInt(jufToIntFunction keyExtractor)
			{
				return jumComparator.__DefaultMethods.thenComparingInt(this, keyExtractor);
			}

			[SpecialName]
			public jumComparator thenComparingLong(jufToLongFunction keyExtractor)
			{
				return jumComparator.__DefaultMethods.thenComparingLong(this, keyExtractor);
			}

			[SpecialName]
			public jumComparator thenComparingDouble(jufToDoubleFunction keyExtractor)
			{
				return jumComparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
			}
		}

		[SpecialName]
		private sealed class AdjustedImplausibilityComparer : jumComparator
		{
			internal AdjustedImplausibilityComparer()
			{
			}

			/// <summary>
			/// Orders by adjusted implausibility ascending, then by score descending.
			/// </summary>
			public int compare(object c, object c2)
			{
				return SavingsEdge.CompareByAdjustedImplausibility((ICandidate) c, (ICandidate) c2);
			}

			[SpecialName]
			public jumComparator thenComparing(jumComparator other)
			{
				return jumComparator.__DefaultMethods.thenComparing(this, other);
			}

			[SpecialName]
			public bool equals(object obj)
			{
				return jlObject.instancehelper_equals(this, obj);
			}

			[SpecialName]
			public jumComparator reversed()
			{
				return jumComparator.__DefaultMethods.reversed(this);
			}

			[SpecialName]
			public jumComparator thenComparing(jufFunction keyExtractor, jumComparator keyComparator)
			{
				return jumComparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
			}

			[SpecialName]
			public jumComparator thenComparing(jufFunction keyExtractor)
			{
				return jumComparator.__DefaultMethods.thenComparing(this, keyExtractor);
			}

			[SpecialName]
			public jumComparator thenComparingInt(jufToIntFunction keyExtractor)
			{
				return jumComparator.__DefaultMethods.thenComparingInt(this, keyExtractor);
			}

			[SpecialName]
			public jumComparator thenComparingLong(jufToLongFunction keyExtractor)
			{
				return jumComparator.__DefaultMethods.thenComparingLong(this, keyExtractor);
			}

			/// <summary>
			/// The chaining methods wrap this comparer, so a chained double key only breaks ties
			/// left after adjusted implausibility and score.
			/// </summary>
			[SpecialName]
			public jumComparator thenComparingDouble(jufToDoubleFunction keyExtractor)
			{
				return jumComparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
			}
		}
	}
}
