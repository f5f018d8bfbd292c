/*
 * Holds two integers set once by the constructor and read back through First and Second.
 */
namespace com.draravan.jopt.revision.@operator.a.e
{
	public class IndexPair
	{
		private int first;
		private int second;

		public IndexPair(int firstIndex, int secondIndex)
		{
			first = firstIndex;
			second = secondIndex;
		}

		public virtual int First()
		{
			return first;
		}

		public virtual int Second()
		{
			return second;
		}
	}
}
