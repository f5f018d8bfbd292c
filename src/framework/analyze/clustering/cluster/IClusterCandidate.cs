#pragma warning disable 109, 1591

namespace com.draravan.jopt.framework.analyze.clustering.cluster
{
	/// <summary>
	/// One option for placing an element, carrying the driving cost, distance and time for it.
	/// </summary>
	public interface IClusterCandidate
	{
		global::System.Double GetDrivingCost();
		
		global::System.Double GetDrivingDistance();
		
		global::System.Double GetDrivingTime();
		
		/// <summary>
		/// Only driving time has a setter; cost and distance are read-only here.
		/// </summary>
		void SetDrivingTime(global::System.Double drivingTime);
		
		global::com.draravan.jopt.member.unit.IOptimizationElement GetElement();
		
		/// <summary>
		/// The same element as GetElement, under the name the planners call.
		/// </summary>
		global::com.draravan.jopt.member.unit.IOptimizationElement Element();
		
		global::com.draravan.jopt.member.unit.nodeedge.NodeEdgeConnector.PolarResult GetConnector();
	}
}
