/*
 * Decides whether a list of error codes is acceptable under this setting. validate works on a copy
 * of the list and rejects it when a soft code is present whose validSoft flag is false. It then
 * strips the two tolerated soft codes and accepts the list only if nothing else is left. Each of
 * the four private predicate classes wraps one static matcher and is handed to stream().anyMatch
 * or removeIf. validSoftOvertime and validSoftOverdistance are the virtual switches an override
 * can turn off, while isSoft checks the same two codes on its own.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.draravan.jopt.framework.codedefinition
{

	/// <summary>
	/// Jackson attributes on the class: unknown properties are ignored when reading, and both
	/// reading and writing use ErrorCodeValidationSetting as the concrete type.
	/// </summary>
	[global::IKVM.Attributes.SourceFile(null)]
	[global::com.fasterxml.jackson.annotation.JsonIgnoreProperties(new object[] {
		(byte)64, "Lcom/fasterxml/jackson/annotation/JsonIgnoreProperties;", "ignoreUnknown", true
	})]
	[global::com.fasterxml.jackson.databind.annotation.JsonDeserialize(new object[] {
		(byte)64, "Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;", "as", new object[] { (byte)99, "Lcom/draravan/jopt/framework/codedefinition/ErrorCodeValidationSetting;" }
	})]
	[global::com.fasterxml.jackson.databind.annotation.JsonSerialize(new object[] {
		(byte)64, "Lcom/fasterxml/jackson/databind/annotation/JsonSerialize;", "as", new object[] { (byte)99, "Lcom/draravan/jopt/framework/codedefinition/ErrorCodeValidationSetting;" }
	})]
	public abstract class AbstractErrorCodeValidationSetting : java.lang.Object
	{
		// Returns true only when every code in l is a tolerated soft code, and an empty list gives
		// true. Example: [overtime, overdistance] with both flags true has both codes removed,
		// leaving an empty copy, so the result is true. With validSoftOvertime false, the first
		// check returns false instead. [overtime, some other code] keeps the other code and
		// returns false. Elements are cast to ErrorCode and compared with Equals, so they must be
		// non-null ErrorCode values.
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/framework/codedefinition/ErrorCode;>;)Z")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool validate(global::java.util.List l)
		{
			// Copies into a new ArrayList so the removeIf calls below change only this copy and
			// never the caller's list; a null l throws here.
			global::java.util.List remaining = new global::java.util.ArrayList(l);
			// This check must run before the overtime codes are removed below, otherwise anyMatch
			// could never find one.
			if (!this.validSoftOvertime() && remaining.stream().anyMatch(new OvertimeViolationFilter()))
			{
				return false;
			}
			// Overtime codes are dropped whether or not they were tolerated; when the flag is
			// false, reaching this line means none were present.
			remaining.removeIf(new OvertimeRemovalFilter());
			if (!this.validSoftOverdistance() && remaining.stream().anyMatch(new DistanceViolationFilter()))
			{
				return false;
			}
			// Same removal step for overdistance, after its check has had a chance to reject the
			// list.
			remaining.removeIf(new DistanceRemovalFilter());
			// Anything still in the copy is a code other than the two soft ones, and its presence
			// fails validation regardless of either flag.
			return remaining.isEmpty();
		}

		// Each matcher compares by Equals against one constant; the violation and removal matchers
		// of a pair test the same code, one for the anyMatch check and one for removeIf.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool matchesOvertimeViolation(ErrorCode code)
		{
			return code.Equals(ErrorCode.PillarDropSoftRouteOvertimeCode);
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool matchesOvertimeRemoval(ErrorCode code)
		{
			return code.Equals(ErrorCode.PillarDropSoftRouteOvertimeCode);
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool matchesDistanceViolation(ErrorCode code)
		{
			return code.Equals(ErrorCode.PillarDropSoftRouteOverdistanceCode);
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool matchesDistanceRemoval(ErrorCode code)
		{
			return code.Equals(ErrorCode.PillarDropSoftRouteOverdistanceCode);
		}

		// Default true tolerates the overdistance code; an override returning false makes validate
		// reject any list that contains it.
		public virtual bool validSoftOverdistance()
		{
			return true;
		}

		// Default true tolerates the overtime code; an override returning false makes validate
		// reject any list that contains it.
		public virtual bool validSoftOvertime()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AbstractErrorCodeValidationSetting()
			: base()
		{
		}

		// True for exactly the two codes validate can tolerate; validate itself does not call it,
		// and a null ec throws.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool isSoft(ErrorCode ec)
		{
			return ec.Equals(ErrorCode.PillarDropSoftRouteOvertimeCode) || ec.Equals(ErrorCode.PillarDropSoftRouteOverdistanceCode);
		}

		// Adapts matchesOvertimeViolation to java.util.function.Predicate for anyMatch; and,
		// negate and or defer to the interface's default implementations. The other three filter
		// classes follow the same shape with their own matcher.
		private sealed class OvertimeViolationFilter : global::java.util.function.Predicate
		{
			internal OvertimeViolationFilter()
			{
			}

			public bool test(object obj)
			{
				return AbstractErrorCodeValidationSetting.matchesOvertimeViolation((ErrorCode)obj);
			}

			public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		private sealed class OvertimeRemovalFilter : global::java.util.function.Predicate
		{
			internal OvertimeRemovalFilter()
			{
			}

			public bool test(object obj)
			{
				return AbstractErrorCodeValidationSetting.matchesOvertimeRemoval((ErrorCode)obj);
			}

			public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		private sealed class DistanceViolationFilter : global::java.util.function.Predicate
		{
			internal DistanceViolationFilter()
			{
			}

			public bool test(object obj)
			{
				return AbstractErrorCodeValidationSetting.matchesDistanceViolation((ErrorCode)obj);
			}

			public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		private sealed class DistanceRemovalFilter : global::java.util.function.Predicate
		{
			internal DistanceRemovalFilter()
			{
			}

			public bool test(object obj)
			{
				return AbstractErrorCodeValidationSetting.matchesDistanceRemoval((ErrorCode)obj);
			}

			public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}
	}
}
