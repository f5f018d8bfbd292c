/*
 * An immutable value holding a nullable description string and a required status tag. Instances
 * come from the staged Builder, of(), copyOf(), or the with-methods. The with-methods return the
 * same instance when nothing changes, and otherwise a new one that keeps the other field. For
 * JSON, Jackson first fills a StatusJsonDto through its setters, and fromJson then replays what
 * was set into a Builder, so the builder's checks also apply to parsed input. Equality, hashing
 * and toString read only the two fields.
 */
using System;
using System.Runtime.CompilerServices;

#pragma warning disable 1591, 0809, 0626

namespace com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm
{
	[global::IKVM.Attributes.SourceFileAttribute("AlgorithmPluginResultStatus.java")]
	[global::javax.annotation.ParametersAreNonnullByDefaultAttribute]
	[global::javax.annotation.CheckReturnValueAttribute]
	[global::com.fasterxml.jackson.annotation.JsonIgnorePropertiesAttribute(ignoreUnknown = true)]
	public sealed class AlgorithmPluginResultStatus : global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AbstractAlgorithmPluginResultStatus
	{
		/// <summary>
		/// A null value means no description; statusDescription() turns it back into an empty
		/// Optional.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		[global::javax.annotation.NullableAttribute]
		private readonly string statusDescriptionValue;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private readonly global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AbstractAlgorithmPluginResultStatus.AlgorithmPluginResultStatusTag statusValue;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals([global::javax.annotation.NullableAttribute] object obj)
		{
			// Same reference is equal at once; a null obj fails the type test below and gives
			// false.
			if ((object) this 
				== (object) obj)
			{
				return true;
			}
			// Only another AlgorithmPluginResultStatus can be equal, so a StatusJsonDto or another
			// subclass with the same content is not.
			return obj is global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus
				&& equalTo(0, (global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus) obj);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// Each step computes h = 33*h + x from a start of 5381. With a null description:
			// 5381*33 + 0 = 177573. The result is then 177573*33 + tag hash = 5859909 + tag hash,
			// with int overflow wrapping.
			var num = default(int);
			num = 5381;
			num += (num << 5) 
				+ global::java.util.Objects.hashCode((object) statusDescriptionValue);
			// java.lang.Enum.hashCode is identity-based, so this value can differ between runs
			// even for equal objects.
			num += (num << 5) 
				+ statusValue.hashCode();
			return num;
		}

		/// <summary>
		/// The marker exists only to set this overload apart; it is ignored, and Builder.build
		/// passes null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic)]
		internal AlgorithmPluginResultStatus(global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus source, string description, global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AbstractAlgorithmPluginResultStatus.AlgorithmPluginResultStatusTag tag, global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus.PrivateConstructorTag marker)
			: this( source,  description,  tag)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus.StatusBuildStage builder()
		{
			// Returns the Builder typed as its first stage, so a caller must set status before the
			// description or build become reachable.
			return new global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus.Builder( null);
		}

