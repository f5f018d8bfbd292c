/*
 * Converts optimization configs and solutions to and from JSON through one shared Jackson
 * ObjectMapper, built once in the static constructor. The string overloads encode or decode UTF-8
 * and pass the work to the stream overloads. Every IOException, and on reads every
 * IllegalConfigException, is rethrown as SerializationException with a prefix naming the config or
 * solution. Only the caught exception's message text is carried over.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using com.draravan.jopt.config.convert.transformation.backwardscompatibility;
using com.draravan.jopt.config.types;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.core;
using com.fasterxml.jackson.databind;
using com.fasterxml.jackson.datatype.guava;
using com.fasterxml.jackson.datatype.jdk8;
using com.fasterxml.jackson.datatype.jsr310;
using com.fasterxml.jackson.module.paramnames;
using ikvm.@internal;
using java.io;
using java.lang;
using java.nio.charset;
using System.Runtime.Serialization;
using tec.units.ri.quantity;


namespace com.draravan.jopt.config.serialize
{
	[SourceFile(null)]
	public partial class ConfigSerialization : java.lang.Object
	{
		// The one mapper every method of this class uses; built in the static constructor.
		private static readonly ObjectMapper mapper;

		/// <summary>
		/// Has an empty body; the mapper is set up by the static constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeStatics()
		{
		}


		/// <summary>
		/// Hands out the shared instance, so any module or setting a caller adds to it also changes
		/// every later call in this class.
		/// </summary>
		public static ObjectMapper objectMapper()
		{
			return mapper;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws("com.draravan.jopt.config.serialize.SerializationException"), Signature("<E:Ljava/lang/Object;>(Ljava/io/InputStream;Ljava/lang/Class<TE;>;)Lcom/draravan/jopt/config/types/OptimizationConfig<TE;>;")]
		public static OptimizationConfig deserialize(InputStream @is, java.lang.Class c)
		{
			// Builds the generic type OptimizationConfig of c, so Jackson knows the element class;
			// for c = Foo it reads the JSON as OptimizationConfig of Foo.
			JavaType javaType = objectMapper().getTypeFactory().constructParametricType(ClassLiteral<OptimizationConfig>.Value, new java.lang.Class[]
			{
				c
			});
			// Both failure kinds give the same "Cannot deserialize Config: " prefix followed by
			// the original message.
			try
			{
				return (OptimizationConfig)objectMapper().readValue(@is, javaType);
			}
			catch (IllegalConfigException ex)
			{
				string str = new StringBuilder().append("Cannot deserialize Config: ").append(Throwable.instancehelper_getMessage(ex)).toString();
				throw new SerializationException(str);
			}
			catch (IOException ex2)
			{
				string str2 = new StringBuilder().append("Cannot deserialize Config: ").append(Throwable.instancehelper_getMessage(ex2)).toString();
				throw new SerializationException(str2);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws("com.draravan.jopt.config.serialize.SerializationException"), Signature("(Ljava/io/OutputStream;Lcom/draravan/jopt/config/types/OptimizationConfig<*>;)V")]
		public static void serialize(OutputStream os, OptimizationConfig oc)
		{
			try
			{
				// Under Jackson's defaults, which the static constructor leaves as they are,
				// writeValue closes os when it is done.
				objectMapper().writeValue(os, (object)oc);
			}
			catch (IOException ex)
			{
				string str = new StringBuilder().append("Cannot serialize Config: ").append(Throwable.instancehelper_getMessage(ex)).toString();
				throw new SerializationException(str);
			}
		}

		/// <summary>
		/// Private, so the class is used only through its static members.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ConfigSerialization()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws("com.draravan.jopt.config.serialize.SerializationException")]
		public static void serialize(OutputStream os, Solution s)
		{
			try
			{
				objectMapper().writeValue(os, (object)s);
			}
			catch (IOException ex)
			{
				string str = new StringBuilder().append("Cannot serialize solution: ").append(Throwable.instancehelper_getMessage(ex)).toString();
				throw new SerializationException(str);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws("com.draravan.jopt.config.serialize.SerializationException"), Signature("(Lcom/draravan/jopt/config/types/OptimizationConfig<*>;)Ljava/lang/String;")]
		public static string serialize(OptimizationConfig oc)
		{
			// Writes into memory and decodes the bytes as UTF-8, which matches the encoding
			// Jackson uses for byte streams.
			ByteArrayOutputStream os = new ByteArrayOutputStream();
			ConfigSerialization.serialize(os, oc);
			return java.lang.String.newhelper(os.toByteArray(), StandardCharsets.UTF_8);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws("com.draravan.jopt.config.serialize.SerializationException")]
		public static Solution deserializeSolution(InputStream @is)
		{
			try
			{
				// Solution is not generic, so a plain class literal is enough here.
				return (Solution)objectMapper().readValue(@is, ClassLiteral<Solution>.Value);
			}
			catch (IllegalConfigException ex)
			{
				string str = new StringBuilder().append("Cannot deserialize Solution: ").append(Throwable.instancehelper_getMessage(ex)).toString();
				throw new SerializationException(str);
			}
			catch (IOException ex2)
			{
				string str2 = new StringBuilder().append("Cannot deserialize Solution: ").append(Throwable.instancehelper_getMessage(ex2)).toString();
				throw new SerializationException(str2);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws("com.draravan.jopt.config.serialize.SerializationException"), Signature("<E:Ljava/lang/Object;>(Ljava/lang/String;Ljava/lang/Class<TE;>;)Lcom/draravan/jopt/config/types/OptimizationConfig<TE;>;")]
		public static OptimizationConfig deserialize(string str, java.lang.Class c)
		{
			// Encodes the text as UTF-8 and reuses the stream overload, so its errors carry the
			// same messages.
			ByteArrayInputStream @is = new ByteArrayInputStream(java.lang.String.instancehelper_getBytes(str, StandardCharsets.UTF_8));
			return deserialize(@is, c);
		}

		static ConfigSerialization()
		{
			// Adds modules for Guava, parameter names, Java 8 types, java.time, quantities and
			// backwards compatibility, plus an error handler. Dates are written as text, not
			// timestamps. The second inclusion setting replaces the first; NON_ABSENT leaves out
			// nulls and empty Optionals. BigDecimals are written plain, so 1E+3 becomes 1000.
			mapper = new ObjectMapper().registerModule(new GuavaModule()).registerModule(new ParameterNamesModule()).registerModule(new Jdk8Module()).registerModule(new JavaTimeModule()).registerModule(new QuantityJacksonModule()).registerModule(GenericBackwardsCompatibilityDeserializer.asModule()).addHandler(new BackwardsCompatibilityErrorHandler()).configure(SerializationFeature.WRITE_DATES_AS_TIMESTAMPS, false).setSerializationInclusion(JsonInclude.Include.NON_NULL).setSerializationInclusion(JsonInclude.Include.NON_ABSENT).configure(JsonGenerator.Feature.WRITE_BIGDECIMAL_AS_PLAIN, true);
		}
	}
}
