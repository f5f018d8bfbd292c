/*
 * Declares the contract of a serializable external connection provider. The provider returns lists
 * of node connector items, either for one pair of elements with a resource or for a whole map from
 * each element to its candidate elements. It also reports how its connections are to be serialized
 * to JSON. The nested JSONConnectionSerializationMode is a Java-style enum whose four modes are
 * built in a fixed order in its static constructor; public properties expose the instances, and
 * values and valueOf give the usual enum lookups.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using java.util;

namespace com.draravan.jopt.member.unit.nodeedge.externalprovider
{
    /// <summary>
    /// Implementations are Serializable, because the interface extends java.io.Serializable.
    /// </summary>
    [ImplementsAttribute(new string[] {
        "java.io.Serializable"})]
    [SourceFile(null)]
    public interface IExternalConnectionProvider : java.io.Serializable.__Interface
    {
        // Connections between two elements for the given resource, returned as a list of connector
        // items.
        [Signature("(Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/unit/resource/IResource;)Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;>;")]
        List getConnection(IOptimizationElement ioe1, IOptimizationElement ioe2, com.draravan.jopt.member.unit.resource.IResource ir);

        // Takes a map from each element to the elements it may connect to, plus the caller, and
        // returns connector items. ExternalConnectionLinker attaches each returned item to its
        // from element and then passes the list to the connector.
        [Signature("(Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;>;Lcom/draravan/jopt/member/unit/nodeedge/externalprovider/IConnectionProviderCaller;)Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;>;")]
        List getConnections(Map m, IConnectionProviderCaller icpc);

        // Tells which of the four JSONConnectionSerializationMode values applies to this
        // provider's connections.
        JSONConnectionSerializationMode getJSONConnectionSerializationMode();

        [InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        [System.Serializable]
        [Signature("Ljava/lang/Enum<Lcom/draravan/jopt/member/unit/nodeedge/externalprovider/IExternalConnectionProvider$JSONConnectionSerializationMode;>;")]
        [SourceFile(null)]
        [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
        public sealed class JSONConnectionSerializationMode : java.lang.Enum
        {
            /// <summary>
            /// Backing fields for the public properties below; each is set once, by the static
            /// constructor.
            /// </summary>
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            internal static JSONConnectionSerializationMode SkipMode;

            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            internal static JSONConnectionSerializationMode HybridRouteBasedMode;

            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            internal static JSONConnectionSerializationMode HybridSeenMode;

            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            internal static JSONConnectionSerializationMode FullMode;

            /// <summary>
            /// All four modes in ordinal order; values returns a copy of this array.
            /// </summary>
            [Modifiers(Modifiers.Private | Modifiers.Synthetic | Modifiers.Static | Modifiers.Final)]
            private static JSONConnectionSerializationMode[] allModes;

            /// <summary>
            /// Has an empty body; the modes are created in the static constructor.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [SpecialName]
            public static void InitializeModes()
            {
            }

            /// <summary>
            /// Name and ordinal are passed to java.lang.Enum, which returns them from name() and
            /// ordinal(); only the static constructor creates instances.
            /// </summary>
            [Signature("()V")]
            [MethodImpl(MethodImplOptions.NoInlining)]
            private JSONConnectionSerializationMode(string name, int ordinal) : base(name, ordinal)
            {
                GC.KeepAlive(this);
            }

            /// <summary>
            /// Clones the array, so a caller that changes the result cannot change what later calls
            /// see.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static JSONConnectionSerializationMode[] values()
            {
                return (JSONConnectionSerializationMode[])allModes.Clone();
            }

            /// <summary>
            /// Looks a mode up by its exact constant name, e.g. "HYBRID_SEEN" gives HybridSeenMode;
            /// java.lang.Enum.valueOf throws IllegalArgumentException for an unknown name.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static JSONConnectionSerializationMode valueOf(string str)
            {
                return (JSONConnectionSerializationMode)java.lang.Enum.valueOf(ClassLiteral<com.draravan.jopt.member.unit.nodeedge.externalprovider.IExternalConnectionProvider.JSONConnectionSerializationMode>.Value, str);
            }

            /// <summary>
            /// Creation order fixes the ordinals: SKIP 0, HYBRID_ROUTE_BASED 1, HYBRID_SEEN 2, FULL
            /// 3. allModes lists the modes in the same order, so values matches the ordinals.
            /// </summary>
            static JSONConnectionSerializationMode()
            {
                SkipMode = new JSONConnectionSerializationMode("SKIP", 0);
                HybridRouteBasedMode = new JSONConnectionSerializationMode("HYBRID_ROUTE_BASED", 1);
                HybridSeenMode = new JSONConnectionSerializationMode("HYBRID_SEEN", 2);
                FullMode = new JSONConnectionSerializationMode("FULL", 3);
                allModes = new JSONConnectionSerializationMode[] { SkipMode, HybridRouteBasedMode, HybridSeenMode, FullMode };
            }

            /// <summary>
            /// The property names match the Java constant names, while the fields behind them use
            /// other names.
            /// </summary>
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            public static com.draravan.jopt.member.unit.nodeedge.externalprovider.IExternalConnectionProvider.JSONConnectionSerializationMode SKIP
            {
                [HideFromJava]
                get
                {
                    return SkipMode;
                }
            }

            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            public static com.draravan.jopt.member.unit.nodeedge.externalprovider.IExternalConnectionProvider.JSONConnectionSerializationMode HYBRID_ROUTE_BASED
            {
                [HideFromJava]
                get
                {
                    return HybridRouteBasedMode;
                }
            }

            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            public static com.draravan.jopt.member.unit.nodeedge.externalprovider.IExternalConnectionProvider.JSONConnectionSerializationMode HYBRID_SEEN
            {
                [HideFromJava]
                get
                {
                    return HybridSeenMode;
                }
            }

            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            public static com.draravan.jopt.member.unit.nodeedge.externalprovider.IExternalConnectionProvider.JSONConnectionSerializationMode FULL
            {
                [HideFromJava]
                get
                {
                    return FullMode;
                }
            }

            /// <summary>
            /// A .NET enum with the same names in the same order, so each member's numeric value
            /// equals the matching mode's ordinal.
            /// </summary>
            [System.Serializable]
            [HideFromJava]
            public enum __Enum
            {
                SKIP,
                HYBRID_ROUTE_BASED,
                HYBRID_SEEN,
                FULL
            }
        }
    }
}
