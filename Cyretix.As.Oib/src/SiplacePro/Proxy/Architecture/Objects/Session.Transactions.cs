/*
 * Gives the Session its public operations: loading objects by identity, asking the server which
 * objects use or are used by another, resolving resource and folder objects, making unique object
 * names, checking licenses, privileges and settings, and reloading data, managers and single
 * objects. Each also starts plain and bulk transactions. Most methods share one shape:
 * CheckDisposed first, then the server call through GetChannel() under LockObject, mostly routed
 * via ReliableChannelHelper, and on failure the exception is logged and rethrown with `throw;`.
 * The transaction starters first take the transaction lock, and only the outermost call disables
 * notifications and opens the transaction on the server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Net.Sockets;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
  #region class Session implementation
  public sealed partial class Session : IProxy
  {
    #region Action Methods

    /// <summary>
    /// Loads many objects of one known type in a single LoadMultiple call; T is mapped to its
    /// server type, and every identity must carry that same type, so one mismatching entry aborts
    /// the whole call before anything is loaded.
    /// </summary>
    public List<T> GetObjects< T >( List< Identity > identities ) where T : NamedObjectBase
    {
      var type = typeof( T );
      
      try
      {
        CheckDisposed();
        var eObjectType = Globals.ToObjectServerType( type );
        // Manager types are recognised only by their enum name ending in "Manager"; the generic
        // overload rejects them, while the non-generic overload below skips them silently.
        if( eObjectType.ToString( ).EndsWith( "Manager" ) )
        {
          throw new ArgumentException( "Manager Objects are not supported", "T" );
        }

        var oidList = new List< long >( );
        foreach( var identity in identities )
        {
          // Checked per identity while collecting OIDs, so for input [A, A, B] with T mapped to A
          // the exception comes on the third entry and LoadMultiple is never reached.
          if( identity.ObjectServerType != eObjectType )
            throw new ArgumentException( string.Format( "All identities must be of the same type '{0}'!", eObjectType), "identities" );
          oidList.Add( identity.OID_Long );
        }

        return ObjectInstanceHelper.LoadMultiple< T >( this, oidList );
      }
      catch ( Exception ex )
      {
        Logger.DoLog("Session:GetObjects<{0}>({1}): Got exception!", Logger.LogLevel.Error, ex, typeof(T).Name, identities.Log());
        throw;
      }
    }

    /// <summary>
    /// Loads a mixed list of identities by grouping their OIDs per server type and calling
    /// LoadMultiple once per group, so the result comes out grouped by type and the input order is
    /// not kept; for example [A1, B1, A2] gives A's loads for OIDs 1 and 2 plus B's for OID 1.
    /// </summary>
    public List< NamedObjectBase > GetObjects( List< Identity > identities )
    {
      var oObjectList = new List < NamedObjectBase >( );

      try
      {
        // Returns before CheckDisposed, so an empty list yields an empty result even on a disposed
        // session.
        if ( identities.Count == 0)
          return oObjectList;

        CheckDisposed();

        // Maps each server type to the OIDs requested for it; a list is created the first time its
        // type appears.
        var Garbage = new Dictionary< ObjectServerType, List< long > >( );
        foreach ( var identity in identities )
        {
          var eObjectServerType = identity.ObjectServerType;
          if ( eObjectServerType.ToString( ).EndsWith( "Manager" ) )
            continue;
          List<long> LongList;
          if( !Garbage.TryGetValue( eObjectServerType, out LongList))
          {
            LongList = new List<long>();
            Garbage.Add (eObjectServerType, LongList);
          }
          LongList.Add( identity.OID_Long );
        }

        foreach( KeyValuePair< ObjectServerType, List<long> > Garbage1 in Garbage )
        {
          // Turns the server type key back into the CLR type that the non-generic LoadMultiple
          // needs.
          var type = Globals.GetType( Garbage1.Key );
          var IDList = Garbage1.Value;
          if ( IDList.Count > 0)
          {
            oObjectList.AddRange( ObjectInstanceHelper.LoadMultiple(this, IDList, type));
          }
        }

        return oObjectList;
      }
      catch ( Exception ex )
      {
        Logger.DoLog("Session:GetObjects({0}): Got exception!", Logger.LogLevel.Error, ex, identities.Log());
        throw;
      }
    }

    #region Query Methods (internal)

    /// <summary>
    /// Non-cascading shortcut for the two-argument overload, which repeats the disposal and null
    /// checks itself.
    /// </summary>
    public List< Identity > GetObjectsInUse(Identity identity)
    {
      try
      {
        CheckDisposed();

        if (identity == null)
        {
          throw new ArgumentNullException("identity");
        }

        return GetObjectsInUse(identity, false);
      }
      catch (Exception ex)
      {
        Logger.DoLog("Session:GetObjectsInUse({0}): Got exception!", Logger.LogLevel.Error, ex, identity);
        throw;
      }
    }

    /// <summary>
    /// Asks the server, under LockObject, for the identities of objects that use the given one,
    /// optionally cascading, and maps each returned data contract to an Identity through
    /// IdentityCache; the list capacity is preset to the reply count.
    /// </summary>
    public List<Identity> GetObjectsInUse(Identity identity, bool bCascade)
    {
      using (new Log4NetRuntimeContextScope("GetObjectsInUse"))
      {
        try
        {
          CheckDisposed();

          if (identity == null)
          {
            throw new ArgumentNullException("identity");
          }

          lock (LockObject)
          {
            var dcIdentityList = ReliableChannelHelper.ExecuteDelegate(this, this, GetChannel().GetObjectsInUse_Long, identity.OID_Long, bCascade);
            var identityList = new List<Identity>(dcIdentityList.Count);

            // Prevent cascaded calls to ObjectCache through complex data structures (reentrancy locks)
            identityList.AddRange(dcIdentityList.Select(dcIdentity => IdentityCache.GetOrCreateIdentityFromDataContract(dcIdentity)));

            return identityList;
          }
        }
        catch (Exception ex)
        {
          Logger.DoLog("Session:GetObjectsInUse({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, identity, bCascade);
          throw;
        }
      }
    }

    /// <summary>
    /// Same flow as GetObjectsInUse but asks the server for the objects the given one uses; unlike
    /// that method there is no explicit null check on identity.
    /// </summary>
    public List<Identity> GetUsedObjects(Identity identity, bool bCascade)
    {
      using (new Log4NetRuntimeContextScope("GetUsedObjects"))
      {
        try
        {
          CheckDisposed();

          lock (LockObject)
          {
            var dcIdentityList = ReliableChannelHelper.ExecuteDelegate(this, this, GetChannel().GetUsedObjects, identity.OID_Long, bCascade);
            var identityList = new List<Identity>(dcIdentityList.Count);
            
            // Prevent cascaded calls to ObjectCache through complex data structures (reentrancy locks)
            identityList.AddRange(dcIdentityList.Select(dcIdentity => IdentityCache.GetOrCreateIdentityFromDataContract(dcIdentity)));

            return identityList;
          }
        }
        catch (Exception ex)
        {
          Logger.DoLog("Session:GetUsedObjects({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, identity, bCascade);
          throw;
        }
      }
    }
    #endregion

    /// <summary>
    /// Builds the business object type from the Business.Objects namespace plus the enum name of
    /// objectType, and uses the resource id, cast to int, as the static OID to fetch or create.
    /// </summary>
    public NamedObjectBase GetResourceObject( ObjectServerType objectType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId )
    {
      try
      {
        CheckDisposed();

        var type = Type.GetType( "Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects." + objectType );
        return ObjectInstanceHelper.GetOrCreateStaticFromOID( this, (int)resourceId, type );
      }
      catch ( System.Reflection.TargetInvocationException ex )
      {
        // Reflection wraps errors thrown inside invoked code in TargetInvocationException; the
        // inner exception is logged and rethrown itself so callers see the underlying error type
        // instead of the wrapper.
        if(ex.InnerException != null)
        {
          Logger.DoLog( "Session:GetResourceObject({0}, {1}): Got exception!", Logger.LogLevel.Error, ex.InnerException, objectType, resourceId );
          throw ex.InnerException;
        }
        Logger.DoLog( "Session:GetResourceObject({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, objectType, resourceId );
        throw;
      }
      catch ( Exception ex )
      {
        Logger.DoLog( "Session:GetResourceObject({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, objectType, resourceId );
        throw;
      }
    }

    /// <summary>
    /// Thin checked wrapper over FolderCache for the root folder of a folder type.
    /// </summary>
    public Folder GetRootFolder( FolderType folderType )
    {
      try
      {
        CheckDisposed();

        return FolderCache.GetRootFolder( folderType );
      }
      catch ( Exception ex )
      {
        Logger.DoLog( "Session:GetRootFolder({0}): Got exception!", Logger.LogLevel.Error, ex, folderType );
        throw;
      }
    }

    /// <summary>
    /// Thin checked wrapper over FolderCache for the temp folder of a folder type.
    /// </summary>
    public Folder GetTempFolder( FolderType folderType )
    {
      try
      {
        CheckDisposed();

        return FolderCache.GetTempFolder( folderType );
      }
      catch ( Exception ex )
      {
        Logger.DoLog( "Session:GetTempFolder({0}): Got exception!", Logger.LogLevel.Error, ex, folderType );
        throw;
      }
    }

    /// <summary>
    /// Converts the server type to its folder type and reuses the checked overload.
    /// </summary>
    public Folder GetTempFolder(ObjectServerType ost)
    {
      return GetTempFolder(Globals.ToFolderType(ost));
    }

    /// <summary>
    /// Converts the folder type to its server type and reuses the counter-based overload.
    /// </summary>
    public string GetUniqueObjectName( FolderType ft )
    {
      return GetUniqueObjectName( Globals.ToObjectServerType( ft ) );
    }

    public string GetUniqueObjectName( ObjectServerType ost )
    {
      try
      {
        CheckDisposed( );
        
        // The name is the enum name followed by the session counter, formatted with the invariant
        // culture so the digits do not depend on thread culture; no folder is consulted, so
        // uniqueness rests on NextUniqueNumber alone.
        return ost + NextUniqueNumber.ToString( System.Globalization.CultureInfo.InvariantCulture );
      }
      catch ( Exception ex )
      {
        Logger.DoLog( "Session:GetUniqueObjectName({0}): Got exception!", Logger.LogLevel.Error, ex, ost );
        throw;
      }
    }

    /// <summary>
    /// Searches upward from folder.ObjectNameSeed for the first name "prefix+seed" the folder
    /// accepts, as a subfolder if bFolderName is set or as an object otherwise, and stores the seed
    /// after the hit back on the folder so the next search starts past it.
    /// </summary>
    public string GetUniqueObjectName( Folder folder, bool bFolderName )
    {
      try
      {
        CheckDisposed();

        if ( folder == null )
        {
          throw new ArgumentNullException( "folder" );
        }

        // With no object type name for this folder type the search is skipped and an empty string
        // is returned.
        var sObjectTypeName = Globals.ToObjectTypeName( folder.TypeOfFolder );
        if ( sObjectTypeName != null )
        {
          var iObjectNameSeed = folder.ObjectNameSeed;

          while ( true )
          {
            var strName = sObjectTypeName + iObjectNameSeed.ToString( System.Globalization.CultureInfo.InvariantCulture );

            if ( bFolderName )
            {
              // Example: seed 5, "prefix5" is taken and "prefix6" is free, so the second pass
              // returns "prefix6" and leaves ObjectNameSeed at 7.
              if ( folder.CanAddFolder( strName ) )
              {
                folder.ObjectNameSeed = ++iObjectNameSeed;
                return strName;
              }
              // Caps the search at int.MaxValue: when that seed is reached without a free name the
              // loop ends and the method returns an empty string.
              if ( iObjectNameSeed >= int.MaxValue )
              {
                break;
              }

              iObjectNameSeed += 1;
              // Skips the object-name check below, which only applies when bFolderName is false.
              continue;
            }

            if ( folder.CanAddIdentity( strName ) )
            {
              folder.ObjectNameSeed = ++iObjectNameSeed;
              return strName;
            }
            if ( iObjectNameSeed >= int.MaxValue )
            {
              break;
            }

            iObjectNameSeed += 1;
          }
        }

        // Empty string signals that no name could be produced, either through an unmapped folder
        // type or an exhausted seed range.
        return string.Empty;
      }
      catch ( Exception ex )
      {
        Logger.DoLog( "Session:GetUniqueObjectName({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, folder, bFolderName );
        throw;
      }
    }

    /// <summary>
    /// Calls the channel directly, not through ReliableChannelHelper, and maps every failure,
    /// including a disposed session, to false without logging.
    /// </summary>
    public bool HasAdapterLicense()
    {
      using (new Log4NetRuntimeContextScope("HasAdapterLicense"))
      {
        try
        {
          CheckDisposed();

          lock (LockObject)
          {
            return GetChannel().HasAdapterLicense();
          }
        }
        catch
        {
          return false;
        }
      }
    }

    public bool IsConnected()
    {
      using (new Log4NetRuntimeContextScope("IsConnected"))
      {
        try
        {
          CheckDisposed();

          lock (LockObject)
          {
            // The connection state is the server's answer; any failure is logged and rethrown
            // rather than turned into false.
            return ReliableChannelHelper.ExecuteDelegate(this, this, GetChannel().IsConnected);
          }
        }
        catch (Exception ex)
        {
          Logger.DoLog("Session:IsConnected(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }

    /// <summary>
    /// Queries a license module with its own retry loop; the out values are preset (expiry to now,
    /// not-exists to false) so they are defined on every path, including when no attempt succeeds.
    /// </summary>
    public bool IsLicensed( string licenseModule, out DateTime expireDate, out bool bLicenseDoesNotExist )
    {
      using( new Log4NetRuntimeContextScope("IsLicensed") )
      {
        bool bRet = false;
        expireDate = DateTime.Now;
        bLicenseDoesNotExist = false;

        try
        {
          CheckDisposed();

          if( licenseModule == null )
          {
            throw new ArgumentNullException( "licenseModule" );
          }

          // Each attempt takes LockObject; communication and socket errors go to
          // HandleCommunicationError, which gets the counter by reference and so can change how
          // many attempts remain, while any other error is logged and rethrown.
          for ( int iRetry = 0; iRetry < MaxNumberOfRetryAttempts; iRetry++ )
          {
            try
            {
              lock( LockObject )
              {
                bRet = GetChannel().IsLicensed( licenseModule, out expireDate, out bLicenseDoesNotExist );
                // Leaves the retry loop after the first successful call; the lock is released on
                // the way out.
                break;
              }
            }
            catch( CommunicationException cex ) 
            {
              ReliableChannelHelper.HandleCommunicationError( ref iRetry, cex, this );
            }
            catch( SocketException scex )
            {
              ReliableChannelHelper.HandleCommunicationError( ref iRetry, scex, this );
            }
            catch( Exception ex )
            {
              Logger.DoLog( "Session:IsLicensed(): Got exception!", Logger.LogLevel.Error, ex );
              throw;
            }
          }
        }
        catch ( Exception ex )
        {
          Logger.DoLog( "Session:IsLicensed({0}): Got exception!", Logger.LogLevel.Error, ex, licenseModule );
          throw;
        }

        // If every attempt ended in a handled communication error, false is returned with the
        // preset out values.
        return bRet;
      }
    }

    public bool IsPrivilegeGranted( PrivilegeType privilegeType, AccessRights accessRights )
    {
      using (new Log4NetRuntimeContextScope("IsPrivilegeGranted"))
      {
        try
        {
          CheckDisposed();

          lock (LockObject)
          {
            // The enums are sent as ints, the form the channel method takes.
            return ReliableChannelHelper.ExecuteDelegate(this, this, GetChannel().IsPrivilegeGranted_Int, (int)privilegeType, (int)accessRights);
          }
        }
        catch (Exception ex)
        {
          Logger.DoLog("Session:IsPrivilegeGranted({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, privilegeType, accessRights);
          throw;
        }
      }
    }

    public bool IsSettingEnabled(ServerSetting serverSetting)
    {
      using (new Log4NetRuntimeContextScope("IsSettingEnabled"))
      {
        try
        {
          CheckDisposed();

          lock (LockObject)
          {
            // The setting enum is sent as an int, as the channel method expects.
            return ReliableChannelHelper.ExecuteDelegate(this, this, GetChannel().IsSettingEnabled_Int, (int)serverSetting);
          }
        }
        catch (Exception ex)
        {
          Logger.DoLog("Session:IsSettingEnabled({0}): Got exception!", Logger.LogLevel.Error, ex, serverSetting);
          throw;
        }
      }
    }

    public void PutGlobalSetting( ServerSetting serverSetting, object obj )
    {
      using (new Log4NetRuntimeContextScope("PutGlobalSetting"))
      {
        try
        {
          CheckDisposed();

          // A null value is rejected locally, before any server call.
          if( obj == null )
          {
            throw new ArgumentNullException( "obj" );
          }

          lock (LockObject)
          {
            ReliableChannelHelper.ExecuteDelegateVoid( this, this, GetChannel().PutGlobalSetting_Int, (int) serverSetting, obj );
          }
        }
        catch (Exception ex)
        {
          Logger.DoLog("Session:PutGlobalSetting({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, serverSetting, obj);
          throw;
        }
      }
    }

    /// <summary>
    /// Replaces _dataSession with fresh data from the server; it has no disposal check or catch, so
    /// failures reach the caller unlogged.
    /// </summary>
    [Obsolete("There is no reason why to call this method actively")]
    public void Reload()
    {
      using (new Log4NetRuntimeContextScope("Reload"))
      {
        var sPreviousSessionId = SessionId;

        lock (LockObject)
        {
          _dataSession = ReliableChannelHelper.ExecuteDelegate( this, this, GetChannel().LoadData );
        }

        Logger.DoLog(Logger.LogLevel.Info, "Session.Reload loaded data session: {0}", _dataSession);

        // SessionId is read before and after the reload, and a difference is logged as a warning.
        if (sPreviousSessionId != SessionId)
          Logger.DoLog(Logger.LogLevel.Warn, "Session.Reload() got changed SessionId (this means a new worker process has started)! Previous one: {0}, new one: {1}", sPreviousSessionId, SessionId);
      } // Using-end (Log4NetRuntimeContextScope)       
    }

    /// <summary>
    /// Reloads managers on the server first and then locally, both under LockObject so no other
    /// channel call runs between them; locally VDM and comments are always reloaded.
    /// </summary>
    public void ReloadManagers( bool bReloadProduction )
    {
      using (new Log4NetRuntimeContextScope("ReloadManagers"))
      {
        try
        {
          CheckDisposed();

          lock (LockObject)
          {
            ReliableChannelHelper.ExecuteDelegateVoid(this, this, GetChannel().ReloadManagers, bReloadProduction);

            InternalReloadManagers( true, true, bReloadProduction );
          }
        }
        catch (Exception ex)
        {
          Logger.DoLog("Session:ReloadManagers({0}): Got exception!", Logger.LogLevel.Error, ex, bReloadProduction);
          throw;
        }
      }
    }

    /// <summary>
    /// bReloadSetupVerification goes only to the server call; the local InternalReloadManagers
    /// takes the other three flags.
    /// </summary>
    public void ReloadManagers( bool bReloadVDM, bool bReloadSetupVerification, bool bReloadComments, bool bReloadProduction )
    {
      using (new Log4NetRuntimeContextScope("ReloadManagers"))
      {
        try
        {
          CheckDisposed();

          lock (LockObject)
          {
            ReliableChannelHelper.ExecuteDelegateVoid(this, this, GetChannel().ReloadManagers, bReloadVDM, bReloadSetupVerification, bReloadComments, bReloadProduction);

            InternalReloadManagers(bReloadVDM, bReloadComments, bReloadProduction);
          }
        }
        catch (Exception ex)
        {
          Logger.DoLog("Session:ReloadManagers({0}, {1}, {2}, {3}): Got exception!", Logger.LogLevel.Error, ex, bReloadVDM, bReloadSetupVerification, bReloadComments, bReloadProduction);
          throw;
        }
      }
    }

    public void ReloadObject( NamedObjectBase serverObject )
    {
      using (new Log4NetRuntimeContextScope("ReloadObject"))
      {
        try
        {
          CheckDisposed();

          if( serverObject == null )
          {
            throw new ArgumentNullException( "serverObject" );
          }
          
          Logger.DoLog("Starting Session:ReloadObject with ParameterizedPath [{0}] and OID [{1}]", serverObject.ParameterizedPath, serverObject.OID_Long);

          lock( LockObject )
          {

            if ( GetChannel() == null)
            {
              Logger.DoLog("Session could not get proxy in Reload object");
            }

            // A negative proxy OID is accepted only when the Identity holds a non-negative one;
            // example: OID_Long -1 and Identity.OID_Long 42 means the object is updated to 42 and
            // reloaded under that OID.
            var iOID = serverObject.OID_Long;
            if ( iOID < 0L)
            {

              if( serverObject.Identity.OID_Long < 0L )
              {
                 // This is the true NEW problem where the Reload was called for an object that has not been committed yet and has a CANCELED Proxy OID = -1 
                 // Server .NEW object does not have an Identity number yet, if it were NEW there would have been an exception in AccessUtilities::AssertValidOID called in Query method of Manager. 
                 // The object on proxy must be canceled.
              	 string sMsg = "Client attempting to Reload an object  with OID = [" + iOID.ToString() + "] that has not been committed to database. This is not allowed. ";          
                 Logger.DoLog(sMsg,Logger.LogLevel.Error);
                 throw new ArgumentException( sMsg );
              }
               
              // Proxy did not update the .OID_Long #A-03815, #A-06652       
               Logger.DoLog("Client attempting to Reload an object  with OID = [" + iOID.ToString() + "] that has not been committed to database. Error in Proxy side update will be resolved using the Identity.OID of ["+ serverObject.Identity.OID_Long.ToString() + "]",Logger.LogLevel.Warn);		         
               iOID = serverObject.Identity.OID_Long;
               serverObject.UpdateOid(iOID); //lazy update of the Proxy object OID_Long from the serverObject.Identity.OID_Long
               // No need for GetChannel().Reload because the .NEW mismatched serverObject.OID_Long meant that it was not in ServerSession LoadedObjects in the first place
            }
          
            // The object tree is put into the cache before the server call, and the server
            // receives the ids already cached so its reply can be applied through
            // ObjectCache.ReloadObjects.
            ObjectCache.EnsureObjectTreeIsInCache(serverObject);
            {
              // Reads serverObject.OID_Long after a possible UpdateOid above, so the corrected OID
              // is the one sent.
              var list = ReliableChannelHelper.ExecuteDelegate( this, this, GetChannel().ReloadObject_Long, serverObject.OID_Long, ObjectCache.GetCachedServerIds());          
              ObjectCache.ReloadObjects( list );
            }
          }
        }
        catch (Exception ex)
        {
          Logger.DoLog("Session:ReloadObject(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }

    public void RevertToDefaultUser()
    {
      using (new Log4NetRuntimeContextScope("RevertToDefaultUser"))
      {
        try
        {
          CheckDisposed();

          lock (LockObject)
          {
            // Executed under LockObject like the other channel calls; failures are logged and
            // rethrown.
            ReliableChannelHelper.ExecuteDelegateVoid( this, this, GetChannel().RevertToDefaultUser);
          }
        }
        catch (Exception ex)
        {
          Logger.DoLog("Session:RevertToDefaultUser(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }

    public void Rollback()
    {
      using (new Log4NetRuntimeContextScope("Rollback"))
      {
        CheckDisposed();

        // Rolls back through InternalRollback with no catch here, so exceptions pass up unlogged
        // at this level.
        InternalRollback( true );
      }
    }

    /// <summary>
    /// Opens a bulk transaction: the transaction lock is entered first and reports whether this is
    /// the outermost call, and only the outermost call touches notifications and the server.
    /// </summary>
    public void StartBulkTransaction( BulkTransactionType type, bool bKeepObjectsOpen )
    {
      using (new Log4NetRuntimeContextScope("StartBulkTransaction"))
      {
        try
        {
          CheckDisposed();

          var bIsOutermostCall = EnterTransactionLock( "StartBulkTransaction", true );

          lock( _reinitializedLockObject )
          {
            // _bReinitializedProxy is cleared whenever a start passes through here; a nested start
            // that finds it set also clears it but throws, so the caller must begin again from an
            // outermost start.
            if ( _bReinitializedProxy && !bIsOutermostCall)
            {
              _bReinitializedProxy = false;
              throw new ApplicationException( "You cannot Start another nested Transaction because the SPI Proxy connected to a new SPI Adapter Worker Process during the transaction. All initial state was lost. Please retry the transaction." );
            }
            _bReinitializedProxy = false;
          }

          // Validated after the lock is taken, so the catch below releases it again.
          if ( type == BulkTransactionType.None )
          {
            throw new ArgumentException( "Invalid BulkTransactionType passed in." );
          }

          if( bIsOutermostCall )
          {
            // When the non-forced disable returns false, the liveness check runs and the disable
            // is repeated with true.
            if( !TransactionNotificationService.InternalDisable( false ) )
            {
              ForceCheckAlive( false, true );
              TransactionNotificationService.InternalDisable( true );
            }

            lock (LockObject)
            {
              // The server transaction is opened only by the outermost call; nested calls return
              // after the lock bookkeeping.
              ReliableChannelHelper.ExecuteDelegateVoid(this, this, GetChannel().StartBulkTransaction_Int, (int)type, bKeepObjectsOpen); // #E-06832
            }
          }
        }
        catch (Exception ex)
        {
          Logger.DoLog("Session:StartBulkTransaction({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, type, bKeepObjectsOpen);
          // Undoes the EnterTransactionLock above so a failed start does not leave the transaction
          // count raised.
          ReleaseTransactionLock( true, true );
          throw;
        }
        finally
        {
          Logger.DoLog( "Leaving Session:StartBulkTransaction(): TransactionCount: " + _nTransactionCount );
        }
      }
    }
    
    /// <summary>
    /// Same sequence as StartBulkTransaction without a type: enter the lock, check the
    /// reinitialized flag, and on the outermost call disable notifications and start the server
    /// transaction.
    /// </summary>
    public void StartTransaction()
    {
      using (new Log4NetRuntimeContextScope("StartTransaction"))
      {
        try
        {
          CheckDisposed();

          var bIsOutermostCall = EnterTransactionLock( "StartTransaction", true );

          lock ( _reinitializedLockObject )
          {
            if ( _bReinitializedProxy && !bIsOutermostCall)
            {
              _bReinitializedProxy = false;
              throw new ApplicationException( "You cannot Start another nested Transaction because the SPI Proxy connected to a new SPI Adapter Worker Process during the transaction. All initial state was lost. Please retry the transaction." );
            }
            _bReinitializedProxy = false;
          }

          if( bIsOutermostCall )
          {
            if( !TransactionNotificationService.InternalDisable( false ) )
            {
              ForceCheckAlive( false, true );
              TransactionNotificationService.InternalDisable( true );
            }

            lock (LockObject)
            {
              ReliableChannelHelper.ExecuteDelegateVoid(this, this, GetChannel().StartTransaction);
            }
          }
        }
        catch (Exception ex)
        {
          Logger.DoLog("Session:StartTransaction(): Got exception!", Logger.LogLevel.Error, ex);
          // Releases the transaction lock entered above before rethrowing, as in the bulk variant.
          ReleaseTransactionLock( true, true );
          throw;
        }
        finally
        {
          Logger.DoLog( "Leaving Session:StartTransaction(): TransactionCount: " + _nTransactionCount );
        }
      }
    }

    #endregion // Action Methods

  #endregion class Session implementation
  }
}
