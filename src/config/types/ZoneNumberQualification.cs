/*
 * Defines an immutable configuration value that holds one required zone code, a list of extra
 * codes and a type name, with equality, hashing, copy-on-change "with" methods and a staged
 * builder. Construction runs through a short-lived InitShim that either takes builder-supplied
 * values or lazily asks the base class for defaults, and throws if those defaults call each other
 * in a loop. JSON input is read into the nested Json holder, then fromJson passes only the fields
 * that arrived non-null to a Builder, so missing ones fall back to the base-class defaults. Once a
 * constructor returns, the shim is gone and all accessors read the final fields.
 */
using System.ComponentModel;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.@base;
using io.swagger.v3.oas.annotations.media;
using java.lang;
using java.util;
using javax.annotation;

namespace com.draravan.jopt.config.types
{
    /// <summary>
    /// Immutable once built: all three fields are readonly and assigned exactly once in each
    /// constructor, while the shim field is cleared before the constructor ends.
    /// </summary>
    [ParametersAreNonnullByDefault]
    [CheckReturnValue]
    [JsonTypeName("ZoneNumberQualification")]
    public sealed class ZoneNumberQualification : com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractZoneNumberQualification
    {
        /// <summary>
        /// Always non-null after construction: every path checks it with requireNonNull, either
        /// here or in the builder setter.
        /// </summary>
        private readonly com.draravan.jopt.config.types.ZoneCodeType zoneCode;
        /// <summary>
        /// Either taken from the builder or computed through the shim from the base-class default;
        /// not copied here, so it holds whatever list reference was handed in.
        /// </summary>
        private readonly global::java.util.List extraCodes;
        private readonly string typeNameValue;
        private const byte STAGE_INITIALIZING = 255;
        private const byte STAGE_UNINITIALIZED = 0;
        private const byte STAGE_INITIALIZED = 1;
        /// <summary>
        /// Non-null only while a constructor is running. The accessors check it so that base-class
        /// default code called during construction reads values through the shim instead of fields
        /// not yet assigned.
        /// </summary>
        [System.NonSerialized]
        private volatile com.draravan.jopt.config.types.ZoneNumberQualification.InitShim initShim;

        /// <summary>
        /// Entry point of the staged builder: the returned stage exposes only myCode, so a caller
        /// must supply the required code before build becomes reachable.
        /// </summary>
        public static com.draravan.jopt.config.types.ZoneNumberQualification.MyCodeBuildStage builder()
        {
            return new com.draravan.jopt.config.types.ZoneNumberQualification.Builder((AccessMarker)null);
        }

        /// <summary>
        /// Used by of(code): no extra codes or type name are supplied, so both come from the
        /// base-class defaults through the shim.
        /// </summary>
        private ZoneNumberQualification(com.draravan.jopt.config.types.ZoneCodeType code)
        {
            // The shim must exist before any default is asked for, because the base-class defaults
            // may call this object's accessors, which route to the shim while it is set.
            initShim = new InitShim(this, (AccessMarker)null);
            System.Threading.Thread.MemoryBarrier();
            // The code is assigned before the defaults are resolved, so a base-class default that
            // reads myCode() already sees it.
            zoneCode = (ZoneCodeType)(object)java.util.Objects.requireNonNull((object)code, (string)("myCode"));
            // Stage 0 here, so the shim fetches the base default and checks it is non-null; a
            // default that leads back into itself throws IllegalStateException instead of
            // recursing.
            extraCodes = initShim.myExtraCodes();
            typeNameValue = initShim.typeName();
            // Clearing the shim switches myExtraCodes() and typeName() over to the readonly fields
            // for the rest of the object's life.
            initShim = null;
            System.Threading.Thread.MemoryBarrier();
        }

        /// <summary>
        /// Used by the with* methods, which already hold checked, final values, so no defaults are
        /// computed and the shim is only set and cleared.
        /// </summary>
        private ZoneNumberQualification(com.draravan.jopt.config.types.ZoneCodeType code, global::java.util.List codes, string name)
        {
            initShim = new InitShim(this, (AccessMarker)null);
            zoneCode = code;
            extraCodes = codes;
            typeNameValue = name;
            initShim = null;
            System.Threading.Thread.MemoryBarrier();
        }

