/*
 * Runs an optimization from a config with a JSON extension and turns the finished run back into a
 * config. The start method applies the config, reads the license and timeout from the JSON
 * extension, caps run sizes for an empty license or one containing "public", and picks the
 * caller's scheme or the default one. It then chains ResultContinuation onto the async run so the
 * future yields an exported config. Static helpers print configs as JSON and round-trip an
 * optimization's exported config through serialization, using a pipe fed from a second thread.
 * latestResultOpt is shared state, set by each finished run.
 */
using java.util;
using java.io;
using java.lang;
using java.util.concurrent;
using java.util.function;

using org.apache.logging.log4j;

using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.body.setup;
using com.draravan.jopt.framework.body.scheme;
using com.draravan.jopt.framework.outcomewrapper;
using com.draravan.jopt.framework.body.scheme.helper;
using com.draravan.jopt.config.types;
using com.draravan.jopt.config.types.ext;
using com.draravan.jopt.config.convert;
using com.draravan.jopt.config.json.types;
using com.draravan.jopt.config.json.types.ext;
using com.draravan.jopt.config.serialize;

using com.fasterxml.jackson.databind;

namespace com.draravan.jopt.config.json.framework {

public class JSONOptimization : Optimization, IJSONOptimization {

	private static Logger logger;
	/// <summary>
	/// Empty until a run's continuation stores its result, so latest() returns empty while the
	/// first run is still going.
	/// </summary>
	private Optional latestResultOpt;
	// The config given at construction; startAsynchConfigFuture(Optional) runs it.
	private OptimizationConfig myConfig;
	/// <summary>
	/// Cap on the iteration count when checkPubLic limits a run; GE_PUB_LIMIT does the same for the
	/// generation count.
	/// </summary>
	private const int SA_PUB_LIMIT = 10000;
	private const int GE_PUB_LIMIT = 1000;

	static JSONOptimization()  {
		Optimization.TouchStatics();
		logger = LogManager.getLogger(typeof(JSONOptimization));
	}

	public static void Initialize() {
	}

	
	public JSONOptimization()  {
		this.latestResultOpt = Optional.empty();
	}

	/// <summary>
	/// Holds the values needed after the run so thenApply can pass the IOptimizationResult to
	/// exportFinishedConfig; compose and andThen just forward to Function's default methods.
	/// </summary>
	private sealed class ResultContinuation : Function {
		private readonly JSONOptimization optimization;
		private readonly IConfigExtensionManifest extensionManifest;
		private readonly Optional timeOut;
		private readonly OptimizationConfig originalConfig;

		internal ResultContinuation(JSONOptimization optimization, IConfigExtensionManifest extensionManifest, Optional timeOut, OptimizationConfig originalConfig) {
			this.optimization = optimization;
			this.extensionManifest = extensionManifest;
			this.timeOut = timeOut;
			this.originalConfig = originalConfig;
		}

		public object apply(object result) {
			return this.optimization.exportFinishedConfig(this.extensionManifest, this.timeOut, this.originalConfig, (IOptimizationResult)result);
		}

		public Function compose(Function before) {
			return Function.__DefaultMethods.compose(this, before);
		}

		public Function andThen(Function after) {
			return Function.__DefaultMethods.andThen(this, after);
		}
	}

	/// <summary>
	/// Runs copyToPipe on its own thread so the pipe is filled while fromOptizationHelper reads it;
	/// Java piped streams block when their buffer is full, so writing and reading both on one
	/// thread can hang.
	/// </summary>
	private sealed class StreamCopier : Runnable {
		private readonly ByteArrayOutputStream source;
		private readonly PipedOutputStream target;

		internal StreamCopier(ByteArrayOutputStream source, PipedOutputStream target) {
			this.source = source;
			this.target = target;
		}

		public void run() {
			JSONOptimization.copyToPipe(this.source, this.target);
		}
	}

