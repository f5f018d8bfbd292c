/*
 * An abstract base class for nodes in a route optimisation model. It holds each node's visit
 * durations, duty-hour windows, constraints, qualifications, node-to-node relations, subsequent
 * slave nodes, load values and an auto-filter protection counter. Small private Predicate,
 * Function and Consumer classes act as steps in stream pipelines that select duty hours by index,
 * strip resource constraints and unlink relations from the other nodes. Several pieces of state
 * depend on each other: tempDutyHoursActivationInUse decides whether getDutyHours returns the full
 * list or fakeHours, and the relation flags are kept up to date by addNode2NodeRelation and
 * removeNode2NodeRelations. Call order matters for load: after setLoad, setUnloadAll(true) is
 * refused.
 */
using IKVM.Attributes;
using IKVM.Runtime;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Runtime.Versioning;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.color;
using com.draravan.jopt.member.unit.condition;
using com.draravan.jopt.member.unit.condition.resource;
using com.draravan.jopt.member.unit.filter.auto.collecting;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.pnd.depot.node;
using com.draravan.jopt.member.unit.relation.node2node;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.member.unit.violation;
using ikvm.@internal;
using java.io;
using java.lang;
using java.time;
using java.util;
using java.util.@function;
using java.util.stream;
using org.apache.logging.log4j;

namespace com.draravan.jopt.member.unit.node
{
	/// <summary>
	/// Subclasses supply the flavour, the geo-location check and the pillar status. Equality and
	/// hashing go by id, so two nodes of the same runtime class with the same id compare equal.
	/// </summary>
	[Implements(new string[]{"com.draravan.jopt.member.unit.node.INode"})]
	[Serializable]
	[SourceFile(null)]
	public abstract class AbstractNode : AbstractOptimizationElement, INode, IOptimizationElement, java.io.Serializable.__Interface
	{
		// Keeps duty-hour indices that are below the size of the full dutyHours list.
		// tempSetActiveDutyHours uses it so that indices past the end are dropped before they
		// reach get.
		private sealed class DutyHourIndexPredicate : Predicate
		{
			private readonly AbstractNode node;

			internal DutyHourIndexPredicate(AbstractNode node)
			{
				this.node = node;
			}

			public bool test(object value)
			{
				return node.isDutyHourIndexInRange((Integer)value);
			}

			/// <summary>
			/// These three methods delegate to the interface defaults, so this class can be
			/// combined like any Java Predicate. The other helper classes below do the same for
			/// their interfaces.
			/// </summary>
			[SpecialName]
			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		// The second step after DutyHourIndexPredicate. It turns each surviving index into the
		// entry at that position in the full dutyHours list, not in fakeHours.
		private sealed class DutyHourIndexMapper : Function
		{
			private readonly AbstractNode node;

			internal DutyHourIndexMapper(AbstractNode node)
			{
				this.node = node;
			}

			public object apply(object value)
			{
				return node.getDutyHoursAt((Integer)value);
			}

			[SpecialName]
			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose(this, other);
			}

			[SpecialName]
			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen(this, other);
			}
		}

		// Keeps constraints that are instances of the given class, tested with Class.isInstance.
		private sealed class ConstraintTypeFilter : Predicate
		{
			private readonly Class constraintClass;

			internal ConstraintTypeFilter(Class constraintClass)
			{
				this.constraintClass = constraintClass;
			}

			public bool test(object value)
			{
				return constraintClass.isInstance((IConstraint)value);
			}

			[SpecialName]
			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		// Casts a constraint through Class.cast and then to IConstraintResource. Class.cast throws
		// ClassCastException for a non-instance, so a ConstraintTypeFilter for the same class is
		// meant to run first.
		private sealed class ConstraintToResourceMapper : Function
		{
			private readonly Class constraintClass;

			internal ConstraintToResourceMapper(Class constraintClass)
			{
				this.constraintClass = constraintClass;
			}

			public object apply(object value)
			{
				return (IConstraintResource)constraintClass.cast((IConstraint)value);
			}

			[SpecialName]
			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose(this, other);
			}

