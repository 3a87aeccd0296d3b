/*
 * Grants access rights on directories, files and message queues to well-known Windows groups and
 * to the current user. Group names are translated from well-known SIDs through GetNameForSid
 * rather than written as literals, so they match the account names of the local Windows language.
 * Every public method catches and logs its exceptions instead of throwing, so a caller gets no
 * signal when a grant fails.
 */
using System;
using System.IO;
using System.Messaging;
using System.Security.AccessControl;
using System.Security.Principal;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.Common.Utilities
{
	public class SidTranslator
  {
    /// <summary>
    /// Translated anew on every read; the result is not cached.
    /// </summary>
    public static string EveryoneGroupName => GetNameForSid(WellKnownSidType.WorldSid);

    public static string AnonymousGroupName => GetNameForSid(WellKnownSidType.AnonymousSid);

    #region Create Msg Queues  

    /// <summary>
    /// Creates the directory if it is missing, then adds an Allow rule that gives Everyone full
    /// control. A failure while creating the directory or reading its ACL is logged as a warning.
    /// </summary>
    public static void CreateDirectory(string strDirPath)
    {
      try
      {
        if (!Directory.Exists(strDirPath))
        {
          Directory.CreateDirectory(strDirPath);
        }

        var dSecurity = Directory.GetAccessControl(strDirPath);
        dSecurity.AddAccessRule(new FileSystemAccessRule(
          EveryoneGroupName,
          FileSystemRights.FullControl,
          AccessControlType.Allow));
        // The inner try logs a failure to write the ACL on its own, keeping it apart from failures
        // in the earlier steps.
        try
        {
          Directory.SetAccessControl(strDirPath, dSecurity);
        }
        catch (Exception exc)
        {
          Logger.DoLog(nameof(CreateDirectory) + $"Directory.SetAccessControl({strDirPath}) got exception: {exc}");
        }
      }
      catch (Exception exc)
      {
        Logger.DoLog(Logger.LogLevel.Warn, nameof(CreateDirectory) + $"({strDirPath}) got exception: {exc}");
      }
    }

    /// <summary>
    /// The domain SID is passed as null, which the constructor accepts only for well-known SIDs
    /// that are not domain-relative. Translate throws if the SID has no mapping to an account name.
    /// </summary>
    public static string GetNameForSid(WellKnownSidType sidType)
    {
      return new SecurityIdentifier(sidType, null).Translate(typeof(NTAccount)).Value;
    }

    /// <summary>
    /// A missing file is skipped without any log entry; only an existing file gets the Everyone
    /// full-control rule.
    /// </summary>
    public static void SetDefaultAccesRightsForFile(string strFilePath)
    {
      try
      {
        if (File.Exists(strFilePath))
        {
          var fSecurity = File.GetAccessControl(strFilePath);
          fSecurity.AddAccessRule(new FileSystemAccessRule(
            EveryoneGroupName,
            FileSystemRights.FullControl,
            AccessControlType.Allow));
          File.SetAccessControl(strFilePath, fSecurity);
        }
      }
      catch (Exception exc)
      {
        Logger.DoLog(nameof(SetDefaultAccesRightsForFile) + $"({strFilePath}) got exception: {exc}");
      }
    }

    /// <summary>
    /// Makes four separate grants: full control for the process user and for the local
    /// Administrators group, and GenericWrite for Everyone and for Anonymous.
    /// AccessControlEntryType.Set replaces any rights that trustee already has instead of adding to
    /// them. Each grant has its own try, so a failed grant does not stop the ones after it.
    /// </summary>
    public static void SetDefaultAccesRightsForQueue(MessageQueue queue)
    {
      try
      {
        var winIdentity = WindowsIdentity.GetCurrent();
        var userName = winIdentity.Name;

        try
        {
          queue.SetPermissions(
            userName,
            MessageQueueAccessRights.FullControl,
            AccessControlEntryType.Set);
        }
        catch (Exception exc)
        {
          Logger.DoLog(
            Logger.LogLevel.Error,
            nameof(SetDefaultAccesRightsForQueue) + $"({userName}, FullControl) " + 
            $"Cannot create permission on the queue '{queue.FormatName}' Exception: '{exc}'");
        }

        // The name is translated outside the inner try, so if translation throws, the outer catch
        // skips every grant that follows.
        var name = GetNameForSid(WellKnownSidType.BuiltinAdministratorsSid);
        try
        {
          queue.SetPermissions(
            name,
            MessageQueueAccessRights.FullControl,
            AccessControlEntryType.Set);
        }
        catch (Exception exc)
        {
          Logger.DoLog(
            Logger.LogLevel.Error,
            nameof(SetDefaultAccesRightsForQueue) + $"({name}, FullControl): " +
            $"Cannot create permission on the queue '{queue.FormatName}' Exception: '{exc}'");
        }

        // Everyone and Anonymous get GenericWrite only, not full control.
        var name2 = GetNameForSid(WellKnownSidType.WorldSid);
        try
        {
          queue.SetPermissions(
            name2,
            MessageQueueAccessRights.GenericWrite,
            AccessControlEntryType.Set);
        }
        catch (Exception exc)
        {
          Logger.DoLog(
            Logger.LogLevel.Error,
            nameof(SetDefaultAccesRightsForQueue) + $"({name2}, GenericWrite): " + 
            $"Cannot create permission on the queue '{queue.FormatName}' Exception: '{exc}'");
        }
        var name3 = GetNameForSid(WellKnownSidType.AnonymousSid);
        try
        {
          queue.SetPermissions(
            name3,
            MessageQueueAccessRights.GenericWrite,
            AccessControlEntryType.Set);
        }
        catch (Exception exc)
        {
          Logger.DoLog(
            Logger.LogLevel.Error,
            nameof(SetDefaultAccesRightsForQueue) + $"({name3}, GenericWrite): " +
            $"Cannot create permission on the queue '{queue.FormatName}' Exception: '{exc}'");
        }
      }
      catch (Exception exc)
      {
        // Reached when getting the current identity or translating a SID name fails.
        Logger.DoLog(Logger.LogLevel.Error,
          nameof(SetDefaultAccesRightsForQueue) + $"()Cannot create permission on the queue '{queue.FormatName}' Exception: '{exc}'");
      }
    }
    #endregion
  }
}
