// Stand-in for com.google.common.collect.Table (Guava).
namespace com.google.common.collect
{
    // Values keyed by a row key and a column key; row(), column() and the key sets are live views.
    public interface Table
    {
        object get(object rowKey, object columnKey);
        object put(object rowKey, object columnKey, object value);
        object remove(object rowKey, object columnKey);
        java.util.Map row(object rowKey);
        java.util.Map column(object columnKey);
        java.util.Set rowKeySet();
        java.util.Set columnKeySet();
        java.util.Collection values();
    }
}
