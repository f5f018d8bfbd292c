/*
 * Holds running totals for a route walk: distance, idle, whitespace and induced idle, transit,
 * productive, flex and post-flex time, absolute clock time, and termination transit values. It
 * also holds visitor load and capacity arrays, a resource depot and a node unassigner. Most totals
 * come as a set, add and get trio, so a caller can start a value fresh or add to it step by step.
 * A single reset() sits beside the per-value setters. copy returns the same interface, and
 * IJoinedRouteDetailController builds on it.
 */
using System;
using System.Collections.Generic;

namespace com.draravan.jopt.member.bucket.shared
{
	public interface IJoinedDetailController : java.io.Serializable.__Interface, java.lang.Cloneable.__Interface
	{
		double getCurDistance();
		long getCurIdleTime();
		long getCurTransitTime();
		com.draravan.jopt.member.unit.unassign.INodeUnassigner getUnassignNodeManager();
		void setUnassignNodeManager(com.draravan.jopt.member.unit.unassign.INodeUnassigner inu);
		double getTerminationTransitDistance();
		long getTerminationTransitTime();
		long getCurProductiveTime();
		java.util.Optional getCurResourceDepot();
		void setCurResourceDepot(com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot ird);
		void addCurDistance(double d);
		void addCurIdleTime(long l);
		void addCurTransitTime(long l);
		void addTerminationTransitDistance(double d);
		void addTerminationTransitTime(long l);
		void setCurAbsoluteClockTime(long l);
		void addCurAbsoluteClockTime(long l);
		long getCurAbsoluteClockTime();
		void setCurIdleTime(long l);
		void addCurWhiteSpaceIdleTime(long l);
		void setCurWhiteSpaceIdleTime(long l);
		long getCurWhitSpaceIdleTime();
		void addCurInducedIdleTime(long l);
		void setCurInducedIdleTime(long l);
		long getCurInducedIdleTime();
		void setCurTransitTime(long l);
		void setCurDistance(double d);
		void setTerminationTransitDistance(double d);
		void setTerminationTransitTime(long l);
		com.draravan.jopt.member.bucket.shared.IJoinedDetailController copy();
		void reset();
		/// <summary>
		/// Load and capacity travel as double arrays, so the number of entries is not fixed by the
		/// signature.
		/// </summary>
		double[] getCurVisitorLoad();
		void setCurVisitorLoad(double[] darr);
		double[] getCurVisitorCapacity();
		void setCurVisitorCapacity(double[] darr);
		void setCurFlexTimeUsage(long l);
		void addCurFlexTimeUsage(long l);
		long getCurFlexTimeUsage();
		/// <summary>
		/// The bool overload sits beside the no-argument getter; post-flex usage has the same pair.
		/// </summary>
		long getCurFlexTimeUsage(bool b);
		void setCurPostFlexTimeUsage(long l);
		void addCurPostFlexTimeUsage(long l);
		long getCurPostFlexTimeUsage();
		long getCurPostFlexTimeUsage(bool b);

		java.util.List getDistances();
	}
}
