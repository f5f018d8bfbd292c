/*
 * Defines OptimizationProgress, an immutable value that implements the
 * AbstractOptimizationProgress accessors for a caller id, a progress number, a stage and a
 * description. Instances are made by of, by the Builder, by copyOf, and by fromJson, which Jackson
 * invokes with a filled Json holder. The with methods hand back the same object when nothing
 * changes and a new one otherwise. equals, hashCode and toString read the same four fields.
 */
using ikvm.@internal;
using ikvm.runtime;
using java.lang;
using java.util;

using System.CodeDom.Compiler;
using System.Dynamic;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using IKVM.Attributes;
using javax.annotation;
using com.google.common.primitives;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;

namespace com.draravan.jopt.config.types
{
	[SourceFile(null)]
	[ParametersAreNonnullByDefault]
	[CheckReturnValue]
	public sealed partial class OptimizationProgress : AbstractOptimizationConfig.AbstractOptimizationProgress
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string callerIdValue;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private double curProgressValue;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int stageValue;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string descValue;

		/// <summary>
		/// build and the with methods reach this constructor after their callers have already
		/// null-checked both strings; original is not read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private OptimizationProgress(OptimizationProgress original, string callerId, double curProgress, int stage, string desc)
		{
			callerIdValue = callerId;
			curProgressValue = (double)curProgress;
			stageValue = stage;
			descValue = desc;
		}

		/// <summary>
		/// Reached through of. A null callerId or desc throws NullPointerException here, while
		/// curProgress and stage are taken as given.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private OptimizationProgress(string callerId, double curProgress, int stage, string desc)
		{
			callerIdValue = (string)Objects.requireNonNull(callerId, "callerId");
			curProgressValue = (double)curProgress;
			stageValue = stage;
			descValue = (string)Objects.requireNonNull(desc, "desc");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Builder builder()
		{
			return new Builder(null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool equalTo(int n, OptimizationProgress that)
		{
			// curProgress is compared by its bit pattern, as Java's Double.equals does: two NaN
			// values count as equal, while 0.0 and -0.0 do not. The int argument is unused.
			return ((!String.instancehelper_equals(callerIdValue, that.callerIdValue) || Double.doubleToLongBits(curProgressValue) != Double.doubleToLongBits(that.curProgressValue) || stageValue != that.stageValue || !String.instancehelper_equals(descValue, that.descValue)) ? false : true);
		}

		[JsonPropertyAttribute(new object[] {
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonProperty;",
			"value",
			"callerId"
		})]
		public override string callerId()
		{
			return callerIdValue;
		}

		[JsonPropertyAttribute(new object[] {
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonProperty;",
			"value",
			"curProgress"
		})]
		public override double curProgress()
		{
			return curProgressValue;
		}

		[JsonPropertyAttribute(new object[] {
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonProperty;",
			"value",
			"stage"
		})]
		public override int stage()
		{
			return stageValue;
		}

		[JsonPropertyAttribute(new object[] {
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonProperty;",
			"value",
			"desc"
		})]
		public override string desc()
		{
			return descValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public OptimizationProgress withCallerId(string str)
		{
			// Null is rejected before the comparison. An equal string, not only the same
			// reference, returns this.
			string text = (string)Objects.requireNonNull(str, "callerId");
			if (String.instancehelper_equals(callerIdValue, text))
			{
				return this;
			}
			return new OptimizationProgress(this, text, curProgressValue, stageValue, descValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public OptimizationProgress withCurProgress(double d)
		{
			// The same bit-pattern rule as equalTo applies, so withCurProgress(-0.0) on a value of
			// 0.0 builds a new instance, while NaN on NaN returns this.
			if (Double.doubleToLongBits(curProgressValue) == Double.doubleToLongBits(d))
			{
				return this;
			}
			return new OptimizationProgress(this, callerIdValue, d, stageValue, descValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public OptimizationProgress withStage(int i)
		{
			if (stageValue == i)
			{
				return this;
			}
			return new OptimizationProgress(this, callerIdValue, curProgressValue, i, descValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public OptimizationProgress withDesc(string str)
		{
			string text = (string)Objects.requireNonNull(str, "desc");
			if (String.instancehelper_equals(descValue, text))
			{
				return this;
			}
			return new OptimizationProgress(this, callerIdValue, curProgressValue, stageValue, text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals([Nullable] object obj)
		{
			if (this == obj)
			{
				return true;
			}
			return ((!(obj is OptimizationProgress) || !equalTo(0, (OptimizationProgress)obj)) ? false : true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// Each step computes num*33 plus a field hash, starting from 5381, the same scheme as
			// Constraint. Doubles.hashCode follows Double.hashCode, so the hash agrees with the
			// bit-pattern equality in equalTo.
			int num = 5381;
			num += (num << 5) + String.instancehelper_hashCode(callerIdValue);
			num += (num << 5) + Doubles.hashCode(curProgressValue);
			num += (num << 5) + stageValue;
			return num + ((num << 5) + String.instancehelper_hashCode(descValue));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			// omitNullValues drops a null string field from the text; the two numbers are always
			// printed.
			return com.google.common.@base.MoreObjects.toStringHelper("OptimizationProgress").omitNullValues().add("callerId", callerIdValue)
				.add("curProgress", curProgressValue)
				.add("stage", stageValue)
				.add("desc", descValue)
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
		internal static OptimizationProgress fromJson(Json json)
		{
			// Only present properties are copied into the builder. For input lacking stage, bit 4
			// stays set and build throws IllegalStateException naming stage instead of defaulting
			// it to 0.
			Builder progressBuilder = builder();
			if (json.pendingCallerId != null)
			{
				progressBuilder.callerId(json.pendingCallerId);
			}
			if (json.curProgressIsSet)
			{
				progressBuilder.curProgress(json.pendingCurProgress);
			}
			if (json.stageIsSet)
			{
				progressBuilder.stage(json.pendingStage);
			}
			if (json.pendingDesc != null)
			{
				progressBuilder.desc(json.pendingDesc);
			}
			return progressBuilder.build();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static OptimizationProgress of(string callerId, double curProgress, int stage, string desc)
		{
			return new OptimizationProgress(callerId, curProgress, stage, desc);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static OptimizationProgress copyOf(AbstractOptimizationConfig.AbstractOptimizationProgress instance)
		{
			// An existing instance is returned unchanged since it is immutable. Other
			// implementations are read through all four accessors and must yield non-null strings.
			if (instance is OptimizationProgress result)
			{
				return result;
			}
			return builder().from(instance).build();
		}

		/// <summary>
		/// Gives Builder.build access to the private five-argument constructor; the tag argument is
		/// ignored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Synthetic)]
		internal OptimizationProgress(OptimizationProgress original, string callerId, double curProgress, int stage, string desc, OptimizationProgressTag tag)
			: this(original, callerId, curProgress, stage, desc)
		{
		}
	}
}
