/*
 * Runs checks over one list of entities and turns each failure into an error or warning event,
 * which is streamed to the optimization's error or warning streamer and then logged at debug
 * level. The list and the optimization are fixed when the validator is built, and every check
 * walks that same list. ReportErrorIfAnyMapped, ReportErrorIfAnyMatch and ReportWarningIfAnyMatch
 * stop at the first entity that matches. Each of them reports one event, however many entities
 * match. ReportForEachEntity instead visits every entity and hands each one, with the code and
 * mapper, to a fresh PlausibilityValidator. CollectMappedValues maps every entity to a value and
 * feeds each value to a consumer such as CheckValueThresholds, while the nested classes adapt
 * these methods to the java.util.function interfaces that the streams take.
 */
namespace com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepEvents {

	[global::IKVM.Attributes.Signature("<E::Lcom/draravan/jopt/member/bucket/entity/IEntity;>Ljava/lang/Object;")]
	internal class EntityListValidator : global::java.lang.Object {
		/// <summary>
		/// The list that every check walks. It is the caller's list itself, not a copy, so changes
		/// made to it after construction are seen by later checks.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.Signature("Ljava/util/List<TE;>;")]
		internal global::java.util.List entities;

		/// <summary>
		/// Supplies the property provider, which in turn gives the error streamer, the warning
		/// streamer and the capacity-check flag read in CheckValueThresholds.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final)]
		internal global::com.draravan.jopt.framework.body.IOptimization optimization;

		/// <summary>
		/// One logger shared by all instances, created in the static constructor. Each event goes
		/// to it at debug level after the event has been streamed.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static global::org.apache.logging.log4j.Logger logger;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void EnsureTypeInitialized() {
		}

