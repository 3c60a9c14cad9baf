using configurations;
using domain;

using Newtonsoft.Json;

namespace file_manager
{
    /// <summary>
    /// IO Class for message service to save the generated report
    /// </summary>
    public class ResultWriter : IWriter<Report>
    {
        private readonly string _path;
        private readonly string _fileName;
        private readonly ILog _logger;
        private readonly IAppSettings _config;
        /// <summary>
        /// Prepares all the necessary things for save the report file
        /// </summary>
        /// <param name="config">Stores the location of the report file</param>
        /// <param name="log">Logging instance.</param>
        public ResultWriter(IAppSettings config, ILog log)
        {
            _logger = log;
            _config = config;
            _path = System.AppDomain.CurrentDomain.BaseDirectory + _config.ReportDirectory;
            // The name is fixed at construction to the second, in the form
            // yyyy-MM-dd-HH-mm-ss.json in invariant culture. Repeated writes through one instance
            // replace the same file.
            _fileName = $"{_path}{System.IO.Path.DirectorySeparatorChar}{System.DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss", System.Globalization.CultureInfo.InvariantCulture)}.json";
        }
        /// <summary>
        /// Method to write the report file
        /// </summary>
        /// <param name="data">Report instance to be saved as file.</param>
        public void Write(Report data)
        {
            try
            {
                // Created on each write rather than in the constructor. This has no effect when
                // the folder already exists.
                System.IO.Directory.CreateDirectory(System.AppDomain.CurrentDomain.BaseDirectory + _config.ReportDirectory);

                string result = JsonConvert.SerializeObject(data, Formatting.Indented);
                System.IO.File.WriteAllText(_fileName, result);
            }
            catch (System.Exception ex)
            {
                // Logs the exception and ends the process with -3007.
                _logger.Error(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, -3007, ex);
                System.Environment.Exit(-3007);
            }
        }
    }
}
