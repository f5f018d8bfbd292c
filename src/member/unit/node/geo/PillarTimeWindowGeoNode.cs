/*
 * A pillar is a time-window map node whose visit, by default, spans its whole duty-hours window,
 * and it can be bound to one resource whose route start or end it may take over. Each constructor
 * measures the window as end minus begin in milliseconds and rejects a visit longer than that
 * window, and then resets the pillar flags. attachResource swaps any hard binding constraint for a
 * hard mandatory constraint naming the resource, and the route-overwrite setters refuse to run
 * until a resource is attached. detachResourceConstraints undoes that binding and records the ids
 * it removed. A separate group of fields holds a connection-related late margin, which is a capped
 * fraction of a given number of milliseconds. The private nested predicate and function classes
 * are the stream filters and mappers these methods use.
 */
namespace com.draravan.jopt.member.unit.node.geo
{
	[global::IKVM.Attributes.SourceFileAttribute(null)]
	[global::IKVM.Attributes.ImplementsAttribute(new string[]{"com.draravan.jopt.member.unit.node.geo.IPillarTimeWindowGeoNode"})]
	[global::System.Serializable]
	public class PillarTimeWindowGeoNode : global::com.draravan.jopt.member.unit.node.geo.TimeWindowGeoNode, global::com.draravan.jopt.member.unit.node.geo.IPillarTimeWindowGeoNode, IPillarNode, INode, global::com.draravan.jopt.member.unit.IOptimizationElement, global::java.io.Serializable.__Interface
	{
		private const long serialVersionUID = 4247683241476304254L;
		// The resource bound by attachResource. It is null when no resource is attached, and
		// getAttachedResourceId and the route-overwrite setters test it for null.
		private com.draravan.jopt.member.unit.resource.IResource attachedres;
		private bool forcedStayNode;
		private bool onlyScheduledInCompany;
		private bool isSchedulableOutsideWorkingsHoursStart;
		private bool isSchedulableOutsideWorkingsHoursEnd;
		private bool overwritingRouteStart;
		private bool overwritingRouteTermination;
		// This one flag is shared by route start and route termination. Whichever setter ran last
		// decides its value.
		private bool timeAdjustableAnchor;
		private bool autoTransformable2StartAnchor;
		// These are snapshots of the two overwriting flags. detachResourceConstraints takes them
		// just before it may clear those flags.
		private bool lastKnownAsRouteStart;
		private bool lastKnownAsRouteTermination;
		// A null value means no connection-related margin is set, and
		// getConnectionRelatedLateMargin then returns an empty Optional.
		private global::java.time.Duration connectionMaxMargin;
		// This is a fraction in [0, 1], enforced by setConnectionRelatedLateMargin.
		// resetConnectionRelatedMargin does not clear it.
		private double connectionFator;
		private bool doShiftNode;
		private bool applyPartialLateMargin;
		
		static PillarTimeWindowGeoNode()
		{
			global::com.draravan.jopt.member.unit.node.geo.TimeWindowGeoNode.Initialize();
		}
		
		public static void InitializeTypeData()
		{
		}
		
		// The visit duration is the full window length. For example, a window from 08:00 to 12:00
		// gives 14,400,000 ms, a four-hour visit. openingHours must also be an IDutyHours, or the
		// cast fails before any node exists.
		public PillarTimeWindowGeoNode(string id, double latitude, double longitude, com.draravan.jopt.member.unit.hours.IOpeningHours openingHours) : base(id, latitude, longitude, openingHours, global::java.time.Duration.ofMillis(((com.draravan.jopt.member.unit.hours.IDutyHours) openingHours).getTimeWindow().getHoursEndInMillis() - ((com.draravan.jopt.member.unit.hours.IDutyHours) openingHours).getTimeWindow().getHoursBeginInMillis()), 1) {
			// This runs after the base constructor, so the pillar flags start false whatever the
			// base set up.
			this.initializePillarDefaults();
		}
		
		public PillarTimeWindowGeoNode(string id, com.draravan.jopt.config.types.Position position, com.draravan.jopt.member.unit.hours.IOpeningHours openingHours) : base(id, position, openingHours, global::java.time.Duration.ofMillis(((com.draravan.jopt.member.unit.hours.IDutyHours) openingHours).getTimeWindow().getHoursEndInMillis() - ((com.draravan.jopt.member.unit.hours.IDutyHours) openingHours).getTimeWindow().getHoursBeginInMillis()), 1) {
			this.initializePillarDefaults();
		}
		
