/*
 * Holds the state shared by load capacities: an id, a maximal capacity and a current load (given
 * as ints, kept as doubles), a search index and an optional pickup time. The constructor validates
 * the id and the amounts before storing them. Subclasses supply the type name, merging, and the
 * visit step that works out a capacity state after a load exchange.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

#pragma warning disable 1591

namespace com.draravan.jopt.member.unit.pnd.capacity
{
	[SourceFile(null)]
	[Implements(new string[]
	{
		"com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity"
	})]
	public abstract class AbstractLoadCapacity : global::java.lang.Object, global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity, global::com.draravan.jopt.member.unit.pnd.IPNDItem
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AbstractLoadCapacity(string str, int i1, int i2)
		{
			this.maximalIndividualLoadCapacity = 0.0;
			this.currentLoad = 0.0;
			// Stays -1 until setSearchIndex is called.
			this.searchIndex = -1;
			// 0 means no pickup time; getLoadPickupTime reports empty for this value and for any
			// negative value.
			this.loadPickupTimeMillis = 0L;
			if (str == null || str.Length == 0)
			{
				string realStr = "LoadCapacity id is empty, or null.";
				throw new global::java.lang.IllegalStateException(realStr);
			}
			// Zero passes, so a capacity that can hold nothing is allowed.
			if (i1 < 0)
			{
				string realStr2 = "MaximalIndividualLoadCapacity is negative.";
				throw new global::java.lang.IllegalStateException(realStr2);
			}
			// Equal values pass: a maximum of 10 accepts a current load of 10 and rejects 11.
			if (i2 > i1)
			{
				string realStr3 = "MaximalIndividualLoadCapacity cannot be smaller than current load.";
				throw new global::java.lang.IllegalStateException(realStr3);
			}
			this.id = str;
			// Subclasses turn these doubles back into ints with d2i, which truncates toward zero,
			// when they build new instances.
			this.maximalIndividualLoadCapacity = (double)i1;
			this.currentLoad = (double)i2;
		}

		public virtual void setLoadPickupTime(long l)
		{
			this.loadPickupTimeMillis = l;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
		public virtual global::java.util.Optional getLoadPickupTime()
		{
			if (this.loadPickupTimeMillis > 0L)
			{
				return global::java.util.Optional.of(global::java.lang.Long.valueOf(this.loadPickupTimeMillis));
			}
			return global::java.util.Optional.empty();
		}

		public virtual void setSearchIndex(int i)
		{
			this.searchIndex = i;
		}

		public virtual int getSearchIndex()
		{
			return this.searchIndex;
		}

		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[]
		{
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonProperty;",
			"value",
			"loadCapacityId"
		})]
		public virtual string getId()
		{
			return this.id;
		}

		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[]
		{
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonProperty;",
			"value",
			"currentLoad"
		})]
		public virtual double getCurrentLoad()
		{
			return this.currentLoad;
		}

		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute(new object[]
		{
			(byte)64,
			"Lcom/fasterxml/jackson/annotation/JsonProperty;",
			"value",
			"maximalIndividualLoadCapacity"
		})]
		public virtual double getMaximalIndividualLoadCapacity()
		{
			return this.maximalIndividualLoadCapacity;
		}

		public abstract string typeName();

		// The shown subclasses return a new instance with the two current loads added, keeping
		// this id and maximum.
		public abstract global::java.util.Optional merge(global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity p0);

		// The shown subclasses leave this instance unchanged and return a new SimpleLoadCapacity
		// inside the result.
		public abstract global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper visit(global::com.draravan.jopt.member.unit.pnd.load.ILoad p0, global::com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot p1, double p2, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute p3, long p4);

		private string id;

		private double maximalIndividualLoadCapacity;

		private double currentLoad;

		private int searchIndex;

		private long loadPickupTimeMillis;
	}
}
