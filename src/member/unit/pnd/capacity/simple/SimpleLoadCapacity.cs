/*
 * A load capacity with a fixed maximum. visit signs the load value by its kind and checks it
 * against the current load, the maximum and the depot. It then works out how much is exchanged and
 * returns the updated load with a new SimpleLoadCapacity, the deviation amounts and the exchange
 * codes. The new capacity also carries a pickup time: for timed loads it is reset on non-request
 * exchanges and used to measure transport time on request exchanges. merge adds two current loads
 * under this id and maximum.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

#pragma warning disable 1591

namespace com.draravan.jopt.member.unit.pnd.capacity.simple
{
	[SourceFile(null)]
	[global::com.fasterxml.jackson.annotation.JsonTypeNameAttribute(new object[]
	{
		(byte)64,
		"Lcom/fasterxml/jackson/annotation/JsonTypeName;",
		"value",
		"SimpleLoadCapacity"
	})]
	public class SimpleLoadCapacity : global::com.draravan.jopt.member.unit.pnd.capacity.AbstractLoadCapacity
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::com.fasterxml.jackson.annotation.JsonCreatorAttribute(new object[]
		{
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonCreator;"
		})]
		public SimpleLoadCapacity([global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[]
		{
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonProperty;",
			"value",
			"loadCapacityId"
		})] string str, [global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[]
		{
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonProperty;",
			"value",
			"maxCapacityValue"
		})] int i1, [global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[]
		{
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonProperty;",
			"value",
			"currentLoad"
		})] int i2) : base(str, i1, i2)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/unit/pnd/capacity/ILoadCapacity;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/capacity/ILoadCapacity;>;")]
		public override global::java.util.Optional merge(global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity ilc)
		{
			// The other capacity contributes only its current load, and this search index is kept
			// but no pickup time is set. The truncated sum is checked by the base constructor, so
			// 7 + 4 against a maximum of 10 throws IllegalStateException.
			global::com.draravan.jopt.member.unit.pnd.capacity.simple.SimpleLoadCapacity simpleLoadCapacity = new global::com.draravan.jopt.member.unit.pnd.capacity.simple.SimpleLoadCapacity(this.getId(), ByteCodeHelper.d2i(this.getMaximalIndividualLoadCapacity()), ByteCodeHelper.d2i(this.getCurrentLoad() + ilc.getCurrentLoad()));
			((global::com.draravan.jopt.member.unit.pnd.IPNDItem)simpleLoadCapacity).setSearchIndex(this.getSearchIndex());
			return global::java.util.Optional.of(simpleLoadCapacity);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper visit(global::com.draravan.jopt.member.unit.pnd.load.ILoad il, global::com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot ird, double d, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, long l)
		{
			int underloaded = 0;
			double underload = 0.0;
			int overloaded = 0;
			double overload = 0.0;
			int depotOverloaded = 0;
			double depotOverload = 0.0;
			// For a request of 4 with current load 6, 6 - 4 = 2 is checked. For a non-request of
			// 4, the value becomes -4 and 6 + 4 = 10 is checked.
			int isRequest = (!(bool)il.isRequest()) ? 0 : 1;
			int direction = 1;
			if (isRequest == 0)
			{
				direction = -1;
			}
			double adjustedLoadValue = (double)(direction * il.getAdjustedLoadValue(this));
			double exchangedLoad = adjustedLoadValue;
			// With current load 3 and a request of 5, a fuzzy visit exchanges 3 and reports
			// underload -2, and a strict one exchanges 0 and reports -5.
			if ((double)this.getCurrentLoad() - adjustedLoadValue < 0.0)
			{
				underloaded = 1;
				if ((bool)il.isFuzzyVisit())
				{
					exchangedLoad = (double)this.getCurrentLoad();
					underload = (double)this.getCurrentLoad() - adjustedLoadValue;
				}
				else
				{
					exchangedLoad = 0.0;
					underload = -adjustedLoadValue;
				}
			}
			// With maximum 10, current load 8 and a non-request of 4, 8 + 4 = 12 > 10. A fuzzy
			// visit exchanges -(10 - 8) = -2, only what fits, and reports overload 2; a strict one
			// exchanges 0 and reports 4. The maximum is never negative, so this case and the
			// underload case exclude each other.
			if ((double)this.getCurrentLoad() - adjustedLoadValue > (double)this.getMaximalIndividualLoadCapacity())
			{
				overloaded = 1;
				if ((bool)il.isFuzzyVisit())
				{
					exchangedLoad = -((double)this.getMaximalIndividualLoadCapacity() - (double)this.getCurrentLoad());
					overload = (double)this.getCurrentLoad() - adjustedLoadValue - (double)this.getMaximalIndividualLoadCapacity();
				}
				else
				{
					exchangedLoad = 0.0;
					overload = -adjustedLoadValue;
				}
			}
			string loadId = il.getId();
			// This check runs last, so in either branch its exchangedLoad replaces any value set
			// above. In the fuzzy branch both amounts come from inverseCalculateMatchLoad and are
			// truncated by d2i; the 0.5 added to the overload rounds a non-negative value to the
			// nearest whole number.
			double matchLoad = (double)ird.calculateMatchLoad(loadId, adjustedLoadValue);
			if (-matchLoad > d)
			{
				depotOverloaded = 1;
				if ((bool)il.isFuzzyVisit())
				{
					exchangedLoad = (double)ByteCodeHelper.d2i(-ird.inverseCalculateMatchLoad(loadId, d));
					depotOverload = (double)ByteCodeHelper.d2i(-ird.inverseCalculateMatchLoad(loadId, d - -matchLoad) + 0.5);
				}
				else
				{
					exchangedLoad = 0.0;
					depotOverload = -adjustedLoadValue;
				}
			}
			global::java.util.ArrayList codes = new global::java.util.ArrayList();
			// The new load is the current load minus the exchanged amount, e.g. 8 - (-2) = 10
			// after the fuzzy overload above; a truncated load above the maximum makes the
			// constructor throw IllegalStateException.
			global::com.draravan.jopt.member.unit.pnd.capacity.simple.SimpleLoadCapacity loadCapacity = new global::com.draravan.jopt.member.unit.pnd.capacity.simple.SimpleLoadCapacity(this.getId(), ByteCodeHelper.d2i(this.getMaximalIndividualLoadCapacity()), ByteCodeHelper.d2i(this.getCurrentLoad() - exchangedLoad));
			((global::com.draravan.jopt.member.unit.pnd.IPNDItem)loadCapacity).setSearchIndex(this.getSearchIndex());
			// An existing pickup time is carried over; otherwise the route's effective start time
			// is used, which getLoadPickupTime reports as empty if it is 0 or less.
			global::java.util.Optional loadPickupTime = this.getLoadPickupTime();
			if ((bool)loadPickupTime.isPresent())
			{
				((global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity)loadCapacity).setLoadPickupTime(((global::java.lang.Long)loadPickupTime.get()).longValue());
			}
			else
			{
				((global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity)loadCapacity).setLoadPickupTime(iler.getEffectiveRouteStartTime());
			}
			// Timing is checked on the returned load, so this call must come before the isTimed
			// and isRequest reads below.
			global::com.draravan.jopt.member.unit.pnd.load.ILoad visitedLoad = il.visited(this, exchangedLoad, l);
			long timeOverrun = 0L;
			// A non-request that moves anything sets the pickup time to l. A request that moves
			// anything compares l minus the pickup time with the maximum transport time: pickup
			// 1000, l 8000 and maximum 5000 give an overrun of 2000 and maxTimeCode. An overrun of
			// 0 or less is reported as 0.
			if ((bool)visitedLoad.isTimed() && visitedLoad is global::com.draravan.jopt.member.unit.pnd.load.timed.ITimedLoad)
			{
				global::java.util.Optional newPickupTime = ((global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity)loadCapacity).getLoadPickupTime();
				if (!(bool)visitedLoad.isRequest() && exchangedLoad != 0.0)
				{
					((global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity)loadCapacity).setLoadPickupTime(l);
				}
				else
				{
					if ((bool)newPickupTime.isPresent() && visitedLoad.isRequest() && exchangedLoad != 0.0)
					{
						long maxTransportTimeMillis = ((global::com.draravan.jopt.member.unit.pnd.load.timed.ITimedLoad)visitedLoad).getMaxTransportTimeMillis();
						long transportTime = l - ((global::java.lang.Long)newPickupTime.get()).longValue();
						timeOverrun = transportTime - maxTransportTimeMillis;
						if (timeOverrun > 0L)
						{
							((global::java.util.List)codes).add(global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode.maxTimeCode);
						}
						else
						{
							timeOverrun = 0L;
						}
					}
				}
			}
			// Codes keep a fixed order: maxTimeCode if it was added, then underload, overload and
			// depot overload, the last reported as totalOverloadCode. okCode is added only when
			// none applies.
			if (underloaded != 0)
			{
				((global::java.util.List)codes).add(global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode.underloadCode);
			}
			if (overloaded != 0)
			{
				((global::java.util.List)codes).add(global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode.overloadCode);
			}
			if (depotOverloaded != 0)
			{
				((global::java.util.List)codes).add(global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode.totalOverloadCode);
			}
			if (((global::java.util.List)codes).isEmpty())
			{
				((global::java.util.List)codes).add(global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode.okCode);
			}
			return new global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper(visitedLoad, loadCapacity, underload, overload, depotOverload, timeOverrun, codes);
		}

		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[]
		{
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonProperty;",
			"value",
			"typeName"
		})]
		[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[]
		{
			(byte)64,
			"Lio/swagger/v3/oas/annotations/media/Schema;",
			"description",
			"The typeName of the object",
			"name",
			"typeName",
			"required",
			true,
			"defaultValue",
			"SimpleLoadCapacity",
			"example",
			"SimpleLoadCapacity"
		})]
		public override string typeName()
		{
			return SimpleLoadCapacity.TYPE_NAME;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return global::com.draravan.jopt.member.unit.pnd.util.DepotReportHelper.DescribeLoadCapacity((global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity)this);
		}

		public const string TYPE_NAME = "SimpleLoadCapacity";
	}
}
