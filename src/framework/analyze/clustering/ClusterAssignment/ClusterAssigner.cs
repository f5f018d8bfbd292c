/*
 * Splits the resources into geographic sectors around the node centre, makes each sector a cluster
 * with its own deputy, and then shares the nodes out among those clusters. PlanClusters drives the
 * whole run. BuildSectors cuts the resources into distance rings, then into count and duty-hour
 * groups, then into angle slices. AssignToClusters lets every cluster's deputy accept or reject
 * every pending node, and ResolveConflicts leaves one cluster per accepted node. RealizeCandidates
 * retries nodes that every cluster rejected, at full limits. The claim maps and the elements list
 * are instance state carried through the passes of one PlanClusters call, and ApplyPlan must
 * supply the cluster source first, because the sector centres come from its centroid factory.
 */
using java.util;
using java.util.function;
using java.util.stream;
using org.apache.logging.log4j;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.analyze.clustering.Centroids;
using com.draravan.jopt.framework.analyze.clustering.cluster;
using com.draravan.jopt.framework.analyze.clustering.Entities;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.resource;

namespace com.draravan.jopt.framework.analyze.clustering.ClusterAssignment
{
    public partial class ClusterAssigner : IClusterPlanner
    {
        /// <summary>
        /// Supplies the centroid factory that BuildSectors uses for each sector's end centre. It
        /// stays null until ApplyPlan stores a source, so PlanClusters with at least one resource
        /// needs ApplyPlan called before it.
        /// </summary>
        private IClusterSource clusterSource;
        /// <summary>
        /// Maximum number of members per count group in SplitIntoGroups. It is 30 unless the
        /// property provider supplies a positive value.
        /// </summary>
        private int resourceSplitValue;
        /// <summary>
        /// Duty-hour count above which SeparateLargeResources moves a resource into a sector of its
        /// own. It is 10 unless the property provider supplies a positive value.
        /// </summary>
        private int dutyHoursSplitValue;
        /// <summary>
        /// Within one pass, maps each node to the list of clusters whose deputy accepted it. The
        /// map is insertion-ordered, and PlanClusters clears it after every pass once
        /// ResolveConflicts has settled the conflicts.
        /// </summary>
        internal Map clusterCandidates;
        internal Map realizedCandidates;
        /// <summary>
        /// Maps each node to the clusters that rejected it, kept across all passes. An entry is
        /// removed as soon as any cluster accepts the node, and whatever is left after the last
        /// pass goes to RealizeElements.
        /// </summary>
        internal Map pendingCandidates;
        internal Map tentativeCandidates;
        /// <summary>
        /// Nodes that the last PlanClusters call could not realize. RealizeElements replaces the
        /// list rather than appending to it.
        /// </summary>
        private List elements;
        /// <summary>
        /// Percent limits handed to the deputy's acceptance test during the passes, used only while
        /// useLimits is true. With useLimits false, both limits become 100.
        /// </summary>
        private double lowerLimit;
        private double upperLimit;
        private bool useLimits;
        private static Logger logger;
        /// <summary>
        /// Stateless comparator instances, created once in the static constructor and shared by
        /// every assigner.
        /// </summary>
        private static Comparator clusterSizeComparer;
        internal static Comparator importanceComparer;
        internal static Comparator resourceCostComparer;
        internal static Comparator distanceComparer;
        internal static Comparator weightedDistanceComparer;
        internal static Comparator nearestFirstComparer;

        static ClusterAssigner()
        {
            logger = LogManager.getLogger(ikvm.@internal.ClassLiteral<ClusterAssigner>.Value);
            clusterSizeComparer = new ClusterSizeComparer();
            importanceComparer = new ImportanceComparer();
            resourceCostComparer = new ResourceCostComparer();
            distanceComparer = new AscendingDistanceComparer();
            weightedDistanceComparer = new WeightedDistanceComparer();
            nearestFirstComparer = new NearestFirstComparer();
        }

        public ClusterAssigner(IPropertyProvider ipp)
        {
            // Defaults are set before ApplyProperties runs, so a configured value replaces a
            // default only when it is positive.
            clusterCandidates = new LinkedHashMap();
            realizedCandidates = new LinkedHashMap();
            pendingCandidates = new LinkedHashMap();
            tentativeCandidates = new LinkedHashMap();
            elements = new ArrayList();
            lowerLimit = 60.0;
            upperLimit = 200.0;
            useLimits = true;
            resourceSplitValue = 30;
            dutyHoursSplitValue = 10;
            ApplyProperties(ipp);
        }

        /// <summary>
        /// Orders nodes by importance, highest first.
        /// </summary>
        public static Comparator ImportanceOrder
        {
            get { return importanceComparer; }
        }

        /// <summary>
        /// Orders candidates by the value the deputy's c method returns for their member, highest
        /// first.
        /// </summary>
        public static Comparator ResourceCostOrder
        {
            get { return resourceCostComparer; }
        }

        /// <summary>
        /// Orders candidates by their member's GetDrivingCost, lowest first.
        /// </summary>
        public static Comparator DistanceOrder
        {
            get { return distanceComparer; }
        }

        /// <summary>
        /// Orders candidates by GetDrivingCost plus a weighted centre shift, as computed in
        /// CompareWeighted.
        /// </summary>
        public static Comparator WeightedDistanceOrder
        {
            get { return weightedDistanceComparer; }
        }

        /// <summary>
        /// Gives the same ascending GetDrivingCost order as DistanceOrder, through its own
        /// comparator instance.
        /// </summary>
        public static Comparator NearestFirstOrder
        {
            get { return nearestFirstComparer; }
        }

        public static void InitializeTypes()
        {
        }

        /// <summary>
        /// Stores the source that BuildSectors later asks for a centroid factory. It must run
        /// before PlanClusters whenever resources are passed in.
        /// </summary>
        public virtual void ApplyPlan(IClusterSource icacfm)
        {
            this.clusterSource = icacfm;
        }

        /// <summary>
        /// Returns the field itself rather than a copy. Before the first PlanClusters call it is
        /// the empty list made in the constructor.
        /// </summary>
        public virtual List GetElements()
        {
            return elements;
        }

        /// <summary>
        /// When some node has a preferred day, the first passes open only its preferred day and
        /// then the neighbouring days, and the last pass opens all of them.
        /// </summary>
        private const int PreferredDayPasses = 3;

        /// <summary>
        /// Cuts the resources into sectors around the node centre; each sector becomes a cluster
        /// with its own deputy. The nodes (pillars included, each once) are then offered to all
        /// clusters, most important first, over the preferred-day passes, within the lower and
        /// upper limit (or 100 percent each when limits are off). Nodes no cluster took are
        /// force-realized; those that still fail stay in GetElements and are marked implausible.
        /// </summary>
        public virtual List PlanClusters(IEntityCostAssessor assessor, ClusterCog resourceCog, ClusterCog nodeCog, List resources, List nodes, List pillars)
        {
            java.lang.Class resourceType = ikvm.@internal.ClassLiteral<IResource>.Value;
            java.lang.Class nodeType = ikvm.@internal.ClassLiteral<INode>.Value;
            ArrayList clusters = new ArrayList();
            Iterator sectors = BuildSectors(resources, resourceCog, nodeCog).iterator();
            while (sectors.hasNext())
            {
                AngularSector sector = (AngularSector)sectors.next();
                NodeCluster cluster = new NodeCluster();
                // The deputy reads the resources and the local centre, so both are set first.
                cluster.setResources((List)sector.GetElements().stream().filter(new InstancePredicate(resourceType))
                                                 .map(new ResourceCaster(resourceType)).collect(Collectors.toList()));
                // Every cluster gets the same global resource centre (the resourceCog argument)
                // and the same global node centre. CompareWeighted relies on this when it reads
                // both centres from the first candidate's cluster only.
                cluster.setGlobalResourceClusterCOG(sector.GetOriginCog());
                cluster.setLocalResourceClusterCOG(sector.GetEndCog());
                cluster.setGlobalNodeClusterCOG(nodeCog);
                // The deputy's name is the cluster's zero-based position in the result, so the
                // third sector's deputy is named "2".
                cluster.setDeputyResource(new global::com.draravan.jopt.framework.analyze.clustering.cluster.DeputyClusters.DeputyCluster(cluster, java.lang.Integer.toString(clusters.size())));
                clusters.add(cluster);
            }
            // The LinkedHashSet keeps input order and drops pillars that are also listed in nodes,
            // so each stop is offered once. Items that are not INode are filtered out on the next
            // line.
            LinkedHashSet candidates = new LinkedHashSet(nodes);
            candidates.addAll(pillars);
            List nodeList = (List)candidates.stream().filter(new InstancePredicate(nodeType)).map(new NodeCaster(nodeType))
                                            .collect(Collectors.toList());
            // Three passes run when at least one node has a preferred day. Otherwise one pass
            // runs, and ActivatePreferredDutyHours changes no node during it.
            int passes = nodeList.stream().anyMatch(new PreferredDayPredicate()) ? PreferredDayPasses : 1;
            // With useLimits off, both limits are 100 percent, which is also what the forced
            // attempt in RealizeCandidates uses.
            double firstLimit = useLimits ? lowerLimit : 100.0;
            double secondLimit = useLimits ? upperLimit : 100.0;
            // On the first pass pending is nodeList itself, so the importance sort reorders
            // nodeList in place. Later passes work on fresh lists built from the keys of
            // pendingCandidates.
            List pending = nodeList;
            // The loop stops after the last pass or as soon as no node is left pending, whichever
            // comes first.
            for (int pass = 0; pass < passes && !pending.isEmpty(); pass++)
            {
                // Highest importance comes first. CreateMembers keeps this order, and the later
                // distance sort in AssignCluster is stable, so importance still decides between
                // members that distanceComparer rates equal.
                Collections.sort(pending, importanceComparer);
                // Restricts each preferred-day node's duty hours for this pass before any deputy
                // tests it. Pass 0 opens delta 0 only, pass 1 opens deltas up to 1, and the last
                // pass resets every node to all its duty hours.
                pending.forEach(new ElementAssigner(pass, passes));
                // Returns the nodes still in pendingCandidates after this pass, that is, nodes
                // that no cluster has accepted so far.
                pending = AssignToClusters(assessor, clusters, pending, firstLimit, secondLimit, clusterCandidates, pendingCandidates);
                // Settled claims are done; only the rejected stops carry over to the next pass.
                clusterCandidates.clear();
            }
            // Each node still pending after the last pass gets one forced attempt, and the nodes
            // that fail become the new elements list.
            RealizeElements(assessor, pendingCandidates);
            // Cleared so that a later PlanClusters call on the same instance starts with no
            // recorded rejections. clusterCandidates is already empty at this point.
            pendingCandidates.clear();
            if (!elements.isEmpty())
            {
                // The implausibility boost happens as a side effect inside the stream's map step.
                // It runs because collect consumes the stream, whatever the log level is.
                List ids = (List)elements.stream().map(new ImplausibilityBooster()).map(new IdMapper()).collect(Collectors.toList());
                logger.debug("Not realized: " + ids);
            }
            // Clears the temporary duty-hour activation on every node, including nodes that were
            // never restricted, so no node leaves PlanClusters limited to its preferred days.
            nodeList.forEach(new DutyHoursResetter());
            clusters.forEach(new ClusterLogger());
            return clusters;
        }

