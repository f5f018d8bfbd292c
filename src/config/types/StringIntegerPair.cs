/*
 * Holds an immutable pair of a non-null string and a non-null Integer, with value equality and a
 * Jackson JSON mapping. Pairs come from of, from the Builder, from copyOf, or from fromJson.
 * Jackson fills a Json holder through its setters, and fromJson forwards only its non-null fields
 * to a Builder. build throws IllegalStateException while left or right is unset. withLeft and
 * withRight null-check the new value, then return this when it is equal or a new pair otherwise.
 * The three-argument private constructor does no checks of its own and relies on each of its
 * callers having checked already.
 */
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using IKVM.Attributes;
using java.lang;
using java.util;
using javax.annotation;
using System.Runtime.CompilerServices;
using MoreObjects = com.google.common.@base.MoreObjects;

namespace com.draravan.jopt.config.types
{
    [SourceFile(null)]
    [ParametersAreNonnullByDefaultAttribute(new object[] { (byte)64,
    "Ljavax/annotation/ParametersAreNonnullByDefault;" })]
    [CheckReturnValueAttribute(new object[] { (byte)64, "Ljavax/annotation/CheckReturnValue;" })]
    public sealed class StringIntegerPair:AbstractOptimizationConfig.AbstractStringIntegerPair
    {
        // Never null. Every path that reaches the unchecked constructor has validated this value
        // first.
        [Modifiers(Modifiers.Private|Modifiers.Final)]
        private string leftValue;
        [Modifiers(Modifiers.Private|Modifiers.Final)]
        private Integer rightValue;
        // This constructor stores without null checks and does not read its instance argument. It
        // is reached through the tagged constructor from build, withLeft and withRight, each of
        // which has already rejected nulls.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private StringIntegerPair(StringIntegerPair instance,string str,Integer i):base()
        {
            leftValue = str;rightValue = i;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private StringIntegerPair(string str,Integer i):base()
        {
            // This is the path for of. A null throws NullPointerException with the message "left"
            // or "right". left is checked first, so if both are null the message names left.
            leftValue = (string)Objects.requireNonNull((object)str,"left");
            rightValue = (Integer)Objects.requireNonNull((object)i,"right");
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StringIntegerPair.Builder builder()
        {
            return new StringIntegerPair.Builder((StringIntegerPair.SyntheticConstructorTag)null);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool equalTo(int i,StringIntegerPair stringIntegerPair)
        {
            // Both parts are compared with equals, so two pairs are equal only if the strings and
            // the Integer values both match. The int parameter is not read.
            return (!String.instancehelper_equals(leftValue,(object)stringIntegerPair.leftValue) || !rightValue.equals((object)stringIntegerPair.rightValue) ? 0 : 1) != 0;
        }
        [JsonPropertyAttribute(new object[] { (byte)64,
        "Lcom/fasterxml/jackson/annotation/JsonProperty;","value","left" })]
        public override string left()
        {
            return leftValue;
        }
        [JsonPropertyAttribute(new object[] { (byte)64,
        "Lcom/fasterxml/jackson/annotation/JsonProperty;","value","right" })]
        public override Integer right()
        {
            return rightValue;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StringIntegerPair withLeft(string str)
        {
            string left;
            left = (string)Objects.requireNonNull((object)str,"left");
            // The null check runs before the comparison. For example, ("a",1).withLeft("a")
            // returns the same instance, while withLeft("b") returns a new pair ("b",1).
            return String.instancehelper_equals(leftValue,(object)left) ? this : new StringIntegerPair(this,left,rightValue,(StringIntegerPair.SyntheticConstructorTag)null);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StringIntegerPair withRight(Integer i)
        {
            Integer right;
            right = (Integer)Objects.requireNonNull((object)i,"right");
            // Integer.equals compares values, so passing a different boxed Integer with the same
            // value still returns this.
            return rightValue.equals((object)right) ? this : new StringIntegerPair(this,leftValue,right,(StringIntegerPair.SyntheticConstructorTag)null);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool equals([Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]object obj)
        {
            if (this == obj)
                return true;
            return (!(obj is StringIntegerPair) || !equalTo(0,(StringIntegerPair)obj) ? 0 : 1) != 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            int i;
            i = 5381;
            // Each step computes h*33 + hash, and overflow wraps silently. For ("a",1), 5381*33 +
            // 97 = 177670, then 177670*33 + 1 = 5863111.
            i += (i << 5) + String.instancehelper_hashCode(leftValue);
            i += (i << 5) + rightValue.hashCode();
            return i;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string toString()
        {
            // The output looks like StringIntegerPair{left=a, right=1}. Neither field can be null,
            // so omitNullValues drops nothing.
            return MoreObjects.toStringHelper("StringIntegerPair").omitNullValues().add("left",(object)leftValue).add("right",(object)rightValue).toString();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Obsolete]
        [DeprecatedAttribute(new object[] { (byte)64,"Ljava/lang/Deprecated;" })]
        [JsonCreatorAttribute(new object[] { (byte)64,"Lcom/fasterxml/jackson/annotation/JsonCreator;",
        "mode",new object[] { (byte)101,
        "Lcom/fasterxml/jackson/annotation/JsonCreator+Mode, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;","DELEGATING" } })]
        internal static StringIntegerPair fromJson(StringIntegerPair.Json json)
        {
            StringIntegerPair.Builder builder;
            builder = StringIntegerPair.builder();
            // A property that is missing and a property that is an explicit JSON null both leave
            // the field null. Both cases are treated as unset, and build then throws listing the
            // missing names.
            if (json.leftInput != null)
                builder.left(json.leftInput);
            if (json.rightInput != null)
                builder.right(json.rightInput);
            return builder.build();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StringIntegerPair of(string str,Integer i)
        {
            // Both values are null-checked in the two-argument constructor, with no builder
            // involved.
            return new StringIntegerPair(str,i);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static StringIntegerPair copyOf(AbstractOptimizationConfig.AbstractStringIntegerPair instance)
        {
            // A StringIntegerPair is returned as is, because it is immutable. Any other subtype is
            // rebuilt through its getters. A Json holder makes this throw, because its getters
            // throw.
            return instance is StringIntegerPair ? (StringIntegerPair)instance : StringIntegerPair.builder().from(instance).build();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Synthetic)]
        internal StringIntegerPair(StringIntegerPair instance,string str,Integer i,StringIntegerPair.SyntheticConstructorTag tag):this(instance,str,i)
        {
        }
        [SourceFile(null)]
        public sealed class Builder:Object
        {
            /// <summary>
            /// Each required property owns one bit. Both bits set gives the starting value of 3.
            /// </summary>
            private const long INIT_BIT_LEFT = 1L;
            private const long INIT_BIT_RIGHT = 2L;
            /// <summary>
            /// build succeeds only when this mask is 0.
            /// </summary>
            private long initBits;
            [Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
            private string leftValue;
            [Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
            private Integer rightValue;
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Synthetic)]
            internal Builder(StringIntegerPair.SyntheticConstructorTag tag):this()
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public StringIntegerPair build()
            {
                if (initBits != 0L)
                    throw new IllegalStateException(formatRequiredAttributesMessage());
                // initBits being zero means both setters ran and stored non-null values, so the
                // unchecked constructor is safe to call here. The null first argument is ignored.
                return new StringIntegerPair(null,leftValue,rightValue,(StringIntegerPair.SyntheticConstructorTag)null);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringIntegerPair.Builder from(AbstractOptimizationConfig.AbstractStringIntegerPair instance)
            {
                Objects.requireNonNull((object)instance,"instance");
                // left is read and checked before right. A null left() therefore throws before
                // right() is called.
                this.left(instance.left());
                this.right(instance.right());
                return this;
            }
            [JsonPropertyAttribute(new object[] { (byte)64,
        "Lcom/fasterxml/jackson/annotation/JsonProperty;","value","left" })]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public StringIntegerPair.Builder left(string str)
            {
                leftValue = (string)Objects.requireNonNull((object)str,"left");
                // Clearing the bit is idempotent. Setting left more than once keeps the last
                // value.
                initBits &= ~INIT_BIT_LEFT;
                return this;
            }
            [JsonPropertyAttribute(new object[] { (byte)64,
        "Lcom/fasterxml/jackson/annotation/JsonProperty;","value","right" })]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public StringIntegerPair.Builder right(Integer i)
            {
                rightValue = (Integer)Objects.requireNonNull((object)i,"right");
                initBits &= ~INIT_BIT_RIGHT;
                return this;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private Builder()
            {
                // 3 is INIT_BIT_LEFT | INIT_BIT_RIGHT, meaning both properties are missing at the
                // start.
                initBits = 3L;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private string formatRequiredAttributesMessage()
            {
                ArrayList missing;
                missing = new ArrayList();
                // For example, after only left(...) has been called, initBits is 2 and the message
                // ends with [right]. With no setter called, it ends with [left, right].
                if ((initBits & 1L) != 0L)
                    missing.add((object)"left");
                if ((initBits & 2L) != 0L)
                    missing.add((object)"right");
                return new StringBuilder().append("Cannot build StringIntegerPair, some of required attributes are not set ").append((object)missing).toString();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public StringIntegerPair.Builder from(StringIntegerPair sip)
            {
                return this.from((AbstractOptimizationConfig.AbstractStringIntegerPair)sip);
            }
        }
        [System.Obsolete]
        [SourceFile(null)]
        [DeprecatedAttribute(new object[] { (byte)64,"Ljava/lang/Deprecated;" })]
        [JsonDeserializeAttribute(new object[] { (byte)64,
        "Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;" })]
        [JsonAutoDetectAttribute(new object[] { (byte)64,"Lcom/fasterxml/jackson/annotation/JsonAutoDetect;",
        "fieldVisibility",new object[] { (byte)101,
        "Lcom/fasterxml/jackson/annotation/JsonAutoDetect+Visibility, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;","NONE" } })]
        internal sealed class Json:AbstractOptimizationConfig.AbstractStringIntegerPair
        {
            // This is null when the property is absent or explicitly null in the JSON. fromJson
            // treats both cases alike.
            [Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
            internal string leftInput;
            [Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
            internal Integer rightInput;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Json():base()
            {
            }
            [JsonPropertyAttribute(new object[] { (byte)64,
        "Lcom/fasterxml/jackson/annotation/JsonProperty;","value","left" })]
            public void setLeft(string str)
            {
                // The setter stores the value without checks. Nulls are filtered in fromJson, and
                // the Builder re-checks them.
                leftInput = str;
            }
            [JsonPropertyAttribute(new object[] { (byte)64,
        "Lcom/fasterxml/jackson/annotation/JsonProperty;","value","right" })]
            public void setRight(Integer i)
            {
                rightInput = i;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string left()
            {
                // The holder only carries data into fromJson. Its abstract getters always throw
                // UnsupportedOperationException.
                throw new UnsupportedOperationException();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Integer right()
            {
                throw new UnsupportedOperationException();
            }
        }
        // Every use shown passes null of this type, only to choose a constructor overload.
        [SpecialName]
        [InnerClass(null,Modifiers.Static|Modifiers.Synthetic)]
        [EnclosingMethod(null,null,null)]
        [SourceFile(null)]
        [Modifiers(Modifiers.Synthetic|Modifiers.Super)]
        internal class SyntheticConstructorTag:Object
        {
            internal SyntheticConstructorTag()
            {
                throw null;
            }
        }
    }
}
