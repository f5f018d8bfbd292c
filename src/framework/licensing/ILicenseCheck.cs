namespace com.draravan.jopt.framework.Licensing
{
	/// <summary>
	/// Marks a licence check that a licence lists among its modules; IOptimizationWrapper adds how
	/// a check is applied to an optimization.
	/// </summary>
	public interface ILicenseCheck
	{
	}
}
