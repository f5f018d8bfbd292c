/*
 * Collects the nodes, resources and pillar nodes that a concrete arranger turns into an entity
 * through createEntity, keeping each kind in an insertion-ordered set so iteration follows the
 * order in which elements were supplied. Elements arrive either as whole sets through the setters
 * or one at a time through the addOptimizationElement overloads. When a set's add rejects an
 * element as equal to one it already holds, the element's ID is appended to the matching duplicate
 * list instead. Nodes that carry subsequent slave nodes also feed those into a shared set and
 * raise subsequentNodesInvolved, so a nested node seen twice is reported too.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.member.unit.unassign;

namespace com.draravan.jopt.framework.firstentitycreation
{
    [System.Serializable]
    public abstract partial class AbstractEntityArranger : java.lang.Object, IEntityArranger, java.io.Serializable.__Interface, System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// Java serialization identifier; changing it makes arrangers serialized earlier
        /// unreadable.
        /// </summary>
        private const long serialVersionUID = -7534145434127091179L;
        /// <summary>
        /// Resources in insertion order; the elements' own equality decides what
        /// addOptimizationElement(IResource) treats as a duplicate.
        /// </summary>
        private java.util.Set resourcesSet = new java.util.LinkedHashSet();
        public const int MAX_EVENT_PILLAR_DROP_ARRANGER = 200;
        /// <summary>
        /// Ordinary nodes; setNodes and reset replace this with a fresh set rather than clearing
        /// it.
        /// </summary>
        private java.util.Set nodesSet = new java.util.LinkedHashSet();
        /// <summary>
        /// Every subsequent slave node registered so far, across all nodes; setNodes adds to it
        /// without clearing, so only reset empties it.
        /// </summary>
        private java.util.Set subsequentNodesSet = new java.util.LinkedHashSet();
        /// <summary>
        /// Pillar nodes; unlike the other sets, a repeated pillar is dropped silently with no
        /// duplicate record.
        /// </summary>
        private java.util.Set pillars = new java.util.LinkedHashSet();
        protected internal bool hasConstraintsWasChecked = false;
        protected internal bool constraintsInvolved = false;
        /// <summary>
        /// Becomes true once any node with subsequent slave nodes is registered, and nothing here
        /// sets it back to false, reset included.
        /// </summary>
        protected internal bool subsequentNodesInvolved = false;
        protected internal bool subsequentNodesWereCheckedAgainstNormalNodes = false;
        /// <summary>
        /// IDs of nodes rejected by nodesSet.add, one entry per rejected add, so a node added three
        /// times leaves its ID here twice.
        /// </summary>
        private java.util.List duplicateNodes = new java.util.ArrayList();
        /// <summary>
        /// Holds the ID of the owning node, not of the repeated slave node, once for each slave
        /// that was already present.
        /// </summary>
        private java.util.List duplicateSubsequentNodes = new java.util.ArrayList();
        /// <summary>
        /// IDs of resources rejected by resourcesSet.add, one entry per rejected add.
        /// </summary>
        private java.util.List duplicateResources = new java.util.ArrayList();

        public abstract IEntity createEntity(IPropertyProvider propertyProvider, IEntityCostAssessor costAssessor, INodeUnassigner nodeUnassigner, java.util.Optional firstOptional, java.util.Optional secondOptional, IOptimization optimization);

        public abstract IEntity createEntity(IPropertyProvider propertyProvider, IEntityCostAssessor costAssessor, INodeUnassigner nodeUnassigner, IOptimization optimization);

        /// <summary>
        /// Calls getNodesSet and ignores its result, then returns the field itself rather than a
        /// copy, so the caller's edits persist; the node registration path appends through this
        /// getter, so that call happens on every duplicate.
        /// </summary>
        public virtual java.util.List getDuplicateNodeIds()
        {
            getNodesSet();
            return duplicateNodes;
        }

        public virtual java.util.List getDuplicateResourceIds()
        {
            return duplicateResources;
        }

        /// <summary>
        /// Both registration paths append through this getter rather than the field, so an override
        /// changes where those IDs go.
        /// </summary>
        public virtual java.util.List getDuplicateSubseqeuntNodeIds()
        {
            return duplicateSubsequentNodes;
        }

        /// <summary>
        /// addOptimizationElement(IPillarNode) adds through this getter, so an override decides
        /// which set receives pillars.
        /// </summary>
        public virtual java.util.Set getPillars()
        {
            return pillars;
        }

        /// <summary>
        /// True when the node's constraint list is non-empty; HasConstraintsPredicate wraps this
        /// for stream filters.
        /// </summary>
        private static bool HasConstraints(INode node)
        {
            return !node.getConstraints().isEmpty();
        }

        /// <summary>
        /// Removes the element from nodesSet and reports whether it was present;
        /// RemoveNodePredicate wraps this so a stream filter both tests and removes.
        /// </summary>
        private bool RemoveFromNodes(IOptimizationElement element)
        {
            return nodesSet.remove(element);
        }

        private static bool IsNode(IOptimizationElement element)
        {
            return element is INode;
        }

        /// <summary>
        /// The cast holds only for elements that passed IsNode, which is why setNodes filters
        /// before it maps.
        /// </summary>
        private static INode ToNode(IOptimizationElement element)
        {
            return (INode)element;
        }

        /// <summary>
        /// Adds each of the node's slave nodes to subsequentNodesSet by index; a slave already
        /// present, from this node or any other, appends the owner's ID. Example: nodes A and B
        /// both list slave S, so registering B appends B's ID once.
        /// </summary>
        private void RegisterSubsequentNodes(INode node)
        {
            if (!node.getSubsequentSlaveNodes().isEmpty())
            {
                subsequentNodesInvolved = true;
                java.util.List subsequentNodes = node.getSubsequentSlaveNodes();
                int index;
                for (index = 0; index < subsequentNodes.size(); index++)
                {
                    bool added;
                    added = subsequentNodesSet.add(subsequentNodes.get(index));
                    if (!added)
                        getDuplicateSubseqeuntNodeIds().add(((IOptimizationElement)node).getId());
                }
            }
        }

        public AbstractEntityArranger()
        {
        }

        /// <summary>
        /// Copies the given set, then streams the copy, skipping null entries and elements that are
        /// not nodes, casting the rest and registering their slave nodes; no duplicate node IDs
        /// arise here because the input is already a set.
        /// </summary>
        public virtual void setNodes(java.util.Set s)
        {
            // A copy, so later changes to the caller's set do not reach this arranger.
            nodesSet = new java.util.LinkedHashSet(s);
            NonNullElementPredicate nonNullElements;
            nonNullElements = new NonNullElementPredicate();
            IsNodePredicate nodesOnly;
            nodesOnly = new IsNodePredicate();
            ToNodeFunction toNode;
            toNode = new ToNodeFunction();
            SubsequentNodeConsumer registerSubsequentNodes;
            registerSubsequentNodes = new SubsequentNodeConsumer(this);
            ((java.util.Collection)nodesSet).stream().filter(nonNullElements).filter(nodesOnly).map(toNode).forEach(registerSubsequentNodes);
        }

        public virtual void setResources(java.util.Set s)
        {
            // Copied like the nodes, but with no duplicate bookkeeping and no nested elements to
            // register.
            resourcesSet = new java.util.LinkedHashSet(s);
        }

        public virtual void setPillars(java.util.Set s)
        {
            pillars = new java.util.LinkedHashSet(s);
        }

        /// <summary>
        /// Slave nodes are registered before the node itself is added, so a node added twice
        /// re-registers its slaves: adding A with slave S a second time puts A's ID into both the
        /// slave-duplicate list and the node-duplicate list.
        /// </summary>
        public virtual void addOptimizationElement(INode node)
        {
            if (node == null)
                throw new java.lang.IllegalArgumentException("Node can't be empty or null!");
            if (!node.getSubsequentSlaveNodes().isEmpty())
            {
                subsequentNodesInvolved = true;
                java.util.List subsequentNodes = node.getSubsequentSlaveNodes();
                int index;
                for (index = 0; index < subsequentNodes.size(); index++)
                {
                    bool subsequentAdded;
                    subsequentAdded = subsequentNodesSet.add(subsequentNodes.get(index));
                    if (!subsequentAdded)
                        getDuplicateSubseqeuntNodeIds().add(((IOptimizationElement)node).getId());
                }
            }
            bool added;
            added = nodesSet.add(node);
            if (!added)
                getDuplicateNodeIds().add(((IOptimizationElement)node).getId());
        }

        /// <summary>
        /// Resources carry no nested elements, so only the resource set and its duplicate list are
        /// involved.
        /// </summary>
        public virtual void addOptimizationElement(IResource resource)
        {
            bool added;
            added = resourcesSet.add(resource);
            if (!added)
                getDuplicateResourceIds().add(((IOptimizationElement)resource).getId());
        }

        public virtual java.util.Set getResourcesSet()
        {
            return resourcesSet;
        }

        public virtual void addOptimizationElement(IPillarNode pillar)
        {
            getPillars().add(pillar);
        }

        /// <summary>
        /// Replaces the sets instead of clearing them, so sets handed out earlier by the getters
        /// keep their old contents; the duplicate lists are kept, and only the node and resource
        /// lists can be replaced, through their setters.
        /// </summary>
        public virtual void reset()
        {
            resourcesSet = new java.util.LinkedHashSet();
            nodesSet = new java.util.LinkedHashSet();
            subsequentNodesSet = new java.util.LinkedHashSet();
            pillars = new java.util.LinkedHashSet();
        }

        /// <summary>
        /// Stores the given list itself, not a copy; later duplicates are appended to it, so it
        /// must be mutable and non-null.
        /// </summary>
        public virtual void setDuplicateNodeIds(java.util.List l)
        {
            duplicateNodes = l;
        }

        public virtual void setDuplicateResourceIds(java.util.List l)
        {
            duplicateResources = l;
        }

        /// <summary>
        /// Writes the fields through IKVM's bridge to Java serialization; the explicit interface
        /// method below forwards here so that subclasses can override this one.
        /// </summary>
        [System.Security.SecurityCritical]
        protected virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            ikvm.@internal.Serialization.writeObject(this, info);
        }

        [System.Security.SecurityCritical]
        void System.Runtime.Serialization.ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            GetObjectData(info, context);
        }

        /// <summary>
        /// Deserialization counterpart of GetObjectData: the field initializers still run first,
        /// then readObject overwrites the fields with the stored state.
        /// </summary>
        protected AbstractEntityArranger(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            ikvm.@internal.Serialization.readObject(this, info);
        }

        /// <summary>
        /// Lets setNodes drop null entries before the later cast and the method calls on each node.
        /// </summary>
        private sealed class NonNullElementPredicate : java.util.function.Predicate
        {
            internal NonNullElementPredicate()
            {
            }

            public bool test(object value)
            {
                return java.util.Objects.nonNull((IOptimizationElement)value);
            }

            /// <summary>
            /// These combinators forward to the Java interface's default implementations, which
            /// IKVM exposes through __DefaultMethods; the other helper classes do the same.
            /// </summary>
            public java.util.function.Predicate @and(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Lets setNodes keep only nodes, so that ToNodeFunction's cast cannot fail.
        /// </summary>
        private sealed class IsNodePredicate : java.util.function.Predicate
        {
            internal IsNodePredicate()
            {
            }

            public bool test(object value)
            {
                return AbstractEntityArranger.IsNode((IOptimizationElement)value);
            }

            public java.util.function.Predicate @and(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Turns stream elements into INode values for SubsequentNodeConsumer.
        /// </summary>
        private sealed class ToNodeFunction : java.util.function.Function
        {
            internal ToNodeFunction()
            {
            }

            public object apply(object value)
            {
                return AbstractEntityArranger.ToNode((IOptimizationElement)value);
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
        /// Holds the arranger so that the stream's forEach can call its private
        /// RegisterSubsequentNodes on each node.
        /// </summary>
        private sealed class SubsequentNodeConsumer : java.util.function.Consumer
        {
            private readonly AbstractEntityArranger arranger;

            internal SubsequentNodeConsumer(AbstractEntityArranger arranger)
            {
                this.arranger = arranger;
            }

            public void accept(object value)
            {
                arranger.RegisterSubsequentNodes((INode)value);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Keeps elements that the given Java class accepts through isInstance, which returns false
        /// for null.
        /// </summary>
        private sealed class InstanceOfPredicate : java.util.function.Predicate
        {
            private readonly java.lang.Class type;

            internal InstanceOfPredicate(java.lang.Class type)
            {
                this.type = type;
            }

            public bool test(object value)
            {
                return type.isInstance((IOptimizationElement)value);
            }

            public java.util.function.Predicate @and(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Casts through the given class first, which throws ClassCastException for a value that is
        /// not an instance, then casts to INode.
        /// </summary>
        private sealed class CastToNodeFunction : java.util.function.Function
        {
            private readonly java.lang.Class type;

            internal CastToNodeFunction(java.lang.Class type)
            {
                this.type = type;
            }

            public object apply(object value)
            {
                return (INode)type.cast((IOptimizationElement)value);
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
        /// Expects INode values; any other element makes the cast fail.
        /// </summary>
        private sealed class HasConstraintsPredicate : java.util.function.Predicate
        {
            internal HasConstraintsPredicate()
            {
            }

            public bool test(object value)
            {
                return AbstractEntityArranger.HasConstraints((INode)value);
            }

            public java.util.function.Predicate @and(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Its test has a side effect: it removes the element from nodesSet, so testing the same
        /// element twice yields true and then false.
        /// </summary>
        private sealed class RemoveNodePredicate : java.util.function.Predicate
        {
            private readonly AbstractEntityArranger arranger;

            internal RemoveNodePredicate(AbstractEntityArranger arranger)
            {
                this.arranger = arranger;
            }

            public bool test(object value)
            {
                return arranger.RemoveFromNodes((IOptimizationElement)value);
            }

            public java.util.function.Predicate @and(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Maps an element to its ID, the same value that the duplicate lists record.
        /// </summary>
        private sealed class ElementIdFunction : java.util.function.Function
        {
            internal ElementIdFunction()
            {
            }

            public object apply(object value)
            {
                return ((IOptimizationElement)value).getId();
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
    }
}