	public JSONOptimization(OptimizationConfig oc)  {
		this.latestResultOpt = Optional.empty();
		this.myConfig = oc;
	}

	

	/// <summary>
	/// Same as the one-argument constructor, but the setup is handed to the base Optimization.
	/// </summary>
	public JSONOptimization(OptimizationConfig oc, IOptimizationSetup ios)
		: base(ios) {
		this.latestResultOpt = Optional.empty();
		this.myConfig = oc;
	}

	public virtual Optional latest() {
		return this.latestResultOpt;
	}

	/// <summary>
	/// Exports this optimization's current state through a JSON extension manifest, then sets jsonc
	/// as the extension and clears the core build options; a null jsonc throws ConvertException.
	/// </summary>
	public virtual OptimizationConfig asConfig(JSONConfig jsonc) {
		if (jsonc == null) {
			throw new ConvertException("Extension cannot be null");
		} else {
			JSONConfigExtension jsonConfigExtension = new JSONConfigExtension();
			return OptimizationConfiguration.exportConfig(ExportTarget.of((IOptimization)this), (IConfigExtensionManifest)jsonConfigExtension).withExtension(jsonc).withCoreBuildOptions(Optional.empty());
		}
	}

	/// <summary>
	/// The loop puts every property name and value into an insertion-ordered map and only returns
	/// once the iterator is empty; a null jsonc is caught by asConfig(jsonc) after the loop.
	/// </summary>
	public virtual OptimizationConfig asConfig(JSONConfig jsonc, Properties p)  {
		if (p == null) {
			throw new ConvertException("Properties cannot be null");
		} else {
			LinkedHashMap linkedHashMap = new LinkedHashMap();
			Iterator names = p.stringPropertyNames().iterator();

			while(true) {
				if (!names.hasNext()) {
					return this.asConfig(jsonc).withCoreBuildOptions(Optional.empty()).withOptimizationOptions(OptimizationOptions.of(linkedHashMap));
				}

				string key = (string)names.next();
				((Map)linkedHashMap).put(key, p.getProperty(key));
			}
		}
	}

	public static string asJSON(OptimizationConfig oc)  {
		return asJSON(oc, false);
	}

	public static string asJSON(OptimizationConfig oc, bool withoutElementConnections)  {
		if (oc == null) {
			throw new ConvertException("Config cannot be null");
		} else {
			if (withoutElementConnections) {
				// Replaces the connections with an empty list so they are left out of the JSON;
				// the rest of the config is written unchanged.
				oc = oc.withElementConnections((Iterable)(new ArrayList()));
			}

			return getMapper().writerWithDefaultPrettyPrinter().writeValueAsString(oc);
		}
	}

	/// <summary>
	/// Returns early only for a non-empty license without "public" in any case. For example, "Team
	/// PUBLIC key" lowercases to a match, so 50000 iterations drop to 10000 while 500 generations
	/// stay at 500. An empty license is limited too.
	/// </summary>
	private void checkPubLic(string license) {
		if (!java.lang.String.instancehelper_isEmpty(license)) {
			string lowerLicense = java.lang.String.instancehelper_toLowerCase(license);
			if (!lowerLicense.Contains("public")) {
				return;
			}
		}

		logger.info("Limiting run time");
		int int1 = this.getPropertyProvider().getPropertyProviderHelper().getJoptNumIterations();
		int int2 = this.getPropertyProvider().getPropertyProviderHelper().getjOptGenerationCount();
		if (int1 > SA_PUB_LIMIT) {
			this.getPropertyProvider().getPropertyProviderHelper().setJoptNumIterations(SA_PUB_LIMIT);
		}

		if (int2 > GE_PUB_LIMIT) {
			this.getPropertyProvider().getPropertyProviderHelper().setjOptGenerationCount(GE_PUB_LIMIT);
		}
	}

