/*
 * Holds an immutable connection between two element ids, together with a distance quantity and a
 * travel duration. An instance can be made three ways: through the checked static of factory,
 * through a strict staged Builder, or from JSON input. JSON input is first bound to the nested
 * Json holder through its setters. fromJson then copies each non-null field into a Builder, whose
 * build fails with a message naming any attribute still missing. The with methods return this when
 * the value would not change and otherwise a new instance, so callers must keep the returned
 * object.
 */
using com.draravan.jopt.member.unit.nodeedge.reduced;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.@base;
using io.swagger.v3.oas.annotations.media;
using java.lang;
using java.time;
using java.util;
using javax.annotation;
using javax.measure;

namespace com.draravan.jopt.member.unit.nodeedge.reduced
{
	[ParametersAreNonnullByDefault]
	[CheckReturnValue]
	[JsonIgnoreProperties(IgnoreUnknown = true)]
	public sealed class ReducedNodeEdgeConnectorItem : AbstractReducedNodeEdgeConnectorItem
	{
		[JsonProperty("distance")]
		[Schema(Description = "The distance of the hook connection.", Name = "distance", Implementation = typeof(string), Example = "100.0 km", RequiredMode = Schema.RequiredMode.REQUIRED)]
		public override global::javax.measure.Quantity distance()
		{
			return distanceValue;
		}

		/// <summary>
		/// The STRING shape makes the duration appear as text, in the form of the schema example
		/// PT30M, rather than as a number.
		/// </summary>
		[JsonProperty("time")]
		[JsonFormat(Shape = JsonFormat.Shape.STRING)]
		[Schema(Description = "The time needed to pass the hook connection.", Name = "time", Implementation = typeof(string), Example = "PT30M", RequiredMode = Schema.RequiredMode.REQUIRED)]
		public override global::java.time.Duration time()
		{
			return timeValue;
		}

		[JsonProperty("fromElementId")]
		[Schema(Description = "The fromElementId defines the element where the connections starts.", Name = "fromElementId", RequiredMode = Schema.RequiredMode.REQUIRED, Example = "MyStartElementId")]
		public override string fromElementId()
		{
			return fromElementIdValue;
		}

		[JsonProperty("toElementId")]
		[Schema(Description = "The toElementId defines the element where the connections ends.", Name = "toElementId", RequiredMode = Schema.RequiredMode.REQUIRED, Example = "MyToElementId")]
		public override string toElementId()
		{
			return toElementIdValue;
		}

		/// <summary>
		/// These are set once in a constructor and never changed afterwards, and every path that
		/// creates an instance has null-checked all four values, either in of or in the Builder
		/// setters.
		/// </summary>
		private readonly Quantity distanceValue;

		private readonly Duration timeValue;

		private readonly string fromElementIdValue;

		private readonly string toElementIdValue;

		/// <summary>
		/// Mutable holder that Jackson fills only through the setters, because field auto-detection
		/// is turned off. It serves as the input of fromJson, which reads its fields directly, so
		/// its four accessors throw instead of returning the stored values.
		/// </summary>
		[System.Obsolete]
		[Deprecated]
		[JsonDeserialize]
		[JsonAutoDetect(FieldVisibility = JsonAutoDetect.Visibility.NONE)]
		internal sealed class Json : AbstractReducedNodeEdgeConnectorItem
		{
			/// <summary>
			/// Stays null when the matching JSON property is absent; fromJson then skips it, and
			/// build reports it as missing.
			/// </summary>
			[Nullable]
			internal Quantity distanceValue;

			[Nullable]
			internal Duration timeValue;

			[Nullable]
			internal string fromElementIdValue;

			[Nullable]
			internal string toElementIdValue;

			internal Json()
			{
			}

			[JsonProperty("distance")]
			[Schema(Description = "The distance of the hook connection.", Name = "distance", Implementation = typeof(string), Example = "100.0 km", RequiredMode = Schema.RequiredMode.REQUIRED)]
			public void setDistance(Quantity a)
			{
				distanceValue = a;
			}

