/*
 * Provides one shared license module that inherits the pillar-count check `Wrap` from
 * LicenseModuleBase. The static constructor creates Instance once. GetInstance,
 * SingletonHolder.GetModule, CreateHolder, FromVariant and Resolve all lead to that object, except
 * that Resolve returns its argument when it already has this type. Equality is by reference and
 * the hash code is a constant. These two agree because the private constructor is called only from
 * the static constructor, so only one instance exists.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.framework.Licensing.Modules
{
	[global::javax.annotation.ParametersAreNonnullByDefault]
	[global::javax.annotation.CheckReturnValue]
	public sealed class FeaturePillarLicenseModule : global::com.draravan.jopt.framework.Licensing.Modules.LicenseModuleBase
	{
		/// <summary>
		/// Assigned in the static constructor. C# runs that constructor before any static member of
		/// this class is first used, so callers never see it unset.
		/// </summary>
		private static readonly global::com.draravan.jopt.framework.Licensing.Modules.FeaturePillarLicenseModule Instance;

		/// <summary>
		/// The empty body is enough. Calling any static member forces the static constructor to
		/// run, so after this call Instance is set.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void EnsureLoaded()
		{
		}

		public static global::com.draravan.jopt.framework.Licensing.Modules.FeaturePillarLicenseModule GetInstance()
		{
			return Instance;
		}

		/// <summary>
		/// Private and called only from the static constructor, which keeps Instance as the only
		/// object of this class.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private FeaturePillarLicenseModule()
		{
		}

		/// <summary>
		/// Each call creates a new holder. The holder has no state, and the null marker only
		/// selects the internal constructor.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::com.draravan.jopt.framework.Licensing.Modules.FeaturePillarLicenseModule.SingletonHolder CreateHolder()
		{
			return new global::com.draravan.jopt.framework.Licensing.Modules.FeaturePillarLicenseModule.SingletonHolder((global::com.draravan.jopt.framework.Licensing.Modules.FeaturePillarLicenseModule.ConstructorMarker)null);
		}

		/// <summary>
		/// Compares by reference only.
		/// </summary>
		public override bool equals([global::javax.annotation.Nullable] object obj)
		{
			return (object)this == obj;
		}

		/// <summary>
		/// The constant hash fits reference equality because there is only one instance.
		/// </summary>
		public override int hashCode()
		{
			return 1833655888;
		}

		public override string toString()
		{
			return "FeaturePillarLimitationLicenseModule{}";
		}

		/// <summary>
		/// Ignores `c`, which may be null, and always returns the shared instance. The Jackson
		/// delegating-creator annotation makes this the factory used when reading a ModuleVariant
		/// value.
		/// </summary>
		[global::System.Obsolete]
		[global::java.lang.Deprecated]
		[global::com.fasterxml.jackson.annotation.JsonCreatorAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonCreator;", "mode", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonCreator$Mode;", "DELEGATING" } })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static global::com.draravan.jopt.framework.Licensing.Modules.FeaturePillarLicenseModule FromVariant(global::com.draravan.jopt.framework.Licensing.Modules.FeaturePillarLicenseModule.ModuleVariant c)
		{
			global::com.draravan.jopt.framework.Licensing.Modules.FeaturePillarLicenseModule.SingletonHolder d = CreateHolder();
			return d.GetModule();
		}

		/// <summary>
		/// An argument already of this class is returned as it is. A null argument, or any other
		/// LicenseModuleBase such as ModuleVariant, gets the shared instance, because `is` is false
		/// for null.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::com.draravan.jopt.framework.Licensing.Modules.FeaturePillarLicenseModule Resolve(global::com.draravan.jopt.framework.Licensing.Modules.LicenseModuleBase c)
		{
			if (c is global::com.draravan.jopt.framework.Licensing.Modules.FeaturePillarLicenseModule)
			{
				return (global::com.draravan.jopt.framework.Licensing.Modules.FeaturePillarLicenseModule)c;
			}
			return CreateHolder().GetModule();
		}

		static FeaturePillarLicenseModule()
		{
			Instance = new global::com.draravan.jopt.framework.Licensing.Modules.FeaturePillarLicenseModule();
		}

		/// <summary>
		/// Has no fields. GetModule returns the shared instance on every call.
		/// </summary>
		public sealed class SingletonHolder : global::java.lang.Object
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private SingletonHolder()
			{
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public global::com.draravan.jopt.framework.Licensing.Modules.FeaturePillarLicenseModule GetModule()
			{
				return global::com.draravan.jopt.framework.Licensing.Modules.FeaturePillarLicenseModule.GetInstance();
			}

			/// <summary>
			/// The marker argument is never read. It only tells this overload apart from the
			/// private constructor, which it chains to.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal SingletonHolder(global::com.draravan.jopt.framework.Licensing.Modules.FeaturePillarLicenseModule.ConstructorMarker c)
				: this()
			{
			}
		}

		/// <summary>
		/// An empty subclass used only as FromVariant's parameter type. Its Jackson annotations
		/// turn off type info and field auto-detection. Resolve maps it to the shared instance.
		/// </summary>
		[global::System.Obsolete]
		[global::java.lang.Deprecated]
		[global::com.fasterxml.jackson.databind.annotation.JsonDeserializeAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/databind/annotation/JsonDeserialize;" })]
		[global::com.fasterxml.jackson.annotation.JsonTypeInfoAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeInfo;", "use", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonTypeInfo$Id;", "NONE" } })]
		[global::com.fasterxml.jackson.annotation.JsonAutoDetectAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect;", "fieldVisibility", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonAutoDetect$Visibility;", "NONE" } })]
		internal sealed class ModuleVariant : global::com.draravan.jopt.framework.Licensing.Modules.LicenseModuleBase
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal ModuleVariant()
			{
			}
		}

		/// <summary>
		/// Has no state; only its type matters, as a constructor parameter.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		internal class ConstructorMarker : global::java.lang.Object
		{
			internal ConstructorMarker()
			{
			}
		}
	}
}
