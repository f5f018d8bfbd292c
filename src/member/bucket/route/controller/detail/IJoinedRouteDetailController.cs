/*
 * Extends the shared joined detail controller with productive time and counts per int color code
 * and the set of color codes present. It adds an end-anchor departure that is set as a long and
 * read back as an Optional.
 */
namespace com.draravan.jopt.member.bucket.route.controller.detail
{
	public interface IJoinedRouteDetailController : com.draravan.jopt.member.bucket.shared.IJoinedDetailController
	{
		long getProductiveTimeByColorCode(int @i);
		java.util.Optional getEndAnchorDepature();
		void addCurProductiveTime(com.draravan.jopt.member.unit.node.INode @in, long l);
		bool isNodeColorCodingInUse();

		java.util.Set getPresentColorCodes();

		void setEndAnchorDeparture(long l);

		java.util.List getProductiveTimes();

		int getCountByColorCode(int @i);
	}
}
