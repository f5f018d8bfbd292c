/*
 * Holds a read-only violation record made of five required strings and one integer code, and
 * provides the ways to create, derive, compare, print and read it from JSON. New instances come
 * from of, which null-checks every string directly, or from the nested Builder, whose stage
 * interfaces force the order value, desc, category, attribute, subAttribute, code before build.
 * fromJson takes a mutable Json holder that Jackson fills through its setters, then replays
 * whatever was present into a Builder so the same completeness rules apply. The with methods copy
 * every other field into a new instance, and equality and hashing both cover all six fields so
 * they stay consistent.
 */
namespace com.draravan.jopt.config.types{
 
/// <summary>
/// Jackson skips JSON keys that match no property because of ignoreUnknown, so extra keys in an
/// input document do not fail deserialization. Instances cannot change after construction; every
/// change goes through a with method that returns another instance.
/// </summary>
[IKVM.Attributes.NonNestedInnerClassAttribute("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
[IKVM.Attributes.SourceFileAttribute(null)]
[javax.annotation.ParametersAreNonnullByDefaultAttribute(new object[] {
(byte)64,
"Ljavax/annotation/ParametersAreNonnullByDefault;"})]
[javax.annotation.CheckReturnValueAttribute(new object[] {
(byte)64,
"Ljavax/annotation/CheckReturnValue;"})]
[com.fasterxml.jackson.annotation.JsonIgnorePropertiesAttribute(new object[] {
(byte)64,
"Lcom/fasterxml/jackson/annotation/JsonIgnoreProperties;",
"ignoreUnknown",
true})]
public sealed class Violation : com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractViolation
{

// Each field is assigned exactly once in a constructor. Every creation path in this class
// null-checks the strings before they arrive here, so equalTo and hashCode call string methods on
// them without a null guard.
[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
private readonly string valueField;
[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
private readonly string descField;
[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
private readonly string categoryField;
[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
private readonly string attributeField;
[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
private readonly string subAttributeField;
// The code has no range check anywhere in this class; zero and negative values are stored as
// given.
[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
private readonly int codeField;

// Assigns the fields without null checks. It is reached through the marker constructor, whose
// callers here pass values already checked by a with method or by the Builder's setters and build.
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private Violation(Violation original, string value, string desc, string category, string attribute, string subAttribute, int code)
{
this.valueField=value;this.descField=desc;this.categoryField=category;this.attributeField=attribute;this.subAttributeField=subAttribute;this.codeField=code;}

// Used by of; each string goes through requireNonNull with its field name as the message, so a
// null desc fails with a NullPointerException naming desc. The int code needs no check.
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private Violation(string value, string desc, string category, string attribute, string subAttribute, int code)
{
this.valueField=(string)java.util.Objects.requireNonNull(value,"value");this.descField=(string)java.util.Objects.requireNonNull(desc,"desc");this.categoryField=(string)java.util.Objects.requireNonNull(category,"category");this.attributeField=(string)java.util.Objects.requireNonNull(attribute,"attribute");this.subAttributeField=(string)java.util.Objects.requireNonNull(subAttribute,"subAttribute");this.codeField=code;}

// Returns the Builder typed as its first stage, so a caller chaining from here must supply value,
// then desc, category, attribute, subAttribute and code before build is reachable.
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static Violation.ValueBuildStage builder(){return new Violation.Builder((Violation.AccessMarker)null);}

// Evaluates the six comparisons left to right and stops at the first difference; the strings use
// content equality and the code uses ==, so two instances built separately from the same values
// compare equal.
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private bool equalTo(int ignored, Violation another)
{return((!java.lang.String.instancehelper_equals(this.valueField, (object)another.valueField)||!java.lang.String.instancehelper_equals(this.descField, (object)another.descField)||!java.lang.String.instancehelper_equals(this.categoryField, (object)another.categoryField)||!java.lang.String.instancehelper_equals(this.attributeField, (object)another.attributeField)||!java.lang.String.instancehelper_equals(this.subAttributeField, (object)another.subAttributeField)||this.codeField!=another.codeField)?0:1)!=0;}

// The six accessors return the stored fields. Their JsonProperty names match those on the Json
// setters, so a serialized Violation reads back through fromJson under the same keys.
[com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
(byte)64,
"Lcom/fasterxml/jackson/annotation/JsonProperty;",
"value",
"value"})]
[IKVM.Attributes.DynamicAnnotationAttribute(new object[] {
(byte)64,
"Lio/swagger/v3/oas/annotations/media/Schema;",
"description",
"The value is a violation specfic value. For example, if the violation is of subAttribute 'LATE', the value c"+
"ontains the late violation value in minutes.",
"name",
"value",
"requiredMode",
new object[] {
(byte)101,
"Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;",
"REQUIRED"},
"example",
"507.98525"})]
public override string value()
{return valueField;}

[com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
(byte)64,
"Lcom/fasterxml/jackson/annotation/JsonProperty;",
"value",
"desc"})]
[IKVM.Attributes.DynamicAnnotationAttribute(new object[] {
(byte)64,
"Lio/swagger/v3/oas/annotations/media/Schema;",
"description",
"The description of the violation. A human readable description of the violation",
"name",
"desc",
"requiredMode",
new object[] {
(byte)101,
"Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;",
"REQUIRED"},
"example",
"Late time [min]: 507.98525"})]
public override string desc()
{return descField;}

[com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
(byte)64,
"Lcom/fasterxml/jackson/annotation/JsonProperty;",
"value",
"category"})]
[IKVM.Attributes.DynamicAnnotationAttribute(new object[] {
(byte)64,
"Lio/swagger/v3/oas/annotations/media/Schema;",
"description",
"The category of the violation. The main category of the violation.",
"name",
"category",
"requiredMode",
new object[] {
(byte)101,
"Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;",
"REQUIRED"},
"example",
"CONSTRAINTVIOLATION"})]
public override string category()
{return categoryField;}

[com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
(byte)64,
"Lcom/fasterxml/jackson/annotation/JsonProperty;",
"value",
"attribute"})]
[IKVM.Attributes.DynamicAnnotationAttribute(new object[] {
(byte)64,
"Lio/swagger/v3/oas/annotations/media/Schema;",
"description",
"The attribute is further defining the type of the violation. For example, late and early violation belong "+
"to the attribute \'TIMECONSTRAINT\'.",
"name",
"attribute",
"requiredMode",
new object[] {
(byte)101,
"Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;",
"REQUIRED"},
"example",
"TIMECONSTRAINT"})]
public override string attribute()
{return attributeField;}

[com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
(byte)64,
"Lcom/fasterxml/jackson/annotation/JsonProperty;",
"value",
"subAttribute"})]
[IKVM.Attributes.DynamicAnnotationAttribute(new object[] {
(byte)64,
"Lio/swagger/v3/oas/annotations/media/Schema;",
"description",
"The subAttribute defines what kind of violation we are dealing with.",
"name",
"subAttribute",
"requiredMode",
new object[] {
(byte)101,
"Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;",
"REQUIRED"},
"example",
"LATE"})]
public override string subAttribute()
{return subAttributeField;}

