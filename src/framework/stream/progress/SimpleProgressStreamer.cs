/*
 * Builds a one-line progress summary of an entity. When an optimization is set, it publishes the
 * summary, the entity, the algorithm title and the progress value on the optimization's
 * simple-info subject. Building the summary first refreshes the entity's joined base values. It
 * then reads transit, idle and productive time and distance from the entity's joined detail
 * controller.
 */
using System;

namespace com.draravan.jopt.framework.stream.progress
{
	using ByteCodeHelper = IKVM.Runtime.ByteCodeHelper;
	using OptimizationProgress = com.draravan.jopt.framework.outcomewrapper.OptimizationProgress;
	using IOptimizationAlgorithm = com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm;
	using IEntity = com.draravan.jopt.member.bucket.entity.IEntity;
	using IJoinedDetailController = com.draravan.jopt.member.bucket.shared.IJoinedDetailController;

	public class SimpleProgressStreamer : AbstractProgessStreamer
	{
		public override string getAsProgressString(IEntity ie)
		{

		ie.updateJointEntityBaseValueWithOwnRoutes();

		string msg = "";
		long totalTime = (((IJoinedDetailController)ie.getJoinedDetailController()).getCurTransitTime()) + (((IJoinedDetailController)ie.getJoinedDetailController()).getCurIdleTime()) + (((IJoinedDetailController)ie.getJoinedDetailController()).getCurProductiveTime());

		// Dividing by 1000 and then by 3600 produces the value printed under TT[h]. Long division
		// truncates, so 7,200,000 gives 2 and 7,199,999 gives 1.
		long minutes = (totalTime / 1000 / 3600);

		double procWorkInRoute = 0.0;
		// This guard avoids dividing by zero. When the total is zero, TU prints as 0.
		if(totalTime > 0)
		{
			procWorkInRoute = (((IJoinedDetailController)ie.getJoinedDetailController()).getCurProductiveTime() / (double)totalTime);
		}

		msg +=	"PC " + java.lang.String.valueOf(getCurrentProgress()) + ", RE " + getCurrentRepetion() ;
		msg +=	", AL " + getOptimizationAlgorithm().getTitle() ;
		// TC is the sum of the route count and the optimizable element count. For example, 3
		// routes and 40 elements give TC 43.
		msg +=	", JC " + java.lang.String.valueOf(ie.getJoinedCost()) + ", RC " + ie.getRouteCount() + ", EC " + ie.getTotalRoutesOptimizableElementsCount() +", TC " + (ie.getRouteCount() + ie.getTotalRoutesOptimizableElementsCount());
		msg += ", TT[h] " + (int)minutes;
		// The ratio is truncated to a whole percent. For example, productive time 3000 out of a
		// total of 4000 gives 0.75, which prints as 75.
		msg += ", TU[%] " + (ByteCodeHelper.d2i(procWorkInRoute * 100));
		// The distance is truncated to an integer before it is divided by 1000.0. For example,
		// 12345.6 becomes 12345 and prints as 12.345.
		msg += ", TD[km] " + java.lang.String.valueOf(ByteCodeHelper.d2i(((IJoinedDetailController)ie.getJoinedDetailController()).getCurDistance()) / 1000.0);
		msg += ", " + getDebugData();

		return msg;
	}

		public SimpleProgressStreamer(IOptimizationAlgorithm ioa) : base(ioa)
		{
		}

		public override void stream2Optimization(IEntity ie)
		{
			if (this.getOptimization() != null)
			{
				// This string is built here and again for each print stream in the base stream, so
				// the entity's base values are refreshed on each of those calls.
				string str = getAsProgressString(ie);
  OptimizationProgress op = new OptimizationProgress(ie,getOptimization(),getOptimizationAlgorithm().getTitle(),getCurrentProgress(),str);
				 getOptimization().getOptimizationEvents().simpleInfoSubject.onNext(op);
			}
		}
	}
}
