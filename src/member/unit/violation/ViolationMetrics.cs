/*
 * Accumulates violation counts and cost figures and combines them field by field. Combine builds a
 * fresh instance whose carried fields are first plus or minus second, and Add, Subtract, Sum and
 * Difference all route through it. Sum and Difference fold a list starting from the all-zero
 * instance the constructor creates. Describe renders counts that pass ExceedsThreshold and costs
 * that are nonzero, TotalCost adds the cost getters, and Summarize and toString reuse Describe.
 */
using java.util;
using java.util.function;
using java.util.@stream;


namespace com.draravan.jopt.member.unit.violation
{

	public class ViolationMetrics : java.lang.Object, IViolationMetrics
	{

		/// <summary>
		/// Printed first by Describe with no leading comma, so when this count is filtered out the
		/// text begins with the comma of the next shown item.
		/// </summary>
		private int numViolations;


		private int maxTimeViolations;


		private int maxDistanceViolations;


		private int typeViolations;


		private int timeWindowViolations;


		private int earlyViolations;


		private int lateViolations;


		private int complianceViolations;


		private int capacityViolations;


		private int releaseViolations;


		/// <summary>
		/// Set through Sequence and read through CountJ; Combine and Describe do not use it, so it
		/// is zero in any combined result.
		/// </summary>
		private int sequence;


		/// <summary>
		/// Shown by Describe as CCC, but Combine does not copy it, so results of Add and Subtract
		/// hold zero here.
		/// </summary>
		private int conflictCount;


		/// <summary>
		/// Shown by Describe as CAA and, like the conflict count, left at zero by Combine.
		/// </summary>
		private int availabilityViolations;


		private int unassignedCount;


		/// <summary>
		/// Kept as an int and divided by 3600d only when printed as LATETIME, so 7200 shows as 2.0;
		/// Combine adds and subtracts it in the stored units.
		/// </summary>
		private int lateHours;


		private int earlyHours;


		/// <summary>
		/// Outside TotalCost, Combine and Describe, so combined results carry a rating of zero and
		/// text output never shows it.
		/// </summary>
		private double rating;


		/// <summary>
		/// Each cost field from here down is a double that TotalCost sums, Combine carries and
		/// Describe prints whenever it is not zero.
		/// </summary>
		private double costEarly;


		private double costLate;


		private double costCapacity;


		private double costCapacityOverload;


		private double costRelease;


		private double costDistance;


		private double costMaxRouteDistance;


		private double costMaxRouteTime;


		private double costNodeType;


		private double costPreferredResource;


		private double costRouteTime;


		private double costResourceFixed;


		private double costCompactInTime;


		private double costCompactInSpace;


		private double costIMove;


		private double costStayOut;


		private double costNodeFixed;


		private double costMisc;


		private double costResourceOutOfWork;


		private double costStayOvertime;


		private double costInjectedRestriction;


		private double costUnPreferred;


		private double costBanned;


		private double costMandatory;


		private double costColorCapacityUsage;


		private double costAfterEndAnchor;


		private double costMissedServiceHours;


		private double costPatternDistance;


		/// <summary>
		/// Starts from a zeroed instance and adds each element through Add, so an empty list yields
		/// all zeros. Every step allocates a new instance and leaves the inputs unchanged. An
		/// element that is not IViolationMetrics fails the cast and throws.
		/// </summary>
		public static IViolationMetrics Sum(List list)
		{
			IViolationMetrics total = (new ViolationMetrics());
			Iterator it = list.iterator();
			while (it.hasNext())
			{
				IViolationMetrics item = ((IViolationMetrics)it.next());
				total = Add(total, item);
			}
			return total;
		}


