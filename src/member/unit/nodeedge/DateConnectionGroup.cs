/*
 * Pairs one DateDef with a list of TimedDistance entries and hands both back unchanged.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;
using com.draravan.jopt.member.unit.nodeedge.time;
using global::com.draravan.jopt.member.unit.nodeedge;
using global::java.io;
using global::java.util;
using global::java.util.function;

namespace com.draravan.jopt.member.unit.nodeedge
{
    [SourceFile((string) null)]
	public class DateConnectionGroup : java.lang.Object
	{
	[Modifiers(Modifiers.Private | Modifiers.Final)]
	private com.draravan.jopt.member.unit.nodeedge.time.DateDef dateDef;

[Modifiers(Modifiers.Private | Modifiers.Final)]
[Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/TimedDistance;>;")]
	private List connections;

	/// <summary>
	/// Keeps the references it is given, with no copy and no null check.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Signature("(Lcom/draravan/jopt/member/unit/nodeedge/time/DateDef;Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/TimedDistance;>;)V")]
	public DateConnectionGroup(com.draravan.jopt.member.unit.nodeedge.time.DateDef dd, List l)
{
	this.dateDef = dd;
	this.connections = l;
}

	/// <summary>
	/// Returns the same list it was given, so changes made through it are seen by every holder of
	/// this group.
	/// </summary>
	[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/TimedDistance;>;")]
public virtual List GetConnections()
{
return this.connections;
}

public virtual com.draravan.jopt.member.unit.nodeedge.time.DateDef GetDateDef()
{
return this.dateDef;
}
}
}
