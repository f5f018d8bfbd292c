/*
 * Defines an immutable post code value with a required area part, optional integer district and
 * sector parts, an optional unit string and a type name, together with the ways to create it.
 * Values come from three routes: the staged strict Builder (builder(), then areaIdent, then
 * optional setters and build()), the of factory, and Jackson deserialization. Deserialization
 * fills the Json holder and hands it to fromJson, which replays the fields that were present into
 * a Builder. Every route ends in validate, which runs the inherited check() before the instance is
 * returned. The with* methods copy the value with one field changed and also go through validate,
 * while equals, hashCode and toString work over all five fields.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using IKVM.Attributes;
using IKVM.Runtime;
using com.google.common.@base;
using com.draravan.jopt.config;
using io.swagger.v3.oas.annotations.media;
using java.lang;
using java.util;
using javax.annotation;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;

namespace com
{
namespace draravan
{
namespace jopt
{
namespace config
{
namespace types
{
/// <summary>
/// Absent optional parts are stored as null and exposed as Optional by the accessors. When no type
/// name is given, it is taken from the inherited typeName() default. All fields are readonly, so
/// the with* methods return either this or a new validated copy.
/// </summary>
[ParametersAreNonnullByDefault(new object[] { (byte)64, "Ljavax/annotation/ParametersAreNonnullByDefault;" })]
[CheckReturnValue(new object[] { (byte)64, "Ljavax/annotation/CheckReturnValue;" })]
[JsonTypeName(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeName;", "value", "UKPostCode" })]
public sealed class UKPostCode : global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractUKPostCode
{
	// Non-null in every built instance: the builder's build() refuses to run until it is set, and
	// the other constructors either null-check it or copy it from an existing instance.
	private readonly string areaIdentValue;

	// Null means the district part is absent; districtIdentOpt() turns that into an empty
	// Optional.
	[Nullable]
	private readonly global::java.lang.Integer districtIdentValue;

	// Null means the sector part is absent, the same way as the district.
	[Nullable]
	private readonly global::java.lang.Integer sectorIdentValue;

	// Null means the unit part is absent; unitIdentOpt() wraps it with Optional.ofNullable.
	[Nullable]
	private readonly string unitIdentValue;

	// Non-null after construction: it comes from a null-checked builder value, a null-checked
	// with* argument, an existing instance, or the inherited typeName() default passed through
	// requireNonNull.
	private readonly string typeNameValue;

	// Mutable holder that Jackson fills only through the annotated setters, because field
	// auto-detection and type info are switched off. fromJson then reads its fields directly. A
	// setter called with null leaves its IsSet flag false, so that property is treated as absent.
	[Obsolete]
	[Deprecated]
	[JsonDeserialize(new object[] { (byte)64, "Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;" })]
	[JsonTypeInfo(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeInfo;", "use", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonTypeInfo$Id;", "NONE" } })]
	[JsonAutoDetect(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect;", "fieldVisibility", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect$Visibility;", "NONE" } })]
	internal sealed class Json : global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractUKPostCode
	{
		// Stays null when the JSON has no areaIdent. fromJson then skips it, and build() fails
		// with the missing-attribute message.
		[Nullable]
		internal string areaIdentValue;
		// The paired IsSet flag, not this value, decides whether fromJson forwards the district to
		// the builder.
		[Signature("Ljava/util/Optional<Ljava/lang/Integer;>;")]
		[Nullable]
		internal global::java.util.Optional districtIdentOptValue;
		internal bool districtIdentOptIsSet;
		[Signature("Ljava/util/Optional<Ljava/lang/Integer;>;")]
		[Nullable]
		internal global::java.util.Optional sectorIdentOptValue;
		internal bool sectorIdentOptIsSet;
		[Signature("Ljava/util/Optional<Ljava/lang/String;>;")]
		[Nullable]
		internal global::java.util.Optional unitIdentOptValue;
		internal bool unitIdentOptIsSet;
		[Nullable]
		internal string typeNameValue;
		internal bool typeNameIsSet;

		// Each Optional field starts empty rather than null, so the holder carries no null
		// Optional before any setter runs.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Json()
		{
			districtIdentOptValue = global::java.util.Optional.empty();
			sectorIdentOptValue = global::java.util.Optional.empty();
			unitIdentOptValue = global::java.util.Optional.empty();
		}

		// No IsSet flag is kept for this property; fromJson uses the value's non-null state as the
		// flag instead.
		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "areaIdent" })]
		[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The areaIdent", "name", "areaIdent", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setAreaIdent(string obj)
		{
			areaIdentValue = obj;
		}

		// The property counts as given whenever the Optional reference is non-null. An empty
		// Optional therefore still counts and produces an absent district in the built value.
		[Signature("(Ljava/util/Optional<Ljava/lang/Integer;>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "districtIdentOpt" })]
		[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The districtIdentOpt", "name", "districtIdentOpt", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
		public void setDistrictIdentOpt(global::java.util.Optional obj)
		{
			districtIdentOptValue = obj;
			districtIdentOptIsSet = obj != null;
		}

		// Same rule as the district setter: any non-null Optional, empty or not, marks the sector
		// as given.
		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "sectorIdentOpt" })]
		[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The sectorIdentOpt", "name", "sectorIdentOpt", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
		[Signature("(Ljava/util/Optional<Ljava/lang/Integer;>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setSectorIdentOpt(global::java.util.Optional obj)
		{
			sectorIdentOptValue = obj;
			sectorIdentOptIsSet = obj != null;
		}

		// Same rule as the district setter, applied to the unit string.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "unitIdentOpt" })]
		[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The unitIdentOpt", "name", "unitIdentOpt", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
		[Signature("(Ljava/util/Optional<Ljava/lang/String;>;)V")]
		public void setUnitIdentOpt(global::java.util.Optional obj)
		{
			unitIdentOptValue = obj;
			unitIdentOptIsSet = obj != null;
		}

		// A null type name leaves typeNameIsSet false, so the built value falls back to the
		// inherited default.
		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "typeName" })]
		[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The typeName of the object", "name", "typeName", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "defaultValue", "UKPostCode", "example", "UKPostCode" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setTypeName(string obj)
		{
			typeNameValue = obj;
			typeNameIsSet = obj != null;
		}

		// The holder is only read through its fields by fromJson. It and every other inherited
		// accessor below throw UnsupportedOperationException.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string areaIdent()
		{
			throw new UnsupportedOperationException();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Ljava/lang/Integer;>;")]
		public override global::java.util.Optional districtIdentOpt()
		{
			throw new UnsupportedOperationException();
		}

		[Signature("()Ljava/util/Optional<Ljava/lang/Integer;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override global::java.util.Optional sectorIdentOpt()
		{
			throw new UnsupportedOperationException();
		}

		[Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override global::java.util.Optional unitIdentOpt()
		{
			throw new UnsupportedOperationException();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string typeName()
		{
			throw new UnsupportedOperationException();
		}
	}

	// Its only constructor is private, so no code outside this class can create an instance. The
	// marker-typed constructors are passed null in the shown calls, and the argument is not read.
	internal sealed class AccessMarker : global::java.lang.Object
	{
		private AccessMarker()
		{
		}
	}

	// Strict builder: each attribute can be set at most once per builder, and a second set throws
	// IllegalStateException naming the attribute. initBits tracks the one required attribute.
	// optBits records which optional attributes were given, so an explicitly given empty Optional
	// can be told apart from one that was never touched.
	public sealed class Builder : global::java.lang.Object, global::com.draravan.jopt.config.types.UKPostCode.AreaIdentBuildStage, global::com.draravan.jopt.config.types.UKPostCode.BuildFinal
	{
		/// <summary>
		/// This bit is cleared in initBits once areaIdent is set; build() demands that initBits be
		/// zero.
		/// </summary>
		private const long INIT_BIT_AREA_IDENT = 1L;

		/// <summary>
		/// These are the bit values in optBits for the optional attributes. The setters and the
		/// *IsSet checks use the literals 1, 2, 4 and 8, which match these constants.
		/// </summary>
		private const long OPT_BIT_DISTRICT_IDENT_OPT = 1L;

		private const long OPT_BIT_SECTOR_IDENT_OPT = 2L;

		private const long OPT_BIT_UNIT_IDENT_OPT = 4L;

		private const long OPT_BIT_TYPE_NAME = 8L;

		/// <summary>
		/// Starts at 1 from the private constructor, and only areaIdent(...) clears it.
		/// </summary>
		private long initBits;

		/// <summary>
		/// Starts at 0 and only gains bits; nothing in the builder clears them.
		/// </summary>
		private long optBits;

		[Nullable]
		private string areaIdentValue;

		/// <summary>
		/// Null either when never set or when set from an empty Optional; optBits, not this value,
		/// says which.
		/// </summary>
		[Nullable]
		private global::java.lang.Integer districtIdentValue;

		[Nullable]
		private global::java.lang.Integer sectorIdentValue;

		[Nullable]
		private string unitIdentValue;

		[Nullable]
		private string typeNameValue;

		/// <summary>
		/// Entry point used by UKPostCode.builder(). It chains to the private constructor, which
		/// marks areaIdent as missing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Builder(global::com.draravan.jopt.config.types.UKPostCode.AccessMarker marker)
			: this()
		{
		}

		/// <summary>
		/// These static readers let the enclosing UKPostCode constructor copy the builder's private
		/// fields, which C# does not expose to the enclosing type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetAreaIdentValue(global::com.draravan.jopt.config.types.UKPostCode.Builder a)
		{
			return a.areaIdentValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::java.lang.Integer GetDistrictIdentValue(global::com.draravan.jopt.config.types.UKPostCode.Builder a)
		{
			return a.districtIdentValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::java.lang.Integer GetSectorIdentValue(global::com.draravan.jopt.config.types.UKPostCode.Builder a)
		{
			return a.sectorIdentValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetUnitIdentValue(global::com.draravan.jopt.config.types.UKPostCode.Builder a)
		{
			return a.unitIdentValue;
		}

		/// <summary>
		/// Lets the UKPostCode constructor choose between the builder's type name and the inherited
		/// default.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool HasTypeName(global::com.draravan.jopt.config.types.UKPostCode.Builder a)
		{
			return a.typeNameIsSet();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetTypeNameValue(global::com.draravan.jopt.config.types.UKPostCode.Builder a)
		{
			return a.typeNameValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "areaIdent" })]
		public global::com.draravan.jopt.config.types.UKPostCode.Builder areaIdent(string str)
		{
			// The set-once check runs before the null check, so a second call throws
			// IllegalStateException even if its argument is null.
			checkNotIsSet(areaIdentIsSet(), "areaIdent");
			areaIdentValue = (string)java.util.Objects.requireNonNull(str, "areaIdent");
			// -2 has every bit set except the lowest, so 1 & -2 = 0 and areaIdentIsSet() becomes
			// true.
			initBits &= -2L;
			return this;
		}

		/// <summary>
		/// Throws IllegalStateException listing areaIdent if it was never set. Otherwise it copies
		/// the fields into a new UKPostCode and passes that through Verify, so the inherited
		/// check() can still reject it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.UKPostCode build()
		{
			checkRequiredAttributes();
			return global::com.draravan.jopt.config.types.UKPostCode.Verify(new global::com.draravan.jopt.config.types.UKPostCode(this, null));
		}

		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "districtIdentOpt" })]
		[Signature("(Ljava/util/Optional<Ljava/lang/Integer;>;)Lcom/draravan/jopt/config/types/UKPostCode$Builder;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.UKPostCode.Builder districtIdentOpt(global::java.util.Optional o)
		{
			checkNotIsSet(districtIdentOptIsSet(), "districtIdentOpt");
			// Unwraps the Optional. An empty one stores null but still marks the attribute as set,
			// so a later districtIdentOpt call on this builder throws.
			districtIdentValue = (global::java.lang.Integer)o.orElse(null);
			optBits |= 1L;
			return this;
		}

		[Signature("(Ljava/util/Optional<Ljava/lang/Integer;>;)Lcom/draravan/jopt/config/types/UKPostCode$Builder;")]
		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "sectorIdentOpt" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.UKPostCode.Builder sectorIdentOpt(global::java.util.Optional opt)
		{
			checkNotIsSet(sectorIdentOptIsSet(), "sectorIdentOpt");
			// Same as the district: an empty Optional stores null and still sets the bit.
			sectorIdentValue = (global::java.lang.Integer)opt.orElse(null);
			optBits |= 2L;
			return this;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "typeName" })]
		public global::com.draravan.jopt.config.types.UKPostCode.Builder typeName(string str)
		{
			checkNotIsSet(typeNameIsSet(), "typeName");
			typeNameValue = (string)java.util.Objects.requireNonNull(str, "typeName");
			// Setting bit 8 makes the UKPostCode constructor use this value instead of the
			// inherited default.
			optBits |= 8L;
			return this;
		}

		[Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/UKPostCode$Builder;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "unitIdentOpt" })]
		public global::com.draravan.jopt.config.types.UKPostCode.Builder unitIdentOpt(global::java.util.Optional opt)
		{
			checkNotIsSet(unitIdentOptIsSet(), "unitIdentOpt");
			// An empty Optional stores null here, whereas the string overload below rejects null
			// outright.
			unitIdentValue = (string) opt.orElse(null);
			optBits |= 4L;
			return this;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Builder()
		{
			// Only the areaIdent bit is outstanding, and no optional bits are set.
			initBits = 1L;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool areaIdentIsSet()
		{
			// True once bit 1 has been cleared; for example, initBits 1 gives false and 0 gives
			// true.
			return (initBits & 1L) == 0L;
		}

		/// <summary>
		/// Guard shared by every setter. The message is the fixed prefix followed by the attribute
		/// name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void checkNotIsSet(bool isSet, string name)
		{
			if (isSet)
			{
				string message = global::java.lang.String.instancehelper_concat("Builder of UKPostCode is strict, attribute is already set: ", name);
				throw new java.lang.IllegalStateException(message);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void checkRequiredAttributes()
		{
			// Any remaining init bit blocks the build, and the message is only formatted on this
			// failure path.
			if (initBits != 0L)
			{
				string message = formatRequiredAttributesMessage();
				throw new java.lang.IllegalStateException(message);
			}
		}

		/// <summary>
		/// Boxes the int with Integer.valueOf. It shares the set-once bit with the Optional
		/// overload, so calling both overloads on one builder also throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.UKPostCode.Builder districtIdentOpt(int num)
		{
			checkNotIsSet(districtIdentOptIsSet(), "districtIdentOpt");
			districtIdentValue = global::java.lang.Integer.valueOf(num);
			optBits |= 1L;
			return this;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool districtIdentOptIsSet()
		{
			return (optBits & 1L) != 0L;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string formatRequiredAttributesMessage()
		{
			// Collects the names of required attributes still missing. With areaIdent as the only
			// one, the message ends in "[areaIdent]" through ArrayList's toString.
			global::java.util.ArrayList arrayList = new global::java.util.ArrayList();
			if (!areaIdentIsSet())
			{
				arrayList.add("areaIdent");
			}
			return new java.lang.StringBuilder().append("Cannot build UKPostCode, some of required attributes are not set ").append(arrayList).toString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.UKPostCode.Builder sectorIdentOpt(int num)
		{
			checkNotIsSet(sectorIdentOptIsSet(), "sectorIdentOpt");
			sectorIdentValue = global::java.lang.Integer.valueOf(num);
			optBits |= 2L;
			return this;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool sectorIdentOptIsSet()
		{
			return (optBits & 2L) != 0L;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool typeNameIsSet()
		{
			// Reads bit 8; HasTypeName exposes it to the enclosing constructor.
			return (optBits & 8L) != 0L;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.UKPostCode.Builder unitIdentOpt(string str)
		{
			checkNotIsSet(unitIdentOptIsSet(), "unitIdentOpt");
			// requireNonNull throws NullPointerException with "unitIdentOpt" as its message; to
			// leave the unit absent, use the Optional overload with an empty Optional.
			unitIdentValue = (string)java.util.Objects.requireNonNull(str, "unitIdentOpt");
			optBits |= 4L;
			return this;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool unitIdentOptIsSet()
		{
			return (optBits & 4L) != 0L;
		}

		/// <summary>
		/// The *Step methods are the targets of the explicit interface implementations below and
		/// are hidden from editor completion. Each forwards to the matching chainable setter and
		/// returns the same builder, typed as BuildFinal.
		/// </summary>
		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "areaIdent" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public global::com.draravan.jopt.config.types.UKPostCode.BuildFinal AreaIdentStep(string obj)
		{
			return areaIdent(obj);
		}

		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "typeName" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public global::com.draravan.jopt.config.types.UKPostCode.BuildFinal TypeNameStep(string obj)
		{
			return typeName(obj);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "unitIdentOpt" })]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public global::com.draravan.jopt.config.types.UKPostCode.BuildFinal UnitIdentOptStep(global::java.util.Optional o)
		{
			return unitIdentOpt(o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public global::com.draravan.jopt.config.types.UKPostCode.BuildFinal UnitIdentOptStep(string str)
		{
			return unitIdentOpt(str);
		}

		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "sectorIdentOpt" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public global::com.draravan.jopt.config.types.UKPostCode.BuildFinal SectorIdentOptStep(global::java.util.Optional o)
		{
			return sectorIdentOpt(o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public global::com.draravan.jopt.config.types.UKPostCode.BuildFinal SectorIdentOptStep(int i)
		{
			return sectorIdentOpt(i);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "districtIdentOpt" })]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public global::com.draravan.jopt.config.types.UKPostCode.BuildFinal DistrictIdentOptStep(global::java.util.Optional opt)
		{
			return districtIdentOpt(opt);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.UKPostCode.BuildFinal DistrictIdentOptStep(int num)
		{
			return districtIdentOpt(num);
		}

		/// <summary>
		/// The explicit implementations route stage-interface calls through the *Step methods. A
		/// caller holding AreaIdentBuildStage or BuildFinal therefore hits the same set-once and
		/// null checks as one holding Builder.
		/// </summary>
		global::com.draravan.jopt.config.types.UKPostCode.BuildFinal AreaIdentBuildStage.areaIdent(string str)
		{
			return AreaIdentStep(str);
		}

		global::com.draravan.jopt.config.types.UKPostCode.BuildFinal BuildFinal.districtIdentOpt(int num)
		{
			return DistrictIdentOptStep(num);
		}

		global::com.draravan.jopt.config.types.UKPostCode.BuildFinal BuildFinal.districtIdentOpt(global::java.util.Optional opt)
		{
			return DistrictIdentOptStep(opt);
		}

		global::com.draravan.jopt.config.types.UKPostCode.BuildFinal BuildFinal.sectorIdentOpt(int num)
		{
			return SectorIdentOptStep(num);
		}

		global::com.draravan.jopt.config.types.UKPostCode.BuildFinal BuildFinal.sectorIdentOpt(global::java.util.Optional opt)
		{
			return SectorIdentOptStep(opt);
		}

		global::com.draravan.jopt.config.types.UKPostCode.BuildFinal BuildFinal.unitIdentOpt(string str)
		{
			return UnitIdentOptStep(str);
		}

		global::com.draravan.jopt.config.types.UKPostCode.BuildFinal BuildFinal.unitIdentOpt(global::java.util.Optional opt)
		{
			return UnitIdentOptStep(opt);
		}

		global::com.draravan.jopt.config.types.UKPostCode.BuildFinal BuildFinal.typeName(string str)
		{
			return TypeNameStep(str);
		}
	}

	// First stage returned by builder(). Its only call is areaIdent, so the required attribute
	// must be supplied before any optional setter or build() is reachable.
	public interface AreaIdentBuildStage
	{
		com.draravan.jopt.config.types.UKPostCode.BuildFinal areaIdent(string areaIdent);
	}

	// Second stage. Its optional setters return this same stage, so they can be chained in any
	// order before build(). Setting one attribute twice, through either overload, still throws
	// IllegalStateException.
	public interface BuildFinal
	{
		com.draravan.jopt.config.types.UKPostCode.BuildFinal districtIdentOpt(int districtIdentOpt);

		[Signature("(Ljava/util/Optional<Ljava/lang/Integer;>;)Lcom/draravan/jopt/config/types/UKPostCode$BuildFinal;")]
		com.draravan.jopt.config.types.UKPostCode.BuildFinal districtIdentOpt(global::java.util.Optional districtIdentOpt);

		com.draravan.jopt.config.types.UKPostCode.BuildFinal sectorIdentOpt(int sectorIdentOpt);

		[Signature("(Ljava/util/Optional<Ljava/lang/Integer;>;)Lcom/draravan/jopt/config/types/UKPostCode$BuildFinal;")]
		com.draravan.jopt.config.types.UKPostCode.BuildFinal sectorIdentOpt(global::java.util.Optional sectorIdentOpt);

		com.draravan.jopt.config.types.UKPostCode.BuildFinal unitIdentOpt(string unitIdentOpt);

		[Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/UKPostCode$BuildFinal;")]
		com.draravan.jopt.config.types.UKPostCode.BuildFinal unitIdentOpt(global::java.util.Optional unitIdentOpt);

		com.draravan.jopt.config.types.UKPostCode.BuildFinal typeName(string typeName);

		com.draravan.jopt.config.types.UKPostCode build();
	}

	// Constructor used by Builder.build(); the marker argument is not read.
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal UKPostCode(global::com.draravan.jopt.config.types.UKPostCode.Builder builder, global::com.draravan.jopt.config.types.UKPostCode.AccessMarker marker)
		: this(builder)
	{
	}

	// Non-private path from Builder.build() to the private validate.
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static com.draravan.jopt.config.types.UKPostCode Verify(com.draravan.jopt.config.types.UKPostCode ukPostCode)
	{
		return validate(ukPostCode);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private UKPostCode(com.draravan.jopt.config.types.UKPostCode.Builder builder)
	{
		areaIdentValue = global::com.draravan.jopt.config.types.UKPostCode.Builder.GetAreaIdentValue(builder);
		districtIdentValue = global::com.draravan.jopt.config.types.UKPostCode.Builder.GetDistrictIdentValue(builder);
		sectorIdentValue = global::com.draravan.jopt.config.types.UKPostCode.Builder.GetSectorIdentValue(builder);
		unitIdentValue = global::com.draravan.jopt.config.types.UKPostCode.Builder.GetUnitIdentValue(builder);
		// When the builder set no type name, the inherited typeName() default is used and must be
		// non-null. Otherwise the builder's value is taken, which typeName(...) has already
		// null-checked.
		typeNameValue = !global::com.draravan.jopt.config.types.UKPostCode.Builder.HasTypeName(builder) ? (string)java.util.Objects.requireNonNull(base.typeName(), "typeName") : global::com.draravan.jopt.config.types.UKPostCode.Builder.GetTypeNameValue(builder);
	}

	// Copy constructor for the with* methods. It assigns without checks, so callers pass an
	// existing instance's fields plus one replacement value they have already null-checked where
	// required.
	[MethodImpl(MethodImplOptions.NoInlining)]
	private UKPostCode(string str, [Nullable] global::java.lang.Integer districtIdentOpt, [Nullable] global::java.lang.Integer sectorIdentOpt, [Nullable] string unitIdentOpt, string typeName)
	{
		areaIdentValue = str;
		districtIdentValue = districtIdentOpt;
		sectorIdentValue = sectorIdentOpt;
		unitIdentValue = unitIdentOpt;
		typeNameValue = typeName;
	}

	[Signature("(Ljava/lang/String;Ljava/util/Optional<Ljava/lang/Integer;>;Ljava/util/Optional<Ljava/lang/Integer;>;Ljava/util/Optional<Ljava/lang/String;>;)V")]
	[MethodImpl(MethodImplOptions.NoInlining)]
	private UKPostCode(string str, global::java.util.Optional districtIdentOpt, global::java.util.Optional sectorIdentOpt, global::java.util.Optional unitIdentOpt)
	{
		// Each Optional is unwrapped to null when empty. Because this signature takes no type
		// name, it always comes from the inherited default.
		areaIdentValue = (string)java.util.Objects.requireNonNull(str, "areaIdent");
		districtIdentValue = (global::java.lang.Integer)districtIdentOpt.orElse(null);
		sectorIdentValue = (global::java.lang.Integer)sectorIdentOpt.orElse(null);
		unitIdentValue = (string)unitIdentOpt.orElse(null);
		typeNameValue = (string)java.util.Objects.requireNonNull(base.typeName(), "typeName");
	}

	// Returns the builder typed as its first stage; fromJson and copyOf cast it back to Builder to
	// reach the full API.
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static com.draravan.jopt.config.types.UKPostCode.AreaIdentBuildStage builder()
	{
		return new com.draravan.jopt.config.types.UKPostCode.Builder(null);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private bool equalTo(int j, global::com.draravan.jopt.config.types.UKPostCode other)
	{
		// Compares all five fields. areaIdent and typeName use String equality because they are
		// non-null; the optional parts use Objects.equals, so two absent values match.
		return global::java.lang.String.instancehelper_equals(areaIdentValue, other.areaIdentValue)
			&& global::java.util.Objects.equals(districtIdentValue, other.districtIdentValue)
			&& global::java.util.Objects.equals(sectorIdentValue, other.sectorIdentValue)
			&& global::java.util.Objects.equals(unitIdentValue, other.unitIdentValue)
			&& global::java.lang.String.instancehelper_equals(typeNameValue, other.typeNameValue);
	}

	// Returns the same instance unless the inherited check() throws.
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static com.draravan.jopt.config.types.UKPostCode validate(com.draravan.jopt.config.types.UKPostCode ukPostCode)
	{
		ukPostCode.check();
		return ukPostCode;
	}

	[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "areaIdent" })]
	[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The areaIdent", "name", "areaIdent", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
	public override string areaIdent()
	{
		return this.areaIdentValue;
	}

	[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "districtIdentOpt" })]
	[Signature("()Ljava/util/Optional<Ljava/lang/Integer;>;")]
	[MethodImpl(MethodImplOptions.NoInlining)]
	[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The districtIdentOpt", "name", "districtIdentOpt", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
	public override global::java.util.Optional districtIdentOpt()
	{
		// An absent district comes back as an empty Optional.
		return global::java.util.Optional.ofNullable(this.districtIdentValue);
	}

	[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "sectorIdentOpt" })]
	[Signature("()Ljava/util/Optional<Ljava/lang/Integer;>;")]
	[MethodImpl(MethodImplOptions.NoInlining)]
	[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The sectorIdentOpt", "name", "sectorIdentOpt", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
	public override global::java.util.Optional sectorIdentOpt()
	{
		return global::java.util.Optional.ofNullable(this.sectorIdentValue);
	}

	[Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
	[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "unitIdentOpt" })]
	[MethodImpl(MethodImplOptions.NoInlining)]
	[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The unitIdentOpt", "name", "unitIdentOpt", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
	public override global::java.util.Optional unitIdentOpt()
	{
		return global::java.util.Optional.ofNullable(this.unitIdentValue);
	}

	[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "typeName" })]
	[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The typeName of the object", "name", "typeName", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "defaultValue", "UKPostCode", "example", "UKPostCode" })]
	public override string typeName()
	{
		return this.typeNameValue;
	}

	// Null is rejected first. An equal value returns this without building or validating;
	// otherwise a copy with only areaIdent replaced is validated. Example: on a value whose
	// areaIdent is "AB", withAreaIdent("AB") returns the same object, and withAreaIdent("CD")
	// returns a new one.
	[MethodImpl(MethodImplOptions.NoInlining)]
	public global::com.draravan.jopt.config.types.UKPostCode withAreaIdent(string str)
	{
		string text = (string)java.util.Objects.requireNonNull(str, "areaIdent");
		if (global::java.lang.String.instancehelper_equals(this.areaIdentValue, text))
		{
			return this;
		}
		return validate(new global::com.draravan.jopt.config.types.UKPostCode(text, this.districtIdentValue, this.sectorIdentValue, this.unitIdentValue, this.typeNameValue));
	}

	// The int is boxed and compared with Objects.equals. An absent district (null) never equals
	// it, so that case always yields a copy.
	[MethodImpl(MethodImplOptions.NoInlining)]
	public global::com.draravan.jopt.config.types.UKPostCode withDistrictIdentOpt(int i)
	{
		global::java.lang.Integer num = global::java.lang.Integer.valueOf(i);
		if (global::java.util.Objects.equals(this.districtIdentValue, num))
		{
			return this;
		}
		return validate(new com.draravan.jopt.config.types.UKPostCode(this.areaIdentValue, num, this.sectorIdentValue, this.unitIdentValue, this.typeNameValue));
	}

	// An empty Optional clears the district. If the district is already absent, null equals null
	// and this is returned.
	[Signature("(Ljava/util/Optional<Ljava/lang/Integer;>;)Lcom/draravan/jopt/config/types/UKPostCode;")]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public global::com.draravan.jopt.config.types.UKPostCode withDistrictIdentOpt(global::java.util.Optional o)
	{
		global::java.lang.Integer num = (global::java.lang.Integer) o.orElse(null);
		if (global::java.util.Objects.equals(this.districtIdentValue, num))
		{
			return this;
		}
		return validate(new com.draravan.jopt.config.types.UKPostCode(this.areaIdentValue, num, this.sectorIdentValue, this.unitIdentValue, this.typeNameValue));
	}

	// Same as the int district overload, applied to the sector.
	[MethodImpl(MethodImplOptions.NoInlining)]
	public global::com.draravan.jopt.config.types.UKPostCode withSectorIdentOpt(int i)
	{
		global::java.lang.Integer num = global::java.lang.Integer.valueOf(i);
		if (global::java.util.Objects.equals(this.sectorIdentValue, num))
		{
			return this;
		}
		return validate(new global::com.draravan.jopt.config.types.UKPostCode(this.areaIdentValue, this.districtIdentValue, num, this.unitIdentValue, this.typeNameValue));
	}

	// An empty Optional clears the sector; an unchanged value returns this.
	[Signature("(Ljava/util/Optional<Ljava/lang/Integer;>;)Lcom/draravan/jopt/config/types/UKPostCode;")]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public global::com.draravan.jopt.config.types.UKPostCode withSectorIdentOpt(global::java.util.Optional o)
	{
		global::java.lang.Integer num = (global::java.lang.Integer) o.orElse(null);
		if (global::java.util.Objects.equals(this.sectorIdentValue, num))
		{
			return this;
		}
		return validate(new global::com.draravan.jopt.config.types.UKPostCode(this.areaIdentValue, this.districtIdentValue, num, this.unitIdentValue, this.typeNameValue));
	}

	// Null is rejected here, so clearing the unit needs the Optional overload.
	[MethodImpl(MethodImplOptions.NoInlining)]
	public global::com.draravan.jopt.config.types.UKPostCode withUnitIdentOpt(string str)
	{
		string text = (string)java.util.Objects.requireNonNull(str, "unitIdentOpt");
		if (java.util.Objects.equals(this.unitIdentValue, text))
		{
			return this;
		}
		return validate(new global::com.draravan.jopt.config.types.UKPostCode(this.areaIdentValue, this.districtIdentValue, this.sectorIdentValue, text, this.typeNameValue));
	}

	// An empty Optional gives null, which clears the unit in the copy, or returns this if the unit
	// is already absent.
	[Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/UKPostCode;")]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public global::com.draravan.jopt.config.types.UKPostCode withUnitIdentOpt(global::java.util.Optional o)
	{
		string text = (string)o.orElse(null);
		if (java.util.Objects.equals(this.unitIdentValue, text))
		{
			return this;
		}
		return validate(new global::com.draravan.jopt.config.types.UKPostCode(this.areaIdentValue, this.districtIdentValue, this.sectorIdentValue, text, this.typeNameValue));
	}

	// Null is rejected; an unchanged type name returns this without validating again.
	[MethodImpl(MethodImplOptions.NoInlining)]
	public global::com.draravan.jopt.config.types.UKPostCode withTypeName(string str)
	{
		string text = (string)java.util.Objects.requireNonNull(str, "typeName");
		if (global::java.lang.String.instancehelper_equals(this.typeNameValue, text))
		{
			return this;
		}
		return validate(new global::com.draravan.jopt.config.types.UKPostCode(this.areaIdentValue, this.districtIdentValue, this.sectorIdentValue, this.unitIdentValue, text));
	}

	// Identity short-circuits. Otherwise only another UKPostCode with equal fields matches, so
	// other implementations of the abstract base, such as Json, never equal this.
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override bool equals([Nullable] object o)
	{
		if ((object)this == o)
		{
			return true;
		}
		return o is UKPostCode && this.equalTo(0, (UKPostCode) o);
	}

	// Folds each field as h = h*33 + fieldHash, written as h + (h << 5) + fieldHash, starting from
	// 5381 and wrapping on int overflow. Absent optional parts hash to 0 through Objects.hashCode.
	// Example: areaIdent "A" (String hash 65) gives 5381 + 172192 + 65 = 177638 after the first
	// step. The same five fields are used as in equalTo, so equal values hash alike.
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override int hashCode()
	{
		int num = 5381;
		num += (num << 5) + global::java.lang.String.instancehelper_hashCode(this.areaIdentValue);
		num += (num << 5) + global::java.util.Objects.hashCode(this.districtIdentValue);
		num += (num << 5) + global::java.util.Objects.hashCode(this.sectorIdentValue);
		num += (num << 5) + global::java.util.Objects.hashCode(this.unitIdentValue);
		num += (num << 5) + global::java.lang.String.instancehelper_hashCode(this.typeNameValue);
		return num;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override string toString()
	{
		// omitNullValues leaves absent optional parts out of the text, and the label comes from
		// the TYPE_NAME constant.
		return global::com.google.common.@base.MoreObjects.toStringHelper(global::com.draravan.jopt.config.types.UKPostCode.TYPE_NAME).omitNullValues().add("areaIdent", this.areaIdentValue).add("districtIdentOpt", this.districtIdentValue).add("sectorIdentOpt", this.sectorIdentValue).add("unitIdentOpt", this.unitIdentValue).add("typeName", this.typeNameValue)
			.toString();
	}

	// In delegating mode, Jackson first binds the incoming object into Json, then this method
	// replays it into a strict builder. Only present fields are forwarded: a missing areaIdent
	// surfaces as the builder's IllegalStateException, and a missing typeName falls back to the
	// default. Each setter is called at most once here, so the set-once check cannot trip.
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Obsolete]
	[Deprecated]
	[JsonCreator(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonCreator;", "mode", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonCreator$Mode;", "DELEGATING" } })]
	internal static com.draravan.jopt.config.types.UKPostCode fromJson(com.draravan.jopt.config.types.UKPostCode.Json json)
	{
		com.draravan.jopt.config.types.UKPostCode.Builder builder = (com.draravan.jopt.config.types.UKPostCode.Builder) com.draravan.jopt.config.types.UKPostCode.builder();
		if (json.areaIdentValue != null)
		{
			builder.areaIdent(json.areaIdentValue);
		}
		if (json.districtIdentOptIsSet)
		{
			builder.districtIdentOpt(json.districtIdentOptValue);
		}
		if (json.sectorIdentOptIsSet)
		{
			builder.sectorIdentOpt(json.sectorIdentOptValue);
		}
		if (json.unitIdentOptIsSet)
		{
			builder.unitIdentOpt(json.unitIdentOptValue);
		}
		if (json.typeNameIsSet)
		{
			builder.typeName(json.typeNameValue);
		}
		return builder.build();
	}

	// Factory for callers holding Optionals. It requires a non-null areaIdent and takes the type
	// name from the inherited default.
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Signature("(Ljava/lang/String;Ljava/util/Optional<Ljava/lang/Integer;>;Ljava/util/Optional<Ljava/lang/Integer;>;Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/UKPostCode;")]
	public static com.draravan.jopt.config.types.UKPostCode of(string str, global::java.util.Optional o1, global::java.util.Optional o2, global::java.util.Optional o3)
	{
		return validate(new global::com.draravan.jopt.config.types.UKPostCode(str, o1, o2, o3));
	}

	// An existing UKPostCode is returned as is, with no copy and no new validation. Any other
	// implementation is copied field by field through the builder, where its areaIdent and
	// typeName() must be non-null and its Optionals must not be null references.
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static com.draravan.jopt.config.types.UKPostCode copyOf(global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractUKPostCode instance)
	{
		if (instance is global::com.draravan.jopt.config.types.UKPostCode)
		{
			return (global::com.draravan.jopt.config.types.UKPostCode) instance;
		}
		return ((global::com.draravan.jopt.config.types.UKPostCode.Builder) global::com.draravan.jopt.config.types.UKPostCode.builder())
			.areaIdent(instance.areaIdent())
			.districtIdentOpt(instance.districtIdentOpt())
			.sectorIdentOpt(instance.sectorIdentOpt())
			.unitIdentOpt(instance.unitIdentOpt())
			.typeName(instance.typeName())
			.build();
	}
}
}
}
}
}
}
