/*
 * Represents a clustering outcome as an immutable value: an entity that may be absent, plus an
 * immutable list of orphan elements. Instances come from Create, CreateFromList, From or the
 * strict Builder. The With methods return a new instance, or the same one when the requested value
 * is already held. Equality, hashing and ToString all use both the entity and the orphan list.
 * Guava's ImmutableList rejects null elements, so any path that copies or adds orphans throws when
 * one of them is null.
 */
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.unit;
using com.google.common.collect;

namespace com.draravan.jopt.revision.algorithm.greedy.util
{
    [global::javax.annotation.ParametersAreNonnullByDefault]
    [global::javax.annotation.CheckReturnValue]
    public sealed class ClusterResult : com.draravan.jopt.revision.algorithm.greedy.util.AbstractClusterResult
    {
        /// <summary>
        /// Null stands for an absent entity; clusterEntity() turns it back into an empty Optional.
        /// </summary>
        [global::javax.annotation.Nullable]
        private readonly global::com.draravan.jopt.member.bucket.entity.IEntity entity;
        private readonly global::com.google.common.collect.ImmutableList orphanList;
        
        private ClusterResult(com.draravan.jopt.revision.algorithm.greedy.util.ClusterResult original, [global::javax.annotation.Nullable] com.draravan.jopt.member.bucket.entity.IEntity cluster_entity, com.google.common.collect.ImmutableList orphans)
        {
            this.entity = cluster_entity;
            this.orphanList = orphans;
        }
        
        /// <summary>
        /// An empty Optional is stored as null. The orphans are copied into an immutable list, so
        /// later changes to the passed iterable do not affect this instance.
        /// </summary>
        private ClusterResult(global::java.util.Optional clusterEntity, global::java.lang.Iterable orphans)
        {
            this.entity = (global::com.draravan.jopt.member.bucket.entity.IEntity)clusterEntity.orElse(null);
            this.orphanList = global::com.google.common.collect.ImmutableList.copyOf(orphans);
        }
        
        public global::com.google.common.collect.ImmutableList orphanElements()
        {
            return this.orphanList;
        }
        
