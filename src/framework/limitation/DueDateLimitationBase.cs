/*
 * Abstract licence limitation. For a given optimization it counts the days left until the due date
 * that a subclass supplies and turns that count into a LicenseStatus. Jackson writes subclasses as
 * a two-element array of class name and object, with creation written before due.
 */
using System;
using IKVM.Attributes;
using IKVM.Runtime;
using com.draravan.jopt.framework.Licensing;
using com.fasterxml.jackson.annotation;
namespace com.draravan.jopt.framework.limitation {
    [SourceFile(null)]
    [JsonTypeInfoAttribute(use = JsonTypeInfo.Id.__Enum.CLASS, include = JsonTypeInfo.As.__Enum.WRAPPER_ARRAY)]
    [JsonPropertyOrderAttribute(new string[] {
            "creation", "due"})]
    public abstract class DueDateLimitationBase : java.lang.Object, global::com.draravan.jopt.framework.limitation.ILicenseModule, global::com.draravan.jopt.framework.limitation.ILicenseLimitation {
        
        public const string Label = "Gollum";
        
        // Number of days before the due date during which the status code is 2 instead of 1.
        private const int DUE_DATE_MARGIN_DAYS = 30;
        
        public abstract java.time.LocalDate DueDate();
        
        public abstract java.time.LocalDate CreationDate();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DueDateLimitationBase() {
        }
        
        // Counts days from today's date in the system default zone to the due date, so the due day
        // itself gives 0. A due date 10 days ahead gives 10, which is under 30 and returns code 2
        // with a fixed message and the encoded ISO due date. 45 days returns code 1, and one day
        // past due gives -1 and code 4. A null optimization also returns code 4, with no message.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual global::com.draravan.jopt.framework.limitation.LicenseStatus Evaluate(global::com.draravan.jopt.framework.body.IOptimization iOptimization) {
            if ((object)iOptimization == null) {
                return new global::com.draravan.jopt.framework.limitation.LicenseStatus(java.util.Optional.empty(), 4);
            }
            java.time.LocalDate localDate = java.time.ZonedDateTime.now().toLocalDate();
            long num = java.time.temporal.ChronoUnit.DAYS.between(localDate, this.DueDate());
            if (num < 0L) {
                return new global::com.draravan.jopt.framework.limitation.LicenseStatus(java.util.Optional.of((object)"aSBlZTpkY2VpIExvIHJlcHN4bm4="), java.util.Optional.of((object)LicenseHelper.Encode(this.DueDate().toString())), 4);
            }
            if (num < DUE_DATE_MARGIN_DAYS) {
                return new global::com.draravan.jopt.framework.limitation.LicenseStatus(java.util.Optional.of((object)"THNlY3Q6aSBvaSBlICBuZW95bGlzZXJwYyB4cw=="), java.util.Optional.of((object)LicenseHelper.Encode(this.DueDate().toString())), 2);
            }
            return new global::com.draravan.jopt.framework.limitation.LicenseStatus(java.util.Optional.empty(), 1);
        }
    }
}
