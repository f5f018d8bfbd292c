/*
 * Turns a JobAdvantageResult into a numbered plain-text report. Section 1 covers the base and
 * compare costs and says which job is cheaper. Section 2 adds whichever base, compare and diff
 * violation summaries are present. When per-route results exist, sections 3 to 5 list them sorted
 * by cost difference, then show the first and last entries, then show the first and last
 * single-route results for those two routes' names. The sorting is done in place on lists owned by
 * the result object.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.interpreter {
    [SourceFile(null)]
    public class CostAdvantageInterpreter : java.lang.Object, ICostAdvantagesInterpreter {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/JobAdvantageResult;Ljava/lang/String;)Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/singleroute/RouteSingleAdvantageResult;>;"
        )]
        private static java.util.List getSortedSingleRouteAdvantageResults(com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult a, string b) {
            // Assumes the map Optional is present and holds a list under name b. Otherwise the get
            // or the sort fails.
            java.util.Map c = (java.util.Map)a.restrictionIdSingleAdvantagesMap().@get();
            java.util.List d = (java.util.List)c.@get(b);
            // Sorts the stored list in place and returns that same list, so the caller's first and
            // last picks follow the shared comparator's order.
            java.util.Collections.sort(d, com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.singleroute.AbstractRouteSingleAdvantageResult.SharedDiffCostComparator);
            return d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CostAdvantageInterpreter() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string generateTextReport(com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult jar) {
            java.lang.StringBuilder a = new java.lang.StringBuilder();
            a.append("\n1) =========== JOB - RESULT ==================");
            a.append(new java.lang.StringBuilder().append("\nRestrictions : ").append(jar.invokedRestrictionIds()).toString());
            a.append(new java.lang.StringBuilder().append("\nCost Base    : ").append(jar.baseCost()).toString());
            // A missing ident shows as "NO DEFINED" rather than failing.
            a.append(new java.lang.StringBuilder().append("\nBase Ident   : ").append((string)jar.baseIdent().orElse("NO DEFINED")).toString());
            a.append(new java.lang.StringBuilder().append("\nCost Compare : ").append(jar.compareCost()).toString());
            a.append(new java.lang.StringBuilder().append("\nCompare Ident: ").append((string)jar.compareIdent().orElse("NO DEFINED")).toString());
            a.append(new java.lang.StringBuilder().append("\nCost Diff    : ").append(jar.getDiffCost()).toString());
            a.append("\nResult       : ");
            // Uses an exact comparison with 0.0. For example, a diff of -20 prints "Base job has
            // lower cost.", a diff of 20 prints "Compare job has lower cost.", and only exactly
            // 0.0 counts as equal.
            if (jar.getDiffCost() == 0.0) a.append("Base job and Compare job have equal cost."); else a.append(jar.getDiffCost() < 0.0 ? "Base job has lower cost." : "Compare job has lower cost.");
            a.append("\n\n2) =========== JOB - Violation Summaries ==================");
            a.append(!jar.joinedBaseRoutesSummary().isPresent() ? "" : new java.lang.StringBuilder().append("\nBase Summary: \n").append((object)jar.joinedBaseRoutesSummary().@get()).toString());
            a.append(!jar.joinedCompareRoutesSummary().isPresent() ? "" : new java.lang.StringBuilder().append("\n\nCompare Summary: \n").append((object)jar.joinedCompareRoutesSummary().@get()).toString());
            // Unwrapped to null when absent, so Describe is called only for a present summary. The
            // later isPresent check then leaves the section out, and the empty string is never
            // used.
            com.draravan.jopt.member.unit.violation.IViolationMetrics b = (com.draravan.jopt.member.unit.violation.IViolationMetrics)jar.joinedDiffRoutesSummary().orElse(null);
            string c = b == null ? "" : com.draravan.jopt.member.unit.violation.ViolationMetrics.Describe(b, double.MinValue, true);
            a.append(!jar.joinedDiffRoutesSummary().isPresent() ? "" : new java.lang.StringBuilder().append("\n\nDiff Summary: \n").append(c).toString());
            if (jar.routesSingleAdvantagesResults().isPresent()) {
                a.append("\n\n3) =========== ROUTES Result - Sorted by highest diff cost ==================\n");
                java.util.List d = (java.util.List)jar.routesSingleAdvantagesResults().@get();
                // Reorders the result's own list. Any later reader of
                // routesSingleAdvantagesResults sees it in this order.
                java.util.Collections.sort(d, com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.AbstractRoutesSingleAdvantageResult.CostDiffComparator);
                a.append(d);
                // Guards the index picks below. With one route, index 0 and size()-1 are the same
                // entry, so it prints twice.
                if (!d.isEmpty()) {
                    a.append("\n\n4) =========== ROUTES Result - Highest (postive, negative) diff cost result ==================\n");
                    a.append(d.@get(0));
                    a.append(d.@get(d.size() - 1));
                    a.append("\n\n5) =========== ROUTES - Highest (postive, negative) cost influence of top result ==================\n");
                    // Looks up single-route lists by the names of the first and last route
                    // entries. Each list must be non-empty for the get(0) and size()-1 picks
                    // below.
                    java.util.List e = getSortedSingleRouteAdvantageResults(jar, ((com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult)d.@get(0)).name());
                    java.util.List f = getSortedSingleRouteAdvantageResults(jar, ((com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult)d.@get(d.size() - 1)).name());
                    // Takes the first of the top route's list and the last of the bottom route's
                    // list, each in the order set by the comparator.
                    a.append(e.@get(0));
                    a.append(f.@get(f.size() - 1));
                }
            }
            return a.toString();
        }

        /// <summary>
        /// Overload for isolated results. It returns fixed text and builds no report.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string generateTextReport(com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.IsolatedJobAdvantageResult ijar) {
            return "NOT IMPLEMENTED!";
        }
    }
}
