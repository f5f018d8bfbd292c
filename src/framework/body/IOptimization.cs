/*
 * Describes one optimization run, which is also its own IOptimizationEventListener and so receives
 * error, status, warning, progress and result callbacks. Input goes in through the addElement
 * overloads, the bulk and reassign adders, the connector, scheme and entity setters, and the
 * license calls. A run starts with startRunSync, which takes a timeout, or startRunAsync, which
 * returns a CompletableFuture of IOptimizationResult. Afterwards the run exposes its elements,
 * routes and detail items, mostly looked up by string id.
 */
#pragma warning disable 109, 1591

namespace com.draravan.jopt.framework.body
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.draravan.jopt.framework.body.event.IOptimizationEventListener" })]
	public interface IOptimization : global::com.draravan.jopt.framework.body.@event.IOptimizationEventListener
	{
		// Paired with setOptimizationScheme below.
		global::com.draravan.jopt.framework.body.scheme.IOptimizationScheme getOptimizationScheme();
		
		global::com.draravan.jopt.framework.body.setup.IOptimizationSetup getOptimizationSetup();
		
		// The work entity has its own setter, setWorkEntity. The initial entity goes in through
		// the setInitialEntity overloads, setInitialEntityRenewAutoFilterControllers and
		// resetInitialEntity.
		global::com.draravan.jopt.member.bucket.entity.IEntity getWorkEntity();
		
		bool hasEntitySetByUser();
		
		// Read side of addReassignNodes; getReassignResources likewise pairs with
		// addReassignResources.
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/member/unit/node/INode;>;")]
		global::java.util.List getReassignNodes();
		
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/member/unit/resource/IResource;>;")]
		global::java.util.List getReassignResources();
		
		global::com.draravan.jopt.framework.body.@event.OptimizationEvents getOptimizationEvents();
		
		// These control calls return nothing. Any state change shows only through getters such as
		// isStopOptimization and getOptimizationStage, or through the listener callbacks.
		void proceed();
		
		void pause();
		
		void stopOptimization();
		
		void jumpToNextStage();
		
		void requestResult();
		
		// IOptimizationEventListener declares the same method with the same signature, so one
		// implementation serves both interfaces.
		void requestedAsynchronousOptimizationResult(global::com.draravan.jopt.framework.outcomewrapper.IOptimizationResult result);
		
		void setInitialEntity(global::com.draravan.jopt.member.bucket.entity.IEntity entity);
		
		void setInitialEntity(global::com.draravan.jopt.member.bucket.entity.IEntity entity, bool flag);
		
		void setThreadPrefix(global::System.String prefix);
		
		global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider getPropertyProvider();
		
		// Paired with getNodeConnector.
		void setNodeConnector(global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector connector);
		
		global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector getNodeConnector();
		
		// C# picks one of the addElement overloads from the argument's static type (INode,
		// IResource, Properties or IPillarNode), not from its runtime type.
		void addElement(global::com.draravan.jopt.member.unit.node.INode node);
		
		void addElement(global::com.draravan.jopt.member.unit.resource.IResource resource);
		
		void addElement(global::java.util.Properties properties);
		
		// Every license setter marked Obsolete sits beside the two setLicenseJSON overloads, which
		// are the only license setters here without that mark.
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		void setLicenceKey(global::System.String key);
		
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		void setLicense(global::com.draravan.jopt.framework.licensing.IRapotLicense license);
		
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		void setLicense(global::java.io.ObjectInputStream stream);
		
		// Declares java.io.IOException, as does setLicenseJSON taking a File.
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		void setLicense(global::java.io.File file);
		
		void addElement(global::com.draravan.jopt.member.unit.node.IPillarNode pillarNode);
		
		void setOptimizationScheme(global::com.draravan.jopt.framework.body.scheme.IOptimizationScheme scheme);
		
		global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm getCurrentOptimizationAlgo();
		
		void settleOptimization();
		
		global::com.draravan.jopt.member.unit.unassign.INodeUnassigner getUnassignNodeManager();
		
		void setUnassignNodeManager(global::com.draravan.jopt.member.unit.unassign.INodeUnassigner unassigner);
		
		// Obsolete start call. Like startRunSync and both startRunAsync overloads, it declares
		// InvalidLicenceException.
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "com.draravan.jopt.framework.exception.caught.InvalidLicenceException" })]
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		void startAsynchronousOptimizationRun();
		
		// Separate from getCoreVersion and getCoreVersionProperties further down.
		global::System.String getVersion();
		
		// Obsolete; takes a jagged array of Double rows, as does addTimeMatrix.
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		void addDistanceMatrix(global::System.Double[][] darr);
		
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		void addTimeMatrix(global::System.Double[][] darr);
		
		global::System.Int32 getOptimizationStage();
		
		// Read side of setThreadPrefix.
		global::System.String getThreadPrefix();
		
		bool isStopOptimization();
		
		void setWorkEntity(global::com.draravan.jopt.member.bucket.entity.IEntity entity);
		
		// Three element views (all, non-optimizable and optimizable), each a List of
		// IOptimizationElement.
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		global::java.util.List getAllElements();
		
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		global::java.util.List getNoneOptimizableElements();
		
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		global::java.util.List getOptimizableElements();
		
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;)Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		global::java.util.List getAllRoutesElements(global::System.String id);
		
		// Maps a string id to its ILogicRouteElementDetailItem. getNoneOptimizableNodDetail and
		// putNoneOptimizableNodDetail take the same id, and
		// cleanUpNoneOptimizableElementsDetailHolder takes a Set of such ids.
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
		global::java.util.Map getNoneOptimizableElementsDetails();
		
		global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem getNoneOptimizableNodDetail(global::System.String id);
		
		void putNoneOptimizableNodDetail(global::System.String id, global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem detailItem);
		
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/draravan/jopt/member/unit/node/INode;>;)V")]
		void addNodes(global::java.util.List nodes);
		
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/draravan/jopt/member/unit/resource/IResource;>;)V")]
		void addResources(global::java.util.List resources);
		
		// A 64-bit numeric id, separate from the string run ident passed to
		// setOptimizationRunIdent.
		global::System.Int64 getId();
		
		// Takes two OptimizationAlgorithmStart values; getCurrentOptimizationAlgo returns the
		// IOptimizationAlgorithm side.
		void setOptimizationAlgorithmStart(global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmStart firstStart, global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmStart secondStart);
		
		// Besides InvalidLicenceException, it declares InterruptedException, ExecutionException
		// and TimeoutException, the checked exceptions of Future.get with a timeout.
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "com.draravan.jopt.framework.exception.caught.InvalidLicenceException", "java.lang.InterruptedException", "java.util.concurrent.ExecutionException", "java.util.concurrent.TimeoutException" })]
		global::com.draravan.jopt.framework.outcomewrapper.IOptimizationResult startRunSync(global::System.Int64 timeout, global::java.util.concurrent.TimeUnit unit);
		
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "com.draravan.jopt.framework.exception.caught.InvalidLicenceException" })]
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/concurrent/CompletableFuture<Lcom/draravan/jopt/framework/outcomewrapper/IOptimizationResult;>;")]
		global::java.util.concurrent.CompletableFuture startRunAsync();
		
		void setInitialEntityRenewAutoFilterControllers(global::com.draravan.jopt.member.bucket.entity.IEntity entity);
		
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Ljava/lang/Double;>;)V")]
		void setAutoFilterExecutionSchedule(global::java.util.List schedule);
		
		// Returns an Optional of Properties, like getUserEntityCoreBuildOptions, so both can come
		// back empty.
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/util/Properties;>;")]
		global::java.util.Optional getUserProperties();
		
		bool cleanUpOptimization();
		
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/Set<Ljava/lang/String;>;)V")]
		void cleanUpNoneOptimizableElementsDetailHolder(global::java.util.Set ids);
		
		global::java.util.Properties getCoreVersionProperties();
		
		global::System.String getCoreVersion();
		
		void setUserEntityCoreBuildOptions(global::java.util.Properties options);
		
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/util/Properties;>;")]
		global::java.util.Optional getUserEntityCoreBuildOptions();
		
		// Two overloads look up the first matching ILogicEntityRoute, one by string id and one by
		// INode, and each returns an Optional.
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;)Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		global::java.util.Optional getFirstMatchingRoute(global::System.String id);
		
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/member/unit/node/INode;)Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		global::java.util.Optional getFirstMatchingRoute(global::com.draravan.jopt.member.unit.node.INode node);
		
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		global::java.util.List getAnchoredRoutes();
		
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/draravan/jopt/member/unit/node/INode;>;)V")]
		void addReassignNodes(global::java.util.List nodes);
		
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/draravan/jopt/member/unit/resource/IResource;>;)V")]
		void addReassignResources(global::java.util.List resources);
		
		// Obsolete async start that also takes an ObjectInputStream; the startRunAsync without
		// that mark takes no arguments.
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "com.draravan.jopt.framework.exception.caught.InvalidLicenceException" })]
		[global::System.Obsolete]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/io/ObjectInputStream;)Ljava/util/concurrent/CompletableFuture<Lcom/draravan/jopt/framework/outcomewrapper/IOptimizationResult;>;")]
		[global::java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		global::java.util.concurrent.CompletableFuture startRunAsync(global::java.io.ObjectInputStream stream);
		
		void setLicenseJSON(global::System.String json);
		
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
		void setLicenseJSON(global::java.io.File file);
		
		// Returns nothing; the onProgress overloads of IOptimizationEventListener are the declared
		// progress callbacks.
		void requestProgress();
		
		// Takes an OutputStream and an id. The overload below adds a Duration and declares
		// TimeoutException.
		void requestExportState(global::java.io.OutputStream output, global::System.String id);
		
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "java.util.concurrent.TimeoutException" })]
		void requestExportState(global::java.io.OutputStream output, global::System.String id, global::java.time.Duration timeout);
		
		void resetInitialEntity();
		
		// Looks up by string id and returns an Optional of IOptimizationElement. The overload with
		// a bool and getUnassignedElement share this shape.
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		global::java.util.Optional getOptimizationElement(global::System.String id);
		
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;Z)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		global::java.util.Optional getOptimizationElement(global::System.String id, bool flag);
		
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		global::java.util.Optional getUnassignedElement(global::System.String id);
		
		// Returns bool, as does setOptimizationCreator. getOptimizationCreator returns an Optional
		// of String, while getOptimizationRunIdent returns a String directly.
		bool setOptimizationRunIdent(global::System.String ident);
		
		global::System.String getOptimizationRunIdent();
		
		bool setOptimizationCreator(global::System.String creator);
		
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/lang/String;>;")]
		global::java.util.Optional getOptimizationCreator();
		
		// The only member here that hands an exception object to the run; it takes a
		// System.Exception.
		void handleOnErrorInterruptionState(global::System.Exception error);
	}
}
