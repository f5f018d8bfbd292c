/*
 * Keeps the JSON binding and building side of Constraint. Jackson fills a Json holder through its
 * two annotated setters, and Constraint.fromJson then copies whatever was present into a Builder.
 * The Builder tracks each required attribute as a bit in initBits, and build refuses to create a
 * Constraint until both bits are cleared. The same Builder also copies any AbstractConstraint
 * through from, which reads both accessors.
 */
using java.lang;
using java.util;

using System.CodeDom.Compiler;
using System.Dynamic;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using IKVM.Attributes;
using javax.annotation;
using ikvm.@internal;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;

namespace com.draravan.jopt.config.types
{
	public sealed partial class Constraint
	{
		/// <summary>
		/// Field detection is turned off, so Jackson binds only through the annotated setters. The
		/// overridden accessors throw, so this holder is never used as a constraint value itself
		/// and is only read field by field in fromJson.
		/// </summary>
		[SourceFile(null)]
		[Deprecated]
		[System.Obsolete]
		[JsonDeserializeAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;" })]
		[JsonAutoDetectAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect;", "fieldVisibility", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect+Visibility, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "NONE" } })]
		internal sealed class Json : AbstractOptimizationConfig.AbstractConstraint
		{
			internal bool pendingIsHard;

			// A bool has no unset value, so without this flag fromJson could not tell an absent
			// isHard from an explicit false.
			internal bool isHardIsSet;

			// Stays null when the type property is absent or given as JSON null. fromJson treats
			// that as not supplied, so build then reports type as missing.
			[Nullable]
			internal ConstraintType pendingType;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Json()
			{
			}

			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isHard" })]
			public void setIsHard(bool b)
			{
				int num = (b ? 1 : 0);
				pendingIsHard = num != 0;
				isHardIsSet = true;
			}

			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "type" })]
			public void setType(ConstraintType type)
			{
				pendingType = type;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool isHard()
			{
				throw new UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override ConstraintType type()
			{
				throw new UnsupportedOperationException();
			}
		}

		[SourceFile(null)]
		public sealed class Builder : Object
		{
			private const long INIT_BIT_IS_HARD = 1L;

			private const long INIT_BIT_TYPE = 2L;

			/// <summary>
			/// Bit 1 stands for isHard and bit 2 for type, and a set bit means the value is still
			/// missing. The field starts at 3 and each setter clears its bit, so after isHard(true)
			/// alone it is 2 and build fails naming only type.
			/// </summary>
			private long initBits;

			private bool isHardValue;

			[Nullable]
			private ConstraintType typeValue;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Synthetic)]
			internal Builder(ConstraintTag tag)
				: this()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Constraint build()
			{
				if (initBits != 0L)
				{
					string text = formatRequiredAttributesMessage();
					throw new IllegalStateException(text);
				}
				return new Constraint(null, isHardValue, typeValue, null);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Builder from(AbstractOptimizationConfig.AbstractConstraint instance)
			{
				// Both setters run after the null check, so a copy can only be built if
				// instance.type() is non-null.
				Objects.requireNonNull(instance, "instance");
				isHard(instance.isHard());
				type(instance.type());
				return this;
			}

			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isHard" })]
			public Builder isHard(bool b)
			{
				int num = (b ? 1 : 0);
				isHardValue = num != 0;
				// -2 is ~1, which clears the isHard bit; calling the setter again only overwrites
				// the value.
				initBits &= -2L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "type" })]
			public Builder type(ConstraintType ct)
			{
				// The null check runs before the bit is cleared, so a rejected null leaves type
				// still counted as missing.
				typeValue = (ConstraintType)Objects.requireNonNull(ct, "type");
				initBits &= -3L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private Builder()
			{
				initBits = 3L;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private string formatRequiredAttributesMessage()
			{
				ArrayList arrayList = new ArrayList();
				if ((initBits & 1) != 0L)
				{
					((List)arrayList).add("isHard");
				}
				if ((initBits & 2) != 0L)
				{
					((List)arrayList).add("type");
				}
				// The list prints in bracket form; with initBits at 3 the message ends in [isHard,
				// type].
				return new StringBuilder().append("Cannot build Constraint, some of required attributes are not set ").append((object)arrayList)
					.toString();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder from(Constraint c)
			{
				return from((AbstractOptimizationConfig.AbstractConstraint)c);
			}
		}

		[InnerClass(null, Modifiers.Static | Modifiers.Synthetic)]
		[EnclosingMethod(null, null, null)]
		[SpecialName]
		[SourceFile(null)]
		[Modifiers(Modifiers.Synthetic | Modifiers.Super)]
		internal class ConstraintTag : Object
		{
			internal ConstraintTag()
			{
				throw null;
			}
		}
	}
}
