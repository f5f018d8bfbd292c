namespace com.draravan.jopt.framework.analyze.clustering.Centroids
{
	/// <summary>
	/// Centre of gravity of a group of elements: the mean position, and how far the elements lie
	/// from it (mean and largest flat-earth distance, in metres).
	/// </summary>
	public class ClusterCog : java.lang.Object
	{
		private readonly double latitude;

		private readonly double longitude;

		private readonly double meanDistance;

		private readonly double maxDistance;

		public ClusterCog(double latitude, double longitude, double meanDistance, double maxDistance)
		{
			this.latitude = latitude;
			this.longitude = longitude;
			this.meanDistance = meanDistance;
			this.maxDistance = maxDistance;
		}

		/// <summary>
		/// Mean distance of the elements from the centre in metres; the planners use it as ring
		/// width.
		/// </summary>
		public virtual double GetMeanDistance()
		{
			return meanDistance;
		}

		/// <summary>
		/// Radius: the distance of the farthest element from the centre in metres.
		/// </summary>
		public virtual double b()
		{
			return maxDistance;
		}

		public virtual double GetRadius()
		{
			return maxDistance;
		}

		public virtual double GetLatitude()
		{
			return latitude;
		}

		public virtual double GetLongitude()
		{
			return longitude;
		}

		public override string toString()
		{
			return new java.lang.StringBuilder().append("COG(").append(latitude).append(", ").append(longitude).append(") mean: ").append(meanDistance).append(" max: ").append(maxDistance).toString();
		}
	}
}
