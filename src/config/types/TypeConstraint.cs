/*
 * Holds an immutable constraint made of an ordered list of type-name strings plus a single type
 * name, with Jackson and Swagger annotations for its JSON form. Instances come from the strict
 * Builder, from of(...), from the withX copy methods, or from JSON through the Json holder and
 * fromJson, which feeds a Builder. Every path that creates a new object ends in validate, which
 * runs the base class check() before handing it out. When no type name is supplied, the
 * constructors take the base class typeName() and reject a null result. Equality, hashing and
 * toString use only the two stored fields.
 */
using System.Runtime.CompilerServices;
using System.ComponentModel;
using com.google.common.@base;
using com.google.common.collect;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using javax.annotation;
using IKVM.Attributes;

namespace com.draravan.jopt.config.types
{
	/// <summary>
	/// Sealed, so copyOf can treat any TypeConstraint as already immutable and return it unchanged.
	/// </summary>
	[ParametersAreNonnullByDefault(new object[] { (byte)64, "Ljavax/annotation/ParametersAreNonnullByDefault;" })]
	[CheckReturnValue(new object[] { (byte)64, "Ljavax/annotation/CheckReturnValue;" })]
	[JsonTypeName(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeName;", "value", "Type" })]
	public sealed class TypeConstraint : AbstractOptimizationConfig.AbstractTypeConstraint
	{
		// Guava immutable list of type names, kept in insertion order; typeNames() returns this
		// same list object.
		private readonly ImmutableList typeNameList;

		// Never null: each constructor either requires a non-null value or takes one the Builder
		// already checked.
		private readonly string typeNameValue;

		// The private constructor leaves null as the only value callers can pass, so the tag only
		// serves to select the internal constructor overloads.
		internal sealed class PrivateConstructorTag : java.lang.Object
		{
			private PrivateConstructorTag()
			{
			}
		}

		// Collects type names and at most one typeName, then build() copies that state into a
		// validated TypeConstraint.
		public sealed class Builder : java.lang.Object
		{
			/// <summary>
			/// Type names added by every addTypeNames and addAllTypeNames call pile up here in
			/// order; duplicates are kept.
			/// </summary>
			private ImmutableList.Builder typeNames;

			/// <summary>
			/// Bit 0 records that typeName(...) has been called, which makes the builder refuse a
			/// second call.
			/// </summary>
			private long optBits;

			/// <summary>
			/// Only meaningful when bit 0 of optBits is set; otherwise the constructor ignores it
			/// and uses the base default.
			/// </summary>
			private string pendingTypeName;

			[MethodImpl(MethodImplOptions.NoInlining)]
			private Builder()
			{
				this.typeNames = ImmutableList.builder();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private static void checkNotIsSet(bool value, string name)
			{
				// Turns the flag into 0 or 1, so any value other than 0 means the attribute was
				// already set and the call throws.
				int flags = value ? 1 : 0;
				if (flags != 0)
				{
					string message = "Builder of TypeConstraint is strict, attribute is already set: " + name;
					throw new java.lang.IllegalStateException(message);
				}
			}

			private bool typeNameIsSet()
			{
				return (optBits & 1L) != 0L;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public TypeConstraint.Builder addTypeNames(string element)
			{
				// Guava's ImmutableList.Builder throws on a null element, so a null name fails
				// here and not at build time.
				typeNames.add((object)element);
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public TypeConstraint.Builder addTypeNames(params string[] elements)
			{
				typeNames.add((object[])elements);
				return this;
			}

			[global::IKVM.Attributes.Signature("(Ljava/lang/Iterable<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/TypeConstraint$Builder;")]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public TypeConstraint.Builder addAllTypeNames(java.lang.Iterable elements)
			{
				// Copies the iterable's current elements, so later changes to the source do not
				// reach the built object.
				typeNames.addAll(elements);
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "typeName" })]
			public TypeConstraint.Builder typeName(string typeName)
			{
				// The strict rule: a second typeName call throws IllegalStateException, even when
				// the value is the same.
				checkNotIsSet(this.typeNameIsSet(), "typeName");
				// A null argument throws before any state changes, so a failed call leaves the
				// builder as it was.
				this.pendingTypeName = (string)(object)java.util.Objects.requireNonNull((object)typeName, "typeName");
				optBits |= 1L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public TypeConstraint build()
			{
				// The builder is not reset, so calling build again gives another object holding
				// every name added so far.
				return TypeConstraint.ValidateBuilt(new TypeConstraint(this, (TypeConstraint.PrivateConstructorTag)null));
			}

			/// <summary>
			/// Static accessors let the outer class read the builder's private state while the
			/// constructor copies it.
			/// </summary>
			internal static ImmutableList.Builder GetTypeNamesBuilder(TypeConstraint.Builder x0)
			{
				return x0.typeNames;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool IsTypeNameSet(TypeConstraint.Builder x0)
			{
				return x0.typeNameIsSet();
			}

			internal static string GetPendingTypeName(TypeConstraint.Builder x0)
			{
				return x0.pendingTypeName;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Builder(TypeConstraint.PrivateConstructorTag x0)
				: this()
			{
			}
		}

		// Mutable JSON binding target: Jackson fills it through the setters and fromJson then
		// turns it into a real TypeConstraint.
		[System.Obsolete]
		[java.lang.Deprecated(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		[JsonDeserialize(new object[] { (byte)64, "Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;" })]
		[JsonTypeInfo(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeInfo;", "use", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonTypeInfo+Id, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "NONE" } })]
		[JsonAutoDetect(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect;", "fieldVisibility", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect+Visibility, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "NONE" } })]
		internal sealed class Json : AbstractOptimizationConfig.AbstractTypeConstraint
		{
			internal java.util.List typeNameItems;

			internal string typeNameText;

			internal bool typeNameIsSet;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Json()
			{
				// Starts as an empty list, so a document without typeNames still gives an empty
				// list; explicit JSON null is handled in fromJson.
				typeNameItems = ImmutableList.of();
			}

			[global::IKVM.Attributes.Signature("(Ljava/util/List<Ljava/lang/String;>;)V")]
			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "typeNames" })]
			[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "A list of user-provided type-names. A Contraint type name must match to a Qualification type name to result in a violation free solution.", "name", "typeNames", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
			public void setTypeNames(java.util.List typeNames)
			{
				typeNameItems = typeNames;
			}

			[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The typeName of the object", "name", "typeName", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "defaultValue", "Type", "example", "Type" })]
			[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "typeName" })]
			public void setTypeName(string typeName)
			{
				typeNameText = typeName;
				// A JSON null counts as not set, so fromJson lets the constructor fall back to the
				// base default typeName.
				typeNameIsSet = typeName != null;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("()Ljava/util/List<Ljava/lang/String;>;")]
			public override java.util.List typeNames()
			{
				// The holder is only a data carrier; reading it through the base contract is not
				// supported.
				throw new java.lang.UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string typeName()
			{
				throw new java.lang.UnsupportedOperationException();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TypeConstraint(TypeConstraint.Builder builder, TypeConstraint.PrivateConstructorTag _param2)
			: this(builder)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static TypeConstraint ValidateBuilt(TypeConstraint instance)
		{
			return TypeConstraint.validate(instance);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private TypeConstraint(TypeConstraint.Builder builder)
		{
			// Takes a snapshot of the accumulated names into an immutable list.
			this.typeNameList = TypeConstraint.Builder.GetTypeNamesBuilder(builder).build();
			// Example: when typeName was never called, the base typeName() default is used and a
			// null default throws NullPointerException; otherwise the pending value is used as it
			// is.
			this.typeNameValue = (!TypeConstraint.Builder.IsTypeNameSet(builder)) ? (string)(object)java.util.Objects.requireNonNull((object)base.typeName(), "typeName") : TypeConstraint.Builder.GetPendingTypeName(builder);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/google/common/collect/ImmutableList<Ljava/lang/String;>;Ljava/lang/String;)V")]
		private TypeConstraint(ImmutableList typeNames, string typeName)
		{
			// Both arguments are used without copies; callers pass an immutable list and a
			// non-null name.
			this.typeNameList = typeNames;
			this.typeNameValue = typeName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/lang/Iterable<Ljava/lang/String;>;)V")]
		private TypeConstraint(java.lang.Iterable typeNames)
		{
			this.typeNameList = ImmutableList.copyOf(typeNames);
			// Same fallback as the builder path: of(...) cannot give a typeName, so the base
			// default is required to be non-null.
			this.typeNameValue = (string)(object)java.util.Objects.requireNonNull((object)base.typeName(), "typeName");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static TypeConstraint.Builder builder()
		{
			return new TypeConstraint.Builder((TypeConstraint.PrivateConstructorTag)null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool equalTo(int _unused, TypeConstraint another)
		{
			// Lists are equal when they hold the same elements in the same order; the typeName
			// comparison is case-sensitive.
			return this.typeNameList.equals((object)another.typeNameList) && java.lang.String.instancehelper_equals(this.typeNameValue, (object)another.typeNameValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/lang/Iterable<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/TypeConstraint;")]
		public static TypeConstraint of(java.lang.Iterable i)
		{
			// Copies the iterable, then runs the base check() on the result.
			return TypeConstraint.validate(new TypeConstraint(i));
		}

		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "typeNames" })]
		[global::IKVM.Attributes.Signature("()Lcom/google/common/collect/ImmutableList<Ljava/lang/String;>;")]
		[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "A list of user-provided type-names. A Contraint type name must match to a Qualification type name to result in a violation free solution.", "name", "typeNames", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
		public override ImmutableList typeNames()
		{
			return this.typeNameList;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static TypeConstraint validate(TypeConstraint instance)
		{
			instance.check();
			return instance;
		}

		[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The typeName of the object", "name", "typeName", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "defaultValue", "Type", "example", "Type" })]
		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "typeName" })]
		public override string typeName()
		{
			return this.typeNameValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TypeConstraint withTypeNames(params string[] elements)
		{
			// Replaces the names completely; the array is copied, so changing it later does not
			// affect the result.
			ImmutableList typeNames = ImmutableList.copyOf((object[])elements);
			return TypeConstraint.validate(new TypeConstraint(typeNames, this.typeNameValue));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/lang/Iterable<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/TypeConstraint;")]
		public TypeConstraint withTypeNames(java.lang.Iterable i)
		{
			// Returns this only for the identical list object; an equal but different list still
			// creates a new instance.
			if ((object)this.typeNameList == (object)i)
			{
				return this;
			}
			ImmutableList typeNames = ImmutableList.copyOf(i);
			return TypeConstraint.validate(new TypeConstraint(typeNames, this.typeNameValue));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TypeConstraint withTypeName(string typeName)
		{
			string newValue = (string)(object)java.util.Objects.requireNonNull((object)typeName, "typeName");
			// An unchanged name returns this, skipping the new object and the second validation.
			if (java.lang.String.instancehelper_equals(this.typeNameValue, (object)newValue))
			{
				return this;
			}
			return TypeConstraint.validate(new TypeConstraint(this.typeNameList, newValue));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(
			[Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] object obj)
		{
			if ((object)this == obj)
			{
				return true;
			}
			// Only another TypeConstraint can be equal; since the class is sealed, no subclass
			// needs a check here.
			return obj is TypeConstraint && this.equalTo(0, (TypeConstraint)obj);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// Example: with list hash L and name hash S, h becomes 5381*33 + L = 177573 + L, then
			// (177573 + L)*33 + S, wrapping silently on int overflow.
			int h = 5381;
			h += (h << 5) + this.typeNameList.hashCode();
			h += (h << 5) + java.lang.String.instancehelper_hashCode(this.typeNameValue);
			return h;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			// Output looks like TypeConstraint{typeNames=[...], typeName=...}; omitNullValues
			// drops nothing in practice because neither field is null.
			return MoreObjects.toStringHelper("TypeConstraint").omitNullValues().add("typeNames", (object)this.typeNameList).add("typeName", (object)this.typeNameValue).toString();
		}

		[System.Obsolete]
		[java.lang.Deprecated(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		[JsonCreator(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonCreator;", "mode", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonCreator+Mode, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "DELEGATING" } })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static TypeConstraint fromJson(TypeConstraint.Json json)
		{
			TypeConstraint.Builder builder = TypeConstraint.builder();
			// Jackson sets typeNameItems to null when the JSON has an explicit null; skipping it
			// gives an empty list and avoids an exception inside addAllTypeNames.
			if ((object)json.typeNameItems != null)
			{
				builder.addAllTypeNames(json.typeNameItems);
			}
			if (json.typeNameIsSet)
			{
				// A builder set from JSON takes this value; otherwise the constructor uses the
				// base default.
				builder.typeName(json.typeNameText);
			}
			return builder.build();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/TypeConstraint;")]
		public static TypeConstraint of(java.util.List l)
		{
			// Casts to Iterable so the call reaches the overload that copies and validates.
			return TypeConstraint.of((java.lang.Iterable)l);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static TypeConstraint copyOf(AbstractOptimizationConfig.AbstractTypeConstraint instance)
		{
			// Any TypeConstraint is immutable, so it is returned as it is with no new validation.
			if ((object)instance is TypeConstraint)
			{
				return (TypeConstraint)(object)instance;
			}
			// Other implementations are rebuilt through the strict builder, which rejects a null
			// typeName and null names and runs validation.
			return TypeConstraint.builder().addAllTypeNames(instance.typeNames()).typeName(instance.typeName()).build();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "typeNames" })]
		[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "A list of user-provided type-names. A Contraint type name must match to a Qualification type name to result in a violation free solution.", "name", "typeNames", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
		public java.util.List TypeNamesAsList()
		{
			// Exposes the same immutable list as java.util.List for the JSON typeNames property.
			return this.typeNames();
		}
	}
}
