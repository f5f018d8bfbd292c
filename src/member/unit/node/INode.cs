/*
 * Declares the contract for a node used in optimization. It extends the optimization element and
 * the Java Serializable interface, and groups flags, importance values, visit durations, load
 * values, constraints, qualifications, relations and auto-filter counters into get, set and is
 * members. Implementations hold all the state; this interface fixes only the names and the
 * parameter and return types that callers depend on. Several durations appear twice, once as int
 * or Duration and once as long millis, and some int forms are marked Obsolete. Collections are
 * returned as raw java.util List, Map, Set or Optional with no element type, so callers must cast
 * what they read.
 */
#pragma warning disable 109
namespace com.draravan.jopt.member.unit.node
{
    [global::IKVM.Attributes.Implements(new string[] { "com.draravan.jopt.member.unit.IOptimizationElement" })]
    [global::IKVM.Attributes.SourceFile(null)]
    public interface INode : global::com.draravan.jopt.member.unit.IOptimizationElement, global::java.io.Serializable.__Interface
    {
        int getFirstNodeInRouteImportance();
        int getLastNodeInRouteImportance();
        // The .NET Obsolete attribute and the Java Deprecated annotation are both applied here, so
        // callers on either side get a warning; getBaseJointVisitDurationMillis returns the same
        // kind of value as a long.
        [global::System.Obsolete]
        [global::java.lang.Deprecated]
        int getBaseJointVisitDuration();
        bool isAllowMoveToReduceFlexTime();
        bool isAutoFilterProtected();
        bool isCausingIdleTimeCost();
        bool isDutyHoursIncludesVisitDuration();
        bool isOfferedNode();
        bool isOptimizable();
        bool isOptional();
        bool isPillarNode();
        bool isReturnStart();
        bool isStayNode();
        bool isUnassigned();
        bool isUnloadAll();
        bool isUseJointVisitDuration();
        bool isWaitOnEarlyArrival();
        bool isWaitOnEarlyArrivalFirstNode();
        bool isWorkNode();
        bool hasRelations();
        bool hasRouteDependentVisitDuration();
        bool hasFullJobLevelRelations();
        // Unlike the other setters, this one takes a Duration and returns bool, so its result is
        // the only feedback a caller gets from the call.
        bool setIsReturnStart(global::java.time.Duration d);
        // Both remove members return bool while addConstraint and addNode2NodeRelation return
        // void, so a removal is the only one of these operations whose outcome the caller can
        // check.
        bool removeConstraint(global::com.draravan.jopt.member.unit.condition.IConstraint ic);
        bool removeNode2NodeRelations(global::com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation innr);
        global::com.draravan.jopt.member.unit.color.INodeColor getNodeColor();
        global::com.draravan.jopt.member.unit.filter.auto.collecting.IAutoFilterViolationAndConstrainCollector getAutoFilterViolationCollector();
        double getFixCost();
        double getIndividualOfferedNodeMultiplier();
        // getLoad and setLoad exchange a raw double array, and the interface fixes no copy
        // semantics for it in either direction.
        double[] getLoad();
        // Returns an int and works with getCurrentLeftAutoFilterProtectedExecutions and
        // setMinAutoFilterProtectedExecutions as one counter that a caller lowers one call at a
        // time.
        int decrementCurrentAutoFilterProtectedExecutions();
        // Only the .NET Obsolete attribute is applied here, without the Java Deprecated annotation
        // used on getBaseJointVisitDuration; getBaseVisitDurationMillis is the long form.
        [global::System.Obsolete]
        int getBaseVisitDuration();
        // Takes the route, so the joint duration can differ from route to route;
        // getJointVisitDurationMillis is the non-obsolete long form with the same argument.
        [global::System.Obsolete]
        int getJointVisitDuration(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler);
        int getCurrentLeftAutoFilterProtectedExecutions();
        int getImportance();
        int getTempImplausibleScore();
        int getTotalLoadDimension();
        int getUnloadAllDimension();
        global::java.time.Duration getStayAtStartDuration();
        // These raw lists carry no element type, so a wrong cast fails only when an element is
        // read.
        global::java.util.List getConstraints();
        global::java.util.List getLastKnownAttachedAndRemovedResIds();
        global::java.util.List getNode2NodeRelations();
        global::java.util.List getOriginalDutyHours();
        global::java.util.List getSubsequentSlaveNodes();
        global::java.util.List getViolations();
        global::java.util.Map getQualifications();
        // Both Optional getters can be empty, so callers must check for presence; setLockdownTime
        // and resetLockdownTime are the mutators that pair with the first.
        global::java.util.Optional getLockdownTime();
        global::java.util.Optional getNodeDepot();
        long getBaseJointVisitDurationMillis();
        long getBaseVisitDurationMillis();
        // The route argument allows the duration to vary per route, which pairs with
        // hasRouteDependentVisitDuration; getBaseVisitDurationMillis takes no route.
        long getVisitDurationMillis(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler);
        long getJointVisitDurationMillis(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler);
        [global::System.Obsolete]
        long getMinVisitDurationMillis();
        void addConstraint(global::com.draravan.jopt.member.unit.condition.IConstraint ic);
        void addNode2NodeRelation(global::com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation innr);
        void addQualification(global::com.draravan.jopt.member.unit.condition.IQualification iq);
        void addSubsequentSlaveNode(INode @in);
        void addSubsequentSlaveNodes(global::java.util.List l);
        void addViolation(global::com.draravan.jopt.member.unit.violation.IViolation iv);
        void detachNodeRelations();
        void detachResourceConstraints();
        void detachResourceConstraints(string str);
        void resetDutyHoursTempActivation();
        void resetLockdownTime();
        void resetSubsequentSlaveNodes();
        void setAllowMoveToReduceFlexTime(bool b);
        void setAutoFilterConstraints(global::java.util.List l);
        void setConstraints(global::java.util.List l);
        void setFirstNodeInRouteImportance(int @int);
        void setFixCost(double d);
        void setHasRouteDependentVisitDuration(bool b);
        void setImportance(int @int);
        void setIndividualOfferedNodeMultiplier(double d);
        void setIsCausingIdleTimeCost(bool b);
        void setIsDutyHoursIncludesVisitDuration(bool b);
        void setIsOfferedNode(bool b);
        void setIsOptional(bool b);
        void setIsStayNode(bool b);
        void setIsWorkNode(bool b);
        void setJointVisitDuration(global::java.time.Duration d);
        void setLastNodeInRouteImportance(int @int);
        void setLoad(double[] darr);
        void setLockdownTime(long l);
        void setMinimalVisitDuration(global::java.time.Duration d);
        void setMinAutoFilterProtectedExecutions(int @int);
        void setNodeDepot(global::com.draravan.jopt.member.unit.pnd.depot.node.INodeDepot ind);
        void setOptimizable(bool b);
        // Overload of setOptimizable that takes a second flag; the one-flag form above sets only
        // one value.
        void setOptimizable(bool b1, bool b2);
        void setUnassigned(bool b);
        void setNodeColor(global::com.draravan.jopt.member.unit.color.INodeColor inc);
        void setUnloadAll(bool b);
        // The setter takes two ints while getUnloadAllDimension returns one, so not everything set
        // here can be read back through that getter.
        void setUnloadAllDimension(int i1, int i2);
        // The int setter is Obsolete; setVisitDurationMillis takes the value as a long instead.
        [global::System.Obsolete]
        void setVisitDuration(int @int);
        void setVisitDurationMillis(long l);
        void setWaitOnEarlyArrival(bool b);
        void setWaitOnEarlyArrivalFirstNode(bool b);
        void tempIncreaseImplausibleScore();
        // Takes a raw Set for a temporary activation; resetDutyHoursTempActivation is the matching
        // reset, and getOriginalDutyHours is read separately.
        void tempSetActiveDutyHours(global::java.util.Set s);
    }
}
