using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Timers;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.ServiceModel.Behaviors;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Newtonsoft.Json;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
  /// <summary>
  /// Represents the client session with SiplacePro server.<br />
  /// This class is a singleton, i.e. only one instance of this class can exist.
  /// To access an instance using the <see cref="SiplaceProInterface.Create"/> method.<br />
  /// This class allocates and releases the resources which have to be released
  /// at the end of a contractual obligation of using SiplaceProInterface.
  /// </summary>
  public sealed partial class Session
  {
    /// <summary>
    /// Creates a dynamic folder in the Folder Tree.
    /// </summary>
    /// <param name="strParams">
    /// Full path of folder to create.
    /// It is recommended to use the Path class to build the path.
    /// Eg. "PlacementProgram" + Path.VirtualSeparator + "PlacementProgramName" + Path.VirtualSeparator + "Data" + Path.VirtualSeparator + "PartName"
    /// </param>
    /// <returns>Folder object of the created folder
    /// or null if folder could not be created for some reason.</returns>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0"),
     SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "3")]
    public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder CreateFolder(string strParams)
    {
      using (var context = new Log4NetRuntimeContextScope("CreateFolder"))
      {
        Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder = null;
        Logger.DoLog(@"CreateFolder({0}, {1}) called.", strParams);
        try
        {
          CheckDisposed();

          if (strParams == null)
          {
            throw new ArgumentNullException("strParams");
          }

          // Parsing before taking the lock rejects a malformed path without holding LockObject or
          // contacting the server.
          var parser = new IdentityPathParser(strParams);
          parser.Parse(false);

          lock (LockObject)
          {
#pragma warning disable CA1922
            using (var tc = new TransactionScope(this))
#pragma warning restore CA1922
            {
              var folderDC = this.ExecuteDelegate(this, GetChannel().CreateFolder, strParams);
              // A null data contract from the server leaves folder as null. The transaction is
              // still committed, and null is returned.
              if (!ReferenceEquals(folderDC, null))
              {
                folder = FolderCache.GetOrCreateFolderFromDataContract(folderDC);
              }
              tc.Commit();
            }
          }
        }
        catch (Exception ex)
        {
          // log & rethrow
          Logger.DoLog("Session:CreateFolder({0}): Got exception!", Logger.LogLevel.Error, ex, strParams);
          throw;
        }
        finally
        {
          // log method exit
          Logger.DoLog(@"CreateFolder({0}) returning {1}.", strParams, folder);

        }

        return folder;
      }
    }

    /// <summary>
    /// With this method the type of an object can used to create an instance with no name.
    /// </summary>
    /// <param name="objectType">Object type of object to instance.</param>
    /// <returns>Instanced object.</returns>
    public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase CreateObject(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType objectType)
    {

      return CreateObject(GetTempFolder(objectType));
    }

    /// <summary>
    /// With this method the type of an object can used to create an instance with no name.
    /// </summary>
    /// <typeparam name="T">Type of object to instance.</typeparam>
    /// <returns>Instanced object.</returns>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
    [SuppressMessage("Microsoft.Design", "CA2201:DoNotRaiseReservedExceptionTypes")]
    public T CreateObject<T>() where T : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase
    {
      object newInstance = CreateObject(GetTempFolder(Globals.ToObjectServerType(typeof(T))));
      // "as" yields null when the created object is not a T, rather than throwing.
      return newInstance as T;
    }

    public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase CreateObject(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder)
    {
      if (folder == null)
      {
        throw new ArgumentNullException("folder");
      }
      return ObjectInstanceHelper.CreateNewServerObjectFromFolder(this, Globals.ToObjectServerType(folder.TypeOfFolder), folder);
    }

    public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase CreateObject(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder, out Identity identity)
    {
      if (folder == null)
      {
        throw new ArgumentNullException("folder");
      }

      Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase returnObject = ObjectInstanceHelper.CreateNewServerObjectFromFolder(this, Globals.ToObjectServerType(folder.TypeOfFolder), folder);

      // identity is null whenever no object was created.
      identity = (returnObject != null) ? returnObject.Identity : null;
      return returnObject;
    }

    /// <summary>
    /// Creates a new named object for an object type using the specified object name.
    /// The object name and UserText properties are set to the same values if the 
    /// object is created within the physical folder. InstancePath for virtual folders
    /// if their are multiple objects connected to the same virtual folder and the
    /// InstancePath is the only differentiator.
    /// </summary>
    /// <param name="objectType"> ObjectType of the object to create.</param>
    /// <param name="strName">The name to use for the named object and UserText property.</param>
    /// <returns> The object created.</returns>
    public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase CreateObject(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType objectType, string strName)
    {

      Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder = GetTempFolder(objectType);
      return ObjectInstanceHelper.CreateNewServerObjectFromFolderNameUserText(this, objectType, folder, strName, string.Empty);
    }

    /// <summary>
    /// Creates a new named object for an object type using the specified object name.
    /// The object name and UserText properties are set to the same values if the 
    /// object is created within the physical folder. InstancePath for virtual folders
    /// if their are multiple objects connected to the same virtual folder and the
    /// InstancePath is the only differentiator.
    /// </summary>
    /// <param name="objectType"> ObjectType of the object to create.</param>
    /// <param name="strName">The name to use for the named object.</param>
    /// <param name="strUserText"> The UserText to be used for if the named object is created in
    /// a virtual folder.</param>
    /// <returns> The object created.</returns>
    public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase CreateObject(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType objectType, string strName, string strUserText)
    {

      Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder = GetTempFolder(objectType);
      return ObjectInstanceHelper.CreateNewServerObjectFromFolderNameUserText(this, objectType, folder, strName, strUserText);
    }

    /// <summary>
    /// Creates a new named object for an object type using the specified object name.
    /// The object name and UserText properties are set to the same values if the 
    /// object is created within the physical folder. InstancePath for virtual folders
    /// if their are multiple objects connected to the same virtual folder and the
    /// InstancePath is the only differentiator.
    /// </summary>
    /// <param name="folder"> Folder that will hold the newly created object.</param>
    /// <param name="strName">The name to use for the named object.</param>
    /// <returns> The object created.</returns>
    public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase CreateObject(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder, string strName)
    {
      // There is no null check here, so a null folder throws NullReferenceException when
      // TypeOfFolder is read, not ArgumentNullException.
      return ObjectInstanceHelper.CreateNewServerObjectFromFolderNameUserText(this, Globals.ToObjectServerType(folder.TypeOfFolder), folder, strName, string.Empty);
    }

    /// <summary>
    /// Creates a new named object for an object type using the specified object name.
    /// The object name and UserText properties are set to the same values if the 
    /// object is created within the physical folder. InstancePath for virtual folders
    /// if their are multiple objects connected to the same virtual folder and the
    /// InstancePath is the only differentiator.
    /// </summary>
    /// <param name="folder"> Folder that will hold the newly created object.</param>
    /// <param name="strName">The name to use for the named object.</param>
    /// <param name="strUserText"> The UserText to be used for if the named object is created in
    /// a virtual folder.</param>
    /// <returns> The object created.</returns>
    public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase CreateObject(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder, string strName, string strUserText)
    {
      return ObjectInstanceHelper.CreateNewServerObjectFromFolderNameUserText(this, Globals.ToObjectServerType(folder.TypeOfFolder), folder, strName, strUserText);
    }

    /// <summary>
    /// Creates a new named object for an object type using the own temp folder and the specified object name.
    /// With the specified resource id, that has to fit to the ObjectType, the name can be found by the client.
    /// </summary>
    /// <param name="objectType"> ObjectType of the object to create.</param>
    /// <param name="resourceId">Resource id that has to be defined in the data base.</param>
    /// <returns>The object created.</returns>
    public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase CreateObject(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType objectType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId)
    {
      Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder = GetTempFolder(objectType);
      return ObjectInstanceHelper.CreateNewServerObjectFromResourceId(this, objectType, resourceId, folder);
    }

    /// <summary>
    /// Creates a new named object for an object type using the specified folder, and the specified object name.
    /// With the specified resource id, that has to fit to the ObjectType, the name can be found by the client.
    /// </summary>
    /// <param name="folder">Folder that will hold the newly created object.</param>
    /// <param name="resourceId">Resource id that has to be defined in the data base.</param>
    /// <returns>The object created.</returns>
    public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase CreateObject(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId)
    {
      return ObjectInstanceHelper.CreateNewServerObjectFromResourceId(this, Globals.ToObjectServerType(folder.TypeOfFolder), resourceId, folder);
    }

    /// <summary>
    /// Creates a new named object for an object type using the own temp folder and the specified object name.
    /// With the specified resource id, that has to fit to the ObjectType, the name can be found by the client.
    /// </summary>
    /// <param name="objectType"> ObjectType of the object to create.</param>
    /// <param name="strName">The name to use for the named object and UserText property.</param>
    /// <param name="resourceId">Resource id that has to be defined in the data base.</param>
    /// <returns>The object created.</returns>
    public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase CreateObject(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType objectType, string strName, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId)
    {
      Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder = GetTempFolder(objectType);
      return ObjectInstanceHelper.CreateNewServerObjectFromTypeFolderNameUserText(this, resourceId, objectType, folder, strName, string.Empty);
    }

    /// <summary>
    /// Creates a new named object for an object type using the own temp folder and the specified object name.
    /// With the specified resource id, that has to fit to the ObjectType, the name can be found by the client.
    /// </summary>
    /// <param name="objectType"> ObjectType of the object to create.</param>
    /// <param name="strName">The name to use for the named object.</param>
    /// <param name="strUserText"> The UserText to be used for if the named object is created in
    /// a virtual folder.</param>
    /// <param name="resourceId">Resource id that has to be defined in the data base.</param>
    /// <returns>The object created.</returns>
    public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase CreateObject(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType objectType, string strName, string strUserText, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId)
    {
      Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder = GetTempFolder(objectType);
      return ObjectInstanceHelper.CreateNewServerObjectFromTypeFolderNameUserText(this, resourceId, objectType, folder, strName, strUserText);
    }

    /// <summary>
    /// Creates a new named object for an object type using the specified folder, and the specified object name.
    /// With the specified resource id, that has to fit to the ObjectType, the name can be found by the client.
    /// </summary>
    /// <param name="folder">Folder that will hold the newly created object.</param>
    /// <param name="strName">The name to use for the named object.</param>
    /// <param name="resourceId">Resource id that has to be defined in the data base.</param>
    /// <returns>The object created.</returns>
    public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase CreateObject(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder, string strName, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId)
    {
      return ObjectInstanceHelper.CreateNewServerObjectFromTypeFolderNameUserText(this, resourceId, Globals.ToObjectServerType(folder.TypeOfFolder), folder, strName, string.Empty);
    }

    /// <summary>
    /// Creates a new named object for an object type using the specified folder, and the specified object name.
    /// With the specified resource id, that has to fit to the ObjectType, the name can be found by the client.
    /// </summary>
    /// <param name="folder">Folder that will hold the newly created object.</param>
    /// <param name="strName">The name to use for the named object.</param>
    /// <param name="strUserText"> The UserText to be used for if the named object is created in
    /// a virtual folder.</param>
    /// <param name="resourceId">Resource id that has to be defined in the data base.</param>
    /// <returns>The object created.</returns>
    public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase CreateObject(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder, string strName, string strUserText, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId)
    {
      return ObjectInstanceHelper.CreateNewServerObjectFromTypeFolderNameUserText(this, resourceId, Globals.ToObjectServerType(folder.TypeOfFolder), folder, strName, strUserText);
    }

    /// <summary>
    /// This Method tries to create an object by the given path. If there is missing any part, it get
    /// created.
    /// </summary>
    /// <param name="objectType"> ObjectType of the object to create.</param>
    /// <param name="strPath">The path for the named object.</param>
    /// <returns> The object created.</returns>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
    public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase CreateObjectWithPath(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType objectType, string strPath)
    {
      try
      {
        CheckDisposed();

        if (strPath == null)
        {
          throw new ArgumentNullException("strPath");
        }

        // The object type is prefixed so the parser gets a type-qualified path. For example, type
        // T and "A" + separator + "B" become "T:A" + separator + "B", split into FolderPath and
        // ObjectName.
        var identityPath = new IdentityPathParser(objectType + ":" + strPath);

        identityPath.Parse(false);

        // Goes through the public CreateFolder, so it takes its own lock and transaction. The
        // object is created afterwards, outside that transaction.
        Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder = CreateFolder(identityPath.FolderPath);
        return ObjectInstanceHelper.CreateNewServerObjectFromFolderNameUserText(this, objectType, folder, identityPath.ObjectName, string.Empty);
      }
      catch (Exception ex)
      {
        Logger.DoLog(Logger.LogLevel.Error, "Session:CreateObjectWithPath({0}, {1}): Got exception: {2}",
                     objectType, strPath, ex);
        throw;
      }
    }

    ///<summary>
    /// Creates a new instance of UserGroup
    ///</summary>
    ///<param name="strParams">Writable name to be associated to the newly created UserGroup.</param>
    ///<returns>new instance of UserGroup</returns>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
    public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.UserGroup CreateUserGroup(string strParams)
    {
      try
      {
        CheckDisposed();

        if (strParams == null)
        {
          throw new ArgumentNullException("strParams");
        }

        // An existing group with the same name, compared case-sensitively by ordinal ==, is
        // returned instead of creating a second one. Repeated calls therefore give the same group.
        foreach (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.UserGroup iterUserGroups in SecurityManager.UserGroups)
        {
          if (iterUserGroups.Name == strParams)
          {
            return iterUserGroups;
          }
        }

        return SecurityManager.CreateUserGroup(strParams);
      }
      catch (Exception ex)
      {
        // log & rethrow
        Logger.DoLog("Session:CreateUserGroup({0}): Got exception!", Logger.LogLevel.Error, ex, strParams);
        throw;
      }
    }

    /// <summary>
    /// Deletes a dynamic folder
    /// </summary>
    /// <param name="folder">Folder to be deleted.
    /// To create a folder object in client memory call <c>CreateFolder</c></param>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
    public void DeleteFolder(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder)
    {
      using (new Log4NetRuntimeContextScope("DeleteFolder"))
      {
        Logger.DoLog(@"DeleteFolder({0}) called.", folder);
        try
        {
          CheckDisposed();

          if (folder == null)
          {
            throw new ArgumentNullException("folder");
          }
          lock (LockObject)
          {
#pragma warning disable CA1922
            using (var tc = new TransactionScope(this))
#pragma warning restore CA1922
            {
              this.ExecuteDelegateVoid(this, GetChannel().DeleteFolder_Long, folder.OID_Long);
              // The folder is recorded as a pending delete only after the server call returns. A
              // failing call leaves the folder cache untouched.
              FolderCache.AddPendingDelete(folder.OID_Long);
#pragma warning disable CA1513
              tc.Commit();
#pragma warning restore CA1513
            }
          }
        }
        catch (Exception ex)
        {
          // log & rethrow
          Logger.DoLog("Session:DeleteFolder({0}): Got exception!", Logger.LogLevel.Error, ex, folder);
          throw;
        }
      }
    }

    /// <summary>
    ///  Deletes an object.
    /// </summary>
    /// <param name="serverObj"> Server object to delete.</param>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
    public void DeleteObject(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase serverObj)
    {
      try
      {
        CheckDisposed();

        if (serverObj == null)
        {
          throw new ArgumentNullException("serverObj");
        }

        DeleteObject(serverObj.OID_Long);
      }
      catch (Exception ex)
      {
        // log & rethrow
        Logger.DoLog("Session:DeleteObject({0}): Got exception!", Logger.LogLevel.Error, ex, serverObj);
        throw;
      }
    }

    /// <summary>
    /// Deletes a collection of objects by their identity.
    /// </summary>
    /// <param name="identities">Collection of identities to delete.</param>
    /// <returns>Collection of identities successfully deleted.</returns>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
    public List<Identity> DeleteObjects(List<Identity> identities)
    {
      using (new Log4NetRuntimeContextScope("DeleteObjects"))
      {
        var successfulDeleted = new List<Identity>();
        try
        {
          CheckDisposed();

          if (identities == null)
          {
            throw new ArgumentNullException("identities");
          }

          // Dictionary.Add throws ArgumentException when two identities share an OID. A null
          // element throws when its OID is read. Either happens before anything is sent to the
          // server.
          var oidToIdentityMap = new Dictionary<long, Identity>();
          foreach (var identity in identities)
          {
            oidToIdentityMap.Add(identity.OID_Long, identity);
          }

          lock (LockObject)
          {
            // The server returns the OIDs it did not delete. Only OIDs that are absent from that
            // list are removed from IdentityCache.
            var notDeleted = this.ExecuteDelegate(this, GetChannel().DeleteObjects, new List<long>(oidToIdentityMap.Keys));

            foreach (long deletedOid in oidToIdentityMap.Keys)
            {
              if (!notDeleted.Contains(deletedOid))
              {
                IdentityCache.Remove(deletedOid);
              }
            }

            foreach (var notDeletedOid in notDeleted)
            {
              Identity identity;
              if (oidToIdentityMap.TryGetValue(notDeletedOid, out identity))
              {
                successfulDeleted.Add(identity);
              }
            }
          }
        }
        catch (Exception ex)
        {
          Logger.DoLog("Session:DeleteObjects({0}): Got exception!", Logger.LogLevel.Error, ex, identities.Log());
          throw;
        }

        return successfulDeleted;
      }
    }

    ///<summary>
    /// Deletes an object by its identity.
    ///</summary>
    ///<param name="serverIdentity">Identity of the ServersideObject to delete.</param>
    [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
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
        // log & rethrow
        Logger.DoLog("Session:DeleteObject({0}): Got exception!", Logger.LogLevel.Error, ex, serverIdentity);
        throw;
      }
    }

    ///<summary>
    /// Tries to delete an object by its identity and returns true when deletion was successful.
    ///</summary>
    ///<param name="serverIdentity">Identity of the ServersideObject to delete.</param>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
    public bool TryDeleteObject(Identity serverIdentity)
    {
      try
      {
        CheckDisposed();

        if (serverIdentity == null)
        {
          throw new ArgumentNullException("serverIdentity");
        }

        return TryDeleteObject(serverIdentity.OID_Long);
      }
      catch (Exception ex)
      {
        // log & rethrow
        Logger.DoLog("Session:DeleteObject({0}): Got exception!", Logger.LogLevel.Error, ex, serverIdentity);
        throw;
      }
    }

    ///<summary>
    /// Delete a server object by its ID.
    ///</summary>
    ///<param name="nServerObjectId">ServerObjectID of the ServersideObject to delete.</param>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public void DeleteObject(int nServerObjectId)
    {
      // Widening int to long is lossless, so this maps directly onto the long overload.
      DeleteObject(Convert.ToInt64(nServerObjectId));
    }

    ///<summary>
    /// Delete a server object by its ID.
    ///</summary>
    ///<param name="nServerObjectId">ServerObjectID of the ServersideObject to delete.</param>
    public void DeleteObject(long nServerObjectId)
    {
      using (new Log4NetRuntimeContextScope("DeleteObject"))
      {
        try
        {
          CheckDisposed();
          lock (LockObject)
          {
#pragma warning disable CA1922
            using (var tc = new TransactionScope(this))
#pragma warning restore CA1922
            {
              // The cached object is read before the server delete so its sub-object OIDs can
              // still be collected. When the object is not cached, an empty list is passed and
              // only this OID is marked pending.
              var namedObjectBase = ObjectCache.GetServerObject(nServerObjectId);
              this.ExecuteDelegateVoid(this, GetChannel().DeleteObject_Long, nServerObjectId);
              IdentityCache.AddPendingDelete(nServerObjectId, namedObjectBase != null ? namedObjectBase.OidsOfAllSubObjects : new List<long>());
#pragma warning disable CA1513
              // Commit is reached only when the server call did not throw. A failed delete leaves
              // the transaction scope without committing and without a pending-delete entry.
              tc.Commit();
#pragma warning restore CA1513
            }
          }
        }
        catch (Exception ex)
        {
          Logger.DoLog("Session:DeleteObject({0}): Got exception!", Logger.LogLevel.Error, ex, nServerObjectId);
          throw;
        }
      }
    }

    ///<summary>
    /// Tries to delete a server object by its ID.
    ///</summary>
    ///<param name="nServerObjectId">ServerObjectID of the ServersideObject to delete.</param>
    public bool TryDeleteObject(long nServerObjectId)
    {
      bool bSuccess;

      using (new Log4NetRuntimeContextScope("TryDeleteObject"))
      {
        try
        {
          CheckDisposed();
          lock (LockObject)
          {
#pragma warning disable CA1922
            using (var tc = new TransactionScope(this))
#pragma warning restore CA1922
            {
              // Same sequence as DeleteObject(long). The two must stay in step so both paths leave
              // the identity cache in the same state.
              var namedObjectBase = ObjectCache.GetServerObject(nServerObjectId);
              this.ExecuteDelegateVoid(this, GetChannel().DeleteObject_Long, nServerObjectId);
              IdentityCache.AddPendingDelete(nServerObjectId, namedObjectBase != null ? namedObjectBase.OidsOfAllSubObjects : new List<long>());
#pragma warning disable CA1513
              tc.Commit();
#pragma warning restore CA1513
            }
          }
          // Set only after the lock and the transaction scope have been left without an exception.
          bSuccess = true;
        }
        catch (SiplaceProInterfaceException spiEx)
        {
          Logger.DoLog("Session:TryDeleteObject({0}): Got SiplaceProInterfaceException!", Logger.LogLevel.Warn, spiEx, nServerObjectId);
          bSuccess = false;
        }
        catch (Exception ex)
        {
          Logger.DoLog("Session:TryDeleteObject({0}): Got exception!", Logger.LogLevel.Error, ex, nServerObjectId);
          throw;
        }
      }

      return bSuccess;
    }

    /// <summary>
    /// Releases the objects created by the <see cref="Session"/> instance, including all the
    /// internal caches and static field constructs.
    /// <br />
    /// By disposing a <see cref="Session"/> instance, all the objects, folders, and identities 
    /// contained by this <see cref="Session"/> instance will be removed from the internal caches.
    /// If there is no reference pointed to any of these instances, these instances will be
    /// garbage collected to reduce the memory foot print.
    /// <br />
    /// NOTE: The internal constructs of <see cref="Session"/> object may still keep a few references
    /// of objects, folders, and identities after <see cref="Dispose"/> is called. Thus, it is
    /// critical for a client program to have no reference to any of the objects generated by
    /// a <see cref="Session"/> instance before <see cref="Dispose"/> is called. Otherwise, these 
    /// objects, folders, and identities will possibly consume extra memory over the period of 
    /// program execution.
    /// </summary>
    public void Dispose()
    {
      // This early return is read without the lock, so it only skips obvious repeat calls. Line
      // 689 repeats the check under _lockObjectInitializing so that concurrent Dispose calls tear
      // down only once.
      if (_bDisposed) return;

      using (new Log4NetRuntimeContextScope("Dispose"))
      {
        // Captured before anything else because _address is set to null further down, while the
        // check-alive abort and the session-manager removal still need the endpoint address.
        var hackAddressGreatWar = _address;
        try
        {
          Logger.DoLog(Logger.LogLevel.Info, "Session.Dispose() starting. Already Disposed: '{0}'. {1}", (object)_bDisposed, (object)this);
          //// ReSharper disable InconsistentlySynchronizedField
          if (_timerCheckAlive != null)
          {
            // The handler is detached and the timer is stopped before the check-alive channel is
            // aborted. Otherwise a tick that is already queued could run the check against a
            // channel being torn down.
            _timerCheckAlive.Elapsed -= timerCheckAlive_OnElapsed;
            _timerCheckAlive.Enabled = false;
            _timerCheckAlive.Dispose();
            _timerCheckAlive = null;
          }
          ////ReSharper restore InconsistentlySynchronizedField

          AbortChannelForCheckAlive(hackAddressGreatWar);

          lock (_lockObjectInitializing)
          {
            // The second check, now under the lock. A return here still runs the finally block
            // below, so the redundant call is still logged with its caller.
            if (_bDisposed) return;

            _bDisposed = true;

            // Decremented only by the call that sets _bDisposed, so each session lowers the live
            // count exactly once.
            s_numberAliveSessions--;

            ObjectCache.StopCleanupTimer();

            /// Clean Up And Dispose SubscriptionService
            if (_subscriptionService != null)
            {
              _subscriptionService.Dispose();
              _subscriptionService = null;
            }
            /// Clean Up And Dispose SystemMonitor
            if (_systemMonitor != null)
            {
              _systemMonitor.Dispose();
              _systemMonitor = null;
            }

            /// Clean Up And Dispose ClientUpdateService
            if (_clientUpdateService != null)
            {
              _clientUpdateService.Dispose();
              _clientUpdateService = null;
            }
            /// Clean Up And Dispose TransactionNotificationService
            if (_transactionNotificationService != null)
            {
              _transactionNotificationService.Dispose();
              _transactionNotificationService = null;
            }

            /// Clean Up And Dispose ChannelFactory
            if (hackAddressGreatWar == null && _factory != null)
            {
              hackAddressGreatWar = _factory.Endpoint.Address;
            }

            string SessionId = null;
            if (_dataSession != null)
            {
              // The id is read here because _dataSession is set to null further down, and
              // RemoveSession needs it first. It stays null if no data session was created.
              SessionId = _dataSession.SessionId;
            }

            // The session is unregistered while the factory is still open and the services above
            // are already disposed.
            SessionManager.RemoveSession(hackAddressGreatWar, SessionId, this);

            if (_factory != null)
            {
              _factory.Close();
              _factory = null;
            }

            ObjectCache?.Dispose();
            FolderCache?.Dispose();
            IdentityCache?.Dispose();
            
            
            if (_mapOids != null)
            {
              _mapOids.Clear();
              _mapOids = null;
            }

            if (_rollbackReloads != null)
            {
              // These lists are only emptied, not set to null, unlike _mapOids, so later code that
              // reads them sees an empty list rather than null.
              _rollbackReloads.Clear();
            }
            if (_commitReloads != null)
            {
              _commitReloads.Clear();
            }

            if (_rollbackManager != null)
            {
              _rollbackManager.Dispose();
              _rollbackManager = null;
            }

            /// Clean Up And Dispose the IdentityList
            IdentityList = null;
            /// Clean Up And Dispose the Units
            Units = null;
            /// Clean Up And Dispose the PerformanceFacade
            _performanceFacade = null;
            /// Clean Up And Dispose the DataSession
            _dataSession = null;
            /// Clean Up And Dispose Timestamp-Manager
            _timeStampManager?.Dispose();
            _timeStampManager = null;
            /// Clean Up And Dispose Production-Data-Manager
            _productionDataManager?.Dispose();
            _productionDataManager = null;
            /// Clean Up And Dispose Security-Manager
            _securityManager?.Dispose();
            _securityManager = null;
            /// Clean Up And Dispose Comment-Manager
            _commentManager?.Dispose();
            _commentManager = null;
            /// Clean Up And Dispose VisionDataManager
            _visionDataManager?.Dispose();
            _visionDataManager = null;
            _listDeleteServerObjectsWaitingForUpdate?.Clear();
            _listDeleteFoldersWaitingForUpdate?.Clear();

            //cleanup the ClientStatus Callback
            if (ClientIdMessageInspector != null)
            {
              ClientIdMessageInspector.CloseClientStatusCallback();
              ClientIdMessageInspector = null;
            }

            // Uses the live field rather than the captured copy. The inspector is removed only
            // when this session still held its own address.
            if (_address != null)
            {
              ClientIdManager.RemoveSPIMessageInspector(_address.ToString());
              _address = null;
            }

            // Runs only on the path that actually disposed. A concurrent duplicate call returns at
            // line 689 before reaching it.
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
          // The caller's stack is logged on every exit, including a repeat call and a failure.
          // Building it is guarded so that a failure there cannot replace an exception already
          // propagating from the try block.
          var stackTrace = "Unknown";
          try
          {
            stackTrace = new StackTrace(true).ToString();
          }
          catch (Exception ex)
          {
            Logger.DoLog(Logger.LogLevel.Warn, "Session.Dispose() '{0}', called from: {1}.  Exception: {2}",this,stackTrace,ex);
          }
          Logger.DoLog(Logger.LogLevel.Info, "Session.Dispose() '{0}',  called from: {1}", this, stackTrace);
        }
      }
    }

    /// <summary>
    /// Dumps the proxy cache into a defined the file. If the file already exists it will be overwritten.
    /// This method is used for debugging.
    /// This method returns the number of the associated objectServer or null if an exception was raised.
    /// The associated objectServer numbers are:
    /// Folders = 0
    /// Identities = 1
    /// Objects = 2
    /// </summary>
    public DumpProxyCacheResult DumpProxyCache(string filePath)
    {
      Logger.DoLog("DumpProxyCache({0}) starting...", filePath);
      // Both flags false means no time stamp or session ID is appended to the name, and the
      // static-object summary is omitted.
      var result = DumpProxyCacheInternal(filePath, false, false);
      Logger.DoLog("DumpProxyCache({0}) returning: {1}", filePath, result);
      return result;
    }

    /// <summary>
    /// Dumps the proxy cache into a defined the file. If the file already exists it will be overwritten.
    /// This method is used for debugging.
    /// This method returns the number of the associated objectServer or null if an exception was raised.
    /// The associated objectServer numbers are:
    /// Folders = 0
    /// Identities = 1
    /// Objects = 2 
    /// </summary>
    /// <param name="filePath">File name to dump to.</param>
    /// <param name="appendTimeAndSessionId">"True" causes time stamp and session ID to be 
    /// appended before the extension</param>
    public DumpProxyCacheResult DumpProxyCache(string filePath, bool appendTimeAndSessionId)
    {
      Logger.DoLog("DumpProxyCache({0}, {1}) starting...", filePath, appendTimeAndSessionId);
      var result = DumpProxyCacheInternal(filePath, appendTimeAndSessionId, false);
      Logger.DoLog("DumpProxyCache({0}, {1}) returning: {2}", filePath, appendTimeAndSessionId, result);
      return result;
    }

    /// <summary>
    /// Dumps the proxy cache into a defined file. If the file already exists it will be overwritten.
    /// This method is used for debugging.
    /// This method returns the number of the associated objectServer or null if an exception was raised.
    /// The associated objectServer numbers are:
    /// Folders = 0
    /// Identities = 1
    /// Objects = 2 
    /// </summary>
    /// <param name="filePath">File name to dump to.</param>
    /// <param name="appendTimeAndSessionId">"True" causes time stamp and session ID to be 
    /// appended before the extension</param>
    /// <param name="dumpStaticObjectsAsWell">"True" additionally reports aggregated info about the static objects cache</param>
    public DumpProxyCacheResult DumpProxyCache(string filePath, bool appendTimeAndSessionId, bool dumpStaticObjectsAsWell)
    {
      Logger.DoLog("DumpProxyCache({0}, {1}) starting...", filePath, appendTimeAndSessionId);
      var result = DumpProxyCacheInternal(filePath, appendTimeAndSessionId, dumpStaticObjectsAsWell);
      Logger.DoLog("DumpProxyCache({0}, {1}) returning: {2}", filePath, appendTimeAndSessionId, result);
      return result;
    }

    /// <summary>
    /// This method enables or disables a setting in the server.<br />
    /// </summary>
    /// <param name="serverSetting">Server setting to manipulate.
    /// A server setting is one of the DynamicConfiguration
    /// key names defined in the file ContractsConstants.cs
    /// </param>
    /// <param name="bEnable">Set "true" to enable the setting otherwise "false" 
    /// to disable.</param>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
    public void EnableSetting(ServerSetting serverSetting, bool bEnable)
    {
      using (new Log4NetRuntimeContextScope("EnableSetting"))
      {
        try
        {
          CheckDisposed();

          lock (LockObject)
          {
            // The enum value is sent as its underlying int, so the server and client numbering
            // must match.
            this.ExecuteDelegateVoid(this, GetChannel().EnableSetting_Int, (int)serverSetting, bEnable);
          }
        }
        catch (Exception ex)
        {
          Logger.DoLog("Session:EnableSetting({0}, {1}): Got exception!", Logger.LogLevel.Error, ex,
                       serverSetting, bEnable);
          throw;
        }
      }
    }

    public override bool Equals(object obj)
    {
      var sessionObj = obj as Session;
      // Sessions compare equal by SessionId alone, so two sessions that both have a null SessionId
      // are equal.
      if ((sessionObj != null) && (sessionObj.SessionId == SessionId))
      {
        return true;
      }

      return false;
    }

    /// <summary>
    /// Force a garbage collection of the proxy dll.
    /// </summary>
    public void ForceGarbageCollection()
    {
      GC.Collect();
    }

    /// <summary>
    /// Will force the client garbage collection and wait for a maximum of
    /// millisecondsTimeout till a garbage collection has finished.
    /// </summary>
    public void ForceGarbageCollectionWait(int millisecondsTimeout)
    {
      var newArrival = new Thread(ForceGarbageCollectionWorker) { Name = "ForceGarbageCollectionWorker", IsBackground = true };

      newArrival.Start();

      // We wait until thread has really started.
      while (newArrival.ThreadState == System.Threading.ThreadState.Unstarted)
      {
        Thread.Sleep(100);
      }

      // If the worker does not finish within millisecondsTimeout, it is aborted. The following
      // Join has no timeout and waits until the abort completes.
      if (!newArrival.Join(millisecondsTimeout))
      {
        newArrival.Abort();
        newArrival.Join();
      }
    }

    /// <summary>
    /// Returns all valid Resource Ids and the type of object they belong to.
    /// </summary>
    /// <returns>A dictionary with registered resource ids and the type of the server object they belong to.</returns>
    public Dictionary<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType> GetAllValidResourceIds()
    {
      using (new Log4NetRuntimeContextScope("GetAllValidResourceIds"))
      {
        try
        {
          CheckDisposed();
          lock (LockObject)
          {
            var resultsInt = this.ExecuteDelegate(this, GetChannel().GetAllResourceObjectIds_Int);
            // Presized from the server's count. The int keys and values are cast without checking
            // that they are defined enum members, and a duplicate key would throw from Add.
            var result = new Dictionary<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType>(resultsInt.Count);
            foreach (var entry in resultsInt)
            {
              result.Add((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs)entry.Key, (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType)entry.Value);
            }
            return result;
          }
        }
        catch (Exception ex)
        {
          Logger.DoLog("Session:GetAllValidResourceIds(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }

    /// <summary>
    /// Returns child folders all child folders of a given parent folder.
    /// </summary>
    /// <param name="folder">Parent folder to search children for.</param>
    /// <returns>List of child folders.</returns>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
    public List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder> GetChildFolders(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder)
    {
      try
      {
        CheckDisposed();

        if (folder == null)
        {
          throw new ArgumentNullException("folder");
        }

        // Answered from FolderCache with no lock taken here.
        return FolderCache.GetFolders(folder);
      }
      catch (Exception ex)
      {
        // log & rethrow
        Logger.DoLog("Session:GetChildFolders({0}): Got exception!", Logger.LogLevel.Error, ex, folder);
        throw;
      }
    }

    /// <summary>
    /// Direct child folders or all child folders of a given parent folder.
    /// </summary>
    /// <param name="folder">Parent folder to search children for.</param>
    /// <param name="includeSubFolders">If included: get all child folders otherwise: get only direct child folders</param>
    /// <returns></returns>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
    public List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder> GetChildFolders(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder, bool includeSubFolders)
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
        // log & rethrow
        Logger.DoLog("Session:GetChildFolders({0}): Got exception!", Logger.LogLevel.Error, ex, folder);
        throw;
      }
    }

    /// <summary>
    /// Returns all child identities of the given folder
    /// </summary>
    /// <param name="folder">Folder to search child identities for.</param>
    /// <returns>
    /// Returns a list of child identities of the given folder. 
    /// In virtual folders the IdInstancePath property distinguishes the objects
    /// </returns>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
    public List<Identity> GetChildIdentities(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder)
    {
      try
      {
        CheckDisposed();

        if (folder == null)
        {
          throw new ArgumentNullException("folder");
        }

        // Answered from IdentityCache. In virtual folders, several identities can share a name and
        // differ only by IdInstancePath.
        return IdentityCache.GetIdentities(folder, false);
      }
      catch (Exception ex)
      {
        // log & rethrow
        Logger.DoLog("Session:GetChildIdentities({0}): Got exception!", Logger.LogLevel.Error, ex, folder);
        throw;
      }
    }
  }
}
