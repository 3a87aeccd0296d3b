/*
 * Raises the static DatabaseRestored event when a file named DatabaseRestored.txt is created in
 * the OIB database folder under common application data. The static constructor runs on first use
 * of the class and builds the watcher. In doing so it reads RestoreFilePath, which creates the
 * folder and grants Everyone full control if the folder is missing. No events are raised until
 * Enabled is set to true.
 */
using Cyretix.As.Oib.Common.Proxy.Logging;

using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace Cyretix.As.Oib.Common.Utilities
{
   public static class OIBDatabaseRestoreWatcher
   {
      /// <summary>
      /// Created once per process by the static constructor and shared by every caller of the
      /// class.
      /// </summary>
      private static readonly FileSystemWatcher m_watcher;

      static OIBDatabaseRestoreWatcher()
      {
         Logger.DoLog("OIBDatabaseRestoreWatcher() static constructor");

         m_watcher = new FileSystemWatcher(RestoreFilePath);
         m_watcher.Filter = "DatabaseRestored.txt";
         m_watcher.Created += WatcherOnChanged;
      }

      /// <summary>
      /// If building or creating the folder throws, the exception is logged and C:\ is returned, so
      /// the watcher then watches the drive root. The access rule is added only when the folder is
      /// newly created here.
      /// </summary>
      private static string RestoreFilePath
      {
         get
         {
            try
            {
               string dbFolder = ExtensionMethods.CommonApplicationData + @"\CYRETIX AS\OIB\Database";

               var worldSid = new SecurityIdentifier(WellKnownSidType.WorldSid, null);

               if (!Directory.Exists(dbFolder))
               {
                  Directory.CreateDirectory(dbFolder);
                  DirectorySecurity dbSecurity = Directory.GetAccessControl(dbFolder);
                  dbSecurity.AddAccessRule(new FileSystemAccessRule((IdentityReference)worldSid,
                                                                   FileSystemRights.FullControl, AccessControlType.Allow));
                  Directory.SetAccessControl(dbFolder, dbSecurity);

                  Logger.DoLog("OIBDatabaseRestoreWatcher() created directory");
               }
               return dbFolder;
            }
            catch (Exception ex)
            {
               Logger.DoLog("OIBDatabaseRestoreWatcher:RestoreFileName getter: Got exception!",
                            Logger.LogLevel.Error,
                            ex);
            }
            return @"C:\";
         }
      }

      public static event DatabaseRestoredEvent DatabaseRestored;

      public static bool Enabled
      {
         get
         {
            return m_watcher.EnableRaisingEvents;
         }
         set
         {
            // Writes to the watcher only when the requested state differs from the current one.
            if (m_watcher != null && m_watcher.EnableRaisingEvents != value)
            {
               m_watcher.EnableRaisingEvents = value;
            }
         }
      }

      /// <summary>
      /// Subscribed only to Created, so changing or renaming an existing file does not trigger it.
      /// The event is raised on whatever thread the FileSystemWatcher uses for its callback.
      /// </summary>
      private static void WatcherOnChanged(object sender, FileSystemEventArgs args)
      {
         if (DatabaseRestored != null)
         {
            DatabaseRestored();
         }
      }
   }
}
