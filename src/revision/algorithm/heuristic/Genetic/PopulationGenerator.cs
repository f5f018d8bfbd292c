/*
 * Builds and renews the population for a genetic search. GeneratePopulation pads a seed list with
 * copies of its first entity and breeds the rest of the first generation with the primary entity
 * and operator selectors. It then sets the shared IsSecondaryActive flag, so all later breeding
 * uses the secondary selectors. SelectSurvivors keeps an elite from the head of the given list and
 * breeds one batch per configured core in a parallel stream. It drops offspring whose joined cost
 * repeats and returns the best entities by cost, up to the population size. The nested classes are
 * the predicates, functions and suppliers those streams call.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.revision.@operator.e;
using com.draravan.jopt.revision.algorithm.heuristic.helper.EntitySelection;
using com.draravan.jopt.revision.algorithm.heuristic.helper.operatorselection;

namespace com.draravan.jopt.revision.algorithm.heuristic.Genetic
{
	public partial class PopulationGenerator : java.lang.Object
	{
		private int eliteCount;

		private int populationSize;

		private int numCpuCores;

		private int sampleSizeForSelection;

		private int batchSizePerCore;

		private int primaryFactor;

		private int secondaryFactor;

		private IOperatorSelector primarySelector;

		private IOperatorSelector secondarySelector;

		private IEntitySelector primaryEntitySelector;

		private IEntitySelector secondaryEntitySelector;

		private IEntityCostAssessor costAssessor;

		internal bool IsPrimaryEnabled;

		/// <summary>
		/// Stays false until GeneratePopulation finishes. After that, GetOperatorSelector and
		/// BreedBatch choose the secondary selectors, and Reset leaves the flag unchanged.
		/// </summary>
		internal bool IsSecondaryActive;

		private int numOperatorReselects;

		private bool isOperatorReselect;

		public PopulationGenerator(IEntityCostAssessor assessor, com.google.common.collect.ImmutableList primaryOperators, com.google.common.collect.ImmutableList secondaryOperators)
		{
			primaryFactor = 1;
			secondaryFactor = 1;
			primaryEntitySelector = new TournamentSelector();
			secondaryEntitySelector = new TournamentSelector();
			IsPrimaryEnabled = true;
			IsSecondaryActive = false;
			// Both defaults are overwritten from the property helper a few lines below.
			numOperatorReselects = 3;
			isOperatorReselect = true;
			primarySelector = new OperatorScoreSelector();
			primarySelector.Initialize(primaryOperators);
			secondarySelector = new OperatorScoreSelector();
			secondarySelector.Initialize(secondaryOperators);
			costAssessor = assessor;
			com.draravan.jopt.framework.inputplausibility.properties.PropertyProviderHelper helper;
			helper = assessor.getPropertyProvider().getPropertyProviderHelper();
			populationSize = helper.getjOptPopulationSize();
			numCpuCores = helper.getjOptNumCPUCores();
			sampleSizeForSelection = helper.getSampleSizeForSelection();
			numOperatorReselects = helper.getJoptNumGEOperatorReselects();
			isOperatorReselect = helper.isGEOperatorReselect();
			// About 5% of the population, rounded: a populationSize of 100 gives 5, and 30 gives
			// round(1.5) = 2.
			eliteCount = (int)java.lang.Math.round(populationSize / 20.0);
			// Integer division splits the non-elite slots across cores and drops the remainder:
			// 100 with elite 5 on 4 cores gives 95 / 4 = 23 per core, so 92 offspring per
			// generation. numCpuCores must be non-zero here.
			batchSizePerCore = (populationSize - eliteCount) / numCpuCores;
		}

		public virtual IOperatorSelector GetOperatorSelector()
		{
			return !IsSecondaryActive ? primarySelector : secondarySelector;
		}

		public virtual java.util.List GeneratePopulation(java.util.List entities)
		{
			// The caller's list itself grows by four copies of its first entity, so it must be
			// non-empty and modifiable. These copies stay in that list and are not part of the
			// returned list.
			entities.add(((IEntity)entities.get(0)).copy());
			entities.add(((IEntity)entities.get(0)).copy());
			entities.add(((IEntity)entities.get(0)).copy());
			entities.add(((IEntity)entities.get(0)).copy());
			int currentSize;
			currentSize = entities.size();
			int missing;
			// With populationSize 100 and a one-entity seed the list now holds 5, so 95 offspring
			// are requested.
			missing = populationSize - currentSize;
			java.util.List generated;
			// Breeds from the padded list with a fixed tournament sample of 10 rather than
			// sampleSizeForSelection. Because limit runs before nulls are filtered out, the result
			// can hold fewer than missing entities, sorted by CostComparator.
			generated = (java.util.List)GenerateStream(entities, primaryEntitySelector, primarySelector, costAssessor, missing, 10, isOperatorReselect, numOperatorReselects)
				.filter(new NonNullPredicate())
				.sorted(com.draravan.jopt.member.bucket.entity.EntityComparators.CostComparator)
				.collect(ToArrayListCollector(missing));
			IsSecondaryActive = true;
			return generated;
		}

		public virtual void Reset()
		{
		}

		public virtual java.util.List SelectSurvivors(java.util.List entities)
		{
			int eliteSize;
			// Uses eliteCount when the list is large enough, else 5% of the list. With eliteCount
			// 5, a list of 30 keeps 5, while a list of 3 gives round(0.15) = 0, which is raised to
			// 1 below, so a non-empty list keeps at least one elite.
			eliteSize = entities.size() >= eliteCount ? eliteCount : (int)java.lang.Math.round(entities.size() / 20.0);
			if (eliteSize == 0 && !entities.isEmpty())
			{
				eliteSize = 1;
			}
			// The elite are simply the first eliteSize entries, so the caller's order decides who
			// survives unchanged; lists returned by this class are sorted by CostComparator.
			var elite = entities.subList(0, eliteSize).stream();
			// Runs one task per core, each returning batchSizePerCore offspring. DistinctBy then
			// drops any offspring whose joined cost was already seen among the offspring; in the
			// parallel stream it is not fixed which of two equal-cost entities is kept. The elite
			// are not checked against this set.
			var offspring = java.util.stream.IntStream.range(0, numCpuCores)
				.parallel()
				.mapToObj(new IndexedEntityFunction(this, entities))
				.flatMap(new ListStreamFunction())
				.filter(DistinctBy(new JoinedCostFunction()));
			var combined = java.util.stream.Stream.concat(elite, offspring);
			// The elite and the remaining offspring are sorted together and cut to populationSize.
			// With the numbers above at most 5 + 92 = 97 candidates exist, so the result can be
			// smaller than populationSize.
			var best = combined.filter(new NonNullPredicate())
							 .sorted(com.draravan.jopt.member.bucket.entity.EntityComparators.CostComparator)
							 .limit((long)populationSize);
			var survivors = best.collect(ToArrayListCollector(populationSize));
			return (java.util.List)survivors;
		}

		public static java.util.stream.Collector ToArrayListCollector(int capacity)
		{
			// Collects into an ArrayList presized to capacity; the capacity only sizes the backing
			// array and does not cap the element count.
			return java.util.stream.Collectors.toCollection(new ArrayListSupplier(capacity));
		}

		private static IEntity SelectEntity(IEntitySelector selector, java.util.List entities, int sampleSize)
		{
			return selector.Select(entities, sampleSize);
		}

		/// <summary>
		/// One batch of batchSizePerCore offspring bred from the entities with the current
		/// selectors (the secondary ones after the first generation); each tournament samples
		/// sampleSizeForSelection entities.
		/// </summary>
		private java.util.List BreedBatch(java.util.List entities)
		{
			IEntitySelector entitySelector = !IsSecondaryActive ? primaryEntitySelector : secondaryEntitySelector;
			return (java.util.List)GenerateStream(entities, entitySelector, GetOperatorSelector(), costAssessor, batchSizePerCore, sampleSizeForSelection, isOperatorReselect, numOperatorReselects).collect(ToArrayListCollector(batchSizePerCore));
		}

		private java.util.List CreateBatch(java.util.List entities, int index)
		{
			// The index is ignored, so every parallel task breeds from the same list with the same
			// selectors.
			return BreedBatch(entities);
		}

		private static java.util.stream.Stream GenerateStream(java.util.List entities, IEntitySelector entitySelector, IOperatorSelector operatorSelector, IEntityCostAssessor assessor, int limit, int sampleSize, bool reselect, int numReselects)
		{
			java.util.function.Supplier selection;
			selection = new SelectionSupplier(entitySelector, entities, sampleSize);
			java.util.function.Supplier batch;
			batch = new BatchSupplier(entities, selection, operatorSelector, assessor, reselect, numReselects);
			// Stream.generate is unbounded and each supplier call yields a whole list of
			// offspring, so only limit ends the stream, possibly cutting the last list part-way.
			return java.util.stream.Stream.generate(batch).flatMap(new ListStreamFunction()).limit((long)limit);
		}

		private static java.util.List CreateOffspring(java.util.List entities, java.util.function.Supplier selection, IOperatorSelector operatorSelector, IEntityCostAssessor assessor, bool reselect, int numReselects)
		{
			return StreamHelper.createAssessedNeighbours(entities, selection, operatorSelector, assessor, reselect, numReselects);
		}

		private static bool AddKey(java.util.Set seenKeys, java.util.function.Function keyExtractor, IEntity entity)
		{
			// Set.add returns true only the first time a key is added, so the predicate passes the
			// first entity with each key and rejects later ones.
			return seenKeys.add(keyExtractor.apply(entity));
		}

		public static java.util.function.Predicate DistinctBy(java.util.function.Function keyExtractor)
		{
			java.util.concurrent.ConcurrentHashMap.KeySetView seenKeys;
			// Each DistinctBy call gets its own concurrent key set, so duplicates are tracked per
			// stream and test can be called from the threads of the parallel offspring stream.
			seenKeys = java.util.concurrent.ConcurrentHashMap.newKeySet();
			return new DistinctKeyPredicate(seenKeys, keyExtractor);
		}

		private static java.util.ArrayList NewArrayList(int capacity)
		{
			return new java.util.ArrayList(capacity);
		}

		private sealed class DistinctKeyPredicate : java.util.function.Predicate
		{
			private readonly java.util.Set seenKeys;
			private readonly java.util.function.Function keyExtractor;

			internal DistinctKeyPredicate(java.util.Set seen, java.util.function.Function extractor)
			{
				seenKeys = seen;
				keyExtractor = extractor;
			}

			public bool test(object entity)
			{
				return PopulationGenerator.AddKey(seenKeys, keyExtractor, (IEntity)entity);
			}

			public java.util.function.Predicate and(java.util.function.Predicate other)
			{
				return java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate or(java.util.function.Predicate other)
			{
				return java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		private sealed class ArrayListSupplier : java.util.function.Supplier
		{
			private readonly int capacity;

			internal ArrayListSupplier(int initialCapacity)
			{
				capacity = initialCapacity;
			}

			public object get()
			{
				return PopulationGenerator.NewArrayList(capacity);
			}
		}

		private sealed class NonNullPredicate : java.util.function.Predicate
		{
			internal NonNullPredicate()
			{
			}

			public bool test(object entity)
			{
				// Removes null elements before they reach CostComparator during sorting.
				return java.util.Objects.nonNull(entity);
			}

			public java.util.function.Predicate and(java.util.function.Predicate other)
			{
				return java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			[System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate or(java.util.function.Predicate other)
			{
				return java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		private sealed class IndexedEntityFunction : java.util.function.IntFunction
		{
			private readonly PopulationGenerator owner;

			private readonly java.util.List entities;

			internal IndexedEntityFunction(PopulationGenerator generator, java.util.List source)
			{
				owner = generator;
				entities = source;
			}

			public object apply(int index)
			{
				return owner.CreateBatch(entities, index);
			}
		}

		private sealed class ListStreamFunction : java.util.function.Function
		{
			internal ListStreamFunction()
			{
			}

			public object apply(object list)
			{
				return ((java.util.List)list).stream();
			}

			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		private sealed class JoinedCostFunction : java.util.function.Function
		{
			internal JoinedCostFunction()
			{
			}

			public object apply(object entity)
			{
				// The boxed joined cost is the dedupe key, so two different entities with equal
				// joined cost count as duplicates.
				return java.lang.Double.valueOf(((IEntity)entity).getJoinedCost());
			}

			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		private sealed class SelectionSupplier : java.util.function.Supplier
		{
			private readonly IEntitySelector selector;

			private readonly java.util.List entities;

			private readonly int sampleSize;

			internal SelectionSupplier(IEntitySelector entitySelector, java.util.List source, int size)
			{
				selector = entitySelector;
				entities = source;
				sampleSize = size;
			}

			public object get()
			{
				// Each call runs one selection over the shared list with this sample size.
				return PopulationGenerator.SelectEntity(selector, entities, sampleSize);
			}
		}

		private sealed class BatchSupplier : java.util.function.Supplier
		{
			private readonly java.util.List entities;

			private readonly java.util.function.Supplier selection;

			private readonly IOperatorSelector operatorSelector;

			private readonly IEntityCostAssessor assessor;

			private readonly bool reselect;

			private readonly int numReselects;

			internal BatchSupplier(java.util.List source, java.util.function.Supplier entitySelection, IOperatorSelector selector, IEntityCostAssessor costAssessor, bool doReselect, int reselectCount)
			{
				entities = source;
				selection = entitySelection;
				operatorSelector = selector;
				assessor = costAssessor;
				reselect = doReselect;
				numReselects = reselectCount;
			}

			public object get()
			{
				// Each call yields one list of assessed offspring from StreamHelper, with parents
				// drawn through the selection supplier.
				return PopulationGenerator.CreateOffspring(entities, selection, operatorSelector, assessor, reselect, numReselects);
			}
		}
	}
}
