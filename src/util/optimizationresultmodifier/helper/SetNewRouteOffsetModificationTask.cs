/*
 * Describes setting a route offset for one working hours slot of a resource, and reports kind code
 * 5. All fields are fixed at construction.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.util.optimizationresultmodifier.helper;
using IKVM.Attributes;

namespace com.draravan.jopt.util.optimizationresultmodifier.helper
{
    [SourceFile(null)]
    public class SetNewRouteOffsetModificationTask
        : AbstractModificationTask
    {
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private long newOffsetMillis;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string resId;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private int workingHoursIndex;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private bool addtoExistingOffset;

        public virtual long getNewOffsetMillis()
        {
            return newOffsetMillis;
        }

        public virtual string getResId()
        {
            return resId;
        }

        public virtual int getWorkingHoursIndex()
        {
            return workingHoursIndex;
        }

        public virtual bool isAddToExistingOffset()
        {
            return addtoExistingOffset;
        }

        /// <summary>
        /// Converts the Duration to milliseconds once, here. For example, 90 seconds is stored as
        /// 90000. Duration.toMillis throws ArithmeticException if the value does not fit in a long.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SetNewRouteOffsetModificationTask(
            string str,
            int i,
            global::java.time.Duration d,
            bool flag
        )
            : base()
        {
            var _flag = flag ? 1 : 0;
            newOffsetMillis = d.toMillis();
            resId = str;
            workingHoursIndex = i;
            addtoExistingOffset = _flag != 0;
        }

        public override int getTasks()
        {
            return 5;
        }

        /// <summary>
        /// Shows only the millisecond value, for example "New offset: 90000". The resource, the
        /// index and the add flag are left out.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string getDescription()
        {
            string stringBuilder = new java.lang.StringBuilder()
                .append("New offset: ")
                .append(newOffsetMillis)
                .toString();
            return stringBuilder;
        }
    }
}
