/*
 * Batch form of IPostStepManager. ForEachWithOptimization takes a BiConsumer of an IEntity list
 * and an IOptimization, ForEachOptimization takes a Consumer of IOptimization, and ProcessEntities
 * takes one IEntity list. The consumers are Java functional interfaces, so a C# lambda cannot be
 * passed directly and an object implementing the interface is needed.
 */
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.revision.algorithm.poststepmanagment
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[]{"com.draravan.jopt.revision.algorithm.poststepmanagment.IPostStepManager"})]
	[global::IKVM.Attributes.SourceFileAttribute((string)null)]
	public interface IPostStepManagerBatch : global::com.draravan.jopt.revision.algorithm.poststepmanagment.IPostStepManager
	{
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/function/BiConsumer<Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity" +
			"/IEntity;>;Lcom/draravan/jopt/framework/body/IOptimization;>;)\u0056")]
		new void ForEachWithOptimization(global::java.util.function.BiConsumer bc);

		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/function/Consumer<Lcom/draravan/jopt/framework/body/IOptimization;>;)\u0056")]
		new void ForEachOptimization(global::java.util.function.Consumer c);

		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)\u0056")]
		new void ProcessEntities(global::java.util.List l);
	}
}
