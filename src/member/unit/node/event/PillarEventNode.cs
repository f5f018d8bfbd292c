/*
 * Specializes an event node into a pillar: a node with importance 1 that can be bound to a
 * mandatory resource and can take over a route's termination. attachResource, addConstraint and
 * the two detachResourceConstraints overloads keep the inherited constraint collection in step
 * with the attachedres field. Attaching replaces one hard binding constraint. Detaching removes
 * hard resource constraints, snapshots the route-termination flag, and resets the overwrite and
 * anchor flags when the attached resource goes. setIsOverwritingRouteTermination requires a
 * resource to be attached first. Private nested Predicate and Function classes wrap static helpers
 * for the stream pipelines.
 */
using com.draravan.jopt.member.unit.condition;
using com.draravan.jopt.member.unit.condition.resource;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.resource;
using java.lang;
using java.time;
using java.util;
using java.util.function;

namespace com.draravan.jopt.member.unit.node.@event
{
    [global::System.Serializable]
    [global::IKVM.Attributes.SourceFile(null)]
    [global::IKVM.Attributes.Implements(new string[] {"com.draravan.jopt.member.unit.node.event.IPillarEventNode"})]
    public class PillarEventNode : EventNode, IPillarEventNode, IPillarNode, INode, IOptimizationElement, java.io.Serializable.__Interface
    {
        private const long serialVersionUID = 7761746104737985060L;
        // The resource bound by attachResource; null means no resource is attached.
        // getAttachedResourceId, isResourceAttached and setIsOverwritingRouteTermination all read
        // it, and both detach methods can clear it.
        private IResource attachedres;
        // A plain flag that starts false and changes only through setIsOnlyScheduledInCompany.
        private bool onlyScheduledInCompany;
        // Set together with the next field by setIsSchedulableOutsideWorkingHours. This one covers
        // scheduling before the working-hours start, and the next covers scheduling after the end.
        private bool isSchedulableOutsideWorkingsHoursStart;
        private bool isSchedulableOutsideWorkingsHoursEnd;
        // True only while a resource is attached. The setter refuses true when nothing is
        // attached, attachResource can never set attachedres to null, and every path that clears
        // attachedres also resets this flag.
        private bool overwritingRouteTermination;
        // Snapshot of overwritingRouteTermination, taken by each detach call before the flag may
        // be reset. This keeps the node's former termination role readable after the reset.
        private bool lastKnownAsRouteTermination;
        // Written by the same setter as overwritingRouteTermination and cleared together with it
        // when the attached resource is detached.
        private bool timeAdjustableAnchor;

        // Empty method. Calling it from outside only makes the runtime run this type's static
        // initialization.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void InitializeStatics2()
        {
        }

        // When b is true, the constructor checks that d fits in the opening-hours window. For
        // example, a window from 08:00 to 10:00 is 7,200,000 ms, so a d of 3 hours leaves a delta
        // of -3,600,000 ms and throws IllegalStateException with that delta in the message. When b
        // is false, the check is skipped and setIsDutyHoursIncludesVisitDuration(false) is called
        // instead. Importance is always 1, and all pillar flags start false.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PillarEventNode(string str, IOpeningHours ioh, Duration d, bool b) : base(str, ioh, d, 1)
        {
            int checkDuration = b ? 1 : 0;
            this.onlyScheduledInCompany = false;
            this.isSchedulableOutsideWorkingsHoursStart = false;
            this.isSchedulableOutsideWorkingsHoursEnd = false;
            this.overwritingRouteTermination = false;
            this.lastKnownAsRouteTermination = false;
            this.timeAdjustableAnchor = false;
            if (checkDuration == 0)
            {
                setIsDutyHoursIncludesVisitDuration(false);
            }
            else
            {
                // The window length is end minus begin, in milliseconds. Duration.minus then gives
                // the remaining slack, which is negative only when d is longer than the window.
                Duration maxDuration = Duration.ofMillis(ioh.getTimeWindow().getHoursEndInMillis() - ioh.getTimeWindow().getHoursBeginInMillis());
                if (maxDuration.minus(d).isNegative())
                {
                    string message = new StringBuilder().append("The pillar maximal visit duration is exceeded. Adjust openingHours of node with id: ").append(str).append("Delta duration [millis]: ").append(maxDuration.minus(d).toMillis()).append(". ").toString();
                    throw new IllegalStateException(message);
                }
            }
        }

