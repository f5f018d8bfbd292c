/*
 * Decides whether an optimization may run under a JSON license and reports the outcome.
 * ValidateOptimization parses the license text and passes it to ValidateCode, which streams the
 * license, checks its key against the product name, and then runs each license module through that
 * module's Wrap method. GetStatuses runs the same key and module checks but returns the results
 * instead of streaming them. Each LicenseCheckResult is judged only by its integer status, and the
 * nested classes are stream adapters that forward to the static helpers. IsRunningInDocker is a
 * separate check on the process cgroup file.
 */
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.Licensing.Limits;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;

namespace com.draravan.jopt.framework.Licensing
{
	/// <summary>
	/// Holds only static members; the private constructor keeps it from being instantiated.
	/// </summary>
	public class OptimizationValidator : Object
	{
		private const string EncodedLicenseData = "ZXJlbyIibzE3ZjRzcHRwvRTgJtqpELHtAdHefBB1EDBzZdY9m5BjWQAHGW9rhBWfV173bAgtFJGpRMVmxDJmASLjUONkw27spwAyuL75CuP9XfPrj9TliZDeWYvnMKN3DrjgOHLmFKDbPZIkOVQdTAL2Up5oNFcqDXBUOKqvoRWpysLdENCtcB9rBBkyMROmXmNquuqkpTScPcmxqHk4mC1ykj0somVrfADwT07yneFyx0UbTxGOedV3oI7uKQDsCvq6zSCrLbIsx5SvYHUqTblDeFFphOAwnUA5MGgwoAJ1M7t6EMkoMvi8MYD9KOdclHzyAoPlPGLwq2DoVRkyWJXzRdIan5vxmWx6d8BIFkIprD7qILX=";

		/// <summary>
		/// Reads /proc/1/cgroup and returns true as soon as any line contains "/docker"; if the
		/// file cannot be read, the IOException is swallowed and the result is false.
		/// </summary>
		public static bool IsRunningInDocker()
		{
			try
			{
				Stream stream = java.nio.file.Files.lines(java.nio.file.Paths.get("/proc/1/cgroup", new string[0]));
				try
				{
					return stream.anyMatch(new DockerPathFilter());
				}
				finally
				{
					// Files.lines keeps the file open until the stream is closed, so it is closed
					// here even when anyMatch throws.
					stream.close();
				}
			}
			catch (java.io.IOException)
			{
			}
			return false;
		}

		/// <summary>
		/// True only for status 2; CheckModules keeps just these results when no module blocks.
		/// </summary>
		private static bool IsSuccess(LicenseCheckResult f)
		{
			return f.GetStatus() == 2;
		}

		/// <summary>
		/// Runs the module's own Wrap on the optimization, so each call produces a fresh result and
		/// CheckModules can call Wrap twice for the same module.
		/// </summary>
		private static LicenseCheckResult CheckForList(IOptimization optimization, IOptimizationWrapper wrapper)
		{
			return wrapper.Wrap(optimization);
		}

		/// <summary>
		/// Returns false on null input; a failed key check reports one status-4 result and fails,
		/// and otherwise the module results are reported and decide the outcome.
		/// </summary>
		public static bool ValidateCode(IOptimization optimization, JsonLicense controlOptionParams)
		{
			if (optimization == null || controlOptionParams == null)
			{
				return false;
			}
			// The license is streamed before any check, so it appears even when validation then
			// fails.
			StreamLicense(optimization, controlOptionParams);
			ArrayList arrayList = new ArrayList();
			bool flag = HasValidKey(optimization, controlOptionParams);
			if (!flag)
			{
				arrayList.add(new LicenseCheckResult(Optional.of("VWtycmVydyBub29ubg=="), 4));
				ReportStatuses(optimization, arrayList);
				return false;
			}
			arrayList.addAll(CheckModules(optimization, controlOptionParams));
			ReportStatuses(optimization, arrayList);
			return AllPassable(arrayList);
		}

		private static void StreamStatus(IOptimization optimization, LicenseCheckResult f)
		{
			optimization.getOptimizationSetup().getPropertyProvider().getStatusStreamer()
				.stream(com.draravan.jopt.framework.codedefinition.StatusCode.StatusInfoCode, ((object)f).ToString());
		}

		/// <summary>
		/// Streams only results whose status is not 1, each as its ToString text.
		/// </summary>
		private static void ReportStatuses(IOptimization optimization, List list)
		{
			list.stream().filter(new NotOkStatusFilter()).forEach(new StatusReporter(optimization));
		}

		private static bool ContainsDockerPath(string s)
		{
			return java.lang.String.instancehelper_contains(s, CharSequence.Cast("/docker"));
		}

