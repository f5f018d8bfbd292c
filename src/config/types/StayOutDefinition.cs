/*
 * Holds three stay-out limits as an immutable value: a total count, a consecutive count and a
 * minimum recovery duration. Instances come from of(), from Builder.build() or from the "with"
 * methods. The "with" methods return this when nothing changes and a new instance otherwise. JSON
 * input lands in the nested Json holder, and fromJson moves only the fields that were present into
 * a Builder. Builder.build() then refuses to finish until all three attributes have been supplied.
 */
using System;
using System.Runtime.CompilerServices;
using com.draravan.jopt.config.types;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.@base;
using IKVM.Attributes;
using ikvm.@internal;
using java.lang;
using java.time;
using java.util;
using javax.annotation;

namespace com.draravan.jopt.config.types;

[SourceFile(null)]
[ParametersAreNonnullByDefault(new object[] { (byte)64, "Ljavax/annotation/ParametersAreNonnullByDefault;" })]
[CheckReturnValue(new object[] { (byte)64, "Ljavax/annotation/CheckReturnValue;" })]
public sealed class StayOutDefinition : AbstractOptimizationConfig.AbstractStayOutDefinition
{
	[SourceFile(null)]
	[SpecialName]
	[InnerClass(null, Modifiers.Static | Modifiers.Synthetic)]
	[Modifiers(Modifiers.Super | Modifiers.Synthetic)]
	[EnclosingMethod(null, null, null)]
	internal class ConstructorAccessToken : java.lang.Object
	{
		internal ConstructorAccessToken()
		{
			throw null;
		}
	}

