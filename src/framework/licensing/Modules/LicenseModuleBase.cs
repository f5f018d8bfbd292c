/*
 * Checks an optimization's license by counting its pillar elements and turning the count into a
 * LicenseCheckResult. The source of the count depends on the optimization. If the user set the
 * work entity, its elements are filtered by PillarNodeFilter. Otherwise the pillars come from the
 * setup's entity arranger. The class-level Jackson annotation writes each module's concrete class
 * name in a wrapper array, so subclasses can be told apart when they are read back.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.framework.Licensing.Modules
{
	[global::com.fasterxml.jackson.annotation.JsonTypeInfoAttribute(new object[] { (byte)64, "Lcom/fasterxml/jackson/annotation/JsonTypeInfo;", "use", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonTypeInfo$Id;", "CLASS" }, "include", new object[] { (byte)101, "Lcom/fasterxml/jackson/annotation/JsonTypeInfo$As;", "WRAPPER_ARRAY" } })]
	public abstract class LicenseModuleBase : global::java.lang.Object, global::com.draravan.jopt.framework.Licensing.IOptimizationWrapper
	{
		public const global::System.String DefaultName = "Gloin";

		// A type test only; a null element gives false.
		private static bool IsPillarNode(global::com.draravan.jopt.member.unit.IOptimizationElement c)
		{
			return (object)c is global::com.draravan.jopt.member.unit.node.IPillarNode;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public LicenseModuleBase()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::com.draravan.jopt.framework.Licensing.LicenseCheckResult Wrap(global::com.draravan.jopt.framework.body.IOptimization io)
		{
			if (io == null)
			{
				return new global::com.draravan.jopt.framework.Licensing.LicenseCheckResult(global::java.util.Optional.empty(), 4);
			}
			global::com.draravan.jopt.member.bucket.entity.IEntity c;
			int d;
			if (io.hasEntitySetByUser())
			{
				c = io.getWorkEntity();
				// Each element is cast to IOptimizationElement by the filter, so the entity's
				// elements must have that type. The matches are collected into a list only to read
				// its size.
				d = ((global::java.util.List)(object)((global::java.util.Collection)c.getAllEntityElements()).stream().filter((global::java.util.function.Predicate)(object)new global::com.draravan.jopt.framework.Licensing.Modules.LicenseModuleBase.PillarNodeFilter()).collect(global::java.util.stream.Collectors.toList())).size();
			}
			else
			{
				// Counts every pillar the arranger holds, with no filtering.
				d = io.getOptimizationSetup().getEntityArranger().getPillars().size();
			}
			if (d == 0)
			{
				return new global::com.draravan.jopt.framework.Licensing.LicenseCheckResult(global::java.util.Optional.empty(), 1);
			}
			return new global::com.draravan.jopt.framework.Licensing.LicenseCheckResult(global::java.util.Optional.of((object)"ZnNuaG9wcyBzICBZZXQgdSBydXRwb2llIGEgZWVjZHJ0UHJsLmxvdWVzb2xvaXNuIA=="), global::java.util.Optional.empty(), 3);
		}

		// A Predicate for the stream filter above that delegates to IsPillarNode. `and`, `negate`
		// and `or` forward to Predicate's default implementations.
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class PillarNodeFilter : global::System.Object, global::java.util.function.Predicate
		{
			internal PillarNodeFilter()
			{
			}
			
			public bool test(object c)
			{
				return global::com.draravan.jopt.framework.Licensing.Modules.LicenseModuleBase.IsPillarNode((global::com.draravan.jopt.member.unit.IOptimizationElement)c);
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			global::java.util.function.Predicate global::java.util.function.Predicate.@and(global::java.util.function.Predicate c)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and(this, c);
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			global::java.util.function.Predicate global::java.util.function.Predicate.negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			global::java.util.function.Predicate global::java.util.function.Predicate.@or(global::java.util.function.Predicate c)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or(this, c);
			}
		}
	}
}
