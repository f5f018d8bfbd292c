/*
 * Holds one master node and a list of related nodes, and checks the relation between them against
 * an entity's routes. The public four-argument checkRelation collects route-element details for
 * every node and copies any that are found only on a route into the entity's relationship
 * controller. It then either records a zero cost and reports the related nodes that have no
 * details, or passes the details to the abstract checkRelation that subclasses implement. The
 * master must be set before the related list, because setRelatedNodes compares ids against it. A
 * RelationMode decides whether related nodes are filtered, and only WEAK turns filtering off.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.route.controller;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.node;
using IKVM.Attributes;
using ikvm.@internal;
using java.lang;
using java.util;
using java.util.function;

namespace com.draravan.jopt.member.unit.relation.node2node
{
    /// <summary>
    /// Subclasses supply the actual assessment through the six-argument checkRelation and
    /// needsFullJobLevelEvaluation. This base keeps the nodes, the mode and the route lookups that
    /// those checks share.
    /// </summary>
    [Implements(new[] { "com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation" })]
    [System.Serializable]
    [SourceFile(null)]
    public abstract class AbstracNode2NodeRelation : java.lang.Object, INode2NodeRelation, INodeRelation, java.io.Serializable.__Interface, ISerializable
    {
        // Nested Types
        [System.Serializable]
        [InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        [Signature("Ljava/lang/Enum<Lcom/draravan/jopt/member/unit/relation/node2node/AbstracNode2NodeRelation$RelationMode;>;")]
        [SourceFile(null)]
        [IKVM.Attributes.ModifiersAttribute(Modifiers.Public | Modifiers.Super | Modifiers.Final | Modifiers.Enum)]
        public sealed class RelationMode : java.lang.Enum
        {
            /// <summary>
            /// Ordinal 0, and the mode the constructor sets by default.
            /// </summary>
            [IKVM.Attributes.ModifiersAttribute(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            internal static readonly RelationMode StrongMode;

            /// <summary>
            /// Ordinal 1, and the only mode for which setRelationMode sets filterRelatedNodes to
            /// false.
            /// </summary>
            [IKVM.Attributes.ModifiersAttribute(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            internal static readonly RelationMode WeakMode;

            [IKVM.Attributes.ModifiersAttribute(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            internal static readonly RelationMode WeakToMaterMode;

            [IKVM.Attributes.ModifiersAttribute(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            internal static readonly RelationMode WeakToRelatedMode;

            /// <summary>
            /// Holds the constants in ordinal order and is shared by the whole type, so values()
            /// hands out clones rather than this array.
            /// </summary>
            [IKVM.Attributes.ModifiersAttribute(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
            private static RelationMode[] @__values;

            /// <summary>
            /// The strings passed here are the names valueOf matches, for example "WEAK_TO_MATER"
            /// rather than the field name WeakToMaterMode.
            /// </summary>
            static RelationMode()
            {
                StrongMode = new RelationMode("STRONG", 0);
                WeakMode = new RelationMode("WEAK", 1);
                WeakToMaterMode = new RelationMode("WEAK_TO_MATER", 2);
                WeakToRelatedMode = new RelationMode("WEAK_TO_RELATED", 3);
                @__values = new RelationMode[] { StrongMode, WeakMode, WeakToMaterMode, WeakToRelatedMode };
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Signature("()V")]
            private RelationMode(string name, int ordinal)
            : base(name, ordinal)
            {
                GC.KeepAlive(this);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static RelationMode[] values()
            {
                // Callers get a fresh copy, so changing the returned array cannot reorder or
                // replace the shared constants.
                return (RelationMode[])@__values.Clone();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static RelationMode valueOf(string str)
            {
                // Java's Enum.valueOf matches the exact constant name and throws
                // IllegalArgumentException for an unknown one. A null name makes it throw a
                // NullPointerException instead.
                return (RelationMode)java.lang.Enum.valueOf(ClassLiteral<RelationMode>.Value, str);
            }

            /// <summary>
            /// These properties expose the constants under their Java names, so STRONG returns the
            /// same instance as StrongMode.
            /// </summary>
            [IKVM.Attributes.ModifiersAttribute(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            public static RelationMode STRONG { [HideFromJava] get { return StrongMode; } }

            [IKVM.Attributes.ModifiersAttribute(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            public static RelationMode WEAK { [HideFromJava] get { return WeakMode; } }

            [IKVM.Attributes.ModifiersAttribute(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            public static RelationMode WEAK_TO_MATER { [HideFromJava] get { return WeakToMaterMode; } }

            [IKVM.Attributes.ModifiersAttribute(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            public static RelationMode WEAK_TO_RELATED { [HideFromJava] get { return WeakToRelatedMode; } }
        }

        // Used by setRelatedNodes to reject a list that contains the master. Matching goes through
        // isMasterNode by id, so a different object with the master's id also counts as a match.
        [SpecialName]
        private sealed class MasterNodeMatchPredicate : Predicate
        {
            private readonly AbstracNode2NodeRelation relation;

            internal MasterNodeMatchPredicate(AbstracNode2NodeRelation relation) {
                this.relation = relation;
            }

            public bool test(object i) { return relation.isMasterNode((INode)i); }
            [SpecialName]
            public Predicate and(Predicate p)
			{
				// Each wrapper in this class forwards the interface's default combinators (and,
				// negate, or, compose, andThen) to the helper type that ships with the interface.
				return Predicate.__DefaultMethods.and(this, p);
			}
            [SpecialName]
            public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}
            [SpecialName]
            public Predicate or(Predicate p)
			{
				return Predicate.__DefaultMethods.or(this, p);
			}
        }


        // Adds each node it receives to the given result as invalid. checkRelation uses it to
        // report related nodes that have no details.
        [SpecialName]
        private sealed class AddInvalidNodeConsumer : Consumer
        {
            private readonly IEntityRestrictionResult invalidResult;

            internal AddInvalidNodeConsumer(IEntityRestrictionResult invalidResult) {
                this.invalidResult = invalidResult;
            }

            public void accept(object @in) { invalidResult.addInvalidNode((INode)@in); }
            [SpecialName]
            public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
        }

        // Looks up details that the entity's relationship controller already holds for a node and
        // yields an Optional.
        [SpecialName]
        private sealed class RelationDetailsFunction : Function
        {
            private readonly IEntity entity;

            internal RelationDetailsFunction(IEntity entity) {
                this.entity = entity;
            }

            public object apply(object n) { return relationDetailsOf(entity, (INode)n); }
            [SpecialName]
            public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}
            [SpecialName]
            public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
        }

        // Keeps only non-empty Optionals. It pairs with OptionalValueFunction, which must run
        // after it.
        [SpecialName]
        private sealed class PresentOptionalPredicate : Predicate
        {
            internal PresentOptionalPredicate() {
            }

            public bool test(object a) { return ((Optional)a).isPresent(); }
            [SpecialName]
            public Predicate and(Predicate p)
			{
				return Predicate.__DefaultMethods.and(this, p);
			}
            [SpecialName]
            public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}
            [SpecialName]
            public Predicate or(Predicate p)
			{
				return Predicate.__DefaultMethods.or(this, p);
			}
        }

        [SpecialName]
        private sealed class OptionalValueFunction : Function
        {
            internal OptionalValueFunction() {
            }

            /// <summary>
            /// Optional.get throws NoSuchElementException on an empty Optional, so this is safe
            /// only after PresentOptionalPredicate has filtered the stream.
            /// </summary>
            public object apply(object r) { return (ILogicRouteElementDetailItem)((Optional)r).get(); }
            [SpecialName]
            public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}
            [SpecialName]
            public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
        }


        // Unlike RelationDetailsFunction, this searches the entity's routes through
        // getDetailsOfElement instead of the relationship controller.
        [SpecialName]
        private sealed class ElementDetailsFunction : Function
        {
            private readonly IEntity entity;

            internal ElementDetailsFunction(IEntity entity) {
                this.entity = entity;
            }

            public object apply(object a) { return AbstracNode2NodeRelation.elementDetailsOf(entity, (INode)a); }
            [SpecialName]
            public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}
            [SpecialName]
            public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
        }


        // Fed by Optional.ifPresent, so it only ever receives a detail item that actually exists.
        [SpecialName]
        private sealed class AddDetailsConsumer : Consumer
        {
            private readonly IEntity entity;

            internal AddDetailsConsumer(IEntity entity) {
                this.entity = entity;
            }

            public void accept(object a) { AbstracNode2NodeRelation.addRelationShipDetails(entity, (ILogicRouteElementDetailItem)a); }
            [SpecialName]
            public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
        }

        // Used by getRouteOfElement to find a route that holds the element in any of its three
        // element collections.
        [SpecialName]
        private sealed class RouteContainsElementPredicate : Predicate
        {
            private readonly IOptimizationElement element;

            internal RouteContainsElementPredicate(IOptimizationElement element) {
                this.element = element;
            }

            public bool test(object a) { return AbstracNode2NodeRelation.routeContainsElement(element, (ILogicEntityRoute)a); }
            [SpecialName]
            public Predicate and(Predicate p)
			{
				return Predicate.__DefaultMethods.and(this, p);
			}
            [SpecialName]
            public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}
            [SpecialName]
            public Predicate or(Predicate p)
			{
				return Predicate.__DefaultMethods.or(this, p);
			}
        }

        // Maps a route to the detail item it keeps for the element. The result may be null, which
        // NonNullDetailPredicate then removes.
        [SpecialName]
        private sealed class RouteElementDetailsFunction : Function
        {
            private readonly IOptimizationElement element;

            internal RouteElementDetailsFunction(IOptimizationElement element) {
                this.element = element;
            }

            public object apply(object a) { return AbstracNode2NodeRelation.routeElementDetails(element, (ILogicEntityRoute)a); }
            [SpecialName]
            public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}
            [SpecialName]
            public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
        }


        [SpecialName]
        private sealed class NonNullDetailPredicate : Predicate
        {
            internal NonNullDetailPredicate() {
            }

            public bool test(object a) { return Objects.nonNull((ILogicRouteElementDetailItem)a); }
            [SpecialName]
            public Predicate and(Predicate p)
			{
				return Predicate.__DefaultMethods.and(this, p);
			}
            [SpecialName]
            public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}
            [SpecialName]
            public Predicate or(Predicate p)
			{
				return Predicate.__DefaultMethods.or(this, p);
			}
        }

        // Fields
        private const long serialVersionUID = 756426246724255723L;
        // Must be set before setRelatedNodes is called. isMasterNode dereferences it without a
        // null check.
        private INode masterNode;
        // A list of INode. setRelatedNodes stores the caller's list itself, while setRelatedNode
        // stores an immutable single-element list.
        [Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/node/INode;>;")]
        private List relatedNodes;
        // True unless the mode is WEAK; see setRelationMode.
        private bool filterRelatedNodes;
        // Starts as StrongMode, set by the constructor.
        private RelationMode myRelationMode;

        // Methods
        public abstract IEntityRestrictionResult checkRelation(IEntity entity, IPropertyProvider provider, CostAdjuster adjuster, ILogicRouteElementDetailItem detailItem, List list, bool flag);

        public abstract bool needsFullJobLevelEvaluation();
        /// <summary>
        /// Checks the relation over the whole entity. The details recorded while the routes were
        /// assessed are used; a node whose details are only found on a route is recorded first.
        /// When the master or every related node has no details, the relation cannot be judged:
        /// it costs nothing and the related nodes without details are reported as invalid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IEntityRestrictionResult checkRelation(IEntity ie, CostAdjuster ca, IPropertyProvider ipp, bool b)
        {
            // The master comes first, followed by the related nodes in their list order. This is
            // the full set of nodes whose details are gathered.
            ArrayList nodes = new ArrayList();
            nodes.add(getMasterNode());
            nodes.addAll(getRelatedNodes());
            Function recorded = new RelationDetailsFunction(ie);
            Function onRoutes = new ElementDetailsFunction(ie);
            Consumer record = new AddDetailsConsumer(ie);
            for (Iterator iterator = nodes.iterator(); iterator.hasNext();)
            {
                object node = iterator.next();
                // The route search happens only when the controller has nothing for the node.
                // Details that are already recorded are therefore never replaced.
                if (!((Optional)recorded.apply(node)).isPresent())
                {
                    ((Optional)onRoutes.apply(node)).ifPresent(record);
                }
            }
            // The lookup is made again instead of reusing the first pass, so that items added in
            // the loop above are taken into account.
            Optional masterDetails = (Optional)recorded.apply(getMasterNode());
            // Keeps list order and drops related nodes without details. For example, with related
            // nodes A, B and C where only B has none, the list holds the items for A and C.
            List relatedDetails = (List)getRelatedNodes().stream().map(recorded).filter(new PresentOptionalPredicate()).map(new OptionalValueFunction()).collect(java.util.stream.Collectors.toList());
            // Example: the master has details but all three related nodes have none, so
            // relatedDetails is empty and this branch is taken even though the master is fine.
            if (!masterDetails.isPresent() || relatedDetails.isEmpty())
            {
                EntityRestrictionResult result = new EntityRestrictionResult();
                ArrayList missing = new ArrayList();
                // Only related nodes are checked here. A master without details is never added to
                // the result as invalid.
                for (Iterator iterator = getRelatedNodes().iterator(); iterator.hasNext();)
                {
                    object node = iterator.next();
                    if (!((Optional)recorded.apply(node)).isPresent())
                    {
                        missing.add(node);
                    }
                }
                missing.stream().forEach(new AddInvalidNodeConsumer(result));
                // The zero cost is stored under this relation instance in the entity's
                // relationship controller.
                ie.getRelationshipController().putRelation2CostItem(this, com.draravan.jopt.member.bucket.entity.controller.relationship.RelationCost.Zero());
                return result;
            }
            // Provider and adjuster swap places here to match the abstract method's parameter
            // order, which takes the provider first.
            return checkRelation(ie, ipp, ca, (ILogicRouteElementDetailItem)masterDetails.get(), relatedDetails, b);
        }


        // Related nodes that are already set are not re-checked. The id comparison happens only in
        // setRelatedNodes.
        public virtual void setMasterNode(INode in_node)
        {
            masterNode = in_node;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/node/INode;>;)V")]
        public virtual void setRelatedNodes(List l)
        {
			// The master is needed because the next check compares every candidate's id with the
			// master's id.
			if (getMasterNode() == null)
			{
				string msg = "You have to define a master node first.";
				throw new IllegalStateException(msg);
			}

			// Any related node whose id equals the master's id rejects the whole list, and the
			// stored list is left unchanged.
			if (l.stream().anyMatch(new MasterNodeMatchPredicate(this)))
			{
				string msg = "The master node can not be a related node as well.";
				throw new IllegalStateException(msg);
			}

			// The list reference is stored as given, so later changes the caller makes to it also
			// show up here.
			relatedNodes = l;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/unit/IOptimizationElement;)Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
        public static Optional getDetailsOfElement(IEntity ie, IOptimizationElement ioe)
        {
			// Maps each route to its details for the element, drops the nulls and returns any
			// remaining item. The result is an empty Optional when no route holds details for the
			// element.
			return ie.getRoutes().stream().map(new RouteElementDetailsFunction(ioe)).filter(new NonNullDetailPredicate()).findAny();
        }

        public virtual INode getMasterNode()
        {
			return @masterNode;
        }

        [Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/node/INode;>;")]
        public virtual List getRelatedNodes()
        {
			return @relatedNodes;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool hasValidRelatedItem()
        {
			// True when at least one related node is set.
			return !getRelatedNodes().isEmpty();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ModifiersAttribute(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static Optional relationDetailsOf(IEntity entity, INode node)
        {
			// Reads details that were recorded earlier in the entity's relationship controller. It
			// does not search routes.
			return entity.getRelationshipController().getRelationShipDetails(node);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ModifiersAttribute(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static Optional elementDetailsOf(IEntity entity, INode node)
        {
			// The node is passed as the optimization element, and every route of the entity is
			// searched.
			return getDetailsOfElement(entity, node);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ModifiersAttribute(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static void addRelationShipDetails(IEntity entity, ILogicRouteElementDetailItem item)
        {
			// Stores the item in the entity's relationship controller, where relationDetailsOf
			// will later look for it.
			entity.getRelationshipController().addRelationShipDetails(item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ModifiersAttribute(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static ILogicRouteElementDetailItem routeElementDetails(IOptimizationElement element, ILogicEntityRoute route)
        {
			return route.getRouteElementsDetailController().getElementDetails(element);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ModifiersAttribute(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool routeContainsElement(IOptimizationElement element, ILogicEntityRoute route)
        {
			// Checks optimizable elements first, then non-optimizable elements, then pillars. The
			// first collection that contains the element returns true.
			if (!route.getRouteOptimizableElements().isEmpty()
				&& route.getRouteOptimizableElements().contains(element))
			{
				return true;
			}

			if (!route.getRouteNoneOptimizableElements().isEmpty()
				&& route.getRouteNoneOptimizableElements().contains(element))
			{
				return true;
			}

			return !route.getRoutePillars().isEmpty()
				&& route.getRoutePillars().contains(element);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ModifiersAttribute(Modifiers.Private | Modifiers.Synthetic)]
        private bool isMasterNode(INode node)
        {
			// Compares ids as strings with equals, so two distinct node objects that share an id
			// are treated as the same node.
			return java.lang.String.instancehelper_equals(getMasterNode().getId(), node.getId());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AbstracNode2NodeRelation() : base()
        {
			// These defaults match what setRelationMode(StrongMode) would set.
			filterRelatedNodes = true;
            myRelationMode = RelationMode.StrongMode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setRelationMode(RelationMode mode)
        {
            myRelationMode = mode;
            // The first check is overridden by the if/else below it. The net result is that
            // filterRelatedNodes is false for WeakMode and true for STRONG, WEAK_TO_MATER and
            // WEAK_TO_RELATED.
            if (mode.equals(RelationMode.StrongMode))
            {
                filterRelatedNodes = true;
            }

            if (mode.equals(RelationMode.WeakMode))
            {
                filterRelatedNodes = false;
            }
			else
			{
				filterRelatedNodes = true;
			}
        }

        public virtual RelationMode getRelationMode() 
        {
            return myRelationMode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setRelatedNode(INode in_node)
        {
			// Unlike setRelatedNodes, this needs no master and does no id check. The list from
			// Collections.singletonList cannot be changed later.
			relatedNodes = Collections.singletonList(in_node);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]        
        [Obsolete()]
        [java.lang.DeprecatedAttribute()]
        public virtual INode getRelatedNode()
        {
			// Returns the first related node, or null when none is set or the list is empty.
			if (@relatedNodes != null && !@relatedNodes.isEmpty())
			{
				return (INode)@relatedNodes.get(0);
			}

			return null;
        }

        public virtual bool isFilterRelatedNodes()
        {
			return filterRelatedNodes;
        }    

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/unit/IOptimizationElement;)Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
        public static Optional getRouteOfElement(IEntity ie, IOptimizationElement ioe)
        {
			// Returns the first route, in the entity's route order, that contains the element, or
			// an empty Optional when no route does.
			return ie.getRoutes().stream().filter(new RouteContainsElementPredicate(ioe)).findFirst();
        }

        [SecurityCritical]
        [HideFromJava]
        protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes the object's fields through IKVM's Java serialization support.
            ikvm.@internal.Serialization.writeObject(this, info);
        }

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The explicit interface implementation routes .NET serialization to the overridable
            // method above.
            GetObjectData(info, context);
        }

        [HideFromJava]
        protected AbstracNode2NodeRelation(SerializationInfo info, StreamingContext context)
        {
            // Restores the fields through IKVM's Java serialization support.
            ikvm.@internal.Serialization.readObject(this, info);
        }
    }
}
