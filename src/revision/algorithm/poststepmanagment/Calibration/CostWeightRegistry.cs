/*
 * Lists the calibratable cost weights as WeightItems, each pairing a property name with a getter
 * and setter on PropertyProviderHelper. The registry has no state beyond the immutable AllWeights.
 * Weight wraps the C# delegates in the Java Function and BiConsumer adapters that WeightItem.Of
 * takes. Calibration code reads a weight through WeightGetter as a boxed java.lang.Double and
 * writes it back through WeightSetter.
 */
using com.draravan.jopt.framework.inputplausibility.properties;
using com.google.common.collect;
using java.util.function;

namespace com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration
{
    /// <summary>
    /// The cost weights that calibration may adjust: one WeightItem per "JOptWeight.*" property that
    /// PropertyProviderHelper loads through its setjOptWeight setter, named by that property. Each
    /// item is built once here; WeightItem compares getter and setter by identity, so cost buckets
    /// take their weights from this list.
    /// </summary>
    public static class CostWeightRegistry
    {
        /// <summary>
        /// The list holds 28 items in the order written here. Property names and accessor names do
        /// not always match: "JOptWeight.CompactingFactor" uses the CompactAtBeginning accessors,
        /// and "JOptWeight.DistanceExceeded" uses MaxDistanceExceeded. Adding a weight means one
        /// more Weight call here with its name, getter and setter.
        /// </summary>
        public static readonly ImmutableList AllWeights = ImmutableList.copyOf(new object[]
        {
            Weight("JOptWeight.TimeWindow", p => p.getjOptWeightTimeWindow(), (p, v) => p.setjOptWeightTimeWindow(v)),
            Weight("JOptWeight.NodeImportance", p => p.getjOptWeightNodeImportance(), (p, v) => p.setjOptWeightNodeImportance(v)),
            Weight("JOptWeight.TimeWindow.ServiceHours", p => p.getjOptWeightServiceHours(), (p, v) => p.setjOptWeightServiceHours(v)),
            Weight("JOptWeight.TimeWindow.AfterEndPillarAnchor", p => p.getjOptWeightAfterEndAnchor(), (p, v) => p.setjOptWeightAfterEndAnchor(v)),
            Weight("JOptWeight.Relationships", p => p.getjOptWeightRelationships(), (p, v) => p.setjOptWeightRelationships(v)),
            Weight("JOptWeight.TotalDistance", p => p.getjOptWeightTotalDistance(), (p, v) => p.setjOptWeightTotalDistance(v)),
            Weight("JOptWeight.TimeWindow.FlexTimePenalizeFactor", p => p.getjOptWeightFlexTimePenalty(), (p, v) => p.setjOptWeightFlexTimePenalty(v)),
            Weight("JOptWeight.Capacity", p => p.getjOptWeightCapacity(), (p, v) => p.setjOptWeightCapacity(v)),
            Weight("JOptWeight.UselessUnloadAllVisitation", p => p.getjOptWeightUselessUnloadAll(), (p, v) => p.setjOptWeightUselessUnloadAll(v)),
            Weight("JOptWeight.RouteDistance", p => p.getjOptWeightRouteDistance(), (p, v) => p.setjOptWeightRouteDistance(v)),
            Weight("JOptWeight.DistanceExceeded", p => p.getjOptWeightMaxDistanceExceeded(), (p, v) => p.setjOptWeightMaxDistanceExceeded(v)),
            Weight("JOptWeight.TimeExceeded", p => p.getjOptWeightMaxTimeExceeded(), (p, v) => p.setjOptWeightMaxTimeExceeded(v)),
            Weight("JOptWeight.ResourceLocationBias", p => p.getjOptWeightResourceLocationBias(), (p, v) => p.setjOptWeightResourceLocationBias(v)),
            Weight("JOptWeight.RouteTime", p => p.getjOptWeightRouteTime(), (p, v) => p.setjOptWeightRouteTime(v)),
            Weight("JOptWeight.CO2Emission", p => p.getjOptWeightCO2(), (p, v) => p.setjOptWeightCO2(v)),
            Weight("JOptWeight.DistanceVariationPattern", p => p.getjOptWeightDistanceVariationPattern(), (p, v) => p.setjOptWeightDistanceVariationPattern(v)),
            Weight("JOptWeight.ColorCapacity", p => p.getjOptWeightColorCapacity(), (p, v) => p.setjOptWeightColorCapacity(v)),
            Weight("JOptWeight.TotalTime", p => p.getjOptWeightTotalTime(), (p, v) => p.setjOptWeightTotalTime(v)),
            Weight("JOptWeight.ResourceWorkingTimeBalance", p => p.getjOptWeightResourceWorkingTimeBalance(), (p, v) => p.setjOptWeightResourceWorkingTimeBalance(v)),
            Weight("JOptWeight.ResourceActive", p => p.getjOptWeightResourceActive(), (p, v) => p.setjOptWeightResourceActive(v)),
            Weight("JOptWeight.NodeType", p => p.getjOptWeightNodeType(), (p, v) => p.setjOptWeightNodeType(v)),
            Weight("JOptWeight.ExpertiseLevelPreference", p => p.getjOptWeightExpertiseLevelPreference(), (p, v) => p.setjOptWeightExpertiseLevelPreference(v)),
            Weight("JOptWeight.PreferableResource", p => p.getjOptWeightPreferableResource(), (p, v) => p.setjOptWeightPreferableResource(v)),
            Weight("JOptWeight.UnPreferableResource", p => p.getjOptWeightUnPreferableResource(), (p, v) => p.setjOptWeightUnPreferableResource(v)),
            Weight("JOptWeight.WorkingTime", p => p.getjOptWeightWorkingTime(), (p, v) => p.setjOptWeightWorkingTime(v)),
            Weight("JOptWeight.CompactingFactor", p => p.getjOptWeightCompactAtBeginning(), (p, v) => p.setjOptWeightCompactAtBeginning(v)),
            Weight("JOptWeight.NodeCompactingFactor", p => p.getjOptWeightNodeCompactAtBeginning(), (p, v) => p.setjOptWeightNodeCompactAtBeginning(v)),
            Weight("JOptWeight.ZoneCode", p => p.getjOptWeightZoneCode(), (p, v) => p.setjOptWeightZoneCode(v)),
        });

