/*
 * Raises the static DatabaseRestored event whenever a file named DatabaseRestored.txt is created
 * in a shared data folder. The static constructor resolves that folder through RestoreFilePath,
 * which creates it on first use, and then attaches the handler. No event is raised until a caller
 * sets Enabled to true.
 */
using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.Common.Utilities
{
    /// <summary>
    /// Watches for database restore.
    /// </summary>
    public static class OIBDatabaseRestoreWatcher
    {
        /// <summary>
        /// Event that is raised when database has been restored.
        /// </summary>
        // ReSharper disable once EventNeverSubscribedTo.Global
        public static event DatabaseRestoredEvent DatabaseRestored;

        static OIBDatabaseRestoreWatcher()
        {
            Logger.DoLog("OIBDatabaseRestoreWatcher() static constructor");
            // Reading RestoreFilePath here makes sure the folder exists before the watcher is
            // built on it.
            m_watcher = new FileSystemWatcher(RestoreFilePath);
            m_watcher.Filter = "DatabaseRestored.txt";
            // Only file creation is watched, so rewriting an existing DatabaseRestored.txt raises
            // nothing.
            m_watcher.Created += WatcherOnChanged;
        }

        /// <summary>
        /// Get restore directory for writing DatabaseRestored.txt file
        /// </summary>
        private static string RestoreFilePath
        {
            get
            {
                try
                {
                    var directoryPath = ExtensionMethods.CommonApplicationData + @"\CYRETIX AS\OIB\Database";
                    var worldSid = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
                    // The rule giving everyone full control is added only when this getter creates
                    // the folder; a folder that already exists keeps its permissions.
                    if (!Directory.Exists(directoryPath))
                    {
                        Directory.CreateDirectory(directoryPath);
                        var acl = Directory.GetAccessControl(directoryPath);
                        acl.AddAccessRule(new FileSystemAccessRule(worldSid, FileSystemRights.FullControl, AccessControlType.Allow));
                        Directory.SetAccessControl(directoryPath, acl);
                        Logger.DoLog("OIBDatabaseRestoreWatcher() created directory");
                    }
                    return directoryPath;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("OIBDatabaseRestoreWatcher:RestoreFileName getter: Got exception!", Logger.LogLevel.Error, ex);
                }
                // On any failure the watcher is pointed at the drive root instead, and it looks
                // there for the same file name.
                return @"C:\";
            }
        }

        private static readonly FileSystemWatcher m_watcher;

        /// <summary>
        /// Indicates whether file system watcher is active or not.
        /// </summary>
        public static bool Enabled
        {
            get { return m_watcher.EnableRaisingEvents; }
            set
            {
                if (m_watcher != null && m_watcher.EnableRaisingEvents != value)
                {
                    m_watcher.EnableRaisingEvents = value;
                }
            }
        }

        private static void WatcherOnChanged(object sender, FileSystemEventArgs args)
        {
            // The watcher raises this on a thread-pool thread, so subscribers must not assume the
            // caller's thread. With no subscribers, nothing happens.
            DatabaseRestored?.Invoke();
        }
    }
}
