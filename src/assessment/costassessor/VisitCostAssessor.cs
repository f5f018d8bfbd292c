/*
 * Evaluates one stop of a route. EvaluateArrivalWindow turns a departure time and a travel leg
 * into arrival, idle, early and late figures against the node's opening windows. AssessNodeLoad
 * updates the vehicle's running load and capacity for the same stop. Both methods write their
 * results into the EvaluatedNodeDataHolder passed in. When a route is given, the load methods read
 * and write the current load and capacity held by the route's joined detail controller, and the
 * time method may rewrite the previous element's stored details. Load arrays are changed in place,
 * so callers see the new load whichever array is returned.
 */
using System;
namespace com.draravan.jopt.assessment.costassessor
{
	using com.draravan.jopt.framework.body;
	using IPropertyProvider = com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider;
	using com.draravan.jopt.member.bucket.route;
	using LogicRouteElementDetailItem = com.draravan.jopt.member.bucket.route.controller.detail.LogicRouteElementDetailItem;
	using IJoinedDetailController = com.draravan.jopt.member.bucket.shared.IJoinedDetailController;
	using com.draravan.jopt.member.unit;
	using com.draravan.jopt.member.unit.hours;
	using INode = com.draravan.jopt.member.unit.node.INode;
	using EventNode = com.draravan.jopt.member.unit.node.@event.EventNode;
	using IPillarTimeWindowGeoNode = com.draravan.jopt.member.unit.node.geo.IPillarTimeWindowGeoNode;
	using IResource = com.draravan.jopt.member.unit.resource.IResource;

    using System.Runtime.CompilerServices;
    using IKVM.Attributes;

    /// <summary>
    /// Keeps an entity cost assessor and an optional optimization next to the stop evaluation;
    /// LimitFlexTimeShift is a virtual hook that EvaluateArrivalWindow calls during its route-start
    /// reduction.
    /// </summary>
    public class VisitCostAssessor : CostAssessorHelper
	{
        /// <summary>
        /// Assigned only through SetEntityCostAssessor, which rejects null; the field is null until
        /// that call.
        /// </summary>
        private IEntityCostAssessor entityCostAssessor;

		/// <summary>
		/// May stay null; GetOptimization hands it out wrapped in an Optional.
		/// </summary>
		private IOptimization optimization;

		/// <summary>
		/// Handles stops that unload. For an unload-all node, each dimension's load moves into the
		/// load change and is set to zero. Otherwise the unload-all dimension and every other
		/// dimension the resource has capacity for end at the resource's capacity, and dimensions
		/// past the capacity array are left as they are. The visit counts as useful for an
		/// unload-all node, for an unload-all dimension within the capacity array, or when any
		/// other dimension below capacity is raised. Overload is reported false and the same load
		/// array is returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double[] ClampLoadToCapacity(IResource resource, INode node, double[] load, EvaluatedNodeDataHolder data)
		{
			bool useful = false;

			bool unloadAll = false;
			double[] loadChange = new double[load.Length];
			int dimension = 0;
			while (true)
			{
                if (dimension >= load.Length)
				{
					break;
				}

                // The node flag does not depend on the dimension, so an unload-all node empties
                // every dimension.
                if (node.isUnloadAll())
				{
					useful = true;

                    unloadAll = true;
					loadChange[dimension] = load[dimension];
					load[dimension] = 0f;
				}
				else if (dimension == node.getUnloadAllDimension() && resource.getCapacity().Length > dimension)
				{
					// This dimension ends at the resource's capacity; the zero written first is
					// replaced by the capacity two lines below.
					load[node.getUnloadAllDimension()] = 0f;

                    useful = true;

                    unloadAll = true;
					load[dimension] = resource.getCapacity()[dimension];
				}
				else if (resource.getCapacity().Length > dimension)
				{
					if (load[dimension] < resource.getCapacity()[dimension])
					{
						useful = true;
					}
					load[dimension] = resource.getCapacity()[dimension];
				}
				dimension++;
			}
			// Only unload-all nodes put nonzero values into loadChange; the other cases record
			// zeros.
			data.setHasCapacityMeaning(true);
			data.setCapacityVisitationUseful(useful);
			data.setHasCapacityOverloadOrUnderload(false);
			data.setIsUnloadAll(unloadAll);
			data.setCurVisitorLoadChange(loadChange);
			return load;
        }

