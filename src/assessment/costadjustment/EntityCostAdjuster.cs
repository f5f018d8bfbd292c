/*
 * Turns a raw measure into a cost according to its unit code. getAdjustedCost takes the
 * per-kilometer and per-hour rates from the route's current visiting resource, or uses 1 for both
 * when no route is given, and passes the value to a private helper for that unit. Only codes 1 to
 * 4 are converted; every other code, RAW_COST and the hour and kilometer codes included, returns
 * the value unchanged, and getUnit maps codes to label strings.
 */
namespace com.draravan.jopt.assessment.costadjustment
{
	using com.draravan.jopt.framework.body;
	using com.draravan.jopt.member.bucket.route;
	using IBasicResource = com.draravan.jopt.member.unit.resource.IBasicResource;
	using IResource = com.draravan.jopt.member.unit.resource.IResource;

    using System.Runtime.CompilerServices;
    using IKVM.Attributes;

    using jlStringBuilder = java.lang.StringBuilder;

    public class EntityCostAdjuster : CostAdjuster
	{
		public const int TIME_UNIT_MIN = 1;

		public const int DISTANCE_UNIT_METER = 2;

		public const int CAPACITY_UNLOADALL_VIO = 3;

		public const int NODETYPE = 4;

		public const int RAW_COST = 5;

		public const int TIME_UNIT_H = 6;

		public const int DISTANCE_UNIT_KM = 7;

		/// <summary>
		/// Codes 3 and 4 have no label of their own and fall through to "[unknown]".
		/// </summary>
		public static string getUnit(int i)
		{
			if (i == 1)
			{
				return "[min]";
			}
			if (i == 6)
			{
				return "[h]";
			}
			if (i == 2)
			{
				return "[m]";
			}
			if (i == 7)
			{
				return "[km]";
			}
			if (i == 5)
			{
				return "[raw]";
			}
			return "[unknown]";
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public EntityCostAdjuster()
		{
        }

		private double capacity2cost(ILogicEntityRoute route, double value, double rate)
		{
			return (double) value * (double) rate;
		}

		private double distance2cost(ILogicEntityRoute route, double value, double rate)
		{
			// Meters are turned into kilometers before the per-kilometer rate applies: 2500 m at
			// rate 0.8 gives 2.5 * 0.8 = 2.0.
			return (double) value / 1000f * (double) rate;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual double getAdjustedCost(ILogicEntityRoute iler, double d, int i)
		{
			// Both rates default to 1, so without a route the minute and meter codes simply
			// convert to hours and kilometers: 2500 m gives 2.5.
			double num = 1f;
			double num2 = 1f;
			if (iler != null)
			{
				num = (double) ((IBasicResource) iler.getCurrentVisitingResource()).getPerKilometerCost();
				num2 = (double) ((IBasicResource) iler.getCurrentVisitingResource()).getPerHourCost();
			}
			if (i == 1)
			{
				return time2cost(iler, (double) d, num2);
			}
			if (i == 2)
			{
				return distance2cost(iler, (double) d, num);
			}
			// The capacity and node-type codes are scaled by the per-kilometer rate as well, not
			// by the per-hour rate.
			if (i == 3)
			{
				return capacity2cost(iler, (double) d, num);
			}
			if (i == 4)
			{
				return nodeType2cost(iler, (double) d, num);
			}
			return (double) d;
		}

		private double nodeType2cost(ILogicEntityRoute route, double value, double rate)
		{
			return (double) value * (double) rate;
		}

		private double time2cost(ILogicEntityRoute route, double value, double rate)
		{
			// Minutes are turned into hours and multiplied by the per-hour rate: 90 min at 20 per
			// hour gives 1.5 * 20 = 30.
			return (double) value / 60f * (double) rate;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual double getAdjustedCost(double d, int i)
		{
			// A null route selects the default rates of 1.
			return getAdjustedCost((ILogicEntityRoute) null, (double) d, i);
		}
	}
}
