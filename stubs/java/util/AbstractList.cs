// Stand-in for java.util.AbstractList (Java class library).
namespace java.util
{
    public abstract class AbstractList : AbstractCollection, List
    {
        public abstract object get(int index);
        public virtual object set(int index, object element) => throw new java.lang.UnsupportedOperationException();
        public virtual void add(int index, object element) => throw new java.lang.UnsupportedOperationException();
        public virtual object remove(int index) => throw new java.lang.UnsupportedOperationException();

        public override bool add(object e)
        {
            add(size(), e);
            return true;
        }

        public virtual int indexOf(object o)
        {
            for (int i = 0, n = size(); i < n; i++)
                if (Objects.equals(o, get(i))) return i;
            return -1;
        }

        public virtual int lastIndexOf(object o)
        {
            for (int i = size() - 1; i >= 0; i--)
                if (Objects.equals(o, get(i))) return i;
            return -1;
        }

        public override void clear() => removeRange(0, size());

        protected internal virtual void removeRange(int fromIndex, int toIndex)
        {
            for (int i = fromIndex; i < toIndex; i++) remove(fromIndex);
        }

        public virtual bool addAll(int index, Collection c)
        {
            CheckPosition(index, size());
            object[] a = c.toArray();
            foreach (object e in a) add(index++, e);
            return a.Length != 0;
        }

        public override Iterator iterator() => new Itr(this, 0);
        public virtual ListIterator listIterator() => new Itr(this, 0);

        public virtual ListIterator listIterator(int index)
        {
            CheckPosition(index, size());
            return new Itr(this, index);
        }

        public virtual List subList(int fromIndex, int toIndex)
        {
            // When fromIndex is greater than toIndex, this stub throws IndexOutOfBoundsException.
            // Java's AbstractList.subList throws IllegalArgumentException for that case.
            if (fromIndex < 0 || toIndex > size() || fromIndex > toIndex)
                throw new java.lang.IndexOutOfBoundsException("fromIndex: " + fromIndex + ", toIndex: " + toIndex + ", size: " + size());
            // The view is never RandomAccess. Java returns a RandomAccess sub-list when the
            // backing list is RandomAccess.
            return new SubList(this, fromIndex, toIndex - fromIndex);
        }

        public virtual void sort(Comparator c) => List.__DefaultMethods.sort(this, c);
        public virtual void replaceAll(java.util.function.UnaryOperator op) => List.__DefaultMethods.replaceAll(this, op);

        public override bool equals(object o)
        {
            if (o == this) return true;
            if (o is not List other) return false;
            Iterator a = iterator(), b = other.iterator();
            while (a.hasNext() && b.hasNext())
                if (!Objects.equals(a.next(), b.next())) return false;
            return !(a.hasNext() || b.hasNext());
        }

        public override int hashCode()
        {
            int h = 1;
            for (Iterator it = iterator(); it.hasNext();) h = 31 * h + Objects.hashCode(it.next());
            return h;
        }

        internal static void CheckIndex(int index, int size)
        {
            if (index < 0 || index >= size) throw new java.lang.IndexOutOfBoundsException("Index " + index + " out of bounds for length " + size);
        }

        internal static void CheckPosition(int index, int size)
        {
            if (index < 0 || index > size) throw new java.lang.IndexOutOfBoundsException("Index: " + index + ", Size: " + size);
        }

        /// <summary>
        /// This iterator keeps no modification count, unlike Java's AbstractList iterators. A
        /// change made to the list outside the iterator never raises
        /// ConcurrentModificationException; the iterator just reads whatever now sits at the
        /// cursor.
        /// </summary>
        private sealed class Itr : java.lang.Object, ListIterator
        {
            private readonly AbstractList list;
            private int cursor, lastRet = -1;

            internal Itr(AbstractList list, int index) { this.list = list; cursor = index; }
            public bool hasNext() => cursor < list.size();
            public bool hasPrevious() => cursor > 0;
            public int nextIndex() => cursor;
            public int previousIndex() => cursor - 1;

            public object next()
            {
                if (cursor >= list.size()) throw new NoSuchElementException();
                object e = list.get(cursor);
                lastRet = cursor++;
                return e;
            }

            public object previous()
            {
                if (cursor <= 0) throw new NoSuchElementException();
                object e = list.get(cursor - 1);
                lastRet = --cursor;
                return e;
            }

            public void remove()
            {
                if (lastRet < 0) throw new java.lang.IllegalStateException();
                list.remove(lastRet);
                if (lastRet < cursor) cursor--;
                lastRet = -1;
            }

            public void set(object e)
            {
                if (lastRet < 0) throw new java.lang.IllegalStateException();
                list.set(lastRet, e);
            }

            public void add(object e)
            {
                list.add(cursor++, e);
                lastRet = -1;
            }
        }

        // A view of parent[offset, offset + size); changes go through to the parent.
        private sealed class SubList : AbstractList
        {
            private readonly AbstractList parent;
            private readonly int offset;
            /// <summary>
            /// Writes made straight to the parent, not through this view, leave offset and count
            /// stale with no ConcurrentModificationException, which Java's sub-list would throw.
            /// </summary>
            private int count;

            internal SubList(AbstractList parent, int offset, int count) { this.parent = parent; this.offset = offset; this.count = count; }
            public override int size() => count;

            public override object get(int index)
            {
                CheckIndex(index, count);
                return parent.get(offset + index);
            }

            public override object set(int index, object element)
            {
                CheckIndex(index, count);
                return parent.set(offset + index, element);
            }

            public override void add(int index, object element)
            {
                CheckPosition(index, count);
                parent.add(offset + index, element);
                count++;
            }

            public override object remove(int index)
            {
                CheckIndex(index, count);
                object e = parent.remove(offset + index);
                count--;
                return e;
            }

            protected internal override void removeRange(int fromIndex, int toIndex)
            {
                parent.removeRange(offset + fromIndex, offset + toIndex);
                count -= toIndex - fromIndex;
            }
        }
    }
}
