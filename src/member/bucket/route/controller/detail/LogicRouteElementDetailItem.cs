/*
 * Holds the schedule details for one visited element of a route: arrival, departure, transit,
 * duration, idle times, distance to the previous element, chosen hour indices, deviations, status,
 * load and capacity arrays, and the depots around the visit. The short constructor takes an
 * explicit time zone and the timing values. The full constructor instead derives the zone from the
 * element's first duty hours through extractZoneId, then also stores the element, load change,
 * depots and effective position. Several values can be overwritten through setters after
 * construction. toString renders the item for logs, with times in the stored zone, durations in
 * minutes and distances in kilometres.
 */
using com.draravan.jopt.config.types;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.color;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.pnd.depot.node;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;

namespace com.draravan.jopt.member.bucket.route.controller.detail
{
    [Serializable]
    [Implements(new string[] { "com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem" })]
    public class LogicRouteElementDetailItem : java.lang.Object, com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem, java.io.Serializable.__Interface, java.lang.Cloneable.__Interface, ISerializable
    {
        private const long serialVersionUID = -8232076551626553193L;
        // Millis since the epoch, as millis2date reads it; already includes idle time when the
        // unlocated-idle flag was set at construction.
        private long arrivalTime;
        private long departureTime;
        private long transitionTime;
        private long durationTime;
        // Distance from the previous element; toString converts it with metersToKilometers, so it
        // is treated as metres.
        private double distance2prevElement;
        private long idleTime;
        private long whiteSpaceIdleTime;
        private IOptimizationElement node;
        // Used only by toString to format arrival and departure; a null zone falls back to the
        // system default when formatting.
        private global::java.time.ZoneId zoneId;
        private com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus myStatus;
        private int chosenOpeningHoursIndex;
        private string visitorId;
        private long earlyDeviationMillis;
        private long lateDeviationMillis;
        private int chosenWorkingHoursIndex;
        // When true, the constructor added idle time to the arrival value it was given.
        private bool unlocatedIdleTimeFlag;
        // Per-dimension actual load change at this visit; toString pairs index i with the node's
        // target load at index i.
        private double[] loadChange;
        private INodeDepot nodeDepotAfterVisit;
        private INodeDepot nodeDepotBeforeVisit;
        // Per-dimension capacity, read only by toString, which checks it for null before use.
        private double[] curCapacity;
        private Position effectivePosition;
        private static bool IN_DEBUG;
        // Written only through setOriginalTransitionTime; starts at zero.
        private long originalTransitionTime;
        private bool isValidRouteDetail;

        public virtual void setDepartureTime(long l)
        {
            departureTime = l;
        }

        public virtual void setDurationTime(long l)
        {
            durationTime = l;
        }

        // Arguments map in order to arrival base, departure, transition, idle, unlocated-idle
        // flag, whitespace idle, duration, distance, early and late deviation, opening and working
        // hours index, visitor id, status and capacity. The status starts as unknown and is then
        // overwritten by the passed status.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LogicRouteElementDetailItem(global::java.time.ZoneId zi, long l1, long l2, long l3, long l4, bool b, long l5, long l6, double d, long l7, long l8, int i1, int i2, string str, com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus ilrediss, double[] darr)
            : base()
        {
            myStatus = com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus.UnknownInstance;
            originalTransitionTime = 0L;
            isValidRouteDetail = false;
            departureTime = l2;
            transitionTime = l3;
            idleTime = l4;
            unlocatedIdleTimeFlag = b;
            // Example: l1 of 1,000,000 and idle of 300,000 with the flag set give an arrival of
            // 1,300,000; with the flag clear the arrival stays 1,000,000.
            if (unlocatedIdleTimeFlag)
            {
                arrivalTime = l1 + idleTime;
            }
            else
            {
                arrivalTime = l1;
            }
            whiteSpaceIdleTime = l5;
            durationTime = l6;
            distance2prevElement = d;
            chosenOpeningHoursIndex = i1;
            chosenWorkingHoursIndex = i2;
            myStatus = ilrediss;
            visitorId = str;
            earlyDeviationMillis = l7;
            lateDeviationMillis = l8;
            zoneId = zi;
            curCapacity = darr;
        }

