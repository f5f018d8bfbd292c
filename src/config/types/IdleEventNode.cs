namespace com.draravan.jopt.config.types
{
    [global::IKVM.Attributes.NonNestedInnerClass("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
    [global::IKVM.Attributes.SourceFile("IdleEventNode.java")]
    [global::javax.annotation.ParametersAreNonnullByDefault()]
    [global::javax.annotation.CheckReturnValue()]
    [global::com.fasterxml.jackson.annotation.JsonTypeName(Value="IdleEvent")]
    public sealed class IdleEventNode : com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractIdleEventNode
    {
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private)]
        [global::javax.annotation.Nullable()]
        private readonly global::com.draravan.jopt.config.types.PillarType pillarNodeValue = default;

        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private)]
        [global::javax.annotation.Nullable()]
        private readonly string masterIdValue = default;

        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private)]
        [global::javax.annotation.Nullable()]
        private readonly string relatedIdValue = default;

        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private)]
        [global::javax.annotation.Nullable()]
        private readonly global::java.lang.Long creationTimeStampValue = default;

        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private)]
        private readonly string typeNameValue = default;

        /// <summary>
        /// This is the shared instance with every optional field unset. It is returned by of() and
        /// by any build or copy that matches it.
        /// </summary>
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        private static readonly global::com.draravan.jopt.config.types.IdleEventNode INSTANCE;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void StaticInitializer()
        {
        }

        /// <summary>
        /// This overload exists only so build can reach the private builder constructor; the token
        /// is ignored.
        /// </summary>
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal IdleEventNode(global::com.draravan.jopt.config.types.IdleEventNode.Builder builder, global::com.draravan.jopt.config.types.IdleEventNode.AccessToken token)
            : this(builder)
        {
        }

        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Static)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::com.draravan.jopt.config.types.IdleEventNode Canonicalize(global::com.draravan.jopt.config.types.IdleEventNode instance)
        {
            // Canonicalize is a thin entry point for build; all interning happens in validate.
            return validate(instance);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private IdleEventNode()
        {
            this.pillarNodeValue = default;
            this.masterIdValue = default;
            this.relatedIdValue = default;
            this.creationTimeStampValue = default;
            // typeName is the one field that must be non-null; a null base value fails at
            // construction.
            this.typeNameValue = (string)global::java.util.Objects.requireNonNull((object)base.typeName(), "typeName");
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private IdleEventNode(global::com.draravan.jopt.config.types.IdleEventNode.Builder builder)
        {
            this.pillarNodeValue = global::com.draravan.jopt.config.types.IdleEventNode.Builder.PillarNodeOf(builder);
            this.masterIdValue = global::com.draravan.jopt.config.types.IdleEventNode.Builder.MasterIdOf(builder);
            this.relatedIdValue = global::com.draravan.jopt.config.types.IdleEventNode.Builder.RelatedIdOf(builder);
            this.creationTimeStampValue = global::com.draravan.jopt.config.types.IdleEventNode.Builder.CreationTimeStampOf(builder);
            // typeName falls back to base.typeName() only when the builder never set it. An
            // explicitly set typeName is kept even if it differs from the base value. A null
            // fallback fails here with a NullPointerException named "typeName".
            this.typeNameValue = !global::com.draravan.jopt.config.types.IdleEventNode.Builder.TypeNameIsSetOf(builder) ? (string)global::java.util.Objects.requireNonNull((object)base.typeName(), "typeName") : global::com.draravan.jopt.config.types.IdleEventNode.Builder.TypeNameValueOf(builder);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private IdleEventNode([global::javax.annotation.Nullable()] global::com.draravan.jopt.config.types.PillarType pillar, [global::javax.annotation.Nullable()] string master, [global::javax.annotation.Nullable()] string related, [global::javax.annotation.Nullable()] global::java.lang.Long timeStamp, string type)
        {
            this.pillarNodeValue = pillar;
            this.masterIdValue = master;
            this.relatedIdValue = related;
            this.creationTimeStampValue = timeStamp;
            this.typeNameValue = type;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/PillarType;>;Ljava/util/Optional<Ljava/lang/"
        + "String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/Long;>;)V")]
        private IdleEventNode(global::java.util.Optional pillarOpt, global::java.util.Optional masterOpt, global::java.util.Optional relatedOpt, global::java.util.Optional timeStampOpt)
        {
            // orElse turns an empty Optional into null, which the accessors later wrap back with
            // Optional.ofNullable.
            this.pillarNodeValue = (global::com.draravan.jopt.config.types.PillarType)pillarOpt.orElse(default);
            this.masterIdValue = (string)masterOpt.orElse(default);
            this.relatedIdValue = (string)relatedOpt.orElse(default);
            this.creationTimeStampValue = (global::java.lang.Long)timeStampOpt.orElse(default);
            this.typeNameValue = (string)global::java.util.Objects.requireNonNull((object)base.typeName(), "typeName");
        }

        /// <summary>
        /// Creates a builder for {@link com.draravan.jopt.config.types.IdleEventNode IdleEventNode}.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static global::com.draravan.jopt.config.types.IdleEventNode.Builder builder()
        {
            // The null token only selects the internal constructor; the token is never read.
            return new global::com.draravan.jopt.config.types.IdleEventNode.Builder((global::com.draravan.jopt.config.types.IdleEventNode.AccessToken)null);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool equalTo(int unused, global::com.draravan.jopt.config.types.IdleEventNode another)
        {
            // Compares by value. Objects.equals treats two nulls as equal for the four optional
            // fields. typeName is compared with String.equals because every constructor path
            // leaves it non-null.
            return !(!global::java.util.Objects.equals(this.pillarNodeValue, another.pillarNodeValue) || !global::java.util.Objects.equals(this.masterIdValue, another.masterIdValue) || !global::java.util.Objects.equals(this.relatedIdValue, another.relatedIdValue) || !global::java.util.Objects.equals(this.creationTimeStampValue, another.creationTimeStampValue) || !global::java.lang.String.instancehelper_equals(this.typeNameValue, (object)another.typeNameValue)) ? (bool)true : (bool)false;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static global::com.draravan.jopt.config.types.IdleEventNode validate(global::com.draravan.jopt.config.types.IdleEventNode instance)
        {
            // Returns the shared INSTANCE whenever the candidate matches it field for field, so
            // every empty record built by any route ends up as the same object. The null check
            // matters because the static constructor calls this method while INSTANCE is still
            // unassigned; at that point the candidate itself is returned and becomes INSTANCE.
            return null != global::com.draravan.jopt.config.types.IdleEventNode.INSTANCE && global::com.draravan.jopt.config.types.IdleEventNode.INSTANCE.equalTo((int)default, instance) ? global::com.draravan.jopt.config.types.IdleEventNode.INSTANCE : instance;
        }

        /// <summary>
        /// @return The value of the {@code pillarNode} attribute
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/PillarType;>;")]
        [global::com.fasterxml.jackson.annotation.JsonProperty(Value="pillarNode")]
        [global::IKVM.Attributes.DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The pillarNode", "name", "pillarNode", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
        public override global::java.util.Optional pillarNode()
        {
            // The field holds null for "absent", and it is exposed as an Optional so callers never
            // see null.
            return global::java.util.Optional.ofNullable(this.pillarNodeValue);
        }

        /// <summary>
        /// @return The value of the {@code masterId} attribute
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
        [global::com.fasterxml.jackson.annotation.JsonProperty(Value="masterId")]
        [global::IKVM.Attributes.DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The masterId", "name", "masterId", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
        public override global::java.util.Optional masterId()
        {
            return global::java.util.Optional.ofNullable(this.masterIdValue);
        }

        /// <summary>
        /// @return The value of the {@code relatedId} attribute
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
        [global::com.fasterxml.jackson.annotation.JsonProperty(Value="relatedId")]
        [global::IKVM.Attributes.DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The relatedId", "name", "relatedId", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
        public override global::java.util.Optional relatedId()
        {
            return global::java.util.Optional.ofNullable(this.relatedIdValue);
        }

        /// <summary>
        /// @return The value of the {@code creationTimeStamp} attribute
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
        [global::com.fasterxml.jackson.annotation.JsonProperty(Value="creationTimeStamp")]
        [global::IKVM.Attributes.DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The creationTimeStamp", "name", "creationTimeStamp", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
        public override global::java.util.Optional creationTimeStamp()
        {
            return global::java.util.Optional.ofNullable(this.creationTimeStampValue);
        }

        /// <summary>
        /// @return The value of the {@code typeName} attribute
        /// </summary>
        [global::com.fasterxml.jackson.annotation.JsonProperty(Value="typeName")]
        [global::IKVM.Attributes.DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The typeName of the object", "name", "typeName", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "defaultValue", "IdleEvent", "example", "IdleEvent" })]
        public override string typeName()
        {
            return this.typeNameValue;
        }

        /// <summary>
        /// Copy the current immutable object by setting a value for the {@link
        /// com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractIdleEventNode#pillarNode() pillarNode} attribute.  A value strict equality
        /// check is used to prevent copying of the same value by returning {@code this}.
        /// 
        /// Accepts a non-null value.
        /// @param pt The value for pillarNode
        /// @return A modified copy of {@code this} object
        /// @return modified copy or the same
        /// </summary>
        /// <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractIdleEventNode.pillarNode() AbstractIdleEventNode.pillarNode()"/>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::com.draravan.jopt.config.types.IdleEventNode withPillarNode(global::com.draravan.jopt.config.types.PillarType pt)
        {
            // Null is rejected before the comparison, so this overload can never clear the
            // attribute; use the Optional overload for that.
            global::com.draravan.jopt.config.types.PillarType value = (global::com.draravan.jopt.config.types.PillarType)global::java.util.Objects.requireNonNull((object)pt, "pillarNode");
            // This is a reference comparison, not an equals call. An equal but distinct PillarType
            // therefore still produces a copy, although validate may then fold that copy back into
            // INSTANCE.
            if (this.pillarNodeValue == value)
                return this;
            return com.draravan.jopt.config.types.IdleEventNode.validate(new global::com.draravan.jopt.config.types.IdleEventNode(value, this.masterIdValue, this.relatedIdValue, this.creationTimeStampValue, this.typeNameValue));
        }

        /// <summary>
        /// Copy the current immutable object by setting a value for the {@link
        /// com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractIdleEventNode#pillarNode() pillarNode} attribute.
        /// An equality check is used to prevent copying of the same value by returning {@code this}.
        /// A shallow reference equality check is used to prevent copying of the same value by returning {@code this}.
        /// If {@code null} value is provided for the attribute, it will be removed from the built object.
        /// @param o the {@code Optional} value for pillarNode
        /// @return A modified copy of {@code this} object
        /// @return modified copy or the same
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/PillarType;>;)Lcom/draravan/jopt/config/types/Id"
        + "leEventNode;")]
        public global::com.draravan.jopt.config.types.IdleEventNode withPillarNode(global::java.util.Optional o)
        {
            global::com.draravan.jopt.config.types.PillarType value = (global::com.draravan.jopt.config.types.PillarType)o.orElse(default);
            // As in the non-Optional overload, this compares by reference. An empty Optional
            // becomes null, so an empty Optional on a record whose pillarNode is already unset
            // returns this.
            if (this.pillarNodeValue == value)
                return this;
            return com.draravan.jopt.config.types.IdleEventNode.validate(new global::com.draravan.jopt.config.types.IdleEventNode(value, this.masterIdValue, this.relatedIdValue, this.creationTimeStampValue, this.typeNameValue));
        }

        /// <summary>
        /// Copy the current immutable object by setting a value for the {@link
        /// com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractIdleEventNode#masterId() masterId} attribute.  A value strict equality
        /// check is used to prevent copying of the same value by returning {@code this}.
        /// 
        /// Accepts a non-null value.
        /// @param str The value for masterId
        /// @return A modified copy of {@code this} object
        /// @return modified copy or the same
        /// </summary>
        /// <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractIdleEventNode.masterId() AbstractIdleEventNode.masterId()"/>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::com.draravan.jopt.config.types.IdleEventNode withMasterId(string str)
        {
            // Objects.equals makes an equal string return this. A null argument is rejected first.
            string value = (string)global::java.util.Objects.requireNonNull((object)str, "masterId");
            if (global::java.util.Objects.equals(this.masterIdValue, value))
                return this;
            return com.draravan.jopt.config.types.IdleEventNode.validate(new global::com.draravan.jopt.config.types.IdleEventNode(this.pillarNodeValue, value, this.relatedIdValue, this.creationTimeStampValue, this.typeNameValue));
        }

        /// <summary>
        /// Copy the current immutable object by setting a value for the {@link
        /// com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractIdleEventNode#masterId() masterId} attribute.
        /// An equality check is used to prevent copying of the same value by returning {@code this}.
        /// If {@code null} value is provided for the attribute, it will be removed from the built object.
        /// @param o the {@code Optional} value for masterId
        /// @return A modified copy of {@code this} object
        /// @return modified copy or the same
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/IdleEventNode;")]
        public global::com.draravan.jopt.config.types.IdleEventNode withMasterId(global::java.util.Optional o)
        {
            // An empty Optional clears masterId. If masterId is already unset, this is returned.
            string value = (string)o.orElse(default);
            if (global::java.util.Objects.equals(this.masterIdValue, value))
                return this;
            return com.draravan.jopt.config.types.IdleEventNode.validate(new global::com.draravan.jopt.config.types.IdleEventNode(this.pillarNodeValue, value, this.relatedIdValue, this.creationTimeStampValue, this.typeNameValue));
        }

        /// <summary>
        /// Copy the current immutable object by setting a value for the {@link
        /// com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractIdleEventNode#relatedId() relatedId} attribute.  A value strict equality
        /// check is used to prevent copying of the same value by returning {@code this}.
        /// 
        /// Accepts a non-null value.
        /// @param str The value for relatedId
        /// @return A modified copy of {@code this} object
        /// @return modified copy or the same
        /// </summary>
        /// <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractIdleEventNode.relatedId() AbstractIdleEventNode.relatedId()"/>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::com.draravan.jopt.config.types.IdleEventNode withRelatedId(string str)
        {
            string value = (string)global::java.util.Objects.requireNonNull((object)str, "relatedId");
            if (global::java.util.Objects.equals(this.relatedIdValue, value))
                return this;
            return com.draravan.jopt.config.types.IdleEventNode.validate(new global::com.draravan.jopt.config.types.IdleEventNode(this.pillarNodeValue, this.masterIdValue, value, this.creationTimeStampValue, this.typeNameValue));
        }

        /// <summary>
        /// Copy the current immutable object by setting a value for the {@link
        /// com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractIdleEventNode#relatedId() relatedId} attribute.
        /// An equality check is used to prevent copying of the same value by returning {@code this}.
        /// If {@code null} value is provided for the attribute, it will be removed from the built object.
        /// @param o the {@code Optional} value for relatedId
        /// @return A modified copy of {@code this} object
        /// @return modified copy or the same
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/IdleEventNode;")]
        public global::com.draravan.jopt.config.types.IdleEventNode withRelatedId(global::java.util.Optional o)
        {
            string value = (string)o.orElse(default);
            if (global::java.util.Objects.equals(this.relatedIdValue, value))
                return this;
            return com.draravan.jopt.config.types.IdleEventNode.validate(new global::com.draravan.jopt.config.types.IdleEventNode(this.pillarNodeValue, this.masterIdValue, value, this.creationTimeStampValue, this.typeNameValue));
        }

        /// <summary>
        /// Copy the current immutable object by setting a value for the {@link
        /// com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractIdleEventNode#creationTimeStamp() creationTimeStamp} attribute.  A value
        /// strict equality check is used to prevent copying of the same value by returning {@code this}.
        /// 
        /// Accepts a non-null value.
        /// @param l The value for creationTimeStamp
        /// @return A modified copy of {@code this} object
        /// @return modified copy or the same
        /// </summary>
        /// <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractIdleEventNode.creationTimeStamp() AbstractIdleEventNode.creationTimeStamp()"/>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::com.draravan.jopt.config.types.IdleEventNode withCreationTimeStamp(long l)
        {
            // Compares by value through Objects.equals on the boxed Long, so an equal timestamp
            // returns this.
            global::java.lang.Long value = global::java.lang.Long.valueOf(l);
            if (global::java.util.Objects.equals(this.creationTimeStampValue, value))
                return this;
            return com.draravan.jopt.config.types.IdleEventNode.validate(new global::com.draravan.jopt.config.types.IdleEventNode(this.pillarNodeValue, this.masterIdValue, this.relatedIdValue, value, this.typeNameValue));
        }

        /// <summary>
        /// Copy the current immutable object by setting a value for the {@link
        /// com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractIdleEventNode#creationTimeStamp() creationTimeStamp} attribute.
        /// An equality check is used to prevent copying of the same value by returning {@code this}.
        /// If {@code null} value is provided for the attribute, it will be removed from the built object.
        /// @param o the {@code Optional} value for creationTimeStamp
        /// @return A modified copy of {@code this} object
        /// @return modified copy or the same
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/Long;>;)Lcom/draravan/jopt/config/types/IdleEventNode;")]
        public global::com.draravan.jopt.config.types.IdleEventNode withCreationTimeStamp(global::java.util.Optional o)
        {
            global::java.lang.Long value = (global::java.lang.Long)o.orElse(default);
            if (global::java.util.Objects.equals(this.creationTimeStampValue, value))
                return this;
            return com.draravan.jopt.config.types.IdleEventNode.validate(new global::com.draravan.jopt.config.types.IdleEventNode(this.pillarNodeValue, this.masterIdValue, this.relatedIdValue, value, this.typeNameValue));
        }

        /// <summary>
        /// Copy the current immutable object by setting a value for the {@link
        /// com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractIdleEventNode#typeName() typeName} attribute.  A value equality
        /// check is used to prevent copying of the same value by returning {@code this}.
        /// 
        /// Accepts a non-null value.
        /// @param str The value for typeName
        /// @return A modified copy of {@code this} object
        /// @return modified copy or the same
        /// </summary>
        /// <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractIdleEventNode.typeName() AbstractIdleEventNode.typeName()"/>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::com.draravan.jopt.config.types.IdleEventNode withTypeName(string str)
        {
            // typeName stays non-null in every instance, so plain String.equals is enough for the
            // comparison.
            string value = (string)global::java.util.Objects.requireNonNull((object)str, "typeName");
            if (global::java.lang.String.instancehelper_equals(this.typeNameValue, (object)value))
                return this;
            return com.draravan.jopt.config.types.IdleEventNode.validate(new global::com.draravan.jopt.config.types.IdleEventNode(this.pillarNodeValue, this.masterIdValue, this.relatedIdValue, this.creationTimeStampValue, value));
        }

        /// <summary>
        /// This instance is equal to IdleEventNode if and only if all the fields have equal values.
        /// @param obj 
        /// @return If this instance is equal to {@code anotherObject}
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool equals([global::javax.annotation.Nullable()] object obj)
        {
            // The identity shortcut also covers the shared INSTANCE compared with itself.
            if ((object)this == obj)
                return (bool)true;
            // Only another IdleEventNode can compare equal. A different subclass of the abstract
            // base is never equal, even with the same values.
            return !(!(obj is com.draravan.jopt.config.types.IdleEventNode) || !this.equalTo((int)default, (com.draravan.jopt.config.types.IdleEventNode)obj)) ? (bool)true : (bool)false;
        }

        /// <summary>
        /// Computes a hash code from attributes: {@code pillarNode}, {@code masterId}, {@code relatedId}, {@code creationTimeStamp}, {@code typeName}.
        /// @return hashCode value
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            // This is the djb2-style accumulation: each step computes h = h * 33 + fieldHash in
            // wrapping 32-bit arithmetic, and a null field contributes 0. For the shared INSTANCE,
            // the first step gives 5381 * 33 = 177573 and the second gives 177573 * 33 = 5859909.
            // Later steps may overflow, which is expected.
            int h = (int)5381;
            // Field order here must match the order used in equalTo and stay fixed, or hashes
            // change between instances that compare equal.
            h += (int)(h << 5) + global::java.util.Objects.hashCode(this.pillarNodeValue);
            h += (int)(h << 5) + global::java.util.Objects.hashCode(this.masterIdValue);
            h += (int)(h << 5) + global::java.util.Objects.hashCode(this.relatedIdValue);
            h += (int)(h << 5) + global::java.util.Objects.hashCode(this.creationTimeStampValue);
            h += (int)(h << 5) + global::java.lang.String.instancehelper_hashCode(this.typeNameValue);
            return (int)h;
        }

        /// <summary>
        /// Prints the immutable value {@code IdleEventNode} with attribute values.
        /// @return A string representation of the value
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string toString()
        {
            // omitNullValues drops unset optional fields from the text, so INSTANCE prints only
            // typeName.
            return global::com.google.common.@base.MoreObjects.toStringHelper("IdleEventNode").omitNullValues().@add("pillarNode", (object)this.pillarNodeValue).@add("masterId", (object)this.masterIdValue).@add("relatedId", (object)this.relatedIdValue).@add("creationTimeStamp", (object)this.creationTimeStampValue).@add("typeName", (object)this.typeNameValue).toString();
        }

        /// <summary>
        /// Construct a new immutable {@code IdleEventNode} instance.
        /// @param json JSON-bindable data structure
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Obsolete]
        [global::java.lang.Deprecated()]
        [global::com.fasterxml.jackson.annotation.JsonCreator(Mode=global::com.fasterxml.jackson.annotation.JsonCreator.Mode.DELEGATING)]
        internal static global::com.draravan.jopt.config.types.IdleEventNode fromJson(global::com.draravan.jopt.config.types.IdleEventNode.Json json)
        {
            global::com.draravan.jopt.config.types.IdleEventNode.Builder builder = com.draravan.jopt.config.types.IdleEventNode.builder();
            // Only keys actually present are forwarded. An absent key leaves the builder bit
            // clear, so build still applies the typeName default and leaves the optional fields
            // null.
            if (json.pillarNodeIsSet)
                builder.pillarNode(json.pillarNodeOptional);
            if (json.masterIdIsSet)
                builder.masterId(json.masterIdOptional);
            if (json.relatedIdIsSet)
                builder.relatedId(json.relatedIdOptional);
            if (json.creationTimeStampIsSet)
                builder.creationTimeStamp(json.creationTimeStampOptional);
            // A typeName supplied in the JSON replaces the base default, even if it is a different
            // string.
            if (json.typeNameIsSet)
                builder.typeName(json.typeNameValue);
            // Through Canonicalize, an empty JSON object deserializes to the shared INSTANCE.
            return builder.build();
        }

        /// <summary>
        /// Always returns the same shared instance; no new object is created.
        /// </summary>
        public static global::com.draravan.jopt.config.types.IdleEventNode of()
        {
            return com.draravan.jopt.config.types.IdleEventNode.INSTANCE;
        }

        /// <summary>
        /// Construct a new immutable {@code IdleEventNode} instance.
        /// @param o1 The optional value $1
        /// @param o2 The optional value $2
        /// @param o3 The optional value $3
        /// @param o4 The optional value $4
        /// @return An immutable instance of IdleEventNode
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/PillarType;>;Ljava/util/Optional<Ljava/lang/"
        + "String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/Long;>;)Lcom/draravan/jopt/config/types/IdleEventNode;")]
        public static global::com.draravan.jopt.config.types.IdleEventNode of(global::java.util.Optional o1, global::java.util.Optional o2, global::java.util.Optional o3, global::java.util.Optional o4)
        {
            // Each Optional must be non-null; an empty one leaves its field null. typeName always
            // takes the base default here.
            return com.draravan.jopt.config.types.IdleEventNode.validate(new global::com.draravan.jopt.config.types.IdleEventNode(o1, o2, o3, o4));
        }

        /// <summary>
        /// Creates an immutable copy of a {@link com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractIdleEventNode} value.
        /// Uses accessors to get values to initialize the new immutable instance.
        /// If an instance is already immutable, it is returned as is.
        /// @param instance The instance to copy
        /// @return A copied immutable IdleEventNode instance
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::com.draravan.jopt.config.types.IdleEventNode copyOf(global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractIdleEventNode instance)
        {
            // An IdleEventNode is already immutable, so it is returned as is with no copy.
            if (instance is com.draravan.jopt.config.types.IdleEventNode)
            {
                return (global::com.draravan.jopt.config.types.IdleEventNode)instance;
            }
                        // Copies through the accessors. A foreign instance that returns null from
                        // an Optional accessor would fail in orElse inside the builder, and a null
                        // typeName fails requireNonNull.
                        return com.draravan.jopt.config.types.IdleEventNode.builder().pillarNode(instance.pillarNode()).masterId(instance.masterId()).relatedId(instance.relatedId()).creationTimeStamp(instance.creationTimeStamp()).typeName(instance.typeName()).build();
        }

        static IdleEventNode()
        {
            // INSTANCE is created by the private no-argument constructor: all optional fields are
            // null and typeName comes from base.typeName(). It goes through validate, which sees
            // INSTANCE still null and returns the new object unchanged.
            com.draravan.jopt.config.types.IdleEventNode.INSTANCE = com.draravan.jopt.config.types.IdleEventNode.validate(new com.draravan.jopt.config.types.IdleEventNode());
        }

        /// <summary>
        /// Builds instances of type {@link com.draravan.jopt.config.types.IdleEventNode IdleEventNode}.
        /// Initialize attributes and then invoke the {@link #build()} method to create an
        /// immutable instance.
        /// 
        /// Builder is not thread-safe and generally should not be stored in a field or collection,
        /// but instead used immediately to create instances.
        /// </summary>
        [global::IKVM.Attributes.SourceFile("IdleEventNode.java")]
        public sealed class Builder : object
        {
            /// <summary>
            /// Each attribute has its own power-of-two bit within optBits. Values 1, 2, 4, 8 and 16
            /// occupy bits 0 to 4, so the bits never overlap.
            /// </summary>
            private const long OPT_BIT_PILLAR_NODE = 1L;
            private const long OPT_BIT_MASTER_ID = 2L;
            private const long OPT_BIT_RELATED_ID = 4L;
            private const long OPT_BIT_CREATION_TIME_STAMP = 8L;
            private const long OPT_BIT_TYPE_NAME = 16L;
            private long optBits;
            [global::javax.annotation.Nullable()]
            private global::com.draravan.jopt.config.types.PillarType pillarNodeValue = default;
            [global::javax.annotation.Nullable()]
            private string masterIdValue = default;
            [global::javax.annotation.Nullable()]
            private string relatedIdValue = default;
            [global::javax.annotation.Nullable()]
            private global::java.lang.Long creationTimeStampValue = default;
            [global::javax.annotation.Nullable()]
            private string typeNameValue = default;
            
            /// <summary>
            /// Creates a new builder for {@link com.draravan.jopt.config.types.IdleEventNode IdleEventNode}.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private Builder()
            : base()
            {
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static void checkNotIsSet(bool isSet, string name)
            {
                // Strict builder: setting any attribute twice throws IllegalStateException, even
                // when the second value is identical or is an empty Optional.
                int flag = isSet ? (int)1 : (int)0;
                if (flag != 0)
                {
                    string message = "Builder of IdleEventNode is strict, attribute is already set: " + name;
                    throw new global::java.lang.IllegalStateException(message);
                }
            }

            private bool creationTimeStampIsSet()
            {
                // An attribute counts as set when its bit is set in optBits; its stored value may
                // still be null.
                return !((this.optBits & OPT_BIT_CREATION_TIME_STAMP) == 0L);
            }

            private bool masterIdIsSet()
            {
                return !((this.optBits & OPT_BIT_MASTER_ID) == 0L);
            }

            private bool pillarNodeIsSet()
            {
                return !((this.optBits & OPT_BIT_PILLAR_NODE) == 0L);
            }

            private bool relatedIdIsSet()
            {
                return !((this.optBits & OPT_BIT_RELATED_ID) == 0L);
            }

            private bool typeNameIsSet()
            {
                return !((this.optBits & OPT_BIT_TYPE_NAME) == 0L);
            }

            /// <summary>
            /// Initializes the value for the {@link com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractIdleEventNode#pillarNode() pillarNode}
            /// attribute.
            /// @param pt The value for pillarNode
            /// @return {@code this} builder for use in a chained invocation
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public global::com.draravan.jopt.config.types.IdleEventNode.Builder pillarNode(global::com.draravan.jopt.config.types.PillarType pt)
            {
                // The set check runs before the null check. A second call with null therefore
                // reports "already set" rather than a NullPointerException.
                checkNotIsSet(this.pillarNodeIsSet(), "pillarNode");
                this.pillarNodeValue = (global::com.draravan.jopt.config.types.PillarType)global::java.util.Objects.requireNonNull((object)pt, "pillarNode");
                // The bit is set even when the stored value came from an empty Optional. In that
                // case the attribute counts as set while holding null.
                this.optBits |= OPT_BIT_PILLAR_NODE;
                return this;
            }

            /// <summary>
            /// Initializes the optional value {@link
            /// com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractIdleEventNode#pillarNode() pillarNode} to is.
            /// @param o The value for pillarNode
            /// @return {@code this} builder for use in a chained invocation
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/config/types/PillarType;>;)Lcom/draravan/jopt/config/types/I"
            + "dleEventNode$Builder;")]
            [global::com.fasterxml.jackson.annotation.JsonProperty(Value="pillarNode")]
            public global::com.draravan.jopt.config.types.IdleEventNode.Builder pillarNode(global::java.util.Optional o)
            {
                checkNotIsSet(this.pillarNodeIsSet(), "pillarNode");
                // An empty Optional stores null, which leaves the attribute absent in the built
                // record.
                this.pillarNodeValue = (global::com.draravan.jopt.config.types.PillarType)o.orElse(default);
                this.optBits |= OPT_BIT_PILLAR_NODE;
                return this;
            }

            /// <summary>
            /// Initializes the value for the {@link com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractIdleEventNode#masterId() masterId}
            /// attribute.
            /// @param str The value for masterId
            /// @return {@code this} builder for use in a chained invocation
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public global::com.draravan.jopt.config.types.IdleEventNode.Builder masterId(string str)
            {
                checkNotIsSet(this.masterIdIsSet(), "masterId");
                this.masterIdValue = (string)global::java.util.Objects.requireNonNull((object)str, "masterId");
                this.optBits |= OPT_BIT_MASTER_ID;
                return this;
            }

            /// <summary>
            /// Initializes the optional value {@link
            /// com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractIdleEventNode#masterId() masterId} to is.
            /// @param o The value for masterId
            /// @return {@code this} builder for use in a chained invocation
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/IdleEventNode$Builde"
            + "r;")]
            [global::com.fasterxml.jackson.annotation.JsonProperty(Value="masterId")]
            public global::com.draravan.jopt.config.types.IdleEventNode.Builder masterId(global::java.util.Optional o)
            {
                checkNotIsSet(this.masterIdIsSet(), "masterId");
                this.masterIdValue = (string)o.orElse(default);
                this.optBits |= OPT_BIT_MASTER_ID;
                return this;
            }

            /// <summary>
            /// Initializes the value for the {@link com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractIdleEventNode#relatedId() relatedId}
            /// attribute.
            /// @param str The value for relatedId
            /// @return {@code this} builder for use in a chained invocation
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public global::com.draravan.jopt.config.types.IdleEventNode.Builder relatedId(string str)
            {
                checkNotIsSet(this.relatedIdIsSet(), "relatedId");
                this.relatedIdValue = (string)global::java.util.Objects.requireNonNull((object)str, "relatedId");
                this.optBits |= OPT_BIT_RELATED_ID;
                return this;
            }

            /// <summary>
            /// Initializes the optional value {@link
            /// com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractIdleEventNode#relatedId() relatedId} to is.
            /// @param o The value for relatedId
            /// @return {@code this} builder for use in a chained invocation
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/config/types/IdleEventNode$Builde"
            + "r;")]
            [global::com.fasterxml.jackson.annotation.JsonProperty(Value="relatedId")]
            public global::com.draravan.jopt.config.types.IdleEventNode.Builder relatedId(global::java.util.Optional o)
            {
                checkNotIsSet(this.relatedIdIsSet(), "relatedId");
                this.relatedIdValue = (string)o.orElse(default);
                this.optBits |= OPT_BIT_RELATED_ID;
                return this;
            }

            /// <summary>
            /// Initializes the value for the {@link com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractIdleEventNode#creationTimeStamp()
            /// creationTimeStamp} attribute.
            /// @param l The value for creationTimeStamp
            /// @return {@code this} builder for use in a chained invocation
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public global::com.draravan.jopt.config.types.IdleEventNode.Builder creationTimeStamp(long l)
            {
                checkNotIsSet(this.creationTimeStampIsSet(), "creationTimeStamp");
                // Boxed with Long.valueOf so the field can hold null when no timestamp is given.
                this.creationTimeStampValue = global::java.lang.Long.valueOf(l);
                this.optBits |= OPT_BIT_CREATION_TIME_STAMP;
                return this;
            }

            /// <summary>
            /// Initializes the optional value {@link
            /// com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractIdleEventNode#creationTimeStamp() creationTimeStamp} to is.
            /// @param o The value for creationTimeStamp
            /// @return {@code this} builder for use in a chained invocation
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/Long;>;)Lcom/draravan/jopt/config/types/IdleEventNode$Builder;")]
            [global::com.fasterxml.jackson.annotation.JsonProperty(Value="creationTimeStamp")]
            public global::com.draravan.jopt.config.types.IdleEventNode.Builder creationTimeStamp(global::java.util.Optional o)
            {
                checkNotIsSet(this.creationTimeStampIsSet(), "creationTimeStamp");
                this.creationTimeStampValue = (global::java.lang.Long)o.orElse(default);
                this.optBits |= OPT_BIT_CREATION_TIME_STAMP;
                return this;
            }

            /// <summary>
            /// Initializes the value for the {@link com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractIdleEventNode#typeName() typeName}
            /// attribute.
            /// @param str The value for typeName
            /// @return {@code this} builder for use in a chained invocation
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::com.fasterxml.jackson.annotation.JsonProperty(Value="typeName")]
            public global::com.draravan.jopt.config.types.IdleEventNode.Builder typeName(string str)
            {
                checkNotIsSet(this.typeNameIsSet(), "typeName");
                this.typeNameValue = (string)global::java.util.Objects.requireNonNull((object)str, "typeName");
                this.optBits |= OPT_BIT_TYPE_NAME;
                return this;
            }

            /// <summary>
            /// Builds a new {@link com.draravan.jopt.config.types.IdleEventNode IdleEventNode}.
            /// @return An immutable instance of IdleEventNode
            /// @return built immutable instance
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public global::com.draravan.jopt.config.types.IdleEventNode build()
            {
                // Every built record goes through Canonicalize, so a builder with nothing set
                // returns the shared INSTANCE rather than a new object.
                return com.draravan.jopt.config.types.IdleEventNode.Canonicalize(new com.draravan.jopt.config.types.IdleEventNode(this, (com.draravan.jopt.config.types.IdleEventNode.AccessToken)null));
            }

            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Static)]
            internal static global::com.draravan.jopt.config.types.PillarType PillarNodeOf(global::com.draravan.jopt.config.types.IdleEventNode.Builder builder)
            {
                return builder.pillarNodeValue;
            }

            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Static)]
            internal static string MasterIdOf(global::com.draravan.jopt.config.types.IdleEventNode.Builder builder)
            {
                return builder.masterIdValue;
            }

            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Static)]
            internal static string RelatedIdOf(global::com.draravan.jopt.config.types.IdleEventNode.Builder builder)
            {
                return builder.relatedIdValue;
            }

            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Static)]
            internal static global::java.lang.Long CreationTimeStampOf(global::com.draravan.jopt.config.types.IdleEventNode.Builder builder)
            {
                return builder.creationTimeStampValue;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Static)]
            internal static bool TypeNameIsSetOf(global::com.draravan.jopt.config.types.IdleEventNode.Builder builder)
            {
                return builder.typeNameIsSet();
            }

            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Static)]
            internal static string TypeNameValueOf(global::com.draravan.jopt.config.types.IdleEventNode.Builder builder)
            {
                return builder.typeNameValue;
            }

            /// <summary>
            /// The token parameter only distinguishes this overload from the private constructor
            /// and is never read.
            /// </summary>
            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal Builder(global::com.draravan.jopt.config.types.IdleEventNode.AccessToken token)
            : this()
            {
            }
        }

        /// <summary>
        /// JSON-bindable data structure for {@code IdleEventNode}.
        /// </summary>
        [global::IKVM.Attributes.NonNestedInnerClass("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
        [global::IKVM.Attributes.SourceFile("IdleEventNode.java")]
        [global::System.Obsolete]
        [global::java.lang.Deprecated()]
        [global::com.fasterxml.jackson.annotation.JsonTypeInfo(Use=global::com.fasterxml.jackson.annotation.JsonTypeInfo.Id.NONE)]
        [global::com.fasterxml.jackson.annotation.JsonAutoDetect(FieldVisibility=global::com.fasterxml.jackson.annotation.JsonAutoDetect.Visibility.NONE)]
        [global::com.fasterxml.jackson.databind.annotation.JsonDeserialize]
        internal sealed class Json : com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractIdleEventNode
        {
            [global::IKVM.Attributes.Signature("Ljava/util/Optional<Lcom/draravan/jopt/config/types/PillarType;>;")]
            [global::javax.annotation.Nullable()]
            internal global::java.util.Optional pillarNodeOptional;
            internal bool pillarNodeIsSet;
            [global::IKVM.Attributes.Signature("Ljava/util/Optional<Ljava/lang/String;>;")]
            [global::javax.annotation.Nullable()]
            internal global::java.util.Optional masterIdOptional;
            internal bool masterIdIsSet;
            [global::IKVM.Attributes.Signature("Ljava/util/Optional<Ljava/lang/String;>;")]
            [global::javax.annotation.Nullable()]
            internal global::java.util.Optional relatedIdOptional;
            internal bool relatedIdIsSet;
            [global::IKVM.Attributes.Signature("Ljava/util/Optional<Ljava/lang/Long;>;")]
            [global::javax.annotation.Nullable()]
            internal global::java.util.Optional creationTimeStampOptional;
            internal bool creationTimeStampIsSet;
            [global::javax.annotation.Nullable()]
            internal string typeNameValue;
            internal bool typeNameIsSet;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal Json()
            {
                // The optional fields start as empty Optionals, so fromJson never calls orElse on
                // null for the optional fields.
                this.pillarNodeOptional = global::java.util.Optional.empty();
                this.masterIdOptional = global::java.util.Optional.empty();
                this.relatedIdOptional = global::java.util.Optional.empty();
                this.creationTimeStampOptional = global::java.util.Optional.empty();
            }

            /// <summary>
            /// @param pillarNode pillarNode to set
            /// </summary>
            [global::com.fasterxml.jackson.annotation.JsonProperty(Value="pillarNode")]
            [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Lcom/draravan/jopt/config/types/PillarType;>;)V")]
            [global::IKVM.Attributes.DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The pillarNode", "name", "pillarNode", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
            public void setPillarNode(global::java.util.Optional value)
            {
                this.pillarNodeOptional = value;
                // Jackson calls this setter only for keys present in the JSON. A JSON null still
                // marks the key as set only if Jackson delivers a non-null value, such as an empty
                // Optional, so this flag separates "absent" from "given".
                this.pillarNodeIsSet = !((object)null == value);
            }

            /// <summary>
            /// @param masterId masterId to set
            /// </summary>
            [global::com.fasterxml.jackson.annotation.JsonProperty(Value="masterId")]
            [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)V")]
            [global::IKVM.Attributes.DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The masterId", "name", "masterId", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
            public void setMasterId(global::java.util.Optional value)
            {
                this.masterIdOptional = value;
                this.masterIdIsSet = !((object)null == value);
            }

            /// <summary>
            /// @param relatedId relatedId to set
            /// </summary>
            [global::com.fasterxml.jackson.annotation.JsonProperty(Value="relatedId")]
            [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)V")]
            [global::IKVM.Attributes.DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The relatedId", "name", "relatedId", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
            public void setRelatedId(global::java.util.Optional value)
            {
                this.relatedIdOptional = value;
                this.relatedIdIsSet = !((object)null == value);
            }

            /// <summary>
            /// @param creationTimeStamp creationTimeStamp to set
            /// </summary>
            [global::com.fasterxml.jackson.annotation.JsonProperty(Value="creationTimeStamp")]
            [global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/Long;>;)V")]
            [global::IKVM.Attributes.DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The creationTimeStamp", "name", "creationTimeStamp", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED" } })]
            public void setCreationTimeStamp(global::java.util.Optional value)
            {
                this.creationTimeStampOptional = value;
                this.creationTimeStampIsSet = !((object)null == value);
            }

            /// <summary>
            /// @param typeName typeName to set
            /// </summary>
            [global::com.fasterxml.jackson.annotation.JsonProperty(Value="typeName")]
            [global::IKVM.Attributes.DynamicAnnotation(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The typeName of the object", "name", "typeName", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "defaultValue", "IdleEvent", "example", "IdleEvent" })]
            public void setTypeName(string value)
            {
                this.typeNameValue = value;
                // typeName has no Optional wrapper. A JSON null leaves it unset, so the default
                // from base.typeName() applies on build.
                this.typeNameIsSet = !((object)null == value);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Signature("()Ljava/util/Optional<Lcom/draravan/jopt/config/types/PillarType;>;")]
            public override global::java.util.Optional pillarNode()
            {
                // Json is only a binding target for Jackson. Its getters are never meant to be
                // read and throw if called.
                throw new global::java.lang.UnsupportedOperationException();
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
            public override global::java.util.Optional masterId()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
            public override global::java.util.Optional relatedId()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
            public override global::java.util.Optional creationTimeStamp()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string typeName()
            {
                throw new global::java.lang.UnsupportedOperationException();
            }
        }

        /// <summary>
        /// AccessToken has only a private constructor, so callers can only pass null. Its sole role
        /// is to pick constructor overloads.
        /// </summary>
        internal class AccessToken : object
        {
            private AccessToken()
            {
            }
        }
    }
}
