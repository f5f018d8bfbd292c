/*
 * Tracks flexible-load node depots, keyed by string and held in a map that can be read or replaced
 * whole. copy and partialCopy both exist, and cleanByRoute takes the route interface that exposes
 * this controller.
 */
using System;

namespace com.draravan.jopt.member.bucket.route.controller.loadcontroller
{
	public interface ILoadController : java.io.Serializable.__Interface
	{
		java.util.Optional getFlexLoadNodeDepot(string @str);
		bool putFlexLoadNodeDepot(com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot ind);

		java.util.Map getNodeDepotMap();

		void setNodeDepotMap(java.util.Map @m);

		com.draravan.jopt.member.bucket.route.controller.loadcontroller.ILoadController partialCopy();
		com.draravan.jopt.member.bucket.route.controller.loadcontroller.ILoadController copy();
		bool cleanByRoute(com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler);
	}
}