        /// <summary>
        /// Full form: the zone is taken from the element's duty hours, and the element, load change,
        /// depots before and after the visit and the effective position are stored too.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LogicRouteElementDetailItem(IOptimizationElement ioe, long l1, long l2, long l3, long l4, bool b, long l5, long l6, double d, long l7, long l8, int i1, int i2, string str, com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus ilrediss, double[] loadChange, double[] darr, INodeDepot depotBeforeVisit, INodeDepot depotAfterVisit, Position effectivePosition)
            : this(extractZoneId(ioe), l1, l2, l3, l4, b, l5, l6, d, l7, l8, i1, i2, str, ilrediss, darr)
        {
            // These fields are set only here, so items built with the short constructor keep them
            // null; the depot getters and toString's element checks cope with that.
            node = ioe;
            this.loadChange = loadChange;
            nodeDepotBeforeVisit = depotBeforeVisit;
            nodeDepotAfterVisit = depotAfterVisit;
            this.effectivePosition = effectivePosition;
        }

        // Takes the zone of the first duty-hours time window and falls back to the system default
        // when the element has no duty hours; ioe itself must not be null.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static global::java.time.ZoneId extractZoneId(IOptimizationElement ioe)
        {
            if (!ioe.getDutyHours().isEmpty())
            {
                return ((com.draravan.jopt.member.unit.hours.IDutyHours)ioe.getDutyHours().get(0)).getTimeWindow().getZoneId();
            }
            return global::java.time.ZoneId.systemDefault();
        }

        public virtual long getArrivalTime()
        {
            return arrivalTime;
        }

        public virtual long getDepartureTime()
        {
            return departureTime;
        }

        public virtual long getDurationTime()
        {
            return durationTime;
        }

        public virtual IOptimizationElement getElement()
        {
            return node;
        }

        public virtual long getIdleTime()
        {
            return idleTime;
        }

