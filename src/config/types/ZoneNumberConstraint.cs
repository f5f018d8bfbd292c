/*
 * Holds an immutable pair of a zone-code list and a type name, and offers several ways to create
 * one: a strict Builder, the static of factories, copyOf from another implementation of the
 * abstract base, and JSON input. JSON values first land in the mutable Json holder, and fromJson
 * then moves them through a Builder. Every path ends in a private constructor that freezes the
 * list into an ImmutableList. The with methods never change the receiver. They return a new
 * instance, or the same one when nothing would change.
 */
using com.google.common.@base;
using com.google.common.collect;

namespace com.draravan.jopt.config.types
{
    [javax.annotation.ParametersAreNonnullByDefault]
    [javax.annotation.CheckReturnValue]
    [com.fasterxml.jackson.annotation.JsonTypeName("ZoneNumberConstraint")]
    public sealed class ZoneNumberConstraint : AbstractOptimizationConfig.AbstractZoneNumberConstraint
    {
        /// <summary>
        /// Immutable once assigned, so it can be shared with callers and handed to new instances by
        /// withTypeName without copying.
        /// </summary>
        private readonly ImmutableList zoneCodeList;

        /// <summary>
        /// Holds either the name given explicitly or the default that the base class's typeName()
        /// supplies.
        /// </summary>
        private readonly string typeNameValue;

        /// <summary>
        /// An explicit name set on the builder wins. Otherwise the base class's typeName() gives
        /// the default, and requireNonNull throws if that default is null.
        /// </summary>
        private ZoneNumberConstraint(Builder builder)
        {
            zoneCodeList = Builder.GetZoneCodesBuilder(builder).build();
            typeNameValue = Builder.IsTypeNameSetOn(builder)
                ? Builder.GetTypeNameValue(builder)
                : (string)java.util.Objects.requireNonNull(base.typeName(), "typeName");
        }

        /// <summary>
        /// Takes both values as they are, with no copy or null check. It is only reached from the
        /// with methods, which pass an already immutable list and a name that has been checked or
        /// kept.
        /// </summary>
        private ZoneNumberConstraint(ImmutableList zoneCodes, string typeName)
        {
            zoneCodeList = zoneCodes;
            typeNameValue = typeName;
        }

        /// <summary>
        /// Used by both of factories. The name always falls back to the base default here, because
        /// these factories take only zone codes.
        /// </summary>
        private ZoneNumberConstraint(java.lang.Iterable zoneCodes)
        {
            zoneCodeList = ImmutableList.copyOf(zoneCodes);
            typeNameValue = (string)java.util.Objects.requireNonNull(base.typeName(), "typeName");
        }

        public static Builder builder()
        {
            return new Builder();
        }

        /// <summary>
        /// The int argument is not read. Both fields must match, with the list compared element by
        /// element through its equals.
        /// </summary>
        private bool equalTo(int synthetic, ZoneNumberConstraint another)
        {
            return zoneCodeList.equals(another.zoneCodeList)
                && java.lang.String.instancehelper_equals(typeNameValue, another.typeNameValue);
        }

        public static ZoneNumberConstraint of(java.lang.Iterable zoneCodes)
        {
            return new ZoneNumberConstraint(zoneCodes);
        }

        /// <summary>
        /// Casting to Iterable sends the call to the Iterable overload instead of back into this
        /// one.
        /// </summary>
        public static ZoneNumberConstraint of(java.util.List zoneCodes)
        {
            return of((java.lang.Iterable)zoneCodes);
        }