		// The window is measured the same way as in the constructor without a visit duration, but
		// here it only bounds the given visit.
		public PillarTimeWindowGeoNode(string id, double latitude, double longitude, com.draravan.jopt.member.unit.hours.IOpeningHours openingHours, java.time.Duration visitDuration) : base(id, latitude, longitude, openingHours, (java.time.Duration) visitDuration, 1) {
			this.initializePillarDefaults();
			java.time.Duration maxDuration = global::java.time.Duration.ofMillis(((com.draravan.jopt.member.unit.hours.IDutyHours) openingHours).getTimeWindow().getHoursEndInMillis() - ((com.draravan.jopt.member.unit.hours.IDutyHours) openingHours).getTimeWindow().getHoursBeginInMillis());
			// Consider a two-hour window with a three-hour visit: the delta is -3,600,000 ms, so
			// construction fails with that delta in the message. A visit exactly equal to the
			// window gives a delta of zero, which is accepted.
			if (maxDuration.minus(visitDuration).isNegative()) {
				throw new global::java.lang.IllegalStateException(new global::java.lang.StringBuilder().append("The pillar maximal visit duration is exceeded. Adjust openingHours of node with id: ").append(id).append(". Delta duration [millis]: ").append(maxDuration.minus(visitDuration).toMillis()).append(".Include visit duration boolean is set to: ").append(this.isDutyHoursIncludesVisitDuration()).toString());
			}
		}
		
		public PillarTimeWindowGeoNode(string id, com.draravan.jopt.config.types.Position position, com.draravan.jopt.member.unit.hours.IOpeningHours openingHours, java.time.Duration visitDuration) : base(id, position, openingHours, visitDuration, 1) {
			this.initializePillarDefaults();
			java.time.Duration maxDuration = global::java.time.Duration.ofMillis(((com.draravan.jopt.member.unit.hours.IDutyHours) openingHours).getTimeWindow().getHoursEndInMillis() - ((com.draravan.jopt.member.unit.hours.IDutyHours) openingHours).getTimeWindow().getHoursBeginInMillis());
			if (maxDuration.minus(visitDuration).isNegative()) {
				throw new global::java.lang.IllegalStateException(new global::java.lang.StringBuilder().append("The pillar maximal visit duration is exceeded. Adjust openingHours of node with id: ").append(id).append(". Delta duration [millis]: ").append(maxDuration.minus(visitDuration).toMillis()).append(".Include visit duration boolean is set to: ").append(this.isDutyHoursIncludesVisitDuration()).toString());
			}
		}
		
		// In this variant the flag is set before the check, so the error message reports the value
		// that was passed in.
		public PillarTimeWindowGeoNode(string id, double latitude, double longitude, com.draravan.jopt.member.unit.hours.IOpeningHours openingHours, java.time.Duration visitDuration, bool includesVisitDuration) : base(id, latitude, longitude, openingHours, (java.time.Duration) visitDuration, 1) {
			int includes = includesVisitDuration ? 1 : 0;
			this.initializePillarDefaults();
			this.setIsDutyHoursIncludesVisitDuration(includes != 0);
			java.time.Duration maxDuration = global::java.time.Duration.ofMillis(((com.draravan.jopt.member.unit.hours.IDutyHours) openingHours).getTimeWindow().getHoursEndInMillis() - ((com.draravan.jopt.member.unit.hours.IDutyHours) openingHours).getTimeWindow().getHoursBeginInMillis());
			// The over-length visit is rejected only when the duty hours are meant to include the
			// visit. With includesVisitDuration false, a three-hour visit in a two-hour window is
			// accepted.
			if (maxDuration.minus(visitDuration).isNegative() && includes != 0) {
				throw new global::java.lang.IllegalStateException(new global::java.lang.StringBuilder().append("The pillar maximal visit duration is exceeded. Adjust openingHours of node with id: ").append(id).append(". Delta duration [millis]: ").append(maxDuration.minus(visitDuration).toMillis()).append(". Include visit duration boolean is set to: ").append(this.isDutyHoursIncludesVisitDuration()).toString());
			}
		}
		
