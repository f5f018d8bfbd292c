/*
 * Stores a name, a base KPI value, a base cost and a unit identifier as an immutable value and
 * returns them through the abstract accessors. Instances come from of, copyOf or a staged builder.
 * builder() hands out the Builder typed as NameBuildStage, and each stage interface returns the
 * next one, so a typed chain must set name, baseKpiValue, baseCost and unitIdent in that order
 * before build appears. The Builder tracks unset attributes in a bit mask and rejects both
 * repeated and missing values. The with methods return the same instance when nothing changes, and
 * equality and hashing compare doubles by bit pattern.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;


namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes
{
	[SourceFile("IsolatedRoutesSingleAdvantageResult.java")]
	[global::javax.annotation.ParametersAreNonnullByDefault(new object[] {
		(byte)64,
		"Ljavax/annotation/ParametersAreNonnullByDefault;"
	})]
	[global::javax.annotation.CheckReturnValue(new object[] {
		(byte)64,
		"Ljavax/annotation/CheckReturnValue;"
	})]
	public sealed class IsolatedRoutesSingleAdvantageResult : AbstractIsolatedRoutesSingleAdvantageResult
	{
		// These fields are written only by the constructors, so an instance never changes after
		// construction.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string storedName;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private double storedBaseKpiValue;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private double storedBaseCost;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int storedUnitIdent;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void EnsureInitialized()
		{
		}

		public override string name()
		{
			return storedName;
		}

		public override double baseCost()
		{
			return storedBaseCost;
		}

		public override double baseKpiValue()
		{
			return storedBaseKpiValue;
		}

		// Each call returns a fresh Builder with all four attributes unset, typed as the first
		// stage.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static NameBuildStage builder()
		{
			return new Builder(null);
		}

		public override int unitIdent()
		{
			return storedUnitIdent;
		}

		// Takes values already validated by its callers: withName and Builder.name null-check the
		// name before reaching here. The first argument is not read.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private IsolatedRoutesSingleAdvantageResult(IsolatedRoutesSingleAdvantageResult isolatedRoutesSingleAdvantageResult, string str, double d, double d1, int i)
		{
			storedName = str;
			storedBaseKpiValue = (double)d;
			storedBaseCost = (double)d1;
			storedUnitIdent = i;
		}

		// Serves the of factory. A null name throws NullPointerException with the message "name".
		[MethodImpl(MethodImplOptions.NoInlining)]
		private IsolatedRoutesSingleAdvantageResult(string str, double d, double d1, int i)
		{
			storedName = (string)(object)java.util.Objects.requireNonNull((object)str, "name");
			storedBaseKpiValue = (double)d;
			storedBaseCost = (double)d1;
			storedUnitIdent = i;
		}

		// Returns true only when all four fields match. Doubles are compared through
		// doubleToLongBits, so NaN equals NaN but 0.0 and -0.0 differ.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool equalTo(int i, IsolatedRoutesSingleAdvantageResult isolatedRoutesSingleAdvantageResult)
		{
			return (!((string)(object)storedName).Equals((object)isolatedRoutesSingleAdvantageResult.storedName) || global::java.lang.Double.doubleToLongBits(storedBaseKpiValue) != global::java.lang.Double.doubleToLongBits(isolatedRoutesSingleAdvantageResult.storedBaseKpiValue) || global::java.lang.Double.doubleToLongBits(storedBaseCost) != global::java.lang.Double.doubleToLongBits(isolatedRoutesSingleAdvantageResult.storedBaseCost) || storedUnitIdent != isolatedRoutesSingleAdvantageResult.storedUnitIdent ? false : true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IsolatedRoutesSingleAdvantageResult withName(string str)
		{
			string str2 = (string)(object)java.util.Objects.requireNonNull((object)str, "name");
			// An unchanged name returns this instance, so callers can test identity to detect a
			// change.
			if (((string)(object)storedName).Equals((object)str2))
			{
				return this;
			}
			return new IsolatedRoutesSingleAdvantageResult(this, str2, storedBaseKpiValue, storedBaseCost, storedUnitIdent);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IsolatedRoutesSingleAdvantageResult withBaseKpiValue(double d)
		{
			// The check uses the bit pattern, so withBaseKpiValue(-0.0) on a stored 0.0 still
			// creates a new instance.
			if (global::java.lang.Double.doubleToLongBits(storedBaseKpiValue) == global::java.lang.Double.doubleToLongBits(d))
			{
				return this;
			}
			return new IsolatedRoutesSingleAdvantageResult(this, storedName, d, storedBaseCost, storedUnitIdent);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IsolatedRoutesSingleAdvantageResult withBaseCost(double d)
		{
			if (global::java.lang.Double.doubleToLongBits(storedBaseCost) == global::java.lang.Double.doubleToLongBits(d))
			{
				return this;
			}
			return new IsolatedRoutesSingleAdvantageResult(this, storedName, storedBaseKpiValue, d, storedUnitIdent);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IsolatedRoutesSingleAdvantageResult withUnitIdent(int i)
		{
			if (storedUnitIdent == i)
			{
				return this;
			}
			return new IsolatedRoutesSingleAdvantageResult(this, storedName, storedBaseKpiValue, storedBaseCost, i);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals([global::javax.annotation.Nullable] object obj)
		{
			// Reference identity short-circuits the field comparison.
			if (this == obj)
			{
				return true;
			}
			// Only another IsolatedRoutesSingleAdvantageResult can be equal, even if a different
			// subclass of the abstract type holds the same values.
			return (!(obj is IsolatedRoutesSingleAdvantageResult) || !equalTo(0, (IsolatedRoutesSingleAdvantageResult)obj) ? false : true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// Computes h = h * 33 + fieldHash for each field, starting from 5381, so the first
			// step gives 177573 plus the name's hash. Int arithmetic wraps on overflow in the
			// default unchecked context.
			int num2 = 5381;
			num2 += (num2 << 5) + global::java.lang.String.instancehelper_hashCode(storedName);
			num2 += (num2 << 5) + global::com.google.common.primitives.Doubles.hashCode(storedBaseKpiValue);
			num2 += (num2 << 5) + global::com.google.common.primitives.Doubles.hashCode(storedBaseCost);
			num2 += (num2 << 5) + storedUnitIdent;
			return num2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IsolatedRoutesSingleAdvantageResult of(string str, double d1, double d2, int i)
		{
			// Sends the values to the null-checking constructor, which skips the Builder's
			// strictness checks.
			return new IsolatedRoutesSingleAdvantageResult(str, (double)d1, (double)d2, i);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IsolatedRoutesSingleAdvantageResult copyOf(AbstractIsolatedRoutesSingleAdvantageResult airsar)
		{
			// An argument that already is this concrete type is returned as it is, because the
			// type is immutable. Any other implementation is copied field by field through the
			// builder.
			return (!(airsar is IsolatedRoutesSingleAdvantageResult) ? ((Builder)builder().name(str: airsar.name()).baseKpiValue(d: airsar.baseKpiValue()).baseCost(d: airsar.baseCost()).unitIdent(i: airsar.unitIdent())).build() : (IsolatedRoutesSingleAdvantageResult)(object)airsar);
		}

		// Lets the nested Builder reach the private constructor. Builder passes null for both the
		// source instance and the marker.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Synthetic)]
		internal IsolatedRoutesSingleAdvantageResult(IsolatedRoutesSingleAdvantageResult isolatedRoutesSingleAdvantageResult, string str, double d, double d1, int i, AccessMarker marker)
			: this(isolatedRoutesSingleAdvantageResult, str, d, d1, i)
		{
		}

		[HideFromJava]
		static IsolatedRoutesSingleAdvantageResult()
		{
			// Defers static setup to AbstractIsolatedRoutesSingleAdvantageResult.InitializeStatics
			// when this type is first used.
			AbstractIsolatedRoutesSingleAdvantageResult.InitializeStatics();
		}

		// Serves only as a parameter type that selects the internal constructor overload.
		[global::System.Runtime.CompilerServices.SpecialName]
		[InnerClass(null, Modifiers.Static | Modifiers.Synthetic)]
		internal class AccessMarker : global::java.lang.Object
		{
			internal AccessMarker()
			{
			}
		}

		// Implements all five stage interfaces, so one object passes through every stage. Its own
		// public setters still accept any order.
		[Implements(new string[] {
			"com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.IsolatedRoutesSingleAdvantageResult$BaseCostBuildStage",
			"com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.IsolatedRoutesSingleAdvantageResult$BaseKpiValueBuildStage",
			"com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.IsolatedRoutesSingleAdvantageResult$BuildFinal",
			"com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.IsolatedRoutesSingleAdvantageResult$NameBuildStage",
			"com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.IsolatedRoutesSingleAdvantageResult$UnitIdentBuildStage"
		})]
		[SourceFile("IsolatedRoutesSingleAdvantageResult.java")]
		public sealed class Builder : global::java.lang.Object, BaseCostBuildStage, BaseKpiValueBuildStage, BuildFinal, NameBuildStage, UnitIdentBuildStage
		{
			// Each required attribute has one bit, and a set bit means the attribute is still
			// missing.
			private const long INIT_BIT_NAME = 1L;
			private const long INIT_BIT_BASE_KPI_VALUE = 2L;
			private const long INIT_BIT_BASE_COST = 4L;
			private const long INIT_BIT_UNIT_IDENT = 8L;
			// Starts at 15 and loses one bit per setter. For example, name gives 14, baseKpiValue
			// 12, baseCost 8 and unitIdent 0, and only 0 passes build.
			private long initBits;
			[global::javax.annotation.Nullable]
			private string storedName;
			private double storedBaseKpiValue;
			private double storedBaseCost;
			private int storedUnitIdent;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Synthetic)]
			internal Builder(AccessMarker marker)
				: this()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder baseCost(double d)
			{
				// The check runs before the assignment, so a second call throws and leaves the
				// first value in place.
				checkNotIsSet(baseCostIsSet(), "baseCost");
				storedBaseCost = d;
				// -5 is the complement of 4, so this clears only the baseCost bit.
				initBits &= -5;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder baseKpiValue(double d)
			{
				checkNotIsSet(baseKpiValueIsSet(), "baseKpiValue");
				storedBaseKpiValue = d;
				initBits &= -3;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public IsolatedRoutesSingleAdvantageResult build()
			{
				// The required-attribute check comes first. Calling build again returns another
				// instance with the same values, because the bits stay cleared.
				checkRequiredAttributes();
				EnsureInitialized();
				return new IsolatedRoutesSingleAdvantageResult(null, storedName, storedBaseKpiValue, storedBaseCost, storedUnitIdent, null);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder name(string str)
			{
				checkNotIsSet(nameIsSet(), "name");
				// A null name throws before the bit is cleared, so the name still counts as unset.
				storedName = (string)(object)java.util.Objects.requireNonNull((object)str, "name");
				initBits &= -2;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder unitIdent(int i)
			{
				checkNotIsSet(unitIdentIsSet(), "unitIdent");
				storedUnitIdent = i;
				initBits &= -9;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private Builder()
			{
				// 15 is 1 | 2 | 4 | 8, which marks every attribute as unset.
				initBits = 15L;
			}

			private bool baseCostIsSet()
			{
				return (initBits & 4L) == 0;
			}

			private bool baseKpiValueIsSet()
			{
				return (initBits & 2L) == 0;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private static void checkNotIsSet(bool flag, string str)
			{
				int num = (flag ? 1 : 0);
				if (num != 0)
				{
					string str2 = "Builder of IsolatedRoutesSingleAdvantageResult is strict, attribute is already set: " + str;
					throw new global::java.lang.IllegalStateException(str2);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void checkRequiredAttributes()
			{
				// Any remaining bit aborts the build with an exception that lists the missing
				// attributes.
				if (initBits != 0L)
				{
					string str = formatRequiredAttributesMessage();
					throw new global::java.lang.IllegalStateException(str);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private string formatRequiredAttributesMessage()
			{
				// The list order is fixed. For example, with only name and baseCost set, initBits
				// is 10 and the message lists [baseKpiValue, unitIdent].
				global::java.util.ArrayList list = new global::java.util.ArrayList();
				if (!nameIsSet())
				{
					((global::java.util.List)list).add((object)"name");
				}
				if (!baseKpiValueIsSet())
				{
					((global::java.util.List)list).add((object)"baseKpiValue");
				}
				if (!baseCostIsSet())
				{
					((global::java.util.List)list).add((object)"baseCost");
				}
				if (!unitIdentIsSet())
				{
					((global::java.util.List)list).add((object)"unitIdent");
				}
				return "Cannot build IsolatedRoutesSingleAdvantageResult, some of required attributes are not set " + list.toString();
			}

			private bool nameIsSet()
			{
				return (initBits & 1L) == 0;
			}

			private bool unitIdentIsSet()
			{
				return (initBits & 8L) == 0;
			}

			// Returns this Builder typed as the next stage so that the typed chain can continue.
			// EditorBrowsable hides these methods from completion lists.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public BaseKpiValueBuildStage SetNameForStage(string str)
			{
				return name(str);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public BaseCostBuildStage SetBaseKpiForStage(double d)
			{
				return baseKpiValue(d);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public UnitIdentBuildStage SetBaseCostForStage(double d)
			{
				return baseCost(d);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public BuildFinal SetUnitIdentForStage(int i)
			{
				return unitIdent(i);
			}

			// Serves callers that hold a stage interface: each explicit implementation routes
			// through the matching SetXForStage method.
			UnitIdentBuildStage BaseCostBuildStage.baseCost(double d)
			{
				return SetBaseCostForStage(d);
			}

			BaseCostBuildStage BaseKpiValueBuildStage.baseKpiValue(double d)
			{
				return SetBaseKpiForStage(d);
			}

			BaseKpiValueBuildStage NameBuildStage.name(string str)
			{
				return SetNameForStage(str);
			}

			BuildFinal UnitIdentBuildStage.unitIdent(int i)
			{
				return SetUnitIdentForStage(i);
			}
		}

		// Stage order is name → baseKpiValue → baseCost → unitIdent → build. Every stage exposes
		// only the next setter.
		[SourceFile("IsolatedRoutesSingleAdvantageResult.java")]
		public interface BaseCostBuildStage
		{
			UnitIdentBuildStage baseCost(double d);
		}

		[SourceFile("IsolatedRoutesSingleAdvantageResult.java")]
		public interface BaseKpiValueBuildStage
		{
			BaseCostBuildStage baseKpiValue(double d);
		}

		// The final stage, reached only after unitIdent, which is the last required attribute.
		[SourceFile("IsolatedRoutesSingleAdvantageResult.java")]
		public interface BuildFinal
		{
			IsolatedRoutesSingleAdvantageResult build();
		}

		[SourceFile("IsolatedRoutesSingleAdvantageResult.java")]
		public interface NameBuildStage
		{
			BaseKpiValueBuildStage name(string str);
		}

		[SourceFile("IsolatedRoutesSingleAdvantageResult.java")]
		public interface UnitIdentBuildStage
		{
			BuildFinal unitIdent(int i);
		}
	}
}
