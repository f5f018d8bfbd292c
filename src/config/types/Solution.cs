/*
 * Holds one optimization result as an immutable value: an optional status, id, creation timestamp,
 * creator, ident and header, plus an ordered list of routes. The optional values are stored as
 * nullable fields and handed out wrapped in Optional. Each with* method returns either this
 * instance, when the value would not change, or a new instance that copies every other field. The
 * Builder gathers values and routes step by step, and build() makes the instance. JSON input is
 * first filled into the nested Json holder through its setters, and fromJson then moves its values
 * into a Builder.
 */
using com.google.common.@base;
using com.google.common.collect;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using javax.annotation;
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using ImmutableList = com.google.common.collect.ImmutableList;
using Objects = java.util.Objects;
namespace com.draravan.jopt.config.types
{
    /// <summary>
    /// Parameters count as non-null unless marked Nullable. Results must be used because no method
    /// changes this instance, so a discarded with* result loses the change.
    /// </summary>
    [ParametersAreNonnullByDefault]
    [CheckReturnValue]
    public sealed class Solution : AbstractOptimizationConfig.AbstractSolution
    {
        /// <summary>
        /// A null in any of these six fields means the value is absent. The public accessors turn
        /// null into an empty Optional.
        /// </summary>
        [Nullable]
        private readonly OptimizationStatus optimizationStatusValue;
        [Nullable]
        private readonly string idValue;
        [Nullable]
        private readonly java.lang.Long createdTimeStampValue;
        [Nullable]
        private readonly string creatorValue;
        [Nullable]
        private readonly string identValue;
        [Nullable]
        private readonly SolutionHeader headerValue;
        /// <summary>
        /// Every constructor path supplies a list here, never null. That is why routes() returns it
        /// directly instead of wrapping it in an Optional.
        /// </summary>
        private readonly ImmutableList routesValue;

        /// <summary>
        /// Returns the stored immutable list itself. Callers can read it but cannot add or remove
        /// routes.
        /// </summary>
        [JsonProperty("routes")]
        public override ImmutableList routes()
        {

            return routesValue;
        }

        /// <summary>
        /// Each call starts a fresh, empty Builder. Building it at once gives a Solution with every
        /// optional value absent and no routes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Builder builder()
        {

            return new Builder();
        }

        /// <summary>
        /// Takes all seven values as given and stores them without checks. Its callers (the with*
        /// methods and Builder.build) have already run any null checks or list copies.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Solution(Solution solution, [Nullable] OptimizationStatus optimizationStatus, [Nullable] string id, [Nullable] java.lang.Long createdTimeStamp, [Nullable] string creator, [Nullable] string ident, [Nullable] SolutionHeader header, ImmutableList routes)
        {
            this.optimizationStatusValue = optimizationStatus;
            this.idValue = id;
            this.createdTimeStampValue = createdTimeStamp;
            this.creatorValue = creator;
            this.identValue = ident;
            this.headerValue = header;
            this.routesValue = routes;
        }

        /// <summary>
        /// Unwraps each Optional, so an empty one becomes a null field. It copies the routes into
        /// an ImmutableList, and a null element in the routes would make the copy throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Solution(java.util.Optional optimizationStatus, java.util.Optional id, java.util.Optional createdTimeStamp, java.util.Optional creator, java.util.Optional ident, java.util.Optional header, java.lang.Iterable routes)
        {
            this.optimizationStatusValue = (OptimizationStatus)optimizationStatus.orElse((object)null);
            this.idValue = (string)id.orElse((object)null);
            this.createdTimeStampValue = (java.lang.Long)createdTimeStamp.orElse((object)null);
            this.creatorValue = (string)creator.orElse((object)null);
            this.identValue = (string)ident.orElse((object)null);
            this.headerValue = (SolutionHeader)header.orElse((object)null);
            this.routesValue = ImmutableList.copyOf(routes);
        }

