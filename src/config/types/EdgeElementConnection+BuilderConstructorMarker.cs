/*
 * A constructor marker that cannot be instantiated; it separates internal builder constructors.
 */
namespace com.draravan.jopt.config.types
{
	public sealed partial class EdgeElementConnection
	{
		internal class BuilderConstructorMarker : object
		{
			private BuilderConstructorMarker()
			{
			}
		}
	}
}
