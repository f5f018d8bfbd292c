/*
 * Keeps per-element detail items for a route, reachable through getRouteDetailMap and returned
 * sorted by arrival or by any java.util.Comparator. Items enter ready-made, through the
 * many-argument setDetails that returns one, or through invokeNodeDataHolder.
 */
using System;
using System.Collections.Generic;

namespace com.draravan.jopt.member.bucket.route.controller.detail
{
	public interface ILogicRouteElementDetailController : java.io.Serializable.__Interface
	{
		java.util.List getAsSortedListByArrival();
		com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem getElementDetails(com.draravan.jopt.member.unit.IOptimizationElement ioe);

		java.util.List getAsSortedList(java.util.Comparator c);

		java.util.Map getRouteDetailMap();

		void setDetails(com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem ilredi);
		/// <summary>
		/// Most arguments share the types long or double, so the compiler cannot catch two swapped
		/// values; each position must match the implementation.
		/// </summary>
		com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem setDetails(long l1, long l2, long l3, long l4, bool b, long l5, long l6, double d, long l7, long l8, com.draravan.jopt.member.unit.IOptimizationElement ioe, int @i1, int @i2, string @str, com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus ilrediss, double[] darr1, double[] darr2, com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot ind1, com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot ind2, com.draravan.jopt.config.types.Position p);
		com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem invokeNodeDataHolder(com.draravan.jopt.assessment.costassessor.EvaluatedNodeDataHolder endh);
	}
}
