using System;
using System.Linq;

namespace com.draravan.jopt.config.types
{
    using System;
    using System.Runtime.CompilerServices;
    using com.fasterxml.jackson.annotation;
    using com.fasterxml.jackson.databind.annotation;
    using com.google.common.@base;
    using javax.annotation;
    using NullableAttribute = javax.annotation.NullableAttribute;
    using java.lang;
    using java.util;

    /// <summary>
    /// Immutable implementation of <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLocationParameters"/>.
    /// <para>
    /// Instances can be created using <seealso cref="com.draravan.jopt.config.types.LocationParameters.Builder"/>.
    /// </para>
    /// </summary>
    [ParametersAreNonnullByDefault, CheckReturnValue]
    public sealed class LocationParameters : AbstractOptimizationConfig.AbstractLocationParameters
    {
        [Nullable]
        private readonly string layersValue;
        [Nullable]
        private readonly java.lang.Integer sizeValue;
        [Nullable]
        private readonly java.lang.Double headingValue;
        [Nullable]
        private readonly java.lang.Double headingToleranceValue;
        [Nullable]
        private readonly java.lang.Integer minimumReachabilityValue;
        [Nullable]
        private readonly java.lang.Double radiusValue;
        [Nullable]
        private readonly java.lang.Boolean rankCandidatesValue;
        [Nullable]
        private readonly string sourcesValue;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private LocationParameters(LocationParameters instance, [Nullable] string layers, [Nullable] java.lang.Integer size, [Nullable] java.lang.Double heading, [Nullable] java.lang.Double headingTolerance, [Nullable] java.lang.Integer minimumReachability, [Nullable] java.lang.Double radius, [Nullable] java.lang.Boolean rankCandidates, [Nullable] string sources) // primary constructor1
        {
            // Fields are assigned as given with no checks; null means the attribute is absent.
            // Both the with-methods and build reach this constructor, so any validation added here
            // would apply to both.
            this.layersValue = layers;
            this.sizeValue = size;
            this.headingValue = heading;
            this.headingToleranceValue = headingTolerance;
            this.minimumReachabilityValue = minimumReachability;
            this.radiusValue = radius;
            this.rankCandidatesValue = rankCandidates;
            this.sourcesValue = sources;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private LocationParameters(java.util.Optional o1, java.util.Optional o2, java.util.Optional o3, java.util.Optional o4, java.util.Optional o5, java.util.Optional o6, java.util.Optional o7, java.util.Optional o8) // primary constructor2
        {
            // Each Optional is unwrapped to its value or null, and the field order must match the
            // of parameters: layers, size, heading, headingTolerance, minimumReachability, radius,
            // rankCandidates, sources. A null Optional argument fails on the orElse call, and a
            // value of the wrong type fails on the cast.
            this.layersValue = ((string)o1.orElse(null));
            this.sizeValue = ((java.lang.Integer)o2.orElse(null));
            this.headingValue = ((java.lang.Double)o3.orElse(null));
            this.headingToleranceValue = ((java.lang.Double)o4.orElse(null));
            this.minimumReachabilityValue = ((java.lang.Integer)o5.orElse(null));
            this.radiusValue = ((java.lang.Double)o6.orElse(null));
            this.rankCandidatesValue = ((java.lang.Boolean)o7.orElse(null));
            this.sourcesValue = ((string)o8.orElse(null));
        }

        /// <summary>
        /// Creates a builder for <seealso cref="LocationParameters"/>.
        /// <pre>
        /// LocationParameters.builder()
        ///    .layers(Optional&lt;String&gt;) // optional <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLocationParameters.layers() layers"/>
        ///    .size(Optional&lt;Integer&gt;) // optional <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLocationParameters.size() size"/>
        ///    .heading(Optional&lt;Double&gt;) // optional <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLocationParameters.heading() heading"/>
        ///    .headingTolerance(Optional&lt;Double&gt;) // optional <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLocationParameters.headingTolerance() headingTolerance"/>
        ///    .minimumReachability(Optional&lt;Integer&gt;) // optional <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLocationParameters.minimumReachability() minimumReachability"/>
        ///    .radius(Optional&lt;Double&gt;) // optional <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLocationParameters.radius() radius"/>
        ///    .rankCandidates(Optional&lt;Boolean&gt;) // optional <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLocationParameters.rankCandidates() rankCandidates"/>
        ///    .sources(Optional&lt;String&gt;) // optional <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLocationParameters.sources() sources"/>
        ///    .build();
        /// </pre>
        /// </summary>
        /// <returns> A new LocationParameters builder </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static LocationParameters.Builder builder()
        {
            // Each call returns an independent builder with every attribute absent.
            return new LocationParameters.Builder();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool equalTo(int seed, LocationParameters instance)
        {
            // Compares all eight fields with Objects.equals, so two absent (null) values count as
            // equal and an absent value never equals a present one. The boxed Double fields
            // compare with Double.equals, so NaN equals NaN while 0.0 and -0.0 differ. The
            // hashCode lines must cover the same fields so that equal instances get equal hashes.
            return Objects.equals(layersValue, instance.layersValue) && Objects.equals(sizeValue, instance.sizeValue) && Objects.equals(headingValue, instance.headingValue) && Objects.equals(headingToleranceValue, instance.headingToleranceValue) && Objects.equals(minimumReachabilityValue, instance.minimumReachabilityValue) && Objects.equals(radiusValue, instance.radiusValue) && Objects.equals(rankCandidatesValue, instance.rankCandidatesValue) && Objects.equals(sourcesValue, instance.sourcesValue);
        }

        /// <returns> The value of the {@code layers} attribute </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [JsonProperty("layers")]
        public override java.util.Optional layers()
        {
            // Wraps the stored value on every call; a null field yields Optional.empty() rather
            // than null.
            return java.util.Optional.ofNullable(layersValue);
        }

        /// <returns> The value of the {@code size} attribute </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [JsonProperty("size")]
        public override java.util.Optional size()
        {
            // A null sizeValue means size was never set; callers get an empty Optional, never a
            // null.
            return java.util.Optional.ofNullable(sizeValue);
        }

        /// <returns> The value of the {@code heading} attribute </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [JsonProperty("heading")]
        public override java.util.Optional heading()
        {
            return java.util.Optional.ofNullable(headingValue);
        }

        /// <returns> The value of the {@code headingTolerance} attribute </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [JsonProperty("heading_tolerance"), JsonAlias("headingTolerance")]
        public override java.util.Optional headingTolerance()
        {
            return java.util.Optional.ofNullable(headingToleranceValue);
        }

        /// <returns> The value of the {@code minimumReachability} attribute </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [JsonProperty("minimum_reachability"), JsonAlias("minimumReachability")]
        public override java.util.Optional minimumReachability()
        {
            return java.util.Optional.ofNullable(minimumReachabilityValue);
        }

        /// <returns> The value of the {@code radius} attribute </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [JsonProperty("radius")]
        public override java.util.Optional radius()
        {
            return java.util.Optional.ofNullable(radiusValue);
        }

        /// <returns> The value of the {@code rankCandidates} attribute </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [JsonProperty("rank_candidates"), JsonAlias("rankCandidates")]
        public override java.util.Optional rankCandidates()
        {
            return java.util.Optional.ofNullable(rankCandidatesValue);
        }

        /// <returns> The value of the {@code sources} attribute </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [JsonProperty("sources")]
        public override java.util.Optional sources()
        {
            return java.util.Optional.ofNullable(sourcesValue);
        }

        /// <summary>
        /// Copy the current immutable object by setting a present value for the optional <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLocationParameters.layers() layers"/> attribute.
        /// </summary>
        /// <param name="value"> The value for layers </param>
        /// <returns> A modified copy of {@code this} object </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LocationParameters withLayers(string str)
        {
            string newValue = ((string)Objects.requireNonNull(str, "layers"));
            // Returns this when the value is unchanged, so callers may see the same reference
            // back. A null argument throws NullPointerException with the message "layers"; use the
            // Optional overload to clear the value.
            return Objects.equals(layersValue, newValue) ? this : new LocationParameters(this, newValue, sizeValue, headingValue, headingToleranceValue, minimumReachabilityValue, radiusValue, rankCandidatesValue, sourcesValue);
        }

        /// <summary>
        /// Copy the current immutable object by setting an optional value for the <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLocationParameters.layers() layers"/> attribute.
        /// An equality check is used on inner value to prevent copying of the same value by returning {@code this}.
        /// </summary>
        /// <param name="value"> The value for layers </param>
        /// <returns> A modified copy of {@code this} object </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LocationParameters withLayers(java.util.Optional o)
        {
            string newValue = ((string)o.orElse(null));
            // An empty Optional clears layers. If layers is already absent, or equal to the
            // unwrapped value, this is returned unchanged instead of a copy.
            return Objects.equals(layersValue, newValue) ? this : new LocationParameters(this, newValue, sizeValue, headingValue, headingToleranceValue, minimumReachabilityValue, radiusValue, rankCandidatesValue, sourcesValue);
        }

        /// <summary>
        /// Copy the current immutable object by setting a present value for the optional <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLocationParameters.size() size"/> attribute.
        /// </summary>
        /// <param name="value"> The value for size </param>
        /// <returns> A modified copy of {@code this} object </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LocationParameters withSize(int i)
        {
            // The boxing makes the value comparable through Objects.equals, which compares the
            // numbers rather than references, so an equal int returns this.
            java.lang.Integer newValue = Integer.valueOf(i);
            return Objects.equals(sizeValue, newValue) ? this : new LocationParameters(this, layersValue, newValue, headingValue, headingToleranceValue, minimumReachabilityValue, radiusValue, rankCandidatesValue, sourcesValue);
        }

        /// <summary>
        /// Copy the current immutable object by setting an optional value for the <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLocationParameters.size() size"/> attribute.
        /// An equality check is used on inner value to prevent copying of the same value by returning {@code this}.
        /// </summary>
        /// <param name="value"> The value for size </param>
        /// <returns> A modified copy of {@code this} object </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LocationParameters withSize(java.util.Optional o)
        {
            // An empty Optional clears size. Unwrapping a value that is not an Integer fails on
            // the cast.
            java.lang.Integer newValue = ((java.lang.Integer)o.orElse(null));
            return Objects.equals(sizeValue, newValue) ? this : new LocationParameters(this, layersValue, newValue, headingValue, headingToleranceValue, minimumReachabilityValue, radiusValue, rankCandidatesValue, sourcesValue);
        }

        /// <summary>
        /// Copy the current immutable object by setting a present value for the optional <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLocationParameters.heading() heading"/> attribute.
        /// </summary>
        /// <param name="value"> The value for heading </param>
        /// <returns> A modified copy of {@code this} object </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LocationParameters withHeading(double d)
        {
            java.lang.Double newValue = java.lang.Double.valueOf(d);
            // The check uses Double.equals, so withHeading(-0.0) on a stored 0.0 makes a new copy,
            // while NaN on a stored NaN returns this.
            return Objects.equals(headingValue, newValue) ? this : new LocationParameters(this, layersValue, sizeValue, newValue, headingToleranceValue, minimumReachabilityValue, radiusValue, rankCandidatesValue, sourcesValue);
        }

        /// <summary>
        /// Copy the current immutable object by setting an optional value for the <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLocationParameters.heading() heading"/> attribute.
        /// An equality check is used on inner value to prevent copying of the same value by returning {@code this}.
        /// </summary>
        /// <param name="value"> The value for heading </param>
        /// <returns> A modified copy of {@code this} object </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LocationParameters withHeading(java.util.Optional o)
        {
            java.lang.Double newValue = ((java.lang.Double)o.orElse(null));
            return Objects.equals(headingValue, newValue) ? this : new LocationParameters(this, layersValue, sizeValue, newValue, headingToleranceValue, minimumReachabilityValue, radiusValue, rankCandidatesValue, sourcesValue);
        }

        /// <summary>
        /// Copy the current immutable object by setting a present value for the optional <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLocationParameters.headingTolerance() headingTolerance"/> attribute.
        /// </summary>
        /// <param name="value"> The value for headingTolerance </param>
        /// <returns> A modified copy of {@code this} object </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LocationParameters withHeadingTolerance(double d)
        {
            // Same rule as heading: the comparison uses Double.equals, so the sign of zero and NaN
            // affect whether a copy is made.
            java.lang.Double newValue = java.lang.Double.valueOf(d);
            return Objects.equals(headingToleranceValue, newValue) ? this : new LocationParameters(this, layersValue, sizeValue, headingValue, newValue, minimumReachabilityValue, radiusValue, rankCandidatesValue, sourcesValue);
        }

        /// <summary>
        /// Copy the current immutable object by setting an optional value for the <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLocationParameters.headingTolerance() headingTolerance"/> attribute.
        /// An equality check is used on inner value to prevent copying of the same value by returning {@code this}.
        /// </summary>
        /// <param name="value"> The value for headingTolerance </param>
        /// <returns> A modified copy of {@code this} object </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LocationParameters withHeadingTolerance(java.util.Optional o)
        {
            java.lang.Double newValue = ((java.lang.Double)o.orElse(null));
            return Objects.equals(headingToleranceValue, newValue) ? this : new LocationParameters(this, layersValue, sizeValue, headingValue, newValue, minimumReachabilityValue, radiusValue, rankCandidatesValue, sourcesValue);
        }

        /// <summary>
        /// Copy the current immutable object by setting a present value for the optional <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLocationParameters.minimumReachability() minimumReachability"/> attribute.
        /// </summary>
        /// <param name="value"> The value for minimumReachability </param>
        /// <returns> A modified copy of {@code this} object </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LocationParameters withMinimumReachability(int i)
        {
            java.lang.Integer newValue = Integer.valueOf(i);
            return Objects.equals(minimumReachabilityValue, newValue) ? this : new LocationParameters(this, layersValue, sizeValue, headingValue, headingToleranceValue, newValue, radiusValue, rankCandidatesValue, sourcesValue);
        }

        /// <summary>
        /// Copy the current immutable object by setting an optional value for the <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLocationParameters.minimumReachability() minimumReachability"/> attribute.
        /// An equality check is used on inner value to prevent copying of the same value by returning {@code this}.
        /// </summary>
        /// <param name="value"> The value for minimumReachability </param>
        /// <returns> A modified copy of {@code this} object </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LocationParameters withMinimumReachability(java.util.Optional o)
        {
            java.lang.Integer newValue = ((java.lang.Integer)o.orElse(null));
            return Objects.equals(minimumReachabilityValue, newValue) ? this : new LocationParameters(this, layersValue, sizeValue, headingValue, headingToleranceValue, newValue, radiusValue, rankCandidatesValue, sourcesValue);
        }

        /// <summary>
        /// Copy the current immutable object by setting a present value for the optional <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLocationParameters.radius() radius"/> attribute.
        /// </summary>
        /// <param name="value"> The value for radius </param>
        /// <returns> A modified copy of {@code this} object </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LocationParameters withRadius(double d)
        {
            java.lang.Double newValue = java.lang.Double.valueOf(d);
            // Any double is stored as given, including negative values and infinities; no range is
            // enforced here.
            return Objects.equals(radiusValue, newValue) ? this : new LocationParameters(this, layersValue, sizeValue, headingValue, headingToleranceValue, minimumReachabilityValue, newValue, rankCandidatesValue, sourcesValue);
        }

        /// <summary>
        /// Copy the current immutable object by setting an optional value for the <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLocationParameters.radius() radius"/> attribute.
        /// An equality check is used on inner value to prevent copying of the same value by returning {@code this}.
        /// </summary>
        /// <param name="value"> The value for radius </param>
        /// <returns> A modified copy of {@code this} object </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LocationParameters withRadius(java.util.Optional o)
        {
            java.lang.Double newValue = ((java.lang.Double)o.orElse(null));
            return Objects.equals(radiusValue, newValue) ? this : new LocationParameters(this, layersValue, sizeValue, headingValue, headingToleranceValue, minimumReachabilityValue, newValue, rankCandidatesValue, sourcesValue);
        }

        /// <summary>
        /// Copy the current immutable object by setting a present value for the optional <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLocationParameters.rankCandidates() rankCandidates"/> attribute.
        /// </summary>
        /// <param name="value"> The value for rankCandidates </param>
        /// <returns> A modified copy of {@code this} object </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LocationParameters withRankCandidates(bool b)
        {
            // Both true and false are stored as present values; only the Optional overload can
            // make rankCandidates absent.
            int i = b ? 1 : 0;
            java.lang.Boolean newValue = java.lang.Boolean.valueOf(i != 0);
            return Objects.equals(rankCandidatesValue, newValue) ? this : new LocationParameters(this, layersValue, sizeValue, headingValue, headingToleranceValue, minimumReachabilityValue, radiusValue, newValue, sourcesValue);
        }

        /// <summary>
        /// Copy the current immutable object by setting an optional value for the <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLocationParameters.rankCandidates() rankCandidates"/> attribute.
        /// An equality check is used on inner value to prevent copying of the same value by returning {@code this}.
        /// </summary>
        /// <param name="value"> The value for rankCandidates </param>
        /// <returns> A modified copy of {@code this} object </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LocationParameters withRankCandidates(java.util.Optional o)
        {
            java.lang.Boolean newValue = ((java.lang.Boolean)o.orElse(null));
            return Objects.equals(rankCandidatesValue, newValue) ? this : new LocationParameters(this, layersValue, sizeValue, headingValue, headingToleranceValue, minimumReachabilityValue, radiusValue, newValue, sourcesValue);
        }

        /// <summary>
        /// Copy the current immutable object by setting a present value for the optional <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLocationParameters.sources() sources"/> attribute.
        /// </summary>
        /// <param name="value"> The value for sources </param>
        /// <returns> A modified copy of {@code this} object </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LocationParameters withSources(string str)
        {
            // A null argument throws NullPointerException with the message "sources"; an equal
            // string returns this.
            string newValue = ((string)Objects.requireNonNull(str, "sources"));
            return Objects.equals(sourcesValue, newValue) ? this : new LocationParameters(this, layersValue, sizeValue, headingValue, headingToleranceValue, minimumReachabilityValue, radiusValue, rankCandidatesValue, newValue);
        }

        /// <summary>
        /// Copy the current immutable object by setting an optional value for the <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLocationParameters.sources() sources"/> attribute.
        /// An equality check is used on inner value to prevent copying of the same value by returning {@code this}.
        /// </summary>
        /// <param name="value"> The value for sources </param>
        /// <returns> A modified copy of {@code this} object </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LocationParameters withSources(java.util.Optional o)
        {
            // An empty Optional clears sources. An equal string, compared by content, returns
            // this.
            string newValue = ((string)o.orElse(null));
            return Objects.equals(sourcesValue, newValue) ? this : new LocationParameters(this, layersValue, sizeValue, headingValue, headingToleranceValue, minimumReachabilityValue, radiusValue, rankCandidatesValue, newValue);
        }

        /// <summary>
        /// This instance is equal to all instances of {@code LocationParameters} that have equal attribute values.
        /// </summary>
        /// <returns> {@code true} if {@code this} is equal to {@code another} instance </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool equals([Nullable] object obj)
        {
            // The identity shortcut avoids comparing the eight fields when an instance is compared
            // with itself.
            if (this == obj)
            {
                return true;
            }
            // A null argument, or any other implementation of the abstract type such as Json, is
            // never equal, even when it holds the same values.
            return obj is LocationParameters && equalTo(0, (LocationParameters)obj);
        }

        /// <summary>
        /// Computes a hash code from attributes: {@code layers}, {@code size}, {@code heading}, {@code headingTolerance}, {@code minimumReachability}, {@code radius}, {@code rankCandidates}, {@code sources}.
        /// </summary>
        /// <returns> hashCode value </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            // Hash in the style of djb2: h += (h << 5) + x is the same as h = h * 33 + x, applied
            // in field order, so reordering the lines changes every hash. An absent (null) field
            // contributes Objects.hashCode(null) = 0. For example, with layers absent the first
            // step gives 5381 * 33 + 0 = 177573. Overflow wraps silently in int arithmetic, which
            // is harmless for hashing.
            int h = 5381;
            h += (h << 5) + Objects.hashCode(layersValue);
            h += (h << 5) + Objects.hashCode(sizeValue);
            h += (h << 5) + Objects.hashCode(headingValue);
            h += (h << 5) + Objects.hashCode(headingToleranceValue);
            h += (h << 5) + Objects.hashCode(minimumReachabilityValue);
            h += (h << 5) + Objects.hashCode(radiusValue);
            h += (h << 5) + Objects.hashCode(rankCandidatesValue);
            h += (h << 5) + Objects.hashCode(sourcesValue);
            return h;
        }

        /// <summary>
        /// Prints the immutable value {@code LocationParameters} with attribute values.
        /// </summary>
        /// <returns> A string representation of the value </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string toString()
        {
            // omitNullValues leaves absent attributes out of the text. For example, an instance
            // with only size 5 prints as LocationParameters{size=5}. The labels are camelCase
            // field names, not the JSON property names.
            return MoreObjects.toStringHelper("LocationParameters").omitNullValues().add("layers", layersValue).add("size", sizeValue).add("heading", headingValue).add("headingTolerance", headingToleranceValue).add("minimumReachability", minimumReachabilityValue).add("radius", radiusValue).add("rankCandidates", rankCandidatesValue).add("sources", sourcesValue).toString();
        }

        /// <summary>
        /// Construct a new immutable {@code LocationParameters} instance.
        /// </summary>
        /// <param name="json"> The JSON-bound values </param>
        /// <returns> An immutable LocationParameters instance </returns>
        [Deprecated, Obsolete, JsonCreator(mode = JsonCreator.Mode.DELEGATING)]
        internal static LocationParameters fromJson(Json json)
        {
            // A fresh builder starts with every attribute absent, so any field that fromJson skips
            // stays absent in the result.
            LocationParameters.Builder builder = LocationParameters.builder();
            // The Json fields start as Optional.empty(), so this check only skips a field whose
            // setter stored null. An empty Optional still goes to the builder and leaves the value
            // absent, the same as skipping it.
            if (json.LayersInput != null)
            {
                builder.layers(json.LayersInput);
            }
            if (json.SizeInput != null)
            {
                builder.size(json.SizeInput);
            }
            if (json.HeadingInput != null)
            {
                builder.heading(json.HeadingInput);
            }
            if (json.HeadingToleranceInput != null)
            {
                builder.headingTolerance(json.HeadingToleranceInput);
            }
            if (json.MinimumReachabilityInput != null)
            {
                builder.minimumReachability(json.MinimumReachabilityInput);
            }
            if (json.RadiusInput != null)
            {
                builder.radius(json.RadiusInput);
            }
            if (json.RankCandidatesInput != null)
            {
                builder.rankCandidates(json.RankCandidatesInput);
            }
            if (json.SourcesInput != null)
            {
                builder.sources(json.SourcesInput);
            }
            // Values that appeared in the JSON but were empty come out absent, which is the same
            // result as leaving them out of the input.
            return builder.build();
        }

        /// <summary>
        /// Construct a new immutable {@code LocationParameters} instance.
        /// </summary>
        /// <param name="layers"> The value for the {@code layers} attribute </param>
        /// <param name="size"> The value for the {@code size} attribute </param>
        /// <param name="heading"> The value for the {@code heading} attribute </param>
        /// <param name="headingTolerance"> The value for the {@code headingTolerance} attribute </param>
        /// <param name="minimumReachability"> The value for the {@code minimumReachability} attribute </param>
        /// <param name="radius"> The value for the {@code radius} attribute </param>
        /// <param name="rankCandidates"> The value for the {@code rankCandidates} attribute </param>
        /// <param name="sources"> The value for the {@code sources} attribute </param>
        /// <returns> An immutable LocationParameters instance </returns>
        public static LocationParameters of(java.util.Optional o1, java.util.Optional o2, java.util.Optional o3, java.util.Optional o4, java.util.Optional o5, java.util.Optional o6, java.util.Optional o7, java.util.Optional o8)
        {
            // The arguments are positional, so swapping two Optionals of the same value type
            // (heading and radius, for example) compiles and silently stores the values in the
            // wrong attributes.
            return new LocationParameters(o1, o2, o3, o4, o5, o6, o7, o8);
        }

        /// <summary>
        /// Creates an immutable copy of a <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLocationParameters"/> value.
        /// Uses accessors to get values to initialize the new immutable instance.
        /// If an instance is already immutable, it is returned as is.
        /// </summary>
        /// <param name="instance"> The instance to copy </param>
        /// <returns> A copied immutable LocationParameters instance </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static LocationParameters copyOf(AbstractOptimizationConfig.AbstractLocationParameters instance)
        {
            // An existing LocationParameters is returned as the same reference, since it cannot
            // change. Any other implementation is read through its accessors, and only its present
            // values are carried over.
            if (instance is LocationParameters)
            {
                return (LocationParameters)instance;
            }
            return LocationParameters.builder().from(instance).build();
        }

        /// <summary>
        /// Builds instances of type {@code LocationParameters}.
        /// Initialize attributes and then invoke the <seealso cref="#build()"/> method to create an
        /// immutable instance.
        /// <para>
        /// {@code Builder} is not thread-safe and generally should not be stored in a field or collection,
        /// but instead used immediately to create instances.
        /// </para>
        /// </summary>
        public sealed class Builder
        {
            /// <summary>
            /// Builder state is mutable and unsynchronized; every field is null until set, and null
            /// means absent in the built instance.
            /// </summary>
            [Nullable]
            private string layersValue;
            [Nullable]
            private java.lang.Integer sizeValue;
            [Nullable]
            private java.lang.Double headingValue;
            [Nullable]
            private java.lang.Double headingToleranceValue;
            [Nullable]
            private java.lang.Integer minimumReachabilityValue;
            [Nullable]
            private java.lang.Double radiusValue;
            [Nullable]
            private java.lang.Boolean rankCandidatesValue;
            [Nullable]
            private string sourcesValue;

            /// <summary>
            /// Kept internal so callers obtain builders through builder().
            /// </summary>
            internal Builder()
            {
            }

            /// <summary>
            /// Fill a builder with attribute values from the provided {@code LocationParameters} instance.
            /// Regular attribute values will be replaced with those from the given instance.
            /// Absent optional values will not replace present values.
            /// </summary>
            /// <param name="instance"> The instance from which to copy values </param>
            /// <returns> {@code this} builder for use in a chained invocation </returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public LocationParameters.Builder @from(LocationParameters lp)
            {
                // Delegates to the general overload, so a LocationParameters follows the same rule
                // that absent values do not replace present ones.
                return from((AbstractOptimizationConfig.AbstractLocationParameters)lp);
            }

            /// <summary>
            /// Initializes the value for the <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLocationParameters.layers() layers"/> attribute.
            /// </summary>
            /// <param name="layers"> The value for layers </param>
            /// <returns> {@code this} builder for use in a chained invocation </returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public LocationParameters.Builder layers(string str)
            {
                // Throws NullPointerException with the message "layers" on null; call layers with
                // Optional.empty() to clear a value instead.
                layersValue = (string)Objects.requireNonNull(str, "layers");
                return this;
            }

            /// <summary>
            /// Initializes the value for the <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLocationParameters.size() size"/> attribute.
            /// </summary>
            /// <param name="size"> The value for size </param>
            /// <returns> {@code this} builder for use in a chained invocation </returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public LocationParameters.Builder size(int i)
            {
                // Overwrites any earlier size, including one copied by from; the last call wins.
                sizeValue = Integer.valueOf(i);
                return this;
            }

            /// <summary>
            /// Initializes the value for the <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLocationParameters.heading() heading"/> attribute.
            /// </summary>
            /// <param name="heading"> The value for heading </param>
            /// <returns> {@code this} builder for use in a chained invocation </returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public LocationParameters.Builder heading(double d)
            {
                // Stores any double, including NaN, as a present heading.
                headingValue = java.lang.Double.valueOf(d);
                return this;
            }

            /// <summary>
            /// Initializes the value for the <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLocationParameters.headingTolerance() headingTolerance"/> attribute.
            /// </summary>
            /// <param name="headingTolerance"> The value for headingTolerance </param>
            /// <returns> {@code this} builder for use in a chained invocation </returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public LocationParameters.Builder headingTolerance(double d)
            {
                headingToleranceValue = java.lang.Double.valueOf(d);
                return this;
            }

            /// <summary>
            /// Initializes the value for the <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLocationParameters.minimumReachability() minimumReachability"/> attribute.
            /// </summary>
            /// <param name="minimumReachability"> The value for minimumReachability </param>
            /// <returns> {@code this} builder for use in a chained invocation </returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public LocationParameters.Builder minimumReachability(int i)
            {
                minimumReachabilityValue = Integer.valueOf(i);
                return this;
            }

            /// <summary>
            /// Initializes the value for the <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLocationParameters.radius() radius"/> attribute.
            /// </summary>
            /// <param name="radius"> The value for radius </param>
            /// <returns> {@code this} builder for use in a chained invocation </returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public LocationParameters.Builder radius(double d)
            {
                radiusValue = java.lang.Double.valueOf(d);
                return this;
            }

            /// <summary>
            /// Initializes the value for the <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLocationParameters.rankCandidates() rankCandidates"/> attribute.
            /// </summary>
            /// <param name="rankCandidates"> The value for rankCandidates </param>
            /// <returns> {@code this} builder for use in a chained invocation </returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public LocationParameters.Builder rankCandidates(bool b)
            {
                // Whatever the argument, the result is a present Boolean; it never clears
                // rankCandidates.
                int i = b ? 1 : 0;
                rankCandidatesValue = java.lang.Boolean.valueOf(i != 0);
                return this;
            }

            /// <summary>
            /// Initializes the value for the <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLocationParameters.sources() sources"/> attribute.
            /// </summary>
            /// <param name="sources"> The value for sources </param>
            /// <returns> {@code this} builder for use in a chained invocation </returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public LocationParameters.Builder sources(string str)
            {
                // Throws NullPointerException with the message "sources" on null; the value stays
                // unchanged when this throws.
                sourcesValue = (string)Objects.requireNonNull(str, "sources");
                return this;
            }

            /// <summary>
            /// Initializes the optional value <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLocationParameters.layers() layers"/> to layers.
            /// </summary>
            /// <param name="layers"> The value for layers </param>
            /// <returns> {@code this} builder for chained invocation </returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty("layers")]
            public LocationParameters.Builder layers( java.util.Optional o)
            {
                // An empty Optional resets layers to absent, even if a value was set earlier.
                // Jackson also binds the layers property through this setter.
                layersValue = ((string)o.orElse(null));
                return this;
            }

            /// <summary>
            /// Initializes the optional value <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLocationParameters.size() size"/> to size.
            /// </summary>
            /// <param name="size"> The value for size </param>
            /// <returns> {@code this} builder for chained invocation </returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty("size")]
            public LocationParameters.Builder size( java.util.Optional o)
            {
                // An empty Optional resets size to absent. A non-Integer value fails on the cast.
                sizeValue = ((java.lang.Integer)o.orElse(null));
                return this;
            }

            /// <summary>
            /// Initializes the optional value <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLocationParameters.heading() heading"/> to heading.
            /// </summary>
            /// <param name="heading"> The value for heading </param>
            /// <returns> {@code this} builder for chained invocation </returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty("heading")]
            public LocationParameters.Builder heading( java.util.Optional o)
            {
                headingValue = ((java.lang.Double)o.orElse(null));
                return this;
            }

            /// <summary>
            /// Initializes the optional value <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLocationParameters.headingTolerance() headingTolerance"/> to headingTolerance.
            /// </summary>
            /// <param name="headingTolerance"> The value for headingTolerance </param>
            /// <returns> {@code this} builder for chained invocation </returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty("heading_tolerance"), JsonAlias("headingTolerance")]
            public LocationParameters.Builder headingTolerance( java.util.Optional o)
            {
                // Bound to heading_tolerance, with headingTolerance accepted as an alias; an empty
                // Optional clears the value.
                headingToleranceValue = ((java.lang.Double)o.orElse(null));
                return this;
            }

            /// <summary>
            /// Initializes the optional value <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLocationParameters.minimumReachability() minimumReachability"/> to minimumReachability.
            /// </summary>
            /// <param name="minimumReachability"> The value for minimumReachability </param>
            /// <returns> {@code this} builder for chained invocation </returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty("minimum_reachability"), JsonAlias("minimumReachability")]
            public LocationParameters.Builder minimumReachability( java.util.Optional o)
            {
                // Bound to minimum_reachability, with the camelCase alias; an empty Optional
                // clears the value.
                minimumReachabilityValue = ((java.lang.Integer)o.orElse(null));
                return this;
            }

            /// <summary>
            /// Initializes the optional value <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLocationParameters.radius() radius"/> to radius.
            /// </summary>
            /// <param name="radius"> The value for radius </param>
            /// <returns> {@code this} builder for chained invocation </returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty("radius")]
            public LocationParameters.Builder radius( java.util.Optional o)
            {
                radiusValue = ((java.lang.Double)o.orElse(null));
                return this;
            }

            /// <summary>
            /// Initializes the optional value <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLocationParameters.rankCandidates() rankCandidates"/> to rankCandidates.
            /// </summary>
            /// <param name="rankCandidates"> The value for rankCandidates </param>
            /// <returns> {@code this} builder for chained invocation </returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty("rank_candidates"), JsonAlias("rankCandidates")]
            public LocationParameters.Builder rankCandidates( java.util.Optional o)
            {
                // Bound to rank_candidates, with the camelCase alias; an empty Optional clears the
                // value.
                rankCandidatesValue = ((java.lang.Boolean)o.orElse(null));
                return this;
            }

            /// <summary>
            /// Initializes the optional value <seealso cref="com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractLocationParameters.sources() sources"/> to sources.
            /// </summary>
            /// <param name="sources"> The value for sources </param>
            /// <returns> {@code this} builder for chained invocation </returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty("sources")]
            public LocationParameters.Builder sources( java.util.Optional o)
            {
                // An empty Optional resets sources to absent.
                sourcesValue = ((string)o.orElse(null));
                return this;
            }

            /// <summary>
            /// Builds a new <seealso cref="com.draravan.jopt.config.types.LocationParameters LocationParameters"/>.
            /// </summary>
            /// <returns> An immutable instance of LocationParameters </returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public LocationParameters build()
            {
                // The build does no validation, and any combination of absent and present values
                // is accepted. Each call makes a new instance from the current builder values, so
                // later setter calls do not affect instances already built.
                return new LocationParameters(null, layersValue, sizeValue, headingValue, headingToleranceValue, minimumReachabilityValue, radiusValue, rankCandidatesValue, sourcesValue);
            }

            /// <summary>
            /// Sets builder values from given instance.
            /// <para>Regular attribute values will be replaced with those from the given instance.</para>
            /// <para>Absent optional values will not replace present values.</para>
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal LocationParameters.Builder from(AbstractOptimizationConfig.AbstractLocationParameters instance)
            {
                // Only present values overwrite the builder; an absent attribute on the instance
                // keeps whatever the builder already held. For example, builder().size(5).from(x)
                // with x.size() empty still builds with size 5. A null instance throws
                // NullPointerException with the message "instance".
                Objects.requireNonNull(instance, "instance");
                java.util.Optional optional = instance.layers();
                // Only present values are applied, which is what keeps earlier builder values when
                // the instance has none.
                if (optional.isPresent())
				{
                    layers(optional);
                }
                java.util.Optional optional2 = instance.size();
                if (optional2.isPresent())
				{
                    size(optional2);
                }
                java.util.Optional optional3 = instance.heading();
                if (optional3.isPresent())
				{
                    heading(optional3);
                }
                java.util.Optional optional4 = instance.headingTolerance();
                if (optional4.isPresent())
				{
                    headingTolerance(optional4);
                }
                java.util.Optional optional5 = instance.minimumReachability();
                if (optional5.isPresent())
				{
                    minimumReachability(optional5);
                }
                java.util.Optional optional6 = instance.radius();
                if (optional6.isPresent())
				{
                    radius(optional6);
                }
                java.util.Optional optional7 = instance.rankCandidates();
                if (optional7.isPresent())
				{
                    rankCandidates(optional7);
                }
                java.util.Optional optional8 = instance.sources();
                if (optional8.isPresent())
				{
                    sources(optional8);
                }
                return this;
            }
        }

        /// <summary>
        /// Utility type used to correctly read immutable object from JSON representation.
        /// @deprecated Do not use this class, for use by fasterxml/jackson only.
        /// </summary>
        [Deprecated, Obsolete, JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.NONE), JsonDeserialize]
        internal sealed class Json : AbstractOptimizationConfig.AbstractLocationParameters
        {
            /// <summary>
            /// Fields default to Optional.empty(), so a property missing from the JSON input
            /// reaches fromJson as empty and leaves that attribute absent.
            /// </summary>
            [Nullable]
            internal java.util.Optional LayersInput = java.util.Optional.empty();
            [Nullable]
            internal java.util.Optional SizeInput = java.util.Optional.empty();
            [Nullable]
            internal java.util.Optional HeadingInput = java.util.Optional.empty();
            [Nullable]
            internal java.util.Optional HeadingToleranceInput = java.util.Optional.empty();
            [Nullable]
            internal java.util.Optional MinimumReachabilityInput = java.util.Optional.empty();
            [Nullable]
            internal java.util.Optional RadiusInput = java.util.Optional.empty();
            [Nullable]
            internal java.util.Optional RankCandidatesInput = java.util.Optional.empty();
            [Nullable]
            internal java.util.Optional SourcesInput = java.util.Optional.empty();

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Json()
            {
            }

