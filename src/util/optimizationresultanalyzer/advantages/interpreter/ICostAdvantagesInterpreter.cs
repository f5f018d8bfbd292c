namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.interpreter {
    /// <summary>
    /// Turns a job comparison into a readable text report.
    /// </summary>
    public interface ICostAdvantagesInterpreter {
        string generateTextReport(com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult jar);

        string generateTextReport(com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.IsolatedJobAdvantageResult ijar);
    }
}