		/// <summary>
		/// Assigns without checks and ignores source. Callers must supply a non-null tag: build
		/// checks it is set, and the with-methods pass the existing one or a checked one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private AlgorithmPluginResultStatus(global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus source, [global::javax.annotation.NullableAttribute] string str, global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AbstractAlgorithmPluginResultStatus.AlgorithmPluginResultStatusTag aaprsaprst)
		{
			statusDescriptionValue = str;
			statusValue = aaprsaprst;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/Optional<Ljava/lang/String;>;Lcom/draravan/jopt/cloud/touroptimizer/pluginservice/algorithm/AbstractAlgorithmPluginResultStatus$AlgorithmPluginResultStatusTag;)V")]
		private AlgorithmPluginResultStatus(global::java.util.Optional o, global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AbstractAlgorithmPluginResultStatus.AlgorithmPluginResultStatusTag aaprsaprst)
		{
			// An empty Optional stores null, a null Optional throws from orElse, and a null tag
			// throws NullPointerException with the message "status".
			statusDescriptionValue = (string) o.orElse( null);
			statusValue = (global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AbstractAlgorithmPluginResultStatus.AlgorithmPluginResultStatusTag) global::java.util.Objects.requireNonNull((object) aaprsaprst, "status");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool equalTo(int synthetic, global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus another)
		{
			// Objects.equals treats two null descriptions as equal.
			return global::java.util.Objects.equals((object) statusDescriptionValue, (object) another.statusDescriptionValue) && statusValue.equals((object) another.statusValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/lang/String;>;")]
		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("statusDescription")]
		public override global::java.util.Optional statusDescription()
		{
			// Rewraps the stored string on each call, so a null description comes back as
			// Optional.empty().
			return global::java.util.Optional.ofNullable((object) statusDescriptionValue);
		}

		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("status")]
		public override global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AbstractAlgorithmPluginResultStatus.AlgorithmPluginResultStatusTag status()
		{
			return statusValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus withStatusDescription(string str)
		{
			var text = default(string);
			// This overload refuses null; to clear the description, pass an empty Optional to the
			// other overload.
			text = (string) global::java.util.Objects.requireNonNull((object) str, "statusDescription");
			// When the description is unchanged, the current instance is returned instead of a
			// copy, so callers may get the same reference back.
			if (!global::java.util.Objects.equals((object) statusDescriptionValue, (object) text))
			{
				return new global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus(this,  text,  statusValue);
			}
			return this;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/cloud/touroptimizer/pluginservice/algorithm/AlgorithmPluginResultStatus;")]
		public global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus withStatusDescription(global::java.util.Optional o)
		{
			var text = default(string);
			// Unlike the string overload, an empty Optional is accepted here and clears the
			// description to null.
			text = (string) o.orElse( null);
			if (!global::java.util.Objects.equals((object) statusDescriptionValue, (object) text))
			{
				return new global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus(this,  text,  statusValue);
			}
			return this;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus withStatus(global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AbstractAlgorithmPluginResultStatus.AlgorithmPluginResultStatusTag aaprsaprst)
		{
			var aaprsaprst2 = default(global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AbstractAlgorithmPluginResultStatus.AlgorithmPluginResultStatusTag);
			aaprsaprst2 = (global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AbstractAlgorithmPluginResultStatus.AlgorithmPluginResultStatusTag) global::java.util.Objects.requireNonNull((object) aaprsaprst, "status");
			// Reference inequality is enough because each tag exists as a single instance.
			if (statusValue != aaprsaprst2)
			{
				return new global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus(this, statusDescriptionValue,  aaprsaprst2);
			}
			return this;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			// omitNullValues drops a null description. For example, description "done" with
			// SUCCESS prints "AlgorithmPluginResultStatus{statusDescription=done,
			// status=SUCCESS}".
			return global::com.google.common.@base.MoreObjects.toStringHelper("AlgorithmPluginResultStatus").omitNullValues()
				.add("statusDescription", (object) statusDescriptionValue)
				.add("status", statusValue).toString();
		}

		/// <summary>
		/// In delegating mode, Jackson binds the whole JSON object to a StatusJsonDto and passes it
		/// here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute]
		[global::com.fasterxml.jackson.annotation.JsonCreatorAttribute(mode = global::com.fasterxml.jackson.annotation.JsonCreator.Mode.__Enum.DELEGATING)]
		internal static global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus fromJson(global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus.StatusJsonDto json)
		{
			var statusBuilder = default(global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus.Builder);
			statusBuilder = (global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus.Builder) global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus.builder();
			// The description is replayed only if its setter got a non-null Optional; otherwise
			// the built value has a null description.
			if (json.statusDescriptionIsSet)
			{
				statusBuilder.statusDescription( json.statusDescriptionValue);
			}
			// A null or absent status is skipped, so build then throws. For example,
			// {"statusDescription":"x"} fails with a message ending in "[status]".
			if (json.statusValue != null)
			{
				statusBuilder.status( json.statusValue);
			}
			return statusBuilder.build();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/Optional<Ljava/lang/String;>;Lcom/draravan/jopt/cloud/touroptimizer/pluginservice/algorithm/AbstractAlgorithmPluginResultStatus$AlgorithmPluginResultStatusTag;)Lcom/draravan/jopt/cloud/touroptimizer/pluginservice/algorithm/AlgorithmPluginResultStatus;")]
		public static global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus of(global::java.util.Optional o, global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AbstractAlgorithmPluginResultStatus.AlgorithmPluginResultStatusTag aaprsaprst)
		{
			// Bypasses the builder but still checks that the tag is non-null and maps an empty
			// Optional to a null description.
			return new global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus(o, aaprsaprst);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus copyOf(global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AbstractAlgorithmPluginResultStatus aaprs)
		{
			// An existing concrete instance is immutable, so it is returned as is rather than
			// copied.
			if ((object) aaprs as global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus 
				!= (object) null)
			{
				return (global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus) aaprs;
			}
			// Other subclasses are read through their accessors. StatusJsonDto's accessors throw
			// UnsupportedOperationException, so copyOf on such an object fails.
			return ((global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus.Builder) 
				global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus.builder())
				.statusDescription(
				aaprs.statusDescription()
				)
				.status(
				aaprs.status()
				).build();
		}

		/// <summary>
		/// One object implements both stage interfaces, so each stage call returns this same
		/// builder with its accumulated state.
		/// </summary>
		[global::IKVM.Attributes.SourceFileAttribute("AlgorithmPluginResultStatus.java")]
		[global::IKVM.Attributes.ImplementsAttribute(new string[] {"com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus$BuildFinal", "com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus$StatusBuildStage"})]
		public sealed class Builder : global::java.lang.Object, global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus.BuildFinal, global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus.StatusBuildStage
		{
			// A set bit means a required attribute has not been given yet. It starts at 1 for
			// status, and build needs it to reach 0.
			private long initBits;

			// A set bit means the optional description has already been assigned, even if it was
			// assigned as null.
			private long optBits;

			// These constants name bit 0 in each mask; the methods below use the literals 1L and
			// -2L for the same bit.
			private const long INIT_BIT_STATUS = 1L;

			private const long OPT_BIT_STATUS_DESCRIPTION = 1L;

			[global::javax.annotation.NullableAttribute]
			private string statusDescriptionValue;
			[global::javax.annotation.NullableAttribute]
			private global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AbstractAlgorithmPluginResultStatus.AlgorithmPluginResultStatusTag statusValue;

			[MethodImpl(MethodImplOptions.NoInlining)]
			private Builder()
			{
				initBits = 1L;
			}

			// The builder is strict: setting an attribute a second time throws
			// IllegalStateException naming that attribute.
			[MethodImpl(MethodImplOptions.NoInlining)]
			private static void checkNotIsSet(bool flag, string str)
			{
				var num = default(int);
				num = (flag ? 1 : 0);
				if (num != 0)
				{
					throw new global::java.lang.IllegalStateException(global::java.lang.String.instancehelper_concat("Builder of AlgorithmPluginResultStatus is strict, attribute is already set: ", str));
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void checkRequiredAttributes()
			{
				// Any remaining bit means status was never set, and the exception lists what is
				// absent.
				if (initBits != 0)
				{
					throw new global::java.lang.IllegalStateException(formatRequiredAttributesMessage());
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private string formatRequiredAttributesMessage()
			{
				// Status is the only required attribute, so the list holds at most "status" and
				// prints as "[status]".
				var list = new global::java.util.ArrayList();
				if (!statusIsSet())
				{
					list.add((object) "status");
				}
				return new global::java.lang.StringBuilder().append("Cannot build AlgorithmPluginResultStatus, some of required attributes are not set ").append(
					(object) list).toString();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("status")]
			public global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus.Builder status(global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AbstractAlgorithmPluginResultStatus.AlgorithmPluginResultStatusTag aaprsaprst)
			{
				// The repeat check runs before assignment, so a rejected second call leaves the
				// first value in place.
				checkNotIsSet(statusIsSet(), "status");
				// A null tag throws here, before the bit is cleared, so the builder still counts
				// status as unset.
				statusValue = (global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AbstractAlgorithmPluginResultStatus.AlgorithmPluginResultStatusTag) global::java.util.Objects.requireNonNull((object) aaprsaprst, "status");
				// -2L is ~1L, so this clears only bit 0: initBits goes from 1 to 0 and statusIsSet
				// becomes true.
				initBits &= -2L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus.Builder statusDescription(string str)
			{
				checkNotIsSet(statusDescriptionIsSet(), "statusDescription");
				// The string overload rejects null, while the Optional overload below accepts an
				// empty value.
				statusDescriptionValue = (string) global::java.util.Objects.requireNonNull((object) str, "statusDescription");
				optBits |= 1L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/cloud/touroptimizer/pluginservice/algorithm/AlgorithmPluginResultStatus$Builder;")]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("statusDescription")]
			public global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus.Builder statusDescription(global::java.util.Optional o)
			{
				checkNotIsSet(statusDescriptionIsSet(), "statusDescription");
				// An empty Optional stores null but still marks the description as set, so a later
				// description call throws.
				statusDescriptionValue = (string) o.orElse( null);
				optBits |= 1L;
				return this;
			}

			private bool statusDescriptionIsSet()
			{
				return (optBits & 1L) != 0;
			}

			private bool statusIsSet()
			{
				return (initBits & 1L) == 0;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus build()
			{
				checkRequiredAttributes();
				// Hands over the current fields with null for both the unused source and the
				// marker.
				return new global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus( null, statusDescriptionValue, statusValue,  null);
			}

			// These hidden helpers forward to the public setters and return the next stage type,
			// so they share the same checks and bits.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Synthetic)]
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("status")]
			public global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus.BuildFinal statusChained(global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AbstractAlgorithmPluginResultStatus.AlgorithmPluginResultStatusTag aaprsaprst)
			{
				return status( aaprsaprst);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Synthetic)]
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("statusDescription")]
			public global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus.BuildFinal statusDescriptionChained(global::java.util.Optional o)
			{
				return statusDescription( o);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Synthetic)]
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus.BuildFinal statusDescriptionChained(string str)
			{
				return statusDescription( str);
			}

			// The marker is ignored; builder() passes null to reach the private constructor.
			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic)]
			internal Builder(global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus.PrivateConstructorTag marker)
				: this()
			{
			}

			// The explicit interface members delegate to the public setters, so staged calls and
			// direct Builder calls update the same bits and obey the same strictness.
			global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus.BuildFinal global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus.BuildFinal.statusDescription(global::java.util.Optional optional)
			{
				return this.statusDescription(optional);
			}

			global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus.BuildFinal global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus.BuildFinal.statusDescription(string description)
			{
				return this.statusDescription(description);
			}

			global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus.BuildFinal global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus.StatusBuildStage.status(global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AbstractAlgorithmPluginResultStatus.AlgorithmPluginResultStatusTag tag)
			{
				return this.status(tag);
			}
		}

		/// <summary>
		/// Serves only as a parameter type that sets constructor overloads apart; the calls shown
		/// pass null rather than an instance.
		/// </summary>
		[global::IKVM.Attributes.InnerClassAttribute(null, global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.EnclosingMethodAttribute(null, null, null)]
		[global::System.Runtime.CompilerServices.SpecialName]
		[global::IKVM.Attributes.SourceFileAttribute("AlgorithmPluginResultStatus.java")]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Super)]
		internal class PrivateConstructorTag : global::java.lang.Object
		{
			internal PrivateConstructorTag()
				: base()
			{
			}
		}

		/// <summary>
		/// Field auto-detection is turned off, so Jackson fills this holder only through the
		/// annotated setters.
		/// </summary>
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute]
		[global::com.fasterxml.jackson.databind.annotation.JsonDeserializeAttribute]
		[global::com.fasterxml.jackson.annotation.JsonAutoDetectAttribute(fieldVisibility = global::com.fasterxml.jackson.annotation.JsonAutoDetect.Visibility.__Enum.NONE)]
		[global::IKVM.Attributes.SourceFileAttribute("AlgorithmPluginResultStatus.java")]
		internal sealed class StatusJsonDto : global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AbstractAlgorithmPluginResultStatus
		{
			[global::IKVM.Attributes.SignatureAttribute("Ljava/util/Optional<Ljava/lang/String;>;")]
			[global::javax.annotation.NullableAttribute]
			internal global::java.util.Optional statusDescriptionValue;
			/// <summary>
			/// Records whether the description setter received a non-null Optional. fromJson uses
			/// it to tell a given description from an absent one.
			/// </summary>
			internal bool statusDescriptionIsSet;
			[global::javax.annotation.NullableAttribute]
			internal global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AbstractAlgorithmPluginResultStatus.AlgorithmPluginResultStatusTag statusValue;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal StatusJsonDto()
			{
				// Starts as an empty Optional, with the flag still false until the setter runs.
				statusDescriptionValue = global::java.util.Optional.empty();
			}

			[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/Optional<Ljava/lang/String;>;)V")]
			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("statusDescription")]
			public void setStatusDescription(global::java.util.Optional optional)
			{
				statusDescriptionValue = optional;
				// A null Optional leaves the flag false, and fromJson then skips the description.
				statusDescriptionIsSet = null != (object) optional;
			}

			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("status")]
			public void setStatus(global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AbstractAlgorithmPluginResultStatus.AlgorithmPluginResultStatusTag tag)
			{
				// Any value is accepted here, including null; fromJson ignores a null status, and
				// build then rejects it.
				statusValue = tag;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/lang/String;>;")]
			public override global::java.util.Optional statusDescription()
			{
				// This holder is only for reading JSON, so its accessors always throw; anything
				// that reads it through the abstract type, such as copyOf, fails.
				throw new global::java.lang.UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AbstractAlgorithmPluginResultStatus.AlgorithmPluginResultStatusTag status()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}
		}

		/// <summary>
		/// The second stage, reached after status: the description can optionally be set once, and
		/// build can be called.
		/// </summary>
		[global::IKVM.Attributes.SourceFileAttribute("AlgorithmPluginResultStatus.java")]
		public interface BuildFinal
		{
			[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/Optional<Ljava/lang/String;>;)Lcom/draravan/jopt/cloud/touroptimizer/pluginservice/algorithm/AlgorithmPluginResultStatus$BuildFinal;")]
			global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus.BuildFinal statusDescription(global::java.util.Optional o);

			global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus.BuildFinal statusDescription(string str);

			global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus build();
		}

		/// <summary>
		/// The first stage exposes only status, so a status must be given before build can be
		/// called.
		/// </summary>
		[global::IKVM.Attributes.SourceFileAttribute("AlgorithmPluginResultStatus.java")]
		public interface StatusBuildStage
		{
			global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AlgorithmPluginResultStatus.BuildFinal status(global::com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm.AbstractAlgorithmPluginResultStatus.AlgorithmPluginResultStatusTag aaprsaprst);
		}
	}
}