		/// <summary>
		/// An empty list passes, and a list passes only when none of its results has status 3 or 4;
		/// for example, statuses [2, 2] pass and [2, 4] fail.
		/// </summary>
		private static bool AllPassable(List list)
		{
			if (list.isEmpty())
			{
				return true;
			}
			if (list.stream().allMatch(new PassableStatusFilter()))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Status 3 or 4; IsPassable is its exact negation.
		/// </summary>
		private static bool IsBlocking(LicenseCheckResult f)
		{
			return f.GetStatus() == 4 || f.GetStatus() == 3;
		}

		private static LicenseCheckResult CheckForFirst(IOptimization optimization, IOptimizationWrapper wrapper)
		{
			return wrapper.Wrap(optimization);
		}

		private static bool IsPassable(LicenseCheckResult f)
		{
			return !(f.GetStatus() == 4 || f.GetStatus() == 3);
		}

		private static void StreamLicense(IOptimization optimization, JsonLicense controlOptionParams)
		{
			optimization.getOptimizationSetup().getPropertyProvider().getStatusStreamer()
				.stream(com.draravan.jopt.framework.codedefinition.StatusCode.StatusInfoCode, controlOptionParams.ToString());
		}

		private static bool IsNotOk(LicenseCheckResult f)
		{
			return !(f.GetStatus() == 1);
		}

		/// <summary>
		/// The key built from the license must be present and equal ProductName(); JSON-processing
		/// or unsupported-encoding errors count as an invalid key, while any other exception
		/// propagates to the caller.
		/// </summary>
		private static bool HasValidKey(IOptimization optimization, JsonLicense controlOptionParams)
		{
			try
			{
				Optional optional = LicenseHelper.BuildLicenseKey(controlOptionParams);
				return optional.isPresent() && java.lang.String.instancehelper_equals((string)optional.get(), controlOptionParams.ProductName());
			}
			catch (com.fasterxml.jackson.core.JsonProcessingException)
			{
			}
			catch (java.io.UnsupportedEncodingException)
			{
			}
			return false;
		}

		/// <summary>
		/// The first pass wraps modules until one yields status 3 or 4; findAny short-circuits, so
		/// later modules are not wrapped in that pass.
		/// </summary>
		private static List CheckModules(IOptimization optimization, JsonLicense controlOptionParams)
		{
			Optional optional = controlOptionParams.Modules().stream().map(new FirstStatusMapper(optimization))
				.filter(new BlockingStatusFilter())
				.findAny();
			ArrayList arrayList = new ArrayList();
			// When a blocking result exists, the method waits two seconds and returns a list
			// holding only that result.
			if (optional.isPresent())
			{
				try
				{
					java.util.concurrent.TimeUnit.SECONDS.sleep(2L);
				}
				catch (InterruptedException)
				{
					// Restores the interrupt flag that the catch consumed, so callers can still
					// see the interruption.
					Thread.currentThread().interrupt();
				}
				arrayList.add(0, optional.get());
			}
			else
			{
				// With no blocking result, every module is wrapped again and only status-2 results
				// are kept, so results with any other status are dropped; for example, statuses
				// [1, 2, 2] give a list of two.
				List result = (List)controlOptionParams.Modules().stream().map(new StatusListMapper(optimization))
					.filter(new SuccessStatusFilter())
					.collect(Collectors.toList());
				return result;
			}
			return arrayList;
		}

		private OptimizationValidator()
		{
		}

		/// <summary>
		/// Returns false for null and true without reading any license when the scheme has no
		/// algorithms; otherwise the text is parsed with LicenseInfo.FromJson.
		/// </summary>
		public static bool ValidateOptimization(IOptimization optimization, string str)
		{
			if (optimization == null)
			{
				return false;
			}
			if (optimization.getOptimizationScheme().getOptimizationAlgorithms().isEmpty())
			{
				return true;
			}
			// An empty string is replaced by the output of LicenseHelper.Decode before parsing.
			if (java.lang.String.instancehelper_isEmpty(str))
			{
				str = LicenseHelper.Decode("");
			}
			JsonLicense controlOptionParams;
			try
			{
				controlOptionParams = LicenseInfo.FromJson(str);
			}
			catch (com.fasterxml.jackson.core.JsonProcessingException)
			{
				// A parse failure is reported as one status-4 result and validation fails.
				ArrayList arrayList = new ArrayList();
				arrayList.add(new LicenseCheckResult(Optional.of("VWtycmVydyBub29ubg=="), 4));
				ReportStatuses(optimization, arrayList);
				return false;
			}
			return ValidateCode(optimization, controlOptionParams);
		}

		/// <summary>
		/// Unlike ValidateCode, this has no null guard and streams nothing; the collected results
		/// go back to the caller.
		/// </summary>
		public static List GetStatuses(IOptimization optimization, JsonLicense controlOptionParams)
		{
			ArrayList arrayList = new ArrayList();
			bool flag = HasValidKey(optimization, controlOptionParams);
			if (!flag)
			{
				arrayList.add(new LicenseCheckResult(Optional.of("VWtycmVydyBub29ubg=="), 4));
				return arrayList;
			}
			arrayList.addAll(CheckModules(optimization, controlOptionParams));
			return arrayList;
		}

		/// <summary>
		/// Casts each element to LicenseCheckResult and forwards it to IsNotOk for ReportStatuses.
		/// </summary>
		private sealed class NotOkStatusFilter : Predicate
		{
			internal NotOkStatusFilter()
			{
			}

			public bool test(object obj)
			{
				return IsNotOk((LicenseCheckResult)obj);
			}

			/// <summary>
			/// The combinators here and in the other nested predicates delegate to Predicate's
			/// default implementations.
			/// </summary>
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

		/// <summary>
		/// Captures the optimization so each streamed result goes to that optimization's status
		/// streamer.
		/// </summary>
		private sealed class StatusReporter : Consumer
		{
			private readonly IOptimization optimization;

			internal StatusReporter(IOptimization optimization)
			{
				this.optimization = optimization;
			}

			public void accept(object obj)
			{
				StreamStatus(optimization, (LicenseCheckResult)obj);
			}

			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Forwards to IsPassable for AllPassable.
		/// </summary>
		private sealed class PassableStatusFilter : Predicate
		{
			internal PassableStatusFilter()
			{
			}

			public bool test(object obj)
			{
				return IsPassable((LicenseCheckResult)obj);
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

		/// <summary>
		/// Maps each module through CheckForFirst in the blocking pass of CheckModules.
		/// </summary>
		private sealed class FirstStatusMapper : Function
		{
			private readonly IOptimization optimization;

			internal FirstStatusMapper(IOptimization optimization)
			{
				this.optimization = optimization;
			}

			public object apply(object obj)
			{
				return CheckForFirst(optimization, (IOptimizationWrapper)obj);
			}

			public Function compose(Function f)
			{
				return Function.__DefaultMethods.compose(this, f);
			}

			public Function andThen(Function f)
			{
				return Function.__DefaultMethods.andThen(this, f);
			}
		}

		/// <summary>
		/// Forwards to IsBlocking, selecting the result that stops CheckModules early.
		/// </summary>
		private sealed class BlockingStatusFilter : Predicate
		{
			internal BlockingStatusFilter()
			{
			}

			public bool test(object obj)
			{
				return IsBlocking((LicenseCheckResult)obj);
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

		/// <summary>
		/// Maps each module through CheckForList in the collecting pass of CheckModules.
		/// </summary>
		private sealed class StatusListMapper : Function
		{
			private readonly IOptimization optimization;

			internal StatusListMapper(IOptimization optimization)
			{
				this.optimization = optimization;
			}

			public object apply(object obj)
			{
				return CheckForList(optimization, (IOptimizationWrapper)obj);
			}

			public Function compose(Function f)
			{
				return Function.__DefaultMethods.compose(this, f);
			}

			public Function andThen(Function f)
			{
				return Function.__DefaultMethods.andThen(this, f);
			}
		}

		/// <summary>
		/// Forwards to IsSuccess so only status-2 results are collected.
		/// </summary>
		private sealed class SuccessStatusFilter : Predicate
		{
			internal SuccessStatusFilter()
			{
			}

			public bool test(object obj)
			{
				return IsSuccess((LicenseCheckResult)obj);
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

		/// <summary>
		/// Tests whether a module is an instance of the captured Class.
		/// </summary>
		private sealed class InstanceOfFilter : Predicate
		{
			private readonly Class type;

			internal InstanceOfFilter(Class clazz)
			{
				type = clazz;
			}

			public bool test(object obj)
			{
				return type.isInstance((IOptimizationWrapper)obj);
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

		/// <summary>
		/// Casts a module to the captured Class and then to NumElementsLimitationLicenseModule; a
		/// type mismatch throws ClassCastException.
		/// </summary>
		private sealed class TypeCastMapper : Function
		{
			private readonly Class type;

			internal TypeCastMapper(Class clazz)
			{
				type = clazz;
			}

			public object apply(object obj)
			{
				return (NumElementsLimitationLicenseModule)type.cast((IOptimizationWrapper)obj);
			}

			public Function compose(Function f)
			{
				return Function.__DefaultMethods.compose(this, f);
			}

			public Function andThen(Function f)
			{
				return Function.__DefaultMethods.andThen(this, f);
			}
		}

		/// <summary>
		/// Forwards each cgroup line to ContainsDockerPath for IsRunningInDocker.
		/// </summary>
		private sealed class DockerPathFilter : Predicate
		{
			internal DockerPathFilter()
			{
			}

			public bool test(object obj)
			{
				return ContainsDockerPath((string)obj);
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
	}
}
