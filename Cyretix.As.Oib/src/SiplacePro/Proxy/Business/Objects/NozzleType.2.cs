/*
 * Builds and refreshes the client-side proxy for a nozzle type from data objects fetched over a
 * service channel. It also forwards edits to two collections, Comments and ExternalLinks, back to
 * the server. LoadObjects, Load, Reload and ReloadInitialize fetch data and pass it to LoadData,
 * which copies scalar fields, reuses or creates child proxies and syncs both collections in place.
 * The fetch methods share a retry loop that counts attempts against
 * SessionInstance.MaxNumberOfRetryAttempts and marks the session alive after a successful call.
 * The change handlers are subscribed by LoadData, and only for non-resource objects; each one
 * wraps a single channel call in a transaction scope.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  using System;
  using System.Net.Sockets;
  using System.ServiceModel;
  using System.Collections.Generic;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

  using Interfaces = Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;

  // CodeGenerator Includes
  using CodeGenAssembliesIncludes = Cyretix.As.Oib.SiplacePro.Proxy.Business;
  using CodeGenAssociationIdIncludes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
  using CodeGenChannelObjectIncludes = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
  using CodeGenCollectionIncludes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
  using CodeGenDataObjectIncludes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
  using CodeGenEnvelopeSenderDispatcherIncludes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
  using CodeGenEnvelopeSenderIncludes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
  using CodeGenLoggingIncludes = Cyretix.As.Oib.Common.Proxy.Logging;
  using CodeGenObjectIncludes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
  using CodeGenProxyIncludes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
  using CodeGenProxyIObjectIncludes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
  using CodeGenSecurityIncludes = Cyretix.As.Oib.SiplacePro.Contracts.Security;
  using CodeGenTypeIncludes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
  using BusinessTypeIncludes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

  using CastIncludes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
  using CodeGenAimDataIncludes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.AimData;
  using CodeGenAimProxyIncludes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.AimProxies;
  using CodeGenAimServiceIncludes = Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.AimServices;
  using CodeGenArchitectureDataIncludes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
  using CodeGenArchitectureProxyIncludes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
  using CodeGenArchitectureServiceIncludes = Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.BaseClasses;
  using CodeGenBusinessDataIncludes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business;
  using CodeGenBusinessProxyIncludes = Cyretix.As.Oib.SiplacePro.Proxy.Business;
  using CodeGenBusinessServiceIncludes = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business;
  using CodeGenClientIncludes = Cyretix.As.Oib.SiplacePro.Proxy.Clients.Services;
  using CodeGenCommonDataIncludes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Common;
  using CodeGenCommonIncludes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
  using CodeGenCommonProxyIncludes = Cyretix.As.Oib.SiplacePro.Proxy.Common;
  using CodeGenDataIncludes = Cyretix.As.Oib.SiplacePro.Contracts.Data; 
  using CodeGenServiceIncludes = Cyretix.As.Oib.SiplacePro.Contracts.Service; 

  public sealed partial class NozzleType : ServerObjectBase, Interfaces.ICustomizableResourceObject
  {
    #region static methods

    #region methods with id list

    /// <summary>
    /// Returns a proxy for each requested id, taking cached NozzleType instances first and fetching
    /// the rest in one LoadMultiple call. The caller's idsOfObjects list is modified: ids found in
    /// the cache are removed from it, so on return it holds only the ids that were sent to the
    /// server. Each id should appear once, because Dictionary.Add throws on a repeated key, both
    /// for cache hits and for server results.
    /// </summary>
    internal static Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects, Architecture.Objects.Session session)
    {
      // Sized for the best case, in which every requested id produces an entry.
      Dictionary<long, NamedObjectBase> result = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);

      // check cache
      foreach (long id in idsOfObjects)
      {
        // The "as" cast turns a cached object of another type into null, so that id is treated as
        // a cache miss and fetched from the server.
        NozzleType objFromCache = session.ObjectCache.GetServerObject(id) as NozzleType;

        if (objFromCache != null)
        {
          result.Add(id, objFromCache);
        }
      }

      // Cached ids are removed in a second pass because removing them inside the first foreach
      // would change idsOfObjects while it is being enumerated, which throws.
      foreach (var item in result)
      {
        idsOfObjects.Remove(item.Key);
      }

      // are all objs in cache?
      if (idsOfObjects.Count == 0)
      {
        // With every id served from the cache, no channel is opened at all.
        return result;
      }

      // Stays null if every retry fails, in which case only the cached objects are returned.
      Dictionary<long, CodeGenDataObjectIncludes.NozzleType> data = null;

      int attemptCount = 0;

      // The loop ends on a break after success, on a rethrown non-communication exception, or when
      // attemptCount reaches the limit. attemptCount is only advanced inside the
      // ReliableChannelHelper calls, which receive it by ref.
      while (attemptCount < session.MaxNumberOfRetryAttempts)
      {
        try
        {
          // While the session is flagged as not alive, and is not initializing, no data call is
          // made; the helper is called instead, so that a reconnect check and its failure are
          // counted as attempts.
          if (!session.IsServiceAlive && !session.IsInitializing)
          {
            // this call should fail with an exception.
            ReliableChannelHelper.ForceCheckAlive(session, ref attemptCount);
          }
          else
          {
            // The remaining uncached ids are sent in a single request, and the returned dictionary
            // is keyed by id.
            data = CastIncludes.SessionManager.GetChannel<CodeGenChannelObjectIncludes.INozzleType>("INozzleType", session).LoadMultiple(idsOfObjects);
            // A successful round trip sets the shared session flag back to alive, which lets other
            // callers' retry loops skip the ForceCheckAlive branch.
            session.IsServiceAlive = true;
            break;
          }
        }
        catch (System.ServiceModel.CommunicationException communicationException)
        {
          // Communication and socket failures are handed to the helper along with the attempt
          // counter, and the loop then tries again.
          ReliableChannelHelper.HandleCommunicationError(ref attemptCount, communicationException, session);
        }
        catch (SocketException socketException)
        {
          ReliableChannelHelper.HandleCommunicationError(ref attemptCount, socketException, session);
        }
        catch (Exception e)
        {
          // Any other exception is logged and rethrown, so it is not retried and escapes
          // LoadObjects with the partly built result discarded.
          CodeGenLoggingIncludes.Logger.DoLog("NozzleType.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", CodeGenLoggingIncludes.Logger.LogLevel.Error, e);
          throw;
        }
      }

      if (data != null)
      {
        foreach (KeyValuePair<long, CodeGenDataObjectIncludes.NozzleType> kvp in data)
        {
          // Ids that the server returns with a null value are skipped, so they are missing from
          // the result rather than mapped to null.
          if (kvp.Value != null)
          {
            NozzleType obj = new NozzleType(kvp.Value, session);
            result.Add(kvp.Key, obj);
          }
        }
      }

      return result;
    }

    #endregion methods with id list

    #endregion static methods

    #region methods without id

    /// <summary>
    /// Load object from data
    /// </summary>
    private void Load(long nOid)
    {
      // Same retry pattern as LoadObjects. Here the whole loop runs under LockObject, so other
      // locked members of this instance wait until the load has finished or given up.
      int attemptCount = 0;

      lock (LockObject)
      {
        while (attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              // this call should fail with an exception.
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCount);
            }
            else
            {
              // Fetches by numeric OID and applies the result through LoadData, which takes
              // LockObject again; that second lock is taken re-entrantly by the same thread.
              LoadData(GetChannel().LoadNi_Long(nOid));
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }
          catch (System.ServiceModel.CommunicationException communicationException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref attemptCount, communicationException, SessionInstance);
          }
          catch (SocketException socketException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref attemptCount, socketException, SessionInstance);
          }
          catch (Exception e)
          {
            CodeGenLoggingIncludes.Logger.DoLog("NozzleType.Load(int nOid): Got exception!", CodeGenLoggingIncludes.Logger.LogLevel.Error, e);
            throw;
          }
        }
      }
    }

    /// <summary>
    /// Load object from network path (OPCPath as introduced with SPI3)
    /// </summary>
    /// <param name="strPath">Path to object</param>
    private void Load(string strPath)
    {
      // Identical to the OID overload, except that the server resolves the object from a path
      // string through LoadNi.
      int attemptCount = 0;

      lock (LockObject)
      {
        while (attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              // this call should fail with an exception.
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCount);
            }
            else
            {
              // Only this call differs from Load(long): the object is looked up by path rather
              // than by OID.
              LoadData(GetChannel().LoadNi(strPath));
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }
          catch (System.ServiceModel.CommunicationException communicationException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref attemptCount, communicationException, SessionInstance);
          }
          catch (SocketException socketException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref attemptCount, socketException, SessionInstance);
          }
          catch (Exception e)
          {
            CodeGenLoggingIncludes.Logger.DoLog("NozzleType.Load(string strPath): Got exception!", CodeGenLoggingIncludes.Logger.LogLevel.Error, e);
            throw;
          }
        }
      }
    }

    /// <summary>
    /// Base-class entry point for generic data. Data of any other type is silently ignored rather
    /// than rejected.
    /// </summary>
    internal override void LoadDataFromBase(CodeGenObjectIncludes.ObjectBase data)
    {
      CodeGenDataObjectIncludes.NozzleType typedData = data as CodeGenDataObjectIncludes.NozzleType;

      if (typedData != null)
      {
        LoadData(typedData);
      }
    }

    /// <summary>
    /// Copies a server data object into this proxy under LockObject. Child objects and collection
    /// members are reused where their identity matches, so references held elsewhere stay valid
    /// after a reload.
    /// </summary>
    internal void LoadData(CodeGenDataObjectIncludes.NozzleType data)
    {
      lock (LockObject)
      {
        // The OID is logged before the resource-object check below, so it is logged even when the
        // load is then skipped.
        CodeGenLoggingIncludes.Logger.DoLog("Loading NozzleType with OID: {0}", data.OID_Long);

        // when it is resource object and already loaded, ignore it
        if (IsLoaded && IsResourceObject)
        {
          // A resource object is loaded once and then left unchanged; later calls, including
          // Reload, return here without touching any field.
          return;
        }

        // IsLoaded stays false for the whole copy and is set to true only at the very end, so an
        // exception partway through leaves the object marked as not loaded.
        IsLoaded = false;

        // check Oid
        if (data.OID_Long < 0)
        {
          // check whether the OID can be resolved to the final OID
          if (SessionInstance.MapOids.ContainsKey(data.OID_Long))
          {
            // A negative OID is replaced by its final value when the session has a mapping for it,
            // and data is changed in place. For example, if -5 maps to 1200, the proxy is given
            // OID 1200 and cached under 1200. A negative OID with no mapping is kept as it is.
            data.OID_Long = SessionInstance.MapOids[data.OID_Long];
          }
        }

        // The OID is set before the cache registration below because AddNamedObject is keyed by
        // OID_Long; the two steps in the other order would file the object under its previous OID.
        SetOid(data.OID_Long);
        base.LoadData(data);
        SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
  
        // Integer codes from the data object are cast directly to the proxy's enums; C# performs
        // no range check, so an unknown code is stored as an unnamed enum value.
        _fieldSort = (BusinessTypeIncludes.NozzleSort)data.Sort_Int;
        _fieldTypeRingColor = data.TypeRingColor;
        _fieldSortRingColor = data.SortRingColor;

        _fieldMaterial = (BusinessTypeIncludes.NozzleMaterial)data.Material_Int;
        _fieldConcave = data.Concave;
        _fieldConcaveDiameter = data.ConcaveDiameter;
        _fieldConcaveWidth = data.ConcaveWidth;
        _fieldFlatDiameter = data.FlatDiameter;
        _fieldVacuumCrossSection = data.VacuumCrossSection;

        _fieldMCNumber = data.MCNumber;

        _fieldMaxVacOpen = data.MaxVacOpen;
        _fieldMinVacDiff = data.MinVacDiff;
        _fieldCubicVac = data.CubicVac;
        _fieldNonCubicVac = data.NonCubicVac;
        _fieldVacTolLeaky = data.VacTolLeaky;
        _fieldVacTolDirty = data.VacTolDirty;

        _fieldSupports0201 = data.Supports0201;

        _fieldBaseTypeID = (BusinessTypeIncludes.ResourceIDs)data.BaseTypeID_Int;

        _fieldMaxDiameter = data.MaxDiameter;
        _fieldRealHeight = data.RealHeight;
        _fieldCanHandleSmallForces = data.CanHandleSmallForces;
        _fieldIsLowForce = data.IsLowForce;
        _fieldNozzleMeasureModeHeight = (BusinessTypeIncludes.NozzleMeasureMode)data.NozzleMeasureModeHeight_Int;
        _fieldForceContactlessPickup = data.ForceContactlessPickup;
        _fieldSupports01005 = data.Supports01005;
        _fieldMass = data.Mass;
        _fieldComponentAdhesionCoefficient = data.ComponentAdhesionCoefficient;
        _fieldDpMomentOfInertia = data.DpMomentOfInertia;
        _fieldRotationSymetryAxisAngle = (BusinessTypeIncludes.RotationSymetryAxisAngle)data.RotationSymetryAxisAngle_Int;
        _fieldIdScan = data.IdScan;
        _fieldScanId = data.ScanId;
        _fieldSupports03015 = data.Supports03015;
        _fieldHasAdvancedSettings = data.HasAdvancedSettings;
        _fieldSoftTouch = data.SoftTouch;
        _fieldAllowedMaximumForce = data.AllowedMaximumForce;
        _fieldHighForceNozzleInterfaceClamping = data.HighForceNozzleInterfaceClamping;
        _fieldVisionNozzleTipScanningRate = data.VisionNozzleTipScanningRate;
        _fieldNominalHeight = data.NominalHeight;
        _fieldNozzleMeasureModeVacuum = (BusinessTypeIncludes.NozzleMeasureMode)data.NozzleMeasureModeVacuum_Int;
        _fieldRejectPossible = data.RejectPossible;
        _fieldIsMechanicalGripper = data.IsMechanicalGripper;
        _fieldVisionNozzleTipScanning = data.VisionNozzleTipScanning;

        // object 'CrossSection'
        if ((CodeGenObjectIncludes.ObjectBase)data.CrossSection != null)
        {
          // The existing child proxy is updated in place only when both its OID and its object
          // type match the incoming data; otherwise the session helper supplies a proxy bound to
          // this owner and to the CrossSection association.
          if (_fieldCrossSection != null && _fieldCrossSection.OID_Long == data.CrossSection.OID_Long && _fieldCrossSection.ObjectType == (CodeGenTypeIncludes.ObjectType)data.CrossSection.ObjectType_Int)
          {
            _fieldCrossSection.LoadData(data.CrossSection);
          }
          else
          {
            _fieldCrossSection = CastIncludes.ObjectInstanceHelper.GetOrCreateNonserver<CodeGenDataObjectIncludes.NozzleCrossSection, CodeGenProxyIncludes.NozzleCrossSection>(SessionInstance, data.CrossSection, this, CodeGenAssociationIdIncludes.AssociationId.NozzleType_m_spCrossSection);
          }
        }
        else
        {
          // Null incoming data clears the reference, so a child that was removed on the server
          // disappears from the proxy.
          _fieldCrossSection = null;
        }
        
        // attribute 'Comments'
        if (_fieldComments == null)
        {
          // This list is handed unchanged to the DictionaryProxy constructor, holding a single
          // false entry.
          List<bool> bindingProperties = new List<bool>();
          bindingProperties.Add(false);

          // A resource object gets a proxy without an association id and without change handlers,
          // so edits to it are not forwarded by the handlers in this class.
          if (IsResourceObject)
          {
            _fieldComments = new CodeGenCollectionIncludes.DictionaryProxy<Int32, String>(SessionInstance, this, false, bindingProperties);
          }
          else
          {
            // For a normal object, adds, removes and clears on the dictionary are routed to the
            // OnComments* handlers below, which write each change to the server.
            _fieldComments = new CodeGenCollectionIncludes.DictionaryProxy<Int32, String>(SessionInstance, this, CodeGenAssociationIdIncludes.AssociationId.NozzleType_m_spComments, false, bindingProperties);

            _fieldComments.DictionaryAdding += OnCommentsAdding;
            _fieldComments.DictionaryRemoving += OnCommentsRemoving;
            _fieldComments.DictionaryClearing += OnCommentsClearing;
          }

          // Comments_CR_Long maps each key to a pair of server record id and text, and the record
          // id is kept alongside each entry.
          if (data.Comments_CR_Long != null)
          {
            foreach (KeyValuePair<int, KeyValuePair<long, string>> item in data.Comments_CR_Long)
            {
              int keyItem = item.Key;
              long recordId = item.Value.Key;
              string valItem = item.Value.Value;

              // AddInternal is used rather than the public add so that building the initial
              // contents does not raise the adding event and send the comments back to the server.
              _fieldComments.AddInternal(keyItem, valItem, recordId);
            }
          }
        }
        else
        {
          if (data.Comments_CR_Long != null)
          {
            // On a reload the existing dictionary is synced rather than replaced, keeping the same
            // proxy instance and its event subscriptions. The helper returns the keys that are
            // candidates for removal.
            List<int> keyItemsToBeRemoved = CodeGenCollectionIncludes.CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR_Long);

            // add new and update old state objects with recordid support
            foreach (KeyValuePair<int, KeyValuePair<long, string>> item in data.Comments_CR_Long)
            {
              int keyItem = item.Key;
              long recordId = item.Value.Key;
              string valItem = item.Value.Value;

              // An entry whose key and record id both match is left untouched. For example, with a
              // local entry 1 → (10, "a") and incoming 1 → (11, "b"), the record check fails, key
              // 1 is removed and re-added as "b" with record 11.
              if (!_fieldComments.ContainsCollectionRecord(keyItem, recordId))
              {
                if (_fieldComments.ContainsKey(keyItem))
                {
                  _fieldComments.RemoveInternal(keyItem);
                  // A key that has just been re-added must not also be deleted by the cleanup loop
                  // below, so it is taken off the removal list.
                  keyItemsToBeRemoved.Remove(keyItem);
                }

                _fieldComments.AddInternal(keyItem, valItem, recordId);
              }
            }

            // remove obsolete objects
            foreach (int keyItem in keyItemsToBeRemoved)
            {
              // Keys still on the list are deleted with RemoveInternal, which means no removal
              // event reaches the server.
              _fieldComments.RemoveInternal(keyItem);
            }
          }
          else
          {
            // Null incoming comments empty the local dictionary, again without raising a
            // server-bound clearing event.
            _fieldComments.ClearInternal();
          }
        }
        
        // object 'InterferingOutline'
        if ((CodeGenObjectIncludes.ObjectBase)data.InterferingOutline != null)
        {
          // Same identity rule as CrossSection: a proxy is reused only when both OID and object
          // type match.
          if (_fieldInterferingOutline != null && _fieldInterferingOutline.OID_Long == data.InterferingOutline.OID_Long && _fieldInterferingOutline.ObjectType == (CodeGenTypeIncludes.ObjectType)data.InterferingOutline.ObjectType_Int)
          {
            _fieldInterferingOutline.LoadData(data.InterferingOutline);
          }
          else
          {
            _fieldInterferingOutline = CastIncludes.ObjectInstanceHelper.GetOrCreateNonserver<CodeGenDataObjectIncludes.RotationSymetricOutline, CodeGenProxyIncludes.RotationSymetricOutline>(SessionInstance, data.InterferingOutline, this, CodeGenAssociationIdIncludes.AssociationId.NozzleType_m_spInterferingOutline);
          }
        }
        else
        {
          _fieldInterferingOutline = null;
        }
        
        // attribute 'ExternalLinks'
        if (_fieldExternalLinks == null)
        {
          // As with Comments, a resource object's list has no association id and no handlers.
          if (IsResourceObject)
          {
            _fieldExternalLinks = new CodeGenCollectionIncludes.ListProxy<ExternalLink>(SessionInstance, this, false);
          }
          else
          {
            // Non-resource lists also forward swaps and moves, because the order of ExternalLinks
            // is stored on the server.
            _fieldExternalLinks = new CodeGenCollectionIncludes.ListProxy<ExternalLink>(SessionInstance, this, CodeGenAssociationIdIncludes.AssociationId.NozzleType_m_spExternalLinks, false);
            _fieldExternalLinks.ListAdding += OnExternalLinksAdding;
            _fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
            _fieldExternalLinks.ListClearing += OnExternalLinksClearing;

            _fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
            _fieldExternalLinks.ListMoving += OnExternalLinksMoving;
          }
          
          if (data.ExternalLinks != null)
          {
            foreach (CodeGenDataObjectIncludes.ExternalLink item in data.ExternalLinks)
            {
              // Each link proxy is owned by the list proxy rather than by this NozzleType, as the
              // third argument shows.
              ExternalLink newItem = CastIncludes.ObjectInstanceHelper.GetOrCreateNonserver<CodeGenDataObjectIncludes.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, CodeGenAssociationIdIncludes.AssociationId.NozzleType_m_spExternalLinks);
              _fieldExternalLinks.AddInternal(newItem);
            }
          }
        }
        else
        {
          if (data.ExternalLinks != null)
          {
            // Returns existing link proxies keyed by their position in the incoming list, so that
            // those instances can be refreshed instead of recreated.
            Dictionary<long, ExternalLink> newIndexesAndObjects = CodeGenCollectionIncludes.CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);
            List<ExternalLink> tmpList = new List<ExternalLink>(data.ExternalLinks.Count);

            int i = 0;

            foreach (CodeGenDataObjectIncludes.ExternalLink item in data.ExternalLinks)
            {
              ExternalLink resultObject = null;

              // i tracks the position in data.ExternalLinks and is checked against the index-keyed
              // map; a match is refreshed in place, and any other position gets a proxy from the
              // session helper.
              if (newIndexesAndObjects.ContainsKey(i))
              {
                resultObject = newIndexesAndObjects[i];
                resultObject.LoadData(item);
              }
              else
              {
                resultObject = CastIncludes.ObjectInstanceHelper.GetOrCreateNonserver<CodeGenDataObjectIncludes.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, CodeGenAssociationIdIncludes.AssociationId.NozzleType_m_spExternalLinks);
              }

              tmpList.Add(resultObject);
              i++;
            }

            // The list is replaced in a single SyncInternal call with the rebuilt order, rather
            // than through individual internal adds and removes.
            _fieldExternalLinks.SyncInternal(tmpList);
          }
          else
          {
            // A null incoming list empties the local list without notifying the server.
            _fieldExternalLinks.ClearInternal();
          }
        }
        
        // object 'NozzleContaminationScan'
        if ((CodeGenObjectIncludes.ObjectBase)data.NozzleContaminationScan != null)
        {
          // Same identity rule as CrossSection: a proxy is reused only when both OID and object
          // type match.
          if (_fieldNozzleContaminationScan != null && _fieldNozzleContaminationScan.OID_Long == data.NozzleContaminationScan.OID_Long && _fieldNozzleContaminationScan.ObjectType == (CodeGenTypeIncludes.ObjectType)data.NozzleContaminationScan.ObjectType_Int)
          {
            _fieldNozzleContaminationScan.LoadData(data.NozzleContaminationScan);
          }
          else
          {
            _fieldNozzleContaminationScan = CastIncludes.ObjectInstanceHelper.GetOrCreateNonserver<CodeGenDataObjectIncludes.NozzleContaminationScan, CodeGenProxyIncludes.NozzleContaminationScan>(SessionInstance, data.NozzleContaminationScan, this, CodeGenAssociationIdIncludes.AssociationId.NozzleType_m_spNozzleContaminationScan);
          }
        }
        else
        {
          _fieldNozzleContaminationScan = null;
        }
        
        // object 'NozzleTipDIPF'
        if ((CodeGenObjectIncludes.ObjectBase)data.NozzleTipDIPF != null)
        {
          // Same identity rule as CrossSection: a proxy is reused only when both OID and object
          // type match.
          if (_fieldNozzleTipDIPF != null && _fieldNozzleTipDIPF.OID_Long == data.NozzleTipDIPF.OID_Long && _fieldNozzleTipDIPF.ObjectType == (CodeGenTypeIncludes.ObjectType)data.NozzleTipDIPF.ObjectType_Int)
          {
            _fieldNozzleTipDIPF.LoadData(data.NozzleTipDIPF);
          }
          else
          {
            _fieldNozzleTipDIPF = CastIncludes.ObjectInstanceHelper.GetOrCreateNonserver<CodeGenDataObjectIncludes.NozzleTipDIPF, CodeGenProxyIncludes.NozzleTipDIPF>(SessionInstance, data.NozzleTipDIPF, this, CodeGenAssociationIdIncludes.AssociationId.NozzleType_m_spNozzleTipDIPF);
          }
        }
        else
        {
          _fieldNozzleTipDIPF = null;
        }
        
        // object 'AdvancedSettings'
        if ((CodeGenObjectIncludes.ObjectBase)data.AdvancedSettings != null)
        {
          // Same identity rule as CrossSection: a proxy is reused only when both OID and object
          // type match.
          if (_fieldAdvancedSettings != null && _fieldAdvancedSettings.OID_Long == data.AdvancedSettings.OID_Long && _fieldAdvancedSettings.ObjectType == (CodeGenTypeIncludes.ObjectType)data.AdvancedSettings.ObjectType_Int)
          {
            _fieldAdvancedSettings.LoadData(data.AdvancedSettings);
          }
          else
          {
            _fieldAdvancedSettings = CastIncludes.ObjectInstanceHelper.GetOrCreateNonserver<CodeGenDataObjectIncludes.AdvancedNozzleSettings, CodeGenProxyIncludes.AdvancedNozzleSettings>(SessionInstance, data.AdvancedSettings, this, CodeGenAssociationIdIncludes.AssociationId.NozzleType_m_spAdvancedSettings);
          }
        }
        else
        {
          _fieldAdvancedSettings = null;
        }

        // These final steps run only after every field and collection has been copied, so
        // completion logic sees fully loaded state before IsLoaded becomes true.
        UpdateObjectType(CodeGenTypeIncludes.ObjectType.NozzleType);
        OnLoadDataComplete(data);
        IsLoaded = true;
      }
    }

    /// <summary>
    /// Initialize the reference after recreating it while deserialization.
    /// </summary>
    internal override void ReloadInitialize()
    {
      // Unlike Reload, this makes a single attempt with no retry loop and no alive check. Any
      // failure, including a communication error, is logged and rethrown.
      try
      {
        lock (LockObject)
        {
          CodeGenDataObjectIncludes.NozzleType data;
          data = GetChannel().LoadNi_Long(OID_Long);
          LoadData(data);
          SessionInstance.IsServiceAlive = true;
        }
      }
      catch (Exception e)
      {
        CodeGenLoggingIncludes.Logger.DoLog("NozzleType.ReloadInitialize(): Got exception!", CodeGenLoggingIncludes.Logger.LogLevel.Error, e);
        throw;
      }
    }

    /// <summary>
    /// Reload an object
    /// </summary>
    public override void Reload()
    {
      // Refetches by the current OID_Long with the same retry rules as Load. For a resource object
      // that is already loaded, the fetched data is discarded by the early return in LoadData.
      int attemptCount = 0;

      lock (LockObject)
      {
        while (attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              // this call should fail with an exception.
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCount);
            }
            else
            {
              CodeGenDataObjectIncludes.NozzleType data;
              data = GetChannel().LoadNi_Long(OID_Long);
              LoadData(data);
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }
          catch (System.ServiceModel.CommunicationException communicationException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref attemptCount, communicationException, SessionInstance);
          }
          catch (SocketException socketException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref attemptCount, socketException, SessionInstance);
          }
          catch (Exception e)
          {
            CodeGenLoggingIncludes.Logger.DoLog("NozzleType.Reload(): Got exception!", CodeGenLoggingIncludes.Logger.LogLevel.Error, e);
            throw;
          }
        }
      }
    }

    #region eventhandler helper methods

    /// <summary>
    /// Sends a new comment to the server and returns the server's long result to the dictionary
    /// proxy. The other handlers all return -1. The call happens inside a transaction scope, and if
    /// the channel call throws, Commit is skipped and the scope is disposed uncommitted.
    /// </summary>
    private long OnCommentsAdding(object sender, Architecture.Collections.DictionaryChangeArgs args)
    {
      long result = -1;

      // LockObject is held only around the channel call, not around the whole transaction.
      using (Architecture.Objects.TransactionScope scope = new CastIncludes.TransactionScope(SessionInstance))
      {
        lock (LockObject)
        {
          // The key and value arrive as object in the event arguments and are cast here; a value
          // of any other type throws InvalidCastException before the server is called.
          result = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
        }

        scope.Commit();
      }

      return result;
    }

    /// <summary>
    /// Removes a comment on the server by key only; the record id is not sent.
    /// </summary>
    private long OnCommentsRemoving(object sender, Architecture.Collections.DictionaryChangeArgs args)
    {
      long result = -1;

      using (Architecture.Objects.TransactionScope scope = new CastIncludes.TransactionScope(SessionInstance))
      {
        lock (LockObject)
        {
          GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
        }

        scope.Commit();
      }

      return result;
    }

    /// <summary>
    /// Clears all comments on the server for this OID in one call.
    /// </summary>
    private long OnCommentsClearing(object sender, Architecture.Collections.DictionaryChangeArgs args)
    {
      long result = -1;

      using (Architecture.Objects.TransactionScope scope = new CastIncludes.TransactionScope(SessionInstance))
      {
        lock (LockObject)
        {
          GetChannel().CommentsClear_Long(OID_Long);
        }

        scope.Commit();
      }

      return result;
    }
    
    /// <summary>
    /// Adds a link on the server by the link's own OID. The cast throws for a non-ExternalLink
    /// item.
    /// </summary>
    private long OnExternalLinksAdding(object sender, Architecture.Collections.ListChangeArgs args)
    {
      long result = -1;

      using (Architecture.Objects.TransactionScope scope = new CastIncludes.TransactionScope(SessionInstance))
      {
        // check object
        ValidateObjectSessionInstances((ExternalLink)args.Item);

        lock (LockObject)
        {
          GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
        }

        scope.Commit();
      }

      return result;
    }
    
    /// <summary>
    /// Unlike adding, removal is sent by position: the index is looked up in ExternalLinks at the
    /// moment the handler runs, and an item not in the list yields -1.
    /// </summary>
    private long OnExternalLinksRemoving(object sender, Architecture.Collections.ListChangeArgs args)
    {
      long result = -1;

      using (Architecture.Objects.TransactionScope scope = new CastIncludes.TransactionScope(SessionInstance))
      {
        lock (LockObject)
        {
          GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
        }

        scope.Commit();
      }

      return result;
    }

    /// <summary>
    /// Clears all links on the server for this OID in one call.
    /// </summary>
    private long OnExternalLinksClearing(object sender, Architecture.Collections.ListChangeArgs args)
    {
      long result = -1;

      using (Architecture.Objects.TransactionScope scope = new CastIncludes.TransactionScope(SessionInstance))
      {
        lock (LockObject)
        {
          GetChannel().ExternalLinksClear_Long(OID_Long);
        }

        scope.Commit();
      }

      return result;
    }

    /// <summary>
    /// Forwards the two positions from the event arguments unchanged, so the server must swap the
    /// same pair of positions as the local list.
    /// </summary>
    private long OnExternalLinksSwapping(object sender, Architecture.Collections.ListChangeArgs args)
    {
      long result = -1;

      using (Architecture.Objects.TransactionScope scope = new CastIncludes.TransactionScope(SessionInstance))
      {
        lock (LockObject)
        {
          GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
        }

        scope.Commit();
      }

      return result;
    }
    
    /// <summary>
    /// Forwards the source and target positions unchanged, keeping the server's link order in step
    /// with the local move.
    /// </summary>
    private long OnExternalLinksMoving(object sender, Architecture.Collections.ListChangeArgs args)
    {
      long result = -1;

      using (Architecture.Objects.TransactionScope scope = new CastIncludes.TransactionScope(SessionInstance))
      {
        lock (LockObject)
        {
          GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
        }

        scope.Commit();
      }

      return result;
    }
    
    #endregion eventhandler helper methods

    #endregion methods without id
  }
}
