/*
 * Holds the state of a single optimization run and drives it. Callers add nodes, resources and
 * properties, or pass in a ready entity, and then start the run once. Starting prepares the input,
 * executes a runner on a dedicated fork-join pool, and returns a future that pairs a job-done
 * signal with the result completion from the events holder. While the run is active, pause,
 * proceed, stop, stage-jump, progress and result requests go to whichever algorithm the runner
 * reports as current, and do nothing when there is none. Element and route lookups read the work
 * entity when one is set. Without it, id lookups and getAllElements fall back to the setup's
 * entity arranger, and the other route and element queries return empty results.
 */
using com.draravan.jopt.config.convert;
using com.draravan.jopt.config.serialize;
using com.draravan.jopt.framework.body.buildinfo;
using com.draravan.jopt.framework.body.@event;
using com.draravan.jopt.framework.body.scheme;
using com.draravan.jopt.framework.body.setup;
using com.draravan.jopt.framework.codedefinition;
using com.draravan.jopt.framework.exception.caught;
using com.draravan.jopt.framework.firstentitycreation;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.framework.licensing;
using com.draravan.jopt.framework.Licensing;
using com.draravan.jopt.framework.outcomewrapper;
using com.draravan.jopt.framework.stream.info.autofilter;
using com.draravan.jopt.io;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.EdgeConnections;
using com.draravan.jopt.member.unit.filter.auto;
using com.draravan.jopt.member.unit.filter.auto.reason;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.member.unit.unassign;
using com.draravan.jopt.revision.algorithm;
using io.reactivex.rxjava3.core;
using IKVM.Attributes;
using ikvm.runtime;
using ikvm.@internal;
using java.io;
using java.lang;
using java.lang.reflect;
using java.nio.file;
using java.nio.charset;
using java.time;
using java.time.temporal;
using java.util;
using java.util.concurrent;
using java.util.function;
using java.util.stream;
using org.apache.logging.log4j;
using System.Runtime.CompilerServices;
using Logger = org.apache.logging.log4j.Logger;
using ObsoleteAttribute = System.ObsoleteAttribute;

namespace com.draravan.jopt.framework.body
{
	[Implements(new[] { "com.draravan.jopt.framework.body.IOptimization" })]
	[SourceFile(null)]
	public partial class Optimization : Object, IOptimization, IOptimizationEventListener
	{
		// The setup is linked back to this instance and stored before create() runs, so create()
		// sees a setup that already points at this optimization. The runner and the job-done
		// future are built last because both take this fully wired instance.
		public Optimization(IOptimizationSetup ios, OptimizationEvents oe)
		{
			myThreadFactory = new WorkerThreadFactory(this);
			ios.setOptimization(this);
			setOptimizationSetup(ios);
			optimizationEvents = oe;
			getOptimizationSetup().create();
			mainThread = new OptimizationRunner(this);
			// Errors handed to this consumer reach the setup's uncaught-exception handler through
			// HandleUncaughtError, reported against the current thread.
			global::io.reactivex.rxjava3.functions.Consumer errorHandler = new UncaughtErrorHandler(this);
			// startRunAsync combines this future with the result completion, and refuses to start
			// the pool when it is null.
			jobDoneFuture = OptimizationEventDispatcher.CreateJobDoneFuture(this, oe, errorHandler);
		}

		// Picks the overload by runtime type: a node that is also an IPillarNode goes through the
		// pillar overload. Both paths end in the arranger, but they reach different static
		// overloads of addOptimizationElement.
		public virtual void addElement(INode @in)
		{
			if (@in is IPillarNode)
			{
				addElement((IPillarNode)@in);
			}
			else
			{
				getOptimizationSetup().getEntityArranger().addOptimizationElement(@in);
			}
		}

		public virtual void addElement(IPillarNode ipn)
		{
			getOptimizationSetup().getEntityArranger().addOptimizationElement(ipn);
		}

		public virtual void addElement(IResource ir)
		{
			getOptimizationSetup().getEntityArranger().addOptimizationElement(ir);
		}

		// Calls addElement for each item in list order, casting each one to INode. A non-node item
		// therefore fails the cast partway through, after the earlier items have already been
		// added.
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/node/INode;>;)V")]
		public virtual void addNodes(List l)
		{
			l.forEach(new NodeAdder(this));
		}