		/// <summary>
		/// Builds two lines: counts first, each appended only when ExceedsThreshold accepts it,
		/// then a newline, then costs, each appended whenever it is not zero regardless of the
		/// threshold. Negative costs, as Subtract can produce, still print. With threshold 0 and
		/// ignoreZero false, a NumViolations of 3 prints "NumViolations: 3", while a TWV count of 0
		/// is dropped because 0 is not greater than 0.
		/// </summary>
		public static string Describe(IViolationMetrics metrics, double threshold, bool ignoreZero)
		{
			int ignore = (ignoreZero ? 1 : 0);
			string result = "";
			// Every count line follows this shape: the value is tested with ExceedsThreshold, and
			// either its labelled text or an empty string is appended.
			result = new java.lang.StringBuilder().append(result).append(!ExceedsThreshold(metrics.NumViolations(), (double)threshold, ignore != 0) ? "" : new java.lang.StringBuilder().append("NumViolations: ").append(metrics.NumViolations()).toString()).toString();
			result = new java.lang.StringBuilder().append(result).append(!ExceedsThreshold(metrics.CountE(), (double)threshold, ignore != 0) ? "" : new java.lang.StringBuilder().append(",TWV: ").append(metrics.CountE()).toString()).toString();
			result = new java.lang.StringBuilder().append(result).append(!ExceedsThreshold(metrics.CountF(), (double)threshold, ignore != 0) ? "" : new java.lang.StringBuilder().append(",EARLY: ").append(metrics.CountF()).toString()).toString();
			// The early-hours value is tested against the threshold in stored units but printed
			// divided by 3600d, so a stored 5400 prints 1.5.
			result = new java.lang.StringBuilder().append(result).append(!ExceedsThreshold(metrics.CountP(), (double)threshold, ignore != 0) ? "" : new java.lang.StringBuilder().append(",EARLYTIME: ").append(metrics.CountP() / 3600d).toString()).toString();
			result = new java.lang.StringBuilder().append(result).append(!ExceedsThreshold(metrics.CountG(), (double)threshold, ignore != 0) ? "" : new java.lang.StringBuilder().append(",LATE: ").append(metrics.CountG()).toString()).toString();
			result = new java.lang.StringBuilder().append(result).append(!ExceedsThreshold(metrics.CountO(), (double)threshold, ignore != 0) ? "" : new java.lang.StringBuilder().append(",LATETIME: ").append(metrics.CountO() / 3600d).toString()).toString();
			result = new java.lang.StringBuilder().append(result).append(!ExceedsThreshold(metrics.CountH(), (double)threshold, ignore != 0) ? "" : new java.lang.StringBuilder().append(",TYV: ").append(metrics.CountH()).toString()).toString();
			result = new java.lang.StringBuilder().append(result).append(!ExceedsThreshold(metrics.CountD(), (double)threshold, ignore != 0) ? "" : new java.lang.StringBuilder().append(",CAV: ").append(metrics.CountD()).toString()).toString();
			result = new java.lang.StringBuilder().append(result).append(!ExceedsThreshold(metrics.CountC(), (double)threshold, ignore != 0) ? "" : new java.lang.StringBuilder().append(",MDV: ").append(metrics.CountC()).toString()).toString();
			result = new java.lang.StringBuilder().append(result).append(!ExceedsThreshold(metrics.CountB(), (double)threshold, ignore != 0) ? "" : new java.lang.StringBuilder().append(",MTV: ").append(metrics.CountB()).toString()).toString();
			result = new java.lang.StringBuilder().append(result).append(!ExceedsThreshold(metrics.CountI(), (double)threshold, ignore != 0) ? "" : new java.lang.StringBuilder().append(",REL: ").append(metrics.CountI()).toString()).toString();
			result = new java.lang.StringBuilder().append(result).append(!ExceedsThreshold(metrics.CountK(), (double)threshold, ignore != 0) ? "" : new java.lang.StringBuilder().append(",CCC: ").append(metrics.CountK()).toString()).toString();
			result = new java.lang.StringBuilder().append(result).append(!ExceedsThreshold(metrics.CountL(), (double)threshold, ignore != 0) ? "" : new java.lang.StringBuilder().append(",CAA: ").append(metrics.CountL()).toString()).toString();
			result = new java.lang.StringBuilder().append(result).append(!ExceedsThreshold(metrics.CountM(), (double)threshold, ignore != 0) ? "" : new java.lang.StringBuilder().append(",CMS: ").append(metrics.CountM()).toString()).toString();
			// Appended only when NumViolations is zero and CountR plus NumViolations exceeds the
			// threshold; this item has no leading comma.
			result = new java.lang.StringBuilder().append(result).append(!ExceedsThreshold(metrics.CountR() + metrics.NumViolations(), (double)threshold, ignore != 0) || metrics.NumViolations() != 0 ? "" : new java.lang.StringBuilder().append("NumRealViolations: ").append(metrics.NumViolations()).toString()).toString();
			result = new java.lang.StringBuilder().append(result).append(!ExceedsThreshold(metrics.CountR(), (double)threshold, ignore != 0) ? "" : new java.lang.StringBuilder().append(",UNA: ").append(metrics.CountR()).toString()).toString();
			// The newline separates the count line from the cost line even when either of them is
			// empty.
			result = new java.lang.StringBuilder().append(result).append("\n").toString();
			// The total is printed first. When costs cancel out, for example 5 and -5 after
			// Subtract, the sum is zero and the total is omitted, while both parts still print.
			double totalCost = (double)TotalCost(metrics);
			// Comparing with 0f compares with double zero, so a tiny residue such as 1e-12 still
			// counts as nonzero and prints.
			result = new java.lang.StringBuilder().append(result).append(totalCost == 0f ? "" : new java.lang.StringBuilder().append("Cost TotalSum: ").append(totalCost).toString()).toString();
			result = new java.lang.StringBuilder().append(result).append(metrics.MetricU() == 0f ? "" : new java.lang.StringBuilder().append(",Cost Distance: ").append(metrics.MetricU()).toString()).toString();
			result = new java.lang.StringBuilder().append(result).append(metrics.MetricP() == 0f ? "" : new java.lang.StringBuilder().append(",Cost Pattern Distance: ").append(metrics.MetricP()).toString()).toString();
			result = new java.lang.StringBuilder().append(result).append(metrics.MetricZ() == 0f ? "" : new java.lang.StringBuilder().append(",Cost RouteTime: ").append(metrics.MetricZ()).toString()).toString();
			result = new java.lang.StringBuilder().append(result).append(metrics.MetricS() == 0f ? "" : new java.lang.StringBuilder().append(",Cost Capacity: ").append(metrics.MetricS()).toString()).toString();
			result = new java.lang.StringBuilder().append(result).append(metrics.MetricQ2() == 0f ? "" : new java.lang.StringBuilder().append(",Cost Capacity Overload: ").append(metrics.MetricQ2()).toString()).toString();
			result = new java.lang.StringBuilder().append(result).append(metrics.MetricT() == 0f ? "" : new java.lang.StringBuilder().append(",Cost Rel.: ").append(metrics.MetricT()).toString()).toString();
			result = new java.lang.StringBuilder().append(result).append(metrics.MetricR() == 0f ? "" : new java.lang.StringBuilder().append(",Cost Late: ").append(metrics.MetricR()).toString()).toString();
			result = new java.lang.StringBuilder().append(result).append(metrics.MetricQ() == 0f ? "" : new java.lang.StringBuilder().append(",Cost Early: ").append(metrics.MetricQ()).toString()).toString();
			result = new java.lang.StringBuilder().append(result).append(metrics.MetricV() == 0f ? "" : new java.lang.StringBuilder().append(",Cost MaxRouteDistance: ").append(metrics.MetricV()).toString()).toString();
			result = new java.lang.StringBuilder().append(result).append(metrics.MetricW() == 0f ? "" : new java.lang.StringBuilder().append(",Cost MaxRouteTime: ").append(metrics.MetricW()).toString()).toString();
			result = new java.lang.StringBuilder().append(result).append(metrics.MetricX() == 0f ? "" : new java.lang.StringBuilder().append(",Cost NodeType: ").append(metrics.MetricX()).toString()).toString();
			result = new java.lang.StringBuilder().append(result).append(metrics.MetricY() == 0f ? "" : new java.lang.StringBuilder().append(",Cost PreferredRes: ").append(metrics.MetricY()).toString()).toString();
			result = new java.lang.StringBuilder().append(result).append(metrics.MetricA() == 0f ? "" : new java.lang.StringBuilder().append(",Cost UnPreferredRes: ").append(metrics.MetricA()).toString()).toString();
			result = new java.lang.StringBuilder().append(result).append(metrics.MetricB() == 0f ? "" : new java.lang.StringBuilder().append(",Cost MandatoryRes: ").append(metrics.MetricB()).toString()).toString();
			result = new java.lang.StringBuilder().append(result).append(metrics.MetricC() == 0f ? "" : new java.lang.StringBuilder().append(",Cost BannedRes: ").append(metrics.MetricC()).toString()).toString();
			result = new java.lang.StringBuilder().append(result).append(metrics.MetricE() == 0f ? "" : new java.lang.StringBuilder().append(",Cost ResourceFixCost: ").append(metrics.MetricE()).toString()).toString();
			result = new java.lang.StringBuilder().append(result).append(metrics.MetricD() == 0f ? "" : new java.lang.StringBuilder().append(",Cost CompactInTime: ").append(metrics.MetricD()).toString()).toString();
			result = new java.lang.StringBuilder().append(result).append(metrics.MetricF() == 0f ? "" : new java.lang.StringBuilder().append(",Cost CompactInSpace: ").append(metrics.MetricF()).toString()).toString();
			result = new java.lang.StringBuilder().append(result).append(metrics.MetricG() == 0f ? "" : new java.lang.StringBuilder().append(",Cost IMove: ").append(metrics.MetricG()).toString()).toString();
			result = new java.lang.StringBuilder().append(result).append(metrics.MetricH() == 0f ? "" : new java.lang.StringBuilder().append(",Cost StayOut: ").append(metrics.MetricH()).toString()).toString();
			result = new java.lang.StringBuilder().append(result).append(metrics.MetricI() == 0f ? "" : new java.lang.StringBuilder().append(",Cost NodeFixCost: ").append(metrics.MetricI()).toString()).toString();
			result = new java.lang.StringBuilder().append(result).append(metrics.MetricJ() == 0f ? "" : new java.lang.StringBuilder().append(",Cost ResourceOutOfWork: ").append(metrics.MetricJ()).toString()).toString();
			result = new java.lang.StringBuilder().append(result).append(metrics.MetricK() == 0f ? "" : new java.lang.StringBuilder().append(",Cost StayOvertime: ").append(metrics.MetricK()).toString()).toString();
			result = new java.lang.StringBuilder().append(result).append(metrics.MetricL() == 0f ? "" : new java.lang.StringBuilder().append(",Cost InjectedRestriction: ").append(metrics.MetricL()).toString()).toString();
			result = new java.lang.StringBuilder().append(result).append(metrics.MetricM() == 0f ? "" : new java.lang.StringBuilder().append(",Cost MiscCost: ").append(metrics.MetricM()).toString()).toString();
			result = new java.lang.StringBuilder().append(result).append(metrics.MetricN() == 0f ? "" : new java.lang.StringBuilder().append(",Cost ColorCapacityUsage: ").append(metrics.MetricN()).toString()).toString();
			result = new java.lang.StringBuilder().append(result).append(metrics.MetricO() == 0f ? "" : new java.lang.StringBuilder().append(",Cost AfterEndAnchor: ").append(metrics.MetricO()).toString()).toString();
			result = new java.lang.StringBuilder().append(result).append(metrics.MetricN2() == 0f ? "" : new java.lang.StringBuilder().append(",Cost MissedServiceHours: ").append(metrics.MetricN2()).toString()).toString();
			return result;
		}


