/*
 * Holds an ordered list of routes together with a set of per-entity controllers, and offers
 * lookup, aggregation, copying and text reports over them. Routes live in an ArrayList beside a
 * separate counter that the add and remove methods keep in step, and getRouteCount reads that
 * counter rather than the list size. The copy methods start from a shallow Object.clone. They then
 * replace the relationship, invoked-operator and multi-working-hours controllers and attach a new
 * route list, sharing or copying each route depending on the method. The report methods first
 * rebuild the joined detail controller from per-route figures, so they change state before
 * printing. Most stream queries go through small nested Predicate, Function and Consumer classes
 * that forward to static helpers.
 */
namespace com.draravan.jopt.member.bucket.entity
{
	[global::IKVM.Attributes.Implements(new string[]
	{
		"com.draravan.jopt.member.bucket.entity.IEntity"
	})]
	[global::System.Serializable]
	[global::IKVM.Attributes.SourceFile(null)]
	public class Entity : global::java.lang.Object, global::com.draravan.jopt.member.bucket.entity.IEntity, global::java.io.Serializable.__Interface, global::java.lang.Cloneable.__Interface, global::System.Runtime.Serialization.ISerializable
	{
		// Java serialization version identifier; changing it makes entities serialized with the
		// current value unreadable by this class.
		private const long serialVersionUID = 1680356303506956214L;

		// Entity-level cost and violation data; the report methods read the job violation count,
		// the summary and the violation list from here. A shallow clone shares this instance with
		// the copy, because no copy method replaces it.
		private global::com.draravan.jopt.member.bucket.entity.controller.costandviolation.IEntityCostAndViolationController entityCostAndViolationController;

		// Ordered routes of this entity. Position matters: addRoute(int, ...) renumbers the route
		// ids behind the insertion point, and the exchange methods keep a replaced route at its
		// index.
		private global::java.util.List routes;

		// Initial capacity (200) for the list built in the constructor and in copy and
		// partialCopyExchangeExistingRoute; it limits nothing, because the ArrayList still grows
		// past it.
		private int initialExpectedNumberOfRoutes;

		// Counter returned by getRouteCount. Only the add and remove methods change it; setRoutes,
		// the exchange methods and edits made through getRouteIterator leave it as it was.
		private int currentNumberOfRoutes;

		// Joined totals (distance, idle, productive and transit time, termination transit time and
		// distance) plus the unassigned-node manager. Each run of
		// updateJointEntityBaseValueWithOwnRoutes swaps in a new instance.
		private global::com.draravan.jopt.member.bucket.entity.controller.detail.IJoinedEntityDetailController joinedEntityDetailController;

		// Set and read only through its setter and getter in this class; clones share the same
		// arranger.
		private global::com.draravan.jopt.framework.firstentitycreation.IEntityArranger entityArranger;

		// Written only by setJoinedCost in this class and printed in both reports.
		private double joinedCost;

		// Entity-level assessment flag; starts true, and every copy method sets it to true again
		// on the new entity.
		private bool unassessed;

		// copy() gives the clone a full copy of this controller, while the two partial copy
		// methods call partialCopy() on it instead.
		private global::com.draravan.jopt.member.bucket.entity.controller.relationship.IRelationshipController myRelationShipController;

		private global::com.draravan.jopt.member.bucket.entity.controller.multiroute.IMultiWorkingHoursConstraintController multiWorkingHoursConstraintController;

		// Invoked-operator controller. Its getter and setter both replace null with a new
		// instance, so callers reading through the getter never receive null.
		private global::com.draravan.jopt.member.bucket.entity.controller.invokedoperator.IEntityInvokedOperatorController opc;

		// Milliseconds since the epoch, set at construction, on each copy and in
		// exchangeExistingRoutesWithClones; read back only through getBuildTimeStamp.
		private long buildTimestamp;

		// Marks each route it receives for reassessment and sets that route's detail-request flag
		// from the captured value; used by setIsRequestAllRoutesElementDetails.
		private sealed class RouteDetailsRequestConsumer : global::java.util.function.Consumer
		{
			private readonly bool requestDetails;

			internal RouteDetailsRequestConsumer(bool requestDetails)
			{
				this.requestDetails = requestDetails;
			}

			public void accept(object object0)
			{
				global::com.draravan.jopt.member.bucket.entity.Entity.requestRouteElementDetails(this.requestDetails, (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)object0);
			}

			/// <summary>
			/// The composition methods forward to the interface's shared default implementations,
			/// so andThen behaves as the standard Consumer default does.
			/// </summary>
			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer after)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		// Maps each route to its optimizable element count for the summing stream in
		// getTotalRoutesOptimizableElementsCount.
		private sealed class OptimizableElementCounter : global::java.util.function.ToIntFunction
		{
			internal OptimizableElementCounter()
			{
			}