        // Null constraints, and constraints whose hasMembers returns false, are dropped without
        // error. A hard BindingResourceConstraint is added only when no hard
        // BindingResourceConstraint is already in the collection, so a second one is ignored
        // without notice. Every other constraint, including soft binding ones, goes straight to
        // add.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void addConstraint(IConstraint ic)
        {
            if (ic == null || !ic.hasMembers())
            {
                return;
            }
            if (ic is BindingResourceConstraint && ic.isHard())
            {
                // NonHardBindingFilter tests isHardBindingConstraint, so it matches hard
                // BindingResourceConstraints. findFirst is used only to learn whether any such
                // constraint exists.
                java.util.Optional existing = ((Collection)getConstraints()).stream().filter((Predicate)(object)new PillarEventNode.NonHardBindingFilter()).findFirst();
                if (!existing.isPresent())
                {
                    getConstraints().add(ic);
                }
            }
            else
            {
                getConstraints().add(ic);
            }
        }

        // Returns null when no resource is attached. setIsOverwritingRouteTermination treats that
        // null as meaning nothing is attached.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual string getAttachedResourceId()
        {
            if (this.attachedres == null)
            {
                return null;
            }
            return this.attachedres.getId();
        }

        public virtual bool isOverwritingRouteTermination()
        {
            return this.overwritingRouteTermination;
        }

        // True only for a constraint that is both a BindingResourceConstraint and hard.
        // NonHardBindingFilter uses it in addConstraint.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static bool isHardBindingConstraint(IConstraint constraint)
        {
            return (!(constraint is BindingResourceConstraint) || !constraint.isHard() ? false : true);
        }

        // Same test as isHardBindingConstraint. NonBindingConstraintFilter uses it to pick the
        // hard binding constraint that attachResource removes.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static bool isHardBindingConstraintToReplace(IConstraint constraint)
        {
            return (!(constraint is BindingResourceConstraint) || !constraint.isHard() ? false : true);
        }

        // Type test for IConstraintResource, the first stage of the pipeline in
        // detachResourceConstraints().
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static bool isResourceConstraint(IConstraint constraint)
        {
            return constraint is IConstraintResource;
        }

        // Cast that follows isResourceConstraint in that pipeline, so it only receives elements
        // that already passed the type test.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static IConstraintResource toResourceConstraint(IConstraint constraint)
        {
            return (IConstraintResource)constraint;
        }

        // Keeps only hard resource constraints, so soft resource constraints survive a full
        // detach.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static bool isHardResourceConstraint(IConstraintResource constraint)
        {
            return constraint.isHard();
        }

        // Same type test as isResourceConstraint, used in the pipeline of
        // detachResourceConstraints(string).
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static bool isResourceConstraintForId(IConstraint constraint)
        {
            return constraint is IConstraintResource;
        }

        // Cast that follows isResourceConstraintForId in the per-id pipeline.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static IConstraintResource toResourceConstraintForId(IConstraint constraint)
        {
            return (IConstraintResource)constraint;
        }

        // Hardness test for the per-id pipeline. Soft resource constraints never reach the removal
        // step, so they keep the id.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static bool isHardResourceConstraintForId(IConstraintResource constraint)
        {
            return constraint.isHard();
        }

        // Pass-through mapping in the per-id pipeline; returns its argument unchanged.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static IConstraintResource identity(IConstraintResource constraint)
        {
            return constraint;
        }

        // Changes the constraint by removing resourceId, then reports whether its id list is now
        // empty. Because this runs inside a stream filter, every hard resource constraint tested
        // loses the id, but only the constraints left empty pass the filter.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static bool removeResourceAndCheckEmpty(string resourceId, IConstraintResource constraint)
        {
            constraint.removeResource(resourceId);
            return constraint.getResourceIds().isEmpty();
        }

