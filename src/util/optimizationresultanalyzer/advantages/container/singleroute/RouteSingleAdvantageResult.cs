/*
 * Holds an immutable comparison of one named KPI value and cost between a base route and a compare
 * route, together with an integer unit ident. Instances come from `of`, from `copyOf`, or from the
 * staged `Builder`, whose stage interfaces make callers set all eight attributes in a fixed order
 * before `build`. Each `with*` method returns either the same instance, when the value is
 * unchanged, or a new instance with that one field replaced. Equality and hashing cover all eight
 * fields, and doubles are compared by their bit patterns.
 */
namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.singleroute
{
	using java.lang;
	using CheckReturnValue = javax.annotation.CheckReturnValueAttribute;
	using Nullable = javax.annotation.Nullable;
	using ParametersAreNonnullByDefault = javax.annotation.ParametersAreNonnullByDefaultAttribute;
	using ILogicEntityRoute = com.draravan.jopt.member.bucket.route.ILogicEntityRoute;
	using EditorBrowsable = System.ComponentModel.EditorBrowsableAttribute;
	using EditorBrowsableState = System.ComponentModel.EditorBrowsableState;
	using Objects = java.util.Objects;
	using ArrayList = java.util.ArrayList;
	using Doubles = com.google.common.primitives.Doubles;
	/// <summary>
	/// Value type built on `AbstractRouteSingleAdvantageResult`; every field is assigned only in a
	/// constructor, so instances never change after creation.
	/// </summary>
	[ParametersAreNonnullByDefault]
	[CheckReturnValue]
	public sealed class RouteSingleAdvantageResult : AbstractRouteSingleAdvantageResult
	{
		/// <summary>
		/// The `name`, `baseRoute` and `compareRoute` fields are non-null when set through `of`,
		/// `Builder` or a `with*` method, because each of those paths checks them before the
		/// constructor runs.
		/// </summary>
		private string _name;
		private double _baseKpiValue;
		private double _compareKpiValue;
		private ILogicEntityRoute _baseRoute;
		private ILogicEntityRoute _compareRoute;
		private double _baseCost;
		private double _compareCost;
		private int _unitIdent;

		/// <summary>
		/// Empty on purpose: calling it from `Builder.build` touches the type, so the static
		/// constructor below has run by then.
		/// </summary>
		public static void InitializeStatics()
		{
		}

		public override double baseCost()
		{
			return _baseCost;
		}

		public override double baseKpiValue()
		{
			return _baseKpiValue;
		}

		public override double compareCost()
		{
			return _compareCost;
		}

		public override double compareKpiValue()
		{
			return _compareKpiValue;
		}

		public override string name()
		{
			return _name;
		}

		public override int unitIdent()
		{
			return _unitIdent;
		}

		/// <summary>
		/// Entry point for `Builder.build`; the marker only gives it a signature distinct from the
		/// private constructors.
		/// </summary>
		internal RouteSingleAdvantageResult(RouteSingleAdvantageResult original, string name, double baseKpiValue, double compareKpiValue, ILogicEntityRoute baseRoute, ILogicEntityRoute compareRoute, double baseCost, double compareCost, int unitIdent, ConstructorMarker marker)
			: this(original, name, baseKpiValue, compareKpiValue, baseRoute, compareRoute, baseCost, compareCost, unitIdent)
		{
		}

		/// <summary>
		/// Assigns the fields with no null checks, so callers must pass values they have already
		/// validated; the `with*` methods and `build` do this.
		/// </summary>
		private RouteSingleAdvantageResult(RouteSingleAdvantageResult original, string name, double baseKpiValue, double compareKpiValue, ILogicEntityRoute baseRoute, ILogicEntityRoute compareRoute, double baseCost, double compareCost, int unitIdent)
		{
			_name = name;
			_baseKpiValue = baseKpiValue;
			_compareKpiValue = compareKpiValue;
			_baseRoute = baseRoute;
			_compareRoute = compareRoute;
			_baseCost = baseCost;
			_compareCost = compareCost;
			_unitIdent = unitIdent;
		}

		/// <summary>
		/// Used by `of`; it rejects a null `name`, `baseRoute` or `compareRoute` with the given
		/// parameter name, but accepts any double, including NaN.
		/// </summary>
		private RouteSingleAdvantageResult(string name, double baseKpiValue, double compareKpiValue, ILogicEntityRoute baseRoute, ILogicEntityRoute compareRoute, double baseCost, double compareCost, int unitIdent)
		{
			_name = (string)Objects.requireNonNull(name, "name");
			_baseKpiValue = baseKpiValue;
			_compareKpiValue = compareKpiValue;
			_baseRoute = (ILogicEntityRoute)Objects.requireNonNull(baseRoute, "baseRoute");
			_compareRoute = (ILogicEntityRoute)Objects.requireNonNull(compareRoute, "compareRoute");
			_baseCost = baseCost;
			_compareCost = compareCost;
			_unitIdent = unitIdent;
		}

		/// <summary>
		/// Returns the builder typed as its first stage, so fluent calls must start with `name`.
		/// </summary>
		public static NameBuildStage builder()
		{
			return new Builder((ConstructorMarker)null);
		}

		/// <summary>
		/// Compares doubles through `doubleToLongBits`, so two NaN values count as equal while 0.0
		/// and -0.0 do not; routes are compared with their own `equals`.
		/// </summary>
		private bool equalTo(int synthetic, RouteSingleAdvantageResult b)
		{
			return String.instancehelper_equals(_name, b._name)
				&& Double.doubleToLongBits(_baseKpiValue) == Double.doubleToLongBits(b._baseKpiValue)
				&& Double.doubleToLongBits(_compareKpiValue) == Double.doubleToLongBits(b._compareKpiValue)
				&& Object.instancehelper_equals(_baseRoute, b._baseRoute)
				&& Object.instancehelper_equals(_compareRoute, b._compareRoute)
				&& Double.doubleToLongBits(_baseCost) == Double.doubleToLongBits(b._baseCost)
				&& Double.doubleToLongBits(_compareCost) == Double.doubleToLongBits(b._compareCost)
				&& _unitIdent == b._unitIdent;
		}

		public override ILogicEntityRoute baseRoute()
		{
			return _baseRoute;
		}

		public override ILogicEntityRoute compareRoute()
		{
			return _compareRoute;
		}

		/// <summary>
		/// The null check runs before the comparison, so a null name always throws, even though the
		/// current name is never null.
		/// </summary>
		public RouteSingleAdvantageResult withName(string str)
		{
			string a = (string)Objects.requireNonNull(str, "name");
			if (String.instancehelper_equals(_name, a))
			{
				return this;
			}
			return new RouteSingleAdvantageResult(this, a, _baseKpiValue, _compareKpiValue, _baseRoute, _compareRoute, _baseCost, _compareCost, _unitIdent);
		}

		/// <summary>
		/// The same-value shortcut compares bit patterns: with 0.0 stored, passing -0.0 still makes
		/// a new instance, and passing NaN when NaN is stored returns `this`.
		/// </summary>
		public RouteSingleAdvantageResult withBaseKpiValue(double d)
		{
			if (Double.doubleToLongBits(_baseKpiValue) == Double.doubleToLongBits(d))
			{
				return this;
			}
			return new RouteSingleAdvantageResult(this, _name, d, _compareKpiValue, _baseRoute, _compareRoute, _baseCost, _compareCost, _unitIdent);
		}

		public RouteSingleAdvantageResult withCompareKpiValue(double d)
		{
			if (Double.doubleToLongBits(_compareKpiValue) == Double.doubleToLongBits(d))
			{
				return this;
			}
			return new RouteSingleAdvantageResult(this, _name, _baseKpiValue, d, _baseRoute, _compareRoute, _baseCost, _compareCost, _unitIdent);
		}

		/// <summary>
		/// Reference equality comes first, so passing the current route returns `this` without a
		/// copy; since the stored route is non-null, a null argument always reaches
		/// `requireNonNull` and throws.
		/// </summary>
		public RouteSingleAdvantageResult withBaseRoute(ILogicEntityRoute iler)
		{
			if (object.ReferenceEquals(_baseRoute, iler))
			{
				return this;
			}
			ILogicEntityRoute a = (ILogicEntityRoute)Objects.requireNonNull(iler, "baseRoute");
			return new RouteSingleAdvantageResult(this, _name, _baseKpiValue, _compareKpiValue, a, _compareRoute, _baseCost, _compareCost, _unitIdent);
		}

		public RouteSingleAdvantageResult withCompareRoute(ILogicEntityRoute iler)
		{
			if (object.ReferenceEquals(_compareRoute, iler))
			{
				return this;
			}
			ILogicEntityRoute a = (ILogicEntityRoute)Objects.requireNonNull(iler, "compareRoute");
			return new RouteSingleAdvantageResult(this, _name, _baseKpiValue, _compareKpiValue, _baseRoute, a, _baseCost, _compareCost, _unitIdent);
		}

		public RouteSingleAdvantageResult withBaseCost(double d)
		{
			if (Double.doubleToLongBits(_baseCost) == Double.doubleToLongBits(d))
			{
				return this;
			}
			return new RouteSingleAdvantageResult(this, _name, _baseKpiValue, _compareKpiValue, _baseRoute, _compareRoute, d, _compareCost, _unitIdent);
		}

		public RouteSingleAdvantageResult withCompareCost(double d)
		{
			if (Double.doubleToLongBits(_compareCost) == Double.doubleToLongBits(d))
			{
				return this;
			}
			return new RouteSingleAdvantageResult(this, _name, _baseKpiValue, _compareKpiValue, _baseRoute, _compareRoute, _baseCost, d, _unitIdent);
		}

		/// <summary>
		/// An int needs no bit comparison; an equal value returns the same instance.
		/// </summary>
		public RouteSingleAdvantageResult withUnitIdent(int i)
		{
			if (_unitIdent == i)
			{
				return this;
			}
			return new RouteSingleAdvantageResult(this, _name, _baseKpiValue, _compareKpiValue, _baseRoute, _compareRoute, _baseCost, _compareCost, i);
		}

		/// <summary>
		/// Matches only exact instances of this sealed class, so an instance of a different
		/// `AbstractRouteSingleAdvantageResult` subtype is never equal, even with the same values.
		/// </summary>
		public override bool equals([Nullable] object obj)
		{
			if (object.ReferenceEquals(this, obj))
			{
				return true;
			}
			return obj is RouteSingleAdvantageResult && equalTo(0, (RouteSingleAdvantageResult)obj);
		}

		/// <summary>
		/// Applies `a = a * 33 + h` for each field, starting from 5381; e.g. if the name hash were
		/// 0, the first step gives 5381 + 172192 + 0 = 177573. Overflow wraps in C#'s default
		/// unchecked context, and equal objects give equal hashes because the fields match those in
		/// `equalTo`.
		/// </summary>
		public override int hashCode()
		{
			int a = 5381;
			a += (a << 5) + String.instancehelper_hashCode(_name);
			a += (a << 5) + Doubles.hashCode(_baseKpiValue);
			a += (a << 5) + Doubles.hashCode(_compareKpiValue);
			a += (a << 5) + Object.instancehelper_hashCode(_baseRoute);
			a += (a << 5) + Object.instancehelper_hashCode(_compareRoute);
			a += (a << 5) + Doubles.hashCode(_baseCost);
			a += (a << 5) + Doubles.hashCode(_compareCost);
			a += (a << 5) + _unitIdent;
			return a;
		}

		/// <summary>
		/// Arguments are positional, in the order name, base KPI, compare KPI, base route, compare
		/// route, base cost, compare cost, unit ident.
		/// </summary>
		public static RouteSingleAdvantageResult of(string str, double d1, double d2, ILogicEntityRoute iler1, ILogicEntityRoute iler2, double d3, double d4, int i)
		{
			return new RouteSingleAdvantageResult(str, d1, d2, iler1, iler2, d3, d4, i);
		}

		/// <summary>
		/// Returns an existing `RouteSingleAdvantageResult` unchanged, since it is immutable; other
		/// subtypes are copied through the builder, which throws if the source's name or routes are
		/// null.
		/// </summary>
		public static RouteSingleAdvantageResult copyOf(AbstractRouteSingleAdvantageResult arsar)
		{
			if (arsar is RouteSingleAdvantageResult)
			{
				return (RouteSingleAdvantageResult)arsar;
			}
			// The cast to `Builder` lets the chain use the setters that return `Builder`, not the
			// stage interfaces.
			return ((Builder)builder()).name(arsar.name()).baseKpiValue(arsar.baseKpiValue()).compareKpiValue(arsar.compareKpiValue()).baseRoute(arsar.baseRoute()).compareRoute(arsar.compareRoute()).baseCost(arsar.baseCost()).compareCost(arsar.compareCost()).unitIdent(arsar.unitIdent()).build();
		}

		/// <summary>
		/// Runs once, before the first instance or static member is used, so the base type's
		/// initialization always comes first.
		/// </summary>
		static RouteSingleAdvantageResult()
		{
			AbstractRouteSingleAdvantageResult.EnsureInitialized();
		}

		/// <summary>
		/// Serves only as a parameter type that tells constructor overloads apart; callers pass
		/// null.
		/// </summary>
		internal class ConstructorMarker : Object
		{
			internal ConstructorMarker()
			{
			}
		}

		/// <summary>
		/// The stage interfaces form a chain: name, baseKpiValue, compareKpiValue, baseRoute,
		/// compareRoute, baseCost, compareCost, unitIdent, then `BuildFinal.build`. Each setter
		/// returns the next stage.
		/// </summary>
		public interface BaseCostBuildStage
		{
			CompareCostBuildStage baseCost(double d);
		}

		public interface BaseKpiValueBuildStage
		{
			CompareKpiValueBuildStage baseKpiValue(double d);
		}

		public interface BaseRouteBuildStage
		{
			CompareRouteBuildStage baseRoute(ILogicEntityRoute iler);
		}

		public interface BuildFinal
		{
			RouteSingleAdvantageResult build();
		}

		public interface CompareCostBuildStage
		{
			UnitIdentBuildStage compareCost(double d);
		}

		public interface CompareKpiValueBuildStage
		{
			BaseRouteBuildStage compareKpiValue(double d);
		}

		public interface CompareRouteBuildStage
		{
			BaseCostBuildStage compareRoute(ILogicEntityRoute iler);
		}

		public interface NameBuildStage
		{
			BaseKpiValueBuildStage name(string str);
		}

		public interface UnitIdentBuildStage
		{
			BuildFinal unitIdent(int i);
		}

		/// <summary>
		/// A single mutable object that implements every stage; it is not meant to be reused after
		/// `build` or shared between threads without locking.
		/// </summary>
		public sealed class Builder : Object, BaseCostBuildStage, BaseKpiValueBuildStage, BaseRouteBuildStage, BuildFinal, CompareCostBuildStage, CompareKpiValueBuildStage, CompareRouteBuildStage, NameBuildStage, UnitIdentBuildStage
		{
			/// <summary>
			/// One bit per attribute: a set bit means the attribute is still missing, and a setter
			/// clears its bit.
			/// </summary>
			private const long INIT_BIT_NAME = 1L;
			private const long INIT_BIT_BASE_KPI_VALUE = 2L;
			private const long INIT_BIT_COMPARE_KPI_VALUE = 4L;
			private const long INIT_BIT_BASE_ROUTE = 8L;
			private const long INIT_BIT_COMPARE_ROUTE = 16L;
			private const long INIT_BIT_BASE_COST = 32L;
			private const long INIT_BIT_COMPARE_COST = 64L;
			private const long INIT_BIT_UNIT_IDENT = 128L;
			/// <summary>
			/// Starts at 255, all eight bits set; e.g. after `name` and `baseKpiValue` it is 255
			/// &amp; ~1 &amp; ~2 = 252, and `build` needs 0.
			/// </summary>
			private long initBits;
			[Nullable]
			private string _name;
			private double _baseKpiValue;
			private double _compareKpiValue;
			[Nullable]
			private ILogicEntityRoute _baseRoute;
			[Nullable]
			private ILogicEntityRoute _compareRoute;
			private double _baseCost;
			private double _compareCost;
			private int _unitIdent;

			private Builder()
			{
				initBits = 255L;
			}

			public Builder baseCost(double d)
			{
				checkNotIsSet(baseCostIsSet(), "baseCost");
				_baseCost = d;
				// -33 is ~32, so the AND clears only the base-cost bit.
				initBits &= -33L;
				return this;
			}

			private bool baseCostIsSet()
			{
				return (initBits & 32L) == 0L;
			}

			public Builder baseKpiValue(double d)
			{
				checkNotIsSet(baseKpiValueIsSet(), "baseKpiValue");
				_baseKpiValue = d;
				initBits &= -3L;
				return this;
			}

			private bool baseKpiValueIsSet()
			{
				return (initBits & 2L) == 0L;
			}

			public Builder baseRoute(ILogicEntityRoute iler)
			{
				checkNotIsSet(baseRouteIsSet(), "baseRoute");
				_baseRoute = (ILogicEntityRoute)Objects.requireNonNull(iler, "baseRoute");
				initBits &= -9L;
				return this;
			}

			private bool baseRouteIsSet()
			{
				return (initBits & 8L) == 0L;
			}

			/// <summary>
			/// Makes the builder strict: calling any setter a second time throws
			/// `IllegalStateException` and does not overwrite the value.
			/// </summary>
			private static void checkNotIsSet(bool a, string b)
			{
				if (a)
				{
					string str = String.instancehelper_concat("Builder of RouteSingleAdvantageResult is strict, attribute is already set: ", b);
					throw new IllegalStateException(str);
				}
			}

			/// <summary>
			/// Any bit still set means at least one attribute is missing; the exception message
			/// names each one.
			/// </summary>
			private void checkRequiredAttributes()
			{
				if (initBits != 0L)
				{
					string str = formatRequiredAttributesMessage();
					throw new IllegalStateException(str);
				}
			}

			public Builder compareCost(double d)
			{
				checkNotIsSet(compareCostIsSet(), "compareCost");
				_compareCost = d;
				initBits &= -65L;
				return this;
			}

			private bool compareCostIsSet()
			{
				return (initBits & 64L) == 0L;
			}

			public Builder compareKpiValue(double d)
			{
				checkNotIsSet(compareKpiValueIsSet(), "compareKpiValue");
				_compareKpiValue = d;
				initBits &= -5L;
				return this;
			}

			private bool compareKpiValueIsSet()
			{
				return (initBits & 4L) == 0L;
			}

			public Builder compareRoute(ILogicEntityRoute iler)
			{
				checkNotIsSet(compareRouteIsSet(), "compareRoute");
				_compareRoute = (ILogicEntityRoute)Objects.requireNonNull(iler, "compareRoute");
				initBits &= -17L;
				return this;
			}

			private bool compareRouteIsSet()
			{
				return (initBits & 16L) == 0L;
			}

			/// <summary>
			/// Lists the missing attributes in declaration order, not in the order they are used in
			/// the chain.
			/// </summary>
			private string formatRequiredAttributesMessage()
			{
				ArrayList arrayList = new ArrayList();
				if (!nameIsSet())
				{
					arrayList.add("name");
				}
				if (!baseKpiValueIsSet())
				{
					arrayList.add("baseKpiValue");
				}
				if (!compareKpiValueIsSet())
				{
					arrayList.add("compareKpiValue");
				}
				if (!baseRouteIsSet())
				{
					arrayList.add("baseRoute");
				}
				if (!compareRouteIsSet())
				{
					arrayList.add("compareRoute");
				}
				if (!baseCostIsSet())
				{
					arrayList.add("baseCost");
				}
				if (!compareCostIsSet())
				{
					arrayList.add("compareCost");
				}
				if (!unitIdentIsSet())
				{
					arrayList.add("unitIdent");
				}
				// Appends the list's string form, for example `[baseRoute, unitIdent]`.
				return new StringBuilder().append("Cannot build RouteSingleAdvantageResult, some of required attributes are not set ").append((object)arrayList).toString();
			}

			public Builder name(string str)
			{
				checkNotIsSet(nameIsSet(), "name");
				_name = (string)Objects.requireNonNull(str, "name");
				initBits &= -2L;
				return this;
			}

			private bool nameIsSet()
			{
				return (initBits & 1L) == 0L;
			}

			public Builder unitIdent(int i)
			{
				checkNotIsSet(unitIdentIsSet(), "unitIdent");
				_unitIdent = i;
				initBits &= -129L;
				return this;
			}

			private bool unitIdentIsSet()
			{
				return (initBits & 128L) == 0L;
			}

			/// <summary>
			/// Nulls were already rejected by the route and name setters, so the unchecked
			/// constructor is enough here.
			/// </summary>
			public RouteSingleAdvantageResult build()
			{
				checkRequiredAttributes();
				RouteSingleAdvantageResult.InitializeStatics();
				return new RouteSingleAdvantageResult((RouteSingleAdvantageResult)null, _name, _baseKpiValue, _compareKpiValue, _baseRoute, _compareRoute, _baseCost, _compareCost, _unitIdent, (ConstructorMarker)null);
			}

			/// <summary>
			/// The bridge methods convert each `Builder`-returning setter to its narrower stage
			/// type, and the explicit interface implementations below call them.
			/// </summary>
			[EditorBrowsable(EditorBrowsableState.Never)]
			public BaseKpiValueBuildStage BridgeName(string str)
			{
				return name(str);
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			public CompareKpiValueBuildStage BridgeBaseKpiValue(double d)
			{
				return baseKpiValue(d);
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			public BaseRouteBuildStage BridgeCompareKpiValue(double d)
			{
				return compareKpiValue(d);
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			public CompareRouteBuildStage BridgeBaseRoute(ILogicEntityRoute iler)
			{
				return baseRoute(iler);
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			public BaseCostBuildStage BridgeCompareRoute(ILogicEntityRoute iler)
			{
				return compareRoute(iler);
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			public CompareCostBuildStage BridgeBaseCost(double d)
			{
				return baseCost(d);
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			public UnitIdentBuildStage BridgeCompareCost(double d)
			{
				return compareCost(d);
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			public BuildFinal BridgeUnitIdent(int i)
			{
				return unitIdent(i);
			}

			/// <summary>
			/// Used by `builder()`; the parameterless constructor stays private.
			/// </summary>
			internal Builder(ConstructorMarker marker)
				: this()
			{
			}

			/// <summary>
			/// These explicit implementations are the methods reached when calling through a stage
			/// interface; each goes through its bridge to the strict setter, so the set-once and
			/// null checks apply there too.
			/// </summary>
			CompareCostBuildStage BaseCostBuildStage.baseCost(double d)
			{
				return BridgeBaseCost(d);
			}

			CompareKpiValueBuildStage BaseKpiValueBuildStage.baseKpiValue(double d)
			{
				return BridgeBaseKpiValue(d);
			}

			CompareRouteBuildStage BaseRouteBuildStage.baseRoute(ILogicEntityRoute iler)
			{
				return BridgeBaseRoute(iler);
			}

			UnitIdentBuildStage CompareCostBuildStage.compareCost(double d)
			{
				return BridgeCompareCost(d);
			}

			BaseRouteBuildStage CompareKpiValueBuildStage.compareKpiValue(double d)
			{
				return BridgeCompareKpiValue(d);
			}

			BaseCostBuildStage CompareRouteBuildStage.compareRoute(ILogicEntityRoute iler)
			{
				return BridgeCompareRoute(iler);
			}

			BaseKpiValueBuildStage NameBuildStage.name(string str)
			{
				return BridgeName(str);
			}

			BuildFinal UnitIdentBuildStage.unitIdent(int i)
			{
				return BridgeUnitIdent(i);
			}
		}
	}
}