		public PillarTimeWindowGeoNode(string id, com.draravan.jopt.config.types.Position position, com.draravan.jopt.member.unit.hours.IOpeningHours openingHours, java.time.Duration visitDuration, bool includesVisitDuration) : base(id, position, openingHours, visitDuration, 1) {
			int includes = includesVisitDuration ? 1 : 0;
			this.initializePillarDefaults();
			this.setIsDutyHoursIncludesVisitDuration(includes != 0);
			java.time.Duration maxDuration = global::java.time.Duration.ofMillis(((com.draravan.jopt.member.unit.hours.IDutyHours) openingHours).getTimeWindow().getHoursEndInMillis() - ((com.draravan.jopt.member.unit.hours.IDutyHours) openingHours).getTimeWindow().getHoursBeginInMillis());
			if (maxDuration.minus(visitDuration).isNegative() && includes != 0) {
				throw new global::java.lang.IllegalStateException(new global::java.lang.StringBuilder().append("The pillar maximal visit duration is exceeded. Adjust openingHours of node with id: ").append(id).append(". Delta duration [millis]: ").append(maxDuration.minus(visitDuration).toMillis()).append(".Include visit duration boolean is set to: ").append(this.isDutyHoursIncludesVisitDuration()).toString());
			}
		}
		
		// Every constructor calls this. It leaves connectionFator untouched, so the factor keeps
		// its default until setConnectionRelatedLateMargin sets it.
		private void initializePillarDefaults() {
			this.forcedStayNode = false;
			this.onlyScheduledInCompany = false;
			this.isSchedulableOutsideWorkingsHoursStart = false;
			this.isSchedulableOutsideWorkingsHoursEnd = false;
			this.overwritingRouteStart = false;
			this.overwritingRouteTermination = false;
			this.timeAdjustableAnchor = false;
			this.autoTransformable2StartAnchor = false;
			this.lastKnownAsRouteStart = false;
			this.lastKnownAsRouteTermination = false;
			this.connectionMaxMargin = null;
			this.doShiftNode = false;
			this.applyPartialLateMargin = false;
		}
		
		// Null constraints and constraints with no members are dropped silently. A pillar keeps at
		// most one hard BindingResourceConstraint, and the first one added wins.
		public override void addConstraint(com.draravan.jopt.member.unit.condition.IConstraint constraint) {
			if (constraint == null || !constraint.hasMembers()) {
				return ;
			}
			if (constraint is com.draravan.jopt.member.unit.condition.resource.BindingResourceConstraint && constraint.isHard()) {
				// This stream looks for a hard BindingResourceConstraint that is already present.
				// If it finds one, the new constraint is discarded without an error.
				global::java.util.Optional existing = ((global::java.util.Collection) this.getConstraints()).stream().filter((global::java.util.function.Predicate) new global::com.draravan.jopt.member.unit.node.geo.PillarTimeWindowGeoNode.NonHardBindingPredicate()).findFirst();
				if (!existing.isPresent()) {
					this.getConstraints().add((object) constraint);
				}
			}
			else {
				// Soft binding constraints and every other kind of constraint are appended without
				// a duplicate check in this method.
				this.getConstraints().add((object) constraint);
			}
		}
		
		// This returns null when nothing is attached. The route-overwrite setters rely on that
		// null to refuse overwriting.
		public virtual string getAttachedResourceId() {
			if (this.attachedres == null) {
				return null;
			}
			return ((com.draravan.jopt.member.unit.IOptimizationElement) this.attachedres).getId();
		}
		
		public virtual bool isOverwritingRouteStart() {
			return this.overwritingRouteStart;
		}
		
		public virtual bool isOverwritingRouteTermination() {
			return this.overwritingRouteTermination;
		}
		
		// The result is true only when the constraint is a BindingResourceConstraint and is also
		// hard. A soft binding constraint, or a hard constraint of any other type, gives false.
		private static bool isHardBindingConstraint(com.draravan.jopt.member.unit.condition.IConstraint constraint) {
			return (!(constraint is com.draravan.jopt.member.unit.condition.resource.BindingResourceConstraint) || !constraint.isHard() ? 0 : 1) != 0;
		}
		
