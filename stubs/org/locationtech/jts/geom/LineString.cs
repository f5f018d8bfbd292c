// Stand-in for org.locationtech.jts.geom.LineString (JTS), wrapping NetTopologySuite's LineString.
namespace org.locationtech.jts.geom
{
	public class LineString : Geometry
	{
		internal LineString(NetTopologySuite.Geometries.LineString g) : base(g) { }
	}
}
