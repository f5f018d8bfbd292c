/*
 * Builds the ordered list of optimization algorithms for a run: one construction algorithm first,
 * then the heuristic algorithms. Each stage comes either from an optional user config passed to
 * the constructor or, when that config is empty, from built-in defaults. create converts each
 * config with convert(this) and throws IllegalStateException if any conversion yields an empty
 * Optional. Otherwise it calls init on every algorithm, stores the list in the base class and
 * calls postCreate. The defaults read the base class's cost assessor and auto filter when they are
 * built; initAssessor in the base class is what sets both.
 */
using IKVM.Attributes;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;
using System.Runtime.CompilerServices;
using com.draravan.jopt.framework.body.scheme.helper;

namespace com.draravan.jopt.framework.body.scheme
{
	public class DefaultOptimizationScheme : OptimizationSchemeBase
	{
		/// <summary>
		/// When empty, create builds a SmartConstructionAlgorithm instead; when present, its
		/// conversion must succeed or create throws.
		/// </summary>
		[Signature("Ljava/util/Optional<Lcom/draravan/jopt/framework/body/scheme/helper/ConstructionOptimizationAlgorithmConfig;>;")]
		private Optional constructionAlgoConfigOpt;

		/// <summary>
		/// When empty, getDefaultHeuristicAlgos supplies the heuristics; a present but empty list
		/// yields no heuristic algorithms at all, because the stream check finds nothing absent and
		/// addAll adds nothing.
		/// </summary>
		[Signature("Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/framework/body/scheme/helper/HeuristicOptimizationAlgorithmConfig;>;>;")]
		private Optional algoConfigsOpt;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DefaultOptimizationScheme(IOptimization io)
			: base(io)
		{
			constructionAlgoConfigOpt = Optional.empty();
			algoConfigsOpt = Optional.empty();
		}

		[Signature("()Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/framework/body/scheme/helper/HeuristicOptimizationAlgorithmConfig;>;>;")]
		private Optional getAlgoConfig()
		{
			return algoConfigsOpt;
		}

		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/framework/body/scheme/helper/ConstructionOptimizationAlgorithmConfig;>;")]
		private Optional getConstructionAlgoConfig()
		{
			return constructionAlgoConfigOpt;
		}

		/// <summary>
		/// Returns three initialized heuristics in fixed order: annealing, 2-opt, genetic. Each is
		/// built with the current cost assessor and optimization, so the order of these lists
		/// matters when this runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;>;")]
		public virtual List getDefaultHeuristicAlgos()
		{
			ArrayList arrayList = new ArrayList();
			// A single NodeUnassignStep is shared: it is registered as the property provider's
			// invalid-node bucket and added as a post-step manager to both annealing and genetic.
			com.draravan.jopt.member.unit.unassign.NodeUnassignStep unassignStep = new com.draravan.jopt.member.unit.unassign.NodeUnassignStep(getCostAssessor(), getOptimization());
			getOptimization().getPropertyProvider().setInvalidNodeBucket(unassignStep);
			// Each algorithm class's static setup call is made before its first instance is
			// constructed.
			com.draravan.jopt.revision.algorithm.heuristic.Annealing.SmartAnnealingAlgorithm.EnsureInitialized();
			com.draravan.jopt.revision.algorithm.heuristic.Annealing.SmartAnnealingAlgorithm annealing = new com.draravan.jopt.revision.algorithm.heuristic.Annealing.SmartAnnealingAlgorithm(getCostAssessor(), getOptimization());
			annealing.addPostStepManager(unassignStep);
			annealing.init();
			com.draravan.jopt.revision.algorithm.greedy.b.MultiExecutionSingle2OptAlgorithm.InitializeStatics9();
			com.draravan.jopt.revision.algorithm.greedy.b.MultiExecutionSingle2OptAlgorithm twoOpt = new com.draravan.jopt.revision.algorithm.greedy.b.MultiExecutionSingle2OptAlgorithm(getCostAssessor(), getOptimization());
			twoOpt.init();
			com.draravan.jopt.revision.algorithm.heuristic.Genetic.GeneticEvolutionAlgorithm.InitializeTypeData();
			com.draravan.jopt.revision.algorithm.heuristic.Genetic.GeneticEvolutionAlgorithm genetic = new com.draravan.jopt.revision.algorithm.heuristic.Genetic.GeneticEvolutionAlgorithm(getCostAssessor(), getOptimization());
			// The genetic algorithm gets the auto filter first, then the shared unassign step; the
			// auto filter is null unless setAutoFilter or initAssessor ran earlier.
			genetic.addPostStepManager(getAutoFilter());
			genetic.addPostStepManager(unassignStep);
			genetic.init();
			arrayList.add(annealing);
			arrayList.add(twoOpt);
			arrayList.add(genetic);
			return arrayList;
		}

