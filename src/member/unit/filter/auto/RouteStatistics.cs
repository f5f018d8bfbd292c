/*
 * Holds route statistics: incoming and outgoing totals, a duration in milliseconds and the route's
 * detail items. The constructor derives a not-joint-visit flag from a lone node item, and
 * AverageImportance averages importance over node items using the two nested stream helpers. Merge
 * joins two statistics by appending the other's items into this list and building a new instance
 * from the combined values.
 */
namespace com.draravan.jopt.member.unit.filter.auto
{
	[global::IKVM.Attributes.SourceFile(null)]
	public class RouteStatistics : global::java.lang.Object
	{
		private double inTotal;

		private double outTotal;

		private double utilization;

		/// <summary>
		/// This list is kept by reference, not copied, so Merge's addAll changes the caller's list
		/// and every instance that shares it.
		/// </summary>
		[global::IKVM.Attributes.Signature("Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem" +
			";>;")]
		internal global::java.util.List items;

		internal long durationMillis;

		/// <summary>
		/// True only when the single item is a node that does not use joint visit duration. It is
		/// recomputed by each constructor call, so a merged result with two or more items always
		/// gets false.
		/// </summary>
		private bool notJointVisit;

		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem" +
			";>;")]
		public virtual global::java.util.List Items()
		{
			return items;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(DDJLjava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem" +
			";>;)V")]
		public RouteStatistics(double inTotal, double outTotal, long durationMillis, global::java.util.List items)
		{
			this.utilization = (float)0.0;
			this.items = new global::java.util.ArrayList();
			this.notJointVisit = false;
			this.inTotal = (double)(double)inTotal;
			this.outTotal = (double)(double)outTotal;
			this.durationMillis = durationMillis;
			// A null list passes this assignment but throws at the size() call below.
			this.items = items;
			// The flag is only worked out for a single item whose element is an INode.
			// With several items, none, or a non-node element, the flag stays false.
			if (items.size() == 1 && IsNode((com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem
				) items.@get(0)))
			{
				// The cast to INode holds because IsNode checked the element first. The flag is
				// the negation of isUseJointVisitDuration.
				this.notJointVisit = (((com.draravan.jopt.member.unit.node.INode) ((com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem
					) items.@get(0)).getElement()).isUseJointVisitDuration() ? false : true);
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Static)]
		private static double GetImportance(com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem
			 item)
		{
			// This casts without checking, so it must only see items that already passed IsNode,
			// as NodeItemPredicate ensures in AverageImportance.
			return ((com.draravan.jopt.member.unit.node.INode)item.getElement()).getImportance();
		}

		public virtual double GetInTotal()
		{
			return this.inTotal;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Static)]
		private static bool IsNode(com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem
			 item)
		{
			// A null element is not an INode, so such items count as non-nodes.
			return item.getElement() is com.draravan.jopt.member.unit.node.INode;
		}

		public virtual double GetOutTotal()
		{
			return this.outTotal;
		}

		public virtual long GetDurationMillis()
		{
			return this.durationMillis;
		}

		public virtual double GetUtilization()
		{
			return this.utilization;
		}

		public virtual bool IsNotJointVisit()
		{
			return this.notJointVisit;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual double AverageImportance()
		{
			// Only items whose element is an INode add to the sum and to the count, so other items
			// leave the average alone. Three items with importances 4 and 2 and one non-node give
			// 6 / 2 = 3.
			double total = (double)((global::java.util.Collection)this.Items()).stream().filter(new RouteStatistics.NodeItemPredicate
				()).mapToDouble(new RouteStatistics.ImportanceSelector()).sum();
			// This is a second pass over the list with the same filter, so the count matches the
			// items that were summed.
			int count = (int)((global::java.util.Collection)this.Items()).stream().filter(new RouteStatistics.NodeItemPredicate()).count();
			if (count != 0)
			{
				return total / count;
			}
			// A list without nodes returns 0 rather than dividing by zero.
			return (float)0.0;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual RouteStatistics Merge(RouteStatistics other)
		{
			// This appends the other's items into this instance's own list before the new instance
			// is built, so this instance changes as well.
			this.Items().addAll((global::java.util.Collection)other.Items());
			// Totals come from both ends: this contributes its in total and the other its out
			// total, and the durations add. With this at in 10, out 5, 1000 ms and other at in 7,
			// out 3, 500 ms, the result is in 10, out 3, 1500 ms.
			return new RouteStatistics(this.GetInTotal(), other.GetOutTotal(), this.GetDurationMillis() + other.GetDurationMillis(), this.Items());
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override global::System.String toString()
		{
			// java.time.Duration prints in ISO-8601 form, so 90000 ms shows as PT1M30S.
			global::java.time.Duration duration = global::java.time.Duration.ofMillis(this.GetDurationMillis());
			return new global::java.lang.StringBuilder().append("Num: ").append(this.Items().size(
				)).append(" / In: ").append(this.GetInTotal()).append(" / Out: ").append(this.GetOutTotal()).append(
				" ProdTime: ").append((object)duration).append(" / Util.: ").append(this.GetUtilization()).toString(
				);
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class NodeItemPredicate : global::java.util.function.Predicate
		{
			internal NodeItemPredicate()
			{
			}

			public bool test(object item)
			{
				return RouteStatistics.IsNode((com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem
					)item);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @and(global::java.util.function.Predicate
				 other)
			{
				// The and, negate and or methods hand off to the Predicate interface's default
				// implementations.
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @or(global::java.util.function.Predicate
				 other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ImportanceSelector : global::java.util.function.ToDoubleFunction
		{
			internal ImportanceSelector()
			{
			}

			public double applyAsDouble(object item)
			{
				return RouteStatistics.GetImportance((com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem
					)item);
			}
		}
	}
}
