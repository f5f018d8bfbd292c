namespace com.draravan.jopt.util.spawn.enums
{
	/// <summary>
	/// Kind of optimization scheme a spawn factory creates; implemented by SCHEME_TYPE.
	/// </summary>
	public interface ISchemeType
	{
	}
}
