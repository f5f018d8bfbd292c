/*
 * Each test drives one demo path end to end through the library's classes: assessing and
 * exchanging the demo entity's routes, exporting clusters to a KML file, merging two lines, and
 * constructing an optimization without a licence. NewAssessor builds the cost assessor that the
 * cost-based tests here and in the other test classes use. An entity is assessed before its joined
 * cost is read.
 */
using System;
using System.IO;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.unassign;
using com.draravan.jopt.revision.@operator.a.b;
using com.draravan.jopt.revision.@operator.a.e;
using com.draravan.jopt.util.cluster;
using java.util;
using Xunit;

namespace Core.Tests
{
    // One test a job of the start (example/Program.cs), through the same classes.
    public class JobTests
    {
        /// <summary>
        /// Returns a new assessor on every call, so no two tests share assessment state through it.
        /// </summary>
        internal static IEntityCostAssessor NewAssessor() =>
            new EntityCostAssessor(new DefaultPropertyProvider(), new NodeEdgeConnector(), new NodeUnassigner());

        [Fact]
        public void ExchangeImprovesOrKeepsTheAssessedDemoEntity()
        {
            IEntityCostAssessor assessor = NewAssessor();
            IEntity entity = RouteExchangeOperator2.CreateDemoEntity();
            // Assessed with the same arguments as the exchanged entity below, so the two costs are
            // comparable.
            assessor.assess(entity, true);
            double before = entity.getJoinedCost();

            List result = new RouteExchangeOperator2(assessor).request(Collections.singletonList(entity));
            IEntity exchanged = (IEntity)result.get(0);
            assessor.assess(exchanged, true);

            Assert.True(before > 0 && !double.IsInfinity(before), "cost " + before);
            // The 1e-9 slack absorbs floating-point rounding, so an exchange that leaves the cost
            // unchanged still passes.
            Assert.True(exchanged.getJoinedCost() <= before + 1e-9, exchanged.getJoinedCost() + " > " + before);
            Assert.Equal(4, exchanged.getRouteCount());
        }

        [Fact]
        public void ClusterDemoWritesTheClustersAsKml()
        {
            // A unique directory keeps the exported file apart from earlier runs and from other
            // tests.
            string dir = Path.Combine(Path.GetTempPath(), "cluster-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string old = Environment.CurrentDirectory;
            try
            {
                // The KML file is read from this directory afterwards, so the demo writes it
                // relative to the working directory. The finally block restores the old directory
                // even if Main throws.
                Environment.CurrentDirectory = dir;
                ClusterDemo2.Main(new string[0]);
            }
            finally
            {
                Environment.CurrentDirectory = old;
            }
            string kml = File.ReadAllText(Path.Combine(dir, "KmlClusterExporter.kml"));
            Assert.Contains("<kml", kml);
            // Split yields one more part than there are separators, so more than 640 parts means
            // at least 640 placemarks.
            Assert.True(kml.Split("<Placemark").Length > 640, "one placemark a node at least");
        }

        [Fact]
        public void MergeAlignsTheDemoLinesAndEnds()
        {
            var reader = new org.locationtech.jts.io.WKTReader();
            var ls1 = (org.locationtech.jts.geom.LineString)reader.read("LINESTRING (51.0593 6.996, 51.0573 6.994, 51.0573 6.99, 51.0533 6.99, 51.0533 6.998, 51.0613 6.998, 51.0613 6.99, 51.0593 6.996)");
            var ls2 = (org.locationtech.jts.geom.LineString)reader.read("LINESTRING (51.1013 6.996, 51.0293 6.994, 51.0293 6.99, 51.0253 6.99, 51.0253 7.002, 51.1013 6.996)");
            RouteMerger.MergeResult overlap = RouteMerger.ComputeOverlap(ls1, ls2);
            Assert.True(overlap.InitialLength >= 0);

            // The lines cross, so MergeLines reports the remaining overlap instead of an empty list.
            Assert.Null(RouteMerger.MergeLines(RouteMerger.ToPositions(ls1), RouteMerger.ToPositions(ls2)));
            var apart = (org.locationtech.jts.geom.LineString)reader.read("LINESTRING (50 6, 50 6.1)");
            var other = (org.locationtech.jts.geom.LineString)reader.read("LINESTRING (52 6, 52 6.1)");
            // The two lines lie two degrees apart and share nothing, so the merge gives an empty
            // list rather than null.
            Assert.True(RouteMerger.MergeLines(RouteMerger.ToPositions(apart), RouteMerger.ToPositions(other)).isEmpty());
        }

        [Fact]
        public void OptimizationIsRefusedWithoutALicence()
        {
            var e = Assert.Throws<java.lang.IllegalStateException>(() => new Optimization());
            Assert.Contains("License Key", e.getMessage());
        }
    }
}
