using System;
using System.Runtime.CompilerServices;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;

namespace com.draravan.jopt.config.types
{

	using ImmutableList = global::com.google.common.collect.ImmutableList;
	using ImmutableMap = global::com.google.common.collect.ImmutableMap;
	using MoreObjects = global::com.google.common.@base.MoreObjects;
	using IllegalStateException = global::java.lang.IllegalStateException;
	using Iterable = global::java.lang.Iterable;
	using ArrayList = global::java.util.ArrayList;
	using List = global::java.util.List;
	using Objects = global::java.util.Objects;
	using Optional = global::java.util.Optional;

	/// <summary>
	/// A configuration object used for optimization runs.
	/// </summary>
	[javax.annotation.ParametersAreNonnullByDefault]
	[javax.annotation.CheckReturnValue]
	[JsonIgnoreProperties(ignoreUnknown = true)]
	public sealed partial class OptimizationConfig : com.draravan.jopt.config.types.AbstractOptimizationConfig
	{
		/// <summary>
		/// Optional attributes are stored as nullable fields and wrapped in Optional on every read,
		/// so null means absent and is never exposed directly.
		/// </summary>
		private readonly OptimizationStatus _optionalOptimizationStatus;
		private readonly string _optionalId;
		private readonly global::java.lang.Long _optionalCreatedTimeStamp;
		private readonly string _optionalCreator;
		private readonly string _optionalIdent;
		/// <summary>
		/// The lists are never null and always immutable; every construction path copies or builds
		/// them.
		/// </summary>
		private readonly ImmutableList _nodes;
		private readonly ImmutableList _resources;
		private readonly ImmutableList _nodeRelations;
		private readonly ImmutableList _elementConnections;
		private readonly OptimizationOptions _optionalOptimizationOptions;
		private readonly CoreBuildOptions _optionalCoreBuildOptions;
		private readonly Solution _optionalSolution;
		private readonly object _optionalExtension;
		/// <summary>
		/// Derived caches filled once per instance from the base implementation and included in
		/// equality and hashing. They are never supplied by callers.
		/// </summary>
		private readonly ImmutableMap _resourcesMap;
		private readonly ImmutableMap _nodesMap;
		/// <summary>
		/// Non-null only while a constructor runs. The map getters use it to tell construction
		/// apart from normal use.
		/// </summary>
		private InitShim m_initShim;

		/// <summary>
		/// One of the different types of creating the OptimizationConfig.
		/// </summary>
		[Obsolete]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[JsonCreator(mode = JsonCreator.Mode.__Enum.DELEGATING)]
		internal static OptimizationConfig fromJson(OptimizationConfig.Json json)
		{
			// Only properties that were present in the JSON are passed to the builder. An absent
			// property keeps the builder default, while an explicit property with an empty
			// Optional is still marked as set.
			Builder builder = OptimizationConfig.builder();
			if (json.optimizationStatusIsSet)
			{
				builder.optimizationStatus(json.optimizationStatusValue);
			}
			if (json.idIsSet)
			{
				builder.id(json.idValue);
			}
			if (json.createdTimeStampIsSet)
			{
				builder.createdTimeStamp(json.createdTimeStampValue);
			}
			if (json.creatorIsSet)
			{
				builder.creator(json.creatorValue);
			}
			if (json.identIsSet)
			{
				builder.ident(json.identValue);
			}
			// A JSON null for a list leaves the builder's empty list in place. An absent list
			// property adds the empty list created by the Json constructor, so both cases end as
			// an empty list.
			if (json.nodesValue != null)
			{
				builder.addAllNodes(json.nodesValue);
			}
			if (json.resourcesValue != null)
			{
				builder.addAllResources(json.resourcesValue);
			}
			if (json.nodeRelationsValue != null)
			{
				builder.addAllNodeRelations(json.nodeRelationsValue);
			}
			if (json.elementConnectionsValue != null)
			{
				builder.addAllElementConnections(json.elementConnectionsValue);
			}
			if (json.optimizationOptionsIsSet)
			{
				builder.optimizationOptions(json.optimizationOptionsValue);
			}
			if (json.coreBuildOptionsIsSet)
			{
				builder.coreBuildOptions(json.coreBuildOptionsValue);
			}
			if (json.solutionIsSet)
			{
				builder.solution(json.solutionValue);
			}
			if (json.extensionIsSet)
			{
				builder.extension(json.extensionValue);
			}
			return builder.build();
		}

		/// <summary>
		/// Creates a new OptimizationConfig instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static OptimizationConfig of(Optional o1, Optional o2, Optional o3, Optional o4, Optional o5, Iterable i1, Iterable i2, Iterable i3, Iterable i4, Optional o6, Optional o7, Optional o8, Optional o9)
		{
			// Every public construction path ends in validate, so the base check() runs on all
			// instances, including those made by the with* copies.
			return validate(new OptimizationConfig(o1, o2, o3, o4, o5, i1, i2, i3, i4, o6, o7, o8, o9));
		}

		/// <summary>
		/// Creates a new OptimizationConfig instance.
		/// <para>
		/// Added as an overloaded version to allow the method invocation with list arguments.
		/// </para>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static OptimizationConfig of(Optional o1, Optional o2, Optional o3, Optional o4, Optional o5, List l1, List l2, List l3, List l4, Optional o6, Optional o7, Optional o8, Optional o9)
		{
			// The casts choose the Iterable overload. Without them, overload resolution would pick
			// this List overload again and recurse until the stack overflows.
			return of(o1, o2, o3, o4, o5, (Iterable)l1, (Iterable)l2, (Iterable)l3, (Iterable)l4, o6, o7, o8, o9);
		}

		/// <summary>
		/// Creates an immutable copy of a {@link AbstractOptimizationConfig} value.
		/// If an instance is already immutable, it is returned as is.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static OptimizationConfig copyOf(AbstractOptimizationConfig anotherOptimizationConfig)
		{
			// An instance that is already of this type is returned as is, with no copy. Any other
			// implementation is rebuilt field by field through the strict builder, so every getter
			// of the source is called exactly once.
			return anotherOptimizationConfig is OptimizationConfig ? (OptimizationConfig)anotherOptimizationConfig : builder().optimizationStatus(anotherOptimizationConfig.optimizationStatus()).id(anotherOptimizationConfig.id()).createdTimeStamp(anotherOptimizationConfig.createdTimeStamp()).creator(anotherOptimizationConfig.creator()).ident(anotherOptimizationConfig.ident()).addAllNodes(anotherOptimizationConfig.nodes()).addAllResources(anotherOptimizationConfig.resources()).addAllNodeRelations(anotherOptimizationConfig.nodeRelations()).addAllElementConnections(anotherOptimizationConfig.elementConnections()).optimizationOptions(anotherOptimizationConfig.optimizationOptions()).coreBuildOptions(anotherOptimizationConfig.coreBuildOptions()).solution(anotherOptimizationConfig.solution()).extension(anotherOptimizationConfig.extension()).build();
		}

		/// <summary>
		/// The status of the optimization
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[JsonProperty("optimizationStatus")]
		public override Optional optimizationStatus() // used for the getter
		{
			return Optional.ofNullable(_optionalOptimizationStatus);
		}

		/// <summary>
		/// Copy method to set a {@code optimizationStatus} attribute value.
		/// </summary>
		public OptimizationConfig withOptimizationStatus(OptimizationStatus os) // used for the setter
		{
			// The plain-value overload refuses null; clearing the value requires the Optional
			// overload. A reference comparison is enough to skip work: an identical object returns
			// this unchanged, and anything else builds a new validated copy.
			OptimizationStatus newValue = (OptimizationStatus)Objects.requireNonNull(os, "optimizationStatus");
			if (this._optionalOptimizationStatus == newValue)
			{
				return this;
			}
			return validate(new OptimizationConfig(this, newValue, this._optionalId, this._optionalCreatedTimeStamp, this._optionalCreator, this._optionalIdent, this._nodes, this._resources, this._nodeRelations, this._elementConnections, this._optionalOptimizationOptions, this._optionalCoreBuildOptions, this._optionalSolution, this._optionalExtension));
		}

