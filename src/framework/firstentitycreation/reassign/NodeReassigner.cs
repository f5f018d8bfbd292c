/*
 * Adds extra resources and nodes to an existing entity, then runs an input plausibility check on
 * the result. TryReassign returns an empty Optional when either list is null or both are empty;
 * otherwise resources go first, each becoming new routes through EntityRouteFactory, and then
 * nodes are handed one by one to ReassignPointFinder, so routes built for new resources already
 * exist when nodes are placed. Each step posts a status line listing the ids involved before doing
 * its work. Small private Function and Consumer classes map elements to ids and call back into the
 * owning instance for each element.
 */
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;



namespace com.draravan.jopt.framework.firstentitycreation.reassign
{
	[global::IKVM.Attributes.SourceFile(null)]
	public class NodeReassigner : global::java.lang.Object
	{
		/// <summary>
		/// Created once in the constructor and reused by every call; together with the two fields
		/// below it holds the collaborators for node placement, route creation and the final check.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private readonly global::com.draravan.jopt.framework.firstentitycreation.reassign.ReassignPointFinder pointFinder;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private readonly global::com.draravan.jopt.framework.firstentitycreation.reassign.EntityRouteFactory routeFactory;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private readonly global::com.draravan.jopt.framework.inputplausibility.IPlausibilityChecker plausibilityChecker;

		/// <summary>
		/// Forwards one resource to EntityRouteFactory.AddResource, so a null or routeless entity
		/// throws IllegalStateException and a resource already on the entity is only warned about
		/// and skipped.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
        private void AddResource(global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::com.draravan.jopt.member.unit.resource.IResource resource)
		{
			routeFactory.AddResource(entity, resource, costAssessor);

		}

