/*
 * Defines two optimization kinds, Optimization and SMOptimization, as a Java-style enum that
 * implements IOptimizationType. The static constructor creates both instances once, with ordinals
 * 0 and 1, and stores them in allValues. values, valueOf and the two properties all hand out those
 * same instances, so they can be compared by reference.
 */
using System;
namespace com.draravan.jopt.util.spawn.enums
{
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
	[global::IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/draravan/jopt/util/spawn/enums/OPTIMIZATION_TYPE;>;Lcom/draravan/jopt/util/spawn/enums/a;")]
	[Serializable]
	public sealed class OPTIMIZATION_TYPE : global::java.lang.Enum, global::com.draravan.jopt.util.spawn.enums.IOptimizationType
	{
		/// <summary>
		/// Plain C# enum that mirrors the constants in the same order, so Optimization is 0 and
		/// SMOptimization is 1, matching their ordinals.
		/// </summary>
		[Serializable]
		[global::IKVM.Attributes.HideFromJava]
		public enum __Enum
		{
			Optimization, 
			SMOptimization
		}
		
		
		/// <summary>
		/// Backing fields for the two constants, set only in the static constructor.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Enum)]
		internal static OPTIMIZATION_TYPE optimization;
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Enum)]
		internal static OPTIMIZATION_TYPE smOptimization;
		
		/// <summary>
		/// Holds the constants in ordinal order; values() hands out copies of it, never the array
		/// itself.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static OPTIMIZATION_TYPE[] allValues;
		
		/// <summary>
		/// Private, so the two instances made in the static constructor are the only ones; the name
		/// and ordinal go to java.lang.Enum.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private)][global::IKVM.Attributes.Signature("()V")] private OPTIMIZATION_TYPE(string name, int ordinal) : 
				base(name, ordinal)
		{
			global::System.GC.KeepAlive(this);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static)] public static OPTIMIZATION_TYPE[] values()
		{
			// Returns a copy so callers cannot reorder or replace entries in the shared array;
			// each call allocates a new two-element array.
			return (OPTIMIZATION_TYPE[])OPTIMIZATION_TYPE.allValues.Clone();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static)] public static OPTIMIZATION_TYPE valueOf(string str)
		{
			// Looks up a constant by its exact, case-sensitive name, "Optimization" or
			// "SMOptimization"; java.lang.Enum.valueOf throws IllegalArgumentException for any
			// other name.
			return (OPTIMIZATION_TYPE)global::java.lang.Enum.valueOf(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.util.spawn.enums.OPTIMIZATION_TYPE>.Value, str);
		}
		
		static OPTIMIZATION_TYPE()
		{
			// These names and ordinals are what name(), ordinal() and valueOf see; changing their
			// order changes the ordinals and breaks the match with __Enum.
			OPTIMIZATION_TYPE.optimization = new OPTIMIZATION_TYPE("Optimization", 0);
			OPTIMIZATION_TYPE.smOptimization = new OPTIMIZATION_TYPE("SMOptimization", 1);
			OPTIMIZATION_TYPE.allValues = new OPTIMIZATION_TYPE[]{OPTIMIZATION_TYPE.optimization, OPTIMIZATION_TYPE.smOptimization};
		}
		
		/// <summary>
		/// Public accessors that return the shared instances created in the static constructor.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Enum)]
		public static OPTIMIZATION_TYPE Optimization
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return OPTIMIZATION_TYPE.optimization;
			}
			
		}
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Enum)]
		public static OPTIMIZATION_TYPE SMOptimization
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return OPTIMIZATION_TYPE.smOptimization;
			}
			
		}
	}
}
