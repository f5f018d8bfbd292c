/*
 * Holds an immutable pair of flags, validSoftOvertime and validSoftOverdistance, that can be
 * built, copied, compared and read from JSON. The strict Builder records which flags were given,
 * and the builder-based constructor hands those to a temporary InitShim. The shim resolves each
 * missing flag from the base class's own implementation, computed lazily and once, and detects
 * defaults that depend on each other in a cycle. While the shim exists, the public accessors route
 * through it. Once both fields are filled, the shim is dropped and the accessors return the stored
 * fields directly.
 */
using System;

namespace com.draravan.jopt.framework.codedefinition
{
	/// <summary>
	/// Unknown JSON properties are ignored on input because of ignoreUnknown = true.
	/// </summary>
	[global::javax.annotation.ParametersAreNonnullByDefaultAttribute, global::javax.annotation.CheckReturnValue, global::com.fasterxml.jackson.annotation.JsonIgnoreProperties(ignoreUnknown = true)]
	public sealed class ErrorCodeValidationSetting : global::com.draravan.jopt.framework.codedefinition.AbstractErrorCodeValidationSetting
	{
		/// <summary>
		/// Only ever passed as null here; its type just selects the internal constructor overloads
		/// of InitShim, Builder and the outer class.
		/// </summary>
		internal sealed class AccessMarker : global::java.lang.Object
		{
			internal AccessMarker()
			{
			}
		}
		
		/// <summary>
		/// Exists only while the builder-based constructor runs: it holds explicit values and
		/// lazily computes defaults, tracking each attribute's progress so that a default that
		/// reads itself, directly or through the other attribute, fails instead of recursing
		/// forever.
		/// </summary>
		internal sealed class InitShim : global::java.lang.Object
		{
			/// <summary>
			/// Stage bytes use 0 for not yet resolved, 1 for resolved and byte 255 for in progress;
			/// 255 reads back as -1 through the sbyte casts below.
			/// </summary>
			private byte validSoftOvertimeBuildStage;
			private bool softOvertimeValue;
			private byte validSoftOverdistanceBuildStage;
			private bool softOverdistanceValue;
			/// <summary>
			/// The instance being built; defaults are computed by calling the base implementation
			/// on it.
			/// </summary>
			internal global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting owner;
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private InitShim(global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting owner)
			{
				this.owner = owner;
				validSoftOvertimeBuildStage = 0;
				validSoftOverdistanceBuildStage = 0;
			}
			
