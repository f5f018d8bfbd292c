/*
 * Holds one route's mutable state for the optimizer: ordered optimizable, non-optimizable and
 * optional element lists, pillar nodes, start and termination elements, the visiting resource with
 * its working-hours index, and controller objects for cost and violations, element details, joined
 * totals, load and joint visits. setCurrentVisitingResource must run first, because most time,
 * distance and reduction getters read the resource's duty hours at the stored index and take a
 * local working-hours value before falling back to the resource. Two pillar caches keyed by pillar
 * id hold latest arrivals and offsets, and they are realigned whenever the arrival map is
 * replaced. Clearing a list or calling setIsUnassessed(true) installs fresh controllers, copy()
 * builds a copy with independent lists, and toString prints a full report once the route has been
 * assessed.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.assessment.costassessorrestriction.routelevel;
using com.draravan.jopt.member.bucket.route.controller.JointVisit;
using com.draravan.jopt.member.bucket.route.controller.costandviolation;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.bucket.route.controller.loadcontroller;
using com.draravan.jopt.member.bucket.shared;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.condition;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.node.geo;
using com.draravan.jopt.member.unit.nodeedge.reduced;
using com.draravan.jopt.member.unit.pnd.depot.resource;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.member.unit.violation;
using ikvm.@internal;
using java.io;
using java.lang;
using java.time;
using java.time.format;
using java.util;
using java.util.concurrent;
using java.util.function;
using java.util.stream;
using org.apache.logging.log4j;
namespace com.draravan.jopt.member.bucket.route
{
	/// <summary>
	/// Serializable as a .NET type through GetObjectData and the protected deserializing
	/// constructor, both of which delegate to IKVM's Java serialization helpers.
	/// </summary>
	[System.Serializable]
	public class LogicEntityRoute : java.lang.Object, ILogicEntityRoute, Serializable.__Interface, Cloneable.__Interface, ISerializable
	{
		private const long serialVersionUID = -3238488444936745743L;

		/// <summary>
		/// Assigned in the static constructor and used only when clone() fails inside copy().
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static Logger errorlogger;

		/// <summary>
		/// Initial capacity for the element lists created in the constructor and in copy(); it is
		/// not a size limit.
		/// </summary>
		private int initialExpectedNumberOfElementsInRoute;

		/// <summary>
		/// Assigned only through setRouteStart, which rejects null, so it stays null until that
		/// call. scanListForElement and getElement skip it while it is null.
		/// </summary>
		private IOptimizationElement roueStart;

		private IOptimizationElement roueTermination;

		private const string HINT_ELEMENT_NULL = "Element to be added is null";

		private const string HINT_RES_NULL = "Visitor to be added is null";

		/// <summary>
		/// Message thrown by setCurrentVisitingResourceWorkingHoursIndex and, through it, by
		/// setCurrentVisitingResource.
		/// </summary>
		private const string HINT_INDEX_SMALLER_ZERO = "VisitingResourceWorkingHoursIndex cannot be smaller than zero. ";

		[Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		private List optimizableElements;

		[Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		private List noneOptimizableElements;

		[Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;")]
		private List routePillars;

		/// <summary>
		/// Maps a pillar id to its latest effective arrival in epoch millis. A stored 0 is treated
		/// as "not yet computed" by getPillarLatestEffectiveArrival.
		/// </summary>
		[Signature("Ljava/util/Map<Ljava/lang/String;Ljava/lang/Long;>;")]
		private Map effectivePillarLatestArrivalMap;

		/// <summary>
		/// Maps a pillar id to an offset that getPillarLatestEffectiveArrivalOffsetCorrected adds
		/// to the latest arrival. Missing ids read as 0.
		/// </summary>
		[Signature("Ljava/util/Map<Ljava/lang/String;Ljava/lang/Long;>;")]
		private Map effectivePillarLatestArrivalOffsetMap;

		/// <summary>
		/// Empty by default. setAdditionalRouteStartOffset only ever stores a positive value here.
		/// </summary>
		[Signature("Ljava/util/Optional<Ljava/lang/Long;>;")]
		private Optional extraRouteStartMillisOffsetOpt;

		private bool inactive;

		private bool lockedDown;

		/// <summary>
		/// This controller and the three after it are replaced with new instances each time
		/// setIsUnassessed(true) runs.
		/// </summary>
		private ILogicRouteCostAndViolationController routeCostAndViolationHelper;

		private ILogicRouteElementDetailController routeElementDetailHelper;

		[Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		private List optionalOptimizableElements;

		private IJoinedRouteDetailController routeBaseValueHelper;

		/// <summary>
		/// Appended to by invokeEntityRestrictionResult.
		/// </summary>
		[Signature("Ljava/util/List<Lcom/draravan/jopt/assessment/costassessorrestriction/restrictionresult/IEntityRestrictionResult;>;")]
		private List restrictionResults;

		/// <summary>
		/// True from construction and after every clear* call. While it is true, toString prints
		/// only the optimizable element list.
		/// </summary>
		private bool unassessed;

		private bool requestsElemetDetails;

		/// <summary>
		/// Both start and stop time are set from the duty-hours time window by
		/// initRouteWorkingHours, or directly through their setters.
		/// </summary>
		private long routeStartTime;

		private long routeStopTime;

		private IResource visitingResource;

		/// <summary>
		/// -1 means no resource has been assigned yet. The setter rejects negative values, so after
		/// the first valid assignment it stays a list index.
		/// </summary>
		private int currentVisitingResourceWorkingHoursIndex;

		private int routeId;

		/// <summary>
		/// Set only by the initRouteWorkingHours overloads. getResourceDepot reads this field
		/// rather than looking up the duty hours again.
		/// </summary>
		private IDutyHours currentRouteDutyHours;

		private bool markedToBeRemoved;

		private bool scheduled;

		[Signature("Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/LogicEntityRouteFlag;>;")]
		private List myFlags;

		private IOptimizationElement firstGeoLocationElementWithinRoute;

		private IOptimizationElement lastGeoLocationElementWithinRoute;

		/// <summary>
		/// Copied through copy() in copy(), but not reset by setIsUnassessed.
		/// </summary>
		private ILoadController routeFlexLoadController;

		[Signature("Ljava/util/Optional<Ljava/lang/Long;>;")]
		private Optional lastLockdownExecutionOpt;

		private IRouteNodeEvaluator routeClusterController;

		[SpecialName]
		public static void EmptyStaticHook()
		{
		}

		public LogicEntityRoute()
		{
			initialExpectedNumberOfElementsInRoute = 10;
			extraRouteStartMillisOffsetOpt = Optional.empty();
			inactive = false;
			lockedDown = false;
			optionalOptimizableElements = new ArrayList();
			unassessed = true;
			requestsElemetDetails = false;
			routeStartTime = 0L;
			routeStopTime = 0L;
			// No duty-hours entry exists at -1, so getCurrentWorkingHours and the getters built on
			// it work only after setCurrentVisitingResource stores a real index.
			currentVisitingResourceWorkingHoursIndex = -1;
			// Default id; setRouteId can change it. toString prefixes every detail line with this
			// value.
			routeId = 1;
			markedToBeRemoved = false;
			scheduled = false;
			myFlags = new ArrayList();
			firstGeoLocationElementWithinRoute = null;
			lastGeoLocationElementWithinRoute = null;
			lastLockdownExecutionOpt = Optional.empty();
			optimizableElements = new ArrayList(initialExpectedNumberOfElementsInRoute);
			noneOptimizableElements = new ArrayList(initialExpectedNumberOfElementsInRoute);
			restrictionResults = new ArrayList(10);
			// ConcurrentHashMap with load factor 0.9 and concurrency level 1. It refuses null keys
			// and values, so every cached pillar needs a non-null id.
			effectivePillarLatestArrivalMap = new ConcurrentHashMap(16, 0.9f, 1);
			effectivePillarLatestArrivalOffsetMap = new ConcurrentHashMap(16, 0.9f, 1);
			// The same four controller types that setIsUnassessed(true) creates again.
			routeCostAndViolationHelper = new LogicRouteCostAndViolationController();
			routeElementDetailHelper = new LogicRouteElementDetailController();
			routeBaseValueHelper = new JoinedRouteDetailController();
			routePillars = new ArrayList();
			routeFlexLoadController = new LoadController();
			routeClusterController = new JointVisitTracker();
		}

		/// <summary>
		/// Rounds to 2 decimals, e.g. 123456 m becomes 123.456 km and is printed as 123.46.
		/// </summary>
		public static double metersToKilometers(double meters)
		{
			return metersToKilometers(meters, 2);
		}

		/// <summary>
		/// Rounds to 2 decimals, e.g. 100000 ms is 1.666… minutes and becomes 1.67.
		/// </summary>
		public static double millisToMinutes(long milliseconds)
		{
			return millisToMinutes(milliseconds, 2);
		}

		public virtual Optional getAdditionalRouteStartOffset()
		{
			return extraRouteStartMillisOffsetOpt;
		}

		public virtual IResource getCurrentVisitingResource()
		{
			return visitingResource;
		}

		public virtual int getCurrentVisitingResourceWorkingHoursIndex()
		{
			return currentVisitingResourceWorkingHoursIndex;
		}

		/// <summary>
		/// Looks up the visiting resource's duty hours at the current index and accepts them only
		/// if their flavour is WohFlavourInstance; any other flavour throws IllegalStateException.
		/// Every getter below that layers a local working-hours value over a resource default calls
		/// this first, so they all need a resource and a valid index to be set.
		/// </summary>
		private IWorkingHours getCurrentWorkingHours()
		{
			List dutyHours = ((IOptimizationElement)getCurrentVisitingResource()).getDutyHours();
			int currentVisitingResourceWorkingHoursIndex = getCurrentVisitingResourceWorkingHoursIndex();
			IDutyHours dutyHours2 = (IDutyHours)dutyHours.get(currentVisitingResourceWorkingHoursIndex);
			if (dutyHours2.getFlavour() == IDutyHours.DutyHoursFlavour.WohFlavourInstance)
			{
				return (WorkingHours)dutyHours2;
			}
			throw new IllegalStateException("Resource needs to be initialized with WorkingHours.");
		}

		/// <summary>
		/// A null field is replaced with a plain HashMap, so the caller always gets a map. That map
		/// may then allow null values, unlike the ConcurrentHashMap built in the constructor.
		/// </summary>
		public virtual Map getEffectivePillarLatestArrivalMap()
		{
			if (effectivePillarLatestArrivalMap == null)
			{
				effectivePillarLatestArrivalMap = new HashMap();
			}
			return effectivePillarLatestArrivalMap;
		}

		public virtual Map getEffectivePillarLatestArrivalOffsetMap()
		{
			if (effectivePillarLatestArrivalOffsetMap == null)
			{
				effectivePillarLatestArrivalOffsetMap = new HashMap();
			}
			return effectivePillarLatestArrivalOffsetMap;
		}

		/// <summary>
		/// Takes the first item of the detail list sorted by RouteElementComparers.ArrivalTimeOrder
		/// and subtracts its transition time. For example, an arrival at 09:00 after 20 minutes of
		/// transit gives 08:40. With no detail items it falls back to routeStartTime.
		/// </summary>
		public virtual long getEffectiveRouteStartTime()
		{
			List asSortedList = getRouteElementsDetailController().getAsSortedList(RouteElementComparers.ArrivalTimeOrder);
			if (!asSortedList.isEmpty())
			{
				return ((ILogicRouteElementDetailItem)asSortedList.get(0)).getArrivalTime() - ((ILogicRouteElementDetailItem)asSortedList.get(0)).getTransitionTime();
			}
			return getRouteStartTime();
		}

		/// <summary>
		/// Uses the departure of the last item in the arrival-ordered detail list plus the
		/// termination transit time. With no items it adds that transit time to routeStartTime
		/// instead, e.g. a start at 08:00 with 25 minutes of termination transit gives 08:25.
		/// </summary>
		public virtual long getEffectiveRouteStopTime()
		{
			List asSortedList = getRouteElementsDetailController().getAsSortedList(RouteElementComparers.ArrivalTimeOrder);
			if (!asSortedList.isEmpty())
			{
				return ((ILogicRouteElementDetailItem)asSortedList.get(asSortedList.size() - 1)).getDepartureTime() + getJoinedDetailController().getTerminationTransitTime();
			}
			return getRouteStartTime() + getJoinedDetailController().getTerminationTransitTime();
		}

		/// <summary>
		/// Searches the groups in a fixed order and returns the first group's hit: optimizable
		/// elements (optionally with their subsequent slave nodes), then start, termination and
		/// resource, then pillars, then non-optimizable elements, then optional ones. If the same
		/// id appears in two groups, the earlier group wins.
		/// </summary>
		public virtual Optional getElement(string elementId, bool includeSubsequentNodes)
		{
			bool flag = includeSubsequentNodes;
			Optional optional = scanListForElement(elementId, flag ? getRouteOptimizableElementsIncludingSubsequentNodes() : getRouteOptimizableElements());
			if (optional.isPresent())
			{
				return optional;
			}
			List asLst = new ArrayList();
			// Start, termination and the resource are checked in this step.
			asLst.add(getRouteStart());
			asLst.add(getRouteTermination());
			asLst.add(getCurrentVisitingResource());
			optional = scanListForElement(elementId, asLst);
			if (optional.isPresent())
			{
				return optional;
			}
			optional = scanListForElement(elementId, getRoutePillars());
			if (optional.isPresent())
			{
				return optional;
			}
			optional = scanListForElement(elementId, getRouteNoneOptimizableElements());
			if (optional.isPresent())
			{
				return optional;
			}
			// Optional elements are searched last, so an id that is also in any other group
			// resolves to that group's element.
			optional = scanListForElement(elementId, getRouteOptionalOptimizableElements());
			if (optional.isPresent())
			{
				return optional;
			}
			return Optional.empty();
		}

		public virtual IOptimizationElement getFirstGeoElementWithinRoute()
		{
			return firstGeoLocationElementWithinRoute;
		}

		public virtual List getFlags()
		{
			return myFlags;
		}

		/// <summary>
		/// Local flex time from the current working hours wins over the resource-level value. This
		/// override-then-fallback pattern repeats in the reduction and post-work getters below.
		/// </summary>
		public virtual Optional getFlexTimeMillis()
		{
			Optional localFlexTimeMillis = getCurrentWorkingHours().getLocalFlexTimeMillis();
			if (localFlexTimeMillis.isPresent())
			{
				return localFlexTimeMillis;
			}
			return ((IBasicResource)getCurrentVisitingResource()).getFlexTimeMillis();
		}

		public virtual IJoinedRouteDetailController getJoinedDetailController()
		{
			return routeBaseValueHelper;
		}

		public virtual IOptimizationElement getLastGeoElementWithinRoute()
		{
			return lastGeoLocationElementWithinRoute;
		}

		public virtual Optional getLastLockdownStopTime()
		{
			return lastLockdownExecutionOpt;
		}

		public virtual ILoadController getLoadController()
		{
			return routeFlexLoadController;
		}

		/// <summary>
		/// A null zone falls back to the system default zone. The output has the form "dd.MM.yyyy
		/// HH:mm:ss (zone)", e.g. "03.04.2024 08:15:00 (Europe/Berlin)" for that zone.
		/// </summary>
		private string getLongAsZonedString(long timestampAsMillis, ZoneId zoneId)
		{
			if (zoneId == null)
			{
				zoneId = ZoneId.systemDefault();
			}
			LocalDateTime localDateTime = Instant.ofEpochMilli(timestampAsMillis).atZone(zoneId).toLocalDateTime();
			DateTimeFormatter pattern = DateTimeFormatter.ofPattern("dd.MM.yyyy HH:mm:ss");
			return new StringBuilder().append(localDateTime.format(pattern)).append(" (").append(zoneId.toString())
				.append(")")
				.toString();
		}

		public virtual Optional getMaxFreePostWorkDrivingTerminationTimeMillis()
		{
			Optional localMaxFreePostWorkDrivingTerminationTimeMillis = getCurrentWorkingHours().getLocalMaxFreePostWorkDrivingTerminationTimeMillis();
			if (localMaxFreePostWorkDrivingTerminationTimeMillis.isPresent())
			{
				return localMaxFreePostWorkDrivingTerminationTimeMillis;
			}
			return getCurrentVisitingResource().getMaxFreePostWorkDrivingTerminationTimeMillis();
		}

		public virtual Optional getMaxRouteStartReductionTimeMillis()
		{
			Optional localMaxRouteStartReductionTimeMillis = getCurrentWorkingHours().getLocalMaxRouteStartReductionTimeMillis();
			if (localMaxRouteStartReductionTimeMillis.isPresent())
			{
				return localMaxRouteStartReductionTimeMillis;
			}
			return getCurrentVisitingResource().getMaxRouteStartReductionTimeMillis();
		}

		public virtual Optional getMaxRouteStartReductionTimeMillisPillar()
		{
			Optional localMaxRouteStartReductionTimeMillisPillar = getCurrentWorkingHours().getLocalMaxRouteStartReductionTimeMillisPillar();
			if (localMaxRouteStartReductionTimeMillisPillar.isPresent())
			{
				return localMaxRouteStartReductionTimeMillisPillar;
			}
			return getCurrentVisitingResource().getMaxRouteStartReductionTimeMillisPillar();
		}

		/// <summary>
		/// A working-hours value of zero or less means "unset", and the resource's max hours are
		/// used instead.
		/// </summary>
		public virtual double getMaxWorkingHours()
		{
			double maxHours = getCurrentWorkingHours().getMaxHours();
			if (maxHours <= 0f)
			{
				return ((IBasicResource)getCurrentVisitingResource()).getMaxHours();
			}
			return maxHours;
		}

		/// <summary>
		/// A missing or zero entry is computed as the end of the pillar's first duty-hours window,
		/// minus the visit duration when that window includes the visit, and is then cached.
		/// Example: a window ending at 17:00 with a 30-minute visit included yields 16:30. A
		/// computed value of 0 is recomputed on every call.
		/// </summary>
		public virtual long getPillarLatestEffectiveArrival(IPillarNode pillarNode)
		{
			long num = ((Long)effectivePillarLatestArrivalMap.getOrDefault(((IOptimizationElement)pillarNode).getId(), Long.valueOf(0L))).longValue();
			if (num == 0L)
			{
				long num2 = ((IDutyHours)((IOptimizationElement)pillarNode).getDutyHours().get(0)).getTimeWindow().getHoursEndInMillis() - ((!((INode)pillarNode).isDutyHoursIncludesVisitDuration()) ? 0L : ((INode)pillarNode).getVisitDurationMillis(this));
				effectivePillarLatestArrivalMap.put(((IOptimizationElement)pillarNode).getId(), Long.valueOf(num2));
				num = num2;
			}
			return num;
		}

		/// <summary>
		/// Holds this instance's monitor during computeIfAbsent, so an unknown pillar id gets a
		/// stored offset of 0 and that 0 is returned.
		/// </summary>
		public virtual long getPillarLatestEffectiveOffsetArrival(IPillarNode pillarNode)
		{
			lock (this)
			{
				string id = ((IOptimizationElement)pillarNode).getId();
				return ((Long)effectivePillarLatestArrivalOffsetMap.computeIfAbsent(id, new ZeroOffsetFunction())).longValue();
			}
		}

		public virtual IRouteNodeEvaluator getRouteClusterController()
		{
			return routeClusterController;
		}

		public virtual ILogicRouteCostAndViolationController getRouteCostAndViolationController()
		{
			return routeCostAndViolationHelper;
		}

		public virtual IDutyHours getRouteDutyHours()
		{
			return currentRouteDutyHours;
		}

		public virtual ILogicRouteElementDetailController getRouteElementsDetailController()
		{
			return routeElementDetailHelper;
		}

		public virtual int getRouteId()
		{
			return routeId;
		}

		public virtual List getRouteNoneOptimizableElements()
		{
			return noneOptimizableElements;
		}

		public virtual int getRouteOptimizableElementCount()
		{
			return getRouteOptimizableElements().size();
		}

		public virtual List getRouteOptimizableElements()
		{
			return optimizableElements;
		}

		public virtual List getRouteOptionalOptimizableElements()
		{
			if (optionalOptimizableElements == null)
			{
				optionalOptimizableElements = new ArrayList();
			}
			return optionalOptimizableElements;
		}

		public virtual List getRoutePillars()
		{
			return routePillars;
		}

		public virtual IOptimizationElement getRouteStart()
		{
			return roueStart;
		}

		/// <summary>
		/// Unlike the neighbouring getters, there is no resource-level fallback: an absent hook on
		/// the working hours gives an empty Optional.
		/// </summary>
		public virtual Optional getRouteStartShiftMillisHook()
		{
			Optional routeStartShiftMillisHook = getCurrentWorkingHours().getRouteStartShiftMillisHook();
			if (routeStartShiftMillisHook.isPresent())
			{
				return routeStartShiftMillisHook;
			}
			return Optional.empty();
		}

		public virtual long getRouteStartTime()
		{
			return routeStartTime;
		}

		public virtual IOptimizationElement getRouteTermination()
		{
			return roueTermination;
		}

		/// <summary>
		/// Adds transit, idle, white-space idle and productive time. A negative flex usage is added
		/// only when reduction time is explicitly not included in working time. Post-work flex
		/// usage is always subtracted. Example in minutes: 60+10+5+120=195; flex usage -15 with the
		/// flag false gives 180; post usage 20 gives 160.
		/// </summary>
		public virtual long getRouteTimeMillis()
		{
			long num = getJoinedDetailController().getCurTransitTime() + getJoinedDetailController().getCurIdleTime() + getJoinedDetailController().getCurWhitSpaceIdleTime() + getJoinedDetailController().getCurProductiveTime();
			long num2 = num;
			long curFlexTimeUsage = getJoinedDetailController().getCurFlexTimeUsage(true);
			long curPostFlexTimeUsage = getJoinedDetailController().getCurPostFlexTimeUsage();
			Optional optional = isReductionTimeIncludedInWorkingTime();
			if (optional.isPresent() && !((Boolean)optional.get()).booleanValue() && curFlexTimeUsage < 0)
			{
				num2 += curFlexTimeUsage;
			}
			return num2 - curPostFlexTimeUsage;
		}

		/// <summary>
		/// Returns false at the first difference. When withPillars is true the pillar lists are
		/// skipped, which is the opposite of what the parameter name suggests.
		/// </summary>
		public virtual bool hasSameElementsStructureIgnorePillars(ILogicEntityRoute that, bool withPillars)
		{
			bool flag = withPillars;
			int num = ((getRouteStart() != that.getRouteStart() || getRouteTermination() != that.getRouteTermination()) ? 0 : 1);
			if (num == 0)
			{
				return false;
			}
			int num2 = (getRouteOptimizableElements().equals(that.getRouteOptimizableElements()) ? 1 : 0);
			if (num2 == 0)
			{
				return false;
			}
			int num3 = (getRouteNoneOptimizableElements().equals(that.getRouteNoneOptimizableElements()) ? 1 : 0);
			if (num3 == 0)
			{
				return false;
			}
			if (!flag)
			{
				int num4 = (getRoutePillars().equals(that.getRoutePillars()) ? 1 : 0);
				if (num4 == 0)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Reads the duty hours at the stored index and copies that time window's begin and end
		/// into routeStartTime and routeStopTime. It needs a resource and a valid index to be set
		/// first.
		/// </summary>
		public virtual void initRouteWorkingHours()
		{
			List dutyHours = ((IOptimizationElement)getCurrentVisitingResource()).getDutyHours();
			IDutyHours dutyHours2 = (IDutyHours)dutyHours.get(getCurrentVisitingResourceWorkingHoursIndex());
			currentRouteDutyHours = dutyHours2;
			setRouteStartTime(dutyHours2.getTimeWindow().getHoursBeginInMillis());
			setRouteStopTime(dutyHours2.getTimeWindow().getHoursEndInMillis());
		}

		public virtual bool isClosedRoute()
		{
			return getCurrentWorkingHours().isClosedRoute();
		}

		/// <summary>
		/// A route counts as finalized when it is locked down or inactive. toString uses isInactive
		/// to tell the two cases apart.
		/// </summary>
		public virtual bool isFinalized()
		{
			if (lockedDown)
			{
				return true;
			}
			if (inactive)
			{
				return true;
			}
			return false;
		}

		public virtual bool isInactive()
		{
			return inactive;
		}

		public virtual Optional isReductionTimeIncludedInWorkingTime()
		{
			Optional localReductionTimeIncludedInWorkingTime = getCurrentWorkingHours().isLocalReductionTimeIncludedInWorkingTime();
			if (localReductionTimeIncludedInWorkingTime.isPresent())
			{
				return localReductionTimeIncludedInWorkingTime;
			}
			return getCurrentVisitingResource().isReductionTimeIncludedInWorkingTime();
		}

		/// <summary>
		/// Geo-resource elements are left unchanged. Every other element is cast to INode and
		/// marked not optimizable, so anything that is neither would fail the cast.
		/// </summary>
		private static void disableNodeOptimization(IOptimizationElement ioe)
		{
			if (ioe.getFlavour() != IOptimizationElement.OptimizationElementFlavour.GeoResourceFlavourValue)
			{
				((INode)ioe).setOptimizable(false);
			}
		}

		private static bool hasSameFlagName(LogicEntityRouteFlag flag, LogicEntityRouteFlag other)
		{
			return other.name().Equals(flag.name());
		}

		/// <summary>
		/// Used by ZeroOffsetFunction as the computeIfAbsent mapping; the id is ignored and the
		/// result is always 0.
		/// </summary>
		private static Long zeroOffset(string id)
		{
			return Long.valueOf(0L);
		}

		private static bool isNodeElement(IOptimizationElement ioe)
		{
			return ioe is INode;
		}

		private static INode asNodeElement(IOptimizationElement ioe)
		{
			return (INode)ioe;
		}

		/// <summary>
		/// Calls removeAll only when the two lists share at least one element. The result is true
		/// only if target changed.
		/// </summary>
		private static Boolean removeCommonElements(List toRemove, List target)
		{
			if (!Collections.disjoint(target, toRemove))
			{
				return Boolean.valueOf(target.removeAll(toRemove));
			}
			return Boolean.valueOf(false);
		}

		private static bool isTrue(Boolean value)
		{
			return value.booleanValue();
		}

		/// <summary>
		/// Written with an IOptimizationElement parameter, so the check is false only for null.
		/// This is what drops unset start, termination or resource entries in scanListForElement.
		/// </summary>
		private static bool isOptimizationElement(IOptimizationElement ioe)
		{
			return ioe is IOptimizationElement;
		}

		private static IOptimizationElement identity(IOptimizationElement ioe)
		{
			return ioe;
		}

		private static bool hasMatchingId(string id, IOptimizationElement ioe)
		{
			return ioe.getId().Equals(id);
		}

		private static void disableLinkedNodeOptimization(IOptimizationElement ioe)
		{
			if (ioe.getFlavour() != IOptimizationElement.OptimizationElementFlavour.GeoResourceFlavourValue)
			{
				((INode)ioe).setOptimizable(false);
			}
		}

		private static string entryKey(Map.Entry entry)
		{
			return (string)entry.getKey();
		}

		/// <summary>
		/// Takes the value from offsetMap, not from the entry itself, and uses 0 when offsetMap has
		/// no such key.
		/// </summary>
		private static Long entryValueOrZero(Map offsetMap, Map.Entry entry)
		{
			return (Long)offsetMap.getOrDefault(entry.getKey(), Long.valueOf(0L));
		}

		/// <summary>
		/// A decimals value outside 0..10 becomes 0. The method scales, rounds with Math.round and
		/// scales back, e.g. 2750 m with 0 decimals gives 2.75 rounded to 3.0.
		/// </summary>
		public static double metersToKilometers(double meters, int decimals)
		{
			if (decimals < 0 || decimals > 10)
			{
				decimals = 0;
			}
			double kilometers = meters / 1000d;
			double factor = Math.pow(10d, decimals);
			return Math.round(kilometers * factor) / factor;
		}

		/// <summary>
		/// A decimals value outside 0..10 becomes 0. Example: 90000 ms is 1.5 minutes, and with 2
		/// decimals it stays 1.5.
		/// </summary>
		public static double millisToMinutes(long milliseconds, int decimals)
		{
			if (decimals < 0 || decimals > 10)
			{
				decimals = 0;
			}
			double factor = Math.pow(10d, decimals);
			double minutes = milliseconds / 1000d / 60d;
			return Math.round(minutes * factor) / factor;
		}

		public virtual bool removeAllFromOptimizableElements(List iOptimizationElements)
		{
			return optimizableElements.removeAll((Collection)iOptimizationElements);
		}

		/// <summary>
		/// Also removes the subsequent slave nodes of the given nodes, wherever they stand in the
		/// route.
		/// </summary>
		public virtual bool removeAllFromOptimizableElementsInlcudingSubsequentNodes(List iOptimizationElements)
		{
			// The removal list starts with the given elements and adds each INode's subsequent
			// slave nodes. removeAll then removes every occurrence of each, not just the first.
			ArrayList toRemove = new ArrayList((Collection)iOptimizationElements);
			for (Iterator iterator = iOptimizationElements.iterator(); iterator.hasNext();)
			{
				if (iterator.next() is INode node)
				{
					toRemove.addAll((Collection)node.getSubsequentSlaveNodes());
				}
			}
			return optimizableElements.removeAll(toRemove);
		}

		public virtual void removeRoutePillars(List pillarNodes)
		{
			routePillars.removeAll((Collection)pillarNodes);
		}

		/// <summary>
		/// Removes the first equal occurrence and returns the argument, or null when the pillar was
		/// not in the list.
		/// </summary>
		public virtual IPillarNode removeRoutePillar(IPillarNode pillarNode)
		{
			if (routePillars.remove(pillarNode))
			{
				return pillarNode;
			}
			return null;
		}

		/// <summary>
		/// Holds the class-wide monitor, so scans from all route instances run one at a time. Null
		/// entries are filtered out before ids are compared.
		/// </summary>
		private static Optional scanListForElement(string str, List list)
		{
			lock (ClassLiteral<LogicEntityRoute>.Value)
			{
				return list.stream().filter(new IsOptimizationElementPredicate()).map(new IdentityFunction())
					.filter(new MatchingIdPredicate(str))
					.findAny();
			}
		}

		public virtual void setCurrentVisitingResourceWorkingHoursIndex(int currentVisitingResourceWorkingHoursIndex)
		{
			if (currentVisitingResourceWorkingHoursIndex < 0)
			{
				throw new java.lang.IllegalArgumentException(HINT_INDEX_SMALLER_ZERO);
			}
			this.currentVisitingResourceWorkingHoursIndex = currentVisitingResourceWorkingHoursIndex;
		}

		public virtual void setFirstGeoElementWithinRoute(IOptimizationElement ioe)
		{
			firstGeoLocationElementWithinRoute = ioe;
		}

		/// <summary>
		/// Passing true throws away cost, detail, joined totals and joint-visit state by creating
		/// new controllers, and clears the first and last geo elements. The load controller is
		/// kept. Passing false only changes the flag.
		/// </summary>
		public virtual void setIsUnassessed(bool flag)
		{
			unassessed = flag;
			if (unassessed)
			{
				routeCostAndViolationHelper = new LogicRouteCostAndViolationController();
				routeElementDetailHelper = new LogicRouteElementDetailController();
				routeBaseValueHelper = new JoinedRouteDetailController();
				routeClusterController = new JointVisitTracker();
				setFirstGeoElementWithinRoute(null);
				setLastGeoElementWithinRoute(null);
			}
		}

		public virtual void setLastGeoElementWithinRoute(IOptimizationElement ioe)
		{
			lastGeoLocationElementWithinRoute = ioe;
		}

		public virtual void setRouteStartTime(long routeStartTime)
		{
			this.routeStartTime = routeStartTime;
		}

		public virtual void setRouteStopTime(long routeStopTime)
		{
			this.routeStopTime = routeStopTime;
		}

		/// <summary>
		/// Builds a new map with exactly the source map's keys, taking each value from targetMap or
		/// using 0. Example: source keys {A,B} with targetMap {A:5, C:7} gives {A:5, B:0}.
		/// </summary>
		private static Map synchEffectiveLatestsPillarArrivalsMapAndOffsetMap(Map sourceMap, Map targetMap)
		{
			return (Map)sourceMap.entrySet().stream().collect(Collectors.toMap(new EntryKeyFunction(), new EntryValueFunction(targetMap)));
		}

		public virtual void setLoadController(ILoadController ilc)
		{
			routeFlexLoadController = ilc;
		}

		public virtual void setRouteClusterController(IRouteNodeEvaluator iRouteClusterController)
		{
			routeClusterController = iRouteClusterController;
		}

		public virtual bool hasOverriddenRouteStart()
		{
			IOptimizationElement routeStart = getRouteStart();
			// Only an IPillarTimeWindowGeoNode start can override the route start; any other start
			// type gives false.
			if (routeStart is IPillarTimeWindowGeoNode)
			{
				return ((IPillarTimeWindowGeoNode)routeStart).isOverwritingRouteStart();
			}
			return false;
		}

		public virtual bool hasOverriddenRouteTermination()
		{
			IOptimizationElement routeTermination = getRouteTermination();
			if (routeTermination is IPillarNode)
			{
				return ((IPillarNode)routeTermination).isOverwritingRouteTermination();
			}
			return false;
		}

		/// <summary>
		/// Same effect as the no-argument overload, but uses the given duty hours without looking
		/// at the resource or the index.
		/// </summary>
		public virtual void initRouteWorkingHours(IDutyHours iDH)
		{
			currentRouteDutyHours = iDH;
			setRouteStartTime(iDH.getTimeWindow().getHoursBeginInMillis());
			setRouteStopTime(iDH.getTimeWindow().getHoursEndInMillis());
		}

		public virtual void setRouteStart(IOptimizationElement iOptimizationElement)
		{
			if (iOptimizationElement == null)
			{
				throw new java.lang.IllegalArgumentException("RoueStart can not be null");
			}
			roueStart = iOptimizationElement;
		}

		public virtual void setRouteTermination(IOptimizationElement iOptimizationElement)
		{
			if (iOptimizationElement == null)
			{
				throw new java.lang.IllegalArgumentException("RoueTermination can not be null");
			}
			roueTermination = iOptimizationElement;
		}

		public virtual ListIterator getOptimizableElementIterator()
		{
			return optimizableElements.listIterator();
		}

		public virtual ListIterator getNoneOptimizableElementIterator()
		{
			return noneOptimizableElements.listIterator();
		}

		public virtual void addOptionalOptimizableElement(IOptimizationElement iOptimizationElement)
		{
			if (iOptimizationElement == null)
			{
				throw new java.lang.IllegalArgumentException(HINT_ELEMENT_NULL);
			}
			optionalOptimizableElements.add(iOptimizationElement);
		}

		public virtual bool addAllToOptionalOptimizableElements(List iOptimizationElement)
		{
			return optionalOptimizableElements.addAll((Collection)iOptimizationElement);
		}

		public virtual void setRouteOptionalOptimizableElements(List iOptimizationElements)
		{
			optionalOptimizableElements = iOptimizationElements;
		}

		/// <summary>
		/// A non-positive end index or a negative start index gives a new empty list. Otherwise the
		/// result is a subList view, so changes to it write through to optimizableElements.
		/// </summary>
		public virtual List getOptimizableElementsSubList(int firstIndex, int lastExcIndex)
		{
			if (lastExcIndex <= 0)
			{
				return new ArrayList();
			}
			if (firstIndex < 0)
			{
				return new ArrayList();
			}
			return optimizableElements.subList(firstIndex, lastExcIndex);
		}

		/// <summary>
		/// Each clear* method also marks the route unassessed, which resets the controllers through
		/// setIsUnassessed(true).
		/// </summary>
		public virtual void clearOptimizableElements()
		{
			optimizableElements.clear();
			setIsUnassessed(true);
		}

		public virtual void clearRoutePillars()
		{
			routePillars.clear();
			setIsUnassessed(true);
		}

		public virtual void clearNoneOptimizableElements()
		{
			noneOptimizableElements.clear();
			setIsUnassessed(true);
		}

		public virtual void clearOptionalOptimizableElements()
		{
			optionalOptimizableElements.clear();
			setIsUnassessed(true);
		}

		public virtual bool addAllToOptimizableElements(List iOptimizationElements)
		{
			return optimizableElements.addAll((Collection)iOptimizationElements);
		}

		/// <summary>
		/// Marks each element as not optimizable before adding it, through the same rule as
		/// disableNodeOptimization.
		/// </summary>
		public virtual bool addAllToNoneOptimizableElements(List iOptimizationElements)
		{
			iOptimizationElements.forEach(new DisableNonOptimizableNodeConsumer());
			return noneOptimizableElements.addAll((Collection)iOptimizationElements);
		}

		/// <summary>
		/// An index beyond the current size appends at the end instead of failing; an index equal
		/// to the size also appends.
		/// </summary>
		public virtual bool addAllToOptimizableElements(int index, List iOptimizationElements)
		{
			if (index > optimizableElements.size())
			{
				return optimizableElements.addAll((Collection)iOptimizationElements);
			}
			return optimizableElements.addAll(index, (Collection)iOptimizationElements);
		}

		public virtual void invokeEntityRestrictionResult(IEntityRestrictionResult entityRestrictionResult)
		{
			restrictionResults.add(entityRestrictionResult);
		}

		public virtual void markAsToBeRemoved()
		{
			markedToBeRemoved = true;
		}

		public virtual bool isMarkedToBeRemoved()
		{
			return markedToBeRemoved;
		}

		/// <summary>
		/// Like getRouteStartShiftMillisHook, this consults only the current working hours.
		/// </summary>
		public virtual Optional getConnectionHook(string connectionId)
		{
			Optional connectionHook = getCurrentWorkingHours().getConnectionHook(connectionId);
			if (connectionHook.isPresent())
			{
				return connectionHook;
			}
			return Optional.empty();
		}

		public virtual long getRouteStopTime()
		{
			return routeStopTime;
		}

		/// <summary>
		/// An empty map is ignored. Otherwise the offset map is rebuilt to hold exactly the new
		/// map's pillar ids, keeping existing offsets and using 0 for new ids, so the two caches
		/// cover the same pillars.
		/// </summary>
		public virtual void setEffectivePillarLatestArrivalMap(Map map)
		{
			if (!map.isEmpty())
			{
				effectivePillarLatestArrivalMap = map;
				effectivePillarLatestArrivalOffsetMap = synchEffectiveLatestsPillarArrivalsMapAndOffsetMap(effectivePillarLatestArrivalMap, getEffectivePillarLatestArrivalOffsetMap());
			}
		}

		public virtual void setEffectivePillarLatestArrivalOffsetMap(Map m)
		{
			effectivePillarLatestArrivalOffsetMap = m;
		}

		/// <summary>
		/// A null offset map is replaced with a HashMap first. The return value is the replaced
		/// offset, or 0 when there was none.
		/// </summary>
		public virtual long putEffectivePillarLatestArrivalOffset(IPillarNode pillarNode, Long l)
		{
			if (effectivePillarLatestArrivalOffsetMap == null)
			{
				effectivePillarLatestArrivalOffsetMap = new HashMap();
			}
			Long l2 = (Long)effectivePillarLatestArrivalOffsetMap.put(((IOptimizationElement)pillarNode).getId(), l);
			if (l2 == null)
			{
				return 0L;
			}
			return l2.longValue();
		}

		/// <summary>
		/// Example: a window from 08:00 to 17:00 with a 30-minute visit included gives a latest
		/// arrival of 16:30, which is 30,600,000 ms after the window begins.
		/// </summary>
		public virtual long getPillarEffectiveLatestArrivalMinusStartMillis(IPillarNode pillarNode)
		{
			long pillarLatestEffectiveArrival = getPillarLatestEffectiveArrival(pillarNode);
			long hoursBeginInMillis = ((IDutyHours)((IOptimizationElement)pillarNode).getDutyHours().get(0)).getTimeWindow().getHoursBeginInMillis();
			return pillarLatestEffectiveArrival - hoursBeginInMillis;
		}

		/// <summary>
		/// Example: a latest arrival of 1000 ms with a stored offset of 300 gives 1300. An unknown
		/// pillar gets a 0 offset stored along the way.
		/// </summary>
		public virtual long getPillarLatestEffectiveArrivalOffsetCorrected(IPillarNode pillarNode)
		{
			return getPillarLatestEffectiveArrival(pillarNode) + getPillarLatestEffectiveOffsetArrival(pillarNode);
		}

		/// <summary>
		/// The order matters: the resource and index are stored before initRouteWorkingHours reads
		/// them, and a negative index throws before any times change.
		/// </summary>
		public virtual void setCurrentVisitingResource(IResource iResource, int workingHoursIndex)
		{
			if (iResource == null)
			{
				throw new java.lang.IllegalArgumentException(HINT_RES_NULL);
			}
			visitingResource = iResource;
			setCurrentVisitingResourceWorkingHoursIndex(workingHoursIndex);
			initRouteWorkingHours();
		}

		public virtual void setRouteCostAndViolationController(ILogicRouteCostAndViolationController controller)
		{
			routeCostAndViolationHelper = controller;
		}

		public virtual void setRouteId(int routeId)
		{
			this.routeId = routeId;
		}

		/// <summary>
		/// Returns null instead of throwing for a negative index, an empty list, or an index past
		/// the end.
		/// </summary>
		public virtual IOptimizationElement getRouteOptimizableElement(int index)
		{
			if (index < 0)
			{
				return null;
			}
			if (optimizableElements.isEmpty())
			{
				return null;
			}
			if (optimizableElements.size() - 1 < index)
			{
				return null;
			}
			return (IOptimizationElement)optimizableElements.get(index);
		}

		/// <summary>
		/// Collects the distinct subsequent slave nodes of all INode elements first and then
		/// appends every optimizable element. The result is a new list, and an element that is both
		/// may appear twice.
		/// </summary>
		public virtual List getRouteOptimizableElementsIncludingSubsequentNodes()
		{
			List list = (List)optimizableElements.stream().filter(new IsNodeElementPredicate()).map(new AsNodeElementFunction())
				.map(new SubsequentSlaveNodesFunction())
				.flatMap(new ToStreamFunction())
				.distinct()
				.collect(Collectors.toList());
			list.addAll((Collection)optimizableElements);
			return list;
		}

		public virtual void addOptimizableElement(IOptimizationElement iOptimizationElement, int index)
		{
			if (iOptimizationElement == null)
			{
				throw new java.lang.IllegalArgumentException(HINT_ELEMENT_NULL);
			}
			// An index larger than the size appends. A null element throws before the list is
			// touched.
			if (index > optimizableElements.size())
			{
				optimizableElements.add(iOptimizationElement);
			}
			else
			{
				optimizableElements.add(index, iOptimizationElement);
			}
		}

		public virtual void addOptimizableElement(IOptimizationElement iOptimizationElement)
		{
			if (iOptimizationElement == null)
			{
				throw new java.lang.IllegalArgumentException(HINT_ELEMENT_NULL);
			}
			optimizableElements.add(iOptimizationElement);
		}

		public virtual IOptimizationElement removeOptimizableElement(IOptimizationElement toRemove)
		{
			if (optimizableElements.remove(toRemove))
			{
				return toRemove;
			}
			return null;
		}

		/// <summary>
		/// Returns null when the index is not below the element count.
		/// </summary>
		public virtual IOptimizationElement removeOptimizableElement(int index)
		{
			if (index < getRouteOptimizableElementCount())
			{
				IOptimizationElement iOptimizationElement = (IOptimizationElement)optimizableElements.remove(index);
				if (iOptimizationElement != null)
				{
					return iOptimizationElement;
				}
			}
			return null;
		}

		public virtual void setRequestElementDetails(bool requestsElemetDetails)
		{
			this.requestsElemetDetails = requestsElemetDetails;
		}

		public virtual bool isRequestElementDetails()
		{
			return requestsElemetDetails;
		}

		public virtual void setLastLockdownStopTime(Optional lastLockdownExecution)
		{
			lastLockdownExecutionOpt = lastLockdownExecution;
		}

		/// <summary>
		/// Empty or non-positive offsets are ignored and the previous value is kept, e.g.
		/// Optional.of(0L) leaves an earlier 5000 in place.
		/// </summary>
		public virtual void setAdditionalRouteStartOffset(Optional additionalRouteStartOffset)
		{
			if (additionalRouteStartOffset.isPresent() && ((Long)additionalRouteStartOffset.get()).longValue() > 0)
			{
				extraRouteStartMillisOffsetOpt = additionalRouteStartOffset;
			}
		}

		public virtual bool isUnassessed()
		{
			return unassessed;
		}

		/// <summary>
		/// Starts from clone() and then gives the copy its own element lists, pillar list and
		/// pillar maps, copies of the cost and load controllers, and the cluster controller from
		/// Backward(). Elements themselves are shared. On CloneNotSupportedException it logs the
		/// error and returns null.
		/// </summary>
		public virtual ILogicEntityRoute copy()
		{
			ILogicEntityRoute obj = null;
			try
			{
				obj = (ILogicEntityRoute)clone();
				obj.setLastLockdownStopTime(getLastLockdownStopTime());
				obj.setAdditionalRouteStartOffset(getAdditionalRouteStartOffset());
				ArrayList arrayList = new ArrayList(initialExpectedNumberOfElementsInRoute);
				((List)arrayList).addAll((Collection)getRouteOptimizableElements());
				obj.setRouteOptimizableElements(arrayList);
				ArrayList arrayList2 = new ArrayList(initialExpectedNumberOfElementsInRoute);
				((List)arrayList2).addAll((Collection)getRouteNoneOptimizableElements());
				obj.setRouteNoneOptimizableElements(arrayList2);
				// Makes sure the source's optional list exists before its size is used as the
				// capacity of the copy's list.
				if (optionalOptimizableElements == null)
				{
					optionalOptimizableElements = new ArrayList();
				}
				ArrayList arrayList3 = new ArrayList(optionalOptimizableElements.size());
				((List)arrayList3).addAll((Collection)getRouteOptionalOptimizableElements());
				obj.setRouteOptionalOptimizableElements(arrayList3);
				obj.setRoutePillars(new ArrayList((Collection)getRoutePillars()));
				Map map = effectivePillarLatestArrivalOffsetMap;
				if (map != null)
				{
					// Set before the arrival map so that setEffectivePillarLatestArrivalMap
					// realigns the copy's own offsets, not the original's.
					obj.setEffectivePillarLatestArrivalOffsetMap(new HashMap(map));
				}
				// When the arrival map is empty the setter ignores the new HashMap, and the copy
				// keeps the arrival map reference it got from clone().
				obj.setEffectivePillarLatestArrivalMap(new HashMap(getEffectivePillarLatestArrivalMap()));
				// The element-detail and joined-detail controllers are not replaced here and keep
				// the references clone() gave them.
				obj.setRouteCostAndViolationController(routeCostAndViolationHelper.copy());
				obj.setFirstGeoElementWithinRoute(getFirstGeoElementWithinRoute());
				obj.setLastGeoElementWithinRoute(getLastGeoElementWithinRoute());
				obj.setLoadController(getLoadController().copy());
				obj.setRouteClusterController(getRouteClusterController().Backward());
			}
			catch (CloneNotSupportedException ex)
			{
				errorlogger.error((object)ex.getCause(), ex);
			}
			return obj;
		}

		public virtual void setRouteOptimizableElements(List optimizableElements)
		{
			this.optimizableElements = optimizableElements;
		}

		/// <summary>
		/// Non-empty input is marked non-optimizable element by element before it is stored. A null
		/// list is stored as given.
		/// </summary>
		public virtual void setRouteNoneOptimizableElements(List noneOptimizableElements)
		{
			if (noneOptimizableElements != null && !noneOptimizableElements.isEmpty())
			{
				noneOptimizableElements.forEach(new DisableNonOptimizableNodeLinkedConsumer());
			}
			this.noneOptimizableElements = noneOptimizableElements;
		}

		/// <summary>
		/// Compares by reference with the last element. The list must not be empty.
		/// </summary>
		public virtual bool isLastOptimizableElementInRoute(IOptimizationElement ioe)
		{
			return getRouteOptimizableElements().get(getRouteOptimizableElements().size() - 1) == ioe;
		}

		public virtual bool isFirstOptimizableElementInRoute(IOptimizationElement ioe)
		{
			return getRouteOptimizableElements().get(0) == ioe;
		}

		public virtual void addRoutePillar(IPillarNode pillarNode)
		{
			if (pillarNode != null)
			{
				routePillars.add(pillarNode);
			}
		}

		/// <summary>
		/// A null pillar is ignored. An index at or beyond the size appends. No re-sorting happens
		/// here, unlike addRoutePillars.
		/// </summary>
		public virtual void addRoutePillar(IPillarNode pillarNode, int index)
		{
			if (pillarNode != null)
			{
				if (index >= routePillars.size())
				{
					routePillars.add(pillarNode);
				}
				else
				{
					routePillars.add(index, pillarNode);
				}
			}
		}

		/// <summary>
		/// Removes through the object overload, which drops the first equal pillar in the list.
		/// Returns null when the index is not below the size.
		/// </summary>
		public virtual IPillarNode removeRoutePillar(int index)
		{
			IPillarNode pillarNode = null;
			if (index < getRoutePillars().size())
			{
				pillarNode = (IPillarNode)routePillars.get(index);
				removeRoutePillar(pillarNode);
			}
			return pillarNode;
		}

		/// <summary>
		/// The whole pillar list, old and new pillars together, is re-sorted by
		/// PillarNodeOrdering.StartTimeOrder.
		/// </summary>
		public virtual void addRoutePillars(List pillarNodes)
		{
			routePillars.addAll((Collection)pillarNodes);
			if (!routePillars.isEmpty())
			{
				Collections.sort(routePillars, PillarNodeOrdering.StartTimeOrder);
			}
		}

		public virtual void setRoutePillars(List pillarNodes)
		{
			routePillars = pillarNodes;
		}

		public virtual bool hasRoutePillars()
		{
			return (!routePillars.isEmpty()) ? true : false;
		}

		public virtual double getTotalRouteDistanceMeter()
		{
			return getJoinedDetailController().getCurDistance();
		}

		/// <summary>
		/// Before assessment only the optimizable element list is printed. After assessment the
		/// report covers status, resource and working-hours settings, times in minutes, distances
		/// in km, emission, depot details, route violations, each detail item with its node
		/// violations, and the violation summary.
		/// </summary>
		public override string toString()
		{
			if (unassessed)
			{
				return Object.instancehelper_toString(optimizableElements);
			}
			long routeTimeMillis = getRouteTimeMillis();
			double num = 0.0;
			if (getMaxWorkingHours() > 0f)
			{
				// Utilization is productive time over the maximum hours converted to millis, e.g.
				// 4 h of 8 h gives 0.5, printed below as 50 after truncation.
				num = getJoinedDetailController().getCurProductiveTime() / (getMaxWorkingHours() * 1000d * 3600d);
			}
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.append("\n-----------------------------------------------------------");
			stringBuilder.append("\nRoute information");
			if (isFinalized())
			{
				if (isInactive())
				{
					stringBuilder.append("\nRoute Status           : Inactive");
				}
				else
				{
					stringBuilder.append("\nRoute Status           : Finalized");
				}
			}
			else
			{
				stringBuilder.append("\nRoute Status           : Optimizable");
			}
			if (!getFlags().isEmpty())
			{
				stringBuilder.append(new StringBuilder().append("\nRouteFlags             : ").append((object)getFlags()).toString());
			}
			stringBuilder.append(new StringBuilder().append("\nRouteId                : ").append(getRouteId()).toString());
			stringBuilder.append(new StringBuilder().append("\nResource               : ").append(((IOptimizationElement)getCurrentVisitingResource()).getId()).toString());
			stringBuilder.append(new StringBuilder().append("\nAlternate destination  : ").append(((IBasicResource)getCurrentVisitingResource()).hasAlternateDestination()).toString());
			stringBuilder.append(new StringBuilder().append("\nClosed route           : ").append(isClosedRoute()).toString());
			IDutyHours dutyHours = (IDutyHours)((IOptimizationElement)getCurrentVisitingResource()).getDutyHours().get(getCurrentVisitingResourceWorkingHoursIndex());
			stringBuilder.append(new StringBuilder().append("\nDefined WorkingHours   : ").append((object)dutyHours).toString());
			if (!((IWorkingHours)dutyHours).getConstraints().isEmpty())
			{
				stringBuilder.append(new StringBuilder().append("\nWOH Constraints        : ").append((object)((IWorkingHours)dutyHours).getConstraints()).toString());
			}
			stringBuilder.append(new StringBuilder().append("\nAppl.start hook. [min] : ").append(millisToMinutes(((Long)getRouteStartShiftMillisHook().orElse(Long.valueOf(0L))).longValue())).toString());
			ZoneId zoneId = dutyHours.getTimeWindow().getZoneId();
			stringBuilder.append(new StringBuilder().append("\nEffective Route Start  : ").append(getLongAsZonedString(getEffectiveRouteStartTime(), zoneId)).toString());
			stringBuilder.append(new StringBuilder().append("\nEffective Route Stop   : ").append(getLongAsZonedString(getEffectiveRouteStopTime(), zoneId)).toString());
			Optional flexTimeMillis = getFlexTimeMillis();
			long num2 = 0L;
			if (flexTimeMillis.isPresent())
			{
				num2 = ((Long)flexTimeMillis.get()).longValue();
			}
			stringBuilder.append(new StringBuilder().append("\nMax Idle Reduc.  [min] : ").append(millisToMinutes(num2)).toString());
			Optional maxRouteStartReductionTimeMillis = getMaxRouteStartReductionTimeMillis();
			long num3 = 0L;
			if (maxRouteStartReductionTimeMillis.isPresent())
			{
				num3 = ((Long)maxRouteStartReductionTimeMillis.get()).longValue();
			}
			Optional maxRouteStartReductionTimeMillisPillar = getMaxRouteStartReductionTimeMillisPillar();
			long num4 = 0L;
			if (maxRouteStartReductionTimeMillisPillar.isPresent())
			{
				num4 = ((Long)maxRouteStartReductionTimeMillisPillar.get()).longValue();
			}
			// Reduction limits are negated for display, e.g. 900000 ms is shown as -15.0 minutes.
			stringBuilder.append(new StringBuilder().append("\nMax Early Redu.  [min] : ").append(-millisToMinutes(num3)).toString());
			stringBuilder.append(new StringBuilder().append("\nMax Early P-Redc.[min] : ").append(-millisToMinutes(num4)).toString());
			stringBuilder.append(new StringBuilder().append("\nReduc. time usage[min] : ").append(millisToMinutes(getJoinedDetailController().getCurFlexTimeUsage(true))).toString());
			Optional maxFreePostWorkDrivingTerminationTimeMillis = getMaxFreePostWorkDrivingTerminationTimeMillis();
			long num5 = 0L;
			if (maxFreePostWorkDrivingTerminationTimeMillis.isPresent())
			{
				num5 = ((Long)maxFreePostWorkDrivingTerminationTimeMillis.get()).longValue();
			}
			stringBuilder.append(new StringBuilder().append("\nMax Post Reduc.  [min] : ").append(millisToMinutes(num5)).toString());
			stringBuilder.append(new StringBuilder().append("\nPost time usage  [min] : ").append(millisToMinutes(getJoinedDetailController().getCurPostFlexTimeUsage(true))).toString());
			stringBuilder.append(new StringBuilder().append("\nWorkingHours Index     : ").append(getCurrentVisitingResourceWorkingHoursIndex()).toString());
			stringBuilder.append("\n-----------------------------------------------------------");
			stringBuilder.append(new StringBuilder().append("\nRoute cost             : ").append(getRouteCostAndViolationController().getCost()).toString());
			stringBuilder.append(new StringBuilder().append("\nRoute time       [min] : ").append(millisToMinutes(routeTimeMillis)).toString());
			stringBuilder.append(new StringBuilder().append("\nTransit time     [min] : ").append(millisToMinutes(getJoinedDetailController().getCurTransitTime())).toString());
			stringBuilder.append(new StringBuilder().append("\nProductive. time [min] : ").append(millisToMinutes(getJoinedDetailController().getCurProductiveTime())).toString());
			stringBuilder.append(new StringBuilder().append("\nIdle time        [min] : ").append(millisToMinutes(getJoinedDetailController().getCurIdleTime())).toString());
			stringBuilder.append(new StringBuilder().append("\nWhite Idle time  [min] : ").append(millisToMinutes(getJoinedDetailController().getCurWhitSpaceIdleTime())).toString());
			stringBuilder.append(new StringBuilder().append("\nInd. Idle time   [min] : ").append(millisToMinutes(getJoinedDetailController().getCurInducedIdleTime())).toString());
			stringBuilder.append(new StringBuilder().append("\nRoute Distance   [km]  : ").append(metersToKilometers(getJoinedDetailController().getCurDistance())).toString());
			// Printed only when positive. d2i truncates rather than rounds, so 12.349 kg is shown
			// as 12.34.
			double num6 = (double)RouteDistanceRestriction.CalculateCo2Emission(this);
			if (num6 > 0f)
			{
				stringBuilder.append(new StringBuilder().append("\nRoute Emission [kgCO2] : ").append(ByteCodeHelper.d2i(num6 * 100.0) / 100.0).toString());
			}
			stringBuilder.append(new StringBuilder().append("\nTermi. time      [min] : ").append(millisToMinutes(getJoinedDetailController().getTerminationTransitTime())).toString());
			stringBuilder.append(new StringBuilder().append("\nTermi. distance  [km]  : ").append(metersToKilometers(getJoinedDetailController().getTerminationTransitDistance())).toString());
			stringBuilder.append(new StringBuilder().append("\nUtilization      [%]   : ").append(ByteCodeHelper.d2i(num * 100.0)).toString());
			stringBuilder.append(new StringBuilder().append("\nStart Id               : ").append(getRouteStart().getId()).toString());
			// The termination id is printed when the route is closed or ends somewhere other than
			// the resource; otherwise "---" is shown.
			if (isClosedRoute() || getRouteTermination() != getCurrentVisitingResource())
			{
				stringBuilder.append(new StringBuilder().append("\nTermination Id         : ").append(getRouteTermination().getId()).append("\n")
					.toString());
			}
			else
			{
				stringBuilder.append("\nTermination Id         : ---");
			}
			// The depot report is printed only when the resource has a depot. Its termination
			// section appears only when the joined controller holds a current depot.
			Optional resourceDepot = visitingResource.getResourceDepot();
			if (resourceDepot.isPresent())
			{
				stringBuilder.append(new StringBuilder().append("\n------- ResourceDepot Report (").append(((IOptimizationElement)visitingResource).getId()).append(")-------")
					.toString());
				IResourceDepot resourceDepot2 = (IResourceDepot)resourceDepot.get();
				stringBuilder.append("\nSTART:");
				stringBuilder.append("\n---");
				stringBuilder.append(new StringBuilder().append("\n").append((object)resourceDepot2).toString());
				Optional curResourceDepot = getJoinedDetailController().getCurResourceDepot();
				if (curResourceDepot.isPresent())
				{
					IResourceDepot resourceDepot3 = (IResourceDepot)curResourceDepot.get();
					stringBuilder.append("\n\nTERMINATION:");
					stringBuilder.append("\n---");
					stringBuilder.append(new StringBuilder().append("\n").append((object)resourceDepot3).toString());
				}
				stringBuilder.append("\n------- ResourceDepot Report END -------");
			}
			Iterator iterator = getRouteCostAndViolationController().getRouteViolations().iterator();
			while (iterator.hasNext())
			{
				IViolation iViolation = (IViolation)iterator.next();
				stringBuilder.append(new StringBuilder().append("\n").append(iViolation.toString()).toString());
			}
			stringBuilder.append("\n");
			List asSortedList = getRouteElementsDetailController().getAsSortedList(RouteElementComparers.ArrivalTimeOrder);
			int num7 = 0;
			// Stays 1 while no non-null detail item has been printed; in that case the raw
			// optimizable element list is appended at the end.
			int num8 = 1;
			Iterator iterator2 = asSortedList.iterator();
			while (iterator2.hasNext())
			{
				ILogicRouteElementDetailItem logicRouteElementDetailItem = (ILogicRouteElementDetailItem)iterator2.next();
				if (logicRouteElementDetailItem == null)
				{
					continue;
				}
				num8 = 0;
				stringBuilder.append(new StringBuilder().append("\n").append(getRouteId()).append(".").append(num7)
					.toString());
				stringBuilder.append(Object.instancehelper_toString(logicRouteElementDetailItem));
				// Any exception while listing a node's violations is swallowed, so the report
				// still completes.
				try
				{
					Iterator iterator3 = getRouteCostAndViolationController().getNodeViolations(logicRouteElementDetailItem.getElement().getId()).iterator();
					while (iterator3.hasNext())
					{
						IViolation iViolation2 = (IViolation)iterator3.next();
						if (iViolation2 is IViolation)
						{
							stringBuilder.append(iViolation2.toString());
						}
					}
				}
				catch (System.Exception)
				{
				}
				num7++;
			}
			if (num8 != 0)
			{
				stringBuilder.append(Object.instancehelper_toString(getRouteOptimizableElements()));
			}
			stringBuilder.append(new StringBuilder().append("\n\nViolationSumary: ").append((object)getRouteCostAndViolationController().getViolationSummary()).toString());
			return stringBuilder.toString();
		}

		public virtual void setIsInactive(bool isInactive)
		{
			inactive = isInactive;
		}

		public virtual void setIsLockedDown(bool isFinalized)
		{
			lockedDown = isFinalized;
		}

		public virtual bool isLockedDown()
		{
			return lockedDown;
		}

		public virtual double getMaxDistanceKilometer()
		{
			// Only a negative working-hours value falls back to the resource, so 0 km is kept.
			// getMaxWorkingHours, by contrast, also treats 0 as unset.
			double maxDistanceKm = getCurrentWorkingHours().getMaxDistanceKm();
			if (maxDistanceKm < 0f)
			{
				return ((IBasicResource)getCurrentVisitingResource()).getMaxDistance();
			}
			return maxDistanceKm;
		}

		public virtual Optional isReductionTimeOnlyUsedForDriving()
		{
			Optional localReductionTimeOnlyUsedForDriving = getCurrentWorkingHours().isLocalReductionTimeOnlyUsedForDriving();
			if (localReductionTimeOnlyUsedForDriving.isPresent())
			{
				return localReductionTimeOnlyUsedForDriving;
			}
			return getCurrentVisitingResource().isReductionTimeOnlyUsedForDriving();
		}

		public virtual Optional isReductionTimeOnlyUsedForDrivingPillar()
		{
			Optional localReductionTimeOnlyUsedForDrivingPillar = getCurrentWorkingHours().isLocalReductionTimeOnlyUsedForDrivingPillar();
			if (localReductionTimeOnlyUsedForDrivingPillar.isPresent())
			{
				return localReductionTimeOnlyUsedForDrivingPillar;
			}
			return getCurrentVisitingResource().isReductionTimeOnlyUsedForDrivingPillar();
		}

		/// <summary>
		/// A non-empty qualification map on the working hours replaces the resource's map entirely;
		/// the two are not merged.
		/// </summary>
		public virtual Map getQualifications()
		{
			if (!getCurrentWorkingHours().getQualifications().isEmpty())
			{
				return getCurrentWorkingHours().getQualifications();
			}
			return ((IBasicResource)getCurrentVisitingResource()).getQualifications();
		}

		public virtual Optional isOnlyApplyFreePostWorkDrivingOnOvertime()
		{
			Optional localOnlyApplyFreePostWorkDrivingOnOvertime = getCurrentWorkingHours().isLocalOnlyApplyFreePostWorkDrivingOnOvertime();
			if (localOnlyApplyFreePostWorkDrivingOnOvertime.isPresent())
			{
				return localOnlyApplyFreePostWorkDrivingOnOvertime;
			}
			return getCurrentVisitingResource().isOnlyApplyFreePostWorkDrivingOnOvertime();
		}

		public virtual Optional getMaxPillarAfterHoursTime()
		{
			Optional localMaxPillarAfterHoursTime = getCurrentWorkingHours().getLocalMaxPillarAfterHoursTime();
			if (localMaxPillarAfterHoursTime.isPresent())
			{
				return localMaxPillarAfterHoursTime;
			}
			return getCurrentVisitingResource().getMaxPillarAfterHoursTime();
		}

		public virtual bool hasSameElementsStructure(ILogicEntityRoute ilr)
		{
			return hasSameElementsStructureIgnorePillars(ilr, false);
		}

		public virtual void setIsScheduled(bool isScheduled)
		{
			scheduled = isScheduled;
		}

		public virtual bool isScheduled()
		{
			return scheduled;
		}

		/// <summary>
		/// Duplicates are decided by name(), so a second flag with the same name is silently
		/// dropped.
		/// </summary>
		public virtual void addFlag(LogicEntityRouteFlag flag)
		{
			if (myFlags.stream().noneMatch(new SameFlagPredicate(flag)))
			{
				myFlags.add(flag);
			}
		}

		/// <summary>
		/// The insertion order of the LinkedHashSet sets the result order: non-optimizable,
		/// optimizable, pillars, optional, then start, termination and resource. The first
		/// occurrence of a repeated element is kept.
		/// </summary>
		public virtual List getAllElements()
		{
			LinkedHashSet linkedHashSet = new LinkedHashSet(10);
			((Set)linkedHashSet).addAll((Collection)getRouteNoneOptimizableElements());
			((Set)linkedHashSet).addAll((Collection)getRouteOptimizableElements());
			((Set)linkedHashSet).addAll((Collection)getRoutePillars());
			((Set)linkedHashSet).addAll((Collection)getRouteOptionalOptimizableElements());
			((Set)linkedHashSet).add(getRouteStart());
			((Set)linkedHashSet).add(getRouteTermination());
			((Set)linkedHashSet).add(getCurrentVisitingResource());
			return new ArrayList((Collection)linkedHashSet);
		}

		/// <summary>
		/// Unlike getAllElements, this leaves out start, termination and resource, and the HashSet
		/// has no defined order.
		/// </summary>
		public virtual Set getAllNodes()
		{
			HashSet hashSet = new HashSet(10);
			((Set)hashSet).addAll((Collection)getRouteNoneOptimizableElements());
			((Set)hashSet).addAll((Collection)getRouteOptimizableElements());
			((Set)hashSet).addAll((Collection)getRoutePillars());
			((Set)hashSet).addAll((Collection)getRouteOptionalOptimizableElements());
			return hashSet;
		}

		public virtual bool hasNode(string str, bool includeSubsequentNodes)
		{
			bool includeSubsequentNodes2 = includeSubsequentNodes;
			Optional optional = getElement(str, includeSubsequentNodes2);
			if (optional.isPresent())
			{
				IOptimizationElement iOptimizationElement = (IOptimizationElement)optional.get();
				return iOptimizationElement is INode;
			}
			return false;
		}

		public virtual Optional getResourceDepot()
		{
			// Reads the duty hours stored by initRouteWorkingHours, so it reflects the last init
			// call rather than a fresh lookup by index.
			IDutyHours iDutyHours = getRouteDutyHours();
			if (iDutyHours is IWorkingHours)
			{
				IWorkingHours iWorkingHours = (IWorkingHours)iDutyHours;
				Optional resourceDepot = iWorkingHours.getResourceDepot();
				if (resourceDepot.isPresent())
				{
					return resourceDepot;
				}
			}
			return getCurrentVisitingResource().getResourceDepot();
		}

		static LogicEntityRoute()
		{
			errorlogger = LogManager.getLogger(ClassLiteral<LogicEntityRoute>.Value);
		}

		/// <summary>
		/// Both operators only wrap this instance in IKVM's interface structs so it can be passed
		/// where the Java interface type is expected.
		/// </summary>
		[HideFromJava]
		public static implicit operator Serializable(LogicEntityRoute logicEntityRoute)
		{
			Serializable result;
			result.__ref = logicEntityRoute;
			return result;
		}

		[HideFromJava]
		public static implicit operator Cloneable(LogicEntityRoute logicEntityRoute)
		{
			Cloneable result;
			result.__ref = logicEntityRoute;
			return result;
		}

		/// <summary>
		/// Hands the whole object graph to IKVM's writeObject. The protected constructor below
		/// reads it back.
		/// </summary>
		[System.Security.SecurityCritical]
		[HideFromJava]
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			ikvm.@internal.Serialization.writeObject(this, info);
		}

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			this.GetObjectData(info, context);
		}

		[HideFromJava]
		protected LogicEntityRoute(SerializationInfo info, StreamingContext context)
		{
			ikvm.@internal.Serialization.readObject(this, info);
		}

		/// <summary>
		/// Tests membership with List.contains, which uses the elements' equals.
		/// </summary>
		private sealed class ElementInListPredicate : Predicate
		{
			private readonly List elements;

			internal ElementInListPredicate(List elements)
			{
				this.elements = elements;
			}

			public bool test(object t)
			{
				return elements.contains((IOptimizationElement)t);
			}

			/// <summary>
			/// and, negate and or forward to the Java interface's default implementations, which
			/// IKVM exposes as __DefaultMethods. The other nested classes follow the same pattern.
			/// </summary>
			public Predicate and(Predicate predicate)
			{
				return Predicate.__DefaultMethods.and(this, predicate);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate predicate)
			{
				return Predicate.__DefaultMethods.or(this, predicate);
			}
		}

		/// <summary>
		/// Checks the element against the given Class with isInstance.
		/// </summary>
		private sealed class IsElementClassPredicate : Predicate
		{
			private readonly Class elementClass;

			internal IsElementClassPredicate(Class elementClass)
			{
				this.elementClass = elementClass;
			}

			public bool test(object t)
			{
				return elementClass.isInstance((IOptimizationElement)t);
			}

			public Predicate and(Predicate predicate)
			{
				return Predicate.__DefaultMethods.and(this, predicate);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate predicate)
			{
				return Predicate.__DefaultMethods.or(this, predicate);
			}
		}

		/// <summary>
		/// Casts through the given Class and then to INode, so an element of another type throws.
		/// </summary>
		private sealed class CastToNodeFunction : Function
		{
			private readonly Class nodeClass;

			internal CastToNodeFunction(Class nodeClass)
			{
				this.nodeClass = nodeClass;
			}

			public object apply(object t)
			{
				return (INode)nodeClass.cast((IOptimizationElement)t);
			}

			public Function compose(Function function)
			{
				return Function.__DefaultMethods.compose(this, function);
			}

			public Function andThen(Function function)
			{
				return Function.__DefaultMethods.andThen(this, function);
			}
		}

		/// <summary>
		/// Maps an INode to its list of subsequent slave nodes, which ToStreamFunction flattens
		/// afterwards.
		/// </summary>
		private sealed class SubsequentSlaveNodesFunction : Function
		{
			internal SubsequentSlaveNodesFunction()
			{
			}

			public object apply(object t)
			{
				return ((INode)t).getSubsequentSlaveNodes();
			}

			public Function compose(Function function)
			{
				return Function.__DefaultMethods.compose(this, function);
			}

			public Function andThen(Function function)
			{
				return Function.__DefaultMethods.andThen(this, function);
			}
		}

		/// <summary>
		/// Applies removeCommonElements with each incoming list as the target and returns a Boolean
		/// telling whether it changed.
		/// </summary>
		private sealed class RemoveCommonElementsFunction : Function
		{
			private readonly List toRemove;

			internal RemoveCommonElementsFunction(List toRemove)
			{
				this.toRemove = toRemove;
			}

			public object apply(object t)
			{
				return removeCommonElements(toRemove, (List)t);
			}

			public Function compose(Function function)
			{
				return Function.__DefaultMethods.compose(this, function);
			}

			public Function andThen(Function function)
			{
				return Function.__DefaultMethods.andThen(this, function);
			}
		}

		/// <summary>
		/// Passes only Boolean values that are true; unboxing a null would throw.
		/// </summary>
		private sealed class TrueBooleanPredicate : Predicate
		{
			internal TrueBooleanPredicate()
			{
			}

			public bool test(object t)
			{
				return isTrue((Boolean)t);
			}

			public Predicate and(Predicate predicate)
			{
				return Predicate.__DefaultMethods.and(this, predicate);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate predicate)
			{
				return Predicate.__DefaultMethods.or(this, predicate);
			}
		}

		/// <summary>
		/// Used by addAllToNoneOptimizableElements to mark each element not optimizable before it
		/// is stored.
		/// </summary>
		private sealed class DisableNonOptimizableNodeConsumer : Consumer
		{
			internal DisableNonOptimizableNodeConsumer()
			{
			}

			public void accept(object t)
			{
				disableNodeOptimization((IOptimizationElement)t);
			}

			public Consumer andThen(Consumer consumer)
			{
				return Consumer.__DefaultMethods.andThen(this, consumer);
			}
		}

		/// <summary>
		/// Mapping for computeIfAbsent in getPillarLatestEffectiveOffsetArrival; every new pillar
		/// id gets 0.
		/// </summary>
		private sealed class ZeroOffsetFunction : Function
		{
			internal ZeroOffsetFunction()
			{
			}

			public object apply(object t)
			{
				return zeroOffset((string)t);
			}

			public Function compose(Function function)
			{
				return Function.__DefaultMethods.compose(this, function);
			}

			public Function andThen(Function function)
			{
				return Function.__DefaultMethods.andThen(this, function);
			}
		}

		private sealed class IsNodeElementPredicate : Predicate
		{
			internal IsNodeElementPredicate()
			{
			}

			public bool test(object t)
			{
				return isNodeElement((IOptimizationElement)t);
			}

			public Predicate and(Predicate predicate)
			{
				return Predicate.__DefaultMethods.and(this, predicate);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate predicate)
			{
				return Predicate.__DefaultMethods.or(this, predicate);
			}
		}

		private sealed class AsNodeElementFunction : Function
		{
			internal AsNodeElementFunction()
			{
			}

			public object apply(object t)
			{
				return asNodeElement((IOptimizationElement)t);
			}

			public Function compose(Function function)
			{
				return Function.__DefaultMethods.compose(this, function);
			}

			public Function andThen(Function function)
			{
				return Function.__DefaultMethods.andThen(this, function);
			}
		}

		/// <summary>
		/// Turns each slave-node list into a stream for flatMap.
		/// </summary>
		private sealed class ToStreamFunction : Function
		{
			internal ToStreamFunction()
			{
			}

			public object apply(object t)
			{
				return ((List)t).stream();
			}

			public Function compose(Function function)
			{
				return Function.__DefaultMethods.compose(this, function);
			}

			public Function andThen(Function function)
			{
				return Function.__DefaultMethods.andThen(this, function);
			}
		}

		/// <summary>
		/// Used by setRouteNoneOptimizableElements; it applies the same non-geo-resource rule as
		/// the other consumer.
		/// </summary>
		private sealed class DisableNonOptimizableNodeLinkedConsumer : Consumer
		{
			internal DisableNonOptimizableNodeLinkedConsumer()
			{
			}

			public void accept(object t)
			{
				disableLinkedNodeOptimization((IOptimizationElement)t);
			}

			public Consumer andThen(Consumer consumer)
			{
				return Consumer.__DefaultMethods.andThen(this, consumer);
			}
		}

		/// <summary>
		/// Tests whether a pillar is contained in the given list, using equals.
		/// </summary>
		private sealed class PillarInListPredicate : Predicate
		{
			private readonly List pillars;

			internal PillarInListPredicate(List pillars)
			{
				this.pillars = pillars;
			}

			public bool test(object t)
			{
				return pillars.contains((IPillarNode)t);
			}

			public Predicate and(Predicate predicate)
			{
				return Predicate.__DefaultMethods.and(this, predicate);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate predicate)
			{
				return Predicate.__DefaultMethods.or(this, predicate);
			}
		}

		/// <summary>
		/// Matches flags by name(), which addFlag uses with noneMatch.
		/// </summary>
		private sealed class SameFlagPredicate : Predicate
		{
			private readonly LogicEntityRouteFlag flag;

			internal SameFlagPredicate(LogicEntityRouteFlag flag)
			{
				this.flag = flag;
			}

			public bool test(object t)
			{
				return hasSameFlagName(flag, (LogicEntityRouteFlag)t);
			}

			public Predicate and(Predicate predicate)
			{
				return Predicate.__DefaultMethods.and(this, predicate);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate predicate)
			{
				return Predicate.__DefaultMethods.or(this, predicate);
			}
		}

		private sealed class EntryKeyFunction : Function
		{
			internal EntryKeyFunction()
			{
			}

			public object apply(object t)
			{
				return entryKey((Map.Entry)t);
			}

			public Function compose(Function function)
			{
				return Function.__DefaultMethods.compose(this, function);
			}

			public Function andThen(Function function)
			{
				return Function.__DefaultMethods.andThen(this, function);
			}
		}

		/// <summary>
		/// Supplies values from the captured offset map, so the rebuilt offset map keeps old
		/// offsets and falls back to 0.
		/// </summary>
		private sealed class EntryValueFunction : Function
		{
			private readonly Map offsetMap;

			internal EntryValueFunction(Map offsetMap)
			{
				this.offsetMap = offsetMap;
			}

			public object apply(object t)
			{
				return entryValueOrZero(offsetMap, (Map.Entry)t);
			}

			public Function compose(Function function)
			{
				return Function.__DefaultMethods.compose(this, function);
			}

			public Function andThen(Function function)
			{
				return Function.__DefaultMethods.andThen(this, function);
			}
		}

		private sealed class IsOptimizationElementPredicate : Predicate
		{
			internal IsOptimizationElementPredicate()
			{
			}

			public bool test(object t)
			{
				return isOptimizationElement((IOptimizationElement)t);
			}

			public Predicate and(Predicate predicate)
			{
				return Predicate.__DefaultMethods.and(this, predicate);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate predicate)
			{
				return Predicate.__DefaultMethods.or(this, predicate);
			}
		}

		private sealed class IdentityFunction : Function
		{
			internal IdentityFunction()
			{
			}

			public object apply(object t)
			{
				return identity((IOptimizationElement)t);
			}

			public Function compose(Function function)
			{
				return Function.__DefaultMethods.compose(this, function);
			}

			public Function andThen(Function function)
			{
				return Function.__DefaultMethods.andThen(this, function);
			}
		}

		/// <summary>
		/// Compares each element's id to the searched id with Equals; the element's id is the
		/// receiver of the call.
		/// </summary>
		private sealed class MatchingIdPredicate : Predicate
		{
			private readonly string id;

			internal MatchingIdPredicate(string id)
			{
				this.id = id;
			}

			public bool test(object t)
			{
				return hasMatchingId(id, (IOptimizationElement)t);
			}

			public Predicate and(Predicate predicate)
			{
				return Predicate.__DefaultMethods.and(this, predicate);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate predicate)
			{
				return Predicate.__DefaultMethods.or(this, predicate);
			}
		}
	}
}
