namespace file_manager
{
    /// <summary>
    /// Interface containing the method declaration for items reading.
    /// </summary>
    /// <typeparam name="T">Generic type to accept any class needed.</typeparam>
    public interface IReader<T>
    {
        /// <summary>
        /// Method to read data from json formatted file.
        /// </summary>
        /// <param name="fileName">If not sent in constructor, specify here which file will be read.</param>
        /// <returns>Resulting this generic class instance.</returns>
        T Read(string fileName = null);
    }
}
