namespace com.draravan.jopt.config.types
{
	using JsonIgnoreProperties = com.fasterxml.jackson.annotation.JsonIgnorePropertiesAttribute;
	using ICheckConfigExtension = com.draravan.jopt.config.types.ext.ICheckConfigExtension;

	/// <summary>
	/// Base class for all types that are part of the Configurations.
	/// </summary>
	[JsonIgnoreProperties(ignoreUnknown = true)]
	public abstract class AbstractCoreConfig : ICheckConfigExtension
	{
		internal AbstractCoreConfig()
		{
		}

		/// <summary>
		/// Does nothing by default; subclasses override it to validate themselves against the whole
		/// configuration.
		/// </summary>
		public virtual void checkConfig(IOptimizationConfig config)
		{
		}
	}
}