			public int applyAsInt(object object0)
			{
				return ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)object0).getRouteOptimizableElementCount();
			}
		}

		// Replaces each route it receives in the owning entity's list with a copy. It yields null
		// when the route is not in that list, and NonNullRoutePredicate then drops those nulls.
		private sealed class RouteCloneMapper : global::java.util.function.Function
		{
			private readonly global::com.draravan.jopt.member.bucket.entity.Entity entity;

			internal RouteCloneMapper(global::com.draravan.jopt.member.bucket.entity.Entity entity)
			{
				this.entity = entity;
			}

			public object apply(object object0)
			{
				return this.entity.exchangeExistingRouteWithClone((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)object0);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		// Drops the null results that RouteCloneMapper produces for routes not found in the
		// entity.
		private sealed class NonNullRoutePredicate : global::java.util.function.Predicate
		{
			internal NonNullRoutePredicate()
			{
			}

			public bool test(object object0)
			{
				return global::java.util.Objects.nonNull((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)object0);
			}

			public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
			}

			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
			}
		}

		// Despite the name, test returns true for routes whose isUnassessed() is false, so only
		// assessed routes reach JointValueUpdateConsumer.
		private sealed class UnassessedRoutePredicate : global::java.util.function.Predicate
		{
			internal UnassessedRoutePredicate()
			{
			}

			public bool test(object object0)
			{
				return global::com.draravan.jopt.member.bucket.entity.Entity.isAssessedRoute((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)object0);
			}

			public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
			}

			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
			}
		}

		// Adds one route's detail figures into whatever joined detail controller the entity holds
		// at the time of the call.
		private sealed class JointValueUpdateConsumer : global::java.util.function.Consumer
		{
			private readonly global::com.draravan.jopt.member.bucket.entity.Entity entity;

			internal JointValueUpdateConsumer(global::com.draravan.jopt.member.bucket.entity.Entity entity)
			{
				this.entity = entity;
			}

			public void accept(object object0)
			{
				this.entity.updateJointEntityBaseValueWithRoute((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)object0);
			}

			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer after)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		// Matches an element whose id equals the captured id exactly, case-sensitive.
		private sealed class ElementIdPredicate : global::java.util.function.Predicate
		{
			private readonly string elementId;

			internal ElementIdPredicate(string elementId)
			{
				this.elementId = elementId;
			}

			public bool test(object object0)
			{
				return global::com.draravan.jopt.member.bucket.entity.Entity.hasElementId(this.elementId, (global::com.draravan.jopt.member.unit.IOptimizationElement)object0);
			}

			public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
			}

			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
			}
		}

		// Matches routes whose current visiting resource is the same object as the captured one;
		// an equal but distinct resource object does not match.
		private sealed class ResourceRoutePredicate : global::java.util.function.Predicate
		{
			private readonly global::com.draravan.jopt.member.unit.resource.IResource resource;

			internal ResourceRoutePredicate(global::com.draravan.jopt.member.unit.resource.IResource resource)
			{
				this.resource = resource;
			}

			public bool test(object object0)
			{
				return global::com.draravan.jopt.member.bucket.entity.Entity.isVisitedByResource(this.resource, (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)object0);
			}

			public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
			}

			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
			}
		}

		// Selects routes whose start or termination has been overridden.
		private sealed class AnchoredRoutePredicate : global::java.util.function.Predicate
		{
			internal AnchoredRoutePredicate()
			{
			}

			public bool test(object object0)
			{
				return global::com.draravan.jopt.member.bucket.entity.Entity.isAnchoredRoute((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)object0);
			}

			public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
			}

			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
			}
		}

		// Matches routes that hold the captured node in any of their element lists or as their
		// start or termination.
		private sealed class NodeRoutePredicate : global::java.util.function.Predicate
		{
			private readonly global::com.draravan.jopt.member.unit.node.INode node;

			internal NodeRoutePredicate(global::com.draravan.jopt.member.unit.node.INode node)
			{
				this.node = node;
			}

			public bool test(object object0)
			{
				return global::com.draravan.jopt.member.bucket.entity.Entity.containsNode(this.node, (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)object0);
			}

			public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
			}

			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
			}
		}

		// Appends the lowercased id of each route's visiting resource, which feeds the
		// case-insensitive comparison in hasResource.
		private sealed class ResourceIdCollector : global::java.util.function.Consumer
		{
			private readonly global::java.util.List ids;

			internal ResourceIdCollector(global::java.util.List ids)
			{
				this.ids = ids;
			}

			public void accept(object object0)
			{
				global::com.draravan.jopt.member.bucket.entity.Entity.collectResourceId(this.ids, (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)object0);
			}

			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer after)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		// Appends every lowercased node id of a route (start, termination, all element lists and
		// pillars), which feeds hasNode(string).
		private sealed class RouteIdCollector : global::java.util.function.Consumer
		{
			private readonly global::java.util.List ids;

			internal RouteIdCollector(global::java.util.List ids)
			{
				this.ids = ids;
			}

			public void accept(object object0)
			{
				global::com.draravan.jopt.member.bucket.entity.Entity.collectNodeIds(this.ids, (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)object0);
			}

			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer after)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		// Delegates to route.hasNode with the captured id and case flag; used by
		// getRoutesContainingElementId(string, bool).
		private sealed class NodeIdRoutePredicate : global::java.util.function.Predicate
		{
			private readonly string nodeId;

			private readonly bool isIgnoreCase;

			internal NodeIdRoutePredicate(string nodeId, bool isIgnoreCase)
			{
				this.nodeId = nodeId;
				this.isIgnoreCase = isIgnoreCase;
			}

			public bool test(object object0)
			{
				return global::com.draravan.jopt.member.bucket.entity.Entity.routeHasNode(this.nodeId, this.isIgnoreCase, (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)object0);
			}

			public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
			}

			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
			}
		}

		// Matches routes whose visiting resource id equals the captured id exactly,
		// case-sensitive.
		private sealed class ResourceIdPredicate : global::java.util.function.Predicate
		{
			private readonly string resourceId;

			internal ResourceIdPredicate(string resourceId)
			{
				this.resourceId = resourceId;
			}

			public bool test(object object0)
			{
				return global::com.draravan.jopt.member.bucket.entity.Entity.hasResourceId(this.resourceId, (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)object0);
			}

			public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
			}

			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
			}
		}

		// Runs the same route.hasNode test as NodeIdRoutePredicate; it serves as the second filter
		// in the three-argument getRoutesContainingElementId.
		private sealed class NodeFilterRoutePredicate : global::java.util.function.Predicate
		{
			private readonly string nodeId;

			private readonly bool isIgnoreCase;

			internal NodeFilterRoutePredicate(string nodeId, bool isIgnoreCase)
			{
				this.nodeId = nodeId;
				this.isIgnoreCase = isIgnoreCase;
			}

			public bool test(object object0)
			{
				return global::com.draravan.jopt.member.bucket.entity.Entity.hasNodeInRoute(this.nodeId, this.isIgnoreCase, (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)object0);
			}

			public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
			}

			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
			}
		}

		// Looks the element up inside a single route, giving an Optional that is empty when that
		// route lacks it.
		private sealed class ElementLookupFunction : global::java.util.function.Function
		{
			private readonly string elementId;

			private readonly bool isIgnoreCase;

			internal ElementLookupFunction(string elementId, bool isIgnoreCase)
			{
				this.elementId = elementId;
				this.isIgnoreCase = isIgnoreCase;
			}

			public object apply(object object0)
			{
				return global::com.draravan.jopt.member.bucket.entity.Entity.getRouteElement(this.elementId, this.isIgnoreCase, (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)object0);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		// Keeps only the per-route lookups that found the element, so the mapping step that
		// follows never sees an empty Optional.
		private sealed class OptionalPresentPredicate : global::java.util.function.Predicate
		{
			internal OptionalPresentPredicate()
			{
			}

			public bool test(object object0)
			{
				return ((global::java.util.Optional)object0).isPresent();
			}

			public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
			}

			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
			}
		}

		// Unwraps a present Optional into its element. It relies on OptionalPresentPredicate
		// running first, because get() throws on an empty Optional.
		private sealed class OptionalValueMapper : global::java.util.function.Function
		{
			internal OptionalValueMapper()
			{
			}

			public object apply(object object0)
			{
				return (global::com.draravan.jopt.member.unit.IOptimizationElement)((global::java.util.Optional)object0).get();
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		// This collector and the three below all append the lowercased id of the element they
		// receive; they differ only in the element type they accept.
		private sealed class NoneOptimizableIdCollector : global::java.util.function.Consumer
		{
			private readonly global::java.util.List ids;

			internal NoneOptimizableIdCollector(global::java.util.List ids)
			{
				this.ids = ids;
			}

			public void accept(object object0)
			{
				global::com.draravan.jopt.member.bucket.entity.Entity.addNoneOptimizableId(this.ids, (global::com.draravan.jopt.member.unit.IOptimizationElement)object0);
			}

			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer after)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		private sealed class OptimizableIdCollector : global::java.util.function.Consumer
		{
			private readonly global::java.util.List ids;

			internal OptimizableIdCollector(global::java.util.List ids)
			{
				this.ids = ids;
			}

			public void accept(object object0)
			{
				global::com.draravan.jopt.member.bucket.entity.Entity.addOptimizableId(this.ids, (global::com.draravan.jopt.member.unit.IOptimizationElement)object0);
			}

			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer after)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		private sealed class OptionalOptimizableIdCollector : global::java.util.function.Consumer
		{
			private readonly global::java.util.List ids;

			internal OptionalOptimizableIdCollector(global::java.util.List ids)
			{
				this.ids = ids;
			}

			public void accept(object object0)
			{
				global::com.draravan.jopt.member.bucket.entity.Entity.addOptionalOptimizableId(this.ids, (global::com.draravan.jopt.member.unit.IOptimizationElement)object0);
			}

			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer after)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		private sealed class PillarIdCollector : global::java.util.function.Consumer
		{
			private readonly global::java.util.List ids;

			internal PillarIdCollector(global::java.util.List ids)
			{
				this.ids = ids;
			}

			public void accept(object object0)
			{
				global::com.draravan.jopt.member.bucket.entity.Entity.addPillarId(this.ids, (global::com.draravan.jopt.member.unit.node.IPillarNode)object0);
			}

			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer after)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		// A route counts as anchored when either end is overridden; one overridden end is enough.
		private static bool isAnchoredRoute(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			return route.hasOverriddenRouteStart() || route.hasOverriddenRouteTermination();
		}

		private static global::java.util.Optional getRouteElement(string elementId, bool isIgnoreCase, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			return route.getElement(elementId, isIgnoreCase);
		}

		private static bool hasElementId(string elementId, global::com.draravan.jopt.member.unit.IOptimizationElement element)
		{
			return global::java.lang.String.instancehelper_equals(element.getId(), elementId);
		}

		// The four element lists are checked with contains, so their equals rules apply, while
		// start and termination are compared by reference. The checks stop at the first hit, in
		// the order written.
		private static bool containsNode(global::com.draravan.jopt.member.unit.node.INode node, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			return route.getRouteNoneOptimizableElements().contains(node) || route.getRouteOptimizableElements().contains(node) || route.getRoutePillars().contains(node) || route.getRouteOptionalOptimizableElements().contains(node) || (object)route.getRouteStart() == (object)node || (object)route.getRouteTermination() == (object)node;
		}

		private static bool isVisitedByResource(global::com.draravan.jopt.member.unit.resource.IResource resource, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			// Reference comparison, so only the identical resource object counts as visiting.
			return (object)route.getCurrentVisitingResource() == (object)resource;
		}

		private static bool routeHasNode(string nodeId, bool isIgnoreCase, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			// Same call as hasNodeInRoute; each helper serves a different predicate class.
			return route.hasNode(nodeId, isIgnoreCase);
		}

		private static bool hasResourceId(string resourceId, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			// Exact, case-sensitive comparison. Each route needs a visiting resource, because its
			// id is read directly.
			return global::java.lang.String.instancehelper_equals(route.getCurrentVisitingResource().getId(), resourceId);
		}

		private static bool hasNodeInRoute(string nodeId, bool isIgnoreCase, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			return route.hasNode(nodeId, isIgnoreCase);
		}

		// Ids are lowercased so hasNode(string) can compare them with a lowercased query. Every
		// route needs a start and a termination, because their ids are read without a null check.
		private static void collectNodeIds(global::java.util.List ids, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			ids.add(global::java.lang.String.instancehelper_toLowerCase(route.getRouteStart().getId()));
			ids.add(global::java.lang.String.instancehelper_toLowerCase(route.getRouteTermination().getId()));
			route.getRouteNoneOptimizableElements().forEach(new global::com.draravan.jopt.member.bucket.entity.Entity.NoneOptimizableIdCollector(ids));
			route.getRouteOptimizableElements().forEach(new global::com.draravan.jopt.member.bucket.entity.Entity.OptimizableIdCollector(ids));
			route.getRouteOptionalOptimizableElements().forEach(new global::com.draravan.jopt.member.bucket.entity.Entity.OptionalOptimizableIdCollector(ids));
			route.getRoutePillars().forEach(new global::com.draravan.jopt.member.bucket.entity.Entity.PillarIdCollector(ids));
		}

		private static void collectResourceId(global::java.util.List ids, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			ids.add(global::java.lang.String.instancehelper_toLowerCase(route.getCurrentVisitingResource().getId()));
		}

		private static void addPillarId(global::java.util.List ids, global::com.draravan.jopt.member.unit.node.IPillarNode pillar)
		{
			ids.add(global::java.lang.String.instancehelper_toLowerCase(pillar.getId()));
		}

		private static void addNoneOptimizableId(global::java.util.List ids, global::com.draravan.jopt.member.unit.IOptimizationElement element)
		{
			ids.add(global::java.lang.String.instancehelper_toLowerCase(element.getId()));
		}

		private static void addOptimizableId(global::java.util.List ids, global::com.draravan.jopt.member.unit.IOptimizationElement element)
		{
			ids.add(global::java.lang.String.instancehelper_toLowerCase(element.getId()));
		}

		private static void addOptionalOptimizableId(global::java.util.List ids, global::com.draravan.jopt.member.unit.IOptimizationElement element)
		{
			ids.add(global::java.lang.String.instancehelper_toLowerCase(element.getId()));
		}

		// The route is first marked unassessed, and then its detail-request flag is set from the
		// captured value.
		private static void requestRouteElementDetails(bool requestDetails, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			route.setIsUnassessed(true);
			route.setRequestElementDetails(requestDetails);
		}

		// Returns true for assessed routes; UnassessedRoutePredicate passes this result straight
		// through.
		private static bool isAssessedRoute(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			return !route.isUnassessed();
		}

		// Sets defaults in a fixed order: counters and flags first, then the timestamp, then the
		// 200-slot route list (the capacity field must be set before the list is built), then a
		// new instance of each controller. The buildTimestamp of 0 is overwritten at once by
		// updateBuildTimeStamp.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Entity()
		{
			this.initialExpectedNumberOfRoutes = 200;
			this.currentNumberOfRoutes = 0;
			this.joinedCost = 0.0;
			this.unassessed = true;
			this.buildTimestamp = 0L;
			this.updateBuildTimeStamp();
			this.routes = new global::java.util.ArrayList(this.initialExpectedNumberOfRoutes);
			this.setJoinedDetailController(new global::com.draravan.jopt.member.bucket.entity.controller.detail.JoinedEntityDetailController());
			this.setEntityCostAndViolationController(new global::com.draravan.jopt.member.bucket.entity.controller.costandviolation.EntityCostAndViolationController());
			this.setRelationShipController(new global::com.draravan.jopt.member.bucket.entity.controller.relationship.RelationshipController());
			this.setEntityInvokedOperatorController(new global::com.draravan.jopt.member.bucket.entity.controller.invokedoperator.EntityInvokedOperatorController());
			this.setMultiWorkingHoursConstraintController(new global::com.draravan.jopt.member.bucket.entity.controller.multiroute.MultiWorkingHoursConstraintController());
		}

		// Appends the route and raises the counter. A null route throws IllegalArgumentException
		// before any state changes, so the counter and the list stay in step; route ids are left
		// as they are.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void addRoute(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler)
		{
			if (iler == null)
			{
				string str = "Route to be added is null";
				throw new global::java.lang.IllegalArgumentException(str);
			}
			this.currentNumberOfRoutes++;
			this.routes.add(iler);
		}

		// Gathers the elements of all routes into a LinkedHashSet, so each element appears once,
		// in first-seen order. Example: routes holding [a, b] and [b, c] give [a, b, c]. Each call
		// returns a new list.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::java.util.List getAllEntityElements()
		{
			global::java.util.LinkedHashSet linkedHashSet = new global::java.util.LinkedHashSet();
			global::java.util.Iterator enumerator = this.getRoutes().iterator();
			while (enumerator.hasNext())
			{
				global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route = (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)enumerator.next();
				linkedHashSet.addAll(route.getAllElements());
			}
			return new global::java.util.ArrayList(linkedHashSet);
		}

		// Asks each route for the element, keeps the present results and returns one through
		// findAny. When several routes hold the element, which one comes back is left to the
		// stream; the result is empty when no route holds it.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::java.util.Optional getElement(string str, bool isIgnoreCases)
		{
			return ((global::java.util.Collection)this.getRoutes()).stream().map(new global::com.draravan.jopt.member.bucket.entity.Entity.ElementLookupFunction(str, isIgnoreCases)).filter(new global::com.draravan.jopt.member.bucket.entity.Entity.OptionalPresentPredicate()).map(new global::com.draravan.jopt.member.bucket.entity.Entity.OptionalValueMapper()).findAny();
		}

		// Case-sensitive form of the lookup above.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::java.util.Optional getElement(string str)
		{
			return this.getElement(str, false);
		}

		public virtual global::com.draravan.jopt.member.bucket.entity.controller.costandviolation.IEntityCostAndViolationController getEntityCostAndViolationController()
		{
			return this.entityCostAndViolationController;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::com.draravan.jopt.member.bucket.entity.controller.invokedoperator.IEntityInvokedOperatorController getEntityInvokedOperatorController()
		{
			// Lazily creates the controller, so the getter never returns null even if the field
			// was never set.
			if (this.opc == null)
			{
				this.opc = new global::com.draravan.jopt.member.bucket.entity.controller.invokedoperator.EntityInvokedOperatorController();
			}
			return this.opc;
		}

		// Returns the first route in list order that contains the node as NodeRoutePredicate
		// defines it, or an empty Optional.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::java.util.Optional getFirstMatchingRoute(global::com.draravan.jopt.member.unit.node.INode @in)
		{
			return ((global::java.util.Collection)this.getRoutes()).stream().filter(new global::com.draravan.jopt.member.bucket.entity.Entity.NodeRoutePredicate(@in)).findFirst();
		}

		public virtual double getJoinedCost()
		{
			return this.joinedCost;
		}

		public virtual global::com.draravan.jopt.member.bucket.entity.controller.detail.IJoinedEntityDetailController getJoinedDetailController()
		{
			return this.joinedEntityDetailController;
		}

		public virtual global::com.draravan.jopt.member.bucket.entity.controller.multiroute.IMultiWorkingHoursConstraintController getMultiWorkingHoursConstraintController()
		{
			return this.multiWorkingHoursConstraintController;
		}

		public virtual global::com.draravan.jopt.member.bucket.entity.controller.relationship.IRelationshipController getRelationshipController()
		{
			return this.myRelationShipController;
		}

		// Returns the tracked counter, not routes.size(); see the currentNumberOfRoutes field for
		// which methods keep the two equal.
		public virtual int getRouteCount()
		{
			return this.currentNumberOfRoutes;
		}

		// Synchronized on this, the same monitor that the exchange methods lock. It returns the
		// live list, so a caller's later reads and writes happen outside that lock.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public virtual global::java.util.List getRoutes()
		{
			return this.routes;
		}

		// Sums the per-route counts, so an element on two routes is counted twice. Example: routes
		// with 3 and 2 optimizable elements give 5, and an empty route list gives 0.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int getTotalRoutesOptimizableElementsCount()
		{
			return ((global::java.util.Collection)this.getRoutes()).stream().mapToInt(new global::com.draravan.jopt.member.bucket.entity.Entity.OptimizableElementCounter()).sum();
		}

		// Replaces iler1 with iler2 at the same index while holding the entity lock. Returns false
		// without changes when either argument is null or iler1 is not found; indexOf uses equals.
		// The counter stays the same because the list length does.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool exchangeExistingRouteWithExistingRoute(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler1, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler2)
		{
			if (iler1 == null || iler2 == null)
			{
				return false;
			}
			lock (this)
			{
				int num = this.getRoutes().indexOf(iler1);
				if (num < 0)
				{
					return false;
				}
				// Removing and then inserting at the same index leaves every other route at its
				// position.
				this.getRoutes().remove(num);
				this.getRoutes().add(num, iler2);
				return true;
			}
		}

		// Despite the parameter name, filters routes by the exact, case-sensitive id of their
		// visiting resource, then merges their elements without duplicates, in first-seen order.
		// Every route needs a visiting resource.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::java.util.List getAllRoutesElements(string routeIdStr)
		{
			global::java.util.LinkedHashSet linkedHashSet = new global::java.util.LinkedHashSet();
			global::java.util.Iterator enumerator = this.getRoutes().iterator();
			while (enumerator.hasNext())
			{
				global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route = (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)enumerator.next();
				if (global::java.lang.String.instancehelper_equals(route.getCurrentVisitingResource().getId(), routeIdStr))
				{
					linkedHashSet.addAll(route.getAllElements());
				}
			}
			return new global::java.util.ArrayList(linkedHashSet);
		}

		// For each given route still in this entity, swaps it for a new copy at the same index and
		// returns the copies in input order, skipping routes not found. Null or empty input
		// returns a new empty list and leaves the timestamp alone.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::java.util.List exchangeExistingRoutesWithClones(global::java.util.List clonableROuteList)
		{
			if (clonableROuteList == null)
			{
				return new global::java.util.ArrayList();
			}
			if (clonableROuteList.isEmpty())
			{
				return new global::java.util.ArrayList();
			}
			// The outer lock holds the monitor for the whole stream;
			// exchangeExistingRouteWithClone locks this again, which the re-entrant monitor
			// allows.
			lock (this)
			{
				this.updateBuildTimeStamp();
				return (global::java.util.List)((global::java.util.Collection)clonableROuteList).stream().map(new global::com.draravan.jopt.member.bucket.entity.Entity.RouteCloneMapper(this)).filter(new global::com.draravan.jopt.member.bucket.entity.Entity.NonNullRoutePredicate()).collect(global::java.util.stream.Collectors.toList());
			}
		}

		// Builds a copy whose route list holds new copies of the routes in modifiedRoutes and the
		// very same objects for all the others, so unmodified routes are shared by both entities.
		// modifiedRoutes must not be null, because contains is called on it for every route.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::com.draravan.jopt.member.bucket.entity.IEntity partialCopy(global::java.util.List modifiedRoutes)
		{
			global::com.draravan.jopt.member.bucket.entity.IEntity newEntity = null;
			try
			{
				// Object.clone copies fields shallowly: counters, cost, the cost/violation and
				// joined detail controllers and the arranger stay shared unless replaced below.
				newEntity = (global::com.draravan.jopt.member.bucket.entity.IEntity)base.clone();
				((global::com.draravan.jopt.member.bucket.entity.Entity)newEntity).updateBuildTimeStamp();
				// Sized to the route counter. The list is new, so later adds or removes on either
				// entity's list do not reach the other.
				global::java.util.ArrayList arrayList = new global::java.util.ArrayList(this.getRouteCount());
				// The relationship controller gets only a partial copy here, unlike copy(), which
				// makes a full one.
				newEntity.setRelationShipController(this.getRelationshipController().partialCopy());
				newEntity.setEntityInvokedOperatorController(this.getEntityInvokedOperatorController().copy());
				newEntity.setMultiWorkingHoursConstraintController(this.getMultiWorkingHoursConstraintController().copy());
				global::java.util.Iterator enumerator = this.getRoutes().iterator();
				while (enumerator.hasNext())
				{
					global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route = (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)enumerator.next();
					global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute item;
					// Membership is decided by the equals of modifiedRoutes' elements.
					if (modifiedRoutes.contains(route))
					{
						item = route.copy();
					}
					else
					{
						item = route;
					}
					arrayList.add(item);
				}
				// Attaching the new list detaches the copy from the source's list, and the
				// unassessed flag marks the copy for a new assessment.
				newEntity.setRoutes(arrayList);
				newEntity.setIsUnassessed(true);
			}
			catch (global::java.lang.CloneNotSupportedException ex)
			{
				// If cloning fails, the error is logged with the exception's cause and null is
				// returned, because newEntity is assigned only by a successful clone.
				global::org.apache.logging.log4j.LogManager.getLogger(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.bucket.entity.Entity>.Value).error("Route was not copied succesfully!", ex.getCause());
			}
			return newEntity;
		}

		// Produces a copy in which the route identical to iler1 is replaced by iler2 at the same
		// position, while the source entity keeps iler1. All other routes are shared with the
		// source, not copied. If iler1 is absent, the copy holds exactly the source's routes.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::com.draravan.jopt.member.bucket.entity.IEntity partialCopyExchangeExistingRoute(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler1, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler2)
		{
			global::com.draravan.jopt.member.bucket.entity.IEntity cpyEntity = null;
			try
			{
				cpyEntity = (global::com.draravan.jopt.member.bucket.entity.IEntity)base.clone();
				((global::com.draravan.jopt.member.bucket.entity.Entity)cpyEntity).updateBuildTimeStamp();
				global::java.util.ArrayList arrayList = new global::java.util.ArrayList(this.initialExpectedNumberOfRoutes);
				cpyEntity.setRelationShipController(this.getRelationshipController().partialCopy());
				cpyEntity.setEntityInvokedOperatorController(this.getEntityInvokedOperatorController().copy());
				cpyEntity.setMultiWorkingHoursConstraintController(this.getMultiWorkingHoursConstraintController().copy());
				global::java.util.Iterator enumerator = this.getRoutes().iterator();
				while (enumerator.hasNext())
				{
					global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route = (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)enumerator.next();
					global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute item;
					// Reference comparison, unlike the equals-based indexOf in
					// exchangeExistingRouteWithExistingRoute.
					if ((object)route == (object)iler1)
					{
						item = iler2;
					}
					else
					{
						item = route;
					}
					arrayList.add(item);
				}
				cpyEntity.setRoutes(arrayList);
				cpyEntity.setIsUnassessed(true);
			}
			catch (global::java.lang.CloneNotSupportedException ex)
			{
				global::org.apache.logging.log4j.LogManager.getLogger(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.bucket.entity.Entity>.Value).error("Route was not copied succesfully!", ex.getCause());
			}
			return cpyEntity;
		}

		// Full copy: every route is replaced by route.copy(), and the relationship,
		// multi-working-hours and invoked-operator controllers are copied. The cost/violation
		// controller, the joined detail controller and the arranger still come from the shallow
		// clone, so they stay shared.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::com.draravan.jopt.member.bucket.entity.IEntity copy()
		{
			global::com.draravan.jopt.member.bucket.entity.IEntity newEntity = null;
			try
			{
				newEntity = (global::com.draravan.jopt.member.bucket.entity.IEntity)base.clone();
				((global::com.draravan.jopt.member.bucket.entity.Entity)newEntity).updateBuildTimeStamp();
				global::java.util.ArrayList arrayList = new global::java.util.ArrayList(this.initialExpectedNumberOfRoutes);
				newEntity.setRelationShipController(this.getRelationshipController().copy());
				newEntity.setMultiWorkingHoursConstraintController(this.getMultiWorkingHoursConstraintController().copy());
				newEntity.setEntityInvokedOperatorController(this.getEntityInvokedOperatorController().copy());
				global::java.util.Iterator enumerator = this.getRoutes().iterator();
				while (enumerator.hasNext())
				{
					global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route = (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)enumerator.next();
					// Each route is copied, so later changes to routes in either entity do not
					// reach the other.
					global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute item = route.copy();
					arrayList.add(item);
				}
				newEntity.setRoutes(arrayList);
				newEntity.setIsUnassessed(true);
			}
			catch (global::java.lang.CloneNotSupportedException ex)
			{
				// On a failed clone the error is logged and null is returned.
				global::org.apache.logging.log4j.LogManager.getLogger(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.bucket.entity.Entity>.Value).error("Entity was not copied succesfully!", ex.getCause());
			}
			return newEntity;
		}

		// New list of the routes with an overridden start or termination, in list order.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::java.util.List getAnchoredRoutes()
		{
			return (global::java.util.List)((global::java.util.Collection)this.getRoutes()).stream().filter(new global::com.draravan.jopt.member.bucket.entity.Entity.AnchoredRoutePredicate()).collect(global::java.util.stream.Collectors.toList());
		}

		// Swaps a route for its copy at the same index while holding the entity lock and returns
		// the copy. Returns null when the argument is null or not in the list; the copy is made
		// only after the route is found, so a miss creates nothing.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute exchangeExistingRouteWithClone(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler)
		{
			if (iler == null)
			{
				return null;
			}
			lock (this)
			{
				int num = this.getRoutes().indexOf(iler);
				if (num < 0)
				{
					return null;
				}
				global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute copy = iler.copy();
				this.getRoutes().remove(num);
				this.getRoutes().add(num, copy);
				return copy;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string toString()
		{
			// The default text always includes the non-scheduled route summary.
			return this.toString(true);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void updateBuildTimeStamp()
		{
			// Wall-clock milliseconds, so two copies made within the same millisecond get equal
			// stamps.
			this.buildTimestamp = global::java.lang.System.currentTimeMillis();
		}

		// Rebuilds the joined totals first, so calling it replaces the joined detail controller as
		// a side effect. It then builds a results block and a routes block. Scheduled routes are
		// printed through their own text; unscheduled ones are collected and, when
		// printRouteSummary is true, listed with status, id, resource and duty hours. The output
		// is the results block followed by the routes block.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual string toString(bool printRouteSummary)
		{
			this.updateJointEntityBaseValueWithOwnRoutes();
			global::java.lang.StringBuilder stringBuilder = new global::java.lang.StringBuilder();
			global::java.lang.StringBuilder stringBuilder2 = new global::java.lang.StringBuilder();
			// Total time in milliseconds is transit plus idle plus productive time.
			long num = this.getJoinedDetailController().getCurTransitTime() + this.getJoinedDetailController().getCurIdleTime() + this.getJoinedDetailController().getCurProductiveTime();
			double num2 = 0.0;
			// Utilization stays 0 when the total is 0, so no division by zero occurs. Example: 3 h
			// productive out of 4 h total gives 0.75, printed as 75.
			if (num > 0L)
			{
				num2 = (double)this.getJoinedDetailController().getCurProductiveTime() / (double)num;
			}
			// Starts from the tracked counter and subtracts one per unscheduled route, giving the
			// scheduled count. Example: a counter of 5 with 2 unscheduled routes prints 3.
			int num3 = this.getRouteCount();
			stringBuilder2.append("\n\n-----------------------------------------------------------");
			stringBuilder2.append("\n--------------------- ROUTES ------------------------------");
			stringBuilder2.append("\n-----------------------------------------------------------\n");
			global::java.util.ArrayList arrayList = new global::java.util.ArrayList();
			global::java.util.Iterator enumerator = this.getRoutes().iterator();
			while (enumerator.hasNext())
			{
				global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute ieriteropt = (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)enumerator.next();
				if (ieriteropt.isScheduled())
				{
					stringBuilder2.append((object)ieriteropt);
				}
				else
				{
					num3--;
					arrayList.add(ieriteropt);
				}
			}
			global::java.lang.StringBuilder stringBuilder3 = new global::java.lang.StringBuilder();
			stringBuilder3.append("\n-----------------------------------------------------------");
			stringBuilder3.append("\n--------------------- RESULTS -----------------------------");
			stringBuilder3.append("\n-----------------------------------------------------------");
			stringBuilder3.append("\n Number of Route         : " + global::java.lang.String.valueOf(this.getRouteCount()));
			stringBuilder3.append("\n Number of Route (sched.): " + global::java.lang.String.valueOf(num3));
			stringBuilder3.append("\n Total Route Elements    : " + global::java.lang.String.valueOf(this.getAllEntityElements().size()));
			stringBuilder3.append("\n Cost                    : " + global::java.lang.String.valueOf(this.getJoinedCost()));
			stringBuilder3.append("\n-----------------------------------------------------------");
			// Milliseconds become whole hours by integer division, truncating: 5,400,000 ms prints
			// 1.
			stringBuilder3.append("\n Total time        [h]   : " + global::java.lang.String.valueOf((int)(num / 1000L / 3600L)));
			stringBuilder3.append("\n Total idle time   [h]   : " + global::java.lang.String.valueOf((int)(this.getJoinedDetailController().getCurIdleTime() / 1000L / 3600L)));
			stringBuilder3.append("\n Total prod. time  [h]   : " + global::java.lang.String.valueOf((int)(this.getJoinedDetailController().getCurProductiveTime() / 1000L / 3600L)));
			stringBuilder3.append("\n Total tran. time  [h]   : " + global::java.lang.String.valueOf((int)(this.getJoinedDetailController().getCurTransitTime() / 1000L / 3600L)));
			// The double values are truncated toward zero when converted to int, so 74.9 % prints
			// 74; distances are divided by 1000 for the km column.
			stringBuilder3.append("\n Total utilization [%]   : " + global::java.lang.String.valueOf(global::IKVM.Runtime.ByteCodeHelper.d2i(num2 * 100.0)));
			stringBuilder3.append("\n Total distance    [km]  : " + global::java.lang.String.valueOf(global::IKVM.Runtime.ByteCodeHelper.d2i(this.getJoinedDetailController().getCurDistance() / 1000.0)));
			stringBuilder3.append("\n Termi. time       [h]   : " + global::java.lang.String.valueOf(global::IKVM.Runtime.ByteCodeHelper.d2i(this.getJoinedDetailController().getTerminationTransitTime() / 1000.0 / 3600.0)));
			stringBuilder3.append("\n Termi. distance   [km]  : " + global::java.lang.String.valueOf(global::IKVM.Runtime.ByteCodeHelper.d2i(this.getJoinedDetailController().getTerminationTransitDistance() / 1000.0)));
			// The violations section appears only when the job violation count is positive.
			if (this.getEntityCostAndViolationController().getNumJobConstraintViolations() > 0)
			{
				stringBuilder3.append("\n\n------------------------ ----------------------------------");
				stringBuilder3.append("\n--------------------- Job-Violations ----------------------");
				stringBuilder3.append("\n-----------------------------------------------------------\n");
				stringBuilder3.append((object)this.getEntityCostAndViolationController().getViolationSummary());
				global::java.util.Iterator enumerator2 = this.getEntityCostAndViolationController().getJobViolations().iterator();
				while (enumerator2.hasNext())
				{
					global::com.draravan.jopt.member.unit.violation.IViolation violation = (global::com.draravan.jopt.member.unit.violation.IViolation)enumerator2.next();
					stringBuilder3.append("\n\n" + global::java.lang.String.valueOf((object)violation));
				}
				stringBuilder3.append("\n-------------------------------------");
			}
			// Printed only when an unassigned-node manager exists and reports unassigned nodes.
			// Each unassigned element is cast to INode, so every one of them must be a node.
			if (this.getJoinedDetailController().getUnassignNodeManager() != null && this.getJoinedDetailController().getUnassignNodeManager().hasUnassignedNodes())
			{
				stringBuilder3.append("\n\n-----------------------------------------------------------");
				stringBuilder3.append("\n--------------------- Unassigned nodes --------------------");
				stringBuilder3.append("\n-----------------------------------------------------------\n");
				stringBuilder3.append("\nNumber of unassigned nodes: " + global::java.lang.String.valueOf(this.getJoinedDetailController().getUnassignNodeManager().getUnassignedNodesCount()) + "\n");
				global::java.util.Iterator enumerator3 = this.getJoinedDetailController().getUnassignNodeManager().getUnassignedNodes().iterator();
				while (enumerator3.hasNext())
				{
					global::com.draravan.jopt.member.unit.IOptimizationElement element = (global::com.draravan.jopt.member.unit.IOptimizationElement)enumerator3.next();
					stringBuilder3.append("\n" + global::java.lang.String.valueOf((object)element.getId()));
					if (((global::com.draravan.jopt.member.unit.node.INode)element).isUseJointVisitDuration())
					{
						stringBuilder3.append(" (jointVisitDuration active)");
					}
				}
				stringBuilder3.append("\n-------------------------------------");
			}
			// Unscheduled routes are listed only when requested and when at least one exists.
			if (!arrayList.isEmpty() && printRouteSummary)
			{
				stringBuilder2.append("\n\n--------------------------------------------------------");
				stringBuilder2.append("\n--------------------- Non-Scheduled Resources ------------");
				stringBuilder2.append("\n------------------------------------------ ----------------\n");
				global::java.util.Iterator enumerator4 = arrayList.iterator();
				while (enumerator4.hasNext())
				{
					global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route = (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)enumerator4.next();
					stringBuilder2.append("\n-----------------------------------------------------------");
					stringBuilder2.append("\nNon-Scheduled Route information");
					if (route.isFinalized())
					{
						stringBuilder2.append("\nRoute Status           : Finalized");
					}
					else
					{
						stringBuilder2.append("\nRoute Status           : Optimizable");
					}
					stringBuilder2.append("\nRouteId                : " + global::java.lang.String.valueOf(route.getRouteId()));
					stringBuilder2.append("\nResource               : " + global::java.lang.String.valueOf((object)route.getCurrentVisitingResource().getId()));
					stringBuilder2.append("\nDefined WorkingHours   : " + global::java.lang.String.valueOf((object)route.getRouteDutyHours()));
				}
			}
			stringBuilder.append(stringBuilder3.toString() + stringBuilder2.toString());
			// When more than 20 routes are scheduled, the results block is appended a second time
			// after the route listing, so the totals also appear at the end.
			if (num3 > 20)
			{
				stringBuilder.append(stringBuilder3.toString());
			}
			return stringBuilder.toString();
		}

		// Results-only version of toString. It likewise rebuilds the joined totals first, derives
		// the scheduled count by the same subtraction and prints the same totals, violations and
		// unassigned sections, but no route listing.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual string toOverviewResult()
		{
			this.updateJointEntityBaseValueWithOwnRoutes();
			global::java.lang.StringBuilder stringBuilder = new global::java.lang.StringBuilder();
			long num = this.getJoinedDetailController().getCurTransitTime() + this.getJoinedDetailController().getCurIdleTime() + this.getJoinedDetailController().getCurProductiveTime();
			double num2 = 0.0;
			if (num > 0L)
			{
				num2 = (double)this.getJoinedDetailController().getCurProductiveTime() / (double)num;
			}
			int num3 = this.getRouteCount();
			global::java.util.Iterator enumerator = this.getRoutes().iterator();
			while (enumerator.hasNext())
			{
				global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route = (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)enumerator.next();
				if (!route.isScheduled())
				{
					num3--;
				}
			}
			global::java.lang.StringBuilder stringBuilder3 = new global::java.lang.StringBuilder();
			stringBuilder3.append("\n-----------------------------------------------------------");
			stringBuilder3.append("\n--------------------- RESULTS -----------------------------");
			stringBuilder3.append("\n-----------------------------------------------------------");
			stringBuilder3.append("\n Number of Route         : " + global::java.lang.String.valueOf(this.getRouteCount()));
			stringBuilder3.append("\n Number of Route (sched.): " + global::java.lang.String.valueOf(num3));
			stringBuilder3.append("\n Total Route Elements    : " + global::java.lang.String.valueOf(this.getAllEntityElements().size()));
			stringBuilder3.append("\n Cost                    : " + global::java.lang.String.valueOf(this.getJoinedCost()));
			stringBuilder3.append("\n-----------------------------------------------------------");
			stringBuilder3.append("\n Total time        [h]   : " + global::java.lang.String.valueOf((int)(num / 1000L / 3600L)));
			stringBuilder3.append("\n Total idle time   [h]   : " + global::java.lang.String.valueOf((int)(this.getJoinedDetailController().getCurIdleTime() / 1000L / 3600L)));
			stringBuilder3.append("\n Total prod. time  [h]   : " + global::java.lang.String.valueOf((int)(this.getJoinedDetailController().getCurProductiveTime() / 1000L / 3600L)));
			stringBuilder3.append("\n Total tran. time  [h]   : " + global::java.lang.String.valueOf((int)(this.getJoinedDetailController().getCurTransitTime() / 1000L / 3600L)));
			stringBuilder3.append("\n Total utilization [%]   : " + global::java.lang.String.valueOf(global::IKVM.Runtime.ByteCodeHelper.d2i(num2 * 100.0)));
			stringBuilder3.append("\n Total distance    [km]  : " + global::java.lang.String.valueOf(global::IKVM.Runtime.ByteCodeHelper.d2i(this.getJoinedDetailController().getCurDistance() / 1000.0)));
			stringBuilder3.append("\n Termi. time       [h]   : " + global::java.lang.String.valueOf(global::IKVM.Runtime.ByteCodeHelper.d2i(this.getJoinedDetailController().getTerminationTransitTime() / 1000.0 / 3600.0)));
			stringBuilder3.append("\n Termi. distance   [km]  : " + global::java.lang.String.valueOf(global::IKVM.Runtime.ByteCodeHelper.d2i(this.getJoinedDetailController().getTerminationTransitDistance() / 1000.0)));
			if (this.getEntityCostAndViolationController().getNumJobConstraintViolations() > 0)
			{
				stringBuilder3.append("\n\n-----------------------------------------------------------");
				stringBuilder3.append("\n--------------------- Job-Violations ----------------------");
				stringBuilder3.append("\n-----------------------------------------------------------\n");
				stringBuilder3.append((object)this.getEntityCostAndViolationController().getViolationSummary());
				global::java.util.Iterator enumerator2 = this.getEntityCostAndViolationController().getJobViolations().iterator();
				while (enumerator2.hasNext())
				{
					global::com.draravan.jopt.member.unit.violation.IViolation violation = (global::com.draravan.jopt.member.unit.violation.IViolation)enumerator2.next();
					stringBuilder3.append("\n\n" + global::java.lang.String.valueOf((object)violation));
				}
				stringBuilder3.append("\n-------------------------------------");
			}
			if (this.getJoinedDetailController().getUnassignNodeManager() != null && this.getJoinedDetailController().getUnassignNodeManager().hasUnassignedNodes())
			{
				stringBuilder3.append("\n\n-----------------------------------------------------------");
				stringBuilder3.append("\n--------------------- Unassigned nodes --------------------");
				stringBuilder3.append("\n------------------------------------------ ----------------\n");
				stringBuilder3.append("\nNumber of unassigned nodes: " + global::java.lang.String.valueOf(this.getJoinedDetailController().getUnassignNodeManager().getUnassignedNodesCount()) + "\n");
				global::java.util.Iterator enumerator3 = this.getJoinedDetailController().getUnassignNodeManager().getUnassignedNodes().iterator();
				while (enumerator3.hasNext())
				{
					global::com.draravan.jopt.member.unit.IOptimizationElement element = (global::com.draravan.jopt.member.unit.IOptimizationElement)enumerator3.next();
					stringBuilder3.append("\n" + global::java.lang.String.valueOf((object)element.getId()));
					if (((global::com.draravan.jopt.member.unit.node.INode)element).isUseJointVisitDuration())
					{
						stringBuilder3.append(" (jointVisitDuration active)");
					}
				}
				stringBuilder3.append("\n-----------  ------------------------");
			}
			stringBuilder.append(stringBuilder3.toString());
			return stringBuilder.toString();
		}

		// Resets the joined totals. A new detail controller replaces the old one and keeps only
		// its unassigned-node manager; then every route whose isUnassessed() is false adds its
		// figures to the new controller. Routes still marked unassessed contribute nothing.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void updateJointEntityBaseValueWithOwnRoutes()
		{
			global::com.draravan.jopt.member.unit.unassign.INodeUnassigner unassignNodeManager = this.getJoinedDetailController().getUnassignNodeManager();
			global::com.draravan.jopt.member.bucket.entity.controller.detail.JoinedEntityDetailController joinedEntityDetailController = new global::com.draravan.jopt.member.bucket.entity.controller.detail.JoinedEntityDetailController();
			joinedEntityDetailController.setUnassignNodeManager(unassignNodeManager);
			// The swap must happen before the stream runs, because each addition goes to whatever
			// getJoinedDetailController returns at that moment.
			this.setJoinedDetailController(joinedEntityDetailController);
			((global::java.util.Collection)this.getRoutes()).stream().filter(new global::com.draravan.jopt.member.bucket.entity.Entity.UnassessedRoutePredicate()).forEach(new global::com.draravan.jopt.member.bucket.entity.Entity.JointValueUpdateConsumer(this));
		}

		// Adds one route's six detail figures onto the entity totals; calling it twice for the
		// same route counts that route twice.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void updateJointEntityBaseValueWithRoute(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler)
		{
			global::com.draravan.jopt.member.bucket.route.controller.detail.IJoinedRouteDetailController joinedDetailController = iler.getJoinedDetailController();
			this.getJoinedDetailController().addCurDistance(joinedDetailController.getCurDistance());
			this.getJoinedDetailController().addCurIdleTime(joinedDetailController.getCurIdleTime());
			this.getJoinedDetailController().addCurProductiveTime(joinedDetailController.getCurProductiveTime());
			this.getJoinedDetailController().addCurTransitTime(joinedDetailController.getCurTransitTime());
			this.getJoinedDetailController().addTerminationTransitDistance(joinedDetailController.getTerminationTransitDistance());
			this.getJoinedDetailController().addTerminationTransitTime(joinedDetailController.getTerminationTransitTime());
		}

		public virtual long getBuildTimeStamp()
		{
			return this.buildTimestamp;
		}

		public virtual bool isUnassessed()
		{
			return this.unassessed;
		}

		public virtual void setJoinedCost(double joinedCost)
		{
			this.joinedCost = joinedCost;
		}

		public virtual void setEntityCostAndViolationController(global::com.draravan.jopt.member.bucket.entity.controller.costandviolation.IEntityCostAndViolationController iecavc)
		{
			this.entityCostAndViolationController = iecavc;
		}

		// A null argument is replaced by a new controller, so the field never becomes null through
		// this setter.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setEntityInvokedOperatorController(global::com.draravan.jopt.member.bucket.entity.controller.invokedoperator.IEntityInvokedOperatorController ieioc)
		{
			if (ieioc == null)
			{
				ieioc = new global::com.draravan.jopt.member.bucket.entity.controller.invokedoperator.EntityInvokedOperatorController();
			}
			this.opc = ieioc;
		}

		public virtual void setIsUnassessed(bool isUnassessed)
		{
			this.unassessed = isUnassessed;
		}

		public virtual void setJoinedDetailController(global::com.draravan.jopt.member.bucket.entity.controller.detail.IJoinedEntityDetailController ijedc)
		{
			this.joinedEntityDetailController = ijedc;
		}

		public virtual void setMultiWorkingHoursConstraintController(global::com.draravan.jopt.member.bucket.entity.controller.multiroute.IMultiWorkingHoursConstraintController imwhcc)
		{
			this.multiWorkingHoursConstraintController = imwhcc;
		}

		public virtual void setRelationShipController(global::com.draravan.jopt.member.bucket.entity.controller.relationship.IRelationshipController irc)
		{
			this.myRelationShipController = irc;
		}

		// Inserts at position after validating it. A null route, a negative position or a position
		// past the end throws IllegalArgumentException before any change. A position equal to the
		// size appends through addRoute. Afterwards every route behind the new one has its route
		// id raised by one, while the inserted route keeps the id it came with.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void addRoute(int position, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler)
		{
			if (iler == null)
			{
				string str = "Route to be added is null";
				throw new global::java.lang.IllegalArgumentException(str);
			}
			if (position < 0)
			{
				string str2 = "Route can not be added at an index position smaller than zero.";
				throw new global::java.lang.IllegalArgumentException(str2);
			}
			// A position equal to the size is allowed and means append.
			if (position > this.routes.size())
			{
				string str3 = "Route can not be added at an index position that is bigger than the routes vector.";
				throw new global::java.lang.IllegalArgumentException(str3);
			}
			if (position == this.routes.size())
			{
				this.addRoute(iler);
			}
			else
			{
				this.routes.add(position, iler);
				this.currentNumberOfRoutes++;
			}
			// Example: for routes with ids 0, 1 and 2 and an insert at 1, the old routes 1 and 2
			// move to indices 2 and 3 and get ids 2 and 3. For an append the loop starts at the
			// new size and does nothing.
			int num = position + 1;
			while (num < this.routes.size())
			{
				((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)this.routes.get(num)).setRouteId(((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)this.routes.get(num)).getRouteId() + 1);
				num++;
			}
		}

		// Removes the first route equal to the argument. The counter drops only when something was
		// removed, so removing an absent route changes nothing; a null argument throws
		// IllegalArgumentException.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void removeRoute(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler)
		{
			if (iler == null)
			{
				string str = "Route to be removed is null";
				throw new global::java.lang.IllegalArgumentException(str);
			}
			bool flag = this.routes.remove((object)iler);
			if (flag)
			{
				this.currentNumberOfRoutes--;
			}
		}

		// Removes by index, and an index outside the list throws from ArrayList.remove. The
		// counter drops only when the removed entry was non-null.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void removeRoute(int position)
		{
			global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute o = (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)this.routes.remove(position);
			if (o != null)
			{
				this.currentNumberOfRoutes--;
			}
		}

		// With true, marks every route unassessed with detail requests on and then marks the
		// entity unassessed; with false, routes and flags stay as they are. In both cases the
		// relationship controller's persistent detail map is replaced by a new, empty
		// ConcurrentHashMap (capacity 16, load factor 0.9, concurrency level 1), so earlier
		// entries are dropped.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setIsRequestAllRoutesElementDetails(bool requestIt)
		{
			if (requestIt)
			{
				this.getRoutes().forEach(new global::com.draravan.jopt.member.bucket.entity.Entity.RouteDetailsRequestConsumer(requestIt));
				this.setIsUnassessed(true);
			}
			this.getRelationshipController().setPersistentRelationShipDetailMap(new global::java.util.concurrent.ConcurrentHashMap(16, 0.9f, 1));
		}

		// Iterator over the live list; adds or removes made through it change the list without
		// updating the route counter.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::java.util.ListIterator getRouteIterator()
		{
			return this.routes.listIterator();
		}

		// The index must lie within the list, otherwise ArrayList.get throws.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute getRoute(int j)
		{
			return (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)this.routes.get(j);
		}

		// Replaces the list reference under the entity monitor without copying it and without
		// touching the counter; the copy methods rely on this to attach their new list.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public virtual void setRoutes(global::java.util.List routesIn)
		{
			this.routes = routesIn;
		}

		// Counts distinct elements across all routes, as opposed to the per-route sum in
		// getTotalRoutesOptimizableElementsCount.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int getTotalRoutesDistinctElementsCount()
		{
			return this.getAllEntityElements().size();
		}

		// One violation summary per route, in route order, read from each route's own cost and
		// violation controller.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::java.util.List getRouteViolationSummaries()
		{
			global::java.util.ArrayList arrayList = new global::java.util.ArrayList();
			global::java.util.Iterator enumerator = this.getRoutes().iterator();
			while (enumerator.hasNext())
			{
				global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route = (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)enumerator.next();
				arrayList.add(route.getRouteCostAndViolationController().getViolationSummary());
			}
			return arrayList;
		}

		public virtual void setEntityArranger(global::com.draravan.jopt.framework.firstentitycreation.IEntityArranger iea)
		{
			this.entityArranger = iea;
		}

		public virtual global::com.draravan.jopt.framework.firstentitycreation.IEntityArranger getEntityArranger()
		{
			return this.entityArranger;
		}

		// Maps each resource to the index where a run of its consecutive routes begins. An index
		// is written whenever the resource differs by reference from the previous route's, so a
		// resource that comes back later is overwritten: resources A, A, B, A give A→3 and B→2.
		// Keys follow the HashMap's equals and hashCode.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::java.util.Map getResourceFirstOccurenceAbsoluteIndexMap()
		{
			global::com.draravan.jopt.member.unit.resource.IResource iResource = null;
			global::java.util.HashMap dictionary = new global::java.util.HashMap();
			for (int i = 0; i < this.getRoutes().size(); i++)
			{
				global::com.draravan.jopt.member.unit.resource.IResource currentVisitingResource = ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)this.getRoutes().get(i)).getCurrentVisitingResource();
				if ((object)currentVisitingResource != (object)iResource)
				{
					dictionary.put(currentVisitingResource, global::java.lang.Integer.valueOf(i));
				}
				iResource = currentVisitingResource;
			}
			return dictionary;
		}

		// Routes whose visiting resource is this exact object, in list order.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::java.util.List getRoutesByResource(global::com.draravan.jopt.member.unit.resource.IResource identifier)
		{
			return (global::java.util.List)((global::java.util.Collection)this.getRoutes()).stream().filter(new global::com.draravan.jopt.member.bucket.entity.Entity.ResourceRoutePredicate(identifier)).collect(global::java.util.stream.Collectors.toList());
		}

		// Looks the id up among all the entity's elements, case-sensitive, taking the first match
		// in first-seen order. Only geo nodes, event nodes and pillars are searched further
		// through the INode overload; any other flavour, or an unknown id, gives an empty
		// Optional.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::java.util.Optional getFirstMatchingRoute(string resourceId)
		{
			global::java.util.List allElements = this.getAllEntityElements();
			global::java.util.Optional optional = ((global::java.util.Collection)allElements).stream().filter(new global::com.draravan.jopt.member.bucket.entity.Entity.ElementIdPredicate(resourceId)).findFirst();
			if (optional.isPresent())
			{
				global::com.draravan.jopt.member.unit.IOptimizationElement element = (global::com.draravan.jopt.member.unit.IOptimizationElement)optional.get();
				// Only these three flavours are treated as nodes; the cast below depends on that.
				if (element.getFlavour() == global::com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour.GeoNodeFlavourValue || element.getFlavour() == global::com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour.EventNodeFlavourValue || element.getFlavour() == global::com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour.PillarFlavourValue)
				{
					return this.getFirstMatchingRoute((global::com.draravan.jopt.member.unit.node.INode)element);
				}
				return global::java.util.Optional.empty();
			}
			else
			{
				return global::java.util.Optional.empty();
			}
		}

		// Case-insensitive: the ids of all visiting resources and the query are lowercased before
		// comparing. Every route needs a visiting resource.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool hasResource(string str)
		{
			global::java.util.ArrayList arrayList = new global::java.util.ArrayList(this.getRoutes().size());
			this.getRoutes().forEach(new global::com.draravan.jopt.member.bucket.entity.Entity.ResourceIdCollector(arrayList));
			return arrayList.contains(global::java.lang.String.instancehelper_toLowerCase(str));
		}

		// Case-insensitive check against every node id in every route, start and termination
		// included; the full id list is rebuilt on each call.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool hasNode(string str)
		{
			global::java.util.ArrayList arrayList = new global::java.util.ArrayList();
			this.getRoutes().forEach(new global::com.draravan.jopt.member.bucket.entity.Entity.RouteIdCollector(arrayList));
			return arrayList.contains(global::java.lang.String.instancehelper_toLowerCase(str));
		}

		// Case-sensitive form of the lookup below.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::java.util.List getRoutesContainingElementId(string str)
		{
			return this.getRoutesContainingElementId(str, false);
		}

		// Returns the first route whose visiting resource id equals str2 exactly and that holds
		// node str1; b chooses case-insensitive matching for the node only. Empty when no route
		// matches both.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::java.util.Optional getRoutesContainingElementId(string str1, string str2, bool b)
		{
			return ((global::java.util.Collection)this.getRoutes()).stream().filter(new global::com.draravan.jopt.member.bucket.entity.Entity.ResourceIdPredicate(str2)).filter(new global::com.draravan.jopt.member.bucket.entity.Entity.NodeFilterRoutePredicate(str1, b)).findFirst();
		}

		// Non-optimizable elements of all routes, each once, in first-seen order.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::java.util.List getNoneOptimizableElements()
		{
			global::java.util.LinkedHashSet linkedHashSet = new global::java.util.LinkedHashSet();
			global::java.util.Iterator enumerator = this.getRoutes().iterator();
			while (enumerator.hasNext())
			{
				global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route = (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)enumerator.next();
				linkedHashSet.addAll(route.getRouteNoneOptimizableElements());
			}
			return new global::java.util.ArrayList(linkedHashSet);
		}

		// Optimizable elements of all routes, each once, in first-seen order.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::java.util.List getOptimizableElements()
		{
			global::java.util.LinkedHashSet linkedHashSet = new global::java.util.LinkedHashSet();
			global::java.util.Iterator enumerator = this.getRoutes().iterator();
			while (enumerator.hasNext())
			{
				global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route = (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)enumerator.next();
				linkedHashSet.addAll(route.getRouteOptimizableElements());
			}
			return new global::java.util.ArrayList(linkedHashSet);
		}

		// All routes holding the node id, in list order, with isIgnoreCase passed through to
		// route.hasNode.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::java.util.List getRoutesContainingElementId(string str, bool isIgnoreCase)
		{
			return (global::java.util.List)((global::java.util.Collection)this.getRoutes()).stream().filter(new global::com.draravan.jopt.member.bucket.entity.Entity.NodeIdRoutePredicate(str, isIgnoreCase)).collect(global::java.util.stream.Collectors.toList());
		}

		// Hands .NET serialization to the Java-style object writer, so fields are written as this
		// class's Java serialization defines them.
		[global::System.Security.SecurityCritical]
		[global::IKVM.Attributes.HideFromJava]
		protected virtual void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			global::ikvm.@internal.Serialization.writeObject(this, info);
		}

		// Explicit interface member that forwards to the overridable protected method, so
		// subclasses can change serialization by overriding it.
		void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			this.GetObjectData(info, context);
		}

		// Deserialization constructor: the public constructor's defaults are not set here, so
		// every field gets its value from what readObject restores.
		[global::IKVM.Attributes.HideFromJava]
		protected Entity(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			global::ikvm.@internal.Serialization.readObject(this, info);
		}
	}
}
