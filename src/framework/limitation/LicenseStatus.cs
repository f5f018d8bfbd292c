namespace com.draravan.jopt.framework.limitation
{
	/// <summary>
	/// The outcome of evaluating a limitation: a status code with the same meaning as in
	/// LicenseCheckResult (1 passed, 2 warning, 3 and 4 blocking) plus two encoded texts.
	/// </summary>
	public class LicenseStatus : global::com.draravan.jopt.framework.Licensing.LicenseCheckResult
	{
		public LicenseStatus(global::java.util.Optional o, int i)
			: base(o, i)
		{
		}

		public LicenseStatus(global::java.util.Optional o1, global::java.util.Optional o2, int i)
			: base(o1, o2, i)
		{
		}
	}
}
