/*
 * Wraps what is to be exported as one of three variants: an optimization alone, an entity alone,
 * or both. Callers act on whichever is present through match functions instead of type checks. The
 * static of factories pick the variant, and building an Optimization or Full variant also runs
 * cleanUpOptimization on the given optimization, so construction changes that object. Each variant
 * implements the three-function match and the two Optional-returning matchers. The base class
 * builds the two-function match and the consumer-based Run methods on top of those by wrapping
 * consumers into functions that return null.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using jopt = com.draravan.jopt;


namespace com.draravan.jopt.config.convert {

/// <summary>
/// The variants reject null arguments with IllegalStateException rather than NullPointerException,
/// so callers that catch only the latter will not see these failures.
/// </summary>
[Signature("<O::Lcom/draravan/jopt/framework/body/IOptimization;>Ljava/lang/Object;")]
[SourceFile(null)]
public abstract class ExportTarget : java.lang.Object {

/// <summary>
/// One logger is shared by all variants; the nested Optimization constructor reaches it through
/// GetLogger.
/// </summary>
private static readonly org.apache.logging.log4j.Logger logger = org.apache.logging.log4j.LogManager.getLogger(ikvm.@internal.ClassLiteral<ExportTarget>.Value);

  /// <summary>
  /// Applies f to the optimization when the variant holds one and turns a null result into an empty
  /// Optional; the Entity variant returns empty without calling f.
  /// </summary>
  [Signature("<T:Ljava/lang/Object;>(Ljava/util/function/Function<TO;TT;>;)Ljava/util/Optional<TT;>;")]
  public abstract java.util.Optional matchOptimization(java.util.function.Function f);


  /// <summary>
  /// Calls exactly one path: f1 with the optimization for Optimization, f2 with the entity for
  /// Entity, and for Full, f3 with the optimization and then the function it returns with the
  /// entity.
  /// </summary>
  [Signature("<T:Ljava/lang/Object;>(Ljava/util/function/Function<TO;TT;>;Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/entity/IEntity;TT;>;Ljava/util/function/Function<TO;Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/entity/IEntity;TT;>;>;)TT;")]
  public abstract object match(java.util.function.Function f1, java.util.function.Function f2, java.util.function.Function f3);

  /// <summary>
  /// Entity and Full apply f to their own entity; Optimization applies it to the optimization's
  /// work entity and returns empty without calling f when that is null.
  /// </summary>
  [Signature("<T:Ljava/lang/Object;>(Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/entity/IEntity;TT;>;)Ljava/util/Optional<TT;>;")]
  public abstract java.util.Optional matchEntity(java.util.function.Function f);


  /// <summary>
  /// Builds the Optimization variant, whose constructor throws if a run is in progress and
  /// otherwise cleans io up, so this call has side effects on io.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  [Signature("<O::Lcom/draravan/jopt/framework/body/IOptimization;>(TO;)Lcom/draravan/jopt/config/convert/ExportTarget<TO;>;")]
  public static global::com.draravan.jopt.config.convert.ExportTarget of(jopt.framework.body.IOptimization io) {
    return new Optimization(io);
  }

  /// <summary>
  /// Builds the Entity variant, which only checks for null and does no cleanup.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  [Signature("<O::Lcom/draravan/jopt/framework/body/IOptimization;>(Lcom/draravan/jopt/member/bucket/entity/IEntity;)Lcom/draravan/jopt/config/convert/ExportTarget<TO;>;")]
  public static global::com.draravan.jopt.config.convert.ExportTarget of(jopt.member.bucket.entity.IEntity ie)
  {
     return new Entity(ie);
  }

  /// <summary>
  /// Lets consumers pass through the function-based matchers; because the wrapper returns null, the
  /// Optional results of matchOptimization and matchEntity are empty whenever it is used.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  [Signature("<T:Ljava/lang/Object;>(Ljava/util/function/Consumer<TT;>;)Ljava/util/function/Function<TT;Ljava/lang/Void;>;")]
  private java.util.function.Function consumerAsVoidFunction(java.util.function.Consumer a)
  {
     return new ConsumerVoidFunction(a);
  }

  /// <summary>
  /// Called once per element by ElementIdCollector, appending in visit order.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  private static void AddElementId(java.util.List ids, jopt.member.unit.IOptimizationElement element)
  {
     ids.add(element.getId());
  }

  /// <summary>
  /// The consumer runs first and null is then returned as the Void result.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  private static java.lang.Void RunConsumer(java.util.function.Consumer consumer, object value)
  {
     consumer.accept(value);
     return null;
  }

  /// <summary>
  /// Produces an entity function that ignores its argument and applies f to io, which lets the
  /// two-function match reuse f1 as its f3 case.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  private static java.util.function.Function BindOptimization(java.util.function.Function f, jopt.framework.body.IOptimization io)
  {
     return new EntityOptimizationFunction(f, io);
  }

  /// <summary>
  /// ie is accepted to fit the entity-function shape but does not affect the result; only f and io
  /// do.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  private static object ApplyToOptimization(java.util.function.Function f, jopt.framework.body.IOptimization io, jopt.member.bucket.entity.IEntity ie)
  {
     return f.apply(io);
  }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExportTarget() : base()
        {        
        }

  /// <summary>
  /// f maps the optimization to an entity consumer, and andThen with VoidFunctionMapper turns that
  /// consumer into a null-returning function that Full can apply to its entity. Example: for
  /// Full(io, ie), f.apply(io) yields consumer c, then c.accept(ie) runs, while c1 and c2 are never
  /// called.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  [Signature("(Ljava/util/function/Consumer<TO;>;Ljava/util/function/Consumer<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;Ljava/util/function/Function<TO;Ljava/util/function/Consumer<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;>;)V")]
  public virtual void matchRun(java.util.function.Consumer c1, java.util.function.Consumer c2
      , java.util.function.Function f)
  {
     match(consumerAsVoidFunction(c1), consumerAsVoidFunction(c2), f.andThen(new VoidFunctionMapper(this)));
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [Signature("(Ljava/util/function/Consumer<TO;>;)V")]
  public virtual void matchOptimizationRun(java.util.function.Consumer c)
  {
     // On the Entity variant c is never run.
     matchOptimization(consumerAsVoidFunction(c));
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [Signature("(Ljava/util/function/Consumer<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)V")]
  public virtual void matchEntityRun(java.util.function.Consumer c)
  {
     // On the Optimization variant c runs with the work entity, or not at all if that is null.
     matchEntity(consumerAsVoidFunction(c));
  }

  /// <summary>
  /// For Full, f3 is built from f1, so the result is f1 applied to the optimization and the entity
  /// is ignored; Optimization and Entity behave as in the three-function form.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  [Signature("<T:Ljava/lang/Object;>(Ljava/util/function/Function<TO;TT;>;Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/entity/IEntity;TT;>;)TT;")]
  public virtual object match(java.util.function.Function f1, java.util.function.Function f2)
  {
     return match(f1, f2, new OptimizationBinder(f1));
  }

  /// <summary>
  /// Builds the Full variant; unlike of(io), it does not check whether an optimization run is in
  /// progress before cleaning up.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  [Signature("<O::Lcom/draravan/jopt/framework/body/IOptimization;>(TO;Lcom/draravan/jopt/member/bucket/entity/IEntity;)Lcom/draravan/jopt/config/convert/ExportTarget<TO;>;")]
  public static global::com.draravan.jopt.config.convert.ExportTarget of(jopt.framework.body.IOptimization io, jopt.member.bucket.entity.IEntity ie)
  {
     return new Full(io, ie);
  }

/// <summary>
/// Does nothing when the optimization has no node connector. Otherwise it gathers the ids of all
/// elements, passes elements and ids to the connector's cleanUp, and hands the set that call
/// returns to the optimization's detail-holder cleanup, so the connector step has to come first.
/// </summary>
[Modifiers(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
[MethodImpl(MethodImplOptions.NoInlining)]
protected internal static void cleanUpOptimization(jopt.framework.body.IOptimization io)
{
        if (io.getNodeConnector() != null)
        {
            java.util.List matrixList = io.getAllElements();

            // Capacity matches the element count, and forEach visits matrixList in order, so the
            // id at index i belongs to element i.
            java.util.ArrayList optiIdList = new java.util.ArrayList(matrixList.size());
            ((java.lang.Iterable) matrixList).forEach(new ElementIdCollector(optiIdList));

            java.util.Set elementsInNonOptimizableBlockAndAlreadyMappedToViewer = io.getNodeConnector().cleanUp(matrixList, optiIdList);

            io.cleanUpNoneOptimizableElementsDetailHolder(elementsInNonOptimizableBlockAndAlreadyMappedToViewer);
        }
    }

  internal static org.apache.logging.log4j.Logger GetLogger()
  {
     return logger;
  }

            [Signature("<O::Lcom/draravan/jopt/framework/body/IOptimization;>Lcom/draravan/jopt/config/convert/ExportTarget<TO;>;")]
            [SourceFile(null)]
        public sealed class Entity : ExportTarget
        {
            private readonly jopt.member.bucket.entity.IEntity myEntity;

            /// <summary>
            /// Rejecting null here means match and matchEntity can pass myEntity to caller
            /// functions without checks; no cleanup is run for this variant.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Entity(jopt.member.bucket.entity.IEntity ie)
            {
                if (ie == null)
                throw new java.lang.IllegalStateException("Entity in ExportTarget.Entity cannot be null");
                myEntity = ie;
            }

            [Signature("<T:Ljava/lang/Object;>(Ljava/util/function/Function<TO;TT;>;Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/entity/IEntity;TT;>;Ljava/util/function/Function<TO;Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/entity/IEntity;TT;>;>;)TT;")]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object match(java.util.function.Function f1, java.util.function.Function f2, java.util.function.Function f3)
            {
                // f1 and f3 are ignored; only the entity function runs.
                return f2.apply(myEntity);
            }

            [Signature("<T:Ljava/lang/Object;>(Ljava/util/function/Function<TO;TT;>;)Ljava/util/Optional<TT;>;")]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override java.util.Optional matchOptimization(java.util.function.Function f)
            {
                // This variant holds no optimization, so f is never called.
                return java.util.Optional.empty();
            }

            [Signature("<T:Ljava/lang/Object;>(Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/entity/IEntity;TT;>;)Ljava/util/Optional<TT;>;")]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override java.util.Optional matchEntity(java.util.function.Function f)
            {
                // A null result from f becomes an empty Optional.
                return java.util.Optional.ofNullable(f.apply(myEntity));
            }
        }

            [Signature("<O::Lcom/draravan/jopt/framework/body/IOptimization;>Lcom/draravan/jopt/config/convert/ExportTarget<TO;>;")]
            [SourceFile(null)]
        public sealed class Optimization : ExportTarget
        {
            [Signature("TO;")]
            private readonly jopt.framework.body.IOptimization opti;

            [MethodImpl(MethodImplOptions.NoInlining)]
            [Signature("(TO;)V")]
            public Optimization(jopt.framework.body.IOptimization io)
            {
                // This is logged before the null check, so the message appears even when io is
                // null and the constructor then throws.
                ExportTarget.GetLogger().debug("Trying to save state of optimization");
                if (io == null)
                throw new java.lang.IllegalStateException("Optimization in ExportTarget.Optimization cannot be null");
                // A null current algorithm counts as not optimizing. Example: an algorithm at 40
                // percent that reports isOptimizing true logs 40.0 and then makes the constructor
                // throw before anything is stored or cleaned.
                bool isOptimizing = false;
                if (io.getCurrentOptimizationAlgo() != null)
                {
                    isOptimizing = io.getCurrentOptimizationAlgo().isOptimizing();
                    ExportTarget.GetLogger().debug(java.lang.Double.valueOf(io.getCurrentOptimizationAlgo().getProgressInPercentage()));
                }
                if (isOptimizing)
                throw new java.lang.IllegalStateException("Optimization is within optimization state. Saving is only allowed if asynchronously requested or at the end of the optimization run.");
                opti = io;
                // Cleanup runs only after both checks pass, so a rejected optimization is left
                // untouched.
                ExportTarget.cleanUpOptimization(opti);
            }

            [Signature("<T:Ljava/lang/Object;>(Ljava/util/function/Function<TO;TT;>;Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/entity/IEntity;TT;>;Ljava/util/function/Function<TO;Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/entity/IEntity;TT;>;>;)TT;")]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object match(java.util.function.Function f1, java.util.function.Function f2, java.util.function.Function f3)
            {
                // Only f1 runs; f2 and f3 are ignored.
                return f1.apply(opti);
            }

            [Signature("<T:Ljava/lang/Object;>(Ljava/util/function/Function<TO;TT;>;)Ljava/util/Optional<TT;>;")]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override java.util.Optional matchOptimization(java.util.function.Function f)
            {
                return java.util.Optional.ofNullable(f.apply(opti));
            }

            [Signature("<T:Ljava/lang/Object;>(Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/entity/IEntity;TT;>;)Ljava/util/Optional<TT;>;")]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override java.util.Optional matchEntity(java.util.function.Function f)
            {
                // map skips f when the work entity is null, and a null result from f also yields
                // empty.
                return java.util.Optional.ofNullable(opti.getWorkEntity()).map(f);
            }
        }

            [Signature("<O::Lcom/draravan/jopt/framework/body/IOptimization;>Lcom/draravan/jopt/config/convert/ExportTarget<TO;>;")]
            [SourceFile(null)]
        public sealed class Full : ExportTarget
        {
            [Signature("TO;")]
            private readonly jopt.framework.body.IOptimization opti;

            private readonly jopt.member.bucket.entity.IEntity entity;

            /// <summary>
            /// The optimization is checked first, so when both arguments are null the message names
            /// the optimization; no running-state check is made here.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Signature("(TO;Lcom/draravan/jopt/member/bucket/entity/IEntity;)V")]
            public Full(jopt.framework.body.IOptimization io, jopt.member.bucket.entity.IEntity ie)
            {
                if (io == null)
                throw new java.lang.IllegalStateException("Optimization in ExportTarget.Full cannot be null");
                if (ie == null)
                throw new java.lang.IllegalStateException("Entity in ExportTarget.Full cannot be null");
                opti = io;
                entity = ie;
                ExportTarget.cleanUpOptimization(opti);
            }

            [Signature("<T:Ljava/lang/Object;>(Ljava/util/function/Function<TO;TT;>;Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/entity/IEntity;TT;>;Ljava/util/function/Function<TO;Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/entity/IEntity;TT;>;>;)TT;")]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object match(java.util.function.Function f1, java.util.function.Function f2, java.util.function.Function f3)
            {
                // f3 must return a non-null function, because its result is cast and applied to
                // the entity.
                return ((java.util.function.Function) f3.apply(opti)).apply(entity);
            }

            [Signature("<T:Ljava/lang/Object;>(Ljava/util/function/Function<TO;TT;>;)Ljava/util/Optional<TT;>;")]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override java.util.Optional matchOptimization(java.util.function.Function f)
            {
                return java.util.Optional.ofNullable(f.apply(opti));
            }

            [Signature("<T:Ljava/lang/Object;>(Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/entity/IEntity;TT;>;)Ljava/util/Optional<TT;>;")]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override java.util.Optional matchEntity(java.util.function.Function f)
            {
                return java.util.Optional.ofNullable(f.apply(entity));
            }
        }

        /// <summary>
        /// Adapts a consumer to a function whose result is always null.
        /// </summary>
        private sealed class ConsumerVoidFunction : java.util.function.Function
        {
            private readonly java.util.function.Consumer consumer;

            internal ConsumerVoidFunction(java.util.function.Consumer a)
            {
                consumer = a;
            }

            public object apply(object a)
            {
                return ExportTarget.RunConsumer(consumer, a);
            }
        }

        /// <summary>
        /// Converts the consumer produced by matchRun's function into a null-returning function; it
        /// keeps the ExportTarget only to call its instance method consumerAsVoidFunction.
        /// </summary>
        private sealed class VoidFunctionMapper : java.util.function.Function
        {
            private readonly ExportTarget target;

            internal VoidFunctionMapper(ExportTarget a)
            {
                target = a;
            }

            public object apply(object a)
            {
                return target.consumerAsVoidFunction((java.util.function.Consumer) a);
            }
        }

        /// <summary>
        /// Given the optimization passed to f3, returns an entity function bound to it through
        /// BindOptimization.
        /// </summary>
        private sealed class OptimizationBinder : java.util.function.Function
        {
            private readonly java.util.function.Function function;

            internal OptimizationBinder(java.util.function.Function a)
            {
                function = a;
            }

            public object apply(object a)
            {
                return ExportTarget.BindOptimization(function, (jopt.framework.body.IOptimization) a);
            }
        }

        /// <summary>
        /// Appends each element's id to the shared list; cleanUpOptimization uses it to build the
        /// id list.
        /// </summary>
        private sealed class ElementIdCollector : java.util.function.Consumer
        {
            private readonly java.util.List ids;

            internal ElementIdCollector(java.util.List a)
            {
                ids = a;
            }

            public void accept(object a)
            {
                ExportTarget.AddElementId(ids, (jopt.member.unit.IOptimizationElement) a);
            }
        }

        /// <summary>
        /// Pairs an optimization function with the optimization it is applied to; the entity passed
        /// to apply is cast and otherwise unused.
        /// </summary>
        private sealed class EntityOptimizationFunction : java.util.function.Function
        {
            private readonly java.util.function.Function function;

            private readonly jopt.framework.body.IOptimization optimization;

            internal EntityOptimizationFunction(java.util.function.Function a, jopt.framework.body.IOptimization b)
            {
                function = a;
                optimization = b;
            }

            public object apply(object a)
            {
                return ExportTarget.ApplyToOptimization(function, optimization, (jopt.member.bucket.entity.IEntity) a);
            }
        }
    }
}
