/*
 * Base class for result reporters bound to one optimization algorithm. stream(entity) runs the
 * subclass's stream2Optimization, then prints the subclass's result string plus the stored debug
 * text to every print stream. Finally it serializes to every registered object output stream. When
 * an optimization is set, the entity is first wrapped in an EntityContainer that is also given the
 * optimization. Without an optimization, the bare entity is written.
 */
using System;

namespace com.draravan.jopt.framework.stream.result
{
	using IOptimization = com.draravan.jopt.framework.body.IOptimization;
	using IOptimizationAlgorithm = com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm;
	using IEntity = com.draravan.jopt.member.bucket.entity.IEntity;
	using EntityContainer = com.draravan.jopt.io.shared.EntityContainer;
	using IEntityContainer = com.draravan.jopt.io.shared.IEntityContainer;
	using PrintStream = java.io.PrintStream;
	using ObjectOutputStream = java.io.ObjectOutputStream;
	using IOException = java.io.IOException;

	public abstract class AbstractResultStreamer : java.lang.Object, IResultStreamer
	{
		private IOptimization opti;
		private java.util.List printStreamer = new java.util.ArrayList();
		private IOptimizationAlgorithm algo;
		private string debugString = "";
		private java.util.List objectStreamer = new java.util.ArrayList();

		public abstract string getAsResultString(IEntity ie);

		public abstract void stream2Optimization(IEntity ie);

		public virtual void addPrintStream(PrintStream ps)
		{
			this.printStreamer.add(ps);
		}

		public virtual java.util.List getObjectOutputStreams()
		{
			return this.objectStreamer;
		}

		public virtual IOptimization getOptimization()
		{
			return this.opti;
		}

		public virtual java.util.List getPrintStreamer()
		{
			return this.printStreamer;
		}

		public AbstractResultStreamer(IOptimizationAlgorithm ioa)
		{
			// A null algorithm is rejected here. algo is assigned nowhere else.
			if (ioa == null)
			{
				string msg = "IOptimizationAlgorithm can not be null";
				throw new java.lang.IllegalArgumentException(msg);
			}
			algo = ioa;
		}

		public virtual IOptimizationAlgorithm getOptimizationAlgorithm()
		{
			return this.algo;
		}

		public virtual void stream(IEntity ie)
		{
			// Standard output is added only when there is no optimization and no print stream.
			// Once added, it stays for later calls.
			if (this.getOptimization() == null && (getPrintStreamer().isEmpty()))
			{
				this.addPrintStream(java.lang.System.@out);
			}

			this.stream2Optimization(ie);

			if (!(this.getPrintStreamer().isEmpty()))
			{
				java.util.Iterator it = this.getPrintStreamer().iterator();
				while (it.hasNext())
				{
					PrintStream sw = (PrintStream)it.next();

					// The debug text is appended with no separator. addDebugData replaces the
					// stored text, so only the most recent value appears.
					sw.println(getAsResultString(ie) + debugString);
				}
			}

			// Serialization runs independently of the text output and is skipped only when no
			// object stream has been added.
			if (!(this.getObjectOutputStreams().isEmpty()))
			{
				object toWrite;
				if (this.getOptimization() == null)
				{
					toWrite = ie;
				}
				else
				{
					// The container is built once, and that same object is written to every
					// stream.
					EntityContainer container = new EntityContainer();
					((IEntityContainer)container).setEntity(ie);
					((IEntityContainer)container).invokeOptimization(getOptimization());
					toWrite = container;
				}

				java.util.Iterator oit = this.getObjectOutputStreams().iterator();
				while (oit.hasNext())
				{
					ObjectOutputStream oos = (ObjectOutputStream)oit.next();
					// An IOException on one stream is caught and ignored. The loop continues with
					// the next stream, and the caller receives no signal.
					try
					{
						oos.writeObject(toWrite);
					}
					catch (IOException)
					{
					}
				}
			}
		}

		public virtual void setOptimization(IOptimization io)
		{
			this.opti = io;
		}

		public virtual void addObjectOutputStream(ObjectOutputStream oos)
		{
			this.objectStreamer.add(oos);
		}

		public virtual void addDebugData(string str)
		{
			debugString = str;
		}
	}
}
