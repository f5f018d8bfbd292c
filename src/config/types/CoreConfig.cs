using System;
using System.Runtime.CompilerServices;
using CheckReturnValue = javax.annotation.CheckReturnValueAttribute;
using ParametersAreNonnullByDefault = javax.annotation.ParametersAreNonnullByDefaultAttribute;
using Deprecated = java.lang.DeprecatedAttribute;
using JsonAutoDetect = com.fasterxml.jackson.annotation.JsonAutoDetectAttribute;
using Visibility = com.fasterxml.jackson.annotation.JsonAutoDetect.Visibility;
using JsonCreator = com.fasterxml.jackson.annotation.JsonCreatorAttribute;
using Mode = com.fasterxml.jackson.annotation.JsonCreator.Mode;
using JsonIgnoreProperties = com.fasterxml.jackson.annotation.JsonIgnorePropertiesAttribute;
using JsonDeserialize = com.fasterxml.jackson.databind.annotation.JsonDeserializeAttribute;

namespace com.draravan.jopt.config.types
{

	/// <summary>
	/// Immutable core configuration without attributes, shared as a single instance.
	/// </summary>
	[JsonIgnoreProperties(ignoreUnknown = true), ParametersAreNonnullByDefault, CheckReturnValue]
	public sealed class CoreConfig : AbstractCoreConfig
	{
		private static readonly CoreConfig INSTANCE;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InitializeDefaults()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static CoreConfig()
		{
			// The single instance is created once, when the type is first used. The private
			// constructor keeps other code from making more.
			INSTANCE = new CoreConfig();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private CoreConfig()
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Builder builder()
		{
			// The null marker only selects this internal constructor. The marker's value is never
			// read.
			return new Builder((BuilderMarker) null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool equalTo(int a, CoreConfig b)
		{
			return true;
		}

		/// <summary>
		/// Returns whether the given object is this very instance.
		/// </summary>
		public override bool Equals([Nullable] object obj)
		{
			// Reference equality is enough because there is no state to compare and only the
			// shared instance is handed out by of, build, copyOf and fromJson.
			return (object)this == obj;
		}

		/// <summary>
		/// Returns a constant hash code.
		/// </summary>
		public override int GetHashCode()
		{
			// A fixed hash keeps GetHashCode consistent with Equals, since every CoreConfig
			// obtained through the factories is the same instance.
			return 877551330;
		}

		/// <summary>
		/// Prints the immutable value {@code CoreConfig{...}} with attribute values.
		/// </summary>
		/// 
		public override string ToString()
		{
			return "CoreConfig{}";
		}

		/// <summary>
		/// Checks the given optimization config.
		/// </summary>
		/// <param name="ioc"> the config </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void checkConfig(IOptimizationConfig ioc)
		{
			// There are no settings of its own to check, so the base type does all the validation.
			base.checkConfig(ioc);
		}
		[Obsolete, Deprecated, JsonCreator(mode = Mode.DELEGATING)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static CoreConfig fromJson(Json json)
		{
			// The Json holder's contents are ignored. With no attributes, any JSON input maps to
			// the shared instance.
			Builder builder = CoreConfig.builder();
			return builder.build();
		}
		public static CoreConfig of()
		{
			// Every factory path returns this one instance, so reference identity in Equals holds
			// for all CoreConfig values obtained through the public API.
			return INSTANCE;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static CoreConfig copyOf(AbstractCoreConfig instance)
		{
			// An existing CoreConfig is returned as is. Any other AbstractCoreConfig carries no
			// attributes to copy, so the shared instance stands in for it.
			if (instance is CoreConfig)
			{
				return (CoreConfig) instance;
			}
			return CoreConfig.builder().build();
		}

		/// <summary>
		/// Utility constructed-type structure
		/// </summary>
		[Obsolete, Deprecated, JsonDeserialize, JsonAutoDetect(fieldVisibility = Visibility.NONE)]
		internal sealed class Json : AbstractCoreConfig
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Json()
			{
			}
		}

		internal class BuilderMarker
		{
			internal BuilderMarker()
			{
			}
		}

		/// <summary>
		/// Builds instances of type {@link CoreConfig CoreConfig}. Initialize attributes and then invoke the {@link #build()} method to create an immutable instance.
		/// <para>{@code Builder} is not thread-safe and generally should not be stored in a field or collection, but instead used immediately to create instances.</para>
		/// </summary>
		public sealed class Builder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Builder(BuilderMarker a) : this()
			{
			}

			/// <summary>
			/// Builds an instance of type {@code CoreConfig}.
			/// Initialize attributes and then invoke this method to create an
			/// immutable instance.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public CoreConfig build()
			{
				// There are no attributes to apply, so build always returns the shared instance
				// rather than a new object.
				return CoreConfig.of();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private Builder()
			{
			}
		}
	}

}
