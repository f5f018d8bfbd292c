// Stand-in for IKVM.Runtime.ByteCodeHelper (IKVM runtime helpers for translated byte code).
using System;
using System.Threading;

namespace IKVM.Runtime
{
    public static class ByteCodeHelper
    {
        [Flags]
        public enum MapFlags
        {
            None = 0,
            NoRemapping = 1,
            Unused = 2,
        }

        // Java's d2i/d2l: NaN gives 0, values beyond the range saturate, the rest truncate toward zero.
        public static int d2i(double d)
        {
            if (double.IsNaN(d)) return 0;
            if (d >= int.MaxValue) return int.MaxValue;
            if (d <= int.MinValue) return int.MinValue;
            return (int)d;
        }

        public static long d2l(double d)
        {
            if (double.IsNaN(d)) return 0;
            if (d >= 9.2233720368547758E18) return long.MaxValue;
            if (d <= -9.2233720368547758E18) return long.MinValue;
            return (long)d;
        }


        // Maps a caught .NET exception to its Java form (InvalidCastException -> ClassCastException ...)
        // and returns it when it is a T, else null. NoRemapping only tests the type.
        public static T MapException<T>(Exception x, MapFlags mode) where T : Exception
        {
            if ((mode & MapFlags.NoRemapping) == 0) x = map(x);
            return x as T;
        }

        internal static Exception map(Exception x)
        {
            switch (x)
            {
                case java.lang.Throwable _: return x;
                case InvalidCastException _: return new java.lang.ClassCastException(x.Message, x);
                case NullReferenceException _: return new java.lang.NullPointerException(null, x);
                case IndexOutOfRangeException _: return new java.lang.ArrayIndexOutOfBoundsException(x.Message, x);
                case ArgumentOutOfRangeException _: return new java.lang.IndexOutOfBoundsException(x.Message, x);
                case DivideByZeroException _: return new java.lang.ArithmeticException("/ by zero", x);
                case OverflowException _: return new java.lang.ArithmeticException(x.Message, x);
                case ArrayTypeMismatchException _: return new java.lang.ArrayStoreException(x.Message, x);
                case ThreadInterruptedException _: return new java.lang.InterruptedException(x.Message, x);
                case OutOfMemoryException _: return new java.lang.OutOfMemoryError(x.Message, x);
                case InsufficientExecutionStackException _: return new java.lang.StackOverflowError(x.Message, x);
                case System.Security.SecurityException _: return new java.lang.SecurityException(x.Message, x);
                case System.IO.FileNotFoundException _: return new java.io.FileNotFoundException(x.Message, x);
                case System.IO.IOException _: return new java.io.IOException(x.Message, x);
                default: return x;
            }
        }
    }
}
