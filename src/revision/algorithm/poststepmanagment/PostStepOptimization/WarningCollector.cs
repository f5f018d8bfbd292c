/*
 * Turns per-node violations found on an optimization result's routes into a set of action-required
 * warnings. For each route, elements are taken in arrival order and kept only if the route's
 * cost-and-violation controller returns a non-null violation list for their id. Each kept element
 * is mapped to that list, and the entries are then filtered by the caller's predicate or, when
 * none is given, by a non-empty list. Each surviving entry is matched by id against the supplied
 * nodes, and every violation becomes one warning for the first matching node. All nested classes
 * are Predicate, Function or Consumer adapters that forward to the static helpers.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.draravan.jopt.framework.outcomewrapper;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.route.controller.costandviolation;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.violation;
using com.draravan.jopt.util.Events;

namespace com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepOptimization
{
	internal class WarningCollector : java.lang.Object
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/framework/outcomewrapper/IOptimizationResult;Ljava/util/Optional<Ljava/util/function/Predicate<Ljava/util/Map$Entry<Lcom/draravan/jopt/member/unit/IOptimizationElement;Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;>;>;>;Ljava/util/List<+Lcom/draravan/jopt/member/unit/node/INode;>;)Ljava/util/Collection<Lcom/draravan/jopt/framework/codedefinition/IWarningEvent;>;")]
		internal static java.util.Collection CollectWarnings(IOptimizationResult result, java.util.Optional entryFilter, java.util.List nodes)
		{
			// Shared by all routes. Insertion order groups warnings by route, and a warning equal
			// to one already present is not added twice.
			java.util.LinkedHashSet linkedHashSet = new java.util.LinkedHashSet();
			java.util.Iterator iterator = ((IOptimizationOutcome)result).getRoutes().iterator();
			while (true)
			{
				if (!iterator.hasNext())
				{
					break;
				}
				ILogicEntityRoute logicEntityRoute = (ILogicEntityRoute)iterator.next();
				com.draravan.jopt.member.bucket.route.controller.costandviolation.ILogicRouteCostAndViolationController logicRouteCostAndViolationController = logicEntityRoute.getRouteCostAndViolationController();
				// Arrival order only governs filtering. toMap gives no ordering guarantee, so
				// warnings within one route need not follow arrival order.
				java.util.List asSortedListByArrival = logicEntityRoute.getRouteElementsDetailController().getAsSortedListByArrival();
				// Example: elements A→[v1], B→null, C→[] give the map {A:[v1], C:[]}, because B
				// fails the null check. If one element appeared twice in a route, toMap would
				// throw on the duplicate key.
				java.util.Map collect = (java.util.Map)((java.util.Collection)asSortedListByArrival).stream().filter((java.util.function.Predicate)(object)new NodeViolationPredicate(logicRouteCostAndViolationController)).collect(java.util.stream.Collectors.toMap((java.util.function.Function)(object)new ElementSelector(), (java.util.function.Function)(object)new ViolationSelector(logicRouteCostAndViolationController)));
				// With the default filter, C above is dropped. A caller's filter replaces that
				// filter rather than adding to it, so it may let entries with empty lists through;
				// those produce no warnings.
				java.util.function.Predicate predicate2 = (!entryFilter.isPresent() ? ((java.util.function.Predicate)(object)new NonEmptyEntryPredicate()) : ((java.util.function.Predicate)(object)entryFilter.@get()));
				// Rebuilds a map from the filtered entries only. Keys and values are unchanged.
				java.util.Map collect2 = (java.util.Map)((java.util.Collection)collect.entrySet()).stream().filter((java.util.function.Predicate)(object)predicate2).collect(java.util.stream.Collectors.toMap((java.util.function.Function)(object)new EntryKeySelector(), (java.util.function.Function)(object)new EntryValueSelector()));
				((java.lang.Iterable)collect2.entrySet()).forEach((java.util.function.Consumer)(object)new EntryViolationConsumer(nodes, linkedHashSet));
			}
			return linkedHashSet;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static java.util.List GetNodeViolations(ILogicRouteCostAndViolationController controller, ILogicRouteElementDetailItem item)
		{
			// Queries the controller a second time for the same id already tested in
			// HasNodeViolations. The value kept is the list returned by this call.
			return controller.getNodeViolations(item.getElement().getId());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static IOptimizationElement GetElement(ILogicRouteElementDetailItem item)
		{
			return item.getElement();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool HasId(string id, INode node)
		{
			// Compares element ids as strings. The node's id is the receiver of the call, so its
			// id must not be null.
			return ((IOptimizationElement)node).getId().Equals(id);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void AddNodeViolations(java.util.List violations, java.util.Set warnings, INode node)
		{
			((java.lang.Iterable)violations).forEach((java.util.function.Consumer)(object)new ViolationConsumer(warnings, node));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void AddEntryViolations(java.util.List nodes, java.util.Set warnings, java.util.Map.Entry entry)
		{
			string id = ((IOptimizationElement)entry.getKey()).getId();
			java.util.List violations = (java.util.List)entry.getValue();
			// Only the first node with the element's id is used. An element whose id matches no
			// node adds no warning.
			java.util.Optional node = ((java.util.Collection)nodes).stream().filter((java.util.function.Predicate)(object)new NodeIdPredicate(id)).findFirst();
			node.ifPresent((java.util.function.Consumer)(object)new NodeViolationConsumer(violations, warnings));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool HasViolations(java.util.Map.Entry entry)
		{
			// Used only by the default filter. Because HasNodeViolations already removed nulls,
			// the value here is non-null and only emptiness needs checking.
			return !((java.util.List)entry.getValue()).isEmpty();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void AddWarning(java.util.Set warnings, INode node, IViolation violation)
		{
			// One warning per node and violation pair. Equality between warnings is left to
			// ActionRequiredWarning, so a repeated pair adds nothing.
			warnings.@add(new ActionRequiredWarning(node, violation));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool HasNodeViolations(ILogicRouteCostAndViolationController controller, ILogicRouteElementDetailItem item)
		{
			// Tests for null only. An empty list passes here, and it is the entry filter later
			// that decides whether empty lists count.
			return controller.getNodeViolations(item.getElement().getId()) != null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal WarningCollector()
		{
		}

		/// <summary>
		/// Keeps arrival-ordered elements for which the route's controller reports a violation
		/// list.
		/// </summary>
		private sealed class NodeViolationPredicate : java.util.function.Predicate
		{
			private readonly ILogicRouteCostAndViolationController controller;

			internal NodeViolationPredicate(ILogicRouteCostAndViolationController controller)
			{
				this.controller = controller;
			}

			public bool test(object item)
			{
				return HasNodeViolations(controller, (ILogicRouteElementDetailItem)item);
			}

			public java.util.function.Predicate @and(java.util.function.Predicate other)
			{
				return java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			public java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public java.util.function.Predicate @or(java.util.function.Predicate other)
			{
				return java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Supplies the map key: the element itself, so the same element appearing twice in one
		/// route clashes in toMap.
		/// </summary>
		private sealed class ElementSelector : java.util.function.Function
		{
			internal ElementSelector()
			{
			}

			public object apply(object item)
			{
				return GetElement((ILogicRouteElementDetailItem)item);
			}

			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Supplies the map value: the element's violation list from the same route's controller.
		/// </summary>
		private sealed class ViolationSelector : java.util.function.Function
		{
			private readonly ILogicRouteCostAndViolationController controller;

			internal ViolationSelector(ILogicRouteCostAndViolationController controller)
			{
				this.controller = controller;
			}

			public object apply(object item)
			{
				return GetNodeViolations(controller, (ILogicRouteElementDetailItem)item);
			}

			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Default entry filter, used when the caller passes an empty Optional.
		/// </summary>
		private sealed class NonEmptyEntryPredicate : java.util.function.Predicate
		{
			internal NonEmptyEntryPredicate()
			{
			}

			public bool test(object entry)
			{
				return HasViolations((java.util.Map.Entry)entry);
			}

			public java.util.function.Predicate @and(java.util.function.Predicate other)
			{
				return java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			public java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public java.util.function.Predicate @or(java.util.function.Predicate other)
			{
				return java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Together with EntryValueSelector, copies filtered entries unchanged into a new map.
		/// </summary>
		private sealed class EntryKeySelector : java.util.function.Function
		{
			internal EntryKeySelector()
			{
			}

			public object apply(object entry)
			{
				return (IOptimizationElement)((java.util.Map.Entry)entry).getKey();
			}

			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		private sealed class EntryValueSelector : java.util.function.Function
		{
			internal EntryValueSelector()
			{
			}

			public object apply(object entry)
			{
				return (java.util.List)((java.util.Map.Entry)entry).getValue();
			}

			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Bound to the caller's node list and the shared warning set. Handles one filtered map
		/// entry per call.
		/// </summary>
		private sealed class EntryViolationConsumer : java.util.function.Consumer
		{
			private readonly java.util.List nodes;

			private readonly java.util.Set warnings;

			internal EntryViolationConsumer(java.util.List nodes, java.util.Set warnings)
			{
				this.nodes = nodes;
				this.warnings = warnings;
			}

			public void accept(object entry)
			{
				AddEntryViolations(nodes, warnings, (java.util.Map.Entry)entry);
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer after)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Matches nodes by the id of the element currently being resolved.
		/// </summary>
		private sealed class NodeIdPredicate : java.util.function.Predicate
		{
			private readonly string id;

			internal NodeIdPredicate(string id)
			{
				this.id = id;
			}

			public bool test(object node)
			{
				return HasId(id, (INode)node);
			}

			public java.util.function.Predicate @and(java.util.function.Predicate other)
			{
				return java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			public java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public java.util.function.Predicate @or(java.util.function.Predicate other)
			{
				return java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Runs only when a matching node was found, and adds one warning for each violation in the
		/// entry's list.
		/// </summary>
		private sealed class NodeViolationConsumer : java.util.function.Consumer
		{
			private readonly java.util.List violations;

			private readonly java.util.Set warnings;

			internal NodeViolationConsumer(java.util.List violations, java.util.Set warnings)
			{
				this.violations = violations;
				this.warnings = warnings;
			}

			public void accept(object node)
			{
				AddNodeViolations(violations, warnings, (INode)node);
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer after)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Binds one node so that each violation it receives becomes a warning for that node.
		/// </summary>
		private sealed class ViolationConsumer : java.util.function.Consumer
		{
			private readonly java.util.Set warnings;

			private readonly INode node;

			internal ViolationConsumer(java.util.Set warnings, INode node)
			{
				this.warnings = warnings;
				this.node = node;
			}

			public void accept(object violation)
			{
				AddWarning(warnings, node, (IViolation)violation);
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer after)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}
		}
	}
}
