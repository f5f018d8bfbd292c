/*
 * Groups the cost-comparison advantage items of one route into a lookup keyed by name. The
 * constructor reads the route's violation summary once, then extractAdvantages streams the item
 * list. Each item is wrapped in an IsolatedRouteSingleAdvantageContainer that shares the same
 * route and summary. The containers are collected into a map keyed by their name(). toString later
 * walks the map's values, asks each container for its advantage result and joins the results'
 * strings into one list string.
 */
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.util.optimizationresultanalyzer.advantages.item;
using com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.isolatedroute;
using ikvm.@internal;
using IKVM.Runtime;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using Modifiers = IKVM.Attributes.Modifiers;


namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.isolatedroute
{
	[SourceFile(null)]
	public class IsolatedRouteAdvantagesContainer : Object
	{
		/// <summary>
		/// Violation summary taken from the base route's cost and violation controller at
		/// construction time. The same instance is handed to every container in containerMap and is
		/// returned by getBaseViolationSummary.
		/// </summary>
		private com.draravan.jopt.member.unit.violation.IViolationMetrics curBaseSummary;

		/// <summary>
		/// Keys are each container's name() and values are the containers themselves, as built by
		/// extractAdvantages.
		/// </summary>
		[Signature("Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/isolatedroute/IsolatedRouteSingleAdvantageContainer;>;")]
		internal Map containerMap;

		private ILogicEntityRoute baseRoute;

		/// <summary>
		/// Maps each item through ContainerFactory, then collects with Collectors.toMap using the
		/// name as key and the container as value. An empty list gives an empty map. Two items
		/// whose containers report the same name make toMap throw IllegalStateException, so names
		/// must be unique per list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/member/unit/violation/IViolationMetrics;Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/item/CostComparisonAdvantageItem;>;)Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/isolatedroute/IsolatedRouteSingleAdvantageContainer;>;")]
		private static Map extractAdvantages(ILogicEntityRoute iler, com.draravan.jopt.member.unit.violation.IViolationMetrics vioSumm, List costAdvant) => (Map)costAdvant.stream().map(new IsolatedRouteAdvantagesContainer.ContainerFactory(iler, vioSumm)).collect(Collectors.toMap(new IsolatedRouteAdvantagesContainer.ContainerNameSelector(), new IsolatedRouteAdvantagesContainer.ContainerIdentityMapper()));
		
		/// <summary>
		/// Returns the field itself, not a copy, so any change a caller makes also shows in
		/// toString and getContainerHelper.
		/// </summary>
		[Signature("()Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/isolatedroute/IsolatedRouteSingleAdvantageContainer;>;")]
		public virtual Map getContainerMap() => containerMap;
		
		/// <summary>
		/// Target of ContainerFactory.apply; it reorders the arguments so the item comes first, as
		/// the container constructor takes them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static IsolatedRouteSingleAdvantageContainer createContainer(ILogicEntityRoute route, com.draravan.jopt.member.unit.violation.IViolationMetrics violationMetrics, CostComparisonAdvantageItem item) => new IsolatedRouteSingleAdvantageContainer(item, route, violationMetrics);
		
		/// <summary>
		/// Value mapper for toMap, so each map value is the container itself.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static IsolatedRouteSingleAdvantageContainer identity(IsolatedRouteSingleAdvantageContainer c) => c;
		
		/// <summary>
		/// The summary must be read before extractAdvantages runs, because it is passed in and
		/// stored in every container. A null route fails at the first call on it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/item/CostComparisonAdvantageItem;>;)V")]
		public IsolatedRouteAdvantagesContainer(ILogicEntityRoute iler, List l)
		{
			this.containerMap = new HashMap();
			this.baseRoute = null;
			this.baseRoute = iler;
			this.curBaseSummary = iler.getRouteCostAndViolationController().getViolationSummary();
			// Replaces the empty HashMap assigned above with the map built from the items.
			this.containerMap = IsolatedRouteAdvantagesContainer.extractAdvantages(iler, this.curBaseSummary, l);
		}
		
		public virtual com.draravan.jopt.member.unit.violation.IViolationMetrics getBaseViolationSummary() => this.curBaseSummary;
		
		/// <summary>
		/// Turns each container into its advantage result and then into that result's string.
		/// Element order follows the map's iteration order, which toMap does not fix.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			List list = 
				(List)
				this.getContainerMap().values()
				.stream()
				.map(new IsolatedRouteAdvantagesContainer.AdvantageResultSelector())
				.map(new IsolatedRouteAdvantagesContainer.ResultStringifier())
				.collect(Collectors.toList());
			string result;

			// An empty map yields "" rather than "[]". Otherwise the List format is used, so two
			// results print as "[r1, r2]".
			if (list.isEmpty())
			{
				result = "";
			}
			else
			{
				result = String.valueOf(list);
			}
			
			return result;
		}
		
		/// <summary>
		/// Map.get returns null for a name that has no container.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IsolatedRouteSingleAdvantageContainer getContainerHelper(string name) => (IsolatedRouteSingleAdvantageContainer)this.containerMap.get(name);
		
		public virtual ILogicEntityRoute getBaseRoute() => this.baseRoute;
		
		/// <summary>
		/// Captures the route and metrics so each stream element only has to supply its item.
		/// compose and andThen fall back to the Function default methods.
		/// </summary>
		[SpecialName]
		private sealed class ContainerFactory : Function
		{
			internal ContainerFactory(ILogicEntityRoute route, com.draravan.jopt.member.unit.violation.IViolationMetrics violationMetrics)
			{
				this.route = route;
				this.violationMetrics = violationMetrics;
			}
			
			public object apply(object obj) => IsolatedRouteAdvantagesContainer.createContainer(this.route, this.violationMetrics, (CostComparisonAdvantageItem)obj);
			
			[SpecialName]
			public Function compose(Function before) => Function.__DefaultMethods.compose(this, before);
			
			[SpecialName]
			public Function andThen(Function after) => Function.__DefaultMethods.andThen(this, after);
			
			private readonly ILogicEntityRoute route;
			
			private readonly com.draravan.jopt.member.unit.violation.IViolationMetrics violationMetrics;
		}
		
		/// <summary>
		/// Key mapper for toMap: the container's name().
		/// </summary>
		[SpecialName]
		private sealed class ContainerNameSelector : Function
		{
			internal ContainerNameSelector()
			{
			}
			
			public object apply(object obj) => ((IsolatedRouteSingleAdvantageContainer)obj).name();
			
			[SpecialName]
			public Function compose(Function before) => Function.__DefaultMethods.compose(this, before);
			
			[SpecialName]
			public Function andThen(Function after) => Function.__DefaultMethods.andThen(this, after);
		}
		
		/// <summary>
		/// Value mapper for toMap that passes the container through unchanged.
		/// </summary>
		[SpecialName]
		private sealed class ContainerIdentityMapper : Function
		{
			internal ContainerIdentityMapper()
			{
			}
			
			public object apply(object obj) => IsolatedRouteAdvantagesContainer.identity((IsolatedRouteSingleAdvantageContainer)obj);
			
			[SpecialName]
			public Function compose(Function before) => Function.__DefaultMethods.compose(this, before);
			
			[SpecialName]
			public Function andThen(Function after) => Function.__DefaultMethods.andThen(this, after);
		}
		
		/// <summary>
		/// Pulls each container's advantage result for toString.
		/// </summary>
		[SpecialName]
		private sealed class AdvantageResultSelector : Function
		{
			internal AdvantageResultSelector()
			{
			}
			
			public object apply(object obj) => ((IsolatedRouteSingleAdvantageContainer)obj).getAdvantageResult();
			
			[SpecialName]
			public Function compose(Function before) => Function.__DefaultMethods.compose(this, before);
			
			[SpecialName]
			public Function andThen(Function after) => Function.__DefaultMethods.andThen(this, after);
		}
		
		/// <summary>
		/// The cast requires getAdvantageResult to return IsolatedRouteSingleAdvantageResult
		/// instances; any other type throws ClassCastException here.
		/// </summary>
		[SpecialName]
		private sealed class ResultStringifier : Function
		{
			internal ResultStringifier()
			{
			}
			
			public object apply(object obj) => ((IsolatedRouteSingleAdvantageResult)obj).toString();
			
			[SpecialName]
			public Function compose(Function before) => Function.__DefaultMethods.compose(this, before);
			
			[SpecialName]
			public Function andThen(Function after) => Function.__DefaultMethods.andThen(this, after);
		}
	}
}
