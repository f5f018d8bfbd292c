// Stand-in for com.google.common.collect.ForwardingMap (Guava).
using java.util;

namespace com.google.common.collect
{
    // A Map that hands every call to delegate(); subclasses override the calls they want to change.
    public abstract class ForwardingMap : java.lang.Object, Map
    {
        protected abstract Map @delegate();

        public virtual int size() => @delegate().size();
        public virtual bool isEmpty() => @delegate().isEmpty();
        public virtual bool containsKey(object key) => @delegate().containsKey(key);
        public virtual bool containsValue(object value) => @delegate().containsValue(value);
        public virtual object get(object key) => @delegate().get(key);
        public virtual object put(object key, object value) => @delegate().put(key, value);
        public virtual object remove(object key) => @delegate().remove(key);
        public virtual void putAll(Map m) => @delegate().putAll(m);
        public virtual void clear() => @delegate().clear();
        public virtual Set keySet() => @delegate().keySet();
        public virtual Collection values() => @delegate().values();
        public virtual Set entrySet() => @delegate().entrySet();
        public override bool equals(object o) => o == this || @delegate().equals(o);
        public override int hashCode() => @delegate().hashCode();
        public override string toString() => java.lang.Object.instancehelper_toString(@delegate());
    }
}
