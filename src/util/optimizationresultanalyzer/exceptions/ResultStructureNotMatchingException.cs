/*
 * A checked exception that carries only a message. It also has the protected serialization
 * constructor that .NET uses to rebuild a serialized exception.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;

namespace com.draravan.jopt.util.optimizationresultanalyzer.exceptions {
    [Serializable]
    [SourceFile(null)]
    public class ResultStructureNotMatchingException : java.lang.Exception {
        /// <summary>
        /// Fixed serialization version value for this exception type. Changing it makes previously
        /// serialized instances incompatible.
        /// </summary>
        private const long serialVersionUID = 0L - 1021793375111320273L;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResultStructureNotMatchingException(string str) : base(str) {
        }

        /// <summary>
        /// Hidden from the Java side and used only by .NET deserialization, which calls it with the
        /// stored SerializationInfo.
        /// </summary>
        [HideFromJava]
        protected ResultStructureNotMatchingException(SerializationInfo a, StreamingContext b) : base(a, b) {
        }
    }
}