        // Wraps the possibly null depot so that callers test for presence instead of null.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/depot/node/INodeDepot;>;")]
        public virtual global::java.util.Optional getNodeDepotAfterVisit()
        {
            return global::java.util.Optional.ofNullable(nodeDepotAfterVisit);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/depot/node/INodeDepot;>;")]
        public virtual global::java.util.Optional getNodeDepotBeforeVisit()
        {
            return global::java.util.Optional.ofNullable(nodeDepotBeforeVisit);
        }

        public virtual double getTransitionDistance()
        {
            return distance2prevElement;
        }

        public virtual long getTransitionTime()
        {
            return transitionTime;
        }

        public virtual long getWhiteSpaceIdleTime()
        {
            return whiteSpaceIdleTime;
        }

        // Renders millis as the local day.month.year hours:minutes:seconds in the given zone,
        // followed by the zone id in parentheses.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string millis2date(long millis, global::java.time.ZoneId zone)
        {
            if (zone == null)
            {
                zone = global::java.time.ZoneId.systemDefault();
            }
            global::java.time.LocalDateTime localDateTime = global::java.time.Instant.ofEpochMilli(millis).atZone(zone).toLocalDateTime();
            global::java.time.format.DateTimeFormatter dateTimeFormatter = global::java.time.format.DateTimeFormatter.ofPattern("dd.MM.yyyy HH:mm:ss");
            global::java.lang.StringBuilder val = new global::java.lang.StringBuilder();
            val.append(localDateTime.format(dateTimeFormatter));
            global::java.lang.StringBuilder val2 = val.append(" (");
            string text = zone.toString();
            global::java.lang.StringBuilder val3 = val2.append(text);
            return val3.append(")").toString();
        }

        // Stores the value as given; the idle-time adjustment applied by the constructor is not
        // repeated here.
        public virtual void setArrivalTime(long l)
        {
            arrivalTime = l;
        }

        public virtual void setTransitionTime(long l)
        {
            transitionTime = l;
        }

        public virtual void setOriginalTransitionTime(long l)
        {
            originalTransitionTime = l;
        }

        public virtual long getOriginalTransitionTime()
        {
            return originalTransitionTime;
        }

        public virtual void setDistance2prevElement(double d)
        {
            distance2prevElement = d;
        }

        public virtual void setIdleTime(long l)
        {
            idleTime = l;
        }

        public virtual com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus getScheduleStatus()
        {
            return myStatus;
        }

        public virtual string getVisitorId()
        {
            return visitorId;
        }

        public virtual int getChosenOpeningHoursIndex()
        {
            return chosenOpeningHoursIndex;
        }

        public virtual int getChosenWorkingHoursIndex()
        {
            return chosenWorkingHoursIndex;
        }

        // Returns the same value as getDepartureTime.
        [Obsolete]
        public virtual long getDepatureTime()
        {
            return departureTime;
        }

        public virtual double[] getLoadChange()
        {
            return loadChange;
        }

        public virtual bool isUnlocatedIdleTime()
        {
            return unlocatedIdleTimeFlag;
        }

        public virtual long getEarlyDeviation()
        {
            return earlyDeviationMillis;
        }

        public virtual long getLateDeviation()
        {
            return lateDeviationMillis;
        }

        public virtual com.draravan.jopt.config.types.Position getEffectivePosition()
        {
            return effectivePosition;
        }

        // Builds one log line: the element id, or "NODE" when no element is set, then flags for
        // non-optimizable, pillar, geo, importance above 1 and a non-default colour, followed by
        // idle times, arrival and departure in the stored zone, duration and driving minutes,
        // distance in km, per-dimension load details, and the depots on extra lines.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string toString()
        {
            global::java.util.Optional optional = global::java.util.Optional.ofNullable(getElement());
            string text = " [min]";
            global::java.lang.StringBuilder val = new global::java.lang.StringBuilder();
            // ElementIdMapper turns a present element into its id; the literal "NODE" is printed
            // when no element is set.
            val.append(new global::java.lang.StringBuilder().append(" ").append((string)optional.map(new ElementIdMapper()).orElse("NODE")).toString());
            if (optional.isPresent())
            {
                // Each node-specific flag tests for INode before casting, since the element may be
                // another kind of IOptimizationElement.
                if ((object)getElement() is com.draravan.jopt.member.unit.node.INode && !((com.draravan.jopt.member.unit.node.INode)getElement()).isOptimizable())
                {
                    val.append(" / NonOptimizable ");
                }
                if ((object)getElement().getFlavour() == (object)com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour.PillarFlavourValue)
                {
                    val.append(" / Pillar ");
                }
                if (getElement().hasRealGeoLocation())
                {
                    val.append(" / Geo ");
                }
                else
                {
                    val.append(" / NonGeo ");
                }

                // Importance is shown only for nodes and only when it is above 1.
                if ((object)getElement() is com.draravan.jopt.member.unit.node.INode && ((com.draravan.jopt.member.unit.node.INode)getElement()).getImportance() > 1)
                {
                    val.append(new global::java.lang.StringBuilder().append(" / Import.: ").append(((com.draravan.jopt.member.unit.node.INode)getElement()).getImportance()).toString());
                }
                // Colour is compared by id string against the default colour's id, and the colour
                // id is appended only when they differ.
                if ((object)getElement() is com.draravan.jopt.member.unit.node.INode && !global::java.lang.String.instancehelper_equals(((com.draravan.jopt.member.unit.node.INode)getElement()).getNodeColor().getNodeColorId(), com.draravan.jopt.member.unit.color.NodeColors.DefaultInstance.getNodeColorId()))
                {
                    val.append(new global::java.lang.StringBuilder().append(" / ").append(((com.draravan.jopt.member.unit.node.INode)getElement()).getNodeColor().getNodeColorId()).toString());
                }
            }
            // Idle and whitespace idle are printed only when positive.
            if (getIdleTime() > 0L)
            {
                val.append(new global::java.lang.StringBuilder().append(" / Idle: ").append(LogicEntityRoute.millisToMinutes(getIdleTime())).append(text).toString());
            }
            if (getWhiteSpaceIdleTime() > 0L)
            {
                val.append(new global::java.lang.StringBuilder().append(" / Whitespace Idle: ").append(LogicEntityRoute.millisToMinutes(getWhiteSpaceIdleTime())).append(text).toString());
            }
            long arrivalTime = getArrivalTime();
            val.append(new global::java.lang.StringBuilder().append(" / Arrival: ").append(millis2date(arrivalTime, zoneId)).toString());
            val.append(new global::java.lang.StringBuilder().append(" , Departure: ").append(millis2date(getDepartureTime(), zoneId)).toString());
            val.append(new global::java.lang.StringBuilder().append(" / Duration: ").append(LogicEntityRoute.millisToMinutes(getDurationTime())).append(text).toString());
            val.append(new global::java.lang.StringBuilder().append(" / Driving: ").append(LogicEntityRoute.millisToMinutes(getTransitionTime())).append(text).toString());
            val.append(new global::java.lang.StringBuilder().append(", ").append(LogicEntityRoute.metersToKilometers(getTransitionDistance())).append(" [km]").toString());
            // This check casts the element straight to INode, unlike the
            // earlier guarded checks, so here the element must be an INode.
            if (IN_DEBUG && optional.isPresent() && !((INode)getElement()).getQualifications().isEmpty())
            {
                val.append(new global::java.lang.StringBuilder().append(", ").append((object)((INode)getElement()).getQualifications()).toString());
            }
            // Unload-all nodes print every actual load change; other nodes that have a target load
            // print target and actual side by side for each index.
            if (optional.isPresent() && (object)getElement() is com.draravan.jopt.member.unit.node.INode)
            {
                if (((INode)getElement()).isUnloadAll())
                {
                    int num = 0;
                    double[] array = loadChange;
                    int num2 = array.Length;
                    // Prints one entry per element of loadChange, numbered from 0.
                    for (int i = 0; i < num2; i++)
                    {
                        double num3 = array[i];
                        val.append(new global::java.lang.StringBuilder().append("[UnloadAll: Actual[").append(num).append("] ").append(num3).append("] ").toString());
                        num++;
                    }
                }
                else if (((INode)getElement()).getLoad() != null)
                {
                    int num4 = 0;
                    double[] array2 = ((INode)getElement()).getLoad();
                    int num5 = array2.Length;
                    for (int j = 0; j < num5; j++)
                    {
                        double num6 = array2[j];
                        // Actual stays 0.0 and the capacity text stays empty unless the lookups
                        // below succeed.
                        double num7 = 0.0;
                        string text2 = "";
                        // If loadChange or curCapacity is shorter than the target load, the
                        // IndexOutOfRangeException is swallowed. For example, a target load of 3
                        // dimensions with a loadChange of 2 prints Actual 0.0 and no capacity for
                        // index 2; if only curCapacity is short, the actual value is still shown.
                        try
                        {
                            num7 = loadChange[num4];
                            if (curCapacity != null)
                            {
                                text2 = new global::java.lang.StringBuilder().append(" / TotalCapacity[").append(num4).append("] ").append(curCapacity[num4]).toString();
                            }
                        }
                        catch (IndexOutOfRangeException)
                        {
                        }
                        val.append(new global::java.lang.StringBuilder().append("[Load: Target[").append(num4).append("] ").append(num6).append(" / Actual[").append(num4).append("] ")
                            .append(num7)
                            .append(text2)
                            .append(" ] ")
                            .toString());
                        num4++;
                    }
                }
            }
            // Depots are printed only when a depot after the visit exists; the depot before the
            // visit, if present, is then printed first, each on its own line.
            global::java.util.Optional nodeDepotAfterVisit = getNodeDepotAfterVisit();
            if (nodeDepotAfterVisit.isPresent())
            {
                global::java.util.Optional nodeDepotBeforeVisit = getNodeDepotBeforeVisit();
                if (nodeDepotBeforeVisit.isPresent())
                {
                    INodeDepot nodeDepot = (INodeDepot)nodeDepotBeforeVisit.get();
                    val.append("\n");
                    val.append(new global::java.lang.StringBuilder().append(" Depot before visit: ").append((object)nodeDepot).toString());
                }
                INodeDepot nodeDepot2 = (INodeDepot)nodeDepotAfterVisit.get();
                val.append("\n");
                val.append(new global::java.lang.StringBuilder().append(" Depot after visit : ").append((object)nodeDepot2).toString());
                val.append("\n");
            }
            return val.toString();
        }

        // Writes the fields through the runtime's object serialization helper; the explicit
        // ISerializable method routes here so that subclasses can override this virtual one.
        [System.Security.SecurityCritical]
        [HideFromJava]
        protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            global::ikvm.@internal.Serialization.writeObject(this, info);
        }

        void System.Runtime.Serialization.ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            this.GetObjectData(info, context);
        }

        // Restores the fields with the matching read helper.
        [HideFromJava]
        protected LogicRouteElementDetailItem(SerializationInfo info, StreamingContext context)
        {
            global::ikvm.@internal.Serialization.readObject(this, info);
        }

        // Function mapping an optimization element to its id for the Optional used in toString.
        [SpecialName]
        private sealed class ElementIdMapper : global::java.util.function.Function
        {
            internal ElementIdMapper()
            {
            }

            public object apply(object element)
            {
                return ((IOptimizationElement)element).getId();
            }

            [SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            [SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
    }
}
