using System.Collections.Generic;


namespace domain
{
    /// <summary>
    /// Report to be saved into a json formatted file.
    /// </summary>
    public class Report
    {
        /// <summary>
        /// The results of the report.
        /// </summary>
        public List<string> Results { get; set; }
    }
}