		/// <summary>
		/// Copy method to set a {@code optimizationStatus} attribute value.
		/// </summary>
		public OptimizationConfig withOptimizationStatus(Optional o)
		{
			// An empty Optional turns into null, which clears the status. The reference check
			// returns this when the status is already absent and the Optional is empty.
			OptimizationStatus newValue = (OptimizationStatus)o.orElse(null);
			if (this._optionalOptimizationStatus == newValue)
			{
				return this;
			}
			return validate(new OptimizationConfig(this, newValue, this._optionalId, this._optionalCreatedTimeStamp, this._optionalCreator, this._optionalIdent, this._nodes, this._resources, this._nodeRelations, this._elementConnections, this._optionalOptimizationOptions, this._optionalCoreBuildOptions, this._optionalSolution, this._optionalExtension));
		}

		/// <summary>
		/// An id created by the system that can be used for unique identification
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[JsonProperty("id")]
		public override Optional id() // used for the getter
		{
			return Optional.ofNullable(_optionalId);
		}

		/// <summary>
		/// Copy method to set a {@code id} attribute value.
		/// </summary>
		public OptimizationConfig withId(string str) // used for the setter
		{
			// Strings are compared with Objects.equals, so an equal but separate string still
			// returns this without allocating. By contrast, object-typed attributes such as
			// solution are compared by reference.
			string newValue = (string)Objects.requireNonNull(str, "id");
			if (Objects.equals(this._optionalId, newValue))
			{
				return this;
			}
			return validate(new OptimizationConfig(this, this._optionalOptimizationStatus, newValue, this._optionalCreatedTimeStamp, this._optionalCreator, this._optionalIdent, this._nodes, this._resources, this._nodeRelations, this._elementConnections, this._optionalOptimizationOptions, this._optionalCoreBuildOptions, this._optionalSolution, this._optionalExtension));
		}

		/// <summary>
		/// Copy method to set a {@code id} attribute value.
		/// </summary>
		public OptimizationConfig withId(Optional o)
		{
			string newValue = (string)o.orElse(null);
			if (Objects.equals(this._optionalId, newValue))
			{
				return this;
			}
			return validate(new OptimizationConfig(this, this._optionalOptimizationStatus, newValue, this._optionalCreatedTimeStamp, this._optionalCreator, this._optionalIdent, this._nodes, this._resources, this._nodeRelations, this._elementConnections, this._optionalOptimizationOptions, this._optionalCoreBuildOptions, this._optionalSolution, this._optionalExtension));
		}

		/// <summary>
		/// A timestamp when snapshot was created that will automatically filled out, if neccessary
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[JsonProperty("createdTimeStamp")]
		public override Optional createdTimeStamp() // used for the getter
		{
			return Optional.ofNullable(_optionalCreatedTimeStamp);
		}

		/// <summary>
		/// Copy method to set a {@code createdTimeStamp} attribute value.
		/// </summary>
		public OptimizationConfig withCreatedTimeStamp(long l) // used for the setter
		{
			// The primitive is boxed so that it can be compared by value with the stored Long.
			// Passing the same timestamp again returns this.
			global::java.lang.Long newValue = global::java.lang.Long.valueOf(l);
			if (Objects.equals(this._optionalCreatedTimeStamp, newValue))
			{
				return this;
			}
			return validate(new OptimizationConfig(this, this._optionalOptimizationStatus, this._optionalId, newValue, this._optionalCreator, this._optionalIdent, this._nodes, this._resources, this._nodeRelations, this._elementConnections, this._optionalOptimizationOptions, this._optionalCoreBuildOptions, this._optionalSolution, this._optionalExtension));
		}

		/// <summary>
		/// Copy method to set a {@code createdTimeStamp} attribute value.
		/// </summary>
		public OptimizationConfig withCreatedTimeStamp(Optional o)
		{
			global::java.lang.Long newValue = (global::java.lang.Long)o.orElse(null);
			if (Objects.equals(this._optionalCreatedTimeStamp, newValue))
			{
				return this;
			}
			return validate(new OptimizationConfig(this, this._optionalOptimizationStatus, this._optionalId, newValue, this._optionalCreator, this._optionalIdent, this._nodes, this._resources, this._nodeRelations, this._elementConnections, this._optionalOptimizationOptions, this._optionalCoreBuildOptions, this._optionalSolution, this._optionalExtension));
		}

		/// <summary>
		/// An id related to the creator that is filled out autmatically
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[JsonProperty("creator")]
		public override Optional creator() // used for the getter
		{
			return Optional.ofNullable(_optionalCreator);
		}

		/// <summary>
		/// Copy method to set a {@code creator} attribute value.
		/// </summary>
		public OptimizationConfig withCreator(string str) // used for the setter
		{
			string newValue = (string)Objects.requireNonNull(str, "creator");
			if (Objects.equals(this._optionalCreator, newValue))
			{
				return this;
			}
			return validate(new OptimizationConfig(this, this._optionalOptimizationStatus, this._optionalId, this._optionalCreatedTimeStamp, newValue, this._optionalIdent, this._nodes, this._resources, this._nodeRelations, this._elementConnections, this._optionalOptimizationOptions, this._optionalCoreBuildOptions, this._optionalSolution, this._optionalExtension));
		}

		/// <summary>
		/// Copy method to set a {@code creator} attribute value.
		/// </summary>
		public OptimizationConfig withCreator(Optional o)
		{
			string newValue = (string)o.orElse(null);
			if (Objects.equals(this._optionalCreator, newValue))
			{
				return this;
			}
			return validate(new OptimizationConfig(this, this._optionalOptimizationStatus, this._optionalId, this._optionalCreatedTimeStamp, newValue, this._optionalIdent, this._nodes, this._resources, this._nodeRelations, this._elementConnections, this._optionalOptimizationOptions, this._optionalCoreBuildOptions, this._optionalSolution, this._optionalExtension));
		}

		/// <summary>
		/// An optional title/ident for the run. If not provided, a generated ident will be used
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[JsonProperty("ident")]
		public override Optional ident() // used for the getter
		{
			return Optional.ofNullable(_optionalIdent);
		}

		/// <summary>
		/// Copy method to set a {@code ident} attribute value.
		/// </summary>
		public OptimizationConfig withIdent(string str) // used for the setter
		{
			string newValue = (string)Objects.requireNonNull(str, "ident");
			if (Objects.equals(this._optionalIdent, newValue))
			{
				return this;
			}
			return validate(new OptimizationConfig(this, this._optionalOptimizationStatus, this._optionalId, this._optionalCreatedTimeStamp, this._optionalCreator, newValue, this._nodes, this._resources, this._nodeRelations, this._elementConnections, this._optionalOptimizationOptions, this._optionalCoreBuildOptions, this._optionalSolution, this._optionalExtension));
		}

		/// <summary>
		/// Copy method to set a {@code ident} attribute value.
		/// </summary>
		public OptimizationConfig withIdent(Optional o)
		{
			string newValue = (string)o.orElse(null);
			if (Objects.equals(this._optionalIdent, newValue))
			{
				return this;
			}
			return validate(new OptimizationConfig(this, this._optionalOptimizationStatus, this._optionalId, this._optionalCreatedTimeStamp, this._optionalCreator, newValue, this._nodes, this._resources, this._nodeRelations, this._elementConnections, this._optionalOptimizationOptions, this._optionalCoreBuildOptions, this._optionalSolution, this._optionalExtension));
		}

		/// <summary>
		/// The list of nodes
		/// </summary>
		[JsonProperty("nodes")]
		public override ImmutableList nodes() // used for the getter
		{
			return _nodes;
		}

		/// <summary>
		/// Copy method to set a {@code nodes} attribute value.
		/// </summary>
		public OptimizationConfig withNodes(params Node[] narr)
		{
			// The array overload always builds a new instance, even when the contents match. Null
			// array elements are rejected by ImmutableList.copyOf.
			ImmutableList newValue = ImmutableList.copyOf((object[])narr);
			return validate(new OptimizationConfig(this, this._optionalOptimizationStatus, this._optionalId, this._optionalCreatedTimeStamp, this._optionalCreator, this._optionalIdent, newValue, this._resources, this._nodeRelations, this._elementConnections, this._optionalOptimizationOptions, this._optionalCoreBuildOptions, this._optionalSolution, this._optionalExtension));
		}

