/*
 * Holds an immutable pair of settings: a maximum route Duration and a flag. There are three ways
 * to create it: of() with both values, the Builder, or the Jackson path. On the Jackson path a
 * mutable Json holder is filled by property setters and handed to fromJson, which copies only the
 * values that appeared into a Builder. Builder.build() refuses to finish until both values have
 * been supplied, which it tracks as bits in initBits. The with* methods return this when nothing
 * changes and otherwise a new instance, so fields are assigned only inside constructors.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.config.types {
	/// <summary>
	/// When Jackson reads this type it ignores unknown properties; the accessors below carry the
	/// JSON property names.
	/// </summary>
	[global::IKVM.Attributes.SourceFile(@"config/types/StartReductionTimePillarDefinition.java")]
	[global::javax.annotation.ParametersAreNonnullByDefault(new object[] {
		(byte) 64,
		"Ljavax/annotation/ParametersAreNonnullByDefault;"
	})]
	[global::javax.annotation.CheckReturnValue(new object[] {
		(byte) 64,
		"Ljavax/annotation/CheckReturnValue;"
	})]
	[global::com.fasterxml.jackson.annotation.JsonIgnoreProperties(new object[] {
		(byte) 64,
		"Lcom/fasterxml/jackson/annotation/JsonIgnoreProperties;",
		"ignoreUnknown",
		true
	})]
	public sealed class StartReductionTimePillarDefinition : global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractStartReductionTimePillarDefinition {
		// Never null in an instance: each constructor path either checks it with requireNonNull or
		// copies it from a value that was already checked.
		[global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers) (global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final))]
		private global::java.time.Duration maxRouteDuration;

		// Every constructor assigns this explicitly, so its default false never leaks through.
		[global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers) (global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final))]
		private bool reductionTimeOnlyForDriving;

		// Assigns without any checks. Its callers are build(), which has already verified that
		// both values were set, and the with* methods, which pass either a checked new value or
		// this instance's own. The first argument is not read.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private StartReductionTimePillarDefinition(
			global::com.draravan.jopt.config.types.StartReductionTimePillarDefinition original,
			global::java.time.Duration maxRoute,
			bool onlyForDriving
		) {
			maxRouteDuration = maxRoute;
			reductionTimeOnlyForDriving = onlyForDriving;
		}

		// Reached through of(); a null duration throws NullPointerException whose message is the
		// property name.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private StartReductionTimePillarDefinition(global::java.time.Duration maxRoute, bool onlyForDriving) {
			maxRouteDuration = (global::java.time.Duration) global::java.util.Objects.requireNonNull((object) maxRoute, (string) "maxRouteStartReductionTimePillar");
			reductionTimeOnlyForDriving = onlyForDriving;
		}

		// Only way to get a Builder from outside. The no-argument Builder constructor is private
		// and BuilderTag cannot be created beyond its own class, so null is passed as the tag.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static global::com.draravan.jopt.config.types.StartReductionTimePillarDefinition.Builder builder() {
			return new global::com.draravan.jopt.config.types.StartReductionTimePillarDefinition.Builder((global::com.draravan.jopt.config.types.StartReductionTimePillarDefinition.BuilderTag) null);
		}

		// Compares the duration with Duration.equals, so two separate objects of the same length
		// match. The integer argument is not read.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool equalTo(
			int marker,
			global::com.draravan.jopt.config.types.StartReductionTimePillarDefinition other
		) {
			return this.maxRouteDuration.equals((object) other.maxRouteDuration) && this.reductionTimeOnlyForDriving == other.reductionTimeOnlyForDriving;
		}

		// Written as maxRouteStartReductionTimePillar, with Jackson asked to render the duration
		// as a string.
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
			(byte) 64,
			"Lcom/fasterxml/jackson/annotation/JsonProperty;",
			"value",
			"maxRouteStartReductionTimePillar"
		})]
		[global::com.fasterxml.jackson.annotation.JsonFormat(new object[] {
			(byte) 64,
			"Lcom/fasterxml/jackson/annotation/JsonFormat;",
			"shape",
			new object[] {
				(byte) 101,
				"Lcom/fasterxml/jackson/annotation/JsonFormat+Shape;",
				"STRING"
			}
		})]
		public override global::java.time.Duration maxRouteStartReductionTimePillar() {
			return this.maxRouteDuration;
		}

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
			(byte) 64,
			"Lcom/fasterxml/jackson/annotation/JsonProperty;",
			"value",
			"isReductionTimeOnlyUsedForDrivingPillar"
		})]
		public override bool isReductionTimeOnlyUsedForDrivingPillar() {
			return this.reductionTimeOnlyForDriving;
		}

		// Compares by reference, not equals, so an equal but distinct Duration still yields a new
		// instance. A null value never matches, because the stored duration is never null, so it
		// throws NullPointerException.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public com.draravan.jopt.config.types.StartReductionTimePillarDefinition withMaxRouteStartReductionTimePillar(
			global::java.time.Duration value
		) {
			if ((object) this.maxRouteDuration == (object) value)
				return this;
			global::java.time.Duration newValue = (global::java.time.Duration) global::java.util.Objects.requireNonNull((object) value, (string) "maxRouteStartReductionTimePillar");
			return new global::com.draravan.jopt.config.types.StartReductionTimePillarDefinition(this, newValue, this.reductionTimeOnlyForDriving);
		}

		// Keeps the current duration and builds a copy only when the flag actually changes.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public com.draravan.jopt.config.types.StartReductionTimePillarDefinition withIsReductionTimeOnlyUsedForDrivingPillar(
			bool value
		) {
			return this.reductionTimeOnlyForDriving == value
				? (com.draravan.jopt.config.types.StartReductionTimePillarDefinition) this
				: new global::com.draravan.jopt.config.types.StartReductionTimePillarDefinition(
					this,
					this.maxRouteDuration,
					value
				);
		}

		// Reference check first, then a type check that rejects null and other implementations of
		// the abstract base, then a field comparison.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(
			[global::javax.annotation.Nullable(new object[] {
				(byte) 64,
				"Ljavax/annotation/Nullable;"
			})] object obj
		) {
			return (object) this == obj
				|| (obj is com.draravan.jopt.config.types.StartReductionTimePillarDefinition
					&& this.equalTo(0,
						(com.draravan.jopt.config.types.StartReductionTimePillarDefinition) obj));
		}

		// Folds the fields as a = a*33 + h, starting from 5381, with int overflow wrapping.
		// Example: a duration hashing to 0 and flag false (Guava gives 1237 for false, 1231 for
		// true) turns 5381 into 177573, then 177573*33 + 1237 = 5861146.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode() {
			int a = 5381;
			a += (a << 5) + this.maxRouteDuration.hashCode();
			a += (a << 5) + global::com.google.common.primitives.Booleans.hashCode(this.reductionTimeOnlyForDriving);
			return a;
		}

		// omitNullValues changes nothing for a built instance, since neither field can be null, so
		// both properties always appear.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString() {
			return global::com.google.common.@base.MoreObjects
				.toStringHelper((string) "StartReductionTimePillarDefinition")
				.omitNullValues()
				.@add((string) "maxRouteStartReductionTimePillar", (object) this.maxRouteDuration)
				.@add((string) "isReductionTimeOnlyUsedForDrivingPillar", this.reductionTimeOnlyForDriving)
				.toString();
		}

		// Jackson hands over the whole JSON object as a Json holder (DELEGATING mode). A missing
		// or null duration, or an absent flag, leaves its init bit set, so build() throws
		// IllegalStateException naming what is missing.
		[global::com.fasterxml.jackson.annotation.JsonCreator(new object[] {
			(byte) 64,
			"Lcom/fasterxml/jackson/annotation/JsonCreator;",
			"mode",
			new object[] {
				(byte) 101,
				"Lcom/fasterxml/jackson/annotation/JsonCreator+Mode;",
				"DELEGATING"
			}
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::System.Obsolete]
		[global::java.lang.Deprecated(new object[] {
			(byte) 64,
			"Ljava/lang/Deprecated;"
		})]
		internal static global::com.draravan.jopt.config.types.StartReductionTimePillarDefinition fromJson(
			global::com.draravan.jopt.config.types.StartReductionTimePillarDefinition.Json json
		) {
			com.draravan.jopt.config.types.StartReductionTimePillarDefinition.Builder builder =
				StartReductionTimePillarDefinition.builder();
			if (json.maxRouteDuration != null)
				builder.maxRouteStartReductionTimePillar(json.maxRouteDuration);
			// The IsSet flag tells an explicit false apart from the field's default false.
			if (json.isReductionTimeOnlyUsedForDrivingPillarIsSet)
				builder.isReductionTimeOnlyUsedForDrivingPillar(json.reductionTimeOnlyForDriving);
			return builder.build();
		}

		// Direct factory; a null duration throws NullPointerException through the two-argument
		// constructor.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static
#nullable enable
com.draravan.jopt.config.types.StartReductionTimePillarDefinition of(
			global::java.time.Duration maxRoute,
			bool onlyForDriving
		) {
			return new global::com.draravan.jopt.config.types.StartReductionTimePillarDefinition(maxRoute,
				onlyForDriving);
		}
#nullable restore

		// Returns the argument itself when it is already this class. Any other implementation is
		// read through its accessors, so an instance whose accessors throw, as Json's do, passes
		// that exception on.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static
#nullable enable
com.draravan.jopt.config.types.StartReductionTimePillarDefinition copyOf(
			com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractStartReductionTimePillarDefinition instance
		) {
			return instance is com.draravan.jopt.config.types.StartReductionTimePillarDefinition
				? (com.draravan.jopt.config.types.StartReductionTimePillarDefinition) instance
				: builder().@from(instance).build();
		}
#nullable restore

		// Serves only as the parameter type of the Builder constructor that builder() calls; its
		// private constructor leaves null as the only value other code can pass.
		internal sealed class BuilderTag : global::java.lang.Object {
			private BuilderTag() {
			}
		}

		// Mutable holder that Jackson fills through its setters, with field auto-detection
		// switched off. Its accessors throw, so fromJson reads its fields directly.
		[global::System.Obsolete]
		[global::java.lang.Deprecated(new object[] {
			(byte) 64,
			"Ljava/lang/Deprecated;"
		})]
		[global::com.fasterxml.jackson.databind.annotation.JsonDeserialize(new object[] {
			(byte) 64,
			"Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;"
		})]
		[global::com.fasterxml.jackson.annotation.JsonAutoDetect(new object[] {
			(byte) 64,
			"Lcom/fasterxml/jackson/annotation/JsonAutoDetect;",
			"fieldVisibility",
			new object[] {
				(byte) 101,
				"Lcom/fasterxml/jackson/annotation/JsonAutoDetect+Visibility;",
				"NONE"
			}
		})]
		[global::IKVM.Attributes.SourceFile(@"config/types/StartReductionTimePillarDefinition.java")]
		internal sealed class Json : global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractStartReductionTimePillarDefinition {
			// Stays null when the property is absent or given as null in the input.
			[global::javax.annotation.Nullable(new object[] {
				(byte) 64,
				"Ljavax/annotation/Nullable;"
			})]
			internal global::java.time.Duration maxRouteDuration;
			internal bool reductionTimeOnlyForDriving;
			// Set only by the setter, so it records whether the property appeared at all.
			internal bool isReductionTimeOnlyUsedForDrivingPillarIsSet;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Json() {
			}

			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
				(byte) 64,
				"Lcom/fasterxml/jackson/annotation/JsonProperty;",
				"value",
				"maxRouteStartReductionTimePillar"
			})]
			[global::com.fasterxml.jackson.annotation.JsonFormat(new object[] {
				(byte) 64,
				"Lcom/fasterxml/jackson/annotation/JsonFormat;",
				"shape",
				new object[] {
					(byte) 101,
					"Lcom/fasterxml/jackson/annotation/JsonFormat+Shape;",
					"STRING"
				}
			})]
			public void setMaxRouteStartReductionTimePillar(
				[global::javax.annotation.Nullable(new object[] {
					(byte) 64,
					"Ljavax/annotation/Nullable;"
				})] global::java.time.Duration value
			) {
				this.maxRouteDuration = value;
			}

			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
				(byte) 64,
				"Lcom/fasterxml/jackson/annotation/JsonProperty;",
				"value",
				"isReductionTimeOnlyUsedForDrivingPillar"
			})]
			public void setIsReductionTimeOnlyUsedForDrivingPillar(bool value) {
				this.reductionTimeOnlyForDriving = value;
				this.isReductionTimeOnlyUsedForDrivingPillarIsSet = true;
			}

			// Throws UnsupportedOperationException on every call.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override global::java.time.Duration maxRouteStartReductionTimePillar() {
				throw new global::java.lang.UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool isReductionTimeOnlyUsedForDrivingPillar() {
				throw new global::java.lang.UnsupportedOperationException();
			}
		}

		// Collects both values and tracks which are still missing in initBits. build() leaves that
		// state untouched, so calling it again yields another instance with the same values.
		[global::IKVM.Attributes.SourceFile(@"config/types/StartReductionTimePillarDefinition.java")]
		public sealed class Builder : global::java.lang.Object {
			/// <summary>
			/// Bit 1 marks the duration and bit 2 the flag as not yet set; the setters clear their
			/// bit with the masks -2L and -3L.
			/// </summary>
			private const long INIT_BIT_MAX_ROUTE_START_REDUCTION_TIME_PILLAR = 1L;
			private const long INIT_BIT_IS_REDUCTION_TIME_ONLY_USED_FOR_DRIVING_PILLAR = 2L;
			/// <summary>
			/// Starts at 3, meaning both values are missing; build() succeeds only once it reaches
			/// 0.
			/// </summary>
			private long initBits;

			[global::javax.annotation.Nullable(new object[] {
				(byte) 64,
				"Ljavax/annotation/Nullable;"
			})]
			private global::java.time.Duration maxRouteDuration;

			private bool reductionTimeOnlyForDriving;

			/// <summary>
			/// Chains to the private constructor that sets initBits; the tag itself is ignored.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Builder(global::com.draravan.jopt.config.types.StartReductionTimePillarDefinition.BuilderTag tag) : this() {
			}

			/// <summary>
			/// Example: after only isReductionTimeOnlyUsedForDrivingPillar(true), initBits is 3
			/// &amp; -3 = 1, so this throws IllegalStateException listing
			/// maxRouteStartReductionTimePillar.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public
#nullable enable
com.draravan.jopt.config.types.StartReductionTimePillarDefinition build() {
				if (this.initBits != 0L)
					throw new global::java.lang.IllegalStateException(this.formatRequiredAttributesMessage());
				return new global::com.draravan.jopt.config.types.StartReductionTimePillarDefinition(
					(global::com.draravan.jopt.config.types.StartReductionTimePillarDefinition) null,
					this.maxRouteDuration,
					this.reductionTimeOnlyForDriving);
			}
#nullable restore

			/// <summary>
			/// A null instance throws NullPointerException. Both values pass through the regular
			/// setters, so both bits end up cleared and a null duration from the instance throws as
			/// well.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal com.draravan.jopt.config.types.StartReductionTimePillarDefinition.Builder @from(
				global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractStartReductionTimePillarDefinition
					instance
			) {
				global::java.util.Objects.requireNonNull((object) instance, (string) "instance");
				this.maxRouteStartReductionTimePillar(instance.maxRouteStartReductionTimePillar());
				this.isReductionTimeOnlyUsedForDrivingPillar(instance.isReductionTimeOnlyUsedForDrivingPillar());
				return this;
			}

			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
				(byte) 64,
				"Lcom/fasterxml/jackson/annotation/JsonProperty;",
				"value",
				"isReductionTimeOnlyUsedForDrivingPillar"
			})]
			public com.draravan.jopt.config.types.StartReductionTimePillarDefinition.Builder
				isReductionTimeOnlyUsedForDrivingPillar(
					bool value
				) {
				this.reductionTimeOnlyForDriving = value;
				// -3L clears bit 2 only, leaving the duration's bit as it was.
				this.initBits &= -3L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
				(byte) 64,
				"Lcom/fasterxml/jackson/annotation/JsonProperty;",
				"value",
				"maxRouteStartReductionTimePillar"
			})]
			[global::com.fasterxml.jackson.annotation.JsonFormat(new object[] {
				(byte) 64,
				"Lcom/fasterxml/jackson/annotation/JsonFormat;",
				"shape",
				new object[] {
					(byte) 101,
					"Lcom/fasterxml/jackson/annotation/JsonFormat+Shape;",
					"STRING"
				}
			})]
			public com.draravan.jopt.config.types.StartReductionTimePillarDefinition.Builder
				maxRouteStartReductionTimePillar(
					global::java.time.Duration value
				) {
				// A null value throws before the bit is cleared, so a failed call leaves the
				// duration counted as missing.
				this.maxRouteDuration = (global::java.time.Duration) global::java.util.Objects.requireNonNull((object) value,
					(string) "maxRouteStartReductionTimePillar");
				this.initBits &= -2L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private Builder() {
				this.initBits = 3L;
			}

			/// <summary>
			/// Checks the bits in the order of the constants. The list prints as, for example,
			/// [maxRouteStartReductionTimePillar, isReductionTimeOnlyUsedForDrivingPillar] when
			/// nothing was set.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private string formatRequiredAttributesMessage() {
				global::java.util.ArrayList attributes = new global::java.util.ArrayList();
				if ((this.initBits & 1L) != 0L)
					((global::java.util.List) attributes).@add(
						(object) "maxRouteStartReductionTimePillar");
				if ((this.initBits & 2L) != 0L)
					((global::java.util.List) attributes).@add((object) "isReductionTimeOnlyUsedForDrivingPillar");
				return new global::java.lang.StringBuilder()
					.append("Cannot build StartReductionTimePillarDefinition, some of required attributes are not set ")
					.append((object) attributes).toString();
			}

			/// <summary>
			/// Typed overload that forwards to the internal from(instance), letting callers outside
			/// the assembly copy an existing instance.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public com.draravan.jopt.config.types.StartReductionTimePillarDefinition.Builder @from(
				com.draravan.jopt.config.types.StartReductionTimePillarDefinition srtpd
			) {
				return this.@from(
					(global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractStartReductionTimePillarDefinition) srtpd);
			}
		}
	}
}
