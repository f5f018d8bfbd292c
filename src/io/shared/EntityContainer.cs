using System;
using IKVM.Attributes;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.unassign;

namespace com.draravan.jopt.io.shared
{
	/// <summary>
	/// Bundles an entity with what is needed to rebuild its optimization: the validated
	/// properties, the node connector, the unassign manager and the details of the nodes that
	/// cannot be optimized. invokeOptimization takes these over from a running optimization.
	/// </summary>
	[Serializable]
	[Implements(new string[] { "com.draravan.jopt.io.shared.IEntityContainer" })]
	public class EntityContainer : java.lang.Object, IEntityContainer
	{
		private const long serialVersionUID = 1L;

		private IEntity entity;

		private java.util.Properties optimizationProperties;

		private string title;

		private INodeEdgeConnector nodeConnector;

		private INodeUnassigner unassignNodeManager;

		[Signature("Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
		private java.util.Map noneOptimizableNodDetails;

		public EntityContainer()
		{
			noneOptimizableNodDetails = new java.util.HashMap();
		}

		// The properties are the validated ones; the detail map is copied, the connector and the
		// unassign manager are shared with the optimization.
		public virtual void invokeOptimization(IOptimization io)
		{
			optimizationProperties = io.getPropertyProvider().getValidatedPropertiesAsProps();
			nodeConnector = io.getNodeConnector();
			unassignNodeManager = io.getUnassignNodeManager();
			noneOptimizableNodDetails = new java.util.HashMap(io.getNoneOptimizableElementsDetails());
		}

		public virtual void setEntity(IEntity ie)
		{
			entity = ie;
		}

		public virtual IEntity getEntity() => entity;

		public virtual java.util.Properties getOptimizationProperties() => optimizationProperties;

		public virtual void setOptimizationProperties(java.util.Properties p)
		{
			optimizationProperties = p;
		}

		public virtual string getTitle() => title;

		public virtual void setTitle(string str)
		{
			title = str;
		}

		// Usable once an entity, its properties, connector and unassign manager are present.
		public virtual bool validate()
		{
			return entity != null && optimizationProperties != null && nodeConnector != null && unassignNodeManager != null;
		}

		public virtual INodeEdgeConnector getNodeConnector() => nodeConnector;

		public virtual void setNodeConnector(INodeEdgeConnector inec)
		{
			nodeConnector = inec;
		}

		public virtual INodeUnassigner getUnassignNodeManager() => unassignNodeManager;

		public virtual void setUnassignNodeManager(INodeUnassigner inu)
		{
			unassignNodeManager = inu;
		}

		public virtual void setNoneOptimizableNodDetails(java.util.Map m)
		{
			noneOptimizableNodDetails = m == null ? new java.util.HashMap() : m;
		}

		public virtual java.util.Map getNoneOptimizableNodDetails() => noneOptimizableNodDetails;

		public override string toString()
		{
			return "EntityContainer [" + title + "] " + entity;
		}
	}
}