		// This applies the same test as isHardBindingConstraint. attachResource uses it to choose
		// which constraint to remove before adding its own.
		private static bool isReplaceableHardBindingConstraint(com.draravan.jopt.member.unit.condition.IConstraint constraint) {
			return (!(constraint is com.draravan.jopt.member.unit.condition.resource.BindingResourceConstraint) || !constraint.isHard() ? 0 : 1) != 0;
		}
		
		private static bool isHardConstraintResource(com.draravan.jopt.member.unit.condition.resource.IConstraintResource constraint) {
			return ((com.draravan.jopt.member.unit.condition.IConstraint) constraint).isHard();
		}
		
		private static bool isConstraintResource(com.draravan.jopt.member.unit.condition.IConstraint constraint) {
			return constraint is com.draravan.jopt.member.unit.condition.resource.IConstraintResource;
		}
		
		private static bool isHardConstraint(com.draravan.jopt.member.unit.condition.IConstraint constraint) {
			return constraint.isHard();
		}
		
		// This mutates the constraint. It removes the id first and then reports whether no ids
		// remain. For example, a constraint holding ids A and B that loses A returns false but
		// keeps only B.
		private static bool removeResourceAndIsEmpty(string resourceId, com.draravan.jopt.member.unit.condition.resource.IConstraintResource constraint) {
			constraint.removeResource(resourceId);
			return constraint.getResourceIds().isEmpty();
		}
		
		// Clearing the flag (false) needs no attached resource. This is why
		// detachResourceConstraints can call it while tearing down an attachment.
		public virtual void setIsOverwritingRouteStart(bool isOverwriting, bool isTimeAdjustable) {
			int overwriting = isOverwriting ? 1 : 0;
			int adjustable = isTimeAdjustable ? 1 : 0;
			// A node can only overwrite a route start after attachResource has bound a resource.
			if (overwriting != 0 && this.getAttachedResourceId() == null) {
				throw new global::java.lang.IllegalStateException((string) "Attaching a resource before setting as a route start is mandatory.");
			}
			this.overwritingRouteStart = overwriting != 0;
			// This overwrites whatever setIsOverwritingRouteTermination last stored in the shared
			// anchor flag.
			this.timeAdjustableAnchor = adjustable != 0;
		}
		
		// This setter has the same rule as the route-start setter. Turning overwriting on needs an
		// attached resource, and the adjustable flag is shared.
		public virtual void setIsOverwritingRouteTermination(bool isOverwriting, bool isTimeAdjustable) {
			int overwriting = isOverwriting ? 1 : 0;
			int adjustable = isTimeAdjustable ? 1 : 0;
			if (overwriting != 0 && this.getAttachedResourceId() == null) {
				throw new global::java.lang.IllegalStateException((string) "Attaching a resource before is mandatory.");
			}
			this.overwritingRouteTermination = overwriting != 0;
			this.timeAdjustableAnchor = adjustable != 0;
		}
		
		public virtual bool isTimeAdjustableAnchor() {
			return this.timeAdjustableAnchor;
		}
		
		// A non-null resource becomes the node's single mandatory binding. Calling this again with
		// another resource replaces the stored resource.
		public virtual void attachResource(com.draravan.jopt.member.unit.resource.IResource resource) {
			if (resource != null) {
				// The new constraint is hard and carries the resource id with the value 10.
				com.draravan.jopt.member.unit.condition.resource.MandatoryResourceConstraint constraint = new global::com.draravan.jopt.member.unit.condition.resource.MandatoryResourceConstraint();
				((com.draravan.jopt.member.unit.condition.IConstraint) constraint).setIsHard(true);
				((com.draravan.jopt.member.unit.condition.resource.IConstraintResource) constraint).addResource(((com.draravan.jopt.member.unit.IOptimizationElement) resource).getId(), 10);
				// The first hard BindingResourceConstraint found, if there is one, is removed.
				// This keeps the replacement from being blocked by a binding that already exists.
				global::java.util.Optional existing = ((global::java.util.Collection) this.getConstraints()).stream().filter((global::java.util.function.Predicate) new global::com.draravan.jopt.member.unit.node.geo.PillarTimeWindowGeoNode.BindingConstraintMismatchPredicate()).findFirst();
				if (existing.isPresent()) {
					this.getConstraints().remove((object) existing.get());
				}
				// The constraint goes through addConstraint, so its null and no-member checks and
				// its one-hard-binding rule apply. The earlier removal means that rule cannot
				// reject it because of the old binding.
				this.addConstraint((com.draravan.jopt.member.unit.condition.IConstraint) constraint);
				// The resource is stored only after the constraint is in place, and the
				// route-overwrite setters read this field.
				this.attachedres = (com.draravan.jopt.member.unit.resource.IResource) resource;
			}
			else {
				// A null resource is rejected with IllegalStateException rather than clearing the
				// attachment. detachResourceConstraints is the way to unbind.
				throw new global::java.lang.IllegalStateException((string) "A pillar only can carry one mandatory resource.");
			}
		}
		
