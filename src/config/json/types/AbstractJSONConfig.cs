/*
 * Defines the abstract JSON configuration root and the nested setting shapes it is built from.
 * Jackson annotations bind each abstract type to a concrete type for both reading and writing, and
 * unknown JSON properties are ignored. Swagger Schema annotations document every accessor.
 * Optional sections come back as java.util.Optional, and several accessors supply defaults such as
 * a 365-day timeout, a 48-hour expiry and persistence flags. Plugin entries are checked by
 * requiring a non-empty plugin name and a jsonSetting that parses with the shared
 * ConfigSerialization mapper.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.config.serialize;
using com.draravan.jopt.config.types;
using com.draravan.jopt.config.types.ext;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.core;
using com.fasterxml.jackson.databind.annotation;
using io.swagger.v3.oas.annotations.media;
using IKVM.Attributes;
using java.lang;
using java.time;
using java.util;

namespace com.draravan.jopt.config.json.types
{
	/// <summary>
	/// Jackson reads and writes any AbstractJSONConfig as JSONConfig, so a concrete JSONConfig type
	/// must exist for binding to work. Unknown JSON fields are dropped instead of failing the
	/// parse, which lets older readers accept newer documents.
	/// </summary>
	[Implements("com.draravan.jopt.config.types.ext.ICheckConfigExtension")]
	[Modifiers(Modifiers.Public | Modifiers.Abstract | Modifiers.Super)]
	[JsonIgnoreProperties(ignoreUnknown = true)]
	[JsonDeserialize(@as = typeof(JSONConfig))]
	[JsonSerialize(@as = typeof(JSONConfig))]
	public abstract class AbstractJSONConfig : Object, ICheckConfigExtension
	{
		/// <summary>
		/// The Signature attribute types the Optional content as OptimizationKeySetting. An empty
		/// Optional stands for a section left out of the JSON, which the schema allows.
		/// </summary>
		[Modifiers(Modifiers.Public | Modifiers.Abstract)]
		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/json/types/OptimizationKeySetting;>;")]
		[Schema(description = "The keySetting", name = "keySetting", requiredMode = Schema.RequiredMode.__Enum.NOT_REQUIRED)]
		public abstract Optional keySetting();

		[Modifiers(Modifiers.Public | Modifiers.Abstract)]
		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/json/types/CreatorSetting;>;")]
		[Schema(description = "The creatorSetting", name = "creatorSetting", requiredMode = Schema.RequiredMode.__Enum.NOT_REQUIRED)]
		public abstract Optional creatorSetting();

		[Modifiers(Modifiers.Public | Modifiers.Abstract)]
		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/json/types/TextSolution;>;")]
		[Schema(description = "The textSolution", name = "textSolution", requiredMode = Schema.RequiredMode.__Enum.NOT_REQUIRED)]
		public abstract Optional textSolution();

		[Modifiers(Modifiers.Public | Modifiers.Abstract)]
		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/json/types/OptimizationPersistenceSetting;>;")]
		[Schema(description = "The persistenceSetting", name = "persistenceSetting", requiredMode = Schema.RequiredMode.__Enum.NOT_REQUIRED)]
		public abstract Optional persistenceSetting();

		/// <summary>
		/// The content is a PluginSettings, whose own plugins list is required once this section is
		/// present.
		/// </summary>
		[Modifiers(Modifiers.Public | Modifiers.Abstract)]
		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/json/types/PluginSettings;>;")]
		[Schema(description = "The PluginSettings", name = "pluginSettings", requiredMode = Schema.RequiredMode.__Enum.NOT_REQUIRED)]
		public abstract Optional pluginSettings();

		/// <summary>
		/// JsonFormat STRING makes Jackson write the Duration as ISO-8601 text, for example "PT2H"
		/// for two hours, rather than as a number.
		/// </summary>
		[Modifiers(Modifiers.Public)]
		[JsonFormat(Shape_Fields.STRING)]
		[Schema(description = "The timeout for the optimization run.", name = "timeOut", implementation = typeof(java.lang.String), example = "PT2H", requiredMode = Schema.RequiredMode.__Enum.NOT_REQUIRED)]
		public virtual Duration timeOut()
		{
			// A subclass that does not override this gets a 365-day limit, which Duration writes
			// as "PT8760H" (365 × 24 hours).
			return Duration.ofDays(365L);
		}

		/// <summary>
		/// The Modifiers attribute marks this constructor protected, while C# sees it as internal,
		/// so only code in this assembly can subclass directly.
		/// </summary>
		[Modifiers(Modifiers.Protected)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal AbstractJSONConfig()
		{
		}

		/// <summary>
		/// Receives the whole optimization config. As written it accepts any config without
		/// checking it; a subclass must override it to add rules.
		/// </summary>
		[Modifiers(Modifiers.Public)]
		[Signature("(Lcom/draravan/jopt/config/types/IOptimizationConfig<*>;)V")]
		public virtual void checkConfig(IOptimizationConfig a)
		{
		}

		/// <summary>
		/// Bound to TextSolution for both directions. The outer textSolution accessor wraps it in
		/// an Optional.
		/// </summary>
		[Modifiers(Modifiers.Public | Modifiers.Abstract | Modifiers.Super)]
		[InnerClass(null, Modifiers.Static | Modifiers.Public | Modifiers.Abstract)]
		[JsonIgnoreProperties(ignoreUnknown = true)]
		[JsonDeserialize(@as = typeof(TextSolution))]
		[JsonSerialize(@as = typeof(TextSolution))]
		public abstract class AbstractTextSolution : Object
		{
			/// <summary>
			/// Required inside the object, even though the whole text-solution section is optional
			/// on the root.
			/// </summary>
			[Modifiers(Modifiers.Public | Modifiers.Abstract)]
			[Schema(description = "The textSolution", name = "textSolution", requiredMode = Schema.RequiredMode.__Enum.REQUIRED)]
			public abstract string textSolution();

			[Modifiers(Modifiers.Protected)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal AbstractTextSolution()
			{
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Abstract | Modifiers.Super)]
		[InnerClass(null, Modifiers.Static | Modifiers.Public | Modifiers.Abstract)]
		[JsonIgnoreProperties(ignoreUnknown = true)]
		[JsonDeserialize(@as = typeof(CreatorSetting))]
		[JsonSerialize(@as = typeof(CreatorSetting))]
		public abstract class AbstractCreatorSetting : Object
		{
			[Modifiers(Modifiers.Public | Modifiers.Abstract)]
			[Schema(description = "The creator", name = "creator", requiredMode = Schema.RequiredMode.__Enum.NOT_REQUIRED)]
			public abstract string creator();

			[Modifiers(Modifiers.Protected)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal AbstractCreatorSetting()
			{
			}
		}

		/// <summary>
		/// Holds two flags that shape what the persistence stores; both default to false when not
		/// overridden.
		/// </summary>
		[Modifiers(Modifiers.Public | Modifiers.Abstract | Modifiers.Super)]
		[InnerClass(null, Modifiers.Static | Modifiers.Public | Modifiers.Abstract)]
		[JsonIgnoreProperties(ignoreUnknown = true)]
		[JsonDeserialize(@as = typeof(OptimizationPersistenceStratgySetting))]
		[JsonSerialize(@as = typeof(OptimizationPersistenceStratgySetting))]
		public abstract class AbstractOptimizationPersistenceStratgySetting : Object
		{
			[Modifiers(Modifiers.Public)]
			[Schema(description = "The saveOnlyResult", name = "saveOnlyResult", requiredMode = Schema.RequiredMode.__Enum.REQUIRED, example = "false")]
			public virtual bool saveOnlyResult()
			{
				return false;
			}

			/// <summary>
			/// Per the schema, this flag only matters when saveOnlyResult is false. The two
			/// accessors return independent defaults, so any code reading them has to apply that
			/// dependency itself.
			/// </summary>
			[Modifiers(Modifiers.Public)]
			[Schema(description = "The saveConnections. Only takes action if saveOnlyResult is false.", name = "saveConnections", requiredMode = Schema.RequiredMode.__Enum.NOT_REQUIRED, example = "false")]
			public virtual bool saveConnections()
			{
				return false;
			}

			[Modifiers(Modifiers.Protected)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal AbstractOptimizationPersistenceStratgySetting()
			{
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Abstract | Modifiers.Super)]
		[InnerClass(null, Modifiers.Static | Modifiers.Public | Modifiers.Abstract)]
		[JsonIgnoreProperties(ignoreUnknown = true)]
		[JsonDeserialize(@as = typeof(OptimizationPersistenceSetting))]
		[JsonSerialize(@as = typeof(OptimizationPersistenceSetting))]
		public abstract class AbstractOptimizationPersistenceSetting : Object
		{
			/// <summary>
			/// The content is a MongoOptimizationPersistenceSetting. An empty Optional means no
			/// Mongo-specific settings were given.
			/// </summary>
			[Modifiers(Modifiers.Public | Modifiers.Abstract)]
			[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/json/types/MongoOptimizationPersistenceSetting;>;")]
			[Schema(description = "The mongoSettings", name = "mongoSettings", requiredMode = Schema.RequiredMode.__Enum.NOT_REQUIRED)]
			public abstract Optional mongoSettings();

			[Modifiers(Modifiers.Protected)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal AbstractOptimizationPersistenceSetting()
			{
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Abstract | Modifiers.Super)]
		[InnerClass(null, Modifiers.Static | Modifiers.Public | Modifiers.Abstract)]
		[JsonIgnoreProperties(ignoreUnknown = true)]
		[JsonDeserialize(@as = typeof(PluginSettings))]
		[JsonSerialize(@as = typeof(PluginSettings))]
		public abstract class AbstractPluginSettings : Object
		{
			/// <summary>
			/// Unlike the root sections, this is a plain List of PluginSetting and is marked
			/// required, so a present PluginSettings object is expected to carry it.
			/// </summary>
			[Modifiers(Modifiers.Public | Modifiers.Abstract)]
			[Signature("()Ljava/util/List<Lcom/draravan/jopt/config/json/types/PluginSetting;>;")]
			[Schema(description = "The plugins", name = "plugins", requiredMode = Schema.RequiredMode.__Enum.REQUIRED)]
			public abstract List plugins();

			[Modifiers(Modifiers.Protected)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal AbstractPluginSettings()
			{
			}
		}

		/// <summary>
		/// Every accessor here except the constructor has a default body, so a concrete subclass
		/// may override none of them.
		/// </summary>
		[Modifiers(Modifiers.Public | Modifiers.Abstract | Modifiers.Super)]
		[InnerClass(null, Modifiers.Static | Modifiers.Public | Modifiers.Abstract)]
		[JsonIgnoreProperties(ignoreUnknown = true)]
		[JsonDeserialize(@as = typeof(MongoOptimizationPersistenceSetting))]
		[JsonSerialize(@as = typeof(MongoOptimizationPersistenceSetting))]
		public abstract class AbstractMongoOptimizationPersistenceSetting : Object
		{
			/// <summary>
			/// Defaults to true, so persistence is on whenever this section exists and does not set
			/// the flag otherwise.
			/// </summary>
			[Modifiers(Modifiers.Public)]
			[Schema(description = "The enablePersistence", name = "enablePersistence", requiredMode = Schema.RequiredMode.__Enum.REQUIRED)]
			public virtual bool enablePersistence()
			{
				return true;
			}

			[Modifiers(Modifiers.Public)]
			[Schema(description = "The secret that encrypts the result. If empty, no encryption is assigned. Important: Metadata and stream information like progress is always saved as decrypted clear text. Attention: The secret is not saved by Northwind Routing. If you loose the secret, the file CAN NOT be restored.", name = "secret", requiredMode = Schema.RequiredMode.__Enum.REQUIRED)]
			public virtual string secret()
			{
				return "";
			}

			/// <summary>
			/// Written as ISO-8601 text like timeOut. The schema uses the older required=false form
			/// instead of requiredMode.
			/// </summary>
			[Modifiers(Modifiers.Public)]
			[JsonFormat(Shape_Fields.STRING)]
			[Schema(description = "The document will be automatically deleted after this duration. The default value is 48 hours.", name = "expiry", implementation = typeof(java.lang.String), example = "PT48H", required = false)]
			public virtual Duration expiry()
			{
				// 48 hours is written as "PT48H", matching the schema example.
				return Duration.ofHours(48L);
			}

			[Modifiers(Modifiers.Public)]
			[Schema(description = "The optimizationPersistenceStratgySetting", name = "optimizationPersistenceStratgySetting", requiredMode = Schema.RequiredMode.__Enum.REQUIRED)]
			public virtual OptimizationPersistenceStratgySetting optimizationPersistenceStratgySetting()
			{
				// The default is whatever OptimizationPersistenceStratgySetting's builder produces
				// when no field is set.
				return OptimizationPersistenceStratgySetting.builder().build();
			}

			[Modifiers(Modifiers.Public)]
			[Schema(description = "The streamPersistenceStratgySetting", name = "streamPersistenceStratgySetting", requiredMode = Schema.RequiredMode.__Enum.REQUIRED)]
			public virtual StreamPersistenceStratgySetting streamPersistenceStratgySetting()
			{
				// The default is built the same way from StreamPersistenceStratgySetting's builder
				// with no field set.
				return StreamPersistenceStratgySetting.builder().build();
			}

			[Modifiers(Modifiers.Protected)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal AbstractMongoOptimizationPersistenceSetting()
			{
			}
		}

		/// <summary>
		/// All six flags default to true, so a default stream setting keeps progress, status,
		/// warnings and errors.
		/// </summary>
		[Modifiers(Modifiers.Public | Modifiers.Abstract | Modifiers.Super)]
		[InnerClass(null, Modifiers.Static | Modifiers.Public | Modifiers.Abstract)]
		[JsonIgnoreProperties(ignoreUnknown = true)]
		[JsonDeserialize(@as = typeof(StreamPersistenceStratgySetting))]
		[JsonSerialize(@as = typeof(StreamPersistenceStratgySetting))]
		public abstract class AbstractStreamPersistenceStratgySetting : Object
		{
			[Modifiers(Modifiers.Public)]
			[Schema(description = "The saveProgress", name = "saveProgress", requiredMode = Schema.RequiredMode.__Enum.REQUIRED)]
			public virtual bool saveProgress()
			{
				return true;
			}

			/// <summary>
			/// Per the schema, this only takes effect when saveProgress is true; the default body
			/// returns true regardless of that flag.
			/// </summary>
			[Modifiers(Modifiers.Public)]
			[Schema(description = "Cycle progress. Only takes action if saveProgress is true.", name = "cycleProgress", requiredMode = Schema.RequiredMode.__Enum.NOT_REQUIRED, example = "true")]
			public virtual bool cycleProgress()
			{
				return true;
			}

			[Modifiers(Modifiers.Public)]
			[Schema(description = "The saveStatus", name = "saveStatus", requiredMode = Schema.RequiredMode.__Enum.REQUIRED)]
			public virtual bool saveStatus()
			{
				return true;
			}

			/// <summary>
			/// Per the schema, this depends on saveStatus in the same way that cycleProgress
			/// depends on saveProgress.
			/// </summary>
			[Modifiers(Modifiers.Public)]
			[Schema(description = "Cycle status. Only takes action if saveStatus is true.", name = "cycleStatus", requiredMode = Schema.RequiredMode.__Enum.NOT_REQUIRED, example = "true")]
			public virtual bool cycleStatus()
			{
				return true;
			}

			[Modifiers(Modifiers.Public)]
			[Schema(description = "The saveWarning", name = "saveWarning", requiredMode = Schema.RequiredMode.__Enum.REQUIRED, example = "true")]
			public virtual bool saveWarning()
			{
				return true;
			}

			[Modifiers(Modifiers.Public)]
			[Schema(description = "The saveError", name = "saveError", requiredMode = Schema.RequiredMode.__Enum.REQUIRED, example = "true")]
			public virtual bool saveError()
			{
				return true;
			}

			[Modifiers(Modifiers.Protected)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal AbstractStreamPersistenceStratgySetting()
			{
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Abstract | Modifiers.Super)]
		[InnerClass(null, Modifiers.Static | Modifiers.Public | Modifiers.Abstract)]
		[JsonIgnoreProperties(ignoreUnknown = true)]
		[JsonDeserialize(@as = typeof(OptimizationKeySetting))]
		[JsonSerialize(@as = typeof(OptimizationKeySetting))]
		public abstract class AbstractOptimizationKeySetting : Object
		{
			/// <summary>
			/// Carried as a raw string. No check in this class reads or validates it.
			/// </summary>
			[Modifiers(Modifiers.Public | Modifiers.Abstract)]
			[Schema(description = "The jsonLicense", name = "jsonLicense", requiredMode = Schema.RequiredMode.__Enum.NOT_REQUIRED)]
			public abstract string jsonLicense();

			[Modifiers(Modifiers.Protected)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal AbstractOptimizationKeySetting()
			{
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Abstract | Modifiers.Super)]
		[InnerClass(null, Modifiers.Static | Modifiers.Public | Modifiers.Abstract)]
		[JsonIgnoreProperties(ignoreUnknown = true)]
		[JsonDeserialize(@as = typeof(PluginSetting))]
		[JsonSerialize(@as = typeof(PluginSetting))]
		public abstract class AbstractPluginSetting : Object
		{
			/// <summary>
			/// A raw JSON string embedded in the config. check() requires it to parse.
			/// </summary>
			[Modifiers(Modifiers.Public | Modifiers.Abstract)]
			[Schema(description = "The jsonSetting", name = "jsonSetting", requiredMode = Schema.RequiredMode.__Enum.REQUIRED)]
			public abstract string jsonSetting();

			[Modifiers(Modifiers.Public | Modifiers.Abstract)]
			[Schema(description = "The pluginName", name = "pluginName", requiredMode = Schema.RequiredMode.__Enum.REQUIRED)]
			public abstract string pluginName();

			/// <summary>
			/// Defaults to true, so listing a plugin with a setting turns it on unless this is
			/// overridden to false.
			/// </summary>
			[Modifiers(Modifiers.Public)]
			[Schema(description = "The plugin can be deactivated. By default, if a setting exists, the plugin is also activated", name = "isActive", requiredMode = Schema.RequiredMode.__Enum.REQUIRED)]
			public virtual bool isActive()
			{
				return true;
			}

			/// <summary>
			/// JsonIgnore keeps this static helper out of serialized output and schema binding. The
			/// result depends only on whether the shared mapper can build a tree from the text, for
			/// example "{\"a\":1}" gives true and a truncated "{\"a\":" gives false.
			/// </summary>
			[Modifiers(Modifiers.Static | Modifiers.Public)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonIgnore]
			public static bool isValid(string jsonString)
			{
				try
				{
					// The tree is discarded; only the success or failure of the parse matters.
					ConfigSerialization.objectMapper().readTree(jsonString);
				}
				catch (JacksonException)
				{
					// Only JacksonException is turned into false. Any other exception thrown while
					// parsing propagates to the caller.
					return false;
				}
				return true;
			}

			[Modifiers(Modifiers.Protected)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal AbstractPluginSetting()
			{
			}

			/// <summary>
			/// Runs two conditions through ConfigConditions.check, each with its own message. The
			/// name is tested before the JSON, so an entry that fails both reports the name
			/// condition first.
			/// </summary>
			[Modifiers(Modifiers.Protected)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal virtual void check()
			{
				// The test is on length alone, so "" fails it but a name of one space passes.
				ConfigConditions.check(!java.lang.String.instancehelper_isEmpty(pluginName()), "'pluginName' cannot be empty");
				// Reuses isValid, so the JSON is judged by the same mapper that
				// ConfigSerialization supplies for serialization.
				ConfigConditions.check(AbstractPluginSetting.isValid(jsonSetting()), "'jsonSetting' seems to be a non-valid JSON object.");
			}
		}
	}
}