[com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
(byte)64,
"Lcom/fasterxml/jackson/annotation/JsonProperty;",
"value",
"code"})]
[IKVM.Attributes.DynamicAnnotationAttribute(new object[] {
(byte)64,
"Lio/swagger/v3/oas/annotations/media/Schema;",
"description",
"The code is the unique code for each Violation type.",
"name",
"code",
"requiredMode",
new object[] {
(byte)101,
"Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;",
"REQUIRED"},
"example",
"5"})]
public override int code()
{return codeField;}

// Rejects null before comparing. If the new value equals the current one by content, the same
// instance is returned instead of a copy; for example, withValue("5") on an instance whose value
// is "5" returns this, while withValue("6") returns a new instance with the other five fields
// unchanged.
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public Violation withValue(string str)
{var str2=(string)java.util.Objects.requireNonNull(str,"value");if(java.lang.String.instancehelper_equals(this.valueField, (object)str2)){return this;}return new Violation(this, str2, this.descField, this.categoryField, this.attributeField, this.subAttributeField, this.codeField, (Violation.AccessMarker)null);}

// Same pattern as withValue: null check with the field name, reuse of this on an equal
// description, otherwise a copy that differs only in desc.
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public Violation withDesc(string str)
{var str2=(string)java.util.Objects.requireNonNull(str,"desc");if(java.lang.String.instancehelper_equals(this.descField, (object)str2)){return this;}return new Violation(this, this.valueField, str2, this.categoryField, this.attributeField, this.subAttributeField, this.codeField, (Violation.AccessMarker)null);}

