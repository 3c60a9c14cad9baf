using System.Collections.Generic;


namespace domain
{
    /// <summary>
    /// Question set read from a json formatted file.
    /// </summary>
    public class Question
    {
        /// <summary>
        /// The questions to be answered.
        /// </summary>
        public List<string> Questions { get; set; }
    }
}
