/*
 * Defines a Java-style enum with two constants, CONSTRUCTION (ordinal 0, code 1) and PILLAR_DROP
 * (ordinal 1, code 2). Each constant carries a numeric code and a text message, and it is passed
 * around as an IConnectionProviderCaller. The static constructor builds both constants and the
 * array behind values(). The public properties and the iml/imm accessors all return those same two
 * instances, and __Enum mirrors the ordinals for .NET callers.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;
using com.draravan.jopt.member.unit.nodeedge.externalprovider;
using global::com.draravan.jopt.member.unit.nodeedge;
using global::ikvm.@internal;
using global::java.io;
using global::java.util;

namespace com.draravan.jopt.member.unit.nodeedge.externalprovider
{
	    [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
    [SourceFile((string) null)]
    [Signature("Ljava/lang/Enum<Lcom/draravan/jopt/member/unit/nodeedge/externalprovider/ConnectionProviderCaller;>;Lcom/draravan/jopt/member/unit/nodeedge/externalprovider/IConnectionProviderCaller;")]
	[System.Serializable]
	[Implements(new string[] { "com.draravan.jopt.member.unit.nodeedge.externalprovider.IConnectionProviderCaller" })]
	public sealed class ConnectionProviderCaller : java.lang.Enum, IConnectionProviderCaller
{
	// Created once by the static constructor; the CONSTRUCTION property and iml both return it.
	[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
	internal static ConnectionProviderCaller construction;

	[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
	internal static ConnectionProviderCaller pillarDrop;

	// The names the callers use for the two constants.
	internal static ConnectionProviderCaller iml => construction;

	// Returns pillarDrop, the same instance as PILLAR_DROP.
	internal static ConnectionProviderCaller imm => pillarDrop;

	// Set only by the private constructor; getCallerMessage and toString read it.
	private string message = null;

	// Separate from the ordinal: CONSTRUCTION has ordinal 0 but code 1.
	private int callerCode;

	// Kept in declaration order. values() hands out copies so this array cannot be changed from
	// outside.
	[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
	private static global::com.draravan.jopt.member.unit.nodeedge.externalprovider.ConnectionProviderCaller[] allValues;

	[MethodImpl(MethodImplOptions.NoInlining)]
	[SpecialName]
	public static void InitializeStatics()
{
}

	// Name and ordinal go to java.lang.Enum; code and message are stored on the constant.
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Signature("(ILjava/lang/String;)V")]
private ConnectionProviderCaller(string name, int ordinal, int code, string callerMessage) : base(name, ordinal)
{
	this.message = callerMessage;
	((ConnectionProviderCaller) this).callerCode = code;
	System.GC.KeepAlive((object) this);
}

	// Each call clones the array, so a caller that writes into the result does not affect later
	// calls.
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static global::com.draravan.jopt.member.unit.nodeedge.externalprovider.ConnectionProviderCaller[] values()
{
return (global::com.draravan.jopt.member.unit.nodeedge.externalprovider.ConnectionProviderCaller[]) allValues.Clone();
}

	// Delegates to java.lang.Enum.valueOf, so only the exact names "CONSTRUCTION" and
	// "PILLAR_DROP" match and any other name throws IllegalArgumentException.
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static global::com.draravan.jopt.member.unit.nodeedge.externalprovider.ConnectionProviderCaller valueOf(string str)
{
return (global::com.draravan.jopt.member.unit.nodeedge.externalprovider.ConnectionProviderCaller) (object) java.lang.Enum.valueOf(ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.nodeedge.externalprovider.ConnectionProviderCaller>.Value, str);
}

	public string getCallerMessage()
{
return this.message;
}

	public int getCallerCode()
{
return this.callerCode;
}

	// Formats code then message; for PILLAR_DROP this gives "ConnectionProiderCall(2, Dropping a
	// pillar.)".
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override string toString()
{
return java.lang.String.format("ConnectionProiderCall(%s, %s)", new object[] {java.lang.Integer.valueOf(this.callerCode), this.message});
}

	[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
	public static global::com.draravan.jopt.member.unit.nodeedge.externalprovider.ConnectionProviderCaller CONSTRUCTION {
			[HideFromJava]
			get
{
return construction;
}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
	public static global::com.draravan.jopt.member.unit.nodeedge.externalprovider.ConnectionProviderCaller PILLAR_DROP {
			[HideFromJava]
			get
{
return pillarDrop;
}
		}

// Explicit static constructor to tell C# compiler
// not to mark type as beforefieldinit
static ConnectionProviderCaller()
{
// Construction order sets the ordinals; allValues below must list the constants in that same
// order.
construction = new global::com.draravan.jopt.member.unit.nodeedge.externalprovider.ConnectionProviderCaller("CONSTRUCTION",(int) 0,(int) 1,(string) "Calling elements after construction.");
pillarDrop = new global::com.draravan.jopt.member.unit.nodeedge.externalprovider.ConnectionProviderCaller("PILLAR_DROP",(int) 1,(int) 2,(string) "Dropping a pillar.");

allValues = new global::com.draravan.jopt.member.unit.nodeedge.externalprovider.ConnectionProviderCaller[] {construction, pillarDrop};
}

// Values match the Java ordinals, 0 and 1, not the caller codes, 1 and 2.
[System.Serializable]
[HideFromJava]
    public enum __Enum : int {
	CONSTRUCTION = 0,
	PILLAR_DROP = 1,
	}
}
}
