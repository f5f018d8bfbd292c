/*
 * Starts batches of optimization runs asynchronously and exposes their outcomes in one of three
 * forms: futures, a concatenated observable, or a single cost-assessed entity that merges every
 * run's routes. Runs first get indexed thread prefixes and are then started, and a run whose start
 * throws a licence exception is left out of the returned futures. Results are gathered with
 * CompletableFuture.allOf, after which each future is joined without blocking and passed on in
 * list order. The private static helpers hold the logic, and the small nested classes wrap them as
 * Java functional objects for streams, futures and RxJava. Progress hooks watch for exact progress
 * values and then ask the running optimization for a result.
 */
using System.Runtime.CompilerServices;

using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.body.@event;
using com.draravan.jopt.framework.body.scheme;
using com.draravan.jopt.framework.exception.caught;
using com.draravan.jopt.framework.inputplausibility;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.framework.outcomewrapper;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.util.spawn.Grouping;
using com.draravan.jopt.util.spawn.enums;

using io.reactivex.rxjava3.core;
using io.reactivex.rxjava3.subjects;

using IKVM.Attributes;

using java.lang;
using java.util;
using java.util.concurrent;
using java.util.stream;

using BiFunction = io.reactivex.rxjava3.functions.BiFunction;
using Consumer = java.util.function.Consumer;
using Function = java.util.function.Function;
using Observable = io.reactivex.rxjava3.core.Observable;
using Predicate = java.util.function.Predicate;
using RxConsumer = io.reactivex.rxjava3.functions.Consumer;
using String = System.String;
using Supplier = io.reactivex.rxjava3.functions.Supplier;

namespace com.draravan.jopt.util.spawn;

[Signature("<T::Lcom/draravan/jopt/framework/body/IOptimization;S:Lcom/draravan/jopt/util/spawn/a/d;>Ljava/lang/Object;")]
public partial class OptimizationSpawner : Object
{
	/// <summary>
	/// Passes only when the reported progress equals the threshold exactly and the stage reads 2.
	/// With percent 50, progress 50 at stage 2 passes, while 49 or 51 at stage 2, or 50 at another
	/// stage, do not.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static bool IsAtProgressThreshold(int percent, IOptimizationProgress progress)
	{
		return progress.getProgress() == percent && progress.getOptimizationStage() == 2;

	}

	/// <summary>
	/// Starts one run and wraps its future. An InvalidLicenceException is printed and turned into
	/// an empty Optional, so the stream in StartOptimizations drops that run instead of aborting
	/// the whole batch. Other exceptions are not caught and propagate.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static Optional TryStartRun(IOptimization optimization)
	{
		Optional optional = Optional.empty();
		try
		{
			return Optional.of(optimization.startRunAsync());
		}
		catch (InvalidLicenceException e)
		{
			e.printStackTrace();
		}

		return optional;
	}

