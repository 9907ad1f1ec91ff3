/*
 * Checks that setting LogFile raises change notices for LogFile and then HasLogFile, that
 * HasLogFile follows whether a path is set, and that the log link command returns quietly for a
 * file that does not exist.
 */
namespace SnagitBA.Tests
{
    using System.Collections.Generic;
    using System.IO;
    using SnagitBA.ViewModel;
    using Xunit;

    public class ErrorMessageViewModelTests
    {
        [Fact]
        public void LogFileShowsTheLinkOnlyWhenThereIsOne()
        {
            var errorMessage = new ErrorMessageViewModel();
            var changed = new List<string>();
            errorMessage.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            errorMessage.LogFile = @"C:\Temp\Snagit.log";
            Assert.Equal(new[] { "LogFile", "HasLogFile" }, changed);
            Assert.True(errorMessage.HasLogFile);

            errorMessage.LogFile = string.Empty;
            Assert.False(errorMessage.HasLogFile);
        }

        [Fact]
        public void LogLinkIgnoresAMissingLogFile()
        {
            var errorMessage = new ErrorMessageViewModel { LogFile = Path.Combine(Path.GetTempPath(), "missing", "Snagit.log") };

            // No assert: the test passes as long as Execute does not throw for a path whose folder
            // is missing.
            errorMessage.LogFileLinkCommand.Execute(null);
        }
    }
}
