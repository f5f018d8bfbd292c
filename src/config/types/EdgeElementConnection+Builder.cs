/*
 * Collects the attribute values for one EdgeElementConnection and hands them to its constructor
 * through the static Read accessors. Two bit masks track progress: initBits starts with the
 * distance bit raised and must reach zero before build, while optBits records which optional
 * attributes were assigned. Every setter is strict, so a second assignment of any attribute throws
 * IllegalStateException. Public setters return Builder and ignore call order. The explicit
 * DistanceBuildStage and BuildFinal implementations route through the hidden Stage methods to
 * those same setters, so callers who start from EdgeElementConnection.builder() must give distance
 * first.
 */
namespace com.draravan.jopt.config.types
{
	using global::System;
	using global::System.ComponentModel;
	using global::System.Runtime.CompilerServices;

	public sealed partial class EdgeElementConnection
	{
		public sealed partial class Builder : object, global::com.draravan.jopt.config.types.EdgeElementConnection.BuildFinal, global::com.draravan.jopt.config.types.EdgeElementConnection.DistanceBuildStage
		{
			/// <summary>
			/// Bit in initBits for the only required attribute. The private constructor raises it,
			/// and distance clears it with the mask -2, which is every bit except 1.
			/// </summary>
			private const long INIT_BIT_DISTANCE = 1L;

			/// <summary>
			/// Bits in optBits for the optional attributes are 1 for time, 2 for fromPosition, 4
			/// for toPosition, 8 for connectionByTime and 16 for typeName. The setters and IsSet
			/// checks below use the same values as literals.
			/// </summary>
			private const long OPT_BIT_TIME = 1L;

			private const long OPT_BIT_FROM_POSITION = 2L;

			private const long OPT_BIT_TO_POSITION = 4L;

			private const long OPT_BIT_CONNECTION_BY_TIME = 8L;

			private const long OPT_BIT_TYPE_NAME = 16L;

			/// <summary>
			/// A nonzero value means a required attribute is still missing. It starts at 1 and
			/// becomes 0 once distance is set.
			/// </summary>
			private long initBits;

			/// <summary>
			/// Starts at 0. Each optional setter ORs in its bit, and that bit stays set even when
			/// an empty Optional stored null.
			/// </summary>
			private long optBits;

