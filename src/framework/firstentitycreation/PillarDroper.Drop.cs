using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.codedefinition;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.node.geo;
using ikvm.@internal;
using IKVM.Attributes;
using java.util;
using java.util.stream;

namespace com.draravan.jopt.framework.firstentitycreation
{
    public partial class PillarDroper
    {
        /// <summary>
        /// Drops the pillars of l1 into the entity, each with the lockdown time at the same index
        /// of l2, and returns the error codes of each pillar's placement (empty for a clean one).
        /// Resource-attached forced stays first take the boundary between two consecutive routes
        /// of their resource; every other pillar, and a forced stay that found no boundary, goes
        /// to its cheapest route in this order: resource-attached first, located before
        /// unlocated, least slack in its time window first.
        /// </summary>
        [Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;Ljava/util/List<Ljava/lang/Long;>;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/framework/codedefinition/ErrorCodeValidationSetting;)Ljava/util/Map<Lcom/draravan/jopt/member/unit/node/INode;Ljava/util/List<Lcom/draravan/jopt/framework/codedefinition/ErrorCode;>;>;")]
        public virtual Map dropPillarsWithCodes(IEntity ie, List l1, List l2, IEntityCostAssessor ieca, ErrorCodeValidationSetting ecvs)
        {
            LinkedHashMap codes = new LinkedHashMap();
            List pillars = (List)((Collection)l1).stream().filter(new NonNullPillarFilter()).collect(Collectors.toList());
            if (pillars.isEmpty())
            {
                return codes;
            }
            // A lockdown list that does not match l1 entry by entry gives every pillar its first
            // time (0 when there is none).
            List times = l2 != null && l2.size() == l1.size() ? l2 : (List)IntStream.range(0, l1.size()).boxed().map(new ArrivalOffsetMapper(l2 == null || l2.isEmpty() ? 0L : ((java.lang.Long)l2.get(0)).longValue())).collect(Collectors.toList());
            HashMap lockdownTimes = new HashMap();
            for (int i = 0; i < l1.size(); i++)
            {
                if (l1.get(i) != null)
                {
                    lockdownTimes.put(l1.get(i), times.get(i));
                }
            }
            java.lang.Class geoNodeClass = ClassLiteral<IPillarTimeWindowGeoNode>.Value;
            List forcedStays = (List)((Collection)pillars).stream().filter(new PillarClassFilter(geoNodeClass)).map(new GeoNodeCaster(geoNodeClass)).filter(new NonNullGeoNodeFilter()).filter(new AttachedForcedStayFilter()).collect(Collectors.toList());
            invokeForcedStayPillar(ie, forcedStays);
            ArrayList placedStays = new ArrayList(forcedStays);
            placedStays.removeAll(getNonDroppedPillars(ie, forcedStays));
            for (Iterator it = placedStays.iterator(); it.hasNext(); )
            {
                codes.put(it.next(), new ArrayList());
            }
            Comparator order = ((Comparator)new ResourceAttachedComparator()).thenComparing(new RealGeoLocationComparator()).thenComparing(new TimeWindowDurationComparator());
            List remaining = (List)((Collection)pillars).stream().filter(new ExcludedPillarFilter(placedStays)).sorted(order).collect(Collectors.toList());
            for (Iterator it = remaining.iterator(); it.hasNext(); )
            {
                IPillarNode pillar = (IPillarNode)it.next();
                long lockdownTime = ((java.lang.Long)lockdownTimes.get(pillar)).longValue();
                codes.put(pillar, dropSinglePillarInRoutes(ie, pillar, lockdownTime, ieca, ecvs));
            }
            return codes;
        }
    }
}