        /// <summary>
        /// Places one node through ReassignPointFinder.ReassignNode; both boolean arguments are
        /// false for every node.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
        private void ReassignNode(global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::com.draravan.jopt.member.unit.unassign.INodeUnassigner unassigner, global::com.draravan.jopt.member.unit.node.INode node)
		{
			pointFinder.ReassignNode(entity, node, costAssessor, unassigner, false, false);

		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/resource/IResource;>;Lcom/draravan/jopt/member/bu" +
			"cket/entity/IEntity;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;)V" +
			"")]
        private void ReassignResources(global::java.util.List resources, global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor)
		{
			// An empty list returns before anything is logged, so no status line is posted when
			// there are no resources to add.
			if (resources.isEmpty())
			{
				return;
			}
			global::com.draravan.jopt.framework.stream.info.IStatusStreamer statusStreamer = costAssessor.getPropertyProvider().getStatusStreamer();
			global::com.draravan.jopt.framework.codedefinition.StatusCode statusCode = global::com.draravan.jopt.framework.codedefinition.StatusCode.AdditionalElementCode;
			// The status text is the code message, then "Reassigning Nodes: ", then the resource
			// ids joined by ", "; for example ids R1 and R2 give the message followed by
			// "Reassigning Nodes: R1, R2".
			global::java.lang.StringBuilder append_0 = new global::java.lang.StringBuilder().append(global::com.draravan.jopt.framework.codedefinition.StatusCode.AdditionalElementCode.getCodeMessage()).append("Reassigning Nodes: ");
			// This stream is consumed by the joining collector; a second stream is opened below
			// for the actual work, because a Java stream can be used only once.
			global::java.util.stream.Stream stream = ((global::java.util.Collection)resources).stream();
			Function function_object = new NodeReassigner.ResourceIdSelector();

            string delimiter = ", ";
            global::java.lang.CharSequence csDelimiter = global::java.lang.CharSequence.Cast(delimiter);
            // Collectors.joining needs each mapped id to be a CharSequence, and its String result
            // is cast back for the StringBuilder.
            string text = append_0.append((string)stream.map(function_object).collect(global::java.util.stream.Collectors.joining(csDelimiter))).toString();
			statusStreamer.stream(statusCode, text);
			((global::java.util.Collection)resources).stream().forEach(new global::com.draravan.jopt.framework.firstentitycreation.reassign.NodeReassigner.ResourceReassignConsumer(this, entity, costAssessor));

		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/node/INode;>;Lcom/draravan/jopt/member/bucket/entit" +
			"y/IEntity;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/me" +
			"mber/unit/unassign/INodeUnassigner;)V")]
        private void ReassignNodes(global::java.util.List nodes, global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::com.draravan.jopt.member.unit.unassign.INodeUnassigner unassigner)
		{
			// Same early exit as for resources: with no nodes, nothing is logged and no node is
			// placed.
			if (nodes.isEmpty())
			{
				return;
			}
			global::com.draravan.jopt.framework.stream.info.IStatusStreamer statusStreamer = costAssessor.getPropertyProvider().getStatusStreamer();
			global::com.draravan.jopt.framework.codedefinition.StatusCode statusCode = global::com.draravan.jopt.framework.codedefinition.StatusCode.AdditionalElementCode;
			global::java.lang.StringBuilder append_0 = new global::java.lang.StringBuilder().append(global::com.draravan.jopt.framework.codedefinition.StatusCode.AdditionalElementCode.getCodeMessage()).append("Reassigning Nodes: ");
			global::java.util.stream.Stream stream = ((global::java.util.Collection)nodes).stream();
			Function function_object = new NodeReassigner.NodeIdSelector();
            string delimiter = ", ";
            global::java.lang.CharSequence csDelimiter = global::java.lang.CharSequence.Cast(delimiter);
            // Built the same way as the resource message: code message, "Reassigning Nodes: ",
            // then node ids joined by ", ".
            string text = append_0.append((string)stream.map(function_object).collect(global::java.util.stream.Collectors.joining(csDelimiter))).toString();
			// The line is posted before any node is placed, so it lists the nodes asked for, not
			// the ones that ended up on a route.
			statusStreamer.stream(statusCode, text);
			((global::java.util.Collection)nodes).stream().forEach(new global::com.draravan.jopt.framework.firstentitycreation.reassign.NodeReassigner.NodeReassignConsumer(this, entity, costAssessor, unassigner));

		}

		/// <summary>
		/// Each instance builds its own ReassignPointFinder, EntityRouteFactory and
		/// InputPlausibilityValidator; none of them can be supplied from outside.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public NodeReassigner()
		{
			pointFinder = new com.draravan.jopt.framework.firstentitycreation.reassign.ReassignPointFinder();
			this.routeFactory = new com.draravan.jopt.framework.firstentitycreation.reassign.EntityRouteFactory();
			this.plausibilityChecker = new com.draravan.jopt.framework.inputplausibility.InputPlausibilityValidator();

		}
		
		/// <summary>
		/// l1 holds nodes and l2 holds resources. If l1 is empty and l2 holds one resource with two
		/// duty hours, two routes are appended, the node step returns at once and the check still
		/// runs on the entity.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/node/INode;>;Ljava/util/List<Lcom/draravan/jopt/" +
			"member/unit/resource/IResource;>;Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/" +
			"draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/unit/unassign/" +
			"INodeUnassigner;Lcom/draravan/jopt/framework/body/IOptimization;)Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
		public virtual global::java.util.Optional TryReassign(global::java.util.List l1, global::java.util.List l2, global::com.draravan.jopt.member.bucket.entity.IEntity ie, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.member.unit.unassign.INodeUnassigner inu, global::com.draravan.jopt.framework.body.IOptimization io)
		{
			// Either list being null ends the call with an empty Optional before anything is
			// logged, changed or checked.
			if ((object)l1 == null || (object)l2 == null)
			{
				return global::java.util.Optional.empty();
			}
			// Only both lists empty stops here; a single empty list passes, and its step returns
			// early on its own.
			if (l1.isEmpty() && l2.isEmpty())
			{
				return global::java.util.Optional.empty();
			}
			// Resources must come before nodes so that their new routes exist when the nodes are
			// placed.
			this.ReassignResources(l2, ie, ieca);
			this.ReassignNodes(l1, ie, ieca, inu);
			// The checker's Optional is returned unchanged; what a present or empty value means is
			// set by IPlausibilityChecker.Check.
			global::java.util.Optional optional = this.plausibilityChecker.Check(ie, ieca.getPropertyProvider(), ieca, inu, io);
			return optional;

		}

        /// <summary>
        /// Mapping function that casts each element to INode and returns its getId; an element that
        /// is not an INode fails the cast.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class NodeIdSelector : global::java.util.function.Function
        {
            internal NodeIdSelector()
            {
            }

            public object apply(object element)
            {
                return ((global::com.draravan.jopt.member.unit.IOptimizationElement)(global::com.draravan.jopt.member.unit.node.INode)element).getId();
            }

            /// <summary>
            /// compose and andThen delegate to the Java default method helpers, so chaining behaves
            /// as for any java.util.function.Function.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function other)
            {
                return global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function)this, other);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function other)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function)this, other);
            }
        }

        /// <summary>
        /// Holds the owner, entity, assessor and unassigner given at creation, so forEach can call
        /// the private ReassignNode with the same context for every node.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class NodeReassignConsumer : global::java.util.function.Consumer
        {
            private readonly global::com.draravan.jopt.framework.firstentitycreation.reassign.NodeReassigner owner;

            private readonly global::com.draravan.jopt.member.bucket.entity.IEntity entity;

            private readonly global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor;

            private readonly global::com.draravan.jopt.member.unit.unassign.INodeUnassigner unassigner;

            internal NodeReassignConsumer(global::com.draravan.jopt.framework.firstentitycreation.reassign.NodeReassigner owner, global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::com.draravan.jopt.member.unit.unassign.INodeUnassigner unassigner)
            {
                this.owner = owner;
                this.entity = entity;
                this.costAssessor = costAssessor;
                this.unassigner = unassigner;
            }

            /// <summary>
            /// Each element is cast to INode and placed; for the sequential stream used above this
            /// runs in list order.
            /// </summary>
            public void accept(object item)
            {
                this.owner.ReassignNode(this.entity, this.costAssessor, this.unassigner, (global::com.draravan.jopt.member.unit.node.INode)item);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer other)
            {
                return global::java.util.function.Consumer.__DefaultMethods.andThen((global::java.util.function.Consumer)this, other);
            }
        }

        /// <summary>
        /// Mapping function that casts each element to IResource and returns its getId for the
        /// status line.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ResourceIdSelector : global::java.util.function.Function
        {
            internal ResourceIdSelector()
            {
            }

            public object apply(object element)
            {
                return ((global::com.draravan.jopt.member.unit.IOptimizationElement)(global::com.draravan.jopt.member.unit.resource.IResource)element).getId();

            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function other)
            {
                return global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function)this, other);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function other)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function)this, other);
            }
        }

        /// <summary>
        /// Holds the owner, entity and assessor so forEach can call the private AddResource for
        /// every resource; unlike the node consumer it carries no unassigner.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ResourceReassignConsumer : global::java.util.function.Consumer
        {
            private readonly global::com.draravan.jopt.framework.firstentitycreation.reassign.NodeReassigner owner;

            private readonly global::com.draravan.jopt.member.bucket.entity.IEntity entity;

            private readonly global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor;

            internal ResourceReassignConsumer(global::com.draravan.jopt.framework.firstentitycreation.reassign.NodeReassigner owner, global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor)
            {
                this.owner = owner;
                this.entity = entity;
                this.costAssessor = costAssessor;
            }

            /// <summary>
            /// Each resource adds one route per duty-hour entry to the entity, with a reassessment
            /// after each route.
            /// </summary>
            public void accept(object item)
            {
                this.owner.AddResource(this.entity, this.costAssessor, (global::com.draravan.jopt.member.unit.resource.IResource)item);
            }

            /// <summary>
            /// Delegates to the Java default helper, so chained consumers run this one first, then
            /// the other.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer other)
            {
                return global::java.util.function.Consumer.__DefaultMethods.andThen((global::java.util.function.Consumer)this, other);
            }
        }
    }

}
