/*
 * Defines a license limit on the number of elements an optimization may contain.
 * NumElementsLimitationLicenseModule holds an immutable maximum and can be built through a strict
 * builder or Of. During deserialization Jackson fills a ModuleSeed, which FromSeed turns into a
 * real module. LicenseModuleBase.Wrap counts the optimization's reassign nodes and resources plus
 * either the user-set entity's elements or the arranger's nodes, resources and pillars. It returns
 * code 4 for a null optimization, 1 when the count is within MaxElements, and 3 with encoded
 * details when it exceeds it.
 */
#pragma warning disable 1591

namespace com.draravan.jopt.framework.Licensing.Limits
{
	[global::javax.annotation.ParametersAreNonnullByDefaultAttribute]
	[global::javax.annotation.CheckReturnValueAttribute]
	public sealed class NumElementsLimitationLicenseModule : LicenseModuleBase
	{
		private readonly int maxElements;

		private NumElementsLimitationLicenseModule(int max)
		{
			maxElements = max;
		}

		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("max")]
		public override int MaxElements()
		{
			return maxElements;
		}

		private bool EqualTo(int synthetic, NumElementsLimitationLicenseModule that)
		{
			return maxElements == that.maxElements;
		}

		public static IMaxSetter CreateBuilder()
		{
			return new Builder2();
		}

		/// <summary>
		/// Returns the same instance when the value is unchanged, which the class can do because it
		/// is immutable.
		/// </summary>
		public NumElementsLimitationLicenseModule WithMaxElements(int value)
		{
			if (maxElements == value)
			{
				return this;
			}

			return new NumElementsLimitationLicenseModule(value);
		}

		public override bool equals([global::javax.annotation.NullableAttribute] object another)
		{
			if ((object) this == another)
			{
				return true;
			}

			return another is NumElementsLimitationLicenseModule && EqualTo(0, (NumElementsLimitationLicenseModule) another);
		}

		public override int hashCode()
		{
			var hash = 5381;
			// Computes 5381 + 5381·32 + max = 177573 + max, so max 10 hashes to 177583.
			hash += (hash << 5) + maxElements;
			return hash;
		}

