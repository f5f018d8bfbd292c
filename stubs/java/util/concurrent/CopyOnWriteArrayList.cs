// Stand-in for java.util.concurrent.CopyOnWriteArrayList (Java class library): every change copies the
// array; iterators walk the array as it was when they were made.
namespace java.util.concurrent
{
	public class CopyOnWriteArrayList : AbstractList
	{
		private volatile object[] array = new object[0];
		private readonly object gate = new object();

		public CopyOnWriteArrayList() { }

		public override int size() => array.Length;

		public override object get(int index)
		{
			var a = array;
			// Java reads the array without this check, so get, set and remove(int) throw its
			// subclass ArrayIndexOutOfBoundsException there; this stub throws the base
			// IndexOutOfBoundsException with the same message.
			if (index < 0 || index >= a.Length) throw new java.lang.IndexOutOfBoundsException("Index " + index + " out of bounds for length " + a.Length);
			return a[index];
		}

		public override object set(int index, object element)
		{
			lock (gate)
			{
				object old = get(index);
				var a = (object[])array.Clone();
				a[index] = element;
				array = a;
				return old;
			}
		}

		public override bool add(object e)
		{
			lock (gate) add(array.Length, e);
			return true;
		}

		public override void add(int index, object element)
		{
			lock (gate)
			{
				var old = array;
				if (index < 0 || index > old.Length) throw new java.lang.IndexOutOfBoundsException("Index: " + index + ", Size: " + old.Length);
				var a = new object[old.Length + 1];
				System.Array.Copy(old, 0, a, 0, index);
				a[index] = element;
				System.Array.Copy(old, index, a, index + 1, old.Length - index);
				array = a;
			}
		}

		public override object remove(int index)
		{
			lock (gate)
			{
				object old = get(index);
				var a = new object[array.Length - 1];
				System.Array.Copy(array, 0, a, 0, index);
				System.Array.Copy(array, index + 1, a, index, a.Length - index);
				array = a;
				return old;
			}
		}

		public override Iterator iterator() => new Snapshot(array);

		// Java's COWIterator: reads a fixed array; remove is not supported.
		private sealed class Snapshot : java.lang.Object, Iterator
		{
			private readonly object[] a;
			private int i;
			internal Snapshot(object[] a) { this.a = a; }
			public bool hasNext() => i < a.Length;

			public object next()
			{
				if (i >= a.Length) throw new NoSuchElementException();
				return a[i++];
			}
		}
	}
}
