using System;
using System.Text;

namespace com.draravan.jopt.config.types
{
    using ImmutableList = com.google.common.collect.ImmutableList;
    using JsonCreator = com.fasterxml.jackson.annotation.JsonCreatorAttribute;
    using JsonProperty = com.fasterxml.jackson.annotation.JsonPropertyAttribute;
    using MoreObjects = com.google.common.@base.MoreObjects;
    using ParametersAreNonnullByDefault = javax.annotation.ParametersAreNonnullByDefaultAttribute;
    using CheckReturnValue = javax.annotation.CheckReturnValueAttribute;
    using DateDef = com.draravan.jopt.member.unit.nodeedge.time.DateDef;
    using JsonAutoDetect = com.fasterxml.jackson.annotation.JsonAutoDetectAttribute;
    using JsonDeserialize = com.fasterxml.jackson.databind.annotation.JsonDeserializeAttribute;
    using IList = java.util.List;
    using Arrays = java.util.Arrays;
    using System.Runtime.CompilerServices;
    using Config = AbstractOptimizationConfig;
    using JsonSerializationImpl = com.draravan.jopt.config.types.ConnectionByTime.Json;


    /// <summary>
	/// Immutable implementation of <seealso cref="Config.AbstractConnectionByTime"/>.
	/// <para>
	/// Use the builder to create immutable instances:
	/// <code>ConnectionByTime.builder()</code>. </para>
	/// </summary>
    [ParametersAreNonnullByDefault]
    [CheckReturnValue]
    public sealed partial class ConnectionByTime : Config.AbstractConnectionByTime
    {
        private readonly ImmutableList timeDefinitionsValue;
        private readonly long[] timeMillisValue;
        private readonly double[] distanceMetersValue;

        /// <summary>
        /// This constructor stores the given values without copying them. Callers must pass an
        /// already-immutable list and arrays that nothing else holds or will change. Every caller
        /// here passes a fresh copy or another instance's private field. The original argument is
        /// not read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ConnectionByTime(ConnectionByTime original, ImmutableList timeDefinitions, long[] timeMillis, double[] distanceMeters) 
            {
            this.timeDefinitionsValue = timeDefinitions;
            this.timeMillisValue = timeMillis;
		    this.distanceMetersValue = distanceMeters;
		}
        /// <summary>
        /// Copies the list and clones both arrays, so later changes to the caller's inputs cannot
        /// reach this instance. A null array fails on Clone.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ConnectionByTime(java.lang.Iterable timeDefinitions, long[] timeMillis, double[] distanceMeters)
            {
			this.timeDefinitionsValue = ImmutableList.copyOf(timeDefinitions);
			this.timeMillisValue = timeMillis.Clone() as long[];
			this.distanceMetersValue = distanceMeters.Clone() as double[];
		}

