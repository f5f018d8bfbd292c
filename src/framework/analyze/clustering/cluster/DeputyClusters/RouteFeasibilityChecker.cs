/*
 * Tracks how much working time, driving distance and load one resource's route has used while
 * cluster members are added to or removed from it, and decides whether another member fits. The
 * constructor takes the limits from the working hours, falls back to the resource when a value is
 * negative, and converts them to seconds and meters. TryAddVisit runs the duration, distance and
 * load checks and then books the visit's time, driving cost and load change. RemoveVisit takes
 * back the time and distance and rebuilds the current load from the initial load plus the load
 * changes still stored per node. Load checks go through AssessLoad, which passes the node and a
 * load vector to VisitCostAssessor and reads the outcome from a result holder.
 */
using IKVM.Attributes;
using java.lang;
using java.util;
using System;
using System.Runtime.CompilerServices;
using INode = com.draravan.jopt.member.unit.node.INode;
using IResource = com.draravan.jopt.member.unit.resource.IResource;
using IWorkingHours = com.draravan.jopt.member.unit.hours.IWorkingHours;
using costassessor = com.draravan.jopt.assessment.costassessor.EvaluatedNodeDataHolder;

namespace com.draravan.jopt.framework.analyze.clustering.cluster.DeputyClusters
{
    public class RouteFeasibilityChecker : java.lang.Object
    {
        [Modifiers(Modifiers.Final | Modifiers.Private)]
        private IWorkingHours workingHours;

        [Modifiers(Modifiers.Final | Modifiers.Private)]
        private IResource resource;

        /// <summary>
        /// Route limit in seconds and, below, in meters, both fixed by the constructor.
        /// </summary>
        private double maxDurationSeconds;

        private double maxDistanceMeters;

        /// <summary>
        /// Seconds and meters booked so far by TryAddVisit and taken back by RemoveVisit. A
        /// usedDuration of exactly 0.0 counts as an empty route in IsDurationFeasible.
        /// </summary>
        private double usedDuration;

        private double usedDistance;

        /// <summary>
        /// True only when the resource has both an initial load and a capacity. Otherwise capacity
        /// and currentLoad stay null.
        /// </summary>
        private bool hasCapacity;

        private double[] initialLoad;

        private double[] capacity;

        private double[] currentLoad;

        /// <summary>
        /// Maps each added node to the load change recorded for it, so RemoveVisit can rebuild
        /// currentLoad without that node.
        /// </summary>
        [Signature("Ljava/util/Map<Lcom/draravan/jopt/member/unit/node/INode;[D>;")]
        private Map nodeLoads;

