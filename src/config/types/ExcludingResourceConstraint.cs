/*
 * Immutable value object that holds a list of resources with priorities and a type name string,
 * and is written to and read from JSON through Jackson. Instances come from the static of
 * overloads, the strict Builder, the with-copy methods and the Jackson delegating creator
 * fromJson. fromJson first fills a mutable Json holder and then replays it into a Builder. Each of
 * these routes ends in validate, which runs the inherited check before the instance is returned.
 * When no type name is given, construction falls back to the base class's typeName and rejects a
 * null from it.
 */
using System;

namespace com.draravan.jopt.config.types
{


    [global::javax.annotation.ParametersAreNonnullByDefault]
    [global::com.fasterxml.jackson.annotation.JsonTypeName((string)"ExcludingResource")]
    [global::javax.annotation.CheckReturnValue]
    public sealed partial class ExcludingResourceConstraint : AbstractOptimizationConfig.AbstractExcludingResourceConstraint
    {
        /// <summary>
        /// Guava immutable list of the resources; the Builder and the of/with routes each produce
        /// one, and Guava rejects null elements while building it.
        /// </summary>
        private readonly global::com.google.common.collect.ImmutableList resourceList;
        /// <summary>
        /// Non-null after every construction route shown: each passes it through requireNonNull or
        /// takes a builder value that was checked that way.
        /// </summary>
        private readonly string typeNameValue;

        /// <summary>
        /// Serialized as the JSON "resources" property and returned as held; because the list is
        /// immutable, callers cannot change this instance through it.
        /// </summary>
        [global::IKVM.Attributes.Signature("()Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/ResourceWithPriority;>;")]
        [global::com.fasterxml.jackson.annotation.JsonProperty(value = "resources")]
        [global::io.swagger.v3.oas.annotations.media.Schema(description = "The list of resources that should NOT visit a certain node.", name = "resources", requiredMode = global::io.swagger.v3.oas.annotations.media.Schema.RequiredMode.REQUIRED)]
        public override global::com.google.common.collect.ImmutableList resources()
        {
            return this.resourceList;
        }


        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ExcludingResourceConstraint(global::com.draravan.jopt.config.types.ExcludingResourceConstraint.Builder builder)
            : base()
        {
            // Builds the accumulated list as a new immutable list, so later additions to the same
            // Builder do not reach this instance.
            this.resourceList = global::com.draravan.jopt.config.types.ExcludingResourceConstraint.Builder.GetResourcesBuilder(builder).build();
            // Example: for a builder whose typeName was never called, optBits is 0, so the base
            // class's typeName is used, and a null from it throws NullPointerException with
            // message "typeName". After typeName("X") the bit is set and "X" is taken.
            this.typeNameValue = !global::com.draravan.jopt.config.types.ExcludingResourceConstraint.Builder.HasTypeName(builder) ? (string)global::java.util.Objects.requireNonNull((object)base.typeName(), "typeName") : global::com.draravan.jopt.config.types.ExcludingResourceConstraint.Builder.GetTypeNameValue(builder);
        }

        /// <summary>
        /// Used by the with-copy methods, which already hold an immutable list and a non-null type
        /// name, so nothing is copied or checked here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/ResourceWithPriority;>;Ljava/lang/String;)V")]
        private ExcludingResourceConstraint(global::com.google.common.collect.ImmutableList resources, string typeName)
            : base()
        {
            this.resourceList = resources;
            this.typeNameValue = typeName;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/ResourceWithPriority;>;)V")]
        private ExcludingResourceConstraint(global::java.lang.Iterable i)
            : base()
        {
            // The elements are copied, so later changes to the source iterable are not seen; a
            // null iterable or element fails here.
            this.resourceList = global::com.google.common.collect.ImmutableList.copyOf(i);
            // The of factories give no type name, so it always comes from the base class default.
            this.typeNameValue = (string)global::java.util.Objects.requireNonNull((object)base.typeName(), "typeName");
        }