			[JsonProperty("time")]
			[JsonFormat(Shape = JsonFormat.Shape.STRING)]
			[Schema(Description = "The time needed to pass the hook connection.", Name = "time", Implementation = typeof(string), Example = "PT30M", RequiredMode = Schema.RequiredMode.REQUIRED)]
			public void setTime(Duration a)
			{
				timeValue = a;
			}

			[JsonProperty("fromElementId")]
			[Schema(Description = "The fromElementId defines the element where the connections starts.", Name = "fromElementId", RequiredMode = Schema.RequiredMode.REQUIRED, Example = "MyStartElementId")]
			public void setFromElementId(string a)
			{
				fromElementIdValue = a;
			}

			[JsonProperty("toElementId")]
			[Schema(Description = "The toElementId defines the element where the connections ends.", Name = "toElementId", RequiredMode = Schema.RequiredMode.REQUIRED, Example = "MyToElementId")]
			public void setToElementId(string a)
			{
				toElementIdValue = a;
			}

			/// <summary>
			/// Because these accessors throw, passing a Json instance to copyOf would end in
			/// UnsupportedOperationException.
			/// </summary>
			public override Quantity distance()
			{
				throw new UnsupportedOperationException();
			}

			public override Duration time()
			{
				throw new UnsupportedOperationException();
			}

			public override string fromElementId()
			{
				throw new UnsupportedOperationException();
			}

			public override string toElementId()
			{
				throw new UnsupportedOperationException();
			}
		}

		/// <summary>
		/// Used by Builder.build, which passes null for both the original and the marker; the
		/// marker parameter only gives this overload a distinct signature.
		/// </summary>
		private ReducedNodeEdgeConnectorItem(ReducedNodeEdgeConnectorItem original, Quantity distance, Duration time, string fromElementId, string toElementId, ConstructorMarker marker)
			: this(original, distance, time, fromElementId, toElementId)
		{
		}

		/// <summary>
		/// Stores the values without null checks and ignores original; callers have already checked
		/// the values in the Builder setters or the with methods.
		/// </summary>
		private ReducedNodeEdgeConnectorItem(ReducedNodeEdgeConnectorItem original, Quantity distance, Duration time, string fromElementId, string toElementId)
		{
			distanceValue = distance;
			timeValue = time;
			fromElementIdValue = fromElementId;
			toElementIdValue = toElementId;
		}

		/// <summary>
		/// Constructor behind of: it throws NullPointerException naming the first null argument,
		/// checked in field order.
		/// </summary>
		private ReducedNodeEdgeConnectorItem(Quantity distance, Duration time, string fromElementId, string toElementId)
		{
			distanceValue = (Quantity)Objects.requireNonNull(distance, "distance");
			timeValue = (Duration)Objects.requireNonNull(time, "time");
			fromElementIdValue = (string)Objects.requireNonNull(fromElementId, "fromElementId");
			toElementIdValue = (string)Objects.requireNonNull(toElementId, "toElementId");
		}

		/// <summary>
		/// The Builder is returned typed as its first stage, so chained calls must go distance,
		/// time, fromElementId, toElementId, then build. Casting to Builder allows any order, which
		/// is what fromJson does.
		/// </summary>
		public static DistanceBuildStage builder()
		{
			return new Builder(null);
		}

		/// <summary>
		/// All four fields must match, and the &amp;&amp; chain stops at the first difference.
		/// </summary>
		private bool equalTo(int synthetic, ReducedNodeEdgeConnectorItem @object)
		{
			if (Object.instancehelper_equals(distanceValue, @object.distanceValue) && timeValue.equals(@object.timeValue) && String.instancehelper_equals(fromElementIdValue, @object.fromElementIdValue))
			{
				return String.instancehelper_equals(toElementIdValue, @object.toElementIdValue);
			}
			return false;
		}

		/// <summary>
		/// Reference identity is checked before the null check, so passing the current object
		/// returns this without allocating. Any other value, even an equal but distinct object,
		/// yields a new instance.
		/// </summary>
		public ReducedNodeEdgeConnectorItem withDistance(Quantity q)
		{
			if (distanceValue == q)
			{
				return this;
			}
			// A null argument fails here with a NullPointerException naming distance.
			Quantity q2 = (Quantity)Objects.requireNonNull(q, "distance");
			return new ReducedNodeEdgeConnectorItem(this, q2, timeValue, fromElementIdValue, toElementIdValue);
		}