        private IClusterSource GetClusterSource()
        {
            return clusterSource;
        }

        private void ApplyProperties(IPropertyProvider ipp)
        {
            // Only positive values replace the defaults. A zero or negative setting keeps 30 and
            // 10, which also keeps the divisors in SplitIntoGroups and SplitDutyHours non-zero.
            if (ipp.getPropertyProviderHelper().getjOptClusterResourceSplitValue() > 0)
            {
                resourceSplitValue = ipp.getPropertyProviderHelper().getjOptClusterResourceSplitValue();
            }
            if (ipp.getPropertyProviderHelper().getjOptClusterResourceDutyHoursSplitValue() > 0)
            {
                dutyHoursSplitValue = ipp.getPropertyProviderHelper().getjOptClusterResourceDutyHoursSplitValue();
            }
        }

        /// <summary>
        /// Tries each remaining rejection list once at full limits and keeps only the nodes that
        /// still fail.
        /// </summary>
        private void RealizeElements(IEntityCostAssessor assessor, Map candidateMap)
        {
            // CandidateEvaluator returns null for a node that was force-realized and returns the
            // node itself otherwise. The non-null filter therefore leaves only the failures.
            List list = (List)candidateMap.values().stream().map(new CandidateEvaluator(assessor))
                                                   .filter(new NonNullElementFilter()).collect(Collectors.toList());
            elements = list;
        }

        private void PrepareClusters(List clusters)
        {
        }

        private void PrepareElements(List nodes, List resources)
        {
        }

        /// <summary>
        /// Orders clusters by the number of nodes they already hold, fewest first.
        /// </summary>
        private static int CompareBySize(IElementsCluster first, IElementsCluster second)
        {
            return java.lang.Integer.compare(first.getNodes().size(), second.getNodes().size());
        }

        private static void AssignCluster(List elementList, IEntityCostAssessor assessor, double firstLimit, double secondLimit,
                                          Map accepted, Map pending, IElementsCluster cluster)
        {
            // Each element is measured from this cluster's local resource centre, so the same node
            // gets a different member for every cluster.
            List members = CreateMembers(cluster, elementList);
            // Members are offered to the deputy in distanceComparer order. The stable sort keeps
            // the importance order from PlanClusters among members that compare equal.
            Collections.sort(members, ClusterMember.distanceComparer);
            AssignMembers(assessor, cluster, members, firstLimit, secondLimit, accepted, pending);
        }

        private static void AssignMember(IEntityCostAssessor assessor, IElementsCluster cluster, ClusterMember member,
                                         double firstLimit, double secondLimit, Map accepted, Map pending)
        {
            // Asks this cluster's deputy whether it takes the member within the pass limits. The
            // trailing false and 0.0 differ from the forced call in RealizeCandidates, which
            // passes true and 0.2.
            bool isAccepted = cluster.getDeputyResource().a(assessor, member, firstLimit, secondLimit, false, 0.0);
            // After every call a node sits in at most one of the two maps: in accepted, if some
            // cluster took it this pass, or in pending, if every cluster that has seen it so far
            // refused it.
            CandidateList existing = (CandidateList)accepted.get(member.Element());
            if (existing == null)
            {
                // First acceptance of this node in the pass. Any rejection recorded earlier, in
                // this pass or an earlier one, is dropped, and a new accepted list starts with
                // this cluster.
                if (isAccepted)
                {
                    lock (pending)
                    {
                        pending.remove(member.Element());
                    }
                    lock (accepted)
                    {
                        accepted.put(member.Element(), new CandidateList(cluster, member));
                    }
                }
                else
                {
                    // Rejected, and not accepted anywhere yet. This cluster is added to the node's
                    // rejection list, and the list is created on the node's first rejection.
                    lock (pending)
                    {
                        CandidateList waiting = (CandidateList)pending.get(member.Element());
                        if (waiting == null)
                        {
                            pending.put(member.Element(), new CandidateList(cluster, member));
                        }
                        else
                        {
                            waiting.AddCandidate(cluster, member);
                        }
                    }
                }
            }
            else if (isAccepted)
            {
                // Another cluster already took this node in this pass, so this cluster joins the
                // accepted list and the node becomes a conflict for ResolveConflicts. A rejection
                // in this situation records nothing, because the node is already placed.
                lock (pending)
                {
                    pending.remove(member.Element());
                }
                lock (existing)
                {
                    existing.AddCandidate(cluster, member);
                }
            }
        }

        private static void AssignMembers(IEntityCostAssessor assessor, IElementsCluster cluster, List members,
                                          double firstLimit, double secondLimit, Map accepted, Map pending)
        {
            // Members are handed to AssignMember one at a time in list order, so each decision
            // sees the map updates made for earlier members.
            Iterator enumerator = members.iterator();
            while (enumerator.hasNext())
            {
                ClusterMember member = (ClusterMember)enumerator.next();
                AssignMember(assessor, cluster, member, firstLimit, secondLimit, accepted, pending);
            }
        }

        private static List AssignToClusters(IEntityCostAssessor assessor, List clusters, List elementList,
                                             double firstLimit, double secondLimit, Map accepted, Map pending)
        {
            // Each cluster, in list order, sees every element. A node can therefore collect
            // several accepting clusters and several rejecting ones before conflicts are resolved.
            clusters.forEach(new ClusterAssignmentConsumer(elementList, assessor, firstLimit, secondLimit, accepted, pending));
            // Conflicts are resolved with the joint-visit radius read from the assessor's property
            // provider, a value in metres.
            ResolveConflicts(clusters, accepted,
                             assessor.getPropertyProvider().getPropertyProviderHelper().getJointVisitDurationMaxRadiusMeter());
            // The returned list is a new ArrayList of the pending keys and is what the next pass
            // iterates. pendingCandidates itself persists and keeps growing across passes.
            return new ArrayList(pending.keySet());
        }

        private static void ResolveConflicts(List clusters, Map accepted, double radius)
        {
            // Walks this pass's accepted map in insertion order and settles each conflicting node
            // in turn. The map entries are left unchanged, and only the clusters are updated.
            accepted.entrySet().stream().filter(new UnassignedEntryFilter()).forEach(new EntryProcessor(radius));
        }

        /// <summary>
        /// Lists are created with one candidate and only grow, so "not exactly one" means two or
        /// more accepting clusters.
        /// </summary>
        private static bool HasMultipleCandidates(Map.Entry entry)
        {
            return !(((CandidateList)entry.getValue()).GetCandidateCount() == 1);
        }

        private static void ReassignEntry(double radius, Map.Entry entry)
        {
            IOptimizationElement element = (IOptimizationElement)entry.getKey();
            CandidateList candidateList = (CandidateList)entry.getValue();
            if ("N_2955".Equals(element.getId()))
            {
                java.lang.System.@out.println("XXX");
            }
            List candidates = candidateList.GetCandidates();
            // Candidates are ranked by weightedDistanceComparer, which with its current weight
            // gives plain GetDrivingCost order, lowest first.
            List sorted = (List)candidates.stream().sorted(weightedDistanceComparer).collect(Collectors.toList());
            List nearby = new ArrayList();
            // A joint-visit node prefers a cluster that already holds another joint-visit node
            // within radius, and the first such cluster in ranked order wins. If there is none, or
            // the node does not use joint-visit duration, the overall first candidate wins.
            if (element is INode && ((INode)element).isUseJointVisitDuration())
            {
                nearby = (List)sorted.stream().filter(new NearbyCandidateFilter(element, radius))
                                     .collect(Collectors.toList());
            }
            IElementsCluster target;
            if (!nearby.isEmpty())
            {
                target = ((ClusterCandidate)nearby.get(0)).GetCluster();
            }
            else
            {
                target = ((ClusterCandidate)sorted.get(0)).GetCluster();
            }
            // The winner is marked as not having lost a node. Every other accepting cluster is
            // then made to give the node up.
            target.setLostNodeDuringPokering(false);
            // With candidates A at cost 900, B at 400 and C at 650 and no joint-visit preference,
            // B wins and A and C each release the node. Releasing skips the winner by reference
            // comparison.
            candidates.forEach(new CandidateReleaser(target));
        }

