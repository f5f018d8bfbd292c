/*
 * Describes setting a new start or termination element for one working hours slot of a resource,
 * and reports kind code 6. All fields are fixed at construction.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.util.optimizationresultmodifier.helper;
using IKVM.Attributes;

namespace com.draravan.jopt.util.optimizationresultmodifier.helper
{
    [SourceFile(null)]
    public class SetRouteStartTerminationModificationTask
        : AbstractModificationTask
    {
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string resId;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private int workingHoursIndex;

        /// <summary>
        /// Read through isStartModification. The description does not include it, so the text is
        /// the same for either value.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private bool startModification;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string newStartTerminationId;
        
        public virtual string getNewStartTerminationId()
        {
            return newStartTerminationId;
        }

        public virtual string getResId()
        {
            return resId;
        }

        public virtual int getWorkingHoursIndex()
        {
            return workingHoursIndex;
        }

        public virtual bool isStartModification()
        {
            return startModification;
        }

        /// <summary>
        /// Parameter order differs from field order: str1 is the resource id, i the working hours
        /// index, str2 the new start/termination id, and flag the startModification value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SetRouteStartTerminationModificationTask(
            string str1,
            int i,
            string str2,
            bool flag
        )
            : base()
        {
            var _flag = flag ? 1 : 0;
            resId = str1;
            workingHoursIndex = i;
            startModification = _flag != 0;
            newStartTerminationId = str2;
        }

        /// <summary>
        /// Matches TASK_SET_START_END_OF_ROUTE.
        /// </summary>
        public override int getTasks()
        {
            return 6;
        }

        /// <summary>
        /// Example: id T1 gives "Trying to set T1 as start/termination element".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string getDescription()
        {
            string stringBuilder = new java.lang.StringBuilder()
                .append("Trying to set ")
                .append(this.newStartTerminationId)
                .append(" as start/termination element")
                .toString();
            return stringBuilder;
        }
    }
}
