// Stand-in for IKVM.Attributes.SourceFileAttribute (IKVM runtime metadata attribute).
using System;

namespace IKVM.Attributes
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class SourceFileAttribute : Attribute
    {
        public SourceFileAttribute(string file) { SourceFile = file; }
        public string SourceFile { get; }
    }
}
