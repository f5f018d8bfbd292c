/*
 * Defines a Java-style enumeration of four route flags, each carrying its enum name, an ordinal, a
 * numeric code and a readable message, all created once in the static constructor. values returns
 * a copy of the shared array, and valueOf looks a constant up by its exact name.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.member.bucket.route {
    [global::IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/draravan/jopt/member/bucket/route/LogicEntityRouteFlag;>;Ljava/io/Serializable;")]
    [global::IKVM.Attributes.Implements(new string[] {
        "java.io.Serializable"})]
    [Serializable()]
    public sealed class LogicEntityRouteFlag : global::java.lang.Enum, global::java.io.Serializable.__Interface {
        
        // Readable text returned by getCodeMessage, fixed at construction.
        private string message;
        
        // Numeric code returned by getCode. It is separate from the ordinal and runs one higher,
        // so INACTIVE_ROUTE_FINALIZER has ordinal 3 and code 4.
        private int code;
        
        internal static LogicEntityRouteFlag FinalizedPillarForceArrangerFlag;
        public static LogicEntityRouteFlag FINALIZED_PILLARFORCEARRANGER {
            
            [global::IKVM.Attributes.HideFromJava]
            get {
                return FinalizedPillarForceArrangerFlag;
            }
        }
        
        internal static LogicEntityRouteFlag InactivePillarForceArrangerFlag;
        public static LogicEntityRouteFlag INACTIVE_PILLARFORCEARRANGER {
            
            [global::IKVM.Attributes.HideFromJava]
            get {
                return InactivePillarForceArrangerFlag;
            }
        }
        
        internal static LogicEntityRouteFlag FinalizedRouteFinalizerFlag;
        public static LogicEntityRouteFlag FINALIZED_ROUTE_FINALIZER {
            
            [global::IKVM.Attributes.HideFromJava]
            get {
                return FinalizedRouteFinalizerFlag;
            }
        }
        
        internal static LogicEntityRouteFlag InactiveRouteFinalizerFlag;
        public static LogicEntityRouteFlag INACTIVE_ROUTE_FINALIZER {
            
            [global::IKVM.Attributes.HideFromJava]
            get {
                return InactiveRouteFinalizerFlag;
            }
        }
        
        // Array in declaration order that values copies; ordinals match positions, so AllFlags[2]
        // is FINALIZED_ROUTE_FINALIZER.
        private static LogicEntityRouteFlag[] AllFlags;
        
        public int getCode() {
            return this.code;
        }
        
        public string getCodeMessage() {
            return this.message;
        }
        
        // b and c go to the Enum base as name and ordinal, while d and e become code and message.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(ILjava/lang/String;)V")]
        private LogicEntityRouteFlag(string b, int c, int d, string e) : 
                base(b, c) {
            this.code = d;
            this.message = e;
            System.GC.KeepAlive(this);
        }
        
        // Cloning means a caller that writes into the returned array cannot change what later
        // callers see.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static LogicEntityRouteFlag[] values() {
            return (LogicEntityRouteFlag[])AllFlags.Clone();
        }
        
        // Matches the declared constant name exactly, such as FINALIZED_ROUTE_FINALIZER, and not
        // the message; Enum.valueOf throws for an unknown name.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static LogicEntityRouteFlag valueOf(string str) {
            return (LogicEntityRouteFlag)global::java.lang.Enum.valueOf(
                global::ikvm.@internal.ClassLiteral<LogicEntityRouteFlag>.Value, 
                str);
        }
        
        static LogicEntityRouteFlag() {
            FinalizedPillarForceArrangerFlag = new LogicEntityRouteFlag("FINALIZED_PILLARFORCEARRANGER", 0, 1, "Finalized by PillarForceArranger");
            InactivePillarForceArrangerFlag = new LogicEntityRouteFlag("INACTIVE_PILLARFORCEARRANGER", 1, 2, "Inactive by PillarForceArranger");
            FinalizedRouteFinalizerFlag = new LogicEntityRouteFlag("FINALIZED_ROUTE_FINALIZER", 2, 3, "Finalized by RouteFinalizer");
            InactiveRouteFinalizerFlag = new LogicEntityRouteFlag("INACTIVE_ROUTE_FINALIZER", 3, 4, "Inactivated by RouteFinalizer");
            AllFlags = new LogicEntityRouteFlag[] {
                    FinalizedPillarForceArrangerFlag, 
                    InactivePillarForceArrangerFlag, 
                    FinalizedRouteFinalizerFlag, 
                    InactiveRouteFinalizerFlag};
        }
        
        // Mirrors the ordinals 0 to 3, not the codes 1 to 4, so casting an __Enum value to int
        // gives the ordinal.
        [Serializable()]
        [global::IKVM.Attributes.HideFromJava]
        public enum __Enum : int {
            
            FINALIZED_PILLARFORCEARRANGER = 0,
            
            INACTIVE_PILLARFORCEARRANGER = 1,
            
            FINALIZED_ROUTE_FINALIZER = 2,
            
            INACTIVE_ROUTE_FINALIZER = 3,
        }
        // Empty; calling it forces the static constructor so that the four constants exist.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        public static void EnsureInitialized() { }
    }
}