        /// <summary>
        /// When this and hasCapacity are both false, IsLoadFeasible accepts every member without
        /// assessing it.
        /// </summary>
        private bool enforceLoadCheck;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool IsLoadFeasible(ClusterMember member, double loadFactor)
        {
            if (!this.enforceLoadCheck && !this.hasCapacity)
            {
                return true;
            }
            costassessor holder = new costassessor();
            // ScaleLoads returns capacity * (1 + factor), so extraCapacity is capacity * factor.
            // Example: capacity [10] and factor 0.2 give scaled [12] and extra [2]. With a current
            // load of [5], the assessment then runs with load [7] against limit [12].
            double[] scaledCapacity = ScaleLoads(this.capacity, (double)loadFactor);
            double[] extraCapacity = null;
            // With a factor of 0 or less there is no extra vector, and CombineLoads then returns
            // currentLoad unchanged.
            if ((double)loadFactor > 0f)
            {
                extraCapacity = SubtractLoads(scaledCapacity, this.capacity);
            }
            double[] adjustedLoad = CombineLoads(this.currentLoad, extraCapacity, false);
            this.AssessLoad(member, scaledCapacity, adjustedLoad, holder);
            // A member fits only if the assessor found the visit useful and found no overload or
            // underload.
            bool flag = holder.getCapacityVisitationUseful();
            bool hasCapacityOverloadOrUnderload = holder.getHasCapacityOverloadOrUnderload();
            if (flag && !hasCapacityOverloadOrUnderload)
            {
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double[] AssessLoad(ClusterMember member, double[] capacityLimit, double[] load, costassessor holder)
        {
            INode node = (INode)member.Element();
            double[] nodeLoad = node.getLoad();
            // A node without a load vector cannot affect capacity, so it always passes and yields
            // no load change to record.
            bool flag = nodeLoad == null ? false : true;
            if (!flag)
            {
                holder.setCapacityVisitationUseful(true);
                holder.setHasCapacityOverloadOrUnderload(false);
                return null;
            }
            if (!this.hasCapacity)
            {
                holder.setCapacityVisitationUseful(false);
                return null;
            }
            // Unload-all nodes go through the assessor overload that takes no capacity limit. All
            // other nodes are checked against capacityLimit. Each call gets a clone of the load,
            // not the caller's array.
            bool flag2 = node.isUnloadAll() || node.getUnloadAllDimension() >= 0 ? true : false;
            if (flag2)
            {
                com.draravan.jopt.assessment.costassessor.VisitCostAssessor.ClampLoadToCapacity(this.resource, node, (double[])load.Clone(), holder);
            }
            else
            {
                if (flag)
                {
                    com.draravan.jopt.assessment.costassessor.VisitCostAssessor.ClampLoadToCapacity(capacityLimit, this.resource, node, (double[])load.Clone(), holder);
                }
            }
            // The load change the assessor stored in the holder. TryAddVisit records it and adds
            // it to currentLoad.
            return holder.getCurVisitorLoadChange();
        }

        private static double[] ScaleLoads(double[] loads, double factor)
        {
            double[] array = new double[loads.Length];
            for (int i = 0; i < loads.Length; i++)
            {
                // Example: load 10 with factor 0.25 gives 12.5.
                array[i] = (double)(loads[i] + loads[i] * (double)factor);
            }
            return array;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[] SubtractLoads(double[] darr1, double[] darr2)
        {
            // Both inputs must have the same dimension count; otherwise an
            // IllegalArgumentException is thrown.
            if (darr1.Length != darr2.Length)
            {
                string message = "Arrays must have the same length";
                throw new java.lang.IllegalArgumentException(message);
            }
            double[] array = new double[darr1.Length];
            for (int i = 0; i < darr1.Length; i++)
            {
                array[i] = (double)(darr1[i] - darr2[i]);
            }
            return array;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[] CombineLoads(double[] darr1, double[] darr2, bool subtract)
        {
            bool takeDifference = subtract;
            if (darr1 == null && darr2 == null)
            {
                string message = "At least one array needs to be none null";
                throw new java.lang.IllegalArgumentException(message);
            }
            // When one side is null, the other array itself is returned rather than a copy.
            if (darr1 == null)
            {
                return darr2;
            }
            if (darr2 == null)
            {
                return darr1;
            }
            if (darr1.Length != darr2.Length)
            {
                string lengthMessage = "Arrays must have the same length";
                throw new java.lang.IllegalArgumentException(lengthMessage);
            }
            double[] array = new double[darr1.Length];
            // Element-wise sum, or element-wise difference when subtract is true. The result is
            // always a new array.
            for (int val = 0; val < (int)darr1.Length; val++)
            {
                if (takeDifference)
                {
                    array[val] = (double)(darr1[val] - darr2[val]);
                }
                else
                {
                    array[val] = (double)(darr1[val] + darr2[val]);
                }
            }
            return array;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsDurationFeasible(ClusterMember member, double percentage)
        {
            INode node = (INode)member.Element();
            double allowedDuration;
            // On an empty route the full maximum is allowed and the percentage is ignored.
            if (this.usedDuration == 0.0)
            {
                allowedDuration = (double)this.maxDurationSeconds;
            }
            else
            {
                // Example: a max of 28800 s, 3600 s used and 50 percent give an allowance of 12600
                // s.
                allowedDuration = (double)((this.maxDurationSeconds - this.usedDuration) * (double)percentage / 100);
            }
            // Long division truncates to whole seconds, so 1999 ms counts as 1 s here, while
            // TryAddVisit books 1.999 s.
            long val = node.getBaseVisitDurationMillis() / 1000L;
            if (val > allowedDuration)
            {
                return false;
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsDistanceFeasible(ClusterMember member, double percentage)
        {
            // Unlike the duration check, the percentage applies even on an empty route. Example:
            // 100000 m max, 20000 m used and 10 percent allow 8000 m of driving cost.
            double allowedDistance = (double)((this.maxDistanceMeters - this.usedDistance) * (double)percentage / 100);
            if (member.GetDrivingCost() > allowedDistance)
            {
                return false;
            }
            return true;
        }

        public virtual double GetRemainingDuration()
        {
            // Can be negative after forced visits, because force bypasses the duration check.
            return this.maxDurationSeconds - this.usedDuration;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RouteFeasibilityChecker(IResource ir, IWorkingHours iwh)
        {
            this.maxDurationSeconds = 0f;
            this.maxDistanceMeters = 0f;
            this.usedDuration = 0f;
            this.usedDistance = 0f;
            this.hasCapacity = false;
            this.initialLoad = null;
            this.capacity = null;
            this.nodeLoads = (Map)(new HashMap());
            this.enforceLoadCheck = false;
            workingHours = iwh;
            resource = ir;
            // A negative value from the working hours falls back to the resource's value, which
            // requires the resource to be an IBasicResource or the cast throws. Example: 8 h
            // becomes 28800 s.
            double num = (double)(workingHours.getMaxHours());
            if (num < 0.0f)
            {
                num = (double)(((com.draravan.jopt.member.unit.resource.IBasicResource)ir).getMaxHours());
            }
            maxDurationSeconds = (double)(num * 3600);
            double num2 = (double)(workingHours.getMaxDistanceKm());
            if (num2 < 0.0f)
            {
                num2 = (double)(((com.draravan.jopt.member.unit.resource.IBasicResource)ir).getMaxDistance());
            }
            // Example: 150 km becomes 150000 m.
            maxDistanceMeters = (double)(num2 * 1000);
            double[] resourceInitialLoad = ir.getInitialLoad();
            double[] resourceCapacity = ir.getCapacity();
            if (resourceInitialLoad != null && resourceCapacity != null)
            {
                hasCapacity = true;
                initialLoad = resourceInitialLoad;
                capacity = resourceCapacity;
                // The cast does not copy, so currentLoad starts as the same array as initialLoad.
                // Later sums replace it with new arrays.
                currentLoad = (double[])initialLoad;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool TryAddVisit(ClusterMember member, double d1, double d2, bool force, double d3)
        {
            bool forceVisit = force;
            if (!(member.Element() is INode))
            {
                return false;
            }
            INode node = (INode)member.Element();
            bool flag = this.IsDurationFeasible(member, (double)d1);
            bool flag2 = this.IsDistanceFeasible(member, (double)d2);
            costassessor holder = new costassessor();
            // The load change is taken against the unscaled capacity and the current load.
            // IsLoadFeasible then does its own assessment with the scaled values.
            double[] loadChange = AssessLoad(member, this.capacity, this.currentLoad, holder);
            bool flag3 = IsLoadFeasible(member, (double)d3);
            // Forcing skips the duration and distance checks but never the load check.
            if ((flag && flag2 && flag3) || (forceVisit && flag3))
            {
                this.usedDuration += (double)(node.getBaseVisitDurationMillis() / 1000.0);
                this.usedDistance += member.GetDrivingCost();
                // A null change, from a node without load or a resource without capacity, leaves
                // nodeLoads and currentLoad untouched.
                if (loadChange != null)
                {
                    this.nodeLoads.put(node, loadChange);
                    this.currentLoad = CombineLoads(this.currentLoad, loadChange, false);
                }
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool RemoveVisit(ClusterMember member)
        {
            if (!((object)member.Element() is INode))
            {
                return false;
            }
            INode node = (INode)member.Element();
            // The same division as in TryAddVisit is used here, so the amount removed matches
            // the amount TryAddVisit added.
            this.usedDuration -= (double)(node.getBaseVisitDurationMillis() / 1000.0);
            this.usedDistance -= (double)member.GetDrivingCost();
            // Remainders under 0.1, including negative ones, snap to zero. This lets a route
            // emptied by removals count as empty again in IsDurationFeasible.
            if (this.usedDuration < 0.1)
            {
                this.usedDuration = 0.0;
            }
            if (this.usedDistance < 0.1)
            {
                this.usedDistance = 0.0;
            }
            double[] removedLoad = (double[])this.nodeLoads.remove(node);
            if (removedLoad != null)
            {
                // Rather than subtracting the removed vector, the load is rebuilt as initialLoad
                // plus every change still stored.
                this.currentLoad = initialLoad;
                Iterator iterator = this.nodeLoads.values().iterator();
                while (true)
                {
                    if (!iterator.hasNext())
                    {
                        break;
                    }
                    double[] load = (double[])iterator.next();
                    this.currentLoad = CombineLoads(this.currentLoad, load, false);
                }
            }
            return true;
        }
    }
}
