/*
 * Turns two routes into JTS line strings and reduces the stretches they share by moving vertices
 * from one line to the other. Route positions go from RoutePositions through ToLineString into
 * MergeLines, where AlignRoutes rewrites both lines through ref parameters before the remaining
 * overlap is intersected and printed. ComputeOverlap is a separate greedy pass that keeps a vertex
 * move only when the linear overlap gets shorter, and reports the lengths before and after in a
 * MergeResult. Every method is static, and MaxIterations is the only state they share; two private
 * Function classes adapt position mapping to Java streams.
 */
using System;

using ArrayList = java.util.ArrayList;
using Arrays = java.util.Arrays;
using Collections = java.util.Collections;
using List = java.util.List;

using Function = java.util.function.Function;

using Collectors = java.util.stream.Collectors;

using Coordinate = org.locationtech.jts.geom.Coordinate;
using Geometry = org.locationtech.jts.geom.Geometry;
using GeometryFactory = org.locationtech.jts.geom.GeometryFactory;
using LineString = org.locationtech.jts.geom.LineString;
using Point = org.locationtech.jts.geom.Point;
using Polygon = org.locationtech.jts.geom.Polygon;
using WKTReader = org.locationtech.jts.io.WKTReader;
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using com.draravan.jopt.revision.@operator.a.b;

namespace com.draravan.jopt.revision.@operator.a.b
{
	/// <summary>
	/// Holds only static helpers; the private constructor keeps it from being instantiated.
	/// </summary>
	public sealed class RouteMerger : global::java.lang.Object
	{
		/// <summary>
		/// Caps the number of outer passes in both AlignRoutes and ComputeOverlap, so that vertex
		/// moves which keep undoing each other still end.
		/// </summary>
		private const int MaxIterations = 1000;

