// Stand-in for IKVM.Attributes.ModifiersAttribute (IKVM runtime metadata attribute).
using System;

namespace IKVM.Attributes
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class ModifiersAttribute : Attribute
    {
        public ModifiersAttribute(Modifiers modifiers) { Modifiers = modifiers; }
        public ModifiersAttribute(Modifiers modifiers, bool isInternal) { Modifiers = modifiers; IsInternal = isInternal; }
        public Modifiers Modifiers { get; }
        public bool IsInternal { get; }
    }
}
