/*
 * Base for modification tasks. Each subclass stores the ids and values that one change needs, and
 * reports its kind as one of the integer codes below along with a readable description.
 */
using System;
using System.Runtime.CompilerServices;
using com.draravan.jopt.util.optimizationresultmodifier.helper;
using IKVM.Attributes;

namespace com.draravan.jopt.util.optimizationresultmodifier.helper
{
    [SourceFile(null)]
    public abstract class AbstractModificationTask
        : java.lang.Object,
            IModificationTask
    {
        /// <summary>
        /// Kind codes returned by getTasks. MoveOptimizableNodeModificationTask returns 0,
        /// RemoveOptimizableNodeModificationTask 1, ExchangeOptimizableNodesModificationTask 2,
        /// PositionNodeModificationTask 4, SetNewRouteOffsetModificationTask 5 and
        /// SetRouteStartTerminationModificationTask 6.
        /// </summary>
        public const int TASK_MOVEOPTIMIZABLENODE = 0;

        public const int TASK_REMOVEOPTIMIZABLENODE = 1;

        public const int TASK_EXCHNAGEOPTIMIZABLENODES = 2;

        public const int TASK_MOVEPILLARNODE = 3;

        public const int TASK_POSTIONPILLAR2NODE = 4;

        public const int TASK_SET_NEW_ROUTE_OFFSET = 5;

        public const int TASK_SET_START_END_OF_ROUTE = 6;

        /// <summary>
        /// Returns a single kind code, not a set of codes.
        /// </summary>
        [IKVM.Attributes.HideFromJava(
            HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace
        )]
        public abstract int getTasks();

        [IKVM.Attributes.HideFromJava(
            HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace
        )]
        public abstract string getDescription();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AbstractModificationTask()
            : base()
        { }
    }
}
