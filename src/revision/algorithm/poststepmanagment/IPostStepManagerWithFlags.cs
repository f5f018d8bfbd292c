/*
 * Adds settings to IPostStepManager: SetLimit takes an int, SetFlag a bool, and SetDeprecatedFlag,
 * which is marked Obsolete, another bool.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.revision.algorithm.poststepmanagment
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[]{"com.draravan.jopt.revision.algorithm.poststepmanagment.IPostStepManager"})]
	[global::IKVM.Attributes.SourceFileAttribute((string)null)]
	public interface IPostStepManagerWithFlags : global::com.draravan.jopt.revision.algorithm.poststepmanagment.IPostStepManager
	{
		new void SetLimit(int i);

		[Obsolete]
		new void SetDeprecatedFlag(bool b);

		new void SetFlag(bool b);
	}
}
