namespace file_manager
{
    /// <summary>
    /// Interface containing the method declaration for logging.
    /// </summary>
    public interface ILog
    {
        /// <summary>
        /// Method to save debug messages.
        /// </summary>
        /// <param name="debugClass">Class the sent the debug message.</param>
        /// <param name="debugMethod">Method the sent the debug message.</param>
        /// <param name="debugMessage">IO management and debug data.</param>
        void Debug(string debugClass, string debugMethod, object debugMessage);

        /// <summary>
        /// Method to save warning messages.
        /// </summary>
        /// <param name="warningClass">Class the sent the warning message.</param>
        /// <param name="warningMethod">Method the sent the warning message.</param>
        /// <param name="warningMessage">Warning message, not a controlled error, but not ideal scenario.</param>
        void Warning(string warningClass, string warningMethod, object warningMessage);

        /// <summary>
        /// Method to save error messages.
        /// </summary>
        /// <param name="errorClass">Class the sent the error message.</param>
        /// <param name="errorMethod">Method the sent the error message.</param>
        /// <param name="errorCode">Error code associated with the error sent, simiplifies error search.</param>
        /// <param name="errorMessage">Error mesage, exception or not.</param>
        void Error(string errorClass, string errorMethod, int errorCode, object errorMessage);
    }
}
