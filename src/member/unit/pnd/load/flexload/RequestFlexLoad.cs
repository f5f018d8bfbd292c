/*
 * Flexible request load whose isRequest is fixed to true. merge, visited and copy each return a
 * RequestFlexLoad that keeps the id, the fuzzy flag and the search index. Its visits only ever
 * lower its value.
 */
using com.draravan.jopt.member.unit.pnd.capacity;

namespace com.draravan.jopt.member.unit.pnd.load.flexload
{
    [com.fasterxml.jackson.annotation.JsonTypeNameAttribute("MixedFlexLoad")]
    public partial class RequestFlexLoad : MixedFlexLoad
    {
        /// <summary>
        /// Hides the parent constant; typeName() returns this one.
        /// </summary>
        public new const string TYPE_NAME = "RequestFlexLoad";

        public override bool isRequest()
        {
            return true;
        }

        public RequestFlexLoad(string id, int loadValue) : this(id, loadValue, false)
        {
        }

        /// <summary>
        /// This passes isRequest false to the base, but the override above still reports true.
        /// </summary>
        public RequestFlexLoad(string id) : base(id)
        {
        }

        public RequestFlexLoad(string id, int loadValue, bool isFuzzyVisit) : base(id, loadValue, true, isFuzzyVisit)
        {
        }

        /// <summary>
        /// Adds the other load's value, e.g. 4 and 6 give 10.
        /// </summary>
        public override java.util.Optional merge(ILoad load)
        {
            RequestFlexLoad merged = new RequestFlexLoad(getId(), (int)(getLoadValue() + load.getLoadValue()), isFuzzyVisit());
            merged.setSearchIndex(getSearchIndex());
            return java.util.Optional.of(merged);
        }

        /// <summary>
        /// The sign is always -1 here. Value 4 visited with 3 gives 1; a visit of 5 gives -1, which
        /// the base constructor rejects.
        /// </summary>
        public override ILoad visited(ILoadCapacity capacity, double value, long time)
        {
            int sign = 1;
            if (isRequest())
            {
                sign = -1;
            }
            RequestFlexLoad result = new RequestFlexLoad(getId(), (int)(getLoadValue() + sign * value), isFuzzyVisit());
            result.setSearchIndex(getSearchIndex());
            return result;
        }

        public override string typeName()
        {
            return TYPE_NAME;
        }

        public override ILoad copy()
        {
            RequestFlexLoad copied = new RequestFlexLoad(getId(), (int)getLoadValue(), isFuzzyVisit());
            copied.setSearchIndex(getSearchIndex());
            return copied;
        }
    }
}
