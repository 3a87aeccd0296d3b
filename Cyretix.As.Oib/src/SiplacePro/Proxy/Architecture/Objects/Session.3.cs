namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
  #region Using Directives

  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Timers;
  using System.Diagnostics;
  using System.Threading;
  using System.ServiceModel;
  using System.ServiceModel.Description;
  using System.Transactions;

  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
  using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
  using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;

  using Cyretix.As.Oib.Common.Factory;
  using Cyretix.As.Oib.Common.Executor;
  using Cyretix.As.Oib.Common.SerialNumberGenerator;
  using Cyretix.As.Oib.Common.Proxy.Settings;

  using Cyretix.As.Oib.SiplacePro.Proxy.Types;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Persistence.PropertyBags;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
  using Cyretix.As.Oib.SiplacePro.Proxy.Activation;
  using Cyretix.As.Oib.SiplacePro.Proxy.Properties;
  using Cyretix.As.Oib.Common.Proxy.Logging;

  using Cyretix.As.Oib.Common.ServiceModel;
  using Cyretix.As.Oib.Common.ServiceModel.Behaviors;
  using Cyretix.As.Oib.Common.ServiceModel.Bindings;
  using Cyretix.As.Oib.Common.ServiceModel.Channels;
  using Cyretix.As.Oib.Common.ServiceModel.Clients;
  using Cyretix.As.Oib.Common.Utilities;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.QueryObjects;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Server.QueryObjects;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Server.Objects;

  using cyretixContracts = Cyretix.As.Oib.SiplacePro.Contracts;
  using Folder = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder;

  #endregion
  
  /// <summary>
  /// This class contains interface methods that are necessary to query the 
  /// server for objects, folders, and lets the caller work with the objects
  /// and save them back to the server.
  /// </summary>
  /// <remarks>
  /// Most of these methods use the IProxy.GetChannel() call to get a client
  /// WCF channel object to talk with our SiplacePro server's business object.
  /// This channel is obtained from a pool within our IProxy instance.
  /// 
  /// By using the ReliableChannelHelper we get the advantage of not having to
  /// handle exceptions, we will try to reopen the channel if it has been 
  /// closed or faulted, if we can't reopen it after several retries we will
  /// throw an exception of type 'SiplacePro Interface Exception', so enclose
  /// interface method calls in try-catch blocks and handle your own exceptions.
  /// </remarks>
  /// <example>
  /// <code>
  /// using( Session session = new Session() )
  /// {
  ///   session.Login( "USERNAME", "PASSWORD" );
  ///   session.Logout();
  /// }
  /// </code>
  /// </example>  
  public sealed partial class Session : IProxy, IDisposable
  {
    #region [ New Folder Methods ]

    /// <summary>
    /// This method is used for creating new folders on the server.
    /// </summary>
    /// <param name="strParams">A path identifier of the form 
    /// [[[FolderType:]/FolderPath]/]FolderName.
    /// If FolderType is omitted, it must be specified implicit through
    /// the parent folder of the new folder.
    /// </param>
    /// <returns>A new proxy folder object representing the server folder.</returns>
    /// <remarks>
    /// Besides NamedObjectBase, all other types have a corresponding root folder
    /// which is unlimited granted and is the only possibility to place
    /// certain objects there. E.g. Placementlists have to be placed in
    /// the root folder "Placementlists:/"
    /// This root folder always has the same identity.
    /// Its FolderId is always equal to its TypeId.
    /// Its initial OptimisticLockCounter is always -1.
    /// The grand-parent folder is the type root folder of the corresponding
    /// type.
    /// </remarks>
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SiplaceProInterfaceException">
    /// Thrown when a core interface exception happens.
    /// </exception>
    public Folder CreateFolder(string strParams)
    {
      // Stays null when the server returns no folder contract; the caller then gets null instead
      // of an exception.
      Folder folder = null;
      // The format has two placeholders but only strParams is passed, so the first log line shows
      // just the path.
      Logger.DoLog("CreateFolder({0}, {1}) called.", strParams);
      try
      {
        CheckDisposed();
        
        if (strParams == null)
        {
          throw new ArgumentNullException("strParams");
        }
        // The path is parsed before any server call, so a malformed identifier fails here without
        // a round trip or a lock.
        IdentityPathParser path = new IdentityPathParser(strParams);
        path.Parse(false);


        // only one thread should create a given folder at a given time
        lock (LockObject)
        {
          // Commit runs only after the server call and the cache update both succeed. If either
          // throws, the scope is disposed without Commit.
          using (TransactionScope ts = new TransactionScope(this))
          {
            // The reliable helper retries the channel and surfaces failure as an exception, so
            // there is no null check on the channel result.
            cyretixContracts.Data.Business.Objects.Folder dataFolder = ReliableChannelHelper.ExecuteDelegate<cyretixContracts.Data.Business.Objects.Folder, string>(this, this, GetChannel().CreateFolder, strParams);

            if (dataFolder != null)
            {
              // The cache returns the existing proxy folder for an already known contract, so
              // repeated creation yields one proxy instance per server folder.
              folder = FolderCache.GetOrCreateFolderFromDataContract(dataFolder);
            }
            ts.Commit();
          }
        }
      }
      catch (Exception ex)
      {
        Logger.DoLog("Session:CreateFolder({0}): Got exception!", Logger.LogLevel.Error, ex, strParams);
        // The rethrow keeps the original stack trace. The finally log still runs with folder null.
        throw;
      }
      finally
      {
        Logger.DoLog("CreateFolder({0}) returning {1}.", strParams, folder);
      }
      return folder;
      
    }
    #endregion
    #region [ Object Creation Methods ]

    /// <summary>
    /// Create new object of the specified type in the server.
    /// No need for an explicit CreateFolder, more dynamic and robust against folder renaming.
    /// Draw back: The FolderID must be obtained each time a new object is created.
    /// </summary>
    /// <param name="objectType">Type of designated folder.</param>
    /// <returns>New, unsaved server object.</returns>
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SiplaceProInterfaceException">
    /// Thrown when a core interface exception happens.
    /// </exception>
    public NamedObjectBase CreateObject(ObjectServerType objectType)
    {
      // Every overload without an explicit folder resolves the target folder again through
      // GetTempFolder on each call.
      return CreateObject(GetTempFolder(objectType));
    }

    /// <summary>
    /// Create a default object of the specified type.
    /// No need for an explicit CreateFolder, more dynamic and robust against folder renaming.
    /// Draw back: The FolderID must be obtained each time a new object is created.
    /// </summary>
    /// <typeparam name="T">A derived type of 
    /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase"/>.</typeparam>
    /// <returns>A default created object of the given type.</returns>
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SiplaceProInterfaceException">
    /// Thrown when a core interface exception happens.
    /// </exception>
    public T CreateObject<T>() where T: NamedObjectBase
    {
        // The generic type is mapped to a server type. If the created object is not of type T, the
        // "as" cast returns null instead of throwing.
        NamedObjectBase obj = CreateObject(GetTempFolder(Globals.ToObjectServerType(typeof(T))));
        return obj as T;
    }

    /// <summary>
    /// Create new server object.
    /// This object will be placed in the specified folder.
    /// </summary>
    /// <param name="folder">Valid folder object of desired application object's folder.</param>
    /// <returns>Server application object.</returns>
    /// <exception cref="System.ArgumentNullException"> when the <paramref name="folder" /> argument
    /// is null.
    /// </exception>
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SiplaceProInterfaceException">
    /// Thrown when a core interface exception happens.
    /// </exception>
    public NamedObjectBase CreateObject(Folder folder)
    {
      if (folder == null)
      {
        throw new ArgumentNullException("folder");
      }
      // The object type comes from the folder's type, so an object can only be created in a folder
      // of its own kind.
      return ObjectInstanceHelper.CreateNewServerObjectFromFolder(this, folder.TypeOfFolder.ToObjectServerType(), folder);
    }


    /// <summary>
    /// Create new server object.
    /// This object will be placed in the specified folder.
    /// </summary>
    /// <param name="folder">Valid folder object of desired application object's folder.</param>
    /// <param name="identity">The identity of the new object.</param>
    /// <returns>Server application object.</returns>
    /// <exception cref="System.ArgumentNullException"> when the <paramref name="folder" /> argument
    /// is null.
    /// </exception>
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SiplaceProInterfaceException">
    /// Thrown when a core interface exception happens.
    /// </exception>
    public NamedObjectBase CreateObject(Folder folder, out Identity identity)
    {
      if (folder == null)
      {
        throw new ArgumentNullException("folder");
      }
      NamedObjectBase obj = ObjectInstanceHelper.CreateNewServerObjectFromFolder(this, folder.TypeOfFolder.ToObjectServerType(), folder);
      // The identity is null when the helper returns no object.
      identity = obj?.Identity;
      return obj;
    }

    /// <summary>
    /// Create new server object of given object type.
    /// This method uses fully specified argument for folder.
    /// </summary>
    /// <param name="objectType">The XXXtype of the new object to be created</param>
    /// <param name="strName">Object's name.</param>
    /// <returns>New, unsaved server object</returns>
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SiplaceProInterfaceException">
    /// Thrown when a core interface exception happens.
    /// </exception>
    public NamedObjectBase CreateObject(ObjectServerType objectType, string strName)
    {
      // Unlike the folder overloads, this one does not check for a null result from GetTempFolder.
      Folder folder = GetTempFolder(objectType);
      // An empty user text is passed so that this overload and the three-argument one share the
      // same helper.
      return ObjectInstanceHelper.CreateNewServerObjectFromFolderNameUserText(this, objectType, folder, strName, String.Empty);
    }

    /// <summary>
    /// Create new server object of given object type.
    /// This method uses fully specified arguments for folder.
    /// </summary>
    /// <param name="objectType">The XXXtype of the new object to be created</param>
    /// <param name="strName">Object's name.</param>
    /// <param name="strUserText">Object's user defined text.</param>
    /// <returns>New, unsaved server object</returns>
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SiplaceProInterfaceException">
    /// Thrown when a core interface exception happens.
    /// </exception>
    public NamedObjectBase CreateObject(ObjectServerType objectType, string strName, string strUserText)
    {
      Folder folder = GetTempFolder(objectType);
      return ObjectInstanceHelper.CreateNewServerObjectFromFolderNameUserText(this, objectType, folder, strName, strUserText);
    }

    /// <summary>
    /// Create new server object.
    /// This new object will be placed in the specified folder.
    /// </summary>
    /// <param name="folder">Valid folder object of desired new object's folder.</param>
    /// <param name="strName">Object's name.</param>
    /// <returns>New, unsaved server object</returns>
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SiplaceProInterfaceException">
    /// Thrown when a core interface exception happens.
    /// </exception>
    public NamedObjectBase CreateObject(Folder folder, string strName)
    {
      // This overload does not check folder for null, so a null folder fails with a
      // NullReferenceException on TypeOfFolder, not with ArgumentNullException.
      return ObjectInstanceHelper.CreateNewServerObjectFromFolderNameUserText(this, folder.TypeOfFolder.ToObjectServerType(), folder, strName, String.Empty);
    }

    /// <summary>
    /// Create new server object.
    /// This new object will be placed in the specified folder.
    /// </summary>
    /// <param name="folder">Valid folder object of desired new object</param>
    /// <param name="strName">Object name</param>
    /// <param name="strUserText">Object user text</param>
    /// <returns>New, unsaved server object</returns>
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SiplaceProInterfaceException">
    /// Thrown when a core interface exception happens.
    /// </exception>
    public NamedObjectBase CreateObject(Folder folder, string strName, string strUserText)
    {
      // The object type is taken from the folder, the same as in the other folder-based overloads.
      return ObjectInstanceHelper.CreateNewServerObjectFromFolderNameUserText(this, folder.TypeOfFolder.ToObjectServerType(), folder, strName, strUserText);
    }


    /// <summary>
    /// Create new server object of given object type.
    /// This method uses fully specified argument for folder.
    /// </summary>
    /// <param name="objectType">The XXXtype of the new object to be created</param>
    /// <param name="resourceId">The given resourceId can be used to
    /// find resource entries in the appropriate resource file.
    /// E.g.: localized strings.</param>
    /// <returns>New, unsaved server object</returns>
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SiplaceProInterfaceException">
    /// Thrown when a core interface exception happens.
    /// </exception>
    public NamedObjectBase CreateObject(ObjectServerType objectType, ResourceIDs resourceId)
    {
      Folder folder = GetTempFolder(objectType);
      // The name and text come from the resource id; no explicit name is given here.
      return ObjectInstanceHelper.CreateNewServerObjectFromResourceId(this, objectType, resourceId, folder);
    }

    /// <summary>
    /// Create new server object.
    /// This new object will be placed in the specified folder.
    /// </summary>
    /// <param name="folder">Valid folder object of desired new object</param>
    /// <param name="resourceId">The given resourceId can be used to
    /// find resource entries in the appropriate resource file.
    /// E.g.: localized strings.</param>
    /// <returns>New, unsaved server object</returns>
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SiplaceProInterfaceException">
    /// Thrown when a core interface exception happens.
    /// </exception>
    public NamedObjectBase CreateObject(Folder folder, ResourceIDs resourceId)
    {
      // The folder-based resource overload derives the object type from the folder instead of
      // taking it as an argument.
      return ObjectInstanceHelper.CreateNewServerObjectFromResourceId(this, folder.TypeOfFolder.ToObjectServerType(), resourceId, folder);
    }

    /// <summary>
    /// Create new server object of given object type.
    /// This method uses fully specified argument for folder.
    /// </summary>
    /// <param name="objectType">The XXXtype of the new object to be created</param>
    /// <param name="strName">Object's name.</param>
    /// <param name="resourceId">The given resourceId can be used to
    /// find resource entries in the appropriate resource file.
    /// E.g.: localized strings.</param>
    /// <returns>New, unsaved server object</returns>
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SiplaceProInterfaceException">
    /// Thrown when a core interface exception happens.
    /// </exception>
    public NamedObjectBase CreateObject(ObjectServerType objectType, string strName, ResourceIDs resourceId)
    {
      Folder folder = GetTempFolder(objectType);

      // Note the argument order: resourceId comes before the object type in this helper.
      return ObjectInstanceHelper.CreateNewServerObjectFromTypeFolderNameUserText(this, resourceId, objectType, folder, strName, String.Empty);
    }

    /// <summary>
    /// Create new server object of given object type.
    /// This method uses fully specified argument for folder.
    /// </summary>
    /// <param name="objectType">The XXXtype of the new object to be created.</param>
    /// <param name="strName">Object's name.</param>
    /// <param name="strUserText">Object's user text.</param>
    /// <param name="resourceId">The given resourceId can be used to
    /// find resource entries in the appropriate resource file.
    /// E.g.: localized strings.</param>
    /// <returns>New, unsaved server object.</returns>
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SiplaceProInterfaceException">
    /// Thrown when a core interface exception happens.
    /// </exception>
    public NamedObjectBase CreateObject(ObjectServerType objectType, string strName, string strUserText, ResourceIDs resourceId)
    {
      Folder folder = GetTempFolder(objectType);

      // The explicit user text replaces the empty string used by the shorter overload.
      return ObjectInstanceHelper.CreateNewServerObjectFromTypeFolderNameUserText(this, resourceId, objectType, folder, strName, strUserText);
    }

    /// <summary>
    /// Create new server object.
    /// This new object will be placed in the specified folder.
    /// </summary>
    /// <param name="folder">Valid folder object of desired new object</param>
    /// <param name="strName">Object name</param>
    /// <param name="resourceId">The given resourceId can be used to
    /// find resource entries in the appropriate resource file.
    /// E.g.: localized strings.</param>
    /// <returns>New, unsaved server object</returns>
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SiplaceProInterfaceException">
    /// Thrown when a core interface exception happens.
    /// </exception>
    public NamedObjectBase CreateObject(Folder folder, string strName, ResourceIDs resourceId)
    {
      // The object type comes from the folder; an empty user text is passed.
      return ObjectInstanceHelper.CreateNewServerObjectFromTypeFolderNameUserText(this, resourceId, folder.TypeOfFolder.ToObjectServerType(), folder, strName, String.Empty);
    }

    /// <summary>
    /// Create new server object.
    /// This new object will be placed in the specified folder.
    /// </summary>
    /// <param name="folder">Valid folder object of desired new object</param>
    /// <param name="strName">Object name</param>
    /// <param name="strUserText">Object user text</param>
    /// <param name="resourceId">The given resourceId can be used to
    /// find resource entries in the appropriate resource file.
    /// E.g.: localized strings.</param>
    /// <returns>New, unsaved server object</returns>
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SiplaceProInterfaceException">
    /// Thrown when a core interface exception happens.
    /// </exception>
    public NamedObjectBase CreateObject(Folder folder, string strName, string strUserText, ResourceIDs resourceId)
    {
      // All four values are forwarded unchanged to the helper.
      return ObjectInstanceHelper.CreateNewServerObjectFromTypeFolderNameUserText(this, resourceId, folder.TypeOfFolder.ToObjectServerType(), folder, strName, strUserText);
    }


    /// <summary>
    /// Create new object with the full path.
    /// No need for an explicit CreateFolder, more dynamic and robust against folder renaming.
    /// </summary>
    /// <param name="objectType">The object type.</param>
    /// <param name="strPath">The full name with path: path/object_name</param>
    /// <returns>New, unsaved server object.</returns>
    /// <exception cref="System.ArgumentNullException">
    /// Thrown if a given argument is null.
    /// </exception>
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SiplaceProInterfaceException">
    /// Thrown when a core interface exception happens.
    /// </exception>
    public NamedObjectBase CreateObjectWithPath(ObjectServerType objectType, string strPath)
    {
      try
      {
        CheckDisposed();

        if (strPath == null)
        {
          throw new ArgumentNullException("strPath");
        }
        // The type name is prefixed so the parser sees a full "Type:path" identifier. For example,
        // type X with "a/b/obj" is parsed as "X:a/b/obj", which splits into the folder path and
        // the object name "obj".
        IdentityPathParser path = new IdentityPathParser(objectType.ToString() + ":" + strPath);
        path.Parse(false);
        
        // CreateFolder is called on the folder path and reuses it when the server returns it, so
        // the folder does not have to exist beforehand.
        Folder folder = CreateFolder(path.FolderPath);
        // The new object is not saved here; it only gets the parsed object name.
        return ObjectInstanceHelper.CreateNewServerObjectFromFolderNameUserText(this, objectType, folder, path.ObjectName, String.Empty);
      }
      catch (Exception ex)
      {
        Logger.DoLog(Logger.LogLevel.Error, "Session:CreateObjectWithPath({0}, {1}): Got exception: {2}", objectType, strPath, ex);
        throw;
      }
    }

    #endregion

    #region [ Security Methods ]

    /// <summary>
    /// This method will return the UserGroup from the server with the given name if it exists,
    /// else it will create a new UserGroup with the given name.
    /// </summary>
    /// <param name="strParams">user group name string</param>
    /// <remarks>
    /// This method must be invoked by a client, which has a role
    /// that grants the permission to create new groups.
    /// </remarks>
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SiplaceProInterfaceException">
    /// Thrown when a core interface exception happens.
    /// </exception>
    /// <returns>UserGroup object.</returns>
    public UserGroup CreateUserGroup(string strParams)
    {
      try
      {
        CheckDisposed();
        if (strParams == null)
        {
          throw new ArgumentNullException("strParams");
        }

        // Names are compared exactly and case-sensitively with ==. The first match wins, so an
        // existing group is returned rather than duplicated.
        foreach (UserGroup ug in SecurityManager.UserGroups)
        {
          if (ug.Name == strParams)
          {
            return ug;
          }
        }

        // Only reached when no group of that name exists; the check and the creation are not done
        // under a lock.
        return SecurityManager.CreateUserGroup(strParams);

      }
      catch (Exception ex)
      {
        Logger.DoLog("Session:CreateUserGroup({0}): Got exception!", Logger.LogLevel.Error, ex, strParams);
        throw;
      }
    }

    #endregion

    #region Delete Folder and Object Methods

    /// <summary>
    /// This methods deletes a folder.
    /// All contained objects and all subfolders are deleted as well.
    /// The method needs Complete_XXX and Delete_XXXFolder permissions
    /// for all subfolders and objects.
    /// </summary>
    /// <param name="folder">the folder to delete.</param>
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SiplaceProInterfaceException">
    /// Thrown when a core interface exception happens.
    /// </exception>
    /// <permissions>
    /// <permission for="Complete_XXX">
    /// System.Security.PermissionSet
    /// </permission>
    /// <permission for="Delete_XXXFolder">
    /// System.Security.PermissionSet
    /// </permission>
    /// <permission for="Complete_All">
    /// System.Security.PermissionSet
    /// </permission>
    /// <permission for="Delete_AllFolder">
    /// System.Security.PermissionSet
    /// </permission>
    /// </permissions>
    public void DeleteFolder(Folder folder)
    {
      Logger.DoLog("DeleteFolder({0}) called.", folder);
      try
      {
        CheckDisposed();

        if (folder == null)
        {
          throw new ArgumentNullException("folder");
        }

        lock (LockObject)
        {
          using (TransactionScope ts = new TransactionScope(this))
          {
            // The folder is deleted on the server first. The cache is only marked afterwards, so a
            // failed server call leaves the cache unchanged.
            ReliableChannelHelper.ExecuteDelegateVoid(this, this, GetChannel().DeleteFolder_Long, folder.OID_Long);
            
            // As the above call was successful delete.
            FolderCache.AddPendingDelete(folder.OID_Long);
            // The pending delete is presumably applied on commit; without Commit the cache mark
            // would be discarded with the scope.
            ts.Commit();
          }
        }
      }
      catch (Exception ex)
      {
        Logger.DoLog("Session:DeleteFolder({0}): Got exception!", Logger.LogLevel.Error, ex, folder);
        throw;
      }
    }

    /// <summary>
    /// This method deletes an object from the server.
    /// The method needs Complete_XXX, Delete_XXXObjects and Unlimited_XXX
    /// permissions to delete the object.
    /// </summary>
    /// <param name="serverObj">Valid application object whose server content should be deleted.</param>
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SiplaceProInterfaceException">
    /// Thrown when a core interface exception happens.
    /// </exception>
    /// <permissions>
    /// <permission for="Complete_XXX">
    /// System.Security.PermissionSet
    /// </permission>
    /// <permission for="Delete_XXXObjects">
    /// System.Security.PermissionSet
    /// </permission>
    /// <permission for="Unlimited_XXX">
    /// System.Security.PermissionSet
    /// </permission>
    /// <permission for="Complete_All">
    /// System.Security.PermissionSet
    /// </permission>
    /// <permission for="Delete_AllObjects">
    /// System.Security.PermissionSet
    /// </permission>
    /// <permission for="Unlimited_All">
    /// System.Security.PermissionSet
    /// </permission>
    /// </permissions>
    public void DeleteObject(NamedObjectBase serverObj)
    {
      try
      {
        CheckDisposed();

        if (serverObj == null)
        {
          throw new ArgumentNullException("serverObj");
        }
        // All single-object deletes funnel into the long-OID overload, which does the locking and
        // the cache update.
        DeleteObject(serverObj.OID_Long);
      }
      catch (Exception ex)
      {
        Logger.DoLog("Session:DeleteObject({0}): Got exception!", Logger.LogLevel.Error, ex, serverObj);
        throw;
      }
    }

    /// <summary>
    /// This method deletes the objects from the the server.
    /// </summary>
    /// <param name="identities">The identities of the objects to delete from the server.</param>
    /// <returns>The Identities of all Objects which got succefully deleted from the server.</returns>
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SiplaceProInterfaceException"> Thrown when a core interface exception happens.</exception>
    public List<Identity> DeleteObjects(List<Identity> identities)
    {
      // Despite its name, this list holds the identities that the server actually deleted, and it
      // is returned as is.
      List<Identity> remainingIdentities = new List<Identity>();

      try
      {
        CheckDisposed();

        if (identities == null)
        {
          throw new ArgumentNullException("identities");
        }


        Dictionary<long, Identity> mapOidsToIdentities = new Dictionary<long, Identity>();
        foreach (Identity identity in identities)
        {
          // Add throws ArgumentException on a duplicate OID, so a list with the same identity
          // twice fails before any server call. A null element throws NullReferenceException.
          mapOidsToIdentities.Add(identity.OID_Long, identity);
        }

        lock (LockObject)
        {
          // The server reports which OIDs it really deleted; a partial success is returned rather
          // than thrown.
          List<long> reallyDeletedServerObjectIds = ReliableChannelHelper.ExecuteDelegate(this, this, GetChannel().DeleteObjects, new List<long>(mapOidsToIdentities.Keys));

          foreach (long oid in mapOidsToIdentities.Keys)
          {
            // the objects which were not deleted on the server are removed from the cache
            if (!reallyDeletedServerObjectIds.Contains(oid))
            {
              // Only the OIDs that the server did not delete are removed from the identity cache.
              IdentityCache.Remove(oid);
            }
          }

          // now construct the list of identities for the deleted server objects 

          foreach (long oid in reallyDeletedServerObjectIds)
          {
            Identity identity; 
            // TryGetValue ignores any OID returned by the server that was not requested.
            if (mapOidsToIdentities.TryGetValue(oid, out identity))
            {
              remainingIdentities.Add(identity);

            }
          }
        }

      }
      catch (Exception ex)
      {
        // If identities is null, this call to Log runs on null while logging the
        // ArgumentNullException.
        Logger.DoLog("Session:DeleteObjects({0}): Got exception!", Logger.LogLevel.Error, ex, identities.Log());
        throw;
      }

      return remainingIdentities;
    }

    /// <summary>
    /// This method deletes an object from the server.
    /// The method needs Complete_XXX, Delete_XXXObjects and Unlimited_XXX
    /// permissions to delete the object.
    /// </summary>
    /// <param name="serverIdentity">Valid IS application object's identity whose server content should be deleted.</param>
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SiplaceProInterfaceException">
    /// Thrown when a core interface exception happens.
    /// </exception>
    /// <permissions>
    /// <permission for="Complete_XXX">
    /// System.Security.PermissionSet
    /// </permission>
    /// <permission for="Delete_XXXObjects">
    /// System.Security.PermissionSet
    /// </permission>
    /// <permission for="Unlimited_XXX">
    /// System.Security.PermissionSet
    /// </permission>
    /// <permission for="Complete_All">
    /// System.Security.PermissionSet
    /// </permission>
    /// <permission for="Delete_AllObjects">
    /// System.Security.PermissionSet
    /// </permission>
    /// <permission for="Unlimited_All">
    /// System.Security.PermissionSet
    /// </permission>
    /// </permissions>
    /// <example>
    /// <code>
    /// Identity identity;
    /// using (Proxy proxy = new Proxy(false))
    /// {
    ///   proxy.Login(ISProxy.Locale.EN_US, ISProxy.Timezone.CET, "USERNAME", "PASSWORD", out identity);
    ///   NamedObjectBase serverObj = new NamedObjectBase(proxy, identity);
    ///   proxy.DeleteObject(serverObj);
    ///   proxy.Logout();
    /// }
    /// </code>
    /// </example>
    public void DeleteObject(Identity serverIdentity)
    {
      try
      {
        CheckDisposed();

        if (serverIdentity == null)
        {
          throw new ArgumentNullException("serverIdentity");
        }
        DeleteObject(serverIdentity.OID_Long);
      }
      catch (Exception ex)
      {
        Logger.DoLog("Session:DeleteObject({0}): Got exception!", Logger.LogLevel.Error, ex, serverIdentity);
        throw;
      }
    }

    /// <summary>
    /// This method tries to delete a server object from the server.
    /// The method needs Complete_XXX, Delete_XXXObjects and Unlimited_XXX
    /// permissions to delete the object.
    /// </summary>
    /// <param name="serverIdentity">The Identity of the object to delete from the server.</param>
    /// <returns>true if Server object was sucessfully deleted from the server or
    /// false if it could not be deleted.</returns>
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SiplaceProInterfaceException">Thrown when a core interface exception happens.</exception>
    /// <permissions>
    /// <permission for="Complete_XXX">
    /// System.Security.PermissionSet
    /// </permission>
    /// <permission for="Delete_XXXObjects">
    /// System.Security.PermissionSet
    /// </permission>
    /// <permission for="Unlimited_XXX">
    /// System.Security.PermissionSet
    /// </permission>
    /// <permission for="Complete_All">
    /// System.Security.PermissionSet
    /// </permission>
    /// <permission for="Delete_AllObjects">
    /// System.Security.PermissionSet
    /// </permission>
    /// <permission for="Unlimited_All">
    /// System.Security.PermissionSet
    /// </permission>
    /// </permissions>
    /// <example>
    /// <code>
    /// Identity identity;
    /// using (Proxy proxy = new Proxy(false))
    /// {
    ///   proxy.Login(ISProxy.Locale.EN_US, ISProxy.Timezone.CET, "USERNAME", "PASSWORD", out identity);
    ///   NamedObjectBase serverObj = new NamedObjectBase(proxy, identity);
    ///   proxy.DeleteObject(serverObj);
    ///   proxy.Logout();
    /// }
    /// </code>
    /// </example>
    public bool TryDeleteObject(Identity serverIdentity)
    {
      try
      {
        CheckDisposed();

        if (serverIdentity == null)
        {
          throw new ArgumentNullException("serverIdentity");
        }
        // Only the null check differs from DeleteObject; the result comes from the long-OID
        // overload.
        return TryDeleteObject(serverIdentity.OID_Long);
      }
      catch (Exception ex)
      {
        Logger.DoLog("Session:DeleteObject({0}): Got exception!", Logger.LogLevel.Error, ex, serverIdentity);
        throw;
      }
    }
    
    /// <summary>
    /// This method deletes an object on the server via.
    /// its unique database id.
    /// The method needs Complete_XXX, Delete_XXXObjects and Unlimited_XXX
    /// permissions to delete the object.
    /// </summary>
    /// <remarks>
    /// The database id is a long value but due to compatibility reasons you
    /// can provide an int32 which will be then converted to an int64 value.
    /// Before you are using this method you have to determine the correct
    /// type id for the object you want to create.
    /// By using the identity path you can assist path by path. 
    /// When the last path (object path) is reached you will be given also 
    /// the correct type id. The method must be eliminated
    /// because in .Net 4.x is a long exceeding value interpreted as Int32.
    /// This method will not fail but the behavior is wrong.
    /// </remarks>
    /// <param name="nServerObjectId">Unique server object ID.</param>
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SiplaceProInterfaceException">
    /// Thrown when a core interface exception happens.
    /// </exception>
    /// <example>
    /// <code>
    /// Identity validIdentity;
    /// using (Proxy proxy = new Proxy(false))
    /// {
    ///   proxy.Login(ISProxy.Locale.EN_US, ISProxy.Timezone.CET, "USERNAME", "PASSWORD", out validIdentity);
    ///   proxy.DeleteObject(validIdentity);
    ///   proxy.Logout();
    /// }
    /// </code>
    /// </example>
    /// <permissions>
    /// <permission for="Complete_XXX">
    /// System.Security.PermissionSet
    /// </permission>
    /// <permission for="Delete_XXXObjects">
    /// System.Security.PermissionSet
    /// </permission>
    /// <permission for="Unlimited_XXX">
    /// System.Security.PermissionSet
    /// </permission>
    /// <permission for="Complete_All">
    /// System.Security.PermissionSet
    /// </permission>
    /// <permission for="Delete_AllObjects">
    /// System.Security.PermissionSet
    /// </permission>
    /// <permission for="Unlimited_All">
    /// System.Security.PermissionSet
    /// </permission>
    /// </permissions>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public void DeleteObject(int nServerObjectId)
    {
      // Widening an int to a long never loses a value, so every int OID maps exactly.
      DeleteObject(Convert.ToInt64(nServerObjectId));
    }

    /// <summary>
    /// This method deletes an object on the server via.
    /// its unique database id.
    /// The method needs Complete_XXX, Delete_XXXObjects and Unlimited_XXX
    /// permissions to delete the object.
    /// </summary>
    /// <remarks>
    /// This method needs the correct type id of the object you want to
    /// delete otherwise the method will not fail but the behavior is indeterminate.
    /// Before you are using this method you have to determine the correct
    /// type id for the object you want to create.
    /// By using the identity path you can assist path by path. 
    /// When the last path (object path) is reached you will be given also 
    /// the correct type id.
    /// </remarks>
    /// <param name="nServerObjectId">Unique server object ID.</param>
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SiplaceProInterfaceException">
    /// Thrown when a core interface exception happens.
    /// </exception>
    /// <example>
    /// <code>
    /// Identity validIdentity;
    /// using (Proxy proxy = new Proxy(false))
    /// {
    ///   proxy.Login(ISProxy.Locale.EN_US, ISProxy.Timezone.CET, "USERNAME", "PASSWORD", out validIdentity);
    ///   proxy.DeleteObject(validIdentity);
    ///   proxy.Logout();
    /// }
    /// </code>
    /// </example>
    /// <permissions>
    /// <permission for="Complete_XXX">
    /// System.Security.PermissionSet
    /// </permission>
    /// <permission for="Delete_XXXObjects">
    /// System.Security.PermissionSet
    /// </permission>
    /// <permission for="Unlimited_XXX">
    /// System.Security.PermissionSet
    /// </permission>
    /// <permission for="Complete_All">
    /// System.Security.PermissionSet
    /// </permission>
    /// <permission for="Delete_AllObjects">
    /// System.Security.PermissionSet
    /// </permission>
    /// <permission for="Unlimited_All">
    /// System.Security.PermissionSet
    /// </permission>
    /// </permissions>
    public void DeleteObject(long nServerObjectId)
    {
      try
      {
        CheckDisposed();

        lock (LockObject)
        {
          using (TransactionScope ts = new TransactionScope(this))
          {
            // The cached object is looked up before the delete, because its sub-object OIDs are
            // needed after the server has removed it.
            NamedObjectBase obj = ObjectCache.GetServerObject(nServerObjectId);
            // If this call throws, no pending delete is recorded and the scope is rolled back.
            ReliableChannelHelper.ExecuteDelegateVoid(this, this, GetChannel().DeleteObject_Long, nServerObjectId);

            // as the above call was successful delete.
            IdentityCache.AddPendingDelete(nServerObjectId, obj != null ? obj.OidsOfAllSubObjects : new List<long>());
            ts.Commit();
          }
        }
      }
      catch (Exception ex)
      {
        Logger.DoLog("Session:DeleteObject({0}): Got exception!", Logger.LogLevel.Error, ex, nServerObjectId);
        throw;
      }
    }

    /// <summary>
    /// This method tries to delete a server object on the 
    /// server via its unique database id.
    /// The method needs Complete_XXX, Delete_XXXObjects and Unlimited_XXX
    /// permissions to delete the object.
    /// </summary>
    /// <param name="nServerObjectId">Unique server object ID.</param>
    /// <returns>true if Server object was sucessfully deleted from the server or
    /// false if it could not be deleted.</returns>
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SiplaceProInterfaceException">Thrown when a core interface exception happens.</exception>
    /// <permissions>
    /// <permission for="Complete_XXX">
    /// System.Security.PermissionSet
    /// </permission>
    /// <permission for="Delete_XXXObjects">
    /// System.Security.PermissionSet
    /// </permission>
    /// <permission for="Unlimited_XXX">
    /// System.Security.PermissionSet
    /// </permission>
    /// <permission for="Complete_All">
    /// System.Security.PermissionSet
    /// </permission>
    /// <permission for="Delete_AllObjects">
    /// System.Security.PermissionSet
    /// </permission>
    /// <permission for="Unlimited_All">
    /// System.Security.PermissionSet
    /// </permission>
    /// </permissions>
    /// <example>
    /// <code>
    /// Identity validIdentity;
    /// using (Proxy proxy = new Proxy(false))
    /// {
    ///   proxy.Login(ISProxy.Locale.EN_US, ISProxy.Timezone.CET, "USERNAME", "PASSWORD", out validIdentity);
    ///   proxy.DeleteObject(validIdentity);
    ///   proxy.Logout();
    /// }
    /// </code>
    /// </example>
    public bool TryDeleteObject(long nServerObjectId)
    {
      bool success;
      try
      {
        CheckDisposed();

        lock (LockObject)
        {
          using (TransactionScope ts = new TransactionScope(this))
          {
            NamedObjectBase obj = ObjectCache.GetServerObject(nServerObjectId);
            // The steps are the same as in DeleteObject(long); only the error handling afterwards
            // differs.
            ReliableChannelHelper.ExecuteDelegateVoid(this, this, GetChannel().DeleteObject_Long, nServerObjectId);

            // as the above call was successful delete.
            IdentityCache.AddPendingDelete(nServerObjectId, obj != null ? obj.OidsOfAllSubObjects : new List<long>());
            ts.Commit();
          }
        }
        success = true;
      }
      catch (SiplaceProInterfaceException ex)
      {
        // Only interface exceptions turn into false. Any other exception, such as the disposed
        // check failing, is still rethrown.
        Logger.DoLog("Session:TryDeleteObject({0}): Got SiplaceProInterfaceException!", Logger.LogLevel.Warn, ex, nServerObjectId);
        success = false;
      }
      catch (Exception ex)
      {
        Logger.DoLog("Session:TryDeleteObject({0}): Got exception!", Logger.LogLevel.Error, ex, nServerObjectId);
        throw;
      }
      return success;
    }

    #endregion

    #region Dispose Method

    /// <summary>
    /// Implements IDisposable.
    /// </summary>
    public void Dispose()
    {
      // This first check runs without the lock and is repeated inside it, because two threads can
      // get past it together.
      if (_bDisposed) { return; }

      // The address is captured before the fields are cleared, so that the later steps and the
      // logs still have it.
      EndpointAddress logged_address = _address;

      try
      {
        Logger.DoLog(Logger.LogLevel.Info, "Session.Dispose() starting. Already Disposed: '{0}'. {1}", _bDisposed, this);


        // first make sure the timer will not fire any more
        if (_timerCheckAlive != null)
        {
          // The timer is unhooked and stopped before the lock is taken, so a callback cannot start
          // while teardown runs.
          _timerCheckAlive.Elapsed -= timerCheckAlive_OnElapsed;
          _timerCheckAlive.Enabled = false;
          _timerCheckAlive.Dispose();
          _timerCheckAlive = null;
        }

        // The check-alive channel is aborted outside the lock so that a hanging channel cannot
        // block threads that are waiting to initialize.
        AbortChannelForCheckAlive(logged_address);

        lock (_lockObjectInitializing)
        {
          if (_bDisposed) { return; }
          // The flag is set inside the lock, so the teardown below runs at most once and the
          // alive-session counter drops only once.
          _bDisposed = true;
          // The static counter is changed only while this lock is held.
          --s_numberAliveSessions;


          ObjectCache.StopCleanupTimer();

          // dispose subscription service
          if (_subscriptionService != null)
          {
            _subscriptionService.Dispose();
            _subscriptionService = null;
          }

          // dispose system monitor
          if (_systemMonitor != null)
          {
            _systemMonitor.Dispose();
            _systemMonitor = null;
          }

          if (_clientUpdateService != null)
          {
            _clientUpdateService.Dispose();
            _clientUpdateService = null;
          }

          if (_transactionNotificationService != null)
          {
              _transactionNotificationService.Dispose();
              _transactionNotificationService = null;
          }

          // If no address was stored, the factory endpoint address is used, so the session manager
          // still gets a key.
          if (logged_address == null && _factory != null)
          {
            logged_address = _factory.Endpoint.Address;
          }
          string sessionId = _dataSession?.SessionId;

          // remove the session from the list 
          SessionManager.RemoveSession(logged_address, sessionId, this); 

          // Close on the factory can throw on a faulted channel; the catch below logs that and
          // rethrows.
          if (_factory != null)
          {
            _factory.Close();
            _factory = null;
          }


          //clear caches
          if (ObjectCache != null)
          {
            ObjectCache.Dispose();
          }

          if (FolderCache != null)
          {
            FolderCache.Dispose();
          }

          if (IdentityCache != null)
          {
            IdentityCache.Dispose();
          }

          // clear managed variable
          if (_mapOids != null)
          {
            _mapOids.Clear();
            _mapOids = null;
          }

          // clear lists with reload objects
          if (_rollbackReloads != null)
          {
            _rollbackReloads.Clear();
          }

          if (_commitReloads != null)
          {
            _commitReloads.Clear();
          }

          // clear rollback and reload manager
          if (_rollbackManager != null) 
          { 
            _rollbackManager.Dispose(); 
            _rollbackManager = null; 
          }

          // The data session is cleared before the time stamp manager is disposed; the
          // null-conditional covers a manager that was never created.
          IdentityList = null;
          Units = null;
          _performanceFacade = null;
          _dataSession = null;

          _timeStampManager?.Dispose(); // TimeStampManager could be null if _dataSession is null.
          _timeStampManager = null;
          

          _productionDataManager?.Dispose();
          _productionDataManager = null;

          _securityManager?.Dispose();
          _securityManager = null;

          _commentManager?.Dispose();
          _commentManager = null;

          _visionDataManager?.Dispose();
          _visionDataManager = null;
          
          _listDeleteServerObjectsWaitingForUpdate?.Clear();
          _listDeleteFoldersWaitingForUpdate?.Clear();

          if (ClientIdMessageInspector != null)
          {
            ClientIdMessageInspector.CloseClientStatusCallback();
            ClientIdMessageInspector = null;
          }

          // The inspector registered under the address string is removed, then the address is
          // cleared so a second pass cannot repeat it.
          if (_address != null)
          {
            ClientIdManager.RemoveSPIMessageInspector(_address.ToString());
            _address = null;
          }
          // GC.SuppressFinalize is reached only when the whole teardown succeeds.
          GC.SuppressFinalize(this);
        }
      }
      catch (Exception ex)
      {
        Logger.DoLog("Session.Dispose()", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        // The finally block logs the caller's stack on every exit, including the early return when
        // the session was already disposed.
        string stackTrace = "Unknown";
        try
        {
          // Get the current stack trace with source file information
          var st = new StackTrace(true);
          stackTrace = st.ToString();
        }
        catch (Exception exception)
        {
          Logger.DoLog(Logger.LogLevel.Warn, "Session.Dispose() '{0}', called from: {1}.  Exception: {2}", this, stackTrace, exception);
        }
        Logger.DoLog(Logger.LogLevel.Info, "Session.Dispose() '{0}',  called from: {1}", this, stackTrace);
      }
    }

    #endregion Dispose Method
    
    #region [ Maintenance Methods ]

    /// <summary>
    /// This is a proxy object maintenance method for dumping all internal caches.
    /// </summary>
    /// <param name="filePath">
    /// The path and name of the file to which the dump should be written. 
    /// To dump to the C:\tmp directory, give "c:\tmp\nameOfFile" as <paramref name="filePath"/> parameter.
    /// </param>
    /// <returns>Returns the result to the cache dump.</returns>
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SiplaceProInterfaceException">Thrown when a core interface exception happens.</exception>
    public DumpProxyCacheResult DumpProxyCache(string filePath)
    {
      Logger.DoLog("DumpProxyCache({0}) starting...", filePath);

      // Both flags are false, so the file name is used as given and static objects are left out.
      DumpProxyCacheResult _result = DumpProxyCacheInternal(filePath, false, false);

      Logger.DoLog("DumpProxyCache({0}) returning: {1}", filePath, _result);
      return _result;
    }

    /// <summary>
    /// This is a proxy object maintenance method for dumping all internal caches.
    /// </summary>
    /// <param name="filePath">
    /// The path and name of the file to which the dump should be written. 
    /// To dump to the C:\tmp directory, give "c:\tmp\nameOfFile" as <paramref name="filePath"/> parameter.
    /// </param>
    /// <param name="appendTimeAndSessionId">
    /// If true, add Session.SessionId, timestamp strings, and file extension to file name.
    /// </param>
    /// <returns>Returns the result to the cache dump.</returns>
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SiplaceProInterfaceException">Thrown when a core interface exception happens.
    /// </exception>
    public DumpProxyCacheResult DumpProxyCache(string filePath, bool appendTimeAndSessionId)
    {
      Logger.DoLog("DumpProxyCache({0}, {1}) starting...", filePath, appendTimeAndSessionId);

      DumpProxyCacheResult _result = DumpProxyCacheInternal(filePath, appendTimeAndSessionId, false);

      Logger.DoLog("DumpProxyCache({0}, {1}) returning: {2}", filePath, appendTimeAndSessionId, _result);
      return _result;

    }

    /// <summary>
    /// This is a proxy object maintenance method for dumping all internal caches.
    /// </summary>
    /// <param name="filePath">
    /// The path and name of the file to which the dump should be written. 
    /// To dump to the C:\tmp directory, give "c:\tmp\nameOfFile" as <paramref name="filePath"/> parameter.
    /// </param>
    /// <param name="appendTimeAndSessionId">
    /// If true, add Session.SessionId, timestamp strings, and file extension to file name.
    /// </param>
    /// <param name="dumpStaticObjectsAsWell">If true, static objects are dumped as well.</param>
    /// <returns>Returns the result to the cache dump.</returns>
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SiplaceProInterfaceException">Thrown when a core interface exception happens.
    /// </exception>
    public DumpProxyCacheResult DumpProxyCache(string filePath, bool appendTimeAndSessionId, bool dumpStaticObjectsAsWell)
    {
      // The third flag is not written to the log lines.
      Logger.DoLog("DumpProxyCache({0}, {1}) starting...", filePath, appendTimeAndSessionId);
      DumpProxyCacheResult _result = DumpProxyCacheInternal(filePath, appendTimeAndSessionId, dumpStaticObjectsAsWell);
      Logger.DoLog("DumpProxyCache({0}, {1}) returning: {2}", filePath, appendTimeAndSessionId, _result);

      return _result;
    }

    /// <summary>
    /// Enable/Disable a setting on the server side. For example:
    /// For testing purposes you can instruct the SiplacePro server
    /// to lock the parent folder of an object that is opened for edit.
    /// This could have been helpful to avoid hard to debug errors when
    /// having clients that do not support hierarchical locking.
    /// </summary>
    /// <param name="serverSetting">Specifies the setting to enable or disable</param>
    /// <param name="bEnable">Enable or Disable the specified setting</param>
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SiplaceProInterfaceException">
    /// Thrown when a core interface exception happens.
    /// </exception>
    public void EnableSetting(ServerSetting serverSetting, bool bEnable)
    {
      try
      {
        CheckDisposed();
        lock (LockObject)
        {
          // The enum is cast to int for the contract, so the enum values must match the numbers
          // the server expects.
          ReliableChannelHelper.ExecuteDelegateVoid(this, this, GetChannel().EnableSetting_Int, (int)serverSetting, bEnable);
        }
      }
      catch (Exception ex)
      {
        Logger.DoLog("Session:EnableSetting({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, serverSetting, bEnable);
        throw;
      }
    }

    /// <summary>
    /// This method compares two sessions. The method returns true if
    /// both are unique pointing on the same session object.
    /// </summary>
    /// <returns>
    /// True if both are unique pointing on the same session object.
    /// </returns>
    public override bool Equals(object obj)
    {
      Session session = obj as Session;
      // Equality depends only on SessionId, so two distinct objects with the same id are equal.
      // GetHashCode should agree with this.
      if ((session != null) &&
          (session.SessionId == this.SessionId))
      {
        return true;
      }

      return false;
    }

    /// <summary>
    /// This method orders a garbage collection.
    /// This method is good for testing.
    /// </summary>
    /// <remarks>
    /// This method is for diagnostic purposes only.
    /// No production code should make forced garbage collections. 
    /// </remarks>
    public void ForceGarbageCollection()
    {
      GC.Collect();
    }

    /// <summary>
    /// This method orders a garbage collection on a separate thread
    /// and waits until that thread has finished.
    /// This method is good for testing.
    /// </summary>
    /// <remarks>
    /// This method is for diagnostic purposes only.
    /// No production code should make forced garbage collections. 
    /// </remarks>
    /// <param name="millisecondsTimeout">Timeout in msec. If the garbagecollection thread has not finished in that time
    /// it will be aborted.</param>
    public void ForceGarbageCollectionWait(int millisecondsTimeout)
    {
      Thread tGCThread = new Thread(ForceGarbageCollectionWorker);
      tGCThread.Name = "ForceGarbageCollectionWorker";
      tGCThread.IsBackground = true;
        
      tGCThread.Start();

      // This waits until the thread has left the Unstarted state, so the Join timeout only counts
      // time the thread has actually been running.
      while( tGCThread.ThreadState == System.Threading.ThreadState.Unstarted)
      {
        Thread.Sleep(100);
      }

      // A non-positive timeout other than Infinite makes Join return at once, so the thread is
      // aborted straight away.
      if (!tGCThread.Join(millisecondsTimeout))
      {
        // Thread.Abort works on the .NET Framework. The second Join waits for the abort to finish,
        // with no time limit.
        tGCThread.Abort();
        tGCThread.Join();
      }
    }

    #endregion [ Maintenance Methods ]

    #region [ Resource Id Names Methods ]

    /// <summary>
    /// This method returns all defined <see cref="ObjectServerType"/> values
    /// for each <see cref="ResourceIDs"/> value.
    /// This method is supposed to be used by methods using resources the use of dynamic control creation.
    /// </summary>
    /// <returns>Returns a list of all valid <see cref="ResourceIDs"/> values.</returns>
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SiplaceProInterfaceException">
    /// Thrown when a core interface exception happens.
    /// </exception>
    public Dictionary<ResourceIDs, ObjectServerType> GetAllValidResourceIds()
    {
      try
      {
        CheckDisposed();

        lock (LockObject)
        {
          // The server returns plain integers; they are cast to the enums without checking, so
          // unknown values pass through as undefined enum values.
          Dictionary<int, int> tempResults = ReliableChannelHelper.ExecuteDelegate(this, this, GetChannel().GetAllResourceObjectIds_Int);

          // Presizing to the server count avoids rehashing. Keys are unique because they come from
          // a dictionary.
          Dictionary<ResourceIDs, ObjectServerType> results = new Dictionary<ResourceIDs, ObjectServerType>(tempResults.Count);
          foreach (KeyValuePair<int, int> pair in tempResults)
          {
            results.Add((ResourceIDs)pair.Key, (ObjectServerType)pair.Value);
          }

          return results;
        }
      }
      catch (Exception ex)
      {
        Logger.DoLog("Session:GetAllValidResourceIds(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    #endregion [ Resource Id Names Methods ]
    
    #region [ Advanced Query Methods for Folders and Objects ]

    /// <summary>
    /// Returns a list of all child folders of the specified folder.
    /// </summary>
    /// <param name="folder">The folder for which to retrieve all child folders.</param>
    /// <returns>A list of all child folders.</returns>
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SiplaceProInterfaceException">Thrown when a core interface exception happens.</exception>
    public List<Folder> GetChildFolders(Folder folder)
    {
      try
      {
        CheckDisposed();

        if (folder == null)
        {
          throw new ArgumentNullException("folder");
        }

        // This is answered from the folder cache. Whether that reaches the server is up to the
        // cache.
        return FolderCache.GetFolders(folder);
      }
      catch (Exception ex)
      {
        Logger.DoLog("Session:GetChildFolders({0}): Got exception!", Logger.LogLevel.Error, ex, folder);
        throw;
      }
    }

    /// <summary>
    /// <para>Returns a list of all child folders of the specified folder.</para>
    /// <para>If <paramref name="includeSubFolders" /> parameter is used, contained subfolders of the child folders are also returned.</para>
    /// </summary>
    /// <param name="folder">The folder for which to retrieve all child folders.</param>
    /// <param name="includeSubFolders">If set to true, contained subfolders of child folders are returned as well.</param>
    /// <returns>A list of all child folders.</returns>
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SiplaceProInterfaceException">Thrown when a core interface exception happens.</exception>
    public List<Folder> GetChildFolders(Folder folder, bool includeSubFolders)
    {
      try
      {
        CheckDisposed();

        if (folder == null)
        {
          throw new ArgumentNullException("folder");
        }

        return FolderCache.GetFolders(folder, includeSubFolders);
      }
      catch (Exception ex)
      {
        Logger.DoLog("Session:GetChildFolders({0}): Got exception!", Logger.LogLevel.Error, ex, folder);
        throw;
      }
    }

    /// <summary>
    /// Returns a list of identities for all child objects of this folder.
    /// </summary>
    /// <param name="folder">The folder for which to retrieve the child identities.</param>
    /// <returns>A list of identities of child objects.</returns>
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SiplaceProInterfaceException">Thrown when a core interface exception happens.</exception>
    public List<Identity> GetChildIdentities(Folder folder)
    {
      try
      {
        CheckDisposed();

        if (folder == null)
        {
          throw new ArgumentNullException("folder");
        }

        // With false, only identities directly in this folder are returned, not those in its
        // subfolders.
        return IdentityCache.GetIdentities(folder, false);
      }
      catch (Exception ex)
      {
        Logger.DoLog("Session:GetChildIdentities({0}): Got exception!", Logger.LogLevel.Error, ex, folder);
        throw;
      }
    }

    /// <summary>
    /// <para>Returns a list of identities for all child objects of this folder.</para>
    /// <para>If <paramref name="getIdentitiesFromChildFolders" /> parameter is used, identities from contained subfolders of this folder are returned as well.</para>
    /// </summary>
    /// <param name="folder">The folder for which to retrieve the child identities.</param>
    /// <param name="getIdentitiesFromChildFolders">If true, identities from contained subfolders are returned as well.</param>
    /// <returns>A list of identities of child objects.</returns>
    /// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SiplaceProInterfaceException">Thrown when a core interface exception happens.</exception>
    public List<Identity> GetChildIdentities(Folder folder, bool getIdentitiesFromChildFolders)
    {
      try
      {
        CheckDisposed();

        if (folder == null)
        {
          throw new ArgumentNullException("folder");
        }

        return IdentityCache.GetIdentities(folder, getIdentitiesFromChildFolders);
      }
      catch (Exception ex)
      {
        Logger.DoLog("Session:GetChildIdentities({0}): Got exception!", Logger.LogLevel.Error, ex, folder);
        throw;
      }
    }
    #endregion [ Advanced Query Methods for Folders and Objects ]
  }
}
