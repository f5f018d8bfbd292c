/*
 * Models the status of an algorithm plugin result as an optional text description plus a
 * three-valued tag. The static factories all go through the concrete AlgorithmPluginResultStatus
 * builder. The Jackson attributes send both serialization and deserialization to the concrete
 * subtype, so JSON is never bound to this abstract type, and unknown properties are ignored.
 * result() is the shared path: it supplies the tag to the builder's first stage, then the optional
 * description, then builds. defaultErrorResult and defaultSuccessResult only choose the tag. The
 * nested tag type is a Java-style enum whose three instances are created once, in its static
 * constructor.
 */
using System;
using System.Runtime.CompilerServices;

#pragma warning disable 1591, 0809, 0626

namespace com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm
{
	/// <summary>
	/// Both AlgorithmPluginResultStatus and its JSON holder StatusJsonDto extend this type, so
	/// these attributes apply to each of them.
	/// </summary>
	[global::com.fasterxml.jackson.annotation.JsonIgnorePropertiesAttribute(ignoreUnknown = true)]
	[global::com.fasterxml.jackson.databind.annotation.JsonDeserializeAttribute(@as = typeof(global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus))]
	[global::com.fasterxml.jackson.databind.annotation.JsonSerializeAttribute(@as = typeof(global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus))]
	[global::IKVM.Attributes.SourceFileAttribute("AbstractAlgorithmPluginResultStatus.java")]
	public abstract class AbstractAlgorithmPluginResultStatus : global::java.lang.Object
	{
		/// <summary>
		/// An empty Optional means there is no description; the concrete class stores that case as
		/// a null string.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/lang/String;>;")]
		public abstract global::java.util.Optional statusDescription();
		/// <summary>
		/// The concrete builder rejects a null tag and will not build until a tag has been set.
		/// </summary>
		public abstract global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AbstractAlgorithmPluginResultStatus.AlgorithmPluginResultStatusTag status();
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::com.fasterxml.jackson.annotation.JsonIgnoreAttribute]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/Optional<Ljava/lang/String;>;Lcom/draravan/jopt/cloud/touroptimizer/pluginservice/algorithm/AbstractAlgorithmPluginResultStatus$AlgorithmPluginResultStatusTag;)Lcom/draravan/jopt/cloud/touroptimizer/pluginservice/algorithm/AlgorithmPluginResultStatus;")]
		public static global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus result(global::java.util.Optional o, global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AbstractAlgorithmPluginResultStatus.AlgorithmPluginResultStatusTag aaprsaprst)
		{
			// Order is forced: builder() exposes only status(), which returns the stage offering
			// statusDescription and build. A null Optional o throws from orElse inside the
			// builder; an empty one leaves the description null.
			return global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus.builder().status(
				aaprsaprst
				).statusDescription(
				o
				).build();
		}
		/// <summary>
		/// The class is abstract, so this constructor runs only as part of building a subclass
		/// instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AbstractAlgorithmPluginResultStatus()
			: base()
		{
		}
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/cloud/touroptimizer/pluginservice/algorithm/AlgorithmPluginResultStatus;")]
		[global::com.fasterxml.jackson.annotation.JsonIgnoreAttribute]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static AlgorithmPluginResultStatus defaultErrorResult(global::java.util.Optional o)
		{
			// For example, defaultErrorResult(Optional.empty()) yields status ERROR with no
			// description, and its toString is "AlgorithmPluginResultStatus{status=ERROR}".
			return result(o, AlgorithmPluginResultStatusTag.ERROR);
		}

		[global::com.fasterxml.jackson.annotation.JsonIgnoreAttribute]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/cloud/touroptimizer/pluginservice/algorithm/AlgorithmPluginResultStatus;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static AlgorithmPluginResultStatus defaultSuccessResult(global::java.util.Optional o)
		{
			// Same as defaultErrorResult but with SUCCESS; a present Optional such as
			// Optional.of("done") is stored as the description "done".
			return result(o, AlgorithmPluginResultStatusTag.SUCCESS);
		}

		[global::System.Serializable]
		[global::IKVM.Attributes.SourceFileAttribute("AbstractAlgorithmPluginResultStatus.java")]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
		[global::IKVM.Attributes.SignatureAttribute("Ljava/lang/Enum<Lcom/draravan/jopt/cloud/touroptimizer/pluginservice/algorithm/AbstractAlgorithmPluginResultStatus$AlgorithmPluginResultStatusTag;>;")]
		[global::IKVM.Attributes.InnerClassAttribute(null, global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Enum)]
		public sealed class AlgorithmPluginResultStatusTag : global::java.lang.Enum
		{
			/// <summary>
			/// These three fields back the UNKNOWN, ERROR and SUCCESS properties and are assigned
			/// only in the static constructor.
			/// </summary>
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			internal static readonly global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AbstractAlgorithmPluginResultStatus.AlgorithmPluginResultStatusTag unknownInstance;
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			internal static readonly global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AbstractAlgorithmPluginResultStatus.AlgorithmPluginResultStatusTag errorInstance;
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			internal static readonly global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AbstractAlgorithmPluginResultStatus.AlgorithmPluginResultStatusTag successInstance;
			/// <summary>
			/// Holds the instances in declaration order; values() hands out a clone so callers
			/// can't reorder or overwrite this shared array.
			/// </summary>
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
			private static readonly global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AbstractAlgorithmPluginResultStatus.AlgorithmPluginResultStatusTag[] allValues;

			/// <summary>
			/// The body is empty, but calling any static member runs the static constructor first,
			/// so a call guarantees the instances exist.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::System.Runtime.CompilerServices.SpecialName]
			public static void ensureInitialized()
			{
			}

			/// <summary>
			/// The name and the ordinal go to java.lang.Enum, which stores them for name(),
			/// ordinal() and valueOf lookups.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.SignatureAttribute("()V")]
			private AlgorithmPluginResultStatusTag(string str, int num)
				: base(str, num)
			{
				GC.KeepAlive(this);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static AlgorithmPluginResultStatusTag[] values()
			{
				// Each call returns a new array, so changing the result leaves later values()
				// calls unaffected.
				return (global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AbstractAlgorithmPluginResultStatus.AlgorithmPluginResultStatusTag[]) allValues.Clone();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static AlgorithmPluginResultStatusTag valueOf(string str)
			{
				// Matching is by exact, case-sensitive name: "ERROR" returns the ERROR instance,
				// while "error" or an unknown name makes java.lang.Enum.valueOf throw
				// IllegalArgumentException.
				return (AlgorithmPluginResultStatusTag) global::java.lang.Enum.valueOf(global::ikvm.@internal.ClassLiteral<AlgorithmPluginResultStatusTag>.Value, str);
			}

			/// <summary>
			/// The instances are created in the order UNKNOWN, ERROR, SUCCESS, which gives them
			/// ordinals 0, 1 and 2; reordering these lines changes ordinals and values() order.
			/// </summary>
			static AlgorithmPluginResultStatusTag()
			{
				global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AbstractAlgorithmPluginResultStatus.AlgorithmPluginResultStatusTag.unknownInstance = new global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AbstractAlgorithmPluginResultStatus.AlgorithmPluginResultStatusTag("UNKNOWN", 0);
				global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AbstractAlgorithmPluginResultStatus.AlgorithmPluginResultStatusTag.errorInstance = new global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AbstractAlgorithmPluginResultStatus.AlgorithmPluginResultStatusTag("ERROR", 1);
				global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AbstractAlgorithmPluginResultStatus.AlgorithmPluginResultStatusTag.successInstance = new global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AbstractAlgorithmPluginResultStatus.AlgorithmPluginResultStatusTag("SUCCESS", 2);
				// The array order matches the ordinals, so values()[1] is ERROR.
				global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AbstractAlgorithmPluginResultStatus.AlgorithmPluginResultStatusTag.allValues = new global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AbstractAlgorithmPluginResultStatus.AlgorithmPluginResultStatusTag[] {
					global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AbstractAlgorithmPluginResultStatus.AlgorithmPluginResultStatusTag.unknownInstance,
					global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AbstractAlgorithmPluginResultStatus.AlgorithmPluginResultStatusTag.errorInstance,
					global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AbstractAlgorithmPluginResultStatus.AlgorithmPluginResultStatusTag.successInstance
				};
			}

			/// <summary>
			/// Each property returns the same single instance every time, which is why reference
			/// comparison of tags is reliable.
			/// </summary>
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			public static global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AbstractAlgorithmPluginResultStatus.AlgorithmPluginResultStatusTag UNKNOWN
			{
				[global::IKVM.Attributes.HideFromJavaAttribute]
				get
				{
					return unknownInstance;
				}
			}

			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			public static global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AbstractAlgorithmPluginResultStatus.AlgorithmPluginResultStatusTag ERROR
			{
				[global::IKVM.Attributes.HideFromJavaAttribute]
				get
				{
					return errorInstance;
				}
			}

			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			public static global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AbstractAlgorithmPluginResultStatus.AlgorithmPluginResultStatusTag SUCCESS
			{
				[global::IKVM.Attributes.HideFromJavaAttribute]
				get
				{
					return successInstance;
				}
			}

			[global::System.Serializable]
			[global::IKVM.Attributes.HideFromJavaAttribute]
			public enum __Enum : int
			{
				UNKNOWN,
				ERROR,
				SUCCESS
			}
		}
	}
}
