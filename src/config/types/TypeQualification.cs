/*
 * Holds an immutable qualification made of a list of type names and a single type name, and
 * converts it to and from JSON. Instances are made through the strict nested Builder, the static
 * of/copyOf factories, or the JSON path, where Jackson fills a mutable Json holder that fromJson
 * replays into a Builder. The with* methods never change an instance; they return a new one, or
 * the same one when nothing would change. When no type name is supplied, the constructor falls
 * back to the inherited typeName() and rejects a null result.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.@base;
using com.google.common.collect;
using IKVM.Attributes;
using java.lang;
using java.util;
using javax.annotation;

namespace com.draravan.jopt.config.types
{
	[global::IKVM.Attributes.NonNestedInnerClass("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
	[ParametersAreNonnullByDefault]
	[CheckReturnValue]
	[JsonTypeName(value = "Type")]
	public sealed partial class TypeQualification : AbstractOptimizationConfig.AbstractTypeQualification
	{
		/// <summary>
		/// Always a Guava ImmutableList, so the list is never changed after construction.
		/// </summary>
		private readonly ImmutableList typeNameList;
		private readonly string typeNameValue;

		public sealed partial class Builder : java.lang.Object
		{
			/// <summary>
			/// Bit 1 records whether typeName(...) has been called; it lets the builder tell "not
			/// set" apart from any value.
			/// </summary>
			private long optBits;
			private ImmutableList.Builder typeNames;
			private string typeNameValue;

			[MethodImpl(MethodImplOptions.NoInlining)]
			private Builder()
			{
				// The list builder starts empty, so a build with no names added gives an empty
				// list, not null.
				typeNames = ImmutableList.builder();
			}

			/// <summary>
			/// Callers pass null for the marker; the parameter only selects this overload.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Builder(AccessMarker marker)
				: this()
			{
			}

			/// <summary>
			/// The static accessors let the outer constructor read the builder's private state.
			/// </summary>
			internal static ImmutableList.Builder GetTypeNamesBuilder(Builder builder)
			{
				return builder.typeNames;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool IsTypeNameSet(Builder builder)
			{
				return builder.typeNameIsSet();
			}

			internal static string GetTypeNameValue(Builder builder)
			{
				return builder.typeNameValue;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(Ljava/lang/Iterable<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/TypeQualification$Builder;")]
			public Builder addAllTypeNames(Iterable iterable)
			{
				// ImmutableList.Builder rejects null elements, so a null inside the iterable
				// throws here, not at build time.
				typeNames.addAll(iterable);
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public TypeQualification build()
			{
				// The builder is not reset, so build() can be called again and yields an equal
				// instance.
				return new TypeQualification(this, (AccessMarker)null);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private static void checkNotIsSet(bool flag, string attributeName)
			{
				if (flag)
				{
					// For example, typeName("A").typeName("B") fails on the second call, even
					// though the values differ.
					throw new IllegalStateException(java.lang.String.instancehelper_concat("Builder of TypeQualification is strict, attribute is already set: ", attributeName));
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty(value = "typeName")]
			public Builder typeName(string typeName)
			{
				// The check runs before the null check, so a second call with null reports the
				// strict-builder error, not a null error.
				checkNotIsSet(typeNameIsSet(), "typeName");
				typeNameValue = (string)Objects.requireNonNull(typeName, "typeName");
				// The bit is set only after requireNonNull succeeds, so a failed call leaves the
				// name unset.
				optBits |= 1L;
				return this;
			}

			private bool typeNameIsSet()
			{
				return (optBits & 1L) != 0L;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder addTypeNames(string element)
			{
				// Names are appended in call order and duplicates are kept, e.g. adding "A", "B",
				// "A" gives [A, B, A].
				typeNames.add(element);
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Builder addTypeNames(params string[] elements)
			{
				// The array is passed as Guava's varargs add, so each element is added and a null
				// element throws.
				typeNames.add((object[])elements);
				return this;
			}
		}

		[global::IKVM.Attributes.NonNestedInnerClass("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
		[JsonTypeInfo(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeInfo;", "use", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonTypeInfo$Id;", "NONE" } })]
		[JsonAutoDetect(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect;", "fieldVisibility", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect$Visibility;", "NONE" } })]
		[JsonDeserialize]
		[Obsolete]
		[Deprecated]
		internal sealed partial class Json : AbstractOptimizationConfig.AbstractTypeQualification
		{
			// Jackson fills these fields through the setters below; fromJson is the only shown
			// reader.
			internal List typeNameList;
			internal string typeNameValue;
			internal bool typeNameIsSet;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Json()
			{
				// Starts as an empty list so a JSON object without "typeNames" still gives an
				// empty list in fromJson.
				typeNameList = ImmutableList.of();
			}

			[Signature("(Ljava/util/List<Ljava/lang/String;>;)V")]
			[JsonProperty(value = "typeNames")]
			[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "A list of user-provided type-names. A Contraint type name must match to a Qualification type name to result in a violation free solution.", "name", "typeNames", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
			public void setTypeNames(List typeNames)
			{
				// The list is stored as given, and JSON null stores null, which fromJson skips.
				typeNameList = typeNames;
			}

			[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The typeName of the object", "name", "typeName", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "defaultValue", "Type", "example", "Type" })]
			[JsonProperty(value = "typeName")]
			public void setTypeName(string typeName)
			{
				typeNameValue = typeName;
				// A JSON null counts as "not set", so fromJson leaves the builder to use the
				// default type name.
				typeNameIsSet = (null != typeName);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
			public override List typeNames()
			{
				// The holder only collects input, and its getters throw
				// UnsupportedOperationException when called.
				throw new UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string typeName()
			{
				throw new UnsupportedOperationException();
			}
		}

		internal class AccessMarker : java.lang.Object
		{
			/// <summary>
			/// With the constructor private to this class, callers pass a null marker.
			/// </summary>
			private AccessMarker()
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private TypeQualification(Builder builder)
		{
			typeNameList = Builder.GetTypeNamesBuilder(builder).build();
			// Uses the builder's name if one was set; otherwise it uses the inherited typeName()
			// and throws a NullPointerException if that is null.
			typeNameValue = ((!Builder.IsTypeNameSet(builder)) ? ((string)Objects.requireNonNull(base.typeName(), "typeName")) : Builder.GetTypeNameValue(builder));
		}

		[Signature("(Lcom/google/common/collect/ImmutableList<Ljava/lang/String;>;Ljava/lang/String;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private TypeQualification(ImmutableList immutableList, string string1)
		{
			// Stores the arguments without copying or checks; callers must pass an immutable list
			// and a non-null name.
			typeNameList = immutableList;
			typeNameValue = string1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/Iterable<Ljava/lang/String;>;)V")]
		private TypeQualification(Iterable count)
		{
			// copyOf makes an immutable copy, so later changes to the source iterable are not
			// seen, and null elements throw.
			typeNameList = ImmutableList.copyOf(count);
			typeNameValue = (string)Objects.requireNonNull(base.typeName(), "typeName");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Builder builder()
		{
			return new Builder((AccessMarker)null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool equalTo(int i, TypeQualification typeQualification)
		{
			// The list is compared by contents and order, so [A, B] and [B, A] are not equal.
			return typeNameList.equals(typeQualification.typeNameList) && java.lang.String.instancehelper_equals(typeNameValue, (object)typeQualification.typeNameValue);
		}

		[Signature("(Ljava/lang/Iterable<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/TypeQualification;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static TypeQualification of(Iterable iterable)
		{
			return new TypeQualification(iterable);
		}

		[Signature("()Lcom/google/common/collect/ImmutableList<Ljava/lang/String;>;")]
		[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "A list of user-provided type-names. A Contraint type name must match to a Qualification type name to result in a violation free solution.", "name", "typeNames", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
		[JsonProperty(value = "typeNames")]
		public override ImmutableList typeNames()
		{
			return typeNameList;
		}

		[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The typeName of the object", "name", "typeName", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "defaultValue", "Type", "example", "Type" })]
		[JsonProperty(value = "typeName")]
		public override string typeName()
		{
			return typeNameValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TypeQualification withTypeNames(params string[] ss)
		{
			ImmutableList immutableList = ImmutableList.copyOf((object[])ss);
			return new TypeQualification(immutableList, typeNameValue);
		}

		[Signature("(Ljava/lang/Iterable<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/TypeQualification;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TypeQualification withTypeNames(Iterable iterable)
		{
			// The shortcut applies only when the very same list instance is passed back, e.g.
			// withTypeNames(q.typeNames()); an equal but distinct list is still copied.
			if ((object)typeNameList == (object)iterable)
			{
				return this;
			}
			ImmutableList immutableList = ImmutableList.copyOf(iterable);
			return new TypeQualification(immutableList, typeNameValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TypeQualification withTypeName(string string1)
		{
			// The null check comes first, so withTypeName(null) throws even when the result would
			// otherwise be unchanged.
			string string2 = (string)Objects.requireNonNull(string1, "typeName");
			if (java.lang.String.instancehelper_equals(typeNameValue, (object)string2))
			{
				return this;
			}
			// The existing immutable list is shared with the new instance, not copied.
			return new TypeQualification(typeNameList, string2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals([Nullable] object obj)
		{
			// The type test below also makes a null argument return false.
			if ((object)this == obj)
			{
				return true;
			}
			return obj is TypeQualification && equalTo(0, (TypeQualification)obj);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			int num = 5381;
			// After this step num is 5381 * 33 + the list hash, since num + (num << 5) equals num
			// * 33; int overflow simply wraps.
			num += (num << 5) + typeNameList.hashCode();
			// Both fields feed the hash, matching the two fields compared in equalTo.
			return num + (num << 5) + java.lang.String.instancehelper_hashCode(typeNameValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			// omitNullValues drops null fields from the text, e.g.
			// TypeQualification{typeNames=[A], typeName=Type}.
			return MoreObjects.toStringHelper("TypeQualification")
				.omitNullValues()
				.add("typeNames", (object)typeNameList)
				.add("typeName", (object)typeNameValue)
				.toString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Deprecated]
		[Obsolete]
		[JsonCreator(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonCreator;", "mode", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonCreator$Mode;", "DELEGATING" } })]
		internal static TypeQualification fromJson(Json json)
		{
			// Going through the builder gives JSON input the same defaulting and null checks as
			// code-built instances.
			Builder jsonBuilder = builder();
			if ((object)json.typeNameList != null)
			{
				// A null element in the JSON list makes the builder throw, so such input fails to
				// deserialize.
				jsonBuilder.addAllTypeNames(json.typeNameList);
			}
			if (json.typeNameIsSet)
			{
				jsonBuilder.typeName(json.typeNameValue);
			}
			return jsonBuilder.build();
		}

		[Signature("(Ljava/util/List<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/TypeQualification;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static TypeQualification of(List list)
		{
			return of((Iterable)list);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static TypeQualification copyOf(AbstractOptimizationConfig.AbstractTypeQualification type)
		{
			// Already-immutable instances are returned as they are, without copying.
			if (type is TypeQualification)
			{
				return (TypeQualification)type;
			}
			// Other implementations are copied through the builder; a null typeName() from them
			// throws instead of falling back to the default.
			return builder().addAllTypeNames(type.typeNames()).typeName(type.typeName())
				.build();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[JsonProperty(value = "typeNames")]
		[DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "A list of user-provided type-names. A Contraint type name must match to a Qualification type name to result in a violation free solution.", "name", "typeNames", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
		public List TypeNamesAsList()
		{
			// Returns the same immutable list as typeNames(), typed as java.util.List.
			return typeNames();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TypeQualification(Builder builder, AccessMarker obj)
			: this(builder)
		{
		}
	}
}
