/*
 * Checks which lines each log detail level writes, by logging debug and warning lines as text and
 * numbers plus an error with a caught exception, then reading back that day's log file. Errors
 * appear at every level, but their stack traces only at Debug.
 */
using domain;

using System;
using System.IO;

using Xunit;


namespace file_manager.tests
{
    /// <summary>
    /// Tests of the log file and its detail levels.
    /// </summary>
    public class LogTests
    {
        /// <summary>
        /// Each level writes its own lines into the dated log file.
        /// </summary>
        [Theory]
        [InlineData(EnumLogDetail.Minimal, false, false)]
        [InlineData(EnumLogDetail.Normal, false, true)]
        [InlineData(EnumLogDetail.Debug, true, true)]
        public void WritesTheLinesOfItsLevel(EnumLogDetail level, bool debug, bool warning)
        {
            // Each TestSettings gets fresh folders, so this log file holds only this case's lines.
            TestSettings settings = new TestSettings { LogDetailLevel = level };
            Log log = new Log(settings);
            Exception thrown;
            // The exception is thrown and caught so that it has a stack trace.
            try { throw new InvalidOperationException("disk is gone"); }
            catch (Exception ex) { thrown = ex; }

            log.Debug("LogTests", "Debug", "a debug line");
            log.Warning("LogTests", "Warning", "a warning line");
            log.Debug("LogTests", "Count", 7);
            log.Warning("LogTests", "Count", 8);
            log.Error("LogTests", "Error", -42, thrown);

            // The file sits under a folder named by today's date as yyyy-MM-dd.
            string text = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, settings.LogDirectory, $"{DateTime.Now:yyyy-MM-dd}", settings.LogFileName));
            // The trailing carriage return ties each match to the end of a line.
            Assert.Equal(debug, text.Contains("LogTests - Debug - a debug line\r"));
            Assert.Equal(warning, text.Contains("LogTests - Warning - a warning line\r"));
            Assert.Equal(debug, text.Contains("LogTests - Count - 7\r"));
            Assert.Equal(warning, text.Contains("LogTests - Count - 8\r"));
            Assert.Contains("LogTests - Error - Error Code:-42 - disk is gone\r", text);
            Assert.Equal(debug, text.Contains(thrown.StackTrace));
        }
    }
}
