/*
 * Cost-convergence contract. A threshold and algorithm names are configured, getConvergenceCost
 * returns a double for an IOptimizationProgress, and onDone takes an IOptimization. onConverged
 * returns a CompletableFuture of Void for an IOptimization. setOnConvergedTimeOut takes an amount
 * and a TimeUnit, for example 30 with TimeUnit.SECONDS.
 */
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.util.costconverger
{
	[global::IKVM.Attributes.SourceFileAttribute((string)null)]
	public interface ICostConverger
	{
		new void setConvergenceThreshold(int i);

		new void addExecutionAlgorithm(string str);

		new double getConvergenceCost(global::com.draravan.jopt.framework.outcomewrapper.IOptimizationProgress iop);

		new void onDone(global::com.draravan.jopt.framework.body.IOptimization io);

		[global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/framework/body/IOptimization;)Ljava/util/concurrent/CompletableFuture" +
			"<Ljava/lang/Void;>;")]
		new global::java.util.concurrent.CompletableFuture onConverged(global::com.draravan.jopt.framework.body.IOptimization io);

		new void setOnConvergedTimeOut(long l, global::java.util.concurrent.TimeUnit tu);
	}
}
