/*
 * Acts as an external connection provider backed by a private NodeEdgeConnector that is filled
 * from a fixed list of items at construction. getConnection returns at most one item, found by the
 * two elements' ids; the map-based getConnections is not supported. It reports SkipMode for JSON
 * connection serialization, and serialization of the object itself goes through the IKVM runtime.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;

using IKVM.Attributes;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.nodeedge.externalprovider;
using com.draravan.jopt.member.unit.resource;
using global::java.io;
using global::java.util;

namespace com.draravan.jopt.member.unit.nodeedge.externalprovider.separatedprovider
{
	    [System.Serializable]
    [SourceFile((string) null)]
    [Implements(new string[] { "com.draravan.jopt.member.unit.nodeedge.externalprovider.separatedprovider.ISeparatedTestConnectionProvider" })]
	public class SeparatedTestConnectionProvider : java.lang.Object, ISeparatedTestConnectionProvider, IExternalConnectionProvider, Serializable.__Interface, ISerializable
{	private const long serialVersionUID = -8274105946962222697L;
// Created and filled only in the constructor and never exposed, so its contents come only from the
// constructor's list.
private INodeEdgeConnector myConnector;

	// Each list item goes through putNodeConnections, so a later item for the same pair replaces
	// an earlier one.
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;>;)V")]
public SeparatedTestConnectionProvider(List l)
{
	this.myConnector = (INodeEdgeConnector) (INodeEdgeConnector) new com.draravan.jopt.member.unit.nodeedge.NodeEdgeConnector();
this.myConnector.putNodeConnections(l);
}

	// The list is loaded first through this(l); the provider is then attached to the inner
	// connector, not to this object.
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;>;Lcom/draravan/jopt/member/unit/nodeedge/externalprovider/IExternalConnectionProvider;)V")]
public SeparatedTestConnectionProvider(List l, IExternalConnectionProvider iecp) : this(l)
{
	this.myConnector.setExternalConnectionProvider((IExternalConnectionProvider) iecp);
}

	// Looks up the pair by getId() of the two elements; the resource is not used. The result is a
	// new list, empty when no item is stored for that ordered pair and holding one item when one
	// is.
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Signature("(Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/unit/resource/IResource;)Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;>;")]
public virtual List getConnection(IOptimizationElement ioe1, IOptimizationElement ioe2, IResource ir)
{
ArrayList arr = new ArrayList();
INodeConnectorItem connection = (INodeConnectorItem) this.myConnector.getNodeConnection(ioe1.getId(), ioe2.getId());
if (connection != null)
{
((List) arr).@add((object) connection);
}
return (List) arr;
}

	// Every call throws IllegalStateException, whatever the map and caller.
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Signature("(Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;>;Lcom/draravan/jopt/member/unit/nodeedge/externalprovider/IConnectionProviderCaller;)Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;>;")]
public virtual List getConnections(Map m, IConnectionProviderCaller icpc)
{
string message = (string) "Not implemented";
throw new java.lang.IllegalStateException(message);
}

	// Always SkipMode; no other mode is returned.
	[MethodImpl(MethodImplOptions.NoInlining)]
public virtual IExternalConnectionProvider.JSONConnectionSerializationMode getJSONConnectionSerializationMode()
{
return (IExternalConnectionProvider.JSONConnectionSerializationMode) IExternalConnectionProvider.JSONConnectionSerializationMode.SkipMode;
}

	[HideFromJava]
	public static implicit operator Serializable(SeparatedTestConnectionProvider provider)
{
Serializable result = default(Serializable);
result.__ref = provider;
return result;
}

	[SecurityCritical]
	[HideFromJava]
	protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
{
ikvm.@internal.Serialization.writeObject(this, info);
}

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
{
this.GetObjectData(info, context);
}

	[HideFromJava]
	protected SeparatedTestConnectionProvider(SerializationInfo info, StreamingContext context)
{
ikvm.@internal.Serialization.readObject(this, info);
}
}
}
