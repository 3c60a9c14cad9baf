namespace configurations
{
    /// <summary>
    /// Interface containing the arguments given to the program.
    /// </summary>
    public interface IArguments
    {
        /// <summary>
        /// Name of the file to be read.
        /// </summary>
        string InputFile { get; }
    }
}
