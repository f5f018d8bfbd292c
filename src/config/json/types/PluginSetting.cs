/*
 * Immutable plugin setting that holds a plugin name, an active flag and a JSON setting string, and
 * is read from and written to JSON through Jackson. New instances come from a strict staged
 * Builder, from of(), from copyOf() or from the with* copies, and each of these paths ends in
 * validate(), which runs the base class's check(). Jackson first deserializes into the mutable
 * Json holder. fromJson then replays only the fields that holder saw into a Builder, so a missing
 * required field fails at build time. Equality, the hash code and the text form all cover the
 * three fields.
 */
using System.ComponentModel;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.@base;
using com.google.common.primitives;
using IKVM.Attributes;
using java.lang;
using java.util;
using javax.annotation;
using Object = java.lang.Object;

namespace com.draravan.jopt.config.json.types
{
	/// <summary>
	/// ignoreUnknown lets JSON that carries extra keys deserialize instead of failing on them.
	/// </summary>
	[ParametersAreNonnullByDefault]
	[CheckReturnValue]
	[JsonIgnoreProperties(ignoreUnknown = true)]
	public sealed class PluginSetting : AbstractJSONConfig.AbstractPluginSetting
	{
		private readonly string pluginNameValue;

		private readonly bool isActiveValue;

		private readonly string jsonSettingValue;

		/// <summary>
		/// Reached only from build(), after checkRequiredAttributes has confirmed that both strings
		/// were set. When isActive was never given, the flag falls back to the base class's
		/// isActive() default.
		/// </summary>
		private PluginSetting(PluginSetting.Builder builder)
		{
			this.pluginNameValue = PluginSetting.Builder.GetPluginName(builder);
			this.jsonSettingValue = PluginSetting.Builder.GetJsonSetting(builder);
			this.isActiveValue = (PluginSetting.Builder.HasActiveValue(builder) ? PluginSetting.Builder.GetIsActive(builder) : base.isActive());
		}

		/// <summary>
		/// Backs of(): both strings are null-checked here, and the active flag takes the base
		/// default.
		/// </summary>
		private PluginSetting(string pluginName, string jsonSetting)
		{
			this.pluginNameValue = (string)Objects.requireNonNull(pluginName, "pluginName");
			this.jsonSettingValue = (string)Objects.requireNonNull(jsonSetting, "jsonSetting");
			this.isActiveValue = base.isActive();
		}

		/// <summary>
		/// Field-by-field constructor for the with* copies. It does no null checks of its own,
		/// because callers pass values that were already checked or that come from an existing
		/// instance.
		/// </summary>
		private PluginSetting(string pluginName, bool active, string jsonSetting)
		{
			this.pluginNameValue = pluginName;
			this.isActiveValue = active;
			this.jsonSettingValue = jsonSetting;
		}

		/// <summary>
		/// Returns the first stage, so callers must give pluginName and then jsonSetting before
		/// build becomes reachable. The Builder constructor ignores the null token it is given.
		/// </summary>
		public static PluginSetting.PluginNameBuildStage builder()
		{
			return new PluginSetting.Builder(null);
		}

		/// <summary>
		/// Compares all three fields, with strings compared by value. The name and the flag are
		/// checked first, so a mismatch there skips the JSON string comparison.
		/// </summary>
		private bool equalTo(int index, PluginSetting another)
		{
			return (!String.instancehelper_equals(pluginNameValue, another.pluginNameValue) || isActiveValue != another.isActiveValue) ? false : String.instancehelper_equals(jsonSettingValue, another.jsonSettingValue);
		}

		/// <summary>
		/// Runs the base class's check() on a finished instance and returns it unchanged, so if
		/// check() throws, the creating call throws too.
		/// </summary>
		private static PluginSetting validate(PluginSetting instance)
		{
			instance.check();
			return instance;
		}

