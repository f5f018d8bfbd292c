namespace com.draravan.jopt.config.types
{
	public sealed partial class NodeColorMultiRouteConstraint
	{
		// Staged builder: the mirror item comes first, then the optional attributes and build().
		public interface MirrorItemBuildStage
		{
			BuildFinal mirrorItem(IntegerMultiConstraintHelperItem mirrorItem);
		}

		public interface BuildFinal
		{
			BuildFinal addNodeColorCapacities(NodeColorCapacity element);
			BuildFinal addNodeColorCapacities(params NodeColorCapacity[] elements);
			BuildFinal addAllNodeColorCapacities(global::java.lang.Iterable elements);
			BuildFinal typeName(string typeName);
			NodeColorMultiRouteConstraint build();
		}
	}
}
