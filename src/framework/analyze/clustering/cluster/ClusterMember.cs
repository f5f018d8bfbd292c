using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.nodeedge;

namespace com.draravan.jopt.framework.analyze.clustering.cluster
{
	/// <summary>
	/// An element placed relative to a cluster centre. The polar offset fills the candidate
	/// fields: driving cost holds the distance in metres, driving distance the bearing in degrees,
	/// and driving time the angular offset a sector assigns later. The flags record how far a
	/// deputy resource got with the member.
	/// </summary>
	public class ClusterMember : java.lang.Object, IClusterCandidate
	{
		/// <summary>
		/// Ascending distance from the centre (driving cost).
		/// </summary>
		internal static java.util.Comparator distanceComparer;

		/// <summary>
		/// Ascending angular offset (driving time), as stored by the sector splitters.
		/// </summary>
		internal static java.util.Comparator deltaComparer;

		private readonly IOptimizationElement element;

		private readonly NodeEdgeConnector.PolarResult connector;

		private double drivingCost;

		private double drivingDistance;

		private double drivingTime;

		private bool primary;

		private bool secondary;

		private bool processed;

		private bool assigned;

		private int index;

		[global::System.Runtime.CompilerServices.SpecialName]
		public static void InitializeComparers()
		{
		}

		public ClusterMember(IOptimizationElement element, NodeEdgeConnector.PolarResult connector)
		{
			this.element = element;
			this.connector = connector;
			drivingCost = connector.distanceMeters;
			drivingDistance = connector.bearingDegrees;
			index = -1;
		}

		public virtual IOptimizationElement Element()
		{
			return element;
		}

		public virtual IOptimizationElement GetElement()
		{
			return element;
		}

		public virtual NodeEdgeConnector.PolarResult GetConnector()
		{
			return connector;
		}

		public virtual double GetDrivingCost()
		{
			return drivingCost;
		}

		public virtual double GetDrivingDistance()
		{
			return drivingDistance;
		}

		public virtual double GetDrivingTime()
		{
			return drivingTime;
		}

		public virtual void SetDrivingTime(double drivingTime)
		{
			this.drivingTime = drivingTime;
		}

		/// <summary>
		/// Set once some resource of a deputy may serve the element at all.
		/// </summary>
		public virtual void SetPrimary(bool primary)
		{
			this.primary = primary;
		}

		/// <summary>
		/// Set once some of those resources also has fitting duty hours.
		/// </summary>
		public virtual void SetSecondary(bool secondary)
		{
			this.secondary = secondary;
		}

		public virtual bool HasBothFlags()
		{
			return primary && secondary;
		}

		public virtual void SetProcessed(bool processed)
		{
			this.processed = processed;
		}

		public virtual void SetAssigned(bool assigned)
		{
			this.assigned = assigned;
		}

		public virtual void SetIndex(int index)
		{
			this.index = index;
		}

		/// <summary>
		/// True for a node that carries a load or has a node depot, so capacity has to be checked
		/// before it is placed.
		/// </summary>
		public virtual bool HasLoadOrDepot()
		{
			return element is INode node && (node.getLoad() != null || node.getNodeDepot().isPresent());
		}

		static ClusterMember()
		{
			distanceComparer = new DrivingCostComparer();
			deltaComparer = new DrivingTimeComparer();
		}

		private sealed class DrivingCostComparer : java.lang.Object, java.util.Comparator
		{
			public int compare(object first, object second)
			{
				return java.lang.Double.compare(((IClusterCandidate)first).GetDrivingCost(), ((IClusterCandidate)second).GetDrivingCost());
			}
		}

		private sealed class DrivingTimeComparer : java.lang.Object, java.util.Comparator
		{
			public int compare(object first, object second)
			{
				return java.lang.Double.compare(((IClusterCandidate)first).GetDrivingTime(), ((IClusterCandidate)second).GetDrivingTime());
			}
		}
	}
}