		/// <summary>
		/// Copy method to set a {@code nodes} attribute value.
		/// </summary>
		public OptimizationConfig withNodes(Iterable i)
		{
			// Returns this only when the argument is the very list this instance holds, for
			// example the result of nodes(). An equal but distinct iterable is still copied and
			// validated again.
			if ((object)this._nodes == (object)i)
			{
				return this;
			}
			ImmutableList newValue = ImmutableList.copyOf(i);
			return validate(new OptimizationConfig(this, this._optionalOptimizationStatus, this._optionalId, this._optionalCreatedTimeStamp, this._optionalCreator, this._optionalIdent, newValue, this._resources, this._nodeRelations, this._elementConnections, this._optionalOptimizationOptions, this._optionalCoreBuildOptions, this._optionalSolution, this._optionalExtension));
		}

		/// <summary>
		/// The list of resoruces
		/// </summary>
		[JsonProperty("resources")]
		public override ImmutableList resources() // used for the getter
		{
			return _resources;
		}

		/// <summary>
		/// Copy method to set a {@code resources} attribute value.
		/// </summary>
		public OptimizationConfig withResources(params Resource[] rarr)
		{
			ImmutableList newValue = ImmutableList.copyOf((object[])rarr);
			return validate(new OptimizationConfig(this, this._optionalOptimizationStatus, this._optionalId, this._optionalCreatedTimeStamp, this._optionalCreator, this._optionalIdent, this._nodes, newValue, this._nodeRelations, this._elementConnections, this._optionalOptimizationOptions, this._optionalCoreBuildOptions, this._optionalSolution, this._optionalExtension));
		}

		/// <summary>
		/// Copy method to set a {@code resources} attribute value.
		/// </summary>
		public OptimizationConfig withResources(Iterable i)
		{
			if ((object)this._resources == (object)i)
			{
				return this;
			}
			ImmutableList newValue = ImmutableList.copyOf(i);
			return validate(new OptimizationConfig(this, this._optionalOptimizationStatus, this._optionalId, this._optionalCreatedTimeStamp, this._optionalCreator, this._optionalIdent, this._nodes, newValue, this._nodeRelations, this._elementConnections, this._optionalOptimizationOptions, this._optionalCoreBuildOptions, this._optionalSolution, this._optionalExtension));
		}

		/// <summary>
		/// The list of relations
		/// </summary>
		[JsonProperty("nodeRelations")]
		public override ImmutableList nodeRelations() // used for the getter
		{
			return _nodeRelations;
		}

		/// <summary>
		/// Copy method to set a {@code nodeRelations} attribute value.
		/// </summary>
		public OptimizationConfig withNodeRelations(params NodeRelation[] nrarr)
		{
			ImmutableList newValue = ImmutableList.copyOf((object[])nrarr);
			return validate(new OptimizationConfig(this, this._optionalOptimizationStatus, this._optionalId, this._optionalCreatedTimeStamp, this._optionalCreator, this._optionalIdent, this._nodes, this._resources, newValue, this._elementConnections, this._optionalOptimizationOptions, this._optionalCoreBuildOptions, this._optionalSolution, this._optionalExtension));
		}

		/// <summary>
		/// Copy method to set a {@code nodeRelations} attribute value.
		/// </summary>
		public OptimizationConfig withNodeRelations(Iterable i)
		{
			if ((object)this._nodeRelations == (object)i)
			{
				return this;
			}
			ImmutableList newValue = ImmutableList.copyOf(i);
			return validate(new OptimizationConfig(this, this._optionalOptimizationStatus, this._optionalId, this._optionalCreatedTimeStamp, this._optionalCreator, this._optionalIdent, this._nodes, this._resources, newValue, this._elementConnections, this._optionalOptimizationOptions, this._optionalCoreBuildOptions, this._optionalSolution, this._optionalExtension));
		}

		/// <summary>
		/// The list of connections
		/// </summary>
		[JsonProperty("elementConnections")]
		public override ImmutableList elementConnections() // used for the getter
		{
			return _elementConnections;
		}

		/// <summary>
		/// Copy method to set a {@code elementConnections} attribute value.
		/// </summary>
		public OptimizationConfig withElementConnections(params ElementConnection[] ecarr)
		{
			ImmutableList newValue = ImmutableList.copyOf((object[])ecarr);
			return validate(new OptimizationConfig(this, this._optionalOptimizationStatus, this._optionalId, this._optionalCreatedTimeStamp, this._optionalCreator, this._optionalIdent, this._nodes, this._resources, this._nodeRelations, newValue, this._optionalOptimizationOptions, this._optionalCoreBuildOptions, this._optionalSolution, this._optionalExtension));
		}

		/// <summary>
		/// Copy method to set a {@code elementConnections} attribute value.
		/// </summary>
		public OptimizationConfig withElementConnections(Iterable i)
		{
			if ((object)this._elementConnections == (object)i)
			{
				return this;
			}
			ImmutableList newValue = ImmutableList.copyOf(i);
			return validate(new OptimizationConfig(this, this._optionalOptimizationStatus, this._optionalId, this._optionalCreatedTimeStamp, this._optionalCreator, this._optionalIdent, this._nodes, this._resources, this._nodeRelations, newValue, this._optionalOptimizationOptions, this._optionalCoreBuildOptions, this._optionalSolution, this._optionalExtension));
		}

		/// <summary>
		/// The list of optimizationOptions
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[JsonProperty("optimizationOptions")]
		public override Optional optimizationOptions() // used for the getter
		{
			return Optional.ofNullable(_optionalOptimizationOptions);
		}

		/// <summary>
		/// Copy method to set a {@code optimizationOptions} attribute value.
		/// </summary>
		public OptimizationConfig withOptimizationOptions(OptimizationOptions oo) // used for the setter
		{
			OptimizationOptions newValue = (OptimizationOptions)Objects.requireNonNull(oo, "optimizationOptions");
			if (this._optionalOptimizationOptions == newValue)
			{
				return this;
			}
			return validate(new OptimizationConfig(this, this._optionalOptimizationStatus, this._optionalId, this._optionalCreatedTimeStamp, this._optionalCreator, this._optionalIdent, this._nodes, this._resources, this._nodeRelations, this._elementConnections, newValue, this._optionalCoreBuildOptions, this._optionalSolution, this._optionalExtension));
		}

		/// <summary>
		/// Copy method to set a {@code optimizationOptions} attribute value.
		/// </summary>
		public OptimizationConfig withOptimizationOptions(Optional o)
		{
			OptimizationOptions newValue = (OptimizationOptions)o.orElse(null);
			if (this._optionalOptimizationOptions == newValue)
			{
				return this;
			}
			return validate(new OptimizationConfig(this, this._optionalOptimizationStatus, this._optionalId, this._optionalCreatedTimeStamp, this._optionalCreator, this._optionalIdent, this._nodes, this._resources, this._nodeRelations, this._elementConnections, newValue, this._optionalCoreBuildOptions, this._optionalSolution, this._optionalExtension));
		}

		/// <summary>
		/// The coreBuildOptions provided by the library
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[JsonProperty("coreBuildOptions")]
		public override Optional coreBuildOptions() // used for the getter
		{
			return Optional.ofNullable(_optionalCoreBuildOptions);
		}

		/// <summary>
		/// Copy method to set a {@code coreBuildOptions} attribute value.
		/// </summary>
		public OptimizationConfig withCoreBuildOptions(CoreBuildOptions cbo) // used for the setter
		{
			CoreBuildOptions newValue = (CoreBuildOptions)Objects.requireNonNull(cbo, "coreBuildOptions");
			if (this._optionalCoreBuildOptions == newValue)
			{
				return this;
			}
			return validate(new OptimizationConfig(this, this._optionalOptimizationStatus, this._optionalId, this._optionalCreatedTimeStamp, this._optionalCreator, this._optionalIdent, this._nodes, this._resources, this._nodeRelations, this._elementConnections, this._optionalOptimizationOptions, newValue, this._optionalSolution, this._optionalExtension));
		}

		/// <summary>
		/// Copy method to set a {@code coreBuildOptions} attribute value.
		/// </summary>
		public OptimizationConfig withCoreBuildOptions(Optional o)
		{
			CoreBuildOptions newValue = (CoreBuildOptions)o.orElse(null);
			if (this._optionalCoreBuildOptions == newValue)
			{
				return this;
			}
			return validate(new OptimizationConfig(this, this._optionalOptimizationStatus, this._optionalId, this._optionalCreatedTimeStamp, this._optionalCreator, this._optionalIdent, this._nodes, this._resources, this._nodeRelations, this._elementConnections, this._optionalOptimizationOptions, newValue, this._optionalSolution, this._optionalExtension));
		}