        /// <summary>
        /// Reached from Builder.build through the marker overload. Values set on the builder are
        /// pushed into the shim first, and only the unset ones are derived from base-class
        /// defaults.
        /// </summary>
        private ZoneNumberQualification(com.draravan.jopt.config.types.ZoneNumberQualification.Builder source)
        {
            initShim = new InitShim(this, (AccessMarker)null);
            System.Threading.Thread.MemoryBarrier();
            // No null check is needed here because build has already verified through initBits
            // that myCode was set, and the setter rejected null.
            zoneCode = com.draravan.jopt.config.types.ZoneNumberQualification.Builder.MyCodeOf(source);
            // Pushing the value moves that shim stage to 1, so the read below returns it without
            // calling the base default.
            if (com.draravan.jopt.config.types.ZoneNumberQualification.Builder.HasExtraCodes(source))
            {
                initShim.myExtraCodes(com.draravan.jopt.config.types.ZoneNumberQualification.Builder.ExtraCodesOf(source));
            }
            if (com.draravan.jopt.config.types.ZoneNumberQualification.Builder.HasTypeName(source))
            {
                initShim.typeName(com.draravan.jopt.config.types.ZoneNumberQualification.Builder.TypeNameOf(source));
            }
            // Reading after both pushes means a default computed here can already see any builder
            // value supplied for the other attribute.
            extraCodes = initShim.myExtraCodes();
            typeNameValue = initShim.typeName();
            initShim = null;
            System.Threading.Thread.MemoryBarrier();
        }

        /// <summary>
        /// Compares all three attributes; the code and type name use value equality, and the list
        /// uses its own equals, so two lists with equal elements in the same order match.
        /// </summary>
        private bool equalTo(int synthetic, com.draravan.jopt.config.types.ZoneNumberQualification another)
        {
            return java.lang.Object.instancehelper_equals((object)zoneCode, (object)another.zoneCode)
                && extraCodes.equals((object)another.extraCodes)
                && java.lang.String.instancehelper_equals(typeNameValue, (object)another.typeNameValue);
        }

        [JsonProperty("myCode")]
        [Schema(description = "The main code", name = "myCode", requiredMode = Schema.RequiredMode.NOT_REQUIRED)]
        public override com.draravan.jopt.config.types.ZoneCodeType myCode()
        {
            return zoneCode;
        }

        [JsonProperty("myExtraCodes")]
        [Schema(description = "The myExtraCodes", name = "myExtraCodes", requiredMode = Schema.RequiredMode.NOT_REQUIRED)]
        public override global::java.util.List myExtraCodes()
        {
            // Copied to a local so the null check and the call use the same reference even if a
            // constructor clears the field in between.
            com.draravan.jopt.config.types.ZoneNumberQualification.InitShim shim = initShim;
            return (object)shim == null ? extraCodes : shim.myExtraCodes();
        }

        [Schema(description = "The typeName of the object", name = "typeName", requiredMode = Schema.RequiredMode.REQUIRED, defaultValue = "ZoneNumberQualification", example = "ZoneNumberQualification")]
        [JsonProperty("typeName")]
        public override string typeName()
        {
            com.draravan.jopt.config.types.ZoneNumberQualification.InitShim shim = initShim;
            return (object)shim == null ? typeNameValue : shim.typeName();
        }

        /// <summary>
        /// Returns a new instance that differs only in the code and shares the existing list and
        /// type name. Passing the current reference returns this unchanged.
        /// </summary>
        public com.draravan.jopt.config.types.ZoneNumberQualification withMyCode(com.draravan.jopt.config.types.ZoneCodeType zct)
        {
            // Identity is checked before the null check, so passing null when the code is set
            // still reaches requireNonNull and throws.
            if ((object)zoneCode == (object)zct)
            {
                return this;
            }
            ZoneCodeType code = (ZoneCodeType)(object)java.util.Objects.requireNonNull((object)zct, (string)("myCode"));
            return new ZoneNumberQualification(code, extraCodes, typeNameValue);
        }

