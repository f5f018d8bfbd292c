// Stand-in for org.apache.commons.lang3.ArrayUtils (Apache Commons Lang 3).
namespace org.apache.commons.lang3
{
    public static class ArrayUtils
    {
        public const int INDEX_NOT_FOUND = -1;

        // First index whose element equals objectToFind (null matches null); -1 if none or the array is null.
        public static int indexOf(object[] array, object objectToFind)
        {
            if (array == null) return INDEX_NOT_FOUND;
            for (int i = 0; i < array.Length; i++)
                if (objectToFind == null ? array[i] == null : java.lang.Object.instancehelper_equals(objectToFind, array[i])) return i;
            return INDEX_NOT_FOUND;
        }

        // Unboxes every element; a null element throws NullPointerException, a null array gives null.
        public static double[] toPrimitive(java.lang.Double[] array)
        {
            if (array == null) return null;
            var result = new double[array.Length];
            for (int i = 0; i < array.Length; i++)
                result[i] = (array[i] ?? throw new java.lang.NullPointerException()).doubleValue();
            return result;
        }
    }
}
