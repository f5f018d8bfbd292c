/*
 * Groups small predicate classes whose equals method answers whether a value is absent or equal to
 * one fixed default, so a caller can hold an instance and test values against it. Each equals
 * returns true for null, compares a value of its expected type against its own default, and
 * returns false for any other type. No class keeps state, so any two instances of one class behave
 * the same. The outer class is only a container and cannot be constructed from outside.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using com.draravan.jopt.member;
using com.draravan.jopt.member.unit.color;
using javax.measure;

namespace com.draravan.jopt.config.types
{
	[SourceFile("InlcusionFilter.java")]
	public class InlcusionFilter : global::java.lang.Object
	{
		/// <summary>
		/// Private so the container itself is never instantiated; the nested classes are public and
		/// are built directly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private InlcusionFilter()
		{
		}

		[SourceFile("InlcusionFilter.java")]
		public class DefaultQuantityValueMinus1Filter : global::java.lang.Object
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public DefaultQuantityValueMinus1Filter()
			{
			}

			/// <summary>
			/// True for null or for a Quantity whose numeric value is -1; the unit is never read,
			/// so -1 in any unit matches.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool equals(object obj)
			{
				if (obj == null)
				{
					return true;
				}
				if (obj is Quantity)
				{
					Quantity quantity = (Quantity)obj;
					// Widening to double makes an integer -1 and a double -1.0 both match, while a
					// NaN value never equals anything and returns false.
					return quantity.getValue().doubleValue() == (double)-1;
				}
				return false;
			}
		}

		[SourceFile("InlcusionFilter.java")]
		public class DefaultStartReductionTimeIncludeDefinitionFilter : global::java.lang.Object
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public DefaultStartReductionTimeIncludeDefinitionFilter()
			{
			}

			/// <summary>
			/// Accepts the definition either bare or wrapped in an Optional, so null and an empty
			/// Optional count alike as default.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool equals(object obj)
			{
				if (obj == null)
				{
					return true;
				}
				if (obj is StartReductionTimeIncludeDefinition)
				{
					StartReductionTimeIncludeDefinition includeDefinition = (StartReductionTimeIncludeDefinition)obj;
					// The default is reduction time not counted in working time, so a false flag
					// yields true here.
					return !includeDefinition.isReductionTimeIncludedInWorkingTime();
				}
				if (obj is global::java.util.Optional)
				{
					global::java.util.Optional optional = (global::java.util.Optional)obj;
					if (optional.isPresent() && optional.get() is StartReductionTimeIncludeDefinition)
					{
						return !((StartReductionTimeIncludeDefinition)optional.get()).isReductionTimeIncludedInWorkingTime();
					}
					// Reached for an empty Optional or one holding some other type, and both are
					// treated as default.
					return true;
				}
				return false;
			}
		}

		[SourceFile("InlcusionFilter.java")]
		public class DefaultDouble22Filter : global::java.lang.Object
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public DefaultDouble22Filter()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool equals(object obj)
			{
				if (obj == null)
				{
					return true;
				}
				// Only a java.lang.Double is compared; an Integer 22 or a Float 22 falls through
				// to false.
				if (obj is global::java.lang.Double)
				{
					global::java.lang.Double @double = (global::java.lang.Double)obj;
					// 22f is exactly representable, so this compares with 22.0; a value such as
					// 22.000001 returns false.
					return @double.doubleValue() == (double)22f;
				}
				return false;
			}
		}

		[SourceFile("InlcusionFilter.java")]
		public class DefaultDouble0Filter : global::java.lang.Object
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public DefaultDouble0Filter()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool equals(object obj)
			{
				if (obj == null)
				{
					return true;
				}
				if (obj is global::java.lang.Double)
				{
					global::java.lang.Double @double = (global::java.lang.Double)obj;
					// 0f widens to 0.0, and negative zero compares equal to 0.0, so -0.0 also
					// counts as default.
					return @double.doubleValue() == (double)0f;
				}
				return false;
			}
		}

		[SourceFile("InlcusionFilter.java")]
		public class DefaultDouble1Filter : global::java.lang.Object
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public DefaultDouble1Filter()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool equals(object obj)
			{
				if (obj == null)
				{
					return true;
				}
				if (obj is global::java.lang.Double)
				{
					global::java.lang.Double @double = (global::java.lang.Double)obj;
					// Exact comparison with 1.0, so 0.9999999 or 1.0000001 returns false.
					return @double.doubleValue() == (double)1f;
				}
				return false;
			}
		}

		[SourceFile("InlcusionFilter.java")]
		public class DefaultBooleanFalseFilter : global::java.lang.Object
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public DefaultBooleanFalseFilter()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool equals(object obj)
			{
				if (obj == null)
				{
					return true;
				}
				if (obj is global::java.lang.Boolean)
				{
					// Unboxed so the check reads the wrapped value; only false is the default.
					bool value = ((global::java.lang.Boolean)obj).booleanValue();
					return !value;
				}
				return false;
			}
		}

		[SourceFile("InlcusionFilter.java")]
		public class DefaultDuration2SecondsFilter : global::java.lang.Object
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public DefaultDuration2SecondsFilter()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool equals(object obj)
			{
				if (obj == null)
				{
					return true;
				}
				if (obj is global::java.time.Duration)
				{
					global::java.time.Duration duration = (global::java.time.Duration)obj;
					// Only whole seconds are compared and nanoseconds are ignored, so
					// Duration.ofMillis(2500) reports 2 seconds and matches.
					return duration.getSeconds() == (long)2;
				}
				return false;
			}
		}

		[SourceFile("InlcusionFilter.java")]
		public class DefaultNodeColorFilter : global::java.lang.Object
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public DefaultNodeColorFilter()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool equals(object obj)
			{
				if (obj == null)
				{
					return true;
				}
				if (obj is NodeColor)
				{
					NodeColor nodeColor = (NodeColor)obj;
					// Both the id and the code must match the default instance; a color that
					// matches only one of them falls through to false.
					if (global::java.lang.String.instancehelper_equals(nodeColor.colorId(), NodeColors.DefaultInstance.getNodeColorId()) && nodeColor.colorCode() == NodeColors.DefaultInstance.getNodeColorCode())
					{
						return true;
					}
				}
				return false;
			}
		}

		[SourceFile("InlcusionFilter.java")]
		public class DefaultQuantityValue0Filter : global::java.lang.Object
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public DefaultQuantityValue0Filter()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool equals(object obj)
			{
				if (obj == null)
				{
					return true;
				}
				if (obj is Quantity)
				{
					Quantity quantity = (Quantity)obj;
					// Same check as the -1 filter but against 0.0, again ignoring the unit.
					return quantity.getValue().doubleValue() == (double)0f;
				}
				return false;
			}
		}

		[SourceFile("InlcusionFilter.java")]
		public class DefaultDurationMinus1SecondFilter : global::java.lang.Object
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public DefaultDurationMinus1SecondFilter()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool equals(object obj)
			{
				if (obj == null)
				{
					return true;
				}
				if (obj is global::java.time.Duration)
				{
					global::java.time.Duration duration = (global::java.time.Duration)obj;
					// getSeconds floors toward negative infinity, so Duration.ofMillis(-500)
					// reports -1 seconds and matches, just as exactly -1 second does.
					return duration.getSeconds() == (long)-1;
				}
				return false;
			}
		}

		[SourceFile("InlcusionFilter.java")]
		public class DefaultDurationZeroFilter : global::java.lang.Object
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public DefaultDurationZeroFilter()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool equals(object obj)
			{
				if (obj == null)
				{
					return true;
				}
				if (obj is global::java.time.Duration)
				{
					global::java.time.Duration duration = (global::java.time.Duration)obj;
					// Any duration from zero up to just under one second, such as
					// Duration.ofMillis(300), reports 0 seconds and counts as default, while
					// Duration.ofMillis(-300) reports -1 and does not.
					return duration.getSeconds() == (long)0;
				}
				return false;
			}
		}

		[SourceFile("InlcusionFilter.java")]
		public class DefaultBooleanTrueFilter : global::java.lang.Object
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public DefaultBooleanTrueFilter()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool equals(object obj)
			{
				if (obj == null)
				{
					return true;
				}
				if (obj is global::java.lang.Boolean)
				{
					bool value = ((global::java.lang.Boolean)obj).booleanValue();
					// Mirror of the false filter: the wrapped value itself is the result.
					return value;
				}
				return false;
			}
		}

		[SourceFile("InlcusionFilter.java")]
		public class DefaultStartReductionTimeDefinitionFilter : global::java.lang.Object
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public DefaultStartReductionTimeDefinitionFilter()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool equals(object obj)
			{
				if (obj == null)
				{
					return true;
				}
				if (obj is StartReductionTimeDefinition)
				{
					StartReductionTimeDefinition startReductionTimeDefinition = (StartReductionTimeDefinition)obj;
					// The default is a definition whose maximum route start reduction time is
					// zero; any nonzero time returns false.
					return startReductionTimeDefinition.maxRouteStartReductionTime().isZero();
				}
				if (obj is global::java.util.Optional)
				{
					global::java.util.Optional optional = (global::java.util.Optional)obj;
					// True when the Optional is empty, holds another type, or holds a definition
					// with zero time; only a present definition with a nonzero time gives false.
					return (!optional.isPresent() || !(optional.get() is StartReductionTimeDefinition) || ((StartReductionTimeDefinition)(object)optional.get()).maxRouteStartReductionTime().isZero()) ? true : false;
				}
				return false;
			}
		}
	}
}
