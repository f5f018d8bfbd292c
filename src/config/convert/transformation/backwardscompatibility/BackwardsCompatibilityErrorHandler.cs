/*
 * A Jackson problem handler that lets older configuration JSON still load. When a string cannot be
 * turned into an Instant, it first retries with a trailing UTC designator. If that also fails, it
 * reads the value as a Duration counted from the epoch. Strings meant for any other type go to the
 * default handling. When a polymorphic value has no type id, the handler logs the message once per
 * distinct text and falls back to the declared type. Its only state is the list of messages
 * already logged, so one instance suppresses repeat warnings across everything it deserializes.
 */
using System;
using System.Runtime.CompilerServices;
using com.fasterxml.jackson.databind;
using com.fasterxml.jackson.databind.deser;
using com.fasterxml.jackson.databind.jsontype;
using com.fasterxml.jackson.datatype.jsr310.deser;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.time;
using java.time.format;
using java.util;
using org.apache.logging.log4j;
namespace com.draravan.jopt.config.convert.transformation.backwardscompatibility
{
	public class BackwardsCompatibilityErrorHandler : DeserializationProblemHandler
	{
		/// <summary>
		/// Messages already warned about. The contains check scans this list linearly, and the list
		/// only grows.
		/// </summary>
		[Signature("Ljava/util/List<Ljava/lang/String;>;")]
		private java.util.List seenWarningMessagesMissingTypeId;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public BackwardsCompatibilityErrorHandler()
		{
			seenWarningMessagesMissingTypeId = new java.util.ArrayList();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Throws(new string[]
	{
		"java.io.IOException"
	})]
		[Signature("(Lcom/fasterxml/jackson/databind/DeserializationContext;Ljava/lang/Class<*>;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/Object;")]
		public override object handleWeirdStringValue(com.fasterxml.jackson.databind.DeserializationContext deserializationContext, java.lang.Class @class, string text, string description)
		{
			if (@class == ClassLiteral<Instant>.Value)
			{
				// Instant.parse needs a zone designator, so a value without one is read as UTC.
				if (!text.EndsWith("Z", StringComparison.Ordinal))
				{
					text = text + "Z";
				}
				Instant result;
				try
				{
					result = Instant.parse(java.lang.CharSequence.Cast(text));
				}
				catch (DateTimeParseException)
				{
					logger.warn("Consider re-saving json, as deprecated values are found. Transforming unckecked deprecated duration object into instant object. Value to convert: " + text);
					// The Duration is read again from the parser's current token, not from the
					// Z-suffixed text. For example, PT1H fails as an instant, parses as a one-hour
					// Duration and becomes the instant 3,600,000 ms after the epoch.
					Duration duration = DurationDeserializer.INSTANCE.deserialize(deserializationContext.getParser(), deserializationContext);
					return Instant.ofEpochMilli(duration.toMillis());
				}

				return result;
			}
			return base.handleWeirdStringValue(deserializationContext, @class, text, description);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Throws(new string[]
	{
		"java.io.IOException"
	})]
		public override com.fasterxml.jackson.databind.JavaType handleMissingTypeId(com.fasterxml.jackson.databind.DeserializationContext deserializationContext, com.fasterxml.jackson.databind.JavaType javaType, com.fasterxml.jackson.databind.jsontype.TypeIdResolver typeIdResolver, string what)
		{
			if (!seenWarningMessagesMissingTypeId.contains(what))
			{
				logger.warn(what + " Please consider re-saving your snapshot with this version!");
				seenWarningMessagesMissingTypeId.add(what);
			}
			// Returning the given type tells Jackson to deserialize into the declared type instead
			// of failing on the missing id.
			return javaType;
		}

		static BackwardsCompatibilityErrorHandler()
		{
			logger = LogManager.getLogger(ClassLiteral<BackwardsCompatibilityErrorHandler>.Value);
		}

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static Logger logger;
	}
}
