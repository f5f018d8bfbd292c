/*
 * Decides which cost-assessor restriction types an optimization input makes relevant, by pairing
 * each restriction class with a check over the element list and the property provider. The static
 * constructor builds one shared instance of every check and helper. The instance constructor hands
 * three of them to the EntityFilter base and registers twenty-one class-to-check pairs. Some
 * checks read only provider weights or flags, some only scan the elements, and some scan only
 * after a weight or flag gate passes. Scans filter by type, cast, optionally expand resources into
 * working hours, and stop at the first match. Restrictions are built reflectively from an
 * IPropertyProvider constructor, and reflection failures give an empty Optional.
 */
namespace com.draravan.jopt.framework.b.b {
    public partial class RestrictionRegistryImpl : com.draravan.jopt.framework.Combinators.EntityFilter {
        /// <summary>
        /// Handed to the base as its creator. It is called with (restriction class, restriction
        /// list, cost assessor) in that order and returns the Optional built by CreateRestriction,
        /// which is empty when reflection fails.
        /// </summary>
        private static com.draravan.jopt.framework.Combinators.ITriFunction restrictionCreator;
        /// <summary>
        /// Handed to the base. Called with (restriction class, restriction list), it is true when
        /// no listed restriction has a runtime class equal to that class or to one of its
        /// supertypes, and that includes the case of an empty list.
        /// </summary>
        private static java.util.function.BiPredicate missingCheck;
        /// <summary>
        /// Handed to the base. It accepts every restriction, because AcceptRestriction never reads
        /// its argument and returns true.
        /// </summary>
        private static java.util.function.Predicate anyRestriction;
        /// <summary>
        /// This field and the ones after it hold relevance checks called with (element list,
        /// property provider). Each is assigned once in the static constructor and paired with a
        /// restriction class by the instance constructor.
        /// </summary>
        private static java.util.function.BiPredicate entityNodeCostCheck;
        private static java.util.function.BiPredicate nodeCapacityCheck;
        private static java.util.function.BiPredicate nodeDepotCheck;
        private static java.util.function.BiPredicate zoneCodeCrossingCheck;
        private static java.util.function.BiPredicate nodeImportanceCheck;
        /// <summary>
        /// The node, resource and working-hour constraint checks are not registered on their own.
        /// They only feed the or-combination stored in constraintCheck.
        /// </summary>
        private static java.util.function.BiPredicate nodeConstraintCheck;
        private static java.util.function.BiPredicate resourceConstraintCheck;
        private static java.util.function.BiPredicate workingHourConstraintCheck;
        /// <summary>
        /// True when nodes, resources or resource working hours carry constraints. The parts are
        /// tried in that order, and the later ones are skipped once one returns true.
        /// </summary>
        private static java.util.function.BiPredicate constraintCheck;
        private static java.util.function.BiPredicate nodeEvaluatorCheck;
        private static java.util.function.BiPredicate resourceRadiusCheck;
        private static java.util.function.BiPredicate routeDistanceCheck;
        private static java.util.function.BiPredicate routeAssessorCheck;
        private static java.util.function.BiPredicate fixCostCheck;
        private static java.util.function.BiPredicate productionCostCheck;
        private static java.util.function.BiPredicate compactnessCheck;
        private static java.util.function.BiPredicate routeCapacityCheck;
        private static java.util.function.BiPredicate colorCapacityCheck;
        private static java.util.function.BiPredicate jointVisitCheck;
        private static java.util.function.BiPredicate resourceLocationBiasCheck;
        private static java.util.function.BiPredicate routePatternCheck;
        private static java.util.function.BiPredicate workingHourCheck;
        private static java.util.function.BiPredicate entityCostCheck;
        
        /// <summary>
        /// The conditional maps a null or empty duty-hours collection to 0 and anything else to 1,
        /// and the comparison with 0 turns that back into a bool. For example, null gives 0 and
        /// false, an empty collection gives 0 and false, and a collection with one entry gives 1
        /// and true. The null test compares references after casting to object, and getDutyHours is
        /// called a second time only when the first result is not null.
        /// </summary>
        private static bool HasDutyHours(com.draravan.jopt.member.unit.IOptimizationElement element) {
            return ((object) element.getDutyHours() == null || element.getDutyHours().isEmpty()?0:1) != 0;
        }
        
        /// <summary>
        /// Accepts every restriction, null included, since the argument is never read. This makes
        /// the shared anyRestriction predicate a pass-through.
        /// </summary>
        private static bool AcceptRestriction(com.draravan.jopt.assessment.costassessorrestriction.IEntityCostAssessorRestriction restriction) {
            return true;
        }
        
        /// <summary>
        /// A plain cast that throws InvalidCastException for an element that is not an INode and
        /// passes null through unchanged. It is only applied after RelationNodeFilter has kept
        /// INode instances, so neither case arises in the entity-cost scan.
        /// </summary>
        private static com.draravan.jopt.member.unit.node.INode AsRelationNode(com.draravan.jopt.member.unit.IOptimizationElement element) {
            return (com.draravan.jopt.member.unit.node.INode) element;
        }
        
        /// <summary>
        /// Throws InvalidCastException when a duty-hours entry does not also implement
        /// IWorkingHours. The multi-constraint scan therefore assumes every duty-hours entry of a
        /// resource is an IWorkingHours.
        /// </summary>
        private static com.draravan.jopt.member.unit.hours.IWorkingHours AsMultiConstraintWorkingHours(com.draravan.jopt.member.unit.hours.IDutyHours dutyHours) {
            return (com.draravan.jopt.member.unit.hours.IWorkingHours) dutyHours;
        }
        
        /// <summary>
        /// True when the multi-constraint collection has at least one entry. isEmpty is called
        /// directly on the returned collection, so that collection must not be null.
        /// </summary>
        private static bool HasMultiConstraints(com.draravan.jopt.member.unit.hours.IWorkingHours hours) {
            return (hours.getMultiConstraints().isEmpty()?0:1) != 0;
        }
        
        /// <summary>
        /// Used only by the entity-cost scan, after elements have been filtered to nodes and cast.
        /// </summary>
        private static bool HasRelations(com.draravan.jopt.member.unit.node.INode node) {
            return node.hasRelations();
        }
        
        /// <summary>
        /// Builds a fresh list by casting each duty-hours entry of the resource to IWorkingHours.
        /// The resource is cast to IOptimizationElement to reach getDutyHours. Unlike HasDutyHours
        /// there is no null guard, so a resource whose duty hours are null fails here. An empty
        /// collection yields an empty list, which then adds nothing to the flatMap in
        /// IsWorkingHourRelevant.
        /// </summary>
        private static java.util.List GetMultiConstraintWorkingHours(com.draravan.jopt.member.unit.resource.IResource resource) {
            return (java.util.List) ((com.draravan.jopt.member.unit.IOptimizationElement) resource).getDutyHours().stream().map(new RestrictionRegistryImpl.MultiConstraintWorkingHoursCast()).collect(java.util.stream.Collectors.toList());
        }
        
        /// <summary>
        /// The direction matters: the restriction's runtime class must be restrictionType itself or
        /// one of its supertypes. If the restriction's class equals restrictionType, or
        /// restrictionType extends it, the result is true. If the restriction's class is a subclass
        /// of restrictionType, isAssignableFrom returns false, and that restriction does not cover
        /// the type.
        /// </summary>
        private static bool IsCoveredBy(java.lang.Class restrictionType, com.draravan.jopt.assessment.costassessorrestriction.IEntityCostAssessorRestriction restriction) {
            return java.lang.Object.instancehelper_getClass(restriction).isAssignableFrom(restrictionType);
        }
        
        /// <summary>
        /// noneMatch returns true for an empty list, so with no restrictions every registered type
        /// counts as missing. Suppose the list holds one RouteDistanceRestriction and
        /// restrictionType is RouteDistanceRestriction. CoveredByPredicate matches, noneMatch gives
        /// false, and the type is not missing. A fresh CoveredByPredicate is built for each call to
        /// carry restrictionType into the stream.
        /// </summary>
        private static bool IsMissing(java.lang.Class restrictionType, java.util.List restrictions) {
            return restrictions.stream().noneMatch(new RestrictionRegistryImpl.CoveredByPredicate(restrictionType));
        }
        
        /// <summary>
        /// Looks up a public constructor whose single parameter is IPropertyProvider, calls it with
        /// the assessor's property provider and wraps the new object in an Optional. A class
        /// without such a constructor raises NoSuchMethodException. An exception thrown inside the
        /// constructor arrives wrapped as InvocationTargetException. Both of these, and the other
        /// four listed reflection exceptions, end in an empty Optional. The cast to
        /// IEntityCostAssessorRestriction and the call on the assessor are not covered by these
        /// catches, so their exceptions reach the caller.
        /// </summary>
        private static java.util.Optional CreateRestriction(java.lang.Class restrictionType, java.util.List restrictions, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor) {
            try {
                // The IPropertyProvider class literal must match the constructor's declared
                // parameter type exactly. getConstructor does not accept a constructor whose
                // parameter is a subtype or a supertype of it.
                return java.util.Optional.of((com.draravan.jopt.assessment.costassessorrestriction.IEntityCostAssessorRestriction) restrictionType.getConstructor(ikvm.@internal.ClassLiteral<com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider>.Value).newInstance(assessor.getPropertyProvider()));
            } catch (java.lang.InstantiationException) {
                
            } catch (java.lang.IllegalAccessException) {
                
            } catch (java.lang.IllegalArgumentException) {
                
            } catch (java.lang.reflect.InvocationTargetException) {
                
            } catch (java.lang.NoSuchMethodException) {
                
            } catch (java.lang.SecurityException) {
                
            }
            
            // Reached only after one of the caught reflection exceptions, since the try block
            // returns on success.
            return java.util.Optional.empty();
        }
        
        /// <summary>
        /// ikvm's ClassLiteral&lt;INode&gt;.Value supplies the java.lang.Class that
        /// InstanceOfPredicate and NodeClassCast are built with. Filtering therefore goes through
        /// Class.isInstance and Class.cast rather than a C# is test, and null entries fail
        /// isInstance and are dropped. When the flag allows a scan, it stops at the first node
        /// whose qualifications hold a ZoneNumberQualification entry.
        /// </summary>
        private static bool IsZoneCodeCrossingRelevant(java.util.List elements, com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider provider) {
            // Crossing is only priced when penalizing is switched on, and only nodes with a
            // zone-number qualification can cross a zone.
            if (!provider.getPropertyProviderHelper().isPenlalizeZoneCodeCrossing()) {
                return false;
            }
            
            return elements.stream().filter(new RestrictionRegistryImpl.InstanceOfPredicate(ikvm.@internal.ClassLiteral<com.draravan.jopt.member.unit.node.INode>.Value)).map(new RestrictionRegistryImpl.NodeClassCast(ikvm.@internal.ClassLiteral<com.draravan.jopt.member.unit.node.INode>.Value)).anyMatch(new RestrictionRegistryImpl.HasZoneNumberQualificationPredicate());
        }
        
        /// <summary>
        /// Scans resources through the class-literal filter and cast, then tests each with
        /// HasFixCost, which also needs the resource to implement IBasicResource. With fix costs 0,
        /// 0 and 12.5 the scan returns true at the third resource. If all fix costs are zero or
        /// negative, the result is false.
        /// </summary>
        private static bool IsFixCostRelevant(java.util.List elements, com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider provider) {
            // Relevant when any resource has a positive fix cost. The provider is not read.
            return elements.stream().filter(new RestrictionRegistryImpl.InstanceOfPredicate(ikvm.@internal.ClassLiteral<com.draravan.jopt.member.unit.resource.IResource>.Value)).map(new RestrictionRegistryImpl.ResourceClassCast(ikvm.@internal.ClassLiteral<com.draravan.jopt.member.unit.resource.IResource>.Value)).anyMatch(new RestrictionRegistryImpl.HasFixCostPredicate());
        }
        
