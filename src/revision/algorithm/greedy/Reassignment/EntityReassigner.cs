/*
 * Reassigns optimization elements to one entity and improves its routes before and after that
 * step. ReassignEntity decides whether the element set counts as large (200 or more elements) and
 * passes that to ReassignEntityWithOptions. That method runs three rounds of two-opt improvement,
 * picks the best entity copy through a ReassignPointFinder, and then runs three more improvement
 * rounds. If a node unassigner is given and pillar nodes are listed, those pillars are then
 * unassigned from the entity. They are reported with filter reasons through the property
 * provider's auto-filter streamer, when one exists.
 */
namespace com.draravan.jopt.revision.algorithm.greedy.Reassignment
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;
	using com.draravan.jopt.assessment.costassessor;
	using com.draravan.jopt.framework.codedefinition;
	using com.draravan.jopt.framework.firstentitycreation.reassign;
	using com.draravan.jopt.member.bucket.entity;
	using com.draravan.jopt.member.unit;
	using com.draravan.jopt.member.unit.filter.auto.reason;
	using com.draravan.jopt.member.unit.unassign;
	using com.draravan.jopt.revision.algorithm.greedy.util;
	using java.lang;
	using java.util;
	using org.apache.logging.log4j;

	public sealed class EntityReassigner : Object
	{
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static Logger logger;
		/// <summary>
		/// A set with at least this many elements is treated as large.
		/// </summary>
		public const int LargeSetThreshold = 200;
		[SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
		public static void Reset()
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining), IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/assessment/costassessor" +"/IEntityCostAssessor;Lcom/draravan/jopt/member/unit/unassign/INodeUnassigner;Ljava/util/Set<Lco" +"m/draravan/jopt/member/unit/IOptimizationElement;>;Ljava/util/List<Lcom/draravan/jopt/member/unit" +"/node/IPillarNode;>;)V")]
		public static void ReassignEntity(IEntity ie, IEntityCostAssessor ieca, INodeUnassigner inu, Set elements, List pillars)
		{
			// The flag is cleared only below 200, so a set of exactly 200 elements counts as
			// large.
			int largeSetFlag = 1;
			if (elements.size() < 200)
			{
				largeSetFlag = 0;
			}
			ReassignEntityWithOptions(ie, ieca, inu, elements, pillars, largeSetFlag != 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining), IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/assessment/costassessor" +"/IEntityCostAssessor;Lcom/draravan/jopt/member/unit/unassign/INodeUnassigner;Ljava/util/Set<Lco" +"m/draravan/jopt/member/unit/IOptimizationElement;>;Ljava/util/List<Lcom/draravan/jopt/member/unit" +"/node/IPillarNode;>;Z)V")]
		public static void ReassignEntityWithOptions(IEntity ie, IEntityCostAssessor ieca, INodeUnassigner inu, Set elements, List pillars, bool isLargeSet)
		{
			int largeSetFlag = isLargeSet ? 1 : 0;
			// Each round calls two-opt improvement with 100 iterations, and the same three rounds
			// run both before and after the reassignment step.
			int improvementRounds = 3;
			int improvementIterations = 100;
			int roundBefore = 0;
			while (true)
			{
				if (roundBefore >= improvementRounds)
				{
					break;
				}
				GreedySearchHelpers.RunTwoOptImprovement(ieca, ie, improvementIterations, 100);
				roundBefore++;
			}
			ReassignPointFinder pointFinder = new ReassignPointFinder();
			// The last argument is true unless the property provider's helper has cluster reassign
			// of orphaned elements switched on.
			GreedySearchHelpers.SelectBestEntityCopy(ie, ieca, inu, pointFinder, elements, largeSetFlag != 0, (ieca.getPropertyProvider().getPropertyProviderHelper().isClusterReassignOrphaned() ? false : true));
			int roundAfter = 0;
			while (true)
			{
				if (roundAfter >= improvementRounds)
				{
					break;
				}
				GreedySearchHelpers.RunTwoOptImprovement(ieca, ie, improvementIterations, 100);
				roundAfter++;
			}
			// inu is checked before pillars, so pillars is read only when an unassigner is
			// present, and it must then be non-null.
			if (inu != null && !pillars.isEmpty())
			{
				logger.debug("Unassining pillars");
				// The entity and the pillars are copied into new ArrayLists before they are passed
				// to unassignNodes.
				ArrayList entities = new ArrayList((Collection)Collections.singletonList((object)ie));
				ArrayList pillarNodes = new ArrayList((Collection)pillars);
				inu.unassignNodes((List)entities, (List)pillarNodes);
				ArrayList filterReasons = new ArrayList();
				Iterator iterator = ((List)pillarNodes).iterator();
				while (true)
				{
					if (!iterator.hasNext())
					{
						break;
					}
					IOptimizationElement element = (IOptimizationElement)iterator.next();
					// Each pillar gets its own reason with quotient 1.0, so every unassigned
					// pillar is reported separately.
					NodeFilterReason reason = new NodeFilterReason("PILLAR_NOT_REACHABLE", element, "SYSTEM_HARD_VIOLATING_NODESPILLARS");
					((INodeFilterReason)reason).setQuotient(1.0f);
					((List)filterReasons).add((object)(INodeFilterReason)reason);
				}
				// Streaming is skipped when the property provider or its streamer is missing, but
				// the pillars have already been unassigned by then.
				if (ieca.getPropertyProvider() != null && ieca.getPropertyProvider().getAutoFilterStreamer() != null)
				{
					ieca.getPropertyProvider().getAutoFilterStreamer().stream(StatusCode.AutofilterUnassignedCode, (List)filterReasons);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private EntityReassigner()
		{
		}

		static EntityReassigner()
		{
			// The logger is created once, when the class is first used.
			logger = LogManager.getLogger(ikvm.@internal.ClassLiteral<EntityReassigner>.Value);
		}
	}
}