        private static void ReleaseCandidate(IElementsCluster target, ClusterCandidate candidate)
        {
            IElementsCluster owner = candidate.GetCluster();
            if (owner != target)
            {
                // The losing cluster is flagged as having lost a node even when
                // removeCollectedNode removes nothing. Only an actual removal also marks the
                // member as removed and passes it to the deputy's d method.
                bool removed = owner.removeCollectedNode(candidate.GetDistance().Element());
                owner.setLostNodeDuringPokering(true);
                if (removed)
                {
                    owner.markClusterMemeberAsRemoved(candidate.GetDistance());
                    owner.getDeputyResource().d(candidate.GetDistance());
                }
            }
        }

        private static IOptimizationElement RealizeCandidates(IEntityCostAssessor assessor, CandidateList candidateList)
        {
            // The list holds every cluster that rejected this node across all passes, one entry
            // per rejection, so it always has at least one entry.
            List list = candidateList.GetCandidates();
            double bestCost = double.MaxValue;
            IElementsCluster bestCluster = null;
            ClusterMember bestMember = null;
            Iterator enumerator = list.iterator();
            while (enumerator.hasNext())
            {
                ClusterCandidate candidate = (ClusterCandidate)enumerator.next();
                // Only members with both flags set qualify. Among them the lowest GetDrivingCost
                // wins, and the strict less-than keeps the earlier candidate when two costs tie.
                if (candidate.GetDistance().HasBothFlags())
                {
                    // Candidates costing 700 with both flags, 300 with one flag missing and 500
                    // with both flags end with the 500 candidate chosen.
                    double cost = (double)candidate.GetDistance().GetDrivingCost();
                    if (cost < bestCost)
                    {
                        bestCost = cost;
                        bestCluster = candidate.GetCluster();
                        bestMember = candidate.GetDistance();
                    }
                }
            }
            // Every candidate in one list belongs to the same element, so the first entry names
            // the node.
            IOptimizationElement first = ((ClusterCandidate)list.get(0)).GetDistance().Element();
            if (bestCluster != null && bestMember != null)
            {
                // The forced attempt uses 100 percent for both limits and passes true and 0.2 to
                // the deputy. On acceptance, null is returned so the node drops out of the
                // failures.
                if (bestCluster.getDeputyResource().a(assessor, bestMember, 100.0, 100.0, true, 0.2))
                {
                    logger.debug("Node" + first.getId() + " was force realized.");
                    return null;
                }
                logger.debug("Node" + first.getId() + " was NOT force realized.");
                return first;
            }
            // No candidate had both flags, so no forced attempt is made and the node counts as not
            // realized.
            logger.debug("Node" + first.getId() + " was not realized.");
            return first;
        }

        /// <summary>
        /// Ascending by GetDrivingCost; for the same two candidates it returns the same result as
        /// CompareByDistance.
        /// </summary>
        private static int CompareNearestFirst(ClusterCandidate first, ClusterCandidate second)
        {
            double firstCost = (double)first.GetDistance().GetDrivingCost();
            double secondCost = (double)second.GetDistance().GetDrivingCost();
            return java.lang.Double.compare(firstCost, secondCost);
        }

        private static int CompareByDistance(ClusterCandidate first, ClusterCandidate second)
        {
            double firstCost = (double)first.GetDistance().GetDrivingCost();
            double secondCost = (double)second.GetDistance().GetDrivingCost();
            return java.lang.Double.compare(firstCost, secondCost);
        }

        private static int CompareWeighted(ClusterCandidate first, ClusterCandidate second)
        {
            // With weight at -0.0, each shift term multiplies to zero and the result follows plain
            // GetDrivingCost. Costs 400 and 900 with shifts of 2000 and -500 still compare as 400
            // against 900.
            double weight = -0.0;
            double firstCost = (double)first.GetDistance().GetDrivingCost();
            double secondCost = (double)second.GetDistance().GetDrivingCost();
            // The global node and resource centres are read from the first candidate's cluster
            // only. PlanClusters gives every cluster the same two centres, so either candidate
            // would yield the same values.
            ClusterCog globalNodeCog = first.GetCluster().getGlobalNodeClusterCOG();
            ClusterCog globalResourceCog = first.GetCluster().getGlobalResourceClusterCOG();
            ClusterCog firstLocalCog = first.GetCluster().getLocalResourceClusterCOG();
            ClusterCog secondLocalCog = second.GetCluster().getLocalResourceClusterCOG();
            NodeEdgeConnector.PolarResult globalOffset = NodeEdgeConnector.distancePlacePlaceFlatEarthPolar(
                globalNodeCog.GetLongitude(), globalNodeCog.GetLatitude(), globalResourceCog.GetLongitude(), globalResourceCog.GetLatitude());
            NodeEdgeConnector.PolarResult firstOffset = NodeEdgeConnector.distancePlacePlaceFlatEarthPolar(
                globalNodeCog.GetLongitude(), globalNodeCog.GetLatitude(), firstLocalCog.GetLongitude(), firstLocalCog.GetLatitude());
            NodeEdgeConnector.PolarResult secondOffset = NodeEdgeConnector.distancePlacePlaceFlatEarthPolar(
                globalNodeCog.GetLongitude(), globalNodeCog.GetLatitude(), secondLocalCog.GetLongitude(), secondLocalCog.GetLatitude());
            // A shift is positive when the cluster's local centre lies nearer the node centre than
            // the global resource centre does. Offsets of 3000 and 1800 metres give a shift of
            // 1200.
            double firstShift = (double)(globalOffset.distanceMeters - firstOffset.distanceMeters);
            double secondShift = (double)(globalOffset.distanceMeters - secondOffset.distanceMeters);
            firstCost = firstCost + weight * firstShift;
            secondCost = secondCost + weight * secondShift;
            return java.lang.Double.compare(firstCost, secondCost);
        }

        private static int CompareByResourceCost(ClusterCandidate first, ClusterCandidate second)
        {
            double firstCost = (double)first.GetCluster().getDeputyResource().c(ClusterCandidate.ReadDistance(first));
            double secondCost = (double)second.GetCluster().getDeputyResource().c(ClusterCandidate.ReadDistance(second));
            // The arguments are swapped in the final compare, which gives descending order: deputy
            // values 5 and 8 put the candidate with 8 first.
            return java.lang.Double.compare(secondCost, firstCost);
        }

        private static List CreateMembers(IElementsCluster cluster, List elementList)
        {
            // The list is presized to the element count, and members are added in element order.
            ArrayList members = new ArrayList(elementList.size());
            elementList.forEach(new ElementPlacer(cluster, members));
            return members;
        }

        private static void AddMember(IElementsCluster cluster, List members, IOptimizationElement element)
        {
            // The polar result runs from the element to the cluster's local resource centre. This
            // is the reverse of BuildSectors, which measures from the node centre out to each
            // resource.
            NodeEdgeConnector.PolarResult polar = NodeEdgeConnector.distancePlacePlaceFlatEarthPolar(
                element.getLongitude(), element.getLatitude(),
                cluster.getLocalResourceClusterCOG().GetLongitude(), cluster.getLocalResourceClusterCOG().GetLatitude());
            members.add(new ClusterMember(element, polar));
        }

