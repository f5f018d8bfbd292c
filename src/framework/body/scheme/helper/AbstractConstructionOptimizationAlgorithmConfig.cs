/*
 * Maps a chosen construction strategy to a newly built savings or assignment algorithm. A nested
 * Java-style enum defines seven named strategies, and subclasses choose one by overriding
 * algorithm(). convert() reads that choice, builds the matching algorithm from the given scheme's
 * cost assessor and optimization, and wraps it in an Optional, which is empty when no strategy is
 * chosen. The algorithm comes back as constructed: convert() neither calls init() nor adds
 * post-step managers, so the caller has to do that, as ReflectiveOptimizationScheme.create() does
 * for its stages.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.body.scheme;
using com.draravan.jopt.revision.algorithm;
using com.draravan.jopt.revision.algorithm.greedy.Savings;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting;
using Var_java=java;
using Var_lang=java.lang;
using Var_util=java.util;
using Var_xrev=com.draravan.jopt.revision;
using Var_xrev_algo=com.draravan.jopt.revision.algorithm;
namespace com.draravan.jopt.framework.body.scheme.helper {
    [SourceFile(null)]
    public abstract class AbstractConstructionOptimizationAlgorithmConfig : Var_lang.Object {
        [Serializable]
        [Signature("Ljava/lang/Enum<Lcom/draravan/jopt/framework/body/scheme/helper/AbstractConstructionOptimizationAlgorithmConfig$ConstructionOptimizationAlgorithm;>;")]
        [SourceFile(null)]
        public sealed class ConstructionOptimizationAlgorithm : Var_lang.Enum {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            internal static ConstructionOptimizationAlgorithm SimultaneousSpaceSavingsInstance;
            [Modifiers(Modifiers.Public)]
            public static ConstructionOptimizationAlgorithm SIMULTANEOUS_SPACE_SAVINGS_ALGO {
                [HideFromJava]
                get {
                    return SimultaneousSpaceSavingsInstance;
                }
            }
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            internal static ConstructionOptimizationAlgorithm PickySimultaneousSpaceSavingsInstance;
            [Modifiers(Modifiers.Public)]
            public static ConstructionOptimizationAlgorithm PICKY_SIMULTANEOUS_SPACE_SAVINGS_ALGO {
                [HideFromJava]
                get {
                    return PickySimultaneousSpaceSavingsInstance;
                }
            }
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            internal static ConstructionOptimizationAlgorithm SequentialSpaceSavingsInstance;
            [Modifiers(Modifiers.Public)]
            public static ConstructionOptimizationAlgorithm SEQUENTIAL_SPACE_SAVINGS_ALGO {
                [HideFromJava]
                get {
                    return SequentialSpaceSavingsInstance;
                }
            }
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            internal static ConstructionOptimizationAlgorithm ClusteredSequentialSpaceSavingsInstance;
            [Modifiers(Modifiers.Public)]
            public static ConstructionOptimizationAlgorithm CLUSTERED_SEQUENTIAL_SPACE_SAVINGS_ALGO {
                [HideFromJava]
                get {
                    return ClusteredSequentialSpaceSavingsInstance;
                }
            }
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            internal static ConstructionOptimizationAlgorithm ClusteredSequentialSpaceSavingsWithReassignmentInstance;
            [Modifiers(Modifiers.Public)]
            public static ConstructionOptimizationAlgorithm CLUSTERED_SEQUENTIAL_SPACE_SAVINGS_WITH_REASSIGNMENT_ALGO {
                [HideFromJava]
                get {
                    return ClusteredSequentialSpaceSavingsWithReassignmentInstance;
                }
            }
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            internal static ConstructionOptimizationAlgorithm FullAssignmentBasedInstance;
            [Modifiers(Modifiers.Public)]
            public static ConstructionOptimizationAlgorithm FULL_ASSIGNMENT_BASED_ALGO {
                [HideFromJava]
                get {
                    return FullAssignmentBasedInstance;
                }
            }
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            internal static ConstructionOptimizationAlgorithm ClusteredMultiLayerSequentialSpaceSavingsInstance;
            [Modifiers(Modifiers.Public)]
            public static ConstructionOptimizationAlgorithm CLUSTERED_MULTI_LAYER_SEQUENTIAL_SPACE_SAVINGS_ALGO {
                [HideFromJava]
                get {
                    return ClusteredMultiLayerSequentialSpaceSavingsInstance;
                }
            }
            [Modifiers(Modifiers.Private | Modifiers.Final)]
            private static ConstructionOptimizationAlgorithm[] allValues;

            /// <summary>
            /// Ordinals 0 to 6 follow declaration order, and allValues lists the constants in that same
            /// order, so values() returns them by ordinal. A new constant needs a field, a
            /// property, a line here and an entry in allValues, or values() and valueOf() will not see
            /// it.
            /// </summary>
            static ConstructionOptimizationAlgorithm() {
                SimultaneousSpaceSavingsInstance = new ConstructionOptimizationAlgorithm("SIMULTANEOUS_SPACE_SAVINGS_ALGO", 0);
                PickySimultaneousSpaceSavingsInstance = new ConstructionOptimizationAlgorithm("PICKY_SIMULTANEOUS_SPACE_SAVINGS_ALGO", 1);
                SequentialSpaceSavingsInstance = new ConstructionOptimizationAlgorithm("SEQUENTIAL_SPACE_SAVINGS_ALGO", 2);
                ClusteredSequentialSpaceSavingsInstance = new ConstructionOptimizationAlgorithm("CLUSTERED_SEQUENTIAL_SPACE_SAVINGS_ALGO", 3);
                ClusteredSequentialSpaceSavingsWithReassignmentInstance = new ConstructionOptimizationAlgorithm("CLUSTERED_SEQUENTIAL_SPACE_SAVINGS_WITH_REASSIGNMENT_ALGO", 4);
                FullAssignmentBasedInstance = new ConstructionOptimizationAlgorithm("FULL_ASSIGNMENT_BASED_ALGO", 5);
                ClusteredMultiLayerSequentialSpaceSavingsInstance = new ConstructionOptimizationAlgorithm("CLUSTERED_MULTI_LAYER_SEQUENTIAL_SPACE_SAVINGS_ALGO", 6);
                allValues = new ConstructionOptimizationAlgorithm[]{SimultaneousSpaceSavingsInstance, PickySimultaneousSpaceSavingsInstance, SequentialSpaceSavingsInstance, ClusteredSequentialSpaceSavingsInstance, ClusteredSequentialSpaceSavingsWithReassignmentInstance, FullAssignmentBasedInstance, ClusteredMultiLayerSequentialSpaceSavingsInstance};
            }

            /// <summary>
            /// The empty body only guarantees that the static constructor has run, because C# runs
            /// an explicit static constructor before the first access to any static member.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void EnsureInitialized() {
            }

            /// <summary>
            /// Private, so the seven constants made in the static constructor are the only
            /// instances. Name and ordinal are passed to Enum, which backs name() and ordinal().
            /// </summary>
            [Signature("()V")]
            [MethodImpl(MethodImplOptions.NoInlining)]
            private ConstructionOptimizationAlgorithm(string name, int ordinal)
                : base(name, ordinal) {
                GC.KeepAlive(this);
            }

            /// <summary>
            /// Returns a clone, so a caller writing into the array cannot change allValues or what
            /// later callers see. For example, values()[0] is SIMULTANEOUS_SPACE_SAVINGS_ALGO and
            /// values().Length is 7.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static ConstructionOptimizationAlgorithm[] values() {
                return (ConstructionOptimizationAlgorithm[])allValues.Clone();
            }

            /// <summary>
            /// Resolved through java.lang.Enum, so the string must match a constant name exactly,
            /// as in "FULL_ASSIGNMENT_BASED_ALGO". An unknown name throws IllegalArgumentException
            /// instead of returning null.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static ConstructionOptimizationAlgorithm valueOf(string str) {
                return (ConstructionOptimizationAlgorithm)Var_lang.Enum.valueOf(ClassLiteral<ConstructionOptimizationAlgorithm>.Value, str);
            }
        }

        /// <summary>
        /// Subclasses return the chosen strategy. Null is allowed and makes convert() return an
        /// empty Optional.
        /// </summary>
        public abstract ConstructionOptimizationAlgorithm algorithm();

        [Signature("(Lcom/draravan/jopt/framework/body/scheme/IOptimizationScheme;)Ljava/util/Optional<Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;>;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Var_util.Optional convert(IOptimizationScheme ios) {
            // Stays null unless a branch matches, and Optional.ofNullable at the end turns that
            // null into an empty Optional.
            AbstractOptimizationAlgorithm abstractOptimizationAlgorithm = null;
            // This null check has to come first because every test below calls equals on the
            // returned value.
            if (algorithm() == null) return Var_util.Optional.empty();
            // These are separate ifs rather than else-ifs, and algorithm() is called again for
            // each test. Because the constants are distinct single instances, at most one test can
            // match.
            if (algorithm().equals((object)ConstructionOptimizationAlgorithm.SimultaneousSpaceSavingsInstance))
            {
                // As in every branch here, the static initialization call comes before the
                // constructor; a new strategy branch should keep that pairing.
                SimultaneousSavingsAlgorithm.InitializeStatics7();
                // Every algorithm gets the passed scheme's cost assessor and optimization, so the
                // result is bound to that scheme rather than to this config.
                abstractOptimizationAlgorithm = new SimultaneousSavingsAlgorithm(ios.getCostAssessor(), ios.getOptimization());
            }
            if (algorithm().equals((object)ConstructionOptimizationAlgorithm.PickySimultaneousSpaceSavingsInstance))
            {
                PickySimultaneousSavingsAlgorithm.InitializeStatics6();
                abstractOptimizationAlgorithm = new PickySimultaneousSavingsAlgorithm(ios.getCostAssessor(), ios.getOptimization());
            }
            if (algorithm().equals((object)ConstructionOptimizationAlgorithm.SequentialSpaceSavingsInstance))
            {
                SequentialSavingsAlgorithm.Initialize();
                abstractOptimizationAlgorithm = new SequentialSavingsAlgorithm(ios.getCostAssessor(), ios.getOptimization());
            }
            if (algorithm().equals((object)ConstructionOptimizationAlgorithm.ClusteredSequentialSpaceSavingsInstance))
            {
                MultiAttemptSavingsAlgorithm.InitializeStatics5();
                abstractOptimizationAlgorithm = new MultiAttemptSavingsAlgorithm(ios.getCostAssessor(), ios.getOptimization());
            }
            // Clustered multi-layer maps to ParallelHybridSavingsAlgorithm and the reassignment variant
            // maps to MultiClusteringHybridSavingsAlgorithm; the constant names do not match the
            // class names, so check here before adding a strategy.
            if (algorithm().equals((object)ConstructionOptimizationAlgorithm.ClusteredMultiLayerSequentialSpaceSavingsInstance))
            {
                ParallelHybridSavingsAlgorithm.EnsureStaticInitialized();
                abstractOptimizationAlgorithm = new ParallelHybridSavingsAlgorithm(ios.getCostAssessor(), ios.getOptimization());
            }
            if (algorithm().equals((object)ConstructionOptimizationAlgorithm.ClusteredSequentialSpaceSavingsWithReassignmentInstance))
            {
                MultiClusteringHybridSavingsAlgorithm.InitializeStatics4();
                abstractOptimizationAlgorithm = new MultiClusteringHybridSavingsAlgorithm(ios.getCostAssessor(), ios.getOptimization());
            }
            if (algorithm().equals((object)ConstructionOptimizationAlgorithm.FullAssignmentBasedInstance))
            {
                ForwardAssignmentAlgorithm.InitializeStatics8();
                abstractOptimizationAlgorithm = new ForwardAssignmentAlgorithm(ios.getCostAssessor(), ios.getOptimization());
            }
            // Example: when algorithm() returns FULL_ASSIGNMENT_BASED_ALGO this yields an Optional
            // holding a ForwardAssignmentAlgorithm. A non-null constant that no branch handles
            // would also give an empty Optional here.
            return Var_util.Optional.ofNullable((object)abstractOptimizationAlgorithm);
        }

        /// <summary>
        /// The config holds no state; its only input to convert() is what algorithm() returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AbstractConstructionOptimizationAlgorithmConfig()
            : base() {
        }
    }
}
