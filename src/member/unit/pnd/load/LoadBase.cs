/*
 * Abstract base for every load here. It holds an id, a value, a priority, a request/supply flag, a
 * fuzzy-visit flag and a search index, and checks them at construction. Subclasses supply merge,
 * visited, copy and the adjusted value. Each subclass shown returns a new object from these
 * methods instead of changing this one. The JSON property attributes fix the key names used when a
 * load is serialised.
 */
using com.draravan.jopt.member.unit.pnd.capacity;

namespace com.draravan.jopt.member.unit.pnd.load
{
    public abstract partial class LoadBase : java.lang.Object, ILoad, IPNDItem
    {
        private string id;
        private double loadValue;
        /// <summary>
        /// Both constructors overwrite these initial values.
        /// </summary>
        private bool request = true;
        private bool fuzzyVisit = true;
        private readonly int priority;
        /// <summary>
        /// Stays -1 until set; each subclass copies it into the loads built by merge, visited and
        /// copy.
        /// </summary>
        private int searchIndex = -1;

        public abstract string typeName();

        public abstract java.util.Optional merge(ILoad load);

        public abstract ILoad visited(ILoadCapacity capacity, double value, long time);

        public abstract double getAdjustedLoadValue(ILoadCapacity capacity);

        public abstract ILoad copy();

        /// <summary>
        /// typeName() is called here, before any subclass constructor body runs, so overrides must
        /// not read subclass fields.
        /// </summary>
        public LoadBase(string id, int loadValue, int priority, bool isRequest, bool isFuzzyVisit)
        {
            if (id == null || id.Length == 0)
            {
                // An id of "" or null throws before any other check.
                throw new java.lang.IllegalStateException("Load id is empty or null.");
            }
            if (loadValue < 0)
            {
                throw new java.lang.IllegalStateException("LoadValue of \"" + loadValue + "\" for type \"" + typeName() + "\" with id \"" + id + "\" is negative.");
            }
            // Priority 0 throws; 1 is the lowest allowed.
            if (priority < 1)
            {
                throw new java.lang.IllegalStateException("Priority must be equal or bigger than one.");
            }
            this.id = id;
            this.loadValue = loadValue;
            request = isRequest;
            fuzzyVisit = isFuzzyVisit;
            this.priority = priority;
        }

        /// <summary>
        /// Loads without a priority of their own get the lowest, 1.
        /// </summary>
        public LoadBase(string id, int loadValue, bool isRequest, bool isFuzzyVisit) : this(id, loadValue, 1, isRequest, isFuzzyVisit)
        {
        }

        public virtual void setSearchIndex(int index)
        {
            searchIndex = index;
        }

        public virtual int getSearchIndex()
        {
            return searchIndex;
        }

        /// <summary>
        /// Takes a double where the constructors take an int. Only the value and the request flag
        /// change; the id and priority stay.
        /// </summary>
        public virtual void setLoad(double value, bool isRequest)
        {
            if (value < 0)
            {
                throw new java.lang.IllegalStateException("LoadValue is negative.");
            }
            loadValue = value;
            request = isRequest;
        }

        /// <summary>
        /// Flex subclasses return true here; timed subclasses override isTimed.
        /// </summary>
        public virtual bool isFlexible()
        {
            return false;
        }

        public virtual bool isTimed()
        {
            return false;
        }

        [com.fasterxml.jackson.annotation.JsonPropertyAttribute("isFuzzyVisit")]
        public virtual bool isFuzzyVisit()
        {
            return fuzzyVisit;
        }

        [com.fasterxml.jackson.annotation.JsonPropertyAttribute("loadId")]
        public virtual string getId()
        {
            return id;
        }

        [com.fasterxml.jackson.annotation.JsonPropertyAttribute("priority")]
        public virtual int getPriority()
        {
            return priority;
        }

        [com.fasterxml.jackson.annotation.JsonPropertyAttribute("loadValue")]
        public virtual double getLoadValue()
        {
            return loadValue;
        }

        [com.fasterxml.jackson.annotation.JsonPropertyAttribute("isRequest")]
        public virtual bool isRequest()
        {
            return request;
        }
    }
}
