using configurations;

using domain;

using Newtonsoft.Json;

using System;
using System.IO;
using System.Reflection;


namespace file_manager
{
    /// <summary>
    /// IO Operation class to read json format files containing the questions to be answered
    /// </summary>
    public class QuestionReader : IReader<Question>
    {
        private readonly string _path;
        private readonly string _fileName;
        private readonly ILog _logger;
        private readonly IAppSettings _config;
        /// <summary>
        /// Prepares the necessary context to read file.
        /// </summary>
        /// <param name="config">Stores file location.</param>
        /// <param name="args">Stores file name.</param>
        /// <param name="log">Logging instance.</param>
        public QuestionReader(IAppSettings config, IArguments args, ILog log)
        {
            _path = AppDomain.CurrentDomain.BaseDirectory ?? "";
            _fileName = args.InputFile;
            _logger = log;
            _config = config;
        }
        /// <summary>
        /// Just another constructor to handle the fake inicialization where only 
        /// a file name is given.
        /// </summary>
        /// <param name="config">Stores file location.</param>
        /// <param name="log">Logging instance.</param>
        /// <param name="fileName">File name.</param>
        public QuestionReader(IAppSettings config, ILog log, string fileName)
        {
            _path = AppDomain.CurrentDomain.BaseDirectory ?? "";
            _fileName = fileName;
            _logger = log;
            _config = config;
        }

        /// <summary>
        /// If file name is not sent in method call, the file name given in constructor is used.
        /// </summary>
        /// <param name="fileName">File name to be read.</param>
        /// <returns>Data converted to domain class.</returns>
        public Question Read(string fileName = null)
        {
            Question questionSet = new Question();

            try
            {
                // A null fileName reads the constructor's file from UserQuestionDirectory. Any
                // other value uses QuestionDirectory, and an empty string there still falls back
                // to the constructor's file name. Example: Read() opens base +
                // UserQuestionDirectory/InputFile, while Read("") opens base +
                // QuestionDirectory/InputFile.
                using (StreamReader r = File.OpenText(_path + (fileName == null ? _config.UserQuestionDirectory : _config.QuestionDirectory) + Path.DirectorySeparatorChar + (string.IsNullOrEmpty(fileName) ? _fileName : fileName)))
                {
                    JsonSerializer serializer = new JsonSerializer();
                    // A file holding only the JSON literal null yields a null result.
                    questionSet = (Question)serializer.Deserialize(r, typeof(Question));
                }
            }
            catch (Exception ex)
            {
                // Logs the exception and ends the process with -3005, so the method never returns
                // after a read or parse failure.
                _logger.Error(MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, -3005, ex);
                Environment.Exit(-3005);
            }

            return questionSet;
        }
    }
}