// Returns this when the category already matches by content; otherwise copies every other field
// into a new instance.
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public Violation withCategory(string str)
{var str2=(string)java.util.Objects.requireNonNull(str,"category");if(java.lang.String.instancehelper_equals(this.categoryField, (object)str2)){return this;}return new Violation(this, this.valueField, this.descField, str2, this.attributeField, this.subAttributeField, this.codeField, (Violation.AccessMarker)null);}

// Returns this when the attribute already matches by content; otherwise copies every other field
// into a new instance.
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public Violation withAttribute(string str)
{var str2=(string)java.util.Objects.requireNonNull(str,"attribute");if(java.lang.String.instancehelper_equals(this.attributeField, (object)str2)){return this;}return new Violation(this, this.valueField, this.descField, this.categoryField, str2, this.subAttributeField, this.codeField, (Violation.AccessMarker)null);}

// Returns this when the subAttribute already matches by content; otherwise copies every other
// field into a new instance.
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public Violation withSubAttribute(string str)
{var str2=(string)java.util.Objects.requireNonNull(str,"subAttribute");if(java.lang.String.instancehelper_equals(this.subAttributeField, (object)str2)){return this;}return new Violation(this, this.valueField, this.descField, this.categoryField, this.attributeField, str2, this.codeField, (Violation.AccessMarker)null);}

// No null check is needed for an int; an equal code returns this, any other code produces a copy.
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public Violation withCode(int i)
{if(this.codeField==i){return this;}return new Violation(this, this.valueField, this.descField, this.categoryField, this.attributeField, this.subAttributeField, i, (Violation.AccessMarker)null);}

// The reference check short-circuits self comparison. Any object that is not a Violation,
// including null, yields false without reaching equalTo.
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public override bool equals([javax.annotation.NullableAttribute(new object[] {
(byte)64,
"Ljavax/annotation/Nullable;"})]object obj)
{if((object)this==obj){return true;}return((obj is Violation)&&equalTo(0, (Violation)obj)?1:0)!=0;}

// Follows the multiply-by-33 scheme starting at 5381: each step computes h*33 plus the next
// field's hash, because h + (h << 5) equals 33h. The fields are mixed in the same order and set
// that equalTo compares, so equal instances always hash equally.
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public override int hashCode()
{int h=5381;
// First step worked out: 5381 + (5381 << 5) = 5381 + 172192 = 177573, then the value string's hash
// is added. Later steps quickly exceed the int range and wrap around in an unchecked context,
// which is expected here.
h=h+(h<<5)+java.lang.String.instancehelper_hashCode(this.valueField);
h=h+(h<<5)+java.lang.String.instancehelper_hashCode(this.descField);
h=h+(h<<5)+java.lang.String.instancehelper_hashCode(this.categoryField);
h=h+(h<<5)+java.lang.String.instancehelper_hashCode(this.attributeField);
h=h+(h<<5)+java.lang.String.instancehelper_hashCode(this.subAttributeField);
// The code is added directly instead of a hash, so two instances whose strings all match but whose
// codes differ by one end with hashes that also differ by one.
h=h+(h<<5)+this.codeField;
return h;}

// Uses Guava's toStringHelper, which prints the class name followed by the name and value of each
// field in declaration order. omitNullValues has no effect on the output in practice, because the
// strings are never null in a built instance.
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public override string toString()
{return(com.google.common.@base.MoreObjects.toStringHelper("Violation")).omitNullValues().add("value", (object)this.valueField).add("desc", (object)this.descField).add("category", (object)this.categoryField).add("attribute", (object)this.attributeField).add("subAttribute", (object)this.subAttributeField).add("code", this.codeField).toString();}

