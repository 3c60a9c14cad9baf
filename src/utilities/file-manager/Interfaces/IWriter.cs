namespace file_manager
{
    /// <summary>
    /// Interface containing the method declaration for items writing.
    /// </summary>
    /// <typeparam name="T">Generic type to accept any class needed.</typeparam>
    public interface IWriter<T>
    {
        /// <summary>
        /// Method to store the generated report into a json formatted file.
        /// </summary>
        /// <param name="data">Report class instance to be parsed into json and saved into file.</param>
        void Write(T data);
    }
}
