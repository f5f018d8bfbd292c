/*
 * Keeps a table of connection items, with the source element's location id as the row key and the
 * target element's location id as the column key. It also holds the helpers a connector can fall
 * back on: a backup element connector that must not be null, an optional external connection
 * provider and an optional separated test provider. The item-based puts read both keys from the
 * item itself, and putNodeConnection also registers the item on its source element. Lookups by
 * element or route, clean-up and removal are left to subclasses. Bulk puts pass each list item
 * through the single-item methods via two small Consumer adapters, and serialization is handed to
 * the IKVM runtime.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;

using IKVM.Attributes;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.nodeedge.externalprovider;
using global::java.io;
using global::java.util;
using global::java.util.function;

namespace com.draravan.jopt.member.unit.nodeedge
{
	    [SourceFile((string) null)]
    [System.Serializable]
    [Implements(new string[] { "com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector", "java.io.Serializable" })]
    public abstract class AbstractNodeEdgeConnector : java.lang.Object, INodeEdgeConnector, Serializable.__Interface, ISerializable
{	private const long serialVersionUID = -6261206588593844628L;
// Row key is the from-location id, column key the to-location id, value the connection item. The
// constructor fills it with a TreeBasedTable, so keys are kept in natural string order and a null
// key or value is rejected by Guava.
[Signature("Lcom/google/common/collect/Table<Ljava/lang/String;Ljava/lang/String;Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;>;")]
	private com.google.common.collect.Table myTalbe;

	// Set only through setBackupElementConnector, which rejects null, so every constructor except
	// the serialization one leaves it non-null.
	private com.draravan.jopt.member.unit.nodeedge.backupconnector.IBackupElementConnector backUpConnector;

	// Stays null until a provider is set. The getter wraps it in an Optional, so callers see empty
	// rather than null.
	private IExternalConnectionProvider externalConnectionProvider;

	// Holds null after dropSeparatedTestConnectionProvider, or after attaching null. Either way
	// the getter then returns an empty Optional.
	private com.draravan.jopt.member.unit.nodeedge.externalprovider.separatedprovider.ISeparatedTestConnectionProvider separetedTestConnectionProvider;

	[HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
	public abstract INodeConnectorItem getNodeConnection(IOptimizationElement fromElement, IOptimizationElement toElement, com.draravan.jopt.member.unit.resource.IResource resource);

	[HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
	public abstract INodeConnectorItem getNodeConnection(IOptimizationElement fromElement, IOptimizationElement toElement, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route);

	[HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
	public abstract Set cleanUp(List elements, List otherElements);

	[HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
	public abstract bool removeConnection(IOptimizationElement element);

	[HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
	public abstract bool removeConnection(IOptimizationElement element, Optional otherElement);

	[HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
	public abstract void removeConnectionFromElements(IOptimizationElement element);

	[HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
	public abstract void refactorNodeConnectorConnection(IOptimizationElement sourceElement, IOptimizationElement targetElement, bool flag);

	// The default backup is a flat-earth average-speed connector built with true, and no external
	// provider is set.
	[MethodImpl(MethodImplOptions.NoInlining)]
protected internal AbstractNodeEdgeConnector() : this((com.draravan.jopt.member.unit.nodeedge.backupconnector.IBackupElementConnector) new com.draravan.jopt.member.unit.nodeedge.backupconnector.DefaultFlatEarthAverageSpeedBackupElementConnector(true))
{
}

	// The backup is checked before the table exists, so a null argument throws
	// IllegalStateException and no table is ever created.
	[MethodImpl(MethodImplOptions.NoInlining)]
	protected internal AbstractNodeEdgeConnector(com.draravan.jopt.member.unit.nodeedge.backupconnector.IBackupElementConnector ibec)
{
	((AbstractNodeEdgeConnector) this).setBackupElementConnector(ibec);
	this.myTalbe = (com.google.common.collect.Table) com.google.common.collect.TreeBasedTable.create();
}

	// Returns null when nothing is stored for the pair. Order matters: a stored ("A","B") is not
	// found by ("B","A").
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual INodeConnectorItem getNodeConnection(string str1, string str2)
{
return (INodeConnectorItem) this.myTalbe.@get(str1, str2);
}

	// Synchronized on this instance. The item is registered on its source element first and then
	// stored, replacing any earlier item for the same from/to location pair.
	[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
	public virtual void putNodeConnection(INodeConnectorItem inci)
{
string fromId = ((INodeConnectorItem) inci).getFromOptimizationElement().getLocationId();
string toId = ((INodeConnectorItem) inci).getToOptimizationElement().getLocationId();
((INodeConnectorItem) inci).getFromOptimizationElement().putNodeConnectionFromElement((INodeConnectorItem) inci);
((com.google.common.collect.Table) this.myTalbe).put((object) fromId, (object) toId, (object) (INodeConnectorItem) inci);
}

	// Stores under the caller's keys, which need not match the item's location ids. The source
	// element is not told about the item.
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Obsolete]
	[java.lang.Deprecated(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
	public virtual void putNodeConnection(string str1, string str2, INodeConnectorItem inci)
{
((com.google.common.collect.Table) this.myTalbe).put((object) str1, (object) str2, (object) inci);
}

	// Leaves an existing entry alone: if ("A","B") already holds an item, a new A-to-B item is
	// dropped. This path only writes the table and does not call putNodeConnectionFromElement on
	// the element.
	[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
	public virtual void putNodeConnectionIfNotExisting(INodeConnectorItem inci)
{
string fromId = ((INodeConnectorItem) inci).getFromOptimizationElement().getLocationId();
string toId = ((INodeConnectorItem) inci).getToOptimizationElement().getLocationId();
if (((AbstractNodeEdgeConnector) this).getNodeConnection(fromId, toId) == null)
{
((com.google.common.collect.Table) this.myTalbe).put((object) fromId, (object) toId, (object) (INodeConnectorItem) inci);
}
}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual void setBackupElementConnector(com.draravan.jopt.member.unit.nodeedge.backupconnector.IBackupElementConnector ibec)
{
// A null backup connector is refused with an IllegalStateException, so the stored field keeps its
// non-null rule.
if (ibec == null)
{
string message = (string) "BackupConnector cannot be null";
throw new java.lang.IllegalStateException(message);
}
backUpConnector = ibec;
}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual void setExternalConnectionProvider(IExternalConnectionProvider iecp)
{
// Same rule as the backup setter: a provider can be replaced but never cleared through this
// method.
if (iecp == null)
{
string message = (string) "ExternalConnectionProvider cannot be null";
throw new java.lang.IllegalStateException(message);
}
externalConnectionProvider = iecp;
}

	// Chains to the parameterless constructor, so the default flat-earth backup is installed
	// before the provider is checked.
	[MethodImpl(MethodImplOptions.NoInlining)]
protected internal AbstractNodeEdgeConnector(com.draravan.jopt.member.unit.nodeedge.externalprovider.IExternalConnectionProvider iecp) : this()
{
	((AbstractNodeEdgeConnector) this).setExternalConnectionProvider(iecp);
}

	[MethodImpl(MethodImplOptions.NoInlining)]
protected internal AbstractNodeEdgeConnector(com.draravan.jopt.member.unit.nodeedge.backupconnector.IBackupElementConnector ibec, com.draravan.jopt.member.unit.nodeedge.externalprovider.IExternalConnectionProvider iecp) : this(ibec)
{
	((AbstractNodeEdgeConnector) this).setExternalConnectionProvider(iecp);
}

	// Returns the live table rather than a copy, so a subclass that changes it changes this
	// connector's state.
	[Signature("()Lcom/google/common/collect/Table<Ljava/lang/String;Ljava/lang/String;Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;>;")]
protected internal virtual com.google.common.collect.Table getNodeConnectorTable()
{
return this.myTalbe;
}

	// Takes the given table as it is, with no copy and no null check, so the caller and this
	// connector share it. Its ordering and null rules replace those of the default TreeBasedTable.
	[Signature("(Lcom/google/common/collect/Table<Ljava/lang/String;Ljava/lang/String;Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;>;)V")]
	public virtual void setNodeConnections(com.google.common.collect.Table t)
{
this.myTalbe = t;
}

	public virtual com.draravan.jopt.member.unit.nodeedge.backupconnector.IBackupElementConnector getBackupElementConnector()
{
return (com.draravan.jopt.member.unit.nodeedge.backupconnector.IBackupElementConnector) this.backUpConnector;
}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/nodeedge/externalprovider/IExternalConnectionProvider;>;")]
	public virtual Optional getExternalConnectionProvider()
{
return (Optional) Optional.ofNullable((Object) this.externalConnectionProvider);
}

	public virtual void attachSeparatedTestConnectionProvider(com.draravan.jopt.member.unit.nodeedge.externalprovider.separatedprovider.ISeparatedTestConnectionProvider istcp)
{
this.separetedTestConnectionProvider = istcp;
}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/nodeedge/externalprovider/separatedprovider/ISeparatedTestConnectionProvider;>;")]
	public virtual Optional getSeparatedTestConnectionProvider()
{
return (Optional) Optional.ofNullable((Object) this.separetedTestConnectionProvider);
}

	public virtual void dropSeparatedTestConnectionProvider()
{
this.separetedTestConnectionProvider = null;
}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual bool hasConnectionToOrFrom(string str)
{
// Checks row and column keys, so it is true when some connection starts or ends at this id.
return this.myTalbe.rowKeySet().contains((Object) str) || this.myTalbe.columnKeySet().contains((Object) str);
}

	// A snapshot in table iteration order, which for the default table means sorted by from id and
	// then by to id. Later puts do not show up in a list that was already returned.
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;>;")]
	public virtual List getNodeConnections()
{
return (List) new ArrayList((Collection) this.myTalbe.values());
}

	// Items are put in list order, each through putNodeConnection, so a later item for the same
	// pair replaces an earlier one. The lock is taken per item, not for the whole list.
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;>;)V")]
	public virtual void putNodeConnections(List l)
{
((java.lang.Iterable) l).forEach((Consumer) (object) new com.draravan.jopt.member.unit.nodeedge.AbstractNodeEdgeConnector.NodeConnectorPutConsumer(this));
}

	// Here the first item for a pair wins, and pairs already in the table are kept.
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;>;)V")]
	public virtual void putNodeConnectionsIfNotExisting(List l)
{
((java.lang.Iterable) l).forEach((Consumer) (object) new com.draravan.jopt.member.unit.nodeedge.AbstractNodeEdgeConnector.NodeConnectorPutIfAbsentConsumer(this));
}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[Obsolete]
	[java.lang.Deprecated(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
	public virtual void putNodeConnectionIfNotExisting(string str1, string str2, INodeConnectorItem inci)
{
// Not synchronized, unlike the item-based overload, so the check and the put are not one atomic
// step.
if (this.getNodeConnection(str1, str2) == null)
{
this.putNodeConnection(str1, str2, inci);
}
}

	// Wraps the connector in IKVM's Serializable struct so it can be passed where Java code
	// expects java.io.Serializable.
	[HideFromJava]
	public static implicit operator Serializable(AbstractNodeEdgeConnector connector)
{
Serializable result = default(Serializable);
result.__ref = connector;
return result;
}

	[SecurityCritical]
	[HideFromJava]
	protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
{
// Field writing is left to the IKVM runtime's Java serialization.
ikvm.@internal.Serialization.writeObject(this, info);
}

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
{
this.GetObjectData(info, context);
}

	[HideFromJava]
	protected AbstractNodeEdgeConnector(SerializationInfo info, StreamingContext context)
{
// Fields come from the stream and no other constructor runs, so the null check on the backup
// connector does not apply here.
ikvm.@internal.Serialization.readObject(this, info);
}

	[SpecialName]
	sealed class NodeConnectorPutConsumer : Consumer
	{
	private readonly AbstractNodeEdgeConnector connector;

public void accept(object item)
{
this.connector.putNodeConnection((INodeConnectorItem) item);
}

		[System.Runtime.CompilerServices.SpecialName]
public Consumer andThen(Consumer after)
{
return Consumer.__DefaultMethods.andThen((Consumer) (object) this, after);
}
internal NodeConnectorPutConsumer(AbstractNodeEdgeConnector connector)
{
	this.connector = connector;
}

	}

	[SpecialName]
	sealed class NodeConnectorPutIfAbsentConsumer : Consumer
	{
	private readonly AbstractNodeEdgeConnector connector;

public void accept(object item)
{
this.connector.putNodeConnectionIfNotExisting((INodeConnectorItem) item);
}

		[System.Runtime.CompilerServices.SpecialName]
public Consumer andThen(Consumer after)
{
return Consumer.__DefaultMethods.andThen((Consumer) (object) this, after);
}
internal NodeConnectorPutIfAbsentConsumer(AbstractNodeEdgeConnector connector)
{
	this.connector = connector;
}

	}
}
}
