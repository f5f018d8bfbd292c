/*
 * Removes optimization elements from entity routes and keeps a list of what was removed.
 * unassignNodes first drops pillar-extendable elements from the request, then walks node-to-node
 * relations transitively to pull in connected nodes, honouring each relation's mode. It creates
 * one filter reason per pulled-in node, flags and detaches every affected node, and appends
 * subsequent slave nodes. Finally it records the nodes in the instance list and strips them from
 * every route of the given entities. The connected-node search has to run before
 * detachNodeRelations, because it reads each node's relations. The instance's only state is the
 * unassigned list; the nested classes wrap static helpers as java.util.function objects for the
 * stream pipelines.
 */
using System;
using System.Runtime.Serialization;
using System.Security;
using java.util;
using java.util.function;
using java.util.stream;
using ikvm.@internal;
using IKVM.Attributes;


namespace com.draravan.jopt.member.unit.unassign {
    [Serializable]
    [SourceFile(null)]
    [Implements(new string[] {"com.draravan.jopt.member.unit.unassign.INodeUnassigner"})]
    public partial class NodeUnassigner : global::java.lang.Object, INodeUnassigner, global::java.io.Serializable.__Interface, ISerializable {
        // Stream filter that keeps elements which are instances of the given Java class.
        // extractConnectedNodes(list) uses it with INode so that elements which are not nodes are
        // skipped before the cast in CastToNodeFunction.
        private sealed class InstanceOfPredicate : Predicate {
            private readonly global::java.lang.Class type;

            /// <summary>
            /// Default interface methods are forwarded to the shared Java default implementations,
            /// so and, negate and or combine this predicate as the Java interface would.
            /// </summary>
            [HideFromJava]
            Predicate Predicate.and(Predicate other) => Predicate.__DefaultMethods.and(this, other);

            [HideFromJava]
            Predicate Predicate.negate() => Predicate.__DefaultMethods.negate(this);

            [HideFromJava]
            Predicate Predicate.or(Predicate other) => Predicate.__DefaultMethods.or(this, other);

            internal InstanceOfPredicate(global::java.lang.Class type) {
                this.type = type;
            }

            public bool test(object element) {
                return this.type.isInstance((IOptimizationElement)element);
            }
        }

        // Casts an element that already passed InstanceOfPredicate with the same class object to
        // INode; Class.cast would throw for any other element, so it must follow that filter in
        // the pipeline.
        private sealed class CastToNodeFunction : Function {
            private readonly global::java.lang.Class type;

            [HideFromJava]
            Function Function.compose(Function other) => Function.__DefaultMethods.compose(this, other);

            [HideFromJava]
            Function Function.andThen(Function other) => Function.__DefaultMethods.andThen(this, other);

            internal CastToNodeFunction(global::java.lang.Class type) {
                this.type = type;
            }

            public object apply(object element) {
                return (com.draravan.jopt.member.unit.node.INode)this.type.cast((IOptimizationElement)element);
            }
        }

        // Runs a separate transitive connected-node search for each seed node, each with its own
        // empty result set (see collectConnectedNodes).
        private sealed class ConnectedNodesFunction : Function {
            private readonly bool checkMaster;

            [HideFromJava]
            Function Function.compose(Function other) => Function.__DefaultMethods.compose(this, other);

            [HideFromJava]
            Function Function.andThen(Function other) => Function.__DefaultMethods.andThen(this, other);

            internal ConnectedNodesFunction(bool checkMaster) {
                this.checkMaster = checkMaster;
            }

            public object apply(object node) {
                return NodeUnassigner.collectConnectedNodes(this.checkMaster, (com.draravan.jopt.member.unit.node.INode)node);
            }
        }

        // Turns each per-seed result set into a stream so flatMap can merge the results of all
        // seeds into one stream.
        private sealed class SetToStreamFunction : Function {
            [HideFromJava]
            Function Function.compose(Function other) => Function.__DefaultMethods.compose(this, other);

            [HideFromJava]
            Function Function.andThen(Function other) => Function.__DefaultMethods.andThen(this, other);

            internal SetToStreamFunction() {
            }

            public object apply(object set) {
                return ((Collection)(Set)set).stream();
            }
        }

        // Filter that rejects nodes contained in the given list. extractConnectedNodes(list) uses
        // it to drop the seed elements themselves, which the relation walk can reach again through
        // a related node.
        private sealed class NotInListPredicate : Predicate {
            private readonly List nodes;

            [HideFromJava]
            Predicate Predicate.and(Predicate other) => Predicate.__DefaultMethods.and(this, other);

            [HideFromJava]
            Predicate Predicate.negate() => Predicate.__DefaultMethods.negate(this);

            [HideFromJava]
            Predicate Predicate.or(Predicate other) => Predicate.__DefaultMethods.or(this, other);

            internal NotInListPredicate(List nodes) {
                this.nodes = nodes;
            }

            public bool test(object node) {
                return NodeUnassigner.isNotContained(this.nodes, (com.draravan.jopt.member.unit.node.INode)node);
            }
        }

