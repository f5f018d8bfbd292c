/*
 * Gives a serializable summary of an optimization's outcome at two levels, job-wide totals and
 * per-route figures. Job getters take no arguments, and route getters take an ILogicEntityRoute
 * such as one listed by getRoutes. Both levels report cost, idle, productive, transition and
 * termination-transition times in seconds, distances in meters, utilization and total time.
 * Violations come as lists and as IViolationMetrics summaries, unassigned nodes come as a list of
 * optimization elements, and getResultEntity exposes the IEntity itself.
 */
using System;
namespace com.draravan.jopt.framework.outcomewrapper
{
	[global::IKVM.Attributes.SourceFile(null)]
	[global::IKVM.Attributes.Implements(new string[] { "java.io.Serializable" })]
	public interface IOptimizationOutcome : global::java.io.Serializable.__Interface
	{
		int getJobRouteCount();
		
		int getJobElementCount();
		
		double getJobCost();
		
		// Times are whole seconds and distances whole meters held in int. The largest value,
		// 2,147,483,647, is about 68 years or about 2.1 million km.
		int getJobIdleTimeSeconds();
		
		int getJobProductiveTimeSeconds();
		
		int getJobTransitionTimeSeconds();
		
		int getJobTerminationTransitionTimeSeconds();
		
		int getJobTransitionDistanceMeter();
		
		int getJobTerminationTransitionDistanceMeter();
		
		double getJobUtilizationPercent();
		
		int getJobTimeSeconds();
		
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		global::java.util.List getRoutes();
		
		// The route id is an int, while the start, termination and resource ids below are strings.
		int getRouteId(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler);
		
		string getRouteStartId(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler);
		
		string getRouteTerminationId(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler);
		
		string getResourceId(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler);
		
		global::com.draravan.jopt.member.unit.hours.IDutyHours getResourceWorkingHours(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler);
		
		double getRouteCost(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler);
		
		int getRouteIdleTimeSeconds(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler);
		
		int getRouteProductiveTimeSeconds(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler);
		
		int getRouteTransitionTimeSeconds(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler);
		
		int getRouteTerminationTransitionTimeSeconds(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler);
		
		int getRouteTransitionDistanceMeter(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler);
		
		int getRouteTerminationTransitionDistanceMeter(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler);
		
		double getRouteUtilizationPercent(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler);
		
		int getRouteTimeSeconds(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler);
		
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;)Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
		global::java.util.List getRouteViolations(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler);
		
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		global::java.util.List getUnassignedNodes();
		
		// Gives one IViolationMetrics per route. getJoinedViolationSummary gives one summary for
		// the whole job, and getJobSpecificViolationSummary gives a separate job-level one.
		global::com.draravan.jopt.member.unit.violation.IViolationMetrics getRouteViolationSummary(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler);
		
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/a;>;")]
		global::java.util.List getRouteViolationSummaries();
		
		global::com.draravan.jopt.member.unit.violation.IViolationMetrics getJoinedViolationSummary();
		
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
		global::java.util.List getJobViolations();
		
		global::com.draravan.jopt.member.bucket.entity.IEntity getResultEntity();
		
		// A double separate from getJobCost; the interface does not state whether one includes the
		// other.
		double getJobRelationshipCost();
		
		global::com.draravan.jopt.member.unit.violation.IViolationMetrics getJobSpecificViolationSummary();
		
		string getOptimizationIdent();
	}
}
