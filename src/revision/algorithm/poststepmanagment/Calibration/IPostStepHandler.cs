/*
 * Extends the post-step manager contracts, including SetLimit and SetFlag from
 * IPostStepManagerWithFlags. It adds Start and Finish calls, a list returned by GetItems, and an
 * Objective returned by GetSnapshot.
 */
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[]{"com.draravan.jopt.revision.algorithm.poststepmanagment.e"})]
	[global::IKVM.Attributes.SourceFileAttribute((string)null)]
	public interface IPostStepHandler : global::com.draravan.jopt.revision.algorithm.poststepmanagment.IPostStepManagerWithFlags, global::com.draravan.jopt.revision.algorithm.poststepmanagment.IPostStepManager
	{
		new void Finish();

		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/revision/algorithm/poststepmanagment/d/t;>;")]
		new global::java.util.List GetItems();

		new global::com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.Objective GetSnapshot();

		new void Start();
	}
}
