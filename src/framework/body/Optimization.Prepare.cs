using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.body.scheme;
using com.draravan.jopt.framework.firstentitycreation.reassign;
using com.draravan.jopt.framework.inputplausibility;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.unassign;
using IKVM.Attributes;
using java.util;

namespace com.draravan.jopt.framework.body
{
	public partial class Optimization
	{
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/node/INode;>;)V")]
		public virtual void addReassignNodes(List l)
		{
			l.forEach(new NodeCollector(userReassignNodes));
		}

		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/resource/IResource;>;)V")]
		public virtual void addReassignResources(List l)
		{
			l.forEach(new ResourceCollector(userReassignResources));
		}

		/// <summary>
		/// Readies everything the run needs, in dependency order: the parts left unset get their
		/// defaults, the properties reach the provider, the scheme gets its assessor and algorithms,
		/// the licence is checked (an invalid one throws InvalidLicenceException), and the work
		/// entity is built (unless the user set one), extended by the reassign lists and checked
		/// for plausibility. Returns false when no usable entity results.
		/// </summary>
		[Throws(new[] { "com.draravan.jopt.framework.exception.caught.InvalidLicenceException" })]
		private bool prepareOptimizationStart()
		{
			if (getOptimizationScheme() == null)
			{
				setOptimizationScheme(new DefaultOptimizationScheme(this));
			}
			if (getUnassignNodeManager() == null)
			{
				setUnassignNodeManager(new NodeUnassigner(this));
			}
			if (getNodeConnector() == null)
			{
				setNodeConnector(new NodeEdgeConnector());
			}
			// The scheme's defaults go first, so the user's properties override them key by key.
			Properties properties = new Properties();
			getOptimizationScheme().getCustomDefaultProperties().ifPresent(new PropertiesMerger(properties));
			getUserProperties().ifPresent(new PropertiesMerger(properties));
			InvokeUserProperties(properties);
			// Legacy matrices replace the connector before the assessor is built around it.
			invokeCreateLegacyDistanceAndTimeMatrix();
			IPropertyProvider propertyProvider = getPropertyProvider();
			getOptimizationScheme().initAssessor(propertyProvider, getNodeConnector(), getUnassignNodeManager());
			getOptimizationScheme().create();
			validateLicense(this, jsonLic);
			getMainRunnable().SetSimulatedAnnealingRunMode(initialOptimizationModeSA);
			getMainRunnable().SetGeneticRunMode(initialOptimizationModeGE);
			IEntityCostAssessor costAssessor = getOptimizationScheme().getCostAssessor();
			if (!hasEntitySetByUser())
			{
				setWorkEntity(getOptimizationSetup().getEntityArranger().createEntity(propertyProvider, costAssessor, getUnassignNodeManager(), this));
			}
			IEntity entity = getWorkEntity();
			if (entity == null)
			{
				return false;
			}
			// The reassigner runs the plausibility check itself after adding the listed elements.
			Optional checkedEntity = getReassignNodes().isEmpty() && getReassignResources().isEmpty()
				? new InputPlausibilityValidator().Check(entity, propertyProvider, costAssessor, getUnassignNodeManager(), this)
				: new NodeReassigner().TryReassign(getReassignNodes(), getReassignResources(), entity, costAssessor, getUnassignNodeManager(), this);
			if (!checkedEntity.isPresent())
			{
				return false;
			}
			setWorkEntity((IEntity)checkedEntity.get());
			prepareAutoFilter();
			return true;
		}
	}
}