		/// <summary>
		/// Combine with add false: every carried field becomes first minus second, so NumViolations
		/// of 5 and 2 gives 3.
		/// </summary>
		public static IViolationMetrics Subtract(IViolationMetrics first, IViolationMetrics second)
		{
			return Combine(first, second, false);
		}


		/// <summary>
		/// Adds the 28 cost getters in the order Describe prints them; counts and Rating are left
		/// out. Only getters are read, so any IViolationMetrics implementation can be passed.
		/// </summary>
		public static double TotalCost(IViolationMetrics metrics)
		{
			return metrics.MetricU() + metrics.MetricP() + metrics.MetricZ() + metrics.MetricS() + metrics.MetricQ2() + metrics.MetricT() + metrics.MetricR() + metrics.MetricQ() + metrics.MetricV() + metrics.MetricW() + metrics.MetricX() + metrics.MetricY() + metrics.MetricA() + metrics.MetricB() + metrics.MetricC() + metrics.MetricE() + metrics.MetricD() + metrics.MetricF() + metrics.MetricG() + metrics.MetricH() + metrics.MetricI() + metrics.MetricJ() + metrics.MetricK() + metrics.MetricL() + metrics.MetricM() + metrics.MetricN() + metrics.MetricO() + metrics.MetricN2();
		}


