/*
 * Construction algorithm that rebuilds the first entity of a working list by clearing its routes
 * and greedily assigning all of its arranger's nodes, page by page. prepareRun must come first: it
 * stores the list, picks the entity and captures its node and resource sets from the entity
 * arranger. performSingleStep then clears every route's optimizable elements and hands each page
 * of nodes to AssignElements, which selects the best entity copy through GreedySearchHelpers and
 * runs a 2-opt pass. settleRun finishes with two more 2-opt passes and a final best-copy
 * selection. The run is declared as one iteration and one repetition.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using java.util;
using java.util.function;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.firstentitycreation.reassign;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.revision.algorithm;
using com.draravan.jopt.revision.algorithm.greedy.util;
using com.draravan.jopt.revision.algorithm.heuristic.helper.operatorselection;

namespace com.draravan.jopt.revision.algorithm.greedy.Savings
{
    public class ForwardAssignmentAlgorithm : AbstractOptimizationAlgorithm
    {
        public const string AlgorithmTitle = "AssignmentBasedForwardAlgo";
        [Signature("Ljava/util/Set<Lcom/draravan/jopt/member/unit/resource/IResource;>;")]
        private Set resources;
        /// <summary>
        /// Node set captured from the entity arranger in prepareRun; performSingleStep copies it
        /// into a list before paging.
        /// </summary>
        [Signature("Ljava/util/Set<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
        private Set optimizationElements;
        /// <summary>
        /// Entity list handed to prepareRun; only element 0 is worked on, but both working-list
        /// getters return the full list.
        /// </summary>
        [Signature("Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        private List entityWorkingList;
        private IEntity currentEntity;
        /// <summary>
        /// Created once per instance and reused for every page assignment and for the final
        /// selection.
        /// </summary>
        private ReassignPointFinder reassignPointFinder;

        [HideFromJava]
        [MethodImpl(MethodImplOptions.NoInlining)]
        static ForwardAssignmentAlgorithm()
        {
            // Runs the base class's static initialization when this type is first used.
            AbstractOptimizationAlgorithm.InitializeStatics();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void InitializeStatics8()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ForwardAssignmentAlgorithm(IEntityCostAssessor ieca, com.draravan.jopt.framework.body.IOptimization io)
          : base(ieca, io)
        {
            reassignPointFinder = new ReassignPointFinder();
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ClearRoute(com.draravan.jopt.member.bucket.route.ILogicEntityRoute k)
        {
            // Clears both regular and optional optimizable elements, so the following assignment
            // starts from empty routes.
            k.clearOptimizableElements();
            k.clearOptionalOptimizableElements();
        }

        [Modifiers(Modifiers.Private | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AssignElements(List k)
        {
            // Best-copy selection gets this page as a fresh HashSet plus a flag that is true only
            // for pages of more than 100 elements; a 2-opt pass with both arguments set to 100
            // follows.
            GreedySearchHelpers.SelectBestEntityCopy(currentEntity, this.getAssessor(), this.getOptimization().getUnassignNodeManager(), reassignPointFinder, new HashSet((Collection)k), k.size() > 100, false);
            GreedySearchHelpers.RunTwoOptImprovement(this.getAssessor(), currentEntity, 100, 100);
        }

        [Signature("(Ljava/util/Set<Lcom/draravan/jopt/member/unit/resource/IResource;>;)V")]
        public virtual void SetResources(Set s)
        {
            resources = s;
        }

        [Signature("()Ljava/util/Set<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
        public virtual Set GetOptimizationElements()
        {
            return optimizationElements;
        }

        [Signature("(Ljava/util/Set<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)V")]
        public virtual void SetOptimizationElements(Set s)
        {
            optimizationElements = s;
        }

        [Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        public override List getDistinctEntityWorkingList()
        {
            return entityWorkingList;
        }

        /// <summary>
        /// Delegates to the two-argument constructor with a null optimization.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ForwardAssignmentAlgorithm(IEntityCostAssessor ieca)
          : this(ieca, (com.draravan.jopt.framework.body.IOptimization)null)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)V")]
        public override void prepareRun(List l)
        {
            // Rejects null or empty lists before element 0 is read, and rejects an entity without
            // an arranger, since both the node and resource sets come from it.
            if (l == null || l.isEmpty())
            {
                throw new IllegalArgumentException("Entities can not be empty or null.");
            }
            if (((IEntity)l.@get(0)).getEntityArranger() == null)
            {
                throw new IllegalArgumentException("Underlying EntityArranger can not be null.");
            }
            // These assignments set the state every later step reads; calling performSingleStep or
            // settleRun earlier would dereference a null currentEntity.
            entityWorkingList = l;
            currentEntity = (IEntity)l.@get(0);
            SetOptimizationElements(currentEntity.getEntityArranger().getNodesSet());
            SetResources(currentEntity.getEntityArranger().getResourcesSet());
        }

        [Signature("()Ljava/util/Set<Lcom/draravan/jopt/member/unit/resource/IResource;>;")]
        public virtual Set GetResources()
        {
            return resources;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void performSingleStep()
        {
            ((Iterable)currentEntity.getRoutes()).forEach(new RouteClearConsumer());
            // Element order follows the set's iteration order at copy time.
            int size = GetOptimizationElements().size();
            ArrayList elementList = new ArrayList((Collection)GetOptimizationElements());
            object pages = new ArrayList();
            // More than 10 elements are split by PagedList.Partition with size 10; otherwise the
            // whole list is one page, e.g. 7 elements give a single page of 7.
            if (size > 10)
                pages = PagedList.Partition((List)elementList, 10).GetPages();
            else
                ((List)pages).@add((object)elementList);
            ((Collection)pages).stream().forEach(new ListAssignmentConsumer(this));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void settleRun()
        {
            // Two consecutive 2-opt passes come first, then a final best-copy selection with both
            // flags false and a trailing argument of 100.
            GreedySearchHelpers.RunTwoOptImprovement(getAssessor(), currentEntity, 100, 100);
            GreedySearchHelpers.RunTwoOptImprovement(getAssessor(), currentEntity, 100, 100);
            GreedySearchHelpers.SelectBestEntityCopy(currentEntity, getAssessor(), getOptimization().getUnassignNodeManager(), reassignPointFinder, false, false, 100);
        }

        public override string getTitle()
        {
            return "AssignmentBasedForwardAlgo";
        }

        public override int getNumTotalIterations()
        {
            return 1;
        }

        public override int getNumRepetions()
        {
            return 1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        public override List getEntityWorkingList()
        {
            return getDistinctEntityWorkingList();
        }

        public override IEntity getCurrentBestEntity()
        {
            return currentEntity;
        }

        public override string getDebugData()
        {
            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IOptimizationAlgorithm.OptimizationAlgorithmFlavour getAlgorithmFlavour()
        {
            return IOptimizationAlgorithm.OptimizationAlgorithmFlavour.constructionInstance;
        }

        public override void reset()
        {
        }

        public override void forceResortEntityWorkingList()
        {
        }

        /// <summary>
        /// No operator selector is used; callers receive null.
        /// </summary>
        public override IOperatorSelector getOperatorSelector()
        {
            return null;
        }

        /// <summary>
        /// Consumer applied to each route of the current entity, clearing it through ClearRoute.
        /// </summary>
        [SpecialName]
        private sealed class RouteClearConsumer : Consumer
        {
            internal RouteClearConsumer()
            {
            }

            public void accept(object k)
            {
                ForwardAssignmentAlgorithm.ClearRoute((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)k);
            }

            [SpecialName]
            public Consumer andThen(Consumer k)
            {
                return Consumer.__DefaultMethods.andThen(this, k);
            }
        }

        /// <summary>
        /// Consumer that forwards each page list to the owning algorithm's AssignElements.
        /// </summary>
        [SpecialName]
        private sealed class ListAssignmentConsumer : Consumer
        {
            private readonly ForwardAssignmentAlgorithm algorithm;

            internal ListAssignmentConsumer(ForwardAssignmentAlgorithm k)
            {
                algorithm = k;
            }

            public void accept(object k)
            {
                this.algorithm.AssignElements((List)k);
            }

            [SpecialName]
            public Consumer andThen(Consumer k)
            {
                return Consumer.__DefaultMethods.andThen(this, k);
            }
        }
    }
}
