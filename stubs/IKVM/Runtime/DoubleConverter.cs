// Stand-in for IKVM.Runtime.DoubleConverter (IKVM runtime): the bit conversion behind Double.longBitsToDouble.
namespace IKVM.Runtime
{
    public struct DoubleConverter
    {
        public static double ToDouble(long bits, ref DoubleConverter converter) => global::System.BitConverter.Int64BitsToDouble(bits);
    }
}
