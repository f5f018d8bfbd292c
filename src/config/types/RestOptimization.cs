/*
 * Holds one optimization as an immutable value for the REST interface. of() unwraps the caller's
 * Optionals and copies the Iterables into plain fields, runs the inherited check() on the finished
 * instance and returns it. Optional attributes are stored as nullable fields and rewrapped with
 * Optional.ofNullable on every read, while the four lists are stored as immutable copies and
 * handed out directly. The JsonProperty names on the accessors are the keys used when an instance
 * is serialized. equals, hashCode and toString cover the same thirteen attributes, so instances
 * built from equal inputs compare and hash alike.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.draravan.jopt.config.types
{
	using ImmutableList = global::com.google.common.collect.ImmutableList;
	using Iterable = global::java.lang.Iterable;
	using List = global::java.util.List;
	using MoreObjects = global::com.google.common.@base.MoreObjects;
	using Objects = global::java.util.Objects;
	using Optional = global::java.util.Optional;

	/// <summary>
	/// Immutable implementation of <seealso cref="AbstractRestOptimization"/>: the same attributes as an
	/// OptimizationConfig, exchanged through the REST interface. Created with <c>of(...)</c>, usually by
	/// <c>AbstractRestOptimization.asRest(config)</c>.
	/// </summary>
	[global::javax.annotation.ParametersAreNonnullByDefault(new object[] { (byte)64, "Ljavax/annotation/ParametersAreNonnullByDefault;" })]
	[global::javax.annotation.CheckReturnValue(new object[] { (byte)64, "Ljavax/annotation/CheckReturnValue;" })]
	public sealed class RestOptimization : AbstractRestOptimization
	{
		// An absent Optional is kept as null in each nullable field; the accessors turn null back
		// into Optional.empty(), so an empty Optional passed to of() reads back as empty.
		private readonly OptimizationStatus optimizationStatusValue;
		private readonly string idValue;
		private readonly java.lang.Long createdTimeStampValue;
		private readonly string creatorValue;
		private readonly string identValue;
		// These four list fields are never null once constructed: copyOf fails on a null Iterable,
		// so an attribute with no entries must be passed as an empty collection.
		private readonly ImmutableList nodesValue;
		private readonly ImmutableList resourcesValue;
		private readonly ImmutableList nodeRelationsValue;
		private readonly ImmutableList elementConnectionsValue;
		private readonly OptimizationOptions optimizationOptionsValue;
		private readonly CoreBuildOptions coreBuildOptionsValue;
		private readonly Solution solutionValue;
		// Kept as a plain object with no cast, so the extension Optional may hold a value of any
		// type.
		private readonly object extensionValue;

		[MethodImpl(MethodImplOptions.NoInlining)]
		private RestOptimization(Optional optimizationStatus, Optional id, Optional createdTimeStamp, Optional creator, Optional ident, Iterable nodes, Iterable resources, Iterable nodeRelations, Iterable elementConnections, Optional optimizationOptions, Optional coreBuildOptions, Optional solution, Optional extension)
		{
			// orElse(null) unwraps each Optional; the cast fails at once if the Optional holds a
			// value of another type.
			optimizationStatusValue = (OptimizationStatus)optimizationStatus.orElse(null);
			idValue = (string)id.orElse(null);
			createdTimeStampValue = (java.lang.Long)createdTimeStamp.orElse(null);
			creatorValue = (string)creator.orElse(null);
			identValue = (string)ident.orElse(null);
			// copyOf rejects null elements, as for OptimizationConfig.
			nodesValue = ImmutableList.copyOf(nodes);
			resourcesValue = ImmutableList.copyOf(resources);
			nodeRelationsValue = ImmutableList.copyOf(nodeRelations);
			elementConnectionsValue = ImmutableList.copyOf(elementConnections);
			optimizationOptionsValue = (OptimizationOptions)optimizationOptions.orElse(null);
			coreBuildOptionsValue = (CoreBuildOptions)coreBuildOptions.orElse(null);
			solutionValue = (Solution)solution.orElse(null);
			extensionValue = extension.orElse(null);
		}

		/// <summary>
		/// Same argument order as OptimizationConfig.of; the new instance is checked like a config.
		/// </summary>
		public static RestOptimization of(Optional optimizationStatus, Optional id, Optional createdTimeStamp, Optional creator, Optional ident, Iterable nodes, Iterable resources, Iterable nodeRelations, Iterable elementConnections, Optional optimizationOptions, Optional coreBuildOptions, Optional solution, Optional extension)
		{
			// The constructor only stores values, and check() runs afterwards so it sees every
			// attribute already assigned; if it throws, the caller gets no instance.
			RestOptimization instance = new RestOptimization(optimizationStatus, id, createdTimeStamp, creator, ident, nodes, resources, nodeRelations, elementConnections, optimizationOptions, coreBuildOptions, solution, extension);
			instance.check();
			return instance;
		}

		[global::com.fasterxml.jackson.annotation.JsonProperty("optimizationStatus")]
		public override Optional optimizationStatus() { return Optional.ofNullable(optimizationStatusValue); }

		[global::com.fasterxml.jackson.annotation.JsonProperty("id")]
		public override Optional id() { return Optional.ofNullable(idValue); }

		[global::com.fasterxml.jackson.annotation.JsonProperty("createdTimeStamp")]
		public override Optional createdTimeStamp() { return Optional.ofNullable(createdTimeStampValue); }

		[global::com.fasterxml.jackson.annotation.JsonProperty("creator")]
		public override Optional creator() { return Optional.ofNullable(creatorValue); }

		[global::com.fasterxml.jackson.annotation.JsonProperty("ident")]
		public override Optional ident() { return Optional.ofNullable(identValue); }

		// The stored immutable list is returned as is, so no copy is made per call and callers
		// cannot modify it.
		[global::com.fasterxml.jackson.annotation.JsonProperty("nodes")]
		public override List nodes() { return nodesValue; }

		[global::com.fasterxml.jackson.annotation.JsonProperty("resources")]
		public override List resources() { return resourcesValue; }

		[global::com.fasterxml.jackson.annotation.JsonProperty("nodeRelations")]
		public override List nodeRelations() { return nodeRelationsValue; }

		[global::com.fasterxml.jackson.annotation.JsonProperty("elementConnections")]
		public override List elementConnections() { return elementConnectionsValue; }

		[global::com.fasterxml.jackson.annotation.JsonProperty("optimizationOptions")]
		public override Optional optimizationOptions() { return Optional.ofNullable(optimizationOptionsValue); }

		[global::com.fasterxml.jackson.annotation.JsonProperty("coreBuildOptions")]
		public override Optional coreBuildOptions() { return Optional.ofNullable(coreBuildOptionsValue); }

		[global::com.fasterxml.jackson.annotation.JsonProperty("solution")]
		public override Optional solution() { return Optional.ofNullable(solutionValue); }

		[global::com.fasterxml.jackson.annotation.JsonProperty("extension")]
		public override Optional extension() { return Optional.ofNullable(extensionValue); }

		// Only another RestOptimization can be equal, and the type test also turns null into
		// false. Nullable attributes go through Objects.equals, so two absent values match.
		public override bool equals([global::javax.annotation.Nullable(new object[] { (byte)64, "Ljavax/annotation/Nullable;" })] object another)
		{
			if (this == another)
			{
				return true;
			}
			if (!(another is RestOptimization))
			{
				return false;
			}
			RestOptimization other = (RestOptimization)another;
			// List attributes compare element by element in order, so the same nodes in another
			// order make two instances unequal.
			return Objects.equals(optimizationStatusValue, other.optimizationStatusValue) && Objects.equals(idValue, other.idValue)
				&& Objects.equals(createdTimeStampValue, other.createdTimeStampValue) && Objects.equals(creatorValue, other.creatorValue)
				&& Objects.equals(identValue, other.identValue) && nodesValue.equals(other.nodesValue) && resourcesValue.equals(other.resourcesValue)
				&& nodeRelationsValue.equals(other.nodeRelationsValue) && elementConnectionsValue.equals(other.elementConnectionsValue)
				&& Objects.equals(optimizationOptionsValue, other.optimizationOptionsValue) && Objects.equals(coreBuildOptionsValue, other.coreBuildOptionsValue)
				&& Objects.equals(solutionValue, other.solutionValue) && Objects.equals(extensionValue, other.extensionValue);
		}

		public override int hashCode()
		{
			// Each step computes h = h * 33 + attribute hash; starting at 5381, the first step
			// gives 177573 plus the status hash. An absent attribute adds Objects.hashCode(null),
			// which is 0.
			int h = 5381;
			h += (h << 5) + Objects.hashCode(optimizationStatusValue);
			h += (h << 5) + Objects.hashCode(idValue);
			h += (h << 5) + Objects.hashCode(createdTimeStampValue);
			h += (h << 5) + Objects.hashCode(creatorValue);
			h += (h << 5) + Objects.hashCode(identValue);
			h += (h << 5) + nodesValue.hashCode();
			h += (h << 5) + resourcesValue.hashCode();
			h += (h << 5) + nodeRelationsValue.hashCode();
			h += (h << 5) + elementConnectionsValue.hashCode();
			h += (h << 5) + Objects.hashCode(optimizationOptionsValue);
			h += (h << 5) + Objects.hashCode(coreBuildOptionsValue);
			h += (h << 5) + Objects.hashCode(solutionValue);
			h += (h << 5) + Objects.hashCode(extensionValue);
			return h;
		}

		public override string toString()
		{
			// omitNullValues drops absent optional attributes from the text, while the four lists
			// are always printed, even when empty.
			return MoreObjects.toStringHelper("RestOptimization").omitNullValues().add("optimizationStatus", optimizationStatusValue).add("id", idValue).add("createdTimeStamp", createdTimeStampValue).add("creator", creatorValue).add("ident", identValue).add("nodes", nodesValue).add("resources", resourcesValue).add("nodeRelations", nodeRelationsValue).add("elementConnections", elementConnectionsValue).add("optimizationOptions", optimizationOptionsValue).add("coreBuildOptions", coreBuildOptionsValue).add("solution", solutionValue).add("extension", extensionValue).toString();
		}
	}
}
