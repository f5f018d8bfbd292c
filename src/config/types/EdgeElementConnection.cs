/*
 * Defines an immutable edge connection for optimization configuration, holding a required length
 * quantity, an optional duration, optional from and to positions, optional time-dependent
 * connection data and a type name. Instances are created by the staged Builder, by of, by copyOf
 * or by Jackson deserialization, which fills the nested Json holder and converts it in fromJson.
 * Optional attributes are stored as nullable fields and exposed as Optional. Each with method
 * returns this when the new value is reference-identical and otherwise copies every field into a
 * new instance. When no type name is supplied, it comes from the base class's typeName and must
 * not be null.
 */
namespace com.draravan.jopt.config.types
{
	using global::System;
	using global::System.Runtime.CompilerServices;

	/// <summary>
	/// Immutable implementation of <seealso cref="AbstractEdgeElementConnection
	/// AbstractEdgeElementConnection"/>.
	/// <p>
	/// Use the builder to create immutable instances:
	/// {@code EdgeElementConnection.builder()}.
	/// </summary>
	[global::javax.annotation.ParametersAreNonnullByDefault, global::javax.annotation.CheckReturnValue, global::com.fasterxml.jackson.annotation.JsonTypeName(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeName;", "value", "Edge" })]
	public sealed partial class EdgeElementConnection : global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractEdgeElementConnection
	{
		// Mutable holder that Jackson fills during deserialization. It has field auto-detection
		// and type info turned off, so only the annotated setters are bound. Its accessors throw
		// UnsupportedOperationException, so the holder serves only as input to fromJson.
		[global::System.Obsolete]
		[global::java.lang.Deprecated]
		[global::com.fasterxml.jackson.databind.annotation.JsonDeserialize(new object[] { (byte)64, "Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;" })]
		[global::com.fasterxml.jackson.annotation.JsonTypeInfo(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeInfo;", "use", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonTypeInfo+Id, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "NONE" } })]
		[global::com.fasterxml.jackson.annotation.JsonAutoDetect(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect;", "fieldVisibility", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect+Visibility, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "NONE" } })]
		internal sealed class Json : global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractEdgeElementConnection
		{
			// No set flag is kept for distance. fromJson treats a null DistanceValue as absent,
			// and the build then fails because distance is required.
			[global::javax.annotation.Nullable]
			[global::IKVM.Attributes.Signature("Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
			internal global::javax.measure.Quantity DistanceValue;

			[global::javax.annotation.Nullable]
			[global::IKVM.Attributes.Signature("Ljava/util/Optional<Ljava/time/Duration;>;")]
			internal global::java.util.Optional TimeValue;

			// Each IsSet flag is true only after its setter received a non-null argument. fromJson
			// copies an attribute into the builder only when its flag is true.
			internal bool timeIsSet;

			[global::javax.annotation.Nullable]
			[global::IKVM.Attributes.Signature("Ljava/util/Optional<Lcom/draravan/jopt/config/types/Position;>;")]
			internal global::java.util.Optional FromPositionValue;

			internal bool fromPositionIsSet;

			[global::javax.annotation.Nullable]
			[global::IKVM.Attributes.Signature("Ljava/util/Optional<Lcom/draravan/jopt/config/types/Position;>;")]
			internal global::java.util.Optional ToPositionValue;

			internal bool toPositionIsSet;

			[global::javax.annotation.Nullable]
			[global::IKVM.Attributes.Signature("Ljava/util/Optional<Lcom/draravan/jopt/config/types/ConnectionByTime;>;")]
			internal global::java.util.Optional ConnectionByTimeValue;

			internal bool connectionByTimeIsSet;

			[global::javax.annotation.Nullable]
			internal string TypeNameValue;

			internal bool typeNameIsSet;
			// The Optional fields start as Optional.empty so that properties absent from the input
			// are never null. Their IsSet flags stay false, and fromJson skips them.
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Json()
			{
				TimeValue = global::java.util.Optional.empty();
				FromPositionValue = global::java.util.Optional.empty();
				ToPositionValue = global::java.util.Optional.empty();
				ConnectionByTimeValue = global::java.util.Optional.empty();
			}

			[global::IKVM.Attributes.Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "distance" })]
			[global::IKVM.Attributes.DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The distance of the connection.", "name", "distance", "implementation", new object[] { (byte)99, "Ljava/lang/String, IKVM/OpenJDK/Core, Version=8/1/5717/0, Culture=neutral, PublicKeyToken=13235d27fcbfff58;" }, "example", "100.0 km", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
			public void setDistance(global::javax.measure.Quantity q)
			{
				DistanceValue = q;
			}

			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/time/Duration;>;)V")]
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "time" })]
			[global::IKVM.Attributes.DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The time needed to pass the connection.", "name", "time", "implementation", new object[] { (byte)99, "Ljava/lang/String, IKVM/OpenJDK/Core, Version=8/1/5717/0, Culture=neutral, PublicKeyToken=13235d27fcbfff58;" }, "example", "PT30M", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
			[global::com.fasterxml.jackson.annotation.JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
			public void setTime(global::java.util.Optional o1)
			{
				TimeValue = o1;
				// A null argument clears the flag again, so fromJson leaves time unset on the
				// builder and the built instance reports Optional.empty for it.
				timeIsSet = null != o1;
			}

			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Lcom/draravan/jopt/config/types/Position;>;)V")]
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "fromPosition" })]
			[global::IKVM.Attributes.DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The optional from position.", "name", "fromPosition", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
			public void setFromPosition(global::java.util.Optional o1)
			{
				FromPositionValue = o1;
				fromPositionIsSet = null != o1;
			}

			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Lcom/draravan/jopt/config/types/Position;>;)V")]
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "toPosition" })]
			[global::IKVM.Attributes.DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The optional to position.", "name", "toPosition", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
			public void setToPosition(global::java.util.Optional o1)
			{
				ToPositionValue = o1;
				toPositionIsSet = null != o1;
			}

			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Lcom/draravan/jopt/config/types/ConnectionByTime;>;)V")]
			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "connectionByTime" })]
			[global::IKVM.Attributes.DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The connectionByTime defines an extension to the connection. For example, on Monday morning we need 2 hours to path a connection, whereas on Sunday morning we only need 1 hour.", "name", "connectionByTime", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
			public void setConnectionByTime(global::java.util.Optional o1)
			{
				ConnectionByTimeValue = o1;
				connectionByTimeIsSet = null != o1;
			}

			[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "typeName" })]
			[global::IKVM.Attributes.DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The typeName of the object", "name", "typeName", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "defaultValue", "Edge", "example", "Edge" })]
			public void setTypeName(string str)
			{
				TypeNameValue = str;
				// With a null or absent typeName, fromJson does not set it on the builder, and the
				// built instance falls back to the base class's typeName.
				typeNameIsSet = null != str;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
			public override global::javax.measure.Quantity distance()
			{
				// The accessors on this holder are never meant to be read. Values leave it only
				// through its fields in fromJson.
				throw new global::java.lang.UnsupportedOperationException();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/time/Duration;>;")]
			public override global::java.util.Optional time()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/Position;>;")]
			public override global::java.util.Optional fromPosition()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/Position;>;")]
			public override global::java.util.Optional toPosition()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/ConnectionByTime;>;")]
			public override global::java.util.Optional connectionByTime()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string typeName()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}
		}

		// Never null in instances from the builder, of, copyOf or the with methods, because each
		// path rejects a null distance. equals and hashCode dereference it without a null check.
		[global::IKVM.Attributes.Signature("Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
		private readonly global::javax.measure.Quantity distanceValue;

		// The optional fields hold null for absence. The accessors wrap them with
		// Optional.ofNullable, so callers always receive an Optional.
		[javax.annotation.Nullable]
		private readonly global::java.time.Duration timeValue;

		[javax.annotation.Nullable]
		private readonly global::com.draravan.jopt.config.types.Position fromPositionValue;

		[javax.annotation.Nullable]
		private readonly global::com.draravan.jopt.config.types.Position toPositionValue;

		[javax.annotation.Nullable]
		private readonly global::com.draravan.jopt.config.types.ConnectionByTime connectionByTimeValue;

		// Never null: it is taken either from a non-null builder value or from the base typeName
		// after requireNonNull.
		private readonly string typeNameValue;

		// Copies the builder's fields through the static Read accessors. The builder has already
		// passed checkRequiredAttributes, so distance is present here.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private EdgeElementConnection(global::com.draravan.jopt.config.types.EdgeElementConnection.Builder builder) : base()
		{
			this.distanceValue = global::com.draravan.jopt.config.types.EdgeElementConnection.Builder.ReadDistance(builder);
			this.timeValue = global::com.draravan.jopt.config.types.EdgeElementConnection.Builder.ReadTime(builder);
			this.fromPositionValue = global::com.draravan.jopt.config.types.EdgeElementConnection.Builder.ReadFromPosition(builder);
			this.toPositionValue = global::com.draravan.jopt.config.types.EdgeElementConnection.Builder.ReadToPosition(builder);
			this.connectionByTimeValue = global::com.draravan.jopt.config.types.EdgeElementConnection.Builder.ReadConnectionByTime(builder);
			// If typeName was assigned on the builder, that value is used. Otherwise the inherited
			// typeName supplies it, and a null from there throws NullPointerException with the
			// message "typeName".
			this.typeNameValue = global::com.draravan.jopt.config.types.EdgeElementConnection.Builder.ReadTypeNameIsSet(builder) ? global::com.draravan.jopt.config.types.EdgeElementConnection.Builder.ReadTypeName(builder) : (string)global::java.util.Objects.requireNonNull(base.typeName(), "typeName");
		}

		// Assigns fields without any checks. Only the with methods call it, and each validates or
		// reuses values before passing them in.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljava/time/Duration;Lcom/draravan/jopt/config/types/Position;Lcom/draravan/jopt/config/types/Position;Lcom/draravan/jopt/config/types/ConnectionByTime;Ljava/lang/String;)V")]
		private EdgeElementConnection(global::javax.measure.Quantity q, [global::javax.annotation.Nullable] global::java.time.Duration d, [global::javax.annotation.Nullable] global::com.draravan.jopt.config.types.Position p1, [global::javax.annotation.Nullable] global::com.draravan.jopt.config.types.Position p2, [global::javax.annotation.Nullable] global::com.draravan.jopt.config.types.ConnectionByTime cbt, string str) : base()
		{
			this.distanceValue = q;
			this.timeValue = d;
			this.fromPositionValue = p1;
			this.toPositionValue = p2;
			this.connectionByTimeValue = cbt;
			this.typeNameValue = str;
		}

		// Backs the public of factory: it checks distance, unwraps each Optional with orElse(null)
		// and always takes typeName from the base class. None of the Optional arguments may be
		// null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljava/util/Optional<+Ljava/time/Duration;>;Ljava/util/Optional<+Lcom/draravan/jopt/config/types/Position;>;Ljava/util/Optional<+Lcom/draravan/jopt/config/types/Position;>;Ljava/util/Optional<+Lcom/draravan/jopt/config/types/ConnectionByTime;>;)V")]
		private EdgeElementConnection(global::javax.measure.Quantity q, global::java.util.Optional o1, global::java.util.Optional o2, global::java.util.Optional o3, global::java.util.Optional o4) : base()
		{
			this.distanceValue = (global::javax.measure.Quantity)global::java.util.Objects.requireNonNull(q, "distance");
			this.timeValue = (global::java.time.Duration)o1.orElse(null);
			this.fromPositionValue = (global::com.draravan.jopt.config.types.Position)o2.orElse(null);
			this.toPositionValue = (global::com.draravan.jopt.config.types.Position)o3.orElse(null);
			this.connectionByTimeValue = (global::com.draravan.jopt.config.types.ConnectionByTime)o4.orElse(null);
			// The base typeName is read during construction, so of can never set a custom type
			// name.
			this.typeNameValue = (string)global::java.util.Objects.requireNonNull(base.typeName(), "typeName");
		}

		// Entry point of the staged builder. The returned DistanceBuildStage only allows distance
		// first. Internal callers cast it back to Builder to set attributes in any order.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DistanceBuildStage builder()
		{
			return new EdgeElementConnection.Builder((BuilderConstructorMarker)null);
		}

		// Compares every attribute. Distance uses its own equals, the nullable optional fields use
		// Objects.equals, where two nulls count as equal, and typeName uses string equality.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool equalTo(int _, EdgeElementConnection o)
		{
			return global::java.lang.Object.instancehelper_equals(this.distanceValue, o.distanceValue) && global::java.util.Objects.equals(this.timeValue, o.timeValue) && global::java.util.Objects.equals(this.fromPositionValue, o.fromPositionValue) && global::java.util.Objects.equals(this.toPositionValue, o.toPositionValue) && global::java.util.Objects.equals(this.connectionByTimeValue, o.connectionByTimeValue) && this.typeNameValue.Equals(o.typeNameValue);
		}

		[global::IKVM.Attributes.Signature("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "distance" })]
		[global::IKVM.Attributes.DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The distance of the connection.", "name", "distance", "implementation", new object[] { (byte)99, "Ljava/lang/String, IKVM/OpenJDK/Core, Version=8/1/5717/0, Culture=neutral, PublicKeyToken=13235d27fcbfff58;" }, "example", "100.0 km", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
		public override global::javax.measure.Quantity distance()
		{
			// Returned directly, since this field is never null.
			return this.distanceValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/time/Duration;>;")]
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "time" })]
		[global::com.fasterxml.jackson.annotation.JsonFormat(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonFormat;", "shape", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonFormat+Shape, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "STRING" } })]
		[global::IKVM.Attributes.DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The time needed to pass the connection.", "name", "time", "implementation", new object[] { (byte)99, "Ljava/lang/String, IKVM/OpenJDK/Core, Version=8/1/5717/0, Culture=neutral, PublicKeyToken=13235d27fcbfff58;" }, "example", "PT30M", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
		public override global::java.util.Optional time()
		{
			// A time that was never set, or set from an empty Optional, comes back as
			// Optional.empty.
			return global::java.util.Optional.ofNullable(this.timeValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/Position;>;")]
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "fromPosition" })]
		[global::IKVM.Attributes.DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The optional from position.", "name", "fromPosition", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
		public override global::java.util.Optional fromPosition()
		{
			return global::java.util.Optional.ofNullable(this.fromPositionValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/Position;>;")]
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "toPosition" })]
		[global::IKVM.Attributes.DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The optional to position.", "name", "toPosition", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
		public override global::java.util.Optional toPosition()
		{
			return global::java.util.Optional.ofNullable(this.toPositionValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/ConnectionByTime;>;")]
		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "connectionByTime" })]
		[global::IKVM.Attributes.DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The connectionByTime defines an extension to the connection. For example, on Monday morning we need 2 hours to path a connection, whereas on Sunday morning we only need 1 hour.", "name", "connectionByTime", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
		public override global::java.util.Optional connectionByTime()
		{
			return global::java.util.Optional.ofNullable(this.connectionByTimeValue);
		}

		[global::com.fasterxml.jackson.annotation.JsonProperty(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "typeName" })]
		[global::IKVM.Attributes.DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The typeName of the object", "name", "typeName", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "defaultValue", "Edge", "example", "Edge" })] public override string typeName()
		{
			// Returns the resolved name, either the one explicitly set or the inherited default
			// captured at construction.
			return typeNameValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)Lcom/draravan/jopt/config/types/EdgeElementConnection;")]
		public EdgeElementConnection withDistance(global::javax.measure.Quantity q)
		{
			// The identity check comes before the null check, so withDistance(null) still throws
			// NullPointerException because the stored distance is never null. An equal but
			// distinct quantity creates a new instance.
			if (ReferenceEquals(this.distanceValue, q))
			{
				return this;
			}
			global::javax.measure.Quantity quantity = (global::javax.measure.Quantity)global::java.util.Objects.requireNonNull(q, "distance");
			return new global::com.draravan.jopt.config.types.EdgeElementConnection(quantity, this.timeValue, this.fromPositionValue, this.toPositionValue, this.connectionByTimeValue, this.typeNameValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EdgeElementConnection withTime(global::java.time.Duration d)
		{
			// Here null is rejected first, and only then is identity compared. To clear time,
			// callers use the Optional overload with an empty Optional.
			global::java.time.Duration duration = (global::java.time.Duration)global::java.util.Objects.requireNonNull(d, "time");
			if (ReferenceEquals(this.timeValue, duration))
			{
				return this;
			}
			return new global::com.draravan.jopt.config.types.EdgeElementConnection(this.distanceValue, duration, this.fromPositionValue, this.toPositionValue, this.connectionByTimeValue, this.typeNameValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Optional<+Ljava/time/Duration;>;)Lcom/draravan/jopt/config/types/EdgeElementConnection;")]
		public EdgeElementConnection withTime(global::java.util.Optional o)
		{
			// An empty Optional yields null. If time is already null, the reference test matches
			// and this instance is returned unchanged.
			global::java.time.Duration duration = (global::java.time.Duration)o.orElse(null);
			if (ReferenceEquals(this.timeValue, duration))
			{
				return this;
			}
			return new global::com.draravan.jopt.config.types.EdgeElementConnection(this.distanceValue, duration, this.fromPositionValue, this.toPositionValue, this.connectionByTimeValue, this.typeNameValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EdgeElementConnection withFromPosition(global::com.draravan.jopt.config.types.Position p)
		{
			global::com.draravan.jopt.config.types.Position position = (global::com.draravan.jopt.config.types.Position)global::java.util.Objects.requireNonNull(p, "fromPosition");
			if (ReferenceEquals(this.fromPositionValue, position))
			{
				return this;
			}
			return new global::com.draravan.jopt.config.types.EdgeElementConnection(this.distanceValue, this.timeValue, position, this.toPositionValue, this.connectionByTimeValue, this.typeNameValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/Position;>;)Lcom/draravan/jopt/config/types/EdgeElementConnection;")]
		public EdgeElementConnection withFromPosition(global::java.util.Optional o)
		{
			// Clearing works the same way for the other Optional variants: an empty Optional
			// yields null, and when the field is already null the same instance is returned.
			global::com.draravan.jopt.config.types.Position position = (global::com.draravan.jopt.config.types.Position)o.orElse(null);
			if (ReferenceEquals(this.fromPositionValue, position))
			{
				return this;
			}
			return new global::com.draravan.jopt.config.types.EdgeElementConnection(this.distanceValue, this.timeValue, position, this.toPositionValue, this.connectionByTimeValue, this.typeNameValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EdgeElementConnection withToPosition(global::com.draravan.jopt.config.types.Position p)
		{
			global::com.draravan.jopt.config.types.Position position = (global::com.draravan.jopt.config.types.Position)global::java.util.Objects.requireNonNull(p, "toPosition");
			if (ReferenceEquals(this.toPositionValue, position))
			{
				return this;
			}
			return new global::com.draravan.jopt.config.types.EdgeElementConnection(this.distanceValue, this.timeValue, this.fromPositionValue, position, this.connectionByTimeValue, this.typeNameValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/Position;>;)Lcom/draravan/jopt/config/types/EdgeElementConnection;")]
		public EdgeElementConnection withToPosition(global::java.util.Optional o)
		{
			global::com.draravan.jopt.config.types.Position position = (global::com.draravan.jopt.config.types.Position)o.orElse(null);
			if (ReferenceEquals(this.toPositionValue, position))
			{
				return this;
			}
			return new global::com.draravan.jopt.config.types.EdgeElementConnection(this.distanceValue, this.timeValue, this.fromPositionValue, position, this.connectionByTimeValue, this.typeNameValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EdgeElementConnection withConnectionByTime(global::com.draravan.jopt.config.types.ConnectionByTime cbt)
		{
			// Like the other value overloads, it rejects null before comparing identity and copies
			// all other fields unchanged.
			global::com.draravan.jopt.config.types.ConnectionByTime connectionByTime = (global::com.draravan.jopt.config.types.ConnectionByTime)global::java.util.Objects.requireNonNull(cbt, "connectionByTime");
			if (ReferenceEquals(this.connectionByTimeValue, connectionByTime))
			{
				return this;
			}
			return new global::com.draravan.jopt.config.types.EdgeElementConnection(this.distanceValue, this.timeValue, this.fromPositionValue, this.toPositionValue, connectionByTime, this.typeNameValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/ConnectionByTime;>;)Lcom/draravan/jopt/config/types/EdgeElementConnection;")]
		public EdgeElementConnection withConnectionByTime(global::java.util.Optional o)
		{
			global::com.draravan.jopt.config.types.ConnectionByTime connectionByTime = (global::com.draravan.jopt.config.types.ConnectionByTime)o.orElse(null);
			if (ReferenceEquals(this.connectionByTimeValue, connectionByTime))
			{
				return this;
			}
			return new global::com.draravan.jopt.config.types.EdgeElementConnection(this.distanceValue, this.timeValue, this.fromPositionValue, this.toPositionValue, connectionByTime, this.typeNameValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EdgeElementConnection withTypeName(string str)
		{
			string s = (string)global::java.util.Objects.requireNonNull(str, "typeName");
			// Unlike the other with methods, typeName is compared by value. Passing an equal
			// string returns this instance even when it is a different string object.
			if (this.typeNameValue.Equals(s))
			{
				return this;
			}
			return new global::com.draravan.jopt.config.types.EdgeElementConnection(this.distanceValue, this.timeValue, this.fromPositionValue, this.toPositionValue, this.connectionByTimeValue, s);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals([javax.annotation.Nullable] object obj)
		{
			// Identity check avoids comparing every field when an instance is compared with
			// itself.
			if (ReferenceEquals(this, obj))
			{
				return true;
			}
			// Only exact EdgeElementConnection instances are considered. The Json holder and other
			// subclasses of the abstract base type never compare equal.
			return obj is EdgeElementConnection && this.equalTo(0, (EdgeElementConnection)obj);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// Rolling hash: each step computes num = num*33 + component, because num + (num << 5)
			// equals 33*num. Starting from 5381, a distance hash of 7 gives 5381*33 + 7 = 177580.
			// The sum can exceed the int range and is not checked.
			int num = 5381;
			num += (num << 5) + global::java.lang.Object.instancehelper_hashCode(this.distanceValue);
			// Objects.hashCode gives 0 for null, so an absent optional attribute adds nothing
			// beyond the multiplication by 33.
			num += (num << 5) + global::java.util.Objects.hashCode(this.timeValue);
			num += (num << 5) + global::java.util.Objects.hashCode(this.fromPositionValue);
			num += (num << 5) + global::java.util.Objects.hashCode(this.toPositionValue);
			num += (num << 5) + global::java.util.Objects.hashCode(this.connectionByTimeValue);
			return num + (num << 5) + global::java.lang.String.instancehelper_hashCode(this.typeNameValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			// Uses Guava's toStringHelper with omitNullValues, so absent optional attributes are
			// left out of the text. Distance and typeName always appear.
			return global::com.google.common.@base.MoreObjects.toStringHelper("EdgeElementConnection").omitNullValues().add("distance", this.distanceValue).add("time", this.timeValue).add("fromPosition", this.fromPositionValue).add("toPosition", this.toPositionValue).add("connectionByTime", this.connectionByTimeValue).add("typeName", this.typeNameValue)
				.toString();
		}

		// Jackson calls this delegating creator with a fully bound Json holder. Each value then
		// goes through the builder's strict setters, so the usual null and required checks still
		// apply.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::System.Obsolete]
		[java.lang.Deprecated]
		[global::com.fasterxml.jackson.annotation.JsonCreator(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonCreator;", "mode", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonCreator+Mode, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "DELEGATING" } })]
		internal static EdgeElementConnection fromJson(global::com.draravan.jopt.config.types.EdgeElementConnection.Json json)
		{
			// The cast to Builder skips the staged interfaces, letting attributes be applied in
			// any order and distance be skipped when absent.
			EdgeElementConnection.Builder builder = (EdgeElementConnection.Builder)EdgeElementConnection.builder();
			// When distance is missing from the input, it is not set here, and build then throws
			// IllegalStateException naming distance.
			if (json.DistanceValue != null)
			{
				builder.distance(json.DistanceValue);
			}
			if (json.timeIsSet)
			{
				// TimeValue is an Optional, so this calls the Optional overload. A bound
				// Optional.empty marks time as set with a null value.
				builder.time(json.TimeValue);
			}
			if (json.fromPositionIsSet)
			{
				builder.fromPosition(json.FromPositionValue);
			}
			if (json.toPositionIsSet)
			{
				builder.toPosition(json.ToPositionValue);
			}
			if (json.connectionByTimeIsSet)
			{
				builder.connectionByTime(json.ConnectionByTimeValue);
			}
			if (json.typeNameIsSet)
			{
				builder.typeName(json.TypeNameValue);
			}
			// Performs the required-attribute check and returns the constructed instance.
			return builder.build();
		}

		// Creates an instance from positional values. Distance must not be null, and each Optional
		// must not be null but may be empty. The type name always comes from the base class.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljava/util/Optional<+Ljava/time/Duration;>;Ljava/util/Optional<+Lcom/draravan/jopt/config/types/Position;>;Ljava/util/Optional<+Lcom/draravan/jopt/config/types/Position;>;Ljava/util/Optional<+Lcom/draravan/jopt/config/types/ConnectionByTime;>;)Lcom/draravan/jopt/config/types/EdgeElementConnection;")]
		public static EdgeElementConnection of(global::javax.measure.Quantity q, global::java.util.Optional o1, global::java.util.Optional o2, global::java.util.Optional o3, global::java.util.Optional o4)
		{
			return new EdgeElementConnection(q, o1, o2, o3, o4);
		}

		// Converts any implementation of the abstract type into this immutable class.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static EdgeElementConnection copyOf(global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractEdgeElementConnection instance)
		{
			// An existing EdgeElementConnection is returned as it is, because it cannot change.
			if (instance is global::com.draravan.jopt.config.types.EdgeElementConnection)
			{
				return (EdgeElementConnection)(object)instance;
			}
			// Copies each accessor through the builder's Optional overloads, then sets typeName
			// explicitly. A source whose distance or typeName is null makes this throw
			// NullPointerException.
			return ((EdgeElementConnection.Builder)EdgeElementConnection.builder()).distance(instance.distance()).time(instance.time()).fromPosition(instance.fromPosition()).toPosition(instance.toPosition())
				.connectionByTime(instance.connectionByTime())
				.typeName(instance.typeName())
				.build();
		}

		// Called only by Builder.build. The marker parameter keeps this overload apart from the
		// private builder constructor it delegates to.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal EdgeElementConnection(global::com.draravan.jopt.config.types.EdgeElementConnection.Builder builder, global::com.draravan.jopt.config.types.EdgeElementConnection.BuilderConstructorMarker marker) : this(builder)
		{
		}
	}
}
