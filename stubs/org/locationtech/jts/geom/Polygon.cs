// Stand-in for org.locationtech.jts.geom.Polygon (JTS), wrapping NetTopologySuite's Polygon.
namespace org.locationtech.jts.geom
{
	public class Polygon : Geometry
	{
		internal Polygon(NetTopologySuite.Geometries.Polygon g) : base(g) { }
	}
}