		/// <summary>
		/// Every field starts at zero, which makes a new instance the neutral starting value that
		/// Sum and Difference fold from.
		/// </summary>
		public ViolationMetrics()
		{
			this.numViolations = 0;
			this.maxTimeViolations = 0;
			this.maxDistanceViolations = 0;
			this.typeViolations = 0;
			this.timeWindowViolations = 0;
			this.earlyViolations = 0;
			this.lateViolations = 0;
			this.complianceViolations = 0;
			this.capacityViolations = 0;
			this.releaseViolations = 0;
			this.sequence = 0;
			this.conflictCount = 0;
			this.availabilityViolations = 0;
			this.unassignedCount = 0;
			this.lateHours = 0;
			this.earlyHours = 0;
			this.rating = 0f;
			this.costEarly = 0f;
			this.costLate = 0f;
			this.costCapacity = 0f;
			this.costCapacityOverload = 0f;
			this.costRelease = 0f;
			this.costDistance = 0f;
			this.costMaxRouteDistance = 0f;
			this.costMaxRouteTime = 0f;
			this.costNodeType = 0f;
			this.costPreferredResource = 0f;
			this.costRouteTime = 0f;
			this.costResourceFixed = 0f;
			this.costCompactInTime = 0f;
			this.costCompactInSpace = 0f;
			this.costIMove = 0f;
			this.costStayOut = 0f;
			this.costNodeFixed = 0f;
			this.costMisc = 0f;
			this.costResourceOutOfWork = 0f;
			this.costStayOvertime = 0f;
			this.costInjectedRestriction = 0f;
			this.costUnPreferred = 0f;
			this.costBanned = 0f;
			this.costMandatory = 0f;
			this.costColorCapacityUsage = 0f;
			this.costAfterEndAnchor = 0f;
			this.costMissedServiceHours = 0f;
			this.costPatternDistance = 0f;
		}