		/// <summary>
		/// The solution. Either provided by the library or by the user and used as starting solution for the optimization run
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[JsonProperty("solution")]
		public override Optional solution() // used for the getter
		{
			return Optional.ofNullable(_optionalSolution);
		}

		/// <summary>
		/// Copy method to set a {@code solution} attribute value.
		/// </summary>
		public OptimizationConfig withSolution(Solution s) // used for the setter
		{
			Solution newValue = (Solution)Objects.requireNonNull(s, "solution");
			if (this._optionalSolution == newValue)
			{
				return this;
			}
			return validate(new OptimizationConfig(this, this._optionalOptimizationStatus, this._optionalId, this._optionalCreatedTimeStamp, this._optionalCreator, this._optionalIdent, this._nodes, this._resources, this._nodeRelations, this._elementConnections, this._optionalOptimizationOptions, this._optionalCoreBuildOptions, newValue, this._optionalExtension));
		}

		/// <summary>
		/// Copy method to set a {@code solution} attribute value.
		/// </summary>
		public OptimizationConfig withSolution(Optional o)
		{
			Solution newValue = (Solution)o.orElse(null);
			if (this._optionalSolution == newValue)
			{
				return this;
			}
			return validate(new OptimizationConfig(this, this._optionalOptimizationStatus, this._optionalId, this._optionalCreatedTimeStamp, this._optionalCreator, this._optionalIdent, this._nodes, this._resources, this._nodeRelations, this._elementConnections, this._optionalOptimizationOptions, this._optionalCoreBuildOptions, newValue, this._optionalExtension));
		}

		/// <summary>
		/// The extension of the configuration. For example, to provide a license.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[JsonProperty("extension")]
		public override Optional extension() // used for the getter
		{
			return Optional.ofNullable(_optionalExtension);
		}

		/// <summary>
		/// Copy method to set a {@code extension} attribute value.
		/// </summary>
		public OptimizationConfig withExtension(object obj) // used for the setter
		{
			// Extension accepts any non-null object. The reference check means an equal but
			// distinct object still creates a new instance.
			object newValue = Objects.requireNonNull(obj, "extension");
			if (this._optionalExtension == newValue)
			{
				return this;
			}
			return validate(new OptimizationConfig(this, this._optionalOptimizationStatus, this._optionalId, this._optionalCreatedTimeStamp, this._optionalCreator, this._optionalIdent, this._nodes, this._resources, this._nodeRelations, this._elementConnections, this._optionalOptimizationOptions, this._optionalCoreBuildOptions, this._optionalSolution, newValue));
		}

		/// <summary>
		/// Copy method to set a {@code extension} attribute value.
		/// </summary>
		public OptimizationConfig withExtension(Optional o)
		{
			object newValue = o.orElse(null);
			if (this._optionalExtension == newValue)
			{
				return this;
			}
			return validate(new OptimizationConfig(this, this._optionalOptimizationStatus, this._optionalId, this._optionalCreatedTimeStamp, this._optionalCreator, this._optionalIdent, this._nodes, this._resources, this._nodeRelations, this._elementConnections, this._optionalOptimizationOptions, this._optionalCoreBuildOptions, this._optionalSolution, newValue));
		}

		/// <summary>
		/// A derived value that is excluded from JSON output. It is rebuilt from resources on every
		/// construction, so it never needs to be read back.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[JsonProperty("resourcesMap")]
		[JsonIgnore]
		public override ImmutableMap resourcesMap()
		{
			// The local copy is read once so the null test and the call use the same reference.
			// During construction this goes to the shim; afterwards it returns the cached field.
			InitShim shim = m_initShim;
			return shim == null ? _resourcesMap : shim.resourcesMap();
		}

		/// <summary>
		/// Derived from the node data in the same way as resourcesMap(). It is never serialized and
		/// never set directly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[JsonProperty("nodesMap")]
		[JsonIgnore]
		public override ImmutableMap nodesMap()
		{
			InitShim shim = m_initShim;
			return shim == null ? _nodesMap : shim.nodesMap();
		}

		/// <summary>
		/// Exposes the base computation to InitShim, which cannot call base members of this class
		/// itself. These two bridges are the only path by which the derived maps are computed.
		/// </summary>
		internal ImmutableMap ResourcesMapBase()
		{
			return base.resourcesMap();
		}

		internal ImmutableMap NodesMapBase()
		{
			return base.nodesMap();
		}

		/// <summary>
		/// Copy constructor used by the with* methods and the builder. The lists must already be
		/// immutable, because they are stored without copying. The original instance is not read
		/// here; both derived maps are recomputed for the new field values.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private OptimizationConfig(OptimizationConfig original, [javax.annotation.Nullable] OptimizationStatus optimizationStatus, [javax.annotation.Nullable] string id, [javax.annotation.Nullable] global::java.lang.Long createdTimeStamp, [javax.annotation.Nullable] string creator, [javax.annotation.Nullable] string ident, ImmutableList nodes, ImmutableList resources, ImmutableList nodeRelations, ImmutableList elementConnections, [javax.annotation.Nullable] OptimizationOptions optimizationOptions, [javax.annotation.Nullable] CoreBuildOptions coreBuildOptions, [javax.annotation.Nullable] Solution solution, [javax.annotation.Nullable] object extension)
		{
			// The shim must exist before any field is assigned. While it is non-null,
			// resourcesMap() and nodesMap() route through it, so a base initializer calling either
			// getter gets lazy computation instead of an unset field.
			this.m_initShim = new InitShim(this);
			// The barrier keeps the shim write ordered before the field writes that follow.
			System.Threading.Thread.MemoryBarrier();
			this._optionalOptimizationStatus = optimizationStatus;
			this._optionalId = id;
			this._optionalCreatedTimeStamp = createdTimeStamp;
			this._optionalCreator = creator;
			this._optionalIdent = ident;
			this._nodes = nodes;
			this._resources = resources;
			this._nodeRelations = nodeRelations;
			this._elementConnections = elementConnections;
			this._optionalOptimizationOptions = optimizationOptions;
			this._optionalCoreBuildOptions = coreBuildOptions;
			this._optionalSolution = solution;
			this._optionalExtension = extension;
			// The maps are derived only after every plain field has been assigned, since the base
			// computation may read the lists through this instance. Moving these two lines earlier
			// would hand the base methods unset fields.
			this._resourcesMap = m_initShim.resourcesMap();
			this._nodesMap = m_initShim.nodesMap();
			// After this line the getters return the stored fields and never recompute. The
			// barrier publishes the finished state.
			m_initShim = null;
			System.Threading.Thread.MemoryBarrier();
		}

		/// <summary>
		/// Constructor used by of(). Optional arguments are unwrapped to nullable fields. Iterables
		/// are copied into immutable lists, so later changes to the caller's collections do not
		/// reach the instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private OptimizationConfig(Optional optimizationStatus, Optional id, Optional createdTimeStamp, Optional creator, Optional ident, Iterable nodes, Iterable resources, Iterable nodeRelations, Iterable elementConnections, Optional optimizationOptions, Optional coreBuildOptions, Optional solution, Optional extension)
		{
			this.m_initShim = new InitShim(this);
			System.Threading.Thread.MemoryBarrier();
			this._optionalOptimizationStatus = (OptimizationStatus)optimizationStatus.orElse(null);
			this._optionalId = (string)id.orElse(null);
			this._optionalCreatedTimeStamp = (global::java.lang.Long)createdTimeStamp.orElse(null);
			this._optionalCreator = (string)creator.orElse(null);
			this._optionalIdent = (string)ident.orElse(null);
			// ImmutableList.copyOf rejects null elements, so a null node in the input fails
			// construction here rather than later.
			this._nodes = ImmutableList.copyOf(nodes);
			this._resources = ImmutableList.copyOf(resources);
			this._nodeRelations = ImmutableList.copyOf(nodeRelations);
			this._elementConnections = ImmutableList.copyOf(elementConnections);
			this._optionalOptimizationOptions = (OptimizationOptions)optimizationOptions.orElse(null);
			this._optionalCoreBuildOptions = (CoreBuildOptions)coreBuildOptions.orElse(null);
			this._optionalSolution = (Solution)solution.orElse(null);
			this._optionalExtension = extension.orElse(null);
			this._resourcesMap = m_initShim.resourcesMap();
			this._nodesMap = m_initShim.nodesMap();
			m_initShim = null;
			System.Threading.Thread.MemoryBarrier();
		}

