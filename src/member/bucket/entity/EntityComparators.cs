/*
 * Supplies four shared orderings for IEntity values: ascending joined cost, descending joined
 * cost, ascending build timestamp, and joined cost with build timestamp as tie-breaker. All four
 * are built once in the static constructor and exposed through read-only properties. Each
 * hand-written ordering is a small nested Comparator whose compare casts its two arguments to
 * IEntity and forwards to a private static comparison method. The combined ordering reads the cost
 * and timestamp fields only when it runs, so it relies on the static constructor having filled
 * them in. The instances carry no state, so one of each can be shared by every sort.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.member.bucket.entity {
    public class EntityComparators : Object {
        
        /// <summary>
        /// Ascending joined-cost order, built from JoinedCostKeyExtractor, where lower cost sorts
        /// first; CompareByCostThenTimeStamp also consults it as its first step. The Signature
        /// attribute keeps its Java generic type Comparator&lt;IEntity&gt;, as on the other three
        /// fields.
        /// </summary>
        [global::IKVM.Attributes.Signature("Ljava/util/Comparator<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        internal static global::java.util.Comparator CostComparator;
        public static global::java.util.Comparator COST {
            
            [global::IKVM.Attributes.HideFromJava]
            get {
                return CostComparator;
            }
        }
        
        /// <summary>
        /// Descending joined-cost order: for costs 2.0 and 5.0 it places the 5.0 entity first.
        /// </summary>
        [global::IKVM.Attributes.Signature("Ljava/util/Comparator<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        internal static global::java.util.Comparator ReverseCostComparator;
        public static global::java.util.Comparator REVERSE_COST {
            
            [global::IKVM.Attributes.HideFromJava]
            get {
                return ReverseCostComparator;
            }
        }
        
        /// <summary>
        /// Ascending build-timestamp order, also used as the tie-breaker step in
        /// CompareByCostThenTimeStamp.
        /// </summary>
        [global::IKVM.Attributes.Signature("Ljava/util/Comparator<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        internal static global::java.util.Comparator TimestampComparator;
        public static global::java.util.Comparator TIMESTAMP {
            
            [global::IKVM.Attributes.HideFromJava]
            get {
                return TimestampComparator;
            }
        }
        
        /// <summary>
        /// Cost-then-timestamp order: lower joined cost wins, and equal costs fall back to the
        /// smaller build timestamp.
        /// </summary>
        [global::IKVM.Attributes.Signature("Ljava/util/Comparator<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        internal static global::java.util.Comparator LowestCostHighestAgeComparator;
        public static global::java.util.Comparator LOWEST_COST_HIGHEST_AGE_FIRST {
            
            [global::IKVM.Attributes.HideFromJava]
            get {
                return LowestCostHighestAgeComparator;
            }
        }
        
        /// <summary>
        /// Has no body; calling it only makes the runtime run the static constructor, which C# does
        /// before the first access to any static member of a type that declares one, so callers can
        /// force the comparators into existence up front.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        public static void EnsureInitialized() {
        }
        
        /// <summary>
        /// Key extractor handed to Comparator.comparingDouble to build the ascending cost order; it
        /// reads getJoinedCost from the argument cast to IEntity.
        /// </summary>
        [SpecialName()]
        private sealed class JoinedCostKeyExtractor : global::java.util.function.ToDoubleFunction {
            
            internal JoinedCostKeyExtractor() {
            }
            
            public double applyAsDouble(object a) {
                return ((global::com.draravan.jopt.member.bucket.entity.IEntity)a) .getJoinedCost() ;
            }
        }
        
        /// <summary>
        /// The arguments are swapped so higher cost sorts first: with a at 2.0 and b at 5.0,
        /// Double.compare(5.0, 2.0) returns 1, placing a after b. Double.compare treats NaN as
        /// larger than every number and -0.0 as smaller than 0.0, so a NaN cost comes first in this
        /// order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int CompareByJoinedCostDescending(
                global::com.draravan.jopt.member.bucket.entity.IEntity a, 
                global::com.draravan.jopt.member.bucket.entity.IEntity b) {
            return global::java.lang.Double.compare(
                        b.getJoinedCost(), 
                        a.getJoinedCost()
                    );
        }
        
        /// <summary>
        /// Descending cost comparator; the remaining members forward to the Comparator interface's
        /// default methods, so chaining such as reversed or thenComparing works on it.
        /// </summary>
        [SpecialName()]
        private sealed class ReverseCostOrder : global::java.util.Comparator {
            
            internal ReverseCostOrder() {
            }
            
            /// <summary>
            /// An argument that is not an IEntity fails the cast, and a null one fails when its
            /// cost is read.
            /// </summary>
            public int compare(object a, object b) {
                return com.draravan.jopt.member.bucket.entity.EntityComparators.CompareByJoinedCostDescending(((global::com.draravan.jopt.member.bucket.entity.IEntity)a)
                        , ((global::com.draravan.jopt.member.bucket.entity.IEntity)b));
            }
            [SpecialName()]
            public global::java.util.Comparator thenComparing(
                    global::java.util.Comparator a) {
                return global::java.util.Comparator.__DefaultMethods.thenComparing(this, a);
            }
            /// <summary>
            /// Equality is the inherited object identity, so two distinct instances never compare
            /// equal.
            /// </summary>
            [SpecialName()]
            public bool equals(object a) {
                return global::java.lang.Object.instancehelper_equals(this, a);
            }
            
            [SpecialName()]
            public global::java.util.Comparator reversed() {
                return global::java.util.Comparator.__DefaultMethods.reversed(this);
            }
            
            [SpecialName()]
            public global::java.util.Comparator thenComparing(
                    global::java.util.function.Function a, 
                    global::java.util.Comparator b) {
                return global::java.util.Comparator.__DefaultMethods.thenComparing(this, a, b);
            }
            
            [SpecialName()]
            public global::java.util.Comparator thenComparing(
                    global::java.util.function.Function a) {
                return global::java.util.Comparator.__DefaultMethods.thenComparing(this, a);
            }
            
            [SpecialName()]
            public global::java.util.Comparator thenComparingInt(
                    global::java.util.function.ToIntFunction a) {
                return global::java.util.Comparator.__DefaultMethods.thenComparingInt(this, a);
            }
            
            [SpecialName()]
            public global::java.util.Comparator thenComparingLong(
                    global::java.util.function.ToLongFunction a) {
                return global::java.util.Comparator.__DefaultMethods.thenComparingLong(this, a);
            }
            
            [SpecialName()]
            public global::java.util.Comparator thenComparingDouble(
                    global::java.util.function.ToDoubleFunction a) {
                return global::java.util.Comparator.__DefaultMethods.thenComparingDouble(this, a);
            }
        }
        
        /// <summary>
        /// Long.compare returns the sign without subtracting, so timestamps far apart, such as
        /// Long.MIN_VALUE and 1, cannot overflow into the wrong sign; the smaller timestamp sorts
        /// first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int CompareByBuildTimeStamp(
                global::com.draravan.jopt.member.bucket.entity.IEntity a, 
                global::com.draravan.jopt.member.bucket.entity.IEntity b) {
            return global::java.lang.Long.compare(
                        a.getBuildTimeStamp(), 
                        b.getBuildTimeStamp()
                    );
        }
        
        /// <summary>
        /// Ascending timestamp comparator; its extra members forward to the interface default
        /// methods in the same way as ReverseCostOrder.
        /// </summary>
        [SpecialName()]
        private sealed class TimestampOrder : global::java.util.Comparator {
            
            internal TimestampOrder() {
            }
            
            /// <summary>
            /// Forwards in argument order; the cast and null behaviour match
            /// ReverseCostOrder.compare.
            /// </summary>
            public int compare(object a, object b) {
                return com.draravan.jopt.member.bucket.entity.EntityComparators.CompareByBuildTimeStamp(((global::com.draravan.jopt.member.bucket.entity.IEntity)a)
                        , ((global::com.draravan.jopt.member.bucket.entity.IEntity)b));
            }
            [SpecialName()]
            public global::java.util.Comparator thenComparing(
                    global::java.util.Comparator a) {
                return global::java.util.Comparator.__DefaultMethods.thenComparing(this, a);
            }
            [SpecialName()]
            public bool equals(object a) {
                return global::java.lang.Object.instancehelper_equals(this, a);
            }
            
            [SpecialName()]
            public global::java.util.Comparator reversed() {
                return global::java.util.Comparator.__DefaultMethods.reversed(this);
            }
            
            [SpecialName()]
            public global::java.util.Comparator thenComparing(
                    global::java.util.function.Function a, 
                    global::java.util.Comparator b) {
                return global::java.util.Comparator.__DefaultMethods.thenComparing(this, a, b);
            }
            
            [SpecialName()]
            public global::java.util.Comparator thenComparing(
                    global::java.util.function.Function a) {
                return global::java.util.Comparator.__DefaultMethods.thenComparing(this, a);
            }
            
            [SpecialName()]
            public global::java.util.Comparator thenComparingInt(
                    global::java.util.function.ToIntFunction a) {
                return global::java.util.Comparator.__DefaultMethods.thenComparingInt(this, a);
            }
            
            [SpecialName()]
            public global::java.util.Comparator thenComparingLong(
                    global::java.util.function.ToLongFunction a) {
                return global::java.util.Comparator.__DefaultMethods.thenComparingLong(this, a);
            }
            
            [SpecialName()]
            public global::java.util.Comparator thenComparingDouble(
                    global::java.util.function.ToDoubleFunction a) {
                return global::java.util.Comparator.__DefaultMethods.thenComparingDouble(this, a);
            }
        }
        
        /// <summary>
        /// Example: costs 3.0 and 3.0 with timestamps 100 and 40 give 0 from the cost step, so the
        /// timestamp step returns a positive value and the entity built at 40 goes first. Costs 2.0
        /// and 3.0 return at the cost step, whatever the timestamps are.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int CompareByCostThenTimeStamp(
                global::com.draravan.jopt.member.bucket.entity.IEntity a, 
                global::com.draravan.jopt.member.bucket.entity.IEntity b) {
            int c = CostComparator.compare(
                        a, 
                        b
                    );
            if (c != 0) {
                return c;
            }
            return TimestampComparator.compare(
                        a, 
                        b
                    );
        }
        
        /// <summary>
        /// Comparator behind LOWEST_COST_HIGHEST_AGE_FIRST; its chaining members forward to the
        /// interface default methods.
        /// </summary>
        [SpecialName()]
        private sealed class CostThenAgeOrder : global::java.util.Comparator {
            
            internal CostThenAgeOrder() {
            }
            
            public int compare(object a, object b) {
                return com.draravan.jopt.member.bucket.entity.EntityComparators.CompareByCostThenTimeStamp(((global::com.draravan.jopt.member.bucket.entity.IEntity)a)
                        , ((global::com.draravan.jopt.member.bucket.entity.IEntity)b));
            }
            [SpecialName()]
            public global::java.util.Comparator thenComparing(
                    global::java.util.Comparator a) {
                return global::java.util.Comparator.__DefaultMethods.thenComparing(this, a);
            }
            [SpecialName()]
            public bool equals(object a) {
                return global::java.lang.Object.instancehelper_equals(this, a);
            }
            
            [SpecialName()]
            public global::java.util.Comparator reversed() {
                return global::java.util.Comparator.__DefaultMethods.reversed(this);
            }
            
            [SpecialName()]
            public global::java.util.Comparator thenComparing(
                    global::java.util.function.Function a, 
                    global::java.util.Comparator b) {
                return global::java.util.Comparator.__DefaultMethods.thenComparing(this, a, b);
            }
            
            [SpecialName()]
            public global::java.util.Comparator thenComparing(
                    global::java.util.function.Function a) {
                return global::java.util.Comparator.__DefaultMethods.thenComparing(this, a);
            }
            
            [SpecialName()]
            public global::java.util.Comparator thenComparingInt(
                    global::java.util.function.ToIntFunction a) {
                return global::java.util.Comparator.__DefaultMethods.thenComparingInt(this, a);
            }
            
            [SpecialName()]
            public global::java.util.Comparator thenComparingLong(
                    global::java.util.function.ToLongFunction a) {
                return global::java.util.Comparator.__DefaultMethods.thenComparingLong(this, a);
            }
            
            [SpecialName()]
            public global::java.util.Comparator thenComparingDouble(
                    global::java.util.function.ToDoubleFunction a) {
                return global::java.util.Comparator.__DefaultMethods.thenComparingDouble(this, a);
            }
        }
        
        /// <summary>
        /// Each field is assigned exactly once here. CostThenAgeOrder reads CostComparator and
        /// TimestampComparator only inside compare, and by then this whole constructor has
        /// finished.
        /// </summary>
        static EntityComparators() {
            CostComparator = global::java.util.Comparator.comparingDouble(new global::com.draravan.jopt.member.bucket.entity.EntityComparators.JoinedCostKeyExtractor());
            ReverseCostComparator = new global::com.draravan.jopt.member.bucket.entity.EntityComparators.ReverseCostOrder();
            TimestampComparator = new global::com.draravan.jopt.member.bucket.entity.EntityComparators.TimestampOrder();
            LowestCostHighestAgeComparator = new global::com.draravan.jopt.member.bucket.entity.EntityComparators.CostThenAgeOrder();
        }
        
        /// <summary>
        /// Private and empty: the class only exposes static comparators, and nothing outside can
        /// create an instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private EntityComparators() {
        }
    }
}
