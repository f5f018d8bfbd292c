// Stand-in for IKVM.Attributes.LineNumberTableAttribute (IKVM runtime metadata attribute).
using System;

namespace IKVM.Attributes
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class LineNumberTableAttribute : Attribute
    {
        public LineNumberTableAttribute(ushort lineNumber) { LineNumber = lineNumber; }
        public LineNumberTableAttribute(byte[] table) { Table = table; }
        public ushort LineNumber { get; }
        public byte[] Table { get; }
    }
}
