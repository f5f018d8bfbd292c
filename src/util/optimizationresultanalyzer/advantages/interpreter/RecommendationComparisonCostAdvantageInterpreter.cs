/*
 * Builds plain-text reports for two kinds of advantage result. The JobAdvantageResult overload
 * gives the same five sections as CostAdvantageInterpreter: the cost comparison, the violation
 * summaries, the routes sorted by cost difference, their extreme entries, and the single-route
 * extremes for those routes. The IsolatedJobAdvantageResult overload has only a base side. It
 * reports the base cost and base summary, sorts routes by base cost, and reads single-route lists
 * through the isolated helper. Both overloads sort lists in place inside the result objects.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.interpreter {
    [SourceFile(null)]
    public class RecommendationComparisonCostAdvantageInterpreter : java.lang.Object, ICostAdvantagesInterpreter {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/IsolatedJobAdvantageResult;Ljava/lang/String;)Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/isolatedroute/IsolatedRouteSingleAdvantageResult;>;"
        )]
        private static java.util.List getSortedIsolatedSingleRouteAdvantageResults(com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.IsolatedJobAdvantageResult a, string b) {
            // Reads the map from the Optional without checking it. The map must hold a list under
            // name b for the sort to work.
            java.util.Map c = (java.util.Map)a.restrictionIdSingleAdvantagesMap().@get();
            java.util.List d = (java.util.List)c.@get(b);
            // Sorts the isolated single-route list in place with CostComparator and returns the
            // same list object.
            java.util.Collections.sort(d, com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.isolatedroute.AbstractIsolatedRouteSingleAdvantageResult.CostComparator);
            return d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/JobAdvantageResult;Ljava/lang/String;)Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/singleroute/RouteSingleAdvantageResult;>;"
        )]
        private static java.util.List getSortedSingleRouteAdvantageResults(com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult a, string b) {
            // Same lookup as the isolated helper, but on JobAdvantageResult, sorting with
            // SharedDiffCostComparator. It also expects a list under name b.
            java.util.Map c = (java.util.Map)a.restrictionIdSingleAdvantagesMap().@get();
            java.util.List d = (java.util.List)c.@get(b);
            java.util.Collections.sort(d, com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.singleroute.AbstractRouteSingleAdvantageResult.SharedDiffCostComparator);
            return d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RecommendationComparisonCostAdvantageInterpreter() {
        }

        /// <summary>
        /// Compares a base job with a compare job. Sections appear in a fixed order, and sections 2
        /// to 5 are skipped piece by piece when their Optional values are absent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string generateTextReport(com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult jar) {
            java.lang.StringBuilder a = new java.lang.StringBuilder();
            a.append("\n1) =========== JOB - RESULT ==================");
            a.append(new java.lang.StringBuilder().append("\nRestrictions : ").append(jar.invokedRestrictionIds()).toString());
            a.append(new java.lang.StringBuilder().append("\nCost Base    : ").append(jar.baseCost()).toString());
            a.append(new java.lang.StringBuilder().append("\nBase Ident   : ").append((string)jar.baseIdent().orElse("NO DEFINED")).toString());
            a.append(new java.lang.StringBuilder().append("\nCost Compare : ").append(jar.compareCost()).toString());
            a.append(new java.lang.StringBuilder().append("\nCompare Ident: ").append((string)jar.compareIdent().orElse("NO DEFINED")).toString());
            a.append(new java.lang.StringBuilder().append("\nCost Diff    : ").append(jar.getDiffCost()).toString());
            a.append("\nResult       : ");
            // Checks for exactly 0.0 first. A negative diff such as -5 reads as the base job being
            // cheaper, and a positive one as the compare job being cheaper.
            if (jar.getDiffCost() == 0.0) a.append("Base job and Compare job have equal cost."); else a.append(jar.getDiffCost() < 0.0 ? "Base job has lower cost." : "Compare job has lower cost.");
            a.append("\n\n2) =========== JOB - Violation Summaries ==================");
            a.append(!jar.joinedBaseRoutesSummary().isPresent() ? "" : new java.lang.StringBuilder().append("\nBase Summary: \n").append((object)jar.joinedBaseRoutesSummary().@get()).toString());
            a.append(!jar.joinedCompareRoutesSummary().isPresent() ? "" : new java.lang.StringBuilder().append("\n\nCompare Summary: \n").append((object)jar.joinedCompareRoutesSummary().@get()).toString());
            com.draravan.jopt.member.unit.violation.IViolationMetrics b = (com.draravan.jopt.member.unit.violation.IViolationMetrics)jar.joinedDiffRoutesSummary().orElse(null);
            // Null only when the diff summary is absent. In that case the next line also leaves
            // out the section, so the empty string is never appended.
            string c = b == null ? "" : com.draravan.jopt.member.unit.violation.ViolationMetrics.Describe(b, double.MinValue, true);
            a.append(!jar.joinedDiffRoutesSummary().isPresent() ? "" : new java.lang.StringBuilder().append("\n\nDiff Summary: \n").append(c).toString());
            if (jar.routesSingleAdvantagesResults().isPresent()) {
                a.append("\n\n3) =========== ROUTES Result - Sorted by highest diff cost ==================\n");
                java.util.List d = (java.util.List)jar.routesSingleAdvantagesResults().@get();
                // Reorders the stored route list. Calling this method twice on one result gives
                // the same order, because the sort does not depend on the starting order.
                java.util.Collections.sort(d, com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.AbstractRoutesSingleAdvantageResult.CostDiffComparator);
                a.append(d);
                if (!d.isEmpty()) {
                    a.append("\n\n4) =========== ROUTES Result - Highest (postive, negative) diff cost result ==================\n");
                    a.append(d.@get(0));
                    a.append(d.@get(d.size() - 1));
                    a.append("\n\n5) =========== ROUTES - Highest (postive, negative) cost influence of top result ==================\n");
                    // Both calls depend on the sorted order above. The first call uses the name at
                    // index 0 and the second the name at the last index, which are the same route
                    // when there is only one.
                    java.util.List e = getSortedSingleRouteAdvantageResults(jar, ((com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult)d.@get(0)).name());
                    java.util.List f = getSortedSingleRouteAdvantageResults(jar, ((com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult)d.@get(d.size() - 1)).name());
                    // Each per-route list must be non-empty, or these index picks throw.
                    a.append(e.@get(0));
                    a.append(f.@get(f.size() - 1));
                }
            }
            return a.toString();
        }

        /// <summary>
        /// Isolated results have no compare side. This report has no compare cost, no diff and no
        /// equal/lower verdict.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string generateTextReport(com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.IsolatedJobAdvantageResult ijar) {
            java.lang.StringBuilder a = new java.lang.StringBuilder();
            a.append("\n1) =========== JOB - RESULT ==================");
            a.append(new java.lang.StringBuilder().append("\nRestrictions : ").append(ijar.invokedRestrictionIds()).toString());
            a.append(new java.lang.StringBuilder().append("\nCost Base    : ").append(ijar.baseCost()).toString());
            a.append(new java.lang.StringBuilder().append("\nBase Ident   : ").append((string)ijar.baseIdent().orElse("NO DEFINED")).toString());
            // Only the base summary exists for isolated results, so section 2 holds at most one
            // block.
            a.append("\n\n2) =========== JOB - Violation Summaries ==================");
            a.append(!ijar.joinedBaseRoutesSummary().isPresent() ? "" : new java.lang.StringBuilder().append("\nBase Summary: \n").append((object)ijar.joinedBaseRoutesSummary().@get()).toString());
            if (ijar.routesSingleAdvantagesResults().isPresent()) {
                a.append("\n\n3) =========== ROUTES Result - Sorted by highest base cost ==================\n");
                java.util.List b = (java.util.List)ijar.routesSingleAdvantagesResults().@get();
                // Sorts by base cost with BaseCostOrder instead of cost difference. Sections 4 and
                // 5 take their first and last entries from this order.
                java.util.Collections.sort(b, com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.AbstractIsolatedRoutesSingleAdvantageResult.BaseCostOrder);
                a.append(b);
                // One route yields the same entry at both ends, so it prints twice in sections 4
                // and 5.
                if (!b.isEmpty()) {
                    a.append("\n\n4) =========== ROUTES Result - Highest (postive, negative) base cost result ==================\n");
                    a.append(b.@get(0));
                    a.append(b.@get(b.size() - 1));
                    a.append("\n\n5) =========== ROUTES - Highest (postive, negative) cost influence of top result ==================\n");
                    // Uses the isolated helper, so the per-route lists are ordered by
                    // CostComparator. The looked-up names must be keys of
                    // restrictionIdSingleAdvantagesMap.
                    java.util.List c = getSortedIsolatedSingleRouteAdvantageResults(ijar, ((com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.IsolatedRoutesSingleAdvantageResult)b.@get(0)).name());
                    java.util.List d = getSortedIsolatedSingleRouteAdvantageResults(ijar, ((com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.IsolatedRoutesSingleAdvantageResult)b.@get(b.size() - 1)).name());
                    // Takes the first of the top route's list and the last of the bottom route's
                    // list. Both lists must be non-empty.
                    a.append(c.@get(0));
                    a.append(d.@get(d.size() - 1));
                }
            }
            return a.toString();
        }
    }
}