	/// <summary>
	/// The default scheme has one construction step followed by two heuristic steps in list order,
	/// simulated annealing without auto filter and then genetic evolution with auto filter.
	/// </summary>
	private static IOptimizationScheme createDefaultJsonOptimizationScheme(IOptimization io) {
		logger.info("Creating default scheme for run");
		ConstructionOptimizationAlgorithmConfig constructionOptimizationAlgorithmConfig = ConstructionOptimizationAlgorithmConfig.builder().algorithm(AbstractConstructionOptimizationAlgorithmConfig.ConstructionOptimizationAlgorithm.ClusteredSequentialSpaceSavingsWithReassignmentInstance).build();
		ArrayList arrayList = new ArrayList();
		HeuristicOptimizationAlgorithmConfig heuristicOptimizationAlgorithmConfig = HeuristicOptimizationAlgorithmConfig.builder().algorithm(AbstractHeuristicOptimizationAlgorithmConfig.OptimizationAlgorithmConfig.SimulatedAnnealingInstance).hasAutoFilter(false).build();
		HeuristicOptimizationAlgorithmConfig heuristicOptimizationAlgorithmConfig2 = HeuristicOptimizationAlgorithmConfig.builder().algorithm(AbstractHeuristicOptimizationAlgorithmConfig.OptimizationAlgorithmConfig.GeneticEvolutionInstance).hasAutoFilter(true).build();
		((List)arrayList).add(heuristicOptimizationAlgorithmConfig);
		((List)arrayList).add(heuristicOptimizationAlgorithmConfig2);
		DefaultOptimizationScheme defaultOptimizationScheme = new DefaultOptimizationScheme(io, Optional.of(constructionOptimizationAlgorithmConfig), Optional.of(arrayList));
		return defaultOptimizationScheme;
	}

	
	/// <summary>
	/// configureOptimization runs first, so checkPubLic caps the counts as they stand after
	/// configuration and before startRunAsync. Without a key setting the license stays "" and the
	/// run is capped.
	/// </summary>
	public virtual CompletableFuture startAsynchConfigFuture(OptimizationConfig oc, Optional o) {
		JSONConfigExtension jsonConfigExtension = new JSONConfigExtension();
		OptimizationConfiguration.configureOptimization(this, oc, (IConfigExtensionManifest)jsonConfigExtension);
		Optional optional = oc.extension();
		Optional optional2 = Optional.empty();
		Optional optional3 = Optional.empty();
		if (optional.isPresent()) {
			JSONConfig jSONConfig = (JSONConfig)optional.get();
			optional2 = jSONConfig.keySetting();
			// The input timeout is kept so exportFinishedConfig can write it back into the result
			// config.
			optional3 = Optional.of(jSONConfig.timeOut());
		}

		Optional optional4 = optional3;
		Optional optional5 = getLicense(optional2);
		logger.info("Creating config based on input..done");
		// Bound to oc so that a failed export can fall back to the input config.
		Function function = new ResultContinuation(this, (JSONConfigExtension)jsonConfigExtension, optional4, oc);
		string obj = "";
		if (optional5.isPresent()) {
			obj = (string)optional5.get();
			this.setLicenseJSON(obj);
		}

		this.checkPubLic(obj);
		if (o.isPresent()) {
			this.setOptimizationScheme((IOptimizationScheme)o.get());
		} else {
			this.setOptimizationScheme(createDefaultJsonOptimizationScheme((IOptimization)this));
		}

		logger.info("Starting..");
		// The returned future completes with the exported config, not with the raw optimization
		// result.
		return this.startRunAsync().thenApply((Function)function);
	}

	
	/// <summary>
	/// Needs the config from a constructor; the no-config constructor leaves myConfig null and this
	/// throws IllegalStateException.
	/// </summary>
	public virtual CompletableFuture startAsynchConfigFuture(Optional o) {
		if (this.myConfig == null) {
			throw new IllegalStateException("Conifg cannot be null");
		} else {
			return this.startAsynchConfigFuture(this.myConfig, o);
		}
	}