	/// <summary>
	/// Called for each emission of the threshold-filtered subject in ObserveProgressResult, and
	/// each call asks the optimization for a result. The zip there pairs requested-result emissions
	/// with these progress events one to one, in order.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Throws(new string[]
	{
		"java.lang.Throwable"
	})]
	private static void RequestResultFromBoundSubject(IOptimization optimization, IOptimizationProgress progress)
	{
		java.lang.System.@out.println("REQUEST: From bound progress subject");
		optimization.requestResult();
	}

	/// <summary>
	/// Reacts to progress from the run started in SpawnOptimizationFromEntity. Only an exact value
	/// of 80.0 triggers the log line and the result request, so progress that jumps from 79 to 81
	/// never requests one.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Throws(new string[]
	{
		"java.lang.Throwable"
	})]
	private static void RequestResultAtJointProgress(Optimization optimization, IOptimizationProgress progress)
	{
		if (!(progress.getProgress() == 80.0))
			return;

		java.lang.System.@out.println(new StringBuilder().append("joint optimization progress: ").append(progress.getProgress()).toString());
		optimization.requestResult();
	}

	/// <summary>
	/// Terminal consumer subscribed inside ObserveProgressResult; it writes a fixed marker line for
	/// each zipped emission.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Throws(new string[]
	{
		"java.lang.Throwable"
	})]
	private static void PrintZippedResult(IOptimizationResult result)
	{
		java.lang.System.@out.println("*** Emmited by zippedRes: ");
	}

	/// <summary>
	/// Zip combiner for ObserveProgressResult: the result passes through unchanged, and the
	/// progress value only paces the pairing.
	/// </summary>
	[Throws(new string[]
	{
		"java.lang.Throwable"
	})]
	private static IOptimizationResult CombineResultWithProgress(IOptimizationResult result, IOptimizationProgress progress)
	{
		return result;
	}

	/// <summary>
	/// Runs after every run future has completed. For each result in list order, it calls the
	/// partial-result consumer and then adds that result's routes to the shared aggregate entity.
	/// It then flags the entity unassessed and assesses it once. For two results, the order is:
	/// consumer sees the first, its routes are added, consumer sees the second, its routes are
	/// added, and only then does the single assess call run.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static IEntity AggregateResults(IEntity entity, Consumer resultConsumer, IEntityCostAssessor costAssessor, List results)
	{
		results.forEach((Consumer)new EntityResultAccumulator(entity, resultConsumer));
		entity.setIsUnassessed(true);
		costAssessor.assess(entity, true);
		return entity;
	}

	/// <summary>
	/// Hands the result to the partial-result consumer, then moves the routes of its entity into
	/// the aggregate entity.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void AddResultToEntity(IEntity entity, Consumer resultConsumer, IOptimizationResult result)
	{
		resultConsumer.accept(result);
		// Routes are read from the result's container entity and passed one at a time to addRoute
		// on the aggregate entity through RouteAdder.
		result.getContainer().getEntity().getRoutes().forEach((Consumer)new RouteAdder(entity));
	}

	/// <summary>
	/// Per-route part of the reset in SpawnOptimizationFromEntity, applied through
	/// RouteAssessmentResetter.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void MarkRouteUnassessed(ILogicEntityRoute route)
	{
		route.setIsUnassessed(true);
	}

	/// <summary>
	/// Continuation of CollectAll, which runs only after allOf has completed normally, so every
	/// join returns at once. Results keep the order of the input list, not the order of completion.
	/// If any future failed, allOf completes exceptionally, this method is skipped, and the failure
	/// reaches the returned future.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static List JoinAllFutures(List futures, Void ignored)
	{
		return (List)futures.stream().map((Function)new FutureJoiner()).collect((Collector)Collectors.toList());
	}

	/// <summary>
	/// Progress hook that logs under the run's thread prefix and requests a result, but only when
	/// progress equals 60.0 exactly; it is wrapped by ThreadProgressLogger.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Throws(new string[]
	{
		"java.lang.Throwable"
	})]
	private static void LogThreadProgress(IOptimization optimization, IOptimizationProgress progress)
	{
		if (!(progress.getProgress() == 60.0))
			return;

		java.lang.System.@out.println(new StringBuilder().append(optimization.getThreadPrefix()).append(" progress: ").append(progress.getProgress()).toString());
		optimization.requestResult();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[Signature("(Ljava/util/List<Lcom/draravan/jopt/framework/body/IOptimization;>;)Ljava/util/List<Ljava/util/concurrent/CompletableFuture<Lcom/draravan/jopt/framework/outcomewrapper/IOptimizationResult;>;>;")]
	private List StartOptimizations(List optimizations)
	{
		// The index counts every optimization, including ones that later fail to start. For
		// example, two entries both prefixed "run" become "run-0" and "run-1".
		int num = 0;
		Iterator iterator = optimizations.iterator();
		while (true)
		{
			if (!iterator.hasNext())
				break;

			IOptimization optimization = (IOptimization)iterator.next();
			optimization.setThreadPrefix(new StringBuilder().append(optimization.getThreadPrefix()).append("-").append(num).toString());
			num++;
		}
		// Runs start inside this stream, after the loop above has set every prefix. Failed starts
		// become empty Optionals and are filtered out, so the list can be shorter than the input
		// and no longer lines up with it by index. For three inputs where the second throws
		// InvalidLicenceException, the result holds two futures, for the first and the third.
		return (List)optimizations.stream().map((Function)new InitialRunStarter()).filter((Predicate)new PresentOptionalFilter()).map((Function)new OptionalUnwrapper())
			.collect((Collector)Collectors.toList());
	}

	/// <summary>
	/// Same join as JoinAllFutures, but it casts each value to IOptimizationResult; used by
	/// SpawnAndStartAll once its allOf has completed.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static List JoinAllResults(List futures, Void ignored)
	{
		return (List)futures.stream().map((Function)new FutureResultJoiner()).collect((Collector)Collectors.toList());
	}

	/// <summary>
	/// Turns a list of futures into one future of their results, in list order. An empty list gives
	/// an allOf that is already complete, and so a future of an empty list.
	/// </summary>
	[Signature("<T:Ljava/lang/Object;>(Ljava/util/List<Ljava/util/concurrent/CompletableFuture<TT;>;>;)Ljava/util/concurrent/CompletableFuture<Ljava/util/List<TT;>;>;")]
	[MethodImpl(MethodImplOptions.NoInlining)]
	private CompletableFuture CollectAll(List futureList)
	{
		// allOf takes an array, so the list is copied into one sized to match.
		CompletableFuture[] futures = (CompletableFuture[])futureList.toArray((Object[])new CompletableFuture[futureList.size()]);
		CompletableFuture all = CompletableFuture.allOf(futures);
		return all.thenApply((Function)new FutureResultsCollector(futureList));
	}

	/// <summary>
	/// Builds one observable per future and concatenates them, so results are emitted strictly in
	/// list order: a fast second run waits until the first run's result has been emitted.
	/// Observable.fromFuture blocks the subscribing thread while it waits, and a failed future ends
	/// the sequence with an error before any later results.
	/// </summary>
	[Throws(new string[]
	{
		"java.lang.Throwable"
	})]
	private static ObservableSource ConcatFutures(List futureList)
	{
		List source = (List)futureList.stream().map((Function)new FutureToObservableMapper()).collect((Collector)Collectors.toList());
		return Observable.concat((Iterable)source);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public OptimizationSpawner()
	{
	}

	/// <summary>
	/// Creates optimizations through the spawn setup and starts them directly in a single loop.
	/// Unlike StartOptimizations, it does not catch an InvalidLicenceException from a start; the
	/// exception leaves the method.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Throws(new string[]
	{
		"com.draravan.jopt.framework.exception.caught.InvalidLicenceException"
	})]
	[System.Obsolete]
	[Deprecated]
	[Signature("(Lcom/draravan/jopt/framework/body/IOptimization;TS;)Ljava/util/concurrent/CompletableFuture<Ljava/util/List<Lcom/draravan/jopt/framework/outcomewrapper/IOptimizationResult;>;>;")]
	private CompletableFuture SpawnAndStartAll(IOptimization baseOptimization, EntitySpawner spawnSetup)
	{
		LinkedList source = new LinkedList();
		List list = spawnSetup.CreateOptimizations(baseOptimization, OPTIMIZATION_TYPE.Optimization, SCHEME_TYPE.SingleAssessmentInstance);
		int num = 0;
		Iterator iterator = list.iterator();
		while (true)
		{
			if (!iterator.hasNext())
				break;

			IOptimization optimization = (IOptimization)iterator.next();
			// The no-argument subscribe attaches an observer that ignores every progress event,
			// and it is attached before the run starts.
			optimization.getOptimizationEvents().progressSubject().subscribe();
			// Same indexed prefix scheme as StartOptimizations, but applied just before each start
			// rather than in a separate pass.
			optimization.setThreadPrefix(new StringBuilder().append(optimization.getThreadPrefix()).append("-").append(num).toString());
			num++;
			CompletableFuture optimizationResultCompletableFuture = optimization.startRunAsync();
			((List)source).add((Object)optimizationResultCompletableFuture);
		}

		CompletableFuture[] completableFutures = (CompletableFuture[])((List)source).toArray((Object[])new CompletableFuture[((List)source).size()]);
		CompletableFuture all = CompletableFuture.allOf(completableFutures);
		// ResultsJoiner holds the list of futures and joins them once allOf has completed. If any
		// run fails, the returned future fails instead.
		return all.thenApply((Function)new ResultsJoiner(source));
	}

	/// <summary>
	/// Delegates creation to the spawn setup with the given optimization type and scheme type; this
	/// method starts nothing itself.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Signature("(TT;Lcom/draravan/jopt/util/spawn/enums/a;Lcom/draravan/jopt/util/spawn/enums/b;TS;)Ljava/util/List<TT;>;")]
	public virtual List SpawnOptimizations(IOptimization io, IOptimizationType aOptimizationType, ISchemeType aSchemeType, EntitySpawner aSpawnSetup)
	{
		return aSpawnSetup.CreateOptimizations(io, aOptimizationType, aSchemeType);
	}

	/// <summary>
	/// Starts every optimization and returns the futures of the runs that started, in input order.
	/// The runs are already executing when this returns.
	/// </summary>
	[Signature("(Ljava/util/List<Lcom/draravan/jopt/framework/body/IOptimization;>;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;)Ljava/util/List<Ljava/util/concurrent/CompletableFuture<Lcom/draravan/jopt/framework/outcomewrapper/IOptimizationResult;>;>;")]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual List SpawnFromList(List optimizationsToApply, IEntityCostAssessor costAssessor)
	{
		List results = StartOptimizations(optimizationsToApply);

		return results;
	}

	/// <summary>
	/// Runs start as soon as this method is called, not on subscription; defer only postpones
	/// building the concatenated observable. Each subscriber therefore gets its own fromFuture
	/// chain over the same futures. Because a completed CompletableFuture keeps its value, every
	/// subscriber sees the same results in input order.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Signature("(Ljava/util/List<Lcom/draravan/jopt/framework/body/IOptimization;>;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;)Lio/reactivex/rxjava3/core/Observable<Lcom/draravan/jopt/framework/outcomewrapper/IOptimizationResult;>;")]
	public virtual Observable SpawnObservable(List optimizationsToApply, IEntityCostAssessor costAssessor)
	{
		List optimizationStepFutures = StartOptimizations(optimizationsToApply);
		Observable observable = Observable.defer((Supplier)new ConcatObservableSupplier(optimizationStepFutures));

		return observable;
	}

	/// <summary>
	/// Merges the results of all given futures into one new entity and returns a future of that
	/// entity after a final cost assessment. The partial-results consumer is called once per
	/// result, in list order. If any task fails, the returned future fails, and neither the
	/// consumer nor the assessor is called.
	/// </summary>
	[Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/List<Ljava/util/concurrent/CompletableFuture<Lcom/draravan/jopt/framework/outcomewrapper/IOptimizationResult;>;>;Ljava/util/function/Consumer<Lcom/draravan/jopt/framework/outcomewrapper/IOptimizationResult;>;)Ljava/util/concurrent/CompletableFuture<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual CompletableFuture AssessFutureResults(IEntityCostAssessor costAssessor, List optimizationTasks,
		Consumer partialResultsConsumer)
	{
		CompletableFuture lFinalResult = CollectAll(optimizationTasks);
		// A single aggregate entity is created per call and captured by the mapper, which fills it
		// once the combined future completes.
		Entity lAggregatedEntity = new Entity();


		CompletableFuture lAggregatedFuture = lFinalResult.thenApply((Function)new EntityAssessmentMapper(lAggregatedEntity,
			partialResultsConsumer, costAssessor));

		return lAggregatedFuture;
	}

	/// <summary>
	/// Attaches a threshold hook to an optimization. Progress events that hit the given percent at
	/// stage 2 go into a bound subject, each such event requests a result, and the returned
	/// observable zips requested results with those progress events in pairs.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Signature("(Lcom/draravan/jopt/framework/body/IOptimization;I)Lio/reactivex/rxjava3/core/Observable<Lcom/draravan/jopt/framework/outcomewrapper/IOptimizationResult;>;")]
	public static Observable ObserveProgressResult(IOptimization io, int i)
	{
		// num is 1 for invalid input: a null optimization, a percent of 0 or less, or a percent
		// above 100. With a non-null optimization and i = 50, the inner value is 0, which together
		// with 50 <= 100 gives 0, so the call passes. With i = 0, the inner value is 1 and the
		// call is rejected. The accepted range is 1 to 100.
		int num = ((!Objects.nonNull((object)io) || i <= 0 ? 1 : 0) == 0 && i <= 100 ? 0 : 1);
		if (num != 0)
		{
			String msg = "arguments not valid: 1) optimization is null;   2) percent < 0 || percent  > 100 ";
			throw new IllegalArgumentException(msg);
		}

		ProgressThresholdFilter filterTest = new ProgressThresholdFilter(i);
		
		// The bound subject is a ReplaySubject, so later subscribers such as the zip below still
		// receive threshold events emitted before they subscribed.
		ReplaySubject progressSubject = OptimizationEvents.createBoundSubject(io.getOptimizationEvents().progressSubject(), (Predicate)filterTest);

		// This subscription issues a result request for each threshold hit on the bound subject.
		progressSubject.subscribe((RxConsumer)new ProgressSubjectObserver(io));
		BiFunction resultsFunction = (BiFunction)new ResultProgressCombiner();
		// zip pairs the nth requested result with the nth threshold event and emits only when both
		// sides have an item. A progress event with no matching result yet waits in zip's buffer.
		Observable observable = Observable.zip((ObservableSource)io.getOptimizationEvents().requestedResultSubject(), (ObservableSource)progressSubject,
			resultsFunction);
		
		// This internal subscription starts one zip right away. Each caller that subscribes to the
		// returned observable starts a separate zip over the same sources.
		observable.subscribe((RxConsumer)new ResultPrinter());

		return observable;
	}

	/// <summary>
	/// Validates an entity's routes. If validation yields an entity, it reassesses that entity and
	/// starts a new optimization with it as the initial entity; otherwise it returns an empty
	/// Optional and starts nothing.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Throws(new string[]
	{
		"com.draravan.jopt.framework.exception.caught.InvalidLicenceException"
	})]
	[System.Obsolete]
	[Deprecated]
	[Signature("(Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/util/spawn/enums/b;Lcom/draravan/jopt/member/bucket/entity/IEntity;)Ljava/util/Optional<Ljava/util/concurrent/CompletableFuture<Lcom/draravan/jopt/framework/outcomewrapper/IOptimizationResult;>;>;")]
	public virtual Optional SpawnOptimizationFromEntity(IPropertyProvider propertyProvider, IEntityCostAssessor costAssessor, ISchemeType aSchemeType,
		IEntity entityToInherit)
	{
		Optional assessedEntity = InputPlausibilityValidator.ValidateEntityRoutes(entityToInherit, propertyProvider);
		Optional lCompleteableFutResult = Optional.empty();

		if (assessedEntity.isPresent())
		{
			IEntity lAssessedEntity;
			lAssessedEntity = (IEntity)assessedEntity.get();
			// Every route flag and the entity flag are set to unassessed before assess is called,
			// so assess sees the whole entity marked unassessed.
			lAssessedEntity.getRoutes().forEach((Consumer)new RouteAssessmentResetter());
			lAssessedEntity.setIsUnassessed(true);
			costAssessor.assess(lAssessedEntity, true);
			Optimization lOptimization = new Optimization();
			// The scheme receives the cost assessor before it is attached to the optimization, and
			// the initial entity is set before the run starts.
			IOptimizationScheme lScheme = ISpawnFactory.GetInstance().CreateScheme(aSchemeType, lOptimization);
			lScheme.setCostAssessor(costAssessor);
			lOptimization.setOptimizationScheme(lScheme);
			lOptimization.setInitialEntity(lAssessedEntity);
			// The progress hook is attached before startRunAsync, so it is in place for events
			// from the start of the run; it requests a result when progress is exactly 80.0.
			lOptimization.getOptimizationEvents().progressEvents.subscribe((RxConsumer)new FinalProgressObserver(lOptimization));
			// An InvalidLicenceException from this call is not caught and leaves the method, as
			// the Throws attribute declares.
			lCompleteableFutResult = Optional.of(lOptimization.startRunAsync());

		}

		return lCompleteableFutResult;
	}

	/// <summary>
	/// Continuation for the allOf in SpawnAndStartAll; it holds the futures list so the joined
	/// results can be built once every future is done.
	/// </summary>
	private sealed class ResultsJoiner : Function
	{
		private readonly List futures;

		internal ResultsJoiner(List futures)
		{
			this.futures = futures;
		}

		public object apply(object obj)
		{
			return JoinAllResults(futures, (Void)obj);
		}

		public Function compose(Function before)
		{
			return Function.__DefaultMethods.compose(this, before);
		}

		public Function andThen(Function after)
		{
			return Function.__DefaultMethods.andThen(this, after);
		}
	}

	/// <summary>
	/// Rx consumer that forwards each progress event of one optimization to LogThreadProgress.
	/// </summary>
	private sealed class ThreadProgressLogger : RxConsumer
	{
		private readonly IOptimization optimization;

		internal ThreadProgressLogger(IOptimization optimization)
		{
			this.optimization = optimization;
		}

		public void accept(object obj)
		{
			LogThreadProgress(optimization, (IOptimizationProgress)obj);
		}
	}

	/// <summary>
	/// Adds routes to the target entity with one addRoute call per route; used while merging
	/// results in AddResultToEntity.
	/// </summary>
	private sealed class RouteAdder : Consumer
	{
		private readonly IEntity entity;

		internal RouteAdder(IEntity entity)
		{
			this.entity = entity;
		}

		public void accept(object obj)
		{
			entity.addRoute((ILogicEntityRoute)obj);
		}

		public Consumer andThen(Consumer after)
		{
			return Consumer.__DefaultMethods.andThen(this, after);
		}
	}

	/// <summary>
	/// Supplier for Observable.defer in SpawnObservable; each call builds a new concatenation over
	/// the same captured futures.
	/// </summary>
	private sealed class ConcatObservableSupplier : Supplier
	{
		private readonly List futures;

		internal ConcatObservableSupplier(List futures)
		{
			this.futures = futures;
		}

		public object get()
		{
			return ConcatFutures(futures);
		}
	}

	/// <summary>
	/// Stream step in StartOptimizations that starts one run and yields an Optional future.
	/// </summary>
	private sealed class InitialRunStarter : Function
	{
		internal InitialRunStarter()
		{
		}

		public object apply(object obj)
		{
			return TryStartRun((IOptimization)obj);
		}

		public Function compose(Function before)
		{
			return Function.__DefaultMethods.compose(this, before);
		}

		public Function andThen(Function after)
		{
			return Function.__DefaultMethods.andThen(this, after);
		}
	}

	/// <summary>
	/// Keeps only those runs whose start returned a future.
	/// </summary>
	private sealed class PresentOptionalFilter : Predicate
	{
		internal PresentOptionalFilter()
		{
		}

		public bool test(object obj)
		{
			return ((Optional)obj).isPresent();
		}

		public Predicate @and(Predicate other)
		{
			return Predicate.__DefaultMethods.@and(this, other);
		}

		public Predicate negate()
		{
			return Predicate.__DefaultMethods.negate(this);
		}

		public Predicate @or(Predicate other)
		{
			return Predicate.__DefaultMethods.@or(this, other);
		}
	}

	/// <summary>
	/// Reached only after PresentOptionalFilter, so get always receives a present Optional.
	/// </summary>
	private sealed class OptionalUnwrapper : Function
	{
		internal OptionalUnwrapper()
		{
		}

		public object apply(object obj)
		{
			return (CompletableFuture)((Optional)obj).get();
		}

		public Function compose(Function before)
		{
			return Function.__DefaultMethods.compose(this, before);
		}

		public Function andThen(Function after)
		{
			return Function.__DefaultMethods.andThen(this, after);
		}
	}

	/// <summary>
	/// Future continuation for AssessFutureResults; it carries the aggregate entity, the consumer
	/// and the assessor so AggregateResults can run on the joined results list.
	/// </summary>
	private sealed class EntityAssessmentMapper : Function
	{
		private readonly IEntity entity;
		private readonly Consumer resultConsumer;
		private readonly IEntityCostAssessor costAssessor;

		internal EntityAssessmentMapper(IEntity entity, Consumer resultConsumer, IEntityCostAssessor costAssessor)
		{
			this.entity = entity;
			this.resultConsumer = resultConsumer;
			this.costAssessor = costAssessor;
		}

		public object apply(object obj)
		{
			return AggregateResults(entity, resultConsumer, costAssessor, (List)obj);
		}

		public Function compose(Function before)
		{
			return Function.__DefaultMethods.compose(this, before);
		}

		public Function andThen(Function after)
		{
			return Function.__DefaultMethods.andThen(this, after);
		}
	}

	/// <summary>
	/// Filter given to the bound subject. percent is fixed at construction and, after validation in
	/// ObserveProgressResult, lies between 1 and 100.
	/// </summary>
	private sealed class ProgressThresholdFilter : Predicate
	{
		private readonly int percent;

		internal ProgressThresholdFilter(int percent)
		{
			this.percent = percent;
		}

		public bool test(object obj)
		{
			return IsAtProgressThreshold(percent, (IOptimizationProgress)obj);
		}

		public Predicate @and(Predicate other)
		{
			return Predicate.__DefaultMethods.@and(this, other);
		}

		public Predicate negate()
		{
			return Predicate.__DefaultMethods.negate(this);
		}

		public Predicate @or(Predicate other)
		{
			return Predicate.__DefaultMethods.@or(this, other);
		}
	}

	/// <summary>
	/// Requests a result for each threshold event on the bound subject.
	/// </summary>
	private sealed class ProgressSubjectObserver : RxConsumer
	{
		private readonly IOptimization optimization;

		internal ProgressSubjectObserver(IOptimization optimization)
		{
			this.optimization = optimization;
		}

		public void accept(object obj)
		{
			RequestResultFromBoundSubject(optimization, (IOptimizationProgress)obj);
		}
	}

	/// <summary>
	/// Zip combiner in ObserveProgressResult; it casts both items and delegates to
	/// CombineResultWithProgress.
	/// </summary>
	private sealed class ResultProgressCombiner : BiFunction
	{
		internal ResultProgressCombiner()
		{
		}

		public object apply(object result, object progress)
		{
			return CombineResultWithProgress((IOptimizationResult)result, (IOptimizationProgress)progress);
		}
	}

	/// <summary>
	/// Consumer for the internal zip subscription in ObserveProgressResult.
	/// </summary>
	private sealed class ResultPrinter : RxConsumer
	{
		internal ResultPrinter()
		{
		}

		public void accept(object obj)
		{
			PrintZippedResult((IOptimizationResult)obj);
		}
	}

	/// <summary>
	/// Continuation for CollectAll; the allOf value it receives carries no data.
	/// </summary>
	private sealed class FutureResultsCollector : Function
	{
		private readonly List futures;

		internal FutureResultsCollector(List futures)
		{
			this.futures = futures;
		}

		public object apply(object obj)
		{
			return JoinAllFutures(futures, (Void)obj);
		}

		public Function compose(Function before)
		{
			return Function.__DefaultMethods.compose(this, before);
		}

		public Function andThen(Function after)
		{
			return Function.__DefaultMethods.andThen(this, after);
		}
	}

	/// <summary>
	/// Clears the assessment state of each route in SpawnOptimizationFromEntity.
	/// </summary>
	private sealed class RouteAssessmentResetter : Consumer
	{
		internal RouteAssessmentResetter()
		{
		}

		public void accept(object obj)
		{
			MarkRouteUnassessed((ILogicEntityRoute)obj);
		}

		public Consumer andThen(Consumer after)
		{
			return Consumer.__DefaultMethods.andThen(this, after);
		}
	}

	/// <summary>
	/// Progress hook attached in SpawnOptimizationFromEntity; it holds the concrete Optimization
	/// and forwards each event to RequestResultAtJointProgress.
	/// </summary>
	private sealed class FinalProgressObserver : RxConsumer
	{
		private readonly Optimization optimization;

		internal FinalProgressObserver(Optimization optimization)
		{
			this.optimization = optimization;
		}

		public void accept(object obj)
		{
			RequestResultAtJointProgress(optimization, (IOptimizationProgress)obj);
		}
	}

	/// <summary>
	/// join rethrows a failure wrapped in CompletionException, but here it runs only after allOf
	/// has succeeded, so each future already holds a value.
	/// </summary>
	private sealed class FutureJoiner : Function
	{
		internal FutureJoiner()
		{
		}

		public object apply(object obj)
		{
			return ((CompletableFuture)obj).join();
		}

		public Function compose(Function before)
		{
			return Function.__DefaultMethods.compose(this, before);
		}

		public Function andThen(Function after)
		{
			return Function.__DefaultMethods.andThen(this, after);
		}
	}

	/// <summary>
	/// Per-result step of AggregateResults. One aggregate entity is shared across all results,
	/// which forEach processes one after another.
	/// </summary>
	private sealed class EntityResultAccumulator : Consumer
	{
		private readonly IEntity entity;
		private readonly Consumer resultConsumer;

		internal EntityResultAccumulator(IEntity entity, Consumer resultConsumer)
		{
			this.entity = entity;
			this.resultConsumer = resultConsumer;
		}

		public void accept(object obj)
		{
			AddResultToEntity(entity, resultConsumer, (IOptimizationResult)obj);
		}

		public Consumer andThen(Consumer after)
		{
			return Consumer.__DefaultMethods.andThen(this, after);
		}
	}

	/// <summary>
	/// Wraps one future as an observable that emits its value once, or emits an error if the future
	/// failed.
	/// </summary>
	private sealed class FutureToObservableMapper : Function
	{
		internal FutureToObservableMapper()
		{
		}

		public object apply(object obj)
		{
			return Observable.fromFuture((Future)(CompletableFuture)obj);
		}

		public Function compose(Function before)
		{
			return Function.__DefaultMethods.compose(this, before);
		}

		public Function andThen(Function after)
		{
			return Function.__DefaultMethods.andThen(this, after);
		}
	}

	/// <summary>
	/// Like FutureJoiner, but it casts the joined value to IOptimizationResult.
	/// </summary>
	private sealed class FutureResultJoiner : Function
	{
		internal FutureResultJoiner()
		{
		}

		public object apply(object obj)
		{
			return (IOptimizationResult)((CompletableFuture)obj).join();
		}

		public Function compose(Function before)
		{
			return Function.__DefaultMethods.compose(this, before);
		}

		public Function andThen(Function after)
		{
			return Function.__DefaultMethods.andThen(this, after);
		}
	}
}
