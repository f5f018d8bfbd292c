/*
 * Basic load that adds no behaviour beyond LoadBase. Unlike the flex loads, whose constructors fix
 * priority at 1, it keeps its own priority through merge, visited and copy. The search index and
 * both flags are kept as well.
 */
using com.draravan.jopt.member.unit.pnd.capacity;
using com.draravan.jopt.member.unit.pnd.util;

namespace com.draravan.jopt.member.unit.pnd.load.simple
{
    [com.fasterxml.jackson.annotation.JsonTypeNameAttribute("SimpleLoad")]
    public partial class SimpleLoad : LoadBase
    {
        public const string TYPE_NAME = "SimpleLoad";

        public SimpleLoad(string id, int loadValue, int priority, bool isRequest, bool isFuzzyVisit) : base(id, loadValue, priority, isRequest, isFuzzyVisit)
        {
        }

        /// <summary>
        /// The priority and flags come from this load; the other load adds only its value, e.g. 10
        /// and 5 give 15.
        /// </summary>
        public override java.util.Optional merge(ILoad load)
        {
            SimpleLoad merged = new SimpleLoad(getId(), (int)(getLoadValue() + load.getLoadValue()), getPriority(), isRequest(), isFuzzyVisit());
            merged.setSearchIndex(getSearchIndex());
            return java.util.Optional.of(merged);
        }

        /// <summary>
        /// A request of 10 visited with 4 gives 6; a supply gives 14. A fractional result is
        /// truncated, and a negative one is rejected by the base constructor.
        /// </summary>
        public override ILoad visited(ILoadCapacity capacity, double value, long time)
        {
            int sign = 1;
            if (isRequest())
            {
                sign = -1;
            }
            SimpleLoad result = new SimpleLoad(getId(), (int)(getLoadValue() + sign * value), getPriority(), isRequest(), isFuzzyVisit());
            result.setSearchIndex(getSearchIndex());
            return result;
        }

        /// <summary>
        /// The capacity is not used; the plain value is returned.
        /// </summary>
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
            return DepotReportHelper.DescribeLoad(this);
        }

        public override ILoad copy()
        {
            SimpleLoad copied = new SimpleLoad(getId(), (int)getLoadValue(), getPriority(), isRequest(), isFuzzyVisit());
            copied.setSearchIndex(getSearchIndex());
            return copied;
        }
    }
}
