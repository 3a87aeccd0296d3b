/*
 * Resolves well-known SIDs to account names for the current system and uses them to grant access.
 * Directories and files get full control for Everyone, and message queues get a fixed set of
 * rights for four trustees. Names are translated on every call instead of being written as
 * literals, so they follow the system's account names. The directory and file helpers log and
 * swallow errors, while the queue helper logs and then rethrows.
 */
using Cyretix.As.Oib.Common.Proxy.Logging;

using System;
using System.IO;
using System.Messaging;
using System.Security.AccessControl;
using System.Security.Principal;

namespace Cyretix.As.Oib.Common.Utilities
{
   public class SidTranslator
   {
      /// <summary>
      /// Translated again on every access and never cached.
      /// </summary>
      public static string EveryoneGroupName
      {
         get
         {
            return GetNameForSid(WellKnownSidType.WorldSid);
         }
      }

      public static string AnonymousGroupName
      {
         get
         {
            return GetNameForSid(WellKnownSidType.AnonymousSid);
         }
      }

      public static void CreateDirectory(string strDirPath)
      {
         try
         {
            if (!Directory.Exists(strDirPath))
            {
               Directory.CreateDirectory(strDirPath);
            }

            // The rule is added even when the directory already existed. A failure in
            // SetAccessControl is logged by the inner catch, so the directory still counts as
            // created; other failures are logged at Warn level.
            var dirSecurity = Directory.GetAccessControl(strDirPath);
            dirSecurity.AddAccessRule(new FileSystemAccessRule(EveryoneGroupName,
                                                               FileSystemRights.FullControl,
                                                               AccessControlType.Allow));
            try
            {
               Directory.SetAccessControl(strDirPath, dirSecurity);
            }
            catch (Exception ex)
            {
               Logger.DoLog(nameof(CreateDirectory) + $"Directory.SetAccessControl({strDirPath}) got exception: {ex}");
            }
         }
         catch (Exception ex)
         {
            Logger.DoLog(Logger.LogLevel.Warn,
                         nameof(CreateDirectory) + $"({strDirPath}) got exception: {ex}");
         }
      }

      /// <summary>
      /// Translate throws when the SID cannot be mapped to an account. Nothing here catches that,
      /// so the exception propagates through the name properties to their callers.
      /// </summary>
      public static string GetNameForSid(WellKnownSidType sidType)
      {
         var sid = new SecurityIdentifier(sidType, null);
         return sid.Translate(typeof(NTAccount)).Value;
      }

      /// <summary>
      /// A missing file is left alone; errors are logged, not thrown.
      /// </summary>
      public static void SetDefaultAccesRightsForFile(string strFilePath)
      {
         try
         {
            if (File.Exists(strFilePath))
            {
               var fileSecurity = File.GetAccessControl(strFilePath);
               fileSecurity.AddAccessRule(new FileSystemAccessRule(EveryoneGroupName,
                                                                   FileSystemRights.FullControl,
                                                                   AccessControlType.Allow));
               File.SetAccessControl(strFilePath, fileSecurity);
            }
         }
         catch (Exception ex)
         {
            Logger.DoLog(nameof(SetDefaultAccesRightsForFile) + $"({strFilePath}) got exception: {ex}");
         }
      }

      /// <summary>
      /// AccessControlEntryType.Set replaces each trustee's existing queue rights. The current user
      /// and Administrators get full control, while Everyone and Anonymous get only GenericWrite.
      /// After logging, the exception is rethrown so the caller sees the failure.
      /// </summary>
      public static void SetDefaultAccesRightsForQueue(MessageQueue queue)
      {
         try
         {
            queue.SetPermissions(WindowsIdentity.GetCurrent().Name, MessageQueueAccessRights.FullControl, AccessControlEntryType.Set);
            queue.SetPermissions(GetNameForSid(WellKnownSidType.BuiltinAdministratorsSid),
                                 MessageQueueAccessRights.FullControl, AccessControlEntryType.Set);
            queue.SetPermissions(GetNameForSid(WellKnownSidType.WorldSid),
                                 MessageQueueAccessRights.GenericWrite, AccessControlEntryType.Set);
            queue.SetPermissions(GetNameForSid(WellKnownSidType.AnonymousSid),
                                 MessageQueueAccessRights.GenericWrite, AccessControlEntryType.Set);
         }
         catch (Exception ex)
         {
            Logger.DoLog(Logger.LogLevel.Error,
                         nameof(SetDefaultAccesRightsForQueue) + $"()Cannot create permission on the queue '{queue.FormatName}' Exception: '{ex}'");
            throw;
         }
      }
   }
}
