using com.draravan.jopt.framework.Combinators;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.resource;
using ikvm.@internal;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;

namespace com.draravan.jopt.framework.operators
{
	/// <summary>
	/// The shared predicates set up by the static constructor, and the element checks behind them:
	/// each tells from the entity's elements whether the operators registered with it have
	/// anything to work on.
	/// </summary>
	public partial class OperatorDiagnostics
	{
		private static ITriFunction findOperatorFunction;
		private static BiPredicate operatorTypeUnusedCheck;
		private static Predicate positiveScoreCheck;
		private static BiPredicate anyResourceAvailableForStayCheck, anyStayNodeCheck, anyHighImportanceNodeCheck, anyOptionalNodeCheck, anyPillarNodeCheck, anyUnattachedPillarCheck, anyNodeUsesJointVisitDurationCheck, tryUsedCluster2OptCheck, tryUsedClusterInsertionCheck, performanceModeOffCheck, anyNodeHasRelationsCheck, anyResourceHasFlexTimeCheck, anyNodeMayReduceFlexTimeCheck, anyNodeHasFlexLoadDepotCheck;

		// The rule registered for SegmentReversalOperator: cluster 2-opt is tried and some node
		// uses joint visit duration.
		public static BiPredicate SegmentReversalCheck
		{
			get
			{
				return tryUsedCluster2OptCheck.and(anyNodeUsesJointVisitDurationCheck);
			}
		}

		private static Stream Nodes(List s)
		{
			return s.stream().filter(new ClassInstancePredicate(ClassLiteral<INode>.Value)).map(new NodeCastFunction(ClassLiteral<INode>.Value));
		}

		private static Stream Resources(List s)
		{
			return s.stream().filter(new ClassInstancePredicate(ClassLiteral<IResource>.Value)).map(new ResourceCastFunction(ClassLiteral<IResource>.Value));
		}

		// Some node uses joint visit duration (RouteRelocateOperator and the cluster operators).
		private static bool AnyNodeUsesJointVisitDuration(List s, IPropertyProvider t)
		{
			return Nodes(s).anyMatch(new JointVisitDurationPredicate());
		}

		// Some node's depot has flexible load (LoadShifter).
		private static bool AnyNodeHasFlexLoadDepot(List s, IPropertyProvider t)
		{
			return Nodes(s).anyMatch(new FlexLoadDepotPredicate());
		}

		// Some node may be moved to reduce flex time (FlexTimeAdjuster).
		private static bool AnyNodeMayReduceFlexTime(List s, IPropertyProvider t)
		{
			return Nodes(s).anyMatch(new ReduceFlexTimePredicate());
		}

		// Some resource has flex time (FlexTimeAdjuster).
		private static bool AnyResourceHasFlexTime(List s, IPropertyProvider t)
		{
			return Resources(s).anyMatch(new FlexTimePredicate());
		}

		// Some node has node relations (InducedIdleOperator, RouteCrossover).
		private static bool AnyNodeHasRelations(List s, IPropertyProvider t)
		{
			return Nodes(s).anyMatch(new HasRelationsPredicate());
		}

		// Some pillar is not attached to a resource (PillarRelocationOperator).
		private static bool AnyUnattachedPillar(List s, IPropertyProvider t)
		{
			return Nodes(s).anyMatch(new UnattachedPillarPredicate());
		}

		// Some node is a pillar (PillarRelocationOperator, PillarOffsetAdjuster).
		private static bool AnyPillarNode(List s, IPropertyProvider t)
		{
			return Nodes(s).anyMatch(new PillarNodePredicate());
		}

		// Some node is optional (RouteMutation).
		private static bool AnyOptionalNode(List s, IPropertyProvider t)
		{
			return Nodes(s).anyMatch(new OptionalNodePredicate());
		}

		// Some node has an importance above 1 (RouteSwapOperator in namespace c.b).
		private static bool AnyHighImportanceNode(List s, IPropertyProvider t)
		{
			return Nodes(s).anyMatch(new HighImportancePredicate());
		}

		// Some node is a stay node (StayOutMutator).
		private static bool AnyStayNode(List s, IPropertyProvider t)
		{
			return Nodes(s).anyMatch(new StayNodePredicate());
		}

		// Some resource has duty hours available for a stay (StayOutMutator).
		private static bool AnyResourceAvailableForStay(List s, IPropertyProvider t)
		{
			return Resources(s).map(new DutyHoursFunction()).anyMatch(new DutyHoursAvailableForStayPredicate());
		}

		private sealed partial class ClassInstancePredicate
		{
			private readonly Class elementType;
		}

		private sealed partial class NodeCastFunction
		{
			private readonly Class nodeType;
		}

		private sealed partial class ResourceCastFunction
		{
			private readonly Class resourceType;
		}

		private sealed partial class OperatorTypePredicate
		{
			private readonly Class operatorType;
		}

		private sealed partial class OperatorAssignablePredicate
		{
			private readonly Class operatorType;
		}

		private sealed partial class OperatorClassMatchPredicate
		{
			private readonly Class operatorType;
		}
	}
}
