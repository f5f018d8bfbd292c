/*
 * Appends routes to an entity that already has routes, for one resource: one route per entry in
 * the resource's duty hours, each starting and ending at that resource. Route ids continue after
 * the entity's current route count. Each new route is flagged unassessed and the whole entity is
 * reassessed right after each addition, so cost state is current after every route.
 */
namespace com.draravan.jopt.framework.firstentitycreation.reassign
{
	[global::IKVM.Attributes.SourceFile(null)]
	public class EntityRouteFactory : global::java.lang.Object
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EntityRouteFactory()
		{
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void AddResource(global::com.draravan.jopt.member.bucket.entity.IEntity ie, global::com.draravan.jopt.member.unit.resource.IResource ir, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca)
		{
			// A null entity, or one with zero routes, is rejected with IllegalStateException
			// before anything is read from the resource.
			if ((object)ie == null || ie.getRouteCount() == 0)
			{
				string msg = "Provided solution cannot be null or empty.";
				throw new global::java.lang.IllegalStateException(msg);
			}
			// A resource whose id is already on the entity is reported through the warning
			// streamer and skipped, so no duplicate routes are made for it.
			if (ie.hasResource(((global::com.draravan.jopt.member.unit.IOptimizationElement)ir).getId()))
			{
				ieca.getPropertyProvider().getWarningStreamer().stream(global::com.draravan.jopt.framework.codedefinition.WarningCode.AdditionalElementAlreadyPresentCode, new global::java.lang.StringBuilder().append(global::com.draravan.jopt.framework.codedefinition.WarningCode.AdditionalElementAlreadyPresentCode.getCodeMessage()).append(" Duplicate res ignored: ").append(((global::com.draravan.jopt.member.unit.IOptimizationElement)ir).getId()).toString());
				return;
			}
			// Ids follow the existing routes: with 3 routes num is 2, so duty hours at index 0 and
			// 1 get route ids 3 and 4.
			int num = ie.getRouteCount() - 1;
			for (int i = 0; i < ((global::com.draravan.jopt.member.unit.IOptimizationElement)ir).getDutyHours().size(); i++)
			{
				this.AddRoute(ie, ir, ieca, i, num + 1 + i);
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void AddRoute(global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::com.draravan.jopt.member.unit.resource.IResource resource, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, int workingHourIndex, int routeId)
		{
			global::com.draravan.jopt.member.bucket.route.LogicEntityRoute route = new global::com.draravan.jopt.member.bucket.route.LogicEntityRoute();
			((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route).setRouteId(routeId);
			((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route).setRouteStart(resource);
			((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route).setRouteTermination(resource);
			((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route).setCurrentVisitingResource(resource, workingHourIndex);
			entity.addRoute(((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route));
			// The new route is taken as the last list entry, which relies on addRoute appending at
			// the end of getRoutes.
			int num = entity.getRoutes().size() - 1;
			((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)(object)entity.getRoutes().get(num)).setIsUnassessed(true);
			entity.setIsUnassessed(true);
			// The entity-level unassessed flag set just above comes before this call, so the
			// assessor runs on the entity with the new route included.
			costAssessor.assess(entity, false);

		}
	}
}
