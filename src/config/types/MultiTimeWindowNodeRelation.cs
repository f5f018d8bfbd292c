/*
 * Holds an immutable configuration value made of a type name, an optional list of
 * RouteElementDetail anchors and two flags. Around it sit a strict builder, copy-on-change with*
 * methods, value equality and a Jackson entry point. Values flow from Builder, or from the Json
 * holder through fromJson, into the builder constructor. That constructor pushes the explicitly
 * set values into a temporary InitShim and then asks the shim for every attribute, so unset ones
 * fall back to the base class getters. While initShim is non-null the public getters route through
 * it. Once all fields are filled the shim is dropped and the getters read the final fields
 * directly.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Threading;
using IKVM.Attributes;

namespace com.draravan.jopt.config.types
{
    /// <summary>
    /// Sealed value type. Instances are built only through the private constructors reached from
    /// builder(), of, copyOf, fromJson or the with* methods. Its final fields are never reassigned
    /// after a constructor returns.
    /// </summary>
    [NonNestedInnerClass("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
    [javax.annotation.ParametersAreNonnullByDefaultAttribute(new object[] { (byte)64, "Ljavax/annotation/ParametersAreNonnullByDefault;" })]
    [javax.annotation.CheckReturnValueAttribute(new object[] { (byte)64, "Ljavax/annotation/CheckReturnValue;" })]
    [com.fasterxml.jackson.annotation.JsonTypeNameAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeName;", "value", "MultiTimeWindow" })]
    public sealed class MultiTimeWindowNodeRelation : AbstractOptimizationConfig.AbstractMultiTimeWindowNodeRelation
    {
        
        // Final type name. Every construction path requires it to be non-null: the builder and the
        // shim check it with requireNonNull, and with* methods copy an already checked value.
        private readonly string typeNameValue;
        
        // Anchor list, or null when absent. anchorDetails() wraps it in an Optional, so null here
        // means an empty Optional to callers.
        [Signature("Ljava/util/List<Lcom/draravan/jopt/config/types/RouteElementDetail;>;")]
        [javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
        private readonly global::java.util.List anchorDetailsValue;
        
        // Final value of the isNeedSameVisitor flag. It is either taken from the builder or, when
        // unset, taken from the base class default during construction.
        private readonly bool needSameVisitorValue;
        
        // Final value of the isOverlapAllowed flag. It is resolved the same way as
        // needSameVisitorValue.
        private readonly bool overlapAllowedValue;
        
        // Build stages used by InitShim for each attribute. -1 marks a value whose default is
        // being computed right now, 0 marks one not touched yet, and 1 marks one that is known.
        // Finding -1 on entry means the defaults call each other in a loop.
        private const byte STAGE_INITIALIZING = unchecked((byte)-1);
        
        private const byte STAGE_UNINITIALIZED = 0;
        
        private const byte STAGE_INITIALIZED = 1;
        
        // Non-null only while a constructor runs. It is volatile and paired with explicit
        // barriers, so a reader that sees null also sees the filled final fields.
        [NonSerialized]
        private volatile global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation.InitShim initShim;
        
        // Per-construction helper that resolves each attribute at most once. It holds a value and
        // a stage for typeName, isNeedSameVisitor and isOverlapAllowed, and it computes a missing
        // value by calling the base class default through the owner.
        [InnerClass(null, Modifiers.Private | Modifiers.Final)]
        internal sealed class InitShim : global::java.lang.Object
        {
            
            /// <summary>
            /// Stage of typeName. It starts at 0 (uninitialized) because a new byte field is zero.
            /// </summary>
            private byte typeNameBuildStage;
            
            private string typeNameValue;
            
            private byte isNeedSameVisitorBuildStage;
            
            private bool needSameVisitorValue;
            
            private byte isOverlapAllowedBuildStage;
            
            private bool overlapAllowedValue;
            
            /// <summary>
            /// Instance under construction. The shim reads base defaults from it through the static
            /// Read* helpers.
            /// </summary>
            [Modifiers(Modifiers.Final | Modifiers.Synthetic)]
            internal global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation Owner;
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            private InitShim(global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation owner)
            {
                this.Owner = owner;
            }
            
            /// <summary>
            /// Builds the message for a detected cycle by listing every attribute whose stage is
            /// still -1. For example, if the typeName default reads isNeedSameVisitor and that
            /// default reads typeName again, both stages are -1 and the message lists [typeName,
            /// isNeedSameVisitor].
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private string formatInitCycleMessage()
            {
                var foundAttributes = new global::java.util.ArrayList();
                // Each check below is independent, so several attributes can appear in the list
                // when the cycle passes through them.
                if (this.typeNameBuildStage == MultiTimeWindowNodeRelation.STAGE_INITIALIZING)
                {
                    ((global::java.util.List)foundAttributes).add((object)"typeName");
                }
                if (this.isNeedSameVisitorBuildStage == MultiTimeWindowNodeRelation.STAGE_INITIALIZING)
                {
                    ((global::java.util.List)foundAttributes).add((object)"isNeedSameVisitor");
                }
                if (this.isOverlapAllowedBuildStage == MultiTimeWindowNodeRelation.STAGE_INITIALIZING)
                {
                    ((global::java.util.List)foundAttributes).add((object)"isOverlapAllowed");
                }
                // The list is appended through its own toString, which yields a bracketed,
                // comma-separated form.
                return new global::java.lang.StringBuilder().append("Cannot build MultiTimeWindowNodeRelation, attribute initializers form cycle ").append((object)foundAttributes).toString();
            }
            
            /// <summary>
            /// Returns typeName, computing it on first use. A value already supplied through the
            /// setter is returned without touching the base class.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal string typeName()
            {
                // Stage -1 means this getter was re-entered while its own default was still being
                // computed. Returning the half-built value would be wrong, so it fails instead.
                if (this.typeNameBuildStage == MultiTimeWindowNodeRelation.STAGE_INITIALIZING)
                    throw new global::java.lang.IllegalStateException(this.formatInitCycleMessage());
                if (this.typeNameBuildStage == MultiTimeWindowNodeRelation.STAGE_UNINITIALIZED)
                {
                    // Marked in progress before calling out, so that a re-entrant call from the
                    // base default reaches the cycle check above.
                    this.typeNameBuildStage = MultiTimeWindowNodeRelation.STAGE_INITIALIZING;
                    // The base default must not be null; requireNonNull raises a
                    // NullPointerException naming typeName if it is.
                    this.typeNameValue = (string)global::java.util.Objects.requireNonNull((object)global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation.ReadTypeName(this.Owner), "typeName");
                    this.typeNameBuildStage = MultiTimeWindowNodeRelation.STAGE_INITIALIZED;
                }
                return this.typeNameValue;
            }
            
            /// <summary>
            /// Records a value supplied by the builder and marks it known, so the getter above
            /// never consults the base default for it.
            /// </summary>
            internal void typeName(string typeName)
            {
                this.typeNameValue = typeName;
                this.typeNameBuildStage = MultiTimeWindowNodeRelation.STAGE_INITIALIZED;
            }
            
            /// <summary>
            /// Same lazy, cycle-checked resolution as typeName, but for the first flag. No null
            /// check is needed for a bool.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool isNeedSameVisitor()
            {
                if (this.isNeedSameVisitorBuildStage == MultiTimeWindowNodeRelation.STAGE_INITIALIZING)
                    throw new global::java.lang.IllegalStateException(this.formatInitCycleMessage());
                if (this.isNeedSameVisitorBuildStage == MultiTimeWindowNodeRelation.STAGE_UNINITIALIZED)
                {
                    this.isNeedSameVisitorBuildStage = MultiTimeWindowNodeRelation.STAGE_INITIALIZING;
                    // The value comes from the base class default through ReadNeedSameVisitor,
                    // because calling the overridden getter here would route back into this shim.
                    this.needSameVisitorValue = global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation.ReadNeedSameVisitor(this.Owner);
                    this.isNeedSameVisitorBuildStage = MultiTimeWindowNodeRelation.STAGE_INITIALIZED;
                }
                return this.needSameVisitorValue;
            }
            
            /// <summary>
            /// Stores the builder's flag and marks it known.
            /// </summary>
            internal void isNeedSameVisitor(bool isNeedSameVisitor)
            {
                // The flag is converted to 0 or 1 and back; the stored result always equals the
                // argument.
                int _isNeedSameVisitor = (isNeedSameVisitor) ? 1 : 0;
                this.needSameVisitorValue = _isNeedSameVisitor != 0;
                this.isNeedSameVisitorBuildStage = MultiTimeWindowNodeRelation.STAGE_INITIALIZED;
            }
            
            /// <summary>
            /// Lazy, cycle-checked resolution for the second flag. It follows the same three-stage
            /// pattern as the other shim getters.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool isOverlapAllowed()
            {
                if (this.isOverlapAllowedBuildStage == MultiTimeWindowNodeRelation.STAGE_INITIALIZING)
                    throw new global::java.lang.IllegalStateException(this.formatInitCycleMessage());
                if (this.isOverlapAllowedBuildStage == MultiTimeWindowNodeRelation.STAGE_UNINITIALIZED)
                {
                    this.isOverlapAllowedBuildStage = MultiTimeWindowNodeRelation.STAGE_INITIALIZING;
                    // Falls back to the base class default only when the builder left this flag
                    // unset.
                    this.overlapAllowedValue = global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation.ReadOverlapAllowed(this.Owner);
                    this.isOverlapAllowedBuildStage = MultiTimeWindowNodeRelation.STAGE_INITIALIZED;
                }
                return this.overlapAllowedValue;
            }
            
            /// <summary>
            /// Stores the builder's overlap flag and marks it known.
            /// </summary>
            internal void isOverlapAllowed(bool isOverlapAllowed)
            {
                int _isOverlapAllowed = (isOverlapAllowed) ? 1 : 0;
                this.overlapAllowedValue = _isOverlapAllowed != 0;
                this.isOverlapAllowedBuildStage = MultiTimeWindowNodeRelation.STAGE_INITIALIZED;
            }
            
            /// <summary>
            /// The marker argument is always null here. It only gives this overload a distinct
            /// signature from the private one-argument constructor.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Synthetic)]
            internal InitShim(global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation owner, global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation.AccessMarker marker)
                : this(owner)
            {
            }
        }
        
        // Static bridges used by InitShim. Each calls the matching Base* method, which runs the
        // base class implementation rather than this class's override.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
        internal static bool ReadOverlapAllowed(global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation _this)
        {
            return _this.BaseIsOverlapAllowed();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
        internal static string ReadTypeName(global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation _this)
        {
            return _this.BaseTypeName();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
        internal static bool ReadNeedSameVisitor(global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation _this)
        {
            return _this.BaseIsNeedSameVisitor();
        }
        
        // Starts a new empty builder. Every attribute is unset until its builder method is called
        // once.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation.Builder builder()
        {
            return new MultiTimeWindowNodeRelation.Builder((global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation.AccessMarker)null);
        }
        
        // Main construction path. The shim must exist before any default is computed, because base
        // defaults may call the overridden getters, and those getters go to the shim while it is
        // non-null.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private MultiTimeWindowNodeRelation(global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation.Builder builder)
        {
            // The owner passed in is this partly built object. The shim only reads base defaults
            // from it.
            this.initShim = new MultiTimeWindowNodeRelation.InitShim(this, (MultiTimeWindowNodeRelation.AccessMarker)null);
            // Publishes the shim assignment before any getter can run through it.
            Thread.MemoryBarrier();
            // Taken directly without the shim; it stays null when the builder never received an
            // anchor list.
            this.anchorDetailsValue = global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation.Builder.GetAnchorDetailsList(builder);
            // Only explicitly set attributes are pushed into the shim. Unset ones remain at stage
            // 0 and get their defaults below.
            if (global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation.Builder.IsTypeNameSet(builder))
            {
                this.initShim.typeName(global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation.Builder.GetTypeName(builder));
            }
            if (global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation.Builder.IsNeedSameVisitorSet(builder))
            {
                this.initShim.isNeedSameVisitor(global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation.Builder.GetNeedSameVisitor(builder));
            }
            if (global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation.Builder.IsOverlapAllowedSet(builder))
            {
                this.initShim.isOverlapAllowed(global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation.Builder.GetOverlapAllowed(builder));
            }
            // Reads each attribute through the shim, in the order typeName, isNeedSameVisitor,
            // isOverlapAllowed. An attribute whose default reads a later one triggers that one's
            // resolution early.
            this.typeNameValue = this.initShim.typeName();
            this.needSameVisitorValue = this.initShim.isNeedSameVisitor();
            this.overlapAllowedValue = this.initShim.isOverlapAllowed();
            // From here on the getters return the final fields, so any later call sees fixed
            // values.
            this.initShim = null;
            // Makes the null shim and the filled fields visible together to other threads.
            Thread.MemoryBarrier();
        }
        
        // Copy constructor used by the with* methods. It takes every value as already resolved and
        // never consults base defaults.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/config/types/RouteElementDetail;>;ZZ)V")]
        private MultiTimeWindowNodeRelation(string typeName, [javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] global::java.util.List anchorDetails, bool isNeedSameVisitor, bool isOverlapAllowed)
        {
            int _isNeedSameVisitor = (isNeedSameVisitor) ? 1 : 0;
            int _isOverlapAllowed = (isOverlapAllowed) ? 1 : 0;
            // A shim is created and immediately discarded. No getter runs in between, so it never
            // resolves anything.
            this.initShim = new MultiTimeWindowNodeRelation.InitShim(this, (MultiTimeWindowNodeRelation.AccessMarker)null);
            this.typeNameValue = typeName;
            this.anchorDetailsValue = anchorDetails;
            this.needSameVisitorValue = _isNeedSameVisitor != 0;
            this.overlapAllowedValue = _isOverlapAllowed != 0;
            // Publishes the final fields and the cleared shim.
            this.initShim = null;
            Thread.MemoryBarrier();
        }
        
        // Constructor behind of(Optional). Only the anchors are given, so all three remaining
        // attributes come from the base class defaults through the shim.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/Optional<+Ljava/util/List<Lcom/draravan/jopt/config/types/RouteElementDetail;>;>;)V")]
        private MultiTimeWindowNodeRelation(global::java.util.Optional _anchorDetails)
        {
            this.initShim = new MultiTimeWindowNodeRelation.InitShim(this, (MultiTimeWindowNodeRelation.AccessMarker)null);
            Thread.MemoryBarrier();
            // An empty Optional becomes a null list, the same representation the builder uses for
            // absent anchors.
            this.anchorDetailsValue = (global::java.util.List)_anchorDetails.orElse((object)null);
            // With no values pushed in, each of these calls runs the corresponding base default
            // once.
            this.typeNameValue = this.initShim.typeName();
            this.needSameVisitorValue = this.initShim.isNeedSameVisitor();
            this.overlapAllowedValue = this.initShim.isOverlapAllowed();
            this.initShim = null;
            Thread.MemoryBarrier();
        }
        
        // Compares all four fields. The int argument is not read.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool equalTo(int synthetic, global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation another)
        {
            // typeNameValue is non-null on every construction path, so calling equals on it is
            // direct. The anchor list may be null, so Objects.equals is used for it.
            bool result = global::java.lang.String.instancehelper_equals(this.typeNameValue, (object)another.typeNameValue) && global::java.util.Objects.equals((object)this.anchorDetailsValue, (object)another.anchorDetailsValue) && this.needSameVisitorValue == another.needSameVisitorValue && this.overlapAllowedValue == another.overlapAllowedValue;
            return result;
        }
        
        [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The typeName of the object", "name", "typeName", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "defaultValue", "MultiTimeWindow", "example", "MultiTimeWindow" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "typeName" })]
        public override string typeName()
        {
            // The volatile field is read once into a local, so the null check and the call use the
            // same reference.
            MultiTimeWindowNodeRelation.InitShim _shim = this.initShim;
            if (_shim != null)
            {
                // Reached only during construction, when a base default or other code asks for
                // typeName before the field is set.
                return _shim.typeName();
            }
            return this.typeNameValue;
        }
        
        [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The anchorDetails. The list of anchorDetails biasing the relation.", "name", "anchorDetails", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/config/types/RouteElementDetail;>;>;")]
        [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "anchorDetails" })]
        public override global::java.util.Optional anchorDetails()
        {
            // A null field gives an empty Optional. The list itself is returned, not a copy.
            return global::java.util.Optional.ofNullable((object)this.anchorDetailsValue);
        }
        
        [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "Do we want the same visitor for all elements of the relation?", "name", "isNeedSameVisitor", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isNeedSameVisitor" })]
        public override bool isNeedSameVisitor()
        {
            // Same construction-time routing as typeName; after construction the final field is
            // returned.
            MultiTimeWindowNodeRelation.InitShim _shim = this.initShim;
            if (_shim != null)
            {
                return _shim.isNeedSameVisitor();
            }
            return this.needSameVisitorValue;
        }
        
        [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "Do we want to allow overlaps - makes sense if isNeedSameVisitor is false?", "name", "isOverlapAllowed", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isOverlapAllowed" })]
        public override bool isOverlapAllowed()
        {
            // Routes through the shim during construction and reads the final field afterwards.
            MultiTimeWindowNodeRelation.InitShim _shim = this.initShim;
            if (_shim != null)
            {
                return _shim.isOverlapAllowed();
            }
            return this.overlapAllowedValue;
        }
        
        // Returns an instance with a different type name and the other fields unchanged.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation withTypeName(string str)
        {
            // Rejects null with a NullPointerException naming typeName.
            string newValue = (string)global::java.util.Objects.requireNonNull((object)str, "typeName");
            // When the name is equal by value, the same instance is returned instead of a copy.
            if (global::java.lang.String.instancehelper_equals(this.typeNameValue, (object)newValue))
            {
                return this;
            }
            return new MultiTimeWindowNodeRelation(newValue, this.anchorDetailsValue, this.needSameVisitorValue, this.overlapAllowedValue);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/RouteElementDetail;>;)Lcom/draravan/jopt/config/types/MultiTimeWindowNodeRelation;")]
        public global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation withAnchorDetails(global::java.util.List l)
        {
            global::java.util.List newValue = (global::java.util.List)global::java.util.Objects.requireNonNull((object)l, "anchorDetails");
            // Reference comparison only: an equal but distinct list still produces a new instance.
            if (this.anchorDetailsValue == newValue)
            {
                return this;
            }
            return new MultiTimeWindowNodeRelation(this.typeNameValue, newValue, this.needSameVisitorValue, this.overlapAllowedValue);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/Optional<+Ljava/util/List<Lcom/draravan/jopt/config/types/RouteElementDetail;>;>;)Lcom/draravan/jopt/config/types/MultiTimeWindowNodeRelation;")]
        public global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation withAnchorDetails(global::java.util.Optional o)
        {
            // The Optional itself must not be null, since orElse is called on it.
            global::java.util.List newValue = (global::java.util.List)o.orElse((object)null);
            if (this.anchorDetailsValue == newValue)
            {
                return this;
            }
            return new MultiTimeWindowNodeRelation(this.typeNameValue, newValue, this.needSameVisitorValue, this.overlapAllowedValue);
        }
        
        // Returns this when the flag already has the requested value; otherwise it copies the
        // instance with the flag replaced.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation withIsNeedSameVisitor(bool b)
        {
            int newValue = (b) ? 1 : 0;
            if (this.needSameVisitorValue == (newValue != 0))
            {
                return this;
            }
            return new MultiTimeWindowNodeRelation(this.typeNameValue, this.anchorDetailsValue, newValue != 0, this.overlapAllowedValue);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation withIsOverlapAllowed(bool b)
        {
            int newValue = (b) ? 1 : 0;
            if (this.overlapAllowedValue == (newValue != 0))
            {
                return this;
            }
            return new MultiTimeWindowNodeRelation(this.typeNameValue, this.anchorDetailsValue, this.needSameVisitorValue, newValue != 0);
        }
        
        // Identity short-circuit first; then any object of exactly this sealed type is compared
        // field by field. Null and other types give false.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool equals([javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] object obj)
        {
            if (this == obj)
            {
                return true;
            }
            bool result = (obj is global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation) && this.equalTo(0, (global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation)obj);
            return result;
        }
        
        // Folds the four fields into a hash of the form h = h*33 + x, starting from 5381.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            // For example, the first step gives 5381 + (5381 << 5) = 5381*33 = 177573, plus the
            // type name's hash. Overflow wraps silently under C#'s default unchecked int
            // arithmetic.
            int h = 5381;
            h += (h << 5) + global::java.lang.String.instancehelper_hashCode(this.typeNameValue);
            // Objects.hashCode yields 0 for an absent anchor list.
            h += (h << 5) + global::java.util.Objects.hashCode((object)this.anchorDetailsValue);
            // Guava's Booleans.hashCode gives 1231 for true and 1237 for false, so the two flags
            // change the hash.
            h += (h << 5) + com.google.common.primitives.Booleans.hashCode(this.needSameVisitorValue);
            h += (h << 5) + com.google.common.primitives.Booleans.hashCode(this.overlapAllowedValue);
            return h;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string toString()
        {
            // omitNullValues drops anchorDetails from the text when it is null. The other fields
            // are never null.
            return com.google.common.@base.MoreObjects.toStringHelper("MultiTimeWindowNodeRelation").omitNullValues().add("typeName", (object)this.typeNameValue).add("anchorDetails", (object)this.anchorDetailsValue).add("isNeedSameVisitor", this.needSameVisitorValue).add("isOverlapAllowed", this.overlapAllowedValue).toString();
        }
        
        // Jackson delegating creator: the input is bound to a Json holder first, then converted
        // here through the strict builder.
        [com.fasterxml.jackson.annotation.JsonCreatorAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonCreator;", "mode", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonCreator+Mode, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "DELEGATING" } })]
        [Obsolete]
        [java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation fromJson(global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation.Json json)
        {
            // Only the properties the input actually carried are passed on. Missing ones are left
            // unset, so the constructor resolves them from base defaults.
            global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation.Builder builder = global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation.builder();
            if (json.typeNameIsSet)
            {
                builder.typeName(json.TypeNameValue);
            }
            if (json.anchorDetailsIsSet)
            {
                // Uses the Optional overload. An explicit empty Optional sets the anchors to null
                // but still counts as set on the builder.
                builder.anchorDetails(json.AnchorDetailsValue);
            }
            if (json.isNeedSameVisitorIsSet)
            {
                builder.isNeedSameVisitor(json.NeedSameVisitorValue);
            }
            if (json.isOverlapAllowedIsSet)
            {
                builder.isOverlapAllowed(json.OverlapAllowedValue);
            }
            // A builder that never received typeName still builds, because typeName then comes
            // from the base default.
            return builder.build();
        }
        
        // Builds an instance from anchors alone, with every other attribute taken from base
        // defaults.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/Optional<+Ljava/util/List<Lcom/draravan/jopt/config/types/RouteElementDetail;>;>;)Lcom/draravan/jopt/config/types/MultiTimeWindowNodeRelation;")]
        public static global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation of(global::java.util.Optional o)
        {
            return new MultiTimeWindowNodeRelation(o);
        }
        
        // Converts any instance of the abstract type into this concrete type.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation copyOf(global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractMultiTimeWindowNodeRelation instance)
        {
            // An instance that is already of this type is returned unchanged, with no copy.
            if (instance is global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation)
            {
                return (global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation)instance;
            }
            // Otherwise the instance's public getters are read once each and replayed into a fresh
            // builder. Its anchors pass through the Optional overload, so an empty Optional
            // becomes null.
            return global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation.builder().typeName(instance.typeName()).anchorDetails(instance.anchorDetails()).isNeedSameVisitor(instance.isNeedSameVisitor()).isOverlapAllowed(instance.isOverlapAllowed()).build();
        }
        
        // Constructor reached from Builder.build(). It forwards to the builder constructor; the
        // marker is always null.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Synthetic)]
        internal MultiTimeWindowNodeRelation(global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation.Builder builder, global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation.AccessMarker marker)
            : this(builder)
        {
        }
        
        
        // Exposes the base class implementation of typeName. InitShim uses it, through
        // ReadTypeName, as the default for an unset typeName.
        internal string BaseTypeName()
        {
            return base.typeName();
        }
        
        
        // Base class default for isNeedSameVisitor. InitShim reaches it through
        // ReadNeedSameVisitor.
        internal bool BaseIsNeedSameVisitor()
        {
            return base.isNeedSameVisitor();
        }
        
        
        // Base class default for isOverlapAllowed. InitShim reaches it through ReadOverlapAllowed.
        internal bool BaseIsOverlapAllowed()
        {
            return base.isOverlapAllowed();
        }
        
        
        // Parameterless of that hides the inherited static and forwards to it on the base type.
        // What it returns depends entirely on that base method.
        [HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
        [NameSig("<accessstub>0|of", "()Lcom.draravan.jopt.config.types.MultiTimeWindowNodeRelation;")]
        public new static global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation of()
        {
              return global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractMultiTimeWindowNodeRelation.of();
        }
        
        // Strict, single-use-per-attribute builder. Each setter may run once, its presence is
        // tracked in optBits, and build() hands the whole builder to the constructor that reads it
        // through the static accessors below.
        public sealed class Builder : global::java.lang.Object
        {
            
            /// <summary>
            /// One bit per attribute in optBits. For example, after typeName and isOverlapAllowed
            /// are called, optBits = 1 | 8 = 9.
            /// </summary>
            private const long OPT_BIT_TYPE_NAME = 1L;
            
            private const long OPT_BIT_ANCHOR_DETAILS = 2L;
            
            private const long OPT_BIT_IS_NEED_SAME_VISITOR = 4L;
            
            private const long OPT_BIT_IS_OVERLAP_ALLOWED = 8L;
            
            /// <summary>
            /// Presence mask. A set bit means the matching setter has run, even when it stored null
            /// for anchors.
            /// </summary>
            private long optBits;
            
            /// <summary>
            /// Null until typeName is called, which rejects null. The constructor reads it only
            /// when bit 1 is set.
            /// </summary>
            [javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
            private string typeNameValue;
            
            [Signature("Ljava/util/List<Lcom/draravan/jopt/config/types/RouteElementDetail;>;")]
            [javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
            private global::java.util.List anchorDetailsValue;
            
            /// <summary>
            /// False until set. Since false is also a valid value, presence is tracked by bit 4
            /// rather than by this field.
            /// </summary>
            private bool needSameVisitorValue;
            
            /// <summary>
            /// Overlap flag; its presence is tracked by bit 8.
            /// </summary>
            private bool overlapAllowedValue;
            
            /// <summary>
            /// Can be called more than once. Each call builds a new instance from the current
            /// state.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation build()
            {
                return new MultiTimeWindowNodeRelation(this, (MultiTimeWindowNodeRelation.AccessMarker)null);
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Synthetic)]
            internal Builder(global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation.AccessMarker marker)
                : this()
            {
            }
            
            /// <summary>
            /// Static accessors the outer constructor uses to read private builder state. The Get*
            /// readers return raw fields and are meaningful only when the matching Is*Set reports
            /// true.
            /// </summary>
            [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
            internal static global::java.util.List GetAnchorDetailsList(global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation.Builder builder)
            {
                return builder.anchorDetailsValue;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
            internal static bool IsTypeNameSet(global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation.Builder builder)
            {
                return builder.typeNameIsSet();
            }
            
            [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
            internal static string GetTypeName(global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation.Builder builder)
            {
                return builder.typeNameValue;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
            internal static bool IsNeedSameVisitorSet(global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation.Builder builder)
            {
                return builder.isNeedSameVisitorIsSet();
            }
            
            [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
            internal static bool GetNeedSameVisitor(global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation.Builder builder)
            {
                return builder.needSameVisitorValue;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
            internal static bool IsOverlapAllowedSet(global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation.Builder builder)
            {
                return builder.isOverlapAllowedIsSet();
            }
            
            [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
            internal static bool GetOverlapAllowed(global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation.Builder builder)
            {
                return builder.overlapAllowedValue;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Signature("(Ljava/util/Optional<+Ljava/util/List<Lcom/draravan/jopt/config/types/RouteElementDetail;>;>;)Lcom/draravan/jopt/config/types/MultiTimeWindowNodeRelation$Builder;")]
            [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "anchorDetails" })]
            public global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation.Builder anchorDetails(global::java.util.Optional o)
            {
                // Fails with IllegalStateException if anchors were already given through either
                // overload.
                checkNotIsSet(this.anchorDetailsIsSet(), "anchorDetails");
                // An empty Optional stores null yet still marks the attribute as set, so a later
                // call with a list is rejected.
                this.anchorDetailsValue = (global::java.util.List)o.orElse((object)null);
                this.optBits |= OPT_BIT_ANCHOR_DETAILS;
                return this;
            }
            
            /// <summary>
            /// Sets the flag once. A second call throws, even with the same value.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isNeedSameVisitor" })]
            public global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation.Builder isNeedSameVisitor(bool b)
            {
                int newValue = (b) ? 1 : 0;
                checkNotIsSet(this.isNeedSameVisitorIsSet(), "isNeedSameVisitor");
                this.needSameVisitorValue = newValue != 0;
                this.optBits |= OPT_BIT_IS_NEED_SAME_VISITOR;
                return this;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isOverlapAllowed" })]
            public global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation.Builder isOverlapAllowed(bool b)
            {
                // Sets the overlap flag once; the check below runs before anything is stored.
                int newValue = (b) ? 1 : 0;
                checkNotIsSet(this.isOverlapAllowedIsSet(), "isOverlapAllowed");
                this.overlapAllowedValue = newValue != 0;
                this.optBits |= OPT_BIT_IS_OVERLAP_ALLOWED;
                return this;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "typeName" })]
            public global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation.Builder typeName(string str)
            {
                // The order matters: the duplicate check runs before the null check, so a second
                // call throws IllegalStateException even when the argument is null.
                checkNotIsSet(this.typeNameIsSet(), "typeName");
                // A null argument throws NullPointerException and leaves the bit clear, so the
                // builder can still accept a valid name afterwards.
                this.typeNameValue = (string)global::java.util.Objects.requireNonNull((object)str, "typeName");
                this.optBits |= OPT_BIT_TYPE_NAME;
                return this;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            private Builder()
            {
            }
            
            /// <summary>
            /// Each *IsSet helper tests one bit of optBits.
            /// </summary>
            private bool anchorDetailsIsSet()
            {
                return (this.optBits & OPT_BIT_ANCHOR_DETAILS) != 0L;
            }
            
            /// <summary>
            /// Shared guard behind the strict behaviour. Its message names the attribute that was
            /// repeated.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private static void checkNotIsSet(bool isSet, string name)
            {
                if (isSet)
                {
                    throw new global::java.lang.IllegalStateException("Builder of MultiTimeWindowNodeRelation is strict, attribute is already set: " + name);
                }
            }
            
            private bool isNeedSameVisitorIsSet()
            {
                return (this.optBits & OPT_BIT_IS_NEED_SAME_VISITOR) != 0L;
            }
            
            private bool isOverlapAllowedIsSet()
            {
                return (this.optBits & OPT_BIT_IS_OVERLAP_ALLOWED) != 0L;
            }
            
            private bool typeNameIsSet()
            {
                return (this.optBits & OPT_BIT_TYPE_NAME) != 0L;
            }
            
            /// <summary>
            /// List overload, which, unlike the Optional overload, rejects null.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/RouteElementDetail;>;)Lcom/draravan/jopt/config/types/MultiTimeWindowNodeRelation$Builder;")]
            public global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation.Builder anchorDetails(global::java.util.List l)
            {
                checkNotIsSet(this.anchorDetailsIsSet(), "anchorDetails");
                // The list reference is kept as given, and the built instance holds that same
                // reference.
                this.anchorDetailsValue = (global::java.util.List)global::java.util.Objects.requireNonNull((object)l, "anchorDetails");
                this.optBits |= OPT_BIT_ANCHOR_DETAILS;
                return this;
            }
        }
        
        // Mutable holder that Jackson fills through the setters below before fromJson converts it.
        // Field auto-detection is off, so only the annotated setters bind properties.
        [NonNestedInnerClass("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
        [Obsolete]
        [java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
        [com.fasterxml.jackson.databind.annotation.JsonDeserializeAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;" })]
        [com.fasterxml.jackson.annotation.JsonTypeInfoAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeInfo;", "use", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonTypeInfo+Id, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "NONE" } })]
        [com.fasterxml.jackson.annotation.JsonAutoDetectAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect;", "fieldVisibility", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect+Visibility, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "NONE" } })]
        internal sealed class Json : AbstractOptimizationConfig.AbstractMultiTimeWindowNodeRelation
        {
            
            // Raw typeName from input. It may be null, which counts as not set.
            [javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
            internal string TypeNameValue;
            
            // True only when a non-null typeName was given.
            internal bool typeNameIsSet;
            
            // Starts as an empty Optional. It is overwritten only by setAnchorDetails.
            [Signature("Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/config/types/RouteElementDetail;>;>;")]
            [javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
            internal global::java.util.Optional AnchorDetailsValue;
            
            // Remains false when the input omitted anchors or supplied null.
            internal bool anchorDetailsIsSet;
            
            // Flag values paired with presence markers. Any call to the matching setter counts as
            // set, whatever the value.
            internal bool NeedSameVisitorValue;
            
            internal bool isNeedSameVisitorIsSet;
            
            internal bool OverlapAllowedValue;
            
            internal bool isOverlapAllowedIsSet;
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Json()
            {
                // An empty Optional by default, so the field is not null before any setter runs.
                this.AnchorDetailsValue = global::java.util.Optional.empty();
            }
            
            [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The typeName of the object", "name", "typeName", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "defaultValue", "MultiTimeWindow", "example", "MultiTimeWindow" })]
            [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "typeName" })]
            public void setTypeName(string typeName)
            {
                // Stores the name as given; the presence flag below decides whether fromJson uses
                // it.
                this.TypeNameValue = typeName;
                // Passing null clears the presence flag, so a null typeName in the input is
                // treated the same as a missing one.
                this.typeNameIsSet = null != typeName;
            }
            
            [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The anchorDetails. The list of anchorDetails biasing the relation.", "name", "anchorDetails", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
            [Signature("(Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/config/types/RouteElementDetail;>;>;)V")]
            [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "anchorDetails" })]
            public void setAnchorDetails(global::java.util.Optional anchorDetails)
            {
                // Stores the Optional as given, including null.
                this.AnchorDetailsValue = anchorDetails;
                // A null Optional is treated as absent, so fromJson never calls orElse on it.
                this.anchorDetailsIsSet = null != anchorDetails;
            }
            
            [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "Do we want the same visitor for all elements of the relation?", "name", "isNeedSameVisitor", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
            [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isNeedSameVisitor" })]
            public void setIsNeedSameVisitor(bool isNeedSameVisitor)
            {
                // Any call marks the flag present, unlike the reference-typed setters that check
                // for null.
                int _isNeedSameVisitor = (isNeedSameVisitor) ? 1 : 0;
                this.NeedSameVisitorValue = _isNeedSameVisitor != 0;
                this.isNeedSameVisitorIsSet = true;
            }
            
            [DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "Do we want to allow overlaps - makes sense if isNeedSameVisitor is false?", "name", "isOverlapAllowed", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
            [com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "isOverlapAllowed" })]
            public void setIsOverlapAllowed(bool isOverlapAllowed)
            {
                // Stores the overlap flag and marks it present.
                int _isOverlapAllowed = (isOverlapAllowed) ? 1 : 0;
                this.OverlapAllowedValue = _isOverlapAllowed != 0;
                this.isOverlapAllowedIsSet = true;
            }
            
            // The holder only carries input. Its getters exist because the base type declares
            // them, and each one throws UnsupportedOperationException.
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string typeName()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Signature("()Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/config/types/RouteElementDetail;>;>;")]
            public override global::java.util.Optional anchorDetails()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override bool isNeedSameVisitor()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override bool isOverlapAllowed()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }
        }
        
        // Empty type whose null value is passed to the marked constructors. It only makes their
        // parameter lists differ from the private overloads.
        [EnclosingMethod(null, null, null)]
        [InnerClass(null, Modifiers.Static | Modifiers.Synthetic)]
        [Modifiers(Modifiers.Synthetic | Modifiers.Super)]
        [SpecialName]
        internal class AccessMarker : global::java.lang.Object
        {
            internal AccessMarker()
            {
            }
        }
    }
}