		public virtual bool getLastKnownAsRouteStart() {
			return this.lastKnownAsRouteStart;
		}
		
		public virtual bool getLastKnownAsRouteTermination() {
			return this.lastKnownAsRouteTermination;
		}
		
		// Only hard constraints that implement IConstraintResource are touched, and soft ones keep
		// the id.
		public override void detachResourceConstraints(string resourceId) {
			// collect forces the whole pipeline to run, so every matching constraint is cast and
			// gathered before any removal begins.
			global::java.util.List resourceConstraints = (global::java.util.List) ((global::java.util.Collection) this.getConstraints()).stream().filter((global::java.util.function.Predicate) new global::com.draravan.jopt.member.unit.node.geo.PillarTimeWindowGeoNode.ResourceConstraintPredicate()).filter((global::java.util.function.Predicate) new global::com.draravan.jopt.member.unit.node.geo.PillarTimeWindowGeoNode.HardConstraintPredicate()).map((global::java.util.function.Function) new global::com.draravan.jopt.member.unit.node.geo.PillarTimeWindowGeoNode.ConstraintResourceMapper()).collect(global::java.util.stream.Collectors.toList());
			// The filter strips resourceId from every hard resource constraint as a side effect,
			// and it keeps only the ones that end up empty. A constraint with ids A and B loses A
			// here but stays on the node.
			global::java.util.List detached = (global::java.util.List) ((global::java.util.Collection) resourceConstraints).stream().filter((global::java.util.function.Predicate) new global::com.draravan.jopt.member.unit.node.geo.PillarTimeWindowGeoNode.RemovesResourceIdPredicate((string) resourceId)).collect(global::java.util.stream.Collectors.toList());
			// The overwriting flags are snapshotted before the attachment may be cleared below.
			// This happens even when resourceId is not the attached resource.
			this.lastKnownAsRouteTermination = this.overwritingRouteTermination;
			this.lastKnownAsRouteStart = this.overwritingRouteStart;
			// The filter has already stripped the ids, so each emptied constraint's only id,
			// resourceId, is recorded before those constraints are removed from the node.
			this.getLastKnownAttachedAndRemovedResIds().addAll((global::java.util.Collection) global::java.util.Collections.nCopies(detached.size(), (object) resourceId));
			this.getConstraints().removeAll((global::java.util.Collection) detached);
			// The attachment is undone only when the detached id matches the attached resource's
			// id.
			if (this.attachedres != null && global::java.lang.String.instancehelper_equals((string) ((com.draravan.jopt.member.unit.IOptimizationElement) this.attachedres).getId(), (object) resourceId)) {
				// Both setters are called with false, which skips the attachment check. They also
				// reset the shared time-adjustable flag.
				this.setIsOverwritingRouteStart(false, false);
				this.setIsOverwritingRouteTermination(false, false);
				this.attachedres = null;
			}
		}
		
		public override com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour getFlavour() {
			return com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour.PillarFlavourValue;
		}
		
		public override bool isPillarNode() {
			return true;
		}
		
		public virtual bool isResourceAttached() {
			return (this.attachedres != null ? 1 : 0) != 0;
		}
		
		// Nodes are equal when they have the same runtime type and equal ids. A node whose id is
		// null is never equal to anything.
		public override bool equals(object other) {
			if (other == null) {
				return false;
			}
			// Comparing exact runtime types means a subclass instance with the same id is not
			// equal to this node.
			if ((object) this.GetType() != (object) other.GetType()) {
				return false;
			}
			if (this.getId() == null) {
				return false;
			}
			return global::java.lang.String.instancehelper_equals((string) ((com.draravan.jopt.member.unit.IOptimizationElement) other).getId(), (object) this.getId());
		}
		
