/*
 * Base class for progress reporters bound to one optimization algorithm. It holds the current
 * progress value, a repetition counter, optional debug text and an optional optimization.
 * stream(entity) first calls the subclass's stream2Optimization and then prints the subclass's
 * progress string to each registered print stream. If there is no optimization and no print
 * stream, standard output is added first.
 */
using System;

namespace com.draravan.jopt.framework.stream.progress
{
	using IOptimization = com.draravan.jopt.framework.body.IOptimization;
	using IOptimizationAlgorithm = com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm;
	using IEntity = com.draravan.jopt.member.bucket.entity.IEntity;
	using PrintStream = java.io.PrintStream;

	public abstract class AbstractProgessStreamer : java.lang.Object, IProgressStreamer
	{
	  private IOptimization opti;
		private java.util.List printStreamer = new java.util.ArrayList();
	  private IOptimizationAlgorithm algo;
		private double progress;
		private string debugString = "";
		/// <summary>
		/// The repetition counter starts at 1, and progress starts at 0.0 until setCurrentProgress
		/// is called.
		/// </summary>
		private int repetion = 1 ;

		public abstract string getAsProgressString(IEntity ie);

		public virtual void addPrintStream(PrintStream ps)
		{
			this.printStreamer.add(ps);
		}

		public virtual IOptimization getOptimization()
		{
			return this.opti;
		}

		public virtual java.util.List getPrintStreamer()
		{
			return this.printStreamer;
		}

		public AbstractProgessStreamer(IOptimizationAlgorithm ioa)
		{
			// A null algorithm is rejected at construction. algo is assigned nowhere else, so
			// getOptimizationAlgorithm never returns null.
			if (ioa == null)
			{
				string msg = "IOptimizationAlgorithm can not be null";
				throw new java.lang.IllegalArgumentException(msg);
			}
			algo = ioa;
		}

		public virtual void setCurrentProgress(double d)
		{
			this.progress = d;
		}

		public virtual double getCurrentProgress()
		{
			return this.progress;
		}

		public virtual void setCurrentRepetion(int i)
		{
			repetion = i;
		}

		public virtual int getCurrentRepetion()
		{
			return repetion;
		}

		public virtual IOptimizationAlgorithm getOptimizationAlgorithm()
		{
			return this.algo;
		}

		public abstract void stream2Optimization(IEntity ie);

		public virtual void stream(IEntity ie)
		{
			// Standard output added here stays registered for all later calls, even if an
			// optimization is set afterwards.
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

					// The progress string is built again for each print stream, on top of any call
					// the subclass makes inside stream2Optimization. Any side effects of building
					// it therefore repeat.
					string str = getAsProgressString(ie);

					sw.println(str);
				}
			}
		}

		public virtual void setOptimization(IOptimization io)
		{
			this.opti = io;
		}

		public virtual void setDebugData(string str)
		{
			debugString = str;
		}

		public virtual string getDebugData()
		{
			return debugString;
		}
	}
}
