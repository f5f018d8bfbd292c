using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.codedefinition;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.filter.auto.reason;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.member.unit.unassign;
using ikvm.@internal;
using IKVM.Attributes;
using java.util;
using java.util.stream;

namespace com.draravan.jopt.framework.firstentitycreation
{
	public partial class LinearEntityArranger
	{
		/// <summary>
		/// Builds the starting entity: one route per duty hour of every resource (resources in the
		/// order of o2 when given), the pillars dropped into their best routes, and then the nodes
		/// laid out linearly, in the order of o1 or else by importance, mandatory nodes before
		/// optional ones, each route taking the next equal share. Pillars that fit no route are
		/// unassigned and reported; with constraints involved, nodes breaking a hard condition on
		/// their route are moved to a fitting route or unassigned.
		/// </summary>
		[Signature("(Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/unit/unassign/INodeUnassigner;Ljava/util/Optional<Ljava/util/Comparator<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;>;Ljava/util/Optional<Ljava/util/Comparator<Lcom/draravan/jopt/member/unit/resource/IResource;>;>;Lcom/draravan/jopt/framework/body/IOptimization;)Lcom/draravan/jopt/member/bucket/entity/IEntity;")]
		public override IEntity createEntity(IPropertyProvider ipp, IEntityCostAssessor ieca, INodeUnassigner inu, Optional o1, Optional o2, IOptimization io)
		{
			Entity entity = new Entity();
			entity.setEntityArranger(this);
			List resources = getResSetInListRepresentation(getResourcesSet());
			if (o2.isPresent())
			{
				resources.sort((Comparator)o2.get());
			}
			int routeId = 0;
			for (Iterator it = resources.iterator(); it.hasNext(); )
			{
				IResource resource = (IResource)it.next();
				for (int hoursIndex = 0; hoursIndex < ((IOptimizationElement)resource).getDutyHours().size(); hoursIndex++)
				{
					LogicEntityRoute route = new LogicEntityRoute();
					route.setRouteId(routeId++);
					route.setCurrentVisitingResource(resource, hoursIndex);
					route.setRouteStart(resource);
					route.setRouteTermination(resource);
					entity.addRoute(route);
				}
			}
			dropPillars(entity, ieca, inu, ipp, io);
			List nodes = (List)((Collection)getNodeSetInListRepresentation(getNodesSet())).stream().filter(new OptimizationElementPredicate(ClassLiteral<INode>.Value)).map(new NodeSelector()).collect(Collectors.toList());
			nodes.sort(o1.isPresent() ? (Comparator)o1.get() : IMPORTANCE_NODE_COMP);
			ArrayList ordered = new ArrayList();
			ordered.addAll((Collection)((Collection)nodes).stream().filter(new OptionalNodePredicate().negate()).collect(Collectors.toList()));
			ordered.addAll((Collection)((Collection)nodes).stream().filter(new OptionalNodePredicate()).collect(Collectors.toList()));
			int routeCount = entity.getRouteCount();
			if (routeCount > 0)
			{
				int share = (ordered.size() + routeCount - 1) / routeCount;
				for (int i = 0; i < ordered.size(); i++)
				{
					entity.getRoute(i / share).addOptimizableElement((IOptimizationElement)ordered.get(i));
				}
			}
			entity.getRoutes().forEach(new RouteResetConsumer());
			entity.setIsUnassessed(true);
			if (constraintsInvolved && routeCount > 0)
			{
				new EntityConditionArranger().arrangeConditions(entity, ieca, inu, ipp);
			}
			return entity;
		}

		/// <summary>
		/// Drops the resource-attached pillars and then the unattached (event) pillars; when the
		/// run starts with the smart construction, only the first maxDropNonAttachedOpt of the
		/// unattached ones are dropped here. Pillars that found no route are unassigned and
		/// streamed with the FILTER_IDENT reason.
		/// </summary>
		private void dropPillars(IEntity entity, IEntityCostAssessor ieca, INodeUnassigner inu, IPropertyProvider ipp, IOptimization io)
		{
			if (getPillars().isEmpty() || entity.getRouteCount() == 0)
			{
				return;
			}
			ArrayList pillars = new ArrayList();
			pillars.addAll((Collection)((Collection)getPillars()).stream().filter(new ResourceAttachedPillarPredicate()).collect(Collectors.toList()));
			Stream unattached = ((Collection)getPillars()).stream().filter(new UnattachedPillarPredicate());
			if (allowEventPillarLimitiation(io) && maxDropNonAttachedOpt.isPresent())
			{
				unattached = unattached.limit(((java.lang.Integer)maxDropNonAttachedOpt.get()).intValue());
			}
			pillars.addAll((Collection)unattached.collect(Collectors.toList()));
			new PillarDroper().dropPillars(entity, pillars, ieca, ErrorCodeValidationSetting.builder().build());
			List notDropped = PillarDroper.getNonDroppedPillars(entity, pillars);
			if (notDropped.isEmpty() || inu == null)
			{
				return;
			}
			inu.addUnassignedNodes(notDropped);
			ArrayList reasons = new ArrayList();
			for (Iterator it = notDropped.iterator(); it.hasNext(); )
			{
				INodeFilterReason reason = new NodeFilterReason("Pillar could not be dropped into any route", (IOptimizationElement)it.next(), FILTER_IDENT);
				reason.setQuotient(1f);
				reasons.add(reason);
			}
			if (ipp != null && ipp.getAutoFilterStreamer() != null)
			{
				ipp.getAutoFilterStreamer().stream(StatusCode.AutofilterUnassignedCode, reasons);
			}
		}
	}
}
