// Stand-in for java.util.concurrent.ConcurrentLinkedQueue (Java class library): a locked linked list;
// iterators walk a snapshot, so they never fail on concurrent changes (Java's are weakly consistent).
using System.Collections.Generic;

namespace java.util.concurrent
{
	public class ConcurrentLinkedQueue : AbstractCollection, Queue
	{
		private readonly LinkedList<object> list = new();

		public ConcurrentLinkedQueue(Collection c) => addAll(c);

		public override bool add(object e) => offer(e);

		public bool offer(object e)
		{
			if (e == null) throw new java.lang.NullPointerException();
			lock (list) list.AddLast(e);
			return true;
		}

		public object poll()
		{
			lock (list)
			{
				var n = list.First;
				if (n == null) return null;
				list.RemoveFirst();
				return n.Value;
			}
		}

		public object peek()
		{
			lock (list) return list.First?.Value;
		}

		public override int size()
		{
			lock (list) return list.Count;
		}

		public override Iterator iterator()
		{
			LinkedListNode<object>[] nodes;
			lock (list)
			{
				nodes = new LinkedListNode<object>[list.Count];
				int i = 0;
				for (var n = list.First; n != null; n = n.Next) nodes[i++] = n;
			}
			return new Iter(this, nodes);
		}

		private sealed class Iter : java.lang.Object, Iterator
		{
			private readonly ConcurrentLinkedQueue q;
			private readonly LinkedListNode<object>[] nodes;
			private int next, last = -1;

			internal Iter(ConcurrentLinkedQueue q, LinkedListNode<object>[] nodes) { this.q = q; this.nodes = nodes; }
			public bool hasNext() => next < nodes.Length;

			object Iterator.next()
			{
				if (next >= nodes.Length) throw new NoSuchElementException();
				last = next;
				return nodes[next++].Value;
			}

			public void remove()
			{
				if (last < 0) throw new java.lang.IllegalStateException();
				lock (q.list)
					if (nodes[last].List != null) q.list.Remove(nodes[last]);
				last = -1;
			}
		}
	}
}