        [com.fasterxml.jackson.annotation.JsonProperty("zoneCodes")]
        [IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The zoneCodes", "name", "zoneCodes", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
        public override ImmutableList zoneCodes()
        {
            return zoneCodeList;
        }

        [com.fasterxml.jackson.annotation.JsonProperty("typeName")]
        [IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The typeName of the object", "name", "typeName", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "defaultValue", "ZoneNumberConstraint", "example", "ZoneNumberConstraint" })]
        public override string typeName()
        {
            return typeNameValue;
        }

        /// <summary>
        /// The array is always copied into a fresh list, even if it holds the same elements as the
        /// current one.
        /// </summary>
        public ZoneNumberConstraint withZoneCodes(params ZoneCodeType[] elements)
        {
            ImmutableList newValue = ImmutableList.copyOf((object[])elements);
            return new ZoneNumberConstraint(newValue, typeNameValue);
        }

        public ZoneNumberConstraint withZoneCodes(java.lang.Iterable elements)
        {
            // This is a reference check, not an element check: it only returns this when the
            // caller passes back the exact list that zoneCodes() returned.
            if ((object)zoneCodeList == (object)elements)
            {
                return this;
            }
            ImmutableList newValue = ImmutableList.copyOf(elements);
            return new ZoneNumberConstraint(newValue, typeNameValue);
        }

        /// <summary>
        /// A null name throws before the comparison. An equal name returns this unchanged, so
        /// callers should not count on getting a new object.
        /// </summary>
        public ZoneNumberConstraint withTypeName(string value)
        {
            string newValue = (string)java.util.Objects.requireNonNull(value, "typeName");
            if (java.lang.String.instancehelper_equals(typeNameValue, newValue))
            {
                return this;
            }
            return new ZoneNumberConstraint(zoneCodeList, newValue);
        }

        /// <summary>
        /// Only another ZoneNumberConstraint can be equal. A Json holder or another subclass of the
        /// same base never is, even with the same values.
        /// </summary>
        public override bool equals([javax.annotation.Nullable] object another)
        {
            if ((object)this == another)
            {
                return true;
            }
            return another is ZoneNumberConstraint && equalTo(0, (ZoneNumberConstraint)another);
        }

        /// <summary>
        /// Each step computes h*33 plus the field's hash, a djb2-style mix. Starting from 5381, the
        /// first step gives 177573 plus the list hash. Int overflow simply wraps.
        /// </summary>
        public override int hashCode()
        {
            int h = 5381;
            h += (h << 5) + zoneCodeList.hashCode();
            h += (h << 5) + java.lang.String.instancehelper_hashCode(typeNameValue);
            return h;
        }

        /// <summary>
        /// omitNullValues would drop null fields, but both fields are non-null once constructed, so
        /// both always appear.
        /// </summary>
        public override string toString()
        {
            return MoreObjects.toStringHelper(TYPE_NAME)
                .omitNullValues()
                .add("zoneCodes", zoneCodeList)
                .add("typeName", typeNameValue)
                .toString();
        }

        /// <summary>
        /// Jackson first fills a Json holder, then calls this method. A zoneCodes value of null is
        /// skipped and gives an empty list. A missing or null typeName leaves the builder unset, so
        /// the base default applies.
        /// </summary>
        [System.Obsolete]
        [com.fasterxml.jackson.annotation.JsonCreatorAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonCreator;", "mode", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonCreator$Mode;", "DELEGATING" } })]
        internal static ZoneNumberConstraint fromJson(Json json)
        {
            Builder builder = ZoneNumberConstraint.builder();
            if (json.zoneCodeList != null)
            {
                builder.addAllZoneCodes(json.zoneCodeList);
            }
            if (json.typeNameIsSet)
            {
                builder.typeName(json.typeNameValue);
            }
            return builder.build();
        }

        /// <summary>
        /// An existing ZoneNumberConstraint is returned as is, which is fine because it is
        /// immutable. Any other implementation is read through its accessors and rebuilt.
        /// </summary>
        internal static ZoneNumberConstraint copyOf(AbstractOptimizationConfig.AbstractZoneNumberConstraint instance)
        {
            if (instance is ZoneNumberConstraint)
            {
                return (ZoneNumberConstraint)instance;
            }
            return builder()
                .addAllZoneCodes(instance.zoneCodes())
                .typeName(instance.typeName())
                .build();
        }

        /// <summary>
        /// Zone codes accumulate across calls. typeName may be set at most once per builder.
        /// Calling build again creates another instance from the current state.
        /// </summary>
        public sealed class Builder : java.lang.Object
        {
            private ImmutableList.Builder zoneCodes;

            private string typeNameValue;

            /// <summary>
            /// Bit 0 records whether typeName was set explicitly. A null check on the value would
            /// not do, because an unset name must fall back to the default.
            /// </summary>
            private long optBits;

            internal Builder()
            {
                zoneCodes = ImmutableList.builder();
            }

