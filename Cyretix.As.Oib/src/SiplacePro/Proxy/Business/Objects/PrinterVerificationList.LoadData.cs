namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  using System;
  using System.Collections.Generic;
  using System.ServiceModel;

  using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
  using Cyretix.As.Oib.SiplacePro.Proxy.Types;
  using Cyretix.As.Oib.Common.Proxy.Logging;
  using Cyretix.As.Oib.Common.Utilities;

  public partial class PrinterVerificationList
  {
    /// <summary>
    /// Constructor with parent specification.
    /// </summary>
    /// <param name="folder">Proxy Folder object to store the new PrinterVerificationList under.</param>
    /// <param name="session">Session info object.</param>
    public PrinterVerificationList(Folder folder, Session session)
      : base(session)
    {
      // Same create-and-retry pattern as the other constructors, placed under the given folder on
      // an explicit session.
      using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("PrinterVerificationList(ProxyBiz.Folder folder, ProxyArch.Session session)"))
      {
        using (TransactionScope ts = new TransactionScope(SessionInstance))
        {
          int nAttempt = 0;
          lock (LockObject)
          {
            while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                  continue;
                }

                LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));

                SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (CommunicationException ex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException ex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
              }
              catch (Exception ex)
              {
                Logger.DoLog("PrinterVerificationList(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
          ts.Commit();
        }
      }
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="strName">Name.</param>
    /// <param name="strUserText">User text.</param>
    /// <param name="session">Session info object.</param>
    public PrinterVerificationList(String strName, String strUserText, Session session)
      : base(session)
    {
      // Created in the session's temp folder with name and user text.
      using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("PrinterVerificationList(string strName,string strUserText, ProxyArch.Session session)"))
      {
        using (TransactionScope ts = new TransactionScope(SessionInstance))
        {
          int nAttempt = 0;
          lock (LockObject)
          {
            while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                  continue;
                }
                var tempFolderId = SessionInstance.GetTempFolder(ObjectServerType.PrinterVerificationList).OID_Long;
                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(tempFolderId, strName,  strUserText));

                SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (CommunicationException ex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException ex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
              }
              catch (Exception ex)
              {
                Logger.DoLog("PrinterVerificationList(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
          ts.Commit();
        }
      }
    }

    /// <summary>
    /// Constructor with parent specification.
    /// </summary>
    /// <param name="folder">Proxy Folder object to store the new PrinterVerificationList under.</param>
    /// <param name="strName">Name.</param>
    /// <param name="strUserText">User text.</param>
    /// <param name="session">Session info object.</param>
    public PrinterVerificationList(Folder folder, String strName, String strUserText, Session session)
      : base(session)
    {
      // Created under the given folder with name and user text.
      using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("PrinterVerificationList(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)"))
      {
        using (TransactionScope ts = new TransactionScope(SessionInstance))
        {
          int nAttempt = 0;
          lock (LockObject)
          {
            while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                  continue;
                }
                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName,  strUserText));

                SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (CommunicationException ex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException ex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
              }
              catch (Exception ex)
              {
                Logger.DoLog("PrinterVerificationList(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
          ts.Commit();
        }
      }
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="folder">Proxy Folder object to store the new PrinterVerificationList under.</param>
    /// <param name="strName">Name.</param>
    /// <param name="session">Session info object.</param>
    public PrinterVerificationList(Folder folder, String strName, Session session)
      : base(session)
    {
      // Name-only create under the given folder.
      using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("PrinterVerificationList(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)"))
      {
        using (TransactionScope ts = new TransactionScope(SessionInstance))
        {
          int nAttempt = 0;
          lock (LockObject)
          {
            while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                  continue;
                }

                LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));

                SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (CommunicationException ex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException ex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
              }
              catch (Exception ex)
              {
                Logger.DoLog("PrinterVerificationList(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
          ts.Commit();
        }
      }
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="nOid">Proxy object id of the object.</param>
    /// <param name="session">Session info object.</param>
    internal PrinterVerificationList(long nOid, Session session)
      : base(session)
    {
      // Wraps an existing server object by OID; no transaction scope because nothing is created.
      Load(nOid);
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="strPath">Path of the object.</param>
    /// <param name="session">Session info object.</param>
    internal PrinterVerificationList(string strPath, Session session)
      : base(session)
    {
      // Loads by full path instead of OID.
      Load(strPath);
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="data">Data contract object.</param>
    /// <param name="session">Session info object.</param>
    internal PrinterVerificationList(Contracts.Data.Business.Objects.PrinterVerificationList data, Session session)
      : base(session)
    {
      // Builds the proxy from a data contract already fetched, with no server call.
      LoadData(data);
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="data">Data contract object.</param>
    /// <param name="session">Session info object.</param>
    internal PrinterVerificationList(Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session)
      : base(session)
    {
      // Direct cast: a contract of another type throws InvalidCastException here.
      LoadData((Contracts.Data.Business.Objects.PrinterVerificationList)data);
    }

    /// <summary>
    /// Loads PrinterVerificationList objects into the proxy
    /// </summary>
    /// <param name="idsOfObjects">the oids of the objects which need to be loaded</param>
    /// <param name="session">Session info object.</param>
    internal static Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects, Session session)
    {
      // Batch load: cached proxies are reused and only the remaining OIDs are fetched in one call.
      Dictionary<long, NamedObjectBase> dictRet = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);
      Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterVerificationList> dictData = null;

      int nAttempt2 = 0;
      foreach (Int64 nOid in idsOfObjects)
      {
        // An OID whose cached object is not a PrinterVerificationList is treated as not cached and
        // fetched.
        PrinterVerificationList matchingObject = (session.ObjectCache.GetServerObject(nOid) as PrinterVerificationList);
        if(matchingObject != null)
        {
          dictRet.Add(nOid, matchingObject);
        }
      }

      // Removes served OIDs from the caller's list; the argument list is changed in place.
      foreach (KeyValuePair<long, NamedObjectBase> data in dictRet)
      {
        idsOfObjects.Remove(data.Key);
      }

      // Every OID was served from cache, so no server call is made.
      if (idsOfObjects.Count == 0)
      {
        return dictRet;
      }

      // No lock here because this is static and touches no instance state.
      while (nAttempt2 < session.MaxNumberOfRetryAttempts)
      {
        try
        {
          if (!session.IsServiceAlive && !session.IsInitializing)
          {
            ReliableChannelHelper.ForceCheckAlive(session, ref nAttempt2);
            continue;
          }

          // One round trip for all remaining OIDs.
          dictData = SessionManager.GetChannel<IPrinterVerificationList>("IPrinterVerificationList", session).LoadMultiple(idsOfObjects);

          session.IsServiceAlive = true;
          break;
        }
        catch (CommunicationException ex)
        {
          ReliableChannelHelper.HandleCommunicationError(ref nAttempt2, ex, session);
        }
        catch (System.Net.Sockets.SocketException ex)
        {
          ReliableChannelHelper.HandleCommunicationError(ref nAttempt2, ex, session);
        }
        catch (Exception ex)
        {
          Logger.DoLog("PrinterVerificationList.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }

      // Stays null when every attempt failed; only cached entries are returned then.
      if(dictData != null)
      {
        foreach (KeyValuePair<long, Contracts.Data.Business.Objects.PrinterVerificationList> data in dictData)
        {
          // A null value means the server had no such object; that OID is left out of the result.
          if (data.Value != null)
          {
            // This constructor adds the new proxy to the object cache through LoadData.
            PrinterVerificationList proxyClass = new PrinterVerificationList((Contracts.Data.Business.Objects.PrinterVerificationList) data.Value, session);
            dictRet.Add(data.Key, proxyClass);
          }
        }
      }

      // Result holds cached and freshly loaded objects; duplicate OIDs in the input throw on Add.
      return dictRet;
    }

    /// <summary>
    /// Load an object into the proxy.
    /// </summary>
    /// <param name="nOid">oid of PrinterVerificationList</param>
    private void Load(long nOid)
    {
      // Loads by OID through the same bounded retry loop as the constructors.
      int nAttempt = 0;
      lock (LockObject)
      {
        while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
              continue;
            }

            // LoadNi_Long result goes straight to LoadData, so a null contract fails in LoadData.
            LoadData(GetChannel().LoadNi_Long(nOid));

            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch (CommunicationException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
          }
          catch (Exception ex)
          {
            Logger.DoLog("PrinterVerificationList.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }
        }
      }
    }

    /// <summary>
    /// Load an object into the proxy.
    /// </summary>
    /// <param name="strPath">Name of PrinterVerificationList including path</param>
    private void Load(string strPath)
    {
      int nAttempt = 0;
      lock (LockObject)
      {
        while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
              continue;
            }

            // Path-based variant of the load above.
            LoadData(GetChannel().LoadNi(strPath));
            
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch (CommunicationException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
          }
          catch (Exception ex)
          {
            Logger.DoLog("PrinterVerificationList.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }
        }
      }
    }

    // Refresh the base data clas of the proxy object PrinterVerificationList .
    internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
    {
      // Contracts of any other type are ignored silently.
      Contracts.Data.Business.Objects.PrinterVerificationList tmp = data as Contracts.Data.Business.Objects.PrinterVerificationList;
      if (tmp != null)
      {
        LoadData(tmp);
      }
    }

    // Refresh the data of the proxy object PrinterVerificationList .
    internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterVerificationList data)
    {
      // The lock keeps setters and collection events from seeing a half-loaded object.
      lock (LockObject)
      {
        Logger.DoLog("Loading PrinterVerificationList with OID: {0}", data.OID_Long);

        // A resource object is loaded once; later refreshes are skipped.
        if (IsLoaded && IsResourceObject)
        {
          return;
        }

        // disable setters for refreshing/loading data
        IsLoaded = false;

        // check if the session has remapped the oid
        if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
        {
          // A negative OID with a session mapping is swapped for the mapped one, and the contract
          // itself is changed.
          data.OID_Long = SessionInstance.MapOids[data.OID_Long];
        }

        // set the oid
        SetOid(data.OID_Long);
        // Runs after SetOid so the base load and the cache key use the final OID.
        base.LoadData(data);

        // insert the object into the cache
        SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

        // The version text is copied before the collections so it is set even when a collection
        // sync throws.
        _fieldLastUpdateInDoraVersion = data.LastUpdateInDoraVersion;

        #region VerificationItems
        // First load builds the list and wires server-forwarding handlers; later loads sync in
        // place.
        if (_fieldVerificationItems == null)
        {
          // Unlike Comments and ExternalLinks, this list is always bound to its association, even
          // on resource objects.
          _fieldVerificationItems = new ListProxy<PrinterVerificationItemDefinition>(SessionInstance, this, AssociationId.PrinterVerificationList_m_spVerificationItems, false, false);
          _fieldVerificationItems.ListAdding += new ListChangeEvent(OnVerificationItemsAdding);
          _fieldVerificationItems.ListRemoving += new ListChangeEvent(OnVerificationItemsRemoving);
          _fieldVerificationItems.ListClearing += new ListChangeEvent(OnVerificationItemsClearing);
          _fieldVerificationItems.ListSwapping += new ListChangeEvent(OnVerificationItemsSwapping);
          _fieldVerificationItems.ListMoving += new ListChangeEvent(OnVerificationItemsMoving);

          // A null collection on first load leaves the list empty.
          if (data.VerificationItems_CR_Long != null)
          {
            foreach (KeyValuePair<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterVerificationItemDefinition> pair in data.VerificationItems_CR_Long)
            {
              long nKey = pair.Key;
              // Items are server objects, so an existing cached proxy is reused rather than
              // duplicated.
              PrinterVerificationItemDefinition obj = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterVerificationItemDefinition, PrinterVerificationItemDefinition>(SessionInstance, pair.Value);
              // Internal add fires no ListAdding event, so loading does not echo changes back to
              // the server.
              _fieldVerificationItems.AddInternal(obj, nKey);
            }
          }
        }
        else
        {
            // the OID of the child objects which need to handled
            if (data.VerificationItems_CR_Long != null)
            {
              // get the indexes and objects to be removed
              Dictionary<long, PrinterVerificationItemDefinition> indexMap = CollectionHelper.GetNewIndexesAndObjectsSimple(_fieldVerificationItems, data.VerificationItems_CR_Long);
              // convert the parameter into an internal list and sort by index
              Dictionary<int, KeyValuePair<PrinterVerificationItemDefinition, long>> dicNew = new Dictionary<int, KeyValuePair<PrinterVerificationItemDefinition, long>>(data.VerificationItems_CR_Long.Count);
              // Position in the incoming contract; indexMap maps positions to proxies that already
              // exist.
              int nIndex = 0;
              foreach (KeyValuePair<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterVerificationItemDefinition> pair in data.VerificationItems_CR_Long)
              {
                long nKey = pair.Key;
                PrinterVerificationItemDefinition obj = null;

                // does a prooxy already exist?
                if (!indexMap.ContainsKey(nIndex))
                {
                  // No existing proxy at this position, so one is fetched from cache or created.
                  PrinterVerificationItemDefinition tmpPrinterVerificationItemDefinition= ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterVerificationItemDefinition, PrinterVerificationItemDefinition>(SessionInstance, pair.Value);
                  obj = tmpPrinterVerificationItemDefinition;
                }
                else
                {
                  // Existing proxy is refreshed in place, so outside references stay valid.
                  obj = indexMap[nIndex];
                  obj.LoadData(pair.Value);
                }
                // Each entry keeps its collection-record key for later matching.
                dicNew.Add(nIndex, new KeyValuePair<PrinterVerificationItemDefinition, long>(obj, nKey));
                nIndex++;
              }

              // synchronizes the list with child objects currently in the collection of the proxy object
              _fieldVerificationItems.SyncInternalSimple(dicNew);
            }
            else
            {
              // A null collection on reload empties the local list without server calls.
              _fieldVerificationItems.ClearInternal();
            }
        }
        #endregion

        #region Comments
        // First load builds the dictionary; resource objects get no association and no handlers,
        // so they never forward edits.
        if (_fieldComments == null)
        {
          List<Boolean> keyIsObject = new List<Boolean>();
          // One flag per key part: the int key is a plain value, not an object reference.
          keyIsObject.Add(false);
          if (IsResourceObject)
          {
            _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, keyIsObject);
          }
          else
          {
            _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, AssociationId.PrinterVerificationList_m_spComments, false, keyIsObject);
            _fieldComments.DictionaryAdding += new DictionaryChangeEvent(OnCommentsAdding);
            _fieldComments.DictionaryRemoving += new DictionaryChangeEvent(OnCommentsRemoving);
            _fieldComments.DictionaryClearing += new DictionaryChangeEvent(OnCommentsClearing);
          }


          // A null collection on first load leaves the dictionary empty.
          if ( data.Comments_CR_Long != null )
          {
              foreach(KeyValuePair<int, KeyValuePair<long, string> > pair in data.Comments_CR_Long)
              {
                int nKey = pair.Key;
                KeyValuePair<long, string> tmpValue = pair.Value;
                // Value is the comment text; the inner key is its collection-record id.
                string obj = tmpValue.Value;
                tmpValue = pair.Value;
                long nCRId = tmpValue.Key;
                // Internal add raises no DictionaryAdding, so the server is not called.
                _fieldComments.AddInternal(nKey, obj, nCRId);
              }
          }
        }
        else
        {
          // Reload: keys missing from the contract are removed, changed records replaced,
          // unchanged ones kept.
          if (data.Comments_CR_Long != null)
          {
            // get all the keys that need to removed first, because they are not in the incoming datacontract
            List<Int32> keysToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR_Long);

            // iterate through the incoming datacontract list and add the ones that don't exist in the current proxy collection
            foreach (KeyValuePair<int, KeyValuePair<long, string> > pair in data.Comments_CR_Long)
            {
              Int32 nKey = pair.Key;
              KeyValuePair<long, string> tmpValue = pair.Value;
              string newValue = tmpValue.Value;

              tmpValue = pair.Value;
              long nCRId = tmpValue.Key;

              // Same key and record id means the entry is unchanged and is skipped.
              if (!_fieldComments.ContainsCollectionRecord(nKey, nCRId))
              {
                // Same key with another record id: the old entry is replaced, and the key must not
                // be removed again below.
                if (_fieldComments.ContainsKey(nKey))
                {
                  _fieldComments.RemoveInternal(nKey);
                  // remove key from list of objects to be removed
                  keysToBeRemoved.Remove(nKey);
                }
                _fieldComments.AddInternal(nKey, newValue, nCRId);
              }
            }

            // remove the rest of the keys
            foreach (int nKey in keysToBeRemoved)
            {
              // Only keys absent from the incoming contract remain here.
              _fieldComments.RemoveInternal(nKey);
            }
          }
          else // clear the collection
          {
            // Null incoming comments clear the local dictionary without server calls.
            _fieldComments.ClearInternal();
          }
        }
        #endregion

        #region ExternalLinks
        // Links are non-server objects owned by this list; resource objects get no association and
        // no handlers.
        if (_fieldExternalLinks == null)
        {
          if (IsResourceObject)
          {
            _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
          }
          else
          {
            _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.PrinterVerificationList_m_spExternalLinks, false, false);
            _fieldExternalLinks.ListAdding += new ListChangeEvent(OnExternalLinksAdding);
            _fieldExternalLinks.ListRemoving += new ListChangeEvent(OnExternalLinksRemoving);
            _fieldExternalLinks.ListClearing += new ListChangeEvent(OnExternalLinksClearing);
            _fieldExternalLinks.ListSwapping += new ListChangeEvent(OnExternalLinksSwapping);
            _fieldExternalLinks.ListMoving += new ListChangeEvent(OnExternalLinksMoving);
          }
          if ( data.ExternalLinks != null )
          {
              foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink pair in data.ExternalLinks)
              {
                  // Created as a child of this list under its association.
                  ExternalLink obj = (ExternalLink)ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, pair, _fieldExternalLinks, AssociationId.PrinterVerificationList_m_spExternalLinks, false);
                  // -1 is passed as the record key: links carry no collection-record id from the
                  // contract.
                  _fieldExternalLinks.AddInternal(obj, -1);
              }
          }
        }
        else
        {
          // the OID of the child objects which need to handled
          if (data.ExternalLinks != null)
          {
            // get the indexes and objects to be removed
            Dictionary<long, ExternalLink> indexMap = CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);
            // convert the parameter into an internal list and sort by index
            List<ExternalLink> listNew = new List<ExternalLink>(data.ExternalLinks.Count);
            // Position-based match, as for verification items, but without record keys.
            int nIndex = 0;
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink pair in data.ExternalLinks)
            {
              ExternalLink obj = null;
              // does a prooxy already exist?
              if (!indexMap.ContainsKey(nIndex))
              {
                  ExternalLink tmpExternalLink = (ExternalLink) ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, pair, _fieldExternalLinks, AssociationId.PrinterVerificationList_m_spExternalLinks, false);
                  obj = tmpExternalLink;
              }
              else
              {
                obj = indexMap[nIndex];
                // Reused proxies are refreshed from the contract at the same position.
                obj.LoadData(pair);
              }
              listNew.Add(obj);
              nIndex++;
            }
            // synchronizes the list with child objects currently in the collection of the proxy object
            _fieldExternalLinks.SyncInternal(listNew);
          }
          else
          {
             // Null incoming links clear the local list.
             _fieldExternalLinks.ClearInternal();
          }

        }
        #endregion

        // Set after the collections so the type matches the loaded data.
        UpdateObjectType(ObjectType.PrinterVerificationList);

        // trigger our post load method and events
        OnLoadDataComplete(data);

        // Set last: setters and load skipping treat the object as loaded only after all parts are
        // filled.
        IsLoaded = true;
      }
    }

    /// <summary>
    /// Initialisiert das Objekt, wird nur aufgerufen wenn das Objekt von Typ ResourceObject ist
    /// </summary>
    internal override void ReloadInitialize()
    {
    	// Single attempt, no retry loop; any failure is logged and rethrown.
    	try
      {
        lock(LockObject)
        {
          // LoadData returns early for an already loaded resource object.
          var dataContract = GetChannel().LoadNi_Long(OID_Long);
          LoadData(dataContract);

          SessionInstance.IsServiceAlive = true;
        }
      }
      catch (Exception ex)
      {
        Logger.DoLog("PrinterVerificationList.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <summary>
    /// reloads data
    /// </summary>
    public override void Reload()
    {
      // Rereads the full object by its OID and merges it into the existing proxies.
      using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("Reload"))
      {
        int nAttempt = 0;
        lock (LockObject)
        {
          while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                continue;
              }

              // A resource object that is already loaded is not refreshed by LoadData.
              var dataContract = GetChannel().LoadNi_Long(OID_Long);

              LoadData(dataContract);

              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (CommunicationException ex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException ex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
            }
            catch (Exception ex)
            {
              Logger.DoLog("PrinterVerificationList.Reload(): Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
          }
        }
      }
    }
    #region list handler for VerificationItems

    /// <summary>
    /// An Item should be added at the collection VerificationItems List.
    /// </summary>
    /// <param name="sender">Collection object.</param>
    /// <param name="args">Argument with new (added) object.</param>
    /// <returns>Object ID of related object.</returns>
    private long OnVerificationItemsAdding(object sender, ListChangeArgs args)
    {
      // Runs before the local add; the returned id becomes the new entry's collection-record key.
      using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("OnVerificationItemsAdding"))
      {
          long ret = -1;
          using (TransactionScope ts = new TransactionScope(SessionInstance))
          {
            // The added item must belong to this session before its OID is sent to the server.
            ValidateObjectSessionInstances(args.Item);

            lock (LockObject)
            {
              // forward changes to the server
              ret = GetChannel().VerificationItemsAdd2_Long(OID_Long, ((PrinterVerificationItemDefinition)(args.Item)).OID_Long);
            }
            
            // Committed only if the server call did not throw, which cancels the local add.
            ts.Commit();
          }
          return ret;
      }
    }

    /// <summary>
    /// An Item should be removed from the collection VerificationItems List.
    /// </summary>
    /// <param name="sender">Collection object.</param>
    /// <param name="args">Argument with removed object.</param>
    /// <returns>Object ID of related object.</returns>
    private long OnVerificationItemsRemoving(object sender, ListChangeArgs args)
    {
      // The index is read before the local removal, so it is still the item's current position.
      using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("OnVerificationItemsRemoving"))
      {
          long ret = -1;
          using (TransactionScope ts = new TransactionScope(SessionInstance))
          {
            lock (LockObject)
            {
              // forward changes to the server
              GetChannel().VerificationItemsRemove_Long(OID_Long, VerificationItems.IndexOf((PrinterVerificationItemDefinition)(args.Item)));
            }
            
            ts.Commit();
          }
          // Removal needs no record key, so -1 is returned.
          return ret;
      }
    }

    /// <summary>
    /// The whole list of the VerificationItems List should be cleared.
    /// </summary>
    /// <param name="sender">Collection object.</param>
    /// <param name="args">Argument with index at which removal should be done.</param>
    /// <returns>Object ID of related object.</returns>
    private long OnVerificationItemsClearing(object sender, ListChangeArgs args)
    {
      using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("OnVerificationItemsClearing"))
      {
          long ret = -1;
          using (TransactionScope ts = new TransactionScope(SessionInstance))
          {
            lock (LockObject)
            {
              // forward changes to the server
              GetChannel().VerificationItemsClear_Long(OID_Long);
            }
            
            ts.Commit();
          }
          return ret;
      }
    }

    /// <summary>
    /// Two items of the VerificationItems List should be swapped 
    /// </summary>
    /// <param name="sender">Collection object.</param>
    /// <param name="args">Argument with first and second index.</param>
    /// <returns>Object ID of related object.</returns>
    private long OnVerificationItemsSwapping(object sender, ListChangeArgs args)
    {
      using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("OnVerificationItemsSwapping"))
      {
          long ret = -1;
          using (TransactionScope ts = new TransactionScope(SessionInstance))
          {
            lock (LockObject)
            {
              // forward changes to the server
              GetChannel().VerificationItemsSwap_Long(OID_Long, (int)args.Value1, (int)args.Value2);
            }
            
            ts.Commit();
          }
          return ret;
      }
    }

    /// <summary>
    /// The VerificationItems List should be moved 
    /// </summary>
    /// <param name="sender">Collection object.</param>
    /// <param name="args">Argument with first and second index.</param>
    /// <returns>Object ID of related object.</returns>
    private long OnVerificationItemsMoving(object sender, ListChangeArgs args)
    {
      using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("OnVerificationItemsMoving"))
      {
          long ret = -1;
          using (TransactionScope ts = new TransactionScope(SessionInstance))
          {
            lock (LockObject)
            {
              // forward changes to the server
              GetChannel().VerificationItemsMove_Long(OID_Long, (int)args.Value1, (int)args.Value2);
            }
            
            ts.Commit();
          }
          return ret;
      }
    }
    #endregion

    #region dictionary handler for Comments

    /// <summary>
    /// An Item should be added at the collection Comments Dictionary.
    /// </summary>
    /// <param name="sender">Collection object.</param>
    /// <param name="args">Argument with new (added) object.</param>
    /// <returns>Object ID of related object.</returns>
    private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
    {
      // Returns the server's record id for the new comment, used as its record key.
      using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("OnCommentsAdding"))
      {
          long ret = -1;
          using (TransactionScope ts = new TransactionScope(SessionInstance))
          {
            lock (LockObject)
            {
              // forward changes to the server
              ret = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value );
            }
            
            ts.Commit();
          }
          return ret;
      }
    }

    /// <summary>
    /// An Item should be removed from the collection Comments Dictionary.
    /// </summary>
    /// <param name="sender">Collection object.</param>
    /// <param name="args">Argument with removed object.</param>
    /// <returns>Object ID of related object.</returns>
    private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
    {
      using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("OnCommentsRemoving"))
      {
          long ret = -1;
          using (TransactionScope ts = new TransactionScope(SessionInstance))
          {
            lock (LockObject)
            {
              // forward changes to the server
              GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
            }
            
            ts.Commit();
          }
          return ret;
      }
    }

    /// <summary>
    /// The whole list of the Comments Dictionary should be cleared.
    /// </summary>
    /// <param name="sender">Collection object.</param>
    /// <param name="args">Argument with index at which removal should be done.</param>
    /// <returns>Object ID of related object.</returns>
    private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
    {
      using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("OnCommentsClearing"))
      {
          long ret = -1;
          using (TransactionScope ts = new TransactionScope(SessionInstance))
          {
            lock (LockObject)
            {
              // forward changes to the server
              GetChannel().CommentsClear_Long(OID_Long);
            }
            
            ts.Commit();
          }
          return ret;
      }
    }
    #endregion 

    #region list handler for ExternalLinks

    /// <summary>
    /// An Item should be added at the collection ExternalLinks List.
    /// </summary>
    /// <param name="sender">Collection object.</param>
    /// <param name="args">Argument with new (added) object.</param>
    /// <returns>Object ID of related object.</returns>
    private long OnExternalLinksAdding(object sender, ListChangeArgs args)
    {
      using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("OnExternalLinksAdding"))
      {
          long ret = -1;
          using (TransactionScope ts = new TransactionScope(SessionInstance))
          {
            // The link must belong to this session before its OID is sent.
            ValidateObjectSessionInstances(args.Item);

            lock (LockObject)
            {
              // forward changes to the server
              GetChannel().ExternalLinksAdd_Long(OID_Long,  ((ExternalLink)(args.Item)).OID_Long);
            }
            
            ts.Commit();
          }
          return ret;
      }
    }

    /// <summary>
    /// An Item should be removed from the collection ExternalLinks List.
    /// </summary>
    /// <param name="sender">Collection object.</param>
    /// <param name="args">Argument with removed object.</param>
    /// <returns>Object ID of related object.</returns>
    private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
    {
      using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("OnExternalLinksRemoving"))
      {
          long ret = -1;
          using (TransactionScope ts = new TransactionScope(SessionInstance))
          {
            lock (LockObject)
            {
              // forward changes to the server
              GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)(args.Item)));
            }
            
            ts.Commit();
          }
          return ret;
      }
    }

    /// <summary>
    /// The whole list of the ExternalLinks List should be cleared.
    /// </summary>
    /// <param name="sender">Collection object.</param>
    /// <param name="args">Argument with index at which removal should be done.</param>
    /// <returns>Object ID of related object.</returns>
    private long OnExternalLinksClearing(object sender, ListChangeArgs args)
    {
      using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("OnExternalLinksClearing"))
      {
          long ret = -1;
          using (TransactionScope ts = new TransactionScope(SessionInstance))
          {
            lock (LockObject)
            {
              // forward changes to the server
              GetChannel().ExternalLinksClear_Long(OID_Long);
            }
            
            ts.Commit();
          }
          return ret;
      }
    }

    /// <summary>
    /// Two items of the ExternalLinks List should be swapped 
    /// </summary>
    /// <param name="sender">Collection object.</param>
    /// <param name="args">Argument with first and second index.</param>
    /// <returns>Object ID of related object.</returns>
    private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
    {
      using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("OnExternalLinksSwapping"))
      {
          long ret = -1;
          using (TransactionScope ts = new TransactionScope(SessionInstance))
          {
            lock (LockObject)
            {
              // forward changes to the server
              GetChannel().ExternalLinksSwap_Long(OID_Long, (int)args.Value1, (int)args.Value2);
            }
            
            ts.Commit();
          }
          return ret;
      }
    }

    /// <summary>
    /// The ExternalLinks List should be moved 
    /// </summary>
    /// <param name="sender">Collection object.</param>
    /// <param name="args">Argument with first and second index.</param>
    /// <returns>Object ID of related object.</returns>
    private long OnExternalLinksMoving(object sender, ListChangeArgs args)
    {
      using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("OnExternalLinksMoving"))
      {
          long ret = -1;
          using (TransactionScope ts = new TransactionScope(SessionInstance))
          {
            lock (LockObject)
            {
              // forward changes to the server
              GetChannel().ExternalLinksMove_Long(OID_Long, (int)args.Value1, (int)args.Value2);
            }
            
            ts.Commit();
          }
          return ret;
      }
    }
    #endregion
    /// <summary>
    /// Limited to 255 characters by the attribute; no check in this setter.
    /// </summary>
    [RangeValue(255)]
    [System.ComponentModel.DefaultValue("")]
    [Documentation("")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public string LastUpdateInDoraVersion
    {
        get
        {
            return _fieldLastUpdateInDoraVersion;
        }
        set
        {
          using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("set_string LastUpdateInDoraVersion"))
          {
            // Equal value means no server call and no undo entry.
            if (_fieldLastUpdateInDoraVersion.Equals(value))
            {
              return;
            }

            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
              int nAttempt = 0;
              lock (LockObject)
              {
                while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                  try
                  {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                      ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                      continue;
                    }
                    // The server is updated first; the undo entry and field change happen only if
                    // this succeeds.
                    GetChannel().set_LastUpdateInDoraVersion_Long(OID_Long,  value);
                    // Records the old value so IUndo.Undo can restore it.
                    RollbackManager.Set(_fieldLastUpdateInDoraVersion, PropertyId.PrinterVerificationList_LastUpdateInDoraVersion, this);
                    // Local value changes only after the server accepted it.
                    _fieldLastUpdateInDoraVersion = value;

                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                  catch (CommunicationException ex)
                  {
                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                  }
                  catch (System.Net.Sockets.SocketException ex)
                  {
                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                  }
                  catch (Exception ex)
                  {
                    Logger.DoLog("PrinterVerificationList:string LastUpdateInDoraVersion: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                  }
                }
              }
              ts.Commit();
            }
          }
        }
    }
    [Documentation("")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [Model(true)]
    [CollectionType("PrinterVerificationItemDefinition", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.ServerObject, PropertyId.PrinterVerificationItemDefinitionCollection_Token1)]
    [PropertyStereoType(PropertyType.Collection)]
    public ListProxy<PrinterVerificationItemDefinition> VerificationItems
    {
        get
        {
            // Null until the first LoadData.
            return _fieldVerificationItems;          
        }
    }
    [Documentation("Comments")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [Model(true)]
    [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
    [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
    [PropertyStereoType(PropertyType.Collection)]
    public DictionaryProxy<int, string> Comments
    {
        get
        {
            return _fieldComments;          
        }
    }
    [Documentation("Collection which contains references to external documents.")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [Model(true)]
    [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
    [PropertyStereoType(PropertyType.Collection)]
    public ListProxy<ExternalLink> ExternalLinks
    {
        get
        {
            return _fieldExternalLinks;          
        }
    }
    #region IProxy 
    /// <summary>
    /// Method to get the service interface from the SessionManager.
    /// </summary>
    /// <returns>The service channel.</returns>
    private IPrinterVerificationList GetChannel()
    {
      // Fetched for each call, not cached, so a renewed session channel is picked up.
      return SessionManager.GetChannel<IPrinterVerificationList>("IPrinterVerificationList", SessionInstance);
    }

    Object IProxy.GetProxy()
    {
      // Exposes the raw service channel for generic callers.
      return GetChannel();
    }
    #endregion

    #region Notification
    /// <summary>
    /// Process CreateNotifications and invoke the add method on the appropiate collection
    /// </summary>
    /// <param name="notificationCreate">Notification of the created sub object.</param>
    internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
    {
      // Routes by association id to the matching collection; other ids go to the custom hook.
      switch ((AssociationId)notificationCreate.AID_Int)
      {
        case AssociationId.PrinterVerificationList_m_spVerificationItems: 
          _fieldVerificationItems.ProcessCreateNotification(notificationCreate); 
          break;
        case AssociationId.PrinterVerificationList_m_spComments:
          _fieldComments.ProcessCreateNotification(notificationCreate); 
          break;
        case AssociationId.PrinterVerificationList_m_spExternalLinks: 
          _fieldExternalLinks.ProcessCreateNotification(notificationCreate); 
          break;
        default: 
          OnCustomProcessCreateNotification(notificationCreate); 
          break;
      }
    }
    #endregion

    #region DeleteCompleteSubObjects
    /// <summary>
    /// On Deleting of a Object this method is called to delete the object representing it in the proxy server.
    /// </summary>
    /// <param name="nDeleteSubObjectOid">Object ID of the Object to be deleted.</param>
    /// <returns>True if the object was found, else False.</returns>
    internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
    {
      // Collections are tried in order and the first match stops the search.
      if (_fieldVerificationItems.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
      {
        return true;
      }
      if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
      {
        return true;
      }
      if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
      {
        return true;
      }

      // No collection owned the OID, so the custom hook decides.
      return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
    }
    #endregion
    #region ProcessUpdateNotification

    /// <summary>
    /// Process the notification packets for updating the proxy object attributes.
    /// </summary>
    /// <param name="notificationUpdate">The notification whose packets are used to update.</param>
    internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
    {
      foreach (var packet in notificationUpdate.Packets)
      {
        // Version travels with each packet so stale updates can be ignored in SetVersionAndUpdate.
        int nVersion = packet.Version;
        switch ((PropertyId)packet.PropertyId_Int)
        {
          case PropertyId.PrinterVerificationList_LastUpdateInDoraVersion:
            // Applies a server-pushed value with no server call and no undo entry.
            SetVersionAndUpdate(PropertyId.PrinterVerificationList_LastUpdateInDoraVersion, nVersion, ref _fieldLastUpdateInDoraVersion, (string)packet.NewValue);
            break;
          default:
            OnCustomProcessUpdateNotification(packet);
            break;
        }
      }
    }
    #endregion
  }
}
