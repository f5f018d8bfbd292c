/*
 * Runs the optimization's algorithms in list order against one shared work entity, then scores
 * that entity and publishes it as the result. Each algorithm that runs is seeded with the current
 * work entity, and when it finishes its best entity becomes the new work entity, so each one
 * starts from what the previous one produced. Before the run, each algorithm gets the setup's
 * exception handler, and a run mode is chosen by title. After the loop the work entity is
 * reassessed, used to complete the result future, and the optimization is settled.
 */
using com.draravan.jopt.framework.outcomewrapper;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.revision.algorithm;
using java.util;
using org.apache.logging.log4j;
using IKVM.Runtime;
using ikvm.@internal;

namespace com.draravan.jopt.framework.body
{
	public class OptimizationRunner : java.lang.Object, java.lang.Runnable
	{
		private static readonly Logger log = LogManager.getLogger(ClassLiteral<OptimizationRunner>.Value);

		private readonly IOptimization optimization;

		/// <summary>
		/// Both run modes start as the batch-mode instance; the setters replace them, and run
		/// applies them only to algorithms titled SimulatedAnnealing or GeneticEvolution.
		/// </summary>
		private IOptimizationAlgorithm.OptimizationAlgorithmStart simulatedAnnealingRunMode;

		private IOptimizationAlgorithm.OptimizationAlgorithmStart geneticRunMode;

		/// <summary>
		/// Starts at -1 and is advanced for every algorithm taken from the list, skipped ones
		/// included, so it holds the zero-based position of the last algorithm reached.
		/// </summary>
		private int currentIndex;

		private IOptimizationAlgorithm currentAlgorithm;

		public OptimizationRunner(IOptimization io)
		{
			this.simulatedAnnealingRunMode = IOptimizationAlgorithm.OptimizationAlgorithmStart.BatchModeInstance;
			this.geneticRunMode = IOptimizationAlgorithm.OptimizationAlgorithmStart.BatchModeInstance;
			this.currentIndex = -1;
			this.optimization = io;
		}

		public virtual int GetCurrentIndex()
		{
			return this.currentIndex;
		}

		public virtual void SetSimulatedAnnealingRunMode(IOptimizationAlgorithm.OptimizationAlgorithmStart ioaoas)
		{
			this.simulatedAnnealingRunMode = ioaoas;
		}

		public virtual IOptimizationAlgorithm GetCurrentAlgorithm()
		{
			return this.currentAlgorithm;
		}

		public virtual void SetGeneticRunMode(IOptimizationAlgorithm.OptimizationAlgorithmStart ioaoas)
		{
			this.geneticRunMode = ioaoas;
		}

		private void SetCurrentAlgorithm(IOptimizationAlgorithm algorithm)
		{
			this.currentAlgorithm = algorithm;
		}

		/// <summary>
		/// Replaces the work entity with the algorithm's best one. On a Java exception it logs a
		/// fatal message, passes the exception to the setup's handler when one is set, marks the
		/// current thread as interrupted and returns false. A throwable that does not map to
		/// java.lang.Exception is rethrown.
		/// </summary>
		private bool AdoptBestEntity(IOptimizationAlgorithm algorithm)
		{
			try
			{
				this.GetOptimization().setWorkEntity(algorithm.getCurrentBestEntity());
				return true;
			}
			catch (System.Exception caught)
			{
				java.lang.Exception ex = ByteCodeHelper.MapException<java.lang.Exception>(caught, ByteCodeHelper.MapFlags.None);
				if (ex == null)
				{
					throw;
				}
				if (this.GetOptimization().getOptimizationSetup().getUncaughtExceptionHandler() != null)
				{
					log.fatal(ex.getMessage(), ex);
					this.GetOptimization().getOptimizationSetup().getUncaughtExceptionHandler().uncaughtException(java.lang.Thread.currentThread(), ex);
				}
				else
				{
					log.fatal(ex.getMessage(), ex);
				}
				java.lang.Thread.currentThread().interrupt();
				return false;
			}
		}

		private IOptimization GetOptimization()
		{
			return this.optimization;
		}

		public virtual void run()
		{
			Iterator iterator = this.GetOptimization().getOptimizationScheme().getOptimizationAlgorithms().iterator();
			while (true)
			{
				if (!iterator.hasNext())
				{
					break;
				}
				IOptimizationAlgorithm ioptimizationAlgorithm = (IOptimizationAlgorithm)iterator.next();
				this.currentIndex++;
				// Construction-flavour algorithms are skipped when the run is not assisted or the
				// user has already set an entity; for example, with a user-set entity the
				// construction step is passed over and the next algorithm starts from that entity
				// unchanged.
				if (!this.GetOptimization().getOptimizationSetup().getPropertyProvider().getPropertyProviderHelper().isjOptAssisted() || this.GetOptimization().hasEntitySetByUser())
				{
					if (ioptimizationAlgorithm.getAlgorithmFlavour() == IOptimizationAlgorithm.OptimizationAlgorithmFlavour.constructionInstance)
					{
						continue;
					}
				}
				ioptimizationAlgorithm.setUncaughtExceptionHandler(this.GetOptimization().getOptimizationSetup().getUncaughtExceptionHandler());
				this.SetCurrentAlgorithm(ioptimizationAlgorithm);
				if (java.lang.String.instancehelper_equals(ioptimizationAlgorithm.getTitle(), "SimulatedAnnealing"))
				{
					this.GetOptimization().getCurrentOptimizationAlgo().setRunMode(this.simulatedAnnealingRunMode);
				}
				if (java.lang.String.instancehelper_equals(ioptimizationAlgorithm.getTitle(), "GeneticEvolution"))
				{
					this.GetOptimization().getCurrentOptimizationAlgo().setRunMode(this.geneticRunMode);
				}
				// Once the stop flag is set, the remaining algorithms are counted but not run; the
				// final assessment and the result below still happen.
				if (!this.GetOptimization().isStopOptimization())
				{
					// An algorithm with zero total iterations is not run, unless it is
					// construction-flavour, which runs whatever its iteration count.
					if (ioptimizationAlgorithm.getNumTotalIterations() > 0 || ioptimizationAlgorithm.getAlgorithmFlavour() == IOptimizationAlgorithm.OptimizationAlgorithmFlavour.constructionInstance)
					{
						ArrayList arrayList = new ArrayList();
						arrayList.add(this.GetOptimization().getWorkEntity());
						ioptimizationAlgorithm.setInitialEntities(arrayList);
						ioptimizationAlgorithm.run();
						this.AdoptBestEntity(ioptimizationAlgorithm);
					}
				}
			}
			// Also reached when the list is empty or every algorithm was skipped, so the result
			// then holds the entity as it was before run started.
			IEntity workEntity = this.GetOptimization().getWorkEntity();
			workEntity.setIsUnassessed(true);
			this.GetOptimization().getOptimizationScheme().getCostAssessor().assess(workEntity, true);
			OptimizationResult value = new OptimizationResult(workEntity, this.GetOptimization());
			this.GetOptimization().getOptimizationEvents().resultFuture().complete(value);
			this.GetOptimization().settleOptimization();
		}

		public static void InitializeStatics()
		{
		}
	}
}
