/*
 * Runs the auto filter as a post-optimization step: perform is called repeatedly, and when the
 * algorithm's progress percentage equals a schedule entry, or FinishAsync has forced a run, nodes
 * breaking auto-filter constraints are unassigned and a reason is streamed for each. A regular run
 * reassesses the working entities, unassigns at most one worst-quotient reason per unprotected
 * optimizable node of the first entity, then may count down node protections. On the final
 * scheduled percentage, or on a forced run, a strict pass also checks a fixed sequence of
 * constraint types route by route, reassessing between them, and may end a batch run early.
 * Settings are read once, lazily, at the first scheduled hit; schedule, lastExecutedPercentage,
 * forcedExecution and completionFuture carry state from one perform call to the next. The many
 * small nested classes wrap the static helpers as java.util.function objects for stream pipelines.
 */
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.filter.auto.filternodeconstraint;
using com.draravan.jopt.member.unit.filter.auto.reason;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.revision.algorithm;
using java.util;
using java.util.function;
using java.util.stream;

#pragma warning disable 109, 1591

namespace com.draravan.jopt.member.unit.filter.auto
{
	public partial class AutoFilterStep : com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepManagerBase, IAutoFilterPostStepManager, com.draravan.jopt.revision.algorithm.poststepmanagment.IPostStepManager
	{
		/// <summary>
		/// Stays true until the first scheduled hit in ShouldExecute calls LoadSettings; until then
		/// the flag fields below keep their initializer values.
		/// </summary>
		private bool settingsPending = true;

		/// <summary>
		/// Set by LoadSettings when neither full nor selective auto filtering is switched on;
		/// ShouldExecute tests it first, but a forced run from FinishAsync never reads it.
		/// </summary>
		private bool autoFilterDisabled = false;

		/// <summary>
		/// Progress percentages that trigger a run, kept ascending: the default is built in
		/// ascending order and ValidateSchedule sorts user lists. IsLastScheduledRun reads the
		/// final element, so the order decides which run counts as the last one. ProcessQuotients
		/// can replace it.
		/// </summary>
		internal List schedule = new ArrayList();

		/// <summary>
		/// Percentage of the most recent scheduled run; -1 equals no real progress value, so the
		/// first scheduled hit always runs. It keeps perform from running twice while progress
		/// stays on one value, and forced runs leave it unchanged.
		/// </summary>
		private double lastExecutedPercentage = -1d;

		/// <summary>
		/// When true, the final scheduled run and every forced run add the strict pass of
		/// RunStrictMode after the regular pass.
		/// </summary>
		private bool useStrictModeInLastRun = true;

		/// <summary>
		/// Gates DecrementProtections; when false, this step never lowers the remaining protected
		/// executions of any node.
		/// </summary>
		private bool canDisableNodeProtection = true;

		/// <summary>
		/// Set by FinishAsync and cleared by the next perform, which then runs the filter without
		/// consulting the schedule.
		/// </summary>
		private bool forcedExecution = false;

		/// <summary>
		/// When false, a strict final scheduled run calls jumpToEnd on batch runs; when true, the
		/// algorithm continues after the strict pass.
		/// </summary>
		private bool usePostOptimizationAfterStrict = false;

		/// <summary>
		/// Future handed out by FinishAsync; perform completes it with null once the forced run has
		/// finished.
		/// </summary>
		private global::java.util.concurrent.CompletableFuture completionFuture;

		/// <summary>
		/// When set and more than ten values were averaged, GetNodeAboveAverageThreshold lowers its
		/// factor all the way to the 0.1 floor.
		/// </summary>
		private bool tryAvoidSplittingJoinedClusters = false;

		/// <summary>
		/// This flag and the two throw flags below are loaded by LoadSettings together with the
		/// other settings.
		/// </summary>
		private bool tryGracefulNodeFiltering = true;

		private bool throwBeforeFilteringResult = false;

		private bool throwAfterFilteringResult = false;

		/// <summary>
		/// Base share of a constraint threshold that an average must exceed; with a threshold of
		/// 0.5 an average must be above 0.4.
		/// </summary>
		private const double AverageThresholdFactor = 0.8;

		/// <summary>
		/// One shared, stateless comparator that orders reasons by quotient, highest first.
		/// </summary>
		private static Comparator reasonQuotientComparator = new ReasonQuotientComparer();

		/// <summary>
		/// Same text that CreateReasonForElement writes into every NodeFilterReason it builds.
		/// </summary>
		public const string AutoFilterRunTag = "AUTOFILTER_RUN";

		/// <summary>
		/// Filled once, on first use, by GetCallerId.
		/// </summary>
		private static global::ikvm.@internal.CallerID callerId;

		public AutoFilterStep(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.framework.body.IOptimization io)
		: base(ieca, io)
		{
			// The default schedule is ascending and ends at 98, the highest value ValidateSchedule
			// accepts, so 98 is the default final run that triggers strict mode.
			this.schedule = new ArrayList();
			this.schedule.add(global::java.lang.Double.valueOf(40d));
			this.schedule.add(global::java.lang.Double.valueOf(60d));
			this.schedule.add(global::java.lang.Double.valueOf(80d));
			this.schedule.add(global::java.lang.Double.valueOf(90d));
			this.schedule.add(global::java.lang.Double.valueOf(98d));
		}

		/// <summary>
		/// Calling this runs the static initializer before the first step is created.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void Noop()
		{
		}

		/// <summary>
		/// The regular pass: every working entity is assessed, then each unprotected, optimizable
		/// node of the first entity whose auto-filter constraints are in violation state gets a
		/// reason. Reasons are ordered by quotient, worst first, one per node; their nodes are
		/// unassigned in one call and the reasons are streamed.
		/// </summary>
		private void FilterEntities(IOptimizationAlgorithm ioa)
		{
			// An empty working list ends the pass before any assessment, unassignment or
			// streaming.
			List entities = ioa.getDistinctEntityWorkingList();
			if (entities.isEmpty())
			{
				return;
			}
			((Collection)entities).stream().forEach(new AssessEntityConsumer(this));
			// Every entity was reassessed just above, so the constraint states read below are
			// current, but only the first entity's nodes are examined.
			IEntity entity = (IEntity)entities.get(0);
			global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider provider = this.getAssessor().getPropertyProvider();
			global::java.lang.Class nodeType = global::ikvm.@internal.ClassLiteral<INode>.Value;
			// Keeps INode elements only, then drops nodes with active auto-filter protection and
			// nodes that are not optimizable; the type filter must precede the cast function,
			// which throws on any other kind of element.
			List nodes = (List)((Collection)entity.getAllEntityElements()).stream().filter(new ElementTypePredicate(nodeType)).map(new CastToNodeFunction(nodeType)).filter(new ProtectedNodePredicate().negate()).filter(new OptimizableNodePredicate()).collect(Collectors.toList());
			ArrayList reasons = new ArrayList();
			for (Iterator nodeIterator = nodes.iterator(); nodeIterator.hasNext();)
			{
				INode node = (INode)nodeIterator.next();
				// Every constraint check needs the node's route, so a node without a route in this
				// entity is skipped.
				Optional route = global::com.draravan.jopt.member.unit.relation.node2node.AbstracNode2NodeRelation.getRouteOfElement(entity, node);
				if (!route.isPresent())
				{
					continue;
				}
				// Each constraint in violation state adds its own reason, so one node can
				// contribute several reasons at this point.
				for (Iterator constraints = node.getAutoFilterViolationCollector().getAutoFilterNodeConstraints().iterator(); constraints.hasNext();)
				{
					IAutoFilterNodeConstraint constraint = (IAutoFilterNodeConstraint)constraints.next();
					if (constraint.isInConstraintState(node, (ILogicEntityRoute)route.get(), entity, provider))
					{
						reasons.add(constraint.getFilterReason(node));
					}
				}
			}
			// No constraint fired, so there is nothing to unassign or stream.
			if (reasons.isEmpty())
			{
				return;
			}
			// Java's sort is stable, so reasons with equal quotients keep their collection order.
			// Example: quotients 0.3, 0.9 and 0.5 come out as 0.9, 0.5, 0.3.
			Collections.sort(reasons, reasonQuotientComparator);
			ArrayList filtered = new ArrayList();
			ArrayList worstReasons = new ArrayList();
			// Keeps only the first, and therefore highest-quotient, reason per node; filtered also
			// serves as the node list for unassignNodes. Node lookup is a linear scan using
			// equals.
			for (Iterator iterator = reasons.iterator(); iterator.hasNext();)
			{
				INodeFilterReason reason = (INodeFilterReason)iterator.next();
				if (!filtered.contains(reason.getNode()))
				{
					filtered.add(reason.getNode());
					worstReasons.add(reason);
				}
			}
			// Nodes are unassigned from every working entity in one call, although only the first
			// entity supplied them; whatever the call returns is appended after the worst reasons.
			List unassigned = this.getOptimization().getUnassignNodeManager().unassignNodes(entities, filtered);
			worstReasons.addAll((Collection)unassigned);
			// The whole batch goes out under AutofilterUnassignedCode in one stream call, one
			// entry per filtered node plus the unassignment result.
			this.getOptimization().getPropertyProvider().getAutoFilterStreamer().stream(global::com.draravan.jopt.framework.codedefinition.StatusCode.AutofilterUnassignedCode, worstReasons);
		}