        // b1 is the overwrite flag and b2 the time-adjustable-anchor flag. Turning overwrite on
        // with no attached resource throws IllegalStateException before either field changes. With
        // overwrite off, b2 is stored anyway and the call cannot throw. The detach methods rely on
        // that when they pass false, false.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void setIsOverwritingRouteTermination(bool b1, bool b2)
        {
            int overwrite = b1 ? 1 : 0;
            int adjustable = b2 ? 1 : 0;
            if (overwrite != 0 && this.getAttachedResourceId() == null)
            {
                string message = "Attaching a resource before is mandatory.";
                throw new IllegalStateException(message);
            }
            this.overwritingRouteTermination = (overwrite != 0);
            this.timeAdjustableAnchor = (adjustable != 0);
        }

        // The visit duration is the whole duty-hours window truncated to whole seconds, which the
        // base constructor multiplies back to milliseconds. For example, a 90.5 s window gives
        // 90,000 ms. No length check runs here, and setIsDutyHoursIncludesVisitDuration is not
        // called.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Obsolete]
        [global::java.lang.Deprecated(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
        public PillarEventNode(string str, IDutyHours idh) : base(str, idh, (int)idh.getTimeWindow().getDuration().getSeconds(), 1)
        {
            this.onlyScheduledInCompany = false;
            this.isSchedulableOutsideWorkingsHoursStart = false;
            this.isSchedulableOutsideWorkingsHoursEnd = false;
            this.overwritingRouteTermination = false;
            this.lastKnownAsRouteTermination = false;
            this.timeAdjustableAnchor = false;
        }

        // Uses the full window duration as the visit duration. Like the deprecated constructor, it
        // skips the length check and does not call setIsDutyHoursIncludesVisitDuration.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PillarEventNode(string str, IOpeningHours ioh) : base(str, ioh, ioh.getTimeWindow().getDuration(), 1)
        {
            this.onlyScheduledInCompany = false;
            this.isSchedulableOutsideWorkingsHoursStart = false;
            this.isSchedulableOutsideWorkingsHoursEnd = false;
            this.overwritingRouteTermination = false;
            this.lastKnownAsRouteTermination = false;
            this.timeAdjustableAnchor = false;
        }

        // Delegates with b set to true, so d is checked against the window length and a d longer
        // than the window throws.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PillarEventNode(string str, IOpeningHours ioh, Duration d) : this(str, ioh, d, true)
        {
        }

        public virtual bool isTimeAdjustableAnchor()
        {
            return this.timeAdjustableAnchor;
        }

        // Builds a hard MandatoryResourceConstraint holding the resource's id, passing 10 as the
        // second argument. It then removes at most one hard BindingResourceConstraint, the first
        // one found, before adding the new constraint through addConstraint. The removal comes
        // first because addConstraint refuses a hard BindingResourceConstraint while another is
        // present. The resource is recorded last. A null resource throws IllegalStateException and
        // changes nothing. Attaching again replaces attachedres and leaves the route-termination
        // flags as they were.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void attachResource(IResource ir)
        {
            if (ir != null)
            {
                MandatoryResourceConstraint constraint = new MandatoryResourceConstraint();
                constraint.setIsHard(true);
                constraint.addResource(ir.getId(), 10);
                // NonBindingConstraintFilter matches hard BindingResourceConstraints through
                // isHardBindingConstraintToReplace.
                Optional existing = ((Collection)getConstraints()).stream().filter((Predicate)(object)new PillarEventNode.NonBindingConstraintFilter()).findFirst();
                if (existing.isPresent())
                {
                    getConstraints().remove(existing.get());
                }
                addConstraint(constraint);
                this.attachedres = ir;
            }
            else
            {
                string message = "A pillar only can carry one mandatory resource.";
                throw new IllegalStateException(message);
            }
        }

        // Removes every hard IConstraintResource from the constraints and leaves soft ones in
        // place. It then snapshots overwritingRouteTermination into lastKnownAsRouteTermination
        // and passes the removed list to invokeDetachedResourceConstraints. The snapshot must come
        // before setIsOverwritingRouteTermination(false, false), which clears both flags.
        // attachedres is cleared unconditionally, even when no constraint matched.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void detachResourceConstraints()
        {
            // The stream keeps IConstraintResource elements, casts them, and keeps the hard ones.
            // Collecting into a list before removeAll means the collection is not changed while it
            // is being streamed.
            List removed = (List)((Collection)getConstraints()).stream().filter((Predicate)(object)new PillarEventNode.ResourceConstraintFilter()).map((Function)(object)new PillarEventNode.ResourceConstraintCaster()).filter((Predicate)(object)new PillarEventNode.HardResourceFilter()).collect(java.util.stream.Collectors.toList());
            getConstraints().removeAll(removed);
            this.lastKnownAsRouteTermination = this.overwritingRouteTermination;
            invokeDetachedResourceConstraints(removed);
            setIsOverwritingRouteTermination(false, false);
            this.attachedres = null;
        }

        // Removes str from each hard resource constraint, then deletes the constraints left
        // without ids; constraints that still hold other ids stay, without str. For example, hard
        // A{r1,r2} and B{r1} with str r1 leave A as {r2}, remove B, and append one r1 to
        // getLastKnownAttachedAndRemovedResIds. The route-termination snapshot is taken in every
        // case. The flags and attachedres are reset only when the attached resource's id equals
        // str.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void detachResourceConstraints(string str)
        {
            List resourceConstraints = (List)((Collection)getConstraints()).stream().filter((Predicate)(object)new PillarEventNode.ResourceConstraintMatcher()).map((Function)(object)new PillarEventNode.ResourceConstraintConverter()).filter((Predicate)(object)new PillarEventNode.HardResourceEntryFilter()).map((Function)(object)new PillarEventNode.ResourceIdentityMapper()).collect(java.util.stream.Collectors.toList());
            // The collect call makes the mutating filter run over every element immediately. The
            // resulting list holds only the emptied constraints.
            List emptied = (List)((Collection)resourceConstraints).stream().filter((Predicate)(object)new PillarEventNode.ResourceRemovalPredicate(str)).collect(java.util.stream.Collectors.toList());
            this.lastKnownAsRouteTermination = this.overwritingRouteTermination;
            // The filter has already stripped the ids, so each emptied constraint's only id, str,
            // is recorded.
            getLastKnownAttachedAndRemovedResIds().addAll(Collections.nCopies(emptied.size(), str));
            getConstraints().removeAll(emptied);
            // A null attachedres stops the check before the id comparison. instancehelper_equals
            // compares the ids as Java strings.
            if (this.attachedres != null && java.lang.String.instancehelper_equals(this.attachedres.getId(), str))
            {
                setIsOverwritingRouteTermination(false, false);
                this.attachedres = null;
            }
        }

        // Value captured by the most recent detach call; it stays false until a detach has run.
        public virtual bool getLastKnownAsRouteTermination()
        {
            return this.lastKnownAsRouteTermination;
        }

        // A node that overwrites the route termination always reports protection. Otherwise the
        // inherited decision applies.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool isAutoFilterProtected()
        {
            if (this.overwritingRouteTermination)
            {
                return true;
            }
            return base.isAutoFilterProtected();
        }

        public virtual bool isOnlyScheduledInCompany()
        {
            return this.onlyScheduledInCompany;
        }

        // Stores the flag that isOnlyScheduledInCompany returns.
        public virtual void setIsOnlyScheduledInCompany(bool b)
        {
            int value = b ? 1 : 0;
            this.onlyScheduledInCompany = (value != 0);
        }

        // Overrides EventNode's flavour, so pillars report PillarFlavourValue.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override IOptimizationElement.OptimizationElementFlavour getFlavour()
        {
            return IOptimizationElement.OptimizationElementFlavour.PillarFlavourValue;
        }

        // Overrides EventNode, which returns false for every plain event node.
        public override bool isPillarNode()
        {
            return true;
        }

        public virtual bool isResourceAttached()
        {
            return (this.attachedres == null ? false : true);
        }

        // Equal only to an object of exactly the same runtime type with an equal id, so an
        // instance of a subclass never matches. A node whose id is null equals nothing, itself
        // included.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (GetType() != obj.GetType())
            {
                return false;
            }
            if (getId() == null)
            {
                return false;
            }
            return java.lang.String.instancehelper_equals(((IOptimizationElement)obj).getId(), getId());
        }

        // Matches equals for nodes that have an id. Without an id, it hashes the decimal string of
        // the latitude; for example, latitude 48.1 hashes the string "48.1".
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            if (getId() != null)
            {
                return java.lang.String.instancehelper_hashCode(getId());
            }
            return java.lang.String.instancehelper_hashCode(java.lang.Double.toString(getLatitude()));
        }

