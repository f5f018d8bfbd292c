/*
 * Java-style enum with four constants, MODE_VALUE_FROM_ELEMENT_VIOLATION_EXTRACTION,
 * MODE_VALUE_FROM_ROUTE_VIOLATION_EXTRACTION, MODE_VALUE_EQUALS_ABSTRACT_COST and
 * MODE_VALUE_DIRECT_ROUTE_EXTRACTION, with ordinals 0 to 3. The static constructor creates each
 * instance once and then fills the private allValues array in ordinal order. Public read-only
 * properties expose the internal fields; values() hands out copies of allValues, and valueOf
 * resolves a constant by name through java.lang.Enum. A nested __Enum gives .NET code plain
 * numeric constants that match the ordinals.
 */
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;
namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.item
{
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	[Signature("Ljava/lang/Enum<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/item/ValueExtractionMode;>;")]
	[SourceFile("ValueExtractionMode.java")]
	[Serializable]
	public sealed class ValueExtractionMode : global::java.lang.Enum
	{
		/// <summary>
		/// Returns the instance assigned in the static constructor; the getter is hidden from Java,
		/// so Java code sees only the enum constant itself.
		/// </summary>
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode MODE_VALUE_FROM_ELEMENT_VIOLATION_EXTRACTION
		{
			[HideFromJava]
			get
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode.ElementViolationExtractionMode;
			}
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode MODE_VALUE_FROM_ROUTE_VIOLATION_EXTRACTION
		{
			[HideFromJava]
			get
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode.RouteViolationExtractionMode;
			}
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode MODE_VALUE_EQUALS_ABSTRACT_COST
		{
			[HideFromJava]
			get
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode.AbstractCostEqualityMode;
			}
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode MODE_VALUE_DIRECT_ROUTE_EXTRACTION
		{
			[HideFromJava]
			get
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode.DirectRouteExtractionMode;
			}
		}
		
		/// <summary>
		/// Order matters: all four constants must be assigned before allValues is built, or the
		/// array would hold nulls. The ordinals passed here must stay in step with the numbers in
		/// __Enum.
		/// </summary>
		static ValueExtractionMode()
		{
			// The name string must equal the constant name exactly, because valueOf matches on it;
			// for example "MODE_VALUE_DIRECT_ROUTE_EXTRACTION" resolves to
			// DirectRouteExtractionMode.
			com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode.ElementViolationExtractionMode = new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode("MODE_VALUE_FROM_ELEMENT_VIOLATION_EXTRACTION", 0);
			com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode.RouteViolationExtractionMode = new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode("MODE_VALUE_FROM_ROUTE_VIOLATION_EXTRACTION", 1);
			com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode.AbstractCostEqualityMode = new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode("MODE_VALUE_EQUALS_ABSTRACT_COST", 2);
			com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode.DirectRouteExtractionMode = new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode("MODE_VALUE_DIRECT_ROUTE_EXTRACTION", 3);
			// Array order equals ordinal order, so values()[i] has ordinal i; for example
			// values()[2] is AbstractCostEqualityMode.
			com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode.allValues = new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode[]{com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode.ElementViolationExtractionMode, com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode.RouteViolationExtractionMode, com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode.AbstractCostEqualityMode, com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode.DirectRouteExtractionMode};
		}
		
		/// <summary>
		/// Internal storage behind the public properties; assigned once in the static constructor
		/// and not reassigned in this class.
		/// </summary>
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode ElementViolationExtractionMode;
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode RouteViolationExtractionMode;
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode AbstractCostEqualityMode;
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode DirectRouteExtractionMode;
		
		/// <summary>
		/// Master list of the constants; never returned directly, only as a clone, so callers
		/// cannot reorder or overwrite it.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode[] allValues;
		
		/// <summary>
		/// Empty on purpose: calling any static member runs the static constructor first, so this
		/// call guarantees the four constants exist.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureClassInitialized()
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Static)]
		public static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode[] values()
		{
			// Clone makes a shallow copy: callers may change the returned array freely, but its
			// elements are the same shared instances.
			return ((global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode[])(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode.allValues).Clone());
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Static)]
		public static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode valueOf(string str)
		{
			// Lookup is by exact, case-sensitive name; an unknown name makes
			// java.lang.Enum.valueOf throw IllegalArgumentException, and a null name throws
			// NullPointerException.
			return (global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode)global::java.lang.Enum.valueOf(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode>.Value, str);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()V")]
		private ValueExtractionMode(string a, int b) : base(a, b)
		{
			// Keeps the new instance reachable until the constructor finishes; it has no other
			// effect.
			System.GC.KeepAlive(this);
		}
		
		#region Constant Enums
		
		/// <summary>
		/// Numeric mirror of the constants for .NET code; each value must equal the ordinal
		/// assigned in the static constructor, so adding or reordering constants means updating
		/// both places.
		/// </summary>
		[Serializable]
		[HideFromJava]
		public enum __Enum
		{
			MODE_VALUE_FROM_ELEMENT_VIOLATION_EXTRACTION = 0,
			MODE_VALUE_FROM_ROUTE_VIOLATION_EXTRACTION = 1,
			MODE_VALUE_EQUALS_ABSTRACT_COST = 2,
			MODE_VALUE_DIRECT_ROUTE_EXTRACTION = 3,
		}
		
		#endregion
	}
}