	private OptimizationConfig exportFinishedConfig(IConfigExtensionManifest configExtensionManifest, Optional duration, OptimizationConfig optimizationConfigOrg, IOptimizationResult iOptimizationResult) {
		try {
			// Stored before exporting, so latest() shows the result even when the export fails and
			// the input config is returned.
			this.latestResultOpt = Optional.of(iOptimizationResult);
			OptimizationConfig optimizationConfig = OptimizationConfiguration.exportConfig(ExportTarget.of((IOptimization)this), (IConfigExtensionManifest)configExtensionManifest, true);
			Optional optional = optimizationConfig.extension();
			// The timeout is written back only when the export has an extension and the input had
			// one; otherwise the exported config is left as is.
			if (optional.isPresent() && duration.isPresent()) {
				JSONConfig jSONConfig = (JSONConfig)optional.get();
				optimizationConfig = optimizationConfig.withExtension(jSONConfig.withTimeOut((java.time.Duration)duration.get()));
			}

			return optimizationConfig;
		} catch (ConvertException convertException) {
			logger.error("Wasn't able to convert finished optimization. Returning input config with created result object. " + convertException.getMessage());
			return optimizationConfigOrg;
		}
	}

	public static OptimizationConfig fromOptization(IOptimization io, Optional o)  {
		return fromOptizationHelper(io, o);
	}

	/// <summary>
	/// Exports with CoreExtensionManifest, serializes to a byte buffer, and reads it back from a
	/// pipe as a config with a JSONConfig extension, then replaces that extension with o. Any
	/// exception becomes ConvertException, and finally closes both pipe ends.
	/// </summary>
	private static OptimizationConfig fromOptizationHelper(IOptimization io, Optional o) {
		OptimizationConfig optimizationConfig = OptimizationConfiguration.exportConfig(ExportTarget.of(io), (IConfigExtensionManifest)(new CoreExtensionManifest()), true).withCoreBuildOptions(Optional.empty());
		ByteArrayOutputStream byteArrayOutputStream = new ByteArrayOutputStream();
		ConfigSerialization.serialize((OutputStream)byteArrayOutputStream, optimizationConfig);
		PipedInputStream pipedInputStream = new PipedInputStream();
		PipedOutputStream pipedOutputStream = new PipedOutputStream(pipedInputStream);

		try {
			// The copier thread writes while this thread reads in deserialize.
			Thread thread = new Thread(new StreamCopier(byteArrayOutputStream, pipedOutputStream));
			thread.start();
			OptimizationConfig optimizationConfig2 = ConfigSerialization.deserialize((InputStream)pipedInputStream, global::ikvm.@internal.ClassLiteral<JSONConfig>.Value);
			pipedInputStream.close();
			return optimizationConfig2.withExtension(o);
		} catch (java.lang.Exception) {
			throw new ConvertException("Deserialize did not work");
		} finally {
			pipedOutputStream.close();
			pipedInputStream.close();
		}
	}

	/// <summary>
	/// An IOException is printed and not rethrown, so nothing reaches fromOptizationHelper from
	/// this thread.
	/// </summary>
	private static void copyToPipe(ByteArrayOutputStream source, PipedOutputStream target) {
		try {
			source.writeTo((OutputStream)target);
		} catch (IOException e) {
			e.printStackTrace();
		}
	}

	/// <summary>
	/// Maps a present key setting to its JSON license; an empty setting gives an empty result.
	/// </summary>
	private static Optional getLicense(Optional keySetting) {
		return keySetting.isPresent() ? Optional.of(((OptimizationKeySetting)keySetting.get()).jsonLicense()) : Optional.empty();
	}

	/// <summary>
	/// asJSON uses this same mapper, so printed JSON follows ConfigSerialization's mapper settings.
	/// </summary>
	public static ObjectMapper getMapper() {
		return ConfigSerialization.objectMapper();
	}
}

}
