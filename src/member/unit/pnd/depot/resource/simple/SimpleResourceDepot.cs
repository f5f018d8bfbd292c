/*
 * A concrete resource depot that matches a node depot's loads against its own load capacities and
 * wraps the outcome in depots built by createWith. visit passes the node depot's items to
 * visitLoads. For each load, visitLoads looks up a capacity by search index and lets that capacity
 * process the load within the remaining headroom. It then collects the resulting loads, capacities
 * and exchange records. The headroom starts as maximal total capacity minus current matched load
 * and is carried from one load to the next, so the order of the loads affects the outcome. postAdd
 * keeps the running matched-load total in step as capacities are added.
 */
namespace com.draravan.jopt.member.unit.pnd.depot.resource.simple
{
	[global::IKVM.Attributes.NonNestedInnerClassAttribute("io.swagger.v3.oas.annotations.media.Schema$RequiredMode")]
	[global::IKVM.Attributes.SourceFileAttribute("SimpleResourceDepot.java")]
	[global::com.fasterxml.jackson.annotation.JsonTypeNameAttribute("SimpleResourceDepot")]
	public partial class SimpleResourceDepot : global::com.draravan.jopt.member.unit.pnd.depot.resource.AbstractResourceDepot
	{
		/// <summary>
		/// This is the same string as the JsonTypeName attribute and the value typeName returns, so
		/// keep all three equal when renaming.
		/// </summary>
		public const string TYPE_NAME = "SimpleResourceDepot";

		/// <summary>
		/// Jackson creator: the JSON fields depotId and maximalUnitMatchedCapacity become the base
		/// constructor's id and capacity limit. createWith passes getMaximalTotalCapacity into that
		/// same slot.
		/// </summary>
		[global::com.fasterxml.jackson.annotation.JsonCreatorAttribute()]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SimpleResourceDepot([global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("depotId")] string depot, [global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("maximalUnitMatchedCapacity")] double c)
			: base(depot, c)
		{
		}

		/// <summary>
		/// Packs one visit pass's outcome: the node depot rebuilt from the processed loads, this
		/// depot rebuilt from the visited capacities, and the exchange records in the order they
		/// were collected.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/member/unit/pnd/depot/resource/IResourceDepot;Lcom/draravan/jopt/member/unit/pnd/depot/node/INodeDepot;Ljava/util/List<Lcom/draravan/jopt/member/unit/pnd/load/ILoad;>;Ljava/util/List<Lcom/draravan/jopt/member/unit/pnd/capacity/ILoadCapacity;>;Ljava/util/List<Lcom/draravan/jopt/member/unit/pnd/loadexchange/VisitLoadCapacityExchangeHelper;>;)Lcom/draravan/jopt/member/unit/pnd/loadexchange/a;")]
		private static global::com.draravan.jopt.member.unit.pnd.loadexchange.ExchangeDepots createVisitDepotExchangeHelper(global::com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot ird, global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot ind, global::java.util.List loadFinals, global::java.util.List lcFinals, global::java.util.List loadExchanges)
		{
			return new global::com.draravan.jopt.member.unit.pnd.loadexchange.ExchangeDepots(ind.createWith(loadFinals), ird.createWith(lcFinals), loadExchanges);
		}

		/// <summary>
		/// Builds the record for a load that no capacity matched. A request counts its load value
		/// as underload, and anything else counts it as overload; the capacity slot is null and the
		/// last two numeric arguments are zero. Example: a request of 7 gives underload 7.0,
		/// overload 0.0 and the codes [noMatchUnderloadCode]. A non-request of 7 gives 0.0, 7.0 and
		/// [noMatchOverloadCode].
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper getUnmatcheLoadHelper(global::com.draravan.jopt.member.unit.pnd.load.ILoad il)
		{
			int isUnderload = 0;
			var d1 = 0.0;
			int isOverload = 0;
			var d2 = 0.0;
			if (il.isRequest())
			{
				isUnderload = 1;
				d1 = (double) il.getLoadValue();
			}
			else
			{
				isOverload = 1;
				d2 = (double) il.getLoadValue();
			}

			// Exactly one of the two flags is set above, so the list always holds a single code.
			var objs = new global::java.util.ArrayList();
			if (0 != isUnderload)
			{
				objs.add(global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode.noMatchUnderloadCode);
			}

			if (0 != isOverload)
			{
				objs.add(global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper.ExchangeCode.noMatchOverloadCode);
			}

			return new global::com.draravan.jopt.member.unit.pnd.loadexchange.VisitLoadCapacityExchangeHelper(il, (global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity) null, d1, d2, 0.0f, 0L, objs);
		}

