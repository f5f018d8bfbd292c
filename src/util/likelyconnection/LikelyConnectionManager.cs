/*
 * Turns configuration Nodes and Resources into lists of likely connections, each a map from a
 * Position to the Positions linked with it. The two-set overload converts resources first,
 * discards failed conversions and indexes the rest by id, then converts nodes against that index,
 * so resources must be ready before nodes. It then calls the domain overload, which clusters the
 * elements with ResourceClusterer and turns each cluster into an element-to-elements map through
 * SavingsHelper.b. Finally, each element map is rewritten as a position map with the shared
 * POSITION_MAPPER. All steps run as Java streams built from small Function and Predicate classes.
 */
namespace com.draravan.jopt.util.likelyconnection
{
	using ModifiersAttribute = IKVM.Attributes.ModifiersAttribute;

	using SignatureAttribute = IKVM.Attributes.SignatureAttribute;

	using com.draravan.jopt.assessment.costassessor;
	using com.draravan.jopt.config.convert;
	using com.draravan.jopt.config.convert.transformation;
	using com.draravan.jopt.config.types;
	using com.draravan.jopt.framework.analyze.clustering.ClusterAssignment;
	using com.draravan.jopt.framework.analyze.clustering.Entities;
	using com.draravan.jopt.framework.analyze.clustering.cluster;
	using com.draravan.jopt.framework.inputplausibility.properties;
	using com.draravan.jopt.member.unit;
	using com.draravan.jopt.member.unit.node;
	using com.draravan.jopt.member.unit.nodeedge;
	using com.draravan.jopt.member.unit.resource;
	using com.draravan.jopt.member.unit.unassign;
	using com.draravan.jopt.revision.algorithm.greedy.Savings.Helpers;
	using IKVM.Attributes;
	using java.lang;
	using java.util;
	using java.util.function;
	using java.util.stream;

	/// <seealso cref= CheckedMap
	///  </seealso>
	/// <seealso cref= ConvertConfig
	///  </seealso>
	/// <seealso cref= Result </seealso>
	public class LikelyConnectionManager : Object
	{
		static LikelyConnectionManager()
		{
			POSITION_MAPPER = new ElementPositionMapper();
		}

		/// <summary>
		/// A single stateless instance, reused for both the keys and the values of every converted
		/// map.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final), Signature("Ljava/util/function/Function<Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/config/types/Position;>;")]
		private static Function POSITION_MAPPER;

		[Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/Set<Lcom/draravan/jopt/member/unit/node/INode;>;Ljava/util/Set<Lcom/draravan/jopt/member/unit/resource/IResource;>;)Ljava/util/List<Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;>;>;")]
		public static List createLikelyConnections(IEntityCostAssessor ieca, Set s1, Set s2)
		{
			//The framework needs these property objects
			DefaultPropertyProvider ipp = new DefaultPropertyProvider();

			// The clusterer and its assigner share one property provider, so both see the same
			// settings.
			ResourceClusterer b = new ResourceClusterer(ipp, new ClusterAssigner(ipp));

			List clusters = b.BuildFromSets(ieca, s1, s2);

			// Each cluster becomes one map, and the list keeps the order in which the clusterer
			// returned the clusters.
			return (List)((Collection)clusters).stream().map(new ClusterMapper()).collect(Collectors.toList());
		}

		private static Result ToNodeResult(Map resMap, Node n)
		{
			return ConvertConfig.toINode(n, resMap);
		}

		/// <summary>
		/// For example, an element with id "N1" whose position has no location id yields
		/// position.withLocationId("N1"), while a position that already carries a location id is
		/// returned unchanged.
		/// </summary>
		private static Position ToPosition(IOptimizationElement element)
		{
			string id = element.getId();
			Position position = element.getPosition();
			if (!position.locationId().isPresent())
			{
				return position.withLocationId(id);
			}
			return position;
		}

		/// <summary>
		/// Collectors.toMap throws IllegalStateException if two keys map to equal Positions, so
		/// position keys must be distinct within one cluster map.
		/// </summary>
		[Signature("(Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;>;)Ljava/util/Map<Lcom/draravan/jopt/config/types/Position;Ljava/util/List<Lcom/draravan/jopt/config/types/Position;>;>;")]
		private static Map map2Positions(Map a)
		{
			/* So we have a mapping from all nodes to their likely allies or enemies represented as a list
			 * Now we are going to shorten this to Positions opposing IOpt-elements. This needs to be done
			 * so we can convert it back to nice readable config objects
			 * Note how the map lookup is performed, using the POSITION_MAPPER function
			 **/

			return (Map)((Collection)a.entrySet()).stream().collect(Collectors.toMap(new EntryKeyMapper(), new EntryValuesMapper()));
		}

		internal static Position KeyToPosition(Map.Entry a)
		{
			return (Position)POSITION_MAPPER.apply(a.getKey());
		}

		/// <summary>
		/// Keeps the list order of the linked elements, so the positions line up with the original
		/// values one for one.
		/// </summary>
		internal static List ValuesToPositions(Map.Entry a)
		{
			return (List)((Collection)(List)a.getValue()).stream().map(POSITION_MAPPER).collect(Collectors.toList());
		}

		private LikelyConnectionManager()
		{
		}

