/*
 * Holds an immutable late-margin setting made of two optional flags, a required maxMargin Duration
 * and a required marginFactor double, and creates it through a staged Builder, a Jackson Json
 * holder or copyOf. builder() returns the Builder typed as MaxMarginBuildStage, so typed callers
 * give maxMargin, then marginFactor, then the optional flags, and then call build(). build()
 * checks the required bits and calls the private constructor. That constructor fills any unset
 * flag from the base class through a temporary InitShim, which the getters consult until it is
 * cleared. The with* methods return this when the value is unchanged and otherwise a new instance;
 * equals, hashCode and toString use all four values.
 */
using System;
using com.draravan.jopt.config.types;
using IKVM.Attributes;
using IKVM.Runtime;
using com.fasterxml.jackson.annotation;
using io.swagger.v3.oas.annotations.media;
using javax.annotation;
namespace com.draravan.jopt.config.types
{
	/// <summary>
	/// Sealed and without setters: once constructed, its values stay fixed, and the with* methods
	/// are the only way to get an instance with a changed value.
	/// </summary>
	[global::IKVM.Attributes.NonNestedInnerClass("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
	[global::IKVM.Attributes.SourceFile(null)]
	[global::javax.annotation.ParametersAreNonnullByDefault(new object[] { (byte)64, "Ljavax/annotation/ParametersAreNonnullByDefault;" })]
	[global::javax.annotation.CheckReturnValue(new object[] { (byte)64, "Ljavax/annotation/CheckReturnValue;" })]
	public sealed class ConnectionRelatedLateMargin : global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractConnectionRelatedLateMargin
	{
		// Holds the final shift flag. The builder constructor writes it only after InitShim has
		// resolved it, and the getter reads it only once initShim is null.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private bool shiftElementValue;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private bool applyPartialValue;

		// Not null on any instance made by build() or withMaxMargin, because Builder.maxMargin and
		// withMaxMargin both pass the value through requireNonNull; equals, hashCode and toString
		// dereference it without a check.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::java.time.Duration maxMarginValue;

		// equalTo and withMarginFactor compare this by its raw bits, not with ==; no range check
		// is applied to it in this class or its Builder.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private double marginFactorValue;

		// Build-stage codes for one flag. InitShim writes the same numbers as byte literals: 0
		// before resolution, 255 while the base default is being evaluated, and 1 once the value
		// is known.
		private const byte STAGE_INITIALIZING = 255;

		private const byte STAGE_UNINITIALIZED = 0;

		private const byte STAGE_INITIALIZED = 1;

		// Set only inside a constructor. It is volatile and excluded from serialization, and when
		// it is null the flag getters read the plain fields.
		[global::System.NonSerialized]
		private volatile global::com.draravan.jopt.config.types.ConnectionRelatedLateMargin.InitShim initShim;

		// Reaches the base-class default through GetBaseShiftElement rather than the overridden
		// getter. The override would return to the shim, find the stage at 255 and throw the cycle
		// error.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal static bool EvaluateShiftElement(com.draravan.jopt.config.types.ConnectionRelatedLateMargin margin)
		{
			return margin.GetBaseShiftElement();
		}

		// Same route as EvaluateShiftElement, for the apply-partial default.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal static bool EvaluateApplyPartial(com.draravan.jopt.config.types.ConnectionRelatedLateMargin margin)
		{
			return margin.GetBaseApplyPartial();
		}

		// Builds from a Builder that has passed checkRequiredAttributes; reached through the
		// marker overload that build() calls.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private ConnectionRelatedLateMargin(com.draravan.jopt.config.types.ConnectionRelatedLateMargin.Builder source)
		{
			// The shim must exist before any flag is resolved, because while it is set both flag
			// getters forward to it; the barrier publishes it before the field writes that follow.
			initShim = new global::com.draravan.jopt.config.types.ConnectionRelatedLateMargin.InitShim(this, null);
			global::System.Threading.Thread.MemoryBarrier();
			// The required values are stored first, so maxMargin() and marginFactor() already
			// return the builder's values while the shim evaluates the base defaults below.
			maxMarginValue = com.draravan.jopt.config.types.ConnectionRelatedLateMargin.Builder.GetMaxMargin(source);
			marginFactorValue = com.draravan.jopt.config.types.ConnectionRelatedLateMargin.Builder.GetMarginFactor(source);
			// A flag given to the builder goes straight into the shim with its stage marked 1, so
			// the shim does not call the base default for it.
			if (com.draravan.jopt.config.types.ConnectionRelatedLateMargin.Builder.IsShiftElementSet(source))
			{
				initShim.shiftElementConnectionRealtedLateMargin(com.draravan.jopt.config.types.ConnectionRelatedLateMargin.Builder.GetShiftElement(source));
			}
			if (com.draravan.jopt.config.types.ConnectionRelatedLateMargin.Builder.IsApplyPartialSet(source))
			{
				initShim.applyPartialConnectionRelatedLateMargin(com.draravan.jopt.config.types.ConnectionRelatedLateMargin.Builder.GetApplyPartial(source));
			}
			// Resolving here forces each unset flag to its base default: shift first, then
			// apply-partial. If either default reads the other flag through its getter, the shim
			// evaluates that flag on demand. If the two defaults read each other, the result is an
			// IllegalStateException.
			shiftElementValue = initShim.shiftElementConnectionRealtedLateMargin();
			applyPartialValue = initShim.applyPartialConnectionRelatedLateMargin();
			// Clearing the shim switches the getters to the fields; the barrier makes the null and
			// the field values visible together.
			initShim = null;
			global::System.Threading.Thread.MemoryBarrier();
		}

		// Called by the with* methods, which pass values that are already resolved. No base
		// default is consulted here, so the shim is set and cleared without being read.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private ConnectionRelatedLateMargin(bool shiftElement, bool applyPartial, global::java.time.Duration margin, double factor)
		{
			int shiftFlag = (shiftElement ? 1 : 0);
			int applyFlag = (applyPartial ? 1 : 0);
			initShim = new global::com.draravan.jopt.config.types.ConnectionRelatedLateMargin.InitShim(this, null);
			shiftElementValue = shiftFlag != 0;
			applyPartialValue = applyFlag != 0;
			maxMarginValue = margin;
			marginFactorValue = factor;
			initShim = null;
			global::System.Threading.Thread.MemoryBarrier();
		}

		// Entry point of the staged chain. The declared return type exposes only maxMargin, and
		// each stage's return type exposes only the next step. Callers that cast to Builder, as
		// fromJson and copyOf do, can call the setters in any order, and build() then checks that
		// both required values were given.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static com.draravan.jopt.config.types.ConnectionRelatedLateMargin.MaxMarginBuildStage builder()
		{
			return new com.draravan.jopt.config.types.ConnectionRelatedLateMargin.Builder(null);
		}

		// Compares all four values: flags with ==, maxMargin with Duration.equals, and
		// marginFactor by doubleToLongBits. As a result NaN equals NaN, while 0.0 and -0.0 differ,
		// which matches withMarginFactor and the bits-based Doubles.hashCode used in hashCode.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool equalTo(int synthetic, com.draravan.jopt.config.types.ConnectionRelatedLateMargin another)
		{
            bool result;
            if (shiftElementValue == another.shiftElementValue && applyPartialValue == another.applyPartialValue && maxMarginValue.equals(another.maxMarginValue))
            {
                // Comparing bits instead of using == keeps equals reflexive for a NaN factor,
                // which == would reject.
                result = global::java.lang.Double.doubleToLongBits(marginFactorValue) == global::java.lang.Double.doubleToLongBits(another.marginFactorValue);
            }
            else
            {
                result = false;
            }
			return result;
        }

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[]
		{
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonProperty;",
			"value",
			"shiftElementConnectionRealtedLateMargin"
		})]
		[global::IKVM.Attributes.DynamicAnnotation(new object[]
		{
			(byte)64,
			"Lio/swagger/v3/oas/annotations/media/Schema;",
			"description",
			"The isDoElementShiftConnectionRealtedLateMargin",
			"name",
			"shiftElementConnectionRealtedLateMargin",
			"requiredMode",
			new object[]
			{
				(byte)101,
				"Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;",
				"NOT_REQUIRED"
			}
		})]
		public override bool shiftElementConnectionRealtedLateMargin()
		{
			// Reads the volatile field once into a local, so a constructor clearing it between the
			// null check and the call cannot cause a null dereference. While it is set, the shim's
			// value or base default is returned.
			com.draravan.jopt.config.types.ConnectionRelatedLateMargin.InitShim initShim = this.initShim;
			return (initShim == null) ? shiftElementValue : initShim.shiftElementConnectionRealtedLateMargin();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[]
		{
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonProperty;",
			"value",
			"applyPartialConnectionRelatedLateMargin"
		})]
		[global::IKVM.Attributes.DynamicAnnotation(new object[]
		{
			(byte)64,
			"Lio/swagger/v3/oas/annotations/media/Schema;",
			"description",
			"The applyPartialConnectionRelatedLateMargin",
			"name",
			"applyPartialConnectionRelatedLateMargin",
			"requiredMode",
			new object[]
			{
				(byte)101,
				"Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;",
				"NOT_REQUIRED"
			}
		})]
		public override bool applyPartialConnectionRelatedLateMargin()
		{
			// Same single read as in shiftElementConnectionRealtedLateMargin, for the
			// apply-partial flag.
			com.draravan.jopt.config.types.ConnectionRelatedLateMargin.InitShim initShim = this.initShim;
			return (initShim == null) ? applyPartialValue : initShim.applyPartialConnectionRelatedLateMargin();
		}

