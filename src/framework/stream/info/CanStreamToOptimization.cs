/*
 * Base class for streamers that send an event object to an optimization's event subjects and then
 * write a blank line to each registered print stream. Subclasses implement the protected
 * stream(io, obj) overload to do the typed delivery. The public stream(obj) picks the sinks: it
 * delivers to the optimization only when one is set. After that it prints println() to every
 * stream in the list.
 */
using System;

namespace com.draravan.jopt.framework.stream.info
{
	using IOptimization = com.draravan.jopt.framework.body.IOptimization;
	using PrintStream = java.io.PrintStream;

	public abstract class CanStreamToOptimization : java.lang.Object, ICanStreamToOptimization
	{
		private java.util.List printStreams;

		private IOptimization opti;

		protected internal abstract void stream(IOptimization io, object obj);

		public void addPrintStream(PrintStream ps)
		{
			this.printStreams.add(ps);
		}

		public IOptimization getOptimization()
		{
			return opti;
		}

		public java.util.List getPrintStreamer()
		{
			return printStreams;
		}

		public CanStreamToOptimization()
		{
			this.printStreams = new java.util.ArrayList();
			this.opti = null;
		}

		public void setOptimization(IOptimization io)
		{
			this.opti = io;
		}

		public void stream(object obj)
		{
			// Standard output is added only when there is no optimization and no print stream.
			// Once added, it stays in the list for all later calls.
			if (getOptimization() == null && (getPrintStreamer().isEmpty()))
			{
				this.addPrintStream(java.lang.System.@out);
			}
			if (getOptimization() != null)
			{
				this.stream(getOptimization(), obj);
			}
			// Every stream gets a println() with no text, whether or not an optimization received
			// the event.
			getPrintStreamer().forEach(new NewLinePrinter());
		}

		private sealed class NewLinePrinter : java.util.function.Consumer
		{
			public void accept(object obj)
			{
				((PrintStream)obj).println();
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer after)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}
		}
	}
}