// Jackson uses this as a delegating creator: it first binds the whole JSON object into a Json
// holder, then calls this method. Only fields that were present are passed on, and the code is
// copied only when its setter ran. Any missing field makes build throw IllegalStateException
// listing the missing names. The cast to Builder lets this method call setters outside the staged
// order. If a key appears twice, the Json setter has already kept the last value, so the Builder's
// duplicate check is never triggered from here.
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[System.Obsolete]
[java.lang.DeprecatedAttribute(new object[] {
(byte)64,
"Ljava/lang/Deprecated;"})]
[com.fasterxml.jackson.annotation.JsonCreatorAttribute(new object[] {
(byte)64,
"Lcom/fasterxml/jackson/annotation/JsonCreator;",
"mode",
new object[] {
(byte)101,
"Lcom/fasterxml/jackson/annotation/JsonCreator+Mode, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;",
"DELEGATING"}})]
internal static Violation fromJson(Violation.Json json)
{var b=(Violation.Builder)builder();if(json.JsonValue!=null){b.value(json.JsonValue);}if(json.JsonDesc!=null){b.desc(json.JsonDesc);}if(json.JsonCategory!=null){b.category(json.JsonCategory);}if(json.JsonAttribute!=null){b.attribute(json.JsonAttribute);}if(json.JsonSubAttribute!=null){b.subAttribute(json.JsonSubAttribute);}if(json.codeIsSet){b.code(json.JsonCode);}return b.build();}

// Builds directly through the null-checking constructor, bypassing the Builder's staged order; a
// null string fails with a NullPointerException that names the field.
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static Violation of(string value, string desc, string category, string attribute, string subAttribute, int code)
{return new Violation(value, desc, category, attribute, subAttribute, code);}

// Returns an existing Violation as is, since it is already read-only. Any other implementation is
// read through its six accessors into a Builder, so a null from any accessor fails in the matching
// setter. A Json holder cannot be passed here, because its accessors throw
// UnsupportedOperationException.
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static Violation copyOf(com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractViolation instance)
{if(instance is Violation){return(Violation)instance;}return((Violation.Builder)builder()).value(instance.value()).desc(instance.desc()).category(instance.category()).attribute(instance.attribute()).subAttribute(instance.subAttribute()).code(instance.code()).build();}

