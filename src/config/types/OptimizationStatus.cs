/*
 * Holds a status description, an error text and a status tag as an immutable value with JSON
 * binding. Instances come from `of`, `copyOf`, the nested `Builder`, or deserialization, where
 * Jackson fills the `Json` holder and `fromJson` passes its non-null values through a `Builder`.
 * The `with...` methods return a changed copy and never alter the receiver. `Builder` records
 * which of the three required values are still missing in a bitmask, and `build` refuses to
 * construct until all three are set. `equals`, `hashCode` and `toString` all use the same three
 * fields.
 */
using System;
using System.Runtime.CompilerServices;

using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using com.google.common.@base;

using IKVM.Attributes;
using IKVM.Runtime;

using java.lang;
using java.util;

using javax.annotation;

namespace com.draravan.jopt.config.types
{


	/// <summary>
	/// Every public factory and `with...` method rejects null for each of the three values, so
	/// instances made through them never hold a null field.
	/// </summary>
	[SourceFile("OptimizationStatus.java")]
	[ParametersAreNonnullByDefault(new object[] {(byte) 64, "Ljavax/annotation/ParametersAreNonnullByDefault;"})]
	[CheckReturnValue(new object[] {(byte) 64, "Ljavax/annotation/CheckReturnValue;"})]
	public sealed class OptimizationStatus : AbstractOptimizationConfig.AbstractOptimizationStatus
	{
		// Assigned once in a constructor; the `with...` methods create a new instance rather than
		// changing these fields.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string statusDescriptionValue;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string errorValue;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private AbstractOptimizationConfig.AbstractOptimizationStatus.OptimizationStatusTag statusValue;

		// The extra tag parameter gives this overload a different signature, so `Builder.build`
		// can reach the private four-argument constructor; `build` passes null for the tag.
		[Modifiers(Modifiers.Synthetic), MethodImpl(MethodImplOptions.NoInlining)]
		internal OptimizationStatus(OptimizationStatus original, string statusDescription, string error, AbstractOptimizationConfig.AbstractOptimizationStatus.OptimizationStatusTag status, OptimizationStatus.SyntheticAccessTag tag) : this(original, statusDescription, error, status)
		{
		}

		// Performs no null checks; its callers (`with...` methods and `build`) have already
		// validated every value they pass in.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private OptimizationStatus(OptimizationStatus original, string statusDescription, string error, AbstractOptimizationConfig.AbstractOptimizationStatus.OptimizationStatusTag status)
		{
			statusDescriptionValue = statusDescription;
			errorValue = error;
			statusValue = status;
		}

		// Used by `of`; each argument is checked, and a null throws NullPointerException carrying
		// the parameter's name.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private OptimizationStatus(string statusDescription, string error, AbstractOptimizationConfig.AbstractOptimizationStatus.OptimizationStatusTag status)
		{
			statusDescriptionValue = (string) Objects.requireNonNull((object) statusDescription, "statusDescription");
			errorValue = (string) Objects.requireNonNull((object) error, "error");
			statusValue = (AbstractOptimizationConfig.AbstractOptimizationStatus.OptimizationStatusTag) Objects.requireNonNull((object) status, "status");
		}

		// The new builder starts with all three required bits set, so `build` fails until each
		// value is supplied.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static OptimizationStatus.Builder builder()
		{
			return new OptimizationStatus.Builder((OptimizationStatus.SyntheticAccessTag) null);
		}

		// Compares all three fields by value; note that `status` is compared with `equals` here,
		// while `withStatus` uses reference identity.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool equalTo(int synthetic, OptimizationStatus another)
		{
			return java.lang.String.instancehelper_equals(statusDescriptionValue, (object) another.statusDescriptionValue)
				&& java.lang.String.instancehelper_equals(errorValue, (object) another.errorValue)
				&& statusValue.equals((object) another.statusValue);
		}

		[JsonPropertyAttribute(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "statusDescription"})]
		public override string statusDescription()
		{
			return statusDescriptionValue;
		}

