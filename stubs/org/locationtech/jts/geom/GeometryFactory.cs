// Stand-in for org.locationtech.jts.geom.GeometryFactory (JTS), handing on to NetTopologySuite's GeometryFactory.
namespace org.locationtech.jts.geom
{
	public class GeometryFactory : java.lang.Object
	{
		private readonly NetTopologySuite.Geometries.GeometryFactory f;

		public GeometryFactory() : this(new NetTopologySuite.Geometries.GeometryFactory()) { }

		internal GeometryFactory(NetTopologySuite.Geometries.GeometryFactory f) { this.f = f; }

		public virtual Point createPoint(Coordinate c) => new Point(f.CreatePoint(c?.nts()));

		// A null or empty array gives an empty geometry; a line of one point or an unclosed ring is rejected.
		public virtual LineString createLineString(Coordinate[] cs) => Checked(() => new LineString(f.CreateLineString(Coordinate.nts(cs))));

		public virtual Polygon createPolygon(Coordinate[] cs) => Checked(() => new Polygon(f.CreatePolygon(Coordinate.nts(cs))));

		private static T Checked<T>(System.Func<T> create)
		{
			try { return create(); }
			catch (System.ArgumentException e) { throw new java.lang.IllegalArgumentException(e.Message); }
		}
	}
}
