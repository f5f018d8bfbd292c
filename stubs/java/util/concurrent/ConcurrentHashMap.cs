// Stand-in for java.util.concurrent.ConcurrentHashMap (Java class library), over a .NET ConcurrentDictionary.
// Reads take no lock; updates are serialised so that compound ones (compute, merge ...) are atomic as in Java.
using System.Collections.Concurrent;
using System.Collections.Generic;
using java.util.function;

namespace java.util.concurrent
{
	public class ConcurrentHashMap : AbstractMap
	{
		private readonly ConcurrentDictionary<object, object> d = new(java.util.stream.Stream.Eq.Instance);
		private readonly object gate = new object();

		public ConcurrentHashMap() { }

		/// <summary>
		/// These arguments are only validated here; Java uses them just to presize its table.
		/// </summary>
		public ConcurrentHashMap(int initialCapacity, float loadFactor, int concurrencyLevel)
		{
			if (!(loadFactor > 0) || initialCapacity < 0 || concurrencyLevel <= 0) throw new java.lang.IllegalArgumentException();
		}

		public ConcurrentHashMap(Map m) => putAll(m);

		public static KeySetView newKeySet() => new KeySetView(new ConcurrentHashMap(), java.lang.Boolean.TRUE);

		private static object NN(object o) => o ?? throw new java.lang.NullPointerException();

		public override int size() => d.Count;
		public override bool isEmpty() => d.IsEmpty;
		public override bool containsKey(object key) => d.ContainsKey(NN(key));
		public override object get(object key) => d.TryGetValue(NN(key), out var v) ? v : null;

		public override object put(object key, object value)
		{
			NN(value);
			lock (gate)
			{
				d.TryGetValue(NN(key), out var old);
				d[key] = value;
				return old;
			}
		}

		public override object putIfAbsent(object key, object value)
		{
			NN(value);
			lock (gate)
			{
				if (d.TryGetValue(NN(key), out var old)) return old;
				d[key] = value;
				return null;
			}
		}

		public override object remove(object key)
		{
			lock (gate) return d.TryRemove(NN(key), out var v) ? v : null;
		}

		public override void clear()
		{
			lock (gate) d.Clear();
		}

		public override object computeIfAbsent(object key, Function f)
		{
			lock (gate) return Map.__DefaultMethods.computeIfAbsent(this, NN(key), f);
		}

		public override object computeIfPresent(object key, BiFunction f)
		{
			lock (gate) return Map.__DefaultMethods.computeIfPresent(this, NN(key), f);
		}

		public override object compute(object key, BiFunction f)
		{
			lock (gate) return Map.__DefaultMethods.compute(this, NN(key), f);
		}

		public override object merge(object key, object value, BiFunction f)
		{
			lock (gate) return Map.__DefaultMethods.merge(this, NN(key), NN(value), f);
		}

		public override Set entrySet() => new EntryView(this, () => new Iter(this, true));
		public override Set keySet() => new KeySetView(this, null);

		// Weakly consistent, as Java's: sees the map as it is while iterating, never throws for changes.
		private sealed class Iter : java.lang.Object, Iterator
		{
			private readonly ConcurrentHashMap m;
			private readonly IEnumerator<KeyValuePair<object, object>> e;
			private readonly bool entries;
			private bool ready, has;
			private object last;

			internal Iter(ConcurrentHashMap m, bool entries) { this.m = m; this.entries = entries; e = m.d.GetEnumerator(); }

			public bool hasNext()
			{
				if (!ready) { has = e.MoveNext(); ready = true; }
				return has;
			}

			public object next()
			{
				if (!hasNext()) throw new NoSuchElementException();
				ready = false;
				var kv = e.Current;
				last = kv.Key;
				return entries ? new Entry(m, kv.Key, kv.Value) : kv.Key;
			}

			public void remove()
			{
				if (last == null) throw new java.lang.IllegalStateException();
				m.remove(last);
				last = null;
			}
		}

		private sealed class Entry : SimpleEntry
		{
			private readonly ConcurrentHashMap m;
			internal Entry(ConcurrentHashMap m, object key, object value) : base(key, value) { this.m = m; }

			public override object setValue(object value)
			{
				m.put(key, value);
				return base.setValue(value);
			}
		}

		// The keys of a ConcurrentHashMap as a Set; add puts the view's value (newKeySet: Boolean.TRUE).
		public class KeySetView : AbstractSet
		{
			private readonly ConcurrentHashMap map;
			private readonly object value;

			internal KeySetView(ConcurrentHashMap map, object value) { this.map = map; this.value = value; }

			public override int size() => map.size();
			public override bool contains(object o) => map.containsKey(o);
			public override bool remove(object o) => map.remove(o) != null;
			public override void clear() => map.clear();
			public override Iterator iterator() => new Iter(map, false);
			public override bool add(object e) => map.putIfAbsent(e, value ?? throw new java.lang.UnsupportedOperationException()) == null;
		}
	}
}
