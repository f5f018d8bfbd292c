// Stand-in for IKVM.Attributes.InnerClassAttribute (IKVM runtime metadata attribute).
using System;

namespace IKVM.Attributes
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class InnerClassAttribute : Attribute
    {
        public InnerClassAttribute(string innerClassName, Modifiers modifiers) { InnerClassName = innerClassName; Modifiers = modifiers; }
        public string InnerClassName { get; }
        public Modifiers Modifiers { get; }
    }
}