		/// <summary>
		/// Takes configuration-level Node and Resource sets and returns position maps that can be
		/// turned back into configuration objects.
		/// </summary>
		[Signature("(Ljava/util/Set<Lcom/draravan/jopt/config/types/Node;>;Ljava/util/Set<Lcom/draravan/jopt/config/types/Resource;>;)Ljava/util/List<Ljava/util/Map<Lcom/draravan/jopt/config/types/Position;Ljava/util/List<Lcom/draravan/jopt/config/types/Position;>;>;>;")]
		public static List createLikelyConnections(Set s1, Set s2)
		{
			/* The framework needs optimization-domain objects on INPUT
			 * So these need to be created in the right context
			 * through the mapping of IResource ids, hence, a Map of them is created beforehand
			 **/
			Set resources = (Set)((Collection)s2).stream().map(new ResourceConverter()).map(new ResultToOption()).filter(new IsPresentPredicate()).map(new ResourceUnwrapper()).collect(Collectors.toSet());

			// Collectors.toMap throws IllegalStateException on duplicate resource ids, so ids must
			// be unique among the resources that converted successfully.
			CheckedMap resMap = new CheckedMap((Map)((Collection)resources).stream().collect(Collectors.toMap(new ResourceIdMapper(), Function.identity())));

			// Each node is converted against resMap, and any node whose Result carries no value is
			// dropped without an error, just as with resources.
			Set nodes = (Set)((Collection)s1).stream().map(new NodeConverter(resMap)).map(new ResultToOption()).filter(new IsPresentPredicate()).map(new NodeUnwrapper()).collect(Collectors.toSet());

			// Builds a fresh assessor with default properties for every call, so no state carries
			// over between calls.
			IEntityCostAssessor ieca = new EntityCostAssessor(new DefaultPropertyProvider(), new NodeEdgeConnector(), new NodeUnassigner());

			/* Let the framework actually do some work
			 * The framework will return all found clusters accessable within these two element sets
			 **/
			List @out = createLikelyConnections(ieca, nodes, resources);

			// Converts each element map into its position form, one output map per cluster.
			return (List)((Collection)@out).stream().map(new PositionMapConverter()).collect(Collectors.toList());
		}

		/// <summary>
		/// Forwards compose and andThen to Function's default helpers, so each subclass only needs
		/// to implement apply.
		/// </summary>
		private abstract class ChainedFunction : Function
		{
			public abstract object apply(object a);

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		private sealed class ClusterMapper : ChainedFunction
		{
			internal ClusterMapper()
			{
			}

			public override object apply(object a)
			{
				return SavingsHelper.b((IElementsCluster)a);
			}
		}

		private sealed class ResourceConverter : ChainedFunction
		{
			internal ResourceConverter()
			{
			}

			public override object apply(object a)
			{
				return ConvertConfig.toIResource((Resource)a);
			}
		}

		private sealed class ResultToOption : ChainedFunction
		{
			internal ResultToOption()
			{
			}

			public override object apply(object a)
			{
				return ((Result)a).toOption();
			}
		}

		/// <summary>
		/// Keeps only non-empty Optionals, so the get in the unwrapper that follows never sees an
		/// empty one.
		/// </summary>
		private sealed class IsPresentPredicate : Predicate
		{
			internal IsPresentPredicate()
			{
			}

			public bool test(object a)
			{
				return ((Optional)a).isPresent();
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		private sealed class ResourceUnwrapper : ChainedFunction
		{
			internal ResourceUnwrapper()
			{
			}

			/// <summary>
			/// Safe to call get here only because IsPresentPredicate ran earlier in the same
			/// stream.
			/// </summary>
			public override object apply(object a)
			{
				return (IResource)((Optional)a).get();
			}
		}

		private sealed class ResourceIdMapper : ChainedFunction
		{
			internal ResourceIdMapper()
			{
			}

			public override object apply(object a)
			{
				return ((IResource)a).getId();
			}
		}

		/// <summary>
		/// Captures the resource index once, and every node in the stream is converted against that
		/// same map.
		/// </summary>
		private sealed class NodeConverter : ChainedFunction
		{
			private readonly Map resourceMap;

			internal NodeConverter(Map resourceMap)
			{
				this.resourceMap = resourceMap;
			}

			public override object apply(object a)
			{
				return ToNodeResult(resourceMap, (Node)a);
			}
		}

		private sealed class NodeUnwrapper : ChainedFunction
		{
			internal NodeUnwrapper()
			{
			}

			public override object apply(object a)
			{
				return (INode)((Optional)a).get();
			}
		}

		private sealed class PositionMapConverter : ChainedFunction
		{
			internal PositionMapConverter()
			{
			}

			/// <summary>
			/// Routes each cluster map through map2Positions, which rewrites both its keys and its
			/// values.
			/// </summary>
			public override object apply(object a)
			{
				return map2Positions((Map)a);
			}
		}

		private sealed class EntryKeyMapper : ChainedFunction
		{
			internal EntryKeyMapper()
			{
			}

			public override object apply(object a)
			{
				return KeyToPosition((Map.Entry)a);
			}
		}

		private sealed class EntryValuesMapper : ChainedFunction
		{
			internal EntryValuesMapper()
			{
			}

			public override object apply(object a)
			{
				return ValuesToPositions((Map.Entry)a);
			}
		}

		private sealed class ElementPositionMapper : ChainedFunction
		{
			internal ElementPositionMapper()
			{
			}

			/// <summary>
			/// An element that is not an IOptimizationElement throws InvalidCastException here.
			/// </summary>
			public override object apply(object a)
			{
				return ToPosition((IOptimizationElement)a);
			}
		}
	}

}
