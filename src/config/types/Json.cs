/*
 * Keeps the JSON binding and building side of OptimizationProgress, which carries a caller id, a
 * progress number, a stage and a description. Jackson fills the Json holder through its four
 * annotated setters, and OptimizationProgress.fromJson forwards the present values to a Builder.
 * The Builder marks each required attribute with a bit in initBits and lets build succeed only
 * once all four bits are cleared. from copies any AbstractOptimizationProgress by calling every
 * accessor and its matching setter in turn.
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
using ikvm.runtime;
using com.google.common.primitives;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;

namespace com.draravan.jopt.config.types
{
	public sealed partial class OptimizationProgress
	{
		/// <summary>
		/// Only the annotated setters are bound because field detection is off. The accessors throw
		/// UnsupportedOperationException, so this holder is only read through its pending fields.
		/// </summary>
		[SourceFile(null)]
		[Deprecated]
		[System.Obsolete]
		[JsonDeserializeAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;" })]
		[JsonAutoDetectAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect;", "fieldVisibility", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect+Visibility, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "NONE" } })]
		internal sealed class Json : AbstractOptimizationConfig.AbstractOptimizationProgress
		{
			// Null here means the property was absent or given as JSON null; fromJson then leaves
			// callerId unset, so build names it as missing.
			[Nullable]
			internal string pendingCallerId;

			internal double pendingCurProgress;

			// This flag is needed because 0.0 is a valid progress; stageIsSet plays the same role
			// for a stage of 0.
			internal bool curProgressIsSet;

			internal int pendingStage;

			internal bool stageIsSet;

			[Nullable]
			internal string pendingDesc;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Json()
			{
			}

			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "callerId" })]
			public void setCallerId(string callerId)
			{
				pendingCallerId = callerId;
			}

			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "curProgress" })]
			public void setCurProgress(double curProgress)
			{
				pendingCurProgress = (double)curProgress;
				curProgressIsSet = true;
			}

			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "stage" })]
			public void setStage(int stage)
			{
				pendingStage = stage;
				stageIsSet = true;
			}

			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "desc" })]
			public void setDesc(string desc)
			{
				pendingDesc = desc;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string callerId()
			{
				throw new UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override double curProgress()
			{
				throw new UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override int stage()
			{
				throw new UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string desc()
			{
				throw new UnsupportedOperationException();
			}
		}

		/// <summary>
		/// Used only as a parameter type; builder() and build() pass null for it rather than an
		/// instance.
		/// </summary>
		[SpecialName]
		[InnerClass(null, Modifiers.Static | Modifiers.Synthetic)]
		[EnclosingMethod(null, null, null)]
		[SourceFile(null)]
		[Modifiers(Modifiers.Synthetic | Modifiers.Super)]
		internal class OptimizationProgressTag : Object
		{
			internal OptimizationProgressTag()
			{
				throw null;
			}
		}

		[SourceFile(null)]
		public sealed class Builder : Object
		{
			private const long INIT_BIT_CALLER_ID = 1L;

			private const long INIT_BIT_CUR_PROGRESS = 2L;

			private const long INIT_BIT_STAGE = 4L;

			private const long INIT_BIT_DESC = 8L;

			/// <summary>
			/// Bits 1, 2, 4 and 8 stand for callerId, curProgress, stage and desc, and a set bit
			/// means the value has not been given yet. After only callerId and stage are set, the
			/// field is 15 &amp; ~1 &amp; ~4 = 10, so build reports [curProgress, desc].
			/// </summary>
			private long initBits;

			[Nullable]
			private string callerIdValue;

			private double curProgressValue;

			private int stageValue;

			[Nullable]
			private string descValue;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Synthetic)]
			internal Builder(OptimizationProgressTag tag)
				: this()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationProgress build()
			{
				if (initBits != 0)
				{
					string text = formatRequiredAttributesMessage();
					throw new IllegalStateException(text);
				}
				return new OptimizationProgress(null, callerIdValue, curProgressValue, stageValue, descValue, null);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "callerId" })]
			public Builder callerId(string str)
			{
				// The null check runs before the bit is cleared, so a null callerId throws and
				// leaves the attribute missing.
				callerIdValue = (string)Objects.requireNonNull(str, "callerId");
				initBits &= -2L;
				return this;
			}

			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "curProgress" })]
			public Builder curProgress(double d)
			{
				curProgressValue = (double)d;
				// -3 is ~2; curProgress accepts any double, including NaN, without checks.
				initBits &= -3L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "desc" })]
			public Builder desc(string str)
			{
				descValue = (string)Objects.requireNonNull(str, "desc");
				initBits &= -9L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Builder from(AbstractOptimizationConfig.AbstractOptimizationProgress instance)
			{
				// Each accessor result goes through the matching setter, so a null callerId or
				// desc from instance throws NullPointerException there.
				Objects.requireNonNull(instance, "instance");
				callerId(instance.callerId());
				curProgress(instance.curProgress());
				stage(instance.stage());
				desc(instance.desc());
				return this;
			}

			[JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "stage" })]
			public Builder stage(int i)
			{
				stageValue = i;
				// -5 is ~4; negative stages are accepted.
				initBits &= -5L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private Builder()
			{
				// 15 sets all four required bits, so a fresh builder fails build until every
				// setter has run.
				initBits = 15L;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private string formatRequiredAttributesMessage()
			{
				ArrayList arrayList = new ArrayList();
				if ((initBits & 1) != 0L)
				{
					((List)arrayList).add("callerId");
				}
				if ((initBits & 2) != 0L)
				{
					((List)arrayList).add("curProgress");
				}
				if ((initBits & 4) != 0L)
				{
					((List)arrayList).add("stage");
				}
				if ((initBits & 8) != 0L)
				{
					((List)arrayList).add("desc");
				}
				// Names appear in bit order; initBits of 9 gives [callerId, desc].
				return new StringBuilder().append("Cannot build OptimizationProgress, some of required attributes are not set ").append((object)arrayList)
					.toString();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder from(OptimizationProgress op)
			{
				return from((AbstractOptimizationConfig.AbstractOptimizationProgress)op);
			}
		}
	}
}