            /// <summary>
            /// Stores the Optional as given, so a null argument reaches fromJson as null and is
            /// then skipped.
            /// </summary>
            [JsonProperty("layers")]
            public void setLayers(java.util.Optional layers)
            {
                this.LayersInput = layers;
            }

            [JsonProperty("size")]
            public void setSize(java.util.Optional size)
            {
                this.SizeInput = size;
            }

            [JsonProperty("heading")]
            public void setHeading(java.util.Optional heading)
            {
                this.HeadingInput = heading;
            }

            /// <summary>
            /// The output name is heading_tolerance; on input both heading_tolerance and
            /// headingTolerance are accepted, so renaming either one breaks existing JSON.
            /// </summary>
            [JsonProperty("heading_tolerance"), JsonAlias("headingTolerance")]
            public void setHeadingTolerance(java.util.Optional headingTolerance)
            {
                this.HeadingToleranceInput = headingTolerance;
            }

            /// <summary>
            /// Accepts minimum_reachability and the camelCase alias minimumReachability on input.
            /// </summary>
            [JsonProperty("minimum_reachability"), JsonAlias("minimumReachability")]
            public void setMinimumReachability(java.util.Optional minimumReachability)
            {
                this.MinimumReachabilityInput = minimumReachability;
            }

            [JsonProperty("radius")]
            public void setRadius(java.util.Optional radius)
            {
                this.RadiusInput = radius;
            }

            /// <summary>
            /// Accepts rank_candidates and the camelCase alias rankCandidates on input.
            /// </summary>
            [JsonProperty("rank_candidates"), JsonAlias("rankCandidates")]
            public void setRankCandidates(java.util.Optional rankCandidates)
            {
                this.RankCandidatesInput = rankCandidates;
            }

            [JsonProperty("sources")]
            public void setSources(java.util.Optional sources)
            {
                this.SourcesInput = sources;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override java.util.Optional layers()
            {
                // Json only gathers raw input for fromJson, which reads the fields directly. Its
                // accessors are never meant to be called, so each throws
                // UnsupportedOperationException.
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override java.util.Optional size()
            {
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override java.util.Optional heading()
            {
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override java.util.Optional headingTolerance()
            {
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override java.util.Optional minimumReachability()
            {
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override java.util.Optional radius()
            {
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override java.util.Optional rankCandidates()
            {
                throw new UnsupportedOperationException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override java.util.Optional sources()
            {
                throw new UnsupportedOperationException();
            }
        }
    }
}
