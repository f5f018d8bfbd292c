namespace com.draravan.jopt.config.types
{
	public sealed partial class AbsoluteNodeColorMultiRouteConstraint
	{
		// Staged builder: the mirror item comes first, then the optional attributes and build().
		public interface MirrorItemBuildStage
		{
			BuildFinal mirrorItem(IntegerMultiConstraintHelperItem mirrorItem);
		}

		public interface BuildFinal
		{
			BuildFinal addAbsoluteNodeColorCapacities(AbsoluteNodeColorCapacity element);
			BuildFinal addAbsoluteNodeColorCapacities(params AbsoluteNodeColorCapacity[] elements);
			BuildFinal addAllAbsoluteNodeColorCapacities(global::java.lang.Iterable elements);
			BuildFinal typeName(string typeName);
			AbsoluteNodeColorMultiRouteConstraint build();
		}
	}
}
