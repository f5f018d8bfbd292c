// Stand-in for java.util.LinkedList (Java class library). Shares ArrayList's array storage.
namespace java.util
{
    public class LinkedList : ArrayList, Queue
    {
        public LinkedList() { }
        public LinkedList(Collection c) : base(c) { }

        public virtual bool offer(object e) => add(e);
        public virtual object poll() => a.Count == 0 ? null : remove(0);
        public virtual object peek() => a.Count == 0 ? null : a[0];
    }
}
