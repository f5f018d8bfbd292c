/*
 * Mutates candidate entities by changing where a route ends its day. Each entity passed to invoke
 * goes through MutateRandomly, which uses nextInt(3) to choose between three moves: end a random
 * route at a stay node among its elements, end it at one of its pillars, or end it back at its
 * visiting resource. Each move first passes a 70 percent coin and a chain of guards, and any
 * failed guard returns the entity as given. A successful move sets the chosen route's termination
 * and the next route's start on the entity returned by partialCopy, and marks both routes
 * unassessed. Moves to a node or home are first checked against the resource's stay-out limits,
 * using a per-working-hours list of stay flags within the stay-out cycle window.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.shared;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.node.geo;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.resource;
using com.google.common.collect;
using java.lang;
using java.time;
using java.time.temporal;
using java.util;
using java.util.function;
using java.util.stream;
namespace com.draravan.jopt.revision.@operator.a.d
{
	public class StayOutMutator : OperatorBase
	{
		internal bool isEnabled;
		
		/// <summary>
		/// Score reported through getMaxAssignableProbabilityScore; it starts at 100000 and can be
		/// replaced by the setter.
		/// </summary>
		private int maxAssignableProbabilityScore;
		
		public StayOutMutator(IEntityCostAssessor ieca)
			: base(ieca)
		{
			isEnabled = false;
			maxAssignableProbabilityScore = 100000;
		}
		
		/// <summary>
		/// Maps every entity through MutationFunction and collects the results in input order,
		/// giving one entry per input. Entries whose mutation was rejected are the same instances
		/// that were passed in. Null or empty input throws IllegalArgumentException rather than
		/// yielding an empty list.
		/// </summary>
		public override List invoke(List l)
		{
			if (l == null || l.isEmpty())
			{
				IllegalArgumentException ex = new IllegalArgumentException("Entities can't be empty or null!");
				throw ex;
			}
			List list = (List)((Collection)l).stream().map(new MutationFunction(this)).collect(Collectors.toList());
			return list;
		}
		
		/// <summary>
		/// The value of nextInt(3) picks the move: 0 stays at a random node of a route, 1 at a
		/// random pillar, 2 returns home.
		/// </summary>
		private IEntity MutateRandomly(IEntity ie)
		{
			int n = nextInt(3).intValue();
			if (n == 0)
			{
				return StayAtRandomNode(ie);
			}
			if (n == 1)
			{
				return StayAtRandomPillar(ie);
			}
			if (n == 2)
			{
				return ReturnHome(ie);
			}
			return ie;
		}
		
		/// <summary>
		/// Tells whether setting route i to stay out (flag true) or to end at home (flag false)
		/// would break the resource's stay-out limits. tmtwi is the resource's duty-hours count and
		/// is used as the window when no cycle is set. A limit of -1 means unset, and a minimum
		/// recovery of 1 counts as unset in the early exits.
		/// </summary>
		private bool ViolatesStayOutRules(IEntity ie, int i, int tmtwi, bool flag)
		{
			int flag2 = flag ? 1 : 0;
			ILogicEntityRoute curRoute = ie.getRoute(i);
			IResource resource = curRoute.getCurrentVisitingResource();
			// With no in-row limit, no total cap and a recovery of -1 or 1, nothing can be
			// violated.
			if (resource.getMaxStaysOutInRow() == -1)
			{
				if (resource.getMinRecoverHours() == 1 || resource.getMinRecoverHours() == -1)
				{
					if (resource.getMaxTotalStaysOut() == -1)
					{
						return false;
					}
				}
			}
			// If the nights-in-row limit reaches the whole duty-hours span minus one, a run of
			// stays can never exceed it, so with no total cap and recovery of -1 or 1 no further
			// check is made.
			if (resource.getMaxStaysOutInRow() >= tmtwi - 1 && resource.getMaxTotalStaysOut() == -1 && (resource.getMinRecoverHours() == 1 || resource.getMinRecoverHours() == -1))
			{
				return false;
			}
			// The default window covers every working-hours index from 0 to tmtwi-1.
			int windowStart = 0;
			int windowEnd = tmtwi - 1;
			IWorkingHours cwhin = (IWorkingHours)((IOptimizationElement)resource).getDutyHours().get(curRoute.getCurrentVisitingResourceWorkingHoursIndex());
			Optional stayOutCycle = resource.getStayOutCycle();
			Optional stayOutCycleStart = resource.getStayOutCycleStart();
			// The resource-level cycle is used only when both its length and its start are
			// present; otherwise both come from the current working hours.
			if (!stayOutCycle.isPresent() || !stayOutCycleStart.isPresent())
			{
				stayOutCycle = cwhin.getLocalStayOutCycle();
				stayOutCycleStart = cwhin.getLocalStayOutCycleStart();
			}
			// With a cycle, the window narrows to the working-hours indices whose end dates fall
			// in the same cycle period as the current one.
			if (stayOutCycle.isPresent() && stayOutCycleStart.isPresent())
			{
				Duration cycle = (Duration)stayOutCycle.get();
				LocalDate cycleStart = (LocalDate)stayOutCycleStart.get();
				Range rangeDate = GetStayOutDateRange(cycle, cycleStart, (IDutyHours)cwhin);
				Range res = GetRouteIndexRange(rangeDate, ie, i);
				windowStart = ((Integer)res.lowerEndpoint()).intValue();
				windowEnd = ((Integer)res.upperEndpoint()).intValue();
			}
			// For each working-hours index j in the window, takes the route at i minus the current
			// index plus j, and records whether it ends away from the resource. Example: with i
			// 10, current index 4 and window 2..6, routes 8..12 are read.
			List isAvailableList = (List)IntStream.rangeClosed(windowStart, windowEnd).mapToObj(new RouteIndexMapper(ie, i, curRoute)).map(new RouteTerminationMapper(resource)).collect(Collectors.toList());
			int mrh = resource.getMinRecoverHours();
			// A recovery of -1 is treated as needing one home entry between stay runs.
			if (mrh == -1)
			{
				mrh = 1;
			}
			// Overwrites the current route's entry with the proposed state, so the checks judge
			// the entity as it would be after the move.
			int tmtwis = curRoute.getCurrentVisitingResourceWorkingHoursIndex() - windowStart;
			isAvailableList.set(tmtwis, Boolean.valueOf(flag2 != 0));
			int so_num = (int)((Collection)isAvailableList).stream().filter(new TruePredicate()).count();
			// A negative total cap means there is no cap.
			if (resource.getMaxTotalStaysOut() >= 0 && so_num > resource.getMaxTotalStaysOut())
			{
				return true;
			}
			// A negative in-row limit falls back to int.MaxValue, which leaves only the recovery
			// check.
			if (!(resource.getMaxStaysOutInRow() < 0))
			{
				return ViolatesSequenceRules(isAvailableList, mrh, resource.getMaxStaysOutInRow());
			}
			return ViolatesSequenceRules(isAvailableList, mrh, int.MaxValue);
		}
		
		/// <summary>
		/// Maps a working-hours index to a route index using the offset between route i and its own
		/// working-hours index.
		/// </summary>
		private static ILogicEntityRoute GetRouteForWorkingHoursIndex(IEntity ie, int i, ILogicEntityRoute cr, int tmtwi)
		{
			return ie.getRoute(i - cr.getCurrentVisitingResourceWorkingHoursIndex() + tmtwi);
		}
		
		/// <summary>
		/// Returns true when the candidate termination is closer to the resource than the stay-out
		/// policy allows, measured at the route's current absolute clock time. Meeting either
		/// active policy is enough to allow the stay: distance at least the minimum, or travel time
		/// at least the minimum. With neither policy active, nothing counts as too close.
		/// </summary>
		private bool IsTooCloseToHome(IEntity ie, ILogicEntityRoute curRoute, IOptimizationElement routeTermination)
		{
			IResource cr = curRoute.getCurrentVisitingResource();
			if (!cr.isStayOutPolicyReturnTimeActive() && !cr.isStayOutPolicyReturnDistanceActive())
			{
				return false;
			}
			INodeConnectorItem nci = getAssessor().getNodeConnector().getNodeConnection(routeTermination, (IOptimizationElement)cr, curRoute);
			Instant dtime = Instant.ofEpochMilli(((IJoinedDetailController)curRoute.getJoinedDetailController()).getCurAbsoluteClockTime());
			if (cr.isStayOutPolicyReturnDistanceActive() && nci.getDistanceMeter(dtime) >= cr.getStayOutPolicyMinDistance())
			{
				return false;
			}
			// Travel time arrives in milliseconds and is divided down to seconds before it is
			// compared with the minimum time.
			if (cr.isStayOutPolicyReturnTimeActive() && nci.getTimeMillis(curRoute.getCurrentVisitingResource(), dtime) / 1000L >= cr.getStayOutPolicyMinTime())
			{
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Scans the stay flags in order. rs_num counts the current run of stays and fails once it
		/// exceeds msoir. out_num counts home entries since the last run ended and must reach mrh
		/// before a new run starts; it starts at mrh, so a leading stay is allowed. Example with
		/// mrh 2: stay, home, stay fails at the second stay (out_num is 1), while stay, home, home,
		/// stay passes.
		/// </summary>
		private bool ViolatesSequenceRules(List isAvailableList, int mrh, int msoir)
		{
			int rs_num = 0;
			int out_num = mrh;
			int notvalid = 0;
			int so_flag = 1;
			Iterator iterator = isAvailableList.iterator();
			while (iterator.hasNext())
			{
				int so_flag2 = ((Boolean)iterator.next()).booleanValue() ? 1 : 0;
				if (so_flag2 != 0)
				{
					so_flag = 0;
					rs_num++;
					if (rs_num > msoir)
					{
						return true;
					}
					if (out_num < mrh)
					{
						return true;
					}
				}
				else
				{
					// notvalid holds the previous entry. On the first home entry after a stay, the
					// gap count restarts at zero and is then raised to one just below.
					if (notvalid != 0 && so_flag == 0)
					{
						out_num = 0;
					}
					rs_num = 0;
					out_num++;
				}
				notvalid = so_flag2;
			}
			return false;
		}
		
		/// <summary>
		/// Takes the calendar date of the duty hours' window end in its own zone and tests it
		/// against the date range.
		/// </summary>
		private static bool IsOutsideRange(List idhs, Range rangeDate, int index)
		{
			IDutyHours idh_i = (IDutyHours)idhs.get(index);
			LocalDate ld_i = LocalDateTime.ofInstant(idh_i.getTimeWindow().getEnd(), idh_i.getTimeWindow().getZoneId()).toLocalDate();
			return !rangeDate.contains(ld_i);
		}
		
		/// <summary>
		/// The same date test as IsOutsideRange, without the negation.
		/// </summary>
		private static bool IsInsideRange(List idhs, Range rangeDate, int index)
		{
			IDutyHours idh_i = (IDutyHours)idhs.get(index);
			LocalDate ld_i = LocalDateTime.ofInstant(idh_i.getTimeWindow().getEnd(), idh_i.getTimeWindow().getZoneId()).toLocalDate();
			return rangeDate.contains(ld_i);
		}
		
		/// <summary>
		/// With 70 percent odds, ends a random route at one of its pillars that is a stay node with
		/// a real geolocation, and starts the next route there. The entity is returned unchanged if
		/// the route is finalized, already ends at a forced stay node, has working hours not
		/// available for stay, or is on the resource's last duty hours. It is also returned
		/// unchanged if the route has no pillars or the next route has an overridden start.
		/// </summary>
		private IEntity StayAtRandomPillar(IEntity ie)
		{
			int flag = Math.random() <= 0.7 ? 1 : 0;
			int tail_flag = 0;
			if (flag == 0)
			{
				return ie;
			}
			int RouteCount = ie.getRouteCount();
			if (RouteCount < 2)
			{
				return ie;
			}
			int random_route_index = nextInt(RouteCount).intValue();
			ILogicEntityRoute random_route = ie.getRoute(random_route_index);
			if (random_route.isFinalized())
			{
				return ie;
			}
			if (random_route.getRouteTermination() is IPillarTimeWindowGeoNode && ((IPillarTimeWindowGeoNode)random_route.getRouteTermination()).isForcedStayNode())
			{
				return ie;
			}
			// Only duty hours of the WohFlavourInstance flavour carry the availability flag; other
			// flavours pass this check.
			IDutyHours random_route_current_dh = (IDutyHours)((IOptimizationElement)random_route.getCurrentVisitingResource()).getDutyHours().get(random_route.getCurrentVisitingResourceWorkingHoursIndex());
			if (random_route_current_dh.getFlavour() == IDutyHours.DutyHoursFlavour.WohFlavourInstance)
			{
				tail_flag = ((WorkingHours)random_route_current_dh).getIsAvailableForStay() ? 1 : 0;
				if (tail_flag == 0)
				{
					return ie;
				}
			}
			int cvr_dh_list_size = ((IOptimizationElement)random_route.getCurrentVisitingResource()).getDutyHours().size();
			tail_flag = 0;
			// A route on the last duty hours has no following route to start at the pillar, so it
			// is skipped.
			if (random_route.getCurrentVisitingResourceWorkingHoursIndex() < cvr_dh_list_size - 1)
			{
				tail_flag = 1;
			}
			if (tail_flag == 0)
			{
				return ie;
			}
			List plist = random_route.getRoutePillars();
			if (plist.isEmpty())
			{
				return ie;
			}
			int plist_size = plist.size();
			int random_pindex = 0;
			if (plist_size > 0)
			{
				random_pindex = nextInt(plist_size).intValue();
			}
			IOptimizationElement random_pillar = (IOptimizationElement)plist.get(random_pindex);
			if (random_pillar.getFlavour() == IOptimizationElement.OptimizationElementFlavour.PillarFlavourValue && random_pillar.hasRealGeoLocation())
			{
				int is_sn = ((INode)random_pillar).isStayNode() ? 1 : 0;
				// Choosing the node the route already ends at would change nothing.
				if (is_sn != 0 && random_route.getRouteTermination() != random_pillar)
				{
					ILogicEntityRoute right_route = ie.getRoute(random_route_index + 1);
					if (right_route.hasOverriddenRouteStart())
					{
						return ie;
					}
					// Only these two routes are given to partialCopy, and the edits are made on
					// the routes read back from its result at the same indices.
					ArrayList route_cell_list = new ArrayList(2);
					route_cell_list.add(random_route);
					route_cell_list.add(right_route);
					IEntity partialEntityDeepCopy = ie.partialCopy(route_cell_list);
					ILogicEntityRoute left_route_cell = (ILogicEntityRoute)partialEntityDeepCopy.getRoutes().get(random_route_index);
					left_route_cell.setRouteTermination(random_pillar);
					left_route_cell.setIsUnassessed(true);
					ILogicEntityRoute right_route_cell = partialEntityDeepCopy.getRoute(random_route_index + 1);
					right_route_cell.setRouteStart(random_pillar);
					right_route_cell.setIsUnassessed(true);
					return partialEntityDeepCopy;
				}
			}
			return ie;
		}
		
		/// <summary>
		/// Returns the closed date range of the stay-out cycle period that holds the duty hours'
		/// window-end date, with periods aligned to cycleStart. The cycle length is cut to whole
		/// days. Example: a 7-day cycle starting on the 1st and an end date on the 10th give 9 days
		/// between, remainder 2, and a range from the 8th to the 14th.
		/// </summary>
		public static Range GetStayOutDateRange(Duration cycle, LocalDate cycleStart, IDutyHours idh)
		{
			LocalDateTime dt = LocalDateTime.ofInstant(idh.getTimeWindow().getEnd(), idh.getTimeWindow().getZoneId());
			LocalDate idhLcDate = dt.toLocalDate();
			int daysBC = (int)ChronoUnit.DAYS.between((Temporal)cycleStart, (Temporal)idhLcDate);
			int cycleInDays = (int)cycle.getSeconds() / 3600 / 24;
			int n = daysBC;
			int num = cycleInDays;
			int num2;
			if (cycleInDays == -1)
			{
				num2 = 0;
			}
			else
			{
				num2 = n % num;
			}
			int remainder = num2;
			// C# % keeps the sign of the dividend, so dates before cycleStart give a negative
			// remainder, which is moved into 0..cycle-1. Example: with a start on the 10th and a
			// date on the 8th, -2 becomes 5 and the range runs from the 3rd to the 9th.
			if (remainder < 0)
			{
				remainder = cycleInDays + remainder;
			}
			LocalDate windowStart = idhLcDate.minusDays((long)remainder);
			LocalDate windowEnd = idhLcDate.plusDays((long)(cycleInDays - remainder - 1));
			return Range.closed(windowStart, windowEnd);
		}
		
		/// <summary>
		/// Converts a date range into working-hours indices of route i's resource. The start is the
		/// first index, up to the current one, whose end date lies in the range. The end is one
		/// before the first index, from the current one on, whose date lies outside it; without a
		/// match these default to 0 and the last index. Example: current index 5 with indices 3..7
		/// in range gives 3..7.
		/// </summary>
		public static Range GetRouteIndexRange(Range rD, IEntity ie, int i)
		{
			List list = ie.getRoutes();
			// Throws IllegalStateException when the route list is null or has no more than i
			// entries.
			if (list == null || list.size() <= i)
			{
				string msg = "The abolsute index cannot be lager eqaul to route list size";
				IllegalStateException ex = new IllegalStateException(msg);
				throw ex;
			}
			ILogicEntityRoute route = (ILogicEntityRoute)list.get(i);
			IResource cr = route.getCurrentVisitingResource();
			List idhs = ((IOptimizationElement)cr).getDutyHours();
			OptionalInt notPass = IntStream.rangeClosed(0, route.getCurrentVisitingResourceWorkingHoursIndex()).filter(new InsideRangePredicate(idhs, rD)).findFirst();
			OptionalInt pass = IntStream.range(route.getCurrentVisitingResourceWorkingHoursIndex(), idhs.size()).filter(new OutsideRangePredicate(idhs, rD)).findFirst();
			int start = 0;
			int end = idhs.size() - 1;
			if (notPass.isPresent())
			{
				start = notPass.getAsInt();
			}
			if (pass.isPresent())
			{
				end = pass.getAsInt();
				// An outside match at index 0 leaves end at 0 instead of -1.
				if (end > 0)
				{
					end--;
				}
			}
			return Range.closed(Integer.valueOf(start), Integer.valueOf(end));
		}
		
		/// <summary>
		/// A route stays out when it ends anywhere other than the resource itself, compared by
		/// reference.
		/// </summary>
		private static Boolean IsStayingOut(IResource cr, ILogicEntityRoute curRoute)
		{
			return Boolean.valueOf(!(curRoute.getRouteTermination() == cr));
		}
		
		private static bool IsTrue(Boolean isAvailable)
		{
			return isAvailable.booleanValue();
		}
		
		/// <summary>
		/// With 70 percent odds, ends a random route at its visiting resource and, unless it is on
		/// the last duty hours, starts the next route there too. The move is skipped when the route
		/// is finalized, has an overridden termination, already ends at home or ends at a forced
		/// stay node. It is also skipped when the next route has an overridden start or the change
		/// would break the stay-out rules.
		/// </summary>
		private IEntity ReturnHome(IEntity ie)
		{
			int flag = Math.random() <= 0.7 ? 1 : 0;
			if (flag == 0)
			{
				return ie;
			}
			int routeCount = ie.getRouteCount();
			if (routeCount < 2)
			{
				return ie;
			}
			int random_route_index = nextInt(routeCount).intValue();
			ILogicEntityRoute random_route = ie.getRoute(random_route_index);
			if (random_route.isFinalized())
			{
				return ie;
			}
			if (random_route.hasOverriddenRouteTermination())
			{
				return ie;
			}
			if (random_route.getRouteTermination() == random_route.getCurrentVisitingResource())
			{
				return ie;
			}
			if (random_route.getRouteTermination() is IPillarTimeWindowGeoNode && ((IPillarTimeWindowGeoNode)random_route.getRouteTermination()).isForcedStayNode())
			{
				return ie;
			}
			int out_dh_index = ((IOptimizationElement)random_route.getCurrentVisitingResource()).getDutyHours().size();
			// tail_flag 1 means the route uses the resource's last duty hours, so there is no
			// following route to update.
			int tail_flag = random_route.getCurrentVisitingResourceWorkingHoursIndex() == out_dh_index - 1 ? 1 : 0;
			ILogicEntityRoute right_route;
			if (tail_flag == 0)
			{
				right_route = ie.getRoute(random_route_index + 1);
				if (right_route.hasOverriddenRouteStart())
				{
					return ie;
				}
			}
			// Returning home can still fail: with mrh 2, turning the middle of stay, stay, stay
			// into home leaves a one-entry gap before the next stay.
			if (ViolatesStayOutRules(ie, random_route_index, out_dh_index, false))
			{
				return ie;
			}
			ArrayList lcell_list = new ArrayList(2);
			lcell_list.add(random_route);
			if (tail_flag == 0)
			{
				lcell_list.add(ie.getRoute(random_route_index + 1));
			}
			IEntity partialEntityDeepCopy = ie.partialCopy(lcell_list);
			ILogicEntityRoute left_route = (ILogicEntityRoute)partialEntityDeepCopy.getRoutes().get(random_route_index);
			left_route.setRouteTermination(random_route.getCurrentVisitingResource());
			left_route.setIsUnassessed(true);
			if (tail_flag == 0)
			{
				ILogicEntityRoute right_handler_route = partialEntityDeepCopy.getRoute(random_route_index + 1);
				right_handler_route.setRouteStart(random_route.getCurrentVisitingResource());
				right_handler_route.setIsUnassessed(true);
			}
			return partialEntityDeepCopy;
		}
		
		/// <summary>
		/// With 70 percent odds, ends a random route at one of its own optimizable elements that is
		/// a geo node marked as a stay node, and starts the next route there. Besides the guards
		/// shared with ReturnHome, the current working hours must be available for stay and the
		/// route must not be on the last duty hours. The stay-out rules must also hold with this
		/// route counted as a stay, and the node must not be too close to home.
		/// </summary>
		private IEntity StayAtRandomNode(IEntity ie)
		{
			int flag = Math.random() <= 0.7 ? 1 : 0;
			if (flag == 0)
			{
				return ie;
			}
			int RouteCount = ie.getRouteCount();
			if (RouteCount < 2)
			{
				return ie;
			}
			int random_route_index = nextInt(RouteCount).intValue();
			ILogicEntityRoute random_route = ie.getRoute(random_route_index);
			if (random_route.hasOverriddenRouteTermination())
			{
				return ie;
			}
			if (random_route.isFinalized())
			{
				return ie;
			}
			if (random_route.getRouteTermination() is IPillarTimeWindowGeoNode && ((IPillarTimeWindowGeoNode)random_route.getRouteTermination()).isForcedStayNode())
			{
				return ie;
			}
			int out_dh_index = ((IOptimizationElement)random_route.getCurrentVisitingResource()).getDutyHours().size();
			int head_flag = 0;
			if (random_route.getCurrentVisitingResourceWorkingHoursIndex() < out_dh_index - 1)
			{
				head_flag = 1;
			}
			if (head_flag == 0)
			{
				return ie;
			}
			IDutyHours cvr_DH = (IDutyHours)((IOptimizationElement)random_route.getCurrentVisitingResource()).getDutyHours().get(random_route.getCurrentVisitingResourceWorkingHoursIndex());
			if (cvr_DH.getFlavour() == IDutyHours.DutyHoursFlavour.WohFlavourInstance && !((WorkingHours)cvr_DH).getIsAvailableForStay())
			{
				return ie;
			}
			// A route with no elements has no node to pick.
			int rs_num = random_route.getRouteOptimizableElementCount();
			if (rs_num == 0)
			{
				return ie;
			}
			int resource_index = 0;
			if (rs_num > 0)
			{
				resource_index = nextInt(rs_num).intValue();
			}
			IOptimizationElement random_resource = random_route.getRouteOptimizableElement(resource_index);
			if (random_resource == null)
			{
				return ie;
			}
			if (random_resource.getFlavour() == IOptimizationElement.OptimizationElementFlavour.GeoNodeFlavourValue)
			{
				int is_sn = ((INode)random_resource).isStayNode() ? 1 : 0;
				if (is_sn != 0 && random_route.getRouteTermination() != random_resource)
				{
					// Counting this route as a stay can break the total cap, the in-row limit, or
					// the recovery gap before or after it.
					if (ViolatesStayOutRules(ie, random_route_index, out_dh_index, true))
					{
						return ie;
					}
					if (IsTooCloseToHome(ie, random_route, random_resource))
					{
						return ie;
					}
					ILogicEntityRoute right_route = ie.getRoute(random_route_index + 1);
					if (right_route.hasOverriddenRouteStart())
					{
						return ie;
					}
					ArrayList route_cell_list = new ArrayList(2);
					route_cell_list.add(random_route);
					route_cell_list.add(right_route);
					IEntity partialEntityDeepCopy = ie.partialCopy(route_cell_list);
					ILogicEntityRoute left_route = (ILogicEntityRoute)partialEntityDeepCopy.getRoutes().get(random_route_index);
					ILogicEntityRoute right_route_cell = partialEntityDeepCopy.getRoute(random_route_index + 1);
					left_route.setRouteTermination(random_resource);
					left_route.setIsUnassessed(true);
					right_route_cell.setRouteStart(random_resource);
					right_route_cell.setIsUnassessed(true);
					return partialEntityDeepCopy;
				}
			}
			return ie;
		}
		
		public override int getMaxAssignableProbabilityScore()
		{
			return maxAssignableProbabilityScore;
		}
		
		public override void setMaxAssignableProbabilityScore(int i)
		{
			maxAssignableProbabilityScore = i;
		}
		
		/// <summary>
		/// Each mutation works on a single entity.
		/// </summary>
		public override int getNumRequiredEntites()
		{
			return 1;
		}
		
		private IEntity MutateEntity(IEntity l)
		{
			return MutateRandomly(l);
		}
		
		/// <summary>
		/// Adapts MutateEntity to the stream Function interface so invoke can map entities through
		/// this operator instance.
		/// </summary>
		private sealed class MutationFunction : Function
		{
			private readonly StayOutMutator mutator;
			internal MutationFunction(StayOutMutator thisf)
			{
				mutator = thisf;
			}
			
			public object apply(object arg0)
			{
				return mutator.MutateEntity((IEntity)arg0);
			}
		}
		
		/// <summary>
		/// Wraps IsInsideRange as an IntPredicate so GetRouteIndexRange can filter a stream of
		/// working-hours indices by date.
		/// </summary>
		private sealed class InsideRangePredicate : IntPredicate
		{
			private readonly List dutyHours;
			private readonly Range dateRange;
			internal InsideRangePredicate(List idhs, Range rangeDate)
			{
				dutyHours = idhs;
				dateRange = rangeDate;
			}
			
			public bool test(int arg0)
			{
				return StayOutMutator.IsInsideRange(dutyHours, dateRange, arg0);
			}
		}
		
		/// <summary>
		/// Wraps IsOutsideRange in the same way, for the search forward from the current index.
		/// </summary>
		private sealed class OutsideRangePredicate : IntPredicate
		{
			private readonly List dutyHours;
			private readonly Range dateRange;
			internal OutsideRangePredicate(List idhs, Range rangeDate)
			{
				dutyHours = idhs;
				dateRange = rangeDate;
			}
			
			public bool test(int arg0)
			{
				return StayOutMutator.IsOutsideRange(dutyHours, dateRange, arg0);
			}
		}
		
		/// <summary>
		/// Turns each working-hours index of the window into its route; RouteTerminationMapper then
		/// turns that route into a boxed stay-out flag.
		/// </summary>
		private sealed class RouteIndexMapper : IntFunction
		{
			private readonly IEntity entity;
			private readonly int routeIndex;
			private readonly ILogicEntityRoute currentRoute;
			internal RouteIndexMapper(IEntity ie, int i, ILogicEntityRoute curRoute)
			{
				entity = ie;
				routeIndex = i;
				currentRoute = curRoute;
			}
			
			public object apply(int i)
			{
				return StayOutMutator.GetRouteForWorkingHoursIndex(entity, routeIndex, currentRoute, i);
			}
		}
		
		private sealed class RouteTerminationMapper : Function
		{
			private readonly IResource resource;
			internal RouteTerminationMapper(IResource cr)
			{
				resource = cr;
			}
			
			public object apply(object arg0)
			{
				return StayOutMutator.IsStayingOut(resource, (ILogicEntityRoute)arg0);
			}
		}
		
		/// <summary>
		/// Keeps only the true flags, so ViolatesStayOutRules can count the stays.
		/// </summary>
		private sealed class TruePredicate : Predicate
		{
			internal TruePredicate()
			{
			}
			
			public bool test(object arg0)
			{
				return StayOutMutator.IsTrue((Boolean)arg0);
			}
		}
	}
}
