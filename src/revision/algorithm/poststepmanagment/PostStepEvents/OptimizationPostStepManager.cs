/*
 * Runs the post step after the optimization algorithm. ApplyAdjustments takes the algorithm's
 * distinct entity working list, and a PostStepDispatcher passes it through up to two registered
 * callbacks, then the entity checks in ValidateEntities, then the ProcessEntities hook. The
 * callbacks are stored by ForEachWithOptimization and ForEachOptimization, one of each, and the
 * dispatcher reads them through static accessors. ValidateEntities builds one EntityListValidator
 * per call and feeds it small predicate and function classes, each forwarding to one
 * EntityRouteUtil method. The constructor also subscribes a handler that logs each warning event
 * of the optimization at debug level.
 */
namespace com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepEvents {

	[global::IKVM.Attributes.Implements(new string[] {
		"com.draravan.jopt.revision.algorithm.poststepmanagment.IPostStepManagerBatch"
	})]
	public partial class OptimizationPostStepManager : com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepManagerBase2, com.draravan.jopt.revision.algorithm.poststepmanagment.IPostStepManagerBatch, IPostStepManager {
		// Class logger. LogWarning writes every warning event received by the subscriber to it at
		// debug level.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static org.apache.logging.log4j.Logger logger;

		// Callback given the entity list and the optimization. It is null until
		// ForEachWithOptimization sets it, and Dispatch skips it while it is null.
		[global::IKVM.Attributes.Signature("Ljava/util/function/BiConsumer<Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEnt" +
			"ity;>;Lcom/draravan/jopt/framework/body/IOptimization;>;")]
		private java.util.function.BiConsumer postStepBiConsumer;

		// Callback given only the optimization. Dispatch calls it after postStepBiConsumer and
		// before the checks.
		[global::IKVM.Attributes.Signature("Ljava/util/function/Consumer<Lcom/draravan/jopt/framework/body/IOptimization;>;")]
		private java.util.function.Consumer optimizationConsumer;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void EnsureTypeInitialized() {
		}

		// After the base constructor, reads the validation setting and subscribes a new
		// WarningEventSubscriber to the optimization's warning events. Each new manager built for
		// the same optimization subscribes again.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public OptimizationPostStepManager(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, com.draravan.jopt.framework.body.IOptimization optimization, java.time.Duration duration) : base(costAssessor, optimization, duration) {
			this.CheckEntityValidationSetting();
			com.draravan.jopt.framework.body.@event.OptimizationEvents events = this.getOptimization().getOptimizationEvents();
			events.warningEvents.subscribe(new com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepEvents.OptimizationPostStepManager.WarningEventSubscriber());
		}

		// Replaces any earlier callback rather than adding another one. Passing null removes it,
		// because Dispatch checks for null. Nothing runs here; the callback runs on each later
		// ApplyAdjustments call.
		[global::IKVM.Attributes.Signature("(Ljava/util/function/BiConsumer<Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEnt" +
			"ity;>;Lcom/draravan/jopt/framework/body/IOptimization;>;)V")]
		public virtual void ForEachWithOptimization(java.util.function.BiConsumer consumer) {
			this.postStepBiConsumer = consumer;
		}

		// Same replacement rule as ForEachWithOptimization, for the callback that receives only
		// the optimization.
		[global::IKVM.Attributes.Signature("(Ljava/util/function/Consumer<Lcom/draravan/jopt/framework/body/IOptimization;>;)V")]
		public virtual void ForEachOptimization(java.util.function.Consumer consumer) {
			this.optimizationConsumer = consumer;
		}

