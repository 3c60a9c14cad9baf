using configurations;
using domain;

using Newtonsoft.Json;

using System;
using System.IO;
using System.Reflection;


namespace file_manager
{
    /// <summary>
    /// IO Operation class to read json format configuration files containing the possible answer sequences
    /// </summary>
    public class SequenceReader : IReader<Sequence>
    {
        private readonly string _path;
        private readonly string _fileName;
        private readonly ILog _logger;
        /// <summary>
        /// Prepares the necessary context to read file.
        /// </summary>
        /// <param name="config">Stores file location.</param>
        /// <param name="args">Stores file name.</param>
        /// <param name="log">Logging instance.</param>
        public SequenceReader(IAppSettings config, IArguments args, ILog log)
        {
            // Always reads from SequenceDirectory, with no second folder as in QuestionReader. It
            // shares args.InputFile with QuestionReader as its default file name.
            _path = AppDomain.CurrentDomain.BaseDirectory + config.SequenceDirectory;
            _fileName = args.InputFile;
            _logger = log;
        }
        /// <summary>
        /// Just another constructor to handle the fake inicialization where only 
        /// a file name is given.
        /// </summary>
        /// <param name="config">Stores file location.</param>
        /// <param name="log">Logging instance.</param>
        /// <param name="fileName">File name.</param>
        public SequenceReader(IAppSettings config, ILog log, string fileName)
        {            
            _path = AppDomain.CurrentDomain.BaseDirectory + config.SequenceDirectory;
            _fileName = fileName;
            _logger = log;
        }

        /// <summary>
        /// If file name is not sent in method call, the file name given in constructor is used.
        /// </summary>
        /// <param name="fileName">File name to be read.</param>
        /// <returns>Data converted to domain class.</returns>
        public Sequence Read(string fileName = null)
        {
            Sequence sequence = new Sequence();

            try
            {
                // A null or empty fileName falls back to the constructor's file name. For example,
                // Read() opens base + SequenceDirectory/InputFile.
                using (StreamReader r = File.OpenText(_path + Path.DirectorySeparatorChar + (string.IsNullOrEmpty(fileName) ? _fileName : fileName)))
                {
                    JsonSerializer serializer = new JsonSerializer();
                    // Can be null when the file holds only the JSON literal null.
                    sequence = (Sequence)serializer.Deserialize(r, typeof(Sequence));
                }
            }
            catch (Exception ex)
            {
                // Logs and ends the process with -3006, so a failed read never returns.
                _logger.Error(MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, -3006, ex);
                Environment.Exit(-3006);
            }

            return sequence;
        }
    }
}
