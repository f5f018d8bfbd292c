/*
 * Rewrites the type marker in older JSON so that polymorphic configuration types still
 * deserialize. asModule returns a Jackson module whose modifier swaps in this deserializer for a
 * fixed set of thirteen bean classes. For each such value, deserialize reads the JSON object as a
 * tree, edits its type field, and hands the tree to the config ObjectMapper to bind to the target
 * class. Two static, unmodifiable maps drive one special case: for a class listed in
 * CLASS_TO_DECISION_VARIABLE, the type name depends on whether a given field is present. Every
 * other class has its old underscore type key renamed to typeName.
 */
using System;
using System.Runtime.CompilerServices;
using com.draravan.jopt.config.serialize;
using com.draravan.jopt.config.types;
using com.draravan.jopt.member.unit.nodeedge.time;
using com.draravan.jopt.member.unit.pnd.capacity;
using com.draravan.jopt.member.unit.pnd.depot.node;
using com.draravan.jopt.member.unit.pnd.depot.resource;
using com.draravan.jopt.member.unit.pnd.load;
using com.fasterxml.jackson.core;
using com.fasterxml.jackson.databind;
using com.fasterxml.jackson.databind.deser;
using com.fasterxml.jackson.databind.deser.std;
using com.fasterxml.jackson.databind.module;
using com.fasterxml.jackson.databind.node;
using ikvm.@internal;
using IKVM.Attributes;
using java.lang;
using java.util;
namespace com.draravan.jopt.config.convert.transformation.backwardscompatibility
{
	[Implements(new string[]
{
	"com.fasterxml.jackson.databind.deser.ResolvableDeserializer"
})]
	[Signature("<T:Ljava/lang/Object;>Lcom/fasterxml/jackson/databind/deser/std/StdDeserializer<TT;>;Lcom/fasterxml/jackson/databind/deser/ResolvableDeserializer;")]
	[Serializable]
	public class GenericBackwardsCompatibilityDeserializer : StdDeserializer, ResolvableDeserializer
	{
		// Type key used in older JSON. It is removed and replaced by NEW_TYPE_IDENT.
		private const string OLD_TYPE_IDENT = "_";

		private const string NEW_TYPE_IDENT = "typeName";

		// Maps a target class's simple name to the JSON field whose presence decides the type
		// name. Only PillarType is listed.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		[Signature("Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;")]
		private static java.util.Map CLASS_TO_DECISION_VARIABLE;

		// Maps a decision field to two type names: the one at index 0 is used when the field is
		// present, and the one at index 1 when it is absent.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		[Signature("Ljava/util/Map<Ljava/lang/String;[Ljava/lang/String;>;")]
		private static java.util.Map DECISION_VALUES;

		private const long serialVersionUID = 4585470442455959361L;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Lcom/fasterxml/jackson/databind/JsonDeserializer<*>;")]
		private JsonDeserializer defaultDeserializer;

		// The class passed to treeToValue, whose simple name is also the key into
		// CLASS_TO_DECISION_VARIABLE.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/lang/Class<+TT;>;")]
		private java.lang.Class targetClass;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static com.fasterxml.jackson.databind.module.SimpleModule asModule()
		{
			// The module only sets the deserializer modifier, and it takes effect only once
			// registered on a mapper.
			SimpleModule module = new SimpleModule();
			module.setDeserializerModifier(new GenericBackwardsCompatibilityDeserializer.CompatibilityDeserializerModifier());
			return module;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Signature("(Lcom/fasterxml/jackson/databind/JavaType;Ljava/lang/Class<+TT;>;Lcom/fasterxml/jackson/databind/JsonDeserializer<*>;)V")]
		protected internal GenericBackwardsCompatibilityDeserializer(com.fasterxml.jackson.databind.JavaType javaType, java.lang.Class @class, JsonDeserializer jsonDeserializer)
			: base(javaType)
		{
			defaultDeserializer = jsonDeserializer;
			targetClass = @class;
		}

