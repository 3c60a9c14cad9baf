using domain;

using Newtonsoft.Json;

using System;
using System.Collections.Generic;
using System.IO;

using Xunit;


namespace file_manager.tests
{
    /// <summary>
    /// Tests of the report writer.
    /// </summary>
    public class ResultWriterTests
    {
        /// <summary>
        /// The report is saved as a json file named by the time in the report folder.
        /// </summary>
        [Fact]
        public void WritesTheReportIntoTheReportFolder()
        {
            TestSettings settings = new TestSettings();
            new ResultWriter(settings, new Log(settings)).Write(new Report { Results = new List<string> { "Who? Me", "Where? Here" } });

            // Single holds because the report folder is new for each settings instance. The
            // concatenation relies on BaseDirectory ending in a separator.
            string file = Assert.Single(Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory + settings.ReportDirectory, "*.json"));
            // The file is named by the time to the second, as year-month-day-hour-minute-second.
            Assert.Matches(@"^\d{4}-\d{2}-\d{2}-\d{2}-\d{2}-\d{2}\.json$", Path.GetFileName(file));
            Assert.Equal(new[] { "Who? Me", "Where? Here" }, JsonConvert.DeserializeObject<Report>(File.ReadAllText(file)).Results);
        }
    }
}