        // b1 sets the before-start flag and b2 the after-end flag. Every call overwrites both.
        public virtual void setIsSchedulableOutsideWorkingHours(bool b1, bool b2)
        {
            int start = b1 ? 1 : 0;
            int end = b2 ? 1 : 0;
            this.isSchedulableOutsideWorkingsHoursStart = (start != 0);
            this.isSchedulableOutsideWorkingsHoursEnd = (end != 0);
        }

        public virtual bool isSchedulableBeforeWorkingHours()
        {
            return this.isSchedulableOutsideWorkingsHoursStart;
        }

        public virtual bool isSchedulableAfterWorkingHours()
        {
            return this.isSchedulableOutsideWorkingsHoursEnd;
        }

        // There is no separate start flag, so this returns exactly what
        // isOverwritingRouteTermination returns.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool isOverwritingRouteStartOrTermination()
        {
            return isOverwritingRouteTermination();
        }

        // Pillars report no real geo location, the same as every event node.
        public override bool hasRealGeoLocation()
        {
            return false;
        }

        // Calling the empty EventNode.InitializeStatics makes the runtime run EventNode's static
        // constructor, and with it AbstractNode.ReservedHook, before this type's members are used.
        [global::IKVM.Attributes.HideFromJava]
        static PillarEventNode()
        {
            EventNode.InitializeStatics();
        }

