/*
 * Shared base for optimization schemes: it holds the optimization (required, non-null), the cost
 * assessor, the auto filter, the ordered algorithm list and optional custom default properties.
 * initAssessor gathers four restriction lists from overridable getters and builds an
 * EntityCostAssessor from them. It then gives the optimization to the assessor's helper and builds
 * an AutoFilterStep from the new assessor. Subclasses implement create to fill the algorithm list
 * and may override the getters to change which restrictions the assessor receives. Custom
 * restrictions attached while no assessor is set are ignored.
 */
using IKVM.Attributes;
using java.lang;
using java.util;
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.unit.nodeedge;

namespace com.draravan.jopt.framework.body.scheme
{
	public abstract class OptimizationSchemeBase : Object, IOptimizationScheme
	{
		/// <summary>
		/// Set once by the constructor, which rejects null.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IOptimization optimization;

		/// <summary>
		/// Null until setOptimizationAlgorithms is called, usually from a subclass's create.
		/// </summary>
		[Signature("Ljava/util/List<Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;>;")]
		private List orderedOptimizationAlgorithms;

		/// <summary>
		/// Null until initAssessor or setCostAssessor runs; the attach methods and the default
		/// algorithms read it through getCostAssessor.
		/// </summary>
		private IEntityCostAssessor ca;

		private com.draravan.jopt.member.unit.filter.auto.IAutoFilterPostStepManager myAutoFiter;

		/// <summary>
		/// Null means no custom defaults; getCustomDefaultProperties turns that into an empty
		/// Optional.
		/// </summary>
		private Properties customDefaultProperties;

		[HideFromJava]
		public abstract void create();

		/// <summary>
		/// Default job-level restrictions: a present Optional holding a fresh list with one
		/// EntityCostRestriction.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/member/unit/nodeedge/INodeEdgeConnector;)Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/assessment/costassessorrestriction/joblevel/IEntityCostAssessorJobRestriction;>;>;")]
		public virtual Optional getAssessorJobRestrictions(IPropertyProvider ipp, INodeEdgeConnector inec)
		{
			ArrayList arrayList = new ArrayList();
			arrayList.add(new com.draravan.jopt.assessment.costassessorrestriction.joblevel.EntityRestrictions.EntityCostRestriction(ipp));
			return Optional.of(arrayList);
		}

		/// <summary>
		/// Default multi-route restrictions: a present Optional with one
		/// EntityWorkingHourRestriction.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/member/unit/nodeedge/INodeEdgeConnector;)Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/assessment/costassessorrestriction/WorkingHour/IEntityWorkingHourRestriction;>;>;")]
		public virtual Optional getAssessorMultiRouteRestrictions(IPropertyProvider ipp, INodeEdgeConnector inec)
		{
			ArrayList arrayList = new ArrayList();
			arrayList.add(new com.draravan.jopt.assessment.costassessorrestriction.WorkingHour.EntityWorkingHourRestriction(ipp));
			return Optional.of(arrayList);
		}

		/// <summary>
		/// Default node-level restrictions: eight entries in this order, each built from ipp;
		/// NodeRestrictionEvaluator is the only one also given inec.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/member/unit/nodeedge/INodeEdgeConnector;)Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/assessment/costassessorrestriction/nodelevel/IEntityCostAssesorNodeRestriction;>;>;")]
		public virtual Optional getAssessorNodeRestrictions(IPropertyProvider ipp, INodeEdgeConnector inec)
		{
			ArrayList arrayList = new ArrayList();
			arrayList.add(new com.draravan.jopt.assessment.costassessorrestriction.nodelevel.EntityNodeCostRestriction(ipp));
			arrayList.add(new com.draravan.jopt.assessment.costassessorrestriction.nodelevel.CapacityRestriction(ipp));
			arrayList.add(new com.draravan.jopt.assessment.costassessorrestriction.nodelevel.LoadCapacityNodeRestriction(ipp));
			arrayList.add(new com.draravan.jopt.assessment.costassessorrestriction.nodelevel.NodeImportanceRestriction(ipp));
			arrayList.add(new com.draravan.jopt.assessment.costassessorrestriction.nodelevel.a.ConstraintNodeRestriction(ipp));
			arrayList.add(new com.draravan.jopt.assessment.costassessorrestriction.nodelevel.ResourceRadiusRestriction(ipp));
			arrayList.add(new com.draravan.jopt.assessment.costassessorrestriction.a.NodeRestrictionEvaluator(ipp, inec));
			arrayList.add(new com.draravan.jopt.assessment.costassessorrestriction.nodelevel.ZoneCodeCrossingRestriction(ipp));
			return Optional.of(arrayList);
		}