        private List BuildSectors(List elementList, ClusterCog origin, ClusterCog center)
        {
            // The node centre's mean distance is used twice: as the ring width here, and in
            // SplitByAngle as the arc length one angular slice may span.
            double width = (double)center.GetMeanDistance();
            List members = new ArrayList();
            Iterator enumerator = elementList.iterator();
            while (enumerator.hasNext())
            {
                IOptimizationElement element = (IOptimizationElement)enumerator.next();
                // Each resource is measured from the node centre. Below, the member's
                // GetDrivingCost serves as its radial value, and GetDrivingDistance is treated as
                // an angle in degrees, wrapped at 360 in AddCluster.
                NodeEdgeConnector.PolarResult polar = NodeEdgeConnector.distancePlacePlaceFlatEarthPolar(
                    center.GetLongitude(), center.GetLatitude(), element.getLongitude(), element.getLatitude());
                members.add(new ClusterMember(element, polar));
            }
            // No resources means no rings and no sectors, so PlanClusters then builds no clusters.
            if (members.isEmpty())
                return new ArrayList();
            Collections.sort(members, ClusterMember.distanceComparer);

            // The first ring starts at the first member's value and takes that member's angle as
            // its reference. Each ring's distance is its start plus half the width, its midline.
            double ringStart = (double)((IClusterCandidate)members.get(0)).GetDrivingCost();
            double ringAngle = (double)((IClusterCandidate)members.get(0)).GetDrivingDistance();
            AngularSector ring = new AngularSector(this);
            ring.SetDistance(ringStart + width / 2.0);
            ring.SetAngle(ringAngle);
            List rings = new ArrayList();
            IClusterCandidate last = (IClusterCandidate)members.get(members.size() - 1);
            Iterator memberEnumerator = members.iterator();
            // With width 1000 and values 200, 700, 1300, 1400 and 2600 in sorted order, the rings
            // are {200, 700} at distance 700, {1300, 1400} at 1800 and {2600} at 3100. A ring
            // closes only when a member reaches its start plus the width.
            while (memberEnumerator.hasNext())
            {
                IClusterCandidate candidate = (IClusterCandidate)memberEnumerator.next();
                if (candidate.GetDrivingCost() < ringStart + width)
                {
                    ring.AddCluster(candidate);
                }
                else
                {
                    // A ring is stored once the next member opens a new one. The empty check
                    // covers a first member that already fails its own ring, which happens when
                    // the width is zero or less.
                    if (!ring.GetClusters().isEmpty())
                    {
                        ring.SetDistance(ringStart + width / 2.0);
                        ring.SetAngle(ringAngle);
                        rings.add(ring);
                    }
                    ring = new AngularSector(this);
                    // A new ring takes its start and reference angle from the member that opened
                    // it, and AddCluster measures that member's angular offset against it.
                    ringStart = (double)candidate.GetDrivingCost();
                    ringAngle = (double)candidate.GetDrivingDistance();
                    ring.SetDistance(ringStart + width / 2.0);
                    ring.SetAngle(ringAngle);
                    ring.AddCluster(candidate);
                }
                // No later member ever closes the last ring, so it is flushed here once the final
                // member has been placed.
                if (last == candidate && !rings.contains(ring) && !ring.GetClusters().isEmpty())
                {
                    ring.SetDistance(ringStart + width / 2.0);
                    ring.SetAngle(ringAngle);
                    rings.add(ring);
                }
            }

            List splitRings = new ArrayList();
            for (int i = 0; i < rings.size(); i++)
            {
                // Rings made only of resources are cut into groups of at most resourceSplitValue,
                // and resources with many duty hours are moved out. Rings with any other element
                // pass through whole.
                List parts = SplitSector((AngularSector)rings.get(i), resourceSplitValue, dutyHoursSplitValue);
                splitRings.addAll(parts);
            }

            List sectors = new ArrayList();
            Iterator ringEnumerator = splitRings.iterator();
            while (ringEnumerator.hasNext())
            {
                AngularSector splitRing = (AngularSector)ringEnumerator.next();
                // Each resulting sector is then sliced by angle, so that no slice spans more than
                // the width along its arc.
                List parts = SplitByAngle(splitRing, width);
                sectors.addAll(parts);
            }

            Iterator sectorEnumerator = sectors.iterator();
            while (sectorEnumerator.hasNext())
            {
                AngularSector sector = (AngularSector)sectorEnumerator.next();
                // Every final sector gets its end centre from the centroid factory over its
                // elements and the common resource centre as origin. This is the step that needs
                // ApplyPlan to have run.
                ClusterCog endCog = GetClusterSource().GetCentroidFactory().a(sector.GetElements());
                sector.SetEndCog(endCog);
                sector.SetOriginCog(origin);
            }
            return sectors;
        }

        private List SplitByAngle(AngularSector sector, double width)
        {
            List result = new ArrayList();
            if (sector.GetClusters().size() > 1)
            {
                // Members are reordered in place by ClusterMember.deltaComparer and walked in that
                // order. A group closes when a member's offset exceeds the group's first offset by
                // more than maxAngle.
                Collections.sort(sector.GetClusters(), ClusterMember.deltaComparer);
                double distance = (double)sector.GetDistance();
                // maxAngle is the angle in degrees whose arc at the sector's distance equals
                // width. For width 1000 and distance 5000, the circumference is about 31416 and
                // one degree is about 87.3, so maxAngle is about 11.5 degrees.
                double maxAngle = width / (6.283185307179586 * distance / 360.0);
                // Groups made here carry no distance, angle or centres. BuildSectors assigns the
                // centres to every final sector afterwards.
                AngularSector current = new AngularSector(this);
                // The first group runs from its first member's offset, like every later group.
                double startAngle = (double)((IClusterCandidate)sector.GetClusters().get(0)).GetDrivingTime();
                Iterator enumerator = sector.GetClusters().iterator();
                while (enumerator.hasNext())
                {
                    IClusterCandidate candidate = (IClusterCandidate)enumerator.next();
                    // The offset is read before AddCluster runs. AddCluster then rewrites it
                    // against the new group's angle, which is still 0 for a fresh AngularSector.
                    if (candidate.GetDrivingTime() - startAngle > maxAngle)
                    {
                        if (!current.GetClusters().isEmpty())
                        {
                            result.add(current);
                        }
                        current = new AngularSector(this);
                        startAngle = (double)candidate.GetDrivingTime();
                        current.AddCluster(candidate);
                    }
                    else
                    {
                        current.AddCluster(candidate);
                    }
                    // Flushes the final group, the same way BuildSectors flushes its last ring.
                    if (sector.GetClusters().get(sector.GetClusters().size() - 1) == candidate
                        && !result.contains(current) && !current.GetClusters().isEmpty())
                    {
                        result.add(current);
                    }
                }
            }
            else if (!sector.GetClusters().isEmpty())
            {
                // A sector with one member is kept as it is. An empty sector, such as the rest
                // sector SeparateLargeResources leaves when every resource is heavy, is dropped
                // here.
                result.add(sector);
            }
            return result;
        }

        private List SplitSector(AngularSector sector, int resourceLimit, int dutyLimit)
        {
            List clusters = AngularSector.ReadClusters(sector);
            // Splitting applies only when every member's element is a resource. That also
            // guarantees the IResource casts in the duty-hour filters that run later.
            bool onlyResources = clusters.stream().allMatch(new ResourceClusterFilter());
            if (!onlyResources)
            {
                return new ArrayList(Collections.singletonList(sector));
            }
            // The sector is split by count first. Each count group then has its heavy resources
            // separated, and the resulting lists are flattened into one.
            List groups = SplitIntoGroups(sector, clusters, resourceLimit);
            return (List)groups.stream().map(new GroupSplitMapper(this, dutyLimit)).flatMap(new ListStreamer())
                               .collect(Collectors.toList());
        }

        private AngularSector CreateSingleSector(AngularSector sector, IClusterCandidate candidate)
        {
            // Copies the parent's angle, distance and both centres, so a resource moved out on its
            // own keeps the parent's placement.
            AngularSector single = new AngularSector(this);
            single.SetAngle(sector.GetAngle());
            single.SetDistance(sector.GetDistance());
            single.SetOriginCog(sector.GetOriginCog());
            single.SetEndCog(sector.GetEndCog());
            ArrayList list = new ArrayList();
            list.add(candidate);
            AngularSector.AssignClusters(single, list);
            return single;
        }

        private List SplitIntoGroups(AngularSector sector, List clusters, int size)
        {
            if (clusters.size() <= size)
            {
                return new ArrayList(Collections.singletonList(sector));
            }
            // Groups are consecutive chunks in member order. 65 members with size 30 give two full
            // groups, members 0 to 29 and 30 to 59, and a rest group of 5.
            int groupCount = clusters.size() / size;
            int rest = clusters.size() % size;
            ArrayList groups = new ArrayList();
            for (int i = 0; i < groupCount; i++)
            {
                AngularSector group = new AngularSector(this);
                group.SetAngle(sector.GetAngle());
                group.SetDistance(sector.GetDistance());
                group.SetOriginCog(sector.GetOriginCog());
                group.SetEndCog(sector.GetEndCog());
                // subList returns views onto the sector's own member list, so the groups share
                // that list's elements in place.
                AngularSector.AssignClusters(group, sector.GetClusters().subList(i * size, (i + 1) * size));
                groups.add(group);
            }
            if (rest > 0)
            {
                AngularSector group = new AngularSector(this);
                group.SetAngle(sector.GetAngle());
                group.SetDistance(sector.GetDistance());
                group.SetOriginCog(sector.GetOriginCog());
                group.SetEndCog(sector.GetEndCog());
                AngularSector.AssignClusters(group, sector.GetClusters().subList(groupCount * size, groupCount * size + rest));
                groups.add(group);
            }
            return groups;
        }

        private List SplitByDutyHours(AngularSector sector, int size)
        {
            // Each resource member becomes one member per duty-hour slice, and the flattened list
            // is chunked by size like SplitIntoGroups, but with no early return for short lists.
            // Seven members with size 10 give one group of 7, and an empty list gives no group.
            List list = (List)sector.GetClusters().stream().map(new ResourceSplitMapper(this, size))
                                    .flatMap(new ListStreamer()).collect(Collectors.toList());
            int groupCount = list.size() / size;
            int rest = list.size() % size;
            ArrayList groups = new ArrayList();
            for (int i = 0; i < groupCount; i++)
            {
                AngularSector group = new AngularSector(this);
                group.SetAngle(sector.GetAngle());
                group.SetDistance(sector.GetDistance());
                group.SetOriginCog(sector.GetOriginCog());
                group.SetEndCog(sector.GetEndCog());
                AngularSector.AssignClusters(group, list.subList(i * size, (i + 1) * size));
                groups.add(group);
            }
            if (rest > 0)
            {
                AngularSector group = new AngularSector(this);
                group.SetAngle(sector.GetAngle());
                group.SetDistance(sector.GetDistance());
                group.SetOriginCog(sector.GetOriginCog());
                group.SetEndCog(sector.GetEndCog());
                AngularSector.AssignClusters(group, list.subList(groupCount * size, groupCount * size + rest));
                groups.add(group);
            }
            return groups;
        }

