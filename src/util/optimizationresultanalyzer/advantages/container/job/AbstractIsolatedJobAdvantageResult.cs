/*
 * Holds a job's cost measured on isolated routes and builds it by adding up the base costs of a
 * list of IsolatedRoutesSingleAdvantageResult entries. The list join starts from the first entry
 * and folds in each later one through the private join. Only base cost is carried over, and
 * unitIdent is always set to 5. toString prints the base cost and, when present, the per-route
 * cost items.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes;
using IKVM.Attributes;
using java.lang;
using java.util;

namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job
{
	public abstract class AbstractIsolatedJobAdvantageResult : Object
	{
		public abstract double baseCost();

		[Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		public abstract Optional baseIdent();

		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/violation/SummaryData;>;")]
		public abstract Optional joinedBaseRoutesSummary();

		[Signature("()Ljava/util/Optional<Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/isolatedroute/IsolatedRouteSingleAdvantageResult;>;>;>;")]
		public abstract Optional restrictionIdSingleAdvantagesMap();

		[Signature("()Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/allroutes/IsolatedRoutesSingleAdvantageResult;>;>;")]
		public abstract Optional routesSingleAdvantagesResults();

		public abstract int unitIdent();

		[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		public abstract List invokedRestrictionIds();

		/// <summary>
		/// Adds one entry's base cost to the running job total and rejects nulls. Names, KPI values
		/// and the entry's own unitIdent are neither checked nor kept, so entries of different
		/// kinds still sum together.
		/// </summary>
		private static IsolatedJobAdvantageResult join(IsolatedJobAdvantageResult isolatedJobAdvantageResult, IsolatedRoutesSingleAdvantageResult isolatedRoutesSingleAdvantageResult)
		{
			if (isolatedJobAdvantageResult == null || isolatedRoutesSingleAdvantageResult == null)
			{
				string message = "Only containers of same type can be joined as at least one of the is null.";
				throw new IllegalStateException(message);
			}
			return IsolatedJobAdvantageResult.builder().baseCost(isolatedJobAdvantageResult.baseCost() + isolatedRoutesSingleAdvantageResult.baseCost()).unitIdent(5).build();
		}

		public AbstractIsolatedJobAdvantageResult()
		{
		}

		[Signature("(Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/allroutes/IsolatedRoutesSingleAdvantageResult;>;)Ljava/util/Optional<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/IsolatedJobAdvantageResult;>;")]
		public static Optional join(List l)
		{
			// A null or empty list yields an empty Optional instead of a zero-cost result.
			if (l == null || l.isEmpty())
			{
				return Optional.empty();
			}
			IsolatedJobAdvantageResult isolatedJobAdvantageResult = IsolatedJobAdvantageResult.builder().baseCost(((IsolatedRoutesSingleAdvantageResult)l.get(0)).baseCost()).unitIdent(5).build();
			for (int i = 1; i < l.size(); i++)
			{
				isolatedJobAdvantageResult = join(isolatedJobAdvantageResult, (IsolatedRoutesSingleAdvantageResult)l.get(i));
			}
			return Optional.of(isolatedJobAdvantageResult);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.append("\n=========== JOB COST COMPARISSON ==================");
			stringBuilder.append("\nCost Base    : " + Double.toString(baseCost()));
			// The cost items section is appended only when routesSingleAdvantagesResults holds a
			// list. That list is then added through its own string form.
			if (!routesSingleAdvantagesResults().isPresent())
			{
				return stringBuilder.ToString();
			}
			List list = (List)routesSingleAdvantagesResults().get();
			stringBuilder.append("\n\n=========== COST ITEMS ==================\n");
			stringBuilder.append(list);
			return stringBuilder.ToString();
		}
	}
}
