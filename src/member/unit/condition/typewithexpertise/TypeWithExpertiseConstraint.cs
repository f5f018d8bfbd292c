/*
 * Prices how well a route's current resource covers the types, each with an expertise level, that
 * a node requires. Required types are collected through the addType overloads or setTypes. The
 * route's TypeWithExpertiseQualification is looked up by its class in the route's qualification
 * map. assessConstraint charges a flat no-match cost for types the qualification violates or
 * cannot cover, and an expertise-gap cost from getNodeTypeMatchCost for types it satisfies. Both
 * costs go into the route's cost and violation controller. The nested enum picks how expertise
 * gaps are priced, and the small nested predicate and function classes drive the stream that finds
 * the node's binding-resource constraints.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.condition.resource;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.member.unit.violation;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;

namespace com.draravan.jopt.member.unit.condition.typewithexpertise {
    
    
    /// <summary>
    /// Its state is the list of required types, a hard flag and the cost model, all read each time
    /// a node is assessed or checked.
    /// </summary>
    [System.Serializable]
    [SourceFile(null)]
    [Implements(new string[] {
            "com.draravan.jopt.member.unit.condition.IConstraint"})]
    public class TypeWithExpertiseConstraint : Object, IConstraint, java.io.Serializable.__Interface, ISerializable
    {
        
        private const long serialVersionUID = -8136177117478952753L;
        
        // Required types in insertion order; duplicates are kept, and each entry is checked on its
        // own during assessment.
        [Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/typewithexpertise/TypeWithExpertise" +
                ";>;")]
        private List types;
        
        private bool isHardConstraint;
        
        public const string MY_TITLE = "TYPEWITHEXPERTISE";
        
        // Constructors start this at NO_PENALIZE_MATCHING_SKILL and setSkillCostingModel ignores
        // null, so a null cannot arrive through the setter.
        private TypeWithExpertiseConstraint.SkillWithExpertiseCostModel myCostingModel;
        
        private const int GLOBAL_MAX_LEVEL = 10;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void addType(string str, double d, bool b) {
            int flag = b ? 1 : 0;
            if (str == null) {
                return;
            }
            types.add(new TypeWithExpertise(str, ((double)d), (flag != 0)));
        }
        
        // Prices the expertise gap for one required type that the qualification satisfies. The gap
        // from TypeWithExpertise.getPenalizableAvgLevelDelta is floored at 0, then raised by ten
        // points per step of binding-priority scale. The sum is squared, multiplied by the
        // node-type and expertise-preference weights, and truncated to a whole number. Example:
        // gap 2 and scale 2 give 22, squared 484, times both weights.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/member/unit/node/INode;Lcom/draravan/jopt/member/bucket/route/ILogicEntit" +
                "yRoute;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Ljava/" +
                "util/List<Lcom/draravan/jopt/member/unit/condition/typewithexpertise/TypeWithExpertise;>;Lcom/d" +
                "na/jopt/member/unit/condition/typewithexpertise/TypeWithExpertise;)D")]
        private double getNodeTypeMatchCost(INode iNode, ILogicEntityRoute iLogicEntityRoute, IPropertyProvider ipp, List list, TypeWithExpertise expertise) {
            // Under the no-penalize model a satisfied type costs nothing, and binding priorities
            // are not consulted at all.
            if (myCostingModel.equals(SkillWithExpertiseCostModel.NO_PENALIZE_MATCHING_SKILL) == true) {
                return 0f;
            }
            // scale stays 0 when the node has no binding-resource constraint, or when the one
            // matching this resource has an empty priority map.
            int scale = 0;
            IResource resource = iLogicEntityRoute.getCurrentVisitingResource();
            // Keeps the node's constraints titled BINDING RESOURCE, case ignored, and casts each
            // to BindingResourceConstraint.
            java.util.List bindingResourceConstraints = (java.util.List)(object)((java.util.Collection)iNode.getConstraints()).stream().filter(new BindingResourceFilter()).map(new BindingResourceSelector()).collect(java.util.stream.Collectors.toList());
            if (!bindingResourceConstraints.isEmpty()) {
                // Takes the first binding constraint whose resource ids contain the current
                // resource's alias id, or its id when no alias is set.
                java.util.Optional optionalConstraint = ((java.util.Collection)bindingResourceConstraints).stream().filter(new ResourceBindingMatcher(resource)).findFirst();
                if (optionalConstraint.isPresent()) {
                    BindingResourceConstraint brc = (BindingResourceConstraint)optionalConstraint.get();
                    if (!brc.getResPriorityMap().isEmpty()) {
                        // Looks up the priority with the same alias-or-id key as the match above;
                        // a key that is absent yields -1.
                        object resourceKey = ((IOptimizationElement)resource).getConstraintAliasId().orElse(((IOptimizationElement)resource).getId());
                        int priority = ((java.lang.Integer)brc.getResPriorityMap().getOrDefault(resourceKey, java.lang.Integer.valueOf(-1))).intValue();
                        // Example: max priority 5 and priority 3 give scale 2, adding 20 to the
                        // gap; a priority equal to the maximum adds nothing; a priority of 0 or
                        // less, or one that is absent, gives scale 10 and adds 100.
                        if (priority > 0) {
                            scale = brc.getMaxPriority() - priority;
                        } else {
                            scale = 10;
                        }
                    }
                } else
                    scale = 10;
            }
            // The level cap passed here is 10, the same value as GLOBAL_MAX_LEVEL.
            double normalDelta = (double)TypeWithExpertise.getPenalizableAvgLevelDelta(list, expertise, myCostingModel, (double)10f);
            // Negative gaps count as zero, because squaring below would otherwise turn them into a
            // positive cost.
            if ((double)normalDelta < 0f)
                normalDelta = 0f;
            normalDelta = normalDelta + (double)(scale * 10);
            // d2i truncates toward zero to an int, so any fraction of the cost is dropped before
            // the result is widened back to double.
            return ByteCodeHelper.d2i(normalDelta * normalDelta * ipp.getPropertyProviderHelper().getjOptWeightNodeType() * ipp.getPropertyProviderHelper().getjOptWeightExpertiseLevelPreference());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double getNodeTypeNoMatchCost(IPropertyProvider ipp) {
            return ByteCodeHelper.d2i(2000d * ipp.getPropertyProviderHelper().getjOptWeightNodeType());
        }
        
        [Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/typewithexpertise/TypeWithExpe" +
                "rtise;>;")]
        public virtual List getTypes() {
            return types;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Synthetic)]
        private static bool isBindingResourceConstraint(IConstraint iconstraint) {
            return java.lang.String.instancehelper_equalsIgnoreCase(iconstraint.getTitle(), "BINDING RESOURCE");
        }
        
        [Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Synthetic)]
        private static BindingResourceConstraint toBindingResourceConstraint(IConstraint iconstraint) {
            return (BindingResourceConstraint)(object)iconstraint;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Synthetic)]
        private static bool isBoundToResource(IResource iresource, BindingResourceConstraint brc) {
            return brc.getResourceIds().contains(((IOptimizationElement)iresource).getConstraintAliasId().orElse(((IOptimizationElement)iresource).getId()));
        }
        
        // A null model is ignored and the current one is kept.
        public virtual void setSkillCostingModel(SkillWithExpertiseCostModel twecswecm) {
            if ((object)twecswecm != null) {
                myCostingModel = twecswecm;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TypeWithExpertiseConstraint() {
            types = new java.util.ArrayList();
            isHardConstraint = false;
            myCostingModel = SkillWithExpertiseCostModel.NO_PENALIZE_MATCHING_SKILL;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TypeWithExpertiseConstraint(SkillWithExpertiseCostModel twecswecm) {
            types = new java.util.ArrayList();
            isHardConstraint = false;
            myCostingModel = SkillWithExpertiseCostModel.NO_PENALIZE_MATCHING_SKILL;
            setSkillCostingModel(twecswecm);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool hasMembers() {
            return (!getTypes().isEmpty() ? 1 : 0) != 0;
        }
        
        public virtual SkillWithExpertiseCostModel getSkillCostingModel() {
            return myCostingModel;
        }
        
        public virtual string getTitle() {
            return "TYPEWITHEXPERTISE";
        }
        
        public virtual bool isHard() {
            return isHardConstraint;
        }
        
        public virtual void setIsHard(bool b) {
            int flag = b ? 1 : 0;
            isHardConstraint = (flag != 0);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isSatisfied(IEntityCostAssessor ieca, INode iNode, ILogicEntityRoute iLogicEntityRoute) {
            java.util.Map qualis = iLogicEntityRoute.getQualifications();
            // Qualifications are keyed by their class, so only a TypeWithExpertiseQualification
            // entry is considered here.
            IQualification quali = (IQualification)qualis.get(ikvm.@internal.ClassLiteral<TypeWithExpertiseQualification>.Value);
            if (quali == null && !getTypes().isEmpty()) {
                return false;
            }
            java.util.Iterator typesOut = types.iterator();
            while (true) {
                if (!typesOut.hasNext())
                    break;
                TypeWithExpertise expertiseToCheck = (TypeWithExpertise)typesOut.next();
                if (quali != null && TypeWithExpertise.hasViolation(((TypeWithExpertiseQualification)(object)quali).getTypes(), expertiseToCheck))
                    return false;
            }
            return true;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IEntityRestrictionResult assessConstraint(IEntity ie, ILogicEntityRoute iLogicEntityRoute, INode iNode, CostAdjuster iec, IEntityCostAssessor ieca, IPropertyProvider ipp, bool b) {
            int flag = b ? 1 : 0;
            EntityRestrictionResult restrictionResult = new EntityRestrictionResult();
            java.util.Map qualis = iLogicEntityRoute.getQualifications();
            IQualification quali;
            // An empty qualification map is treated the same as having no
            // TypeWithExpertiseQualification.
            if (qualis.isEmpty()) {
                quali = null;
            }
            else {
                quali = (IQualification)qualis.get(ikvm.@internal.ClassLiteral<TypeWithExpertiseQualification>.Value);
            }
            double delta;
            IViolation violation;
            // Missing qualification with required types: the whole node is charged at once.
            // Example: adjusted no-match cost 2000 and 3 types give 6000; with importance 2 and
            // importance weight 1 that becomes 12000.
            if (quali == null && !getTypes().isEmpty()) {
                delta = (double)iec.getAdjustedCost(iLogicEntityRoute, getNodeTypeNoMatchCost(ipp), 4);
                delta = (double)(delta * getTypes().size());
                delta = (double)(delta * iNode.getImportance() * ipp.getPropertyProviderHelper().getjOptWeightNodeImportance());
                iLogicEntityRoute.getRouteCostAndViolationController().setCostNodeType(iLogicEntityRoute.getRouteCostAndViolationController().getCostNodeType() + delta);
                // Counts one violation for the node, however many types are required.
                iLogicEntityRoute.getRouteCostAndViolationController().setNumConstraintViolations(iLogicEntityRoute.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
                iLogicEntityRoute.getRouteCostAndViolationController().setNumViolationsNodeType(iLogicEntityRoute.getRouteCostAndViolationController().getNumViolationsNodeType() + 1);
                iLogicEntityRoute.getRouteCostAndViolationController().addCost(delta);
                // The auto-filter collector is updated only when the property helper says global
                // auto-filtering is needed.
                if (ipp.getPropertyProviderHelper().isGlobalAutoFilterNecessary()) {
                    iNode.getAutoFilterViolationCollector().increaseConditionViolation();
                }
                if (flag != 0) {
                    violation = ViolationFactory.ConstraintNotSatisfied.copy();
                    ((IEntityRestrictionResult)restrictionResult).addViolation(violation);
                }
                return restrictionResult;
            }
            // Per-type pass. The two cost sums are kept across all types, and each addition is
            // scaled by node importance before it is added to the route.
            delta = 0f;
            double alternativeSuitablilityDelta = 0f;
            int violationPenalized = 0;
            java.util.Iterator typesOut = types.iterator();
            while (typesOut.hasNext()) {
                TypeWithExpertise expertiseToCheck = (TypeWithExpertise)typesOut.next();
                int hasViolation = 0;
                // A type the qualification violates takes the flat no-match cost, adjusted through
                // the cost adjuster.
                if (quali != null && TypeWithExpertise.hasViolation(((TypeWithExpertiseQualification)(object)quali).getTypes(), expertiseToCheck))
                {
                    delta = (double)(delta + iec.getAdjustedCost(iLogicEntityRoute, getNodeTypeNoMatchCost(ipp), 4));
                    delta = (double)(delta * iNode.getImportance());
                    iLogicEntityRoute.getRouteCostAndViolationController().setCostNodeType(iLogicEntityRoute.getRouteCostAndViolationController().getCostNodeType() + delta);
                    iLogicEntityRoute.getRouteCostAndViolationController().addCost(delta);
                    violationPenalized = 1;
                    hasViolation = 1;
                }
                // A satisfied type takes the expertise-gap cost instead, so each type adds exactly
                // one of the two costs.
                if (quali != null && hasViolation == 0) {
                    alternativeSuitablilityDelta = (double)(alternativeSuitablilityDelta + iec.getAdjustedCost(iLogicEntityRoute, getNodeTypeMatchCost(iNode, iLogicEntityRoute, ipp, ((TypeWithExpertiseQualification)(object)quali).getTypes(), expertiseToCheck), 4));
                    alternativeSuitablilityDelta = (double)(alternativeSuitablilityDelta * iNode.getImportance());
                    iLogicEntityRoute.getRouteCostAndViolationController().setCostNodeType(iLogicEntityRoute.getRouteCostAndViolationController().getCostNodeType() + alternativeSuitablilityDelta);
                    iLogicEntityRoute.getRouteCostAndViolationController().addCost(alternativeSuitablilityDelta);
                }
            }
            // However many types were violated, the node adds one to each violation counter.
            if (violationPenalized != 0) {
                iLogicEntityRoute.getRouteCostAndViolationController().setNumConstraintViolations(iLogicEntityRoute.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
                iLogicEntityRoute.getRouteCostAndViolationController().setNumViolationsNodeType(iLogicEntityRoute.getRouteCostAndViolationController().getNumViolationsNodeType() + 1);
            }
            if (violationPenalized != 0 && ipp.getPropertyProviderHelper().isGlobalAutoFilterNecessary()) {
                iNode.getAutoFilterViolationCollector().increaseConditionViolation();
            }
            // The violation is recorded only when the caller asked for it through b.
            if (flag != 0 && violationPenalized != 0) {
                violation = ViolationFactory.ConstraintNotSatisfied.copy();
                ((IEntityRestrictionResult)restrictionResult).addViolation(violation);
            }
            // A node with no violated type, including one with no required types, is reported to
            // the auto filter as a success.
            if (violationPenalized == 0 && ipp.getPropertyProviderHelper().isGlobalAutoFilterNecessary()) {
                iNode.getAutoFilterViolationCollector().increaseConditionNoViolation();
            }
            return restrictionResult;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string toString() {
            // Prints only the required types, in the list's own string form.
            return java.lang.Object.instancehelper_toString((object)types);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void addType(string str, double d) {
            // Defaults the flag to true.
            addType(str, d, true);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void addType(string str) {
            // Defaults the level to 0 and the flag to true.
            addType(str, 0f, true);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void addType(TypeWithExpertise twe) {
            // A null type is ignored rather than stored.
            if ((object)twe == null) {
                return;
            }
            types.add(twe);
        }
        
        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/typewithexpertise/TypeWithExpert" +
                "ise;>;)V")]
        public virtual void setTypes(java.util.List l) {
            // Stores the given list itself, so later addType calls append to the caller's list.
            types = l;
        }
        
        [HideFromJava]
        public static implicit operator java.io.Serializable(TypeWithExpertiseConstraint _this) {
            java.io.Serializable result = default(java.io.Serializable);
            result.__ref = _this;
            return result;
        }
        
        [HideFromJava]
        [SecurityCritical]
        protected virtual void GetObjectData(SerializationInfo info, StreamingContext context) {
            // Fills the SerializationInfo through the helper's writeObject, which the protected
            // constructor below reads back.
            ikvm.@internal.Serialization.writeObject(this, info);
        }
        
        void ISerializable.GetObjectData(SerializationInfo p0, StreamingContext p1) {
            // Routes the interface call to the virtual method so that subclasses can override it.
            this.GetObjectData(p0, p1);
        }
        
        [HideFromJava]
        protected TypeWithExpertiseConstraint(SerializationInfo info, StreamingContext context) {
            ikvm.@internal.Serialization.readObject(this, info);
        }
        
        [System.Serializable]
        [InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        [Signature("Ljava/lang/Enum<Lcom/draravan/jopt/member/unit/condition/typewithexpertise/TypeWithExpert" +
                "iseConstraint$SkillWithExpertiseCostModel;>;")]
        [SourceFile(null)]
        [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
        public sealed class SkillWithExpertiseCostModel : java.lang.Enum
        {
            
            /// <summary>
            /// Backing fields for the public properties below; they are set only in the static
            /// constructor.
            /// </summary>
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            internal static SkillWithExpertiseCostModel PenalizeHighDeltaModel;
            
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            internal static SkillWithExpertiseCostModel PenalizeLowDeltaModel;
            
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            internal static SkillWithExpertiseCostModel NoPenalizeModel;
            
            [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
            private static SkillWithExpertiseCostModel[] allValues;
            
            /// <summary>
            /// Has an empty body; calling it only makes sure the static constructor has run.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [SpecialName]
            public static void Initialize() {
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Signature("()V")]
            private SkillWithExpertiseCostModel(string str, int i) : 
                    base(str, i) {
                System.GC.KeepAlive(this);
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static SkillWithExpertiseCostModel[] values() {
                // Returns a copy, so callers cannot reorder or replace the shared array.
                return (SkillWithExpertiseCostModel[])allValues.Clone();
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static SkillWithExpertiseCostModel valueOf(string str) {
                // Looks up by exact constant name; an unknown name makes java.lang.Enum.valueOf
                // throw IllegalArgumentException.
                return (SkillWithExpertiseCostModel)java.lang.Enum.valueOf(ikvm.@internal.ClassLiteral<TypeWithExpertiseConstraint.SkillWithExpertiseCostModel>.Value, str);
            }
            
            static SkillWithExpertiseCostModel() {
                PenalizeHighDeltaModel = new SkillWithExpertiseCostModel("PENALIZE_MATCHING_SKILL_HIGH_DELTA", 0);
                PenalizeLowDeltaModel = new SkillWithExpertiseCostModel("PENALIZE_MATCHING_SKILL_LOW_DELTA", 1);
                NoPenalizeModel = new SkillWithExpertiseCostModel("NO_PENALIZE_MATCHING_SKILL", 2);
                allValues = new SkillWithExpertiseCostModel[] { PenalizeHighDeltaModel, PenalizeLowDeltaModel, NoPenalizeModel };
            }
            
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            public static SkillWithExpertiseCostModel PENALIZE_MATCHING_SKILL_HIGH_DELTA {
                
                [HideFromJava]
                get {
                    return PenalizeHighDeltaModel;
                }
            }
            
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            public static SkillWithExpertiseCostModel PENALIZE_MATCHING_SKILL_LOW_DELTA {
                
                [HideFromJava]
                get {
                    return PenalizeLowDeltaModel;
                }
            }
            
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            public static SkillWithExpertiseCostModel NO_PENALIZE_MATCHING_SKILL {
                
                [HideFromJava]
                get {
                    return NoPenalizeModel;
                }
            }

            [System.Serializable]
            [HideFromJava]
            public enum __Enum
            {
                PENALIZE_MATCHING_SKILL_HIGH_DELTA = 0,
                PENALIZE_MATCHING_SKILL_LOW_DELTA = 1,
                NO_PENALIZE_MATCHING_SKILL = 2,
            }
        }

        // Stream filter that keeps only binding-resource constraints; and, negate and or fall back
        // to the interface defaults.
        [SpecialName]
        private sealed class BindingResourceFilter : Predicate
        {
            
            internal BindingResourceFilter() {
            }
            
            bool Predicate.test(object constraint) {
                return TypeWithExpertiseConstraint.isBindingResourceConstraint((IConstraint)constraint);
            }

            [SpecialName]
            Predicate Predicate.and(Predicate other) {
                return Predicate.__DefaultMethods.and(this, other);
            }
            
            [SpecialName]
            Predicate Predicate.negate() {
                return Predicate.__DefaultMethods.negate(this);
            }
            
            [SpecialName]
            Predicate Predicate.or(Predicate other) {
                return Predicate.__DefaultMethods.or(this, other);
            }
        }

        // Stream mapper that casts each kept constraint to BindingResourceConstraint.
        [SpecialName]
        private sealed class BindingResourceSelector : Function
        {
            
            internal BindingResourceSelector() {
            }
            
            object Function.apply(object constraint) {
                return TypeWithExpertiseConstraint.toBindingResourceConstraint((IConstraint)constraint);
            }

            [SpecialName]
            Function Function.compose(Function other) {
                return Function.__DefaultMethods.compose(this, other);
            }
            
            [SpecialName]
            Function Function.andThen(Function other) {
                return Function.__DefaultMethods.andThen(this, other);
            }
        }
        
        // Stream filter bound to one resource, keeping the binding constraints that list it.
        [SpecialName]
        private sealed class ResourceBindingMatcher : Predicate
        {
            
            private readonly IResource resource;
            
            internal ResourceBindingMatcher(IResource iresource) {
                resource = iresource;
            }

            bool Predicate.test(object constraint) {
                return TypeWithExpertiseConstraint.isBoundToResource(resource, (BindingResourceConstraint)constraint);
            }
            
            [SpecialName]
            Predicate Predicate.and(Predicate other) {
                return Predicate.__DefaultMethods.and(this, other);
            }
            
            [SpecialName]
            Predicate Predicate.negate() {
                return Predicate.__DefaultMethods.negate(this);
            }
            
            [SpecialName]
            Predicate Predicate.or(Predicate other) {
                return Predicate.__DefaultMethods.or(this, other);
            }
        }
    }
}
