// Stand-in for java.util.stream.LongStream (Java class library).
using System.Collections.Generic;
using System.Linq;

namespace java.util.stream
{
	public class LongStream : BaseStream.Stage<long>, BaseStream
	{
		internal LongStream(BaseStream.Pipeline pl, IEnumerable<long> seq) : base(pl, seq) { }

		/// <summary>
		/// Java returns LongStream here, not BaseStream.
		/// </summary>
		public BaseStream parallel() { Flag(true); return this; }

		public long sum() => Use().Aggregate(0L, (a, b) => unchecked(a + b));
	}
}
