// Stand-in for IKVM.Attributes.NameSigAttribute (IKVM runtime metadata attribute).
using System;

namespace IKVM.Attributes
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class NameSigAttribute : Attribute
    {
        public NameSigAttribute(string name, string sig) { Name = name; Sig = sig; }
        public string Name { get; }
        public string Sig { get; }
    }
}
