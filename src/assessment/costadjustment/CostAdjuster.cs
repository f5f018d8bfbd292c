/*
 * Contract for two getAdjustedCost overloads that return a double; one also takes a route.
 */
namespace com.draravan.jopt.assessment.costadjustment
{
	[IKVM.Attributes.SourceFile(null)]
	public interface CostAdjuster
	{
		double getAdjustedCost(com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, double d, int i);
		
		double getAdjustedCost(double d, int i);
	}
}
