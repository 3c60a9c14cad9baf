using configurations;

using domain;

using System;
using System.IO;


namespace file_manager
{
    /// <summary>
    /// Logging class for log file management
    /// </summary>
    public class Log : ILog
    {
        private readonly string _fileName;
        private readonly string _path;
        private readonly EnumLogDetail _logDetail;
        private string _message;
        private Exception _ex;
        private readonly IAppSettings _config;
        /// <summary>
        /// Prepares the log file to be populated by other components.
        /// </summary>
        /// <param name="config">Reads log location and log detail level.</param>
        public Log(IAppSettings config)
        {
            _config = config;

            // The date folder is fixed when the instance is built, so a process running past
            // midnight keeps writing to its start day's folder. BaseDirectory normally ends with a
            // separator, so none is added before LogDirectory.
            _path = $"{AppDomain.CurrentDomain.BaseDirectory}{_config.LogDirectory}{Path.DirectorySeparatorChar}{DateTime.Now:yyyy-MM-dd}";
            _fileName = $"{_path}{Path.DirectorySeparatorChar}{_config.LogFileName}";
            _logDetail = _config.LogDetailLevel;

            // Failing to create the log folder ends the process with -3001. Each write method has
            // its own exit code, from -3002 to -3004.
            try { Directory.CreateDirectory(_path); }
            catch { Environment.Exit(-3001); }
        }

        /// <summary>
        /// Writes a message to the log.
        /// </summary>
        /// <param name="debugClass">Class calling to save the record.</param>
        /// <param name="debugMethod">Method calling to save the record.</param>
        /// <param name="debugMessage">Message to be saved.</param>
        public void Debug(string debugClass, string debugMethod, object debugMessage)
        {
            if (_logDetail != EnumLogDetail.Debug)
                return;

            // A null message throws here, before the try, so it propagates instead of exiting the
            // process.
            if (debugMessage.GetType() == typeof(string))
            {
                _message = (string)debugMessage;
            }
            else
            {
                _message = debugMessage.ToString();
            }

            try
            {
                // Entries end with a carriage return only, with no line feed.
                File.AppendAllText(_fileName, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.ffff} - {debugClass} - {debugMethod} - {_message}\r");
            }
            catch { Environment.Exit(-3002); }
        }

        /// <summary>
        /// Writes a warning to the log
        /// </summary>
        /// <param name="warningClass">Class calling to save the record.</param>
        /// <param name="warningMethod">Method calling to save the record.</param>
        /// <param name="warningMessage">Warning message to be saved.</param>
        public void Warning(string warningClass, string warningMethod, object warningMessage)
        {
            // Warnings are written at every level except Minimal.
            if (_logDetail == EnumLogDetail.Minimal)
                return;

            if (warningMessage.GetType() == typeof(string))
            {
                _message = (string)warningMessage;
            }
            else
            {
                _message = warningMessage.ToString();
            }

            try
            {
                File.AppendAllText(_fileName, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.ffff} - {warningClass} - {warningMethod} - {_message}\r");
            }
            catch { Environment.Exit(-3003); }
        }

        /// <summary>
        /// Writes an error to the log.
        /// </summary>
        /// <param name="errorClass">Class calling to save the record.</param>
        /// <param name="errorMethod">Method calling to save the record.</param>
        /// <param name="errorCode">Numeric error code with detail about the failure root cause.</param>
        /// <param name="errorMessage">Description and details about the error occurred.</param>
        public void Error(string errorClass, string errorMethod, int errorCode, object errorMessage)
        {
            if (errorMessage.GetType() == typeof(string))
            {
                _message = (string)errorMessage;
                // Cleared so an exception from an earlier call is not reported with this string.
                _ex = null;
            }
            else
            {
                // A message that is neither a string nor an Exception throws InvalidCastException
                // here, outside the try.
                _ex = (Exception)errorMessage;
            }

            try
            {
                File.AppendAllText(_fileName, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.ffff} - {errorClass} - {errorMethod} - Error Code:{errorCode} - {(_ex != null ? _ex.Message : _message)}\r");

                // Reads the level from settings rather than the cached field. The stack trace is
                // added only for exception messages.
                if (_config.LogDetailLevel == EnumLogDetail.Debug && _ex != null)
                    File.AppendAllText(_fileName, $"{_ex.StackTrace}\r");
            }
            catch { Environment.Exit(-3004); }
        }
    }
}