// Forwards to the private unchecked constructor. The marker argument is not read; callers pass
// null.
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Synthetic)]
internal Violation(Violation original, string value, string desc, string category, string attribute, string subAttribute, int code, Violation.AccessMarker marker)
:this(original, value, desc, category, attribute, subAttribute, code){}
// A type used only as a constructor parameter. Its constructor throws, so null is the only value
// any caller can pass.
[System.Runtime.CompilerServices.SpecialName]
[IKVM.Attributes.InnerClassAttribute(null, IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
[IKVM.Attributes.EnclosingMethodAttribute(null, null, null)]
[IKVM.Attributes.SourceFileAttribute(null)]
[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Super | IKVM.Attributes.Modifiers.Synthetic)]
internal class AccessMarker:java.lang.Object{internal AccessMarker(){throw null;}}

// A mutable holder that Jackson fills before fromJson runs. fieldVisibility NONE stops Jackson
// from binding the fields directly, so each property arrives through its annotated setter. It
// extends the same base type as Violation, but it is never returned to callers as a violation; its
// accessors throw.
[IKVM.Attributes.NonNestedInnerClassAttribute("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
[System.Obsolete]
[IKVM.Attributes.SourceFileAttribute(null)]
[java.lang.DeprecatedAttribute(new object[] {
(byte)64,
"Ljava/lang/Deprecated;"})]
[com.fasterxml.jackson.databind.annotation.JsonDeserializeAttribute(new object[] {
(byte)64,
"Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;"})]
[com.fasterxml.jackson.annotation.JsonAutoDetectAttribute(new object[] {
(byte)64,
"Lcom/fasterxml/jackson/annotation/JsonAutoDetect;",
"fieldVisibility",
new object[] {
(byte)101,
"Lcom/fasterxml/jackson/annotation/JsonAutoDetect+Visibility, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;",
"NONE"}})]
internal sealed class Json : com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractViolation
{
// Each nullable string stays null until its setter runs, and fromJson treats null as absent. As a
// result, an explicit JSON null and a missing key both end with the Builder reporting the field as
// unset.
[javax.annotation.NullableAttribute(new object[] {
(byte)64,
"Ljavax/annotation/Nullable;"})]
internal string JsonValue;
[javax.annotation.NullableAttribute(new object[] {
(byte)64,
"Ljavax/annotation/Nullable;"})]
internal string JsonDesc;
[javax.annotation.NullableAttribute(new object[] {
(byte)64,
"Ljavax/annotation/Nullable;"})]
internal string JsonCategory;
[javax.annotation.NullableAttribute(new object[] {
(byte)64,
"Ljavax/annotation/Nullable;"})]
internal string JsonAttribute;
[javax.annotation.NullableAttribute(new object[] {
(byte)64,
"Ljavax/annotation/Nullable;"})]
internal string JsonSubAttribute;
// An int cannot be null, so 0 would be ambiguous between a code of 0 and a missing key. codeIsSet
// records whether setCode ran, and that flag alone decides whether fromJson passes the code on.
internal int JsonCode;
internal bool codeIsSet;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal Json()
{}

// Stores the raw value without validation; the null check happens later in the Builder during
// fromJson.
[com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
(byte)64,
"Lcom/fasterxml/jackson/annotation/JsonProperty;",
"value",
"value"})]
[IKVM.Attributes.DynamicAnnotationAttribute(new object[] {
(byte)64,
"Lio/swagger/v3/oas/annotations/media/Schema;",
"description",
"The value is a violation specfic value. For example, if the violation is of subAttribute 'LATE', the value c"+
"ontains the late violation value in minutes.",
"name",
"value",
"requiredMode",
new object[] {
(byte)101,
"Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;",
"REQUIRED"},
"example",
"507.98525"})]
public void setValue(string str)
{JsonValue=str;}
[com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
(byte)64,
"Lcom/fasterxml/jackson/annotation/JsonProperty;",
"value",
"desc"})]
[IKVM.Attributes.DynamicAnnotationAttribute(new object[] {
(byte)64,
"Lio/swagger/v3/oas/annotations/media/Schema;",
"description",
"The description of the violation. A human readable description of the violation",
"name",
"desc",
"requiredMode",
new object[] {
(byte)101,
"Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;",
"REQUIRED"},
"example",
"Late time [min]: 507.98525"})]
public void setDesc(string str)
{JsonDesc=str;}
[com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
(byte)64,
"Lcom/fasterxml/jackson/annotation/JsonProperty;",
"value",
"category"})]
[IKVM.Attributes.DynamicAnnotationAttribute(new object[] {
(byte)64,
"Lio/swagger/v3/oas/annotations/media/Schema;",
"description",
"The category of the violation. The main category of the violation.",
"name",
"category",
"requiredMode",
new object[] {
(byte)101,
"Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;",
"REQUIRED"},
"example",
"CONSTRAINTVIOLATION"})]
public void setCategory(string str)
{JsonCategory=str;}
[com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
(byte)64,
"Lcom/fasterxml/jackson/annotation/JsonProperty;",
"value",
"attribute"})]
[IKVM.Attributes.DynamicAnnotationAttribute(new object[] {
(byte)64,
"Lio/swagger/v3/oas/annotations/media/Schema;",
"description",
"The attribute is further defining the type of the violation. For example, late and early violation belong "+
"to the attribute \'TIMECONSTRAINT\'.",
"name",
"attribute",
"requiredMode",
new object[] {
(byte)101,
"Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;",
"REQUIRED"},
"example",
"TIMECONSTRAINT"})]
public void setAttribute(string str)
{JsonAttribute=str;}
[com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
(byte)64,
"Lcom/fasterxml/jackson/annotation/JsonProperty;",
"value",
"subAttribute"})]
[IKVM.Attributes.DynamicAnnotationAttribute(new object[] {
(byte)64,
"Lio/swagger/v3/oas/annotations/media/Schema;",
"description",
"The subAttribute defines what kind of violation we are dealing with.",
"name",
"subAttribute",
"requiredMode",
new object[] {
(byte)101,
"Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;",
"REQUIRED"},
"example",
"LATE"})]
public void setSubAttribute(string str)
{JsonSubAttribute=str;}
// Sets the flag along with the value, so a JSON code of 0 is still treated as present.
[com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
(byte)64,
"Lcom/fasterxml/jackson/annotation/JsonProperty;",
"value",
"code"})]
[IKVM.Attributes.DynamicAnnotationAttribute(new object[] {
(byte)64,
"Lio/swagger/v3/oas/annotations/media/Schema;",
"description",
"The code is the unique code for each Violation type.",
"name",
"code",
"requiredMode",
new object[] {
(byte)101,
"Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;",
"REQUIRED"},
"example",
"5"})]
public void setCode(int i)
{JsonCode=i;codeIsSet=true;}

