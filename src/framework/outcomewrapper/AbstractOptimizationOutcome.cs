/*
 * Wraps one finished optimization result entity together with the run identifier it came from, and
 * reads job-level and per-route figures from the entity's controllers. The constructor rejects
 * null inputs, stores both values and then immediately attaches every job violation to the node
 * violation lists held by the routes' cost and violation controllers. Every getter reads the
 * stored entity or a route passed in, so values reflect whatever state those controllers hold at
 * call time. Time getters divide the controller totals by 1000, and utilization is productive time
 * over the sum of transit, idle and productive time, as a percentage.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.route.controller.costandviolation;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.violation;
using Map = java.util.Map;
using ArrayList = java.util.ArrayList;
using HashMap = java.util.HashMap;
using Iterator = java.util.Iterator;
using List = java.util.List;

namespace com.draravan.jopt.framework.outcomewrapper
{
	
	/// <summary>
	/// Holds only the entity reference and the run identifier; all other values are computed on
	/// demand from the entity.
	/// </summary>
	[Implements(new string[] { "com.draravan.jopt.framework.outcomewrapper.IOptimizationOutcome" })]
	[Serializable]
	[SourceFile(null)]
	public class AbstractOptimizationOutcome : java.lang.Object, IOptimizationOutcome, java.io.Serializable.__Interface, ISerializable
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;)V")]
		public static void distributeJobViolations2Nodes(List l1, List l2)
		{
			// Nothing to distribute, so the map building below is skipped entirely.
			if (l2.isEmpty())
			{
				return;
			}
			// Merges the node violation maps of all routes into one lookup keyed by element id, so
			// each violation actor can be resolved with one get.
			java.util.HashMap hashMap = new HashMap();
			Iterator iterator = l1.iterator();
			while (iterator.hasNext())
			{
				ILogicEntityRoute iler = (ILogicEntityRoute) iterator.next();
				ILogicRouteCostAndViolationController lsc = iler.getRouteCostAndViolationController();
				// Routes without a cost and violation controller contribute no node entries.
				if (lsc != null)
				{
					// putAll copies the list references, not the lists, so adding to a list found
					// in the merged map changes the list held by that route's map; if two routes
					// share a key, the later route's list wins.
					Map hashMap2 = lsc.getNodeViolationMap();
					((HashMap) hashMap).putAll(hashMap2);
				}
			}
			iterator = l2.iterator();
			while (iterator.hasNext())
			{
				IViolation violation = (IViolation) iterator.next();
				Iterator iterator2 = violation.getViolationActors().iterator();
				while (iterator2.hasNext())
				{
					IOptimizationElement ioe = (IOptimizationElement) iterator2.next();
					// Actors whose id has no entry in any route map are silently skipped.
					List list = (List) ((HashMap) hashMap).get(ioe.getId());
					if (list != null)
					{
						// A violation naming the same actor twice, or two actors that resolve to
						// the same list, ends up in that list more than once.
						list.add(violation);
					}
				}
			}
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IViolationMetrics getJobSpecificViolationSummary()
		{
			return getResultEntity().getEntityCostAndViolationController().getViolationSummary();
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
		public virtual List getJobViolations()
		{
			return getResultEntity().getEntityCostAndViolationController().getJobViolations();
		}

		
		public virtual IEntity getResultEntity()
		{
			return clonedResultEntity;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolationMetrics;>;")]
		public virtual List getRouteViolationSummaries()
		{
			// Presized to the route count because exactly one summary is added per route.
			ArrayList arrayList = new ArrayList(getResultEntity().getRoutes().size());
			Iterator iterator = getResultEntity().getRoutes().iterator();
			while (iterator.hasNext())
			{
				ILogicEntityRoute iler = (ILogicEntityRoute) iterator.next();
				arrayList.add(getRouteViolationSummary(iler));
			}
			return arrayList;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IViolationMetrics getRouteViolationSummary(ILogicEntityRoute iler)
		{
			// Throws if the route has no cost and violation controller, unlike the distribution
			// step, which tolerates that case.
			return iler.getRouteCostAndViolationController().getViolationSummary();
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		public virtual List getRoutes()
		{
			return getResultEntity().getRoutes();
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AbstractOptimizationOutcome(IEntity ie, com.draravan.jopt.framework.body.IOptimization io)
		{
			// Both checks run before any field is set, so a rejected call leaves no partially
			// built object in use.
			if (ie == null)
			{
				String exMessage = "ResultEntity can not be null.";
				throw new java.lang.IllegalStateException(exMessage);
			}
			if (io == null)
			{
				String exMessage2 = "Optimization can not be null.";
				throw new java.lang.IllegalStateException(exMessage2);
			}
			// Fields must be assigned before the distribution call because getRoutes and
			// getJobViolations both go through getResultEntity.
			optimizationIdent = io.getOptimizationRunIdent();
			clonedResultEntity = ie;
			distributeJobViolations2Nodes(getRoutes(), getJobViolations());
		}

		
		public virtual String getOptimizationIdent()
		{
			return optimizationIdent;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getJobRouteCount()
		{
			return getResultEntity().getRouteCount();
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getJobElementCount()
		{
			return getResultEntity().getTotalRoutesDistinctElementsCount();
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual double getJobCost()
		{
			return getResultEntity().getJoinedCost();
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual double getJobRelationshipCost()
		{
			return getResultEntity().getRelationshipController().getRelationShipCost();
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getJobIdleTimeSeconds()
		{
			// Integer division truncates, so 1999 becomes 1.
			return (int) ((getResultEntity().getJoinedDetailController()).getCurIdleTime() / 1000L);
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getJobProductiveTimeSeconds()
		{
			return (int) (getResultEntity().getJoinedDetailController().getCurProductiveTime() / 1000L);
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getJobTransitionTimeSeconds()
		{
			return (int) ((getResultEntity().getJoinedDetailController()).getCurTransitTime() / 1000L);
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getJobTerminationTransitionTimeSeconds()
		{
			// Termination values are divided as doubles and converted with Java's double-to-int
			// rules, truncating toward zero.
			return ByteCodeHelper.d2i((getResultEntity().getJoinedDetailController()).getTerminationTransitTime() / 1000.0);
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getJobTransitionDistanceMeter()
		{
			return ByteCodeHelper.d2i((getResultEntity().getJoinedDetailController()).getCurDistance());
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getJobTerminationTransitionDistanceMeter()
		{
			return ByteCodeHelper.d2i((getResultEntity().getJoinedDetailController()).getTerminationTransitDistance());
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual double getJobUtilizationPercent()
		{
			// Total span is the sum of transit, idle and productive time from the joined detail
			// controller.
			long tt = (getResultEntity().getJoinedDetailController()).getCurTransitTime() + (getResultEntity().getJoinedDetailController()).getCurIdleTime() + getResultEntity().getJoinedDetailController().getCurProductiveTime();
			double d = 0f;
			// Guards against division by zero; an empty job reports 0 percent. Example: transit
			// 2000, idle 1000, productive 7000 gives 7000 / 10000 = 0.7, returned as 70.0.
			if (tt > 0L)
			{
				d = (double) getResultEntity().getJoinedDetailController().getCurProductiveTime() / (double) tt;
			}
			return d * 100.0;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getJobTimeSeconds()
		{
			long tt = (getResultEntity().getJoinedDetailController()).getCurTransitTime() + (getResultEntity().getJoinedDetailController()).getCurIdleTime() + getResultEntity().getJoinedDetailController().getCurProductiveTime();
			// Same total as the utilization sum, truncated to whole units after dividing by 1000.
			return (int) (tt / 1000L);
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		public virtual List getUnassignedNodes()
		{
			return (getResultEntity().getJoinedDetailController()).getUnassignNodeManager().getUnassignedNodes();
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getRouteId(ILogicEntityRoute iler)
		{
			return iler.getRouteId();
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual String getRouteStartId(ILogicEntityRoute iler)
		{
			return iler.getRouteStart().getId();
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual String getRouteTerminationId(ILogicEntityRoute iler)
		{
			return iler.getRouteTermination().getId();
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual String getResourceId(ILogicEntityRoute iler)
		{
			return ((IOptimizationElement) iler.getCurrentVisitingResource()).getId();
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IDutyHours getResourceWorkingHours(ILogicEntityRoute iler)
		{
			// Picks the duty hours entry of the current resource at the route's current working
			// hours index.
			return (IDutyHours) ((IOptimizationElement) iler.getCurrentVisitingResource()).getDutyHours().get(iler.getCurrentVisitingResourceWorkingHoursIndex());
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual double getRouteCost(ILogicEntityRoute iler)
		{
			return iler.getRouteCostAndViolationController().getCost();
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getRouteIdleTimeSeconds(ILogicEntityRoute iler)
		{
			return (int) ((iler.getJoinedDetailController()).getCurIdleTime() / 1000L);
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getRouteProductiveTimeSeconds(ILogicEntityRoute iler)
		{
			return (int) ((iler.getJoinedDetailController()).getCurProductiveTime() / 1000L);
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getRouteTransitionTimeSeconds(ILogicEntityRoute iler)
		{
			return (int) ((iler.getJoinedDetailController()).getCurTransitTime() / 1000L);
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getRouteTerminationTransitionTimeSeconds(ILogicEntityRoute iler)
		{
			return ByteCodeHelper.d2i((iler.getJoinedDetailController()).getTerminationTransitTime() / 1000.0);
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getRouteTransitionDistanceMeter(ILogicEntityRoute iler)
		{
			return ByteCodeHelper.d2i((iler.getJoinedDetailController()).getCurDistance());
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getRouteTerminationTransitionDistanceMeter(ILogicEntityRoute iler)
		{
			return ByteCodeHelper.d2i((iler.getJoinedDetailController()).getTerminationTransitDistance());
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual double getRouteUtilizationPercent(ILogicEntityRoute iler)
		{
			// Per-route counterpart of the job utilization, with the same zero-total guard and the
			// same percentage scale.
			long tt = (iler.getJoinedDetailController()).getCurTransitTime() + (iler.getJoinedDetailController()).getCurIdleTime() + (iler.getJoinedDetailController()).getCurProductiveTime();
			double d = 0f;
			if (tt > 0L)
			{
				d = (double) (iler.getJoinedDetailController()).getCurProductiveTime() / (double) tt;
			}
			return d * 100.0;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getRouteTimeSeconds(ILogicEntityRoute iler)
		{
			long tt = (iler.getJoinedDetailController()).getCurTransitTime() + (iler.getJoinedDetailController()).getCurIdleTime() + (iler.getJoinedDetailController()).getCurProductiveTime();
			return (int) (tt / 1000L);
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;)Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
		public virtual List getRouteViolations(ILogicEntityRoute iler)
		{
			return iler.getRouteCostAndViolationController().getRouteViolations();
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IViolationMetrics getJoinedViolationSummary()
		{
			List list = getRouteViolationSummaries();
			// Safe to append because getRouteViolationSummaries returns a fresh list; with three
			// routes the sum covers four metrics, the job-specific one last.
			list.add(getJobSpecificViolationSummary());
			return ViolationMetrics.Sum(list);
		}

		
		[SecurityCritical]
		[HideFromJava]
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext ctx)
		{
			// Delegates to the IKVM serialization helper so the Java serialization fields are
			// written into the .NET SerializationInfo.
			Serialization.writeObject(this, info);
		}

		
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext ctx)
		{
			GetObjectData(info, ctx);
		}

		
		[HideFromJava]
		protected AbstractOptimizationOutcome(SerializationInfo info, StreamingContext ctx)
		{
			// Deserialization path: fields are restored by the helper, so the constructor's null
			// checks and violation distribution do not run again.
			Serialization.readObject(this, info);
		}

		
		private const long serialVersionUID = 1L;

		
		// The result entity every getter reads; set once in the constructor.
		private IEntity clonedResultEntity;

		
		// Run identifier taken from the optimization at construction and shown in result headers.
		private String optimizationIdent;
	}
}
