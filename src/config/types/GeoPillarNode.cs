/*
 * Defines an immutable value holding eight scheduling flags, an optional attached resource id, an
 * optional connection-related late margin and a type name, together with a Builder and a Jackson
 * input holder that produce it. Instances come from the Builder, from fromJson through the Json
 * holder, from the static of factories or from the withX copy methods, and each of these paths
 * ends in validate, which returns the shared default INSTANCE whenever the new value equals it.
 * Flags and the type name that the caller leaves unset fall back to the defaults of the abstract
 * base class, read through the Base* methods while a temporary InitShim is installed. The shim
 * keeps a stage per attribute, so base defaults that call other accessors see the values already
 * chosen, and a default that reaches itself ends in an IllegalStateException instead of endless
 * recursion.
 */
using System;
using System.Runtime.CompilerServices;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using IKVM.Attributes;
using javax.annotation;
namespace com.draravan.jopt.config.types
{
/// <summary>
/// Each field is written once, inside a constructor, and never changed afterwards, so any change
/// goes through a withX method that returns another instance. Equality, hashing and toString all
/// cover the same eleven fields: the resource id, the eight flags, the margin and the type name.
/// </summary>
[SourceFile(null)]
[ParametersAreNonnullByDefault(new object[] {(byte) 64, "Ljavax/annotation/ParametersAreNonnullByDefault;"})]
[CheckReturnValue(new object[] {(byte) 64, "Ljavax/annotation/CheckReturnValue;"})]
public sealed class GeoPillarNode : global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractGeoPillarNode
{
	// Holds the resource id, with null meaning absent; attachedResourceId wraps it in an Optional,
	// and the Builder and default paths leave it null unless a value is supplied, because the base
	// class supplies no default for it.
	[Modifiers(Modifiers.Private | Modifiers.Final)]
	[Nullable(new object[] {(byte) 64, "Ljavax/annotation/Nullable;"})]
	private string attachedResourceIdValue;
	
	// Resolved once at construction, either from an explicit Builder or Json value or from the
	// base default, and read directly by the accessor once the shim has been cleared.
	[Modifiers(Modifiers.Private | Modifiers.Final)]
	private bool onlyScheduledInCompanyValue;
	
	// Same resolution as the other flags: an explicit value wins, otherwise the base default
	// computed through the InitShim.
	[Modifiers(Modifiers.Private | Modifiers.Final)]
	private bool schedulableBeforeWorkingHoursValue;
	
	[Modifiers(Modifiers.Private | Modifiers.Final)]
	private bool schedulableAfterWorkingHoursValue;
	
	[Modifiers(Modifiers.Private | Modifiers.Final)]
	private bool overwritingRouteStartValue;
	
	[Modifiers(Modifiers.Private | Modifiers.Final)]
	private bool overwritingRouteTerminationValue;
	
	[Modifiers(Modifiers.Private | Modifiers.Final)]
	private bool forcedStayNodeValue;
	
	[Modifiers(Modifiers.Private | Modifiers.Final)]
	private bool timeAdjustableAnchorValue;
	
	[Modifiers(Modifiers.Private | Modifiers.Final)]
	private bool autoTransformable2StartAnchorValue;
	
	// Holds the late margin, with null meaning absent; like the resource id it has no base default
	// and is simply copied from whatever the creating path supplies.
	[Modifiers(Modifiers.Private | Modifiers.Final)]
	[Nullable(new object[] {(byte) 64, "Ljavax/annotation/Nullable;"})]
	private com.draravan.jopt.config.types.ConnectionRelatedLateMargin connectionRelatedLateMarginValue;
	
	// On every constructor path shown this ends up non-null: the Builder rejects null, the shim
	// checks the base default with requireNonNull, the Optional constructor checks its argument,
	// and copies take it from an existing instance or from withTypeName, which also checks it.
	[Modifiers(Modifiers.Private | Modifiers.Final)]
	private string typeNameValue;
	
	// Stage markers used by InitShim for each attribute: 255 while its default is being computed,
	// 0 before any value is known, 1 once a value is fixed. The shim compares against these same
	// numeric literals.
	private const byte STAGE_INITIALIZING = 255;
	
	private const byte STAGE_UNINITIALIZED = 0;
	
	private const byte STAGE_INITIALIZED = 1;
	
	// Non-null only while a constructor runs; accessors route through it during that window so
	// base defaults see consistent values, and once it is reset to null they read the plain
	// fields. Being volatile, the final null write is not cached by a reader.
	[NonSerialized]
	private volatile global::com.draravan.jopt.config.types.GeoPillarNode.InitShim initShim;
	
	// Shared instance built from all defaults in the static constructor; validate returns it in
	// place of any equal instance, so every all-default value built later is this same object.
	[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
	private static global::com.draravan.jopt.config.types.GeoPillarNode INSTANCE;
	
	// Only a literal constant; typeName() does not read it, since the value returned comes from
	// the Builder, the creating arguments or the base default.
	[HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
	public const string TYPE_NAME = "GeoPillarNode";
	
	// Has an empty body, so calling it does nothing except make sure the static constructor, and
	// with it INSTANCE, has run before it returns.
	[MethodImpl(MethodImplOptions.NoInlining)]
	[SpecialName]
	public static void RunStaticInit()
	{
		
	}
	
	// Wraps the nullable field, so an absent id gives Optional.empty() and a present one
	// Optional.of(id); the Jackson property name matches the Json setter of the same name.
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
	[com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "attachedResourceId"})]
	public override global::java.util.Optional attachedResourceId()
	{
		return global::java.util.Optional.ofNullable((object) this.attachedResourceIdValue);
	}
	
	// Returns a fresh, empty Builder; the null InitMarker argument only picks the internal
	// constructor overload and is never used as an object.
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static global::com.draravan.jopt.config.types.GeoPillarNode.Builder builder()
	{
		return new global::com.draravan.jopt.config.types.GeoPillarNode.Builder((global::com.draravan.jopt.config.types.GeoPillarNode.InitMarker) default(global::com.draravan.jopt.config.types.GeoPillarNode.InitMarker));
	}
	
	// Builds the all-default value used for INSTANCE: the resource id and margin stay null and
	// each flag and the type name are asked from the shim, which falls back to the base defaults
	// because nothing was set on it.
	[MethodImpl(MethodImplOptions.NoInlining)]
	private GeoPillarNode()
	{
		// Installing the shim first makes any accessor that a base default calls during the reads
		// below resolve through the shim and not through fields that are still unassigned.
		this.initShim = new global::com.draravan.jopt.config.types.GeoPillarNode.InitShim(this, (global::com.draravan.jopt.config.types.GeoPillarNode.InitMarker) default(global::com.draravan.jopt.config.types.GeoPillarNode.InitMarker));
		// The full fence keeps the shim assignment ordered before the default computations that
		// may read it.
		global::System.Threading.Thread.MemoryBarrier();
		this.attachedResourceIdValue = default(string);
		this.connectionRelatedLateMarginValue = default(global::com.draravan.jopt.config.types.ConnectionRelatedLateMargin);
		// Each read either returns a value already fixed in the shim or, for stage 0, computes the
		// base default and marks it fixed; the order of these reads therefore does not change the
		// results, though it decides which attribute a cycle is first detected on.
		this.onlyScheduledInCompanyValue = this.initShim.onlyScheduledInCompany();
		this.schedulableBeforeWorkingHoursValue = this.initShim.isSchedulableBeforeWorkingHours();
		this.schedulableAfterWorkingHoursValue = this.initShim.isSchedulableAfterWorkingHours();
		this.overwritingRouteStartValue = this.initShim.isOverwritingRouteStart();
		this.overwritingRouteTerminationValue = this.initShim.isOverwritingRouteTermination();
		this.forcedStayNodeValue = this.initShim.isForcedStayNode();
		this.timeAdjustableAnchorValue = this.initShim.isTimeAdjustableAnchor();
		this.autoTransformable2StartAnchorValue = this.initShim.isAutoTransformable2StartAnchor();
		this.typeNameValue = this.initShim.typeName();
		// Clearing the shim ends the construction window: from now on every accessor returns its
		// field, and the shim with its owner reference can be collected.
		this.initShim = default(global::com.draravan.jopt.config.types.GeoPillarNode.InitShim);
		global::System.Threading.Thread.MemoryBarrier();
	}
	
	// Used by Builder.build: explicitly set flags are pushed into the shim first, then every flag
	// and the type name are read back, so unset ones take base defaults that can already see the
	// caller's explicit values.
	[MethodImpl(MethodImplOptions.NoInlining)]
	private GeoPillarNode(global::com.draravan.jopt.config.types.GeoPillarNode.Builder a)
	{
		this.initShim = new global::com.draravan.jopt.config.types.GeoPillarNode.InitShim(this, (global::com.draravan.jopt.config.types.GeoPillarNode.InitMarker) default(global::com.draravan.jopt.config.types.GeoPillarNode.InitMarker));
		global::System.Threading.Thread.MemoryBarrier();
		// The resource id and margin are taken as they are, null included, because they have no
		// defaults to resolve.
		this.attachedResourceIdValue = global::com.draravan.jopt.config.types.GeoPillarNode.Builder.ReadAttachedResourceId(a);
		this.connectionRelatedLateMarginValue = global::com.draravan.jopt.config.types.GeoPillarNode.Builder.ReadConnectionRelatedLateMargin(a);
		// The IsSet checks come from the Builder's optBits; a flag explicitly set to false still
		// counts as set, so its base default is never consulted. Example: after
		// onlyScheduledInCompany(false), bit 1 is set and the shim stores false with stage 1.
		if (global::com.draravan.jopt.config.types.GeoPillarNode.Builder.ReadOnlyScheduledInCompanyIsSet(a))
		{
			this.initShim.onlyScheduledInCompany(global::com.draravan.jopt.config.types.GeoPillarNode.Builder.ReadOnlyScheduledInCompany(a));
		}
		if (global::com.draravan.jopt.config.types.GeoPillarNode.Builder.ReadSchedulableBeforeWorkingHoursIsSet(a))
		{
			this.initShim.isSchedulableBeforeWorkingHours(global::com.draravan.jopt.config.types.GeoPillarNode.Builder.ReadSchedulableBeforeWorkingHours(a));
		}
		if (global::com.draravan.jopt.config.types.GeoPillarNode.Builder.ReadSchedulableAfterWorkingHoursIsSet(a))
		{
			this.initShim.isSchedulableAfterWorkingHours(global::com.draravan.jopt.config.types.GeoPillarNode.Builder.ReadSchedulableAfterWorkingHours(a));
		}
		if (global::com.draravan.jopt.config.types.GeoPillarNode.Builder.ReadOverwritingRouteStartIsSet(a))
		{
			this.initShim.isOverwritingRouteStart(global::com.draravan.jopt.config.types.GeoPillarNode.Builder.ReadOverwritingRouteStart(a));
		}
		if (global::com.draravan.jopt.config.types.GeoPillarNode.Builder.ReadOverwritingRouteTerminationIsSet(a))
		{
			this.initShim.isOverwritingRouteTermination(global::com.draravan.jopt.config.types.GeoPillarNode.Builder.ReadOverwritingRouteTermination(a));
		}
		if (global::com.draravan.jopt.config.types.GeoPillarNode.Builder.ReadForcedStayNodeIsSet(a))
		{
			this.initShim.isForcedStayNode(global::com.draravan.jopt.config.types.GeoPillarNode.Builder.ReadForcedStayNode(a));
		}
		if (global::com.draravan.jopt.config.types.GeoPillarNode.Builder.ReadTimeAdjustableAnchorIsSet(a))
		{
			this.initShim.isTimeAdjustableAnchor(global::com.draravan.jopt.config.types.GeoPillarNode.Builder.ReadTimeAdjustableAnchor(a));
		}
		if (global::com.draravan.jopt.config.types.GeoPillarNode.Builder.ReadAutoTransformable2StartAnchorIsSet(a))
		{
			this.initShim.isAutoTransformable2StartAnchor(global::com.draravan.jopt.config.types.GeoPillarNode.Builder.ReadAutoTransformable2StartAnchor(a));
		}
		// The Builder has no set bit for the type name, so null there means unset and the shim
		// computes the base default instead, throwing if that default is null.
		if (global::com.draravan.jopt.config.types.GeoPillarNode.Builder.ReadTypeName(a) != null)
		{
			this.initShim.typeName(global::com.draravan.jopt.config.types.GeoPillarNode.Builder.ReadTypeName(a));
		}
		// Reading back after all setters have run means a base default computed here sees every
		// explicit value through the shim-routed accessors.
		this.onlyScheduledInCompanyValue = this.initShim.onlyScheduledInCompany();
		this.schedulableBeforeWorkingHoursValue = this.initShim.isSchedulableBeforeWorkingHours();
		this.schedulableAfterWorkingHoursValue = this.initShim.isSchedulableAfterWorkingHours();
		this.overwritingRouteStartValue = this.initShim.isOverwritingRouteStart();
		this.overwritingRouteTerminationValue = this.initShim.isOverwritingRouteTermination();
		this.forcedStayNodeValue = this.initShim.isForcedStayNode();
		this.timeAdjustableAnchorValue = this.initShim.isTimeAdjustableAnchor();
		this.autoTransformable2StartAnchorValue = this.initShim.isAutoTransformable2StartAnchor();
		this.typeNameValue = this.initShim.typeName();
		// Clearing the shim and fencing finishes construction as in the default constructor; build
		// then passes the result through CanonicalizeInstance.
		this.initShim = default(global::com.draravan.jopt.config.types.GeoPillarNode.InitShim);
		global::System.Threading.Thread.MemoryBarrier();
	}
	
