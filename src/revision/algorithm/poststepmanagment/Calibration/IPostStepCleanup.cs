/*
 * Extends IPostStepManager with one extra step, Cleanup, which takes no arguments and returns
 * nothing.
 */
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[]{"com.draravan.jopt.revision.algorithm.poststepmanagment.IPostStepManager"})]
	[global::IKVM.Attributes.SourceFileAttribute((string)null)]
	public interface IPostStepCleanup : global::com.draravan.jopt.revision.algorithm.poststepmanagment.IPostStepManager
	{
		new void Cleanup();
	}
}
