/*
 * Holds an immutable constraint made of a list of typed expertise entries, a cost model and a type
 * name, with Jackson and Swagger annotations for its JSON form. Instances come from the strict
 * Builder, from the of() factories, from with-methods that copy every field but one, or from JSON
 * through the Json holder and fromJson, which feed the Builder. During construction an InitShim
 * stands in for the two optional attributes: values the Builder set are stored in it, missing ones
 * are pulled from the base class defaults, and the accessors read through it until the constructor
 * clears it. Each instance these paths return has passed validate, which runs the base class
 * check.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.@base;
using com.google.common.collect;
using IKVM.Attributes;
using io.swagger.v3.oas.annotations.media;
using java.lang;
using java.util;
using javax.annotation;
using Object = java.lang.Object;
using SkillWithExpertiseCostModel = com.draravan.jopt.member.unit.condition.typewithexpertise.TypeWithExpertiseConstraint.SkillWithExpertiseCostModel;

namespace com.draravan.jopt.config.types
{
	[NonNestedInnerClass("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
	[SourceFile(null)]
	[ParametersAreNonnullByDefault(new object[] { (byte)64, "Ljavax/annotation/ParametersAreNonnullByDefault;" })]
	[CheckReturnValue(new object[] { (byte)64, "Ljavax/annotation/CheckReturnValue;" })]
	[JsonTypeName(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeName;", "value", "TypeWithExpertise" })]
	public sealed partial class TypeWithExpertiseConstraint : AbstractOptimizationConfig.AbstractTypeWithExpertiseConstraint
	{
		// Non-null only while a constructor runs; costModel() and typeName() test it to decide
		// whether to read the shim or the final fields.
		private TypeWithExpertiseConstraint.InitShim initShim;
		// Always an ImmutableList, so instances never share a list that can change under them.
		private readonly ImmutableList typesWithExpertiseValue;
		private readonly SkillWithExpertiseCostModel costModelValue;
		private readonly string typeNameValue;


		// Lets InitShim reach the base class default for the cost model without going through this
		// class's override, which would read the shim again.
		[Modifiers(Modifiers.Synthetic | Modifiers.Static)]
		internal static SkillWithExpertiseCostModel ReadCostModel(TypeWithExpertiseConstraint a)
		{
			TypeWithExpertiseConstraint typeWithExpertiseConstraint = a;
            return typeWithExpertiseConstraint.BaseCostModel();
		}

		[Modifiers(Modifiers.Synthetic | Modifiers.Static)]
		internal static string ReadTypeName(TypeWithExpertiseConstraint a)
		{
			TypeWithExpertiseConstraint typeWithExpertiseConstraint = a;
			return typeWithExpertiseConstraint.BaseTypeName();
		}

		// Used by Builder.build: attributes the Builder left unset are filled from the base class
		// defaults through the shim.
		private  TypeWithExpertiseConstraint(TypeWithExpertiseConstraint.Builder a)
		{
            // The shim must exist before any default is read, because a base default may call
            // costModel() or typeName() and those calls must land in the shim.
            initShim = new TypeWithExpertiseConstraint.InitShim(this, null);
            // A full fence that keeps the shim assignment ordered before the field writes that
            // follow.
            System.Threading.Thread.MemoryBarrier();
			// Guava's builder rejects null elements, so a list holding a null would fail on add,
			// before this point.
			typesWithExpertiseValue = TypeWithExpertiseConstraint.Builder.GetTypesBuilder(a).build();
			// Values set on the Builder go into the shim and mark it done, so no default is
			// computed for them.
			if (TypeWithExpertiseConstraint.Builder.HasCostModel(a))
			{
                initShim.costModel(TypeWithExpertiseConstraint.Builder.GetCostModelValue(a));
			}
			if (TypeWithExpertiseConstraint.Builder.HasTypeName(a))
			{
                initShim.typeName(TypeWithExpertiseConstraint.Builder.GetTypeNameValue(a));
			}
            // Reading through the shim either returns the Builder's value or computes the base
            // default, and rejects null with a NullPointerException.
            costModelValue = initShim.costModel();
            typeNameValue = initShim.typeName();
            // From here on the accessors return the final fields.
            initShim = null;
            System.Threading.Thread.MemoryBarrier();
		}

		// Used by the with-methods: all three values are already resolved, so no default lookup
		// happens.
		[Signature("(Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/TypeWithExpertise;>;Lcom/draravan/jopt/member/unit/condition/typewithexpertise/TypeWithExpertiseConstraint$SkillWithExpertiseCostModel;Ljava/lang/String;)V")]
		private TypeWithExpertiseConstraint(ImmutableList a, SkillWithExpertiseCostModel b, string c)
		{
            initShim = new TypeWithExpertiseConstraint.InitShim(this, null);
            typesWithExpertiseValue = a;
            costModelValue = b;
            typeNameValue = c;
            initShim = null;
            System.Threading.Thread.MemoryBarrier();
		}

		[Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/TypeWithExpertise;>;)V")]
		private TypeWithExpertiseConstraint(Iterable a)
		{
            // Used by of(): only the list is given, so both optional attributes come from the base
            // class defaults through the shim.
            initShim = new TypeWithExpertiseConstraint.InitShim(this, null);
            System.Threading.Thread.MemoryBarrier();
			typesWithExpertiseValue = ImmutableList.copyOf(a);
            costModelValue = initShim.costModel();
            typeNameValue = initShim.typeName();
            initShim = null;
            System.Threading.Thread.MemoryBarrier();
		}

		public static TypeWithExpertiseConstraint.Builder builder()
		{
			return new TypeWithExpertiseConstraint.Builder(null);
		}

		// Compares all three attributes by value; the list comparison follows
		// ImmutableList.equals, so order and duplicates count.
		private bool equalTo(int a, TypeWithExpertiseConstraint b)
		{
			return ((!typesWithExpertiseValue.equals(b.typesWithExpertiseValue) || !costModelValue.equals(b.costModelValue)) || !java.lang.String.instancehelper_equals(typeNameValue, b.typeNameValue) ? 0 : 1) != 0;
		}

		// Copies the iterable into an ImmutableList and validates the result.
		[Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/TypeWithExpertise;>;)Lcom/draravan/jopt/config/types/TypeWithExpertiseConstraint;")]
		public static TypeWithExpertiseConstraint of(Iterable i)
		{
			return TypeWithExpertiseConstraint.validate(new TypeWithExpertiseConstraint(i));
		}

		[Signature("()Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/config/types/TypeWithExpertise;>;")]
		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "typesWithExpertise" })]
		[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The types with expertise", "name", "typesWithExpertise", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
        public override ImmutableList typesWithExpertise()
		{
			return typesWithExpertiseValue;
		}

		// Runs the base class check and returns the same instance, so every factory and
		// with-method can return validate(...) directly.
		private static TypeWithExpertiseConstraint validate(TypeWithExpertiseConstraint a)
		{
			a.check();
			return a;
		}

		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "costModel" })]
		[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The cost model for matching the expertise.", "name", "costModel", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
		public override SkillWithExpertiseCostModel costModel()
		{
			// Reads the field once into a local so the null test and the call use the same shim.
			TypeWithExpertiseConstraint.InitShim initShim = this.initShim;
			return (object)initShim == null ? this.costModelValue : initShim.costModel();
		}

		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "typeName" })]
		[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The typeName of the object", "name", "typeName", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "defaultValue", "TypeWithExpertise", "example", "TypeWithExpertise" })]

		public override string typeName()
		{
			TypeWithExpertiseConstraint.InitShim initShim = this.initShim;
			return (object)initShim == null ? this.typeNameValue : initShim.typeName();
		}

		// Always builds a new validated instance, even when the array matches the current list.
		public TypeWithExpertiseConstraint withTypesWithExpertise(params TypeWithExpertise[] twearr)
		{
			ImmutableList typesWithExpertise = ImmutableList.copyOf(twearr);
			return TypeWithExpertiseConstraint.validate(new TypeWithExpertiseConstraint( typesWithExpertise,  costModelValue,  typeNameValue));
		}

		[Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/TypeWithExpertise;>;)Lcom/draravan/jopt/config/types/TypeWithExpertiseConstraint;")]
		public TypeWithExpertiseConstraint withTypesWithExpertise(Iterable i)
		{
			// Only a reference match short-circuits; an equal but distinct list still produces a
			// new validated instance.
			if ((object)typesWithExpertiseValue == (object)i)
			{
				return this;
			}
			ImmutableList typesWithExpertise = ImmutableList.copyOf(i);
			return TypeWithExpertiseConstraint.validate(new TypeWithExpertiseConstraint( typesWithExpertise,  costModelValue,  typeNameValue));
		}

		public TypeWithExpertiseConstraint withCostModel(SkillWithExpertiseCostModel twecswecm)
		{
			// Throws NullPointerException on null before comparing; the shortcut below also
			// compares by reference only.
			SkillWithExpertiseCostModel skillWithExpertiseCostModel = (SkillWithExpertiseCostModel)Objects.requireNonNull(twecswecm, "costModel");
			if ((object)costModelValue == (object)skillWithExpertiseCostModel)
			{
				return this;
			}
			return TypeWithExpertiseConstraint.validate(new TypeWithExpertiseConstraint( typesWithExpertiseValue,  skillWithExpertiseCostModel,  typeNameValue));
		}

		public TypeWithExpertiseConstraint withTypeName(string str)
		{
			string typeName = (string)Objects.requireNonNull(str, "typeName");
			// Unlike the cost model, the type name is compared by value, so passing an equal
			// string returns this.
			if (java.lang.String.instancehelper_equals(typeNameValue, typeName))
			{
				return this;
			}
			return TypeWithExpertiseConstraint.validate(new TypeWithExpertiseConstraint( typesWithExpertiseValue,  costModelValue,  typeName));
		}

		public override bool equals([javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })]
			object obj)
		{
			// Same reference is equal at once; otherwise the object must be this exact sealed type
			// and match on all three attributes.
			if ((object)this == obj)
			{
				return true;
			}
			return (obj is TypeWithExpertiseConstraint && equalTo(0,  ((TypeWithExpertiseConstraint) obj)) ? 1 : 0) != 0;
		}

		public override int hashCode()
		{
			// Uses h = h * 33 + x in the form h += (h << 5) + x, starting at 5381. With all three
			// member hashes at 0: 5381, then 177573, then 5859909, then 193376997. In an unchecked
			// context the sum wraps on overflow.
			int num = 5381;
			num += (num << 5) + typesWithExpertiseValue.hashCode();
			num += (num << 5) + costModelValue.hashCode();
			num += (num << 5) + java.lang.String.instancehelper_hashCode(typeNameValue);
			return num;
		}

		public override string toString()
		{
			// omitNullValues drops any attribute that is null.
			return MoreObjects.toStringHelper("TypeWithExpertiseConstraint").omitNullValues().@add("typesWithExpertise", typesWithExpertiseValue).@add("costModel", costModelValue).@add("typeName", typeNameValue).toString();
		}

		// Jackson binds the incoming JSON to a Json holder first and passes it here, so every JSON
		// instance goes through the strict Builder and its validation.
		[JsonCreator(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonCreator;", "mode", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonCreator+Mode, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "DELEGATING" } })]
		[ObsoleteAttribute]
		[Deprecated]
		internal static TypeWithExpertiseConstraint fromJson(TypeWithExpertiseConstraint.Json a)
		{
			TypeWithExpertiseConstraint.Builder builder = TypeWithExpertiseConstraint.builder();
			// A null list, such as an explicit JSON null, leaves the builder's list empty.
			if (null != a.typesWithExpertiseValue)
			{
				builder.addAllTypesWithExpertise(a.typesWithExpertiseValue);
			}
			// Only a non-null cost model is forwarded; otherwise build() falls back to the base
			// class default.
			if (a.costModelIsSet)
			{
				builder.costModel(a.costModelValue);
			}
			if (a.typeNameIsSet)
			{
				builder.typeName(a.typeNameValue);
			}
			return builder.build();
		}

		// Overload for List that routes to the Iterable version, so both share the copy and
		// validation.
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/TypeWithExpertise;>;)Lcom/draravan/jopt/config/types/TypeWithExpertiseConstraint;")]
		public static TypeWithExpertiseConstraint of(List l)
		{
			return TypeWithExpertiseConstraint.of((Iterable)l);
		}

		internal static TypeWithExpertiseConstraint copyOf(AbstractOptimizationConfig.AbstractTypeWithExpertiseConstraint a)
		{
			// An existing instance is already immutable and validated, so it is returned
			// unchanged.
			if (a is TypeWithExpertiseConstraint)
			{
				return ((TypeWithExpertiseConstraint) a);
			}
			// Any other implementation is rebuilt field by field; the Builder throws
			// NullPointerException if its cost model or type name is null.
			return TypeWithExpertiseConstraint.builder().addAllTypesWithExpertise(a.typesWithExpertise()).costModel(a.costModel()).typeName(a.typeName()).build();
		}

		// Returns the same list instance as typesWithExpertise(), typed as java.util.List.
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "typesWithExpertise" })]
		[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The types with expertise", "name", "typesWithExpertise", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
		public List TypesWithExpertiseAsList()
		{
			return typesWithExpertise();
		}

		// The marker only picks this overload from Builder.build, which passes null; it forwards
		// to the Builder constructor.
		[Modifiers(Modifiers.Synthetic)]
		internal  TypeWithExpertiseConstraint(TypeWithExpertiseConstraint.Builder a, TypeWithExpertiseConstraint.ConstructorMarker b)
            : this(a)
		{

        }

		// Gives Builder.build access to the private validate step.
		[Modifiers(Modifiers.Synthetic | Modifiers.Static)]
		internal static TypeWithExpertiseConstraint ValidateBuilt(TypeWithExpertiseConstraint a)
		{
			return TypeWithExpertiseConstraint.validate(a);
		}

        // Calls the base class implementation directly, bypassing this class's override that reads
        // the shim.
        internal SkillWithExpertiseCostModel BaseCostModel()
        {
            return base.costModel();
        }

        internal string BaseTypeName()
        {
            return base.typeName();
        }

		[SourceFile(null)]
		[InnerClass(null, Modifiers.Private | Modifiers.Final)]
		internal sealed partial class InitShim : Object
		{
			/// <summary>
			/// Owner whose base defaults are read when an attribute has no value yet.
			/// </summary>
			private readonly TypeWithExpertiseConstraint owner;
			/// <summary>
			/// Stage 0 means not computed, -1 (stored as byte 255 and read as sbyte) means
			/// computing now, 1 means ready.
			/// </summary>
			private byte costModelBuildStage;
			private byte typeNameBuildStage;
			private SkillWithExpertiseCostModel costModelValue;
			private string typeNameValue;

			private InitShim(TypeWithExpertiseConstraint a)
			{
                this.owner = a;
				this.costModelBuildStage = 0;
				this.typeNameBuildStage = 0;
			}

			/// <summary>
			/// Lists every attribute whose stage is -1, that is, those caught in the cycle of
			/// default lookups.
			/// </summary>
			private string formatInitCycleMessage()
			{
				ArrayList list = new ArrayList();
				if ((sbyte)this.costModelBuildStage == -1)
				{
					list.@add("costModel");
				}
				if ((sbyte)this.typeNameBuildStage == -1)
				{
					list.@add("typeName");
				}
				return new StringBuilder().append("Cannot build TypeWithExpertiseConstraint, attribute initializers form cycle ").append(list).toString();
			}

			/// <summary>
			/// Computes the default at most once and caches it; later calls return the stored
			/// value.
			/// </summary>
			internal SkillWithExpertiseCostModel costModel()
			{
				// Stage -1 here means the base default for costModel led back into this call,
				// directly or through typeName(), so it fails instead of recursing forever.
				if ((sbyte)this.costModelBuildStage == -1)
				{
					string message = formatInitCycleMessage();
					throw new IllegalStateException(message);
				}
				if ((sbyte)this.costModelBuildStage == 0)
				{
					// Mark as computing before the base call so re-entry is detected by the check
					// above.
					this.costModelBuildStage = unchecked((byte) - 1);
					this.costModelValue = (SkillWithExpertiseCostModel)Objects.requireNonNull(TypeWithExpertiseConstraint.ReadCostModel(owner), "costModel");
					this.costModelBuildStage = 1;
				}
				return this.costModelValue;
			}

			/// <summary>
			/// Stores a value set on the Builder and marks it ready, so no default is looked up.
			/// </summary>
			internal void costModel(SkillWithExpertiseCostModel a)
			{
				this.costModelValue = a;
				this.costModelBuildStage = 1;
			}

            /// <summary>
            /// Same three-stage scheme as costModel(): compute once, detect re-entry, reject a null
            /// default with a NullPointerException.
            /// </summary>
            internal string typeName()
			{
				if ((sbyte)this.typeNameBuildStage == -1)
				{
					string message = formatInitCycleMessage();
					throw new IllegalStateException(message);
				}
				if ((sbyte)this.typeNameBuildStage == 0)
				{
					this.typeNameBuildStage = unchecked((byte) - 1);
					this.typeNameValue = (string)Objects.requireNonNull(TypeWithExpertiseConstraint.ReadTypeName(owner), "typeName");
					this.typeNameBuildStage = 1;
				}
				return this.typeNameValue;
			}

			internal void typeName(string a)
			{
				this.typeNameValue = a;
				this.typeNameBuildStage = 1;
			}

			/// <summary>
			/// Entry point used by the outer constructors, which pass null as the marker.
			/// </summary>
			[Modifiers(Modifiers.Synthetic)]
			internal InitShim(TypeWithExpertiseConstraint a, TypeWithExpertiseConstraint.ConstructorMarker b)
                :this (a)
			{

            }
        }

		[NonNestedInnerClass("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
		[ObsoleteAttribute]
		[SourceFile(null)]
		[Deprecated]
		[JsonDeserialize]
		[JsonTypeInfo(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeInfo;", "use", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonTypeInfo+Id, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "NONE" } })]
		[JsonAutoDetect(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect;", "fieldVisibility", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect+Visibility, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "NONE" } })]
		internal sealed partial class Json : AbstractOptimizationConfig.AbstractTypeWithExpertiseConstraint
        {
            // Holder fields that Jackson fills through the setters; fromJson reads them directly.
            internal List typesWithExpertiseValue;
            internal SkillWithExpertiseCostModel costModelValue;
            // True only when the JSON supplied a non-null cost model; fromJson uses it to choose
            // between the given value and the default.
            internal bool costModelIsSet;
            internal string typeNameValue;
            internal bool typeNameIsSet;

            // Starts with an empty list so a JSON object without the property yields an empty
            // list, not null.
            internal  Json() : base()
            {
				this.typesWithExpertiseValue = ImmutableList.of();
			}

			[Signature("(Ljava/util/List<Lcom/draravan/jopt/config/types/TypeWithExpertise;>;)V")]
			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "typesWithExpertise" })]
			[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The types with expertise", "name", "typesWithExpertise", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
			public void setTypesWithExpertise(List typesWithExpertise)
			{
                this.typesWithExpertiseValue = typesWithExpertise;
            }

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "costModel" })]
			[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The cost model for matching the expertise.", "name", "costModel", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
			public void setCostModel(SkillWithExpertiseCostModel twwecswecm)
			{
				this.costModelValue = twwecswecm;
				// A JSON null leaves the flag false, so the cost model falls back to the default
				// as if it were absent.
				this.costModelIsSet = !(null == (object)twwecswecm);
			}

			[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The typeName of the object", "name", "typeName", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "defaultValue", "TypeWithExpertise", "example", "TypeWithExpertise" })]
			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "typeName" })]
			public void setTypeName(string typeName)
			{
				this.typeNameValue = typeName;
				// A null type name also counts as not set and falls back to the default.
				this.typeNameIsSet = !(null == typeName);
			}

			// The holder exposes no values through the abstract accessors; each one throws
			// UnsupportedOperationException.
			[Signature("()Ljava/util/List<Lcom/draravan/jopt/config/types/TypeWithExpertise;>;")]
            public override List typesWithExpertise()
			{
				throw new UnsupportedOperationException();
			}

            public override SkillWithExpertiseCostModel costModel()
            {
				throw new UnsupportedOperationException();
			}

            public override string typeName()
			{
				throw new UnsupportedOperationException();
			}
        }

		// Exists only as a parameter type to pick the internal constructors; null is passed for
		// it.
		[SpecialName]
		[Modifiers(Modifiers.Synthetic | Modifiers.Super)]
		[InnerClass(null, Modifiers.Synthetic | Modifiers.Static)]
		[EnclosingMethod(null, null, null)]
		[SourceFile(null)]
		internal class ConstructorMarker : Object
		{
			internal ConstructorMarker() : base()
			{

			}
		}

		[SourceFile(null)]
		public sealed partial class Builder : Object
		{
			/// <summary>
			/// Accumulates entries in call order; additions are kept, never replaced.
			/// </summary>
			private ImmutableList.Builder typesWithExpertise;
			private SkillWithExpertiseCostModel costModelValue;
			private string typeNameValue;
			/// <summary>
			/// Bit 1 records that costModel was set, bit 2 that typeName was set.
			/// </summary>
			private long optBits;

			[Modifiers(Modifiers.Synthetic)]
			internal Builder(TypeWithExpertiseConstraint.ConstructorMarker a)
                : this()
			{

			}

			/// <summary>
			/// Static accessors that let the outer constructor read the Builder's private state.
			/// </summary>
			[Modifiers(Modifiers.Synthetic | Modifiers.Static)]
            internal static ImmutableList.Builder GetTypesBuilder(TypeWithExpertiseConstraint.Builder a)
			{
				return a.typesWithExpertise;
			}

			[Modifiers(Modifiers.Synthetic | Modifiers.Static)]
			internal static bool HasCostModel(TypeWithExpertiseConstraint.Builder a)
			{
				return a.costModelIsSet();
			}

			[Modifiers(Modifiers.Synthetic | Modifiers.Static)]
			internal static SkillWithExpertiseCostModel GetCostModelValue(TypeWithExpertiseConstraint.Builder a)
			{
				return a.costModelValue;
			}

			[Modifiers(Modifiers.Synthetic | Modifiers.Static)]
			internal static bool HasTypeName(TypeWithExpertiseConstraint.Builder a)
			{
				return a.typeNameIsSet();
			}

			[Modifiers(Modifiers.Synthetic | Modifiers.Static)]
			internal static string GetTypeNameValue(TypeWithExpertiseConstraint.Builder a)
			{
				return a.typeNameValue;
			}


			[Signature("(Ljava/lang/Iterable<+Lcom/draravan/jopt/config/types/TypeWithExpertise;>;)Lcom/draravan/jopt/config/types/TypeWithExpertiseConstraint$Builder;")]
			public TypeWithExpertiseConstraint.Builder addAllTypesWithExpertise(Iterable i)
			{
				// Appends every element of the iterable after any entries added earlier.
				this.typesWithExpertise.addAll(i);
				return this;
			}

			/// <summary>
			/// Each call creates and validates a new instance; the Builder keeps its state, so
			/// build() can be called again.
			/// </summary>
			public TypeWithExpertiseConstraint build()
			{
				return TypeWithExpertiseConstraint.ValidateBuilt(new TypeWithExpertiseConstraint( this,  null));
			}

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "costModel" })]
			public TypeWithExpertiseConstraint.Builder costModel(SkillWithExpertiseCostModel twecswecm)
			{
				// The Builder is strict: a second costModel call throws IllegalStateException,
				// e.g. costModel(a).costModel(b) fails on b.
				checkNotIsSet(costModelIsSet(), "costModel");
				this.costModelValue = (SkillWithExpertiseCostModel)Objects.requireNonNull(twecswecm, "costModel");
				// Set the flag only after the null check passes, so a rejected null leaves the
				// attribute unset.
				this.optBits |= 1L;
				return this;
			}

			private Builder()
			{
				this.typesWithExpertise = ImmutableList.builder();
			}

            /// <summary>
            /// Throws with the attribute name when the flag is already true, and returns quietly
            /// otherwise.
            /// </summary>
            private static void checkNotIsSet(bool a, string b)
			{
				int hasIsSet = (a ? 1 : 0);
				if (hasIsSet != 0)
				{
					string message = java.lang.String.instancehelper_concat("Builder of TypeWithExpertiseConstraint is strict, attribute is already set: ", b);
					throw new IllegalStateException(message);
				}
			}

            /// <summary>
            /// Tests bit 1 of optBits: with optBits = 3 both this and typeNameIsSet report true.
            /// </summary>
            private bool costModelIsSet()
            {
                return ((this.optBits & 1L) != 0L ? 1 : 0) != 0;
            }

            private bool typeNameIsSet()
            {
                return ((this.optBits & 2L) != 0L ? 1 : 0) != 0;
            }

			/// <summary>
			/// Adds a single entry; duplicates are kept.
			/// </summary>
			public TypeWithExpertiseConstraint.Builder addTypesWithExpertise(TypeWithExpertise twe)
			{
				this.typesWithExpertise.@add(twe);
				return this;
			}

			/// <summary>
			/// Adds each array element in order after the existing entries.
			/// </summary>
			public TypeWithExpertiseConstraint.Builder addTypesWithExpertise(params TypeWithExpertise[] twearr)
			{
				this.typesWithExpertise.@add(twearr);
				return this;
			}

			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "typeName" })]
			public TypeWithExpertiseConstraint.Builder typeName(string str)
			{
				// Strict like costModel: a second call throws IllegalStateException, and null
				// throws NullPointerException before bit 2 is set.
				checkNotIsSet(typeNameIsSet(), "typeName");
				this.typeNameValue = (string)Objects.requireNonNull(str, "typeName");
				this.optBits |= 2L;
				return this;
			}
		}
	}
}