		/// <summary>
		/// One auto-filter execution has passed for the protected nodes of the route, so their
		/// remaining protected executions drop by one.
		/// </summary>
		private static void DecrementRouteProtections(ILogicEntityRoute route)
		{
			((Collection)route.getRouteOptimizableElements()).stream().filter(new OptimizableNodePredicate()).filter(new ProtectedNodePredicate()).forEach(new DecrementProtectionConsumer());
		}

		// A copy of the entry's route list, so callers can change it freely.
		private static List MapEntryValue(Map.Entry entry)
		{
			return new ArrayList((Collection)entry.getValue());
		}

		/// <summary>
		/// Decides whether an averaged constraint total is high enough to name a node: the entry
		/// maps a constraint class to a total, count is how many values went into it, and
		/// nodesByConstraint supplies the node for that class. Returns null when count is 1 or
		/// less, when the average is not above the scaled threshold, when the constraint disallows
		/// average filtering, or when the class cannot be instantiated.
		/// </summary>
		private INode GetNodeAboveAverageThreshold(int count, Map nodesByConstraint, Map.Entry entry)
		{
			if (count > 1)
			{
				// Worked example: a total of 2.0 over count 4 gives 0.5; with a threshold of 0.5
				// the limit is 0.5 * 0.8 = 0.4, and 0.5 is above it, so the check passes.
				double d = ((global::java.lang.Double)entry.getValue()).doubleValue() / count;
				double d1 = AverageThresholdFactor;
				// With the flag set and count above ten, 0.07 * count already exceeds 0.7; count
				// 11 gives 0.8 - 0.77 = 0.03, so the floor below always lifts the factor to 0.1.
				if (count > 10 && this.tryAvoidSplittingJoinedClusters)
				{
					d1 -= 0.07 * count;
				}
				if (d1 <= 0.1)
				{
					d1 = 0.1;
				}
				try
				{
					// A fresh constraint object is built from the class key only to read its
					// threshold and its average-filtering permission; instantiation failures
					// become a null result.
					IAutoFilterNodeConstraint constraint = (IAutoFilterNodeConstraint)((global::java.lang.Class)entry.getKey()).newInstance(GetCallerId());
					// GetThreshold switches to the last-run threshold when the current percentage
					// is the schedule's final entry.
					if (d <= this.GetThreshold(constraint) * d1)
					{
						return null;
					}
					if (!constraint.isAverageFilteringAllowed())
					{
						return null;
					}
					return (INode)nodesByConstraint.get(entry.getKey());
				}
				catch (global::java.lang.InstantiationException)
				{
					return null;
				}
				catch (global::java.lang.IllegalAccessException)
				{
					return null;
				}
			}
			return null;
		}

		/// <summary>
		/// Turns a user schedule into a sorted list of distinct whole percentages, or returns empty
		/// after a warning so the caller keeps its current schedule. warningStreamer may be null,
		/// in which case rejections pass silently.
		/// </summary>
		private static Optional ValidateSchedule(global::com.draravan.jopt.framework.stream.info.IWarningStreamer warningStreamer, List values)
		{
			if (values == null || values.isEmpty())
			{
				if (warningStreamer != null)
				{
					warningStreamer.stream(global::com.draravan.jopt.framework.codedefinition.WarningCode.AutofilterUserExecutionScheduleInvalidCode, "AutoFilter execution schedule cannot be empty or null. Default schedule will be used.");
				}
				return Optional.empty();
			}
			// The range is checked on raw values before rounding: 98.0 and 0 pass, 98.4 and -0.3
			// fail, and a single bad value rejects the whole list.
			if (((Collection)values).stream().anyMatch(new ScheduleRangePredicate()))
			{
				if (warningStreamer != null)
				{
					warningStreamer.stream(global::com.draravan.jopt.framework.codedefinition.WarningCode.AutofilterUserExecutionScheduleInvalidCode, "AutoFilter execution schedule cannot have values bigger than 98.0 or smaller than zero. Default schedule will be used.");
				}
				return Optional.empty();
			}
			// Math.round rounds half up, then sorting and distinct leave an ascending unique list.
			// Example: [90.4, 40, 60.6, 40] rounds to 90, 40, 61, 40 and ends as 40, 61, 90. Whole
			// values matter because ShouldExecute matches progress with Double equals.
			List list = (List)((Collection)values).stream().map(new RoundToWholeFunction()).sorted(Comparator.naturalOrder()).distinct().collect(Collectors.toList());
			if (!list.isEmpty())
			{
				return Optional.of(list);
			}
			if (warningStreamer != null)
			{
				warningStreamer.stream(global::com.draravan.jopt.framework.codedefinition.WarningCode.AutofilterUserExecutionScheduleInvalidCode, "Only non-decimal values are allowed. For example, 6.7 is invalid but 6.0 is valid. Default schedule will be used.");
			}
			return Optional.empty();
		}

