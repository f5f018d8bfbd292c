/*
 * Adds to the shared joined detail controller a productive-time value of type long that can be set
 * outright or added to.
 */
using com.draravan.jopt.member.bucket.shared;
using IKVM.Attributes;

namespace com.draravan.jopt.member.bucket.entity.controller.detail
{
	[Implements(new string[]{"com.draravan.jopt.member.bucket.shared.IJoinedDetailController"})]
	public interface IJoinedEntityDetailController : com.draravan.jopt.member.bucket.shared.IJoinedDetailController, java.io.Serializable.__Interface, java.lang.Cloneable.__Interface
	{
		
		// A long, like the add and set arguments.
		long getCurProductiveTime();
		
		void  addCurProductiveTime(long l);
		
		void  setCurProductiveTime(long l);
	}
}
