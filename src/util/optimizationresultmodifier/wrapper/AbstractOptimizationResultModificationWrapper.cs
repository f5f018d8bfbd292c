/*
 * Reruns an optimization with a list of modification tasks applied and returns the new result. The
 * URL overload opens a file and hands it to the stream overload. The stream overload loads a saved
 * optimization, gives it a scheme, runs it, and passes it to the core overload. The core overload
 * asks the subclass for a separate copy of the optimization. It replaces the copy's work entity
 * with a modified one and gives the copy a scheme. It then runs the copy and blocks until the
 * result arrives. OptimizationResultModificationWrapper supplies the three hooks: it reads streams
 * as BZip2 JSON, copies an optimization by a JSON round trip, and uses EmptyScheme everywhere.
 */
using System;
using System.Runtime.CompilerServices;
using com.draravan.jopt.config.convert;
using com.draravan.jopt.config.serialize;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.body.scheme;
using com.draravan.jopt.framework.codedefinition;
using com.draravan.jopt.framework.exception.caught;
using com.draravan.jopt.framework.outcomewrapper;
using com.draravan.jopt.framework.stream.info.autofilter;
using com.draravan.jopt.io;
using com.draravan.jopt.util.optimizationresultmodifier.helper;
using java.io;
using java.lang;
using java.net;
using java.util;

namespace com.draravan.jopt.util.optimizationresultmodifier.wrapper
{
	[global::IKVM.Attributes.SourceFile(null)]
	public abstract class AbstractOptimizationResultModificationWrapper : global::java.lang.Object, IOptimizationResultModificationWrapper
	{
		/// <summary>
		/// The core getNewResult replaces the work entity and scheme of whatever this returns, so
		/// returning the argument itself would alter the caller's optimization.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava(global::IKVM.Attributes.HideFromJavaFlags.Reflection | global::IKVM.Attributes.HideFromJavaFlags.StackWalk | global::IKVM.Attributes.HideFromJavaFlags.StackTrace)]
		public abstract global::com.draravan.jopt.framework.body.IOptimization getSingleAssessOptimization(global::com.draravan.jopt.framework.body.IOptimization p0);

		/// <summary>
		/// Used only by the stream overload, which runs the returned optimization before any
		/// modification is applied.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava(global::IKVM.Attributes.HideFromJavaFlags.Reflection | global::IKVM.Attributes.HideFromJavaFlags.StackWalk | global::IKVM.Attributes.HideFromJavaFlags.StackTrace)]
		public abstract global::com.draravan.jopt.framework.body.IOptimization getSingleAssessOptimization(global::java.io.FileInputStream p0);

		/// <summary>
		/// Called up to twice per core run: once for the source optimization if it has no scheme
		/// yet, and once for the copy.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava(global::IKVM.Attributes.HideFromJavaFlags.Reflection | global::IKVM.Attributes.HideFromJavaFlags.StackWalk | global::IKVM.Attributes.HideFromJavaFlags.StackTrace)]
		public abstract global::com.draravan.jopt.framework.body.scheme.IOptimizationScheme getSingleAssessOptimizationScheme(global::com.draravan.jopt.framework.body.IOptimization p0);