        private List SeparateLargeResources(int limit, AngularSector sector)
        {
            // Swaps the argument order for GroupSplitMapper, which passes the limit first.
            return this.SeparateLargeResources(sector, limit);
        }

        private List SeparateLargeResources(AngularSector sector, int limit)
        {
            // The two filters are complementary, more than limit against at most limit duty hours,
            // so each resource lands in exactly one list. With limit 10, resources with 4, 12 and
            // 10 duty hours give a rest sector holding the 4 and the 10, plus one single sector
            // for the 12.
            List large = (List)AngularSector.ReadClusters(sector).stream().filter(new LargeClusterFilter(limit))
                                            .collect(Collectors.toList());
            List small = (List)AngularSector.ReadClusters(sector).stream().filter(new SmallClusterFilter(limit))
                                            .collect(Collectors.toList());
            // With no heavy resources, the sector is returned unchanged in a one-element list.
            if (large.isEmpty())
            {
                return new ArrayList(Collections.singletonList(sector));
            }
            AngularSector rest = new AngularSector(this);
            rest.SetAngle(sector.GetAngle());
            rest.SetDistance(sector.GetDistance());
            rest.SetOriginCog(sector.GetOriginCog());
            rest.SetEndCog(sector.GetEndCog());
            AngularSector.AssignClusters(rest, small);
            List separated = (List)large.stream().map(new ClusterMemberMapper(this, sector)).collect(Collectors.toList());
            ArrayList result = new ArrayList();
            // The rest sector comes first even when it is empty. SplitByAngle discards it later in
            // that case.
            result.add(rest);
            result.addAll(separated);
            return result;
        }

        private List SplitResourceCandidate(int size, IClusterCandidate candidate)
        {
            // Each slice resource is wrapped in a member that reuses the candidate's connector, so
            // every slice keeps the same position data.
            return (List)SplitDutyHours((IResource)candidate.Element(), size).stream()
                             .map(new DutyHoursClusterMapper(candidate)).collect(Collectors.toList());
        }

        private List SplitDutyHours(IResource resource, int size)
        {
            int dutyCount = ((IOptimizationElement)resource).getDutyHours().size();
            // For 25 duty hours and size 10, sliceCount is 2 and rest is 5, giving copies with 10,
            // 10 and 5 duty hours. With fewer than size duty hours, the resource itself is
            // returned uncopied.
            int sliceCount = dutyCount / size;
            int rest = dutyCount % size;
            if (sliceCount == 0)
            {
                return new ArrayList(Collections.singletonList(resource));
            }
            ArrayList slices = new ArrayList();
            for (int i = 0; i < sliceCount; i++)
            {
                // Slices are subList views, in the resource's own duty-hour order.
                slices.add(((IOptimizationElement)resource).getDutyHours().subList(i * size, (i + 1) * size));
            }
            if (rest > 0)
            {
                slices.add(((IOptimizationElement)resource).getDutyHours().subList(sliceCount * size, sliceCount * size + rest));
            }
            return (List)slices.stream().map(new DutySliceMapper(resource)).collect(Collectors.toList());
        }

        private static IResource CopyWithDutyHours(IResource resource, List dutyHours)
        {
            // The copy's id is the resource id followed directly by the start of its first duty
            // hour in milliseconds. The slice must not be empty, and SplitDutyHours only builds
            // slices with at least one entry.
            IResource copy = AbstractBasicCapacityResource.copyWithNewId(resource,
                new java.lang.StringBuilder().append(((IOptimizationElement)resource).getId())
                    .append(((IDutyHours)dutyHours.get(0)).getTimeWindow().getHoursBeginInMillis()).toString());
            ((IOptimizationElement)copy).setDutyHours(dutyHours);
            return copy;
        }

        private static bool IsResourceCandidate(IClusterCandidate candidate)
        {
            return candidate.Element() is IResource;
        }

        private static bool HasFewDutyHours(int limit, IClusterCandidate candidate)
        {
            // Inclusive bound: a resource with exactly limit duty hours stays in the rest sector.
            return ((IOptimizationElement)(IResource)candidate.Element()).getDutyHours().size() <= limit;
        }

        private static bool HasManyDutyHours(int limit, IClusterCandidate candidate)
        {
            return ((IOptimizationElement)(IResource)candidate.Element()).getDutyHours().size() > limit;
        }

        private static ClusterMember CreateResourceMember(IClusterCandidate candidate, IResource resource)
        {
            // Comparer setup on ClusterMember is requested before each member is built.
            ClusterMember.InitializeComparers();
            return new ClusterMember(resource, candidate.GetConnector());
        }

        private static INode BoostImplausibility(IOptimizationElement element)
        {
            // Only nodes reach this method, because elements comes from the INode-filtered list.
            // Any other element would fail the cast.
            INode node = (INode)element;
            node.tempIncreaseImplausibleScore();
            return node;
        }

        private static bool IsWithinRadius(IOptimizationElement element, double radius, INode node)
        {
            double distance = (double)NodeEdgeConnector.distancePlacePlaceFlatEarth(
                ((IOptimizationElement)node).getLongitude(), ((IOptimizationElement)node).getLatitude(),
                element.getLongitude(), element.getLatitude());
            // Strict comparison: a node at exactly radius from the element does not count as
            // nearby.
            return distance < radius;
        }

        /// <summary>
        /// True when the candidate's cluster already holds a joint-visit node closer than radius
        /// to the element.
        /// </summary>
        private static bool IsWithinRadius(IOptimizationElement element, double radius, ClusterCandidate candidate)
        {
            java.lang.Class nodeType = ikvm.@internal.ClassLiteral<INode>.Value;
            return candidate.GetCluster().getNodes().stream().filter(new InstancePredicate(nodeType)).map(new NodeCaster(nodeType))
                            .filter(new JointVisitNodeFilter()).anyMatch(new NearbyNodeFilter(element, radius));
        }

        private static void ActivateDutyHours(int index, int count, IOptimizationElement element)
        {
            // Wrapper whose argument order matches ElementAssigner. The boolean result is
            // discarded.
            ActivatePreferredDutyHours(element, index, count);
        }

        private static bool ActivatePreferredDutyHours(IOptimizationElement element, int index, int count)
        {
            bool activated = false;
            if (element is INode)
            {
                INode node = (INode)element;
                // Before the last pass, a preferred-day node is limited to the duty hours whose
                // delta is at most the pass index. On the last pass, which is also the only pass
                // when passes is 1, the node is just reset to all its duty hours, and nodes
                // without a preferred day are left untouched.
                if (((IOptimizationElement)node).getPreferredHoursInteractionController().hasPreferredDay() && index < count - 1)
                {
                    // Resetting first makes each pass compute its set from the full duty-hour list
                    // rather than from the previous pass's restriction.
                    node.resetDutyHoursTempActivation();
                    List original = node.getOriginalDutyHours();
                    int allowedDelta = GetAllowedDelta(node, index, count);
                    // Indices into getOriginalDutyHours are kept when their delta is within range.
                    // With deltas 0, 1, 2 and 1 for four duty hours, pass 0 keeps index 0 and pass
                    // 1 keeps indices 0, 1 and 3.
                    List active = (List)IntStream.range(0, original.size()).boxed()
                                                 .filter(new PreferredIndexFilter(node, allowedDelta))
                                                 .collect(Collectors.toList());
                    node.tempSetActiveDutyHours(new HashSet(active));
                    activated = true;
                }
                else if (((IOptimizationElement)node).getPreferredHoursInteractionController().hasPreferredDay())
                {
                    node.resetDutyHoursTempActivation();
                }
            }
            return activated;
        }

        private static bool HasPreferredDay(INode node)
        {
            return ((IOptimizationElement)node).getPreferredHoursInteractionController().hasPreferredDay();
        }

        private static int GetAllowedDelta(INode node, int index, int count)
        {
            // Returns the pass index under the same condition that ActivatePreferredDutyHours
            // checks, and otherwise the node's current duty-hour count.
            if (((IOptimizationElement)node).getPreferredHoursInteractionController().hasPreferredDay() && index < count - 1)
                return index;
            return ((IOptimizationElement)node).getDutyHours().size();
        }

        private static bool IsWithinPreferredDelta(INode node, int allowedDelta, java.lang.Integer dutyIndex)
        {
            // Passes the duty-hour index to the controller, which returns its delta, and compares
            // that delta inclusively with the allowed value.
            return ((IOptimizationElement)node).getPreferredHoursInteractionController()
                    .getDeltaPreferreIndex(dutyIndex.intValue()) <= allowedDelta;
        }

        private static int CompareByImportance(INode first, INode second)
        {
            double firstImportance = first.getImportance();
            double secondImportance = second.getImportance();
            // Descending order: importance 5 sorts before importance 2, and equal importances
            // compare as 0 and keep their order under the stable sort.
            return java.lang.Double.compare(secondImportance, firstImportance);
        }

        private static void LogCluster(IElementsCluster cluster)
        {
            logger.debug("Current cluster:");
            logger.debug("Number of SubResources: " + cluster.getResources().size());
            logger.debug("Number of accpeted Nodes: " + cluster.getNodes().size());
        }