		// This is consistent with equals. Equal nodes share an id, and nodes without an id take
		// part in no equality.
		public override int hashCode() {
			if (this.getId() != null) {
				return global::java.lang.String.instancehelper_hashCode(this.getId());
			}
			// With no id, the hash comes from the latitude's string form. For example, 52.5 hashes
			// the text "52.5".
			return global::java.lang.String.instancehelper_hashCode((string) global::java.lang.Double.toString(this.getLatitude()));
		}
		
		// Setting true also marks the node as a stay node. Setting false does not clear the stay
		// flag.
		public virtual void setIsForcedStayNode(bool isForced) {
			int forced = isForced ? 1 : 0;
			this.forcedStayNode = forced != 0;
			if (this.forcedStayNode) {
				this.setIsStayNode(true);
			}
		}
		
		public virtual bool isForcedStayNode() {
			return this.forcedStayNode;
		}
		
		public virtual bool isOnlyScheduledInCompany() {
			return this.onlyScheduledInCompany;
		}
		
		public virtual void setIsOnlyScheduledInCompany(bool isOnlyInCompany) {
			int onlyInCompany = isOnlyInCompany ? 1 : 0;
			this.onlyScheduledInCompany = onlyInCompany != 0;
		}
		
		// The two flags are independent. For example, (true, false) allows scheduling before
		// working hours but not after them.
		public virtual void setIsSchedulableOutsideWorkingHours(bool beforeStart, bool afterEnd) {
			int start = beforeStart ? 1 : 0;
			int end = afterEnd ? 1 : 0;
			this.isSchedulableOutsideWorkingsHoursStart = start != 0;
			this.isSchedulableOutsideWorkingsHoursEnd = end != 0;
		}
		
		public virtual bool isSchedulableBeforeWorkingHours() {
			return this.isSchedulableOutsideWorkingsHoursStart;
		}
		
		public virtual bool isSchedulableAfterWorkingHours() {
			return this.isSchedulableOutsideWorkingsHoursEnd;
		}
		
		// A node that overwrites a route start or termination is always protected. Otherwise the
		// base class decides.
		public override bool isAutoFilterProtected() {
			if (this.overwritingRouteStart || this.overwritingRouteTermination) {
				return true;
			}
			return base.isAutoFilterProtected();
		}
		
		public virtual bool isOverwritingRouteStartOrTermination() {
			return (this.isOverwritingRouteStart() || this.isOverwritingRouteTermination() ? 1 : 0) != 0;
		}
		
		public virtual bool isAutoTransformable2StartAnchor() {
			return this.autoTransformable2StartAnchor;
		}
		
		public virtual void setAutoTransformable2StartAnchor(bool isTransformable) {
			int transformable = isTransformable ? 1 : 0;
			this.autoTransformable2StartAnchor = transformable != 0;
		}
		
		// This returns false and changes nothing when maxMargin is null or negative, or when
		// factor lies outside [0, 1]. A zero margin and the bounds 0 and 1 are accepted.
		public virtual bool setConnectionRelatedLateMargin(double factor, java.time.Duration maxMargin, bool doShift, bool applyPartial) {
			int shift = doShift ? 1 : 0;
			int partial = applyPartial ? 1 : 0;
			if (maxMargin == null || maxMargin.isNegative() || factor < 0F || factor > 1F) {
				return false;
			}
			this.connectionMaxMargin = (java.time.Duration) maxMargin;
			this.connectionFator = (double) factor;
			this.doShiftNode = shift != 0;
			this.applyPartialLateMargin = partial != 0;
			return true;
		}
		
		// The factor is kept, so getConnectionRelatedMarginFactor still returns the last value.
		// The Optional returned by getConnectionRelatedLateMargin becomes empty.
		public virtual void resetConnectionRelatedMargin() {
			this.connectionMaxMargin = (java.time.Duration) null;
			this.doShiftNode = (bool) false;
			this.applyPartialLateMargin = (bool) false;
		}
		
