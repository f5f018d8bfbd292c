/*
 * Defines an unchecked exception, derived from java.lang.IllegalStateException, that carries only
 * a message string and can also be rebuilt from .NET serialization data.
 */
using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;
namespace com.draravan.jopt.framework.exception.caught {
    [Serializable]
    [SourceFile(null)]
    public class InvalidElementCreationException : global::java.lang.IllegalStateException {
        
        private const long serialVersionUID = -1645236566164267465L;
        
        /// <summary>
        /// Passes the message straight to the base exception; no other state is kept.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public InvalidElementCreationException(string str) : 
                base(str) {
        }
        
        /// <summary>
        /// Serialization constructor, used when the exception is deserialized; the attribute hides
        /// it from Java callers.
        /// </summary>
        [global::IKVM.Attributes.HideFromJavaAttribute()]
        protected InvalidElementCreationException(global::System.Runtime.Serialization.SerializationInfo a, global::System.Runtime.Serialization.StreamingContext b) : 
                base(a, b) {
        }
    }
}
