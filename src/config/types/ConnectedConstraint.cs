/*
 * Holds an immutable pairing of two Constraint values joined by a connection type, plus a
 * type-name string, for the optimization configuration. Instances come from a strict staged
 * Builder, from the of factory, from copyOf, or from JSON: Jackson fills the mutable Json holder
 * through its setters, and fromJson then feeds its non-null values into the same Builder. The
 * Builder records which required attributes are set in a bit mask, and build refuses to run until
 * every bit is cleared. The with* methods return this when nothing changes and otherwise build a
 * new instance that shares the untouched fields.
 */
namespace com.draravan.jopt.config.types
{
    /// <summary>
    /// Jackson gives this class the type name "ConnectedConstraint", and the Schema annotations on
    /// the accessors mark all four properties as required.
    /// </summary>
    [IKVM.Attributes.NonNestedInnerClassAttribute("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
    [IKVM.Attributes.SourceFileAttribute(null)]
    [javax.annotation.ParametersAreNonnullByDefaultAttribute()]
    [javax.annotation.CheckReturnValueAttribute()]
    [com.fasterxml.jackson.annotation.JsonTypeNameAttribute(value = "ConnectedConstraint")]
    public sealed class ConnectedConstraint : com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractConnectedConstraint
    {
        /// <summary>
        /// All four fields are readonly; every checked construction path rejects null for them, so
        /// equals, hashCode and the with* methods dereference them without null checks.
        /// </summary>
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private readonly Constraint firstConstraint;

        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private readonly Constraint secondConstraint;

        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private readonly com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType connectionKind;

        /// <summary>
        /// Kept apart from the inherited typeName() so that a per-instance value set on the Builder
        /// or through withTypeName overrides the inherited one.
        /// </summary>
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private readonly string typeNameValue;

        /// <summary>
        /// Copies the Builder's values once build has confirmed that the three required bits are
        /// cleared, so the first three fields need no further null check here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ConnectedConstraint(com.draravan.jopt.config.types.ConnectedConstraint.Builder builder)
        {
            this.firstConstraint = com.draravan.jopt.config.types.ConnectedConstraint.Builder.firstConstraintOf(builder);
            this.secondConstraint = com.draravan.jopt.config.types.ConnectedConstraint.Builder.secondConstraintOf(builder);
            this.connectionKind = com.draravan.jopt.config.types.ConnectedConstraint.Builder.connectionKindOf(builder);
            // An explicit typeName on the Builder wins; otherwise the inherited typeName()
            // supplies the value and must not be null, or a NullPointerException names "typeName".
            this.typeNameValue = com.draravan.jopt.config.types.ConnectedConstraint.Builder.typeNameIsSetOf(builder) ? com.draravan.jopt.config.types.ConnectedConstraint.Builder.typeNameOf(builder) : (string)java.util.Objects.requireNonNull(base.typeName(), "typeName");
        }

        /// <summary>
        /// Backs the public of factory: it checks each argument for null itself and always takes
        /// the inherited type name, because of gives no way to pass one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ConnectedConstraint(Constraint constraintOne, Constraint constraintTwo, com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType connectionType)
        {
            this.firstConstraint = (Constraint)java.util.Objects.requireNonNull(constraintOne, "constraintOne");
            this.secondConstraint = (Constraint)java.util.Objects.requireNonNull(constraintTwo, "constraintTwo");
            this.connectionKind = (com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType)java.util.Objects.requireNonNull(connectionType, "connectionType");
            this.typeNameValue = (string)java.util.Objects.requireNonNull(base.typeName(), "typeName");
        }

        /// <summary>
        /// Performs no null checks. Only the with* methods call it; each checks its one new value
        /// and passes the other fields from an instance that was already checked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ConnectedConstraint(Constraint constraintOne, Constraint constraintTwo, com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType connectionType, string typeName)
        {
            this.firstConstraint = constraintOne;
            this.secondConstraint = constraintTwo;
            this.connectionKind = connectionType;
            this.typeNameValue = typeName;
        }

        /// <summary>
        /// Returns the Builder typed as its first stage, so a caller that sticks to the stage
        /// interfaces must give constraintOne, constraintTwo and connectionType in that order
        /// before build becomes reachable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static com.draravan.jopt.config.types.ConnectedConstraint.ConstraintOneBuildStage builder()
        {
            return new com.draravan.jopt.config.types.ConnectedConstraint.Builder((com.draravan.jopt.config.types.ConnectedConstraint.AccessToken)null);
        }

        /// <summary>
        /// Compares all four fields by value; equals has already made sure that another is a
        /// ConnectedConstraint.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool equalTo(int one, com.draravan.jopt.config.types.ConnectedConstraint another)
        {
            // The first three checks call equals or Equals on this instance's fields, which are
            // non-null, so a null field on the other side yields false instead of an exception.
            return firstConstraint.equals(another.firstConstraint) && secondConstraint.equals(another.secondConstraint) && connectionKind.Equals(another.connectionKind) && java.lang.String.instancehelper_equals(typeNameValue, another.typeNameValue);
        }

        [com.fasterxml.jackson.annotation.JsonPropertyAttribute(value = "constraintOne")]
        [IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The constraintOne", "name", "constraintOne", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
        public override Constraint constraintOne()
        {
            return firstConstraint;
        }

        [com.fasterxml.jackson.annotation.JsonPropertyAttribute(value = "constraintTwo")]
        [IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The constraintTwo", "name", "constraintTwo", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
        public override Constraint constraintTwo()
        {
            return secondConstraint;
        }

        [com.fasterxml.jackson.annotation.JsonPropertyAttribute(value = "connectionType")]
        [IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The connectionType", "name", "connectionType", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
        public override com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType connectionType()
        {
            return connectionKind;
        }

        /// <summary>
        /// Gives the type-name value resolved at construction: the Builder's explicit value, the
        /// one passed to withTypeName, or the inherited default.
        /// </summary>
        [IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The typeName of the object", "name", "typeName", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "defaultValue", "ConnectedConstraint", "example", "ConnectedConstraint" })]
        [com.fasterxml.jackson.annotation.JsonPropertyAttribute(value = "typeName")]
        public override string typeName()
        {
            return typeNameValue;
        }

        /// <summary>
        /// Returns a copy with the first constraint replaced and the other three fields shared with
        /// this instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public com.draravan.jopt.config.types.ConnectedConstraint withConstraintOne(Constraint c)
        {
            // The same reference means no change, so this is returned and nothing is allocated; an
            // equal but distinct constraint still produces a new instance.
            if ((object)firstConstraint == (object)c)
            {
                return this;
            }

            Constraint value = (Constraint)java.util.Objects.requireNonNull(c, "constraintOne");
            return new com.draravan.jopt.config.types.ConnectedConstraint(value, secondConstraint, connectionKind, typeNameValue);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public com.draravan.jopt.config.types.ConnectedConstraint withConstraintTwo(Constraint c)
        {
            if ((object)secondConstraint == (object)c)
            {
                return this;
            }

            Constraint value = (Constraint)java.util.Objects.requireNonNull(c, "constraintTwo");
            return new com.draravan.jopt.config.types.ConnectedConstraint(firstConstraint, value, connectionKind, typeNameValue);
        }

        /// <summary>
        /// Unlike withConstraintOne, the null check comes before the identity comparison, so
        /// passing null throws at once with the message "connectionType".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public com.draravan.jopt.config.types.ConnectedConstraint withConnectionType(com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType ccct)
        {
            com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType value = (com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType)java.util.Objects.requireNonNull(ccct, "connectionType");
            if ((object)connectionKind == (object)value)
            {
                return this;
            }

            return new com.draravan.jopt.config.types.ConnectedConstraint(firstConstraint, secondConstraint, value, typeNameValue);
        }

        /// <summary>
        /// Compares by string content rather than reference, so passing an equal but separate
        /// string returns this unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public com.draravan.jopt.config.types.ConnectedConstraint withTypeName(string str)
        {
            string newValue = (string)java.util.Objects.requireNonNull(str, "typeName");
            if (java.lang.String.instancehelper_equals(typeNameValue, newValue))
            {
                return this;
            }

            return new com.draravan.jopt.config.types.ConnectedConstraint(firstConstraint, secondConstraint, connectionKind, newValue);
        }

        /// <summary>
        /// Only another ConnectedConstraint can be equal; a null obj fails the is test and returns
        /// false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool equals([javax.annotation.NullableAttribute()] object obj)
        {
            if ((object)this == obj)
            {
                return true;
            }

            return obj is com.draravan.jopt.config.types.ConnectedConstraint && equalTo(0, (com.draravan.jopt.config.types.ConnectedConstraint)obj);
        }

        /// <summary>
        /// Each step computes h = h * 33 + next hash. If the first constraint's hash were 7, h
        /// would go from 5381 to 5381 * 33 + 7 = 177580 before the second constraint is mixed in.
        /// Because the order is fixed, swapping the two constraints usually changes the result,
        /// which matches equals also treating them as ordered.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            int h = 5381;
            h += (h << 5) + firstConstraint.hashCode();
            h += (h << 5) + secondConstraint.hashCode();
            h += (h << 5) + connectionKind.GetHashCode();
            h += (h << 5) + java.lang.String.instancehelper_hashCode(typeNameValue);
            return h;
        }

        /// <summary>
        /// Guava's MoreObjects.toStringHelper writes the fields in declaration order, and
        /// omitNullValues drops any entry whose value is null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string toString()
        {
            return com.google.common.@base.MoreObjects.toStringHelper(TYPE_NAME).omitNullValues().@add("constraintOne", firstConstraint).@add("constraintTwo", secondConstraint).@add("connectionType", connectionKind).@add("typeName", typeNameValue).toString();
        }

        /// <summary>
        /// Jackson calls this delegating creator after binding the incoming JSON object into a Json
        /// holder. It is internal and marked obsolete, so it is meant for Jackson only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Obsolete]
        [global::java.lang.DeprecatedAttribute()]
        [com.fasterxml.jackson.annotation.JsonCreatorAttribute(mode = com.fasterxml.jackson.annotation.JsonCreator.Mode.DELEGATING)]
        internal static com.draravan.jopt.config.types.ConnectedConstraint fromJson(com.draravan.jopt.config.types.ConnectedConstraint.Json json)
        {
            // The cast opens up the Builder's own setters, which can be called in any order,
            // instead of the strict stage sequence that builder() exposes.
            com.draravan.jopt.config.types.ConnectedConstraint.Builder jsonBuilder = (com.draravan.jopt.config.types.ConnectedConstraint.Builder)builder();
            // An absent or null property is simply not set, so build then fails with an
            // IllegalStateException naming it rather than a NullPointerException from a setter.
            if ((object)json.firstConstraint != null)
            {
                jsonBuilder.constraintOne(json.firstConstraint);
            }

            if ((object)json.secondConstraint != null)
            {
                jsonBuilder.constraintTwo(json.secondConstraint);
            }

            if ((object)json.connectionKind != null)
            {
                jsonBuilder.connectionType(json.connectionKind);
            }

            // The flag is used rather than a null test so that typeName is passed on only when the
            // JSON gave a non-null value; if it is missing, the constructor falls back to the
            // inherited type name.
            if (json.typeNameIsSet)
            {
                jsonBuilder.typeName(json.typeNameValue);
            }

            return jsonBuilder.build();
        }

        /// <summary>
        /// Checks each argument for null and always uses the inherited type name; to set a
        /// different one, follow with withTypeName or use the Builder.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static com.draravan.jopt.config.types.ConnectedConstraint of(Constraint c1, Constraint c2, com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType ccct)
        {
            return new com.draravan.jopt.config.types.ConnectedConstraint(c1, c2, ccct);
        }

        /// <summary>
        /// Turns any AbstractConnectedConstraint into this concrete type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static com.draravan.jopt.config.types.ConnectedConstraint copyOf(com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractConnectedConstraint instance)
        {
            // An existing ConnectedConstraint is returned as is, which is sound because its fields
            // are readonly.
            if (instance is com.draravan.jopt.config.types.ConnectedConstraint)
            {
                return (com.draravan.jopt.config.types.ConnectedConstraint)instance;
            }

            // Passes all four accessor values through the strict Builder. Any null among them
            // fails in the matching setter, and typeName is set explicitly, so the inherited
            // fallback is skipped.
            return ((com.draravan.jopt.config.types.ConnectedConstraint.Builder)builder()).constraintOne(instance.constraintOne()).constraintTwo(instance.constraintTwo()).connectionType(instance.connectionType()).typeName(instance.typeName()).build();
        }

        /// <summary>
        /// Entry point for Builder.build; the token argument only makes this signature distinct,
        /// and build passes null for it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Synthetic)]
        internal ConnectedConstraint(com.draravan.jopt.config.types.ConnectedConstraint.Builder builder, com.draravan.jopt.config.types.ConnectedConstraint.AccessToken _dummy0)
            : this(builder)
        {
        }

        /// <summary>
        /// Mutable holder that Jackson fills before fromJson converts it. Field auto-detection is
        /// off, so only the annotated setters below take part in binding. JsonTypeInfo NONE keeps
        /// this holder from looking for a polymorphic type id.
        /// </summary>
        [IKVM.Attributes.NonNestedInnerClassAttribute("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
        [System.Obsolete]
        [IKVM.Attributes.SourceFileAttribute(null)]
        [java.lang.DeprecatedAttribute]
        [com.fasterxml.jackson.databind.annotation.JsonDeserializeAttribute]
        [com.fasterxml.jackson.annotation.JsonTypeInfoAttribute(use = com.fasterxml.jackson.annotation.JsonTypeInfo.Id.NONE)]
        [com.fasterxml.jackson.annotation.JsonAutoDetectAttribute(fieldVisibility = com.fasterxml.jackson.annotation.JsonAutoDetect.Visibility.NONE)]
        internal sealed class Json : com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractConnectedConstraint
        {

            [javax.annotation.NullableAttribute()]
            internal Constraint firstConstraint;

            [javax.annotation.NullableAttribute()]
            internal Constraint secondConstraint;

            [javax.annotation.NullableAttribute()]
            internal com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType connectionKind;

            [javax.annotation.NullableAttribute()]
            internal string typeNameValue;

            /// <summary>
            /// Records whether setTypeName last got a non-null value; fromJson relies on it instead
            /// of a null test on typeNameValue.
            /// </summary>
            internal bool typeNameIsSet;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal Json()
            {
            }

            [com.fasterxml.jackson.annotation.JsonPropertyAttribute(value = "constraintOne")]
            [IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The constraintOne", "name", "constraintOne", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
            public void setConstraintOne(Constraint c)
            {
                firstConstraint = c;
            }

            [com.fasterxml.jackson.annotation.JsonPropertyAttribute(value = "constraintTwo")]
            [IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The constraintTwo", "name", "constraintTwo", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
            public void setConstraintTwo(Constraint c)
            {
                secondConstraint = c;
            }

            [com.fasterxml.jackson.annotation.JsonPropertyAttribute(value = "connectionType")]
            [IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The connectionType", "name", "connectionType", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" } })]
            public void setConnectionType(com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType ccct)
            {
                connectionKind = ccct;
            }

            [IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte)64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The typeName of the object", "name", "typeName", "requiredMode", new object[] { (byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "defaultValue", "ConnectedConstraint", "example", "ConnectedConstraint" })]
            [com.fasterxml.jackson.annotation.JsonPropertyAttribute(value = "typeName")]
            public void setTypeName(string str)
            {
                typeNameValue = str;
                // Setting null clears the flag again, so a later explicit null overrides an
                // earlier value.
                typeNameIsSet = !((object)null == str);
            }

            /// <summary>
            /// The holder is only a carrier for binding. Its abstract accessors are never meant to
            /// be read, so each one throws UnsupportedOperationException.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Constraint constraintOne()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Constraint constraintTwo()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType connectionType()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string typeName()
            {
                throw new java.lang.UnsupportedOperationException();
            }
        }

        /// <summary>
        /// Only ever passed as null, to build() and builder(), to pick out internal constructors;
        /// its own constructor is not called anywhere shown here.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        [IKVM.Attributes.InnerClassAttribute(null, IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
        [IKVM.Attributes.EnclosingMethodAttribute(null, null, null)]
        [IKVM.Attributes.SourceFileAttribute(null)]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Super | IKVM.Attributes.Modifiers.Synthetic)]
        internal class AccessToken : java.lang.Object
        {

            internal AccessToken()
            {
                throw null;
            }
        }

        /// <summary>
        /// One mutable Builder object implements all four stage interfaces, and each stage method
        /// returns the same object typed as the next stage. It is strict: calling any setter a
        /// second time throws IllegalStateException.
        /// </summary>
        [IKVM.Attributes.SourceFileAttribute(null)]
        [IKVM.Attributes.ImplementsAttribute(new string[] { "com.draravan.jopt.config.types.ConnectedConstraint$BuildFinal", "com.draravan.jopt.config.types.ConnectedConstraint$ConnectionTypeBuildStage", "com.draravan.jopt.config.types.ConnectedConstraint$ConstraintOneBuildStage", "com.draravan.jopt.config.types.ConnectedConstraint$ConstraintTwoBuildStage" })]
        public sealed class Builder : java.lang.Object, com.draravan.jopt.config.types.ConnectedConstraint.BuildFinal, com.draravan.jopt.config.types.ConnectedConstraint.ConnectionTypeBuildStage, com.draravan.jopt.config.types.ConnectedConstraint.ConstraintOneBuildStage, com.draravan.jopt.config.types.ConnectedConstraint.ConstraintTwoBuildStage
        {
            // Each required attribute owns one bit of initBits; a set bit means that attribute is
            // still missing.
            private const long INIT_BIT_CONSTRAINT_ONE = 0x1L;
            private const long INIT_BIT_CONSTRAINT_TWO = 0x2L;
            private const long INIT_BIT_CONNECTION_TYPE = 0x4L;
            // optBits uses its own bit positions, so this value may equal INIT_BIT_CONSTRAINT_ONE
            // without any clash. Here a set bit means the optional typeName was given.
            private const long OPT_BIT_TYPE_NAME = 0x1L;
            // Starts at 0x7, with all three required attributes missing. Setting constraintOne
            // leaves 0x6, then constraintTwo leaves 0x4, then connectionType leaves 0, and only 0
            // lets build go on.
            private long initBits = (long)(INIT_BIT_CONSTRAINT_ONE | INIT_BIT_CONSTRAINT_TWO | INIT_BIT_CONNECTION_TYPE);
            private long optBits;
            [javax.annotation.NullableAttribute()]
            private Constraint firstConstraint;
            [javax.annotation.NullableAttribute()]
            private Constraint secondConstraint;
            [javax.annotation.NullableAttribute()]
            private com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType connectionKind;
            [javax.annotation.NullableAttribute()]
            private string typeNameValue;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Synthetic)]
            internal Builder(com.draravan.jopt.config.types.ConnectedConstraint.AccessToken _dummy)
                : this()
            {
            }

            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Static)]
            internal static Constraint firstConstraintOf(com.draravan.jopt.config.types.ConnectedConstraint.Builder x0)
            {
                return x0.firstConstraint;
            }

            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Static)]
            internal static Constraint secondConstraintOf(com.draravan.jopt.config.types.ConnectedConstraint.Builder x0)
            {
                return x0.secondConstraint;
            }

            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Static)]
            internal static com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType connectionKindOf(com.draravan.jopt.config.types.ConnectedConstraint.Builder x0)
            {
                return x0.connectionKind;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Static)]
            internal static bool typeNameIsSetOf(com.draravan.jopt.config.types.ConnectedConstraint.Builder x0)
            {
                return x0.typeNameIsSet();
            }

            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Static)]
            internal static string typeNameOf(com.draravan.jopt.config.types.ConnectedConstraint.Builder x0)
            {
                return x0.typeNameValue;
            }

            // Validates first, so an incomplete Builder throws before any ConnectedConstraint is
            // made. The Builder keeps its state, so a second build call produces another instance
            // from the same values.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public com.draravan.jopt.config.types.ConnectedConstraint build()
            {
                checkRequiredAttributes();
                return new com.draravan.jopt.config.types.ConnectedConstraint(this, (com.draravan.jopt.config.types.ConnectedConstraint.AccessToken)null);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [com.fasterxml.jackson.annotation.JsonPropertyAttribute(value = "connectionType")]
            public com.draravan.jopt.config.types.ConnectedConstraint.Builder connectionType(com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType ccct)
            {
                // Runs before the null check, so a repeat call fails as already set even when its
                // argument is also null.
                checkNotIsSet(connectionTypeIsSet(), "connectionType");
                connectionKind = (com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType)java.util.Objects.requireNonNull(ccct, "connectionType");
                // Clearing the bit only after requireNonNull succeeds means a null argument leaves
                // the attribute counted as missing.
                initBits &= ~INIT_BIT_CONNECTION_TYPE;
                return this;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [com.fasterxml.jackson.annotation.JsonPropertyAttribute(value = "constraintOne")]
            public com.draravan.jopt.config.types.ConnectedConstraint.Builder constraintOne(Constraint c)
            {
                checkNotIsSet(constraintOneIsSet(), "constraintOne");
                firstConstraint = (Constraint)java.util.Objects.requireNonNull(c, "constraintOne");
                initBits &= ~INIT_BIT_CONSTRAINT_ONE;
                return this;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [com.fasterxml.jackson.annotation.JsonPropertyAttribute(value = "constraintTwo")]
            public com.draravan.jopt.config.types.ConnectedConstraint.Builder constraintTwo(Constraint c)
            {
                checkNotIsSet(constraintTwoIsSet(), "constraintTwo");
                secondConstraint = (Constraint)java.util.Objects.requireNonNull(c, "constraintTwo");
                initBits &= ~INIT_BIT_CONSTRAINT_TWO;
                return this;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [com.fasterxml.jackson.annotation.JsonPropertyAttribute(value = "typeName")]
            public com.draravan.jopt.config.types.ConnectedConstraint.Builder typeName(string str)
            {
                // typeName is optional, but the Builder is still strict about it: a second call
                // throws.
                checkNotIsSet(typeNameIsSet(), "typeName");
                typeNameValue = (string)java.util.Objects.requireNonNull(str, "typeName");
                // Sets the optional bit, which the ConnectedConstraint constructor reads through
                // typeNameIsSetOf to choose this value over the inherited default.
                optBits |= (long)OPT_BIT_TYPE_NAME;
                return this;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private Builder()
            {
            }

            // Shared guard for every setter; the message ends with the attribute's name, for
            // example "...already set: constraintTwo".
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static void checkNotIsSet(bool isSet, string name)
            {
                if ((bool)isSet)
                {
                    throw new java.lang.IllegalStateException((string)java.lang.String.instancehelper_concat("Builder of ConnectedConstraint is strict, attribute is already set: ", name));
                }
            }

            // initBits is non-zero exactly when at least one required bit is still set.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void checkRequiredAttributes()
            {
                if (initBits != 0L)
                {
                    throw new java.lang.IllegalStateException((string)formatRequiredAttributesMessage());
                }
            }

            // The three required-attribute tests read a cleared bit as set; typeNameIsSet reads
            // optBits the other way round.
            private bool connectionTypeIsSet()
            {
                return ((initBits & INIT_BIT_CONNECTION_TYPE) == 0L);
            }

            private bool constraintOneIsSet()
            {
                return ((initBits & INIT_BIT_CONSTRAINT_ONE) == 0L);
            }

            private bool constraintTwoIsSet()
            {
                return ((initBits & INIT_BIT_CONSTRAINT_TWO) == 0L);
            }

            // Lists the missing attributes in a fixed order. If only constraintOne was given,
            // initBits is 0x6 and the message ends with "[constraintTwo, connectionType]", as
            // produced by ArrayList's toString.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private string formatRequiredAttributesMessage()
            {
                java.util.ArrayList attributes = new java.util.ArrayList();
                if (!constraintOneIsSet())
                {
                    ((java.util.List)attributes).@add("constraintOne");
                }

                if (!constraintTwoIsSet())
                {
                    ((java.util.List)attributes).@add("constraintTwo");
                }

                if (!connectionTypeIsSet())
                {
                    ((java.util.List)attributes).@add("connectionType");
                }

                return new java.lang.StringBuilder().append("Cannot build ConnectedConstraint, some of required attributes are not set ").append((object)attributes).toString();
            }

            // True once typeName has been called successfully, since optBits is set only after
            // requireNonNull passes.
            private bool typeNameIsSet()
            {
                return (optBits & OPT_BIT_TYPE_NAME) != 0L;
            }

            // Each *Step method returns the result of the matching public setter, typed as the
            // next stage; the explicit interface implementations below route through these
            // methods.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Public)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.fasterxml.jackson.annotation.JsonPropertyAttribute(value = "constraintOne")]
            public com.draravan.jopt.config.types.ConnectedConstraint.ConstraintTwoBuildStage constraintOneStep(Constraint c)
            {
                return constraintOne(c);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Public)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.fasterxml.jackson.annotation.JsonPropertyAttribute(value = "constraintTwo")]
            public com.draravan.jopt.config.types.ConnectedConstraint.ConnectionTypeBuildStage constraintTwoStep(Constraint c)
            {
                return constraintTwo(c);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Public)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.fasterxml.jackson.annotation.JsonPropertyAttribute(value = "connectionType")]
            public com.draravan.jopt.config.types.ConnectedConstraint.BuildFinal connectionTypeStep(com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType ccct)
            {
                return connectionType(ccct);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Public)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.fasterxml.jackson.annotation.JsonPropertyAttribute(value = "typeName")]
            public com.draravan.jopt.config.types.ConnectedConstraint.BuildFinal typeNameStep(string str)
            {
                return typeName(str);
            }

            // These explicit implementations satisfy the stage interfaces, so a caller holding a
            // stage interface reaches the same strict setters as one holding the Builder itself.
            com.draravan.jopt.config.types.ConnectedConstraint.BuildFinal com.draravan.jopt.config.types.ConnectedConstraint.BuildFinal.typeName(string str)
            {
                return typeNameStep(str);
            }

            com.draravan.jopt.config.types.ConnectedConstraint.BuildFinal com.draravan.jopt.config.types.ConnectedConstraint.ConnectionTypeBuildStage.connectionType(com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType ccct)
            {
                return connectionTypeStep(ccct);
            }

            com.draravan.jopt.config.types.ConnectedConstraint.ConstraintTwoBuildStage com.draravan.jopt.config.types.ConnectedConstraint.ConstraintOneBuildStage.constraintOne(Constraint c)
            {
                return constraintOneStep(c);
            }

            com.draravan.jopt.config.types.ConnectedConstraint.ConnectionTypeBuildStage com.draravan.jopt.config.types.ConnectedConstraint.ConstraintTwoBuildStage.constraintTwo(Constraint c)
            {
                return constraintTwoStep(c);
            }
        }

        /// <summary>
        /// Final stage: typeName may be set at most once, since a repeat throws, and build then
        /// checks the required bits and creates the instance.
        /// </summary>
        [IKVM.Attributes.SourceFileAttribute(null)]
        public interface BuildFinal
        {

            com.draravan.jopt.config.types.ConnectedConstraint.BuildFinal typeName(string str);

            com.draravan.jopt.config.types.ConnectedConstraint build();
        }

        /// <summary>
        /// Third stage, reached after constraintTwo; it leads to BuildFinal.
        /// </summary>
        [IKVM.Attributes.SourceFileAttribute(null)]
        public interface ConnectionTypeBuildStage
        {

            com.draravan.jopt.config.types.ConnectedConstraint.BuildFinal connectionType(com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType ccct);
        }

        /// <summary>
        /// First stage, returned by builder(); it accepts the first constraint and leads to
        /// ConstraintTwoBuildStage.
        /// </summary>
        [IKVM.Attributes.SourceFileAttribute(null)]
        public interface ConstraintOneBuildStage
        {

            com.draravan.jopt.config.types.ConnectedConstraint.ConstraintTwoBuildStage constraintOne(Constraint c);
        }

        /// <summary>
        /// Second stage; it accepts the second constraint and leads to ConnectionTypeBuildStage.
        /// </summary>
        [IKVM.Attributes.SourceFileAttribute(null)]
        public interface ConstraintTwoBuildStage
        {

            com.draravan.jopt.config.types.ConnectedConstraint.ConnectionTypeBuildStage constraintTwo(Constraint c);
        }
    }
}
