// Stand-in for IKVM.Attributes.ThrowsAttribute (IKVM runtime metadata attribute).
using System;

namespace IKVM.Attributes
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class ThrowsAttribute : Attribute
    {
        public ThrowsAttribute(params string[] classes) { Classes = classes; }
        public string[] Classes { get; }
    }
}
