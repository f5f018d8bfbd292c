// Stand-in for IKVM.Attributes.ImplementsAttribute (IKVM runtime metadata attribute).
using System;

namespace IKVM.Attributes
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class ImplementsAttribute : Attribute
    {
        public ImplementsAttribute(params string[] interfaces) { Interfaces = interfaces; }
        public string[] Interfaces { get; }
    }
}
