/*
 * Works out which route nodes to take out when nodes are auto-filtered, so that nodes whose
 * details merge into one RouteStatistics are handled as a set. CollectClusterGroups runs the work
 * once per route entry through CollectEntryGroups. That method reassesses the entity so the route
 * carries element details, and FindSubstitutionGroups builds one single-detail group per detail.
 * MergeAdjacentGroups then fuses neighbours that pass the MergeIfClose rule, and
 * ExpandSubstitutions with SelectSubstitutionNodes chooses the nodes to remove. The many nested
 * classes each wrap one static helper as a Java stream predicate, function, comparator or
 * consumer. The only shared state is the comparators and detail predicates that the static
 * constructor builds once; everything else is passed between calls as locals.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java.util;
using java.util.function;
using java.util.stream;

using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.filter.auto.reason;
using com.draravan.jopt.member.unit.node;

namespace com.draravan.jopt.member.unit.filter.auto
{
    public partial class AutoFilterSupport : java.lang.Object
    {

        /// <summary>
        /// Has an empty body, so calling it changes no state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void ClearState()
        {
        }

        /// <summary>
        /// Passes false, so every detail item is kept whatever its element is. CollectEntryGroups
        /// supplies the joint-visit maximum radius from the property provider as the threshold.
        /// </summary>
        [Signature("(Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;D)Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/e;>;>;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Optional GetSubstitutionGroups(ILogicEntityRoute route, double threshold)
        {
            return FindSubstitutionGroups(route, threshold, false);
        }

        /// <summary>
        /// Carries the arguments of CollectClusterGroups into the stream so each route entry can be
        /// handed to CollectEntryGroups; it yields a List per entry that StreamFlattener turns back
        /// into a stream.
        /// </summary>
        [SpecialName]
        private sealed class ClusterGroupMapper : Function
        {
            private readonly List elements;
            private readonly IEntityCostAssessor costAssessor;
            private readonly IPropertyProvider propertyProvider;
            private readonly IEntity entity;

            internal ClusterGroupMapper(List elements, IEntityCostAssessor costAssessor, IPropertyProvider propertyProvider, IEntity entity)
            {
                this.elements = elements;
                this.costAssessor = costAssessor;
                this.propertyProvider = propertyProvider;
                this.entity = entity;
            }

            public object apply(object j)
            {
                return CollectEntryGroups(elements, costAssessor, propertyProvider, entity, (global::java.util.Map.Entry)j);
            }
        }

        /// <summary>
        /// flatMap uses it to join the per-route result lists into one stream, ahead of the
        /// cross-route distinct step.
        /// </summary>
        [SpecialName]
        private sealed class StreamFlattener : Function
        {

            internal StreamFlattener()
            {
            }

            public object apply(object j)
            {
                return ((Collection)(List)j).stream();
            }
        }

        /// <summary>
        /// Keeps elements that are instances of the stored class; Class.isInstance also accepts
        /// subclasses and returns false for null.
        /// </summary>
        [SpecialName]
        private sealed class ElementTypeFilter : Predicate
        {
            private readonly java.lang.Class type;

            internal ElementTypeFilter(java.lang.Class type)
            {
                this.type = type;
            }

            public bool test(object j)
            {
                return type.isInstance((IOptimizationElement)j);
            }
        }

        /// <summary>
        /// Class.cast throws ClassCastException for an element of another type, so it only suits
        /// elements that ElementTypeFilter has already passed.
        /// </summary>
        [SpecialName]
        private sealed class ElementToNodeCaster : Function
        {
            private readonly java.lang.Class type;

            internal ElementToNodeCaster(java.lang.Class type)
            {
                this.type = type;
            }

            public object apply(object j)
            {
                return (INode)type.cast((IOptimizationElement)j);
            }
        }

        /// <summary>
        /// Keeps nodes whose isUseJointVisitDuration flag is set.
        /// </summary>
        [SpecialName]
        private sealed class JointVisitNodeFilter : Predicate
        {

            internal JointVisitNodeFilter()
            {
            }

            public bool test(object j)
            {
                return ((INode)j).isUseJointVisitDuration();
            }
        }

        /// <summary>
        /// Keeps nodes that are not auto-filter protected.
        /// </summary>
        [SpecialName]
        private sealed class ProtectionFreeNodeFilter : Predicate
        {

            internal ProtectionFreeNodeFilter()
            {
            }

            public bool test(object j)
            {
                return IsProtectionFree((INode)j);
            }
        }

        /// <summary>
        /// Key mapper for the element-to-group map built in ExpandSubstitutions; each element
        /// becomes its own key.
        /// </summary>
        [SpecialName]
        private sealed class ElementPassthrough : Function
        {

            internal ElementPassthrough()
            {
            }

            public object apply(object j)
            {
                return Identity((IOptimizationElement)j);
            }
        }

        /// <summary>
        /// Value mapper for that same map. FindGroupForElement returns an empty RouteStatistics
        /// rather than null when no group holds the element, so every key gets a value.
        /// </summary>
        [SpecialName]
        private sealed class ElementGroupLookup : Function
        {
            private readonly List groups;

            internal ElementGroupLookup(List groups)
            {
                this.groups = groups;
            }

            public object apply(object j)
            {
                return FindGroupForElement(groups, (IOptimizationElement)j);
            }
        }

        /// <summary>
        /// Entries for which this returns true are dropped by removeIf in ExpandSubstitutions.
        /// </summary>
        [SpecialName]
        private sealed class NullValueEntryFilter : Predicate
        {

            internal NullValueEntryFilter()
            {
            }

            public bool test(object j)
            {
                return HasNullValue((global::java.util.Map.Entry)j);
            }
        }

        /// <summary>
        /// Matches the empty groups that FindGroupForElement creates for elements found in no
        /// group, so removeIf can drop them.
        /// </summary>
        [SpecialName]
        private sealed class EmptyGroupEntryFilter : Predicate
        {

            internal EmptyGroupEntryFilter()
            {
            }

            public bool test(object j)
            {
                return HasEmptyGroup((global::java.util.Map.Entry)j);
            }
        }

        /// <summary>
        /// Selects entries whose group holds more than one detail; these are the elements that need
        /// substitution.
        /// </summary>
        [SpecialName]
        private sealed class MultiElementEntryFilter : Predicate
        {

            internal MultiElementEntryFilter()
            {
            }

            public bool test(object j)
            {
                return HasMultipleEntryItems((global::java.util.Map.Entry)j);
            }
        }

        /// <summary>
        /// Rebuilds a map key from an entry when a filtered entry stream is collected back into a
        /// map.
        /// </summary>
        [SpecialName]
        private sealed class EntryKeyMapper : Function
        {

            internal EntryKeyMapper()
            {
            }

            public object apply(object j)
            {
                return (IOptimizationElement)((global::java.util.Map.Entry)j).getKey();
            }
        }

        /// <summary>
        /// Rebuilds a map value from an entry; paired with EntryKeyMapper in every toMap call of
        /// ExpandSubstitutions.
        /// </summary>
        [SpecialName]
        private sealed class EntryValueMapper : Function
        {

            internal EntryValueMapper()
            {
            }

            public object apply(object j)
            {
                return (RouteStatistics)((global::java.util.Map.Entry)j).getValue();
            }
        }

        /// <summary>
        /// Selects entries whose group holds exactly one detail.
        /// </summary>
        [SpecialName]
        private sealed class SingleElementEntryFilter : Predicate
        {

            internal SingleElementEntryFilter()
            {
            }

            public bool test(object j)
            {
                return HasSingleEntryItem((global::java.util.Map.Entry)j);
            }
        }

        [SpecialName]
        private sealed class JointVisitEntryFilter : Predicate
        {

            internal JointVisitEntryFilter()
            {
            }

            public bool test(object j)
            {
                return IsEntryJointVisit((global::java.util.Map.Entry)j);
            }
        }

        /// <summary>
        /// Keeps single-detail entries whose node does not use joint visit duration.
        /// </summary>
        [SpecialName]
        private sealed class NonJointVisitEntryFilter : Predicate
        {

            internal NonJointVisitEntryFilter()
            {
            }

            public bool test(object j)
            {
                return IsEntryNotJointVisit((global::java.util.Map.Entry)j);
            }
        }

        /// <summary>
        /// Keeps entries whose key node is not auto-filter protected; the key must be an INode or
        /// the cast fails.
        /// </summary>
        [SpecialName]
        private sealed class UnprotectedEntryFilter : Predicate
        {
            internal UnprotectedEntryFilter()
            {
            }

            public bool test(object j)
            {
                return IsEntryUnprotected((global::java.util.Map.Entry)j);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;DZ)Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/e;>;>;")]
        public static Optional FindSubstitutionGroups(ILogicEntityRoute route, double threshold, bool optimizableOnly)
        {
            // Chooses which route detail items may form groups: either all of them, or only
            // optimizable non-pillar nodes.
            Predicate detailFilter;
            if (optimizableOnly)
            {
                detailFilter = (Predicate)OptimizableDetailPredicate;
            }
            else
            {
                detailFilter = AllDetailsPredicate;
            }
            // The order returned by getAsSortedListByArrival matters, because MergeAdjacentGroups
            // only ever joins a group with the one that follows it.
            List elementList = (List)route.getRouteElementsDetailController().getAsSortedListByArrival().stream().filter(detailFilter).collect(Collectors.toList());
            // If no detail passes the filter there is nothing to group, and callers then fall back
            // to the raw node list.
            if (elementList == null || elementList.isEmpty())
            {
                return Optional.empty();
            }
            int size = elementList.size();
            // Builds one single-detail group per index. The index lets CreateGroup also read the
            // transition distance of the following detail.
            List isWhatList = (List)IntStream.range(0, size).mapToObj((IntFunction)(new IndexedGroupFactory(elementList, size))).collect(Collectors.toList());
            // Safe to call here because the empty case has already returned, and
            // MergeAdjacentGroups reads element 0 unconditionally.
            List szWhatList = MergeAdjacentGroups(isWhatList, threshold);
            return Optional.of((object)szWhatList);
        }

        /// <summary>
        /// Keeps groups with exactly one detail; this is the same test as SingleMemberGroupFilter
        /// and SingleGroupFilter.
        /// </summary>
        [SpecialName]
        private sealed class LoneGroupFilter : Predicate
        {
            internal LoneGroupFilter()
            {
            }

            public bool test(object j)
            {
                return IsLoneGroup((RouteStatistics)j);
            }
        }

        /// <summary>
        /// Keeps groups whose first element does not use joint visit duration.
        /// </summary>
        [SpecialName]
        private sealed class NonJointVisitGroupFilter : Predicate
        {
            internal NonJointVisitGroupFilter()
            {
            }

            public bool test(object j)
            {
                return IsNotJointVisitGroup((RouteStatistics)j);
            }
        }

        /// <summary>
        /// Maps a group to the INode of its first detail.
        /// </summary>
        [SpecialName]
        private sealed class GroupLeadNodeMapper : Function
        {
            internal GroupLeadNodeMapper()
            {
            }

            public object apply(object j)
            {
                return GetGroupLeadNode((RouteStatistics)j);
            }
        }

        /// <summary>
        /// Drops nodes already present in the selected list, tested through List.contains and so
        /// through equals.
        /// </summary>
        [SpecialName]
        private sealed class SelectedNodeAbsenceFilter : Predicate
        {
            private readonly List selectedNodes;

            internal SelectedNodeAbsenceFilter(List selectedNodes)
            {
                this.selectedNodes = selectedNodes;
            }

            public bool test(object j)
            {
                return IsAbsent(selectedNodes, (INode)j);
            }
        }

        /// <summary>
        /// Keeps nodes without the auto-filter protection flag.
        /// </summary>
        [SpecialName]
        private sealed class AutoFilterableNodeFilter : Predicate
        {
            internal AutoFilterableNodeFilter()
            {
            }

            public bool test(object j)
            {
                return IsAutoFilterable((INode)j);
            }
        }

        /// <summary>
        /// Keeps groups with exactly one detail, in the joint-visit stage of
        /// SelectSubstitutionNodes.
        /// </summary>
        [SpecialName]
        private sealed class SingleMemberGroupFilter : Predicate
        {
            internal SingleMemberGroupFilter()
            {
            }

            public bool test(object j)
            {
                return IsSingleMemberGroup((RouteStatistics)j);
            }
        }

        /// <summary>
        /// Keeps groups whose first element uses joint visit duration.
        /// </summary>
        [SpecialName]
        private sealed class JointVisitGroupFilter : Predicate
        {

            internal JointVisitGroupFilter()
            {
            }

            public bool test(object j)
            {
                return IsJointVisitGroup((RouteStatistics)j);
            }
        }

        [SpecialName]
        private sealed class GroupHeadNodeMapper : Function
        {
            internal GroupHeadNodeMapper()
            {
            }

            public object apply(object j)
            {
                return GetGroupHeadNode((RouteStatistics)j);
            }
        }

        /// <summary>
        /// Drops nodes already in the list given at construction, which SelectSubstitutionNodes
        /// passes as the selected elements.
        /// </summary>
        [SpecialName]
        private sealed class ExcludedNodeFilter : Predicate
        {
            private readonly List excludedNodes;

            internal ExcludedNodeFilter(List excludedNodes)
            {
                this.excludedNodes = excludedNodes;
            }

            public bool test(object j)
            {
                return IsNotExcluded(excludedNodes, (INode)j);
            }
        }

        [SpecialName]
        private sealed class UnprotectedNodeFilter : Predicate
        {
            internal UnprotectedNodeFilter()
            {
            }

            public bool test(object j)
            {
                return IsNotProtected((INode)j);
            }
        }

        /// <summary>
        /// Used in the fallback stage of SelectSubstitutionNodes to add every node of each chosen
        /// group to the shared result list.
        /// </summary>
        [SpecialName]
        private sealed class GroupCollector : Consumer
        {
            private readonly List nodes;

            internal GroupCollector(List nodes)
            {
                this.nodes = nodes;
            }

            public void accept(object j)
            {
                AddGroupNodes(nodes, (RouteStatistics)j);
            }
        }

        /// <summary>
        /// Builds, through SelectJointVisitNodes(groups, true), a new list of the nodes heading
        /// single-detail joint-visit groups. It then removes from that new list every node
        /// contained in nodes.
        /// </summary>
        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/e;>;Ljava/util/List<Lcom/draravan/jopt/member/unit/node/INode;>;I)V")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RemoveListedNodes(List groups, List nodes, int count)
        {
            List list = SelectJointVisitNodes(groups, true);
            list.removeAll((Collection)nodes);
        }

        /// <summary>
        /// Keeps groups with more than one detail.
        /// </summary>
        [SpecialName]
        private sealed class MultiNodeGroupFilter : Predicate
        {
            internal MultiNodeGroupFilter()
            {
            }

            public bool test(object j)
            {
                return HasMultipleItems((RouteStatistics)j);
            }
        }

        /// <summary>
        /// Keeps groups that are not a value of the map, compared with equals through
        /// values().contains.
        /// </summary>
        [SpecialName]
        private sealed class UnmappedGroupFilter : Predicate
        {
            private readonly Map groupsByElement;

            internal UnmappedGroupFilter(Map groupsByElement)
            {
                this.groupsByElement = groupsByElement;
            }

            public bool test(object j)
            {
                return IsUnmapped(groupsByElement, (RouteStatistics)j);
            }
        }

        /// <summary>
        /// Turns an element-to-group entry into its group, so the groups can be sorted by weight.
        /// </summary>
        [SpecialName]
        private sealed class EntryGroupMapper : Function
        {

            internal EntryGroupMapper()
            {
            }

            public object apply(object j)
            {
                return GetEntryGroup((global::java.util.Map.Entry)j);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/unit/filter/auto/e;>;Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/e;>;)Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/e;>;")]
        public static List SelectGroupsByEntries(Map groupsByElement, List groups)
        {
            // Collects the groups chosen as substitutes; it is also the exclusion list that
            // NotSelectedGroupFilter and NotAcceptedGroupFilter check.
            ArrayList arrayList = new ArrayList();
            // Holds the map groups for which no lighter candidate was found in the first pass.
            ArrayList list2 = new ArrayList();
            // Candidates are multi-detail groups not already used by any element, sorted by
            // ascending average importance so that get(0) is the lightest.
            List list3 = (List)groups.stream().filter((Predicate)(new MultiNodeGroupFilter())).filter((Predicate)(new UnmappedGroupFilter(groupsByElement))).sorted(weightComparator).collect(Collectors.toList());
            // The groups needing substitution, heaviest first. A group shared by several elements
            // appears once per element.
            List list4 = (List)groupsByElement.entrySet().stream().map((Function)(new EntryGroupMapper())).sorted(descendingWeightComparator).collect(Collectors.toList());
            Iterator iterator = list4.iterator();
            RouteStatistics group;
            while (true)
            {
                List routeElementDetailList;
                if (!iterator.hasNext())
                {
                    break;
                }
                group = (RouteStatistics)iterator.next();
                // Finds candidates strictly lighter than this group that have not been picked yet.
                // For example, a group of weight 5.0 against candidates weighted 2.0, 4.0 and 6.0
                // leaves 2.0 and 4.0, and get(0) takes 2.0.
                routeElementDetailList = (List)list3.stream().filter((Predicate)(new LowerWeightGroupFilter(group))).filter((Predicate)(new NotSelectedGroupFilter(arrayList))).collect(Collectors.toList());
                if (!routeElementDetailList.isEmpty())
                {
                    // The lightest remaining candidate stands in for this group.
                    arrayList.add((object)routeElementDetailList.get(0));
                }
                else
                {
                    // Deferred to the second pass, where candidates of equal weight are tried.
                    list2.add((object)group);
                }
            }
            if (!list2.isEmpty())
            {
                iterator = list2.iterator();
                while (true)
                {
                    List list5;
                    if (!iterator.hasNext())
                    {
                        break;
                    }
                    group = (RouteStatistics)iterator.next();
                    // In the second pass a candidate must have fewer details than the group,
                    // exactly equal weight, and not have been picked already.
                    list5 = (List)list3.stream().filter((Predicate)(new SmallerGroupFilter(group))).filter((Predicate)(new EqualWeightGroupFilter(group))).filter((Predicate)(new NotAcceptedGroupFilter(arrayList))).collect(Collectors.toList());
                    if (!list5.isEmpty())
                    {
                        arrayList.add((object)list5.get(0));
                    }
                    else
                    {
                        // When no candidate qualifies, the group itself is kept, so each deferred
                        // group contributes one entry.
                        arrayList.add((object)group);
                    }
                }
            }
            // The list holds one group per map group, either a substitute or the group itself.
            // SelectSubstitutionNodes expands these groups into their nodes.
            return arrayList;
        }

        /// <summary>
        /// Keeps candidates whose average importance is strictly below that of the reference group.
        /// </summary>
        [SpecialName]
        private sealed class LowerWeightGroupFilter : Predicate
        {
            private readonly RouteStatistics reference;

            internal LowerWeightGroupFilter(RouteStatistics reference)
            {
                this.reference = reference;
            }

            public bool test(object j)
            {
                return HasLowerWeight(reference, (RouteStatistics)j);
            }
        }

        /// <summary>
        /// Excludes groups already added to the result list of SelectGroupsByEntries.
        /// </summary>
        [SpecialName]
        private sealed class NotSelectedGroupFilter : Predicate
        {
            private readonly List selectedGroups;

            internal NotSelectedGroupFilter(List selectedGroups)
            {
                this.selectedGroups = selectedGroups;
            }

            public bool test(object j)
            {
                return IsNotSelected(selectedGroups, (RouteStatistics)j);
            }
        }

        /// <summary>
        /// Keeps candidates holding strictly fewer details than the reference group.
        /// </summary>
        [SpecialName]
        private sealed class SmallerGroupFilter : Predicate
        {
            private readonly RouteStatistics reference;

            internal SmallerGroupFilter(RouteStatistics reference)
            {
                this.reference = reference;
            }

            public bool test(object j)
            {
                return IsSmaller(reference, (RouteStatistics)j);
            }
        }

        /// <summary>
        /// Keeps candidates whose average importance equals the reference's, compared with ==.
        /// </summary>
        [SpecialName]
        private sealed class EqualWeightGroupFilter : Predicate
        {
            private readonly RouteStatistics reference;

            internal EqualWeightGroupFilter(RouteStatistics reference)
            {
                this.reference = reference;
            }

            public bool test(object j)
            {
                return HasEqualWeight(reference, (RouteStatistics)j);
            }
        }

        /// <summary>
        /// Same exclusion as NotSelectedGroupFilter, used in the second pass.
        /// </summary>
        [SpecialName]
        private sealed class NotAcceptedGroupFilter : Predicate
        {
            private readonly List acceptedGroups;

            internal NotAcceptedGroupFilter(List acceptedGroups)
            {
                this.acceptedGroups = acceptedGroups;
            }

            public bool test(object j)
            {
                return IsNotAccepted(acceptedGroups, (RouteStatistics)j);
            }
        }

        /// <summary>
        /// Keeps groups with exactly one detail.
        /// </summary>
        [SpecialName]
        private sealed class SingleGroupFilter : Predicate
        {

            internal SingleGroupFilter()
            {
            }

            public bool test(object j)
            {
                return HasSingleItem((RouteStatistics)j);
            }
        }

        /// <summary>
        /// Passes every group when jointVisitOnly is false; when it is true, passes only groups
        /// whose first element uses joint visit duration.
        /// </summary>
        [SpecialName]
        private sealed class JointVisitRequirementFilter : Predicate
        {
            private readonly bool jointVisitOnly;

            internal JointVisitRequirementFilter(bool jointVisitOnly)
            {
                this.jointVisitOnly = jointVisitOnly;
            }

            public bool test(object j)
            {
                return MatchesJointVisitRequirement(jointVisitOnly, (RouteStatistics)j);
            }
        }

        [SpecialName]
        private sealed class GroupNodeMapper : Function
        {

            internal GroupNodeMapper()
            {
            }

            public object apply(object j)
            {
                return GetGroupNode((RouteStatistics)j);
            }
        }

        /// <summary>
        /// Single-detail groups only, so each yields one node. The head element is cast to INode,
        /// so those groups must hold nodes.
        /// </summary>
        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/e;>;Z)Ljava/util/List<Lcom/draravan/jopt/member/unit/node/INode;>;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List SelectJointVisitNodes(List groups, bool jointVisitOnly)
        {
            return (List)groups.stream().filter((Predicate)(new SingleGroupFilter())).filter((Predicate)(new JointVisitRequirementFilter(jointVisitOnly))).map((Function)(new GroupNodeMapper())).collect(Collectors.toList());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static RouteStatistics GetEntryGroup(Map.Entry entry)
        {
            return (RouteStatistics)entry.getValue();
        }

        /// <summary>
        /// Appends each node it receives to the list given at construction.
        /// </summary>
        [SpecialName]
        private sealed class NodeListCollector : Consumer
        {
            private readonly List nodes;

            internal NodeListCollector(List nodes)
            {
                this.nodes = nodes;
            }

            public void accept(object j)
            {
                nodes.add((INode)j);
            }
        }

        /// <summary>
        /// Matches groups whose detail items include the stored element.
        /// </summary>
        [SpecialName]
        private sealed class ElementGroupMatcher : Predicate
        {
            private readonly IOptimizationElement element;

            internal ElementGroupMatcher(IOptimizationElement element)
            {
                this.element = element;
            }

            public bool test(object j)
            {
                return ContainsElement(element, (RouteStatistics)j);
            }
        }

        [SpecialName]
        private sealed class DetailElementMapper : Function
        {

            internal DetailElementMapper()
            {
            }

            public object apply(object j)
            {
                return ((ILogicRouteElementDetailItem)j).getElement();
            }
        }

        /// <summary>
        /// Keeps nodes contained in the stored list, tested with equals.
        /// </summary>
        [SpecialName]
        private sealed class ContainedNodeFilter : Predicate
        {
            private readonly List nodes;

            internal ContainedNodeFilter(List nodes)
            {
                this.nodes = nodes;
            }

            public bool test(object j)
            {
                return nodes.contains((INode)j);
            }
        }

        /// <summary>
        /// Orders nodes by ascending importance, so the least important nodes come first and are
        /// the first taken when a list is cut short.
        /// </summary>
        [SpecialName]
        private sealed class ImportanceComparator : Comparator
        {

            internal ImportanceComparator()
            {
            }

            public int compare(object j, object k)
            {
                return CompareImportance((INode)j, (INode)k);
            }
        }

        /// <summary>
        /// Ascending order of average importance; SelectGroupsByEntries uses it so the lightest
        /// candidate is at index 0.
        /// </summary>
        [SpecialName]
        private sealed class GroupWeightComparator : Comparator
        {

            internal GroupWeightComparator()
            {
            }

            public int compare(object j, object k)
            {
                return CompareWeight((RouteStatistics)j, (RouteStatistics)k);
            }
        }

        /// <summary>
        /// Descending order of average importance, so the heaviest groups needing substitution
        /// claim candidates first.
        /// </summary>
        [SpecialName]
        private sealed class DescendingWeightComparator : Comparator
        {

            internal DescendingWeightComparator()
            {
            }

            public int compare(object j, object k)
            {
                return CompareWeightDescending((RouteStatistics)j, (RouteStatistics)k);
            }
        }

        /// <summary>
        /// The comparators and detail predicates hold no state, so one instance of each is shared
        /// by all calls.
        /// </summary>
        static AutoFilterSupport()
        {
            importanceComparator = (Comparator)(new ImportanceComparator());
            weightComparator = (Comparator)(new GroupWeightComparator());
            descendingWeightComparator = (Comparator)(new DescendingWeightComparator());
            AllDetailsPredicate = (Predicate)(new AcceptAllDetailFilter());
            OptimizableDetailPredicate = (Predicate)(new OptimizableDetailFilter());
        }

        [SpecialName]
        private sealed class AcceptAllDetailFilter : Predicate
        {
            internal AcceptAllDetailFilter()
            {
            }

            public bool test(object j)
            {
                return AcceptAllDetails((ILogicRouteElementDetailItem)j);
            }
        }

        [SpecialName]
        private sealed class OptimizableDetailFilter : Predicate
        {

            internal OptimizableDetailFilter()
            {
            }

            public bool test(object j)
            {
                return IsOptimizableDetail((ILogicRouteElementDetailItem)j);
            }
        }

        /// <summary>
        /// Detail filter that keeps every item; GetSubstitutionGroups uses it through
        /// FindSubstitutionGroups(…, false).
        /// </summary>
        internal static Predicate AllDetailsPredicate;
        /// <summary>
        /// Detail filter that keeps only optimizable, non-pillar nodes; FindSubstitutionGroups
        /// selects it when optimizableOnly is true.
        /// </summary>
        internal static Predicate OptimizableDetailPredicate;

        /// <summary>
        /// Used with ClusterSubstitutedLabel when CreateSubstitutionReason builds a
        /// NodeFilterReason.
        /// </summary>
        public const string SubstitutedLabel = "SUBSTITUTED";
        public const string ClusterSubstitutedLabel = "CLUSTER_SUBSTITUTED";

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        [Signature("Ljava/util/Comparator<Lcom/draravan/jopt/member/unit/node/INode;>;")]
        private static Comparator importanceComparator;

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        [Signature("Ljava/util/Comparator<Lcom/draravan/jopt/member/unit/filter/auto/e;>;")]
        private static Comparator weightComparator;

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        [Signature("Ljava/util/Comparator<Lcom/draravan/jopt/member/unit/filter/auto/e;>;")]
        private static Comparator descendingWeightComparator;

        /// <summary>
        /// Ignores the item and accepts it, so no detail is filtered out.
        /// </summary>
        private static bool AcceptAllDetails(ILogicRouteElementDetailItem item)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool HasSingleItem(RouteStatistics group)
        {
            return group.Items().size() == 1;
        }

        /// <summary>
        /// Strict comparison, so a candidate with the same number of details as the reference does
        /// not count as smaller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsSmaller(RouteStatistics reference, RouteStatistics candidate)
        {
            return candidate.Items().size() < reference.Items().size();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsNotProtected(INode node)
        {
            return !node.isAutoFilterProtected();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsNotSelected(List list, RouteStatistics group)
        {
            return !list.contains((object)group);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsAbsent(List list, INode node)
        {
            return !list.contains((object)node);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsEntryUnprotected(Map.Entry entry)
        {
            return !((INode)entry.getKey()).isAutoFilterProtected();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static INode GetDetailNode(ILogicRouteElementDetailItem routeElementDetailItem)
        {
            return (INode)routeElementDetailItem.getElement();
        }

        [SpecialName]
        private sealed class DetailNodeMapper : Function
        {

            internal DetailNodeMapper()
            {
            }

            public object apply(object j)
            {
                return GetDetailNode((ILogicRouteElementDetailItem)j);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool HasMultipleItems(RouteStatistics group)
        {
            return group.Items().size() > 1;
        }

        /// <summary>
        /// Strict: a candidate of equal average importance fails here and can only be chosen in the
        /// second pass of SelectGroupsByEntries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool HasLowerWeight(RouteStatistics reference, RouteStatistics candidate)
        {
            return candidate.AverageImportance() < reference.AverageImportance();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsAutoFilterable(INode node)
        {
            return !node.isAutoFilterProtected();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsEntryNotJointVisit(Map.Entry entry)
        {
            // Looks only at the first detail item. It relies on the entry's group being non-empty
            // and on its element being an INode, which ExpandSubstitutions ensures by removing
            // empty groups first.
            return !((INode)((ILogicRouteElementDetailItem)((RouteStatistics)entry.getValue()).Items().get(0)).getElement()).isUseJointVisitDuration();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static INode GetGroupHeadNode(RouteStatistics group)
        {
            return (INode)((ILogicRouteElementDetailItem)group.Items().get(0)).getElement();
        }

        /// <summary>
        /// The arguments are swapped in Double.compare. For example, with first 5.0 and second 2.0
        /// it computes compare(2.0, 5.0), which is negative, so the 5.0 group sorts first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int CompareWeightDescending(RouteStatistics first, RouteStatistics second)
        {
            double num = first.AverageImportance();
            double num2 = second.AverageImportance();
            return java.lang.Double.compare(num2, num);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsProtectionFree(INode node)
        {
            return !node.isAutoFilterProtected();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsEntryJointVisit(Map.Entry entry)
        {
            return ((INode)((ILogicRouteElementDetailItem)((RouteStatistics)entry.getValue()).Items().get(0)).getElement()).isUseJointVisitDuration();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsJointVisitGroup(RouteStatistics group)
        {
            return ((INode)((ILogicRouteElementDetailItem)group.Items().get(0)).getElement()).isUseJointVisitDuration();
        }

        /// <summary>
        /// Double.compare orders NaN above every number and -0.0 below 0.0, which keeps the sort
        /// consistent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int CompareWeight(RouteStatistics first, RouteStatistics second)
        {
            double num = first.AverageImportance();
            double num2 = second.AverageImportance();
            return java.lang.Double.compare(num, num2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool HasSingleEntryItem(Map.Entry entry)
        {
            return ((RouteStatistics)entry.getValue()).Items().size() == 1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsSingleMemberGroup(RouteStatistics group)
        {
            return group.Items().size() == 1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool HasMultipleEntryItems(Map.Entry entry)
        {
            return ((RouteStatistics)entry.getValue()).Items().size() > 1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static INode GetGroupLeadNode(RouteStatistics group)
        {
            return (INode)((ILogicRouteElementDetailItem)group.Items().get(0)).getElement();
        }

        /// <summary>
        /// Empty groups come only from the fallback in FindGroupForElement, for elements that sit
        /// in no group.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool HasEmptyGroup(Map.Entry entry)
        {
            return ((RouteStatistics)entry.getValue()).Items().isEmpty();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsNotJointVisitGroup(RouteStatistics group)
        {
            return !((INode)((ILogicRouteElementDetailItem)group.Items().get(0)).getElement()).isUseJointVisitDuration();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool HasNullValue(Map.Entry entry)
        {
            return entry.getValue() == null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsLoneGroup(RouteStatistics group)
        {
            return group.Items().size() == 1;
        }

        /// <summary>
        /// Lets IntStream.range map each index to a group. The details list and its count are
        /// captured so CreateGroup can look one index ahead.
        /// </summary>
        [SpecialName]
        private sealed class IndexedGroupFactory : IntFunction
        {
            private readonly List details;
            private readonly int count;

            internal IndexedGroupFactory(List details, int count)
            {
                this.details = details;
                this.count = count;
            }

            public object apply(int j)
            {
                return CreateGroup(details, count, j);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/e;>;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
        internal static List ExpandSubstitutions(ILogicEntityRoute route, List groups, List elements)
        {
            // Gathers the elements to remove: free single-detail elements first, then any
            // substitute nodes.
            ArrayList selected = new ArrayList();
            // Maps each element to the first group containing it. Collectors.toMap throws
            // IllegalStateException if elements holds the same element twice.
            Map groupsByElement = (Map)elements.stream().collect(Collectors.toMap((Function)(new ElementPassthrough()), (Function)(new ElementGroupLookup(groups))));
            groupsByElement.entrySet().removeIf((Predicate)(new NullValueEntryFilter()));
            // Drops elements that sit in no group, so later steps can read Items().get(0) without
            // an index error.
            groupsByElement.entrySet().removeIf((Predicate)(new EmptyGroupEntryFilter()));
            // Elements whose group spans several details; these are the ones needing substitution.
            Map multiGroups = (Map)groupsByElement.entrySet().stream().filter((Predicate)(new MultiElementEntryFilter())).collect(Collectors.toMap((Function)(new EntryKeyMapper()), (Function)(new EntryValueMapper())));
            Map singleGroups = (Map)groupsByElement.entrySet().stream().filter((Predicate)(new SingleElementEntryFilter())).collect(Collectors.toMap((Function)(new EntryKeyMapper()), (Function)(new EntryValueMapper())));
            // Single-detail groups qualify for direct removal only when their node is neither
            // joint-visit nor auto-filter protected.
            Map freeSingleGroups = (Map)singleGroups.entrySet().stream().filter((Predicate)(new NonJointVisitEntryFilter())).filter((Predicate)(new UnprotectedEntryFilter())).collect(Collectors.toMap((Function)(new EntryKeyMapper()), (Function)(new EntryValueMapper())));
            selected.addAll((Collection)freeSingleGroups.keySet());
            // The map size sets how many substitute nodes SelectSubstitutionNodes takes before it
            // falls back to whole groups.
            if (!multiGroups.isEmpty())
            {
                List substitutes = SelectSubstitutionNodes(multiGroups, groups, selected);
                selected.addAll((Collection)substitutes);
            }
            // distinct removes nodes that were added both directly and as substitutes, keeping the
            // first occurrence.
            return (List)selected.stream().distinct().collect(Collectors.toList());
        }

        /// <summary>
        /// Takes substitutes in three stages until one node per map entry has been found, keeping
        /// the least important nodes first within each stage.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/unit/filter/auto/e;>;Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/e;>;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Ljava/util/List<Lcom/draravan/jopt/member/unit/node/INode;>;")]
        public static List SelectSubstitutionNodes(Map groupsByElement, List groups, List selected)
        {
            ArrayList result = new ArrayList();
            // The quota is one node per element in a multi-detail group. For example, two such
            // elements give a quota of 2.
            int remaining = groupsByElement.size();
            // Stage one uses nodes of single-detail groups that are not joint-visit, not yet
            // selected and not protected, sorted by ascending importance.
            List loneNodes = (List)groups.stream().filter((Predicate)(new LoneGroupFilter())).filter((Predicate)(new NonJointVisitGroupFilter())).map((Function)(new GroupLeadNodeMapper())).filter((Predicate)(new SelectedNodeAbsenceFilter(selected))).filter((Predicate)(new AutoFilterableNodeFilter())).sorted(importanceComparator).collect(Collectors.toList());
            if (!loneNodes.isEmpty())
            {
                // With a quota of 2 and three lone nodes of importance 1.0, 3.0 and 7.0, the else
                // branch takes the first two and the method returns.
                if (loneNodes.size() <= remaining)
                {
                    result.addAll((Collection)loneNodes);
                    remaining -= loneNodes.size();
                }
                else
                {
                    // subList returns a view of loneNodes; addAll copies its items into result.
                    result.addAll((Collection)loneNodes.subList(0, remaining));
                    remaining = 0;
                }
            }
            // Stops as soon as the quota is met, so later stages never add nodes beyond it.
            if (remaining <= 0)
            {
                return result;
            }
            // Stage two repeats the selection for single-detail groups whose node uses joint visit
            // duration.
            List jointNodes = (List)groups.stream().filter((Predicate)(new SingleMemberGroupFilter())).filter((Predicate)(new JointVisitGroupFilter())).map((Function)(new GroupHeadNodeMapper())).filter((Predicate)(new ExcludedNodeFilter(selected))).filter((Predicate)(new UnprotectedNodeFilter())).sorted(importanceComparator).collect(Collectors.toList());
            if (!jointNodes.isEmpty())
            {
                if (jointNodes.size() <= remaining)
                {
                    result.addAll((Collection)jointNodes);
                    remaining -= jointNodes.size();
                }
                else
                {
                    result.addAll((Collection)jointNodes.subList(0, remaining));
                    remaining = 0;
                }
            }
            if (remaining <= 0)
            {
                return result;
            }
            // Stage three has no quota: every node of each group chosen by SelectGroupsByEntries
            // is added, so the result can hold more nodes than the map has entries.
            List fallbackGroups = SelectGroupsByEntries(groupsByElement, groups);
            // GroupCollector adds into result, so nodes from earlier stages are not added again.
            fallbackGroups.stream().forEach((Consumer)(new GroupCollector(result)));
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static INodeFilterReason CreateSubstitutionReason(INode node)
        {
            // Builds the reason for a node removed as a substitute, using the two label constants.
            NodeFilterReason reason = new NodeFilterReason(SubstitutedLabel, node, ClusterSubstitutedLabel);
            double quotient = 1.0;
            // The quotient is set to 1.0 for every substitution reason.
            reason.setQuotient(quotient);
            return reason;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsOptimizableDetail(ILogicRouteElementDetailItem detail)
        {
            IOptimizationElement element = detail.getElement();
            // Elements that are not INode are rejected, so only nodes can pass the optimizable
            // filter.
            if (element is INode)
            {
                INode node = (INode)element;
                return node.isOptimizable() && !node.isPillarNode();
            }
            return false;
        }

        private static IOptimizationElement Identity(IOptimizationElement element)
        {
            return element;
        }

        /// <summary>
        /// Matches by equals on the detail items' elements, so FindGroupForElement finds a group
        /// containing an equal element.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ContainsElement(IOptimizationElement element, RouteStatistics group)
        {
            List optimizationElementList = (List)group.Items().stream().map((Function)(new DetailElementMapper())).collect(Collectors.toList());
            return optimizationElementList.contains((object)element);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static INode GetGroupNode(RouteStatistics group)
        {
            return (INode)((ILogicRouteElementDetailItem)group.Items().get(0)).getElement();
        }

        /// <summary>
        /// Uses == on doubles, so NaN weights never count as equal, while 0.0 equals -0.0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool HasEqualWeight(RouteStatistics reference, RouteStatistics candidate)
        {
            return candidate.AverageImportance() == reference.AverageImportance();
        }

        /// <summary>
        /// Returns a single merged group, or both groups unchanged in a two-item list;
        /// MergeAdjacentGroups tells the two outcomes apart by the list size.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/member/unit/filter/auto/e;Lcom/draravan/jopt/member/unit/filter/auto/e;D)Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/e;>;")]
        private static List MergeIfClose(RouteStatistics current, RouteStatistics next, double threshold)
        {
            // Merges only when the current group's GetOutTotal is below the threshold and neither
            // group reports IsNotJointVisit. A non-joint group on either side keeps the two apart.
            if (current.GetOutTotal() < threshold && !current.IsNotJointVisit() && !next.IsNotJointVisit())
            {
                // The merged group becomes the new current group, so a chain of close joint-visit
                // neighbours keeps growing into one group.
                return Collections.singletonList((object)current.Merge(next));
            }
            // Keeps the two groups in route order, current first.
            ArrayList list = new ArrayList(2);
            list.add((object)current);
            list.add((object)next);
            return list;
        }

        /// <summary>
        /// Used through importanceComparator to sort candidate nodes from least to most important.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int CompareImportance(INode first, INode second)
        {
            double a = first.getImportance();
            double b = second.getImportance();
            return java.lang.Double.compare(a, b);
        }

        /// <summary>
        /// Walks the groups pairwise, carrying a possibly merged current group forward. Each
        /// finished group is emitted once, in route order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/e;>;D)Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/e;>;")]
        private static List MergeAdjacentGroups(List groups, double threshold)
        {
            int size = groups.size();
            ArrayList list = new ArrayList(size);
            // Reads the first group without a size check, so callers must pass a non-empty list,
            // as FindSubstitutionGroups does.
            RouteStatistics current = (RouteStatistics)groups.get(0);
            // With exactly one input group the loop below never runs, so that group is added here.
            if (size == 1)
            {
                list.add((object)current);
            }
            // Example with g0, g1, g2. At i=0, if g0 and g1 stay apart, g0 is emitted and g1
            // becomes current. At i=1, if g1 and g2 merge, the merged group becomes current and,
            // since i equals size-2, it is emitted, giving [g0, g1+g2].
            for (int i = 0; i < size - 1; i++)
            {
                RouteStatistics next = (RouteStatistics)groups.get(i + 1);
                List list2 = MergeIfClose(current, next, threshold);
                // Two items means no merge: the earlier group is final and the later one becomes
                // the group to compare next.
                if (list2.size() == 2)
                {
                    list.add(list2.get(0));
                    current = (RouteStatistics)list2.get(1);
                }
                else
                {
                    // Merged: the combined group is carried on and can absorb further neighbours.
                    current = (RouteStatistics)list2.get(0);
                }
                // On the last pair the carried group would otherwise never be emitted, so it is
                // added here.
                if (i == size - 2)
                {
                    list.add((object)current);
                }
            }
            return list;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static RouteStatistics CreateGroup(List details, int count, int index)
        {
            // Defaults to 0.0 for the last detail, which has no following detail.
            java.lang.Double nextDistance = java.lang.Double.valueOf(0.0);
            ILogicRouteElementDetailItem detail = (ILogicRouteElementDetailItem)details.get(index);
            double transitionDistance = (double)detail.getTransitionDistance();
            long durationTime = detail.getDurationTime();
            // For example, transition distances 100, 250 and 40 give group 0 the values (100, 250)
            // and group 2 the values (40, 0.0).
            if (index + 1 < count)
            {
                nextDistance = java.lang.Double.valueOf(((ILogicRouteElementDetailItem)details.get(index + 1)).getTransitionDistance());
            }
            // Every starting group holds exactly one detail; only merging makes larger groups.
            ArrayList list = new ArrayList();
            list.add((object)detail);
            return new RouteStatistics(transitionDistance, nextDistance.doubleValue(), durationTime, list);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static RouteStatistics FindGroupForElement(List groups, IOptimizationElement element)
        {
            // Takes the first matching group in list order if an element appears in several
            // groups.
            List stream = (List)groups.stream().filter((Predicate)(new ElementGroupMatcher(element))).collect(Collectors.toList());
            if (!stream.isEmpty())
            {
                return (RouteStatistics)stream.get(0);
            }
            // An empty group with zero values stands for "in no group" instead of null;
            // ExpandSubstitutions drops these entries.
            return new RouteStatistics(0.0, 0.0, 0L, new ArrayList());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsNotAccepted(List list, RouteStatistics group)
        {
            return !list.contains((object)group);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsNotExcluded(List list, INode node)
        {
            return !list.contains((object)node);
        }

        /// <summary>
        /// Compares against all map values with equals, so a group that any element maps to is
        /// never a candidate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsUnmapped(Map groupsByElement, RouteStatistics group)
        {
            return !groupsByElement.values().contains((object)group);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool MatchesJointVisitRequirement(bool jointVisitOnly, RouteStatistics group)
        {
            return !jointVisitOnly || ((INode)((ILogicRouteElementDetailItem)group.Items().get(0)).getElement()).isUseJointVisitDuration();
        }

        /// <summary>
        /// Each map entry pairs a route with its nodes to filter. The per-route results are
        /// flattened and made distinct, so a node chosen for two routes appears once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/Map<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/List<Lcom/draravan/jopt/member/unit/node/INode;>;>;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
        public static List CollectClusterGroups(IEntityCostAssessor ieca, IPropertyProvider ipp, IEntity ie, Map m, List l)
        {
            // The entries are processed one after another, and each call reassesses the whole
            // entity.
            return (List)m.entrySet().stream().map(new ClusterGroupMapper(l, ieca, ipp, ie)).flatMap(new StreamFlattener()).distinct().collect(Collectors.toList());
        }

        /// <summary>
        /// For one route entry (route to its nodes to filter), the nodes to take out so that
        /// joint-visit groups are not split: the route is assessed with element details, grouped,
        /// and the nodes are expanded through ExpandSubstitutions. Elements of l that are not this
        /// entry's nodes are left out, as they are filtered through their own entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List CollectEntryGroups(List l, IEntityCostAssessor ieca, IPropertyProvider ipp, IEntity ie, Map.Entry entry)
        {
            ILogicEntityRoute route = (ILogicEntityRoute)entry.getKey();
            List nodes = (List)entry.getValue();
            // Marking the route and entity unassessed and requesting element details before assess
            // is what gives the route a detail controller for grouping.
            route.setIsUnassessed(true);
            route.setRequestElementDetails(true);
            ie.setIsUnassessed(true);
            ieca.assess(ie, false);
            // The threshold passed to MergeIfClose is the joint-visit maximum radius in meters
            // from the property provider.
            Optional groups = GetSubstitutionGroups(route, ipp.getPropertyProviderHelper().getJointVisitDurationMaxRadiusMeter());
            // Without groups the entry's nodes are copied, so the later removeAll does not change
            // the list held in the map.
            List result = groups.isPresent() ? ExpandSubstitutions(route, (List)groups.get(), nodes) : new ArrayList((Collection)nodes);
            ArrayList others = new ArrayList((Collection)l);
            // For example, with l = [a, b, c] and this entry's nodes [a, b], others becomes [c],
            // and a result of [a, b, c, d] ends up as [a, b, d].
            others.removeAll((Collection)nodes);
            result.removeAll(others);
            return result;
        }

        // Adds every node of the group that the list does not hold yet.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AddGroupNodes(List nodes, RouteStatistics group)
        {
            for (Iterator iterator = group.Items().iterator(); iterator.hasNext();)
            {
                INode node = GetDetailNode((ILogicRouteElementDetailItem)iterator.next());
                // nodes is shared across the groups fed in by GroupCollector, so a node in two
                // fallback groups, or one added in an earlier stage, is added once.
                if (!nodes.contains(node))
                {
                    nodes.add(node);
                }
            }
        }

        /// <summary>
        /// Private constructor: the type only offers static members.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private AutoFilterSupport()
        {
        }
    }
}