	[SourceFile(null)]
	[Obsolete]
	[Deprecated(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
	[JsonDeserialize(new object[] { (byte)64, "Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;" })]
	[JsonAutoDetect(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect;", "fieldVisibility", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect+Visibility, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "NONE" } })]
	internal sealed class Json : AbstractOptimizationConfig.AbstractStayOutDefinition
	{
		// The int fields default to 0, so each one has a companion IsSet flag to tell an explicit
		// 0 from a missing property.
		internal int totalStaysOutValue;

		internal bool maxTotalStaysOutIsSet;

		internal int staysOutInRowValue;

		internal bool maxStaysOutInRowIsSet;

		// Stays null when the JSON has no minRecovery, and fromJson treats null as absent.
		[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
		internal Duration recoveryValue;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Json()
		{
		}

		// Stores the value and marks it present, so fromJson forwards it even when it is 0.
		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "maxTotalStaysOut" })]
		public void setMaxTotalStaysOut(int value)
		{
			totalStaysOutValue = value;
			maxTotalStaysOutIsSet = true;
		}

		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "maxStaysOutInRow" })]
		public void setMaxStaysOutInRow(int value)
		{
			staysOutInRowValue = value;
			maxStaysOutInRowIsSet = true;
		}

		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "minRecovery" })]
		[JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
		public void setMinRecovery(Duration value)
		{
			recoveryValue = value;
		}

		// The Json holder's accessors all throw; fromJson reads the holder's fields directly
		// instead. copyOf on a Json instance would reach these and fail.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int maxTotalStaysOut()
		{
			throw new UnsupportedOperationException();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int maxStaysOutInRow()
		{
			throw new UnsupportedOperationException();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Duration minRecovery()
		{
			throw new UnsupportedOperationException();
		}
	}

	[SourceFile(null)]
	public sealed class Builder : java.lang.Object
	{
		/// <summary>
		/// Each required attribute owns one bit of initBits.
		/// </summary>
		private const long INIT_BIT_MAX_TOTAL_STAYS_OUT = 1L;

		private const long INIT_BIT_MAX_STAYS_OUT_IN_ROW = 2L;

		private const long INIT_BIT_MIN_RECOVERY = 4L;

		/// <summary>
		/// Starts at 7 (all three bits). Each setter clears its own bit, and build() needs the
		/// result to be 0.
		/// </summary>
		private long initBits;

		private int totalStaysOutValue;

		private int staysOutInRowValue;

		[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
		private Duration recoveryValue;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Synthetic)]
		internal Builder(ConstructorAccessToken unused)
			: this()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StayOutDefinition build()
		{
			// For example, after only maxTotalStaysOut() the value is 7 & -2 = 6, so the message
			// lists maxStaysOutInRow and minRecovery.
			if (initBits != 0)
			{
				string message = formatRequiredAttributesMessage();
				throw new IllegalStateException(message);
			}
			// The null token picks the synthetic constructor, which skips the null check.
			// recoveryValue is non-null here because bit 4 is only cleared after minRecovery() has
			// checked its argument.
			return new StayOutDefinition(null, totalStaysOutValue, staysOutInRowValue, recoveryValue, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Builder from(AbstractOptimizationConfig.AbstractStayOutDefinition instance)
		{
			// Copies through the public setters, so all three bits get cleared. A null
			// minRecovery() from the source throws before the copy completes.
			Objects.requireNonNull(instance, "instance");
			maxTotalStaysOut(instance.maxTotalStaysOut());
			maxStaysOutInRow(instance.maxStaysOutInRow());
			minRecovery(instance.minRecovery());
			return this;
		}

		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "maxStaysOutInRow" })]
		public Builder maxStaysOutInRow(int maxStaysOutInRow)
		{
			staysOutInRowValue = maxStaysOutInRow;
			// -3 is ~2, so only the maxStaysOutInRow bit is cleared; for example, 7 & -3 = 5.
			initBits &= -3L;
			return this;
		}

		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "maxTotalStaysOut" })]
		public Builder maxTotalStaysOut(int maxTotalStaysOut)
		{
			totalStaysOutValue = maxTotalStaysOut;
			// -2 is ~1, which clears only the maxTotalStaysOut bit.
			initBits &= -2L;
			return this;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "minRecovery" })]
		[JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
		public Builder minRecovery(Duration minRecovery)
		{
			// The null check runs before the bit is cleared, so a failed call leaves minRecovery
			// still marked as missing.
			recoveryValue = (Duration)Objects.requireNonNull(minRecovery, "minRecovery");
			// -5 is ~4, which clears only the minRecovery bit.
			initBits &= -5L;
			return this;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Builder()
		{
			// 7 = 1 | 2 | 4: every attribute starts out as required.
			initBits = 7L;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string formatRequiredAttributesMessage()
		{
			// Names are added in bit order, so the message always lists missing attributes in the
			// same sequence.
			java.util.List list = new ArrayList();
			if ((initBits & 1) != 0)
			{
				list.add("maxTotalStaysOut");
			}
			if ((initBits & 2) != 0)
			{
				list.add("maxStaysOutInRow");
			}
			if ((initBits & 4) != 0)
			{
				list.add("minRecovery");
			}
			return new StringBuilder().append("Cannot build StayOutDefinition, some of required attributes are not set ").append((object)list).toString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Builder from(StayOutDefinition instance)
		{
			// Casting selects the base-typed overload, which holds the copying logic.
			return from((AbstractOptimizationConfig.AbstractStayOutDefinition)instance);
		}
	}

	[Modifiers(Modifiers.Private | Modifiers.Final)]
	private int totalStaysOutValue;

	[Modifiers(Modifiers.Private | Modifiers.Final)]
	private int staysOutInRowValue;

	[Modifiers(Modifiers.Private | Modifiers.Final)]
	private Duration recoveryValue;

	// Constructor used by of(); here the duration is checked for null.
	[MethodImpl(MethodImplOptions.NoInlining)]
	private StayOutDefinition(int maxTotalStaysOut, int maxStaysOutInRow, Duration minRecovery)
	{
		totalStaysOutValue = maxTotalStaysOut;
		staysOutInRowValue = maxStaysOutInRow;
		recoveryValue = (Duration)Objects.requireNonNull(minRecovery, "minRecovery");
	}

	// Does no null check; every caller passes a duration that is already known to be non-null.
	[MethodImpl(MethodImplOptions.NoInlining)]
	private StayOutDefinition(StayOutDefinition from, int maxTotalStaysOut, int maxStaysOutInRow, Duration minRecovery)
	{
		totalStaysOutValue = maxTotalStaysOut;
		staysOutInRowValue = maxStaysOutInRow;
		recoveryValue = minRecovery;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Builder builder()
	{
		// The null token chooses the synthetic Builder constructor, which chains to the private
		// one that sets initBits to 7.
		return new Builder(null);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private bool equalTo(int val0, StayOutDefinition other)
	{
		// recoveryValue is non-null on every construction path, so calling equals on it cannot hit
		// a null receiver.
		if (totalStaysOutValue != other.totalStaysOutValue || staysOutInRowValue != other.staysOutInRowValue || !recoveryValue.equals(other.recoveryValue))
		{
			return false;
		}
		return true;
	}

	[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "maxTotalStaysOut" })]
	public override int maxTotalStaysOut()
	{
		return totalStaysOutValue;
	}

	[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "maxStaysOutInRow" })]
	public override int maxStaysOutInRow()
	{
		return staysOutInRowValue;
	}

	[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "minRecovery" })]
	[JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
	public override Duration minRecovery()
	{
		return recoveryValue;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public StayOutDefinition withMaxTotalStaysOut(int value)
	{
		// When the value is unchanged, the same instance comes back and no allocation happens.
		if (totalStaysOutValue == value)
		{
			return this;
		}
		return new StayOutDefinition(this, value, staysOutInRowValue, recoveryValue);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public StayOutDefinition withMaxStaysOutInRow(int value)
	{
		if (staysOutInRowValue == value)
		{
			return this;
		}
		return new StayOutDefinition(this, totalStaysOutValue, value, recoveryValue);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public StayOutDefinition withMinRecovery(Duration value)
	{
		// This compares references, not equals(); an equal but distinct Duration still produces a
		// new instance. A null value is only rejected by the check below.
		if (recoveryValue == value)
		{
			return this;
		}
		Duration minRecovery = (Duration)Objects.requireNonNull(value, "minRecovery");
		return new StayOutDefinition(this, totalStaysOutValue, staysOutInRowValue, minRecovery);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override bool equals([Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] object another)
	{
		// Identity short-circuits before the field comparison.
		if ((object)this == another)
		{
			return true;
		}
		// A null or any other type fails the pattern and yields false.
		if (another is StayOutDefinition stayOutDefinition && equalTo(0, stayOutDefinition))
		{
			return true;
		}
		return false;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override int hashCode()
	{
		// Each step computes h * 33 + field. With both counts 0 the running value goes 5381 →
		// 177573 → 5859909, and then the duration's hash is folded in the same way.
		int num = 5381;
		num += (num << 5) + totalStaysOutValue;
		num += (num << 5) + staysOutInRowValue;
		return num + (num << 5) + recoveryValue.hashCode();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override string toString()
	{
		// Field names match the JSON property names used by the accessors.
		return MoreObjects.toStringHelper("StayOutDefinition").omitNullValues().@add("maxTotalStaysOut", 
			totalStaysOutValue)
			.@add("maxStaysOutInRow", staysOutInRowValue)
			.@add("minRecovery", recoveryValue)
			.toString();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[Obsolete]
	[Deprecated(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
	[JsonCreator(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonCreator;", "mode", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonCreator+Mode, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "DELEGATING" } })]
	internal static StayOutDefinition fromJson(Json json)
	{
		// Only properties that were present are forwarded. A missing one leaves its bit set, so
		// build() throws IllegalStateException naming it.
		Builder jsonBuilder = builder();
		if (json.maxTotalStaysOutIsSet)
		{
			jsonBuilder.maxTotalStaysOut(json.totalStaysOutValue);
		}
		if (json.maxStaysOutInRowIsSet)
		{
			jsonBuilder.maxStaysOutInRow(json.staysOutInRowValue);
		}
		// Null is treated as absent rather than passed on, which would throw NullPointerException
		// in minRecovery().
		if (json.recoveryValue != null)
		{
			jsonBuilder.minRecovery(json.recoveryValue);
		}
		return jsonBuilder.build();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static StayOutDefinition of(int maxTotalStaysOut, int maxStaysOutInRow, Duration minRecovery)
	{
		// Requires a non-null duration; the counts are not range-checked.
		return new StayOutDefinition(maxTotalStaysOut, maxStaysOutInRow, minRecovery);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static StayOutDefinition copyOf(AbstractOptimizationConfig.AbstractStayOutDefinition instance)
	{
		// An instance of this class is already immutable, so it is returned as is. Any other
		// implementation is rebuilt through its accessors.
		if (instance is StayOutDefinition result)
		{
			return result;
		}
		return builder().from(instance).build();
	}

	// Chains to the four-argument constructor; the token only selects this overload.
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Modifiers(Modifiers.Synthetic)]
	internal StayOutDefinition(StayOutDefinition from, int maxTotalStaysOut, int maxStaysOutInRow, Duration minRecovery, ConstructorAccessToken unused)
		: this(from, maxTotalStaysOut, maxStaysOutInRow, minRecovery)
	{
	}
}
