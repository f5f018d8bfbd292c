/*
 * Decides which of an algorithm's operator classes are worth keeping, given the input elements and
 * settings. The constructor pairs each operator class with a condition over a List and an
 * IPropertyProvider, often two conditions joined with the Java-style and. The base EntityFilter
 * also receives three helpers: a lookup for the first operator in a list whose class is assignable
 * from a requested class, a check that is true when no such operator exists or that operator
 * scores zero, and a positive-score check. Each condition is a small adapter class that forwards
 * to a private static helper, and the static constructor builds one shared instance of each.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.Combinators;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.pnd.depot.node;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.revision.@operator;
using com.draravan.jopt.revision.@operator.a;
using com.draravan.jopt.revision.@operator.a.c;
using com.draravan.jopt.revision.@operator.a.d;
using com.draravan.jopt.revision.@operator.a.f;
using com.draravan.jopt.revision.@operator.c.a;
using com.draravan.jopt.revision.@operator.c.b;
using ikvm.@internal;
using java.lang;
using java.util;
using java.util.function;

namespace com.draravan.jopt.framework.operators
{
	public partial class OperatorDiagnostics : EntityFilter
	{
		public static void NoOp()
		{
		}

		/// <summary>
		/// Casts the duty hours to IWorkingHours before reading the stay flag, so an IDutyHours
		/// that is not also IWorkingHours throws InvalidCastException instead of returning false.
		/// </summary>
		private static bool IsAvailableForStay(IDutyHours s)
		{
			return ((IWorkingHours)s).getIsAvailableForStay();
		}

		/// <summary>
		/// A node with no depot yields false. isPresent is checked first because get on an empty
		/// Optional throws.
		/// </summary>
		private static bool HasFlexLoadDepot(INode s)
		{
			Optional val = s.getNodeDepot();
			if (val.isPresent())
			{
				INodeDepot val2 = (INodeDepot)val.@get();
				return val2.hasFlexLoad();
			}
			return false;
		}

		/// <summary>
		/// True whenever a flex-time value is present at all, whatever its size, so a present zero
		/// still counts. The resource must be an IBasicResource or the cast throws.
		/// </summary>
		private static bool HasFlexTime(IResource s)
		{
			return ((IBasicResource)s).getFlexTimeMillis().isPresent();
		}

		/// <summary>
		/// The test is strictly greater than zero, so a score of 0 or any negative score yields
		/// false. For example, 0 gives false and 1 gives true.
		/// </summary>
		private static bool HasPositiveScore(IOperator s)
		{
			return s.getProbabilityScore() > 0;
		}

		/// <summary>
		/// True when the operator's runtime class is the requested class s or a supertype of it.
		/// For example, an operator of class A matches a request for a subclass B of A, but an
		/// operator of class B does not match a request for A.
		/// </summary>
		private static bool IsOperatorAssignable(Class s, IOperator t)
		{
			return Object.instancehelper_getClass(t).isAssignableFrom(s);
		}

		/// <summary>
		/// Returns true when no operator in the list matches s. Otherwise it looks only at the
		/// first match in list order and returns true if that score is exactly 0. Later duplicates
		/// are ignored and a negative score counts as used: matches scoring 0 then 5 give true,
		/// matches scoring -1 then 0 give false.
		/// </summary>
		private static bool IsOperatorTypeUnused(Class s, List t)
		{
			// The list is streamed twice, once to test for any match and once to fetch the first
			// one, so both passes must see the same contents.
			if (!t.stream().noneMatch(new OperatorTypePredicate(s)))
			{
				// The noneMatch guard above guarantees this filter finds an element, so get cannot
				// meet an empty Optional.
				IOperator val = (IOperator)t.stream().filter(new OperatorAssignablePredicate(s)).findFirst().@get();
				return val.getProbabilityScore() == 0;
			}
			return true;
		}

		/// <summary>
		/// Returns an Optional holding the first operator in list order whose class is assignable
		/// from s, using the same rule as IsOperatorAssignable. When nothing matches, the Optional
		/// is empty.
		/// </summary>
		private static Optional FindOperator(Class s, List t, IEntityCostAssessor u)
		{
			return t.stream().filter(new OperatorClassMatchPredicate(s)).findFirst();
		}

		/// <summary>
		/// True as soon as one duty-hours entry is available for stay, and an empty list yields
		/// false. Each element goes through the IWorkingHours cast in IsAvailableForStay.
		/// </summary>
		private static bool HasDutyHoursAvailableForStay(List s)
		{
			return s.stream().anyMatch(new AvailableForStayPredicate());
		}

		/// <summary>
		/// The result is the negation of the helper's performance-mode flag, so any condition built
		/// on it passes only while performance mode is disabled.
		/// </summary>
		private static bool IsPerformanceModeOff(List s, IPropertyProvider t)
		{
			return !t.getPropertyProviderHelper().isUsePerformanceMode();
		}

		/// <summary>
		/// Only pillar nodes are cast to IPillarNode. Any other node returns false, which keeps the
		/// cast from failing on ordinary nodes.
		/// </summary>
		private static bool IsUnattachedPillar(INode s)
		{
			if (s.isPillarNode())
			{
				IPillarNode val = (IPillarNode)s;
				return !val.isResourceAttached();
			}
			return false;
		}

		/// <summary>
		/// Reads duty hours through IOptimizationElement, so a resource that does not implement it
		/// throws on the cast.
		/// </summary>
		private static List GetDutyHours(IResource s)
		{
			return ((IOptimizationElement)s).getDutyHours();
		}

		/// <summary>
		/// Uses the same assignability rule as IsOperatorAssignable and backs the noneMatch test in
		/// IsOperatorTypeUnused. The existence check and the later lookup therefore agree on which
		/// operators match.
		/// </summary>
		private static bool MatchesOperatorType(Class s, IOperator t)
		{
			return Object.instancehelper_getClass(t).isAssignableFrom(s);
		}

		/// <summary>
		/// Passes through the helper's isTryUsedClusterInsertion flag unchanged.
		/// </summary>
		private static bool IsTryUsedClusterInsertion(List s, IPropertyProvider t)
		{
			return t.getPropertyProviderHelper().isTryUsedClusterInsertion();
		}

		/// <summary>
		/// Importance must exceed 1, so importance 1 gives false and 2 gives true.
		/// </summary>
		private static bool HasHighImportance(INode s)
		{
			return s.getImportance() > 1;
		}

		/// <summary>
		/// Uses the same assignability rule again, here for FindOperator. The operator it locates
		/// is the same first match that IsOperatorTypeUnused inspects.
		/// </summary>
		private static bool MatchesOperatorClass(Class s, IOperator t)
		{
			return Object.instancehelper_getClass(t).isAssignableFrom(s);
		}

		/// <summary>
		/// Passes through the helper's isTryUsedCluster2Opt flag unchanged.
		/// </summary>
		private static bool IsTryUsedCluster2Opt(List s, IPropertyProvider t)
		{
			return t.getPropertyProviderHelper().isTryUsedCluster2Opt();
		}

		/// <summary>
		/// Hands the base filter the lookup and checks built by the static constructor. C# runs
		/// that constructor before the first instance is created, so these fields are already set
		/// here.
		/// </summary>
		public OperatorDiagnostics()
			: base(findOperatorFunction, operatorTypeUnusedCheck, positiveScoreCheck)
		{
			// Two classes named RouteSwapOperator come from different imported namespaces, so each
			// registration is fully qualified. BiPredicate.and short-circuits, so the
			// performance-mode check runs only when the high-importance check is true.
			Register(ClassLiteral<com.draravan.jopt.revision.@operator.c.b.RouteSwapOperator>.Value, anyHighImportanceNodeCheck.and(performanceModeOffCheck));
			// Both conditions must be true for this combined check to pass, and the stay-node
			// check runs only if the resource check passed.
			Register(ClassLiteral<StayOutMutator>.Value, anyResourceAvailableForStayCheck.and(anyStayNodeCheck));
			Register(ClassLiteral<RouteMutation>.Value, anyOptionalNodeCheck);
			// The unattached-pillar check is evaluated only after the pillar-node check returns
			// true.
			Register(ClassLiteral<PillarRelocationOperator>.Value, anyPillarNodeCheck.and(anyUnattachedPillarCheck));
			Register(ClassLiteral<PillarOffsetAdjuster>.Value, anyPillarNodeCheck);
			// InducedIdleOperator and RouteCrossover share one AnyNodeHasRelationsPredicate
			// instance.
			Register(ClassLiteral<InducedIdleOperator>.Value, anyNodeHasRelationsCheck);
			Register(ClassLiteral<LoadShifter>.Value, anyNodeHasFlexLoadDepotCheck);
			// Pairs the 2-opt property flag with the joint-visit-duration check, while the next
			// registration pairs the cluster-insertion flag with the same check instance.
			Register(ClassLiteral<SegmentReversalOperator>.Value, tryUsedCluster2OptCheck.and(anyNodeUsesJointVisitDurationCheck));
			Register(ClassLiteral<ClusterExchangeOperator>.Value, tryUsedClusterInsertionCheck.and(anyNodeUsesJointVisitDurationCheck));
			Register(ClassLiteral<RouteCrossover>.Value, anyNodeHasRelationsCheck);
			// Both flex-time conditions must hold, and the node check runs only when the resource
			// check is true.
			Register(ClassLiteral<FlexTimeAdjuster>.Value, anyResourceHasFlexTimeCheck.and(anyNodeMayReduceFlexTimeCheck));
			Register(ClassLiteral<RouteRelocateOperator>.Value, anyNodeUsesJointVisitDurationCheck);
			// From here on, every registration depends only on performance mode being off, and all
			// of them share one PerformanceModeOffPredicate instance.
			Register(ClassLiteral<SegmentReversal>.Value, performanceModeOffCheck);
			// This is the second RouteSwapOperator, from the c.a namespace, distinct from the c.b
			// class registered first.
			Register(ClassLiteral<com.draravan.jopt.revision.@operator.c.a.RouteSwapOperator>.Value, performanceModeOffCheck);
			Register(ClassLiteral<RouteSliceOperator>.Value, performanceModeOffCheck);
			Register(ClassLiteral<RouteLoadBalanceOperator>.Value, performanceModeOffCheck);
			Register(ClassLiteral<ElementSwap>.Value, performanceModeOffCheck);
			Register(ClassLiteral<ExchangeOperator>.Value, performanceModeOffCheck);
			Register(ClassLiteral<RouteShuffle>.Value, performanceModeOffCheck);
			Register(ClassLiteral<SegmentExchange>.Value, performanceModeOffCheck);
		}

		/// <summary>
		/// Returns a constant prefix whose trailing colon and space leave room for appended text.
		/// </summary>
		public override string GetKey()
		{
			return "Found missing operator in algorithm: ";
		}

		/// <summary>
		/// Returns constant text for the case where no missing operator was found.
		/// </summary>
		public override string GetEmptyEntryMessage()
		{
			return "Found no missing operator in algorithm.";
		}

		/// <summary>
		/// Returns a constant prefix for pointless-operator entries, ending in a colon and space
		/// like GetKey.
		/// </summary>
		public override string GetDescription()
		{
			return "Found pointless operator in algorithm: ";
		}

		public override string GetTitle()
		{
			return "Found no pointless operator in algorithm.";
		}

		/// <summary>
		/// Runs once before the class is first used. It resets EntityFilter state, then creates
		/// every shared check, so the instance constructor and the static properties below see
		/// populated fields.
		/// </summary>
		static OperatorDiagnostics()
		{
			EntityFilter.ResetState();
			findOperatorFunction = new FindOperatorCostFunction();
			operatorTypeUnusedCheck = new OperatorTypeUnusedPredicate();
			positiveScoreCheck = new PositiveScoreOperatorPredicate();
			anyResourceAvailableForStayCheck = new AnyResourceAvailableForStayPredicate();
			anyStayNodeCheck = new AnyStayNodePredicate();
			anyHighImportanceNodeCheck = new AnyHighImportanceNodePredicate();
			anyOptionalNodeCheck = new AnyOptionalNodePredicate();
			anyPillarNodeCheck = new AnyPillarNodePredicate();
			anyUnattachedPillarCheck = new AnyUnattachedPillarPredicate();
			anyNodeHasRelationsCheck = new AnyNodeHasRelationsPredicate();
			anyResourceHasFlexTimeCheck = new AnyResourceHasFlexTimePredicate();
			anyNodeMayReduceFlexTimeCheck = new AnyNodeMayReduceFlexTimePredicate();
			anyNodeHasFlexLoadDepotCheck = new AnyNodeHasFlexLoadDepotPredicate();
			anyNodeUsesJointVisitDurationCheck = new AnyNodeUsesJointVisitDurationPredicate();
			tryUsedCluster2OptCheck = new TryUsedCluster2OptPredicate();
			tryUsedClusterInsertionCheck = new TryUsedClusterInsertionPredicate();
			performanceModeOffCheck = new PerformanceModeOffPredicate();
		}

		/// <summary>
		/// Exposes the shared joint-visit-duration check, the same object used by three
		/// registrations in the constructor.
		/// </summary>
		public static BiPredicate TryClusterFilter
		{
			get
			{
				return anyNodeUsesJointVisitDurationCheck;
			}
		}

		/// <summary>
		/// Exposes the shared 2-opt flag check, which is also part of the SegmentReversalOperator
		/// registration.
		/// </summary>
		public static BiPredicate ClusterFilter
		{
			get
			{
				return tryUsedCluster2OptCheck;
			}
		}

		/// <summary>
		/// Exposes the shared cluster-insertion flag check, which is also part of the
		/// ClusterExchangeOperator registration.
		/// </summary>
		public static BiPredicate ClusterSwapFilter
		{
			get
			{
				return tryUsedClusterInsertionCheck;
			}
		}

		/// <summary>
		/// Exposes the shared performance-mode-off check, the instance behind the largest group of
		/// registrations.
		/// </summary>
		public static BiPredicate ClusterInsertionFilter
		{
			get
			{
				return performanceModeOffCheck;
			}
		}

		private sealed partial class ClassInstancePredicate : Predicate
		{
			internal ClassInstancePredicate(Class s)
			{
				// Stores the Class whose instances test accepts.
				elementType = s;
			}

			public bool test(object s)
			{
				// The argument is cast to IOptimizationElement before isInstance, so a non-element
				// throws instead of yielding false. A null passes the cast, and isInstance returns
				// false for it.
				return elementType.isInstance((IOptimizationElement)s);
			}

			public Predicate and(Predicate s)
			{
				// and, negate and or forward to the Java interface's default implementations, so
				// instances compose like any java.util.function.Predicate.
				return Predicate.__DefaultMethods.and(this, s);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate s)
			{
				return Predicate.__DefaultMethods.or(this, s);
			}
		}

		private sealed partial class NodeCastFunction : Function
		{
			internal NodeCastFunction(Class s)
			{
				nodeType = s;
			}

			public object apply(object s)
			{
				// Class.cast throws ClassCastException unless the element is an instance of
				// nodeType, so inputs must already be of that type. The result is then cast to
				// INode.
				return (INode)nodeType.cast((IOptimizationElement)s);
			}

			public Function compose(Function s)
			{
				return Function.__DefaultMethods.compose(this, s);
			}

			public Function andThen(Function s)
			{
				return Function.__DefaultMethods.andThen(this, s);
			}
		}

		private sealed class JointVisitDurationPredicate : Predicate
		{
			internal JointVisitDurationPredicate()
			{
			}

			public bool test(object s)
			{
				// Each element must be an INode or the cast throws.
				return ((INode)s).isUseJointVisitDuration();
			}

			public Predicate and(Predicate s)
			{
				return Predicate.__DefaultMethods.and(this, s);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate s)
			{
				return Predicate.__DefaultMethods.or(this, s);
			}
		}

		private sealed class FlexLoadDepotPredicate : Predicate
		{
			internal FlexLoadDepotPredicate()
			{
			}

			public bool test(object s)
			{
				// Delegates to HasFlexLoadDepot, so a node without a depot tests false.
				return OperatorDiagnostics.HasFlexLoadDepot((INode)s);
			}

			public Predicate and(Predicate s)
			{
				return Predicate.__DefaultMethods.and(this, s);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate s)
			{
				return Predicate.__DefaultMethods.or(this, s);
			}
		}

		private sealed class ReduceFlexTimePredicate : Predicate
		{
			internal ReduceFlexTimePredicate()
			{
			}

			public bool test(object s)
			{
				// Reads the node's allow-move-to-reduce-flex-time flag directly.
				return ((INode)s).isAllowMoveToReduceFlexTime();
			}

			public Predicate and(Predicate s)
			{
				return Predicate.__DefaultMethods.and(this, s);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate s)
			{
				return Predicate.__DefaultMethods.or(this, s);
			}
		}

		private sealed partial class ResourceCastFunction : Function
		{
			internal ResourceCastFunction(Class s)
			{
				resourceType = s;
			}

			public object apply(object s)
			{
				// Class.cast throws unless the element is an instance of resourceType, and the
				// result must also be an IResource.
				return (IResource)resourceType.cast((IOptimizationElement)s);
			}

			public Function compose(Function s)
			{
				return Function.__DefaultMethods.compose(this, s);
			}

			public Function andThen(Function s)
			{
				return Function.__DefaultMethods.andThen(this, s);
			}
		}

		private sealed class FlexTimePredicate : Predicate
		{
			internal FlexTimePredicate()
			{
			}

			public bool test(object s)
			{
				// Delegates to HasFlexTime, so it inherits that method's IBasicResource cast.
				return OperatorDiagnostics.HasFlexTime((IResource)s);
			}

			public Predicate and(Predicate s)
			{
				return Predicate.__DefaultMethods.and(this, s);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate s)
			{
				return Predicate.__DefaultMethods.or(this, s);
			}
		}

		private sealed class HasRelationsPredicate : Predicate
		{
			internal HasRelationsPredicate()
			{
			}

			public bool test(object s)
			{
				return ((INode)s).hasRelations();
			}

			public Predicate and(Predicate s)
			{
				return Predicate.__DefaultMethods.and(this, s);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate s)
			{
				return Predicate.__DefaultMethods.or(this, s);
			}
		}

		private sealed class UnattachedPillarPredicate : Predicate
		{
			internal UnattachedPillarPredicate()
			{
			}

			public bool test(object s)
			{
				// Delegates to IsUnattachedPillar, so a node that is not a pillar tests false.
				return OperatorDiagnostics.IsUnattachedPillar((INode)s);
			}

			public Predicate and(Predicate s)
			{
				return Predicate.__DefaultMethods.and(this, s);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate s)
			{
				return Predicate.__DefaultMethods.or(this, s);
			}
		}

		private sealed class PillarNodePredicate : Predicate
		{
			internal PillarNodePredicate()
			{
			}

			public bool test(object s)
			{
				return ((INode)s).isPillarNode();
			}

			public Predicate and(Predicate s)
			{
				return Predicate.__DefaultMethods.and(this, s);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate s)
			{
				return Predicate.__DefaultMethods.or(this, s);
			}
		}

		private sealed class OptionalNodePredicate : Predicate
		{
			internal OptionalNodePredicate()
			{
			}

			public bool test(object s)
			{
				return ((INode)s).isOptional();
			}

			public Predicate and(Predicate s)
			{
				return Predicate.__DefaultMethods.and(this, s);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate s)
			{
				return Predicate.__DefaultMethods.or(this, s);
			}
		}

		private sealed class HighImportancePredicate : Predicate
		{
			internal HighImportancePredicate()
			{
			}

			public bool test(object s)
			{
				// Uses the importance threshold in HasHighImportance, which requires importance
				// above 1.
				return OperatorDiagnostics.HasHighImportance((INode)s);
			}

			public Predicate and(Predicate s)
			{
				return Predicate.__DefaultMethods.and(this, s);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate s)
			{
				return Predicate.__DefaultMethods.or(this, s);
			}
		}

		private sealed class DutyHoursFunction : Function
		{
			internal DutyHoursFunction()
			{
			}

			public object apply(object s)
			{
				// Maps a resource to its duty-hours List, which DutyHoursAvailableForStayPredicate
				// can then test as a whole.
				return OperatorDiagnostics.GetDutyHours((IResource)s);
			}

			public Function compose(Function s)
			{
				return Function.__DefaultMethods.compose(this, s);
			}

			public Function andThen(Function s)
			{
				return Function.__DefaultMethods.andThen(this, s);
			}
		}

		private sealed class DutyHoursAvailableForStayPredicate : Predicate
		{
			internal DutyHoursAvailableForStayPredicate()
			{
			}

			public bool test(object s)
			{
				// Takes a whole duty-hours List rather than a single entry, and is true when any
				// entry is available for stay.
				return OperatorDiagnostics.HasDutyHoursAvailableForStay((List)s);
			}

			public Predicate and(Predicate s)
			{
				return Predicate.__DefaultMethods.and(this, s);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate s)
			{
				return Predicate.__DefaultMethods.or(this, s);
			}
		}

		private sealed class AvailableForStayPredicate : Predicate
		{
			internal AvailableForStayPredicate()
			{
			}

			public bool test(object s)
			{
				// Single-entry test used by the anyMatch inside HasDutyHoursAvailableForStay.
				return OperatorDiagnostics.IsAvailableForStay((IDutyHours)s);
			}

			public Predicate and(Predicate s)
			{
				return Predicate.__DefaultMethods.and(this, s);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate s)
			{
				return Predicate.__DefaultMethods.or(this, s);
			}
		}

		private sealed class StayNodePredicate : Predicate
		{
			internal StayNodePredicate()
			{
			}

			public bool test(object s)
			{
				return ((INode)s).isStayNode();
			}

			public Predicate and(Predicate s)
			{
				return Predicate.__DefaultMethods.and(this, s);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate s)
			{
				return Predicate.__DefaultMethods.or(this, s);
			}
		}

		private sealed partial class OperatorTypePredicate : Predicate
		{
			internal OperatorTypePredicate(Class s)
			{
				// Captures the requested operator class for the noneMatch test in
				// IsOperatorTypeUnused.
				operatorType = s;
			}

			public bool test(object s)
			{
				return OperatorDiagnostics.MatchesOperatorType(operatorType, (IOperator)s);
			}

			public Predicate and(Predicate s)
			{
				return Predicate.__DefaultMethods.and(this, s);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate s)
			{
				return Predicate.__DefaultMethods.or(this, s);
			}
		}

		private sealed partial class OperatorAssignablePredicate : Predicate
		{
			internal OperatorAssignablePredicate(Class s)
			{
				// Captures the class for the filter that fetches the first match in
				// IsOperatorTypeUnused.
				operatorType = s;
			}

			public bool test(object s)
			{
				return OperatorDiagnostics.IsOperatorAssignable(operatorType, (IOperator)s);
			}

			public Predicate and(Predicate s)
			{
				return Predicate.__DefaultMethods.and(this, s);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate s)
			{
				return Predicate.__DefaultMethods.or(this, s);
			}
		}

		private sealed partial class OperatorClassMatchPredicate : Predicate
		{
			internal OperatorClassMatchPredicate(Class s)
			{
				// Captures the class for the filter in FindOperator.
				operatorType = s;
			}

			public bool test(object s)
			{
				return OperatorDiagnostics.MatchesOperatorClass(operatorType, (IOperator)s);
			}

			public Predicate and(Predicate s)
			{
				return Predicate.__DefaultMethods.and(this, s);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate s)
			{
				return Predicate.__DefaultMethods.or(this, s);
			}
		}

		/// <summary>
		/// Adapts FindOperator to the three-argument function handed to the base constructor.
		/// Arguments arrive as object and are cast to Class, List and IEntityCostAssessor in that
		/// order.
		/// </summary>
		private sealed class FindOperatorCostFunction : ITriFunction
		{
			internal FindOperatorCostFunction()
			{
			}

			public object apply(object s, object t, object u)
			{
				return OperatorDiagnostics.FindOperator((Class)s, (List)t, (IEntityCostAssessor)u);
			}

			public ITriFunction AndThen(Function s)
			{
				return ITriFunction.DefaultAndThen(this, s);
			}
		}

		/// <summary>
		/// Adapts IsOperatorTypeUnused, with the operator Class first and the operator List second.
		/// A swapped order fails on the casts.
		/// </summary>
		private sealed class OperatorTypeUnusedPredicate : BiPredicate
		{
			internal OperatorTypeUnusedPredicate()
			{
			}

			public bool test(object s, object t)
			{
				return OperatorDiagnostics.IsOperatorTypeUnused((Class)s, (List)t);
			}

			public BiPredicate and(BiPredicate s)
			{
				return BiPredicate.__DefaultMethods.and(this, s);
			}

			public BiPredicate negate()
			{
				return BiPredicate.__DefaultMethods.negate(this);
			}

			public BiPredicate or(BiPredicate s)
			{
				return BiPredicate.__DefaultMethods.or(this, s);
			}
		}

		/// <summary>
		/// Single-argument check on one operator's probability score, true only above zero.
		/// </summary>
		private sealed class PositiveScoreOperatorPredicate : Predicate
		{
			internal PositiveScoreOperatorPredicate()
			{
			}

			public bool test(object s)
			{
				return OperatorDiagnostics.HasPositiveScore((IOperator)s);
			}

			public Predicate and(Predicate s)
			{
				return Predicate.__DefaultMethods.and(this, s);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate s)
			{
				return Predicate.__DefaultMethods.or(this, s);
			}
		}

		private sealed class AnyResourceAvailableForStayPredicate : BiPredicate
		{
			internal AnyResourceAvailableForStayPredicate()
			{
			}

			/// <summary>
			/// The first argument is cast to List and the second to IPropertyProvider before
			/// forwarding, so arguments in the wrong order throw InvalidCastException. The other
			/// BiPredicate adapters below follow the same order.
			/// </summary>
			public bool test(object s, object t)
			{
				return OperatorDiagnostics.AnyResourceAvailableForStay((List)s, (IPropertyProvider)t);
			}

			public BiPredicate and(BiPredicate s)
			{
				return BiPredicate.__DefaultMethods.and(this, s);
			}

			public BiPredicate negate()
			{
				return BiPredicate.__DefaultMethods.negate(this);
			}

			public BiPredicate or(BiPredicate s)
			{
				return BiPredicate.__DefaultMethods.or(this, s);
			}
		}

		/// <summary>
		/// Second half of the StayOutMutator condition, evaluated only when the resource check
		/// passes.
		/// </summary>
		private sealed class AnyStayNodePredicate : BiPredicate
		{
			internal AnyStayNodePredicate()
			{
			}

			public bool test(object s, object t)
			{
				return OperatorDiagnostics.AnyStayNode((List)s, (IPropertyProvider)t);
			}

			public BiPredicate and(BiPredicate s)
			{
				return BiPredicate.__DefaultMethods.and(this, s);
			}

			public BiPredicate negate()
			{
				return BiPredicate.__DefaultMethods.negate(this);
			}

			public BiPredicate or(BiPredicate s)
			{
				return BiPredicate.__DefaultMethods.or(this, s);
			}
		}

		/// <summary>
		/// First half of the c.b RouteSwapOperator condition.
		/// </summary>
		private sealed class AnyHighImportanceNodePredicate : BiPredicate
		{
			internal AnyHighImportanceNodePredicate()
			{
			}

			public bool test(object s, object t)
			{
				return OperatorDiagnostics.AnyHighImportanceNode((List)s, (IPropertyProvider)t);
			}

			public BiPredicate and(BiPredicate s)
			{
				return BiPredicate.__DefaultMethods.and(this, s);
			}

			public BiPredicate negate()
			{
				return BiPredicate.__DefaultMethods.negate(this);
			}

			public BiPredicate or(BiPredicate s)
			{
				return BiPredicate.__DefaultMethods.or(this, s);
			}
		}

		/// <summary>
		/// The sole condition of the RouteMutation registration.
		/// </summary>
		private sealed class AnyOptionalNodePredicate : BiPredicate
		{
			internal AnyOptionalNodePredicate()
			{
			}

			public bool test(object s, object t)
			{
				return OperatorDiagnostics.AnyOptionalNode((List)s, (IPropertyProvider)t);
			}

			public BiPredicate and(BiPredicate s)
			{
				return BiPredicate.__DefaultMethods.and(this, s);
			}

			public BiPredicate negate()
			{
				return BiPredicate.__DefaultMethods.negate(this);
			}

			public BiPredicate or(BiPredicate s)
			{
				return BiPredicate.__DefaultMethods.or(this, s);
			}
		}

		/// <summary>
		/// Shared by the PillarRelocationOperator and PillarOffsetAdjuster registrations.
		/// </summary>
		private sealed class AnyPillarNodePredicate : BiPredicate
		{
			internal AnyPillarNodePredicate()
			{
			}

			public bool test(object s, object t)
			{
				return OperatorDiagnostics.AnyPillarNode((List)s, (IPropertyProvider)t);
			}

			public BiPredicate and(BiPredicate s)
			{
				return BiPredicate.__DefaultMethods.and(this, s);
			}

			public BiPredicate negate()
			{
				return BiPredicate.__DefaultMethods.negate(this);
			}

			public BiPredicate or(BiPredicate s)
			{
				return BiPredicate.__DefaultMethods.or(this, s);
			}
		}

		/// <summary>
		/// Second half of the PillarRelocationOperator condition.
		/// </summary>
		private sealed class AnyUnattachedPillarPredicate : BiPredicate
		{
			internal AnyUnattachedPillarPredicate()
			{
			}

			public bool test(object s, object t)
			{
				return OperatorDiagnostics.AnyUnattachedPillar((List)s, (IPropertyProvider)t);
			}

			public BiPredicate and(BiPredicate s)
			{
				return BiPredicate.__DefaultMethods.and(this, s);
			}

			public BiPredicate negate()
			{
				return BiPredicate.__DefaultMethods.negate(this);
			}

			public BiPredicate or(BiPredicate s)
			{
				return BiPredicate.__DefaultMethods.or(this, s);
			}
		}

		private sealed class AnyNodeHasRelationsPredicate : BiPredicate
		{
			internal AnyNodeHasRelationsPredicate()
			{
			}

			public bool test(object s, object t)
			{
				return OperatorDiagnostics.AnyNodeHasRelations((List)s, (IPropertyProvider)t);
			}

			public BiPredicate and(BiPredicate s)
			{
				return BiPredicate.__DefaultMethods.and(this, s);
			}

			public BiPredicate negate()
			{
				return BiPredicate.__DefaultMethods.negate(this);
			}

			public BiPredicate or(BiPredicate s)
			{
				return BiPredicate.__DefaultMethods.or(this, s);
			}
		}

		/// <summary>
		/// First half of the FlexTimeAdjuster condition.
		/// </summary>
		private sealed class AnyResourceHasFlexTimePredicate : BiPredicate
		{
			internal AnyResourceHasFlexTimePredicate()
			{
			}

			public bool test(object s, object t)
			{
				return OperatorDiagnostics.AnyResourceHasFlexTime((List)s, (IPropertyProvider)t);
			}

			public BiPredicate and(BiPredicate s)
			{
				return BiPredicate.__DefaultMethods.and(this, s);
			}

			public BiPredicate negate()
			{
				return BiPredicate.__DefaultMethods.negate(this);
			}

			public BiPredicate or(BiPredicate s)
			{
				return BiPredicate.__DefaultMethods.or(this, s);
			}
		}

		/// <summary>
		/// Second half of the FlexTimeAdjuster condition, evaluated only when some resource passes
		/// the flex-time check.
		/// </summary>
		private sealed class AnyNodeMayReduceFlexTimePredicate : BiPredicate
		{
			internal AnyNodeMayReduceFlexTimePredicate()
			{
			}

			public bool test(object s, object t)
			{
				return OperatorDiagnostics.AnyNodeMayReduceFlexTime((List)s, (IPropertyProvider)t);
			}

			public BiPredicate and(BiPredicate s)
			{
				return BiPredicate.__DefaultMethods.and(this, s);
			}

			public BiPredicate negate()
			{
				return BiPredicate.__DefaultMethods.negate(this);
			}

			public BiPredicate or(BiPredicate s)
			{
				return BiPredicate.__DefaultMethods.or(this, s);
			}
		}

		/// <summary>
		/// The sole condition of the LoadShifter registration.
		/// </summary>
		private sealed class AnyNodeHasFlexLoadDepotPredicate : BiPredicate
		{
			internal AnyNodeHasFlexLoadDepotPredicate()
			{
			}

			public bool test(object s, object t)
			{
				return OperatorDiagnostics.AnyNodeHasFlexLoadDepot((List)s, (IPropertyProvider)t);
			}

			public BiPredicate and(BiPredicate s)
			{
				return BiPredicate.__DefaultMethods.and(this, s);
			}

			public BiPredicate negate()
			{
				return BiPredicate.__DefaultMethods.negate(this);
			}

			public BiPredicate or(BiPredicate s)
			{
				return BiPredicate.__DefaultMethods.or(this, s);
			}
		}

		/// <summary>
		/// Used alone for RouteRelocateOperator and as the second half of two cluster-flag
		/// conditions.
		/// </summary>
		private sealed class AnyNodeUsesJointVisitDurationPredicate : BiPredicate
		{
			internal AnyNodeUsesJointVisitDurationPredicate()
			{
			}

			public bool test(object s, object t)
			{
				return OperatorDiagnostics.AnyNodeUsesJointVisitDuration((List)s, (IPropertyProvider)t);
			}

			public BiPredicate and(BiPredicate s)
			{
				return BiPredicate.__DefaultMethods.and(this, s);
			}

			public BiPredicate negate()
			{
				return BiPredicate.__DefaultMethods.negate(this);
			}

			public BiPredicate or(BiPredicate s)
			{
				return BiPredicate.__DefaultMethods.or(this, s);
			}
		}

		/// <summary>
		/// Reads only the property provider, so the same input list can pass or fail depending on
		/// settings alone.
		/// </summary>
		private sealed class TryUsedCluster2OptPredicate : BiPredicate
		{
			internal TryUsedCluster2OptPredicate()
			{
			}

			public bool test(object s, object t)
			{
				return OperatorDiagnostics.IsTryUsedCluster2Opt((List)s, (IPropertyProvider)t);
			}

			public BiPredicate and(BiPredicate s)
			{
				return BiPredicate.__DefaultMethods.and(this, s);
			}

			public BiPredicate negate()
			{
				return BiPredicate.__DefaultMethods.negate(this);
			}

			public BiPredicate or(BiPredicate s)
			{
				return BiPredicate.__DefaultMethods.or(this, s);
			}
		}

		/// <summary>
		/// Like the 2-opt check, this depends on the property provider's flag rather than on the
		/// elements.
		/// </summary>
		private sealed class TryUsedClusterInsertionPredicate : BiPredicate
		{
			internal TryUsedClusterInsertionPredicate()
			{
			}

			public bool test(object s, object t)
			{
				return OperatorDiagnostics.IsTryUsedClusterInsertion((List)s, (IPropertyProvider)t);
			}

			public BiPredicate and(BiPredicate s)
			{
				return BiPredicate.__DefaultMethods.and(this, s);
			}

			public BiPredicate negate()
			{
				return BiPredicate.__DefaultMethods.negate(this);
			}

			public BiPredicate or(BiPredicate s)
			{
				return BiPredicate.__DefaultMethods.or(this, s);
			}
		}

		/// <summary>
		/// Combined with the high-importance check for one registration, and used alone for the
		/// rest of the performance-mode group.
		/// </summary>
		private sealed class PerformanceModeOffPredicate : BiPredicate
		{
			internal PerformanceModeOffPredicate()
			{
			}

			public bool test(object s, object t)
			{
				return OperatorDiagnostics.IsPerformanceModeOff((List)s, (IPropertyProvider)t);
			}

			public BiPredicate and(BiPredicate s)
			{
				return BiPredicate.__DefaultMethods.and(this, s);
			}

			public BiPredicate negate()
			{
				return BiPredicate.__DefaultMethods.negate(this);
			}

			public BiPredicate or(BiPredicate s)
			{
				return BiPredicate.__DefaultMethods.or(this, s);
			}
		}
	}
}
