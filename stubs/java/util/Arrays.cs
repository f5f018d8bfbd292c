// Stand-in for java.util.Arrays (Java class library).
using System.Text;

namespace java.util
{
    public sealed class Arrays
    {
        private Arrays() { }

        public static List asList(params object[] a) => new ArrayView(a);

        public static void fill<T>(T[] a, T value) => System.Array.Fill(a, value);

        public static void fill<T>(T[] a, int fromIndex, int toIndex, T value)
        {
            if (fromIndex > toIndex) throw new java.lang.IllegalArgumentException("fromIndex(" + fromIndex + ") > toIndex(" + toIndex + ")");
            if (fromIndex < 0 || toIndex > a.Length) throw new java.lang.ArrayIndexOutOfBoundsException(fromIndex < 0 ? fromIndex : toIndex);
            System.Array.Fill(a, value, fromIndex, toIndex - fromIndex);
        }

        public static bool equals(long[] a, long[] b) => a == b || a != null && b != null && System.MemoryExtensions.SequenceEqual<long>(a, b);

        public static bool equals(double[] a, double[] b)
        {
            if (a == b) return true;
            if (a == null || b == null || a.Length != b.Length) return false;
            for (int i = 0; i < a.Length; i++)
                if (java.lang.Double.doubleToLongBits(a[i]) != java.lang.Double.doubleToLongBits(b[i])) return false;
            return true;
        }

        public static int hashCode(long[] a)
        {
            if (a == null) return 0;
            int h = 1;
            foreach (long e in a) h = 31 * h + java.lang.Long.hashCode(e);
            return h;
        }

        public static int hashCode(double[] a)
        {
            if (a == null) return 0;
            int h = 1;
            foreach (double d in a) h = 31 * h + java.lang.Double.hashCode(d);
            return h;
        }

        public static int hashCode(object[] a)
        {
            if (a == null) return 0;
            int h = 1;
            foreach (object e in a) h = 31 * h + Objects.hashCode(e);
            return h;
        }

        public static string toString<T>(T[] a)
        {
            if (a == null) return "null";
            var sb = new StringBuilder("[");
            for (int i = 0; i < a.Length; i++) sb.Append(i == 0 ? "" : ", ").Append(java.lang.String.valueOf((object)a[i]));
            return sb.Append(']').ToString();
        }

        public static java.util.stream.DoubleStream stream(double[] a) =>
            java.util.stream.Stream.of(System.Array.ConvertAll(a, d => (object)java.lang.Double.valueOf(d))).mapToDouble(new DoubleValue());

        private sealed class DoubleValue : java.lang.Object, java.util.function.ToDoubleFunction
        {
            public double applyAsDouble(object value) => ((java.lang.Double)value).doubleValue();
        }

        // Stable merge sort (Java's contract for object arrays); null comparator = natural order.
        public static void sort(object[] a, Comparator c)
        {
            if (a.Length < 2) return;
            // Java sorts object arrays with TimSort, which can throw IllegalArgumentException when
            // it detects a comparator that breaks its contract. This merge sort never raises that
            // and just yields some order.
            MergeSort((object[])a.Clone(), a, 0, a.Length, c ?? Comparator.NaturalOrder);
        }

        private static void MergeSort(object[] src, object[] dest, int lo, int hi, Comparator c)
        {
            if (hi - lo < 7)
            {
                for (int i = lo + 1; i < hi; i++)
                    for (int j = i; j > lo && c.compare(dest[j - 1], dest[j]) > 0; j--) (dest[j], dest[j - 1]) = (dest[j - 1], dest[j]);
                return;
            }
            int mid = (lo + hi) >>> 1;
            MergeSort(dest, src, lo, mid, c);
            MergeSort(dest, src, mid, hi, c);
            if (c.compare(src[mid - 1], src[mid]) <= 0)
            {
                System.Array.Copy(src, lo, dest, lo, hi - lo);
                return;
            }
            for (int i = lo, p = lo, q = mid; i < hi; i++)
                dest[i] = q >= hi || p < mid && c.compare(src[p], src[q]) <= 0 ? src[p++] : src[q++];
        }

        // Collection.toArray(T[]) contract: fill a when large enough (null after the last element), else a new array of a's type.
        internal static object[] CopyInto(object[] src, object[] a)
        {
            if (a.Length < src.Length) a = (object[])System.Array.CreateInstance(a.GetType().GetElementType(), src.Length);
            System.Array.Copy(src, a, src.Length);
            if (a.Length > src.Length) a[src.Length] = null;
            return a;
        }

        // Arrays.asList: a fixed-size list that writes through to the array.
        private sealed class ArrayView : AbstractList, RandomAccess
        {
            private readonly object[] a;
            internal ArrayView(object[] a) { this.a = a ?? throw new java.lang.NullPointerException(); }
            public override int size() => a.Length;
            public override object[] toArray()
            {
                var copy = new object[a.Length];
                System.Array.Copy(a, copy, a.Length);
                return copy;
            }

            public override object get(int index)
            {
                CheckIndex(index, a.Length);
                return a[index];
            }

            public override object set(int index, object element)
            {
                CheckIndex(index, a.Length);
                object old = a[index];
                a[index] = element;
                return old;
            }
        }
    }
}