        /// <summary>
        /// A set of members that share a reference angle and a radial distance, together with the
        /// origin and end centres that become a cluster's global and local resource centres.
        /// </summary>
        internal class AngularSector
        {
            private double distance;
            private double angle;
            private List clusters;
            private ClusterCog originCog;
            private ClusterCog endCog;
            internal ClusterAssigner owner;

            public AngularSector(ClusterAssigner owner)
            {
                this.owner = owner;
                clusters = new ArrayList();
            }

            private static void CollectElement(List elementList, IClusterCandidate candidate)
            {
                elementList.add(candidate.Element());
            }

            public virtual double GetAngle()
            {
                return angle;
            }

            public virtual List GetClusters()
            {
                return clusters;
            }

            public virtual void SetOriginCog(ClusterCog cog)
            {
                originCog = cog;
            }

            public virtual ClusterCog GetOriginCog()
            {
                return originCog;
            }

            public virtual void SetEndCog(ClusterCog cog)
            {
                endCog = cog;
            }

            public virtual ClusterCog GetEndCog()
            {
                return endCog;
            }

            public virtual void SetAngle(double value)
            {
                angle = value;
            }

            public virtual void SetDistance(double value)
            {
                distance = value;
            }

            public virtual double GetDistance()
            {
                return distance;
            }

            /// <summary>
            /// Stores on the member its shortest angular offset from this sector's angle, wrapping
            /// at 360. Angle 10 and a member value of 350 give a difference of 340, which wraps to
            /// 20, so 20 is stored. The sector's angle must be set before members are added.
            /// </summary>
            public virtual void AddCluster(IClusterCandidate candidate)
            {
                clusters.add(candidate);
                double delta = java.lang.Math.abs(this.GetAngle() - candidate.GetDrivingDistance());
                double wrapped = 360.0 - delta;
                double shortest = delta;
                if (wrapped < delta)
                {
                    shortest = wrapped;
                }
                candidate.SetDrivingTime(shortest);
            }

            /// <summary>
            /// Returns a new list of the members' elements in member order.
            /// </summary>
            public virtual List GetElements()
            {
                ArrayList elementList = new ArrayList();
                GetClusters().forEach(new NodeCollector(elementList));
                return elementList;
            }

            internal static List AssignClusters(AngularSector sector, List clusterList)
            {
                // The sector adopts the given list itself, so later in-place sorts of the sector's
                // members act on that list.
                sector.clusters = clusterList;
                return clusterList;
            }

            internal static List ReadClusters(AngularSector sector)
            {
                return sector.clusters;
            }

            internal sealed class NodeCollector : Consumer
            {
                private readonly List elementList;

                internal NodeCollector(List elementList)
                {
                    this.elementList = elementList;
                }

                public void accept(object s)
                {
                    AngularSector.CollectElement(elementList, (IClusterCandidate)s);
                }

                public Consumer andThen(Consumer s)
                {
                    return Consumer.__DefaultMethods.andThen(this, s);
                }
            }
        }

        /// <summary>
        /// The clusters that accepted, or rejected, one element, each paired with the member
        /// measured from that cluster. The list is never empty, because the constructor adds the
        /// first entry.
        /// </summary>
        internal class CandidateList
        {
            private List candidates;

            public CandidateList(IElementsCluster cluster, ClusterMember member)
            {
                candidates = new ArrayList();
                candidates.add(new ClusterCandidate(cluster, member));
            }

            public virtual List GetCandidates()
            {
                return candidates;
            }

            public virtual void AddCandidate(IElementsCluster cluster, ClusterMember member)
            {
                candidates.add(new ClusterCandidate(cluster, member));
            }

            public virtual int GetCandidateCount()
            {
                return candidates.size();
            }
        }

        /// <summary>
        /// Pairs a cluster with the member for one element as measured from that cluster's local
        /// centre; GetDistance returns that member.
        /// </summary>
        internal class ClusterCandidate
        {
            private IElementsCluster cluster;
            private ClusterMember member;

            public ClusterCandidate(IElementsCluster cluster, ClusterMember member)
            {
                this.cluster = cluster;
                this.member = member;
            }

            public virtual IElementsCluster GetCluster()
            {
                return cluster;
            }

            public virtual ClusterMember GetDistance()
            {
                return member;
            }

            internal static ClusterMember ReadDistance(ClusterCandidate candidate)
            {
                return candidate.member;
            }

            internal static IElementsCluster ReadCluster(ClusterCandidate candidate)
            {
                return candidate.cluster;
            }
        }

        private sealed class InstancePredicate : Predicate
        {
            private readonly java.lang.Class type;

            internal InstancePredicate(java.lang.Class type)
            {
                this.type = type;
            }

            public bool test(object s)
            {
                // Keeps stream items that are instances of the given class.
                return type.isInstance((IOptimizationElement)s);
            }

            public Predicate @and(Predicate s)
            {
                return Predicate.__DefaultMethods.and(this, s);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            public Predicate @or(Predicate s)
            {
                return Predicate.__DefaultMethods.or(this, s);
            }
        }

        private sealed class ResourceCaster : Function
        {
            private readonly java.lang.Class type;

            internal ResourceCaster(java.lang.Class type)
            {
                this.type = type;
            }

            public object apply(object s)
            {
                return (IResource)type.cast((IOptimizationElement)s);
            }

            public Function compose(Function s)
            {
                return Function.__DefaultMethods.compose(this, s);
            }

            public Function andThen(Function s)
            {
                return Function.__DefaultMethods.andThen(this, s);
            }
        }

        private sealed class ClusterCopier : Function
        {
            internal ClusterCopier()
            {
            }

            public object apply(object s)
            {
                return ((IElementsCluster)s).shallowCopy();
            }

            public Function compose(Function s)
            {
                return Function.__DefaultMethods.compose(this, s);
            }

            public Function andThen(Function s)
            {
                return Function.__DefaultMethods.andThen(this, s);
            }
        }

        private sealed class NodeCaster : Function
        {
            private readonly java.lang.Class type;

            internal NodeCaster(java.lang.Class type)
            {
                this.type = type;
            }

            public object apply(object s)
            {
                return (INode)type.cast((IOptimizationElement)s);
            }

            public Function compose(Function s)
            {
                return Function.__DefaultMethods.compose(this, s);
            }

            public Function andThen(Function s)
            {
                return Function.__DefaultMethods.andThen(this, s);
            }
        }

        private sealed class PreferredDayPredicate : Predicate
        {
            internal PreferredDayPredicate()
            {
            }

            public bool test(object s)
            {
                return HasPreferredDay((INode)s);
            }

            public Predicate @and(Predicate s)
            {
                return Predicate.__DefaultMethods.and(this, s);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            public Predicate @or(Predicate s)
            {
                return Predicate.__DefaultMethods.or(this, s);
            }
        }

        /// <summary>
        /// Carries the pass index and pass count into ActivateDutyHours for each node in the
        /// pending list.
        /// </summary>
        private sealed class ElementAssigner : Consumer
        {
            private readonly int index;
            private readonly int count;

            internal ElementAssigner(int index, int count)
            {
                this.index = index;
                this.count = count;
            }

            public void accept(object s)
            {
                ActivateDutyHours(index, count, (IOptimizationElement)s);
            }

            public Consumer andThen(Consumer s)
            {
                return Consumer.__DefaultMethods.andThen(this, s);
            }
        }

        private sealed class ClusterNodeReset : Consumer
        {
            internal ClusterNodeReset()
            {
            }

            public void accept(object s)
            {
                ((IElementsCluster)s).resetNodes();
            }

            public Consumer andThen(Consumer s)
            {
                return Consumer.__DefaultMethods.andThen(this, s);
            }
        }

        private sealed class IdMapper : Function
        {
            internal IdMapper()
            {
            }

            public object apply(object s)
            {
                return ((IOptimizationElement)s).getId();
            }

            public Function compose(Function s)
            {
                return Function.__DefaultMethods.compose(this, s);
            }

            public Function andThen(Function s)
            {
                return Function.__DefaultMethods.andThen(this, s);
            }
        }

        private sealed class ImplausibilityBooster : Function
        {
            internal ImplausibilityBooster()
            {
            }

            public object apply(object s)
            {
                return BoostImplausibility((IOptimizationElement)s);
            }

            public Function compose(Function s)
            {
                return Function.__DefaultMethods.compose(this, s);
            }

            public Function andThen(Function s)
            {
                return Function.__DefaultMethods.andThen(this, s);
            }
        }

        private sealed class DutyHoursResetter : Consumer
        {
            internal DutyHoursResetter()
            {
            }

            public void accept(object s)
            {
                ((INode)s).resetDutyHoursTempActivation();
            }

            public Consumer andThen(Consumer s)
            {
                return Consumer.__DefaultMethods.andThen(this, s);
            }
        }

        private sealed class ClusterLogger : Consumer
        {
            internal ClusterLogger()
            {
            }

            public void accept(object s)
            {
                LogCluster((IElementsCluster)s);
            }

            public Consumer andThen(Consumer s)
            {
                return Consumer.__DefaultMethods.andThen(this, s);
            }
        }

        private sealed class PreferredIndexFilter : Predicate
        {
            private readonly INode node;
            private readonly int allowedDelta;

            internal PreferredIndexFilter(INode node, int allowedDelta)
            {
                this.node = node;
                this.allowedDelta = allowedDelta;
            }

            public bool test(object s)
            {
                return IsWithinPreferredDelta(node, allowedDelta, (java.lang.Integer)s);
            }

