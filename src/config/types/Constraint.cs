/*
 * Defines Constraint, an immutable value holding a hard flag and a type, which implements the
 * AbstractConstraint accessors. Instances come from of, from the Builder, from copyOf, or from
 * fromJson, which Jackson calls with a filled Json holder. The with methods return the same object
 * when the value would not change and a new one otherwise. equals, hashCode and toString all work
 * from the same two fields.
 */
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using ikvm.@internal;
using System.CodeDom.Compiler;
using System.Linq.Expressions;
using System.Dynamic;
using ikvm.runtime;
using com.google.common.primitives;
using System.Security.Permissions;
using IKVM.Attributes;
using javax.annotation;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;

namespace com.draravan.jopt.config.types
{
	[SourceFile(null)]
	[ParametersAreNonnullByDefault]
	[CheckReturnValue]
	public sealed partial class Constraint : AbstractOptimizationConfig.AbstractConstraint
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool isHardValue;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private ConstraintType typeValue;

		[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isHard" })]
		public override bool isHard()
		{
			return isHardValue;
		}

		[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "type" })]
		public override ConstraintType type()
		{
			return typeValue;
		}

		// Lets Builder.build reach the private constructor; the tag is always null.
		internal Constraint(Constraint original, bool isHard, ConstraintType type, Constraint.ConstraintTag tag)
			: this(original, isHard, type)
		{
		}

		/// <summary>
		/// build and the with methods call this constructor after they have already checked type,
		/// so it does no null check of its own; original is not read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Constraint(Constraint original, bool isHard, ConstraintType type)
		{
			int num = (isHard ? 1 : 0);
			isHardValue = num != 0;
			typeValue = type;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Constraint(bool isHard, ConstraintType type)
		{
			int num = (isHard ? 1 : 0);
			isHardValue = num != 0;
			typeValue = (ConstraintType)Objects.requireNonNull(type, "type");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Builder builder()
		{
			return new Builder(null);
		}

		/// <summary>
		/// The int argument is ignored, and type is compared with equals rather than by reference.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool equalTo(int n, Constraint that)
		{
			return ((isHardValue != that.isHardValue || !Object.instancehelper_equals((object)typeValue, that.typeValue)) ? false : true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Constraint withIsHard(bool b)
		{
			int num = (b ? 1 : 0);
			if ((isHardValue ? 1 : 0) == num)
			{
				return this;
			}
			return new Constraint(this, num != 0, typeValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Constraint withType(ConstraintType ct)
		{
			// The reference comparison comes first, so passing the current type returns this
			// before any null check; a null reaches requireNonNull only when it differs from the
			// current type.
			if (typeValue == ct)
			{
				return this;
			}
			ConstraintType ct2 = (ConstraintType)Objects.requireNonNull(ct, "type");
			return new Constraint(this, isHardValue, ct2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals([Nullable] object obj)
		{
			if (this == obj)
			{
				return true;
			}
			return ((!(obj is Constraint) || !equalTo(0, (Constraint)obj)) ? false : true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// Each field multiplies the running value by 33 (num + num<<5) and adds its hash.
			// Guava's Booleans.hashCode gives 1231 for true and 1237 for false, so isHard true
			// yields 5381*33 + 1231 = 178804. That result times 33, plus the type's hash, is
			// returned.
			int num = 5381;
			num += (num << 5) + Booleans.hashCode(isHardValue);
			return num + ((num << 5) + Object.instancehelper_hashCode((object)typeValue));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return com.google.common.@base.MoreObjects.toStringHelper("Constraint").omitNullValues().add("isHard", isHardValue)
				.add("type", (object)typeValue)
				.toString();
		}

		[System.Obsolete]
		[Deprecated]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[JsonCreatorAttribute(new object[] {
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonCreator;",
			"mode",
			new object[] {
				(byte)101,
				"Lcom/fasterxml/jackson/annotation/JsonCreator+Mode, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;",
				"DELEGATING"
			}
		})]
		internal static Constraint fromJson(Json json)
		{
			// This is a delegating creator: Jackson first binds the whole input into Json, then
			// this method copies only the properties that were present. A missing isHard or type
			// therefore surfaces as the IllegalStateException from build rather than as a default
			// value.
			Builder constraintBuilder = builder();
			if (json.isHardIsSet)
			{
				constraintBuilder.isHard(json.pendingIsHard);
			}
			if (json.pendingType != null)
			{
				constraintBuilder.type(json.pendingType);
			}
			return constraintBuilder.build();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Constraint of(bool b, ConstraintType ct)
		{
			int num = (b ? 1 : 0);
			return new Constraint(num != 0, ct);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Constraint copyOf(AbstractOptimizationConfig.AbstractConstraint instance)
		{
			// An existing Constraint is immutable, so it is returned as is. Any other
			// implementation is read through its accessors and rebuilt, which fails if its type()
			// is null.
			if (instance is Constraint result)
			{
				return result;
			}
			return builder().from(instance).build();
		}
	}
}