		/// <summary>
		/// Id accessor that GetIdFunction wraps.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static string getLoadCapacityId(global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity ilc)
		{
			return ilc.getId();
		}

		/// <summary>
		/// True when the capacity's id is not in targetDepotIds, which List.contains checks with
		/// equals.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static bool isNotContained(global::java.util.List targetDepotIds, global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity ilc)
		{
			return !targetDepotIds.contains(ilc.getId());
		}

		/// <summary>
		/// Adds the match load of the capacity's current load, as calculateMatchLoad computes it,
		/// to the depot's running total. ItemDepot.add reaches this through the bridge overload
		/// below after an append or a merge. On a merge, the incoming capacity's value is the one
		/// added.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void postAdd(global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity ilc)
		{
			var d = (double) this.calculateMatchLoad(ilc.getId(), ilc.getCurrentLoad());
			this.addToCurrentTotalMatchLoad(d);
		}

		/// <summary>
		/// Makes one pass over the loads in list order. A load with no capacity at its search index
		/// becomes an unmatched record. Any other load is visited by its capacity, which returns
		/// the processed load, the updated capacity and an exchange record. At the end, loadFinals
		/// holds one load per input load, lcFinals one capacity per matched load, and list the
		/// unmatched records plus the non-empty exchanges.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/draravan/jopt/member/unit/pnd/load/ILoad;>;Lcom/draravan/jopt/member/unit/pnd/depot/resource/IResourceDepot;Lcom/draravan/jopt/member/unit/pnd/depot/node/INodeDepot;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;J)Lcom/draravan/jopt/member/unit/pnd/loadexchange/a;")]
		private static global::com.draravan.jopt.member.unit.pnd.loadexchange.ExchangeDepots visitLoads(global::java.util.List loads, global::com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot ird, global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot ind, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute ile, long optimzeTimestamp)
		{
			var lcFinals = new global::java.util.ArrayList(100);
			var loadFinals = new global::java.util.ArrayList(100);
			var list = new global::java.util.ArrayList(100);
			var list2 = new global::java.util.ArrayList();
			var d = (double) ird.getCurrentTotalMatchedLoad();
			var d2 = (double) ird.getMaximalTotalCapacity();
			// d3 is the remaining headroom. Example: a maximal total capacity of 100 with 40
			// already matched leaves 60.
			var d3 = d2 - d;
			var iterator = loads.iterator();
			while (iterator.hasNext())
			{
				var item = (global::com.draravan.jopt.member.unit.pnd.load.ILoad) iterator.next();
				var searchIndex = item.getSearchIndex();
				// The lookup uses the load's search index on the resource depot, not the load's
				// id.
				var opt = ird.getLoadCapacityBySearchIndex(searchIndex);
				if (!opt.isPresent())
				{
					// For an unmatched load, the original load passes through unchanged and its
					// record goes into both lists, but lcFinals gets nothing.
					var byLoad = getUnmatcheLoadHelper(item);
					loadFinals.add(byLoad.Load());
					list.add(byLoad);
					list2.add(byLoad);
				}
				else
				{
					var ilc = (global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity) opt.get();
					// The load's match load before the visit, used below to measure how far the
					// visit changed it.
					var num2 = (double) ird.calculateMatchLoad(item.getId(), item.getLoadValue());
					// The capacity sees the headroom left after all earlier loads in this pass.
					var visitExchange = ilc.visit(item, ird, d3, ile, optimzeTimestamp);
					var next = visitExchange.Load();
					loadFinals.add(next);
					var lc = visitExchange.LoadCapacity();
					lcFinals.add(lc);
					var num3 = (double) ird.calculateMatchLoad(next.getId(), next.getLoadValue());
					// num4 is the match load before the visit minus the match load after it.
					// Example: 10 before and 4 after gives 6, so with 60 headroom a resulting
					// request raises it to 66, and any other resulting load lowers it to 54.
					var num4 = num2 - num3;
					if (next.isRequest())
					{
						d3 += num4;
					}
					else
					{
						d3 -= num4;
					}

					// list2 collects every exchange but is not returned; only exchanges for which
					// IsEmpty does not hold are added to the returned list.
					list2.add(visitExchange);
					if (!visitExchange.IsEmpty())
					{
						list.add(visitExchange);
					}
				}
			}

			// Capacities that no load reached are absent from lcFinals, so the rebuilt resource
			// depot holds only the capacities visited in this pass.
			return createVisitDepotExchangeHelper(ird, ind, loadFinals, lcFinals, list);
		}

