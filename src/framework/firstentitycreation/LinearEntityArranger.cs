/*
 * Holds the settings and stream helpers of a linear entity arranger derived from
 * AbstractEntityArranger. The four-argument createEntity forwards to a wider overload, leaving one
 * option empty and setting the other to the resource efficiency comparator. Small private classes
 * wrap static helpers as Java functional objects: a class-instance filter, an INode cast, filters
 * on optional nodes and on pillar resource attachment, a route reset and a descending importance
 * comparator. allowEventPillarLimitiation returns true unless the optimization's scheme lists a
 * first algorithm that is not a SmartConstructionAlgorithm.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.@internal;
using java.util;
using java.util.function;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.unassign;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.revision.algorithm;
using com.draravan.jopt.revision.algorithm.greedy.SmartConstruction;
using com.draravan.jopt.framework.body.scheme;

namespace com.draravan.jopt.framework.firstentitycreation
{
	[Serializable]
	public partial class LinearEntityArranger : AbstractEntityArranger
	{
		/// <summary>
		/// Shared comparator set once in the static constructor; it orders nodes by importance,
		/// highest first.
		/// </summary>
		[Signature("Ljava/util/Comparator<Lcom/draravan/jopt/member/unit/node/INode;>;")]
		internal static Comparator ImportanceNodeComparer;

		private const long serialVersionUID = -7106802794299365171L;

		/// <summary>
		/// Tag string of this arranger, distinct from EntityConditionArranger.FILTER_IDENT.
		/// </summary>
		public const string FILTER_IDENT = "SYSTEM_HARD_VIOLATING_NODESPILLARS";

		/// <summary>
		/// Optional integer supplied at construction and never reassigned; it is empty when the
		/// no-argument constructor is used.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/Optional<Ljava/lang/Integer;>;")]
		private Optional maxDropNonAttachedOpt;

		static LinearEntityArranger()
		{
			LinearEntityArranger.ImportanceNodeComparer = new LinearEntityArranger.ImportanceComparator();
		}

		/// <summary>
		/// Returns the same instance on every call, so all callers share one stateless comparator.
		/// </summary>
		public static Comparator IMPORTANCE_NODE_COMP
		{
			get
			{
				return LinearEntityArranger.ImportanceNodeComparer;
			}
		}

		public LinearEntityArranger():this(Optional.empty())
		{
		}

		[Signature("(Ljava/util/Optional<Ljava/lang/Integer;>;)V")]
		public LinearEntityArranger(Optional optional)
		{
			this.maxDropNonAttachedOpt = optional;
		}

		/// <summary>
		/// Fills the overload's two extra options: the first is left empty and the second is set to
		/// the resource efficiency comparator.
		/// </summary>
		public override IEntity createEntity(IPropertyProvider ipp, IEntityCostAssessor ieca, INodeUnassigner inu, IOptimization io)
		{
			return createEntity(ipp, ieca, inu, Optional.empty(), Optional.of(ResourceComparators.EfficiencyComparatorInstance), io);
		}

		/// <summary>
		/// Returns true when there is no optimization, no scheme, or an empty or null algorithm
		/// list. Otherwise only index 0 is checked. For example, algorithms [X,
		/// SmartConstructionAlgorithm], with X of another type, returns false even though a
		/// SmartConstructionAlgorithm is present.
		/// </summary>
		private bool allowEventPillarLimitiation(IOptimization optimization)
		{
			if (optimization == null)
			{
				return true;
			}

			IOptimizationScheme optimizationScheme = optimization.getOptimizationScheme();
			if (optimizationScheme == null)
			{
				return true;
			}
			List optimizationAlgorithms = optimizationScheme.getOptimizationAlgorithms();
			if (optimizationAlgorithms == null || optimizationAlgorithms.isEmpty())
			{
				return true;
			}
			IOptimizationAlgorithm obj = (IOptimizationAlgorithm)optimizationAlgorithms.get(0);

			if (obj is SmartConstructionAlgorithm)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Copies the set into a new ArrayList whose order is the set's iteration order; later
		/// changes to the list don't touch the set.
		/// </summary>
		[Signature("(Ljava/util/Set<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		private List getNodeSetInListRepresentation(Set nodeSet)
		{
			return new ArrayList(nodeSet);
		}

		[Signature("(Ljava/util/Set<Lcom/draravan/jopt/member/unit/resource/IResource;>;)Ljava/util/List<Lcom/draravan/jopt/member/unit/resource/IResource;>;")]
		private List getResSetInListRepresentation(Set resSet)
		{
			return new ArrayList(resSet);
		}

		/// <summary>
		/// Unchecked cast, so an element that is not an INode throws here.
		/// </summary>
		private static INode ToNode(IOptimizationElement obj)
		{
			return (INode)obj;
		}

		private static bool IsNotResourceAttached(IPillarNode obj)
		{
			return !obj.isResourceAttached();
		}

		/// <summary>
		/// Marks the route for reassessment and clears its last lockdown stop time together.
		/// </summary>
		private static void ResetRoute(ILogicEntityRoute obj)
		{
			obj.setIsUnassessed(true);
			obj.setLastLockdownStopTime(Optional.empty());
		}

		/// <summary>
		/// The arguments are swapped in Double.compare to sort in descending order. For importance
		/// 5 against 2, compare(2, 5) is -1, so the node with 5 comes first. Equal importances give
		/// 0, and since Double.compare ranks NaN above every number, NaN-importance nodes sort
		/// first.
		/// </summary>
		private static int CompareImportance(INode node, INode other)
		{
			return java.lang.Double.compare(other.getImportance(), node.getImportance());
		}

		// java/util/function/Predicate
		private sealed class OptimizationElementPredicate : Predicate
		{
			private readonly java.lang.Class elementClass;

			/// <summary>
			/// Stores the class whose instances pass; isInstance also accepts subclasses and
			/// implementers.
			/// </summary>
			internal OptimizationElementPredicate(java.lang.Class elementClass)
			{
				this.elementClass = elementClass;
			}

			public bool test(object obj)
			{
				return this.elementClass.isInstance((IOptimizationElement)obj);
			}

			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		// java/util/function/Function
		private sealed class NodeSelector : Function
		{
			internal NodeSelector()
			{
			}

			public object apply(object obj)
			{
				return LinearEntityArranger.ToNode((IOptimizationElement)obj);
			}

			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose(this, other);
			}

			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen(this, other);
			}
		}

		// java/util/function/Predicate
		private sealed class OptionalNodePredicate : Predicate
		{
			internal OptionalNodePredicate()
			{
			}

			/// <summary>
			/// Keeps nodes whose isOptional is true; stream items must be INode.
			/// </summary>
			public bool test(object obj)
			{
				return ((INode)obj).isOptional();
			}

			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		// java/util/function/Predicate
		private sealed class ResourceAttachedPillarPredicate : Predicate
		{
			internal ResourceAttachedPillarPredicate()
			{
			}

			/// <summary>
			/// Accepts pillars attached to a resource; UnattachedPillarPredicate is its exact
			/// opposite.
			/// </summary>
			public bool test(object obj)
			{
				return ((IPillarNode)obj).isResourceAttached();
			}

			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		// java/util/function/Predicate
		private sealed class UnattachedPillarPredicate : Predicate
		{
			internal UnattachedPillarPredicate()
			{
			}

			public bool test(object obj)
			{
				return LinearEntityArranger.IsNotResourceAttached((IPillarNode)obj);
			}

			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		// java/util/function/Consumer
		private sealed class RouteResetConsumer : Consumer
		{
			internal RouteResetConsumer()
			{
			}

			/// <summary>
			/// Applies ResetRoute to each route it receives; items must be ILogicEntityRoute.
			/// </summary>
			public void accept(object obj)
			{
				LinearEntityArranger.ResetRoute((ILogicEntityRoute)obj);
			}

			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		// java/util/Comparator
		private sealed class ImportanceComparator : Comparator
		{
			internal ImportanceComparator()
			{
			}

			/// <summary>
			/// Casts both sides to INode and delegates to CompareImportance.
			/// </summary>
			public int compare(object node, object other)
			{
				return LinearEntityArranger.CompareImportance((INode)node, (INode)other);
			}

			public Comparator thenComparing(Comparator other)
			{
				return Comparator.__DefaultMethods.thenComparing(this, other);
			}

			/// <summary>
			/// Uses default Java object equality, which is reference identity, so two separate
			/// ImportanceComparator instances are not equal.
			/// </summary>
			public bool equals(object obj)
			{
				return java.lang.Object.instancehelper_equals(this, obj);
			}

			public Comparator reversed()
			{
				return Comparator.__DefaultMethods.reversed(this);
			}

			public Comparator thenComparing(Function keyFunction, Comparator keyComparator)
			{
				return Comparator.__DefaultMethods.thenComparing(this, keyFunction, keyComparator);
			}

			public Comparator thenComparing(Function keyFunction)
			{
				return Comparator.__DefaultMethods.thenComparing(this, keyFunction);
			}

			public Comparator thenComparingInt(ToIntFunction keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);
			}

			public Comparator thenComparingLong(ToLongFunction keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);
			}

			public Comparator thenComparingDouble(ToDoubleFunction keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
			}
		}
	}
}
