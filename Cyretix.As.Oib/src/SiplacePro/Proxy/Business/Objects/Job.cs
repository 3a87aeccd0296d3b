using System;
using System.Collections;
using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  [Serializable]
  [Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
  public sealed class Job : Architecture.BaseClasses.ServerObjectBase, Business.Interfaces.IReferableNamedObject, Architecture.Interfaces.IObject, System.Runtime.Serialization.IDeserializationCallback, Architecture.Interfaces.IProxy, Architecture.Interfaces.IUndo
  {
    #region Properties
    /// <summary>
    /// Use this property when passing this object to other methods which receive this object as a parameter.
    /// </summary>
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
    public global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase AsNamedObjectBase
    {
      get
      {
        return this;
      }
    }
    #endregion Properties

    #region Initialize/Dispose/Deserialize
#if !SILVERLIGHT
    void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
    {
      SetSessionInstance(Architecture.Objects.Session.InitializingSessionForDeserialization);
      if (_session != null && IsResourceObject)
      {
        _session.ObjectCache.AddStaticObject(OID_Long, this);
      }
      SetParentsAfterDeserialization();
    }
#endif
    #endregion Initialize/Dispose/Deserialize

    #region Private members
    private Architecture.Collections.ListProxy<RecipeElement> _fieldRecipes;
    private Setup _fieldSetup;
    private System.DateTime _fieldOptDate;
    private Architecture.Collections.DictionaryProxy<Component, ComponentMaxSetupCount> _fieldCompMaxSetupCounts;
    private Inventory _fieldInventory;
    private OptRestrictions _fieldRestriction;
    private Architecture.Collections.DictionaryProxy<int, string> _fieldComments;
    private int _fieldLineControlDownloadSettings;
    private Architecture.Collections.ListProxy<ExternalLink> _fieldExternalLinks;
    private readonly Architecture.Objects.Coupler _fieldSetupId = new Architecture.Objects.Coupler();
    private string _fieldOptimizerID = "";
    private readonly Architecture.Objects.Coupler _fieldInventoryId = new Architecture.Objects.Coupler();
    private readonly Architecture.Objects.Coupler _fieldRestrictionId = new Architecture.Objects.Coupler();
    #endregion Private members

    #region Constructors
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Job(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public Job()
    {
      using (Architecture.Objects.TransactionScope lTransaction = new Architecture.Objects.TransactionScope(SessionInstance))
      {
        int i = 0;
        lock (LockObject)
        {
          while (i < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
              }
              else
              {
                long tempFolderOID = SessionInstance.GetTempFolder(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.Job).OID_Long;
                LoadData(GetChannel().CreateFromFolder_Long(tempFolderOID));
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (System.ServiceModel.CommunicationException comEx)
            {
              Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, comEx, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException socketEx)
            {
              Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
            }
            catch (Exception exc)
            {
              Common.Proxy.Logging.Logger.DoLog("Job(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
              throw;
            }
          }
        }
        lTransaction.Commit();
      }
    }

    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use JobProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public Job(Objects.Folder folder)
    {
      using (Architecture.Objects.TransactionScope lTransaction = new Architecture.Objects.TransactionScope(SessionInstance))
      {
        int i = 0;
        lock (LockObject)
        {
          while (i < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
              }
              else
              {
                LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (System.ServiceModel.CommunicationException comEx)
            {
              Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, comEx, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException socketEx)
            {
              Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
            }
            catch (Exception exc)
            {
              Common.Proxy.Logging.Logger.DoLog("Job(ProxyBiz.Folder folder): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
              throw;
            }
          }
        }
        lTransaction.Commit();
      }
    }

    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Job(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public Job(string strName, string strUserText)
    {
      using (Architecture.Objects.TransactionScope lTransaction = new Architecture.Objects.TransactionScope(SessionInstance))
      {
        int i = 0;
        lock (LockObject)
        {
          while (i < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
              }
              else
              {
                long tempFolderOID = SessionInstance.GetTempFolder(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.Job).OID_Long;
                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(tempFolderOID, strName, strUserText));
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (System.ServiceModel.CommunicationException comEx)
            {
              Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, comEx, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException socketEx)
            {
              Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
            }
            catch (Exception exc)
            {
              Common.Proxy.Logging.Logger.DoLog("Job(string strName,string strUserText): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
              throw;
            }
          }
        }
        lTransaction.Commit();
      }
    }

    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Job(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public Job(Objects.Folder folder, string strName, string strUserText)
    {
      using (Architecture.Objects.TransactionScope lTransaction = new Architecture.Objects.TransactionScope(SessionInstance))
      {
        int i = 0;
        lock (LockObject)
        {
          while (i < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
              }
              else
              {
                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (System.ServiceModel.CommunicationException comEx)
            {
              Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, comEx, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException socketEx)
            {
              Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
            }
            catch (Exception exc)
            {
              Common.Proxy.Logging.Logger.DoLog("Job(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
              throw;
            }
          }
        }
        lTransaction.Commit();
      }
    }

    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Job(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public Job(Objects.Folder folder, string strName)
    {
      using (Architecture.Objects.TransactionScope lTransaction = new Architecture.Objects.TransactionScope(SessionInstance))
      {
        int i = 0;
        lock (LockObject)
        {
          while (i < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
              }
              else
              {
                LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (System.ServiceModel.CommunicationException comEx)
            {
              Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, comEx, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException socketEx)
            {
              Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
            }
            catch (Exception exc)
            {
              Common.Proxy.Logging.Logger.DoLog("Job(ProxyBiz.Folder folder,string strName): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
              throw;
            }
          }
        }
        lTransaction.Commit();
      }
    }

    public Job(Architecture.Objects.Session session)
      : base(session)
    {
      using (Architecture.Objects.TransactionScope lTransaction = new Architecture.Objects.TransactionScope(SessionInstance))
      {
        int i = 0;
        lock (LockObject)
        {
          while (i < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
              }
              else
              {
                long tempFolderOID = SessionInstance.GetTempFolder(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.Job).OID_Long;
                LoadData(GetChannel().CreateFromFolder_Long(tempFolderOID));
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (System.ServiceModel.CommunicationException comEx)
            {
              Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, comEx, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException socketEx)
            {
              Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
            }
            catch (Exception exc)
            {
              Common.Proxy.Logging.Logger.DoLog("Job(ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
              throw;
            }
          }
        }
        lTransaction.Commit();
      }
    }

    public Job(Objects.Folder folder, Architecture.Objects.Session session)
      : base(session)
    {
      using (Architecture.Objects.TransactionScope lTransaction = new Architecture.Objects.TransactionScope(SessionInstance))
      {
        int i = 0;
        lock (LockObject)
        {
          while (i < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
              }
              else
              {
                LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (System.ServiceModel.CommunicationException comEx)
            {
              Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, comEx, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException socketEx)
            {
              Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
            }
            catch (Exception exc)
            {
              Common.Proxy.Logging.Logger.DoLog("Job(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
              throw;
            }
          }
        }
        lTransaction.Commit();
      }
    }

    public Job(string strName, string strUserText, Architecture.Objects.Session session)
      : base(session)
    {
      using (Architecture.Objects.TransactionScope lTransaction = new Architecture.Objects.TransactionScope(SessionInstance))
      {
        int i = 0;
        lock (LockObject)
        {
          while (i < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
              }
              else
              {
                long tempFolderOID = SessionInstance.GetTempFolder(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.Job).OID_Long;
                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(tempFolderOID, strName, strUserText));
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (System.ServiceModel.CommunicationException comEx)
            {
              Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, comEx, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException socketEx)
            {
              Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
            }
            catch (Exception exc)
            {
              Common.Proxy.Logging.Logger.DoLog("Job(string strName,string strUserText, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
              throw;
            }
          }
        }
        lTransaction.Commit();
      }
    }

    public Job(Objects.Folder folder, string strName, string strUserText, Architecture.Objects.Session session)
      : base(session)
    {
      using (Architecture.Objects.TransactionScope lTransaction = new Architecture.Objects.TransactionScope(SessionInstance))
      {
        int i = 0;
        lock (LockObject)
        {
          while (i < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
              }
              else
              {
                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (System.ServiceModel.CommunicationException comEx)
            {
              Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, comEx, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException socketEx)
            {
              Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
            }
            catch (Exception exc)
            {
              Common.Proxy.Logging.Logger.DoLog("Job(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
              throw;
            }
          }
        }
        lTransaction.Commit();
      }
    }

    public Job(Objects.Folder folder, string strName, Architecture.Objects.Session session)
      : base(session)
    {
      using (Architecture.Objects.TransactionScope lTransaction = new Architecture.Objects.TransactionScope(SessionInstance))
      {
        int i = 0;
        lock (LockObject)
        {
          while (i < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
              }
              else
              {
                LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (System.ServiceModel.CommunicationException comEx)
            {
              Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, comEx, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException socketEx)
            {
              Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
            }
            catch (Exception exc)
            {
              Common.Proxy.Logging.Logger.DoLog("Job(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
              throw;
            }
          }
        }
        lTransaction.Commit();
      }
    }

    /// <summary>
    /// Constructor needed for the framework internal handling of objects.
    /// </summary>
    internal Job(long nOid, Architecture.Objects.Session session)
      : base(session)
    {
      Load(nOid);
    }

    /// <summary>
    /// Constructor needed for the framework internal handling of objects.
    /// </summary>
    internal Job(string strPath, Architecture.Objects.Session session)
      : base(session)
    {
      Load(strPath);
    }

    /// <summary>
    /// Constructor needed for the framework internal handling of objects.
    /// </summary>
    internal Job(Contracts.Data.Business.Objects.Job data, Architecture.Objects.Session session)
      : base(session)
    {
      LoadData(data);
    }

    /// <summary>
    /// Constructor needed for the framework internal handling of objects.
    /// </summary>
    internal Job(Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Architecture.Objects.Session session)
      : base(session)
    {
      LoadData((Contracts.Data.Business.Objects.Job)data);
    }
    #endregion Constructors

    #region Internal methods

    /// <summary>
    /// Internal method used for Lookups. Retrieves the specified IDs of objects from memory or as efficently as possible from the server.
    /// </summary>
    /// <param name="idsOfObjects">List of IDs of objects.</param>
    internal static System.Collections.Generic.Dictionary<long, Architecture.BaseClasses.NamedObjectBase> LoadObjects(System.Collections.Generic.List<long> idsOfObjects, Architecture.Objects.Session session)
    {
      System.Collections.Generic.Dictionary<long, Architecture.BaseClasses.NamedObjectBase> newObjects = new System.Collections.Generic.Dictionary<long, Architecture.BaseClasses.NamedObjectBase>(idsOfObjects.Count);
      System.Collections.Generic.Dictionary<long, Contracts.Data.Business.Objects.Job> data = null;
      // Find objects that are already loaded into the object store and keep them in a dictionary with their IDs. Then remove these IDs from the ID list.
      for (int i = 0; i < idsOfObjects.Count; ++i)
      {
        Job foundObject = session.ObjectCache.GetServerObject(idsOfObjects[i]) as Job;
        if (foundObject != null)
        {
          newObjects.Add(idsOfObjects[i], foundObject);
        }
      }
      foreach (var newObject in newObjects)
      {
        idsOfObjects.Remove(newObject.Key);
      }
      // If all objects were found and returned previously, get out now.
      if (idsOfObjects.Count == 0)
      {
        return newObjects;
      }

      // At this point, there are still IDs left to be fetched from the server.
      int i_error = 0;
      while (i_error < session.MaxNumberOfRetryAttempts)
      {
        try
        {
          if (!session.IsServiceAlive && !session.IsInitializing)
          {
            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(session, ref i_error);
          }
          else
          {
            // Ask the adapter to fetch all of them as efficiently as it is able.
            data = Architecture.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.IJob>("IJob", session).LoadMultiple(idsOfObjects);
            session.IsServiceAlive = true;
            break;
          }
        }
        catch (System.ServiceModel.CommunicationException comEx)
        {
          Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i_error, comEx, session);
        }
        catch (System.Net.Sockets.SocketException socketEx)
        {
          Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i_error, socketEx, session);
        }
        catch (Exception exc)
        {
          Common.Proxy.Logging.Logger.DoLog("Job.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
          throw;
        }
      }
      if (data != null)
      {
        // Go through the new objects that have just been fetched and put them into the object store. Add them to the dictionary.
        foreach (var newData in data)
        {
          if (newData.Value != null)
          {
            Job newObject = new Objects.Job(newData.Value, session);
            newObjects.Add(newData.Key, newObject);
          }
        }
      }
      return newObjects;
    }

    /// <summary>
    /// Method to load data from server with specified OID.
    /// </summary>
    private void Load(long nOid)
    {
      int i = 0;
      lock (LockObject)
      {
        while (i < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
            }
            else
            {
              LoadData(GetChannel().LoadNi_Long(nOid));
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }
          catch (System.ServiceModel.CommunicationException comEx)
          {
            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, comEx, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException socketEx)
          {
            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
          }
          catch (Exception exc)
          {
            Common.Proxy.Logging.Logger.DoLog("Job.Load(int nOid): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
            throw;
          }
        }
      }
    }

    /// <summary>
    /// Method to load data from server with specified path. 
    /// </summary>
    private void Load(string strPath)
    {
      int i = 0;
      lock (LockObject)
      {
        while (i < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
            }
            else
            {
              LoadData(GetChannel().LoadNi(strPath));
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }
          catch (System.ServiceModel.CommunicationException comEx)
          {
            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, comEx, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException socketEx)
          {
            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
          }
          catch (Exception exc)
          {
            Common.Proxy.Logging.Logger.DoLog("Job.Load(string strPath): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
            throw;
          }
        }
      }
    }

    /// <summary>
    /// Re-assigns data via the base class.
    /// </summary>
    internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
    {
      Contracts.Data.Business.Objects.Job subTypedData = data as Contracts.Data.Business.Objects.Job;
      if (subTypedData != null)
      {
        LoadData(subTypedData);
      }
    }
    internal void LoadData(Contracts.Data.Business.Objects.Job data)
    {
      lock (LockObject)
      {
        Common.Proxy.Logging.Logger.DoLog("Loading Job with OID: {0}", data.OID_Long);
        if (IsLoaded && IsResourceObject)
        {
          return;
        }
        IsLoaded = false;
        if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}

				SetOid(data.OID_Long);
        base.LoadData(data);
        SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
        _fieldOptimizerID = data.OptimizerID;
        _fieldOptDate = data.OptDate;
        _fieldLineControlDownloadSettings = data.LineControlDownloadSettings;
        #region m_spRecipes
        if (_fieldRecipes == null)
        {
          if (IsResourceObject)
          {
            _fieldRecipes = new Architecture.Collections.ListProxy<RecipeElement>(SessionInstance, this, false, false);
          }
          else
          {
            _fieldRecipes = new Architecture.Collections.ListProxy<RecipeElement>(SessionInstance, this, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Job_m_spRecipes, false, false);
            _fieldRecipes.ListAdding += new Architecture.Collections.ListChangeEvent(OnRecipesAdding);
            _fieldRecipes.ListRemoving += new Architecture.Collections.ListChangeEvent(OnRecipesRemoving);
            _fieldRecipes.ListClearing += new Architecture.Collections.ListChangeEvent(OnRecipesClearing);
            _fieldRecipes.ListSwapping += new Architecture.Collections.ListChangeEvent(OnRecipesSwapping);
            _fieldRecipes.ListMoving += new Architecture.Collections.ListChangeEvent(OnRecipesMoving);
          }
          if (data.Recipes != null)
          {
						foreach (var item in data.Recipes)
						{
							RecipeElement v = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.RecipeElement, RecipeElement>(SessionInstance, item, _fieldRecipes, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Job_m_spRecipes, false);
							_fieldRecipes.AddInternal(v, -1);
						}
					}
				}
        else if (data.Recipes != null)
        {
          System.Collections.Generic.Dictionary<long, RecipeElement> itemsToBeUpdated = Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects(_fieldRecipes, data.Recipes);
          System.Collections.Generic.List<RecipeElement> allItems = new System.Collections.Generic.List<RecipeElement>(data.Recipes.Count);
          int j = 0;
          foreach (var item in data.Recipes)
          {
            RecipeElement o = null;
            if (itemsToBeUpdated.ContainsKey(j))
            {
              o = itemsToBeUpdated[j];
              o.LoadData(item);
            }
            else
            {
              o = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.RecipeElement, RecipeElement>(SessionInstance, item, _fieldRecipes, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Job_m_spRecipes, false);
            }

            allItems.Add(o);
            ++j;
          }
          _fieldRecipes.SyncInternal(allItems);
        }
        else
        {
          _fieldRecipes.ClearInternal();
        }
        #endregion
        #region m_spSetup
        _fieldSetupId.SetOID(data.Setup_Long, SessionInstance);
        _fieldSetup = null;
        #endregion
        #region m_spCompMaxSetupCounts
        if (_fieldCompMaxSetupCounts == null)
        {
          System.Collections.Generic.List<bool> l = new System.Collections.Generic.List<bool>();
          l.Add(false);
          if (IsResourceObject)
          {
            _fieldCompMaxSetupCounts = new Architecture.Collections.DictionaryProxy<Component, ComponentMaxSetupCount>(SessionInstance, this, false, l);
          }
          else
          {
            _fieldCompMaxSetupCounts = new Architecture.Collections.DictionaryProxy<Component, ComponentMaxSetupCount>(SessionInstance, this, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Job_m_spCompMaxSetupCounts, false, l);
            _fieldCompMaxSetupCounts.DictionaryAdding += new Architecture.Collections.DictionaryChangeEvent(OnCompMaxSetupCountsAdding);
            _fieldCompMaxSetupCounts.DictionaryRemoving += new Architecture.Collections.DictionaryChangeEvent(OnCompMaxSetupCountsRemoving);
            _fieldCompMaxSetupCounts.DictionaryClearing += new Architecture.Collections.DictionaryChangeEvent(OnCompMaxSetupCountsClearing);
          }
          if (data.CompMaxSetupCounts != null)
          {
            foreach (var i in data.CompMaxSetupCounts)
            {
              Contracts.Data.Business.Objects.Component m = i.Key;
              Component v = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer<Contracts.Data.Business.Objects.Component, Component>(SessionInstance, m);
              Contracts.Data.Business.Objects.ComponentMaxSetupCount p = i.Value;
              ComponentMaxSetupCount o = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ComponentMaxSetupCount, ComponentMaxSetupCount>(SessionInstance, p, _fieldCompMaxSetupCounts, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Job_m_spCompMaxSetupCounts, false);
              if (v != null)
              {
                _fieldCompMaxSetupCounts.AddInternal(v, o, -1);
              }
            }
          }
        }
        else
        {
          if (data.CompMaxSetupCounts != null)
          {
            System.Collections.Generic.List<Component> keysToBeRemoved = Architecture.Collections.CollectionHelper.GetItemsToBeRemoved<Contracts.Data.Business.Objects.Component, Contracts.Data.Business.Objects.ComponentMaxSetupCount, Component, ComponentMaxSetupCount>(ref _fieldCompMaxSetupCounts, data.CompMaxSetupCounts);
            foreach (var i in data.CompMaxSetupCounts)
            {
              Contracts.Data.Business.Objects.Component m = i.Key;
              Component v = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer<Contracts.Data.Business.Objects.Component, Component>(SessionInstance, m);
              Contracts.Data.Business.Objects.ComponentMaxSetupCount p = i.Value;
              ComponentMaxSetupCount o = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ComponentMaxSetupCount, ComponentMaxSetupCount>(SessionInstance, p, _fieldCompMaxSetupCounts, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Job_m_spCompMaxSetupCounts, false);

              if (v != null)
              {
                // If the key already exists but holds a different instance,
                // the old entry is removed and the new one is put into the dictionary.
                bool tmpContainsOid = _fieldCompMaxSetupCounts.ContainsKey(v);

                if (tmpContainsOid && (o != _fieldCompMaxSetupCounts[v]))
                {
                  _fieldCompMaxSetupCounts.RemoveInternal(v);
                  _fieldCompMaxSetupCounts.AddInternal(v, o, -1);
                }
                else if (!tmpContainsOid)
                {
                  _fieldCompMaxSetupCounts.AddInternal(v, o, -1);
                }
              }
            }
            foreach (var comp in keysToBeRemoved)
            {
              _fieldCompMaxSetupCounts.RemoveInternal(comp);
            }
          }
          else
          {
            _fieldCompMaxSetupCounts.ClearInternal();
          }
        }
        #endregion
        #region m_spInventory
        _fieldInventoryId.SetOID(data.Inventory_Long, SessionInstance);
        _fieldInventory = null;
        #endregion
        #region m_spRestriction
        _fieldRestrictionId.SetOID(data.Restriction_Long, SessionInstance);
        _fieldRestriction = null;
        #endregion
        #region m_spComments
        if (_fieldComments == null)
        {
          System.Collections.Generic.List<bool> l = new System.Collections.Generic.List<bool>();
          l.Add(false);
          if (IsResourceObject)
          {
            _fieldComments = new Architecture.Collections.DictionaryProxy<int, string>(SessionInstance, this, false, l);
          }
          else
          {
            _fieldComments = new Architecture.Collections.DictionaryProxy<int, string>(SessionInstance, this, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Job_m_spComments, false, l);
            _fieldComments.DictionaryAdding += new Architecture.Collections.DictionaryChangeEvent(OnCommentsAdding);
            _fieldComments.DictionaryRemoving += new Architecture.Collections.DictionaryChangeEvent(OnCommentsRemoving);
            _fieldComments.DictionaryClearing += new Architecture.Collections.DictionaryChangeEvent(OnCommentsClearing);
          }
          if (data.Comments_CR_Long != null)
          {
            foreach (var comment in data.Comments_CR_Long)
            {
              int key = comment.Key;
              System.Collections.Generic.KeyValuePair<long, string> value = comment.Value;
              string text = value.Value;
              value = comment.Value;
              long recordId = value.Key;
              _fieldComments.AddInternal(key, text, recordId);
            }
          }
        }
        else
        {
          if (data.Comments_CR_Long != null)
          {
            System.Collections.Generic.List<int> itemListToBeRemoved = Architecture.Collections.CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref _fieldComments, data.Comments_CR_Long);
            foreach (var comment in data.Comments_CR_Long)
            {
              int key = comment.Key;
              System.Collections.Generic.KeyValuePair<long, string> value = comment.Value;
              string text = value.Value;
              value = comment.Value;
              long recordId = value.Key;
              if (!_fieldComments.ContainsCollectionRecord(key, recordId))
              {
                if (_fieldComments.ContainsKey(key))
                {
                  _fieldComments.RemoveInternal(key);
                  // We removed the old item without the Collection record, therefore we do not have to try to remove it again in the RemoveRange
                  // Remove it from the removal range list.
                  itemListToBeRemoved.Remove(key);
                }
                _fieldComments.AddInternal(key, text, recordId);
              }
            }
            foreach (var id in itemListToBeRemoved)
            {
              _fieldComments.RemoveInternal(id);
            }
          }
          else
          {
            _fieldComments.ClearInternal();
          }
        }
        #endregion
        #region m_spExternalLinks
        if (_fieldExternalLinks == null)
        {
          if (IsResourceObject)
          {
            _fieldExternalLinks = new Architecture.Collections.ListProxy<ExternalLink>(SessionInstance, this, false, false);
          }
          else
          {
            _fieldExternalLinks = new Architecture.Collections.ListProxy<ExternalLink>(SessionInstance, this, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Job_m_spExternalLinks, false, false);
            _fieldExternalLinks.ListAdding += new Architecture.Collections.ListChangeEvent(OnExternalLinksAdding);
            _fieldExternalLinks.ListRemoving += new Architecture.Collections.ListChangeEvent(OnExternalLinksRemoving);
            _fieldExternalLinks.ListClearing += new Architecture.Collections.ListChangeEvent(OnExternalLinksClearing);
            _fieldExternalLinks.ListSwapping += new Architecture.Collections.ListChangeEvent(OnExternalLinksSwapping);
            _fieldExternalLinks.ListMoving += new Architecture.Collections.ListChangeEvent(OnExternalLinksMoving);
          }
          if (data.ExternalLinks != null)
          {
						foreach (var item in data.ExternalLinks)
						{
							ExternalLink v = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Job_m_spExternalLinks, false);
							_fieldExternalLinks.AddInternal(v, -1);
						}
					}
				}
        else if (data.ExternalLinks != null)
        {
          System.Collections.Generic.Dictionary<long, ExternalLink> itemsToBeUpdated = Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);
          System.Collections.Generic.List<ExternalLink> allItems = new System.Collections.Generic.List<ExternalLink>(data.ExternalLinks.Count);
          int j = 0;
          foreach (var item in data.ExternalLinks)
          {
            ExternalLink o = null;
            if (itemsToBeUpdated.ContainsKey(j))
            {
              o = itemsToBeUpdated[j];
              o.LoadData(item);
            }
            else
            {
              o = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Job_m_spExternalLinks, false);
            }

            allItems.Add(o);
            ++j;
          }
          _fieldExternalLinks.SyncInternal(allItems);
        }
        else
        {
          _fieldExternalLinks.ClearInternal();
        }
        #endregion
        UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.Job);
        OnLoadDataComplete(data);
        IsLoaded = true;
      }
    }

    /// <summary>
    /// Reloads the object and all referenced objects after reconnecting to a new server.
    /// </summary>
    internal override void ReloadInitialize()
    {
      try
      {
        lock (LockObject)
        {
          var newData = GetChannel().LoadNi_Long(OID_Long);
          LoadData(newData);
          SessionInstance.IsServiceAlive = true;
        }
      }
      catch (Exception exc)
      {
        Common.Proxy.Logging.Logger.DoLog("Job.ReloadInitialize(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
        throw;
      }
    }

    /// <summary>
    /// Reloads the object and all referenced objects from the server. Use this method to explicitely refresh the content of this proxy object.
    /// </summary>
    public override void Reload()
    {
      int i = 0;
      lock (LockObject)
      {
        while (i < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
            }
            else
            {
              var newData = GetChannel().LoadNi_Long(OID_Long);
              LoadData(newData);
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }
          catch (System.ServiceModel.CommunicationException comEx)
          {
            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, comEx, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException socketEx)
          {
            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
          }
          catch (Exception exc)
          {
            Common.Proxy.Logging.Logger.DoLog("Job.Reload(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
            throw;
          }
        }
      }
    }

    private long OnRecipesAdding(object sender, Architecture.Collections.ListChangeArgs args)
    {
      long parentOID = -1;
      using (Architecture.Objects.TransactionScope lTransaction = new Architecture.Objects.TransactionScope(SessionInstance))
      {
        ValidateObjectSessionInstances(args.Item);
        lock (LockObject)
        {
          GetChannel().RecipesAdd_Long(OID_Long, ((RecipeElement)args.Item).OID_Long);
        }
        lTransaction.Commit();
      }
      return parentOID;
    }

    private long OnRecipesRemoving(object sender, Architecture.Collections.ListChangeArgs args)
    {
      long parentOID = -1;
      using (Architecture.Objects.TransactionScope lTransaction = new Architecture.Objects.TransactionScope(SessionInstance))
      {
        lock (LockObject)
        {
          GetChannel().RecipesRemove_Long(OID_Long, this.Recipes.IndexOf((RecipeElement) args.Item));
        }
        lTransaction.Commit();
      }
      return parentOID;
    }

    private long OnRecipesClearing(object sender, Architecture.Collections.ListChangeArgs args)
    {
      long parentOID = -1;
      using (Architecture.Objects.TransactionScope lTransaction = new Architecture.Objects.TransactionScope(SessionInstance))
      {
        lock (LockObject)
        {
          GetChannel().RecipesClear_Long(OID_Long);
        }
        lTransaction.Commit();
      }
      return parentOID;
    }

    private long OnRecipesSwapping(object sender, Architecture.Collections.ListChangeArgs args)
    {
      long parentOID = -1;
      using (Architecture.Objects.TransactionScope lTransaction = new Architecture.Objects.TransactionScope(SessionInstance))
      {
        lock (LockObject)
        {
          GetChannel().RecipesSwap_Long(OID_Long, args.Value1, args.Value2);
        }
        lTransaction.Commit();
      }
      return parentOID;
    }

    private long OnRecipesMoving(object sender, Architecture.Collections.ListChangeArgs args)
    {
      long parentOID = -1;
      using (Architecture.Objects.TransactionScope lTransaction = new Architecture.Objects.TransactionScope(SessionInstance))
      {
        lock (LockObject)
        {
          GetChannel().RecipesMove_Long(OID_Long, args.Value1, args.Value2);
        }
        lTransaction.Commit();
      }
      return parentOID;
    }

    private long OnCompMaxSetupCountsAdding(object sender, Architecture.Collections.DictionaryChangeArgs args)
    {
      long parentOID = -1;
      using (Architecture.Objects.TransactionScope lTransaction = new Architecture.Objects.TransactionScope(SessionInstance))
      {
        ValidateObjectSessionInstances(args.Key);
        ValidateObjectSessionInstances(args.Value);
        lock (LockObject)
        {
          GetChannel().CompMaxSetupCountsAdd_Long(OID_Long, ((Component)args.Key).OID_Long, ((ComponentMaxSetupCount)args.Value).OID_Long);
        }
        lTransaction.Commit();
      }
      return parentOID;
    }

    private long OnCompMaxSetupCountsRemoving(object sender, Architecture.Collections.DictionaryChangeArgs args)
    {
      long parentOID = -1;
      using (Architecture.Objects.TransactionScope lTransaction = new Architecture.Objects.TransactionScope(SessionInstance))
      {
        lock (LockObject)
        {
          GetChannel().CompMaxSetupCountsRemove_Long(OID_Long, ((Component)args.Key).OID_Long);
        }
        lTransaction.Commit();
      }
      return parentOID;
    }

    private long OnCompMaxSetupCountsClearing(object sender, Architecture.Collections.DictionaryChangeArgs args)
    {
      long parentOID = -1;
      using (Architecture.Objects.TransactionScope lTransaction = new Architecture.Objects.TransactionScope(SessionInstance))
      {
        lock (LockObject)
        {
          GetChannel().CompMaxSetupCountsClear_Long(OID_Long);
        }
        lTransaction.Commit();
      }
      return parentOID;
    }

    private long OnCommentsAdding(object sender, Architecture.Collections.DictionaryChangeArgs args)
    {
      long parentOID = -1;
      using (Architecture.Objects.TransactionScope lTransaction = new Architecture.Objects.TransactionScope(SessionInstance))
      {
        lock (LockObject)
        {
          parentOID = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
        }
        lTransaction.Commit();
      }
      return parentOID;
    }

    private long OnCommentsRemoving(object sender, Architecture.Collections.DictionaryChangeArgs args)
    {
      long parentOID = -1;
      using (Architecture.Objects.TransactionScope lTransaction = new Architecture.Objects.TransactionScope(SessionInstance))
      {
        lock (LockObject)
        {
          GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
        }
        lTransaction.Commit();
      }
      return parentOID;
    }

    private long OnCommentsClearing(object sender, Architecture.Collections.DictionaryChangeArgs args)
    {
      long parentOID = -1;
      using (Architecture.Objects.TransactionScope lTransaction = new Architecture.Objects.TransactionScope(SessionInstance))
      {
        lock (LockObject)
        {
          GetChannel().CommentsClear_Long(OID_Long);
        }
        lTransaction.Commit();
      }
      return parentOID;
    }

    private long OnExternalLinksAdding(object sender, Architecture.Collections.ListChangeArgs args)
    {
      long parentOID = -1;
      using (Architecture.Objects.TransactionScope lTransaction = new Architecture.Objects.TransactionScope(SessionInstance))
      {
        ValidateObjectSessionInstances(args.Item);
        lock (LockObject)
        {
          GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
        }
        lTransaction.Commit();
      }
      return parentOID;
    }

    private long OnExternalLinksRemoving(object sender, Architecture.Collections.ListChangeArgs args)
    {
      long parentOID = -1;
      using (Architecture.Objects.TransactionScope lTransaction = new Architecture.Objects.TransactionScope(SessionInstance))
      {
        lock (LockObject)
        {
          GetChannel().ExternalLinksRemove_Long(OID_Long, this.ExternalLinks.IndexOf((ExternalLink) args.Item));
        }
        lTransaction.Commit();
      }
      return parentOID;
    }

    private long OnExternalLinksClearing(object sender, Architecture.Collections.ListChangeArgs args)
    {
      long parentOID = -1;
      using (Architecture.Objects.TransactionScope lTransaction = new Architecture.Objects.TransactionScope(SessionInstance))
      {
        lock (LockObject)
        {
          GetChannel().ExternalLinksClear_Long(OID_Long);
        }
        lTransaction.Commit();
      }
      return parentOID;
    }

    private long OnExternalLinksSwapping(object sender, Architecture.Collections.ListChangeArgs args)
    {
      long parentOID = -1;
      using (Architecture.Objects.TransactionScope lTransaction = new Architecture.Objects.TransactionScope(SessionInstance))
      {
        lock (LockObject)
        {
          GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
        }
        lTransaction.Commit();
      }
      return parentOID;
    }

    private long OnExternalLinksMoving(object sender, Architecture.Collections.ListChangeArgs args)
    {
      long parentOID = -1;
      using (Architecture.Objects.TransactionScope lTransaction = new Architecture.Objects.TransactionScope(SessionInstance))
      {
        lock (LockObject)
        {
          GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
        }
        lTransaction.Commit();
      }
      return parentOID;
    }
    #endregion Internal methods

    #region Model

    [Proxy.Architecture.Attributes.Documentation("Contains a list of recipes in a Job.")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("RecipeElement", global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.RecipeCollection_Token1)]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
    public Architecture.Collections.ListProxy<RecipeElement> Recipes
    {
      get
      {
        return _fieldRecipes;
      }
    }

    [Proxy.Architecture.Attributes.Documentation("Links to relevant Setup object, which describes the equipment needed to produce boards in a job.  " +
                                       "Use this type of link to maintain a live connection to a Setup." +
                                       "Note: The 'Start' Setup object, associated with a Job, is an object from which an optimizer reads the configuration information about equipment " +
                                       "available to produce a board or boards based on the stations in the line.  The Result Setup, associated with a " +
                                       "Recipe, is the object to which an optimizer writes optimized equipment configuration information.")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    [System.ComponentModel.DefaultValue(null)]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
    public Setup Setup
    {
      get
      {
        try
        {
          if (_fieldSetup == null && _fieldSetupId.IsLoaded)
          {
            _fieldSetup = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldSetupId);
          }
          return _fieldSetup;
        }
        catch (Exception exc)
        {
          Common.Proxy.Logging.Logger.DoLog("Job:ProxyBiz.Setup Setup: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
          throw;
        }
      }
      set
      {
        if ((_fieldSetup != null && _fieldSetup.Equals(value)) || (!_fieldSetupId.IsLoaded && value == null))
        {
          return;
        }
        ValidateObjectSessionInstances(value);
        using (Architecture.Objects.TransactionScope lTransaction = new Architecture.Objects.TransactionScope(SessionInstance))
        {
          int i = 0;
          lock (LockObject)
          {
            while (i < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                }
                else
                {
                  if (value != null)
                  {
                    GetChannel().set_SetupRef_Long(OID_Long, value.OID_Long);
                    _fieldSetupId.SetOID(value.OID_Long, SessionInstance);
                    RollbackManager.Set(_fieldSetup, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Job_SetupRef, this);
                    _fieldSetup = value;
                  }
                  else
                  {
                    GetChannel().set_Setup_Long(OID_Long, null);
                    _fieldSetupId.SetOID(0, SessionInstance);
                    RollbackManager.Set(_fieldSetup, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Job_SetupRef, this);
                    _fieldSetup = null;
                  }
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (System.ServiceModel.CommunicationException comEx)
              {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, comEx, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException socketEx)
              {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
              }
              catch (Exception exc)
              {
                Common.Proxy.Logging.Logger.DoLog("Job:ProxyBiz.Setup Setup: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
              }
            }
          }
          lTransaction.Commit();
        }
      }
    }

    [Proxy.Architecture.Attributes.RangeValue(50)]
    [System.ComponentModel.DefaultValue("")]
    [Proxy.Architecture.Attributes.Documentation("Optimizer name (e.g., Siemens, Fabmaster) retrieved from the OptParamCollection.")]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
    public string OptimizerID
    {
      get
      {
        return _fieldOptimizerID;
      }
      set
      {
        if (_fieldOptimizerID.Equals(value))
        {
          return;
        }
        using (Architecture.Objects.TransactionScope lTransaction = new Architecture.Objects.TransactionScope(SessionInstance))
        {
          int i = 0;
          lock (LockObject)
          {
            while (i < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                }
                else
                {
                  GetChannel().set_OptimizerID_Long(OID_Long, value);
                  RollbackManager.Set(_fieldOptimizerID, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Job_OptimizerID, this);
                  _fieldOptimizerID = value;
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (System.ServiceModel.CommunicationException comEx)
              {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, comEx, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException socketEx)
              {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
              }
              catch (Exception exc)
              {
                Common.Proxy.Logging.Logger.DoLog("Job:string OptimizerID: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
              }
            }
          }
          lTransaction.Commit();
        }
      }
    }

    [Proxy.Architecture.Attributes.Documentation("Timestamp indicating when optimization was performed. Default: 0.")]
    [System.ComponentModel.DefaultValue(null)]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
    public DateTime OptDate
    {
      get
      {
        return _fieldOptDate;
      }
      set
      {
        if (_fieldOptDate.Equals(value))
        {
          return;
        }
        using (Architecture.Objects.TransactionScope lTransaction = new Architecture.Objects.TransactionScope(SessionInstance))
        {
          int i = 0;
          lock (LockObject)
          {
            while (i < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                }
                else
                {
                  GetChannel().set_OptDate_Long(OID_Long, value);
                  RollbackManager.Set(_fieldOptDate, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Job_OptDate, this);
                  _fieldOptDate = value;
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (System.ServiceModel.CommunicationException comEx)
              {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, comEx, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException socketEx)
              {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
              }
              catch (Exception exc)
              {
                Common.Proxy.Logging.Logger.DoLog("Job:System.DateTime OptDate: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
              }
            }
          }
          lTransaction.Commit();
        }
      }
    }

    [Proxy.Architecture.Attributes.Documentation("Link to associated Component Max Setup Counts")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("Component", global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.ServerObject, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CompMaxSetupCountCollection_Token1)]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("ComponentMaxSetupCount", global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CompMaxSetupCountCollection_Token2)]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
    public Architecture.Collections.DictionaryProxy<Component, ComponentMaxSetupCount> CompMaxSetupCounts
    {
      get
      {
        return _fieldCompMaxSetupCounts;
      }
    }

    [Proxy.Architecture.Attributes.Documentation("Inventory")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    [System.ComponentModel.DefaultValue(null)]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
    public Inventory Inventory
    {
      get
      {
        try
        {
          if (_fieldInventory == null && _fieldInventoryId.IsLoaded)
          {
            _fieldInventory = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Inventory>(SessionInstance, _fieldInventoryId);
          }
          return _fieldInventory;
        }
        catch (Exception exc)
        {
          Common.Proxy.Logging.Logger.DoLog("Job:ProxyBiz.Inventory Inventory: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
          throw;
        }
      }
      set
      {
        if ((_fieldInventory != null && _fieldInventory.Equals(value)) || (!_fieldInventoryId.IsLoaded && value == null))
        {
          return;
        }
        ValidateObjectSessionInstances(value);
        using (Architecture.Objects.TransactionScope lTransaction = new Architecture.Objects.TransactionScope(SessionInstance))
        {
          int i = 0;
          lock (LockObject)
          {
            while (i < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                }
                else
                {
                  if (value != null)
                  {
                    GetChannel().set_InventoryRef_Long(OID_Long, value.OID_Long);
                    _fieldInventoryId.SetOID(value.OID_Long, SessionInstance);
                    RollbackManager.Set(_fieldInventory, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Job_InventoryRef, this);
                    _fieldInventory = value;
                  }
                  else
                  {
                    GetChannel().set_Inventory_Long(OID_Long, null);
                    _fieldInventoryId.SetOID(0, SessionInstance);
                    RollbackManager.Set(_fieldInventory, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Job_InventoryRef, this);
                    _fieldInventory = null;
                  }
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (System.ServiceModel.CommunicationException comEx)
              {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, comEx, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException socketEx)
              {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
              }
              catch (Exception exc)
              {
                Common.Proxy.Logging.Logger.DoLog("Job:ProxyBiz.Inventory Inventory: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
              }
            }
          }
          lTransaction.Commit();
        }
      }
    }

    [Proxy.Architecture.Attributes.Documentation("Restriction object containing all the Restricition rules.")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    [System.ComponentModel.DefaultValue(null)]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
    public OptRestrictions Restriction
    {
      get
      {
        try
        {
          if (_fieldRestriction == null && _fieldRestrictionId.IsLoaded)
          {
            _fieldRestriction = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<OptRestrictions>(SessionInstance, _fieldRestrictionId);
          }
          return _fieldRestriction;
        }
        catch (Exception exc)
        {
          Common.Proxy.Logging.Logger.DoLog("Job:ProxyBiz.OptRestrictions Restriction: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
          throw;
        }
      }
      set
      {
        if ((_fieldRestriction != null && _fieldRestriction.Equals(value)) || (!_fieldRestrictionId.IsLoaded && value == null))
        {
          return;
        }
        ValidateObjectSessionInstances(value);
        using (Architecture.Objects.TransactionScope lTransaction = new Architecture.Objects.TransactionScope(SessionInstance))
        {
          int i = 0;
          lock (LockObject)
          {
            while (i < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                }
                else
                {
                  if (value != null)
                  {
                    GetChannel().set_RestrictionRef_Long(OID_Long, value.OID_Long);
                    _fieldRestrictionId.SetOID(value.OID_Long, SessionInstance);
                    RollbackManager.Set(_fieldRestriction, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Job_RestrictionRef, this);
                    _fieldRestriction = value;
                  }
                  else
                  {
                    GetChannel().set_Restriction_Long(OID_Long, null);
                    _fieldRestrictionId.SetOID(0, SessionInstance);
                    RollbackManager.Set(_fieldRestriction, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Job_RestrictionRef, this);
                    _fieldRestriction = null;
                  }
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (System.ServiceModel.CommunicationException comEx)
              {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, comEx, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException socketEx)
              {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
              }
              catch (Exception exc)
              {
                Common.Proxy.Logging.Logger.DoLog("Job:ProxyBiz.OptRestrictions Restriction: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
              }
            }
          }
          lTransaction.Commit();
        }
      }
    }

    [Proxy.Architecture.Attributes.Documentation("Comments")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("int", global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Int, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CommentCollection_Token1)]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("string", global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.String, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CommentCollection_Token2)]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
    public Architecture.Collections.DictionaryProxy<int, string> Comments
    {
      get
      {
        return _fieldComments;
      }
    }

    [System.ComponentModel.DefaultValue(0)]
    [Proxy.Architecture.Attributes.Documentation("Bit wise coded download settings (DownloadSetting) which is used in line control.")]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
    public int LineControlDownloadSettings
    {
      get
      {
        return _fieldLineControlDownloadSettings;
      }
      set
      {
        if (_fieldLineControlDownloadSettings.Equals(value))
        {
          return;
        }
        using (Architecture.Objects.TransactionScope lTransaction = new Architecture.Objects.TransactionScope(SessionInstance))
        {
          int i = 0;
          lock (LockObject)
          {
            while (i < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                }
                else
                {
                  GetChannel().set_LineControlDownloadSettings_Long(OID_Long, value);
                  RollbackManager.Set(_fieldLineControlDownloadSettings, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Job_LineControlDownloadSettings, this);
                  _fieldLineControlDownloadSettings = value;
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (System.ServiceModel.CommunicationException comEx)
              {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, comEx, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException socketEx)
              {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
              }
              catch (Exception exc)
              {
                Common.Proxy.Logging.Logger.DoLog("Job:int LineControlDownloadSettings: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
              }
            }
          }
          lTransaction.Commit();
        }
      }
    }

    [Proxy.Architecture.Attributes.Documentation("Collection which contains references to external documents.")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("ExternalLink", global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ExternalLinkCollection_Token1)]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
    public Architecture.Collections.ListProxy<ExternalLink> ExternalLinks
    {
      get
      {
        return _fieldExternalLinks;
      }
    }

    [Proxy.Architecture.Attributes.Documentation("The Initial Setup's Line")]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
    public Line InitialLine
    {
      get
      {
        Line returnValue = null;
        Contracts.Data.Business.Objects.Line communicationData = null;
        int i = 0;
        if (SessionInstance != null)
        {
          lock (LockObject)
          {
            while (i < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                }
                else
                {
                  communicationData = GetChannel().get_InitialLineNi_Long(OID_Long);
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (System.ServiceModel.CommunicationException comEx)
              {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, comEx, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException socketEx)
              {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
              }
              catch (Exception exc)
              {
                Common.Proxy.Logging.Logger.DoLog("Job:ProxyBiz.Line InitialLine: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
              }
            }
          }
        }
        if (communicationData != null)
        {
          returnValue = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer<Contracts.Data.Business.Objects.Line, Line>(SessionInstance, communicationData);
        }
        return returnValue;
      }
    }

    [Proxy.Architecture.Attributes.Documentation("The Optimized Setup of the Job.")]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
    public Setup OptimizedSetup
    {
      get
      {
        Setup returnValue = null;
        Contracts.Data.Business.Objects.Setup communicationData = null;
        int i = 0;
        if (SessionInstance != null)
        {
          lock (LockObject)
          {
            while (i < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                }
                else
                {
                  communicationData = GetChannel().get_OptimizedSetupNi_Long(OID_Long);
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (System.ServiceModel.CommunicationException comEx)
              {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, comEx, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException socketEx)
              {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
              }
              catch (Exception exc)
              {
                Common.Proxy.Logging.Logger.DoLog("Job:ProxyBiz.Setup OptimizedSetup: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
              }
            }
          }
        }
        if (communicationData != null)
        {
          returnValue = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer<Contracts.Data.Business.Objects.Setup, Setup>(SessionInstance, communicationData);
        }
        return returnValue;
      }
    }

    [Proxy.Architecture.Attributes.Documentation("Returns a static string Array of the available Optimizers")]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
    public System.Collections.ArrayList OptimizerNameList
    {
      get
      {
        System.Collections.ArrayList returnValue = null;
        int i = 0;
        if (SessionInstance != null)
        {
          lock (LockObject)
          {
            while (i < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                }
                else
                {
                  returnValue = GetChannel().get_OptimizerNameList_Long(OID_Long);
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (System.ServiceModel.CommunicationException comEx)
              {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, comEx, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException socketEx)
              {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
              }
              catch (Exception exc)
              {
                Common.Proxy.Logging.Logger.DoLog("Job:System.Collections.ArrayList OptimizerNameList: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
              }
            }
          }
        }
        return returnValue;
      }
    }

    [Proxy.Architecture.Attributes.Documentation("Controls the Split Table Mode of the optimizer.")]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Editors.LookupEditor", "Siemens.SiplacePro.Framework")]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Lookup("SplitTableModeSettingList")]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
    public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SplitTableMode SplitTableModeSetting
    {
      get
      {
        Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SplitTableMode returnValue = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SplitTableMode.Undefined;
        int i = 0;
        lock (LockObject)
        {
          while (i < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
              }
              else
              {
                returnValue = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SplitTableMode)GetChannel().get_SplitTableModeSetting_Int_Long(OID_Long);
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (System.ServiceModel.CommunicationException comEx)
            {
              Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, comEx, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException socketEx)
            {
              Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
            }
            catch (Exception exc)
            {
              Common.Proxy.Logging.Logger.DoLog("Job:ProxyBizTypes.SplitTableMode SplitTableModeSetting: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
              throw;
            }
          }
        }
        return returnValue;
      }
      set
      {
        using (Architecture.Objects.TransactionScope lTransaction = new Architecture.Objects.TransactionScope(SessionInstance))
        {
          int i = 0;
          lock (LockObject)
          {
            while (i < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                }
                else
                {
                  GetChannel().set_SplitTableModeSetting_Int_Long(OID_Long, (int) value);
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (System.ServiceModel.CommunicationException comEx)
              {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, comEx, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException socketEx)
              {
                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
              }
              catch (Exception exc)
              {
                Common.Proxy.Logging.Logger.DoLog("Job:ProxyBizTypes.SplitTableMode SplitTableModeSetting: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
              }
            }
          }
          lTransaction.Commit();
        }
      }
    }

    #endregion Model

    #region Channel
    private Contracts.Service.Business.Objects.IJob GetChannel()
    {
      return Architecture.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.IJob>("IJob", SessionInstance);
    }

    object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
    {
      return GetChannel();
    }

    #endregion Channel

    #region Notification
    internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
    {
      switch ((global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int)
      {
        case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Job_m_spRecipes:
          _fieldRecipes.ProcessCreateNotification(notificationCreate);
          break;
        case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Job_m_spCompMaxSetupCounts:
          _fieldCompMaxSetupCounts.ProcessCreateNotification(notificationCreate);
          break;
        case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Job_m_spComments:
          _fieldComments.ProcessCreateNotification(notificationCreate);
          break;
        case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Job_m_spExternalLinks:
          _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
          break;
        default:
          OnCustomProcessCreateNotification(notificationCreate);
          break;
      }
    }
    internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
    {
      if (_fieldRecipes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
      if (_fieldCompMaxSetupCounts.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
      if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
      if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
      return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
    }
    internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
    {
      foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
      {
        int version = notificationUpdatePacket.Version;
        switch ((global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)notificationUpdatePacket.PropertyId_Int)
        {
          case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Job_SetupRef:
            SetVersionAndUpdateReference<Setup>(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Job_SetupRef, version, ref _fieldSetup, _fieldSetupId, (long)notificationUpdatePacket.NewValue);
            break;
          case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Job_OptimizerID:
            SetVersionAndUpdate<string>(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Job_OptimizerID, version, ref _fieldOptimizerID, (string)notificationUpdatePacket.NewValue);
            break;
          case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Job_OptDate:
            _fieldOptDate = notificationUpdatePacket.DateTimeValue;
            break;
          case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Job_InventoryRef:
            SetVersionAndUpdateReference<Inventory>(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Job_InventoryRef, version, ref _fieldInventory, _fieldInventoryId, (long)notificationUpdatePacket.NewValue);
            break;
          case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Job_RestrictionRef:
            SetVersionAndUpdateReference<OptRestrictions>(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Job_RestrictionRef, version, ref _fieldRestriction, _fieldRestrictionId, (long)notificationUpdatePacket.NewValue);
            break;
          case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Job_LineControlDownloadSettings:
            SetVersionAndUpdate<int>(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Job_LineControlDownloadSettings, version, ref _fieldLineControlDownloadSettings, (int)notificationUpdatePacket.NewValue);
            break;
          default:
            OnCustomProcessUpdateNotification(notificationUpdatePacket);
            break;
        }
      }
    }
    #endregion Notification

    #region Methods

    #region FindObject
    /// <summary>
    /// This method iterates through all the currently created objects in memory, and returns the corresponding object that matches the passed OID.
    /// Please note that this method only works for objects that have been marked as references (IsResourceObject= true). If called for a
    /// different type of object it will return null, even though that object exists in a collection in the client tree. In order to find
    /// non-referenced objects you will need to use InternalFindObject().
    /// </summary>
    /// <param name="nOid">OID of the object that you want to find.</param>
    /// <returns>The desired object, if found. Otherwise returns null.</returns> 
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Architecture.Interfaces.IObject FindObject(int nOid)
    {
      return FindObject((long)nOid);
    }
    /// <summary>
    /// This method iterates through all the currently created objects in memory, and returns the corresponding object that matches the passed OID.
    /// Please note that this method only works for objects that have been marked as references (IsResourceObject= true). If called for a
    /// different type of object it will return null, even though that object exists in a collection in the client tree. In order to find
    /// non-referenced objects you will need to use InternalFindObject().
    /// </summary>
    /// <param name="nOid">OID of the object that you want to find.</param>
    /// <returns>The desired object, if found. Otherwise returns null.</returns> 
    public override Architecture.Interfaces.IObject FindObject(long nOid)
    {
      Architecture.Interfaces.IObject returnValue = null;
      if (Common.Proxy.Logging.Logger.IsDebugEnabled)
      {
        Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObject({0})", nOid, this);
      }
      try
      {
        returnValue = InternalFindObject(nOid);
      }
      catch (Exception exc)
      {
        Common.Proxy.Logging.Logger.DoLog("Job.FindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
        throw;
      }
      finally
      {
        if (returnValue != null)
        {
          Common.Proxy.Logging.Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, returnValue.GetType().Name, this);
        }
        else
        {
          Common.Proxy.Logging.Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this);
        }
      }
      return returnValue;
    }

    #endregion FindObject

    #region FindObjectDeep
    /// <summary>
    /// This method returns the object with the specified OID that may be contained in the object to which InternalFindObjectDeep() was called.
    /// </summary>
    /// <param name="nOid">OID of the object in question.</param>
    /// <returns>Returns the requested object, if found.</returns> 
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Architecture.Interfaces.IObject FindObjectDeep(int nOid)
    {
      return FindObjectDeep((long)nOid);
    }
    /// <summary>
    /// This method returns the object with the specified OID that may be contained in the object to which InternalFindObjectDeep() was called.
    /// </summary>
    /// <param name="nOid">OID of the object in question.</param>
    /// <returns>Returns the requested object, if found.</returns> 
    public override Architecture.Interfaces.IObject FindObjectDeep(long nOid)
    {
      Architecture.Interfaces.IObject returnValue = null;
      if (Common.Proxy.Logging.Logger.IsDebugEnabled)
      {
        Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this);
      }
      try
      {
        returnValue = InternalFindObjectDeep(nOid);
      }
      catch (Exception exc)
      {
        Common.Proxy.Logging.Logger.DoLog("Job.FindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
        throw;
      }
      finally
      {
        if (returnValue != null)
        {
          Common.Proxy.Logging.Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, returnValue.GetType().Name, this);
        }
        else
        {
          Common.Proxy.Logging.Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this);
        }
      }
      return returnValue;
    }

    #endregion FindObjectDeep

    #region GetChildServerObjects
    /// <summary>
    /// This method returns all ServerObjects that are referenced by this object. Internal only.
    /// </summary>
    /// <param name="bOnlyIncludeLoaded">If true only consider items that are already loaded. If false check for and create new items if the references are not there.</param>
    /// <param name="nHierarchyLevel">The distance from the first object.</param>
    /// <param name="dictServerObjects">A reference to a dictionary that the GetChildServerObjects will enlarge with every adde child.</param>
    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
    {
      if (dictServerObjects == null)
      {
        throw new ArgumentNullException("dictServerObjects");
      }
      if (Common.Proxy.Logging.Logger.IsDebugEnabled)
      {
        Common.Proxy.Logging.Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this);
      }
			try
			{
        InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception exc)
      {
        Common.Proxy.Logging.Logger.DoLog("Job.GetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
        throw;
      }
      finally
      {
        Common.Proxy.Logging.Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this, dictServerObjects.Count);
      }
    }
    #endregion GetChildServerObjects

    #region GetChildSubObjects
    /// <summary>
    /// This method will add itself and all child sub objects to the list if they are not resource, named or server objects.
    /// </summary>
    /// <param name="childObjects">Reference to a list that this method should enlarge with itself and all of the child sub objects</param>
    public override void GetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
    {
      if (childObjects == null)
      {
        throw new ArgumentNullException("childObjects");
      }
      try
      {
        InternalGetChildSubObjects(childObjects);
      }
			catch (Exception exc)
			{
        Common.Proxy.Logging.Logger.DoLog("Job.GetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
        throw;
      }
    }
    #endregion GetChildSubObjects

    #region FindServerObject
    /// <summary>
    /// This method searches for the specified OID in all of the object's ServerObjects. It returns the ServerObject with the matching OID if it exists. If it does not exist, this method returns null.
    /// </summary>
    /// <param name="nServerObjectId">OID of the object that you are searching for.</param>
    /// <returns>Returns the ServerObject with the specified OID.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
    {
      return FindServerObject((long)nServerObjectId);
    }
    /// <summary>
    /// This method searches for the specified OID in all of the object's ServerObjects. It returns the ServerObject with the matching OID if it exists. If it does not exist, this method returns null.
    /// </summary>
    /// <param name="nServerObjectId">OID of the object that you are searching for.</param>
    /// <returns>Returns the ServerObject with the specified OID.</returns>
    public override Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
    {
      Architecture.Interfaces.IObject returnValue = null;
      if (Common.Proxy.Logging.Logger.IsDebugEnabled)
      {
        Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this);
      }
      try
      {
        returnValue = InternalFindServerObject(nServerObjectId);
      }
      catch (Exception exc)
      {
        Common.Proxy.Logging.Logger.DoLog("Job.FindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
        throw;
      }
      finally
      {
        if (returnValue != null)
        {
          Common.Proxy.Logging.Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, returnValue.GetType().Name, this);
        }
        else
        {
          Common.Proxy.Logging.Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this);
        }
      }
      return returnValue;
    }

    #endregion FindServerObject

    #region IsReferencedInHierarchy
    /// <summary>
    /// This method searches this object and all of it's children for the specified object and returns true if the object is somehow referenced.
    /// </summary>
    /// <param name="nOid">OID of the object that you are looking for.</param>
    /// <returns>True if object is refrenced.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool IsReferencedInHierarchy(int nOid)
    {
      return IsReferencedInHierarchy((long)nOid);
    }
    /// <summary>
    /// This method searches this object and all of it's children for the specified object and returns true if the object is somehow referenced.
    /// </summary>
    /// <param name="nOid">OID of the object that you are looking for.</param>
    /// <returns>True if object is refrenced.</returns>
    public override bool IsReferencedInHierarchy(long nOid)
    {
      bool returnValue = false;
      if (Common.Proxy.Logging.Logger.IsDebugEnabled)
      {
        Common.Proxy.Logging.Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this);
      }
      try
      {
        returnValue = InternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception exc)
      {
        Common.Proxy.Logging.Logger.DoLog("Job.IsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
        throw;
      }
      finally
      {
        Common.Proxy.Logging.Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, this);
      }
      return returnValue;
    }

    #endregion IsReferencedInHierarchy
    #endregion Methods

    #region IUndo
    void Architecture.Interfaces.IUndo.Undo(Architecture.Rollback.UndoOperation operation)
    {
      Architecture.Rollback.UndoProperty undoProperty = operation[0];
      global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId id = undoProperty.Id;
      object origValue = undoProperty.Value;
      switch (id)
      {
        case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Job_SetupRef:
          Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() +
                                                    "] Value ] [" + _fieldSetup + "] Orig Value = [" + origValue + "].", "Undo");
          Setup fieldSetup = _fieldSetup;
          _fieldSetup = (Setup)origValue;
          if (_fieldSetup != null)
          {
            _fieldSetupId.SetOID(_fieldSetup.OID_Long, SessionInstance);
          }
          else
          {
            _fieldSetupId.SetOID(0, SessionInstance);
          }
          origValue = fieldSetup;
          break;
        case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Job_OptimizerID:
          Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() +
                                                    "] Value ] [" + _fieldOptimizerID + "] Orig Value = [" + origValue + "].", "Undo");
          string fieldOptimizerID = _fieldOptimizerID;
          _fieldOptimizerID = (string)origValue;
          origValue = fieldOptimizerID;
          break;
        case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Job_OptDate:
          Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() +
                                                    "] Value ] [" + _fieldOptDate + "] Orig Value = [" + origValue + "].", "Undo");
          System.DateTime fieldOptDate = _fieldOptDate;
          _fieldOptDate = (System.DateTime)origValue;
          origValue = fieldOptDate;
          break;
        case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Job_InventoryRef:
          Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() +
                                                    "] Value ] [" + _fieldInventory + "] Orig Value = [" + origValue + "].", "Undo");
          Inventory fieldInventory = _fieldInventory;
          _fieldInventory = (Inventory)origValue;
          if (_fieldInventory != null)
          {
            _fieldInventoryId.SetOID(_fieldInventory.OID_Long, SessionInstance);
          }
          else
          {
            _fieldInventoryId.SetOID(0, SessionInstance);
          }
          origValue = fieldInventory;
          break;
        case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Job_RestrictionRef:
          Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() +
                                                    "] Value ] [" + _fieldRestriction + "] Orig Value = [" + origValue + "].", "Undo");
          OptRestrictions fieldRestriction = _fieldRestriction;
          _fieldRestriction = (OptRestrictions)origValue;
          if (_fieldRestriction != null)
          {
            _fieldRestrictionId.SetOID(_fieldRestriction.OID_Long, SessionInstance);
          }
          else
          {
            _fieldRestrictionId.SetOID(0, SessionInstance);
          }
          origValue = fieldRestriction;
          break;
        case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Job_LineControlDownloadSettings:
          Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() +
                                                    "] Value ] [" + _fieldLineControlDownloadSettings + "] Orig Value = [" + origValue + "].", "Undo");
          int fieldLineControlDownloadSettings = _fieldLineControlDownloadSettings;
          _fieldLineControlDownloadSettings = (int)origValue;
          origValue = fieldLineControlDownloadSettings;
          break;
        default:
          origValue = OnCustomUndo(id, origValue);
          break;
      }
      undoProperty.Value = origValue;
    }
    #endregion IUndo

    #region Internal

    #region InternalFindObject
    /// <summary>
    /// Performs a shallow search on this object and its children for the object with the given OID.
    /// </summary>
    /// <param name="nOid">OID</param>
    /// <returns>Returns the object with the given OID, or null if it wasn't found.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Architecture.Interfaces.IObject InternalFindObject(int nOid)
    {
      return InternalFindObject((long)nOid);
    }
    /// <summary>
    /// Performs a shallow search on this object and its children for the object with the given OID.
    /// </summary>
    /// <param name="nOid">OID</param>
    /// <returns>Returns the object with the given OID, or null if it wasn't found.</returns>
    public override Architecture.Interfaces.IObject InternalFindObject(long nOid)
    {
      try
      {
        if (OID_Long == nOid)
        {
          return this;
        }
        return InternalFindSubObject(nOid);
      }
      catch (Exception exc)
      {
        Common.Proxy.Logging.Logger.DoLog("Job.InternalFindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
        throw;
      }
    }

    #endregion InternalFindObject

    #region InternalFindObjectDeep
    /// <summary>
    /// Performs a deep search to find all child objects of this object.
    /// </summary>
    /// <param name="nOid">The OID to search for</param>
    /// <returns>Found object</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
    {
      return InternalFindObjectDeep((long)nOid);
    }
    /// <summary>
    /// Performs a deep search to find all child objects of this object.
    /// </summary>
    /// <param name="nOid">The OID to search for</param>
    /// <returns>Found object</returns>
    public override Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
    {
      try
      {
        Architecture.Interfaces.IObject returnValue = null;
        if (OID_Long == nOid)
        {
          return this;
        }
        if (_fieldRecipes != null)
        {
          if (_fieldRecipes.OID_Long == nOid)
          {
            return _fieldRecipes;
          }
          returnValue = ((Architecture.Interfaces.InternalIObject)_fieldRecipes).InternalFindObjectDeep(nOid);
          if (returnValue != null)
          {
            return returnValue;
          }
        }
        if (_fieldSetup == null && _fieldSetupId.IsLoaded)
        {
          _fieldSetup = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldSetupId);
        }
        if (_fieldSetup != null)
        {
          if (_fieldSetup.OID_Long == nOid)
          {
            return _fieldSetup;
          }
          returnValue = ((Architecture.Interfaces.InternalIObject)_fieldSetup).InternalFindObjectDeep(nOid);
          if (returnValue != null)
          {
            return returnValue;
          }
        }
        if (_fieldCompMaxSetupCounts != null)
        {
          if (_fieldCompMaxSetupCounts.OID_Long == nOid)
          {
            return _fieldCompMaxSetupCounts;
          }
          returnValue = ((Architecture.Interfaces.InternalIObject)_fieldCompMaxSetupCounts).InternalFindObjectDeep(nOid);
          if (returnValue != null)
          {
            return returnValue;
          }
        }
        if (_fieldInventory == null && _fieldInventoryId.IsLoaded)
        {
          _fieldInventory = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Inventory>(SessionInstance, _fieldInventoryId);
        }
        if (_fieldInventory != null)
        {
          if (_fieldInventory.OID_Long == nOid)
          {
            return _fieldInventory;
          }
          returnValue = ((Architecture.Interfaces.InternalIObject)_fieldInventory).InternalFindObjectDeep(nOid);
          if (returnValue != null)
          {
            return returnValue;
          }
        }
        if (_fieldRestriction == null && _fieldRestrictionId.IsLoaded)
        {
          _fieldRestriction = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<OptRestrictions>(SessionInstance, _fieldRestrictionId);
        }
        if (_fieldRestriction != null)
        {
          if (_fieldRestriction.OID_Long == nOid)
          {
            return _fieldRestriction;
          }
          returnValue = ((Architecture.Interfaces.InternalIObject)_fieldRestriction).InternalFindObjectDeep(nOid);
          if (returnValue != null)
          {
            return returnValue;
          }
        }
        if (_fieldComments != null)
        {
          if (_fieldComments.OID_Long == nOid)
          {
            return _fieldComments;
          }
          returnValue = ((Architecture.Interfaces.InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
          if (returnValue != null)
          {
            return returnValue;
          }
        }
        if (_fieldExternalLinks != null)
        {
          if (_fieldExternalLinks.OID_Long == nOid)
          {
            return _fieldExternalLinks;
          }
          returnValue = ((Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
          if (returnValue != null)
          {
            return returnValue;
          }
        }
        returnValue = OnInternalFindObjectDeep(nOid);
        return returnValue;
      }
      catch (Exception exc)
      {
        Common.Proxy.Logging.Logger.DoLog("Job.InternalFindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
        throw;
      }
    }

    #endregion InternalFindObjectDeep

    #region InternalFindServerObject

    /// <summary>
    /// This method performs a shallow search for a given ServerObject specified by its OID.
    /// </summary>
    /// <param name="nServerObjectId">The OID of the ServerObject to be found.</param>
    /// <returns>Returns the desired object or null if the object wasn't found.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
    {
      return InternalFindServerObject((long)nServerObjectId);
    }
    /// <summary>
    /// This method performs a shallow search for a given ServerObject specified by its OID.
    /// </summary>
    /// <param name="nServerObjectId">The OID of the ServerObject to be found.</param>
    /// <returns>Returns the desired object or null if the object wasn't found.</returns>
    public override Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
    {
      try
      {
        Architecture.Interfaces.IObject returnValue = null;
        if (OID_Long == nServerObjectId)
        {
          return this;
        }
        if (_fieldRecipes != null)
        {
          returnValue = ((Architecture.Interfaces.InternalIObject)_fieldRecipes).InternalFindServerObject(nServerObjectId);
          if (returnValue != null)
          {
            return returnValue;
          }
        }
        if (_fieldSetupId.IsLoaded && _fieldSetupId.OID == nServerObjectId)
        {
          if (_fieldSetup == null)
          {
            _fieldSetup = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldSetupId);
          }
          Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldSetup.ObjectType);
          return _fieldSetup;
        }
        if (_fieldCompMaxSetupCounts != null)
        {
          returnValue = ((Architecture.Interfaces.InternalIObject)_fieldCompMaxSetupCounts).InternalFindServerObject(nServerObjectId);
          if (returnValue != null)
          {
            return returnValue;
          }
        }
        if (_fieldInventoryId.IsLoaded && _fieldInventoryId.OID == nServerObjectId)
        {
          if (_fieldInventory == null)
          {
            _fieldInventory = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Inventory>(SessionInstance, _fieldInventoryId);
          }
          Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldInventory.ObjectType);
          return _fieldInventory;
        }
        if (_fieldRestrictionId.IsLoaded && _fieldRestrictionId.OID == nServerObjectId)
        {
          if (_fieldRestriction == null)
          {
            _fieldRestriction = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<OptRestrictions>(SessionInstance, _fieldRestrictionId);
          }
          Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldRestriction.ObjectType);
          return _fieldRestriction;
        }
        if (_fieldComments != null)
        {
          returnValue = ((Architecture.Interfaces.InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
          if (returnValue != null)
          {
            return returnValue;
          }
        }
        if (_fieldExternalLinks != null)
        {
          returnValue = ((Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
          if (returnValue != null)
          {
            return returnValue;
          }
        }
        returnValue = OnInternalFindServerObject(nServerObjectId);
        return returnValue;
      }
      catch (Exception exc)
      {
        Common.Proxy.Logging.Logger.DoLog("Job.InternalFindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
        throw;
      }
    }

    #endregion InternalFindServerObject

    #region InternalGetChildServerObjects
    /// <summary>
    /// This method returns all ServerObjects that are referenced by this object. Internal only.
    /// </summary>
    /// <param name="bOnlyIncludeLoaded">If true only consider items that are already loaded. If false check for and create new items if the references are not there.</param>
    /// <param name="nHierarchyLevel">The distance from the first object.</param>
    /// <param name="dictServerObjects">A reference to a dictionary that the GetChildServerObjects will enlarge with every adde child.</param>
    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
    {
      try
      {
        nHierarchyLevel++;
        if (_fieldRecipes != null && !_fieldRecipes.IsResourceObject)
        {
          ((Architecture.Interfaces.InternalIObject)_fieldRecipes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        if (!bOnlyIncludeLoaded && _fieldSetup == null && _fieldSetupId.IsLoaded)
        {
          _fieldSetup = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldSetupId);
        }
        if (_fieldSetup != null && _fieldSetup.IsServerObject)
        {
          if (!dictServerObjects.ContainsKey(_fieldSetup))
          {
            dictServerObjects.Add(_fieldSetup, nHierarchyLevel);
          }
          ((Architecture.Interfaces.InternalIObject)_fieldSetup).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        if (_fieldCompMaxSetupCounts != null && !_fieldCompMaxSetupCounts.IsResourceObject)
        {
          ((Architecture.Interfaces.InternalIObject)_fieldCompMaxSetupCounts).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        if (!bOnlyIncludeLoaded && _fieldInventory == null && _fieldInventoryId.IsLoaded)
        {
          _fieldInventory = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Inventory>(SessionInstance, _fieldInventoryId);
        }
        if (_fieldInventory != null && _fieldInventory.IsServerObject)
        {
          if (!dictServerObjects.ContainsKey(_fieldInventory))
          {
            dictServerObjects.Add(_fieldInventory, nHierarchyLevel);
          }
          ((Architecture.Interfaces.InternalIObject)_fieldInventory).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        if (!bOnlyIncludeLoaded && _fieldRestriction == null && _fieldRestrictionId.IsLoaded)
        {
          _fieldRestriction = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<OptRestrictions>(SessionInstance, _fieldRestrictionId);
        }
        if (_fieldRestriction != null && _fieldRestriction.IsServerObject)
        {
          if (!dictServerObjects.ContainsKey(_fieldRestriction))
          {
            dictServerObjects.Add(_fieldRestriction, nHierarchyLevel);
          }
          ((Architecture.Interfaces.InternalIObject)_fieldRestriction).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        if (_fieldComments != null && !_fieldComments.IsResourceObject)
        {
          ((Architecture.Interfaces.InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
        {
          ((Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception exc)
      {
        Common.Proxy.Logging.Logger.DoLog("Job.InternalGetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
        throw;
      }
    }

    #endregion InternalGetChildServerObjects

    #region InternalGetChildSubObjects
    /// <summary>
    /// This method will add itself and all child sub objects to the list if they are not resource, named or server objects.
    /// </summary>
    /// <param name="childObjects">Reference to a list that this method should enlarge with itself and all of the child sub objects</param>
    public override void InternalGetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
    {
      try
      {
        if (_fieldRecipes != null && !_fieldRecipes.IsResourceObject && !_fieldRecipes.IsNamedObject)
        {
          ((Architecture.Interfaces.InternalIObject)_fieldRecipes).InternalGetChildSubObjects(childObjects);
        }
        if (_fieldCompMaxSetupCounts != null && !_fieldCompMaxSetupCounts.IsResourceObject && !_fieldCompMaxSetupCounts.IsNamedObject)
        {
          ((Architecture.Interfaces.InternalIObject)_fieldCompMaxSetupCounts).InternalGetChildSubObjects(childObjects);
        }
        if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
        {
          ((Architecture.Interfaces.InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
        }
        if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
        {
          ((Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
        }
        OnInternalGetChildSubObjects(childObjects);
      }
      catch (Exception exc)
      {
        Common.Proxy.Logging.Logger.DoLog("Job.InternalGetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
        throw;
      }
    }

    #endregion InternalGetChildSubObjects

    #region InternalIsReferencedInHierarchy
    /// <summary>
    /// This method searches this object and all of it's children for the specified object and returns true if the object is somehow referenced.
    /// Internal method, used by other methods of the framework.
    /// </summary>
    /// <param name="nOid">The OID of the object in question.</param>
    /// <returns>Returns true if the object is found.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool InternalIsReferencedInHierarchy(int nOid)
    {
      return InternalIsReferencedInHierarchy((long)nOid);
    }
    /// <summary>
    /// This method searches this object and all of it's children for the specified object and returns true if the object is somehow referenced.
    /// Internal method, used by other methods of the framework.
    /// </summary>
    /// <param name="nOid">The OID of the object in question.</param>
    /// <returns>Returns true if the object is found.</returns>
    public override bool InternalIsReferencedInHierarchy(long nOid)
    {
      try
      {
        if (OID_Long == nOid)
        {
          return true;
        }
        if (_fieldRecipes != null)
        {
          if (_fieldRecipes.OID_Long == nOid)
          {
            return true;
          }
          if (((Architecture.Interfaces.InternalIObject)_fieldRecipes).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }
        if (_fieldSetup != null)
        {
          if (_fieldSetup.OID_Long == nOid)
          {
            return true;
          }
          if (((Architecture.Interfaces.InternalIObject)_fieldSetup).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }
        if (_fieldCompMaxSetupCounts != null)
        {
          if (_fieldCompMaxSetupCounts.OID_Long == nOid)
          {
            return true;
          }
          if (((Architecture.Interfaces.InternalIObject)_fieldCompMaxSetupCounts).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }
        if (_fieldInventory != null)
        {
          if (_fieldInventory.OID_Long == nOid)
          {
            return true;
          }
          if (((Architecture.Interfaces.InternalIObject)_fieldInventory).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }
        if (_fieldRestriction != null)
        {
          if (_fieldRestriction.OID_Long == nOid)
          {
            return true;
          }
          if (((Architecture.Interfaces.InternalIObject)_fieldRestriction).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }
        if (_fieldComments != null)
        {
          if (_fieldComments.OID_Long == nOid)
          {
            return true;
          }
          if (((Architecture.Interfaces.InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }
        if (_fieldExternalLinks != null)
        {
          if (_fieldExternalLinks.OID_Long == nOid)
          {
            return true;
          }
          if (((Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }
        return OnInternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception exc)
      {
        Common.Proxy.Logging.Logger.DoLog("Job.InternalIsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
        throw;
      }
    }

    #endregion InternalIsReferencedInHierarchy

    #endregion Internal

  }
}
