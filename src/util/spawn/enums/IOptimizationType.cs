namespace com.draravan.jopt.util.spawn.enums
{
	/// <summary>
	/// Kind of optimization a spawn factory creates; implemented by OPTIMIZATION_TYPE.
	/// </summary>
	public interface IOptimizationType
	{
	}
}
