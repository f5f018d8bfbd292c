/*
 * A Jackson module that writes each javax.measure Quantity as one formatted string and reads it
 * back. ConfigSerialization adds it to its mapper. All serializer instances format through the one
 * static QuantityFormat, which is fetched once in the static constructor and reached through
 * GetQuantityFormat.
 */
using com.fasterxml.jackson.core;
using com.fasterxml.jackson.databind;
using com.fasterxml.jackson.databind.module;
using com.fasterxml.jackson.databind.ser.std;
using ikvm.@internal;
using java.io;
using java.lang;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using tec.units.ri.format;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.draravan.jopt.config.serialize
{
	[Serializable]
	[SourceFile(null)]
	public partial class QuantityJacksonModule : SimpleModule
	{
		private const long serialVersionUID = 7601584599518016604L;

		/// <summary>
		/// Shared by every serializer instance and never replaced after the static constructor.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static QuantityFormat quantityFormat;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeModuleStatics()
		{
		}

		/// <summary>
		/// Lets the nested serializer reach the private static formatter.
		/// </summary>
		[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static QuantityFormat GetQuantityFormat()
		{
			return quantityFormat;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public QuantityJacksonModule() : base()
		{
			// Quantities are written and read as one string, for example "1200.0 km".
			addSerializer(ClassLiteral<javax.measure.Quantity>.Value, new QuantityJsonSerializer(this));
			addDeserializer(ClassLiteral<javax.measure.Quantity>.Value, new QuantityJsonDeserializer());
		}

		static QuantityJacksonModule()
		{
			quantityFormat = QuantityFormat.getInstance();
		}

		[HideFromJava]
		protected QuantityJacksonModule(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		[Serializable]
		[InnerClass(null, Modifiers.Private)]
		[SourceFile(null)]
		[Signature("Lcom/fasterxml/jackson/databind/ser/std/StdScalarSerializer<Ljavax/measure/Quantity;>;")]
		
		internal class QuantityJsonSerializer : StdScalarSerializer
		{
			private const long serialVersionUID = 270159109157892544L;

			[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
			internal QuantityJacksonModule outerModule;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public static void InitializeSerializerStatics()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal QuantityJsonSerializer(QuantityJacksonModule outer) : base(ClassLiteral<javax.measure.Quantity>.Value)
			{
				outerModule = outer;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Throws("java.io.IOException")]
			public virtual void serialize(javax.measure.Quantity q, JsonGenerator gen, SerializerProvider sp)
			{
				// A null quantity becomes JSON null instead of going to the formatter.
				if(q == null)
				{
					gen.writeNull();
				}
				else
				{
					// The formatter turns the value and its unit into the single string stored in
					// the JSON.
					gen.writeString(QuantityJacksonModule.GetQuantityFormat().format(q));
				}
			}

			/// <summary>
			/// This is the untyped entry point that Jackson calls. It casts and forwards, so a
			/// value that is not a Quantity throws InvalidCastException here.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Throws("java.io.IOException")]
			[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			public override void serialize(object obj, JsonGenerator gen, SerializerProvider sp)
			{
				serialize((javax.measure.Quantity)obj, gen, sp);
			}

			[HideFromJava]
			protected QuantityJsonSerializer(SerializationInfo info, StreamingContext context) : base(info, context)
			{
			}
		}
	}
}
