// Stand-in for IKVM.Attributes.HideFromJavaAttribute (IKVM runtime metadata attribute).
using System;

namespace IKVM.Attributes
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class HideFromJavaAttribute : Attribute
    {
        public HideFromJavaAttribute() { Flags = HideFromJavaFlags.All; }
        public HideFromJavaAttribute(HideFromJavaFlags flags) { Flags = flags; }
        public HideFromJavaFlags Flags { get; }
    }
}
