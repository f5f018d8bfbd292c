/*
 * Java-style enumeration of two scheme types, SingleAssessment with ordinal 0 and
 * DefaultOptimizationScheme with ordinal 1. The static constructor creates both once, and they are
 * exposed through static properties and a plain __Enum in the same order.
 */
using IKVM.Attributes;

namespace com.draravan.jopt.util.spawn.enums
{
	[System.Serializable]
	public sealed class SCHEME_TYPE : java.lang.Enum, ISchemeType
	{
		internal static SCHEME_TYPE SingleAssessmentInstance;

		internal static SCHEME_TYPE DefaultSchemeInstance;

		private static SCHEME_TYPE[] allValues;

		public static void InitializeStatics()
		{
		}

		private SCHEME_TYPE(string name, int ordinal) : base(name, ordinal)
		{
			System.GC.KeepAlive(this);
		}

		public static SCHEME_TYPE[] values()
		{
			// Returns a clone, so callers cannot reorder or replace the shared array.
			return (SCHEME_TYPE[])allValues.Clone();
		}

		public static SCHEME_TYPE valueOf(string str)
		{
			// Looks up a constant by its exact name, such as "SingleAssessment"; an unknown name
			// makes Enum.valueOf throw.
			return (SCHEME_TYPE)(object)java.lang.Enum.valueOf(ikvm.@internal.ClassLiteral<SCHEME_TYPE>.Value, str);
		}

		static SCHEME_TYPE()
		{
			SingleAssessmentInstance = new SCHEME_TYPE("SingleAssessment", 0);
			DefaultSchemeInstance = new SCHEME_TYPE("DefaultOptimizationScheme", 1);
			allValues = new SCHEME_TYPE[]
			{
				SingleAssessmentInstance,
				DefaultSchemeInstance
			};
		}

		public static SCHEME_TYPE SingleAssessment
		{
			[HideFromJava]
			get
			{
				return SingleAssessmentInstance;
			}
		}

		public static SCHEME_TYPE DefaultOptimizationScheme
		{
			[HideFromJava]
			get
			{
				return DefaultSchemeInstance;
			}
		}

		[System.Serializable]
		[HideFromJava]
		public enum __Enum
		{
			SingleAssessment,
			DefaultOptimizationScheme
		}
	}
}
