/*
 * Writes java.time.YearMonth values to a Jackson JsonGenerator in one of two shapes: a two-number
 * array of year then month when the base class's useTimestamp check says timestamps apply, or a
 * string otherwise. The string comes from the configured DateTimeFormatter, or from
 * YearMonth.toString when none is set. serialize decides the shape itself, while serializeWithType
 * lets the type serializer's prefix decide, using serializationShape to report the expected token.
 * withFormat builds configured copies that the base class reaches through CreateWithFormat and
 * WithFormatAdapter. A shared instance with no formatter is built by the static constructor, and
 * the remaining members expose or forward base-class state and behaviour.
 */
using System;

namespace com.fasterxml.jackson.datatype.jsr310.ser
{
	/// <summary>
	/// Records the Java-side generic signature, binding the formatted base serializer's type
	/// parameter to YearMonth for Java-facing reflection.
	/// </summary>
	[global::IKVM.Attributes.Signature("Lcom/fasterxml/jackson/datatype/jsr310/ser/JSR310FormattedSerializerBase<Ljava/time/YearMonth;>;")]
	[Serializable]
	[global::IKVM.Attributes.SourceFile(null)]
	public class YearMonthSerializer : JSR310FormattedSerializerBase
	{
		/// <summary>
		/// Shared serializer built once in the static constructor with a null formatter and read
		/// through INSTANCE; it writes the toString form whenever the string shape is chosen.
		/// </summary>
		private static YearMonthSerializer instance;

		/// <summary>
		/// The body is empty, but calling any static member forces the static constructor to have
		/// run first, so callers can use this to make sure instance is built before they read it.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName
		]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void RunStaticInit() {
		}

		/// <summary>
		/// Chains to the formatter constructor with null, so the string shape falls back to
		/// YearMonth.toString, which gives a four-digit year, a dash and a two-digit month.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal YearMonthSerializer()
			: this((global::java.time.format.DateTimeFormatter)null) {
		}

		/// <summary>
		/// Copy constructor used only by withFormat: it keeps the source's settings as the base
		/// copies them and replaces the timestamp flag and formatter, while the shape is always
		/// passed as null here.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		
		YearMonthSerializer(YearMonthSerializer yearMonthSerializer, global::java.lang.Boolean boolean_0_, global::java.time.format.DateTimeFormatter dateTimeFormatter_0_)
			: base((JSR310FormattedSerializerBase)yearMonthSerializer, boolean_0_, dateTimeFormatter_0_, (global::com.fasterxml.jackson.annotation.JsonFormat.Shape)null) {
		}

		/// <summary>
		/// Registers YearMonth as the handled type with the base class; a null formatter is
		/// accepted and means the toString fallback is used.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		
		public YearMonthSerializer(global::java.time.format.DateTimeFormatter dateTimeFormatter_0_)
			: base(global::ikvm.@internal.ClassLiteral<global::java.time.YearMonth>.Value, dateTimeFormatter_0_) {
		}

		/// <summary>
		/// Writes only the array elements, not the brackets, so the caller must open the array
		/// before and close it after; serialize does both itself, while serializeWithType leaves
		/// them to the type prefix and suffix.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws("java.io.IOException")]
		protected internal virtual void _serializeAsArrayContents(global::java.time.YearMonth yearMonth_0_, global::com.fasterxml.jackson.core.JsonGenerator jsonGenerator_0_, global::com.fasterxml.jackson.databind.SerializerProvider serializerProvider_0_) {
			// The year goes first; the element order defines the array layout that readers of this
			// output rely on.
			jsonGenerator_0_.writeNumber(yearMonth_0_.getYear());
			// getMonthValue is one-based, so the second element runs from 1 to 12, not 0 to 11.
			jsonGenerator_0_.writeNumber(yearMonth_0_.getMonthValue());
		}