        /// <summary>
        /// Each call creates new adapter objects, so two calls with the same delegates give items
        /// whose getter and setter are different objects.
        /// </summary>
        private static WeightItem Weight(string name, System.Func<PropertyProviderHelper, double> getter, System.Action<PropertyProviderHelper, double> setter)
        {
            return WeightItem.Of(name, new WeightGetter(getter), new WeightSetter(setter));
        }

        /// <summary>
        /// Reads the weight off the PropertyProviderHelper, boxed as a java.lang.Double.
        /// </summary>
        private sealed class WeightGetter : Function
        {
            /// <summary>
            /// The delegate reads the primitive weight; boxing happens in apply.
            /// </summary>
            private readonly System.Func<PropertyProviderHelper, double> getter;

            internal WeightGetter(System.Func<PropertyProviderHelper, double> getter) => this.getter = getter;

            /// <summary>
            /// The argument is cast to PropertyProviderHelper, so any other object makes the cast
            /// throw an InvalidCastException.
            /// </summary>
            public object apply(object pph) => java.lang.Double.valueOf(getter((PropertyProviderHelper)pph));
        }

        /// <summary>
        /// Writes a java.lang.Double into the PropertyProviderHelper through the weight's setter.
        /// </summary>
        private sealed class WeightSetter : BiConsumer
        {
            /// <summary>
            /// The delegate takes the unboxed double; unboxing happens in accept.
            /// </summary>
            private readonly System.Action<PropertyProviderHelper, double> setter;

            internal WeightSetter(System.Action<PropertyProviderHelper, double> setter) => this.setter = setter;

            /// <summary>
            /// The value must be a java.lang.Double; a null value gives a null reference on
            /// doubleValue and throws a NullReferenceException before the setter runs.
            /// </summary>
            public void accept(object pph, object value) => setter((PropertyProviderHelper)pph, ((java.lang.Double)value).doubleValue());
        }
    }
}