		// This returns the given milliseconds scaled by the factor and capped at the maximum
		// margin. It is empty when no margin is configured.
		[global::IKVM.Attributes.SignatureAttribute("(J)Ljava/util/Optional<Ljava/lang/Long;>;")]
		public virtual global::java.util.Optional getConnectionRelatedLateMargin(long millis) {
			if (this.connectionMaxMargin == null) {
				return global::java.util.Optional.empty();
			}
			// The product is truncated toward zero. No lower bound is applied, so negative millis
			// give a negative margin.
			long margin = global::IKVM.Runtime.ByteCodeHelper.d2l((double) millis * this.connectionFator);
			long maxMargin = (long) this.connectionMaxMargin.toMillis();
			// Take 600,000 ms with factor 0.25, which gives 150,000. With a two-minute maximum of
			// 120,000 the result is 120,000. With a five-minute maximum it stays 150,000.
			return global::java.util.Optional.of((object) global::java.lang.Long.valueOf(margin <= maxMargin ? margin : maxMargin));
		}
		
		public virtual bool isDoElementShiftConnectionRelatedLateMargin() {
			return this.doShiftNode;
		}
		
		public virtual bool isApplyPartialConnectionRelatedLateMargin() {
			return this.applyPartialLateMargin;
		}
		
		public virtual global::java.time.Duration getConnectionRelatedMaxLateMargin() {
			return this.connectionMaxMargin;
		}
		
		public virtual double getConnectionRelatedMarginFactor() {
			return (double) this.connectionFator;
		}
		
		protected PillarTimeWindowGeoNode(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context) {
		}
		
		// This matches hard BindingResourceConstraint instances. attachResource uses it to find
		// the binding to replace.
		private sealed class BindingConstraintMismatchPredicate : global::java.util.function.Predicate
		{
			public BindingConstraintMismatchPredicate() : base() {
			}
			
			public bool test(object a) {
				return global::com.draravan.jopt.member.unit.node.geo.PillarTimeWindowGeoNode.isReplaceableHardBindingConstraint((com.draravan.jopt.member.unit.condition.IConstraint) a);
			}
			
			/// <summary>
			/// The combinators delegate to the Predicate interface's default implementations, so
			/// instances can be chained with and, or and negate.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate a) {
				return global::java.util.function.Predicate.__DefaultMethods.and(this, (global::java.util.function.Predicate) a);
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate() {
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate a) {
				return global::java.util.function.Predicate.__DefaultMethods.or(this, (global::java.util.function.Predicate) a);
			}
		}
		
		// This matches constraints that are instances of the class given at construction.
		private sealed class ClassInstancePredicate : global::java.util.function.Predicate
		{
			public ClassInstancePredicate(global::java.lang.Class a) : base() {
				this.type = (global::java.lang.Class) a;
			}
			private readonly global::java.lang.Class type;
			
			/// <summary>
			/// Each element is cast to IConstraint before the instance check, so a non-constraint
			/// element fails the cast instead of returning false.
			/// </summary>
			public bool test(object a) {
				return this.type.isInstance((object) (com.draravan.jopt.member.unit.condition.IConstraint) a);
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate a) {
				return global::java.util.function.Predicate.__DefaultMethods.and(this, (global::java.util.function.Predicate) a);
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate() {
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate a) {
				return global::java.util.function.Predicate.__DefaultMethods.or(this, (global::java.util.function.Predicate) a);
			}
		}
		
		// This maps a constraint to its IConstraintResource view by casting. Elements that do not
		// implement that interface fail the cast.
		private sealed class ConstraintResourceCaster : global::java.util.function.Function
		{
			public ConstraintResourceCaster() : base() {
			}
			
			public object apply(object a) {
				return (object) (com.draravan.jopt.member.unit.condition.resource.IConstraintResource) (com.draravan.jopt.member.unit.condition.IConstraint) a;
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function a) {
				return global::java.util.function.Function.__DefaultMethods.compose(this, (global::java.util.function.Function) a);
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function a) {
				return global::java.util.function.Function.__DefaultMethods.andThen(this, (global::java.util.function.Function) a);
			}
		}
		
		// This matches IConstraintResource elements whose constraint is hard. Elements must
		// already be IConstraintResource, or the cast fails.
		private sealed class HardResourceConstraintPredicate : global::java.util.function.Predicate
		{
			public HardResourceConstraintPredicate() : base() {
			}
			
			public bool test(object a) {
				return global::com.draravan.jopt.member.unit.node.geo.PillarTimeWindowGeoNode.isHardConstraintResource((com.draravan.jopt.member.unit.condition.resource.IConstraintResource) a);
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate a) {
				return global::java.util.function.Predicate.__DefaultMethods.and(this, (global::java.util.function.Predicate) a);
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate() {
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate a) {
				return global::java.util.function.Predicate.__DefaultMethods.or(this, (global::java.util.function.Predicate) a);
			}
		}
		
