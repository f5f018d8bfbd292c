/*
 * Holds one immutable flag that says whether start reduction time counts as working time, with
 * value equality and a Jackson JSON mapping. Instances come from of, from the Builder, from
 * copyOf, or from fromJson. Jackson calls fromJson with a Json holder that it filled through its
 * setter. fromJson passes the flag to a Builder only if the setter actually ran, so a missing
 * property makes build fail. withIsReductionTimeIncludedInWorkingTime reuses this when the value
 * is unchanged and creates a new instance otherwise. equals, hashCode and toString all depend only
 * on the single flag.
 */
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.primitives;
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
    public sealed partial class StartReductionTimeIncludeDefinition:
        AbstractOptimizationConfig.AbstractStartReductionTimeIncludeDefinition
    {
        // This is the only state. It is set once in the private constructor and never reassigned,
        // so an instance can be shared freely.
        [Modifiers(Modifiers.Private|Modifiers.Final)]
        private bool reductionTimeIncluded;
        // Builder.build is the caller shown here, and it passes null as the tag. The tag only
        // selects this overload, which forwards the flag to the private constructor unchanged.
        internal StartReductionTimeIncludeDefinition(bool isReductionTimeIncludedInWorkingTime, StartReductionTimeIncludeDefinition.SyntheticConstructorTagForReductionTime tag)
            : this(isReductionTimeIncludedInWorkingTime)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private StartReductionTimeIncludeDefinition(bool isReductionTimeIncludedInWorkingTime):base()
        {
            // The bool is turned into 0 or 1 and back again, so the stored value always equals the
            // argument.
            int num;
            num = isReductionTimeIncludedInWorkingTime ? 1 : 0;
            reductionTimeIncluded = num != 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StartReductionTimeIncludeDefinition.Builder builder()
        {
            // A null tag reaches the Builder's internal constructor, which chains to the private
            // one. A new builder therefore starts with its required bit set.
            return new StartReductionTimeIncludeDefinition.Builder((StartReductionTimeIncludeDefinition.SyntheticConstructorTagForReductionTime)null);
        }
        // The int argument is not read. Equality rests on the flag alone.
        private bool equalTo(int i,StartReductionTimeIncludeDefinition startReductionTimeIncludeDefinition)
        {
            return this.reductionTimeIncluded == startReductionTimeIncludeDefinition.reductionTimeIncluded;
        }
        [JsonPropertyAttribute(new object[] { (byte)64,
        "Lcom/fasterxml/jackson/annotation/JsonProperty;","value","isReductionTimeIncludedInWorkingTime" })]
        public override bool isReductionTimeIncludedInWorkingTime()
        {
            // Jackson writes this value under the name isReductionTimeIncludedInWorkingTime. The
            // Json holder setter and the Builder setter read back that same name.
            return this.reductionTimeIncluded;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StartReductionTimeIncludeDefinition withIsReductionTimeIncludedInWorkingTime(
            bool isReductionTimeIncludedInWorkingTime)
        {
            int num;
            num = isReductionTimeIncludedInWorkingTime ? 1 : 0;
            // An equal value skips the allocation. For example, an instance holding true returns
            // itself when called with true, and returns a new instance holding false when called
            // with false.
            return this.reductionTimeIncluded == (num != 0) ? this : new StartReductionTimeIncludeDefinition(num != 0);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool equals([Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]object obj)
        {
            // The reference check is a shortcut. A null, an object of another type, or the Json
            // holder fails the is test and gives false.
            if (this == obj)
                return true;
            return (!(obj is StartReductionTimeIncludeDefinition) ||
            !this.equalTo(0,(StartReductionTimeIncludeDefinition)obj) ? 0 : 1) != 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            int i;
            // The hash starts at 5381, and each step adds (h << 5) + x, which is h*33 + x. Guava's
            // Booleans.hashCode gives 1231 for true and 1237 for false. So true hashes to 177573 +
            // 1231 = 178804 and false to 178810, which matches equals.
            i = 5381;
            i += (i << 5) + Booleans.hashCode(this.reductionTimeIncluded);
            return i;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string toString()
        {
            // The output looks like
            // StartReductionTimeIncludeDefinition{isReductionTimeIncludedInWorkingTime=true}.
            // omitNullValues changes nothing here, because a bool is never null.
            return MoreObjects.toStringHelper("StartReductionTimeIncludeDefinition").omitNullValues().add(
            "isReductionTimeIncludedInWorkingTime",this.reductionTimeIncluded).toString();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Obsolete]
        [DeprecatedAttribute(new object[] { (byte)64,"Ljava/lang/Deprecated;" })]
        [JsonCreatorAttribute(new object[] { (byte)64,"Lcom/fasterxml/jackson/annotation/JsonCreator;",
        "mode",new object[] { (byte)101,
        "Lcom/fasterxml/jackson/annotation/JsonCreator+Mode, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;","DELEGATING" } })]
        internal static StartReductionTimeIncludeDefinition fromJson(StartReductionTimeIncludeDefinition.Json json)
        {
            StartReductionTimeIncludeDefinition.Builder builder;
            builder = StartReductionTimeIncludeDefinition.builder();
            // The IsSet flag separates an explicit false from an absent property. When the
            // property is absent, the builder's required bit stays set and build throws
            // IllegalStateException naming isReductionTimeIncludedInWorkingTime.
            if (json.isReductionTimeIncludedInWorkingTimeIsSet)
                builder.isReductionTimeIncludedInWorkingTime(json.includeReductionTimeInput);
            return builder.build();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StartReductionTimeIncludeDefinition of(bool isReductionTimeIncludedInWorkingTime)
        {
            int num;
            num = isReductionTimeIncludedInWorkingTime ? 1 : 0;
            // of skips the builder. A bool always has a value, so there is no required-field check
            // to make.
            return new StartReductionTimeIncludeDefinition(num != 0);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static StartReductionTimeIncludeDefinition copyOf(
            AbstractOptimizationConfig.AbstractStartReductionTimeIncludeDefinition instance)
        {
            // An instance of this class is returned as is, because it is immutable. Any other
            // subtype is copied through the builder. A Json holder passed here makes the from call
            // throw, because its getter throws.
            return instance is StartReductionTimeIncludeDefinition ?
            (StartReductionTimeIncludeDefinition)instance : StartReductionTimeIncludeDefinition.builder().from(
            instance).build();
        }
        [System.Obsolete]
        [SourceFile(null)]
        [DeprecatedAttribute(new object[] { (byte)64,"Ljava/lang/Deprecated;" })]
        [JsonDeserializeAttribute(new object[] { (byte)64,
        "Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;" })]
        [JsonAutoDetectAttribute(new object[] { (byte)64,"Lcom/fasterxml/jackson/annotation/JsonAutoDetect;",
        "fieldVisibility",new object[] { (byte)101,
        "Lcom/fasterxml/jackson/annotation/JsonAutoDetect+Visibility, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;","NONE" } })]
        internal sealed class Json:AbstractOptimizationConfig.AbstractStartReductionTimeIncludeDefinition
        {
            // This holds the parsed value. It means something only when
            // isReductionTimeIncludedInWorkingTimeIsSet is true.
            internal bool includeReductionTimeInput;
            // This is needed because both a JSON false and a missing property leave the bool field
            // false.
            internal bool isReductionTimeIncludedInWorkingTimeIsSet;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Json():base()
            {
            }
            [JsonPropertyAttribute(new object[] { (byte)64,
        "Lcom/fasterxml/jackson/annotation/JsonProperty;","value","isReductionTimeIncludedInWorkingTime" })]
            public void setIsReductionTimeIncludedInWorkingTime(bool val)
            {
                int num;
                num = val ? 1 : 0;
                this.includeReductionTimeInput = num != 0;
                // The flag is set after the value is stored, so fromJson sees both together.
                this.isReductionTimeIncludedInWorkingTimeIsSet = true;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override bool isReductionTimeIncludedInWorkingTime()
            {
                // The holder only carries data into fromJson. Reading through the abstract getter
                // always throws.
                throw new UnsupportedOperationException();
            }
        }
        // Every use shown passes null of this type, only to choose a constructor overload.
        [SpecialName]
        [InnerClass(null,Modifiers.Static|Modifiers.Synthetic)]
        [EnclosingMethod(null,null,null)]
        [SourceFile(null)]
        [Modifiers(Modifiers.Synthetic|Modifiers.Super)]
        internal class SyntheticConstructorTagForReductionTime:Object
        {
            internal SyntheticConstructorTagForReductionTime()
            {
                throw null;
            }
        }
        [SourceFile(null)]
        public sealed class Builder:Object
        {
            /// <summary>
            /// The mask for the single required property. build succeeds only once this bit has
            /// been cleared.
            /// </summary>
            private const long INIT_BIT_IS_REDUCTION_TIME_INCLUDED_IN_WORKING_TIME = 1L;
            /// <summary>
            /// Bits stay set while required properties are still missing. The private constructor
            /// starts this at 1.
            /// </summary>
            private long initBits;
            private bool reductionTimeIncluded;
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Synthetic)]
            internal Builder(StartReductionTimeIncludeDefinition.SyntheticConstructorTagForReductionTime tag):this()
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public StartReductionTimeIncludeDefinition build()
            {
                // For example, builder().build() with no setter call finds initBits at 1 and
                // throws, with a message listing the missing name.
                if (this.initBits != 0L)
                    throw new IllegalStateException(this.formatRequiredAttributesMessage());
                return new StartReductionTimeIncludeDefinition(this.reductionTimeIncluded,
                (StartReductionTimeIncludeDefinition.SyntheticConstructorTagForReductionTime)null);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StartReductionTimeIncludeDefinition.Builder from(
                AbstractOptimizationConfig.AbstractStartReductionTimeIncludeDefinition abstractStartReductionTimeIncludeDefinition)
            {
                // A null argument throws NullPointerException with the message "instance" before
                // any getter is called.
                Objects.requireNonNull((object)abstractStartReductionTimeIncludeDefinition,"instance");
                this.isReductionTimeIncludedInWorkingTime(
                    abstractStartReductionTimeIncludeDefinition.isReductionTimeIncludedInWorkingTime());
                return this;
            }
            [JsonPropertyAttribute(new object[] { (byte)64,
        "Lcom/fasterxml/jackson/annotation/JsonProperty;","value","isReductionTimeIncludedInWorkingTime" })]
            public StartReductionTimeIncludeDefinition.Builder isReductionTimeIncludedInWorkingTime(bool b)
            {
                int num;
                num = b ? 1 : 0;
                this.reductionTimeIncluded = num != 0;
                // Clearing the bit with &= ~1 is idempotent. Setting the flag twice is allowed,
                // and the last value wins.
                this.initBits &= ~INIT_BIT_IS_REDUCTION_TIME_INCLUDED_IN_WORKING_TIME;
                return this;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private Builder()
            {
                this.initBits = 1L;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private string formatRequiredAttributesMessage()
            {
                ArrayList missing;
                missing = new ArrayList();
                // Each bit still set adds its property name. With one bit, the list is either
                // empty or holds just this name.
                if ((this.initBits & 1L) != 0L)
                    missing.add((object)"isReductionTimeIncludedInWorkingTime");
                return new StringBuilder().append("Cannot build StartReductionTimeIncludeDefinition, some of required attributes are not set ").append((object)missing).toString();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public StartReductionTimeIncludeDefinition.Builder from(
                StartReductionTimeIncludeDefinition startReductionTimeIncludeDefinition)
            {
                // The cast picks the internal overload, so both from methods copy in the same way.
                return this.from((AbstractOptimizationConfig.AbstractStartReductionTimeIncludeDefinition)
                startReductionTimeIncludeDefinition);
            }
        }
    }
}
