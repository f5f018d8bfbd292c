// Stand-in for com.google.common.collect.TreeBasedTable (Guava).
using java.util;

namespace com.google.common.collect
{
    // A Table whose row keys and column keys are kept in natural order: a TreeMap of rows, each a
    // TreeMap from column key to value; an emptied row is dropped.
    public sealed class TreeBasedTable : java.lang.Object, Table
    {
        private readonly TreeMap backing = new TreeMap();

        private TreeBasedTable() { }

        public static TreeBasedTable create() => new TreeBasedTable();

        private Map Row(object rowKey) => (Map)backing.get(rowKey);

        public object get(object rowKey, object columnKey) => rowKey == null || columnKey == null ? null : Row(rowKey)?.get(columnKey);

        public object put(object rowKey, object columnKey, object value)
        {
            if (rowKey == null || columnKey == null || value == null) throw new java.lang.NullPointerException();
            Map row = Row(rowKey);
            if (row == null) backing.put(rowKey, row = new TreeMap());
            return row.put(columnKey, value);
        }

        public object remove(object rowKey, object columnKey)
        {
            Map row = rowKey == null || columnKey == null ? null : Row(rowKey);
            if (row == null) return null;
            object old = row.remove(columnKey);
            if (row.isEmpty()) backing.remove(rowKey);
            return old;
        }

        public Map row(object rowKey) => new RowView(this, rowKey ?? throw new java.lang.NullPointerException());
        public Map column(object columnKey) => new ColumnView(this, columnKey ?? throw new java.lang.NullPointerException());
        public Set rowKeySet() => backing.keySet();
        public Set columnKeySet() => new ColumnKeys(this);
        public Collection values() => new Values(this);
        public override string toString() => backing.toString();

        private sealed class RowView : AbstractMap
        {
            private readonly TreeBasedTable t;
            private readonly object rowKey;
            internal RowView(TreeBasedTable t, object rowKey) { this.t = t; this.rowKey = rowKey; }

            public override Set entrySet() => new Entries(this);
            public override object get(object key) => t.get(rowKey, key);
            public override bool containsKey(object key) => t.get(rowKey, key) != null;
            public override object put(object key, object value) => t.put(rowKey, key, value);
            public override object remove(object key) => t.remove(rowKey, key);
            public override void clear() => t.backing.remove(rowKey);

            private sealed class Entries : AbstractSet
            {
                private readonly RowView v;
                internal Entries(RowView v) { this.v = v; }
                public override int size() => v.t.Row(v.rowKey)?.size() ?? 0;
                public override Iterator iterator() => new DropEmptyRow(v.t, v.rowKey);
            }
        }

        // Walks one row's entries; removing the last one drops the row.
        private sealed class DropEmptyRow : java.lang.Object, Iterator
        {
            private readonly TreeBasedTable t;
            private readonly object rowKey;
            private readonly Iterator it;
            internal DropEmptyRow(TreeBasedTable t, object rowKey)
            {
                this.t = t; this.rowKey = rowKey;
                it = t.Row(rowKey)?.entrySet().iterator();
            }
            public bool hasNext() => it != null && it.hasNext();
            public object next() => it != null ? it.next() : throw new NoSuchElementException();
            public void remove()
            {
                if (it == null) throw new java.lang.IllegalStateException();
                it.remove();
                if (t.Row(rowKey)?.isEmpty() == true) t.backing.remove(rowKey);
            }
        }

        private sealed class ColumnView : AbstractMap
        {
            private readonly TreeBasedTable t;
            private readonly object columnKey;
            internal ColumnView(TreeBasedTable t, object columnKey) { this.t = t; this.columnKey = columnKey; }

            // The (row key, value) pairs of the rows that hold this column, in row order.
            private ArrayList Snapshot()
            {
                var list = new ArrayList();
                for (Iterator it = t.backing.entrySet().iterator(); it.hasNext();)
                {
                    var e = (Map.Entry)it.next();
                    object v = ((Map)e.getValue()).get(columnKey);
                    if (v != null) list.add(new SimpleEntry(e.getKey(), v));
                }
                return list;
            }

            public override Set entrySet() => new Entries(this);
            public override object get(object key) => t.get(key, columnKey);
            public override bool containsKey(object key) => t.get(key, columnKey) != null;
            public override object put(object key, object value) => t.put(key, columnKey, value);
            public override object remove(object key) => t.remove(key, columnKey);

            public override void clear()
            {
                for (Iterator it = Snapshot().iterator(); it.hasNext();) t.remove(((Map.Entry)it.next()).getKey(), columnKey);
            }

            private sealed class Entries : AbstractSet
            {
                private readonly ColumnView v;
                internal Entries(ColumnView v) { this.v = v; }
                public override int size() => v.Snapshot().size();
                public override Iterator iterator() => new RemoveCell(v.t, v.columnKey, v.Snapshot().iterator());
            }
        }

        // Walks a snapshot of a column; remove() takes the current cell out of the table.
        private sealed class RemoveCell : java.lang.Object, Iterator
        {
            private readonly TreeBasedTable t;
            private readonly object columnKey;
            private readonly Iterator it;
            private Map.Entry current;
            internal RemoveCell(TreeBasedTable t, object columnKey, Iterator it) { this.t = t; this.columnKey = columnKey; this.it = it; }
            public bool hasNext() => it.hasNext();
            public object next() => current = (Map.Entry)it.next();
            public void remove()
            {
                if (current == null) throw new java.lang.IllegalStateException();
                t.remove(current.getKey(), columnKey);
                current = null;
            }
        }

        private System.Collections.Generic.IEnumerable<Map> Rows()
        {
            for (Iterator it = backing.values().iterator(); it.hasNext();) yield return (Map)it.next();
        }

        private sealed class ColumnKeys : AbstractSet
        {
            private readonly TreeBasedTable t;
            internal ColumnKeys(TreeBasedTable t) { this.t = t; }

            private TreeSet Snapshot()
            {
                var keys = new TreeSet();
                foreach (Map row in t.Rows()) keys.addAll(row.keySet());
                return keys;
            }

            public override int size() => Snapshot().size();
            public override Iterator iterator() => new ColumnKeyItr(t, Snapshot().iterator());

            public override bool contains(object o)
            {
                foreach (Map row in t.Rows()) if (o != null && row.containsKey(o)) return true;
                return false;
            }
        }

        // Walks a snapshot of the column keys; remove() clears the current column from the table.
        private sealed class ColumnKeyItr : java.lang.Object, Iterator
        {
            private readonly TreeBasedTable t;
            private readonly Iterator it;
            private object current;
            internal ColumnKeyItr(TreeBasedTable t, Iterator it) { this.t = t; this.it = it; }
            public bool hasNext() => it.hasNext();
            public object next() => current = it.next();
            public void remove() { t.column(current ?? throw new java.lang.IllegalStateException()).clear(); current = null; }
        }

        // Every value, row by row and within a row by column.
        private sealed class Values : AbstractCollection
        {
            private readonly TreeBasedTable t;
            internal Values(TreeBasedTable t) { this.t = t; }

            public override int size()
            {
                int n = 0;
                foreach (Map row in t.Rows()) n += row.size();
                return n;
            }

            public override Iterator iterator()
            {
                var all = new ArrayList();
                foreach (Map row in t.Rows()) all.addAll(row.values());
                // The iterator walks a copy of the values made at this call and throws
                // UnsupportedOperationException on remove(), unlike Guava's values view, whose
                // iterator removes the cell from the table and sees later changes.
                return UnmodifiableIterator.Of(all.iterator());
            }
        }
    }
}
