/*
 * Wraps SpUtils.Utils logging behind its own LOGLEVEL enum. The constructor reads a LogPath value
 * from the vault dictionary under SpAddInMgr. When a vault is given, it stores that path and the
 * vault's name in the registry, and then sets the log file path. Add_Log appends any extra
 * arguments to the message and maps the level by name.
 */
using System;


namespace SpAddInMgr
{
    public class Logger
    {

        /// <summary>
        /// Add_Log converts these values to SpUtils.Utils.eLogLevel by member name, so each name
        /// must also exist there or Enum.Parse throws.
        /// </summary>
        public enum LOGLEVEL
        {
            eLogLevelNothing = 0,
            eLogLevelInfo = 1,                // INFO
            eLogLevelError = 2,                // ERROR
            eLogLevelWarning = 3,             // WARN
            eLogLevelMore = 4,                // DEBUG
            eLogLevelService = 5,             // SERVICE
            eLogLevelAlles = 99               // ALLES
        }

        private SpUtils.Utils m_util;
        private SpEpdmUtils.EpdmUtils edmUtil;
        /// <summary>
        /// Static, so construction of every Logger instance is serialized, including the registry
        /// writes.
        /// </summary>
        private static readonly object _lockObj = new object();

        public Logger(EPDM.Interop.epdm.IEdmVault5 edmVault5 = null, string logName = null)
        {
            lock (_lockObj)
            {
                edmUtil = new SpEpdmUtils.EpdmUtils(logName, logName);
                m_util = new SpUtils.Utils(logName, logName);

                string logPath = edmUtil.readEpdmDictionary("SpAddInMgr", "LogPath", ref edmVault5);

                // Without a vault there is no vault name to store these under, so the log goes
                // to the folder of the last used vault.
                if (edmVault5 != null)
                {
                    m_util.setRegValue("LogPath", logPath, SpUtils.Utils.sp_reg.culm, edmVault5.Name);
                    m_util.setRegValue("LAST_USED_VAULT", edmVault5.Name, SpUtils.Utils.sp_reg.cu);
                }

                m_util.setLogFilePath();
            }

        }


        public void Add_Log(object source, LOGLEVEL type, string message, params object[] args)
        {
            string buffer = message;
            // Example: message "Saved" with args (3, null) gives "Saved , 3 , null/empty".
            foreach (var s in args)
                buffer = String.Format("{0} , {1}", buffer, ((s == null) ? "null/empty" : s));

            var level = (SpUtils.Utils.eLogLevel)Enum.Parse(typeof(SpUtils.Utils.eLogLevel), type.ToString());

            m_util.add_log(source, level, buffer);
        }



    }


}