		/// <summary>
		/// Creates a builder for {@link OptimizationConfig}.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static OptimizationConfig.Builder builder()
		{
			return new OptimizationConfig.Builder();
		}

		/// <summary>
		/// Runs the invariant check defined on the base type. If check() throws, the new instance
		/// is discarded and the caller never sees it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static OptimizationConfig validate(OptimizationConfig instance)
		{
			instance.check();
			return instance;
		}


		/// <summary>
		/// Individually set each property with a new value.
		/// </summary>
		public sealed partial class Builder : java.lang.Object
		{
			private OptimizationStatus optimizationStatusValue;
			private string idValue;
			private global::java.lang.Long createdTimeStampValue;
			private string creatorValue;
			private string identValue;
			private OptimizationOptions optimizationOptionsValue;
			private CoreBuildOptions coreBuildOptionsValue;
			private Solution solutionValue;
			private object extensionValue;
			/// <summary>
			/// One bit per scalar attribute records whether it was set: 1 status, 2 id, 4
			/// createdTimeStamp, 8 creator, with the rest under named constants. For example, after
			/// status and creator are set, optBits is 1 | 8 = 9.
			/// </summary>
			private long optBits;
			private const long OPT_BIT_IDENT = 0x10L;
			private const long OPT_BIT_OPTIMIZATION_OPTIONS = 0x20L;
			private const long OPT_BIT_CORE_BUILD_OPTIONS = 0x40L;
			private const long OPT_BIT_SOLUTION = 0x80L;
			private const long OPT_BIT_EXTENSION = 0x100L;
			private readonly ImmutableList.Builder nodes;
			private readonly ImmutableList.Builder resources;
			private readonly ImmutableList.Builder nodeRelations;
			private readonly ImmutableList.Builder elementConnections;

			/// <summary>
			/// Adds all elements to {@link OptimizationConfig#elementConnections() elementConnections} list.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationConfig.Builder addAllElementConnections(Iterable i)
			{
				// Appends to whatever was added before. Unlike the scalar setters, this never
				// throws for repeated use.
				elementConnections.addAll(i);
				return this;
			}

			/// <summary>
			/// Adds all elements to {@link OptimizationConfig#nodeRelations() nodeRelations} list.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationConfig.Builder addAllNodeRelations(Iterable i)
			{
				nodeRelations.addAll(i);
				return this;
			}

			/// <summary>
			/// Adds all elements to {@link OptimizationConfig#nodes() nodes} list.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationConfig.Builder addAllNodes(Iterable i)
			{
				nodes.addAll(i);
				return this;
			}

			/// <summary>
			/// Adds all elements to {@link OptimizationConfig#resources() resources} list.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationConfig.Builder addAllResources(Iterable i)
			{
				resources.addAll(i);
				return this;
			}

			/// <summary>
			/// Builds a new {@link com.draravan.jopt.config.types.OptimizationConfig OptimizationConfig}.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationConfig build()
			{
				// Uses the copy constructor with no original. The lists are frozen here with
				// build(); the builder can be called again, and each call produces another
				// validated instance from the same accumulated state.
				OptimizationConfig instance = validate(new OptimizationConfig(null, optimizationStatusValue, idValue, createdTimeStampValue, creatorValue, identValue, nodes.build(), resources.build(), nodeRelations.build(), elementConnections.build(), optimizationOptionsValue, coreBuildOptionsValue, solutionValue, extensionValue));
				return instance;
			}

			/// <summary>
			/// Sets the {@code optimizationStatus} attribute from an optional; an empty optional sets no value.
			/// If called for a second time, throws an {@link java.lang.IllegalStateException IllegalStateException}.
			/// </summary>
			/// <seealso cref= OptimizationConfig#optimizationStatus() </seealso>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty("optimizationStatus")]
			public OptimizationConfig.Builder optimizationStatus(Optional o)
			{
				// The Optional overload marks the attribute as set even when the Optional is
				// empty. A later call with a real value therefore still throws.
				checkNotIsSet(optimizationStatusIsSet(), "optimizationStatus");
				this.optimizationStatusValue = (OptimizationStatus)o.orElse(null);
				optBits |= 1L;
				return this;
			}

			/// <summary>
			/// Sets the {@code id} attribute from an optional; an empty optional sets no value.
			/// If called for a second time, throws an {@link java.lang.IllegalStateException IllegalStateException}.
			/// </summary>
			/// <seealso cref= OptimizationConfig#id() </seealso>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty("id")]
			public OptimizationConfig.Builder id(Optional o)
			{
				checkNotIsSet(idIsSet(), "id");
				this.idValue = (string)o.orElse(null);
				optBits |= 2L;
				return this;
			}

			/// <summary>
			/// Sets the {@code createdTimeStamp} attribute from an optional; an empty optional sets no value.
			/// If called for a second time, throws an {@link java.lang.IllegalStateException IllegalStateException}.
			/// </summary>
			/// <seealso cref= OptimizationConfig#createdTimeStamp() </seealso>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty("createdTimeStamp")]
			public OptimizationConfig.Builder createdTimeStamp(Optional o)
			{
				checkNotIsSet(createdTimeStampIsSet(), "createdTimeStamp");
				this.createdTimeStampValue = (global::java.lang.Long)o.orElse(null);
				optBits |= 4L;
				return this;
			}

			/// <summary>
			/// Sets the {@code creator} attribute from an optional; an empty optional sets no value.
			/// If called for a second time, throws an {@link java.lang.IllegalStateException IllegalStateException}.
			/// </summary>
			/// <seealso cref= OptimizationConfig#creator() </seealso>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty("creator")]
			public OptimizationConfig.Builder creator(Optional o)
			{
				checkNotIsSet(creatorIsSet(), "creator");
				this.creatorValue = (string)o.orElse(null);
				optBits |= 8L;
				return this;
			}

			/// <summary>
			/// Sets the {@code ident} attribute from an optional; an empty optional sets no value.
			/// If called for a second time, throws an {@link java.lang.IllegalStateException IllegalStateException}.
			/// </summary>
			/// <seealso cref= OptimizationConfig#ident() </seealso>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty("ident")]
			public OptimizationConfig.Builder ident(Optional o)
			{
				checkNotIsSet(identIsSet(), "ident");
				this.identValue = (string)o.orElse(null);
				optBits |= OPT_BIT_IDENT;
				return this;
			}

			/// <summary>
			/// Sets the {@code optimizationOptions} attribute from an optional; an empty optional sets no value.
			/// If called for a second time, throws an {@link java.lang.IllegalStateException IllegalStateException}.
			/// </summary>
			/// <seealso cref= OptimizationConfig#optimizationOptions() </seealso>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty("optimizationOptions")]
			public OptimizationConfig.Builder optimizationOptions(Optional o)
			{
				checkNotIsSet(optimizationOptionsIsSet(), "optimizationOptions");
				this.optimizationOptionsValue = (OptimizationOptions)o.orElse(null);
				optBits |= OPT_BIT_OPTIMIZATION_OPTIONS;
				return this;
			}

			/// <summary>
			/// Sets the {@code coreBuildOptions} attribute from an optional; an empty optional sets no value.
			/// If called for a second time, throws an {@link java.lang.IllegalStateException IllegalStateException}.
			/// </summary>
			/// <seealso cref= OptimizationConfig#coreBuildOptions() </seealso>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty("coreBuildOptions")]
			public OptimizationConfig.Builder coreBuildOptions(Optional o)
			{
				checkNotIsSet(coreBuildOptionsIsSet(), "coreBuildOptions");
				this.coreBuildOptionsValue = (CoreBuildOptions)o.orElse(null);
				optBits |= OPT_BIT_CORE_BUILD_OPTIONS;
				return this;
			}

			/// <summary>
			/// Sets the {@code solution} attribute from an optional; an empty optional sets no value.
			/// If called for a second time, throws an {@link java.lang.IllegalStateException IllegalStateException}.
			/// </summary>
			/// <seealso cref= OptimizationConfig#solution() </seealso>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty("solution")]
			public OptimizationConfig.Builder solution(Optional o)
			{
				checkNotIsSet(solutionIsSet(), "solution");
				this.solutionValue = (Solution)o.orElse(null);
				optBits |= OPT_BIT_SOLUTION;
				return this;
			}

