// Stand-in for java.util.AbstractSet (Java class library).
namespace java.util
{
    public abstract class AbstractSet : AbstractCollection, Set
    {
        public override bool equals(object o)
        {
            if (o == this) return true;
            if (o is not Set s || s.size() != size()) return false;
            try { return containsAll(s); }
            catch (java.lang.ClassCastException) { return false; }
            catch (java.lang.NullPointerException) { return false; }
        }

        public override int hashCode()
        {
            int h = 0;
            for (Iterator it = iterator(); it.hasNext();) h += Objects.hashCode(it.next());
            return h;
        }
    }
}