        /// <summary>
        /// Entry point for the strict builder; the marker argument is the default of a class type,
        /// null, and only selects the internal Builder constructor.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static global::com.draravan.jopt.config.types.ExcludingResourceConstraint.Builder builder()
        {
            return new global::com.draravan.jopt.config.types.ExcludingResourceConstraint.Builder(default(global::com.draravan.jopt.config.types.ExcludingResourceConstraint.ConstructorMarker));
        }


        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool equalTo(int synthetic, global::com.draravan.jopt.config.types.ExcludingResourceConstraint another)
        {
            // Both fields must match: the list by element-wise equality, the type name by string
            // equality.
            return (!this.resourceList.equals((object)another.resourceList) || !global::java.lang.String.instancehelper_equals(this.typeNameValue, (object)another.typeNameValue)) ? false : true;
        }

        /// <summary>
        /// Wraps any iterable of resources and validates the result; a failed copy throws before
        /// check runs.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/ResourceWithPriority;>;)Lcom/draravan/jopt/config/types/ExcludingResourceConstraint;")]
        public static global::com.draravan.jopt.config.types.ExcludingResourceConstraint of(global::java.lang.Iterable i)
        {
            return validate(new global::com.draravan.jopt.config.types.ExcludingResourceConstraint(i));
        }

        /// <summary>
        /// Shared final step: the inherited check runs on the instance, which is returned only if
        /// check does not throw.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static global::com.draravan.jopt.config.types.ExcludingResourceConstraint validate(global::com.draravan.jopt.config.types.ExcludingResourceConstraint instance)
        {
            instance.check();
            return instance;
        }

        /// <summary>
        /// Exposed as the JSON "typeName" property; the value is the one fixed at construction.
        /// </summary>
        [global::io.swagger.v3.oas.annotations.media.Schema(description = "The typeName of the object", name = "typeName", requiredMode = global::io.swagger.v3.oas.annotations.media.Schema.RequiredMode.REQUIRED, defaultValue = "ExcludingResource", example = "ExcludingResource")]
        [global::com.fasterxml.jackson.annotation.JsonProperty(value = "typeName")]
        public override string typeName()
        {
            return this.typeNameValue;
        }

        /// <summary>
        /// Always builds and validates a new instance, even when the array equals the current list;
        /// the current type name is kept.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::com.draravan.jopt.config.types.ExcludingResourceConstraint withResources(params global::com.draravan.jopt.config.types.ResourceWithPriority[] resources)
        {
            global::com.google.common.collect.ImmutableList list = global::com.google.common.collect.ImmutableList.copyOf((object[])resources);
            return validate(new global::com.draravan.jopt.config.types.ExcludingResourceConstraint(list, this.typeNameValue));
        }

        /// <summary>
        /// Returns this unchanged only when the argument is the very same list object held here; an
        /// equal but distinct list still yields a new validated copy.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/ResourceWithPriority;>;)Lcom/draravan/jopt/config/types/ExcludingResourceConstraint;")]
        public global::com.draravan.jopt.config.types.ExcludingResourceConstraint withResources(global::java.lang.Iterable i)
        {
            if (object.ReferenceEquals(this.resourceList, i))
            {
                return this;
            }

            global::com.google.common.collect.ImmutableList resources = global::com.google.common.collect.ImmutableList.copyOf(i);
            return validate(new global::com.draravan.jopt.config.types.ExcludingResourceConstraint(resources, this.typeNameValue));
        }

        /// <summary>
        /// A null argument throws before the comparison. An equal string returns this; otherwise
        /// the new instance shares the current list and gets the new name.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::com.draravan.jopt.config.types.ExcludingResourceConstraint withTypeName(string typeName)
        {
            string newValue = (string)global::java.util.Objects.requireNonNull((object)typeName, "typeName");
            if (global::java.lang.String.instancehelper_equals(this.typeNameValue, (object)newValue))
            {
                return this;
            }

            return validate(new global::com.draravan.jopt.config.types.ExcludingResourceConstraint(this.resourceList, newValue));
        }


        /// <summary>
        /// Reference equality short-circuits; null and objects of any other type compare unequal.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool equals([global::javax.annotation.Nullable]object obj)
        {
            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }

