using configurations;

using domain;

using file_manager;

using System.Linq;


namespace example
{
    /// <summary>
    /// Example caller of the file manager: reads a question set and an answer sequence, then writes a report.
    /// </summary>
    public class Program
    {
        /// <summary>
        /// Runs every job of the file manager.
        /// </summary>
        /// <param name="args">Question file name, then answer sequence file name.</param>
        public static void Main(string[] args)
        {
            // Both arguments are required: args[0] is the question file kept as InputFile, and
            // args[1] is read at the debug line, so a single argument throws there, after the log
            // exists.
            Settings settings = new Settings(args[0]);
            ILog log = new Log(settings);
            log.Debug(nameof(Program), nameof(Main), $"Questions: {args[0]}, sequence: {args[1]}");

            // The one Settings object fills both the settings and the arguments roles, so Read()
            // takes InputFile from the UserQuestions folder.
            Question questionSet = new QuestionReader(settings, settings, log).Read();
            Sequence sequence = new SequenceReader(settings, log, args[1]).Read();

            // Zip stops at the shorter list, so three questions and two answers give two results.
            // "Who?" with "Me" gives "Who? Me".
            new ResultWriter(settings, log).Write(new Report
            {
                Results = questionSet.Questions.Zip(sequence.Answers, (question, answer) => $"{question} {answer}").ToList()
            });
        }
    }

    /// <summary>
    /// Settings and arguments handed to the file manager.
    /// </summary>
    public class Settings : IAppSettings, IArguments
    {
        /// <summary>
        /// Keeps the name of the question file to be read.
        /// </summary>
        /// <param name="inputFile">Question file name.</param>
        public Settings(string inputFile)
        {
            InputFile = inputFile;
        }

        /// <summary>
        /// Folder of the question files read by name.
        /// </summary>
        public string QuestionDirectory => "Questions";

        /// <summary>
        /// Folder of the question file given in the arguments.
        /// </summary>
        public string UserQuestionDirectory => "UserQuestions";

        /// <summary>
        /// Folder of the answer sequence files.
        /// </summary>
        public string SequenceDirectory => "Sequences";

        /// <summary>
        /// Folder where the reports are saved.
        /// </summary>
        public string ReportDirectory => "Reports";

        /// <summary>
        /// Folder where the dated log folders are created.
        /// </summary>
        public string LogDirectory => "Logs";

        /// <summary>
        /// Name of the log file.
        /// </summary>
        public string LogFileName => "file-manager.log";

        /// <summary>
        /// Detail level of the log.
        /// </summary>
        public EnumLogDetail LogDetailLevel => EnumLogDetail.Debug;

        /// <summary>
        /// Name of the question file to be read.
        /// </summary>
        public string InputFile { get; }
    }
}
