/*
 * Immutable value type holding a creation date and a due date, with equality, hashing and string
 * form based on both. Instances come from Of, from a strict builder that demands each date exactly
 * once, or from JSON through a mutable holder whose values are replayed into that builder. The
 * With methods return modified copies instead of changing state, and FromBase converts any
 * DueDateLimitationBase into this concrete type by reading its two dates.
 */
using System;
using System.ComponentModel;
using System.Text;
using IKVM.Attributes;
using IKVM.Runtime;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
namespace com.draravan.jopt.framework.limitation {
    [SourceFile(null)]
    [javax.annotation.ParametersAreNonnullByDefaultAttribute()]
    [javax.annotation.CheckReturnValueAttribute()]
    public sealed class DueDateLimitation : global::com.draravan.jopt.framework.limitation.DueDateLimitationBase {
        
        /// <summary>
        /// Non-null on every construction path shown: the value is checked in the two-argument
        /// constructor, in the With methods or in the builder.
        /// </summary>
        [Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private readonly java.time.LocalDate creation;
        
        [Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private readonly java.time.LocalDate due;
        
        /// <summary>
        /// Internal entry that lets the nested builder reach the private constructor; the marker
        /// argument is ignored and only makes the signature distinct.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Modifiers(global::IKVM.Attributes.Modifiers.Synthetic)]
        internal DueDateLimitation(global::com.draravan.jopt.framework.limitation.DueDateLimitation dueDateLimitation, java.time.LocalDate localDate, java.time.LocalDate localDate2, global::com.draravan.jopt.framework.limitation.DueDateLimitation.ConstructorMarker constructorMarker) : 
                this(dueDateLimitation, localDate, localDate2) {
        }
        
        /// <summary>
        /// Stores the dates without null checks, so callers must pass values that are already
        /// validated, as Build and the With methods do. The first argument is ignored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private DueDateLimitation(global::com.draravan.jopt.framework.limitation.DueDateLimitation dueDateLimitation, java.time.LocalDate localDate, java.time.LocalDate localDate2) {
            this.creation = localDate;
            this.due = localDate2;
        }
        
        /// <summary>
        /// Used by Of; a null date is rejected with a NullPointerException that names the field.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private DueDateLimitation(java.time.LocalDate localDate, java.time.LocalDate localDate2) {
            this.creation = (java.time.LocalDate)java.util.Objects.requireNonNull((object)localDate, "creation");
            this.due = (java.time.LocalDate)java.util.Objects.requireNonNull((object)localDate2, "due");
        }
        
        /// <summary>
        /// Compares both dates by value with LocalDate.equals, creation date first, and stops at
        /// the first difference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool equalTo(int i, global::com.draravan.jopt.framework.limitation.DueDateLimitation dueDateLimitation) {
            java.time.LocalDate nativeObject = dueDateLimitation.creation;
            if (!creation.equals((object)nativeObject)) {
                return false;
            }
            nativeObject = dueDateLimitation.due;
            if (!due.equals((object)nativeObject)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Starts a staged build. The returned type only exposes WithCreation, whose result only
        /// exposes WithDue, which leads to Build, so callers going through these interfaces must
        /// give both dates in that order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static global::com.draravan.jopt.framework.limitation.DueDateLimitation.ICreationDateStep CreateBuilder() {
            return new global::com.draravan.jopt.framework.limitation.DueDateLimitation.DueDateLimitationBuilder((global::com.draravan.jopt.framework.limitation.DueDateLimitation.ConstructorMarker)null);
        }
        
        [JsonPropertyAttribute("creation")]
        public override java.time.LocalDate CreationDate() {
            return this.creation;
        }
        
        [JsonPropertyAttribute("due")]
        public override java.time.LocalDate DueDate() {
            return this.due;
        }
        
        /// <summary>
        /// Returns this when given the very same date object; a date that is equal but a distinct
        /// object still yields a new instance. A null argument fails the identity check, because
        /// the stored date is never null, and then throws NullPointerException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::com.draravan.jopt.framework.limitation.DueDateLimitation WithCreationDate(java.time.LocalDate localDate) {
            if ((object)this.creation == (object)localDate) {
                return this;
            }
            java.time.LocalDate localDate2 = (java.time.LocalDate)java.util.Objects.requireNonNull((object)localDate, "creation");
            return new global::com.draravan.jopt.framework.limitation.DueDateLimitation(this, localDate2, this.due);
        }
        
