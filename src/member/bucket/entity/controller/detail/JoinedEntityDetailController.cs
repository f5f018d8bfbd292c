/*
 * Tracks per-entity timing and distance details on top of the shared joined detail controller and
 * adds its own productive time counter. reset sets the clock, idle, distance, transit, termination
 * and flex values back to zero along with productive time, and copy duplicates the object through
 * the base clone.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.member.bucket.entity.controller.detail
{
	[Serializable]
	public class JoinedEntityDetailController : com.draravan.jopt.member.bucket.shared.AbstractJoinedDetailController, IJoinedEntityDetailController, com.draravan.jopt.member.bucket.shared.IJoinedDetailController, java.io.Serializable.__Interface, java.lang.Cloneable.__Interface
	{
		private const long serialVersionUID = 3065412854256873625L;

		private long productiveTime;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public JoinedEntityDetailController() : base()
		{
			productiveTime = 0L;
		}

		public virtual void setCurProductiveTime(long l)
		{
			productiveTime = l;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void reset()
		{
			setCurAbsoluteClockTime(0L);
			setCurIdleTime(0L);
			setCurWhiteSpaceIdleTime(0L);
			setCurInducedIdleTime(0L);
			setCurDistance(0f);
			setCurTransitTime(0L);
			setCurProductiveTime(0L);
			setTerminationTransitDistance(0f);
			setTerminationTransitTime(0L);
			setCurFlexTimeUsage(0L);
			setCurPostFlexTimeUsage(0L);
		}

		/// <summary>
		/// Accumulates rather than replaces: with productive time 300, adding 120 gives 420; use
		/// setCurProductiveTime to overwrite.
		/// </summary>
		public virtual void addCurProductiveTime(long l)
		{
			productiveTime = (long)(productiveTime + l);
		}

		public override long getCurProductiveTime()
		{
			return productiveTime;
		}

		/// <summary>
		/// The copy comes from the inherited clone; when cloning is refused, the failure is logged
		/// and null is returned, so callers must check for null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override com.draravan.jopt.member.bucket.shared.IJoinedDetailController copy()
		{
			com.draravan.jopt.member.bucket.shared.IJoinedDetailController joinedDetailController;
			try
			{
				joinedDetailController = (com.draravan.jopt.member.bucket.shared.IJoinedDetailController)base.clone();
			}
			catch (java.lang.CloneNotSupportedException cloneNotSupportedException)
			{
				org.apache.logging.log4j.LogManager.getLogger(ikvm.@internal.ClassLiteral<com.draravan.jopt.member.bucket.route.controller.detail.JoinedRouteDetailController>.Value).error("JoinedDetailController was not copied succesfully!", java.lang.Throwable.instancehelper_getCause(cloneNotSupportedException));
				joinedDetailController = null;
			}
			return joinedDetailController;
		}
	}
}
