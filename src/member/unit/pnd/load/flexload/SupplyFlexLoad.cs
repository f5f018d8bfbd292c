/*
 * Flexible supply load whose isRequest is fixed to false. merge, visited and copy each return a
 * SupplyFlexLoad that keeps the id, the fuzzy flag and the search index. Its visits only ever
 * raise its value.
 */
using com.draravan.jopt.member.unit.pnd.capacity;

namespace com.draravan.jopt.member.unit.pnd.load.flexload
{
    [com.fasterxml.jackson.annotation.JsonTypeNameAttribute("MixedFlexLoad")]
    public partial class SupplyFlexLoad : MixedFlexLoad
    {
        /// <summary>
        /// Hides the parent constant; typeName() returns this one.
        /// </summary>
        public new const string TYPE_NAME = "SupplyFlexLoad";

        public override bool isRequest()
        {
            return false;
        }

        public SupplyFlexLoad(string id, int loadValue) : this(id, loadValue, false)
        {
        }

        /// <summary>
        /// The id-only form gives value 0 and a load that is not fuzzy.
        /// </summary>
        public SupplyFlexLoad(string id) : base(id)
        {
        }

        public SupplyFlexLoad(string id, int loadValue, bool isFuzzyVisit) : base(id, loadValue, false, isFuzzyVisit)
        {
        }

        /// <summary>
        /// Adds the other load's value, e.g. 4 and 6 give 10.
        /// </summary>
        public override java.util.Optional merge(ILoad load)
        {
            SupplyFlexLoad merged = new SupplyFlexLoad(getId(), (int)(getLoadValue() + load.getLoadValue()), isFuzzyVisit());
            merged.setSearchIndex(getSearchIndex());
            return java.util.Optional.of(merged);
        }

        /// <summary>
        /// The sign is always +1 here. Value 4 visited with 3 gives 7; visited with 2.9 gives 6.9,
        /// truncated to 6.
        /// </summary>
        public override ILoad visited(ILoadCapacity capacity, double value, long time)
        {
            int sign = 1;
            if (isRequest())
            {
                sign = -1;
            }
            SupplyFlexLoad result = new SupplyFlexLoad(getId(), (int)(getLoadValue() + sign * value), isFuzzyVisit());
            result.setSearchIndex(getSearchIndex());
            return result;
        }

        public override string typeName()
        {
            return TYPE_NAME;
        }

        public override ILoad copy()
        {
            SupplyFlexLoad copied = new SupplyFlexLoad(getId(), (int)getLoadValue(), isFuzzyVisit());
            copied.setSearchIndex(getSearchIndex());
            return copied;
        }
    }
}
