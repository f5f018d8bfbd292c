/*
 * Provides one shared Comparator that orders NodeEdgeConnectorItem objects by ascending
 * getDistanceMeter(). The static constructor creates it once, and the DistanceComparer property
 * hands out that same instance. The nested class forwards compare to a private static method and
 * delegates Comparator's default methods to IKVM helpers.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;
using com.draravan.jopt.member.unit.nodeedge;
using java.util;

namespace com.draravan.jopt.member.unit.nodeedge
{
	[SourceFile((string) null)]
	public class DistanceComparers : java.lang.Object
	{
/// <summary>
/// Set once by the static constructor and shared by every caller; nothing in this class replaces
/// it.
/// </summary>
[Signature("Ljava/util/Comparator<Lcom/draravan/jopt/member/unit/nodeedge/NodeEdgeConnectorItem;>;")]
internal static Comparator DistanceComparerInstance;

[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
public static void InitializeStatics()
{
}

/// <summary>
/// Uses Double.compare, so 80.0 against 120.5 gives a negative result, NaN sorts after every
/// number, and -0.0 sorts before 0.0.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
private static int CompareDistance(NodeEdgeConnectorItem first, NodeEdgeConnectorItem second)
{
return java.lang.Double.compare(first.getDistanceMeter(), second.getDistanceMeter());
}

[MethodImpl(MethodImplOptions.NoInlining)]
private DistanceComparers()
{
}

// Explicit static constructor to tell C# compiler
// not to mark type as beforefieldinit
static DistanceComparers()
{
// The explicit static constructor means the comparator already exists by the time any member of
// the type is first used.
DistanceComparerInstance = (Comparator)(Object)new com.draravan.jopt.member.unit.nodeedge.DistanceComparers.DistanceComparer2();
}
	[SpecialName]
	sealed class DistanceComparer2 : Comparator
	{
		public int compare(object first, object second)
{
return com.draravan.jopt.member.unit.nodeedge.DistanceComparers.CompareDistance((NodeEdgeConnectorItem) first, (NodeEdgeConnectorItem) second);
}

		/// <summary>
		/// These members carry out Comparator's default methods by delegating to IKVM's
		/// __DefaultMethods, so reversed() and the thenComparing chains behave as they do in Java.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
public Comparator thenComparing(Comparator other)
{
return Comparator.__DefaultMethods.thenComparing((Comparator) (object) this, other);
}

		[System.Runtime.CompilerServices.SpecialName]
public bool equals(object other)
{
return java.lang.Object.instancehelper_equals((object) this, other);
}

		[System.Runtime.CompilerServices.SpecialName]
public Comparator reversed()
{
return Comparator.__DefaultMethods.reversed((Comparator) (object) this);
}

		[System.Runtime.CompilerServices.SpecialName]
public Comparator thenComparing(global::java.util.function.Function keyExtractor, Comparator keyComparator)
{
return Comparator.__DefaultMethods.thenComparing((Comparator) (object) this, keyExtractor, keyComparator);
}

		[System.Runtime.CompilerServices.SpecialName]
public Comparator thenComparing(global::java.util.function.Function keyExtractor)
{
return Comparator.__DefaultMethods.thenComparing((Comparator) (object) this, keyExtractor);
}

		[System.Runtime.CompilerServices.SpecialName]
public Comparator thenComparingInt(global::java.util.function.ToIntFunction keyExtractor)
{
return Comparator.__DefaultMethods.thenComparingInt((Comparator) (object) this, keyExtractor);
}

		[System.Runtime.CompilerServices.SpecialName]
public Comparator thenComparingLong(global::java.util.function.ToLongFunction keyExtractor)
{
return Comparator.__DefaultMethods.thenComparingLong((Comparator) (object) this, keyExtractor);
}

		[System.Runtime.CompilerServices.SpecialName]
public Comparator thenComparingDouble(global::java.util.function.ToDoubleFunction keyExtractor)
{
return Comparator.__DefaultMethods.thenComparingDouble((Comparator) (object) this, keyExtractor);
}

		internal DistanceComparer2()
{
}

	}
/// <summary>
/// Always returns the single cached instance, never a new comparator.
/// </summary>
[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static)]
public static Comparator DistanceComparer {
			[HideFromJava]
			get
{
return DistanceComparerInstance;
}
		}
	}
}
