// Stand-in for IKVM.Attributes.NonNestedInnerClassAttribute (IKVM runtime metadata attribute).
using System;

namespace IKVM.Attributes
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class NonNestedInnerClassAttribute : Attribute
    {
        public NonNestedInnerClassAttribute(string innerClassName) { InnerClassName = innerClassName; }
        public string InnerClassName { get; }
    }
}