		/// <summary>
		/// Default route-level restrictions: ten entries in this order, each built from ipp alone.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/member/unit/nodeedge/INodeEdgeConnector;)Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/assessment/costassessorrestriction/routelevel/IEntityCostAssessorRouteRestriction;>;>;")]
		public virtual Optional getAssessorRouteRestrictions(IPropertyProvider ipp, INodeEdgeConnector inec)
		{
			ArrayList arrayList = new ArrayList();
			arrayList.add(new com.draravan.jopt.assessment.costassessorrestriction.routelevel.RouteDistanceRestriction(ipp));
			arrayList.add(new com.draravan.jopt.assessment.costassessorrestriction.routelevel.RouteRestrictionAssessor(ipp));
			arrayList.add(new com.draravan.jopt.assessment.costassessorrestriction.routelevel.CapacityRestriction(ipp));
			arrayList.add(new com.draravan.jopt.assessment.costassessorrestriction.routelevel.FixCostRouteRestriction(ipp));
			arrayList.add(new com.draravan.jopt.assessment.costassessorrestriction.routelevel.ElementCountCompactnessRestriction(ipp));
			arrayList.add(new com.draravan.jopt.assessment.costassessorrestriction.routelevel.ColorCapacityRouteRestriction(ipp));
			arrayList.add(new com.draravan.jopt.assessment.costassessorrestriction.routelevel.DepotLoadCostRestriction(ipp));
			arrayList.add(new com.draravan.jopt.assessment.costassessorrestriction.routelevel.variance.RoutePatternRestriction(ipp));
			arrayList.add(new com.draravan.jopt.assessment.costassessorrestriction.routelevel.JointVisit.JointVisitRouteRestriction(ipp));
			arrayList.add(new com.draravan.jopt.assessment.costassessorrestriction.routelevel.ProductionCostRouteRestriction(ipp));
			return Optional.of(arrayList);
		}

		public virtual IEntityCostAssessor getCostAssessor()
		{
			return ca;
		}

		public virtual IOptimization getOptimization()
		{
			return optimization;
		}

		public virtual void setAutoFilter(com.draravan.jopt.member.unit.filter.auto.IAutoFilterPostStepManager autoFilter)
		{
			myAutoFiter = autoFilter;
		}

		public virtual void setCostAssessor(IEntityCostAssessor ieca)
		{
			ca = ieca;
		}

		/// <summary>
		/// Throws IllegalStateException when io is null, so getOptimization never returns null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal OptimizationSchemeBase(IOptimization io)
			: base()
		{
			customDefaultProperties = null;
			if (io == null)
			{
				string text = "Optimization cannot be null.";
				throw new IllegalStateException(text);
			}
			optimization = io;
		}

		/// <summary>
		/// Empty hook that DefaultOptimizationScheme.create calls after storing its algorithm list.
		/// </summary>
		public virtual void postCreate()
		{
		}

		[Signature("()Ljava/util/List<Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;>;")]
		public virtual List getOptimizationAlgorithms()
		{
			return orderedOptimizationAlgorithms;
		}

		public virtual com.draravan.jopt.member.unit.filter.auto.IAutoFilterPostStepManager getAutoFilter()
		{
			return myAutoFiter;
		}

		/// <summary>
		/// Stores the given list itself, so later changes the caller makes to it show through
		/// getOptimizationAlgorithms.
		/// </summary>
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;>;)V")]
		public virtual void setOptimizationAlgorithms(List l)
		{
			orderedOptimizationAlgorithms = l;
		}

		/// <summary>
		/// The restriction getters run first so that overrides shape the assessor; the auto filter
		/// is built after setCostAssessor because it reads getCostAssessor. Calling this again
		/// replaces both the assessor and the filter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void initAssessor(IPropertyProvider ipp, INodeEdgeConnector inec, com.draravan.jopt.member.unit.unassign.INodeUnassigner inu)
		{
			Optional assessorNodeRestrictions = getAssessorNodeRestrictions(ipp, inec);
			Optional assessorRouteRestrictions = getAssessorRouteRestrictions(ipp, inec);
			Optional assessorMultiRouteRestrictions = getAssessorMultiRouteRestrictions(ipp, inec);
			Optional assessorJobRestrictions = getAssessorJobRestrictions(ipp, inec);
			com.draravan.jopt.assessment.costassessor.EntityCostAssessor.InitializeClassState();
			// The fourth constructor argument is always passed as Optional.empty() here.
			setCostAssessor(new com.draravan.jopt.assessment.costassessor.EntityCostAssessor(ipp, inec, inu, Optional.empty(), assessorNodeRestrictions, assessorRouteRestrictions, assessorMultiRouteRestrictions, assessorJobRestrictions));
			getCostAssessor().getEntityCostAssessorHelper().SetOptimization(getOptimization());
			com.draravan.jopt.member.unit.filter.auto.AutoFilterStep.Noop();
			setAutoFilter(new com.draravan.jopt.member.unit.filter.auto.AutoFilterStep(getCostAssessor(), getOptimization()));
		}

		/// <summary>
		/// Does nothing when no cost assessor is set yet, so call it after initAssessor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void attachCustomNodeLevelRestriction(com.draravan.jopt.assessment.costassessorrestriction.nodelevel.custom.ICustomNodeLevelRestriction icnlr)
		{
			if (getCostAssessor() != null)
			{
				getCostAssessor().attachCustomNodeLevelRestriction(icnlr);
			}
		}

		/// <summary>
		/// Does nothing when no cost assessor is set yet, so call it after initAssessor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void attachCustomRouteLevelRestriction(com.draravan.jopt.assessment.costassessorrestriction.routelevel.custom.ICustomRouteLevelRestriction icrlr)
		{
			if (getCostAssessor() != null)
			{
				getCostAssessor().attachCustomRouteLevelRestriction(icrlr);
			}
		}

		public virtual void setCustomDefaultProperties(Properties p)
		{
			customDefaultProperties = p;
		}

		/// <summary>
		/// Empty when no properties were set or setCustomDefaultProperties was given null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Ljava/util/Properties;>;")]
		public virtual Optional getCustomDefaultProperties()
		{
			return Optional.ofNullable(customDefaultProperties);
		}
	}
}