        /// <summary>
        /// Same as withMyCode but for the list. A different list with equal contents is not
        /// detected by the identity test, so it still yields a new instance.
        /// </summary>
        public com.draravan.jopt.config.types.ZoneNumberQualification withMyExtraCodes(global::java.util.List l)
        {
            if ((object)extraCodes == (object)l)
            {
                return this;
            }
            global::java.util.List codes = (global::java.util.List)(object)java.util.Objects.requireNonNull((object)l, (string)("myExtraCodes"));
            return new ZoneNumberQualification(zoneCode, codes, typeNameValue);
        }

        /// <summary>
        /// Unlike the other two with methods, this one checks for null first and then compares by
        /// string value, so an equal but distinct string returns this.
        /// </summary>
        public com.draravan.jopt.config.types.ZoneNumberQualification withTypeName(string str)
        {
            string name = (string)(object)java.util.Objects.requireNonNull((object)str, (string)("typeName"));
            if (java.lang.String.instancehelper_equals(typeNameValue, (object)name))
            {
                return this;
            }
            return new ZoneNumberQualification(zoneCode, extraCodes, name);
        }

        /// <summary>
        /// Accepts only instances of this exact sealed class; the Json holder and other subclasses
        /// of the same base never compare equal.
        /// </summary>
        public override bool equals([javax.annotation.Nullable] object obj)
        {
            if ((object)this == obj)
            {
                return true;
            }
            return obj is ZoneNumberQualification && equalTo(0, (ZoneNumberQualification)obj);
        }

        /// <summary>
        /// Mixes the three attribute hashes in the same order equals compares them, so equal
        /// instances hash equally.
        /// </summary>
        public override int hashCode()
        {
            // Each step computes hash*33 + next. For example, with every attribute hash 0: 5381
            // becomes 177573, then 5859909, then 193376997. With the default unchecked arithmetic,
            // overflow wraps around.
            int hash = 5381;
            hash += (hash << 5) + java.lang.Object.instancehelper_hashCode((object)zoneCode);
            hash += (hash << 5) + extraCodes.hashCode();
            hash += (hash << 5) + java.lang.String.instancehelper_hashCode(typeNameValue);
            return hash;
        }

        /// <summary>
        /// omitNullValues does not change output in practice, because none of the three fields can
        /// be null after construction.
        /// </summary>
        public override string toString()
        {
            return com.google.common.@base.MoreObjects.toStringHelper(TYPE_NAME).omitNullValues().@add((string)("myCode"), (object)zoneCode).@add((string)("myExtraCodes"), (object)extraCodes).@add((string)("typeName"), (object)typeNameValue).toString();
        }

        /// <summary>
        /// Jackson binds incoming JSON to the Json holder through its setters and then calls this
        /// method. Only the values that arrived non-null are passed to the builder.
        /// </summary>
        [System.Obsolete]
        [JsonCreator(mode = JsonCreator.Mode.DELEGATING)]
        internal static com.draravan.jopt.config.types.ZoneNumberQualification fromJson(com.draravan.jopt.config.types.ZoneNumberQualification.Json json)
        {
            ZoneNumberQualification.Builder jsonBuilder = (ZoneNumberQualification.Builder)(object)ZoneNumberQualification.builder();
            // A missing or null code leaves the builder's required bit set, so build throws
            // IllegalStateException listing myCode.
            if (json.zoneCode != null)
            {
                jsonBuilder.myCode(json.zoneCode);
            }
            // When the list is absent or null, this step is skipped and the base-class default is
            // used when the object is built.
            if (json.myExtraCodesIsSet)
            {
                jsonBuilder.myExtraCodes(json.extraCodes);
            }
            if (json.typeNameIsSet)
            {
                jsonBuilder.typeName(json.typeNameValue);
            }
            // Cast to the concrete Builder above so the optional setters, which return Builder,
            // can be chained in any order before build.
            return jsonBuilder.build();
        }

        /// <summary>
        /// A null code is rejected by requireNonNull inside the constructor with a
        /// NullPointerException naming myCode.
        /// </summary>
        public static ZoneNumberQualification of(com.draravan.jopt.config.types.ZoneCodeType zct)
        {
            return new ZoneNumberQualification(zct);
        }