		/// <summary>
		/// Wraps the code in an IllegalStateException whose message is the code's toString, so the
		/// event carries a throwable even though nothing is thrown here. The streamer is fetched
		/// from the property provider on each call rather than kept in a field.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal virtual void ReportError(com.draravan.jopt.framework.codedefinition.ErrorCode code) {
			com.draravan.jopt.framework.codedefinition.ErrorEvent errorEvent = new com.draravan.jopt.framework.codedefinition.ErrorEvent(code, new global::java.lang.IllegalStateException(code.toString()));
			((com.draravan.jopt.framework.stream.info.ICanStreamToOptimization) this.optimization.getPropertyProvider().getErrorStreamer()).stream(errorEvent);
			logger.debug((object) errorEvent);
		}

		/// <summary>
		/// Works like ReportError, except that the exception message is the caller's text instead
		/// of the code's toString.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal virtual void ReportErrorMessage(com.draravan.jopt.framework.codedefinition.ErrorCode code, string message) {
			com.draravan.jopt.framework.codedefinition.ErrorEvent errorEvent = new com.draravan.jopt.framework.codedefinition.ErrorEvent(code, new global::java.lang.IllegalStateException(message));
			((com.draravan.jopt.framework.stream.info.ICanStreamToOptimization) this.optimization.getPropertyProvider().getErrorStreamer()).stream(errorEvent);
			logger.debug((object) errorEvent);
		}

		/// <summary>
		/// A null message falls back to the code's own getCodeMessage text, and the manager's
		/// duplicate-route check and the capacity warning both pass null to get it. Unlike the
		/// error path, no exception is attached.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal virtual void ReportWarningMessage(com.draravan.jopt.framework.codedefinition.WarningCode code, string message) {
			com.draravan.jopt.framework.codedefinition.WarningEvent warningEvent = new com.draravan.jopt.framework.codedefinition.WarningEvent(code, message != null ? message : code.getCodeMessage());
			((com.draravan.jopt.framework.stream.info.ICanStreamToOptimization) this.optimization.getPropertyProvider().getWarningStreamer()).stream(warningEvent);
			logger.debug((object) warningEvent);
		}

		/// <summary>
		/// Stores both references as given. Nothing is checked or computed until a check method is
		/// called.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/List<TE;>;Lcom/draravan/jopt/framework/body/IOptimization;)V")]
		internal EntityListValidator(java.util.List entities, com.draravan.jopt.framework.body.IOptimization optimization) {
			this.entities = entities;
			this.optimization = optimization;
		}

		/// <summary>
		/// Reports the code once if the mapper returns a non-empty list for at least one entity;
		/// the result is cast to java.util.List, so the mapper must return a list. An empty entity
		/// list reports nothing. Example: for mapped lists [], [r1], [r2, r3] the stream stops at
		/// the second entity and raises one error.
		/// </summary>
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/framework/codedefinition/ErrorCode;Ljava/util/function/Function<Lcom/draravan/" +
			"jopt/member/bucket/entity/IEntity;Ljava/util/List;>;)V")]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal virtual void ReportErrorIfAnyMapped(com.draravan.jopt.framework.codedefinition.ErrorCode code, java.util.function.Function mapper) {
			if (this.entities.stream().anyMatch(new com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepEvents.EntityListValidator.FunctionEntityPredicate(mapper))) {
				this.ReportError(code);
				return;
			}
		}

		/// <summary>
		/// Same shape as ReportErrorIfAnyMapped, but the caller supplies the entity predicate
		/// directly.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/framework/codedefinition/ErrorCode;Ljava/util/function/Predicate<Lcom/" +
			"draravan/jopt/member/bucket/entity/IEntity;>;)V")]
		internal virtual void ReportErrorIfAnyMatch(com.draravan.jopt.framework.codedefinition.ErrorCode code, java.util.function.Predicate predicate) {
			if (this.entities.stream().anyMatch(predicate)) {
				this.ReportError(code);
				return;
			}
		}

		/// <summary>
		/// Raises at most one warning for the whole list. The message may be null, in which case
		/// the code's own text is used.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/framework/codedefinition/WarningCode;Ljava/lang/String;Ljava/util/functi" +
			"on/Predicate<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)V")]
		internal virtual void ReportWarningIfAnyMatch(com.draravan.jopt.framework.codedefinition.WarningCode code, string message, java.util.function.Predicate predicate) {
			if (this.entities.stream().anyMatch(predicate)) {
				this.ReportWarningMessage(code, message);
				return;
			}
		}

		/// <summary>
		/// Checks one value against two fixed limits, and both limits can fire for the same value.
		/// At 0.7 or more, a warning carries the value as its message. At 2 or more, the
		/// capacity-check flag decides: an error when the flag is set, otherwise a warning with the
		/// code's own text. Examples: 0.5 reports nothing, 1.2 reports one warning, and 2.5 reports
		/// the 0.7 warning plus either the error or the second warning.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal virtual void CheckValueThresholds(global::java.lang.Double value) {
			if (value.doubleValue() >= 0.7)
				this.ReportWarningMessage(com.draravan.jopt.framework.codedefinition.WarningCode.EntityWohOphQUnhealthyCode, global::java.lang.String.valueOf((object) value));
			// The flag is read for every value, including values below 2 that return before using
			// it.
			bool capacityCheck = this.optimization.getPropertyProvider().getPropertyProviderHelper().isInputPlausibilityCapacityCheck();
			// Values below 2 stop here, with at most the 0.7 warning raised. A NaN value fails
			// both comparisons and reports nothing.
			if (!(value.doubleValue() >= 2)) {
				return;
			}
			else {
				if (!capacityCheck) {
					this.ReportWarningMessage(com.draravan.jopt.framework.codedefinition.WarningCode.EntityCapacityNotCheckedCode, default(string));
				}
				else {
					this.ReportError(com.draravan.jopt.framework.codedefinition.ErrorCode.EntityNotEnoughWorkingTimeCode);
				}
				return;
			}
		}

		/// <summary>
		/// Visits every entity in list order with no short-circuit, and lets PlausibilityValidator
		/// decide per entity what gets reported. The code is typed as Enum so that both ErrorCode
		/// and WarningCode values can be passed, as the manager does.
		/// </summary>
		[global::IKVM.Attributes.Signature("(Ljava/lang/Enum<+Lcom/draravan/jopt/framework/codedefinition/IInfoCode;>;Ljava/util/functio" +
			"n/Function<TE;Ljava/util/List;>;)V")]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal virtual void ReportForEachEntity(global::java.lang.Enum code, java.util.function.Function mapper) {
			this.entities.forEach(new com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepEvents.EntityListValidator.ErrorCodeConsumer(this, code, mapper));
		}

		/// <summary>
		/// The consumer runs once per entity in stream order. In the manager, the mapper yields a
		/// Double ratio and the consumer forwards it to CheckValueThresholds.
		/// </summary>
		[global::IKVM.Attributes.Signature("(Ljava/util/function/Function<TE;Ljava/lang/Double;>;Ljava/util/function/Consumer" +
			"<Ljava/lang/Double;>;)V")]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal virtual void CollectMappedValues(java.util.function.Function mapper, java.util.function.Consumer consumer) {
			this.entities.stream().map(mapper).forEach(consumer);
		}

		/// <summary>
		/// A new PlausibilityValidator is built for each entity, with this validator passed as both
		/// constructor arguments, so no PlausibilityValidator instance is reused between entities.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
		private void CheckEntityPlausibility(global::java.lang.Enum code, java.util.function.Function mapper, com.draravan.jopt.member.bucket.entity.IEntity entity) {
			new com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepEvents.PlausibilityValidator(this, this).CheckEntity(code, mapper, entity);
		}

		/// <summary>
		/// Test body for FunctionEntityPredicate: true when the mapper's list for the entity holds
		/// at least one item.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static bool HasMappedValues(java.util.function.Function mapper, com.draravan.jopt.member.bucket.entity.IEntity entity) {
			return !((java.util.List) mapper.apply(entity)).isEmpty();
		}

		// True when one of the entity's routes holds an element more than once.
		internal virtual bool HasRouteWithDuplicateElements(com.draravan.jopt.member.bucket.entity.IEntity entity) {
			// Each route is tested by a DuplicateRoutePredicate wrapping a new
			// DuplicateRouteDetector. anyMatch stops at the first route with a repeat, and an
			// entity with no routes yields false.
			return entity.getRoutes().stream().anyMatch(new com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepEvents.EntityListValidator.DuplicateRoutePredicate(new com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepEvents.EntityListValidator.DuplicateRouteDetector(this)));
		}

		/// <summary>
		/// Creates the class logger, keyed to this class, before any instance can report.
		/// </summary>
		static EntityListValidator() {
			logger = org.apache.logging.log4j.LogManager.getLogger(ikvm.@internal.ClassLiteral<com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepEvents.EntityListValidator>.Value);
		}

		/// <summary>
		/// Holds the route-level repeat test that HasRouteWithDuplicateElements applies to each
		/// route.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		internal class DuplicateRouteDetector : global::java.lang.Object {
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
			internal com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepEvents.EntityListValidator owner;

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal DuplicateRouteDetector(com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepEvents.EntityListValidator owner) {
				this.owner = owner;
			}

			/// <summary>
			/// Pools the route's non-optimizable elements, optimizable elements, pillars and
			/// optional optimizable elements into one list, then compares its size with a HashSet
			/// of the same items. A repeat is therefore found within one group or across groups,
			/// judged by equals and hashCode. Example: [a, b], [c], [], [a] gives 4 items but 3
			/// distinct, so the result is true; four empty groups give 0 and 0, so the result is
			/// false.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal virtual bool HasDuplicateElements(com.draravan.jopt.member.bucket.route.ILogicEntityRoute route) {
				global::java.util.LinkedList elements = new global::java.util.LinkedList();
				elements.addAll(route.getRouteNoneOptimizableElements());
				elements.addAll(route.getRouteOptimizableElements());
				elements.addAll(route.getRoutePillars());
				elements.addAll(route.getRouteOptionalOptimizableElements());
				global::java.util.HashSet distinctElements = new global::java.util.HashSet(elements);
				return !(distinctElements.size() == elements.size());
			}
		}

		/// <summary>
		/// Adapts a list-returning mapper to a Predicate so that ReportErrorIfAnyMapped can use
		/// anyMatch.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class FunctionEntityPredicate : java.util.function.Predicate {
			internal FunctionEntityPredicate(java.util.function.Function mapper) {
				this.mapper = mapper;
			}

			public bool test(object entity) {
				return com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepEvents.EntityListValidator.HasMappedValues(this.mapper, (com.draravan.jopt.member.bucket.entity.IEntity) entity);
			}

			/// <summary>
			/// The and, negate and or members forward to Predicate's default implementations, like
			/// those of the other predicate classes here.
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

			private readonly java.util.function.Function mapper;
		}

		/// <summary>
		/// Binds the validator, code and mapper so that List.forEach can call
		/// CheckEntityPlausibility with the entity as its only argument.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ErrorCodeConsumer : java.util.function.Consumer {
			internal ErrorCodeConsumer(com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepEvents.EntityListValidator validator, global::java.lang.Enum code, java.util.function.Function mapper) {
				this.validator = validator;
				this.code = code;
				this.mapper = mapper;
			}

			public void accept(object entity) {
				this.validator.CheckEntityPlausibility(this.code, this.mapper, (com.draravan.jopt.member.bucket.entity.IEntity) entity);
			}

			/// <summary>
			/// Forwards to Consumer's default andThen.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public java.util.function.Consumer andThen(java.util.function.Consumer other) {
				return java.util.function.Consumer.__DefaultMethods.andThen((java.util.function.Consumer) this, other);
			}

			private readonly com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepEvents.EntityListValidator validator;
			private readonly global::java.lang.Enum code;
			private readonly java.util.function.Function mapper;
		}

		/// <summary>
		/// Lets a route stream's anyMatch call DuplicateRouteDetector.HasDuplicateElements, casting
		/// each route object to ILogicEntityRoute.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class DuplicateRoutePredicate : java.util.function.Predicate {
			internal DuplicateRoutePredicate(com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepEvents.EntityListValidator.DuplicateRouteDetector detector) {
				this.detector = detector;
			}

			public bool test(object route) {
				return this.detector.HasDuplicateElements((com.draravan.jopt.member.bucket.route.ILogicEntityRoute) route);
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

			private readonly com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepEvents.EntityListValidator.DuplicateRouteDetector detector;
		}
	}
}