			/// <summary>
			/// Sets the {@code extension} attribute from an optional; an empty optional sets no value.
			/// If called for a second time, throws an {@link java.lang.IllegalStateException IllegalStateException}.
			/// </summary>
			/// <seealso cref= OptimizationConfig#extension() </seealso>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonProperty("extension")]
			public OptimizationConfig.Builder extension(Optional o)
			{
				checkNotIsSet(extensionIsSet(), "extension");
				this.extensionValue = o.orElse(null);
				optBits |= OPT_BIT_EXTENSION;
				return this;
			}

			/// <summary>
			/// Only the list builders need initializing. Scalar values start as null with no bits
			/// set, which is what build() passes when an attribute is never set.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Builder()
			{
				this.nodes = ImmutableList.builder();
				this.resources = ImmutableList.builder();
				this.nodeRelations = ImmutableList.builder();
				this.elementConnections = ImmutableList.builder();
			}

			/// <summary>
			/// Shared guard for every setter. It runs before the value is stored, so a rejected
			/// call leaves the builder unchanged.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private static void checkNotIsSet(bool test, string name)
			{
				if (test)
				{
					throw new IllegalStateException("Builder of OptimizationConfig is strict, attribute is already set: " + name);
				}
			}

			private bool coreBuildOptionsIsSet()
			{
				return (optBits & OPT_BIT_CORE_BUILD_OPTIONS) != 0;
			}

			private bool createdTimeStampIsSet()
			{
				return (optBits & 4L) != 0;
			}

			private bool creatorIsSet()
			{
				return (optBits & 8L) != 0;
			}

			private bool extensionIsSet()
			{
				return (optBits & OPT_BIT_EXTENSION) != 0;
			}

			private bool idIsSet()
			{
				return (optBits & 2L) != 0;
			}

			private bool identIsSet()
			{
				return (optBits & OPT_BIT_IDENT) != 0;
			}

			private bool optimizationOptionsIsSet()
			{
				return (optBits & OPT_BIT_OPTIMIZATION_OPTIONS) != 0;
			}

			private bool optimizationStatusIsSet()
			{
				return (optBits & 1L) != 0;
			}

			private bool solutionIsSet()
			{
				return (optBits & OPT_BIT_SOLUTION) != 0;
			}

			/// <summary>
			/// Sets the value for {@link OptimizationConfig#optimizationStatus() optimizationStatus}.
			/// If called for a second time, throws an {@link java.lang.IllegalStateException IllegalStateException}.
			/// <em>If called with {@code null} value, throws a {@link NullPointerException}.</em>
			/// </summary>
			/// <param name="os"> The new value for the optimizationStatus. </param>
			/// <returns> {@code this} builder for use in a chained invocation </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationConfig.Builder optimizationStatus(OptimizationStatus os)
			{
				checkNotIsSet(optimizationStatusIsSet(), "optimizationStatus");
				// The set bit is written only after the null check passes, so a rejected null
				// leaves the attribute unset and the call can be retried.
				optimizationStatusValue = (OptimizationStatus)Objects.requireNonNull(os, "optimizationStatus");
				optBits |= 1L;
				return this;
			}

			/// <summary>
			/// Sets the value for {@link OptimizationConfig#id() id}.
			/// If called for a second time, throws an {@link java.lang.IllegalStateException IllegalStateException}.
			/// <em>If called with {@code null} value, throws a {@link NullPointerException}.</em>
			/// </summary>
			/// <param name="str"> The new value for the id. </param>
			/// <returns> {@code this} builder for use in a chained invocation </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationConfig.Builder id(string str)
			{
				checkNotIsSet(idIsSet(), "id");
				idValue = (string)Objects.requireNonNull(str, "id");
				optBits |= 2L;
				return this;
			}

			/// <summary>
			/// Sets the value for {@link OptimizationConfig#createdTimeStamp() createdTimeStamp}.
			/// If called for a second time, throws an {@link java.lang.IllegalStateException IllegalStateException}.
			/// </summary>
			/// <param name="l"> The new value for the createdTimeStamp. </param>
			/// <returns> {@code this} builder for use in a chained invocation </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationConfig.Builder createdTimeStamp(long l)
			{
				checkNotIsSet(createdTimeStampIsSet(), "createdTimeStamp");
				// createdTimeStamp takes a primitive, so this overload cannot receive null; only
				// the Optional overload can leave it empty.
				createdTimeStampValue = global::java.lang.Long.valueOf(l);
				optBits |= 4L;
				return this;
			}

			/// <summary>
			/// Sets the value for {@link OptimizationConfig#creator() creator}.
			/// If called for a second time, throws an {@link java.lang.IllegalStateException IllegalStateException}.
			/// <em>If called with {@code null} value, throws a {@link NullPointerException}.</em>
			/// </summary>
			/// <param name="str"> The new value for the creator. </param>
			/// <returns> {@code this} builder for use in a chained invocation </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationConfig.Builder creator(string str)
			{
				checkNotIsSet(creatorIsSet(), "creator");
				creatorValue = (string)Objects.requireNonNull(str, "creator");
				optBits |= 8L;
				return this;
			}

			/// <summary>
			/// Sets the value for {@link OptimizationConfig#ident() ident}.
			/// If called for a second time, throws an {@link java.lang.IllegalStateException IllegalStateException}.
			/// <em>If called with {@code null} value, throws a {@link NullPointerException}.</em>
			/// </summary>
			/// <param name="str"> The new value for the ident. </param>
			/// <returns> {@code this} builder for use in a chained invocation </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationConfig.Builder ident(string str)
			{
				checkNotIsSet(identIsSet(), "ident");
				identValue = (string)Objects.requireNonNull(str, "ident");
				optBits |= OPT_BIT_IDENT;
				return this;
			}

			/// <summary>
			/// Adds one element to {@link OptimizationConfig#nodes() nodes} list.
			/// </summary>
			/// <param name="n"> A nodes element </param>
			/// <returns> {@code this} builder for use in a chained invocation </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationConfig.Builder addNodes(Node n) // used for the adder operation
			{
				// Guava's list builder rejects null elements, so a null node fails when it is
				// added rather than at build time.
				nodes.add(n);
				return this;
			}

			/// <summary>
			/// Adds elements to {@link OptimizationConfig#nodes() nodes} list.
			/// </summary>
			/// <param name="narr"> An array of nodes elements </param>
			/// <returns> {@code this} builder for use in a chained invocation </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationConfig.Builder addNodes(params Node[] narr)
			{
				// Appends in array order after any elements already added. Calls accumulate, so
				// calling it twice concatenates the two arrays.
				this.nodes.add((object[])narr);
				return this;
			}

			/// <summary>
			/// Adds one element to {@link OptimizationConfig#resources() resources} list.
			/// </summary>
			/// <param name="r"> A resources element </param>
			/// <returns> {@code this} builder for use in a chained invocation </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationConfig.Builder addResources(Resource r) // used for the adder operation
			{
				resources.add(r);
				return this;
			}

			/// <summary>
			/// Adds elements to {@link OptimizationConfig#resources() resources} list.
			/// </summary>
			/// <param name="rarr"> An array of resources elements </param>
			/// <returns> {@code this} builder for use in a chained invocation </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationConfig.Builder addResources(params Resource[] rarr)
			{
				this.resources.add((object[])rarr);
				return this;
			}

			/// <summary>
			/// Adds one element to {@link OptimizationConfig#nodeRelations() nodeRelations} list.
			/// </summary>
			/// <param name="nr"> A nodeRelations element </param>
			/// <returns> {@code this} builder for use in a chained invocation </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationConfig.Builder addNodeRelations(NodeRelation nr) // used for the adder operation
			{
				nodeRelations.add(nr);
				return this;
			}

			/// <summary>
			/// Adds elements to {@link OptimizationConfig#nodeRelations() nodeRelations} list.
			/// </summary>
			/// <param name="nrarr"> An array of nodeRelations elements </param>
			/// <returns> {@code this} builder for use in a chained invocation </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationConfig.Builder addNodeRelations(params NodeRelation[] nrarr)
			{
				this.nodeRelations.add((object[])nrarr);
				return this;
			}

