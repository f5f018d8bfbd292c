/*
 * Holds an immutable value pairing an encoded polyline string with a precision, plus a decoded
 * list of Position values worked out once during construction. Instances come from the staged
 * Builder, from of, from the with-methods, from copyOf, or from Jackson through the Json holder
 * and fromJson. During construction an InitShim is installed, so the precision and decodedPolyline
 * accessors route through it. That lets the base-class defaults for those two values be computed
 * lazily, in any order, with cycles detected. When construction ends the shim is cleared and the
 * accessors read the final fields instead.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;

using ikvm.@internal;
using ikvm.runtime;


namespace com.draravan.jopt.config.types
{
	/// <summary>
	/// Sealed, so the with-methods and the equality check can rely on every instance having exactly
	/// these three fields.
	/// </summary>
	[global::IKVM.Attributes.SourceFile(null)]
	[global::IKVM.Attributes.NonNestedInnerClass("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
	[global::javax.annotation.CheckReturnValue]
	[global::javax.annotation.ParametersAreNonnullByDefault]
	public sealed class EncodedPolyline : global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractEncodedPolyline
	{
		/// <summary>
		/// Required and never null on the Builder and of paths, where it is checked with
		/// requireNonNull.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Private)]
		private readonly global::System.String encodedPolylineValue;

		/// <summary>
		/// Either taken from the builder or constructor argument, or, when none is given, from the
		/// base class default through the shim.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Private)]
		private readonly global::System.Double precisionValue;

		/// <summary>
		/// Derived during construction from the base class decodedPolyline, never given by the
		/// caller; it is not serialized and is excluded from JSON via JsonIgnore on its accessor.
		/// </summary>
		[global::System.NonSerialized]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Transient)]
		[global::IKVM.Attributes.Signature("Ljava/util/List<Lcom/draravan/jopt/config/types/Position;>;")]
		private readonly global::java.util.List decodedPolylineValue;

		/// <summary>
		/// Marks an attribute whose initializer is currently running; hitting this value again
		/// means a cycle.
		/// </summary>
		private const global::System.Byte STAGE_INITIALIZING = (byte)255;

		/// <summary>
		/// Zero is the default byte, so a fresh InitShim already reads as uninitialized for both
		/// attributes.
		/// </summary>
		private const global::System.Byte STAGE_UNINITIALIZED = (byte)0;

		private const global::System.Byte STAGE_INITIALIZED = (byte)1;

		/// <summary>
		/// Non-null only while a constructor runs; volatile so the accessors see the switch from
		/// shim to fields.
		/// </summary>
		[global::System.NonSerialized]
		private volatile global::com.draravan.jopt.config.types.EncodedPolyline.InitShim initShim;

		/// <summary>
		/// Reference equality short-circuits; otherwise only another EncodedPolyline can be equal,
		/// and the field comparison is in equalTo.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override global::System.Boolean equals([global::javax.annotation.Nullable] global::System.Object obj)
		{
			unchecked
			{
				if (object.ReferenceEquals(this, obj))
				{
					return true;
				}

				return obj is global::com.draravan.jopt.config.types.EncodedPolyline && equalTo(0, (global::com.draravan.jopt.config.types.EncodedPolyline) obj);
			}
		}

		/// <summary>
		/// Combines the three fields with the h*33+x scheme, because h += (h &lt;&lt; 5) + x equals
		/// h = 33h + x.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override global::System.Int32 hashCode()
		{
			unchecked
			{
				// Starting from 5381, the first step gives 5381 + 172192 + a = 177573 + a, where a
				// is the string hash; later steps wrap silently inside unchecked.
				var h = 5381;
				h += (h << 5) + global::java.lang.String.instancehelper_hashCode(encodedPolylineValue);
				h += (h << 5) + global::com.google.common.primitives.Doubles.hashCode(precisionValue);
				h += (h << 5) + decodedPolylineValue.hashCode();
				return h;
			}
		}

		/// <summary>
		/// Builder path; the shim must exist before any accessor can be reached, so it is assigned
		/// first and followed by a barrier.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private EncodedPolyline(global::com.draravan.jopt.config.types.EncodedPolyline.Builder builder)
		{
			initShim = new global::com.draravan.jopt.config.types.EncodedPolyline.InitShim(this, null);
			global::System.Threading.Thread.MemoryBarrier();
			this.encodedPolylineValue = com.draravan.jopt.config.types.EncodedPolyline.Builder.ReadEncodedPolyline(builder);
			// An explicitly set precision is pushed into the shim and marked initialized, so the
			// base default is never consulted for it.
			if (com.draravan.jopt.config.types.EncodedPolyline.Builder.IsPrecisionSet(builder))
			{
				initShim.precision(com.draravan.jopt.config.types.EncodedPolyline.Builder.ReadPrecisionValue(builder));
			}

			// Precision is settled before decodedPolyline is asked for, so a base decodedPolyline
			// that calls precision() gets the value via the shim instead of an unset field.
			this.precisionValue = initShim.precision();
			this.decodedPolylineValue = initShim.decodedPolyline();
			// From here the accessors return the readonly fields; the barrier publishes that
			// switch.
			initShim = null;
			global::System.Threading.Thread.MemoryBarrier();
		}

		/// <summary>
		/// Used by of; only the string is given, so precision falls back to the base default
		/// through the shim.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private EncodedPolyline(global::System.String encodedPolyline)
		{
			initShim = new global::com.draravan.jopt.config.types.EncodedPolyline.InitShim(this, null);
			global::System.Threading.Thread.MemoryBarrier();
			this.encodedPolylineValue = (global::System.String)global::java.util.Objects.requireNonNull(encodedPolyline, "encodedPolyline");
			this.precisionValue = initShim.precision();
			this.decodedPolylineValue = initShim.decodedPolyline();
			initShim = null;
			global::System.Threading.Thread.MemoryBarrier();
		}

		/// <summary>
		/// Used by the with-methods; precision is always supplied, and decodedPolyline is
		/// recomputed for the new pair.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private EncodedPolyline(global::System.String encodedPolyline, global::System.Double precision)
		{
			initShim = new global::com.draravan.jopt.config.types.EncodedPolyline.InitShim(this, null);
			global::System.Threading.Thread.MemoryBarrier();
			this.encodedPolylineValue = encodedPolyline;
			initShim.precision(precision);
			this.precisionValue = initShim.precision();
			this.decodedPolylineValue = initShim.decodedPolyline();
			initShim = null;
			global::System.Threading.Thread.MemoryBarrier();
		}

		/// <summary>
		/// Returned as the first stage type, so at compile time callers must give encodedPolyline
		/// before precision or build become reachable.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static global::com.draravan.jopt.config.types.EncodedPolyline.EncodedPolylineBuildStage builder()
		{
			return new global::com.draravan.jopt.config.types.EncodedPolyline.Builder(null);
		}

		/// <summary>
		/// Precision is compared by its bit pattern, so NaN equals NaN while 0.0 and -0.0 differ,
		/// consistent with hashCode using Doubles.hashCode.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private global::System.Boolean equalTo(global::System.Int32 index, global::com.draravan.jopt.config.types.EncodedPolyline anotherInstance)
		{
			return encodedPolylineValue.Equals(anotherInstance.encodedPolylineValue) && global::java.lang.Double.doubleToLongBits(precisionValue) == global::java.lang.Double.doubleToLongBits(anotherInstance.precisionValue) && decodedPolylineValue.equals(anotherInstance.decodedPolylineValue);
		}

		[global::com.fasterxml.jackson.annotation.JsonProperty("encodedPolyline")]
		[global::io.swagger.v3.oas.annotations.media.Schema(name="encodedPolyline", description="An encoded polyline (see e.g.: https://developers.google.com/maps/documentation/utilities/polylinealgorithm).", requiredMode=global::io.swagger.v3.oas.annotations.media.Schema.RequiredMode.REQUIRED)]
		public sealed override global::System.String encodedPolyline()
		{
			return encodedPolylineValue;
		}

		/// <summary>
		/// While the shim is present this may trigger the lazy base-default computation; afterwards
		/// it is a plain field read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::com.fasterxml.jackson.annotation.JsonProperty("precision")]
		[global::io.swagger.v3.oas.annotations.media.Schema(name="precision", description="The precision of the encoded polyline.", requiredMode=global::io.swagger.v3.oas.annotations.media.Schema.RequiredMode.REQUIRED)]
		public sealed override global::System.Double precision()
		{
			// The volatile field is read once into a local so the null check and the call use the
			// same reference.
			var shimInstance = initShim;
			return shimInstance != null ? shimInstance.precision() : precisionValue;
		}

		/// <summary>
		/// Marked JsonIgnore, so it is not written out even though it also carries a JsonProperty
		/// name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::com.fasterxml.jackson.annotation.JsonProperty("decodedPolyline")]
		[global::com.fasterxml.jackson.annotation.JsonIgnore]
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/Position;>;")]
		public sealed override global::java.util.List decodedPolyline()
		{
			var shimInstance = initShim;
			return shimInstance != null ? shimInstance.decodedPolyline() : decodedPolylineValue;
		}

		/// <summary>
		/// Returns the same instance when the string is unchanged, otherwise a new value keeping
		/// the current precision; a null argument throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.EncodedPolyline withEncodedPolyline(global::System.String str)
		{
			var newValue = (global::System.String) global::java.util.Objects.requireNonNull(str, "encodedPolyline");
			return encodedPolylineValue.Equals(newValue) ? this : new global::com.draravan.jopt.config.types.EncodedPolyline(newValue, precisionValue);
		}

		/// <summary>
		/// Same-instance return uses the bit-pattern comparison, so withPrecision(NaN) on a NaN
		/// precision returns this.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.EncodedPolyline withPrecision(global::System.Double d)
		{
			return global::java.lang.Double.doubleToLongBits(precisionValue) == global::java.lang.Double.doubleToLongBits(d) ? this : new global::com.draravan.jopt.config.types.EncodedPolyline(encodedPolylineValue, d);
		}

		/// <summary>
		/// The three fields are normally non-null, so omitNullValues rarely drops anything here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override global::System.String toString()
		{
			return global::com.google.common.@base.MoreObjects
				.toStringHelper("EncodedPolyline")
				.omitNullValues()
				.add("encodedPolyline", encodedPolylineValue)
				.add("precision", precisionValue)
				.add("decodedPolyline", decodedPolylineValue)
				.toString();
		}

		/// <summary>
		/// Jackson first fills a Json holder through its setters, and this copies whatever was
		/// supplied into a strict Builder.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::System.Obsolete]
		[global::java.lang.Deprecated]
		[global::com.fasterxml.jackson.annotation.JsonCreator(mode=global::com.fasterxml.jackson.annotation.JsonCreator.Mode.DELEGATING)]
		internal static global::com.draravan.jopt.config.types.EncodedPolyline fromJson(global::com.draravan.jopt.config.types.EncodedPolyline.Json json)
		{
			// The cast reaches the full Builder, skipping the staged interface order.
			var instanceBuilder = (global::com.draravan.jopt.config.types.EncodedPolyline.Builder) builder();
			// A missing encodedPolyline is left unset, so build throws listing it as a required
			// attribute.
			if (json.EncodedPolylineInput != null)
			{
				instanceBuilder.encodedPolyline(json.EncodedPolylineInput);
			}

			// The flag separates an explicit precision of 0.0 from one that was never sent; if
			// unsent, the base default applies.
			if (json.precisionIsSet)
			{
				instanceBuilder.precision(json.PrecisionInput);
			}

			return instanceBuilder.build();
		}

		/// <summary>
		/// Throws if the string is null; precision and decodedPolyline both come from the base
		/// defaults.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static global::com.draravan.jopt.config.types.EncodedPolyline of(global::System.String str)
		{
			return new global::com.draravan.jopt.config.types.EncodedPolyline(str);
		}

		/// <summary>
		/// An existing EncodedPolyline is returned as is because it is immutable; any other
		/// implementation is copied field by field.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::com.draravan.jopt.config.types.EncodedPolyline copyOf(global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractEncodedPolyline instance)
		{
			if (instance is global::com.draravan.jopt.config.types.EncodedPolyline)
			{
				return (global::com.draravan.jopt.config.types.EncodedPolyline) instance;
			}

			// The source's decodedPolyline is not copied; the new instance derives its own from
			// the copied string and precision.
			return ((com.draravan.jopt.config.types.EncodedPolyline.Builder) builder())
				.encodedPolyline(instance.encodedPolyline())
				.precision((global::System.Double) instance.precision())
				.build();
		}

		/// <summary>
		/// Lets the shim call the base class precision default, which the overriding accessor would
		/// otherwise hide.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal static global::System.Double ReadPrecision(global::com.draravan.jopt.config.types.EncodedPolyline instance)
		{
			return instance.BasePrecision();
		}

		/// <summary>
		/// Base-default counterpart for decodedPolyline, used by the shim the same way.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal static global::java.util.List ReadDecodedPolyline(global::com.draravan.jopt.config.types.EncodedPolyline instance)
		{
			return instance.BaseDecodedPolyline();
		}

		/// <summary>
		/// The marker argument is only ever passed as null; it just gives Builder.build a distinct
		/// constructor to call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic)]
		internal EncodedPolyline(com.draravan.jopt.config.types.EncodedPolyline.Builder builder, com.draravan.jopt.config.types.EncodedPolyline.InitMarker syntheticArgument0)
			: this(builder)
		{
		}

		/// <summary>
		/// Calls base.precision() directly, bypassing this class's override that would route back
		/// into the shim.
		/// </summary>
		internal global::System.Double BasePrecision()
		{
			return base.precision();
		}

		internal global::java.util.List BaseDecodedPolyline()
		{
			return base.decodedPolyline();
		}

		/// <summary>
		/// Mutable holder that Jackson fills through setters, because the main type has no setters;
		/// it only feeds fromJson.
		/// </summary>
		[Obsolete]
		[global::java.lang.Deprecated]
		[global::IKVM.Attributes.NonNestedInnerClass("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
		[global::IKVM.Attributes.SourceFile(null)]
		[global::com.fasterxml.jackson.databind.annotation.JsonDeserialize]
		[global::com.fasterxml.jackson.annotation.JsonAutoDetect(fieldVisibility=global::com.fasterxml.jackson.annotation.JsonAutoDetect.Visibility.NONE)]
		internal sealed class Json : global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractEncodedPolyline
		{
			[javax.annotation.Nullable]
			internal global::System.String EncodedPolylineInput;

			/// <summary>
			/// Meaningful only when precisionIsSet is true.
			/// </summary>
			internal global::System.Double PrecisionInput;

			/// <summary>
			/// Set only by setPrecision, so precision can be forwarded to the builder even when its
			/// value is 0.0.
			/// </summary>
			internal global::System.Boolean precisionIsSet;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Json()
			{
			}

			[global::com.fasterxml.jackson.annotation.JsonProperty("encodedPolyline")]
			[global::io.swagger.v3.oas.annotations.media.Schema(name="encodedPolyline", description="An encoded polyline (see e.g.: https://developers.google.com/maps/documentation/utilities/polylinealgorithm).", requiredMode=global::io.swagger.v3.oas.annotations.media.Schema.RequiredMode.REQUIRED)]
			public void setEncodedPolyline(global::System.String encodedPolyline)
			{
				this.EncodedPolylineInput = (global::System.String) encodedPolyline;
			}

			[global::com.fasterxml.jackson.annotation.JsonProperty("precision")]
			[global::io.swagger.v3.oas.annotations.media.Schema(name="precision", description="The precision of the encoded polyline.", requiredMode=global::io.swagger.v3.oas.annotations.media.Schema.RequiredMode.REQUIRED)]
			public void setPrecision(global::System.Double precision)
			{
				this.PrecisionInput = (global::System.Double) precision;
				this.precisionIsSet = true;
			}

			/// <summary>
			/// The holder is never used as a real value, so all three accessors throw.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public sealed override global::System.String encodedPolyline()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public sealed override global::System.Double precision()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/Position;>;")]
			[global::com.fasterxml.jackson.annotation.JsonIgnore]
			public sealed override global::java.util.List decodedPolyline()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}
		}

		/// <summary>
		/// The constructor throws, so no instance is ever made; null is the only value passed where
		/// this type is expected.
		/// </summary>
		[global::IKVM.Attributes.SourceFile(null)]
		[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal class InitMarker : java.lang.Object
		{
			internal InitMarker()
			{
				throw null;
			}
		}

		/// <summary>
		/// Per-construction helper that tracks, for each derived attribute, whether it is unset,
		/// being computed or done, and stores the computed value.
		/// </summary>
		[global::IKVM.Attributes.SourceFile(null)]
		[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		internal sealed class InitShim : java.lang.Object
		{
			/// <summary>
			/// Holds one of the three STAGE constants.
			/// </summary>
			private global::System.Byte precisionBuildStage;

			private global::System.Double precisionValue;

			private global::System.Byte decodedPolylineBuildStage;

			[global::IKVM.Attributes.Signature("Ljava/util/List<Lcom/draravan/jopt/config/types/Position;>;")]
			private global::java.util.List decodedPolylineValue;

			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
			internal global::com.draravan.jopt.config.types.EncodedPolyline Owner;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic)]
			internal InitShim(com.draravan.jopt.config.types.EncodedPolyline enclosingInstance, com.draravan.jopt.config.types.EncodedPolyline.InitMarker syntheticArgument0)
				: this(enclosingInstance)
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/Position;>;")]
			internal global::java.util.List decodedPolyline()
			{
				// Reaching this while decodedPolyline is still being computed means its own
				// initializer asked for it again, directly or through precision.
				if (decodedPolylineBuildStage == STAGE_INITIALIZING)
				{
					var attributes = formatInitCycleMessage();
					throw new global::java.lang.IllegalStateException(attributes);
				}

				if (decodedPolylineBuildStage == STAGE_UNINITIALIZED)
				{
					// Marked as in progress before the base call so any re-entry through the
					// owner's accessor is caught above.
					decodedPolylineBuildStage = STAGE_INITIALIZING;
					// A null from the base default throws here, naming decodedPolyline.
					this.decodedPolylineValue = (global::java.util.List) global::java.util.Objects.requireNonNull(com.draravan.jopt.config.types.EncodedPolyline.ReadDecodedPolyline(Owner), "decodedPolyline");
					decodedPolylineBuildStage = STAGE_INITIALIZED;
				}

				return decodedPolylineValue;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal global::System.Double precision()
			{
				// Same cycle guard as decodedPolyline; e.g. precision needing decodedPolyline
				// needing precision ends here.
				if (precisionBuildStage == STAGE_INITIALIZING)
				{
					var attributes = formatInitCycleMessage();
					throw new global::java.lang.IllegalStateException(attributes);
				}

				if (precisionBuildStage == STAGE_UNINITIALIZED)
				{
					precisionBuildStage = STAGE_INITIALIZING;
					this.precisionValue = (global::System.Double) com.draravan.jopt.config.types.EncodedPolyline.ReadPrecision(Owner);
					precisionBuildStage = STAGE_INITIALIZED;
				}

				return precisionValue;
			}

			/// <summary>
			/// Used for an explicitly given precision; marking it initialized means the lazy branch
			/// never runs.
			/// </summary>
			internal void precision(global::System.Double precision)
			{
				this.precisionValue = (global::System.Double) precision;
				precisionBuildStage = STAGE_INITIALIZED;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private InitShim(com.draravan.jopt.config.types.EncodedPolyline enclosingInstance)
			{
				Owner = enclosingInstance;
				precisionBuildStage = STAGE_UNINITIALIZED;
				decodedPolylineBuildStage = STAGE_UNINITIALIZED;
			}

			/// <summary>
			/// Lists only the attributes still marked in progress, e.g. [precision,
			/// decodedPolyline] for a two-way cycle.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private global::System.String formatInitCycleMessage()
			{
				var attributes = new global::java.util.ArrayList();
				if (precisionBuildStage == STAGE_INITIALIZING)
				{
					attributes.add("precision");
				}

				if (decodedPolylineBuildStage == STAGE_INITIALIZING)
				{
					attributes.add("decodedPolyline");
				}

				return new global::java.lang.StringBuilder().append("Cannot build EncodedPolyline, attribute initializers form cycle ").append(attributes).toString();
			}
		}

		/// <summary>
		/// Strict builder: each attribute can be set at most once, and build checks that
		/// encodedPolyline was given.
		/// </summary>
		[global::IKVM.Attributes.SourceFile(null)]
		public sealed class Builder : java.lang.Object, global::com.draravan.jopt.config.types.EncodedPolyline.BuildFinal, global::com.draravan.jopt.config.types.EncodedPolyline.EncodedPolylineBuildStage
		{
			/// <summary>
			/// initBits holds required attributes still missing, optBits holds optional ones
			/// already set, so both share the value 1 without clashing.
			/// </summary>
			private const global::System.Int64 INIT_BIT_ENCODED_POLYLINE = (long)1L;

			private const global::System.Int64 OPT_BIT_PRECISION = (long)1L;

			private global::System.Int64 initBits;

			private global::System.Int64 optBits;

			[javax.annotation.Nullable]
			private global::System.String encodedPolylineValue;

			private global::System.Double precisionValue;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic)]
			internal Builder(com.draravan.jopt.config.types.EncodedPolyline.InitMarker syntheticArgument0)
				: this()
			{
			}

			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
			internal static global::System.String ReadEncodedPolyline(com.draravan.jopt.config.types.EncodedPolyline.Builder instance)
			{
				return instance.encodedPolylineValue;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
			internal static global::System.Boolean IsPrecisionSet(com.draravan.jopt.config.types.EncodedPolyline.Builder instance)
			{
				return instance.precisionIsSet();
			}

			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
			internal static global::System.Double ReadPrecisionValue(com.draravan.jopt.config.types.EncodedPolyline.Builder instance)
			{
				return instance.precisionValue;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.EncodedPolyline build()
			{
				checkRequiredAttributes();
				return new global::com.draravan.jopt.config.types.EncodedPolyline(this, null);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::com.fasterxml.jackson.annotation.JsonProperty("encodedPolyline")]
			public global::com.draravan.jopt.config.types.EncodedPolyline.Builder encodedPolyline(global::System.String str)
			{
				// A second call throws IllegalStateException instead of overwriting.
				checkNotIsSet(encodedPolylineIsSet(), "encodedPolyline");
				this.encodedPolylineValue = (global::System.String) global::java.util.Objects.requireNonNull(str, "encodedPolyline");
				// Clearing the bit records that the required attribute has been supplied.
				initBits &= ~INIT_BIT_ENCODED_POLYLINE;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::com.fasterxml.jackson.annotation.JsonProperty("precision")]
			public global::com.draravan.jopt.config.types.EncodedPolyline.Builder precision(global::System.Double d)
			{
				// Strictness also applies to precision, so setting it twice throws.
				checkNotIsSet(precisionIsSet(), "precision");
				this.precisionValue = (global::System.Double) d;
				optBits |= OPT_BIT_PRECISION;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private Builder()
			{
				// Starts with encodedPolyline marked missing; e.g. builder().build() sees initBits
				// 1 and throws listing encodedPolyline.
				this.initBits = INIT_BIT_ENCODED_POLYLINE;
			}

			/// <summary>
			/// The message names the attribute that was set twice.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private static void checkNotIsSet(global::System.Boolean isSet, global::System.String name)
			{
				if (isSet)
				{
					throw new global::java.lang.IllegalStateException("Builder of EncodedPolyline is strict, attribute is already set: " + name);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void checkRequiredAttributes()
			{
				// Any remaining bit means a required attribute was never supplied.
				if (initBits != 0L)
				{
					var attributes = formatRequiredAttributesMessage();
					throw new global::java.lang.IllegalStateException(attributes);
				}
			}

			private global::System.Boolean encodedPolylineIsSet()
			{
				// Set means the required bit has been cleared.
				return (initBits & INIT_BIT_ENCODED_POLYLINE) == (long)0L;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private global::System.String formatRequiredAttributesMessage()
			{
				var attributes = new global::java.util.ArrayList();
				if (!encodedPolylineIsSet())
				{
					attributes.add("encodedPolyline");
				}

				return new global::java.lang.StringBuilder().append("Cannot build EncodedPolyline, some of required attributes are not set ").append(attributes).toString();
			}

			private global::System.Boolean precisionIsSet()
			{
				// Set means the optional bit has been added, the reverse sense of
				// encodedPolylineIsSet.
				return (optBits & OPT_BIT_PRECISION) != (long)0L;
			}

			/// <summary>
			/// Returns the builder typed as the final stage, so the staged interfaces and the
			/// direct methods share one implementation.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			[global::com.fasterxml.jackson.annotation.JsonProperty("encodedPolyline")]
			public global::com.draravan.jopt.config.types.EncodedPolyline.BuildFinal SetEncodedPolylineStage(global::System.String value)
			{
				return encodedPolyline((global::System.String) value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			[global::com.fasterxml.jackson.annotation.JsonProperty("precision")]
			public global::com.draravan.jopt.config.types.EncodedPolyline.BuildFinal SetPrecisionStage(global::System.Double value)
			{
				return precision((global::System.Double) value);
			}

			/// <summary>
			/// The explicit interface members only forward to the stage methods, keeping the
			/// strictness checks in one place.
			/// </summary>
			global::com.draravan.jopt.config.types.EncodedPolyline.BuildFinal com.draravan.jopt.config.types.EncodedPolyline.BuildFinal.precision(global::System.Double value)
			{
				return SetPrecisionStage(value);
			}

			global::com.draravan.jopt.config.types.EncodedPolyline.BuildFinal com.draravan.jopt.config.types.EncodedPolyline.EncodedPolylineBuildStage.encodedPolyline(global::System.String value)
			{
				return SetEncodedPolylineStage((global::System.String) value);
			}
		}

		/// <summary>
		/// First stage: only encodedPolyline is callable, which moves the chain on to BuildFinal.
		/// </summary>
		[global::IKVM.Attributes.SourceFile(null)]
		public interface EncodedPolylineBuildStage
		{
			global::com.draravan.jopt.config.types.EncodedPolyline.BuildFinal encodedPolyline(global::System.String str);
		}

		/// <summary>
		/// Final stage: precision is optional and build may be called at once; precision still
		/// throws if set twice.
		/// </summary>
		[global::IKVM.Attributes.SourceFile(null)]
		public interface BuildFinal
		{
			global::com.draravan.jopt.config.types.EncodedPolyline.BuildFinal precision(global::System.Double d);

			global::com.draravan.jopt.config.types.EncodedPolyline build();
		}
	}
}