		[JsonPropertyAttribute(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "error"})]
		public override string error()
		{
			return errorValue;
		}

		[JsonPropertyAttribute(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "status"})]
		public override AbstractOptimizationConfig.AbstractOptimizationStatus.OptimizationStatusTag status()
		{
			return statusValue;
		}

		// If the new value equals the current one, the same instance comes back without
		// allocating, e.g. `withStatusDescription("Running")` on an instance already holding
		// "Running" returns `this`.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public OptimizationStatus withStatusDescription(string str)
		{
			string a = (string) Objects.requireNonNull((object) str, "statusDescription");
			if (java.lang.String.instancehelper_equals(statusDescriptionValue, (object) a))
				return this;
			return new OptimizationStatus(this, a, errorValue, statusValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public OptimizationStatus withError(string str)
		{
			string a = (string) Objects.requireNonNull((object) str, "error");
			if (java.lang.String.instancehelper_equals(errorValue, (object) a))
				return this;
			return new OptimizationStatus(this, statusDescriptionValue, a, statusValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public OptimizationStatus withStatus(AbstractOptimizationConfig.AbstractOptimizationStatus.OptimizationStatusTag aocaosost)
		{
			AbstractOptimizationConfig.AbstractOptimizationStatus.OptimizationStatusTag a = (AbstractOptimizationConfig.AbstractOptimizationStatus.OptimizationStatusTag) Objects.requireNonNull((object) aocaosost, "status");
			// Reference identity, not `equals`: a distinct but equal tag object still produces a
			// new instance.
			if ((object) statusValue == (object) a)
				return this;
			return new OptimizationStatus(this, statusDescriptionValue, errorValue, a);
		}

		// Reference equality short-circuits; any other object, including null, goes through the
		// type check and returns false unless it is an `OptimizationStatus`.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals([javax.annotation.NullableAttribute(new object[] {(byte) 64, "Ljavax/annotation/Nullable;"})] object obj)
		{
			if ((object) this == obj)
				return true;
			if (obj is OptimizationStatus)
				return equalTo(0, (OptimizationStatus) obj);
			return false;
		}

		// Starts at 5381, and each step adds `hash << 5` to hash, which is hash * 33 + field hash.
		// With all three field hashes zero: 5381 -> 177573 -> 5859909 -> 193376997. Larger values
		// wrap silently on int overflow.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			int hash = 5381;
			hash += (hash << 5) + java.lang.String.instancehelper_hashCode(statusDescriptionValue);
			hash += (hash << 5) + java.lang.String.instancehelper_hashCode(errorValue);
			hash += (hash << 5) + statusValue.hashCode();
			return hash;
		}

		// Produces text such as `OptimizationStatus{statusDescription=Running, error=none,
		// status=...}`; `omitNullValues` would drop a null field from the output.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return MoreObjects.toStringHelper("OptimizationStatus")
				.omitNullValues()
				.@add("statusDescription", (object) statusDescriptionValue)
				.@add("error", (object) errorValue)
				.@add("status", (object) statusValue)
				.toString();
		}

		// Jackson first binds the JSON into a `Json` holder through its setters and then hands the
		// holder to this method. Only non-null properties reach the builder, so a missing property
		// leaves its bit set and `build` throws IllegalStateException. For JSON containing only
		// "status", the message lists [statusDescription, error].
		[MethodImpl(MethodImplOptions.NoInlining), Obsolete, Deprecated(new object[] {(byte) 64, "Ljava/lang/Deprecated;"}), JsonCreator(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonCreator;", "mode", new object[] {(byte) 101, "Lcom/fasterxml/jackson/annotation/JsonCreator$Mode;", "DELEGATING"}})]
		internal static OptimizationStatus fromJson(OptimizationStatus.Json json)
		{
			OptimizationStatus.Builder statusBuilder = OptimizationStatus.builder();
			if (json.JsonStatusDescription != null)
				statusBuilder.statusDescription(json.JsonStatusDescription);
			if (json.JsonError != null)
				statusBuilder.error(json.JsonError);
			if ((object) json.JsonStatus != null)
				statusBuilder.status(json.JsonStatus);
			return statusBuilder.build();
		}

		// Arguments are positional: description, error, then status tag.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static OptimizationStatus of(string str1, string str2, AbstractOptimizationConfig.AbstractOptimizationStatus.OptimizationStatusTag aocaosost)
		{
			return new OptimizationStatus(str1, str2, aocaosost);
		}

		// An existing `OptimizationStatus` is returned as is, since it cannot change; any other
		// implementation is read through its accessors into a new instance.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static OptimizationStatus copyOf(AbstractOptimizationConfig.AbstractOptimizationStatus aocaos)
		{
			if (aocaos is OptimizationStatus)
				return (OptimizationStatus) aocaos;
			return OptimizationStatus.builder().@from(aocaos).build();
		}

		// Mutable and reusable: calling a setter again overwrites the earlier value, and each
		// setter returns the builder for chaining.
		[SourceFile("OptimizationStatus.java")]
		public sealed class Builder : java.lang.Object
		{
			/// <summary>
			/// One bit per required value. The setters use the matching literal masks -2, -3 and
			/// -5, which equal ~1, ~2 and ~4, and `formatRequiredAttributesMessage` tests the
			/// literal bits 1, 2 and 4.
			/// </summary>
			private const long INIT_BIT_STATUS_DESCRIPTION = 1;
			private const long INIT_BIT_ERROR = 2;
			private const long INIT_BIT_STATUS = 4;
			private long initBits;
			[javax.annotation.NullableAttribute(new object[] {(byte) 64, "Ljavax/annotation/Nullable;"})]
			private string statusDescriptionValue;
			[javax.annotation.NullableAttribute(new object[] {(byte) 64, "Ljavax/annotation/Nullable;"})]
			private string errorValue;
			[javax.annotation.NullableAttribute(new object[] {(byte) 64, "Ljavax/annotation/Nullable;"})]
			private AbstractOptimizationConfig.AbstractOptimizationStatus.OptimizationStatusTag statusValue;

			[MethodImpl(MethodImplOptions.NoInlining)]
			private Builder()
			{
				// 7 is 1 | 2 | 4, meaning all three values are still missing.
				initBits = 7L;
			}

			[MethodImpl(MethodImplOptions.NoInlining), JsonPropertyAttribute(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "error"})]
			public OptimizationStatus.Builder error(string str)
			{
				errorValue = (string) Objects.requireNonNull((object) str, "error");
				// Clears bit 2; starting from 7, initBits becomes 5.
				initBits &= -3L;
				return this;
			}

			/// <summary>
			/// Names each value whose bit is still set, in a fixed order. With initBits 5, the list
			/// is [statusDescription, status].
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private string formatRequiredAttributesMessage()
			{
				ArrayList arrayList = new ArrayList();
				if ((int) (initBits & 1) != 0)
					((List) arrayList).add((object) "statusDescription");
				if ((int) (initBits & 2) != 0)
					((List) arrayList).add((object) "error");
				if ((int) (initBits & 4) != 0)
					((List) arrayList).add((object) "status");
				return new StringBuilder().append("Cannot build OptimizationStatus, some of required attributes are not set ").append((object) arrayList).toString();
			}

			/// <summary>
			/// Clears bit 4; starting from 7, initBits becomes 3.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining), JsonPropertyAttribute(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "status"})]
			public OptimizationStatus.Builder status(AbstractOptimizationConfig.AbstractOptimizationStatus.OptimizationStatusTag aocaosost)
			{
				statusValue = (AbstractOptimizationConfig.AbstractOptimizationStatus.OptimizationStatusTag) Objects.requireNonNull((object) aocaosost, "status");
				initBits &= -5L;
				return this;
			}

			[MethodImpl(MethodImplOptions.NoInlining), JsonPropertyAttribute(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "statusDescription"})]
			public OptimizationStatus.Builder statusDescription(string str)
			{
				statusDescriptionValue = (string) Objects.requireNonNull((object) str, "statusDescription");
				// Clears bit 1; together with `error` and `status`, this brings initBits from 7 to
				// 0.
				initBits &= -2L;
				return this;
			}

			/// <summary>
			/// Copies all three values through the setters, so a null from the source throws
			/// NullPointerException. On success, all three bits are cleared and any earlier values
			/// are replaced.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationStatus.Builder @from(AbstractOptimizationConfig.AbstractOptimizationStatus aocaos)
			{
				Objects.requireNonNull((object) aocaos, "instance");
				statusDescription(aocaos.statusDescription());
				error(aocaos.error());
				status(aocaos.status());
				return this;
			}

			/// <summary>
			/// Any remaining bit means a required value was never set; the exception message names
			/// the missing ones.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public OptimizationStatus build()
			{
				if (initBits != 0L)
				{
					string a = formatRequiredAttributesMessage();
					throw new IllegalStateException(a);
				}
				else
					return new OptimizationStatus((OptimizationStatus) null, statusDescriptionValue, errorValue, statusValue, (OptimizationStatus.SyntheticAccessTag) null);
			}

			/// <summary>
			/// Used by `builder()`, which passes null for the tag; it simply runs the private
			/// constructor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Synthetic)]
			internal Builder(OptimizationStatus.SyntheticAccessTag tag) : this()
			{
			}
		}

		// Has no members; it only makes the internal constructor signatures distinct.
		[Modifiers(Modifiers.Super | Modifiers.Synthetic), SpecialName, EnclosingMethod(null, null, null), SourceFile("AbstractOptimizationConfig.java"), InnerClass(null, Modifiers.Static | Modifiers.Synthetic)]
		internal class SyntheticAccessTag : java.lang.Object
		{
		}

		// A mutable holder that exists only as input to `fromJson`. Field auto-detection is
		// disabled, so Jackson binds values only through the annotated setters, and any property
		// absent from the JSON leaves its field null.
		[SourceFile("OptimizationStatus.java")]
		[JsonAutoDetect(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect;", "fieldVisibility", new object[] {(byte) 101, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect$Visibility;", "NONE"}}), JsonDeserialize(new object[] {(byte) 64, "Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;"}), Obsolete, Deprecated(new object[] {(byte) 64, "Ljava/lang/Deprecated;"})]
		internal sealed class Json : AbstractOptimizationConfig.AbstractOptimizationStatus
		{
			[javax.annotation.NullableAttribute(new object[] {(byte) 64, "Ljavax/annotation/Nullable;"})]
			internal string JsonStatusDescription;
			[javax.annotation.NullableAttribute(new object[] {(byte) 64, "Ljavax/annotation/Nullable;"})]
			internal string JsonError;
			[javax.annotation.NullableAttribute(new object[] {(byte) 64, "Ljavax/annotation/Nullable;"})]
			internal AbstractOptimizationConfig.AbstractOptimizationStatus.OptimizationStatusTag JsonStatus;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Json()
			{
			}

			[JsonPropertyAttribute(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "statusDescription"})]
			public void setStatusDescription(string value)
			{
				JsonStatusDescription = value;
			}

			[JsonPropertyAttribute(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "error"})]
			public void setError(string value)
			{
				JsonError = value;
			}

			[JsonPropertyAttribute(new object[] {(byte) 64, "Lcom/fasterxml/jackson/annotation/JsonProperty;", "value", "status"})]
			public void setStatus(AbstractOptimizationConfig.AbstractOptimizationStatus.OptimizationStatusTag value)
			{
				JsonStatus = value;
			}

			// The accessors throw because `fromJson` reads the holder's fields directly and never
			// calls them.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string statusDescription()
			{
				throw new UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string error()
			{
				throw new UnsupportedOperationException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override AbstractOptimizationConfig.AbstractOptimizationStatus.OptimizationStatusTag status()
			{
				throw new UnsupportedOperationException();
			}
		}
	}
}