		/// <summary>
		/// Strict pass over one entity: each constraint type in turn is filtered on every route,
		/// and the entity is reassessed after a type so the next one works from an assessment taken
		/// after the previous unassignment. Order: late, early, after-end pillar, working hours,
		/// maximal distance, capacity overload; the last two run back to back with no reassessment
		/// between them.
		/// </summary>
		private void FilterAllConstraints(IEntity entity, IOptimizationAlgorithm algorithm)
		{
			this.FilterConstraint(entity, algorithm, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(LateAutoFilterConstraint).TypeHandle));
			this.Reassess(entity);
			this.FilterConstraint(entity, algorithm, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(EarlyAutoFilterConstraint).TypeHandle));
			this.Reassess(entity);
			this.FilterConstraint(entity, algorithm, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(AfterEndPillarAutoFilterConstraint).TypeHandle));
			this.Reassess(entity);
			this.FilterConstraint(entity, algorithm, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(WorkingHoursExceededAutoFilterConstraint).TypeHandle));
			this.Reassess(entity);
			this.FilterConstraint(entity, algorithm, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(MaximalDistanceExceededAutoFilterConstraint).TypeHandle));
			this.FilterConstraint(entity, algorithm, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(CapacityOverloadAutoFilterConstraint).TypeHandle));
			this.Reassess(entity);
		}

		/// <summary>
		/// Gathers violations of one constraint type: each route yields an optional pair of a node
		/// list and a reason list. Nodes and reasons from all routes are flattened and deduplicated
		/// with equals; nodes are unassigned only when at least one reason was found, and those
		/// reasons are streamed with whatever unassignNodes returns.
		/// </summary>
		private void FilterConstraint(IEntity entity, IOptimizationAlgorithm algorithm, global::java.lang.Class constraintType)
		{
			// PresentOptionalPredicate must run before OptionalPairFunction, whose get would throw
			// for a route with no violation.
			List violations = (List)((Collection)entity.getRoutes()).stream().map(new RouteViolationFunction(this, entity, constraintType)).filter(new PresentOptionalPredicate()).map(new OptionalPairFunction()).collect(Collectors.toList());
			List nodes = (List)((Collection)violations).stream().map(new PairFirstFunction()).flatMap(new ListStreamFunction()).distinct().collect(Collectors.toList());
			List reasons = (List)((Collection)violations).stream().map(new PairSecondFunction()).flatMap(new ListStreamFunction()).distinct().collect(Collectors.toList());
			if (!reasons.isEmpty())
			{
				// Unassignment uses the algorithm's whole working list, not only the entity being
				// filtered.
				List unassigned = this.getOptimization().getUnassignNodeManager().unassignNodes(algorithm.getDistinctEntityWorkingList(), nodes);
				reasons.addAll((Collection)unassigned);
				this.getOptimization().getPropertyProvider().getAutoFilterStreamer().stream(global::com.draravan.jopt.framework.codedefinition.StatusCode.AutofilterUnassignedCode, reasons);
			}
		}

		/// <summary>
		/// Delegates to AutoFilter.FindConstraintViolations with this step's property provider,
		/// assessor and node connector; the optional node/reason pair it returns is what
		/// FilterConstraint consumes.
		/// </summary>
		private Optional FindRouteViolations(IEntity entity, global::java.lang.Class constraintType, ILogicEntityRoute route)
		{
			return AutoFilter.FindConstraintViolations(entity, route, this.getOptimization().getPropertyProvider(), this.getAssessor(), this.getOptimization().getNodeConnector(), constraintType);
		}

		/// <summary>
		/// Wraps one element in a mutable ArrayList; Arrays.asList alone is fixed-size, so the copy
		/// allows later adds and removes.
		/// </summary>
		private static ArrayList ToMaxDistanceList(IOptimizationElement element)
		{
			return new ArrayList((Collection)Arrays.asList(new IOptimizationElement[] { element }));
		}

		/// <summary>
		/// Same one-element mutable list as ToMaxDistanceList.
		/// </summary>
		private static ArrayList ToWorkingHoursList(IOptimizationElement element)
		{
			return new ArrayList((Collection)Arrays.asList(new IOptimizationElement[] { element }));
		}

		/// <summary>
		/// Same one-element mutable list as ToMaxDistanceList.
		/// </summary>
		private static ArrayList ToLateList(IOptimizationElement element)
		{
			return new ArrayList((Collection)Arrays.asList(new IOptimizationElement[] { element }));
		}

		private static ArrayList ToEarlyList(IOptimizationElement element)
		{
			return new ArrayList((Collection)Arrays.asList(new IOptimizationElement[] { element }));
		}

		/// <summary>
		/// Same one-element mutable list as ToMaxDistanceList; the condition and resource mismatch
		/// variants below match it too.
		/// </summary>
		private static ArrayList ToCapacityOverloadList(IOptimizationElement element)
		{
			return new ArrayList((Collection)Arrays.asList(new IOptimizationElement[] { element }));
		}

		private static ArrayList ToConditionList(IOptimizationElement element)
		{
			return new ArrayList((Collection)Arrays.asList(new IOptimizationElement[] { element }));
		}

		private static ArrayList ToResourceMismatchList(IOptimizationElement element)
		{
			return new ArrayList((Collection)Arrays.asList(new IOptimizationElement[] { element }));
		}

		/// <summary>
		/// Reference identity, not equals: only the very same element object matches. Every
		/// IsSame...Element helper below compares this way.
		/// </summary>
		private static bool IsSameCapacityOverloadElement(IOptimizationElement element, IOptimizationElement other)
		{
			return (object)other == (object)element;
		}

		private static bool IsSameConditionElement(IOptimizationElement element, IOptimizationElement other)
		{
			return (object)other == (object)element;
		}

		private static bool IsSameResourceMismatchElement(IOptimizationElement element, IOptimizationElement other)
		{
			return (object)other == (object)element;
		}

		private static bool IsSameEarlyElement(IOptimizationElement element, IOptimizationElement other)
		{
			return (object)other == (object)element;
		}

		private static bool IsSameLateElement(IOptimizationElement element, IOptimizationElement other)
		{
			return (object)other == (object)element;
		}

		private static bool IsSameMaxDistanceElement(IOptimizationElement element, IOptimizationElement other)
		{
			return (object)other == (object)element;
		}

		private static bool IsSameWorkingHoursElement(IOptimizationElement element, IOptimizationElement other)
		{
			return (object)other == (object)element;
		}

		/// <summary>
		/// Matches by id through Equals on the node ids, so a reason about a different object with
		/// an equal id still matches, and the reason's description is never consulted. Every
		/// Matches...Reason helper below runs this same test.
		/// </summary>
		private static bool MatchesMaxDistanceReason(IOptimizationElement element, INodeFilterReason reason)
		{
			return element.getId().Equals(reason.getNode().getId());
		}

		private static bool MatchesWorkingHoursReason(IOptimizationElement element, INodeFilterReason reason)
		{
			return element.getId().Equals(reason.getNode().getId());
		}

		private static bool MatchesLateReason(IOptimizationElement element, INodeFilterReason reason)
		{
			return element.getId().Equals(reason.getNode().getId());
		}

		private static bool MatchesEarlyReason(IOptimizationElement element, INodeFilterReason reason)
		{
			return element.getId().Equals(reason.getNode().getId());
		}

		private static bool MatchesResourceMismatchReason(IOptimizationElement element, INodeFilterReason reason)
		{
			return element.getId().Equals(reason.getNode().getId());
		}

		private static bool MatchesConditionReason(IOptimizationElement element, INodeFilterReason reason)
		{
			return element.getId().Equals(reason.getNode().getId());
		}

		private static bool MatchesCapacityOverloadReason(IOptimizationElement element, INodeFilterReason reason)
		{
			return element.getId().Equals(reason.getNode().getId());
		}

		private static bool MatchesDecrementReason(IOptimizationElement element, INodeFilterReason reason)
		{
			return element.getId().Equals(reason.getNode().getId());
		}

		/// <summary>
		/// Uses the constraint's last-run threshold when lastExecutedPercentage equals the final
		/// schedule entry, 98 with the default schedule, and its ordinary threshold otherwise.
		/// </summary>
		private double GetThreshold(IAutoFilterNodeConstraint constraint)
		{
			if (this.IsLastScheduledRun())
			{
				return constraint.getThresholdLastRun();
			}
			return constraint.getThreshold();
		}

		/// <summary>
		/// Exact, case-sensitive comparison with the label CreateReasonForElement writes; each
		/// Is...Reason helper below tests its own label the same way.
		/// </summary>
		private static bool IsMaxDistanceReason(INodeFilterReason reason)
		{
			return reason.getDescription().Equals("MAX DISTANCE EXCEEDED");
		}

		private static bool IsWorkingHoursReason(INodeFilterReason reason)
		{
			return reason.getDescription().Equals("WORKINGHOURS EXCEEDED");
		}

		private static bool IsLateReason(INodeFilterReason reason)
		{
			return reason.getDescription().Equals("LATE");
		}

		private static bool IsEarlyReason(INodeFilterReason reason)
		{
			return reason.getDescription().Equals("EARLY");
		}

		private static bool IsCapacityOverloadReason(INodeFilterReason reason)
		{
			return reason.getDescription().Equals("CAPACITY_OVERLOAD");
		}

		private static bool IsConditionReason(INodeFilterReason reason)
		{
			return reason.getDescription().Equals("CONDITION");
		}

		private static bool IsResourceMismatchReason(INodeFilterReason reason)
		{
			return reason.getDescription().Equals("RESOURCE MISMATCH");
		}

		/// <summary>
		/// Arguments are swapped in Double.compare, giving descending order: comparing quotient 0.9
		/// with 0.5 yields a negative value, so 0.9 sorts first.
		/// </summary>
		private static int CompareByQuotientDescending(INodeFilterReason first, INodeFilterReason second)
		{
			return global::java.lang.Double.compare(second.getQuotient(), first.getQuotient());
		}

		/// <summary>
		/// Returns a new list holding only the node, whatever route is passed.
		/// </summary>
		private static List CreateSingleNodeList(INode node, ILogicEntityRoute route)
		{
			ArrayList list = new ArrayList();
			((List)list).add(node);
			return list;
		}

		/// <summary>
		/// Same result as CreateSingleNodeList.
		/// </summary>
		private static List CreateNodeRouteList(INode node, ILogicEntityRoute route)
		{
			ArrayList list = new ArrayList();
			((List)list).add(node);
			return list;
		}

		/// <summary>
		/// Appends the node to the given list and returns that same list, so the argument itself is
		/// changed.
		/// </summary>
		private static List AppendToNodeList(INode node, ILogicEntityRoute route, List list)
		{
			list.add(node);
			return list;
		}

		/// <summary>
		/// Same behaviour as AppendToNodeList: the passed list is changed and returned.
		/// </summary>
		private static List AppendToNodeRouteList(INode node, ILogicEntityRoute route, List list)
		{
			list.add(node);
			return list;
		}

		/// <summary>
		/// Strict pass, public so it can also be run from outside: announces the percentage on the
		/// status streamer, reassesses the first working entity and filters it constraint type by
		/// constraint type. Element 0 is read, so the working list must not be empty.
		/// </summary>
		public virtual void RunStrictMode(IOptimizationAlgorithm ioa, double d)
		{
			List list = ioa.getDistinctEntityWorkingList();
			this.getOptimization().getPropertyProvider().getStatusStreamer().stream(global::com.draravan.jopt.framework.codedefinition.StatusCode.AutofilterExecuteCode, new global::java.lang.StringBuilder().append("Last execution - strict mode -  Current percentage: ").append(d).toString());
			IEntity entity = (IEntity)list.get(0);
			// Reassessing first lets FilterAllConstraints start from a state that already reflects
			// the regular pass and the protection changes made just before it.
			this.Reassess(entity);
			this.FilterAllConstraints(entity, ioa);
		}

		/// <summary>
		/// Math.round rounds half up to a long, so 60.5 becomes 61 and 60.4 becomes 60; the result
		/// is boxed back into a Double.
		/// </summary>
		private static global::java.lang.Double RoundToWhole(global::java.lang.Double value)
		{
			return global::java.lang.Double.valueOf((double)global::java.lang.Math.round(value.doubleValue()));
		}

		/// <summary>
		/// List.contains uses equals, unlike the identity checks of the IsSame...Element helpers.
		/// </summary>
		private static bool IsNotInSingletonList(ArrayList list, IOptimizationElement element)
		{
			return !list.contains(element);
		}

		/// <summary>
		/// Same equals-based test as IsNotInSingletonList, for any List.
		/// </summary>
		private static bool IsNotInElementList(List list, IOptimizationElement element)
		{
			return !list.contains(element);
		}

		/// <summary>
		/// True when the reason's node is in the list by equals; IsReasonNodeInList and
		/// IsReasonNodeContained give the same answer.
		/// </summary>
		private static bool ContainsReasonNode(List list, INodeFilterReason reason)
		{
			return list.contains(reason.getNode());
		}

		/// <summary>
		/// Builds at most one reason per element, testing the lists in a fixed priority: working
		/// hours, maximal distance, late, early, resource mismatch, condition, capacity overload.
		/// Membership is by reference identity and the first list holding the element names the
		/// reason, so an element in both the late and the capacity overload lists gets LATE. Empty
		/// when no list holds it.
		/// </summary>
		private static Optional CreateReasonForElement(List workingHours, List maxDistance, List late, List early, List resourceMismatch, List condition, List capacityOverload, IOptimizationElement element)
		{
			NodeFilterReason reason;
			if (((Collection)workingHours).stream().anyMatch(new WorkingHoursElementPredicate(element)))
			{
				reason = new NodeFilterReason("WORKINGHOURS EXCEEDED", element, "AUTOFILTER_RUN");
				return Optional.of(reason);
			}
			if (((Collection)maxDistance).stream().anyMatch(new MaxDistanceElementPredicate(element)))
			{
				reason = new NodeFilterReason("MAX DISTANCE EXCEEDED", element, "AUTOFILTER_RUN");
				return Optional.of(reason);
			}
			if (((Collection)late).stream().anyMatch(new LateElementPredicate(element)))
			{
				reason = new NodeFilterReason("LATE", element, "AUTOFILTER_RUN");
				return Optional.of(reason);
			}
			if (((Collection)early).stream().anyMatch(new EarlyElementPredicate(element)))
			{
				reason = new NodeFilterReason("EARLY", element, "AUTOFILTER_RUN");
				return Optional.of(reason);
			}
			if (((Collection)resourceMismatch).stream().anyMatch(new ResourceMismatchElementPredicate(element)))
			{
				reason = new NodeFilterReason("RESOURCE MISMATCH", element, "AUTOFILTER_RUN");
				return Optional.of(reason);
			}
			if (((Collection)condition).stream().anyMatch(new ConditionElementPredicate(element)))
			{
				reason = new NodeFilterReason("CONDITION", element, "AUTOFILTER_RUN");
				return Optional.of(reason);
			}
			if (((Collection)capacityOverload).stream().anyMatch(new CapacityOverloadElementPredicate(element)))
			{
				reason = new NodeFilterReason("CAPACITY_OVERLOAD", element, "AUTOFILTER_RUN");
				return Optional.of(reason);
			}
			return Optional.empty();
		}

		/// <summary>
		/// Reads all auto-filter flags from the assessor's property provider helper, storing them
		/// even when the filter ends up disabled. Disabled means both the full and the selective
		/// switches are off; either one alone keeps the filter enabled.
		/// </summary>
		private void LoadSettings()
		{
			int i = (this.getAssessor().getPropertyProvider().getPropertyProviderHelper().isUseAutoFilter() ? 1 : 0);
			int i1 = (this.getAssessor().getPropertyProvider().getPropertyProviderHelper().isUseSelectiveAutoFilter() ? 1 : 0);
			this.useStrictModeInLastRun = this.getAssessor().getPropertyProvider().getPropertyProviderHelper().isUseStrictModeInLastAutoFilterExecution();
			this.usePostOptimizationAfterStrict = this.getAssessor().getPropertyProvider().getPropertyProviderHelper().isUsePostOptimizationAfterStrictFiltering();
			this.canDisableNodeProtection = this.getAssessor().getPropertyProvider().getPropertyProviderHelper().isAutoFilterCanDisableNodeProtection();
			this.tryAvoidSplittingJoinedClusters = this.getAssessor().getPropertyProvider().getPropertyProviderHelper().isAutoFilterTryAvoidSplittingJoinedClusters();
			this.tryGracefulNodeFiltering = this.getAssessor().getPropertyProvider().getPropertyProviderHelper().isAutoFilterTryGracefulNodeFiltering();
			this.throwBeforeFilteringResult = this.getAssessor().getPropertyProvider().getPropertyProviderHelper().isAutoFilterThrowBeforeFilteringResult();
			this.throwAfterFilteringResult = this.getAssessor().getPropertyProvider().getPropertyProviderHelper().isAutoFilterThrowAfterFilteringResult();
			if (i == 0 && i1 == 0)
			{
				this.autoFilterDisabled = true;
				return;
			}
			this.autoFilterDisabled = false;
		}

		/// <summary>
		/// Gate for scheduled runs. lastExecutedPercentage is updated before settings load, so a
		/// percentage that turns out disabled is not retried, and settings are read only at the
		/// first scheduled hit rather than on every perform call.
		/// </summary>
		private bool ShouldExecute(IOptimizationAlgorithm ioa)
		{
			if (this.autoFilterDisabled)
			{
				return false;
			}
			// Exact match through Double equals: with the default schedule, progress 80 runs while
			// 79 or 81 do not.
			if (!(this.schedule.contains(global::java.lang.Double.valueOf(ioa.getProgressInPercentage()))))
			{
				return false;
			}
			// Blocks a second run while progress stays on the same scheduled value across several
			// perform calls.
			if (this.lastExecutedPercentage == (double)ioa.getProgressInPercentage())
			{
				return false;
			}
			this.lastExecutedPercentage = (double)ioa.getProgressInPercentage();
			if (this.settingsPending)
			{
				this.LoadSettings();
				this.settingsPending = false;
				// Freshly loaded settings can switch the filter off; from then on the first check
				// returns false on every call.
				if (this.autoFilterDisabled)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Bounds are inclusive for valid values: 0 and 98 pass, anything above 98 or below 0 is
		/// outside.
		/// </summary>
		private static bool IsOutsideScheduleRange(global::java.lang.Double value)
		{
			return value.doubleValue() > 98d || value.doubleValue() < 0f;
		}

		/// <summary>
		/// True when no reason in the list refers to a node with the element's id; the reason's
		/// category is not checked. Every HasNo...Reason helper below uses this same id test.
		/// </summary>
		private static bool HasNoMaxDistanceReason(List reasons, IOptimizationElement element)
		{
			return ((Collection)reasons).stream().noneMatch(new MaxDistanceReasonMatchPredicate(element));
		}

		private static bool IsReasonNodeInList(List list, INodeFilterReason reason)
		{
			return list.contains(reason.getNode());
		}

		/// <summary>
		/// Equals-based membership across all seven lists; true only when none of them holds the
		/// element.
		/// </summary>
		private static bool IsNotInAnyList(List workingHours, List maxDistance, List late, List early, List resourceMismatch, List condition, List capacityOverload, IOptimizationElement element)
		{
			return !(workingHours.contains(element) || maxDistance.contains(element) || late.contains(element) || early.contains(element) || resourceMismatch.contains(element) || condition.contains(element) || capacityOverload.contains(element));
		}

		/// <summary>
		/// True when the entry's list holds two or more items.
		/// </summary>
		private static bool HasMultipleRoutes(Map.Entry entry)
		{
			return ((List)entry.getValue()).size() > 1;
		}

		/// <summary>
		/// Compares the final schedule entry with lastExecutedPercentage, relying on the ascending
		/// schedule to make that entry the highest percentage. A forced run leaves the field as the
		/// last scheduled run set it, so with the default schedule a forced run after the 98 run
		/// still counts as last.
		/// </summary>
		private bool IsLastScheduledRun()
		{
			return ((global::java.lang.Double)this.schedule.get(this.schedule.size() - 1)).doubleValue() == this.lastExecutedPercentage;
		}

		/// <summary>
		/// FilterEntities, RunStrictMode and FilterAllConstraints call this so that constraint
		/// checks read an assessment taken after nodes were removed; the entity is flagged
		/// unassessed before each assess call.
		/// </summary>
		private void Reassess(IEntity entity)
		{
			entity.setIsUnassessed(true);
			this.getAssessor().assess(entity, false);
		}

		/// <summary>
		/// Regular pass, then protection countdown, then strict pass; protections are lowered only
		/// after the regular pass has chosen its nodes, so a node protected at this run stays out
		/// of it.
		/// </summary>
		private void ExecuteAutoFilter(IOptimizationAlgorithm ioa)
		{
			this.FilterEntities(ioa);
			this.DecrementProtections(ioa);
			// Strict mode runs on the final scheduled percentage or on any forced run, provided it
			// is enabled in the settings.
			if (this.IsLastScheduledRun() || this.forcedExecution)
			{
				if (this.useStrictModeInLastRun)
				{
					this.RunStrictMode(ioa, this.lastExecutedPercentage);
				}
			}
			// Ending early depends on IsLastScheduledRun, which a forced run meets only after the
			// final scheduled run has happened; it also needs strict mode on, post-optimization
			// after strict off, and a batch run.
			if (this.IsLastScheduledRun())
			{
				if (this.useStrictModeInLastRun)
				{
					if (!(this.usePostOptimizationAfterStrict))
					{
						if (ioa.isBatchRun())
						{
							ioa.jumpToEnd();
						}
					}
				}
			}
		}

		private static bool HasNoWorkingHoursReason(List reasons, IOptimizationElement element)
		{
			return ((Collection)reasons).stream().noneMatch(new WorkingHoursReasonMatchPredicate(element));
		}

		/// <summary>
		/// True only for a reason that is not protected and whose node is absent from the list;
		/// reasons marked by ProtectReasonConsumer always fail it.
		/// </summary>
		private static bool IsUnlistedUnprotectedReason(List list, INodeFilterReason reason)
		{
			return !(list.contains(reason.getNode()) || reason.isProtected());
		}

		/// <summary>
		/// Treats the entry key as a route and returns the resource it is currently visiting.
		/// </summary>
		private static IResource GetEntryResource(Map.Entry entry)
		{
			return ((ILogicEntityRoute)entry.getKey()).getCurrentVisitingResource();
		}

		/// <summary>
		/// Reads the first working entity, so the working list must not be empty. For each of its
		/// routes, every optimizable node still auto-filter protected loses one remaining protected
		/// execution; the status message is streamed even when no node was protected.
		/// </summary>
		private void DecrementProtections(IOptimizationAlgorithm ioa)
		{
			List list = ioa.getDistinctEntityWorkingList();
			if (this.canDisableNodeProtection)
			{
				((Collection)((IEntity)list.get(0)).getRoutes()).stream().forEach(new RouteProtectionResetConsumer());
				this.getOptimization().getPropertyProvider().getStatusStreamer().stream(global::com.draravan.jopt.framework.codedefinition.StatusCode.AutofilterProtectionRemovedCode, "Decremented autoFilter protections of elements.");
			}
		}

		private static bool HasNoLateReason(List reasons, IOptimizationElement element)
		{
			return ((Collection)reasons).stream().noneMatch(new LateReasonMatchPredicate(element));
		}

		private static bool IsReasonNodeContained(List list, INodeFilterReason reason)
		{
			return list.contains(reason.getNode());
		}

		private static bool HasNoEarlyReason(List reasons, IOptimizationElement element)
		{
			return ((Collection)reasons).stream().noneMatch(new EarlyReasonMatchPredicate(element));
		}

		private static bool HasNoResourceMismatchReason(List reasons, IOptimizationElement element)
		{
			return ((Collection)reasons).stream().noneMatch(new ResourceMismatchReasonMatchPredicate(element));
		}

		private static bool HasNoConditionReason(List reasons, IOptimizationElement element)
		{
			return ((Collection)reasons).stream().noneMatch(new ConditionReasonMatchPredicate(element));
		}

		/// <summary>
		/// Casts to INode, so only nodes may reach this helper.
		/// </summary>
		private static void DecrementProtection(IOptimizationElement element)
		{
			((INode)element).decrementCurrentAutoFilterProtectedExecutions();
		}

		private static bool HasNoCapacityOverloadReason(List reasons, IOptimizationElement element)
		{
			return ((Collection)reasons).stream().noneMatch(new CapacityOverloadReasonMatchPredicate(element));
		}

		/// <summary>
		/// Casts to INode; DecrementRouteProtections applies it to raw route elements, so every
		/// optimizable element of a route must be a node.
		/// </summary>
		private static bool IsOptimizableNode(IOptimizationElement element)
		{
			return ((INode)element).isOptimizable();
		}

		private static bool HasNoDecrementReason(List reasons, IOptimizationElement element)
		{
			return ((Collection)reasons).stream().noneMatch(new DecrementReasonMatchPredicate(element));
		}

		/// <summary>
		/// Applies a user execution schedule: a valid list replaces the schedule, and an invalid
		/// one leaves the current schedule in place, which is the default unless an earlier call
		/// set another. Both outcomes are reported on the status streamer.
		/// </summary>
		public virtual void ProcessQuotients(List l)
		{
			Optional optional = ValidateSchedule(this.getOptimization().getPropertyProvider().getWarningStreamer(), l);
			if (optional.isPresent())
			{
				List list = (List)optional.get();
				// The streamed text shows the cleaned list, such as [40.0, 61.0, 90.0], not the
				// raw input.
				this.getOptimization().getPropertyProvider().getStatusStreamer().stream(global::com.draravan.jopt.framework.codedefinition.StatusCode.AutofilterScheduleCode, new global::java.lang.StringBuilder().append(" User schedule: ").append((object)list).toString());
				// A copy is stored, so later changes to the validated list do not reach the
				// schedule.
				this.schedule = new ArrayList((Collection)list);
				return;
			}
			this.getOptimization().getPropertyProvider().getStatusStreamer().stream(global::com.draravan.jopt.framework.codedefinition.StatusCode.AutofilterScheduleCode, new global::java.lang.StringBuilder().append(" User schedule not valid using default: ").append((object)this.schedule).toString());
		}

		/// <summary>
		/// Requests one run on the next perform call regardless of the schedule, the disabled flag
		/// and lastExecutedPercentage; the returned future completes with null after that run. Each
		/// call creates a new future and stores it in place of any earlier one.
		/// </summary>
		public virtual global::java.util.concurrent.CompletableFuture FinishAsync()
		{
			this.completionFuture = new global::java.util.concurrent.CompletableFuture();
			this.forcedExecution = true;
			return this.completionFuture;
		}

		/// <summary>
		/// Runs only the regular pass, with no schedule check, protection countdown or strict mode;
		/// a null algorithm raises IllegalStateException.
		/// </summary>
		[System.Obsolete]
		public virtual void PrepareForAlgorithm(IOptimizationAlgorithm ioa)
		{
			if (ioa == null)
			{
				throw new global::java.lang.IllegalStateException("The optAlgo can not be null.");
			}
			this.FilterEntities(ioa);
		}

		/// <summary>
		/// A forced run bypasses ShouldExecute, so it neither updates lastExecutedPercentage nor
		/// loads settings; before the first scheduled run it uses the field initializer values,
		/// such as strict mode on.
		/// </summary>
		public override void perform(IOptimizationAlgorithm ioa)
		{
			if (this.forcedExecution || this.ShouldExecute(ioa))
			{
				this.ExecuteAutoFilter(ioa);
			}
			// The flag is cleared and the future completed only after ExecuteAutoFilter returns,
			// so a waiting caller sees the finished run.
			if (this.forcedExecution)
			{
				this.forcedExecution = false;
				if (this.completionFuture != null)
				{
					this.completionFuture.complete(null);
				}
			}
		}

		/// <summary>
		/// Renews the auto-filter violation collector of every element that is not a geo resource;
		/// each such element is cast to INode, so any other kind of element would fail the cast
		/// here.
		/// </summary>
		public virtual void ProcessEntity(IEntity ie)
		{
			List elements = ie.getAllEntityElements();
			Iterator iterator = elements.iterator();
			while (iterator.hasNext())
			{
				IOptimizationElement element = (IOptimizationElement)iterator.next();
				// Flavour is compared by reference against the enum constant; geo resources are
				// skipped and never cast to INode.
				if ((object)element.getFlavour() == (object)IOptimizationElement.OptimizationElementFlavour.GeoResourceFlavourValue)
				{
					continue;
				}
				((INode)element).getAutoFilterViolationCollector().renew();
			}
		}

		/// <summary>
		/// Counterpart of ProcessEntity: for the same non-geo-resource elements it reloads the
		/// auto-filter constraints from the assessor's property provider instead of renewing the
		/// collector.
		/// </summary>
		public virtual void ReleaseEntity(IEntity ie)
		{
			List elements = ie.getAllEntityElements();
			Iterator iterator = elements.iterator();
			while (iterator.hasNext())
			{
				IOptimizationElement element = (IOptimizationElement)iterator.next();
				if ((object)element.getFlavour() == (object)IOptimizationElement.OptimizationElementFlavour.GeoResourceFlavourValue)
				{
					continue;
				}
				((INode)element).getAutoFilterViolationCollector().invokeAutoFilterConstraintsFromPropProvider(this.getAssessor().getPropertyProvider());
			}
		}

		/// <summary>
		/// Creates the CallerIdentity on first use and then returns the cached instance, which
		/// GetNodeAboveAverageThreshold passes to Class.newInstance.
		/// </summary>
		internal static global::ikvm.@internal.CallerID GetCallerId()
		{
			if (callerId == null)
			{
				callerId = new CallerIdentity();
			}
			return callerId;
		}

		/// <summary>
		/// Stream predicate over Double values, true when a value lies outside 0 to 98;
		/// ValidateSchedule rejects the whole list on any match.
		/// </summary>
		private sealed class ScheduleRangePredicate : Predicate
		{
			internal ScheduleRangePredicate()
			{
			}

			public bool test(object value)
			{
				return AutoFilterStep.IsOutsideScheduleRange((global::java.lang.Double)value);
			}

			/// <summary>
			/// and, negate and or forward to the interface's default implementations, so this
			/// object composes like any java.util.function.Predicate; every predicate class below
			/// does the same.
			/// </summary>
			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Maps each Double schedule value to its rounded whole value for ValidateSchedule.
		/// </summary>
		private sealed class RoundToWholeFunction : Function
		{
			internal RoundToWholeFunction()
			{
			}

			public object apply(object value)
			{
				return AutoFilterStep.RoundToWhole((global::java.lang.Double)value);
			}

			/// <summary>
			/// compose and andThen forward to the interface defaults, as in every Function class
			/// below.
			/// </summary>
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Consumer over routes used by DecrementProtections; for each route it counts down the
		/// protections of its protected optimizable nodes through DecrementRouteProtections.
		/// </summary>
		private sealed class RouteProtectionResetConsumer : Consumer
		{
			internal RouteProtectionResetConsumer()
			{
			}

			public void accept(object route)
			{
				AutoFilterStep.DecrementRouteProtections((ILogicEntityRoute)route);
			}

			/// <summary>
			/// andThen forwards to the Consumer default, so consumers chain and run in order.
			/// </summary>
			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Captures one node and maps any route to a new list holding only that node.
		/// </summary>
		private sealed class NodeRouteListFunction : Function
		{
			private readonly INode node;

			internal NodeRouteListFunction(INode node)
			{
				this.node = node;
			}

			public object apply(object route)
			{
				return AutoFilterStep.CreateNodeRouteList(this.node, (ILogicEntityRoute)route);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Two-argument form taking a route and an existing list; it appends the captured node to
		/// that list and returns the same list.
		/// </summary>
		private sealed class AppendNodeRouteFunction : BiFunction
		{
			private readonly INode node;

			internal AppendNodeRouteFunction(INode node)
			{
				this.node = node;
			}

			public object apply(object route, object list)
			{
				return AutoFilterStep.AppendToNodeRouteList(this.node, (ILogicEntityRoute)route, (List)list);
			}

			public BiFunction andThen(Function after)
			{
				return BiFunction.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Same mapping as NodeRouteListFunction, through CreateSingleNodeList.
		/// </summary>
		private sealed class SingleNodeListFunction : Function
		{
			private readonly INode node;

			internal SingleNodeListFunction(INode node)
			{
				this.node = node;
			}

			public object apply(object route)
			{
				return AutoFilterStep.CreateSingleNodeList(this.node, (ILogicEntityRoute)route);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Same as AppendNodeRouteFunction, through AppendToNodeList; the passed list is changed.
		/// </summary>
		private sealed class AppendNodeListFunction : BiFunction
		{
			private readonly INode node;

			internal AppendNodeListFunction(INode node)
			{
				this.node = node;
			}

			public object apply(object route, object list)
			{
				return AutoFilterStep.AppendToNodeList(this.node, (ILogicEntityRoute)route, (List)list);
			}

			public BiFunction andThen(Function after)
			{
				return BiFunction.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Maps a constraint-class entry to a node through GetNodeAboveAverageThreshold, using the
		/// captured count and node map; every rejected entry yields null, so its results need a
		/// non-null filter such as NonNullNodePredicate.
		/// </summary>
		private sealed class ReasonResolverFunction : Function
		{
			private readonly AutoFilterStep owner;

			private readonly int count;

			private readonly Map nodesByConstraint;

			internal ReasonResolverFunction(AutoFilterStep owner, int count, Map nodesByConstraint)
			{
				this.owner = owner;
				this.count = count;
				this.nodesByConstraint = nodesByConstraint;
			}

			public object apply(object entry)
			{
				return this.owner.GetNodeAboveAverageThreshold(this.count, this.nodesByConstraint, (Map.Entry)entry);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Keeps non-null values, casting to INode first; a value of another type would fail the
		/// cast.
		/// </summary>
		private sealed class NonNullNodePredicate : Predicate
		{
			internal NonNullNodePredicate()
			{
			}

			public bool test(object node)
			{
				return Objects.nonNull((INode)node);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Passes a reason whose node is contained in the captured list, compared by equals.
		/// </summary>
		private sealed class NotInListReasonPredicate : Predicate
		{
			private readonly List nodes;

			internal NotInListReasonPredicate(List nodes)
			{
				this.nodes = nodes;
			}

			public bool test(object reason)
			{
				return AutoFilterStep.IsReasonNodeContained(this.nodes, (INodeFilterReason)reason);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Marks each reason protected; IsUnlistedUnprotectedReason rejects such reasons
		/// afterwards.
		/// </summary>
		private sealed class ProtectReasonConsumer : Consumer
		{
			internal ProtectReasonConsumer()
			{
			}

			public void accept(object reason)
			{
				((INodeFilterReason)reason).setProtected();
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Selects reasons labelled RESOURCE MISMATCH by exact description match.
		/// </summary>
		private sealed class ResourceMismatchReasonPredicate : Predicate
		{
			internal ResourceMismatchReasonPredicate()
			{
			}

			public bool test(object reason)
			{
				return AutoFilterStep.IsResourceMismatchReason((INodeFilterReason)reason);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Maps a reason to its node.
		/// </summary>
		private sealed class ReasonNodeFunction : Function
		{
			internal ReasonNodeFunction()
			{
			}

			public object apply(object reason)
			{
				return ((INodeFilterReason)reason).getNode();
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Selects reasons labelled CONDITION.
		/// </summary>
		private sealed class ConditionReasonPredicate : Predicate
		{
			internal ConditionReasonPredicate()
			{
			}

			public bool test(object reason)
			{
				return AutoFilterStep.IsConditionReason((INodeFilterReason)reason);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Selects reasons labelled CAPACITY_OVERLOAD.
		/// </summary>
		private sealed class CapacityOverloadReasonPredicate : Predicate
		{
			internal CapacityOverloadReasonPredicate()
			{
			}

			public bool test(object reason)
			{
				return AutoFilterStep.IsCapacityOverloadReason((INodeFilterReason)reason);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Selects reasons labelled EARLY.
		/// </summary>
		private sealed class EarlyReasonPredicate : Predicate
		{
			internal EarlyReasonPredicate()
			{
			}

			public bool test(object reason)
			{
				return AutoFilterStep.IsEarlyReason((INodeFilterReason)reason);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Selects reasons labelled LATE.
		/// </summary>
		private sealed class LateReasonPredicate : Predicate
		{
			internal LateReasonPredicate()
			{
			}

			public bool test(object reason)
			{
				return AutoFilterStep.IsLateReason((INodeFilterReason)reason);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Selects reasons labelled WORKINGHOURS EXCEEDED.
		/// </summary>
		private sealed class WorkingHoursReasonPredicate : Predicate
		{
			internal WorkingHoursReasonPredicate()
			{
			}

			public bool test(object reason)
			{
				return AutoFilterStep.IsWorkingHoursReason((INodeFilterReason)reason);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Selects reasons labelled MAX DISTANCE EXCEEDED.
		/// </summary>
		private sealed class MaxDistanceReasonPredicate : Predicate
		{
			internal MaxDistanceReasonPredicate()
			{
			}

			public bool test(object reason)
			{
				return AutoFilterStep.IsMaxDistanceReason((INodeFilterReason)reason);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Captures the seven category lists and passes an element none of them holds by equals;
		/// the list order matches the parameters of CreateReasonForElement.
		/// </summary>
		private sealed class NotInAnyListPredicate : Predicate
		{
			private readonly List workingHours;

			private readonly List maxDistance;

			private readonly List late;

			private readonly List early;

			private readonly List resourceMismatch;

			private readonly List condition;

			private readonly List capacityOverload;

			internal NotInAnyListPredicate(List workingHours, List maxDistance, List late, List early, List resourceMismatch, List condition, List capacityOverload)
			{
				this.workingHours = workingHours;
				this.maxDistance = maxDistance;
				this.late = late;
				this.early = early;
				this.resourceMismatch = resourceMismatch;
				this.condition = condition;
				this.capacityOverload = capacityOverload;
			}

			public bool test(object element)
			{
				return AutoFilterStep.IsNotInAnyList(this.workingHours, this.maxDistance, this.late, this.early, this.resourceMismatch, this.condition, this.capacityOverload, (IOptimizationElement)element);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Maps an element to a new one-element mutable list; the six sibling
		/// ...ElementListFunction classes below produce identical lists.
		/// </summary>
		private sealed class ResourceMismatchElementListFunction : Function
		{
			internal ResourceMismatchElementListFunction()
			{
			}

			public object apply(object element)
			{
				return AutoFilterStep.ToResourceMismatchList((IOptimizationElement)element);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		private sealed class ConditionElementListFunction : Function
		{
			internal ConditionElementListFunction()
			{
			}

			public object apply(object element)
			{
				return AutoFilterStep.ToConditionList((IOptimizationElement)element);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		private sealed class CapacityOverloadElementListFunction : Function
		{
			internal CapacityOverloadElementListFunction()
			{
			}

			public object apply(object element)
			{
				return AutoFilterStep.ToCapacityOverloadList((IOptimizationElement)element);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		private sealed class EarlyElementListFunction : Function
		{
			internal EarlyElementListFunction()
			{
			}

			public object apply(object element)
			{
				return AutoFilterStep.ToEarlyList((IOptimizationElement)element);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		private sealed class LateElementListFunction : Function
		{
			internal LateElementListFunction()
			{
			}

			public object apply(object element)
			{
				return AutoFilterStep.ToLateList((IOptimizationElement)element);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		private sealed class WorkingHoursElementListFunction : Function
		{
			internal WorkingHoursElementListFunction()
			{
			}

			public object apply(object element)
			{
				return AutoFilterStep.ToWorkingHoursList((IOptimizationElement)element);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		private sealed class MaxDistanceElementListFunction : Function
		{
			internal MaxDistanceElementListFunction()
			{
			}

			public object apply(object element)
			{
				return AutoFilterStep.ToMaxDistanceList((IOptimizationElement)element);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Passes an element when no reason in the captured list has a node with the element's id,
		/// through HasNoDecrementReason.
		/// </summary>
		private sealed class NotOptimizableInListPredicate : Predicate
		{
			private readonly List reasons;

			internal NotOptimizableInListPredicate(List reasons)
			{
				this.reasons = reasons;
			}

			public bool test(object element)
			{
				return AutoFilterStep.HasNoDecrementReason(this.reasons, (IOptimizationElement)element);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Same id test through HasNoCapacityOverloadReason; the reason category is not checked.
		/// </summary>
		private sealed class NotInDecrementListPredicate : Predicate
		{
			private readonly List reasons;

			internal NotInDecrementListPredicate(List reasons)
			{
				this.reasons = reasons;
			}

			public bool test(object element)
			{
				return AutoFilterStep.HasNoCapacityOverloadReason(this.reasons, (IOptimizationElement)element);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Same id test through HasNoConditionReason.
		/// </summary>
		private sealed class NotInResourceListPredicate : Predicate
		{
			private readonly List reasons;

			internal NotInResourceListPredicate(List reasons)
			{
				this.reasons = reasons;
			}

			public bool test(object element)
			{
				return AutoFilterStep.HasNoConditionReason(this.reasons, (IOptimizationElement)element);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Same id test through HasNoResourceMismatchReason.
		/// </summary>
		private sealed class NotInConditionListPredicate : Predicate
		{
			private readonly List reasons;

			internal NotInConditionListPredicate(List reasons)
			{
				this.reasons = reasons;
			}

			public bool test(object element)
			{
				return AutoFilterStep.HasNoResourceMismatchReason(this.reasons, (IOptimizationElement)element);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Same id test through HasNoEarlyReason.
		/// </summary>
		private sealed class NotInCapacityListPredicate : Predicate
		{
			private readonly List reasons;

			internal NotInCapacityListPredicate(List reasons)
			{
				this.reasons = reasons;
			}

			public bool test(object element)
			{
				return AutoFilterStep.HasNoEarlyReason(this.reasons, (IOptimizationElement)element);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Same id test through HasNoLateReason.
		/// </summary>
		private sealed class NotInEarlyListPredicate : Predicate
		{
			private readonly List reasons;

			internal NotInEarlyListPredicate(List reasons)
			{
				this.reasons = reasons;
			}

			public bool test(object element)
			{
				return AutoFilterStep.HasNoLateReason(this.reasons, (IOptimizationElement)element);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Same id test through HasNoWorkingHoursReason.
		/// </summary>
		private sealed class NotInLateListPredicate : Predicate
		{
			private readonly List reasons;

			internal NotInLateListPredicate(List reasons)
			{
				this.reasons = reasons;
			}

			public bool test(object element)
			{
				return AutoFilterStep.HasNoWorkingHoursReason(this.reasons, (IOptimizationElement)element);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Passes reasons that are not protected and whose node is absent from the captured list.
		/// </summary>
		private sealed class UnprotectedReasonPredicate : Predicate
		{
			private readonly List nodes;

			internal UnprotectedReasonPredicate(List nodes)
			{
				this.nodes = nodes;
			}

			public bool test(object reason)
			{
				return AutoFilterStep.IsUnlistedUnprotectedReason(this.nodes, (INodeFilterReason)reason);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Same id test through HasNoMaxDistanceReason.
		/// </summary>
		private sealed class NotInWorkingHoursListPredicate : Predicate
		{
			private readonly List reasons;

			internal NotInWorkingHoursListPredicate(List reasons)
			{
				this.reasons = reasons;
			}

			public bool test(object element)
			{
				return AutoFilterStep.HasNoMaxDistanceReason(this.reasons, (IOptimizationElement)element);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Maps an element to the optional reason from CreateReasonForElement over the captured
		/// lists; PresentOptionalPredicate and OptionalReasonFunction unwrap the result.
		/// </summary>
		private sealed class ReasonForElementFunction : Function
		{
			private readonly List workingHours;

			private readonly List maxDistance;

			private readonly List late;

			private readonly List early;

			private readonly List resourceMismatch;

			private readonly List condition;

			private readonly List capacityOverload;

			internal ReasonForElementFunction(List workingHours, List maxDistance, List late, List early, List resourceMismatch, List condition, List capacityOverload)
			{
				this.workingHours = workingHours;
				this.maxDistance = maxDistance;
				this.late = late;
				this.early = early;
				this.resourceMismatch = resourceMismatch;
				this.condition = condition;
				this.capacityOverload = capacityOverload;
			}

			public object apply(object element)
			{
				return AutoFilterStep.CreateReasonForElement(this.workingHours, this.maxDistance, this.late, this.early, this.resourceMismatch, this.condition, this.capacityOverload, (IOptimizationElement)element);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Drops empty optionals; FilterConstraint relies on it before any get call.
		/// </summary>
		private sealed class PresentOptionalPredicate : Predicate
		{
			internal PresentOptionalPredicate()
			{
			}

			public bool test(object optional)
			{
				return ((Optional)optional).isPresent();
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Unwraps an optional reason; get throws on an empty optional, so PresentOptionalPredicate
		/// must run first.
		/// </summary>
		private sealed class OptionalReasonFunction : Function
		{
			internal OptionalReasonFunction()
			{
			}

			public object apply(object optional)
			{
				return (INodeFilterReason)((Optional)optional).get();
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Passes elements not held by the captured ArrayList, compared by equals.
		/// </summary>
		private sealed class NotInSingletonListPredicate : Predicate
		{
			private readonly ArrayList elements;

			internal NotInSingletonListPredicate(ArrayList elements)
			{
				this.elements = elements;
			}

			public bool test(object element)
			{
				return AutoFilterStep.IsNotInSingletonList(this.elements, (IOptimizationElement)element);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Same equals test as NotInSingletonListPredicate, for any List.
		/// </summary>
		private sealed class NotInElementListPredicate : Predicate
		{
			private readonly List elements;

			internal NotInElementListPredicate(List elements)
			{
				this.elements = elements;
			}

			public bool test(object element)
			{
				return AutoFilterStep.IsNotInElementList(this.elements, (IOptimizationElement)element);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Passes a reason whose node is in the captured list.
		/// </summary>
		private sealed class ReasonNodeInListPredicate : Predicate
		{
			private readonly List nodes;

			internal ReasonNodeInListPredicate(List nodes)
			{
				this.nodes = nodes;
			}

			public bool test(object reason)
			{
				return AutoFilterStep.IsReasonNodeInList(this.nodes, (INodeFilterReason)reason);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Keeps elements that are instances of the captured class; FilterEntities passes the INode
		/// class so other kinds drop out before the cast.
		/// </summary>
		private sealed class ElementTypePredicate : Predicate
		{
			private readonly global::java.lang.Class type;

			internal ElementTypePredicate(global::java.lang.Class type)
			{
				this.type = type;
			}

			public bool test(object element)
			{
				return this.type.isInstance((IOptimizationElement)element);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Class.cast throws for a non-instance, so this must follow ElementTypePredicate built
		/// with the same class.
		/// </summary>
		private sealed class CastToNodeFunction : Function
		{
			private readonly global::java.lang.Class type;

			internal CastToNodeFunction(global::java.lang.Class type)
			{
				this.type = type;
			}

			public object apply(object element)
			{
				return (INode)this.type.cast((IOptimizationElement)element);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Maps each node to whatever AutoFilterSupport.CreateSubstitutionReason returns for it.
		/// </summary>
		private sealed class NodeMapFunction : Function
		{
			internal NodeMapFunction()
			{
			}

			public object apply(object node)
			{
				return AutoFilterSupport.CreateSubstitutionReason((INode)node);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Maps an entry keyed by a route to that route's current visiting resource.
		/// </summary>
		private sealed class EntryResourceFunction : Function
		{
			internal EntryResourceFunction()
			{
			}

			public object apply(object entry)
			{
				return AutoFilterStep.GetEntryResource((Map.Entry)entry);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Keeps entries whose list value holds more than one item.
		/// </summary>
		private sealed class MultiRoutePredicate : Predicate
		{
			internal MultiRoutePredicate()
			{
			}

			public bool test(object entry)
			{
				return AutoFilterStep.HasMultipleRoutes((Map.Entry)entry);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Returns the entry key cast to IResource.
		/// </summary>
		private sealed class EntryKeyFunction : Function
		{
			internal EntryKeyFunction()
			{
			}

			public object apply(object entry)
			{
				return (IResource)((Map.Entry)entry).getKey();
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Returns a fresh copy of the entry's collection, unlike EntryListFunction, which hands
		/// back the entry's own list.
		/// </summary>
		private sealed class EntryValueFunction : Function
		{
			internal EntryValueFunction()
			{
			}

			public object apply(object entry)
			{
				return AutoFilterStep.MapEntryValue((Map.Entry)entry);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Reads a node's importance as an int key.
		/// </summary>
		private sealed class NodeImportanceFunction : ToIntFunction
		{
			internal NodeImportanceFunction()
			{
			}

			public int applyAsInt(object node)
			{
				return ((INode)node).getImportance();
			}
		}

		/// <summary>
		/// Passes a reason whose node is in the captured list, by equals.
		/// </summary>
		private sealed class NodeInReasonListPredicate : Predicate
		{
			private readonly List nodes;

			internal NodeInReasonListPredicate(List nodes)
			{
				this.nodes = nodes;
			}

			public bool test(object reason)
			{
				return AutoFilterStep.ContainsReasonNode(this.nodes, (INodeFilterReason)reason);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Reassesses each entity through the owning step; FilterEntities applies it to every
		/// working entity.
		/// </summary>
		private sealed class AssessEntityConsumer : Consumer
		{
			private readonly AutoFilterStep owner;

			internal AssessEntityConsumer(AutoFilterStep owner)
			{
				this.owner = owner;
			}

			public void accept(object entity)
			{
				this.owner.Reassess((IEntity)entity);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// True for nodes that are currently auto-filter protected.
		/// </summary>
		private sealed class ProtectedNodePredicate : Predicate
		{
			internal ProtectedNodePredicate()
			{
			}

			public bool test(object node)
			{
				return ((INode)node).isAutoFilterProtected();
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			/// <summary>
			/// FilterEntities calls negate on this predicate to keep only unprotected nodes.
			/// </summary>
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Captures the step, entity and constraint class and maps each route to its optional
		/// violation pair.
		/// </summary>
		private sealed class RouteViolationFunction : Function
		{
			private readonly AutoFilterStep owner;

			private readonly IEntity entity;

			private readonly global::java.lang.Class constraintType;

			internal RouteViolationFunction(AutoFilterStep owner, IEntity entity, global::java.lang.Class constraintType)
			{
				this.owner = owner;
				this.entity = entity;
				this.constraintType = constraintType;
			}

			public object apply(object route)
			{
				return this.owner.FindRouteViolations(this.entity, this.constraintType, (ILogicEntityRoute)route);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Unwraps the commons-math Pair of node list and reason list; only present optionals may
		/// reach it.
		/// </summary>
		private sealed class OptionalPairFunction : Function
		{
			internal OptionalPairFunction()
			{
			}

			public object apply(object optional)
			{
				return (global::org.apache.commons.math3.util.Pair)((Optional)optional).get();
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Yields the node list of a violation pair.
		/// </summary>
		private sealed class PairFirstFunction : Function
		{
			internal PairFirstFunction()
			{
			}

			public object apply(object pair)
			{
				return (List)((global::org.apache.commons.math3.util.Pair)pair).getFirst();
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Turns a list into a stream so flatMap can merge the per-route lists into one.
		/// </summary>
		private sealed class ListStreamFunction : Function
		{
			internal ListStreamFunction()
			{
			}

			public object apply(object list)
			{
				return ((Collection)(List)list).stream();
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Yields the reason list of a violation pair.
		/// </summary>
		private sealed class PairSecondFunction : Function
		{
			internal PairSecondFunction()
			{
			}

			public object apply(object pair)
			{
				return (List)((global::org.apache.commons.math3.util.Pair)pair).getSecond();
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Returns the entry's list itself, not a copy, so changes to the result change the map's
		/// value.
		/// </summary>
		private sealed class EntryListFunction : Function
		{
			internal EntryListFunction()
			{
			}

			public object apply(object entry)
			{
				return (List)((Map.Entry)entry).getValue();
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Keeps nodes for which hasRelations is true.
		/// </summary>
		private sealed class HasRelationsPredicate : Predicate
		{
			internal HasRelationsPredicate()
			{
			}

			public bool test(object node)
			{
				return ((INode)node).hasRelations();
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Matches the captured element by reference identity; CreateReasonForElement uses it on
		/// the working-hours list. The six sibling ...ElementPredicate classes below do the same
		/// for their own lists.
		/// </summary>
		private sealed class WorkingHoursElementPredicate : Predicate
		{
			private readonly IOptimizationElement element;

			internal WorkingHoursElementPredicate(IOptimizationElement element)
			{
				this.element = element;
			}

			public bool test(object other)
			{
				return AutoFilterStep.IsSameWorkingHoursElement(this.element, (IOptimizationElement)other);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		private sealed class MaxDistanceElementPredicate : Predicate
		{
			private readonly IOptimizationElement element;

			internal MaxDistanceElementPredicate(IOptimizationElement element)
			{
				this.element = element;
			}

			public bool test(object other)
			{
				return AutoFilterStep.IsSameMaxDistanceElement(this.element, (IOptimizationElement)other);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		private sealed class LateElementPredicate : Predicate
		{
			private readonly IOptimizationElement element;

			internal LateElementPredicate(IOptimizationElement element)
			{
				this.element = element;
			}

			public bool test(object other)
			{
				return AutoFilterStep.IsSameLateElement(this.element, (IOptimizationElement)other);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		private sealed class EarlyElementPredicate : Predicate
		{
			private readonly IOptimizationElement element;

			internal EarlyElementPredicate(IOptimizationElement element)
			{
				this.element = element;
			}

			public bool test(object other)
			{
				return AutoFilterStep.IsSameEarlyElement(this.element, (IOptimizationElement)other);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		private sealed class ResourceMismatchElementPredicate : Predicate
		{
			private readonly IOptimizationElement element;

			internal ResourceMismatchElementPredicate(IOptimizationElement element)
			{
				this.element = element;
			}

			public bool test(object other)
			{
				return AutoFilterStep.IsSameResourceMismatchElement(this.element, (IOptimizationElement)other);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		private sealed class ConditionElementPredicate : Predicate
		{
			private readonly IOptimizationElement element;

			internal ConditionElementPredicate(IOptimizationElement element)
			{
				this.element = element;
			}

			public bool test(object other)
			{
				return AutoFilterStep.IsSameConditionElement(this.element, (IOptimizationElement)other);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		private sealed class CapacityOverloadElementPredicate : Predicate
		{
			private readonly IOptimizationElement element;

			internal CapacityOverloadElementPredicate(IOptimizationElement element)
			{
				this.element = element;
			}

			public bool test(object other)
			{
				return AutoFilterStep.IsSameCapacityOverloadElement(this.element, (IOptimizationElement)other);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Matches a reason whose node id equals the captured element's id; the seven sibling
		/// ...ReasonMatchPredicate classes below run the same id test.
		/// </summary>
		private sealed class MaxDistanceReasonMatchPredicate : Predicate
		{
			private readonly IOptimizationElement element;

			internal MaxDistanceReasonMatchPredicate(IOptimizationElement element)
			{
				this.element = element;
			}

			public bool test(object reason)
			{
				return AutoFilterStep.MatchesMaxDistanceReason(this.element, (INodeFilterReason)reason);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		private sealed class WorkingHoursReasonMatchPredicate : Predicate
		{
			private readonly IOptimizationElement element;

			internal WorkingHoursReasonMatchPredicate(IOptimizationElement element)
			{
				this.element = element;
			}

			public bool test(object reason)
			{
				return AutoFilterStep.MatchesWorkingHoursReason(this.element, (INodeFilterReason)reason);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		private sealed class LateReasonMatchPredicate : Predicate
		{
			private readonly IOptimizationElement element;

			internal LateReasonMatchPredicate(IOptimizationElement element)
			{
				this.element = element;
			}

			public bool test(object reason)
			{
				return AutoFilterStep.MatchesLateReason(this.element, (INodeFilterReason)reason);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		private sealed class EarlyReasonMatchPredicate : Predicate
		{
			private readonly IOptimizationElement element;

			internal EarlyReasonMatchPredicate(IOptimizationElement element)
			{
				this.element = element;
			}

			public bool test(object reason)
			{
				return AutoFilterStep.MatchesEarlyReason(this.element, (INodeFilterReason)reason);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		private sealed class ResourceMismatchReasonMatchPredicate : Predicate
		{
			private readonly IOptimizationElement element;

			internal ResourceMismatchReasonMatchPredicate(IOptimizationElement element)
			{
				this.element = element;
			}

			public bool test(object reason)
			{
				return AutoFilterStep.MatchesResourceMismatchReason(this.element, (INodeFilterReason)reason);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		private sealed class ConditionReasonMatchPredicate : Predicate
		{
			private readonly IOptimizationElement element;

			internal ConditionReasonMatchPredicate(IOptimizationElement element)
			{
				this.element = element;
			}

			public bool test(object reason)
			{
				return AutoFilterStep.MatchesConditionReason(this.element, (INodeFilterReason)reason);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		private sealed class CapacityOverloadReasonMatchPredicate : Predicate
		{
			private readonly IOptimizationElement element;

			internal CapacityOverloadReasonMatchPredicate(IOptimizationElement element)
			{
				this.element = element;
			}

			public bool test(object reason)
			{
				return AutoFilterStep.MatchesCapacityOverloadReason(this.element, (INodeFilterReason)reason);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		private sealed class DecrementReasonMatchPredicate : Predicate
		{
			private readonly IOptimizationElement element;

			internal DecrementReasonMatchPredicate(IOptimizationElement element)
			{
				this.element = element;
			}

			public bool test(object reason)
			{
				return AutoFilterStep.MatchesDecrementReason(this.element, (INodeFilterReason)reason);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Marker caller identity; GetCallerId keeps one instance for building constraint objects
		/// from their class.
		/// </summary>
		private sealed class CallerIdentity : global::ikvm.@internal.CallerID
		{
			internal CallerIdentity()
			{
			}
		}

		/// <summary>
		/// Tests isOptimizable after a cast to INode; it is applied both to already cast nodes and
		/// to raw route elements.
		/// </summary>
		private sealed class OptimizableNodePredicate : Predicate
		{
			internal OptimizableNodePredicate()
			{
			}

			public bool test(object element)
			{
				return AutoFilterStep.IsOptimizableNode((IOptimizationElement)element);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Lowers each node's remaining protected executions by one through DecrementProtection.
		/// </summary>
		private sealed class DecrementProtectionConsumer : Consumer
		{
			internal DecrementProtectionConsumer()
			{
			}

			public void accept(object element)
			{
				AutoFilterStep.DecrementProtection((IOptimizationElement)element);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Comparator over INodeFilterReason ordering by quotient, highest first; the static
		/// reasonQuotientComparer field holds the instance in use.
		/// </summary>
		private sealed class ReasonQuotientComparer : Comparator
		{
			internal ReasonQuotientComparer()
			{
			}

			public int compare(object first, object second)
			{
				return AutoFilterStep.CompareByQuotientDescending((INodeFilterReason)first, (INodeFilterReason)second);
			}

			/// <summary>
			/// The thenComparing and reversed members forward to the Comparator defaults; reversed
			/// would put the lowest quotient first.
			/// </summary>
			public Comparator thenComparing(Comparator other)
			{
				return Comparator.__DefaultMethods.thenComparing(this, other);
			}

			/// <summary>
			/// equals is reference equality through the object helper, so two comparer instances
			/// never compare equal.
			/// </summary>
			public bool equals(object other)
			{
				return global::java.lang.Object.instancehelper_equals(this, other);
			}

			public Comparator reversed()
			{
				return Comparator.__DefaultMethods.reversed(this);
			}

			public Comparator thenComparing(Function keyExtractor, Comparator keyComparator)
			{
				return Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
			}

			public Comparator thenComparing(Function keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparing(this, keyExtractor);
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