            public Predicate @and(Predicate s)
            {
                return Predicate.__DefaultMethods.and(this, s);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            public Predicate @or(Predicate s)
            {
                return Predicate.__DefaultMethods.or(this, s);
            }
        }

        private sealed class ResourceSplitMapper : Function
        {
            private readonly ClusterAssigner owner;
            private readonly int size;

            internal ResourceSplitMapper(ClusterAssigner owner, int size)
            {
                this.owner = owner;
                this.size = size;
            }

            public object apply(object s)
            {
                return owner.SplitResourceCandidate(size, (IClusterCandidate)s);
            }

            public Function compose(Function s)
            {
                return Function.__DefaultMethods.compose(this, s);
            }

            public Function andThen(Function s)
            {
                return Function.__DefaultMethods.andThen(this, s);
            }
        }

        /// <summary>
        /// Turns each list into a stream so that flatMap can merge lists of sectors or members into
        /// one stream.
        /// </summary>
        private sealed class ListStreamer : Function
        {
            internal ListStreamer()
            {
            }

            public object apply(object s)
            {
                return ((List)s).stream();
            }

            public Function compose(Function s)
            {
                return Function.__DefaultMethods.compose(this, s);
            }

            public Function andThen(Function s)
            {
                return Function.__DefaultMethods.andThen(this, s);
            }
        }

        private sealed class DutySliceMapper : Function
        {
            private readonly IResource resource;

            internal DutySliceMapper(IResource resource)
            {
                this.resource = resource;
            }

            public object apply(object s)
            {
                return CopyWithDutyHours(resource, (List)s);
            }

            public Function compose(Function s)
            {
                return Function.__DefaultMethods.compose(this, s);
            }

            public Function andThen(Function s)
            {
                return Function.__DefaultMethods.andThen(this, s);
            }
        }

        private sealed class ResourceClusterFilter : Predicate
        {
            internal ResourceClusterFilter()
            {
            }

            public bool test(object s)
            {
                return IsResourceCandidate((IClusterCandidate)s);
            }

            public Predicate @and(Predicate s)
            {
                return Predicate.__DefaultMethods.and(this, s);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            public Predicate @or(Predicate s)
            {
                return Predicate.__DefaultMethods.or(this, s);
            }
        }

        /// <summary>
        /// Applies SeparateLargeResources, with the duty-hour limit, to each count group.
        /// </summary>
        private sealed class GroupSplitMapper : Function
        {
            private readonly ClusterAssigner owner;
            private readonly int limit;

            internal GroupSplitMapper(ClusterAssigner owner, int limit)
            {
                this.owner = owner;
                this.limit = limit;
            }

            public object apply(object s)
            {
                return owner.SeparateLargeResources(limit, (AngularSector)s);
            }

            public Function compose(Function s)
            {
                return Function.__DefaultMethods.compose(this, s);
            }

            public Function andThen(Function s)
            {
                return Function.__DefaultMethods.andThen(this, s);
            }
        }

        private sealed class LargeClusterFilter : Predicate
        {
            private readonly int limit;

            internal LargeClusterFilter(int limit)
            {
                this.limit = limit;
            }

            public bool test(object s)
            {
                return HasManyDutyHours(limit, (IClusterCandidate)s);
            }

            public Predicate @and(Predicate s)
            {
                return Predicate.__DefaultMethods.and(this, s);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            public Predicate @or(Predicate s)
            {
                return Predicate.__DefaultMethods.or(this, s);
            }
        }

        private sealed class SmallClusterFilter : Predicate
        {
            private readonly int limit;

            internal SmallClusterFilter(int limit)
            {
                this.limit = limit;
            }

            public bool test(object s)
            {
                return HasFewDutyHours(limit, (IClusterCandidate)s);
            }

            public Predicate @and(Predicate s)
            {
                return Predicate.__DefaultMethods.and(this, s);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            public Predicate @or(Predicate s)
            {
                return Predicate.__DefaultMethods.or(this, s);
            }
        }

        private sealed class ClusterMemberMapper : Function
        {
            private readonly ClusterAssigner owner;
            private readonly AngularSector sector;

            internal ClusterMemberMapper(ClusterAssigner owner, AngularSector sector)
            {
                this.owner = owner;
                this.sector = sector;
            }

            public object apply(object s)
            {
                return owner.CreateSingleSector(sector, (IClusterCandidate)s);
            }

            public Function compose(Function s)
            {
                return Function.__DefaultMethods.compose(this, s);
            }

            public Function andThen(Function s)
            {
                return Function.__DefaultMethods.andThen(this, s);
            }
        }

        /// <summary>
        /// Runs AssignCluster for one cluster, using the element list, limits and shared maps fixed
        /// for the whole pass.
        /// </summary>
        private sealed class ClusterAssignmentConsumer : Consumer
        {
            private readonly List elementList;
            private readonly IEntityCostAssessor assessor;
            private readonly double firstLimit;
            private readonly double secondLimit;
            private readonly Map accepted;
            private readonly Map pending;

            internal ClusterAssignmentConsumer(List elementList, IEntityCostAssessor assessor, double firstLimit,
                                               double secondLimit, Map accepted, Map pending)
            {
                this.elementList = elementList;
                this.assessor = assessor;
                this.firstLimit = firstLimit;
                this.secondLimit = secondLimit;
                this.accepted = accepted;
                this.pending = pending;
            }

            public void accept(object s)
            {
                AssignCluster(elementList, assessor, firstLimit, secondLimit, accepted, pending, (IElementsCluster)s);
            }

            public Consumer andThen(Consumer s)
            {
                return Consumer.__DefaultMethods.andThen(this, s);
            }
        }

        /// <summary>
        /// Keeps entries of the accepted map whose list holds anything other than exactly one
        /// candidate.
        /// </summary>
        private sealed class UnassignedEntryFilter : Predicate
        {
            internal UnassignedEntryFilter()
            {
            }

            public bool test(object s)
            {
                return HasMultipleCandidates((Map.Entry)s);
            }

            public Predicate @and(Predicate s)
            {
                return Predicate.__DefaultMethods.and(this, s);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            public Predicate @or(Predicate s)
            {
                return Predicate.__DefaultMethods.or(this, s);
            }
        }

        private sealed class EntryProcessor : Consumer
        {
            private readonly double radius;

            internal EntryProcessor(double radius)
            {
                this.radius = radius;
            }

            public void accept(object s)
            {
                ReassignEntry(radius, (Map.Entry)s);
            }

            public Consumer andThen(Consumer s)
            {
                return Consumer.__DefaultMethods.andThen(this, s);
            }
        }

        private sealed class CandidateEvaluator : Function
        {
            private readonly IEntityCostAssessor assessor;

            internal CandidateEvaluator(IEntityCostAssessor assessor)
            {
                this.assessor = assessor;
            }

            public object apply(object s)
            {
                return RealizeCandidates(assessor, (CandidateList)s);
            }

            public Function compose(Function s)
            {
                return Function.__DefaultMethods.compose(this, s);
            }

            public Function andThen(Function s)
            {
                return Function.__DefaultMethods.andThen(this, s);
            }
        }

        private sealed class NonNullElementFilter : Predicate
        {
            internal NonNullElementFilter()
            {
            }

            public bool test(object s)
            {
                return Objects.nonNull((IOptimizationElement)s);
            }

            public Predicate @and(Predicate s)
            {
                return Predicate.__DefaultMethods.and(this, s);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            public Predicate @or(Predicate s)
            {
                return Predicate.__DefaultMethods.or(this, s);
            }
        }

        private sealed class ElementPlacer : Consumer
        {
            private readonly IElementsCluster cluster;
            private readonly List members;

            internal ElementPlacer(IElementsCluster cluster, List members)
            {
                this.cluster = cluster;
                this.members = members;
            }

            public void accept(object s)
            {
                AddMember(cluster, members, (IOptimizationElement)s);
            }

            public Consumer andThen(Consumer s)
            {
                return Consumer.__DefaultMethods.andThen(this, s);
            }
        }

        /// <summary>
        /// Keeps candidates whose cluster already holds a joint-visit node within radius of the
        /// element.
        /// </summary>
        private sealed class NearbyCandidateFilter : Predicate
        {
            private readonly IOptimizationElement element;
            private readonly double radius;

            internal NearbyCandidateFilter(IOptimizationElement element, double radius)
            {
                this.element = element;
                this.radius = radius;
            }

            public bool test(object s)
            {
                return IsWithinRadius(element, radius, (ClusterCandidate)s);
            }

            public Predicate @and(Predicate s)
            {
                return Predicate.__DefaultMethods.and(this, s);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            public Predicate @or(Predicate s)
            {
                return Predicate.__DefaultMethods.or(this, s);
            }
        }

        /// <summary>
        /// Makes every candidate's cluster except target give up the element.
        /// </summary>
        private sealed class CandidateReleaser : Consumer
        {
            private readonly IElementsCluster target;

            internal CandidateReleaser(IElementsCluster target)
            {
                this.target = target;
            }

            public void accept(object s)
            {
                ReleaseCandidate(target, (ClusterCandidate)s);
            }

            public Consumer andThen(Consumer s)
            {
                return Consumer.__DefaultMethods.andThen(this, s);
            }
        }

        private sealed class JointVisitNodeFilter : Predicate
        {
            internal JointVisitNodeFilter()
            {
            }

            public bool test(object s)
            {
                return ((INode)s).isUseJointVisitDuration();
            }

