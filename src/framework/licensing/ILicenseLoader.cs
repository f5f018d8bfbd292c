/*
 * Resolves one string into an IRapotLicense through its single method.
 */
namespace com.draravan.jopt.framework.licensing
{
	[global::IKVM.Attributes.SourceFile(null)]
	public interface ILicenseLoader
	{
		IRapotLicense Resolve(string str);
	}
}
