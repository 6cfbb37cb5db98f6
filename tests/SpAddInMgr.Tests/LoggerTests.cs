/*
 * Checks which folder Logger's file ends up in and how a logged line ends.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace SpAddInMgr.Tests
{
    public class LoggerTests
    {
        [Fact]
        public void LoggerWritesIntoTheVaultsLogFolder()
        {
            var vault = TestVaults.Create("Logger");
            var logFolder = Path.Combine(vault.RootFolderPath, "logs");
            vault.GetDictionary("SpAddInMgr", true).StringSetAt("LogPath", logFolder);
            var logName = TestVaults.UniqueName("Log");
            var logFile = Path.Combine(logFolder, logName + ".log");

            new Logger(vault, logName).Add_Log(this, Logger.LOGLEVEL.eLogLevelInfo, "Saved", 3, null);
            // The source's class name comes before the message, extra arguments follow it joined
            // by " , ", and a null argument is written as null/empty.
            Assert.EndsWith("LoggerTests\tSaved , 3 , null/empty", File.ReadAllLines(logFile).Last());

            // Without a vault, the logger writes into the last used vault's log folder.
            new Logger(null, logName).Add_Log(null, Logger.LOGLEVEL.eLogLevelError, "Again");
            Assert.EndsWith("eLogLevelError\tAgain", File.ReadAllLines(logFile).Last());
        }

        [Fact]
        public void LoggerWithoutLogPathWritesIntoTheTempFolder()
        {
            var vault = TestVaults.Create("LoggerTemp");
            var logName = TestVaults.UniqueName("Log");

            // This vault has no LogPath, so the file goes into the temp folder.
            new Logger(vault, logName).Add_Log(null, Logger.LOGLEVEL.eLogLevelWarning, "Temp");

            Assert.EndsWith("\tTemp", File.ReadAllLines(Path.Combine(Path.GetTempPath(), logName + ".log")).Last());
        }
    }
}
