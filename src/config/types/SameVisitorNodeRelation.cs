/*
 * Holds an immutable value with one string, typeName, which Jackson registers under the type name
 * "SameVisitor". Instances come from the strict Builder, from withTypeName, from copyOf, or from
 * JSON. For JSON, Jackson first fills the mutable Json holder through setTypeName, and fromJson
 * then replays whatever was set into a Builder and builds. If no typeName was supplied, the
 * Builder-based constructor falls back to the base class's typeName() default and rejects null.
 * Equality, hashing and toString all depend on that single field.
 */
namespace com.draravan.jopt.config.types
{
	[global::IKVM.Attributes.NonNestedInnerClassAttribute("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
	[global::IKVM.Attributes.SourceFileAttribute((string)null)]
	[global::javax.annotation.ParametersAreNonnullByDefaultAttribute(new object[] {
		(byte)0x40,
		"Ljavax/annotation/ParametersAreNonnullByDefault;"})]
	[global::javax.annotation.CheckReturnValueAttribute(new object[] {
		(byte)0x40,
		"Ljavax/annotation/CheckReturnValue;"})]
	[global::com.fasterxml.jackson.annotation.JsonTypeNameAttribute(new object[] {
		(byte)0x40,
		"Lcom/fasterxml/jackson/annotation/JsonTypeName;",
		"value",
		"SameVisitor"})]
	public sealed class SameVisitorNodeRelation : global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractSameVisitorNodeRelation
	{
		// The only state of an instance. Every construction path passes it through requireNonNull
		// or copies an already-checked value, so it is non-null once the object exists.
		[global::IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private string typeNameValue;
		// Passes a null marker only to reach the Builder's internal constructor, since the
		// no-argument Builder constructor is private.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::com.draravan.jopt.config.types.SameVisitorNodeRelation.Builder builder()
		{
			return new global::com.draravan.jopt.config.types.SameVisitorNodeRelation.Builder((global::com.draravan.jopt.config.types.SameVisitorNodeRelation.ConstructorMarker)null);
		}
		
		// Resolves typeName from the Builder's explicit value if one was set, otherwise from the
		// inherited typeName() default.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private SameVisitorNodeRelation(global::com.draravan.jopt.config.types.SameVisitorNodeRelation.Builder a)
		{
			// requireNonNull turns a null default from the base class into a NullPointerException
			// with message "typeName" instead of storing null.
			typeNameValue = !global::com.draravan.jopt.config.types.SameVisitorNodeRelation.Builder.IsTypeNameSet(a) ? (string)(object)global::java.util.Objects.requireNonNull((object)base.typeName()
			, "typeName") : global::com.draravan.jopt.config.types.SameVisitorNodeRelation.Builder.GetTypeName(a);
		}
		
		// Used only by withTypeName, which has already null-checked the argument, so no default
		// lookup happens here.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private SameVisitorNodeRelation(string a)
		{
			typeNameValue = a;
		}
		
		// Compares only typeNameValue; the int argument is not read.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool equalTo(int a, global::com.draravan.jopt.config.types.SameVisitorNodeRelation b)
		{
			return global::java.lang.String.instancehelper_equals(typeNameValue, (object)b.typeNameValue);
		}
		
		// Getter exposed to Jackson as the "typeName" property and documented for Swagger as
		// required, with "SameVisitor" as default and example.
		[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] {
			(byte)0x40,
			"Lio/swagger/v3/oas/annotations/media/Schema;",
			"description",
			"The typeName of the object",
			"name",
			"typeName",
			"requiredMode",
			new object[] {
				(byte)0x65,
				"Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;",
				"REQUIRED"},
			"defaultValue",
			"SameVisitor",
			"example",
			"SameVisitor"})]
		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
			(byte)0x40,
			"Lcom/fasterxml/jackson/annotation/JsonProperty;",
			"value",
			"typeName"})]
		public override string typeName()
		{
			return typeNameValue;
		}
		
		// Copy-on-write setter that leaves this instance unchanged.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.config.types.SameVisitorNodeRelation withTypeName(string str)
		{
			// Rejects null before comparing, so withTypeName(null) throws instead of returning
			// this.
			string a = (string)(object)global::java.util.Objects.requireNonNull((object)str
			, "typeName");
			// If the name is equal, returns the same instance and allocates nothing. For example,
			// x.withTypeName(x.typeName()) == x.
			if(global::java.lang.String.instancehelper_equals(typeNameValue, (object)a))
			{
				return this;
			}
			return new global::com.draravan.jopt.config.types.SameVisitorNodeRelation(a);
		}
		
		// Value equality on typeName, so two separately built instances with the same name are
		// equal and interchangeable as map keys.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool equals(
			[global::javax.annotation.NullableAttribute(new object[] {
			(byte)0x40,
			"Ljavax/annotation/Nullable;"})]
			object obj)
		{
			// Identity shortcut that skips the string comparison.
			if((object)this == obj)
			{
				return true;
			}
			// The type check also makes null and other subclasses of the abstract base, including
			// Json, compare unequal.
			return obj is global::com.draravan.jopt.config.types.SameVisitorNodeRelation && equalTo(0, (global::com.draravan.jopt.config.types.SameVisitorNodeRelation)obj);
		}
		
		// Uses a djb2-style mix over the one field, so it stays consistent with equals, which also
		// reads only typeNameValue.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// Seed value; the shift on the next line multiplies it by 33 before adding the string
			// hash.
			int a = 5381;
			// a becomes 5381 + 172192 + h = 177573 + h, where h is the string's hashCode, wrapping
			// on int overflow.
			a += (a << 5) + global::java.lang.String.instancehelper_hashCode(typeNameValue);
			return a;
		}
		
		// Produces text of the form SameVisitorNodeRelation{typeName=...}. omitNullValues has no
		// effect here because the field is never null.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return global::com.google.common.@base.MoreObjects.toStringHelper("SameVisitorNodeRelation").omitNullValues().@add("typeName"
			, (object)typeNameValue).toString();
		}
		
		// Delegating creator: Jackson binds the whole JSON object into Json, then this method
		// converts it to the immutable type.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[] {
			(byte)0x40,
			"Ljava/lang/Deprecated;"})]
		[global::com.fasterxml.jackson.annotation.JsonCreatorAttribute(new object[] {
			(byte)0x40,
			"Lcom/fasterxml/jackson/annotation/JsonCreator;",
			"mode",
			new object[] {
				(byte)0x65,
				"Lcom/fasterxml/jackson/annotation/JsonCreator+Mode, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;",
				"DELEGATING"}})]
		internal static global::com.draravan.jopt.config.types.SameVisitorNodeRelation fromJson(global::com.draravan.jopt.config.types.SameVisitorNodeRelation.Json a)
		{
			global::com.draravan.jopt.config.types.SameVisitorNodeRelation.Builder b = global::com.draravan.jopt.config.types.SameVisitorNodeRelation.builder();
			// The builder is only called when a non-null typeName arrived. A missing or null
			// property leaves the builder unset, so the constructor uses the base default. For
			// example, {"typeName":null} yields the default name.
			if(a.typeNameIsSet)
			{
				b.typeName(a.JsonTypeName);
			}
			return b.build();
		}
		
		// Normalises any implementation of the abstract base to this concrete class.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static global::com.draravan.jopt.config.types.SameVisitorNodeRelation copyOf(global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractSameVisitorNodeRelation a)
		{
			// Already immutable, so the same instance is returned without copying.
			if(a is global::com.draravan.jopt.config.types.SameVisitorNodeRelation)
			{
				return (global::com.draravan.jopt.config.types.SameVisitorNodeRelation)a;
			}
			// Reads through typeName(). Passing a Json holder therefore throws
			// UnsupportedOperationException, because Json does not implement that getter.
			return global::com.draravan.jopt.config.types.SameVisitorNodeRelation.builder().typeName(a.typeName())
			.build();
		}
		
		// Internal entry point that lets Builder.build reach the private constructor. The marker
		// argument is ignored.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Synthetic)]
		internal SameVisitorNodeRelation(global::com.draravan.jopt.config.types.SameVisitorNodeRelation.Builder a, global::com.draravan.jopt.config.types.SameVisitorNodeRelation.ConstructorMarker
			b)
			: this(a)
		{
		}
		
		// Static factory that forwards to the base class's of().
		[global::IKVM.Attributes.HideFromJavaAttribute(global::IKVM.Attributes.HideFromJavaFlags.Reflection | global::IKVM.Attributes.HideFromJavaFlags.StackWalk | global::IKVM.Attributes.HideFromJavaFlags.StackTrace)]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>0|of", "()Lcom.draravan.jopt.config.types.SameVisitorNodeRelation;")]
		public static global::com.draravan.jopt.config.types.SameVisitorNodeRelation of()
		{
			return global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractSameVisitorNodeRelation.of();
		}
		
		// Type used only in parameter lists, to give the internal constructors distinct
		// signatures. Callers always pass null for it.
		[global::System.Runtime.CompilerServices.SpecialNameAttribute()]
		[global::IKVM.Attributes.InnerClassAttribute(null, IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Static)]
		[global::IKVM.Attributes.EnclosingMethodAttribute(null, null, null)]
		[global::IKVM.Attributes.SourceFileAttribute((string)null)]
		[global::IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Super)]
		internal class ConstructorMarker : global::java.lang.Object
		{
			internal ConstructorMarker()
			{
				throw null;
			}
		}
		
		// Mutable holder that Jackson populates field by field before fromJson runs. Field
		// auto-detection is off, so only the annotated setter binds input.
		[global::IKVM.Attributes.SourceFileAttribute((string)null)]
		[global::IKVM.Attributes.NonNestedInnerClassAttribute("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[] {
			(byte)0x40,
			"Ljava/lang/Deprecated;"})]
		[global::com.fasterxml.jackson.databind.annotation.JsonDeserializeAttribute(new object[] {
			(byte)0x40,
			"Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;"})]
		[global::com.fasterxml.jackson.annotation.JsonTypeInfoAttribute(new object[] {
			(byte)0x40,
			"Lcom/fasterxml/jackson/annotation/JsonTypeInfo;",
			"use",
			new object[] {
				(byte)0x65,
				"Lcom/fasterxml/jackson/annotation/JsonTypeInfo+Id, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;",
				"NONE"}})]
		[global::com.fasterxml.jackson.annotation.JsonAutoDetectAttribute(new object[] {
			(byte)0x40,
			"Lcom/fasterxml/jackson/annotation/JsonAutoDetect;",
			"fieldVisibility",
			new object[] {
				(byte)0x65,
				"Lcom/fasterxml/jackson/annotation/JsonAutoDetect+Visibility, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;",
				"NONE"}})]
		internal sealed class Json : global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractSameVisitorNodeRelation
		{
			// Last value Jackson passed to setTypeName, possibly null.
			[global::javax.annotation.NullableAttribute(new object[] {
				(byte)0x40,
				"Ljavax/annotation/Nullable;"})]
			internal string JsonTypeName;
			// Records whether JsonTypeName holds a usable non-null value. fromJson consults it
			// instead of testing the string.
			internal bool typeNameIsSet;
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal Json()
			{
			}
			
			[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] {
				(byte)0x40,
				"Lio/swagger/v3/oas/annotations/media/Schema;",
				"description",
				"The typeName of the object",
				"name",
				"typeName",
				"requiredMode",
				new object[] {
					(byte)0x65,
					"Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;",
					"REQUIRED"},
				"defaultValue",
				"SameVisitor",
				"example",
				"SameVisitor"})]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
				(byte)0x40,
				"Lcom/fasterxml/jackson/annotation/JsonProperty;",
				"value",
				"typeName"})]
			public void setTypeName(string a)
			{
				JsonTypeName = a;
				// A later call overwrites an earlier one. The flag reflects only the most recent
				// value, so a trailing null clears it.
				typeNameIsSet = !(null == a);
			}
			
			// The holder is never used as a value, so reading typeName() through the abstract type
			// fails fast.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override string typeName()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}
		}
		
		// Strict one-shot builder: each attribute may be set at most once, and build may be called
		// repeatedly, each time producing a new instance.
		[global::IKVM.Attributes.SourceFileAttribute((string)null)]
		public sealed class Builder : global::java.lang.Object
		{
			/// <summary>
			/// Bit in optBits that marks typeName as explicitly set. Bit tests, not null checks,
			/// track which attributes were set.
			/// </summary>
			private const long OPT_BIT_TYPE_NAME = 1L;
			private long optBits;
			[global::javax.annotation.NullableAttribute(new object[] {
				(byte)0x40,
				"Ljavax/annotation/Nullable;"})]
			private string typeNameValue;
			/// <summary>
			/// Does not require typeName. When it is unset, the outer constructor supplies the
			/// inherited default.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.config.types.SameVisitorNodeRelation build()
			{
				return new global::com.draravan.jopt.config.types.SameVisitorNodeRelation(this
				, (global::com.draravan.jopt.config.types.SameVisitorNodeRelation.ConstructorMarker)null);
			}
			
			/// <summary>
			/// Reachable from the outer class, unlike the private no-argument constructor it chains
			/// to.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Synthetic)]
			internal Builder(global::com.draravan.jopt.config.types.SameVisitorNodeRelation.ConstructorMarker a)
				: this()
			{
			}
			
			/// <summary>
			/// Lets the outer constructor read the private set-bit test.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Static)]
			internal static bool IsTypeNameSet(global::com.draravan.jopt.config.types.SameVisitorNodeRelation.Builder a)
			{
				return a.typeNameIsSet();
			}
			
			/// <summary>
			/// Lets the outer constructor read the private field. It is only called after
			/// IsTypeNameSet returned true, so the value is non-null.
			/// </summary>
			[global::IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Static)]
			internal static string GetTypeName(global::com.draravan.jopt.config.types.SameVisitorNodeRelation.Builder a)
			{
				return a.typeNameValue;
			}
			
			/// <summary>
			/// Also bound to the "typeName" JSON property name.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
				(byte)0x40,
				"Lcom/fasterxml/jackson/annotation/JsonProperty;",
				"value",
				"typeName"})]
			public global::com.draravan.jopt.config.types.SameVisitorNodeRelation.Builder typeName(string str)
			{
				// Strictness check comes first: a second call throws IllegalStateException even if
				// the value is identical, and the stored value stays unchanged.
				checkNotIsSet(typeNameIsSet(), "typeName");
				// A null argument throws here, before the set bit is raised, so a failed call
				// leaves the builder still unset and usable.
				typeNameValue = (string)(object)global::java.util.Objects.requireNonNull((object)str
				, "typeName");
				// Raises OPT_BIT_TYPE_NAME, so the next call to typeName fails and build uses this
				// value.
				optBits |= 1L;
				return this;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private Builder()
			{
			}
			
			/// <summary>
			/// Throws IllegalStateException naming the attribute when a is true; otherwise does
			/// nothing.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private static void checkNotIsSet(bool a, string b)
			{
				if(a)
				{
					string a3 = global::java.lang.String.instancehelper_concat("Builder of SameVisitorNodeRelation is strict, attribute is already set: ", b);
					throw new global::java.lang.IllegalStateException(a3);
				}
			}
			
			/// <summary>
			/// True only after a successful typeName call on this builder.
			/// </summary>
			private bool typeNameIsSet()
			{
				return (optBits & OPT_BIT_TYPE_NAME) != 0L;
			}
		}
	}
}