		/// <summary>
		/// The JSON key and the attached schema both name this field and mark it as required.
		/// </summary>
		[JsonProperty("pluginName")]
		[DynamicAnnotation(new object[]
		{
			(byte)64,
			"Lio/swagger/v3/oas/annotations/media/Schema;",
			"description",
			"The pluginName",
			"name",
			"pluginName",
			"requiredMode",
			new object[]
			{
				(byte)101,
				"Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;",
				"REQUIRED"
			}
		})]
		public override string pluginName()
		{
			return pluginNameValue;
		}

		[JsonProperty("isActive")]
		[DynamicAnnotation(new object[]
		{
			(byte)64,
			"Lio/swagger/v3/oas/annotations/media/Schema;",
			"description",
			"The plugin can be deactivated. By default, if a setting exists, the plugin is also activated",
			"name",
			"isActive",
			"requiredMode",
			new object[]
			{
				(byte)101,
				"Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;",
				"REQUIRED"
			}
		})]
		public override bool isActive()
		{
			return isActiveValue;
		}

		[JsonProperty("jsonSetting")]
		[DynamicAnnotation(new object[]
		{
			(byte)64,
			"Lio/swagger/v3/oas/annotations/media/Schema;",
			"description",
			"The jsonSetting",
			"name",
			"jsonSetting",
			"requiredMode",
			new object[]
			{
				(byte)101,
				"Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;",
				"REQUIRED"
			}
		})]
		public override string jsonSetting()
		{
			return jsonSettingValue;
		}

		/// <summary>
		/// Null-checks the new name and returns this when it equals the current one, so an
		/// unchanged update allocates nothing. Otherwise it returns a validated copy that differs
		/// only in the name.
		/// </summary>
		public PluginSetting withPluginName(string str)
		{
			string text = (string)Objects.requireNonNull(str, "pluginName");
			return String.instancehelper_equals(pluginNameValue, text) ? this : PluginSetting.validate(new PluginSetting(text, isActiveValue, jsonSettingValue));
		}

		/// <summary>
		/// Returns this when the flag is unchanged, and otherwise a validated copy with only the
		/// flag replaced.
		/// </summary>
		public PluginSetting withIsActive(bool active)
		{
			int num = active ? 1 : 0;
			return (this.isActiveValue == (num != 0)) ? this : PluginSetting.validate(new PluginSetting(pluginNameValue, num != 0, jsonSettingValue));
		}

		public PluginSetting withJsonSetting(string str)
		{
			string text = (string)Objects.requireNonNull(str, "jsonSetting");
			return String.instancehelper_equals(jsonSettingValue, text) ? this : PluginSetting.validate(new PluginSetting(pluginNameValue, isActiveValue, text));
		}

		/// <summary>
		/// Equal references short-circuit to true, and any object that is not a PluginSetting, null
		/// included, is unequal.
		/// </summary>
		public override bool equals([Nullable] object obj)
		{
			if (this == obj)
			{
				return true;
			}
			return obj is PluginSetting && this.equalTo(0, (PluginSetting)obj);
		}

		/// <summary>
		/// djb2-style mix: each step computes h + (h &lt;&lt; 5) + x, which is 33 * h + x. Starting
		/// from 5381, after the name h is 177573 plus the name's hash. Guava's Booleans.hashCode
		/// then contributes 1231 for true or 1237 for false.
		/// </summary>
		public override int hashCode()
		{
			int num = 5381;
			num += (num << 5) + String.instancehelper_hashCode(pluginNameValue);
			num += (num << 5) + Booleans.hashCode(isActiveValue);
			return num + (num << 5) + String.instancehelper_hashCode(jsonSettingValue);
		}

		/// <summary>
		/// Null fields are left out of the text, and a full instance prints as
		/// PluginSetting{pluginName=..., isActive=..., jsonSetting=...}.
		/// </summary>
		public override string toString()
		{
			return MoreObjects.toStringHelper("PluginSetting").omitNullValues().@add("pluginName", pluginNameValue).@add("isActive", isActiveValue).@add("jsonSetting", jsonSettingValue).toString();
		}

