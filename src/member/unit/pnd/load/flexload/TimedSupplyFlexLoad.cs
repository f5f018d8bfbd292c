/*
 * Timed flexible supply load whose value is kept at 0 or 1, so it marks presence rather than an
 * amount. isTimed is true and isRequest is always false. merge and visited turn any positive total
 * into 1 and anything else into 0. This keeps results within range, so the base constructor never
 * sees a negative value.
 */
using com.draravan.jopt.member.unit.pnd.capacity;

namespace com.draravan.jopt.member.unit.pnd.load.flexload
{
    [com.fasterxml.jackson.annotation.JsonTypeNameAttribute("MixedFlexLoad")]
    public class TimedSupplyFlexLoad : MixedFlexLoad
    {
        public new const string TYPE_NAME = "TimedSupplyFlexLoad";

        /// <summary>
        /// Values above 1 are cut down: 5 becomes 1, while 0 and 1 stay as given.
        /// </summary>
        public TimedSupplyFlexLoad(string id, int loadValue) : base(id, loadValue, false, false)
        {
            if (loadValue > 1)
            {
                setLoad(1, false);
            }
        }

        public override bool isRequest()
        {
            return false;
        }

        /// <summary>
        /// The stored request flag is true here, but the isRequest override still reports false.
        /// </summary>
        public TimedSupplyFlexLoad(string id) : base(id, 0, true, false)
        {
        }

        public override java.util.Optional merge(ILoad load)
        {
            // 1 and 0 give 1; 0 and 0 give 0; any positive sum gives 1.
            double mergedValue = 0;
            if (getLoadValue() + load.getLoadValue() > 0)
            {
                mergedValue = 1;
            }
            TimedSupplyFlexLoad merged = new TimedSupplyFlexLoad(getId(), (int)mergedValue);
            merged.setSearchIndex(getSearchIndex());
            return java.util.Optional.of(merged);
        }

        /// <summary>
        /// The sign is always +1. Value 0 visited with 2 gives 1; value 1 visited with -3 sums to
        /// -2, which gives 0.
        /// </summary>
        public override ILoad visited(ILoadCapacity capacity, double value, long time)
        {
            int sign = 1;
            if (isRequest())
            {
                sign = -1;
            }
            double newValue = 0;
            if (getLoadValue() + sign * value > 0)
            {
                newValue = 1;
            }
            TimedSupplyFlexLoad result = new TimedSupplyFlexLoad(getId(), (int)newValue);
            result.setSearchIndex(getSearchIndex());
            return result;
        }

        public override bool isTimed()
        {
            return true;
        }

        public override string typeName()
        {
            return TYPE_NAME;
        }

        public override ILoad copy()
        {
            TimedSupplyFlexLoad copied = new TimedSupplyFlexLoad(getId(), (int)getLoadValue());
            copied.setSearchIndex(getSearchIndex());
            return copied;
        }
    }
}