// The holder only collects input; it does not serve as a violation. Each of the six accessors
// throws UnsupportedOperationException, so callers must turn the holder into a Violation through
// fromJson before reading fields.
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public override string value(){
                throw new java.lang.UnsupportedOperationException();
                }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public override string desc(){
                throw new java.lang.UnsupportedOperationException();
                }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public override string category(){
                throw new java.lang.UnsupportedOperationException();
                }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public override string attribute(){
                throw new java.lang.UnsupportedOperationException();
                }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public override string subAttribute(){
                throw new java.lang.UnsupportedOperationException();
                }

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public override int code(){
                throw new java.lang.UnsupportedOperationException();
                }
}

// Fourth stage: after attribute, only subAttribute is reachable.
[IKVM.Attributes.SourceFileAttribute(null)]
public interface AttributeBuildStage
{
Violation.SubAttributeBuildStage attribute(string str);
}

// Final stage: reached only after code, so build is not available through the staged interfaces
// until all six fields have been supplied.
[IKVM.Attributes.SourceFileAttribute(null)]
public interface BuildFinal
{
Violation build();
}

// Third stage: after category, only attribute is reachable.
[IKVM.Attributes.SourceFileAttribute(null)]
public interface CategoryBuildStage
{
Violation.AttributeBuildStage category(string str);
}

// Sixth stage: after code, only build is reachable.
[IKVM.Attributes.SourceFileAttribute(null)]
public interface CodeBuildStage
{
Violation.BuildFinal code(int i);
}

// Second stage: after desc, only category is reachable.
[IKVM.Attributes.SourceFileAttribute(null)]
public interface DescBuildStage
{
Violation.CategoryBuildStage desc(string str);
}

// Fifth stage: after subAttribute, only code is reachable.
[IKVM.Attributes.SourceFileAttribute(null)]
public interface SubAttributeBuildStage
{
Violation.CodeBuildStage subAttribute(string str);
}

// First stage, returned by builder(): value must be supplied before desc is offered.
[IKVM.Attributes.SourceFileAttribute(null)]
public interface ValueBuildStage
{
Violation.DescBuildStage value(string str);
}

