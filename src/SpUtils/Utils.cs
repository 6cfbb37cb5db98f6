/*
 * Keeps string settings in the registry under Software\<product>, one key deeper for a vault, and
 * appends lines to a log file per module. getRegValue prefers the current user's hive, while
 * setRegValue always writes it and by default also tries the local machine. The first add_log
 * works out the log path from two registry reads, the last used vault and then that vault's
 * LogPath, and keeps it for the instance. All instances append under one static lock.
 */
using System;
using System.IO;
using System.Security;
using Microsoft.Win32;

namespace SpUtils
{
    /// <summary>
    /// Registry values under Software\&lt;product&gt;[\&lt;vault&gt;], the log file, path checks,
    /// file-name cleaning and string to boolean.
    /// </summary>
    class Utils
    {
        /// <summary>
        /// Only culm makes setRegValue go on to the local machine; with cu it returns after the
        /// current user's key.
        /// </summary>
        public enum sp_reg
        {
            cu,                               // current user
            culm                              // current user and local machine
        }

        /// <summary>
        /// Same names and values as SpAddInMgr.Logger.LOGLEVEL, which is mapped to it by name.
        /// </summary>
        public enum eLogLevel
        {
            /// <summary>
            /// add_log writes the member's name, so a line shows eLogLevelWarning, not 3.
            /// </summary>
            eLogLevelNothing = 0,
            eLogLevelInfo = 1,
            eLogLevelError = 2,
            eLogLevelWarning = 3,
            eLogLevelMore = 4,
            eLogLevelService = 5,
            eLogLevelAlles = 99
        }

        private static readonly object _logLock = new object();
        private string m_product = "SpAddInMgr";
        private string m_modulName = "";
        /// <summary>
        /// Empty means not resolved yet; once setLogFilePath has set it, a later change to LogPath
        /// in the registry is not picked up by this instance.
        /// </summary>
        private string m_logFilePath = "";

        public Utils(string modulName, string product)
        {
            if (!string.IsNullOrEmpty(product))
            {
                m_product = product;
            }
            // Runs after the product default is settled, so Utils(null, null) logs to
            // SpAddInMgr.log.
            m_modulName = string.IsNullOrEmpty(modulName) ? m_product : modulName;
        }

        private string regKeyPath(string vaultName, string product)
        {
            var keyPath = @"Software\" + product;
            if (!string.IsNullOrEmpty(vaultName))
            {
                // Example: vault Vault1 and product SpAddInMgr give Software\SpAddInMgr\Vault1; an
                // empty vault name gives Software\SpAddInMgr.
                keyPath += @"\" + vaultName;
            }
            return keyPath;
        }

        /// <summary>
        /// The current user's value first, else the local machine's; "" when there is none.
        /// </summary>
        public string getRegValue(string name, string vaultName)
        {
            var keyPath = regKeyPath(vaultName, m_product);
            foreach (var hive in new[] { Registry.CurrentUser, Registry.LocalMachine })
            {
                using (var key = hive.OpenSubKey(keyPath))
                {
                    var value = key?.GetValue(name);
                    // A value stored as an empty string in the current user's key is returned as
                    // "" and hides the local machine's value; a missing key just moves on to the
                    // next hive.
                    if (value != null)
                    {
                        return value.ToString();
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// A write to the local machine that is refused for want of rights is left at that.
        /// </summary>
        public void setRegValue(string name, string value, sp_reg reg = sp_reg.culm, string vaultName = "", string product = null)
        {
            // Reads always use m_product, so a value written here under another product is not
            // seen by this instance's getRegValue.
            var keyPath = regKeyPath(vaultName, product ?? m_product);
            using (var key = Registry.CurrentUser.CreateSubKey(keyPath))
            {
                key.SetValue(name, value);
            }
            if (reg != sp_reg.culm)
            {
                return;
            }
            // Only these two rights exceptions are swallowed; any other failure, and any failure
            // of the current user's write above, reaches the caller.
            try
            {
                using (var key = Registry.LocalMachine.CreateSubKey(keyPath))
                {
                    key.SetValue(name, value);
                }
            }
            catch (UnauthorizedAccessException)
            {
            }
            catch (SecurityException)
            {
            }
        }

        public bool canBeAPath(string path)
        {
            // A leading slash counts as rooted, so "/general/work" passes and "no path" does not.
            return !string.IsNullOrEmpty(path)
                && path.IndexOfAny(Path.GetInvalidPathChars()) < 0
                && Path.IsPathRooted(path);
        }

        public bool canBeAFilePath(string path)
        {
            if (!canBeAPath(path))
            {
                return false;
            }
            // A path ending in a separator has no file name and fails, e.g. C:\logs\.
            var fileName = Path.GetFileName(path);
            return !string.IsNullOrEmpty(fileName) && fileName.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }

        public string makeValidFilenameString(string name, char replacement)
        {
            foreach (var c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, replacement);
            }
            return name;
        }

        public string makeValidPathString(string path, char replacement)
        {
            foreach (var c in Path.GetInvalidPathChars())
            {
                path = path.Replace(c, replacement);
            }
            return path;
        }

        public bool stringToBoolean(string value)
        {
            // Case and surrounding spaces are ignored: " TRUE " and "1" give true; null, "" and
            // "yes" give false.
            var test = (value ?? "").Trim().ToLower();
            return test == "true" || test == "1";
        }

        /// <summary>
        /// The log file is &lt;LogPath&gt;/&lt;module name&gt;.log, LogPath being the one stored for the
        /// last used vault; where that is no usable path, the user's temp folder.
        /// </summary>
        public void setLogFilePath()
        {
            // The vault name is read at product level; when none is stored it is "", and LogPath
            // is then read at product level too.
            var vaultName = getRegValue(SpConstants.LAST_USED_VAULT, "");
            var logPath = getRegValue(SpConstants.LOG_PATH, vaultName);
            if (!canBeAPath(logPath))
            {
                logPath = Path.GetTempPath();
            }
            Directory.CreateDirectory(logPath);
            // Example: LogPath C:\logs and module Orders give C:\logs\Orders.log.
            m_logFilePath = Path.Combine(logPath, m_modulName + ".log");
        }

        public void add_log(eLogLevel level, string message)
        {
            add_log(null, level, message);
        }

        public void add_log(object source, eLogLevel level, string message)
        {
            if (string.IsNullOrEmpty(m_logFilePath))
            {
                setLogFilePath();
            }
            // Fields are tab-separated: a timestamp to milliseconds, the level name, the source's
            // class name only when a source is given, then the message; e.g. a Utils source,
            // eLogLevelInfo and Saved end in \teLogLevelInfo\tUtils\tSaved.
            var line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff}\t{1}\t{2}{3}", DateTime.Now, level,
                source == null ? "" : source.GetType().Name + "\t", message);
            lock (_logLock)
            {
                File.AppendAllText(m_logFilePath, line + Environment.NewLine);
            }
        }
    }
}
