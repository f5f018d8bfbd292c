/*
 * Turns a list of clusters into an assessed entity whose routes are laid out per resource and per
 * duty hour. It also hands node reassignment for an existing entity to EntityReassigner.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.analyze.clustering.cluster;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.revision.algorithm.greedy.Reassignment;

namespace com.draravan.jopt.revision.algorithm.greedy.util
{
	public class ClusterUtil : global::System.Object
	{

		/// <summary>
		/// Creates one route per duty hour of every resource of every cluster, with ids counting up
		/// across all clusters. Only the route for a cluster's first resource and first duty hour
		/// receives the cluster's nodes; the rest start empty. For example, a cluster with resource
		/// A (2 duty hours) and resource B (1 duty hour) yields route 0 (A, hour 0, all nodes),
		/// route 1 (A, hour 1) and route 2 (B, hour 0). The entity is assessed before return, and
		/// the Optional is present even for an empty list.
		/// </summary>
		public static global::java.util.Optional clustersToEntity(global::java.util.List clusters, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor)
		{
			global::com.draravan.jopt.member.bucket.entity.IEntity entity = new global::com.draravan.jopt.member.bucket.entity.Entity();
			int routeId = 0;
			for (int i = 0; i < clusters.size(); i++)
			{
				global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster = (global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster)clusters.get(i);
				global::java.util.List optEles = cluster.getNodes();
				for (int j = 0; j < cluster.getResources().size(); j++)
				{
					global::com.draravan.jopt.member.unit.resource.IResource resource = (global::com.draravan.jopt.member.unit.resource.IResource)cluster.getResources().get(j);
					for (int dutyHourIndex = 0; dutyHourIndex < ((global::com.draravan.jopt.member.unit.IOptimizationElement)resource).getDutyHours().size(); dutyHourIndex++)
					{
						global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute logicEntityRoute = new global::com.draravan.jopt.member.bucket.route.LogicEntityRoute();
						logicEntityRoute.setRouteId(routeId++);
						logicEntityRoute.setRouteStart(resource);
						logicEntityRoute.setRouteTermination(resource);
						logicEntityRoute.setCurrentVisitingResource(resource, dutyHourIndex);
						if (j == 0 && dutyHourIndex == 0)
						{
							logicEntityRoute.addAllToOptimizableElements(optEles);
						}
						entity.addRoute(logicEntityRoute);
					}
				}
			}
			entity.setIsUnassessed(true);
			assessor.assess(entity, true);
			return global::java.util.Optional.of((object)entity);
		}

		private ClusterUtil()
		{
		}
		
		/// <summary>
		/// Copies skipnodes into a set, which drops duplicates, and passes that set to
		/// EntityReassigner along with the context's cost assessor and unassigned-node manager.
		/// </summary>
		public static void reassignNodes(global::com.draravan.jopt.framework.body.IOptimization context, global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::java.util.List skipnodes, global::java.util.List addnodes)
		{
			global::java.util.Set set = new global::java.util.HashSet((global::java.util.Collection)skipnodes);
			global::com.draravan.jopt.revision.algorithm.greedy.Reassignment.EntityReassigner.ReassignEntity(entity, context.getOptimizationScheme().getCostAssessor(), context.getUnassignNodeManager(), set, addnodes);
		}
	}
}