// One mutable object implements every stage, and each stage method returns this same object. The
// staged interfaces therefore constrain only the compile-time order, while the runtime bit mask
// enforces that each field is set once and that all are set before build. Code holding the
// concrete Builder type, as fromJson and copyOf do, may call the setters in any order.
[IKVM.Attributes.SourceFileAttribute(null)]
[IKVM.Attributes.ImplementsAttribute(new string[] {
"com.draravan.jopt.config.types.Violation$AttributeBuildStage",
"com.draravan.jopt.config.types.Violation$BuildFinal",
"com.draravan.jopt.config.types.Violation$CategoryBuildStage",
"com.draravan.jopt.config.types.Violation$CodeBuildStage",
"com.draravan.jopt.config.types.Violation$DescBuildStage",
"com.draravan.jopt.config.types.Violation$SubAttributeBuildStage",
"com.draravan.jopt.config.types.Violation$ValueBuildStage"})]
public sealed class Builder:java.lang.Object, com.draravan.jopt.config.types.Violation.AttributeBuildStage, com.draravan.jopt.config.types.Violation.BuildFinal, com.draravan.jopt.config.types.Violation.CategoryBuildStage, com.draravan.jopt.config.types.Violation.CodeBuildStage, com.draravan.jopt.config.types.Violation.DescBuildStage, com.draravan.jopt.config.types.Violation.SubAttributeBuildStage, com.draravan.jopt.config.types.Violation.ValueBuildStage
{
// Forwards to the private constructor that sets all six required bits; builder() reaches it
// through this signature by passing a null marker.
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Synthetic)]
internal Builder(Violation.AccessMarker marker):this(){}
// Each constant marks one required field. The six bits together form 63, which is the starting
// mask.
private const long INIT_BIT_VALUE=1L<<0;
private const long INIT_BIT_DESC=1L<<1;
private const long INIT_BIT_CATEGORY=1L<<2;
private const long INIT_BIT_ATTRIBUTE=1L<<3;
private const long INIT_BIT_SUB_ATTRIBUTE=1L<<4;
private const long INIT_BIT_CODE=1L<<5;
// A set bit means the field is still missing. Setting a field clears its bit, and build accepts
// the Builder only when the mask is 0.
private long initBits;
[javax.annotation.NullableAttribute(new object[] {
(byte)64,
"Ljavax/annotation/Nullable;"})]
private string valueField;
[javax.annotation.NullableAttribute(new object[] {
(byte)64,
"Ljavax/annotation/Nullable;"})]
private string descField;
[javax.annotation.NullableAttribute(new object[] {
(byte)64,
"Ljavax/annotation/Nullable;"})]
private string categoryField;
[javax.annotation.NullableAttribute(new object[] {
(byte)64,
"Ljavax/annotation/Nullable;"})]
private string attributeField;
[javax.annotation.NullableAttribute(new object[] {
(byte)64,
"Ljavax/annotation/Nullable;"})]
private string subAttributeField;
private int codeField;
// The duplicate check runs before the null check. A second call therefore throws
// IllegalStateException even when its argument is null. A first call with null throws
// NullPointerException before the bit is cleared, so the field stays unset and can be supplied
// again.
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
(byte)64,
"Lcom/fasterxml/jackson/annotation/JsonProperty;",
"value",
"attribute"})]
public Violation.Builder attribute(string str)
{checkNotIsSet(attributeIsSet(), "attribute");this.attributeField=(string)java.util.Objects.requireNonNull(str, "attribute");this.initBits&=~INIT_BIT_ATTRIBUTE;return this;}
 // Each explicit stage method forwards to the public setter and narrows the return type to the
 // next stage. The same object comes back each time, so the duplicate and completeness rules still
 // apply.
 Violation.SubAttributeBuildStage Violation.AttributeBuildStage.attribute(string str){return attribute(str);}

// Checks completeness first. The Builder's fields can then go to the unchecked constructor,
// because every setter has already rejected null. The Builder is not reset, so calling build again
// returns another equal instance.
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public Violation build()
{checkRequiredAttributes();return new Violation((Violation)null, valueField, descField, categoryField, attributeField, subAttributeField, codeField, (Violation.AccessMarker)null);}

// Follows the same order as attribute: a duplicate call fails first, then a null value fails
// without marking category as set.
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
(byte)64,
"Lcom/fasterxml/jackson/annotation/JsonProperty;",
"value",
"category"})]
public Violation.Builder category(string str)
{checkNotIsSet(categoryIsSet(), "category");this.categoryField=(string)java.util.Objects.requireNonNull(str, "category");this.initBits&=~INIT_BIT_CATEGORY;return this;}
 Violation.AttributeBuildStage Violation.CategoryBuildStage.category(string str){return category(str);}

// There is no null check for an int, so a duplicate call is the only way this setter fails; any
// int, including 0, clears the bit.
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
(byte)64,
"Lcom/fasterxml/jackson/annotation/JsonProperty;",
"value",
"code"})]
public Violation.Builder code(int i)
{checkNotIsSet(codeIsSet(), "code");this.codeField=i;this.initBits&=~INIT_BIT_CODE;return this;}
 Violation.BuildFinal Violation.CodeBuildStage.code(int i){return code(i);}