		// This selects IConstraintResource constraints. In detachResourceConstraints it runs
		// before the hard filter and the cast.
		private sealed class ResourceConstraintPredicate : global::java.util.function.Predicate
		{
			public ResourceConstraintPredicate() : base() {
			}
			
			public bool test(object a) {
				return global::com.draravan.jopt.member.unit.node.geo.PillarTimeWindowGeoNode.isConstraintResource((com.draravan.jopt.member.unit.condition.IConstraint) a);
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate a) {
				return global::java.util.function.Predicate.__DefaultMethods.and(this, (global::java.util.function.Predicate) a);
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate() {
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate a) {
				return global::java.util.function.Predicate.__DefaultMethods.or(this, (global::java.util.function.Predicate) a);
			}
		}
		
		// This selects hard constraints of any type.
		private sealed class HardConstraintPredicate : global::java.util.function.Predicate
		{
			public HardConstraintPredicate() : base() {
			}
			
			public bool test(object a) {
				return global::com.draravan.jopt.member.unit.node.geo.PillarTimeWindowGeoNode.isHardConstraint((com.draravan.jopt.member.unit.condition.IConstraint) a);
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate a) {
				return global::java.util.function.Predicate.__DefaultMethods.and(this, (global::java.util.function.Predicate) a);
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate() {
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate a) {
				return global::java.util.function.Predicate.__DefaultMethods.or(this, (global::java.util.function.Predicate) a);
			}
		}
		
		// This performs the same cast as ConstraintResourceCaster. detachResourceConstraints uses
		// it after filtering, so the cast cannot fail there.
		private sealed class ConstraintResourceMapper : global::java.util.function.Function
		{
			public ConstraintResourceMapper() : base() {
			}
			
			public object apply(object a) {
				return (object) (com.draravan.jopt.member.unit.condition.resource.IConstraintResource) (com.draravan.jopt.member.unit.condition.IConstraint) a;
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function a) {
				return global::java.util.function.Function.__DefaultMethods.compose(this, (global::java.util.function.Function) a);
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function a) {
				return global::java.util.function.Function.__DefaultMethods.andThen(this, (global::java.util.function.Function) a);
			}
		}
		
		// This predicate has a side effect. Every element it tests loses resourceId, whether or
		// not the test passes.
		private sealed class RemovesResourceIdPredicate : global::java.util.function.Predicate
		{
			public RemovesResourceIdPredicate(string a) : base() {
				this.resourceId = (string) a;
			}
			private readonly string resourceId;
			
			/// <summary>
			/// The result is true only when the constraint has no resource ids left after the
			/// removal.
			/// </summary>
			public bool test(object a) {
				return global::com.draravan.jopt.member.unit.node.geo.PillarTimeWindowGeoNode.removeResourceAndIsEmpty(this.resourceId, (com.draravan.jopt.member.unit.condition.resource.IConstraintResource) a);
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate a) {
				return global::java.util.function.Predicate.__DefaultMethods.and(this, (global::java.util.function.Predicate) a);
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate() {
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate a) {
				return global::java.util.function.Predicate.__DefaultMethods.or(this, (global::java.util.function.Predicate) a);
			}
		}
		
		// This matches hard BindingResourceConstraint instances, which is the same test
		// BindingConstraintMismatchPredicate applies.
		private sealed class NonHardBindingPredicate : global::java.util.function.Predicate
		{
			public NonHardBindingPredicate() : base() {
			}
			
			/// <summary>
			/// addConstraint uses a match here to refuse a second hard binding constraint.
			/// </summary>
			public bool test(object a) {
				return global::com.draravan.jopt.member.unit.node.geo.PillarTimeWindowGeoNode.isHardBindingConstraint((com.draravan.jopt.member.unit.condition.IConstraint) a);
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate a) {
				return global::java.util.function.Predicate.__DefaultMethods.and(this, (global::java.util.function.Predicate) a);
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate() {
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate a) {
				return global::java.util.function.Predicate.__DefaultMethods.or(this, (global::java.util.function.Predicate) a);
			}
		}
	}
}
