/*
 * Runs a population-based search over entities. The constructor reads settings, builds two
 * operator lists (a plain default list and a weighted list with fixed probability scores) and
 * hands both, with the cost assessor, to a PopulationGenerator. prepareRun stores the caller's
 * entity list. The first performSingleStep builds the population from that list and then updates
 * operators from the first entity. Every step, the first included, replaces the list with the
 * generator's survivors. The best entity is read from index 0, so callers depend on the list being
 * cost-sorted, which forceResortEntityWorkingList does in place.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.revision.algorithm.heuristic.helper.operatorselection;
using com.draravan.jopt.revision.@operator;
using com.draravan.jopt.revision.@operator.a;
using com.draravan.jopt.revision.@operator.a.c;
using com.draravan.jopt.revision.@operator.a.d;
using com.draravan.jopt.revision.@operator.a.f;
using com.draravan.jopt.revision.@operator.c.a;
using com.draravan.jopt.revision.@operator.c.b;
using RouteSwapOperator = com.draravan.jopt.revision.@operator.c.b.RouteSwapOperator;
using com.google.common.collect;
using IKVM.Attributes;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;

namespace com.draravan.jopt.revision.algorithm.heuristic.Genetic
{
	/// 
	/// <summary>
	/// <para>
	/// This class represents a GE, where the fittest entity is determined of
	/// mutation/recombination processes.
	/// </para>
	/// </summary>
	/// <seealso cref="AbstractOptimizationAlgorithm"/>
	/// <seealso cref="IEntity"/>
	/// <seealso cref="IEntityCostAssessor"/>
	public class GeneticEvolutionAlgorithm : AbstractOptimizationAlgorithm
	{
		/// <summary>
		/// getTitle returns its own copy of this literal, so changing this constant does not change
		/// getTitle.
		/// </summary>
		public const string Title = "GeneticEvolution";

		/// <summary>
		/// Working list of entities: null until prepareRun, then replaced by the survivor list on
		/// each step.
		/// </summary>
		[Signature("Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
		private java.util.List entities;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private PopulationGenerator populationGenerator;

		/// <summary>
		/// Taken from the optional constructor argument when present, otherwise from the property
		/// provider; reported as the total iteration count.
		/// </summary>
		private int generationCount;

		/// <summary>
		/// Set to 1 in the constructor, then overwritten from the property provider in
		/// LoadSettings.
		/// </summary>
		private double onProgressPercentage;

		/// <summary>
		/// Passed to SegmentReversal in both operator lists, so it must be loaded before either
		/// list is built.
		/// </summary>
		private int twoOptThreshold;

		/// <summary>
		/// Makes the first performSingleStep build the population; cleared there and set again by
		/// reset().
		/// </summary>
		private bool isFirstStep;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeTypeData()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public GeneticEvolutionAlgorithm(IEntityCostAssessor ieca, IOptimization io)
			: this(ieca, io, Optional.empty(), Optional.empty(), Optional.empty())
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/framework/body/IOptimization;Ljava/util/Optional<Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/revision/operator/IOperator;>;>;Ljava/util/Optional<Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/revision/operator/IOperator;>;>;Ljava/util/Optional<Ljava/lang/Integer;>;)V")]
		public GeneticEvolutionAlgorithm(IEntityCostAssessor ieca, IOptimization io, Optional o1, Optional o2, Optional o3)
			: base(ieca, io)
		{
			// LoadSettings must run before the lists below are built, because they read
			// twoOptThreshold.
			onProgressPercentage = 1f;
			isFirstStep = true;
			LoadSettings(o3);
			ImmutableList defaultOperators;
			if (o1.isPresent())
			{
				defaultOperators = (ImmutableList)o1.get();
				// A supplied list is kept only if every operator matches the given assessor;
				// otherwise it is dropped and the default list is built instead, with no error
				// raised.
				if (!AbstractOptimizationAlgorithm.allMatchAssessor(defaultOperators, ieca))
				{
					defaultOperators = CreateDefaultOperators(getAssessor(), twoOptThreshold);
				}
			}
			else
			{
				defaultOperators = CreateDefaultOperators(getAssessor(), twoOptThreshold);
			}
			ImmutableList weightedOperators;
			if (o2.isPresent())
			{
				weightedOperators = (ImmutableList)o2.get();
				// Same check as for the default list: a weighted list that does not match the
				// assessor is replaced by the built-in weighted list.
				if (!AbstractOptimizationAlgorithm.allMatchAssessor(weightedOperators, ieca))
				{
					weightedOperators = CreateWeightedOperators(getAssessor(), twoOptThreshold);
				}
			}
			else
			{
				weightedOperators = CreateWeightedOperators(getAssessor(), twoOptThreshold);
			}
			// The generator gets both lists and is the only holder of the operators from here on.
			populationGenerator = new PopulationGenerator(ieca, defaultOperators, weightedOperators);
		}

		/// <summary>
		/// Used only by ThirdScoreAssigner.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static void SetThirdScore(int score, IOperator op)
		{
			op.setProbabilityScore(score);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;I)Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/revision/operator/IOperator;>;")]
		private static ImmutableList CreateDefaultOperators(IEntityCostAssessor assessor, int threshold)
		{
			// Only the shuffle filter gets an explicit score here (10); the other eighteen of the
			// nineteen operators keep whatever score they were constructed with.
			ShuffleFilterOperator shuffleFilter = new ShuffleFilterOperator(assessor);
			((IOperator)shuffleFilter).setProbabilityScore(10);
			return ImmutableList.of(shuffleFilter, new ElementSwap(assessor), new ElementRelocation(assessor), new ClusterExchangeOperator(assessor), new RouteSwapOperator(assessor), new RouteLoadBalanceOperator(assessor), new SegmentExchange(assessor), new StayOutMutator(assessor), new SegmentReversal(assessor, threshold), new RouteTransferOperator(assessor), new PillarRelocationOperator(assessor), new InducedIdleOperator(assessor), new IOperator[7]
			{
				new PillarOffsetAdjuster(assessor),
				new LoadShifter(assessor),
				new SegmentReversalOperator(assessor),
				new RouteCrossover(assessor),
				new FlexTimeAdjuster(assessor),
				new RouteRelocateOperator(assessor),
				new ElementRelocateOperator(assessor)
			});
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Optional<Ljava/lang/Integer;>;)V")]
		private void LoadSettings(Optional generations)
		{
			// An explicit generation count takes precedence over the configured one.
			if (generations.isPresent())
			{
				generationCount = ((Integer)generations.get()).intValue();
			}
			else
			{
				generationCount = getAssessor().getPropertyProvider().getPropertyProviderHelper().getjOptGenerationCount();
			}
			// The configured percentage is widened to double for getOnProgressAfterPercentage.
			onProgressPercentage = (double)getAssessor().getPropertyProvider().getPropertyProviderHelper().getGeOnProgressOutputPercentage();
			twoOptThreshold = getAssessor().getPropertyProvider().getPropertyProviderHelper().getOperator2OptThreshold();
		}

		/// <summary>
		/// Used only by SecondScoreAssigner.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static void SetSecondScore(int score, IOperator op)
		{
			op.setProbabilityScore(score);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;I)Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/revision/operator/IOperator;>;")]
		private static ImmutableList CreateWeightedOperators(IEntityCostAssessor assessor, int threshold)
		{
			// Three tiers of probability score: ElementRelocation gets 10, each of the twenty
			// second-tier operators gets 5, and SegmentReversal gets 1. The scores across the list
			// sum to 10 + 20×5 + 1 = 111.
			int firstScore = 1;
			int secondScore = 5;
			int thirdScore = 10;
			ArrayList firstGroup = new ArrayList();
			firstGroup.add(new SegmentReversal(assessor, threshold));
			// forEach with a consumer sets the score on every operator already in the group, so
			// the adds must come before this call.
			firstGroup.forEach(new FirstScoreAssigner(firstScore));
			ArrayList secondGroup = new ArrayList();
			secondGroup.add(new ElementSwap(assessor));
			secondGroup.add(new RouteSwapOperator(assessor));
			secondGroup.add(new RouteSliceOperator(assessor));
			secondGroup.add(new ClusterExchangeOperator(assessor));
			secondGroup.add(new RouteLoadBalanceOperator(assessor));
			secondGroup.add(new SegmentExchange(assessor));
			secondGroup.add(new StayOutMutator(assessor));
			secondGroup.add(new RouteShuffle(assessor));
			secondGroup.add(new RouteTransferOperator(assessor));
			secondGroup.add(new ExchangeOperator(assessor));
			secondGroup.add(new RouteMutation(assessor));
			secondGroup.add(new PillarRelocationOperator(assessor));
			secondGroup.add(new InducedIdleOperator(assessor));
			secondGroup.add(new PillarOffsetAdjuster(assessor));
			secondGroup.add(new LoadShifter(assessor));
			secondGroup.add(new SegmentReversalOperator(assessor));
			secondGroup.add(new RouteCrossover(assessor));
			secondGroup.add(new FlexTimeAdjuster(assessor));
			secondGroup.add(new RouteRelocateOperator(assessor));
			secondGroup.add(new ElementRelocateOperator(assessor));
			secondGroup.forEach(new SecondScoreAssigner(secondScore));
			ArrayList thirdGroup = new ArrayList();
			thirdGroup.add(new ElementRelocation(assessor));
			thirdGroup.forEach(new ThirdScoreAssigner(thirdScore));
			// Groups are appended highest score first: third tier, then second, then first.
			ArrayList combined = new ArrayList();
			combined.addAll(thirdGroup);
			combined.addAll(secondGroup);
			combined.addAll(firstGroup);
			// The result is an immutable copy; scores were already set on the operator objects
			// themselves.
			return ImmutableList.copyOf((Collection)combined);
		}

		/// <summary>
		/// Used only by FirstScoreAssigner.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static void SetFirstScore(int score, IOperator op)
		{
			op.setProbabilityScore(score);
		}

		/// <summary>
		/// No optimization context; the default operators and configured generation count apply.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public GeneticEvolutionAlgorithm(IEntityCostAssessor ieca)
			: this(ieca, (IOptimization)null)
		{
		}

		/// <summary>
		/// The int overrides the configured generation count; operator lists are built by default.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public GeneticEvolutionAlgorithm(IEntityCostAssessor ieca, IOptimization io, int i)
			: this(ieca, io, Optional.empty(), Optional.empty(), Optional.of(Integer.valueOf(i)))
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)V")]
		public override void prepareRun(java.util.List l)
		{
			// Only null is rejected; the list is stored by reference, not copied.
			if (l == null)
			{
				string message = "Entities can't be empty or null!";
				throw new IllegalArgumentException(message);
			}
			entities = l;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void performSingleStep()
		{
			// The population is generated only once per run; the flag is cleared before
			// updateOperators, so that call sees the first entity after generation.
			if (isFirstStep)
			{
				populationGenerator.GeneratePopulation(entities);
				isFirstStep = false;
				updateOperators((IEntity)entities.get(0));
			}
			// Survivor selection replaces the working list on every call, the first included.
			entities = populationGenerator.SelectSurvivors(entities);
		}

		public override string getTitle()
		{
			return "GeneticEvolution";
		}

		public override int getNumTotalIterations()
		{
			return generationCount;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
		public override java.util.List getDistinctEntityWorkingList()
		{
			// Builds a new list on each call, dropping entries that are equal by equals while
			// keeping the first occurrence of each in order.
			return (java.util.List)((Collection)entities).stream().distinct()
				.collect(Collectors.toList());
		}

		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
		public override java.util.List getEntityWorkingList()
		{
			// Returns the live working list, so callers' changes affect the algorithm's state.
			return entities;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void forceResortEntityWorkingList()
		{
			// A null or empty list is left untouched.
			if (entities == null || entities.isEmpty())
			{
				return;
			}
			// Sorts in place by cost so that index 0 is the entity getCurrentBestEntity reports.
			Collections.sort(entities, EntityComparators.CostComparator);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IEntity getCurrentBestEntity()
		{
			// Relies on the list being non-empty and sorted by forceResortEntityWorkingList.
			return (IEntity)entities.get(0);
		}

		public override int getNumRepetions()
		{
			// A fixed value of 1.
			return 1;
		}

		public override string getDebugData()
		{
			return "";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void settleRun()
		{
			// Resets the generator but not isFirstStep; reset() does the reverse, so a new run
			// needs reset() to rebuild the population.
			populationGenerator.Reset();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IOptimizationAlgorithm.OptimizationAlgorithmFlavour getAlgorithmFlavour()
		{
			return IOptimizationAlgorithm.OptimizationAlgorithmFlavour.heuristicInstance;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IOperatorSelector getOperatorSelector()
		{
			return populationGenerator.GetOperatorSelector();
		}

		public override void reset()
		{
			// Makes the next performSingleStep generate a new population from the current
			// entities.
			isFirstStep = true;
		}

		public override double getOnProgressAfterPercentage()
		{
			return onProgressPercentage;
		}

		[HideFromJava]
		static GeneticEvolutionAlgorithm()
		{
			// Runs the base class's static setup before this type is used.
			AbstractOptimizationAlgorithm.InitializeStatics();
		}

		/// <summary>
		/// Consumer passed to forEach that stamps one fixed score on each IOperator it receives; it
		/// throws on a cast if an element is not an IOperator.
		/// </summary>
		[SpecialName]
		private sealed class FirstScoreAssigner : java.util.function.Consumer
		{
			private readonly int score;

			internal FirstScoreAssigner(int score)
			{
				this.score = score;
			}

			public void accept(object h)
			{
				GeneticEvolutionAlgorithm.SetFirstScore(score, (IOperator)h);
			}

			[SpecialName]
			public java.util.function.Consumer andThen(java.util.function.Consumer h)
			{
				// Delegates to the default Consumer composition: this consumer runs first, then h.
				return java.util.function.Consumer.__DefaultMethods.andThen((java.util.function.Consumer)(object)this, h);
			}
		}

		/// <summary>
		/// Same as FirstScoreAssigner, but for the second-tier score.
		/// </summary>
		[SpecialName]
		private sealed class SecondScoreAssigner : java.util.function.Consumer
		{
			private readonly int score;

			internal SecondScoreAssigner(int score)
			{
				this.score = score;
			}

			public void accept(object h)
			{
				GeneticEvolutionAlgorithm.SetSecondScore(score, (IOperator)h);
			}

			[SpecialName]
			public java.util.function.Consumer andThen(java.util.function.Consumer h)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen((java.util.function.Consumer)(object)this, h);
			}
		}

		/// <summary>
		/// Same as FirstScoreAssigner, but for the third-tier score.
		/// </summary>
		[SpecialName]
		private sealed class ThirdScoreAssigner : java.util.function.Consumer
		{
			private readonly int score;

			internal ThirdScoreAssigner(int score)
			{
				this.score = score;
			}

			public void accept(object h)
			{
				GeneticEvolutionAlgorithm.SetThirdScore(score, (IOperator)h);
			}

			[SpecialName]
			public java.util.function.Consumer andThen(java.util.function.Consumer h)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen((java.util.function.Consumer)(object)this, h);
			}
		}
	}
}