        /// <summary>
        /// Compares the entity with Objects.equals, so two absent entities match, and compares the
        /// orphan lists element by element in order.
        /// </summary>
        private bool EqualTo(int unused, com.draravan.jopt.revision.algorithm.greedy.util.ClusterResult other)
        {
            if (!global::java.util.Objects.equals((object)this.entity, (object)other.entity) || !this.orphanList.Equals((object)other.orphanList))
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        
        /// <summary>
        /// Takes the entity as an Optional and the orphans as any iterable; the private constructor
        /// shows how both are stored.
        /// </summary>
        public static com.draravan.jopt.revision.algorithm.greedy.util.ClusterResult Create(global::java.util.Optional clusterEntity, global::java.lang.Iterable orphans)
        {
            return new global::com.draravan.jopt.revision.algorithm.greedy.util.ClusterResult(clusterEntity, orphans);
        }

        /// <summary>
        /// The builder starts with no entity and no orphans.
        /// </summary>
        public static ClusterResult.Builder NewBuilder()
        {
            return new global::com.draravan.jopt.revision.algorithm.greedy.util.ClusterResult.Builder(null);
        }
        
        public override global::java.util.Optional clusterEntity()
        {
            return global::java.util.Optional.ofNullable((object)this.entity);
        }
        
        /// <summary>
        /// Rejects null with a NullPointerException naming clusterEntity; to clear the entity, use
        /// WithClusterEntityOptional instead. The check compares references, so an equal but
        /// distinct entity still yields a new instance.
        /// </summary>
        public com.draravan.jopt.revision.algorithm.greedy.util.ClusterResult WithClusterEntity(com.draravan.jopt.member.bucket.entity.IEntity cluster_entity)
        {
            global::com.draravan.jopt.member.bucket.entity.IEntity cluster_entity2 = (global::com.draravan.jopt.member.bucket.entity.IEntity)global::java.util.Objects.requireNonNull((object)cluster_entity, "clusterEntity");
            if (this.entity == cluster_entity2)
            {
                return this;
            }
            return new global::com.draravan.jopt.revision.algorithm.greedy.util.ClusterResult(this, cluster_entity2, this.orphanList);
        }
        
        /// <summary>
        /// An empty Optional clears the entity; when the entity is already absent, the same
        /// instance is returned.
        /// </summary>
        public ClusterResult WithClusterEntityOptional(global::java.util.Optional clusterEntity)
        {
            global::com.draravan.jopt.member.bucket.entity.IEntity cluster_entity = (global::com.draravan.jopt.member.bucket.entity.IEntity)clusterEntity.orElse(null);
            if (this.entity == cluster_entity)
            {
                return this;
            }
            return new global::com.draravan.jopt.revision.algorithm.greedy.util.ClusterResult(this, cluster_entity, this.orphanList);
        }
        
        /// <summary>
        /// Always builds a new instance, even when the given elements match the current list.
        /// </summary>
        public ClusterResult WithOrphans(params global::com.draravan.jopt.member.unit.IOptimizationElement[] orphans)
        {
            global::com.google.common.collect.ImmutableList orphans3 = global::com.google.common.collect.ImmutableList.copyOf((object[])orphans);
            return new global::com.draravan.jopt.revision.algorithm.greedy.util.ClusterResult(this, this.entity, orphans3);
        }
        
        /// <summary>
        /// Returns the same instance only when passed the very list object it already holds, such
        /// as the result of orphanElements(); an equal but different list is copied into a new
        /// instance.
        /// </summary>
        public ClusterResult WithOrphanList(global::java.lang.Iterable orphans)
        {
            if ((object)orphanList == (object)orphans)
            {
                return this;
            }
            global::com.google.common.collect.ImmutableList orphans2 = global::com.google.common.collect.ImmutableList.copyOf(orphans);
            return new global::com.draravan.jopt.revision.algorithm.greedy.util.ClusterResult(this, this.entity, orphans2);
        }
        
        /// <summary>
        /// Reference identity is checked first, then the type; any object that is not a
        /// ClusterResult, null included, is unequal.
        /// </summary>
        public override bool Equals([global::javax.annotation.Nullable] object obj)
        {
            if ((object)this == obj)
            {
                return true;
            }
            if (obj is com.draravan.jopt.revision.algorithm.greedy.util.ClusterResult)
            {
                com.draravan.jopt.revision.algorithm.greedy.util.ClusterResult that = (com.draravan.jopt.revision.algorithm.greedy.util.ClusterResult)obj;
                if (this.EqualTo(0, that))
                {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Each step computes h times 33 plus the next hash, because h plus h shifted left by 5
        /// equals 33h. With an absent entity, whose hash is 0, the first step gives 5381 times 33 =
        /// 177573, and the result is 177573 times 33 plus the list's hash.
        /// </summary>
        public override int GetHashCode()
        {
            int h = 5381;
            h += (h << 5) + global::java.util.Objects.hashCode((object)this.entity);
            h += (h << 5) + this.orphanList.GetHashCode();
            return h;
        }
        
        /// <summary>
        /// omitNullValues drops an absent entity from the text, so such a result prints only its
        /// orphans.
        /// </summary>
        public override string ToString()
        {
            return global::com.google.common.@base.MoreObjects.toStringHelper("ClusterResult").omitNullValues().@add("clusterEntity", (object)this.entity).@add("orphans", (object)this.orphanList).ToString();
        }
        
        /// <summary>
        /// Forwards to Create, passing the list as an iterable.
        /// </summary>
        public static ClusterResult CreateFromList(global::java.util.Optional o, global::java.util.List l)
        {
            return global::com.draravan.jopt.revision.algorithm.greedy.util.ClusterResult.Create(o, (global::java.lang.Iterable)l);
        }
        
        /// <summary>
        /// Returns the argument itself when it already is a ClusterResult. Any other implementation
        /// is rebuilt through the builder, copying its entity and its orphans.
        /// </summary>
        public static ClusterResult From(com.draravan.jopt.revision.algorithm.greedy.util.AbstractClusterResult acr)
        {
            if (acr is com.draravan.jopt.revision.algorithm.greedy.util.ClusterResult)
            {
                return (com.draravan.jopt.revision.algorithm.greedy.util.ClusterResult)acr;
            }
            return global::com.draravan.jopt.revision.algorithm.greedy.util.ClusterResult.NewBuilder().clusterEntity(acr.clusterEntity()).addAllOrphans(acr.orphans()).build();
        }

        /// <summary>
        /// Hidden from editor completion so callers see orphanElements, which returns the same
        /// immutable list.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::java.util.List orphans()
        {
            return this.orphanElements();
        }

        /// <summary>
        /// Gives the nested Builder access to the private constructor; the marker argument is not
        /// read and is passed as null.
        /// </summary>
        internal ClusterResult(ClusterResult @this, global::com.draravan.jopt.member.bucket.entity.IEntity c, global::com.google.common.collect.ImmutableList i, ConstructorMarker unused) : this(@this, c, i)
        {
        }

        /// <summary>
        /// Exists only to give the constructor above a distinct signature. Its own constructor
        /// throws, so the only value ever passed for it is null.
        /// </summary>
        internal class ConstructorMarker
        {

            internal ConstructorMarker()
            {
                throw null;
            }
        }
        
        public sealed class Builder : global::System.Object
        {
            private const global::System.Int64 OPT_BIT_CLUSTER_ENTITY = 1L;

            /// <summary>
            /// Records which attributes have been set as bit flags; only bit 1, for clusterEntity,
            /// is used.
            /// </summary>
            private global::System.Int64 optBits;

            [global::javax.annotation.Nullable]
            private global::com.draravan.jopt.member.bucket.entity.IEntity entity;

            /// <summary>
            /// Collects orphans across calls until build. Unlike clusterEntity, adding orphans has
            /// no once-only rule.
            /// </summary>
            private global::com.google.common.collect.ImmutableList.Builder orphans;

            private Builder() : base()
            {
                this.orphans = global::com.google.common.collect.ImmutableList.builder();
            }

            public global::com.draravan.jopt.revision.algorithm.greedy.util.ClusterResult.Builder addAllOrphans(global::java.lang.Iterable orphans)
            {
                this.orphans.addAll(orphans);
                return this;
            }

            /// <summary>
            /// Passes null for both the original instance and the marker. An entity that was never
            /// set stays null, so the result reports an empty Optional.
            /// </summary>
            public global::com.draravan.jopt.revision.algorithm.greedy.util.ClusterResult build()
            {
                return new global::com.draravan.jopt.revision.algorithm.greedy.util.ClusterResult(null, this.entity, this.orphans.build(), null);
            }
            
            /// <summary>
            /// Counts as setting the attribute even for an empty Optional, so a later call to
            /// either clusterEntity overload throws.
            /// </summary>
            public global::com.draravan.jopt.revision.algorithm.greedy.util.ClusterResult.Builder clusterEntity(global::java.util.Optional clusterEntity)
            {
                checkNotIsSet(this.clusterEntityIsSet(), "clusterEntity");
                this.entity = (global::com.draravan.jopt.member.bucket.entity.IEntity)clusterEntity.orElse(null);
                this.optBits |= 1L;
                return this;
            }
            
            /// <summary>
            /// Throws IllegalStateException naming the attribute when it has already been set.
            /// </summary>
            private static void checkNotIsSet(global::System.Boolean isSet, global::System.String name)
            {
                if (isSet)
                {
                    throw new global::java.lang.IllegalStateException("Builder of ClusterResult is strict, attribute is already set: " + name);
                }
            }

            private global::System.Boolean clusterEntityIsSet()
            {
                return (global::System.Int64)(this.optBits & 1L) != 0L;
            }

            /// <summary>
            /// Unlike the Optional overload, this one rejects null with a NullPointerException;
            /// both overloads share the once-only flag.
            /// </summary>
            public global::com.draravan.jopt.revision.algorithm.greedy.util.ClusterResult.Builder clusterEntity(global::com.draravan.jopt.member.bucket.entity.IEntity clusterEntity)
            {
                checkNotIsSet(this.clusterEntityIsSet(), "clusterEntity");
                this.entity = (global::com.draravan.jopt.member.bucket.entity.IEntity)global::java.util.Objects.requireNonNull((object)clusterEntity, "clusterEntity");
                this.optBits |= 1L;
                return this;
            }
            
            public global::com.draravan.jopt.revision.algorithm.greedy.util.ClusterResult.Builder addOrphans(global::com.draravan.jopt.member.unit.IOptimizationElement ioEleMent)
            {
                this.orphans.add((object)ioEleMent);
                return this;
            }

            /// <summary>
            /// Adds each element of the array in order; a null element makes the underlying list
            /// builder throw.
            /// </summary>
            public ClusterResult.Builder addOrphans(params global::com.draravan.jopt.member.unit.IOptimizationElement[] orphans)
            {
                this.orphans.add((object[])orphans);
                return this;
            }

            internal Builder(global::com.draravan.jopt.revision.algorithm.greedy.util.ClusterResult.ConstructorMarker unused) : this()
            {
            }
        }
    }
}