        /// <summary>
        /// Returns the same instance when it is already this class, which is safe because the class
        /// is immutable. Other implementations are copied through their accessors.
        /// </summary>
        internal static ZoneNumberQualification copyOf(com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractZoneNumberQualification instance)
        {
            if (instance is com.draravan.jopt.config.types.ZoneNumberQualification)
            {
                return (com.draravan.jopt.config.types.ZoneNumberQualification)(object)instance;
            }
            // The strict builder throws if any accessor of the source returns null, because each
            // setter applies requireNonNull.
            return ((com.draravan.jopt.config.types.ZoneNumberQualification.Builder)(object)builder()).myCode(instance.myCode()).myExtraCodes(instance.myExtraCodes()).typeName(instance.typeName()).build();
        }

        /// <summary>
        /// Static bridge that lets InitShim reach the base-class default, skipping this class's
        /// override that would route back to the shim.
        /// </summary>
        internal static global::java.util.List ExtraCodesOf(com.draravan.jopt.config.types.ZoneNumberQualification instance)
        {
            return instance.BaseExtraCodes();
        }

        internal static string TypeNameOf(com.draravan.jopt.config.types.ZoneNumberQualification instance)
        {
            return instance.BaseTypeName();
        }

        internal ZoneNumberQualification(com.draravan.jopt.config.types.ZoneNumberQualification.Builder source, com.draravan.jopt.config.types.ZoneNumberQualification.AccessMarker marker) : this(source)
        {
        }

        /// <summary>
        /// Calls the base implementation directly; calling myExtraCodes() instead would return to
        /// the shim and count as a cycle.
        /// </summary>
        internal global::java.util.List BaseExtraCodes()
        {
            return base.myExtraCodes();
        }

        internal string BaseTypeName()
        {
            return base.typeName();
        }

        /// <summary>
        /// Tracks, for each optional attribute, whether its value is absent (0), being computed
        /// (255, seen as -1 when read as sbyte) or ready (1).
        /// </summary>
        internal sealed class InitShim : java.lang.Object
        {
            /// <summary>
            /// The stage byte starts at 0. It is 255 only while the default is being computed and
            /// becomes 1 once a value is stored.
            /// </summary>
            private byte myExtraCodesBuildStage;
            private global::java.util.List extraCodes;
            private byte typeNameBuildStage;
            private string typeNameValue;
            internal ZoneNumberQualification owner;

            internal InitShim(com.draravan.jopt.config.types.ZoneNumberQualification instance, com.draravan.jopt.config.types.ZoneNumberQualification.AccessMarker marker) : this(instance)
            {
            }

            /// <summary>
            /// Resolves the list at most once: a pushed value or one already computed is returned
            /// as is, otherwise the base default is fetched and checked for null.
            /// </summary>
            internal global::java.util.List myExtraCodes()
            {
                // Seeing stage -1 means the default for this attribute led back into itself,
                // directly or through typeName, so an IllegalStateException naming the attributes
                // still in progress is thrown.
                if ((sbyte)myExtraCodesBuildStage == -1)
                {
                    string message = formatInitCycleMessage();
                    throw new IllegalStateException(message);
                }
                if ((sbyte)myExtraCodesBuildStage == 0)
                {
                    // Marks the attribute as in progress before the call, so any re-entry into
                    // this getter is caught by the check above.
                    myExtraCodesBuildStage = unchecked((byte)(-1));
                    extraCodes = (global::java.util.List)(object)java.util.Objects.requireNonNull((object)ZoneNumberQualification.ExtraCodesOf(owner), (string)("myExtraCodes"));
                    myExtraCodesBuildStage = 1;
                }
                return extraCodes;
            }

            /// <summary>
            /// Stores a builder-supplied value and marks it ready, so the getter never consults the
            /// base default for it. The value is not checked for null here because the builder
            /// setter already did that.
            /// </summary>
            internal void myExtraCodes(global::java.util.List codes)
            {
                extraCodes = codes;
                myExtraCodesBuildStage = 1;
            }

            /// <summary>
            /// Same stage logic as the list getter, applied to the type name through the base-class
            /// typeName default.
            /// </summary>
            internal string typeName()
            {
                if ((sbyte)typeNameBuildStage == -1)
                {
                    string message = formatInitCycleMessage();
                    throw new IllegalStateException(message);
                }
                if ((sbyte)typeNameBuildStage == 0)
                {
                    typeNameBuildStage = unchecked((byte)(-1));
                    typeNameValue = (string)(object)java.util.Objects.requireNonNull((object)ZoneNumberQualification.TypeNameOf(owner), (string)("typeName"));
                    typeNameBuildStage = 1;
                }
                return typeNameValue;
            }