		/// <summary>
		/// A setter despite lacking a Set prefix; the value is read back through MetricA.
		/// CostBanned and CostMandatory below follow the same pattern with MetricC and MetricB.
		/// </summary>
		public virtual void CostUnPreferred(double value)
		{
			this.costUnPreferred = value;
		}


		public virtual void CostBanned(double value)
		{
			this.costBanned = value;
		}


		public virtual void CostMandatory(double value)
		{
			this.costMandatory = value;
		}


		/// <summary>
		/// Returns the unassigned count, which Describe prints as UNA and IsFlagged requires to be
		/// zero.
		/// </summary>
		public virtual int CountR()
		{
			return this.unassignedCount;
		}


		/// <summary>
		/// Parameters come in the reverse order of Describe's, and ignoreZero is fixed to false, so
		/// with a negative threshold zero counts are printed.
		/// </summary>
		private static string DescribeWithThreshold(double threshold, IViolationMetrics metrics)
		{
			return Describe(metrics, (double)threshold, false);
		}


		public virtual void SetMaxTimeViolations(int value)
		{
			this.maxTimeViolations = value;
		}


		/// <summary>
		/// Uses strictly greater than: with threshold 2, a value of 2 is rejected and 3 accepted.
		/// ignoreZero rejects zero before the comparison. That only changes the outcome for
		/// negative thresholds: with threshold -1, a value of 0 passes unless ignoreZero is set.
		/// </summary>
		private static bool ExceedsThreshold(int value, double threshold, bool ignoreZero)
		{
			int ignore = (ignoreZero ? 1 : 0);
			if (ignore != 0 && value == 0)
			{
				return false;
			}
			if ((double)value > threshold)
			{
				return true;
			}
			return false;
		}


		/// <summary>
		/// Combine with add true; the result is a new ViolationMetrics even when the inputs are
		/// other implementations.
		/// </summary>
		public static IViolationMetrics Add(IViolationMetrics first, IViolationMetrics second)
		{
			return Combine(first, second, true);
		}


