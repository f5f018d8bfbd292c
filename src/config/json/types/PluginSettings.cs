/*
 * Holds an immutable list of plugin settings and maps it to and from JSON with Jackson. Jackson
 * first binds the "plugins" property onto the nested Json holder through its setter, then passes
 * that holder to fromJson, which copies the items through a Builder into a new PluginSettings.
 * Code creates instances through builder(), of(...), copyOf or withPlugins, and each path ends in
 * ImmutableList.copyOf or a Guava list builder, so the held list cannot change after construction.
 * Serialization reads plugins() under the same "plugins" name, and equality, hash code and string
 * form depend only on that list.
 */
#pragma warning disable CS0626 // 'native' methods disable compiler optimization and may behave differently

using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.@base;
using com.google.common.collect;
using IKVM.Attributes;
using ikvm.runtime;
using java.lang;
using java.util;
using javax.annotation;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Array = java.lang.reflect.Array;
namespace com.draravan.jopt.config.json.types
{
    [NonNestedInnerClass("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
    [SourceFile(@"jopt-core/src/main/java/com/draravan/jopt/config/json/types/AuxiliaryConfig.java")]
    [JsonIgnoreProperties(ignoreUnknown = true)]
    [ParametersAreNonnullByDefault]
    [CheckReturnValue]
    public sealed partial class PluginSettings : AbstractJSONConfig.AbstractPluginSettings
    {
        /// <summary>
        /// Empty marker type whose only role here is to give the Builder and PluginSettings
        /// constructors distinct signatures; callers pass null for it.
        /// </summary>
        [SpecialName]
        [InnerClass(null, Modifiers.Static | Modifiers.Synthetic)]
        [SourceFile(@"jopt-core/src/main/java/com/draravan/jopt/config/json/types/AuxiliaryConfig.java")]
        internal class ConstructorMarker : Object
        {
        }

        [NonNestedInnerClass("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
        [System.Obsolete]
        [SourceFile(@"jopt-core/src/main/java/com/draravan/jopt/config/json/types/PluginSettings.java")]
        [Deprecated]
        [JsonDeserialize]
        [JsonAutoDetect(fieldVisibility = com.fasterxml.jackson.annotation.JsonAutoDetect.Visibility.NONE)]
        internal sealed partial class Json : AbstractJSONConfig.AbstractPluginSettings
        {
            /// <summary>
            /// Receives the "plugins" array from JSON; Json is only a binding target, and fromJson
            /// reads this field directly instead of going through plugins().
            /// </summary>
            [Signature("Ljava/util/List<Lcom/draravan/jopt/config/json/types/PluginSetting;>;")]
            internal List pluginItems;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Json()
            {
                // Starts as an empty immutable list, so a JSON document without a "plugins"
                // property still reaches fromJson with a list and yields an empty PluginSettings.
                pluginItems = ImmutableList.of();
            }

            [Signature("(Ljava/util/List<Lcom/draravan/jopt/config/json/types/PluginSetting;>;)V")]
            [JsonProperty("plugins")]
            [DynamicAnnotation(new object[] {
                (byte) 64,
                "Lio/swagger/v3/oas/annotations/media/Schema;",
                "description",
                "The plugins",
                "name",
                "plugins",
                "requiredMode",
                new object[] { (byte) 101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }
            })]
            public void setPlugins(List list)
            {
                // Jackson calls this for the "plugins" property; an explicit JSON null stores null
                // here, which fromJson skips, giving an empty list.
                pluginItems = list;
            }

            [Signature("()Ljava/util/List<Lcom/draravan/jopt/config/json/types/PluginSetting;>;")]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override List plugins()
            {
                // fromJson reads pluginItems directly, so this accessor is not part of the binding
                // path; calling it throws UnsupportedOperationException.
                throw new java.lang.UnsupportedOperationException();
            }
        }

        [SourceFile(@"jopt-core/src/main/java/com/draravan/jopt/config/json/types/PluginSettings.java")]
        public sealed partial class Builder : Object
        {
            /// <summary>
            /// Collects items in insertion order; build() takes a snapshot into an ImmutableList,
            /// so items added after a build do not change an instance already built.
            /// </summary>
            [Signature("Lcom/google/common/collect/ImmutableList$Builder<Lcom/draravan/jopt/config/json/types/PluginSetting;>;")]
            private ImmutableList.Builder plugins;

            /// <summary>
            /// Reached from PluginSettings.builder() with a null marker; it chains to the private
            /// constructor that creates the list builder.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [ModifiersAttribute(Modifiers.Synthetic)]
            internal Builder(ConstructorMarker constructorMarker) : this()
            {
            }

            [Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/json/types/PluginSetting;>;)Lcom/draravan/jopt/config/json/types/PluginSettings$Builder;")]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder addAllPlugins(Iterable iterable)
            {
                // Appends every element in iteration order; Guava's builder rejects null elements
                // with a NullPointerException, so a single null item fails the whole call.
                plugins.addAll(iterable);
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public PluginSettings build()
            {
                // Passes null as both the source instance and the marker; only the built list
                // reaches the stored field.
                return new PluginSettings(null, plugins.build(), null);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private Builder()
            {
                plugins = ImmutableList.builder();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder addPlugins(PluginSetting ps)
            {
                // Returns the same builder so calls chain: builder().addPlugins(a).addPlugins(b,
                // c).build() holds a, b, c in that order.
                plugins.add(ps);
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder addPlugins(params PluginSetting[] psarr)
            {
                // The cast selects Guava's varargs add overload, so each array element is appended
                // on its own rather than the array being added as one element.
                plugins.add((object[]) psarr);
                return this;
            }
        }

        /// <summary>
        /// The only state of a PluginSettings: immutable, in the order supplied, and the sole input
        /// to equals, hashCode and toString.
        /// </summary>
        [Signature("Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/json/types/PluginSetting;>;")]
        private readonly ImmutableList pluginList;

        [Signature("(Lcom/draravan/jopt/config/json/types/PluginSettings;Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/json/types/PluginSetting;>;)V")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private PluginSettings(PluginSettings from, ImmutableList plugins)
        {
            // Stores the given list as is; the callers shown pass an ImmutableList they have just
            // built or copied.
            this.pluginList = plugins;
        }

        [Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/json/types/PluginSetting;>;)V")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private PluginSettings(Iterable plugins)
        {
            // Copies the iterable so later changes to the caller's collection do not reach this
            // instance; copyOf throws NullPointerException for null elements.
            this.pluginList = ImmutableList.copyOf(plugins);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Builder builder()
        {
            // The null marker only selects the internal Builder constructor.
            return new Builder(null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool equalTo(int n, PluginSettings pluginSettings)
        {
            // ImmutableList equality compares elements in order, so [a, b] and [b, a] are not
            // equal.
            return pluginList.equals(pluginSettings.pluginList);
        }

        [Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/json/types/PluginSetting;>;)Lcom/draravan/jopt/config/json/types/PluginSettings;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PluginSettings of(Iterable iterable)
        {
            return new PluginSettings(iterable);
        }

        [Signature("()Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/json/types/PluginSetting;>;")]
        [JsonProperty("plugins")]
        [DynamicAnnotation(new object[] {
            (byte) 64,
            "Lio/swagger/v3/oas/annotations/media/Schema;",
            "description",
            "The plugins",
            "name",
            "plugins",
            "requiredMode",
            new object[] { (byte) 101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }
        })]
        public override ImmutableList plugins()
        {
            return pluginList;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PluginSettings withPlugins(params PluginSetting[] array)
        {
            // Always creates a new instance from a fresh copy of the array, even when its contents
            // match the current list.
            ImmutableList list = ImmutableList.copyOf((object[]) array);
            return new PluginSettings(this, list);
        }

        [Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/json/types/PluginSetting;>;)Lcom/draravan/jopt/config/json/types/PluginSettings;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PluginSettings withPlugins(Iterable iterable)
        {
            // Reference check only: passing back the very list returned by plugins() returns this,
            // while an equal but distinct list still produces a new instance.
            if ((object) pluginList == (object) iterable)
                return this;
            ImmutableList list = ImmutableList.copyOf(iterable);
            return new PluginSettings(this, list);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool equals([Nullable] object obj)
        {
            if ((object) this == obj)
            {
                return true;
            }
            int num;
            if (obj is PluginSettings)
            {
                // The list comparison runs only after the type check, so objects of other types,
                // and null, give false.
                num = this.equalTo(0, (PluginSettings) obj) ? 1 : 0;
            }
            else
            {
                num = 0;
            }

            return num != 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            int num = 5381;
            // Adds the list hash to 5381 * 33, since 5381 + (5381 << 5) = 177573; an empty list
            // hashes to 1, giving 177574, and larger sums wrap around in int arithmetic.
            num += (num << 5) + pluginList.hashCode();
            return num;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string toString()
        {
            // Produces text such as PluginSettings{plugins=[]} for an empty list; omitNullValues
            // drops the entry only when the list is null.
            return MoreObjects.toStringHelper("PluginSettings").omitNullValues().add("plugins", pluginList).toString();
        }

        [System.Obsolete]
        [Deprecated]
        [JsonCreator(mode = JsonCreator.Mode.DELEGATING)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static PluginSettings fromJson(Json json)
        {
            // Jackson calls this after binding the Json holder; a missing "plugins" property and
            // an explicit null both end in an empty list.
            var pluginSettingsBuilder = builder();
            if (json.pluginItems != null)
                pluginSettingsBuilder.addAllPlugins(json.pluginItems);
            return pluginSettingsBuilder.build();
        }

        [Signature("(Ljava/util/List<Lcom/draravan/jopt/config/json/types/PluginSetting;>;)Lcom/draravan/jopt/config/json/types/PluginSettings;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PluginSettings of(List list)
        {
            return of((Iterable) list);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static PluginSettings copyOf(AbstractJSONConfig.AbstractPluginSettings abstractPluginSettings)
        {
            if (abstractPluginSettings is PluginSettings)
                return (PluginSettings) abstractPluginSettings;
            // An existing PluginSettings is returned as is because it is already immutable; any
            // other implementation is rebuilt from its plugins() result.
            return builder().addAllPlugins(abstractPluginSettings.plugins()).build();
        }

        [ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [JsonProperty("plugins")]
        [DynamicAnnotation(new object[] {
            (byte) 64,
            "Lio/swagger/v3/oas/annotations/media/Schema;",
            "description",
            "The plugins",
            "name",
            "plugins",
            "requiredMode",
            new object[] { (byte) 101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }
        })]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List PluginsAsList()
        {
            // Exposes the same list under the List return type, with the same "plugins" JSON name
            // and schema annotation.
            return plugins();
        }

        [ModifiersAttribute(Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal PluginSettings(PluginSettings from, ImmutableList plugins, ConstructorMarker unused) : this(from, plugins)
        {
        }
    }
}