		/// <summary>
		/// Delegating creator: Jackson first fills a Json holder, and this method copies only the
		/// fields the holder saw into a Builder. A missing pluginName or jsonSetting makes build
		/// throw an IllegalStateException that names the missing fields, while a missing isActive
		/// keeps the base default. The cast gives access to the Builder's unstaged methods, which
		/// allow this order of setting.
		/// </summary>
		[System.Obsolete]
		[Deprecated]
		[JsonCreator(new object[]
		{
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonCreator;",
			"mode",
			new object[]
			{
				(byte)101,
				"Lcom/fasterxml/jackson/annotation/JsonCreator$Mode;",
				"DELEGATING"
			}
		})]
		internal static PluginSetting fromJson(PluginSetting.Json json)
		{
			PluginSetting.Builder builder = (PluginSetting.Builder)PluginSetting.builder();
			bool flag = json.pendingPluginName != null;
			if (flag)
			{
				builder.pluginName(json.pendingPluginName);
			}
			flag = json.isActiveIsSet;
			if (flag)
			{
				builder.isActive(json.pendingIsActive);
			}
			flag = json.pendingJsonSetting != null;
			if (flag)
			{
				builder.jsonSetting(json.pendingJsonSetting);
			}
			return builder.build();
		}

		/// <summary>
		/// A null for either argument throws a NullPointerException that names that field, and the
		/// active flag gets the base default.
		/// </summary>
		public static PluginSetting of(string pluginName, string jsonSetting)
		{
			return PluginSetting.validate(new PluginSetting(pluginName, jsonSetting));
		}

		/// <summary>
		/// Returns an existing PluginSetting as it is, since instances are immutable. Any other
		/// implementation is rebuilt through its accessors, with isActive always set explicitly.
		/// </summary>
		internal static PluginSetting copyOf(AbstractJSONConfig.AbstractPluginSetting instance)
		{
			bool flag = instance is PluginSetting;
			PluginSetting result;
			if (flag)
			{
				result = (PluginSetting)instance;
			}
			else
			{
				result = ((PluginSetting.Builder)PluginSetting.builder()).pluginName(instance.pluginName()).isActive(instance.isActive()).jsonSetting(instance.jsonSetting()).build();
			}
			return result;
		}

		/// <summary>
		/// Entry point used by build(); it chains to the single-argument builder constructor.
		/// </summary>
		internal PluginSetting(PluginSetting.Builder builder, PluginSetting.BuilderToken token) : this(builder)
		{
		}

		internal static PluginSetting ValidateForBuild(PluginSetting instance)
		{
			return PluginSetting.validate(instance);
		}

		/// <summary>
		/// Mutable holder that Jackson binds into. fieldVisibility NONE keeps Jackson on the
		/// annotated setters rather than on the fields.
		/// </summary>
		[System.Obsolete]
		[Deprecated]
		[JsonDeserialize]
		[JsonAutoDetect(new object[]
		{
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonAutoDetect;",
			"fieldVisibility",
			new object[]
			{
				(byte)101,
				"Lcom/fasterxml/jackson/annotation/JsonAutoDetect$Visibility;",
				"NONE"
			}
		})]
		internal sealed class Json : AbstractJSONConfig.AbstractPluginSetting
		{
			[Nullable]
			internal string pendingPluginName;

			internal bool pendingIsActive;

			// A bool cannot be null, so this flag tells an explicit false apart from an absent
			// isActive key.
			internal bool isActiveIsSet;

			[Nullable]
			internal string pendingJsonSetting;

			internal Json()
			{
			}

			[JsonProperty("pluginName")]
			[DynamicAnnotation(new object[]
			{
				(byte)64,
				"Lio/swagger/v3/oas/annotations/media/Schema;",
				"description",
				"The pluginName",
				"name",
				"pluginName",
				"requiredMode",
				new object[]
				{
					(byte)101,
					"Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;",
					"REQUIRED"
				}
			})]
			public void setPluginName(string value)
			{
				pendingPluginName = value;
			}