            public Predicate @and(Predicate s)
            {
                return Predicate.__DefaultMethods.and(this, s);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            public Predicate @or(Predicate s)
            {
                return Predicate.__DefaultMethods.or(this, s);
            }
        }

        private sealed class NearbyNodeFilter : Predicate
        {
            private readonly IOptimizationElement element;
            private readonly double radius;

            internal NearbyNodeFilter(IOptimizationElement element, double radius)
            {
                this.element = element;
                this.radius = radius;
            }

            public bool test(object s)
            {
                return IsWithinRadius(element, radius, (INode)s);
            }

            public Predicate @and(Predicate s)
            {
                return Predicate.__DefaultMethods.and(this, s);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            public Predicate @or(Predicate s)
            {
                return Predicate.__DefaultMethods.or(this, s);
            }
        }

        private sealed class DutyHoursClusterMapper : Function
        {
            private readonly IClusterCandidate candidate;

            internal DutyHoursClusterMapper(IClusterCandidate candidate)
            {
                this.candidate = candidate;
            }

            public object apply(object s)
            {
                return CreateResourceMember(candidate, (IResource)s);
            }

            public Function compose(Function s)
            {
                return Function.__DefaultMethods.compose(this, s);
            }

            public Function andThen(Function s)
            {
                return Function.__DefaultMethods.andThen(this, s);
            }
        }

        /// <summary>
        /// Orders clusters by node count, fewest first.
        /// </summary>
        private sealed class ClusterSizeComparer : Comparator
        {
            internal ClusterSizeComparer()
            {
            }

            public int compare(object s, object t)
            {
                return CompareBySize((IElementsCluster)s, (IElementsCluster)t);
            }

            public bool equals(object s)
            {
                return java.lang.Object.instancehelper_equals(this, s);
            }

            public Comparator reversed()
            {
                return Comparator.__DefaultMethods.reversed(this);
            }

            public Comparator thenComparing(Comparator s)
            {
                return Comparator.__DefaultMethods.thenComparing(this, s);
            }

            public Comparator thenComparing(Function s, Comparator t)
            {
                return Comparator.__DefaultMethods.thenComparing(this, s, t);
            }

            public Comparator thenComparing(Function s)
            {
                return Comparator.__DefaultMethods.thenComparing(this, s);
            }

            public Comparator thenComparingInt(ToIntFunction s)
            {
                return Comparator.__DefaultMethods.thenComparingInt(this, s);
            }

            public Comparator thenComparingLong(ToLongFunction s)
            {
                return Comparator.__DefaultMethods.thenComparingLong(this, s);
            }

            public Comparator thenComparingDouble(ToDoubleFunction s)
            {
                return Comparator.__DefaultMethods.thenComparingDouble(this, s);
            }
        }

        /// <summary>
        /// Orders nodes by importance, highest first, for the pass sort in PlanClusters.
        /// </summary>
        private sealed class ImportanceComparer : Comparator
        {
            internal ImportanceComparer()
            {
            }

            public int compare(object s, object t)
            {
                return CompareByImportance((INode)s, (INode)t);
            }

            public bool equals(object s)
            {
                return java.lang.Object.instancehelper_equals(this, s);
            }

            public Comparator reversed()
            {
                return Comparator.__DefaultMethods.reversed(this);
            }

            public Comparator thenComparing(Comparator s)
            {
                return Comparator.__DefaultMethods.thenComparing(this, s);
            }

            public Comparator thenComparing(Function s, Comparator t)
            {
                return Comparator.__DefaultMethods.thenComparing(this, s, t);
            }

            public Comparator thenComparing(Function s)
            {
                return Comparator.__DefaultMethods.thenComparing(this, s);
            }

            public Comparator thenComparingInt(ToIntFunction s)
            {
                return Comparator.__DefaultMethods.thenComparingInt(this, s);
            }

            public Comparator thenComparingLong(ToLongFunction s)
            {
                return Comparator.__DefaultMethods.thenComparingLong(this, s);
            }

            public Comparator thenComparingDouble(ToDoubleFunction s)
            {
                return Comparator.__DefaultMethods.thenComparingDouble(this, s);
            }
        }

        /// <summary>
        /// Orders candidates by the deputy's c value, highest first.
        /// </summary>
        private sealed class ResourceCostComparer : Comparator
        {
            internal ResourceCostComparer()
            {
            }

            public int compare(object s, object t)
            {
                return CompareByResourceCost((ClusterCandidate)s, (ClusterCandidate)t);
            }

            public bool equals(object s)
            {
                return java.lang.Object.instancehelper_equals(this, s);
            }

            public Comparator reversed()
            {
                return Comparator.__DefaultMethods.reversed(this);
            }

            public Comparator thenComparing(Comparator s)
            {
                return Comparator.__DefaultMethods.thenComparing(this, s);
            }

            public Comparator thenComparing(Function s, Comparator t)
            {
                return Comparator.__DefaultMethods.thenComparing(this, s, t);
            }

            public Comparator thenComparing(Function s)
            {
                return Comparator.__DefaultMethods.thenComparing(this, s);
            }

            public Comparator thenComparingInt(ToIntFunction s)
            {
                return Comparator.__DefaultMethods.thenComparingInt(this, s);
            }

            public Comparator thenComparingLong(ToLongFunction s)
            {
                return Comparator.__DefaultMethods.thenComparingLong(this, s);
            }

            public Comparator thenComparingDouble(ToDoubleFunction s)
            {
                return Comparator.__DefaultMethods.thenComparingDouble(this, s);
            }
        }

        private sealed class AscendingDistanceComparer : Comparator
        {
            internal AscendingDistanceComparer()
            {
            }

            public int compare(object s, object t)
            {
                return CompareByDistance((ClusterCandidate)s, (ClusterCandidate)t);
            }

            public bool equals(object s)
            {
                return java.lang.Object.instancehelper_equals(this, s);
            }

            public Comparator reversed()
            {
                return Comparator.__DefaultMethods.reversed(this);
            }

            public Comparator thenComparing(Comparator s)
            {
                return Comparator.__DefaultMethods.thenComparing(this, s);
            }

            public Comparator thenComparing(Function s, Comparator t)
            {
                return Comparator.__DefaultMethods.thenComparing(this, s, t);
            }

            public Comparator thenComparing(Function s)
            {
                return Comparator.__DefaultMethods.thenComparing(this, s);
            }

            public Comparator thenComparingInt(ToIntFunction s)
            {
                return Comparator.__DefaultMethods.thenComparingInt(this, s);
            }

            public Comparator thenComparingLong(ToLongFunction s)
            {
                return Comparator.__DefaultMethods.thenComparingLong(this, s);
            }

            public Comparator thenComparingDouble(ToDoubleFunction s)
            {
                return Comparator.__DefaultMethods.thenComparingDouble(this, s);
            }
        }

        /// <summary>
        /// Delegates to CompareWeighted, which ReassignEntry uses to rank the accepting clusters.
        /// </summary>
        private sealed class WeightedDistanceComparer : Comparator
        {
            internal WeightedDistanceComparer()
            {
            }

            public int compare(object s, object t)
            {
                return CompareWeighted((ClusterCandidate)s, (ClusterCandidate)t);
            }

            public bool equals(object s)
            {
                return java.lang.Object.instancehelper_equals(this, s);
            }

            public Comparator reversed()
            {
                return Comparator.__DefaultMethods.reversed(this);
            }

            public Comparator thenComparing(Comparator s)
            {
                return Comparator.__DefaultMethods.thenComparing(this, s);
            }

            public Comparator thenComparing(Function s, Comparator t)
            {
                return Comparator.__DefaultMethods.thenComparing(this, s, t);
            }

            public Comparator thenComparing(Function s)
            {
                return Comparator.__DefaultMethods.thenComparing(this, s);
            }

            public Comparator thenComparingInt(ToIntFunction s)
            {
                return Comparator.__DefaultMethods.thenComparingInt(this, s);
            }

            public Comparator thenComparingLong(ToLongFunction s)
            {
                return Comparator.__DefaultMethods.thenComparingLong(this, s);
            }

            public Comparator thenComparingDouble(ToDoubleFunction s)
            {
                return Comparator.__DefaultMethods.thenComparingDouble(this, s);
            }
        }

        private sealed class NearestFirstComparer : Comparator
        {
            internal NearestFirstComparer()
            {
            }

            public int compare(object s, object t)
            {
                return CompareNearestFirst((ClusterCandidate)s, (ClusterCandidate)t);
            }

            public bool equals(object s)
            {
                return java.lang.Object.instancehelper_equals(this, s);
            }

            public Comparator reversed()
            {
                return Comparator.__DefaultMethods.reversed(this);
            }

            public Comparator thenComparing(Comparator s)
            {
                return Comparator.__DefaultMethods.thenComparing(this, s);
            }

            public Comparator thenComparing(Function s, Comparator t)
            {
                return Comparator.__DefaultMethods.thenComparing(this, s, t);
            }

            public Comparator thenComparing(Function s)
            {
                return Comparator.__DefaultMethods.thenComparing(this, s);
            }

            public Comparator thenComparingInt(ToIntFunction s)
            {
                return Comparator.__DefaultMethods.thenComparingInt(this, s);
            }

            public Comparator thenComparingLong(ToLongFunction s)
            {
                return Comparator.__DefaultMethods.thenComparingLong(this, s);
            }

            public Comparator thenComparingDouble(ToDoubleFunction s)
            {
                return Comparator.__DefaultMethods.thenComparingDouble(this, s);
            }
        }
    }
}
