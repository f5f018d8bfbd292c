/*
 * Extends IOptimizationOutcome with a progress value as a double and as text, a caller id, and an
 * int stage number.
 */
using System;
namespace com.draravan.jopt.framework.outcomewrapper
{
	[global::IKVM.Attributes.SourceFile(null)]
	[global::IKVM.Attributes.Implements(new string[] { "com.draravan.jopt.framework.outcomewrapper.IOptimizationOutcome" })]
	public interface IOptimizationProgress : IOptimizationOutcome, global::java.io.Serializable.__Interface
	{
		string getProgressString();
		
		string getCallerId();
		
		double getProgress();
		
		int getOptimizationStage();
	}
}
