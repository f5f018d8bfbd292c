namespace com.draravan.jopt.framework.limitation
{
	/// <summary>
	/// Marks a module that a licence carries; ILicenseLimitation adds how it is evaluated.
	/// </summary>
	public interface ILicenseModule
	{
	}
}
