/*
 * Load with a limit on how long it may stay on the vehicle, in milliseconds. isTimed is true.
 * merge, visited and copy each keep the priority, the flags, the time limit and the search index.
 * toString reports the limit in minutes.
 */
using com.draravan.jopt.member.unit.pnd.capacity;
using com.draravan.jopt.member.unit.pnd.util;

namespace com.draravan.jopt.member.unit.pnd.load.timed
{
    [com.fasterxml.jackson.annotation.JsonTypeNameAttribute("TimedLoad")]
    public partial class TimedLoad : LoadBase, ITimedLoad, ILoad, IPNDItem
    {
        public const string TYPE_NAME = "TimedLoad";

        private long maxTransportTimeMillis;

        /// <summary>
        /// The load may stay at most maxTransportTimeMillis on the vehicle; it cannot be negative.
        /// </summary>
        public TimedLoad(string id, int loadValue, int priority, long maxTransportTimeMillis, bool isRequest, bool isFuzzyVisit) : base(id, loadValue, priority, isRequest, isFuzzyVisit)
        {
            // Zero is accepted; only values below zero throw.
            if (maxTransportTimeMillis < 0L)
            {
                throw new java.lang.IllegalStateException("Max transport time of load \"" + id + "\" is negative.");
            }
            this.maxTransportTimeMillis = maxTransportTimeMillis;
        }

        public virtual long getMaxTransportTimeMillis()
        {
            return maxTransportTimeMillis;
        }

        /// <summary>
        /// The time limit always comes from this load. Merging a load limited to 60000 ms with one
        /// limited to 120000 ms keeps 60000 ms.
        /// </summary>
        public override java.util.Optional merge(ILoad load)
        {
            TimedLoad merged = new TimedLoad(getId(), (int)(getLoadValue() + load.getLoadValue()), getPriority(), getMaxTransportTimeMillis(), isRequest(), isFuzzyVisit());
            merged.setSearchIndex(getSearchIndex());
            return java.util.Optional.of(merged);
        }

        /// <summary>
        /// The time argument is not used; the result keeps the same time limit.
        /// </summary>
        public override ILoad visited(ILoadCapacity capacity, double value, long time)
        {
            int sign = 1;
            if (isRequest())
            {
                sign = -1;
            }
            TimedLoad result = new TimedLoad(getId(), (int)(getLoadValue() + sign * value), getPriority(), getMaxTransportTimeMillis(), isRequest(), isFuzzyVisit());
            result.setSearchIndex(getSearchIndex());
            return result;
        }

        public override bool isTimed()
        {
            return true;
        }

        public override double getAdjustedLoadValue(ILoadCapacity capacity)
        {
            return getLoadValue();
        }

        public override string typeName()
        {
            return TYPE_NAME;
        }

        public override string toString()
        {
            // Converts to minutes rounded to two decimals. 90500 ms is 1.50833 min, times 100 is
            // 150.83, rounded to 151, giving 1.51.
            double maxTimeMinutes = java.lang.Math.round(getMaxTransportTimeMillis() / 1000d / 60d * 100d) / 100d;
            return DepotReportHelper.DescribeLoadWithNote(this, " / MaxTime: " + java.lang.Double.toString(maxTimeMinutes) + " [min]");
        }

        public override ILoad copy()
        {
            TimedLoad copied = new TimedLoad(getId(), (int)getLoadValue(), getPriority(), getMaxTransportTimeMillis(), isRequest(), isFuzzyVisit());
            copied.setSearchIndex(getSearchIndex());
            return copied;
        }
    }
}