            internal void typeName(string name)
            {
                typeNameValue = name;
                typeNameBuildStage = 1;
            }

            /// <summary>
            /// Both stages start at 0, so every optional attribute without a pushed value is
            /// resolved on first read.
            /// </summary>
            private InitShim(com.draravan.jopt.config.types.ZoneNumberQualification instance)
            {
                this.owner = instance;
                myExtraCodesBuildStage = 0;
                typeNameBuildStage = 0;
            }

            /// <summary>
            /// Lists only the attributes whose stage is still -1, which are the ones on the
            /// recursion path when the cycle was detected.
            /// </summary>
            private string formatInitCycleMessage()
            {
                global::java.util.ArrayList attributes = new global::java.util.ArrayList();
                if ((sbyte)myExtraCodesBuildStage == -1)
                {
                    ((List)attributes).@add((object)"myExtraCodes");
                }
                if ((sbyte)typeNameBuildStage == -1)
                {
                    ((List)attributes).@add((object)"typeName");
                }
                return new java.lang.StringBuilder().append((string)"Cannot build ZoneNumberQualification, attribute initializers form cycle ").append((object)attributes).toString();
            }
        }

        /// <summary>
        /// A single mutable class serves as every stage of the staged builder. It is strict, so
        /// each attribute may be set at most once, and it is not synchronized.
        /// </summary>
        public sealed class Builder : java.lang.Object, com.draravan.jopt.config.types.ZoneNumberQualification.BuildFinal, com.draravan.jopt.config.types.ZoneNumberQualification.MyCodeBuildStage
        {
            /// <summary>
            /// Required attributes are tracked as bits that start at 1 and are cleared when set;
            /// optional ones use separate bits in optBits that start at 0 and are set to 1 when
            /// given.
            /// </summary>
            private const long INIT_BIT_MY_CODE = 1L;
            private const long OPT_BIT_MY_EXTRA_CODES = 1L;
            private const long OPT_BIT_TYPE_NAME = 2L;
            /// <summary>
            /// Starts at 1 because myCode is the only required attribute; build accepts the state
            /// only when this reaches 0.
            /// </summary>
            private long initBits;
            private long optBits;
            [javax.annotation.Nullable]
            private com.draravan.jopt.config.types.ZoneCodeType zoneCode;
            [javax.annotation.Nullable]
            private global::java.util.List extraCodes;
            [javax.annotation.Nullable]
            private string typeNameValue;

            internal Builder(com.draravan.jopt.config.types.ZoneNumberQualification.AccessMarker marker) : this()
            {
            }

            internal static com.draravan.jopt.config.types.ZoneCodeType MyCodeOf(com.draravan.jopt.config.types.ZoneNumberQualification.Builder source)
            {
                return source.zoneCode;
            }

            internal static bool HasExtraCodes(ZoneNumberQualification.Builder source)
            {
                return source.myExtraCodesIsSet();
            }

            internal static global::java.util.List ExtraCodesOf(com.draravan.jopt.config.types.ZoneNumberQualification.Builder source)
            {
                return source.extraCodes;
            }

            internal static bool HasTypeName(ZoneNumberQualification.Builder source)
            {
                return source.typeNameIsSet();
            }

            internal static string TypeNameOf(com.draravan.jopt.config.types.ZoneNumberQualification.Builder source)
            {
                return source.typeNameValue;
            }

            /// <summary>
            /// Required attributes are checked before the instance constructor runs, so that
            /// constructor can read zoneCode without checking it for null.
            /// </summary>
            public com.draravan.jopt.config.types.ZoneNumberQualification build()
            {
                checkRequiredAttributes();
                return new ZoneNumberQualification(this, (AccessMarker)null);
            }

