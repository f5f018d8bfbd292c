// Stand-in for org.locationtech.jts.io.WKTReader (JTS), handing on to NetTopologySuite's WKTReader.
namespace org.locationtech.jts.io
{
	public class WKTReader : java.lang.Object
	{
		private readonly NetTopologySuite.IO.WKTReader reader = new NetTopologySuite.IO.WKTReader();

		public virtual org.locationtech.jts.geom.Geometry read(string wellKnownText)
		{
			try { return org.locationtech.jts.geom.Geometry.wrap(reader.Read(wellKnownText)); }
			catch (NetTopologySuite.IO.ParseException e) { throw new ParseException(e.Message); }
			catch (System.FormatException e) { throw new ParseException(e.Message); }
		}
	}
}
