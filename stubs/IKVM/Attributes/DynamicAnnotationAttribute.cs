// Stand-in for IKVM.Attributes.DynamicAnnotationAttribute (IKVM runtime metadata attribute).
using System;

namespace IKVM.Attributes
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class DynamicAnnotationAttribute : Attribute
    {
        public DynamicAnnotationAttribute(object[] definition) { Definition = definition; }
        public object[] Definition { get; }
    }
}
