/*
 * Defines the contract for an element of an optimization model and the four kinds ("flavours")
 * such an element can be. The interface covers several concerns: identity (id, location id,
 * constraint alias), position (latitude/longitude or a Position), duty hours, extra info, and
 * connections to other elements looked up by element. Collections are typed as raw Java List, Set
 * and Optional, and the Signature attributes record their element types. The nested flavour class
 * builds its four constants once in its static constructor, in ordinal order 0 to 3. values() and
 * valueOf(string) then read from that shared set.
 */
using System;

namespace com.draravan.jopt.member.unit
{
	[global::IKVM.Attributes.Implements(new string[] { "java.io.Serializable" })]
	[global::IKVM.Attributes.SourceFile(null)]
	public interface IOptimizationElement : global::java.io.Serializable.__Interface
	{

        // The list is raw, but its Signature records that every entry is an IDutyHours.
        [global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/hours/IDutyHours;>;")]
		global::java.util.List getDutyHours();


		string getId();


		bool hasRealGeoLocation();


        global::com.draravan.jopt.member.unit.node.controller.IPreferredHoursInteractionController getPreferredHoursInteractionController();


		double getLatitude();


		double getLongitude();


        // The Signature wildcard means the list may hold IDutyHours or any subtype of it.
        [global::IKVM.Attributes.Signature("(Ljava/util/List<+Lcom/draravan/jopt/member/unit/hours/IDutyHours;>;)V")]
		void setDutyHours(global::java.util.List l);


		void forceSetId(string str);


        global::com.draravan.jopt.config.types.Position getPosition();


		void setLatitude(double d);


		void setLongitude(double d);


		// Returns a java.util.Optional of String, so the absence of an alias is an empty Optional
		// rather than null in the declared contract.
		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		global::java.util.Optional getConstraintAliasId();


        global::com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour getFlavour();


		void setId(string str);


        // Looks up the connector item tied to the given element; the parameter is the other end of
        // the connection, not this element.
        global::com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem getNodeConnection(global::com.draravan.jopt.member.unit.IOptimizationElement ioe);


        // The raw list holds INodeConnectorItem entries, as its Signature records.
        [global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;>;")]
		global::java.util.List getNodeConnections();


        // Takes only the connector item, unlike the obsolete two-argument putNodeConnection, which
        // also took the element.
        void putNodeConnectionFromElement(global::com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem inci);


		// Marked obsolete for both .NET and Java callers; putNodeConnectionFromElement is the
		// one-argument alternative declared here.
		[global::System.Obsolete()]
		[global::java.lang.Deprecated()]
		void putNodeConnection(global::com.draravan.jopt.member.unit.IOptimizationElement ioe, global::com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem inci);


		[global::System.Obsolete()]
		[global::java.lang.Deprecated()]
		void setDistMatrixId(int i);


		[global::System.Obsolete()]
		[global::java.lang.Deprecated()]
		int getDistMatrixId();


        // Keyed by the other element, matching the parameter of getNodeConnection.
        void removeNodeConnection(global::com.draravan.jopt.member.unit.IOptimizationElement ioe);


        // Its Signature records that the set holds IOptimizationElement instances.
        [global::IKVM.Attributes.Signature("()Ljava/util/Set<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		global::java.util.Set getNodeConnectionKeySet();


        void setPosition(global::com.draravan.jopt.config.types.Position p);


        void setLocationId(string str);


		string getLocationId();


        void setExtraInfo(string str);


		// Like getConstraintAliasId, the Signature records an Optional of String, so a missing
		// value is expressed as an empty Optional.
		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		global::java.util.Optional getExtraInfo();


		void setConstraintAliasId(string str);


        // A Java-style enum, modelled as a sealed subclass of java.lang.Enum, with one shared
        // instance per constant and a parallel __Enum for .NET switch use.
        [global::System.Serializable()]
		[global::IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/draravan/jopt/member/unit/IOptimizationElement$OptimizationElementFlavour;>;")]
		[global::IKVM.Attributes.SourceFile(null)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public sealed class OptimizationElementFlavour : global::java.lang.Enum
		{

            /// <summary>
            /// Backing field for the GEO_NODE_FLAVOUR property and the first entry of AllValues.
            /// </summary>
            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
            internal static global::com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour GeoNodeFlavourValue;


            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
            internal static global::com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour GeoResourceFlavourValue;


            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
            internal static global::com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour EventNodeFlavourValue;


            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
            internal static global::com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour PillarFlavourValue;


            /// <summary>
            /// Holds the four constants in ordinal order; values() hands out copies of it, never
            /// the array itself.
            /// </summary>
            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
            private static global::com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour[] AllValues;


            /// <summary>
            /// Each member's number equals the ordinal passed to the matching constructor call, for
            /// example PILLAR_FLAVOUR = 3 matches ("PILLAR_FLAVOUR", 3).
            /// </summary>
            [global::System.Serializable()]
            [global::IKVM.Attributes.HideFromJava]
            public enum __Enum : int
            {
                GEO_NODE_FLAVOUR = 0,
                GEO_RESOURCE_FLAVOUR = 1,
                EVENT_NODE_FLAVOUR = 2,
                PILLAR_FLAVOUR = 3
            }


            /// <summary>
            /// The body is empty; a call to this static method still makes the runtime run the
            /// static constructor first, so all constants exist afterwards.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::System.Runtime.CompilerServices.SpecialName]
            public static void RunStaticInitializer()
            {
            }


            /// <summary>
            /// Private, so the four instances made in the static constructor are the only ones; the
            /// name and ordinal go to the java.lang.Enum base.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Signature("()V")]
            private OptimizationElementFlavour(string b, int c)
                : base(b, c)
            {
                // Keeps the new instance reachable until the constructor returns.
                GC.KeepAlive(this);
            }


            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static global::com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour[] values()
            {
                // Clone makes a shallow copy, so a caller that overwrites or sorts the returned
                // array leaves AllValues untouched; the constant objects themselves are shared.
                return (global::com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour[])AllValues.Clone();
            }


            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static global::com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour valueOf(string str)
            {
                // The name must match a constant exactly, so "PILLAR_FLAVOUR" yields
                // PillarFlavourValue; java.lang.Enum.valueOf throws IllegalArgumentException for
                // an unknown name and NullPointerException for null.
                return (global::com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour)global::java.lang.Enum.valueOf(ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour>.Value, str);
            }


            /// <summary>
            /// The getter is hidden from Java callers by its attribute and returns the same
            /// instance on every call.
            /// </summary>
            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
            public static global::com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour GEO_NODE_FLAVOUR
            {
                [global::IKVM.Attributes.HideFromJava]
                get
                {
                    return GeoNodeFlavourValue;
                }
            }


            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
            public static global::com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour GEO_RESOURCE_FLAVOUR
            {
                [global::IKVM.Attributes.HideFromJava]
                get
                {
                    return GeoResourceFlavourValue;
                }
            }


            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
            public static global::com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour EVENT_NODE_FLAVOUR
            {
                [global::IKVM.Attributes.HideFromJava]
                get
                {
                    return EventNodeFlavourValue;
                }
            }


            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
            public static global::com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour PILLAR_FLAVOUR
            {
                [global::IKVM.Attributes.HideFromJava]
                get
                {
                    return PillarFlavourValue;
                }
            }


            /// <summary>
            /// Each backing field must be assigned before AllValues is built, or the array would
            /// capture null entries.
            /// </summary>
            static OptimizationElementFlavour()
            {
                GeoNodeFlavourValue = new global::com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour("GEO_NODE_FLAVOUR", 0);
                GeoResourceFlavourValue = new global::com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour("GEO_RESOURCE_FLAVOUR", 1);
                EventNodeFlavourValue = new global::com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour("EVENT_NODE_FLAVOUR", 2);
                PillarFlavourValue = new global::com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour("PILLAR_FLAVOUR", 3);
                // The array order sets the order of values(): GEO_NODE, GEO_RESOURCE, EVENT_NODE,
                // PILLAR, matching ordinals 0 to 3.
                AllValues = new global::com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour[] { GeoNodeFlavourValue, GeoResourceFlavourValue, EventNodeFlavourValue, PillarFlavourValue };
            }
		}
	}
}
