/*
 * Flexible load that can be a request or a supply, depending on its flag. merge, visited and copy
 * each build a new MixedFlexLoad that keeps the id, flags and search index. Values pass through an
 * int cast, so fractions are dropped. The capacity argument is ignored throughout.
 */
using com.draravan.jopt.member.unit.pnd.capacity;
using com.draravan.jopt.member.unit.pnd.util;

namespace com.draravan.jopt.member.unit.pnd.load.flexload
{
    [com.fasterxml.jackson.annotation.JsonTypeNameAttribute("MixedFlexLoad")]
    public partial class MixedFlexLoad : LoadBase, ILoad, IPNDItem
    {
        public const string TYPE_NAME = "MixedFlexLoad";

        /// <summary>
        /// The id-only form gives a supply load with value 0 that is not fuzzy.
        /// </summary>
        public MixedFlexLoad(string id) : base(id, 0, false, false)
        {
        }

        public MixedFlexLoad(string id, int loadValue, bool isRequest, bool isFuzzyVisit) : base(id, loadValue, isRequest, isFuzzyVisit)
        {
        }

        /// <summary>
        /// Values are added whatever the other load's flag is, e.g. 3 and 2 give 5.
        /// </summary>
        public override java.util.Optional merge(ILoad load)
        {
            MixedFlexLoad merged = new MixedFlexLoad(getId(), (int)(getLoadValue() + load.getLoadValue()), isRequest(), isFuzzyVisit());
            merged.setSearchIndex(getSearchIndex());
            return java.util.Optional.of(merged);
        }

        /// <summary>
        /// A request loses the visited amount and a supply gains it. Request 5 visited with 2 gives
        /// 3; supply 5 with 2.7 gives 7.7, truncated to 7. A negative result is rejected by the
        /// base constructor.
        /// </summary>
        public override ILoad visited(ILoadCapacity capacity, double value, long time)
        {
            int sign = 1;
            if (isRequest())
            {
                sign = -1;
            }
            MixedFlexLoad result = new MixedFlexLoad(getId(), (int)(getLoadValue() + sign * value), isRequest(), isFuzzyVisit());
            result.setSearchIndex(getSearchIndex());
            return result;
        }

        public override double getAdjustedLoadValue(ILoadCapacity capacity)
        {
            return getLoadValue();
        }

        public override string toString()
        {
            return DepotReportHelper.DescribeLoad(this);
        }

        public override string typeName()
        {
            return TYPE_NAME;
        }

        public override bool isFlexible()
        {
            return true;
        }

        public override ILoad copy()
        {
            MixedFlexLoad copied = new MixedFlexLoad(getId(), (int)getLoadValue(), isRequest(), isFuzzyVisit());
            copied.setSearchIndex(getSearchIndex());
            return copied;
        }
    }
}
