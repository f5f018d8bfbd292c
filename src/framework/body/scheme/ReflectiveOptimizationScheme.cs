/*
 * Builds a fixed three-stage algorithm list for an optimization: a simultaneous savings
 * construction, then simulated annealing, then a third algorithm created by reflection from the
 * class passed to the constructor. If that reflective creation fails, a genetic algorithm takes
 * the third place. One NodeUnassignStep is built in create() and shared in two roles: it is the
 * property provider's invalid-node bucket and a post-step manager of the last two stages. The
 * class is only stored until create() reads it, and create() ends by handing over the list and
 * calling postCreate().
 */
using com.draravan.jopt.revision.algorithm;
using com.draravan.jopt.revision.algorithm.heuristic.Genetic;
using com.draravan.jopt.revision.algorithm.heuristic.Annealing;
using com.draravan.jopt.revision.algorithm.poststepmanagment;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting;
using Var_java=java;
using Var_lang=java.lang;
using Var_reflect=java.lang.reflect;
using Var_util=java.util;
using Var_xmember_unit_unassign=com.draravan.jopt.member.unit.unassign;
using Var_xrev=com.draravan.jopt.revision;
using Var_xrev_algo=com.draravan.jopt.revision.algorithm;
using Var_xrev_algo_greedy=com.draravan.jopt.revision.algorithm.greedy.Savings;
using Var_costassessor=com.draravan.jopt.assessment.costassessor;
namespace com.draravan.jopt.framework.body.scheme {
    [SourceFile(null)]
    public class ReflectiveOptimizationScheme : OptimizationSchemeBase {

        /// <summary>
        /// Only stores the class. Nothing is checked or instantiated until create() runs, so a
        /// class without the expected public constructor is found only then and is quietly replaced
        /// by the genetic fallback.
        /// </summary>
        [Signature("(Lcom/draravan/jopt/framework/body/IOptimization;Ljava/lang/Class<+Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;>;)V")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReflectiveOptimizationScheme(IOptimization io, Var_lang.Class c)
            : base(io) {
            this.algorithmClass = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void create() {
            // This single instance is registered on the property provider and added to the
            // annealing and third stages. Separate instances would no longer share that one
            // bucket.
            Var_xmember_unit_unassign.NodeUnassignStep bVar = new Var_xmember_unit_unassign.NodeUnassignStep(getCostAssessor(), getOptimization());
            getOptimization().getPropertyProvider().setInvalidNodeBucket(bVar);
            Var_util.List arrayList = new Var_util.ArrayList();
            Var_xrev_algo_greedy.SimultaneousSavingsAlgorithm.InitializeStatics7();
            // The greedy stage gets no post-step manager, unlike the two later stages.
            Var_xrev_algo_greedy.SimultaneousSavingsAlgorithm greedyAlgorithm = new Var_xrev_algo_greedy.SimultaneousSavingsAlgorithm(getCostAssessor(), getOptimization());
            ((Var_xrev_algo.IOptimizationAlgorithm)greedyAlgorithm).init();
            SimulatedAnnealingAlgorithm.InitializeStatics11();
            SimulatedAnnealingAlgorithm annealingAlgorithm = new SimulatedAnnealingAlgorithm(getCostAssessor(), getOptimization());
            ((Var_xrev_algo.IOptimizationAlgorithm)annealingAlgorithm).addPostStepManager(bVar);
            ((Var_xrev_algo.IOptimizationAlgorithm)annealingAlgorithm).init();
            Var_xrev_algo.IOptimizationAlgorithm customAlgorithm = null;
            try {
                // Looks up a public constructor taking (IEntityCostAssessor, IOptimization) and
                // calls it with this scheme's cost assessor and optimization. Both reflective
                // calls receive the cached caller id from GetCallerId().
                customAlgorithm = (Var_xrev_algo.IOptimizationAlgorithm)(object)algorithmClass.getConstructor(new Var_lang.Class[] { ClassLiteral<Var_costassessor.IEntityCostAssessor>.Value, ClassLiteral<IOptimization>.Value }, GetCallerId()).newInstance(new object[] { getCostAssessor(), getOptimization() }, GetCallerId());
            } catch (Var_lang.InstantiationException) {
                customAlgorithm = null;
            } catch (Var_lang.IllegalAccessException) {
                customAlgorithm = null;
            } catch (Var_lang.IllegalArgumentException) {
                customAlgorithm = null;
            } catch (Var_reflect.InvocationTargetException) {
                customAlgorithm = null;
            } catch (Var_lang.NoSuchMethodException) {
                customAlgorithm = null;
            } catch (Var_lang.SecurityException) {
                customAlgorithm = null;
            }
            // Null here only after one of the caught failures, since a successful newInstance
            // returns an object.
            if (customAlgorithm == null) {
                GeneticEvolutionAlgorithm.InitializeTypeData();
                customAlgorithm = new GeneticEvolutionAlgorithm(getCostAssessor(), getOptimization());
            }
            // The auto filter is added before the shared unassign step, so it is first among this
            // stage's post-step managers.
            IPostStepManager postStepManager = getAutoFilter();
            customAlgorithm.addPostStepManager(postStepManager);
            customAlgorithm.addPostStepManager(bVar);
            customAlgorithm.init();
            // The list holds the stages in this order: greedy construction, annealing, then the
            // reflective or genetic stage.
            arrayList.add((object)greedyAlgorithm);
            arrayList.add((object)annealingAlgorithm);
            arrayList.add((object)customAlgorithm);
            setOptimizationAlgorithms(arrayList);
            // Runs only after the algorithm list has been set.
            postCreate();
        }

        /// <summary>
        /// Creates the CallerIdImpl on the first call and keeps it in the static callerId. Every
        /// later call, from any instance, returns that same object.
        /// </summary>
        internal static CallerID GetCallerId() {
            if (callerId == null)
                callerId = (CallerID)new CallerIdImpl();
            return callerId;
        }

        [Modifiers(Modifiers.Private)]
        [Signature("Ljava/lang/Class<+Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;>;")]
        private Var_lang.Class algorithmClass;

        [Modifiers(Modifiers.Private | Modifiers.Static)]
        private static CallerID callerId;

        [HideFromJava]
        private sealed class CallerIdImpl : CallerID {

            internal CallerIdImpl() {
            }
        }
    }
}
