// Stand-in for org.locationtech.jts.geom.Point (JTS), wrapping NetTopologySuite's Point.
namespace org.locationtech.jts.geom
{
	public class Point : Geometry
	{
		internal Point(NetTopologySuite.Geometries.Point g) : base(g) { }
	}
}
