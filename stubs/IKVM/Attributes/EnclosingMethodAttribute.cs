// Stand-in for IKVM.Attributes.EnclosingMethodAttribute (IKVM runtime metadata attribute).
using System;

namespace IKVM.Attributes
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class EnclosingMethodAttribute : Attribute
    {
        public EnclosingMethodAttribute(string className, string methodName, string methodSig) { ClassName = className; MethodName = methodName; MethodSignature = methodSig; }
        public string ClassName { get; }
        public string MethodName { get; }
        public string MethodSignature { get; }
    }
}
