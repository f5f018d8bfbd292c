// Stand-in for java.util.ArrayList (Java class library).
using System.Collections.Generic;

namespace java.util
{
    public class ArrayList : AbstractList, RandomAccess
    {
        internal List<object> a;

        public ArrayList() { a = new List<object>(); }

        public ArrayList(int initialCapacity)
        {
            if (initialCapacity < 0) throw new java.lang.IllegalArgumentException("Illegal Capacity: " + initialCapacity);
            a = new List<object>(initialCapacity);
        }

        public ArrayList(Collection c) { a = new List<object>(c.toArray()); }

        public override int size() => a.Count;
        public override bool isEmpty() => a.Count == 0;

        public override object get(int index)
        {
            CheckIndex(index, a.Count);
            return a[index];
        }

        public override object set(int index, object element)
        {
            CheckIndex(index, a.Count);
            object old = a[index];
            a[index] = element;
            return old;
        }

        public override bool add(object e)
        {
            a.Add(e);
            return true;
        }

        public override void add(int index, object element)
        {
            CheckPosition(index, a.Count);
            a.Insert(index, element);
        }

        public override object remove(int index)
        {
            CheckIndex(index, a.Count);
            object old = a[index];
            a.RemoveAt(index);
            return old;
        }

        public override bool remove(object o)
        {
            int i = indexOf(o);
            if (i < 0) return false;
            a.RemoveAt(i);
            return true;
        }

        public override int indexOf(object o)
        {
            for (int i = 0; i < a.Count; i++)
                if (Objects.equals(o, a[i])) return i;
            return -1;
        }

        public override int lastIndexOf(object o)
        {
            for (int i = a.Count - 1; i >= 0; i--)
                if (Objects.equals(o, a[i])) return i;
            return -1;
        }

        public override bool contains(object o) => indexOf(o) >= 0;
        public override void clear() => a.Clear();
        /// <summary>
        /// An inverted or out-of-range span fails here with the .NET argument exception from
        /// List.RemoveRange, not Java's IndexOutOfBoundsException.
        /// </summary>
        protected internal override void removeRange(int fromIndex, int toIndex) => a.RemoveRange(fromIndex, toIndex - fromIndex);
        public override object[] toArray() => a.ToArray();

        public override bool addAll(Collection c)
        {
            object[] src = c.toArray();
            a.AddRange(src);
            return src.Length != 0;
        }

        public override bool addAll(int index, Collection c)
        {
            CheckPosition(index, a.Count);
            object[] src = c.toArray();
            a.InsertRange(index, src);
            return src.Length != 0;
        }

        public override bool removeIf(java.util.function.Predicate filter)
        {
            Objects.requireNonNull(filter);
            var keep = new bool[a.Count];
            for (int i = 0; i < keep.Length; i++) keep[i] = !filter.test(a[i]);
            int j = 0;
            for (int i = 0; i < keep.Length; i++)
                if (keep[i]) a[j++] = a[i];
            if (j == a.Count) return false;
            a.RemoveRange(j, a.Count - j);
            return true;
        }

        public override void forEach(java.util.function.Consumer action)
        {
            Objects.requireNonNull(action);
            // If the action shrinks or grows the list, the loop quietly stops at the smaller of
            // the starting and current sizes. Java's ArrayList.forEach throws
            // ConcurrentModificationException after such a change.
            for (int i = 0, n = a.Count; i < n && i < a.Count; i++) action.accept(a[i]);
        }

        public override void sort(Comparator c)
        {
            object[] arr = a.ToArray();
            Arrays.sort(arr, c);
            for (int i = 0; i < arr.Length; i++) a[i] = arr[i];
        }
    }
}
