/*
 * Declares the stages of Route's step builder as a chain of interfaces. Each required-attribute
 * stage has one method whose return type is the next stage, so a chain that skips a required
 * attribute never reaches a type with build() and does not compile. Only the last stage,
 * BuildFinal, offers the optional setters and build().
 */
namespace com.draravan.jopt.config.types
{
	using Iterable = global::java.lang.Iterable;
	using List = global::java.util.List;
	using Map = global::java.util.Map;
	using Optional = global::java.util.Optional;

	public sealed partial class Route
	{
		// Staged builder: id, resourceId, startTime, startElementId and endElementId must be given
		// in this order before the optional attributes and build() become available.
		public interface IdBuildStage
		{
			ResourceIdBuildStage id(int id);
		}

		public interface ResourceIdBuildStage
		{
			StartTimeBuildStage resourceId(string resourceId);
		}

		public interface StartTimeBuildStage
		{
			StartElementIdBuildStage startTime(global::java.time.Instant startTime);
		}

		public interface StartElementIdBuildStage
		{
			EndElementIdBuildStage startElementId(string startElementId);
		}

		public interface EndElementIdBuildStage
		{
			BuildFinal endElementId(string endElementId);
		}

		/// <summary>
		/// Every method here returns BuildFinal, so optional attributes can be set in any order,
		/// more than once, or not at all before build().
		/// </summary>
		public interface BuildFinal
		{
			/// <summary>
			/// Each optional single-value attribute has a plain overload and an Optional overload,
			/// for callers that already hold an Optional.
			/// </summary>
			BuildFinal header(RouteHeader header);
			BuildFinal header(Optional header);
			BuildFinal routeTrip(RouteTrip routeTrip);
			BuildFinal routeTrip(Optional routeTrip);
			BuildFinal startPosition(Position startPosition);
			BuildFinal startPosition(Optional startPosition);
			BuildFinal endPosition(Position endPosition);
			BuildFinal endPosition(Optional endPosition);
			/// <summary>
			/// Each element id list can be fed one id, several ids as varargs, or any Iterable.
			/// </summary>
			BuildFinal addOptimizableElementIds(string element);
			BuildFinal addOptimizableElementIds(params string[] elements);
			BuildFinal addAllOptimizableElementIds(Iterable elements);
			BuildFinal addNonOptimizableElementIds(string element);
			BuildFinal addNonOptimizableElementIds(params string[] elements);
			BuildFinal addAllNonOptimizableElementIds(Iterable elements);
			BuildFinal addOptionalOptimizableElementIds(string element);
			BuildFinal addOptionalOptimizableElementIds(params string[] elements);
			BuildFinal addAllOptionalOptimizableElementIds(Iterable elements);
			BuildFinal addPillarElementIds(string element);
			BuildFinal addPillarElementIds(params string[] elements);
			BuildFinal addAllPillarElementIds(Iterable elements);
			BuildFinal addElementDetails(RouteElementDetail element);
			BuildFinal addElementDetails(params RouteElementDetail[] elements);
			BuildFinal addAllElementDetails(Iterable elements);
			BuildFinal isFinalized(bool isFinalized);
			BuildFinal isInactive(bool isInactive);
			BuildFinal isLockedDown(bool isLockedDown);
			/// <summary>
			/// Unlike the id lists, these take a whole Map or List in a single call and have no add
			/// variant.
			/// </summary>
			BuildFinal pillarLatestEffectiveArrivalOffsetMap(Map map);
			BuildFinal flags(List flags);
			BuildFinal additionalRouteStartOffset(long offset);
			BuildFinal additionalRouteStartOffset(Optional offset);
			Route build();
		}
	}
}