		/// <summary>
		/// An empty result from the config's convert marks that config as invalid in create.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private Optional ConvertHeuristicConfig(HeuristicOptimizationAlgorithmConfig config)
		{
			return config.convert(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool IsAbsent(Optional optional)
		{
			return !optional.isPresent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm InitAlgorithm(Optional optional)
		{
			com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm iOptimizationAlgorithm = (com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm)optional.get();
			iOptimizationAlgorithm.init();
			return iOptimizationAlgorithm;
		}

		/// <summary>
		/// The arguments are stored as given, so callers pass Optional.empty(), not null, to choose
		/// the defaults.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/framework/body/IOptimization;Ljava/util/Optional<Lcom/draravan/jopt/framework/body/scheme/helper/ConstructionOptimizationAlgorithmConfig;>;Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/framework/body/scheme/helper/HeuristicOptimizationAlgorithmConfig;>;>;)V")]
		public DefaultOptimizationScheme(IOptimization io, Optional o1, Optional o2)
			: base(io)
		{
			constructionAlgoConfigOpt = Optional.empty();
			algoConfigsOpt = Optional.empty();
			constructionAlgoConfigOpt = o1;
			algoConfigsOpt = o2;
		}

		/// <summary>
		/// The construction algorithm is always added first, so it precedes every heuristic in the
		/// stored list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void create()
		{
			ArrayList arrayList = new ArrayList();
			Optional constructionAlgoConfig = getConstructionAlgoConfig();
			if (constructionAlgoConfig.isPresent())
			{
				ConstructionOptimizationAlgorithmConfig constructionOptimizationAlgorithmConfig = (ConstructionOptimizationAlgorithmConfig)constructionAlgoConfig.get();
				Optional optional = constructionOptimizationAlgorithmConfig.convert(this);
				if (optional.isPresent())
				{
					com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm iOptimizationAlgorithm = (com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm)optional.get();
					iOptimizationAlgorithm.init();
					arrayList.add(iOptimizationAlgorithm);
				}
				else
				{
					// Nothing has been stored in the base class yet, so a failed construction
					// config leaves the previous algorithm list in place.
					string text = "The user-provided construction algortihm defintion is not valid.";
					throw new IllegalStateException(text);
				}
			}
			else
			{
				com.draravan.jopt.revision.algorithm.greedy.SmartConstruction.SmartConstructionAlgorithm.InitializeStatics10();
				com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm constructionAlgorithm = new com.draravan.jopt.revision.algorithm.greedy.SmartConstruction.SmartConstructionAlgorithm(getCostAssessor(), getOptimization());
				constructionAlgorithm.init();
				arrayList.add(constructionAlgorithm);
			}
			Optional algoConfig = getAlgoConfig();
			if (algoConfig.isPresent())
			{
				List list = (List)algoConfig.get();

				// Each config maps to an Optional in the same order; for configs [A, B] where B
				// converts to empty, anyMatch is true and create throws before any heuristic is
				// initialized, though the construction algorithm has already been initialized.
				List list2 = (List)list.stream().map(new DefaultOptimizationScheme.HeuristicConfigToAlgorithmFunction(this)).collect(Collectors.toList());
				if (list2.stream().anyMatch(new DefaultOptimizationScheme.AbsentOptionalPredicate()))
				{
					string text2 = "The user-provided algortihm defintion is not valid.";
					throw new IllegalStateException(text2);
				}

				// Reached only when every Optional is present; unwraps each one and calls init on
				// it in config order.
				List list3 = (List)list2.stream().map(new DefaultOptimizationScheme.OptionalToAlgorithmFunction()).collect(Collectors.toList());
				arrayList.addAll(list3);

			}
			else
			{
				arrayList.addAll(getDefaultHeuristicAlgos());
			}
			// Replaces the base list with this one; postCreate is the subclass hook that runs
			// after the list is set.
			setOptimizationAlgorithms(arrayList);
			postCreate();
		}

		[SpecialName]
		private sealed class HeuristicConfigToAlgorithmFunction : Function
		{
			private readonly DefaultOptimizationScheme scheme;



			internal HeuristicConfigToAlgorithmFunction(DefaultOptimizationScheme owner)
				: base()
			{
				scheme = owner;
			}

			public object apply(object config)
			{
				return scheme.ConvertHeuristicConfig((HeuristicOptimizationAlgorithmConfig)config);
			}

			[SpecialName]
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			[SpecialName]
			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		[SpecialName]
		private sealed class AbsentOptionalPredicate : Predicate
		{
			internal AbsentOptionalPredicate()
				: base()
			{
			}

			public bool test(object optional)
			{
				return DefaultOptimizationScheme.IsAbsent((Optional)optional);
			}

			[SpecialName]
			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		[SpecialName]
		private sealed class OptionalToAlgorithmFunction : Function
		{
			internal OptionalToAlgorithmFunction()
				: base()
			{
			}

			public object apply(object optional)
			{
				return DefaultOptimizationScheme.InitAlgorithm((Optional)optional);
			}

			[SpecialName]
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			[SpecialName]
			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}
	}
}
