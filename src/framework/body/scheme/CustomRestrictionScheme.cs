/*
 * Extends the default scheme so that postCreate attaches a MorningLateRestriction, built from the
 * optimization's property provider, as a custom node-level restriction.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costassessorrestriction.nodelevel.custom;

namespace com.draravan.jopt.framework.body.scheme
{
	public class CustomRestrictionScheme : DefaultOptimizationScheme
	{
		public CustomRestrictionScheme(IOptimization io)
			: base(io)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void postCreate()
		{
			MorningLateRestriction custom = new MorningLateRestriction(this.getOptimization().getPropertyProvider());
			this.attachCustomNodeLevelRestriction(custom);
		}
	}
}