        /// <summary>
        /// Uses the same pipeline as IsFixCostRelevant but tests with HasProductionCost, and the
        /// provider is not consulted here either. Production costs of -1 and 0 give false, while a
        /// single resource at 0.01 per hour is enough for true.
        /// </summary>
        private static bool IsProductionCostRelevant(java.util.List elements, com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider provider) {
            // Relevant when any resource has a positive per-hour production cost.
            return elements.stream().filter(new RestrictionRegistryImpl.InstanceOfPredicate(ikvm.@internal.ClassLiteral<com.draravan.jopt.member.unit.resource.IResource>.Value)).map(new RestrictionRegistryImpl.ResourceClassCast(ikvm.@internal.ClassLiteral<com.draravan.jopt.member.unit.resource.IResource>.Value)).anyMatch(new RestrictionRegistryImpl.HasProductionCostPredicate());
        }
        
        /// <summary>
        /// Decided by the elements alone. The result is true once some node reports relations, and
        /// false for an empty list or a list without nodes.
        /// </summary>
        private static bool IsEntityCostRelevant(java.util.List elements, com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider provider) {
            return elements.stream().filter(new RestrictionRegistryImpl.RelationNodeFilter()).map(new RestrictionRegistryImpl.RelationNodeCast()).anyMatch(new RestrictionRegistryImpl.HasRelationsPredicate());
        }
        
        /// <summary>
        /// An is test is false for null, so null entries in the element list never reach the cast
        /// that follows.
        /// </summary>
        private static bool IsRelationNode(com.draravan.jopt.member.unit.IOptimizationElement element) {
            return element is com.draravan.jopt.member.unit.node.INode;
        }
        
        /// <summary>
        /// The same cast as AsMultiConstraintWorkingHours, used by the color-coding scan. It throws
        /// for duty hours that are not IWorkingHours.
        /// </summary>
        private static com.draravan.jopt.member.unit.hours.IWorkingHours AsColorCodingWorkingHours(com.draravan.jopt.member.unit.hours.IDutyHours dutyHours) {
            return (com.draravan.jopt.member.unit.hours.IWorkingHours) dutyHours;
        }
        
        /// <summary>
        /// Reads the working hours' own color-coding flag. The two weights that gate this scan are
        /// checked earlier, in IsColorCapacityRelevant.
        /// </summary>
        private static bool UsesNodeColorCoding(com.draravan.jopt.member.unit.hours.IWorkingHours hours) {
            return hours.isNodeColorCodingInUse();
        }
        
        /// <summary>
        /// Per-node switch, read only after IsJointVisitRelevant has found a non-zero bonus factor.
        /// </summary>
        private static bool UsesJointVisitDuration(com.draravan.jopt.member.unit.node.INode node) {
            return node.isUseJointVisitDuration();
        }
        
        /// <summary>
        /// Same shape as GetMultiConstraintWorkingHours: a new list of every duty-hours entry cast
        /// to IWorkingHours, with no guard against null duty hours.
        /// </summary>
        private static java.util.List GetColorCodingWorkingHours(com.draravan.jopt.member.unit.resource.IResource resource) {
            return (java.util.List) ((com.draravan.jopt.member.unit.IOptimizationElement) resource).getDutyHours().stream().map(new RestrictionRegistryImpl.ColorCodingWorkingHoursCast()).collect(java.util.stream.Collectors.toList());
        }
        
        /// <summary>
        /// Keeps resources, turns each into its list of working hours, flattens those lists into
        /// one stream and tests the entries for multi-constraints. distinct drops equal
        /// working-hours objects shared by several resources, so each is tested once; it does not
        /// change the boolean answer. The provider is not read. An input with no resources, or
        /// whose resources all have empty duty hours, gives false.
        /// </summary>
        private static bool IsWorkingHourRelevant(java.util.List elements, com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider provider) {
            return elements.stream().filter(new RestrictionRegistryImpl.MultiConstraintResourceFilter()).map(new RestrictionRegistryImpl.MultiConstraintResourceCast()).map(new RestrictionRegistryImpl.MultiConstraintWorkingHoursMapper()).flatMap(new RestrictionRegistryImpl.ListStreamMapper()).distinct().anyMatch(new RestrictionRegistryImpl.HasMultiConstraintsPredicate());
        }
        
        /// <summary>
        /// Cast that follows MultiConstraintResourceFilter in the working-hour scan.
        /// </summary>
        private static com.draravan.jopt.member.unit.resource.IResource AsMultiConstraintResource(com.draravan.jopt.member.unit.IOptimizationElement element) {
            return (com.draravan.jopt.member.unit.resource.IResource) element;
        }
        
        /// <summary>
        /// Cast used by GetConstraintWorkingHours. It throws InvalidCastException for duty hours
        /// that are not IWorkingHours.
        /// </summary>
        private static com.draravan.jopt.member.unit.hours.IWorkingHours AsConstraintWorkingHours(com.draravan.jopt.member.unit.hours.IDutyHours dutyHours) {
            return (com.draravan.jopt.member.unit.hours.IWorkingHours) dutyHours;
        }
        
        /// <summary>
        /// One of three HasConstraints overloads, chosen at compile time by the static type of the
        /// argument. WorkingHoursHaveConstraintsPredicate casts to IWorkingHours to reach this one,
        /// so changing that cast would pick another overload or stop the call from compiling.
        /// </summary>
        private static bool HasConstraints(com.draravan.jopt.member.unit.hours.IWorkingHours hours) {
            return (hours.getConstraints().isEmpty()?0:1) != 0;
        }
        
        /// <summary>
        /// Inverts the collector's answer. It is true when the node's auto-filter violation
        /// collector reports that local filtering is not needed, and false when it is needed.
        /// </summary>
        private static bool NeedsNoLocalFiltering(com.draravan.jopt.member.unit.node.INode node) {
            return (node.getAutoFilterViolationCollector().needsLocalFiltering()?0:1) != 0;
        }
        
        /// <summary>
        /// Casts to IBasicResource to read the flag, so a resource that implements only IResource
        /// throws InvalidCastException here.
        /// </summary>
        private static bool IsEmptyAtEndOfRoute(com.draravan.jopt.member.unit.resource.IResource resource) {
            return ((com.draravan.jopt.member.unit.resource.IBasicResource) resource).isEmptyAtEndOfRoute();
        }
        
        /// <summary>
        /// Depends only on the provider. The float weight is widened to double and compared with
        /// zero, so 0.2 gives true while zero or any negative weight gives false.
        /// </summary>
        private static bool IsRoutePatternRelevant(java.util.List elements, com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider provider) {
            return (double) provider.getPropertyProviderHelper().getjOptWeightDistanceVariationPattern() > 0f;
        }
        
        /// <summary>
        /// An is test on IResource; null and non-resource elements give false.
        /// </summary>
        private static bool IsMultiConstraintResource(com.draravan.jopt.member.unit.IOptimizationElement element) {
            return element is com.draravan.jopt.member.unit.resource.IResource;
        }
        
        /// <summary>
        /// The INode overload, reached through the cast in NodeHasConstraintsPredicate. Like the
        /// other overloads, it calls isEmpty directly, so the node's constraint collection must not
        /// be null.
        /// </summary>
        private static bool HasConstraints(com.draravan.jopt.member.unit.node.INode node) {
            return (node.getConstraints().isEmpty()?0:1) != 0;
        }
        
        /// <summary>
        /// Only a strictly positive cost counts, so zero or a negative per-hour cost gives false.
        /// The IBasicResource cast throws for resources that only implement IResource.
        /// </summary>
        private static bool HasProductionCost(com.draravan.jopt.member.unit.resource.IResource resource) {
            return (double) ((com.draravan.jopt.member.unit.resource.IBasicResource) resource).getPerHourProductionCost() > 0f;
        }
        
        /// <summary>
        /// Provider-only: true for a strictly positive resource-location-bias weight, so a negative
        /// weight is treated like zero.
        /// </summary>
        private static bool IsResourceLocationBiasRelevant(java.util.List elements, com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider provider) {
            return (double) provider.getPropertyProviderHelper().getjOptWeightResourceLocationBias() > 0f;
        }
        
        /// <summary>
        /// Cast applied after JointVisitNodeFilter has kept nodes only.
        /// </summary>
        private static com.draravan.jopt.member.unit.node.INode AsJointVisitNode(com.draravan.jopt.member.unit.IOptimizationElement element) {
            return (com.draravan.jopt.member.unit.node.INode) element;
        }
        
        /// <summary>
        /// True when either route-end importance is above zero. First 3 and last 0 gives true. Both
        /// 0, or both negative, gives false, because both comparisons then hold and the conditional
        /// yields 0.
        /// </summary>
        private static bool HasRouteImportance(com.draravan.jopt.member.unit.node.INode node) {
            return (node.getLastNodeInRouteImportance() <= 0 && node.getFirstNodeInRouteImportance() <= 0?0:1) != 0;
        }
        
        /// <summary>
        /// Same rule as HasProductionCost, applied to the fix cost: only values above zero count,
        /// and the IBasicResource cast must succeed.
        /// </summary>
        private static bool HasFixCost(com.draravan.jopt.member.unit.resource.IResource resource) {
            return (double) ((com.draravan.jopt.member.unit.resource.IBasicResource) resource).getFixCost() > 0f;
        }
        
        /// <summary>
        /// Returns false only when the bonus factor is exactly zero. Any other value, including a
        /// negative one, goes on to the node scan. For a factor of 1.5 the method returns true as
        /// soon as one node uses joint-visit duration, and false if none does.
        /// </summary>
        private static bool IsJointVisitRelevant(java.util.List elements, com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider provider) {
            if ((double) provider.getPropertyProviderHelper().getJointVisitDurationRouteTimeBonusFactor() == 0f) {
                return false;
            }
            
            return elements.stream().filter(new RestrictionRegistryImpl.JointVisitNodeFilter()).map(new RestrictionRegistryImpl.JointVisitNodeCast()).anyMatch(new RestrictionRegistryImpl.UsesJointVisitDurationPredicate());
        }
        
        /// <summary>
        /// An is test that keeps only nodes for the joint-visit scan and is false for null.
        /// </summary>
        private static bool IsJointVisitNode(com.draravan.jopt.member.unit.IOptimizationElement element) {
            return element is com.draravan.jopt.member.unit.node.INode;
        }
        
        /// <summary>
        /// Looks up the node's qualifications with the ZoneNumberQualification class literal as the
        /// key and treats any non-null entry as present. A lookup with no entry yields null and
        /// therefore false.
        /// </summary>
        private static bool HasZoneNumberQualification(com.draravan.jopt.member.unit.node.INode node) {
            return (node.getQualifications().get(ikvm.@internal.ClassLiteral<com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumberQualification>.Value)==null?0:1) != 0;
        }
        
        /// <summary>
        /// True when at least one of the four optional driving limits is present. A resource with
        /// only a maximum driving time to the last node gives true. With all four Optionals empty,
        /// every negation holds, the conditional yields 0, and the result is false.
        /// </summary>
        private static bool HasRadiusLimit(com.draravan.jopt.member.unit.resource.IResource resource) {
            return (!resource.getMaxDrivingDistanceFirstNode().isPresent() && !resource.getMaxDrivingTimeFirstNode().isPresent() && !resource.getMaxDrivingDistanceLastNode().isPresent() && !resource.getMaxDrivingTimeLastNode().isPresent()?0:1) != 0;
        }
        
