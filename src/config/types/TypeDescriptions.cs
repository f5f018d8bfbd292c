/*
 * Groups small nested models that carry OpenAPI schema metadata for type fields. Each model has a
 * Swagger Schema name and, except ConstraintTypeModel, a public string field type mapped to the
 * JSON property type, annotated with its allowable values and an example. The outer class has only
 * a private constructor. Each nested model is an inner class that stores a TypeDescriptions
 * reference in owner. Nothing shown checks a type string against its allowable values; the lists
 * exist only in the annotations.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.config.types {
	/// <summary>
	/// Has no members besides its nested models.
	/// </summary>
	[global::IKVM.Attributes.SourceFile(@"config/types/TypeDescriptions.java")]
	public class TypeDescriptions : global::java.lang.Object {
		/// <summary>
		/// Private, so only code inside this class can create a TypeDescriptions to hand to the
		/// model constructors.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private TypeDescriptions() {
		}

		/// <summary>
		/// Appears in the generated schema under the name NodeRelationType.
		/// </summary>
		[global::IKVM.Attributes.SourceFile(@"config/types/TypeDescriptions.java")]
		[global::IKVM.Attributes.DynamicAnnotation(new object[] {
			(byte) 64,
			"Lio/swagger/v3/oas/annotations/media/Schema;",
			"name",
			"NodeRelationType"
		})]
		public class NodeRelationTypeModel : global::java.lang.Object {
			// Documented as required with three allowed values and SameVisitor as the example; the
			// field itself accepts any string, null included.
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
				(byte) 64,
				"Lcom/fasterxml/jackson/annotation/JsonProperty;",
				"value",
				"type"
			})]
			[global::IKVM.Attributes.DynamicAnnotation(new object[] {
				(byte) 64,
				"Lio/swagger/v3/oas/annotations/media/Schema;",
				"description",
				"The type",
				"name",
				"type",
				"allowableValues",
				new object[] {
					(byte) 91,
					"TimeWindow",
					"DifferentVisitor",
					"SameVisitor"
				},
				"example",
				"SameVisitor",
				"required",
				true
			})]
			public string type;

			// Set once by the constructor and marked final and synthetic.
			[global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers) (global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic))]
			internal global::com.draravan.jopt.config.types.TypeDescriptions owner;

			// Stores whatever TypeDescriptions is passed, null included.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public NodeRelationTypeModel(global::com.draravan.jopt.config.types.TypeDescriptions td) {
				this.owner = td;
			}
		}

		/// <summary>
		/// Appears in the schema as ElementConnectionType.
		/// </summary>
		[global::IKVM.Attributes.SourceFile(@"config/types/TypeDescriptions.java")]
		[global::IKVM.Attributes.DynamicAnnotation(new object[] {
			(byte) 64,
			"Lio/swagger/v3/oas/annotations/media/Schema;",
			"name",
			"ElementConnectionType"
		})]
		public class ElementConnectionTypeModel : global::java.lang.Object {
			// Its schema allows exactly one value, Edge, which is also the example.
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
				(byte) 64,
				"Lcom/fasterxml/jackson/annotation/JsonProperty;",
				"value",
				"type"
			})]
			[global::IKVM.Attributes.DynamicAnnotation(new object[] {
				(byte) 64,
				"Lio/swagger/v3/oas/annotations/media/Schema;",
				"description",
				"The type",
				"name",
				"type",
				"allowableValues",
				new object[] {
					(byte) 91,
					"Edge"
				},
				"example",
				"Edge",
				"required",
				true
			})]
			public string type;

			// Set once by the constructor, like the owner fields of the other models.
			[global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers) (global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic))]
			internal global::com.draravan.jopt.config.types.TypeDescriptions owner;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ElementConnectionTypeModel(global::com.draravan.jopt.config.types.TypeDescriptions td) {
				this.owner = td;
			}
		}

		/// <summary>
		/// Appears in the schema as NodeType.
		/// </summary>
		[global::IKVM.Attributes.SourceFile(@"config/types/TypeDescriptions.java")]
		[global::IKVM.Attributes.DynamicAnnotation(new object[] {
			(byte) 64,
			"Lio/swagger/v3/oas/annotations/media/Schema;",
			"name",
			"NodeType"
		})]
		public class NodeTypeModel : global::java.lang.Object {
			// Only this model's description names its subject, the type of the Node; the example
			// is Geo.
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
				(byte) 64,
				"Lcom/fasterxml/jackson/annotation/JsonProperty;",
				"value",
				"type"
			})]
			[global::IKVM.Attributes.DynamicAnnotation(new object[] {
				(byte) 64,
				"Lio/swagger/v3/oas/annotations/media/Schema;",
				"description",
				"The type of the Node",
				"name",
				"type",
				"allowableValues",
				new object[] {
					(byte) 91,
					"Geo",
					"Event",
					"IdleEvent"
				},
				"example",
				"Geo",
				"required",
				true
			})]
			public string type;

			// Assigned only in the constructor below.
			[global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers) (global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic))]
			internal global::com.draravan.jopt.config.types.TypeDescriptions owner;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public NodeTypeModel(global::com.draravan.jopt.config.types.TypeDescriptions td) {
				this.owner = td;
			}
		}

		/// <summary>
		/// Appears in the schema as ZoneCodeType.
		/// </summary>
		[global::IKVM.Attributes.SourceFile(@"config/types/TypeDescriptions.java")]
		[global::IKVM.Attributes.DynamicAnnotation(new object[] {
			(byte) 64,
			"Lio/swagger/v3/oas/annotations/media/Schema;",
			"name",
			"ZoneCodeType"
		})]
		public class ZoneCodeTypeModel : global::java.lang.Object {
			// Two allowed values are documented, with Capacity as the example.
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
				(byte) 64,
				"Lcom/fasterxml/jackson/annotation/JsonProperty;",
				"value",
				"type"
			})]
			[global::IKVM.Attributes.DynamicAnnotation(new object[] {
				(byte) 64,
				"Lio/swagger/v3/oas/annotations/media/Schema;",
				"description",
				"The type",
				"name",
				"type",
				"allowableValues",
				new object[] {
					(byte) 91,
					"Capacity",
					"UKPostCode"
				},
				"example",
				"Capacity",
				"required",
				true
			})]
			public string type;

			[global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers) (global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic))]
			internal global::com.draravan.jopt.config.types.TypeDescriptions owner;

			// Stores the given TypeDescriptions as owner.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ZoneCodeTypeModel(global::com.draravan.jopt.config.types.TypeDescriptions td) {
				this.owner = td;
			}
		}

		/// <summary>
		/// Appears in the schema as ConstraintType, but it declares no type field, so its JSON form
		/// has no type property.
		/// </summary>
		[global::IKVM.Attributes.SourceFile(@"config/types/TypeDescriptions.java")]
		[global::IKVM.Attributes.DynamicAnnotation(new object[] {
			(byte) 64,
			"Lio/swagger/v3/oas/annotations/media/Schema;",
			"name",
			"ConstraintType"
		})]
		public class ConstraintTypeModel : global::java.lang.Object {
			// The only field of this model.
			[global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers) (global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic))]
			internal global::com.draravan.jopt.config.types.TypeDescriptions owner;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ConstraintTypeModel(global::com.draravan.jopt.config.types.TypeDescriptions td) {
				this.owner = td;
			}
		}

		/// <summary>
		/// Appears in the schema as ResourceType.
		/// </summary>
		[global::IKVM.Attributes.SourceFile(@"config/types/TypeDescriptions.java")]
		[global::IKVM.Attributes.DynamicAnnotation(new object[] {
			(byte) 64,
			"Lio/swagger/v3/oas/annotations/media/Schema;",
			"name",
			"ResourceType"
		})]
		public class ResourceTypeModel : global::java.lang.Object {
			// A single allowed value, Capacity, serves as the example too.
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
				(byte) 64,
				"Lcom/fasterxml/jackson/annotation/JsonProperty;",
				"value",
				"type"
			})]
			[global::IKVM.Attributes.DynamicAnnotation(new object[] {
				(byte) 64,
				"Lio/swagger/v3/oas/annotations/media/Schema;",
				"description",
				"The type",
				"name",
				"type",
				"allowableValues",
				new object[] {
					(byte) 91,
					"Capacity"
				},
				"example",
				"Capacity",
				"required",
				true
			})]
			public string type;

			[global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers) (global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic))]
			internal global::com.draravan.jopt.config.types.TypeDescriptions owner;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ResourceTypeModel(global::com.draravan.jopt.config.types.TypeDescriptions td) {
				this.owner = td;
			}
		}

		/// <summary>
		/// Appears in the schema as QualificationType.
		/// </summary>
		[global::IKVM.Attributes.SourceFile(@"config/types/TypeDescriptions.java")]
		[global::IKVM.Attributes.DynamicAnnotation(new object[] {
			(byte) 64,
			"Lio/swagger/v3/oas/annotations/media/Schema;",
			"name",
			"QualificationType"
		})]
		public class QualificationTypeModel : global::java.lang.Object {
			// Has the longest list here, four allowed values, with ZoneNumberQualification as the
			// example.
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] {
				(byte) 64,
				"Lcom/fasterxml/jackson/annotation/JsonProperty;",
				"value",
				"type"
			})]
			[global::IKVM.Attributes.DynamicAnnotation(new object[] {
				(byte) 64,
				"Lio/swagger/v3/oas/annotations/media/Schema;",
				"description",
				"The type",
				"name",
				"type",
				"allowableValues",
				new object[] {
					(byte) 91,
					"Type",
					"TypeWithExpertise",
					"ZoneNumberQualification",
					"UKPostCodeQualification"
				},
				"example",
				"ZoneNumberQualification",
				"required",
				true
			})]
			public string type;

			[global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers) (global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic))]
			internal global::com.draravan.jopt.config.types.TypeDescriptions owner;

			// Stores the given TypeDescriptions as owner, as every model constructor here does.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public QualificationTypeModel(global::com.draravan.jopt.config.types.TypeDescriptions td) {
				this.owner = td;
			}
		}
	}
}