		/// <summary>
		/// When true, the core overload subscribes four console printers to the copy's event
		/// streams before starting it.
		/// </summary>
		private bool doGiveDummyOptiInfo;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal AbstractOptimizationResultModificationWrapper(bool b)
		{
			doGiveDummyOptiInfo = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new[]
		{
			"java.lang.InterruptedException", "java.util.concurrent.ExecutionException", "com.draravan.jopt.framework.exception.caught.InvalidLicenceException", "com.draravan.jopt.config.convert.ConvertException", "com.draravan.jopt.config.serialize.SerializationException", "java.io.IOException"
		})]
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/framework/body/IOptimization;Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultmodifier/helper/IModificationTask;>;)Lcom/draravan/jopt/framework/outcomewrapper/IOptimizationResult;")]
		public virtual IOptimizationResult getNewResult(IOptimization io, global::java.util.List l)
		{
			// With null properties, the core overload skips its addElement step.
			return getNewResult(io, l, (global::java.util.Properties) null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new[]
		{
			"java.lang.InterruptedException", "java.util.concurrent.ExecutionException", "com.draravan.jopt.framework.exception.caught.InvalidLicenceException", "com.draravan.jopt.config.convert.ConvertException", "com.draravan.jopt.config.serialize.SerializationException", "java.io.IOException"
		})]
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/framework/body/IOptimization;Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultmodifier/helper/IModificationTask;>;Ljava/util/Properties;)Lcom/draravan/jopt/framework/outcomewrapper/IOptimizationResult;")]
		public virtual IOptimizationResult getNewResult(IOptimization io, global::java.util.List l, global::java.util.Properties p)
		{
			// All later changes except the scheme fallback are made to this copy, not to io.
			IOptimization singleAssessOptimization = getSingleAssessOptimization(io);
			if (p != null)
			{
				// The properties are added to the copy only, never to the source optimization.
				singleAssessOptimization.addElement(p);
			}
			// The source's scheme supplies the cost assessor for the modified entity. If the
			// source has none, one is built from the subclass hook and create() is called before
			// use. This leaves the new scheme set on the caller's io.
			if (io.getOptimizationScheme() == null)
			{
				io.setOptimizationScheme(getSingleAssessOptimizationScheme(io));
				io.getOptimizationScheme().create();
			}
			// The copy's work entity is replaced by what EntityModifier.createModifiedCopy builds
			// from the current entity, the source scheme's cost assessor and the task list.
			singleAssessOptimization.setWorkEntity(EntityModifier.createModifiedCopy(singleAssessOptimization.getWorkEntity(), io.getOptimizationScheme().getCostAssessor(), l));
			// The copy's scheme is created only after its work entity has been replaced.
			singleAssessOptimization.setOptimizationScheme(getSingleAssessOptimizationScheme(singleAssessOptimization));
			if (doGiveDummyOptiInfo)
			{
				// The subscriptions are made before startRunAsync, so output starts with the first
				// events of the run.
				singleAssessOptimization.getOptimizationEvents().status.subscribe(new StatusEventPrinter());
				singleAssessOptimization.getOptimizationEvents().error.subscribe(new ErrorEventPrinter());
				singleAssessOptimization.getOptimizationEvents().progress.subscribe(new ProgressPrinter());
				singleAssessOptimization.getOptimizationEvents().nodeFilteringSubject().subscribe(new NodeFilteringEventPrinter());
			}
			// get() blocks the calling thread until the run finishes. The declared
			// InterruptedException and ExecutionException come from this wait.
			return (IOptimizationResult) singleAssessOptimization.startRunAsync().get();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new[]
		{
			"java.lang.InterruptedException", "java.util.concurrent.ExecutionException", "com.draravan.jopt.framework.exception.caught.InvalidLicenceException", "com.draravan.jopt.config.convert.ConvertException", "com.draravan.jopt.config.serialize.SerializationException", "java.io.IOException"
		})]
		[global::IKVM.Attributes.Signature("(Ljava/io/FileInputStream;Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultmodifier/helper/IModificationTask;>;)Lcom/draravan/jopt/framework/outcomewrapper/IOptimizationResult;")]
		public virtual IOptimizationResult getNewResult(FileInputStream fis, global::java.util.List l)
		{
			IOptimization singleAssessOptimization = getSingleAssessOptimization(fis);
			// The loaded optimization gets a scheme before it is run, and it keeps that scheme
			// when passed to the core overload. The core's missing-scheme branch therefore does
			// not build another one for it.
			singleAssessOptimization.setOptimizationScheme(getSingleAssessOptimizationScheme(singleAssessOptimization));
			// The result of this first run is discarded. The run only prepares the loaded
			// optimization, which the core overload then copies and runs again with the tasks
			// applied.
			singleAssessOptimization.startRunAsync().get();
			return getNewResult(singleAssessOptimization, l);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new[]
		{
			"java.lang.Throwable"
		})]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static void printStatusEvent(IStatusEvent statusEvent)
		{
			// Prints the event code and description separated by one space.
			global::java.lang.System.@out.println(new StringBuilder().append((object) statusEvent.getCode()).append((string) " ").append(statusEvent.getDescription()).toString());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new[]
		{
			"java.lang.Throwable"
		})]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static void printErrorEvent(IErrorEvent errorEvent)
		{
			// Prints the error code, a space, and the string form of the cause.
			global::java.lang.System.@out.println(new StringBuilder().append((object) errorEvent.getCode()).append((string) " ").append((object) errorEvent.getCause()).toString());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new[]
		{
			"java.lang.Throwable"
		})]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static void printProgress(IOptimizationProgress progress)
		{
			// Prints only the progress text, one line per progress event.
			global::java.lang.System.@out.println(progress.getProgressString());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new[]
		{
			"java.lang.Throwable"
		})]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static void printNodeFilteringEvent(NodeFilteringEvent filteringEvent)
		{
			// Prints the event code, a space, and the string form of the filter reasons.
			global::java.lang.System.@out.println(new StringBuilder().append((object) filteringEvent.getCode()).append((string) " ").append((object) filteringEvent.getFilterReasons()).toString());
		}

		/// <summary>
		/// The parameterless constructor turns console printing off.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal AbstractOptimizationResultModificationWrapper()
			: this(false)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new[]
		{
			"java.lang.InterruptedException", "java.util.concurrent.ExecutionException", "com.draravan.jopt.framework.exception.caught.InvalidLicenceException", "com.draravan.jopt.config.convert.ConvertException", "com.draravan.jopt.config.serialize.SerializationException", "java.io.IOException"
		})]
		[global::IKVM.Attributes.Signature("(Ljava/net/URL;Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultmodifier/helper/IModificationTask;>;)Lcom/draravan/jopt/framework/outcomewrapper/IOptimizationResult;")]
		public virtual IOptimizationResult getNewResult(URL url, global::java.util.List l)
		{
			// Only the file part of the URL is used, as a local file name, so the URL is never
			// fetched over a network.
			FileInputStream fileInputStream = new FileInputStream(url.getFile());
			try
			{
				return getNewResult(fileInputStream, l);
			}
			finally
			{
				// Closing in finally releases the file even when loading, running or modifying
				// throws.
				fileInputStream.close();
			}
		}

		/// <summary>
		/// Each of the four nested printers adapts an RxJava Consumer to one static print method.
		/// Each casts every emitted value to that method's event type, so a value of any other type
		/// makes the cast fail.
		/// </summary>
		[SpecialName]
		private sealed class StatusEventPrinter : global::io.reactivex.rxjava3.functions.Consumer
		{
			internal StatusEventPrinter()
			{
			}

			public void accept(object value)
			{
				AbstractOptimizationResultModificationWrapper.printStatusEvent((IStatusEvent) value);
			}
		}

		[SpecialName]
		private sealed class ErrorEventPrinter : global::io.reactivex.rxjava3.functions.Consumer
		{
			internal ErrorEventPrinter()
			{
			}

			public void accept(object value)
			{
				AbstractOptimizationResultModificationWrapper.printErrorEvent((IErrorEvent) value);
			}
		}

		[SpecialName]
		private sealed class ProgressPrinter : global::io.reactivex.rxjava3.functions.Consumer
		{
			internal ProgressPrinter()
			{
			}

			public void accept(object value)
			{
				AbstractOptimizationResultModificationWrapper.printProgress((IOptimizationProgress) value);
			}
		}

		[SpecialName]
		private sealed class NodeFilteringEventPrinter : global::io.reactivex.rxjava3.functions.Consumer
		{
			internal NodeFilteringEventPrinter()
			{
			}

			public void accept(object value)
			{
				AbstractOptimizationResultModificationWrapper.printNodeFilteringEvent((NodeFilteringEvent) value);
			}
		}
	}

	/// <summary>
	/// Concrete wrapper with printing off. It copies optimizations through JSON, reads saved files
	/// as BZip2-compressed JSON, and uses EmptyScheme for both the source and the copy.
	/// </summary>
	[global::IKVM.Attributes.SourceFile(null)]
	public class OptimizationResultModificationWrapper : AbstractOptimizationResultModificationWrapper
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public OptimizationResultModificationWrapper()
			: base(false)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new[]
		{
			"com.draravan.jopt.config.convert.ConvertException", "com.draravan.jopt.config.serialize.SerializationException", "java.io.IOException"
		})]
		public override IOptimization getSingleAssessOptimization(FileInputStream fis)
		{
			// The stream must hold BZip2-compressed JSON in the format BZip2JsonOptimizationIO
			// reads.
			BZip2JsonOptimizationIO bZip2JsonOptimizationIO = new BZip2JsonOptimizationIO();
			return ((IOptimizationIO) bZip2JsonOptimizationIO).read((global::java.io.InputStream) fis);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new[]
		{
			"com.draravan.jopt.config.convert.ConvertException", "com.draravan.jopt.config.serialize.SerializationException", "java.io.IOException"
		})]
		public override IOptimization getSingleAssessOptimization(IOptimization io)
		{
			// The copy is made by writing ExportTarget.of(io) as JSON to memory and reading it
			// back into a fresh Optimization. The copy therefore shares no objects with io, and it
			// holds only what the JSON export contains.
			JsonOptimizationIO jsonOptimizationIO = new JsonOptimizationIO();
			ByteArrayOutputStream byteArrayOutputStream = new ByteArrayOutputStream();
			((IOptimizationIO) jsonOptimizationIO).write((global::java.io.OutputStream) byteArrayOutputStream, ExportTarget.of(io));
			// The bytes are decoded and later re-encoded with UTF-8 on both sides, so the JSON
			// text reaches the reader unchanged.
			string byteArrayOutStream = byteArrayOutputStream.toString(global::java.nio.charset.StandardCharsets.UTF_8.name());
			Optimization readOptimization = new Optimization();
			ByteArrayInputStream bais = new ByteArrayInputStream(global::java.lang.String.instancehelper_getBytes(byteArrayOutStream, global::java.nio.charset.StandardCharsets.UTF_8.name()));
			((IOptimizationIO) jsonOptimizationIO).read((global::java.io.InputStream) bais, (IOptimization) readOptimization);
			return readOptimization;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IOptimizationScheme getSingleAssessOptimizationScheme(IOptimization io)
		{
			// A new EmptyScheme is built for each call, so the source and the copy never share a
			// scheme instance.
			return new EmptyScheme(io);
		}
	}
}