			[JsonProperty("isActive")]
			[DynamicAnnotation(new object[]
			{
				(byte)64,
				"Lio/swagger/v3/oas/annotations/media/Schema;",
				"description",
				"The plugin can be deactivated. By default, if a setting exists, the plugin is also activated",
				"name",
				"isActive",
				"requiredMode",
				new object[]
				{
					(byte)101,
					"Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;",
					"REQUIRED"
				}
			})]
			public void setIsActive(bool value)
			{
				int num = value ? 1 : 0;
				pendingIsActive = (num != 0);
				isActiveIsSet = true;
			}

			[JsonProperty("jsonSetting")]
			[DynamicAnnotation(new object[]
			{
				(byte)64,
				"Lio/swagger/v3/oas/annotations/media/Schema;",
				"description",
				"The jsonSetting",
				"name",
				"jsonSetting",
				"requiredMode",
				new object[]
				{
					(byte)101,
					"Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;",
					"REQUIRED"
				}
			})]
			public void setJsonSetting(string value)
			{
				pendingJsonSetting = value;
			}

			// The holder only carries values for fromJson, so reading it as a setting throws
			// UnsupportedOperationException.
			public override string pluginName()
			{
				throw new UnsupportedOperationException();
			}

			public override bool isActive()
			{
				throw new UnsupportedOperationException();
			}

			public override string jsonSetting()
			{
				throw new UnsupportedOperationException();
			}
		}

		internal class BuilderToken : Object
		{
			internal BuilderToken()
			{
				throw null;
			}
		}

		/// <summary>
		/// Strict builder: each attribute may be set once, and setting it a second time throws
		/// IllegalStateException. The three stage interfaces it implements fix the order
		/// pluginName, then jsonSetting, then an optional isActive. Its own public methods return
		/// Builder and accept any order.
		/// </summary>
		public sealed class Builder : Object, PluginSetting.BuildFinal, PluginSetting.JsonSettingBuildStage, PluginSetting.PluginNameBuildStage
		{
			/// <summary>
			/// A bit in initBits marks a required attribute that is still unset. OPT_BIT_IS_ACTIVE
			/// belongs to the separate optBits, so sharing the value 1 causes no clash.
			/// </summary>
			private const long INIT_BIT_PLUGIN_NAME = 1L;

			private const long INIT_BIT_JSON_SETTING = 2L;

			private const long OPT_BIT_IS_ACTIVE = 1L;

			private long initBits;

			private long optBits;

			[Nullable]
			private string pluginNameValue;

			private bool isActiveValue;

			[Nullable]
			private string jsonSettingValue;

			internal Builder(PluginSetting.BuilderToken token) : this()
			{
			}

			internal static string GetPluginName(PluginSetting.Builder builder)
			{
				return builder.pluginNameValue;
			}

			internal static string GetJsonSetting(PluginSetting.Builder builder)
			{
				return builder.jsonSettingValue;
			}

			internal static bool HasActiveValue(PluginSetting.Builder builder)
			{
				return builder.isActiveIsSet();
			}

			internal static bool GetIsActive(PluginSetting.Builder builder)
			{
				return builder.isActiveValue;
			}

			public PluginSetting build()
			{
				checkRequiredAttributes();
				return PluginSetting.ValidateForBuild(new PluginSetting(this, null));
			}

			/// <summary>
			/// Hidden from editors. The staged interface methods route through these Step methods
			/// to the public setters.
			/// </summary>
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JsonProperty("isActive")]
			public PluginSetting.BuildFinal IsActiveStep(bool active)
			{
				int num = active ? 1 : 0;
				return isActive(num != 0);
			}

			PluginSetting.BuildFinal PluginSetting.BuildFinal.isActive(bool active)
			{
				return this.IsActiveStep(active);
			}

			PluginSetting.BuildFinal PluginSetting.JsonSettingBuildStage.jsonSetting(string str)
			{
				return this.JsonSettingStep(str);
			}

