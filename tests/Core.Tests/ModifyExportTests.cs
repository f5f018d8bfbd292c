/*
 * Covers two ways a finished demo entity is reused. The first applies modification tasks to a copy
 * through EntityModifier. The second exports an assessed entity as solution KML and checks each
 * route line stop by stop against the route's element details.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using com.draravan.jopt.config.convert.transformation;
using com.draravan.jopt.config.types;
using com.draravan.jopt.io.exporting.kml;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.revision.@operator.a.e;
using com.draravan.jopt.util.optimizationresultmodifier.helper;
using java.util;
using Xunit;

namespace Core.Tests
{
    // Modifying a finished result and exporting a result as KML.
    public class ModifyExportTests
    {
        [Fact]
        public void ModifiedCopyAppliesStartTerminationAndMoveTasks()
        {
            IEntity entity = RouteExchangeOperator2.CreateDemoEntity();
            List tasks = new ArrayList();
            tasks.add(new SetRouteStartTerminationModificationTask("Jack", 0, "john", false));
            tasks.add(new MoveOptimizableNodeModificationTask(Collections.singletonList("Stuttgart"), "Jack", 0, Optional.empty()));

            // The copy is built with a new assessor, and the last assertion checks that the
            // original entity's first route keeps its termination.
            IEntity modified = EntityModifier.createModifiedCopy(entity, JobTests.NewAssessor(), tasks);

            ILogicEntityRoute jack = modified.getRoute(0);
            Assert.Equal("John", jack.getRouteTermination().getId());
            Assert.Equal("Jack", jack.getRouteStart().getId());
            Assert.Contains("Stuttgart", Ids(jack.getRouteOptimizableElements()));
            // The moved stop must no longer sit on the third route, so the move does not leave it
            // in two places.
            Assert.DoesNotContain("Stuttgart", Ids(modified.getRoute(2).getRouteOptimizableElements()));
            Assert.Equal("Jack", entity.getRoute(0).getRouteTermination().getId());
        }

        [Fact]
        public void SolutionKmlDrawsEachRouteThroughAllItsStopsInOrder()
        {
            IEntity entity = RouteExchangeOperator2.CreateDemoEntity();
            // Details are requested before assessing, so each route's element details carry the
            // positions compared below.
            foreach (ILogicEntityRoute r in entity.getRoutes().toArray()) r.setRequestElementDetails(true);
            JobTests.NewAssessor().assess(entity, true);
            Solution solution = ConvertOptimization.toSolution(entity, true);
            var os = new java.io.ByteArrayOutputStream();
            new SolutionKMLExporter().export(solution, os);
            string kml = os.toString();

            // Singleline lets the lazy match span line breaks. Each LineString's coordinate block
            // is split into one trimmed entry per line.
            var lines = Regex.Matches(kml, "<LineString>.*?<coordinates>(.*?)</coordinates>", RegexOptions.Singleline)
                .Select(m => m.Groups[1].Value.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(v => v.Trim()).Where(v => v.Length > 0).ToList()).ToList();
            // Only routes with element details are compared, and the next assertion expects
            // exactly one drawn line per such route, paired by index.
            var routes = solution.routes().toArray().Cast<Route>().Where(r => !r.elementDetails().isEmpty()).ToList();
            Assert.Equal(routes.Count, lines.Count);
            Assert.True(routes.Count >= 2);
            for (int i = 0; i < routes.Count; i++)
            {
                int at = 0;
                foreach (RouteElementDetail d in routes[i].elementDetails().toArray())
                {
                    var p = (Position)d.effectivePosition().get();
                    string vertex = p.longitude().ToString(CultureInfo.InvariantCulture) + "," + p.latitude().ToString(CultureInfo.InvariantCulture);
                    // KML writes longitude first, and the trailing comma stops a prefix such as
                    // 6.9 from matching 6.95. Searching from the last match forces the stops into
                    // order. Because at is not advanced, a stop repeated at the same position
                    // matches the same entry.
                    at = lines[i].FindIndex(at, v => v.StartsWith(vertex + ","));
                    Assert.True(at >= 0, d.elementId() + " missing from route " + i + ": " + string.Join(" ", lines[i]));
                }
            }
        }

        private static string[] Ids(List elements) =>
            elements.toArray().Cast<com.draravan.jopt.member.unit.IOptimizationElement>().Select(e => e.getId()).ToArray();
    }
}
