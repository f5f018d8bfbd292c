/*
 * Randomly moves one flexible load in each entity up or down by one unit. invoke maps every entity
 * through ShiftEntity to ShiftFlexLoad, which picks a random open route, then a random node depot
 * on it that has flex load, then a random flexible load in that depot. The load is swapped for a
 * copy through the depot of a partial entity copy, changed by IncreaseLoad or DecreaseLoad, and
 * the entity copy is marked unassessed and returned. When a step finds nothing to pick, the input
 * entity is returned.
 */
using System;
using com.draravan.jopt.revision.@operator;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.route.controller.loadcontroller;
using com.draravan.jopt.member.unit.pnd.depot.node;
using com.draravan.jopt.member.unit.pnd.load;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;
using Object = System.Object;

namespace com.draravan.jopt.revision.@operator.a.d
{
	/// <summary>
	/// Mutation operator that needs one entity per call; its probability score starts at 10000.
	/// </summary>
	public class LoadShifter : OperatorBase
	{
		internal bool shiftEnabled;

		private int maxAssignableProbabilityScore;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public LoadShifter(IEntityCostAssessor ieca)
			: base(ieca)
		{
			shiftEnabled = false;
			maxAssignableProbabilityScore = 10000;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private IEntity ShiftFlexLoad(IEntity ie)
		{
			int routeCount = ie.getRouteCount();
			// Guards the nextInt call below against a bound of zero.
			if (routeCount == 0)
			{
				return ie;
			}
			int num = nextInt(routeCount).intValue();
			ILogicEntityRoute route = ie.getRoute(num);
			if (route.isFinalized())
			{
				return ie;
			}
			ILoadController loadController = route.getLoadController();
			// Routes without any node depot entries are left alone.
			int num2 = (!loadController.getNodeDepotMap().isEmpty()) ? 1 : 0;
			if (num2 != 0)
			{
				// The entity copy is made before depots are filtered, so it is discarded if no
				// flexible load is found.
				ArrayList arrayList = new ArrayList(1);
				((List)arrayList).add((object)route);
				IEntity entity = ie.partialCopy(arrayList);
				ILogicEntityRoute route2 = entity.getRoute(num);
				// Depots are read from the copied route, so the load swap below happens on the
				// copy's depot.
				List list = (List)((java.util.Collection)route2.getLoadController().getNodeDepotMap().values()).stream()
					.filter((Predicate)(object)new NodeDepotFlexFilter()).collect(global::java.util.stream.Collectors.toList());
				if (list.isEmpty())
				{
					return ie;
				}
				int num3 = nextInt(((List)list).size()).intValue();
				INodeDepot iNodeDepot = (INodeDepot)((List)list).get(num3);
				List list2 = (List)((java.util.Collection)iNodeDepot.getItems()).stream().filter((Predicate)(object)new FlexLoadFilter()).collect(
					global::java.util.stream.Collectors.toList());
				if (!((List)list2).isEmpty())
				{
					int num4 = nextInt(((List)list2).size()).intValue();
					ILoad l = (ILoad)((List)list2).get(num4);
					// Changes go to the load returned by replaceWithCopy, not to l. An empty
					// result aborts the edit.
					java.util.Optional optional = iNodeDepot.replaceWithCopy(l.getId());
					if (optional.isPresent())
					{
						ILoad iLoad = (ILoad)optional.get();
						// A draw of 0 adds one unit and a draw of 1 removes one.
						int num5 = nextInt(2).intValue();
						if (num5 == 0)
						{
							IncreaseLoad(iLoad);
						}
						if (num5 == 1)
						{
							DecreaseLoad(iLoad);
						}
						route2.setIsUnassessed(true);
						entity.setIsUnassessed(true);
						return entity;
					}
					return ie;
				}
				return ie;
			}
			return ie;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void DecreaseLoad(ILoad l)
		{
			double num = l.getLoadValue();
			int num2 = (l.isRequest() ? 1 : 0);
			// Removing a unit must not go negative; instead the load is raised by one and its
			// request flag is flipped. Example: 0.4 as a request gives -0.6, so it becomes 1.4 and
			// is no longer a request. A value of 2 with the flag set simply becomes 1 and stays a
			// request.
			double num3 = num - 1.0;
			int num4;
			if (num3 < 0.0)
			{
				num3 = num + 1.0;
				num4 = ((num2 != 0) ? 0 : 1);
			}
			else
			{
				num4 = num2;
			}
			l.setLoad(num3, num4 != 0);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private IEntity ShiftEntity(IEntity ie)
		{
			return ShiftFlexLoad(ie);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void IncreaseLoad(ILoad l)
		{
			double num = l.getLoadValue();
			int num2 = (l.isRequest() ? 1 : 0);
			// Adding a unit keeps the request flag as it is.
			double num3 = num + 1.0;
			int num4 = num2;
			l.setLoad(num3, num4 != 0);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override List invoke(List entities)
		{
			// Rejects a null or empty list instead of returning an empty result.
			if (entities == null || entities.isEmpty())
			{
				string text = "Entities can't be empty or null!";
				throw new IllegalArgumentException(text);
			}
			// The result has one entry per input, in order: either a changed copy or the input
			// entity itself.
			return (List)((java.util.Collection)entities).stream().map((Function)(object)new EntityLoadMapper(this))
				.collect(global::java.util.stream.Collectors.toList());
		}

		public override void setMaxAssignableProbabilityScore(int score)
		{
			maxAssignableProbabilityScore = score;
		}

		public override int getMaxAssignableProbabilityScore()
		{
			return maxAssignableProbabilityScore;
		}

		public override int getNumRequiredEntites()
		{
			return 1;
		}

		/// <summary>
		/// Stream function that sends each entity through ShiftEntity of the owning operator.
		/// </summary>
		private sealed class EntityLoadMapper : global::java.util.function.Function
		{
			private readonly LoadShifter shifter;

			internal EntityLoadMapper(LoadShifter f0)
			{
				shifter = f0;
			}

			public Function compose(Function A_0)
			{
				return Function.__DefaultMethods.compose(this, A_0);
			}

			public Function andThen(Function A_0)
			{
				return Function.__DefaultMethods.andThen(this, A_0);
			}

			public Object apply(Object obj0)
			{
				return shifter.ShiftEntity((IEntity)obj0);
			}
		}

		/// <summary>
		/// Keeps only depots reporting flex load, so the load filter below has a chance of
		/// matching.
		/// </summary>
		private sealed class NodeDepotFlexFilter : global::java.util.function.Predicate
		{
			internal NodeDepotFlexFilter()
			{
			}

			public Predicate @and(Predicate A_0)
			{
				return Predicate.__DefaultMethods.@and(this, A_0);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate A_0)
			{
				return Predicate.__DefaultMethods.@or(this, A_0);
			}

			public bool test(Object obj0)
			{
				return ((INodeDepot)obj0).hasFlexLoad();
			}
		}

		/// <summary>
		/// Keeps only loads marked flexible, the only ones eligible for change.
		/// </summary>
		private sealed class FlexLoadFilter : global::java.util.function.Predicate
		{
			internal FlexLoadFilter()
			{
			}

			public Predicate @and(Predicate A_0)
			{
				return Predicate.__DefaultMethods.@and(this, A_0);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate A_0)
			{
				return Predicate.__DefaultMethods.@or(this, A_0);
			}

			public bool test(Object obj0)
			{
				return ((ILoad)obj0).isFlexible();
			}
		}
	}
}
