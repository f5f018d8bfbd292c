namespace com.draravan.jopt.io
{
	/// <summary>
	/// The plain JSON IO with its content BZip2-compressed.
	/// </summary>
	public class BZip2JsonOptimizationIO : CompressedOptimizationIO
	{
		public BZip2JsonOptimizationIO() : base(new JsonOptimizationIO())
		{
		}
	}
}