			/// <summary>
			/// Adds one element to {@link OptimizationConfig#elementConnections() elementConnections} list.
			/// </summary>
			/// <param name="ec"> A elementConnections element </param>
			/// <returns> {@code this} builder for use in a chained invocation </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationConfig.Builder addElementConnections(ElementConnection ec) // used for the adder operation
			{
				elementConnections.add(ec);
				return this;
			}

			/// <summary>
			/// Adds elements to {@link OptimizationConfig#elementConnections() elementConnections} list.
			/// </summary>
			/// <param name="ecarr"> An array of elementConnections elements </param>
			/// <returns> {@code this} builder for use in a chained invocation </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationConfig.Builder addElementConnections(params ElementConnection[] ecarr)
			{
				this.elementConnections.add((object[])ecarr);
				return this;
			}

			/// <summary>
			/// Sets the value for {@link OptimizationConfig#optimizationOptions() optimizationOptions}.
			/// If called for a second time, throws an {@link java.lang.IllegalStateException IllegalStateException}.
			/// <em>If called with {@code null} value, throws a {@link NullPointerException}.</em>
			/// </summary>
			/// <param name="oo"> The new value for the optimizationOptions. </param>
			/// <returns> {@code this} builder for use in a chained invocation </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationConfig.Builder optimizationOptions(OptimizationOptions oo)
			{
				checkNotIsSet(optimizationOptionsIsSet(), "optimizationOptions");
				optimizationOptionsValue = (OptimizationOptions)Objects.requireNonNull(oo, "optimizationOptions");
				optBits |= OPT_BIT_OPTIMIZATION_OPTIONS;
				return this;
			}

			/// <summary>
			/// Sets the value for {@link OptimizationConfig#coreBuildOptions() coreBuildOptions}.
			/// If called for a second time, throws an {@link java.lang.IllegalStateException IllegalStateException}.
			/// <em>If called with {@code null} value, throws a {@link NullPointerException}.</em>
			/// </summary>
			/// <param name="cbo"> The new value for the coreBuildOptions. </param>
			/// <returns> {@code this} builder for use in a chained invocation </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationConfig.Builder coreBuildOptions(CoreBuildOptions cbo)
			{
				checkNotIsSet(coreBuildOptionsIsSet(), "coreBuildOptions");
				coreBuildOptionsValue = (CoreBuildOptions)Objects.requireNonNull(cbo, "coreBuildOptions");
				optBits |= OPT_BIT_CORE_BUILD_OPTIONS;
				return this;
			}

			/// <summary>
			/// Sets the value for {@link OptimizationConfig#solution() solution}.
			/// If called for a second time, throws an {@link java.lang.IllegalStateException IllegalStateException}.
			/// <em>If called with {@code null} value, throws a {@link NullPointerException}.</em>
			/// </summary>
			/// <param name="s"> The new value for the solution. </param>
			/// <returns> {@code this} builder for use in a chained invocation </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationConfig.Builder solution(Solution s)
			{
				checkNotIsSet(solutionIsSet(), "solution");
				solutionValue = (Solution)Objects.requireNonNull(s, "solution");
				optBits |= OPT_BIT_SOLUTION;
				return this;
			}

			/// <summary>
			/// Sets the value for {@link OptimizationConfig#extension() extension}.
			/// If called for a second time, throws an {@link java.lang.IllegalStateException IllegalStateException}.
			/// <em>If called with {@code null} value, throws a {@link NullPointerException}.</em>
			/// </summary>
			/// <param name="obj"> The new value for the extension. </param>
			/// <returns> {@code this} builder for use in a chained invocation </returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationConfig.Builder extension(object obj)
			{
				checkNotIsSet(extensionIsSet(), "extension");
				extensionValue = Objects.requireNonNull(obj, "extension");
				optBits |= OPT_BIT_EXTENSION;
				return this;
			}
		} // public sealed class Builder : java.lang.Object

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals([javax.annotation.Nullable] object obj)
		{
			// Reference equality short-circuits the fifteen field comparisons.
			if (this == obj)
			{
				return true;
			}
			// Equality requires the exact sealed type, so a different AbstractOptimizationConfig
			// with the same values is not equal. copyOf can turn such a value into this type when
			// comparison is needed.
			return obj is OptimizationConfig && equalTo(0, (OptimizationConfig)obj);
		}

		/// <summary>
		/// Compares every attribute, including both derived maps. The lists are compared directly
		/// because they are never null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool equalTo(int hashCode, OptimizationConfig another)
		{
			return Objects.equals(this._optionalOptimizationStatus, another._optionalOptimizationStatus) && Objects.equals(this._optionalId, another._optionalId) && Objects.equals(this._optionalCreatedTimeStamp, another._optionalCreatedTimeStamp) && Objects.equals(this._optionalCreator, another._optionalCreator) && Objects.equals(this._optionalIdent, another._optionalIdent) && this._nodes.equals(another._nodes) && this._resources.equals(another._resources) && this._nodeRelations.equals(another._nodeRelations) && this._elementConnections.equals(another._elementConnections) && Objects.equals(this._optionalOptimizationOptions, another._optionalOptimizationOptions) && Objects.equals(this._optionalCoreBuildOptions, another._optionalCoreBuildOptions) && Objects.equals(this._optionalSolution, another._optionalSolution) && Objects.equals(this._optionalExtension, another._optionalExtension) && this._resourcesMap.equals(another._resourcesMap) && this._nodesMap.equals(another._nodesMap);
		}

		/// <summary>
		/// Fold in which each step multiplies by 33 and adds the next field hash, starting from
		/// 5381. With an absent status, whose hash is 0, the first step gives 5381 + 172192 =
		/// 177573. Int arithmetic wraps on overflow. The field order must stay the same as in
		/// equalTo's set of fields so that equal objects get equal hashes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			var h = 5381;
			h += (h << 5) + Objects.hashCode(this._optionalOptimizationStatus);
			h += (h << 5) + Objects.hashCode(this._optionalId);
			h += (h << 5) + Objects.hashCode(this._optionalCreatedTimeStamp);
			h += (h << 5) + Objects.hashCode(this._optionalCreator);
			h += (h << 5) + Objects.hashCode(this._optionalIdent);
			h += (h << 5) + this._nodes.hashCode();
			h += (h << 5) + this._resources.hashCode();
			h += (h << 5) + this._nodeRelations.hashCode();
			h += (h << 5) + this._elementConnections.hashCode();
			h += (h << 5) + Objects.hashCode(this._optionalOptimizationOptions);
			h += (h << 5) + Objects.hashCode(this._optionalCoreBuildOptions);
			h += (h << 5) + Objects.hashCode(this._optionalSolution);
			h += (h << 5) + Objects.hashCode(this._optionalExtension);
			h += (h << 5) + this._resourcesMap.hashCode();
			h += (h << 5) + this._nodesMap.hashCode();
			return h;
		}