            return (obj is global::com.draravan.jopt.config.types.ExcludingResourceConstraint && this.equalTo(0, (global::com.draravan.jopt.config.types.ExcludingResourceConstraint)obj)) ? true : false;
        }

        /// <summary>
        /// Adding (num &lt;&lt; 5) to num multiplies it by 33, so each field folds in as hash =
        /// hash * 33 + fieldHash, starting at 5381.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            // Example: with both field hashes 0, 5381 becomes 5381 + 172192 = 177573, then 177573
            // + 5682336 = 5859909. Equal instances have equal field hashes and so the same result.
            int num = 5381;
            num += (num << 5) + this.resourceList.hashCode();
            num += (num << 5) + global::java.lang.String.instancehelper_hashCode(this.typeNameValue);
            return num;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string toString()
        {
            // Gives text of the form ExcludingResourceConstraint{resources=[...], typeName=...};
            // omitNullValues drops any field whose value is null.
            return global::com.google.common.@base.MoreObjects.toStringHelper("ExcludingResourceConstraint").omitNullValues().@add("resources", (object)this.resourceList).@add("typeName", (object)this.typeNameValue)
                .toString();
        }
        /// <summary>
        /// Jackson first binds the JSON into a Json holder, and this method replays it through the
        /// strict Builder. JSON input therefore gets the same defaults and check as instances built
        /// in code.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Obsolete]
        [global::java.lang.Deprecated]
        [global::com.fasterxml.jackson.annotation.JsonCreator(mode = global::com.fasterxml.jackson.annotation.JsonCreator.Mode.DELEGATING)]
        internal static global::com.draravan.jopt.config.types.ExcludingResourceConstraint fromJson(global::com.draravan.jopt.config.types.ExcludingResourceConstraint.Json json)
        {
            global::com.draravan.jopt.config.types.ExcludingResourceConstraint.Builder builder = ExcludingResourceConstraint.builder();
            // An explicit JSON null for resources leaves this field null; the builder then stays
            // empty rather than failing here.
            if (json.resourceList != null)
            {
                builder.addAllResources((global::java.lang.Iterable)json.resourceList);
            }

            // A missing or null typeName leaves the flag false, so the builder falls back to the
            // base class default.
            if (json.typeNameIsSet)
            {
                builder.typeName((string)json.typeNameValue);
            }

            return builder.build();
        }

        /// <summary>
        /// The cast selects the iterable overload; without it this call would resolve to this same
        /// List overload.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/ResourceWithPriority;>;)Lcom/draravan/jopt/config/types/ExcludingResourceConstraint;")]
        public static global::com.draravan.jopt.config.types.ExcludingResourceConstraint of(global::java.util.List l)
        {
            global::com.draravan.jopt.config.types.ExcludingResourceConstraint of = ExcludingResourceConstraint.of((global::java.lang.Iterable)l);
            return of;
        }

        /// <summary>
        /// Returns the argument itself when it is already this immutable type. Any other
        /// implementation is rebuilt from its resources and typeName, and a null typeName from it
        /// throws.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::com.draravan.jopt.config.types.ExcludingResourceConstraint copyOf(global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractExcludingResourceConstraint instance)
        {
            if (instance is global::com.draravan.jopt.config.types.ExcludingResourceConstraint)
            {
                return (global::com.draravan.jopt.config.types.ExcludingResourceConstraint)instance;
            }

            return ExcludingResourceConstraint.builder().addAllResources((global::java.lang.Iterable)instance.resources()).typeName((string)instance.typeName())
                .build();
        }

        /// <summary>
        /// Second accessor for the same JSON "resources" property, typed as java.util.List and
        /// hidden from editor completion; it returns the same immutable list.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [global::com.fasterxml.jackson.annotation.JsonProperty(value = "resources")]
        [global::io.swagger.v3.oas.annotations.media.Schema(description = "The list of resources that should NOT visit a certain node.", name = "resources", requiredMode = global::io.swagger.v3.oas.annotations.media.Schema.RequiredMode.REQUIRED)]
        public global::java.util.List ResourcesAsList()
        {
            return this.resources();
        }