		/// <summary>
		/// sign is +1 for add and -1 otherwise and multiplies every field read from second, so
		/// costLate values of 10.5 and 4.0 give 14.5 or 6.5. Only the fields set below are carried.
		/// Rating, sequence, conflict count and availability count stay at zero in the result, so
		/// CCC and CAA read zero after Add or Subtract.
		/// </summary>
		public static IViolationMetrics Combine(IViolationMetrics first, IViolationMetrics second, bool add)
		{
			int addFlag = (add ? 1 : 0);
			int sign = 1;
			if (addFlag == 0)
			{
				sign = -1;
			}
			ViolationMetrics result = (new ViolationMetrics());
			result.SetNumViolations(first.NumViolations() + sign * second.NumViolations());
			result.SetTimeWindowViolations(first.CountE() + sign * second.CountE());
			result.SetEarlyViolations(first.CountF() + sign * second.CountF());
			result.SetEarlyHours(first.CountP() + sign * second.CountP());
			result.SetLateViolations(first.CountG() + sign * second.CountG());
			result.SetUnassignedCount(first.CountR() + sign * second.CountR());
			result.SetLateHours(first.CountO() + sign * second.CountO());
			result.SetTypeViolations(first.CountH() + sign * second.CountH());
			result.SetCapacityViolations(first.CountD() + sign * second.CountD());
			result.SetMaxDistanceViolations(first.CountC() + sign * second.CountC());
			result.SetMaxTimeViolations(first.CountB() + sign * second.CountB());
			result.SetReleaseViolations(first.CountI() + sign * second.CountI());
			result.SetComplianceViolations(first.CountM() + sign * second.CountM());
			result.SetCostDistance(first.MetricU() + sign * second.MetricU());
			result.SetCostPatternDistance(first.MetricP() + sign * second.MetricP());
			result.SetCostRouteTime(first.MetricZ() + sign * second.MetricZ());
			result.SetCostCapacity(first.MetricS() + sign * second.MetricS());
			result.SetCostCapacityOverload(first.MetricQ2() + sign * second.MetricQ2());
			result.SetCostRelease(first.MetricT() + sign * second.MetricT());
			result.SetCostLate(first.MetricR() + sign * second.MetricR());
			result.SetCostEarly(first.MetricQ() + sign * second.MetricQ());
			result.SetCostMaxRouteDistance(first.MetricV() + sign * second.MetricV());
			result.SetCostMaxRouteTime(first.MetricW() + sign * second.MetricW());
			result.SetCostNodeType(first.MetricX() + sign * second.MetricX());
			result.SetCostPreferredResource(first.MetricY() + sign * second.MetricY());
			// These three use the setters without a Set prefix: MetricA feeds the unpreferred
			// cost, MetricB the mandatory cost and MetricC the banned cost.
			result.CostUnPreferred(first.MetricA() + sign * second.MetricA());
			result.CostMandatory(first.MetricB() + sign * second.MetricB());
			result.CostBanned(first.MetricC() + sign * second.MetricC());
			result.SetCostResourceFixed(first.MetricE() + sign * second.MetricE());
			result.SetCostCompactInTime(first.MetricD() + sign * second.MetricD());
			result.SetCostCompactInSpace(first.MetricF() + sign * second.MetricF());
			result.SetCostIMove(first.MetricG() + sign * second.MetricG());
			result.SetCostStayOut(first.MetricH() + sign * second.MetricH());
			result.SetCostNodeFixed(first.MetricI() + sign * second.MetricI());
			result.SetCostResourceOutOfWork(first.MetricJ() + sign * second.MetricJ());
			result.SetCostStayOvertime(first.MetricK() + sign * second.MetricK());
			result.SetCostInjectedRestriction(first.MetricL() + sign * second.MetricL());
			result.SetCostMisc(first.MetricM() + sign * second.MetricM());
			result.SetCostColorCapacityUsage(first.MetricN() + sign * second.MetricN());
			result.SetCostAfterEndAnchor(first.MetricO() + sign * second.MetricO());
			result.SetCostMissedServiceHours(first.MetricN2() + sign * second.MetricN2());
			return result;
		}


		public virtual void SetCostEarly(double value)
		{
			this.costEarly = value;
		}


		public virtual void SetMaxDistanceViolations(int value)
		{
			this.maxDistanceViolations = value;
		}


		public virtual void SetCostLate(double value)
		{
			this.costLate = value;
		}


		public virtual void SetTypeViolations(int value)
		{
			this.typeViolations = value;
		}


		public virtual void SetCostCapacity(double value)
		{
			this.costCapacity = value;
		}


		public virtual void SetTimeWindowViolations(int value)
		{
			this.timeWindowViolations = value;
		}


		public virtual void SetCostCapacityOverload(double value)
		{
			this.costCapacityOverload = value;
		}


		public virtual void SetCapacityViolations(int value)
		{
			this.capacityViolations = value;
		}


		public virtual void SetCostRelease(double value)
		{
			this.costRelease = value;
		}


		public virtual void SetNumViolations(int value)
		{
			this.numViolations = value;
		}


		public virtual void SetCostPatternDistance(double value)
		{
			this.costPatternDistance = value;
		}


		public virtual void SetEarlyViolations(int value)
		{
			this.earlyViolations = value;
		}


		public virtual void SetCostDistance(double value)
		{
			this.costDistance = value;
		}


		public virtual void SetLateViolations(int value)
		{
			this.lateViolations = value;
		}


		public virtual void SetCostMaxRouteDistance(double value)
		{
			this.costMaxRouteDistance = value;
		}


		public virtual void SetReleaseViolations(int value)
		{
			this.releaseViolations = value;
		}


		public virtual void SetCostMaxRouteTime(double value)
		{
			this.costMaxRouteTime = value;
		}