	// Used by the withX methods: every value arrives already resolved, so the shim is never
	// consulted, and the first argument, the source instance, is not read. Nullable b and k may be
	// null; l is trusted as given, since its callers pass an existing or checked type name.
	[MethodImpl(MethodImplOptions.NoInlining)]
	private GeoPillarNode(global::com.draravan.jopt.config.types.GeoPillarNode a, [Nullable(new object[] {(byte) 64, "Ljavax/annotation/Nullable;"})] string b, bool c, bool d, bool e, bool f, bool g, bool h, bool i, bool j, [Nullable(new object[] {(byte) 64, "Ljavax/annotation/Nullable;"})] global::com.draravan.jopt.config.types.ConnectionRelatedLateMargin k, string l)
	{
		// The flags pass through int locals and back to bool unchanged; true becomes 1 and 1 != 0
		// is true again.
		int m = c ? 1 : 0;
		int n = d ? 1 : 0;
		int o = e ? 1 : 0;
		int p = f ? 1 : 0;
		int q = g ? 1 : 0;
		int r = h ? 1 : 0;
		int s = i ? 1 : 0;
		int t = j ? 1 : 0;
		// The shim installed here keeps the same construction pattern, but because every field is
		// assigned directly no accessor reads it before it is cleared below.
		this.initShim = new global::com.draravan.jopt.config.types.GeoPillarNode.InitShim(this, (global::com.draravan.jopt.config.types.GeoPillarNode.InitMarker) default(global::com.draravan.jopt.config.types.GeoPillarNode.InitMarker));
		this.attachedResourceIdValue = b;
		this.onlyScheduledInCompanyValue = m != 0;
		this.schedulableBeforeWorkingHoursValue = n != 0;
		this.schedulableAfterWorkingHoursValue = o != 0;
		this.overwritingRouteStartValue = p != 0;
		this.overwritingRouteTerminationValue = q != 0;
		this.forcedStayNodeValue = r != 0;
		this.timeAdjustableAnchorValue = s != 0;
		this.autoTransformable2StartAnchorValue = t != 0;
		this.connectionRelatedLateMarginValue = k;
		this.typeNameValue = l;
		this.initShim = default(global::com.draravan.jopt.config.types.GeoPillarNode.InitShim);
		global::System.Threading.Thread.MemoryBarrier();
	}
	
	// Used by the public of(...) factory: the two Optionals are unwrapped to nullable fields, the
	// eight flags are stored as given without defaults, and the type name must be non-null.
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Signature("(Ljava/util/Optional<Ljava/lang/String;>;ZZZZZZZZLjava/util/Optional<+Lcom/draravan/jopt/config/types/ConnectionRelatedLateMargin;>;Ljava/lang/String;)V")]
	private GeoPillarNode(global::java.util.Optional a, bool b, bool c, bool d, bool e, bool f, bool g, bool h, bool i, global::java.util.Optional j, string k)
	{
		int l = b ? 1 : 0;
		int m = c ? 1 : 0;
		int n = d ? 1 : 0;
		int o = e ? 1 : 0;
		int p = f ? 1 : 0;
		int q = g ? 1 : 0;
		int r = h ? 1 : 0;
		int s = i ? 1 : 0;
		this.initShim = new global::com.draravan.jopt.config.types.GeoPillarNode.InitShim(this, (global::com.draravan.jopt.config.types.GeoPillarNode.InitMarker) default(global::com.draravan.jopt.config.types.GeoPillarNode.InitMarker));
		global::System.Threading.Thread.MemoryBarrier();
		// An empty Optional gives null through orElse, which the field treats as absent; a null
		// Optional itself would fail on this call.
		this.attachedResourceIdValue = (string) a.orElse((object) null);
		this.onlyScheduledInCompanyValue = l != 0;
		this.schedulableBeforeWorkingHoursValue = m != 0;
		this.schedulableAfterWorkingHoursValue = n != 0;
		this.overwritingRouteStartValue = o != 0;
		this.overwritingRouteTerminationValue = p != 0;
		this.forcedStayNodeValue = q != 0;
		this.timeAdjustableAnchorValue = r != 0;
		this.autoTransformable2StartAnchorValue = s != 0;
		this.connectionRelatedLateMarginValue = (global::com.draravan.jopt.config.types.ConnectionRelatedLateMargin) j.orElse((object) null);
		// A null type name throws NullPointerException with the message "typeName", so no instance
		// with a null type name is created on this path.
		this.typeNameValue = (string) global::java.util.Objects.requireNonNull((object) k, (string) "typeName");
		this.initShim = default(global::com.draravan.jopt.config.types.GeoPillarNode.InitShim);
		global::System.Threading.Thread.MemoryBarrier();
	}
	
	// Compares all eleven fields; the two nullable ones use Objects.equals so two nulls are equal,
	// and the type name uses string equality, which relies on it being non-null on this side. The
	// int parameter is not read.
	[MethodImpl(MethodImplOptions.NoInlining)]
	private bool equalTo(int a, global::com.draravan.jopt.config.types.GeoPillarNode b)
	{
		return (((!global::java.util.Objects.equals((object) (string) this.attachedResourceIdValue, (object) (string) b.attachedResourceIdValue) || this.onlyScheduledInCompanyValue != b.onlyScheduledInCompanyValue || this.schedulableBeforeWorkingHoursValue != b.schedulableBeforeWorkingHoursValue || this.schedulableAfterWorkingHoursValue != b.schedulableAfterWorkingHoursValue || this.overwritingRouteStartValue != b.overwritingRouteStartValue || this.overwritingRouteTerminationValue != b.overwritingRouteTerminationValue || this.forcedStayNodeValue != b.forcedStayNodeValue || this.timeAdjustableAnchorValue != b.timeAdjustableAnchorValue || this.autoTransformable2StartAnchorValue != b.autoTransformable2StartAnchorValue || !global::java.util.Objects.equals((object) (global::com.draravan.jopt.config.types.ConnectionRelatedLateMargin) this.connectionRelatedLateMarginValue, (object) (global::com.draravan.jopt.config.types.ConnectionRelatedLateMargin) b.connectionRelatedLateMarginValue) || !global::java.lang.String.instancehelper_equals(this.typeNameValue, (object) b.typeNameValue)) ? 0 : 1) != 0);
	}
	
	// Interns the default value: while INSTANCE is still null during static initialization the
	// argument is returned and becomes INSTANCE; after that, any argument equal to INSTANCE is
	// replaced by it. Example: of(Optional.empty(), ...) with flags and type name equal to the
	// base defaults returns INSTANCE itself.
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static global::com.draravan.jopt.config.types.GeoPillarNode validate(global::com.draravan.jopt.config.types.GeoPillarNode a)
	{
		return ((object) global::com.draravan.jopt.config.types.GeoPillarNode.INSTANCE == null || !global::com.draravan.jopt.config.types.GeoPillarNode.INSTANCE.equalTo(0, a)) ? a : global::com.draravan.jopt.config.types.GeoPillarNode.INSTANCE;
	}
	
