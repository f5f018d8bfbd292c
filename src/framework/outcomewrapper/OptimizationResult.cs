/*
 * Extends the outcome wrapper with an entity container and with lookups of route detail items by
 * element id. Construction first runs the base constructor, which distributes job violations, then
 * builds a container holding the same entity and invokes the optimization on it. Detail lookup
 * goes in two steps: find the first route of the entity that matches an id, sort its detail items
 * by arrival time, then filter those items for one whose element id equals the same id. toString
 * prefixes the entity's own text with a header carrying the run identifier.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;
using com.draravan.jopt.io.shared;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit.violation;
using ILogicRouteElementDetailItem = com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem;

namespace com.draravan.jopt.framework.outcomewrapper
{
	
	[Implements(new string[] { "com.draravan.jopt.framework.outcomewrapper.IOptimizationResult" })]
	[Serializable]
	[SourceFile(null)]
	public class OptimizationResult : AbstractOptimizationOutcome, IOptimizationResult, IOptimizationOutcome, java.io.Serializable.__Interface
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public OptimizationResult(IEntity ie, com.draravan.jopt.framework.body.IOptimization io) : base(ie, io)
		{
			// Runs after the base constructor, so the entity already has job violations attached
			// to route nodes when the container receives it.
			enc = new EntityContainer();
			enc.setEntity(ie);
			enc.invokeOptimization(io);
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private String createResultHeader()
		{
			java.lang.StringBuilder stringBuilder = new java.lang.StringBuilder();
			stringBuilder.append("\n-----------------------------------------------------------");
			stringBuilder.append("\n---------------------- RUN --------------------------------");
			stringBuilder.append("\n-----------------------------------------------------------");
			stringBuilder.append(new java.lang.StringBuilder().append("\n Optimization-IDENT      : ").append(getOptimizationIdent()).append("\n").toString());
			return stringBuilder.toString();
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
		public virtual global::java.util.List getOrderedRouteItems(ILogicEntityRoute iler)
		{
			// Items come back ordered by arrival time, as defined by the ArrivalTimeOrder
			// comparer.
			return iler.getRouteElementsDetailController().getAsSortedList(RouteElementComparers.ArrivalTimeOrder);
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/String;)Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;>;")]
		public virtual global::java.util.Optional getRouteDetailsByMemberNode(String str)
		{
			// Only the first matching route is used; other routes that also match the id are
			// ignored.
			global::java.util.Optional optional = getResultEntity().getFirstMatchingRoute(str);
			if (optional.isPresent())
			{
				global::java.util.List orderedRouteItems = getOrderedRouteItems((ILogicEntityRoute) optional.get());
				return global::java.util.Optional.of(orderedRouteItems);
			}
			return global::java.util.Optional.empty();
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ModifiersAttribute(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool matchesElementId(String elementId, ILogicRouteElementDetailItem ldi)
		{
			// Compares with Java String equality on the item's element id.
			return java.lang.String.instancehelper_equals(ldi.getElement().getId(), (object) elementId);
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IOptimizationResult empty(com.draravan.jopt.framework.body.IOptimization io)
		{
			// Builds a result around a new, empty entity; it still passes the base constructor's
			// null check on the optimization.
			return new OptimizationResult(new Entity(), io);
		}

		
		public virtual IEntityContainer getContainer()
		{
			return enc;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/String;)Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
		public virtual global::java.util.Optional getRouteDetail(String str)
		{
			global::java.util.Optional routeDetailsByMemberNode = getRouteDetailsByMemberNode(str);
			if (routeDetailsByMemberNode.isPresent())
			{
				global::java.util.List list = (global::java.util.List) routeDetailsByMemberNode.get();
				// findAny on this stream returns one matching item; if several items share the
				// element id, no particular one is guaranteed.
				return list.stream().filter(new OptimizationResult.ElementIdPredicate(str)).findAny();
			}
			return global::java.util.Optional.empty();
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override String toString()
		{
			java.lang.StringBuilder stringBuilder = new java.lang.StringBuilder();
			// Header first, then the full entity text, so the run identifier appears above the
			// entity details.
			stringBuilder.append(createResultHeader());
			stringBuilder.append(getResultEntity().toString());
			return stringBuilder.toString();
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual String toOverviewResult()
		{
			return getResultEntity().toOverviewResult();
		}

		
		[HideFromJava]
		protected OptimizationResult(SerializationInfo info, StreamingContext ctx) : base(info, ctx)
		{
		}

		
		private const long serialVersionUID = 1L;

		
		private IEntityContainer enc;

		
		[SpecialName]
		private sealed class ElementIdPredicate : global::java.util.function.Predicate
		{
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal ElementIdPredicate(String elementId) : base()
			{
				// Stores the id the predicate compares every item against.
				this.elementId = elementId;
			}

			
			public bool test(object ldi)
			{
				// Casts each stream element to a detail item before comparing; other element types
				// would throw.
				return OptimizationResult.matchesElementId(elementId, (ILogicRouteElementDetailItem) ldi);
			}

			
			[SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate predicate)
			{
				// and, negate and or forward to the Predicate default methods, so combining this
				// filter works as for any Java predicate.
				return global::java.util.function.Predicate.__DefaultMethods.and(this, predicate);
			}

			
			[SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			
			[SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate predicate)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, predicate);
			}

			
			private readonly String elementId;
		}
	}
}