		public virtual void SetCostNodeType(double value)
		{
			this.costNodeType = value;
		}


		public virtual void SetUnassignedCount(int value)
		{
			this.unassignedCount = value;
		}


		public virtual void SetCostPreferredResource(double value)
		{
			this.costPreferredResource = value;
		}


		public virtual void SetLateHours(int value)
		{
			this.lateHours = value;
		}


		public virtual void SetCostRouteTime(double value)
		{
			this.costRouteTime = value;
		}


		public virtual void SetEarlyHours(int value)
		{
			this.earlyHours = value;
		}


		public virtual void SetCostResourceFixed(double value)
		{
			this.costResourceFixed = value;
		}


		public virtual void SetCostColorCapacityUsage(double value)
		{
			this.costColorCapacityUsage = value;
		}


		public virtual void SetCostAfterEndAnchor(double value)
		{
			this.costAfterEndAnchor = value;
		}


		public virtual void SetComplianceViolations(int value)
		{
			this.complianceViolations = value;
		}


		public virtual void SetCostMissedServiceHours(double value)
		{
			this.costMissedServiceHours = value;
		}


		public virtual void SetCostCompactInTime(double value)
		{
			this.costCompactInTime = value;
		}


		public virtual void SetCostCompactInSpace(double value)
		{
			this.costCompactInSpace = value;
		}


		public virtual void SetCostIMove(double value)
		{
			this.costIMove = value;
		}


		public virtual void SetCostStayOut(double value)
		{
			this.costStayOut = value;
		}


		public virtual void SetCostNodeFixed(double value)
		{
			this.costNodeFixed = value;
		}


		public virtual void SetCostMisc(double value)
		{
			this.costMisc = value;
		}


		public virtual void SetCostResourceOutOfWork(double value)
		{
			this.costResourceOutOfWork = value;
		}


		public virtual void SetCostStayOvertime(double value)
		{
			this.costStayOvertime = value;
		}


		public virtual void SetCostInjectedRestriction(double value)
		{
			this.costInjectedRestriction = value;
		}


		/// <summary>
		/// Returns the max-time count, printed by Describe as MTV.
		/// </summary>
		public virtual int CountB()
		{
			return this.maxTimeViolations;
		}


		public virtual int CountC()
		{
			return this.maxDistanceViolations;
		}


		public virtual int CountH()
		{
			return this.typeViolations;
		}


		/// <summary>
		/// Returns the time-window count, printed by Describe as TWV.
		/// </summary>
		public virtual int CountE()
		{
			return this.timeWindowViolations;
		}


		public virtual int CountD()
		{
			return this.capacityViolations;
		}


		public virtual int NumViolations()
		{
			return this.numViolations;
		}


		public virtual int CountF()
		{
			return this.earlyViolations;
		}


		public virtual int CountG()
		{
			return this.lateViolations;
		}


		public virtual int CountI()
		{
			return this.releaseViolations;
		}


		/// <summary>
		/// A setter without a Set prefix; the value is read back through CountJ.
		/// </summary>
		public virtual void Sequence(int value)
		{
			this.sequence = value;
		}


		public virtual int CountJ()
		{
			return this.sequence;
		}


		/// <summary>
		/// Returns late hours in stored units; Describe divides by 3600d only for display.
		/// </summary>
		public virtual int CountO()
		{
			return this.lateHours;
		}


		public virtual int CountP()
		{
			return this.earlyHours;
		}


		public virtual void SetRating(double value)
		{
			this.rating = value;
		}


		public virtual double Rating()
		{
			return this.rating;
		}


		public virtual double MetricQ()
		{
			return this.costEarly;
		}


		public virtual double MetricR()
		{
			return this.costLate;
		}


		public virtual double MetricS()
		{
			return this.costCapacity;
		}


		public virtual double MetricQ2()
		{
			return this.costCapacityOverload;
		}


		public virtual double MetricT()
		{
			return this.costRelease;
		}


		public virtual double MetricP()
		{
			return this.costPatternDistance;
		}


		public virtual double MetricU()
		{
			return this.costDistance;
		}


		public virtual double MetricV()
		{
			return this.costMaxRouteDistance;
		}


		public virtual double MetricW()
		{
			return this.costMaxRouteTime;
		}


		public virtual double MetricX()
		{
			return this.costNodeType;
		}


		public virtual double MetricY()
		{
			return this.costPreferredResource;
		}