		[MethodImpl(MethodImplOptions.NoInlining)]
		private RouteMerger()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		
		[Signature("(Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/member/bucket/route/" +
 "ILogicEntityRoute;)Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationEl" +
 "ement;>;")]
		public static global::java.util.List MergeRoutePositions(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler1, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler2)
		{
			// Each list holds the route start, then every optimizable element, then the
			// termination, so both lists have at least two positions.
			global::java.util.List list1 = RoutePositions(iler1);
			global::java.util.List list2 = RoutePositions(iler2);
			return MergeLines(list1, list2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;)Ljava/util/List<Lcom/draravan/jopt/config/" +
 "types/Position;>;")]
		public static global::java.util.List RoutePositions(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler)
		{
			// Builds the list in route order: for a route with 3 optimizable elements the result
			// holds 5 positions, the start first and the termination last.
			global::java.util.ArrayList locations = new java.util.ArrayList();
			locations.add((object) iler.getRouteStart().getPosition());
			// Elements are mapped through ElementPositionMapper and keep the order
			// getRouteOptimizableElements gives them.
			locations.addAll((global::java.util.Collection) ((global::java.util.Collection) iler.getRouteOptimizableElements()).stream().map((global::java.util.function.Function) new ElementPositionMapper()).collect((global::java.util.stream.Collector) global::java.util.stream.Collectors.toList()));
			locations.add((object) iler.getRouteTermination().getPosition());
			return locations;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/Position;>;)Lorg/locationtech/jts/geom/Li" +
 "neString;")]
		public static global::org.locationtech.jts.geom.LineString ToLineString(global::java.util.List l)
		{
			// Latitude becomes the JTS x value and longitude the y value, so every distance and
			// length computed later is measured in raw degrees on that plane.
			global::org.locationtech.jts.geom.Coordinate[] coords = new global::org.locationtech.jts.geom.Coordinate[l.size()];
			for (int i = 0; i < l.size(); i++)
            {
				coords[i] = new global::org.locationtech.jts.geom.Coordinate(((global::com.draravan.jopt.config.types.Position) l.get(i)).latitude(), ((global::com.draravan.jopt.config.types.Position) l.get(i)).longitude());
			}
			// An empty list gives an empty line, while JTS refuses a line of exactly one
			// coordinate and throws IllegalArgumentException.
			return new global::org.locationtech.jts.geom.GeometryFactory().createLineString(coords);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/Position;>;Ljava/util/List<Lcom/draravan/jopt/" +
 "config/types/Position;>;)Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimization" +
 "Element;>;")]
		public static global::java.util.List MergeLines(global::java.util.List l1, global::java.util.List l2)
		{
			global::org.locationtech.jts.geom.LineString ls1 = ToLineString(l1);
			global::org.locationtech.jts.geom.LineString ls2 = ToLineString(l2);
			// AlignRoutes takes ls1 and ls2 by reference, so the aligned routes are intersected
			// below.
			AlignRoutes(ref ls1, ref ls2);
			// This is the overlap of the lines after alignment; it is empty when the lines no
			// longer touch.
			global::org.locationtech.jts.geom.Geometry intersection = Intersect(ls1, ls2);
			if (!intersection.isEmpty())
			{
				global::java.lang.System.@out.println((object) intersection);
				global::java.lang.System.@out.println((object) ls1.getCentroid());
				global::java.lang.System.@out.println((object) ls2.getCentroid());
			}
			else
			{
				// No remaining overlap gives an empty, mutable list.
				return (global::java.util.List) new global::java.util.ArrayList();
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static global::com.draravan.jopt.config.types.Position ToPosition(global::org.locationtech.jts.geom.Coordinate coordinate)
		{
			// Passes x then y straight through, so the coordinate order that ToLineString used is
			// carried back into the position.
			return (global::com.draravan.jopt.config.types.Position) global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractPosition.of(coordinate.getX(), coordinate.getY());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lorg/locationtech/jts/geom/LineString;)Ljava/util/List<Lcom/draravan/jopt/config/" +
 "types/Position;>;")]
		public static global::java.util.List ToPositions(global::org.locationtech.jts.geom.LineString ls)
		{
			// A line without points skips the stream and gives an empty list.
			if (ls.getNumPoints() > 0)
			{
				// Arrays.asList wraps the coordinate array as a fixed-size list, which is enough
				// here because the list is only streamed.
				global::java.util.List coords = global::java.util.Arrays.asList((object[]) ls.getCoordinates());
				return (global::java.util.List) ((global::java.util.Collection) coords).stream().map((global::java.util.function.Function) new CoordinatePositionMapper()).collect((global::java.util.stream.Collector) global::java.util.stream.Collectors.toList());
			}
			return (global::java.util.List) new global::java.util.ArrayList();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static global::org.locationtech.jts.geom.LineString RemoveCoordinate(global::org.locationtech.jts.geom.LineString lineString, global::org.locationtech.jts.geom.Coordinate coordinate)
		{
			// The array is copied into an ArrayList first because a fixed-size Arrays.asList view
			// cannot remove elements.
			global::java.util.ArrayList lineCoordinates = new java.util.ArrayList((global::java.util.Collection) global::java.util.Arrays.asList((object[]) lineString.getCoordinates()));
			// Removes only the first vertex whose x and y equal the given coordinate, since JTS
			// Coordinate.equals compares in 2D. A coordinate that is not found leaves the list
			// unchanged, and a line left with one vertex makes createLineString throw.
			lineCoordinates.remove((object) coordinate);
			return lineString.getFactory().createLineString((global::org.locationtech.jts.geom.Coordinate[]) lineCoordinates.toArray((object[]) new global::org.locationtech.jts.geom.Coordinate[0]));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static global::org.locationtech.jts.geom.LineString UnionWithPoint(global::org.locationtech.jts.geom.LineString ls, global::org.locationtech.jts.geom.Point p)
		{
			// JTS union of a line and a point stays a LineString when the point lies on the line;
			// a point off the line gives a collection.
			global::org.locationtech.jts.geom.Geometry geom = ls.union(p);
			if (geom is global::org.locationtech.jts.geom.LineString)
			{
				return (global::org.locationtech.jts.geom.LineString) geom;
			}
			// MultiLineString and MultiPoint are GeometryCollection subclasses in JTS, so they
			// also take this branch.
			if (geom is global::org.locationtech.jts.geom.GeometryCollection)
			{
				// The result has one more slot than the input: the point is appended after the
				// last vertex, not placed at its nearest segment. A 4-vertex line gives 5
				// vertices.
				global::org.locationtech.jts.geom.Coordinate[] coords = new global::org.locationtech.jts.geom.Coordinate[ls.getNumPoints() + 1];
				int idx = 0;
				foreach (global::org.locationtech.jts.geom.Coordinate c in ls.getCoordinates())
				{
					coords[idx ++] = c;
				}
				
				coords[idx] = p.getCoordinate();
				return ls.getFactory().createLineString(coords);
			}
			// Any other result type stops the caller with an exception naming that type.
			throw new global::java.lang.IllegalArgumentException(new java.lang.StringBuilder().append("Unexpected geometry type after union: ").append(geom.getGeometryType()).toString());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lorg/locationtech/jts/geom/LineString;)Ljava/util/List<Lorg/locationtech/jts/geo" +
 "m/Point;>;")]
		public static global::java.util.List ToPointList(global::org.locationtech.jts.geom.LineString ls)
		{
			// Gives one Point per vertex in line order, with duplicates kept; each point is built
			// with the line's own factory.
			global::java.util.ArrayList points = new java.util.ArrayList();
			global::org.locationtech.jts.geom.GeometryFactory factory = ls.getFactory();
			foreach (global::org.locationtech.jts.geom.Coordinate c in ls.getCoordinates())
			{
				points.add((object) factory.createPoint(c));
			}

			return points;
		}
	
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static global::org.locationtech.jts.geom.LineString AddCoordinate(global::org.locationtech.jts.geom.LineString lineString, global::org.locationtech.jts.geom.Coordinate coordinate)
		{
			// Same copy step as RemoveCoordinate, so the input line is left untouched and a new
			// line is returned.
			global::java.util.ArrayList lineCoordinates = new java.util.ArrayList((global::java.util.Collection) global::java.util.Arrays.asList((object[]) lineString.getCoordinates()));
			// The new vertex always goes to the end of the line, whatever its position along it.
			lineCoordinates.add((object) coordinate);
			return lineString.getFactory().createLineString((global::org.locationtech.jts.geom.Coordinate[]) lineCoordinates.toArray((object[]) new global::org.locationtech.jts.geom.Coordinate[0]));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static global::org.locationtech.jts.geom.Geometry Intersect(global::org.locationtech.jts.geom.LineString ls1, global::org.locationtech.jts.geom.LineString ls2)
		{
			// The JTS intersection can be a Point, a LineString, a multi-geometry or a mixed
			// collection, and is empty when the lines are disjoint.
			return ls1.intersection(ls2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static global::org.locationtech.jts.geom.Coordinate NearestCoordinate(global::org.locationtech.jts.geom.LineString ls1, global::org.locationtech.jts.geom.Point p2)
		{
			double minDistance = double.MaxValue;
			global::org.locationtech.jts.geom.Coordinate c1 = null;
			// Linear scan over every vertex of ls1, building one temporary point per vertex.
			foreach (global::org.locationtech.jts.geom.Coordinate c1p in ls1.getCoordinates())
			{
				double distance = (double) p2.distance(ls1.getFactory().createPoint(c1p));
				// A vertex at distance zero, one that sits on p, is skipped, so the result is the
				// nearest vertex other than p. If every vertex coincides with p the method returns
				// null.
				if (!(distance > 0f) || !(distance < minDistance))
					continue;
				minDistance = distance;
				c1 = c1p;
			}
			return c1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void AlignRoutes(ref global::org.locationtech.jts.geom.LineString ls1, ref global::org.locationtech.jts.geom.LineString ls2)
		{
			// The first overlap comes from the lines as passed in; every later one comes from the
			// lines rewritten by the loop.
			global::org.locationtech.jts.geom.Geometry intersection = ls1.intersection(ls2);
			var opt = 1;
			var iteration = 0;
			// The loop is capped at MaxIterations passes, as in ComputeOverlap. It stops earlier
			// when the overlap becomes empty or a full pass moves no vertex.
			while (opt != 0 && !intersection.isEmpty() && iteration++ < MaxIterations) {
				opt = 0;

				// For a single geometry JTS reports one component, the geometry itself. A
				// component that is neither a Point nor a LineString leaves the candidate list
				// empty.
				for (var i = 0; i < intersection.getNumGeometries(); ++i)
				{
					var g = intersection.getGeometryN(i);

					List candidates = new ArrayList();
					if (g is global::org.locationtech.jts.geom.Point) {
						candidates = Collections.singletonList((object) (global::org.locationtech.jts.geom.Point) g);
					}

					if (g is global::org.locationtech.jts.geom.LineString) {
						// A shared stretch contributes every one of its vertices as a candidate.
						candidates = ToPointList((global::org.locationtech.jts.geom.LineString) g);
					}

					for (var j = 0; j < candidates.size(); ++j)
					{
						global::org.locationtech.jts.geom.Point p = (global::org.locationtech.jts.geom.Point) candidates.get(j);
						// Both nearest vertices are found relative to the same overlap point, one
						// on each line.
						global::org.locationtech.jts.geom.Coordinate c1 = NearestCoordinate(ls1, p);
						global::org.locationtech.jts.geom.Coordinate c2 = NearestCoordinate(ls2, p);

						double d1 = (double) p.distance(ls1.getFactory()
								.createPoint(c1));
						double d2 = (double) p.distance(ls2.getFactory()
								.createPoint(c2));
						// A line down to two vertices gives none up; a line of one vertex is refused.
						if ((d1 < d2 ? ls1 : ls2).getNumPoints() <= 2)
							continue;
						// The vertex that lies closer to p is moved. For example, d1 of 0.002 and
						// d2 of 0.004 move c1 from ls1 to the end of ls2, and a tie moves c2 from
						// ls2 to ls1.
						if (d1 < d2)
						{
							ls1 = RemoveCoordinate(ls1, c1);
							ls2 = AddCoordinate(ls2, c1);
							opt = 1;
						}
						else
						{
							ls2 = RemoveCoordinate(ls2, c2);
							ls1 = AddCoordinate(ls1, c2);
							opt = 1;
						}
					}
				}
				// The overlap is recomputed from the reassigned lines. Each pass therefore
				// works on the lines produced by the previous one.
				intersection = ls1.intersection(ls2);
				// Printed once after every pass; "XXX" below is printed once after the loop ends.
				global::java.lang.System.@out.println("Reached");
			}
			global::java.lang.System.@out.println("XXX");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "org.locationtech.jts.io.ParseException" })]
		public static void Main(string[] strarr)
		{
			// Parses two fixed lines from WKT and runs them through the same path a route pair
			// takes, by converting them to positions first.
			global::org.locationtech.jts.io.WKTReader reader = new global::org.locationtech.jts.io.WKTReader();
			global::org.locationtech.jts.geom.LineString ls1 = (global::org.locationtech.jts.geom.LineString) reader.read("LINESTRING (51.0593 6.9959999999999996, 51.057300000000005 6.994, 51.0573" +
 "00000000005 6.989999999999999, 51.0533 6.989999999999999, 51.0533 6.994, 51" +
 ".0533 6.997999999999999, 51.0533 7.002, 51.057300000000005 7.002, 51.0573000" +
 "00000005 6.997999999999999, 51.0613 6.997999999999999, 51.0613 7.002, 51.065" +
 "3 7.002, 51.0653 6.997999999999999, 51.0653 6.994, 51.0653 6.989999999999999" +
 ", 51.0613 6.989999999999999, 51.0613 6.994, 51.0593 6.9959999999999996)\r\n");
			global::org.locationtech.jts.geom.LineString ls2 = (global::org.locationtech.jts.geom.LineString) reader.read("LINESTRING (51.1013 6.9959999999999996, 51.0293 6.994, 51.0293 6.989999999999" +
 "999, 51.0253 6.989999999999999, 51.0253 6.994, 51.0253 6.997999999999999, 51" +
 ".0253 7.002, 51.0293 7.002, 51.0293 6.997999999999999, 51.1013 6.995999999999" +
 "9996)\r\n");
			MergeLines(ToPositions(ls1), ToPositions(ls2));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static MergeResult ComputeOverlap(
			global::org.locationtech.jts.geom.LineString ls1, 
			global::org.locationtech.jts.geom.LineString ls2
		)
        {
			// Both lines are stored at once, so a result with no accepted move still carries the
			// input lines.
			var stats = new MergeResult();

			stats.FirstLine = ls1;
			stats.SecondLine = ls2;

			// The intersection is computed twice, once for the stored length and once for the
			// working geometry the loop narrows.
			stats.InitialLength = (double) ls1.intersection(ls2)
					.getLength();
			global::org.locationtech.jts.geom.Geometry intersection = ls1.intersection(ls2);

			var opt = 1;
			var iteration = 0;
			// Each pass accepts at most one move and then starts again over the new overlap. The
			// loop ends after a pass with no accepted move or after MaxIterations passes.
			while (opt != 0 && iteration < MaxIterations)
			{
				opt = 0;

				// Every vertex of the overlap is tried, of shared stretches as well as of isolated
				// points.
				foreach (global::org.locationtech.jts.geom.Coordinate c in intersection.getCoordinates())
				{

					global::org.locationtech.jts.geom.Geometry g = intersection.getFactory().createPoint(c);

					// createPoint always yields a Point, so this test always passes.
					if (g is global::org.locationtech.jts.geom.Point) {

						global::org.locationtech.jts.geom.Point p = (global::org.locationtech.jts.geom.Point) g;

						// Every intersection point lies on ls1, so this branch is normally the one
						// taken. The else branch runs only when this test fails or ls1 is down to
						// two vertices. A p that is no vertex of the line leaves it unchanged.
						if (ls1.isWithinDistance(p, 0) && ls1.getNumPoints() > 2) {

							global::org.locationtech.jts.geom.LineString nls1 =
									RemoveCoordinate(ls1, p.getCoordinate());

							// The removed vertex is added to ls2 through UnionWithPoint, so it
							// lands at the end of ls2 unless it already lies on ls2.
							global::org.locationtech.jts.geom.LineString nls2 = UnionWithPoint(ls2, p);

							global::org.locationtech.jts.geom.Geometry nintersection = nls1.intersection(nls2);
							// The move is kept only if the overlap length strictly shrinks and the
							// shortened line keeps a length (a round trip A, B, A gives up no B).
							// getLength counts only linear overlap, so isolated shared points add
							// 0. For example, an overlap of 0.004 is replaced only by one of at
							// most just under 0.004.
							if (nls1.getLength() > 0 && nintersection.getLength() < intersection.getLength()) {
								ls1 = nls1;
								ls2 = nls2;
								intersection = nintersection;
								opt = 1;
								// Leaving the scan here matters, because the remaining coordinates
								// belong to the old overlap that has just been replaced.
								break;
							}
						}
						else if (ls2.isWithinDistance(p, 0) && ls2.getNumPoints() > 2) {

							global::org.locationtech.jts.geom.LineString nls1 = UnionWithPoint(ls1, p);
							global::org.locationtech.jts.geom.LineString nls2 =
									RemoveCoordinate(ls2, p.getCoordinate());

							global::org.locationtech.jts.geom.Geometry nintersection = nls1.intersection(nls2);
							// Mirror of the first branch: the move is kept under the same
							// shrink-and-length rule, with the roles of ls2 and ls1 swapped.
							if (nls2.getLength() > 0 && nintersection.getLength() < intersection.getLength()) {
								ls1 = nls1;
								ls2 = nls2;
								intersection = nintersection;
								opt = 1;
								break;
							}
						}

					}
				}
				// Counted only when the pass ends, whether or not a move was accepted.
				++iteration;
			}
			// This is the length after the last accepted move. If no move was accepted, it equals
			// InitialLength. The lines handed back are the moved ones.
			stats.FinalLength = (double) intersection.getLength();
			// The parameters were reassigned only inside this method; the caller's lines are
			// unchanged and the moved lines reach the caller only through these fields.
			stats.FirstLine = ls1;
			stats.SecondLine = ls2;

			return stats;

		}

		public static void Placeholder()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/Position;>;Ljava/util/List<Lcom/draravan/jopt/" +
 "config/types/Position;>;)V")]
		public static void ValidateRoutes(global::java.util.List l1, global::java.util.List l2)
		{
			if (l1.isEmpty() || l2.isEmpty())
				return;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/Position;>;)Lorg/locationtech/jts/geom/Po" +
 "lygon;")]
		public static global::org.locationtech.jts.geom.Polygon ToPolygon(global::java.util.List l)
		{
			// Same latitude-as-x mapping as ToLineString. JTS needs the ring closed, with the
			// first coordinate repeated last and at least 4 coordinates, or createPolygon throws.
			global::org.locationtech.jts.geom.Coordinate[] coords = new global::org.locationtech.jts.geom.Coordinate[l.size()];
			for (int i = 0; i < l.size(); ++i)
				coords[i] = new global::org.locationtech.jts.geom.Coordinate(((global::com.draravan.jopt.config.types.Position) l.get(i)).latitude(), ((global::com.draravan.jopt.config.types.Position) l.get(i)).longitude());
			return new global::org.locationtech.jts.geom.GeometryFactory().createPolygon(coords);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static global::org.locationtech.jts.geom.Polygon IntersectPolygons(global::org.locationtech.jts.geom.Polygon p1, global::org.locationtech.jts.geom.Polygon p2)
		{
			// The result is cast to Polygon, so inputs must have an intersection that JTS returns
			// as a single Polygon; a MultiPolygon or lower-dimension result fails the cast.
			return (global::org.locationtech.jts.geom.Polygon) p1.intersection(p2);
		}

		/// <summary>
		/// Carries the outcome of one ComputeOverlap call: the two lines after the last accepted
		/// move, and the overlap length before and after.
		/// </summary>
		public class MergeResult : global::java.lang.Object
		{

			public global::org.locationtech.jts.geom.LineString FirstLine;
			public global::org.locationtech.jts.geom.LineString SecondLine;
			/// <summary>
			/// Linear overlap length in the units of the line coordinates, degrees when the lines
			/// come from ToLineString.
			/// </summary>
			public double InitialLength;
			public double FinalLength;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public MergeResult()
			{
			}

			public virtual bool IsImproved()
		{
				// Strictly greater, so an unchanged overlap counts as no improvement. For example,
				// 0.004 then 0.002 gives true, while 0.004 then 0.004 gives false.
				return this.InitialLength > this.FinalLength;
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		private sealed class ElementPositionMapper : global::java.util.function.Function
		{

			internal ElementPositionMapper()
			{
			}

			public object apply(object f)
			{
			  return ((global::com.draravan.jopt.member.unit.IOptimizationElement) f).getPosition();
			}

			/// <summary>
			/// compose and andThen delegate to the Function interface's default implementations, so
			/// chaining works as it does for any Java Function.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(Function f)
			{
			  return global::java.util.function.Function.__DefaultMethods.compose(this, f);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(Function f)
			{
			  return global::java.util.function.Function.__DefaultMethods.andThen(this, f);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		private sealed class CoordinatePositionMapper : global::java.util.function.Function
		{

			internal CoordinatePositionMapper()
			{
			}

			public object apply(object f)
			{
			  // The argument must be a Coordinate, because the cast throws for anything else.
			  return global::com.draravan.jopt.revision.@operator.a.b.RouteMerger.ToPosition((global::org.locationtech.jts.geom.Coordinate) f);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(Function f)
			{
			  return global::java.util.function.Function.__DefaultMethods.compose(this, f);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(Function f)
			{
			  return global::java.util.function.Function.__DefaultMethods.andThen(this, f);
			}
		}
	}
}