		// Static accessor through which PostStepDispatcher reads the private bi-consumer field.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal static java.util.function.BiConsumer GetPostStepBiConsumer(com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepEvents.OptimizationPostStepManager manager) {
			return manager.postStepBiConsumer;
		}

		// Static entry point from PostStepDispatcher into the private ValidateEntities.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal static void InvokePostStep(com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepEvents.OptimizationPostStepManager manager, java.util.List entities) {
			// Passes the same entity list the callbacks received, so anything a callback changed
			// in that list is what ValidateEntities sees.
			manager.ValidateEntities(entities);
		}

		/// <summary>
		/// Checks the entities handed to the post step. A null entity, a null route or a null
		/// element is reported as an error and ends the check, since every later check reads them.
		/// Resources whose duty hours do not fit their routes, stay-out links and route order are
		/// repaired per entity where possible (PlausibilityValidator); the rest is reported, and each
		/// entity's working-time ratio is checked against the thresholds.
		/// </summary>
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)V")]
		private void ValidateEntities(java.util.List entities) {
			// One validator per call, holding this list and the optimization whose streamers
			// receive every report below.
			com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepEvents.EntityListValidator validator = new com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepEvents.EntityListValidator(entities, this.getOptimization());
			// The two arrays are parallel: a match on nullChecks[i] is reported with nullCodes[i],
			// so they must stay the same length and in the same order.
			java.util.function.Predicate[] nullChecks = { new EntityValidityPredicate(), new EntityCheckPredicate(), new EntityStatusPredicate() };
			com.draravan.jopt.framework.codedefinition.ErrorCode[] nullCodes = { com.draravan.jopt.framework.codedefinition.ErrorCode.EntityNullCode, com.draravan.jopt.framework.codedefinition.ErrorCode.EntityRoutesNullCode, com.draravan.jopt.framework.codedefinition.ErrorCode.EntityRoutesNullElementCode };
			// Checks run in array order, and the first one that matches any entity reports its
			// single error and returns, skipping the later null checks and every step below.
			// Example: with no null entity but one entity with null routes, EntityRoutesNullCode
			// is reported once and no ratio is checked.
			for (int i = 0; i < nullChecks.Length; i++) {
				if (entities.stream().anyMatch(nullChecks[i])) {
					validator.ReportError(nullCodes[i]);
					return;
				}
			}
			// From here on, each step runs regardless of what earlier steps reported. This step
			// and the EntityNameFunction step each raise at most one error for the whole list, as
			// soon as any entity's mapped list is non-empty.
			validator.ReportErrorIfAnyMapped(com.draravan.jopt.framework.codedefinition.ErrorCode.EntityDutyHoursRouteCountMismatchCode, new EntityGroupFunction());
			// These three steps visit every entity, in this order, and leave reporting to
			// PlausibilityValidator. The middle step passes a WarningCode, which
			// ReportForEachEntity accepts because it takes any Enum.
			validator.ReportForEachEntity(com.draravan.jopt.framework.codedefinition.ErrorCode.ResourcesIncorrectDutyHoursOrderCode, new EntityKeyFunction());
			validator.ReportForEachEntity(com.draravan.jopt.framework.codedefinition.WarningCode.EntityCorruptOnsConnectionCode, new EntityLabelFunction());
			validator.ReportForEachEntity(com.draravan.jopt.framework.codedefinition.ErrorCode.RoutesMismatchDutyHoursCode, new EntityIdFunction());
			validator.ReportErrorIfAnyMapped(com.draravan.jopt.framework.codedefinition.ErrorCode.EntityWohMixedZoneIdsCode, new EntityNameFunction());
			// A null message makes the warning use the code's own text. At most one warning is
			// raised, for the first entity that has a route holding a repeated element.
			validator.ReportWarningIfAnyMatch(com.draravan.jopt.framework.codedefinition.WarningCode.RouteHasNotUniqueElementsCode, null, new ListEntityPredicateAdapter(validator));
			// Runs last and once per entity, so several entities can each raise their own
			// threshold warning or error.
			validator.CollectMappedValues(new EntityValueFunction(), new DoubleValueConsumer(validator));
		}

		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)V")]
		public virtual void ProcessEntities(java.util.List entities) {
			// Hook for subclasses; the base does nothing with the entities. Dispatch calls it
			// last, after every callback and ValidateEntities.
			return;
		}

		// Static accessor through which PostStepDispatcher reads the private optimization-only
		// callback field.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal static java.util.function.Consumer GetOptimizationConsumer(com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepEvents.OptimizationPostStepManager manager) {
			return manager.optimizationConsumer;
		}

		// Called from the constructor, so the validation flag is read when the manager is built,
		// not on each post step.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CheckEntityValidationSetting() {
			logger.atLevel(org.apache.logging.log4j.Level.INFO);
			if (this.getOptimization().getPropertyProvider().getPropertyProviderHelper().isjOptEntityValidationCheck()) {
				logger.atLevel(org.apache.logging.log4j.Level.DEBUG);
				return;
			}
		}

		// Logs the warning's string form after a fixed prefix, at debug level. It is static and
		// uses only the class logger, so it needs no manager instance.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"java.lang.Throwable"
		})]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static void LogWarning(com.draravan.jopt.framework.codedefinition.IWarningEvent warning) {
			logger.debug(new global::java.lang.StringBuilder().append(" warning: ").append((object) warning).toString());
		}

		// Entry point of the post step. It hands the algorithm's distinct entity working list to a
		// new dispatcher, which fixes the order of the callbacks, the checks and ProcessEntities,
		// and the same list object flows through every stage.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void ApplyAdjustments(com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm algorithm) {
			java.util.List entities = algorithm.getDistinctEntityWorkingList();
			new com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepEvents.OptimizationPostStepManager.PostStepDispatcher(this).Dispatch(entities);
		}

		// The base class's static setup comes first; the logger is then keyed to this class,
		// separate from the logger of EntityListValidator.
		static OptimizationPostStepManager() {
			com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepManagerBase2.InitializeBase();
			logger = org.apache.logging.log4j.LogManager.getLogger(ikvm.@internal.ClassLiteral<com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepEvents.OptimizationPostStepManager>.Value);
		}

		// Carries the control flow of one post step for its manager. A new dispatcher is made per
		// ApplyAdjustments call and keeps no state besides the manager.
		[global::System.Runtime.CompilerServices.SpecialName]
		internal class PostStepDispatcher : global::java.lang.Object {
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
			internal com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepEvents.OptimizationPostStepManager postStepManager;

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal PostStepDispatcher(com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepEvents.OptimizationPostStepManager manager) {
				this.postStepManager = manager;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)V")]
			internal virtual void Dispatch(java.util.List entities) {
				// Each callback is read through its accessor and skipped when null, so registering
				// neither callback is allowed.
				if (!(com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepEvents.OptimizationPostStepManager.GetPostStepBiConsumer(this.postStepManager) is null))
					com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepEvents.OptimizationPostStepManager.GetPostStepBiConsumer(this.postStepManager).accept(entities, this.postStepManager.getOptimization());
				if (!(com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepEvents.OptimizationPostStepManager.GetOptimizationConsumer(this.postStepManager) is null))
					com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepEvents.OptimizationPostStepManager.GetOptimizationConsumer(this.postStepManager).accept(this.postStepManager.getOptimization());
				// ValidateEntities and ProcessEntities run whether or not any callback is registered, and only
				// after both callbacks have returned.
				com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepEvents.OptimizationPostStepManager.InvokePostStep(this.postStepManager, entities);
				this.postStepManager.ProcessEntities(entities);
			}
		}

		// RxJava consumer that casts each emitted item to IWarningEvent and passes it to
		// LogWarning. An item of another type fails the cast.
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class WarningEventSubscriber : global::io.reactivex.rxjava3.functions.Consumer {
			internal WarningEventSubscriber() {
			}

			public void accept(object warning) {
				com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepEvents.OptimizationPostStepManager.LogWarning((com.draravan.jopt.framework.codedefinition.IWarningEvent) warning);
			}
		}

		// First null check, forwarding to IsNullEntity and paired with EntityNullCode.
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class EntityValidityPredicate : java.util.function.Predicate {
			internal EntityValidityPredicate() {
			}

			public bool test(object entity) {
				return com.draravan.jopt.util.EntityRouting.EntityRouteUtil.IsNullEntity((com.draravan.jopt.member.bucket.entity.IEntity) entity);
			}

			/// <summary>
			/// The and, negate and or members forward to Predicate's default implementations, as in
			/// the other predicate classes below.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate @and(java.util.function.Predicate other) {
				return java.util.function.Predicate.__DefaultMethods.and((java.util.function.Predicate) this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate negate() {
				return java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate) this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate @or(java.util.function.Predicate other) {
				return java.util.function.Predicate.__DefaultMethods.or((java.util.function.Predicate) this, other);
			}
		}

		// Second null check, forwarding to HasNullRoutes and paired with EntityRoutesNullCode. It
		// runs only when no entity matched the first check.
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class EntityCheckPredicate : java.util.function.Predicate {
			internal EntityCheckPredicate() {
			}

			public bool test(object entity) {
				return com.draravan.jopt.util.EntityRouting.EntityRouteUtil.HasNullRoutes((com.draravan.jopt.member.bucket.entity.IEntity) entity);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate @and(java.util.function.Predicate other) {
				return java.util.function.Predicate.__DefaultMethods.and((java.util.function.Predicate) this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate negate() {
				return java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate) this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate @or(java.util.function.Predicate other) {
				return java.util.function.Predicate.__DefaultMethods.or((java.util.function.Predicate) this, other);
			}
		}

		// Third null check, forwarding to HasNullElements and paired with
		// EntityRoutesNullElementCode. It runs only when neither earlier check matched.
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class EntityStatusPredicate : java.util.function.Predicate {
			internal EntityStatusPredicate() {
			}

			public bool test(object entity) {
				return com.draravan.jopt.util.EntityRouting.EntityRouteUtil.HasNullElements((com.draravan.jopt.member.bucket.entity.IEntity) entity);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate @and(java.util.function.Predicate other) {
				return java.util.function.Predicate.__DefaultMethods.and((java.util.function.Predicate) this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate negate() {
				return java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate) this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate @or(java.util.function.Predicate other) {
				return java.util.function.Predicate.__DefaultMethods.or((java.util.function.Predicate) this, other);
			}
		}

		// Lets ReportWarningIfAnyMatch test entities with HasRouteWithDuplicateElements on the
		// same validator that the adapter is passed to.
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ListEntityPredicateAdapter : java.util.function.Predicate {
			internal ListEntityPredicateAdapter(com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepEvents.EntityListValidator validator) {
				this.validator = validator;
			}

			public bool test(object entity) {
				return this.validator.HasRouteWithDuplicateElements((com.draravan.jopt.member.bucket.entity.IEntity) entity);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate @and(java.util.function.Predicate other) {
				return java.util.function.Predicate.__DefaultMethods.and((java.util.function.Predicate) this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate negate() {
				return java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate) this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Predicate @or(java.util.function.Predicate other) {
				return java.util.function.Predicate.__DefaultMethods.or((java.util.function.Predicate) this, other);
			}

			private readonly com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepEvents.EntityListValidator validator;
		}

		// Maps an entity to the result of ResourcesWithHoursIssues. It is used with
		// ResourcesIncorrectDutyHoursOrderCode in the per-entity steps.
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class EntityKeyFunction : java.util.function.Function {
			internal EntityKeyFunction() {
			}

			public object apply(object entity) {
				return global::com.draravan.jopt.util.EntityRouting.EntityRouteUtil.ResourcesWithHoursIssues((com.draravan.jopt.member.bucket.entity.IEntity) entity);
			}

			/// <summary>
			/// compose and andThen forward to Function's default implementations, as in the other
			/// function classes here.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Function compose(java.util.function.Function other) {
				return java.util.function.Function.__DefaultMethods.compose((java.util.function.Function) this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Function andThen(java.util.function.Function other) {
				return java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function) this, other);
			}
		}

		// Maps an entity to the result of RouteGroupsWithConflicts. It is used with the
		// EntityCorruptOnsConnectionCode warning.
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class EntityLabelFunction : java.util.function.Function {
			internal EntityLabelFunction() {
			}

			public object apply(object entity) {
				return global::com.draravan.jopt.util.EntityRouting.EntityRouteUtil.RouteGroupsWithConflicts((com.draravan.jopt.member.bucket.entity.IEntity) entity);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Function compose(java.util.function.Function other) {
				return java.util.function.Function.__DefaultMethods.compose((java.util.function.Function) this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Function andThen(java.util.function.Function other) {
				return java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function) this, other);
			}
		}

		// Maps an entity to the result of ResourcesWithRouteChecks for the
		// EntityDutyHoursRouteCountMismatchCode step. HasMappedValues casts the result to
		// java.util.List, so it must be a list.
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class EntityGroupFunction : java.util.function.Function {
			internal EntityGroupFunction() {
			}

			public object apply(object entity) {
				return global::com.draravan.jopt.util.EntityRouting.EntityRouteUtil.ResourcesWithRouteChecks((com.draravan.jopt.member.bucket.entity.IEntity) entity);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Function compose(java.util.function.Function other) {
				return java.util.function.Function.__DefaultMethods.compose((java.util.function.Function) this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Function andThen(java.util.function.Function other) {
				return java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function) this, other);
			}
		}

		// Maps an entity to the result of ResourcesWithSequenceIssues. It is used with
		// RoutesMismatchDutyHoursCode in the per-entity steps.
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class EntityIdFunction : java.util.function.Function {
			internal EntityIdFunction() {
			}

			public object apply(object entity) {
				return global::com.draravan.jopt.util.EntityRouting.EntityRouteUtil.ResourcesWithSequenceIssues((com.draravan.jopt.member.bucket.entity.IEntity) entity);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Function compose(java.util.function.Function other) {
				return java.util.function.Function.__DefaultMethods.compose((java.util.function.Function) this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Function andThen(java.util.function.Function other) {
				return java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function) this, other);
			}
		}

		// Maps an entity to the result of ResourcesWithoutHours. A non-empty result for any entity
		// raises EntityWohMixedZoneIdsCode once.
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class EntityNameFunction : java.util.function.Function {
			internal EntityNameFunction() {
			}

			public object apply(object entity) {
				return global::com.draravan.jopt.util.EntityRouting.EntityRouteUtil.ResourcesWithoutHours((com.draravan.jopt.member.bucket.entity.IEntity) entity);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Function compose(java.util.function.Function other) {
				return java.util.function.Function.__DefaultMethods.compose((java.util.function.Function) this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Function andThen(java.util.function.Function other) {
				return java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function) this, other);
			}
		}

		// Boxes the result of EntityRatio with Double.valueOf, giving the java.lang.Double that
		// DoubleValueConsumer casts to.
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class EntityValueFunction : java.util.function.Function {
			internal EntityValueFunction() {
			}

			public object apply(object entity) {
				return global::java.lang.Double.valueOf(global::com.draravan.jopt.util.EntityRouting.EntityRouteUtil.EntityRatio((com.draravan.jopt.member.bucket.entity.IEntity) entity));
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Function compose(java.util.function.Function other) {
				return java.util.function.Function.__DefaultMethods.compose((java.util.function.Function) this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Function andThen(java.util.function.Function other) {
				return java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function) this, other);
			}
		}

		// Forwards each boxed ratio to CheckValueThresholds on the validator of the current
		// ValidateEntities call.
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class DoubleValueConsumer : java.util.function.Consumer {
			internal DoubleValueConsumer(com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepEvents.EntityListValidator validator) {
				this.validator = validator;
			}

			public void accept(object value) {
				this.validator.CheckValueThresholds((global::java.lang.Double) value);
			}

			/// <summary>
			/// Forwards to Consumer's default andThen.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Consumer andThen(java.util.function.Consumer other) {
				return java.util.function.Consumer.__DefaultMethods.andThen((java.util.function.Consumer) this, other);
			}

			private readonly com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepEvents.EntityListValidator validator;
		}
	}
}