        // Wraps the node reference in the java.io.Serializable struct through its __ref field, so
        // a pillar can be passed where that interface type is expected.
        [global::IKVM.Attributes.HideFromJava]
        public static implicit operator java.io.Serializable(PillarEventNode node)
        {
            java.io.Serializable result;
            result.__ref = node;
            return result;
        }

        // Deserialization constructor. It passes the SerializationInfo down the base constructor
        // chain and sets no pillar field itself.
        [global::IKVM.Attributes.HideFromJava]
        protected PillarEventNode(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }

        // Predicate used by attachResource that matches hard BindingResourceConstraints. test
        // casts each element to IConstraint, so an element of another type throws
        // InvalidCastException.
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class NonBindingConstraintFilter : Predicate
        {
            internal NonBindingConstraintFilter()
            {
            }

            public bool test(object constraint)
            {
                return PillarEventNode.isHardBindingConstraintToReplace((IConstraint)constraint);
            }

            /// <summary>
            /// and, negate and or forward to Predicate's default implementations, so predicates
            /// combined from this class behave like the Java defaults. The same forwarding appears
            /// in every nested class below.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            public Predicate and(Predicate other)
            {
                return Predicate.__DefaultMethods.and(this, other);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public Predicate or(Predicate other)
            {
                return Predicate.__DefaultMethods.or(this, other);
            }
        }

        // Predicate used by detachResourceConstraints() that keeps elements implementing
        // IConstraintResource.
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ResourceConstraintFilter : Predicate
        {
            internal ResourceConstraintFilter()
            {
            }

            public bool test(object constraint)
            {
                return PillarEventNode.isResourceConstraint((IConstraint)constraint);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public Predicate and(Predicate other)
            {
                return Predicate.__DefaultMethods.and(this, other);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public Predicate or(Predicate other)
            {
                return Predicate.__DefaultMethods.or(this, other);
            }
        }

        // Function that casts an element to IConstraintResource after ResourceConstraintFilter has
        // passed it. compose and andThen forward to Function's default implementations.
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ResourceConstraintCaster : Function
        {
            internal ResourceConstraintCaster()
            {
            }

            public object apply(object constraint)
            {
                return PillarEventNode.toResourceConstraint((IConstraint)constraint);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose(this, before);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen(this, after);
            }
        }

        // Keeps hard resource constraints. Each element must already be an IConstraintResource,
        // which ResourceConstraintCaster ensures.
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class HardResourceFilter : Predicate
        {
            internal HardResourceFilter()
            {
            }

            public bool test(object constraint)
            {
                return PillarEventNode.isHardResourceConstraint((IConstraintResource)constraint);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public Predicate and(Predicate other)
            {
                return Predicate.__DefaultMethods.and(this, other);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public Predicate or(Predicate other)
            {
                return Predicate.__DefaultMethods.or(this, other);
            }
        }

        // Per-id counterpart of ResourceConstraintFilter, used by
        // detachResourceConstraints(string).
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ResourceConstraintMatcher : Predicate
        {
            internal ResourceConstraintMatcher()
            {
            }

            public bool test(object constraint)
            {
                return PillarEventNode.isResourceConstraintForId((IConstraint)constraint);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public Predicate and(Predicate other)
            {
                return Predicate.__DefaultMethods.and(this, other);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public Predicate or(Predicate other)
            {
                return Predicate.__DefaultMethods.or(this, other);
            }
        }

        // Per-id counterpart of ResourceConstraintCaster.
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ResourceConstraintConverter : Function
        {
            internal ResourceConstraintConverter()
            {
            }

            public object apply(object constraint)
            {
                return PillarEventNode.toResourceConstraintForId((IConstraint)constraint);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose(this, before);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen(this, after);
            }
        }

        // Keeps only hard resource constraints in the per-id pipeline, so soft ones are never
        // changed.
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class HardResourceEntryFilter : Predicate
        {
            internal HardResourceEntryFilter()
            {
            }

            public bool test(object constraint)
            {
                return PillarEventNode.isHardResourceConstraintForId((IConstraintResource)constraint);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public Predicate and(Predicate other)
            {
                return Predicate.__DefaultMethods.and(this, other);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public Predicate or(Predicate other)
            {
                return Predicate.__DefaultMethods.or(this, other);
            }
        }

        // Maps each element to itself through identity.
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ResourceIdentityMapper : Function
        {
            internal ResourceIdentityMapper()
            {
            }

            public object apply(object constraint)
            {
                return PillarEventNode.identity((IConstraintResource)constraint);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose(this, before);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen(this, after);
            }
        }

        // Stateful predicate bound to one resource id; each detachResourceConstraints(string) call
        // creates a new instance. test removes that id from the constraint as a side effect and
        // passes the constraint only when no ids remain.
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ResourceRemovalPredicate : Predicate
        {
            private readonly string resourceId;
            internal ResourceRemovalPredicate(string resourceId)
            {
                this.resourceId = resourceId;
            }

            public bool test(object constraint)
            {
                return PillarEventNode.removeResourceAndCheckEmpty(this.resourceId, (IConstraintResource)constraint);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public Predicate and(Predicate other)
            {
                return Predicate.__DefaultMethods.and(this, other);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public Predicate or(Predicate other)
            {
                return Predicate.__DefaultMethods.or(this, other);
            }
        }

        // Predicate used by addConstraint that matches hard BindingResourceConstraints through
        // isHardBindingConstraint.
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class NonHardBindingFilter : Predicate
        {
            internal NonHardBindingFilter()
            {
            }

            public bool test(object constraint)
            {
                return PillarEventNode.isHardBindingConstraint((IConstraint)constraint);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public Predicate and(Predicate other)
            {
                return Predicate.__DefaultMethods.and(this, other);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public Predicate or(Predicate other)
            {
                return Predicate.__DefaultMethods.or(this, other);
            }
        }
    }
}