		public ReducedNodeEdgeConnectorItem withTime(Duration d)
		{
			if (timeValue == d)
			{
				return this;
			}
			Duration d2 = (Duration)Objects.requireNonNull(d, "time");
			return new ReducedNodeEdgeConnectorItem(this, distanceValue, d2, fromElementIdValue, toElementIdValue);
		}

		/// <summary>
		/// Unlike withDistance and withTime, null is rejected first and sameness is judged by
		/// string value, so an equal but distinct string still returns this.
		/// </summary>
		public ReducedNodeEdgeConnectorItem withFromElementId(string str)
		{
			string str2 = (string)Objects.requireNonNull(str, "fromElementId");
			if (String.instancehelper_equals(fromElementIdValue, str2))
			{
				return this;
			}
			return new ReducedNodeEdgeConnectorItem(this, distanceValue, timeValue, str2, toElementIdValue);
		}

		public ReducedNodeEdgeConnectorItem withToElementId(string str)
		{
			string str2 = (string)Objects.requireNonNull(str, "toElementId");
			if (String.instancehelper_equals(toElementIdValue, str2))
			{
				return this;
			}
			return new ReducedNodeEdgeConnectorItem(this, distanceValue, timeValue, fromElementIdValue, str2);
		}

		/// <summary>
		/// Identity short-circuits the check. Any object that is not of this sealed type, including
		/// a Json holder or another subclass of the base, is unequal.
		/// </summary>
		public override bool equals([Nullable] object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (obj is ReducedNodeEdgeConnectorItem)
			{
				return equalTo(0, (ReducedNodeEdgeConnectorItem)obj);
			}
			return false;
		}

		public override int hashCode()
		{
			// Each step computes num = num * 33 + fieldHash, written as num += (num << 5) + hash.
			// The first step gives 5381 + 172192 + hash(distance) = 177573 + hash(distance). The
			// int arithmetic may wrap. It covers the same four fields as equalTo, so equal objects
			// get equal hashes.
			int num = 5381;
			num += (num << 5) + Object.instancehelper_hashCode(distanceValue);
			num += (num << 5) + timeValue.hashCode();
			num += (num << 5) + String.instancehelper_hashCode(fromElementIdValue);
			return num + (num << 5) + String.instancehelper_hashCode(toElementIdValue);
		}

		public override string toString()
		{
			// Guava's helper prints ReducedNodeEdgeConnectorItem{distance=..., time=...,
			// fromElementId=..., toElementId=...} and drops any null entry.
			return MoreObjects.toStringHelper("ReducedNodeEdgeConnectorItem").omitNullValues().@add("distance", (object)distanceValue)
				.@add("time", (object)timeValue)
				.@add("fromElementId", (object)fromElementIdValue)
				.@add("toElementId", (object)toElementIdValue)
				.toString();
		}

		/// <summary>
		/// Delegating creator for Jackson: the input is first bound to Json, and this method then
		/// builds the real instance from it.
		/// </summary>
		[System.Obsolete]
		[Deprecated]
		[JsonCreator(Mode = JsonCreator.Mode.DELEGATING)]
		internal static ReducedNodeEdgeConnectorItem fromJson(Json json)
		{
			// The cast to Builder lifts the staged order, so only the fields present are set. If
			// time is absent, for example, build throws IllegalStateException with a message
			// ending in [time].
			Builder builder = (Builder)global::com.draravan.jopt.member.unit.nodeedge.reduced.ReducedNodeEdgeConnectorItem.builder();
			if (json.distanceValue != null)
			{
				builder.distance(json.distanceValue);
			}
			if (json.timeValue != null)
			{
				builder.time(json.timeValue);
			}
			if (json.fromElementIdValue != null)
			{
				builder.fromElementId(json.fromElementIdValue);
			}
			if (json.toElementIdValue != null)
			{
				builder.toElementId(json.toElementIdValue);
			}
			return builder.build();
		}

