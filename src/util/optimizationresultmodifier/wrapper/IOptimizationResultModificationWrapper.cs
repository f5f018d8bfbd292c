/*
 * getNewResult takes a FileInputStream and a list of IModificationTask and returns an
 * IOptimizationResult. getSingleAssessOptimization returns an IOptimization from either a
 * FileInputStream or an existing IOptimization. getSingleAssessOptimizationScheme returns an
 * IOptimizationScheme for an IOptimization.
 */
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.util.optimizationresultmodifier.wrapper
{
	[global::IKVM.Attributes.SourceFileAttribute((string)null)]
	public interface IOptimizationResultModificationWrapper
	{
		/// <summary>
		/// These are Java checked exceptions that C# does not enforce, so callers must catch
		/// InterruptedException, ExecutionException, InvalidLicenceException, ConvertException,
		/// SerializationException and IOException themselves.
		/// </summary>
		[global::IKVM.Attributes.ThrowsAttribute(new string[]{"java.lang.InterruptedException", "java.util.concurrent.ExecutionException", "com.draravan.jopt.framework.exception.caught.InvalidLicenceException", "com.draravan.jopt.config.convert.ConvertException", "com.draravan.jopt.config.serialize.SerializationException", "java.io.IOException"})]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/io/FileInputStream;Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultmodifier/helper/IModificationTask;>;)" +
			"Lcom/draravan/jopt/framework/outcomewrapper/IOptimizationResult;")]
		new global::com.draravan.jopt.framework.outcomewrapper.IOptimizationResult getNewResult(global::java.io.FileInputStream fis, global::java.util.List l);

		/// <summary>
		/// Both getSingleAssessOptimization overloads declare ConvertException,
		/// SerializationException and IOException, while the scheme getter declares none.
		/// </summary>
		[global::IKVM.Attributes.ThrowsAttribute(new string[]{"com.draravan.jopt.config.convert.ConvertException", "com.draravan.jopt.config.serialize.SerializationException", "java.io.IOException"})]
		new global::com.draravan.jopt.framework.body.IOptimization getSingleAssessOptimization(global::java.io.FileInputStream fis);

		new global::com.draravan.jopt.framework.body.scheme.IOptimizationScheme getSingleAssessOptimizationScheme(global::com.draravan.jopt.framework.body.IOptimization io);

		[global::IKVM.Attributes.ThrowsAttribute(new string[]{"com.draravan.jopt.config.convert.ConvertException", "com.draravan.jopt.config.serialize.SerializationException", "java.io.IOException"})]
		new global::com.draravan.jopt.framework.body.IOptimization getSingleAssessOptimization(global::com.draravan.jopt.framework.body.IOptimization io);
	}
}
