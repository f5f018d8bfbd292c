/*
 * Declares the staged builder of JobAdvantageResult as a chain of nested interfaces. Each required
 * setter returns the interface that holds only the next call, so the compiler rejects a chain that
 * skips a required value or calls build() too early.
 */
namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job
{
	using IViolationMetrics = global::com.draravan.jopt.member.unit.violation.IViolationMetrics;
	using Iterable = global::java.lang.Iterable;
	using List = global::java.util.List;
	using Map = global::java.util.Map;
	using Optional = global::java.util.Optional;

	public sealed partial class JobAdvantageResult
	{
		// Staged builder: baseCost, compareCost and unitIdent in this order, then the optional
		// attributes and build().
		public interface BaseCostBuildStage
		{
			CompareCostBuildStage baseCost(double baseCost);
		}

		public interface CompareCostBuildStage
		{
			UnitIdentBuildStage compareCost(double compareCost);
		}

		public interface UnitIdentBuildStage
		{
			BuildFinal unitIdent(int unitIdent);
		}

		/// <summary>
		/// Every method except build() returns BuildFinal, so the optional setters can be chained
		/// in any order and any number of times.
		/// </summary>
		public interface BuildFinal
		{
			BuildFinal addInvokedRestrictionIds(string element);
			BuildFinal addInvokedRestrictionIds(params string[] elements);
			BuildFinal addAllInvokedRestrictionIds(Iterable elements);
			BuildFinal baseIdent(string baseIdent);
			/// <summary>
			/// Each optional attribute has a plain overload and one taking a java.util.Optional, so
			/// a caller can pass on a possibly empty value without unwrapping it first.
			/// </summary>
			BuildFinal baseIdent(Optional baseIdent);
			BuildFinal compareIdent(string compareIdent);
			BuildFinal compareIdent(Optional compareIdent);
			BuildFinal joinedBaseRoutesSummary(IViolationMetrics summary);
			BuildFinal joinedBaseRoutesSummary(Optional summary);
			BuildFinal joinedCompareRoutesSummary(IViolationMetrics summary);
			BuildFinal joinedCompareRoutesSummary(Optional summary);
			BuildFinal joinedDiffRoutesSummary(IViolationMetrics summary);
			BuildFinal joinedDiffRoutesSummary(Optional summary);
			BuildFinal routesSingleAdvantagesResults(List results);
			BuildFinal routesSingleAdvantagesResults(Optional results);
			BuildFinal restrictionIdSingleAdvantagesMap(Map map);
			BuildFinal restrictionIdSingleAdvantagesMap(Optional map);
			JobAdvantageResult build();
		}
	}
}
