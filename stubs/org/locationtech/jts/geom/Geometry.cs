// Stand-in for org.locationtech.jts.geom.Geometry (JTS), a thin wrapper over a NetTopologySuite geometry.
using Nts = NetTopologySuite.Geometries;

namespace org.locationtech.jts.geom
{
	public abstract class Geometry : java.lang.Object
	{
		internal readonly Nts.Geometry g;

		internal Geometry(Nts.Geometry g) { this.g = g; }

		/// <summary>
		/// A multi-geometry comes back here as a plain GeometryCollection and a LinearRing as a
		/// LineString, where JTS keeps the MultiPoint, MultiLineString, MultiPolygon or LinearRing
		/// type.
		/// </summary>
		internal static Geometry wrap(Nts.Geometry g) => g switch
		{
			Nts.Point p => new Point(p),
			Nts.LineString l => new LineString(l),
			Nts.Polygon p => new Polygon(p),
			Nts.GeometryCollection c => new GeometryCollection(c),
			_ => throw new java.lang.IllegalArgumentException("Unsupported geometry type: " + g.GeometryType)
		};

		public virtual GeometryFactory getFactory() => new GeometryFactory(g.Factory);

		public virtual string getGeometryType() => g.GeometryType;

		public virtual bool isEmpty() => g.IsEmpty;

		public virtual int getNumPoints() => g.NumPoints;

		public virtual int getNumGeometries() => g.NumGeometries;

		/// <summary>
		/// This stub wraps anew on each call, so two calls give different objects, while JTS hands
		/// back the same stored component.
		/// </summary>
		public virtual Geometry getGeometryN(int n) => wrap(g.GetGeometryN(n));

		public virtual Coordinate getCoordinate() => g.Coordinate == null ? null : new Coordinate(g.Coordinate.X, g.Coordinate.Y);

		public virtual Coordinate[] getCoordinates() => Coordinate.jts(g.Coordinates);

		public virtual double getLength() => g.Length;

		public virtual Point getCentroid() => new Point(g.Centroid);

		public virtual double distance(Geometry other) => g.Distance(other.g);

		public virtual bool isWithinDistance(Geometry other, double distance) => g.IsWithinDistance(other.g, distance);

		public virtual Geometry union(Geometry other) => wrap(g.Union(other.g));

		public virtual Geometry intersection(Geometry other) => wrap(g.Intersection(other.g));

		public virtual Geometry difference(Geometry other) => wrap(g.Difference(other.g));

		// Well-known text, as JTS prints geometries.
		public override string toString() => g.AsText();
	}
}