			/// <summary>
			/// The value fields stay null until their setter runs, so the constructor that reads
			/// them receives null for every optional attribute that was never assigned.
			/// </summary>
			[global::javax.annotation.Nullable]
			[global::IKVM.Attributes.Signature("Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
			private global::javax.measure.Quantity distanceValue;

			[global::javax.annotation.Nullable]
			private global::java.time.Duration timeValue;

			[global::javax.annotation.Nullable]
			private global::com.draravan.jopt.config.types.Position fromPositionValue;

			[global::javax.annotation.Nullable]
			private global::com.draravan.jopt.config.types.Position toPositionValue;

			[global::javax.annotation.Nullable]
			private global::com.draravan.jopt.config.types.ConnectionByTime connectionByTimeValue;

			[global::javax.annotation.Nullable]
			private string typeNameValue;
			/// <summary>
			/// Only code that can pass a BuilderConstructorMarker reaches this constructor. Since
			/// the marker cannot be instantiated, callers pass null, and the call just runs the
			/// private constructor that raises the distance bit.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Builder(global::com.draravan.jopt.config.types.EdgeElementConnection.BuilderConstructorMarker marker)
				: this()
			{
			}

			/// <summary>
			/// The static Read accessors let the EdgeElementConnection constructor copy the
			/// builder's private fields. They return the raw fields, so unset attributes come back
			/// as null.
			/// </summary>
			internal static global::javax.measure.Quantity ReadDistance(global::com.draravan.jopt.config.types.EdgeElementConnection.Builder builder)
			{
				return builder.distanceValue;
			}

			internal static global::java.time.Duration ReadTime(global::com.draravan.jopt.config.types.EdgeElementConnection.Builder builder)
			{
				return builder.timeValue;
			}

			internal static global::com.draravan.jopt.config.types.Position ReadFromPosition(global::com.draravan.jopt.config.types.EdgeElementConnection.Builder builder)
			{
				return builder.fromPositionValue;
			}

			internal static global::com.draravan.jopt.config.types.Position ReadToPosition(global::com.draravan.jopt.config.types.EdgeElementConnection.Builder builder)
			{
				return builder.toPositionValue;
			}

			internal static global::com.draravan.jopt.config.types.ConnectionByTime ReadConnectionByTime(global::com.draravan.jopt.config.types.EdgeElementConnection.Builder builder)
			{
				return builder.connectionByTimeValue;
			}

			/// <summary>
			/// The constructor uses this flag to choose between the assigned typeName and the
			/// default from the base class. A null test alone would not tell those cases apart.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool ReadTypeNameIsSet(global::com.draravan.jopt.config.types.EdgeElementConnection.Builder builder)
			{
				return builder.typeNameIsSet();
			}

			internal static string ReadTypeName(global::com.draravan.jopt.config.types.EdgeElementConnection.Builder builder)
			{
				return builder.typeNameValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.EdgeElementConnection build()
			{
				// This check runs first, so a builder that never received distance throws
				// IllegalStateException and no instance is created.
				checkRequiredAttributes();
				// The marker argument only selects the constructor overload that reads from this
				// builder.
				return new global::com.draravan.jopt.config.types.EdgeElementConnection(this, (global::com.draravan.jopt.config.types.EdgeElementConnection.BuilderConstructorMarker)null);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/ConnectionByTime;>;)Lcom/draravan/jopt/config/types/EdgeElementConnection$Builder;")]
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "connectionByTime" })]
			public global::com.draravan.jopt.config.types.EdgeElementConnection.Builder connectionByTime(global::java.util.Optional o)
			{
				// Strictness applies to both overloads: after connectionByTime(value) or
				// connectionByTime(Optional), any further call throws.
				checkNotIsSet(this.connectionByTimeIsSet(), "connectionByTime");
				// An empty Optional becomes null, and that null is later exposed again as
				// Optional.empty by the built instance.
				this.connectionByTimeValue = (global::com.draravan.jopt.config.types.ConnectionByTime)o.orElse(null);
				this.optBits |= 8L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)Lcom/draravan/jopt/config/types/EdgeElementConnection$Builder;")]
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "distance" })]
			public global::com.draravan.jopt.config.types.EdgeElementConnection.Builder distance(global::javax.measure.Quantity q)
			{
				// The distance bit lives in initBits rather than optBits, so distanceIsSet reads
				// it inverted: a cleared bit means the value was given.
				checkNotIsSet(this.distanceIsSet(), "distance");
				// A null distance throws NullPointerException with the message "distance", and
				// initBits is left unchanged.
				this.distanceValue = (global::javax.measure.Quantity)global::java.util.Objects.requireNonNull(q, "distance");
				// -2L has every bit set except bit 0, so this clears only the distance bit. For
				// example, 1 & -2 gives 0, which lets checkRequiredAttributes pass.
				initBits &= -2L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/Position;>;)Lcom/draravan/jopt/config/types/EdgeElementConnection$Builder;")]
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "fromPosition" })]
			public global::com.draravan.jopt.config.types.EdgeElementConnection.Builder fromPosition(global::java.util.Optional o)
			{
				checkNotIsSet(fromPositionIsSet(), "fromPosition");
				// The Optional itself must not be null. An empty one stores null while still
				// marking fromPosition as set.
				fromPositionValue = (global::com.draravan.jopt.config.types.Position)o.orElse(null);
				optBits |= 2L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<+Ljava/time/Duration;>;)Lcom/draravan/jopt/config/types/EdgeElementConnection$Builder;")]
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "time" })]
			[global::com.fasterxml.jackson.annotation.JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
			public global::com.draravan.jopt.config.types.EdgeElementConnection.Builder time(global::java.util.Optional o)
			{
				// Same pattern as the other Optional setters: it rejects a second call, unwraps
				// with orElse(null), then raises bit 1.
				checkNotIsSet(timeIsSet(), "time");
				timeValue = (global::java.time.Duration)o.orElse(null);
				optBits |= 1L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/Position;>;)Lcom/draravan/jopt/config/types/EdgeElementConnection$Builder;")]
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "toPosition" })]
			public global::com.draravan.jopt.config.types.EdgeElementConnection.Builder toPosition(global::java.util.Optional o)
			{
				checkNotIsSet(toPositionIsSet(), "toPosition");
				toPositionValue = (global::com.draravan.jopt.config.types.Position)o.orElse(null);
				optBits |= 4L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "typeName" })]
			public global::com.draravan.jopt.config.types.EdgeElementConnection.Builder typeName(string str)
			{
				checkNotIsSet(typeNameIsSet(), "typeName");
				// Unlike the optional positions, typeName takes no Optional and rejects null
				// outright. A null name throws NullPointerException before any bit is set.
				typeNameValue = (string)global::java.util.Objects.requireNonNull(str, "typeName");
				optBits |= OPT_BIT_TYPE_NAME;
				return this;
			}

			/// <summary>
			/// The explicit interface methods from here on are what staged callers see. Each one
			/// forwards to a Stage method, which calls the public setter and returns this same
			/// builder typed as the next stage.
			/// </summary>
			global::com.draravan.jopt.config.types.EdgeElementConnection.BuildFinal global::com.draravan.jopt.config.types.EdgeElementConnection.DistanceBuildStage.distance(global::javax.measure.Quantity q)
			{
				return this.StageDistance(q);
			}

			global::com.draravan.jopt.config.types.EdgeElementConnection.BuildFinal global::com.draravan.jopt.config.types.EdgeElementConnection.BuildFinal.connectionByTime(global::com.draravan.jopt.config.types.ConnectionByTime p0)
			{
				return this.StageConnectionByTime(p0);
			}

			global::com.draravan.jopt.config.types.EdgeElementConnection.BuildFinal global::com.draravan.jopt.config.types.EdgeElementConnection.BuildFinal.connectionByTime(global::java.util.Optional p0)
			{
				return this.StageConnectionByTimeOptional(p0);
			}

			global::com.draravan.jopt.config.types.EdgeElementConnection.BuildFinal global::com.draravan.jopt.config.types.EdgeElementConnection.BuildFinal.fromPosition(global::com.draravan.jopt.config.types.Position p0)
			{
				return this.StageFromPosition(p0);
			}

			global::com.draravan.jopt.config.types.EdgeElementConnection.BuildFinal global::com.draravan.jopt.config.types.EdgeElementConnection.BuildFinal.fromPosition(global::java.util.Optional p0)
			{
				return this.StageFromPositionOptional(p0);
			}

			global::com.draravan.jopt.config.types.EdgeElementConnection.BuildFinal global::com.draravan.jopt.config.types.EdgeElementConnection.BuildFinal.time(global::java.time.Duration p0)
			{
				return this.StageTime(p0);
			}

			global::com.draravan.jopt.config.types.EdgeElementConnection.BuildFinal global::com.draravan.jopt.config.types.EdgeElementConnection.BuildFinal.time(global::java.util.Optional p0)
			{
				return this.StageTimeOptional(p0);
			}

			global::com.draravan.jopt.config.types.EdgeElementConnection.BuildFinal global::com.draravan.jopt.config.types.EdgeElementConnection.BuildFinal.toPosition(global::com.draravan.jopt.config.types.Position p0)
			{
				return this.StageToPosition(p0);
			}

			global::com.draravan.jopt.config.types.EdgeElementConnection.BuildFinal global::com.draravan.jopt.config.types.EdgeElementConnection.BuildFinal.toPosition(global::java.util.Optional p0)
			{
				return this.StageToPositionOptional(p0);
			}

			global::com.draravan.jopt.config.types.EdgeElementConnection.BuildFinal global::com.draravan.jopt.config.types.EdgeElementConnection.BuildFinal.typeName(string p0)
			{
				return this.StageTypeName(p0);
			}
			/// <summary>
			/// A fresh builder starts with distance marked missing and no optional bits, so an
			/// immediate build fails with a message naming distance.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private Builder() : base()
			{
				initBits = 1L;
			}

			/// <summary>
			/// Used by every setter before it assigns anything, so a rejected call leaves the
			/// builder's state unchanged.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private static void checkNotIsSet(bool test, string name)
			{
				if (test)
				{
					throw new global::java.lang.IllegalStateException("Builder of EdgeElementConnection is strict, attribute is already set: " + name);
				}
			}

			/// <summary>
			/// Relies on initBits being 0 only after every required attribute is set. Right now
			/// that means only distance.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private void checkRequiredAttributes()
			{
				if (initBits != 0L)
				{
					throw new global::java.lang.IllegalStateException(formatRequiredAttributesMessage());
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.EdgeElementConnection.Builder connectionByTime(global::com.draravan.jopt.config.types.ConnectionByTime cbt)
			{
				checkNotIsSet(connectionByTimeIsSet(), "connectionByTime");
				this.connectionByTimeValue = (global::com.draravan.jopt.config.types.ConnectionByTime)global::java.util.Objects.requireNonNull(cbt, "connectionByTime");
				optBits |= 8L;
				return this;
			}

			/// <summary>
			/// Each IsSet helper tests one bit of optBits. For example, with optBits = 10 (binary
			/// 1010), connectionByTime (8) and fromPosition (2) report set, while time (1) and
			/// toPosition (4) do not.
			/// </summary>
			private bool connectionByTimeIsSet()
			{
				return 0 != (optBits & 8);
			}

			/// <summary>
			/// Inverted test: the bit is raised while distance is missing and cleared once it is
			/// set.
			/// </summary>
			private bool distanceIsSet()
			{
				return (initBits & 1L) == 0L;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private string formatRequiredAttributesMessage()
			{
				global::java.util.ArrayList list = new global::java.util.ArrayList();
				if (!distanceIsSet())
				{
					list.add("distance");
				}
				return new global::java.lang.StringBuilder().append("Cannot build EdgeElementConnection, some of required attributes are not set ").append(list)
					.toString();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.EdgeElementConnection.Builder fromPosition(global::com.draravan.jopt.config.types.Position p)
			{
				checkNotIsSet(fromPositionIsSet(), "fromPosition");
				// A null position throws NullPointerException. Passing absence is done through the
				// Optional overload instead.
				this.fromPositionValue = (global::com.draravan.jopt.config.types.Position)global::java.util.Objects.requireNonNull(p, "fromPosition");
				optBits |= 2L;
				return this;
			}

			private bool fromPositionIsSet()
			{
				return 0 != (optBits & 2);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.EdgeElementConnection.Builder time(global::java.time.Duration d)
			{
				checkNotIsSet(timeIsSet(), "time");
				this.timeValue = (global::java.time.Duration)global::java.util.Objects.requireNonNull(d, "time");
				optBits |= 1L;
				return this;
			}

			private bool timeIsSet()
			{
				return 0 != (optBits & 1);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.EdgeElementConnection.Builder toPosition(global::com.draravan.jopt.config.types.Position p)
			{
				checkNotIsSet(toPositionIsSet(), "toPosition");
				this.toPositionValue = (global::com.draravan.jopt.config.types.Position)global::java.util.Objects.requireNonNull(p, "toPosition");
				optBits |= 4L;
				return this;
			}

			private bool toPositionIsSet()
			{
				return 0 != (optBits & 4);
			}

			private bool typeNameIsSet()
			{
				return 0 != (optBits & 16);
			}

			/// <summary>
			/// The Stage methods are hidden from editors and carry the same JSON property names as
			/// the setters. They exist so the interface implementations can return the BuildFinal
			/// type while the public setters return Builder.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "distance" })]
			public global::com.draravan.jopt.config.types.EdgeElementConnection.BuildFinal StageDistance(global::javax.measure.Quantity q)
			{
				return this.distance(q);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "typeName" })]
			public global::com.draravan.jopt.config.types.EdgeElementConnection.BuildFinal StageTypeName(string str)
			{
				return this.typeName(str);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "connectionByTime" })]
			public global::com.draravan.jopt.config.types.EdgeElementConnection.BuildFinal StageConnectionByTimeOptional(global::java.util.Optional o)
			{
				return this.connectionByTime(o);
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.EdgeElementConnection.BuildFinal StageConnectionByTime(global::com.draravan.jopt.config.types.ConnectionByTime p0)
			{
				return this.connectionByTime(p0);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "toPosition" })]
			public global::com.draravan.jopt.config.types.EdgeElementConnection.BuildFinal StageToPositionOptional(global::java.util.Optional o)
			{
				return this.toPosition(o);
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.EdgeElementConnection.BuildFinal StageToPosition(global::com.draravan.jopt.config.types.Position p)
			{
				return this.toPosition(p);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "fromPosition" })]
			public global::com.draravan.jopt.config.types.EdgeElementConnection.BuildFinal StageFromPositionOptional(global::java.util.Optional o)
			{
				return this.fromPosition(o);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public global::com.draravan.jopt.config.types.EdgeElementConnection.BuildFinal StageFromPosition(global::com.draravan.jopt.config.types.Position p)
			{
				return this.fromPosition(p);
			}

			/// <summary>
			/// Carries the same string-shape JSON format for time as the Optional setter it
			/// delegates to.
			/// </summary>
			[EditorBrowsable(EditorBrowsableState.Never)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "time" })]
			[global::com.fasterxml.jackson.annotation.JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
			public global::com.draravan.jopt.config.types.EdgeElementConnection.BuildFinal StageTimeOptional(global::java.util.Optional o)
			{
				return this.time(o);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public global::com.draravan.jopt.config.types.EdgeElementConnection.BuildFinal StageTime(global::java.time.Duration d)
			{
				return this.time(d);
			}
		}
	}
}