        // Filter used by unassignNodes to exclude IPillarExtendableNode elements from the
        // requested removals.
        private sealed class NonPillarExtendablePredicate : Predicate {
            [HideFromJava]
            Predicate Predicate.and(Predicate other) => Predicate.__DefaultMethods.and(this, other);

            [HideFromJava]
            Predicate Predicate.negate() => Predicate.__DefaultMethods.negate(this);

            [HideFromJava]
            Predicate Predicate.or(Predicate other) => Predicate.__DefaultMethods.or(this, other);

            internal NonPillarExtendablePredicate() {
            }

            public bool test(object element) {
                return NodeUnassigner.isNotPillarExtendable((IOptimizationElement)element);
            }
        }

        // Maps a node to its id; used only to build the debug message that lists the connected
        // nodes found.
        private sealed class NodeIdFunction : Function {
            [HideFromJava]
            Function Function.compose(Function other) => Function.__DefaultMethods.compose(this, other);

            [HideFromJava]
            Function Function.andThen(Function other) => Function.__DefaultMethods.andThen(this, other);

            internal NodeIdFunction() {
            }

            public object apply(object node) {
                return NodeUnassigner.getNodeId((com.draravan.jopt.member.unit.node.INode)node);
            }
        }

        // Builds one relation filter reason per connected node pulled into the unassignment;
        // unassignNodes returns these reasons to its caller.
        private sealed class CreateFilterReasonFunction : Function {
            [HideFromJava]
            Function Function.compose(Function other) => Function.__DefaultMethods.compose(this, other);

            [HideFromJava]
            Function Function.andThen(Function other) => Function.__DefaultMethods.andThen(this, other);

            internal CreateFilterReasonFunction() {
            }

            public object apply(object node) {
                return NodeUnassigner.createRelationFilterReason((com.draravan.jopt.member.unit.node.INode)node);
            }
        }

        // Maps any element to its id for the debug log written when no connected nodes are found.
        private sealed class ElementIdFunction : Function {
            [HideFromJava]
            Function Function.compose(Function other) => Function.__DefaultMethods.compose(this, other);

            [HideFromJava]
            Function Function.andThen(Function other) => Function.__DefaultMethods.andThen(this, other);

            internal ElementIdFunction() {
            }

            public object apply(object element) {
                return ((IOptimizationElement)element).getId();
            }
        }

        // First filter in createCorrectSubsequentNodes; it must come before
        // HasSubsequentSlaveNodesPredicate, because that predicate casts to INode without
        // checking.
        private sealed class IsNodePredicate : Predicate {
            [HideFromJava]
            Predicate Predicate.and(Predicate other) => Predicate.__DefaultMethods.and(this, other);

            [HideFromJava]
            Predicate Predicate.negate() => Predicate.__DefaultMethods.negate(this);

            [HideFromJava]
            Predicate Predicate.or(Predicate other) => Predicate.__DefaultMethods.or(this, other);

            internal IsNodePredicate() {
            }

            public bool test(object element) {
                return NodeUnassigner.isNode((IOptimizationElement)element);
            }
        }

        // Keeps nodes whose subsequent slave node list is not empty.
        private sealed class HasSubsequentSlaveNodesPredicate : Predicate {
            [HideFromJava]
            Predicate Predicate.and(Predicate other) => Predicate.__DefaultMethods.and(this, other);

            [HideFromJava]
            Predicate Predicate.negate() => Predicate.__DefaultMethods.negate(this);

            [HideFromJava]
            Predicate Predicate.or(Predicate other) => Predicate.__DefaultMethods.or(this, other);

            internal HasSubsequentSlaveNodesPredicate() {
            }

            public bool test(object element) {
                return NodeUnassigner.hasSubsequentSlaveNodes((IOptimizationElement)element);
            }
        }

        // Appends each node's subsequent slave nodes to the captured list, which is the caller's
        // list. That list is modified while a separate stream, already collected from it, is being
        // iterated.
        private sealed class AddSubsequentSlaveNodesConsumer : Consumer {
            private readonly List list;

            [HideFromJava]
            Consumer Consumer.andThen(Consumer other) => Consumer.__DefaultMethods.andThen(this, other);

            internal AddSubsequentSlaveNodesConsumer(List list) {
                this.list = list;
            }

            public void accept(object element) {
                NodeUnassigner.addSubsequentSlaveNodes(this.list, (IOptimizationElement)element);
            }
        }

        // Keeps the relations in which the captured node is either the master node or one of the
        // related nodes.
        private sealed class RelatedToNodePredicate : Predicate {
            private readonly com.draravan.jopt.member.unit.node.INode node;

            [HideFromJava]
            Predicate Predicate.and(Predicate other) => Predicate.__DefaultMethods.and(this, other);

            [HideFromJava]
            Predicate Predicate.negate() => Predicate.__DefaultMethods.negate(this);

            [HideFromJava]
            Predicate Predicate.or(Predicate other) => Predicate.__DefaultMethods.or(this, other);

            internal RelatedToNodePredicate(com.draravan.jopt.member.unit.node.INode node) {
                this.node = node;
            }

            public bool test(object relation) {
                return NodeUnassigner.isRelatedToNode(this.node,
                    (com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation)relation);
            }
        }

