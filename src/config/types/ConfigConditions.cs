namespace com.draravan.jopt.config.types
{
	/// <summary>
	/// Precondition checks of the configuration types; a failed check is a configuration error.
	/// </summary>
	public static class ConfigConditions
	{
		public static void check(bool condition, string message)
		{
			if (!condition)
			{
				throw new IllegalConfigException(message);
			}
		}
	}
}
