/*
 * Declares a serializable store of connector items with put, remove and lookup members, plus slots
 * for an external connection provider, a separated test provider and a backup connector. A
 * connection can be looked up by two elements and a route, by two elements and a resource, or by
 * two string ids. All connections can be replaced at once from a Guava Table and are read back as
 * a raw List. The external and test providers are returned as Optionals, so either may be absent.
 */
#pragma warning disable 109
namespace com.draravan.jopt.member.unit.nodeedge
{
    [global::IKVM.Attributes.Implements(new string[] { "java.io.Serializable" })]
    [global::IKVM.Attributes.SourceFile(null)]
    public interface INodeEdgeConnector : global::java.io.Serializable.__Interface
    {
        // The string-keyed put overloads are deprecated; their replacements take only the item,
        // which exposes its own from and to elements through getFromOptimizationElement and
        // getToOptimizationElement.
        [global::System.Obsolete]
        [global::java.lang.Deprecated]
        void putNodeConnection(string str1, string str2, global::com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem inci);
        void putNodeConnection(global::com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem inci);
        [global::System.Obsolete]
        [global::java.lang.Deprecated]
        void putNodeConnectionIfNotExisting(string str1, string str2, global::com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem inci);
        // attachSeparatedTestConnectionProvider and dropSeparatedTestConnectionProvider form a
        // pair, and getSeparatedTestConnectionProvider returns the current provider as an
        // Optional.
        void attachSeparatedTestConnectionProvider(global::com.draravan.jopt.member.unit.nodeedge.externalprovider.separatedprovider.ISeparatedTestConnectionProvider istcp);
        void dropSeparatedTestConnectionProvider();
        void putNodeConnectionIfNotExisting(global::com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem inci);
        void putNodeConnections(global::java.util.List l);
        void putNodeConnectionsIfNotExisting(global::java.util.List l);
        void refactorNodeConnectorConnection(global::com.draravan.jopt.member.unit.IOptimizationElement ioe1, global::com.draravan.jopt.member.unit.IOptimizationElement ioe2, bool b);
        void removeConnectionFromElements(global::com.draravan.jopt.member.unit.IOptimizationElement ioe);
        void setBackupElementConnector(global::com.draravan.jopt.member.unit.nodeedge.backupconnector.IBackupElementConnector ibec);
        void setExternalConnectionProvider(global::com.draravan.jopt.member.unit.nodeedge.externalprovider.IExternalConnectionProvider iecp);
        void setNodeConnections(global::com.google.common.collect.Table t);
        bool hasConnectionToOrFrom(string str);
        // Both removeConnection overloads return bool, one of them with an extra Optional
        // argument, whereas removeConnectionFromElements returns void.
        bool removeConnection(global::com.draravan.jopt.member.unit.IOptimizationElement ioe);
        bool removeConnection(global::com.draravan.jopt.member.unit.IOptimizationElement ioe, global::java.util.Optional o);
        global::com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem getNodeConnection(global::com.draravan.jopt.member.unit.IOptimizationElement ioe1, global::com.draravan.jopt.member.unit.IOptimizationElement ioe2, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler);
        global::com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem getNodeConnection(global::com.draravan.jopt.member.unit.IOptimizationElement ioe1, global::com.draravan.jopt.member.unit.IOptimizationElement ioe2, global::com.draravan.jopt.member.unit.resource.IResource ir);
        global::com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem getNodeConnection(string str1, string str2);
        global::com.draravan.jopt.member.unit.nodeedge.backupconnector.IBackupElementConnector getBackupElementConnector();
        global::java.util.List getNodeConnections();
        global::java.util.Optional getExternalConnectionProvider();
        global::java.util.Optional getSeparatedTestConnectionProvider();
        // Takes two raw lists and returns a raw Set, so callers must cast the elements of the
        // result.
        global::java.util.Set cleanUp(global::java.util.List l1, global::java.util.List l2);
    }
}