        // Captures the traversal state for one node: the mode switch, the node being expanded and
        // the set of nodes already found. It maps each relation to the nodes newly reachable
        // through it.
        private sealed class RelationToNodesFunction : Function {
            private readonly bool checkMaster;

            private readonly com.draravan.jopt.member.unit.node.INode node;

            /// <summary>
            /// Shared by reference with the running search. Inside the relation pipeline it is only
            /// read, because nodes are added to it only after that pipeline is collected.
            /// </summary>
            private readonly Set connectedNodes;

            [HideFromJava]
            Function Function.compose(Function other) => Function.__DefaultMethods.compose(this, other);

            [HideFromJava]
            Function Function.andThen(Function other) => Function.__DefaultMethods.andThen(this, other);

            internal RelationToNodesFunction(bool checkMaster,
                com.draravan.jopt.member.unit.node.INode node, Set connectedNodes) {
                this.checkMaster = checkMaster;
                this.node = node;
                this.connectedNodes = connectedNodes;
            }

            public object apply(object relation) {
                return NodeUnassigner.getConnectedNodesOfRelation(this.checkMaster, this.node, this.connectedNodes,
                    (com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation)relation);
            }
        }

        // Flattens the per-relation node lists into one stream of nodes.
        private sealed class ListToStreamFunction : Function {
            [HideFromJava]
            Function Function.compose(Function other) => Function.__DefaultMethods.compose(this, other);

            [HideFromJava]
            Function Function.andThen(Function other) => Function.__DefaultMethods.andThen(this, other);

            internal ListToStreamFunction() {
            }

            public object apply(object list) {
                return ((Collection)((List)list)).stream();
            }
        }

        // Drops null entries from the flattened relation results.
        private sealed class NonNullNodePredicate : Predicate {
            [HideFromJava]
            Predicate Predicate.and(Predicate other) => Predicate.__DefaultMethods.and(this, other);

            [HideFromJava]
            Predicate Predicate.negate() => Predicate.__DefaultMethods.negate(this);

            [HideFromJava]
            Predicate Predicate.or(Predicate other) => Predicate.__DefaultMethods.or(this, other);

            internal NonNullNodePredicate() {
            }

            public bool test(object node) {
                return Objects.nonNull((com.draravan.jopt.member.unit.node.INode)node);
            }
        }

        // Expands a newly found node with the same shared result set. Recursive calls therefore
        // see the nodes found by earlier branches and do not revisit them.
        private sealed class ConnectedNodesWithSetFunction : Function {
            private readonly Set connectedNodes;

            private readonly bool checkMaster;

            [HideFromJava]
            Function Function.compose(Function other) => Function.__DefaultMethods.compose(this, other);

            [HideFromJava]
            Function Function.andThen(Function other) => Function.__DefaultMethods.andThen(this, other);

            internal ConnectedNodesWithSetFunction(Set connectedNodes, bool checkMaster) {
                this.connectedNodes = connectedNodes;
                this.checkMaster = checkMaster;
            }

            public object apply(object node) {
                return NodeUnassigner.collectConnectedNodesInto(this.connectedNodes, this.checkMaster,
                    (com.draravan.jopt.member.unit.node.INode)node);
            }
        }

        // Case-insensitive id match, used by getUnassignedNodesById to return all matches.
        private sealed class ElementIdEqualsPredicate : Predicate {
            private readonly string id;

            [HideFromJava]
            Predicate Predicate.and(Predicate other) => Predicate.__DefaultMethods.and(this, other);

            [HideFromJava]
            Predicate Predicate.negate() => Predicate.__DefaultMethods.negate(this);

            [HideFromJava]
            Predicate Predicate.or(Predicate other) => Predicate.__DefaultMethods.or(this, other);

            internal ElementIdEqualsPredicate(string id) {
                this.id = id;
            }

            public bool test(object element) {
                return NodeUnassigner.isMatchingId(this.id, (IOptimizationElement)element);
            }
        }

        // Case-insensitive id match, used by getUnassignedFirstNodeById; it matches exactly the
        // same way as ElementIdEqualsPredicate.
        private sealed class ElementIdEqualsFirstPredicate : Predicate {
            private readonly string id;

            [HideFromJava]
            Predicate Predicate.and(Predicate other) => Predicate.__DefaultMethods.and(this, other);

            [HideFromJava]
            Predicate Predicate.negate() => Predicate.__DefaultMethods.negate(this);

            [HideFromJava]
            Predicate Predicate.or(Predicate other) => Predicate.__DefaultMethods.or(this, other);

            internal ElementIdEqualsFirstPredicate(string id) {
                this.id = id;
            }

            public bool test(object element) {
                return NodeUnassigner.isFirstMatchingId(this.id, (IOptimizationElement)element);
            }
        }

