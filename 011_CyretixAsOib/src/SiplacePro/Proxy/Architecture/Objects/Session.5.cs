using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Reflection;

using System.Xml.Serialization;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Utilities;

using Cyretix.As.Oib.SiplacePro.Contracts.Service;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Callbacks;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.EventArgs;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Masterdata.BoardDefinitions;

using System.ServiceModel;
using ClientBase = Cyretix.As.Oib.Common.Proxy.WCF.ClientBase;
using Cyretix.As.Oib.Common.Proxy.WCF;
using BoardHandling = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Masterdata.BoardHandlings.BoardHandling;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
  /// <summary>
  /// A thread-safe session object.
  /// Each thread that works against the SPI Proxy should have its own session to the Adapter. Sessions establish a pre-authenticated secure channel to the Adapter
  /// for each thread. That channel is used to communicate with the Adapter both to set and get properties as well as to create remote objects and call methods
  /// on them. Objects referenced and their properties may be cached on the proxy for faster operation. <see cref="ObjectCache"/>
  /// </summary>
  public sealed partial class Session : IProxy, IDisposable
  {
    #region Old obsolete interface

    /// <summary>
    /// Reloads the given server object from the adapter and updates the object cache with the reloaded objects.
    /// </summary>
    public void ReloadObject(NamedObjectBase serverObject)
    {
      try
      {
        CheckDisposed();
        if (serverObject == null)
        {
          throw new ArgumentNullException("serverObject");
        }

        Logger.DoLog("Starting Session:ReloadObject with ParameterizedPath [{0}] and OID [{1}]", serverObject.ParameterizedPath, serverObject.OID);

        ISession session = GetChannel();
        if (session == null)
        {
          Logger.DoLog("Session could not get proxy in Reload object");
        }

        int nOriginalOID = serverObject.OID;
        int nNewOID = nOriginalOID;
        // A negative OID marks an object not yet committed. It is rejected only when its
        // Identity.OID is negative too. Otherwise the object's own OID is rewritten to the
        // identity OID before the reload.
        if (nNewOID < 0)
        {
          if (serverObject.Identity.OID < 0)
          {
            string strMessage = "Client attempting to Reload an object  with OID = [" + nNewOID +
                                "] that has not been committed to database. This is not allowed. ";
            Logger.DoLog(strMessage, Logger.LogLevel.Error);
            throw new ArgumentException(strMessage);
          }
          else
          {
            string strMessage = "Client attempting to Reload an object  with OID = [" + nNewOID +
                                "] that has not been committed to database. Error in Proxy side update will be resolved using the Identity.OID of [" +
                                serverObject.Identity.OID + "]";
            Logger.DoLog(strMessage, Logger.LogLevel.Warn);

            //update Oid to the object identiy's oid                       
            nNewOID = serverObject.Identity.OID;

            //Id processing does not need the OID in the Session object, it uses it from the 
            //Objects themselves, so changing the OID on the passed in Server Object only is
            //enough.
            serverObject.UpdateOid(nNewOID);
          }
        }

        // The object tree is put into the cache first, so its ids are part of the cached id list
        // sent along with the reload.
        ObjectCache.EnsureObjectTreeIsInCache(serverObject);

        // The adapter receives the object's OID, which may have been corrected above, together
        // with every cached server id. The ids it returns are the objects reloaded into the cache.
        List<int> ids = ReliableChannelHelper.ExecuteDelegate(this, this, this.GetChannel().ReloadObject, serverObject.OID, ObjectCache.GetCachedServerIds());

        //update ObjectCache
        ObjectCache.ReloadObjects(ids);
      }
      catch (Exception e)
      {
        //only top level prints error, calling levels print warn
        Logger.DoLog("Session:ReloadObject(): Got exception!", Logger.LogLevel.Error, e);
        // A bare throw keeps the original stack trace for the caller.
        throw;
      }
    }

    /// <summary>
    /// Reverts the session from an impersonated user back to the Default user.
    /// </summary>
    public void RevertToDefaultUser()
    {
      try
      {
        CheckDisposed();
        ReliableChannelHelper.ExecuteDelegateVoid(this, this, this.GetChannel().RevertToDefaultUser);
      }
      catch (Exception e)
      {
        //only top level prints error, calling levels print warn
        Logger.DoLog("Session:RevertToDefaultUser(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }

    /// <summary>
    /// Rolls back the current transaction.
    /// </summary>
    public void Rollback()
    {
      CheckDisposed();
      InternalRollback(true);
    }

    /// <summary>
    /// Starts a Bulk Transaction on the server. Depending on the <paramref name="type"/>, a Client or Server Bulk Transaction is started.
    /// Only the outermost start call of a session starts the transaction on the adapter; nested calls only take the transaction lock.
    /// A nested start fails if the proxy was connected to a new adapter worker process in the meantime.
    /// The application is responsible to end all the bulk transations it starts.
    /// 
    /// <paramref name="bKeepObjectsOpen"/> is passed on to the adapter together with the transaction type.
    /// 
    /// Throws an ArgumentException if the <paramref name="type"/> = <see cref="BulkTransactionType.None"/>.
    /// </summary>
    public void StartBulkTransaction(BulkTransactionType type, bool bKeepObjectsOpen)
    {
      try
      {
        CheckDisposed();

        //Lock out other threads that may be using this session
        //START CRITICAL REGION OF CODE
        bool bWasTransactionStarted = EnterTransactionLock("StartBulkTransaction", true);

        //we need to lock here because during method execution the proxy may be reinitialized as a result of transaction
        //notification service enable/disable on another thread of the same session
        lock (_reinitializedLockObject)
        {
          //if we did not enter transaction lock, it means we are trying to start another transaction while one is already
          //run on another thread for that session. Normally this is allowed and only count is increased to differentiate
          //it from count decrease on close transaction lock. The same problem happens when base SiplacePro.Net adapter
          //has crashed while another transaction is running from a different thread. The proxy code gets the different OID
          //which is by design to notify clients of this event. This situation will still work unless another transaction
          //is trying to create a bulk transaction, hence the additional condition that checks for boolean.
          if (_bReinitializedProxy && !bWasTransactionStarted)
          {
            // The flag is cleared before throwing, so a retry after this failure is not rejected
            // again for the same reconnect.
            _bReinitializedProxy = false;
            throw new ApplicationException(
              "You cannot Start another nested Transaction because the SPI Proxy connected to a new SPI Adapter Worker Process during the transaction. All initial state was lost. Please retry the transaction.");
          }
          // The outermost start also clears the flag. A reconnect seen before any transaction
          // began has lost no transaction state.
          _bReinitializedProxy = false;
        }

        // The type is checked only after the lock was taken. A None type therefore goes through
        // the catch, which gives the lock back.
        if (type == BulkTransactionType.None)
        {
          throw new ArgumentException("Invalid BultTransactionType passed in.");
        }

        if (bWasTransactionStarted)
        {
          if (!TransactionNotificationService.InternalDisable())
          {
            //if transaction notification service was disabled (eg prior or external call),
            //do not check for alive condition, to avoid an unnecessary WCF call
            ForceCheckAlive(false, true);

            //no exception above was thrown => service was not alive and had to be reinitialized, but
            //its no longer registered because this happens only during InternalDisable() call.
            //Recall InternalDisable() to detect AdapterSync events we missed.
            TransactionNotificationService.InternalDisable(true);
          }

          //Now start the transaction
          ReliableChannelHelper.ExecuteDelegateVoid(this, this, this.GetChannel().StartBulkTransaction_Int, (int)type, bKeepObjectsOpen);
        }
      }
      catch (Exception e)
      {
        Logger.DoLog("Session:StartBulkTransaction({0}, {1}): Got exception!", Logger.LogLevel.Error, e, type, bKeepObjectsOpen);
        // Every failure after entry releases the transaction lock, so a failed start is not
        // counted as an open transaction that needs an end.
        ReleaseTransactionLock(true, true);
        throw;
      }
      finally
      {
        // This is logged in finally, so the transaction count appears for both successful and
        // failed starts.
        Logger.DoLog("Leaving Session:StartBulkTransaction(): TransactionCount: " + _nTransactionCount);
      }
    }

    /// <summary>
    /// Starts a transaction on the server.
    /// Only the outermost start call of a session starts the transaction on the adapter; nested calls only take the transaction lock.
    /// A nested start fails if the proxy was connected to a new adapter worker process in the meantime.
    /// The application is responsible to end all the transations it starts.
    /// </summary>
    public void StartTransaction()
    {
      try
      {
        CheckDisposed();

        //Lock out other threads that may be using this session
        //START CRITICAL REGION OF CODE
        bool bWasTransactionStarted = EnterTransactionLock("StartTransaction", true);

        //we need to lock here because during method execution the proxy may be reinitialized as a result of transaction
        //notification service enable/disable on another thread of the same session
        lock (_reinitializedLockObject)
        {
          //if we did not enter transaction lock, it means we are trying to start another transaction while one is already
          //run on another thread for that session. Normally this is allowed and only count is increased to differentiate
          //it from count decrease on close transaction lock. The same problem happens when base SiplacePro.Net adapter
          //has crashed while another transaction is running from a different thread. The proxy code gets the different OID
          //which is by design to notify clients of this event. This situation will still work unless another transaction
          //is trying to create a bulk transaction, hence the additional condition that checks for boolean.
          if (_bReinitializedProxy && !bWasTransactionStarted)
          {
            _bReinitializedProxy = false;
            throw new ApplicationException(
              "You cannot Start another nested Transaction because the SPI Proxy connected to a new SPI Adapter Worker Process during the transaction. All initial state was lost. Please retry the transaction.");
          }
          // The outermost start clears a reconnect flag left from before it, since no transaction
          // state existed yet.
          _bReinitializedProxy = false;
        }

        // Only the outermost start talks to the adapter. Nested starts return after taking the
        // lock, with the same reconnect rule as StartBulkTransaction.
        if (bWasTransactionStarted)
        {
          if (!TransactionNotificationService.InternalDisable())
          {
            //if transaction notification service was disabled (eg prior or external call),
            //do not check for alive condition, to avoid an unnecessary WCF call
            ForceCheckAlive(false, true);

            //no exception above was thrown => service was not alive and had to be reinitialized, but
            //its no longer registered because this happens only during InternalDisable() call.
            //Recall InternalDisable() to detect AdapterSync events we missed.
            TransactionNotificationService.InternalDisable(true);
          }

          //Now start the transaction
          ReliableChannelHelper.ExecuteDelegateVoid(this, this, this.GetChannel().StartTransaction);
        }
      }
      catch (Exception e)
      {
        Logger.DoLog("Session:StartTransaction(): Got exception!", Logger.LogLevel.Error, e);
        // As in StartBulkTransaction, any failure gives back the transaction lock taken above.
        ReleaseTransactionLock(true, true);
        throw;
      }
      finally
      {
        Logger.DoLog("Leaving Session:StartTransaction(): TransactionCount: " + _nTransactionCount);
      }
    }

    /// <summary>
    /// Synchronizes SPI.NET Proxy layer cached objects with Adapter Worker memory.
    /// </summary>
    public void SynchronizeLoadedServerObjectsWithAdapter()
    {
      try
      {
        CheckDisposed();

        //send the object OIDs for Session's currently cached objects
        InternalSynchronizeLoadedServerObjects(ObjectCache.GetCachedServerIds());
      }
      catch (Exception e)
      {
        Logger.DoLog("Session:SynchronizeLoadedServerObjectsWithAdapter(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }

    /// <summary>
    /// Enables error checking on model access, ie. the application did not read the whole model that is cached in the
    /// Proxy Cache, or the application did not discard the model cache. Either method calls, or synchronizing sessions are
    /// assumed not to be able to discard the session cache properly.
    /// Parameters indicate correctness checking for a specific access type. Values are overwitten. Initially only SetProperty and
    /// CollectionModified tests are enabled.
    /// Proxy throws a FaultException with <see cref="ModelAccessViolationFaultException"/> exception type embedded.
    /// </summary>
    public void ThrowErrorOnModelAccessViolations(bool bThrowOnReadProperties, bool bThrowOnSetProperties, bool bThrowOnMethodCalls, bool bThrowOnCollectionModifications)
    {
      try
      {
        CheckDisposed();
        ReliableChannelHelper.ExecuteDelegateVoid(this, this, this.GetChannel().ThrowErrorOnModelAccessViolations, bThrowOnReadProperties, bThrowOnSetProperties, bThrowOnMethodCalls, bThrowOnCollectionModifications);
      }
      catch (Exception e)
      {
        //only top level prints error, calling levels print warn
        Logger.DoLog("Session:ThrowErrorOnModelAccessViolations(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }

    /// <summary>
    /// Enables error checking on model access, ie. the application did not read the whole model that is cached in the
    /// Proxy Cache, or the application did not discard the model cache. Either method calls, or synchronizing sessions are
    /// assumed not to be able to discard the session cache properly.
    /// Parameters indicate correctness checking for a specific access type. Values are overwitten. Initially only SetProperty and
    /// CollectionModified tests are enabled.
    /// You can also check for object creations this way.
    /// Proxy throws a FaultException with <see cref="ModelAccessViolationFaultException"/> exception type embedded.
    /// </summary>
    public void ThrowErrorOnModelAccessViolationsExt(bool bThrowOnReadProperties, bool bThrowOnSetProperties, bool bThrowOnMethodCalls, bool bThrowOnCollectionModifications, bool bThrowOnObjectCreates)
    {
      try
      {
        CheckDisposed();
        ReliableChannelHelper.ExecuteDelegateVoid(this, this, this.GetChannel().ThrowErrorOnModelAccessViolationsExt, bThrowOnReadProperties, bThrowOnSetProperties, bThrowOnMethodCalls, bThrowOnCollectionModifications, bThrowOnObjectCreates);
      }
      catch (Exception e)
      {
        //only top level prints error, calling levels print warn
        Logger.DoLog("Session:ThrowErrorOnModelAccessViolationsExt(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }

    /// <summary>
    /// Converts time from Unspecified AdapterTimeZone of the adapter to Local ProxyTimeZone of the session. 
    /// </summary>
    public DateTime ToLocalProxyTime(DateTime serverTime)
    {
      DateTime localProxyTime;
      try
      {
        // The adapter zone is fetched once and kept for the session, so only the first conversion
        // costs a service call. The same cached value is shared with ToUtcTime.
        if (_adapterTimeZone == null)
        {
          _adapterTimeZone = TimeZoneInfo.FromSerializedString(GetChannel().GetAdapterTimeZone());
        }

        // Only the ticks are kept, so the wall-clock value is always read as adapter time whatever
        // Kind the caller passed. With a Local or Utc Kind, ConvertTime would throw when the
        // source zone is a different zone.
        DateTime unspecTimeUsingServerKind = new DateTime(serverTime.Ticks, DateTimeKind.Unspecified);

        // The destination is TimeZoneInfo.Local, so the result has Kind Local. A time that falls
        // in the adapter zone's spring-forward gap throws ArgumentException. Example: 10:00 in an
        // adapter zone at UTC+1 becomes 11:00 on a proxy at UTC+2.
        localProxyTime = TimeZoneInfo.ConvertTime(
          unspecTimeUsingServerKind,
          _adapterTimeZone,
          TimeZoneInfo.Local);
        Logger.DoLog("Session:ToLocalProxyTime() returning " + localProxyTime);
      }
      catch (Exception e)
      {
        Logger.DoLog("Session:ToLocalProxyTime({0}): Got exception!", Logger.LogLevel.Error, e, serverTime);
        throw;
      }
      return localProxyTime;
    }
    /// <summary>
    /// Returns string with important members formatted into it, so that it can be understood in the logs.
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder();

      // Any failure while formatting is swallowed. Whatever was appended before it is still
      // returned, so logging a session never throws.
      try
      {
        //Members are *not* sorted because we want them in this format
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
    /// Converts time from Unspecified AdapterTimeZone of the adapter to UTC. 
    /// </summary>
    public DateTime ToUtcTime(DateTime serverTime)
    {
      DateTime utcTime;
      try
      {
        if (_adapterTimeZone == null)
        {
          _adapterTimeZone = TimeZoneInfo.FromSerializedString(GetChannel().GetAdapterTimeZone());
        }

        DateTime unspecTimeUsingServerKind = new DateTime(serverTime.Ticks, DateTimeKind.Unspecified);

        DateTime localProxyTime = TimeZoneInfo.ConvertTime(
          unspecTimeUsingServerKind,
          _adapterTimeZone,
          TimeZoneInfo.Local);

        // This goes through proxy local time, so a local hour that is ambiguous at fall-back is
        // taken as standard time. Example: adapter 10:00 at UTC+1 becomes local 11:00 at UTC+2,
        // which gives 09:00 UTC.
        utcTime = TimeZoneInfo.ConvertTimeToUtc(localProxyTime);
        Logger.DoLog("Session:ToUtcTime() returning " + utcTime);
      }
      catch (Exception e)
      {
        Logger.DoLog("Session:ToUtcTime({0}): Got exception!", Logger.LogLevel.Error, e, serverTime);
        throw;
      }

      return utcTime;
    }


    #endregion

    #region Internals

    /// <summary>
    /// Retrieves a cached Resource Object from the backing data store, or from the on-disk cache.
    /// </summary>
    internal void CacheResourceObjectsLocal()
    {
      CheckDisposed();
      //START CRITICAL REGION OF CODE
      if (!ResourceObjectsCached && !_cachingResourceObjects)
      {
        try
        {
          // This stays set only for the duration of the load and is cleared in the outer finally
          // on every path.
          InitializingSessionForDeserialization = this;
          int nHighestOID = 0;

          //Add a mutex here to lock other threads from executing this same code
          //since the call of GetAllResourceObjects should only happen once since
          //it initializes all object types.
          Mutex mutex = GetMutex(ResourceFileName.Replace(".bin", ""));
          try
          {
            // While this flag is set, the guard at the top skips the whole block, so a nested call
            // made during loading does not start a second load.
            _cachingResourceObjects = true;

            // Ids are fetched from the adapter only when DeserializeResourceObjects returns false.
            if (!DeserializeResourceObjects())
            {
              lock (LockForDeserializationOfStaticObjects) //lock only when really deserializing
              {
                // Each key is a resource OID and each value an ObjectServerType. The highest key
                // is tracked for ObjectCache.HighestResourceId.
                Dictionary<int, int> ids = ReliableChannelHelper.ExecuteInitializingDelegate(this, this.GetChannel().GetAllResourceObjectIds_Int, this);
                foreach (KeyValuePair<int, int> data in ids)
                {
                  if (data.Key > nHighestOID)
                    nHighestOID = data.Key;

                  ObjectServerType objserverType = (ObjectServerType)data.Value;

                  // The enum member name must equal a class name directly under the
                  // business-objects namespace. Type.GetType without an assembly name searches
                  // only the calling assembly and mscorlib. An enum value with no named member
                  // formats as a number and resolves to null.
                  Type t = Type.GetType("Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects." + objserverType);

                  //Types that cannot be resolved in the business objects namespace are skipped
                  if (t != null)
                  {
                    //NOTE: static objects don't get remoted until the host application actually requests them
                    ObjectInstanceHelper.GetOrCreateStaticFromOID(this, data.Key, t, true);
                  }
                }
              } //lock only when really deserializing

              //serialize the objects from the cache to the on disk cache
              try
              {
                // A failed write of the on-disk cache is only logged as a warning. The in-memory
                // objects are already created, so caching still counts as done.
                SerializeResourceObjects();
              }
              catch (Exception e)
              {
                Logger.DoLog("Session:CacheResourceObjects(): Got exception!", Logger.LogLevel.Warn, e);
              }
            }
            // This is reached only when no exception occurred above, so a failed load is retried
            // on the next call.
            ResourceObjectsCached = true;
          }
          finally
          {
            // The finally releases and closes the mutex and clears the in-progress flag on every
            // path, including exceptions.
            ReleaseMutex(mutex);
            CloseMutex(mutex);
            _cachingResourceObjects = false;
          }

          // nHighestOID stays 0 when the objects came from the on-disk cache or the adapter
          // returned none. In that case the existing HighestResourceId is left unchanged.
          if (nHighestOID > 0)
          {
            ObjectCache.HighestResourceId = nHighestOID;
          }

          // This runs on both the on-disk and the adapter path, after the mutex has been released.
          ReliableChannelHelper.ExecuteInitializingDelegateVoid(this, this.GetChannel().SerializeResourceObjectStubs, true, this);
        }

        catch (TargetInvocationException ex)
        {
          if (ex.InnerException != null)
          {
            Logger.DoLog("Session:CacheResourceObjects(): Got exception!", Logger.LogLevel.Warn, ex.InnerException);
            // The wrapped exception is rethrown so callers see the real error rather than the
            // reflection wrapper. A wrapper without an inner exception is rethrown as is.
            throw ex.InnerException;
          }
          else
          {
            Logger.DoLog("Session:CacheResourceObjects(): Got exception!", Logger.LogLevel.Warn, ex);
            throw;
          }
        }
        catch (Exception e)
        {
          Logger.DoLog("Session:CacheResourceObjects(): Got exception!", Logger.LogLevel.Warn, e);
          throw;
        }
        finally
        {
          // This runs even when the session is already caching, because the guard above skips only
          // the body, not this finally.
          InitializingSessionForDeserialization = null;
        }
      }
    }

    /// <summary>
    /// Throws an ObjectDisposedException if the session has already been disposed.
    /// </summary>
    internal void CheckDisposed()
    {
      // Every public entry point calls this first, so a disposed session fails before any channel
      // call.
      if (_bDisposed)
      {
        throw new ObjectDisposedException("Session");
      }
    }

    /// <summary>
    /// For Debug only, dump the cache contents of the Session instance to a
    /// serialized XML file for diagnostics purposes.
    /// </summary>
    /// <param name="filePath">The disk file path where the file is to be written.</param>
    /// <param name="appendTimeAndSessionId">If true, the function will be make a modified file name with timestamp.</param>
    /// <param name="dumpStaticObjectsAsWell">If true, the function writes 2 extra files, one for static and non-cached objects.</param>
    internal DumpProxyCacheResult DumpProxyCacheInternal(string filePath, bool appendTimeAndSessionId, bool dumpStaticObjectsAsWell)
    {
      // Succeeded stays true unless the catch below runs. If filePath has no directory part, as
      // with a root path, nothing is written and the result still reports success.
      var dumpProxyCacheResult = new DumpProxyCacheResult
      {
        Succeeded = true,
        FilePath = filePath
      };

      Stream stream = null;
      Stream streamStatic = null;
      Stream streamStaticNS = null;
      string fileNameStatic = null;
      string fileNameStaticNS = null;
      Logger.DoLog("DumpProxyCacheInternal({0}, {1}) starting...", filePath, appendTimeAndSessionId);
      string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(filePath);
      string extension = Path.GetExtension(filePath);
      string folderPath = Path.GetDirectoryName(filePath);
      try
      {
        if (appendTimeAndSessionId)
        {
          //add time stamp and session id to file name
          DateTime now = DateTime.Now;
          if (folderPath != null)
          {
            string processName = System.Diagnostics.Process.GetCurrentProcess().ProcessName;
            // The date and time parts are not zero-padded, so a month of 3 appears as "3". Two
            // dumps of the same session within one second produce the same name.
            string newFileName = String.Format("{0}_{1}_{2}_{3}_{4}_{5}_{6}_{7}_{8}{9}",
                            fileNameWithoutExtension, processName,
                            now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second, SessionId, extension);

            //if file name is larger than filename boundary, we need to make it smaller
            if (newFileName.Length >= 260)
            {
              // Only the file name is measured against 260, not the folder part. Example: a
              // 270-character name with a 12-character process name gives 270 - 12 = 258, which is
              // at most 260, so the process name is dropped.
              int iOverflow = newFileName.Length - 260;

              if (newFileName.Length - processName.Length <= 260)
              {
                //try omitting the process name
                newFileName = String.Format("{0}_{1}_{2}_{3}_{4}_{5}_{6}_{7}{8}",
                                            fileNameWithoutExtension, now.Year, now.Month, now.Day, now.Hour,
                                            now.Minute, now.Second, SessionId, extension);
              }
              else
              {
                //if leaving out the process name is not enough, use part of the SessionId
                int iRemainingOVerflow = iOverflow - processName.Length;
                // The overflow left after dropping the process name is taken off the session id.
                // Example: a 300-character name with a 10-character process name leaves an
                // overflow of 40, then 30 remaining, so the first 6 characters of SessionId are
                // kept. SessionId must have at least 36 - iRemainingOVerflow characters or
                // Substring throws.
                if (iRemainingOVerflow <= 36) //see if we need to shorten the 36 character session id.
                {
                  newFileName = String.Format("{0}_{1}_{2}_{3}_{4}_{5}_{6}_{7}{8}",
                                              fileNameWithoutExtension, now.Year, now.Month, now.Day, now.Hour,
                                              now.Minute, now.Second, SessionId.Substring(0, 36 - iRemainingOVerflow), extension);
                }
                else
                {
                  //leave without fileNameWithoutExtension
                  newFileName = String.Format("{0}_{1}_{2}_{3}_{4}_{5}_{6}{7}",
                                              now.Year, now.Month, now.Day, now.Hour,
                                              now.Minute, now.Second, SessionId, extension);
                }
              }
            }
            filePath = Path.Combine(folderPath, newFileName);
          }
          Logger.DoLog("DumpProxyCacheInternal() file is now: {0}", filePath);
        }
        if (folderPath != null)
        {
          dumpProxyCacheResult.FilePath = filePath;
          fileNameWithoutExtension = Path.GetFileNameWithoutExtension(filePath);
          // The static dumps are siblings of the main file in the same folder, with "_S" and "_NS"
          // added before the extension.
          fileNameStatic = Path.Combine(folderPath, fileNameWithoutExtension + "_S" + extension);
          fileNameStaticNS = Path.Combine(folderPath, fileNameWithoutExtension + "_NS" + extension);

          // FileMode.Create overwrites an existing file of the same name without warning.
          stream = new FileStream(filePath, FileMode.Create);
          // The writer is flushed before the raw stream is handed to the caches, so the XML header
          // lands ahead of their output. It is not disposed, because that would close the shared
          // stream. The same header, dump and closing-tag order is kept for the _S and _NS files
          // below.
          TextWriter tw = new StreamWriter(stream);
          // StreamWriter over a Stream defaults to UTF-8 without a byte order mark, which matches
          // the declared encoding.
          tw.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
          tw.WriteLine("<OIB_SPI_Proxy_Dump AdapterHostName=\"{0}\" ProductVersion=\"{1}\" DatabaseId=\"{2}\" IsServiceAlive=\"{3}\" MarshalEventsToSessionCreatorThread=\"{4}\" MaxNumberOfRetryAttempts=\"{5}\" ModelVersion=\"{6}\" OibSiplaceProAdapterVersion=\"{7}\" OibSiplaceProProxyVersion=\"{8}\" RetryFrequency=\"{9}\" ServerName=\"{10}\" SessionId=\"{11}\" SPIVersion=\"{12}\" TcpPortBandWidth=\"{13}\" TcpPortSharingEnabled=\"{14}\" XmlVersion=\"{15}\" ProcessInfo=\"{16}\" DateTime=\"{17}\">",
                AdapterHostName, ProductVersion, DatabaseId, IsServiceAlive, MarshalEventsToSessionCreatorThread,
                MaxNumberOfRetryAttempts, ModelVersion, OibSiplaceProAdapterVersion, OibSiplaceProProxyVersion, RetryFrequency,
                ServerName, SessionId, SPIVersion, TcpPortBandWidth, TcpPortSharingEnabled, XmlVersion, Logger.CurrentProcessAndThreadInfo, DateTime.Now);
          tw.Flush();

          // We dump the identity cache and the folder cache as well
          Logger.DoLog("DumpProxyCacheInternal({0}, {1}) getting IdentityCache contents...", filePath, appendTimeAndSessionId);
          IdentityCache.DumpCache(stream);
          Logger.DoLog("DumpProxyCacheInternal({0}, {1}) getting FolderCache contents...", filePath, appendTimeAndSessionId);
          FolderCache.DumpCache(stream);

          Logger.DoLog("DumpProxyCacheInternal({0}, {1}) getting ObjectCache contents...", filePath, appendTimeAndSessionId);
          ObjectCache.DumpServerObjectsCache(stream);
          // A fresh writer appends the closing tag after whatever the cache dumps wrote directly
          // to the stream. It is flushed at once so the tag is not left in a buffer when the
          // stream is closed.
          tw = new StreamWriter(stream);
          tw.WriteLine("</OIB_SPI_Proxy_Dump>");
          tw.Flush();
          Logger.DoLog("DumpProxyCacheInternal({0}, {1}) writing file...", filePath, appendTimeAndSessionId);

          if (dumpStaticObjectsAsWell)
          {
            streamStatic = new FileStream(fileNameStatic, FileMode.Create);
            TextWriter twStatic = new StreamWriter(streamStatic);
            twStatic.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            twStatic.WriteLine("<OIB_SPI_Proxy_Dump AdapterHostName=\"{0}\" ProductVersion=\"{1}\" DatabaseId=\"{2}\" IsServiceAlive=\"{3}\" MarshalEventsToSessionCreatorThread=\"{4}\" MaxNumberOfRetryAttempts=\"{5}\" ModelVersion=\"{6}\" OibSiplaceProAdapterVersion=\"{7}\" OibSiplaceProProxyVersion=\"{8}\" RetryFrequency=\"{9}\" ServerName=\"{10}\" SessionId=\"{11}\" SPIVersion=\"{12}\" TcpPortBandWidth=\"{13}\" TcpPortSharingEnabled=\"{14}\" XmlVersion=\"{15}\" ProcessInfo=\"{16}\" DateTime=\"{17}\">",
                AdapterHostName, ProductVersion, DatabaseId, IsServiceAlive, MarshalEventsToSessionCreatorThread,
                MaxNumberOfRetryAttempts, ModelVersion, OibSiplaceProAdapterVersion, OibSiplaceProProxyVersion, RetryFrequency,
                ServerName, SessionId, SPIVersion, TcpPortBandWidth, TcpPortSharingEnabled, XmlVersion, Logger.CurrentProcessAndThreadInfo, DateTime.Now);
            twStatic.Flush();
            Logger.DoLog("DumpProxyCacheInternal({0}, {1}) getting StaticObjectCache contents...", fileNameStatic, appendTimeAndSessionId);
            ObjectCache.DumpStaticObjectCache(streamStatic);
            twStatic = new StreamWriter(streamStatic);
            twStatic.WriteLine("</OIB_SPI_Proxy_Dump>");
            twStatic.Flush();
            Logger.DoLog("DumpProxyCacheInternal({0}, {1}) writing file...", fileNameStatic, appendTimeAndSessionId);
          }

          if (dumpStaticObjectsAsWell)
          {
            streamStaticNS = new FileStream(fileNameStaticNS, FileMode.Create);
            TextWriter twStaticNS = new StreamWriter(streamStaticNS);
            twStaticNS.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");

            twStaticNS.WriteLine("<OIB_SPI_Proxy_Dump AdapterHostName=\"{0}\" ProductVersion=\"{1}\" DatabaseId=\"{2}\" IsServiceAlive=\"{3}\" MarshalEventsToSessionCreatorThread=\"{4}\" MaxNumberOfRetryAttempts=\"{5}\" ModelVersion=\"{6}\" OibSiplaceProAdapterVersion=\"{7}\" OibSiplaceProProxyVersion=\"{8}\" RetryFrequency=\"{9}\" ServerName=\"{10}\" SessionId=\"{11}\" SPIVersion=\"{12}\" TcpPortBandWidth=\"{13}\" TcpPortSharingEnabled=\"{14}\" XmlVersion=\"{15}\" ProcessInfo=\"{16}\" DateTime=\"{17}\">",
              AdapterHostName, ProductVersion, DatabaseId, IsServiceAlive, MarshalEventsToSessionCreatorThread,
              MaxNumberOfRetryAttempts, ModelVersion, OibSiplaceProAdapterVersion, OibSiplaceProProxyVersion, RetryFrequency,
              ServerName, SessionId, SPIVersion, TcpPortBandWidth, TcpPortSharingEnabled, XmlVersion, Logger.CurrentProcessAndThreadInfo, DateTime.Now);
            twStaticNS.Flush();


            Logger.DoLog("DumpProxyCacheInternal({0}, {1}) getting StaticNonServers contents...", fileNameStaticNS, appendTimeAndSessionId);
            ObjectCache.DumpStaticNonServers(streamStaticNS);
            twStaticNS = new StreamWriter(streamStaticNS);
            twStaticNS.WriteLine("</OIB_SPI_Proxy_Dump>");
            twStaticNS.Flush();

            Logger.DoLog("DumpProxyCacheInternal({0}, {1}) writing file...", fileNameStaticNS, appendTimeAndSessionId);
          }

          Logger.DoLog(Logger.LogLevel.Info, "DumpProxyCacheInternal() successfully dumped to file {0}''.", filePath);
        }
      }
      catch (Exception e)
      {
        dumpProxyCacheResult.Succeeded = false;
        dumpProxyCacheResult.Exception = e;
        Logger.DoLog(Logger.LogLevel.Warn, "DumpProxyCacheInternal({0}, {1}) got exception: {2}", filePath, appendTimeAndSessionId, e);
      }
      finally
      {
        // Each stream is closed in its own try, so one failing close does not leave the other
        // files open.
        if (stream != null)
        {
          try
          {
            stream.Close();
          }
          catch (Exception eStream)
          {
            Logger.DoLog("DumpProxyCacheInternal: Got exception while closing stream!", Logger.LogLevel.Error, eStream);
          }
        }

        if (streamStatic != null)
        {
          try
          {
            streamStatic.Close();
          }
          catch (Exception eStreamStatic)
          {
            Logger.DoLog("DumpProxyCacheInternal: Got exception while closing streamStatic stream!", Logger.LogLevel.Error, eStreamStatic);
          }
        }

        if (streamStaticNS != null)
        {
          try
          {
            streamStaticNS.Close();
          }
          catch (Exception eStreamStatic)
          {
            Logger.DoLog("DumpProxyCacheInternal: Got exception while closing streamStaticNS stream!", Logger.LogLevel.Error, eStreamStatic);
          }
        }

        //if we create from service, owner is not current user and we need to set permissions to current user
        SidTranslator.SetDefaultAccesRightsForFile(filePath);
        // All three names are passed here, including the static ones when those files were not
        // written.
        SidTranslator.SetDefaultAccesRightsForFile(fileNameStatic);
        SidTranslator.SetDefaultAccesRightsForFile(fileNameStaticNS);
      }
      Logger.DoLog("DumpProxyCacheInternal({0}, {1}) returning: {2}", filePath, appendTimeAndSessionId, dumpProxyCacheResult);
      return dumpProxyCacheResult;
    }

    /// <summary>
    /// Called to fire the Service Reconnect event.
    /// </summary>
    /// <param name="strComment">Comment to be passed.</param>
    internal void FireServiceReconnectEvent(string strComment)
    {
      try
      {
        Logger.DoLog(Logger.LogLevel.Info, "FireServiceReconnectEvent: " + strComment);
        // The event is raised on its own background thread, so the caller is not blocked and the
        // thread does not keep the process alive. This catch covers only creating and starting
        // that thread, not exceptions raised inside FireServiceReconnect.
        var fireServiceReconnectProxy = new ParameterizedThreadStart(FireServiceReconnect);
        var fireServiceReconnectThread = new Thread(fireServiceReconnectProxy) { IsBackground = true };
        fireServiceReconnectThread.Start(strComment);
      }
      catch (Exception e)
      {
        Logger.DoLog("FireServiceReconnectEvent callback got exception: " + e, Logger.LogLevel.Error);
      }
    }

    #endregion
  }
}