		/// <summary>
		/// Each argument must be non-null; there is no staging and no duplicate check, because
		/// every value is passed at once.
		/// </summary>
		public static ReducedNodeEdgeConnectorItem of(Quantity distance, Duration time, string fromElementId, string toElementId)
		{
			return new ReducedNodeEdgeConnectorItem(distance, time, fromElementId, toElementId);
		}

		/// <summary>
		/// Returns the argument itself when it is already this immutable type. Otherwise it reads
		/// the four accessors and passes the results through the builder, which rejects any null
		/// result.
		/// </summary>
		public static ReducedNodeEdgeConnectorItem copyOf(AbstractReducedNodeEdgeConnectorItem instance)
		{
			if (instance is ReducedNodeEdgeConnectorItem)
			{
				return (ReducedNodeEdgeConnectorItem)instance;
			}
			return (ReducedNodeEdgeConnectorItem)global::com.draravan.jopt.member.unit.nodeedge.reduced.ReducedNodeEdgeConnectorItem.builder().distance(instance.distance())
				.time(instance.time())
				.fromElementId(instance.fromElementId())
				.toElementId(instance.toElementId())
				.build();
		}

		/// <summary>
		/// Each stage exposes one setter and returns the next stage, so the compiler enforces the
		/// order distance, time, fromElementId, toElementId before build becomes reachable.
		/// </summary>
		public interface DistanceBuildStage
		{
			TimeBuildStage distance(Quantity distance);
		}

		public interface TimeBuildStage
		{
			FromElementIdBuildStage time(Duration time);
		}

		public interface FromElementIdBuildStage
		{
			ToElementIdBuildStage fromElementId(string fromElementId);
		}

		public interface ToElementIdBuildStage
		{
			BuildFinal toElementId(string toElementId);
		}

		public interface BuildFinal
		{
			ReducedNodeEdgeConnectorItem build();
		}

		/// <summary>
		/// One object implements every stage. The explicit interface methods at the end route
		/// through the SetStage methods to the public setters, so staged calls get the same null
		/// and duplicate checks.
		/// </summary>
		public sealed class Builder : Object, DistanceBuildStage, TimeBuildStage, FromElementIdBuildStage, ToElementIdBuildStage, BuildFinal
		{
			private const long INIT_BIT_DISTANCE = 1L;

			private const long INIT_BIT_TIME = 2L;

			private const long INIT_BIT_FROM_ELEMENT_ID = 4L;

			private const long INIT_BIT_TO_ELEMENT_ID = 8L;

			/// <summary>
			/// Holds one bit per required attribute: 1 distance, 2 time, 4 fromElementId, 8
			/// toElementId. A set bit means the attribute is not yet given; the value starts at 15,
			/// with all four missing, and build requires 0.
			/// </summary>
			private long initBits;

			[Nullable]
			private Quantity distanceValue;

			[Nullable]
			private Duration timeValue;

			[Nullable]
			private string fromElementIdValue;

			[Nullable]
			private string toElementIdValue;

			private Builder()
			{
				initBits = 15L;
			}

			/// <summary>
			/// Each attribute may be given only once; a second call for the same attribute throws
			/// IllegalStateException.
			/// </summary>
			private static void checkNotIsSet(bool isSet, string attributeName)
			{
				if (isSet)
				{
					string message = String.instancehelper_concat("Builder of ReducedNodeEdgeConnectorItem is strict, attribute is already set: ", attributeName);
					throw new IllegalStateException(message);
				}
			}

			private void checkRequiredAttributes()
			{
				if (initBits != 0L)
				{
					string message = formatRequiredAttributesMessage();
					throw new IllegalStateException(message);
				}
			}

			[JsonProperty("distance")]
			public Builder distance(Quantity q)
			{
				checkNotIsSet(distanceIsSet(), "distance");
				distanceValue = (Quantity)Objects.requireNonNull(q, "distance");
				// -2L is ~1, so this clears only the distance bit; from 15 it leaves 14. The other
				// setters clear bits 2, 4 and 8 with -3, -5 and -9.
				initBits &= -2L;
				return this;
			}