		// This public form leaves the base JavaType null and keeps only the target class and the
		// given deserializer.
		[Signature("(Ljava/lang/Class<+TT;>;Lcom/fasterxml/jackson/databind/JsonDeserializer<*>;)V")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public GenericBackwardsCompatibilityDeserializer(java.lang.Class @class, JsonDeserializer jsonDeserializer)
			: this((com.fasterxml.jackson.databind.JavaType)null, @class, jsonDeserializer)
		{
		}

		[Throws(new string[]
	{
		"java.io.IOException",
		"com.fasterxml.jackson.core.JsonProcessingException"
	})]
		[Signature("(Lcom/fasterxml/jackson/core/JsonParser;Lcom/fasterxml/jackson/databind/DeserializationContext;)TT;")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override object deserialize(com.fasterxml.jackson.core.JsonParser jsonParser, com.fasterxml.jackson.databind.DeserializationContext deserializationContext)
		{
			// The codec reads the whole value as a tree. The cast assumes a JSON object, so any
			// other JSON shape fails here.
			TreeNode treeNode = jsonParser.getCodec().readTree(jsonParser);
			ObjectNode node = (ObjectNode)treeNode;
			// The lookup uses the simple name only, without the package.
			string forKey = (string)CLASS_TO_DECISION_VARIABLE.get(targetClass.getSimpleName());
			if (forKey != null)
			{
				string[] values = (string[])DECISION_VALUES.get(forKey);
				// Both type names are required. A missing or short entry throws
				// IllegalArgumentException rather than picking one.
				if (values == null || values.Length < 2)
				{
					throw new IllegalArgumentException("No mapping values found for decision variable: " + forKey);
				}
				JsonNode decisionValueNode = node.get(forKey);
				// Presence alone decides the type name: a field holding false or JSON null still
				// counts as present. So for PillarType, {"isForcedStayNode": false} gets typeName
				// GeoPillarNode, while an object without that field gets EventPillarNode.
				if (decisionValueNode != null)
				{
					// The decision field stays in the tree, and put overwrites any existing
					// typeName.
					node.put(NEW_TYPE_IDENT, values[0]);
				}
				else
				{
					node.put(NEW_TYPE_IDENT, values[1]);
				}
				// Classes with a decision field return here, so any underscore key they carry is
				// left as it is.
				return ConfigSerialization.objectMapper().treeToValue(treeNode, targetClass);
			}
			JsonNode typeNode = node.get(OLD_TYPE_IDENT);
			if (typeNode != null)
			{
				// Removing the old key before adding the new one leaves a single type field. For
				// example, {"_":"X","a":1} becomes {"a":1,"typeName":"X"}.
				node.remove(OLD_TYPE_IDENT);
				node.put(NEW_TYPE_IDENT, typeNode.asText());
				return ConfigSerialization.objectMapper().treeToValue(treeNode, targetClass);
			}
			// An object that has neither kind of marker yields null.
			return null;
		}

		// The method is implemented empty, so resolution leaves this deserializer exactly as it
		// was built.
		[Throws(new string[]
	{
		"com.fasterxml.jackson.databind.JsonMappingException"
	})]
		public virtual void resolve(com.fasterxml.jackson.databind.DeserializationContext deserializationContext)
		{
		}

		static GenericBackwardsCompatibilityDeserializer()
		{
			// Both maps are wrapped as unmodifiable here, so they cannot be changed through these
			// fields afterwards.
			HashMap map = new HashMap();
			((java.util.Map)map).put(ClassLiteral<PillarType>.Value.getSimpleName(), "isForcedStayNode");
			CLASS_TO_DECISION_VARIABLE = Collections.unmodifiableMap((java.util.Map)map);
			HashMap map2 = new HashMap();
			((java.util.Map)map2).put("isForcedStayNode", new string[2]
			{
			"GeoPillarNode",
			"EventPillarNode"
			});
			DECISION_VALUES = Collections.unmodifiableMap((java.util.Map)map2);
		}

		[HideFromJava]
		protected GenericBackwardsCompatibilityDeserializer(System.Runtime.Serialization.SerializationInfo se1, System.Runtime.Serialization.StreamingContext se2)
			: base(se1, se2)
		{
		}

		[EnclosingMethod("com.draravan.jopt.config.convert.transformation.backwardscompatibility.GenericBackwardsCompatibilityDeserializer", "asModule", "()Lcom.fasterxml.jackson.databind.module.SimpleModule;")]
		[Serializable]
		[SpecialName]
		internal sealed class CompatibilityDeserializerModifier : BeanDeserializerModifier
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal CompatibilityDeserializerModifier()
			{
			}

			[Signature("(Lcom/fasterxml/jackson/databind/DeserializationConfig;Lcom/fasterxml/jackson/databind/BeanDescription;Lcom/fasterxml/jackson/databind/JsonDeserializer<*>;)Lcom/fasterxml/jackson/databind/JsonDeserializer<*>;")]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override JsonDeserializer modifyDeserializer(com.fasterxml.jackson.databind.DeserializationConfig deserializationConfig, com.fasterxml.jackson.databind.BeanDescription beanDescription, JsonDeserializer jsonDeserializer)
			{
				// The bean class is matched by exact reference, so subclasses of these types keep
				// the deserializer Jackson built for them.
				if (beanDescription.getBeanClass() == ClassLiteral<NodeType>.Value)
				{
					return new GenericBackwardsCompatibilityDeserializer(ClassLiteral<NodeType>.Value, jsonDeserializer);
				}
				if (beanDescription.getBeanClass() == ClassLiteral<ResourceType>.Value)
				{
					return new GenericBackwardsCompatibilityDeserializer(ClassLiteral<ResourceType>.Value, jsonDeserializer);
				}
				if (beanDescription.getBeanClass() == ClassLiteral<ElementConnectionType>.Value)
				{
					return new GenericBackwardsCompatibilityDeserializer(ClassLiteral<ElementConnectionType>.Value, jsonDeserializer);
				}
				if (beanDescription.getBeanClass() == ClassLiteral<QualificationType>.Value)
				{
					return new GenericBackwardsCompatibilityDeserializer(ClassLiteral<QualificationType>.Value, jsonDeserializer);
				}
				if (beanDescription.getBeanClass() == ClassLiteral<ConstraintType>.Value)
				{
					return new GenericBackwardsCompatibilityDeserializer(ClassLiteral<ConstraintType>.Value, jsonDeserializer);
				}
				if (beanDescription.getBeanClass() == ClassLiteral<NodeRelationType>.Value)
				{
					return new GenericBackwardsCompatibilityDeserializer(ClassLiteral<NodeRelationType>.Value, jsonDeserializer);
				}
				if (beanDescription.getBeanClass() == ClassLiteral<ZoneCodeType>.Value)
				{
					return new GenericBackwardsCompatibilityDeserializer(ClassLiteral<ZoneCodeType>.Value, jsonDeserializer);
				}
				if (beanDescription.getBeanClass() == ClassLiteral<ILoad>.Value)
				{
					return new GenericBackwardsCompatibilityDeserializer(ClassLiteral<ILoad>.Value, jsonDeserializer);
				}
				if (beanDescription.getBeanClass() == ClassLiteral<IResourceDepot>.Value)
				{
					return new GenericBackwardsCompatibilityDeserializer(ClassLiteral<IResourceDepot>.Value, jsonDeserializer);
				}
				if (beanDescription.getBeanClass() == ClassLiteral<INodeDepot>.Value)
				{
					return new GenericBackwardsCompatibilityDeserializer(ClassLiteral<INodeDepot>.Value, jsonDeserializer);
				}
				if (beanDescription.getBeanClass() == ClassLiteral<ILoadCapacity>.Value)
				{
					return new GenericBackwardsCompatibilityDeserializer(ClassLiteral<ILoadCapacity>.Value, jsonDeserializer);
				}
				if (beanDescription.getBeanClass() == ClassLiteral<DateDef>.Value)
				{
					return new GenericBackwardsCompatibilityDeserializer(ClassLiteral<DateDef>.Value, jsonDeserializer);
				}
				if (beanDescription.getBeanClass() == ClassLiteral<PillarType>.Value)
				{
					return new GenericBackwardsCompatibilityDeserializer(ClassLiteral<PillarType>.Value, jsonDeserializer);
				}
				// Every other class keeps the deserializer Jackson supplied, unchanged.
				return jsonDeserializer;
			}

			[HideFromJava]
			protected CompatibilityDeserializerModifier(System.Runtime.Serialization.SerializationInfo se1, System.Runtime.Serialization.StreamingContext se2)
				: base(se1, se2)
			{
			}
		}
	}
}
