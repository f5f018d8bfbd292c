/*
 * An internal helper that pairs an IEntity with a list of IWarningEvent. The result is an Apache
 * Commons Lang3 Pair whose left side is the entity and whose right side is the list.
 */
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepOptimization
{
	[global::IKVM.Attributes.SourceFileAttribute((string)null)]
	internal interface IEntityWarningPairer
	{
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/member/bucket/entity/IEntity;)Lorg/apache/commons/lang3/tuple/Pair" +
			"<Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<Lcom/draravan/jopt/framew" +
			"ork/codedefinition/IWarningEvent;>;>;")]
		new global::org.apache.commons.lang3.tuple.Pair PairWithWarnings(global::com.draravan.jopt.member.bucket.entity.IEntity entity);
	}
}
