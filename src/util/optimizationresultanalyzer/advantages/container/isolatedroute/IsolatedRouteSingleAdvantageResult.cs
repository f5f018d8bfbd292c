/*
 * Immutable value holding a name, a base KPI value, a base route, a base cost and a unit ident.
 * Instances come from three places: of(), which null-checks name and baseRoute; copyOf(); or a
 * strict staged builder. The builder forces the order name, baseKpiValue, baseRoute, baseCost,
 * unitIdent, then build, and lets each attribute be set once. The with* methods return this when
 * the value is unchanged and a new instance otherwise. equals and hashCode cover all five fields,
 * with doubles compared by bit pattern.
 */
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.isolatedroute;
using com.google.common.primitives;
using ikvm.@internal;
using IKVM.Runtime;
using java.lang;
using java.util;
using javax.annotation;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using Modifiers = IKVM.Attributes.Modifiers;


namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.isolatedroute
{
	[SourceFile(null)]
	[ParametersAreNonnullByDefault]
	[CheckReturnValue]
	public sealed class IsolatedRouteSingleAdvantageResult : AbstractIsolatedRouteSingleAdvantageResult
	{
		/// <summary>
		/// These fields are assigned only in the constructors and never changed afterwards, which
		/// is what lets with* and copyOf share instances.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string _name;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private double _baseKpiValue_;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private ILogicEntityRoute _baseRoute;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private double _baseCost_;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int _unitIdent;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void CheckBuildPreconditions()
		{
		}
		
		public override double baseCost() => _baseCost_;
		
		/// <summary>
		/// Shared by the with* methods and by build through the token overload. It performs no null
		/// checks itself, so its callers validate name and baseRoute first. The original argument
		/// is not read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private IsolatedRouteSingleAdvantageResult(IsolatedRouteSingleAdvantageResult original, string name, double baseKpiValue, ILogicEntityRoute baseRoute, double baseCost, int unitIdent)
		{
			this._name = name;
			var baseKpiValue_ = baseKpiValue;
			
			this._baseKpiValue_ = baseKpiValue_;
			this._baseRoute = baseRoute;
			var baseCost_ = baseCost;
			
			this._baseCost_ = baseCost_;
			this._unitIdent = unitIdent;
		}

		public override double baseKpiValue() => _baseKpiValue_;

		public override string name() => _name;
		
		public override int unitIdent() => _unitIdent;
		
		/// <summary>
		/// Used by of(). A null name or baseRoute throws NullPointerException whose message is the
		/// attribute name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private IsolatedRouteSingleAdvantageResult(string name, double baseKpiValue, ILogicEntityRoute baseRoute, double baseCost, int unitIdent)
		{
			string text = (string)Objects.requireNonNull(name, "name");
			this._name = text;
			
			var baseKpiValue_ = baseKpiValue;
			this._baseKpiValue_ = baseKpiValue_;
			
			ILogicEntityRoute iLogicEntityRoute = (ILogicEntityRoute)Objects.requireNonNull(baseRoute, "baseRoute");
			this._baseRoute = iLogicEntityRoute;
			
			_baseCost_ = baseCost;
			_unitIdent = unitIdent;
		}
		
		/// <summary>
		/// Returns the builder typed as its first stage, so name must be the first call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IsolatedRouteSingleAdvantageResult.NameBuildStage builder() => new IsolatedRouteSingleAdvantageResult.Builder(null);
		
		/// <summary>
		/// Doubles are compared through doubleToLongBits, so NaN equals NaN while 0.0 and -0.0
		/// differ. This matches Doubles.hashCode, which keeps equal objects with equal hashes. The
		/// int parameter is not read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool equalTo(int _ignored_, IsolatedRouteSingleAdvantageResult another)
		{
			return name().Equals(another.name()) && 
				Double.doubleToLongBits(baseKpiValue()) == Double.doubleToLongBits(another.baseKpiValue()) && 
				baseRoute().Equals(another.baseRoute()) && 
				Double.doubleToLongBits(baseCost()) == Double.doubleToLongBits(another.baseCost()) && 
				unitIdent() == another.unitIdent();
		}
		
		public override ILogicEntityRoute baseRoute() => _baseRoute;
		
		/// <summary>
		/// A null name throws before the comparison. A name equal by value returns this without
		/// allocating.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IsolatedRouteSingleAdvantageResult withName(string name)
		{
			var requireNonNull = (string)Objects.requireNonNull(name, "name");
			
			if (_name.Equals(requireNonNull))
			{
				return this;
			}
			return new IsolatedRouteSingleAdvantageResult(this, requireNonNull, _baseKpiValue_, _baseRoute, _baseCost_, _unitIdent);
		}
		
		/// <summary>
		/// The comparison is by bits: with a current value of 0.0, passing -0.0 still creates a new
		/// instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IsolatedRouteSingleAdvantageResult withBaseKpiValue(double baseKpiValue)
		{
			if (Double.doubleToLongBits(_baseKpiValue_) == Double.doubleToLongBits(baseKpiValue))
			{
				return this;
			}
			return new IsolatedRouteSingleAdvantageResult(this, _name, baseKpiValue, _baseRoute, _baseCost_, _unitIdent);
		}
		
		/// <summary>
		/// Compares by reference, so a distinct but equal route still yields a new instance. A null
		/// route is never the current value, so it reaches requireNonNull and throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IsolatedRouteSingleAdvantageResult withBaseRoute(ILogicEntityRoute baseRoute)
		{
			if (_baseRoute == baseRoute)
			{
				return this;
			}
			ILogicEntityRoute requireNonNull = (ILogicEntityRoute)Objects.requireNonNull(baseRoute, "baseRoute");
			return new IsolatedRouteSingleAdvantageResult(this, _name, _baseKpiValue_, requireNonNull, _baseCost_, _unitIdent);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IsolatedRouteSingleAdvantageResult withBaseCost(double baseCost)
		{
			if (Double.doubleToLongBits(_baseCost_) == Double.doubleToLongBits(baseCost))
			{
				return this;
			}
			return new IsolatedRouteSingleAdvantageResult(this, _name, _baseKpiValue_, _baseRoute, baseCost, _unitIdent);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IsolatedRouteSingleAdvantageResult withUnitIdent(int unitIdent)
		{
			if (_unitIdent == unitIdent)
			{
				return this;
			}
			return new IsolatedRouteSingleAdvantageResult(this, _name, _baseKpiValue_, _baseRoute, _baseCost_, unitIdent);
		}
		
		/// <summary>
		/// Equal only to another IsolatedRouteSingleAdvantageResult with matching fields; null and
		/// other types give false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals([Nullable] object another) => ReferenceEquals(this, another) || (another is IsolatedRouteSingleAdvantageResult && this.equalTo(0, (IsolatedRouteSingleAdvantageResult)another));
		
		/// <summary>
		/// Each step is h = 33 * h + fieldHash with int wraparound, starting from 5381. For
		/// example, if the name's hash is 0, the first step gives 5381 + 176192 = 177573. The last
		/// step is returned directly instead of being stored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			var h = 5381;
			h += (h << 5) + String.instancehelper_hashCode(name());
			h += (h << 5) + Doubles.hashCode(baseKpiValue());
			h += (h << 5) + Object.instancehelper_hashCode(baseRoute());
			h += (h << 5) + Doubles.hashCode(baseCost());
			return h + (h << 5) + unitIdent();
		}
		
		/// <summary>
		/// Delegates to the null-checking constructor, so name and baseRoute must be non-null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IsolatedRouteSingleAdvantageResult of(string name, double baseKpiValue, ILogicEntityRoute baseRoute, double baseCost, int unitIdent) => new IsolatedRouteSingleAdvantageResult(name, baseKpiValue, baseRoute, baseCost, unitIdent);
		
		/// <summary>
		/// An instance of this class is returned as is, since it is immutable. Any other
		/// implementation is rebuilt through the strict builder from its five accessors, so a null
		/// name or baseRoute there throws NullPointerException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IsolatedRouteSingleAdvantageResult copyOf(AbstractIsolatedRouteSingleAdvantageResult airsar)
		{
			if (airsar is IsolatedRouteSingleAdvantageResult)
			{
				return (IsolatedRouteSingleAdvantageResult)airsar;
			}
			
			return IsolatedRouteSingleAdvantageResult.builder().name(airsar.name()).baseKpiValue(airsar.baseKpiValue()).baseRoute(airsar.baseRoute()).baseCost(airsar.baseCost()).unitIdent(airsar.unitIdent()).build();
		}

		/// <summary>
		/// The token parameter only selects this overload. build passes null for both the token and
		/// the original.
		/// </summary>
		[Modifiers(Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal IsolatedRouteSingleAdvantageResult(IsolatedRouteSingleAdvantageResult original, string name, double baseKpiValue, ILogicEntityRoute baseRoute, double baseCost, int unitIdent, IsolatedRouteSingleAdvantageResult.BuildToken token)
			: this(original, name, baseKpiValue, baseRoute, baseCost, unitIdent)
		{
		}
		
		[HideFromJava]
		static IsolatedRouteSingleAdvantageResult() => AbstractIsolatedRouteSingleAdvantageResult.InitializeStatics();
		
		[SpecialName]
		[InnerClass(null, Modifiers.Static | Modifiers.Synthetic)]
		[EnclosingMethod(null, null, null)]
		[SourceFile(null)]
		[Modifiers(Modifiers.Synthetic | Modifiers.Super)]
		internal class BuildToken : Object
		{
			internal BuildToken()
			{
			}
		}
		
		/// <summary>
		/// One mutable object implements every stage interface, and each setter returns the same
		/// builder. initBits holds one bit per attribute that is still unset, which allows both the
		/// set-once rule and the completeness check at build.
		/// </summary>
		[SourceFile(null)]
		[Implements(new string[] { "com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.isolatedroute.IsolatedRouteSingleAdvantageResult$BaseCostBuildStage", "com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.isolatedroute.IsolatedRouteSingleAdvantageResult$BaseKpiValueBuildStage", "com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.isolatedroute.IsolatedRouteSingleAdvantageResult$BaseRouteBuildStage", "com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.isolatedroute.IsolatedRouteSingleAdvantageResult$BuildFinal", "com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.isolatedroute.IsolatedRouteSingleAdvantageResult$NameBuildStage", "com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.isolatedroute.IsolatedRouteSingleAdvantageResult$UnitIdentBuildStage" })]
		public sealed class Builder : Object, IsolatedRouteSingleAdvantageResult.BuildFinal, IsolatedRouteSingleAdvantageResult.NameBuildStage, IsolatedRouteSingleAdvantageResult.BaseCostBuildStage, IsolatedRouteSingleAdvantageResult.BaseKpiValueBuildStage, IsolatedRouteSingleAdvantageResult.BaseRouteBuildStage, IsolatedRouteSingleAdvantageResult.UnitIdentBuildStage
		{
			// Delegates to the private constructor, which marks all five attributes unset.
			// builder() passes a null token.
			[Modifiers(Modifiers.Synthetic)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Builder(IsolatedRouteSingleAdvantageResult.BuildToken token) : this()
			{
			}

			// A second call throws IllegalStateException through checkNotIsSet.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public IsolatedRouteSingleAdvantageResult.Builder baseCost(double baseCost)
			{
				checkNotIsSet(baseCostIsSet(), "baseCost");
				_baseCost_ = baseCost;
				// -9L is ~8L, so only the baseCost bit is cleared; for example, 31 becomes 23.
				initBits &= -9L;
				return this;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public IsolatedRouteSingleAdvantageResult.Builder baseKpiValue(double baseKpiValue)
			{
				checkNotIsSet(baseKpiValueIsSet(), "baseKpiValue");
				_baseKpiValue_ = baseKpiValue;
				// -3L is ~2L, which clears the baseKpiValue bit.
				initBits &= -3L;
				return this;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public IsolatedRouteSingleAdvantageResult.Builder baseRoute(ILogicEntityRoute iler)
			{
				checkNotIsSet(baseRouteIsSet(), "baseRoute");
				// A null route throws before the bit is cleared, so a failed call leaves baseRoute
				// unset and the call can be retried.
				_baseRoute = (ILogicEntityRoute)Objects.requireNonNull(iler, "baseRoute");
				initBits &= -5L;
				return this;
			}
			
			// Throws IllegalStateException listing the missing attributes if any bit is still set.
			// build does not reset the builder, so calling it again yields another equal instance.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public IsolatedRouteSingleAdvantageResult build()
			{
				checkRequiredAttributes();
				IsolatedRouteSingleAdvantageResult.CheckBuildPreconditions();
				return new IsolatedRouteSingleAdvantageResult(null, this._name, this._baseKpiValue_, this._baseRoute, this._baseCost_, this._unitIdent, null);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public IsolatedRouteSingleAdvantageResult.Builder name(string name)
			{
				checkNotIsSet(nameIsSet(), "name");
				var requireNonNull = (string)Objects.requireNonNull(name, "name");
				_name = requireNonNull;
				// -2L is ~1L, which clears the name bit.
				initBits &= -2L;
				return this;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public IsolatedRouteSingleAdvantageResult.Builder unitIdent(int unitIdent)
			{
				checkNotIsSet(unitIdentIsSet(), "unitIdent");
				var _unitIdent = unitIdent;
				this._unitIdent = _unitIdent;
				// -17L is ~16L, which clears the unitIdent bit.
				initBits &= -17L;
				return this;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			private Builder()
			{
				// 31 is 1|2|4|8|16, meaning all five attributes start unset.
				initBits = 31L;
			}
			
			// A cleared bit means the attribute has been set.
			private bool baseCostIsSet() => (initBits & 8L) == 0L;
			
			private bool baseKpiValueIsSet() => (initBits & 2L) == 0L;
			
			private bool baseRouteIsSet() => (initBits & 4L) == 0L;
			
			// Enforces the strict rule that a setter may succeed only once per builder.
			[MethodImpl(MethodImplOptions.NoInlining)]
			private static void checkNotIsSet(bool check, string label)
			{
				if (check)
				{
					var stringBuilder = new StringBuilder().append("Builder of IsolatedRouteSingleAdvantageResult is strict, attribute is already set: ").append(label);
					throw new IllegalStateException(stringBuilder.toString());
				}
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			private void checkRequiredAttributes()
			{
				if (initBits != 0L)
				{
					var formatRequiredAttributesMessage = this.formatRequiredAttributesMessage();
					throw new IllegalStateException(formatRequiredAttributesMessage);
				}
			}
			
			// Missing names are listed in a fixed order. For example, after only name and
			// baseKpiValue are set, initBits is 28 and the message ends with [baseRoute, baseCost,
			// unitIdent].
			[MethodImpl(MethodImplOptions.NoInlining)]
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
				if (!baseRouteIsSet())
				{
					arrayList.add("baseRoute");
				}
				if (!baseCostIsSet())
				{
					arrayList.add("baseCost");
				}
				if (!unitIdentIsSet())
				{
					arrayList.add("unitIdent");
				}
				return new StringBuilder().append("Cannot build IsolatedRouteSingleAdvantageResult, some of required attributes are not set ").append(arrayList).ToString();
			}
			
			private bool nameIsSet() => (initBits & 1L) == 0L;
			
			private bool unitIdentIsSet() => (initBits & 16L) == 0L;
			
			// These bridges give the setters their stage return types. The explicit interface
			// members below route through them, so staged calls and direct Builder calls run the
			// same checks.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public IsolatedRouteSingleAdvantageResult.BaseKpiValueBuildStage NameBridge(string str) => name(str);
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public IsolatedRouteSingleAdvantageResult.BaseRouteBuildStage BaseKpiValueBridge(double d) => baseKpiValue(d);
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public IsolatedRouteSingleAdvantageResult.BaseCostBuildStage BaseRouteBridge(ILogicEntityRoute iler) => baseRoute(iler);
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public IsolatedRouteSingleAdvantageResult.UnitIdentBuildStage BaseCostBridge(double d) => baseCost(d);
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public IsolatedRouteSingleAdvantageResult.BuildFinal UnitIdentBridge(int i) => unitIdent(i);
			
			// Each explicit member returns the next stage's type, which fixes the chain order at
			// compile time while the same builder object is returned throughout.
			IsolatedRouteSingleAdvantageResult.UnitIdentBuildStage IsolatedRouteSingleAdvantageResult.BaseCostBuildStage.baseCost(double d) => this.BaseCostBridge(d);
			
			IsolatedRouteSingleAdvantageResult.BaseRouteBuildStage IsolatedRouteSingleAdvantageResult.BaseKpiValueBuildStage.baseKpiValue(double d) => this.BaseKpiValueBridge(d);
			
			IsolatedRouteSingleAdvantageResult.BaseCostBuildStage IsolatedRouteSingleAdvantageResult.BaseRouteBuildStage.baseRoute(ILogicEntityRoute iler) => this.BaseRouteBridge(iler);
			
			IsolatedRouteSingleAdvantageResult.BaseKpiValueBuildStage IsolatedRouteSingleAdvantageResult.NameBuildStage.name(string str) => this.NameBridge(str);
			
			IsolatedRouteSingleAdvantageResult.BuildFinal IsolatedRouteSingleAdvantageResult.UnitIdentBuildStage.unitIdent(int i) => this.UnitIdentBridge(i);
			
			// Bit per attribute. The setters and IsSet methods use the same values as literals, so
			// a change here must be mirrored there.
			private const long INIT_BIT_NAME = 1L;
			
			private const long INIT_BIT_BASE_KPI_VALUE = 2L;
			
			private const long INIT_BIT_BASE_ROUTE = 4L;
			
			private const long INIT_BIT_BASE_COST = 8L;
			
			private const long INIT_BIT_UNIT_IDENT = 16L;
			
			private long initBits;

			// _name and _baseRoute stay null until set. build reads them only after
			// checkRequiredAttributes has confirmed that both were set.
			[Nullable]
			private string _name;

			private double _baseKpiValue_;

			[Nullable]
			private ILogicEntityRoute _baseRoute;
			
			private double _baseCost_;

			private int _unitIdent;
		}
		
		/// <summary>
		/// Each stage interface exposes exactly one setter, and that setter returns the next stage.
		/// Only BuildFinal offers build.
		/// </summary>
		[SourceFile(null)]
		public interface BaseCostBuildStage
		{
			IsolatedRouteSingleAdvantageResult.UnitIdentBuildStage baseCost(double d);
		}
		
		[SourceFile(null)]
		public interface BaseKpiValueBuildStage
		{
			IsolatedRouteSingleAdvantageResult.BaseRouteBuildStage baseKpiValue(double d);
		}
		
		[SourceFile(null)]
		public interface BaseRouteBuildStage
		{
			IsolatedRouteSingleAdvantageResult.BaseCostBuildStage baseRoute(ILogicEntityRoute iler);
		}
		
		[SourceFile(null)]
		public interface BuildFinal
		{
			IsolatedRouteSingleAdvantageResult build();
		}
		
		[SourceFile(null)]
		public interface NameBuildStage
		{
			IsolatedRouteSingleAdvantageResult.BaseKpiValueBuildStage name(string str);
		}
		
		[SourceFile(null)]
		public interface UnitIdentBuildStage
		{
			IsolatedRouteSingleAdvantageResult.BuildFinal unitIdent(int i);
		}
	}
}