        /// <summary>
		/// Creates a builder for <seealso cref="ConnectionByTime ConnectionByTime"/>.
		/// </summary>
		/// <returns> A new ConnectionByTime builder </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Builder builder()
        {
            return new Builder();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool equalTo(int _, ConnectionByTime another)
        {
            // The arrays are compared by content with Arrays.equals, not by reference. Two
            // instances built from equal but distinct arrays are therefore equal. The first
            // argument is ignored.
            return timeDefinitionsValue.Equals(another.timeDefinitionsValue) && Arrays.equals(timeMillisValue, another.timeMillisValue) && Arrays.equals(distanceMetersValue, another.distanceMetersValue);
        }

        /// <summary>
		/// Builds an instance of the ConnectionByTime class.
		/// </summary>
		/// <param name="timeDefinitions">
		/// <para>A list of time defintions (either travel mode or window preferences); each enforced depending on its type.
		/// </para>
		/// <para>This time definitions are applied during optimization for the node at the corresponding node index
		/// of the optimization instance.
		/// </para>
		/// </param>
		/// <param name="timeMillis">positions on this index are applied to the corresponding element in param list <paramref name="timeDefinitions"/> </param>
		/// <param name="distanceMeters">positions on this index are applied to the corresponding element in param list <paramref name="timeDefinitions"/> </param>
		/// <returns> An immutable instance of ConnectionByTime </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ConnectionByTime of(java.lang.Iterable timeDefinitions, long[] timeMillis, double[] distanceMeters)
        {
            // Every public way of creating an instance goes through validate. This includes of,
            // the with methods and build.
            return validate(new ConnectionByTime(timeDefinitions, timeMillis, distanceMeters));
        }

        /// <summary>
		/// A list of time defintions (either travel mode or window preferences); each enforced depending on its type.
		/// </summary>
		/// <returns> the value of the {@code timeDefinitions} attribute </returns>
        [JsonProperty("timeDefinitions")]
        public override IList timeDefinitions()
        {
            return timeDefinitionsValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConnectionByTime validate(ConnectionByTime instance)
        {
            // check comes from the base type, and its rules are not shown here. A failure there
            // stops the new instance from being returned.
            instance.check();
            return instance;
        }

        /// <summary>
		/// positions on this index are applied to the corresponding element in param list <paramref name="timeDefinitions"/> </summary>
		/// <returns> A defensively-copied array equal to the value of the {@code timeMillis} attribute </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [JsonProperty("timeMillis")]
        public override long[] timeMillis()
            {
			// Returns a clone so callers cannot change the stored array. Each call allocates a new
			// copy.
			return timeMillisValue.Clone() as long[];
		}

        /// <summary>
		/// positions on this index are applied to the corresponding element in param list <paramref name="timeDefinitions"/> </summary>
		/// <returns> A defensively-copied array equal to the value of the {@code distanceMeters} attribute </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [JsonProperty("distanceMeters")]
        public override double[] distanceMeters()
            {
			// Returns a clone for the same reason as timeMillis.
			return distanceMetersValue.Clone() as double[];
		}

        /// <summary>
		/// Copy the current immutable object by setting a value for the <seealso cref="Config.AbstractConnectionByTime.timeDefinitions() timeDefinitions"/> attribute.
		/// </summary>
		/// <param name="value"> A new value for timeDefinitions </param>
		/// <returns> A modified copy of the {@code this} object </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConnectionByTime withTimeDefinitions(params DateDef[] value)
        {
			ImmutableList newValue = ImmutableList.copyOf(value);
			return validate(new ConnectionByTime(this, newValue, timeMillisValue, distanceMetersValue));
		}

		/// <summary>
		/// Copy the current immutable object by replacing the <seealso cref="Config.AbstractConnectionByTime.timeDefinitions() timeDefinitions"/> attribute with the specified
		/// elements.
		/// A shallow reference equality check is used to prevent copying of the
		/// same value by returning {@code this}.
		/// <para>All elements are to be non-null.
		/// </para>
		/// </summary>
		/// <param name="value">
		///            An iterable of timeDefinitions elements to set </param>
		/// <returns> A modified copy of {@code this} object </returns> 
        [MethodImpl(MethodImplOptions.NoInlining)]
		public ConnectionByTime withTimeDefinitions(java.lang.Iterable value)
        {
			// This is a reference check only. An equal but distinct iterable still produces a copy
			// that is then validated.
			if (timeDefinitionsValue == value)
            {
                return this;
            }
			ImmutableList newValue = ImmutableList.copyOf(value);
			return validate(new ConnectionByTime(this, newValue, timeMillisValue, distanceMetersValue));
		}

        /// <summary>
		/// Copy the current immutable object by setting a value for the <seealso cref="Config.AbstractConnectionByTime.timeMillis() timeMillis"/> array.
		/// </summary>
		/// <param name="value"> A new value for timeMillis </param>
		/// <returns> A modified copy of the {@code this} object </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConnectionByTime withTimeMillis(params long[] value)
        {
			// The clone is taken before it is stored, so later changes to the caller's array do
			// not affect the new instance. Sharing timeDefinitionsValue and distanceMetersValue with this instance is fine because
			// neither is ever changed.
			long[] newValue = value.Clone() as long[];
			return validate(new ConnectionByTime(this, timeDefinitionsValue, newValue, distanceMetersValue));
		}

        /// <summary>
		/// Copy the current immutable object by setting a value for the <seealso cref="Config.AbstractConnectionByTime.distanceMeters() distanceMeters"/> array.
		/// </summary>
		/// <param name="value"> A new value for distanceMeters </param>
		/// <returns> A modified copy of the {@code this} object </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConnectionByTime withDistanceMeters(params double[] value)
        {
			double[] newValue = value.Clone() as double[];
			return validate(new ConnectionByTime(this, timeDefinitionsValue, timeMillisValue, newValue));
		}

		/// <summary>
		/// This instance is equal to all instances of {@code ConnectionByTime} that have equal attribute values.
		/// </summary>
		/// <returns> {@code true} if {@code this} is equal to {@code another} instance </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool equals([javax.annotation.Nullable]object obj)
        {
            if (this == obj)
            {
                return true;
            }
            return (obj is ConnectionByTime) && equalTo(0, (ConnectionByTime)obj);
		}

        /// <summary>
		/// Computes a hash code from attributes: {@code timeDefinitions}, {@code timeMillis}, {@code distanceMeters}.
		/// </summary>
		/// <returns> hashCode value </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            // This is a djb2-style combine. It starts at 5381, and each step computes h*33 + part
            // using int arithmetic that wraps on overflow. The parts are hashed in the same fields
            // and order that equalTo compares, so equal instances hash alike.
            int h = 5381;
            h += (h << 5) + timeDefinitionsValue.GetHashCode();
            h += (h << 5) + Arrays.hashCode(timeMillisValue);
            h += (h << 5) + Arrays.hashCode(distanceMetersValue);
            return h;
		}

        /// <summary>
		/// Prints the immutable value {@code ConnectionByTime} with attribute values.
		/// </summary>
		/// <returns> A string representation of the value </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string toString()
        {
            // The arrays are turned into text with Arrays.toString, so the output shows element
            // values and not array identity.
            return MoreObjects.toStringHelper("ConnectionByTime").omitNullValues().add("timeDefinitions", timeDefinitionsValue).add("timeMillis", Arrays.toString(timeMillisValue)).add("distanceMeters", Arrays.toString(distanceMetersValue)).ToString();
		}

        // code to create from "json" object (actually (de-) serializable representation) 
        [MethodImpl(MethodImplOptions.NoInlining)]
        [JsonCreator(mode = com.fasterxml.jackson.annotation.JsonCreator.Mode.__Enum.DELEGATING)]
        [Obsolete]
        internal static ConnectionByTime fromJson(JsonSerializationImpl json)
        {
            Builder builder = ConnectionByTime.builder();
            // A JSON property that is absent or null is skipped. A missing timeMillis or
            // distanceMeters therefore leaves the builder's required bit set, and build throws
            // IllegalStateException naming that field.
            if (json.timeDefinitionsValue != null)
            {
                builder.addAllTimeDefinitions(json.timeDefinitionsValue);
            }
            if (json.timeMillisValue != null)
            {
                builder.timeMillis(json.timeMillisValue);
            }
            if (json.distanceMetersValue != null)
            {
                builder.distanceMeters(json.distanceMetersValue);
            }
            return builder.build();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ConnectionByTime of(IList l, long[] larr, double[] darr)
        {
            return ConnectionByTime.of((java.lang.Iterable)l, larr, darr);
        }

        // Creates an immutable copy of a {@link ConnectionByTime} value.
        // Uses accessors to get values to initialize the new immutable instance.
        // If an instance is already immutable, it is returned as is.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ConnectionByTime copyOf(Config.AbstractConnectionByTime instance)
        {
            // An instance that is already of this type is returned as is. Any other implementation
            // is copied through its accessors and validated by build.
            if (instance is ConnectionByTime)
            {
                return (ConnectionByTime)instance;
            }
            return ConnectionByTime.builder()
                .@from(instance)
                .build();
        }

        /// <summary>
        /// Simple Json Adapter for deserialization.
        /// </summary>
        [Obsolete]
        [JsonDeserialize]
        [JsonAutoDetect(fieldVisibility = com.fasterxml.jackson.annotation.JsonAutoDetect.Visibility.__Enum.NONE)]
        internal sealed partial class Json : Config.AbstractConnectionByTime
        {
            internal IList timeDefinitionsValue;
            internal long[] timeMillisValue;
            internal double[] distanceMetersValue;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Json()
            {
                // Defaults to an empty list, so JSON with no timeDefinitions yields an empty list.
                // An explicit null is skipped in fromJson.
                this.timeDefinitionsValue = ImmutableList.of();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty("timeDefinitions")]
            public void setTimeDefinitions(IList value)
            {
                this.timeDefinitionsValue = value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty("timeMillis")]
            public void setTimeMillis(long[] larr)
            {
                this.timeMillisValue = larr;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty("distanceMeters")]
            public void setDistanceMeters(double[] darr)
            {
                this.distanceMetersValue = darr;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override IList timeDefinitions()
            {
                // This adapter only carries the raw JSON values into fromJson. Its accessors
                // always throw, so it must not be used as a real value.
                throw new java.lang.UnsupportedOperationException();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override long[] timeMillis()
            {
                throw new java.lang.UnsupportedOperationException();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override double[] distanceMeters()
            {
                throw new java.lang.UnsupportedOperationException();
            }
        }

        public sealed partial class Builder
        {
            private long initBits;
            private ImmutableList.Builder timeDefinitionsBuilder;
            private long[] timeMillisValue;
            private double[] distanceMetersValue;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder addAllTimeDefinitions(java.lang.Iterable value)
            {
                timeDefinitionsBuilder.addAll(value);
                return this;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ConnectionByTime build()
            {
                // Bit 1 marks timeMillis and bit 2 marks distanceMeters as unset. Both must be set
                // before build, so a builder that never received either array throws here. The
                // list of time definitions is not required and may stay empty.
                if (initBits != 0L)
                {
                    string message = formatRequiredAttributesMessage();
                    throw new java.lang.IllegalStateException(message);
                }
                // The builder's arrays are stored without another copy. This works because the
                // setters already cloned them. timeDefinitionsBuilder.build() takes a snapshot, so the builder can
                // still be used after building.
                return ConnectionByTime.validate(new ConnectionByTime(null, this.timeDefinitionsBuilder.build(), this.timeMillisValue, this.distanceMetersValue));
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty("distanceMeters")]
            public Builder distanceMeters(params double[] darr)
            {
                this.distanceMetersValue = darr.Clone() as double[];
                // -3L clears only bit 2 (distanceMeters). Example: 3 & -3 = 1, which leaves the
                // timeMillis bit pending.
                this.initBits &= -3L;
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Builder from(Config.AbstractConnectionByTime instance)
            {
                // Null is rejected up front, before any partial change to the builder.
                java.util.Objects.requireNonNull(instance, "instance");
                // Definitions are appended to any already added, not replaced. Both arrays are
                // overwritten, and they also clear their required bits.
                addAllTimeDefinitions(instance.timeDefinitions());
                timeMillis(instance.timeMillis());
                distanceMeters(instance.distanceMeters());
                return this;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty("timeMillis")]
            public Builder timeMillis(params long[] larr)
            {
                this.timeMillisValue = larr.Clone() as long[];
                // -2L clears only bit 1 (timeMillis). Example: 3 & -2 = 2, which leaves the
                // distanceMeters bit pending. Setting the same array twice is harmless.
                this.initBits &= -2L;
                return this;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Builder() {
                // Starts with both required bits set (binary 11). Each array setter clears its own
                // bit, and build refuses to run until the value is 0.
                this.initBits = 3L;
                this.timeDefinitionsBuilder = ImmutableList.builder();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private string formatRequiredAttributesMessage() {
                java.util.ArrayList arrayList = new java.util.ArrayList();
                // Bits are checked in a fixed order, so the message lists timeMillis before
                // distanceMeters whenever both are missing.
                if ((initBits & 1L) != 0L) {
                    arrayList.add("timeMillis");
                }
                if ((initBits & 2L) != 0L) {
                    arrayList.add("distanceMeters");
                }
                return new StringBuilder().Append("Cannot build ConnectionByTime, some of required attributes are not set ").Append(arrayList).ToString();
            }

            /// <summary>
            /// Fill a builder with attribute values from the provided {@code ConnectionByTime} instance.
            /// Regular attribute values will be replaced with those from the given instance.
            /// </summary>
            /// <param name="instance"> The instance from which to copy values </param>
            /// <returns> A modified {@code this} builder </returns>
            /// 
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder from(ConnectionByTime instance) {
                return from((Config.AbstractConnectionByTime) instance);
            }

            /// <summary>
            /// Adds an element to {@code timeDefinitions} list.
            /// </summary>
            /// <param name="dd"> A timeDefinitions element </param>
            /// <returns> {@code this} builder for use in a chained invocation </returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder addTimeDefinitions(DateDef dd) {
                timeDefinitionsBuilder.add(dd);
                return this;
            }

            /// <summary>
            /// Adds elements to {@code timeDefinitions} list.
            /// </summary>
            /// <param name="ddarr"> An array of timeDefinitions elements </param>
            /// <returns> {@code this} builder for use in a chained invocation </returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Builder addTimeDefinitions(params DateDef[] ddarr) {
                timeDefinitionsBuilder.add(ddarr);
                return this;
            }

            /// <summary>
            /// Sets or replaces all elements for {@code timeDefinitions} list.
            /// </summary>
            /// <param name="elements"> An iterable of timeDefinitions elements </param>
            /// <returns> {@code this} builder for use in a chained invocation </returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [JsonProperty("timeDefinitions")]
            public Builder timeDefinitions(java.lang.Iterable elements) {
                // Replaces the list builder, so earlier added definitions are dropped, and then
                // adds the given elements.
                this.timeDefinitionsBuilder = ImmutableList.builder();
                return this.addAllTimeDefinitions(elements);
            }
        }
    }
}
