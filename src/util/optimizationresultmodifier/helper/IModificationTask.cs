/*
 * Describes a modification step by an int from getTasks and a text from getDescription.
 */
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.util.optimizationresultmodifier.helper
{
	[global::IKVM.Attributes.SourceFileAttribute((string)null)]
	public interface IModificationTask
	{
		new int getTasks();

		new string getDescription();
	}
}