        /// <summary>
        /// Both the color-capacity weight and the working-time weight must differ from zero before
        /// any resource is scanned. Weights 1 and 0 give false at once. Weights 1 and 2 lead to a
        /// scan of every resource's working hours for node color coding, deduplicated by distinct
        /// and stopping at the first one in use.
        /// </summary>
        private static bool IsColorCapacityRelevant(java.util.List elements, com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider provider) {
            if ((double) provider.getPropertyProviderHelper().getjOptWeightColorCapacity() == 0f || (double) provider.getPropertyProviderHelper().getjOptWeightWorkingTime() == 0f) {
                return false;
            }
            
            return elements.stream().filter(new RestrictionRegistryImpl.ColorCodingResourceFilter()).map(new RestrictionRegistryImpl.ColorCodingResourceCast()).map(new RestrictionRegistryImpl.ColorCodingWorkingHoursMapper()).flatMap(new RestrictionRegistryImpl.ListStreamMapper()).distinct().anyMatch(new RestrictionRegistryImpl.UsesNodeColorCodingPredicate());
        }
        
        /// <summary>
        /// Cast that follows ColorCodingResourceFilter.
        /// </summary>
        private static com.draravan.jopt.member.unit.resource.IResource AsColorCodingResource(com.draravan.jopt.member.unit.IOptimizationElement element) {
            return (com.draravan.jopt.member.unit.resource.IResource) element;
        }
        
        /// <summary>
        /// True when the node's optional depot is present; the depot itself is not examined.
        /// </summary>
        private static bool HasNodeDepot(com.draravan.jopt.member.unit.node.INode node) {
            return node.getNodeDepot().isPresent();
        }
        
        /// <summary>
        /// The third duty-hours-to-working-hours list builder, feeding HasWorkingHourConstraints.
        /// It throws for duty hours that are not IWorkingHours and for a null duty-hours
        /// collection.
        /// </summary>
        private static java.util.List GetConstraintWorkingHours(com.draravan.jopt.member.unit.resource.IResource resource) {
            return (java.util.List) ((com.draravan.jopt.member.unit.IOptimizationElement) resource).getDutyHours().stream().map(new RestrictionRegistryImpl.ConstraintWorkingHoursCast()).collect(java.util.stream.Collectors.toList());
        }
        
        /// <summary>
        /// The capacity weight stops the scan only when it is exactly zero. Past that gate, the
        /// first resource flagged empty at end of route gives true, and IsEmptyAtEndOfRoute needs
        /// each resource to implement IBasicResource.
        /// </summary>
        private static bool IsRouteCapacityRelevant(java.util.List elements, com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider provider) {
            if ((double) provider.getPropertyProviderHelper().getjOptWeightCapacity() == 0f) {
                return false;
            }
            
            return elements.stream().filter(new RestrictionRegistryImpl.CapacityResourceFilter()).map(new RestrictionRegistryImpl.CapacityResourceCast()).anyMatch(new RestrictionRegistryImpl.EmptyAtEndOfRoutePredicate());
        }
        
        /// <summary>
        /// An is test on IResource for the color-capacity scan.
        /// </summary>
        private static bool IsColorCodingResource(com.draravan.jopt.member.unit.IOptimizationElement element) {
            return element is com.draravan.jopt.member.unit.resource.IResource;
        }
        
        /// <summary>
        /// Only checks that a load object exists; the content of the load is not examined.
        /// </summary>
        private static bool HasLoad(com.draravan.jopt.member.unit.node.INode node) {
            return (node.getLoad() == null?0:1) != 0;
        }
        
        /// <summary>
        /// The IResource overload, reached through ResourceHasConstraintsPredicate.
        /// </summary>
        private static bool HasConstraints(com.draravan.jopt.member.unit.resource.IResource resource) {
            return (resource.getConstraints().isEmpty()?0:1) != 0;
        }
        
        /// <summary>
        /// Provider-only: compactness matters when the compact-at-beginning weight is above zero.
        /// </summary>
        private static bool IsCompactnessRelevant(java.util.List elements, com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider provider) {
            return (double) provider.getPropertyProviderHelper().getjOptWeightCompactAtBeginning() > 0f;
        }
        
        /// <summary>
        /// Cast that follows CapacityResourceFilter in the route-capacity scan.
        /// </summary>
        private static com.draravan.jopt.member.unit.resource.IResource AsCapacityResource(com.draravan.jopt.member.unit.IOptimizationElement element) {
            return (com.draravan.jopt.member.unit.resource.IResource) element;
        }
        
        /// <summary>
        /// An is test on IResource for the route-capacity scan.
        /// </summary>
        private static bool IsCapacityResource(com.draravan.jopt.member.unit.IOptimizationElement element) {
            return element is com.draravan.jopt.member.unit.resource.IResource;
        }
        
        /// <summary>
        /// Cast that follows RadiusResourceFilter.
        /// </summary>
        private static com.draravan.jopt.member.unit.resource.IResource AsRadiusResource(com.draravan.jopt.member.unit.IOptimizationElement element) {
            return (com.draravan.jopt.member.unit.resource.IResource) element;
        }
        
        /// <summary>
        /// Provider-only: the route restriction assessor is relevant when the working-time weight
        /// is above zero. The same weight also gates IsColorCapacityRelevant, but there through an
        /// exact-zero test.
        /// </summary>
        private static bool IsRouteAssessorRelevant(java.util.List elements, com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider provider) {
            return (double) provider.getPropertyProviderHelper().getjOptWeightWorkingTime() > 0f;
        }
        
        /// <summary>
        /// An is test on IResource for the radius scan.
        /// </summary>
        private static bool IsRadiusResource(com.draravan.jopt.member.unit.IOptimizationElement element) {
            return element is com.draravan.jopt.member.unit.resource.IResource;
        }
        
        /// <summary>
        /// Provider-only: true for a route-distance weight above zero.
        /// </summary>
        private static bool IsRouteDistanceRelevant(java.util.List elements, com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider provider) {
            return (double) provider.getPropertyProviderHelper().getjOptWeightRouteDistance() > 0f;
        }
        
        /// <summary>
        /// Cast that follows AutoFilterNodeFilter.
        /// </summary>
        private static com.draravan.jopt.member.unit.node.INode AsAutoFilterNode(com.draravan.jopt.member.unit.IOptimizationElement element) {
            return (com.draravan.jopt.member.unit.node.INode) element;
        }
        
        /// <summary>
        /// Both driving weights are widened to double, and the scan is skipped only when both are
        /// exactly zero. A distance weight of 0 with a time weight of 0.5 passes the gate. After
        /// that, the first distinct resource with any radius limit gives true.
        /// </summary>
        private static bool IsResourceRadiusRelevant(java.util.List elements, com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider provider) {
            double distanceWeight = (double) provider.getPropertyProviderHelper().getjOptWeightResourceLocationDrivingDistance();
            double timeWeight = (double) provider.getPropertyProviderHelper().getjOptWeightResourceLocationDrivingTime();
            if ((distanceWeight == 0f) && (timeWeight == 0f)) {
                return false;
            }
            
            // distinct runs on the cast resources, so a resource listed twice is tested once.
            return elements.stream().filter(new RestrictionRegistryImpl.RadiusResourceFilter()).map(new RestrictionRegistryImpl.RadiusResourceCast()).distinct().anyMatch(new RestrictionRegistryImpl.HasRadiusLimitPredicate());
        }
        
        /// <summary>
        /// An is test on INode for the node-evaluator scan.
        /// </summary>
        private static bool IsAutoFilterNode(com.draravan.jopt.member.unit.IOptimizationElement element) {
            return element is com.draravan.jopt.member.unit.node.INode;
        }
        
        /// <summary>
        /// Any of the three auto-filter switches makes the evaluator relevant without looking at
        /// the elements. With all three off, it is relevant when some node's collector reports that
        /// local filtering is not needed. The switches are folded into an int that is 1 when at
        /// least one is on and 0 otherwise.
        /// </summary>
        private static bool IsNodeEvaluatorRelevant(java.util.List elements, com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider provider) {
            int autoFilterUsed = provider.getPropertyProviderHelper().isUseSelectiveAutoFilterWHE() || provider.getPropertyProviderHelper().isUseSelectiveAutoFilterRD() || provider.getPropertyProviderHelper().isUseAutoFilter()?1:0;
            if (autoFilterUsed == 0) {
                return elements.stream().filter(new RestrictionRegistryImpl.AutoFilterNodeFilter()).map(new RestrictionRegistryImpl.AutoFilterNodeCast()).anyMatch(new RestrictionRegistryImpl.NeedsNoLocalFilteringPredicate());
            } else {
                // Only reached when autoFilterUsed is 1, so this branch always returns true.
                return autoFilterUsed != 0;
            }
        }
        
        /// <summary>
        /// Cast that follows ConstraintWorkingHoursResourceFilter.
        /// </summary>
        private static com.draravan.jopt.member.unit.resource.IResource AsConstraintWorkingHoursResource(com.draravan.jopt.member.unit.IOptimizationElement element) {
            return (com.draravan.jopt.member.unit.resource.IResource) element;
        }
        
        /// <summary>
        /// Third part of constraintCheck. It scans every resource's working hours for plain
        /// constraints, deduplicating shared working-hours objects, and does not read the provider.
        /// </summary>
        private static bool HasWorkingHourConstraints(java.util.List elements, com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider provider) {
            return elements.stream().filter(new RestrictionRegistryImpl.ConstraintWorkingHoursResourceFilter()).map(new RestrictionRegistryImpl.ConstraintWorkingHoursResourceCast()).map(new RestrictionRegistryImpl.ConstraintWorkingHoursMapper()).flatMap(new RestrictionRegistryImpl.ListStreamMapper()).distinct().anyMatch(new RestrictionRegistryImpl.WorkingHoursHaveConstraintsPredicate());
        }
        
        /// <summary>
        /// An is test on IResource for the working-hour constraint scan.
        /// </summary>
        private static bool IsConstraintWorkingHoursResource(com.draravan.jopt.member.unit.IOptimizationElement element) {
            return element is com.draravan.jopt.member.unit.resource.IResource;
        }
        
        /// <summary>
        /// Second part of constraintCheck: true for any resource whose own constraint collection is
        /// non-empty.
        /// </summary>
        private static bool HasResourceConstraints(java.util.List elements, com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider provider) {
            return elements.stream().filter(new RestrictionRegistryImpl.ConstraintResourceFilter()).map(new RestrictionRegistryImpl.ConstraintResourceCast()).anyMatch(new RestrictionRegistryImpl.ResourceHasConstraintsPredicate());
        }
        
        /// <summary>
        /// Cast that follows ConstraintResourceFilter.
        /// </summary>
        private static com.draravan.jopt.member.unit.resource.IResource AsConstraintResource(com.draravan.jopt.member.unit.IOptimizationElement element) {
            return (com.draravan.jopt.member.unit.resource.IResource) element;
        }
        
        /// <summary>
        /// First part of constraintCheck, tried before the resource and working-hour parts: true
        /// for any node with a non-empty constraint collection.
        /// </summary>
        private static bool HasNodeConstraints(java.util.List elements, com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider provider) {
            return elements.stream().filter(new RestrictionRegistryImpl.ConstraintNodeFilter()).map(new RestrictionRegistryImpl.ConstraintNodeCast()).anyMatch(new RestrictionRegistryImpl.NodeHasConstraintsPredicate());
        }
        
        /// <summary>
        /// An is test on IResource for the resource constraint scan.
        /// </summary>
        private static bool IsConstraintResource(com.draravan.jopt.member.unit.IOptimizationElement element) {
            return element is com.draravan.jopt.member.unit.resource.IResource;
        }
        
        /// <summary>
        /// The elements alone decide: the first node with a positive first-in-route or
        /// last-in-route importance makes NodeImportanceRestriction relevant.
        /// </summary>
        private static bool IsNodeImportanceRelevant(java.util.List elements, com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider provider) {
            return elements.stream().filter(new RestrictionRegistryImpl.ImportanceNodeFilter()).map(new RestrictionRegistryImpl.ImportanceNodeCast()).anyMatch(new RestrictionRegistryImpl.HasRouteImportancePredicate());
        }
        