		/// <summary>
		/// Runs the ordinary load update with a capacity and resource supplied by the caller and no
		/// route, so nothing is written to a detail controller. Unlike the other overload, it
		/// returns the capacity array after per-stop degradation, while the load is changed in
		/// place.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double[] ClampLoadToCapacity(double[] capacity, IResource resource, INode node, double[] load, EvaluatedNodeDataHolder data)
		{
            return ApplyNodeLoad((ILogicEntityRoute)null, capacity, resource, node, load, data);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public VisitCostAssessor()
		{
        }

        /// <summary>
        /// Route-bound form: the full overload takes capacity and resource from the route, so the
        /// nulls passed here are replaced before use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double[] ApplyNodeLoad(ILogicEntityRoute route, INode node, double[] load, EvaluatedNodeDataHolder data)
		{
			return ApplyNodeLoad(route, null, null, node, load, data);
		}

		/// <summary>
		/// Subtracts the node's load from the running load in each dimension, clamps the result to
		/// the range 0 to current capacity, and records the clipped amount and the effective
		/// change. Example: capacity 10, load 8 and node load -4 give 12, so the delta is 2, load
		/// becomes 10 and the change is 4 - 2 = 2. Load 3 with node load 5 gives -2, so the delta
		/// is -2, load becomes 0 and the change is -5 + 2 = -3. Capacity may then be degraded per
		/// stop and written back.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static double[] ApplyNodeLoad(ILogicEntityRoute route, double[] capacity, IResource resource, INode node, double[] load, EvaluatedNodeDataHolder data)
		{
			bool changeIsUseful = true;

			bool degradeOnlyOnUnload = false;

            bool capacityChanged = false;

            // With a route, its current resource and the controller's current capacity replace the
            // arguments.
            if (route != null)
			{
				resource = route.getCurrentVisitingResource();
			}

			bool useful = false;
			bool unloadAll = false;
			bool overOrUnderLoad = false;
			double[] deltaUnderOverLoad = new double[load.Length];
			double[] loadChange = new double[load.Length];
			if (route != null)
			{
				capacity = ((IJoinedDetailController)route.getJoinedDetailController()).getCurVisitorCapacity();
			}
			int dimension = 0;
			while (true)
			{
				if (dimension >= load.Length)
				{
					break;
				}
				// Capacity is read before this stop's degradation, so clamping uses the capacity
				// on arrival.
				double dimensionCapacity = capacity[dimension];
				// Dimensions past the node's load array get no load change but can still degrade.
				if (node.getLoad().Length > dimension)
				{
					double previousLoad = load[dimension];
					load[dimension] = (double) (load[dimension] - node.getLoad()[dimension]);
					loadChange[dimension] = -node.getLoad()[dimension];
					if (load[dimension] < 0f)
					{
						deltaUnderOverLoad[dimension] = load[dimension];

                        overOrUnderLoad = true;

                        // An underload always ends with useful set to true, because changeIsUseful
                        // stays true.
                        useful = false;
						if (changeIsUseful)
						{
							useful = true;
						}

                        load[dimension] = 0f;
						loadChange[dimension] = (double) (-node.getLoad()[dimension] - deltaUnderOverLoad[dimension]);
					}
					else if (load[dimension] > dimensionCapacity)
					{
						deltaUnderOverLoad[dimension] = (double) (load[dimension] - dimensionCapacity);

                        overOrUnderLoad = true;

                        // An overload counts as useful only when the load was below capacity
                        // before this stop.
                        if (previousLoad < dimensionCapacity && changeIsUseful)
						{
							useful = true;
						}
						load[dimension] = dimensionCapacity;
						loadChange[dimension] = (double) (-node.getLoad()[dimension] - deltaUnderOverLoad[dimension]);
					}
					else if (node.getLoad()[dimension] != 0f)
					{
						useful = true;
					}
				}
				// degradeOnlyOnUnload stays false, so this test passes for every dimension and
				// degradation is not limited to unloading.
				if (loadChange[dimension] > 0f || !degradeOnlyOnUnload)
				{
					if (resource.getCapacityDegradationPerStop() != null)
					{
						double degradation = resource.getCapacityDegradationPerStop()[dimension];
						double minimalCapacity = 0f;
						if (resource.getMinimalDegratedCapacity() != null)
						{
							minimalCapacity = resource.getMinimalDegratedCapacity()[dimension];
						}
						// Capacity drops by the per-stop degradation but not below the minimum,
						// which is 0 when none is set: capacity 10, degradation 3 and minimum 8
						// give 8.
						double degradedCapacity = (double) (dimensionCapacity - degradation);
						if (degradedCapacity < minimalCapacity)
						{
							degradedCapacity = minimalCapacity;
						}

                        capacityChanged = true;

                        capacity[dimension] = degradedCapacity;
					}
				}
				dimension++;
			}
			data.setHasCapacityMeaning(true);
			data.setCapacityVisitationUseful(useful);
			data.setHasCapacityOverloadOrUnderload(overOrUnderLoad);
			data.setIsUnloadAll(unloadAll);
			data.setCurDeltaUnderOverLoad(deltaUnderOverLoad);
			data.setCurVisitorLoadChange(loadChange);
			// With a route, data gets a copy of the degraded capacity and the controller gets the
			// array itself; the load is written back on every routed call, whether or not anything
			// degraded.
			if (capacityChanged && route != null)
			{
				data.setCurVisitorCapacity((double[]) capacity.Clone());
				((IJoinedDetailController)route.getJoinedDetailController()).setCurVisitorCapacity(capacity);
			}
			if (route != null)
			{
				((IJoinedDetailController)route.getJoinedDetailController()).setCurVisitorLoad(load);
			}
			// Returns the capacity, not the load.
			return capacity;
        }

		/// <summary>
		/// The default returns the proposed shift unchanged; an override can cap how far a
		/// route-start reduction moves arrival and departure earlier.
		/// </summary>
		public virtual long LimitFlexTimeShift(INode node, long arrivalTime, long transitionTime, long shift)
		{
			return shift;
		}

		/// <summary>
		/// Rejects null with IllegalStateException and leaves the previous assessor in place.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SetEntityCostAssessor(IEntityCostAssessor assessor)
		{
			if (assessor == null)
			{
				string str = "IEntityCostAssessor cannot be null";

                throw new java.lang.IllegalStateException(str);
            }
			entityCostAssessor = assessor;
		}

		public virtual IEntityCostAssessor GetEntityCostAssessor()
		{
			return entityCostAssessor;
		}

		public virtual void SetOptimization(IOptimization newOptimization)
		{
            optimization = newOptimization;
		}

		/// <summary>
		/// Empty until SetOptimization receives a non-null value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/framework/body/IOptimization;>;")]
		public virtual java.util.Optional GetOptimization()
		{
			return java.util.Optional.ofNullable(optimization);
		}

		/// <summary>
		/// Computes arrival, idle time, deviations and departure for one node, in stages. First,
		/// idle time at an unlocated previous element can be traded for driving. Next, the best
		/// opening window is chosen. Then flex time, route-start reductions, the visit-duration and
		/// tolerance rules, and pillar late margins adjust the result. Only data is returned. The
		/// previous element's stored detail changes only when updateElementDetails is set and
		/// isTrialRun is not.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual EvaluatedNodeDataHolder EvaluateArrivalWindow(IPropertyProvider propertyProvider, ILogicEntityRoute route, double distance, long transitionTime, IOptimizationElement previousElement, EvaluatedNodeDataHolder previousData, INode node, EvaluatedNodeDataHolder data, long departureTime, bool isRouteStart, bool updateElementDetails, bool isTrialRun)
		{
            long originalTransitionTime = transitionTime;

			double originalDistance = distance;
			// At the route start, the start-shift hook and the additional offset are both added to
			// the arrival.
			long arrivalTime = departureTime + transitionTime;

			if (isRouteStart)
			{
				java.util.Optional optional = route.getRouteStartShiftMillisHook();
				if (optional.isPresent())
				{
					arrivalTime += ((java.lang.Long) optional.get()).longValue();
				}

				optional = route.getAdditionalRouteStartOffset();
				if (optional.isPresent())
				{
					arrivalTime += ((java.lang.Long) optional.get()).longValue();
				}
			}

			bool movingEventNodes = propertyProvider.getPropertyProviderHelper().isMovingEventNodes();

            bool keepZeroDrive = propertyProvider.getPropertyProviderHelper().isKeepZeroDriveForEventNodes();

			// With moving event nodes, idle time left at a previous element that has no real
			// location is turned into driving time, which moves this arrival earlier. A full
			// exchange needs more idle than driving. A partial exchange needs less idle than
			// driving and, when the previous element is an EventNode, its partial flag. Equal
			// values change nothing.
			if (movingEventNodes && previousData != null && previousElement != null && !previousElement.hasRealGeoLocation() && previousData.getIdleTime() > 0L)
			{
				bool exchangeIdle = true;
				if (previousElement is EventNode)
				{
					exchangeIdle = ((EventNode) previousElement).isPartialExchangeIdleForDrivingTime();
				}
				bool unlocatedIdle = propertyProvider.getPropertyProviderHelper().isUnlocatedIdleTime();
				// Example: 30 min idle and 20 min driving. Arrival moves 20 min earlier, the
				// stored previous element keeps 10 min idle, and this leg's time and distance
				// become zero.
				if (previousData.getIdleTime() > transitionTime)
				{
					arrivalTime -= transitionTime;

                    if (updateElementDetails && !isTrialRun)
					{
						LogicRouteElementDetailItem detail = (LogicRouteElementDetailItem) route.getRouteElementsDetailController().getElementDetails(previousElement);

                        // Details are rewritten only while they still hold the same idle as
                        // previousData, so a detail whose idle already differs is left alone.
                        if (detail.getIdleTime() == previousData.getIdleTime())
						{
							if (!unlocatedIdle)
							{
								// Unless idle is unlocated, the previous element's arrival moves
								// later by the drive that now fills its idle.
								detail.setArrivalTime(detail.getArrivalTime() + transitionTime);
							}
							long remainingDetailIdle = detail.getIdleTime() - transitionTime;
							detail.setIdleTime(remainingDetailIdle);

							if (!keepZeroDrive)
							{
								detail.setTransitionTime(transitionTime);
								detail.setDistance2prevElement(distance);
							}
							detail.setOriginalTransitionTime(transitionTime);
						}
					}
					if (!keepZeroDrive)
					{
						data.setCorrectionTransitionTime(transitionTime);
					}

                    long correctionIdle = transitionTime;

                    // The negative correction records the idle given up for driving.
                    data.setCorrectionIdleTime(-correctionIdle);

                    transitionTime = 0L;
					distance = 0f;
				}
				else if (previousData.getIdleTime() < transitionTime && exchangeIdle)
				{
					// Partial exchange: all of the idle is spent driving and the rest of the leg
					// remains. Example: 10 min idle and a 40 min, 20 km leg give a share of 0.25.
					// The previous element gets 10 min and 5 km, and this leg keeps 30 min and 15
					// km.
					arrivalTime -= previousData.getIdleTime();
					double idleShare = 0f;
					if (transitionTime > 0L)
					{
						idleShare = (double) previousData.getIdleTime() / (double) transitionTime;
					}

					if (updateElementDetails && !isTrialRun)
					{
						LogicRouteElementDetailItem partialDetail = (LogicRouteElementDetailItem) route.getRouteElementsDetailController().getElementDetails(previousElement);

						if (partialDetail.getIdleTime() == previousData.getIdleTime())
						{
							if (!unlocatedIdle)
							{
								partialDetail.setArrivalTime(partialDetail.getArrivalTime() + partialDetail.getIdleTime());
							}
							if (!keepZeroDrive)
							{
								partialDetail.setTransitionTime(partialDetail.getIdleTime());
								partialDetail.setDistance2prevElement(distance * idleShare);
							}
							partialDetail.setOriginalTransitionTime(partialDetail.getIdleTime());

                            partialDetail.setIdleTime(0L);
						}
					}
					if (!keepZeroDrive)
					{
						data.setCorrectionTransitionTime(previousData.getIdleTime());
					}

                    long exchangedIdle = previousData.getIdleTime();

                    data.setCorrectionIdleTime(-exchangedIdle);

                    transitionTime -= previousData.getIdleTime();
					distance = distance * (1f - idleShare);
				}
			}

            long visitDuration;
			// The joint visit duration applies only when the leg is within the joint-visit radius,
			// the node allows it, and this is not the route start.
			if (distance > propertyProvider.getPropertyProviderHelper().getJointVisitDurationMaxRadiusMeter() || !node.isUseJointVisitDuration() || isRouteStart)
			{
				visitDuration = node.getVisitDurationMillis(route);
			}
			else
			{
				visitDuration = node.getJointVisitDurationMillis(route);
			}

			bool waitOnEarlyArrival = node.isWaitOnEarlyArrival();
			// The first node can allow waiting through its own flag even when the general flag is
			// off.
			if (!waitOnEarlyArrival && data.isFirstNode())
			{
				waitOnEarlyArrival = node.isWaitOnEarlyArrivalFirstNode();
			}

			bool dutyHoursIncludeVisit = node.isDutyHoursIncludesVisitDuration();
			bool inTime = false;
			long departure = 0L;
			long earlyDeparture = 0L;
			long lateDeparture = 0L;
			int hoursIndex = 0;
			int earlyIndex = 0;
			int lateIndex = 0;
			int chosenIndex = 0;
			long lateDeviation = long.MaxValue;
			long earlyDeviation = long.MaxValue;
			long idleTime = 0L;
			// Opening windows are tried in order. The first one that fits without waiting ends the
			// search; otherwise the nearest early and nearest late windows are remembered.
			java.util.Iterator iterator = ((IOptimizationElement) node).getDutyHours().iterator();
			while (true)
			{
				if (!iterator.hasNext())
				{
					break;
				}
				IDutyHours dutyHours = (IDutyHours) iterator.next();

                long hoursBegin = dutyHours.getTimeWindow().getHoursBeginInMillis();

                long hoursEnd = dutyHours.getTimeWindow().getHoursEndInMillis();

                // earliness is negative when arriving before the window opens; lateness is
                // negative when the visit ends after the window closes. Example: arrival 8:30,
                // window 9:00 to 12:00 and a 60 min visit give earliness -30 min and lateness 150
                // min.
                long earliness = arrivalTime - hoursBegin;

                long lateness = hoursEnd - (arrivalTime + visitDuration);

				// For pillar nodes, the route's after-hours allowance widens the waiting test
				// below.
				long afterHoursTime = 0L;
				java.util.Optional maxAfterHours = route.getMaxPillarAfterHoursTime();
				if (node.isPillarNode() && maxAfterHours.isPresent())
				{
					afterHoursTime = ((java.lang.Long) maxAfterHours.get()).longValue();
				}

				long pillarReduction = 0L;
				long nodeReduction = 0L;
				long appliedReduction = 0L;

				// For a late arrival at the route start, an allowed start reduction tentatively
				// moves arrival earlier by at most the current earliness, applying the pillar
				// allowance first and then the node allowance.
				if (lateness < 0L && earliness >= lateness && isRouteStart)
				{
					java.util.Optional pillarReductionOptional = route.getMaxRouteStartReductionTimeMillisPillar();
					if (node.isPillarNode() && pillarReductionOptional.isPresent())
					{
						pillarReduction = ((java.lang.Long) pillarReductionOptional.get()).longValue();
					}
					java.util.Optional nodeReductionOptional = route.getMaxRouteStartReductionTimeMillis();
					if (!node.isPillarNode() && nodeReductionOptional.isPresent())
					{
						nodeReduction = ((java.lang.Long) nodeReductionOptional.get()).longValue();
					}
					if (pillarReduction > 0L)
					{
						if (pillarReduction >= earliness)
						{
							appliedReduction = earliness;
						}
						else
						{
							appliedReduction = pillarReduction;
						}

                        lateness += appliedReduction;

                        earliness -= appliedReduction;
					}
					if (nodeReduction > 0L)
					{
						if (nodeReduction >= earliness)
						{
							appliedReduction = earliness;
						}
						else
						{
							appliedReduction = nodeReduction;
						}

                        lateness += appliedReduction;

                        earliness -= appliedReduction;
					}
				}

				bool routeStopsAfterBegin = route.getRouteStopTime() >= hoursBegin - afterHoursTime;
				long waitTime;
				// Waiting is allowed only while the route's stop time is not before the window
				// opening less any pillar allowance. Waiting pushes the visit to the opening: in
				// the example above that means a 30 min wait, and lateness drops to 120 min.
				if (waitOnEarlyArrival && earliness < 0L && routeStopsAfterBegin)
				{
					lateness -= appliedReduction;

					earliness += appliedReduction;

					lateness += earliness;
					waitTime = -earliness;

                    earliness = 0L;
				}
				else
				{
					waitTime = 0L;
				}
				// A window counts as in time only without waiting; a window reached by waiting is
				// kept as an early candidate, with its wait as idle.
				if (earliness >= 0L && lateness >= 0L && waitTime == 0L)
				{
					// Deviations are stored without the tentative start reduction.
					lateness -= appliedReduction;
					earliness += appliedReduction;
					inTime = true;
					lateDeviation = -lateness;
					earlyDeviation = -earliness;
					chosenIndex = hoursIndex;
					idleTime = waitTime;
					departure = arrivalTime + visitDuration + idleTime;
					break;
				}
				lateness -= appliedReduction;
				earliness += appliedReduction;
				inTime = false;
				bool lateHere = false;
				bool earlyHere = false;
				if (earliness < 0L || waitTime > 0L)
				{
					earlyHere = true;
				}
				if (lateness < 0L)
				{
					lateHere = true;
				}
				// A candidate is compared by its deviation plus its wait, against the best
				// deviation plus the idle recorded so far; that idle is shared by early and late
				// candidates.
				if (-lateness + waitTime < lateDeviation + idleTime && lateHere)
				{
					lateDeviation = -lateness;
					lateIndex = hoursIndex;
					if (waitTime > 0L)
					{
						idleTime = waitTime;
					}
					lateDeparture = arrivalTime + visitDuration + idleTime;
				}
				if (-earliness + waitTime < earlyDeviation + idleTime && earlyHere)
				{
					earlyDeviation = -earliness;
					earlyIndex = hoursIndex;
					if (waitTime > 0L)
					{
						idleTime = waitTime;
					}
					earlyDeparture = arrivalTime + visitDuration + idleTime;
				}
				hoursIndex++;
			}

			// If no window fitted, the smaller deviation wins, ties go to early, and the other
			// kind's deviation is zeroed. With no opening windows at all, the early branch is
			// taken with deviation long.MaxValue and departure 0.
			if (inTime)
			{
				data.setIsLate(false);
				data.setIsEarly(false);
				data.setIsInTime(true);
			}
			else if (earlyDeviation <= lateDeviation)
			{
				chosenIndex = earlyIndex;
				departure = earlyDeparture;
				lateDeviation = 0L;
				data.setIsLate(false);
				data.setIsEarly(true);
				data.setIsInTime(false);
			}
			else
			{
				chosenIndex = lateIndex;
				departure = lateDeparture;
				earlyDeviation = 0L;
				data.setIsLate(true);
				data.setIsEarly(false);
				data.setIsInTime(false);
			}
			data.setNode(node);
			data.setChoosenOpeningHourIndex(chosenIndex);
			data.setChoosenWorkingHoursIndex(route.getCurrentVisitingResourceWorkingHoursIndex());
			data.setLateDeviation(lateDeviation);
			data.setEarlyDeviation(earlyDeviation);
			data.setIdleTime(idleTime);
			data.setDepartureTime(departure);
			data.setProductiveVisitDuration(visitDuration);
			data.setArrivalTime(arrivalTime);
			// At the route start, flex time moves an early arrival later to use up its idle, while
			// departure stays put. Idle 20 min with 30 min flex gives arrival +20 and in time;
			// with 15 min flex, arrival moves +15 and 5 min idle remain.
			if (isRouteStart)
			{
				java.util.Optional flexTime = route.getFlexTimeMillis();
				if (flexTime.isPresent() && ((java.lang.Long) flexTime.get()).longValue() > 0L && data.isEarly() && idleTime > 0L)
				{
					long flexTimeMillis = ((java.lang.Long) flexTime.get()).longValue();

                    long remainingIdle = idleTime - flexTimeMillis;
					if (remainingIdle <= 0L)
					{
						data.setArrivalTime(data.getArrivalTime() + idleTime);
						data.setFlexTimeUsage(idleTime);
						data.setIdleTime(0L);
						data.setIsEarly(false);
						data.setIsInTime(true);
					}
					else
					{
						data.setArrivalTime(data.getArrivalTime() + flexTimeMillis);
						data.setFlexTimeUsage(flexTimeMillis);
						data.setIdleTime(remainingIdle);
					}
				}
			}
			// Mode 1 means only the node reduction limit is set, 2 both node and pillar limits, 3
			// only the pillar limit, and 0 neither, in which case no reduction below applies.
			int reductionMode = 0;
			bool hasNodeReduction = route.getMaxRouteStartReductionTimeMillis().isPresent();
			bool hasPillarReduction = route.getMaxRouteStartReductionTimeMillisPillar().isPresent();

            if (hasNodeReduction && !hasPillarReduction)
			{
				reductionMode = 1;
			}
			else if (hasNodeReduction && hasPillarReduction)
			{
				reductionMode = 2;
			}
			else if (!hasNodeReduction && hasPillarReduction)
			{
				reductionMode = 3;
			}
			java.util.Optional reductionLimit = java.util.Optional.empty();

            java.util.Optional onlyDrivingOption = java.util.Optional.empty();

            bool applyReduction = false;
			bool isNodeReduction = false;
			bool isPillarReduction = false;
			// In mode 1 the reduction applies only at the route start, and pillar nodes use the
			// node limit too.
			if (reductionMode == 1)
			{
				if (isRouteStart)
				{
					reductionLimit = route.getMaxRouteStartReductionTimeMillis();
					onlyDrivingOption = route.isReductionTimeOnlyUsedForDriving();
				}
				if (node.isPillarNode())
				{
					applyReduction = isRouteStart;
					if (applyReduction)
					{
						isPillarReduction = true;
					}
				}
				else
				{
					applyReduction = isRouteStart;
					if (applyReduction)
					{
						isNodeReduction = true;
					}
				}
			}
			// In modes 2 and 3 the reduction also applies away from the route start. It covers the
			// first pillar, and, when the route has pillars, the first non-pillar element: the
			// first non-optimizable element, or else the first optimizable one. Mode 3 sets a
			// limit only for pillar reductions.
			if (reductionMode == 2 || reductionMode == 3)
			{
				if (isRouteStart && !node.isPillarNode())
				{
					applyReduction = isRouteStart;
					isNodeReduction = applyReduction;
				}
				else if (isRouteStart && node.isPillarNode())
				{
					applyReduction = isRouteStart;
					isPillarReduction = applyReduction;
				}
				else if (!isRouteStart && !node.isPillarNode() && route.hasRoutePillars())
				{
					if (!route.getRouteNoneOptimizableElements().isEmpty())
					{
						applyReduction = route.getRouteNoneOptimizableElements().get(0).Equals(node);

                        isNodeReduction = applyReduction;
					}
					else if (!route.getRouteOptimizableElements().isEmpty())
					{
						applyReduction = route.getRouteOptimizableElements().get(0).Equals(node);

                        isNodeReduction = applyReduction;
					}
				}
				else if (!isRouteStart && node.isPillarNode())
				{
					applyReduction = route.getRoutePillars().get(0).Equals(node);

                    isPillarReduction = applyReduction;
				}

				if (applyReduction)
				{
					if (reductionMode == 2)
					{
						if (isNodeReduction)
						{
							reductionLimit = route.getMaxRouteStartReductionTimeMillis();
							onlyDrivingOption = route.isReductionTimeOnlyUsedForDriving();
						}
						else if (isPillarReduction)
						{
							reductionLimit = route.getMaxRouteStartReductionTimeMillisPillar();
							onlyDrivingOption = route.isReductionTimeOnlyUsedForDrivingPillar();
						}
					}
					if (reductionMode == 3 && isPillarReduction)
					{
						reductionLimit = route.getMaxRouteStartReductionTimeMillisPillar();
						onlyDrivingOption = route.isReductionTimeOnlyUsedForDrivingPillar();
					}
				}
			}
			long shift = 0L;
			// Route start including the start-shift hook; this is the reference point for the
			// shifts below.
			long routeStart = route.getRouteStartTime() + ((java.lang.Long) route.getRouteStartShiftMillisHook().orElse(java.lang.Long.valueOf(0L))).longValue();

            if (applyReduction)
			{
				// A shift moves a non-start arrival later. With only driving reducible, arrival
				// may not come before the route start and the drive counts against the limit:
				// arrival 10 min before the start, a 25 min drive and a 20 min limit give 10 + 5 =
				// 15 min. Otherwise the departure may come before the route start by at most the
				// limit, and the excess becomes the shift.
				if (!isRouteStart && reductionLimit.isPresent())
				{
					long startOffset = data.getArrivalTime() - routeStart;
					bool onlyDriving = true;
					long maxReduction = ((java.lang.Long) reductionLimit.get()).longValue();
					if (onlyDrivingOption.isPresent())
					{
						onlyDriving = ((java.lang.Boolean) onlyDrivingOption.get()).booleanValue();
					}
					if (onlyDriving)
					{
						if (startOffset >= 0L && transitionTime <= maxReduction)
						{
							shift = 0L;
						}
						else if (startOffset >= 0L && transitionTime > maxReduction)
						{
							shift = transitionTime - maxReduction;
						}
						else if (startOffset < 0L && transitionTime <= maxReduction)
						{
							shift = -startOffset;
						}
						else if (startOffset < 0L && transitionTime > maxReduction)
						{
							long excess = transitionTime - maxReduction;

                            shift = -startOffset + excess;
						}
					}
					else
					{
						long drivingStartOffset = data.getArrivalTime() - transitionTime - routeStart;
						if (-drivingStartOffset <= maxReduction)
						{
							shift = 0L;
						}
						else if (-drivingStartOffset > maxReduction)
						{
							shift = -drivingStartOffset - maxReduction;
						}
					}
				}
				else if (!isRouteStart)
				{
					long startDelay = data.getArrivalTime() - transitionTime - routeStart;
					if (startDelay < 0L)
					{
						shift = -startDelay;
					}
				}
				// When the node is early, the shift first uses up idle and earliness; when it is
				// late, the late deviation grows by the shift. Departure moves only by the part
				// that idle does not absorb: 10 min idle and a 15 min shift leave 0 idle and move
				// departure by +5 min. The shift is also recorded as white-space idle.
				if (shift > 0L)
				{
					long previousEarlyDeviation = data.getEarlyDeviation();

                    long previousIdle = data.getIdleTime();
					if (data.isEarly())
					{
						long reducedIdle = previousIdle - shift;
						if (reducedIdle > 0L)
						{
							data.setIdleTime(reducedIdle);
							data.setIsIdling(true);
						}
						else
						{
							data.setIdleTime(0L);
							data.setIsIdling(false);
							data.setIsInTime(true);
						}
						long reducedEarly = previousEarlyDeviation - shift;
						if (reducedEarly > 0L)
						{
							data.setEarlyDeviation(reducedEarly);
							data.setIsEarly(true);
						}
						else
						{
							data.setEarlyDeviation(0L);
							data.setIsEarly(false);
							data.setIsInTime(true);
						}
					}
					if (data.isLate())
					{
						long increasedLate = data.getLateDeviation() + shift;
						if (increasedLate <= 0L)
						{
							data.setLateDeviation(0L);
							data.setIsLate(false);
							data.setIsInTime(true);
						}
						else
						{
							data.setLateDeviation(increasedLate);
						}
					}
					data.setArrivalTime(data.getArrivalTime() + shift);

                    data.setWhiteSpaceIdleTime(shift);
					if (previousIdle > 0L && data.getIdleTime() == 0L)
					{
						long uncoveredShift = previousIdle - shift;
						if (uncoveredShift < 0L)
						{
							data.setDepartureTime(data.getDepartureTime() + -uncoveredShift);
						}
					}
					if (previousIdle == 0L)
					{
						data.setDepartureTime(data.getDepartureTime() + shift);
					}
				}
				// At the route start, arrival is pulled earlier by the largest amount that the
				// limit, the chosen window's opening and the route start all allow. Example:
				// arrival 9:20, opening 9:00, route start 9:05 and a 30 min limit give 15 min, so
				// arrival becomes 9:05. When more than driving may be reduced, the late deviation,
				// capped by the limit, replaces the distance to the route start.
				if (isRouteStart && reductionLimit.isPresent() && ((java.lang.Long) reductionLimit.get()).longValue() > 0L)
				{
					long maxStartReduction = ((java.lang.Long) reductionLimit.get()).longValue();
					long sinceOpening = data.getArrivalTime() - ((IDutyHours) ((IOptimizationElement) node).getDutyHours().get(chosenIndex)).getTimeWindow().getHoursBeginInMillis();

                    long sinceStart = data.getArrivalTime() - routeStart;

                    bool onlyDrivingReduction = true;
					if (onlyDrivingOption.isPresent())
					{
						onlyDrivingReduction = ((java.lang.Boolean) onlyDrivingOption.get()).booleanValue();
					}
					if (!onlyDrivingReduction)
					{
						long currentLate = data.getLateDeviation();
						if (currentLate > maxStartReduction)
						{
							sinceStart = maxStartReduction;
						}
						else
						{
							sinceStart = currentLate;
						}
					}
					long possibleReduction = sinceOpening < sinceStart ? sinceOpening : sinceStart;
					// Integer division skips reductions under 2 s: 1999 ms gives 1 and nothing
					// moves.
					if (possibleReduction / 1000L > 1L)
					{
						long remainingReduction = possibleReduction - maxStartReduction;
						long appliedShift;
						if (remainingReduction <= 0L)
						{
							appliedShift = possibleReduction;

							// The hook can shrink the shift; arrival, departure and the negative
							// flex usage all use the limited value.
							appliedShift = LimitFlexTimeShift(node, data.getArrivalTime(), transitionTime, appliedShift);

                            data.setArrivalTime(data.getArrivalTime() - appliedShift);
							data.setFlexTimeUsage(-appliedShift);
							data.setDepartureTime(data.getDepartureTime() - appliedShift);
						}
						else
						{
							appliedShift = maxStartReduction;

                            appliedShift = LimitFlexTimeShift(node, data.getArrivalTime(), transitionTime, appliedShift);

                            data.setArrivalTime(data.getArrivalTime() - appliedShift);
							data.setFlexTimeUsage(-appliedShift);
							data.setDepartureTime(data.getDepartureTime() - appliedShift);
						}
						if (data.isLate())
						{
							long reducedLate = data.getLateDeviation() - appliedShift;
							if (reducedLate <= 0L)
							{
								data.setLateDeviation(0L);
								data.setIsLate(false);
								data.setIsInTime(true);
							}
							else
							{
								data.setLateDeviation(reducedLate);
							}
						}
					}
				}
			}
			// Late deviation is measured to the end of the visit. When the window need not contain
			// the visit, the visit duration is forgiven: 40 min late with a 30 min visit leaves 10
			// min.
			if (!dutyHoursIncludeVisit && data.isLate())
			{
				if (data.getLateDeviation() <= visitDuration)
				{
					data.setLateDeviation(0L);
					data.setIsLate(false);
					data.setIsEarly(false);
					data.setIsInTime(true);
				}
				else
				{
					data.setLateDeviation(data.getLateDeviation() - visitDuration);
				}
			}
			if (data.getIdleTime() > 0L)
			{
				data.setIsIdling(true);
			}
			// Deviations under 500 ms are not flagged, but their values stay stored.
			if (data.isLate() && data.getLateDeviation() < 500L)
			{
				data.setIsLate(false);
			}
			if (data.isEarly() && data.getEarlyDeviation() < 500L)
			{
				data.setIsEarly(false);
			}
			if (!data.isEarly() && !data.isLate())
			{
				data.setIsInTime(true);
			}
			// A late pillar node can absorb lateness up to its connection margin, capped at the
			// leg's transition time. A larger lateness is reduced only when partial margins are
			// allowed. With element shifting on, the absorbed time moves arrival, departure and
			// the transition time earlier.
			if (node is IPillarTimeWindowGeoNode)
			{
				IPillarTimeWindowGeoNode pillarNode = (IPillarTimeWindowGeoNode) node;
				if (data.isLate())
				{
					java.util.Optional lateMargin = pillarNode.getConnectionRelatedLateMargin(transitionTime);
					if (lateMargin.isPresent())
					{
						long marginMillis = ((java.lang.Long) lateMargin.get()).longValue();

                        long margin = marginMillis < transitionTime ? marginMillis : transitionTime;

                        bool applyPartialMargin = pillarNode.isApplyPartialConnectionRelatedLateMargin();
						long recoveredLate = 0L;
						if (data.getLateDeviation() <= margin)
						{
							recoveredLate = data.getLateDeviation();
							data.setLateDeviation(0L);
							data.setIsLate(false);
							data.setIsEarly(false);
							data.setIsInTime(true);
						}
						else if (data.getLateDeviation() > margin && applyPartialMargin)
						{
							data.setLateDeviation(data.getLateDeviation() - margin);
							recoveredLate = margin;
						}
						if (pillarNode.isDoElementShiftConnectionRelatedLateMargin())
						{
							data.setArrivalTime(data.getArrivalTime() - recoveredLate);
							data.setDepartureTime(data.getDepartureTime() - recoveredLate);

                            transitionTime -= recoveredLate;
						}
					}
				}
			}
			// keepZeroDrive reports the leg as it came in, ignoring the idle exchange and margin
			// adjustments.
			if (keepZeroDrive)
			{
				data.setTransitionDistance(originalDistance);
				data.setTransitionTime(originalTransitionTime);
			}
			else
			{
				data.setTransitionDistance(distance);
				data.setTransitionTime(transitionTime);
			}
			// The additional start offset, already added to arrival, is also counted as flex time
			// usage.
			if (isRouteStart)
			{
				java.util.Optional additionalOffset = route.getAdditionalRouteStartOffset();
				if (additionalOffset.isPresent())
				{
					data.setFlexTimeUsage(data.getFlexTimeUsage() + ((java.lang.Long) additionalOffset.get()).longValue());
				}
			}
			return data;
		}

        /// <summary>
        /// Reads the running load from the route's controller and returns early if there is none or
        /// the resource has no capacity. Unloading nodes go through ClampLoadToCapacity and its
        /// result is stored. Other nodes with a load go through ApplyNodeLoad, which stores load
        /// and degraded capacity itself. A node with neither leaves data untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void AssessNodeLoad(ILogicEntityRoute route, INode node, EvaluatedNodeDataHolder data, bool recordChanges)
		{
			double[] load = ((IJoinedDetailController) route.getJoinedDetailController()).getCurVisitorLoad();

            IResource resource = route.getCurrentVisitingResource();
			if (load == null || resource.getCapacity() == null)
			{
				return;
			}

            bool unloads = node.isUnloadAll() || node.getUnloadAllDimension() >= 0;

            bool hasLoad = node.getLoad() != null;
			if (unloads)
			{
				double[] clampedLoad = ClampLoadToCapacity(route.getCurrentVisitingResource(), node, load, data);
				((IJoinedDetailController) route.getJoinedDetailController()).setCurVisitorLoad(clampedLoad);
			}
			else if (hasLoad)
			{
				ApplyNodeLoad(route, node, load, data);
			}
		}
    }
}
