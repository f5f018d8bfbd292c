/*
 * Pairs an entity with a list of route indexes, so ReverseRoutePairs can hand TryExchangeWindow
 * both the rearranged entity to assess and the indexes it passes to RebuildSlots.
 */
namespace com.draravan.jopt.revision.@operator.a.e
{
	using IList = java.util.List;
	using IEntity = com.draravan.jopt.member.bucket.entity.IEntity;

	public class EntityPartition
	{
		internal IEntity entity;
		internal IList routeIndexes;

		public virtual IEntity Entity()
		{
			return entity;
		}

		public virtual IList RouteIndexes()
		{
			return routeIndexes;
		}

		public EntityPartition(IEntity ie, IList indexes)
		{
			entity = ie;
			routeIndexes = indexes;
		}
	}
}
