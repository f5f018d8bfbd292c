/*
 * Describes one revision operator. request and invoke each take and return a List of IEntity, and
 * int getters and setters cover a probability score and a max assignable probability score.
 * getTitle, getNumRequiredEntites, getAssessor and nextInt complete the contract.
 */
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.revision.@operator
{
	[global::IKVM.Attributes.SourceFileAttribute((string)null)]
	public interface IOperator
	{
		new int getProbabilityScore();

		new void setProbabilityScore(int i);

		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)Ljava/util/List<Lco" +
			"m/draravan/jopt/member/bucket/entity/IEntity;>;")]
		new global::java.util.List request(global::java.util.List l);

		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)Ljava/util/List<Lco" +
			"m/draravan/jopt/member/bucket/entity/IEntity;>;")]
		new global::java.util.List invoke(global::java.util.List l);

		new string getTitle();

		new void setMaxAssignableProbabilityScore(int i);

		new int getMaxAssignableProbabilityScore();

		new int getNumRequiredEntites();

		/// <summary>
		/// Returns a boxed java.lang.Integer rather than an int, so the caller must unbox it.
		/// </summary>
		new global::java.lang.Integer nextInt(int i);

		new global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor getAssessor();
	}
}
