/*
 * Holds an immutable value made of two double costs, an int identifier, an immutable list of
 * restriction id strings, and seven optional parts: two identifier strings, three
 * IViolationMetrics summaries, a list of per-routes results and a map from string to lists of
 * per-route results. Instances come from three paths: the static of overloads that take Optionals,
 * the staged Builder returned by builder(), and copyOf, which reuses an existing instance or
 * rebuilds another implementation through the Builder. The Builder tracks which attributes were
 * given in two bit masks, accepts each single-valued attribute once, and refuses to build until
 * baseCost, compareCost and unitIdent are set. Absent optional parts are stored as null fields and
 * handed out again as empty Optionals. The with methods return this when nothing changes and
 * otherwise a new instance with one field replaced. Equality and hashing cover all eleven fields,
 * with doubles compared by their bit patterns.
 */
using System;
using com.draravan.jopt.member.unit.violation;

namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job
{
	[global::javax.annotation.CheckReturnValueAttribute(new object[] { (byte)64, "Ljavax/annotation/CheckReturnValue;" })]
	[global::javax.annotation.ParametersAreNonnullByDefaultAttribute(new object[] { (byte)64, "Ljavax/annotation/ParametersAreNonnullByDefault;" })]
	[global::IKVM.Attributes.SourceFile((string)null)]
	public sealed partial class JobAdvantageResult : global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.AbstractJobAdvantageResult
	{
		// Required cost; equals, hashCode and withBaseCost all treat it by its
		// Double.doubleToLongBits pattern, so NaN matches NaN while 0.0 and -0.0 count as
		// different values.
		private readonly double baseCostValue;
		// Second required cost, handled exactly like baseCostValue in equality, hashing and the
		// with method; the Builder refuses build() until it has been given.
		private readonly double compareCostValue;
		// Third required value; compared with plain == in equalTo and withUnitIdent and added
		// unchanged into the running hash in hashCode.
		private readonly int unitIdentValue;
		// Never null once constructed: the Optional-taking constructor copies its Iterable with
		// ImmutableList.copyOf and the Builder supplies the result of its ImmutableList.Builder,
		// and Guava rejects null elements in both. An empty list stands for no ids.
		private readonly global::com.google.common.collect.ImmutableList invokedRestrictionIdsValue;
		// Null means absent; baseIdent() turns null back into an empty Optional, so a value set
		// through either the String or the Optional form reads back the same way.
		private readonly string baseIdentValue;
		// Follows the same null-for-absent rule as baseIdentValue; equals and withCompareIdent
		// compare it with Objects.equals, so an equal string from another instance counts as
		// unchanged.
		private readonly string compareIdentValue;
		// Null when absent. The with methods for this field and the next two compare by reference
		// only, so passing an equal but distinct metrics object still yields a new instance, while
		// equalTo uses the object's own equals through Objects.equals.
		private readonly IViolationMetrics joinedBaseRoutesSummaryValue;
		// Nullable summary treated exactly like joinedBaseRoutesSummaryValue in the constructors,
		// the with methods, equalTo and hashCode.
		private readonly IViolationMetrics joinedCompareRoutesSummaryValue;
		// Nullable summary, the last of the three metrics fields that equalTo compares before
		// moving on to the list and map fields.
		private readonly IViolationMetrics joinedDiffRoutesSummaryValue;
		// Stored as the reference given, with no copy or wrapping in any constructor or Builder
		// setter here, so later changes the caller makes to that list show through
		// routesSingleAdvantagesResults() and can change what equals and hashCode return.
		private readonly global::java.util.List routesSingleAdvantagesResultsValue;
		// Held by reference like routesSingleAdvantagesResultsValue; null means absent and
		// restrictionIdSingleAdvantagesMap() wraps it with Optional.ofNullable.
		private readonly global::java.util.Map restrictionIdSingleAdvantagesMapValue;

		// Used only as a parameter type: it gives the Builder and instance constructors reached
		// from builder() and build() signatures that differ from the private ones, and every call
		// shown passes null for it.
		[global::System.Runtime.CompilerServices.SpecialName]
		[global::IKVM.Attributes.InnerClass((string)null, global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Static)]
		[global::IKVM.Attributes.EnclosingMethod((string)null, (string)null, (string)null)]
		[global::IKVM.Attributes.SourceFile((string)null)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Super)]
		internal class BuildMarker : global::java.lang.Object
		{
			internal BuildMarker()
			{
				throw null;
			}
		}

		[global::IKVM.Attributes.SourceFile((string)null)]
		[global::IKVM.Attributes.Implements(new string[] { "com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult$BaseCostBuildStage", "com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult$BuildFinal", "com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult$CompareCostBuildStage", "com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult$UnitIdentBuildStage" })]
		public sealed partial class Builder : global::java.lang.Object, global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.BaseCostBuildStage, global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.BuildFinal, global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.CompareCostBuildStage, global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.UnitIdentBuildStage
		{
			// Collects values in mutable fields and hands them to the instance constructor in
			// build(). initBits starts at 7 with one bit per required attribute (1 baseCost, 2
			// compareCost, 4 unitIdent), each required setter clears its bit, and build() succeeds
			// only at 0; for example, after baseCost and unitIdent it is 7 & -2 & -5 = 2, which
			// names compareCost as missing.
			private long initBits;
			// Works the opposite way to initBits: it starts at 0 and each optional setter ORs in
			// its bit (1 baseIdent, 2 compareIdent, 4 joinedBase, 8 joinedCompare, then 16, 32 and
			// 64 from the constants below). It is read only to reject a second set and is never
			// required by build().
			private long optBits;
			// Only the three highest optional bits have names; the lower four are written as
			// literals in their setters and IsSet checks, so any new optional attribute needs a
			// bit above 64 that overlaps none of them.
			private const long OPT_BIT_JOINED_DIFF_ROUTES_SUMMARY = 16L;
			// Marks routesSingleAdvantagesResults as set; the List setter and the Optional setter
			// share this bit, so using one blocks the other.
			private const long OPT_BIT_ROUTES_SINGLE_ADVANTAGES_RESULTS = 32L;
			// Marks restrictionIdSingleAdvantagesMap as set; both map setters and
			// restrictionIdSingleAdvantagesMapIsSet read and write this same value.
			private const long OPT_BIT_RESTRICTION_ID_SINGLE_ADVANTAGES_MAP = 64L;
			// Accumulates ids across any number of add calls with no set-once check. It is never
			// reset, and it becomes an ImmutableList only inside build().
			private global::com.google.common.collect.ImmutableList.Builder invokedRestrictionIds;
			// Stays 0.0 until baseCost is called; whether it was set is read from initBits rather
			// than from this value, so 0.0 is an ordinary cost.
			private double baseCostValue;
			private double compareCostValue;
			// Stays 0 until unitIdent is called; as with the costs, initBits alone records whether
			// it was given, so 0 is accepted as a real value.
			private int unitIdentValue;
			// This and the other reference fields stay null unless set, and null is passed
			// straight to the instance constructor, where it means absent.
			private string baseIdentValue;
			private string compareIdentValue;
			private IViolationMetrics joinedBaseRoutesSummaryValue;
			private IViolationMetrics joinedCompareRoutesSummaryValue;
			private IViolationMetrics joinedDiffRoutesSummaryValue;
			private global::java.util.List routesSingleAdvantagesResultsValue;
			private global::java.util.Map restrictionIdSingleAdvantagesMapValue;

			// Entry point used by builder(); it delegates to the private constructor, which sets
			// the pending required bits and creates the id list builder.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic)]
			internal Builder(BuildMarker marker) : this()
			{
			}

			// Appends every element of the Iterable in iteration order and keeps duplicates;
			// Guava's ImmutableList.Builder refuses null elements. It may be called repeatedly,
			// before or after any other setter.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("(Ljava/lang/Iterable<Ljava/lang/String;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/JobAdvantageResult$Builder;")]
			public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.Builder addAllInvokedRestrictionIds(global::java.lang.Iterable i)
			{
				invokedRestrictionIds.addAll(i);
				return this;
			}

			// Sets the first required attribute. A second call throws IllegalStateException from
			// checkNotIsSet before the stored value is overwritten.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.Builder baseCost(double d)
			{
				checkNotIsSet(baseCostIsSet(), "baseCost");
				baseCostValue = d;
				// -2 has every bit set except the lowest, so the AND clears only the baseCost bit:
				// 7 becomes 6.
				initBits &= -2L;
				return this;
			}

			// An empty Optional stores null but still sets bit 1 in optBits, so after
			// baseIdent(Optional.empty()) any later baseIdent call throws even though no value was
			// stored.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/JobAdvantageResult$Builder;")]
			public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.Builder baseIdent(global::java.util.Optional o)
			{
				checkNotIsSet(baseIdentIsSet(), "baseIdent");
				// orElse(null) unwraps the value or yields null; a null Optional argument fails at
				// this call, after the set-once check has already passed.
				baseIdentValue = (string)o.orElse((object)null);
				optBits |= 1L;
				return this;
			}

			// Checks the three required bits, then passes the collected values to the constructor
			// that stores them as given; only the ids are turned into an ImmutableList here. The
			// Builder keeps its state, so a second build() yields an equal instance, and ids added
			// afterwards affect only later builds.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult build()
			{
				// Throws IllegalStateException naming the missing required attributes before any
				// instance is created.
				checkRequiredAttributes();
				// List, map and metrics values go into the instance by reference; the null
				// BuildMarker argument only selects the marker-taking constructor.
				return new JobAdvantageResult((JobAdvantageResult)null, baseCostValue, compareCostValue, unitIdentValue, invokedRestrictionIds.build(), baseIdentValue, compareIdentValue, joinedBaseRoutesSummaryValue, joinedCompareRoutesSummaryValue, joinedDiffRoutesSummaryValue, routesSingleAdvantagesResultsValue, restrictionIdSingleAdvantagesMapValue, (BuildMarker)null);
			}

			// Sets the second required attribute with the same set-once guard as baseCost.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.Builder compareCost(double d)
			{
				checkNotIsSet(compareCostIsSet(), "compareCost");
				compareCostValue = d;
				// -3 clears only the bit of value 2: after baseCost it turns 6 into 4, which
				// leaves only unitIdent pending.
				initBits &= -3L;
				return this;
			}

			// Works like the Optional form of baseIdent but uses bit 2; an empty Optional still
			// counts as a set attribute.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/JobAdvantageResult$Builder;")]
			public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.Builder compareIdent(global::java.util.Optional o)
			{
				checkNotIsSet(compareIdentIsSet(), "compareIdent");
				compareIdentValue = (string)o.orElse((object)null);
				optBits |= 2L;
				return this;
			}

			// Accepts an Optional holding any IViolationMetrics. An empty one stores null and
			// still sets bit 4, which blocks any later set of this attribute.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/member/unit/violation/a;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/JobAdvantageResult$Builder;")]
			public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.Builder joinedBaseRoutesSummary(global::java.util.Optional o)
			{
				checkNotIsSet(joinedBaseRoutesSummaryIsSet(), "joinedBaseRoutesSummary");
				joinedBaseRoutesSummaryValue = (IViolationMetrics)o.orElse((object)null);
				optBits |= 4L;
				return this;
			}

			// Same pattern with bit 8; an empty Optional leaves the field null but still marks it
			// as given.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/member/unit/violation/a;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/JobAdvantageResult$Builder;")]
			public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.Builder joinedCompareRoutesSummary(global::java.util.Optional o)
			{
				checkNotIsSet(joinedCompareRoutesSummaryIsSet(), "joinedCompareRoutesSummary");
				joinedCompareRoutesSummaryValue = (IViolationMetrics)o.orElse((object)null);
				optBits |= 8L;
				return this;
			}

			// Same pattern with the value-16 bit; the Optional and IViolationMetrics overloads
			// share it, so either one counts as the single allowed set.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/member/unit/violation/a;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/JobAdvantageResult$Builder;")]
			public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.Builder joinedDiffRoutesSummary(global::java.util.Optional o)
			{
				checkNotIsSet(joinedDiffRoutesSummaryIsSet(), "joinedDiffRoutesSummary");
				joinedDiffRoutesSummaryValue = (IViolationMetrics)o.orElse((object)null);
				optBits |= OPT_BIT_JOINED_DIFF_ROUTES_SUMMARY;
				return this;
			}

			// Keeps the map inside the Optional by reference with no copy; an empty Optional
			// stores null but still counts as set.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<+Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/singleroute/RouteSingleAdvantageResult;>;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/JobAdvantageResult$Builder;")]
			public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.Builder restrictionIdSingleAdvantagesMap(global::java.util.Optional o)
			{
				checkNotIsSet(restrictionIdSingleAdvantagesMapIsSet(), "restrictionIdSingleAdvantagesMap");
				restrictionIdSingleAdvantagesMapValue = (global::java.util.Map)o.orElse((object)null);
				optBits |= OPT_BIT_RESTRICTION_ID_SINGLE_ADVANTAGES_MAP;
				return this;
			}

			// Keeps the list inside the Optional by reference; an empty Optional stores null and
			// marks the value-32 bit.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("(Ljava/util/Optional<+Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/allroutes/RoutesSingleAdvantageResult;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/JobAdvantageResult$Builder;")]
			public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.Builder routesSingleAdvantagesResults(global::java.util.Optional o)
			{
				checkNotIsSet(routesSingleAdvantagesResultsIsSet(), "routesSingleAdvantagesResults");
				routesSingleAdvantagesResultsValue = (global::java.util.List)o.orElse((object)null);
				optBits |= OPT_BIT_ROUTES_SINGLE_ADVANTAGES_RESULTS;
				return this;
			}

			// Sets the last required attribute. Once both costs are set, this call brings initBits
			// to 0 and build() can pass.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.Builder unitIdent(int i)
			{
				checkNotIsSet(unitIdentIsSet(), "unitIdent");
				unitIdentValue = i;
				// -5 clears only the value-4 bit: with both costs already set, 4 becomes 0.
				initBits &= -5L;
				return this;
			}

			// Starting state: all three required bits pending, no optional bits, and an empty id
			// list builder.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private Builder()
			{
				// 7 = 1 | 2 | 4, one pending bit per required attribute; adding a required
				// attribute means widening this mask and adding its name to
				// formatRequiredAttributesMessage.
				initBits = 7L;
				invokedRestrictionIds = global::com.google.common.collect.ImmutableList.builder();
			}

			// Appends one id with no set-once check; the Guava builder refuses a null id.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.Builder addInvokedRestrictionIds(string str)
			{
				invokedRestrictionIds.add((object)str);
				return this;
			}

			// Appends the array's elements in order as separate ids; an empty array adds nothing.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.Builder addInvokedRestrictionIds(params string[] strarr)
			{
				invokedRestrictionIds.add((object[])strarr);
				return this;
			}

			// A required attribute counts as set once its bit has been cleared, the reverse of the
			// optional IsSet checks.
			private bool baseCostIsSet()
			{
				return (initBits & 1L) == 0L;
			}

			// Unlike the Optional overload, this rejects null with a NullPointerException naming
			// baseIdent, raised only after the set-once check has passed.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.Builder baseIdent(string str)
			{
				checkNotIsSet(baseIdentIsSet(), "baseIdent");
				baseIdentValue = (string)global::java.util.Objects.requireNonNull((object)str, "baseIdent");
				optBits |= 1L;
				return this;
			}

			// An optional attribute counts as set when its bit is present in optBits.
			private bool baseIdentIsSet()
			{
				return (optBits & 1L) != 0L;
			}

			// Shared set-once guard; b is the attribute name placed in the IllegalStateException
			// message. Every single-valued setter calls it before assigning, so a rejected call
			// leaves the Builder unchanged.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private static void checkNotIsSet(bool a, string b)
			{
				if (a)
				{
					throw new global::java.lang.IllegalStateException("Builder of JobAdvantageResult is strict, attribute is already set: " + b);
				}
			}

			// Any bit still in initBits fails the build; the message is composed only on that
			// failure path.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private void checkRequiredAttributes()
			{
				if (initBits != 0L)
				{
					throw new global::java.lang.IllegalStateException(formatRequiredAttributesMessage());
				}
			}

			// True once compareCost has cleared the bit of value 2.
			private bool compareCostIsSet()
			{
				return (initBits & 2L) == 0L;
			}

			// Null is rejected with a NullPointerException naming compareIdent; to leave it
			// absent, either skip the call or pass an empty Optional.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.Builder compareIdent(string str)
			{
				checkNotIsSet(compareIdentIsSet(), "compareIdent");
				compareIdentValue = (string)global::java.util.Objects.requireNonNull((object)str, "compareIdent");
				optBits |= 2L;
				return this;
			}

			// Reads the value-2 optional bit set by either compareIdent overload.
			private bool compareIdentIsSet()
			{
				return (optBits & 2L) != 0L;
			}

			// Lists the names of the required attributes whose bits are still pending, always in
			// the order baseCost, compareCost, unitIdent. With initBits 5 it yields the fixed text
			// followed by [baseCost, unitIdent] through ArrayList.toString.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private string formatRequiredAttributesMessage()
			{
				global::java.util.ArrayList attributes = new global::java.util.ArrayList();
				if (!baseCostIsSet())
				{
					attributes.add((object)"baseCost");
				}

				if (!compareCostIsSet())
				{
					attributes.add((object)"compareCost");
				}

				if (!unitIdentIsSet())
				{
					attributes.add((object)"unitIdent");
				}

				// The list renders in square brackets with comma-separated names, and the names
				// are appended after the fixed text.
				return new global::java.lang.StringBuilder().append("Cannot build JobAdvantageResult, some of required attributes are not set ").append((object)attributes).toString();
			}

			// Requires a non-null metrics object and shares bit 4 with the Optional overload, so
			// only one of the two may be used.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.Builder joinedBaseRoutesSummary(IViolationMetrics a)
			{
				checkNotIsSet(joinedBaseRoutesSummaryIsSet(), "joinedBaseRoutesSummary");
				joinedBaseRoutesSummaryValue = (IViolationMetrics)global::java.util.Objects.requireNonNull((object)a, "joinedBaseRoutesSummary");
				optBits |= 4L;
				return this;
			}

			// Reads bit 4, set by either joinedBaseRoutesSummary overload.
			private bool joinedBaseRoutesSummaryIsSet()
			{
				return (optBits & 4L) != 0L;
			}

			// Requires a non-null metrics object; it shares bit 8 with the Optional overload.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.Builder joinedCompareRoutesSummary(IViolationMetrics a)
			{
				checkNotIsSet(joinedCompareRoutesSummaryIsSet(), "joinedCompareRoutesSummary");
				joinedCompareRoutesSummaryValue = (IViolationMetrics)global::java.util.Objects.requireNonNull((object)a, "joinedCompareRoutesSummary");
				optBits |= 8L;
				return this;
			}

			private bool joinedCompareRoutesSummaryIsSet()
			{
				return (optBits & 8L) != 0L;
			}

			// Requires a non-null metrics object; it shares the value-16 bit with the Optional
			// overload.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.Builder joinedDiffRoutesSummary(IViolationMetrics a)
			{
				checkNotIsSet(joinedDiffRoutesSummaryIsSet(), "joinedDiffRoutesSummary");
				joinedDiffRoutesSummaryValue = (IViolationMetrics)global::java.util.Objects.requireNonNull((object)a, "joinedDiffRoutesSummary");
				optBits |= OPT_BIT_JOINED_DIFF_ROUTES_SUMMARY;
				return this;
			}

			private bool joinedDiffRoutesSummaryIsSet()
			{
				return (optBits & OPT_BIT_JOINED_DIFF_ROUTES_SUMMARY) != 0L;
			}

			// Requires a non-null map and stores that map object itself, so later changes to it
			// reach the built instance.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/singleroute/RouteSingleAdvantageResult;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/JobAdvantageResult$Builder;")]
			public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.Builder restrictionIdSingleAdvantagesMap(global::java.util.Map m)
			{
				checkNotIsSet(restrictionIdSingleAdvantagesMapIsSet(), "restrictionIdSingleAdvantagesMap");
				// requireNonNull returns its argument, so the check and the assignment happen in a
				// single step.
				restrictionIdSingleAdvantagesMapValue = (global::java.util.Map)global::java.util.Objects.requireNonNull((object)m, "restrictionIdSingleAdvantagesMap");
				optBits |= OPT_BIT_RESTRICTION_ID_SINGLE_ADVANTAGES_MAP;
				return this;
			}

			private bool restrictionIdSingleAdvantagesMapIsSet()
			{
				return (optBits & OPT_BIT_RESTRICTION_ID_SINGLE_ADVANTAGES_MAP) != 0L;
			}

			// Requires a non-null list and stores it by reference; its elements are not checked
			// here.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/allroutes/RoutesSingleAdvantageResult;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/JobAdvantageResult$Builder;")]
			public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.Builder routesSingleAdvantagesResults(global::java.util.List l)
			{
				checkNotIsSet(routesSingleAdvantagesResultsIsSet(), "routesSingleAdvantagesResults");
				routesSingleAdvantagesResultsValue = (global::java.util.List)global::java.util.Objects.requireNonNull((object)l, "routesSingleAdvantagesResults");
				optBits |= OPT_BIT_ROUTES_SINGLE_ADVANTAGES_RESULTS;
				return this;
			}

			private bool routesSingleAdvantagesResultsIsSet()
			{
				return (optBits & OPT_BIT_ROUTES_SINGLE_ADVANTAGES_RESULTS) != 0L;
			}

			// True once unitIdent has cleared the bit of value 4.
			private bool unitIdentIsSet()
			{
				return (initBits & 4L) == 0L;
			}

			// The Chain methods forward to the concrete setters and return the result typed as a
			// stage interface. The explicit interface implementations below route through them, so
			// staged calls and direct calls share the same checks and state.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Public)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.CompareCostBuildStage ChainBaseCost(double d)
			{
				return baseCost(d);
			}

			// Returns the same Builder as UnitIdentBuildStage, the step after compareCost.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Public)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.UnitIdentBuildStage ChainCompareCost(double d)
			{
				return compareCost(d);
			}

			// Returns the same Builder as BuildFinal once unitIdent is given, the stage that
			// carries the optional setters.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Public)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.BuildFinal ChainUnitIdent(int i)
			{
				return unitIdent(i);
			}

			// Forwards the Optional map; the set-once rule and the empty-means-null handling come
			// from the concrete setter.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Public)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.BuildFinal ChainRestrictionIdSingleAdvantagesMap(global::java.util.Optional o)
			{
				return restrictionIdSingleAdvantagesMap(o);
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Public)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.BuildFinal ChainRestrictionIdSingleAdvantagesMap(global::java.util.Map m)
			{
				return restrictionIdSingleAdvantagesMap(m);
			}

			// Forwards to the Optional list setter and retypes its result as BuildFinal.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Public)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.BuildFinal ChainRoutesSingleAdvantagesResults(global::java.util.Optional o)
			{
				return routesSingleAdvantagesResults(o);
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Public)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.BuildFinal ChainRoutesSingleAdvantagesResults(global::java.util.List l)
			{
				return routesSingleAdvantagesResults(l);
			}

			// Forwards to the Optional summary setter, which takes the same value-16 bit as the
			// IViolationMetrics overload below.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Public)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.BuildFinal ChainJoinedDiffRoutesSummary(global::java.util.Optional o)
			{
				return joinedDiffRoutesSummary(o);
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Public)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.BuildFinal ChainJoinedDiffRoutesSummary(IViolationMetrics a)
			{
				return joinedDiffRoutesSummary(a);
			}

			// Forwards to the Optional summary setter that uses bit 8.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Public)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.BuildFinal ChainJoinedCompareRoutesSummary(global::java.util.Optional o)
			{
				return joinedCompareRoutesSummary(o);
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Public)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.BuildFinal ChainJoinedCompareRoutesSummary(IViolationMetrics a)
			{
				return joinedCompareRoutesSummary(a);
			}

			// Forwards to the Optional summary setter that uses bit 4.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Public)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.BuildFinal ChainJoinedBaseRoutesSummary(global::java.util.Optional o)
			{
				return joinedBaseRoutesSummary(o);
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Public)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.BuildFinal ChainJoinedBaseRoutesSummary(IViolationMetrics a)
			{
				return joinedBaseRoutesSummary(a);
			}

			// Forwards the Optional identifier; an empty Optional still counts as the single
			// allowed set.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Public)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.BuildFinal ChainCompareIdent(global::java.util.Optional o)
			{
				return compareIdent(o);
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Public)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.BuildFinal ChainCompareIdent(string str)
			{
				return compareIdent(str);
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Public)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.BuildFinal ChainBaseIdent(global::java.util.Optional o)
			{
				return baseIdent(o);
			}

			// Forwards to the String setter, which rejects null.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Public)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.BuildFinal ChainBaseIdent(string str)
			{
				return baseIdent(str);
			}

			// Forwards to the Iterable adder, which has no set-once limit, so the final stage can
			// add ids repeatedly.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Public)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.BuildFinal ChainAddAllInvokedRestrictionIds(global::java.lang.Iterable i)
			{
				return addAllInvokedRestrictionIds(i);
			}

			// Passes the array straight to the params overload, so its elements are added as
			// separate ids rather than as one element.
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Public)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.BuildFinal ChainAddInvokedRestrictionIds(string[] strarr)
			{
				return addInvokedRestrictionIds(strarr);
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Public)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.BuildFinal ChainAddInvokedRestrictionIds(string str)
			{
				return addInvokedRestrictionIds(str);
			}

			// Serves callers holding the BaseCostBuildStage from builder(); it returns the
			// CompareCostBuildStage view of this same Builder object.
			JobAdvantageResult.CompareCostBuildStage JobAdvantageResult.BaseCostBuildStage.baseCost(double d)
			{
				return ChainBaseCost(d);
			}

			// Each BuildFinal member maps to its concrete setter through a Chain method, so
			// callers on the final stage get the same set-once and null checks as direct Builder
			// users.
			JobAdvantageResult.BuildFinal JobAdvantageResult.BuildFinal.addInvokedRestrictionIds(string str)
			{
				return ChainAddInvokedRestrictionIds(str);
			}

			JobAdvantageResult.BuildFinal JobAdvantageResult.BuildFinal.addInvokedRestrictionIds(string[] strarr)
			{
				return ChainAddInvokedRestrictionIds(strarr);
			}

			JobAdvantageResult.BuildFinal JobAdvantageResult.BuildFinal.addAllInvokedRestrictionIds(global::java.lang.Iterable i)
			{
				return ChainAddAllInvokedRestrictionIds(i);
			}

			JobAdvantageResult.BuildFinal JobAdvantageResult.BuildFinal.baseIdent(string str)
			{
				return ChainBaseIdent(str);
			}

			JobAdvantageResult.BuildFinal JobAdvantageResult.BuildFinal.baseIdent(global::java.util.Optional o)
			{
				return ChainBaseIdent(o);
			}

			JobAdvantageResult.BuildFinal JobAdvantageResult.BuildFinal.compareIdent(string str)
			{
				return ChainCompareIdent(str);
			}

			JobAdvantageResult.BuildFinal JobAdvantageResult.BuildFinal.compareIdent(global::java.util.Optional o)
			{
				return ChainCompareIdent(o);
			}

			JobAdvantageResult.BuildFinal JobAdvantageResult.BuildFinal.joinedBaseRoutesSummary(IViolationMetrics a)
			{
				return ChainJoinedBaseRoutesSummary(a);
			}

			JobAdvantageResult.BuildFinal JobAdvantageResult.BuildFinal.joinedBaseRoutesSummary(global::java.util.Optional o)
			{
				return ChainJoinedBaseRoutesSummary(o);
			}

			JobAdvantageResult.BuildFinal JobAdvantageResult.BuildFinal.joinedCompareRoutesSummary(IViolationMetrics a)
			{
				return ChainJoinedCompareRoutesSummary(a);
			}

			JobAdvantageResult.BuildFinal JobAdvantageResult.BuildFinal.joinedCompareRoutesSummary(global::java.util.Optional o)
			{
				return ChainJoinedCompareRoutesSummary(o);
			}

			JobAdvantageResult.BuildFinal JobAdvantageResult.BuildFinal.joinedDiffRoutesSummary(IViolationMetrics a)
			{
				return ChainJoinedDiffRoutesSummary(a);
			}

			JobAdvantageResult.BuildFinal JobAdvantageResult.BuildFinal.joinedDiffRoutesSummary(global::java.util.Optional o)
			{
				return ChainJoinedDiffRoutesSummary(o);
			}

			JobAdvantageResult.BuildFinal JobAdvantageResult.BuildFinal.routesSingleAdvantagesResults(global::java.util.List l)
			{
				return ChainRoutesSingleAdvantagesResults(l);
			}

			JobAdvantageResult.BuildFinal JobAdvantageResult.BuildFinal.routesSingleAdvantagesResults(global::java.util.Optional o)
			{
				return ChainRoutesSingleAdvantagesResults(o);
			}

			JobAdvantageResult.BuildFinal JobAdvantageResult.BuildFinal.restrictionIdSingleAdvantagesMap(global::java.util.Map m)
			{
				return ChainRestrictionIdSingleAdvantagesMap(m);
			}

			JobAdvantageResult.BuildFinal JobAdvantageResult.BuildFinal.restrictionIdSingleAdvantagesMap(global::java.util.Optional o)
			{
				return ChainRestrictionIdSingleAdvantagesMap(o);
			}

			// CompareCostBuildStage step; it returns the UnitIdentBuildStage view of this same
			// Builder object.
			JobAdvantageResult.UnitIdentBuildStage JobAdvantageResult.CompareCostBuildStage.compareCost(double d)
			{
				return ChainCompareCost(d);
			}

			// UnitIdentBuildStage step; it returns BuildFinal, after which the stage interfaces
			// reach only the BuildFinal members mapped above.
			JobAdvantageResult.BuildFinal JobAdvantageResult.UnitIdentBuildStage.unitIdent(int i)
			{
				return ChainUnitIdent(i);
			}
		}

		// Used by of(). Each Optional is unwrapped to a nullable field and the ids are copied into
		// an ImmutableList, so a null element in the Iterable or a null Optional argument fails
		// construction. No set-once logic applies on this path.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(DDILjava/lang/Iterable<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<+Lcom/draravan/jopt/member/unit/violation/a;>;Ljava/util/Optional<+Lcom/draravan/jopt/member/unit/violation/a;>;Ljava/util/Optional<+Lcom/draravan/jopt/member/unit/violation/a;>;Ljava/util/Optional<+Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/allroutes/RoutesSingleAdvantageResult;>;>;Ljava/util/Optional<+Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/singleroute/RouteSingleAdvantageResult;>;>;>;)V")]
		private JobAdvantageResult(double baseCost, double compareCost, int unitIdent, global::java.lang.Iterable invokedRestrictionIds, global::java.util.Optional baseIdent, global::java.util.Optional compareIdent, global::java.util.Optional joinedBaseRoutesSummary, global::java.util.Optional joinedCompareRoutesSummary, global::java.util.Optional joinedDiffRoutesSummary, global::java.util.Optional routesSingleAdvantagesResults, global::java.util.Optional restrictionIdSingleAdvantagesMap)
		{
			baseCostValue = baseCost;
			compareCostValue = compareCost;
			unitIdentValue = unitIdent;
			// copyOf takes a snapshot of the Iterable's current elements, so later changes to the
			// caller's collection do not reach this instance.
			invokedRestrictionIdsValue = global::com.google.common.collect.ImmutableList.copyOf(invokedRestrictionIds);
			// An empty Optional becomes null, the absent marker that the accessors turn back into
			// Optional.empty().
			baseIdentValue = (string)baseIdent.orElse((object)null);
			compareIdentValue = (string)compareIdent.orElse((object)null);
			joinedBaseRoutesSummaryValue = (IViolationMetrics)joinedBaseRoutesSummary.orElse((object)null);
			joinedCompareRoutesSummaryValue = (IViolationMetrics)joinedCompareRoutesSummary.orElse((object)null);
			joinedDiffRoutesSummaryValue = (IViolationMetrics)joinedDiffRoutesSummary.orElse((object)null);
			// The list and map inside their Optionals are kept by reference, not copied, unlike
			// the ids above.
			routesSingleAdvantagesResultsValue = (global::java.util.List)routesSingleAdvantagesResults.orElse((object)null);
			restrictionIdSingleAdvantagesMapValue = (global::java.util.Map)restrictionIdSingleAdvantagesMap.orElse((object)null);
		}

		// Stores its arguments as given, without checks or copies. Every caller shown passes an
		// ImmutableList for the ids and null only for absent optional parts.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/JobAdvantageResult;DDILcom/google/common/collect/ImmutableList<Ljava/lang/String;>;Ljava/lang/String;Ljava/lang/String;Lcom/draravan/jopt/member/unit/violation/a;Lcom/draravan/jopt/member/unit/violation/a;Lcom/draravan/jopt/member/unit/violation/a;Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/allroutes/RoutesSingleAdvantageResult;>;Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/singleroute/RouteSingleAdvantageResult;>;>;)V")]
		private JobAdvantageResult(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult original, double baseCost, double compareCost, int unitIdent, global::com.google.common.collect.ImmutableList invokedRestrictionIds, [global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] string baseIdent, [global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] string compareIdent, [global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] IViolationMetrics joinedBaseRoutesSummary, [global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] IViolationMetrics joinedCompareRoutesSummary, [global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] IViolationMetrics joinedDiffRoutesSummary, [global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] global::java.util.List routesSingleAdvantagesResults, [global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] global::java.util.Map restrictionIdSingleAdvantagesMap)
		{
			baseCostValue = baseCost;
			compareCostValue = compareCost;
			unitIdentValue = unitIdent;
			invokedRestrictionIdsValue = invokedRestrictionIds;
			baseIdentValue = baseIdent;
			compareIdentValue = compareIdent;
			joinedBaseRoutesSummaryValue = joinedBaseRoutesSummary;
			joinedCompareRoutesSummaryValue = joinedCompareRoutesSummary;
			joinedDiffRoutesSummaryValue = joinedDiffRoutesSummary;
			routesSingleAdvantagesResultsValue = routesSingleAdvantagesResults;
			restrictionIdSingleAdvantagesMapValue = restrictionIdSingleAdvantagesMap;
		}

		// Compares field by field in declaration order and stops at the first difference: doubles
		// by bit pattern, the int with ==, the id list with its own equals (order and duplicates
		// matter), and the nullable fields with Objects.equals, which treats two nulls as equal.
		// Two NaN base costs therefore match here.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool equalTo(int synthetic, global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult another)
		{
			return global::java.lang.Double.doubleToLongBits(baseCostValue) == global::java.lang.Double.doubleToLongBits(another.baseCostValue)
				&& global::java.lang.Double.doubleToLongBits(compareCostValue) == global::java.lang.Double.doubleToLongBits(another.compareCostValue)
				&& unitIdentValue == another.unitIdentValue
				&& invokedRestrictionIdsValue.equals((object)another.invokedRestrictionIdsValue)
				&& global::java.util.Objects.equals((object)baseIdentValue, (object)another.baseIdentValue)
				&& global::java.util.Objects.equals((object)compareIdentValue, (object)another.compareIdentValue)
				&& global::java.util.Objects.equals((object)joinedBaseRoutesSummaryValue, (object)another.joinedBaseRoutesSummaryValue)
				&& global::java.util.Objects.equals((object)joinedCompareRoutesSummaryValue, (object)another.joinedCompareRoutesSummaryValue)
				&& global::java.util.Objects.equals((object)joinedDiffRoutesSummaryValue, (object)another.joinedDiffRoutesSummaryValue)
				&& global::java.util.Objects.equals((object)routesSingleAdvantagesResultsValue, (object)another.routesSingleAdvantagesResultsValue)
				&& global::java.util.Objects.equals((object)restrictionIdSingleAdvantagesMapValue, (object)another.restrictionIdSingleAdvantagesMapValue);
		}

		// Positional factory in field order: two costs, unitIdent, the ids, then seven Optionals
		// for baseIdent, compareIdent, the three summaries, the routes list and the map. It skips
		// the Builder, so empty Optionals simply become absent fields.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(DDILjava/lang/Iterable<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<+Lcom/draravan/jopt/member/unit/violation/a;>;Ljava/util/Optional<+Lcom/draravan/jopt/member/unit/violation/a;>;Ljava/util/Optional<+Lcom/draravan/jopt/member/unit/violation/a;>;Ljava/util/Optional<+Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/allroutes/RoutesSingleAdvantageResult;>;>;Ljava/util/Optional<+Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/singleroute/RouteSingleAdvantageResult;>;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/JobAdvantageResult;")]
		public static com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult of(double d1, double d2, int i1, global::java.lang.Iterable i2, global::java.util.Optional o1, global::java.util.Optional o2, global::java.util.Optional o3, global::java.util.Optional o4, global::java.util.Optional o5, global::java.util.Optional o6, global::java.util.Optional o7)
		{
			return new JobAdvantageResult(d1, d2, i1, i2, o1, o2, o3, o4, o5, o6, o7);
		}

		// Returns the same ImmutableList as invokedRestrictionIds(), typed as java.util.List.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Public)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public global::java.util.List InvokedRestrictionIdsList()
		{
			return invokedRestrictionIds();
		}

		// Called only from Builder.build(); it forwards every value unchanged to the private
		// storing constructor.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic)]
		internal JobAdvantageResult(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult original, double baseCost, double compareCost, int unitIdent, global::com.google.common.collect.ImmutableList invokedRestrictionIds, string baseIdent, string compareIdent, IViolationMetrics joinedBaseRoutesSummary, IViolationMetrics joinedCompareRoutesSummary, IViolationMetrics joinedDiffRoutesSummary, global::java.util.List routesSingleAdvantagesResults, global::java.util.Map restrictionIdSingleAdvantagesMap, BuildMarker marker)
			: this(original, baseCost, compareCost, unitIdent, invokedRestrictionIds, baseIdent, compareIdent, joinedBaseRoutesSummary, joinedCompareRoutesSummary, joinedDiffRoutesSummary, routesSingleAdvantagesResults, restrictionIdSingleAdvantagesMap)
		{
		}

		// The required attributes have no absent state, so their accessors return the fields
		// directly.
		public override double baseCost()
		{
			return baseCostValue;
		}

		// Converts the null-for-absent field back into an Optional, so a value given as
		// Optional.empty() reads back as Optional.empty().
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		public override global::java.util.Optional baseIdent()
		{
			return global::java.util.Optional.ofNullable((object)baseIdentValue);
		}

		public override double compareCost()
		{
			return compareCostValue;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		public override global::java.util.Optional compareIdent()
		{
			return global::java.util.Optional.ofNullable((object)compareIdentValue);
		}

		// Returns the stored ImmutableList itself; because the list is immutable, callers cannot
		// change this instance through it.
		[global::IKVM.Attributes.Signature("()Lcom/google/common/collect/ImmutableList<Ljava/lang/String;>;")]
		public override global::com.google.common.collect.ImmutableList invokedRestrictionIds()
		{
			return invokedRestrictionIdsValue;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/violation/a;>;")]
		public override global::java.util.Optional joinedBaseRoutesSummary()
		{
			return global::java.util.Optional.ofNullable((object)joinedBaseRoutesSummaryValue);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/violation/a;>;")]
		public override global::java.util.Optional joinedCompareRoutesSummary()
		{
			return global::java.util.Optional.ofNullable((object)joinedCompareRoutesSummaryValue);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/violation/a;>;")]
		public override global::java.util.Optional joinedDiffRoutesSummary()
		{
			return global::java.util.Optional.ofNullable((object)joinedDiffRoutesSummaryValue);
		}

		// Wraps the stored map reference; the map is whatever object was passed in, mutable or
		// not.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/singleroute/RouteSingleAdvantageResult;>;>;>;")]
		public override global::java.util.Optional restrictionIdSingleAdvantagesMap()
		{
			return global::java.util.Optional.ofNullable((object)restrictionIdSingleAdvantagesMapValue);
		}

		// Wraps the stored list reference in an Optional; the list is the caller's original
		// object.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/allroutes/RoutesSingleAdvantageResult;>;>;")]
		public override global::java.util.Optional routesSingleAdvantagesResults()
		{
			return global::java.util.Optional.ofNullable((object)routesSingleAdvantagesResultsValue);
		}

		// Returns a fresh Builder typed as BaseCostBuildStage. Through the stage interfaces,
		// baseCost returns CompareCostBuildStage, compareCost returns UnitIdentBuildStage, and
		// unitIdent returns BuildFinal.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.BaseCostBuildStage builder()
		{
			return new JobAdvantageResult.Builder((BuildMarker)null);
		}

		public override int unitIdent()
		{
			return unitIdentValue;
		}

		// Compares bit patterns, so withBaseCost(-0.0) on a cost of 0.0 builds a new instance,
		// while withBaseCost(NaN) on NaN returns this. The copy shares every other field
		// reference, including the id list, the routes list and the map.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult withBaseCost(double d)
		{
			if (global::java.lang.Double.doubleToLongBits(baseCostValue) == global::java.lang.Double.doubleToLongBits(d))
			{
				return this;
			}

			return new JobAdvantageResult(this, d, compareCostValue, unitIdentValue, invokedRestrictionIdsValue, baseIdentValue, compareIdentValue, joinedBaseRoutesSummaryValue, joinedCompareRoutesSummaryValue, joinedDiffRoutesSummaryValue, routesSingleAdvantagesResultsValue, restrictionIdSingleAdvantagesMapValue);
		}

		// Uses the same bit-pattern test as withBaseCost; an unchanged cost returns this instance
		// rather than an equal copy.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult withCompareCost(double d)
		{
			if (global::java.lang.Double.doubleToLongBits(compareCostValue) == global::java.lang.Double.doubleToLongBits(d))
			{
				return this;
			}

			return new JobAdvantageResult(this, baseCostValue, d, unitIdentValue, invokedRestrictionIdsValue, baseIdentValue, compareIdentValue, joinedBaseRoutesSummaryValue, joinedCompareRoutesSummaryValue, joinedDiffRoutesSummaryValue, routesSingleAdvantagesResultsValue, restrictionIdSingleAdvantagesMapValue);
		}

		// Returns this when the int is unchanged, otherwise a copy that differs only in unitIdent.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult withUnitIdent(int i)
		{
			if (unitIdentValue == i)
			{
				return this;
			}

			return new JobAdvantageResult(this, baseCostValue, compareCostValue, i, invokedRestrictionIdsValue, baseIdentValue, compareIdentValue, joinedBaseRoutesSummaryValue, joinedCompareRoutesSummaryValue, joinedDiffRoutesSummaryValue, routesSingleAdvantagesResultsValue, restrictionIdSingleAdvantagesMapValue);
		}

		// Always allocates a new instance, even for identical ids, because it makes no comparison
		// with the current list; null array elements are refused by ImmutableList.copyOf.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult withInvokedRestrictionIds(params string[] strarr)
		{
			global::com.google.common.collect.ImmutableList copiedInvokedRestrictionIds = global::com.google.common.collect.ImmutableList.copyOf((object[])strarr);
			return new JobAdvantageResult(this, baseCostValue, compareCostValue, unitIdentValue, copiedInvokedRestrictionIds, baseIdentValue, compareIdentValue, joinedBaseRoutesSummaryValue, joinedCompareRoutesSummaryValue, joinedDiffRoutesSummaryValue, routesSingleAdvantagesResultsValue, restrictionIdSingleAdvantagesMapValue);
		}

		// Returns this only when given the very list object this instance holds, as in
		// x.withInvokedRestrictionIds(x.invokedRestrictionIds()); an equal but distinct collection
		// still produces a new instance.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/lang/Iterable<Ljava/lang/String;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/JobAdvantageResult;")]
		public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult withInvokedRestrictionIds(global::java.lang.Iterable i)
		{
			if ((object)invokedRestrictionIdsValue == (object)i)
			{
				return this;
			}

			global::com.google.common.collect.ImmutableList newValue = global::com.google.common.collect.ImmutableList.copyOf(i);
			return new JobAdvantageResult(this, baseCostValue, compareCostValue, unitIdentValue, newValue, baseIdentValue, compareIdentValue, joinedBaseRoutesSummaryValue, joinedCompareRoutesSummaryValue, joinedDiffRoutesSummaryValue, routesSingleAdvantagesResultsValue, restrictionIdSingleAdvantagesMapValue);
		}

		// Null is refused here; to clear the field, use the Optional overload with an empty
		// Optional. An equal string returns this because Objects.equals is used.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult withBaseIdent(string str)
		{
			string newValue = (string)global::java.util.Objects.requireNonNull((object)str, "baseIdent");
			if (global::java.util.Objects.equals((object)baseIdentValue, (object)newValue))
			{
				return this;
			}

			return new JobAdvantageResult(this, baseCostValue, compareCostValue, unitIdentValue, invokedRestrictionIdsValue, newValue, compareIdentValue, joinedBaseRoutesSummaryValue, joinedCompareRoutesSummaryValue, joinedDiffRoutesSummaryValue, routesSingleAdvantagesResultsValue, restrictionIdSingleAdvantagesMapValue);
		}

		// An empty Optional clears the field to null; if it is already null, Objects.equals(null,
		// null) is true and this is returned.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/JobAdvantageResult;")]
		public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult withBaseIdent(global::java.util.Optional o)
		{
			string newValue = (string)o.orElse((object)null);
			if (global::java.util.Objects.equals((object)baseIdentValue, (object)newValue))
			{
				return this;
			}

			return new JobAdvantageResult(this, baseCostValue, compareCostValue, unitIdentValue, invokedRestrictionIdsValue, newValue, compareIdentValue, joinedBaseRoutesSummaryValue, joinedCompareRoutesSummaryValue, joinedDiffRoutesSummaryValue, routesSingleAdvantagesResultsValue, restrictionIdSingleAdvantagesMapValue);
		}

		// Rejects null like withBaseIdent(String) and returns this when the new string equals the
		// current one.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult withCompareIdent(string str)
		{
			string newValue = (string)global::java.util.Objects.requireNonNull((object)str, "compareIdent");
			if (global::java.util.Objects.equals((object)compareIdentValue, (object)newValue))
			{
				return this;
			}

			return new JobAdvantageResult(this, baseCostValue, compareCostValue, unitIdentValue, invokedRestrictionIdsValue, baseIdentValue, newValue, joinedBaseRoutesSummaryValue, joinedCompareRoutesSummaryValue, joinedDiffRoutesSummaryValue, routesSingleAdvantagesResultsValue, restrictionIdSingleAdvantagesMapValue);
		}

		// An empty Optional clears compareIdent; when it is already absent, this is returned
		// unchanged.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/JobAdvantageResult;")]
		public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult withCompareIdent(global::java.util.Optional o)
		{
			string newValue = (string)o.orElse((object)null);
			if (global::java.util.Objects.equals((object)compareIdentValue, (object)newValue))
			{
				return this;
			}

			return new JobAdvantageResult(this, baseCostValue, compareCostValue, unitIdentValue, invokedRestrictionIdsValue, baseIdentValue, newValue, joinedBaseRoutesSummaryValue, joinedCompareRoutesSummaryValue, joinedDiffRoutesSummaryValue, routesSingleAdvantagesResultsValue, restrictionIdSingleAdvantagesMapValue);
		}

		// Compares by reference, not equals: the same metrics object returns this, while an equal
		// but distinct one yields a new instance that still equals the old one.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult withJoinedBaseRoutesSummary(IViolationMetrics a)
		{
			IViolationMetrics newValue = (IViolationMetrics)global::java.util.Objects.requireNonNull((object)a, "joinedBaseRoutesSummary");
			if ((object)joinedBaseRoutesSummaryValue == (object)newValue)
			{
				return this;
			}

			return new JobAdvantageResult(this, baseCostValue, compareCostValue, unitIdentValue, invokedRestrictionIdsValue, baseIdentValue, compareIdentValue, newValue, joinedCompareRoutesSummaryValue, joinedDiffRoutesSummaryValue, routesSingleAdvantagesResultsValue, restrictionIdSingleAdvantagesMapValue);
		}

		// An empty Optional clears the field to null; when it is already null, null == null
		// returns this.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/member/unit/violation/a;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/JobAdvantageResult;")]
		public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult withJoinedBaseRoutesSummary(global::java.util.Optional o)
		{
			IViolationMetrics newValue = (IViolationMetrics)o.orElse((object)null);
			if ((object)joinedBaseRoutesSummaryValue == (object)newValue)
			{
				return this;
			}

			return new JobAdvantageResult(this, baseCostValue, compareCostValue, unitIdentValue, invokedRestrictionIdsValue, baseIdentValue, compareIdentValue, newValue, joinedCompareRoutesSummaryValue, joinedDiffRoutesSummaryValue, routesSingleAdvantagesResultsValue, restrictionIdSingleAdvantagesMapValue);
		}

		// Rejects null and uses a reference comparison, like withJoinedBaseRoutesSummary.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult withJoinedCompareRoutesSummary(IViolationMetrics a)
		{
			IViolationMetrics newValue = (IViolationMetrics)global::java.util.Objects.requireNonNull((object)a, "joinedCompareRoutesSummary");
			if ((object)joinedCompareRoutesSummaryValue == (object)newValue)
			{
				return this;
			}

			return new JobAdvantageResult(this, baseCostValue, compareCostValue, unitIdentValue, invokedRestrictionIdsValue, baseIdentValue, compareIdentValue, joinedBaseRoutesSummaryValue, newValue, joinedDiffRoutesSummaryValue, routesSingleAdvantagesResultsValue, restrictionIdSingleAdvantagesMapValue);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/member/unit/violation/a;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/JobAdvantageResult;")]
		public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult withJoinedCompareRoutesSummary(global::java.util.Optional o)
		{
			IViolationMetrics newValue = (IViolationMetrics)o.orElse((object)null);
			if ((object)joinedCompareRoutesSummaryValue == (object)newValue)
			{
				return this;
			}

			return new JobAdvantageResult(this, baseCostValue, compareCostValue, unitIdentValue, invokedRestrictionIdsValue, baseIdentValue, compareIdentValue, joinedBaseRoutesSummaryValue, newValue, joinedDiffRoutesSummaryValue, routesSingleAdvantagesResultsValue, restrictionIdSingleAdvantagesMapValue);
		}

		// Rejects null; only the identical metrics object returns this.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult withJoinedDiffRoutesSummary(IViolationMetrics a)
		{
			IViolationMetrics newValue = (IViolationMetrics)global::java.util.Objects.requireNonNull((object)a, "joinedDiffRoutesSummary");
			if ((object)joinedDiffRoutesSummaryValue == (object)newValue)
			{
				return this;
			}

			return new JobAdvantageResult(this, baseCostValue, compareCostValue, unitIdentValue, invokedRestrictionIdsValue, baseIdentValue, compareIdentValue, joinedBaseRoutesSummaryValue, joinedCompareRoutesSummaryValue, newValue, routesSingleAdvantagesResultsValue, restrictionIdSingleAdvantagesMapValue);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Optional<+Lcom/draravan/jopt/member/unit/violation/a;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/JobAdvantageResult;")]
		public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult withJoinedDiffRoutesSummary(global::java.util.Optional o)
		{
			// Unwraps to null when empty, so clearing an absent summary returns this.
			IViolationMetrics newValue = (IViolationMetrics)o.orElse((object)null);
			if ((object)joinedDiffRoutesSummaryValue == (object)newValue)
			{
				return this;
			}

			return new JobAdvantageResult(this, baseCostValue, compareCostValue, unitIdentValue, invokedRestrictionIdsValue, baseIdentValue, compareIdentValue, joinedBaseRoutesSummaryValue, joinedCompareRoutesSummaryValue, newValue, routesSingleAdvantagesResultsValue, restrictionIdSingleAdvantagesMapValue);
		}

		// Stores the new list reference without copying it; an identity comparison decides whether
		// this is returned.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/allroutes/RoutesSingleAdvantageResult;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/JobAdvantageResult;")]
		public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult withRoutesSingleAdvantagesResults(global::java.util.List l)
		{
			global::java.util.List newValue = (global::java.util.List)global::java.util.Objects.requireNonNull((object)l, "routesSingleAdvantagesResults");
			if ((object)routesSingleAdvantagesResultsValue == (object)newValue)
			{
				return this;
			}

			return new JobAdvantageResult(this, baseCostValue, compareCostValue, unitIdentValue, invokedRestrictionIdsValue, baseIdentValue, compareIdentValue, joinedBaseRoutesSummaryValue, joinedCompareRoutesSummaryValue, joinedDiffRoutesSummaryValue, newValue, restrictionIdSingleAdvantagesMapValue);
		}

		// An empty Optional clears the list; as with the other reference fields, only the
		// identical object, or null against null, returns this.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Optional<+Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/allroutes/RoutesSingleAdvantageResult;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/JobAdvantageResult;")]
		public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult withRoutesSingleAdvantagesResults(global::java.util.Optional o)
		{
			global::java.util.List newValue = (global::java.util.List)o.orElse((object)null);
			if ((object)routesSingleAdvantagesResultsValue == (object)newValue)
			{
				return this;
			}

			return new JobAdvantageResult(this, baseCostValue, compareCostValue, unitIdentValue, invokedRestrictionIdsValue, baseIdentValue, compareIdentValue, joinedBaseRoutesSummaryValue, joinedCompareRoutesSummaryValue, joinedDiffRoutesSummaryValue, newValue, restrictionIdSingleAdvantagesMapValue);
		}

		// Stores the map reference as given after the null check; a different map object always
		// yields a new instance.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/singleroute/RouteSingleAdvantageResult;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/JobAdvantageResult;")]
		public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult withRestrictionIdSingleAdvantagesMap(global::java.util.Map m)
		{
			global::java.util.Map newValue = (global::java.util.Map)global::java.util.Objects.requireNonNull((object)m, "restrictionIdSingleAdvantagesMap");
			if ((object)restrictionIdSingleAdvantagesMapValue == (object)newValue)
			{
				return this;
			}

			return new JobAdvantageResult(this, baseCostValue, compareCostValue, unitIdentValue, invokedRestrictionIdsValue, baseIdentValue, compareIdentValue, joinedBaseRoutesSummaryValue, joinedCompareRoutesSummaryValue, joinedDiffRoutesSummaryValue, routesSingleAdvantagesResultsValue, newValue);
		}

		// An empty Optional makes the map absent; passing the current map object, or an empty
		// Optional when the map is already absent, returns this.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Optional<+Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/singleroute/RouteSingleAdvantageResult;>;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/JobAdvantageResult;")]
		public global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult withRestrictionIdSingleAdvantagesMap(global::java.util.Optional o)
		{
			global::java.util.Map newValue = (global::java.util.Map)o.orElse((object)null);
			if ((object)restrictionIdSingleAdvantagesMapValue == (object)newValue)
			{
				return this;
			}

			return new JobAdvantageResult(this, baseCostValue, compareCostValue, unitIdentValue, invokedRestrictionIdsValue, baseIdentValue, compareIdentValue, joinedBaseRoutesSummaryValue, joinedCompareRoutesSummaryValue, joinedDiffRoutesSummaryValue, routesSingleAdvantagesResultsValue, newValue);
		}

		// Checks identity first, then the type, which also rejects null, and finally compares
		// fields in equalTo. Instances of other AbstractJobAdvantageResult subclasses never
		// compare equal here.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool equals([global::javax.annotation.NullableAttribute(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] object obj)
		{
			if ((object)this == obj)
			{
				return true;
			}

			return obj is JobAdvantageResult && equalTo(0, (JobAdvantageResult)obj);
		}

		// Folds the fields in the same order as equalTo using h = 33 * h + field, starting from
		// 5381, and int overflow wraps in the default unchecked context. With baseCost 0.0, whose
		// Doubles.hashCode is 0, the first step gives 5381 + 5381 * 32 + 0 = 177573. Null fields
		// add 0 through Objects.hashCode.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			int h = 5381;
			// Doubles.hashCode works from the bit pattern, the same view of doubles that equalTo
			// uses, so equal instances get equal hashes.
			h += (h << 5) + global::com.google.common.primitives.Doubles.hashCode(baseCostValue);
			h += (h << 5) + global::com.google.common.primitives.Doubles.hashCode(compareCostValue);
			h += (h << 5) + unitIdentValue;
			h += (h << 5) + invokedRestrictionIdsValue.hashCode();
			h += (h << 5) + global::java.util.Objects.hashCode((object)baseIdentValue);
			h += (h << 5) + global::java.util.Objects.hashCode((object)compareIdentValue);
			h += (h << 5) + global::java.util.Objects.hashCode((object)joinedBaseRoutesSummaryValue);
			h += (h << 5) + global::java.util.Objects.hashCode((object)joinedCompareRoutesSummaryValue);
			h += (h << 5) + global::java.util.Objects.hashCode((object)joinedDiffRoutesSummaryValue);
			h += (h << 5) + global::java.util.Objects.hashCode((object)routesSingleAdvantagesResultsValue);
			h += (h << 5) + global::java.util.Objects.hashCode((object)restrictionIdSingleAdvantagesMapValue);
			return h;
		}

		// List overload of of(). The cast to Iterable selects the Iterable overload above, so both
		// overloads give the same result and the list is copied into an ImmutableList.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(DDILjava/util/List<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Ljava/lang/String;>;Ljava/util/Optional<Lcom/draravan/jopt/member/unit/violation/a;>;Ljava/util/Optional<Lcom/draravan/jopt/member/unit/violation/a;>;Ljava/util/Optional<Lcom/draravan/jopt/member/unit/violation/a;>;Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/allroutes/RoutesSingleAdvantageResult;>;>;Ljava/util/Optional<Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/singleroute/RouteSingleAdvantageResult;>;>;>;)Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/job/JobAdvantageResult;")]
		public static com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult of(double d1, double d2, int i, global::java.util.List l, global::java.util.Optional o1, global::java.util.Optional o2, global::java.util.Optional o3, global::java.util.Optional o4, global::java.util.Optional o5, global::java.util.Optional o6, global::java.util.Optional o7)
		{
			// Without the cast, this call would resolve to this same List overload and recurse
			// without end.
			return of(d1, d2, i, (global::java.lang.Iterable)l, o1, o2, o3, o4, o5, o6, o7);
		}

		// Returns the argument itself when it already is a JobAdvantageResult, so no copy is made.
		// Any other subclass is rebuilt through the Builder, and because all three required
		// setters are called, build() cannot fail on missing attributes. A null argument fails at
		// its first accessor call.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult copyOf(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.AbstractJobAdvantageResult ajar)
		{
			if ((object)ajar is com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult)
			{
				return (JobAdvantageResult)(object)ajar;
			}

			// Uses the concrete Builder so the calls can come in any order. The ids are copied
			// into a fresh ImmutableList, the list, map and metrics objects from ajar are carried
			// over by reference, and empty Optionals stay absent.
			return ((JobAdvantageResult.Builder)(object)builder()).baseCost(ajar.baseCost()).compareCost(ajar.compareCost()).unitIdent(ajar.unitIdent()).addAllInvokedRestrictionIds(ajar.invokedRestrictionIds()).baseIdent(ajar.baseIdent()).compareIdent(ajar.compareIdent()).joinedBaseRoutesSummary(ajar.joinedBaseRoutesSummary()).joinedCompareRoutesSummary(ajar.joinedCompareRoutesSummary()).joinedDiffRoutesSummary(ajar.joinedDiffRoutesSummary()).routesSingleAdvantagesResults(ajar.routesSingleAdvantagesResults()).restrictionIdSingleAdvantagesMap(ajar.restrictionIdSingleAdvantagesMap()).build();
		}
	}
}
