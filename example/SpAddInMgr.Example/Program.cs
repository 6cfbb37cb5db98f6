using System;
using System.IO;
using System.Linq;
using EPDM.Interop.epdm;
using SpAddInMgr;

namespace SpAddInMgrExample
{
    /// <summary>
    /// Makes a vault on the stand-in, points its LogPath at a folder under the temp path, logs one
    /// line through the Logger and prints the lines it wrote.
    /// </summary>
    class Program
    {
        static void Main()
        {
            var logFolder = Path.Combine(Path.GetTempPath(), "SpAddInMgrExample");
            var vault = EdmVault5.CreateVault("ExampleVault", Path.Combine(Path.GetTempPath(), "ExampleVault"));
            vault.GetDictionary("SpAddInMgr", true).StringSetAt("LogPath", logFolder);

            var logger = new Logger(vault, "SpAddInMgrExample");
            var logFile = Path.Combine(logFolder, "SpAddInMgrExample.log");
            var before = File.Exists(logFile) ? File.ReadAllLines(logFile).Length : 0;
            logger.Add_Log(null, Logger.LOGLEVEL.eLogLevelInfo, "Saved", 3, null);

            Console.WriteLine("Log file: " + logFile);
            foreach (var line in File.ReadAllLines(logFile).Skip(before))
            {
                Console.WriteLine(line);
            }
        }
    }
}