		public override string toString()
		{
			return global::com.google.common.@base.MoreObjects.toStringHelper("NumElementsLimitationLicenseModule").omitNullValues().add("max", maxElements).toString();
		}

		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute]
		[global::com.fasterxml.jackson.annotation.JsonCreatorAttribute(mode = global::com.fasterxml.jackson.annotation.JsonCreator.Mode.__Enum.DELEGATING)]
		internal static NumElementsLimitationLicenseModule FromSeed(ModuleSeed seed)
		{
			var builder = (Builder2) CreateBuilder();
			if (seed.HasMax)
			{
				builder.SetMax2(seed.MaxValue);
			}

			return builder.Build();
		}

		public static NumElementsLimitationLicenseModule Of(int max)
		{
			return new NumElementsLimitationLicenseModule(max);
		}

		public static NumElementsLimitationLicenseModule FromModule(LicenseModuleBase instance)
		{
			if (instance is NumElementsLimitationLicenseModule)
			{
				return (NumElementsLimitationLicenseModule) instance;
			}

			// A ModuleSeed passed here throws UnsupportedOperationException from its MaxElements.
			return ((Builder2) CreateBuilder()).SetMax2(instance.MaxElements()).Build();
		}

		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute]
		[global::com.fasterxml.jackson.databind.annotation.JsonDeserializeAttribute]
		[global::com.fasterxml.jackson.annotation.JsonTypeInfoAttribute(use = global::com.fasterxml.jackson.annotation.JsonTypeInfo.Id.__Enum.NONE)]
		[global::com.fasterxml.jackson.annotation.JsonAutoDetectAttribute(fieldVisibility = global::com.fasterxml.jackson.annotation.JsonAutoDetect.Visibility.__Enum.NONE)]
		internal sealed class ModuleSeed : LicenseModuleBase
		{
			internal int MaxValue;

			/// <summary>
			/// HasMax separates a missing "max" from an explicit 0, which MaxValue alone cannot do.
			/// </summary>
			internal bool HasMax;

			internal ModuleSeed()
			{
			}

			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("max")]
			public void SetMax(int max)
			{
				this.MaxValue = max;
				HasMax = true;
			}

			public override int MaxElements()
			{
				throw new global::java.lang.UnsupportedOperationException();
			}
		}

		public sealed class Builder2 : global::java.lang.Object, IBuildable, IMaxSetter
		{
			private const long InitBitMax = 1L;

			/// <summary>
			/// Holds one bit per required attribute. Setting an attribute clears its bit, and Build
			/// accepts only zero.
			/// </summary>
			private long initBits;

			private int max;

			internal Builder2()
			{
				initBits = InitBitMax;
			}

			public NumElementsLimitationLicenseModule Build()
			{
				CheckRequiredAttributes();
				return new NumElementsLimitationLicenseModule(max);
			}

			[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("max")]
			public Builder2 SetMax2(int max)
			{
				// The builder is strict, so a second call throws IllegalStateException.
				CheckNotIsSet(IsMaxSet(), "max");
				this.max = max;
				initBits &= ~InitBitMax;
				return this;
			}

			private static void CheckNotIsSet(bool isSet, string name)
			{
				if (isSet)
				{
					var message = global::java.lang.String.instancehelper_concat("Builder of NumElementsLimitationLicenseModule is strict, attribute is already set: ", name);
					throw new global::java.lang.IllegalStateException(message);
				}
			}

			private bool IsMaxSet()
			{
				return (initBits & InitBitMax) == 0L;
			}

			private void CheckRequiredAttributes()
			{
				if (initBits != 0L)
				{
					var message = FormatRequiredAttributesMessage();
					throw new global::java.lang.IllegalStateException(message);
				}
			}

			private string FormatRequiredAttributesMessage()
			{
				var missing = new global::java.util.ArrayList();
				if (!IsMaxSet())
				{
					((global::java.util.List) missing).add((object) "max");
				}

				// Produces a message listing the unset attributes, for example "...not set [max]".
				return new global::java.lang.StringBuilder().append("Cannot build NumElementsLimitationLicenseModule, some of required attributes are not set ").append((object) missing).toString();
			}

			/// <summary>
			/// Returns the IBuildable view so that CreateBuilder().SetMax(n).Build() must set the
			/// maximum before building.
			/// </summary>
			public IBuildable SetMax(int max)
			{
				return SetMax2(max);
			}
		}

		public interface IBuildable
		{
			NumElementsLimitationLicenseModule Build();
		}

		public interface IMaxSetter
		{
			IBuildable SetMax(int max);
		}
	}

	/// <summary>
	/// WRAPPER_ARRAY writes each module as a two-element array holding the class name and then the
	/// object.
	/// </summary>
	[global::com.fasterxml.jackson.annotation.JsonTypeInfoAttribute(use = global::com.fasterxml.jackson.annotation.JsonTypeInfo.Id.__Enum.CLASS, include = global::com.fasterxml.jackson.annotation.JsonTypeInfo.As.__Enum.WRAPPER_ARRAY)]
	public abstract class LicenseModuleBase : global::java.lang.Object, IOptimizationWrapper, ILicenseCheck
	{
		public const string CodeName = "Aragorn";

		public abstract int MaxElements();

		public LicenseModuleBase()
		{
		}

		public virtual LicenseCheckResult Wrap(global::com.draravan.jopt.framework.body.IOptimization io)
		{
			if (io == null)
			{
				return new LicenseCheckResult(global::java.util.Optional.empty(), 4);
			}

			var count = io.getReassignNodes().size() + io.getReassignResources().size();
			if (io.hasEntitySetByUser())
			{
				global::com.draravan.jopt.member.bucket.entity.IEntity entity = io.getWorkEntity();
				count += entity.getAllEntityElements().size();
			}
			else
			{
				var nodes = io.getOptimizationSetup().getEntityArranger().getNodesSet().size();
				var resources = io.getOptimizationSetup().getEntityArranger().getResourcesSet().size();
				var pillars = io.getOptimizationSetup().getEntityArranger().getPillars().size();
				count += nodes + resources + pillars;
			}

			// A count equal to the maximum passes. Only a strictly larger count fails.
			if (count <= this.MaxElements())
			{
				return new LicenseCheckResult(global::java.util.Optional.empty(), 1);
			}

			// The details have the form "max count", for example "100 120", and are shuffled and
			// Base64-encoded by Encode.
			var details = LicenseHelper.Encode(new global::java.lang.StringBuilder().append("").append(this.MaxElements()).append(" ").append(count).toString());
			return new LicenseCheckResult(global::java.util.Optional.of((object) "bHhsOmMgYWVldmwubmFzIG9lZGYgICBFZXRybS5lb2xlICBuY3didW1kZWVBc3U="), global::java.util.Optional.of((object) details), 3);
		}
	}
}
