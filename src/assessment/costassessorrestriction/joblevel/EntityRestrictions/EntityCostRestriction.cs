/*
 * Checks the node-to-node relations reachable from an entity's relationship details and gathers
 * their violations and invalid nodes into one restriction result. invokeRestriction drives the
 * pass. It snapshots the entity's detail items and keeps those whose node has relations.
 * BuildRelationNetwork then grows them into a network, following master nodes layer by layer until
 * no new node turns up or the nesting limit from the property provider is passed. Every network
 * detail is registered with the entity's relationship controller. Then, for geo, event and pillar
 * nodes, each relation mastered by that node has its stored cost withdrawn and is checked, or is
 * detached after the walk when its master is unassigned. The nested classes are java.util.function
 * adapters that route stream steps to the helpers, and the pass shares restrictionResult and
 * nestingDepth as instance fields.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.codedefinition;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.entity.controller.relationship;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.relation.node2node;

namespace com.draravan.jopt.assessment.costassessorrestriction.joblevel.EntityRestrictions
{
	public class EntityCostRestriction : java.lang.Object, IEntityCostAssessorJobRestriction, IEntityCostAssessorRestriction
	{
		/// <summary>
		/// Adjuster handed to every relation check in ProcessRelation; the constructor sets it to
		/// an EntityCostAdjuster.
		/// </summary>
		internal CostAdjuster CostAdjuster;

		/// <summary>
		/// Not null after construction, because SetPropertyProvider swaps null for a
		/// DefaultPropertyProvider; it supplies the nesting limit and the warning streamer.
		/// </summary>
		private IPropertyProvider propertyProvider;

		/// <summary>
		/// Result of the latest invokeRestriction call, replaced at the start of each call and
		/// filled by ProcessRelation and AddInvalidNode while the walk runs.
		/// </summary>
		private IEntityRestrictionResult restrictionResult;

		/// <summary>
		/// Depth counter for CollectNestedRelations; BuildRelationNetwork resets it to 0 before
		/// each walk and every nested call raises it by one.
		/// </summary>
		internal int nestingDepth;

		public EntityCostRestriction(IPropertyProvider propertyProvider)
		{
			nestingDepth = 0;
			CostAdjuster = new EntityCostAdjuster();
			// Going through the setter gives a null provider the same fallback as a later
			// SetPropertyProvider(null).
			SetPropertyProvider(propertyProvider);
		}

		public virtual IPropertyProvider GetPropertyProvider()
		{
			return propertyProvider;
		}

		public virtual void SetPropertyProvider(IPropertyProvider propertyProvider)
		{
			// Falling back to a default lets later GetPropertyProvider() calls chain without null
			// checks.
			if (propertyProvider == null)
			{
				this.propertyProvider = new DefaultPropertyProvider();
			}
			else
			{
				this.propertyProvider = propertyProvider;
			}
		}

		private static void AddRelationDetails(IEntity ie, ILogicRouteElementDetailItem detailItem)
		{
			ie.getRelationshipController().addRelationShipDetails(detailItem);
		}

		/// <summary>
		/// The entity's own relationship details are tried first, then the details the relation
		/// type finds for the element; null when neither has one, and callers drop that null with
		/// NonNullDetailPredicate.
		/// </summary>
		private static ILogicRouteElementDetailItem ResolveDetailItem(IEntity ie, INode node)
		{
			java.util.Optional optional = ie.getRelationshipController().getRelationShipDetails(node);
			if (optional.isPresent())
			{
				return (ILogicRouteElementDetailItem)optional.get();
			}
			java.util.Optional optional2 = AbstracNode2NodeRelation.getDetailsOfElement(ie, node);
			if (optional2.isPresent())
			{
				return (ILogicRouteElementDetailItem)optional2.get();
			}
			return null;
		}

		/// <summary>
		/// Returns the first layer followed by all nested layers. Example: details whose relations
		/// are mastered by M1 and M2 give the first layer [M1d, M2d]; if M1 is a related node of a
		/// relation mastered by M3, collected receives M3d and the result is the first layer plus
		/// M3d.
		/// </summary>
		public virtual java.util.List BuildRelationNetwork(IEntity ie, java.util.List details)
		{
			java.util.List list = CollectNodeRelations(ie, details);
			java.util.ArrayList arrayList = new java.util.ArrayList();
			// Reset here so the limit counts from this walk; the first nested call then runs at
			// depth 1.
			nestingDepth = 0;
			// The previous layer starts empty, so the first step excludes only nodes of the first
			// layer itself.
			CollectNestedRelations(ie, list, new java.util.ArrayList(), arrayList);
			java.util.ArrayList arrayList2 = new java.util.ArrayList(list);
			arrayList2.addAll(arrayList);
			return arrayList2;
		}

		/// <summary>
		/// Finds the next layer: for each detail, the masters of relations in which the detail's
		/// node is a related node, minus nodes of this layer or the previous one, resolved to
		/// detail items.
		/// </summary>
		private java.util.List FindPendingRelations(IEntity ie, java.util.List details, java.util.List previousDetails)
		{
			if (details.isEmpty())
			{
				return new java.util.ArrayList();
			}
			// Nodes of the previous layer, removed from the candidates below.
			java.util.Set set = (java.util.Set)((java.util.Collection)previousDetails).stream().map(new DetailElementSelector()).collect(java.util.stream.Collectors.toSet());
			// Nodes of this layer; MatchMasterNode skips masters already in it.
			java.util.List list = (java.util.List)((java.util.Collection)details).stream().map(new DetailElementMapper()).collect(java.util.stream.Collectors.toList());
			// Candidate masters over all details, merged into a set so a master reached from
			// several details appears once.
			java.util.Set set2 = (java.util.Set)((java.util.Collection)details).stream().map(new PendingRelationMapper(list)).flatMap(new SetToStreamMapper()).collect(java.util.stream.Collectors.toSet());
			set2.removeAll(set);
			// Nodes with no detail item from either source drop out here.
			return (java.util.List)((java.util.Collection)set2).stream().map(new NodeDetailResolver(ie)).filter(new NonNullDetailPredicate()).collect(java.util.stream.Collectors.toList());
		}

		/// <summary>
		/// Appends each new layer to collected and recurses with the current layer as
		/// previousDetails, so the next layer excludes both. Every return path yields an empty
		/// list, so callers read the layers from collected.
		/// </summary>
		public virtual java.util.List CollectNestedRelations(IEntity ie, java.util.List details, java.util.List previousDetails, java.util.List collected)
		{
			// Counted before the empty check, so even an empty call advances the depth.
			nestingDepth++;
			if (details.isEmpty())
			{
				return new java.util.ArrayList();
			}
			java.util.List list = FindPendingRelations(ie, details, previousDetails);
			// Example with a limit of 2: calls at depth 1 and 2 add their layers, and the call at
			// depth 3 computes its layer, then warns and discards it. Only the current and
			// previous layers are excluded, so this limit is what ends a walk around a longer
			// cycle such as A to B to C to A.
			if (nestingDepth > GetPropertyProvider().getPropertyProviderHelper().getRealtionNetworkNestingLimit())
			{
				GetPropertyProvider().getWarningStreamer().stream(WarningCode.CheckRelationNestingCode, "Stopping recursive call of relation network creation.");
				return new java.util.ArrayList();
			}
			if (!list.isEmpty())
			{
				// Added before recursing, so collected holds layers in the order they were found.
				collected.addAll(list);
				java.util.List list2 = CollectNestedRelations(ie, list, details, collected);
				return list2;
			}
			return new java.util.ArrayList();
		}

		/// <summary>
		/// Only geo, event and pillar nodes are walked, and the cast to INode relies on that
		/// flavour check; each relation of the node goes to ProcessRelation with the shared list of
		/// unassigned relations.
		/// </summary>
		private void ProcessDetailRelations(IEntity ie, bool final, java.util.List arrayList, ILogicRouteElementDetailItem detailItem)
		{
			if (detailItem.getElement().getFlavour() == IOptimizationElement.OptimizationElementFlavour.GeoNodeFlavourValue || detailItem.getElement().getFlavour() == IOptimizationElement.OptimizationElementFlavour.EventNodeFlavourValue || detailItem.getElement().getFlavour() == IOptimizationElement.OptimizationElementFlavour.PillarFlavourValue)
			{
				((java.util.Collection)((INode)(object)detailItem.getElement()).getNode2NodeRelations()).stream().forEach(new RelationProcessor(this, detailItem, ie, final, arrayList));
			}
		}

		private static IOptimizationElement GetElement(ILogicRouteElementDetailItem detailItem)
		{
			return detailItem.getElement();
		}

		private void ProcessRelation(ILogicRouteElementDetailItem detailItem, IEntity ie, bool final, java.util.List arrayList, INode2NodeRelation n2nr)
		{
			// Compared by reference, so a relation is handled only from its master's side and is
			// skipped when reached through one of its related nodes.
			if (n2nr.getMasterNode() == detailItem.getElement())
			{
				// Withdraws the cost stored for this relation from the entity's relationship cost.
				// Example: a stored total of 4 adds -4, while a relation with no entry falls back
				// to RelationCost.Zero and changes nothing.
				double num = (double)((RelationCost)ie.getRelationshipController().getRelation2CostItemMap().getOrDefault(n2nr, RelationCost.Zero())).GetTotalCost();
				ie.getRelationshipController().addRelationShipCost(-num);
				if (!n2nr.getMasterNode().isUnassigned())
				{
					// The check receives the shared cost adjuster, the provider and the final
					// flag; its violations and invalid nodes are merged into restrictionResult.
					IEntityRestrictionResult relationResult = n2nr.checkRelation(ie, GetCostAdjuster(), GetPropertyProvider(), final);
					restrictionResult.addViolations(relationResult.getViolations());
					((java.lang.Iterable)relationResult.getInvalidNodes()).forEach(new InvalidNodeCollector(this));
				}
				else
				{
					// The relation is not checked but queued; detaching it waits until the walk
					// ends, because the master is this detail's node, whose relation list is being
					// streamed right now.
					GetPropertyProvider().getWarningStreamer().stream(WarningCode.CheckUnassignedRelationMemberCode, "MasterNode of relation was unassigned.");
					arrayList.add(n2nr);
				}
			}
		}

		/// <summary>
		/// Returns the relation's master when innerNode is the detail's own node (by reference) and
		/// the master is not in elements; any other case gives null, which NonNullNodePredicate
		/// removes.
		/// </summary>
		private static INode MatchMasterNode(ILogicRouteElementDetailItem detailItem, INode2NodeRelation n2nr, java.util.List elements, INode innerNode)
		{
			if (innerNode == detailItem.getElement())
			{
				INode masterNode = n2nr.getMasterNode();
				if (!elements.contains(masterNode))
				{
					return n2nr.getMasterNode();
				}
				return null;
			}
			return null;
		}

		/// <summary>
		/// Masters matched over every related node of one relation; the list holds one entry for
		/// each occurrence of the detail's node among the related nodes.
		/// </summary>
		private static java.util.List CollectRelatedMasterNodes(ILogicRouteElementDetailItem detailItem, java.util.List elements, INode2NodeRelation n2nr)
		{
			return (java.util.List)((java.util.Collection)n2nr.getRelatedNodes()).stream().map(new NodeMatchMapper(detailItem, n2nr, elements)).filter(new NonNullNodePredicate()).collect(java.util.stream.Collectors.toList());
		}

		/// <summary>
		/// Target of InvalidNodeCollector, writing into the current restrictionResult.
		/// </summary>
		private void AddInvalidNode(INode node)
		{
			restrictionResult.addInvalidNode(node);
		}

		/// <summary>
		/// Removes the relation from each related node and from its master, skipping a side that is
		/// null.
		/// </summary>
		private static void DetachRelation(INode2NodeRelation n2nr)
		{
			if (n2nr.getRelatedNodes() != null)
			{
				((java.lang.Iterable)n2nr.getRelatedNodes()).forEach(new NodeRelationRemover(n2nr));
			}
			if (((INodeRelation)n2nr).getMasterNode() != null)
			{
				((INodeRelation)n2nr).getMasterNode().removeNode2NodeRelations(n2nr);
			}
		}

		private static void RemoveRelationFromNode(INode2NodeRelation n2nr, INode iNode)
		{
			iNode.removeNode2NodeRelations(n2nr);
		}

		/// <summary>
		/// Keeps detail items whose node reports relations, collected into a CopyOnWriteArrayList.
		/// </summary>
		private java.util.List FilterRelatedDetails(java.util.Collection details)
		{
			return (java.util.List)details.stream().filter(new HasRelationsPredicate()).collect(java.util.stream.Collectors.toCollection(new CopyOnWriteListSupplier()));
		}

		/// <summary>
		/// Flattens the masters that MatchMasterNode returns over all relations of the detail's
		/// node; the set drops repeats.
		/// </summary>
		private static java.util.Set CollectPendingNodes(java.util.List elements, ILogicRouteElementDetailItem detailItem)
		{
			java.util.List node2NodeRelations = ((INode)(object)detailItem.getElement()).getNode2NodeRelations();
			return (java.util.Set)((java.util.Collection)node2NodeRelations).stream().map(new RelatedNodeMapper(detailItem, elements)).flatMap(new ListToStreamMapper()).collect(java.util.stream.Collectors.toSet());
		}

		private CostAdjuster GetCostAdjuster()
		{
			return CostAdjuster;
		}

		private static ILogicRouteElementDetailItem ResolvePendingDetail(IEntity ie, INode node)
		{
			return ResolveDetailItem(ie, node);
		}

		/// <summary>
		/// First layer of the network: masters of all relations on the given details' nodes, merged
		/// into a set so shared masters appear once, then resolved to detail items with
		/// unresolvable nodes dropped. A detail's own node is included when it masters one of its
		/// relations.
		/// </summary>
		public virtual java.util.List CollectNodeRelations(IEntity ie, java.util.List details)
		{
			if (details.isEmpty())
			{
				return new java.util.ArrayList();
			}
			java.util.Set set = (java.util.Set)((java.util.Collection)details).stream().map(new NodeRelationsSelector()).flatMap(new SetToStreamMapper()).collect(java.util.stream.Collectors.toSet());
			return (java.util.List)((java.util.Collection)set).stream().map(new NodeToDetailMapper(ie)).filter(new NonNullDetailPredicate()).collect(java.util.stream.Collectors.toList());
		}

		/// <summary>
		/// Master of each relation on the detail's node, skipping relations whose master is null.
		/// </summary>
		private static java.util.Set CollectMasterNodes(ILogicRouteElementDetailItem detailItem)
		{
			java.util.List node2NodeRelations = ((INode)(object)detailItem.getElement()).getNode2NodeRelations();
			return (java.util.Set)((java.util.Collection)node2NodeRelations).stream().map(new MasterNodeSelector()).filter(new NonNullNodePredicate()).collect(java.util.stream.Collectors.toSet());
		}

		private static ILogicRouteElementDetailItem ResolveNodeDetail(IEntity ie, INode node)
		{
			return ResolveDetailItem(ie, node);
		}

		/// <summary>
		/// The element must be an INode; the cast throws otherwise.
		/// </summary>
		private static bool HasRelations(ILogicRouteElementDetailItem detailItem)
		{
			return ((INode)(object)detailItem.getElement()).hasRelations();
		}

		/// <summary>
		/// Holds this instance's monitor for the whole call, so the shared fields see one pass at a
		/// time; the inner lock on this re-enters the same monitor.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual IEntityRestrictionResult invokeRestriction(IEntity ie, bool final)
		{
			// A fresh result for each call; it is filled during the walk and returned at the end.
			restrictionResult = new EntityRestrictionResult();
			lock (this)
			{
				java.util.Map relationShipDetailMap = ie.getRelationshipController().getRelationShipDetailMap();
				// Works on a copy of the detail map's entries, so details added by the steps below
				// do not join this pass's input.
				java.util.concurrent.ConcurrentHashMap concurrentHashMap = new java.util.concurrent.ConcurrentHashMap(relationShipDetailMap);
				java.util.Collection values = ((java.util.Map)concurrentHashMap).values();
				java.util.ArrayList list = new java.util.ArrayList(values);
				java.util.List relatedDetails = FilterRelatedDetails(list);
				java.util.List l = BuildRelationNetwork(ie, relatedDetails);
				((java.util.Collection)l).stream().forEach(new RelationDetailAdder(ie));
				// Receives relations with an unassigned master during the walk; they are detached
				// in the next step, once the walk is over.
				java.util.ArrayList arrayList = new java.util.ArrayList();
				((java.util.Collection)l).stream().forEach(new RelationWalker(this, ie, final, arrayList));
				((java.util.Collection)arrayList).stream().forEach(new RelationNetworkDetacher());
				return restrictionResult;
			}
		}

		/// <summary>
		/// No work is done here for an entity.
		/// </summary>
		public virtual void updateEntity(IEntity ie)
		{
		}

		/// <summary>
		/// Result of the most recent invokeRestriction call, or null before the first one.
		/// </summary>
		public virtual IEntityRestrictionResult getRestrictionResult()
		{
			return restrictionResult;
		}

		/// <summary>
		/// Consumer that adds each network detail to the captured entity's relationship details.
		/// </summary>
		private sealed class RelationDetailAdder : java.util.function.Consumer
		{
			public void accept(object o)
			{
				EntityCostRestriction.AddRelationDetails(entity, (ILogicRouteElementDetailItem)o);
			}

			/// <summary>
			/// Forwards to Java's default andThen; each adapter here implements only its own single
			/// method itself.
			/// </summary>
			public java.util.function.Consumer andThen(java.util.function.Consumer after)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}

			internal RelationDetailAdder(IEntity ie)
			{
				entity = ie;
			}

			private readonly IEntity entity;
		}

		/// <summary>
		/// Consumer that runs ProcessDetailRelations for each detail, all sharing one list of
		/// unassigned relations.
		/// </summary>
		private sealed class RelationWalker : java.util.function.Consumer
		{
			public void accept(object o)
			{
				owner.ProcessDetailRelations(entity, final, arrayList, (ILogicRouteElementDetailItem)o);
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer after)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}

			internal RelationWalker(EntityCostRestriction owner, IEntity entity, bool final, java.util.List arrayList)
			{
				this.owner = owner;
				this.entity = entity;
				this.final = final;
				this.arrayList = arrayList;
			}

			private readonly EntityCostRestriction owner;

			private readonly IEntity entity;

			private readonly bool final;

			private readonly java.util.List arrayList;
		}

		/// <summary>
		/// Consumer that detaches each queued relation from all of its nodes.
		/// </summary>
		private sealed class RelationNetworkDetacher : java.util.function.Consumer
		{
			public void accept(object o)
			{
				EntityCostRestriction.DetachRelation((INode2NodeRelation)o);
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer after)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}

			internal RelationNetworkDetacher()
			{
			}
		}

		/// <summary>
		/// Predicate used by FilterRelatedDetails to keep details whose node has relations.
		/// </summary>
		private sealed class HasRelationsPredicate : java.util.function.Predicate
		{
			public bool test(object o)
			{
				return EntityCostRestriction.HasRelations((ILogicRouteElementDetailItem)o);
			}

			public java.util.function.Predicate and(java.util.function.Predicate other)
			{
				return java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			public java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public java.util.function.Predicate or(java.util.function.Predicate other)
			{
				return java.util.function.Predicate.__DefaultMethods.or(this, other);
			}

			internal HasRelationsPredicate()
			{
			}
		}

		/// <summary>
		/// Supplies the CopyOnWriteArrayList that FilterRelatedDetails collects into.
		/// </summary>
		private sealed class CopyOnWriteListSupplier : java.util.function.Supplier
		{
			public object get()
			{
				return new java.util.concurrent.CopyOnWriteArrayList();
			}

			internal CopyOnWriteListSupplier()
			{
			}
		}

		/// <summary>
		/// Maps a detail to the set of masters returned by CollectMasterNodes.
		/// </summary>
		private sealed class NodeRelationsSelector : java.util.function.Function
		{
			public object apply(object o)
			{
				return EntityCostRestriction.CollectMasterNodes((ILogicRouteElementDetailItem)o);
			}

			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}

			internal NodeRelationsSelector()
			{
			}
		}

		/// <summary>
		/// Turns each per-detail set into a stream for flatMap.
		/// </summary>
		private sealed class SetToStreamMapper : java.util.function.Function
		{
			public object apply(object o)
			{
				return ((java.util.Collection)(java.util.Set)o).stream();
			}

			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}

			internal SetToStreamMapper()
			{
			}
		}

		/// <summary>
		/// Resolves a first-layer node to its detail item, possibly null.
		/// </summary>
		private sealed class NodeToDetailMapper : java.util.function.Function
		{
			public object apply(object o)
			{
				return EntityCostRestriction.ResolveNodeDetail(ie, (INode)o);
			}

			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}

			internal NodeToDetailMapper(IEntity entity)
			{
				ie = entity;
			}

			private readonly IEntity ie;
		}

		/// <summary>
		/// Drops nulls from ResolveDetailItem, so unresolvable nodes leave the network.
		/// </summary>
		private sealed class NonNullDetailPredicate : java.util.function.Predicate
		{
			public bool test(object o)
			{
				return java.util.Objects.nonNull((ILogicRouteElementDetailItem)o);
			}

			public java.util.function.Predicate and(java.util.function.Predicate other)
			{
				return java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			public java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public java.util.function.Predicate or(java.util.function.Predicate other)
			{
				return java.util.function.Predicate.__DefaultMethods.or(this, other);
			}

			internal NonNullDetailPredicate()
			{
			}
		}

		/// <summary>
		/// Maps a detail to its element; used for the previous layer's exclusion set.
		/// </summary>
		private sealed class DetailElementSelector : java.util.function.Function
		{
			public object apply(object o)
			{
				return ((ILogicRouteElementDetailItem)o).getElement();
			}

			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}

			internal DetailElementSelector()
			{
			}
		}

		/// <summary>
		/// Same mapping through GetElement; used for the current layer's node list.
		/// </summary>
		private sealed class DetailElementMapper : java.util.function.Function
		{
			public object apply(object o)
			{
				return EntityCostRestriction.GetElement((ILogicRouteElementDetailItem)o);
			}

			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}

			internal DetailElementMapper()
			{
			}
		}

		/// <summary>
		/// Carries this layer's nodes so each detail's candidate masters exclude them.
		/// </summary>
		private sealed class PendingRelationMapper : java.util.function.Function
		{
			public object apply(object o)
			{
				return EntityCostRestriction.CollectPendingNodes(elements, (ILogicRouteElementDetailItem)o);
			}

			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}

			internal PendingRelationMapper(java.util.List elements)
			{
				this.elements = elements;
			}

			private readonly java.util.List elements;
		}

		/// <summary>
		/// Resolves a candidate master to its detail item, possibly null.
		/// </summary>
		private sealed class NodeDetailResolver : java.util.function.Function
		{
			public object apply(object o)
			{
				return EntityCostRestriction.ResolvePendingDetail(entity, (INode)o);
			}

			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}

			internal NodeDetailResolver(IEntity entity)
			{
				this.entity = entity;
			}

			private readonly IEntity entity;
		}

		/// <summary>
		/// Binds one detail and the layer's nodes to CollectRelatedMasterNodes for each relation.
		/// </summary>
		private sealed class RelatedNodeMapper : java.util.function.Function
		{
			public object apply(object o)
			{
				return EntityCostRestriction.CollectRelatedMasterNodes(detailItem, elements, (INode2NodeRelation)o);
			}

			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}

			internal RelatedNodeMapper(ILogicRouteElementDetailItem detailItem, java.util.List elements)
			{
				this.detailItem = detailItem;
				this.elements = elements;
			}

			private readonly ILogicRouteElementDetailItem detailItem;

			private readonly java.util.List elements;
		}

		/// <summary>
		/// Turns each per-relation list into a stream for flatMap.
		/// </summary>
		private sealed class ListToStreamMapper : java.util.function.Function
		{
			public object apply(object o)
			{
				return ((java.util.Collection)(java.util.List)o).stream();
			}

			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}

			internal ListToStreamMapper()
			{
			}
		}

		/// <summary>
		/// Binds detail, relation and layer nodes to MatchMasterNode for each related node.
		/// </summary>
		private sealed class NodeMatchMapper : java.util.function.Function
		{
			public object apply(object o)
			{
				return EntityCostRestriction.MatchMasterNode(detailItem, relation, elements, (INode)o);
			}

			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}

			internal NodeMatchMapper(ILogicRouteElementDetailItem detailItem, INode2NodeRelation relation, java.util.List elements)
			{
				this.detailItem = detailItem;
				this.relation = relation;
				this.elements = elements;
			}

			private readonly ILogicRouteElementDetailItem detailItem;

			private readonly INode2NodeRelation relation;

			private readonly java.util.List elements;
		}

		/// <summary>
		/// Removes the null that MatchMasterNode or MasterNodeSelector gives for an unmatched or
		/// missing master.
		/// </summary>
		private sealed class NonNullNodePredicate : java.util.function.Predicate
		{
			public bool test(object o)
			{
				return java.util.Objects.nonNull((INode)o);
			}

			public java.util.function.Predicate and(java.util.function.Predicate other)
			{
				return java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			public java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public java.util.function.Predicate or(java.util.function.Predicate other)
			{
				return java.util.function.Predicate.__DefaultMethods.or(this, other);
			}

			internal NonNullNodePredicate()
			{
			}
		}

		/// <summary>
		/// Yields the relation's master, which may be null.
		/// </summary>
		private sealed class MasterNodeSelector : java.util.function.Function
		{
			public object apply(object o)
			{
				return ((INodeRelation)(INode2NodeRelation)o).getMasterNode();
			}

			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}

			internal MasterNodeSelector()
			{
			}
		}

		/// <summary>
		/// Removes one captured relation from each node it is applied to.
		/// </summary>
		private sealed class NodeRelationRemover : java.util.function.Consumer
		{
			public void accept(object o)
			{
				EntityCostRestriction.RemoveRelationFromNode(relation, (INode)o);
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer after)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}

			internal NodeRelationRemover(INode2NodeRelation relation)
			{
				this.relation = relation;
			}

			private readonly INode2NodeRelation relation;
		}

		/// <summary>
		/// Carries the walk's state into ProcessRelation for each relation of one node.
		/// </summary>
		private sealed class RelationProcessor : java.util.function.Consumer
		{
			public void accept(object o)
			{
				owner.ProcessRelation(detailItem, ie, final, arrayList, (INode2NodeRelation)o);
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer after)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}

			internal RelationProcessor(EntityCostRestriction owner, ILogicRouteElementDetailItem detailItem, IEntity ie, bool final, java.util.List arrayList)
			{
				this.owner = owner;
				this.detailItem = detailItem;
				this.ie = ie;
				this.final = final;
				this.arrayList = arrayList;
			}

			private readonly EntityCostRestriction owner;

			private readonly ILogicRouteElementDetailItem detailItem;

			private readonly IEntity ie;

			private readonly bool final;

			private readonly java.util.List arrayList;
		}

		/// <summary>
		/// Routes each invalid node from a relation check into restrictionResult.
		/// </summary>
		private sealed class InvalidNodeCollector : java.util.function.Consumer
		{
			public void accept(object o)
			{
				owner.AddInvalidNode((INode)o);
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer after)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}

			internal InvalidNodeCollector(EntityCostRestriction owner)
			{
				this.owner = owner;
			}

			private readonly EntityCostRestriction owner;
		}
	}
}