            [JsonProperty("myCode")]
            public com.draravan.jopt.config.types.ZoneNumberQualification.Builder myCode(com.draravan.jopt.config.types.ZoneCodeType zct)
            {
                // Calling the setter a second time throws IllegalStateException, even when the
                // value is the same.
                checkNotIsSet(myCodeIsSet(), (string)("myCode"));
                zoneCode = (ZoneCodeType)(object)java.util.Objects.requireNonNull((object)zct, (string)("myCode"));
                // AND with -2 (binary ...11110) clears only bit 0, so initBits goes from 1 to 0
                // and myCodeIsSet then returns true.
                initBits &= -2L;
                return this;
            }

            [JsonProperty("myExtraCodes")]
            public com.draravan.jopt.config.types.ZoneNumberQualification.Builder myExtraCodes(global::java.util.List l)
            {
                // Optional attributes follow the same strict rule: a second call throws, and null
                // is rejected.
                checkNotIsSet(myExtraCodesIsSet(), (string)("myExtraCodes"));
                extraCodes = (global::java.util.List)(object)java.util.Objects.requireNonNull((object)l, (string)("myExtraCodes"));
                // Sets bit 0 of optBits, which HasExtraCodes reads so the instance constructor
                // pushes this list instead of using the default.
                optBits |= 1L;
                return this;
            }

            [JsonProperty("typeName")]
            public com.draravan.jopt.config.types.ZoneNumberQualification.Builder typeName(string str)
            {
                checkNotIsSet(typeNameIsSet(), (string)("typeName"));
                typeNameValue = (string)(object)java.util.Objects.requireNonNull((object)str, (string)("typeName"));
                optBits |= 2L;
                return this;
            }

            /// <summary>
            /// Reached only through the marker overload, which builder() calls with a null marker.
            /// </summary>
            private Builder()
            {
                initBits = 1L;
            }

            /// <summary>
            /// Shared by all three setters; the message names the attribute that was already set.
            /// </summary>
            private static void checkNotIsSet(bool isSet, string name)
            {
                int flag = isSet ? 1 : 0;
                if (flag != 0)
                {
                    string message = java.lang.String.instancehelper_concat((string)"Builder of ZoneNumberQualification is strict, attribute is already set: ", name);
                    throw new IllegalStateException(message);
                }
            }

            /// <summary>
            /// Throws IllegalStateException when any required bit is still set. The message lists
            /// which attributes are missing; currently the only one it can list is myCode.
            /// </summary>
            private void checkRequiredAttributes()
            {
                if (initBits != 0L)
                {
                    string message = formatRequiredAttributesMessage();
                    throw new IllegalStateException(message);
                }
            }

            private string formatRequiredAttributesMessage()
            {
                global::java.util.ArrayList attributes = new global::java.util.ArrayList();
                if (!myCodeIsSet())
                {
                    ((List)attributes).@add((object)"myCode");
                }
                return new java.lang.StringBuilder().append((string)"Cannot build ZoneNumberQualification, some of required attributes are not set ").append((object)attributes).toString();
            }

            /// <summary>
            /// Required bits read as "set" when cleared, the reverse of the optional bits below.
            /// </summary>
            private bool myCodeIsSet()
            {
                return (initBits & 1L) == 0L;
            }

            private bool myExtraCodesIsSet()
            {
                return !((optBits & 1L) == 0L);
            }

            private bool typeNameIsSet()
            {
                return !((optBits & 2L) == 0L);
            }

