/*
 * Builds an INodeEdgeConnector from an entity arranger, an entity, and primary and secondary
 * jagged double matrices. IsInitialized lets callers test state before GetConnector.
 */
namespace com.draravan.jopt.member.unit.EdgeConnections
{
	public interface IEdgeConnectionBuilder
	{
		com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector GetConnector();
		void SetEntityArranger(com.draravan.jopt.framework.firstentitycreation.IEntityArranger iea);
		void SetEntity(com.draravan.jopt.member.bucket.entity.IEntity ie);
		void SetPrimaryMatrix(double[][] darr);
		bool IsInitialized();
		void SetSecondaryMatrix(double[][] darr);
	}
}
