/*
 * Declares a serializable manager that switches to real time and locks a given route.
 */
using System;
using java.io;

namespace com.draravan.jopt.member.unit.realtime
{
	public interface IRealTimeManager : java.io.Serializable.__Interface
	{
		void setRealTime();

		void lockRoute(com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler);
	}
}