            /// <summary>
            /// Public forwarders used by the explicit stage-interface methods below, so that calls
            /// made through either interface reach the same strict setters.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JsonProperty("myCode")]
            public com.draravan.jopt.config.types.ZoneNumberQualification.BuildFinal MyCodeStep(com.draravan.jopt.config.types.ZoneCodeType zct)
            {
                return myCode(zct);
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            [JsonProperty("typeName")]
            public com.draravan.jopt.config.types.ZoneNumberQualification.BuildFinal TypeNameStep(string str)
            {
                return typeName(str);
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            [JsonProperty("myExtraCodes")]
            public com.draravan.jopt.config.types.ZoneNumberQualification.BuildFinal ExtraCodesStep(global::java.util.List l)
            {
                return myExtraCodes(l);
            }

            /// <summary>
            /// Explicit interface implementations return the BuildFinal view, so a caller holding
            /// only a stage interface never sees the concrete Builder.
            /// </summary>
            com.draravan.jopt.config.types.ZoneNumberQualification.BuildFinal com.draravan.jopt.config.types.ZoneNumberQualification.BuildFinal.myExtraCodes(global::java.util.List l)
            {
                return ExtraCodesStep(l);
            }

            com.draravan.jopt.config.types.ZoneNumberQualification.BuildFinal com.draravan.jopt.config.types.ZoneNumberQualification.BuildFinal.typeName(string str)
            {
                return TypeNameStep(str);
            }

            com.draravan.jopt.config.types.ZoneNumberQualification.BuildFinal com.draravan.jopt.config.types.ZoneNumberQualification.MyCodeBuildStage.myCode(com.draravan.jopt.config.types.ZoneCodeType zct)
            {
                return MyCodeStep(zct);
            }
        }

        /// <summary>
        /// Mutable holder used only during JSON reading. Jackson fills it through the setters, and
        /// fromJson then turns it into the immutable type.
        /// </summary>
        [System.Obsolete]
        [JsonDeserialize]
        [JsonTypeInfo(@use = JsonTypeInfo.Id.NONE)]
        [JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.NONE)]
        internal sealed class Json : com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractZoneNumberQualification
        {
            [javax.annotation.Nullable]
            internal ZoneCodeType zoneCode;
            [javax.annotation.Nullable]
            internal global::java.util.List extraCodes;
            internal bool myExtraCodesIsSet;
            [javax.annotation.Nullable]
            internal string typeNameValue;
            internal bool typeNameIsSet;

            internal Json()
            {
            }

            [JsonProperty("myCode")]
            [Schema(description = "The main code", name = "myCode", requiredMode = Schema.RequiredMode.NOT_REQUIRED)]
            public void setMyCode(com.draravan.jopt.config.types.ZoneCodeType code)
            {
                zoneCode = code;
            }

            [JsonProperty("myExtraCodes")]
            [Schema(description = "The myExtraCodes", name = "myExtraCodes", requiredMode = Schema.RequiredMode.NOT_REQUIRED)]
            public void setMyExtraCodes(global::java.util.List codes)
            {
                extraCodes = codes;
                // A null list counts as not provided, so an explicit JSON null takes the same path
                // as a missing field.
                myExtraCodesIsSet = !(null == (object)codes);
            }

            [Schema(description = "The typeName of the object", name = "typeName", requiredMode = Schema.RequiredMode.REQUIRED, defaultValue = "ZoneNumberQualification", example = "ZoneNumberQualification")]
            [JsonProperty("typeName")]
            public void setTypeName(string name)
            {
                typeNameValue = name;
                // Same rule as the list: null means not set, and the base-class default type name
                // is used.
                typeNameIsSet = !(null == name);
            }

            /// <summary>
            /// The holder only carries parsed values. Its accessors are never meant to be called
            /// and throw UnsupportedOperationException.
            /// </summary>
            public override com.draravan.jopt.config.types.ZoneCodeType myCode()
            {
                throw new UnsupportedOperationException();
            }

            public override global::java.util.List myExtraCodes()
            {
                throw new UnsupportedOperationException();
            }

            public override string typeName()
            {
                throw new UnsupportedOperationException();
            }
        }

        /// <summary>
        /// Used only as a parameter type to choose constructor overloads. Every caller passes null
        /// cast to this type, and calling the constructor throws.
        /// </summary>
        internal class AccessMarker : java.lang.Object
        {
            internal AccessMarker()
            {
                throw null;
            }
        }

        /// <summary>
        /// Final stage of the builder, reached after myCode: build is available and the optional
        /// attributes may be set in any order.
        /// </summary>
        public interface BuildFinal
        {
            com.draravan.jopt.config.types.ZoneNumberQualification build();

            com.draravan.jopt.config.types.ZoneNumberQualification.BuildFinal myExtraCodes(global::java.util.List l);

            com.draravan.jopt.config.types.ZoneNumberQualification.BuildFinal typeName(string str);
        }

        /// <summary>
        /// First stage returned by builder(); its only method takes the required code and moves on
        /// to BuildFinal.
        /// </summary>
        public interface MyCodeBuildStage
        {
            com.draravan.jopt.config.types.ZoneNumberQualification.BuildFinal myCode(com.draravan.jopt.config.types.ZoneCodeType zct);
        }
    }
}
