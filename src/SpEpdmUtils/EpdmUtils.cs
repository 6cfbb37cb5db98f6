/*
 * Helpers around a logged-in EPDM vault, sharing one SpUtils.Utils instance for registry access
 * and logging. The first group resolves update, configuration and working directories. Each looks
 * for an "is central" flag in the vault dictionary "SpAddInMgr", takes the central path when it is
 * plausible, mirrors it into the registry, and otherwise falls back to registry values. The second
 * group reads and writes named string dictionaries in the vault, and getActionCounter builds on
 * them to keep zero-padded counters. The third group walks file reference trees, collecting
 * referenced files, their drawing parents, versions or configurations into dictionaries keyed by
 * found path. Every IEdmVault5 and IEdmVault11 overload converts to IEdmVault8 and forwards to the
 * IEdmVault8 variant, which does the work.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using EPDM.Interop.epdm;
using SpUtils;

namespace SpEpdmUtils
{
    /// <summary>
    /// Instances keep no vault state; every call receives its vault, or logs in to one itself.
    /// </summary>
    class EpdmUtils
    {
        /// <summary>
        /// Created once in the constructor and shared by every method for registry reads and
        /// writes, path checks, name sanitising and logging.
        /// </summary>
        private SpUtils.Utils _util;
        /// <summary>
        /// Application name given to Utils; the constructor replaces it only when a non-empty
        /// product is passed.
        /// </summary>
        private string m_globalAppName = "SpAddInMgr";
        private string m_modulName = "";
        /// <summary>
        /// modulName and the resulting application name are both handed to Utils, so they decide
        /// where its registry values and log entries go.
        /// </summary>
        public EpdmUtils(string modulName, string product = "")
        {
            m_modulName = modulName;
            if (!string.IsNullOrEmpty(product))
            {
                m_globalAppName = product;
            }
            _util = new Utils(m_modulName, m_globalAppName);

        }

        /// <summary>
        /// Registry-only lookup. With exact the value for vaultName is returned as is, even if
        /// empty. Otherwise an unusable value falls back to the entry read with an empty vault
        /// name.
        /// </summary>
        public string getUpdatePath(string vaultName, bool exact = true)
        {
            var retPath = _util.getRegValue("UpdateDirectoryPath", vaultName);
            if (exact)
            {
                return retPath;
            }
            // The fallback is skipped for an empty vaultName, because the first read already used
            // the empty name.
            if (!_util.canBeAPath(retPath))
            {
                if (!string.IsNullOrEmpty(vaultName))
                {
                    retPath = _util.getRegValue("UpdateDirectoryPath", "");
                }
            }
            return retPath;
        }

        /// <summary>
        /// IEdmVault11 converts implicitly to IEdmVault8. The local copy is what gets passed by
        /// ref, so the caller's variable is never reassigned.
        /// </summary>
        public string getUpdatePath(ref IEdmVault11 vault, bool exact = true, bool dontCheckExists = false)
        {
            if (vault == null || !vault.IsLoggedIn) return "";
            IEdmVault8 v8 = vault;
            return getUpdatePath(ref v8, exact, dontCheckExists);
        }

        public string getUpdatePath(ref IEdmVault5 vault, bool exact = true, bool dontCheckExists = false)
        {
            if (vault == null || !vault.IsLoggedIn) return "";
            // IEdmVault5 needs an explicit interface cast to reach the IEdmVault8 overload.
            IEdmVault8 v8 = (IEdmVault8)vault;
            return getUpdatePath(ref v8, exact, dontCheckExists);
        }
        /// <summary>
        /// Central lookup. When the dictionary flag UPDATE_PATH_CENTRAL is set and its
        /// UpdateDirectoryPath passes the checks, that path wins and is copied to the registry. In
        /// every other case the registry is read by vault name. Any exception is logged and the
        /// value found so far, usually "", is returned.
        /// </summary>
        public string getUpdatePath(ref IEdmVault8 vault, bool exact = true, bool dontCheckExists=false)
        {
            var retPath = "";
            if (vault == null || !vault.IsLoggedIn) return retPath;

            try
            {
                // Passing true makes GetDictionary create "SpAddInMgr" if it is missing, so a
                // fresh vault yields an empty dictionary rather than null.
                IEdmDictionary5 dict = vault.GetDictionary("SpAddInMgr", true);
                bool central = false;
                if (dict != null)
                {
                    string temp = "";
                    dict.StringGetAt("UPDATE_PATH_CENTRAL", out temp);
                    // The flag is whatever _util.stringToBoolean makes of the stored text; a
                    // missing key leaves central false.
                    central = _util.stringToBoolean(temp);
                }
                if (central)
                {
                    string pathTest = "";
                    dict.StringGetAt("UpdateDirectoryPath", out pathTest);
                    if (pathTest == null) pathTest = "";
                    // Existence on disk is checked unless dontCheckExists is true, so a central
                    // path that isn't reachable from this machine is not used.
                    if (_util.canBeAPath(pathTest) && (dontCheckExists || Directory.Exists(pathTest)))
                    {
                        retPath = pathTest;
                        // The path is stored twice: under the vault name and without one. This
                        // lets later registry-only lookups, including the non-exact fallback, find
                        // it.
                        _util.setRegValue("UpdateDirectoryPath", retPath, Utils.sp_reg.culm, vault.Name);
                        _util.setRegValue("UpdateDirectoryPath", retPath);
                    }
                    else
                    {
                        // When the central value is rejected, exact is forced to true, so only the
                        // per-vault registry entry is used and the global one is not.
                        retPath = getUpdatePath(vault.Name, true);
                    }

                }
                else
                {
                    // Non-central vaults honour the caller's exact flag.
                    retPath = getUpdatePath(vault.Name, exact);
                }
            }
            catch (Exception ex)
            {
                // Both the message and the full exception text are logged.
                _util.add_log(Utils.eLogLevel.eLogLevelError, string.Format("Exception {0}", ex.Message));


                _util.add_log(Utils.eLogLevel.eLogLevelError, ex.ToString());

            }
            return retPath;
        }

        public string getConfigPath(ref IEdmVault11 vault, bool exact = true)
        {
            // These overloads give no dontCheckExists, so a central configuration path reached
            // through them must exist on disk.
            if (vault == null || !vault.IsLoggedIn) return "";
            IEdmVault8 v8 = vault;
            return getConfigPath(ref v8, exact);
        }

        public string getConfigPath(ref IEdmVault5 vault, bool exact = true)
        {
            if (vault == null || !vault.IsLoggedIn) return "";
            IEdmVault8 v8 = (IEdmVault8)vault;
            return getConfigPath(ref v8, exact);
        }

        /// <summary>
        /// Unlike the update and work variants, the per-vault registry value is read first. The
        /// dictionary's CONFIG_PATH is consulted when CONFIG_PATH_CENTRAL is set or when that
        /// registry value is empty.
        /// </summary>
        public string getConfigPath(ref IEdmVault8 vault, bool exact = true,bool dontCheckExists=false)
        {
            var retPath = "";
            if (vault == null || !vault.IsLoggedIn) return retPath;

            try
            {
                IEdmDictionary5 dict=null;
                // A failing GetDictionary is caught here and treated like a missing dictionary.
                try
                {
                    dict = vault.GetDictionary("SpAddInMgr", true);
                }
                catch
                {
                    dict = null;
                }
                bool central = false;
                if (dict != null)
                {
                    string temp = "";
                    dict.StringGetAt("CONFIG_PATH_CENTRAL", out temp);
                    central = _util.stringToBoolean(temp);
                }
                // exact is true here, so this is the per-vault registry entry with no global
                // fallback.
                retPath = getConfigPath(vault.Name, true);
                if (central || string.IsNullOrEmpty(retPath))
                {
                    string pathTest = "";
                    dict.StringGetAt("CONFIG_PATH", out pathTest);
                    if (pathTest == null) pathTest = "";
                    // Expands the vault-root token. A stored "%vaultRootPath%\Config" in a vault
                    // rooted at "C:\Vault" becomes "C:\Vault\Config". The token is replaced only
                    // when followed by a backslash.
                    pathTest = pathTest.Replace("%vaultRootPath%\\", vault.RootFolderPath + "\\");
                    if (_util.canBeAPath(pathTest) && (dontCheckExists || Directory.Exists(pathTest)))
                    {
                        retPath = pathTest;
                        // Both registry writes pass "SpAddInMgr" as an extra argument, unlike the
                        // update and work variants, and store the value per vault and without a
                        // vault name.
                        _util.setRegValue("CONFIG_PATH", retPath, Utils.sp_reg.culm, vault.Name, "SpAddInMgr");
                        _util.setRegValue("CONFIG_PATH", retPath, Utils.sp_reg.culm, "", "SpAddInMgr");
                    }
                    else
                    {
                        // When the central value is rejected, the registry is read again with the
                        // caller's exact flag, so non-exact callers may get the global entry.
                        retPath = getConfigPath(vault.Name, exact);
                    }

                }
            }
            catch (Exception ex)
            {
                _util.add_log(Utils.eLogLevel.eLogLevelError, string.Format("Exception {0}", ex.Message));


                _util.add_log(Utils.eLogLevel.eLogLevelError, ex.ToString());

            }
            return retPath;
        }

        /// <summary>
        /// Same registry-only scheme as getUpdatePath(string, bool), for the CONFIG_PATH key.
        /// </summary>
        public string getConfigPath(string vaultName, bool exact = true)
        {
            var retPath = _util.getRegValue("CONFIG_PATH", vaultName);
            if (exact)
            {
                return retPath;
            }
            if (!_util.canBeAPath(retPath))
            {
                if (!string.IsNullOrEmpty(vaultName))
                {
                    retPath = _util.getRegValue("CONFIG_PATH", "");
                }
            }
            return retPath;
        }

        /// <summary>
        /// Same registry-only scheme, for the WorkingDirectoryPath key.
        /// </summary>
        public string getWorkPath(string vaultName, bool exact = true)
        {
            var retPath = _util.getRegValue("WorkingDirectoryPath", vaultName);
            if (exact)
            {
                return retPath;
            }
            if (!_util.canBeAPath(retPath))
            {
                if (!string.IsNullOrEmpty(vaultName))
                {
                    retPath = _util.getRegValue("WorkingDirectoryPath", "");
                }
            }
            return retPath;
        }

        public string getWorkPath(ref IEdmVault5 vault, bool exact = true, bool dontCheckExists = false)
        {
            if (vault == null || !vault.IsLoggedIn) return "";
            IEdmVault8 v8 = (IEdmVault8)vault;
            return getWorkPath(ref v8, exact, dontCheckExists);
        }

        public string getWorkPath(ref IEdmVault11 vault, bool exact = true, bool dontCheckExists = false)
        {
            if (vault == null || !vault.IsLoggedIn) return "";
            IEdmVault8 v8 = vault;
            return getWorkPath(ref v8, exact, dontCheckExists);
        }

        /// <summary>
        /// Mirrors the central update-path logic with the WORK_PATH_CENTRAL flag and the
        /// WorkingDirectoryPath key.
        /// </summary>
        public string getWorkPath(ref IEdmVault8 vault, bool exact = true, bool dontCheckExists = false)
        {
            var retPath = "";
            if (vault == null || !vault.IsLoggedIn) return retPath;

            try
            {
                IEdmDictionary5 dict = vault.GetDictionary("SpAddInMgr", true);
                bool central = false;
                if (dict != null)
                {
                    string temp = "";
                    dict.StringGetAt("WORK_PATH_CENTRAL", out temp);
                    central = _util.stringToBoolean(temp);
                }
                if (central)
                {
                    string pathTest = "";
                    dict.StringGetAt("WorkingDirectoryPath", out pathTest);
                    if (pathTest == null) pathTest = "";
                    // A central path that exists is cached in the registry. A rejected one falls
                    // back to the exact per-vault registry value.
                    if (_util.canBeAPath(pathTest) && (dontCheckExists || Directory.Exists(pathTest)))
                    {
                        retPath = pathTest;
                        _util.setRegValue("WorkingDirectoryPath", retPath, Utils.sp_reg.culm, vault.Name);
                        _util.setRegValue("WorkingDirectoryPath", retPath);
                    }
                    else
                    {
                        retPath = getWorkPath(vault.Name, true);
                    }

                }
                else
                {
                    retPath = getWorkPath(vault.Name, exact);
                }
            }
            catch (Exception ex)
            {
                _util.add_log(Utils.eLogLevel.eLogLevelError, string.Format("Exception {0}", ex.Message));


                _util.add_log(Utils.eLogLevel.eLogLevelError, ex.ToString());
            }
            return retPath;
        }

        /// <summary>
        /// Logs in a new vault object of its own. A non-empty userName uses explicit credentials;
        /// an empty one uses automatic login. Returns "" when no login results.
        /// </summary>
        internal string readEpdmDictionary(string dictionaryName, string dictKeyName, string vaultName, string userName = "", string userPwd = "")
        {
            // A fresh EdmVault5 COM object, cast to IEdmVault8 so the shared overload can be
            // called.
            IEdmVault8 v8 = (IEdmVault8)new EdmVault5();
            if (userName != "")
            {
                v8.Login(userName, userPwd, vaultName);
                if (!v8.IsLoggedIn)
                {
                    _util.add_log(Utils.eLogLevel.eLogLevelError, string.Format("Can't login to vault with User {0}", userName));
                }
            }
            else
            {
                // Automatic login with a zero parent window handle.
                v8.LoginAuto(vaultName, 0);
            }
            if (v8 == null || !v8.IsLoggedIn) return "";
            return readEpdmDictionary(dictionaryName, dictKeyName, ref v8);
        }

        internal string readEpdmDictionary(string dictionaryName, string dictKeyName, ref IEdmVault5 vault)
        {
            IEdmVault8 v8 = (IEdmVault8)vault;
            return readEpdmDictionary(dictionaryName, dictKeyName, ref v8);
        }

        internal string readEpdmDictionary(string dictionaryName, string dictKeyName, ref IEdmVault11 vault)
        {
            IEdmVault8 v8 = vault;
            return readEpdmDictionary(dictionaryName, dictKeyName, ref v8);
        }
        /// <summary>
        /// Single-key read. A missing vault login, missing dictionary or missing key all come back
        /// as "".
        /// </summary>
        internal string readEpdmDictionary(string dictionaryName, string dictKeyName, ref IEdmVault8 vault)
        {
            var retVal = "";
            if (vault == null || !vault.IsLoggedIn) return retVal;

            // false means a missing dictionary is not created, so reads never add dictionaries to
            // the vault.
            IEdmDictionary5 dict = vault.GetDictionary(dictionaryName, false);
            if (dict == null)
            {
                return retVal;
            }

            // A failing lookup is swallowed; retVal keeps "" or whatever the call left, and null
            // is then mapped to "".
            try
            {
                dict.StringGetAt(dictKeyName, out retVal);
            }
            catch
            {

            }
            if (retVal == null) retVal = "";
            return retVal;
        }

        internal bool readEpdmDictionary(string dictionaryName, out Dictionary<string, string> listOfValues, ref IEdmVault5 vault)
        {
            IEdmVault8 v8 = (IEdmVault8)vault;
            return readEpdmDictionary(dictionaryName, out listOfValues, ref v8);
        }
        /// <summary>
        /// Reads every key/value pair into a new Dictionary. Returns true when the vault dictionary
        /// exists, even if it holds no entries. listOfValues is never null on return.
        /// </summary>
        internal bool readEpdmDictionary(string dictionaryName, out Dictionary<string, string> listOfValues, ref IEdmVault8 vault)
        {
            bool retVal = false;
            listOfValues = new Dictionary<string, string>();

            if (vault == null || !vault.IsLoggedIn) return retVal;

            IEdmDictionary5 dict = vault.GetDictionary(dictionaryName, false);
            if (dict == null)
            {
                return retVal;
            }

            retVal = true;
            IEdmPos5 edmpos = dict.StringGetFirstPosition();
            // StringGetNextAssoc advances edmpos, which becomes null after the last pair.
            while (!edmpos.IsNull)
            {
                string tmpValue = "";
                string dictKeyName = "";
                dict.StringGetNextAssoc(edmpos, out dictKeyName, out tmpValue);

                // Entries with an empty key are dropped, and null values are stored as "".
                if (!string.IsNullOrEmpty(dictKeyName))
                {
                    if (string.IsNullOrEmpty(tmpValue))
                    {
                        tmpValue = "";
                    }
                    listOfValues.Add(dictKeyName, tmpValue);
                }

            }
            return retVal;
        }

        /// <summary>
        /// Writes all entries into dictionary dictName, creating it if needed. With delOld, every
        /// existing key is removed first, so the dictionary ends up holding exactly entries.
        /// </summary>
        internal void writeEpdmDictionary(string dictName, ref Dictionary<string, string> entries, ref IEdmVault11 vault, bool delOld = false)
        {
            IEdmVault8 v8 = vault;
            writeEpdmDictionary(dictName, ref entries, ref v8, delOld);
        }

        internal void writeEpdmDictionary(string dictName, ref Dictionary<string, string> entries, ref IEdmVault5 vault, bool delOld = false)
        {
            IEdmVault8 v8 = (IEdmVault8)vault;
            writeEpdmDictionary(dictName, ref entries, ref v8, delOld);
        }
        internal void writeEpdmDictionary(string dictName, ref Dictionary<string, string> entries, ref IEdmVault8 vault, bool delOld = false)
        {
            if (vault == null || !vault.IsLoggedIn) return;

            var dict = vault.GetDictionary(dictName, true);
            if (dict == null)
            {
                return;
            }
            if (delOld)
            {
                // All keys are gathered before any removal, so the position walk never runs over a
                // dictionary that is being changed.
                var keyList = new List<string>();
                var edmpos = dict.StringGetFirstPosition();
                while (!edmpos.IsNull)
                {
                    string val;
                    string key;
                    dict.StringGetNextAssoc(edmpos, out key, out val);
                    keyList.Add(key);
                }
                foreach (var old in keyList)
                {
                    dict.StringRemoveAt(old);
                }
            }
            // StringSetAt adds the key, or replaces its value if it already exists.
            foreach (var entry in entries)
            {
                dict.StringSetAt(entry.Key, entry.Value);
            }
        }

        internal void writeEpdmDictionary(string dictName, string entryName, string value, ref IEdmVault11 vault, bool delOld = false)
        {
            IEdmVault8 v8 = vault;
            writeEpdmDictionary(dictName, entryName, value, ref v8);
        }
        internal void writeEpdmDictionary(string dictName, string entryName, string value, ref IEdmVault5 vault, bool delOld = false)
        {
            IEdmVault8 v8 = (IEdmVault8)vault;
            writeEpdmDictionary(dictName, entryName, value, ref v8);
        }
        /// <summary>
        /// Single-entry write. The dictionary is created if missing, and the value replaces any
        /// existing one.
        /// </summary>
        internal void writeEpdmDictionary(string dictName, string entryName, string value, ref IEdmVault8 vault)
        {
            if (vault == null || !vault.IsLoggedIn) return;
            var dict = vault.GetDictionary(dictName, true);
            if (dict == null)
            {
                return;
            }
            dict.StringSetAt(entryName, value);
        }

        /// <summary>
        /// Logs in automatically and also requires the logged-in vault's name to equal vaultName
        /// exactly, case included. Results come from the IEdmVault8 overload with newestVersion
        /// left true.
        /// </summary>
        internal bool getFilesRecursive(string vaultName, string mainFile, out List<string> files, bool justDrw = true)
        {
            var bRet = false;
            files = new List<string>();

            IEdmVault8 vault = (IEdmVault8)new EdmVault5();
            vault.LoginAuto(vaultName, 0);
            if (!vault.IsLoggedIn || vault.Name != vaultName)
            {
                _util.add_log(Utils.eLogLevel.eLogLevelError, string.Format("Login failed to {0}", vaultName));
                return bRet;
            }
            bRet = getFilesRecursive(ref vault, mainFile, out files, justDrw);
            return bRet;
        }

        internal bool getFileReferences(ref IEdmVault5 vault, string mainFile, out List<string> files, bool newestVersion = true)
        {
            IEdmVault8 v8 = (IEdmVault8)vault;
            return getFileReferences(ref v8, mainFile, out files, newestVersion);
        }

        /// <summary>
        /// Wrapper that keeps only the paths from getFileReferencesVers.
        /// </summary>
        internal bool getFileReferences(ref IEdmVault8 vault, string mainFile, out List<string> files, bool newestVersion = true)
        {
            Dictionary<string, int> allFilesVers;
            var bRet = getFileReferencesVers(ref vault, mainFile, out allFilesVers, newestVersion);
            files = new List<string>(allFilesVers.Keys);

            return bRet;
        }

        /// <summary>
        /// Collects every reference below mainFile into filesVers, mapping each found path to the
        /// VersionRef of its first occurrence. Returns false only when the vault is not logged in
        /// or the file can't be looked up.
        /// </summary>
        internal bool getFileReferencesVers(ref IEdmVault8 vault, string mainFile, out Dictionary<string, int> filesVers, bool newestVersion = true)
        {
            var bRet = false;
            filesVers = new Dictionary<string, int>();
            if (vault == null || !vault.IsLoggedIn)
            {
                _util.add_log(Utils.eLogLevel.eLogLevelError, "vault is null");
                return bRet;
            }
            IEdmFile5 aFile = null;
            IEdmFolder5 aFolder = null;
            bool lookupDone = false;
            // GetFileFromPath is tried up to 10 times with 100 ms pauses, stopping at the first
            // call that doesn't throw. A file that keeps failing costs about 1 s before the null
            // check below.
            for (int attempt = 0; attempt < 10; attempt++)
            {

                try
                {
                    aFile = vault.GetFileFromPath(mainFile, out aFolder);
                    lookupDone = true;
                }
                catch { }
                // A lookup that returns without throwing ends the loop even if aFile is null, and
                // that case is handled just below.
                if (lookupDone) break;
                Thread.Sleep(100);
            }
            if (aFile == null)
            {
                _util.add_log(Utils.eLogLevel.eLogLevelError, string.Format("Can't find file <{0}>", mainFile));
                return bRet;
            }
            // Version 0 is used for the newest version. Otherwise the locally held version number
            // is used, and a negative result is clamped to 0.
            var version = 0;
            if (!newestVersion)
            {
                var folderId = (object)aFolder.ID;
                version = aFile.GetLocalVersionNo(ref folderId);
            }
            if (version < 0) version = 0;
            var refTree = aFile.GetReferenceTree(aFolder.ID, version);
            string configName = "";
            bool justThis = false;
            // This walks all levels of the tree without recursion by passing true. refTree is
            // replaced by each child, so VersionRef is read from the child just returned.
            var edmpos = refTree.GetFirstChildPosition(ref configName, true, justThis, version);
            while (!edmpos.IsNull)
            {
                var childRef = refTree.GetNextChild(edmpos);
                refTree = childRef;
                // Paths already present keep their first VersionRef; later duplicates are ignored.
                if (!filesVers.ContainsKey(childRef.FoundPath))
                {
                    filesVers[childRef.FoundPath] = refTree.VersionRef;
                }
            }
            bRet = true;
            return bRet;
        }
        /// <summary>
        /// Like getFileReferencesVers, but maps each referenced path to the configuration it is
        /// referenced in. The tree is cast to IEdmReference9, which exposes RefConfiguration.
        /// </summary>
        internal bool getFileReferences(ref IEdmVault8 vault, string mainFile, out Dictionary<string, string> filesInConfigs, bool newestVersion = true)
        {
            var bRet = false;
            filesInConfigs = new Dictionary<string, string>();
            if (vault == null || !vault.IsLoggedIn)
            {
                _util.add_log(Utils.eLogLevel.eLogLevelError, "vault is null");
                return bRet;
            }
            IEdmFile5 aFile = null;
            IEdmFolder5 aFolder = null;
            bool lookupDone = false;
            for (int attempt = 0; attempt < 10; attempt++)
            {

                try
                {
                    aFile = vault.GetFileFromPath(mainFile, out aFolder);
                    lookupDone = true;
                }
                catch { }
                if (lookupDone) break;
                Thread.Sleep(100);
            }
            if (aFile == null)
            {
                _util.add_log(Utils.eLogLevel.eLogLevelError, string.Format("Can't find file <{0}>", mainFile));
                return bRet;
            }
            var version = 0;
            if (!newestVersion)
            {
                var folderId = (object)aFolder.ID;
                version = aFile.GetLocalVersionNo(ref folderId);
            }
            if (version < 0) version = 0;
            var refTree = (IEdmReference9)aFile.GetReferenceTree(aFolder.ID, version);
            string configName = "";
            bool justThis = false;
            var edmpos = refTree.GetFirstChildPosition(ref configName, true, justThis, version);
            while (!edmpos.IsNull)
            {
                var childRef = (IEdmReference9)refTree.GetNextChild(edmpos);
                var refConfigName = childRef.RefConfiguration;
                // "@" is turned into null.
                if (refConfigName == "@")
                {
                    refConfigName = null;
                }
                // A null entry can be overwritten but a named one can't. If A is first met with
                // "@", then with "Default", then with "Other", it ends as "Default".
                if (!filesInConfigs.ContainsKey(childRef.FoundPath) ||
                    filesInConfigs[childRef.FoundPath] == null)
                {
                    filesInConfigs[childRef.FoundPath] = refConfigName;
                }
            }
            bRet = true;
            return bRet;
        }

        /// <summary>
        /// Only direct references of parentFile are searched. Paths are compared ignoring case
        /// under the current culture. Those references also hold the drawings that reference a
        /// parentFile that is no drawing; such drawings are its parents and never count as children.
        /// </summary>
        internal bool CheckIsChildOf(ref IEdmVault8 vault, string filePath, string parentFile, bool newestVersion)
        {
            bool isExists = false;
            var refFilePaths = new List<string>();
            // The result is ignored. A parentFile that can't be found leaves the list empty, so
            // the check returns false.
            getDirectReferences(ref vault, parentFile, out refFilePaths, newestVersion);
            // Extensions are upper-cased, so ".slddrw" and ".SLDDRW" both match.
            var parentIsDrawing = Path.GetExtension(parentFile).ToUpper() == ".SLDDRW";
            foreach (var path in refFilePaths)
            {
                if (!parentIsDrawing && Path.GetExtension(path).ToUpper() == ".SLDDRW")
                    continue;
                if (string.Equals(path, filePath, StringComparison.CurrentCultureIgnoreCase))
                {
                    isExists = true;
                    break;
                }
            }
            return isExists;
        }

        /// <summary>
        /// Wrapper that keeps only the paths from the dictionary overload.
        /// </summary>
        internal bool getDirectReferences(ref IEdmVault8 vault, string filePath, out List<string> files, bool newestVersion)
        {
            Dictionary<string, int> allFilesVers;

            var bRet = getDirectReferences(ref vault, filePath, out allFilesVers, newestVersion);

            files = new List<string>(allFilesVers.Keys);
            return bRet;
        }
        /// <summary>
        /// Collects the drawing parents of filePath plus the references of filePath found from its
        /// reference tree, mapped to versions. It logs the elapsed time and the count.
        /// </summary>
        internal bool getDirectReferences(ref IEdmVault8 vault, string filePath, out Dictionary<string, int> files, bool newestVersion)
        {
            var bRet = false;
            files = new Dictionary<string, int>();
            if (vault == null || !vault.IsLoggedIn)
            {
                _util.add_log(Utils.eLogLevel.eLogLevelError, "vault is null");
                return bRet;
            }

            IEdmFile5 aFile = null;
            IEdmFolder5 aFolder = null;
            bool lookupDone = false;

            for (int attempt = 0; attempt < 10; attempt++)
            {

                try
                {
                    aFile = vault.GetFileFromPath(filePath, out aFolder);
                    lookupDone = true;
                }
                catch { }
                if (lookupDone) break;
                Thread.Sleep(100);
            }

            if (aFile == null)
            {
                _util.add_log(Utils.eLogLevel.eLogLevelError, string.Format("Can't find file <{0}>", filePath));
                return bRet;
            }

            // DateTime.Now is sampled before and after the walk only to log how long it took.
            var start = DateTime.Now;
            var checkedFiles = new List<string>();
            var version = 0;
            if (!newestVersion)
            {
                var folderId = (object)aFolder.ID;
                version = aFile.GetLocalVersionNo(ref folderId);
            }
            if (version < 0) version = 0;
            var refTreeStart = aFile.GetReferenceTree(aFolder.ID, version);
            int ebene = 0;
            // Starts at level 0. The helper may lower its own copy of the level, but the caller's
            // copy is unchanged.
            getFileDirectReferences(refTreeStart, ref files, ebene, ref checkedFiles, newestVersion);

            var stop = DateTime.Now.Subtract(start);
            // Formats the elapsed time as hours:minutes:seconds.milliseconds. 1.25 s becomes
            // "00:00:01.250". Whole days are not shown.
            var loadTime = string.Format("{0}:{1}:{2}.{3}", stop.Hours.ToString("00"), stop.Minutes.ToString("00"), stop.Seconds.ToString("00"), stop.Milliseconds.ToString("000"));

            _util.add_log(Utils.eLogLevel.eLogLevelService, string.Format("LoadTime {0}", loadTime));

            _util.add_log(Utils.eLogLevel.eLogLevelInfo, string.Format("{0} files found ", files.Count));

            bRet = true;
            return bRet;
        }

        /// <summary>
        /// Single-level counterpart of the recursive walk. It records the drawing parents of edmRef
        /// through getFileParents, then the references returned by one child enumeration, without
        /// descending into them.
        /// </summary>
        private bool getFileDirectReferences(IEdmReference5 edmRef, ref Dictionary<string, int> filesVers, int ebene, ref List<string> checkedFiles, bool newestVersion)
        {
            var sText = "";
            bool justDrw = true;
            // justDrw is a local true, so getFileParents clears its local sText; only the parents
            // and checkedFiles matter here.
            getFileParents(edmRef, ref filesVers, ref ebene, ref justDrw, ref sText, ref checkedFiles);
            // justThisRef is true only when the level is 0 or below after getFileParents may have
            // lowered it.
            bool justThisRef = ebene <= 0;
            string configName = "";
            var filePath = "";
            var fileName = "";

            // With newestVersion the children are enumerated for version 0; otherwise for the
            // version this reference points to.
            var vers = newestVersion ? 0 : edmRef.VersionRef;
            bool justThis = false;

            var edmpos = edmRef.GetFirstChildPosition(ref configName, justThisRef, justThis, vers);


            while (!edmpos.IsNull)
            {
                var childRef = edmRef.GetNextChild(edmpos);
                edmRef = childRef;

                fileName = "";
                filePath = "";

                // get filepath from edmRef
                if (this.GetFilePathFromEdmRef(ref edmRef, out fileName, out filePath))
                {

                    // Only children whose path GetFilePathFromEdmRef accepts are recorded, and the
                    // first VersionRef seen for a path is kept.
                    if (!filesVers.ContainsKey(edmRef.FoundPath))
                    {
                        filesVers[edmRef.FoundPath] = edmRef.VersionRef;
                    }
                }
            }
            return true;
        }



        /// <summary>
        /// Wrapper that keeps only the paths from the dictionary overload.
        /// </summary>
        internal bool getFilesRecursive(ref IEdmVault8 vault, string mainFile, out List<string> files, bool justDrw = true,
            bool newestVersion = true)
        {
            Dictionary<string, int> allFilesVers;
            var bRet = getFilesRecursive(ref vault, mainFile, out allFilesVers, justDrw, newestVersion);
            files = new List<string>(allFilesVers.Keys);
            return bRet;
        }

        /// <summary>
        /// Lists the files joined to mainFile by custom references, without duplicates. It returns
        /// true once the file was found.
        /// </summary>
        internal bool GetCustomReferences(ref IEdmVault8 vault, string mainFile, out List<string> refFilesList)
        {
            var bRet = false;
            refFilesList = new List<string>();
            IEdmFile5 aFile = null;
            IEdmFolder5 aFolder = null;
            bool lookupDone = false;

            // Same 10-attempt lookup as the reference walkers. This method does not check the
            // vault for null or login before using it.
            for (int attempt = 0; attempt < 10; attempt++)
            {

                try
                {
                    aFile = vault.GetFileFromPath(mainFile, out aFolder);
                    lookupDone = true;
                }
                catch { }
                if (lookupDone) break;
                Thread.Sleep(100);
            }
            if (aFile == null)
            {
                _util.add_log(Utils.eLogLevel.eLogLevelError, string.Format("Can't find file <{0}>", mainFile));
                return bRet;
            }

            // The file object is cast to the custom-reference enumerator, which walks the custom
            // references attached to the file.
            var edmCustomRef = (IEdmEnumeratorCustomReference5)aFile;
            if (edmCustomRef == null)
            {
                _util.add_log(Utils.eLogLevel.eLogLevelError, string.Format("Can't custom ref Object for file <{0}>", mainFile));
                return bRet;
            }
            var edmpos = edmCustomRef.GetFirstRefPosition();

            while (!edmpos.IsNull)
            {
                var idType = 0;
                var idData = 0;
                var refFile = edmCustomRef.GetNextRef(edmpos, out idType, out idData);

                // List.Contains compares ordinally, so paths that differ only in case are both
                // kept.
                if (!refFilesList.Contains(refFile))
                {
                    refFilesList.Add(refFile);
                }
            }




            bRet = true;
            return bRet;
        }


        /// <summary>
        /// Recursive walk below mainFile. With justDrw only drawings are collected: the drawing
        /// parents of every non-drawing file met and any drawing in the tree. Without justDrw,
        /// every file whose path resolves is collected as well. Paths map to the first VersionRef
        /// seen.
        /// </summary>
        internal bool getFilesRecursive(ref IEdmVault8 vault, string mainFile, out Dictionary<string, int> filesVers, bool justDrw = true,
            bool newestVersion = true)
        {
            var bRet = false;
            filesVers = new Dictionary<string, int>();
            if (vault == null || !vault.IsLoggedIn)
            {
                _util.add_log(Utils.eLogLevel.eLogLevelError, "vault is null");
                return bRet;
            }

            IEdmFile5 aFile = null;
            IEdmFolder5 aFolder = null;
            bool lookupDone = false;

            for (int attempt = 0; attempt < 10; attempt++)
            {

                try
                {
                    aFile = vault.GetFileFromPath(mainFile, out aFolder);
                    lookupDone = true;
                }
                catch { }
                if (lookupDone) break;
                Thread.Sleep(100);
            }

            if (aFile == null)
            {
                _util.add_log(Utils.eLogLevel.eLogLevelError, string.Format("Can't find file <{0}>", mainFile));
                return bRet;
            }

            var start = DateTime.Now;

            var checkedFiles = new List<string>();
            var version = 0;
            if (!newestVersion)
            {
                var folderId = (object)aFolder.ID;
                version = aFile.GetLocalVersionNo(ref folderId);
            }
            if (version < 0) version = 0;
            var refTreeStart = aFile.GetReferenceTree(aFolder.ID, version);

            var ebene = 0;
            var sText = "";
            // Starts at level 0 with an empty trail. checkedFiles is shared across the whole walk,
            // so each non-drawing file has its parents looked up only once.
            getFileReferences(refTreeStart, ref filesVers, ebene, ref justDrw, sText, ref checkedFiles, newestVersion);



            var stop = DateTime.Now.Subtract(start);
            var loadTime = string.Format("{0}:{1}:{2}.{3}", stop.Hours.ToString("00"), stop.Minutes.ToString("00"), stop.Seconds.ToString("00"), stop.Milliseconds.ToString("000"));

            _util.add_log(Utils.eLogLevel.eLogLevelService, string.Format("LoadTime {0}", loadTime));

            _util.add_log(Utils.eLogLevel.eLogLevelInfo, string.Format("{0} files found ", filesVers.Count));

            bRet = true;
            return bRet;
        }

        /// <summary>
        /// Visits one tree node. First it records the node's drawing parents, then the node itself
        /// if it qualifies, then it recurses into each child with the level raised by one. Returns
        /// false without visiting children when the node's path can't be resolved.
        /// </summary>
        private bool getFileReferences(IEdmReference5 edmRef, ref Dictionary<string, int> filesVers, int ebene, ref bool justDrw, string sText, ref List<string> checkedFiles, bool newestVersion = true)
        {
            var bret = false;
            // ebene is passed by ref, so a node with a drawing parent has its level lowered by
            // one, to no less than 0. At level 2 it becomes 1, so its children are visited at
            // level 2.
            getFileParents(edmRef, ref filesVers, ref ebene, ref justDrw, ref sText, ref checkedFiles);
            bool justThisRef = ebene <= 0;
            string configName = "";

            var filePath = "";
            var fileName = "";

            // get filepath from edmRef
            if (!this.GetFilePathFromEdmRef(ref edmRef, out fileName, out filePath))
            {
                // An unresolvable node ends this branch; none of its children are visited.
                return bret;
            }

            // A node is added when it is a drawing, or for any file when justDrw is false.
            if (Path.GetExtension(fileName).ToUpper() == ".SLDDRW" || !justDrw)
            {
                // sText collects file names separated by "|". It is passed by value to the
                // recursive calls, so each branch extends its own copy.
                if (!string.IsNullOrEmpty(sText))
                    sText += "|";
                sText += fileName;

                if (!filesVers.ContainsKey(edmRef.FoundPath))
                {
                    filesVers[edmRef.FoundPath] = edmRef.VersionRef;
                }
            }

            // Children are enumerated for version 0 when newestVersion is set, otherwise for this
            // node's referenced version.
            var vers = newestVersion ? 0 : edmRef.VersionRef;
            bool justThis = false;



            var edmpos = edmRef.GetFirstChildPosition(ref configName, justThisRef, justThis, vers);

            while (!edmpos.IsNull)
            {
                var childRef = edmRef.GetNextChild(edmpos);
                edmRef = childRef;
                // checkedFiles only cuts short the parent lookup. A subassembly used in several
                // places has its children walked again each time, and ContainsKey keeps the first
                // version found.
                getFileReferences(childRef, ref filesVers, ebene + 1, ref justDrw, sText, ref checkedFiles, newestVersion);
            }
            bret = true;
            return bret;
        }
        /// <summary>
        /// Adds every drawing that references edmRef to filesVers. It does this only for
        /// non-drawing files not yet in checkedFiles, and returns true when the parents were
        /// examined. It may lower ebene by one and clear sText when justDrw is true.
        /// </summary>
        private bool getFileParents(IEdmReference5 edmRef, ref Dictionary<string, int> filesVers, ref int ebene, ref bool justDrw, ref string sText, ref List<string> checkedFiles)
        {
            var bRet = false;

            var filePath = "";
            var fileName = "";

            // get filepath from edmRef
            if (!this.GetFilePathFromEdmRef(ref edmRef, out fileName, out filePath))
            {
                return bRet;
            }

            // Drawings are skipped because only the parents of models are looked up.
            if (Path.GetExtension(fileName).ToUpper() == ".SLDDRW")
            {
                return bRet;
            }

            // Keys are upper-cased paths, so the visited check ignores case, with a linear search
            // of the list.
            var filesKey = filePath.ToUpper();
            if (checkedFiles.Contains(filesKey))
            {
                return bRet;
            }

            checkedFiles.Add(filesKey);

            // The first argument is the version, 0 here. The parents enumerated are therefore the
            // ones found for version 0, whatever version the walk uses.
            var edmpos = edmRef.GetFirstParentPosition(0, false);

            if (justDrw)
                sText = "";

            var parentEbene = ebene - 1;
            if (parentEbene < 0)
                parentEbene = 0;

            while (!edmpos.IsNull)
            {
                var parentRef = edmRef.GetNextParent(edmpos);
                edmRef = parentRef;
                filePath = "";
                fileName = "";


                // get filepath from edmRef
                if (!this.GetFilePathFromEdmRef(ref parentRef, out fileName, out filePath))
                {
                    continue;
                }

                // Only drawing parents are recorded; assemblies that reference this file are
                // passed over.
                if (Path.GetExtension(fileName).ToUpper() != ".SLDDRW")
                    continue;

                // The level is lowered only when at least one drawing parent is found.
                ebene = parentEbene;
                if (!filesVers.ContainsKey(parentRef.FoundPath))
                {
                    // edmRef was just set to parentRef, so this is the parent drawing's own
                    // VersionRef.
                    filesVers[parentRef.FoundPath] = edmRef.VersionRef;
                }
            }
            bRet = true;
            return bRet;
        }

        /// <summary>
        /// Expands two tokens. "[EPDMROOT]" becomes the vault's root folder and "[TEMP]" becomes
        /// Path.GetTempPath(), which normally ends with a separator. For example, "[TEMP]x.log"
        /// becomes the temp folder followed by x.log.
        /// </summary>
        private string ReplaceVariablesInPath(string path, IEdmVault5 edmVault5)
        {
            return path.Replace("[EPDMROOT]", edmVault5.RootFolderPath)
                .Replace("[TEMP]", Path.GetTempPath());
        }

        internal string getActionCounter(IEdmVault5 vault, string counterName, int laenge, bool incrementCounter, bool save = true)
        {

            // Both narrower overloads cast to IEdmVault11, because the counter is read and written
            // through IEdmVault11 overloads.
            IEdmVault11 v11 = (IEdmVault11)vault;
            return getActionCounter(v11, counterName, laenge, incrementCounter, save);
        }
        internal string getActionCounter(IEdmVault8 vault, string counterName, int laenge, bool incrementCounter, bool save = true)
        {
            IEdmVault11 v11 = (IEdmVault11)vault;
            return getActionCounter(v11, counterName, laenge, incrementCounter, save);
        }
        /// <summary>
        /// Counter kept as text in dictionary "SpAddInMgrSettings" under counterName. It is
        /// optionally incremented, kept at 1 or more, wrapped back to 1 when it needs more than
        /// laenge digits, returned zero-padded to laenge digits, and saved unpadded when save is
        /// true.
        /// </summary>
        internal string getActionCounter(IEdmVault11 vault, string counterName, int laenge, bool incrementCounter, bool save = true)
        {
            var retVal = "";

            if (string.IsNullOrEmpty(counterName)) return retVal;
            if (vault == null) return retVal;

            retVal = readEpdmDictionary("SpAddInMgrSettings", counterName, ref vault);
            // A missing or empty entry starts from "0".
            if (string.IsNullOrEmpty(retVal)) retVal = "0";
            // The width laenge is clamped: values below 1 become 3, and values above 10 become 10.
            if (laenge < 1) laenge = 3;
            if (laenge > 10) laenge = 10;


            Int32 iCounter = 0;
            // Unparsable text leaves iCounter at 0, which the step below turns into 1.
            Int32.TryParse(retVal, out iCounter);

            if (incrementCounter)
                iCounter++;
            // A counter is never 0. Reading a fresh entry without incrementing gives 1, so with
            // save the value "1" is stored.
            if (iCounter == 0)
                iCounter = 1;

            retVal = iCounter.ToString();
            // Wrap-around: stored "999" with laenge 3 and increment gives 1000, which has 4
            // digits, so the result is "001" and "1" is saved. An int.MaxValue entry incremented
            // becomes "-2147483648", which has 11 characters and also resets to 1.
            if (retVal.Length > laenge)
                iCounter = 1;
            // Builds the format "{0:d3}" for laenge 3, so 42 becomes "042".
            retVal = string.Format(string.Format("{{0:d{0}}}", laenge), iCounter);
            if (save)
            {
                // The saved value is written without padding and is saved even when the counter
                // was not incremented.
                writeEpdmDictionary("SpAddInMgrSettings", counterName, iCounter.ToString(), ref vault);
            }

            return retVal;
        }

        /// <summary>
        /// Resolves a reference to a usable name and path. Names must contain ".SLD" after their
        /// first character, ignoring case, and must contain no "^" after sanitising. The path must
        /// pass the path checks unchanged by sanitising. If it doesn't, the local path is fetched
        /// through the file object by ID. fileName and filePath are set even when false is
        /// returned.
        /// </summary>
        private bool GetFilePathFromEdmRef(ref IEdmReference5 edmRef, out string fileName, out string filePath)
        {
            var bRet = true;
            fileName = edmRef.Name;
            filePath = edmRef.FoundPath;
            _util.add_log(Utils.eLogLevel.eLogLevelService, string.Format("Process File <{0}> <{1}>", fileName, filePath));
            // IndexOf <= 0 also rejects names that start with ".SLD". "part.sldprt" passes, while
            // "notes.txt" and ".sldprt" are ignored.
            if (fileName.ToUpper().IndexOf(".SLD") <= 0)
            {
                bRet = false;
                _util.add_log(Utils.eLogLevel.eLogLevelWarning, string.Format("Ignore FileName = <{0}>, filePath = <{1}>", fileName, filePath));
                return bRet;
            }

            var testFileName = _util.makeValidFilenameString(fileName, '_');
            var testFilePath = _util.makeValidPathString(filePath, '_');

            if (testFileName.IndexOf("^") >= 0)
            {
                bRet = false;
                _util.add_log(Utils.eLogLevel.eLogLevelWarning, string.Format("Ignore FileName = <{0}>, filePath = <{1}>", fileName, filePath));
                return bRet;
            }

            // The found path is accepted only if sanitising changed neither the name nor the path.
            if (_util.canBeAFilePath(filePath) && testFileName == fileName && testFilePath == filePath)
            {
                return bRet;
            }
            _util.add_log(Utils.eLogLevel.eLogLevelWarning, string.Format("FileName = <{0}>, filePath = <{1}>", fileName, filePath));

            // try to get the filepath from IEdmFile6.GetLocalPath(folderId)
            try
            {
                IEdmFile6 edmFile6 = null;
                _util.add_log(Utils.eLogLevel.eLogLevelWarning, string.Format("File-ID = {0}, Folder-ID = {1}", edmRef.FileID, edmRef.FolderID));
                // The file is looked up by ID through the reference's vault, and the cast to
                // IEdmFile6 allows GetLocalPath for the reference's folder.
                var obj = edmRef.File.Vault.GetObject(EdmObjectType.EdmObject_File, edmRef.FileID);
                if (obj != null)
                {
                    edmFile6 = (IEdmFile6)obj;
                }

                if (edmFile6 != null)
                {
                    // The local path replaces the found path, and the file name is taken from it
                    // only when it passes the same validity checks.
                    filePath = edmFile6.GetLocalPath(edmRef.FolderID);
                    testFilePath = _util.makeValidPathString(filePath, '_');
                    if (_util.canBeAFilePath(filePath) && testFilePath == filePath)
                    {
                        fileName = Path.GetFileName(filePath);
                    }
                    else
                    {
                        bRet = false;
                    }
                }
                else
                {
                    bRet = false;
                }
            }
            catch (Exception ex)
            {
                bRet = false;
                _util.add_log(Utils.eLogLevel.eLogLevelInfo, string.Format("Get file <{0}>", filePath));
                _util.add_log(Utils.eLogLevel.eLogLevelError, string.Format("Exception {0}", ex.Message));

                _util.add_log(Utils.eLogLevel.eLogLevelError, ex.ToString());
            }

            // Every failure path, including exceptions, ends with this error entry after any
            // earlier warnings.
            if (!bRet)
            {
                _util.add_log(Utils.eLogLevel.eLogLevelError, "Can't get filepath from IEdmReference5");
            }
            return bRet;
        }
    }


}