        /// <summary>
        /// Cast that follows ConstraintNodeFilter.
        /// </summary>
        private static com.draravan.jopt.member.unit.node.INode AsConstraintNode(com.draravan.jopt.member.unit.IOptimizationElement element) {
            return (com.draravan.jopt.member.unit.node.INode) element;
        }
        
        /// <summary>
        /// An is test on INode for the node constraint scan.
        /// </summary>
        private static bool IsConstraintNode(com.draravan.jopt.member.unit.IOptimizationElement element) {
            return element is com.draravan.jopt.member.unit.node.INode;
        }
        
        /// <summary>
        /// Shared by two registered restriction types, so any node with a depot makes both of them
        /// relevant.
        /// </summary>
        private static bool IsNodeDepotRelevant(java.util.List elements, com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider provider) {
            return elements.stream().filter(new RestrictionRegistryImpl.DepotNodeFilter()).map(new RestrictionRegistryImpl.DepotNodeCast()).anyMatch(new RestrictionRegistryImpl.HasNodeDepotPredicate());
        }
        
        /// <summary>
        /// Cast that follows ImportanceNodeFilter.
        /// </summary>
        private static com.draravan.jopt.member.unit.node.INode AsImportanceNode(com.draravan.jopt.member.unit.IOptimizationElement element) {
            return (com.draravan.jopt.member.unit.node.INode) element;
        }
        
        /// <summary>
        /// Any node with a non-null load makes the node-level CapacityRestriction relevant. The
        /// provider is not read.
        /// </summary>
        private static bool IsNodeCapacityRelevant(java.util.List elements, com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider provider) {
            return elements.stream().filter(new RestrictionRegistryImpl.LoadNodeFilter()).map(new RestrictionRegistryImpl.LoadNodeCast()).anyMatch(new RestrictionRegistryImpl.HasLoadPredicate());
        }
        
        /// <summary>
        /// An is test on INode for the importance scan.
        /// </summary>
        private static bool IsImportanceNode(com.draravan.jopt.member.unit.IOptimizationElement element) {
            return element is com.draravan.jopt.member.unit.node.INode;
        }
        
        /// <summary>
        /// Unlike the other scans, there is no type filter here. Every element, node or resource,
        /// is tested, so a null entry in the list reaches HasDutyHours and throws
        /// NullReferenceException there.
        /// </summary>
        private static bool IsEntityNodeCostRelevant(java.util.List elements, com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider provider) {
            return elements.stream().anyMatch(new RestrictionRegistryImpl.HasDutyHoursPredicate());
        }
        
        /// <summary>
        /// Cast that follows DepotNodeFilter.
        /// </summary>
        private static com.draravan.jopt.member.unit.node.INode AsDepotNode(com.draravan.jopt.member.unit.IOptimizationElement element) {
            return (com.draravan.jopt.member.unit.node.INode) element;
        }
        
        /// <summary>
        /// An is test on INode for the depot scan.
        /// </summary>
        private static bool IsDepotNode(com.draravan.jopt.member.unit.IOptimizationElement element) {
            return element is com.draravan.jopt.member.unit.node.INode;
        }
        
        /// <summary>
        /// Cast that follows LoadNodeFilter.
        /// </summary>
        private static com.draravan.jopt.member.unit.node.INode AsLoadNode(com.draravan.jopt.member.unit.IOptimizationElement element) {
            return (com.draravan.jopt.member.unit.node.INode) element;
        }
        
        /// <summary>
        /// An is test on INode for the load scan.
        /// </summary>
        private static bool IsLoadNode(com.draravan.jopt.member.unit.IOptimizationElement element) {
            return element is com.draravan.jopt.member.unit.node.INode;
        }
        
        /// <summary>
        /// The static fields are read here. C# runs the static constructor before the first
        /// instance constructor, so none of them is null. The base receives the creator, the
        /// missing check and the accept-all predicate first. Each Register call then pairs one
        /// restriction class literal with one check.
        /// </summary>
        public RestrictionRegistryImpl() : base(restrictionCreator, missingCheck, anyRestriction) {
            this.Register(ikvm.@internal.ClassLiteral<com.draravan.jopt.assessment.costassessorrestriction.nodelevel.EntityNodeCostRestriction>.Value, entityNodeCostCheck);
            this.Register(ikvm.@internal.ClassLiteral<com.draravan.jopt.assessment.costassessorrestriction.nodelevel.CapacityRestriction>.Value, nodeCapacityCheck);
            // LoadCapacityNodeRestriction and DepotLoadCostRestriction both use nodeDepotCheck, so
            // a node with a depot makes both relevant. The load-based nodeCapacityCheck goes only
            // to the node-level CapacityRestriction.
            this.Register(ikvm.@internal.ClassLiteral<com.draravan.jopt.assessment.costassessorrestriction.nodelevel.LoadCapacityNodeRestriction>.Value, nodeDepotCheck);
            this.Register(ikvm.@internal.ClassLiteral<com.draravan.jopt.assessment.costassessorrestriction.routelevel.DepotLoadCostRestriction>.Value, nodeDepotCheck);
            this.Register(ikvm.@internal.ClassLiteral<com.draravan.jopt.assessment.costassessorrestriction.nodelevel.NodeImportanceRestriction>.Value, nodeImportanceCheck);
            // ConstraintNodeRestriction is the only type paired with the combined constraint
            // check.
            this.Register(ikvm.@internal.ClassLiteral<com.draravan.jopt.assessment.costassessorrestriction.nodelevel.a.ConstraintNodeRestriction>.Value, constraintCheck);
            this.Register(ikvm.@internal.ClassLiteral<com.draravan.jopt.assessment.costassessorrestriction.a.NodeRestrictionEvaluator>.Value, nodeEvaluatorCheck);
            this.Register(ikvm.@internal.ClassLiteral<com.draravan.jopt.assessment.costassessorrestriction.nodelevel.ResourceRadiusRestriction>.Value, resourceRadiusCheck);
            this.Register(ikvm.@internal.ClassLiteral<com.draravan.jopt.assessment.costassessorrestriction.routelevel.RouteDistanceRestriction>.Value, routeDistanceCheck);
            this.Register(ikvm.@internal.ClassLiteral<com.draravan.jopt.assessment.costassessorrestriction.routelevel.RouteRestrictionAssessor>.Value, routeAssessorCheck);
            this.Register(ikvm.@internal.ClassLiteral<com.draravan.jopt.assessment.costassessorrestriction.routelevel.FixCostRouteRestriction>.Value, fixCostCheck);
            this.Register(ikvm.@internal.ClassLiteral<com.draravan.jopt.assessment.costassessorrestriction.routelevel.ProductionCostRouteRestriction>.Value, productionCostCheck);
            this.Register(ikvm.@internal.ClassLiteral<com.draravan.jopt.assessment.costassessorrestriction.routelevel.JointVisit.JointVisitRouteRestriction>.Value, jointVisitCheck);
            this.Register(ikvm.@internal.ClassLiteral<com.draravan.jopt.assessment.costassessorrestriction.routelevel.ElementCountCompactnessRestriction>.Value, compactnessCheck);
            // This CapacityRestriction is the route-level class, distinct from the node-level one
            // registered above, and it is paired with routeCapacityCheck.
            this.Register(ikvm.@internal.ClassLiteral<com.draravan.jopt.assessment.costassessorrestriction.routelevel.CapacityRestriction>.Value, routeCapacityCheck);
            this.Register(ikvm.@internal.ClassLiteral<com.draravan.jopt.assessment.costassessorrestriction.routelevel.ColorCapacityRouteRestriction>.Value, colorCapacityCheck);
            this.Register(ikvm.@internal.ClassLiteral<com.draravan.jopt.assessment.costassessorrestriction.routelevel.ResourceLocationBiasRestriction>.Value, resourceLocationBiasCheck);
            this.Register(ikvm.@internal.ClassLiteral<com.draravan.jopt.assessment.costassessorrestriction.routelevel.variance.RoutePatternRestriction>.Value, routePatternCheck);
            this.Register(ikvm.@internal.ClassLiteral<com.draravan.jopt.assessment.costassessorrestriction.WorkingHour.EntityWorkingHourRestriction>.Value, workingHourCheck);
            this.Register(ikvm.@internal.ClassLiteral<com.draravan.jopt.assessment.costassessorrestriction.joblevel.EntityRestrictions.EntityCostRestriction>.Value, entityCostCheck);
            this.Register(ikvm.@internal.ClassLiteral<com.draravan.jopt.assessment.costassessorrestriction.nodelevel.ZoneCodeCrossingRestriction>.Value, zoneCodeCrossingCheck);
        }
        
        /// <summary>
        /// These four overrides only supply fixed report text. The key and the description end in a
        /// colon and a space, while the other two end in a full stop.
        /// </summary>
        public override string GetKey() {
            return "Found missing restrictions in cost assessor: ";
        }
        
        public override string GetEmptyEntryMessage() {
            return "Found no missing restrictions in cost assessor.";
        }
        
        public override string GetDescription() {
            return "Found pointless restrictions in cost assessor: ";
        }
        
        public override string GetTitle() {
            return "Found no pointless restrictions in cost assessor.";
        }
        
        /// <summary>
        /// EntityFilter.ResetState runs before any field is assigned. Each check is created once
        /// here and shared. constraintCheck is assembled from three checks with or, so it must stay
        /// after their assignments; otherwise or would be called on null and the type initializer
        /// would throw.
        /// </summary>
        static RestrictionRegistryImpl() {
            com.draravan.jopt.framework.Combinators.EntityFilter.ResetState();
            restrictionCreator = ((com.draravan.jopt.framework.Combinators.ITriFunction) (new RestrictionRegistryImpl.RestrictionCreatorFunction()));
            missingCheck = (new RestrictionRegistryImpl.MissingBiPredicate());
            anyRestriction = (new RestrictionRegistryImpl.AnyRestrictionPredicate());
            entityNodeCostCheck = (new RestrictionRegistryImpl.EntityNodeCostCheck());
            nodeCapacityCheck = (new RestrictionRegistryImpl.NodeCapacityCheck());
            nodeDepotCheck = (new RestrictionRegistryImpl.NodeDepotCheck());
            zoneCodeCrossingCheck = (new RestrictionRegistryImpl.ZoneCodeCrossingCheck());
            nodeImportanceCheck = (new RestrictionRegistryImpl.NodeImportanceCheck());
            nodeConstraintCheck = (new RestrictionRegistryImpl.NodeConstraintCheck());
            resourceConstraintCheck = (new RestrictionRegistryImpl.ResourceConstraintCheck());
            workingHourConstraintCheck = (new RestrictionRegistryImpl.WorkingHourConstraintCheck());
            // BiPredicate.or, reached through IKVM's default-method helper, short-circuits. The
            // resource scan and the working-hour scan therefore run only when no node carries
            // constraints.
            constraintCheck = nodeConstraintCheck.or(resourceConstraintCheck).or(workingHourConstraintCheck);
            nodeEvaluatorCheck = (new RestrictionRegistryImpl.NodeEvaluatorCheck());
            resourceRadiusCheck = (new RestrictionRegistryImpl.ResourceRadiusCheck());
            routeDistanceCheck = (new RestrictionRegistryImpl.RouteDistanceCheck());
            routeAssessorCheck = (new RestrictionRegistryImpl.RouteAssessorCheck());
            fixCostCheck = (new RestrictionRegistryImpl.FixCostCheck());
            productionCostCheck = (new RestrictionRegistryImpl.ProductionCostCheck());
            compactnessCheck = (new RestrictionRegistryImpl.CompactnessCheck());
            routeCapacityCheck = (new RestrictionRegistryImpl.RouteCapacityCheck());
            colorCapacityCheck = (new RestrictionRegistryImpl.ColorCapacityCheck());
            jointVisitCheck = (new RestrictionRegistryImpl.JointVisitCheck());
            resourceLocationBiasCheck = (new RestrictionRegistryImpl.ResourceLocationBiasCheck());
            routePatternCheck = (new RestrictionRegistryImpl.RoutePatternCheck());
            workingHourCheck = (new RestrictionRegistryImpl.WorkingHourCheck());
            entityCostCheck = (new RestrictionRegistryImpl.EntityCostCheck());
        }
        