		/// <summary>
		/// The long argument is passed through as the optimisation timestamp to each capacity
		/// visit.
		/// </summary>
		/// <summary>
		/// A depot with the same id, capacity limit and factor maps holding the given capacities.
		/// Its matched load is recomputed from them, and its search array keeps this depot's size
		/// and the capacities' search indices.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/draravan/jopt/member/unit/pnd/capacity/ILoadCapacity;>;)Lcom/draravan/jopt/member/unit/pnd/depot/resource/IResourceDepot;")]
		public override global::com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot createWith(global::java.util.List items)
		{
			// The new depot starts with no capacities of its own, taking this depot's id and
			// maximal total capacity, and gets its capacities only from items.
			SimpleResourceDepot depot = new SimpleResourceDepot(this.getDepotId(), this.getMaximalTotalCapacity());
			depot.setCapacityUnitMap(this.getCapacityUnitMap());
			depot.setEmptyAtEndOfRouteFactorMap(this.getEmptyAtEndOfRouteFactorMap());
			// Cost factors are copied entry by entry with putAll into the new depot's map, while
			// the other two maps are passed through setters.
			depot.getPerKilometerCostFactorMap().putAll(this.getPerKilometerCostFactorMap());
			// With a positive search array size, the items go through addAndUpdate with that size.
			// Otherwise each item goes through ItemDepot.add, which merges capacities with the
			// same id and calls postAdd.
			if (this.getSearchArraySize() > 0)
			{
				depot.addAndUpdate(items, this.getSearchArraySize());
			}
			else
			{
				((global::com.draravan.jopt.member.unit.pnd.depot.ItemDepot)depot).add(items);
			}
			return depot;
		}

		/// <summary>
		/// Treats every item of the node depot as a load and runs one visitLoads pass with this
		/// depot as the resource side.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override global::com.draravan.jopt.member.unit.pnd.loadexchange.ExchangeDepots visit(global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot ind, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, long l)
		{
			var items = ind.getItems();
			return visitLoads(items, this, ind, iler, l);
		}

		/// <summary>
		/// Swagger marks typeName as required, with this literal as both default and example, and
		/// Jackson writes it under the typeName property.
		/// </summary>
		[global::IKVM.Attributes.DynamicAnnotationAttribute(new object[] { (byte) 64, "Lio/swagger/v3/oas/annotations/media/Schema;", "description", "The typeName of the object", "name", "typeName", "requiredMode", new object[] { (byte) 101, "Lio/swagger/v3/oas/annotations/media/Schema$RequiredMode;", "REQUIRED" }, "defaultValue", "SimpleResourceDepot", "example", "SimpleResourceDepot" })]
		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("typeName")]
		public override string typeName()
		{
			return "SimpleResourceDepot";
		}

