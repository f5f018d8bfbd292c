/*
 * Compares a job's cost under two data sets, base and compare, and builds that comparison by
 * summing per-route RoutesSingleAdvantageResult entries. The list join seeds the totals from the
 * first entry, then adds each later entry's base and compare cost through the private join, fixing
 * unitIdent to 5. getDiffCost gives base minus compare. toString uses its sign to state which data
 * set is cheaper, then lists the cost items when present.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes;
using IKVM.Attributes;
using java.lang;
using java.util;

namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job
{
	public abstract class AbstractJobAdvantageResult : Object
	{
		public abstract double baseCost();

		[Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		public abstract Optional baseIdent();

		public abstract double compareCost();

		[Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		public abstract Optional compareIdent();

		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/violation/SummaryData;>;")]
		public abstract Optional joinedBaseRoutesSummary();

		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/violation/SummaryData;>;")]
		public abstract Optional joinedCompareRoutesSummary();

		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/violation/SummaryData;>;")]
		public abstract Optional joinedDiffRoutesSummary();

		[Signature("()Ljava/util/Optional<Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/singleroute/RouteSingleAdvantageResult;>;>;>;")]
		public abstract Optional restrictionIdSingleAdvantagesMap();

		[Signature("()Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/allroutes/RoutesSingleAdvantageResult;>;>;")]
		public abstract Optional routesSingleAdvantagesResults();

		public abstract int unitIdent();

		[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		public abstract List invokedRestrictionIds();

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual double getDiffCost()
		{
			return baseCost() - compareCost();
		}

		/// <summary>
		/// Adds both costs of one entry to the running totals in a new object. Only nulls are
		/// rejected, and the entry's other fields are not carried over.
		/// </summary>
		private static JobAdvantageResult join(JobAdvantageResult jobAdvantageResult, RoutesSingleAdvantageResult routesSingleAdvantageResult)
		{
			if (jobAdvantageResult == null || routesSingleAdvantageResult == null)
			{
				string message = "Only containers of same type can be joined as at least one of the is null.";
				throw new IllegalStateException(message);
			}
			return JobAdvantageResult.builder().baseCost(jobAdvantageResult.baseCost() + routesSingleAdvantageResult.baseCost()).compareCost(jobAdvantageResult.compareCost() + routesSingleAdvantageResult.compareCost()).unitIdent(5).build();
		}

		public AbstractJobAdvantageResult()
		{
		}

		[Signature("(Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/allroutes/RoutesSingleAdvantageResult;>;)Ljava/util/Optional<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/JobAdvantageResult;>;")]
		public static Optional join(List l)
		{
			// Null or empty input gives an empty Optional. A single entry gives a result holding
			// only that entry's two costs.
			if (l == null || l.isEmpty())
			{
				return Optional.empty();
			}
			JobAdvantageResult jobAdvantageResult = JobAdvantageResult.builder().baseCost(((RoutesSingleAdvantageResult)l.get(0)).baseCost()).compareCost(((RoutesSingleAdvantageResult)l.get(0)).compareCost()).unitIdent(5).build();
			for (int i = 1; i < l.size(); i++)
			{
				jobAdvantageResult = join(jobAdvantageResult, (RoutesSingleAdvantageResult)l.get(i));
			}
			return Optional.of(jobAdvantageResult);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.append("\n=========== JOB COST COMPARISSON ==================");
			stringBuilder.append("\nCost Base    : " + Double.toString(baseCost()));
			stringBuilder.append("\nCost Compare : " + Double.toString(compareCost()));
			stringBuilder.append("\nCost Diff    : " + Double.toString(getDiffCost()));
			stringBuilder.append("\nResult       : ");
			// Exact equality with 0.0 selects the tie message. Any other difference picks a side
			// by its sign, so -20 reports the base data as cheaper and +5 reports the compare
			// data.
			if (getDiffCost() == 0.0)
			{
				stringBuilder.append("Base data and Compare data have equal cost.");
			}
			else
			{
				stringBuilder.append((getDiffCost() < 0.0) ? "Base data has lower cost." : "Compare data has lower cost.");
			}
			// As in the isolated variant, cost items are appended only when
			// routesSingleAdvantagesResults is present.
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
