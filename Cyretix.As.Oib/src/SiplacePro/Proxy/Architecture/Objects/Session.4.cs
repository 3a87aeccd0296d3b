/*
 * Looks up folders, identities and server objects for a session. Most public methods follow one
 * pattern: check that the session is not disposed, validate arguments, then either read through
 * FolderCache or IdentityCache, or call the server channel through ReliableChannelHelper while
 * holding LockObject. Any exception is logged with the arguments and rethrown unchanged. Object
 * lookups by name or path first resolve an Identity and then go through GetObject(Identity), which
 * builds the object with ObjectInstanceHelper and hides folders by returning null. The int-based
 * overloads only widen the OID to long and forward to the long overloads.
 */
#region Using Directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Security;
using System.Runtime.Serialization;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Security;

using Cyretix.As.Oib.SiplacePro.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Runtime;
using Cyretix.As.Oib.SiplacePro.Contracts.Runtime.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Runtime.Architecture.Objects;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Base;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

using Cyretix.As.Oib.Common.Proxy.Logging;

using Cyretix.As.Oib.Common.Utilities;

using ManIdentity = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity;
using ManIdentityPathParser = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches.IdentityPathParser;
#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects {
  public sealed partial class Session  : IProxy, IDisposable {

    /// <summary>
    /// Resolves a folder from a parameter string through the cache with the update flag false. The
    /// entry log is written before the try block, so it appears even when CheckDisposed throws.
    /// </summary>
    public Folder GetFolder( string strParams ) {
      Folder folder = null;

      Logger.DoLog( "GetFolder({0}) called.", strParams );

      try {
        CheckDisposed();

        // check arguments
        if (strParams == null)
          throw new ArgumentNullException("strParams");

        // Same cache call as the two-argument overload with bCheckUpdates false; only the logging
        // differs.
        folder = FolderCache.GetFolder( strParams, false );
      }
      catch (Exception excOccured) {
        Logger.DoLog("Session:GetFolder({0}): Got exception!", Logger.LogLevel.Error, excOccured, strParams);
        throw;
      }
      finally {
        // The finally block runs on success and on failure, so after an exception the exit log
        // shows folder as null.
        Logger.DoLog( "GetFolder({0}) called, returning {1}", strParams, folder );
      }

      return folder;
    }



    /// <summary>
    /// Same as the single-argument string overload, but the caller chooses whether FolderCache
    /// checks for updates.
    /// </summary>
    public Folder GetFolder( string strParams, bool bCheckUpdates ) {
      Folder folder = null;
        
      try
      {
        Logger.DoLog("GetFolder({0}, {1}) called.", strParams, bCheckUpdates);

        CheckDisposed();

        // check arguments
        if (strParams == null) {
          throw new ArgumentNullException("strParams");
        }

        folder = FolderCache.GetFolder( strParams, bCheckUpdates );
      }
      catch (Exception excOccured) {
        Logger.DoLog("Session:GetFolder({0}, {1}, {2}): Got exception!", Logger.LogLevel.Error, excOccured, strParams, bCheckUpdates);
        throw;
      }
      finally {
        Logger.DoLog( "GetFolder({0}, {1}) called, returning {2}", strParams, bCheckUpdates, folder );
      }

      return folder;
    }



    /// <summary>
    /// Any int fits in a long, so widening loses nothing; the long overload then applies its
    /// sign-based rule.
    /// </summary>
    [Obsolete( "Please use the new overloaded method which uses OID of type long." )]
    public Folder GetFolder( int nFolderId ) {
      return GetFolder( ( long ) nFolderId );
    }



    /// <summary>
    /// Chooses the update flag from the sign of the id: negative ids are looked up with false, zero
    /// and positive ids with true.
    /// </summary>
    public Folder GetFolder( long nFolderId ) {
      Folder folder = null;

      Logger.DoLog( "GetFolder({0}) called.", nFolderId );

      try {
        CheckDisposed();

        if (nFolderId < 0) {
          // This early return does not assign the local, so the finally block logs null as the
          // result even when a folder is found. For example, id -5 returns the cached folder for
          // -5, yet the exit log prints null.
          return FolderCache.GetFolder( ( long ) nFolderId, false );
        }
        
        // Non-negative ids always ask the cache to check for updates, unlike the two-argument long
        // overload, which passes the caller's flag.
        folder = FolderCache.GetFolder( ( long ) nFolderId, true );
      }
      catch (Exception excOccured) {
        Logger.DoLog("Session:GetFolder({0}): Got exception!", Logger.LogLevel.Error, excOccured, nFolderId);
        throw;
      }
      finally {
        Logger.DoLog( "GetFolder({0}) called, returning {1}", nFolderId, folder );
      }

      return folder;
    }



    [Obsolete( "Please use the new overloaded method which uses OID of type long." )]
    public Folder GetFolder( int nFolderId, bool bCheckUpdates ) {
      return GetFolder( ( long ) nFolderId, bCheckUpdates );
    }



    /// <summary>
    /// Passes the caller's flag straight through, with no sign check on the id.
    /// </summary>
    public Folder GetFolder( long nFolderId, bool bCheckUpdates ) {
      Logger.DoLog( "GetFolder({0}, {1}) called.", nFolderId, bCheckUpdates );

      Folder folder = null;

      try {
        CheckDisposed();

        folder = FolderCache.GetFolder( nFolderId, bCheckUpdates );
      }
      catch (Exception excOccured) {
        Logger.DoLog("Session:GetFolder({0}, {1}): Got exception!", Logger.LogLevel.Error, excOccured, nFolderId, bCheckUpdates);
        throw;
      }
      finally {
        Logger.DoLog( "GetFolder({0}, {1}) called, returning {2}", nFolderId, bCheckUpdates, folder );
      }

      return folder;
    }



    /// <summary>
    /// 	Gets the folder with the given name below the given parent folder.
    /// </summary>
    /// <param name = "strName">The name of the folder to search for.</param>
    /// <param name = "parentFolder">The parent folder.</param>
    /// <returns>The Folder-object found.</returns>
    public Folder GetFolder( string strName, Folder parentFolder ) {
      // CheckDisposed runs before the argument checks, so a disposed session reports that
      // condition even when the arguments are also null.
      try {
        // check arguments
        CheckDisposed();
                  
        if (strName == null)
          throw new ArgumentNullException("strName");

        if (parentFolder == (Folder)null)
          throw new ArgumentNullException("parentFolder");

        // The name lookup is scoped to parentFolder, with the update flag false.
        return FolderCache.GetFolder( strName, parentFolder, false );
      }
      catch (Exception excOccured) {
        Logger.DoLog("Session:GetFolder({0}, {1}): Got exception!", Logger.LogLevel.Error, excOccured, strName, parentFolder);
        throw;
      }
    }



    /// <summary>
    /// 	Gets the folder with the given name below the given parent folder.
    /// </summary>
    /// <param name = "strName">The name of the folder to search for.</param>
    /// <param name = "parentFolder">The parent folder.</param>
    /// <param name = "bCheckUpdates">Whether to check for updates.</param>
    /// <returns>The Folder-object found.</returns>
    public Folder GetFolder( string strName, Folder parentFolder, bool bCheckUpdates ) {
      // Same as the two-argument name lookup, with the update flag supplied by the caller.
      try {
        // check arguments
        CheckDisposed();

        if (strName == null)
          throw new ArgumentNullException("strName");

        if( parentFolder == (Folder)null)
          throw new ArgumentNullException("parentFolder");

        return FolderCache.GetFolder( strName, parentFolder, bCheckUpdates );
      }
      catch (Exception excOccured) {
        Logger.DoLog("Session:GetFolder({0}, {1}, {2}): Got exception!", Logger.LogLevel.Error, excOccured, strName, parentFolder, bCheckUpdates);
        throw;
      }
    }



    /// <summary>
    /// Unlike GetFoldersFromCache, this asks the server for the folder list and then maps each
    /// result into the folder cache.
    /// </summary>
    public List<Folder> GetFolders( string strParams ) {
			try
			{
				// check arguments
				CheckDisposed();

				if (strParams == null)
					throw new ArgumentNullException("strParams");

				// The parser is not used after Parse, so this step exists only to run the parse on
				// strParams before the server round trip.
				var idParser = new IdentityPathParser(strParams);
				idParser.Parse( false );
        
				// Holding LockObject serializes this channel call with the other calls in this
				// session that lock the same object.
				lock( this.LockObject ) {
					// GetChannel() is evaluated once, while the delegate argument is being built,
					// and ExecuteDelegate then runs that bound channel method with strParams.
					var dcFolderList = ReliableChannelHelper.ExecuteDelegate<List<Contracts.Data.Business.Objects.Folder>, string>( this, this, GetChannel().GetFolders, strParams );
          // Convert list of DataContract objects into new list of proxy objects
					var folders = new List<Folder>( dcFolderList.Count );
          // Output positions match the server list: [A, null, B] becomes [folderA, null, folderB],
          // so the count always equals dcFolderList.Count.
          foreach (Contracts.Data.Business.Objects.Folder dcFolder in dcFolderList) {
						if (dcFolder != null) {
							// Proxies come from FolderCache.GetOrCreateFolderFromDataContract
							// rather than being constructed here.
							Folder folder = FolderCache.GetOrCreateFolderFromDataContract( dcFolder );
							folders.Add( folder );
						}
						else
							// Service may return null objects. Keep the indexes accurate.
							folders.Add( null );
					} // foreach

					return folders;
				} // lock
			}
			catch (Exception excOccured) {
				Logger.DoLog("Session:GetFolders({0}): Got exception!", Logger.LogLevel.Error, excOccured, strParams);
				throw;
			}
		}



    /// <summary>
    /// Reads only the local folder cache: no path parsing, no lock and no server call.
    /// </summary>
    public List<Folder> GetFoldersFromCache( string strParams ) {
			try
			{
				// check arguments
        CheckDisposed();

        if (strParams == null)
          throw new ArgumentNullException("strParams");

        return FolderCache.GetFolders( strParams );
			}
			catch (Exception excOccured) {
				Logger.DoLog("Session:GetFoldersFromCache({0}): Got exception!", Logger.LogLevel.Error, excOccured, strParams);
				throw;
			}
		}



    /// <summary>
    /// The enum is sent as its int value, and the server's object is returned as received, without
    /// conversion.
    /// </summary>
    public object GetGlobalSetting( ServerSetting serverSetting ) {
      try
      {
        CheckDisposed();

        lock( this.LockObject ) 
          return ReliableChannelHelper.ExecuteDelegate<object, int>( this, this, GetChannel().GetGlobalSetting_Int, (int) serverSetting );
      }
      catch (Exception excOccured) {
        Logger.DoLog("Session:GetGlobalSetting({0}): Got exception!", Logger.LogLevel.Error, excOccured, serverSetting);
        throw;
      }
    }



    /// <summary>
    /// Sessions with equal SessionId values produce equal hash codes.
    /// </summary>
    public override int GetHashCode() {
      return this.SessionId.GetHashCode();
    }



    /// <summary>
    /// Server-side counterpart of GetIdentitiesFromCache; it parses the path, then fetches
    /// identities under the session lock.
    /// </summary>
    public List<Identity> GetIdentities( string strParams ) {
			try
			{
				// check arguments
        CheckDisposed();

        if( strParams == null )
          throw new ArgumentNullException("strParams");

        // ManIdentityPathParser is an alias for the same Caches.IdentityPathParser type that
        // GetFolders uses.
        var idParser = new ManIdentityPathParser(strParams);
        idParser.Parse( false );

        lock( this.LockObject ) {
          List<ManIdentity> dcIdentityList = ReliableChannelHelper.ExecuteDelegate<List<ManIdentity>, string>( this, this, GetChannel().GetIdentities, strParams );
          // Convert list of DataContract objects into new list of proxy objects
					var identities = new List<Identity>( dcIdentityList.Count );
					// Every returned element, including any null, goes to
					// IdentityCache.GetOrCreateIdentityFromDataContract; there is no null branch
					// as in GetFolders.
					identities.AddRange( dcIdentityList.Select( dcIdentity => IdentityCache.GetOrCreateIdentityFromDataContract( dcIdentity ) ) );
					return identities;
        }
      }
      catch (Exception excOccured) {
        Logger.DoLog("Session:GetIdentities({0}): Got exception!", Logger.LogLevel.Error, excOccured, strParams);
        throw;
      }
    }

    /// <summary>
    /// Unlike GetFoldersFromCache, this parses the path before reading the cache, so the same parse
    /// runs first even though no server call follows.
    /// </summary>
    public List<Identity> GetIdentitiesFromCache( string strParams ) {
			try
			{
				// check arguments
        CheckDisposed();

        if (strParams == null)
          throw new ArgumentNullException("strParams");

        var idParser = new ManIdentityPathParser(strParams);
        idParser.Parse( false );

        return IdentityCache.GetIdentities( strParams );
			}
			catch (Exception excOccured) {
				Logger.DoLog("Session:GetIdentitiesFromCache({0}): Got exception!", Logger.LogLevel.Error, excOccured, strParams);
				throw;
			}

    }


    /// <summary>
    /// Convert.ToInt64 of an int cannot overflow, so this overload simply forwards to the long
    /// overload.
    /// </summary>
    [Obsolete]
    public Identity GetIdentity( int nOid ) {
        return GetIdentity( Convert.ToInt64( nOid ) );
    }
      
    /// <summary>
    /// Single-argument cache lookup by OID with no update option; no lock is taken because the
    /// server channel is not used here.
    /// </summary>
    public Identity GetIdentity( long nOid ) {
			try
			{
				CheckDisposed();
				return IdentityCache.GetIdentity( nOid );
			}
			catch (Exception excOccured) {
				Logger.DoLog("Session:GetIdentity({0}): Got exception!", Logger.LogLevel.Error, excOccured, nOid);
				throw;
			}
		}



    /// <summary>
    /// Looks up by path and server object type with the update flag false.
    /// </summary>
    public Identity GetIdentity( string strPath, ObjectServerType objectType ) {
			try
			{
				CheckDisposed();
				// check arguments
				if (strPath == null)
					throw new ArgumentNullException("strPath");

				return IdentityCache.GetIdentity( strPath, objectType, false );
			}
			catch (Exception excOccured) {
				Logger.DoLog("Session:GetIdentity({0}, {1}): Got exception!", Logger.LogLevel.Error, excOccured, strPath, objectType);
				throw;
			}
		}



    /// <summary>
    /// Same lookup, with the caller choosing whether the cache checks for updates.
    /// </summary>
    public Identity GetIdentity( string strPath, ObjectServerType objectType, bool bCheckUpdates ) {
			try
			{
				CheckDisposed();
				// check arguments
				if (strPath == null)
					throw new ArgumentNullException("strPath");

				return IdentityCache.GetIdentity( strPath, objectType, bCheckUpdates );
			}
			catch (Exception excOccured) {
				Logger.DoLog("Session:GetIdentity({0}, {1}, {2}): Got exception!", Logger.LogLevel.Error, excOccured, strPath, objectType, bCheckUpdates);
				throw;
			}
		}



    /// <summary>
    /// Looks up an identity by name inside a folder, with the update flag false.
    /// </summary>
    public Identity GetIdentity( string strName, Folder folder ) {
			try
			{
				CheckDisposed();
				// check arguments
				if (strName == null)
					throw new ArgumentNullException("strName");

				if (folder == (Folder)null)
					throw new ArgumentNullException("folder");

				return IdentityCache.GetIdentity( strName, folder, false );
			}
			catch (Exception excOccured) {
				Logger.DoLog("Session:GetIdentity({0}, {1}): Got exception!", Logger.LogLevel.Error, excOccured, strName, folder);
				throw;
			}
		}



    /// <summary>
    /// Same folder-scoped lookup, with the caller choosing the update flag.
    /// </summary>
    public Identity GetIdentity( string strName, Folder folder, bool bCheckUpdates ) {
			try
			{
				CheckDisposed();
				// check arguments
				if (strName == null)
					throw new ArgumentNullException("strName");

				if (folder == (Folder)null)
					throw new ArgumentNullException("folder");

				return IdentityCache.GetIdentity( strName, folder, bCheckUpdates );
			}
			catch (Exception excOccured) {
				Logger.DoLog("Session:GetIdentity({0}, {1}, {2}): Got exception!", Logger.LogLevel.Error, excOccured, strName, folder, bCheckUpdates);
				throw;
			}
		}



    /// <summary>
    /// Asks the server to map an object type and MC number to an identity; the enum is sent as its
    /// int value.
    /// </summary>
    public Identity GetIdentityFromMCNumber( ObjectType ot, int lMCNumber ) {
			try
			{
				CheckDisposed();

				lock( this.LockObject ) {
					var dcIdentity = ReliableChannelHelper.ExecuteDelegate<ManIdentity, int, int>( this, this, this.GetChannel().GetIdentityFromMCNumber_Int, ( int ) ot, lMCNumber );
					Identity identity = null;
					// A null reply from the server is returned as null without touching
					// IdentityCache.
					if( dcIdentity != null )
						identity = IdentityCache.GetOrCreateIdentityFromDataContract( dcIdentity );
					return identity;
				}
			}
			catch (Exception excOccured) {
				Logger.DoLog("Session:GetIdentityFromMCNumber({0}, {1}): Got exception!", Logger.LogLevel.Error, excOccured, ot, lMCNumber);
				throw;
			}
		}

    /// <summary>
    /// Forwards to the long overload with includeFolderIdentities false.
    /// </summary>
    [Obsolete( "Please use the new overloaded method which uses OID of type long." )]
    public Identity GetIdentityNoRetry( int nOid ) {
      return GetIdentityNoRetry( nOid, false );
    }

    /// <summary>
    /// Defaults includeFolderIdentities to false, so folder OIDs yield null.
    /// </summary>
    public Identity GetIdentityNoRetry( long nOid ) {
      return GetIdentityNoRetry( nOid, false );
    }

    [Obsolete( "Please use the new overloaded method which uses OID of type long." )]
    public Identity GetIdentityNoRetry( int nOid, bool includeFolderIdentities ) {
      return GetIdentityNoRetry( Convert.ToInt64( nOid ), includeFolderIdentities );
    }

    /// <summary>
    /// Tries the identity cache without an update check first. The folder cache is consulted only
    /// when the identity cache has nothing and includeFolderIdentities is true. For example, a
    /// folder's OID returns the folder's Identity when the flag is true, and null when it is false.
    /// </summary>
    public Identity GetIdentityNoRetry( long nOid, bool includeFolderIdentities ) {
      try {
        CheckDisposed();

        Identity identity = IdentityCache.GetIdentity( nOid, false );
        if (identity != null) {
          return identity;
        }

        // Additional check for folders
        if (includeFolderIdentities) {
          var folder = FolderCache.GetFolder( nOid, false );
          if (folder != null)
            return folder.Identity;
        }

				// Null here means neither cache produced a match; this method does not throw for a
				// missing OID.
				return null;
			}
			catch (Exception excOccured) {
				Logger.DoLog("Session:GetIdentityNoRetry({0}, {1}): Got exception!", Logger.LogLevel.Error, excOccured, nOid, includeFolderIdentities);
				throw;
			}
    }



    /// <summary>
    /// Delegates to _performanceFacade, which assigns the three enumerators for levels, aliases and
    /// objects.
    /// </summary>
    public void GetIdentityTree( FolderType ft, bool bSortAlphNumericSort, out IEnumerator enumLevels, out IEnumerator enumAliases, out IEnumerator enumObjects ) {
			try
			{
				CheckDisposed();
				_performanceFacade.GetIdentityTree( ft, bSortAlphNumericSort, out enumLevels, out enumAliases, out enumObjects );
			}
			catch (Exception excOccured) {
				Logger.DoLog("Session:GetIdentityTree({0}, {1}): Got exception!", Logger.LogLevel.Error, excOccured, ft, bSortAlphNumericSort);
				throw;
			}
		}



    /// <summary>
    /// Same facade lookup, returning the tree as a single FolderNode.
    /// </summary>
    public FolderNode GetIdentityTree( FolderType ft, bool bSortAlphNumericSort ) {
			try
			{
				CheckDisposed();
				return _performanceFacade.GetIdentityTree( ft, bSortAlphNumericSort );
			}
			catch (Exception excOccured) {
				Logger.DoLog("Session:GetIdentityTree({0}, {1}): Got exception!", Logger.LogLevel.Error, excOccured, ft, bSortAlphNumericSort);
				throw;
			}
		}



    [Obsolete( "Please use the new overloaded method which uses OID of type long." )]
    public NamedObjectBase GetObject( int nOid ) {
      return GetObject( Convert.ToInt64( nOid ) );
    }

    /// <summary>
    /// Builds or fetches the object by OID alone, passing null as the expected type. Unlike
    /// GetObject(Identity), a failure in ObjectInstanceHelper propagates to the caller here.
    /// </summary>
    public NamedObjectBase GetObject( long nOid ) {
      try {
        CheckDisposed();

        NamedObjectBase result = ObjectInstanceHelper.GetOrCreateServerFromOID( this, nOid, null );
        // Folders are hidden from GetObject: a Folder result becomes null.
        if ((result is Folder))
          return null;

        return result;
      }
      catch (Exception excOccured) {
        Logger.DoLog("Session:GetObject({0}): Got exception!", Logger.LogLevel.Error, excOccured, nOid);
        throw;
      }
    }



    /// <summary>
    /// Derives the expected .NET type from the identity's ObjectServerType before asking
    /// ObjectInstanceHelper for the instance.
    /// </summary>
    public NamedObjectBase GetObject( Identity identity ) {
      try
			{
				CheckDisposed();

				// check arguments
				if (identity == (Identity)null)
					throw new ArgumentNullException("identity");

				long lid = identity.OID_Long;

				Type objType = ObjectInstanceHelper.GetTypeFromServerObjectType( identity.ObjectServerType );
				NamedObjectBase result;
				// This inner catch turns any creation failure, whatever its cause, into a logged
				// null. Argument and disposal errors are still caught by the outer handler and
				// rethrown.
				try
				{
					result = ObjectInstanceHelper.GetOrCreateServerFromOID( this, lid, objType );
				}
				catch( Exception excCreate )
				{

					Logger.DoLog(
						"ObjectInstanceHelper.GetOrCreateServerFromOID(): " +
						"Got exception. Now returning null. Most probably " +
						"object was deleted, but identity is still in cache ",
						Logger.LogLevel.Error, excCreate, identity);
					return null;
				}

				// Same folder filter as the OID overload.
				if( result is Folder )
					return null;

				return result;
			}
			catch (Exception excOccured) {
				Logger.DoLog("Session:GetObject({0}): Got exception!", Logger.LogLevel.Error, excOccured, identity);
				throw;
			}
		}



    /// <summary>
    /// Builds the lookup path from the folder and the name, e.g. FullPath "A\B" with name "C" gives
    /// "A\B\C". The folder's own ObjectServerType is used as the type. A missing identity yields
    /// null rather than an exception.
    /// </summary>
    public NamedObjectBase GetObject( string strName, Folder folder ) {
      NamedObjectBase result = null;

      try {
        CheckDisposed();

        // check arguments
        if (strName == null)
          throw new ArgumentNullException("strName");

        if (folder == (Folder)null)
          throw new ArgumentNullException("folder");

        var ident = GetIdentity( folder.FullPath + "\\" + strName, folder.ObjectServerType );
        if (ident != (Identity)null) {
          result = GetObject( ident );
        }

        return result;
      }
      catch (Exception excOccured) {
        Logger.DoLog("Session:GetObject({0}, {1}): Got exception!", Logger.LogLevel.Error, excOccured, strName, folder);
        throw;
      }
    }



    /// <summary>
    /// Same path construction as the two-argument overload, passing bCheckUpdates on to the
    /// identity lookup.
    /// </summary>
    public NamedObjectBase GetObject( string strName, Folder folder, bool bCheckUpdates ) {
			try
			{
				CheckDisposed();

				// check arguments
				if (strName == null)
					throw new ArgumentNullException("strName");

				if (folder == (Folder)null)
					throw new ArgumentNullException("folder");

				NamedObjectBase result = null;

				var ident = GetIdentity( folder.FullPath + "\\" + strName, folder.ObjectServerType, bCheckUpdates );
				if (ident != (Identity)null) {
					result = GetObject( ident );
				}

				return result;
			}
			catch (Exception excOccured) {
				Logger.DoLog("Session:GetObject({0}, {1}, {2}): Got exception!", Logger.LogLevel.Error, excOccured, strName, folder, bCheckUpdates);
				throw;
			}
		}



    /// <summary>
    /// Resolves strParms directly through IdentityCache with no object type and the update flag
    /// false, then goes through GetObject(Identity), so creation failures also end as null.
    /// </summary>
    public NamedObjectBase GetObject( string strParms ) {
			try
			{
				CheckDisposed();

				// check arguments
				if (strParms == null)
					throw new ArgumentNullException("strParms");

				NamedObjectBase
					result = null;

				var ident = IdentityCache.GetIdentity( strParms, false );
				if (ident != (Identity)null) {
					result = GetObject( ident );
				}

				return result;
			}
			catch (Exception excOccured) {
				Logger.DoLog("Session:GetObject({0}): Got exception!", Logger.LogLevel.Error, excOccured, strParms);
				throw;
			}
		}



    /// <summary>
    /// Same as GetObject(string), with the caller choosing the update flag.
    /// </summary>
    public NamedObjectBase GetObject( string strParms, bool bCheckUpdates ) {
			try
			{
				CheckDisposed();

				// check arguments
				if (strParms == null)
					throw new ArgumentNullException("strParms");

				NamedObjectBase
					result = null;

				var ident = IdentityCache.GetIdentity( strParms, bCheckUpdates );
				if (ident != (Identity)null) {
					result = GetObject( ident );
				}

				return result;
			}
			catch (Exception excOccured) {
				Logger.DoLog("Session:GetObject({0}, {1}): Got exception!", Logger.LogLevel.Error, excOccured, strParms, bCheckUpdates);
				throw;
			}
		}



    /// <summary>
    /// Resolves the path and type to an identity through the session's GetIdentity overload, then
    /// loads the object; an unknown path returns null.
    /// </summary>
    public NamedObjectBase GetObject( string strPath, ObjectServerType objectType, bool bCheckUpdates ) {
			try
			{
				CheckDisposed();

				// check arguments
				if (strPath == null)
					throw new ArgumentNullException("strPath");

				NamedObjectBase result = null;

				var ident = GetIdentity( strPath, objectType, bCheckUpdates );
				if (ident != (Identity)null) {
					result = GetObject( ident );
				}

				return result;
			}
			catch (Exception excOccured) {
				Logger.DoLog("Session:GetObject({0}, {1}, {2}): Got exception!", Logger.LogLevel.Error, excOccured, strPath, objectType, bCheckUpdates);
				throw;
			}
		}



    /// <summary>
    /// Same path-and-type lookup, using the identity overload whose update flag is false.
    /// </summary>
    public NamedObjectBase GetObject( string strPath, ObjectServerType objectType ) {
			try
			{
				CheckDisposed();

				// check arguments
				if (strPath == null)
					throw new ArgumentNullException("strPath");

				NamedObjectBase result = null;

				var ident = GetIdentity( strPath, objectType );
				if (ident != (Identity)null) {
					result = GetObject( ident );
				}

				return result;
			}
			catch (Exception excOccured) {
				Logger.DoLog("Session:GetObject({0}, {1}): Got exception!", Logger.LogLevel.Error, excOccured, strPath, objectType);
				throw;
			}
		}



    /// <summary>
    /// Loads several objects of one type in a single call to ObjectInstanceHelper.LoadMultiple.
    /// OIDs are passed in the order of the identities list, and an empty list passes an empty id
    /// list.
    /// </summary>
    public List<T> GetObjects<T>( List<Identity> identities )
      where T : NamedObjectBase {

      Type typeofT = typeof( T );

      try
			{
        CheckDisposed();

        // T is mapped to its server object type once, and every identity is compared against it.
        ObjectServerType typeOfObjects = Globals.ToObjectServerType( typeofT );
        // The check uses the enum value's name, so any server type whose name ends in "Manager" is
        // rejected for every T that maps to it.
        if( typeOfObjects.ToString().EndsWith( "Manager" ) )
          throw new ArgumentException( "Manager Objects are not supported", "T" );
        
        List<long> ids = new List<long>();
        foreach( Identity identity in identities) {
          // The first identity of a different type throws before anything is loaded, so a mixed
          // list never yields a partial result.
          if (identity.ObjectServerType != typeOfObjects)
            throw new ArgumentException(string.Format("All identities must be of the same type '{0}'!", typeOfObjects), "identities");
          ids.Add(identity.OID_Long);
        }
        
        return ObjectInstanceHelper.LoadMultiple<T>( this, ids );
			} catch( Exception excOccured ) {
				// The log entry names T and formats the identities through the Log extension
				// before rethrowing.
				Logger.DoLog( "Session:GetObjects<{0}>({1}): Got exception!", Logger.LogLevel.Error, excOccured, typeof( T ).Name, identities.Log() );
				throw;
			}
    }

  }
}
