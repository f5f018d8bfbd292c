// Stand-in for tec.units.ri.unit.Units (JSR 363 reference implementation): the SI units the callers name, plus the labels the parser reads.
using System.Collections.Generic;

namespace tec.units.ri.unit
{
	public class Units : java.lang.Object
	{
		private static readonly AbstractUnit m = Base("m", 1, 0, 0, 1), s = Base("s", 0, 0, 1, 1);

		public static readonly javax.measure.Unit METRE = m;

		public static readonly javax.measure.Unit METRE_PER_SECOND = m.per(s);

		internal static readonly Dictionary<string, AbstractUnit> labelled = new Dictionary<string, AbstractUnit>
		{
			["m"] = m, ["s"] = s, ["min"] = Base("min", 0, 0, 1, 60), ["h"] = Base("h", 0, 0, 1, 3600), ["d"] = Base("d", 0, 0, 1, 86400),
			["g"] = new AbstractUnit("g", new[] { 0, 1, 0 }, 1, 1000),
		};

		private static AbstractUnit Base(string symbol, int l, int mass, int t, int seconds) => new AbstractUnit(symbol, new[] { l, mass, t }, seconds, 1);

		protected Units() { }
	}
}
