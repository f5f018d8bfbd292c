/*
 * Keeps a depot's loads and two flags derived from them. postAdd switches on the flexible and
 * timed flags, and nothing in this class clears them except the setters. Subclasses supply
 * createEmptyCopy, and createWith and partialCopy build new depots of the same kind on it before
 * filling them. Loads are matched by id: mergeItem merges only two loads with equal ids,
 * replaceWithCopy swaps the single load with a given id for its copy, and invokeSearchArray stores
 * on each load the position of its id in a given array.
 */
using com.draravan.jopt.member.unit.pnd.depot;
using com.draravan.jopt.member.unit.pnd.load;
using com.fasterxml.jackson.annotation;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;
using org.apache.commons.lang3;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.member.unit.pnd.depot.node
{
    /// <summary>
    /// When serialized with Jackson, properties at their default values are left out, and unknown
    /// properties are ignored when reading.
    /// </summary>
    [SourceFile(null)]
    [JsonInclude(JsonInclude.Include.NON_DEFAULT)]
    [JsonIgnoreProperties(ignoreUnknown = true)]
    [Implements(new string[]
    {
        "com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot"
    })]
    [Signature("Lcom/draravan/jopt/member/unit/pnd/depot/a<Lcom/draravan/jopt/member/unit/pnd/load/ILoad;>;Lcom/draravan/jopt/member/unit/pnd/depot/node/INodeDepot;")]
    public abstract class AbstractNodeDepot : ItemDepot, INodeDepot
    {
        // Each subclass returns a new depot of its own kind with no loads, which lets createWith
        // and partialCopy keep the subclass.
        [HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
        public abstract INodeDepot createEmptyCopy();

        [HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
        public abstract string typeName();

        // True once a flexible load has gone through postAdd or the flag was set directly; only
        // setHasFlexLoad turns it back off.
        public virtual bool hasFlexLoad()
        {
            return this.hasFlexibleLoads;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static void AssignSearchIndex(string[] searchIds, ILoad load)
        {
            // ArrayUtils.indexOf gives -1 when the id is absent, so such loads get index -1; with
            // searchIds {"a","b"}, a load with id "b" gets 1.
            var index = ArrayUtils.indexOf(searchIds, load.getId());
            load.setSearchIndex(index);
        }

        [SpecialName]
        private sealed class SearchIndexSetter : Consumer
        {
            private readonly string[] searchIds;

            internal SearchIndexSetter(string[] searchIds)
            {
                this.searchIds = searchIds;
            }

            public void accept(object item)
            {
                AbstractNodeDepot.AssignSearchIndex(this.searchIds, (ILoad)item);
            }

            [SpecialName]
            public Consumer andThen(Consumer other)
            {
                return Consumer.__DefaultMethods.andThen(this, other);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool HasId(string loadId, ILoad load)
        {
            // Equality of the load's id with the wanted id decides the match.
            return java.lang.String.instancehelper_equals(load.getId(), loadId);
        }

        [SpecialName]
        private sealed class IdMatcher : Predicate
        {
            private readonly string loadId;

            internal IdMatcher(string loadId)
            {
                this.loadId = loadId;
            }

            public bool test(object item)
            {
                return AbstractNodeDepot.HasId(this.loadId, (ILoad)item);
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/member/unit/pnd/load/ILoad;Lcom/draravan/jopt/member/unit/pnd/load/ILoad;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/load/ILoad;>;")]
        public virtual Optional mergeItem(ILoad il1, ILoad il2)
        {
            // Both loads must be present and share an id; otherwise, including when either is
            // null, nothing is merged and the result is empty.
            if (il1 != null && il2 != null && java.lang.String.instancehelper_equals(il1.getId(), il2.getId()))
            {
                // The result is whatever Optional the first load's merge returns for the second.
                return il1.merge(il2);
            }

            return Optional.empty();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void postAdd(ILoad il)
        {
            // Flags only go from false to true here, so one flexible or timed load is enough to
            // set them.
            if (il.isFlexible() && !this.hasFlexibleLoads)
            {
                this.hasFlexibleLoads = true;
            }

            if (il.isTimed() && !this.hasTimedLoads)
            {
                this.hasTimedLoads = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AbstractNodeDepot(string str)
            : base(str)
        {
            // A new depot starts with both flags off until loads are added or the setters are
            // used.
            this.hasFlexibleLoads = false;
            this.hasTimedLoads = false;
        }

        public virtual void setHasFlexLoad(bool b)
        {
            {
                var mapped = b ? 1 : 0;
                this.hasFlexibleLoads = mapped != 0;
            }
        }

        private bool hasFlexibleLoads;

        // True once a timed load has gone through postAdd or the flag was set directly; only
        // setHasTimedLoads turns it back off.
        public virtual bool hasTimedLoad()
        {
            return this.hasTimedLoads;
        }

        public virtual void setHasTimedLoads(bool b)
        {
            {
                var mapped = b ? 1 : 0;
                this.hasTimedLoads = mapped != 0;
            }
        }

        private bool hasTimedLoads;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/pnd/load/ILoad;>;)Lcom/draravan/jopt/member/unit/pnd/depot/node/INodeDepot;")]
        public virtual INodeDepot createWith(List l)
        {
            // The empty copy keeps the subclass and depot id, and add then fills it with the
            // list's loads.
            INodeDepot depot = this.createEmptyCopy();
            depot.add(l);
            return depot;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void invokeSearchArray(string[] strarr)
        {
            // Indexes only the current items; loads added later get no index until this runs
            // again.
            this.getItems().stream().forEach(new SearchIndexSetter(strarr));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual INodeDepot partialCopy()
        {
            // Built from an empty copy plus setItems, which adds each load through add, so postAdd
            // sets the copy's flags from these loads.
            INodeDepot copy = this.createEmptyCopy();
            INodeDepot target = copy;
            // The ArrayList copy gives the new depot its own list holding the same load objects,
            // so adding or removing in one depot leaves the other's list alone, while changes to a
            // load show in both.
            ArrayList depotItems = new ArrayList((Collection)this.getItems());
            target.setItems(depotItems);
            {
                // Only the flexible flag is carried over; the timed flag on the copy follows the
                // loads through postAdd.
                var mapped = this.hasFlexLoad() ? 1 : 0;
                copy.setHasFlexLoad(mapped != 0);
            }
            return copy;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/lang/String;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/load/ILoad;>;")]
        public virtual Optional replaceWithCopy(string str)
        {
            // All matches are collected, not just the first, so a duplicate id can be detected.
            var mapped = (List)this.getItems().stream().filter(new IdMatcher(str)).collect(Collectors.toList());
            var list = mapped;
            if (list.isEmpty())
            {
                return Optional.empty();
            }

            // More than one match means the id is not unique; throwing avoids replacing an
            // arbitrary one of them.
            if (list.size() > 1)
            {
                string message = "Found duplicate load id";
                throw new IllegalStateException(message);
            }

            ILoad object0 = (ILoad)list.get(0);
            var mapped0 = object0.copy();
            var item = mapped0;
            // The found load is swapped for its copy in this depot, and the copy is what the
            // caller gets back.
            this.replace(object0, item);
            return Optional.of(item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        public override void postAdd(IPNDItem ipndi)
        {
            // Typed form of the base hook: the item is cast to ILoad, so a non-ILoad item fails at
            // the cast.
            this.postAdd((ILoad)ipndi);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override Optional mergeItem(IPNDItem ipndi1, IPNDItem ipndi2)
        {
            // Casts both items to ILoad and uses the id-checked merge above.
            return this.mergeItem((ILoad)ipndi1, (ILoad)ipndi2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        public virtual bool remove(ILoad il)
        {
            // Typed overload that passes the load to the base removal; the flags stay as they are.
            return base.remove(il);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool add(ILoad il)
        {
            // Typed overload that passes the load to the base add.
            return base.add((IPNDItem)il);
        }
    }
}
