// Stand-in for java.util.AbstractCollection (Java class library).
using java.util.function;
using java.util.stream;

namespace java.util
{
    public abstract class AbstractCollection : java.lang.Object, Collection
    {
        public abstract Iterator iterator();
        public abstract int size();
        public virtual bool isEmpty() => size() == 0;

        public virtual bool contains(object o)
        {
            for (Iterator it = iterator(); it.hasNext();)
                if (Objects.equals(o, it.next())) return true;
            return false;
        }

        public virtual object[] toArray()
        {
            // The array is sized once from size(), whereas Java's toArray trims or grows its
            // result when the iterator yields fewer or more elements than that.
            var a = new object[size()];
            int i = 0;
            for (Iterator it = iterator(); it.hasNext();) a[i++] = it.next();
            return a;
        }

        public virtual object[] toArray(object[] a) => Arrays.CopyInto(toArray(), a);
        public virtual bool add(object e) => throw new java.lang.UnsupportedOperationException();

        public virtual bool remove(object o)
        {
            for (Iterator it = iterator(); it.hasNext();)
                if (Objects.equals(o, it.next())) { it.remove(); return true; }
            return false;
        }

        public virtual bool containsAll(Collection c)
        {
            for (Iterator it = c.iterator(); it.hasNext();)
                if (!contains(it.next())) return false;
            return true;
        }

        public virtual bool addAll(Collection c)
        {
            bool changed = false;
            foreach (object e in c.toArray()) changed |= add(e);
            return changed;
        }

        public virtual bool removeAll(Collection c) => RemoveWhere(c, true);
        public virtual bool retainAll(Collection c) => RemoveWhere(c, false);

        private bool RemoveWhere(Collection c, bool member)
        {
            Objects.requireNonNull(c);
            bool removed = false;
            for (Iterator it = iterator(); it.hasNext();)
                if (c.contains(it.next()) == member) { it.remove(); removed = true; }
            return removed;
        }

        public virtual void clear()
        {
            for (Iterator it = iterator(); it.hasNext();) { it.next(); it.remove(); }
        }

        public virtual bool removeIf(Predicate filter) => Collection.__DefaultMethods.removeIf(this, filter);

        public virtual void forEach(Consumer action)
        {
            // There is no null check on action here, whereas Java's forEach throws
            // NullPointerException for null even on an empty collection; here it fails only once
            // an element is reached.
            for (Iterator it = iterator(); it.hasNext();) action.accept(it.next());
        }

        public virtual Spliterator spliterator() => Spliterators.spliterator(this, 0);
        public virtual Stream stream() => StreamSupport.stream(spliterator(), false);
        public virtual Stream parallelStream() => StreamSupport.stream(spliterator(), true);
        public System.Collections.IEnumerator GetEnumerator() => Collection.__DefaultMethods.enumerate(iterator());

        public override string toString()
        {
            var sb = new System.Text.StringBuilder("[");
            for (Iterator it = iterator(); it.hasNext();)
            {
                object e = it.next();
                sb.Append(e == this ? "(this Collection)" : java.lang.String.valueOf(e));
                if (it.hasNext()) sb.Append(", ");
            }
            return sb.Append(']').ToString();
        }
    }
}