		/// <summary>
		/// The text form comes from DepotReportHelper.DescribeResourceDepot.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return global::com.draravan.jopt.member.unit.pnd.util.DepotReportHelper.DescribeResourceDepot((global::com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot) this);
		}

		/// <summary>
		/// Bridge from ItemDepot's untyped hook to the typed postAdd. The cast throws
		/// InvalidCastException for any item that is not an ILoadCapacity.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override void postAdd(global::com.draravan.jopt.member.unit.pnd.IPNDItem item)
		{
			this.postAdd((global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity) item);
		}

		/// <summary>
		/// Java-style enum with three fixed instances, PRIORITY, BALANCE and FULL_LOADS, at
		/// ordinals 0, 1 and 2.
		/// </summary>
		[global::System.Serializable]
		[global::IKVM.Attributes.InnerClassAttribute(null, global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		[global::IKVM.Attributes.SignatureAttribute("Ljava/lang/Enum<Lcom/draravan/jopt/member/unit/pnd/depot/resource/simple/SimpleResourceDepot$SupplyConflictStrategy;>;")]
		[global::IKVM.Attributes.SourceFileAttribute("SimpleResourceDepot.java")]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
		public sealed class SupplyConflictStrategy : global::java.lang.Enum
		{
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			internal static global::com.draravan.jopt.member.unit.pnd.depot.resource.simple.SimpleResourceDepot.SupplyConflictStrategy PriorityInstance;
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			internal static global::com.draravan.jopt.member.unit.pnd.depot.resource.simple.SimpleResourceDepot.SupplyConflictStrategy BalanceInstance;
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			internal static global::com.draravan.jopt.member.unit.pnd.depot.resource.simple.SimpleResourceDepot.SupplyConflictStrategy FullLoadsInstance;
			/// <summary>
			/// Holds the instances in declaration order, and values() clones this array so callers
			/// cannot change the shared one.
			/// </summary>
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
			private static global::com.draravan.jopt.member.unit.pnd.depot.resource.simple.SimpleResourceDepot.SupplyConflictStrategy[] allValues;

			/// <summary>
			/// The body is empty because calling the method is enough to make the static
			/// constructor run, which creates the instances.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::System.Runtime.CompilerServices.SpecialName]
			public static void EnsureInitialized()
			{
			}

			[global::IKVM.Attributes.SignatureAttribute("()V")]
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private SupplyConflictStrategy(global::System.String s, int i)
				: base(s, i)
			{
				global::System.GC.KeepAlive(this);
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static global::com.draravan.jopt.member.unit.pnd.depot.resource.simple.SimpleResourceDepot.SupplyConflictStrategy[] values()
			{
				return (global::com.draravan.jopt.member.unit.pnd.depot.resource.simple.SimpleResourceDepot.SupplyConflictStrategy[]) global::com.draravan.jopt.member.unit.pnd.depot.resource.simple.SimpleResourceDepot.SupplyConflictStrategy.allValues.Clone();
			}

			/// <summary>
			/// Resolves the name through java.lang.Enum.valueOf. Valid names are the upper-case
			/// strings given in the static constructor, and an unknown name throws.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static global::com.draravan.jopt.member.unit.pnd.depot.resource.simple.SimpleResourceDepot.SupplyConflictStrategy valueOf(global::System.String s)
			{
				return (global::com.draravan.jopt.member.unit.pnd.depot.resource.simple.SimpleResourceDepot.SupplyConflictStrategy) global::java.lang.Enum.valueOf(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.pnd.depot.resource.simple.SimpleResourceDepot.SupplyConflictStrategy>.Value, s);
			}

			/// <summary>
			/// The instances are created before allValues is filled, because the array would
			/// otherwise hold nulls.
			/// </summary>
			static SupplyConflictStrategy()
			{
				global::com.draravan.jopt.member.unit.pnd.depot.resource.simple.SimpleResourceDepot.SupplyConflictStrategy.PriorityInstance = new global::com.draravan.jopt.member.unit.pnd.depot.resource.simple.SimpleResourceDepot.SupplyConflictStrategy("PRIORITY", 0);
				global::com.draravan.jopt.member.unit.pnd.depot.resource.simple.SimpleResourceDepot.SupplyConflictStrategy.BalanceInstance = new global::com.draravan.jopt.member.unit.pnd.depot.resource.simple.SimpleResourceDepot.SupplyConflictStrategy("BALANCE", 1);
				global::com.draravan.jopt.member.unit.pnd.depot.resource.simple.SimpleResourceDepot.SupplyConflictStrategy.FullLoadsInstance = new global::com.draravan.jopt.member.unit.pnd.depot.resource.simple.SimpleResourceDepot.SupplyConflictStrategy("FULL_LOADS", 2);
				global::com.draravan.jopt.member.unit.pnd.depot.resource.simple.SimpleResourceDepot.SupplyConflictStrategy.allValues = new global::com.draravan.jopt.member.unit.pnd.depot.resource.simple.SimpleResourceDepot.SupplyConflictStrategy[3]
					{
						global::com.draravan.jopt.member.unit.pnd.depot.resource.simple.SimpleResourceDepot.SupplyConflictStrategy.PriorityInstance, global::com.draravan.jopt.member.unit.pnd.depot.resource.simple.SimpleResourceDepot.SupplyConflictStrategy.BalanceInstance, global::com.draravan.jopt.member.unit.pnd.depot.resource.simple.SimpleResourceDepot.SupplyConflictStrategy.FullLoadsInstance
					};
			}

			/// <summary>
			/// Java-facing constants, each getter returning the instance made in the static
			/// constructor.
			/// </summary>
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			public static global::com.draravan.jopt.member.unit.pnd.depot.resource.simple.SimpleResourceDepot.SupplyConflictStrategy PRIORITY
			{
				[global::IKVM.Attributes.HideFromJavaAttribute]
				get
				{
					return global::com.draravan.jopt.member.unit.pnd.depot.resource.simple.SimpleResourceDepot.SupplyConflictStrategy.PriorityInstance;
				}
			}

			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			public static global::com.draravan.jopt.member.unit.pnd.depot.resource.simple.SimpleResourceDepot.SupplyConflictStrategy BALANCE
			{
				[global::IKVM.Attributes.HideFromJavaAttribute]
				get
				{
					return global::com.draravan.jopt.member.unit.pnd.depot.resource.simple.SimpleResourceDepot.SupplyConflictStrategy.BalanceInstance;
				}
			}

			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			public static global::com.draravan.jopt.member.unit.pnd.depot.resource.simple.SimpleResourceDepot.SupplyConflictStrategy FULL_LOADS
			{
				[global::IKVM.Attributes.HideFromJavaAttribute]
				get
				{
					return global::com.draravan.jopt.member.unit.pnd.depot.resource.simple.SimpleResourceDepot.SupplyConflictStrategy.FullLoadsInstance;
				}
			}

			/// <summary>
			/// Each number equals the ordinal of the instance with the same name.
			/// </summary>
			[global::System.Serializable]
			[global::IKVM.Attributes.HideFromJavaAttribute]
			public enum __Enum
			{
				PRIORITY = 0,
				BALANCE = 1,
				FULL_LOADS = 2
			}
		}

		/// <summary>
		/// Maps a capacity to its id through getLoadCapacityId, and compose and andThen are
		/// Function's composition methods.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class GetIdFunction : global::java.util.function.Function
		{
			internal GetIdFunction()
			{
			}

			public global::System.Object apply(global::System.Object o)
			{
				return global::com.draravan.jopt.member.unit.pnd.depot.resource.simple.SimpleResourceDepot.getLoadCapacityId((global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity) o);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function function)
			{
				return global::java.util.function.Function.__Helper.compose((global::java.util.function.Function) this, function);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function function)
			{
				return global::java.util.function.Function.__Helper.andThen((global::java.util.function.Function) this, function);
			}
		}

		/// <summary>
		/// Keeps capacities whose id is not in targetIds, using isNotContained.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class NotInListPredicate : global::java.util.function.Predicate
		{
			private readonly global::java.util.List targetIds;

			internal NotInListPredicate(global::java.util.List obj0)
			{
				this.targetIds = obj0;
			}

			public bool test(global::System.Object o)
			{
				return global::com.draravan.jopt.member.unit.pnd.depot.resource.simple.SimpleResourceDepot.isNotContained(this.targetIds, (global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity) o);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate predicate)
			{
				return global::java.util.function.Predicate.__Helper.and((global::java.util.function.Predicate) this, predicate);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__Helper.negate((global::java.util.function.Predicate) this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate predicate)
			{
				return global::java.util.function.Predicate.__Helper.or((global::java.util.function.Predicate) this, predicate);
			}
		}

		/// <summary>
		/// Adds each capacity it receives to the captured resource depot through that depot's add.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class AddToDepotConsumer : global::java.util.function.Consumer
		{
			private readonly global::com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot depot;

			internal AddToDepotConsumer(global::com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot obj0)
			{
				this.depot = obj0;
			}

			public void accept(global::System.Object o)
			{
				this.depot.add((global::com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity) o);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer consumer)
			{
				return global::java.util.function.Consumer.__Helper.andThen((global::java.util.function.Consumer) this, consumer);
			}
		}
	}
}