        /// <summary>
        /// Two solutions are equal only when all six optional values match under Objects.equals,
        /// where two nulls count as equal, and the route lists hold equal routes in the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool equalTo(int i, Solution another)
        {
            return Objects.equals((object)this.optimizationStatusValue, (object)another.optimizationStatusValue) && Objects.equals((object)this.idValue, (object)another.idValue) && Objects.equals((object)this.createdTimeStampValue, (object)another.createdTimeStampValue) && Objects.equals((object)this.creatorValue, (object)another.creatorValue) && Objects.equals((object)this.identValue, (object)another.identValue) && Objects.equals((object)this.headerValue, (object)another.headerValue) && this.routesValue.equals((object)another.routesValue);
        }

        /// <summary>
        /// Builds a solution straight from Optionals in field order: status, id, timestamp,
        /// creator, ident, header, then the routes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Solution of(java.util.Optional o1, java.util.Optional o2, java.util.Optional o3, java.util.Optional o4, java.util.Optional o5, java.util.Optional o6, java.lang.Iterable i)
        {

            return new Solution(o1, o2, o3, o4, o5, o6, i);
        }

        /// <summary>
        /// Each accessor below wraps its nullable field with Optional.ofNullable, so a null field
        /// is reported as Optional.empty().
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [JsonProperty("optimizationStatus")]
        public override java.util.Optional optimizationStatus()
        {

            return java.util.Optional.ofNullable((object)optimizationStatusValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [JsonProperty("id")]
        public override java.util.Optional id()
        {

            return java.util.Optional.ofNullable((object)idValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [JsonProperty("createdTimeStamp")]
        public override java.util.Optional createdTimeStamp()
        {

            return java.util.Optional.ofNullable((object)createdTimeStampValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [JsonProperty("creator")]
        public override java.util.Optional creator()
        {

            return java.util.Optional.ofNullable((object)creatorValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [JsonProperty("ident")]
        public override java.util.Optional ident()
        {

            return java.util.Optional.ofNullable((object)identValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [JsonProperty("header")]
        public override java.util.Optional header()
        {

            return java.util.Optional.ofNullable((object)headerValue);
        }

        /// <summary>
        /// A null argument throws NullPointerException with the message "optimizationStatus". The
        /// check against the current value uses reference identity, so it returns this only when
        /// the very same object is already stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Solution withOptimizationStatus(OptimizationStatus os)
        {
            OptimizationStatus val = (OptimizationStatus)Objects.requireNonNull((object)os, "optimizationStatus");
            if ((object)optimizationStatusValue == (object)val)
                return this;
            return new Solution(this, val, idValue, createdTimeStampValue, creatorValue, identValue, headerValue, routesValue);
        }

        /// <summary>
        /// The Optional form can clear the value: an empty Optional stores null. If the field is
        /// already null, this instance is returned unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Solution withOptimizationStatus(java.util.Optional o)
        {

            OptimizationStatus val = (OptimizationStatus)o.orElse((object)null);
            if ((object)optimizationStatusValue == (object)val)
                return this;
            return new Solution(this, val, idValue, createdTimeStampValue, creatorValue, identValue, headerValue, routesValue);
        }

        /// <summary>
        /// Unlike the status check, this one compares by value. If the current id is "a",
        /// withId("a") returns this even when the new string is a different object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Solution withId(string str)
        {

            string val = (string)Objects.requireNonNull((object)str, "id");
            if (Objects.equals((object)idValue, (object)val))
                return this;
            return new Solution(this, optimizationStatusValue, val, createdTimeStampValue, creatorValue, identValue, headerValue, routesValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Solution withId(java.util.Optional o)
        {

            string val = (string)o.orElse((object)null);
            if (Objects.equals((object)idValue, (object)val))
                return this;
            return new Solution(this, optimizationStatusValue, val, createdTimeStampValue, creatorValue, identValue, headerValue, routesValue);
        }

        /// <summary>
        /// The primitive is boxed before comparing, so the same number as the stored timestamp
        /// returns this. Passing a different number gives a new instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Solution withCreatedTimeStamp(long l)
        {

            java.lang.Long val = java.lang.Long.valueOf(l);
            if (Objects.equals((object)createdTimeStampValue, (object)val))
                return this;
            return new Solution(this, optimizationStatusValue, idValue, val, creatorValue, identValue, headerValue, routesValue);
        }

        /// <summary>
        /// An empty Optional clears the timestamp. An Optional holding the current value returns
        /// this.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Solution withCreatedTimeStamp(java.util.Optional o)
        {

            java.lang.Long val = (java.lang.Long)o.orElse((object)null);
            if (Objects.equals((object)createdTimeStampValue, (object)val))
                return this;
            return new Solution(this, optimizationStatusValue, idValue, val, creatorValue, identValue, headerValue, routesValue);
        }

        /// <summary>
        /// Rejects null with the message "creator". A value-equal creator keeps this instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Solution withCreator(string str)
        {

            string val = (string)Objects.requireNonNull((object)str, "creator");
            if (Objects.equals((object)creatorValue, (object)val))
                return this;
            return new Solution(this, optimizationStatusValue, idValue, createdTimeStampValue, val, identValue, headerValue, routesValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Solution withCreator(java.util.Optional o)
        {

            string val = (string)o.orElse((object)null);
            if (Objects.equals((object)creatorValue, (object)val))
                return this;
            return new Solution(this, optimizationStatusValue, idValue, createdTimeStampValue, val, identValue, headerValue, routesValue);
        }

        /// <summary>
        /// Rejects null with the message "ident". A value-equal ident keeps this instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Solution withIdent(string str)
        {

            string val = (string)Objects.requireNonNull((object)str, "ident");
            if (Objects.equals((object)identValue, (object)val))
                return this;
            return new Solution(this, optimizationStatusValue, idValue, createdTimeStampValue, creatorValue, val, headerValue, routesValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Solution withIdent(java.util.Optional o)
        {

            string val = (string)o.orElse((object)null);
            if (Objects.equals((object)identValue, (object)val))
                return this;
            return new Solution(this, optimizationStatusValue, idValue, createdTimeStampValue, creatorValue, val, headerValue, routesValue);
        }

        /// <summary>
        /// Compares by reference, like withOptimizationStatus. A header that is equal but a
        /// different object still produces a new instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Solution withHeader(SolutionHeader sh)
        {

            SolutionHeader val = (SolutionHeader)Objects.requireNonNull((object)sh, "header");
            if ((object)headerValue == (object)val)
                return this;
            return new Solution(this, optimizationStatusValue, idValue, createdTimeStampValue, creatorValue, identValue, val, routesValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Solution withHeader(java.util.Optional o)
        {

            SolutionHeader val = (SolutionHeader)o.orElse((object)null);
            if ((object)headerValue == (object)val)
                return this;
            return new Solution(this, optimizationStatusValue, idValue, createdTimeStampValue, creatorValue, identValue, val, routesValue);
        }

        /// <summary>
        /// Always builds a new instance, even if the routes match the current ones. A null array
        /// element makes ImmutableList.copyOf throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Solution withRoutes(params Route[] rarr)
        {

            ImmutableList immutableList = ImmutableList.copyOf((object[])rarr);
            return new Solution(this, optimizationStatusValue, idValue, createdTimeStampValue, creatorValue, identValue, headerValue, immutableList);
        }

        /// <summary>
        /// Returns this only when the argument is the same list object already stored. Any other
        /// iterable, even one with equal contents, is copied into a new instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Solution withRoutes(java.lang.Iterable i)
        {

            if ((object)routesValue == (object)i)
                return this;
            ImmutableList immutableList = ImmutableList.copyOf(i);
            return new Solution(this, optimizationStatusValue, idValue, createdTimeStampValue, creatorValue, identValue, headerValue, immutableList);
        }

        /// <summary>
        /// Only another Solution can be equal; null or any other type gives false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool equals([Nullable] object obj)
        {

            if ((object)this == obj)
                return true;
            return obj is Solution && this.equalTo(0, (Solution)obj);
        }

        /// <summary>
        /// Each step computes num = num * 33 + fieldHash. For example, starting from 5381 with a
        /// status hash of 0, the first step gives 5381 + 172192 = 177573. Int overflow simply
        /// wraps, and a null field adds 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int hashCode()
        {

            int num = 5381;
            num += (num << 5) + Objects.hashCode((object)optimizationStatusValue);
            num += (num << 5) + Objects.hashCode((object)idValue);
            num += (num << 5) + Objects.hashCode((object)createdTimeStampValue);
            num += (num << 5) + Objects.hashCode((object)creatorValue);
            num += (num << 5) + Objects.hashCode((object)identValue);
            num += (num << 5) + Objects.hashCode((object)headerValue);
            num += (num << 5) + routesValue.hashCode();
            return num;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string toString()
        {

            // Absent optional fields are left out. The routes are always printed, so a fresh,
            // empty build renders as Solution{routes=[]}.
            return MoreObjects.toStringHelper("Solution").omitNullValues().add("optimizationStatus", (object)optimizationStatusValue).add("id", (object)idValue).add("createdTimeStamp", (object)createdTimeStampValue).add("creator", (object)creatorValue).add("ident", (object)identValue).add("header", (object)headerValue).add("routes", (object)routesValue).toString();
        }

        /// <summary>
        /// Jackson uses this as a delegating creator. It first fills a Json object from the input
        /// and then passes it here to be turned into an immutable Solution.
        /// </summary>
        [Obsolete]
        [java.lang.Deprecated]
        [JsonCreator(mode = JsonCreator.Mode.DELEGATING)]
        internal static Solution fromJson(Json json)
        {
            Builder builder = Solution.builder();
            // A field can only be null here if its setter was called with null, since the Json
            // constructor sets each field to an empty Optional. Empty Optionals pass through and
            // leave the builder value null.
            if (json.optimizationStatusValue != null)
                builder.optimizationStatus(json.optimizationStatusValue);
            if (json.idValue != null)
                builder.id(json.idValue);
            if (json.createdTimeStampValue != null)
                builder.createdTimeStamp(json.createdTimeStampValue);
            if (json.creatorValue != null)
                builder.creator(json.creatorValue);
            if (json.identValue != null)
                builder.ident(json.identValue);
            if (json.headerValue != null)
                builder.header(json.headerValue);
            // The routes are appended to the empty builder list. A null route element would make
            // the builder throw.
            if (json.routesValue != null)
                builder.addAllRoutes(json.routesValue);
            return builder.build();
        }

        /// <summary>
        /// The cast picks the Iterable overload. Without it, this call would resolve to this same
        /// List overload and recurse forever.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Solution of(java.util.Optional o1, java.util.Optional o2, java.util.Optional o3, java.util.Optional o4, java.util.Optional o5, java.util.Optional o6, java.util.List l)
        {

            return Solution.of(o1, o2, o3, o4, o5, o6, (java.lang.Iterable)l);
        }

        /// <summary>
        /// An instance that is already a Solution is returned as is, since it is immutable. Any
        /// other implementation is copied field by field through a Builder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Solution copyOf(AbstractOptimizationConfig.AbstractSolution instance)
        {
            if (instance is Solution)
                return (Solution)instance;
            return builder().@from(instance).build();
        }

        /// <summary>
        /// Exposes the routes as a java.util.List, which ImmutableList implements. It is hidden
        /// from editor completion.
        /// </summary>
        [JsonProperty("routes")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public java.util.List RoutesAsList()
        {

            return (java.util.List)this.routes();
        }

        /// <summary>
        /// A mutable holder that Jackson fills by calling the annotated setters. Field
        /// auto-detection is turned off, so only those setters are used. Its accessors throw, so it
        /// can only be read through its fields, as fromJson does.
        /// </summary>
        [Obsolete]
        [java.lang.Deprecated]
        [JsonDeserialize]
        [JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.NONE)]
        internal sealed class Json : AbstractOptimizationConfig.AbstractSolution
        {
            internal java.util.Optional optimizationStatusValue;
            internal java.util.Optional idValue;
            internal java.util.Optional createdTimeStampValue;
            internal java.util.Optional creatorValue;
            internal java.util.Optional identValue;
            internal java.util.Optional headerValue;
            internal java.util.List routesValue;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Json()
            {
                // These defaults mean a property missing from the JSON arrives as an empty
                // Optional, and missing routes arrive as an empty list instead of null.
                optimizationStatusValue = java.util.Optional.empty();
                idValue = java.util.Optional.empty();
                createdTimeStampValue = java.util.Optional.empty();
                creatorValue = java.util.Optional.empty();
                identValue = java.util.Optional.empty();
                headerValue = java.util.Optional.empty();
                routesValue = ImmutableList.of();
            }

            /// <summary>
            /// Each setter stores what Jackson passes in, with no checks.
            /// </summary>
            [JsonProperty("optimizationStatus")]
            public void setOptimizationStatus(java.util.Optional optimizationStatus)
            {
                optimizationStatusValue = optimizationStatus;
            }

            [JsonProperty("id")]
            public void setId(java.util.Optional id)
            {
                idValue = id;
            }

            [JsonProperty("createdTimeStamp")]
            public void setCreatedTimeStamp(java.util.Optional createdTimeStamp)
            {
                createdTimeStampValue = createdTimeStamp;
            }

            [JsonProperty("creator")]
            public void setCreator(java.util.Optional creator)
            {
                creatorValue = creator;
            }

            [JsonProperty("ident")]
            public void setIdent(java.util.Optional ident)
            {
                identValue = ident;
            }

            [JsonProperty("header")]
            public void setHeader(java.util.Optional header)
            {
                headerValue = header;
            }

            [JsonProperty("routes")]
            public void setRoutes(java.util.List routes)
            {
                routesValue = routes;
            }

            /// <summary>
            /// All accessors of this holder throw UnsupportedOperationException, so passing a Json
            /// to code that reads through the AbstractSolution accessors fails.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override java.util.Optional optimizationStatus()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override java.util.Optional id()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override java.util.Optional createdTimeStamp()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override java.util.Optional creator()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override java.util.Optional ident()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override java.util.Optional header()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override java.util.List routes()
            {
                throw new java.lang.UnsupportedOperationException();
            }
        }

        /// <summary>
        /// Mutable and reusable: values can be set or overwritten in any order before build(). No
        /// value is required.
        /// </summary>
        public sealed class Builder
        {
            private OptimizationStatus optimizationStatusValue;
            private string idValue;
            private java.lang.Long createdTimeStampValue;
            private string creatorValue;
            private string identValue;
            private SolutionHeader headerValue;
            /// <summary>
            /// Collects routes across calls. routes(...) replaces it with a fresh builder, while
            /// the add methods append to it.
            /// </summary>
            private ImmutableList.Builder routesBuilder;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Builder()
            {
                routesBuilder = ImmutableList.builder();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder @from(Solution instance)
            {
                return @from((AbstractOptimizationConfig.AbstractSolution)instance);
            }

            /// <summary>
            /// Merges instead of resetting. Fields that are empty on the instance keep whatever the
            /// builder already holds, and routes are appended. Calling from twice with the same
            /// instance therefore doubles the route list.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Builder @from(AbstractOptimizationConfig.AbstractSolution instance)
            {
                Objects.requireNonNull((object)instance, "instance");
                java.util.Optional optimizationStatusOptional = instance.optimizationStatus();
                if (optimizationStatusOptional.isPresent())
                    optimizationStatus(optimizationStatusOptional);
                java.util.Optional idOptional = instance.id();
                if (idOptional.isPresent())
                    id(idOptional);
                java.util.Optional createdTimeStampOptional = instance.createdTimeStamp();
                if (createdTimeStampOptional.isPresent())
                    createdTimeStamp(createdTimeStampOptional);
                java.util.Optional creatorOptional = instance.creator();
                if (creatorOptional.isPresent())
                    creator(creatorOptional);
                java.util.Optional identOptional = instance.ident();
                if (identOptional.isPresent())
                    ident(identOptional);
                java.util.Optional headerOptional = instance.header();
                if (headerOptional.isPresent())
                    header(headerOptional);
                addAllRoutes(instance.routes());
                return this;
            }

            /// <summary>
            /// The plain-value setters throw NullPointerException on null, naming the field. The
            /// Optional overloads accept empty, which stores null.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder optimizationStatus(OptimizationStatus os)
            {
                optimizationStatusValue = (OptimizationStatus)Objects.requireNonNull((object)os, "optimizationStatus");
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty("optimizationStatus")]
            public Builder optimizationStatus(java.util.Optional o)
            {
                optimizationStatusValue = (OptimizationStatus)o.orElse((object)null);
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder id(string str)
            {
                idValue = (string)Objects.requireNonNull((object)str, "id");
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty("id")]
            public Builder id(java.util.Optional o)
            {
                idValue = (string)o.orElse((object)null);
                return this;
            }

            /// <summary>
            /// Boxes the primitive timestamp, so it is never null after this call.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder createdTimeStamp(long l)
            {
                createdTimeStampValue = java.lang.Long.valueOf(l);
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty("createdTimeStamp")]
            public Builder createdTimeStamp(java.util.Optional o)
            {
                createdTimeStampValue = (java.lang.Long)o.orElse((object)null);
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder creator(string str)
            {
                creatorValue = (string)Objects.requireNonNull((object)str, "creator");
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty("creator")]
            public Builder creator(java.util.Optional o)
            {
                creatorValue = (string)o.orElse((object)null);
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder ident(string str)
            {
                identValue = (string)Objects.requireNonNull((object)str, "ident");
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty("ident")]
            public Builder ident(java.util.Optional o)
            {
                identValue = (string)o.orElse((object)null);
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder header(SolutionHeader sh)
            {
                headerValue = (SolutionHeader)Objects.requireNonNull((object)sh, "header");
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty("header")]
            public Builder header(java.util.Optional o)
            {
                headerValue = (SolutionHeader)o.orElse((object)null);
                return this;
            }

            /// <summary>
            /// Adds a single route. ImmutableList.Builder rejects a null element.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder addRoutes(Route r)
            {
                routesBuilder.add((object)r);
                return this;
            }

            /// <summary>
            /// Appends the array's routes in order.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder addRoutes(params Route[] rarr)
            {
                routesBuilder.add((object[])rarr);
                return this;
            }

            /// <summary>
            /// Discards any routes added earlier and then adds the given ones, so the result holds
            /// only this iterable's routes.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty("routes")]
            public Builder routes(java.lang.Iterable i)
            {
                routesBuilder = ImmutableList.builder();
                return addAllRoutes(i);
            }

            /// <summary>
            /// Appends to the routes already collected without clearing them.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder addAllRoutes(java.lang.Iterable i)
            {
                routesBuilder.addAll(i);
                return this;
            }

            /// <summary>
            /// Snapshots the collected routes into an ImmutableList, so routes added after this
            /// call do not change the returned solution. The builder can build again later.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Solution build()
            {
                return new Solution((Solution)null, optimizationStatusValue, idValue, createdTimeStampValue, creatorValue, identValue, headerValue, routesBuilder.build());
            }
        }
    }
}
