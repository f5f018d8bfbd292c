// Stand-in for org.locationtech.jts.geom.GeometryCollection (JTS), wrapping NetTopologySuite's GeometryCollection.
namespace org.locationtech.jts.geom
{
	public class GeometryCollection : Geometry
	{
		internal GeometryCollection(NetTopologySuite.Geometries.GeometryCollection g) : base(g) { }
	}
}
