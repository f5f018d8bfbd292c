// Stand-in for java.lang.reflect.Array (Java class library).
namespace java.lang.reflect
{
    public static class Array
    {
        public static object newInstance(Class componentType, int length)
        {
            if (length < 0) throw new NegativeArraySizeException(length.ToString());
            return global::System.Array.CreateInstance(componentType.asType(), length);
        }
        public static int getLength(object array) => array is global::System.Array a ? a.Length : throw new IllegalArgumentException("Argument is not an array");
        /// <summary>
        /// In get and set, a non-array throws InvalidCastException; Java throws
        /// IllegalArgumentException.
        /// </summary>
        public static object get(object array, int index) => ((global::System.Array)array).GetValue(index);
        public static void set(object array, int index, object value) => ((global::System.Array)array).SetValue(value, index);
    }
}