        /// <summary>
        /// The nested classes below are Java functional objects used by the streams. Predicate
        /// classes wrap a bool test and Function classes wrap a mapping, and each one forwards to
        /// one static helper of the outer class after casting its Object argument. This one keeps
        /// INode elements for the entity-cost scan.
        /// </summary>
        private sealed class RelationNodeFilter : java.util.function.Predicate {
            
            internal RelationNodeFilter() {
                
            }
            
            public bool test(object value) {
                return RestrictionRegistryImpl.IsRelationNode((com.draravan.jopt.member.unit.IOptimizationElement) value);
            }
            
            /// <summary>
            /// and, negate and or forward to IKVM's __DefaultMethods, so they behave like Java's
            /// default Predicate composition: and and or short-circuit, and negate inverts. The
            /// same forwarding repeats in every Predicate class below.
            /// </summary>
            public java.util.function.Predicate and(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.Predicate negate() {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.Predicate or(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Maps a kept element to INode for HasRelationsPredicate. It must follow
        /// RelationNodeFilter, or non-node elements throw InvalidCastException.
        /// </summary>
        private sealed class RelationNodeCast : java.util.function.Function {
            
            internal RelationNodeCast() {
                
            }
            
            public object apply(object value) {
                return RestrictionRegistryImpl.AsRelationNode((com.draravan.jopt.member.unit.IOptimizationElement) value);
            }
            
            /// <summary>
            /// compose and andThen forward to Java's default Function composition through IKVM, as
            /// in every Function class below.
            /// </summary>
            public java.util.function.Function compose(java.util.function.Function other) {
                return java.util.function.Function.__DefaultMethods.compose(this, other);
            }
            
            public java.util.function.Function andThen(java.util.function.Function other) {
                return java.util.function.Function.__DefaultMethods.andThen(this, other);
            }
        }
        
        /// <summary>
        /// Final test of the entity-cost scan; the value must already be an INode.
        /// </summary>
        private sealed class HasRelationsPredicate : java.util.function.Predicate {
            
            internal HasRelationsPredicate() {
                
            }
            
            public bool test(object value) {
                return RestrictionRegistryImpl.HasRelations((com.draravan.jopt.member.unit.node.INode) value);
            }
            
            public java.util.function.Predicate and(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.Predicate negate() {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.Predicate or(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Keeps IResource elements for the multi-constraint working-hours scan.
        /// </summary>
        private sealed class MultiConstraintResourceFilter : java.util.function.Predicate {
            
            internal MultiConstraintResourceFilter() {
                
            }
            
            public bool test(object value) {
                return RestrictionRegistryImpl.IsMultiConstraintResource((com.draravan.jopt.member.unit.IOptimizationElement) value);
            }
            
            public java.util.function.Predicate and(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.Predicate negate() {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.Predicate or(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Casts kept elements to IResource before MultiConstraintWorkingHoursMapper expands them.
        /// </summary>
        private sealed class MultiConstraintResourceCast : java.util.function.Function {
            
            internal MultiConstraintResourceCast() {
                
            }
            
            public object apply(object value) {
                return RestrictionRegistryImpl.AsMultiConstraintResource((com.draravan.jopt.member.unit.IOptimizationElement) value);
            }
            
            public java.util.function.Function compose(java.util.function.Function other) {
                return java.util.function.Function.__DefaultMethods.compose(this, other);
            }
            
            public java.util.function.Function andThen(java.util.function.Function other) {
                return java.util.function.Function.__DefaultMethods.andThen(this, other);
            }
        }
        
        /// <summary>
        /// Turns one resource into a list of its working hours. The stream after this step carries
        /// lists, which ListStreamMapper then flattens.
        /// </summary>
        private sealed class MultiConstraintWorkingHoursMapper : java.util.function.Function {
            
            internal MultiConstraintWorkingHoursMapper() {
                
            }
            
            public object apply(object value) {
                return RestrictionRegistryImpl.GetMultiConstraintWorkingHours((com.draravan.jopt.member.unit.resource.IResource) value);
            }
            
            public java.util.function.Function compose(java.util.function.Function other) {
                return java.util.function.Function.__DefaultMethods.compose(this, other);
            }
            
            public java.util.function.Function andThen(java.util.function.Function other) {
                return java.util.function.Function.__DefaultMethods.andThen(this, other);
            }
        }
        
        /// <summary>
        /// Shared by the three working-hours scans as their flatMap step. It streams one list, and
        /// that list's entries become part of the outer stream. The value must be a java.util.List.
        /// </summary>
        private sealed class ListStreamMapper : java.util.function.Function {
            
            internal ListStreamMapper() {
                
            }
            
            public object apply(object value) {
                // The cast to List and then to Collection only changes the static type so that
                // stream can be called; a value that is not a List throws InvalidCastException.
                return ((java.util.Collection) (java.util.List) value).stream();
            }
            
            public java.util.function.Function compose(java.util.function.Function other) {
                return java.util.function.Function.__DefaultMethods.compose(this, other);
            }
            
            public java.util.function.Function andThen(java.util.function.Function other) {
                return java.util.function.Function.__DefaultMethods.andThen(this, other);
            }
        }
        
        /// <summary>
        /// Tests one flattened working-hours entry for multi-constraints.
        /// </summary>
        private sealed class HasMultiConstraintsPredicate : java.util.function.Predicate {
            
            internal HasMultiConstraintsPredicate() {
                
            }
            
            public bool test(object value) {
                return RestrictionRegistryImpl.HasMultiConstraints((com.draravan.jopt.member.unit.hours.IWorkingHours) value);
            }
            
            public java.util.function.Predicate and(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.Predicate negate() {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.Predicate or(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Used inside GetMultiConstraintWorkingHours to cast each duty-hours entry.
        /// </summary>
        private sealed class MultiConstraintWorkingHoursCast : java.util.function.Function {
            
            internal MultiConstraintWorkingHoursCast() {
                
            }
            
            public object apply(object value) {
                return RestrictionRegistryImpl.AsMultiConstraintWorkingHours((com.draravan.jopt.member.unit.hours.IDutyHours) value);
            }
            
            public java.util.function.Function compose(java.util.function.Function other) {
                return java.util.function.Function.__DefaultMethods.compose(this, other);
            }
            
            public java.util.function.Function andThen(java.util.function.Function other) {
                return java.util.function.Function.__DefaultMethods.andThen(this, other);
            }
        }
        
        /// <summary>
        /// Keeps INode elements for the joint-visit scan.
        /// </summary>
        private sealed class JointVisitNodeFilter : java.util.function.Predicate {
            
            internal JointVisitNodeFilter() {
                
            }
            
            public bool test(object value) {
                return RestrictionRegistryImpl.IsJointVisitNode((com.draravan.jopt.member.unit.IOptimizationElement) value);
            }
            
            public java.util.function.Predicate and(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.Predicate negate() {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.Predicate or(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Cast that follows JointVisitNodeFilter.
        /// </summary>
        private sealed class JointVisitNodeCast : java.util.function.Function {
            
            internal JointVisitNodeCast() {
                
            }
            
            public object apply(object value) {
                return RestrictionRegistryImpl.AsJointVisitNode((com.draravan.jopt.member.unit.IOptimizationElement) value);
            }
            
            public java.util.function.Function compose(java.util.function.Function other) {
                return java.util.function.Function.__DefaultMethods.compose(this, other);
            }
            
            public java.util.function.Function andThen(java.util.function.Function other) {
                return java.util.function.Function.__DefaultMethods.andThen(this, other);
            }
        }
        
        /// <summary>
        /// Final test of the joint-visit scan, reached only when the bonus factor is non-zero.
        /// </summary>
        private sealed class UsesJointVisitDurationPredicate : java.util.function.Predicate {
            
            internal UsesJointVisitDurationPredicate() {
                
            }
            
            public bool test(object value) {
                return RestrictionRegistryImpl.UsesJointVisitDuration((com.draravan.jopt.member.unit.node.INode) value);
            }
            
            public java.util.function.Predicate and(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.Predicate negate() {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.Predicate or(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Keeps IResource elements for the color-capacity scan.
        /// </summary>
        private sealed class ColorCodingResourceFilter : java.util.function.Predicate {
            
            internal ColorCodingResourceFilter() {
                
            }
            
            public bool test(object value) {
                return RestrictionRegistryImpl.IsColorCodingResource((com.draravan.jopt.member.unit.IOptimizationElement) value);
            }
            
            public java.util.function.Predicate and(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.Predicate negate() {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.Predicate or(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Cast that follows ColorCodingResourceFilter.
        /// </summary>
        private sealed class ColorCodingResourceCast : java.util.function.Function {
            
            internal ColorCodingResourceCast() {
                
            }
            
            public object apply(object value) {
                return RestrictionRegistryImpl.AsColorCodingResource((com.draravan.jopt.member.unit.IOptimizationElement) value);
            }
            
            public java.util.function.Function compose(java.util.function.Function other) {
                return java.util.function.Function.__DefaultMethods.compose(this, other);
            }
            
            public java.util.function.Function andThen(java.util.function.Function other) {
                return java.util.function.Function.__DefaultMethods.andThen(this, other);
            }
        }
        
        /// <summary>
        /// Expands a resource into its working hours for the color-capacity flatMap.
        /// </summary>
        private sealed class ColorCodingWorkingHoursMapper : java.util.function.Function {
            
            internal ColorCodingWorkingHoursMapper() {
                
            }
            
            public object apply(object value) {
                return RestrictionRegistryImpl.GetColorCodingWorkingHours((com.draravan.jopt.member.unit.resource.IResource) value);
            }
            
            public java.util.function.Function compose(java.util.function.Function other) {
                return java.util.function.Function.__DefaultMethods.compose(this, other);
            }
            
            public java.util.function.Function andThen(java.util.function.Function other) {
                return java.util.function.Function.__DefaultMethods.andThen(this, other);
            }
        }
        
        /// <summary>
        /// Final test of the color-capacity scan, applied after distinct.
        /// </summary>
        private sealed class UsesNodeColorCodingPredicate : java.util.function.Predicate {
            
            internal UsesNodeColorCodingPredicate() {
                
            }
            
            public bool test(object value) {
                return RestrictionRegistryImpl.UsesNodeColorCoding((com.draravan.jopt.member.unit.hours.IWorkingHours) value);
            }
            
            public java.util.function.Predicate and(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.Predicate negate() {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.Predicate or(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Used inside GetColorCodingWorkingHours to cast each duty-hours entry.
        /// </summary>
        private sealed class ColorCodingWorkingHoursCast : java.util.function.Function {
            
            internal ColorCodingWorkingHoursCast() {
                
            }
            
            public object apply(object value) {
                return RestrictionRegistryImpl.AsColorCodingWorkingHours((com.draravan.jopt.member.unit.hours.IDutyHours) value);
            }
            
            public java.util.function.Function compose(java.util.function.Function other) {
                return java.util.function.Function.__DefaultMethods.compose(this, other);
            }
            
            public java.util.function.Function andThen(java.util.function.Function other) {
                return java.util.function.Function.__DefaultMethods.andThen(this, other);
            }
        }
        
        /// <summary>
        /// Keeps IResource elements for the route-capacity scan.
        /// </summary>
        private sealed class CapacityResourceFilter : java.util.function.Predicate {
            
            internal CapacityResourceFilter() {
                
            }
            
            public bool test(object value) {
                return RestrictionRegistryImpl.IsCapacityResource((com.draravan.jopt.member.unit.IOptimizationElement) value);
            }
            
            public java.util.function.Predicate and(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.Predicate negate() {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.Predicate or(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Cast that follows CapacityResourceFilter.
        /// </summary>
        private sealed class CapacityResourceCast : java.util.function.Function {
            
            internal CapacityResourceCast() {
                
            }
            
            public object apply(object value) {
                return RestrictionRegistryImpl.AsCapacityResource((com.draravan.jopt.member.unit.IOptimizationElement) value);
            }
            
            public java.util.function.Function compose(java.util.function.Function other) {
                return java.util.function.Function.__DefaultMethods.compose(this, other);
            }
            
            public java.util.function.Function andThen(java.util.function.Function other) {
                return java.util.function.Function.__DefaultMethods.andThen(this, other);
            }
        }
        
        /// <summary>
        /// Final test of the route-capacity scan. IsEmptyAtEndOfRoute adds the IBasicResource cast.
        /// </summary>
        private sealed class EmptyAtEndOfRoutePredicate : java.util.function.Predicate {
            
            internal EmptyAtEndOfRoutePredicate() {
                
            }
            
            public bool test(object value) {
                return RestrictionRegistryImpl.IsEmptyAtEndOfRoute((com.draravan.jopt.member.unit.resource.IResource) value);
            }
            
            public java.util.function.Predicate and(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.Predicate negate() {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.Predicate or(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// A type filter that takes a java.lang.Class instead of a fixed is test. The zone,
        /// fix-cost and production-cost scans build it from the INode or IResource class literal.
        /// </summary>
        private sealed class InstanceOfPredicate : java.util.function.Predicate {
            
            private readonly java.lang.Class type;
            
            internal InstanceOfPredicate(java.lang.Class type) {
                this.type = type;
            }
            
            public bool test(object value) {
                // The value is first cast to IOptimizationElement, so stream items must be
                // elements. A null item passes that cast, fails isInstance, and is dropped.
                return this.type.isInstance((com.draravan.jopt.member.unit.IOptimizationElement) value);
            }
            
            public java.util.function.Predicate and(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.Predicate negate() {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.Predicate or(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Pairs with InstanceOfPredicate. Class.cast checks the element against the stored class
        /// and throws ClassCastException on a mismatch, and the C# cast to IResource then adds its
        /// own check. Both pass for items the filter has kept.
        /// </summary>
        private sealed class ResourceClassCast : java.util.function.Function {
            
            private readonly java.lang.Class type;
            
            internal ResourceClassCast(java.lang.Class type) {
                this.type = type;
            }
            
            public object apply(object value) {
                return (com.draravan.jopt.member.unit.resource.IResource) this.type.cast((com.draravan.jopt.member.unit.IOptimizationElement) value);
            }
            
            public java.util.function.Function compose(java.util.function.Function other) {
                return java.util.function.Function.__DefaultMethods.compose(this, other);
            }
            
            public java.util.function.Function andThen(java.util.function.Function other) {
                return java.util.function.Function.__DefaultMethods.andThen(this, other);
            }
        }
        
        /// <summary>
        /// Final test of the production-cost scan.
        /// </summary>
        private sealed class HasProductionCostPredicate : java.util.function.Predicate {
            
            internal HasProductionCostPredicate() {
                
            }
            
            public bool test(object value) {
                return RestrictionRegistryImpl.HasProductionCost((com.draravan.jopt.member.unit.resource.IResource) value);
            }
            
            public java.util.function.Predicate and(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.Predicate negate() {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.Predicate or(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Final test of the fix-cost scan.
        /// </summary>
        private sealed class HasFixCostPredicate : java.util.function.Predicate {
            
            internal HasFixCostPredicate() {
                
            }
            
            public bool test(object value) {
                return RestrictionRegistryImpl.HasFixCost((com.draravan.jopt.member.unit.resource.IResource) value);
            }
            
            public java.util.function.Predicate and(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.Predicate negate() {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.Predicate or(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Keeps IResource elements for the radius scan.
        /// </summary>
        private sealed class RadiusResourceFilter : java.util.function.Predicate {
            
            internal RadiusResourceFilter() {
                
            }
            
            public bool test(object value) {
                return RestrictionRegistryImpl.IsRadiusResource((com.draravan.jopt.member.unit.IOptimizationElement) value);
            }
            
            public java.util.function.Predicate and(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.Predicate negate() {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.Predicate or(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Cast that follows RadiusResourceFilter; distinct runs on its output.
        /// </summary>
        private sealed class RadiusResourceCast : java.util.function.Function {
            
            internal RadiusResourceCast() {
                
            }
            
            public object apply(object value) {
                return RestrictionRegistryImpl.AsRadiusResource((com.draravan.jopt.member.unit.IOptimizationElement) value);
            }
            
            public java.util.function.Function compose(java.util.function.Function other) {
                return java.util.function.Function.__DefaultMethods.compose(this, other);
            }
            
            public java.util.function.Function andThen(java.util.function.Function other) {
                return java.util.function.Function.__DefaultMethods.andThen(this, other);
            }
        }
        
        /// <summary>
        /// Final test of the radius scan: true for any resource with a driving limit.
        /// </summary>
        private sealed class HasRadiusLimitPredicate : java.util.function.Predicate {
            
            internal HasRadiusLimitPredicate() {
                
            }
            
            public bool test(object value) {
                return RestrictionRegistryImpl.HasRadiusLimit((com.draravan.jopt.member.unit.resource.IResource) value);
            }
            
            public java.util.function.Predicate and(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.Predicate negate() {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.Predicate or(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Keeps INode elements for the node-evaluator scan, which runs only when all three
        /// auto-filter switches are off.
        /// </summary>
        private sealed class AutoFilterNodeFilter : java.util.function.Predicate {
            
            internal AutoFilterNodeFilter() {
                
            }
            
            public bool test(object value) {
                return RestrictionRegistryImpl.IsAutoFilterNode((com.draravan.jopt.member.unit.IOptimizationElement) value);
            }
            
            public java.util.function.Predicate and(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.Predicate negate() {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.Predicate or(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Cast that follows AutoFilterNodeFilter.
        /// </summary>
        private sealed class AutoFilterNodeCast : java.util.function.Function {
            
            internal AutoFilterNodeCast() {
                
            }
            
            public object apply(object value) {
                return RestrictionRegistryImpl.AsAutoFilterNode((com.draravan.jopt.member.unit.IOptimizationElement) value);
            }
            
            public java.util.function.Function compose(java.util.function.Function other) {
                return java.util.function.Function.__DefaultMethods.compose(this, other);
            }
            
            public java.util.function.Function andThen(java.util.function.Function other) {
                return java.util.function.Function.__DefaultMethods.andThen(this, other);
            }
        }
        
        /// <summary>
        /// Final test of the node-evaluator scan: true for a node whose collector does not need
        /// local filtering.
        /// </summary>
        private sealed class NeedsNoLocalFilteringPredicate : java.util.function.Predicate {
            
            internal NeedsNoLocalFilteringPredicate() {
                
            }
            
            public bool test(object value) {
                return RestrictionRegistryImpl.NeedsNoLocalFiltering((com.draravan.jopt.member.unit.node.INode) value);
            }
            
            public java.util.function.Predicate and(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.Predicate negate() {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.Predicate or(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Keeps IResource elements for the working-hour constraint scan.
        /// </summary>
        private sealed class ConstraintWorkingHoursResourceFilter : java.util.function.Predicate {
            
            internal ConstraintWorkingHoursResourceFilter() {
                
            }
            
            public bool test(object value) {
                return RestrictionRegistryImpl.IsConstraintWorkingHoursResource((com.draravan.jopt.member.unit.IOptimizationElement) value);
            }
            
            public java.util.function.Predicate and(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.Predicate negate() {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.Predicate or(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Cast that follows ConstraintWorkingHoursResourceFilter.
        /// </summary>
        private sealed class ConstraintWorkingHoursResourceCast : java.util.function.Function {
            
            internal ConstraintWorkingHoursResourceCast() {
                
            }
            
            public object apply(object value) {
                return RestrictionRegistryImpl.AsConstraintWorkingHoursResource((com.draravan.jopt.member.unit.IOptimizationElement) value);
            }
            
            public java.util.function.Function compose(java.util.function.Function other) {
                return java.util.function.Function.__DefaultMethods.compose(this, other);
            }
            
            public java.util.function.Function andThen(java.util.function.Function other) {
                return java.util.function.Function.__DefaultMethods.andThen(this, other);
            }
        }
        
        /// <summary>
        /// Expands a resource into its working hours for the constraint scan's flatMap.
        /// </summary>
        private sealed class ConstraintWorkingHoursMapper : java.util.function.Function {
            
            internal ConstraintWorkingHoursMapper() {
                
            }
            
            public object apply(object value) {
                return RestrictionRegistryImpl.GetConstraintWorkingHours((com.draravan.jopt.member.unit.resource.IResource) value);
            }
            
            public java.util.function.Function compose(java.util.function.Function other) {
                return java.util.function.Function.__DefaultMethods.compose(this, other);
            }
            
            public java.util.function.Function andThen(java.util.function.Function other) {
                return java.util.function.Function.__DefaultMethods.andThen(this, other);
            }
        }
        
        /// <summary>
        /// Final test of the working-hour constraint scan. Its IWorkingHours cast selects that
        /// HasConstraints overload.
        /// </summary>
        private sealed class WorkingHoursHaveConstraintsPredicate : java.util.function.Predicate {
            
            internal WorkingHoursHaveConstraintsPredicate() {
                
            }
            
            public bool test(object value) {
                return RestrictionRegistryImpl.HasConstraints((com.draravan.jopt.member.unit.hours.IWorkingHours) value);
            }
            
            public java.util.function.Predicate and(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.Predicate negate() {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.Predicate or(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Used inside GetConstraintWorkingHours to cast each duty-hours entry.
        /// </summary>
        private sealed class ConstraintWorkingHoursCast : java.util.function.Function {
            
            internal ConstraintWorkingHoursCast() {
                
            }
            
            public object apply(object value) {
                return RestrictionRegistryImpl.AsConstraintWorkingHours((com.draravan.jopt.member.unit.hours.IDutyHours) value);
            }
            
            public java.util.function.Function compose(java.util.function.Function other) {
                return java.util.function.Function.__DefaultMethods.compose(this, other);
            }
            
            public java.util.function.Function andThen(java.util.function.Function other) {
                return java.util.function.Function.__DefaultMethods.andThen(this, other);
            }
        }
        
        /// <summary>
        /// Keeps IResource elements for the resource constraint scan.
        /// </summary>
        private sealed class ConstraintResourceFilter : java.util.function.Predicate {
            
            internal ConstraintResourceFilter() {
                
            }
            
            public bool test(object value) {
                return RestrictionRegistryImpl.IsConstraintResource((com.draravan.jopt.member.unit.IOptimizationElement) value);
            }
            
            public java.util.function.Predicate and(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.Predicate negate() {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.Predicate or(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Cast that follows ConstraintResourceFilter.
        /// </summary>
        private sealed class ConstraintResourceCast : java.util.function.Function {
            
            internal ConstraintResourceCast() {
                
            }
            
            public object apply(object value) {
                return RestrictionRegistryImpl.AsConstraintResource((com.draravan.jopt.member.unit.IOptimizationElement) value);
            }
            
            public java.util.function.Function compose(java.util.function.Function other) {
                return java.util.function.Function.__DefaultMethods.compose(this, other);
            }
            
            public java.util.function.Function andThen(java.util.function.Function other) {
                return java.util.function.Function.__DefaultMethods.andThen(this, other);
            }
        }
        
        /// <summary>
        /// Final test of the resource constraint scan. Its IResource cast selects that
        /// HasConstraints overload.
        /// </summary>
        private sealed class ResourceHasConstraintsPredicate : java.util.function.Predicate {
            
            internal ResourceHasConstraintsPredicate() {
                
            }
            
            public bool test(object value) {
                return RestrictionRegistryImpl.HasConstraints((com.draravan.jopt.member.unit.resource.IResource) value);
            }
            
            public java.util.function.Predicate and(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.Predicate negate() {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.Predicate or(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Keeps INode elements for the node constraint scan, the first part of constraintCheck.
        /// </summary>
        private sealed class ConstraintNodeFilter : java.util.function.Predicate {
            
            internal ConstraintNodeFilter() {
                
            }
            
            public bool test(object value) {
                return RestrictionRegistryImpl.IsConstraintNode((com.draravan.jopt.member.unit.IOptimizationElement) value);
            }
            
            public java.util.function.Predicate and(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.Predicate negate() {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.Predicate or(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Cast that follows ConstraintNodeFilter.
        /// </summary>
        private sealed class ConstraintNodeCast : java.util.function.Function {
            
            internal ConstraintNodeCast() {
                
            }
            
            public object apply(object value) {
                return RestrictionRegistryImpl.AsConstraintNode((com.draravan.jopt.member.unit.IOptimizationElement) value);
            }
            
            public java.util.function.Function compose(java.util.function.Function other) {
                return java.util.function.Function.__DefaultMethods.compose(this, other);
            }
            
            public java.util.function.Function andThen(java.util.function.Function other) {
                return java.util.function.Function.__DefaultMethods.andThen(this, other);
            }
        }
        
        /// <summary>
        /// Final test of the node constraint scan. Its INode cast selects that HasConstraints
        /// overload.
        /// </summary>
        private sealed class NodeHasConstraintsPredicate : java.util.function.Predicate {
            
            internal NodeHasConstraintsPredicate() {
                
            }
            
            public bool test(object value) {
                return RestrictionRegistryImpl.HasConstraints((com.draravan.jopt.member.unit.node.INode) value);
            }
            
            public java.util.function.Predicate and(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.Predicate negate() {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.Predicate or(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Keeps INode elements for the route-importance scan.
        /// </summary>
        private sealed class ImportanceNodeFilter : java.util.function.Predicate {
            
            internal ImportanceNodeFilter() {
                
            }
            
            public bool test(object value) {
                return RestrictionRegistryImpl.IsImportanceNode((com.draravan.jopt.member.unit.IOptimizationElement) value);
            }
            
            public java.util.function.Predicate and(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.Predicate negate() {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.Predicate or(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Cast that follows ImportanceNodeFilter.
        /// </summary>
        private sealed class ImportanceNodeCast : java.util.function.Function {
            
            internal ImportanceNodeCast() {
                
            }
            
            public object apply(object value) {
                return RestrictionRegistryImpl.AsImportanceNode((com.draravan.jopt.member.unit.IOptimizationElement) value);
            }
            
            public java.util.function.Function compose(java.util.function.Function other) {
                return java.util.function.Function.__DefaultMethods.compose(this, other);
            }
            
            public java.util.function.Function andThen(java.util.function.Function other) {
                return java.util.function.Function.__DefaultMethods.andThen(this, other);
            }
        }
        
        /// <summary>
        /// Final test of the route-importance scan.
        /// </summary>
        private sealed class HasRouteImportancePredicate : java.util.function.Predicate {
            
            internal HasRouteImportancePredicate() {
                
            }
            
            public bool test(object value) {
                return RestrictionRegistryImpl.HasRouteImportance((com.draravan.jopt.member.unit.node.INode) value);
            }
            
            public java.util.function.Predicate and(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.Predicate negate() {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.Predicate or(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// The INode counterpart of ResourceClassCast, used only by the zone-crossing scan with the
        /// INode class literal.
        /// </summary>
        private sealed class NodeClassCast : java.util.function.Function {
            
            private readonly java.lang.Class type;
            
            internal NodeClassCast(java.lang.Class type) {
                this.type = type;
            }
            
            public object apply(object value) {
                return (com.draravan.jopt.member.unit.node.INode) this.type.cast((com.draravan.jopt.member.unit.IOptimizationElement) value);
            }
            
            public java.util.function.Function compose(java.util.function.Function other) {
                return java.util.function.Function.__DefaultMethods.compose(this, other);
            }
            
            public java.util.function.Function andThen(java.util.function.Function other) {
                return java.util.function.Function.__DefaultMethods.andThen(this, other);
            }
        }
        
        /// <summary>
        /// Final test of the zone-crossing scan, reached only when penalizing is on.
        /// </summary>
        private sealed class HasZoneNumberQualificationPredicate : java.util.function.Predicate {
            
            internal HasZoneNumberQualificationPredicate() {
                
            }
            
            public bool test(object value) {
                return RestrictionRegistryImpl.HasZoneNumberQualification((com.draravan.jopt.member.unit.node.INode) value);
            }
            
            public java.util.function.Predicate and(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.Predicate negate() {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.Predicate or(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Keeps INode elements for the depot scan.
        /// </summary>
        private sealed class DepotNodeFilter : java.util.function.Predicate {
            
            internal DepotNodeFilter() {
                
            }
            
            public bool test(object value) {
                return RestrictionRegistryImpl.IsDepotNode((com.draravan.jopt.member.unit.IOptimizationElement) value);
            }
            
            public java.util.function.Predicate and(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.Predicate negate() {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.Predicate or(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Cast that follows DepotNodeFilter.
        /// </summary>
        private sealed class DepotNodeCast : java.util.function.Function {
            
            internal DepotNodeCast() {
                
            }
            
            public object apply(object value) {
                return RestrictionRegistryImpl.AsDepotNode((com.draravan.jopt.member.unit.IOptimizationElement) value);
            }
            
            public java.util.function.Function compose(java.util.function.Function other) {
                return java.util.function.Function.__DefaultMethods.compose(this, other);
            }
            
            public java.util.function.Function andThen(java.util.function.Function other) {
                return java.util.function.Function.__DefaultMethods.andThen(this, other);
            }
        }
        
        /// <summary>
        /// Final test of the depot scan, which is shared by two restriction types.
        /// </summary>
        private sealed class HasNodeDepotPredicate : java.util.function.Predicate {
            
            internal HasNodeDepotPredicate() {
                
            }
            
            public bool test(object value) {
                return RestrictionRegistryImpl.HasNodeDepot((com.draravan.jopt.member.unit.node.INode) value);
            }
            
            public java.util.function.Predicate and(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.Predicate negate() {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.Predicate or(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Keeps INode elements for the load scan.
        /// </summary>
        private sealed class LoadNodeFilter : java.util.function.Predicate {
            
            internal LoadNodeFilter() {
                
            }
            
            public bool test(object value) {
                return RestrictionRegistryImpl.IsLoadNode((com.draravan.jopt.member.unit.IOptimizationElement) value);
            }
            
            public java.util.function.Predicate and(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.Predicate negate() {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.Predicate or(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Cast that follows LoadNodeFilter.
        /// </summary>
        private sealed class LoadNodeCast : java.util.function.Function {
            
            internal LoadNodeCast() {
                
            }
            
            public object apply(object value) {
                return RestrictionRegistryImpl.AsLoadNode((com.draravan.jopt.member.unit.IOptimizationElement) value);
            }
            
            public java.util.function.Function compose(java.util.function.Function other) {
                return java.util.function.Function.__DefaultMethods.compose(this, other);
            }
            
            public java.util.function.Function andThen(java.util.function.Function other) {
                return java.util.function.Function.__DefaultMethods.andThen(this, other);
            }
        }
        
        /// <summary>
        /// Final test of the load scan.
        /// </summary>
        private sealed class HasLoadPredicate : java.util.function.Predicate {
            
            internal HasLoadPredicate() {
                
            }
            
            public bool test(object value) {
                return RestrictionRegistryImpl.HasLoad((com.draravan.jopt.member.unit.node.INode) value);
            }
            
            public java.util.function.Predicate and(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.Predicate negate() {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.Predicate or(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Test for the duty-hours scan. It is used without a type filter in front of it, so every
        /// element in the list reaches it.
        /// </summary>
        private sealed class HasDutyHoursPredicate : java.util.function.Predicate {
            
            internal HasDutyHoursPredicate() {
                
            }
            
            public bool test(object value) {
                return RestrictionRegistryImpl.HasDutyHours((com.draravan.jopt.member.unit.IOptimizationElement) value);
            }
            
            public java.util.function.Predicate and(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.Predicate negate() {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.Predicate or(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Captures the restriction class under test so that noneMatch in IsMissing can compare
        /// each listed restriction against it. One instance is built for each IsMissing call.
        /// </summary>
        private sealed class CoveredByPredicate : java.util.function.Predicate {
            
            private readonly java.lang.Class restrictionType;
            
            internal CoveredByPredicate(java.lang.Class restrictionType) {
                this.restrictionType = restrictionType;
            }
            
            public bool test(object value) {
                // The value must be an IEntityCostAssessorRestriction. A null entry passes the
                // cast, and IsCoveredBy then fails when it reads the entry's class.
                return RestrictionRegistryImpl.IsCoveredBy(this.restrictionType, (com.draravan.jopt.assessment.costassessorrestriction.IEntityCostAssessorRestriction) value);
            }
            
            public java.util.function.Predicate and(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.Predicate negate() {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.Predicate or(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Adapts CreateRestriction to the three-argument function type the base expects. The
        /// arguments must arrive as (Class, List, IEntityCostAssessor); a different order throws
        /// InvalidCastException.
        /// </summary>
        private sealed class RestrictionCreatorFunction : com.draravan.jopt.framework.Combinators.ITriFunction {
            
            internal RestrictionCreatorFunction() {
                
            }
            
            public object apply(object first, object second, object third) {
                return RestrictionRegistryImpl.CreateRestriction((java.lang.Class) first, (java.util.List) second, (com.draravan.jopt.assessment.costassessor.IEntityCostAssessor) third);
            }
            
            public com.draravan.jopt.framework.Combinators.ITriFunction AndThen(java.util.function.Function after) {
                return com.draravan.jopt.framework.Combinators.ITriFunction.DefaultAndThen(this, after);
            }
        }
        
        /// <summary>
        /// Adapts IsMissing to BiPredicate, with the restriction class first and the restriction
        /// list second.
        /// </summary>
        private sealed class MissingBiPredicate : java.util.function.BiPredicate {
            
            internal MissingBiPredicate() {
                
            }
            
            public bool test(object first, object second) {
                return RestrictionRegistryImpl.IsMissing((java.lang.Class) first, (java.util.List) second);
            }
            
            /// <summary>
            /// BiPredicate composition forwards to IKVM's __DefaultMethods in the same way, here
            /// and in every BiPredicate class below; or and and short-circuit.
            /// </summary>
            public java.util.function.BiPredicate and(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.BiPredicate negate() {
                return java.util.function.BiPredicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.BiPredicate or(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Adapts AcceptRestriction. Its test casts the value to IEntityCostAssessorRestriction
        /// before ignoring it, so a non-null value of another type throws InvalidCastException.
        /// </summary>
        private sealed class AnyRestrictionPredicate : java.util.function.Predicate {
            
            internal AnyRestrictionPredicate() {
                
            }
            
            public bool test(object value) {
                return RestrictionRegistryImpl.AcceptRestriction((com.draravan.jopt.assessment.costassessorrestriction.IEntityCostAssessorRestriction) value);
            }
            
            public java.util.function.Predicate and(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.Predicate negate() {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.Predicate or(java.util.function.Predicate other) {
                return java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// The relevance check classes below each adapt one static method to BiPredicate, with the
        /// element list first and the property provider second. Their or, and and negate allow
        /// combinations like constraintCheck. This one wraps the duty-hours scan for
        /// EntityNodeCostRestriction.
        /// </summary>
        private sealed class EntityNodeCostCheck : java.util.function.BiPredicate {
            
            internal EntityNodeCostCheck() {
                
            }
            
            public bool test(object first, object second) {
                return RestrictionRegistryImpl.IsEntityNodeCostRelevant((java.util.List) first, (com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider) second);
            }
            
            public java.util.function.BiPredicate and(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.BiPredicate negate() {
                return java.util.function.BiPredicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.BiPredicate or(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Wraps the load scan for the node-level CapacityRestriction.
        /// </summary>
        private sealed class NodeCapacityCheck : java.util.function.BiPredicate {
            
            internal NodeCapacityCheck() {
                
            }
            
            public bool test(object first, object second) {
                return RestrictionRegistryImpl.IsNodeCapacityRelevant((java.util.List) first, (com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider) second);
            }
            
            public java.util.function.BiPredicate and(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.BiPredicate negate() {
                return java.util.function.BiPredicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.BiPredicate or(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Wraps the depot scan, shared by LoadCapacityNodeRestriction and
        /// DepotLoadCostRestriction.
        /// </summary>
        private sealed class NodeDepotCheck : java.util.function.BiPredicate {
            
            internal NodeDepotCheck() {
                
            }
            
            public bool test(object first, object second) {
                return RestrictionRegistryImpl.IsNodeDepotRelevant((java.util.List) first, (com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider) second);
            }
            
            public java.util.function.BiPredicate and(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.BiPredicate negate() {
                return java.util.function.BiPredicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.BiPredicate or(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Wraps the flag-gated zone-crossing scan for ZoneCodeCrossingRestriction.
        /// </summary>
        private sealed class ZoneCodeCrossingCheck : java.util.function.BiPredicate {
            
            internal ZoneCodeCrossingCheck() {
                
            }
            
            public bool test(object first, object second) {
                return RestrictionRegistryImpl.IsZoneCodeCrossingRelevant((java.util.List) first, (com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider) second);
            }
            
            public java.util.function.BiPredicate and(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.BiPredicate negate() {
                return java.util.function.BiPredicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.BiPredicate or(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Wraps the route-importance scan for NodeImportanceRestriction.
        /// </summary>
        private sealed class NodeImportanceCheck : java.util.function.BiPredicate {
            
            internal NodeImportanceCheck() {
                
            }
            
            public bool test(object first, object second) {
                return RestrictionRegistryImpl.IsNodeImportanceRelevant((java.util.List) first, (com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider) second);
            }
            
            public java.util.function.BiPredicate and(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.BiPredicate negate() {
                return java.util.function.BiPredicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.BiPredicate or(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Node part of constraintCheck. Its or is the one called when the combination is built, so
        /// it runs first.
        /// </summary>
        private sealed class NodeConstraintCheck : java.util.function.BiPredicate {
            
            internal NodeConstraintCheck() {
                
            }
            
            public bool test(object first, object second) {
                return RestrictionRegistryImpl.HasNodeConstraints((java.util.List) first, (com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider) second);
            }
            
            public java.util.function.BiPredicate and(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.BiPredicate negate() {
                return java.util.function.BiPredicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.BiPredicate or(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Resource part of constraintCheck, run only when the node part is false.
        /// </summary>
        private sealed class ResourceConstraintCheck : java.util.function.BiPredicate {
            
            internal ResourceConstraintCheck() {
                
            }
            
            public bool test(object first, object second) {
                return RestrictionRegistryImpl.HasResourceConstraints((java.util.List) first, (com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider) second);
            }
            
            public java.util.function.BiPredicate and(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.BiPredicate negate() {
                return java.util.function.BiPredicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.BiPredicate or(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Working-hour part of constraintCheck, run only when both earlier parts are false.
        /// </summary>
        private sealed class WorkingHourConstraintCheck : java.util.function.BiPredicate {
            
            internal WorkingHourConstraintCheck() {
                
            }
            
            public bool test(object first, object second) {
                return RestrictionRegistryImpl.HasWorkingHourConstraints((java.util.List) first, (com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider) second);
            }
            
            public java.util.function.BiPredicate and(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.BiPredicate negate() {
                return java.util.function.BiPredicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.BiPredicate or(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Wraps the auto-filter logic for NodeRestrictionEvaluator, which returns true at once
        /// when any switch is on.
        /// </summary>
        private sealed class NodeEvaluatorCheck : java.util.function.BiPredicate {
            
            internal NodeEvaluatorCheck() {
                
            }
            
            public bool test(object first, object second) {
                return RestrictionRegistryImpl.IsNodeEvaluatorRelevant((java.util.List) first, (com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider) second);
            }
            
            public java.util.function.BiPredicate and(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.BiPredicate negate() {
                return java.util.function.BiPredicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.BiPredicate or(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Wraps the weight-gated radius scan for ResourceRadiusRestriction.
        /// </summary>
        private sealed class ResourceRadiusCheck : java.util.function.BiPredicate {
            
            internal ResourceRadiusCheck() {
                
            }
            
            public bool test(object first, object second) {
                return RestrictionRegistryImpl.IsResourceRadiusRelevant((java.util.List) first, (com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider) second);
            }
            
            public java.util.function.BiPredicate and(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.BiPredicate negate() {
                return java.util.function.BiPredicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.BiPredicate or(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Provider-only check for RouteDistanceRestriction; the element list is passed through but
        /// not read.
        /// </summary>
        private sealed class RouteDistanceCheck : java.util.function.BiPredicate {
            
            internal RouteDistanceCheck() {
                
            }
            
            public bool test(object first, object second) {
                return RestrictionRegistryImpl.IsRouteDistanceRelevant((java.util.List) first, (com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider) second);
            }
            
            public java.util.function.BiPredicate and(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.BiPredicate negate() {
                return java.util.function.BiPredicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.BiPredicate or(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Provider-only check on the working-time weight for RouteRestrictionAssessor.
        /// </summary>
        private sealed class RouteAssessorCheck : java.util.function.BiPredicate {
            
            internal RouteAssessorCheck() {
                
            }
            
            public bool test(object first, object second) {
                return RestrictionRegistryImpl.IsRouteAssessorRelevant((java.util.List) first, (com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider) second);
            }
            
            public java.util.function.BiPredicate and(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.BiPredicate negate() {
                return java.util.function.BiPredicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.BiPredicate or(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Element-only check for FixCostRouteRestriction.
        /// </summary>
        private sealed class FixCostCheck : java.util.function.BiPredicate {
            
            internal FixCostCheck() {
                
            }
            
            public bool test(object first, object second) {
                return RestrictionRegistryImpl.IsFixCostRelevant((java.util.List) first, (com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider) second);
            }
            
            public java.util.function.BiPredicate and(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.BiPredicate negate() {
                return java.util.function.BiPredicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.BiPredicate or(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Element-only check for ProductionCostRouteRestriction.
        /// </summary>
        private sealed class ProductionCostCheck : java.util.function.BiPredicate {
            
            internal ProductionCostCheck() {
                
            }
            
            public bool test(object first, object second) {
                return RestrictionRegistryImpl.IsProductionCostRelevant((java.util.List) first, (com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider) second);
            }
            
            public java.util.function.BiPredicate and(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.BiPredicate negate() {
                return java.util.function.BiPredicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.BiPredicate or(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Provider-only check for ElementCountCompactnessRestriction.
        /// </summary>
        private sealed class CompactnessCheck : java.util.function.BiPredicate {
            
            internal CompactnessCheck() {
                
            }
            
            public bool test(object first, object second) {
                return RestrictionRegistryImpl.IsCompactnessRelevant((java.util.List) first, (com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider) second);
            }
            
            public java.util.function.BiPredicate and(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.BiPredicate negate() {
                return java.util.function.BiPredicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.BiPredicate or(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Weight-gated scan for the route-level CapacityRestriction.
        /// </summary>
        private sealed class RouteCapacityCheck : java.util.function.BiPredicate {
            
            internal RouteCapacityCheck() {
                
            }
            
            public bool test(object first, object second) {
                return RestrictionRegistryImpl.IsRouteCapacityRelevant((java.util.List) first, (com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider) second);
            }
            
            public java.util.function.BiPredicate and(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.BiPredicate negate() {
                return java.util.function.BiPredicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.BiPredicate or(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Scan gated by two weights, for ColorCapacityRouteRestriction.
        /// </summary>
        private sealed class ColorCapacityCheck : java.util.function.BiPredicate {
            
            internal ColorCapacityCheck() {
                
            }
            
            public bool test(object first, object second) {
                return RestrictionRegistryImpl.IsColorCapacityRelevant((java.util.List) first, (com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider) second);
            }
            
            public java.util.function.BiPredicate and(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.BiPredicate negate() {
                return java.util.function.BiPredicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.BiPredicate or(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Factor-gated scan for JointVisitRouteRestriction.
        /// </summary>
        private sealed class JointVisitCheck : java.util.function.BiPredicate {
            
            internal JointVisitCheck() {
                
            }
            
            public bool test(object first, object second) {
                return RestrictionRegistryImpl.IsJointVisitRelevant((java.util.List) first, (com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider) second);
            }
            
            public java.util.function.BiPredicate and(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.BiPredicate negate() {
                return java.util.function.BiPredicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.BiPredicate or(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Provider-only check for ResourceLocationBiasRestriction.
        /// </summary>
        private sealed class ResourceLocationBiasCheck : java.util.function.BiPredicate {
            
            internal ResourceLocationBiasCheck() {
                
            }
            
            public bool test(object first, object second) {
                return RestrictionRegistryImpl.IsResourceLocationBiasRelevant((java.util.List) first, (com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider) second);
            }
            
            public java.util.function.BiPredicate and(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.BiPredicate negate() {
                return java.util.function.BiPredicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.BiPredicate or(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Provider-only check for RoutePatternRestriction.
        /// </summary>
        private sealed class RoutePatternCheck : java.util.function.BiPredicate {
            
            internal RoutePatternCheck() {
                
            }
            
            public bool test(object first, object second) {
                return RestrictionRegistryImpl.IsRoutePatternRelevant((java.util.List) first, (com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider) second);
            }
            
            public java.util.function.BiPredicate and(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.BiPredicate negate() {
                return java.util.function.BiPredicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.BiPredicate or(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Multi-constraint working-hours scan for EntityWorkingHourRestriction.
        /// </summary>
        private sealed class WorkingHourCheck : java.util.function.BiPredicate {
            
            internal WorkingHourCheck() {
                
            }
            
            public bool test(object first, object second) {
                return RestrictionRegistryImpl.IsWorkingHourRelevant((java.util.List) first, (com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider) second);
            }
            
            public java.util.function.BiPredicate and(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.BiPredicate negate() {
                return java.util.function.BiPredicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.BiPredicate or(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Relations scan for EntityCostRestriction: true once any node in the list reports
        /// relations.
        /// </summary>
        private sealed class EntityCostCheck : java.util.function.BiPredicate {
            
            internal EntityCostCheck() {
                
            }
            
            public bool test(object first, object second) {
                return RestrictionRegistryImpl.IsEntityCostRelevant((java.util.List) first, (com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider) second);
            }
            
            public java.util.function.BiPredicate and(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.and(this, other);
            }
            
            public java.util.function.BiPredicate negate() {
                return java.util.function.BiPredicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.BiPredicate or(java.util.function.BiPredicate other) {
                return java.util.function.BiPredicate.__DefaultMethods.or(this, other);
            }
        }
    }
}