	// Every flag accessor follows this pattern: the shim is read once into a local so a concurrent
	// clear cannot change it mid-call, it is used while construction is in progress and the field
	// is used after.
	[MethodImpl(MethodImplOptions.NoInlining)]
	[com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "onlyScheduledInCompany"})]
	public override bool onlyScheduledInCompany()
	{
		global::com.draravan.jopt.config.types.GeoPillarNode.InitShim a = this.initShim;
		return ((object) a == null) ? this.onlyScheduledInCompanyValue : a.onlyScheduledInCompany();
	}
	
	// Same shim-or-field pattern as onlyScheduledInCompany; during construction it can trigger
	// computing this flag's base default.
	[MethodImpl(MethodImplOptions.NoInlining)]
	[com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isSchedulableBeforeWorkingHours"})]
	public override bool isSchedulableBeforeWorkingHours()
	{
		global::com.draravan.jopt.config.types.GeoPillarNode.InitShim a = this.initShim;
		return ((object) a == null) ? this.schedulableBeforeWorkingHoursValue : a.isSchedulableBeforeWorkingHours();
	}
	
	// Shim-or-field accessor; the Jackson property name keeps the "is" prefix, matching the Json
	// setter and Builder method.
	[MethodImpl(MethodImplOptions.NoInlining)]
	[com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isSchedulableAfterWorkingHours"})]
	public override bool isSchedulableAfterWorkingHours()
	{
		global::com.draravan.jopt.config.types.GeoPillarNode.InitShim a = this.initShim;
		return ((object) a == null) ? this.schedulableAfterWorkingHoursValue : a.isSchedulableAfterWorkingHours();
	}
	
	// Shim-or-field accessor for the route-start flag.
	[MethodImpl(MethodImplOptions.NoInlining)]
	[com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isOverwritingRouteStart"})]
	public override bool isOverwritingRouteStart()
	{
		global::com.draravan.jopt.config.types.GeoPillarNode.InitShim a = this.initShim;
		return ((object) a == null) ? this.overwritingRouteStartValue : a.isOverwritingRouteStart();
	}
	
	// Shim-or-field accessor for the route-termination flag.
	[MethodImpl(MethodImplOptions.NoInlining)]
	[com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isOverwritingRouteTermination"})]
	public override bool isOverwritingRouteTermination()
	{
		global::com.draravan.jopt.config.types.GeoPillarNode.InitShim a = this.initShim;
		return ((object) a == null) ? this.overwritingRouteTerminationValue : a.isOverwritingRouteTermination();
	}
	
	// Shim-or-field accessor for the forced-stay flag.
	[MethodImpl(MethodImplOptions.NoInlining)]
	[com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isForcedStayNode"})]
	public override bool isForcedStayNode()
	{
		global::com.draravan.jopt.config.types.GeoPillarNode.InitShim a = this.initShim;
		return ((object) a == null) ? this.forcedStayNodeValue : a.isForcedStayNode();
	}
	
	// Shim-or-field accessor for the time-adjustable-anchor flag.
	[MethodImpl(MethodImplOptions.NoInlining)]
	[com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isTimeAdjustableAnchor"})]
	public override bool isTimeAdjustableAnchor()
	{
		global::com.draravan.jopt.config.types.GeoPillarNode.InitShim a = this.initShim;
		return ((object) a == null) ? this.timeAdjustableAnchorValue : a.isTimeAdjustableAnchor();
	}
	
	// Shim-or-field accessor for the auto-transformable flag.
	[MethodImpl(MethodImplOptions.NoInlining)]
	[com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isAutoTransformable2StartAnchor"})]
	public override bool isAutoTransformable2StartAnchor()
	{
		global::com.draravan.jopt.config.types.GeoPillarNode.InitShim a = this.initShim;
		return ((object) a == null) ? this.autoTransformable2StartAnchorValue : a.isAutoTransformable2StartAnchor();
	}
	
	// Reads the field directly with no shim branch, since this attribute has no default; a null
	// field gives Optional.empty().
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/ConnectionRelatedLateMargin;>;")]
	[com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "connectionRelatedLateMargin"})]
	public override global::java.util.Optional connectionRelatedLateMargin()
	{
		return global::java.util.Optional.ofNullable((object) this.connectionRelatedLateMarginValue);
	}
	
	// During construction this resolves through the shim, which may compute and null-check the
	// base default; afterwards it returns the stored non-null field.
	[MethodImpl(MethodImplOptions.NoInlining)]
	[com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "typeName"})]
	public override string typeName()
	{
		global::com.draravan.jopt.config.types.GeoPillarNode.InitShim a = this.initShim;
		return ((object) a == null) ? this.typeNameValue : a.typeName();
	}
	
	// Rejects null with a NullPointerException named "attachedResourceId"; to clear the id use the
	// Optional overload with an empty Optional.
	[MethodImpl(MethodImplOptions.NoInlining)]
	public global::com.draravan.jopt.config.types.GeoPillarNode withAttachedResourceId(string str)
	{
		string a = (string) global::java.util.Objects.requireNonNull((object) str, (string) "attachedResourceId");
		// Returning this when the id is unchanged avoids an allocation and keeps reference
		// identity, e.g. INSTANCE.withAttachedResourceId on an equal id returns INSTANCE only if
		// INSTANCE already had that id.
		if (global::java.util.Objects.equals((object) (string) this.attachedResourceIdValue, (object) (string) a))
		{
			return this;
		}
		// Copies every other field as it is and canonicalizes, so the result may be INSTANCE if
		// the new combination equals the default.
		return global::com.draravan.jopt.config.types.GeoPillarNode.validate(new global::com.draravan.jopt.config.types.GeoPillarNode(this, a, this.onlyScheduledInCompanyValue, this.schedulableBeforeWorkingHoursValue, this.schedulableAfterWorkingHoursValue, this.overwritingRouteStartValue, this.overwritingRouteTerminationValue, this.forcedStayNodeValue, this.timeAdjustableAnchorValue, this.autoTransformable2StartAnchorValue, this.connectionRelatedLateMarginValue, (string) this.typeNameValue));
	}
	
	// Accepts an empty Optional to clear the id; the unwrapped value may therefore be null, and
	// Objects.equals treats null and null as unchanged.
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoPillarNode;")]
	public global::com.draravan.jopt.config.types.GeoPillarNode withAttachedResourceId(global::java.util.Optional o)
	{
		string a = (string) o.orElse((object) null);
		if (global::java.util.Objects.equals((object) (string) this.attachedResourceIdValue, (object) (string) a))
		{
			return this;
		}
		return global::com.draravan.jopt.config.types.GeoPillarNode.validate(new global::com.draravan.jopt.config.types.GeoPillarNode(this, a, this.onlyScheduledInCompanyValue, this.schedulableBeforeWorkingHoursValue, this.schedulableAfterWorkingHoursValue, this.overwritingRouteStartValue, this.overwritingRouteTerminationValue, this.forcedStayNodeValue, this.timeAdjustableAnchorValue, this.autoTransformable2StartAnchorValue, this.connectionRelatedLateMarginValue, (string) this.typeNameValue));
	}
	
	// Returns this when the flag already has the requested value; otherwise a copy with only this
	// flag changed, passed through validate.
	[MethodImpl(MethodImplOptions.NoInlining)]
	public global::com.draravan.jopt.config.types.GeoPillarNode withOnlyScheduledInCompany(bool b)
	{
		int a = b ? 1 : 0;
		// Both sides are compared as 0 or 1, so true against true (1 == 1) returns this without
		// creating a copy.
		if ((this.onlyScheduledInCompanyValue ? 1 : 0) == a)
		{
			return this;
		}
		return global::com.draravan.jopt.config.types.GeoPillarNode.validate(new global::com.draravan.jopt.config.types.GeoPillarNode(this, this.attachedResourceIdValue, a != 0, this.schedulableBeforeWorkingHoursValue, this.schedulableAfterWorkingHoursValue, this.overwritingRouteStartValue, this.overwritingRouteTerminationValue, this.forcedStayNodeValue, this.timeAdjustableAnchorValue, this.autoTransformable2StartAnchorValue, this.connectionRelatedLateMarginValue, (string) this.typeNameValue));
	}
	
	// Same compare-then-copy scheme as withOnlyScheduledInCompany, changing the
	// before-working-hours flag in the fourth constructor argument.
	[MethodImpl(MethodImplOptions.NoInlining)]
	public global::com.draravan.jopt.config.types.GeoPillarNode withIsSchedulableBeforeWorkingHours(bool b)
	{
		int a = b ? 1 : 0;
		if ((this.schedulableBeforeWorkingHoursValue ? 1 : 0) == a)
		{
			return this;
		}
		return global::com.draravan.jopt.config.types.GeoPillarNode.validate(new global::com.draravan.jopt.config.types.GeoPillarNode(this, this.attachedResourceIdValue, this.onlyScheduledInCompanyValue, a != 0, this.schedulableAfterWorkingHoursValue, this.overwritingRouteStartValue, this.overwritingRouteTerminationValue, this.forcedStayNodeValue, this.timeAdjustableAnchorValue, this.autoTransformable2StartAnchorValue, this.connectionRelatedLateMarginValue, (string) this.typeNameValue));
	}
	
	// Same scheme, changing the after-working-hours flag.
	[MethodImpl(MethodImplOptions.NoInlining)]
	public global::com.draravan.jopt.config.types.GeoPillarNode withIsSchedulableAfterWorkingHours(bool b)
	{
		int a = b ? 1 : 0;
		if ((this.schedulableAfterWorkingHoursValue ? 1 : 0) == a)
		{
			return this;
		}
		return global::com.draravan.jopt.config.types.GeoPillarNode.validate(new global::com.draravan.jopt.config.types.GeoPillarNode(this, this.attachedResourceIdValue, this.onlyScheduledInCompanyValue, this.schedulableBeforeWorkingHoursValue, a != 0, this.overwritingRouteStartValue, this.overwritingRouteTerminationValue, this.forcedStayNodeValue, this.timeAdjustableAnchorValue, this.autoTransformable2StartAnchorValue, this.connectionRelatedLateMarginValue, (string) this.typeNameValue));
	}
	
	// Same scheme, changing the route-start flag.
	[MethodImpl(MethodImplOptions.NoInlining)]
	public global::com.draravan.jopt.config.types.GeoPillarNode withIsOverwritingRouteStart(bool b)
	{
		int a = b ? 1 : 0;
		if ((this.overwritingRouteStartValue ? 1 : 0) == a)
		{
			return this;
		}
		return global::com.draravan.jopt.config.types.GeoPillarNode.validate(new global::com.draravan.jopt.config.types.GeoPillarNode(this, this.attachedResourceIdValue, this.onlyScheduledInCompanyValue, this.schedulableBeforeWorkingHoursValue, this.schedulableAfterWorkingHoursValue, a != 0, this.overwritingRouteTerminationValue, this.forcedStayNodeValue, this.timeAdjustableAnchorValue, this.autoTransformable2StartAnchorValue, this.connectionRelatedLateMarginValue, (string) this.typeNameValue));
	}
	
	// Same scheme, changing the route-termination flag.
	[MethodImpl(MethodImplOptions.NoInlining)]
	public global::com.draravan.jopt.config.types.GeoPillarNode withIsOverwritingRouteTermination(bool b)
	{
		int a = b ? 1 : 0;
		if ((this.overwritingRouteTerminationValue ? 1 : 0) == a)
		{
			return this;
		}
		return global::com.draravan.jopt.config.types.GeoPillarNode.validate(new global::com.draravan.jopt.config.types.GeoPillarNode(this, this.attachedResourceIdValue, this.onlyScheduledInCompanyValue, this.schedulableBeforeWorkingHoursValue, this.schedulableAfterWorkingHoursValue, this.overwritingRouteStartValue, a != 0, this.forcedStayNodeValue, this.timeAdjustableAnchorValue, this.autoTransformable2StartAnchorValue, this.connectionRelatedLateMarginValue, (string) this.typeNameValue));
	}
	
	// Same scheme, changing the forced-stay flag.
	[MethodImpl(MethodImplOptions.NoInlining)]
	public global::com.draravan.jopt.config.types.GeoPillarNode withIsForcedStayNode(bool b)
	{
		int a = b ? 1 : 0;
		if ((this.forcedStayNodeValue ? 1 : 0) == a)
		{
			return this;
		}
		return global::com.draravan.jopt.config.types.GeoPillarNode.validate(new global::com.draravan.jopt.config.types.GeoPillarNode(this, this.attachedResourceIdValue, this.onlyScheduledInCompanyValue, this.schedulableBeforeWorkingHoursValue, this.schedulableAfterWorkingHoursValue, this.overwritingRouteStartValue, this.overwritingRouteTerminationValue, a != 0, this.timeAdjustableAnchorValue, this.autoTransformable2StartAnchorValue, this.connectionRelatedLateMarginValue, (string) this.typeNameValue));
	}
	
	// Same scheme, changing the time-adjustable-anchor flag.
	[MethodImpl(MethodImplOptions.NoInlining)]
	public global::com.draravan.jopt.config.types.GeoPillarNode withIsTimeAdjustableAnchor(bool b)
	{
		int a = b ? 1 : 0;
		if ((this.timeAdjustableAnchorValue ? 1 : 0) == a)
		{
			return this;
		}
		return global::com.draravan.jopt.config.types.GeoPillarNode.validate(new global::com.draravan.jopt.config.types.GeoPillarNode(this, this.attachedResourceIdValue, this.onlyScheduledInCompanyValue, this.schedulableBeforeWorkingHoursValue, this.schedulableAfterWorkingHoursValue, this.overwritingRouteStartValue, this.overwritingRouteTerminationValue, this.forcedStayNodeValue, a != 0, this.autoTransformable2StartAnchorValue, this.connectionRelatedLateMarginValue, (string) this.typeNameValue));
	}
	
	// Same scheme, changing the auto-transformable flag, the last of the eight flag arguments.
	[MethodImpl(MethodImplOptions.NoInlining)]
	public global::com.draravan.jopt.config.types.GeoPillarNode withIsAutoTransformable2StartAnchor(bool b)
	{
		int a = b ? 1 : 0;
		if ((this.autoTransformable2StartAnchorValue ? 1 : 0) == a)
		{
			return this;
		}
		return global::com.draravan.jopt.config.types.GeoPillarNode.validate(new global::com.draravan.jopt.config.types.GeoPillarNode(this, this.attachedResourceIdValue, this.onlyScheduledInCompanyValue, this.schedulableBeforeWorkingHoursValue, this.schedulableAfterWorkingHoursValue, this.overwritingRouteStartValue, this.overwritingRouteTerminationValue, this.forcedStayNodeValue, this.timeAdjustableAnchorValue, a != 0, this.connectionRelatedLateMarginValue, (string) this.typeNameValue));
	}
	
	// Rejects null with a NullPointerException named "connectionRelatedLateMargin"; the Optional
	// overload is the way to clear the margin.
	[MethodImpl(MethodImplOptions.NoInlining)]
	public global::com.draravan.jopt.config.types.GeoPillarNode withConnectionRelatedLateMargin(global::com.draravan.jopt.config.types.ConnectionRelatedLateMargin crlm)
	{
		global::com.draravan.jopt.config.types.ConnectionRelatedLateMargin a = (global::com.draravan.jopt.config.types.ConnectionRelatedLateMargin) global::java.util.Objects.requireNonNull((object) crlm, (string) "connectionRelatedLateMargin");
		// The unchanged check is by reference, so passing an equal but distinct margin object
		// still creates a new instance; validate may then still return INSTANCE if the whole value
		// equals it.
		if ((object) this.connectionRelatedLateMarginValue == (object) a)
		{
			return this;
		}
		return global::com.draravan.jopt.config.types.GeoPillarNode.validate(new global::com.draravan.jopt.config.types.GeoPillarNode(this, this.attachedResourceIdValue, this.onlyScheduledInCompanyValue, this.schedulableBeforeWorkingHoursValue, this.schedulableAfterWorkingHoursValue, this.overwritingRouteStartValue, this.overwritingRouteTerminationValue, this.forcedStayNodeValue, this.timeAdjustableAnchorValue, this.autoTransformable2StartAnchorValue, a, (string) this.typeNameValue));
	}
	
	// Accepts an empty Optional to clear the margin; as in the other margin overload, unchanged
	// means the same reference or both null.
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/ConnectionRelatedLateMargin;>;)Lcom/draravan/jopt/config/types/GeoPillarNode;")]
	public global::com.draravan.jopt.config.types.GeoPillarNode withConnectionRelatedLateMargin(global::java.util.Optional o)
	{
		global::com.draravan.jopt.config.types.ConnectionRelatedLateMargin a = (global::com.draravan.jopt.config.types.ConnectionRelatedLateMargin) o.orElse((object) null);
		if ((object) this.connectionRelatedLateMarginValue == (object) a)
		{
			return this;
		}
		return global::com.draravan.jopt.config.types.GeoPillarNode.validate(new global::com.draravan.jopt.config.types.GeoPillarNode(this, this.attachedResourceIdValue, this.onlyScheduledInCompanyValue, this.schedulableBeforeWorkingHoursValue, this.schedulableAfterWorkingHoursValue, this.overwritingRouteStartValue, this.overwritingRouteTerminationValue, this.forcedStayNodeValue, this.timeAdjustableAnchorValue, this.autoTransformable2StartAnchorValue, a, (string) this.typeNameValue));
	}
	
	// Rejects null like the Builder does, keeping the non-null type name rule for copies.
	[MethodImpl(MethodImplOptions.NoInlining)]
	public global::com.draravan.jopt.config.types.GeoPillarNode withTypeName(string str)
	{
		string a = (string) global::java.util.Objects.requireNonNull((object) str, (string) "typeName");
		// String value equality, not reference, decides whether the copy can be skipped.
		if (global::java.lang.String.instancehelper_equals(this.typeNameValue, (object) a))
		{
			return this;
		}
		return global::com.draravan.jopt.config.types.GeoPillarNode.validate(new global::com.draravan.jopt.config.types.GeoPillarNode(this, this.attachedResourceIdValue, this.onlyScheduledInCompanyValue, this.schedulableBeforeWorkingHoursValue, this.schedulableAfterWorkingHoursValue, this.overwritingRouteStartValue, this.overwritingRouteTerminationValue, this.forcedStayNodeValue, this.timeAdjustableAnchorValue, this.autoTransformable2StartAnchorValue, this.connectionRelatedLateMarginValue, a));
	}
	
	// Same reference is equal at once; otherwise only another GeoPillarNode with equal fields
	// counts, so a different subclass of the abstract base never equals this one.
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override bool equals([Nullable(new object[] {(byte) 64, "Ljavax/annotation/Nullable;"})] object obj)
	{
		if ((object) this == obj)
		{
			return true;
		}
		return ((!(obj is global::com.draravan.jopt.config.types.GeoPillarNode) || !this.equalTo(0, (global::com.draravan.jopt.config.types.GeoPillarNode) obj)) ? 0 : 1) != 0;
	}
	
	// Uses the multiply-by-33 scheme: each step computes a = a + a*32 + fieldHash, i.e. a*33 +
	// fieldHash, over the same eleven fields equalTo compares, so equal values give equal hashes.
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override int hashCode()
	{
		int a = 5381;
		// Worked example: starting at 5381 with a null id, Objects.hashCode gives 0, so a becomes
		// 5381 + 172192 + 0 = 177573.
		a += (a << 5) + global::java.util.Objects.hashCode((object) (string) this.attachedResourceIdValue);
		// Booleans.hashCode gives 1231 for true and 1237 for false, so the flags change the hash
		// even when they are false.
		a += (a << 5) + global::com.google.common.primitives.Booleans.hashCode(this.onlyScheduledInCompanyValue);
		a += (a << 5) + global::com.google.common.primitives.Booleans.hashCode(this.schedulableBeforeWorkingHoursValue);
		a += (a << 5) + global::com.google.common.primitives.Booleans.hashCode(this.schedulableAfterWorkingHoursValue);
		a += (a << 5) + global::com.google.common.primitives.Booleans.hashCode(this.overwritingRouteStartValue);
		a += (a << 5) + global::com.google.common.primitives.Booleans.hashCode(this.overwritingRouteTerminationValue);
		a += (a << 5) + global::com.google.common.primitives.Booleans.hashCode(this.forcedStayNodeValue);
		a += (a << 5) + global::com.google.common.primitives.Booleans.hashCode(this.timeAdjustableAnchorValue);
		a += (a << 5) + global::com.google.common.primitives.Booleans.hashCode(this.autoTransformable2StartAnchorValue);
		a += (a << 5) + global::java.util.Objects.hashCode((object) (global::com.draravan.jopt.config.types.ConnectionRelatedLateMargin) this.connectionRelatedLateMarginValue);
		// The type name is non-null here, so its hashCode is called directly without a null guard.
		a += (a << 5) + global::java.lang.String.instancehelper_hashCode(this.typeNameValue);
		return a;
	}
	
	// omitNullValues drops the resource id and margin when they are null, while the eight flags
	// and the type name always appear, in field order.
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override string toString()
	{
		return global::com.google.common.@base.MoreObjects.toStringHelper((string) "GeoPillarNode").omitNullValues().@add((string) "attachedResourceId", (object) (string) this.attachedResourceIdValue).@add((string) "onlyScheduledInCompany", this.onlyScheduledInCompanyValue).@add((string) "isSchedulableBeforeWorkingHours", this.schedulableBeforeWorkingHoursValue).@add((string) "isSchedulableAfterWorkingHours", this.schedulableAfterWorkingHoursValue).@add((string) "isOverwritingRouteStart", this.overwritingRouteStartValue).@add((string) "isOverwritingRouteTermination", this.overwritingRouteTerminationValue).@add((string) "isForcedStayNode", this.forcedStayNodeValue).@add((string) "isTimeAdjustableAnchor", this.timeAdjustableAnchorValue).@add((string) "isAutoTransformable2StartAnchor", this.autoTransformable2StartAnchorValue).@add((string) "connectionRelatedLateMargin", (object) (global::com.draravan.jopt.config.types.ConnectionRelatedLateMargin) this.connectionRelatedLateMarginValue).@add((string) "typeName", (object) (string) this.typeNameValue).toString();
	}
	
	// Jackson's delegating creator: Jackson first fills a Json holder, then this copies into a
	// Builder only the values Jackson actually set, so absent JSON properties keep their base
	// defaults.
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Obsolete]
	[global::java.lang.Deprecated(new object[] {(byte) 64, "Ljava/lang/Deprecated;"})]
	[com.fasterxml.jackson.annotation.JsonCreator(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonCreator;", "mode", new object[] {(byte) 101, "Lcom/fasterxml/jackson/annotation/JsonCreator+Mode, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "DELEGATING"}})]
	internal static global::com.draravan.jopt.config.types.GeoPillarNode fromJson(global::com.draravan.jopt.config.types.GeoPillarNode.Json a)
	{
		global::com.draravan.jopt.config.types.GeoPillarNode.Builder b = com.draravan.jopt.config.types.GeoPillarNode.builder();
		// A null option (set explicitly by the setter) is skipped like a missing one; an empty
		// option passes through and leaves the id null.
		if ((global::System.Object) a.attachedResourceIdOption != null)
		{
			b.attachedResourceId(a.attachedResourceIdOption);
		}
		// The IsSet flag separates an explicit false in the JSON from an absent property; only
		// explicit values reach the Builder and so bypass the base default.
		if (a.onlyScheduledInCompanyIsSet)
		{
			b.onlyScheduledInCompany(a.onlyScheduledInCompanyValue);
		}
		if (a.isSchedulableBeforeWorkingHoursIsSet)
		{
			b.isSchedulableBeforeWorkingHours(a.schedulableBeforeWorkingHoursValue);
		}
		if (a.isSchedulableAfterWorkingHoursIsSet)
		{
			b.isSchedulableAfterWorkingHours(a.schedulableAfterWorkingHoursValue);
		}
		if (a.isOverwritingRouteStartIsSet)
		{
			b.isOverwritingRouteStart(a.overwritingRouteStartValue);
		}
		if (a.isOverwritingRouteTerminationIsSet)
		{
			b.isOverwritingRouteTermination(a.overwritingRouteTerminationValue);
		}
		if (a.isForcedStayNodeIsSet)
		{
			b.isForcedStayNode(a.forcedStayNodeValue);
		}
		if (a.isTimeAdjustableAnchorIsSet)
		{
			b.isTimeAdjustableAnchor(a.timeAdjustableAnchorValue);
		}
		if (a.isAutoTransformable2StartAnchorIsSet)
		{
			b.isAutoTransformable2StartAnchor(a.autoTransformable2StartAnchorValue);
		}
		if ((global::System.Object) a.connectionRelatedLateMarginOption != null)
		{
			b.connectionRelatedLateMargin(a.connectionRelatedLateMarginOption);
		}
		// A missing or null typeName is left out, so build falls back to the base default; a
		// non-null one goes through the Builder's null-checking setter.
		if (a.typeNameValue != null)
		{
			b.typeName(a.typeNameValue);
		}
		// build resolves defaults and canonicalizes, so JSON that only restates defaults yields
		// INSTANCE.
		return b.build();
	}
	
	// Returns the shared all-default instance, the same object every time.
	public static global::com.draravan.jopt.config.types.GeoPillarNode of()
	{
		return global::com.draravan.jopt.config.types.GeoPillarNode.INSTANCE;
	}
	
	// Public factory with every field supplied explicitly: no base defaults are used, an empty
	// Optional means absent, and a null type name throws. The result is canonicalized, so
	// arguments matching all defaults return INSTANCE.
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Signature("(Ljava/util/Optional<Ljava/lang/String;>;ZZZZZZZZLjava/util/Optional<+Lcom/draravan/jopt/config/types/ConnectionRelatedLateMargin;>;Ljava/lang/String;)Lcom/draravan/jopt/config/types/GeoPillarNode;")]
	public static global::com.draravan.jopt.config.types.GeoPillarNode of(global::java.util.Optional o1, bool b1, bool b2, bool b3, bool b4, bool b5, bool b6, bool b7, bool b8, global::java.util.Optional o2, string str)
	{
		int a = b1 ? 1 : 0;
		int b = b2 ? 1 : 0;
		int c = b3 ? 1 : 0;
		int d = b4 ? 1 : 0;
		int e = b5 ? 1 : 0;
		int f = b6 ? 1 : 0;
		int g = b7 ? 1 : 0;
		int h = b8 ? 1 : 0;
		return global::com.draravan.jopt.config.types.GeoPillarNode.validate(new global::com.draravan.jopt.config.types.GeoPillarNode(o1, a != 0, b != 0, c != 0, d != 0, e != 0, f != 0, g != 0, h != 0, o2, str));
	}
	
	// Returns the argument itself when it already is this type; any other implementation of the
	// abstract base is read through its accessors into a Builder and rebuilt.
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static global::com.draravan.jopt.config.types.GeoPillarNode copyOf(global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractGeoPillarNode a)
	{
		if ((global::System.Object) a is global::com.draravan.jopt.config.types.GeoPillarNode)
		{
			return (global::com.draravan.jopt.config.types.GeoPillarNode) a;
		}
		return com.draravan.jopt.config.types.GeoPillarNode.builder().@from(a).build();
	}
	
	// Static wrappers that return the base-class default for one attribute of the given instance,
	// bypassing this class's overrides.
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
	internal static bool ReadOnlyScheduledInCompany(global::com.draravan.jopt.config.types.GeoPillarNode a)
	{
		return a.BaseOnlyScheduledInCompany();
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
	internal static bool ReadSchedulableBeforeWorkingHours(global::com.draravan.jopt.config.types.GeoPillarNode a)
	{
		return a.BaseIsSchedulableBeforeWorkingHours();
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
	internal static bool ReadSchedulableAfterWorkingHours(global::com.draravan.jopt.config.types.GeoPillarNode a)
	{
		return a.BaseIsSchedulableAfterWorkingHours();
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
	internal static bool ReadOverwritingRouteStart(global::com.draravan.jopt.config.types.GeoPillarNode a)
	{
		return a.BaseIsOverwritingRouteStart();
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
	internal static bool ReadOverwritingRouteTermination(global::com.draravan.jopt.config.types.GeoPillarNode a)
	{
		return a.BaseIsOverwritingRouteTermination();
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
	internal static bool ReadForcedStayNode(global::com.draravan.jopt.config.types.GeoPillarNode a)
	{
		return a.BaseIsForcedStayNode();
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
	internal static bool ReadTimeAdjustableAnchor(global::com.draravan.jopt.config.types.GeoPillarNode a)
	{
		return a.BaseIsTimeAdjustableAnchor();
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
	internal static bool ReadAutoTransformable2StartAnchor(global::com.draravan.jopt.config.types.GeoPillarNode a)
	{
		return a.BaseIsAutoTransformable2StartAnchor();
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
	internal static string ReadTypeName(global::com.draravan.jopt.config.types.GeoPillarNode a)
	{
		return a.BaseTypeName();
	}
	
	// Entry point for Builder.build; the InitMarker argument only separates this overload from the
	// private Builder constructor it forwards to.
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Modifiers(Modifiers.Synthetic)]
	internal GeoPillarNode(global::com.draravan.jopt.config.types.GeoPillarNode.Builder a, global::com.draravan.jopt.config.types.GeoPillarNode.InitMarker b) : this(a)
	{
	}
	
	// Lets the Builder apply the same interning as the other creating paths without reaching the
	// private validate.
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
	internal static global::com.draravan.jopt.config.types.GeoPillarNode CanonicalizeInstance(global::com.draravan.jopt.config.types.GeoPillarNode a)
	{
		return global::com.draravan.jopt.config.types.GeoPillarNode.validate(a);
	}
	
	// Runs once per type before first use; it builds the all-default value, and since INSTANCE is
	// still null at that point, validate returns the new object unchanged.
	static GeoPillarNode()
	{
		// Any later value equal to this one, from any creating path, is replaced by this object.
		global::com.draravan.jopt.config.types.GeoPillarNode.INSTANCE = global::com.draravan.jopt.config.types.GeoPillarNode.validate(new global::com.draravan.jopt.config.types.GeoPillarNode());
	}
	
	// The base.* calls reach the abstract base's own implementation and not this class's override;
	// the InitShim calls these to compute defaults.
	internal bool BaseOnlyScheduledInCompany()
	{
		return base.onlyScheduledInCompany();
	}
	
	// Base default for the before-working-hours flag.
	internal bool BaseIsSchedulableBeforeWorkingHours()
	{
		return base.isSchedulableBeforeWorkingHours();
	}
	
	// Base default for the after-working-hours flag.
	internal bool BaseIsSchedulableAfterWorkingHours()
	{
		return base.isSchedulableAfterWorkingHours();
	}
	
	// Base default for the route-start flag.
	internal bool BaseIsOverwritingRouteStart()
	{
		return base.isOverwritingRouteStart();
	}
	
	// Base default for the route-termination flag.
	internal bool BaseIsOverwritingRouteTermination()
	{
		return base.isOverwritingRouteTermination();
	}
	
	// Base default for the forced-stay flag.
	internal bool BaseIsForcedStayNode()
	{
		return base.isForcedStayNode();
	}
	
	// Base default for the time-adjustable-anchor flag.
	internal bool BaseIsTimeAdjustableAnchor()
	{
		return base.isTimeAdjustableAnchor();
	}
	
	// Base default for the auto-transformable flag.
	internal bool BaseIsAutoTransformable2StartAnchor()
	{
		return base.isAutoTransformable2StartAnchor();
	}
	
	// Base default for the type name; the shim null-checks it before use.
	internal string BaseTypeName()
	{
		return base.typeName();
	}
	
	// Forwards to the abstract base's static of with a single Optional, so its result is whatever
	// that method builds, not necessarily run through validate here.
	[HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
	[NameSig("<accessstub>0|of", "(Ljava.util.Optional;)Lcom.draravan.jopt.config.types.GeoPillarNode;")]
	public new static global::com.draravan.jopt.config.types.GeoPillarNode of(global::java.util.Optional a)
	{
		return global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractGeoPillarNode.@of(a);
	}
	
	// Mutable carrier that Jackson fills through the annotated setters; field auto-detection is
	// off, so only those setters bind. Its accessors all throw, as it is only read through its
	// fields by fromJson.
	[Obsolete]
	[SourceFile(null)]
	[global::java.lang.Deprecated(new object[] {(byte) 64, "Ljava/lang/Deprecated;"})]
	[com.fasterxml.jackson.databind.annotation.JsonDeserialize(new object[] {(byte) 64, "Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;"})]
	[com.fasterxml.jackson.annotation.JsonTypeInfo(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonTypeInfo;", "use", new object[] {(byte) 101, "Lcom/fasterxml/jackson/annotation/JsonTypeInfo+Id, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "NONE"}})]
	[com.fasterxml.jackson.annotation.JsonAutoDetect(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect;", "fieldVisibility", new object[] {(byte) 101, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect+Visibility, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "NONE"}})]
	internal sealed class Json : global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractGeoPillarNode
	{
		// Starts as Optional.empty(); the setter may replace it with any Optional Jackson
		// produces, including null.
		[Signature("Ljava/util/Optional<Ljava/lang/String;>;")]
		[Nullable(new object[] {(byte) 64, "Ljavax/annotation/Nullable;"})]
		internal global::java.util.Optional attachedResourceIdOption;
		
		// Each flag pairs a value with an IsSet marker, because a bool alone cannot tell a JSON
		// false from a missing property.
		internal bool onlyScheduledInCompanyValue;
		
		// Becomes true on the first setter call and stays true; a repeated property keeps the last
		// value.
		internal bool onlyScheduledInCompanyIsSet;
		
		internal bool schedulableBeforeWorkingHoursValue;
		
		internal bool isSchedulableBeforeWorkingHoursIsSet;
		
		internal bool schedulableAfterWorkingHoursValue;
		
		internal bool isSchedulableAfterWorkingHoursIsSet;
		
		internal bool overwritingRouteStartValue;
		
		internal bool isOverwritingRouteStartIsSet;
		
		internal bool overwritingRouteTerminationValue;
		
		internal bool isOverwritingRouteTerminationIsSet;
		
		internal bool forcedStayNodeValue;
		
		internal bool isForcedStayNodeIsSet;
		
		internal bool timeAdjustableAnchorValue;
		
		internal bool isTimeAdjustableAnchorIsSet;
		
		internal bool autoTransformable2StartAnchorValue;
		
		internal bool isAutoTransformable2StartAnchorIsSet;
		
		// Same empty-by-default handling as the resource id option.
		[Signature("Ljava/util/Optional<Lcom/draravan/jopt/config/types/ConnectionRelatedLateMargin;>;")]
		[Nullable(new object[] {(byte) 64, "Ljavax/annotation/Nullable;"})]
		internal global::java.util.Optional connectionRelatedLateMarginOption;
		
		// Null until a typeName property is seen; fromJson treats null as unset.
		[Nullable(new object[] {(byte) 64, "Ljavax/annotation/Nullable;"})]
		internal string typeNameValue;
		
		// Both options start empty so an object without those properties yields absent values, not
		// null references.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Json()
		{
			this.attachedResourceIdOption = global::java.util.Optional.empty();
			this.connectionRelatedLateMarginOption = global::java.util.Optional.empty();
		}
		
		// Stores whatever Optional Jackson supplies; fromJson handles null and empty.
		[Signature("(Ljava/util/Optional<Ljava/lang/String;>;)V")]
		[com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "attachedResourceId"})]
		public void setAttachedResourceId(global::java.util.Optional a)
		{
			this.attachedResourceIdOption = a;
		}
		
		// Records the value and marks it as explicitly given, so fromJson forwards it even when it
		// is false.
		[com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "onlyScheduledInCompany"})]
		public void setOnlyScheduledInCompany(bool a)
		{
			int b = a ? 1 : 0;
			this.onlyScheduledInCompanyValue = b != 0;
			this.onlyScheduledInCompanyIsSet = true;
		}
		
		// Value plus IsSet marker, as for onlyScheduledInCompany.
		[com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isSchedulableBeforeWorkingHours"})]
		public void setIsSchedulableBeforeWorkingHours(bool a)
		{
			int b = a ? 1 : 0;
			this.schedulableBeforeWorkingHoursValue = b != 0;
			this.isSchedulableBeforeWorkingHoursIsSet = true;
		}
		
		// Value plus IsSet marker.
		[com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isSchedulableAfterWorkingHours"})]
		public void setIsSchedulableAfterWorkingHours(bool a)
		{
			int b = a ? 1 : 0;
			this.schedulableAfterWorkingHoursValue = b != 0;
			this.isSchedulableAfterWorkingHoursIsSet = true;
		}
		
		// Value plus IsSet marker.
		[com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isOverwritingRouteStart"})]
		public void setIsOverwritingRouteStart(bool a)
		{
			int b = a ? 1 : 0;
			this.overwritingRouteStartValue = b != 0;
			this.isOverwritingRouteStartIsSet = true;
		}
		
		// Value plus IsSet marker.
		[com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isOverwritingRouteTermination"})]
		public void setIsOverwritingRouteTermination(bool a)
		{
			int b = a ? 1 : 0;
			this.overwritingRouteTerminationValue = b != 0;
			this.isOverwritingRouteTerminationIsSet = true;
		}
		
		// Value plus IsSet marker.
		[com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isForcedStayNode"})]
		public void setIsForcedStayNode(bool a)
		{
			int b = a ? 1 : 0;
			this.forcedStayNodeValue = b != 0;
			this.isForcedStayNodeIsSet = true;
		}
		
		// Value plus IsSet marker.
		[com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isTimeAdjustableAnchor"})]
		public void setIsTimeAdjustableAnchor(bool a)
		{
			int b = a ? 1 : 0;
			this.timeAdjustableAnchorValue = b != 0;
			this.isTimeAdjustableAnchorIsSet = true;
		}
		
		// Value plus IsSet marker.
		[com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isAutoTransformable2StartAnchor"})]
		public void setIsAutoTransformable2StartAnchor(bool a)
		{
			int b = a ? 1 : 0;
			this.autoTransformable2StartAnchorValue = b != 0;
			this.isAutoTransformable2StartAnchorIsSet = true;
		}
		
		// Stores the Optional as given; fromJson skips it when null.
		[Signature("(Ljava/util/Optional<Lcom/draravan/jopt/config/types/ConnectionRelatedLateMargin;>;)V")]
		[com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "connectionRelatedLateMargin"})]
		public void setConnectionRelatedLateMargin(global::java.util.Optional a)
		{
			this.connectionRelatedLateMarginOption = a;
		}
		
		// A null here is kept and later treated as unset, which leads to the base default.
		[com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "typeName"})]
		public void setTypeName(string a)
		{
			this.typeNameValue = a;
		}
		
		// Every accessor of the holder throws UnsupportedOperationException, so it cannot be
		// passed where a readable instance is expected, e.g. copyOf or Builder.from would fail on
		// it.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		public override global::java.util.Optional attachedResourceId()
		{
			throw new global::java.lang.UnsupportedOperationException();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool onlyScheduledInCompany()
		{
			throw new global::java.lang.UnsupportedOperationException();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isSchedulableBeforeWorkingHours()
		{
			throw new global::java.lang.UnsupportedOperationException();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isSchedulableAfterWorkingHours()
		{
			throw new global::java.lang.UnsupportedOperationException();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isOverwritingRouteStart()
		{
			throw new global::java.lang.UnsupportedOperationException();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isOverwritingRouteTermination()
		{
			throw new global::java.lang.UnsupportedOperationException();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isForcedStayNode()
		{
			throw new global::java.lang.UnsupportedOperationException();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isTimeAdjustableAnchor()
		{
			throw new global::java.lang.UnsupportedOperationException();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isAutoTransformable2StartAnchor()
		{
			throw new global::java.lang.UnsupportedOperationException();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/ConnectionRelatedLateMargin;>;")]
		public override global::java.util.Optional connectionRelatedLateMargin()
		{
			throw new global::java.lang.UnsupportedOperationException();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string typeName()
		{
			throw new global::java.lang.UnsupportedOperationException();
		}
	}
	
	// Per-construction helper tracking, for each defaultable attribute, whether its value is
	// unknown, being computed or fixed. It lives only inside one constructor call and is
	// referenced from the owner's initShim field until cleared.
	[InnerClass(null, Modifiers.Private | Modifiers.Final)]
	[SourceFile(null)]
	internal sealed class InitShim : global::java.lang.Object
	{
		/// <summary>
		/// Each attribute has a stage byte (0, 255 or 1) next to its cached value; the value is
		/// meaningful only at stage 1.
		/// </summary>
		private byte onlyScheduledInCompanyBuildStage;
		
		private bool onlyScheduledInCompanyValue;
		
		private byte isSchedulableBeforeWorkingHoursBuildStage;
		
		private bool schedulableBeforeWorkingHoursValue;
		
		private byte isSchedulableAfterWorkingHoursBuildStage;
		
		private bool schedulableAfterWorkingHoursValue;
		
		private byte isOverwritingRouteStartBuildStage;
		
		private bool overwritingRouteStartValue;
		
		private byte isOverwritingRouteTerminationBuildStage;
		
		private bool overwritingRouteTerminationValue;
		
		private byte isForcedStayNodeBuildStage;
		
		private bool forcedStayNodeValue;
		
		private byte isTimeAdjustableAnchorBuildStage;
		
		private bool timeAdjustableAnchorValue;
		
		private byte isAutoTransformable2StartAnchorBuildStage;
		
		private bool autoTransformable2StartAnchorValue;
		
		private byte typeNameBuildStage;
		
		private string typeNameValue;
		
		/// <summary>
		/// Back-reference used to call the owner's Base* default methods.
		/// </summary>
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal global::com.draravan.jopt.config.types.GeoPillarNode owner;
		
		/// <summary>
		/// Forwards to the private constructor; the null marker only selects this overload.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Synthetic)]
		internal InitShim(global::com.draravan.jopt.config.types.GeoPillarNode a, global::com.draravan.jopt.config.types.GeoPillarNode.InitMarker b) : this(a)
		{
		}
		
		/// <summary>
		/// Every flag getter follows this pattern: stage 1 returns the cached value, stage 0
		/// computes the base default, and stage 255 means the computation re-entered itself.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool isAutoTransformable2StartAnchor()
		{
			// Seeing 255 here means this attribute's default, directly or through other accessors,
			// asked for itself. Example: if the forced-stay default read isTimeAdjustableAnchor
			// and that default read isForcedStayNode, the second call lands here and the message
			// lists both attributes.
			if (this.isAutoTransformable2StartAnchorBuildStage == (byte) 255)
			{
				string a = this.formatInitCycleMessage();
				throw new global::java.lang.IllegalStateException(a);
			}
			// The signed cast leaves 0 as 0, so this branch runs only for an attribute not yet
			// known.
			if ((sbyte) this.isAutoTransformable2StartAnchorBuildStage == (sbyte) 0)
			{
				// Marking 255 before calling the base default is what lets a re-entrant call
				// detect the cycle above.
				this.isAutoTransformable2StartAnchorBuildStage = (byte) 255;
				// If the base default throws, the stage stays at 255, but the exception leaves the
				// constructor and the shim is discarded with the unfinished object.
				this.autoTransformable2StartAnchorValue = this.owner.BaseIsAutoTransformable2StartAnchor();
				// From here on repeated reads return the cached value without calling the base
				// default again.
				this.isAutoTransformable2StartAnchorBuildStage = (byte) 1;
			}
			return this.autoTransformable2StartAnchorValue;
		}
		
		/// <summary>
		/// Setter used by the Builder constructor for an explicitly set flag; marking stage 1 means
		/// the base default is never computed for it.
		/// </summary>
		internal void isAutoTransformable2StartAnchor(bool a)
		{
			int b = a ? 1 : 0;
			this.autoTransformable2StartAnchorValue = b != 0;
			this.isAutoTransformable2StartAnchorBuildStage = (byte) 1;
		}
		
		/// <summary>
		/// Getter with cycle detection and caching, as for isAutoTransformable2StartAnchor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool isForcedStayNode()
		{
			if (this.isForcedStayNodeBuildStage == (byte) 255)
			{
				string a = this.formatInitCycleMessage();
				throw new global::java.lang.IllegalStateException(a);
			}
			if ((sbyte) this.isForcedStayNodeBuildStage == (sbyte) 0)
			{
				this.isForcedStayNodeBuildStage = (byte) 255;
				this.forcedStayNodeValue = this.owner.BaseIsForcedStayNode();
				this.isForcedStayNodeBuildStage = (byte) 1;
			}
			return this.forcedStayNodeValue;
		}
		
		/// <summary>
		/// Fixes an explicit value and stage 1.
		/// </summary>
		internal void isForcedStayNode(bool a)
		{
			int b = a ? 1 : 0;
			this.forcedStayNodeValue = b != 0;
			this.isForcedStayNodeBuildStage = (byte) 1;
		}
		
		/// <summary>
		/// Getter with cycle detection and caching.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool isOverwritingRouteStart()
		{
			if (this.isOverwritingRouteStartBuildStage == (byte) 255)
			{
				string a = this.formatInitCycleMessage();
				throw new global::java.lang.IllegalStateException(a);
			}
			if ((sbyte) this.isOverwritingRouteStartBuildStage == (sbyte) 0)
			{
				this.isOverwritingRouteStartBuildStage = (byte) 255;
				this.overwritingRouteStartValue = this.owner.BaseIsOverwritingRouteStart();
				this.isOverwritingRouteStartBuildStage = (byte) 1;
			}
			return this.overwritingRouteStartValue;
		}
		
		/// <summary>
		/// Fixes an explicit value and stage 1.
		/// </summary>
		internal void isOverwritingRouteStart(bool a)
		{
			int b = a ? 1 : 0;
			this.overwritingRouteStartValue = b != 0;
			this.isOverwritingRouteStartBuildStage = (byte) 1;
		}
		
		/// <summary>
		/// Getter with cycle detection and caching.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool isOverwritingRouteTermination()
		{
			if (this.isOverwritingRouteTerminationBuildStage == (byte) 255)
			{
				string a = this.formatInitCycleMessage();
				throw new global::java.lang.IllegalStateException(a);
			}
			if ((sbyte) this.isOverwritingRouteTerminationBuildStage == (sbyte) 0)
			{
				this.isOverwritingRouteTerminationBuildStage = (byte) 255;
				this.overwritingRouteTerminationValue = this.owner.BaseIsOverwritingRouteTermination();
				this.isOverwritingRouteTerminationBuildStage = (byte) 1;
			}
			return this.overwritingRouteTerminationValue;
		}
		
		/// <summary>
		/// Fixes an explicit value and stage 1.
		/// </summary>
		internal void isOverwritingRouteTermination(bool a)
		{
			int b = a ? 1 : 0;
			this.overwritingRouteTerminationValue = b != 0;
			this.isOverwritingRouteTerminationBuildStage = (byte) 1;
		}
		
		/// <summary>
		/// Getter with cycle detection and caching.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool isSchedulableAfterWorkingHours()
		{
			if (this.isSchedulableAfterWorkingHoursBuildStage == (byte) 255)
			{
				string a = this.formatInitCycleMessage();
				throw new global::java.lang.IllegalStateException(a);
			}
			if ((sbyte) this.isSchedulableAfterWorkingHoursBuildStage == (sbyte) 0)
			{
				this.isSchedulableAfterWorkingHoursBuildStage = (byte) 255;
				this.schedulableAfterWorkingHoursValue = this.owner.BaseIsSchedulableAfterWorkingHours();
				this.isSchedulableAfterWorkingHoursBuildStage = (byte) 1;
			}
			return this.schedulableAfterWorkingHoursValue;
		}
		
		/// <summary>
		/// Fixes an explicit value and stage 1.
		/// </summary>
		internal void isSchedulableAfterWorkingHours(bool a)
		{
			int b = a ? 1 : 0;
			this.schedulableAfterWorkingHoursValue = b != 0;
			this.isSchedulableAfterWorkingHoursBuildStage = (byte) 1;
		}
		
		/// <summary>
		/// Getter with cycle detection and caching.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool isSchedulableBeforeWorkingHours()
		{
			if (this.isSchedulableBeforeWorkingHoursBuildStage == (byte) 255)
			{
				string a = this.formatInitCycleMessage();
				throw new global::java.lang.IllegalStateException(a);
			}
			if ((sbyte) this.isSchedulableBeforeWorkingHoursBuildStage == (sbyte) 0)
			{
				this.isSchedulableBeforeWorkingHoursBuildStage = (byte) 255;
				this.schedulableBeforeWorkingHoursValue = this.owner.BaseIsSchedulableBeforeWorkingHours();
				this.isSchedulableBeforeWorkingHoursBuildStage = (byte) 1;
			}
			return this.schedulableBeforeWorkingHoursValue;
		}
		
		/// <summary>
		/// Fixes an explicit value and stage 1.
		/// </summary>
		internal void isSchedulableBeforeWorkingHours(bool a)
		{
			int b = a ? 1 : 0;
			this.schedulableBeforeWorkingHoursValue = b != 0;
			this.isSchedulableBeforeWorkingHoursBuildStage = (byte) 1;
		}
		
		/// <summary>
		/// Getter with cycle detection and caching.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool isTimeAdjustableAnchor()
		{
			if (this.isTimeAdjustableAnchorBuildStage == (byte) 255)
			{
				string a = this.formatInitCycleMessage();
				throw new global::java.lang.IllegalStateException(a);
			}
			if ((sbyte) this.isTimeAdjustableAnchorBuildStage == (sbyte) 0)
			{
				this.isTimeAdjustableAnchorBuildStage = (byte) 255;
				this.timeAdjustableAnchorValue = this.owner.BaseIsTimeAdjustableAnchor();
				this.isTimeAdjustableAnchorBuildStage = (byte) 1;
			}
			return this.timeAdjustableAnchorValue;
		}
		
		/// <summary>
		/// Fixes an explicit value and stage 1.
		/// </summary>
		internal void isTimeAdjustableAnchor(bool a)
		{
			int b = a ? 1 : 0;
			this.timeAdjustableAnchorValue = b != 0;
			this.isTimeAdjustableAnchorBuildStage = (byte) 1;
		}
		
		/// <summary>
		/// Getter with cycle detection and caching.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool onlyScheduledInCompany()
		{
			if (this.onlyScheduledInCompanyBuildStage == (byte) 255)
			{
				string a = this.formatInitCycleMessage();
				throw new global::java.lang.IllegalStateException(a);
			}
			if ((sbyte) this.onlyScheduledInCompanyBuildStage == (sbyte) 0)
			{
				this.onlyScheduledInCompanyBuildStage = (byte) 255;
				this.onlyScheduledInCompanyValue = this.owner.BaseOnlyScheduledInCompany();
				this.onlyScheduledInCompanyBuildStage = (byte) 1;
			}
			return this.onlyScheduledInCompanyValue;
		}
		
		/// <summary>
		/// Fixes an explicit value and stage 1.
		/// </summary>
		internal void onlyScheduledInCompany(bool a)
		{
			int b = a ? 1 : 0;
			this.onlyScheduledInCompanyValue = b != 0;
			this.onlyScheduledInCompanyBuildStage = (byte) 1;
		}
		
		/// <summary>
		/// Same staging as the flags, with an added null check on the computed default.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string typeName()
		{
			if (this.typeNameBuildStage == (byte) 255)
			{
				string a = this.formatInitCycleMessage();
				throw new global::java.lang.IllegalStateException(a);
			}
			if ((sbyte) this.typeNameBuildStage == (sbyte) 0)
			{
				this.typeNameBuildStage = (byte) 255;
				// A base default returning null throws NullPointerException named "typeName",
				// which aborts construction instead of storing a null type name.
				this.typeNameValue = (string) global::java.util.Objects.requireNonNull((object) this.owner.BaseTypeName(), (string) "typeName");
				this.typeNameBuildStage = (byte) 1;
			}
			return this.typeNameValue;
		}
		
		/// <summary>
		/// Called only with the Builder's non-null value, since the Builder constructor checks for
		/// null before calling it.
		/// </summary>
		internal void typeName(string a)
		{
			this.typeNameValue = a;
			this.typeNameBuildStage = (byte) 1;
		}
		
		/// <summary>
		/// All stages start at 0, so every attribute not set explicitly is computed from its base
		/// default on first read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private InitShim(global::com.draravan.jopt.config.types.GeoPillarNode a)
		{
			this.owner = a;
			this.onlyScheduledInCompanyBuildStage = (byte) 0;
			this.isSchedulableBeforeWorkingHoursBuildStage = (byte) 0;
			this.isSchedulableAfterWorkingHoursBuildStage = (byte) 0;
			this.isOverwritingRouteStartBuildStage = (byte) 0;
			this.isOverwritingRouteTerminationBuildStage = (byte) 0;
			this.isForcedStayNodeBuildStage = (byte) 0;
			this.isTimeAdjustableAnchorBuildStage = (byte) 0;
			this.isAutoTransformable2StartAnchorBuildStage = (byte) 0;
			this.typeNameBuildStage = (byte) 0;
		}
		
		/// <summary>
		/// Collects every attribute currently at stage 255, in a fixed order; these are all the
		/// attributes whose defaults are in progress on the current call chain.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string formatInitCycleMessage()
		{
			global::java.util.ArrayList a = new global::java.util.ArrayList();
			if (this.onlyScheduledInCompanyBuildStage == (byte) 255)
			{
				((global::java.util.List) a).@add((object) "onlyScheduledInCompany");
			}
			if (this.isSchedulableBeforeWorkingHoursBuildStage == (byte) 255)
			{
				((global::java.util.List) a).@add((object) "isSchedulableBeforeWorkingHours");
			}
			if (this.isSchedulableAfterWorkingHoursBuildStage == (byte) 255)
			{
				((global::java.util.List) a).@add((object) "isSchedulableAfterWorkingHours");
			}
			if (this.isOverwritingRouteStartBuildStage == (byte) 255)
			{
				((global::java.util.List) a).@add((object) "isOverwritingRouteStart");
			}
			if (this.isOverwritingRouteTerminationBuildStage == (byte) 255)
			{
				((global::java.util.List) a).@add((object) "isOverwritingRouteTermination");
			}
			if (this.isForcedStayNodeBuildStage == (byte) 255)
			{
				((global::java.util.List) a).@add((object) "isForcedStayNode");
			}
			if (this.isTimeAdjustableAnchorBuildStage == (byte) 255)
			{
				((global::java.util.List) a).@add((object) "isTimeAdjustableAnchor");
			}
			if (this.isAutoTransformable2StartAnchorBuildStage == (byte) 255)
			{
				((global::java.util.List) a).@add((object) "isAutoTransformable2StartAnchor");
			}
			if (this.typeNameBuildStage == (byte) 255)
			{
				((global::java.util.List) a).@add((object) "typeName");
			}
			// The list is appended through ArrayList's toString, so the message ends in a form
			// like "[isForcedStayNode, isTimeAdjustableAnchor]".
			return new global::java.lang.StringBuilder().append((string) "Cannot build GeoPillarNode, attribute initializers form cycle ").append((object) a).toString();
		}
	}
	
	// Marker type whose only role here is as a parameter type that separates constructor
	// overloads; callers shown pass a null reference of it.
	[SpecialName]
	[InnerClass(null, Modifiers.Static | Modifiers.Synthetic)]
	[EnclosingMethod(null, null, null)]
	[SourceFile(null)]
	[Modifiers(Modifiers.Super | Modifiers.Synthetic)]
	internal class InitMarker : global::java.lang.Object
	{
		internal InitMarker()
		{
			throw null;
		}
	}
	
	// Mutable collector for one GeoPillarNode: setters store values and record which flags were
	// explicitly set, and build turns that into an instance. build does not reset the builder, so
	// it can be called again to get an equal value.
	[SourceFile(null)]
	public sealed class Builder : global::java.lang.Object
	{
		/// <summary>
		/// One bit per flag in optBits, 1 through 128, so all eight fit in the low byte. The type
		/// name, resource id and margin have no bit: null marks them unset.
		/// </summary>
		private const long OPT_BIT_ONLY_SCHEDULED_IN_COMPANY = 1L;
		
		private const long OPT_BIT_IS_SCHEDULABLE_BEFORE_WORKING_HOURS = 2L;
		
		private const long OPT_BIT_IS_SCHEDULABLE_AFTER_WORKING_HOURS = 4L;
		
		private const long OPT_BIT_IS_OVERWRITING_ROUTE_START = 8L;
		
		private const long OPT_BIT_IS_OVERWRITING_ROUTE_TERMINATION = 16L;
		
		private const long OPT_BIT_IS_FORCED_STAY_NODE = 32L;
		
		private const long OPT_BIT_IS_TIME_ADJUSTABLE_ANCHOR = 64L;
		
		private const long OPT_BIT_IS_AUTO_TRANSFORMABLE2_START_ANCHOR = 128L;
		
		/// <summary>
		/// Example: after onlyScheduledInCompany(true) and isForcedStayNode(false), optBits is 1 |
		/// 32 = 33; the IsSet checks for those two flags then return true and the other six false.
		/// </summary>
		private long optBits;
		
		/// <summary>
		/// Null means no id; the constructor copies it as it is, since the resource id has no
		/// default.
		/// </summary>
		[Nullable(new object[] {(byte) 64, "Ljavax/annotation/Nullable;"})]
		private string attachedResourceIdValue;
		
		private bool onlyScheduledInCompanyValue;
		
		private bool schedulableBeforeWorkingHoursValue;
		
		private bool schedulableAfterWorkingHoursValue;
		
		private bool overwritingRouteStartValue;
		
		private bool overwritingRouteTerminationValue;
		
		private bool forcedStayNodeValue;
		
		private bool timeAdjustableAnchorValue;
		
		private bool autoTransformable2StartAnchorValue;
		
		[Nullable(new object[] {(byte) 64, "Ljavax/annotation/Nullable;"})]
		private global::com.draravan.jopt.config.types.ConnectionRelatedLateMargin connectionRelatedLateMarginValue;
		
		/// <summary>
		/// Null until typeName is called; null at build time means the base default is used.
		/// </summary>
		[Nullable(new object[] {(byte) 64, "Ljavax/annotation/Nullable;"})]
		private string typeNameValue;
		
		/// <summary>
		/// An empty Optional sets the id back to null, clearing any earlier value; a null Optional
		/// would fail on orElse.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/GeoPillarNode$Builder;")]
		[com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "attachedResourceId"})]
		public global::com.draravan.jopt.config.types.GeoPillarNode.Builder attachedResourceId(global::java.util.Optional o)
		{
			this.attachedResourceIdValue = (string) o.orElse((object) null);
			return this;
		}
		
		/// <summary>
		/// Constructs through the shim-based Builder constructor, which resolves unset values from
		/// base defaults, then canonicalizes so an all-default result is INSTANCE.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.GeoPillarNode build()
		{
			return global::com.draravan.jopt.config.types.GeoPillarNode.CanonicalizeInstance(new global::com.draravan.jopt.config.types.GeoPillarNode(this, (global::com.draravan.jopt.config.types.GeoPillarNode.InitMarker) default(global::com.draravan.jopt.config.types.GeoPillarNode.InitMarker)));
		}
		
		/// <summary>
		/// Reached from GeoPillarNode.builder(); the marker argument only selects this overload.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Synthetic)]
		internal Builder(global::com.draravan.jopt.config.types.GeoPillarNode.InitMarker a) : this()
		{
		}
		
		/// <summary>
		/// Static readers expose the builder's private state to the GeoPillarNode Builder
		/// constructor; values are returned as they are, nulls included.
		/// </summary>
		[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static string ReadAttachedResourceId(global::com.draravan.jopt.config.types.GeoPillarNode.Builder a)
		{
			return a.attachedResourceIdValue;
		}
		
		[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static global::com.draravan.jopt.config.types.ConnectionRelatedLateMargin ReadConnectionRelatedLateMargin(global::com.draravan.jopt.config.types.GeoPillarNode.Builder a)
		{
			return a.connectionRelatedLateMarginValue;
		}
		
		/// <summary>
		/// Returns whether the caller set this flag, based on its optBits bit.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static bool ReadOverwritingRouteTerminationIsSet(global::com.draravan.jopt.config.types.GeoPillarNode.Builder a)
		{
			return a.isOverwritingRouteTerminationIsSet();
		}
		
		/// <summary>
		/// Returns the stored value, which is meaningful only if the matching IsSet reader is true.
		/// </summary>
		[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static bool ReadOverwritingRouteTermination(global::com.draravan.jopt.config.types.GeoPillarNode.Builder a)
		{
			return a.overwritingRouteTerminationValue;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static bool ReadForcedStayNodeIsSet(global::com.draravan.jopt.config.types.GeoPillarNode.Builder a)
		{
			return a.isForcedStayNodeIsSet();
		}
		
		[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static bool ReadForcedStayNode(global::com.draravan.jopt.config.types.GeoPillarNode.Builder a)
		{
			return a.forcedStayNodeValue;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static bool ReadTimeAdjustableAnchorIsSet(global::com.draravan.jopt.config.types.GeoPillarNode.Builder a)
		{
			return a.isTimeAdjustableAnchorIsSet();
		}
		
		[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static bool ReadTimeAdjustableAnchor(global::com.draravan.jopt.config.types.GeoPillarNode.Builder a)
		{
			return a.timeAdjustableAnchorValue;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static bool ReadAutoTransformable2StartAnchorIsSet(global::com.draravan.jopt.config.types.GeoPillarNode.Builder a)
		{
			return a.isAutoTransformable2StartAnchorIsSet();
		}
		
		[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static bool ReadAutoTransformable2StartAnchor(global::com.draravan.jopt.config.types.GeoPillarNode.Builder a)
		{
			return a.autoTransformable2StartAnchorValue;
		}
		
		/// <summary>
		/// Null here signals an unset type name to the Builder constructor.
		/// </summary>
		[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static string ReadTypeName(global::com.draravan.jopt.config.types.GeoPillarNode.Builder a)
		{
			return a.typeNameValue;
		}
		
		/// <summary>
		/// Read before the value so the constructor knows whether to override the base default.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static bool ReadOnlyScheduledInCompanyIsSet(global::com.draravan.jopt.config.types.GeoPillarNode.Builder a)
		{
			return a.onlyScheduledInCompanyIsSet();
		}
		
		[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static bool ReadOnlyScheduledInCompany(global::com.draravan.jopt.config.types.GeoPillarNode.Builder a)
		{
			return a.onlyScheduledInCompanyValue;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static bool ReadSchedulableBeforeWorkingHoursIsSet(global::com.draravan.jopt.config.types.GeoPillarNode.Builder a)
		{
			return a.isSchedulableBeforeWorkingHoursIsSet();
		}
		
		[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static bool ReadSchedulableBeforeWorkingHours(global::com.draravan.jopt.config.types.GeoPillarNode.Builder a)
		{
			return a.schedulableBeforeWorkingHoursValue;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static bool ReadSchedulableAfterWorkingHoursIsSet(global::com.draravan.jopt.config.types.GeoPillarNode.Builder a)
		{
			return a.isSchedulableAfterWorkingHoursIsSet();
		}
		
		[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static bool ReadSchedulableAfterWorkingHours(global::com.draravan.jopt.config.types.GeoPillarNode.Builder a)
		{
			return a.schedulableAfterWorkingHoursValue;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static bool ReadOverwritingRouteStartIsSet(global::com.draravan.jopt.config.types.GeoPillarNode.Builder a)
		{
			return a.isOverwritingRouteStartIsSet();
		}
		
		[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static bool ReadOverwritingRouteStart(global::com.draravan.jopt.config.types.GeoPillarNode.Builder a)
		{
			return a.overwritingRouteStartValue;
		}
		
		/// <summary>
		/// Like the resource id overload, an empty Optional clears the margin to null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/ConnectionRelatedLateMargin;>;)Lcom/draravan/jopt/config/types/GeoPillarNode$Builder;")]
		[com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "connectionRelatedLateMargin"})]
		public global::com.draravan.jopt.config.types.GeoPillarNode.Builder connectionRelatedLateMargin(global::java.util.Optional o)
		{
			this.connectionRelatedLateMarginValue = (global::com.draravan.jopt.config.types.ConnectionRelatedLateMargin) o.orElse((object) null);
			return this;
		}
		
		/// <summary>
		/// Copies every attribute of another instance through its public accessors, so any values
		/// that instance resolved through defaults become explicit here. The two Optional
		/// attributes are copied only when present, so an earlier value on this builder survives if
		/// the source has none.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal global::com.draravan.jopt.config.types.GeoPillarNode.Builder from(global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractGeoPillarNode a)
		{
			// A null source throws NullPointerException with the message "instance" before any
			// field is touched.
			global::java.util.Objects.requireNonNull((object) a, (string) "instance");
			global::java.util.Optional o = a.attachedResourceId();
			if (o.isPresent())
			{
				this.attachedResourceId(o);
			}
			// Each flag setter also sets its optBits bit, so after from() all eight flags count as
			// explicit and no base default is computed at build time.
			this.onlyScheduledInCompany(a.onlyScheduledInCompany());
			this.isSchedulableBeforeWorkingHours(a.isSchedulableBeforeWorkingHours());
			this.isSchedulableAfterWorkingHours(a.isSchedulableAfterWorkingHours());
			this.isOverwritingRouteStart(a.isOverwritingRouteStart());
			this.isOverwritingRouteTermination(a.isOverwritingRouteTermination());
			this.isForcedStayNode(a.isForcedStayNode());
			this.isTimeAdjustableAnchor(a.isTimeAdjustableAnchor());
			this.isAutoTransformable2StartAnchor(a.isAutoTransformable2StartAnchor());
			global::java.util.Optional c = a.connectionRelatedLateMargin();
			if (c.isPresent())
			{
				this.connectionRelatedLateMargin(c);
			}
			// The source's typeName must be non-null, or the setter throws.
			this.typeName(a.typeName());
			return this;
		}
		
		/// <summary>
		/// Stores the value and sets bit 128; an explicit false is recorded as set just like true.
		/// </summary>
		[com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isAutoTransformable2StartAnchor"})]
		public global::com.draravan.jopt.config.types.GeoPillarNode.Builder isAutoTransformable2StartAnchor(bool b)
		{
			int a = b ? 1 : 0;
			this.autoTransformable2StartAnchorValue = a != 0;
			this.optBits |= Builder.OPT_BIT_IS_AUTO_TRANSFORMABLE2_START_ANCHOR;
			return this;
		}
		
		/// <summary>
		/// Stores the value and sets bit 32.
		/// </summary>
		[com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isForcedStayNode"})]
		public global::com.draravan.jopt.config.types.GeoPillarNode.Builder isForcedStayNode(bool b)
		{
			int a = b ? 1 : 0;
			this.forcedStayNodeValue = a != 0;
			this.optBits |= Builder.OPT_BIT_IS_FORCED_STAY_NODE;
			return this;
		}
		
		/// <summary>
		/// Stores the value and sets bit 8.
		/// </summary>
		[com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isOverwritingRouteStart"})]
		public global::com.draravan.jopt.config.types.GeoPillarNode.Builder isOverwritingRouteStart(bool b)
		{
			int a = b ? 1 : 0;
			this.overwritingRouteStartValue = a != 0;
			this.optBits |= Builder.OPT_BIT_IS_OVERWRITING_ROUTE_START;
			return this;
		}
		
		/// <summary>
		/// Stores the value and sets bit 16.
		/// </summary>
		[com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isOverwritingRouteTermination"})]
		public global::com.draravan.jopt.config.types.GeoPillarNode.Builder isOverwritingRouteTermination(bool b)
		{
			int a = b ? 1 : 0;
			this.overwritingRouteTerminationValue = a != 0;
			this.optBits |= Builder.OPT_BIT_IS_OVERWRITING_ROUTE_TERMINATION;
			return this;
		}
		
		/// <summary>
		/// Stores the value and sets bit 4.
		/// </summary>
		[com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isSchedulableAfterWorkingHours"})]
		public global::com.draravan.jopt.config.types.GeoPillarNode.Builder isSchedulableAfterWorkingHours(bool b)
		{
			int a = b ? 1 : 0;
			this.schedulableAfterWorkingHoursValue = a != 0;
			this.optBits |= Builder.OPT_BIT_IS_SCHEDULABLE_AFTER_WORKING_HOURS;
			return this;
		}
		
		/// <summary>
		/// Stores the value and sets bit 2.
		/// </summary>
		[com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isSchedulableBeforeWorkingHours"})]
		public global::com.draravan.jopt.config.types.GeoPillarNode.Builder isSchedulableBeforeWorkingHours(bool b)
		{
			int a = b ? 1 : 0;
			this.schedulableBeforeWorkingHoursValue = a != 0;
			this.optBits |= Builder.OPT_BIT_IS_SCHEDULABLE_BEFORE_WORKING_HOURS;
			return this;
		}
		
		/// <summary>
		/// Stores the value and sets bit 64.
		/// </summary>
		[com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isTimeAdjustableAnchor"})]
		public global::com.draravan.jopt.config.types.GeoPillarNode.Builder isTimeAdjustableAnchor(bool b)
		{
			int a = b ? 1 : 0;
			this.timeAdjustableAnchorValue = a != 0;
			this.optBits |= Builder.OPT_BIT_IS_TIME_ADJUSTABLE_ANCHOR;
			return this;
		}
		
		/// <summary>
		/// Stores the value and sets bit 1.
		/// </summary>
		[com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "onlyScheduledInCompany"})]
		public global::com.draravan.jopt.config.types.GeoPillarNode.Builder onlyScheduledInCompany(bool b)
		{
			int a = b ? 1 : 0;
			this.onlyScheduledInCompanyValue = a != 0;
			this.optBits |= Builder.OPT_BIT_ONLY_SCHEDULED_IN_COMPANY;
			return this;
		}
		
		/// <summary>
		/// Null is rejected here, so a builder can only get a type name back to null by using a
		/// fresh builder.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[com.fasterxml.jackson.annotation.JsonProperty(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "typeName"})]
		public global::com.draravan.jopt.config.types.GeoPillarNode.Builder typeName(string str)
		{
			this.typeNameValue = (string) global::java.util.Objects.requireNonNull((object) str, (string) "typeName");
			return this;
		}
		
		/// <summary>
		/// Private; instances come from GeoPillarNode.builder(), with all flags unset and all
		/// references null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Builder()
		{
		}
		
		/// <summary>
		/// Tests the flag's bit; a nonzero AND means the setter was called at least once.
		/// </summary>
		private bool isAutoTransformable2StartAnchorIsSet()
		{
			return !((this.optBits & Builder.OPT_BIT_IS_AUTO_TRANSFORMABLE2_START_ANCHOR) == 0L);
		}
		
		private bool isForcedStayNodeIsSet()
		{
			return !((this.optBits & Builder.OPT_BIT_IS_FORCED_STAY_NODE) == 0L);
		}
		
		private bool isOverwritingRouteStartIsSet()
		{
			return !((this.optBits & Builder.OPT_BIT_IS_OVERWRITING_ROUTE_START) == 0L);
		}
		
		private bool isOverwritingRouteTerminationIsSet()
		{
			return !((this.optBits & Builder.OPT_BIT_IS_OVERWRITING_ROUTE_TERMINATION) == 0L);
		}
		
		private bool isSchedulableAfterWorkingHoursIsSet()
		{
			return !((this.optBits & Builder.OPT_BIT_IS_SCHEDULABLE_AFTER_WORKING_HOURS) == 0L);
		}
		
		private bool isSchedulableBeforeWorkingHoursIsSet()
		{
			return !((this.optBits & Builder.OPT_BIT_IS_SCHEDULABLE_BEFORE_WORKING_HOURS) == 0L);
		}
		
		private bool isTimeAdjustableAnchorIsSet()
		{
			return !((this.optBits & Builder.OPT_BIT_IS_TIME_ADJUSTABLE_ANCHOR) == 0L);
		}
		
		private bool onlyScheduledInCompanyIsSet()
		{
			return !((this.optBits & Builder.OPT_BIT_ONLY_SCHEDULED_IN_COMPANY) == 0L);
		}
		
		/// <summary>
		/// Typed overload that forwards to the general from, which copies all attributes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.GeoPillarNode.Builder from(global::com.draravan.jopt.config.types.GeoPillarNode gpn)
		{
			return this.from((global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractGeoPillarNode) gpn);
		}
		
		/// <summary>
		/// Rejects null with the message "attachedResourceId"; the Optional overload is the one
		/// that clears the id.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.GeoPillarNode.Builder attachedResourceId(string str)
		{
			this.attachedResourceIdValue = (string) global::java.util.Objects.requireNonNull((object) str, (string) "attachedResourceId");
			return this;
		}
		
		/// <summary>
		/// Rejects null with the message "connectionRelatedLateMargin"; the Optional overload is
		/// the one that clears the margin.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.GeoPillarNode.Builder connectionRelatedLateMargin(global::com.draravan.jopt.config.types.ConnectionRelatedLateMargin crlm)
		{
			this.connectionRelatedLateMarginValue = (global::com.draravan.jopt.config.types.ConnectionRelatedLateMargin) global::java.util.Objects.requireNonNull((object) crlm, (string) "connectionRelatedLateMargin");
			return this;
		}
	}
}
}
