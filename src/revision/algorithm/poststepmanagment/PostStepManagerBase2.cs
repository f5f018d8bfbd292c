/*
 * Decides on each perform call whether the subclass's ApplyAdjustments runs, using a repeating
 * wall-clock timer, a step period measured in percent of the run's total steps, and flags that
 * bypass both. The shared state is the suspended flag: any trigger clears it, perform runs the
 * adjustment only while it is clear and sets it again afterwards. The timer fires on its own
 * daemon thread, which is why that flag is an AtomicBoolean. Steps per percent are recomputed
 * whenever the algorithm reports a different title.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.revision.algorithm.poststepmanagment
{
public abstract class PostStepManagerBase2 : com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepManagerBase, com.draravan.jopt.revision.algorithm.poststepmanagment.IPostStepManagerWithFlags, IPostStepManager {
private static org.apache.logging.log4j.Logger log;
/// <summary>
/// True blocks the adjustment; cleared by the timer thread, the step check or the flags, and set
/// again after each run.
/// </summary>
private java.util.concurrent.atomic.AtomicBoolean suspended;
private java.util.Timer timer;
/// <summary>
/// One-shot request: makes the next perform call run, then resets to false.
/// </summary>
private bool forced;
/// <summary>
/// True until the timer has been scheduled, which happens at most once per instance.
/// </summary>
private bool timerPending;
/// <summary>
/// When true every perform call runs; it starts true for a zero interval.
/// </summary>
private bool skipAssessment;
private java.time.Duration interval;
/// <summary>
/// Total iterations × repetitions / 100 in integer division, refreshed on a title change.
/// </summary>
private int stepsPerPercent;
/// <summary>
/// Trigger period in percent of total steps; 0 turns the step check off.
/// </summary>
private int limit;
private string currentTitle;
/// <summary>
/// When true, the timer first fires without delay and step 0 may trigger; when false, the first
/// firing waits one interval and the step must exceed limit.
/// </summary>
private bool startImmediately;

protected internal abstract void ApplyAdjustments(com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm ioa);

[MethodImpl(MethodImplOptions.NoInlining)]
[SpecialName]
protected internal static void InitializeBase()
{
}

public virtual void SetLimit(int i)
{
    this.limit = i;
}

[MethodImpl(MethodImplOptions.NoInlining)]
protected internal PostStepManagerBase2(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, com.draravan.jopt.framework.body.IOptimization io, java.time.Duration d)
    : base(ieca, io)
{
    this.suspended = new java.util.concurrent.atomic.AtomicBoolean(true);
    this.timer = new java.util.Timer(true);
    this.forced = false;
    this.timerPending = true;
    this.skipAssessment = false;
    this.startImmediately = true;
    // A null interval counts as zero, and a zero interval means no timer and every call running
    // until a positive limit is seen at a title change.
    this.interval = d != null ? d : java.time.Duration.ofMillis((long)0);
    if (this.interval.equals((object)java.time.Duration.ofMillis((long)0)))
    {
        this.skipAssessment = true;
    }
}

[MethodImpl(MethodImplOptions.NoInlining)]
public sealed override void perform(com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm ioa)
{
    long l;
    // The repeating timer is scheduled only on the first call that sees a positive interval.
    if (this.timerPending && this.interval.toMillis() > (long)0)
    {
        l = (long)0;
        if (!this.startImmediately)
        {
            l = this.interval.toMillis();
        }
        this.timer.schedule((java.util.TimerTask) new com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepManagerBase2.ResetFlagTask(this, (com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepManagerBase2.ScheduleToken) null), l, this.interval.toMillis());
        this.timerPending = false;
    }
    int m, n;
    if (!java.lang.String.instancehelper_equals(ioa.getTitle(), (object) this.currentTitle))
    {
        this.currentTitle = ioa.getTitle();
        m = ioa.getNumTotalIterations();
        n = ioa.getNumRepetions();
        // Example: 5000 iterations × 4 repetitions gives 20000 / 100 = 200 steps per percent.
        this.stepsPerPercent = m * n / (int)100;
        // With a positive limit and no interval, step triggering replaces the every-call mode set
        // in the constructor.
        if (this.limit > (int)0 && this.interval.toMillis() == (long)0)
        {
            this.skipAssessment = false;
        }
    }
    m = ioa.getCurrentProcessStep();
    // Minimum step: -1 lets step 0 trigger when starting immediately; otherwise the step must
    // exceed limit, so limit 5 skips step 0 but runs at step 1000 in the example below.
    n = -1;
    if (!this.startImmediately)
    {
        n = this.limit;
    }
    if (this.limit != (int)0)
    {
        int o = m;
        // Trigger period in steps. Example: 200 steps per percent * limit 5 = every 1000th step.
        // If the run has under 100 total steps, steps per percent is 0 and every step triggers.
        int p = this.stepsPerPercent * this.limit;
        int q;
        // A period of 0 is caught here, so the modulo never divides by zero.
        if (p == -1 || p == 0)
        {
            q = 0;
        }
        else
        {
            q = o % p;
        }
        if (q == 0 && m > n)
        {
            this.suspended.@set(false);
        }
    }
    if (this.skipAssessment || this.forced)
    {
        this.suspended.@set(false);
    }
    // Still suspended means no trigger has fired since the last run.
    if (this.suspended.@get())
    {
        return;
    }
    PostStepManagerBase2.log.debug((object) new java.lang.StringBuilder().append("Executing: ").append(java.lang.Object.instancehelper_getClass((object) this).getSimpleName()).toString());
    this.ApplyAdjustments(ioa);
    // Clearing forced and re-suspending means one timer tick, step match or forced request
    // triggers at most one adjustment.
    this.forced = false;
    this.suspended.@set(true);
}

public virtual void SetSkipAssessment(bool b)
{
    int l;
    l = b ? (int)1 : (int)0;
    this.skipAssessment = l != 0;
}

public virtual void SetForced(bool b)
{
    int l;
    l = b ? (int)1 : (int)0;
    this.forced = l != 0;
}

[Obsolete]
public virtual void SetDeprecatedFlag(bool b)
{
    int l;
    l = b ? (int)1 : (int)0;
    this.startImmediately = l != 0;
}

/// <summary>
/// Both this and SetDeprecatedFlag write startImmediately; after the first perform, a change no
/// longer moves the timer's first firing, only the step threshold.
/// </summary>
public virtual void SetFlag(bool b)
{
    int l;
    l = b ? (int)1 : (int)0;
    this.startImmediately = l != 0;
}

/// <summary>
/// Gives the timer task access to the private suspended flag.
/// </summary>
internal static java.util.concurrent.atomic.AtomicBoolean GetRunningFlag(com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepManagerBase2 l)
{
    return l.suspended;
}

static PostStepManagerBase2()
{
    com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepManagerBase2.log = org.apache.logging.log4j.LogManager.getLogger(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepManagerBase2>.Value);
}

/// <summary>
/// Used only as a null argument to select the ResetFlagTask constructor; its own constructor
/// throws.
/// </summary>
internal class ScheduleToken : java.lang.Object {
internal ScheduleToken()
    {
        throw null;
    }
}

/// <summary>
/// Timer task that clears the owner's suspended flag each interval; the adjustment itself waits for
/// the next perform call.
/// </summary>
internal class ResetFlagTask : java.util.TimerTask {
internal com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepManagerBase2 owner;
[MethodImpl(MethodImplOptions.NoInlining)]
internal ResetFlagTask(com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepManagerBase2 l, com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepManagerBase2.ScheduleToken m)
        : this(l)
{

}

[MethodImpl(MethodImplOptions.NoInlining)]
private ResetFlagTask(com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepManagerBase2 l)
    : base()
{
    this.owner = l;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public sealed override void run()
{
    global::com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepManagerBase2.GetRunningFlag(this.owner).@set(false);
}
}
}
}
