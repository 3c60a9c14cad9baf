using System.IO;

using Xunit;


namespace file_manager.tests
{
    /// <summary>
    /// Tests of the question and sequence readers.
    /// </summary>
    public class ReaderTests
    {
        /// <summary>
        /// Read() takes the arguments' file from the user folder, Read(name) the named file from the question folder.
        /// </summary>
        [Fact]
        public void QuestionReaderReadsTheUserFileOrTheNamedFile()
        {
            TestSettings settings = new TestSettings { InputFile = "user.json" };
            // PathOf creates the per-instance folder first, since WriteAllText does not create
            // folders.
            File.WriteAllText(TestSettings.PathOf(settings.UserQuestionDirectory, "user.json"), "{\"Questions\":[\"Who?\",\"Where?\"]}");
            File.WriteAllText(TestSettings.PathOf(settings.QuestionDirectory, "set.json"), "{\"Questions\":[\"When?\"]}");
            QuestionReader reader = new QuestionReader(settings, settings, new Log(settings));

            // Read() uses InputFile and the user folder. The other file's different content shows
            // which folder was used.
            Assert.Equal(new[] { "Who?", "Where?" }, reader.Read().Questions);
            // The given name replaces InputFile and is looked up in the question folder instead.
            Assert.Equal(new[] { "When?" }, reader.Read("set.json").Questions);
        }

        /// <summary>
        /// The named file is read from the sequence folder.
        /// </summary>
        [Fact]
        public void SequenceReaderReadsTheNamedFile()
        {
            TestSettings settings = new TestSettings();
            File.WriteAllText(TestSettings.PathOf(settings.SequenceDirectory, "sequence.json"), "{\"Answers\":[\"Yes\",\"No\"]}");

            // The file name goes to the constructor, not to Read().
            Assert.Equal(new[] { "Yes", "No" }, new SequenceReader(settings, new Log(settings), "sequence.json").Read().Answers);
        }
    }
}
