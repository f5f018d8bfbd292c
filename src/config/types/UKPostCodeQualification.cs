/*
 * Holds an immutable configuration value made of a required zone code, an optional list of extra
 * zone codes and a type name, and provides several ways to create it: a strict staged Builder, the
 * of and copyOf factories, the with* copy methods, and a Jackson path. On that path the nested
 * Json holder collects properties, and fromJson then feeds them into the Builder. When the list or
 * the type name is not supplied, the constructors fill it from the base class's own implementation
 * through the InitShim helper. That helper exists only while a constructor runs, and it detects an
 * initializer that refers back to itself. Once construction ends the shim is cleared, and the
 * accessors, equals, hashCode and toString read the stored fields.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using io.swagger.v3.oas.annotations.media;

namespace com.draravan.jopt.config.types
{
	
	[global::javax.annotation.ParametersAreNonnullByDefault]
	[global::javax.annotation.CheckReturnValue]
	[JsonTypeName(
		value = "UKPostCodeQualification"
	)]
	public sealed class UKPostCodeQualification : AbstractOptimizationConfig.AbstractUKPostCodeQualification
	{
		/// <summary>
		/// Stage markers for the InitShim attributes: 0 means not yet computed, 255 means
		/// computation in progress, 1 means done. The byte 255 reads as -1 once cast to sbyte,
		/// which is the value the shim's cycle checks compare against.
		/// </summary>
		private const byte STAGE_INITIALIZING = 255;
		
		private const byte STAGE_UNINITIALIZED = 0;
		
		private const byte STAGE_INITIALIZED = 1;
		
		/// <summary>
		/// Non-null only during a constructor; while it is set the accessors route through it, so a
		/// default computed from the base class sees the values being assembled. Volatile so that
		/// myExtraCodes and typeName read the current reference.
		/// </summary>
		[NonSerialized]
		private volatile InitShim initShim;
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private ZoneCodeType code;
		
		/// <summary>
		/// Never null once a constructor finishes through the shim: the value either comes from a
		/// builder that rejected null or is filled by the shim's requireNonNull.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.Signature("Ljava/util/List<Lcom/draravan/jopt/config/types/ZoneCodeType;>;")]
		private global::java.util.List extraCodes;
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private string typeNameValue;
		
		/// <summary>
		/// Starts the staged build; the returned stage only offers myCode, so a caller cannot reach
		/// build() without first supplying the required code. The null ConstructorTag only selects
		/// the internal constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static UKPostCodeQualification.MyCodeBuildStage builder()
		{
			return new Builder((UKPostCodeQualification.ConstructorTag) null);
		}
		
		/// <summary>
		/// Builder path: copies the required code, then hands any explicitly set optional values to
		/// the shim, so only the unset ones fall back to base-class defaults when the shim is asked
		/// for them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private UKPostCodeQualification(Builder builder)
		{
			// The shim must exist before any accessor can be reached, because the shim's default
			// lookups call into this object's base implementations.
			this.initShim = new InitShim(this, (ConstructorTag) null);
			// Orders the shim's publication before the field writes that follow.
			Thread.MemoryBarrier();
			this.code = Builder.CodeOf(builder);
			// Setting a value into the shim marks that attribute as finished, so the read below
			// returns it without consulting the base class.
			if (Builder.HasExtraCodes(builder))
				this.initShim.myExtraCodes(Builder.ExtraCodesOf(builder));
			if (Builder.HasTypeName(builder))
				this.initShim.typeName(Builder.TypeNameOf(builder));
			// Reading through the shim either returns the value set above or computes the default
			// now; a null default makes requireNonNull throw here, and the constructor fails.
			this.extraCodes = this.initShim.myExtraCodes();
			this.typeNameValue = this.initShim.typeName();
			// Clearing the shim switches myExtraCodes and typeName over to the stored fields for
			// the rest of the object's life.
			this.initShim = null;
			Thread.MemoryBarrier();
		}
		
		/// <summary>
		/// Used by of(myCode): only the code is supplied, so both the extra codes and the type name
		/// come from the base-class defaults via the shim.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private UKPostCodeQualification(ZoneCodeType myCode)
		{
			this.initShim = new InitShim(this, (ConstructorTag) null);
			Thread.MemoryBarrier();
			// A null code throws a NullPointerException with message "myCode" before any default
			// is computed.
			this.code = (ZoneCodeType) java.util.Objects.requireNonNull((object) myCode, "myCode");
			this.extraCodes = this.initShim.myExtraCodes();
			this.typeNameValue = this.initShim.typeName();
			this.initShim = null;
			Thread.MemoryBarrier();
		}
		
		/// <summary>
		/// Used by the with* methods, which already hold complete values; it stores them as given
		/// without consulting any default, and the shim created here is discarded unread.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/config/types/ZoneCodeType;Ljava/util/List<Lcom/draravan/jopt/config/types/ZoneCodeType;>;Ljava/lang/String;)V")]
		private UKPostCodeQualification(ZoneCodeType myCode, global::java.util.List myExtraCodes, string typeName)
		{
			this.initShim = new InitShim(this, (ConstructorTag) null);
			this.code = myCode;
			this.extraCodes = myExtraCodes;
			this.typeNameValue = typeName;
			this.initShim = null;
			Thread.MemoryBarrier();
		}
		
		/// <summary>
		/// Field-by-field comparison used by equals after the type check; the list compares by
		/// contents through its own equals.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool equalTo(int _, UKPostCodeQualification another)
		{
			return global::java.lang.@Object.instancehelper_equals((global::java.lang.@Object) this.code, (global::java.lang.@Object) another.code) && this.extraCodes.equals((object) another.extraCodes) && global::java.lang.String.instancehelper_equals(this.typeNameValue, (object) another.typeNameValue);
		}
		
		[JsonProperty(
			value = "myCode"
		)]
		[Schema(
			description = "The myCode",
			name = "myCode",
			requiredMode = Schema.RequiredMode.REQUIRED
		)]
		public override ZoneCodeType myCode()
		{
			return this.code;
		}
		
		[JsonProperty(
			value = "myExtraCodes"
		)]
		[Schema(
			description = "The myExtraCodes",
			name = "myExtraCodes",
			requiredMode = Schema.RequiredMode.NOT_REQUIRED
		)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/ZoneCodeType;>;")]
		public override global::java.util.List myExtraCodes()
		{
			// Copying the volatile field to a local makes the null check and the call use the same
			// reference, even if the constructor clears the field in between.
			InitShim shim = this.initShim;
			return shim != null ? shim.myExtraCodes() : this.extraCodes;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Schema(
			description = "The typeName of the object",
			name = "typeName",
			requiredMode = Schema.RequiredMode.REQUIRED,
			defaultValue = "UKPostCodeQualification",
			example = "UKPostCodeQualification"
		)]
		[JsonProperty(
			value = "typeName"
		)]
		public override string typeName()
		{
			InitShim shim = this.initShim;
			return shim != null ? shim.typeName() : this.typeNameValue;
		}
		
		/// <summary>
		/// Returns this when the same reference is passed, so repeating an unchanged value
		/// allocates nothing; otherwise a new instance shares the current list and type name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public UKPostCodeQualification withMyCode(ZoneCodeType myCode)
		{
			// The null check runs only on the copying branch; passing the reference already held
			// returns this.
			return !(this.code == myCode) ? new UKPostCodeQualification((ZoneCodeType) java.util.Objects.requireNonNull((object) myCode, "myCode"), this.extraCodes, this.typeNameValue) : this;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/ZoneCodeType;>;)Lcom/draravan/jopt/config/types/UKPostCodeQualification;")]
		public UKPostCodeQualification withMyExtraCodes(global::java.util.List myExtraCodes)
		{
			// The identity test uses reference equality, so an equal but distinct list still
			// produces a new instance holding that list.
			return !(this.extraCodes == myExtraCodes) ? new UKPostCodeQualification(this.code, (global::java.util.List) java.util.Objects.requireNonNull((object) myExtraCodes, "myExtraCodes"), this.typeNameValue) : this;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public UKPostCodeQualification withTypeName(string typeName)
		{
			// Unlike the other two with methods, the null check runs first, and the comparison is
			// by string contents, so an equal string with a different reference returns this.
			string value = (string) java.util.Objects.requireNonNull((object) typeName, "typeName");
			return !global::java.lang.String.instancehelper_equals(this.typeNameValue, (object) value) ? new UKPostCodeQualification(this.code, this.extraCodes, value) : this;
		}
		
		/// <summary>
		/// Reference equality is a shortcut; otherwise the argument must be this exact sealed type,
		/// so another implementation of the abstract base with the same values is not equal.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals([global::javax.annotation.Nullable] object obj)
		{
			return (object) this == obj || (obj is UKPostCodeQualification && this.equalTo(0, (UKPostCodeQualification) obj));
		}
		
		/// <summary>
		/// Uses a multiply-by-33 scheme: each step adds h shifted left by 5 to h, which equals h *
		/// 33, plus the field's hash. For example, with a code hash of 0 the first step gives 5381
		/// + 172192 + 0 = 177573. Overflow wraps silently, since C# arithmetic is unchecked by
		/// default.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			int h = 5381;
			h += (h << 5) + global::java.lang.@Object.instancehelper_hashCode((global::java.lang.@Object) this.code);
			h += (h << 5) + this.extraCodes.hashCode();
			h += (h << 5) + global::java.lang.String.instancehelper_hashCode(this.typeNameValue);
			return h;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			// Guava's toStringHelper labels the output with TYPE_NAME and, because of
			// omitNullValues, leaves out any field that is null.
			return global::com.google.common.@base.MoreObjects.toStringHelper(UKPostCodeQualification.TYPE_NAME).omitNullValues().add("myCode", (object) this.code).add("myExtraCodes", (object) this.extraCodes).add("typeName", (object) this.typeNameValue).toString();
		}
		
		/// <summary>
		/// Target of Jackson's delegating creator: Jackson first fills a Json holder through its
		/// setters, and this method replays only the set properties into a fresh Builder, so absent
		/// optional values still get their defaults.
		/// </summary>
		[Obsolete]
		[global::java.lang.Deprecated]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[JsonCreator(
			mode = global::com.fasterxml.jackson.annotation.JsonCreator.Mode.DELEGATING
		)]
		internal static UKPostCodeQualification fromJson(Json json)
		{
			Builder jsonBuilder = (Builder) builder();
			// A missing myCode is not rejected here; build() then throws an IllegalStateException
			// whose message ends with [myCode].
			if (json.code != null)
				jsonBuilder.myCode(json.code);
			// The IsSet flags are false both when a property is absent and when it is null, so an
			// explicit JSON null for either optional value behaves like an omitted one.
			if (json.myExtraCodesIsSet)
				jsonBuilder.myExtraCodes(json.extraCodes);
			if (json.typeNameIsSet)
				jsonBuilder.typeName(json.typeNameValue);
			return jsonBuilder.build();
		}
		
		/// <preconditions> <c> myCode != null </c> </preconditions>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static UKPostCodeQualification of(ZoneCodeType myCode)
		{
			// A null code makes the constructor throw, as the precondition states.
			return new UKPostCodeQualification(myCode);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static UKPostCodeQualification copyOf(AbstractOptimizationConfig.AbstractUKPostCodeQualification instance)
		{
			// An instance already of this type is returned as is. Any other implementation of the
			// base type is copied by reading its three accessors into a Builder, which rejects a
			// null from any of them.
			return !(instance is UKPostCodeQualification) ? (UKPostCodeQualification) ((Builder) builder()).myCode(instance.myCode()).myExtraCodes(instance.myExtraCodes()).typeName(instance.typeName()).build() : (UKPostCodeQualification) instance;
		}
		
		/// <summary>
		/// Static bridges that let the shim reach the base-class implementations on the owner,
		/// since the owner's own overrides would route back into the shim.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal static global::java.util.List ExtraCodesFor(UKPostCodeQualification instance)
		{
			return instance.BaseExtraCodes();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal static string TypeNameFor(UKPostCodeQualification instance)
		{
			return instance.BaseTypeName();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic)]
		internal UKPostCodeQualification(Builder builder, ConstructorTag tag)
			: this(builder)
		{
		}
		
		/// <summary>
		/// Calls the base class's version, bypassing the override in this class.
		/// </summary>
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/ZoneCodeType;>;")]
		internal global::java.util.List BaseExtraCodes()
		{
			return base.myExtraCodes();
		}
		
		internal string BaseTypeName()
		{
			return base.typeName();
		}
		
		[global::IKVM.Attributes.NameSig(
			"<accessstub>0|of",
			"(Lcom.draravan.jopt.config.types.UKPostCode;Ljava.util.List;)Lcom.draravan.jopt.config.types.UKPostCodeQualification;"
		)]
		[global::IKVM.Attributes.HideFromJava(global::IKVM.Attributes.HideFromJavaFlags.Reflection | global::IKVM.Attributes.HideFromJavaFlags.StackWalk | global::IKVM.Attributes.HideFromJavaFlags.StackTrace)]
		public static UKPostCodeQualification of(UKPostCode code, global::java.util.List extraCodes)
		{
			// Forwards to the base class's static of with the same arguments; this UKPostCode
			// overload is separate from the one taking a ZoneCodeType.
			return AbstractOptimizationConfig.AbstractUKPostCodeQualification.of(code, extraCodes);
		}
		
		/// <summary>
		/// Mutable holder that Jackson fills through setters before fromJson turns it into an
		/// immutable instance. Field auto-detection is off, so only the annotated setters receive
		/// properties, and type info is disabled for this holder.
		/// </summary>
		[JsonAutoDetect(
			fieldVisibility = JsonAutoDetect.Visibility.NONE
		)]
		[JsonTypeInfo(
			use = JsonTypeInfo.Id.NONE
		)]
		[JsonDeserialize]
		[Obsolete]
		[global::java.lang.Deprecated]
		[global::IKVM.Attributes.NonNestedInnerClass("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
		[global::IKVM.Attributes.SourceFile(null)]
		internal sealed class Json : AbstractOptimizationConfig.AbstractUKPostCodeQualification
		{
			/// <summary>
			/// Stays null when the JSON had no myCode.
			/// </summary>
			[global::javax.annotation.Nullable]
			internal ZoneCodeType code;
			
			[global::IKVM.Attributes.Signature("Ljava/util/List<Lcom/draravan/jopt/config/types/ZoneCodeType;>;")]
			[global::javax.annotation.Nullable]
			internal global::java.util.List extraCodes;
			
			/// <summary>
			/// True only after setMyExtraCodes has received a non-null list.
			/// </summary>
			internal bool myExtraCodesIsSet;
			
			[global::javax.annotation.Nullable]
			internal string typeNameValue;
			
			internal bool typeNameIsSet;

			[JsonProperty(
				value = "myCode"
			)]
			[Schema(
				description = "The myCode",
				name = "myCode",
				requiredMode = Schema.RequiredMode.REQUIRED
			)]
			public void setMyCode(ZoneCodeType myCode)
			{
				this.code = myCode;
			}

			[JsonProperty(
				value = "myExtraCodes"
			)]
			[Schema(
				description = "The myExtraCodes",
				name = "myExtraCodes",
				requiredMode = Schema.RequiredMode.NOT_REQUIRED
			)]
			[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/ZoneCodeType;>;)V")]
			public void setMyExtraCodes(global::java.util.List myExtraCodes)
			{
				this.extraCodes = myExtraCodes;
				// A null list leaves the flag false, so fromJson does not pass it to the Builder,
				// whose setter would reject null.
				this.myExtraCodesIsSet = (null != myExtraCodes);
			}

			[Schema(
				description = "The typeName of the object",
				name = "typeName",
				requiredMode = Schema.RequiredMode.REQUIRED,
				defaultValue = "UKPostCodeQualification",
				example = "UKPostCodeQualification"
			)]
			[JsonProperty(
				value = "typeName"
			)]
			public void setTypeName(string typeName)
			{
				this.typeNameValue = typeName;
				// Same rule as for the list: a null type name counts as unset, and the default
				// applies.
				this.typeNameIsSet = (null != typeName);
			}
			
			/// <summary>
			/// The holder exists only to carry parsed values; each of its accessors throws, so it
			/// cannot serve as a value itself.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override ZoneCodeType myCode()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/ZoneCodeType;>;")]
			public override global::java.util.List myExtraCodes()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string typeName()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			internal Json()
			{
			}
		}
		
		/// <summary>
		/// Marker type passed as null to reach the internal constructors; it carries no data.
		/// </summary>
		[global::IKVM.Attributes.SourceFile(null)]
		internal class ConstructorTag : global::java.lang.@Object
		{
			internal ConstructorTag()
			{
				
			}
		}
		
		/// <summary>
		/// First build stage: the only step offered is the required code, which moves to
		/// BuildFinal.
		/// </summary>
		[global::IKVM.Attributes.SourceFile(null)]
		public interface MyCodeBuildStage
		{
			global::com.draravan.jopt.config.types.UKPostCodeQualification.BuildFinal myCode(ZoneCodeType myCode);
		}
		
		/// <summary>
		/// Final stage: optional values may be given in any order, each at most once, before
		/// build().
		/// </summary>
		[global::IKVM.Attributes.SourceFile(null)]
		public interface BuildFinal
		{
			UKPostCodeQualification build();
			
			/// <preconditions> <c> myExtraCodes != null </c> </preconditions>
			[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/ZoneCodeType;>;)Lcom/draravan/jopt/config/types/UKPostCodeQualification$BuildFinal;")]
			global::com.draravan.jopt.config.types.UKPostCodeQualification.BuildFinal myExtraCodes(global::java.util.List myExtraCodes);
			
			/// <preconditions> <c> typeName != null </c> </preconditions>
			global::com.draravan.jopt.config.types.UKPostCodeQualification.BuildFinal typeName(string typeName);
		}
		
		/// <summary>
		/// One object implements both stages, so each stage call returns this same builder.
		/// </summary>
		[global::IKVM.Attributes.SourceFile(null)]
		[global::IKVM.Attributes.Implements("com.draravan.jopt.config.types.UKPostCodeQualification$BuildFinal", "com.draravan.jopt.config.types.UKPostCodeQualification$MyCodeBuildStage")]
		public sealed class Builder : global::java.lang.@Object, global::com.draravan.jopt.config.types.UKPostCodeQualification.BuildFinal, global::com.draravan.jopt.config.types.UKPostCodeQualification.MyCodeBuildStage
		{
			/// <summary>
			/// initBits holds a 1 for each required attribute still missing; optBits holds a 1 for
			/// each optional attribute already set, with extra codes at 1 and type name at 2.
			/// </summary>
			private const long INIT_BIT_MY_CODE = 1L;
			
			private const long OPT_BIT_MY_EXTRA_CODES = 1L;
			
			private const long OPT_BIT_TYPE_NAME = 2L;
			
			private long initBits;
			
			private long optBits;
			
			[global::javax.annotation.Nullable]
			private ZoneCodeType code;
			
			[global::IKVM.Attributes.Signature("Ljava/util/List<Lcom/draravan/jopt/config/types/ZoneCodeType;>;")]
			[global::javax.annotation.Nullable]
			private global::java.util.List extraCodes;
			
			[global::javax.annotation.Nullable]
			private string typeNameValue;

			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Builder(UKPostCodeQualification.ConstructorTag tag)
				: this()
			{
			}

			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
			internal static ZoneCodeType CodeOf(Builder source)
			{
				return source.code;
			}
			
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool HasExtraCodes(Builder source)
			{
				return source.myExtraCodesIsSet();
			}
			
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
			internal static global::java.util.List ExtraCodesOf(Builder source)
			{
				return source.extraCodes;
			}

			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool HasTypeName(Builder source)
			{
				return source.typeNameIsSet();
			}
			
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
			internal static string TypeNameOf(Builder source)
			{
				return source.typeNameValue;
			}
			
			/// <summary>
			/// Fails with an IllegalStateException if myCode was never given; otherwise the
			/// constructor copies the set values and fills defaults for the rest.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public UKPostCodeQualification build()
			{
				this.checkRequiredAttributes();
				return new UKPostCodeQualification(this, (UKPostCodeQualification.ConstructorTag)null);
			}
			
			/// <preconditions> <c> myCode != null </c> </preconditions>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty(
				value = "myCode"
			)]
			public UKPostCodeQualification.Builder myCode(ZoneCodeType myCode)
			{
				// The builder is strict: a second call for the same attribute throws an
				// IllegalStateException rather than overwriting.
				checkNotIsSet((bool) this.myCodeIsSet(), (string) "myCode");
				this.code = (ZoneCodeType) java.util.Objects.requireNonNull((object) myCode, "myCode");
				// -2 has every bit set except bit 0, so this clears the myCode bit: initBits goes
				// from 1 to 0, which build() requires.
				this.initBits &= -2L;
				return this;
			}
			
			/// <preconditions> <c> myExtraCodes != null </c> </preconditions>
			[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/ZoneCodeType;>;)Lcom/draravan/jopt/config/types/UKPostCodeQualification$Builder;")]
			[JsonProperty(
				value = "myExtraCodes"
			)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public UKPostCodeQualification.Builder myExtraCodes(global::java.util.List myExtraCodes)
			{
				checkNotIsSet((bool) this.myExtraCodesIsSet(), (string) "myExtraCodes");
				this.extraCodes = (global::java.util.List) java.util.Objects.requireNonNull((object) myExtraCodes, "myExtraCodes");
				// Sets bit 0 of optBits; after both optional setters have run, optBits is 3.
				this.optBits |= 1L;
				return this;
			}
			
			/// <preconditions> <c> typeName != null </c> </preconditions>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty(
				value = "typeName"
			)]
			public UKPostCodeQualification.Builder typeName(string typeName)
			{
				checkNotIsSet((bool) this.typeNameIsSet(), (string) "typeName");
				this.typeNameValue = (string) java.util.Objects.requireNonNull((object) typeName, "typeName");
				this.optBits |= 2L;
				return this;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			private Builder()
			{
				// myCode starts missing, so build() fails until myCode clears this bit.
				this.initBits = 1L;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			private static void checkNotIsSet(bool isSet, string name)
			{
				if (isSet)
					throw new global::java.lang.IllegalStateException("Builder of UKPostCodeQualification is strict, attribute is already set: " + name);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			private void checkRequiredAttributes()
			{
				if (this.initBits != 0L)
					throw new global::java.lang.IllegalStateException(this.formatRequiredAttributesMessage());
			}
			
			/// <summary>
			/// Only myCode is required, so the list holds at most that one name, giving for example
			/// "... are not set [myCode]".
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private string formatRequiredAttributesMessage()
			{
				global::java.util.ArrayList arrayList = new global::java.util.ArrayList();
				if (!this.myCodeIsSet())
					((global::java.util.List) arrayList).add((object) "myCode");
				return new global::java.lang.StringBuilder().append("Cannot build UKPostCodeQualification, some of required attributes are not set ").append((object) arrayList).toString();
			}
			
			/// <summary>
			/// Required bits are cleared when set while optional bits are raised, so the two kinds
			/// of test have opposite senses.
			/// </summary>
			private bool myCodeIsSet()
			{
				return (this.initBits & 1L) == 0L;
			}
			
			private bool myExtraCodesIsSet()
			{
				return (this.optBits & 1L) != 0L;
			}
			
			private bool typeNameIsSet()
			{
				return (this.optBits & 2L) != 0L;
			}

			/// <preconditions> <c> myCode != null </c> </preconditions>
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			[JsonProperty(
				value = "myCode"
			)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.UKPostCodeQualification.BuildFinal MyCodeStep(ZoneCodeType myCode)
			{
				return this.myCode(myCode);
			}

			/// <preconditions> <c> myExtraCodes != null </c> </preconditions>
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			[JsonProperty(
				value = "myExtraCodes"
			)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.UKPostCodeQualification.BuildFinal ExtraCodesStep(global::java.util.List myExtraCodes)
			{
				return this.myExtraCodes(myExtraCodes);
			}

			/// <preconditions> <c> typeName != null </c> </preconditions>
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			[JsonProperty(
				value = "typeName"
			)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.UKPostCodeQualification.BuildFinal TypeNameStep(string typeName)
			{
				return this.typeName(typeName);
			}
			
			/// <summary>
			/// Explicit interface implementations route through the Step methods to the public
			/// setters, so a call through either stage interface keeps the same strictness and null
			/// checks as a direct Builder call.
			/// </summary>
			global::com.draravan.jopt.config.types.UKPostCodeQualification.BuildFinal global::com.draravan.jopt.config.types.UKPostCodeQualification.BuildFinal.myExtraCodes(global::java.util.List myExtraCodes)
			{
				return this.ExtraCodesStep(myExtraCodes);
			}
			
			global::com.draravan.jopt.config.types.UKPostCodeQualification.BuildFinal global::com.draravan.jopt.config.types.UKPostCodeQualification.BuildFinal.typeName(string typeName)
			{
				return this.TypeNameStep(typeName);
			}
			
			global::com.draravan.jopt.config.types.UKPostCodeQualification.BuildFinal global::com.draravan.jopt.config.types.UKPostCodeQualification.MyCodeBuildStage.myCode(ZoneCodeType myCode)
			{
				return this.MyCodeStep(myCode);
			}
		}
		
		/// <summary>
		/// Per-instance helper that lives only during a constructor. It computes each unset
		/// attribute at most once and caches it. While a base-class default runs, it marks that
		/// attribute as in progress, so a default that reaches back to the same attribute is
		/// detected instead of recursing.
		/// </summary>
		[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.SourceFile(null)]
		internal sealed class InitShim : global::java.lang.@Object
		{
			/// <summary>
			/// Holds one of the stage markers 0, 255 or 1 defined on the outer class.
			/// </summary>
			private byte myExtraCodesBuildStage;
			
			[global::IKVM.Attributes.Signature("Ljava/util/List<Lcom/draravan/jopt/config/types/ZoneCodeType;>;")]
			private global::java.util.List extraCodes;
			
			private byte typeNameBuildStage;
			
			private string typeNameValue;
			
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
			internal UKPostCodeQualification owner;

			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal InitShim(UKPostCodeQualification owner, ConstructorTag tag)
				: this(owner)
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/ZoneCodeType;>;")]
			internal global::java.util.List myExtraCodes()
			{
				// Reaching here while the attribute is still being computed means the base-class
				// default has asked for itself, directly or through typeName, so the shim throws
				// instead of recursing without end.
				if ((sbyte) this.myExtraCodesBuildStage == -1)
					throw new global::java.lang.IllegalStateException(this.formatInitCycleMessage());
				if ((sbyte) this.myExtraCodesBuildStage == 0)
				{
					// Marked before calling out, so any re-entry from within the default hits the
					// check above.
					this.myExtraCodesBuildStage = UKPostCodeQualification.STAGE_INITIALIZING;
					// A null default fails here with a NullPointerException naming myExtraCodes,
					// leaving the stage at 255.
					this.extraCodes = (global::java.util.List) global::java.util.Objects.requireNonNull((object) UKPostCodeQualification.ExtraCodesFor(this.owner), "myExtraCodes");
					this.myExtraCodesBuildStage = (byte) 1;
				}
				return this.extraCodes;
			}
			
			/// <summary>
			/// Used by the Builder constructor for an explicitly set list: the value is stored and
			/// marked done, so no default is ever computed for it.
			/// </summary>
			[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/ZoneCodeType;>;)V")]
			internal void myExtraCodes(global::java.util.List value)
			{
				this.extraCodes = value;
				this.myExtraCodesBuildStage = (byte) 1;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal string typeName()
			{
				// Same cycle and caching rule as myExtraCodes. Suppose a typeName default calls
				// myExtraCodes, and that default in turn calls typeName; the second call throws
				// here, with both attributes at -1 and both listed in the message.
				if ((sbyte) this.typeNameBuildStage == -1)
					throw new global::java.lang.IllegalStateException(this.formatInitCycleMessage());
				if ((sbyte) this.typeNameBuildStage == 0)
				{
					this.typeNameBuildStage = UKPostCodeQualification.STAGE_INITIALIZING;
					this.typeNameValue = (string) global::java.util.Objects.requireNonNull((object) UKPostCodeQualification.TypeNameFor(this.owner), "typeName");
					this.typeNameBuildStage = (byte) 1;
				}
				return this.typeNameValue;
			}
			
			internal void typeName(string value)
			{
				this.typeNameValue = value;
				this.typeNameBuildStage = (byte) 1;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			private InitShim(UKPostCodeQualification self)
			{
				this.owner = self;
				this.myExtraCodesBuildStage = (byte) 0;
				this.typeNameBuildStage = (byte) 0;
			}
			
			/// <summary>
			/// Lists every attribute currently marked as in progress, for example "... form cycle
			/// [myExtraCodes, typeName]" when two defaults depend on each other.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private string formatInitCycleMessage()
			{
				global::java.util.ArrayList arrayList = new global::java.util.ArrayList();
				if ((sbyte) this.myExtraCodesBuildStage == -1)
					((global::java.util.List) arrayList).add((object) "myExtraCodes");
				if ((sbyte) this.typeNameBuildStage == -1)
					((global::java.util.List) arrayList).add((object) "typeName");
				return new global::java.lang.StringBuilder().append("Cannot build UKPostCodeQualification, attribute initializers form cycle ").append((object) arrayList).toString();
			}
		}
	}
}