			private bool distanceIsSet()
			{
				return (initBits & 1L) == 0L;
			}

			/// <summary>
			/// Lists the names whose bits are still set, in declaration order. After only distance
			/// and time, initBits is 12 and the message ends with [fromElementId, toElementId].
			/// </summary>
			private string formatRequiredAttributesMessage()
			{
				ArrayList arrayList = new ArrayList();
				if (!distanceIsSet())
				{
					((List)arrayList).add((object)"distance");
				}
				if (!timeIsSet())
				{
					((List)arrayList).add((object)"time");
				}
				if (!fromElementIdIsSet())
				{
					((List)arrayList).add((object)"fromElementId");
				}
				if (!toElementIdIsSet())
				{
					((List)arrayList).add((object)"toElementId");
				}
				return new StringBuilder().append("Cannot build ReducedNodeEdgeConnectorItem, some of required attributes are not set ").append((object)arrayList).toString();
			}

			[JsonProperty("fromElementId")]
			public Builder fromElementId(string str)
			{
				checkNotIsSet(fromElementIdIsSet(), "fromElementId");
				fromElementIdValue = (string)Objects.requireNonNull(str, "fromElementId");
				initBits &= -5L;
				return this;
			}

			private bool fromElementIdIsSet()
			{
				return (initBits & 4L) == 0L;
			}

			[JsonProperty("time")]
			[JsonFormat(Shape = JsonFormat.Shape.STRING)]
			public Builder time(Duration d)
			{
				checkNotIsSet(timeIsSet(), "time");
				timeValue = (Duration)Objects.requireNonNull(d, "time");
				initBits &= -3L;
				return this;
			}

			private bool timeIsSet()
			{
				return (initBits & 2L) == 0L;
			}

			[JsonProperty("toElementId")]
			public Builder toElementId(string str)
			{
				checkNotIsSet(toElementIdIsSet(), "toElementId");
				toElementIdValue = (string)Objects.requireNonNull(str, "toElementId");
				initBits &= -9L;
				return this;
			}

			private bool toElementIdIsSet()
			{
				return (initBits & 8L) == 0L;
			}

			/// <summary>
			/// Throws unless all four bits are cleared; at that point every value is non-null,
			/// because each setter checked it.
			/// </summary>
			public ReducedNodeEdgeConnectorItem build()
			{
				checkRequiredAttributes();
				return new ReducedNodeEdgeConnectorItem(null, distanceValue, timeValue, fromElementIdValue, toElementIdValue, null);
			}

			[JsonProperty("distance")]
			public TimeBuildStage SetDistanceStage(Quantity q)
			{
				return distance(q);
			}

			[JsonProperty("time")]
			[JsonFormat(Shape = JsonFormat.Shape.STRING)]
			public FromElementIdBuildStage SetTimeStage(Duration d)
			{
				return time(d);
			}

			[JsonProperty("fromElementId")]
			public ToElementIdBuildStage SetFromElementIdStage(string str)
			{
				return fromElementId(str);
			}

			[JsonProperty("toElementId")]
			public BuildFinal SetToElementIdStage(string str)
			{
				return toElementId(str);
			}

			/// <summary>
			/// builder() calls this with null; the marker type only separates it from the private
			/// parameterless constructor.
			/// </summary>
			internal Builder(ConstructorMarker marker)
				: this()
			{
			}

			TimeBuildStage DistanceBuildStage.distance(Quantity q)
			{
				return SetDistanceStage(q);
			}

			FromElementIdBuildStage TimeBuildStage.time(Duration d)
			{
				return SetTimeStage(d);
			}

			ToElementIdBuildStage FromElementIdBuildStage.fromElementId(string str)
			{
				return SetFromElementIdStage(str);
			}

			BuildFinal ToElementIdBuildStage.toElementId(string str)
			{
				return SetToElementIdStage(str);
			}
		}

		/// <summary>
		/// Its constructor is private and it is only ever passed as null here, serving as an
		/// overload tag for the constructors that take it.
		/// </summary>
		internal sealed class ConstructorMarker : Object
		{
			private ConstructorMarker()
			{
			}
		}
	}
}
