/*
 * A scheme with no algorithms: create sets an empty list and, unlike the other schemes here, does
 * not call postCreate.
 */
using System.Runtime.CompilerServices;
using java.util;

namespace com.draravan.jopt.framework.body.scheme
{
	public class EmptyScheme : OptimizationSchemeBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EmptyScheme(IOptimization io)
			: base(io)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void create()
		{
			ArrayList arrayList = new ArrayList();
			this.setOptimizationAlgorithms(arrayList);
		}
	}
}