			/// <summary>
			/// Lists every attribute still at stage -1, which are the ones caught mid-resolution,
			/// for example "...form cycle [validSoftOvertime, validSoftOverdistance]" when each
			/// default reads the other.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private string formatInitCycleMessage()
			{
				global::java.util.ArrayList attributes = new global::java.util.ArrayList();
				if ((sbyte)this.validSoftOvertimeBuildStage == -1)
				{
					((global::java.util.List)attributes).add((object)"validSoftOvertime");
				}
				if ((sbyte)this.validSoftOverdistanceBuildStage == -1)
				{
					((global::java.util.List)attributes).add((object)"validSoftOverdistance");
				}
				return new global::java.lang.StringBuilder().append("Cannot build ErrorCodeValidationSetting, attribute initializers form cycle ").append((object)attributes).toString();
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal bool validSoftOvertime()
			{
				// Reaching this while the stage is -1 means the default computation re-entered
				// this getter, so the initializers form a cycle.
				if ((sbyte)this.validSoftOvertimeBuildStage == -1)
				{
					string message = this.formatInitCycleMessage();
					throw new global::java.lang.IllegalStateException(message);
				}
				if ((sbyte)this.validSoftOvertimeBuildStage == 0)
				{
					// The stage is marked in progress before calling the base default, so any
					// re-entrant read during that call hits the cycle check above.
					this.validSoftOvertimeBuildStage = unchecked((byte)-1);
					this.softOvertimeValue = global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting.GetBaseSoftOvertime(this.owner);
					this.validSoftOvertimeBuildStage = unchecked((byte)1);
				}
				return this.softOvertimeValue;
			}
			
			/// <summary>
			/// An explicit value skips the default entirely; stage 1 makes the getter return it as
			/// is.
			/// </summary>
			internal void validSoftOvertime(bool value)
			{
				int flag = value ? 1 : 0;
				this.softOvertimeValue = flag != 0;
				this.validSoftOvertimeBuildStage = unchecked((byte)1);
			}
			
			/// <summary>
			/// Same lazy, cycle-checked resolution as validSoftOvertime, using the overdistance
			/// stage and the base overdistance default.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal bool validSoftOverdistance()
			{
				if ((sbyte)this.validSoftOverdistanceBuildStage == -1)
				{
					string message = this.formatInitCycleMessage();
					throw new global::java.lang.IllegalStateException(message);
				}
				if ((sbyte)this.validSoftOverdistanceBuildStage == 0)
				{
					this.validSoftOverdistanceBuildStage = unchecked((byte)-1);
					this.softOverdistanceValue = global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting.GetBaseSoftOverdistance(this.owner);
					this.validSoftOverdistanceBuildStage = unchecked((byte)1);
				}
				return this.softOverdistanceValue;
			}
			
			internal void validSoftOverdistance(bool value)
			{
				int flag = value ? 1 : 0;
				this.softOverdistanceValue = flag != 0;
				this.validSoftOverdistanceBuildStage = unchecked((byte)1);
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal InitShim(global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting owner, global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting.AccessMarker marker)
				: this(owner)
			{
			}
		}
		
		/// <summary>
		/// Collects optional values; each may be set at most once, and any value left unset is
		/// filled later from the base default during build.
		/// </summary>
		public sealed class Builder : global::java.lang.Object
		{
			/// <summary>
			/// Bit flags in optBits record which attributes were set: bit 1 is overtime, bit 2 is
			/// overdistance, so both set gives optBits == 3.
			/// </summary>
			private const long OPT_BIT_VALID_SOFT_OVERTIME = 1L;
			
			private const long OPT_BIT_VALID_SOFT_OVERDISTANCE = 2L;
			
			private long optBits;
			private bool softOvertimeValue;
			private bool softOverdistanceValue;
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting build()
			{
				// Each call creates a new instance from the current builder state; the builder
				// itself is not reset.
				return new global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting(this, (global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting.AccessMarker)null);
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal Builder(global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting.AccessMarker marker)
				: this()
			{
			}
			
			/// <summary>
			/// These static helpers let the outer constructor read the builder's private set-flags
			/// and values.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static bool HasSoftOvertimeSet(global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting.Builder builder)
			{
				return builder.validSoftOvertimeIsSet();
			}
			
			internal static bool GetSoftOvertimeValue(global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting.Builder builder)
			{
				return builder.softOvertimeValue;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static bool HasSoftOverdistanceSet(global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting.Builder builder)
			{
				return builder.validSoftOverdistanceIsSet();
			}
			
			internal static bool GetSoftOverdistanceValue(global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting.Builder builder)
			{
				return builder.softOverdistanceValue;
			}
			
			/// <summary>
			/// Throws IllegalStateException on a second call for the same attribute, even with an
			/// equal value, because the builder is strict.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::com.fasterxml.jackson.annotation.JsonProperty("validSoftOverdistance")]
			public global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting.Builder validSoftOverdistance(bool value)
			{
				int flag = value ? 1 : 0;
				checkNotIsSet(this.validSoftOverdistanceIsSet(), "validSoftOverdistance");
				this.softOverdistanceValue = flag != 0;
				this.optBits |= 2L;
				return this;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::com.fasterxml.jackson.annotation.JsonProperty("validSoftOvertime")]
			public global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting.Builder validSoftOvertime(bool value)
			{
				int flag = value ? 1 : 0;
				checkNotIsSet(this.validSoftOvertimeIsSet(), "validSoftOvertime");
				this.softOvertimeValue = flag != 0;
				this.optBits |= 1L;
				return this;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private Builder()
			{
			}
			
			/// <summary>
			/// Fails with IllegalStateException naming the attribute when isSet is true.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private static void checkNotIsSet(bool isSet, string name)
			{
				int flag = isSet ? 1 : 0;
				if (flag != 0)
				{
					string message = global::java.lang.String.instancehelper_concat("Builder of ErrorCodeValidationSetting is strict, attribute is already set: ", name);
					throw new global::java.lang.IllegalStateException(message);
				}
			}
			
			private bool validSoftOverdistanceIsSet()
			{
				return (this.optBits & 2L) != 0L;
			}
			
			private bool validSoftOvertimeIsSet()
			{
				return (this.optBits & 1L) != 0L;
			}
		}
		
		/// <summary>
		/// Mutable holder that Jackson fills by property name; fromJson then turns it into a real
		/// instance, keeping track of which properties actually appeared in the input.
		/// </summary>
		[global::System.Obsolete, global::java.lang.Deprecated, global::com.fasterxml.jackson.databind.annotation.JsonDeserialize, global::com.fasterxml.jackson.annotation.JsonAutoDetect(fieldVisibility = global::com.fasterxml.jackson.annotation.JsonAutoDetect.Visibility.NONE)]
		internal sealed class Json : global::com.draravan.jopt.framework.codedefinition.AbstractErrorCodeValidationSetting
		{
			internal bool validSoftOvertimeValue;
			internal bool validSoftOvertimeIsSet;
			internal bool validSoftOverdistanceValue;
			internal bool validSoftOverdistanceIsSet;
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal Json()
			{
			}
			
			[global::com.fasterxml.jackson.annotation.JsonProperty("validSoftOvertime")]
			public void setValidSoftOvertime(bool value)
			{
				int flag = value ? 1 : 0;
				this.validSoftOvertimeValue = flag != 0;
				validSoftOvertimeIsSet = true;
			}
			
			[global::com.fasterxml.jackson.annotation.JsonProperty("validSoftOverdistance")]
			public void setValidSoftOverdistance(bool value)
			{
				int flag = value ? 1 : 0;
				this.validSoftOverdistanceValue = flag != 0;
				validSoftOverdistanceIsSet = true;
			}
			
			/// <summary>
			/// The holder is only a carrier for fromJson, so its value accessors throw
			/// UnsupportedOperationException rather than answer.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool validSoftOvertime()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override bool validSoftOverdistance()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}
		}
		
		/// <summary>
		/// Entry point for building: returns a new, empty strict Builder.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting.Builder builder()
		{
			return new global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting.Builder((global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting.AccessMarker)null);
		}
		
		/// <summary>
		/// Called by InitShim to get the base class's default value for an attribute the builder
		/// did not set.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool GetBaseSoftOvertime(global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting setting)
		{
			return setting.ReadBaseSoftOvertime();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool GetBaseSoftOverdistance(global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting setting)
		{
			return setting.ReadBaseSoftOverdistance();
		}
		
		private const byte STAGE_INITIALIZING = unchecked((byte)-1);
		private const byte STAGE_UNINITIALIZED = unchecked((byte)0);
		private const byte STAGE_INITIALIZED = unchecked((byte)1);
		
		/// <summary>
		/// Order matters: the shim is installed first, explicit values go into it, then reading
		/// each getter resolves the rest; a missing flag may trigger a base default that calls the
		/// public accessors, which still route to the shim.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private ErrorCodeValidationSetting(global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting.Builder builder)
		{
			this.initShim = new global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting.InitShim(this, (global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting.AccessMarker)null);
			// The barriers order the shim's publication, the field writes and the shim's removal
			// relative to other threads reading the volatile initShim.
			System.Threading.Thread.MemoryBarrier();
			if (global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting.Builder.HasSoftOvertimeSet(builder))
			{
				this.initShim.validSoftOvertime(global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting.Builder.GetSoftOvertimeValue(builder));
			}
			if (global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting.Builder.HasSoftOverdistanceSet(builder))
			{
				this.initShim.validSoftOverdistance(global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting.Builder.GetSoftOverdistanceValue(builder));
			}
			// Any cycle between defaults surfaces here as IllegalStateException, so construction
			// fails and no instance is returned.
			this.softOvertimeValid = this.initShim.validSoftOvertime();
			this.softOverdistanceValid = this.initShim.validSoftOverdistance();
			// Clearing the shim switches both accessors to the stored fields for the rest of the
			// object's life.
			this.initShim = (global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting.InitShim)null;
			System.Threading.Thread.MemoryBarrier();
		}
		
		/// <summary>
		/// Used by the with-methods, which already know both values, so no defaults are computed
		/// and the shim is only created and cleared.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private ErrorCodeValidationSetting(bool validSoftOvertime, bool validSoftOverdistance)
		{
			int overtimeFlag = validSoftOvertime ? 1 : 0;
			int overdistanceFlag = validSoftOverdistance ? 1 : 0;
			this.initShim = new global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting.InitShim(this, (global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting.AccessMarker)null);
			this.softOvertimeValid = overtimeFlag != 0;
			this.softOverdistanceValid = overdistanceFlag != 0;
			this.initShim = (global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting.InitShim)null;
			System.Threading.Thread.MemoryBarrier();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal ErrorCodeValidationSetting(global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting.Builder builder, global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting.AccessMarker marker)
			: this(builder)
		{
		}
		/// <summary>
		/// These call the base implementation non-virtually, avoiding this class's override, which
		/// would route back into the shim.
		/// </summary>
		internal bool ReadBaseSoftOvertime()
		{
			return base.validSoftOvertime();
		}
		internal bool ReadBaseSoftOverdistance()
		{
			return base.validSoftOverdistance();
		}
		/// <summary>
		/// Compares just the two stored flags.
		/// </summary>
		private bool equalTo(int synthetic, global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting another)
		{
			return this.softOvertimeValid == another.softOvertimeValid && this.softOverdistanceValid == another.softOverdistanceValid;
		}
		
		/// <summary>
		/// Goes to the shim only during construction, so defaults that read this attribute get the
		/// lazily resolved value; afterwards the stored field is returned.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::com.fasterxml.jackson.annotation.JsonProperty("validSoftOvertime")]
		public override bool validSoftOvertime()
		{
			global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting.InitShim shim = this.initShim;
			return (object)shim == null ? this.softOvertimeValid : shim.validSoftOvertime();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::com.fasterxml.jackson.annotation.JsonProperty("validSoftOverdistance")]
		public override bool validSoftOverdistance()
		{
			global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting.InitShim shim = this.initShim;
			return (object)shim == null ? this.softOverdistanceValid : shim.validSoftOverdistance();
		}
		
		/// <summary>
		/// Returns this unchanged when the value already matches; otherwise it builds a new
		/// instance that keeps the current overdistance flag.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting withValidSoftOvertime(bool value)
		{
			int flag = value ? 1 : 0;
			if ((this.softOvertimeValid ? 1 : 0) == flag)
			{
				return this;
			}
			return new global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting(flag != 0, this.softOverdistanceValid);
		}
		
		/// <summary>
		/// Mirror of withValidSoftOvertime: the overtime flag is carried over, and this is returned
		/// when nothing changes.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting withValidSoftOverdistance(bool value)
		{
			int flag = value ? 1 : 0;
			if ((this.softOverdistanceValid ? 1 : 0) == flag)
			{
				return this;
			}
			return new global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting(this.softOvertimeValid, flag != 0);
		}
		
		/// <summary>
		/// Equal only to another instance of this exact class holding the same two flags; other
		/// subclasses of the abstract base never compare equal.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool equals([global::javax.annotation.Nullable] object another)
		{
			if ((object)this == another)
			{
				return true;
			}
			return another is global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting && this.equalTo(0, (global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting)another);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			int hash = 5381;
			// Each step computes hash * 33 + the flag's hash, with Guava giving 1231 for true and
			// 1237 for false; both false gives 5381 * 33 + 1237 = 178810, then 178810 * 33 + 1237
			// = 5901967.
			hash += (hash << 5) + global::com.google.common.primitives.Booleans.hashCode(this.softOvertimeValid);
			hash += (hash << 5) + global::com.google.common.primitives.Booleans.hashCode(this.softOverdistanceValid);
			return hash;
		}
		
		/// <summary>
		/// Produces text such as ErrorCodeValidationSetting{validSoftOvertime=true,
		/// validSoftOverdistance=false}.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return global::com.google.common.@base.MoreObjects.toStringHelper("ErrorCodeValidationSetting").omitNullValues().add("validSoftOvertime", this.softOvertimeValid).add("validSoftOverdistance", this.softOverdistanceValid).toString();
		}
		
		/// <summary>
		/// Jackson first fills a Json holder, then calls this method; only properties present in
		/// the input reach the builder, so missing ones fall back to the base defaults.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::java.lang.Deprecated, global::System.Obsolete, global::com.fasterxml.jackson.annotation.JsonCreator(mode = global::com.fasterxml.jackson.annotation.JsonCreator.Mode.DELEGATING)]
		internal static global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting fromJson(global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting.Json json)
		{
			global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting.Builder settingBuilder = global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting.builder();
			if (json.validSoftOvertimeIsSet)
			{
				settingBuilder.validSoftOvertime(json.validSoftOvertimeValue);
			}
			if (json.validSoftOverdistanceIsSet)
			{
				settingBuilder.validSoftOverdistance(json.validSoftOverdistanceValue);
			}
			return settingBuilder.build();
		}
		
		/// <summary>
		/// Returns the same object when it is already this type; any other implementation is copied
		/// by reading both accessors into a new builder.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting copyOf(global::com.draravan.jopt.framework.codedefinition.AbstractErrorCodeValidationSetting instance)
		{
			if ((object)instance is global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting)
			{
				return (global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting)instance;
			}
			return global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting.builder().validSoftOvertime(instance.validSoftOvertime()).validSoftOverdistance(instance.validSoftOverdistance()).build();
		}
		
		/// <summary>
		/// Set once in a constructor and read directly once initShim is null.
		/// </summary>
		private bool softOvertimeValid;
		private bool softOverdistanceValid;
		/// <summary>
		/// Non-null only during construction; volatile so the accessors see the shim being cleared.
		/// </summary>
		[global::System.NonSerialized]
		private volatile global::com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting.InitShim initShim;
	}
}