// A duplicate call throws IllegalStateException; a null value throws NullPointerException and
// leaves desc unset.
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
(byte)64,
"Lcom/fasterxml/jackson/annotation/JsonProperty;",
"value",
"desc"})]
public Violation.Builder desc(string str)
{checkNotIsSet(descIsSet(), "desc");this.descField=(string)java.util.Objects.requireNonNull(str, "desc");this.initBits&=~INIT_BIT_DESC;return this;}
 Violation.CategoryBuildStage Violation.DescBuildStage.desc(string str){return desc(str);}

// A duplicate call throws IllegalStateException; a null value throws NullPointerException and
// leaves subAttribute unset.
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
(byte)64,
"Lcom/fasterxml/jackson/annotation/JsonProperty;",
"value",
"subAttribute"})]
public Violation.Builder subAttribute(string str)
{checkNotIsSet(subAttributeIsSet(), "subAttribute");this.subAttributeField=(string)java.util.Objects.requireNonNull(str, "subAttribute");this.initBits&=~INIT_BIT_SUB_ATTRIBUTE;return this;}
 Violation.CodeBuildStage Violation.SubAttributeBuildStage.subAttribute(string str){return subAttribute(str);}

// A duplicate call throws IllegalStateException; a null value throws NullPointerException and
// leaves value unset.
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[] {
(byte)64,
"Lcom/fasterxml/jackson/annotation/JsonProperty;",
"value",
"value"})]
public Violation.Builder value(string str)
{checkNotIsSet(valueIsSet(), "value");this.valueField=(string)java.util.Objects.requireNonNull(str, "value");this.initBits&=~INIT_BIT_VALUE;return this;}
 Violation.DescBuildStage Violation.ValueBuildStage.value(string str){return value(str);}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private Builder()
{
// Starts with all six bits set (mask 63), so a fresh Builder reports every field as missing.
initBits=((INIT_BIT_VALUE)|(INIT_BIT_DESC)|(INIT_BIT_CATEGORY)|(INIT_BIT_ATTRIBUTE)|(INIT_BIT_SUB_ATTRIBUTE)|(INIT_BIT_CODE));}

// Each isSet helper tests one bit, and a cleared bit means the field was supplied.
private bool attributeIsSet()
{return((this.initBits&(INIT_BIT_ATTRIBUTE))==0L);}

private bool categoryIsSet()
{return((this.initBits&(INIT_BIT_CATEGORY))==0L);}

// Throws IllegalStateException with the field name appended when the field was already supplied.
// This makes the Builder strict: no field can be overwritten once set.
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static void checkNotIsSet(bool isSet, string name)
{int i=(isSet)?1:0;if(i!=0)
{string concat=java.lang.String.instancehelper_concat("Builder of Violation is strict, attribute is already set: ", name);throw new java.lang.IllegalStateException(concat);}}

// Any bit still set blocks construction. The message is built only on failure, so a successful
// build does not create the list.
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void checkRequiredAttributes()
{if(this.initBits!=0L)
{string msg=this.formatRequiredAttributesMessage();throw new java.lang.IllegalStateException(msg);}}

private bool codeIsSet()
{return((this.initBits&(INIT_BIT_CODE))==0L);}

private bool descIsSet()
{return((this.initBits&(INIT_BIT_DESC))==0L);}

// Lists the missing fields in the fixed order value, desc, category, attribute, subAttribute,
// code. For example, after only value and desc are set, the mask is 63 & ~1 & ~2 = 60, and the
// message names category, attribute, subAttribute and code.
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private string formatRequiredAttributesMessage()
{var attributes=new java.util.ArrayList();if(!valueIsSet()){attributes.add("value");}if(!descIsSet()){attributes.add("desc");}if(!categoryIsSet()){attributes.add("category");}if(!attributeIsSet()){attributes.add("attribute");}if(!subAttributeIsSet()){attributes.add("subAttribute");}if(!codeIsSet()){attributes.add("code");}return "Cannot build Violation, some of required attributes are not set "+attributes;}

// True once subAttribute has cleared its bit.
private bool subAttributeIsSet()
{return((this.initBits&(INIT_BIT_SUB_ATTRIBUTE))==0L);}

// True once value has cleared its bit.
private bool valueIsSet()
{return((this.initBits&(INIT_BIT_VALUE))==0L);}

}

}

}
