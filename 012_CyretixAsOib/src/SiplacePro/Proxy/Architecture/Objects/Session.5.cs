#pragma warning disable 3021

#region Using directives

using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.AccessControl;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Text;
using System.Threading;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Proxy;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Services;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Enum.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Enum.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Xml;

#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
   public sealed partial class Session : IProxy, IDisposable
   {
      #region ISingleton Members

      public bool IsConnected()
      {
         try
         {
            CheckDisposed();

            // Every public call checks disposal first, then goes through ReliableChannelHelper,
            // which handles communication failures and retries. Exceptions are logged and then
            // rethrown unchanged.
            return ReliableChannelHelper.ExecuteDelegate(this, this, GetChannel().IsConnected);
         }
         catch (Exception ex)
         {
            Logger.DoLog("Session:IsConnected(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
      }

      /// <summary>
      /// Checks whether a license is available for the specified module.
      /// </summary>
      /// <param name="licenseModule">Name of license module.</param>
      /// <param name="expireDate">Date when license expires.</param>
      /// <param name="bLicenseDoesNotExist">Flag indicates if license exists.</param>
      /// <returns>
      /// True if license is available, otherwise False.
      /// </returns>
      public bool IsLicensed(string licenseModule, out DateTime expireDate, out bool bLicenseDoesNotExist)
      {
         bool bLicensed = false;
         // The out parameters need defaults so the method still compiles and returns defined
         // values if every retry fails.
         expireDate = DateTime.Now;
         bLicenseDoesNotExist = false;

         try
         {
            CheckDisposed();

            if (licenseModule == null)
            {
               throw new ArgumentNullException("licenseModule");
            }

            int nRetries = 0;

            // Communication and socket errors are passed to HandleCommunicationError, which
            // advances nRetries. After MaxNumberOfRetryAttempts failed tries the loop ends and the
            // initial values are returned: not licensed, expiry set to now.
            while (nRetries < MaxNumberOfRetryAttempts)
            {
               try
               {
                  bLicensed = GetChannel().IsLicensed(licenseModule, out expireDate, out bLicenseDoesNotExist);
                  break;
               }
               catch (CommunicationException comException)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetries, comException, this);
               }
                  // WCF hack workaround
               catch (SocketException socketException)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetries, socketException, this);
               }
               catch (Exception ex)
               {
                  Logger.DoLog("Session:IsLicensed(): Got exception!", Logger.LogLevel.Error, ex);
                  throw;
               }
            }
         }
         catch (Exception ex)
         {
            Logger.DoLog("Session:IsLicensed({0}): Got exception!", Logger.LogLevel.Error, ex, licenseModule);
            throw;
         }

         return bLicensed;
      }

      /// <summary>
      /// Are we authorized to perform certain actions in the Siplace SPI?
      /// </summary>
      /// <param name="privilegeType">the privilege to check for</param>
      /// <param name="accessRights">the required access rights to the privilege</param>
      /// <returns>true if enough access rights are given for the privilege group and visibility level</returns>
      public bool IsPrivilegeGranted(PrivilegeType privilegeType, AccessRights accessRights)
      {
         try
         {
            CheckDisposed();

            // Enums are sent as int because the channel contract takes the _Int variants.
            return ReliableChannelHelper.ExecuteDelegate(this, this, GetChannel().IsPrivilegeGranted_Int,
               (int)privilegeType,
               (int)accessRights);
         }
         catch (Exception ex)
         {
            Logger.DoLog("Session:IsPrivilegeGranted({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, privilegeType,
               accessRights);
            throw;
         }
      }

      /// <summary>
      /// Checks whether a specific server setting is enabled on the server.
      /// </summary>
      /// <param name="serverSetting">Setting.</param>
      /// <returns>
      /// 	<c>true</c> if setting is enabled; otherwise, <c>false</c>.
      /// </returns>
      public bool IsSettingEnabled(ServerSetting serverSetting)
      {
         try
         {
            CheckDisposed();

            return ReliableChannelHelper.ExecuteDelegate(this, this, GetChannel().IsSettingEnabled_Int, (int)serverSetting);
         }
         catch (Exception ex)
         {
            Logger.DoLog("Session:IsSettingEnabled({0}): Got exception!", Logger.LogLevel.Error, ex, serverSetting);
            throw;
         }
      }

      /// <summary>
      /// Puts a property object into the process global settings using the specified identifier code of the setting.
      /// </summary>
      /// <param name="serverSetting">The ID-code of the setting.</param>
      /// <param name="obj">The obj.</param>
      /// <returns></returns>
      public void PutGlobalSetting(ServerSetting serverSetting, object obj)
      {
         try
         {
            CheckDisposed();

            // A null setting value is rejected on the client before any server round trip.
            if (obj == null)
            {
               throw new ArgumentNullException("obj");
            }

            ReliableChannelHelper.ExecuteDelegateVoid(this, this, GetChannel().PutGlobalSetting_Int,
               (int)serverSetting,
               obj);
         }
         catch (Exception ex)
         {
            Logger.DoLog("Session:PutGlobalSetting({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, serverSetting, obj);
            throw;
         }
      }

      /// <summary>
      /// Reloads this instance.
      /// </summary>
      [Obsolete("There is no reason why to call this method actively")]
      public void Reload()
      {
         string sOldSessionId = SessionId;

         // This replaces the whole session data block. A different SessionId afterwards means the
         // server worker process was restarted.
         _dataSession = ReliableChannelHelper.ExecuteDelegate(this, this, GetChannel().LoadData);

         if (sOldSessionId != SessionId)
         {
            Logger.DoLog(Logger.LogLevel.Warn,
               "Session.Reload() got changed SessionId (this means a new worker process has started)! Previous one: {0}, new one: {1}",
               sOldSessionId, SessionId);
         }
      }

      /// <summary>
      /// Reloads the managers.
      /// </summary>
      /// <param name="bReloadProduction">if set to <c>true</c>, the production objects within 'Cl' namespace will also be reloaded.</param>
      public void ReloadManagers(bool bReloadProduction)
      {
         try
         {
            CheckDisposed();

            ReliableChannelHelper.ExecuteDelegateVoid(this, this, GetChannel().ReloadManagers,
               bReloadProduction);

            // The server reloads first and the local managers follow, so the local state mirrors
            // what the server has just loaded. This overload always reloads the verification data
            // and comments.
            InternalReloadManagers(true, true, bReloadProduction);
         }
         catch (Exception ex)
         {
            Logger.DoLog("Session:ReloadManagers({0}): Got exception!", Logger.LogLevel.Error, ex, bReloadProduction);
            throw;
         }
      }

      /// <summary>
      /// Reloads the managers.
      /// </summary>
      /// <param name="bReloadVDM">if set to <c>true</c> the VerificationDataManager wll be reloaded.</param>
      /// <param name="bReloadSetupVerification"> if set to <c>true</c> the VerificationManager wll be reloaded</param>
      /// <param name="bReloadComments">if set to <c>true</c>, the comments will be reloaded.</param>
      /// <param name="bReloadProduction">if set to <c>true</c>, the production objects within 'Cl' namespace will also be reloaded.</param>
      public void ReloadManagers(bool bReloadVDM, bool bReloadSetupVerification, bool bReloadComments,
         bool bReloadProduction)
      {
         try
         {
            CheckDisposed();

            ReliableChannelHelper.ExecuteDelegateVoid(this, this, GetChannel().ReloadManagers,
               bReloadVDM, bReloadSetupVerification, bReloadComments, bReloadProduction);

            // The setup-verification flag is sent only to the server; the local reload takes just
            // the other three flags.
            InternalReloadManagers(bReloadVDM, bReloadComments, bReloadProduction);
         }
         catch (Exception ex)
         {
            Logger.DoLog("Session:ReloadManagers({0}, {1}, {2}, {3}): Got exception!", Logger.LogLevel.Error, ex, bReloadVDM,
               bReloadSetupVerification, bReloadComments, bReloadProduction);
            throw;
         }
      }

      /// <summary>
      /// This method can be used to refresh all properties from the server
      /// No transaction needs to be active.Note that this method is going to reload data from the server, but the
      /// object itself will still contain dirty information (not committed to database). The ReloadDeep method will
      /// update uncommitted values as well. If dirty data should not be an issue, SynchronizeLoadedServerObjectsWithAdapter is
      /// a more efficient choice.
      /// </summary>
      /// <param name="serverObject">The root object identifier.</param>
      /// <returns></returns>
      public void ReloadObject(NamedObjectBase serverObject)
      {
         try
         {
            CheckDisposed();

            if (serverObject == null)
            {
               throw new ArgumentNullException("serverObject");
            }

            Logger.DoLog("Starting Session:ReloadObject with ParameterizedPath [{0}] and OID [{1}]",
               serverObject.ParameterizedPath,
               serverObject.OID_Long);

            // A null channel is only logged here; the calls below still use GetChannel() and will
            // fail there.
            if (GetChannel() == null)
            {
               Logger.DoLog("Session could not get proxy in Reload object");
            }

            long rootOid = serverObject.OID_Long;

            // In the case that the call is trying to reload the OID of an UNCOMMITED CHANGE, 
            // We need to use the Identity.OID value and update the objects OID before loading.
            if (rootOid < 0)
            {
               // When both OIDs are negative there is nothing on the server to reload from, so the
               // call fails instead of sending an invalid id.
               if (serverObject.Identity.OID_Long < 0) // Neither OIDs are Valid
               {
                  string message = "Client attempting to Reload an object  with OID = [" + rootOid +
                                   "] that has not been committed to database. This is not allowed. ";
                  Logger.DoLog(message, Logger.LogLevel.Error);
                  throw new ArgumentException(message);
               }

               Logger.DoLog("Client attempting to Reload an object  with OID = [" + rootOid +
                            "] that has not been committed to database. Error in Proxy side update will be resolved using the Identity.OID of [" +
                            serverObject.Identity.OID_Long + "]", Logger.LogLevel.Warn);
               rootOid = serverObject.Identity.OID_Long;
               serverObject.UpdateOid(rootOid);
            }

            // The object tree must be in the cache before the call, because the server answers
            // relative to the cached server ids passed along with it.
            ObjectCache.EnsureObjectTreeIsInCache(serverObject);

            List<long> updatedOids =
               ReliableChannelHelper.ExecuteDelegate(this, this, GetChannel().ReloadObject_Long,
                  serverObject.OID_Long,
                  ObjectCache.GetCachedServerIds());

            // Only the OIDs the server reports as changed are refreshed locally. Uncommitted local
            // values on other objects stay as they are.
            ObjectCache.ReloadObjects(updatedOids);
         }
         catch (Exception ex)
         {
            Logger.DoLog("Session:ReloadObject(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
      }

      /// <summary>
      /// Reverts to default user.
      /// </summary>
      public void RevertToDefaultUser()
      {
         try
         {
            CheckDisposed();

            ReliableChannelHelper.ExecuteDelegateVoid(this, this, GetChannel().RevertToDefaultUser);
         }
         catch (Exception ex)
         {
            Logger.DoLog("Session:RevertToDefaultUser(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
      }

      /// <summary>
      /// Rollback a Transaction that has been started on the Adapter side.
      /// </summary>
      public void Rollback()
      {
         CheckDisposed();

         // Passing true to InternalRollback makes the rollback also take effect on the adapter
         // side.
         InternalRollback(true);
      }

      /// <summary>
      /// Starts the bulk transaction.
      /// </summary>
      /// <param name="type">The type.</param>
      /// <param name="bKeepObjectsOpen">if set to <c>true</c> objects will not be closed after CommitTransaction is called.</param>
      /// <remarks>Since Version 2.7.11 multiple transactions can be started.</remarks>
      public void StartBulkTransaction(BulkTransactionType type, bool bKeepObjectsOpen)
      {
         try
         {
            CheckDisposed();

            // EnterTransactionLock returns true only for the outermost start; nested starts just
            // count and skip the server call below.
            bool bIsNestedCall = EnterTransactionLock("StartBulkTransaction", true);

            // check for transaction outage recovery
            lock (_reinitializedLockObject)
            {
               // If the proxy reconnected to a new worker process while a transaction was open,
               // the server-side transaction state is gone. A nested start is rejected so the
               // caller retries the whole transaction. The flag is cleared in every branch so the
               // error is raised only once.
               if (_bReinitializedProxy && !bIsNestedCall)
               {
                  _bReinitializedProxy = false;

                  throw new ApplicationException(
                     "You cannot Start another nested Transaction because the SPI Proxy connected to a new SPI Adapter Worker Process during the transaction. All initial state was lost. Please retry the transaction.");
               }

               _bReinitializedProxy = false;
            }

            // The type is validated only after the lock is entered, which is why the catch below
            // must release the lock.
            if (type == BulkTransactionType.None)
            {
               throw new ArgumentException("Invalid BultTransactionType passed in.");
            }

            if (bIsNestedCall)
            {
               // Transaction notifications are paused for the duration of the transaction. If the
               // pause fails, the connection is checked at once so that events are not lost for up
               // to a keep-alive interval before disabling is retried.
               if (!TransactionNotificationService.InternalDisable(false))
               {
                  // we would miss up to KeepAliveInterval seconds of events if we do not check for potential errors here
                  ForceCheckAlive(false, true);
                  TransactionNotificationService.InternalDisable(true);
               }

               ReliableChannelHelper.ExecuteDelegateVoid(this, this, GetChannel().StartBulkTransaction_Int,
                  (int)type,
                  bKeepObjectsOpen);
            }
         }
         catch (Exception ex)
         {
            Logger.DoLog("Session:StartBulkTransaction({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, type, bKeepObjectsOpen);
            // Any failure, including validation, undoes the lock count taken above so that the
            // transaction counter stays balanced.
            ReleaseTransactionLock(true, true);
            throw;
         }
         finally
         {
            Logger.DoLog("Leaving Session:StartBulkTransaction(): TransactionCount: " + _nTransactionCount);
         }
      }

      /// <summary>
      /// Start a transaction.
      /// </summary>
      public void StartTransaction()
      {
         try
         {
            CheckDisposed();

            bool bIsNestedCall = EnterTransactionLock("StartTransaction", true);

            // check for transaction outage recovery
            lock (_reinitializedLockObject)
            {
               // Same outage-recovery rule as StartBulkTransaction: a nested start after a
               // reconnect fails once and clears the flag.
               if (_bReinitializedProxy && !bIsNestedCall)
               {
                  _bReinitializedProxy = false;

                  throw new ApplicationException(
                     "You cannot Start another nested Transaction because the SPI Proxy connected to a new SPI Adapter Worker Process during the transaction. All initial state was lost. Please retry the transaction.");
               }

               _bReinitializedProxy = false;
            }

            if (bIsNestedCall)
            {
               if (!TransactionNotificationService.InternalDisable(false))
               {
                  // we would miss up to KeepAliveInterval seconds of events if we do not check for potential errors here
                  ForceCheckAlive(false, true);
                  TransactionNotificationService.InternalDisable(true);
               }

               ReliableChannelHelper.ExecuteDelegateVoid(this, this, GetChannel().StartTransaction);
            }
         }
         catch (Exception ex)
         {
            Logger.DoLog("Session:StartTransaction(): Got exception!", Logger.LogLevel.Error, ex);
            ReleaseTransactionLock(true, true);
            throw;
         }
         finally
         {
            Logger.DoLog("Leaving Session:StartTransaction(): TransactionCount: " + _nTransactionCount);
         }
      }

      /// <summary>
      /// This methdo will synchronized all loaded server objects that
      /// are currently in the ObjectCache.
      /// This ensures that the fields of all ServerObjects contain the correct data.
      /// Additional SClient Objects will also be synchronized.
      /// </summary>
      /// <remarks>No Transaction needed.</remarks>
      public void SynchronizeLoadedServerObjectsWithAdapter()
      {
         try
         {
            CheckDisposed();
            // Only the ids already in the object cache are synchronized. Objects that were never
            // loaded are not fetched.
            InternalSynchronizeLoadedServerObjects(ObjectCache.GetCachedServerIds());
         }
         catch (Exception ex)
         {
            Logger.DoLog("Session:SynchronizeLoadedServerObjectsWithAdapter(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
      }

      /// <summary>
      /// Sets the throwing of an exceptions, when certain serverobject accesses are performed.
      /// </summary>
      /// <param name="bThrowOnReadProperties">if set to <c>true</c> reading a model field of any server objects accessed will throw an SPI Exception.</param>
      /// <param name="bThrowOnSetProperties">if set to <c>true</c> setting a model field of any server objects accessed will throw an SPI Exception.</param>
      /// <param name="bThrowOnMethodCalls">if set to <c>true</c> calling a method of any server objects accessed will throw an SPI Exception.</param>
      /// <param name="bThrowOnCollectionModifications">if set to <c>true</c> modifying any collection in server objects accessed will throw an SPI Exception.</param>
      public void ThrowErrorOnModelAccessViolations(bool bThrowOnReadProperties, bool bThrowOnSetProperties,
         bool bThrowOnMethodCalls, bool bThrowOnCollectionModifications)
      {
         try
         {
            CheckDisposed();

            ReliableChannelHelper.ExecuteDelegateVoid(this, this,
               GetChannel()
                  .ThrowErrorOnModelAccessViolations,
               bThrowOnReadProperties, bThrowOnSetProperties, bThrowOnMethodCalls, bThrowOnCollectionModifications);
         }
         catch (Exception ex)
         {
            Logger.DoLog("Session:ThrowErrorOnModelAccessViolations(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
      }

      /// <summary>
      /// Sets the throwing of an exceptions, when certain serverobject accesses are performed.
      /// </summary>
      /// <param name="bThrowOnReadProperties">if set to <c>true</c> reading a model field of any server objects accessed will throw an SPI Exception.</param>
      /// <param name="bThrowOnSetProperties">if set to <c>true</c> setting a model field of any server objects accessed will throw an SPI Exception.</param>
      /// <param name="bThrowOnMethodCalls">if set to <c>true</c> calling a method of any server objects accessed will throw an SPI Exception.</param>
      /// <param name="bThrowOnCollectionModifications">if set to <c>true</c> modifying any collection in server objects accessed will throw an SPI Exception.</param>
      /// <param name="bThrowOnObjectCreates">if set to <c>true</c> creating objects of any kind will throw an SPI Exception.</param>
      public void ThrowErrorOnModelAccessViolationsExt(bool bThrowOnReadProperties, bool bThrowOnSetProperties,
         bool bThrowOnMethodCalls, bool bThrowOnCollectionModifications, bool bThrowOnObjectCreates)
      {
         try
         {
            CheckDisposed();

            ReliableChannelHelper.ExecuteDelegateVoid(this, this,
               GetChannel()
                  .ThrowErrorOnModelAccessViolationsExt,
               bThrowOnReadProperties, bThrowOnSetProperties, bThrowOnMethodCalls, bThrowOnCollectionModifications,
               bThrowOnObjectCreates);
         }
         catch (Exception ex)
         {
            Logger.DoLog("Session:ThrowErrorOnModelAccessViolationsExt(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
      }

      /// <summary>
      /// This helper function will transform a DateTime Server Time value into a local proxy DateTime value. Note it is unefficent for people who must process many values.
      /// If you are doing a lot of time conversions you should utilize the external TimeZoneInfo calls
      /// </summary>
      /// <param name="serverTime">Stores the adapter server time.</param>
      /// <returns>Local Proxy Time of year</returns>
      public DateTime ToLocalProxyTime(DateTime serverTime)
      {
         DateTime localProxyTime;
         try
         {
            if (_adapterTimeZone == null)
            {
               // The adapter time zone is fetched once and then reused for the life of the
               // session, so a time zone change on the server is not seen until a new session is
               // created.
               _adapterTimeZone = TimeZoneInfo.FromSerializedString(GetChannel().GetAdapterTimeZone());
            }
            // The server time is rebuilt with DateTimeKind.Unspecified so that ConvertTime treats
            // it as a time in the adapter time zone whatever Kind the caller passed; a Local or
            // Utc kind would make ConvertTime reject or misread the source zone.
            localProxyTime =
               TimeZoneInfo.ConvertTime(new DateTime(serverTime.Ticks, DateTimeKind.Unspecified), _adapterTimeZone,
                  TimeZoneInfo.Local);
            Logger.DoLog("Session:ToLocalProxyTime() returning " + localProxyTime);
         }
         catch (Exception ex)
         {
            Logger.DoLog("Session:ToLocalProxyTime({0}): Got exception!", Logger.LogLevel.Error, ex, serverTime);
            throw;
         }
         return localProxyTime;
      }

      /// <summary>
      /// The object's string representation
      /// </summary>
      /// <returns>The object's string representation</returns>
      public override string ToString()
      {
         StringBuilder sb = new StringBuilder();

         try
         {
            // AppendFormatSafe together with the empty catch keeps ToString from throwing, for
            // example on a disposed or disconnected session. When something fails, the text
            // gathered so far is returned.
            sb.AppendFormatSafe("InstanceId: '{0}', ", _instanceId);
            sb.AppendFormatSafe(" SessionId: '{0}', ", SessionId);
            sb.AppendFormatSafe(" AdapterHostName: '{0}', ", AdapterHostName);
            sb.AppendFormatSafe(" CallbackEndpoint: '{0}', ", TransactionNotificationService.CallBackEndpoint);
            sb.AppendFormatSafe(" WorkerProcessId: '{0}', ", WorkerProcessId);
            sb.AppendFormatSafe(" ProductVersion: '{0}', ", ProductVersion);
            sb.AppendFormatSafe(" OibSiplaceProAdapterVersion: '{0}', ", OibSiplaceProAdapterVersion);
            sb.AppendFormatSafe(" OibSiplaceProProxyVersion: '{0}', ", OibSiplaceProProxyVersion);
            sb.AppendFormatSafe(" SPIVersion: '{0}', ", SPIVersion);
            sb.AppendFormatSafe(" DatabaseId: '{0}', ", _strDatabaseId);
            sb.AppendFormatSafe(" SqlServerName: '{0}', ", ServerName);
            sb.AppendFormatSafe(" ModelVersion: '{0}', ", ModelVersion);
            sb.AppendFormatSafe(" XmlVersion: '{0}', ", XmlVersion);
            sb.AppendFormatSafe(" IsServiceAlive: '{0}', ", IsServiceAlive);
            sb.AppendFormatSafe(" MarshalEventsToSessionCreatorThread: '{0}', ", MarshalEventsToSessionCreatorThread);
            sb.AppendFormatSafe(" MaxNumberOfRetryAttempts: '{0}', ", MaxNumberOfRetryAttempts);
            sb.AppendFormatSafe(" RetryFrequency: '{0}', ", RetryFrequency);
            sb.AppendFormatSafe(" TcpPortSharingEnabled: '{0}', ", TcpPortSharingEnabled);
            sb.AppendFormatSafe(" TcpPortBandWidth: '{0}', ", TcpPortBandWidth);
         }
         catch
         {
         }

         return sb.ToString();
      }

      /// <summary>
      /// This helper function will transform a DateTime Server Time value into a UTC DateTime value. Note it is unefficent for people who must process many values.
      /// If you are doing a lot of time conversions you should utilize the external TimeZoneInfo calls
      /// </summary>
      /// <param name="serverTime">Stores the adapter server time.</param>
      /// <returns>UTC Proxy Time of year</returns>
      public DateTime ToUtcTime(DateTime serverTime)
      {
         DateTime utcServerTime;
         try
         {
            if (_adapterTimeZone == null)
            {
               _adapterTimeZone = TimeZoneInfo.FromSerializedString(GetChannel().GetAdapterTimeZone());
            }
            // This first converts the server time to local proxy time and then converts that to
            // UTC. For example, 10:00 in a UTC+2 adapter zone becomes 08:00 UTC whatever the
            // proxy's local zone is. A local time that is invalid or ambiguous during a DST change
            // can still throw here or resolve to the standard-time offset.
            utcServerTime =
               TimeZoneInfo.ConvertTimeToUtc(TimeZoneInfo.ConvertTime(new DateTime(serverTime.Ticks, DateTimeKind.Unspecified),
                  _adapterTimeZone, TimeZoneInfo.Local));
            Logger.DoLog("Session:ToUtcTime() returning " + utcServerTime);
         }
         catch (Exception ex)
         {
            Logger.DoLog("Session:ToUtcTime({0}): Got exception!", Logger.LogLevel.Error, ex, serverTime);
            throw;
         }
         return utcServerTime;
      }
      #endregion

      #region Internal Methods

      /// <summary>
      /// internal CheckOidRange.
      /// </summary>
      /// <exception cref="NotSupportedException">Please use the new overloaded method which uses OID of type long. The current OID range ({0}) is bigger than {1}.</exception>
      /// <remarks>As a Workaround we need to compare against MaxOidIntCount because later on SPI would convert it to int.</remarks>
      [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes",
         Justification = "Performance is given higher priority")]
      internal void CheckOidRange()
      {
         // HighestOID above MaxOidIntCount means some OIDs no longer fit the int-based overloads.
         // For example, a HighestOID of 3,000,000,000 against an int limit throws here, so the
         // caller must use the long OID overloads.
         if (_dataSession?.MaxOIDInfo != null && _dataSession.MaxOIDInfo.HighestOID > _dataSession.MaxOIDInfo.MaxOidIntCount)
         {
            throw new NotSupportedException(string.Format(
               "Please use the new overloaded method which uses OID of type long. The current OID range ({0}) is bigger than {1}.",
               _dataSession.MaxOIDInfo.HighestOID,
               _dataSession.MaxOIDInfo.MaxOidIntCount));
         }
      }

      /// <summary>
      /// Only used when resource objects have not yet initialized from file and they need to be loaded from the Siplace Pro SPI.
      /// </summary>
      /// <remarks>No Transaction needed.</remarks>
      [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes",
         Justification = "Performance is given higher priority")]
      internal void CacheResourceObjectsLocal()
      {
         CheckDisposed();

         // _cachingResourceObjects blocks a re-entrant call on the same session while objects are
         // being created from OIDs, because that creation can itself ask for the resource cache.
         if (!ResourceObjectsCached && !_cachingResourceObjects)
         {
            try
            {
               // Static objects that are deserialized during this call locate their session
               // through this field. It is reset in the outer finally block on every path.
               InitializingSessionForDeserialization = this;
               int nMaxResourceId = 0;

               // The named mutex is based on the resource file name, so several processes sharing
               // the file do not read and write it at the same time.
               Mutex mutex = GetMutex(ResourceFileName.Replace(".bin", ""));
               try
               {
                  _cachingResourceObjects = true;

                  // The file is read first, and the server is asked for every resource id only
                  // when the file holds nothing usable.
                  bool bResourceObjectsExistInFile = DeserializeResourceObjects();

                  if (!bResourceObjectsExistInFile)
                  {
                     lock (LockForDeserializationOfStaticObjects)
                     {
                        Dictionary<int, int> dicResObjects =
                           ReliableChannelHelper.ExecuteInitializingDelegate(this, GetChannel().GetAllResourceObjectIds_Int, this);

                        foreach (KeyValuePair<int, int> entry in dicResObjects)
                        {
                           int nOid = entry.Key;

                           if (nOid > nMaxResourceId)
                           {
                              nMaxResourceId = nOid;
                           }

                           ObjectServerType type = (ObjectServerType)entry.Value;

                           // The server type name maps to a proxy class of the same name. Types
                           // with no matching proxy class are skipped silently.
                           Type t = Type.GetType("Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects." + type);

                           if (t != null)
                           {
                              ObjectInstanceHelper.GetOrCreateStaticFromOID(this, nOid, t, true);
                           }
                        }
                     }

                     try
                     {
                        // A failure to write the cache file is only logged. The objects are
                        // already in memory, so the session can go on.
                        SerializeResourceObjects();
                     }
                     catch (Exception ex)
                     {
                        Logger.DoLog("Session:CacheResourceObjects(): Got exception!", Logger.LogLevel.Warn, ex);
                     }
                  }

                  ResourceObjectsCached = true;
               }
               finally
               {
                  // The mutex is released and the re-entrancy flag cleared even if loading throws,
                  // so other processes and later calls are not blocked.
                  ReleaseMutex(mutex);
                  CloseMutex(mutex);
                  _cachingResourceObjects = false;
               }

               // HighestResourceId is updated only when ids came from the server. After a load
               // from file nMaxResourceId stays 0 and the cached value is left as it is.
               if (nMaxResourceId > 0)
               {
                  ObjectCache.HighestResourceId = nMaxResourceId;
               }

               ReliableChannelHelper.ExecuteInitializingDelegateVoid(this,
                  GetChannel().SerializeResourceObjectStubs, true, this);
            }
            catch (TargetInvocationException ex)
            {
               if (ex.InnerException != null)
               {
                  Logger.DoLog("Session:CacheResourceObjects(): Got exception!", Logger.LogLevel.Warn, ex.InnerException);
                  // Reflection wraps failures in TargetInvocationException, so the inner exception
                  // is rethrown so that callers see the real error. Rethrowing it this way resets
                  // its stack trace.
                  throw ex.InnerException;
               }

               Logger.DoLog("Session:CacheResourceObjects(): Got exception!", Logger.LogLevel.Warn, ex);
               throw;
            }
            catch (Exception ex)
            {
               Logger.DoLog("Session:CacheResourceObjects(): Got exception!", Logger.LogLevel.Warn, ex);
               throw;
            }
            finally
            {
               InitializingSessionForDeserialization = null;
            }
         }
      }

      internal void CheckDisposed()
      {
         // Once the session is disposed, every public entry point fails fast with
         // ObjectDisposedException instead of touching the channel.
         if (_bDisposed)
         {
            throw new ObjectDisposedException("Session");
         }
      }

      #endregion
   }
}