            /// <summary>
            /// This enforces strictness. A second typeName call throws IllegalStateException and
            /// does not overwrite the first value.
            /// </summary>
            private static void checkNotIsSet(bool isSet, string name)
            {
                if (isSet)
                {
                    throw new java.lang.IllegalStateException(
                        java.lang.String.instancehelper_concat("Builder of ZoneNumberConstraint is strict, attribute is already set: ", name));
                }
            }

            private bool typeNameIsSet()
            {
                return (optBits & 1L) != 0L;
            }

            /// <summary>
            /// ImmutableList.Builder rejects null elements, so a null code fails here rather than
            /// at build time.
            /// </summary>
            public Builder addZoneCodes(ZoneCodeType element)
            {
                zoneCodes.add(element);
                return this;
            }

            public Builder addZoneCodes(params ZoneCodeType[] elements)
            {
                zoneCodes.add((object[])elements);
                return this;
            }

            public Builder addAllZoneCodes(java.lang.Iterable elements)
            {
                zoneCodes.addAll(elements);
                return this;
            }

            [com.fasterxml.jackson.annotation.JsonProperty("typeName")]
            public Builder typeName(string typeName)
            {
                // The set-once check runs before the null check, so a repeated call throws
                // IllegalStateException even when its value is null.
                checkNotIsSet(typeNameIsSet(), "typeName");
                typeNameValue = (string)java.util.Objects.requireNonNull(typeName, "typeName");
                optBits |= 1L;
                return this;
            }

            /// <summary>
            /// The builder's list is read through GetZoneCodesBuilder and built inside the
            /// constructor, which leaves the builder's own contents unchanged.
            /// </summary>
            public ZoneNumberConstraint build()
            {
                return new ZoneNumberConstraint(this);
            }

            /// <summary>
            /// These static accessors let the outer class's constructor read the builder's private
            /// state.
            /// </summary>
            internal static ImmutableList.Builder GetZoneCodesBuilder(Builder builder)
            {
                return builder.zoneCodes;
            }

            internal static bool IsTypeNameSetOn(Builder builder)
            {
                return builder.typeNameIsSet();
            }

            internal static string GetTypeNameValue(Builder builder)
            {
                return builder.typeNameValue;
            }
        }

        /// <summary>
        /// A mutable holder that exists only as a target for JSON binding. With field visibility
        /// set to NONE, Jackson fills it only through the annotated setters.
        /// </summary>
        [System.Obsolete]
        [com.fasterxml.jackson.databind.annotation.JsonDeserialize]
        [com.fasterxml.jackson.annotation.JsonTypeInfoAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeInfo;", "use", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonTypeInfo$Id;", "NONE" } })]
        [com.fasterxml.jackson.annotation.JsonAutoDetectAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect;", "fieldVisibility", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect$Visibility;", "NONE" } })]
        internal sealed class Json : AbstractOptimizationConfig.AbstractZoneNumberConstraint
        {
            // Starts empty, so an absent zoneCodes property gives an empty list. It can still
            // become null if the setter receives null.
            internal java.util.List zoneCodeList;

            internal string typeNameValue;

            // This is set apart from the value so that fromJson can tell an absent or null name
            // from a present one.
            internal bool typeNameIsSet;

            internal Json()
            {
                zoneCodeList = ImmutableList.of();
            }

            [com.fasterxml.jackson.annotation.JsonProperty("zoneCodes")]
            [IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The zoneCodes", "name", "zoneCodes", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
            public void setZoneCodes(java.util.List zoneCodes)
            {
                zoneCodeList = zoneCodes;
            }

            [com.fasterxml.jackson.annotation.JsonProperty("typeName")]
            [IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The typeName of the object", "name", "typeName", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "defaultValue", "ZoneNumberConstraint", "example", "ZoneNumberConstraint" })]
            public void setTypeName(string typeName)
            {
                typeNameValue = typeName;
                // An explicit JSON null counts as not set, so the default name is used instead of
                // failing the builder's null check.
                typeNameIsSet = typeName != null;
            }

            // The holder is never meant to be read as a constraint, so both base accessors throw
            // UnsupportedOperationException. fromJson reads the fields directly instead.
            public override java.util.List zoneCodes()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            public override string typeName()
            {
                throw new java.lang.UnsupportedOperationException();
            }
        }
    }
}
