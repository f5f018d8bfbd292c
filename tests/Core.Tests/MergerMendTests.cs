using com.draravan.jopt.revision.@operator.a.b;
using org.locationtech.jts.geom;
using Xunit;

namespace Core.Tests
{
    // RouteMerger's alignment and overlap passes on small hand-made lines.
    public class MergerMendTests
    {
        private static LineString Line(string wkt) => (LineString)new org.locationtech.jts.io.WKTReader().read(wkt);

        [Fact]
        public void MergeLinesIntersectsTheAlignedRoutes()
        {
            // Aligning moves (1 1) off the first line and (2 1) to the end of the second; the
            // aligned lines no longer meet, so the merge gives an empty list.
            var merged = RouteMerger.MergeLines(RouteMerger.ToPositions(Line("LINESTRING (3 4, 0 5, 1 1)")),
                RouteMerger.ToPositions(Line("LINESTRING (2 1, 0 1, 5 5)")));
            Assert.NotNull(merged);
            Assert.True(merged.isEmpty());
        }

        [Fact]
        public void MergeLinesKeepsTwoPointRoutesWhole()
        {
            // Neither straight route can give up a vertex, so the crossing stays and is reported.
            Assert.Null(RouteMerger.MergeLines(RouteMerger.ToPositions(Line("LINESTRING (0 0, 10 10)")),
                RouteMerger.ToPositions(Line("LINESTRING (0 10, 10 0)"))));
        }

        [Fact]
        public void ComputeOverlapShrinksASharedStretch()
        {
            // Both lines run along (2 0, 8 0); dropping (8 0) from the first leaves only (2 0) shared.
            RouteMerger.MergeResult result = RouteMerger.ComputeOverlap(Line("LINESTRING (0 0, 2 0, 8 0, 10 5)"),
                Line("LINESTRING (0 5, 2 0, 8 0, 10 0)"));
            Assert.Equal(6, result.InitialLength, 9);
            Assert.Equal(0, result.FinalLength, 9);
        }

        [Fact]
        public void ComputeOverlapTakesASelfCrossingRoute()
        {
            RouteMerger.MergeResult result = RouteMerger.ComputeOverlap(Line("LINESTRING (0 0, 10 10, 10 0, 0 10)"),
                Line("LINESTRING (5 -5, 5 20)"));
            Assert.Equal(0, result.FinalLength, 9);
        }

        [Fact]
        public void ComputeOverlapKeepsARoundTripALine()
        {
            // Dropping (5 0) from the round trip would leave a line of no length; it stays.
            RouteMerger.MergeResult result = RouteMerger.ComputeOverlap(Line("LINESTRING (0 0, 5 0, 0 0)"),
                Line("LINESTRING (0 0, 5 0, 5 5)"));
            Assert.Equal(5, result.FinalLength, 9);
        }

        [Fact]
        public void ComputeOverlapHandsBackTheMovedLines()
        {
            RouteMerger.MergeResult result = RouteMerger.ComputeOverlap(Line("LINESTRING (0 0, 2 0, 8 0, 10 5)"),
                Line("LINESTRING (0 5, 2 0, 8 0, 10 0)"));
            Assert.Equal(3, result.FirstLine.getNumPoints());
            Assert.Equal(result.FinalLength, result.FirstLine.intersection(result.SecondLine).getLength(), 9);
        }
    }
}