        /// <summary>
        /// Needs a ConstructorMarker argument; the marker's type, not its value, selects this path
        /// to the private builder constructor.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal ExcludingResourceConstraint(global::com.draravan.jopt.config.types.ExcludingResourceConstraint.Builder builder, global::com.draravan.jopt.config.types.ExcludingResourceConstraint.ConstructorMarker marker)
            : this(builder)
        {
        }

        /// <summary>
        /// Forwards to validate; Builder.build uses it as its final step.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::com.draravan.jopt.config.types.ExcludingResourceConstraint ValidateInstance(global::com.draravan.jopt.config.types.ExcludingResourceConstraint instance)
        {
            return validate(instance);
        }

        [global::com.fasterxml.jackson.databind.annotation.JsonDeserialize]
        [global::com.fasterxml.jackson.annotation.JsonAutoDetect(fieldVisibility = global::com.fasterxml.jackson.annotation.JsonAutoDetect.Visibility.NONE)]
        [global::System.Obsolete]
        [global::com.fasterxml.jackson.annotation.JsonTypeInfo(use = global::com.fasterxml.jackson.annotation.JsonTypeInfo.Id.NONE)]
        [global::java.lang.Deprecated]
        internal sealed partial class Json : AbstractOptimizationConfig.AbstractExcludingResourceConstraint
        {
            /// <summary>
            /// Starts as an empty immutable list and is replaced by whatever Jackson passes to
            /// setResources, which may be null or mutable.
            /// </summary>
            internal global::java.util.List resourceList;
            internal string typeNameValue;
            /// <summary>
            /// Tells "not given" apart from "given"; a null typeName counts as not given.
            /// </summary>
            internal bool typeNameIsSet;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal Json()
                : base()
            {
                // An empty default means a document without "resources" yields an empty list
                // rather than null.
                this.resourceList = global::com.google.common.collect.ImmutableList.of();
            }

            [global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/ResourceWithPriority;>;)V")]
            [global::com.fasterxml.jackson.annotation.JsonProperty(value = "resources")]
            [global::io.swagger.v3.oas.annotations.media.Schema(description = "The list of resources that should NOT visit a certain node.", name = "resources", requiredMode = global::io.swagger.v3.oas.annotations.media.Schema.RequiredMode.REQUIRED)]
            public void setResources(global::java.util.List resources)
            {
                // Stored without copying; fromJson copies the elements into the builder's own
                // immutable list.
                this.resourceList = resources;
            }


            [global::com.fasterxml.jackson.annotation.JsonProperty(value = "typeName")]
            [global::io.swagger.v3.oas.annotations.media.Schema(description = "The typeName of the object", name = "typeName", requiredMode = global::io.swagger.v3.oas.annotations.media.Schema.RequiredMode.REQUIRED, defaultValue = "ExcludingResource", example = "ExcludingResource")]
            public void setTypeName(string typeName)
            {
                this.typeNameValue = typeName;
                // Example: {"typeName": null} leaves the flag false, so fromJson keeps the builder
                // default instead of passing null to Builder.typeName, which would throw.
                this.typeNameIsSet = !(null == typeName);
            }


