using System.Collections.Generic;


namespace domain
{
    /// <summary>
    /// Sequence of possible answers read from a json formatted file.
    /// </summary>
    public class Sequence
    {
        /// <summary>
        /// The possible answers, in order.
        /// </summary>
        public List<string> Answers { get; set; }
    }
}