			[SpecialName]
			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen(this, other);
			}
		}

		// Keeps resource constraints whose isHard returns true.
		private sealed class HardResourceFilter : Predicate
		{
			internal HardResourceFilter()
			{
			}

			public bool test(object value)
			{
				return ((IConstraintResource)value).isHard();
			}

			[SpecialName]
			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		// Runs once for each of this node's relations inside detachNodeRelations and unlinks that
		// relation from every other node it involves.
		private sealed class DetachRelationAction : Consumer
		{
			private readonly AbstractNode node;

			internal DetachRelationAction(AbstractNode node)
			{
				this.node = node;
			}

			public void accept(object value)
			{
				node.detachRelation((INode2NodeRelation)value);
			}

			[SpecialName]
			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		// The first stage of both detachResourceConstraints overloads. Only IConstraintResource
		// instances pass, so the cast in ResourceConstraintCaster cannot fail.
		private sealed class ResourceConstraintFilter : Predicate
		{
			internal ResourceConstraintFilter()
			{
			}

			public bool test(object value)
			{
				return AbstractNode.isResourceConstraint((IConstraint)value);
			}

			[SpecialName]
			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		// The second stage: soft constraints are filtered out here, so they stay attached to the
		// node.
		private sealed class HardConstraintFilter : Predicate
		{
			internal HardConstraintFilter()
			{
			}

			public bool test(object value)
			{
				return ((IConstraint)value).isHard();
			}

			[SpecialName]
			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		private sealed class ResourceConstraintCaster : Function
		{
			internal ResourceConstraintCaster()
			{
			}

			public object apply(object value)
			{
				return AbstractNode.asResourceConstraint((IConstraint)value);
			}

			[SpecialName]
			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose(this, other);
			}

			[SpecialName]
			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen(this, other);
			}
		}

		// This test has a side effect. It removes resourceId from every constraint it sees and
		// passes only those left with no ids. For example, with str A, a constraint holding [A,B]
		// becomes [B] and stays on the node, while one holding [A] becomes empty and is removed.
		private sealed class ResourceRemovalFilter : Predicate
		{
			private readonly string resourceId;

			internal ResourceRemovalFilter(string resourceId)
			{
				this.resourceId = resourceId;
			}

			public bool test(object value)
			{
				return AbstractNode.removeResourceAndCheckEmpty(resourceId, (IConstraintResource)value);
			}

			[SpecialName]
			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		// Paired with ResourceIdsStreamMapper. Together they flatten each constraint's id list
		// into one stream of ids.
		private sealed class ResourceIdsSelector : Function
		{
			internal ResourceIdsSelector()
			{
			}

			public object apply(object value)
			{
				return ((IConstraintResource)value).getResourceIds();
			}

			[SpecialName]
			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose(this, other);
			}

			[SpecialName]
			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen(this, other);
			}
		}

		private sealed class ResourceIdsStreamMapper : Function
		{
			internal ResourceIdsStreamMapper()
			{
			}

			public object apply(object value)
			{
				return ((Collection)(List)value).stream();
			}

			[SpecialName]
			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose(this, other);
			}

			[SpecialName]
			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen(this, other);
			}
		}

		// Routes each node through addSubsequentSlaveNode, so the one-level rule applies to bulk
		// adds as well.
		private sealed class SlaveNodeAdder : Consumer
		{
			private readonly AbstractNode node;

			internal SlaveNodeAdder(AbstractNode node)
			{
				this.node = node;
			}

			public void accept(object value)
			{
				node.addSubsequentSlaveNode((INode)value);
			}

			[SpecialName]
			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		// Captures the relation and its master so that each related node can be visited by
		// detachRelationFromNode.
		private sealed class RelationNodeDetacher : Consumer
		{
			private readonly AbstractNode node;

			private readonly INode2NodeRelation relation;

			private readonly INode masterNode;

			internal RelationNodeDetacher(AbstractNode node, INode2NodeRelation relation, INode masterNode)
			{
				this.node = node;
				this.relation = relation;
				this.masterNode = masterNode;
			}

			public void accept(object value)
			{
				node.detachRelationFromNode(relation, masterNode, (INode)value);
			}

			[SpecialName]
			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		// The serialization version identifier, checked when a serialized node is read back.
		private const long serialVersionUID = -1846054444551810452L;

		// Set once in the static constructor and shared by all nodes.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static Logger logger;

		// The base visit time in milliseconds. setVisitDurationMillis rejects negative values.
		private long visitDurationMillis = 0L;

		private long jointVisitDurationMillis = 0L;

		// The lower bound (2000 ms, that is 2 s) applied when a visit duration is scaled by the
		// visiting resource's efficiency factor.
		private long minimalVisitDurationMillis = 2000L;

		private bool unassigned = false;

		// Filled by addViolation. getViolations returns this live list, not a copy.
		[Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
		private List violations = new ArrayList();

		private double fixCost = 0.0;

		private bool stayNode = false;

		private bool workNode = true;

		private bool offeredNode = false;

		// Works together with lockdownTime: enabling optimisation normally clears the lockdown.
		private bool optimizable = true;

		private double individualOfferedNodeMultiplier = 1.0;

		// The value exposed as importance through setImportance and getImportance.
		private int priority = 1;

		private bool waitOnEarlyArrival = true;

		[Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/relation/node2node/INode2NodeRelation;>;")]
		private List node2nodeRelation = new ArrayList(5);

		private bool hasFullJobLevel = false;

		private bool hasAnyRelation = false;

		[Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/IConstraint;>;")]
		private List constraints = new ArrayList();

		// Created in the constructor with this node, so every node has its own collector.
		private AutoFilterViolationAndConstraintCollector myAutoFilterViolationCollector;

		private bool isDutyHoursIncludeVisitDuration = true;

		private bool useJointVisitDuration = false;

		private bool causingIdleTimeCost = true;

		private bool optional = false;

		private INodeColor nodeColor = NodeColors.DefaultInstance;

		// A count of remaining protected executions. Any value above 0 makes isAutoFilterProtected
		// return true.
		private int numCurrentProtectedExecutions = 0;

		// Keyed by the qualification's runtime class, so a node holds at most one qualification
		// per class. Adding a second one of the same class replaces the first.
		[Signature("Ljava/util/Map<Ljava/lang/Class<+Lcom/draravan/jopt/member/unit/condition/IQualification;>;Lcom/draravan/jopt/member/unit/condition/IQualification;>;")]
		private Map nodeQualifications = new HashMap();

		// Only appended to here, and duplicates are kept. Each detach call adds the resource ids
		// it removed.
		[Signature("Ljava/util/List<Ljava/lang/String;>;")]
		private List lastKnownAttachedRess = new ArrayList();

		[Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/node/INode;>;")]
		private List slaveNodes = new ArrayList();

		// When true, getDutyHours returns fakeHours instead of the full dutyHours list.
		private bool tempDutyHoursActivationInUse = false;

		private bool isApplicableForRouteDependentVisitDurationModification = false;

		// A value of 0 means there is no lockdown. getLockdownTime reports it only while it is
		// positive.
		private long lockdownTime = 0L;

		private bool returnStart = false;

		private Duration stayAtStartDuration = Duration.ZERO;

		[Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/hours/IDutyHours;>;")]
		internal List fakeHours = new ArrayList();

		internal int implausibleScore = 0;

		private bool waitOnEarlyArrivalFirstNode = false;

		private bool allowMoveToReduceFlexTime = false;

		private int priorityFirstNode = 0;

		private int priorityLastNode = 0;

		// The boxed copy of loadv. setUnloadAll checks whether this list is empty.
		[Signature("Ljava/util/List<Ljava/lang/Double;>;")]
		private List load = new ArrayList();

		private double[] loadv;

		private bool unloadAll = false;

		// A value of -1 means the dimension has not been set by setUnloadAllDimension. The same
		// holds for totalLoadDimension.
		private int unloadAllDimension = -1;

		private int totalLoadDimension = -1;

		// May be null. getNodeDepot wraps it in an Optional.
		private INodeDepot depot = null;

		[HideFromJava]
		public abstract override IOptimizationElement.OptimizationElementFlavour getFlavour();

		[HideFromJava]
		public abstract override bool hasRealGeoLocation();

		[HideFromJava]
		public abstract bool isPillarNode();

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		protected internal static void ReservedHook()
		{
		}

		// Allows only one level of slaves. If the incoming node has slaves of its own, they are
		// cleared with a warning before it is added. Duplicates are not checked.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addSubsequentSlaveNode(INode @in)
		{
			if (!@in.getSubsequentSlaveNodes().isEmpty())
			{
				logger.warn(new StringBuilder().append("Subsequent node with id ").append(@in.getId()).append(" is not allowed to hold subseqeunt nodes itself. Subsequent node are removed.")
					.toString());
				@in.resetSubsequentSlaveNodes();
			}
			slaveNodes.add(@in);
		}

		public virtual long getBaseJointVisitDurationMillis()
		{
			return jointVisitDurationMillis;
		}

		public virtual long getBaseVisitDurationMillis()
		{
			return visitDurationMillis;
		}

		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/IConstraint;>;")]
		public virtual List getConstraints()
		{
			return constraints;
		}

		public virtual int getCurrentLeftAutoFilterProtectedExecutions()
		{
			return numCurrentProtectedExecutions;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual long getJointVisitDurationMillis(ILogicEntityRoute iler)
		{
			// Without a route, or when route-dependent scaling is off, the unscaled joint duration
			// is returned.
			if (iler == null)
			{
				return getBaseJointVisitDurationMillis();
			}
			if (!hasRouteDependentVisitDuration())
			{
				return getBaseJointVisitDurationMillis();
			}
			IResource currentVisitingResource = iler.getCurrentVisitingResource();
			double num = currentVisitingResource.getOverallVisitDurationEfficiencyFactor();
			// Scales the joint duration by the visiting resource's efficiency factor and truncates
			// the result toward zero. For example, 60000 ms at factor 0.5 gives 30000 ms, and at
			// factor 0.01 gives 600 ms, which is raised to the 2000 ms minimum.
			long num2 = ByteCodeHelper.d2l((double)jointVisitDurationMillis * num);
			if (num2 < getMinVisitDurationMillis())
			{
				return getMinVisitDurationMillis();
			}
			return num2;
		}

		[Obsolete]
		[Deprecated]
		public virtual int getMinVisitDuration()
		{
			// Uses integer division, so 2500 ms is reported as 2 seconds.
			return (int)(minimalVisitDurationMillis / 1000);
		}

		public virtual long getMinVisitDurationMillis()
		{
			return minimalVisitDurationMillis;
		}

		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/relation/node2node/INode2NodeRelation;>;")]
		public virtual List getNode2NodeRelations()
		{
			return node2nodeRelation;
		}

		public virtual bool hasRelations()
		{
			return hasAnyRelation;
		}

		public virtual bool hasRouteDependentVisitDuration()
		{
			return isApplicableForRouteDependentVisitDurationModification;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/resource/IConstraintResource;>;)V")]
		public virtual void invokeDetachedResourceConstraints(List l)
		{
			// Flattens the id lists of all given constraints and appends them in order. For
			// example, constraints holding [A,B] and [C] add A, B, C.
			List list = (List)((Collection)l).stream().map((Function)(object)new ResourceIdsSelector()).flatMap((Function)(object)new ResourceIdsStreamMapper()).collect(Collectors.toList());
			lastKnownAttachedRess.addAll(list);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private void detachRelation(INode2NodeRelation relation)
		{
			// Reads the master once, then visits every related node of the relation.
			INode masterNode = ((INodeRelation)relation).getMasterNode();
			List relatedNodes = relation.getRelatedNodes();
			((Iterable)relatedNodes).forEach((Consumer)(object)new RelationNodeDetacher(this, relation, masterNode));
		}

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool isResourceConstraint(IConstraint constraint)
		{
			return constraint is IConstraintResource;
		}

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static IConstraintResource asResourceConstraint(IConstraint constraint)
		{
			return (IConstraintResource)constraint;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool removeResourceAndCheckEmpty(string resourceId, IConstraintResource resourceConstraint)
		{
			resourceConstraint.removeResource(resourceId);
			return resourceConstraint.getResourceIds().isEmpty();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private void detachRelationFromNode(INode2NodeRelation relation, INode masterNode, INode relNode)
		{
			// This node is skipped because detachNodeRelations is still streaming over its own
			// relation list and clears that list afterwards. The master is asked again for every
			// related node; after the first call it has nothing left to remove and only recomputes
			// its flags.
			if (relNode != this)
			{
				relNode.removeNode2NodeRelations(relation);
			}
			if (masterNode != this)
			{
				masterNode.removeNode2NodeRelations(relation);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private bool isDutyHourIndexInRange(Integer index)
		{
			return index.intValue() < dutyHours.size();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private IDutyHours getDutyHoursAt(Integer index)
		{
			return (IDutyHours)dutyHours.get(index.intValue());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setOptimizable(bool b)
		{
			// Delegates with the keep flag false, so passing true also clears any lockdown time.
			int num = (b ? 1 : 0);
			setOptimizable(num != 0, false);
		}

		public virtual void setOptimizable(bool b1, bool b2)
		{
			// The second argument keeps the lockdown. The lockdown is reset only when the node
			// becomes optimizable and the second argument is false; turning optimisation off never
			// changes lockdownTime.
			int num = (b1 ? 1 : 0);
			int num2 = (b2 ? 1 : 0);
			optimizable = num != 0;
			if (num != 0 && num2 == 0)
			{
				lockdownTime = 0L;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal AbstractNode()
		{
			// The collector is bound to this instance here, before any subclass constructor body
			// runs.
			myAutoFilterViolationCollector = new AutoFilterViolationAndConstraintCollector(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			// Prints whole minutes, truncated; for example, 150000 ms prints as 2.
			return new StringBuilder().append(getId()).append(" VisitDuration [min] : ").append(visitDurationMillis / 60 / 1000).toString();
		}

		public virtual void tempIncreaseImplausibleScore()
		{
			implausibleScore++;
		}

		public virtual int getTempImplausibleScore()
		{
			return implausibleScore;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Set<Ljava/lang/Integer;>;)V")]
		public virtual void tempSetActiveDutyHours(Set s)
		{
			// The flag is cleared first, so a call that throws leaves temporary activation off,
			// with fakeHours still holding its previous contents.
			tempDutyHoursActivationInUse = false;
			// Takes the selection path only for a non-empty set whose size differs from the full
			// list. A set as large as the full list is treated as "all active" without its
			// contents being checked.
			if (s != null && !s.isEmpty() && s.size() != dutyHours.size())
			{
				ArrayList arrayList = new ArrayList((Collection)s);
				// Sorting the indices keeps fakeHours in the same order as dutyHours. For example,
				// with three duty hours and s = {2, 0}, fakeHours becomes [h0, h2]. With s = {5,
				// 7}, nothing survives and the call throws.
				Collections.sort((List)arrayList);
				List list = (List)((Collection)arrayList).stream().filter((Predicate)(object)new DutyHourIndexPredicate(this)).map((Function)(object)new DutyHourIndexMapper(this)).collect(Collectors.toList());
				if (list.isEmpty())
				{
					string message = "Setting active duty hours failied";
					throw new IllegalStateException(message);
				}
				tempDutyHoursActivationInUse = true;
				fakeHours = list;
				// The preferred-hours controller is re-initialised after the switch, so it reads
				// the new active list.
				getPreferredHoursInteractionController().init(this);
			}
			else
			{
				// A null set throws. An empty set also throws, except when dutyHours is itself
				// empty; then the sizes match and activation simply stays off.
				if (s != null && s.size() == dutyHours.size())
				{
					tempDutyHoursActivationInUse = false;
					return;
				}
				string message2 = "Setting active duty hours failied";
				throw new IllegalStateException(message2);
			}
		}

		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/hours/IDutyHours;>;")]
		public override List getDutyHours()
		{
			// Most callers see the temporarily active subset. getOriginalDutyHours always returns
			// the full list.
			if (!tempDutyHoursActivationInUse)
			{
				return dutyHours;
			}
			return fakeHours;
		}

		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/hours/IDutyHours;>;")]
		public virtual List getOriginalDutyHours()
		{
			return dutyHours;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void resetDutyHoursTempActivation()
		{
			tempDutyHoursActivationInUse = false;
			// The subset is cleared, and the controller is re-initialised so it reads the full
			// list again.
			fakeHours.clear();
			getPreferredHoursInteractionController().init(this);
		}

		public virtual void setNodeColor(INodeColor inc)
		{
			nodeColor = inc;
		}

		public virtual INodeColor getNodeColor()
		{
			return nodeColor;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// Uses the id string's hash. When the id is null, it falls back to the hash of the
			// latitude as text.
			if (getId() != null)
			{
				return java.lang.String.instancehelper_hashCode(getId());
			}
			return java.lang.String.instancehelper_hashCode(java.lang.Double.toString(getLatitude()));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			// Requires exactly the same runtime type, so a subclass instance never equals an
			// instance of its base type.
			if (GetType() != obj.GetType())
			{
				return false;
			}
			// An element with a null id is never equal to anything, itself included.
			if (((IOptimizationElement)obj).getId() == null)
			{
				return false;
			}
			return java.lang.String.instancehelper_equals(((IOptimizationElement)obj).getId(), (object)getId());
		}

		public virtual IAutoFilterViolationAndConstrainCollector getAutoFilterViolationCollector()
		{
			return myAutoFilterViolationCollector;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/filternodeconstraint/IAutoFilterNodeConstraint;>;)V")]
		public virtual void setAutoFilterConstraints(List l)
		{
			myAutoFilterViolationCollector.invokeAutoFilterConstraintsFromUser(l);
		}

		public virtual bool isAutoFilterProtected()
		{
			return numCurrentProtectedExecutions > 0;
		}

		public virtual void setMinAutoFilterProtectedExecutions(int i)
		{
			numCurrentProtectedExecutions = i;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int decrementCurrentAutoFilterProtectedExecutions()
		{
			// Stops at 0 and returns the count left. For example, starting from 2, successive
			// calls return 1, 0, 0.
			if (numCurrentProtectedExecutions == 0)
			{
				return 0;
			}
			numCurrentProtectedExecutions--;
			return getCurrentLeftAutoFilterProtectedExecutions();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual long getVisitDurationMillis(ILogicEntityRoute iler)
		{
			if (iler == null)
			{
				return getBaseVisitDurationMillis();
			}
			// Without a route, or when route-dependent scaling is off, the unscaled visit duration
			// is returned.
			if (!hasRouteDependentVisitDuration())
			{
				return getBaseVisitDurationMillis();
			}
			IResource currentVisitingResource = iler.getCurrentVisitingResource();
			double num = currentVisitingResource.getOverallVisitDurationEfficiencyFactor();
			// Works in whole seconds: the milliseconds are truncated to seconds before scaling.
			// For example, 90500 ms at factor 0.8 gives 90 × 0.8 = 72, returned as 72000 ms. At
			// factor 0.01 it gives 0, which is raised to the 2 s minimum, returned as 2000 ms.
			int num2 = ByteCodeHelper.d2i((double)(visitDurationMillis / 1000) * num);
			if (num2 < getMinVisitDuration())
			{
				return getMinVisitDuration() * 1000L;
			}
			return num2 * 1000L;
		}

		[Obsolete]
		[Deprecated]
		public virtual int getBaseVisitDuration()
		{
			return (int)(visitDurationMillis / 1000);
		}

		[Obsolete]
		[Deprecated]
		public virtual void setVisitDuration(int i)
		{
			// Converts seconds to milliseconds with long arithmetic, so large second counts cannot
			// overflow int.
			visitDurationMillis = i * 1000L;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setMinimalVisitDuration(Duration d)
		{
			// Changes the floor used by both scaled-duration getters.
			minimalVisitDurationMillis = d.toMillis();
		}

		public virtual void setHasRouteDependentVisitDuration(bool b)
		{
			int num = (b ? 1 : 0);
			isApplicableForRouteDependentVisitDurationModification = num != 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setVisitDurationMillis(long l)
		{
			if (l < 0)
			{
				string message = new StringBuilder().append("The visit duration can not be negative: ").append(l).toString();
				throw new IllegalStateException(message);
			}
			visitDurationMillis = l;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setJointVisitDuration(Duration d)
		{
			// useJointVisitDuration only ever switches on; a later zero duration does not turn it
			// off.
			jointVisitDurationMillis = d.toMillis();
			if (jointVisitDurationMillis < 0)
			{
				string message = new StringBuilder().append("The visit duration can not be negative: ").append((object)d).toString();
				throw new IllegalStateException(message);
			}
			if (jointVisitDurationMillis > 0)
			{
				useJointVisitDuration = true;
			}
		}

		public virtual int getBaseJointVisitDuration()
		{
			return (int)(jointVisitDurationMillis / 1000);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete]
		[Deprecated]
		public virtual int getJointVisitDuration(ILogicEntityRoute iler)
		{
			return (int)(getJointVisitDurationMillis(iler) / 1000);
		}

		public virtual bool isUseJointVisitDuration()
		{
			return useJointVisitDuration;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setUnassigned(bool b)
		{
			// Marking a node unassigned also makes it optimizable, which clears its lockdown time.
			int num = (b ? 1 : 0);
			if (num != 0)
			{
				setOptimizable(true);
			}
			unassigned = num != 0;
		}

		public virtual bool isUnassigned()
		{
			return unassigned;
		}

		public virtual void resetLockdownTime()
		{
			lockdownTime = 0L;
		}

		public virtual void setLockdownTime(long l)
		{
			// Only the first positive value is kept. Later calls are ignored until
			// resetLockdownTime, or setOptimizable(true) without the keep flag, sets the field
			// back to 0.
			if (l > 0 && lockdownTime == 0)
			{
				lockdownTime = l;
			}
		}

		[Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Optional getLockdownTime()
		{
			if (lockdownTime > 0)
			{
				return Optional.of((object)Long.valueOf(lockdownTime));
			}
			return Optional.empty();
		}

		public virtual bool isOptimizable()
		{
			return optimizable;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addViolation(IViolation iv)
		{
			violations.add(iv);
		}

		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
		public virtual List getViolations()
		{
			return violations;
		}

		public virtual void setFixCost(double d)
		{
			fixCost = d;
		}

		public virtual double getFixCost()
		{
			return fixCost;
		}

		public virtual bool isStayNode()
		{
			return stayNode;
		}

		public virtual void setIsStayNode(bool b)
		{
			int num = (b ? 1 : 0);
			stayNode = num != 0;
		}

		public virtual bool isWorkNode()
		{
			return workNode;
		}

		public virtual void setIsWorkNode(bool b)
		{
			int num = (b ? 1 : 0);
			workNode = num != 0;
		}

		public virtual bool isOfferedNode()
		{
			return offeredNode;
		}

		public virtual void setIsOfferedNode(bool b)
		{
			int num = (b ? 1 : 0);
			offeredNode = num != 0;
		}

		public virtual double getIndividualOfferedNodeMultiplier()
		{
			return individualOfferedNodeMultiplier;
		}

		public virtual void setIndividualOfferedNodeMultiplier(double d)
		{
			individualOfferedNodeMultiplier = d;
		}

		public virtual void setImportance(int i)
		{
			priority = i;
		}

		public virtual int getImportance()
		{
			return priority;
		}

		public virtual bool isWaitOnEarlyArrival()
		{
			return waitOnEarlyArrival;
		}

		public virtual void setWaitOnEarlyArrival(bool b)
		{
			int num = (b ? 1 : 0);
			waitOnEarlyArrival = num != 0;
		}

		public virtual void setWaitOnEarlyArrivalFirstNode(bool b)
		{
			int num = (b ? 1 : 0);
			waitOnEarlyArrivalFirstNode = num != 0;
		}

		public virtual bool isWaitOnEarlyArrivalFirstNode()
		{
			return waitOnEarlyArrivalFirstNode;
		}

		public virtual void setFirstNodeInRouteImportance(int i)
		{
			priorityFirstNode = i;
		}

		public virtual int getFirstNodeInRouteImportance()
		{
			return priorityFirstNode;
		}

		public virtual void setLastNodeInRouteImportance(int i)
		{
			priorityLastNode = i;
		}

		public virtual int getLastNodeInRouteImportance()
		{
			return priorityLastNode;
		}

		public virtual void setAllowMoveToReduceFlexTime(bool b)
		{
			int num = (b ? 1 : 0);
			allowMoveToReduceFlexTime = num != 0;
		}

		public virtual bool isAllowMoveToReduceFlexTime()
		{
			return allowMoveToReduceFlexTime;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addNode2NodeRelation(INode2NodeRelation innr)
		{
			// A null relation is ignored. The flags are only ever set here;
			// removeNode2NodeRelations is where they are recomputed.
			if (innr != null)
			{
				node2nodeRelation.add(innr);
				if (((INodeRelation)innr).needsFullJobLevelEvaluation())
				{
					hasFullJobLevel = true;
				}
				hasAnyRelation = true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool removeNode2NodeRelations(INode2NodeRelation innr)
		{
			// Records whether the relation was present. The full-job-level flag is then rebuilt by
			// scanning the remaining relations for any that still need full evaluation.
			int num = (node2nodeRelation.remove(innr) ? 1 : 0);
			hasFullJobLevel = false;
			Iterator iterator = getNode2NodeRelations().iterator();
			while (iterator.hasNext())
			{
				INode2NodeRelation iNode2NodeRelation = (INode2NodeRelation)iterator.next();
				if (((INodeRelation)iNode2NodeRelation).needsFullJobLevelEvaluation())
				{
					hasFullJobLevel = true;
					break;
				}
			}
			// hasAnyRelation is cleared only when no relation remains.
			if (getNode2NodeRelations().isEmpty())
			{
				hasAnyRelation = false;
			}
			return num != 0;
		}

		public virtual bool hasFullJobLevelRelations()
		{
			return hasFullJobLevel;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addConstraint(IConstraint ic)
		{
			// Constraints that are null or have no members are dropped without notice.
			if (ic != null && ic.hasMembers())
			{
				constraints.add(ic);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void detachNodeRelations()
		{
			// The other nodes are unlinked first, while this node's list is still intact. The list
			// is cleared afterwards, so the streaming loop does not modify the list it walks.
			if (hasRelations())
			{
				((Collection)node2nodeRelation).stream().forEach((Consumer)(object)new DetachRelationAction(this));
				node2nodeRelation.clear();
			}
		}

		// Removes every hard resource constraint; soft ones stay. The resource ids of the removed
		// constraints are recorded before they are dropped.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void detachResourceConstraints()
		{
			// Collects the hard resource constraints, records all of their ids, and then removes
			// them from the constraint list by equality.
			List list = (List)((Collection)getConstraints()).stream().filter((Predicate)(object)new ResourceConstraintFilter()).filter((Predicate)(object)new HardConstraintFilter()).map((Function)(object)new ResourceConstraintCaster())
				.collect(Collectors.toList());
			invokeDetachedResourceConstraints(list);
			getConstraints().removeAll((Collection)list);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void detachResourceConstraints(string str)
		{
			// Considers only hard resource constraints. Soft ones keep the id str.
			List list = (List)((Collection)getConstraints()).stream().filter((Predicate)(object)new ResourceConstraintFilter()).filter((Predicate)(object)new HardConstraintFilter()).map((Function)(object)new ResourceConstraintCaster())
				.collect(Collectors.toList());
			// For example, with hard constraints holding [A,B] and [A] and str A, the first is
			// kept as [B], the second is removed, and one A is recorded.
			List list2 = (List)((Collection)list).stream().filter((Predicate)(object)new ResourceRemovalFilter(str)).collect(Collectors.toList());
			// The filter has already stripped the ids, so each removed constraint's only id, str,
			// is recorded before the constraints are dropped from the node.
			lastKnownAttachedRess.addAll(Collections.nCopies(list2.size(), str));
			getConstraints().removeAll((Collection)list2);
		}

		[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		public virtual List getLastKnownAttachedAndRemovedResIds()
		{
			return lastKnownAttachedRess;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool removeConstraint(IConstraint ic)
		{
			return constraints.remove(ic);
		}

		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/IConstraint;>;)V")]
		public virtual void setConstraints(List l)
		{
			// A null list is ignored. Otherwise the given list is adopted as it is, so later
			// changes through either reference affect the node.
			if (l != null)
			{
				constraints = l;
			}
		}

		public virtual bool isDutyHoursIncludesVisitDuration()
		{
			return isDutyHoursIncludeVisitDuration;
		}

		public virtual void setIsDutyHoursIncludesVisitDuration(bool b)
		{
			int num = (b ? 1 : 0);
			isDutyHoursIncludeVisitDuration = num != 0;
		}

		public virtual void setIsCausingIdleTimeCost(bool b)
		{
			int num = (b ? 1 : 0);
			causingIdleTimeCost = num != 0;
		}

		public virtual bool isCausingIdleTimeCost()
		{
			return causingIdleTimeCost;
		}

		public virtual void setIsOptional(bool b)
		{
			int num = (b ? 1 : 0);
			optional = num != 0;
		}

		public virtual bool isOptional()
		{
			return optional;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addQualification(IQualification iq)
		{
			if (iq != null)
			{
				// Stores the qualification under its runtime class, replacing any earlier
				// qualification of that exact class.
				nodeQualifications.put(java.lang.Object.instancehelper_getClass(iq), (object)iq);
			}
		}

		[Signature("()Ljava/util/Map<Ljava/lang/Class<+Lcom/draravan/jopt/member/unit/condition/IQualification;>;Lcom/draravan/jopt/member/unit/condition/IQualification;>;")]
		public virtual Map getQualifications()
		{
			return nodeQualifications;
		}

		// Each node passes through addSubsequentSlaveNode, so any slave in the list that has
		// slaves of its own loses them, with a warning.
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/node/INode;>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addSubsequentSlaveNodes(List l)
		{
			((Iterable)l).forEach((Consumer)(object)new SlaveNodeAdder(this));
		}

		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/node/INode;>;")]
		public virtual List getSubsequentSlaveNodes()
		{
			return slaveNodes;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void resetSubsequentSlaveNodes()
		{
			slaveNodes.clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool setIsReturnStart(Duration d)
		{
			// Accepts only durations longer than one whole second. For example, 1.9 s has
			// getSeconds 1 and is refused, while 2 s is accepted. When refused, the method returns
			// false and leaves the previous settings unchanged.
			if (d.getSeconds() > 1)
			{
				stayAtStartDuration = d;
				returnStart = true;
				return true;
			}
			return false;
		}

		public virtual bool isReturnStart()
		{
			return returnStart;
		}

		public virtual Duration getStayAtStartDuration()
		{
			return stayAtStartDuration;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setLoad(double[] darr)
		{
			// Stores the array (returned by getLoad) and also rebuilds the boxed list, which
			// setUnloadAll consults.
			load.clear();
			if (unloadAll)
			{
				logger.warn(new StringBuilder().append("Ingorring  setLoad, as already defined as unloadAll for id: ").append(getId()).toString());
			}
			loadv = darr;
			for (int i = 0; i < darr.Length; i++)
			{
				load.add(java.lang.Double.valueOf(darr[i]));
			}
		}

		public virtual double[] getLoad()
		{
			return loadv;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setUnloadAll(bool b)
		{
			int num = (b ? 1 : 0);
			// Refuses to turn on unload-all once a load is present, and logs a warning instead.
			// Setting it to false is always accepted.
			if (!load.isEmpty() && num != 0)
			{
				logger.warn(new StringBuilder().append("Ingorring  unloadAll = true, as load already defined for id: ").append(getId()).toString());
			}
			else
			{
				unloadAll = num != 0;
			}
		}

		public virtual bool isUnloadAll()
		{
			return unloadAll;
		}

		// Sets the unload-all dimension and the total number of load dimensions together.
		public virtual void setUnloadAllDimension(int i1, int i2)
		{
			unloadAllDimension = i1;
			totalLoadDimension = i2;
		}

		public virtual int getUnloadAllDimension()
		{
			return unloadAllDimension;
		}

		public virtual int getTotalLoadDimension()
		{
			return totalLoadDimension;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete]
		[Deprecated]
		public virtual string getNodeId()
		{
			return getId();
		}

		[Obsolete]
		[Deprecated]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setNodeId(string str)
		{
			setId(str);
		}

		public virtual void setNodeDepot(INodeDepot ind)
		{
			depot = ind;
		}

		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/depot/node/INodeDepot;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Optional getNodeDepot()
		{
			// Returns an empty Optional when no depot has been assigned.
			return Optional.ofNullable((object)depot);
		}

		static AbstractNode()
		{
			// Creates the shared logger once, named after this class.
			logger = LogManager.getLogger(ClassLiteral<AbstractNode>.Value);
		}

		// The constructor used when a serialized node is read back. All restoring is done by the
		// base class.
		[HideFromJava]
		protected AbstractNode(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
