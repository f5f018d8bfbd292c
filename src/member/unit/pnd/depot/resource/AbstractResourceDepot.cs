/*
 * Keeps a depot of load capacities together with a table of per-load unit factors, which convert
 * raw load into matched load and back, and a running total of matched load. Items held by
 * ItemDepot are also placed in a positional search array so a capacity can be fetched by integer
 * index. invokeSearchArray derives each index from an id array, while addAndUpdate reuses indices
 * already set on the items. The end-of-route and per-kilometer factor maps fall back to 1 when a
 * load id has no entry. Subclasses supply the type name, route visiting and a factory taking a
 * list of items, and JSON reads and writes go through the annotated getters rather than the
 * fields.
 */
using com.draravan.jopt.member.unit.pnd.capacity;
using com.draravan.jopt.member.unit.pnd.depot;
using com.draravan.jopt.member.unit.pnd.depot.node;
using com.draravan.jopt.member.unit.pnd.loadexchange;
using com.fasterxml.jackson.annotation;

using io.swagger.v3.oas.annotations.media;

using IKVM.Attributes;

using java.lang;
using java.util;
using java.util.function;

using org.apache.commons.lang3;

using System.Runtime.CompilerServices;


namespace com.draravan.jopt.member.unit.pnd.depot.resource
{
	/// <summary>
	/// Unknown JSON properties are ignored on read, and properties equal to their defaults are left
	/// out on write.
	/// </summary>
	[ImplementsAttribute(new string[]{"com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot"})]
	[JsonIncludeAttribute(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonInclude;", "value", new object[]{(byte)101, "Lcom/fasterxml/jackson/annotation/JsonInclude+Include, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", "NON_DEFAULT"}})]
	[JsonIgnorePropertiesAttribute(new object[]{(byte)64, "Lcom/fasterxml/jackson/annotation/JsonIgnoreProperties;", "ignoreUnknown", true})]
	[SourceFile(null)]
	[NonNestedInnerClass("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
	[Signature("Lcom/draravan/jopt/member/unit/pnd/depot/a<Lcom/draravan/jopt/member/unit/pnd/capacity/ILoadCapacity;>;Lcom/draravan/jopt/member/unit/pnd/depot/resource/IResourceDepot;")]
	public abstract class AbstractResourceDepot : ItemDepot, IResourceDepot
	{
		// Written as perKilometerCostFactorMap and also accepted under the alias
		// getPerKilometerCostFactorMap; left out of JSON when empty.
		[Signature("()Ljava/util/Map<Ljava/lang/String;Ljava/lang/Integer;>;")]
		[JsonPropertyAttribute(new object[]{(byte)64, (string)"Lcom/fasterxml/jackson/annotation/JsonProperty;", (string)"value", (string)"perKilometerCostFactorMap"})]
		[JsonAliasAttribute(new object[]{(byte)64, (string)"Lcom/fasterxml/jackson/annotation/JsonAlias;", (string)"value", new object[]{(byte)91, (string)"getPerKilometerCostFactorMap"}})]
		[DynamicAnnotationAttribute(new object[]{(byte)64, (string)"Lio/swagger/v3/oas/annotations/media/Schema;", (string)"description", (string)"The perKilometerCostFactorMap of the depot.", (string)"name", (string)"perKilometerCostFactorMap", (string)"requiredMode", new object[]{(byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED"}})]
		[JsonIncludeAttribute(new object[]{(byte)64, (string)"Lcom/fasterxml/jackson/annotation/JsonInclude;", (string)"value", new object[]{(byte)101, (string)"Lcom/fasterxml/jackson/annotation/JsonInclude+Include, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", (string)"NON_EMPTY"}})]
		public virtual Map getPerKilometerCostFactorMap()
		{
			return this.perKilometerCostFactorMap;
		}

		private const int DEFAULT_EMPTY_END_OF_ROUTE_FACTOR = 1;

		private const double DEFAULT_CAPACITY_UNIT_FACTOR = 1.0D;

		private const int DEFAULT_PER_KILOMETER_COST_FACTOR = 1;

		// Running sum of matched load that starts at 0 and changes only through
		// addToCurrentTotalMatchLoad, which does not compare it against maximalTotalCapacity.
		private double currentTotalMatchLoad;

		// Maps a load id to its unit factor; JSON uses the getter and setter, not this field.
		[Signature("Ljava/util/Map<Ljava/lang/String;Ljava/lang/Double;>;")]
		[JsonIgnoreAttribute(new object[]{(byte)64, (string)"Lcom/fasterxml/jackson/annotation/JsonIgnore;"})]
		private Map capacityUnitMap;

		[Signature("Ljava/util/Map<Ljava/lang/String;Ljava/lang/Integer;>;")]
		[JsonIgnoreAttribute(new object[]{(byte)64, (string)"Lcom/fasterxml/jackson/annotation/JsonIgnore;"})]
		private Map emptyEndOfRouteFactorMap;

		[Signature("Ljava/util/Map<Ljava/lang/String;Ljava/lang/Integer;>;")]
		[JsonIgnoreAttribute(new object[]{(byte)64, (string)"Lcom/fasterxml/jackson/annotation/JsonIgnore;"})]
		private Map perKilometerCostFactorMap;

		// Slot i holds the capacity whose search index is i. The array stays null until
		// invokeSearchArray or addAndUpdate builds it, and slots without an item stay null.
		private ILoadCapacity[] searchArray;

		// Set once in the constructor, which rejects negative values.
		private double maximalTotalCapacity;

		[HideFromJava]
		public abstract string typeName();

		[HideFromJava]
		public abstract ExchangeDepots visit(com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot nodeDepot, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, long value);

		[HideFromJava]
		public abstract IResourceDepot createWith(List items);

		[Signature("()Ljava/util/Map<Ljava/lang/String;Ljava/lang/Double;>;")]
		[JsonPropertyAttribute(new object[]{(byte)64, (string)"Lcom/fasterxml/jackson/annotation/JsonProperty;", (string)"value", (string)"capacityUnitMap"})]
		[JsonIncludeAttribute(new object[]{(byte)64, (string)"Lcom/fasterxml/jackson/annotation/JsonInclude;", (string)"value", new object[]{(byte)101, (string)"Lcom/fasterxml/jackson/annotation/JsonInclude+Include, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", (string)"NON_EMPTY"}})]
		[DynamicAnnotationAttribute(new object[]{(byte)64, (string)"Lio/swagger/v3/oas/annotations/media/Schema;", (string)"description", (string)"The capacityUnitMap of the depot.", (string)"name", (string)"capacityUnitMap", (string)"requiredMode", new object[]{(byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED"}})]
		public virtual Map getCapacityUnitMap()
		{
			return this.capacityUnitMap;
		}

		// Exposed in JSON as emptyAtEndOfRouteFactorMap, a different name from the backing field.
		[Signature("()Ljava/util/Map<Ljava/lang/String;Ljava/lang/Integer;>;")]
		[JsonPropertyAttribute(new object[]{(byte)64, (string)"Lcom/fasterxml/jackson/annotation/JsonProperty;", (string)"value", (string)"emptyAtEndOfRouteFactorMap"})]
		[DynamicAnnotationAttribute(new object[]{(byte)64, (string)"Lio/swagger/v3/oas/annotations/media/Schema;", (string)"description", (string)"The emptyAtEndOfRouteFactorMap of the depot.", (string)"name", (string)"emptyAtEndOfRouteFactorMap", (string)"requiredMode", new object[]{(byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "NOT_REQUIRED"}})]
		[JsonIncludeAttribute(new object[]{(byte)64, (string)"Lcom/fasterxml/jackson/annotation/JsonInclude;", (string)"value", new object[]{(byte)101, (string)"Lcom/fasterxml/jackson/annotation/JsonInclude+Include, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", (string)"NON_EMPTY"}})]
		public virtual Map getEmptyAtEndOfRouteFactorMap()
		{
			return this.emptyEndOfRouteFactorMap;
		}

		// The maps start empty, so every factor lookup falls back to its default until entries are
		// added. A negative capacity throws, while zero is accepted.
		protected internal AbstractResourceDepot(string id, double maximalTotalCapacity)
			: base(id)
		{
			this.currentTotalMatchLoad = 0.0D;
			this.capacityUnitMap = new HashMap();
			this.emptyEndOfRouteFactorMap = new HashMap();
			this.perKilometerCostFactorMap = new HashMap();
			if (maximalTotalCapacity < 0.0D)
			{
				throw new IllegalStateException("MaximalTotalCapacity is negative.");
			}
			this.maximalTotalCapacity = maximalTotalCapacity;
		}

		// Uses the index already stored on the capacity, which must lie within the current array
		// or the store throws.
		private void storeBySearchIndex(ILoadCapacity capacity)
		{
			searchArray[capacity.getSearchIndex()] = capacity;
		}

		// The item's position in ids becomes both its slot and its recorded search index, e.g. ids
		// {"a","b","c"} puts "b" at 1. An id absent from ids gives -1 from ArrayUtils.indexOf, and
		// the store then throws.
		private void assignSearchIndex(string[] ids, ILoadCapacity capacity)
		{
			int num = ArrayUtils.indexOf(ids, capacity.getId());
			this.searchArray[num] = capacity;
			capacity.setSearchIndex(num);
		}

		public virtual void invokeSearchArray(string[] ids)
		{
			// Replaces any earlier array, so every item is reindexed against the new id order; ids
			// without a matching item leave null slots.
			this.searchArray = new ILoadCapacity[ids.Length];
			((Collection)this.getItems()).stream().forEach((Consumer)new SearchIndexAssigner(this, ids));
		}

		public virtual int getSearchArraySize()
		{
			// Returns 0 when the array was never built, so callers need not check for null.
			if (this.searchArray == null)
			{
				return 0;
			}
			return this.searchArray.Length;
		}

		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/pnd/capacity/ILoadCapacity;>;I)V")]
		public virtual void addAndUpdate(List capacities, int size)
		{
			// Nothing is added when size is zero or negative, not even the capacities.
			if (size <= 0)
			{
				return;
			}
			((ItemDepot)this).add(capacities);
			// The array is sized by the caller and filled from each item's existing search index,
			// e.g. size 3 with items at indices 0 and 2 leaves slot 1 null.
			this.searchArray = new ILoadCapacity[size];
			((Collection)this.getItems()).stream().forEach((Consumer)new SearchIndexSetter(this));
		}

		[Signature("(I)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/capacity/ILoadCapacity;>;")]
		public virtual Optional getLoadCapacityBySearchIndex(int index)
		{
			// An out-of-range index or an unbuilt array yields empty instead of throwing, and a
			// null slot also yields empty through ofNullable.
			if (this.searchArray != null && index >= 0 && index <= this.searchArray.Length - 1)
			{
				return Optional.ofNullable(this.searchArray[index]);
			}
			return Optional.empty();
		}

		public virtual double getCurrentTotalMatchedLoad()
		{
			return this.currentTotalMatchLoad;
		}

		public virtual void addToCurrentTotalMatchLoad(double load)
		{
			this.currentTotalMatchLoad += load;
		}

		public virtual double calculateMatchLoad(string loadId, double load)
		{
			// A missing load id uses factor 1.0, so unknown loads pass through unchanged; factor
			// 2.5 turns load 4 into 10.
			double factor = ((Double)this.getCapacityUnitMap().getOrDefault(loadId, Double.valueOf(1.0D))).doubleValue();
			return load * factor;
		}

		public virtual double inverseCalculateMatchLoad(string loadId, double load)
		{
			// Reverses calculateMatchLoad with the same factor lookup: 10 / 2.5 gives back 4.
			double factor = ((Double)this.getCapacityUnitMap().getOrDefault(loadId, Double.valueOf(1.0D))).doubleValue();
			return load / factor;
		}

		[JsonPropertyAttribute(new object[]{(byte)64, (string)"Lcom/fasterxml/jackson/annotation/JsonProperty;", (string)"value", (string)"maximalUnitMatchedCapacity"})]
		[JsonIncludeAttribute(new object[]{(byte)64, (string)"Lcom/fasterxml/jackson/annotation/JsonInclude;", (string)"value", new object[]{(byte)101, (string)"Lcom/fasterxml/jackson/annotation/JsonInclude+Include, jopt/core-7/5/2-j8-SNAPSHOT-with-dep-pg-legacy, Version=0/0/0/0, Culture=neutral, PublicKeyToken=null;", (string)"NON_EMPTY"}})]
		[DynamicAnnotationAttribute(new object[]{(byte)64, (string)"Lio/swagger/v3/oas/annotations/media/Schema;", (string)"description", (string)"The maximal unit matched total capacity of the depot.", (string)"name", (string)"maximalUnitMatchedCapacity", (string)"requiredMode", new object[]{(byte)101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED"}})]
		public virtual double getMaximalTotalCapacity()
		{
			return this.maximalTotalCapacity;
		}

		public virtual void add(string loadId, double unitFactor)
		{
			if (loadId == null || loadId.Length == 0)
			{
				throw new IllegalStateException("Load id is empty or null.");
			}
			// Requiring a positive factor keeps inverseCalculateMatchLoad from dividing by zero
			// for factors set through this method.
			if (unitFactor <= 0.0D)
			{
				throw new IllegalStateException("LoadValue is negative or zero.");
			}
			// A later call with the same load id replaces the earlier factor.
			this.capacityUnitMap.put(loadId, Double.valueOf(unitFactor));
		}

		[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Double;>;)V")]
		public virtual void setCapacityUnitMap(Map map)
		{
			// Stores the caller's map reference itself, so later changes by the caller show up in
			// lookups; unlike add, no factor checks are made.
			this.capacityUnitMap = map;
		}

		[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Integer;>;)V")]
		public virtual void setEmptyAtEndOfRouteFactorMap(Map map)
		{
			this.emptyEndOfRouteFactorMap = map;
		}

		public virtual int getEmtpyAtEndOfRouteFactor(string loadId)
		{
			// A missing load id falls back to 1.
			return ((Integer)this.getEmptyAtEndOfRouteFactorMap().getOrDefault(loadId, Integer.valueOf(1))).intValue();
		}

		public virtual int getPerKilometerCostFactor(string loadId)
		{
			// A missing load id falls back to 1.
			return ((Integer)this.getPerKilometerCostFactorMap().getOrDefault(loadId, Integer.valueOf(1))).intValue();
		}

		[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override Optional mergeItem(IPNDItem item1, IPNDItem item2)
		{
			// Casts both items to ILoadCapacity and uses the typed overload; an item of any other
			// type throws on the cast.
			return this.mergeItem((ILoadCapacity)item1, (ILoadCapacity)item2);
		}

		[Signature("(Lcom/draravan/jopt/member/unit/pnd/capacity/ILoadCapacity;Lcom/draravan/jopt/member/unit/pnd/capacity/ILoadCapacity;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/capacity/ILoadCapacity;>;")]
		public virtual Optional mergeItem(ILoadCapacity capacity1, ILoadCapacity capacity2)
		{
			// Merging happens only for two non-null capacities with equal ids, otherwise the
			// result is empty; the combining itself is done by capacity1.merge.
			if (capacity1 != null && capacity2 != null && capacity1.getId().Equals(capacity2.getId()))
			{
				return capacity1.merge(capacity2);
			}
			return Optional.empty();
		}

		[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public virtual bool remove(ILoadCapacity capacity)
		{
			// Typed overload that hands the capacity straight to ItemDepot.
			return base.remove(capacity);
		}

		[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public virtual bool add(ILoadCapacity capacity)
		{
			// Typed overload that hands the capacity straight to ItemDepot.
			return base.add((IPNDItem)capacity);
		}

		[SpecialName]
		private sealed class SearchIndexAssigner : Consumer
		{
			[SpecialName]
			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}

			private readonly AbstractResourceDepot depot;

			private readonly string[] ids;

			internal SearchIndexAssigner(AbstractResourceDepot depot, string[] ids)
			{
				this.depot = depot;
				this.ids = ids;
			}

			public void accept(object item)
			{
				this.depot.assignSearchIndex(this.ids, (ILoadCapacity)item);
			}
		}

		[SpecialName]
		private sealed class SearchIndexSetter : Consumer
		{
			[SpecialName]
			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}

			private readonly AbstractResourceDepot depot;

			internal SearchIndexSetter(AbstractResourceDepot depot)
			{
				this.depot = depot;
			}

			public void accept(object item)
			{
				this.depot.storeBySearchIndex((ILoadCapacity)item);
			}
		}
	}
}
