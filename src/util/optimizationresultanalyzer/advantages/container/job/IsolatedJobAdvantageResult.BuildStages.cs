/*
 * Declares the stage interfaces of a step builder for IsolatedJobAdvantageResult. Their return
 * types fix the order of calls.
 */
namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job
{
	using IViolationMetrics = global::com.draravan.jopt.member.unit.violation.IViolationMetrics;
	using Iterable = global::java.lang.Iterable;
	using List = global::java.util.List;
	using Map = global::java.util.Map;
	using Optional = global::java.util.Optional;

	public sealed partial class IsolatedJobAdvantageResult
	{
		// Staged builder: baseCost and unitIdent in this order, then the optional attributes and
		// build().
		public interface BaseCostBuildStage
		{
			/// <summary>
			/// Gives the only path to UnitIdentBuildStage, so build stays unreachable until both
			/// baseCost and unitIdent are set.
			/// </summary>
			UnitIdentBuildStage baseCost(double baseCost);
		}

		public interface UnitIdentBuildStage
		{
			BuildFinal unitIdent(int unitIdent);
		}

		public interface BuildFinal
		{
			/// <summary>
			/// Every optional setter returns BuildFinal, so they chain in any order before build.
			/// </summary>
			BuildFinal addInvokedRestrictionIds(string element);
			BuildFinal addInvokedRestrictionIds(params string[] elements);
			BuildFinal addAllInvokedRestrictionIds(Iterable elements);
			BuildFinal baseIdent(string baseIdent);
			/// <summary>
			/// The Optional overloads accept an absent value, in place of the plain form.
			/// </summary>
			BuildFinal baseIdent(Optional baseIdent);
			BuildFinal joinedBaseRoutesSummary(IViolationMetrics summary);
			BuildFinal joinedBaseRoutesSummary(Optional summary);
			BuildFinal routesSingleAdvantagesResults(List results);
			BuildFinal routesSingleAdvantagesResults(Optional results);
			BuildFinal restrictionIdSingleAdvantagesMap(Map map);
			BuildFinal restrictionIdSingleAdvantagesMap(Optional map);
			IsolatedJobAdvantageResult build();
		}
	}
}