			PluginSetting.JsonSettingBuildStage PluginSetting.PluginNameBuildStage.pluginName(string str)
			{
				return this.PluginNameStep(str);
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			[JsonProperty("jsonSetting")]
			public PluginSetting.BuildFinal JsonSettingStep(string str)
			{
				return this.jsonSetting(str);
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			[JsonProperty("pluginName")]
			public PluginSetting.JsonSettingBuildStage PluginNameStep(string str)
			{
				return this.pluginName(str);
			}

			[JsonProperty("isActive")]
			public PluginSetting.Builder isActive(bool active)
			{
				int num = active ? 1 : 0;
				checkNotIsSet(isActiveIsSet(), "isActive");
				isActiveValue = (num != 0);
				// Records that isActive was given, which is the flag the constructor's fallback
				// checks.
				optBits |= 1L;
				return this;
			}

			[JsonProperty("jsonSetting")]
			public PluginSetting.Builder jsonSetting(string str)
			{
				checkNotIsSet(jsonSettingIsSet(), "jsonSetting");
				this.jsonSettingValue = (string)Objects.requireNonNull(str, "jsonSetting");
				// -3 has every bit set except 2, so this clears the jsonSetting bit: initBits 3
				// becomes 1, or 2 becomes 0.
				initBits &= -3L;
				return this;
			}

			[JsonProperty("pluginName")]
			public PluginSetting.Builder pluginName(string str)
			{
				checkNotIsSet(pluginNameIsSet(), "pluginName");
				this.pluginNameValue = (string)Objects.requireNonNull(str, "pluginName");
				// -2 clears bit 1: initBits 3 becomes 2, or 1 becomes 0 when jsonSetting was set
				// first.
				initBits &= -2L;
				return this;
			}

			/// <summary>
			/// Both required bits start set (3 = 1 | 2) and are cleared as their values arrive.
			/// </summary>
			private Builder()
			{
				initBits = 3L;
			}

			private static void checkNotIsSet(bool isSet, string name)
			{
				bool flag = isSet;
				if (flag)
				{
					string msg = "Builder of PluginSetting is strict, attribute is already set: " + name;
					throw new IllegalStateException(msg);
				}
			}

			/// <summary>
			/// Any bit left in initBits means a required attribute is missing, so build fails
			/// before the constructor runs.
			/// </summary>
			private void checkRequiredAttributes()
			{
				bool flag = this.initBits != 0L;
				if (flag)
				{
					string msg = this.formatRequiredAttributesMessage();
					throw new IllegalStateException(msg);
				}
			}

			private string formatRequiredAttributesMessage()
			{
				List list = new ArrayList();
				bool flag = !pluginNameIsSet();
				if (flag)
				{
					list.add("pluginName");
				}
				flag = !jsonSettingIsSet();
				if (flag)
				{
					list.add("jsonSetting");
				}
				// The list prints in brackets, for example "... not set [pluginName, jsonSetting]"
				// when neither value was given.
				return "Cannot build PluginSetting, some of required attributes are not set " + list;
			}

			private bool isActiveIsSet()
			{
				return (this.optBits & 1L) != 0L;
			}

			/// <summary>
			/// Here a cleared bit means the attribute is set, the reverse of how optBits is read.
			/// </summary>
			private bool jsonSettingIsSet()
			{
				return (this.initBits & 2L) == 0L;
			}

			private bool pluginNameIsSet()
			{
				return (this.initBits & 1L) == 0L;
			}
		}

		/// <summary>
		/// Last stage: isActive is optional, and calling it twice through this stage still throws
		/// because the builder is strict.
		/// </summary>
		public interface BuildFinal
		{
			PluginSetting.BuildFinal isActive(bool active);

			PluginSetting build();
		}

		public interface JsonSettingBuildStage
		{
			PluginSetting.BuildFinal jsonSetting(string str);
		}

		public interface PluginNameBuildStage
		{
			PluginSetting.JsonSettingBuildStage pluginName(string str);
		}
	}
}
