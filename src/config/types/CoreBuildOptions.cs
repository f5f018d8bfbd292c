/*
 * Holds an immutable string-to-string property map as a value object, with content-based equality,
 * a fluent builder and a JSON entry point. Instances come from of, which copies a map in one step,
 * or from Builder, which collects entries in a Guava ImmutableMap.Builder and hands the finished
 * map to a constructor. withBuildCoreProperties returns a new instance instead of changing this
 * one. On input, Jackson fills the nested Json holder through its setter, and fromJson replays
 * that map into a fresh Builder. Copies of other AbstractCoreBuildOptions implementations take the
 * same Builder path, reading their map through buildCoreProperties.
 */
using System.ComponentModel;
namespace com.draravan.jopt.config.types
{
	[global::IKVM.Attributes.SourceFile(null)]
	[javax.annotation.ParametersAreNonnullByDefault(new object[] {
		(byte)64, 
		"Ljavax/annotation/ParametersAreNonnullByDefault;"
	})]
	[javax.annotation.CheckReturnValue(new object[] {
		(byte)64, 
		"Ljavax/annotation/CheckReturnValue;"
	})]
	public sealed partial class CoreBuildOptions : AbstractOptimizationConfig.AbstractCoreBuildOptions
	{
		// Set once by every constructor and then only read. equals, hashCode and toString all work
		// from this map alone, so two instances with equal maps behave the same.
		private readonly global::com.google.common.collect.ImmutableMap CoreProperties;

