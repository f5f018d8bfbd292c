/*
 * Holds one savings candidate: the from and to elements of a direct link, its score and raw
 * distance weight, an index counter, locked and valid flags, and a linked candidate. The natural
 * ordering through compareTo and CompareTo puts higher scores first. Three shared comparators give
 * other orders: by score descending, by summed node implausible scores ascending, and by an
 * adjusted implausible sum ascending. The last two break ties by descending score. Implausible
 * scores are read from the nodes at compare time, so an order can change if those values change
 * between sorts.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.revision.algorithm.greedy.CandidateGeneration
{
    public class SavingsEntry : global::java.lang.Object, ISavingsEntry, com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate, global::System.IComparable
    {
        private com.draravan.jopt.member.unit.IOptimizationElement fromElement;
        private com.draravan.jopt.member.unit.IOptimizationElement toElement;
        private double score;
        /// <summary>
        /// Counter moved by Reset, SetIndex, GetIndex and Invalidate; no other member reads it.
        /// </summary>
        private int index;
        /// <summary>
        /// Set only by CopyFrom and read only by Clone.
        /// </summary>
        private com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate linkedCandidate;
        private bool locked;
        private bool valid;
        private double weight;
        /// <summary>
        /// Each comparator is built once in the static constructor and shared by all callers; the
        /// comparator classes have no fields.
        /// </summary>
        internal static global::java.util.Comparator savingsOrder;
        internal static global::java.util.Comparator implausibleSumOrder;
        internal static global::java.util.Comparator implausibleScoreOrder;

        static SavingsEntry()
        {
            savingsOrder = new SavingsOrderComparer();
            implausibleSumOrder = new ImplausibleSumComparer();
            implausibleScoreOrder = new ImplausibleScoreComparer();
        }

        public static global::java.util.Comparator SavingsOrder
        {
            get { return savingsOrder; }
        }

        public static global::java.util.Comparator ImplausibleSumOrder
        {
            get { return implausibleSumOrder; }
        }

        public static global::java.util.Comparator ImplausibleScoreOrder
        {
            get { return implausibleScoreOrder; }
        }

        /// <summary>
        /// The body is empty. Because the class has a static constructor, calling any static
        /// member, this one included, runs that constructor and builds the comparators if that has
        /// not happened yet.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitializeStatics()
        {
        }

        /// <summary>
        /// A new entry starts unlocked and invalid, with zero score, index and weight. Its elements
        /// and linked candidate stay null until set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SavingsEntry()
        {
            score = 0d;
            index = 0;
            locked = false;
            valid = false;
            weight = 0d;
        }

        public virtual double GetScore()
        {
            return score;
        }

        /// <summary>
        /// Sums the two nodes' temporary implausible scores, but a 1 paired with a 0 counts as 0.
        /// So (1,0) and (0,1) give 0, (1,1) gives 2, and (2,0) stays 2. An entry where either
        /// element is not an INode gives 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetAdjustedImplausibleScore(ISavingsEntry savingsResult1)
        {
            // Both elements must be INode; the casts below run only after these checks pass.
            if (((com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)savingsResult1).GetElement() is com.draravan.jopt.member.unit.node.INode && ((com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)savingsResult1).GetToElement() is com.draravan.jopt.member.unit.node.INode)
            {
                int tempImplausibleScore = ((com.draravan.jopt.member.unit.node.INode)((com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)savingsResult1).GetElement()).getTempImplausibleScore();
                int tempImplausibleScore1 = ((com.draravan.jopt.member.unit.node.INode)((com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)savingsResult1).GetToElement()).getTempImplausibleScore();

                // The two checks cannot both fire. After the first sets tempImplausibleScore to 0,
                // tempImplausibleScore1 is already 0, so the second condition fails.
                if (tempImplausibleScore == 1 && tempImplausibleScore1 == 0)
                {
                    tempImplausibleScore = 0;
                }
                if (tempImplausibleScore1 == 1 && tempImplausibleScore == 0)
                {
                    tempImplausibleScore1 = 0;
                }
                return tempImplausibleScore + tempImplausibleScore1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Orders ascending by adjusted implausible sum, so an entry with sum 0 goes ahead of one
        /// with sum 2 whatever their scores.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int CompareByAdjustedImplausibleScore(ISavingsEntry _savingsResult1, ISavingsEntry _savingsResult2)
        {
            int num = GetAdjustedImplausibleScore(_savingsResult1);
            int num1 = GetAdjustedImplausibleScore(_savingsResult2);
            if (num != num1)
            {
                return global::java.lang.Integer.compare(num, num1);
            }
            else
            {
                // The arguments are swapped, so the second entry's score is compared first and a
                // higher score sorts earlier. With equal sums, scores 8 and 5 put the 8 first.
                return global::java.lang.Double.compare(((com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)_savingsResult2).GetScore(), ((com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)_savingsResult1).GetScore());
            }
        }

        public virtual com.draravan.jopt.member.unit.IOptimizationElement GetElement()
        {
            return fromElement;
        }

        /// <summary>
        /// Returns 1 when this score is lower, so sorting by this order puts higher scores first.
        /// Equal scores, and any comparison involving NaN, return 0 because both tests fail.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int CompareSavings(com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate _savingsResult)
        {
            if (this.GetScore() < _savingsResult.GetScore())
            {
                return 1;
            }
            else
            {
                if (this.GetScore() > _savingsResult.GetScore())
                {
                    return -1;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Plain sum of both nodes' temporary implausible scores. Here (1,0) gives 1, where the
        /// adjusted version gives 0; pairs that are not both nodes give 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetImplausibleScoreSum(ISavingsEntry savingsResult1)
        {
            if (((com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)savingsResult1).GetElement() is com.draravan.jopt.member.unit.node.INode && ((com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)savingsResult1).GetToElement() is com.draravan.jopt.member.unit.node.INode)
            {
                return ((com.draravan.jopt.member.unit.node.INode)((com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)savingsResult1).GetElement()).getTempImplausibleScore() + ((com.draravan.jopt.member.unit.node.INode)((com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)savingsResult1).GetToElement()).getTempImplausibleScore();
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Orders ascending by plain implausible sum, with ties broken by descending score through
        /// the swapped Double.compare arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int CompareByImplausibleScoreSum(ISavingsEntry _savingsResult1, ISavingsEntry _savingsResult2)
        {
            int num = GetImplausibleScoreSum(_savingsResult1);
            int num1 = GetImplausibleScoreSum(_savingsResult2);
            if (num != num1)
            {
                return global::java.lang.Integer.compare(num, num1);
            }
            else
            {
                return global::java.lang.Double.compare(((com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)_savingsResult2).GetScore(), ((com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)_savingsResult1).GetScore());
            }
        }

        public virtual com.draravan.jopt.member.unit.IOptimizationElement GetToElement()
        {
            return toElement;
        }

        /// <summary>
        /// Returns the same field as GetToElement.
        /// </summary>
        public virtual com.draravan.jopt.member.unit.IOptimizationElement GetSecondElement()
        {
            return toElement;
        }

        /// <summary>
        /// Orders descending by score because the second entry's score is compared first. Unlike
        /// CompareSavings, Double.compare puts NaN above every other value and -0.0 below 0.0, so
        /// the two orders can differ on those values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int CompareByScore(ISavingsEntry _savingsResult1, ISavingsEntry _savingsResult2)
        {
            return global::java.lang.Double.compare(((com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)_savingsResult2).GetScore(), ((com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)_savingsResult1).GetScore());
        }

        public virtual void SetElement(com.draravan.jopt.member.unit.IOptimizationElement _fromOptimizationElement)
        {
            fromElement = _fromOptimizationElement;
        }

        public virtual void SetSecondElement(com.draravan.jopt.member.unit.IOptimizationElement _fromOptimizationElement)
        {
            toElement = _fromOptimizationElement;
        }

        public virtual void SetScore(double _directionImplausible)
        {
            score = _directionImplausible;
        }

        /// <summary>
        /// The weight is stored apart from the score and is what GetValue returns;
        /// SavingsCalculator sets it to the direct distance.
        /// </summary>
        public virtual void SetWeight(double _directionImplausible)
        {
            weight = _directionImplausible;
        }

        public virtual double GetValue()
        {
            return weight;
        }

        /// <summary>
        /// Calls getId on both elements, so both must be set before printing. The text is the two
        /// ids joined by an arrow, followed by the score.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string toString()
        {
            return new java.lang.StringBuilder().append(this.GetElement().getId()).append(" => ").append(this.GetToElement().getId()).append(" savings: ").append(this.GetScore()).toString();
        }

        /// <summary>
        /// Adds one to the index; unlike GetIndex, it returns nothing.
        /// </summary>
        public virtual void Reset()
        {
            index = index + 1;
        }

        public virtual void SetIndex(int i)
        {
            index = i;
        }

        /// <summary>
        /// Post-increment: returns the current index and then advances it, so two calls on a fresh
        /// entry return 0 and then 1.
        /// </summary>
        public virtual int GetIndex()
        {
            return index++;
        }

        /// <summary>
        /// Only resets the index to zero. The valid flag is left as it is and changes only through
        /// SetValid.
        /// </summary>
        public virtual void Invalidate()
        {
            index = 0;
        }

        /// <summary>
        /// Returns the candidate last stored by CopyFrom, not a new object, or null if CopyFrom was
        /// never called.
        /// </summary>
        public virtual com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate Clone()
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

        /// <summary>
        /// Stores b unchanged; the branches map true to true and false to false.
        /// </summary>
        public virtual void SetLocked(bool b)
        {
            bool v = b;
            bool b1;

            if (v)
            {
                b1 = true;
            }
            else
            {
                b1 = false;
            }

            locked = b1;
        }

        /// <summary>
        /// Stores b as the valid flag, which the constructor starts at false.
        /// </summary>
        public virtual void SetValid(bool b)
        {
            bool v = b;
            bool b1;

            if (v)
            {
                b1 = true;
            }
            else
            {
                b1 = false;
            }

            valid = b1;
        }

        /// <summary>
        /// Keeps a reference to the given candidate without copying any of its fields; Clone
        /// returns that reference.
        /// </summary>
        public virtual void CopyFrom(com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate _add2match)
        {
            linkedCandidate = _add2match;
        }

        /// <summary>
        /// Casts the argument to ICandidate, so comparing with any other type throws an invalid
        /// cast. The order is that of CompareSavings, highest score first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public virtual int compareTo(object obj)
        {
            return this.CompareSavings((com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)obj);
        }

        /// <summary>
        /// This explicit IComparable implementation forwards to compareTo, so .NET sorting sees the
        /// same descending order.
        /// </summary>
        int global::System.IComparable.CompareTo(object obj)
        {
            return compareTo(obj);
        }

        /// <summary>
        /// Comparator behind SavingsOrder. compare delegates to CompareByScore, and the remaining
        /// members forward to the default Comparator methods with this instance.
        /// </summary>
        private sealed class SavingsOrderComparer : global::java.util.Comparator
        {
            internal SavingsOrderComparer()
            {
            }

            /// <summary>
            /// Both arguments are cast to ISavingsEntry, so other types throw.
            /// </summary>
            public int compare(object obj, object _property2)
            {
                return SavingsEntry.CompareByScore((ISavingsEntry)obj, (ISavingsEntry)_property2);
            }

            public global::java.util.Comparator thenComparing(global::java.util.Comparator other)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparing((global::java.util.Comparator)this, other);
            }

            /// <summary>
            /// Equality is identity, so only the same instance compares equal.
            /// </summary>
            public bool equals(object obj)
            {
                return global::java.lang.Object.instancehelper_equals((object)this, obj);
            }

            public global::java.util.Comparator reversed()
            {
                return global::java.util.Comparator.__DefaultMethods.reversed((global::java.util.Comparator)this);
            }

            public global::java.util.Comparator thenComparing(global::java.util.function.Function p0, global::java.util.Comparator p1)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparing((global::java.util.Comparator)this, p0, p1);
            }

            public global::java.util.Comparator thenComparing(global::java.util.function.Function keyExtractor)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparing((global::java.util.Comparator)this, keyExtractor);
            }

            public global::java.util.Comparator thenComparingInt(global::java.util.function.ToIntFunction keyExtractor)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparingInt((global::java.util.Comparator)this, keyExtractor);
            }

            public global::java.util.Comparator thenComparingLong(global::java.util.function.ToLongFunction keyExtractor)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparingLong((global::java.util.Comparator)this, keyExtractor);
            }

            public global::java.util.Comparator thenComparingDouble(global::java.util.function.ToDoubleFunction keyExtractor)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparingDouble((global::java.util.Comparator)this, keyExtractor);
            }
        }

        /// <summary>
        /// Comparator behind ImplausibleSumOrder, ascending by plain implausible sum. Its other
        /// members forward to the default Comparator methods.
        /// </summary>
        private sealed class ImplausibleSumComparer : global::java.util.Comparator
        {
            internal ImplausibleSumComparer()
            {
            }

            public int compare(object obj, object _property2)
            {
                return SavingsEntry.CompareByImplausibleScoreSum((ISavingsEntry)obj, (ISavingsEntry)_property2);
            }

            public global::java.util.Comparator thenComparing(global::java.util.Comparator other)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparing((global::java.util.Comparator)this, other);
            }

            public bool equals(object obj)
            {
                return global::java.lang.Object.instancehelper_equals((object)this, obj);
            }

            /// <summary>
            /// Reverses both the sum order and the score tie-break, so higher sums come first and
            /// ties then sort by ascending score.
            /// </summary>
            public global::java.util.Comparator reversed()
            {
                return global::java.util.Comparator.__DefaultMethods.reversed((global::java.util.Comparator)this);
            }

            public global::java.util.Comparator thenComparing(global::java.util.function.Function p0, global::java.util.Comparator p1)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparing((global::java.util.Comparator)this, p0, p1);
            }

            public global::java.util.Comparator thenComparing(global::java.util.function.Function keyExtractor)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparing((global::java.util.Comparator)this, keyExtractor);
            }

            public global::java.util.Comparator thenComparingInt(global::java.util.function.ToIntFunction keyExtractor)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparingInt((global::java.util.Comparator)this, keyExtractor);
            }

            public global::java.util.Comparator thenComparingLong(global::java.util.function.ToLongFunction keyExtractor)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparingLong((global::java.util.Comparator)this, keyExtractor);
            }

            public global::java.util.Comparator thenComparingDouble(global::java.util.function.ToDoubleFunction keyExtractor)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparingDouble((global::java.util.Comparator)this, keyExtractor);
            }
        }

        /// <summary>
        /// Comparator behind ImplausibleScoreOrder, ascending by adjusted implausible sum through
        /// CompareByAdjustedImplausibleScore.
        /// </summary>
        private sealed class ImplausibleScoreComparer : global::java.util.Comparator
        {
            internal ImplausibleScoreComparer()
            {
            }

            public int compare(object obj, object _property2)
            {
                return SavingsEntry.CompareByAdjustedImplausibleScore((ISavingsEntry)obj, (ISavingsEntry)_property2);
            }

            /// <summary>
            /// The other comparator is applied only to pairs this one ranks equal, which here means
            /// equal adjusted sum and equal score.
            /// </summary>
            public global::java.util.Comparator thenComparing(global::java.util.Comparator other)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparing((global::java.util.Comparator)this, other);
            }

            public bool equals(object obj)
            {
                return global::java.lang.Object.instancehelper_equals((object)this, obj);
            }

            public global::java.util.Comparator reversed()
            {
                return global::java.util.Comparator.__DefaultMethods.reversed((global::java.util.Comparator)this);
            }

            public global::java.util.Comparator thenComparing(global::java.util.function.Function p0, global::java.util.Comparator p1)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparing((global::java.util.Comparator)this, p0, p1);
            }

            public global::java.util.Comparator thenComparing(global::java.util.function.Function keyExtractor)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparing((global::java.util.Comparator)this, keyExtractor);
            }

            public global::java.util.Comparator thenComparingInt(global::java.util.function.ToIntFunction keyExtractor)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparingInt((global::java.util.Comparator)this, keyExtractor);
            }

            public global::java.util.Comparator thenComparingLong(global::java.util.function.ToLongFunction keyExtractor)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparingLong((global::java.util.Comparator)this, keyExtractor);
            }

            public global::java.util.Comparator thenComparingDouble(global::java.util.function.ToDoubleFunction keyExtractor)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparingDouble((global::java.util.Comparator)this, keyExtractor);
            }
        }
    }
}