        // Elements unassigned so far, in insertion order. addUnassignedNodes keeps new additions
        // from duplicating entries already stored here.
        [Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
        private java.util.List myUnassignedNodes;

        // Used both as the reason code and as the text of every filter reason created for a node
        // that is pulled in through a relation.
        public const string RELATION_FILTER_REASON = "RELATIONSHIP_REMOVAL";
        public const string NON_INJECTABLE_REASON = "NODE_NON_INJECTABLE";

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static readonly global::org.apache.logging.log4j.Logger LOGGER;

        // Java serialization version id of the class.
        private const long serialVersionUID = 3306421025370709236L;

        // Both constructors start with an empty unassigned list; the optimization argument is not
        // stored.
        public NodeUnassigner(com.draravan.jopt.framework.body.IOptimization io) {
            this.myUnassignedNodes = new java.util.ArrayList();
        }

        public NodeUnassigner() {
            this.myUnassignedNodes = new java.util.ArrayList();
        }

        [Signature("(Ljava/util/List<+Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)V")]
        public virtual void addUnassignedNodes(global::java.util.List l) {
            // Returns without doing anything if the list is null, for example when field state was
            // not restored.
            if ((object)this.myUnassignedNodes == null) {
                return;
            }

            // Mutates the caller's list: elements already recorded are removed from l first, so
            // only new elements are appended. Duplicates within l itself are not removed.
            // unassignNodes later passes this same trimmed list on to removeFromEntities.
            l.removeAll(((global::java.util.Collection)this.myUnassignedNodes));
            this.myUnassignedNodes.addAll(((global::java.util.Collection)l));
        }

        [Signature(
            "(Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
        private static global::java.util.List createCorrectSubsequentNodes(global::java.util.List c) {
            // Adds the subsequent slave nodes of the listed nodes to the list. Only one level is
            // expanded, because the nodes to expand are collected before any slaves are appended.
            // If no node has slaves, the same list instance comes back unchanged.
            global::java.util.List subsequentNodesList = (global::java.util.List)((global::java.util.Collection)c)
                .stream().filter((global::java.util.function.Predicate)new IsNodePredicate()).filter(
                    (global::java.util.function.Predicate)new HasSubsequentSlaveNodesPredicate()).collect(
                    global::java.util.stream.Collectors.toList());
            // Early return keeps the caller's list identity and skips the distinct pass.
            if (subsequentNodesList.isEmpty()) {
                return c;
            }

            ((global::java.util.Collection)subsequentNodesList).stream().forEach(
                (global::java.util.function.Consumer)new AddSubsequentSlaveNodesConsumer(c));
            // c now has slave nodes appended, possibly repeating existing entries. For example,
            // [N1, S1] where N1 has slaves [S1, S2] grows to [N1, S1, S1, S2] and is returned as a
            // new list [N1, S1, S2].
            return (global::java.util.List)((global::java.util.Collection)c).stream().distinct().collect(
                global::java.util.stream.Collectors.toList());
        }

        /// <summary>
        /// The nodes connected by relations to any of the given elements, transitively, without the
        /// given elements themselves. Elements that are not nodes are skipped.
        /// </summary>
        [Signature(
            "(Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;Z)Ljava/util/List<Lcom/draravan/jopt/member/unit/node/INode;>;")]
        public static global::java.util.List extractConnectedNodes(global::java.util.List l, bool b) {
            // Java class object for INode, shared by the instance filter and the cast so that both
            // check the same type.
            global::java.lang.Class nodeType = global::ikvm.@internal.ClassLiteral<com.draravan.jopt.member.unit.node.INode>.Value;
            // Pipeline: keep the nodes, run one transitive search per node, merge the sets, drop
            // nodes from the input list and remove duplicates. The result keeps the order in which
            // nodes were discovered.
            return (global::java.util.List)((global::java.util.Collection)l).stream().filter(
                    (global::java.util.function.Predicate)new InstanceOfPredicate(nodeType)).map(
                    (global::java.util.function.Function)new CastToNodeFunction(nodeType)).map(
                    (global::java.util.function.Function)new ConnectedNodesFunction(b)).flatMap(
                    (global::java.util.function.Function)new SetToStreamFunction()).filter(
                    (global::java.util.function.Predicate)new NotInListPredicate(l)).distinct().collect(
                    global::java.util.stream.Collectors.toList());
        }

        // Adds to s every node reachable from @in through relations and returns the same set
        // instance. Whether a relation is followed depends on its mode only when b is true. A node
        // joins the set only if the relation-level checks in getConnectedNodesOfRelation find it
        // new, and that is what stops the recursion on cycles.
        [Signature(
            "(Lcom/draravan/jopt/member/unit/node/INode;Ljava/util/Set<Lcom/draravan/jopt/member/unit/node/INode;>;Z)Ljava/util/Set<Lcom/draravan/jopt/member/unit/node/INode;>;")]
        public static global::java.util.Set extractConnectedNodes(
            com.draravan.jopt.member.unit.node.INode @in,
            global::java.util.Set s,
            bool b) {
            bool checkMaster = b;
            // A node without relations adds nothing, and s is returned as passed in.
            global::java.util.List n2nrList = @in.getNode2NodeRelations();
            if (n2nrList.isEmpty()) {
                return s;
            }

            // Nodes reached directly through relations that involve @in, computed against s as it
            // stood before this call added anything.
            global::java.util.List connectedNodes =
                (global::java.util.List)((global::java.util.Collection)n2nrList).stream().filter(
                        (global::java.util.function.Predicate)new RelatedToNodePredicate(@in)).map(
                        (global::java.util.function.Function)new RelationToNodesFunction(checkMaster, @in, s)).flatMap(
                        (global::java.util.function.Function)new ListToStreamFunction()).filter(
                        (global::java.util.function.Predicate)new NonNullNodePredicate()).distinct().collect(
                        global::java.util.stream.Collectors.toList());
            // New nodes are added to s before recursing, so the deeper calls treat them as known.
            // For example, with master A related to B and a start at A with s empty: B is added,
            // B's call finds master A not in s and adds A, and A's call then finds B already in s
            // and stops.
            s.addAll(((global::java.util.Collection)connectedNodes));
            // No new direct neighbours means the search has reached its end along this branch.
            if (connectedNodes.isEmpty()) {
                return s;
            }

            // Recurses into each new node with the same s. The collected union is added back into
            // s, which already holds everything the recursive calls added.
            s.addAll((global::java.util.Collection)((global::java.util.Collection)connectedNodes).stream().map(
                    (global::java.util.function.Function)new ConnectedNodesWithSetFunction(s, checkMaster)).flatMap(
                    (global::java.util.function.Function)new SetToStreamFunction()).distinct().collect(
                    global::java.util.stream.Collectors.toList()));
            return s;
        }

        [Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
        public virtual global::java.util.List getUnassignedNodes() {
            // Returns a copy, so callers can change the result without touching the stored list.
            // The elements themselves are shared.
            return new java.util.ArrayList(((global::java.util.Collection)this.myUnassignedNodes));
        }

        [Modifiers(Modifiers.Private | Modifiers.Synthetic | Modifiers.Static)]
        private static bool isNode(IOptimizationElement element) {
            return (object)element is com.draravan.jopt.member.unit.node.INode;
        }

        [Modifiers(Modifiers.Private | Modifiers.Synthetic | Modifiers.Static)]
        private static bool hasSubsequentSlaveNodes(IOptimizationElement element) {
            // The unchecked cast relies on isNode having filtered the stream first.
            return ((com.draravan.jopt.member.unit.node.INode)element).getSubsequentSlaveNodes().isEmpty() ? false : true;
        }

        [Modifiers(Modifiers.Private | Modifiers.Synthetic | Modifiers.Static)]
        private static void addSubsequentSlaveNodes(global::java.util.List list, IOptimizationElement element) {
            // Appends the node's subsequent slave nodes to the caller's list; duplicates are
            // removed later by createCorrectSubsequentNodes.
            list.addAll(((global::java.util.Collection)((com.draravan.jopt.member.unit.node.INode)element).getSubsequentSlaveNodes()));
        }

        [Modifiers(Modifiers.Private | Modifiers.Synthetic | Modifiers.Static)]
        [Signature("(ZLcom/draravan/jopt/member/unit/node/INode;)Ljava/util/Set<Lcom/draravan/jopt/member/unit/node/INode;>;")]
        private static global::java.util.Set collectConnectedNodes(bool checkMaster, com.draravan.jopt.member.unit.node.INode node) {
            int m = checkMaster ? (int)1 : (int)0;
            // A fresh insertion-ordered set for each seed keeps the searches of different seeds
            // independent and keeps their results in discovery order.
            return NodeUnassigner.extractConnectedNodes(node, new java.util.LinkedHashSet(), m != 0);
        }

        [Modifiers(Modifiers.Private | Modifiers.Synthetic | Modifiers.Static)]
        private static bool isNotContained(global::java.util.List list, com.draravan.jopt.member.unit.node.INode node) {
            return list.contains(node) ? false : true;
        }

        [Modifiers(Modifiers.Private | Modifiers.Synthetic | Modifiers.Static)]
        [Signature(
            "(Ljava/util/Set<Lcom/draravan/jopt/member/unit/node/INode;>;ZLcom/draravan/jopt/member/unit/node/INode;)Ljava/util/Set<Lcom/draravan/jopt/member/unit/node/INode;>;")]
        private static global::java.util.Set collectConnectedNodesInto(
            global::java.util.Set s, bool b, com.draravan.jopt.member.unit.node.INode node) {
            int checkMaster = b ? 1 : 0;
            // Continues an ongoing search; the returned set is s itself, now grown.
            return NodeUnassigner.extractConnectedNodes(node, s, checkMaster != 0);
        }

        [Modifiers(Modifiers.Private | Modifiers.Synthetic | Modifiers.Static)]
        private static bool isRelatedToNode(
            com.draravan.jopt.member.unit.node.INode node,
            com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation relation) {
            // True when node is the relation's master node or appears among its related nodes;
            // false only if both tests fail.
            return (object)((com.draravan.jopt.member.unit.relation.node2node.INodeRelation)relation).getMasterNode() != (object)node
                   && !relation.getRelatedNodes().contains(((object)node)) ? false : true;
        }

        // Decides which nodes a single relation adds when node d is being expanded and e holds the
        // nodes already found. The result is an empty list, the related nodes, or the master node
        // alone.
        [Modifiers(Modifiers.Private | Modifiers.Synthetic | Modifiers.Static)]
        [Signature(
            "(ZLcom/draravan/jopt/member/unit/node/INode;Ljava/util/Set<Lcom/draravan/jopt/member/unit/node/INode;>;Lcom/draravan/jopt/member/unit/relation/node2node/INode2NodeRelation;)Ljava/util/List<Lcom/draravan/jopt/member/unit/node/INode;>;")]
        private static global::java.util.List getConnectedNodesOfRelation(bool checkMaster, com.draravan.jopt.member.unit.node.INode d,
            global::java.util.Set e, com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation f) {
            int n = checkMaster ? (int)1 : (int)0;
            global::java.util.List connected = new java.util.ArrayList();
            // Defaults to following the relation. When checkMaster is false, or the mode is none
            // of the four checked below, the relation is always followed.
            int reassign = 1;
            if (n != 0) {
                com.draravan.jopt.member.unit.relation.node2node.AbstracNode2NodeRelation.RelationMode mode
                    = ((com.draravan.jopt.member.unit.relation.node2node.INodeRelation)f).getRelationMode();
                if (mode.equals((object)com.draravan.jopt.member.unit.relation.node2node.AbstracNode2NodeRelation
                    .RelationMode.StrongMode)) {
                    reassign = 1;
                }

                if (mode.equals((object)com.draravan.jopt.member.unit.relation.node2node.AbstracNode2NodeRelation
                    .RelationMode.WeakMode)) {
                    reassign = 0;
                }

                // The relation is followed only when it is reached from its master node.
                // WeakToRelatedMode below is the reverse: it is followed only when reached from a
                // related node.
                if (mode.equals((object)com.draravan.jopt.member.unit.relation.node2node.AbstracNode2NodeRelation
                    .RelationMode.WeakToMaterMode)) {
                    if ((object)((com.draravan.jopt.member.unit.relation.node2node.INodeRelation)f).getMasterNode() == (object)d) {
                        reassign = 1;
                    }
                    else {
                        reassign = 0;
                    }
                }

                if (mode.equals((object)com.draravan.jopt.member.unit.relation.node2node.AbstracNode2NodeRelation
                    .RelationMode.WeakToRelatedMode)) {
                    if ((object)((com.draravan.jopt.member.unit.relation.node2node.INodeRelation)f).getMasterNode() == (object)d) {
                        reassign = 0;
                    }
                    else {
                        reassign = 1;
                    }
                }
            }

            // From the master node, the related nodes are added all together, and only if none of
            // them is known yet. With related [A, B] and e = {A}, nothing is added; with e empty,
            // both A and B are added.
            if (reassign != 0 && (object)((com.draravan.jopt.member.unit.relation.node2node.INodeRelation)f).getMasterNode() == (object)d) {
                if (java.util.Collections.disjoint((global::java.util.Collection)e,
                        (global::java.util.Collection)f.getRelatedNodes())) {
                    connected.addAll((global::java.util.Collection)f.getRelatedNodes());
                }
            }
            else if (reassign != 0 && !e.contains(((object)((com.draravan.jopt.member.unit.relation.node2node.INodeRelation)
                f).getMasterNode()))) {
                connected.add(((object)((com.draravan.jopt.member.unit.relation.node2node.INodeRelation)f).getMasterNode()));
            }

            return connected;
        }

        [Modifiers(Modifiers.Private | Modifiers.Synthetic | Modifiers.Static)]
        private static bool isFirstMatchingId(string id, IOptimizationElement element) {
            // Matches ids case-insensitively; behaves exactly like isMatchingId.
            return java.lang.String.instancehelper_equalsIgnoreCase(element.getId(), id);
        }

        [Modifiers(Modifiers.Private | Modifiers.Synthetic | Modifiers.Static)]
        private static bool isMatchingId(string id, IOptimizationElement element) {
            return java.lang.String.instancehelper_equalsIgnoreCase(element.getId(), id);
        }

        [Modifiers(Modifiers.Private | Modifiers.Synthetic | Modifiers.Static)]
        private static bool isNotPillarExtendable(IOptimizationElement element) {
            // True for every element that is not an IPillarExtendableNode, including elements that
            // are not nodes at all.
            return (object)element is com.draravan.jopt.member.unit.node.@event.IPillarExtendableNode ? false : true;
        }

        [Modifiers(Modifiers.Private | Modifiers.Synthetic | Modifiers.Static)]
        private static string getNodeId(com.draravan.jopt.member.unit.node.INode node) {
            return ((IOptimizationElement)node).getId();
        }

        [Modifiers(Modifiers.Private | Modifiers.Synthetic | Modifiers.Static)]
        private static com.draravan.jopt.member.unit.filter.auto.reason.INodeFilterReason createRelationFilterReason(
            com.draravan.jopt.member.unit.node.INode node) {
            // The quotient is set to 1.0 for every relation-driven reason.
            com.draravan.jopt.member.unit.filter.auto.reason.NodeFilterReason
                d = new com.draravan.jopt.member.unit.filter.auto.reason.NodeFilterReason(RELATION_FILTER_REASON, node,
                    RELATION_FILTER_REASON);
            ((com.draravan.jopt.member.unit.filter.auto.reason.INodeFilterReason)d).setQuotient(1.0F);
            return (com.draravan.jopt.member.unit.filter.auto.reason.INodeFilterReason)d;
        }

        // Removes the elements in l2 from every route of every entity in l1. Any entity and route
        // that actually lost an optimizable element or a pillar is marked unassessed. Does nothing
        // if l2 is empty.
        [Signature(
            "(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)V")]
        public static void removeFromEntities(global::java.util.List l1, global::java.util.List l2) {
            if (l2.isEmpty()) {
                return;
            }

            global::java.util.Iterator entityListIterator1 = l1.iterator();
            while (entityListIterator1.hasNext()) {
                com.draravan.jopt.member.bucket.entity.IEntity entity = (com.draravan.jopt.member.bucket.entity.IEntity)
                    (object)entityListIterator1.next();
                global::java.util.Iterator routeListIterator1 = entity.getRoutes().iterator();
                while (routeListIterator1.hasNext()) {
                    com.draravan.jopt.member.bucket.route.ILogicEntityRoute route =
                        (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)(object)routeListIterator1.next();
                    // The removal and the unassessed flags apply only when the route holds at
                    // least one of the elements, either directly or as a subsequent node.
                    if (!java.util.Collections.disjoint(
                            (global::java.util.Collection)route
                                .getRouteOptimizableElementsIncludingSubsequentNodes(),
                            (global::java.util.Collection)l2)) {
                        route.removeAllFromOptimizableElementsInlcudingSubsequentNodes(l2);
                        entity.setIsUnassessed(true);
                        route.setIsUnassessed(true);
                    }

                    // Pillars are checked only when the route reports having any; the pillar list
                    // returned by the route is modified in place.
                    if (route.hasRoutePillars() &&
                        !java.util.Collections.disjoint(
                            (global::java.util.Collection)route.getRoutePillars(),
                            (global::java.util.Collection)l2)) {
                        route.getRoutePillars().removeAll(
                            (global::java.util.Collection)l2);
                        entity.setIsUnassessed(true);
                        route.setIsUnassessed(true);
                    }

                    // A route start that is being removed is replaced by the current visiting
                    // resource. The replacement is skipped when the start already is that
                    // resource, so it is never removed.
                    if ((object)route.getRouteStart() != (object)route.getCurrentVisitingResource() &&
                        l2.contains((object)route.getRouteStart())) {
                        route.setRouteStart(route.getCurrentVisitingResource());
                    }

                    // The route termination is treated the same way as the route start above.
                    if ((object)route.getRouteTermination() != (object)route.getCurrentVisitingResource() &&
                        l2.contains((object)route.getRouteTermination())) {
                        route.setRouteTermination(route.getCurrentVisitingResource());
                    }
                }
            }
        }

        // The copy has its own list holding the same element objects; changing one unassigner's
        // list does not affect the other.
        public virtual INodeUnassigner copy() {
            NodeUnassigner copyUnassigner = new NodeUnassigner();
            copyUnassigner.addUnassignedNodes(this.getUnassignedNodes());
            return copyUnassigner;
        }

        [Signature(
            "(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/reason/INodeFilterReason;>;")]
        public virtual global::java.util.List unassignNodes(global::java.util.List entities, global::java.util.List nodes) {
            if (entities == null) {
                string msg = "Entities can not be null.";
                throw new java.lang.IllegalStateException(msg);
            }

            if (nodes == null) {
                string msg = "Node to be unassigned can not be null.";
                throw new java.lang.IllegalStateException(msg);
            }

            global::java.util.List removedSubsequents = (global::java.util.List)((global::java.util.Collection)nodes)
                .stream().filter((global::java.util.function.Predicate)new NonPillarExtendablePredicate()).distinct().collect(
                    global::java.util.stream.Collectors.toList());
            // Searches with checkMaster set to true, so relation modes decide which relations are
            // followed. This must run while relations are still attached, before
            // detachNodeRelations below.
            global::java.util.List connectedNodes =
                NodeUnassigner.extractConnectedNodes(removedSubsequents, true);
            global::java.util.List affectedFilterReasons = new java.util.ArrayList();
            if (!connectedNodes.isEmpty()) {
                LOGGER.debug(new java.lang.StringBuilder().append("Found connected nodes: ").append((object)((global::java.util.Collection)connectedNodes).stream().map(
                        (global::java.util.function.Function)new NodeIdFunction()).collect(
                        global::java.util.stream.Collectors.toList())).toString());
                // One reason per connected node. The requested nodes themselves get no reason.
                affectedFilterReasons =
                    (global::java.util.List)((global::java.util.Collection)connectedNodes).stream().map(
                        (global::java.util.function.Function)new CreateFilterReasonFunction()).collect(
                        global::java.util.stream.Collectors.toList());
                // The requested elements come first, followed by the connected nodes; duplicates
                // are removed.
                removedSubsequents = (global::java.util.List)java.util.stream.Stream.concat(
                    (global::java.util.stream.Stream)((global::java.util.Collection)removedSubsequents).stream(),
                    (global::java.util.stream.Stream)((global::java.util.Collection)connectedNodes)
                    .stream()).distinct().collect(global::java.util.stream.Collectors.toList());
            }
            else {
                global::java.util.List unassignedNodesIds = (global::java.util.List)((global::java.util.Collection)
                    removedSubsequents).stream().map(
                    (global::java.util.function.Function)new ElementIdFunction()).collect(
                    global::java.util.stream.Collectors.toList());
                LOGGER.debug(new java.lang.StringBuilder().append(
                        "No connected nodes are found for: ").append((object)unassignedNodesIds).toString());
                LOGGER.debug(new java.lang.StringBuilder().append("Num: ").append(
                        unassignedNodesIds.size()).toString());
            }

            // First pass: every node to be removed has its resource constraints detached and is
            // flagged as unassigned, before any relation is detached in the second pass. Elements
            // that are not nodes are left untouched but are still removed from routes.
            global::java.util.Iterator removedSubsequentsIterator1 = removedSubsequents.iterator();
            while (removedSubsequentsIterator1.hasNext()) {
                IOptimizationElement removedSubsequentNode =
                    (IOptimizationElement)(object)removedSubsequentsIterator1.next();
                if ((object)removedSubsequentNode is com.draravan.jopt.member.unit.node.INode) {
                    ((com.draravan.jopt.member.unit.node.INode)(object)removedSubsequentNode)
                        .detachResourceConstraints();
                    ((com.draravan.jopt.member.unit.node.INode)(object)removedSubsequentNode).setUnassigned(true);
                }
            }

            // Second pass: node relations are detached only after all nodes have been flagged.
            removedSubsequentsIterator1 = removedSubsequents.iterator();
            while (removedSubsequentsIterator1.hasNext()) {
                IOptimizationElement removedSubsequentNode =
                    (IOptimizationElement)(object)removedSubsequentsIterator1.next();
                if ((object)removedSubsequentNode is com.draravan.jopt.member.unit.node.INode) {
                    ((com.draravan.jopt.member.unit.node.INode)(object)removedSubsequentNode)
                        .detachNodeRelations();
                }
            }

            // Subsequent slave nodes are added last, so they are removed from routes but are not
            // flagged, detached or given filter reasons by the loops above.
            removedSubsequents = NodeUnassigner.createCorrectSubsequentNodes(removedSubsequents);
            // This call also removes from removedSubsequents the elements that were already
            // recorded as unassigned. As a result, removeFromEntities below strips only the newly
            // recorded elements from the routes.
            this.addUnassignedNodes(removedSubsequents);
            NodeUnassigner.removeFromEntities(entities, removedSubsequents);
            return affectedFilterReasons;
        }

        [Signature("(Ljava/util/List<+Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Z")]
        public virtual bool removeUnassignedNodes(global::java.util.List nodes) {
            // Returns true if at least one stored element was removed.
            return this.myUnassignedNodes.removeAll((global::java.util.Collection)nodes);
        }

        [Signature("(Ljava/lang/String;)Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
        public virtual global::java.util.List getUnassignedNodesById(string str) {
            // Returns all stored elements whose id equals str, ignoring case, in insertion order;
            // the result is empty if none match.
            return (global::java.util.List)((global::java.util.Collection)this
                .myUnassignedNodes).stream()
                .filter((global::java.util.function.Predicate)new ElementIdEqualsPredicate(str))
                .collect(global::java.util.stream.Collectors.toList());
        }

        [Signature("(Ljava/lang/String;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
        public virtual global::java.util.Optional getUnassignedFirstNodeById(string str) {
            // Returns the earliest stored element matching str, ignoring case, or an empty
            // Optional.
            return ((global::java.util.Collection)this.myUnassignedNodes).stream().filter(
                (global::java.util.function.Predicate)new ElementIdEqualsFirstPredicate(str)).findFirst();
        }

        public virtual int getUnassignedNodesCount() {
            return this.myUnassignedNodes.size();
        }

        public virtual void cleanUnassignedNodeList() {
            this.myUnassignedNodes.clear();
        }

        public virtual bool removeUnassignedNode(IOptimizationElement ioe) {
            // Removes a single occurrence and returns whether the element was present.
            return this.myUnassignedNodes.remove((object)ioe);
        }

        public virtual bool hasUnassignedNodes() {
            return this.myUnassignedNodes.isEmpty() ? false : true;
        }

        static NodeUnassigner() {
            // One log4j logger for the class, used for the debug output of unassignNodes.
            NodeUnassigner.LOGGER = org.apache.logging.log4j.LogManager.getLogger(
                (global::java.lang.Class)ClassLiteral<com.draravan.jopt.member.unit.unassign.
                NodeUnassigner>.Value);
        }

        // Deserialization constructor; it restores the fields, including the unassigned list,
        // through IKVM's Java serialization bridge.
        [HideFromJava]
        protected NodeUnassigner(SerializationInfo info, StreamingContext context) {
            ikvm.@internal.Serialization.readObject(this, info);
        }

        // Writes the Java-serializable fields into info; the explicit interface method below
        // forwards to this method so subclasses can override it.
        [HideFromJava]
        [SecurityCritical]
        protected virtual void GetObjectData(SerializationInfo info, StreamingContext context) {
            ikvm.@internal.Serialization.writeObject(this, info);
        }

        void System.Runtime.Serialization.ISerializable.GetObjectData(SerializationInfo info,
            StreamingContext context) {
            this.GetObjectData(info, context);
        }
    }
}
