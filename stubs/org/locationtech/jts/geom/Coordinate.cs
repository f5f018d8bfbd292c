// Stand-in for org.locationtech.jts.geom.Coordinate (JTS), converted to and from NetTopologySuite coordinates.
namespace org.locationtech.jts.geom
{
	/// <summary>
	/// This stub has no z, unlike JTS, where a Coordinate also carries z, NaN when not given.
	/// </summary>
	public class Coordinate : java.lang.Object
	{
		public double x, y;

		public Coordinate(double x, double y) { this.x = x; this.y = y; }

		public virtual double getX() => x;

		public virtual double getY() => y;

		// As in JTS, equality looks at x and y only.
		public override bool equals(object o) => o is Coordinate c && x.Equals(c.x) && y.Equals(c.y);

		public override int hashCode()
		{
			int result = 17;
			result = 37 * result + hash(x);
			return 37 * result + hash(y);
		}

		private static int hash(double d)
		{
			long f = System.BitConverter.DoubleToInt64Bits(d);
			return (int)(f ^ (long)((ulong)f >> 32));
		}

		internal NetTopologySuite.Geometries.Coordinate nts() => new NetTopologySuite.Geometries.Coordinate(x, y);

		internal static NetTopologySuite.Geometries.Coordinate[] nts(Coordinate[] cs) => cs == null ? null : System.Array.ConvertAll(cs, c => c.nts());

		internal static Coordinate[] jts(NetTopologySuite.Geometries.Coordinate[] cs) => System.Array.ConvertAll(cs, c => new Coordinate(c.X, c.Y));
	}
}
