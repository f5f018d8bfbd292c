/*
 * Computes checks and time ratios over an entity's routes, the resources visiting them, their duty
 * hours and the pillar nodes at route ends. Most public checks first reduce the routes to their
 * distinct visiting resources. They then regroup each resource's routes in entity route order
 * through RoutesForResource, test that group, and map a failing group back to a resource or a
 * routes list. Each stream step is a small nested Function, Predicate or Consumer that holds
 * captured state, such as the entity, a zone or a routes list, and forwards to a private static
 * helper where the logic lives. ValidateEntity rejects a null entity, a null route list or route,
 * and a route without a resource, in that order; the other checks dereference these without guards
 * of their own.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.config.types;
using com.draravan.jopt.framework.codedefinition;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.node.geo;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.revision.algorithm;
using java.lang;
using java.time;
using java.time.chrono;
using java.util;
using java.util.function;
using java.util.stream;

namespace com.draravan.jopt.util.EntityRouting
{
  public partial class EntityRouteUtil : java.lang.Object
  {
    /// <summary>
    /// Shorthand for EntityRatio with no extra visit time or duty time added.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static double EntityRatio(IEntity ie) => EntityRatio(ie, Duration.ZERO, Duration.ZERO);

    /// <summary>
    /// Visit time of all nodes of the entity over the duty time of all its resources, with d1
    /// added to the visits and d2 to the duty time (see ComputeRouteTimeRatio).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static double EntityRatio(IEntity ie, Duration d1, Duration d2)
    {
      // Class literals let the single ElementTypeFilter test with isInstance and let the casters
      // use Class.cast, so the same helper classes serve both element kinds.
      Class nodeType = ikvm.@internal.ClassLiteral<INode>.Value;
      Class resourceType = ikvm.@internal.ClassLiteral<IResource>.Value;
      List elements = ie.getAllEntityElements();
      // An element that is both a node and a resource ends up in both lists, and one that is
      // neither is left out of both.
      List nodes = (List) elements.stream().filter(new ElementTypeFilter(nodeType)).map(new NodeCaster(nodeType)).collect(Collectors.toList());
      List resources = (List) elements.stream().filter(new ElementTypeFilter(resourceType)).map(new ResourceCaster(resourceType)).collect(Collectors.toList());
      return EntityRouteUtil.ComputeRouteTimeRatio(nodes, resources, d1, d2);
    }

    /// <summary>
    /// Keeps the routes whose current visiting resource is the very same object as ir, compared by
    /// reference rather than equals, in the entity's route order. The group checks below index
    /// these routes as route 0, 1, 2 and rely on that order.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static List RoutesForResource(IEntity ie, IResource ir) => (List) ie.getRoutes().stream().filter(new RouteVisitingResourceFilter(ir)).collect(Collectors.toList());

    /// <summary>
    /// Returns each distinct visiting resource whose duty hours contain a null entry, or whose
    /// consecutive entries move backwards in begin or end time (see HasHoursIssues).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static List ResourcesWithHoursIssues(IEntity ie)
    {
      // With zero or one route the check is skipped and an empty list returned, so the resource of
      // a single route is never reported here.
      if (ie.getRoutes().size() <= 1)
        return new ArrayList();
      List routes = ie.getRoutes();
      // distinct uses the resources' equals, so a resource that visits several routes is checked
      // only once.
      List resourceList = (List) routes.stream().map(new RouteResourceMapper()).distinct().collect(Collectors.toList());
      return (List) resourceList.stream().filter(new ResourceHoursIssueFilter()).distinct().collect(Collectors.toList());
    }

    /// <summary>
    /// Reports the resource at every route position i whose route id is not i, so ids must run 0,
    /// 1, 2 in list order. Example: ids [0, 2, 1] fail at positions 1 and 2, and the resources of
    /// those two routes are returned, each once.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static List MismatchedRouteResources(IEntity ie)
    {
      List routes = ie.getRoutes();
      // An empty route list returns an empty result at once.
      if (ie.getRoutes().isEmpty())
        return new ArrayList();
      return (List) IntStream.range(0, routes.size()).filter(new RouteIdMismatchFilter(routes)).mapToObj(new RouteResourceAtMapper(routes)).distinct().collect(Collectors.toList());
    }

    /// <summary>
    /// Returns a resource for each distinct resource whose routes do not carry working-hours
    /// indexes matching its duty-hours entries (see HasHoursIndexMismatch).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static List ConflictingRouteResources(IEntity ie)
    {
      if (ie.getRoutes().isEmpty())
        return new ArrayList();
      List routes = ie.getRoutes();
      List resourceList = (List) routes.stream().map(new RouteResourceMapper()).distinct().collect(Collectors.toList());
      // Each resource becomes its own routes list, that list is tested, and a failing list is
      // mapped back to its first route's resource. The lists are never empty, because every
      // resource was taken from a route.
      return (List) resourceList.stream().map(new EntityRouteResourceMapper(ie)).filter(new DutyConflictFilter()).map(new RouteFirstResourceMapper()).collect(Collectors.toList());
    }

    /// <summary>
    /// Returns each resource whose i-th route does not hold the same duty-hours object as the
    /// resource's i-th duty-hours entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static List ResourcesWithSequenceIssues(IEntity ie)
    {
      // Zero or one route skips the check and gives an empty list.
      if (ie.getRoutes().size() <= 1)
        return new ArrayList();
      List routes = ie.getRoutes();
      List resourceList = (List) routes.stream().map(new RouteResourceMapper()).distinct().collect(Collectors.toList());
      // HasDutyHoursChange compares by reference, so an equal but separate duty-hours object still
      // counts as a change. Example: entries H0 and H1 against routes holding H0 and H2 fail at
      // index 1.
      return (List) resourceList.stream().map(new ResourceRoutesMapper(ie)).filter(new HoursSequenceFilter()).map(new RouteGroupResourceMapper()).collect(Collectors.toList());
    }

    public static bool IsNullEntity(IEntity ie) => ie == null;

    /// <summary>
    /// True when the routes list itself is null or holds at least one null route. ValidateEntity
    /// runs this before any check that dereferences routes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool HasNullRoutes(IEntity ie)
    {
      List routes = ie.getRoutes();
      return routes == null || routes.stream().anyMatch(new NullRouteFilter());
    }

    /// <summary>
    /// True when any element of the entity is null, tested with Objects.isNull over the element
    /// stream.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool HasNullElements(IEntity ie) => ie.getAllEntityElements().stream().anyMatch(new NullElementFilter());

    /// <summary>
    /// Returns each resource whose number of routes in this entity differs from its number of
    /// duty-hours entries, one route being expected per entry. Example: three duty hours and two
    /// routes flag the resource.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static List ResourcesWithRouteChecks(IEntity ie)
    {
      List resourceList = (List) ie.getRoutes().stream().map(new RouteResourceMapper()).distinct().collect(Collectors.toList());
      return (List) resourceList.stream().map(new EntityResourceLinkMapper(ie)).filter(new RouteSpanFilter()).map(new LeadingResourceMapper()).collect(Collectors.toList());
    }

    /// <summary>
    /// Unlike the resource checks, this returns the failing routes lists themselves, one list per
    /// resource. A list fails when a hand-over between consecutive routes breaks, or when the first
    /// start or last termination is neither the resource itself nor an overridden boundary.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static List RouteGroupsWithConflicts(IEntity ie)
    {
      List resourceList = (List) ie.getRoutes().stream().map(new RouteResourceMapper()).distinct().collect(Collectors.toList());
      return (List) resourceList.stream().map(new EntityResourceNodesMapper(ie)).filter(new RouteSegmentFilter()).collect(Collectors.toList());
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static List RoutesWithOverriddenBoundaries(IEntity ie)
    {
      // List1 collects the flagged routes. List2 records each pillar already used as an overriding
      // boundary and is shared by starts and terminations, so a pillar used first as a start and
      // later as a termination also counts as reused.
      ArrayList logicEntityRouteList1 = new ArrayList();
      ArrayList logicEntityRouteList2 = new ArrayList();
      for (int index = 0; index < ie.getRoutes().size(); ++index)
      {
        ILogicEntityRoute logicEntityRoute = (ILogicEntityRoute) ie.getRoutes().get(index);
        // num1 means the start is a pillar that overrides the route start; num2 means the
        // termination is a pillar that overrides the route termination.
        int num1 = 0;
        int num2 = 0;
        IOptimizationElement routeStart = logicEntityRoute.getRouteStart();
        IOptimizationElement routeTermination = logicEntityRoute.getRouteTermination();
        if (routeStart is IPillarTimeWindowGeoNode && ((IPillarTimeWindowGeoNode) routeStart).isOverwritingRouteStart())
          num1 = 1;
        if (routeTermination is IPillarNode && ((IPillarNode) routeTermination).isOverwritingRouteTermination())
          num2 = 1;
        // num3 and num4 become the flags for the start pillar and the termination pillar.
        int num3 = 0;
        int num4 = 0;
        // A start pillar already in list2 flags this route; it is recorded either way so that
        // later routes see it.
        if (num1 != 0)
        {
          num3 = logicEntityRouteList2.contains(routeStart) ? 1 : 0;
          logicEntityRouteList2.add(routeStart);
        }
        // The termination pillar is checked and recorded only when the start did not override, so
        // a route whose two ends both override records just its start.
        if (num2 != 0 && num1 == 0)
        {
          num4 = logicEntityRouteList2.contains(routeTermination) ? 1 : 0;
          logicEntityRouteList2.add(routeTermination);
        }
        // A termination pillar that overrides starts but not terminations sits at the wrong end
        // and flags the route.
        if (routeTermination is IPillarTimeWindowGeoNode && ((IPillarTimeWindowGeoNode) routeTermination).isOverwritingRouteStart() && !((IPillarNode) routeTermination).isOverwritingRouteTermination())
          num3 = 1;
        // Mirror case: a start pillar that overrides terminations but not starts.
        if (routeStart is IPillarNode && ((IPillarNode) routeStart).isOverwritingRouteTermination() && (routeStart is IPillarTimeWindowGeoNode && !((IPillarTimeWindowGeoNode) routeStart).isOverwritingRouteStart()))
          num4 = 1;
        // A route is added at most once even when both flags are set.
        if (num3 != 0 || num4 != 0)
          logicEntityRouteList1.add(logicEntityRoute);
      }
      return logicEntityRouteList1;
    }

    /// <summary>
    /// Returns each distinct resource with null or empty duty hours, or with duty hours in more
    /// than one time zone, judged against the zone of the first entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static List ResourcesWithoutHours(IEntity ie)
    {
      List resourceList = (List) ie.getRoutes().stream().map(new RouteResourceMapper()).distinct().collect(Collectors.toList());
      return (List) resourceList.stream().filter(new ResourceWithoutHoursFilter()).collect(Collectors.toList());
    }

    /// <summary>
    /// Returns the surplus occurrences of duty-hours entries that repeat across, or within, the
    /// duty-hours lists of the distinct resources.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static List DuplicateDutyHours(IEntity ie)
    {
      List resourceList1 = (List) ie.getRoutes().stream().map(new RouteResourceMapper()).distinct().collect(Collectors.toList());
      // flatMap through ListStreamMapper joins the duty-hours lists of all resources into one list
      // and keeps repeats.
      List dutyHoursList1 = (List) resourceList1.stream().map(new DutyHoursMapper()).flatMap(new ListStreamMapper()).collect(Collectors.toList());
      // This list holds the distinct duty-hours entries as judged by equals.
      List resourceList2 = (List) dutyHoursList1.stream().distinct().collect(Collectors.toList());
      // Equal sizes mean there are no repeats, which gives an empty result.
      if (dutyHoursList1.size() != resourceList2.size())
      {
        // ArrayList.remove(Object) drops only the first occurrence of each distinct entry, so only
        // the surplus is left. Example: [A, B, A, A] minus one A and one B leaves [A, A].
        ArrayList arrayList = new ArrayList(dutyHoursList1);
        for (int index = 0; index < resourceList2.size(); ++index)
          arrayList.remove(resourceList2.get(index));
        return arrayList;
      }
      return new ArrayList();
    }

    /// <summary>
    /// Keeps elements that report a real geo location yet sit exactly at latitude 0 and longitude
    /// 0; an element must pass both filters.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static List GeoLocatedElements(IEntity ie) => (List) ie.getAllEntityElements().stream().filter(new RealGeoLocationFilter()).filter(new ZeroPositionFilter()).collect(Collectors.toList());

    /// <summary>
    /// Divides without ever dividing by zero. Zero over zero gives 0.0; any other case where l2 is
    /// zero or negative gives double.MaxValue. Example: 3600 visit seconds over 7200 duty seconds
    /// gives 0.5.
    /// </summary>
    public static double SafeRatio(long l1, long l2)
    {
      if (l2 == 0L && l1 > 0L)
        return double.MaxValue;
      if (l2 == 0L && l1 == 0L)
        return 0.0;
      return l2 > 0L ? (double) l1 / (double) l2 : double.MaxValue;
    }

    private static bool IsResource(IOptimizationElement s) => s is IResource;

    /// <summary>
    /// Length of one duty-hours time window in milliseconds; TotalDutyMillis adds these up.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static long DutyHoursDurationMillis(IDutyHours s) => s.getTimeWindow().getStart2EndDurationMillis();

    /// <summary>
    /// Null or empty duty hours count as an issue; otherwise any entry whose zone differs from the
    /// first entry's zone does.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool HasMissingOrMixedHours(IResource s)
    {
      if (((IOptimizationElement) s).getDutyHours() == null || ((IOptimizationElement) s).getDutyHours().isEmpty())
        return true;
      // Entry 0 sets the reference zone, so it can never flag itself.
      ZoneId zoneId = ((IDutyHours) ((IOptimizationElement) s).getDutyHours().get(0)).getTimeWindow().getZoneId();
      return ((IOptimizationElement) s).getDutyHours().stream().anyMatch(new HoursZoneDifferFilter(zoneId));
    }

    /// <summary>
    /// Reference comparison: the route must point at this exact resource object.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool IsVisitedBy(IResource s, ILogicEntityRoute t) => t.getCurrentVisitingResource() == s;

    /// <summary>
    /// Negated so that a Predicate built on it keeps the resources that fail validation.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool FailsWorkingHoursValidation(WorkingHoursValidator s, IResource t) => !s.ValidateWorkingHours(t);

    /// <summary>
    /// Truncating division, so 1999 ms becomes 1 s; the int cast bounds the result to int range.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static Integer MillisToSeconds(Long s) => Integer.valueOf((int) (s.longValue() / 1000L));

    /// <summary>
    /// Matches routes whose visiting resource has id s; every route tested must have a resource.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool HasResourceId(string s, ILogicEntityRoute t) => ((IOptimizationElement) t.getCurrentVisitingResource()).getId() == s;

    /// <summary>
    /// True when the zone of the duty hours is not equal to s, compared with ZoneId.equals.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool ZoneDiffersFromReference(ZoneId s, IDutyHours t) => !t.getTimeWindow().getZoneId().equals((object) s);

    /// <summary>
    /// Tests whether route t hands over cleanly to route t+1. A break is the termination of t not
    /// being the same object as the start of t+1, unless one of three cases below excuses it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool BreaksRouteSequence(List s, int t)
    {
      // Route t+1 must exist, so callers range t over 0 to size-2.
      ILogicEntityRoute logicEntityRoute1 = (ILogicEntityRoute) s.get(t);
      ILogicEntityRoute logicEntityRoute2 = (ILogicEntityRoute) s.get(t + 1);
      int num1 = logicEntityRoute1.getRouteTermination() != logicEntityRoute2.getRouteStart() ? 1 : 0;
      int num2 = num1;
      if (num1 != 0)
      {
        // Excused: t has an overridden termination and t+1 starts at its own resource.
        if (logicEntityRoute1.hasOverriddenRouteTermination() && logicEntityRoute2.getRouteStart() == logicEntityRoute2.getCurrentVisitingResource())
          num2 = 0;
        // Excused: both sides override the boundary between them.
        if (logicEntityRoute1.hasOverriddenRouteTermination() && logicEntityRoute2.hasOverriddenRouteStart())
          num2 = 0;
        // Excused: t ends at its own resource and t+1 has an overridden start.
        if (logicEntityRoute1.getRouteTermination() == logicEntityRoute1.getCurrentVisitingResource() && logicEntityRoute2.hasOverriddenRouteStart())
          num2 = 0;
      }
      return num2 != 0;
    }

    /// <summary>
    /// True when entity t lacks at least one element of s. An empty s is contained in any list,
    /// which gives false.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool IsMissingElements(List s, IEntity t) => !t.getAllEntityElements().containsAll(s);

    /// <summary>
    /// When any entity in l has a route with repeated pillars, this ends the process with status 0
    /// if b is set, and otherwise returns true. It returns false when no entity has one.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool ExitIfEntitiesFound(List l, string str, bool b)
    {
      int num = b ? 1 : 0;
      if (!EntityRouteUtil.EntitiesWithRoutes(l).isEmpty())
      {
        // System.exit does not return normally, so true comes back only when b is false.
        if (num != 0)
          java.lang.System.exit(0);
        return true;
      }
      return false;
    }

    /// <summary>
    /// Compares duty-hours entry u with the duty hours of route u by reference. When there is no
    /// route u, the entry is compared against null, so any non-null entry counts as a mismatch.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool HoursMismatchAt(List s, List t, int u)
    {
      IDutyHours dutyHours1 = (IDutyHours) s.get(u);
      IDutyHours dutyHours2 = null;
      if (u < t.size())
        dutyHours2 = ((ILogicEntityRoute) t.get(u)).getRouteDutyHours();
      return dutyHours1 != dutyHours2;
    }

    /// <summary>
    /// Returns the ratio of node visit seconds to duty seconds, with the extra durations added to
    /// each side.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static double ComputeRouteTimeRatio(List l1, List l2, Duration d1, Duration d2)
    {
      // Resource duty is summed in milliseconds across all resources and divided by 1000 once.
      // Example: two resources with 8-hour windows give 57600000 ms, which is 57600 s.
      long num = l2.stream().map(new ResourceDutyMillisMapper()).mapToLong(new LongValueExtractor()).sum() / 1000L;
      // d1 and d2 enter as whole seconds through getSeconds.
      long secs = d2.getSeconds() + num;
      // Each node's visit is turned into seconds before the sum, so each node loses its sub-second
      // part. Example: visits of 1500 ms and 2500 ms add up to 3 s, not 4.
      long seconds = d1.getSeconds() + l1.stream().map(new NodeVisitDurationMapper()).map(new LongToSecondsMapper()).mapToLong(new IntegerToLongMapper()).sum();
      return EntityRouteUtil.SafeRatio(seconds, secs);
    }

    /// <summary>
    /// Adds u to s; when s already held it, records u in t instead. Set.add uses equals and
    /// hashCode.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void CollectUniquePillar(Set s, Set t, IPillarNode u)
    {
      if (s.add(u))
        return;
      t.add(u);
    }

    /// <summary>
    /// Same as RoutesForResource; feeds RouteGroupsWithConflicts.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static List GroupRoutesOf(IEntity s, IResource t) => EntityRouteUtil.RoutesForResource(s, t);

    /// <summary>
    /// Removes repeated pillars from the route, keeping the first occurrences in order, and marks
    /// the route unassessed when anything changed. Returns whether it changed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool DeduplicatePillars(ILogicEntityRoute s)
    {
      if (s.getRoutePillars().isEmpty())
        return false;
      List pillarNodeList = EntityRouteUtil.DistinctPillars(s.getRoutePillars());
      // List.equals compares element by element in order, so the lists differ only when a pillar
      // was actually dropped. Example: [P1, P2, P1] becomes [P1, P2], which differs.
      int num = pillarNodeList.equals((object) s.getRoutePillars()) ? 0 : 1;
      if (num != 0)
      {
        // The list returned by getRoutePillars is cleared and refilled, so the same list object
        // gets the new contents.
        s.getRoutePillars().clear();
        s.getRoutePillars().addAll(pillarNodeList);
        s.setIsUnassessed(true);
      }
      return num != 0;
    }

    /// <summary>
    /// Exact float comparison: only a position of exactly 0.0 on both axes matches.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool IsAtZeroPosition(IOptimizationElement s)
    {
      Position position = s.getPosition();
      return position.latitude() == 0.0f && position.longitude() == 0.0f;
    }

    /// <summary>
    /// A null entry, or an entry whose begin or end is earlier than its predecessor's, counts as an
    /// issue.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool HasHoursIssues(IResource s)
    {
      List dutyHours = ((IOptimizationElement) s).getDutyHours();
      if (dutyHours.stream().anyMatch(new NullHoursFilter()))
        return true;
      // range(0, size-1) visits each adjacent pair; with zero or one entry it is empty and gives
      // false.
      return IntStream.range(0, dutyHours.size() - 1).anyMatch(new HoursWindowChangeFilter(dutyHours));
    }

    /// <summary>
    /// Same truncating conversion as MillisToSeconds, used here for node visit durations.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static Integer VisitMillisToSeconds(Long s) => Integer.valueOf((int) (s.longValue() / 1000L));

    /// <summary>
    /// Same zone test as ZoneDiffersFromReference; HasMixedZones uses it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool ZoneDiffersFromFirst(ZoneId s, IDutyHours t) => !t.getTimeWindow().getZoneId().equals((object) s);

    /// <summary>
    /// Keeps the entities that hold at least one route with a repeated pillar, because
    /// RoutesPresenceFilter calls HasRouteWithDuplicatePillars.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static List EntitiesWithRoutes(List l) => (List) l.stream().filter(new RoutesPresenceFilter()).collect(Collectors.toList());

    /// <summary>
    /// True when the route at position t does not carry working-hours index t.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool HoursIndexMismatch(List s, int t) => ((ILogicEntityRoute) s.get(t)).getCurrentVisitingResourceWorkingHoursIndex() != t;

    /// <summary>
    /// Same logic as CollectUniquePillar; t gathers the pillars seen more than once.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void CollectDuplicatePillar(Set s, Set t, IPillarNode u)
    {
      if (s.add(u))
        return;
      t.add(u);
    }

    /// <summary>
    /// Same as RoutesForResource; feeds ResourcesWithRouteChecks.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static List LinkedRoutesOf(IEntity s, IResource t) => EntityRouteUtil.RoutesForResource(s, t);

    /// <summary>
    /// True when some pillar appears more than once in the route. Unlike DeduplicatePillars, the
    /// route is left unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool HasDuplicatePillars(ILogicEntityRoute s)
    {
      int num1 = 0;
      if (!s.getRoutePillars().isEmpty())
      {
        LinkedHashSet duplicatePillars = new LinkedHashSet();
        HashSet seenPillars = new HashSet();
        // forEach visits every pillar; the set of duplicates is built only to test whether it is
        // empty.
        s.getRoutePillars().stream().forEach(new DuplicatePillarCollector(seenPillars, duplicatePillars));
        if (!duplicatePillars.isEmpty())
          num1 = 1;
      }
      return num1 != 0;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool HasRealGeoLocation(IOptimizationElement s) => s.hasRealGeoLocation();

    /// <summary>
    /// Sum of all duty-hours window lengths of the resource in milliseconds, boxed as a Long for
    /// the stream mapper.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static Long TotalDutyMillis(IResource s) => Long.valueOf(((IOptimizationElement) s).getDutyHours().stream().mapToLong(new DutyHoursDurationMapper()).sum());

    /// <summary>
    /// Zone test used by HasMissingOrMixedHours.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool ResourceZoneDiffers(ZoneId s, IDutyHours t) => !t.getTimeWindow().getZoneId().equals((object) s);

    /// <summary>
    /// Returns the pillars of l with repeats removed, in first-seen order. LinkedHashSet keeps
    /// insertion order and matches entries by equals and hashCode.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static List DistinctPillars(List l)
    {
      LinkedHashSet linkedHashSet1 = new LinkedHashSet();
      LinkedHashSet linkedHashSet2 = new LinkedHashSet();
      // Argument order matters: the second set is passed as the set of unique pillars and is the
      // one returned, while the first only collects duplicates.
      l.stream().forEach(new UniquePillarCollector(linkedHashSet2, linkedHashSet1));
      return new ArrayList(linkedHashSet2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static IResource ResourceAt(List s, int t) => ((ILogicEntityRoute) s.get(t)).getCurrentVisitingResource();

    /// <summary>
    /// Same as RoutesForResource; feeds ResourcesWithSequenceIssues.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static List SequenceRoutesOf(IEntity s, IResource t) => EntityRouteUtil.RoutesForResource(s, t);

    /// <summary>
    /// Null-resource test used by ValidateEntity through HasRouteWithoutResource.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool HasNoResource(ILogicEntityRoute s) => s.getCurrentVisitingResource() == null;

    /// <summary>
    /// Checks one resource's routes in entity order. Every consecutive hand-over must hold, the
    /// first route must start at the resource and the last must end there, unless the matching
    /// boundary is overridden. The list must not be empty.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool HasSequenceConflict(List s)
    {
      // With a single route the range is empty, so only the two end checks apply.
      int num1 = IntStream.range(0, s.size() - 1).anyMatch(new RouteSequenceCheckFilter(s)) ? 1 : 0;
      int num2 = ((ILogicEntityRoute) s.get(0)).getRouteStart() != ((ILogicEntityRoute) s.get(0)).getCurrentVisitingResource() ? 1 : 0;
      // The first route's resource is used for the last route too, because every route in the
      // group has the same resource.
      int num3 = ((ILogicEntityRoute) s.get(s.size() - 1)).getRouteTermination() != ((ILogicEntityRoute) s.get(0)).getCurrentVisitingResource() ? 1 : 0;
      if (num2 != 0 && ((ILogicEntityRoute) s.get(0)).hasOverriddenRouteStart())
        num2 = 0;
      if (num3 != 0 && ((ILogicEntityRoute) s.get(s.size() - 1)).hasOverriddenRouteTermination())
        num3 = 0;
      return num1 != 0 || num2 != 0 || num3 != 0;
    }

    /// <summary>
    /// Route ids must equal their position in the list.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool RouteIdMismatch(List s, int t) => ((ILogicEntityRoute) s.get(t)).getRouteId() != t;

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static List DutyRoutesOf(IEntity s, IResource t) => EntityRouteUtil.RoutesForResource(s, t);

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static IResource LeadingResource(List s) => ((ILogicEntityRoute) s.get(0)).getCurrentVisitingResource();

    /// <summary>
    /// True when entry t+1 begins or ends earlier than entry t; equal times pass. Example: a begin
    /// of 28800000 ms followed by one of 25200000 ms fails.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool HoursOutOfOrder(List s, int t)
    {
      int num1 = ((IDutyHours) s.get(t + 1)).getTimeWindow().getHoursBeginInMillis() - ((IDutyHours) s.get(t)).getTimeWindow().getHoursBeginInMillis() < 0L ? 1 : 0;
      int num2 = ((IDutyHours) s.get(t + 1)).getTimeWindow().getHoursEndInMillis() - ((IDutyHours) s.get(t)).getTimeWindow().getHoursEndInMillis() < 0L ? 1 : 0;
      return num1 != 0 || num2 != 0;
    }

    /// <summary>
    /// One route per duty-hours entry: compares the entry count of the first route's resource with
    /// the number of routes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool HoursCountMismatch(List s) => ((IOptimizationElement) ((ILogicEntityRoute) s.get(0)).getCurrentVisitingResource()).getDutyHours().size() != s.size();

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static IResource GroupResource(List s) => ((ILogicEntityRoute) s.get(0)).getCurrentVisitingResource();

    /// <summary>
    /// Walks the resource's duty hours by index. The routes list may be shorter, and
    /// HoursMismatchAt handles that.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool HasDutyHoursChange(List s)
    {
      List dutyHours = ((IOptimizationElement) ((ILogicEntityRoute) s.get(0)).getCurrentVisitingResource()).getDutyHours();
      return IntStream.range(0, dutyHours.size()).anyMatch(new ResourceHoursChangeFilter(dutyHours, s));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static IResource FirstRouteResource(List s) => ((ILogicEntityRoute) s.get(0)).getCurrentVisitingResource();

    /// <summary>
    /// True when any route has no visiting resource. Every route must be non-null, which
    /// ValidateEntity checks before calling this.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool HasRouteWithoutResource(IEntity ie)
    {
      List routes = ie.getRoutes();
      return routes.stream().anyMatch(new RouteWithoutResourceFilter());
    }

    /// <summary>
    /// Route i of the resource must carry working-hours index i. The range runs over the duty-hours
    /// count and indexes the routes list. Fewer routes than duty-hours entries count as a mismatch.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool HasHoursIndexMismatch(List s)
    {
      // When the duty hours outnumber the routes, the result is true before any indexing, so the
      // range never reads past the end of the routes list. Example: 2 routes with indexes [0, 1]
      // and 2 duty hours pass, while indexes [1, 0] fail.
      List dutyHours = ((IOptimizationElement) ((ILogicEntityRoute) s.get(0)).getCurrentVisitingResource()).getDutyHours();
      return dutyHours.size() > s.size() || IntStream.range(0, dutyHours.size()).anyMatch(new HoursIndexMismatchFilter(s));
    }

    /// <summary>
    /// True when any route of the entity repeats a pillar.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool HasRouteWithDuplicatePillars(IEntity s) => s.getRoutes().stream().anyMatch(new RoutePillarsNonEmptyFilter());

    /// <summary>
    /// The private constructor stops instances being created from outside the class; all other
    /// members are static.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private EntityRouteUtil()
    {
    }

    /// <summary>
    /// Shorthand for RouteRatio with no extra visit time or duty time added.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static double RouteRatio(ILogicEntityRoute iler) => RouteRatio(iler, Duration.ZERO, Duration.ZERO);

    /// <summary>
    /// Visit time of the route's nodes over the length of the route's own duty hours, with d1
    /// added to the visits and d2 to the duty time.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static double RouteRatio(ILogicEntityRoute iler, Duration d1, Duration d2)
    {
      // Only the route's node elements count toward visit time.
      Class nodeType = ikvm.@internal.ClassLiteral<INode>.Value;
      List nodes = (List) iler.getAllElements().stream().filter(new ElementTypeFilter(nodeType)).map(new NodeCaster(nodeType)).collect(Collectors.toList());
      // The route's own duty window replaces resource duty hours, so an empty resource list is
      // passed and adds zero.
      Duration duty = d2.plusMillis(iler.getRouteDutyHours().getTimeWindow().getStart2EndDurationMillis());
      return EntityRouteUtil.ComputeRouteTimeRatio(nodes, new ArrayList(), d1, duty);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ValidateEntity(IEntity ie)
    {
      // The checks run in this order because each later one dereferences what the earlier one
      // guards: first the entity, then the route list and each route.
      if (EntityRouteUtil.IsNullEntity(ie))
      {
        string message = "Entity cannot be null";
        throw new IllegalStateException(message);
      }
      if (EntityRouteUtil.HasNullRoutes(ie))
      {
        string message = "At least one entity route is null";
        throw new IllegalStateException(message);
      }
      if (EntityRouteUtil.HasRouteWithoutResource(ie))
      {
        string message = "At least one entity routes has a null resource attached";
        throw new IllegalStateException(message);
      }
    }

    /// <summary>
    /// Keeps the routes whose visiting resource id matches str; every route must have a resource.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static List RoutesWithResourceId(IEntity ie, string str) => (List) ie.getRoutes().stream().filter(new RouteResourceIdFilter(str)).collect(Collectors.toList());

    /// <summary>
    /// A null or empty list counts as mixed and returns true.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool HasMixedZones(List l)
    {
      if (l == null || l.isEmpty())
        return true;
      // Entry 0 sets the reference zone.
      ZoneId zoneId = ((IDutyHours) l.get(0)).getTimeWindow().getZoneId();
      return l.stream().anyMatch(new DutyZoneFilter(zoneId));
    }

    /// <summary>
    /// A null list counts as a mismatch. An empty list has none and returns false. Otherwise the
    /// result is true when any entry's zone differs from idh's zone.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool HasZoneMismatch(List l, IDutyHours idh)
    {
      if (l == null)
        return true;
      ZoneId zoneId = idh.getTimeWindow().getZoneId();
      return l.stream().anyMatch(new DutyZoneMismatchFilter(zoneId));
    }

    /// <summary>
    /// Runs ExitIfEntitiesFound on the algorithm's entity working list, so the process may end when
    /// b is set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool CheckEntityWorkingList(IOptimizationAlgorithm ioa, string str, bool b)
    {
      int num = b ? 1 : 0;
      List entityWorkingList = ioa.getEntityWorkingList();
      return EntityRouteUtil.ExitIfEntitiesFound(entityWorkingList, str, num != 0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool MarkUnassessedRoutes(IEntity ie)
    {
      // The filter has a side effect: DeduplicatePillars rewrites each route that repeats a
      // pillar. collect consumes the whole stream, so every route is processed, not just the first
      // match.
      List logicEntityRouteList = (List) ie.getRoutes().stream().filter(new RoutePillarChangeFilter()).collect(Collectors.toList());
      // The entity is marked unassessed when at least one of its routes changed.
      if (!logicEntityRouteList.isEmpty())
        ie.setIsUnassessed(true);
      return !logicEntityRouteList.isEmpty();
    }

    /// <summary>
    /// Returns the distinct entities from l whose elements do not include every element of ie. When
    /// ie has no elements, nothing is returned.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static List FilterEntitiesNotIn(IEntity ie, List l)
    {
      List allEntityElements = ie.getAllEntityElements();
      return (List) l.stream().distinct().filter(new EntityElementContainmentFilter(allEntityElements)).collect(Collectors.toList());
    }

    /// <summary>
    /// Removes from the list returned for ie1 every element equal to one of ie2's elements, and
    /// returns that same list.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static List ElementsOnlyInFirst(IEntity ie1, IEntity ie2)
    {
      List allEntityElements = ie1.getAllEntityElements();
      List entityElementList = ie2.getAllEntityElements();
      // removeAll uses equals and removes every occurrence, not just the first.
      allEntityElements.removeAll(entityElementList);
      return allEntityElements;
    }

    /// <summary>
    /// Checks a resource's duty hours, read as working hours with a stay-out cycle, for order,
    /// overlap and cycle bounds. On the first failure it streams an error code through the property
    /// provider and returns false.
    /// </summary>
    internal class WorkingHoursValidator : java.lang.Object
    {
      /// <summary>
      /// Only gates the first two error reports. The overlap and cycle errors below are streamed
      /// whatever its value, so propertyProvider must hold a value whenever those can occur.
      /// </summary>
      internal bool logErrors;
      internal Optional propertyProvider;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal WorkingHoursValidator(bool s, Optional t)
      {
        this.logErrors = s;
        this.propertyProvider = t;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal virtual bool ValidateWorkingHours(IResource s)
      {
        // Every entry is cast to IWorkingHours, so each must be one.
        List dutyHoursList = ((IOptimizationElement) s).getDutyHours();
        // Holds the reference cycle, meaning the entry that opened the cycle later entries must
        // fit into. It starts as entry 0.
        IWorkingHours workingHours1 = null;
        for (int index1 = 0; index1 < dutyHoursList.size(); ++index1)
        {
          IWorkingHours workingHours2 = (IWorkingHours) dutyHoursList.get(index1);
          // A missing cycle length or cycle start fails at once, before any order check.
          if (!workingHours2.getLocalStayOutCycle().isPresent() || !workingHours2.getLocalStayOutCycleStart().isPresent())
          {
            if (this.logErrors)
              ((IPropertyProvider) this.propertyProvider.get()).getErrorStreamer().stream(ErrorCode.ResourcesIncorrectDutyHoursOrderCode, new Throwable("not defined cycle lenght or start"));
            return false;
          }
          // index2 is the previous entry; the checks below compare neighbours only.
          int index2 = index1 - 1;
          // The previous entry must not begin after this one; equal begins pass.
          if (index2 >= 0 && ((IDutyHours) dutyHoursList.get(index2)).getTimeWindow().getBegin().isAfter(((IDutyHours) workingHours2).getTimeWindow().getBegin()))
          {
            if (this.logErrors)
              ((IPropertyProvider) this.propertyProvider.get()).getErrorStreamer().stream(ErrorCode.RoutesMismatchDutyHoursCode, new Throwable("duty hours order is wrong"));
            return false;
          }
          // The previous entry must end no later than this one begins, so windows that touch pass.
          if (index2 >= 0 && ((IDutyHours) dutyHoursList.get(index2)).getTimeWindow().getEnd().isAfter(((IDutyHours) workingHours2).getTimeWindow().getBegin()))
          {
            ((IPropertyProvider) this.propertyProvider.get()).getErrorStreamer().stream(ErrorCode.RoutesMismatchDutyHoursCode, new Throwable("duty hours overlap"));
            return false;
          }
          // Entry 0 only sets the reference; its own hours are not checked against its cycle.
          if (index1 == 0)
          {
            workingHours1 = workingHours2;
          }
          else
          {
            // This entry's cycle runs from its start date for the cycle length in whole days,
            // since toDays drops partial days, and the end day is included.
            LocalDate localDate1 = (LocalDate) workingHours2.getLocalStayOutCycleStart().get();
            long days1 = ((Duration) workingHours2.getLocalStayOutCycle().get()).toDays();
            LocalDate localDate2 = localDate1.plusDays(days1);
            // The begin and end instants become local dates in the entry's own zone before the
            // comparison.
            LocalDate date1 = LocalDateTime.ofInstant(((IDutyHours) workingHours2).getTimeWindow().getBegin(), ((IDutyHours) workingHours2).getTimeWindow().getZoneId()).toLocalDate();
            LocalDate date2 = LocalDateTime.ofInstant(((IDutyHours) workingHours2).getTimeWindow().getEnd(), ((IDutyHours) workingHours2).getTimeWindow().getZoneId()).toLocalDate();
            // The hours must begin on or after the cycle start and end on or before the cycle
            // start plus its length.
            if (date1.isBefore((ChronoLocalDate) localDate1) || date2.isAfter((ChronoLocalDate) localDate2))
            {
              ((IPropertyProvider) this.propertyProvider.get()).getErrorStreamer().stream(ErrorCode.RoutesMismatchDutyHoursCode, new Throwable("duty hours not inside its cycle"));
              return false;
            }
            // The reference cycle ends at the reference start plus its length in days.
            long days2 = ((Duration) workingHours1.getLocalStayOutCycle().get()).toDays();
            LocalDate localDate3 = (LocalDate) workingHours1.getLocalStayOutCycleStart().get();
            LocalDate localDate4 = localDate3.plusDays(days2);
            // When the reference cycle ends on or before this entry's cycle start, a new cycle
            // begins and this entry becomes the reference. Example: a reference from day 0 lasting
            // 7 days ends on day 7, so an entry whose cycle starts on day 7 opens a new cycle.
            if (localDate4.isBefore((ChronoLocalDate) localDate1) || localDate4.isEqual((ChronoLocalDate) localDate1))
            {
              workingHours1 = workingHours2;
            }
            else
            {
              // Otherwise this entry's cycle must lie inside the reference, starting no earlier
              // and ending no later. Example: with the reference on days 0 to 7, a cycle on days 3
              // to 6 passes and one on days 5 to 12 fails.
              bool insideCycle = (localDate3.equals((object) localDate1) || localDate3.isBefore((ChronoLocalDate) localDate1)) && (localDate4.isAfter((ChronoLocalDate) localDate2) || localDate4.equals((object) localDate2));
              if (!insideCycle)
              {
                ((IPropertyProvider) this.propertyProvider.get()).getErrorStreamer().stream(ErrorCode.RoutesMismatchDutyHoursCode, new Throwable("duty hours out of cycle borders"));
                return false;
              }
            }
          }
        }
        return true;
      }
    }

    /// <summary>
    /// Maps a resource to its total duty milliseconds as a boxed Long.
    /// </summary>
    private sealed class ResourceDutyMillisMapper : Function
    {
      internal ResourceDutyMillisMapper()
      {
      }

      public object apply(object s) => EntityRouteUtil.TotalDutyMillis((IResource) s);

      /// <summary>
      /// The explicit interface members forward compose and andThen to the interface's shared
      /// default implementations, as the other nested Functions here do.
      /// </summary>
      Function Function.compose(Function s) => Function.__DefaultMethods.compose(this, s);

      Function Function.andThen(Function s) => Function.__DefaultMethods.andThen(this, s);
    }

    /// <summary>
    /// Unboxes the Long from ResourceDutyMillisMapper so the values can be summed.
    /// </summary>
    private sealed class LongValueExtractor : ToLongFunction
    {
      internal LongValueExtractor()
      {
      }

      public long applyAsLong(object s) => ((Long) s).longValue();
    }

    /// <summary>
    /// Boxes a node's base visit duration in milliseconds.
    /// </summary>
    private sealed class NodeVisitDurationMapper : Function
    {
      internal NodeVisitDurationMapper()
      {
      }

      public object apply(object s) => Long.valueOf(((INode) s).getBaseVisitDurationMillis());

      Function Function.compose(Function s) => Function.__DefaultMethods.compose(this, s);

      Function Function.andThen(Function s) => Function.__DefaultMethods.andThen(this, s);
    }

    /// <summary>
    /// Converts each node's milliseconds to whole seconds, one node at a time.
    /// </summary>
    private sealed class LongToSecondsMapper : Function
    {
      internal LongToSecondsMapper()
      {
      }

      public object apply(object s) => EntityRouteUtil.VisitMillisToSeconds((Long) s);

      Function Function.compose(Function s) => Function.__DefaultMethods.compose(this, s);

      Function Function.andThen(Function s) => Function.__DefaultMethods.andThen(this, s);
    }

    /// <summary>
    /// Widens the Integer seconds back to long so they can be summed.
    /// </summary>
    private sealed class IntegerToLongMapper : ToLongFunction
    {
      internal IntegerToLongMapper()
      {
      }

      public long applyAsLong(object s) => ((Integer) s).longValue();
    }

    /// <summary>
    /// Keeps the elements that are instances of the captured class; each stream item is cast to
    /// IOptimizationElement first.
    /// </summary>
    private sealed class ElementTypeFilter : Predicate
    {
      private readonly Class type;

      internal ElementTypeFilter(Class s) => this.type = s;

      public bool test(object s) => this.type.isInstance((object) (IOptimizationElement) s);

      /// <summary>
      /// The Predicate defaults and, negate and or are forwarded the same way as for the Functions.
      /// </summary>
      Predicate Predicate.and(Predicate s) => Predicate.__DefaultMethods.and(this, s);

      Predicate Predicate.negate() => Predicate.__DefaultMethods.negate(this);

      Predicate Predicate.or(Predicate s) => Predicate.__DefaultMethods.or(this, s);
    }

    /// <summary>
    /// Casts through the captured Class, which throws for an element that does not match, so
    /// ElementTypeFilter runs first in the stream.
    /// </summary>
    private sealed class ResourceCaster : Function
    {
      private readonly Class type;

      internal ResourceCaster(Class s) => this.type = s;

      public object apply(object s) => (IResource) this.type.cast((object) (IOptimizationElement) s);

      Function Function.compose(Function s) => Function.__DefaultMethods.compose(this, s);

      Function Function.andThen(Function s) => Function.__DefaultMethods.andThen(this, s);
    }

    /// <summary>
    /// Node counterpart of ResourceCaster; it also follows ElementTypeFilter in the stream.
    /// </summary>
    private sealed class NodeCaster : Function
    {
      private readonly Class type;

      internal NodeCaster(Class s) => this.type = s;

      public object apply(object s) => (INode) this.type.cast((object) (IOptimizationElement) s);

      Function Function.compose(Function s) => Function.__DefaultMethods.compose(this, s);

      Function Function.andThen(Function s) => Function.__DefaultMethods.andThen(this, s);
    }

    /// <summary>
    /// Same conversion as LongToSecondsMapper, done through MillisToSeconds.
    /// </summary>
    private sealed class MillisToSecondsMapper : Function
    {
      internal MillisToSecondsMapper()
      {
      }

      public object apply(object s) => EntityRouteUtil.MillisToSeconds((Long) s);

      Function Function.compose(Function s) => Function.__DefaultMethods.compose(this, s);

      Function Function.andThen(Function s) => Function.__DefaultMethods.andThen(this, s);
    }

    /// <summary>
    /// Maps a route to its current visiting resource; this is the first step of most resource
    /// checks.
    /// </summary>
    private sealed class RouteResourceMapper : Function
    {
      internal RouteResourceMapper()
      {
      }

      public object apply(object s) => ((ILogicEntityRoute) s).getCurrentVisitingResource();

      Function Function.compose(Function s) => Function.__DefaultMethods.compose(this, s);

      Function Function.andThen(Function s) => Function.__DefaultMethods.andThen(this, s);
    }

    /// <summary>
    /// Keeps the resources that HasHoursIssues flags.
    /// </summary>
    private sealed class ResourceHoursIssueFilter : Predicate
    {
      internal ResourceHoursIssueFilter()
      {
      }

      public bool test(object s) => EntityRouteUtil.HasHoursIssues((IResource) s);

      Predicate Predicate.and(Predicate s) => Predicate.__DefaultMethods.and(this, s);

      Predicate Predicate.negate() => Predicate.__DefaultMethods.negate(this);

      Predicate Predicate.or(Predicate s) => Predicate.__DefaultMethods.or(this, s);
    }

    /// <summary>
    /// Tests route positions by index against the captured list.
    /// </summary>
    private sealed class RouteIdMismatchFilter : IntPredicate
    {
      private readonly List routes;

      internal RouteIdMismatchFilter(List s) => this.routes = s;

      public bool test(int s) => EntityRouteUtil.RouteIdMismatch(this.routes, s);

      IntPredicate IntPredicate.and(IntPredicate s) => IntPredicate.__DefaultMethods.and(this, s);

      IntPredicate IntPredicate.negate() => IntPredicate.__DefaultMethods.negate(this);

      IntPredicate IntPredicate.or(IntPredicate s) => IntPredicate.__DefaultMethods.or(this, s);
    }

    /// <summary>
    /// Maps a route position to the resource of that route.
    /// </summary>
    private sealed class RouteResourceAtMapper : IntFunction
    {
      private readonly List routes;

      internal RouteResourceAtMapper(List s) => this.routes = s;

      public object apply(int s) => EntityRouteUtil.ResourceAt(this.routes, s);
    }

    /// <summary>
    /// Maps a resource to its routes in the entity captured at construction.
    /// </summary>
    private sealed class EntityRouteResourceMapper : Function
    {
      private readonly IEntity entity;

      internal EntityRouteResourceMapper(IEntity s) => this.entity = s;

      public object apply(object s) => EntityRouteUtil.DutyRoutesOf(this.entity, (IResource) s);

      Function Function.compose(Function s) => Function.__DefaultMethods.compose(this, s);

      Function Function.andThen(Function s) => Function.__DefaultMethods.andThen(this, s);
    }

    /// <summary>
    /// Tests a resource's routes list with HasHoursIndexMismatch.
    /// </summary>
    private sealed class DutyConflictFilter : Predicate
    {
      internal DutyConflictFilter()
      {
      }

      public bool test(object s) => EntityRouteUtil.HasHoursIndexMismatch((List) s);

      Predicate Predicate.and(Predicate s) => Predicate.__DefaultMethods.and(this, s);

      Predicate Predicate.negate() => Predicate.__DefaultMethods.negate(this);

      Predicate Predicate.or(Predicate s) => Predicate.__DefaultMethods.or(this, s);
    }

    /// <summary>
    /// Maps a failing routes list back to its resource through the first route.
    /// </summary>
    private sealed class RouteFirstResourceMapper : Function
    {
      internal RouteFirstResourceMapper()
      {
      }

      public object apply(object s) => EntityRouteUtil.FirstRouteResource((List) s);

      Function Function.compose(Function s) => Function.__DefaultMethods.compose(this, s);

      Function Function.andThen(Function s) => Function.__DefaultMethods.andThen(this, s);
    }

    /// <summary>
    /// Maps a resource to its routes in the captured entity, for the sequence check.
    /// </summary>
    private sealed class ResourceRoutesMapper : Function
    {
      private readonly IEntity entity;

      internal ResourceRoutesMapper(IEntity s) => this.entity = s;

      public object apply(object s) => EntityRouteUtil.SequenceRoutesOf(this.entity, (IResource) s);

      Function Function.compose(Function s) => Function.__DefaultMethods.compose(this, s);

      Function Function.andThen(Function s) => Function.__DefaultMethods.andThen(this, s);
    }

    /// <summary>
    /// Tests a resource's routes list with HasDutyHoursChange.
    /// </summary>
    private sealed class HoursSequenceFilter : Predicate
    {
      internal HoursSequenceFilter()
      {
      }

      public bool test(object s) => EntityRouteUtil.HasDutyHoursChange((List) s);

      Predicate Predicate.and(Predicate s) => Predicate.__DefaultMethods.and(this, s);

      Predicate Predicate.negate() => Predicate.__DefaultMethods.negate(this);

      Predicate Predicate.or(Predicate s) => Predicate.__DefaultMethods.or(this, s);
    }

    /// <summary>
    /// Maps a routes list back to its shared resource.
    /// </summary>
    private sealed class RouteGroupResourceMapper : Function
    {
      internal RouteGroupResourceMapper()
      {
      }

      public object apply(object s) => EntityRouteUtil.GroupResource((List) s);

      Function Function.compose(Function s) => Function.__DefaultMethods.compose(this, s);

      Function Function.andThen(Function s) => Function.__DefaultMethods.andThen(this, s);
    }

    /// <summary>
    /// Applies Objects.isNull to each route; HasNullRoutes uses it.
    /// </summary>
    private sealed class NullRouteFilter : Predicate
    {
      internal NullRouteFilter()
      {
      }

      public bool test(object s) => Objects.isNull((object) (ILogicEntityRoute) s);

      Predicate Predicate.and(Predicate s) => Predicate.__DefaultMethods.and(this, s);

      Predicate Predicate.negate() => Predicate.__DefaultMethods.negate(this);

      Predicate Predicate.or(Predicate s) => Predicate.__DefaultMethods.or(this, s);
    }

    /// <summary>
    /// Applies Objects.isNull to each element; HasNullElements uses it.
    /// </summary>
    private sealed class NullElementFilter : Predicate
    {
      internal NullElementFilter()
      {
      }

      public bool test(object s) => Objects.isNull((object) (IOptimizationElement) s);

      Predicate Predicate.and(Predicate s) => Predicate.__DefaultMethods.and(this, s);

      Predicate Predicate.negate() => Predicate.__DefaultMethods.negate(this);

      Predicate Predicate.or(Predicate s) => Predicate.__DefaultMethods.or(this, s);
    }

    /// <summary>
    /// Keeps the routes without a visiting resource.
    /// </summary>
    private sealed class RouteWithoutResourceFilter : Predicate
    {
      internal RouteWithoutResourceFilter()
      {
      }

      public bool test(object s) => EntityRouteUtil.HasNoResource((ILogicEntityRoute) s);

      Predicate Predicate.and(Predicate s) => Predicate.__DefaultMethods.and(this, s);

      Predicate Predicate.negate() => Predicate.__DefaultMethods.negate(this);

      Predicate Predicate.or(Predicate s) => Predicate.__DefaultMethods.or(this, s);
    }

    /// <summary>
    /// Maps a resource to its routes in the captured entity, for ResourcesWithRouteChecks.
    /// </summary>
    private sealed class EntityResourceLinkMapper : Function
    {
      private readonly IEntity entity;

      internal EntityResourceLinkMapper(IEntity s) => this.entity = s;

      public object apply(object s) => EntityRouteUtil.LinkedRoutesOf(this.entity, (IResource) s);

      Function Function.compose(Function s) => Function.__DefaultMethods.compose(this, s);

      Function Function.andThen(Function s) => Function.__DefaultMethods.andThen(this, s);
    }

    /// <summary>
    /// Keeps the route lists whose size differs from the resource's duty-hours count.
    /// </summary>
    private sealed class RouteSpanFilter : Predicate
    {
      internal RouteSpanFilter()
      {
      }

      public bool test(object s) => EntityRouteUtil.HoursCountMismatch((List) s);

      Predicate Predicate.and(Predicate s) => Predicate.__DefaultMethods.and(this, s);

      Predicate Predicate.negate() => Predicate.__DefaultMethods.negate(this);

      Predicate Predicate.or(Predicate s) => Predicate.__DefaultMethods.or(this, s);
    }

    /// <summary>
    /// Maps a flagged routes list to the resource of its first route.
    /// </summary>
    private sealed class LeadingResourceMapper : Function
    {
      internal LeadingResourceMapper()
      {
      }

      public object apply(object s) => EntityRouteUtil.LeadingResource((List) s);

      Function Function.compose(Function s) => Function.__DefaultMethods.compose(this, s);

      Function Function.andThen(Function s) => Function.__DefaultMethods.andThen(this, s);
    }

    /// <summary>
    /// Maps a resource to its routes for RouteGroupsWithConflicts.
    /// </summary>
    private sealed class EntityResourceNodesMapper : Function
    {
      private readonly IEntity entity;

      internal EntityResourceNodesMapper(IEntity s) => this.entity = s;

      public object apply(object s) => EntityRouteUtil.GroupRoutesOf(this.entity, (IResource) s);

      Function Function.compose(Function s) => Function.__DefaultMethods.compose(this, s);

      Function Function.andThen(Function s) => Function.__DefaultMethods.andThen(this, s);
    }

    /// <summary>
    /// Keeps the routes lists that HasSequenceConflict rejects.
    /// </summary>
    private sealed class RouteSegmentFilter : Predicate
    {
      internal RouteSegmentFilter()
      {
      }

      public bool test(object s) => EntityRouteUtil.HasSequenceConflict((List) s);

      Predicate Predicate.and(Predicate s) => Predicate.__DefaultMethods.and(this, s);

      Predicate Predicate.negate() => Predicate.__DefaultMethods.negate(this);

      Predicate Predicate.or(Predicate s) => Predicate.__DefaultMethods.or(this, s);
    }

    /// <summary>
    /// Captures the resource that each route's visiting resource is compared against by reference.
    /// </summary>
    private sealed class RouteVisitingResourceFilter : Predicate
    {
      private readonly IResource resource;

      internal RouteVisitingResourceFilter(IResource s) => this.resource = s;

      public bool test(object s) => EntityRouteUtil.IsVisitedBy(this.resource, (ILogicEntityRoute) s);

      Predicate Predicate.and(Predicate s) => Predicate.__DefaultMethods.and(this, s);

      Predicate Predicate.negate() => Predicate.__DefaultMethods.negate(this);

      Predicate Predicate.or(Predicate s) => Predicate.__DefaultMethods.or(this, s);
    }

    /// <summary>
    /// Captures the resource id that RoutesWithResourceId matches.
    /// </summary>
    private sealed class RouteResourceIdFilter : Predicate
    {
      private readonly string resourceId;

      internal RouteResourceIdFilter(string s) => this.resourceId = s;

      public bool test(object s) => EntityRouteUtil.HasResourceId(this.resourceId, (ILogicEntityRoute) s);

      Predicate Predicate.and(Predicate s) => Predicate.__DefaultMethods.and(this, s);

      Predicate Predicate.negate() => Predicate.__DefaultMethods.negate(this);

      Predicate Predicate.or(Predicate s) => Predicate.__DefaultMethods.or(this, s);
    }

    /// <summary>
    /// Keeps the resources with null, empty or multi-zone duty hours.
    /// </summary>
    private sealed class ResourceWithoutHoursFilter : Predicate
    {
      internal ResourceWithoutHoursFilter()
      {
      }

      public bool test(object s) => EntityRouteUtil.HasMissingOrMixedHours((IResource) s);

      Predicate Predicate.and(Predicate s) => Predicate.__DefaultMethods.and(this, s);

      Predicate Predicate.negate() => Predicate.__DefaultMethods.negate(this);

      Predicate Predicate.or(Predicate s) => Predicate.__DefaultMethods.or(this, s);
    }

    /// <summary>
    /// Maps a resource to its duty-hours list, which ListStreamMapper then flattens.
    /// </summary>
    private sealed class DutyHoursMapper : Function
    {
      internal DutyHoursMapper()
      {
      }

      public object apply(object s) => ((IOptimizationElement) (IResource) s).getDutyHours();

      Function Function.compose(Function s) => Function.__DefaultMethods.compose(this, s);

      Function Function.andThen(Function s) => Function.__DefaultMethods.andThen(this, s);
    }

    /// <summary>
    /// Turns a list into a stream so that flatMap can join the lists.
    /// </summary>
    private sealed class ListStreamMapper : Function
    {
      internal ListStreamMapper()
      {
      }

      public object apply(object s) => ((List) s).stream();

      Function Function.compose(Function s) => Function.__DefaultMethods.compose(this, s);

      Function Function.andThen(Function s) => Function.__DefaultMethods.andThen(this, s);
    }

    /// <summary>
    /// Keeps the elements that report a real geo location.
    /// </summary>
    private sealed class RealGeoLocationFilter : Predicate
    {
      internal RealGeoLocationFilter()
      {
      }

      public bool test(object s) => EntityRouteUtil.HasRealGeoLocation((IOptimizationElement) s);

      Predicate Predicate.and(Predicate s) => Predicate.__DefaultMethods.and(this, s);

      Predicate Predicate.negate() => Predicate.__DefaultMethods.negate(this);

      Predicate Predicate.or(Predicate s) => Predicate.__DefaultMethods.or(this, s);
    }

    /// <summary>
    /// Keeps the elements positioned exactly at latitude 0 and longitude 0.
    /// </summary>
    private sealed class ZeroPositionFilter : Predicate
    {
      internal ZeroPositionFilter()
      {
      }

      public bool test(object s) => EntityRouteUtil.IsAtZeroPosition((IOptimizationElement) s);

      Predicate Predicate.and(Predicate s) => Predicate.__DefaultMethods.and(this, s);

      Predicate Predicate.negate() => Predicate.__DefaultMethods.negate(this);

      Predicate Predicate.or(Predicate s) => Predicate.__DefaultMethods.or(this, s);
    }

    /// <summary>
    /// Captures the zone of the first entry for HasMixedZones.
    /// </summary>
    private sealed class DutyZoneFilter : Predicate
    {
      private readonly ZoneId zoneId;

      internal DutyZoneFilter(ZoneId s) => this.zoneId = s;

      public bool test(object s) => EntityRouteUtil.ZoneDiffersFromFirst(this.zoneId, (IDutyHours) s);

      Predicate Predicate.and(Predicate s) => Predicate.__DefaultMethods.and(this, s);

      Predicate Predicate.negate() => Predicate.__DefaultMethods.negate(this);

      Predicate Predicate.or(Predicate s) => Predicate.__DefaultMethods.or(this, s);
    }

    /// <summary>
    /// Captures the zone of idh for HasZoneMismatch.
    /// </summary>
    private sealed class DutyZoneMismatchFilter : Predicate
    {
      private readonly ZoneId zoneId;

      internal DutyZoneMismatchFilter(ZoneId s) => this.zoneId = s;

      public bool test(object s) => EntityRouteUtil.ZoneDiffersFromReference(this.zoneId, (IDutyHours) s);

      Predicate Predicate.and(Predicate s) => Predicate.__DefaultMethods.and(this, s);

      Predicate Predicate.negate() => Predicate.__DefaultMethods.negate(this);

      Predicate Predicate.or(Predicate s) => Predicate.__DefaultMethods.or(this, s);
    }

    /// <summary>
    /// Keeps the entities that have a route whose pillars repeat.
    /// </summary>
    private sealed class RoutesPresenceFilter : Predicate
    {
      internal RoutesPresenceFilter()
      {
      }

      public bool test(object s) => EntityRouteUtil.HasRouteWithDuplicatePillars((IEntity) s);

      Predicate Predicate.and(Predicate s) => Predicate.__DefaultMethods.and(this, s);

      Predicate Predicate.negate() => Predicate.__DefaultMethods.negate(this);

      Predicate Predicate.or(Predicate s) => Predicate.__DefaultMethods.or(this, s);
    }

    /// <summary>
    /// A filter that also mutates: each route it tests is deduplicated in place.
    /// </summary>
    private sealed class RoutePillarChangeFilter : Predicate
    {
      internal RoutePillarChangeFilter()
      {
      }

      public bool test(object s) => EntityRouteUtil.DeduplicatePillars((ILogicEntityRoute) s);

      Predicate Predicate.and(Predicate s) => Predicate.__DefaultMethods.and(this, s);

      Predicate Predicate.negate() => Predicate.__DefaultMethods.negate(this);

      Predicate Predicate.or(Predicate s) => Predicate.__DefaultMethods.or(this, s);
    }

    /// <summary>
    /// Holds the two sets that CollectUniquePillar fills; the first set receives every distinct
    /// pillar.
    /// </summary>
    private sealed class UniquePillarCollector : Consumer
    {
      private readonly Set uniquePillars;
      private readonly Set duplicatePillars;

      internal UniquePillarCollector(Set s, Set t)
      {
        this.uniquePillars = s;
        this.duplicatePillars = t;
      }

      public void accept(object s) => EntityRouteUtil.CollectUniquePillar(this.uniquePillars, this.duplicatePillars, (IPillarNode) s);

      Consumer Consumer.andThen(Consumer s) => Consumer.__DefaultMethods.andThen(this, s);
    }

    /// <summary>
    /// Captures the reference entity's elements and keeps the entities that lack any of them.
    /// </summary>
    private sealed class EntityElementContainmentFilter : Predicate
    {
      private readonly List elements;

      internal EntityElementContainmentFilter(List s) => this.elements = s;

      public bool test(object s) => EntityRouteUtil.IsMissingElements(this.elements, (IEntity) s);

      Predicate Predicate.and(Predicate s) => Predicate.__DefaultMethods.and(this, s);

      Predicate Predicate.negate() => Predicate.__DefaultMethods.negate(this);

      Predicate Predicate.or(Predicate s) => Predicate.__DefaultMethods.or(this, s);
    }

    /// <summary>
    /// Keeps the elements that are resources.
    /// </summary>
    private sealed class ResourceElementFilter : Predicate
    {
      internal ResourceElementFilter()
      {
      }

      public bool test(object s) => EntityRouteUtil.IsResource((IOptimizationElement) s);

      Predicate Predicate.and(Predicate s) => Predicate.__DefaultMethods.and(this, s);

      Predicate Predicate.negate() => Predicate.__DefaultMethods.negate(this);

      Predicate Predicate.or(Predicate s) => Predicate.__DefaultMethods.or(this, s);
    }

    /// <summary>
    /// Keeps the resources that the captured validator rejects.
    /// </summary>
    private sealed class ValidatorResourceFilter : Predicate
    {
      private readonly WorkingHoursValidator validator;

      internal ValidatorResourceFilter(WorkingHoursValidator s) => this.validator = s;

      public bool test(object s) => EntityRouteUtil.FailsWorkingHoursValidation(this.validator, (IResource) s);

      Predicate Predicate.and(Predicate s) => Predicate.__DefaultMethods.and(this, s);

      Predicate Predicate.negate() => Predicate.__DefaultMethods.negate(this);

      Predicate Predicate.or(Predicate s) => Predicate.__DefaultMethods.or(this, s);
    }

    /// <summary>
    /// Keeps the routes that repeat a pillar.
    /// </summary>
    private sealed class RoutePillarsNonEmptyFilter : Predicate
    {
      internal RoutePillarsNonEmptyFilter()
      {
      }

      public bool test(object s) => EntityRouteUtil.HasDuplicatePillars((ILogicEntityRoute) s);

      Predicate Predicate.and(Predicate s) => Predicate.__DefaultMethods.and(this, s);

      Predicate Predicate.negate() => Predicate.__DefaultMethods.negate(this);

      Predicate Predicate.or(Predicate s) => Predicate.__DefaultMethods.or(this, s);
    }

    /// <summary>
    /// HasDuplicatePillars creates new sets for each route, so duplicates are counted within one
    /// route only.
    /// </summary>
    private sealed class DuplicatePillarCollector : Consumer
    {
      private readonly Set seenPillars;
      private readonly Set duplicatePillars;

      internal DuplicatePillarCollector(Set s, Set t)
      {
        this.seenPillars = s;
        this.duplicatePillars = t;
      }

      public void accept(object s) => EntityRouteUtil.CollectDuplicatePillar(this.seenPillars, this.duplicatePillars, (IPillarNode) s);

      Consumer Consumer.andThen(Consumer s) => Consumer.__DefaultMethods.andThen(this, s);
    }

    /// <summary>
    /// Captures the zone of one resource's first duty-hours entry.
    /// </summary>
    private sealed class HoursZoneDifferFilter : Predicate
    {
      private readonly ZoneId zoneId;

      internal HoursZoneDifferFilter(ZoneId s) => this.zoneId = s;

      public bool test(object s) => EntityRouteUtil.ResourceZoneDiffers(this.zoneId, (IDutyHours) s);

      Predicate Predicate.and(Predicate s) => Predicate.__DefaultMethods.and(this, s);

      Predicate Predicate.negate() => Predicate.__DefaultMethods.negate(this);

      Predicate Predicate.or(Predicate s) => Predicate.__DefaultMethods.or(this, s);
    }

    /// <summary>
    /// Tests the consecutive route pair at index and index+1.
    /// </summary>
    private sealed class RouteSequenceCheckFilter : IntPredicate
    {
      private readonly List routes;

      internal RouteSequenceCheckFilter(List s) => this.routes = s;

      public bool test(int s) => EntityRouteUtil.BreaksRouteSequence(this.routes, s);

      IntPredicate IntPredicate.and(IntPredicate s) => IntPredicate.__DefaultMethods.and(this, s);

      IntPredicate IntPredicate.negate() => IntPredicate.__DefaultMethods.negate(this);

      IntPredicate IntPredicate.or(IntPredicate s) => IntPredicate.__DefaultMethods.or(this, s);
    }

    /// <summary>
    /// Captures a resource's duty hours together with its routes so that index i compares entry i
    /// with the duty hours of route i.
    /// </summary>
    private sealed class ResourceHoursChangeFilter : IntPredicate
    {
      private readonly List dutyHours;
      private readonly List routes;

      internal ResourceHoursChangeFilter(List s, List t)
      {
        this.dutyHours = s;
        this.routes = t;
      }

      public bool test(int s) => EntityRouteUtil.HoursMismatchAt(this.dutyHours, this.routes, s);

      IntPredicate IntPredicate.and(IntPredicate s) => IntPredicate.__DefaultMethods.and(this, s);

      IntPredicate IntPredicate.negate() => IntPredicate.__DefaultMethods.negate(this);

      IntPredicate IntPredicate.or(IntPredicate s) => IntPredicate.__DefaultMethods.or(this, s);
    }

    /// <summary>
    /// Tests route i against working-hours index i.
    /// </summary>
    private sealed class HoursIndexMismatchFilter : IntPredicate
    {
      private readonly List routes;

      internal HoursIndexMismatchFilter(List s) => this.routes = s;

      public bool test(int s) => EntityRouteUtil.HoursIndexMismatch(this.routes, s);

      IntPredicate IntPredicate.and(IntPredicate s) => IntPredicate.__DefaultMethods.and(this, s);

      IntPredicate IntPredicate.negate() => IntPredicate.__DefaultMethods.negate(this);

      IntPredicate IntPredicate.or(IntPredicate s) => IntPredicate.__DefaultMethods.or(this, s);
    }

    /// <summary>
    /// Tests for a null duty-hours entry; HasHoursIssues uses it.
    /// </summary>
    private sealed class NullHoursFilter : Predicate
    {
      internal NullHoursFilter()
      {
      }

      public bool test(object s) => Objects.isNull((object) (IDutyHours) s);

      Predicate Predicate.and(Predicate s) => Predicate.__DefaultMethods.and(this, s);

      Predicate Predicate.negate() => Predicate.__DefaultMethods.negate(this);

      Predicate Predicate.or(Predicate s) => Predicate.__DefaultMethods.or(this, s);
    }

    /// <summary>
    /// Tests the adjacent duty-hours pair at index and index+1 for a backward begin or end.
    /// </summary>
    private sealed class HoursWindowChangeFilter : IntPredicate
    {
      private readonly List dutyHours;

      internal HoursWindowChangeFilter(List s) => this.dutyHours = s;

      public bool test(int s) => EntityRouteUtil.HoursOutOfOrder(this.dutyHours, s);

      IntPredicate IntPredicate.and(IntPredicate s) => IntPredicate.__DefaultMethods.and(this, s);

      IntPredicate IntPredicate.negate() => IntPredicate.__DefaultMethods.negate(this);

      IntPredicate IntPredicate.or(IntPredicate s) => IntPredicate.__DefaultMethods.or(this, s);
    }

    /// <summary>
    /// Gives a window length in milliseconds for the sum in TotalDutyMillis.
    /// </summary>
    private sealed class DutyHoursDurationMapper : ToLongFunction
    {
      internal DutyHoursDurationMapper()
      {
      }

      public long applyAsLong(object s) => EntityRouteUtil.DutyHoursDurationMillis((IDutyHours) s);
    }
  }
}
