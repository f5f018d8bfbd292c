using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.nodeedge;

namespace com.draravan.jopt.framework.analyze.clustering.Centroids
{
	/// <summary>
	/// Takes the arithmetic mean of the elements' coordinates as centre, then measures each
	/// element's flat-earth distance from it. An empty list gives NaN throughout.
	/// </summary>
	public class CogCalculatorImpl : java.lang.Object, ICentroidFactory
	{
		public virtual ClusterCog CreateCentroid(java.util.List elements)
		{
			double latitude = 0.0;
			double longitude = 0.0;
			int count = elements.size();
			for (java.util.Iterator it = elements.iterator(); it.hasNext();)
			{
				IOptimizationElement element = (IOptimizationElement)it.next();
				latitude += element.getLatitude();
				longitude += element.getLongitude();
			}
			latitude /= count;
			longitude /= count;
			double sum = 0.0;
			double max = 0.0;
			for (java.util.Iterator it = elements.iterator(); it.hasNext();)
			{
				IOptimizationElement element = (IOptimizationElement)it.next();
				double distance = NodeEdgeConnector.distancePlacePlaceFlatEarth(longitude, latitude, element.getLongitude(), element.getLatitude());
				sum += distance;
				max = global::System.Math.Max(max, distance);
			}
			return new ClusterCog(latitude, longitude, sum / count, max);
		}

		public virtual ClusterCog a(java.util.List elements)
		{
			return CreateCentroid(elements);
		}
	}
}
