namespace domain
{
    /// <summary>
    /// Detail level of the log: which messages are written.
    /// </summary>
    public enum EnumLogDetail
    {
        /// <summary>
        /// Errors only.
        /// </summary>
        Minimal,

        /// <summary>
        /// Warnings and errors.
        /// </summary>
        Normal,

        /// <summary>
        /// Debug messages, warnings, errors and their stack traces.
        /// </summary>
        Debug
    }
}
