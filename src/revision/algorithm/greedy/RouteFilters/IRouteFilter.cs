/*
 * Tests routes: Accepts returns true for an ILogicEntityRoute the filter lets pass and false
 * otherwise.
 */
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.revision.algorithm.greedy.RouteFilters
{
	[global::IKVM.Attributes.SourceFileAttribute((string)null)]
	public interface IRouteFilter
	{
		new bool Accepts(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler);
	}
}
