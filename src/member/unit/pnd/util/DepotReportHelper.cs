/*
 * Takes the load ids held in an entity's node depots and hands them to the search of each resource
 * depot and node depot in that entity. It also formats loads, load capacities and depots as text.
 * SearchEntityDepots drives the search: it gathers the ids first, stops if there are none, then
 * streams the entity's elements twice, once for resources and once for nodes, keeping only
 * elements whose depot Optional is present. The nested classes are the stream stages, and each
 * forwards to one private static method. No state is kept between calls.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;

namespace com.draravan.jopt.member.unit.pnd.util;

[SourceFile(null)]
public class DepotReportHelper : Object
{
	/// <summary>
	/// Both searches receive the same id array, built once from node depot items, so resource
	/// depots are searched with ids taken from node depots.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void SearchEntityDepots(com.draravan.jopt.member.bucket.entity.IEntity ie)
	{
		string[] array = CollectLoadIds(ie);
		// With no ids, no depot is searched at all, not even the resource depots.
		if (array.Length == 0)
		{
			return;
		}
		// Keep resource elements, fetch each one's depot Optional, drop the empty ones and unwrap
		// the rest into IResourceDepot values.
		List list = (List)((Collection)ie.getAllEntityElements()).stream().filter(new ResourceElementFilter()).map(new ElementToResourceMapper())
			.map(new ResourceToDepotMapper())
			.filter(new PresentOptionalFilter())
			.map(new OptionalResourceDepotMapper())
			.collect(Collectors.toList());
		// Resource depots are searched before node depots.
		SearchResourceDepots(array, list);
		// Same pipeline for node elements; this second pass yields the very node depots whose
		// items supplied the ids.
		List list2 = (List)((Collection)ie.getAllEntityElements()).stream().filter(new NodeElementFilter()).map(new ElementToNodeCaster())
			.map(new NodeToDepotMapper())
			.filter(new PresentOptionalFilter())
			.map(new OptionalNodeDepotMapper())
			.collect(Collectors.toList());
		SearchNodeDepots(array, list2);
	}

	/// <summary>
	/// Short form with only id and type, each followed by " /".
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string DescribeLoadSummary(com.draravan.jopt.member.unit.pnd.load.ILoad il)
	{
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.append(" Id: ").append(il.getId()).append(" /");
		stringBuilder.append(" Type: ").append(il.typeName()).append(" /");
		return ((object)stringBuilder).ToString();
	}

	/// <summary>
	/// Full description without a note; the empty string makes DescribeLoadWithNote end right after
	/// the priority.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string DescribeLoad(com.draravan.jopt.member.unit.pnd.load.ILoad il)
	{
		return DescribeLoadWithNote(il, "");
	}

	/// <summary>
	/// Fields are joined as " Label: value /", with priority last and no trailing separator.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string DescribeLoadWithNote(com.draravan.jopt.member.unit.pnd.load.ILoad il, string str)
	{
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.append(" Id: ").append(il.getId()).append(" /");
		stringBuilder.append(" Type: ").append(il.typeName()).append(" /");
		stringBuilder.append(" Desired Load Exchange: ").append(il.getLoadValue())
			.append(" /");
		stringBuilder.append(" IsRequest: ").append(il.isRequest()).append(" /");
		stringBuilder.append(" IsFuzzy: ").append(il.isFuzzyVisit()).append(" /");
		stringBuilder.append(" Priority: ").append(il.getPriority());
		// A non-empty note is appended directly after the priority with no separator, so the
		// caller must supply any spacing.
		if (!String.instancehelper_isEmpty(str))
		{
			stringBuilder.append(str);
		}
		return ((object)stringBuilder).ToString();
	}

	/// <summary>
	/// Reports id, type, current load and maximal individual capacity, each ending in " /".
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string DescribeLoadCapacity(com.draravan.jopt.member.unit.pnd.capacity.ILoadCapacity ilc)
	{
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.append(" Id: ").append(ilc.getId()).append(" /");
		stringBuilder.append(" Type: ").append(ilc.typeName()).append(" /");
		stringBuilder.append(" Load: ").append(ilc.getCurrentLoad()).append(" /");
		stringBuilder.append(" maxCapacity: ").append(ilc.getMaximalIndividualLoadCapacity())
			.append(" /");
		return ((object)stringBuilder).ToString();
	}

	/// <summary>
	/// Unchecked cast, reached only after NodeElementFilter has accepted the element.
	/// </summary>
	[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
	private static com.draravan.jopt.member.unit.node.INode CastElementToNode(IOptimizationElement element)
	{
		return (com.draravan.jopt.member.unit.node.INode)(object)element;
	}

	/// <summary>
	/// Copies the set into a new array of exactly its size; element order follows the set's
	/// iteration order.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Signature("(Ljava/util/Set<Ljava/lang/String;>;)[Ljava/lang/String;")]
	private static string[] ToStringArray(Set loadIds)
	{
		string[] array = new string[loadIds.size()];
		return (string[])(object)loadIds.toArray((object[])array);
	}

	/// <summary>
	/// Runs one node depot's search over the full id array.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
	private static void InvokeNodeDepotSearch(string[] loadIds, com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot depot)
	{
		depot.invokeSearchArray(loadIds);
	}

	/// <summary>
	/// Runs one resource depot's search over the full id array.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
	private static void InvokeResourceDepotSearch(string[] loadIds, com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot depot)
	{
		depot.invokeSearchArray(loadIds);
	}

	/// <summary>
	/// Applies ResourceDepotSearcher to each depot in list order.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Signature("([Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/member/unit/pnd/depot/resource/IResourceDepot;>;)V")]
	private static void SearchResourceDepots(string[] loadIds, List depots)
	{
		((Collection)depots).stream().forEach(new ResourceDepotSearcher(loadIds));
	}

	/// <summary>
	/// Gathers the id of every load item in every present node depot of the entity's nodes; an
	/// entity without node depots gives an empty array.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static string[] CollectLoadIds(com.draravan.jopt.member.bucket.entity.IEntity entity)
	{
		// flatMap merges each depot's item list into one stream of loads, and collecting into a
		// set drops duplicates, so a load listed in two depots appears once.
		Set loadIds = (Set)((Collection)entity.getAllEntityElements()).stream().filter(new NodeTypeFilter()).map(new ElementToNodeMapper())
			.map(new NodeToDepotMapper())
			.filter(new PresentOptionalFilter())
			.map(new OptionalNodeDepotMapper())
			.map(new NodeDepotItemsMapper())
			.flatMap(new ListToStreamMapper())
			.map(new LoadIdMapper())
			.collect(Collectors.toSet());
		return ToStringArray(loadIds);
	}

	/// <summary>
	/// Same type test as IsNode; this one serves the node pass of SearchEntityDepots, while IsNode
	/// serves CollectLoadIds.
	/// </summary>
	[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
	private static bool IsNodeElement(IOptimizationElement element)
	{
		return element is com.draravan.jopt.member.unit.node.INode;
	}

	/// <summary>
	/// Item list of one node depot; LoadIdMapper later reads each element as an ILoad.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
	private static List GetNodeDepotItems(com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot depot)
	{
		return depot.getItems();
	}

	/// <summary>
	/// Applies NodeDepotSearcher to each depot in list order.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Signature("([Ljava/lang/String;Ljava/util/List<Lcom/draravan/jopt/member/unit/pnd/depot/node/INodeDepot;>;)V")]
	private static void SearchNodeDepots(string[] loadIds, List depots)
	{
		((Collection)depots).stream().forEach(new NodeDepotSearcher(loadIds));
	}

	/// <summary>
	/// Unchecked cast, reached only after ResourceElementFilter has accepted the element.
	/// </summary>
	[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
	private static com.draravan.jopt.member.unit.resource.IResource CastToResource(IOptimizationElement element)
	{
		return (com.draravan.jopt.member.unit.resource.IResource)(object)element;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
	private static string GetLoadId(com.draravan.jopt.member.unit.pnd.load.ILoad load)
	{
		return load.getId();
	}

	/// <summary>
	/// Type test that selects resources for the resource depot pass.
	/// </summary>
	[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
	private static bool IsResource(IOptimizationElement element)
	{
		return element is com.draravan.jopt.member.unit.resource.IResource;
	}

	/// <summary>
	/// Same cast as CastElementToNode, used in CollectLoadIds after NodeTypeFilter.
	/// </summary>
	[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
	private static com.draravan.jopt.member.unit.node.INode MapElementToNode(IOptimizationElement element)
	{
		return (com.draravan.jopt.member.unit.node.INode)(object)element;
	}

	[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
	private static bool IsNode(IOptimizationElement element)
	{
		return element is com.draravan.jopt.member.unit.node.INode;
	}

	/// <summary>
	/// Private and empty, so the class is reached only through its static methods.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private DepotReportHelper()
	{
	}

	/// <summary>
	/// The header line holds id, type, maximal total capacity and used capacity; the space appended
	/// after the type puts two spaces before " / MaxTotalCapacity".
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string DescribeResourceDepot(com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot ird)
	{
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.append("Id: ").append(ird.getDepotId());
		stringBuilder.append(" / Type: ").append(ird.typeName()).append(" ");
		stringBuilder.append(" / MaxTotalCapacity: ").append(ird.getMaximalTotalCapacity());
		stringBuilder.append(" / UsedCapacity: ").append(ird.getCurrentTotalMatchedLoad());
		// With no items, the result is only the header.
		List items = ird.getItems();
		if (!items.isEmpty())
		{
			int num = 0;
			while (num < items.size())
			{
				// Each item gets a numbered block, e.g. two items give "\n(0) LoadCapacity:
				// \n<first>\n\n(1) LoadCapacity: \n<second>", with each item's text coming from
				// its own string form.
				stringBuilder.append("\n(").append(num).append(") LoadCapacity: \n").append(items.get(num));
				// The separator goes only between items, so no newline is added after the last
				// one.
				if (num < items.size() - 1)
				{
					stringBuilder.append("\n");
				}
				num++;
			}
		}
		return ((object)stringBuilder).ToString();
	}

	/// <summary>
	/// Single-line form; unlike the resource variant, the loads are written through the list's own
	/// string form rather than as numbered blocks.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string DescribeNodeDepot(com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot ind)
	{
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.append("Id: ").append(ind.getDepotId());
		stringBuilder.append(" / Type: ").append(ind.typeName());
		List items = ind.getItems();
		stringBuilder.append(" / Loads: ").append((object)items);
		return ((object)stringBuilder).ToString();
	}

	/// <summary>
	/// Stream predicate for CollectLoadIds; and, negate and or forward to the shared Predicate
	/// default methods, so it combines like any Java predicate.
	/// </summary>
	[SpecialName]
	private sealed class NodeTypeFilter : Predicate
	{
		internal NodeTypeFilter()
		{
		}

		public bool test(object element)
		{
			return DepotReportHelper.IsNode((IOptimizationElement)element);
		}

		[SpecialName]
		public Predicate and(Predicate other)
		{
			return Predicate.__DefaultMethods.and(this, other);
		}

		[SpecialName]
		public Predicate negate()
		{
			return Predicate.__DefaultMethods.negate(this);
		}

		[SpecialName]
		public Predicate or(Predicate other)
		{
			return Predicate.__DefaultMethods.or(this, other);
		}
	}

	/// <summary>
	/// Function stage that casts each element to INode for CollectLoadIds.
	/// </summary>
	[SpecialName]
	private sealed class ElementToNodeMapper : Function
	{
		internal ElementToNodeMapper()
		{
		}

		public object apply(object element)
		{
			return DepotReportHelper.MapElementToNode((IOptimizationElement)element);
		}

		[SpecialName]
		public Function compose(Function other)
		{
			return Function.__DefaultMethods.compose(this, other);
		}

		[SpecialName]
		public Function andThen(Function other)
		{
			return Function.__DefaultMethods.andThen(this, other);
		}
	}

	/// <summary>
	/// Maps a node to its depot Optional; both node pipelines use it, and PresentOptionalFilter
	/// then removes the empty results.
	/// </summary>
	[SpecialName]
	private sealed class NodeToDepotMapper : Function
	{
		internal NodeToDepotMapper()
		{
		}

		public object apply(object node)
		{
			return ((com.draravan.jopt.member.unit.node.INode)node).getNodeDepot();
		}

		[SpecialName]
		public Function compose(Function other)
		{
			return Function.__DefaultMethods.compose(this, other);
		}

		[SpecialName]
		public Function andThen(Function other)
		{
			return Function.__DefaultMethods.andThen(this, other);
		}
	}

	/// <summary>
	/// Drops empty Optionals, so the unwrap stages that follow never call get() on an empty one,
	/// which would throw.
	/// </summary>
	[SpecialName]
	private sealed class PresentOptionalFilter : Predicate
	{
		internal PresentOptionalFilter()
		{
		}

		public bool test(object optional)
		{
			return ((Optional)optional).isPresent();
		}

		[SpecialName]
		public Predicate and(Predicate other)
		{
			return Predicate.__DefaultMethods.and(this, other);
		}

		[SpecialName]
		public Predicate negate()
		{
			return Predicate.__DefaultMethods.negate(this);
		}

		[SpecialName]
		public Predicate or(Predicate other)
		{
			return Predicate.__DefaultMethods.or(this, other);
		}
	}

	/// <summary>
	/// Unwraps a present Optional into an INodeDepot and relies on PresentOptionalFilter having run
	/// first.
	/// </summary>
	[SpecialName]
	private sealed class OptionalNodeDepotMapper : Function
	{
		internal OptionalNodeDepotMapper()
		{
		}

		public object apply(object optional)
		{
			return (com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot)((Optional)optional).get();
		}

		[SpecialName]
		public Function compose(Function other)
		{
			return Function.__DefaultMethods.compose(this, other);
		}

		[SpecialName]
		public Function andThen(Function other)
		{
			return Function.__DefaultMethods.andThen(this, other);
		}
	}

	/// <summary>
	/// Maps a node depot to its item list.
	/// </summary>
	[SpecialName]
	private sealed class NodeDepotItemsMapper : Function
	{
		internal NodeDepotItemsMapper()
		{
		}

		public object apply(object depot)
		{
			return DepotReportHelper.GetNodeDepotItems((com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot)depot);
		}

		[SpecialName]
		public Function compose(Function other)
		{
			return Function.__DefaultMethods.compose(this, other);
		}

		[SpecialName]
		public Function andThen(Function other)
		{
			return Function.__DefaultMethods.andThen(this, other);
		}
	}

	/// <summary>
	/// Used with flatMap: turns each item list into a stream so the items of all depots flow on as
	/// one stream.
	/// </summary>
	[SpecialName]
	private sealed class ListToStreamMapper : Function
	{
		internal ListToStreamMapper()
		{
		}

		public object apply(object list)
		{
			return ((Collection)(List)list).stream();
		}

		[SpecialName]
		public Function compose(Function other)
		{
			return Function.__DefaultMethods.compose(this, other);
		}

		[SpecialName]
		public Function andThen(Function other)
		{
			return Function.__DefaultMethods.andThen(this, other);
		}
	}

	/// <summary>
	/// Maps each load to its id before the ids are collected into the set.
	/// </summary>
	[SpecialName]
	private sealed class LoadIdMapper : Function
	{
		internal LoadIdMapper()
		{
		}

		public object apply(object load)
		{
			return DepotReportHelper.GetLoadId((com.draravan.jopt.member.unit.pnd.load.ILoad)load);
		}

		[SpecialName]
		public Function compose(Function other)
		{
			return Function.__DefaultMethods.compose(this, other);
		}

		[SpecialName]
		public Function andThen(Function other)
		{
			return Function.__DefaultMethods.andThen(this, other);
		}
	}

	/// <summary>
	/// Predicate that selects resource elements for the first pass of SearchEntityDepots.
	/// </summary>
	[SpecialName]
	private sealed class ResourceElementFilter : Predicate
	{
		internal ResourceElementFilter()
		{
		}

		public bool test(object element)
		{
			return DepotReportHelper.IsResource((IOptimizationElement)element);
		}

		[SpecialName]
		public Predicate and(Predicate other)
		{
			return Predicate.__DefaultMethods.and(this, other);
		}

		[SpecialName]
		public Predicate negate()
		{
			return Predicate.__DefaultMethods.negate(this);
		}

		[SpecialName]
		public Predicate or(Predicate other)
		{
			return Predicate.__DefaultMethods.or(this, other);
		}
	}

	/// <summary>
	/// Casts an element that passed ResourceElementFilter to IResource.
	/// </summary>
	[SpecialName]
	private sealed class ElementToResourceMapper : Function
	{
		internal ElementToResourceMapper()
		{
		}

		public object apply(object element)
		{
			return DepotReportHelper.CastToResource((IOptimizationElement)element);
		}

		[SpecialName]
		public Function compose(Function other)
		{
			return Function.__DefaultMethods.compose(this, other);
		}

		[SpecialName]
		public Function andThen(Function other)
		{
			return Function.__DefaultMethods.andThen(this, other);
		}
	}

	/// <summary>
	/// Maps a resource to its depot Optional.
	/// </summary>
	[SpecialName]
	private sealed class ResourceToDepotMapper : Function
	{
		internal ResourceToDepotMapper()
		{
		}

		public object apply(object resource)
		{
			return ((com.draravan.jopt.member.unit.resource.IResource)resource).getResourceDepot();
		}

		[SpecialName]
		public Function compose(Function other)
		{
			return Function.__DefaultMethods.compose(this, other);
		}

		[SpecialName]
		public Function andThen(Function other)
		{
			return Function.__DefaultMethods.andThen(this, other);
		}
	}

	/// <summary>
	/// Unwraps a present Optional into an IResourceDepot after PresentOptionalFilter.
	/// </summary>
	[SpecialName]
	private sealed class OptionalResourceDepotMapper : Function
	{
		internal OptionalResourceDepotMapper()
		{
		}

		public object apply(object optional)
		{
			return (com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot)((Optional)optional).get();
		}

		[SpecialName]
		public Function compose(Function other)
		{
			return Function.__DefaultMethods.compose(this, other);
		}

		[SpecialName]
		public Function andThen(Function other)
		{
			return Function.__DefaultMethods.andThen(this, other);
		}
	}

	/// <summary>
	/// Predicate that selects node elements for the second pass of SearchEntityDepots.
	/// </summary>
	[SpecialName]
	private sealed class NodeElementFilter : Predicate
	{
		internal NodeElementFilter()
		{
		}

		public bool test(object element)
		{
			return DepotReportHelper.IsNodeElement((IOptimizationElement)element);
		}

		[SpecialName]
		public Predicate and(Predicate other)
		{
			return Predicate.__DefaultMethods.and(this, other);
		}

		[SpecialName]
		public Predicate negate()
		{
			return Predicate.__DefaultMethods.negate(this);
		}

		[SpecialName]
		public Predicate or(Predicate other)
		{
			return Predicate.__DefaultMethods.or(this, other);
		}
	}

	/// <summary>
	/// Casts an element that passed NodeElementFilter to INode for the second pass.
	/// </summary>
	[SpecialName]
	private sealed class ElementToNodeCaster : Function
	{
		internal ElementToNodeCaster()
		{
		}

		public object apply(object element)
		{
			return DepotReportHelper.CastElementToNode((IOptimizationElement)element);
		}

		[SpecialName]
		public Function compose(Function other)
		{
			return Function.__DefaultMethods.compose(this, other);
		}

		[SpecialName]
		public Function andThen(Function other)
		{
			return Function.__DefaultMethods.andThen(this, other);
		}
	}

	/// <summary>
	/// Consumer that holds the id array, so forEach can give every resource depot the same ids.
	/// </summary>
	[SpecialName]
	private sealed class ResourceDepotSearcher : Consumer
	{
		/// <summary>
		/// Holds the caller's array reference as passed, so every depot searched receives this one
		/// array.
		/// </summary>
		private readonly string[] loadIds;

		internal ResourceDepotSearcher(string[] loadIds)
		{
			this.loadIds = loadIds;
		}

		public void accept(object depot)
		{
			DepotReportHelper.InvokeResourceDepotSearch(loadIds, (com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot)depot);
		}

		[SpecialName]
		public Consumer andThen(Consumer other)
		{
			return Consumer.__DefaultMethods.andThen(this, other);
		}
	}

	/// <summary>
	/// Consumer that does the same for node depots, handing each one the held id array.
	/// </summary>
	[SpecialName]
	private sealed class NodeDepotSearcher : Consumer
	{
		private readonly string[] loadIds;

		internal NodeDepotSearcher(string[] loadIds)
		{
			this.loadIds = loadIds;
		}

		public void accept(object depot)
		{
			DepotReportHelper.InvokeNodeDepotSearch(loadIds, (com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot)depot);
		}

		[SpecialName]
		public Consumer andThen(Consumer other)
		{
			return Consumer.__DefaultMethods.andThen(this, other);
		}
	}
}