		// The first argument is not read. The map is stored as given, so callers must pass one
		// that is already immutable, as build and withBuildCoreProperties both do.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/config/types/CoreBuildOptions;Lcom/google/common/collect/ImmutableMap<Ljava/lang/String;Ljava" +
			"/lang/String;>;)V")]
		private CoreBuildOptions(global::com.draravan.jopt.config.types.CoreBuildOptions mdo, global::com.google.common.collect.ImmutableMap m)
			: base()
		{
			this.CoreProperties = m;
		}

		// Used by of. It copies the caller's map into an ImmutableMap, so later changes to the
		// source map do not reach this instance. Guava throws NullPointerException here for a null
		// key or value.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.Signature("(Ljava/util/Map<Ljava/lang/String;+Ljava/lang/String;>;)V")]
		private CoreBuildOptions(global::java.util.Map m)
			: base()
		{
			this.CoreProperties = global::com.google.common.collect.ImmutableMap.copyOf(m);
		}

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
			(byte)64, 
			"Lcom/fasterxml/jackson/annotation/JsonProperty;", 
			"value", 
			"buildCoreProperties"
		}), global::IKVM.Attributes.Signature("()Lcom/google/common/collect/ImmutableMap<Ljava/lang/String;Ljava/lang/String;>;")]
		public override global::com.google.common.collect.ImmutableMap buildCoreProperties()
		{
			// Returns the stored map itself. It is immutable, so callers cannot change this
			// instance through it.
			return this.CoreProperties;
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::com.draravan.jopt.config.types.CoreBuildOptions.Builder builder()
		{
			// Null is passed as the tag argument, and the tag-taking constructor only forwards to
			// the private one.
			return new global::com.draravan.jopt.config.types.CoreBuildOptions.Builder(null);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool equalTo(int i, global::com.draravan.jopt.config.types.CoreBuildOptions mdo)
		{
			// The int argument is not read. Map equality ignores insertion order, so {a=1, b=2}
			// equals {b=2, a=1}.
			return this.CoreProperties.equals(mdo.CoreProperties);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.Signature("(Ljava/util/Map<Ljava/lang/String;+Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/Co" +
			"reBuildOptions;")]
		public global::com.draravan.jopt.config.types.CoreBuildOptions withBuildCoreProperties(global::java.util.Map m)
		{
			// The test is by reference only. Passing the very map this instance holds returns
			// this, while an equal but separate map still produces a new instance.
			global::com.google.common.collect.ImmutableMap coreProperties = this.CoreProperties;
			global::com.draravan.jopt.config.types.CoreBuildOptions result;
			if ((object)coreProperties == (object)m)
			{
				result = this;
			}
			else
			{
				global::com.google.common.collect.ImmutableMap immutableMap = global::com.google.common.collect.ImmutableMap.copyOf(m);
				// The current instance is passed along, but the new one keeps only the copied map.
				result = new global::com.draravan.jopt.config.types.CoreBuildOptions(this, immutableMap);
			}
			return result;
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool equals([global::javax.annotation.Nullable(new object[] {
			(byte)64, 
			"Ljavax/annotation/Nullable;"
		})]
		object obj)
		{
			if ((object)this == obj)
			{
				return true;
			}
			// The type test returns false for null. It also returns false for other
			// AbstractCoreBuildOptions implementations such as Json, even when they hold the same
			// entries.
			return obj is global::com.draravan.jopt.config.types.CoreBuildOptions && this.equalTo(0, (global::com.draravan.jopt.config.types.CoreBuildOptions)obj);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// Seeded with 5381, so the first step adds 5381 << 5, which is 172192, giving 177573
			// plus the map hash. An empty map, whose hash is 0, yields 177573, and a map hashing
			// to 10 yields 177583. The additions wrap on overflow.
			int num = 5381;
			num += (num << 5) + this.CoreProperties.hashCode();
			return num;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string toString()
		{
			// Produces text such as CoreBuildOptions{buildCoreProperties={a=1}}. omitNullValues
			// changes nothing while the map is set.
			return global::com.google.common.@base.MoreObjects.toStringHelper("CoreBuildOptions").omitNullValues().@add("buildCoreProperties", this.CoreProperties).toString();
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::System.Obsolete, global::java.lang.Deprecated(new object[] {
			(byte)64, 
			"Ljava/lang/Deprecated;"
		}), global::com.fasterxml.jackson.annotation.JsonCreator(new object[] {
			(byte)64, 
			"Lcom/fasterxml/jackson/annotation/JsonCreator;", 
			"mode", 
			new object[] {
				(byte)101, 
				"Lcom/fasterxml/jackson/annotation/JsonCreator$Mode;", 
				"DELEGATING"
			}
		})]
		internal static global::com.draravan.jopt.config.types.CoreBuildOptions fromJson(global::com.draravan.jopt.config.types.CoreBuildOptions.Json json)
		{
			global::com.draravan.jopt.config.types.CoreBuildOptions.Builder builder = com.draravan.jopt.config.types.CoreBuildOptions.builder();
			// Json starts with an empty map, but its setter stores whatever it is given, including
			// null. Skipping null leaves the builder empty, so the result holds an empty map.
			if (json.CoreProperties != null)
			{
				// putAll throws NullPointerException if the JSON map holds a null key or value.
				builder.putAllBuildCoreProperties(json.CoreProperties);
			}
			return builder.build();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.Signature("(Ljava/util/Map<Ljava/lang/String;+Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/Co" +
			"reBuildOptions;")]
		public static global::com.draravan.jopt.config.types.CoreBuildOptions of(global::java.util.Map m)
		{
			return new global::com.draravan.jopt.config.types.CoreBuildOptions(m);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static global::com.draravan.jopt.config.types.CoreBuildOptions copyOf(global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractCoreBuildOptions instance)
		{
			global::com.draravan.jopt.config.types.CoreBuildOptions result;
			// An existing CoreBuildOptions is returned as it is. Any other implementation is read
			// through its buildCoreProperties into a new instance, so passing a Json instance here
			// throws UnsupportedOperationException.
			if (instance is global::com.draravan.jopt.config.types.CoreBuildOptions)
			{
				result = (global::com.draravan.jopt.config.types.CoreBuildOptions)instance;
			}
			else
			{
				result = com.draravan.jopt.config.types.CoreBuildOptions.builder().@from(instance).build();
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Public)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
			(byte)64, 
			"Lcom/fasterxml/jackson/annotation/JsonProperty;", 
			"value", 
			"buildCoreProperties"
		})]
		public global::java.util.Map GetCorePropertiesMap()
		{
			// Returns the same map as buildCoreProperties under the java.util.Map type, with the
			// same JSON property name.
			return this.buildCoreProperties();
		}

		// This overload only forwards to the private constructor, which is how Builder.build
		// reaches it.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic)]
		internal CoreBuildOptions(global::com.draravan.jopt.config.types.CoreBuildOptions other, global::com.google.common.collect.ImmutableMap m, global::com.draravan.jopt.config.types.CoreBuildOptions.ConstructorTag tag)
			: this(other, m)
		{
		}

		[global::System.Obsolete]
		[global::IKVM.Attributes.SourceFile(null)]
		[global::java.lang.Deprecated(new object[] {
			(byte)64, 
			"Ljava/lang/Deprecated;"
		})]
		[global::com.fasterxml.jackson.databind.annotation.JsonDeserialize(new object[] {
			(byte)64, 
			"Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;"
		})]
		[global::com.fasterxml.jackson.annotation.JsonAutoDetect(new object[] {
			(byte)64, 
			"Lcom/fasterxml/jackson/annotation/JsonAutoDetect;", 
			"fieldVisibility", 
			new object[] {
				(byte)101, 
				"Lcom/fasterxml/jackson/annotation/JsonAutoDetect$Visibility;", 
				"NONE"
			}
		})]
		internal sealed partial class Json : AbstractOptimizationConfig.AbstractCoreBuildOptions
		{
			// Mutable, and filled by Jackson through setBuildCoreProperties. It starts as an empty
			// immutable map, so a missing property reads as empty.
			internal global::java.util.Map CoreProperties;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal Json()
				: base()
			{
				this.CoreProperties = global::com.google.common.collect.ImmutableMap.of();
			}

			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
				(byte)64, 
				"Lcom/fasterxml/jackson/annotation/JsonProperty;", 
				"value", 
				"buildCoreProperties"
			}), global::IKVM.Attributes.Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;)V")]
			public void setBuildCoreProperties(global::java.util.Map m)
			{
				// Stores the reference without copying. fromJson copies the entries afterward.
				this.CoreProperties = m;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.Signature("()Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;")]
			public override global::java.util.Map buildCoreProperties()
			{
				// Reading the map through the shared accessor always throws, so fromJson reads the
				// field directly instead.
				throw new global::java.lang.UnsupportedOperationException();
			}
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Static)]
		[global::IKVM.Attributes.EnclosingMethod(null, null, null)]
		[global::IKVM.Attributes.SourceFile(null)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Super)]
		internal class ConstructorTag : global::java.lang.Object
		{
			internal ConstructorTag()
			{
				throw null;
			}
		}

		[global::IKVM.Attributes.SourceFile(null)]
		public sealed partial class Builder : global::java.lang.Object
		{
			/// <summary>
			/// Collects entries across the put calls until build. buildCoreProperties(Map) replaces
			/// it with a fresh, empty builder.
			/// </summary>
			private global::com.google.common.collect.ImmutableMap.Builder PropertiesBuilder;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic)]
			internal Builder(global::com.draravan.jopt.config.types.CoreBuildOptions.ConstructorTag tag)
				: this()
			{
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.CoreBuildOptions build()
			{
				// Guava's build throws IllegalArgumentException when one key was put twice, for
				// example put(a, 1) and then put(a, 2). The built map keeps insertion order.
				return new global::com.draravan.jopt.config.types.CoreBuildOptions(null, this.PropertiesBuilder.build(), null);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal global::com.draravan.jopt.config.types.CoreBuildOptions.Builder @from(global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractCoreBuildOptions instance)
			{
				// A null instance fails here with a message naming instance, before any entries
				// are added.
				global::java.util.Objects.requireNonNull(instance, "instance");
				// Entries are appended, not replaced. Calling from on a builder that already holds
				// some of the same keys leads build to fail on the duplicates.
				this.putAllBuildCoreProperties(instance.buildCoreProperties());
				return this;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.Signature("(Ljava/util/Map<Ljava/lang/String;+Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/Co" +
				"reBuildOptions$Builder;")]
			public global::com.draravan.jopt.config.types.CoreBuildOptions.Builder putAllBuildCoreProperties(global::java.util.Map m)
			{
				// Null keys or values are rejected here with NullPointerException. Duplicate keys
				// are only detected later, in build.
				this.PropertiesBuilder.putAll(m);
				return this;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.CoreBuildOptions.Builder @from(global::com.draravan.jopt.config.types.CoreBuildOptions cbo)
			{
				// The cast selects the AbstractCoreBuildOptions overload. Without it, the call
				// would resolve back to this method and recurse.
				return this.@from((global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractCoreBuildOptions)cbo);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.CoreBuildOptions.Builder putBuildCoreProperties(string str1, string str2)
			{
				// Adds a single key and value. Repeating a key already present makes build throw
				// rather than overwrite.
				this.PropertiesBuilder.put(str1, str2);
				return this;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.Signature("(Ljava/util/Map$Entry<Ljava/lang/String;+Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/Co" +
				"reBuildOptions$Builder;")]
			public global::com.draravan.jopt.config.types.CoreBuildOptions.Builder putBuildCoreProperties(global::java.util.Map.Entry me)
			{
				// Adds the entry's key and value, following the same null and duplicate rules as
				// the two-string overload.
				this.PropertiesBuilder.put(me);
				return this;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
				(byte)64, 
				"Lcom/fasterxml/jackson/annotation/JsonProperty;", 
				"value", 
				"buildCoreProperties"
			}), global::IKVM.Attributes.Signature("(Ljava/util/Map<Ljava/lang/String;+Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/Co" +
				"reBuildOptions$Builder;")]
			public global::com.draravan.jopt.config.types.CoreBuildOptions.Builder buildCoreProperties(global::java.util.Map m)
			{
				// Discards everything added so far and then adds m, so this call sets the map
				// rather than adding to it. Jackson binds the JSON property to this method.
				this.PropertiesBuilder = global::com.google.common.collect.ImmutableMap.builder();
				return this.putAllBuildCoreProperties(m);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private Builder()
				: base()
			{
				// Starts empty, so calling build on a fresh builder gives an instance with an
				// empty map.
				this.PropertiesBuilder = global::com.google.common.collect.ImmutableMap.builder();
			}
		}
	}
}
