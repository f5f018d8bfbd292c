/*
 * Wrap takes an IOptimization and returns a LicenseCheckResult; the interface also inherits every
 * member of ILicenseCheck.
 */
#pragma warning disable 109, 1591

namespace com.draravan.jopt.framework.Licensing
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.draravan.jopt.framework.a.a.g" })]
	public interface IOptimizationWrapper : global::com.draravan.jopt.framework.Licensing.ILicenseCheck
	{
		global::com.draravan.jopt.framework.Licensing.LicenseCheckResult Wrap(global::com.draravan.jopt.framework.body.IOptimization optimization);
	}
}
