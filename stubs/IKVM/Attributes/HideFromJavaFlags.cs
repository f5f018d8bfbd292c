// Stand-in for IKVM.Attributes.HideFromJavaFlags (IKVM runtime metadata attribute).
using System;

namespace IKVM.Attributes
{
    [Flags]
    public enum HideFromJavaFlags
    {
        All = -1, Code = 1, Reflection = 2, StackWalk = 4, StackTrace = 8
    }
}
