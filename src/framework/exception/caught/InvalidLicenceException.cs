/*
 * Defines a checked exception, derived from java.lang.Exception, holding only the message it is
 * built with; the protected constructor lets .NET serialization rebuild it.
 */
using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;
namespace com.draravan.jopt.framework.exception.caught {
    [Serializable]
    [SourceFile(null)]
    public class InvalidLicenceException : global::java.lang.Exception {
        
        private const long serialVersionUID = 1L;
        
        /// <summary>
        /// Forwards the message unchanged to java.lang.Exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public InvalidLicenceException(string str) : 
                base(str) {
        }
        
        [global::IKVM.Attributes.HideFromJavaAttribute()]
        protected InvalidLicenceException(global::System.Runtime.Serialization.SerializationInfo a, global::System.Runtime.Serialization.StreamingContext b) : 
                base(a, b) {
        }
    }
}