		// Same pattern as addNodes: each item is cast to IResource and added in list order.
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/resource/IResource;>;)V")]
		public virtual void addResources(List l)
		{
			l.forEach(new ResourceAdder(this));
		}

		// Returns false at once when the manager reports no license. Otherwise it streams a status
		// with the expiry date, using empty text when there is none. When an expiry date exists it
		// also warns if fewer than WARN_LICENSE_EXPIRE_SOON_NUM_DAYS days remain. For example, an
		// expiry 12 days ahead gives daysLeft 12, which is below 30, so the warning is sent. The
		// method still returns true in that case.
		[Throws(new[] { "com.draravan.jopt.framework.exception.caught.InvalidLicenceException" })]
		[Obsolete]
		[DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		private bool checkLicense()
		{
			if (!getLicenseManager().IsLicensed())
			{
				return false;
			}
			string expiryText = "";
			if (getLicenseManager().GetExpiryDate() != null)
			{
				expiryText = getLicenseManager().GetExpiryDate().toString();
			}
			getOptimizationSetup().getPropertyProvider().getStatusStreamer().stream(StatusCode.LicenseValidCode, "Expiry date: " + expiryText);
			if (getLicenseManager().GetExpiryDate() != null)
			{
				LocalDate today = LocalDate.now();
				// DAYS.between counts whole days from today to the expiry date, so the value turns
				// negative once the date has passed, and a past date also triggers the warning.
				long daysLeft = ChronoUnit.DAYS.between(today, (Temporal)getLicenseManager().GetExpiryDate());
				if (daysLeft < WARN_LICENSE_EXPIRE_SOON_NUM_DAYS)
				{
					getOptimizationSetup().getPropertyProvider().getWarningStreamer().stream(WarningCode.LicenseExpiringWarningCode, "Your license expires in " + daysLeft + " days");
				}
			}
			return true;
		}

		public virtual Properties getCoreVersionProperties()
		{
			return myVersionHelper.GetProperties();
		}

		// Null until the runner has an algorithm in hand; the control methods below check for null
		// before forwarding.
		public virtual IOptimizationAlgorithm getCurrentOptimizationAlgo()
		{
			return getMainRunnable().GetCurrentAlgorithm();
		}

		[Obsolete]
		[DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		private ILicenseManager getLicenseManager()
		{
			return myLicenseManager;
		}

		private OptimizationRunner getMainRunnable()
		{
			return mainThread;
		}

		public virtual INodeEdgeConnector getNodeConnector()
		{
			return nodeConnector;
		}

		// Returns the live map, not a copy, so callers share state with the synchronized put and
		// clean-up methods.
		[Signature("()Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
		[MethodImpl(MethodImplOptions.Synchronized)]
		protected internal virtual Map getNoneOptimizableElementsDetailHolder()
		{
			return noneOptimizableElementsDetailHolder;
		}

		// Once a work entity exists, only that entity is searched, even if it holds no match.
		// Without one, the arranger's nodes, then pillars, then resources are searched, and the
		// first set with a match wins. The result is empty when the arranger is null or nothing
		// matches.
		[Signature("(Ljava/lang/String;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		public virtual Optional getOptimizationElement(string str)
		{
			if (getWorkEntity() != null)
			{
				return getWorkEntity().getElement(str);
			}
			IEntityArranger arranger = getOptimizationSetup().getEntityArranger();
			if (arranger != null)
			{
				// Ids are compared with Java string equals, so matching is exact and
				// case-sensitive. With duplicate ids in one set, findAny may return any of them.
				Optional element = arranger.getNodesSet().stream().filter(new ElementIdMatcher(str)).findAny();
				if (element.isPresent())
				{
					return element;
				}
				// Pillars and resources are mapped to IOptimizationElement so that all three
				// branches yield the same Optional element type.
				element = arranger.getPillars().stream().filter(new PillarIdMatcher(str)).map(new PillarToElementMapper()).findAny();
				if (element.isPresent())
				{
					return element;
				}
				element = arranger.getResourcesSet().stream().filter(new ResourceIdMatcher(str)).map(new ResourceToElementMapper()).findAny();
				if (element.isPresent())
				{
					return element;
				}
			}
			return Optional.empty();
		}

		public virtual OptimizationEvents getOptimizationEvents()
		{
			return optimizationEvents;
		}

		public virtual IOptimizationScheme getOptimizationScheme()
		{
			return optimizationScheme;
		}

		public virtual IOptimizationSetup getOptimizationSetup()
		{
			return optimizationSetup;
		}

		public virtual IPropertyProvider getPropertyProvider()
		{
			return getOptimizationSetup().getPropertyProvider();
		}

		public virtual INodeUnassigner getUnassignNodeManager()
		{
			return unassignNodeManager;
		}

		// The unassign manager is null until setUnassignNodeManager is called, and until then this
		// lookup returns empty.
		[Signature("(Ljava/lang/String;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		public virtual Optional getUnassignedElement(string str)
		{
			if (getUnassignNodeManager() != null)
			{
				return getUnassignNodeManager().getUnassignedFirstNodeById(str);
			}
			return Optional.empty();
		}

		// Wraps the properties stored by addElement(Properties); the result is empty when none
		// were given or null was stored.
		[Signature("()Ljava/util/Optional<Ljava/util/Properties;>;")]
		public virtual Optional getUserProperties()
		{
			if (userProperties == null)
			{
				return Optional.empty();
			}
			return Optional.of(userProperties);
		}

		// Builds a framed text block of build info. str1 becomes the heading, and str2 is
		// prepended to each property key. For example, with prefix "x." the tag is read from key
		// "x.git.closest.tag.name". A missing key shows up as the text "null", because Java's
		// StringBuilder appends a null string that way.
		public virtual string getVersionForStatus(string str1, string str2, Properties p)
		{
			StringBuilder report = new StringBuilder();
			report.append("\n\n====================================================================================");
			report.append("\n").append(str1).append(":");
			report.append("\n===================");
			report.append(" \nClosest Git Tag   : ").append(p.getProperty(str2 + "git.closest.tag.name"));
			report.append(" \nBuildtime (UTC)   : ").append(p.getProperty(str2 + "build.time.utc"));
			report.append(" \nGit short desc.   : ").append(p.getProperty(str2 + "git.commit.id.describe-short"));
			report.append(" \nGit commit abbrev : ").append(p.getProperty(str2 + "git.commit.id.abbrev"));
			report.append("\n====================================================================================\n");
			return report.toString();
		}

		public virtual IEntity getWorkEntity()
		{
			return workEntity;
		}

		// Only sets the interrupt flag on the calling thread; the exception itself is not
		// inspected.
		public virtual void handleOnErrorInterruptionState(System.Exception t)
		{
			Thread.currentThread().interrupt();
		}

		// Does nothing unless the legacy wrapper reports itself initialized. When it does, a
		// deprecation warning is streamed if a warning streamer exists. The wrapper is then fed
		// the work entity if one is set, or the arranger otherwise, and its connector replaces the
		// current node connector. setNodeConnector throws if the wrapper returns null.
		private void invokeCreateLegacyDistanceAndTimeMatrix()
		{
			if (myMatrixLegacyWrapper.IsInitialized())
			{
				if (getOptimizationSetup().getPropertyProvider().getWarningStreamer() != null)
				{
					getOptimizationSetup().getPropertyProvider().getWarningStreamer().stream(WarningCode.MatrixIsDeprecatedCode, "");
				}
				if (getWorkEntity() != null)
				{
					myMatrixLegacyWrapper.SetEntity(getWorkEntity());
					setNodeConnector(myMatrixLegacyWrapper.GetConnector());
				}
				else
				{
					myMatrixLegacyWrapper.SetEntityArranger(getOptimizationSetup().getEntityArranger());
					setNodeConnector(myMatrixLegacyWrapper.GetConnector());
				}
			}
		}

		[Obsolete]
		[DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		private void invokeLicense(ObjectInputStream ois)
		{
			getLicenseManager().ReadLicense(ois);
		}

		// Identity mapping: the resource itself is returned, viewed as an element.
		private static IOptimizationElement ResourceToElement(IResource resource)
		{
			return resource;
		}

		// Exact, case-sensitive id comparison used by ElementIdMatcher; HasPillarId and
		// HasResourceId below do the same for their types.
		private static bool HasElementId(string id, IOptimizationElement element)
		{
			return String.instancehelper_equals(element.getId(), id);
		}

		private static bool HasPillarId(string id, IPillarNode pillar)
		{
			return String.instancehelper_equals(((IOptimizationElement)pillar).getId(), id);
		}

		private static IOptimizationElement PillarToElement(IPillarNode pillar)
		{
			return pillar;
		}

		private static bool HasResourceId(string id, IResource resource)
		{
			return String.instancehelper_equals(((IOptimizationElement)resource).getId(), id);
		}

		// Lets the pool's default factory build the thread, then renames it to threadPrefix +
		// mainThreadPrefix + pool index. With the default fields, the worker at pool index 2 is
		// named threadPrefix followed by "main2". The prefix is read each time a worker is
		// created.
		private ForkJoinWorkerThread CreateWorkerThread(ForkJoinPool pool)
		{
			ForkJoinWorkerThread thread = ForkJoinPool.defaultForkJoinWorkerThreadFactory.newThread(pool);
			((Thread)thread).setName(new StringBuilder().append(threadPrefix).append(mainThreadPrefix).append(thread.getPoolIndex()).toString());
			return thread;
		}

		// Forwards the error to the setup's uncaught-exception handler, reporting the current
		// thread as its source.
		[Throws(new[] { "java.lang.Throwable" })]
		private void HandleUncaughtError(System.Exception error)
		{
			getOptimizationSetup().getUncaughtExceptionHandler().uncaughtException(Thread.currentThread(), error);
		}

		// Casts both the key and the value to string, so a non-string entry fails the cast.
		private static void SetPropertyEntry(Properties properties, object key, object value)
		{
			properties.setProperty((string)key, (string)value);
		}

		private void InvokeUserProperties(Properties properties)
		{
			getOptimizationSetup().getPropertyProvider().invokeUserProperties(properties);
		}

		// Writes this optimization to the stream through a BZip2JsonOptimizationIO writer, using
		// ExportTarget.of(this). The request code is returned whether or not the write succeeded.
		// On a convert, serialization or IO failure the error is logged, passed to the handler
		// when one is set, and the current thread is interrupted.
		private string WriteExportState(OutputStream output, string requestCode)
		{
			IOptimizationIO exporter = new BZip2JsonOptimizationIO();
			try
			{
				exporter.write(output, ExportTarget.of(this));
				return requestCode;
			}
			catch (System.Exception cause) when (cause is ConvertException || cause is SerializationException || cause is IOException)
			{
				// The fatal log entry is written in both branches; the handler call is added only
				// when a handler exists.
				if (getOptimizationSetup().getUncaughtExceptionHandler() != null)
				{
					errorlogger.fatal(Throwable.instancehelper_getMessage(cause), cause);
					getOptimizationSetup().getUncaughtExceptionHandler().uncaughtException(Thread.currentThread(), cause);
				}
				else
				{
					errorlogger.fatal(Throwable.instancehelper_getMessage(cause), cause);
				}
				// Marks the thread that ran the supplier as interrupted, which is either a
				// supplyAsync thread or a thread of the running algorithm.
				Thread.currentThread().interrupt();
				return requestCode;
			}
		}

		// Serves as the whenComplete action on the result completion. The pool is shut down once
		// the result completes, whether normally or with an error, and the result and error are
		// ignored. Per ForkJoinPool.shutdown, tasks already submitted still run, but new ones are
		// refused.
		private static void ShutdownPool(ForkJoinPool pool, IOptimizationResult result, System.Exception error)
		{
			pool.shutdown();
		}

		// Combiner for thenCombine: the job-done future carries no value, so only the optimization
		// result is passed on.
		private static IOptimizationResult SelectResult(Void done, IOptimizationResult result)
		{
			return result;
		}

		// Empty hook; requestExportState calls it directly when the request-code subject has
		// already completed.
		public virtual void onRequestCodeExecutionDone(string str)
		{
		}

		// Streams a status holding the core library's build info, read with the key prefix under
		// which those properties are stored.
		public virtual void prePreparation()
		{
			getOptimizationSetup().getPropertyProvider().getStatusStreamer().stream(StatusCode.VersionCode, getVersionForStatus("Core lib version", "jopt.core.", getCoreVersionProperties()));
		}

		// Skipped when the scheme has no auto filter, and requires a scheme to be set. Otherwise
		// the work entity goes to the filter only when tryRenewAutoFilterController is set, and a
		// user schedule is applied only when one was given. ReleaseEntity runs whenever the filter
		// exists, even if ProcessEntity did not run.
		private void prepareAutoFilter()
		{
			IAutoFilterPostStepManager autoFilter = getOptimizationScheme().getAutoFilter();
			if (autoFilter != null)
			{
				if (tryRenewAutoFilterController)
				{
					getOptimizationScheme().getAutoFilter().ProcessEntity(getWorkEntity());
				}
				if (hasUserAutoFilterExectuionList)
				{
					autoFilter.ProcessQuotients(userExecutionList);
				}
				getOptimizationScheme().getAutoFilter().ReleaseEntity(getWorkEntity());
			}
		}

		// Takes one of two paths. If the result future is done or no algorithm is running, the
		// export runs now through supplyAsync, and this thread blocks for up to d. The returned
		// request code is then emitted on the request-code subject, or passed straight to
		// onRequestCodeExecutionDone once that subject has completed. Otherwise the supplier is
		// handed to the running algorithm and this method returns without waiting. Interruption,
		// failure and timeout are all logged, passed to the handler if one is set, and end with
		// the calling thread interrupted.
		[Throws(new[] { "java.util.concurrent.TimeoutException" })]
		public virtual void requestExportState(OutputStream os, string str, Duration d)
		{
			// Converts d to milliseconds; Duration.toMillis throws ArithmeticException for
			// durations too large for a long.
			long num = d.toMillis();
			Supplier supplier = new ExportStateSupplier(this, os, str);
			// Before the start or after the result is in, there is no algorithm to schedule the
			// export, so it must run here.
			if (optimizationEvents.resultFuture().isDone() || getCurrentOptimizationAlgo() == null)
			{
				CompletableFuture completableFuture = CompletableFuture.supplyAsync(supplier);
				try
				{
					// get waits at most num milliseconds. A timeout does not cancel the export,
					// which may keep writing to the stream afterwards.
					string text = (string)completableFuture.get(num, TimeUnit.MILLISECONDS);
					// Once the subject has completed, the code is delivered by a direct hook call
					// instead of an emission.
					if (!optimizationEvents.requestCodeExecutionDoneSubject().hasComplete())
					{
						optimizationEvents.requestCodeExecutionDoneSubject().onNext(text);
					}
					else
					{
						debuglogger.debug("Using direct call to callback method. After optimization is done, usually the saving event should not be required.");
						onRequestCodeExecutionDone(text);
					}
				}
				catch (InterruptedException cause)
				{
					if (getOptimizationSetup().getUncaughtExceptionHandler() != null)
					{
						errorlogger.fatal(Throwable.instancehelper_getMessage(cause), cause);
						getOptimizationSetup().getUncaughtExceptionHandler().uncaughtException(Thread.currentThread(), cause);
					}
					else
					{
						errorlogger.fatal(Throwable.instancehelper_getMessage(cause), cause);
					}
					Thread.currentThread().interrupt();
				}
				catch (ExecutionException cause)
				{
					if (getOptimizationSetup().getUncaughtExceptionHandler() != null)
					{
						errorlogger.fatal(Throwable.instancehelper_getMessage(cause), cause);
						getOptimizationSetup().getUncaughtExceptionHandler().uncaughtException(Thread.currentThread(), cause);
					}
					else
					{
						errorlogger.fatal(Throwable.instancehelper_getMessage(cause), cause);
					}
					Thread.currentThread().interrupt();
				}
				catch (TimeoutException cause)
				{
					if (getOptimizationSetup().getUncaughtExceptionHandler() != null)
					{
						errorlogger.fatal(Throwable.instancehelper_getMessage(cause), cause);
						getOptimizationSetup().getUncaughtExceptionHandler().uncaughtException(Thread.currentThread(), cause);
					}
					else
					{
						errorlogger.fatal(Throwable.instancehelper_getMessage(cause), cause);
					}
					Thread.currentThread().interrupt();
				}
			}
			else if (getCurrentOptimizationAlgo() != null)
			{
				// The algorithm receives this instance as listener, the supplier, the request
				// code, and d for both duration arguments; its outcome arrives later through the
				// algorithm.
				getCurrentOptimizationAlgo().requestAsynchExecution(this, supplier, str, d, d);
			}
		}

		// A null entity throws IllegalStateException. Once an entity is stored, lookups such as
		// getOptimizationElement and getAllElements read it instead of the arranger, and
		// prepareAutoFilter hands it to the filter.
		public virtual void setInitialEntity(IEntity ie)
		{
			hasUserEntity = true;
			tryRenewAutoFilterController = true;
			if (ie == null)
			{
				string s = "Initial entity can not be null.";
				throw new IllegalStateException(s);
			}
			setWorkEntity(ie);
		}

		[Obsolete]
		[DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		public virtual void setLicense(ObjectInputStream ois)
		{
			getLicenseManager().ReadLicense(ois);
		}

		// Only stores the text; nothing is checked at this point.
		public virtual void setLicenseJSON(string str)
		{
			jsonLic = str;
		}

		// A null connector throws IllegalStateException and leaves the current connector
		// unchanged.
		public virtual void setNodeConnector(INodeEdgeConnector inec)
		{
			if (inec == null)
			{
				string s = "NodeConnector can not be null.";
				throw new IllegalStateException(s);
			}
			nodeConnector = inec;
		}

		// Accepts a scheme only if it was created for this very instance. A null scheme, a scheme
		// with no optimization, or a scheme bound to another Optimization all throw
		// IllegalStateException.
		public virtual void setOptimizationScheme(IOptimizationScheme ios)
		{
			if (ios == null || ios.getOptimization() == null)
			{
				string s = "The scheme or the underlying Optimization object cannot be null.";
				throw new IllegalStateException(s);
			}
			// This is a reference comparison, so a distinct optimization object is rejected even
			// if it looks identical.
			if ((object)ios.getOptimization() != this)
			{
				string s2 = "The scheme needs to be initialized with this Optimization object.";
				throw new IllegalStateException(s2);
			}
			optimizationScheme = ios;
		}

		private void setOptimizationSetup(IOptimizationSetup setup)
		{
			optimizationSetup = setup;
		}

		// A null manager throws IllegalStateException and leaves the current one in place.
		public virtual void setUnassignNodeManager(INodeUnassigner inu)
		{
			if (inu == null)
			{
				string s = "unassignNodeManager can not be null.";
				throw new IllegalStateException(s);
			}
			unassignNodeManager = inu;
		}

		public virtual void setWorkEntity(IEntity ie)
		{
			workEntity = ie;
		}

		// Creates a pool sized by the configured core count. It uses this class's worker factory
		// for thread names, the setup's handler for uncaught worker errors, and async mode, which
		// schedules forked tasks first-in first-out. A core count of zero or less makes the
		// constructor throw IllegalArgumentException. Each run creates its own pool, which
		// PoolShutdownHandler releases when the result completes.
		private void startInThreadPool()
		{
			int jOptNumCPUCores = getPropertyProvider().getPropertyProviderHelper().getjOptNumCPUCores();
			bool asyncMode = true;
			ForkJoinPool forkJoinPool = new ForkJoinPool(jOptNumCPUCores, myThreadFactory, (Thread.UncaughtExceptionHandler)getOptimizationSetup().getUncaughtExceptionHandler(), asyncMode);
			forkJoinPool.execute((Runnable)getMainRunnable());
			getOptimizationEvents().resultCompletion.whenComplete(new PoolShutdownHandler(forkJoinPool));
		}

		// Can start only once per instance, because wasStarted is set before any preparation, so
		// even a failed first attempt blocks later calls. A repeat call, a false result from
		// prepareOptimizationStart, or a null jobDoneFuture is caught here. The failure is logged,
		// passed to the handler if set, and the calling thread is interrupted; the pool is then
		// not started and nothing is thrown to the caller.
		[Throws(new[] { "com.draravan.jopt.framework.exception.caught.InvalidLicenceException" })]
		[Signature("()Ljava/util/concurrent/CompletableFuture<Lcom/draravan/jopt/framework/outcomewrapper/IOptimizationResult;>;")]
		public virtual CompletableFuture startRunAsync()
		{
			int num;
			try
			{
				if (wasStarted)
				{
					string s = "Main thread already started. You can only start an optimization once.";
					throw new IllegalStateException(s);
				}
				wasStarted = true;
				prePreparation();
				if (!prepareOptimizationStart())
				{
					string s2 = "The provided entity after preparation is invalid.";
					throw new InvalidEntityException(s2);
				}
				if (jobDoneFuture == null)
				{
					string s3 = "The run was not properly initialized.";
					throw new IllegalStateException(s3);
				}
				// num works as a flag: 1 when every check passed and 0 after a caught failure.
				// Only 1 starts the pool.
				num = 1;
			}
			catch (System.Exception cause)
			{
				if (getOptimizationSetup().getUncaughtExceptionHandler() != null)
				{
					errorlogger.fatal(Throwable.instancehelper_getMessage(cause), cause);
					getOptimizationSetup().getUncaughtExceptionHandler().uncaughtException(Thread.currentThread(), cause);
				}
				else
				{
					errorlogger.fatal(Throwable.instancehelper_getMessage(cause), cause);
				}
				handleOnErrorInterruptionState(cause);
				num = 0;
			}
			if (num != 0)
			{
				startInThreadPool();
			}
			BiFunction biFunction = new ResultSelector();
			// The returned future completes when both futures complete, and completes
			// exceptionally if either of them does. It yields only the result.
			return jobDoneFuture.thenCombine(optimizationEvents.resultCompletion, biFunction);
		}

		// Blocks for at most l units of tu. On a timeout, get throws TimeoutException, but the run
		// keeps going on its pool.
		[Throws(new[] { "com.draravan.jopt.framework.exception.caught.InvalidLicenceException", "java.lang.InterruptedException", "java.util.concurrent.ExecutionException", "java.util.concurrent.TimeoutException" })]
		public virtual IOptimizationResult startRunSync(long l, TimeUnit tu)
		{
			return (IOptimizationResult)startRunAsync().get(l, tu);
		}

		// Asks the validator first; if that fails, checkLicense decides, and a false answer from
		// it throws InvalidLicenceException. When the scheme lists no algorithms, a skip status is
		// streamed: before the fallback check on the invalid path, and once on the valid path.
		[Throws(new[] { "com.draravan.jopt.framework.exception.caught.InvalidLicenceException" })]
		private bool validateLicense(IOptimization optimization, string licenseJson)
		{
			bool valid = OptimizationValidator.ValidateOptimization(optimization, licenseJson);
			if (!valid && getOptimizationScheme().getOptimizationAlgorithms().isEmpty())
			{
				getOptimizationSetup().getPropertyProvider().getStatusStreamer().stream(StatusCode.SingleAssessSkipCode, StatusCode.SingleAssessSkipCode.getCodeMessage());
			}
			if (!valid)
			{
				valid = checkLicense();
				if (!valid)
				{
					throw new InvalidLicenceException("The provided license data is not valid or no license is available. Please provide a valid license.");
				}
			}
			else if (getOptimizationScheme().getOptimizationAlgorithms().isEmpty())
			{
				getOptimizationSetup().getPropertyProvider().getStatusStreamer().stream(StatusCode.SingleAssessSkipCode, StatusCode.SingleAssessSkipCode.getCodeMessage());
				valid = true;
			}
			return valid;
		}

		// Uses a DefaultOptimizationSetup and a fresh events holder.
		public Optimization()
			: this((IOptimizationSetup)new DefaultOptimizationSetup(), new OptimizationEvents())
		{
		}

		// Uses the given setup with a fresh events holder.
		public Optimization(IOptimizationSetup ios)
			: this(ios, new OptimizationEvents())
		{
		}

		// Null or empty text is refused with false and keeps the previous value; any other text is
		// stored and true is returned.
		public virtual bool setOptimizationCreator(string str)
		{
			if (str == null || String.instancehelper_isEmpty(str))
			{
				return false;
			}
			creatorHashOpt = Optional.ofNullable(str);
			return true;
		}

		[Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
		public virtual Optional getOptimizationCreator()
		{
			return creatorHashOpt;
		}

		// Same rule as setOptimizationCreator: null or empty text returns false and changes
		// nothing.
		public virtual bool setOptimizationRunIdent(string str)
		{
			if (str == null || String.instancehelper_isEmpty(str))
			{
				return false;
			}
			runIdentOpt = Optional.ofNullable(str);
			return true;
		}

		// When no ident was set, one is built from a fixed prefix plus the current epoch
		// milliseconds and then stored, so later calls return the same text. For example, at
		// millis 5000 the ident ends in "5000".
		public virtual string getOptimizationRunIdent()
		{
			string text;
			if (runIdentOpt.isPresent())
			{
				text = (string)runIdentOpt.get();
			}
			else
			{
				text = new StringBuilder().append("JOpt-Run-").append(java.lang.System.currentTimeMillis()).toString();
				runIdentOpt = Optional.of(text);
			}
			return text;
		}

		[Signature("(Ljava/util/List<Ljava/lang/Double;>;)V")]
		public virtual void setAutoFilterExecutionSchedule(List l)
		{
			hasUserAutoFilterExectuionList = true;
			userExecutionList = l;
		}

		// Returns the id of whichever thread calls it, so calls from different threads give
		// different values.
		public virtual long getId()
		{
			return Thread.currentThread().getId();
		}

		// Argument order matters: the first argument goes to initialOptimizationModeSA and the
		// second to initialOptimizationModeGE.
		public virtual void setOptimizationAlgorithmStart(IOptimizationAlgorithm.OptimizationAlgorithmStart ioaoas1, IOptimizationAlgorithm.OptimizationAlgorithmStart ioaoas2)
		{
			initialOptimizationModeGE = ioaoas2;
			initialOptimizationModeSA = ioaoas1;
		}

		// A second put for the same key replaces the earlier item. A null key or item throws
		// NullPointerException, because the holder starts as a ConcurrentHashMap.
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void putNoneOptimizableNodDetail(string str, ILogicRouteElementDetailItem ilredi)
		{
			noneOptimizableElementsDetailHolder.put(str, ilredi);
		}

		[Signature("(Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;)V")]
		[MethodImpl(MethodImplOptions.Synchronized)]
		protected internal virtual void putAllNoneOptimizableNodDetail(Map m)
		{
			noneOptimizableElementsDetailHolder.putAll(m);
		}

		// Returns null when no item is stored under the id.
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual ILogicRouteElementDetailItem getNoneOptimizableNodDetail(string str)
		{
			return (ILogicRouteElementDetailItem)noneOptimizableElementsDetailHolder.get(str);
		}

		// Removes every entry whose key is in s through the live key-set view, which writes
		// through to the map; keys in s that are not present are ignored.
		[Signature("(Ljava/util/Set<Ljava/lang/String;>;)V")]
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void cleanUpNoneOptimizableElementsDetailHolder(Set s)
		{
			Set set = getNoneOptimizableElementsDetailHolder().keySet();
			set.removeAll(s);
		}

		// The same live map as the protected getter, returned without taking the lock.
		[Signature("()Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
		public virtual Map getNoneOptimizableElementsDetails()
		{
			return noneOptimizableElementsDetailHolder;
		}

		public virtual void requestedAsynchronousOptimizationResult(IOptimizationResult ior)
		{
		}

		// Returns the live list rather than a copy, and likewise for getReassignResources below.
		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/node/INode;>;")]
		public virtual List getReassignNodes()
		{
			return userReassignNodes;
		}

		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/resource/IResource;>;")]
		public virtual List getReassignResources()
		{
			return userReassignResources;
		}

		// Replaces any earlier user properties rather than merging with them; null clears them, so
		// getUserProperties returns empty.
		public virtual void addElement(Properties p)
		{
			userProperties = p;
		}

		// Reads the whole file as UTF-8 and stores the text. A read failure throws IOException
		// before anything is stored, so the earlier text stays.
		[Throws(new[] { "java.io.IOException" })]
		public virtual void setLicenseJSON(File f)
		{
			string text = String.newhelper(Files.readAllBytes(f.toPath()), StandardCharsets.UTF_8);
			setLicenseJSON(text);
		}

		// Opens the file as a Java object stream and reads the license from it; a file without an
		// object-stream header fails with an IOException when the stream is opened.
		[Throws(new[] { "java.io.IOException" })]
		[Obsolete]
		[DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		public virtual void setLicense(File f)
		{
			ObjectInputStream ois = new ObjectInputStream((InputStream)new FileInputStream(f));
			setLicense(ois);
		}

		[Obsolete]
		[DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		public virtual void setLicenceKey(string str)
		{
			getLicenseManager().SetLicenseKey(str);
		}

		[Obsolete]
		[DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		public virtual void setLicense(IRapotLicense irl)
		{
			getLicenseManager().WriteLicense(irl);
		}

		// Blocks the caller: it waits on the synchronous run with no practical time limit.
		// Interruption, failure and timeout are only logged at error level, together with the
		// exception's cause.
		[Obsolete]
		[DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		[Throws(new[] { "com.draravan.jopt.framework.exception.caught.InvalidLicenceException" })]
		public virtual void startAsynchronousOptimizationRun()
		{
			try
			{
				startRunSync(long.MaxValue, TimeUnit.MILLISECONDS);
			}
			catch (System.Exception cause) when (cause is InterruptedException || cause is ExecutionException || cause is TimeoutException)
			{
				debuglogger.error("InterruptedException,TimeoutException or ExecutionException.", Throwable.instancehelper_getCause(cause));
			}
		}

		// Reads the license from the stream first, then starts exactly as startRunAsync() does.
		[Throws(new[] { "com.draravan.jopt.framework.exception.caught.InvalidLicenceException" })]
		[Obsolete]
		[Signature("(Ljava/io/ObjectInputStream;)Ljava/util/concurrent/CompletableFuture<Lcom/draravan/jopt/framework/outcomewrapper/IOptimizationResult;>;")]
		[DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		public virtual CompletableFuture startRunAsync(ObjectInputStream ois)
		{
			invokeLicense(ois);
			return startRunAsync();
		}

		// Allowed only before the start; afterwards it throws IllegalStateException. It clears
		// both entity flags and the work entity, so lookups fall back to the arranger again.
		public virtual void resetInitialEntity()
		{
			if (wasStarted)
			{
				string s = "A reset of the entity is only possible before the optimization is started.";
				throw new IllegalStateException(s);
			}
			hasUserEntity = false;
			tryRenewAutoFilterController = false;
			setWorkEntity(null);
		}

		[Obsolete]
		[DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		public virtual void setInitialEntityRenewAutoFilterControllers(IEntity ie)
		{
			setInitialEntity(ie);
		}

		public virtual bool hasEntitySetByUser()
		{
			return hasUserEntity;
		}

		// The one-argument form turns renewal on; b then overrides that, and with b false
		// prepareAutoFilter skips ProcessEntity.
		public virtual void setInitialEntity(IEntity ie, bool b)
		{
			setInitialEntity(ie);
			tryRenewAutoFilterController = b;
		}

		// A null argument is stored as an empty Optional.
		public virtual void setUserEntityCoreBuildOptions(Properties p)
		{
			userEntityCoreBuildOptionsOpt = Optional.ofNullable(p);
		}

		[Signature("()Ljava/util/Optional<Ljava/util/Properties;>;")]
		public virtual Optional getUserEntityCoreBuildOptions()
		{
			return userEntityCoreBuildOptionsOpt;
		}

		// Searches assigned elements first. Only when nothing is found and b is true does it fall
		// back to unassigned nodes, so an id present in both returns the assigned element.
		[Signature("(Ljava/lang/String;Z)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		public virtual Optional getOptimizationElement(string str, bool b)
		{
			Optional element = getOptimizationElement(str);
			if (!element.isPresent() && b)
			{
				element = getUnassignedElement(str);
			}
			return element;
		}

		// With a work entity, the unassigned nodes are appended to the list the entity returned.
		// Without one, resources, then nodes, then pillars are collected from the arranger into a
		// new list; that list is empty when there is no setup or arranger.
		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		public virtual List getAllElements()
		{
			if (getWorkEntity() != null)
			{
				List elements = getWorkEntity().getAllEntityElements();
				if (getUnassignNodeManager() != null)
				{
					elements.addAll(getUnassignNodeManager().getUnassignedNodes());
				}
				return elements;
			}
			ArrayList result = new ArrayList();
			if (optimizationSetup != null)
			{
				IEntityArranger arranger = optimizationSetup.getEntityArranger();
				if (arranger != null)
				{
					result.addAll(arranger.getResourcesSet());
					result.addAll(arranger.getNodesSet());
					result.addAll(arranger.getPillars());
				}
			}
			return result;
		}

		// This getter and the list getters below return a new empty list while there is no work
		// entity, rather than reading the arranger.
		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		public virtual List getNoneOptimizableElements()
		{
			if (getWorkEntity() != null)
			{
				return getWorkEntity().getNoneOptimizableElements();
			}
			return new ArrayList();
		}

		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		public virtual List getOptimizableElements()
		{
			if (getWorkEntity() != null)
			{
				return getWorkEntity().getOptimizableElements();
			}
			return new ArrayList();
		}

		[Signature("(Ljava/lang/String;)Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		public virtual List getAllRoutesElements(string str)
		{
			if (getWorkEntity() != null)
			{
				return getWorkEntity().getAllRoutesElements(str);
			}
			return new ArrayList();
		}

		// Both route lookups return empty while no work entity exists.
		[Signature("(Ljava/lang/String;)Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		public virtual Optional getFirstMatchingRoute(string str)
		{
			if (getWorkEntity() != null)
			{
				return getWorkEntity().getFirstMatchingRoute(str);
			}
			return Optional.empty();
		}

		[Signature("(Lcom/draravan/jopt/member/unit/node/INode;)Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		public virtual Optional getFirstMatchingRoute(INode @in)
		{
			if (getWorkEntity() != null)
			{
				return getWorkEntity().getFirstMatchingRoute(@in);
			}
			return Optional.empty();
		}

		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		public virtual List getAnchoredRoutes()
		{
			if (getWorkEntity() != null)
			{
				return getWorkEntity().getAnchoredRoutes();
			}
			return new ArrayList();
		}

		// Read each time the pool creates a worker, so a change affects only threads created
		// afterwards.
		public virtual void setThreadPrefix(string str)
		{
			threadPrefix = str;
		}

		public virtual string getThreadPrefix()
		{
			return threadPrefix;
		}

		// Reports the runner's current index.
		public virtual int getOptimizationStage()
		{
			return getMainRunnable().GetCurrentIndex();
		}

		public virtual void settleOptimization()
		{
		}

		// Forwards only while an algorithm is current; before the start, or when none is current,
		// the request is dropped. requestProgress follows the same rule.
		public virtual void requestResult()
		{
			IOptimizationAlgorithm currentOptimizationAlgo = getCurrentOptimizationAlgo();
			if (currentOptimizationAlgo != null)
			{
				currentOptimizationAlgo.requestResult();
			}
		}

		public virtual void requestProgress()
		{
			IOptimizationAlgorithm currentOptimizationAlgo = getCurrentOptimizationAlgo();
			if (currentOptimizationAlgo != null)
			{
				currentOptimizationAlgo.requestProgress();
			}
		}

		// Uses a 100-day wait, in practice waiting until the export finishes. A TimeoutException
		// reaching here is logged, passed to the handler if set, and the thread is interrupted.
		public virtual void requestExportState(OutputStream os, string str)
		{
			try
			{
				requestExportState(os, str, Duration.ofDays(100L));
				return;
			}
			catch (TimeoutException cause)
			{
				if (getOptimizationSetup().getUncaughtExceptionHandler() != null)
				{
					errorlogger.fatal(Throwable.instancehelper_getMessage(cause), cause);
					getOptimizationSetup().getUncaughtExceptionHandler().uncaughtException(Thread.currentThread(), cause);
				}
				else
				{
					errorlogger.fatal(Throwable.instancehelper_getMessage(cause), cause);
				}
				Thread.currentThread().interrupt();
			}
		}

		// Makes the same jumpToEnd call as stopOptimization but leaves the stop flag alone, which
		// is how isStopOptimization tells the two apart.
		public virtual void jumpToNextStage()
		{
			if (getCurrentOptimizationAlgo() != null)
			{
				getCurrentOptimizationAlgo().jumpToEnd();
			}
		}

		// The stop flag is set only when an algorithm is current; a stop issued before the start
		// leaves isStopOptimization false and does nothing.
		public virtual void stopOptimization()
		{
			debuglogger.info("Stop optimization was called.");
			if (getCurrentOptimizationAlgo() != null)
			{
				optimizationWasStopped = true;
				getCurrentOptimizationAlgo().jumpToEnd();
			}
		}

		public virtual bool isStopOptimization()
		{
			return optimizationWasStopped;
		}

		public virtual void proceed()
		{
			if (getCurrentOptimizationAlgo() != null)
			{
				getCurrentOptimizationAlgo().proceed();
			}
		}

		public virtual void pause()
		{
			if (getCurrentOptimizationAlgo() != null)
			{
				getCurrentOptimizationAlgo().pause();
			}
		}

		[Obsolete]
		[DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		public virtual string getVersion()
		{
			return myVersionHelper.GetBuildInfoReport();
		}

		// Returns the same build report as the deprecated getVersion.
		public virtual string getCoreVersion()
		{
			return myVersionHelper.GetBuildInfoReport();
		}

		// Does no work and returns true.
		public virtual bool cleanUpOptimization()
		{
			return true;
		}

		// Only stores the matrix; invokeCreateLegacyDistanceAndTimeMatrix later turns the
		// wrapper's data into the node connector once the wrapper reports itself initialized.
		[Obsolete]
		[DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		public virtual void addDistanceMatrix(double[][] darr)
		{
			myMatrixLegacyWrapper.SetPrimaryMatrix(darr);
		}

		[Obsolete]
		[DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		public virtual void addTimeMatrix(double[][] darr)
		{
			// The time matrix is stored as the wrapper's secondary matrix, next to the primary
			// distance matrix.
			myMatrixLegacyWrapper.SetSecondaryMatrix(darr);
		}

		[Obsolete]
		[DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		public virtual void onProgress(string str)
		{
		}

		// The listener callbacks from here to onAfterNodeFilteringOptimizationResult have empty
		// bodies; a subclass overrides the ones it needs.
		public virtual void onProgress(IOptimizationProgress iop)
		{
		}

		public virtual void onAsynchronousOptimizationResult(IOptimizationResult ior)
		{
		}

		public virtual void onError(int i, string str)
		{
		}

		public virtual void onError(IErrorEvent iee)
		{
		}

		public virtual void onWarning(int i, string str)
		{
		}

		public virtual void onWarning(IWarningEvent iwe)
		{
		}

		public virtual void onStatus(int i, string str)
		{
		}

		public virtual void onStatus(IStatusEvent ise)
		{
		}

		[Signature("(ILjava/lang/String;Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/reason/INodeFilterReason;>;)V")]
		public virtual void onNodeFiltering(int i, string str, List l)
		{
		}

		public virtual void onNodeFiltering(NodeFilteringEvent nfe)
		{
		}

		public virtual void onBeforeNodeFilteringOptimizationResult(IOptimizationResult ior)
		{
		}

		public virtual void onAfterNodeFilteringOptimizationResult(IOptimizationResult ior)
		{
		}

		// Both loggers are created from the same class, so debug and error output go under one
		// logger name.
		static Optimization()
		{
			debuglogger = LogManager.getLogger(ClassLiteral<Optimization>.Value);
			errorlogger = LogManager.getLogger(ClassLiteral<Optimization>.Value);
		}

		// Pool factory that delegates to CreateWorkerThread, so workers get this optimization's
		// name prefix.
		private sealed class WorkerThreadFactory : ForkJoinPool.ForkJoinWorkerThreadFactory
		{
			private readonly Optimization optimization;

			internal WorkerThreadFactory(Optimization optimization)
			{
				this.optimization = optimization;
			}

			public ForkJoinWorkerThread newThread(ForkJoinPool pool)
			{
				return optimization.CreateWorkerThread(pool);
			}
		}

		// Rx error consumer given to the dispatcher; it casts each error to an exception and
		// forwards it.
		private sealed class UncaughtErrorHandler : global::io.reactivex.rxjava3.functions.Consumer
		{
			private readonly Optimization optimization;

			internal UncaughtErrorHandler(Optimization optimization)
			{
				this.optimization = optimization;
			}

			public void accept(object error)
			{
				optimization.HandleUncaughtError((System.Exception)error);
			}
		}

		// forEach callback used by addNodes; each item is cast to INode and added.
		private sealed class NodeAdder : Consumer
		{
			private readonly Optimization optimization;

			internal NodeAdder(Optimization optimization)
			{
				this.optimization = optimization;
			}

			public void accept(object node)
			{
				optimization.addElement((INode)node);
			}

			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		// Appends each item to the captured list after casting it to INode.
		private sealed class NodeCollector : Consumer
		{
			private readonly List nodes;

			internal NodeCollector(List nodes)
			{
				this.nodes = nodes;
			}

			public void accept(object node)
			{
				nodes.add((INode)node);
			}

			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		// Appends each item to the captured list after casting it to IResource.
		private sealed class ResourceCollector : Consumer
		{
			private readonly List resources;

			internal ResourceCollector(List resources)
			{
				this.resources = resources;
			}

			public void accept(object resource)
			{
				resources.add((IResource)resource);
			}

			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		// forEach callback used by addResources.
		private sealed class ResourceAdder : Consumer
		{
			private readonly Optimization optimization;

			internal ResourceAdder(Optimization optimization)
			{
				this.optimization = optimization;
			}

			public void accept(object resource)
			{
				optimization.addElement((IResource)resource);
			}

			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		// thenCombine function that keeps the result and drops the job-done value.
		private sealed class ResultSelector : BiFunction
		{
			internal ResultSelector()
			{
			}

			public object apply(object done, object result)
			{
				return SelectResult((Void)done, (IOptimizationResult)result);
			}

			public BiFunction andThen(Function other)
			{
				return BiFunction.__DefaultMethods.andThen(this, other);
			}
		}

		// Two-argument form of SetPropertyEntry with the target properties captured, shaped for
		// Map.forEach.
		private sealed class PropertyEntrySetter : BiConsumer
		{
			private readonly Properties properties;

			internal PropertyEntrySetter(Properties properties)
			{
				this.properties = properties;
			}

			public void accept(object key, object value)
			{
				SetPropertyEntry(properties, key, value);
			}

			public BiConsumer andThen(BiConsumer other)
			{
				return BiConsumer.__DefaultMethods.andThen(this, other);
			}
		}

		// Copies every entry of the given properties into the target, overwriting keys already
		// present.
		private sealed class PropertiesMerger : Consumer
		{
			private readonly Properties target;

			internal PropertiesMerger(Properties target)
			{
				this.target = target;
			}

			public void accept(object properties)
			{
				((Hashtable)target).putAll((Map)(Properties)properties);
			}

			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		// Passes each properties object to the property provider through InvokeUserProperties.
		private sealed class UserPropertiesInvoker : Consumer
		{
			private readonly Optimization optimization;

			internal UserPropertiesInvoker(Optimization optimization)
			{
				this.optimization = optimization;
			}

			public void accept(object properties)
			{
				optimization.InvokeUserProperties((Properties)properties);
			}

			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		// whenComplete action created for each run's pool in startInThreadPool.
		private sealed class PoolShutdownHandler : BiConsumer
		{
			private readonly ForkJoinPool pool;

			internal PoolShutdownHandler(ForkJoinPool pool)
			{
				this.pool = pool;
			}

			public void accept(object result, object error)
			{
				ShutdownPool(pool, (IOptimizationResult)result, (System.Exception)error);
			}

			public BiConsumer andThen(BiConsumer other)
			{
				return BiConsumer.__DefaultMethods.andThen(this, other);
			}
		}

		// Stream predicate for getOptimizationElement holding the id being sought; the pillar and
		// resource matchers below follow the same pattern.
		private sealed class ElementIdMatcher : Predicate
		{
			private readonly string id;

			internal ElementIdMatcher(string id)
			{
				this.id = id;
			}

			public bool test(object element)
			{
				return HasElementId(id, (IOptimizationElement)element);
			}

			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		private sealed class PillarIdMatcher : Predicate
		{
			private readonly string id;

			internal PillarIdMatcher(string id)
			{
				this.id = id;
			}

			public bool test(object pillar)
			{
				return HasPillarId(id, (IPillarNode)pillar);
			}

			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		// Maps a pillar to its element view so the pillar search returns the same type as the node
		// search.
		private sealed class PillarToElementMapper : Function
		{
			internal PillarToElementMapper()
			{
			}

			public object apply(object pillar)
			{
				return PillarToElement((IPillarNode)pillar);
			}

			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose(this, other);
			}

			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen(this, other);
			}
		}

		private sealed class ResourceIdMatcher : Predicate
		{
			private readonly string id;

			internal ResourceIdMatcher(string id)
			{
				this.id = id;
			}

			public bool test(object resource)
			{
				return HasResourceId(id, (IResource)resource);
			}

			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		// Maps a resource to its element view for the resource search.
		private sealed class ResourceToElementMapper : Function
		{
			internal ResourceToElementMapper()
			{
			}

			public object apply(object resource)
			{
				return ResourceToElement((IResource)resource);
			}

			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose(this, other);
			}

			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen(this, other);
			}
		}

		// Captures the stream and request code so that the export can run later on another thread,
		// either under supplyAsync or inside the running algorithm.
		private sealed class ExportStateSupplier : Supplier
		{
			private readonly Optimization optimization;

			private readonly OutputStream output;

			private readonly string requestCode;

			internal ExportStateSupplier(Optimization optimization, OutputStream output, string requestCode)
			{
				this.optimization = optimization;
				this.output = output;
				this.requestCode = requestCode;
			}

			public object get()
			{
				return optimization.WriteExportState(output, requestCode);
			}
		}

		// Supplies resultFuture, resultCompletion and the request-code subject used by the run and
		// export paths.
		private readonly OptimizationEvents optimizationEvents;

		[Signature("Ljava/util/Optional<Ljava/util/Properties;>;")]
		private Optional userEntityCoreBuildOptionsOpt = Optional.empty();

		// Keyed by element id. It is a concurrent map, and its put, get and clean-up methods are
		// also synchronized on this instance.
		[Signature("Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
		private Map noneOptimizableElementsDetailHolder = new ConcurrentHashMap();

		[Signature("Ljava/util/Optional<Ljava/lang/String;>;")]
		private Optional runIdentOpt = Optional.empty();

		[Signature("Ljava/util/Optional<Ljava/lang/String;>;")]
		private Optional creatorHashOpt = Optional.empty();

		// License text set by setLicenseJSON; it starts empty.
		protected internal string jsonLic = "";

		// Matrices added by addDistanceMatrix and addTimeMatrix wait here until they are turned
		// into a node connector.
		internal IEdgeConnectionBuilder myMatrixLegacyWrapper = new EdgeConnectionManager();

		// True after setInitialEntity and false after resetInitialEntity; hasEntitySetByUser
		// reports it.
		private bool hasUserEntity;

		// Decides whether prepareAutoFilter hands the work entity to the filter's ProcessEntity.
		private bool tryRenewAutoFilterController;

		// Set once a user schedule is given and never cleared in this class.
		private bool hasUserAutoFilterExectuionList;

		[Signature("Ljava/util/List<Ljava/lang/Double;>;")]
		private List userExecutionList = new ArrayList();

		private Properties userProperties;

		// Start of every worker thread name; it can be changed with setThreadPrefix.
		private string threadPrefix = "JOPT-";

		private string mainThreadPrefix = "main";

		// Built in the constructor and executed on the pool; it is also the source of the current
		// algorithm and the stage index.
		private OptimizationRunner mainThread;

		// Set only by stopOptimization, and only while an algorithm is current.
		private bool optimizationWasStopped;

		// Threshold in days below which checkLicense streams an expiry warning.
		private const int WARN_LICENSE_EXPIRE_SOON_NUM_DAYS = 30;

		private static readonly Logger debuglogger;

		// Future from the dispatcher that startRunAsync combines with the result completion.
		[Signature("Ljava/util/concurrent/CompletableFuture<Ljava/lang/Void;>;")]
		private CompletableFuture jobDoneFuture;

		// Null until set; while null, lookups go to the arranger or return empty results.
		private IEntity workEntity;

		private INodeEdgeConnector nodeConnector;

		private INodeUnassigner unassignNodeManager;

		// License manager used by checkLicense and the deprecated license methods.
		private ILicenseManager myLicenseManager = new LicenseValidator("LICENSE_KEY_PLACEHOLDER");

		// Both start modes default to batch mode until setOptimizationAlgorithmStart changes them.
		protected internal IOptimizationAlgorithm.OptimizationAlgorithmStart initialOptimizationModeSA = IOptimizationAlgorithm.OptimizationAlgorithmStart.BatchModeInstance;

		protected internal IOptimizationAlgorithm.OptimizationAlgorithmStart initialOptimizationModeGE = IOptimizationAlgorithm.OptimizationAlgorithmStart.BatchModeInstance;

		private IOptimizationScheme optimizationScheme;

		private IOptimizationSetup optimizationSetup;

		private readonly BuildInfo myVersionHelper = new BuildInfo();

		[Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/node/INode;>;")]
		private List userReassignNodes = new ArrayList();

		[Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/resource/IResource;>;")]
		private List userReassignResources = new ArrayList();

		// Set by the first startRunAsync call and never cleared; it blocks a second start and any
		// later resetInitialEntity.
		private bool wasStarted;

		// Passed to every pool created by startInThreadPool.
		private readonly ForkJoinPool.ForkJoinWorkerThreadFactory myThreadFactory;

		private static readonly Logger errorlogger;

		// Empty body; calling it only ensures the static constructor, and with it the loggers, has
		// run.
		public static void TouchStatics()
		{
		}
	}
}