		/// <summary>
		/// Reports START_ARRAY when useTimestamp is true and VALUE_STRING otherwise;
		/// serializeWithType passes this to the type serializer so the type wrapper it writes
		/// matches the value shape that follows.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		
		protected internal override global::com.fasterxml.jackson.core.JsonToken serializationShape(global::com.fasterxml.jackson.databind.SerializerProvider serializerProvider_0_) => !((JSR310FormattedSerializerBase)this).useTimestamp(serializerProvider_0_) ? global::com.fasterxml.jackson.core.JsonToken.VALUE_STRING : global::com.fasterxml.jackson.core.JsonToken.START_ARRAY;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws("java.io.IOException")]
		
		public virtual void serialize(global::java.time.YearMonth yearMonth_0_, global::com.fasterxml.jackson.core.JsonGenerator jsonGenerator_0_, global::com.fasterxml.jackson.databind.SerializerProvider serializerProvider_0_) {
			// The timestamp decision is made per call from the provider, so the same serializer
			// instance can write arrays under one configuration and strings under another.
			if (((JSR310FormattedSerializerBase)this).useTimestamp(serializerProvider_0_)) {
				jsonGenerator_0_.writeStartArray();
				_serializeAsArrayContents(yearMonth_0_, jsonGenerator_0_, serializerProvider_0_);
				jsonGenerator_0_.writeEndArray();
				// Returning here keeps the string form from also being written after the array.
				return;
			}

			// Both branches produce a single JSON string token; a custom formatter fully replaces
			// the toString form.
			jsonGenerator_0_.writeString((base._formatter != null) ? yearMonth_0_.format(base._formatter) : yearMonth_0_.toString());
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws("java.io.IOException")]
		
		public virtual void serializeWithType(global::java.time.YearMonth yearMonth_0_, global::com.fasterxml.jackson.core.JsonGenerator jsonGenerator_0_, global::com.fasterxml.jackson.databind.SerializerProvider serializerProvider_0_, global::com.fasterxml.jackson.databind.jsontype.TypeSerializer typeSerializer_0_) {
			// The prefix is written before any value content, and the type serializer may open an
			// array or object wrapper itself based on the shape passed to typeId.
			global::com.fasterxml.jackson.core.type.WritableTypeId writableTypeId = typeSerializer_0_.writeTypePrefix(jsonGenerator_0_, typeSerializer_0_.typeId((object)yearMonth_0_, serializationShape(serializerProvider_0_)));
			// The branch follows the shape the prefix actually reported, not a fresh useTimestamp
			// check, so the value matches whatever wrapper was opened; a null type id falls
			// through to the string form. No array brackets are written here because the prefix
			// and suffix supply them.
			if (writableTypeId != null && writableTypeId.valueShape == global::com.fasterxml.jackson.core.JsonToken.START_ARRAY)
				_serializeAsArrayContents(yearMonth_0_, jsonGenerator_0_, serializerProvider_0_);
			else
				jsonGenerator_0_.writeString((base._formatter != null) ? yearMonth_0_.format(base._formatter) : yearMonth_0_.toString());
			// Must run after the value so the suffix closes whatever the prefix opened, given the
			// same WritableTypeId.
			typeSerializer_0_.writeTypeSuffix(jsonGenerator_0_, writableTypeId);
		}

		/// <summary>
		/// The shape argument is not passed on, so the copy's shape is always null; the Boolean and
		/// formatter are handed straight to the copy constructor.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		
		protected internal virtual YearMonthSerializer withFormat(global::java.lang.Boolean boolean_0_, global::java.time.format.DateTimeFormatter dateTimeFormatter_0_, global::com.fasterxml.jackson.annotation.JsonFormat.Shape shape_0_) => new YearMonthSerializer(this, boolean_0_, dateTimeFormatter_0_);

		/// <summary>
		/// Describes the timestamp case to a schema visitor by delegating to the base, and
		/// otherwise describes a string whose format is DATE_TIME.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws("com.fasterxml.jackson.databind.JsonMappingException")]
		protected internal override void _acceptTimestampVisitor(global::com.fasterxml.jackson.databind.jsonFormatVisitors.JsonFormatVisitorWrapper jsonFormatVisitorWrapper_0_, global::com.fasterxml.jackson.databind.JavaType javaType_0_) {
			global::com.fasterxml.jackson.databind.SerializerProvider serializerProvider = jsonFormatVisitorWrapper_0_.getProvider();
			// A null provider gives 0, so without a provider the string description is always
			// used, even if timestamps would otherwise apply.
			int n = ((serializerProvider == null || !((JSR310FormattedSerializerBase)this).useTimestamp(serializerProvider)) ? 0 : 1);
			if (n != 0)
				base._acceptTimestampVisitor(jsonFormatVisitorWrapper_0_, javaType_0_);
			else {
				// expectStringFormat may return null when the visitor wants no detail for strings,
				// and then nothing further is reported.
				global::com.fasterxml.jackson.databind.jsonFormatVisitors.JsonStringFormatVisitor jsonStringFormatVisitor = jsonFormatVisitorWrapper_0_.expectStringFormat(javaType_0_);
				if (jsonStringFormatVisitor != null)
					jsonStringFormatVisitor.format(global::com.fasterxml.jackson.databind.jsonFormatVisitors.JsonValueFormat.DATE_TIME);
			}
		}

		/// <summary>
		/// Forwards unchanged to the base implementation, kept as a public override for the
		/// Java-visible method.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws("com.fasterxml.jackson.databind.JsonMappingException")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		public override void acceptJsonFormatVisitor(global::com.fasterxml.jackson.databind.jsonFormatVisitors.JsonFormatVisitorWrapper jsonFormatVisitorWrapper_0_, global::com.fasterxml.jackson.databind.JavaType javaType_0_) => base.acceptJsonFormatVisitor(jsonFormatVisitorWrapper_0_, javaType_0_);

		/// <summary>
		/// Forwards to the base schema method, which is marked obsolete on the .NET side.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::System.Obsolete]
		public override global::com.fasterxml.jackson.databind.JsonNode getSchema(global::com.fasterxml.jackson.databind.SerializerProvider serializerProvider, global::java.lang.reflect.Type type) => base.getSchema(serializerProvider, type);

		/// <summary>
		/// Forwards to the base contextual setup, which is where withFormat copies get requested
		/// through CreateWithFormat.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws("com.fasterxml.jackson.databind.JsonMappingException")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		public override global::com.fasterxml.jackson.databind.JsonSerializer createContextual(global::com.fasterxml.jackson.databind.SerializerProvider serializerProvider, global::com.fasterxml.jackson.databind.BeanProperty beanProperty) => base.createContextual(serializerProvider, beanProperty);

		/// <summary>
		/// Gives the base class a way to reach this class's withFormat; the cast to the base type
		/// always succeeds because withFormat returns a YearMonthSerializer.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Protected | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected internal virtual JSR310FormattedSerializerBase CreateWithFormat(global::java.lang.Boolean booleanValue, global::java.time.format.DateTimeFormatter dateTimeFormatter, global::com.fasterxml.jackson.annotation.JsonFormat.Shape shape) => (JSR310FormattedSerializerBase)withFormat(booleanValue, dateTimeFormatter, shape);

		/// <summary>
		/// The cast throws InvalidCastException for any argument that is not a YearMonth before the
		/// typed overload runs.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws("java.io.IOException")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override void serializeWithType(object object_0_, global::com.fasterxml.jackson.core.JsonGenerator jsonGenerator_0_, global::com.fasterxml.jackson.databind.SerializerProvider serializerProvider_0_, global::com.fasterxml.jackson.databind.jsontype.TypeSerializer typeSerializer_0_) => serializeWithType((global::java.time.YearMonth)object_0_, jsonGenerator_0_, serializerProvider_0_, typeSerializer_0_);

		/// <summary>
		/// Untyped entry point used by the framework; the cast to YearMonth has the same failure
		/// rule as the typed-with-type overload above.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws("java.io.IOException")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override void serialize(object object_0_, global::com.fasterxml.jackson.core.JsonGenerator jsonGenerator_0_, global::com.fasterxml.jackson.databind.SerializerProvider serializerProvider_0_) => serialize((global::java.time.YearMonth)object_0_, jsonGenerator_0_, serializerProvider_0_);

		/// <summary>
		/// Supports .NET runtime deserialization of this [Serializable] class by handing the stored
		/// data to the base constructor.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		protected YearMonthSerializer(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
    {}
		
		/// <summary>
		/// Runs the base class's static setup first so its static state exists before the shared
		/// instance is constructed from it.
		/// </summary>
		static YearMonthSerializer()
		{
			JSR310FormattedSerializerBase.RunStaticInit();
			instance = new YearMonthSerializer();
		}

		/// <summary>
		/// Exposes the shared no-formatter instance; it is the same object on every read.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static YearMonthSerializer INSTANCE
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return instance;
			}
		}

		/// <summary>
		/// Read-only view of the base class's timestamp flag; there is no setter, so it cannot be
		/// changed through this member.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava((global::IKVM.Attributes.HideFromJavaFlags)14)]
		protected internal global::java.lang.Boolean _useTimestamp
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				 return base._useTimestamp;
			}
		}

		/// <summary>
		/// Read-only view of the base class's nanosecond flag; YearMonth output never uses it,
		/// since neither shape writes anything below the month.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava((global::IKVM.Attributes.HideFromJavaFlags)14)]
		protected internal global::java.lang.Boolean _useNanoseconds
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				 return base._useNanoseconds;
			}
		}

		/// <summary>
		/// Read-only view of the base formatter; a null value is what sends the string shape to
		/// YearMonth.toString.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava((global::IKVM.Attributes.HideFromJavaFlags)14)]
		protected internal global::java.time.format.DateTimeFormatter _formatter
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				 return base._formatter;
			}
		}

		/// <summary>
		/// Read-only view of the base shape, which copies made by withFormat always receive as
		/// null.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava((global::IKVM.Attributes.HideFromJavaFlags)14)]
		protected internal global::com.fasterxml.jackson.annotation.JsonFormat.Shape _shape
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				 return base._shape;
			}
		}

		/// <summary>
		/// Cached JavaType shared by the methods that read and write it on this serializer.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava((global::IKVM.Attributes.HideFromJavaFlags)14)]
		protected internal global::com.fasterxml.jackson.databind.JavaType CachedJavaType
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return cachedJavaType;
			}
			[global::IKVM.Attributes.HideFromJava]
			set
			{
				cachedJavaType = value;
				// The full memory barrier after the store keeps it from being reordered with later
				// memory operations, so a thread that reads the value afterwards sees the updated
				// reference.
				global::System.Threading.Thread.MemoryBarrier();
			}
		}

		/// <summary>
		/// NameSig maps this to withFormat with the base return type, and it routes through
		/// CreateWithFormat to this class's withFormat, so callers from either side get a
		/// YearMonthSerializer copy.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		[global::IKVM.Attributes.NameSig("withFormat", "(Ljava.lang.Boolean;Ljava.time.format.DateTimeFormatter;Lcom.fasterxml.jackson.annotation.JsonFormat$Shape;)Lcom.fasterxml.jackson.datatype.jsr310.ser.JSR310FormattedSerializerBase;")]
		protected internal global::com.fasterxml.jackson.databind.ser.std.StdSerializer WithFormatAdapter(global::java.lang.Boolean booleanValue, global::java.time.format.DateTimeFormatter dateTimeFormatter, global::com.fasterxml.jackson.annotation.JsonFormat.Shape shape) => (global::com.fasterxml.jackson.databind.ser.std.StdSerializer)CreateWithFormat(booleanValue, dateTimeFormatter, shape);

		/// <summary>
		/// Each lowercase member below forwards through a cast to the base type, while its paired
		/// capitalised member calls the base implementation directly with base; this pair covers
		/// withFeatures with one Boolean.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava((global::IKVM.Attributes.HideFromJavaFlags)14)]
		[global::IKVM.Attributes.NameSig("<accessstub>1|withFeatures", "(Ljava.lang.Boolean;)Lcom.fasterxml.jackson.datatype.jsr310.ser.JSR310FormattedSerializerBase;")]
		protected internal global::com.fasterxml.jackson.databind.ser.std.StdSerializer withFeatures(global::java.lang.Boolean booleanValue)
		{
			 return ((JSR310FormattedSerializerBase)this).withFeatures(booleanValue);
		}

		[global::IKVM.Attributes.HideFromJava]
		protected internal global::com.fasterxml.jackson.databind.ser.std.StdSerializer WithBaseFeatures(global::java.lang.Boolean booleanValue) => base.withFeatures(booleanValue);

		/// <summary>
		/// Same forwarding pair for withFeatures taking two Boolean arguments, passed through in
		/// the same order.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava((global::IKVM.Attributes.HideFromJavaFlags)14)]
		[global::IKVM.Attributes.NameSig("<accessstub>2|withFeatures", "(Ljava.lang.Boolean;Ljava.lang.Boolean;)Lcom.fasterxml.jackson.datatype.jsr310.ser.JSR310FormattedSerializerBase;")]
		protected internal global::com.fasterxml.jackson.databind.ser.std.StdSerializer withFeatures(global::java.lang.Boolean booleanValue, global::java.lang.Boolean boolean_0_)
		{
			 return ((JSR310FormattedSerializerBase)this).withFeatures(booleanValue, boolean_0_);
		}

		[global::IKVM.Attributes.HideFromJava]
		protected internal global::com.fasterxml.jackson.databind.ser.std.StdSerializer WithBaseFeatures(global::java.lang.Boolean booleanValue, global::java.lang.Boolean boolean_0_) => base.withFeatures(booleanValue, boolean_0_);

		/// <summary>
		/// Forwarding pair for _integerListType, which returns the JavaType that the base class
		/// builds from the provider.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava((global::IKVM.Attributes.HideFromJavaFlags)14)]
		[global::IKVM.Attributes.NameSig("<accessstub>3|_integerListType", "(Lcom.fasterxml.jackson.databind.SerializerProvider;)Lcom.fasterxml.jackson.databind.JavaType;")]
		protected internal global::com.fasterxml.jackson.databind.JavaType _integerListType(global::com.fasterxml.jackson.databind.SerializerProvider serializerProvider)
		{
			 return ((JSR310FormattedSerializerBase)this)._integerListType(serializerProvider);
		}

		[global::IKVM.Attributes.HideFromJava]
		protected internal global::com.fasterxml.jackson.databind.JavaType IntegerListTypeBase(global::com.fasterxml.jackson.databind.SerializerProvider serializerProvider) => base._integerListType(serializerProvider);

		/// <summary>
		/// Forwarding pair for getTimestampsFeature, the SerializationFeature the base class
		/// returns for its timestamp setting.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava((global::IKVM.Attributes.HideFromJavaFlags)14)]
		[global::IKVM.Attributes.NameSig("<accessstub>4|getTimestampsFeature", "()Lcom.fasterxml.jackson.databind.SerializationFeature;")]
		protected internal global::com.fasterxml.jackson.databind.SerializationFeature getTimestampsFeature()
		{
			 return ((JSR310FormattedSerializerBase)this).getTimestampsFeature();
		}

		[global::IKVM.Attributes.HideFromJava]
		protected internal global::com.fasterxml.jackson.databind.SerializationFeature GetBaseTimestampsFeature() => base.getTimestampsFeature();

		/// <summary>
		/// Forwarding pair for useTimestamp; serialize, serializationShape and
		/// _acceptTimestampVisitor all reach the base decision through the same kind of cast.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava((global::IKVM.Attributes.HideFromJavaFlags)14)]
		[global::IKVM.Attributes.NameSig("<accessstub>5|useTimestamp", "(Lcom.fasterxml.jackson.databind.SerializerProvider;)Z")]
		protected internal bool useTimestamp(global::com.fasterxml.jackson.databind.SerializerProvider serializerProvider_0_)
		{
			 return ((JSR310FormattedSerializerBase)this).useTimestamp(serializerProvider_0_);
		}

		[global::IKVM.Attributes.HideFromJava]
		protected internal bool UseBaseTimestamp(global::com.fasterxml.jackson.databind.SerializerProvider serializerProvider_0_) => base.useTimestamp(serializerProvider_0_);

		/// <summary>
		/// Forwarding pair for _useTimestampExplicitOnly, returning the base class's result
		/// unchanged.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava((global::IKVM.Attributes.HideFromJavaFlags)14)]
		[global::IKVM.Attributes.NameSig("<accessstub>6|_useTimestampExplicitOnly", "(Lcom.fasterxml.jackson.databind.SerializerProvider;)Z")]
		protected internal bool _useTimestampExplicitOnly(global::com.fasterxml.jackson.databind.SerializerProvider serializerProvider_0_)
		{
			 return ((JSR310FormattedSerializerBase)this)._useTimestampExplicitOnly(serializerProvider_0_);
		}

		[global::IKVM.Attributes.HideFromJava]
		protected internal bool UseBaseTimestampExplicitOnly(global::com.fasterxml.jackson.databind.SerializerProvider serializerProvider) => base._useTimestampExplicitOnly(serializerProvider);

		/// <summary>
		/// Forwarding pair for useNanoseconds, which YearMonth output never consults.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava((global::IKVM.Attributes.HideFromJavaFlags)14)]
		[global::IKVM.Attributes.NameSig("<accessstub>7|useNanoseconds", "(Lcom.fasterxml.jackson.databind.SerializerProvider;)Z")]
		protected internal bool useNanoseconds(global::com.fasterxml.jackson.databind.SerializerProvider serializerProvider)
		{
			 return ((JSR310FormattedSerializerBase)this).useNanoseconds(serializerProvider);
		}

		[global::IKVM.Attributes.HideFromJava]
		protected internal bool UseBaseNanoseconds(global::com.fasterxml.jackson.databind.SerializerProvider serializerProvider_0_) => base.useNanoseconds(serializerProvider_0_);

		/// <summary>
		/// Forwarding pair for _useDateTimeFormatter, returning whatever formatter the base class
		/// picks for the given provider and JsonFormat value.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava((global::IKVM.Attributes.HideFromJavaFlags)14)]
		[global::IKVM.Attributes.NameSig("<accessstub>8|_useDateTimeFormatter", "(Lcom.fasterxml.jackson.databind.SerializerProvider;Lcom.fasterxml.jackson.annotation.JsonFormat$Value;)Ljava.time.format.DateTimeFormatter;")]
		protected internal global::java.time.format.DateTimeFormatter _useDateTimeFormatter(global::com.fasterxml.jackson.databind.SerializerProvider serializerProvider, global::com.fasterxml.jackson.annotation.JsonFormat.Value value)
		{
			 return ((JSR310FormattedSerializerBase)this)._useDateTimeFormatter(serializerProvider, value);
		}

		[global::IKVM.Attributes.HideFromJava]
		protected internal global::java.time.format.DateTimeFormatter UseBaseDateTimeFormatter(global::com.fasterxml.jackson.databind.SerializerProvider serializerProvider_0_, global::com.fasterxml.jackson.annotation.JsonFormat.Value value) => base._useDateTimeFormatter(serializerProvider_0_, value);
	}
}