            /// <summary>
            /// The holder only carries data into fromJson; reading it through the base accessors
            /// throws UnsupportedOperationException.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/ResourceWithPriority;>;")]
            public override global::java.util.List resources()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }


            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string typeName()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }


        }


        /// <summary>
        /// Its only constructor is private to it, so callers pass the default value, null; it
        /// serves purely as a parameter type that marks the internal constructors.
        /// </summary>
        internal class ConstructorMarker : global::java.lang.Object
        {
            private ConstructorMarker()
            {
            }
        }


        public sealed partial class Builder : global::java.lang.Object
        {
            /// <summary>
            /// Bit flags for optional attributes. Bit 0x1 records that typeName was called, and
            /// both the strict check and the outer constructor's default logic read it.
            /// </summary>
            private long optBits;
            /// <summary>
            /// Accumulates resources in call order across addResources and addAllResources.
            /// </summary>
            private global::com.google.common.collect.ImmutableList.Builder resources;
            /// <summary>
            /// Holds a value only after typeName is called; before that it stays null and is not
            /// read, because the bit is clear.
            /// </summary>
            private string typeNameValue;


            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal Builder(global::com.draravan.jopt.config.types.ExcludingResourceConstraint.ConstructorMarker marker)
                : this()
            {
            }

            /// <summary>
            /// The outer constructor reads the builder's private accumulator through this accessor;
            /// HasTypeName and GetTypeNameValue do the same for the type name.
            /// </summary>
            internal static global::com.google.common.collect.ImmutableList.Builder GetResourcesBuilder(global::com.draravan.jopt.config.types.ExcludingResourceConstraint.Builder builder)
            {
                return builder.resources;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool HasTypeName(global::com.draravan.jopt.config.types.ExcludingResourceConstraint.Builder builder)
            {
                return builder.typeNameIsSet();
            }

            internal static string GetTypeNameValue(global::com.draravan.jopt.config.types.ExcludingResourceConstraint.Builder builder)
            {
                return builder.typeNameValue;
            }


            /// <summary>
            /// Appends every element in iteration order and can be called repeatedly; Guava rejects
            /// a null element with NullPointerException.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/ResourceWithPriority;>;)Lcom/draravan/jopt/config/types/ExcludingResourceConstraint$Builder;")]
            public global::com.draravan.jopt.config.types.ExcludingResourceConstraint.Builder addAllResources(global::java.lang.Iterable elements)
            {
                this.resources.addAll(elements);
                return this;
            }

            /// <summary>
            /// Each call creates and validates a new instance from the current state. The builder
            /// stays usable afterwards, but a second typeName call still throws.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public global::com.draravan.jopt.config.types.ExcludingResourceConstraint build()
            {
                // The marker argument routes to the internal constructor, which reads this
                // builder's state; ValidateInstance then runs the check.
                return ExcludingResourceConstraint.ValidateInstance(new global::com.draravan.jopt.config.types.ExcludingResourceConstraint(this, default(global::com.draravan.jopt.config.types.ExcludingResourceConstraint.ConstructorMarker)));
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::com.fasterxml.jackson.annotation.JsonProperty(value = "typeName")]
            public global::com.draravan.jopt.config.types.ExcludingResourceConstraint.Builder typeName(string typeName)
            {
                // Strict builder: a second typeName call throws IllegalStateException naming the
                // attribute, even when the value is the same.
                ExcludingResourceConstraint.Builder.checkNotIsSet((bool)this.typeNameIsSet(), (string)"typeName");
                // Null is rejected before the bit is set, so a failed call leaves the attribute
                // unset and it can still be set later.
                this.typeNameValue = (string)global::java.util.Objects.requireNonNull((object)typeName, "typeName");

                // Example: optBits 0 becomes 1, so typeNameIsSet reports true from then on.
                this.optBits |= 0x1;
                return this;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private Builder()
            {
                // Fresh empty accumulator; outside callers reach this only through the marker
                // constructor.
                this.resources = global::com.google.common.collect.ImmutableList.builder();
            }


            /// <summary>
            /// Throws only when isSet is true, with the attribute name appended to the message;
            /// otherwise it returns without effect.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static void checkNotIsSet(bool isSet, string name)
            {
                int num = isSet ? 1 : 0;

                if (num != 0)
                {
                    string msg = "Builder of ExcludingResourceConstraint is strict, attribute is already set: " + name;

                    throw new global::java.lang.IllegalStateException((string)msg);
                }
            }

            private bool typeNameIsSet()
            {
                // Tests only bit 0x1; other bits of optBits are not read here.
                return (this.optBits & 0x1L) != 0L;
            }

            /// <summary>
            /// Appends a single element; Guava rejects a null one.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public global::com.draravan.jopt.config.types.ExcludingResourceConstraint.Builder addResources(global::com.draravan.jopt.config.types.ResourceWithPriority element)
            {
                this.resources.add(element);
                return this;
            }

            /// <summary>
            /// Appends the array elements in order; an empty array adds nothing.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public global::com.draravan.jopt.config.types.ExcludingResourceConstraint.Builder addResources(params global::com.draravan.jopt.config.types.ResourceWithPriority[] elements)
            {
                this.resources.add((object[])elements);
                return this;
            }
        }
    }


}
