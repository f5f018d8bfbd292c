/*
 * Provides shared orderings for routes, and a per-route tracker that groups nearby joint-visit
 * nodes into counted clusters and turns the cluster sizes into a score. RouteComparators builds
 * three Java Comparator instances once in its static constructor and exposes them through
 * read-only properties. The nested comparer classes cast both arguments to ILogicEntityRoute and
 * either call a private static helper or compute their own cost. JointVisitTracker takes nodes one
 * at a time through Evaluate, which updates its group sizes, the index of the open group and a
 * running penalty; Score then reads that penalty. Forward keeps the same tracker, while Backward
 * starts over with an empty one.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
namespace com.draravan.jopt.member.bucket.route
{
	[global::IKVM.Attributes.SourceFile(null)]
	public class RouteComparators : global::java.lang.Object
	{
		/// <summary>
		/// Set once by the static constructor and returned by ResourceIdComparer; routes are
		/// ordered by alias or resource id as a string.
		/// </summary>
		[Signature("Ljava/util/Comparator<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		internal static global::java.util.Comparator ByResourceId;

		[Signature("Ljava/util/Comparator<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		internal static global::java.util.Comparator ByDutyHours;

		[Signature("Ljava/util/Comparator<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		internal static global::java.util.Comparator ByProductivity;

		/// <summary>
		/// Has no body, but because the class has a static constructor, calling it makes sure the
		/// three comparers are created first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Initialize()
		{
		}

		/// <summary>
		/// Delegates to the end-time ordering of the routes' duty hours, so route order follows
		/// whatever that ordering does with ties or missing values.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static int CompareDutyHours(ILogicEntityRoute left, ILogicEntityRoute right)
		{
			return global::com.draravan.jopt.member.unit.hours.DutyHoursOrderings.EndTimeOrder.compare(left.getRouteDutyHours(), right.getRouteDutyHours());
		}

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static int CompareResourceIds(ILogicEntityRoute left, ILogicEntityRoute right)
		{
			// The constraint alias id wins when present; otherwise the resource's own id is used,
			// so two resources that share an alias compare as equal.
			string leftId = (string)left.getCurrentVisitingResource().getConstraintAliasId().orElse(left.getCurrentVisitingResource().getId());
			string rightId = (string)right.getCurrentVisitingResource().getConstraintAliasId().orElse(right.getCurrentVisitingResource().getId());
			// Java string comparison is lexicographic by character value, so "R10" sorts before
			// "R9".
			return global::java.lang.String.instancehelper_compareTo(leftId, rightId);
		}

		/// <summary>
		/// Private, so the class serves only as a holder for the static comparers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private RouteComparators()
		{
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static global::java.util.Comparator ResourceIdComparer
		{
			[HideFromJava]
			get
			{
				return ByResourceId;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static global::java.util.Comparator DutyHoursComparer
		{
			[HideFromJava]
			get
			{
				return ByDutyHours;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static global::java.util.Comparator ProductivityComparer
		{
			[HideFromJava]
			get
			{
				return ByProductivity;
			}
		}

		/// <summary>
		/// All three comparers are stateless and shared by every caller.
		/// </summary>
		static RouteComparators()
		{
			ByResourceId = new ResourceIdComparer2();
			ByDutyHours = new DutyHoursComparer2();
			ByProductivity = new ProductivityRatioComparer();
		}

		/// <summary>
		/// Orders routes by cost per optimizable element, scaled up when the route spends little of
		/// its time being productive. A lower value sorts first.
		/// </summary>
		internal sealed class ProductivityRatioComparer : global::java.lang.Object, global::java.util.Comparator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal ProductivityRatioComparer()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private double CostPerProductivity(ILogicEntityRoute route)
			{
				// Cost is spread over the optimizable elements. CompareRoutes calls this only when
				// the count is non-zero, so the division never runs with a zero count.
				double num = (double)(route.getRouteCostAndViolationController().getCost() / route.getRouteOptimizableElementCount());
				// Total busy time is transit plus idle plus productive time. It is the denominator
				// of the productive share.
				long num2 = route.getJoinedDetailController().getCurTransitTime() + route.getJoinedDetailController().getCurIdleTime() + route.getJoinedDetailController().getCurProductiveTime();
				double num3 = 0.0;
				if (num2 > 0L)
				{
					num3 = (double)route.getJoinedDetailController().getCurProductiveTime() / (double)num2;
				}
				// A route with no time recorded, or no productive time, gets the largest double
				// and sorts after every route that has productive time.
				double result = double.MaxValue;
				if (num3 > 0.0)
				{
					// Example: cost 100 over 4 elements gives 25; transit 30, idle 10 and
					// productive 60 give a share of 0.6; the result is 25 / 0.6 ≈ 41.67.
					result = num / num3;
				}
				return result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public int CompareRoutes(ILogicEntityRoute left, ILogicEntityRoute right)
			{
				ILogicEntityRoute iLogicEntityRoute = left;
				ILogicEntityRoute iLogicEntityRoute2 = right;
				int result;
				// Routes with nothing to optimize come first. Two such routes are equal, and the
				// cost helper is skipped for them.
				if (iLogicEntityRoute.getRouteOptimizableElementCount() == 0 && iLogicEntityRoute2.getRouteOptimizableElementCount() == 0)
				{
					result = 0;
				}
				else if (iLogicEntityRoute.getRouteOptimizableElementCount() == 0)
				{
					result = -1;
				}
				else if (iLogicEntityRoute2.getRouteOptimizableElementCount() == 0)
				{
					result = 1;
				}
				else
				{
					// Double.compare also gives a consistent order for equal MaxValue results.
					result = global::java.lang.Double.compare(this.CostPerProductivity(iLogicEntityRoute), this.CostPerProductivity(iLogicEntityRoute2));
				}
				return result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Synthetic)]
			public int compare(object left, object right)
			{
				// Arguments that are not ILogicEntityRoute fail on the cast.
				return this.CompareRoutes((ILogicEntityRoute)left, (ILogicEntityRoute)right);
			}

			[HideFromJava]
			public global::java.util.Comparator thenComparing(global::java.util.Comparator other)
			{
				// The composition methods forward to the Comparator interface defaults, so
				// chaining and reversing work the same as on any Java comparator.
				return global::java.util.Comparator.__DefaultMethods.thenComparing(this, other);
			}

			[HideFromJava]
			public global::java.util.Comparator reversed()
			{
				return global::java.util.Comparator.__DefaultMethods.reversed(this);
			}

			[HideFromJava]
			public global::java.util.Comparator thenComparing(global::java.util.function.Function keyExtractor, global::java.util.Comparator keyComparator)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
			}

			[HideFromJava]
			public global::java.util.Comparator thenComparing(global::java.util.function.Function keyExtractor)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor);
			}

			[HideFromJava]
			public global::java.util.Comparator thenComparingInt(global::java.util.function.ToIntFunction keyExtractor)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);
			}

			[HideFromJava]
			public global::java.util.Comparator thenComparingLong(global::java.util.function.ToLongFunction keyExtractor)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);
			}

			[HideFromJava]
			public global::java.util.Comparator thenComparingDouble(global::java.util.function.ToDoubleFunction keyExtractor)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
			}

			bool global::java.util.Comparator.equals(object other)
			{
				// Equality is by identity.
				return global::java.lang.Object.instancehelper_equals(this, other);
			}
		}

		/// <summary>
		/// Adapter that exposes CompareResourceIds as a Comparator.
		/// </summary>
		private sealed class ResourceIdComparer2 : object, global::java.util.Comparator
		{
			internal ResourceIdComparer2()
			{
			}

			public int compare(object left, object right)
			{
				return global::com.draravan.jopt.member.bucket.route.RouteComparators.CompareResourceIds((ILogicEntityRoute)left, (ILogicEntityRoute)right);
			}

			public global::java.util.Comparator thenComparing(global::java.util.Comparator other)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparing(this, other);
			}

			public bool equals(object other)
			{
				return global::java.lang.Object.instancehelper_equals(this, other);
			}

			public global::java.util.Comparator reversed()
			{
				return global::java.util.Comparator.__DefaultMethods.reversed(this);
			}

			public global::java.util.Comparator thenComparing(global::java.util.function.Function keyExtractor, global::java.util.Comparator keyComparator)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
			}

			public global::java.util.Comparator thenComparing(global::java.util.function.Function keyExtractor)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor);
			}

			public global::java.util.Comparator thenComparingInt(global::java.util.function.ToIntFunction keyExtractor)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);
			}

			public global::java.util.Comparator thenComparingLong(global::java.util.function.ToLongFunction keyExtractor)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);
			}

			public global::java.util.Comparator thenComparingDouble(global::java.util.function.ToDoubleFunction keyExtractor)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
			}
		}

		/// <summary>
		/// Adapter that exposes CompareDutyHours as a Comparator.
		/// </summary>
		private sealed class DutyHoursComparer2 : object, global::java.util.Comparator
		{
			internal DutyHoursComparer2()
			{
			}

			public int compare(object left, object right)
			{
				return global::com.draravan.jopt.member.bucket.route.RouteComparators.CompareDutyHours((ILogicEntityRoute)left, (ILogicEntityRoute)right);
			}

			public global::java.util.Comparator thenComparing(global::java.util.Comparator other)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparing(this, other);
			}

			public bool equals(object other)
			{
				return global::java.lang.Object.instancehelper_equals(this, other);
			}

			public global::java.util.Comparator reversed()
			{
				return global::java.util.Comparator.__DefaultMethods.reversed(this);
			}

			public global::java.util.Comparator thenComparing(global::java.util.function.Function keyExtractor, global::java.util.Comparator keyComparator)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
			}

			public global::java.util.Comparator thenComparing(global::java.util.function.Function keyExtractor)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor);
			}

			public global::java.util.Comparator thenComparingInt(global::java.util.function.ToIntFunction keyExtractor)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);
			}

			public global::java.util.Comparator thenComparingLong(global::java.util.function.ToLongFunction keyExtractor)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);
			}

			public global::java.util.Comparator thenComparingDouble(global::java.util.function.ToDoubleFunction keyExtractor)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
			}
		}
	}
}
namespace com.draravan.jopt.member.bucket.route.controller.JointVisit
{
	[global::IKVM.Attributes.SourceFile(null)]
	public class JointVisitTracker : global::java.lang.Object, global::com.draravan.jopt.member.bucket.route.controller.JointVisit.IRouteNodeEvaluator
	{
		/// <summary>
		/// Index in VisitCounts of the group that nodes within the radius are added to. It starts
		/// at -1, and it is pushed one past the end when a non-joint node closes the group.
		/// </summary>
		internal int CurrentIndex;

		/// <summary>
		/// Running penalty. A group of exactly one visit subtracts 8, and any other group adds the
		/// square of its size capped at 20.
		/// </summary>
		private int penalty;

		[Signature("Ljava/util/List<Ljava/lang/Integer;>;")]
		internal global::java.util.List VisitCounts;

		internal bool IsBlocked;

		/// <summary>
		/// Index of the last group whose size was added to the penalty. It stays 0 until a group is
		/// closed.
		/// </summary>
		internal int LastIndex;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public JointVisitTracker()
		{
			CurrentIndex = -1;
			penalty = 0;
			VisitCounts = new global::java.util.ArrayList();
			IsBlocked = false;
			LastIndex = 0;
		}

		/// <summary>
		/// Returns a new, empty tracker; none of the counts or penalty are carried over.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::com.draravan.jopt.member.bucket.route.controller.JointVisit.IRouteNodeEvaluator Clone()
		{
			return new global::com.draravan.jopt.member.bucket.route.controller.JointVisit.JointVisitTracker();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AddVisitCount(int count)
		{
			VisitCounts.add((object)global::java.lang.Integer.valueOf(count));
		}

		private void AddToPenalty(int count)
		{
			// Example: sizes 1, 3 and 25 add -8, 9 and 400 (25 is capped at 20, and 20² = 400).
			switch (count)
			{
			case 1:
				penalty += -8;
				break;
			default:
			{
				if (count > 20)
				{
					count = 20;
				}
				int num = penalty;
				int num2 = count * count;
				penalty = num + num2;
				break;
			}
			}
		}

		/// <summary>
		/// Returns the accumulated penalty, not an index.
		/// </summary>
		public virtual int GetFirstIndex()
		{
			return penalty;
		}

		[Signature("()Ljava/util/List<Ljava/lang/Integer;>;")]
		public virtual global::java.util.List GetVisitCounts()
		{
			return VisitCounts;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int GetLastIndex()
		{
			return VisitCounts.size();
		}

		[Signature("(Ljava/util/List<Ljava/lang/Integer;>;)V")]
		public virtual void SetVisitCounts(global::java.util.List visitCounts)
		{
			VisitCounts = visitCounts;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual double Score(global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider provider)
		{
			// Example: penalty -8 and factor 0.5 give -40, so Score returns 40. Mostly single
			// visits raise the score, and large groups lower it.
			double num = GetFirstIndex() * 10.0 * provider.getPropertyProviderHelper().getJointVisitDurationRouteTimeBonusFactor();
			return -num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Evaluate(ILogicEntityRoute route, global::com.draravan.jopt.member.unit.node.INode node, global::com.draravan.jopt.assessment.costassessor.EvaluatedNodeDataHolder holder, global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider provider)
		{
			// With a zero bonus factor the tracker records nothing, including the final-group
			// penalty.
			if (provider.getPropertyProviderHelper().getJointVisitDurationRouteTimeBonusFactor() == 0f)
			{
				return;
			}
			double num = (double)holder.getTransitionDistance();
			double num2 = (double)provider.getPropertyProviderHelper().getJointVisitDurationMaxRadiusMeter();
			if (node.isUseJointVisitDuration())
			{
				lock (this)
				{
					int num3 = 1;
					int num4;
					// Within the radius the visit joins the open group if CurrentIndex points to
					// an existing entry. Otherwise the last group is closed into the penalty and a
					// new group of one is added, while CurrentIndex is left unchanged.
					if (num <= num2)
					{
						global::java.lang.Integer num5;
						if (VisitCounts.size() - 1 >= CurrentIndex && CurrentIndex >= 0)
						{
							num5 = (global::java.lang.Integer)VisitCounts.get(CurrentIndex);
							VisitCounts.set(CurrentIndex, (object)global::java.lang.Integer.valueOf(num5.intValue() + num3));
						}
						else
						{
							num4 = VisitCounts.size() - 1;
							if (num4 >= 0)
							{
								this.AddToPenalty(((global::java.lang.Integer)VisitCounts.get(num4)).intValue());
								LastIndex = num4;
							}
							this.AddVisitCount(num3);
						}
					}
					else
					{
						// Beyond the radius, the last group is always closed and a fresh one is
						// started, which becomes the open group.
						num4 = VisitCounts.size() - 1;
						if (num4 >= 0)
						{
							this.AddToPenalty(((global::java.lang.Integer)VisitCounts.get(num4)).intValue());
							LastIndex = num4;
						}
						this.AddVisitCount(num3);
						CurrentIndex = VisitCounts.size() - 1;
					}
				}
			}
			else
			{
				// A node without joint-visit duration ends the open group by moving CurrentIndex
				// past the end. The next nearby joint node therefore starts a new group.
				int num6 = VisitCounts.size() - 1;
				if (num6 == CurrentIndex && num6 >= 0)
				{
					CurrentIndex = CurrentIndex + 1;
				}
			}
			// On the last node the newest group is added to the penalty. With an empty list, size
			// - 1 is -1 and LastIndex is at least 0, so this step is skipped. Example: groups [2,
			// 1] from far, near and far nodes give 4 when the first group closes, plus -8 here,
			// for a penalty of -4.
			if (holder.isLastNode() && LastIndex <= VisitCounts.size() - 1)
			{
				this.AddToPenalty(((global::java.lang.Integer)VisitCounts.get(VisitCounts.size() - 1)).intValue());
			}
		}

		/// <summary>
		/// Walking on in the same direction keeps the groups collected so far.
		/// </summary>
		public virtual global::com.draravan.jopt.member.bucket.route.controller.JointVisit.IRouteNodeEvaluator Forward()
		{
			return this;
		}

		/// <summary>
		/// Stepping backward discards everything collected and starts again from an empty tracker.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::com.draravan.jopt.member.bucket.route.controller.JointVisit.IRouteNodeEvaluator Backward()
		{
			return this.Clone();
		}
	}
}