		// Jackson writes this as a string because of the JsonFormat shape, as in the PT10M example
		// in the schema. The field is returned with no shim lookup, since it is always stored
		// before the shim is used.
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[]
		{
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonProperty;",
			"value",
			"maxMargin"
		})]
		[global::com.fasterxml.jackson.annotation.JsonFormat(new object[]
		{
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonFormat;",
			"shape",
			new object[]
			{
				(byte)101,
				"Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;",
				"STRING"
			}
		})]
		[global::IKVM.Attributes.DynamicAnnotation(new object[]
		{
			(byte)64,
			"Lio/swagger/v3/oas/annotations/media/Schema;",
			"description",
			"The maxMargin",
			"name",
			"maxMargin",
			"implementation",
			new object[]
			{
				(byte)99,
				"Ljava/lang/String, IKVM/OpenJDK/Core, Version=8/1/5717/0, Culture=neutral, PublicKeyToken=13235d27fcbfff58;"
			},
			"example",
			"PT10M",
			"requiredMode",
			new object[]
			{
				(byte)101,
				"Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;",
				"REQUIRED"
			}
		})]
		public override global::java.time.Duration maxMargin()
		{
			return maxMarginValue;
		}

		// Returned directly from the field, with no shim lookup; like maxMargin, it is stored
		// before the flags are resolved.
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[]
		{
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonProperty;",
			"value",
			"marginFactor"
		})]
		[global::IKVM.Attributes.DynamicAnnotation(new object[]
		{
			(byte)64,
			"Lio/swagger/v3/oas/annotations/media/Schema;",
			"description",
			"The marginFactor between 0 (inclusive) and 1 (inclusive)",
			"name",
			"marginFactor",
			"example",
			"0.2",
			"requiredMode",
			new object[]
			{
				(byte)101,
				"Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;",
				"REQUIRED"
			}
		})]
		public override double marginFactor()
		{
			return marginFactorValue;
		}

		// Returns this when the flag already matches. Otherwise the other three values are copied
		// into a new instance through the four-argument constructor. For example, on an instance
		// whose flag is false, passing true gives a new object and passing false returns the same
		// object.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public com.draravan.jopt.config.types.ConnectionRelatedLateMargin withShiftElementConnectionRealtedLateMargin(bool b)
		{
			int flag = (b ? 1 : 0);
			if ((shiftElementValue ? 1 : 0) == flag)
			{
				return this;
			}
			return new global::com.draravan.jopt.config.types.ConnectionRelatedLateMargin(flag != 0, applyPartialValue, maxMarginValue, marginFactorValue);
		}

		// Same pattern as withShiftElementConnectionRealtedLateMargin, for the apply-partial flag.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public com.draravan.jopt.config.types.ConnectionRelatedLateMargin withApplyPartialConnectionRelatedLateMargin(bool b)
		{
			int flag = (b ? 1 : 0);
			if ((applyPartialValue ? 1 : 0) == flag)
			{
				return this;
			}
			return new global::com.draravan.jopt.config.types.ConnectionRelatedLateMargin(shiftElementValue, flag != 0, maxMarginValue, marginFactorValue);
		}

		// The identity check runs before the null check. Passing the same Duration object returns
		// this, and passing an equal but distinct object still builds a new instance. A null
		// argument reaches requireNonNull and throws NullPointerException with the message
		// maxMargin.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public com.draravan.jopt.config.types.ConnectionRelatedLateMargin withMaxMargin(global::java.time.Duration d)
		{
			if ((object)maxMarginValue == (object)d)
			{
				return this;
			}
			global::java.time.Duration duration = (global::java.time.Duration)global::java.util.Objects.requireNonNull(d, "maxMargin");
			return new global::com.draravan.jopt.config.types.ConnectionRelatedLateMargin(shiftElementValue, applyPartialValue, duration, marginFactorValue);
		}

		// Compared by raw bits, like equalTo. withMarginFactor(NaN) on a NaN value returns this,
		// while changing 0.0 to -0.0 builds a new instance because their bits differ.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public com.draravan.jopt.config.types.ConnectionRelatedLateMargin withMarginFactor(double d)
		{
			if (global::java.lang.Double.doubleToLongBits(marginFactorValue) == global::java.lang.Double.doubleToLongBits(d))
			{
				return this;
			}
			return new global::com.draravan.jopt.config.types.ConnectionRelatedLateMargin(shiftElementValue, applyPartialValue, maxMarginValue, d);
		}

		// Identity check first. Any other object must be this exact sealed type, so a Json holder
		// or another subclass of the abstract base is never equal to an instance, even with the
		// same values. A null argument fails the type test and gives false.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool equals([global::javax.annotation.Nullable(new object[]
		{
			(byte)64,
			"Ljavax/annotation/Nullable;"
		})] object obj)
		{
			if (this == obj)
			{
				return true;
			}
			return obj is com.draravan.jopt.config.types.ConnectionRelatedLateMargin && equalTo(0, (com.draravan.jopt.config.types.ConnectionRelatedLateMargin)obj);
		}

		// Folds the four values with hash = hash * 33 + h (hash << 5 plus hash), starting from
		// 5381. For a true shift flag the first step gives 5381 * 33 + 1231 = 178804. The int
		// arithmetic wraps on overflow. Doubles.hashCode derives from the double's bits, so values
		// equal under equalTo hash alike.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			int hash = 5381;
			hash += (hash << 5) + global::com.google.common.primitives.Booleans.@hashCode(shiftElementValue);
			hash += (hash << 5) + global::com.google.common.primitives.Booleans.@hashCode(applyPartialValue);
			hash += (hash << 5) + maxMarginValue.hashCode();
			hash += (hash << 5) + global::com.google.common.primitives.Doubles.@hashCode(marginFactorValue);
			return hash;
		}

		// Produces text such as
		// ConnectionRelatedLateMargin{shiftElementConnectionRealtedLateMargin=false,
		// applyPartialConnectionRelatedLateMargin=true, maxMargin=PT10M, marginFactor=0.2}.
		// omitNullValues drops null entries, but none of these values is null on a built instance.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return global::com.google.common.@base.MoreObjects.toStringHelper("ConnectionRelatedLateMargin").omitNullValues().add("shiftElementConnectionRealtedLateMargin", shiftElementValue)
				.add("applyPartialConnectionRelatedLateMargin", applyPartialValue)
				.add("maxMargin", maxMarginValue)
				.add("marginFactor", marginFactorValue)
				.toString();
		}

		// Jackson's delegating creator: Jackson first binds the input into a Json holder through
		// its annotated setters, then this method copies the holder into a Builder. Only values
		// present in the input are passed on, so absent flags fall back to base defaults in the
		// constructor. A missing maxMargin or marginFactor makes build() throw
		// IllegalStateException naming the missing values.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Obsolete]
		[global::java.lang.Deprecated(new object[]
		{
			(byte)64,
			"Ljava/lang/Deprecated;"
		})]
		[global::com.fasterxml.jackson.annotation.JsonCreator(new object[]
		{
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonCreator;",
			"mode",
			new object[]
			{
				(byte)101,
				"Lcom/fasterxml/jackson/annotation/JsonCreator+Mode, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;",
				"DELEGATING"
			}
		})]
		internal static com.draravan.jopt.config.types.ConnectionRelatedLateMargin fromJson(com.draravan.jopt.config.types.ConnectionRelatedLateMargin.Json json)
		{
			// Cast to Builder so the setters can be called in any order and only for present
			// values, which the staged interfaces would not allow.
			com.draravan.jopt.config.types.ConnectionRelatedLateMargin.Builder builder = (com.draravan.jopt.config.types.ConnectionRelatedLateMargin.Builder)com.draravan.jopt.config.types.ConnectionRelatedLateMargin.builder();
			if (json.shiftElementConnectionRealtedLateMarginIsSet)
			{
				builder.shiftElementConnectionRealtedLateMargin(json.shiftElementValue);
			}
			if (json.applyPartialConnectionRelatedLateMarginIsSet)
			{
				builder.applyPartialConnectionRelatedLateMargin(json.applyPartialValue);
			}
			// maxMargin has no separate set flag. A null field counts as absent, and that includes
			// an explicit JSON null passed to setMaxMargin.
			if (json.maxMarginValue != null)
			{
				builder.maxMargin(json.maxMarginValue);
			}
			if (json.marginFactorIsSet)
			{
				builder.marginFactor(json.marginFactorValue);
			}
			return (com.draravan.jopt.config.types.ConnectionRelatedLateMargin)builder.build();
		}

		// Returns an existing instance unchanged, since it cannot be modified. Any other
		// implementation of the abstract base is read through its four getters, and each flag is
		// given to the builder as set, so base defaults are not applied again. A null maxMargin
		// from such an instance throws NullPointerException in Builder.maxMargin.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static com.draravan.jopt.config.types.ConnectionRelatedLateMargin copyOf(com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractConnectionRelatedLateMargin instance)
		{
			if (instance is com.draravan.jopt.config.types.ConnectionRelatedLateMargin)
			{
				return (com.draravan.jopt.config.types.ConnectionRelatedLateMargin)instance;
			}
			return
				((com.draravan.jopt.config.types.ConnectionRelatedLateMargin.Builder)com.draravan.jopt.config.types.ConnectionRelatedLateMargin.builder()).shiftElementConnectionRealtedLateMargin(instance.shiftElementConnectionRealtedLateMargin())
				.applyPartialConnectionRelatedLateMargin(instance.applyPartialConnectionRelatedLateMargin())
				.maxMargin(instance.maxMargin())
				.marginFactor(instance.marginFactor())
				.build();
		}

		// Overload taking the marker, so build() can reach the private constructor. Callers pass
		// null, and the marker is not read.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic)]
		internal ConnectionRelatedLateMargin(com.draravan.jopt.config.types.ConnectionRelatedLateMargin.Builder source, com.draravan.jopt.config.types.ConnectionRelatedLateMargin.ConstructorMarker marker)
			: this(source)
		{
		}

		// Calls the base class's own implementation, skipping this class's override; the Evaluate
		// helpers use it during construction.
		internal bool GetBaseShiftElement()
		{
			return base.shiftElementConnectionRealtedLateMargin();
		}

		internal bool GetBaseApplyPartial()
		{
			return base.applyPartialConnectionRelatedLateMargin();
		}

		// Per-construction state that resolves each optional flag once. Each flag has a stage
		// byte: 1 when the builder supplied the value, 0 when it still needs the base default, and
		// 255 while that default is being computed. Reaching a flag whose stage is 255 means the
		// defaults depend on each other, and the shim throws instead of recursing.
		[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.SourceFile(null)]
		internal sealed class InitShim : java.lang.Object
		{
			/// <summary>
			/// Stage of the shift flag, using the codes 0, 255 and 1.
			/// </summary>
			private byte shiftElementConnectionRealtedLateMarginBuildStage;

			private bool shiftElementValue;

			private byte applyPartialConnectionRelatedLateMarginBuildStage;

			private bool applyPartialValue;

			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
			internal global::com.draravan.jopt.config.types.ConnectionRelatedLateMargin owner;

			/// <summary>
			/// Both stages start at 0, so each flag comes from the base default unless the builder
			/// constructor sets it first.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private InitShim(com.draravan.jopt.config.types.ConnectionRelatedLateMargin margin)
			{
				owner = margin;
				shiftElementConnectionRealtedLateMarginBuildStage = 0;
				applyPartialConnectionRelatedLateMarginBuildStage = 0;
			}

			/// <summary>
			/// Lists every flag still at stage 255 when the error is raised. For example, both
			/// names appear when the shift default reads apply-partial and that default reads shift
			/// back.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private string formatInitCycleMessage()
			{
				global::java.util.ArrayList arrayList = new global::java.util.ArrayList();
				if ((int)shiftElementConnectionRealtedLateMarginBuildStage == 255)
				{
					((global::java.util.List)arrayList).@add("shiftElementConnectionRealtedLateMargin");
				}
				if ((int)applyPartialConnectionRelatedLateMarginBuildStage == 255)
				{
					((global::java.util.List)arrayList).@add("applyPartialConnectionRelatedLateMargin");
				}
				return new global::java.lang.StringBuilder().append("Cannot build ConnectionRelatedLateMargin, attribute initializers form cycle ").append(arrayList).toString();
			}

			/// <summary>
			/// Resolves the value once. From stage 0 it sets 255 before calling the base default
			/// and 1 after, so a re-entrant call during evaluation throws and later calls return
			/// the stored value. If the base default throws, the stage stays at 255.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal bool shiftElementConnectionRealtedLateMargin()
			{
				if ((int)shiftElementConnectionRealtedLateMarginBuildStage == 255)
				{
					string s = formatInitCycleMessage();
					throw new java.lang.IllegalStateException(s);
				}
				if ((int)shiftElementConnectionRealtedLateMarginBuildStage == 0)
				{
					shiftElementConnectionRealtedLateMarginBuildStage = 255;
					shiftElementValue = global::com.draravan.jopt.config.types.ConnectionRelatedLateMargin.EvaluateShiftElement(owner);
					shiftElementConnectionRealtedLateMarginBuildStage = 1;
				}
				return shiftElementValue;
			}

			/// <summary>
			/// Builder-supplied value: stored and marked 1, so the getter above does not evaluate a
			/// default for it.
			/// </summary>
			internal void shiftElementConnectionRealtedLateMargin(bool value)
			{
				int flag = (value ? 1 : 0);
				shiftElementValue = (byte)flag != 0;
				shiftElementConnectionRealtedLateMarginBuildStage = 1;
			}

			/// <summary>
			/// Same staged resolution as the shift-flag getter.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal bool applyPartialConnectionRelatedLateMargin()
			{
				if ((int)applyPartialConnectionRelatedLateMarginBuildStage == 255)
				{
					string s = formatInitCycleMessage();
					throw new java.lang.IllegalStateException(s);
				}
				if ((int)applyPartialConnectionRelatedLateMarginBuildStage == 0)
				{
					applyPartialConnectionRelatedLateMarginBuildStage = 255;
					applyPartialValue = global::com.draravan.jopt.config.types.ConnectionRelatedLateMargin.EvaluateApplyPartial(owner);
					applyPartialConnectionRelatedLateMarginBuildStage = 1;
				}
				return applyPartialValue;
			}

			/// <summary>
			/// Mirror of the shift-flag setter, for the apply-partial flag.
			/// </summary>
			internal void applyPartialConnectionRelatedLateMargin(bool value)
			{
				int flag = (value ? 1 : 0);
				applyPartialValue = (byte)flag != 0;
				applyPartialConnectionRelatedLateMarginBuildStage = 1;
			}

			/// <summary>
			/// Overload taking the marker; the outer constructors call it with a null marker.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic)]
            internal InitShim(com.draravan.jopt.config.types.ConnectionRelatedLateMargin margin, com.draravan.jopt.config.types.ConnectionRelatedLateMargin.ConstructorMarker marker)
                : this(margin)
			{
			}
		}

		// Mutable holder that Jackson fills during deserialization before fromJson copies it.
		// Field auto-detection is off, so only the annotated setters bind properties. Each flag,
		// and marginFactor, pairs a value with an IsSet flag so that absence can be told from
		// false or 0.0. The overridden getters throw, so the holder cannot stand in for a built
		// instance.
		[global::IKVM.Attributes.NonNestedInnerClass("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
		[global::System.Obsolete]
		[global::IKVM.Attributes.SourceFile(null)]
		[global::java.lang.Deprecated(new object[]
		{
			(byte)64,
			"Ljava/lang/Deprecated;"
		})]
		[global::com.fasterxml.jackson.databind.annotation.JsonDeserialize(new object[]
		{
			(byte)64,
			"Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;"
		})]
		[global::com.fasterxml.jackson.annotation.JsonAutoDetect(new object[]
		{
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonAutoDetect;",
			"fieldVisibility",
			new object[]
			{
				(byte)101,
				"Lcom/fasterxml/jackson/annotation/JsonAutoDetect+Visibility, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;",
				"NONE"
			}
		})]
		internal sealed class Json : global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractConnectionRelatedLateMargin
		{
			// A JSON false and an absent property both leave this false; only the matching IsSet
			// flag tells the two apart.
			internal bool shiftElementValue;

			internal bool shiftElementConnectionRealtedLateMarginIsSet;

			internal bool applyPartialValue;

			internal bool applyPartialConnectionRelatedLateMarginIsSet;

			// Null until the setter runs; fromJson treats null as absent.
			[global::javax.annotation.Nullable(new object[]
			{
				(byte)64,
				"Ljavax/annotation/Nullable;"
			})]
			internal global::java.time.Duration maxMarginValue;

			internal double marginFactorValue;

			internal bool marginFactorIsSet;

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal Json()
			{
			}

			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[]
			{
				(byte)64,
				"Lcom/fasterxml/jackson/annotation/JsonProperty;",
				"value",
				"shiftElementConnectionRealtedLateMargin"
			})]
			[global::IKVM.Attributes.DynamicAnnotation(new object[]
			{
				(byte)64,
				"Lio/swagger/v3/oas/annotations/media/Schema;",
				"description",
				"The isDoElementShiftConnectionRealtedLateMargin",
				"name",
				"shiftElementConnectionRealtedLateMargin",
				"requiredMode",
				new object[]
				{
					(byte)101,
					"Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;",
					"NOT_REQUIRED"
				}
			})]
			public void setShiftElementConnectionRealtedLateMargin(bool value)
			{
				// Records presence as well as the value, so fromJson passes an explicit false to
				// the builder instead of leaving the base default.
				int flag = (value ? 1 : 0);
				shiftElementValue = (byte)flag != 0;
				shiftElementConnectionRealtedLateMarginIsSet = true;
			}

			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[]
			{
				(byte)64,
				"Lcom/fasterxml/jackson/annotation/JsonProperty;",
				"value",
				"applyPartialConnectionRelatedLateMargin"
			})]
			[global::IKVM.Attributes.DynamicAnnotation(new object[]
			{
				(byte)64,
				"Lio/swagger/v3/oas/annotations/media/Schema;",
				"description",
				"The applyPartialConnectionRelatedLateMargin",
				"name",
				"applyPartialConnectionRelatedLateMargin",
				"requiredMode",
				new object[]
				{
					(byte)101,
					"Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;",
					"NOT_REQUIRED"
				}
			})]
			public void setApplyPartialConnectionRelatedLateMargin(bool value)
			{
				int flag = (value ? 1 : 0);
				applyPartialValue = (byte)flag != 0;
				applyPartialConnectionRelatedLateMarginIsSet = true;
			}

			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[]
			{
				(byte)64,
				"Lcom/fasterxml/jackson/annotation/JsonProperty;",
				"value",
				"maxMargin"
			})]
			[global::com.fasterxml.jackson.annotation.JsonFormat(new object[]
			{
				(byte)64,
				"Lcom/fasterxml/jackson/annotation/JsonFormat;",
				"shape",
				new object[]
				{
					(byte)101,
					"Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;",
					"STRING"
				}
			})]
			[global::IKVM.Attributes.DynamicAnnotation(new object[]
			{
				(byte)64,
				"Lio/swagger/v3/oas/annotations/media/Schema;",
				"description",
				"The maxMargin",
				"name",
				"maxMargin",
				"implementation",
				new object[]
				{
					(byte)99,
					"Ljava/lang/String, IKVM/OpenJDK/Core, Version=8/1/5717/0, Culture=neutral, PublicKeyToken=13235d27fcbfff58;"
				},
				"example",
				"PT10M",
				"requiredMode",
				new object[]
				{
					(byte)101,
					"Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;",
					"REQUIRED"
				}
			})]
			public void setMaxMargin(global::java.time.Duration value)
			{
				// No null check and no set flag are applied here; a null value simply looks absent
				// to fromJson.
				maxMarginValue = value;
			}

			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[]
			{
				(byte)64,
				"Lcom/fasterxml/jackson/annotation/JsonProperty;",
				"value",
				"marginFactor"
			})]
			[global::IKVM.Attributes.DynamicAnnotation(new object[]
			{
				(byte)64,
				"Lio/swagger/v3/oas/annotations/media/Schema;",
				"description",
				"The marginFactor between 0 (inclusive) and 1 (inclusive)",
				"name",
				"marginFactor",
				"example",
				"0.2",
				"requiredMode",
				new object[]
				{
					(byte)101,
					"Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;",
					"REQUIRED"
				}
			})]
			public void setMarginFactor(double value)
			{
				// Marks presence, so a 0.0 sent in the input counts as given and satisfies the
				// builder's required check.
				marginFactorValue = value;
				marginFactorIsSet = true;
			}

			// The holder's getters are not backed by its fields; calling any of them throws
			// UnsupportedOperationException.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool shiftElementConnectionRealtedLateMargin()
			{
				throw new java.lang.UnsupportedOperationException();
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool applyPartialConnectionRelatedLateMargin()
			{
				throw new java.lang.UnsupportedOperationException();
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override global::java.time.Duration maxMargin()
			{
				throw new java.lang.UnsupportedOperationException();
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override double marginFactor()
			{
				throw new java.lang.UnsupportedOperationException();
			}
		}

		// Parameter type that gives the marker overloads a distinct signature. Its constructor
		// throws, so the code here only ever passes null for it.
		[global::System.Runtime.CompilerServices.SpecialName]
		[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.EnclosingMethod(null, null, null)]
		[global::IKVM.Attributes.SourceFile(null)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Synchronized)]
		internal class ConstructorMarker : java.lang.Object
		{
			internal ConstructorMarker()
			{
				throw null;
			}
		}

		// Mutable state for one instance. initBits starts at 3, loses bit 1 when maxMargin is
		// given and bit 2 when marginFactor is given, and build() requires it to reach 0. optBits
		// gains bit 1 for the shift flag and bit 2 for the apply-partial flag. Every setter is
		// strict: giving an attribute a second time throws IllegalStateException.
		[global::IKVM.Attributes.SourceFile(null)]
		[global::IKVM.Attributes.Implements(new string[]
		{
			"com.draravan.jopt.config.types.ConnectionRelatedLateMargin$BuildFinal",
			"com.draravan.jopt.config.types.ConnectionRelatedLateMargin$MarginFactorBuildStage",
			"com.draravan.jopt.config.types.ConnectionRelatedLateMargin$MaxMarginBuildStage"
		})]
		public sealed class Builder : java.lang.Object, com.draravan.jopt.config.types.ConnectionRelatedLateMargin.BuildFinal, com.draravan.jopt.config.types.ConnectionRelatedLateMargin.MarginFactorBuildStage, com.draravan.jopt.config.types.ConnectionRelatedLateMargin.MaxMarginBuildStage
		{
			// Bits in initBits that stay set while the matching required value is missing.
			private const long INIT_BIT_MAX_MARGIN = 1L;

			private const long INIT_BIT_MARGIN_FACTOR = 2L;

			// Bits in optBits that become set once the matching optional flag is given.
			private const long OPT_BIT_SHIFT_ELEMENT_CONNECTION_REALTED_LATE_MARGIN = 1L;

			private const long OPT_BIT_APPLY_PARTIAL_CONNECTION_RELATED_LATE_MARGIN = 2L;

			private long initBits;

			private long optBits;

			private bool shiftElementValue;

			private bool applyPartialValue;

			[global::javax.annotation.Nullable(new object[]
			{
				(byte)64,
				"Ljavax/annotation/Nullable;"
			})]
			private global::java.time.Duration maxMarginValue;

			private double marginFactorValue;

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic)]
			internal Builder(com.draravan.jopt.config.types.ConnectionRelatedLateMargin.ConstructorMarker marker)
				: this()
			{
			}

			// Static accessors that let the outer constructor read the builder's private values
			// and set-state.
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
			internal static global::java.time.Duration GetMaxMargin(com.draravan.jopt.config.types.ConnectionRelatedLateMargin.Builder source)
			{
				return source.maxMarginValue;
			}

			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
			internal static double GetMarginFactor(com.draravan.jopt.config.types.ConnectionRelatedLateMargin.Builder source)
			{
				return source.marginFactorValue;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
			internal static bool IsShiftElementSet(com.draravan.jopt.config.types.ConnectionRelatedLateMargin.Builder source)
			{
				return source.shiftElementConnectionRealtedLateMarginIsSet();
			}

			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
			internal static bool GetShiftElement(com.draravan.jopt.config.types.ConnectionRelatedLateMargin.Builder source)
			{
				return source.shiftElementValue;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
			internal static bool IsApplyPartialSet(com.draravan.jopt.config.types.ConnectionRelatedLateMargin.Builder source)
			{
				return source.applyPartialConnectionRelatedLateMarginIsSet();
			}

			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
			internal static bool GetApplyPartial(com.draravan.jopt.config.types.ConnectionRelatedLateMargin.Builder source)
			{
				return source.applyPartialValue;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[]
			{
				(byte)64,
				"Lcom/fasterxml/jackson/annotation/JsonProperty;",
				"value",
				"applyPartialConnectionRelatedLateMargin"
			})]
			public com.draravan.jopt.config.types.ConnectionRelatedLateMargin.Builder applyPartialConnectionRelatedLateMargin(bool b)
			{
				// Throws if the flag was already given, then sets bit 2 of optBits so the outer
				// constructor pushes this value into the shim instead of using the base default.
				int flag = (b ? 1 : 0);
				checkNotIsSet(applyPartialConnectionRelatedLateMarginIsSet(), "applyPartialConnectionRelatedLateMargin");
				applyPartialValue = (byte)flag != 0;
				optBits |= 2L;
				return this;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public com.draravan.jopt.config.types.ConnectionRelatedLateMargin build()
			{
				// Fails with a message listing any missing required values; otherwise builds
				// through the marker overload, whose constructor reads this builder's current
				// state.
				checkRequiredAttributes();
				return new com.draravan.jopt.config.types.ConnectionRelatedLateMargin(this, null);
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[]
			{
				(byte)64,
				"Lcom/fasterxml/jackson/annotation/JsonProperty;",
				"value",
				"marginFactor"
			})]
			public com.draravan.jopt.config.types.ConnectionRelatedLateMargin.Builder marginFactor(double d)
			{
				// &= -3 clears bit 2 (-3 is ~2). Starting from initBits 3 it leaves 1, meaning
				// only maxMargin is still missing. Any double is accepted, including NaN.
				checkNotIsSet(marginFactorIsSet(), "marginFactor");
				marginFactorValue = d;
				initBits &= -3L;
				return this;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[]
			{
				(byte)64,
				"Lcom/fasterxml/jackson/annotation/JsonProperty;",
				"value",
				"maxMargin"
			})]
			[global::com.fasterxml.jackson.annotation.JsonFormat(new object[]
			{
				(byte)64,
				"Lcom/fasterxml/jackson/annotation/JsonFormat;",
				"shape",
				new object[]
				{
					(byte)101,
					"Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;",
					"STRING"
				}
			})]
			public com.draravan.jopt.config.types.ConnectionRelatedLateMargin.Builder maxMargin(global::java.time.Duration d)
			{
				// The strict check runs before the null check, so a second call throws
				// IllegalStateException even with a null argument. &= -2 clears bit 1 (~1): 3
				// becomes 2, leaving marginFactor as the only missing value.
				checkNotIsSet(maxMarginIsSet(), "maxMargin");
				maxMarginValue = (global::java.time.Duration)global::java.util.Objects.requireNonNull(d, "maxMargin");
				initBits &= -2L;
				return this;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[]
			{
				(byte)64,
				"Lcom/fasterxml/jackson/annotation/JsonProperty;",
				"value",
				"shiftElementConnectionRealtedLateMargin"
			})]
			public com.draravan.jopt.config.types.ConnectionRelatedLateMargin.Builder shiftElementConnectionRealtedLateMargin(bool b)
			{
				// Mirror of the apply-partial setter, using bit 1 of optBits.
				int flag = (b ? 1 : 0);
				checkNotIsSet(shiftElementConnectionRealtedLateMarginIsSet(), "shiftElementConnectionRealtedLateMargin");
				shiftElementValue = (byte)flag != 0;
				optBits |= 1L;
				return this;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private Builder()
			{
				// Both required bits start set: 1 for maxMargin and 2 for marginFactor.
				initBits = 3L;
			}

			// True once applyPartialConnectionRelatedLateMargin has set bit 2 of optBits.
			private bool applyPartialConnectionRelatedLateMarginIsSet()
			{
                bool result;
                if ((optBits & 0x2) != 0L)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
                return result;
            }

			// Shared by all four setters; a true isSet throws, with the attribute name appended to
			// the message.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private static void checkNotIsSet(bool isSet, string name)
			{
				int flag = (isSet ? 1 : 0);
				if (flag != 0)
				{
					string s = global::java.lang.String.instancehelper_concat("Builder of ConnectionRelatedLateMargin is strict, attribute is already set: ", name);
					throw new java.lang.IllegalStateException(s);
				}
			}

			// Any bit left in initBits means a required value is missing.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private void checkRequiredAttributes()
			{
				if (initBits != 0L)
				{
					string s = formatRequiredAttributesMessage();
					throw new java.lang.IllegalStateException(s);
				}
			}

			// Names each required value whose bit is still set. For example, with initBits 2 the
			// message ends with [marginFactor].
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private string formatRequiredAttributesMessage()
			{
				global::java.util.ArrayList arrayList = new global::java.util.ArrayList();
				if (!maxMarginIsSet())
				{
					((global::java.util.List)arrayList).@add("maxMargin");
				}
				if (!marginFactorIsSet())
				{
					((global::java.util.List)arrayList).@add("marginFactor");
				}
				return new global::java.lang.StringBuilder().append("Cannot build ConnectionRelatedLateMargin, some of required attributes are not set ").append(arrayList).toString();
			}

			// Opposite sense to the optional flags: a cleared bit 2 in initBits means marginFactor
			// was given.
			private bool marginFactorIsSet()
			{
                bool result;
                if ((initBits & 0x2) != 0L)
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
                return result;
            }

			// A cleared bit 1 in initBits means maxMargin was given.
			private bool maxMarginIsSet()
			{
                bool result;
                if ((initBits & 0x1) != 0L)
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
                return result;
            }

			// True once shiftElementConnectionRealtedLateMargin has set bit 1 of optBits.
			private bool shiftElementConnectionRealtedLateMarginIsSet()
			{
                bool result;
                if ((optBits & 0x1) != 0L)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
                return result;
            }

			// Adapter for the staged interfaces: returns the same builder typed as the next stage.
			// These hidden Accept methods are reached through the explicit interface members at
			// the end of the class.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[]
			{
				(byte)64,
				"Lcom/fasterxml/jackson/annotation/JsonProperty;",
				"value",
				"maxMargin"
			})]
			[global::com.fasterxml.jackson.annotation.JsonFormat(new object[]
			{
				(byte)64,
				"Lcom/fasterxml/jackson/annotation/JsonFormat;",
				"shape",
				new object[]
				{
					(byte)101,
					"Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;",
					"STRING"
				}
			})]
			public com.draravan.jopt.config.types.ConnectionRelatedLateMargin.MarginFactorBuildStage AcceptMaxMargin(global::java.time.Duration d)
			{
				return maxMargin(d);
			}

			// Moves the chain on to BuildFinal after the strict marginFactor setter has run.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[]
			{
				(byte)64,
				"Lcom/fasterxml/jackson/annotation/JsonProperty;",
				"value",
				"marginFactor"
			})]
			public com.draravan.jopt.config.types.ConnectionRelatedLateMargin.BuildFinal AcceptMarginFactor(double d)
			{
				return marginFactor(d);
			}

			// Returns the builder typed as BuildFinal, so further optional flags or build() can
			// follow; the round trip through an int leaves the bool unchanged.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[]
			{
				(byte)64,
				"Lcom/fasterxml/jackson/annotation/JsonProperty;",
				"value",
				"applyPartialConnectionRelatedLateMargin"
			})]
			public com.draravan.jopt.config.types.ConnectionRelatedLateMargin.BuildFinal AcceptApplyPartial(bool b)
			{
				int flag = (b ? 1 : 0);
				return applyPartialConnectionRelatedLateMargin((byte)flag != 0);
			}

			// Same adapter as AcceptApplyPartial, for the shift flag.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[]
			{
				(byte)64,
				"Lcom/fasterxml/jackson/annotation/JsonProperty;",
				"value",
				"shiftElementConnectionRealtedLateMargin"
			})]
			public com.draravan.jopt.config.types.ConnectionRelatedLateMargin.BuildFinal AcceptShiftElement(bool b)
			{
				int flag = (b ? 1 : 0);
				return shiftElementConnectionRealtedLateMargin((byte)flag != 0);
			}
            // The explicit interface members route typed stage calls through the Accept adapters
            // to the strict public setters, so the staged path gets the same duplicate and null
            // checks.
            com.draravan.jopt.config.types.ConnectionRelatedLateMargin.BuildFinal BuildFinal.shiftElementConnectionRealtedLateMargin(bool value)
            {
                return AcceptShiftElement(value);
            }
            com.draravan.jopt.config.types.ConnectionRelatedLateMargin.BuildFinal BuildFinal.applyPartialConnectionRelatedLateMargin(bool value)
			{
				return AcceptApplyPartial(value);
			}

			// Second-stage call: delegates to AcceptMarginFactor and hands back BuildFinal.
			com.draravan.jopt.config.types.ConnectionRelatedLateMargin.BuildFinal MarginFactorBuildStage.marginFactor(double value)
			{
				return AcceptMarginFactor(value);
            }
            // First-stage call: delegates to AcceptMaxMargin, so requireNonNull and the strict
            // check apply here too.
            com.draravan.jopt.config.types.ConnectionRelatedLateMargin.MarginFactorBuildStage MaxMarginBuildStage.maxMargin(global::java.time.Duration value)
			{
				return AcceptMaxMargin(value);
			}
		}

		// Last stage: each optional flag, which the builder allows at most once, and build().
		[global::IKVM.Attributes.SourceFile(null)]
		public interface BuildFinal
		{
			com.draravan.jopt.config.types.ConnectionRelatedLateMargin.BuildFinal shiftElementConnectionRealtedLateMargin(bool b);

			com.draravan.jopt.config.types.ConnectionRelatedLateMargin.BuildFinal applyPartialConnectionRelatedLateMargin(bool b);

			com.draravan.jopt.config.types.ConnectionRelatedLateMargin build();
		}

		// Second stage, reached only through maxMargin; returns BuildFinal.
		[global::IKVM.Attributes.SourceFile(null)]
		public interface MarginFactorBuildStage
		{
			com.draravan.jopt.config.types.ConnectionRelatedLateMargin.BuildFinal marginFactor(double d);
		}

		// First stage, returned by builder(); its only step is maxMargin.
		[global::IKVM.Attributes.SourceFile(null)]
		public interface MaxMarginBuildStage
		{
			com.draravan.jopt.config.types.ConnectionRelatedLateMargin.MarginFactorBuildStage maxMargin(global::java.time.Duration d);
		}
	}
}
