namespace com.draravan.jopt.framework.limitation
{
	/// <summary>
	/// A limitation of the licence, evaluated against an optimization before it runs.
	/// </summary>
	public interface ILicenseLimitation
	{
		LicenseStatus Evaluate(global::com.draravan.jopt.framework.body.IOptimization io);
	}
}
