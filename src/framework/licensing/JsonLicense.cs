/*
 * Holds seven license attributes as an immutable value. Required strings are null-checked when an
 * instance is built, and the optional "extra" string is stored as a nullable field but exposed as
 * an Optional. Instances come from Create, CopyOf, the nested builder, or JSON. For JSON, Jackson
 * fills a mutable JsonLicenseData through its setters, then FromData replays only the properties
 * that arrived into a builder, whose Build rejects any missing required attribute. The With
 * methods either return this or copy every field into a new instance. equals and hashCode cover
 * all seven fields, including the module list.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using java.lang;
using java.util;
using javax.annotation;

namespace com.draravan.jopt.framework.Licensing
{
	/// <summary>
	/// Serialized property names come from the JsonProperty annotations, not the getter names:
	/// Signature is written as "extra" and ProductName as "key".
	/// </summary>
	[global::javax.annotation.ParametersAreNonnullByDefault]
	[global::javax.annotation.CheckReturnValue]
	public sealed class JsonLicense : LicenseInfo
	{
		private readonly string version;
		/// <summary>
		/// Null means no extra value is present; Signature turns null into an empty Optional.
		/// </summary>
		[Nullable]
		private readonly string extra;
		private readonly string identifier;
		private readonly string description;
		private readonly string contact;
		/// <summary>
		/// Holds the modules as an ImmutableList built by copyOf in the constructors and With
		/// methods. Later changes to the caller's collection therefore do not reach this instance.
		/// </summary>
		private readonly global::com.google.common.collect.ImmutableList modules;
		/// <summary>
		/// Read through ProductName and serialized under the name "key".
		/// </summary>
		private readonly string key;

		[JsonProperty("modules")]
		public override global::com.google.common.collect.ImmutableList Modules()
		{
			return modules;
		}

		[JsonProperty("key")]
		public override string ProductName()
		{
			return key;
		}

		/// <summary>
		/// Assigns fields without any null checks. It relies on its callers, the With methods and
		/// the builder path, having already validated each value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private JsonLicense(JsonLicense original, string version, [Nullable] string extra, string identifier, string description, string contact, global::com.google.common.collect.ImmutableList modules, string key)
		{
			this.version = version;
			this.extra = extra;
			this.identifier = identifier;
			this.description = description;
			this.contact = contact;
			this.modules = modules;
			this.key = key;
		}

		/// <summary>
		/// Each required string goes through requireNonNull, which throws NullPointerException with
		/// the attribute name as message. An empty Optional for extra becomes a null field, and the
		/// modules iterable is copied into an ImmutableList.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private JsonLicense(string version, global::java.util.Optional extra, string identifier, string description, string contact, global::java.lang.Iterable modules, string key)
		{
			this.version = (string)global::java.util.Objects.requireNonNull((object)version, "version");
			this.extra = (string)extra.orElse((object)null);
			this.identifier = (string)global::java.util.Objects.requireNonNull((object)identifier, "identifier");
			this.description = (string)global::java.util.Objects.requireNonNull((object)description, "description");
			this.contact = (string)global::java.util.Objects.requireNonNull((object)contact, "contact");
			this.modules = global::com.google.common.collect.ImmutableList.copyOf(modules);
			this.key = (string)global::java.util.Objects.requireNonNull((object)key, "key");
		}

		/// <summary>
		/// Compares every field. extra uses Objects.equals because either side may be null, and
		/// modules uses list equality, so the same modules in a different order make the licenses
		/// unequal.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool EqualTo(int unused, JsonLicense other)
		{
			return global::java.lang.String.instancehelper_equals(version, (object)other.version)
				&& global::java.util.Objects.equals((object)extra, (object)other.extra)
				&& global::java.lang.String.instancehelper_equals(identifier, (object)other.identifier)
				&& global::java.lang.String.instancehelper_equals(description, (object)other.description)
				&& global::java.lang.String.instancehelper_equals(contact, (object)other.contact)
				&& modules.equals((object)other.modules)
				&& global::java.lang.String.instancehelper_equals(key, (object)other.key);
		}

		/// <summary>
		/// Public factory that goes through the validating constructor, so a null required argument
		/// throws here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static JsonLicense Create(string version, global::java.util.Optional extra, string identifier, string description, string contact, global::java.lang.Iterable modules, string key)
		{
			return new JsonLicense(version, extra, identifier, description, contact, modules, key);
		}

		/// <summary>
		/// Returns the builder typed as its first stage, IVersionStep. Through the staged
		/// interfaces a caller must set version, identifier, description, contact and key in that
		/// order before Build becomes reachable.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static JsonLicense.IVersionStep NewBuilder()
		{
			return new JsonLicense.JsonLicenseBuilder((BuilderAccessToken)null);
		}

		[JsonProperty("version")]
		public override string Version()
		{
			return version;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[JsonProperty("extra")]
		public override global::java.util.Optional Signature()
		{
			// Wraps the nullable field on every call; a null extra yields an empty Optional.
			return global::java.util.Optional.ofNullable((object)extra);
		}

		[JsonProperty("identifier")]
		public override string Identifier()
		{
			return identifier;
		}

		[JsonProperty("description")]
		public override string Description()
		{
			return description;
		}

		[JsonProperty("contact")]
		public override string Contact()
		{
			return contact;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public JsonLicense WithVersion(string str)
		{
			// Null is rejected before the comparison, so the new value is always non-null.
			string value = (string)global::java.util.Objects.requireNonNull((object)str, "version");
			// Same value means no copy. For example, WithVersion("2.0") on a license whose version
			// is already "2.0" returns this same instance.
			if (global::java.lang.String.instancehelper_equals(version, (object)value))
			{
				return this;
			}
			return new JsonLicense(this, value, extra, identifier, description, contact, modules, key);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public JsonLicense WithExtra(string str)
		{
			// This overload cannot clear extra, because null throws here. Passing an empty
			// Optional to the other overload clears it.
			string value = (string)global::java.util.Objects.requireNonNull((object)str, "extra");
			if (global::java.util.Objects.equals((object)extra, (object)value))
			{
				return this;
			}
			return new JsonLicense(this, version, value, identifier, description, contact, modules, key);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public JsonLicense WithExtra(global::java.util.Optional o)
		{
			// An empty Optional becomes null, which clears extra. If extra is already null, the
			// Objects.equals check returns this unchanged.
			string value = (string)o.orElse((object)null);
			if (global::java.util.Objects.equals((object)extra, (object)value))
			{
				return this;
			}
			return new JsonLicense(this, version, value, identifier, description, contact, modules, key);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public JsonLicense WithIdentifier(string str)
		{
			string value = (string)global::java.util.Objects.requireNonNull((object)str, "identifier");
			if (global::java.lang.String.instancehelper_equals(identifier, (object)value))
			{
				return this;
			}
			return new JsonLicense(this, version, extra, value, description, contact, modules, key);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public JsonLicense WithDescription(string str)
		{
			string value = (string)global::java.util.Objects.requireNonNull((object)str, "description");
			if (global::java.lang.String.instancehelper_equals(description, (object)value))
			{
				return this;
			}
			return new JsonLicense(this, version, extra, identifier, value, contact, modules, key);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public JsonLicense WithContact(string str)
		{
			string value = (string)global::java.util.Objects.requireNonNull((object)str, "contact");
			if (global::java.lang.String.instancehelper_equals(contact, (object)value))
			{
				return this;
			}
			return new JsonLicense(this, version, extra, identifier, description, value, modules, key);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public JsonLicense WithModules(params IOptimizationWrapper[] arr)
		{
			// Unlike the other With methods there is no equality shortcut, so this always produces
			// a new instance even when the array holds the same modules.
			global::com.google.common.collect.ImmutableList value = global::com.google.common.collect.ImmutableList.copyOf((object[])arr);
			return new JsonLicense(this, version, extra, identifier, description, contact, value, key);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public JsonLicense WithModules(global::java.lang.Iterable i)
		{
			// Only reference identity is checked. An equal but distinct list still goes through
			// copyOf and produces a new instance.
			if ((object)modules == (object)i)
			{
				return this;
			}
			global::com.google.common.collect.ImmutableList value = global::com.google.common.collect.ImmutableList.copyOf(i);
			return new JsonLicense(this, version, extra, identifier, description, contact, value, key);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public JsonLicense WithKey(string str)
		{
			string value = (string)global::java.util.Objects.requireNonNull((object)str, "key");
			if (global::java.lang.String.instancehelper_equals(key, (object)value))
			{
				return this;
			}
			return new JsonLicense(this, version, extra, identifier, description, contact, modules, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals([Nullable] object obj)
		{
			// A reference match returns true before EqualTo is called; any other object must be a
			// JsonLicense with equal fields.
			if ((object)this == obj)
			{
				return true;
			}
			return obj is JsonLicense && EqualTo(0, (JsonLicense)obj);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// Each step computes h = 33*h + fieldHash, because h + (h << 5) is 33*h, and int
			// overflow simply wraps. For example, if version hashed to 0, h after the first step
			// would be 5381*33 = 177573. A null extra contributes 0 via Objects.hashCode.
			int h = 5381;
			h += (h << 5) + global::java.lang.String.instancehelper_hashCode(version);
			h += (h << 5) + global::java.util.Objects.hashCode((object)extra);
			h += (h << 5) + global::java.lang.String.instancehelper_hashCode(identifier);
			h += (h << 5) + global::java.lang.String.instancehelper_hashCode(description);
			h += (h << 5) + global::java.lang.String.instancehelper_hashCode(contact);
			h += (h << 5) + modules.hashCode();
			h += (h << 5) + global::java.lang.String.instancehelper_hashCode(key);
			return h;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::java.lang.Deprecated]
		[Obsolete]
		[JsonCreator(mode = JsonCreator.Mode.__Enum.DELEGATING)]
		internal static JsonLicense FromData(JsonLicense.JsonLicenseData data)
		{
			// Jackson calls this delegating creator with a JsonLicenseData it has already filled.
			// Any required property absent from the JSON leaves its field null and is skipped
			// below, so Build throws IllegalStateException listing it.
			JsonLicense.JsonLicenseBuilder builder = (JsonLicense.JsonLicenseBuilder)NewBuilder();
			if (data.Version2 != null)
			{
				builder.Version(data.Version2);
			}
			// HasExtra is tested instead of Extra2 so that extra is passed on only when its setter
			// was called with a non-null Optional.
			if (data.HasExtra)
			{
				builder.Extra(data.Extra2);
			}
			if (data.Identifier2 != null)
			{
				builder.Identifier(data.Identifier2);
			}
			if (data.Description2 != null)
			{
				builder.Description(data.Description2);
			}
			if (data.Contact2 != null)
			{
				builder.Contact(data.Contact2);
			}
			// Modules2 defaults to an empty list, so it is null only if the setter received null;
			// in that case no modules are added.
			if ((object)data.Modules2 != null)
			{
				builder.AddModules2((global::java.lang.Iterable)data.Modules2);
			}
			if (data.Key2 != null)
			{
				builder.Key(data.Key2);
			}
			return builder.Build();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static JsonLicense CreateWithModules(string version, global::java.util.Optional extra, string identifier, string description, string contact, global::com.google.common.collect.ImmutableList modules, string key)
		{
			// The ImmutableList is passed as an Iterable, so the constructor still runs copyOf on
			// it.
			return Create(version, extra, identifier, description, contact, (global::java.lang.Iterable)modules, key);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static JsonLicense CopyOf(LicenseInfo instance)
		{
			// An existing JsonLicense is returned as is rather than copied.
			if ((object)instance is JsonLicense)
			{
				return (JsonLicense)instance;
			}
			// Any other LicenseInfo is read getter by getter into a strict builder. A getter
			// returning null for a required attribute therefore makes the matching builder setter
			// throw NullPointerException.
			return ((JsonLicense.JsonLicenseBuilder)NewBuilder()).Version(instance.Version()).Extra(instance.Signature()).Identifier(instance.Identifier()).Description(instance.Description()).Contact(instance.Contact()).AddModules2((global::java.lang.Iterable)instance.Modules()).Key(instance.ProductName()).Build();
		}

		/// <summary>
		/// Reached from Build, which passes null for original and for the token. It forwards
		/// straight to the non-validating constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal JsonLicense(JsonLicense original, string version, string extra, string identifier, string description, string contact, global::com.google.common.collect.ImmutableList modules, string key, BuilderAccessToken token)
			: this(original, version, extra, identifier, description, contact, modules, key)
		{
		}

		/// <summary>
		/// Implements every stage interface, so each staged setter can return this same object
		/// typed as the next stage.
		/// </summary>
		public sealed class JsonLicenseBuilder : global::java.lang.Object, IOptionalStep, IContactStep, IDescriptionStep, IIdentifierStep, IKeyStep, IVersionStep
		{
			/// <summary>
			/// The five InitBit constants mark required attributes. initBits starts at 31
			/// (1+2+4+8+16), each setter clears its own bit, and zero means all are set.
			/// </summary>
			private const long InitBitVersion = 1L;

			private const long InitBitIdentifier = 2L;

			private const long InitBitDescription = 4L;

			private const long InitBitContact = 8L;

			private const long InitBitKey = 16L;

			/// <summary>
			/// Extra is optional, so it is tracked in optBits with a bit that is set, not cleared,
			/// when Extra is called.
			/// </summary>
			private const long OptBitExtra = 1L;

			/// <summary>
			/// A set bit means the matching required attribute has not been given yet.
			/// </summary>
			private long initBits;

			/// <summary>
			/// A set bit means Extra was called, even when it stored null from an empty Optional.
			/// </summary>
			private long optBits;

			[Nullable]
			private string version;

			[Nullable]
			private string extra;

			[Nullable]
			private string identifier;

			[Nullable]
			private string description;

			[Nullable]
			private string contact;

			/// <summary>
			/// Collects modules across any number of add calls; Build turns them into an
			/// ImmutableList.
			/// </summary>
			private global::com.google.common.collect.ImmutableList.Builder modules;

			[Nullable]
			private string key;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal JsonLicenseBuilder(BuilderAccessToken token)
				: this()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public JsonLicense Build()
			{
				// Runs before construction, so an incomplete builder throws IllegalStateException
				// instead of producing a license with null required fields.
				CheckRequiredAttributes();
				return new JsonLicense(null, version, extra, identifier, description, contact, modules.build(), key, null);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public JsonLicenseBuilder AddModules2(global::java.lang.Iterable i)
			{
				// Appends rather than replaces, so repeated calls accumulate modules and
				// duplicates are kept.
				modules.addAll(i);
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty("version")]
			public JsonLicenseBuilder Version(string str)
			{
				// The builder is strict: a second call throws IllegalStateException even when
				// given the same value.
				CheckNotSet(VersionIsSet(), "version");
				version = (string)global::java.util.Objects.requireNonNull((object)str, "version");
				// -2 is the complement of 1, so this clears only the version bit. The other
				// setters clear theirs with -3, -5, -9 and -17 the same way.
				initBits &= -2L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty("extra")]
			public JsonLicenseBuilder Extra(global::java.util.Optional o)
			{
				// An empty Optional stores null yet still marks extra as set, so any later Extra
				// call throws.
				CheckNotSet(ExtraIsSet(), "extra");
				extra = (string)o.orElse((object)null);
				optBits |= 1L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty("identifier")]
			public JsonLicenseBuilder Identifier(string str)
			{
				CheckNotSet(IdentifierIsSet(), "identifier");
				identifier = (string)global::java.util.Objects.requireNonNull((object)str, "identifier");
				initBits &= -3L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty("description")]
			public JsonLicenseBuilder Description(string str)
			{
				CheckNotSet(DescriptionIsSet(), "description");
				description = (string)global::java.util.Objects.requireNonNull((object)str, "description");
				initBits &= -5L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty("contact")]
			public JsonLicenseBuilder Contact(string str)
			{
				CheckNotSet(ContactIsSet(), "contact");
				contact = (string)global::java.util.Objects.requireNonNull((object)str, "contact");
				initBits &= -9L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty("key")]
			public JsonLicenseBuilder Key(string str)
			{
				CheckNotSet(KeyIsSet(), "key");
				key = (string)global::java.util.Objects.requireNonNull((object)str, "key");
				initBits &= -17L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private JsonLicenseBuilder()
			{
				// All five required bits start as missing, and the module collector starts empty.
				initBits = 31L;
				modules = global::com.google.common.collect.ImmutableList.builder();
			}

			/// <summary>
			/// Shared by every setter to enforce that each attribute is set at most once.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private static void CheckNotSet(bool isSet, string name)
			{
				if (isSet)
				{
					string message = new StringBuilder().append("Builder of JOptJsonLicense is strict, attribute is already set: ").append(name).toString();
					throw new global::java.lang.IllegalStateException(message);
				}
			}

			private bool ExtraIsSet()
			{
				// Reads the bit that Extra sets; there is no required bit for extra.
				return (optBits & 1L) != 0L;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public JsonLicenseBuilder AddModule2(IOptimizationWrapper p)
			{
				modules.@add((object)p);
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public JsonLicenseBuilder AddModules2(params IOptimizationWrapper[] arr)
			{
				// Adds the array's elements, not the array itself, as separate modules.
				modules.@add((object[])arr);
				return this;
			}

			private bool VersionIsSet()
			{
				// The required-bit checks test for a cleared bit, the reverse of ExtraIsSet.
				return (initBits & 1L) == 0L;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public JsonLicenseBuilder Extra(string str)
			{
				CheckNotSet(ExtraIsSet(), "extra");
				// Unlike the Optional overload, a null string throws NullPointerException here.
				extra = (string)global::java.util.Objects.requireNonNull((object)str, "extra");
				optBits |= 1L;
				return this;
			}

			private bool IdentifierIsSet()
			{
				return (initBits & 2L) == 0L;
			}

			private bool DescriptionIsSet()
			{
				return (initBits & 4L) == 0L;
			}

			private bool ContactIsSet()
			{
				return (initBits & 8L) == 0L;
			}

			private bool KeyIsSet()
			{
				return (initBits & 16L) == 0L;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void CheckRequiredAttributes()
			{
				// Any remaining bit means at least one required attribute is missing.
				if (initBits != 0L)
				{
					string message = FormatRequiredAttributesMessage();
					throw new global::java.lang.IllegalStateException(message);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private string FormatRequiredAttributesMessage()
			{
				// Checks the attributes in declaration order. For example, with only version and
				// key set, initBits is 2+4+8 = 14 and the message ends with [identifier,
				// description, contact].
				ArrayList attributes = new ArrayList();
				if (!VersionIsSet())
				{
					((List)attributes).@add((object)"version");
				}
				if (!IdentifierIsSet())
				{
					((List)attributes).@add((object)"identifier");
				}
				if (!DescriptionIsSet())
				{
					((List)attributes).@add((object)"description");
				}
				if (!ContactIsSet())
				{
					((List)attributes).@add((object)"contact");
				}
				if (!KeyIsSet())
				{
					((List)attributes).@add((object)"key");
				}
				return new StringBuilder().append("Cannot build JOptJsonLicense, some of required attributes are not set ").append((object)attributes).toString();
			}

			/// <summary>
			/// Staged-interface entry point hidden from the editor. It runs the same strict setter
			/// and returns this typed as the next stage, IIdentifierStep.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JsonProperty("version")]
			public IIdentifierStep SetVersion(string str)
			{
				return Version(str);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JsonProperty("identifier")]
			public IDescriptionStep SetIdentifier(string str)
			{
				return Identifier(str);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JsonProperty("description")]
			public IContactStep SetDescription(string str)
			{
				return Description(str);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JsonProperty("contact")]
			public IKeyStep SetContact(string str)
			{
				return Contact(str);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JsonProperty("key")]
			public IOptionalStep SetKey(string str)
			{
				return Key(str);
			}

			/// <summary>
			/// The module and extra entry points all return IOptionalStep, so they can be chained
			/// in any order before Build.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public IOptionalStep AddModules(global::java.lang.Iterable i)
			{
				return AddModules2(i);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public IOptionalStep AddModules(IOptimizationWrapper[] arr)
			{
				return AddModules2(arr);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public IOptionalStep AddModule(IOptimizationWrapper p)
			{
				return AddModule2(p);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JsonProperty("extra")]
			public IOptionalStep SetExtra(global::java.util.Optional o)
			{
				return Extra(o);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public IOptionalStep SetExtra(string str)
			{
				return Extra(str);
			}
		}

		/// <summary>
		/// Parameter type that marks the builder-only constructor; calls in this class pass null
		/// for it.
		/// </summary>
		internal class BuilderAccessToken : global::java.lang.Object
		{
			internal BuilderAccessToken()
			{
				throw null;
			}
		}

		/// <summary>
		/// Mutable holder that Jackson fills through the annotated setters, with field
		/// auto-detection turned off so only those setters bind. It carries raw values to FromData,
		/// and its LicenseInfo getters all throw UnsupportedOperationException.
		/// </summary>
		[global::java.lang.Deprecated]
		[Obsolete]
		[JsonDeserialize]
		[JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.__Enum.NONE)]
		internal sealed class JsonLicenseData : LicenseInfo
		{
			[Nullable]
			internal string Version2;

			[Nullable]
			internal global::java.util.Optional Extra2;

			/// <summary>
			/// Records whether the extra property was supplied, since Extra2 alone cannot tell an
			/// absent property from an empty Optional.
			/// </summary>
			internal bool HasExtra;

			[Nullable]
			internal string Identifier2;

			[Nullable]
			internal string Description2;

			[Nullable]
			internal string Contact2;

			[Nullable]
			internal global::com.google.common.collect.ImmutableList Modules2;

			[Nullable]
			internal string Key2;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal JsonLicenseData()
			{
				// Defaults cover missing JSON properties: no extra and no modules.
				Extra2 = global::java.util.Optional.empty();
				Modules2 = global::com.google.common.collect.ImmutableList.of();
			}

			[JsonProperty("version")]
			public void SetVersion(string value)
			{
				Version2 = value;
			}

			[JsonProperty("extra")]
			public void SetExtra(global::java.util.Optional value)
			{
				Extra2 = value;
				// Any non-null Optional, including an empty one, counts as supplied.
				HasExtra = !(null == (object)value);
			}

			[JsonProperty("identifier")]
			public void SetIdentifier(string value)
			{
				Identifier2 = value;
			}

			[JsonProperty("description")]
			public void SetDescription(string value)
			{
				Description2 = value;
			}

			[JsonProperty("contact")]
			public void SetContact(string value)
			{
				Contact2 = value;
			}

			[JsonProperty("modules")]
			public void SetModules(global::com.google.common.collect.ImmutableList value)
			{
				Modules2 = value;
			}

			[JsonProperty("key")]
			public void SetKey(string value)
			{
				Key2 = value;
			}

			/// <summary>
			/// Values are read through the fields by FromData, never through these getters.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string Version()
			{
				throw new UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override global::java.util.Optional Signature()
			{
				throw new UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string Identifier()
			{
				throw new UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string Description()
			{
				throw new UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string Contact()
			{
				throw new UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override global::com.google.common.collect.ImmutableList Modules()
			{
				throw new UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string ProductName()
			{
				throw new UnsupportedOperationException();
			}
		}

		/// <summary>
		/// Final stage, reachable only after key is set. Modules can be added any number of times,
		/// extra can be set once, and Build is available here.
		/// </summary>
		public interface IOptionalStep
		{
			IOptionalStep SetExtra(string str);

			IOptionalStep SetExtra(global::java.util.Optional o);

			IOptionalStep AddModule(IOptimizationWrapper p0);

			IOptionalStep AddModules(params IOptimizationWrapper[] arr);

			IOptionalStep AddModules(global::java.lang.Iterable i);

			JsonLicense Build();
		}

		public interface IContactStep
		{
			IKeyStep SetContact(string str);
		}

		public interface IDescriptionStep
		{
			IContactStep SetDescription(string str);
		}

		public interface IIdentifierStep
		{
			IDescriptionStep SetIdentifier(string str);
		}

		public interface IKeyStep
		{
			IOptionalStep SetKey(string str);
		}

		/// <summary>
		/// First stage, returned by NewBuilder; only version can be set here.
		/// </summary>
		public interface IVersionStep
		{
			IIdentifierStep SetVersion(string str);
		}
	}
}