		public virtual double MetricZ()
		{
			return this.costRouteTime;
		}


		public virtual double MetricE()
		{
			return this.costResourceFixed;
		}


		public virtual void SetConflictCount(int value)
		{
			this.conflictCount = value;
		}


		/// <summary>
		/// Returns the value stored by SetConflictCount, printed by Describe as CCC.
		/// </summary>
		public virtual int CountK()
		{
			return this.conflictCount;
		}


		public virtual double MetricN()
		{
			return this.costColorCapacityUsage;
		}


		public virtual void SetAvailabilityViolations(int value)
		{
			this.availabilityViolations = value;
		}


		public virtual int CountL()
		{
			return this.availabilityViolations;
		}


		public virtual double MetricO()
		{
			return this.costAfterEndAnchor;
		}


		public virtual int CountM()
		{
			return this.complianceViolations;
		}


		public virtual double MetricN2()
		{
			return this.costMissedServiceHours;
		}


		/// <summary>
		/// Describes with threshold 0 and ignoreZero false, so only positive counts appear.
		/// Negative counts, as Difference can produce, are hidden while negative costs still show.
		/// </summary>
		public override string toString()
		{
			return Describe((IViolationMetrics)this, (double)0f, false);
		}


		/// <summary>
		/// Maps each element to its Describe text with the given threshold and ignoreZero false,
		/// collecting the strings in list order; an empty list gives an empty list.
		/// </summary>
		public static List Summarize(List list, double threshold)
		{
			return (List)((Collection)list).stream().map(new SummaryMapper((double)threshold)).collect(Collectors.toList());
		}


		public virtual double MetricD()
		{
			return this.costCompactInTime;
		}


		public virtual double MetricF()
		{
			return this.costCompactInSpace;
		}


		public virtual double MetricG()
		{
			return this.costIMove;
		}


		public virtual double MetricH()
		{
			return this.costStayOut;
		}


		public virtual double MetricI()
		{
			return this.costNodeFixed;
		}


		public virtual double MetricM()
		{
			return this.costMisc;
		}


		public virtual double MetricJ()
		{
			return this.costResourceOutOfWork;
		}


		public virtual double MetricK()
		{
			return this.costStayOvertime;
		}


		public virtual double MetricL()
		{
			return this.costInjectedRestriction;
		}


		public virtual double MetricA()
		{
			return this.costUnPreferred;
		}


		public virtual double MetricC()
		{
			return this.costBanned;
		}


		public virtual double MetricB()
		{
			return this.costMandatory;
		}


		/// <summary>
		/// True when the summed cost is exactly zero and nothing is unassigned. Counts such as
		/// NumViolations are not checked, and costs of 3 and -3 cancel to zero and also qualify.
		/// </summary>
		public virtual bool IsFlagged()
		{
			if (TotalCost((IViolationMetrics)this) == 0f && this.CountR() == 0)
			{
				return true;
			}
			return false;
		}


		/// <summary>
		/// Subtracts every element from a zeroed start, so the result is Sum negated over the
		/// carried fields: NumViolations of 2 and 3 give -5. The first element is subtracted like
		/// the rest rather than used as the starting value.
		/// </summary>
		public static IViolationMetrics Difference(List list)
		{
			IViolationMetrics total = (new ViolationMetrics());
			Iterator it = list.iterator();
			while (it.hasNext())
			{
				IViolationMetrics item = ((IViolationMetrics)it.next());
				total = Subtract(total, item);
			}
			return total;
		}


		/// <summary>
		/// Stream mapping function for Summarize; it holds the threshold so every call to apply
		/// uses the same cutoff.
		/// </summary>
		private sealed class SummaryMapper : Function
		{


			/// <summary>
			/// Fixed when the mapper is built, so one Summarize call applies a single cutoff to
			/// every element.
			/// </summary>
			private readonly double threshold;


			internal SummaryMapper(double threshold) : base()
			{
				this.threshold = threshold;
			}


			/// <summary>
			/// Elements that are not IViolationMetrics fail the cast, and the exception ends the
			/// stream.
			/// </summary>
			public object apply(object metrics)
			{
				return ViolationMetrics.DescribeWithThreshold((double)this.threshold, (IViolationMetrics)metrics);
			}

			/// <summary>
			/// compose and andThen delegate to the standard Function default behaviour, so the
			/// mapper can be chained with other functions.
			/// </summary>
			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose((Function)this, other);
			}

			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen((Function)this, other);
			}
		}
	}
}
