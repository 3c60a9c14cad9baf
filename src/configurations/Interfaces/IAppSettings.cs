using domain;


namespace configurations
{
    /// <summary>
    /// Interface containing the application settings: folders under the base directory, log file and log detail.
    /// </summary>
    public interface IAppSettings
    {
        /// <summary>
        /// Folder of the question files read by name.
        /// </summary>
        string QuestionDirectory { get; }

        /// <summary>
        /// Folder of the question file given in the arguments.
        /// </summary>
        string UserQuestionDirectory { get; }

        /// <summary>
        /// Folder of the answer sequence files.
        /// </summary>
        string SequenceDirectory { get; }

        /// <summary>
        /// Folder where the reports are saved.
        /// </summary>
        string ReportDirectory { get; }

        /// <summary>
        /// Folder where the dated log folders are created.
        /// </summary>
        string LogDirectory { get; }

        /// <summary>
        /// Name of the log file.
        /// </summary>
        string LogFileName { get; }

        /// <summary>
        /// Detail level of the log.
        /// </summary>
        EnumLogDetail LogDetailLevel { get; }
    }
}
