/*
 * Entry point that picks a demo by its first argument and returns the process exit code: 0 on
 * success, 1 when Optimize catches an exception, and 2 after printing the usage for a missing or
 * unknown argument. Three cases call another demo's Main with no arguments and return 0
 * themselves; the rest hand their result on from Jobs or Optimize.
 */
using System;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node.geo;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.revision.@operator.a.b;
using com.draravan.jopt.revision.@operator.a.e;
using com.draravan.jopt.util.cluster;
using java.time;
using java.util;

namespace Example
{
    // The start: runs one of the library's jobs, named by the first argument.
    public static class Program
    {
        public static int Main(string[] args)
        {
            // No argument maps to the empty string, which falls to the default branch.
            switch (args.Length > 0 ? args[0] : "")
            {
                case "exchange": RouteExchangeOperator2.Main(new string[0]); return 0;
                case "cluster": ClusterDemo2.Main(new string[0]); return 0;
                case "merge": RouteMerger.Main(new string[0]); return 0;
                case "optimize": return Optimize();
                case "heuristics": return Jobs.Heuristics();
                case "export": return Jobs.Export();
                case "modify": return Jobs.Modify();
                case "cut": return Jobs.Cut();
                case "connections": return Jobs.Connections();
                case "split": return Jobs.Split();
                default:
                    Console.Error.WriteLine("usage: dotnet run --project example -- exchange|cluster|merge|optimize|heuristics|export|modify|cut|connections|split");
                    return 2;
            }
        }

        // Builds a small problem the way the demos do and runs it through an Optimization.
        private static int Optimize()
        {
            ZoneId zone = ZoneId.of("Europe/Berlin");
            ArrayList openingHours = new ArrayList();
            // The same opening-hours list is passed to all three nodes below; it spans 08:00 to
            // 17:00 on one day, the same span as Jack's working hours.
            openingHours.add(new OpeningHours(ZonedDateTime.of(2020, 5, 6, 8, 0, 0, 0, zone), ZonedDateTime.of(2020, 5, 6, 17, 0, 0, 0, zone)));
            ArrayList workingHours = new ArrayList();
            workingHours.add(new WorkingHours(ZonedDateTime.of(2020, 5, 6, 8, 0, 0, 0, zone), ZonedDateTime.of(2020, 5, 6, 17, 0, 0, 0, zone)));
            Duration visit = Duration.ofMinutes(20);
            try
            {
                Optimization optimization = new Optimization();
                optimization.addElement(new TimeWindowGeoNode("Koeln", 50.9333, 6.95, openingHours, visit, 1));
                optimization.addElement(new TimeWindowGeoNode("Essen", 51.45, 7.01667, openingHours, visit, 1));
                optimization.addElement(new TimeWindowGeoNode("Dueren", 50.8, 6.48333, openingHours, visit, 1));
                // Jack gets 10 hours of maximum time and 1200 km of maximum distance.
                optimization.addElement(new CapacityResource("Jack", 50.775346, 6.083887, Duration.ofHours(10),
                    tec.units.ri.quantity.Quantities.getQuantity(java.lang.Double.valueOf(1200d), tec.units.ri.unit.MetricPrefix.KILO(tec.units.ri.unit.Units.METRE)), workingHours));
                // Runs synchronously with a limit of 60 given as value and unit, and prints what
                // the run returns.
                java.lang.System.@out.println(optimization.startRunSync(60L, java.util.concurrent.TimeUnit.SECONDS));
                return 0;
            }
            catch (Exception e)
            {
                // Any exception while building or running ends the job with 1 and its string form
                // on standard output.
                java.lang.System.@out.println("Refused: " + java.lang.Object.instancehelper_toString(e));
                return 1;
            }
        }
    }
}
