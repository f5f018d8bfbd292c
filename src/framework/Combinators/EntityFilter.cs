/*
 * Filters a list of candidate items against an entity's elements using predicates registered per
 * exact runtime class, and can also build instances for registered classes that a registry-side
 * check deems applicable. Subclasses pass a factory, an entry filter and an element filter to the
 * constructor, then call Register to map classes to predicates over an element list and a property
 * provider. FilterEntity and FilterEntityRegistered take the entity's full element list, run the
 * matching stream pipeline, and log either an empty-result message or the simple class names of
 * what the pipeline returned. The nested classes wrap private methods as Java functional objects
 * so streams can call back into this instance with captured arguments.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.unit;
using ikvm.@internal;
using IKVM.Attributes;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;
using org.apache.logging.log4j;

namespace com.draravan.jopt.framework.Combinators
{
    [Signature("<T:Ljava/lang/Object;>Ljava/lang/Object;Lcom/draravan/jopt/framework/Combinators/IResultFilter<TT;>;")]
    [SourceFile(null)]
    public abstract partial class EntityFilter : Object, IResultFilter
    {
        /// <summary>
        /// Shared log4j logger, assigned once in the static constructor; every debug message from
        /// both filtering paths goes through it.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static Logger logger;

        /// <summary>
        /// Maps a runtime Class to a predicate over the element list and a property provider;
        /// lookups use the item's exact class, so a subclass of a registered type does not inherit
        /// its predicate.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Signature("Ljava/util/Map<Ljava/lang/Class<+TT;>;Ljava/util/function/BiPredicate<Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;>;>;")]
        private Map registeredPredicates;

        /// <summary>
        /// Called by CreateMissing with a registered class, the current items and the cost
        /// assessor; an empty Optional means nothing is produced for that class.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Signature("Lcom/draravan/jopt/framework/Combinators/ITriFunction<Ljava/lang/Class<+TT;>;Ljava/util/List<+TT;>;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/Optional<+TT;>;>;")]
        private ITriFunction missingClassFactory;

        /// <summary>
        /// Decides, from a registered class and the current items, whether that class's entry takes
        /// part in FilterRegisteredElements at all.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Signature("Ljava/util/function/BiPredicate<Ljava/lang/Class<+TT;>;Ljava/util/List<+TT;>;>;")]
        private BiPredicate entryFilter;

        /// <summary>
        /// Applied in FilterElements after the plausibility stage, so it only sees items that
        /// survived that stage.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Signature("Ljava/util/function/Predicate<-TT;>;")]
        private Predicate elementFilter;


        /// <summary>
        /// Shared predicate that returns true for any input; FailsPlausibility falls back to it for
        /// classes with no registration.
        /// </summary>
        [Signature("Ljava/util/function/BiPredicate<Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;>;")]
        internal static BiPredicate acceptAllPredicate;

        /// <summary>
        /// Logged by FilterEntityRegistered when its result list is empty.
        /// </summary>
        [HideFromJava]
        public abstract string GetEmptyEntryMessage();

        /// <summary>
        /// Prefix of the debug line FilterEntity writes when it keeps at least one item.
        /// </summary>
        [HideFromJava]
        public abstract string GetDescription();

        /// <summary>
        /// Logged by FilterEntity when its result list is empty.
        /// </summary>
        [HideFromJava]
        public abstract string GetTitle();

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void ResetState()
        {
        }

        /// <summary>
        /// Keeps each item whose registered predicate is false for the given elements and which
        /// then passes elementFilter; the result is a new list and the input list is left as it
        /// was.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;Ljava/util/List<TT;>;)Ljava/util/List<TT;>;")]
        public virtual List FilterElements(IEntityCostAssessor costAssessor, List elements, List items)
        {
            // Example: items [a of class X, b of class Y], X registered with a predicate false for
            // these elements, Y unregistered. For a the predicate gives false, so
            // FailsPlausibility is true and a stays; b gets the accept-all predicate, so it is
            // dropped. Only [a] reaches elementFilter.
            List result = (List)((Collection)items).stream().filter((Predicate)(object)new EntityFilter.AssessedElementPredicate(this, elements, costAssessor)).filter(elementFilter).collect(Collectors.toList());
            return result;
        }


        /// <summary>
        /// Builds the item's simple class name plus a trailing space; used through TypeNameMapper
        /// for the FilterEntityRegistered log line.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static string ToTypeName(object item)
        {
            return new StringBuilder().append(Object.instancehelper_getClass(item).getSimpleName()).append(" ").toString();
        }

        /// <summary>
        /// Function wrapper around ToTypeLabel, used to turn FilterEntity's result into a list of
        /// class names for logging.
        /// </summary>
        [SpecialName]
        private sealed class TypeLabelMapper : Function
        {
            internal TypeLabelMapper()
            {
            }

            public object apply(object item)
            {
                return EntityFilter.ToTypeLabel(item);
            }

            [SpecialName]
            public Function compose(Function g)
            {
                return Function.__DefaultMethods.compose(this, g);
            }

            [SpecialName]
            public Function andThen(Function g)
            {
                return Function.__DefaultMethods.andThen(this, g);
            }
        }

        /// <summary>
        /// Carries the element list and cost assessor into the first filter stage of
        /// FilterElements, delegating each item to FailsPlausibility on the owning instance.
        /// </summary>
        [SpecialName]
        private sealed class AssessedElementPredicate : Predicate
        {
            private readonly EntityFilter owner;
            private readonly List elements;
            private readonly IEntityCostAssessor costAssessor;

            internal AssessedElementPredicate(EntityFilter owner, List elements, IEntityCostAssessor costAssessor)
            {
                this.owner = owner;
                this.elements = elements;
                this.costAssessor = costAssessor;
            }

            public bool test(object item)
            {
                return owner.FailsPlausibility(elements, costAssessor, item);
            }

            [SpecialName]
            public Predicate and(Predicate g)
            {
                return Predicate.__DefaultMethods.and(this, g);
            }

            [SpecialName]
            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            [SpecialName]
            public Predicate or(Predicate g)
            {
                return Predicate.__DefaultMethods.or(this, g);
            }
        }

        /// <summary>
        /// Looks up the predicate for the item's exact class, defaulting to accept-all, and returns
        /// the inverse of its result; unregistered items therefore always yield false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Synthetic)]
        private bool FailsPlausibility(List elements, IEntityCostAssessor costAssessor, object item)
        {
            BiPredicate predicate = (BiPredicate)registeredPredicates.getOrDefault(Object.instancehelper_getClass(item), (object)acceptAllPredicate);
            // The property provider is fetched from the assessor on every call, so each item is
            // tested against whatever the assessor returns at that moment.
            return (predicate.test(elements, costAssessor.getPropertyProvider()) ? 0 : 1) != 0;
        }

        /// <summary>
        /// Asks the factory to produce an instance for the entry's class; a present Optional yields
        /// its value, an empty one is logged and becomes null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Synthetic)]
        private object CreateMissing(List items, IEntityCostAssessor costAssessor, Map.Entry entry)
        {
            Optional created = (Optional)missingClassFactory.apply(entry.getKey(), items, costAssessor);
            if (created.isPresent())
            {
                return created.get();
            }
            logger.debug(new StringBuilder().append("Creation of missing class failed, not necessary, or not allowed at this stage: ").append(((Class)entry.getKey()).getSimpleName()).toString());
            // Null here is the signal for NonNullPredicate to drop this entry from
            // FilterRegisteredElements' result.
            return null;
        }

        /// <summary>
        /// Passes only the entry's class key and the current items to entryFilter; the entry's
        /// predicate is not consulted here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Synthetic)]
        private bool IsEntryApplicable(List items, Map.Entry entry)
        {
            return entryFilter.test(entry.getKey(), items);
        }

        /// <summary>
        /// Works from the registry rather than from the items: each registered class that passes
        /// entryFilter and whose predicate holds for the elements is handed to the factory, and the
        /// instances it produces form the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;Ljava/util/List<TT;>;)Ljava/util/List<TT;>;")]
        public virtual List FilterRegisteredElements(IEntityCostAssessor costAssessor, List elements, List items)
        {
            // Order of stages: entryFilter on class and items, then the entry's own predicate on
            // elements and provider, then the factory, then null removal. The registry is a
            // HashMap, so result order follows its iteration order, not registration order.
            return (List)((Collection)registeredPredicates.entrySet()).stream().filter((Predicate)(object)new EntityFilter.EntryKeyPredicate(this, items)).filter((Predicate)(object)new EntityFilter.EntryPlausibilityPredicate(elements, costAssessor)).map((Function)(object)new EntityFilter.MissingClassResolver(this, items, costAssessor)).filter((Predicate)(object)new EntityFilter.NonNullPredicate()).collect(Collectors.toList());
        }

        /// <summary>
        /// Returns the item's simple class name followed by a space, e.g. "Foo " for an instance of
        /// Foo; used by TypeLabelMapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static string ToTypeLabel(object item)
        {
            return new StringBuilder().append(Object.instancehelper_getClass(item).getSimpleName()).append(" ").toString();
        }

        /// <summary>
        /// Function wrapper around ToTypeName, used by FilterEntityRegistered to log the classes of
        /// created instances.
        /// </summary>
        [SpecialName]
        private sealed class TypeNameMapper : Function
        {
            internal TypeNameMapper()
            {
            }

            public object apply(object item)
            {
                return EntityFilter.ToTypeName(item);
            }

            [SpecialName]
            public Function compose(Function g)
            {
                return Function.__DefaultMethods.compose(this, g);
            }

            [SpecialName]
            public Function andThen(Function g)
            {
                return Function.__DefaultMethods.andThen(this, g);
            }
        }

        /// <summary>
        /// Stream adapter for the first stage of FilterRegisteredElements; casts each stream
        /// element to a map entry and defers to IsEntryApplicable.
        /// </summary>
        [SpecialName]
        private sealed class EntryKeyPredicate : Predicate
        {
            private readonly EntityFilter owner;
            private readonly List items;

            internal EntryKeyPredicate(EntityFilter owner, List items)
            {
                this.owner = owner;
                this.items = items;
            }

            public bool test(object entry)
            {
                return owner.IsEntryApplicable(items, (Map.Entry)entry);
            }

            [SpecialName]
            public Predicate and(Predicate g)
            {
                return Predicate.__DefaultMethods.and(this, g);
            }

            [SpecialName]
            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            [SpecialName]
            public Predicate or(Predicate g)
            {
                return Predicate.__DefaultMethods.or(this, g);
            }
        }

        /// <summary>
        /// Stream adapter for the second stage of FilterRegisteredElements; static because it needs
        /// no instance state beyond the captured elements and assessor.
        /// </summary>
        [SpecialName]
        private sealed class EntryPlausibilityPredicate : Predicate
        {
            private readonly List elements;
            private readonly IEntityCostAssessor costAssessor;

            internal EntryPlausibilityPredicate(List elements, IEntityCostAssessor costAssessor)
            {
                this.elements = elements;
                this.costAssessor = costAssessor;
            }

            public bool test(object entry)
            {
                return EntityFilter.IsEntryPlausible(elements, costAssessor, (Map.Entry)entry);
            }

            [SpecialName]
            public Predicate and(Predicate g)
            {
                return Predicate.__DefaultMethods.and(this, g);
            }

            [SpecialName]
            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            [SpecialName]
            public Predicate or(Predicate g)
            {
                return Predicate.__DefaultMethods.or(this, g);
            }
        }

        /// <summary>
        /// Unlike FailsPlausibility this keeps the predicate's result as is, so an entry passes
        /// when its predicate returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsEntryPlausible(List elements, IEntityCostAssessor costAssessor, Map.Entry entry)
        {
            return ((BiPredicate)entry.getValue()).test(elements, costAssessor.getPropertyProvider());
        }

        /// <summary>
        /// Stream mapping stage that turns a surviving registry entry into a factory-built
        /// instance, or null when the factory yields nothing.
        /// </summary>
        [SpecialName]
        private sealed class MissingClassResolver : Function
        {
            private readonly EntityFilter owner;
            private readonly List items;
            private readonly IEntityCostAssessor costAssessor;

            internal MissingClassResolver(EntityFilter owner, List items, IEntityCostAssessor costAssessor)
            {
                this.owner = owner;
                this.items = items;
                this.costAssessor = costAssessor;
            }

            public object apply(object entry)
            {
                return owner.CreateMissing(items, costAssessor, (Map.Entry)entry);
            }

            [SpecialName]
            public Function compose(Function g)
            {
                return Function.__DefaultMethods.compose(this, g);
            }

            [SpecialName]
            public Function andThen(Function g)
            {
                return Function.__DefaultMethods.andThen(this, g);
            }
        }

        /// <summary>
        /// Final stage of FilterRegisteredElements, removing the nulls CreateMissing returns when
        /// the factory gives an empty Optional.
        /// </summary>
        [SpecialName]
        private sealed class NonNullPredicate : Predicate
        {
            internal NonNullPredicate()
            {
            }

            public bool test(object item)
            {
                return Objects.nonNull(item);
            }

            [SpecialName]
            public Predicate and(Predicate g)
            {
                return Predicate.__DefaultMethods.and(this, g);
            }

            [SpecialName]
            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            [SpecialName]
            public Predicate or(Predicate g)
            {
                return Predicate.__DefaultMethods.or(this, g);
            }
        }

        /// <summary>
        /// Starts with an empty registry; subclasses must call Register before filtering, otherwise
        /// FilterElements keeps nothing and FilterRegisteredElements returns an empty list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/framework/Combinators/ITriFunction<Ljava/lang/Class<+TT;>;Ljava/util/List<+TT;>;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/Optional<+TT;>;>;Ljava/util/function/BiPredicate<Ljava/lang/Class<+TT;>;Ljava/util/List<+TT;>;>;Ljava/util/function/Predicate<-TT;>;)V")]
        protected internal EntityFilter(ITriFunction missingClassFactory, BiPredicate entryFilter, Predicate elementFilter)
        {
            registeredPredicates = new HashMap();
            this.missingClassFactory = missingClassFactory;
            this.entryFilter = entryFilter;
            this.elementFilter = elementFilter;
        }

        /// <summary>
        /// Adding a class that is already registered replaces its earlier predicate, since the
        /// registry holds one predicate per class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/lang/Class<+TT;>;Ljava/util/function/BiPredicate<Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;>;)V")]
        public virtual void Register(Class type, BiPredicate predicate)
        {
            registeredPredicates.put(type, predicate);
        }

        /// <summary>
        /// Runs FilterElements over every element of the entity and logs the outcome at debug level
        /// before returning the same list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<TT;>;)Ljava/util/List<TT;>;")]
        public virtual List FilterEntity(IEntityCostAssessor costAssessor, IEntity entity, List items)
        {
            List result = FilterElements(costAssessor, entity.getAllEntityElements(), items);
            if (result.isEmpty())
            {
                logger.debug(GetTitle());
            }
            else
            {
                // Appends the list of class labels to the description, so a result of two items of
                // class Foo logs the description followed by "[Foo , Foo ]".
                logger.debug(new StringBuilder().append(GetDescription()).append((object)((Collection)result).stream().map((Function)(object)new EntityFilter.TypeLabelMapper()).collect(Collectors.toList())).toString());
            }
            return result;
        }

        /// <summary>
        /// Runs FilterRegisteredElements over every element of the entity and logs either the
        /// empty-entry message or the classes of the instances produced.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<TT;>;)Ljava/util/List<TT;>;")]
        public virtual List FilterEntityRegistered(IEntityCostAssessor costAssessor, IEntity entity, List items)
        {
            List result = FilterRegisteredElements(costAssessor, entity.getAllEntityElements(), items);
            if (result.isEmpty())
            {
                logger.debug(GetEmptyEntryMessage());
            }
            else
            {
                // The log line is GetKey's text followed by the list of simple class names, each
                // with its trailing space.
                logger.debug(new StringBuilder().append(GetKey()).append((object)((Collection)result).stream().map((Function)(object)new EntityFilter.TypeNameMapper()).collect(Collectors.toList())).toString());
            }
            return result;
        }

        /// <summary>
        /// Exposes the shared accept-all predicate so it can be registered for a class, making that
        /// class's predicate true for any element list and provider.
        /// </summary>
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static BiPredicate AcceptAll
        {
            [HideFromJava]
            get
            {
                return acceptAllPredicate;
            }
        }

        /// <summary>
        /// Ignores both arguments and returns true; AcceptAllPredicate wraps it so it can serve as
        /// the registry default and as AcceptAll.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool AcceptAllElements(List elements, IPropertyProvider propertyProvider)
        {
            return true;
        }

        /// <summary>
        /// BiPredicate wrapper over AcceptAllElements; a single instance is created in the static
        /// constructor and shared through acceptAllPredicate.
        /// </summary>
        [SpecialName]
        private sealed class AcceptAllPredicate : BiPredicate
        {
            internal AcceptAllPredicate()
            {
            }

            public bool test(object elements, object propertyProvider)
            {
                return EntityFilter.AcceptAllElements((List)elements, (IPropertyProvider)propertyProvider);
            }

            [SpecialName]
            public BiPredicate and(BiPredicate g)
            {
                return BiPredicate.__DefaultMethods.and(this, g);
            }

            [SpecialName]
            public BiPredicate negate()
            {
                return BiPredicate.__DefaultMethods.negate(this);
            }

            [SpecialName]
            public BiPredicate or(BiPredicate g)
            {
                return BiPredicate.__DefaultMethods.or(this, g);
            }
        }

        /// <summary>
        /// Runs once before first use of the type, so logger and the shared accept-all predicate
        /// are set before any filtering method or AcceptAll can read them.
        /// </summary>
        static EntityFilter()
        {
            EntityFilter.logger = LogManager.getLogger(ClassLiteral<EntityFilter>.Value);
            EntityFilter.acceptAllPredicate = (BiPredicate)new EntityFilter.AcceptAllPredicate();
        }
    }
}