		/// <summary>
		/// Prints the immutable value {@code OptimizationConfig} with attribute values.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			// Absent optional attributes are omitted from the text, and the lists and derived maps
			// are always shown. For large configs the output can be long.
			return MoreObjects.toStringHelper("OptimizationConfig").omitNullValues().add("optimizationStatus", this._optionalOptimizationStatus).add("id", this._optionalId).add("createdTimeStamp", this._optionalCreatedTimeStamp).add("creator", this._optionalCreator).add("ident", this._optionalIdent).add("nodes", this._nodes).add("resources", this._resources).add("nodeRelations", this._nodeRelations).add("elementConnections", this._elementConnections).add("optimizationOptions", this._optionalOptimizationOptions).add("coreBuildOptions", this._optionalCoreBuildOptions).add("solution", this._optionalSolution).add("extension", this._optionalExtension).add("resourcesMap", this._resourcesMap).add("nodesMap", this._nodesMap).toString();
		}

		/// <summary>
		/// Computes the two derived maps lazily while an instance is being constructed. Each map
		/// moves through three stages: 0 (not yet computed), -1 (being computed) and 1 (computed).
		/// A map that asks for itself while its stage is -1 throws instead of recursing without
		/// end. The constructor drops its reference to the shim once both maps are stored, so the
		/// shim serves only the constructor.
		/// </summary>
		internal sealed class InitShim : java.lang.Object
		{
			/// <summary>
			/// Marks a map whose base initializer is currently running. Meeting this stage on entry
			/// means the initializers depend on each other in a loop.
			/// </summary>
			private const sbyte STAGE_INITIALIZING = -1;
			private const sbyte STAGE_UNITIALIZED = 0;
			private const sbyte STAGE_INITIALIZED = 1;

			private readonly OptimizationConfig outer;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal InitShim(OptimizationConfig outer)
			{
				this.outer = outer;
				this.resourcesMapBuildStage = STAGE_UNITIALIZED;
				this.nodesMapBuildStage = STAGE_UNITIALIZED;
			}


			/// <summary>
			/// Lists every map that is mid-initialization when a cycle is detected, so the message
			/// names all members of the loop rather than only the one that tripped it.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private string formatInitCycleMessage()
			{
				var initCycle = new ArrayList();
				if (resourcesMapBuildStage == STAGE_INITIALIZING)
				{
					initCycle.add("resourcesMap");
				}
				if (nodesMapBuildStage == STAGE_INITIALIZING)
				{
					initCycle.add("nodesMap");
				}
				return new global::java.lang.StringBuilder().append("Cannot build OptimizationConfig, attribute initializers form cycle ").append(initCycle).toString();
			}

			/// <summary>
			/// Calls the base implementation at most once per instance and caches the result. A
			/// base initializer that reads nodesMap() is routed back through the shim, so it gets
			/// the same value the constructor will store.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal ImmutableMap resourcesMap()
			{
				if (resourcesMapBuildStage == STAGE_INITIALIZING)
				{
					string message = formatInitCycleMessage();
					throw new IllegalStateException(message);
				}
				if (resourcesMapBuildStage == STAGE_UNITIALIZED)
				{
					// The stage is set to "initializing" before the base call so that a re-entrant
					// request for this same map is caught by the check above.
					resourcesMapBuildStage = STAGE_INITIALIZING;
					// A null from the base computation is rejected here, so a stored map is never
					// null. equals, hashCode and toString depend on that when they call it without
					// a null check.
					this.resourcesMapValue = (ImmutableMap)Objects.requireNonNull(outer.ResourcesMapBase(), "resourcesMap");
					resourcesMapBuildStage = STAGE_INITIALIZED;
				}
				return this.resourcesMapValue;
			}

			/// <summary>
			/// Same protocol as resourcesMap(). Each map has its own stage field, so one map may
			/// depend on the other, but neither may depend on itself.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal ImmutableMap nodesMap()
			{
				if (nodesMapBuildStage == STAGE_INITIALIZING)
				{
					string message = formatInitCycleMessage();
					throw new IllegalStateException(message);
				}
				if (nodesMapBuildStage == STAGE_UNITIALIZED)
				{
					nodesMapBuildStage = STAGE_INITIALIZING;
					this.nodesMapValue = (ImmutableMap)Objects.requireNonNull(outer.NodesMapBase(), "nodesMap");
					nodesMapBuildStage = STAGE_INITIALIZED;
				}
				return this.nodesMapValue;
			}

			/// <summary>
			/// Written only inside the shim during construction. The constructor copies these
			/// values into readonly fields before dropping the shim.
			/// </summary>
			internal ImmutableMap resourcesMapValue;
			internal sbyte resourcesMapBuildStage;
			internal ImmutableMap nodesMapValue;
			internal sbyte nodesMapBuildStage;
		} // internal sealed class InitShim : java.lang.Object

		/// <summary>
		/// Data holder used when reading an {@code OptimizationConfig} from JSON.
		/// </summary>
		[Obsolete]
		[JsonDeserialize]
		[JsonAutoDetect(fieldVisibility = JsonAutoDetect.Visibility.__Enum.NONE)]
		internal sealed class Json : AbstractOptimizationConfig
		{
			internal Optional optimizationStatusValue;
			internal bool optimizationStatusIsSet;
			internal Optional idValue;
			internal bool idIsSet;
			internal Optional createdTimeStampValue;
			internal bool createdTimeStampIsSet;
			internal Optional creatorValue;
			internal bool creatorIsSet;
			internal Optional identValue;
			internal bool identIsSet;
			internal List nodesValue;
			internal List resourcesValue;
			internal List nodeRelationsValue;
			internal List elementConnectionsValue;
			internal Optional optimizationOptionsValue;
			internal bool optimizationOptionsIsSet;
			internal Optional coreBuildOptionsValue;
			internal bool coreBuildOptionsIsSet;
			internal Optional solutionValue;
			internal bool solutionIsSet;
			internal Optional extensionValue;
			internal bool extensionIsSet;

			/// <summary>
			/// Defaults are empty Optionals and empty lists, so fromJson never reads a null holder
			/// for a property that was absent.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Json()
			{
				optimizationStatusValue = Optional.empty();
				idValue = Optional.empty();
				createdTimeStampValue = Optional.empty();
				creatorValue = Optional.empty();
				identValue = Optional.empty();
				nodesValue = ImmutableList.of();
				resourcesValue = ImmutableList.of();
				nodeRelationsValue = ImmutableList.of();
				elementConnectionsValue = ImmutableList.of();
				optimizationOptionsValue = Optional.empty();
				coreBuildOptionsValue = Optional.empty();
				solutionValue = Optional.empty();
				extensionValue = Optional.empty();
			}

			/// <summary>
			/// Jackson calls these setters only for properties present in the input. The IsSet flag
			/// therefore separates "absent" from "present but empty". The check o != null guards
			/// against a null Optional being handed in.
			/// </summary>
			[JsonProperty("optimizationStatus")]
			public void setOptimizationStatus(Optional o)
			{
				optimizationStatusValue = o;
				optimizationStatusIsSet = o != null;
			}

			[JsonProperty("id")]
			public void setId(Optional o)
			{
				idValue = o;
				idIsSet = o != null;
			}

			[JsonProperty("createdTimeStamp")]
			public void setCreatedTimeStamp(Optional o)
			{
				createdTimeStampValue = o;
				createdTimeStampIsSet = o != null;
			}

			[JsonProperty("creator")]
			public void setCreator(Optional o)
			{
				creatorValue = o;
				creatorIsSet = o != null;
			}

			[JsonProperty("ident")]
			public void setIdent(Optional o)
			{
				identValue = o;
				identIsSet = o != null;
			}

			/// <summary>
			/// The list property has no IsSet flag; its presence is inferred only from the value
			/// being non-null.
			/// </summary>
			[JsonProperty("nodes")]
			public void setNodes(List l)
			{
				nodesValue = l;
			}

			[JsonProperty("resources")]
			public void setResources(List l)
			{
				resourcesValue = l;
			}

			[JsonProperty("nodeRelations")]
			public void setNodeRelations(List l)
			{
				nodeRelationsValue = l;
			}

			[JsonProperty("elementConnections")]
			public void setElementConnections(List l)
			{
				elementConnectionsValue = l;
			}

			[JsonProperty("optimizationOptions")]
			public void setOptimizationOptions(Optional o)
			{
				optimizationOptionsValue = o;
				optimizationOptionsIsSet = o != null;
			}

			[JsonProperty("coreBuildOptions")]
			public void setCoreBuildOptions(Optional o)
			{
				coreBuildOptionsValue = o;
				coreBuildOptionsIsSet = o != null;
			}

			[JsonProperty("solution")]
			public void setSolution(Optional o)
			{
				solutionValue = o;
				solutionIsSet = o != null;
			}

			[JsonProperty("extension")]
			public void setExtension(Optional o)
			{
				extensionValue = o;
				extensionIsSet = o != null;
			}

			/// <summary>
			/// The Json holder is only a staging object for fromJson. Every accessor throws, so it
			/// cannot be used in place of a real config.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Optional optimizationStatus()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Optional id()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Optional createdTimeStamp()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Optional creator()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Optional ident()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override List nodes()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override List resources()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override List nodeRelations()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override List elementConnections()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Optional optimizationOptions()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Optional coreBuildOptions()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Optional solution()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Optional extension()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			/// <summary>
			/// Excluded from JSON binding as well, so Jackson does not try to read or write the
			/// derived maps on the holder.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonIgnore]
			public override ImmutableMap resourcesMap()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[JsonIgnore]
			public override ImmutableMap nodesMap()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}
		} // internal sealed class Json : AbstractOptimizationConfig
	} // public sealed class OptimizationConfig : com.draravan.jopt.config.types.AbstractOptimizationConfig
}