        /// <summary>
        /// Same pattern as WithCreationDate, applied to the due date; the copy reuses this
        /// instance's creation date.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::com.draravan.jopt.framework.limitation.DueDateLimitation WithDueDate(java.time.LocalDate localDate) {
            if ((object)this.due == (object)localDate) {
                return this;
            }
            java.time.LocalDate localDate2 = (java.time.LocalDate)java.util.Objects.requireNonNull((object)localDate, "due");
            return new global::com.draravan.jopt.framework.limitation.DueDateLimitation(this, this.creation, localDate2);
        }
        
        /// <summary>
        /// True for the same reference or for another DueDateLimitation with equal creation and due
        /// dates. Because the class is sealed, no subclass instance can take part in the
        /// comparison.
        /// </summary>
        public override bool equals([javax.annotation.NullableAttribute()] object obj) {
            if ((object)this == obj) {
                return true;
            }
            if (obj is global::com.draravan.jopt.framework.limitation.DueDateLimitation) {
                if (this.equalTo(0, (global::com.draravan.jopt.framework.limitation.DueDateLimitation)obj)) {
                    return true;
                }
                return false;
            }
            return false;
        }
        
        public override int hashCode() {
            // The hash is seeded with 5381 and folded as h*33 + field for each date. After the
            // creation date, h = 5381 + 172192 + c = 177573 + c; the due date then adds h*33 + d.
            // Equal dates give equal hashes, which matches equals.
            int num = 5381;
            int nativeObject = this.creation.hashCode();
            int num2 = num << 5;
            num += num2 + nativeObject;
            nativeObject = this.due.hashCode();
            num2 = num << 5;
            num += num2 + nativeObject;
            return num;
        }
        
        public override string toString() {
            // Produces text of the form DueDateLimitationLicenseModule{creation=..., due=...} with
            // ISO dates. omitNullValues never drops anything here, because both fields are
            // non-null.
            global::com.google.common.@base.MoreObjects.ToStringHelper toStringHelper = global::com.google.common.@base.MoreObjects.toStringHelper("DueDateLimitationLicenseModule");
            global::com.google.common.@base.MoreObjects.ToStringHelper toStringHelper2 = toStringHelper.omitNullValues();
            java.time.LocalDate nativeObject = this.creation;
            global::com.google.common.@base.MoreObjects.ToStringHelper toStringHelper3 = toStringHelper2.add("creation", (object)nativeObject);
            nativeObject = this.due;
            global::com.google.common.@base.MoreObjects.ToStringHelper toStringHelper4 = toStringHelper3.add("due", (object)nativeObject);
            return toStringHelper4.toString();
        }
        
        /// <summary>
        /// Jackson creator in delegating mode: the JSON is first bound to DueDateLimitationData and
        /// then replayed through the builder. A date missing from the JSON stays unset, so Build
        /// throws IllegalStateException listing the missing names instead of creating a partial
        /// object.
        /// </summary>
        [Obsolete()]
        [JsonCreatorAttribute(mode = JsonCreator.Mode.__Enum.DELEGATING)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::com.draravan.jopt.framework.limitation.DueDateLimitation FromData(global::com.draravan.jopt.framework.limitation.DueDateLimitation.DueDateLimitationData json) {
            // The cast holds because CreateBuilder always returns a DueDateLimitationBuilder.
            global::com.draravan.jopt.framework.limitation.DueDateLimitation.DueDateLimitationBuilder builder = (global::com.draravan.jopt.framework.limitation.DueDateLimitation.DueDateLimitationBuilder)DueDateLimitation.CreateBuilder();
            if ((object)json.CreationDate2 != null) {
                builder.SetCreationDate(json.CreationDate2);
            }
            if ((object)json.DueDate2 != null) {
                builder.SetDueDate(json.DueDate2);
            }
            return builder.Build();
        }
        
        /// <summary>
        /// Direct factory. Both dates are null-checked, but nothing compares them, so a due date
        /// before the creation date is accepted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static global::com.draravan.jopt.framework.limitation.DueDateLimitation Of(java.time.LocalDate localDate, java.time.LocalDate localDate2) {
            return new global::com.draravan.jopt.framework.limitation.DueDateLimitation(localDate, localDate2);
        }
        
        /// <summary>
        /// Returns the argument itself when it already is this type, with no copy. Otherwise its
        /// two dates are copied through the builder, which throws NullPointerException if either is
        /// null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static global::com.draravan.jopt.framework.limitation.DueDateLimitation FromBase(global::com.draravan.jopt.framework.limitation.DueDateLimitationBase dueDateLimitationBase) {
            if (dueDateLimitationBase is global::com.draravan.jopt.framework.limitation.DueDateLimitation) {
                return (global::com.draravan.jopt.framework.limitation.DueDateLimitation)dueDateLimitationBase;
            }
            return ((global::com.draravan.jopt.framework.limitation.DueDateLimitation.DueDateLimitationBuilder)DueDateLimitation.CreateBuilder()).SetCreationDate(dueDateLimitationBase.CreationDate()).SetDueDate(dueDateLimitationBase.DueDate()).Build();
        }
        
        /// <summary>
        /// Empty type whose only role is to make the internal constructors' signatures distinct;
        /// both call sites pass null for it.
        /// </summary>
        [SourceFile(null)]
        [EnclosingMethod(null, null, null)]
        [Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Super)]
        [InnerClass(null, global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        internal class ConstructorMarker : java.lang.Object {
        }
        
        /// <summary>
        /// Mutable holder that Jackson fills through the annotated setters before FromData runs.
        /// Field auto-detection is off, so only the setters bind the creation and due properties.
        /// Its getters throw UnsupportedOperationException, so it cannot stand in for a real
        /// limitation.
        /// </summary>
        [Obsolete()]
        [JsonDeserializeAttribute()]
        [JsonTypeInfoAttribute(use = JsonTypeInfo.Id.__Enum.NONE)]
        [SourceFile(null)]
        [JsonAutoDetectAttribute(fieldVisibility = JsonAutoDetect.Visibility.__Enum.NONE)]
        internal sealed class DueDateLimitationData : global::com.draravan.jopt.framework.limitation.DueDateLimitationBase {
            
            /// <summary>
            /// Null until the matching JSON property is read; FromData skips a null value, so the
            /// builder then reports that date as missing.
            /// </summary>
            [javax.annotation.NullableAttribute()]
            internal java.time.LocalDate CreationDate2;
            
            [javax.annotation.NullableAttribute()]
            internal java.time.LocalDate DueDate2;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal DueDateLimitationData() {
            }
            
            /// <summary>
            /// Unlike the builder, a second call simply overwrites the value; no strictness applies
            /// at this stage.
            /// </summary>
            [JsonPropertyAttribute("creation")]
            public void SetCreationDate(java.time.LocalDate localDate) {
                this.CreationDate2 = localDate;
            }
            
            [JsonPropertyAttribute("due")]
            public void SetDueDate(java.time.LocalDate localDate) {
                this.DueDate2 = localDate;
            }
            
            /// <summary>
            /// Both getters throw. FromData reads CreationDate2 and DueDate2 directly instead.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override java.time.LocalDate CreationDate() {
                throw new java.lang.UnsupportedOperationException();
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override java.time.LocalDate DueDate() {
                throw new java.lang.UnsupportedOperationException();
            }
        }
        
        /// <summary>
        /// Strict builder that records which required dates are still unset as bits in initBits. It
        /// implements all three stage interfaces, so every step returns the same object.
        /// </summary>
        [SourceFile(null)]
        public sealed class DueDateLimitationBuilder : java.lang.Object, global::com.draravan.jopt.framework.limitation.DueDateLimitation.IDueDateLimitationBuild, global::com.draravan.jopt.framework.limitation.DueDateLimitation.ICreationDateStep, global::com.draravan.jopt.framework.limitation.DueDateLimitation.IDueDateStep {
            
            /// <summary>
            /// Bit that is cleared once the creation date is set.
            /// </summary>
            private const long INIT_BIT_CREATION = 1L;
            
            private const long INIT_BIT_DUE = 2L;
            
            /// <summary>
            /// Each set bit marks a date that is still missing; zero means Build may proceed.
            /// </summary>
            private long initBits;
            
            [javax.annotation.NullableAttribute()]
            private java.time.LocalDate creation;
            
            [javax.annotation.NullableAttribute()]
            private java.time.LocalDate due;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [Modifiers(global::IKVM.Attributes.Modifiers.Synthetic)]
            internal DueDateLimitationBuilder(global::com.draravan.jopt.framework.limitation.DueDateLimitation.ConstructorMarker constructorMarker) : 
                    this() {
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public global::com.draravan.jopt.framework.limitation.DueDateLimitation Build() {
                // Fails with the list of missing dates before constructing, so the unchecked
                // private constructor never receives null.
                this.checkRequiredAttributes();
                return new global::com.draravan.jopt.framework.limitation.DueDateLimitation((global::com.draravan.jopt.framework.limitation.DueDateLimitation)null, this.creation, this.due, (global::com.draravan.jopt.framework.limitation.DueDateLimitation.ConstructorMarker)null);
            }
            
            [JsonPropertyAttribute("creation")]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public global::com.draravan.jopt.framework.limitation.DueDateLimitation.DueDateLimitationBuilder SetCreationDate(java.time.LocalDate localDate) {
                // Rejects a second call even with the same date. The null check comes after the
                // flag check, so a null first call throws NullPointerException and leaves the bit
                // set.
                checkNotIsSet(this.creationIsSet(), "creation");
                this.creation = (java.time.LocalDate)java.util.Objects.requireNonNull((object)localDate, "creation");
                // -2 is ~1, which clears only the creation bit: from 3 (binary 11) the value
                // becomes 2 (binary 10).
                this.initBits &= -2L;
                return this;
            }
            
            [JsonPropertyAttribute("due")]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public global::com.draravan.jopt.framework.limitation.DueDateLimitation.DueDateLimitationBuilder SetDueDate(java.time.LocalDate localDate) {
                checkNotIsSet(this.dueIsSet(), "due");
                this.due = (java.time.LocalDate)java.util.Objects.requireNonNull((object)localDate, "due");
                // -3 is ~2, which clears the due bit: 2 becomes 0 when the creation date was set
                // first, and 3 becomes 1 when it was not.
                this.initBits &= -3L;
                return this;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private DueDateLimitationBuilder() {
                // Both required bits start set, giving the value 3.
                this.initBits = 3L;
            }
            
            /// <summary>
            /// Throws IllegalStateException naming the attribute when b is true.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static void checkNotIsSet(bool b, string str) {
                bool flag = b;
                if (flag) {
                    string concat = java.lang.String.instancehelper_concat("Builder of DueDateLimitationLicenseModule is strict, attribute is already set: ", str);
                    throw new java.lang.IllegalStateException(concat);
                }
            }
            
            /// <summary>
            /// A cleared bit means the date has been set.
            /// </summary>
            private bool creationIsSet() {
                return (this.initBits & 1L) == 0L;
            }
            
            private bool dueIsSet() {
                return (this.initBits & 2L) == 0L;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void checkRequiredAttributes() {
                if (this.initBits != 0L) {
                    string requiredAttributes = this.formatRequiredAttributesMessage();
                    throw new java.lang.IllegalStateException(requiredAttributes);
                }
            }
            
            /// <summary>
            /// Lists each unset date in field order. ArrayList's text form makes the message end
            /// with [creation, due] when nothing was set, or with [creation] when only the due date
            /// was given.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private string formatRequiredAttributesMessage() {
                java.util.ArrayList arrayList = new java.util.ArrayList();
                if (!this.creationIsSet()) {
                    arrayList.add((object)"creation");
                }
                if (!this.dueIsSet()) {
                    arrayList.add((object)"due");
                }
                java.lang.StringBuilder stringBuilder = new java.lang.StringBuilder();
                string str = stringBuilder.append("Cannot build DueDateLimitationLicenseModule, some of required attributes are not set ").append((object)arrayList).toString();
                return str;
            }
            
            /// <summary>
            /// First stage method; returns the same builder, now typed so that only the due date
            /// step is offered.
            /// </summary>
            [JsonPropertyAttribute("creation")]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Synthetic)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public global::com.draravan.jopt.framework.limitation.DueDateLimitation.IDueDateStep WithCreation(java.time.LocalDate localDate) {
                return this.SetCreationDate(localDate);
            }
            
            /// <summary>
            /// Second stage method; its result only exposes Build.
            /// </summary>
            [JsonPropertyAttribute("due")]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Synthetic)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public global::com.draravan.jopt.framework.limitation.DueDateLimitation.IDueDateLimitationBuild WithDue(java.time.LocalDate localDate) {
                return this.SetDueDate(localDate);
            }
        }
        
        [SourceFile(null)]
        public interface IDueDateLimitationBuild {
            
            global::com.draravan.jopt.framework.limitation.DueDateLimitation Build();
        }
        
        /// <summary>
        /// First stage, returned by CreateBuilder.
        /// </summary>
        [SourceFile(null)]
        public interface ICreationDateStep {
            
            global::com.draravan.jopt.framework.limitation.DueDateLimitation.IDueDateStep WithCreation(java.time.LocalDate ld);
        }
        
        [SourceFile(null)]
        public interface IDueDateStep {
            
            global::com.draravan.jopt.framework.limitation.DueDateLimitation.IDueDateLimitationBuild WithDue(java.time.LocalDate ld);
        }
    }
}
