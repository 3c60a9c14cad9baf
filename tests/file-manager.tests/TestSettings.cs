using configurations;

using domain;

using System;
using System.IO;


namespace file_manager.tests
{
    /// <summary>
    /// The caller's part: settings and arguments whose folders are fresh for each instance.
    /// </summary>
    public class TestSettings : IAppSettings, IArguments
    {
        /// <summary>
        /// "N" gives 32 hex digits without hyphens. It prefixes every folder, so tests running in
        /// parallel never share files, and a folder holds only its own test's output.
        /// </summary>
        private readonly string _id = Guid.NewGuid().ToString("N");

        /// <summary>
        /// Folder of the question files read by name.
        /// </summary>
        public string QuestionDirectory => $"{_id}-Questions";

        /// <summary>
        /// Folder of the question file given in the arguments.
        /// </summary>
        public string UserQuestionDirectory => $"{_id}-UserQuestions";

        /// <summary>
        /// Folder of the answer sequence files.
        /// </summary>
        public string SequenceDirectory => $"{_id}-Sequences";

        /// <summary>
        /// Folder where the reports are saved.
        /// </summary>
        public string ReportDirectory => $"{_id}-Reports";

        /// <summary>
        /// Folder where the dated log folders are created.
        /// </summary>
        public string LogDirectory => $"{_id}-Logs";

        /// <summary>
        /// Name of the log file.
        /// </summary>
        public string LogFileName => "file-manager.log";

        /// <summary>
        /// Detail level of the log.
        /// </summary>
        public EnumLogDetail LogDetailLevel { get; set; } = EnumLogDetail.Debug;

        /// <summary>
        /// Name of the question file to be read.
        /// </summary>
        public string InputFile { get; set; }

        /// <summary>
        /// Full path of a file in one of the folders under the base directory, the folder created.
        /// </summary>
        /// <param name="directory">Folder under the base directory.</param>
        /// <param name="fileName">File name.</param>
        /// <returns>The file's full path.</returns>
        public static string PathOf(string directory, string fileName)
        {
            // This is the same base-directory root the log test reads from.
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, directory);
            // CreateDirectory does nothing when the folder already exists, so repeated calls for
            // one folder are harmless.
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, fileName);
        }
    }
}
